/*
 * Holds the caption text and font number for each label, button, group frame and combobox entry on
 * the basic settings screen. The constructor fills every entry with English defaults, and SetLang
 * later overwrites single entries. SetLang chooses its target first by a category name (Label,
 * Button, Group, ComboboxList) and then by an item key, so a row changes only the entry it names
 * and leaves every other default in place. Single captions are public LangInfo fields read
 * directly. The five two-entry combobox lists are private arrays reached through bounds-checked
 * get_/set_ pairs and, for the power-failure list, an indexer.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	/// <summary>
	/// 基本設定画面のCSVで使用する言語情報を保持するクラスです。
	/// </summary>
	public class BasicLang : System.IDisposable
	{
		/// <summary>
		/// 言語のラベル
		/// </summary>
		public LangInfo Lang;
		/// <summary>
		/// フォームタイトル
		/// </summary>
		public LangInfo Title;
		/// <summary>
		/// システム名
		/// </summary>
		public LangInfo SystemName;
		/// <summary>
		/// LAN設定
		/// </summary>
		public LangInfo NetSet;
		/// <summary>
		/// IPアドレス
		/// </summary>
		public LangInfo IPAdd;
		/// <summary>
		/// サブネットマスク
		/// </summary>
		public LangInfo lblSubnetMask;
		/// <summary>
		/// デフォルトゲートウェイ
		/// </summary>
		public LangInfo lblDefaultGateway;
		/// <summary>
		/// 検索ボタン
		/// </summary>
		public LangInfo btnDetection;
		/// <summary>
		/// 変更ボタン(デフォルトゲートウェイ)
		/// </summary>
		public LangInfo btnDefaultGatewayChange;
		/// <summary>
		/// ポート
		/// </summary>
		public LangInfo lblPort;
		/// <summary>
		/// 時刻設定
		/// </summary>
		public LangInfo grpBTimeSetting;
		/// <summary>
		/// 時刻設定 - 年
		/// </summary>
		public LangInfo lblYear;
		/// <summary>
		/// 時刻設定 - 月
		/// </summary>
		public LangInfo lblMonth;
		/// <summary>
		/// 時刻設定 - 日
		/// </summary>
		public LangInfo lblDay;
		/// <summary>
		/// 時刻設定 - 時
		/// </summary>
		public LangInfo lblHour;
		/// <summary>
		/// 時刻設定 - 分
		/// </summary>
		public LangInfo lblMinute;
		/// <summary>
		/// 時刻設定 - 秒
		/// </summary>
		public LangInfo lblSecond;
		/// <summary>
		/// 変更ボタン(日時設定)
		/// </summary>
		public LangInfo btnTimeChange;
		/// <summary>
		/// オンライン開始ボタン
		/// </summary>
		public LangInfo btnOnlineStart;
		/// <summary>
		/// オンライン終了ボタン
		/// </summary>
		public LangInfo btnOnlineEnd;
		/// <summary>
		/// 共通設定
		/// </summary>
		public LangInfo grpBCommonSetting;
		/// <summary>
		/// AI/AO表示設定
		/// </summary>
		public LangInfo lblAiAoDisplay;
		/// <summary>
		/// 監視機能
		/// </summary>
		public LangInfo lblBreakDownDetection;
		/// <summary>
		/// 非常放送機能
		/// </summary>
		public LangInfo lblEmer;
		/// <summary>
		/// 非常放送後のEVメッセージ
		/// </summary>
		public LangInfo lblEvMsg;
		/// <summary>
		/// 一斉放送(停電時)
		/// </summary>
		public LangInfo lblPowerFailure;
		/// <summary>
		/// AI/AO表示設定コンボボックステキスト
		/// </summary>
		private LangInfo[] m_cmbAiAoDisplay;
		/// <summary>
		/// 監視機能コンボボックステキスト
		/// </summary>
		private LangInfo[] m_cmbSurveillance;
		/// <summary>
		/// 非常放送機能コンボボックステキスト
		/// </summary>
		private LangInfo[] m_cmbEmer;
		/// <summary>
		/// 非常放送後のEVメッセージ
		/// </summary>
		private LangInfo[] m_cmbEvMsg;
		/// <summary>
		/// 一斉放送（停電時）
		/// </summary>
		private LangInfo[] m_cmbPowerFailure;
		/// <summary>
		/// システムリセットボタン
		/// </summary>
		public LangInfo btnReset;
		/// <summary>
		/// 基本設定情報読込みボタン
		/// </summary>
		public LangInfo btnTimeGet;

		/// <summary>
		/// インスタンス生成時の初期化
		/// </summary>
		public BasicLang()
		{
			// These defaults stand until SetLang replaces them, so any entry that the language
			// data never names keeps the English text given here. Only Title starts with
			// LangFontSet.Header1; every other entry built in this constructor starts with
			// LangFontSet.Default.
			Title = new LangInfo("Basic settings",LangFontSet.Header1);
			this.Lang = new LangInfo("Language",LangFontSet.Default);
			SystemName = new LangInfo("System name",LangFontSet.Default);
			NetSet = new LangInfo("Network settings",LangFontSet.Default);
			IPAdd = new LangInfo("IP address:",LangFontSet.Default);
			lblSubnetMask = new LangInfo("Subnet mask:",LangFontSet.Default);
			lblDefaultGateway = new LangInfo("Default gateway:",LangFontSet.Default);
			btnDetection = new LangInfo("Detect",LangFontSet.Default);
			btnDefaultGatewayChange = new LangInfo("Change",LangFontSet.Default);
			lblPort = new LangInfo("HTTP server port:",LangFontSet.Default);
			grpBTimeSetting = new LangInfo("Time settings",LangFontSet.Default);
			lblYear = new LangInfo("Year",LangFontSet.Default);
			lblMonth = new LangInfo("Month",LangFontSet.Default);
			lblDay = new LangInfo("Day",LangFontSet.Default);
			lblHour = new LangInfo("Hour",LangFontSet.Default);
			lblMinute = new LangInfo("Minute",LangFontSet.Default);
			lblSecond = new LangInfo("Second",LangFontSet.Default);
			btnTimeChange = new LangInfo("Change",LangFontSet.Default);
			btnOnlineStart = new LangInfo("On line",LangFontSet.Default);
			btnOnlineEnd = new LangInfo("Off line",LangFontSet.Default);
			grpBCommonSetting = new LangInfo("Common settings",LangFontSet.Default);
			lblAiAoDisplay = new LangInfo("AI/AO display settings",LangFontSet.Default);
			lblBreakDownDetection = new LangInfo("Surveillance function",LangFontSet.Default);
			lblEmer = new LangInfo("Emergency broadcasting function",LangFontSet.Default);
			lblEvMsg = new LangInfo("EV message to zone after emergency paging",LangFontSet.Default);
			lblPowerFailure = new LangInfo("General broadcast (AC-mains failure status)",LangFontSet.Default);
			// Each combobox list gets exactly two entries, so the valid indexes are 0 and 1. The
			// getters, the setters, the indexer and SetLang all take their upper bound from
			// Length, so changing an array size here changes the accepted range everywhere in the
			// class.
			m_cmbAiAoDisplay = new LangInfo[2];
			m_cmbAiAoDisplay[0] = new LangInfo("Switch off illumination after 5 minutes",LangFontSet.Default);		//操作がない場合、5分消灯
			m_cmbAiAoDisplay[1] = new LangInfo("Always illuminated",LangFontSet.Default);						//常時点灯
			m_cmbSurveillance = new LangInfo[2];
			m_cmbSurveillance[0] = new LangInfo("Not used",LangFontSet.Default);						//しない
			m_cmbSurveillance[1] = new LangInfo("Used",LangFontSet.Default);						//する
			m_cmbEmer = new LangInfo[2];
			m_cmbEmer[0] = new LangInfo("Not used",LangFontSet.Default);								//しない
			m_cmbEmer[1] = new LangInfo("Used",LangFontSet.Default);								//する
			m_cmbEvMsg = new LangInfo[2];
			m_cmbEvMsg[0] = new LangInfo("Continue",LangFontSet.Default);							//継続する
			m_cmbEvMsg[1] = new LangInfo("Stop",LangFontSet.Default);							//停止する
			m_cmbPowerFailure = new LangInfo[2];
			m_cmbPowerFailure[0] = new LangInfo("Continue",LangFontSet.Default);					//継続する
			m_cmbPowerFailure[1] = new LangInfo("Stop",LangFontSet.Default);					//停止する
			// This caption carries an embedded newline, and a replacement from SetLang overwrites
			// the whole text, so the language data must carry its own line break if one is wanted.
			btnReset = new LangInfo("System\nreset",LangFontSet.Default);
			btnTimeGet = new LangInfo("Read",LangFontSet.Default);
		}
		
		/// <summary>
		/// AI/AO表示設定コンボボックステキストを取得します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <returns>AI/AO表示設定のNo.</returns>
		public LangInfo get_cmbAiAoDisplay(int idx)
		{
			// An index outside 0..Length-1, negative values included, does not throw. The method
			// instead returns a new LangInfo built from an empty string and LangFontSet.Default.
			// For example, idx 1 returns the "Always illuminated" entry, while idx 2 or -1 returns
			// that fallback.
			if(0 <= idx && idx < m_cmbAiAoDisplay.Length)
			{
				return m_cmbAiAoDisplay[idx];
			}
			// A new fallback object is built on every out-of-range call, so changing what comes
			// back here never alters the stored list.
			return new LangInfo("",LangFontSet.Default);
		}
		
		/// <summary>
		/// AI/AO表示設定コンボボックステキストを設定します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <param name="str">AI/AO表示設定のNo.を設定する文字列</param>
		/// <returns>なし</returns>
		public void set_cmbAiAoDisplay(int idx, LangInfo str)
		{
			// A write outside 0..Length-1 is dropped without any signal, so a caller can neither
			// grow the list nor learn that nothing was stored.
			if(0 <= idx && idx < m_cmbAiAoDisplay.Length)
			{
				m_cmbAiAoDisplay[idx] = str;
			}
			return ;
		}
				
		/// <summary>
		/// 監視機能コンボボックステキストを取得します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <returns>監視機能のNo.</returns>
		public LangInfo get_cmbSurveillance(int idx)
		{
			// Uses the same bounds rule as the AI/AO getter: idx 0 gives the "Not used" entry, idx
			// 1 gives "Used", and any other value gives a new empty-text LangInfo.
			if(0 <= idx && idx < m_cmbSurveillance.Length)
			{
				return m_cmbSurveillance[idx];
			}
			return new LangInfo("",LangFontSet.Default);
		}
		
		/// <summary>
		/// 監視機能コンボボックステキストを設定する設定します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <param name="str">監視機能のNo.を設定する文字列</param>
		/// <returns>なし</returns>
		public void set_cmbSurveillance(int idx, LangInfo str)
		{
			// An out-of-range write is ignored here as in the other setters; the list always keeps
			// its two entries.
			if(0 <= idx && idx < m_cmbSurveillance.Length)
			{
				m_cmbSurveillance[idx] = str;
			}
			return ;
		}
				
		/// <summary>
		/// 非常放送機能コンボボックステキストを取得します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <returns>非常放送機能のNo.</returns>
		public LangInfo get_cmbEmer(int idx)
		{
			// idx 0 maps to "Not used" and idx 1 to "Used"; any other value falls back to a new
			// empty-text LangInfo.
			if(0 <= idx && idx < m_cmbEmer.Length)
			{
				return m_cmbEmer[idx];
			}
			return new LangInfo("",LangFontSet.Default);
		}
		
		/// <summary>
		/// 非常放送機能コンボボックステキストを設定します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <param name="str">非常放送機能のNo.を設定する文字列</param>
		/// <returns>なし</returns>
		public void set_cmbEmer(int idx, LangInfo str)
		{
			// Only indexes 0 and 1 are stored; any other value leaves the emergency list
			// unchanged.
			if(0 <= idx && idx < m_cmbEmer.Length)
			{
				m_cmbEmer[idx] = str;
			}
			return ;
		}
				
		/// <summary>
		/// 非常放送後のEVメッセージコンボボックステキストを取得します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <returns>非常放送後のEVメッセージのNo.</returns>
		public LangInfo get_cmbEvMsg(int idx)
		{
			// idx 0 maps to "Continue" and idx 1 to "Stop"; any other value falls back to a new
			// empty-text LangInfo.
			if(0 <= idx && idx < m_cmbEvMsg.Length)
			{
				return m_cmbEvMsg[idx];
			}
			return new LangInfo("",LangFontSet.Default);
		}
		
		/// <summary>
		/// 非常放送後のEVメッセージコンボボックステキストを設定します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <param name="str">非常放送後のEVメッセージのNo.を設定する文字列</param>
		/// <returns>なし</returns>
		public void set_cmbEvMsg(int idx, LangInfo str)
		{
			// Only indexes 0 and 1 are stored; any other value leaves the EV message list
			// unchanged.
			if(0 <= idx && idx < m_cmbEvMsg.Length)
			{
				m_cmbEvMsg[idx] = str;
			}
			return ;
		}
				
		/// <summary>
		/// 一斉放送（停電時）コンボボックステキストを取得します。
		/// </summary>
		/// <param name="idx">インデックスへの文字列</param>
		/// <returns>一斉放送（停電時）のNo.</returns>
		[System.Runtime.CompilerServices.IndexerName("cmbPowerFailure")]
		public LangInfo this[int idx]
		{
			// The power-failure list is reached only through this indexer, written obj[idx] in C#.
			// The IndexerName attribute only changes the name that other .NET languages see in
			// place of Item. Reads follow the same rule as the get_ methods: idx 0 gives
			// "Continue", idx 1 gives "Stop", and anything else gives a new empty-text LangInfo.
			get
			{
				if(0 <= idx && idx < m_cmbPowerFailure.Length)
				{
					return m_cmbPowerFailure[idx];
				}
				return new LangInfo("",LangFontSet.Default);
			}
			// Writes follow the set_ methods: an index outside 0..1 leaves the list unchanged
			// without an error.
			set
			{
				if(0 <= idx && idx < m_cmbPowerFailure.Length)
				{
					m_cmbPowerFailure[idx] = value;
				}
				return ;
			}
		}
		
		/// <summary>
		/// 言語情報を設定します。
		/// </summary>
		/// <param name="Name1">言語名</param>
		/// <param name="Name2">オブジェクト名</param>
		/// <param name="Index">インデックス</param>
		/// <param name="FontNo">フォント番号</param>
		/// <param name="strLang">言語情報</param>
		/// <returns>なし</returns>
		public void SetLang(string Name1,string Name2,int Index,int FontNo,string strLang)
		{
			// Name1 selects the category and Name2 the item, each compared with String.CompareTo,
			// which is case-sensitive, so a row with "label" matches nothing. A null Name1 throws
			// NullReferenceException, and so does a null Name2 in any category that reaches its
			// comparisons. A row whose names match no branch changes nothing and the method just
			// returns.
			if(Name1.CompareTo("Label") == 0)
			{
				// The Name2 keys are not the field names. For example, Port updates lblPort,
				// SubnetMask updates lblSubnetMask, and BreakDownDetection updates the
				// surveillance label. Adding a new key therefore means adding a branch here with
				// the exact spelling the language data uses.
				if(Name2.CompareTo("Lang") == 0)					//言語のラベル
				{
					// Each match stores the text and the font number from the same row, then
					// returns at once, which ends the search.
					this.Lang.Text = strLang;
					this.Lang.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Title") == 0)					//フォームタイトル
				{
					Title.Text = strLang;
					Title.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SystemName") == 0)				//システム名
				{
					SystemName.Text = strLang;
					SystemName.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("IPAdd") == 0)					//IPアドレス
				{
					IPAdd.Text = strLang;
					IPAdd.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SubnetMask") == 0)				//サブネットマスク
				{
					lblSubnetMask.Text = strLang;
					lblSubnetMask.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("DefaultGateway") == 0)			//デフォルトゲートウェイ
				{
					lblDefaultGateway.Text = strLang;
					lblDefaultGateway.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Port") == 0)					//ポート
				{
					lblPort.Text = strLang;
					lblPort.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Year") == 0)					//時刻設定 - 年
				{
					lblYear.Text = strLang;
					lblYear.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Month") == 0)					//時刻設定 - 月
				{
					lblMonth.Text = strLang;
					lblMonth.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Day") == 0)					//時刻設定 - 日
				{
					lblDay.Text = strLang;
					lblDay.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Hour") == 0)					//時刻設定 - 時
				{
					lblHour.Text = strLang;
					lblHour.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Minute") == 0)					//時刻設定 - 分
				{
					lblMinute.Text = strLang;
					lblMinute.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Second") == 0)					//時刻設定 - 秒
				{
					lblSecond.Text = strLang;
					lblSecond.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("AiAoDisplay") == 0)			//AI/AO表示設定
				{
					lblAiAoDisplay.Text = strLang;
					lblAiAoDisplay.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("BreakDownDetection") == 0)		//監視機能
				{
					lblBreakDownDetection.Text = strLang;
					lblBreakDownDetection.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Emer") == 0)					//非常放送機能
				{
					lblEmer.Text = strLang;
					lblEmer.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("EvMsg") == 0)					//非常放送後のEVメッセージ
				{
					lblEvMsg.Text = strLang;
					lblEvMsg.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("PowerFailure") == 0)			//一斉放送（停電時）
				{
					lblPowerFailure.Text = strLang;
					lblPowerFailure.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Button") == 0)
			{
				// The gateway and clock change buttons are told apart by their keys,
				// DefaultGatewayChange and TimeChange. The key TimeRead sets btnTimeGet.
				if(Name2.CompareTo("Detection") == 0)					//検索ボタン
				{
					btnDetection.Text = strLang;
					btnDetection.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("DefaultGatewayChange") == 0)	//変更ボタン（デフォルトゲートウェイ）
				{
					btnDefaultGatewayChange.Text = strLang;
					btnDefaultGatewayChange.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("TimeChange") == 0)				//変更ボタン（日時設定）
				{
					btnTimeChange.Text = strLang;
					btnTimeChange.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OnlineStart") == 0)			//オンライン開始ボタン
				{
					btnOnlineStart.Text = strLang;
					btnOnlineStart.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OnlineEnd") == 0)				//オンライン終了ボタン
				{
					btnOnlineEnd.Text = strLang;
					btnOnlineEnd.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Reset") == 0)					//システムリセットボタン
				{
					btnReset.Text = strLang;
					btnReset.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("TimeRead") == 0)				//基本設定情報読込みボタン
				{
					btnTimeGet.Text = strLang;
					btnTimeGet.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Group") == 0)
			{
				// The Group category holds the three frame captions. NetSet lives here rather than
				// under Label, so a Label row named NetSet changes nothing.
				if(Name2.CompareTo("NetSet") == 0)				//LAN設定
				{
					NetSet.Text = strLang;
					NetSet.FontNo = FontNo;
				}
				else if(Name2.CompareTo("BTimeSetting") == 0)			//時刻設定
				{
					grpBTimeSetting.Text = strLang;
					grpBTimeSetting.FontNo = FontNo;
				}
				else if(Name2.CompareTo("BCommonSetting") == 0)			//共通設定
				{
					grpBCommonSetting.Text = strLang;
					grpBCommonSetting.FontNo = FontNo;
				}
				// Every Group row returns here, whether or not one of its keys matched.
				return ;
			}
			else if(Name1.CompareTo("ComboboxList") == 0)
			{
				// Index is read only in this category, where it picks which of the two list
				// entries to update; Label, Button and Group rows ignore it.
				if(Name2.CompareTo("AiAoDisplay") == 0)			//AI/AO表示設定
				{
					// Index counts from 0, and only an Index at or past the end is skipped here.
					// Callers must therefore pass Index 0 or more, or the array access throws
					// IndexOutOfRangeException.
					if(Index < m_cmbAiAoDisplay.Length)
					{
						m_cmbAiAoDisplay[Index].Text = strLang;
						m_cmbAiAoDisplay[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("Surveillance") == 0)		//監視機能
				{
					// Example: ("ComboboxList", "Surveillance", 1, f, s) replaces the text and
					// font of the "Used" entry. The same row with Index 2 fails the check and is
					// skipped.
					if(Index < m_cmbSurveillance.Length)
					{
						m_cmbSurveillance[Index].Text = strLang;
						m_cmbSurveillance[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("Emer") == 0)				//非常放送機能
				{
					if(Index < m_cmbEmer.Length)
					{
						m_cmbEmer[Index].Text = strLang;
						m_cmbEmer[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("EvMsg") == 0)				//非常放送後のEVメッセージ
				{
					if(Index < m_cmbEvMsg.Length)
					{
						m_cmbEvMsg[Index].Text = strLang;
						m_cmbEvMsg[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("PowerFailure") == 0)		//一斉放送（停電時）
				{
					if(Index < m_cmbPowerFailure.Length)
					{
						m_cmbPowerFailure[Index].Text = strLang;
						m_cmbPowerFailure[Index].FontNo = FontNo;
					}
				}
			}
			// Unmatched Label and Button rows, every ComboboxList row and rows with an unknown
			// category all end here.
			return ;
		}
		
		#region IDisposable メンバ

		/// <summary>
		/// vDisposeメソッド
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		
		/// <summary>
		/// リソースを破棄する処理
		/// </summary>
		/// <returns>なし</returns>
		public void Dispose()
		{
			// Passing true marks an explicit call. The virtual overload is empty in this class,
			// but a derived class can release its own resources there.
			Dispose(true);
			// Tells the runtime not to run a finalizer for this instance once it has been disposed
			// explicitly.
			System.GC.SuppressFinalize(this);
		}

		#endregion

		
	}
}
