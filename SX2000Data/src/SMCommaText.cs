/*
 * Turns an SX2000SM settings object into a spreadsheet-style table held in a CommaText, using the
 * labels of Language.Current for headings. GetCommaTexts writes a title row, then appends the
 * basic, system configuration, surveillance, priority, pattern and event sections in a fixed
 * order. Each section comes from its own private helper, which numbers its rows from zero in a new
 * CommaText and often appends further sub-section helpers through AddRange. Free-text names get a
 * leading apostrophe through MarkAsText or the same inline check, while null or empty names pass
 * through unchanged. Parts tied to the evacuation or surveillance switches in sm.Basic are left
 * out when those switches are off.
 */
namespace SX2000Data
{
	using System;
	using System.Collections;

	/// <summary>
	/// SMCommaText の概要の説明です。
	/// </summary>
	public class SMCommaText
	{
		/// <summary>
		/// CommaText形式データ文字列を取得する
		/// </summary>
		/// <param name="sm">挿入する設定ファイルデータのSX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		public static CommaText GetCommaTexts(SX2000SM sm)
		{
			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Row 0 receives four cells: the title with the current local time appended in
			// brackets, then three fixed heading texts. DateTime.Now is formatted with the
			// culture's default pattern, so this cell differs on every run and follows the
			// machine's regional settings.
			Lang lang = Language.Current;

			// 1. CSV見出し部
			cText.Add(0, lang.Msg.get_CsvOut(0).Text + "(" + DateTime.Now.ToString() + ")");
			cText.Add(0, lang.Msg.get_CsvOut(1).Text);
			cText.Add(0, lang.Msg.get_CsvOut(2).Text);
			cText.Add(0, lang.Msg.get_CsvOut(3).Text);

			// 2. CSV基本設定項目
			// ２－１　機能アイコン選択～システム共通設定まで
			cText.AddRange(SMCommaText.GetCommaTextsBasic(sm));

			// ３．システム構成設定情報ファイルの出力
			cText.AddRange(SMCommaText.GetCommaTextsSystem(sm));

			// ４．監視設定情報ファイルの出力
			cText.AddRange(SMCommaText.GetCommaTextsSurv(sm));

			// 優先設定情報ファイルの出力
			cText.AddRange(SMCommaText.GetCommaTextsPriority(sm));

			// パターン情報ファイルの出力
			cText.AddRange(SMCommaText.GetCommaTextsPattern(sm));

			// イベント情報ファイルの出力
			cText.AddRange(SMCommaText.GetCommaTextsEvent(sm));

			// The order of the AddRange calls above fixes the order of sections in the output. The
			// surveillance section is empty when surveillance is off, but the priority, pattern
			// and event sections each add at least their own title row, so they are always
			// present.
			return cText;
		}

		#region private key method
		/// <summary>
		/// CommaText形式データ文字列を取得する(基本設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsBasic(SX2000SM sm)
		{
			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// The row numbers in this method are fixed rather than counted: row 0 holds the
			// section title, row 1 the system name, rows 2 to 5 the network settings and rows 6 to
			// 9 the common settings. Row 10 exists only when the emergency microphone setting is
			// ON.
			Lang lang = Language.Current;

			// 2. CSV基本設定項目
			// ２－１　機能アイコン選択～システム共通設定まで
			cText.Add(0, lang.Basic.Title.Text);

			// ２－１　システム名
			cText.Add(1, "");
			// Row 1 is laid out as a blank cell, the label, a blank cell and then the value, so
			// the system name falls in the same column as the network values written in rows 2 to
			// 5.
			cText.Add(1, lang.Basic.SystemName.Text);
			cText.Add(1, "");
			// MarkAsText prefixes a non-empty name with an apostrophe and passes a null or empty
			// name through unchanged, so an unset system name leaves the value cell empty.
			cText.Add(1, SMCommaText.MarkAsText(sm.Basic.SystemName));
			
			// ２－２　システムネットワーク設定
			// システムネットワーク欄出力用文字列作成
			String ipString = String.Format("{0}.{1}.{2}.{3}", 
				sm.Basic.get_IpAddr(0), 
				sm.Basic.get_IpAddr(1), 
				sm.Basic.get_IpAddr(2), 
				sm.Basic.get_IpAddr(3));
			// サブネットマスク欄出力用文字列作成
			String subString = String.Format("{0}.{1}.{2}.{3}", 
				sm.Basic.get_Subnet(0), 
				sm.Basic.get_Subnet(1), 
				sm.Basic.get_Subnet(2), 
				sm.Basic.get_Subnet(3));
			// デフォルトゲートウェイ欄出力用文字列作成
			String gateString = String.Format("{0}.{1}.{2}.{3}", 
				sm.Basic[0], 
				sm.Basic[1], 
				sm.Basic[2], 
				sm.Basic[3]);
			// ポート番号欄出力用文字列作成
			String portString = String.Format("{0}", sm.Basic.Port);

			// ネットワーク設定をCSVに追加
			cText.Add(2, "");
			// Each address string joins four octets with dots in index order 0 to 3, giving the
			// usual dotted form. The gateway octets come from the indexer of sm.Basic, while the
			// address and mask come from get_IpAddr and get_Subnet.
			cText.Add(2, lang.Basic.NetSet.Text);
			cText.Add(2, lang.Basic.IPAdd.Text);
			// Row 2 carries the group label in column 1 and the address label in column 2; the
			// rows after it start with two blank cells instead, so their labels line up under the
			// address label and their values under the address value.
			cText.Add(2, ipString);
			String[] subHead = new String[2];
			subHead[0] = "";
			subHead[1] = "";
			// This two-cell blank array is the pattern used throughout the file for a sub-item
			// row: the two empty cells take the place of the leading blank and the group label of
			// the row above.
			cText.Add(3, subHead);
			cText.Add(3, lang.Basic.lblSubnetMask.Text);
			cText.Add(3, subString);
			String[] gateHead = new String[2];
			gateHead[0] = "";
			gateHead[1] = "";
			cText.Add(4, gateHead);
			cText.Add(4, lang.Basic.lblDefaultGateway.Text);
			cText.Add(4, gateString);
			String[] portHead = new String[2];
			portHead[0] = "";
			portHead[1] = "";
			cText.Add(5, portHead);
			cText.Add(5, lang.Basic.lblPort.Text);
			// The port is formatted with String.Format, so it appears as a plain decimal number
			// with no separators.
			cText.Add(5, portString);
			
			// ２－３　システム共通設定
			// 共通設定のタイトル 
			cText.Add(6, "");
			// Row 6 opens the common settings the same way row 2 opened the network block: blank
			// cell, group label, then the first item's label and value.
			cText.Add(6, lang.Basic.grpBCommonSetting.Text);
			// 「ＡＩＡＯ回路を表示のみにする」
			cText.Add(6, lang.Basic.lblAiAoDisplay.Text);
			// Each common-setting value is the localized combo-box item whose index is the stored
			// setting. The cell therefore holds display text, not the stored number, and the
			// power-failure text uses the indexer of lang.Basic instead of a named getter.
			cText.Add(6, lang.Basic.get_cmbAiAoDisplay(sm.Basic.CommonAIAO).Text);
			// 「故障監視の設定」
			String[] survHead = new String[2];
			survHead[0] = "";
			survHead[1] = "";
			cText.Add(7, survHead);
			cText.Add(7, lang.Basic.lblBreakDownDetection.Text);
			// Rows 7, 8 and 9 repeat the sub-item layout of row 3: two blank cells, the item
			// label, then the selected item's text.
			cText.Add(7, lang.Basic.get_cmbSurveillance(sm.Basic.CommonSurv).Text);
			// 「停電時の設定」
			String[] powHead = new String[2];
			powHead[0] = "";
			powHead[1] = "";
			cText.Add(8, powHead);
			cText.Add(8, lang.Basic.lblPowerFailure.Text);
			cText.Add(8, lang.Basic[sm.Basic.CommonPow].Text);
			// 「非常通話マイクの設定」
			String[] emerHead = new String[2];
			emerHead[0] = "";
			emerHead[1] = "";
			cText.Add(9, emerHead);
			cText.Add(9, lang.Basic.lblEmer.Text);
			cText.Add(9, lang.Basic.get_cmbEmer(sm.Basic.CommonEmer).Text);
			// 「定時メッセージ発報」
			if(sm.Basic.CommonEmer == (byte)EnumEmer.ON)
			{
				// The scheduled-message row is written only when CommonEmer equals EnumEmer.ON. In
				// every other case row 10 is never created and the basic section ends at row 9.
				String[] evMsgHead = new String[2];
				evMsgHead[0] = "";
				evMsgHead[1] = "";
				cText.Add(10, evMsgHead);
				cText.Add(10, lang.Basic.lblEvMsg.Text);
				cText.Add(10, lang.Basic.get_cmbEvMsg(sm.Basic.CommonEVMsg).Text);
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(システム設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsSystem(SX2000SM sm)
		{
			// 変数宣言
			int	wIndex, wLoopCnt, wUnitNo;
			// tmpStr holds one cell's text at a time and is reset to empty before each lookup, so
			// a module or unit code without a matching case still adds an empty cell and keeps the
			// columns aligned.
			string tmpStr, outStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Rows 0 to 3 are fixed here (title, subtitle, AI count, AO count). From row 4 on,
			// wIndex carries the next row number through the blocks below, so the number of AI and
			// AO units shifts every later row of this section.
			Lang lang = Language.Current;

			// 3. システム構成設定
			cText.Add(0, lang.Csv.SysConfTitle.Text);

			// ユニット数出力
			cText.Add(1,"");
			cText.Add(1,lang.Csv.SysConfSubTitle.Text);
			// The counts are the Count of the configured AI and AO lists, so a configuration with
			// no units still writes rows 2 and 3 with the value 0.
			outStr = String.Format("{0}", sm.Config.AI.Count);
			String[] aiNumHead = new String[2];
			aiNumHead[0] = "";
			aiNumHead[1] = "";
			cText.Add(2,aiNumHead);
			cText.Add(2,lang.SysConf.AINum.Text);
			cText.Add(2,outStr);
			outStr = String.Format("{0}", sm.Config.AO.Count);
			String[] aoNumHead = new String[2];
			aoNumHead[0] = "";
			aoNumHead[1] = "";
			cText.Add(3,aoNumHead);
			cText.Add(3,lang.SysConf.AONum.Text);
			cText.Add(3,outStr);

			// スロットタイトル出力用
			wIndex = 4;
			// The slot header starts with three blank cells because each unit row below starts
			// with two blank cells and the unit name; this puts each slot label above the module
			// cell it describes.
			String[] slotHead = new String[3];
			slotHead[0] = "";
			slotHead[1] = "";
			slotHead[2] = "";
			cText.Add(wIndex,slotHead);
			for(wLoopCnt = 0; wLoopCnt < SX2000DEF.MODULE_MAX; wLoopCnt++)
			{
				// The localized slot text is used as a composite format string with wLoopCnt + 1
				// as its first argument, so loop index 0 is shown as slot 1.
				tmpStr = String.Format(lang.Csv.SysConfSlot.Text, (wLoopCnt+1));
				cText.Add(wIndex,tmpStr);
			}

			// One row per AI unit follows the slot header, in list order; each row holds two blank
			// cells, the unit name and four module cells.
			for(wUnitNo = 0; wUnitNo < sm.Config.AI.Count; wUnitNo++)
			{
				SX2000AI ai = sm.Config.AI[wUnitNo];

				wIndex++;
				cText.Add(wIndex,"");	// RM
				cText.Add(wIndex,"");	// ユニット名
				cText.Add(wIndex,ai.Name);	// ユニット名

				// The loop reads four module positions per AI unit; EnumModule.NONE, as well as
				// any value not listed below, writes an empty cell so that each unit row has the
				// same number of cells.
				for(wLoopCnt=0; wLoopCnt<4; wLoopCnt++)
				{
					tmpStr = "";
					switch(ai.get_Modules(wLoopCnt))
					{
					case EnumModule.NONE:	
						break;
					case EnumModule.SX200RM:
						tmpStr = lang.Comm.SX200RM.Text;
						break;
					case EnumModule.D921F:	
						tmpStr = lang.Comm.D921F.Text;
						break;
					case EnumModule.D921E:	
						tmpStr = lang.Comm.D921E.Text;
						break;
					case EnumModule.D922F:	
						tmpStr = lang.Comm.D922F.Text;
						break;
					case EnumModule.D922E:	
						tmpStr = lang.Comm.D922E.Text;
						break;
					case EnumModule.D936R:	
						tmpStr = lang.Comm.D936R.Text;
						break;
					default:
						break;
					}
					cText.Add(wIndex,tmpStr);
				}

			}

			// ＩＤタイトル出力用
			wIndex++;
			String[] idHead = new String[3];
			idHead[0] = "";
			idHead[1] = "";
			idHead[2] = "";
			cText.Add(wIndex,idHead);
			// One ID label is written per channel up to CHANNEL_MAX, using the localized ID text
			// as a format string with the one-based channel number.
			for(wLoopCnt = 0; wLoopCnt < SX2000DEF.CHANNEL_MAX; wLoopCnt++)
			{
				tmpStr = String.Format(lang.Csv.SysConfID.Text, (wLoopCnt+1));
				cText.Add(wIndex,tmpStr);
			}

			for(wUnitNo = 0; wUnitNo < sm.Config.AI.Count; wUnitNo++)
			{
				SX2000AI ai = sm.Config.AI[wUnitNo];

				wIndex++;
				cText.Add(wIndex,"");	// RM
				cText.Add(wIndex,"");	// ユニット名
				cText.Add(wIndex,ai.Name);		// ユニット名

				for(wLoopCnt = 0; wLoopCnt < SX2000DEF.CHANNEL_MAX; wLoopCnt++)
				{
					tmpStr = "";
					// A channel cell names the remote unit only when get_Units(channel, 0) is
					// non-null and Enabled; the null test comes first, so Enabled is never read on
					// a missing unit. Unit codes other than the three RM types leave the cell
					// empty.
					if(ai.get_Units(wLoopCnt, 0) != null && ai.get_Units(wLoopCnt, 0).Enabled)
					{
						switch(ai.get_Units(wLoopCnt, 0).Code)
						{
						case EnumUnit.RM200S:	
							tmpStr = lang.Comm.RM200S.Text;
							break;
						case EnumUnit.RM200SA:	
							tmpStr = lang.Comm.RM200SA.Text;
							break;
						case EnumUnit.RM200SF:
							tmpStr = lang.Comm.RM200SF.Text;
							break;
						default:
							break;
						}

					}
					cText.Add(wIndex,tmpStr);
				}
			}

			// ユニットの出力(CO)
			wIndex++;
			String[] coHead = new String[3];
			coHead[0] = "";
			coHead[1] = "";
			coHead[2] = "";
			cText.Add(wIndex,coHead);
			for(wLoopCnt = 0; wLoopCnt < 2; wLoopCnt++)
			{
				tmpStr = String.Format(lang.Csv.SysConfID.Text, (wLoopCnt+1));
				cText.Add(wIndex,tmpStr);
			}

			for(wUnitNo = 0; wUnitNo < sm.Config.AO.Count; wUnitNo++)
			{
				SX2000AO ao = sm.Config.AO[wUnitNo];

				wIndex++;
				cText.Add(wIndex,"");	// RM
				cText.Add(wIndex,"");	// ユニット名
				cText.Add(wIndex,ao.Name);		// ユニット名

				for(wLoopCnt = 0; wLoopCnt < 2; wLoopCnt++)
				{
					tmpStr = "";
					// Positions 0 and 1 of each AO are each tested for null before Enabled is
					// read. The surveillance section reads the same two positions, casting
					// position 0 to SX2000CI and position 1 to SX2000CO.
					if(ao[wLoopCnt] != null && ao[wLoopCnt].Enabled)
					{
						switch(ao[wLoopCnt].Code)
						{
						case EnumUnit.SX2000CI:	
							tmpStr = lang.Comm.SX2000CI.Text;
							break;
						case EnumUnit.SX2000CO:
							tmpStr = lang.Comm.SX2000CO.Text;
							break;
						default:
							break;
						}
					}
					// The cell is added even when the position is empty or disabled, so every AO
					// row has exactly two unit cells.
					cText.Add(wIndex,tmpStr);
				}
			}
			
			// 中継器構成情報
			cText.AddRange(SMCommaText.GetCommaTextsSMUnit(sm));

			// ＡＩユニット
			cText.AddRange(SMCommaText.GetCommaTextsAIUnit(sm));

			// ＡＯユニット
			cText.AddRange(SMCommaText.GetCommaTextsAOUnit(sm));

			// ＲＭユニット
			cText.AddRange(SMCommaText.GetCommaTextsRMUnit(sm));

			// ＣＩユニット
			cText.AddRange(SMCommaText.GetCommaTextsCIUnit(sm));

			// ＣＯユニット
			cText.AddRange(SMCommaText.GetCommaTextsCOUnit(sm));

			// The six sub-sections are appended after the unit tables in a fixed order: relay
			// controls, AI units, AO units, RM units, CI units and CO units. Each of them numbers
			// its rows from its own zero inside the object it returns.
			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(中継器構成設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsSMUnit(SX2000SM sm)
		{
			// 変数宣言
			int	wLoopCnt;
			int wIndex;
			string work;
			string tmpStr;
			// Row 0 holds four heading cells. Rows then follow from 1: one per control input up to
			// SMCTRL_MAX, a control-output header, one per control output, an event-message header
			// and one per event message up to EVMSG_MAX. All three counts are constants, so rows
			// are written even for unset names.
			Lang lang = Language.Current;

			wIndex = 0;
			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			cText.Add(0, "");
			cText.Add(0, lang.SMUnit.lblSMTitle.Text);
			cText.Add(0, lang.SMUnit.lblCin.Text);
			cText.Add(0, lang.SMUnit.GridCinName.Text);
			
			for (wLoopCnt = 0; wLoopCnt < SX2000DEF.SMCTRL_MAX; wLoopCnt++)
			{
				// Each numbered row is two blank cells, the one-based number and the name. A
				// non-empty name gets the apostrophe prefix inline, the same rule MarkAsText
				// applies, and a null or empty name is added as is.
				String[] gateStr = new String[2];
				gateStr[0] = "";
				gateStr[1] = "";
				wIndex++;
				cText.Add(wIndex, gateStr);
				cText.Add(wIndex, String.Format("{0}", wLoopCnt + 1));
				// Input names come from get_CIN, while the output names in the next loop come from
				// the indexer of sm.Config; both are indexed from 0 with the loop counter.
				tmpStr = sm.Config.get_CIN(wLoopCnt);
				if (!(String.IsNullOrEmpty(tmpStr))) work = "'" + tmpStr;
				else work = tmpStr;
				cText.Add(wIndex, work);
			}
			String[] wStr = new String[2];
			wStr[0] = "";
			wStr[1] = "";
			wIndex++;
			cText.Add(wIndex, wStr);
			// This header row and the event-message header below reuse the sub-item layout, so
			// their labels fall in the same column as the numbers of the list rows that follow.
			cText.Add(wIndex, lang.SMUnit.lblCout.Text);
			cText.Add(wIndex, lang.SMUnit.GridCoutName.Text);
			
			for (wLoopCnt = 0; wLoopCnt < SX2000DEF.SMCTRL_MAX; wLoopCnt++)
			{
				String[] gateStr = new String[2];
				gateStr[0] = "";
				gateStr[1] = "";
				wIndex++;
				cText.Add(wIndex, gateStr);
				cText.Add(wIndex, String.Format("{0}", wLoopCnt + 1));
				tmpStr = sm.Config[wLoopCnt];
				if (!(String.IsNullOrEmpty(tmpStr))) work = "'" + tmpStr;
				else work = tmpStr;
				cText.Add(wIndex, work);
			}
			String[] wStr2 = new String[2];
			wStr2[0] = "";
			wStr2[1] = "";
			wIndex++;
			cText.Add(wIndex, wStr2);
			cText.Add(wIndex, lang.SMUnit.grBoxEvMessage.Text);
			// The four event-message column labels are taken from entries 1 to 4 of the localized
			// grid texts; entry 0 is not used in this row.
			cText.Add(wIndex, lang.SMUnit.get_GridEvFile(1).Text);
			cText.Add(wIndex, lang.SMUnit.get_GridEvFile(2).Text);
			cText.Add(wIndex, lang.SMUnit.get_GridEvFile(3).Text);
			cText.Add(wIndex, lang.SMUnit.get_GridEvFile(4).Text);

			for (wLoopCnt = 0; wLoopCnt < SX2000DEF.EVMSG_MAX; wLoopCnt++)
			{
				// Every event message gets a row with its number and text. The type, repeat-count
				// and mixing cells follow only when the message text is non-empty, so unset
				// messages produce short rows.
				EvMessage evmsg = sm.Config.EvMsg[wLoopCnt];
				String[] gateStr = new String[2];
				gateStr[0] = "";
				gateStr[1] = "";
				wIndex++;
				cText.Add(wIndex, gateStr);
				cText.Add(wIndex, String.Format("{0}", wLoopCnt + 1));

				tmpStr = evmsg.Msg;
				if (!(String.IsNullOrEmpty(tmpStr))) work = "'" + tmpStr;
				else work = tmpStr;
				cText.Add(wIndex, work);
				int selIndex = 0;
				if (!(String.IsNullOrEmpty(evmsg.Msg)))
				{
					// The stored type is shifted down by one before it is mapped to a list
					// position: results 0, 3, 4 and 5 select positions 4, 1, 2 and 3, while
					// results 1, 2 and any other value keep position 0. For example a type whose
					// numeric value is 4 becomes case 3 and selects position 1.
					switch ((Int32)evmsg.Type - 1)
					{
						case 0: selIndex = 4; break;	// （AA）
						case 1: break;			// （EE）
						case 2: break;			// （ER）
						case 3: selIndex = 1; break;	// （GA）
						case 4: selIndex = 2; break;	// （GE）
						case 5: selIndex = 3; break;	// （GR）
					}
					cText.Add(wIndex, lang.SMUnit.get_cmbEvList(selIndex).Text);

					// サウンド出力回数欄出力
					if (evmsg.Type == EnumEvType.Page)
					{
						// Repeat-count and mixing cells are added only for Page messages. Times is
						// cast to byte and used directly as an index into the localized repeat
						// list; a Mixing value other than Off or Mixing adds no cell, so the row
						// ends after the repeat count.
						cText.Add(wIndex, lang.SMUnit.get_cmbEvTimes((byte)evmsg.Times).Text);
						switch ((byte)evmsg.Mixing)
						{
							case (byte)EnumEvMsgMixing.Off:
								cText.Add(wIndex, lang.SMUnit[0].Text);
								break;
							case (byte)EnumEvMsgMixing.Mixing:
								cText.Add(wIndex, lang.SMUnit[1].Text);
								break;
						}
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＡＩユニット設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsAIUnit(SX2000SM sm)
		{
			// 変数宣言
			int	wloopCnt1, wloopCnt2;
			int wIndex;
			string[] formatStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// wIndex starts at -1 so that the pre-increment for the first title row yields row 0.
			// Every AI unit writes a title row, an ID header and nine labelled channel rows, then
			// function-key and channel-key lists, and for SX2100AI also control-input and
			// control-output lists.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = -1;

			// ＡＩ構成設定
			for (wloopCnt1 = 0; wloopCnt1 < sm.Config.AI.Count; wloopCnt1++)
			{
				SX2000AI ai = sm.Config.AI[wloopCnt1];
				// タイトル
				++wIndex;
				cText.Add(wIndex, "");
				// The one-based unit number is concatenated to the title text, so the second AI
				// unit gives the title followed by 2. The fourth cell names the AI class, with any
				// class other than SX2100AI shown as SX2000AI.
				cText.Add(wIndex, lang.AIUnit.lblTitle.Text + (wloopCnt1 + 1));
				cText.Add(wIndex, "");
				if (ai.AIClass == EnumAIClass.SX2100AI)
				{
					cText.Add(wIndex, lang.Comm.SX2100AI.Text);
				}
				else
				{
					cText.Add(wIndex, lang.Comm.SX2000AI.Text);
				}

				// IDタイトル出力用
				++wIndex;
				// Three blank cells shift the channel labels one column to the right of the
				// two-blank label rows, so each label stands above the value cells of its channel.
				formatStr = new String[3];
				formatStr[0] = "";
				formatStr[1] = "";
				formatStr[2] = "";
				cText.Add(wIndex, formatStr);
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					// The channel labels are grid text 9 with the one-based channel number
					// appended, e.g. channel index 0 becomes that text followed by 1.
					cText.Add(wIndex, lang.AIUnit.get_GridAI(9).Text + (wloopCnt2 + 1));
				}

				// ＡＩニット設定
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// チャネル名入力欄見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(0).Text);
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					// Channel names go through MarkAsText, so unset names produce empty cells and
					// the row still has CHANNEL_MAX value cells.
					cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_ChNames(wloopCnt2)));
				}

				// チャネルのモード情報を算出
				// (0:なし 1:ページ 2:BGM 3:RM200SAページ 4:RM200SA非常 5:RM200SF 6:RM200S)
				int[] CHType = new int[8];
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					CHType[wloopCnt2] = 0;
					// Two channels share one module: moduleNo = channel / 2, so channels 0 and 1
					// use module 0 and channel 5 uses module 2.
					int moduleNo = wloopCnt2 / 2;
					// On an SX200RM module the enabled remote unit decides the code: RM200S gives
					// 6, RM200SF gives 5, and RM200SA gives 3 for PAGE or 4 for EMER. An RM200SA
					// with any other sound class, a missing or disabled unit, or another unit code
					// leaves 0.
					if (ai.get_Modules(moduleNo) == EnumModule.SX200RM)
					{
						if (ai.get_Units(wloopCnt2, 0) != null && ai.get_Units(wloopCnt2, 0).Enabled)
						{
							switch (ai.get_Units(wloopCnt2, 0).Code)
							{
								// RM200S
								case EnumUnit.RM200S: CHType[wloopCnt2] = 6; break;
								// RM200SA
								case EnumUnit.RM200SA:
									if (ai.get_Types(wloopCnt2) == EnumSoundClass.PAGE)
									{
										CHType[wloopCnt2] = 3;
									}
									if (ai.get_Types(wloopCnt2) == EnumSoundClass.EMER)
									{
										CHType[wloopCnt2] = 4;
									}
									break;
								// RM200SF
								case EnumUnit.RM200SF: CHType[wloopCnt2] = 5; break;
							}
						}
					}
					else if (ai.get_Modules(moduleNo) != EnumModule.NONE)
					{
						// On any other fitted module the sound class decides: PAGE gives 1 and BGM
						// gives 2. Any other class, like a module set to NONE, leaves 0, which
						// every later row treats as an unused channel.
						if (ai.get_Types(wloopCnt2) == EnumSoundClass.PAGE)
						{
							CHType[wloopCnt2] = 1;
						}
						if (ai.get_Types(wloopCnt2) == EnumSoundClass.BGM)
						{
							CHType[wloopCnt2] = 2;
						}
					}
				}

				// チャネル種類情報
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// チャネル種類見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(1).Text);
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					// Codes 1 and 2 take the AI type texts, and codes 3 to 6 take the RM type
					// texts, with 3 and 6 sharing the first RM text. Code 0 leaves the cell empty.
					String tmpstr = "";
					switch (CHType[wloopCnt2])
					{
						case 1:
							tmpstr = lang.AIUnit.get_cmbType(0).Text;
							break;
						case 2:
							tmpstr = lang.AIUnit.get_cmbType(1).Text;
							break;
						case 3:
							tmpstr = Language.Current.RMUnit.get_cmbType(0).Text;
							break;
						case 4:
							tmpstr = Language.Current.RMUnit.get_cmbType(1).Text;
							break;
						case 5:
							tmpstr = Language.Current.RMUnit.get_cmbType(2).Text;
							break;
						case 6:
							tmpstr = Language.Current.RMUnit.get_cmbType(0).Text;
							break;
						default:
							break;
					}
					cText.Add(wIndex, tmpstr);
				}

				// 初期ゲイン情報のタイトル出力用
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// 初期ゲイン見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(2).Text);		// 初期ゲイン見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					// A gain is shown only for channels with a non-zero code. The value is cast to
					// sbyte, so a stored byte of 246 prints as -10, and the LVGauge.Infinite value
					// prints as the apostrophe-marked Infinite text instead of a number.
					if (CHType[wloopCnt2] != 0)
					{
						if ((sbyte)ai.get_InitGains(wloopCnt2) == LVGauge.Infinite)
						{
							str = "'" + Language.Current.Comm.Infinite.Text;
						}
						else
						{
							str = String.Format("{0}", (sbyte)ai.get_InitGains(wloopCnt2));
						}
					}
					cText.Add(wIndex, str);
				}

				// BGM制御情報のタイトル出力用
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// BGM制御見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(3).Text);		// BGM制御見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					// Page-like codes 1, 3 and 6 show the BGM-cut text when the mix is BGMCut and
					// the mix text otherwise. The BGM code 2 shows the mix text for Mix and the
					// cut text for any other mix. Codes 4, 5 and 0 leave the cell empty.
					switch (CHType[wloopCnt2])
					{
						case 1:
						case 3:
						case 6:
							if (ai.get_Mixs(wloopCnt2) == EnumMix.BGMCut)
							{
								str = lang.AIUnit[2].Text;	// BGMCut時）
							}
							else
							{
								str = lang.AIUnit[0].Text;	// Mix時）
							}
							break;
						case 2:
							if (ai.get_Mixs(wloopCnt2) == EnumMix.Mix)
							{
								str = lang.AIUnit[0].Text;	// Mix時）
							}
							else
							{
								str = lang.AIUnit[1].Text;	// Cut時）
							}
							break;
						case 4:
							break;
						case 5:
							break;
					}
					cText.Add(wIndex, str);
				}

				// ﾌｪｰﾄﾞｱｳﾄ情報のタイトル出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// フェードアウト見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(4).Text);		// フェードアウト見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					// Fade-out, fade-in and depth cells are filled only for BGM channels (code 2)
					// whose mix mode is Reduction; all other channels get an empty cell, so each
					// of these rows still has CHANNEL_MAX value cells.
					if (CHType[wloopCnt2] == 2)
					{
						if (ai.get_Mixs(wloopCnt2) == EnumMix.Reduction)
						{
							// The fade times are cast to byte before formatting, so they print as
							// unsigned numbers, unlike the gains and depth, which are cast to
							// sbyte.
							str = String.Format("{0}", (byte)ai.get_FadeOutTimes(wloopCnt2));
						}
					}
					cText.Add(wIndex, str);
				}

				// ﾌｪｰﾄﾞｲﾝ情報のﾀｲﾄﾙ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// フェードイン見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(5).Text);		// フェードイン見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					if (CHType[wloopCnt2] == 2)
					{
						if (ai.get_Mixs(wloopCnt2) == EnumMix.Reduction)
						{
							str = String.Format("{0}", (byte)ai.get_FadeInTimes(wloopCnt2));
						}
					}
					cText.Add(wIndex, str);
				}

				// 絞り込み情報のﾀｲﾄﾙ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// 絞り込み見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(6).Text);		// 絞り込み見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					if (CHType[wloopCnt2] == 2)
					{
						if (ai.get_Mixs(wloopCnt2) == EnumMix.Reduction)
						{
							// Depth follows the same rule as the gain row: the LVGauge.Infinite
							// value becomes the apostrophe-marked Infinite text, and any other
							// value is printed as a signed number.
							if ((sbyte)ai.get_Depths(wloopCnt2) == LVGauge.Infinite)
							{
								str = "'" + Language.Current.Comm.Infinite.Text;
							}
							else
							{
								str = String.Format("{0}", (sbyte)ai.get_Depths(wloopCnt2));
							}
						}
					}
					cText.Add(wIndex, str);
				}

				// ＰＮＵＭ欄のタイトル出力用
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// ＰＮＵＭ欄見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(7).Text);		// ＰＮＵＭ欄見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					// Pad settings exist only for channels on D921E or D921F modules; the
					// channel's pad value is used as an index into the localized pad list. For
					// channel 3 the module checked is 3 / 2 = 1.
					int moduleNo = wloopCnt2 / 2;
					if (ai.get_Modules(moduleNo) == EnumModule.D921E || ai.get_Modules(moduleNo) == EnumModule.D921F)
					{
						str = lang.AIUnit.get_cmbPAD((byte)ai.get_Pads(wloopCnt2)).Text;
					}
					cText.Add(wIndex, str);
				}

				// 内蔵ﾏｲｸ供給電源欄のタイトル出力用
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// 内蔵ﾏｲｸ供給電源欄見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.get_GridAI(8).Text);		// 内蔵ﾏｲｸ供給電源欄見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.CHANNEL_MAX; wloopCnt2++)
				{
					String str = "";
					int moduleNo = wloopCnt2 / 2;
					if (ai.get_Modules(moduleNo) == EnumModule.D921E || ai.get_Modules(moduleNo) == EnumModule.D921F)
					{
						// Phantom power is shown only on D921E or D921F modules and only when the
						// pad is Mic36m or Mic50m; for any other pad the cell stays empty even on
						// those modules.
						if (ai.get_Pads(wloopCnt2) == EnumPad.Mic36m || ai.get_Pads(wloopCnt2) == EnumPad.Mic50m)
						{
							str = lang.AIUnit.get_cmbOFFON((byte)ai.get_PhantomPowers(wloopCnt2)).Text;
						}
					}
					cText.Add(wIndex, str);
				}

				// FキーのタイトルＨＥＡＤ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// The key lists use a different shape from the channel rows: a header row with the
				// list label and the name-column label, then one row per key with two blank cells,
				// the one-based key number and the apostrophe-marked key name.
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.lblFKey.Text);
				cText.Add(wIndex, lang.AIUnit.GridFKey.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AIFUNCKEY_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_FuncKeyNames(wloopCnt2)));
				}


				// CHキーのタイトルＨＥＡＤ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AIUnit.lblCHKey.Text);
				cText.Add(wIndex, lang.AIUnit.GridCHKey.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AICHKEY_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_CHKeyNames(wloopCnt2)));
				}

				// Only SX2100AI units get the control-input and control-output lists, so an
				// SX2000AI block is shorter by the two headers plus 2 × AICTRL_MAX rows.
				if (ai.AIClass == EnumAIClass.SX2100AI)
				{
					// EX.Cinのタイトル出力
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AIUnit.lblCin.Text);
					cText.Add(wIndex, lang.AIUnit.GridCin.Text);
					// 出力情報
					for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AICTRL_MAX; wloopCnt2++)
					{
						formatStr = new String[2];
						formatStr[0] = "";
						formatStr[1] = "";
						++wIndex;
						cText.Add(wIndex, formatStr);
						cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
						cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_CInNames(wloopCnt2)));
					}

					// EX.Coutのタイトル出力
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AIUnit.lblCout.Text);
					cText.Add(wIndex, lang.AIUnit.GridCout.Text);
					// 出力情報
					for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AICTRL_MAX; wloopCnt2++)
					{
						formatStr = new String[2];
						formatStr[0] = "";
						formatStr[1] = "";
						++wIndex;
						cText.Add(wIndex, formatStr);
						cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
						cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_COutNames(wloopCnt2)));
					}
				}
			}
			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＡＯユニット設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsAOUnit(SX2000SM sm)
		{
			// 変数宣言
			int	wloopCnt1, wloopCnt2, amp;
			int wIndex;
			string[] formatStr;
			string tempStr;
			string outStr = "";

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Each AO unit writes a title row, a zone header and rows for zone name, initial gain,
			// BGM offset and amplifier type. Line level, ATT, EL, standby, local-input and PT rows
			// depend on the AO class or the common switches. Function-key, channel-key,
			// control-input and control-output lists always follow.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = -1;

			// ＡＯ構成設定
			for (wloopCnt1 = 0; wloopCnt1 < sm.Config.AO.Count; wloopCnt1++)
			{
				SX2000AO ao = sm.Config.AO[wloopCnt1];
				// タイトル
				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, lang.AOUnit.lblTitle.Text + (wloopCnt1 + 1));
				cText.Add(wIndex, "");
				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					cText.Add(wIndex, lang.Comm.SX2100AO.Text);
				}
				else
				{
					cText.Add(wIndex, lang.Comm.SX2000AO.Text);
				}

				// IDタイトル出力用
				++wIndex;
				formatStr = new String[3];
				formatStr[0] = "";
				formatStr[1] = "";
				formatStr[2] = "";
				cText.Add(wIndex, formatStr);
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
				{
					// Zone labels are grid text 8 with the one-based zone number appended, one per
					// zone up to ZONE_MAX.
					cText.Add(wIndex, lang.AOUnit.get_GridAO(8).Text + (wloopCnt2 + 1));
				}

				// ΑΟニット設定
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// ゾーン名見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.get_GridAO(0).Text);
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
				{
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_ZoneNames(wloopCnt2)));
				}

				// 初期ゲイン情報
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// 初期ゲイン見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.get_GridAO(1).Text);
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
				{
					// Unlike the AI channels, every zone gets a gain cell with no mode gate. The
					// LVGauge.Infinite value prints as the apostrophe-marked Infinite text, and
					// other values print as signed numbers through the sbyte cast.
					if ((sbyte)ao.get_InitGains(wloopCnt2) == LVGauge.Infinite)
					{
						cText.Add(wIndex, "'" + Language.Current.Comm.Infinite.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", (sbyte)ao.get_InitGains(wloopCnt2)));
					}
				}

				// BGM-OFS情報
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// BGM-OFS見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.get_GridAO(2).Text);
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
				{
					// The BGM offset follows the same Infinite and sbyte rules as the gain; here
					// the apostrophe is added through a format string instead of concatenation.
					if ((sbyte)ao.get_BgmOffsets(wloopCnt2) == LVGauge.Infinite)
					{
						cText.Add(wIndex, String.Format("'{0}", Language.Current.Comm.Infinite.Text));
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", (sbyte)ao.get_BgmOffsets(wloopCnt2)));
					}
				}

				// アンプ種類情報
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				// アンプ種類見出しの出力
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.get_GridAO(3).Text);	// アンプ種類見出し
				// 送信情報の出力
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
				{
					outStr = "";
					if (ao.AOClass == EnumAOClass.SX2000AO)
					{
						// SX2000AO amplifier values are shifted by 5 before indexing the localized
						// model list, so a stored value 2 selects entry 7. Other AO classes index
						// the list directly, so both classes share one list with the SX2000AO
						// models placed after its first five entries.
						amp = (byte)ao.get_Amplifier(wloopCnt2) + 5;
					}
					else
					{
						amp = (byte)ao.get_Amplifier(wloopCnt2);
					}
					cText.Add(wIndex, lang.AOUnit.get_AmpModel(amp).Text);
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// ｽﾋﾟｰｶﾗｲﾝ出力ﾚﾍﾞﾙ情報
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// ｽﾋﾟｰｶﾗｲﾝ出力ﾚﾍﾞﾙ見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridAO(4).Text);	// ｽﾋﾟｰｶﾗｲﾝ出力ﾚﾍﾞﾙ見出し
					// 送信情報の出力
					for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
					{
						outStr = "";
						// The line level is written only for zones that have an amplifier; V100,
						// V70 and V50 map to list entries 0, 1 and 2, and any other value leaves
						// the cell empty.
						if (ao.get_Amplifier(wloopCnt2) != EnumAmpModel.None)
						{
							switch (ao.get_SpLineVol(wloopCnt2))
							{
								case EnumSpLineVol.V100:
									outStr = lang.AOUnit.get_SpLineVol(0).Text;
									break;
								case EnumSpLineVol.V70:
									outStr = lang.AOUnit.get_SpLineVol(1).Text;
									break;
								case EnumSpLineVol.V50:
									outStr = lang.AOUnit.get_SpLineVol(2).Text;
									break;
							}
						}
						cText.Add(wIndex, outStr);
					}
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// ＡＴＴ情報
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// ＡＴＴ見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridAO(5).Text);	// ＡＴＴ見出し
					// 送信情報の出力
					if (sm.Basic.CommonEmer == (byte)EnumEmer.ON || sm.Basic.CommonSurv == (byte)EnumSurv.ON)
					{
						// ATT values are written only when evacuation or surveillance is on;
						// otherwise the row keeps just its label. Zone n is bit n of ATT, so with
						// ATT 0x05 zones 1 and 3 show the second ATT text and zone 2 the first,
						// while zones without an amplifier stay empty.
						for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
						{
							outStr = "";
							if (ao.get_Amplifier(wloopCnt2) != EnumAmpModel.None)
							{
								outStr = (((byte)ao.ATT & (1 << wloopCnt2)) != 0) ? lang.AOUnit.get_ATT(1).Text : lang.AOUnit.get_ATT(0).Text;
							}
							cText.Add(wIndex, outStr);
						}
					}
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// ＥＬ情報
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// ＥＬ見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridAO(6).Text);	// ＥＬ見出し
					// 送信情報の出力
					if (sm.Basic.CommonSurv == (byte)EnumSurv.ON)
					{
						// EL uses the same bit-per-zone rule as ATT, but its values appear only
						// when surveillance is on; evacuation alone is not enough.
						for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
						{
							outStr = "";
							if (ao.get_Amplifier(wloopCnt2) != EnumAmpModel.None)
							{
								outStr = (((byte)ao.EL & (1 << wloopCnt2)) != 0) ? lang.AOUnit.get_EL(1).Text : lang.AOUnit.get_EL(0).Text;
							}
							cText.Add(wIndex, outStr);
						}
					}
				}

				if (ao.AOClass == EnumAOClass.SX2000AO)
				{
					// ＰＴ情報
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// ＰＴ見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridAO(7).Text);	// ＰＴ見出し
					// 送信情報の出力
					if (sm.Basic.CommonSurv == (byte)EnumSurv.ON)
					{
						// PT is the SX2000AO counterpart of the rows above; it is also gated on
						// surveillance and uses bit n of PT for zone n + 1.
						for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.ZONE_MAX; wloopCnt2++)
						{
							outStr = "";
							if (ao.get_Amplifier(wloopCnt2) != EnumAmpModel.None)
							{
								outStr = (((byte)ao.PT & (1 << wloopCnt2)) != 0) ? lang.AOUnit.get_PT(1).Text : lang.AOUnit.get_PT(0).Text;
							}
							cText.Add(wIndex, outStr);
						}
					}
				}

				if (ao.AOClass == EnumAOClass.SX2100AO && sm.Basic.CommonSurv == (byte)EnumSurv.ON)
				{
					// 待機用設定のタイトル
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// The two standby rows exist only for SX2100AO with surveillance on. Their
					// label is a combined format of an AO text and the standby group text, e.g.
					// "type(standby)".
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}({1})",
						lang.AOUnit[0].Text,
						lang.AOUnit.gbStandby.Text));
					// アンプ種類
					cText.Add(wIndex, lang.AOUnit.get_AmpModel((byte)ao.StbyAmplifier).Text);
				}

				if (ao.AOClass == EnumAOClass.SX2100AO && sm.Basic.CommonSurv == (byte)EnumSurv.ON)
				{
					// 待機用設定のタイトル
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}({1})",
						lang.AOUnit[1].Text,
						lang.AOUnit.gbStandby.Text));
					// The standby line-level cell is added only when a standby amplifier is set,
					// so with no standby amplifier the row ends after its label.
					if (ao.StbyAmplifier != EnumAmpModel.None)
					{
						switch (ao.StbySpLineVol)
						{
							case EnumSpLineVol.V100:
								outStr = lang.AOUnit.get_SpLineVol(0).Text;
								break;
							case EnumSpLineVol.V70:
								outStr = lang.AOUnit.get_SpLineVol(1).Text;
								break;
							case EnumSpLineVol.V50:
								outStr = lang.AOUnit.get_SpLineVol(2).Text;
								break;
						}
						cText.Add(wIndex, outStr);
					}
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// 話者到達設定のタイトル
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					// The local-input header names two columns by appending "1" and "2" to the
					// same grid text; the name and gain rows below fill those two columns in that
					// order.
					cText.Add(wIndex, lang.AOUnit.gbLocal.Text);		// 話者到達設定
					cText.Add(wIndex, lang.AOUnit.get_GridLocal(7).Text + "1");	// 話者到達入力1
					cText.Add(wIndex, lang.AOUnit.get_GridLocal(7).Text + "2");	// 話者到達入力2
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// 名称行
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// 名称欄見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridLocal(0).Text);	// 名称見出し
					// 送信情報の出力
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.LocalInput1.Name));
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.LocalInput2.Name));
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					// 初期ゲイン
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					// 初期ゲイン見出しの出力
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.AOUnit.get_GridLocal(2).Text);
					// 送信情報の出力
					if ((sbyte)ao.LocalInput1.InitGain == LVGauge.Infinite)
					{
						// Each local-input gain follows the same Infinite and sbyte rules as the
						// zone gains; input 1 is formatted into outStr and input 2 into tempStr
						// before each is added.
						outStr = "'" + Language.Current.Comm.Infinite.Text;
					}
					else
					{
						outStr = String.Format("{0}", (sbyte)ao.LocalInput1.InitGain);
					}
					cText.Add(wIndex, outStr);
					if ((sbyte)ao.LocalInput2.InitGain == LVGauge.Infinite)
					{
						tempStr = "'" + Language.Current.Comm.Infinite.Text;
					}
					else
					{
						tempStr = String.Format("{0}", (sbyte)ao.LocalInput2.InitGain);
					}
					cText.Add(wIndex, tempStr);
				}

				// FキーのタイトルＨＥＡＤ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.lblFKey.Text);
				cText.Add(wIndex, lang.AOUnit.GridFKey.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AOFUNCKEY_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					// Function-key and channel-key names are written for every AO class, with
					// counts fixed by AOFUNCKEY_MAX and AOCHKEY_MAX.
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_FuncKeyNames(wloopCnt2)));
				}


				// CHキーのタイトルＨＥＡＤ出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.lblCHKey.Text);
				cText.Add(wIndex, lang.AOUnit.GridCHKey.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AOCHKEY_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_CHKeyNames(wloopCnt2)));
				}

				// EX.Cinのタイトル出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.lblCin.Text);
				cText.Add(wIndex, lang.AOUnit.GridCin.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AOCTRL_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					// Control-input names are always written unchanged through MarkAsText; only
					// the control-output list below can substitute other names.
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_CInNames(wloopCnt2)));
				}

				// EX.Coutのタイトル出力
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.AOUnit.lblCout.Text);
				cText.Add(wIndex, lang.AOUnit.GridCout.Text);
				// 出力情報
				for (wloopCnt2 = 0; wloopCnt2 < SX2000DEF.AOCTRL_MAX; wloopCnt2++)
				{
					formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, String.Format("{0}", wloopCnt2 + 1));
					// For an SX2100AO zone with its ATT bit set and an amplifier present, the
					// output cell shows the zone name instead of the output name while evacuation
					// or surveillance is on. In every other case the configured output name is
					// written. The loop index is used both as output number and zone bit.
					if (ao.AOClass == EnumAOClass.SX2100AO && ((byte)ao.ATT & (1 << wloopCnt2)) != 0 && ao.get_Amplifier(wloopCnt2) != EnumAmpModel.None)
					{
						if (sm.Basic.CommonEmer == (byte)EnumEmer.ON || sm.Basic.CommonSurv == (byte)EnumSurv.ON)
						{
							cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_ZoneNames(wloopCnt2)));
						}
						else
						{
							cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_COutNames(wloopCnt2)));
						}
					}
					else
					{
						cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_COutNames(wloopCnt2)));
					}
				}
			}
			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＲＭユニット設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsRMUnit(SX2000SM sm)
		{
			// 変数宣言
			int	wLoopCnt1;
			int wIndex;
			string tempStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Each RM unit writes ten rows: title with the unit code, then name, type,
			// push-button, timer, start chime, end chime, chime gain, wait and extension count.
			// Rows whose value depends on the key or RM type still get their label, so every RM
			// block has the same row count.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = -1;

			// ＲＭ構成設定
			for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.RM.Count; wLoopCnt1++)
			{
				RMSeries rm = sm.Config.RM[wLoopCnt1];

				// タイトル
				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, lang.RMUnit.lblRmTitle.Text + (wLoopCnt1 + 1));
				cText.Add(wIndex, "");
				tempStr = "";
				// The title's fourth cell names the unit code; a code other than the three RM
				// types leaves it empty because tempStr was cleared just before.
				switch (rm.Code)
				{
					case EnumUnit.RM200S:
						tempStr = lang.Comm.RM200S.Text;
						break;
					case EnumUnit.RM200SA:
						tempStr = lang.Comm.RM200SA.Text;
						break;
					case EnumUnit.RM200SF:
						tempStr = lang.Comm.RM200SF.Text;
						break;
				}
				cText.Add(wIndex, tempStr);

				// 名称欄見出しの出力
				tempStr = lang.RMUnit.get_RowTitles(0).Text;
				String[] formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.Name));

				// 種類見出しの出力
				tempStr = lang.RMUnit.get_RowTitles(1).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				switch (rm.Code)
				{
					case EnumUnit.RM200S:
						tempStr = lang.RMUnit.get_cmbType(0).Text;
						break;
					case EnumUnit.RM200SA:
						if (rm.RMType == EnumRMType.PagingOutput)
						{
							tempStr = lang.RMUnit.get_cmbType(0).Text;
						}
						if (rm.RMType == EnumRMType.EmerPage)
						{
							tempStr = lang.RMUnit.get_cmbType(1).Text;
						}
						break;
					case EnumUnit.RM200SF:
						tempStr = lang.RMUnit.get_cmbType(2).Text;
						break;
				}
				cText.Add(wIndex, tempStr);

				// 押ボタンの出力
				tempStr = lang.RMUnit.get_RowTitles(2).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				if (rm.KeyType == EnumKeyType.KeyPage)
				{
					cText.Add(wIndex, lang.RMUnit.get_cmbPttLock(0).Text);
				}
				else
				{
					cText.Add(wIndex, lang.RMUnit.get_cmbPttLock(1).Text);
				}

				// タイマ出力
				tempStr = lang.RMUnit.get_RowTitles(3).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				if (rm.KeyType == EnumKeyType.Lock)
				{
					// A timeout is shown only for the Lock key type; 0 is written as the localized
					// TimeOut text and any other value as its number.
					if (rm.TimeOut == 0)
					{
						cText.Add(wIndex, lang.RMUnit.TimeOut.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", rm.TimeOut));
					}
				}

				// ｽﾀｰﾄﾁｬｲﾑ出力
				tempStr = lang.RMUnit.get_RowTitles(4).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				if (rm.RMType == EnumRMType.PagingOutput)
				{
					// Chime values appear only for PagingOutput units: EnumChime.None is written
					// as the localized None text, and any other chime as its numeric value through
					// the byte cast.
					if (rm.StartChime == EnumChime.None)
					{
						cText.Add(wIndex, lang.Comm.None.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", (byte)rm.StartChime));
					}
				}

				// ｴﾝﾄﾞﾁｬｲﾑ出力
				tempStr = lang.RMUnit.get_RowTitles(5).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				if (rm.RMType == EnumRMType.PagingOutput)
				{
					if (rm.EndChime == EnumChime.None)
					{
						cText.Add(wIndex, lang.Comm.None.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", (byte)rm.EndChime));
					}
				}

				// ﾁｬｲﾑｹﾞｲﾝ出力
				tempStr = lang.RMUnit.get_RowTitles(6).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				if (rm.RMType == EnumRMType.PagingOutput)
				{
					// Chime gain is written only for PagingOutput units and is cast to sbyte, so
					// stored values above 127 appear as negative numbers.
					cText.Add(wIndex, String.Format("{0}", (sbyte)rm.ChimeGain));
				}

				// ｳｪｲﾄ(ms)出力
				tempStr = lang.RMUnit.get_RowTitles(7).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				tempStr = "";
				// The wait enum is mapped to seconds text by hand, e.g. Wait15 becomes 1.5; an
				// unlisted value leaves the cell empty because tempStr was cleared before the
				// switch.
				switch (rm.Wait)
				{
					case EnumWait.Wait00: tempStr = "0";   break;
					case EnumWait.Wait05: tempStr = "0.5"; break;
					case EnumWait.Wait10: tempStr = "1.0"; break;
					case EnumWait.Wait15: tempStr = "1.5"; break;
					case EnumWait.Wait20: tempStr = "2.0"; break;
					case EnumWait.Wait30: tempStr = "3.0"; break;
					case EnumWait.Wait40: tempStr = "4.0"; break;
				}
				cText.Add(wIndex, tempStr);

				// 拡張番号出力
				tempStr = lang.RMUnit.get_RowTitles(8).Text;
				formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, tempStr);
				// 送信情報の出力
				cText.Add(wIndex, String.Format("{0}", rm.ExtNums));
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＣＩユニット設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsCIUnit(SX2000SM sm)
		{
			// 変数宣言
			int	nInput, countci;
			int wIndex;
			string tempStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Each CI unit writes a title row, a row with its name and a column label, then one
			// row per control input up to CICTRL_MAX holding two blank cells, the one-based number
			// and the name.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = -1;

			// ＣＩ構成設定
			for (countci = 0; countci < sm.Config.CI.Count; countci++)
			{
				SX2000CI ci = sm.Config.CI[countci];
				// タイトル
				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, lang.CIUnit.lblCITitle.Text + (countci + 1));

				String[] formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				// The unit name here is added as is, without the apostrophe prefix that the input
				// names below receive.
				cText.Add(wIndex, ci.Name);
				cText.Add(wIndex, lang.CIUnit[1].Text);

				// 出力情報
				for (nInput = 0; nInput < SX2000DEF.CICTRL_MAX; nInput++)
				{
					String[] cinStr = new String[2];
					cinStr[0] = "";
					cinStr[1] = "";

					++wIndex;
					cText.Add(wIndex, cinStr);
					cText.Add(wIndex, String.Format("{0}", nInput + 1));
					tempStr = ci[nInput];
					// A non-empty input name gets the apostrophe prefix inline; a null or empty
					// one is added unchanged.
					if (!(String.IsNullOrEmpty(tempStr))) tempStr = "'" + tempStr;
					cText.Add(wIndex, tempStr);
				}
			}
			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＣＯユニット設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsCOUnit(SX2000SM sm)
		{
			// 変数宣言
			int	nOutput, countco;
			int wIndex;
			string tempStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// This mirrors the CI section for CO units: title row, name row with a column label,
			// then one row per control output up to COCTRL_MAX.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = -1;

			// ＣＯ構成設定
			for (countco = 0; countco < sm.Config.CO.Count; countco++)
			{
				SX2000CO co = sm.Config.CO[countco];
				// タイトル
				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, lang.COUnit.lblCOTitle.Text + (countco + 1));

				String[] formatStr = new String[2];
				formatStr[0] = "";
				formatStr[1] = "";
				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, co.Name);
				cText.Add(wIndex, lang.COUnit[1].Text);

				// 出力情報
				for (nOutput = 0; nOutput < SX2000DEF.COCTRL_MAX; nOutput++)
				{
					String[] cinStr = new String[2];
					cinStr[0] = "";
					cinStr[1] = "";

					++wIndex;
					cText.Add(wIndex, cinStr);
					cText.Add(wIndex, String.Format("{0}", nOutput + 1));
					tempStr = co[nOutput];
					if (!(String.IsNullOrEmpty(tempStr))) tempStr = "'" + tempStr;
					cText.Add(wIndex, tempStr);
				}
			}
			return cText;
		}
		
		/// <summary>
		/// CommaText形式データ文字列を取得する(監視設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsSurv(SX2000SM sm)
		{
			// 変数宣言
			CommaText cText;
			string outStr = null;
			Lang lang;
			
			cText = new CommaText();
			lang = Language.Current;
			
			// With surveillance OFF the method returns the empty object before writing its title,
			// so GetCommaTexts appends nothing at all for this section.
			if (sm.Basic.CommonSurv == (byte)EnumSurv.OFF)
			{
				return cText;
			}
			// Csv文字列保存オブジェクト
			
			cText.Add(0, lang.Surveil.Title.Text);

			//★★監視間隔設定
			cText.Add(1, "");
			cText.Add(1, lang.Surveil.grpInterval.Text);

			//★★バッテリー
			cText.Add(1, lang.Surveil.lblBattery.Text);
			cText.Add(1, lang.Surveil.lblBatteryTime.Text);
			// When the start value equals EnumBatteryStart.TIMEH the row shows a fixed text and no
			// interval. Otherwise the start is printed as an hour, e.g. 3 becomes 3:00, followed
			// by the interval label and text. An interval outside the three listed values adds a
			// null cell, since outStr starts as null.
			if (sm.Surveil.BatteryStart == (byte)EnumBatteryStart.TIMEH)
			{
				cText.Add(1, lang.Surveil.cmbBatteryTime.Text);
			}
			else
			{
				cText.Add(1, String.Format("{0}:00", sm.Surveil.BatteryStart));
				cText.Add(1, lang.Surveil.lblBatteryInterval.Text);
				switch (sm.Surveil.BatteryInterval)
				{
					case (byte)EnumBatteryInterval.Battery4:
						outStr = lang.Surveil.get_cmbBatteryInterval(0).Text;
						break;
					case (byte)EnumBatteryInterval.Battery12:
						outStr = lang.Surveil.get_cmbBatteryInterval(1).Text;
						break;
					case (byte)EnumBatteryInterval.Battery24:
						outStr = lang.Surveil.get_cmbBatteryInterval(2).Text;
						break;
				}
				cText.Add(1, outStr);
			}

			//★★AMP
			String[] ampHead = new String[2];
			ampHead[0] = "";
			ampHead[1] = "";
			cText.Add(2, ampHead);
			cText.Add(2, lang.Surveil.lblAMP.Text);
			cText.Add(2, lang.Surveil.lblAMPTime.Text);
			// The AMP check uses the same choice as the battery row: either the fixed text alone,
			// or the start hour plus the interval label and one of four interval texts.
			if (sm.Surveil.AMPSPStart == (byte)EnumAMPStart.TIMEH)
			{
				cText.Add(2, lang.Surveil.cmbAMPTime.Text);
			}
			else
			{
				cText.Add(2, String.Format("{0}:00", sm.Surveil.AMPSPStart));
				cText.Add(2, lang.Surveil.lblAMPInterval.Text);
				// The same pattern as the battery check. An unmatched AMP interval leaves the cell
				// empty.
				outStr = null;
				switch (sm.Surveil.AMPSPInterval)
				{
					case (byte)EnumAMPInterval.AMP1:
						outStr = lang.Surveil.get_cmbAMPInterval(0).Text;
						break;
					case (byte)EnumAMPInterval.AMP6:
						outStr = lang.Surveil.get_cmbAMPInterval(1).Text;
						break;
					case (byte)EnumAMPInterval.AMP12:
						outStr = lang.Surveil.get_cmbAMPInterval(2).Text;
						break;
					case (byte)EnumAMPInterval.AMP24:
						outStr = lang.Surveil.get_cmbAMPInterval(3).Text;
						break;
				}
				cText.Add(2, outStr);
			}

			//★★監視情報設定（SM)
			cText.Add(3, "");
			cText.Add(3, lang.Surveil.lblIndividual.Text);

			String[] minForBSM = new String[2];
			minForBSM[0] = "";
			minForBSM[1] = "";
			cText.Add(4, minForBSM);
			// The column labels for the SM flags are grid entries 0, 2 and 3 plus entries 4 and 5
			// each written twice with "1" and "2" appended; entry 1 is not used.
			cText.Add(4, lang.Surveil.get_GridSM(0).Text);
			cText.Add(4, lang.Surveil.get_GridSM(2).Text);
			cText.Add(4, lang.Surveil.get_GridSM(3).Text);
			cText.Add(4, lang.Surveil.get_GridSM(4).Text + "1");
			cText.Add(4, lang.Surveil.get_GridSM(4).Text + "2");
			cText.Add(4, lang.Surveil.get_GridSM(5).Text + "1");
			cText.Add(4, lang.Surveil.get_GridSM(5).Text + "2");

			String[] minForSM = new String[3];
			minForSM[0] = "";
			minForSM[1] = "";
			minForSM[2] = "";
			cText.Add(5, minForSM);
			// SM flags 0 to 5 fill row 5, each non-zero flag shown as the check-on text and zero
			// as check-off. Flags 6 to 13 fill row 7 under the eight day labels of row 6.
			for(int i = 0 ; i < 6 ; i++)
			{
				if (sm.Surveil.get_SMInfo(i) != 0)
				{ 
					outStr = lang.Comm.CheckON.Text;
				}
				else
				{
					outStr = lang.Comm.CheckOFF.Text;
				}
				cText.Add(5, outStr);
			}

			//★★監視情報設定（ＡＩ／ＲＭ）
			String[] minForDay = new String[3];
			minForDay[0] = "";
			minForDay[1] = "";
			minForDay[2] = "";
			cText.Add(6, minForDay);
			cText.Add(6, lang.Surveil.get_GridSM(6).Text);	// デイ見出し
			for(int i = 1 ; i <= 8 ; i++)
			{
				cText.Add(6, String.Format("{0}", i));
			}

			String[] hourForSM0 = new String[4];
			hourForSM0[0] = "";
			hourForSM0[1] = "";
			hourForSM0[2] = "";
			hourForSM0[3] = "";
			// rowCount is set to the last fixed row; each AI and AO block below pre-increments it,
			// so the first AI header lands on row 8.
			int rowCount = 7;
			cText.Add(7, hourForSM0);
			for(int i = 6 ; i < 14 ; i++)
			{
				if (sm.Surveil.get_SMInfo(i) != 0)
				{ 
					outStr = lang.Comm.CheckON.Text;
				}
				else
				{
					outStr = lang.Comm.CheckOFF.Text;
				}
				cText.Add(7, outStr);
			}

			// Each AI unit writes four rows: a header naming the unit, flags 0 to 2, a row of day
			// labels 1 to 8, and flags 3 to 10 under those labels.
			for(int countAI = 0 ; countAI < sm.Config.AI.Count ; countAI++)
			{
				String[] hourForAI = new String[2];
				hourForAI[0] = "";
				hourForAI[1] = "";
				rowCount++;
				cText.Add(rowCount, hourForAI);
				outStr = String.Format("{0}{1}",
					lang.Surveil.get_GridAI(0).Text,
					(countAI + 1));
				cText.Add(rowCount, outStr);
				cText.Add(rowCount, lang.Surveil.get_GridAI(2).Text);
				cText.Add(rowCount, lang.Surveil.get_GridAI(3).Text);
				cText.Add(rowCount, lang.Surveil.get_GridAI(4).Text);

				String[] minForAI1 = new String[3];
				minForAI1[0] = "";
				minForAI1[1] = "";
				minForAI1[2] = "";
				rowCount++;
				cText.Add(rowCount, minForAI1);
				for(int i = 0 ; i < 3 ; i++)
				{
					if (sm.Surveil.get_AIInfo(countAI,i) != 0)
					{ 
						outStr = lang.Comm.CheckON.Text;
					}
					else
					{
						outStr = lang.Comm.CheckOFF.Text;
					}
					cText.Add(rowCount, outStr);
				}
				
				String[] minForAI2 = new String[3];
				minForAI2[0] = "";
				minForAI2[1] = "";
				minForAI2[2] = "";
				rowCount++;
				cText.Add(rowCount, minForAI2);
				cText.Add(rowCount, lang.Surveil.get_GridAI(5).Text);	// デイ見出し
				for(int i = 1 ; i <= 8 ; i++)
				{
					cText.Add(rowCount, String.Format("{0}", i));
				}

				String[] hourForAI2 = new String[4];
				hourForAI2[0] = "";
				hourForAI2[1] = "";
				hourForAI2[2] = "";
				hourForAI2[3] = "";
				rowCount++;
				cText.Add(rowCount, hourForAI2);
				for(int i = 3 ; i < 11 ; i++)
				{
					if (sm.Surveil.get_AIInfo(countAI,i) != 0)
					{ 
						outStr = lang.Comm.CheckON.Text;
					}
					else
					{
						outStr = lang.Comm.CheckOFF.Text;
					}
					cText.Add(rowCount, outStr);
				}
			}

			// Each AO unit writes a header and flags 0 to 5. SX2100AO units add amplifier and
			// speaker-line blocks, and an enabled CI or CO at the AO's positions 0 and 1 adds its
			// own rows.
			for(int countAO = 0 ; countAO < sm.Config.AO.Count ; countAO++ )
			{
				SX2000AO ao = sm.Config.AO[countAO];

				String[] hourForAO = new String[2];
				hourForAO[0] = "";
				hourForAO[1] = "";
				rowCount++;
				cText.Add(rowCount, hourForAO);
				outStr = String.Format("{0}{1}",
					lang.Surveil.get_GridAO(0).Text,
					(countAO + 1));
				cText.Add(rowCount, outStr);
				cText.Add(rowCount, lang.Surveil.get_GridAO(2).Text);
				cText.Add(rowCount, lang.Surveil.get_GridAO(3).Text);
				cText.Add(rowCount, lang.Surveil.get_GridAO(4).Text);
				cText.Add(rowCount, lang.Surveil.get_GridAO(5).Text + "1");
				cText.Add(rowCount, lang.Surveil.get_GridAO(5).Text + "2");
				cText.Add(rowCount, lang.Surveil.get_GridAO(6).Text);

				String[] minForAO1 = new String[3];
				minForAO1[0] = "";
				minForAO1[1] = "";
				minForAO1[2] = "";
				rowCount++;
				cText.Add(rowCount, minForAO1);
				for(int i = 0 ; i < 6 ; i++)
				{
					if (sm.Surveil.get_AOInfo(countAO,i) != 0)
					{ 
						outStr = lang.Comm.CheckON.Text;
					}
					else
					{
						outStr = lang.Comm.CheckOFF.Text;
					}
					cText.Add(rowCount, outStr);
				}

				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					String[] minForKikaku = new String[3];
					minForKikaku[0] = "";
					minForKikaku[1] = "";
					minForKikaku[2] = "";
					rowCount++;
					cText.Add(rowCount, minForKikaku);
					// The amplifier header holds the day label, numbers 1 to 8 and one extra
					// label, so the next row's nine flags 0 to 8 fall under those nine columns.
					cText.Add(rowCount, lang.Surveil.get_GridAMP(0).Text);	// デイ見出し
					for (int i = 1 ; i <= 8 ; i++)
					{
						cText.Add(rowCount, String.Format("{0}", i));
					}
					cText.Add(rowCount, lang.Surveil.get_GridAMP(1).Text);
			
					String[] minForAMPItem1 = new String[4];
					minForAMPItem1[0] = "";
					minForAMPItem1[1] = "";
					minForAMPItem1[2] = "";
					minForAMPItem1[3] = "";
					rowCount++;
					cText.Add(rowCount, minForAMPItem1);
					for(int i = 0 ; i < 9 ; i++)
					{
						if (sm.Surveil.get_AOAMPInfo(countAO,i) != 0)
						{ 
							outStr = lang.Comm.CheckON.Text;
						}
						else
						{
							outStr = lang.Comm.CheckOFF.Text;
						}
						cText.Add(rowCount, outStr);
					}
					String[] minForSP = new String[3];
					minForSP[0] = "";
					minForSP[1] = "";
					minForSP[2] = "";
					rowCount++;
					cText.Add(rowCount, minForSP);
					cText.Add(rowCount, lang.Surveil.GridSP.Text);
					for (int i = 1 ; i <= 8 ; i++)
					{
						cText.Add(rowCount, String.Format("{0}", i));
					}
						
					String[] timeForSP = new String[4];
					timeForSP[0] = "";
					timeForSP[1] = "";
					timeForSP[2] = "";
					timeForSP[3] = "";
					rowCount++;
					cText.Add(rowCount, timeForSP);
					// The speaker-line row has eight flags, 0 to 7, under the day numbers 1 to 8;
					// it has no extra column like the amplifier row.
					for(int i = 0 ; i < 8 ; i++)
					{
						if (sm.Surveil.get_AOSPInfo(countAO,i) != 0)
						{ 
							outStr = lang.Comm.CheckON.Text;
						}
						else
						{
							outStr = lang.Comm.CheckOFF.Text;
						}
						cText.Add(rowCount, outStr);
					}
				}
				
				// Position 0 of the AO is cast to SX2000CI; its block is written only when that
				// unit is non-null and Enabled.
				SX2000CI ci = (SX2000CI)sm.Config.AO[countAO][0];
				if (ci != null && ci.Enabled)
				{
					String[] cicNameheader = new String[2];
					cicNameheader[0] = "";
					cicNameheader[1] = "";
					rowCount++;
					cText.Add(rowCount, cicNameheader);
					outStr = ci.Name;
					cText.Add(rowCount, outStr);
					cText.Add(rowCount, lang.Surveil.get_GridCI(1).Text);
					
					String[] firstHeader = new String[3];
					firstHeader[0] = "";
					firstHeader[1] = "";
					firstHeader[2] = "";
					rowCount++;
					cText.Add(rowCount, firstHeader);
					// CI flag 0 is the unit's own flag and is written first; the ID grid below
					// starts at flag 1.
					if (sm.Surveil.get_CIInfo(countAO,0) != 0)
					{ 
						outStr = lang.Comm.CheckON.Text;
					}
					else
					{
						outStr = lang.Comm.CheckOFF.Text;
					}
					cText.Add(rowCount, outStr);

					// Four groups of eight IDs cover flags 1 to 32. Group n labels IDs 8n + 1 to
					// 8n + 8 and reads flags 8n + 1 to 8n + 8, e.g. group 2 shows IDs 17 to 24.
					// Only the first group's label row carries the ID heading; the others start
					// with four blank cells.
					for (int countID = 0 ; countID < 4 ; countID++)
					{
						if (countID == 0)
						{
							//ヘッダ部
							String[] ciHeader = new String[3];
							ciHeader[0] = "";
							ciHeader[1] = "";
							ciHeader[2] = "";
							rowCount++;
							cText.Add(rowCount, ciHeader);
							cText.Add(rowCount, lang.Surveil.get_GridCI(2).Text);
						}
						else
						{
							String[] ciContent1 = new String[4];
							ciContent1[0] = "";
							ciContent1[1] = "";
							ciContent1[2] = "";
							ciContent1[3] = "";
							rowCount++;
							cText.Add(rowCount, ciContent1);
						}
						//SMIDLabel
						for(int countSM = 0 ; countSM < 8 ; countSM++)
						{
							cText.Add(rowCount, String.Format("{0}", (countSM + 1) + (countID * 8)));
						}

						String[] ciContent2 = new String[4];
						ciContent2[0] = "";
						ciContent2[1] = "";
						ciContent2[2] = "";
						ciContent2[3] = "";
						rowCount++;
						cText.Add(rowCount, ciContent2);

						for(int countCi_sm = 0 ; countCi_sm < 8 ; countCi_sm++)
						{
							if (sm.Surveil.get_CIInfo(countAO,countCi_sm + (countID * 8) + 1) != 0)
							{ 
								outStr = lang.Comm.CheckON.Text;
							}
							else
							{
								outStr = lang.Comm.CheckOFF.Text;
							}
							cText.Add(rowCount, outStr);
						}
					}
				}

				//CO編
				SX2000CO co = (SX2000CO)sm.Config.AO[countAO][1];
				// Position 1 of the AO is cast to SX2000CO and gets a block only when non-null and
				// Enabled; its single flag comes from the indexer of sm.Surveil with the AO's list
				// position.
				if (co != null && co.Enabled)
				{
					String[] cicNameheader = new String[2];
					cicNameheader[0] = "";
					cicNameheader[1] = "";
					rowCount++;
					cText.Add(rowCount, cicNameheader);
					outStr = co.Name;
					cText.Add(rowCount, outStr);
					cText.Add(rowCount, lang.Surveil[0].Text);
					if (sm.Surveil[countAO] != 0)
					{ 
						outStr = lang.Comm.CheckON.Text;
					}
					else
					{
						outStr = lang.Comm.CheckOFF.Text;
					}
					String[] firstHeader = new String[4];
					firstHeader[0] = "";
					firstHeader[1] = "";
					firstHeader[2] = "";
					// The flag text is placed as the fourth element of the array, so it lands in
					// the fourth column of its own row without a separate Add call.
					firstHeader[3] = outStr;
					rowCount++;
					cText.Add(rowCount, firstHeader);
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(優先設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsPriority(SX2000SM sm)
		{
			// 変数宣言
			int wloopCnt1;
			int wIndex;
			string work;
			string tempStr;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Row 0 is the section title and row 1 the priority-control setting. After that,
			// wIndex counts rows through the event-message list and then through the AI channel
			// list.
			Lang lang = Language.Current;

			cText.Add(0, lang.Csv.PriorityTitle.Text);

			// 各種設定
			wIndex = 1;
			cText.Add(1, "");
			cText.Add(1, lang.Priority.lblPriTitle.Text);
			cText.Add(1, lang.Priority.lblPriCtrl.Text);
			// The priority-control setting is cast to Int32 and used as an index into the
			// localized combo list, so the cell shows display text.
			cText.Add(1, lang.Priority.get_cmbPriCtrl((Int32)sm.PriorityCtrl).Text);

			// SM事象WindowsMessage設定
			bool isFirst = true;
			EvMessage evmsg;		//イベントメッセージ設定へのポインタ

			for (wloopCnt1 = 0; wloopCnt1 < SX2000DEF.EVMSG_MAX; wloopCnt1++)
			{
				evmsg = sm.Config.EvMsg[wloopCnt1];

				// Messages whose type is Non are skipped entirely, so with no typed messages
				// neither the header nor any message row is written.
				if (evmsg.Type != EnumEvType.Non)	//メッセージ種別が「なし」でない
				{
					//ヘッダ部
					if (isFirst)
					{
						String[] formatStr = new String[2];
						formatStr[0] = "";
						formatStr[1] = "";
						++wIndex;
						cText.Add(wIndex, formatStr);
						cText.Add(wIndex, lang.Priority.get_exGridSM(0).Text);	// 優先度見出し
						cText.Add(wIndex, lang.Priority.get_exGridSM(2).Text);	// 内容見出し
						cText.Add(wIndex, lang.Priority.get_exGridSM(3).Text);	// 種類
						cText.Add(wIndex, lang.Priority.get_exGridSM(4).Text);	// 連続ページ
						cText.Add(wIndex, lang.Priority.get_exGridSM(5).Text);	// 送出順

						String[] formatStr2 = new String[2];
						formatStr2[0] = "";
						formatStr2[1] = "";
						++wIndex;
						cText.Add(wIndex, formatStr2);
						cText.Add(wIndex, lang.Priority.get_exGridSM(1).Text);	//SM名見出し
						isFirst = false;
					}
					else
					{
						String[] formatStr = new String[3];
						formatStr[0] = "";
						formatStr[1] = "";
						formatStr[2] = "";
						++wIndex;
						cText.Add(wIndex, formatStr);
					}

					//内容
					String rowTitle = String.Format("{0}{1}", 
						lang.Priority.get_exGridSM(6).Text,
						(wloopCnt1 + 1));
					// The row title is a grid text with the one-based message number appended. The
					// message text itself is added without the apostrophe prefix used in other
					// sections.
					cText.Add(wIndex, rowTitle);	// SM名称
					cText.Add(wIndex, evmsg.Msg);	// SM内容

					// 種類
					int selIndex = 0;
					// The type maps to the same list positions as in the relay-control section:
					// the value minus one selects position 4, 1, 2 or 3 for cases 0, 3, 4 and 5,
					// and position 0 otherwise.
					switch ((Int32)evmsg.Type - 1)
					{
						case 0: selIndex = 4; break;	// （AA）
						case 1: break;	// （EE）
						case 2: break;	// （ER）
						case 3: selIndex = 1; break;	// （GA）
						case 4: selIndex = 2; break;	// （GE）
						case 5: selIndex = 3; break;				// （GR）
					}
					cText.Add(wIndex, lang.SMUnit.get_cmbEvList(selIndex).Text);	// 種類
					cText.Add(wIndex, String.Format("{0}", evmsg.Priority));	// 送出順
				}
			}

			// ＡＩＯ事象任意ユニットリモート番号設定
			bool isFirst2 = true;
			int wUnitNo;
			// The AI header row is written once, before the first AI unit, and only when at least
			// one AI unit exists; it is written even if no channel of any unit qualifies.
			for (wUnitNo = 0; wUnitNo < sm.Config.AI.Count; wUnitNo++)
			{
				SX2000AI ai = sm.Config.AI[wUnitNo];

				//ヘッダ部
				if (isFirst2)
				{
					//１行目
					String[] formatStr = new String[2];
					formatStr[0] = "";
					formatStr[1] = "";
					++wIndex;
					cText.Add(wIndex, formatStr);
					cText.Add(wIndex, lang.Priority.get_exGridAI(0).Text);	// 優先度見出し
					cText.Add(wIndex, lang.Priority.get_exGridAI(2).Text);	// 送信内容見出し
					cText.Add(wIndex, lang.Priority.get_exGridAI(3).Text);		// 送信番号見出し
					cText.Add(wIndex, lang.Priority.get_exGridAI(4).Text);		// チャンネル名称見出し
					cText.Add(wIndex, lang.Priority.get_exGridAI(5).Text);	// 優先順位見出し

					isFirst2 = false;
				}

				// isFirstCh works like isFirst above, but per AI unit: the first qualifying
				// channel's row carries the unit label, and later channels start with three blank
				// cells.
				bool isFirstCh = true;
				for (wloopCnt1 = 0; wloopCnt1 < SX2000DEF.CHANNEL_MAX; wloopCnt1++)
				{
					bool rmFlag = false;
					int moduleNo = wloopCnt1 / 2;
					// Channels on a module set to NONE are skipped. On an SX200RM module a channel
					// is skipped unless its unit is non-null and Enabled, and otherwise rmFlag is
					// set.
					if (ai.get_Modules(moduleNo) != EnumModule.NONE)
					{
						if (ai.get_Modules(moduleNo) == EnumModule.SX200RM)
						{
							if (ai.get_Units(wloopCnt1, 0) == null || !ai.get_Units(wloopCnt1, 0).Enabled)
							{
								continue;
							}
							rmFlag = true;
						}

						//１行目
						if (isFirstCh)
						{
							String[] formatStr = new String[2];
							formatStr[0] = "";
							formatStr[1] = "";
							++wIndex;
							cText.Add(wIndex, formatStr);
							tempStr = String.Format("{0}{1}", lang.Priority.get_exGridAI(1).Text, (wUnitNo + 1));
							cText.Add(wIndex, tempStr);	//ユニット名称見出し

							isFirstCh = false;
						}
						else
						{
							String[] formatStr = new String[3];
							formatStr[0] = "";
							formatStr[1] = "";
							formatStr[2] = "";
							++wIndex;
							cText.Add(wIndex, formatStr);
						}

						// rmFlag selects grid text 6 for remote-unit channels and text 7 for all
						// others, with the one-based channel number appended.
						work = String.Format("{0}{1}", (!rmFlag) ? lang.Priority.get_exGridAI(7).Text : lang.Priority.get_exGridAI(6).Text, (wloopCnt1 + 1));
						cText.Add(wIndex, work);							// 表題
						cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_ChNames(wloopCnt1)));	// チャンネル名称
						// リモート番号種類情報出力
						switch (ai.get_Types(wloopCnt1))
						{
							case EnumSoundClass.PAGE:
								work = lang.AIUnit.get_cmbType(0).Text;
								break;
							case EnumSoundClass.BGM:
								work = lang.AIUnit.get_cmbType(1).Text;
								break;
							case EnumSoundClass.EMER:
								work = lang.RMUnit.get_cmbType(2).Text;
								break;
						}
						cText.Add(wIndex, work);							// リモート番号種類
						// The last cell is the value of the AI's indexer for this channel, printed
						// as its number.
						cText.Add(wIndex, String.Format("{0}", ai[wloopCnt1]));			// 優先順位
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(パターン情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsPattern(SX2000SM sm)
		{
			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Row 0 is the section title; each pattern kind is appended only when its gate holds,
			// and evacuation and failure patterns also need their common switch.
			Lang lang = Language.Current;

			cText.Add(0, lang.Csv.PatternTitle.Text);

			// ★ｺﾞｰﾝﾊﾟﾀｰﾝ
			if (sm.IsValidZonePtn(0))
			{
				// Index 0 is used as a gate for the whole pattern kind; inside the helper each
				// pattern is checked again with its one-based number. The helper repeats the same
				// gate and returns an empty object when it fails.
				cText.AddRange(SMCommaText.GetCommaTextsZonePattern(sm));
			}

			// ★BGMﾊﾟﾀｰﾝ
			if (sm.IsValidBGMPtn(0))
			{
				cText.AddRange(SMCommaText.GetCommaTextsBGMPattern(sm));
			}

			// ★ﾍﾟｰｼﾞﾊﾟﾀｰﾝ
			if (sm.IsValidPagePtn(0))
			{
				cText.AddRange(SMCommaText.GetCommaTextsPagePattern(sm));
			}

			// ★制御出力ﾊﾟﾀｰﾝ
			if (sm.IsValidCtrlPtn(0))
			{
				cText.AddRange(SMCommaText.GetCommaTextsCtrloutPattern(sm));
			}

			// ★避難ｼｰｹﾝｽﾊﾟﾀｰﾝ
			if (sm.Basic.CommonEmer == (byte)EnumEmer.ON)
			{
				// The evacuation sound-sequence table is appended whenever CommonEmer is ON; the
				// evacuation zone table is appended only when the zone-sequence patterns also
				// report a valid pattern.
				cText.AddRange(SMCommaText.GetCommaTextsEmrSeqPattern(sm));
				if (sm.Pattern.EMSeqZone.IsValidPattern())
				{
					// ★避難ｼｰｹﾝｽﾞｰﾝﾊﾟﾀｰﾝ
					cText.AddRange(SMCommaText.GetCommaTextsEmrZonePattern(sm));
				}
			}

			// ★故障ﾊﾟﾀｰﾝ
			if (sm.Basic.CommonSurv == (byte)EnumSurv.ON)
			{
				if (sm.IsValidFailPtn(0))
				{
					// Failure patterns need both surveillance ON and a passing IsValidFailPtn(0)
					// gate.
					cText.AddRange(SMCommaText.GetCommaTextsFailPattern(sm));
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ゾーンパターン情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsZonePattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0, wLoopCnt1, wLoopCnt2, wLoopCnt3;
			int wIndex;
			String tmp;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Row 0 carries the kind title; each valid pattern then writes a name row, a zone
			// label row and one row per AO, with wIndex counting rows across all patterns.
			Lang lang = Language.Current;

			// イニシャライズ
			wIndex = 0;

			// ヘッダ部
			if (!(sm.IsValidZonePtn(0)))
			{
				return cText;
			}
			cText.Add(0, "");
			cText.Add(0, lang.ZonePtn.lbTitle.Text);

			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.ZONEPTN_MAX; wLoopCnt0++)
			{
				// Patterns are numbered from 1 for the validity check and in the output, while
				// Zone is indexed from 0; invalid patterns are skipped without leaving a gap row.
				if (sm.IsValidZonePtn(wLoopCnt0 + 1))
				{
					PtnZone zone = sm.Pattern.Zone[wLoopCnt0];

					++wIndex;
					cText.Add(wIndex, "");
					cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));

					tmp = zone.Name;
					if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					// A non-empty pattern name gets the apostrophe prefix inline; a null or empty
					// name is added as is.
					cText.Add(wIndex, tmp);

					// Four blank cells indent the zone labels so that they sit above the zone
					// cells of the AO rows, which start with three blanks and the AO label.
					String[] gateStr = new String[4];
					gateStr[0] = "";
					gateStr[1] = "";
					gateStr[2] = "";
					gateStr[3] = "";
					++wIndex;
					cText.Add(wIndex, gateStr);

					for (wLoopCnt3 = 0; wLoopCnt3 < SX2000DEF.ZONE_MAX; wLoopCnt3++)
					{
						cText.Add(wIndex, String.Format("{0}{1}", 	// ゾーン見出しの出力
							lang.ZonePtn.GridZone.Text,
							(wLoopCnt3 + 1)));
					}

					// ゾーンパターン情報
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
					{
						String[] formatStrForAOHeader = new String[3];
						formatStrForAOHeader[0] = "";
						formatStrForAOHeader[1] = "";
						formatStrForAOHeader[2] = "";
						++wIndex;
						cText.Add(wIndex, formatStrForAOHeader);
						cText.Add(wIndex, 							// AO見出しの出力
							lang.ZonePtn.GridAO.Text + 
							(wLoopCnt1 + 1));

						for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.ZONE_MAX; wLoopCnt2++)
						{
							tmp = "";
							// A cell is filled only when IsValidZone accepts the one-based AO and
							// zone numbers; other zones stay empty.
							if (sm.IsValidZone(wLoopCnt1 + 1, wLoopCnt2 + 1))
							{
								// get_Pattern(ao) is a per-AO mask in which bit z stands for zone
								// z + 1, so a mask of 0x06 marks zones 2 and 3 as on and every
								// other valid zone as off.
								if (((byte)zone.get_Pattern(wLoopCnt1) & (1 << wLoopCnt2)) != 0)
								{
									tmp = lang.Comm.CheckON.Text;
								}
								else
								{
									tmp = lang.Comm.CheckOFF.Text;
								}
							}
							cText.Add(wIndex, tmp);
						}
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ＢＧＭパターン情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsBGMPattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0, wLoopCnt1, wLoopCnt2, wLoopCnt3;
			byte wAiNo, wAiCh;
			int wIndex;
			EnumSoundClass[] chk;
			String tmp, name;
			PtnAICHZone z;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// Layout matches the zone-pattern table: per valid BGM pattern, a name row, a zone
			// label row and one row per AO. Each cell names the BGM source channel instead of
			// showing a check mark.
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// ヘッダ部
			if (!(sm.IsValidBGMPtn(0)))
			{
				return cText;
			}
			cText.Add(0, "");
			cText.Add(0, lang.BGMPtn.lbTitle.Text);

			// BGMパターン情報
			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.BGMPTN_MAX; wLoopCnt0++)
			{
				// Patterns are checked with one-based numbers; invalid ones are skipped, so only
				// set patterns appear.
				if (!(sm.IsValidBGMPtn(wLoopCnt0 + 1)))
				{
					continue;
				}

				PtnBGM bGM = sm.Pattern.BGM[wLoopCnt0];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));

				tmp = bGM.Name;
				if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
				cText.Add(wIndex, tmp);

				String[] minHeader = new String[4];
				minHeader[0] = "";
				minHeader[1] = "";
				minHeader[2] = "";
				minHeader[3] = "";
				++wIndex;
				cText.Add(wIndex, minHeader);

				for (wLoopCnt3 = 0; wLoopCnt3 < SX2000DEF.ZONE_MAX; wLoopCnt3++)
				{
					cText.Add(wIndex, String.Format("{0}{1}",	// ゾーン見出しの出力
						lang.ZonePtn.GridZone.Text,
						wLoopCnt3 + 1));
				}

				// BGMパターン情報
				for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
				{
					String[] minHeaderForAO = new String[3];
					minHeaderForAO[0] = "";
					minHeaderForAO[1] = "";
					minHeaderForAO[2] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAO);
					cText.Add(wIndex, lang.ZonePtn.GridAO.Text + (wLoopCnt1 + 1));	// AO見出しの出力

					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.ZONE_MAX; wLoopCnt2++)
					{
						tmp = "";
						if (sm.IsValidZone(wLoopCnt1 + 1, wLoopCnt2 + 1))
						{
							// bGM[ao, zone] gives a one-based AI unit and channel. IsChannel is
							// asked whether that channel is a BGM channel, and if so its name is
							// read at AI - 1 and CH - 1; e.g. AI 2 and CH 3 read the name of
							// AI[1], channel index 2.
							z = bGM[wLoopCnt1, wLoopCnt2];
							chk = new EnumSoundClass[1];
							chk[0] = EnumSoundClass.BGM;
							wAiCh = z.CH;
							wAiNo = z.AI;

							if (sm.IsChannel(wAiNo, wAiCh, chk))
							{
								name = sm.Config.AI[wAiNo - 1].get_ChNames(wAiCh - 1);
								tmp = !(String.IsNullOrEmpty(name)) ? "'" + name : name;
							}
							else
							{
								// A valid zone without a BGM source, or whose source is not a BGM
								// channel, shows the check-off text; invalid zones stay empty.
								tmp = lang.Comm.CheckOFF.Text;
							}
						}

						cText.Add(wIndex, tmp);
					}

				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(ページパターン情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsPagePattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0, wLoopCnt1, wLoopCnt2, wLoopCnt3;
			int wIndex = 0;
			String tmp;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// ヘッダ部
			if (!(sm.IsValidPagePtn(0)))
			{
				return cText;
			}
			cText.Add(0, "");
			cText.Add(0, lang.PagePtn.lbTitle.Text);

			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.PAGEPTN_MAX; wLoopCnt0++)
			{
				if (!(sm.IsValidPagePtn(wLoopCnt0 + 1)))
				{
					continue;
				}

				// Each page pattern writes one row with number, name, source name, source type and
				// zone selection kind. The pattern number and its zone pattern's name follow only
				// when the kind is Pattern; then come a zone label row and one row per AO.
				PtnPage page = sm.Pattern.Page[wLoopCnt0];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));

				tmp = page.Name;
				if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
				cText.Add(wIndex, tmp);

				tmp = "";
				// CH 0 means no source, so the name cell stays empty. With AI 0 the source is
				// event message CH - 1; otherwise it is channel CH - 1 of AI unit AI - 1.
				if (page.CH > 0)
				{
					if (page.AI == 0)
					{
						tmp = sm.Config.EvMsg[page.CH - 1].Msg;
						if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					}
					else
					{
						tmp = sm.Config.AI[page.AI - 1].get_ChNames(page.CH - 1);
						if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					}
				}
				cText.Add(wIndex, tmp);

				tmp = "";
				if (page.CH > 0)
				{
					if (page.AI == 0)
					{
						// A message source always shows the page type text. For an AI channel,
						// only PAGE and BGM classes have a text, so any other class leaves the
						// cell empty.
						tmp = lang.AIUnit.get_cmbType(0).Text;
					}
					else
					{
						switch(sm.Config.AI[page.AI - 1].get_Types(page.CH - 1))
						{
							case EnumSoundClass.PAGE:
								tmp = lang.AIUnit.get_cmbType(0).Text;
								break;
							case EnumSoundClass.BGM:
								tmp = lang.AIUnit.get_cmbType(1).Text;
								break;
						}
					}
				}
				cText.Add(wIndex, tmp);

				tmp = "";
				switch (page.Kind)
				{
					case EnumZoneSelect.Pattern:
						tmp = lang.PagePtn.RadioPattern.Text;
						break;
					case EnumZoneSelect.Individual:
						tmp = lang.PagePtn.RadioZone.Text;
						break;
				}
				cText.Add(wIndex, tmp);

				PtnZone zone = null;
				if (page.Kind == EnumZoneSelect.Pattern)
				{
					// Pattern is a one-based number into the zone patterns, so Pattern 1 reads
					// Zone[0]; zone stays null for the Individual kind, which never reads it.
					zone = sm.Pattern.Zone[page.Pattern - 1];

					cText.Add(wIndex, String.Format("{0}", page.Pattern));
					tmp = zone.Name;
					if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					cText.Add(wIndex, tmp);
				}

				String[] minHeader = new String[4];
				minHeader[0] = "";
				minHeader[1] = "";
				minHeader[2] = "";
				minHeader[3] = "";
				++wIndex;
				cText.Add(wIndex, minHeader);

				for (wLoopCnt3 = 0; wLoopCnt3 < SX2000DEF.ZONE_MAX; wLoopCnt3++)
				{
					cText.Add(wIndex, String.Format("{0}{1}", 	// ゾーン見出しの出力
						lang.ZonePtn.GridZone.Text,
						(wLoopCnt3 + 1)));
				}

				// IDパターン情報
				for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
				{
					String[] formatStrForAOHeader = new String[3];
					formatStrForAOHeader[0] = "";
					formatStrForAOHeader[1] = "";
					formatStrForAOHeader[2] = "";
					++wIndex;
					cText.Add(wIndex, formatStrForAOHeader);
					cText.Add(wIndex,							// AO見出しの出力
						lang.ZonePtn.GridAO.Text +
						(wLoopCnt1 + 1));

					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.ZONE_MAX; wLoopCnt2++)
					{
						tmp = "";
						if (sm.IsValidZone(wLoopCnt1 + 1, wLoopCnt2 + 1))
						{
							// For Individual selection, only the single cell whose one-based AO
							// and zone match page.AO and page.Zone shows check-on; every other
							// valid zone shows check-off.
							if (page.Kind == EnumZoneSelect.Individual)	// 個別選択
							{
								if (page.AO == wLoopCnt1 + 1 && page.Zone == wLoopCnt2 + 1)
								{
									tmp = lang.Comm.CheckON.Text;
								}
								else
								{
									tmp = lang.Comm.CheckOFF.Text;
								}
							}
							else if (page.Kind == EnumZoneSelect.Pattern)	// パターン
							{
								// For Pattern selection, each valid cell follows the zone
								// pattern's mask bit, as in the zone-pattern table. A kind that is
								// neither Individual nor Pattern leaves valid cells empty.
								if (((byte)zone.get_Pattern(wLoopCnt1) & (1 << wLoopCnt2)) != 0)
								{
									tmp = lang.Comm.CheckON.Text;
								}
								else
								{
									tmp = lang.Comm.CheckOFF.Text;
								}
							}
						}
						cText.Add(wIndex, tmp);
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(制御出力パターン情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsCtrloutPattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0, wLoopCnt1, wLoopCnt2, wLoopCnt3;
			int wIndex = 0;
			string tempStr;
			PtnCtrlOutput ctrlout;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// For each valid control-output pattern this writes a name row, an SM bit block, two
			// bit blocks per non-SX2000AI unit, one block per AO and four blocks per CO. Every
			// block is a label row followed by a row of check texts.
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// ヘッダ部
			if (!(sm.IsValidCtrlPtn(0)))
			{
				return cText;
			}
			cText.Add(0, "");
			cText.Add(0, lang.CtrlPtn.lbTitle.Text);

			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.CTRLOUTPTN_MAX; wLoopCnt0++)
			{
				if (!(sm.IsValidCtrlPtn(wLoopCnt0 + 1)))
				{
					continue;
				}

				ctrlout = sm.Pattern.CtrlOutput[wLoopCnt0];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));

				// 制御出力パターン名称情報
				String tmp = ctrlout.Name;
				if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
				cText.Add(wIndex, tmp);

				// SM制御出力情報
				String[] minHeaderForSM = new String[3];
				minHeaderForSM[0] = "";
				minHeaderForSM[1] = "";
				minHeaderForSM[2] = "";
				++wIndex;
				cText.Add(wIndex, minHeaderForSM);
				cText.Add(wIndex, lang.CtrlPtn.GridSM.Text);

				for (wLoopCnt1 = 0; wLoopCnt1 < 8; wLoopCnt1++)
				{
					cText.Add(wIndex, String.Format("{0}", wLoopCnt1 + 1));
				}

				String[] minHeaderForSMDate = new String[4];
				minHeaderForSMDate[0] = "";
				minHeaderForSMDate[1] = "";
				minHeaderForSMDate[2] = "";
				minHeaderForSMDate[3] = "";
				++wIndex;
				cText.Add(wIndex, minHeaderForSMDate);
				for (wLoopCnt1 = 0; wLoopCnt1 < 8; wLoopCnt1++)
				{
					// The SM mask has eight bits; bit n is shown under label n + 1.
					if (((byte)ctrlout.SM & (1 << wLoopCnt1)) != 0)
					{
						tempStr = lang.Comm.CheckON.Text;
					}
					else
					{
						tempStr = lang.Comm.CheckOFF.Text;
					}
					cText.Add(wIndex, tempStr);
				}

				// ＡＩ制御出力情報
				for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AI.Count; wLoopCnt1++)
				{
					// SX2000AI units are skipped entirely; other AI classes get two label and data
					// row pairs covering bits 0 to 7 and 8 to 15.
					if (sm.Config.AI[wLoopCnt1].AIClass == EnumAIClass.SX2000AI)
					{
						continue;
					}

					// Bit1-8情報
					String[] minHeaderForAI = new String[3];
					minHeaderForAI[0] = "";
					minHeaderForAI[1] = "";
					minHeaderForAI[2] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAI);
					cText.Add(wIndex,					   	// AI見出しの出力
						String.Format("{0}{1}", 
							lang.CtrlPtn.GridAI.Text, 
							(wLoopCnt1 + 1)));

					for (wLoopCnt2 = 0; wLoopCnt2 < 8; wLoopCnt2++)
					{
						cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					}

					String[] minHeaderForAIDate = new String[4];
					minHeaderForAIDate[0] = "";
					minHeaderForAIDate[1] = "";
					minHeaderForAIDate[2] = "";
					minHeaderForAIDate[3] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAIDate);
					for (wLoopCnt2 = 0; wLoopCnt2 < 8; wLoopCnt2++)
					{
						// The first data row reads bits 0 to 7 under labels 1 to 8, and the
						// second, after its own label row, reads bits 8 to 15 under labels 9 to
						// 16.
						if (CtrlBits.IsON(ctrlout.get_AI(wLoopCnt1), wLoopCnt2))
						{
							tempStr = lang.Comm.CheckON.Text;
						}
						else
						{
							tempStr = lang.Comm.CheckOFF.Text;
						}
						cText.Add(wIndex, tempStr);
					}

					// Bit9-16情報
					String[] minHeaderForAIBit9 = new String[4];
					minHeaderForAIBit9[0] = "";
					minHeaderForAIBit9[1] = "";
					minHeaderForAIBit9[2] = "";
					minHeaderForAIBit9[3] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAIBit9);

					for (wLoopCnt2 = 0; wLoopCnt2 < 8; wLoopCnt2++)
					{
						cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 9));
					}

					String[] minHeaderForAIBit9Data = new String[4];
					minHeaderForAIBit9Data[0] = "";
					minHeaderForAIBit9Data[1] = "";
					minHeaderForAIBit9Data[2] = "";
					minHeaderForAIBit9Data[3] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAIBit9Data);
					for (wLoopCnt2 = 0; wLoopCnt2 < 8; wLoopCnt2++)
					{
						if (CtrlBits.IsON(ctrlout.get_AI(wLoopCnt1), wLoopCnt2 + 8))
						{
							tempStr = lang.Comm.CheckON.Text;
						}
						else
						{
							tempStr = lang.Comm.CheckOFF.Text;
						}
						cText.Add(wIndex, tempStr);
					}
				}

				// ＡＯ制御出力情報
				for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
				{
					String[] minHeaderForAO = new String[3];
					minHeaderForAO[0] = "";
					minHeaderForAO[1] = "";
					minHeaderForAO[2] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAO);
					cText.Add(wIndex,					   	// AO見出しの出力
						String.Format("{0}{1}", 
							lang.CtrlPtn.GridAO.Text, 
							(wLoopCnt1 + 1)));

					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AOCTRL_MAX; wLoopCnt2++)
					{
						cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					}

					String[] minHeaderForAODate = new String[4];
					minHeaderForAODate[0] = "";
					minHeaderForAODate[1] = "";
					minHeaderForAODate[2] = "";
					minHeaderForAODate[3] = "";
					++wIndex;
					cText.Add(wIndex, minHeaderForAODate);

					// isATTON is set only for SX2100AO units while evacuation or surveillance is
					// on; it controls which outputs are left blank below.
					bool isATTON = false;
					if (sm.Basic.CommonEmer == (byte)EnumEmer.ON || sm.Basic.CommonSurv == (byte)EnumSurv.ON)
					{
						if (sm.Config.AO[wLoopCnt1].AOClass == EnumAOClass.SX2100AO)
						{
							isATTON = true;
						}
					}

					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AOCTRL_MAX; wLoopCnt2++)
					{
						tempStr = "";
						// A cell is filled unless ATT is in effect for this AO, the zone has an
						// amplifier and its ATT bit is set. Such outputs stay blank; in the AO
						// unit section, the same outputs show the zone name in place of the output
						// name.
						if (isATTON == false
							|| sm.Config.AO[wLoopCnt1].get_Amplifier(wLoopCnt2) == EnumAmpModel.None
							|| !ZoneBits.IsON(sm.Config.AO[wLoopCnt1].ATT, wLoopCnt2)
							)
						{
							if (CtrlBits.IsON(ctrlout.get_AO(wLoopCnt1), wLoopCnt2))
							{
								tempStr = lang.Comm.CheckON.Text;
							}
							else
							{
								tempStr = lang.Comm.CheckOFF.Text;
							}
						}
						cText.Add(wIndex, tempStr);
					}
				}

				// ＣＯ制御出力情報
				for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.CO.Count; wLoopCnt1++)
				{
					// Bit1-8情報
					bool isFirst = true;
					// Each CO writes four groups for bits 0 to 31 in steps of eight. Group start
					// 16, for example, labels outputs 17 to 24 and reads bits 16 to 23; only the
					// first group's label row carries the CO name.
					for (wLoopCnt2 = 0; wLoopCnt2 < 32; wLoopCnt2 += 8)
					{
						String[] formatStrForCOTitle = new String[3];
						formatStrForCOTitle[0] = "";
						formatStrForCOTitle[1] = "";
						formatStrForCOTitle[2] = "";
						++wIndex;
						cText.Add(wIndex, formatStrForCOTitle);
						if (isFirst)
						{
							cText.Add(wIndex, sm.Config.CO[wLoopCnt1].Name);
							isFirst = false;
						}
						else
						{
							cText.Add(wIndex, "");
						}

						for (wLoopCnt3 = 0; wLoopCnt3 < 8; wLoopCnt3++)
						{
							cText.Add(wIndex, String.Format("{0}", wLoopCnt3 + wLoopCnt2 + 1));
						}

						String[] minHeaderForCODate = new String[4];
						minHeaderForCODate[0] = "";
						minHeaderForCODate[1] = "";
						minHeaderForCODate[2] = "";
						minHeaderForCODate[3] = "";
						++wIndex;
						cText.Add(wIndex, minHeaderForCODate);

						// The mask is read through the pattern's indexer with the CO's connected
						// unit number, not its position in the CO list, so two COs on the same
						// unit show the same bits.
						ConnectUnit con = sm.Config.CO[wLoopCnt1].Connect;

						int unitNo = con.UnitNo;

						for (wLoopCnt3 = 0; wLoopCnt3 < 8; wLoopCnt3++)
						{
							if (CtrlBits.IsON(ctrlout[unitNo], wLoopCnt3 + wLoopCnt2))
							{
								tempStr = lang.Comm.CheckON.Text;
							}
							else
							{
								tempStr = lang.Comm.CheckOFF.Text;
							}
							cText.Add(wIndex, tempStr);
						}
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(避難ｼｰｹﾝｽｻｳﾝﾄﾞﾊﾟﾀｰﾝ情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEmrSeqPattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoop;
			int wIndex = 0;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// This repeats the CommonEmer check made by the caller, so the helper returns an empty
			// object if it is called with evacuation off.
			if (sm.Basic.CommonEmer == (byte)EnumEmer.OFF)
			{
				return cText;
			}

			cText.Add(wIndex, "");
			cText.Add(wIndex, lang.EMSound.lbTitle.Text);

			// numArray and nameArray are built with the same arguments and are used as parallel
			// lists: the index found for a message number in numArray selects its name in
			// nameArray.
			System.Collections.ArrayList numArray =
				sm.GetValidEvNumberArrayList(true, new EnumEvType[] { EnumEvType.Evacuation, EnumEvType.Alart });
			System.Collections.ArrayList nameArray =
				sm.GetValidEvMsgArrayList(true, new EnumEvType[] { EnumEvType.Evacuation, EnumEvType.Alart });

			// Every sound pattern up to EMSEQSOUNDPTN_MAX is written, with no validity check, so
			// unset patterns still produce their rows.
			for (wLoop = 0; wLoop < SX2000DEF.EMSEQSOUNDPTN_MAX; wLoop++)
			{
				PtnEMSeqSound seq = sm.Pattern.EMSeqSound[wLoop];


				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoop + 1));

				String tmp = seq.Name;
				if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
				cText.Add(wIndex, tmp);

				String[] formatStr = new String[3];
				formatStr[0] = "";
				formatStr[1] = "";
				formatStr[2] = "";

				++wIndex;
				cText.Add(wIndex, formatStr);
				cText.Add(wIndex, lang.EMSound.grpPhase1.Text);

				//フェーズ１　メッセージ番号
				cText.Add(wIndex, lang.EMSound.lblP1MsgT.Text);

				// Message number 0 means no message, and a number missing from numArray also
				// writes no cells. The number is also used one-based into EvMsg to choose the type
				// text, e.g. message 3 reads EvMsg[2].
				if (seq.get_EvMsg(0) != 0)
				{
					int index = numArray.IndexOf((int)seq.get_EvMsg(0));
					if (index >= 0)
					{
						String name2 = (String)nameArray[index];
						if (!(String.IsNullOrEmpty(name2))) name2 = "'" + name2;
						cText.Add(wIndex, name2);
						if (sm.Config.EvMsg[seq.get_EvMsg(0) - 1].Type == EnumEvType.Alart)
						{
							cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
						}
						if (sm.Config.EvMsg[seq.get_EvMsg(0) - 1].Type == EnumEvType.Evacuation)
						{
							cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
						}
					}
				}

				String[] formatStr2 = new String[4];
				formatStr2[0] = "";
				formatStr2[1] = "";
				formatStr2[2] = "";
				formatStr2[3] = "";
				++wIndex;
				cText.Add(wIndex, formatStr2);

				//フェーズ１　鳴動時展示
				cText.Add(wIndex, lang.EMSound.lblP1TimeT.Text);

				// A phase duration of 0 is shown as the continuous text and ends the pattern;
				// phase 2 appears only when phase 1 has a duration, and phase 3 only when phase 2
				// has one. Phase 3 always shows the continuous text, with no duration value.
				if (seq[0] == 0)
				{
					cText.Add(wIndex, lang.EMSound.cmbContinue.Text);
				}
				else
				{
					cText.Add(wIndex, String.Format("{0}", seq[0]));

					String[] formatStr3 = new String[3];
					formatStr3[0] = "";
					formatStr3[1] = "";
					formatStr3[2] = "";
					++wIndex;
					cText.Add(wIndex, formatStr3);
					cText.Add(wIndex, lang.EMSound.grpPhase2.Text);

					//フェーズ２　メッセージ番号
					cText.Add(wIndex, lang.EMSound.lblP2MsgT.Text);

					if (seq.get_EvMsg(1) != 0)
					{
						int index = numArray.IndexOf((int)seq.get_EvMsg(1));
						if (index >= 0)
						{
							// Phases 2 and 3 mark the name through MarkAsText, which applies the
							// same apostrophe rule as the inline check used for phase 1.
							cText.Add(wIndex, SMCommaText.MarkAsText((String)nameArray[index]));

							if (sm.Config.EvMsg[seq.get_EvMsg(1) - 1].Type == EnumEvType.Alart)
							{
								cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
							}
							if (sm.Config.EvMsg[seq.get_EvMsg(1) - 1].Type == EnumEvType.Evacuation)
							{
								cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
							}
						}
					}

					String[] formatStr4 = new String[4];
					formatStr4[0] = "";
					formatStr4[1] = "";
					formatStr4[2] = "";
					formatStr4[3] = "";
					++wIndex;
					cText.Add(wIndex, formatStr4);

					//フェーズ２　鳴動時間
					cText.Add(wIndex, lang.EMSound.lblP2TimeT.Text);

					if (seq[1] == 0)
					{
						cText.Add(wIndex, lang.EMSound.cmbContinue.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", seq[1]));

						String[] formatStr5 = new String[3];
						formatStr5[0] = "";
						formatStr5[1] = "";
						formatStr5[2] = "";
						++wIndex;
						cText.Add(wIndex, formatStr5);
						cText.Add(wIndex, lang.EMSound.grpPhase3.Text);

						//フェーズ３　メッセージ番号
						cText.Add(wIndex, lang.EMSound.lblP3MsgT.Text);

						if (seq.get_EvMsg(2) != 0)
						{
							int index = numArray.IndexOf((int)seq.get_EvMsg(2));
							if (index >= 0)
							{
								cText.Add(wIndex, SMCommaText.MarkAsText((String)nameArray[index]));

								if (sm.Config.EvMsg[seq.get_EvMsg(2) - 1].Type == EnumEvType.Alart)
								{
									cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
								}
								if (sm.Config.EvMsg[seq.get_EvMsg(2) - 1].Type == EnumEvType.Evacuation)
								{
									cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
								}
							}
						}

						String[] formatStr6 = new String[4];
						formatStr6[0] = "";
						formatStr6[1] = "";
						formatStr6[2] = "";
						formatStr6[3] = "";
						++wIndex;
						cText.Add(wIndex, formatStr6);

						//フェーズ３　鳴動時間
						cText.Add(wIndex, lang.EMSound.lblP3TimeT.Text);
						cText.Add(wIndex, lang.EMSound.cmbContinue.Text);
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(避難ｼｰｹﾝｽｿﾞｰﾝﾊﾟﾀｰﾝ情報)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEmrZonePattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0;
			int wIndex = 0, work;
			PtnEMSeqZone emrz;
			PtnEMSeqSound emrs;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// For each valid zone-sequence pattern this writes a row with number, name and linked
			// sound pattern name, then per phase a message row, duration row, output-zone row and
			// control-output row. Phases 2 and 3 follow only while the linked sound pattern's
			// previous phase has a non-zero duration.
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// Both early returns repeat checks made by the caller, so the helper returns an empty
			// object when evacuation is off or no zone-sequence pattern is valid.
			if (sm.Basic.CommonEmer == (byte)EnumEmer.OFF)
			{
				return cText;
			}

			// ヘッダ部
			if (!(sm.Pattern.EMSeqZone.IsValidPattern()))
			{
				return cText;
			}
			cText.Add(0, "");
			cText.Add(0, lang.EMPtn.lbTitle.Text);

			// Each pair of lists is parallel: the index of a pattern number in the Number list
			// selects its text in the Name list.
			System.Collections.ArrayList zptNumArray =
				sm.GetValidZonePtnArrayList(true, EnumListType.Number);
			System.Collections.ArrayList zptNameArray =
				sm.GetValidZonePtnArrayList(true, EnumListType.Name);

			System.Collections.ArrayList ctpNumArray =
				sm.GetValidCtrlPtnArrayList(true, EnumListType.Number);
			System.Collections.ArrayList ctpNameArray =
				sm.GetValidCtrlPtnArrayList(true, EnumListType.Name);

			EvMessage evmsg;
			EnumEvType evType;
			// svIdArray is indexed with the one-based Sound number directly, while the sound
			// pattern itself is read at Sound - 1.
			System.Collections.ArrayList svIdArray = sm.Pattern.EMSeqSound.GetValidStringArrayList(true);

			// 避難ｼｰｹﾝｽｻｳﾝﾄﾞﾊﾟﾀｰﾝ
			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.EMSEQZONEPTN_MAX; wLoopCnt0++)
			{
				if (!(sm.Pattern.EMSeqZone[wLoopCnt0].IsValid()))
				{
					continue;
				}

				emrz = sm.Pattern.EMSeqZone[wLoopCnt0];
				// Sound is a one-based reference into the sound-sequence patterns, so Sound 1
				// reads EMSeqSound[0].
				emrs = sm.Pattern.EMSeqSound[emrz.Sound - 1];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));
				cText.Add(wIndex, SMCommaText.MarkAsText(emrz.Name));
				cText.Add(wIndex, SMCommaText.MarkAsText((String)svIdArray[emrz.Sound]));

				String[] formatStr2 = new String[3];
				formatStr2[0] = "";
				formatStr2[1] = "";
				formatStr2[2] = "";
				++wIndex;
				cText.Add(wIndex, formatStr2);

				cText.Add(wIndex, lang.EMSound.grpPhase1.Text);

				//フェーズ１　メッセージ番号
				cText.Add(wIndex, lang.EMSound.lblP1MsgT.Text);
				// The message cells are added only when the message number is non-zero and its
				// type is Alart or Evacuation; a message of any other type leaves the row with
				// just its labels.
				if (emrs.get_EvMsg(0) != 0)
				{
					evmsg = sm.Config.EvMsg[emrs.get_EvMsg(0) - 1];
					evType = evmsg.Type;
					if (evType == EnumEvType.Alart || evType == EnumEvType.Evacuation)
					{
						cText.Add(wIndex, SMCommaText.MarkAsText(evmsg.Msg));
						if (evType == EnumEvType.Alart)
						{
							cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
						}
						else if (evType == EnumEvType.Evacuation)
						{
							cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
						}
					}
				}

				String[] formatStr3 = new String[4];
				formatStr3[0] = "";
				formatStr3[1] = "";
				formatStr3[2] = "";
				formatStr3[3] = "";
				++wIndex;
				cText.Add(wIndex, formatStr3);

				//フェーズ１　鳴動時間
				cText.Add(wIndex, lang.EMSound.lblP1TimeT.Text);
				if (emrs[0] == 0)
				{
					cText.Add(wIndex, lang.EMSound.cmbContinue.Text);
				}
				else
				{
					cText.Add(wIndex, String.Format("{0}", emrs[0]));
				}

				//フェーズ１　制御出力
				if (emrs.get_EvMsg(0) != 0)
				{
					// The output row for a phase exists only when that phase has a message. Its
					// cells depend on the phase's zone selection kind: a zone name for Individual,
					// a zone pattern name for Pattern.
					String[] minHeadPhase1 = new String[4];
					minHeadPhase1[0] = "";
					minHeadPhase1[1] = "";
					minHeadPhase1[2] = "";
					minHeadPhase1[3] = "";
					++wIndex;
					cText.Add(wIndex, minHeadPhase1);

					cText.Add(wIndex, lang.EMPtn.lblP1Output.Text);

					if (emrz.get_Kind(0) == EnumZoneSelect.Individual)
					{
						cText.Add(wIndex, lang.EMPtn.RadioZone.Text);
						// An individual zone is named only when IsValidZone accepts its one-based
						// AO and zone; otherwise the localized None text is written.
						if (sm.IsValidZone(emrz.get_AO(0), emrz.get_Zone(0)))
						{
							int aoNo = emrz.get_AO(0) - 1;
							int zoneNo = emrz.get_Zone(0) - 1;
							cText.Add(wIndex, SMCommaText.MarkAsText(sm.Config.AO[aoNo].get_ZoneNames(zoneNo)));
						}
						else
						{
							cText.Add(wIndex, lang.Comm.None.Text);
						}
					}

					if (emrz.get_Kind(0) == EnumZoneSelect.Pattern)
					{
						cText.Add(wIndex, lang.EMPtn.RadioPattern.Text);
						// The zone pattern number is looked up in the parallel lists; when it is
						// not found, element 0 of the name list is written, without the apostrophe
						// prefix.
						work = zptNumArray.IndexOf((int)emrz.get_Pattern(0));
						if (work != -1)
						{
							cText.Add(wIndex, SMCommaText.MarkAsText((String)zptNameArray[work]));
						}
						else
						{
							cText.Add(wIndex, (String)zptNameArray[0]);
						}
					}
				}

				String[] minForCOMForPhase1 = new String[4];
				minForCOMForPhase1[0] = "";
				minForCOMForPhase1[1] = "";
				minForCOMForPhase1[2] = "";
				minForCOMForPhase1[3] = "";
				++wIndex;
				cText.Add(wIndex, minForCOMForPhase1);

				//フェーズ１　制御出力パターン
				cText.Add(wIndex, lang.EMPtn.lblP1CtrlOut.Text);
				{
					// The phase 1 control-output row is written whether or not the phase has a
					// message, and it uses the same not-found fallback to element 0.
					work = ctpNumArray.IndexOf((int)emrz[0]);
					if (work != -1)
					{
						cText.Add(wIndex, SMCommaText.MarkAsText((String)ctpNameArray[work]));
					}
					else
					{
						cText.Add(wIndex, (String)ctpNameArray[0]);
					}
				}

				// Phase 2 is written only when the linked sound pattern gives phase 1 a non-zero
				// duration; a duration of 0 means continuous, so the pattern ends after phase 1.
				if (emrs[0] != 0)
				{
					String[] formatStr4 = new String[3];
					formatStr4[0] = "";
					formatStr4[1] = "";
					formatStr4[2] = "";
					++wIndex;
					cText.Add(wIndex, formatStr4);
					cText.Add(wIndex, lang.EMSound.grpPhase2.Text);

					//フェーズ２　メッセージ番号
					cText.Add(wIndex, lang.EMSound.lblP2MsgT.Text);

					if (emrs.get_EvMsg(1) != 0)
					{
						evmsg = sm.Config.EvMsg[emrs.get_EvMsg(1) - 1];
						evType = evmsg.Type;
						if (evType == EnumEvType.Alart || evType == EnumEvType.Evacuation)
						{
							cText.Add(wIndex, SMCommaText.MarkAsText(evmsg.Msg));
							if (evType == EnumEvType.Alart)
							{
								cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
							}
							if (evType == EnumEvType.Evacuation)
							{
								cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
							}
						}
					}

					String[] formatStr5 = new String[4];
					formatStr5[0] = "";
					formatStr5[1] = "";
					formatStr5[2] = "";
					formatStr5[3] = "";
					++wIndex;
					cText.Add(wIndex, formatStr5);

					//フェーズ２　鳴動時間
					cText.Add(wIndex, lang.EMSound.lblP2TimeT.Text);

					if (emrs[1] == 0)
					{
						cText.Add(wIndex, lang.EMSound.cmbContinue.Text);
					}
					else
					{
						cText.Add(wIndex, String.Format("{0}", emrs[1]));
					}

					//フェーズ２　制御出力
					if (emrs.get_EvMsg(1) != 0)
					{
						String[] formatStr6 = new String[4];
						formatStr6[0] = "";
						formatStr6[1] = "";
						formatStr6[2] = "";
						formatStr6[3] = "";
						++wIndex;
						cText.Add(wIndex, formatStr6);
						cText.Add(wIndex, lang.EMPtn.lblP2Output.Text);

						if (emrz.get_Kind(1) == EnumZoneSelect.Individual)
						{
							cText.Add(wIndex, lang.EMPtn.RadioZone.Text);
							if (sm.IsValidZone(emrz.get_AO(1), emrz.get_Zone(1)))
							{
								int aoNo = emrz.get_AO(1) - 1;
								int zoneNo = emrz.get_Zone(1) - 1;
								cText.Add(wIndex, SMCommaText.MarkAsText(sm.Config.AO[aoNo].get_ZoneNames(zoneNo)));
							}
							else
							{
								cText.Add(wIndex, lang.Comm.None.Text);
							}
						}

						if (emrz.get_Kind(1) == EnumZoneSelect.Pattern)
						{
							cText.Add(wIndex, lang.EMPtn.RadioPattern.Text);
							work = zptNumArray.IndexOf((int)emrz.get_Pattern(1));
							if (work != -1)
							{
								cText.Add(wIndex, SMCommaText.MarkAsText((String)zptNameArray[work]));
							}
							else
							{
								cText.Add(wIndex, (String)zptNameArray[0]);
							}
						}
					}

					String[] formatStr7 = new String[4];
					formatStr7[0] = "";
					formatStr7[1] = "";
					formatStr7[2] = "";
					formatStr7[3] = "";
					++wIndex;
					cText.Add(wIndex, formatStr7);

					//フェーズ２　制御出力パターン
					cText.Add(wIndex, lang.EMPtn.lblP2CtrlOut.Text);
					work = ctpNumArray.IndexOf((int)emrz[1]);
					if (work != -1)
					{
						cText.Add(wIndex, SMCommaText.MarkAsText((String)ctpNameArray[work]));
					}
					else
					{
						cText.Add(wIndex, (String)ctpNameArray[0]);
					}

					// Phase 3 follows only when phase 2 also has a non-zero duration; its duration
					// cell always shows the continuous text.
					if (emrs[1] != 0)
					{
						String[] formatStr8 = new String[3];
						formatStr8[0] = "";
						formatStr8[1] = "";
						formatStr8[2] = "";
						++wIndex;
						cText.Add(wIndex, formatStr8);
						cText.Add(wIndex, lang.EMSound.grpPhase3.Text);

						//フェーズ３　メッセージ番号
						cText.Add(wIndex, lang.EMSound.lblP3MsgT.Text);

						if (emrs.get_EvMsg(2) != 0)
						{
							evmsg = sm.Config.EvMsg[emrs.get_EvMsg(2) - 1];
							evType = evmsg.Type;
							if (evType == EnumEvType.Alart || evType == EnumEvType.Evacuation)
							{
								cText.Add(wIndex, SMCommaText.MarkAsText(evmsg.Msg));
								if (evType == EnumEvType.Alart)
								{
									cText.Add(wIndex, lang.SMUnit.get_cmbEvList(1).Text);
								}
								if (evType == EnumEvType.Evacuation)
								{
									cText.Add(wIndex, lang.SMUnit.get_cmbEvList(2).Text);
								}
							}
						}

						String[] formatStr9 = new String[4];
						formatStr9[0] = "";
						formatStr9[1] = "";
						formatStr9[2] = "";
						formatStr9[3] = "";
						++wIndex;
						cText.Add(wIndex, formatStr9);

						//フェーズ３　鳴動時間
						cText.Add(wIndex, lang.EMSound.lblP3TimeT.Text);
						cText.Add(wIndex, lang.EMSound.cmbContinue.Text);

						if (emrs.get_EvMsg(2) != 0)
						{
							String[] formatStr10 = new String[4];
							formatStr10[0] = "";
							formatStr10[1] = "";
							formatStr10[2] = "";
							formatStr10[3] = "";
							++wIndex;
							cText.Add(wIndex, formatStr10);
							cText.Add(wIndex, lang.EMPtn.lblP3Output.Text);

							if (emrz.get_Kind(2) == EnumZoneSelect.Individual)
							{
								cText.Add(wIndex, lang.EMPtn.RadioZone.Text);
								if (sm.IsValidZone(emrz.get_AO(2), emrz.get_Zone(2)))
								{
									int aoNo = emrz.get_AO(2) - 1;
									int zoneNo = emrz.get_Zone(2) - 1;
									cText.Add(wIndex, SMCommaText.MarkAsText(sm.Config.AO[aoNo].get_ZoneNames(zoneNo)));
								}
								else
								{
									cText.Add(wIndex, lang.Comm.None.Text);
								}
							}

							if (emrz.get_Kind(2) == EnumZoneSelect.Pattern)
							{
								cText.Add(wIndex, lang.EMPtn.RadioPattern.Text);
								work = zptNumArray.IndexOf((int)emrz.get_Pattern(2));
								if (work != -1)
								{
									cText.Add(wIndex, SMCommaText.MarkAsText((String)zptNameArray[work]));
								}
								else
								{
									cText.Add(wIndex, (String)zptNameArray[0]);
								}
							}
						}

						String[] formatStr11 = new String[4];
						formatStr11[0] = "";
						formatStr11[1] = "";
						formatStr11[2] = "";
						formatStr11[3] = "";
						++wIndex;
						cText.Add(wIndex, formatStr11);

						//フェーズ３　制御出力パターン
						cText.Add(wIndex, lang.EMPtn.lblP3CtrlOut.Text);
						work = ctpNumArray.IndexOf((int)emrz[2]);
						if (work != -1)
						{
							cText.Add(wIndex, SMCommaText.MarkAsText((String)ctpNameArray[work]));
						}
						else
						{
							cText.Add(wIndex, (String)ctpNameArray[0]);
						}
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(故障ﾊﾟﾀｰﾝ部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsFailPattern(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt0, wLoopCnt1, iWork;
			int wIndex = 0, work;
			PtnFailerOutput failpt;
			string tempStr;
			CtrlInputNo ctIn;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			// For each valid failure pattern this writes a name row, then label and value row
			// pairs for system failures, SM, AI, RM, AO, amplifier and speaker line, then the
			// external input and control output names.
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// ヘッダ部
			if (!(sm.Basic.CommonSurv == (byte)EnumSurv.ON))
			{
				return cText;
			}
			if (!(sm.IsValidFailPtn(0)))
			{
				return cText;
			}

			// ctInAry lists the external inputs that can be chosen, and the two ctp lists are
			// parallel Number and Name lists of valid control-output patterns.
			CtrlInputNo[] ctInAry = sm.GetExFailInputList();
			System.Collections.ArrayList ctpNumArray =
				sm.GetValidCtrlPtnArrayList(true, EnumListType.Number);
			System.Collections.ArrayList ctpNameArray =
				sm.GetValidCtrlPtnArrayList(true, EnumListType.Name);
			EnumSystemFailureBits enSysFail;
			EnumSystemFailureBits esFail;

			cText.Add(0, "");
			cText.Add(0, lang.FailPtn.lbTitle.Text);

			for (wLoopCnt0 = 0; wLoopCnt0 < SX2000DEF.FAILOUTPTN_MAX; wLoopCnt0++)
			{
				if (!(sm.IsValidFailPtn(wLoopCnt0 + 1)))
				{
					continue;
				}

				failpt = sm.Pattern.FailerOutput[wLoopCnt0];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, String.Format("{0}", wLoopCnt0 + 1));
				cText.Add(wIndex, SMCommaText.MarkAsText(failpt.Name));

				//システム故障
				enSysFail = sm.GetEnableSystemFailure();
				esFail = failpt.SystemFailure;
				if (enSysFail != EnumSystemFailureBits.NONE)
				{
					String[] minSystemFailureHead = new String[3];
					minSystemFailureHead[0] = "";
					minSystemFailureHead[1] = "";
					minSystemFailureHead[2] = "";
					++wIndex;
					cText.Add(wIndex, minSystemFailureHead);
					cText.Add(wIndex, Language.Current.FailPtn[0].Text);

					for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.SYSFAILITEM_MAX; wLoopCnt1++)
					{
						cText.Add(wIndex, Language.Current.FailPtn[wLoopCnt1 + 1].Text);
					}

					String[] minForSystemFailure = new String[4];
					minForSystemFailure[0] = "";
					minForSystemFailure[1] = "";
					minForSystemFailure[2] = "";
					minForSystemFailure[3] = "";
					++wIndex;
					cText.Add(wIndex, minForSystemFailure);
					for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.SYSFAILITEM_MAX; wLoopCnt1++)
					{
						// An item that is not enabled gets an empty cell; an enabled item shows
						// check-on or check-off from the pattern's own mask, so the row always has
						// SYSFAILITEM_MAX cells.
						if (SystemFailureBits.IsON(enSysFail, wLoopCnt1))
						{
							if (SystemFailureBits.IsON(esFail, wLoopCnt1))
							{
								cText.Add(wIndex, lang.Comm.CheckON.Text);
							}
							else
							{
								cText.Add(wIndex, lang.Comm.CheckOFF.Text);
							}
						}
						else
						{
							cText.Add(wIndex, "");
						}
					}
				}

				// ＳＭ
				String[] minSm1 = new String[3];
				minSm1[0] = "";
				minSm1[1] = "";
				minSm1[2] = "";
				++wIndex;
				cText.Add(wIndex, minSm1);
				cText.Add(wIndex, lang.FailPtn.get_GridSM(0).Text);


				if (failpt.SM == EnumSwitch.ON)
				{
					cText.Add(wIndex, lang.Comm.CheckON.Text);
				}
				else
				{
					cText.Add(wIndex, lang.Comm.CheckOFF.Text);
				}

				// AI
				String[] minAi1 = new String[3];
				minAi1[0] = "";
				minAi1[1] = "";
				minAi1[2] = "";
				++wIndex;
				cText.Add(wIndex, minAi1);
				cText.Add(wIndex, lang.FailPtn.get_GridAI(0).Text);
				// The AI label row lists unit numbers 1 to AI.Count, and the value row below shows
				// each unit's failure switch; with no AI units both rows hold only blanks and the
				// label.
				if (sm.Config.AI.Count != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AI.Count; wLoopCnt1++)
					{
						cText.Add(wIndex, String.Format("{0}", wLoopCnt1 + 1));
					}
				}

				String[] minAi2 = new String[4];
				minAi2[0] = "";
				minAi2[1] = "";
				minAi2[2] = "";
				minAi2[3] = "";
				++wIndex;
				cText.Add(wIndex, minAi2);
				if (sm.Config.AI.Count != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AI.Count; wLoopCnt1++)
					{
						if (failpt.get_AI(wLoopCnt1) == EnumSwitch.ON)
						{
							cText.Add(wIndex, lang.Comm.CheckON.Text);
						}
						else
						{
							cText.Add(wIndex, lang.Comm.CheckOFF.Text);
						}
					}
				}

				// RM
				String[] minRm1 = new String[3];
				minRm1[0] = "";
				minRm1[1] = "";
				minRm1[2] = "";
				++wIndex;
				cText.Add(wIndex, minRm1);
				cText.Add(wIndex, lang.FailPtn.get_GridRM(0).Text);

				for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.CHANNEL_MAX; wLoopCnt1++)
				{
					tempStr = String.Format("{0}{1}",
						lang.FailPtn.get_GridRM(2).Text,
						(wLoopCnt1 + 1));
					cText.Add(wIndex, tempStr);
				}

				if (sm.Config.AI.Count != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AI.Count; wLoopCnt1++)
					{
						String[] minRm2 = new String[3];
						minRm2[0] = "";
						minRm2[1] = "";
						minRm2[2] = "";
						++wIndex;
						cText.Add(wIndex, minRm2);

						tempStr = String.Format("{0}{1}",
							lang.FailPtn.get_GridRM(1).Text,
							(wLoopCnt1 + 1));
						cText.Add(wIndex, tempStr);

						// A cell is filled only when IsChannelRM accepts the one-based AI and
						// channel numbers; then bit i of the pattern's RM mask for that AI decides
						// between check-on and check-off.
						for (int i = 0; i < SX2000DEF.CHANNEL_MAX; i++)
						{
							if (sm.IsChannelRM(wLoopCnt1 + 1, i + 1))
							{
								if (ChannelBits.IsON(failpt.get_RM(wLoopCnt1), i))
								{
									cText.Add(wIndex, lang.Comm.CheckON.Text);
								}
								else
								{
									cText.Add(wIndex, lang.Comm.CheckOFF.Text);
								}
							}
							else
							{
								cText.Add(wIndex, "");
							}
						}
					}
				}

				// AO
				String[] minAo1 = new String[3];
				minAo1[0] = "";
				minAo1[1] = "";
				minAo1[2] = "";
				++wIndex;
				cText.Add(wIndex, minAo1);
				cText.Add(wIndex, lang.FailPtn.get_GridAO(0).Text);
				// work = min(AO.Count, 16): the first label and value rows show at most 16 AO
				// units. With 20 AO units, for example, AOs 1 to 16 go in the first pair and AOs
				// 17 to 20 in a second pair written below.
				if (sm.Config.AO.Count < 16)
				{
					work = sm.Config.AO.Count;
				}
				else
				{
					work = 16;
				}
				if (work != 0)
				{
					for (iWork = 0; iWork < work; iWork++)
					{
						cText.Add(wIndex, String.Format("{0}", iWork + 1));
					}
				}

				String[] minAo2 = new String[4];
				minAo2[0] = "";
				minAo2[1] = "";
				minAo2[2] = "";
				minAo2[3] = "";
				++wIndex;
				cText.Add(wIndex, minAo2);
				if (work != 0)
				{
					for (iWork = 0; iWork < work; iWork++)
					{
						if (failpt.get_AO(iWork) == EnumSwitch.ON)
						{
							cText.Add(wIndex, lang.Comm.CheckON.Text);
						}
						else
						{
							cText.Add(wIndex, lang.Comm.CheckOFF.Text);
						}
					}
				}
				// The second pair of rows exists only when more than 16 AO units are configured,
				// and it covers list positions 16 and up.
				if (sm.Config.AO.Count > 16)
				{
					String[] minAo3 = new String[4];
					minAo3[0] = "";
					minAo3[1] = "";
					minAo3[2] = "";
					minAo3[3] = "";
					++wIndex;
					cText.Add(wIndex, minAo3);
					if (16 < sm.Config.AO.Count)
					{
						for (iWork = 16; iWork < sm.Config.AO.Count; iWork++)
						{
							cText.Add(wIndex, String.Format("{0}", iWork + 1));
						}
					}

					String[] minAo4 = new String[4];
					minAo4[0] = "";
					minAo4[1] = "";
					minAo4[2] = "";
					minAo4[3] = "";
					++wIndex;
					cText.Add(wIndex, minAo4);
					if (16 < sm.Config.AO.Count)
					{
						for (iWork = 16; iWork < sm.Config.AO.Count; iWork++)
						{
							if (failpt.get_AO(iWork) == EnumSwitch.ON)
							{
								cText.Add(wIndex, lang.Comm.CheckON.Text);
							}
							else
							{
								cText.Add(wIndex, lang.Comm.CheckOFF.Text);
							}
						}
					}
				}

				// AMP
				String[] minAmp1 = new String[3];
				minAmp1[0] = "";
				minAmp1[1] = "";
				minAmp1[2] = "";
				++wIndex;
				cText.Add(wIndex, minAmp1);
				cText.Add(wIndex, lang.FailPtn.get_GridAmp(0).Text);

				for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.ZONE_MAX; wLoopCnt1++)
				{
					tempStr = String.Format("{0}{1}",
						lang.FailPtn.get_GridAmp(2).Text,
						(wLoopCnt1 + 1));
					cText.Add(wIndex, tempStr);
				}
				cText.Add(wIndex, lang.FailPtn.get_GridAmp(3).Text);

				if (sm.Config.AO.Count != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
					{
						String[] minAmp2 = new String[3];
						minAmp2[0] = "";
						minAmp2[1] = "";
						minAmp2[2] = "";
						++wIndex;
						cText.Add(wIndex, minAmp2);

						tempStr = String.Format("{0}{1}",
							lang.FailPtn.get_GridAmp(1).Text,
							(wLoopCnt1 + 1));
						cText.Add(wIndex, tempStr);

						for (int i = 0; i < SX2000DEF.ZONE_MAX; i++)
						{
							// A zone cell is filled only when the zone is valid and the AO's
							// amplifier surveillance flag for that zone equals 1; then bit i of
							// the pattern's amplifier mask decides the text.
							if (sm.IsValidZone(wLoopCnt1 + 1, i + 1)
								&& sm.Surveil.get_AOAMPInfo(wLoopCnt1, i) == 1)
							{
								if (ZoneStbyBits.IsON(failpt.get_Amp(wLoopCnt1), i))
								{
									cText.Add(wIndex, lang.Comm.CheckON.Text);
								}
								else
								{
									cText.Add(wIndex, lang.Comm.CheckOFF.Text);
								}
							}
							else
							{
								cText.Add(wIndex, "");
							}
						}
						// The extra column uses position 8 for both the surveillance flag and the
						// mask bit, and is filled only for SX2100AO units whose flag 8 equals 1;
						// it sits under the extra label added after the zone labels.
						if (sm.Config.AO[wLoopCnt1].AOClass == EnumAOClass.SX2100AO && sm.Surveil.get_AOAMPInfo(wLoopCnt1, 8) == 1)
						{
							if (ZoneStbyBits.IsON(failpt.get_Amp(wLoopCnt1), 8))
							{
								cText.Add(wIndex, lang.Comm.CheckON.Text);
							}
							else
							{
								cText.Add(wIndex, lang.Comm.CheckOFF.Text);
							}
						}
						else
						{
							cText.Add(wIndex, "");
						}
					}
				}

				// SPLine
				String[] minSpLine1 = new String[3];
				minSpLine1[0] = "";
				minSpLine1[1] = "";
				minSpLine1[2] = "";
				++wIndex;
				cText.Add(wIndex, minSpLine1);
				cText.Add(wIndex, lang.FailPtn.get_GridSPLine(0).Text);

				for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.ZONE_MAX; wLoopCnt1++)
				{
					tempStr = String.Format("{0}{1}",
						lang.FailPtn.get_GridSPLine(2).Text,
						(wLoopCnt1 + 1));
					cText.Add(wIndex, tempStr);
				}

				if (sm.Config.AO.Count != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
					{
						String[] minSpLine2 = new String[3];
						minSpLine2[0] = "";
						minSpLine2[1] = "";
						minSpLine2[2] = "";
						++wIndex;
						cText.Add(wIndex, minSpLine2);
						tempStr = String.Format("{0}{1}",
							lang.FailPtn.get_GridSPLine(1).Text,
							(wLoopCnt1 + 1));
						cText.Add(wIndex, tempStr);
						for (int i = 0; i < SX2000DEF.ZONE_MAX; i++)
						{
							if (sm.IsValidZone(wLoopCnt1 + 1, i + 1)
								&& sm.Surveil.get_AOSPInfo(wLoopCnt1, i) == 1)
							{
								// Speaker-line cells follow the same rule as the amplifier cells,
								// using the speaker-line surveillance flags and the pattern's
								// indexer for this AO as the zone mask.
								if (ZoneBits.IsON(failpt[wLoopCnt1], i))
								{
									cText.Add(wIndex, lang.Comm.CheckON.Text);
								}
								else
								{
									cText.Add(wIndex, lang.Comm.CheckOFF.Text);
								}
							}
							else
							{
								cText.Add(wIndex, "");
							}
						}
					}
				}

				// CIn
				String[] minCin1 = new String[3];
				minCin1[0] = "";
				minCin1[1] = "";
				minCin1[2] = "";
				++wIndex;
				cText.Add(wIndex, minCin1);
				cText.Add(wIndex, lang.FailPtn.lblCin.Text);

				// The external-input row adds the name of every listed input whose kind, unit and
				// number all match the pattern's, so it can hold no name or, if several entries
				// match, more than one.
				if (0 < ctInAry.Length)
				{
					for (int i = 0; i < ctInAry.Length; i++)
					{
						ctIn = ctInAry[i];
						if (ctIn.Kind == failpt.ExtInKind
							&& ctIn.UnitNo == failpt.ExtInUnit
							&& ctIn.No == failpt.ExtInNo)
						{
							cText.Add(wIndex, SMCommaText.MarkAsText(ctIn.Name));
						}
					}
				}

				// COut
				String[] minCout1 = new String[3];
				minCout1[0] = "";
				minCout1[1] = "";
				minCout1[2] = "";
				++wIndex;
				cText.Add(wIndex, minCout1);
				cText.Add(wIndex, lang.FailPtn.lblCout.Text);
				// The control output is named through the parallel lists; a number not found falls
				// back to element 0 of the name list, which is then marked like any other name.
				work = ctpNumArray.IndexOf((int)failpt.OutNo);
				if (work == -1)
				{
					work = 0;
				}
				cText.Add(wIndex, SMCommaText.MarkAsText((String)ctpNameArray[work]));
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEvent(SX2000SM sm)
		{
			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// Row 0 is the section title; rows 1 to 3 exist only when the system-event block below
			// is written.
			cText.Add(0, lang.Csv.EventTitle.Text);

			// ★ＳＹＳＴＥＭ事象ユニット設定
			if (sm.Basic.CommonEmer == (byte)EnumEmer.ON ||
				sm.Basic.CommonSurv == (byte)EnumSurv.ON)
			{
				//避難有りまたは監視有りの場合
				if (sm.IsValidCtrlPtn(0))
				{
					// The system-event block needs evacuation or surveillance on and a passing
					// control-pattern gate; it shows the control-output patterns for the emergency
					// and power-failure events.
					String tmp;
					System.Collections.ArrayList ctpNumArray =
						sm.GetValidCtrlPtnArrayList(true, EnumListType.Number);
					System.Collections.ArrayList ctpNameArray =
						sm.GetValidCtrlPtnArrayList(true, EnumListType.Name);

					cText.Add(1, "");
					cText.Add(1, lang.SysEv.lblSYSEvTitle.Text);
					String[] emerHead = new String[2];
					emerHead[0] = "";
					emerHead[1] = "";
					cText.Add(2, emerHead);
					cText.Add(2, lang.SysEv.lblEmerCout.Text);
					// A pattern number not found in the Number list falls back to element 0 of the
					// Name list; the chosen name gets the apostrophe prefix when it is non-empty.
					int wWork = ctpNumArray.IndexOf((int)sm.Event.System.Emergency);
					if (wWork == -1)
					{
						wWork = 0;
					}
					tmp = (String)ctpNameArray[wWork];
					if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					cText.Add(2, tmp); // イベントパターン名称
					String[] powHead = new String[2];
					powHead[0] = "";
					powHead[1] = "";
					cText.Add(3, powHead);
					cText.Add(3, lang.SysEv.lblPowCout.Text);
					wWork = ctpNumArray.IndexOf((int)sm.Event.System.PowerFailure);
					if (wWork == -1)
					{
						wWork = 0;
					}
					tmp = (String)ctpNameArray[wWork];
					if (!(String.IsNullOrEmpty(tmp))) tmp = "'" + tmp;
					cText.Add(3, tmp); // イベントパターン名称
				}
			}

			cText.AddRange(SMCommaText.GetCommaTextsEventSM(sm));
			cText.AddRange(SMCommaText.GetCommaTextsEventAI(sm));
			cText.AddRange(SMCommaText.GetCommaTextsEventAO(sm));

			// The SM, AI and AO event sections are always appended, while the RM and CI sections
			// are appended only when units of that kind are configured.
			if (sm.Config.RM.Count != 0)
			{
				cText.AddRange(SMCommaText.GetCommaTextsEventRM(sm));
			}

			if (sm.Config.CI.Count != 0)
			{
				cText.AddRange(SMCommaText.GetCommaTextsEventCI(sm));
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部　SM)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEventSM(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt1;
			int wIndex;
			EvtFuncKey enty;
			string tempStr, work, work2;
			// EvtItemsSMCtrl resolves an event's function, detail and control-output pattern into
			// the three display texts of each row.
			EvtItemsSMCtrl smCtrlItems = new EvtItemsSMCtrl(sm);

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// 見出し
			cText.Add(0, "");
			cText.Add(0, lang.SMEv.lblSMEvTitle.Text);

			// ＳＭ中継器チェックエラー
			String[] minEventSmHeader = new String[2];
			minEventSmHeader[0] = "";
			minEventSmHeader[1] = "";
			// Row 1 is the column header; each control input up to SMCTRL_MAX then gets its own
			// row, with wIndex counting from 2.
			wIndex = 1;
			cText.Add(1, minEventSmHeader);
			cText.Add(1, lang.SMEv.lblCInTitle.Text);
			cText.Add(1, lang.SMEv[1].Text);
			cText.Add(1, lang.SMEv[2].Text);
			cText.Add(1, lang.SMEv[3].Text);

			// 出力情報
			for (wLoopCnt1 = 0; wLoopCnt1 < SX2000DEF.SMCTRL_MAX; wLoopCnt1++)
			{
				// The event entry is taken by the same zero-based index as the input name, so row
				// n pairs input name n with event n.
				enty = sm.Event.SM[wLoopCnt1];

				String[] minEventSmHeader2 = new String[2];
				minEventSmHeader2[0] = "";
				minEventSmHeader2[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventSmHeader2);
				cText.Add(wIndex, String.Format("{0}", wLoopCnt1 + 1));

				tempStr = sm.Config.get_CIN(wLoopCnt1);
				if (!(String.IsNullOrEmpty(tempStr))) tempStr = "'" + tempStr;
				cText.Add(wIndex, tempStr);
				// The function name is added as returned, while the two content texts get the
				// apostrophe prefix when non-empty.
				cText.Add(wIndex, smCtrlItems.GetFuncName(enty.Function));

				work = smCtrlItems.GetContents1Name(enty.Function, enty.Detail);
				if (!(String.IsNullOrEmpty(work))) work = "'" + work;
				cText.Add(wIndex, work);

				work2 = smCtrlItems.GetContents2Name(enty.Function, enty.Detail, enty.CtrlOutPtn);
				if (!(String.IsNullOrEmpty(work2))) work2 = "'" + work2;
				cText.Add(wIndex, work2);
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部　AI)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEventAI(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt1, wLoopCnt2;
			int wIndex;
			EvtFuncKey evfky, evchk, evcin;
			SX2000AI ai;
			// Three resolvers handle the three event kinds: function keys, channel keys and
			// control inputs. Each turns a function, a detail and a control-output pattern into
			// display texts.
			EvtItemsFunc func = new EvtItemsFunc(sm);
			EvtItemsCh evcho = new EvtItemsCh(sm);
			EvtItemsCtrl evctl = new EvtItemsCtrl(sm);

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// Each AI unit writes a name row, then a header and rows for its function keys and
			// channel keys, and for SX2100AI also control inputs; wIndex counts rows across all
			// units.
			wIndex = 0;

			// 見出し
			cText.Add(0, "");
			cText.Add(0, lang.AIEv.lblAIEvTitle.Text);

			// ＡＩユニット設定
			for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AI.Count; wLoopCnt1++)
			{
				ai = sm.Config.AI[wLoopCnt1];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, ai.Name);

				String[] minEventAi1 = new String[2];
				minEventAi1[0] = "";
				minEventAi1[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventAi1);
				cText.Add(wIndex, lang.AIEv.lblFeyTitle.Text);
				cText.Add(wIndex, lang.AIEv.get_exGridF(1).Text);
				cText.Add(wIndex, lang.AIEv.get_exGridF(2).Text);
				cText.Add(wIndex, lang.AIEv.get_exGridF(3).Text);

				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AIFUNCKEY_MAX; wLoopCnt2++)
				{
					// The events are read by the AI's position in the configuration list, so the
					// event list and the AI list are expected to share order.
					evfky = sm.Event.AI[wLoopCnt1].get_Function(wLoopCnt2);

					String[] minEventAi2 = new String[2];
					minEventAi2[0] = "";
					minEventAi2[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAi2);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_FuncKeyNames(wLoopCnt2)));

					// Key names and both content texts pass through MarkAsText; the function name
					// is added as returned by the resolver.
					cText.Add(wIndex, func.GetFuncName(evfky.Function));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(func.GetContents1Name(evfky.Function, evfky.Detail)));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(func.GetContents2Name(evfky.Function, evfky.Detail, evfky.CtrlOutPtn)));
				}

				String[] minEventAi3 = new String[2];
				minEventAi3[0] = "";
				minEventAi3[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventAi3);
				cText.Add(wIndex, lang.AIEv.lblChKeyTitle.Text);
				cText.Add(wIndex, lang.AIEv.get_exGridCH(1).Text);
				cText.Add(wIndex, lang.AIEv.get_exGridCH(2).Text);
				cText.Add(wIndex, lang.AIEv.get_exGridCH(3).Text);

				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AICHKEY_MAX; wLoopCnt2++)
				{
					evchk = sm.Event.AI[wLoopCnt1].get_Channel(wLoopCnt2);

					String[] minEventAi4 = new String[2];
					minEventAi4[0] = "";
					minEventAi4[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAi4);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_CHKeyNames(wLoopCnt2)));
					cText.Add(wIndex, evcho.GetFuncName(evchk.Function));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evcho.GetContents1Name(evchk.Function, evchk.Detail)));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evcho.GetContents2Name(evchk.Function, evchk.Detail, evchk.CtrlOutPtn)));
				}

				// Only SX2100AI units have a control-input block, as in the AI unit section.
				if (ai.AIClass == EnumAIClass.SX2100AI)
				{
					String[] minEventAi5 = new String[2];
					minEventAi5[0] = "";
					minEventAi5[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAi5);
					cText.Add(wIndex, lang.AIEv.lblCInTitle.Text);
					cText.Add(wIndex, lang.AIEv[1].Text);
					cText.Add(wIndex, lang.AIEv[2].Text);
					cText.Add(wIndex, lang.AIEv[3].Text);

					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AICTRL_MAX; wLoopCnt2++)
					{
						// Control-input events are read through the indexer of the AI's event
						// entry, with the input number as index.
						evcin = sm.Event.AI[wLoopCnt1][wLoopCnt2];

						String[] minEventAi6 = new String[2];
						minEventAi6[0] = "";
						minEventAi6[1] = "";
						++wIndex;
						cText.Add(wIndex, minEventAi6);
						cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
						cText.Add(wIndex, SMCommaText.MarkAsText(ai.get_CInNames(wLoopCnt2)));
						cText.Add(wIndex, evctl.GetFuncName(evcin.Function));
						cText.Add(wIndex,
							SMCommaText.MarkAsText(evctl.GetContents1Name(evcin.Function, evcin.Detail)));
						cText.Add(wIndex,
							SMCommaText.MarkAsText(evctl.GetContents2Name(evcin.Function, evcin.Detail, evcin.CtrlOutPtn)));
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部　AO)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEventAO(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt1, wLoopCnt2, wLoopCnt3;
			int wIndex;
			SX2000AO ao;
			EvtFuncKey evfky, evchk, evctl;
			string work;
			// The AO event section mirrors the AI one: function keys, channel keys and control
			// inputs for every AO, plus the two local inputs for SX2100AO.
			EvtItemsFunc func = new EvtItemsFunc(sm);
			EvtItemsCh evcho = new EvtItemsCh(sm);
			EvtItemsCtrl evctls = new EvtItemsCtrl(sm);

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// 見出し
			cText.Add(0, "");
			cText.Add(0, lang.AOEv.lblAOEvTitle.Text);

			// ＡＯユニット設定
			for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.AO.Count; wLoopCnt1++)
			{
				ao = sm.Config.AO[wLoopCnt1];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, ao.Name);

				String[] minEventAo1 = new String[2];
				minEventAo1[0] = "";
				minEventAo1[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventAo1);
				cText.Add(wIndex, lang.AOEv.lblFeyTitle.Text);
				cText.Add(wIndex, lang.AOEv.get_exGridF(1).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridF(2).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridF(3).Text);

				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AOFUNCKEY_MAX; wLoopCnt2++)
				{
					evfky = sm.Event.AO[wLoopCnt1].get_Function(wLoopCnt2);

					String[] minEventAo2 = new String[2];
					minEventAo2[0] = "";
					minEventAo2[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAo2);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_FuncKeyNames(wLoopCnt2)));
					cText.Add(wIndex, func.GetFuncName(evfky.Function));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(func.GetContents1Name(evfky.Function, evfky.Detail)));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(func.GetContents2Name(evfky.Function, evfky.Detail, evfky.CtrlOutPtn)));
				}

				String[] minEventAo3 = new String[2];
				minEventAo3[0] = "";
				minEventAo3[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventAo3);
				cText.Add(wIndex, lang.AOEv.lblChKeyTitle.Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCH(1).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCH(2).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCH(3).Text);

				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AOCHKEY_MAX; wLoopCnt2++)
				{
					evchk = sm.Event.AO[wLoopCnt1].get_Channel(wLoopCnt2);

					String[] minEventAo4 = new String[2];
					minEventAo4[0] = "";
					minEventAo4[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAo4);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_CHKeyNames(wLoopCnt2)));
					cText.Add(wIndex, evcho.GetFuncName(evchk.Function));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evcho.GetContents1Name(evchk.Function, evchk.Detail)));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evcho.GetContents2Name(evchk.Function, evchk.Detail, evchk.CtrlOutPtn)));
				}

				String[] minEventAo5 = new String[2];
				minEventAo5[0] = "";
				minEventAo5[1] = "";
				++wIndex;
				cText.Add(wIndex, minEventAo5);
				cText.Add(wIndex, lang.AOEv.lblCInTitle.Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCtrl(1).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCtrl(2).Text);
				cText.Add(wIndex, lang.AOEv.get_exGridCtrl(3).Text);

				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.AOCTRL_MAX; wLoopCnt2++)
				{
					evctl = sm.Event.AO[wLoopCnt1][wLoopCnt2];

					String[] minEventAo6 = new String[2];
					minEventAo6[0] = "";
					minEventAo6[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAo6);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));
					cText.Add(wIndex, SMCommaText.MarkAsText(ao.get_CInNames(wLoopCnt2)));
					cText.Add(wIndex, evctls.GetFuncName(evctl.Function));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evctls.GetContents1Name(evctl.Function, evctl.Detail)));
					cText.Add(wIndex,
						SMCommaText.MarkAsText(evctls.GetContents2Name(evctl.Function, evctl.Detail, evctl.CtrlOutPtn)));
				}

				// The local-input block is written only for SX2100AO: a header row with one label
				// per zone, then one row per local input.
				if (ao.AOClass == EnumAOClass.SX2100AO)
				{
					String[] minEventAoHeader = new String[2];
					minEventAoHeader[0] = "";
					minEventAoHeader[1] = "";
					++wIndex;
					cText.Add(wIndex, minEventAoHeader);
					cText.Add(wIndex, lang.AOEv.lblLocalInTitle.Text);
					cText.Add(wIndex, lang.AOEv[1].Text);
					for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.ZONE_MAX; wLoopCnt2++)
					{
						cText.Add(wIndex, lang.AOEv[2].Text + (wLoopCnt2 + 1));
					}

					String[] minEventAo7 = new String[3];
					minEventAo7[0] = "";
					minEventAo7[1] = "";
					// The third leading cell carries the local input number, "1" here and "2" in
					// the next row, in place of a blank.
					minEventAo7[2] = "1";
					++wIndex;
					cText.Add(wIndex, minEventAo7);
					work = ao.LocalInput1.Name;
					if (!(String.IsNullOrEmpty(work))) work = "'" + work;
					cText.Add(wIndex, work);
					for (wLoopCnt3 = 0; wLoopCnt3 < SX2000DEF.ZONE_MAX; wLoopCnt3++)
					{
						// LocalOutput1 is a zone mask: bit z shows check-on for zone z + 1. A mask
						// of 0x03, for example, marks zones 1 and 2 and shows check-off for the
						// rest.
						if (((byte)sm.Event.AO[wLoopCnt1].LocalOutput1 & (1 << wLoopCnt3)) != 0)
						{
							cText.Add(wIndex, lang.Comm.CheckON.Text);
						}
						else
						{
							cText.Add(wIndex, lang.Comm.CheckOFF.Text);
						}
					}

					String[] minEventAo8 = new String[3];
					minEventAo8[0] = "";
					minEventAo8[1] = "";
					minEventAo8[2] = "2";
					++wIndex;
					cText.Add(wIndex, minEventAo8);
					work = ao.LocalInput2.Name;
					if (!(String.IsNullOrEmpty(work))) work = "'" + work;
					cText.Add(wIndex, work);
					for (wLoopCnt3 = 0; wLoopCnt3 < SX2000DEF.ZONE_MAX; wLoopCnt3++)
					{
						if (((byte)sm.Event.AO[wLoopCnt1].LocalOutput2 & (1 << wLoopCnt3)) != 0)
						{
							cText.Add(wIndex, lang.Comm.CheckON.Text);
						}
						else
						{
							cText.Add(wIndex, lang.Comm.CheckOFF.Text);
						}
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部　RM)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEventRM(SX2000SM sm)
		{
			// 変数宣言
			int wRmNo, wLoopCnt1;
			int wIndex;
			RMSeries rm;
			EvtFuncKey emrKey, sys1Key, sys2Key, sys3Key, evitems;
			string work;
			EvtItemsRM evch2;
			EvtItemsRM evch3;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// 中身データ文字列保存用
			wIndex = 0;

			// 見出し
			cText.Add(0, "");
			cText.Add(0, lang.RMEv.lblRMEvTitle.Text);

			// ＲＭユニット設定
			for (wRmNo = 0; wRmNo < sm.Config.RM.Count; wRmNo++)
			{
				rm = sm.Config.RM[wRmNo];
				// The resolvers depend on the RM unit: EmerPage units use the emergency pair. All
				// other units use the paging key resolver, with the detail resolver chosen by code
				// (RM200S gets its own, every other code the RM200SA one).
				if (rm.RMType == EnumRMType.EmerPage)
				{
					evch2 = new EvtItemsRMEmerK1(sm);
					evch3 = new EvtItemsRMEmer(sm);
				}
				else
				{
					evch2 = new EvtItemsRMPageK1(sm);
					if (rm.Code != EnumUnit.RM200S)
					{
						evch3 = new EvtItemsRM200SAPage(sm);
					}
					else
					{
						evch3 = new EvtItemsRM200SPage(sm);
					}
				}
				int wUnitNo = rm.Connect.UnitNo;
				int wChNo = rm.Connect.Channel;
				// The event list is indexed by hardware position, not by the RM's list position:
				// unit u and channel c give u × CHANNEL_MAX + c.
				int hwRmNo = (wUnitNo * SX2000DEF.CHANNEL_MAX) + wChNo;

				// リモートコントロールステーション設定
				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.Name));
				String[] minRm1 = new String[2];
				minRm1[0] = "";
				minRm1[1] = "";
				++wIndex;
				cText.Add(wIndex, minRm1);
				cText.Add(wIndex, lang.RMEv.lblFeyTitle.Text);
				cText.Add(wIndex, lang.RMEv[1].Text);
				cText.Add(wIndex, lang.RMEv[2].Text);
				cText.Add(wIndex, lang.RMEv[3].Text);

				// Entries 0 to 3 of the RM's event list hold the emergency key and the three
				// system keys; channel events start at entry 4.
				emrKey = sm.Event.RM[hwRmNo][0];

				String[] minRm2 = new String[2];
				minRm2[0] = "";
				minRm2[1] = "";
				++wIndex;
				cText.Add(wIndex, minRm2);
				cText.Add(wIndex, lang.RMEv[4].Text);
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.EmrSWName));
				cText.Add(wIndex, evch2.GetFuncName(emrKey.Function));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch2.GetContents1Name(emrKey.Function, emrKey.Detail)));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch2.GetContents2Name(emrKey.Function, emrKey.Detail, emrKey.CtrlOutPtn)));

				sys1Key = sm.Event.RM[hwRmNo][1];

				String[] minRm3 = new String[2];
				minRm3[0] = "";
				minRm3[1] = "";
				++wIndex;
				cText.Add(wIndex, minRm3);
				cText.Add(wIndex, lang.RMEv[5].Text);
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.SystemName1));
				// The function name is resolved with evch2 and the detail columns with evch3, for
				// the SYS1, SYS2 and SYS3 keys.
				cText.Add(wIndex, evch2.GetFuncName(sys1Key.Function));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch3.GetContents1Name(sys1Key.Function, sys1Key.Detail)));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch3.GetContents2Name(sys1Key.Function, sys1Key.Detail, sys1Key.CtrlOutPtn)));

				sys2Key = sm.Event.RM[hwRmNo][2];

				String[] minRm4 = new String[2];
				minRm4[0] = "";
				minRm4[1] = "";
				++wIndex;
				cText.Add(wIndex, minRm4);
				cText.Add(wIndex, lang.RMEv[6].Text);
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.SystemName2));
				cText.Add(wIndex, evch2.GetFuncName(sys2Key.Function));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch3.GetContents1Name(sys2Key.Function, sys2Key.Detail)));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch3.GetContents2Name(sys2Key.Function, sys2Key.Detail, sys2Key.CtrlOutPtn)));

				sys3Key = sm.Event.RM[hwRmNo][3];

				String[] minRm5 = new String[2];
				minRm5[0] = "";
				minRm5[1] = "";
				++wIndex;
				cText.Add(wIndex, minRm5);
				cText.Add(wIndex, lang.RMEv[7].Text);
				cText.Add(wIndex, SMCommaText.MarkAsText(rm.SystemName3));
				cText.Add(wIndex, evch2.GetFuncName(sys3Key.Function));
				cText.Add(wIndex,
					SMCommaText.MarkAsText(evch3.GetContents1Name(sys3Key.Function, sys3Key.Detail)));
				// The third system key's second content text is marked inline with the same
				// apostrophe rule MarkAsText applies.
				work = evch3.GetContents2Name(sys3Key.Function, sys3Key.Detail, sys3Key.CtrlOutPtn);
				if (!(String.IsNullOrEmpty(work))) work = "'" + work;
				cText.Add(wIndex, work);

				int chNum;
				// RM200SA and RM200S get ExtNums + 1 groups of ten channel rows and other codes
				// ExtNums groups. ExtNums 2 on an RM200S gives 30 rows, and an RM200SF with
				// ExtNums 0 gives none.
				if ((rm.Code == EnumUnit.RM200SA) || (rm.Code == EnumUnit.RM200S))
				{
					chNum = rm.ExtNums + 1;
				}
				else
				{
					chNum = rm.ExtNums;
				}
				chNum *= 10;

				// リモートコントロールステーション設定（チャンネル）
				if (chNum != 0)
				{
					for (wLoopCnt1 = 0; wLoopCnt1 < chNum; wLoopCnt1++)
					{
						// Channel row n (zero-based) reads event entry n + 4, after the emergency
						// key and the three system keys, and the receive name from the RM's
						// indexer at n.
						evitems = sm.Event.RM[hwRmNo][wLoopCnt1 + 1 + 3];	// 3は個別設定分

						String[] formatStr = new String[2];
						formatStr[0] = "";
						formatStr[1] = "";
						++wIndex;
						cText.Add(wIndex, formatStr);
						cText.Add(wIndex, String.Format("{0}", wLoopCnt1 + 1));	// 送信番号
						cText.Add(wIndex, SMCommaText.MarkAsText(rm[wLoopCnt1]));	// 受信名称

						cText.Add(wIndex, evch3.GetFuncName(evitems.Function));
						cText.Add(wIndex,
							SMCommaText.MarkAsText(evch3.GetContents1Name(evitems.Function, evitems.Detail)));
						cText.Add(wIndex,
							SMCommaText.MarkAsText(evch3.GetContents2Name(evitems.Function, evitems.Detail, evitems.CtrlOutPtn)));
					}
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(イベント設定部　CI)
		/// </summary>
		/// <param name="sm">SX2000SM構造体へのポインタ</param>
		/// <returns>取得したCSV形式データオブジェクト(CommaText構造体によるCSV形式)</returns>
		private static CommaText GetCommaTextsEventCI(SX2000SM sm)
		{
			// 変数宣言
			int wLoopCnt1, wLoopCnt2;
			int wIndex;
			SX2000CI ci;
			EvtFuncKey clky;
			string wCinName, work;

			// Csv文字列保存オブジェクト
			CommaText cText = new CommaText();
			Lang lang = Language.Current;

			// One EvtItemsCtrl serves all CI units; each CI writes a name row, a column header and
			// one row per control input up to CICTRL_MAX.
			EvtItemsCtrl evCtCtrl = new EvtItemsCtrl(sm);

			// 中身データ文字列保存用
			wIndex = 0;

			// 見出し
			cText.Add(0, "");
			cText.Add(0, lang.CIEv.lblCIEvTitle.Text);

			// ＣＩユニット設定
			for (wLoopCnt1 = 0; wLoopCnt1 < sm.Config.CI.Count; wLoopCnt1++)
			{
				ci = sm.Config.CI[wLoopCnt1];

				++wIndex;
				cText.Add(wIndex, "");
				cText.Add(wIndex, ci.Name);
				String[] minCio = new String[2];
				minCio[0] = "";
				minCio[1] = "";
				++wIndex;
				cText.Add(wIndex, minCio);
				cText.Add(wIndex, lang.CIEv.lblCInTitle.Text);
				cText.Add(wIndex, lang.CIEv[1].Text);
				cText.Add(wIndex, lang.CIEv[2].Text);
				cText.Add(wIndex, lang.CIEv[3].Text);

				// ＩＤ設定
				for (wLoopCnt2 = 0; wLoopCnt2 < SX2000DEF.CICTRL_MAX; wLoopCnt2++)
				{
					// The events are read by the CI's connected unit number, not by its position
					// in the CI list.
					clky = sm.Event.CI[ci.Connect.UnitNo][wLoopCnt2];

					String[] minCi1 = new String[2];
					minCi1[0] = "";
					minCi1[1] = "";
					++wIndex;
					cText.Add(wIndex, minCi1);
					cText.Add(wIndex, String.Format("{0}", wLoopCnt2 + 1));

					wCinName = ci[wLoopCnt2];
					if (!(String.IsNullOrEmpty(wCinName))) wCinName = "'" + wCinName;
					cText.Add(wIndex, wCinName);
					cText.Add(wIndex, evCtCtrl.GetFuncName(clky.Function));

					work = evCtCtrl.GetContents1Name(clky.Function, clky.Detail);
					if (!(String.IsNullOrEmpty(work))) work = "'" + work;
					cText.Add(wIndex, work);
					work = evCtCtrl.GetContents2Name(clky.Function, clky.Detail, clky.CtrlOutPtn);
					if (!(String.IsNullOrEmpty(work))) work = "'" + work;
					cText.Add(wIndex, work);
				}
			}

			return cText;
		}

		/// <summary>
		/// CommaText形式データ文字列を取得する(CSV出力用原データの加工処理を行う)
		/// </summary>
		/// <param name="Data">文字列(そのまま)</param>
		/// <returns>文字列(先頭に'が付く、もしくはヌルのまま)</returns>
		private static String MarkAsText(String Data)
		{
			// Null stays null and empty stays empty, so callers can pass unset names straight
			// through. Any other string, even one made only of spaces, gains a leading apostrophe:
			// Zone A becomes 'Zone A.
			String returnString;
			if (!(String.IsNullOrEmpty(Data))) returnString = "'" + Data;
			else returnString = Data;

			return returnString;
		}
		#endregion
	}
}
