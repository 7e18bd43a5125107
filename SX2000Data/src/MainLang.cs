/*
 * Holds the caption text and font number for the main window's title variants, menu bar,
 * screen-selection buttons, connection status texts and version dialog. The constructor fills
 * every entry with English defaults. SetLang then overwrites single entries by a category name
 * (Title, Menu, Button Main, Button Event, Button Pattern, Button Utility, Version, Status) and an
 * item key within that category. Every caption is a public LangInfo field that callers read
 * directly, so an entry that SetLang never names keeps its default. Dispose releases nothing of
 * its own.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SX2000Data
{
	/// <summary>
	/// Main画面のCSVで使用する言語情報を保持するクラスです。
	/// </summary>
	public class MainLang : System.IDisposable
	{
		/// <summary>
		/// フォームタイトル
		/// </summary>
		public LangInfo Title;
		/// <summary>
		/// フォームタイトル(スーパーユーザー)
		/// </summary>
		public LangInfo TitleSuperuser;
		/// <summary>
		/// フォームタイトル(読込み専用)
		/// </summary>
		public LangInfo TitleReadonly;
		/// <summary>
		/// メニューバー "ファイル"
		/// </summary>
		public LangInfo MenuFile;
		/// <summary>
		/// メニューバー "ファイル" - "新規作成"
		/// </summary>
		public LangInfo MenuNew;
		/// <summary>
		/// メニューバー "ファイル" - "開く"
		/// </summary>
		public LangInfo MenuOpen;
		/// <summary>
		/// メニューバー "ファイル" - "保存"
		/// </summary>
		public LangInfo MenuSave;
		/// <summary>
		/// メニューバー "ファイル" - "出力"
		/// </summary>
		public LangInfo MenuOutput;
		/// <summary>
		/// メニューバー "ファイル" - "出力" - "設定データ"
		/// </summary>
		public LangInfo MenuOutputCsv;
		/// <summary>
		/// メニューバー "ファイル" - "出力" - "RMラベル"
		/// </summary>
		public LangInfo MenuOutputLabel;
		/// <summary>
		/// メニューバー "ファイル" - "終了"
		/// </summary>
		public LangInfo MenuExit;
		/// <summary>
		/// メニューバー "ビュー"
		/// </summary>
		public LangInfo MenuView;
		/// <summary>
		/// メニューバー "ビュー" - "基本設定"
		/// </summary>
		public LangInfo MenuBasicSetting;
		/// <summary>
		/// メニューバー "ビュー" - "システム設定"
		/// </summary>
		public LangInfo MenuSystemSetting;
		/// <summary>
		/// メニューバー "ビュー" - "監視機能設定"
		/// </summary>
		public LangInfo MenuSurveillanceSetting;
		/// <summary>
		/// メニューバー "ビュー" - "優先順位設定"
		/// </summary>
		public LangInfo MenuPrioritySetting;
		/// <summary>
		/// メニューバー "ビュー" - "パターン設定"
		/// </summary>
		public LangInfo MenuPatternSetting;
		/// <summary>
		/// メニューバー "ビュー" - "イベント設定"
		/// </summary>
		public LangInfo MenuEventSetting;
		/// <summary>
		/// メニューバー "ビュー" - "ユーティリティ"
		/// </summary>
		public LangInfo MenuUtility;
		/// <summary>
		/// メニューバー "ビュー" - "ModuleBox"
		/// </summary>
		public LangInfo MenuModuleBox;
		/// <summary>
		/// メニューバー "ビュー" - "RMBox"
		/// </summary>
		public LangInfo MenuRMBox;
		/// <summary>
		/// メニューバー "ビュー" - "UnitBox"
		/// </summary>
		public LangInfo MenuUnitBox;
		/// <summary>
		/// メニューバー "ヘルプ"
		/// </summary>
		public LangInfo MenuHelp;
		/// <summary>
		/// メニューバー "ヘルプ" - "バージョン情報"
		/// </summary>
		public LangInfo MenuVersion;
		/// <summary>
		/// メニューバー "通信"
		/// </summary>
		public LangInfo MenuConnection;
		/// <summary>
		/// メニューバー "通信" - "接続"
		/// </summary>
		public LangInfo MenuConnect;
		/// <summary>
		/// メニューバー "通信" - "切断"
		/// </summary>
		public LangInfo MenuCut;
		/// <summary>
		/// メニューバー "通信" - "SX-2000基板CF[SX→PC]"
		/// </summary>
		public LangInfo MenuCfread;
		/// <summary>
		/// メニューバー "通信" - "SX-2000基板CF[PC→SX]"
		/// </summary>
		public LangInfo MenuCfwrite;
		/// <summary>
		/// メニューバー "通信" - "設定情報の受信"
		/// </summary>
		public LangInfo MenuConfigurationRcv;
		/// <summary>
		/// メニューバー "通信" - "全ログファイルの受信"
		/// </summary>
		public LangInfo MenuAllLogRcv;
		/// <summary>
		/// ボタン "基本設定"
		/// </summary>
		public LangInfo BtnMainBasic;
		/// <summary>
		/// ボタン "システム設定"
		/// </summary>
		public LangInfo BtnMainSystem;
		/// <summary>
		/// ボタン "監視機能設定"
		/// </summary>
		public LangInfo BtnMainSurveil;
		/// <summary>
		/// ボタン "優先順位設定"
		/// </summary>
		public LangInfo BtnMainPriority;
		/// <summary>
		/// ボタン "パターン設定"
		/// </summary>
		public LangInfo BtnMainPattern;
		/// <summary>
		/// ボタン "イベント設定"
		/// </summary>
		public LangInfo BtnMainEvent;
		/// <summary>
		/// ボタン "ユーティリティ"
		/// </summary>
		public LangInfo BtnMainUtility;
		/// <summary>
		/// ボタン "戻る"
		/// </summary>
		public LangInfo BtnMainBack;
		/// <summary>
		/// ボタン "システムイベント"
		/// </summary>
		public LangInfo BtnEvSystem;
		/// <summary>
		/// ボタン "SMイベント"
		/// </summary>
		public LangInfo BtnEvSM;
		/// <summary>
		/// ボタン "AIイベント"
		/// </summary>
		public LangInfo BtnEvAI;
		/// <summary>
		/// ボタン "AOイベント"
		/// </summary>
		public LangInfo BtnEvAO;
		/// <summary>
		/// ボタン "RMイベント"
		/// </summary>
		public LangInfo BtnEvRM;
		/// <summary>
		/// ボタン "CIイベント"
		/// </summary>
		public LangInfo BtnEvCI;
		/// <summary>
		/// ボタン "出力ゾーン"
		/// </summary>
		public LangInfo BtnPtnZone;
		/// <summary>
		/// ボタン "BGM"
		/// </summary>
		public LangInfo BtnPtnBGM;
		/// <summary>
		/// ボタン "一斉放送"
		/// </summary>
		public LangInfo BtnPtnPage;
		/// <summary>
		/// ボタン "制御出力"
		/// </summary>
		public LangInfo BtnPtnOutput;
		/// <summary>
		/// ボタン "非常放送シーケンス"
		/// </summary>
		public LangInfo BtnPtnSeq;
		/// <summary>
		/// ボタン "非常放送パターン"
		/// </summary>
		public LangInfo BtnPtnSeqPtn;
		/// <summary>
		/// ボタン "故障出力"
		/// </summary>
		public LangInfo BtnPtnFail;
		/// <summary>
		/// ボタン "ログファイル"
		/// </summary>
		public LangInfo BtnUtlFileLog;
		/// <summary>
		/// ボタン "オンラインログ"
		/// </summary>
		public LangInfo BtnUtlOnlineLog;
		/// <summary>
		/// ボタン "システム状態"
		/// </summary>
		public LangInfo BtnUtlSystemStatus;
		/// <summary>
		/// ボタン "音声入出力状態"
		/// </summary>
		public LangInfo BtnUtlRootingStatus;
		/// <summary>
		/// ボタン "制御入出力状態"
		/// </summary>
		public LangInfo BtnUtlControlStatus;
		/// <summary>
		/// ステータス
		/// </summary>
		public LangInfo StatusConnect;
		/// <summary>
		/// ステータス
		/// </summary>
		public LangInfo StatusUnConnect;
		/// <summary>
		/// ステータス
		/// </summary>
		public LangInfo StatusWaitConnect;
		/// <summary>
		/// [バージョン情報]フォームタイトル
		/// </summary>
		public LangInfo VersionTitle;
		/// <summary>
		/// [バージョン情報]バージョン情報
		/// </summary>
		public LangInfo VersionVersion;
		/// <summary>
		/// [バージョン情報]著作権情報
		/// </summary>
		public LangInfo VersionCopyRight;
		/// <summary>
		/// [バージョン情報]OKボタン
		/// </summary>
		public LangInfo VersionOKButton;

		/// <summary>
		/// インスタンス生成時の初期化
		/// </summary>
		public MainLang()
		{
			// These defaults stand until SetLang replaces them, and any entry the language data
			// never names keeps the text given here. TitleSuperuser and TitleReadonly are separate
			// entries from Title and are replaced on their own.
			Title = new LangInfo("SX-2000 Management tool",LangFontSet.Default);
			TitleSuperuser = new LangInfo("(Superuser)",LangFontSet.Default);
			TitleReadonly = new LangInfo("(Readonly)",LangFontSet.Default);
			// An ampersand in menu text marks the next letter as the Windows Forms access key.
			// Translated text therefore needs its own & to keep a keyboard shortcut. Captions such
			// as "Data output(&P)" use the form where the key letter sits in brackets after the
			// words.
			MenuFile = new LangInfo("&File",LangFontSet.Default);
			MenuNew = new LangInfo("&New",LangFontSet.Default);
			MenuOpen = new LangInfo("&Open",LangFontSet.Default);
			MenuSave = new LangInfo("&Save",LangFontSet.Default);
			MenuOutput = new LangInfo("Data output(&P)",LangFontSet.Default);
			MenuOutputCsv = new LangInfo("Setting data(&C)",LangFontSet.Default);
			MenuOutputLabel = new LangInfo("RM label(&L)",LangFontSet.Default);
			MenuExit = new LangInfo("&Exit",LangFontSet.Default);
			MenuView = new LangInfo("&View",LangFontSet.Default);
			MenuBasicSetting = new LangInfo("&Basic settings",LangFontSet.Default);
			MenuSystemSetting = new LangInfo("&System settings",LangFontSet.Default);
			MenuSurveillanceSetting = new LangInfo("Surveillance settings(&V)",LangFontSet.Default);
			MenuPrioritySetting = new LangInfo("&Priority settings",LangFontSet.Default);
			MenuPatternSetting = new LangInfo("Pattern settings(&A)",LangFontSet.Default);
			MenuEventSetting = new LangInfo("&Event settings",LangFontSet.Default);
			MenuUtility = new LangInfo("&Utility",LangFontSet.Default);
			MenuModuleBox = new LangInfo("&Module box",LangFontSet.Default);
			MenuRMBox = new LangInfo("&RM box",LangFontSet.Default);
			MenuUnitBox = new LangInfo("&Unit box",LangFontSet.Default);
			MenuHelp = new LangInfo("&Help",LangFontSet.Default);
			MenuVersion = new LangInfo("Version(&A)",LangFontSet.Default);
			MenuConnection = new LangInfo("&Communication",LangFontSet.Default);
			MenuConnect = new LangInfo("&Connect",LangFontSet.Default);
			MenuCut = new LangInfo("&Disconnect",LangFontSet.Default);
			MenuCfread = new LangInfo("SX CF Online read [SX->PC] (&R)",LangFontSet.Default);
			MenuCfwrite = new LangInfo("SX CF Online write [PC->SX] (&W)",LangFontSet.Default);
			MenuConfigurationRcv = new LangInfo("Receive configuration (&S)",LangFontSet.Default);
			MenuAllLogRcv = new LangInfo("Receive all log files (&L)",LangFontSet.Default);
			// The eight main screen buttons pass the literal 2 as the second LangInfo argument,
			// where the other entries pass LangFontSet.Default. Their starting font setting
			// therefore differs from the rest until a row from SetLang overwrites FontNo.
			BtnMainBasic = new LangInfo("Basic settings",2);
			BtnMainSystem = new LangInfo("System settings",2);
			BtnMainSurveil = new LangInfo("Surveil- lance settings",2);
			BtnMainPriority = new LangInfo("Priority settings",2);
			BtnMainPattern = new LangInfo("Pattern settings",2);
			BtnMainEvent = new LangInfo("Event settings",2);
			BtnMainUtility = new LangInfo("Utility",2);
			BtnMainBack = new LangInfo("Back",2);
			BtnEvSystem = new LangInfo("System event",LangFontSet.Default);
			BtnEvSM = new LangInfo("SM event",LangFontSet.Default);
			BtnEvAI = new LangInfo("AI event",LangFontSet.Default);
			BtnEvAO = new LangInfo("AO event",LangFontSet.Default);
			BtnEvRM = new LangInfo("RM event",LangFontSet.Default);
			BtnEvCI = new LangInfo("CI event",LangFontSet.Default);
			BtnPtnZone = new LangInfo("Output zone",LangFontSet.Default);
			BtnPtnBGM = new LangInfo("BGM",LangFontSet.Default);
			BtnPtnPage = new LangInfo("General broadcast",LangFontSet.Default);
			BtnPtnOutput = new LangInfo("Control output",LangFontSet.Default);
			BtnPtnSeq = new LangInfo("Emergency sequence",LangFontSet.Default);
			BtnPtnSeqPtn = new LangInfo("Emergency broadcast",LangFontSet.Default);
			BtnPtnFail = new LangInfo("Failure output",LangFontSet.Default);
			BtnUtlFileLog = new LangInfo("Log file",LangFontSet.Default);
			BtnUtlOnlineLog = new LangInfo("Online log",LangFontSet.Default);
			BtnUtlSystemStatus = new LangInfo("System status",LangFontSet.Default);
			BtnUtlRootingStatus = new LangInfo("Audio in/out status",LangFontSet.Default);
			BtnUtlControlStatus = new LangInfo("Control in/out status",LangFontSet.Default);
			// SetLang replaces these three status texts under the Status category, with the keys
			// Connect, Unconnect and WaitConnect.
			StatusConnect = new LangInfo("Connection",LangFontSet.Default);
			StatusUnConnect = new LangInfo("切断",LangFontSet.Default);
			StatusWaitConnect = new LangInfo("SM busy",LangFontSet.Default);
			// These version dialog captions are replaced under the Version category, which is
			// separate from the Version key of the Menu category.
			VersionTitle = new LangInfo("Version",LangFontSet.Default);
			VersionVersion = new LangInfo("SX-2000 Management tool version",LangFontSet.Default);
			VersionCopyRight = new LangInfo("Copyright (C) 2010 MELDARIA Corporation. All rights reserved.",LangFontSet.Default);
			VersionOKButton = new LangInfo("OK",LangFontSet.Default);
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
			// Name1 picks the category and Name2 the item, both compared with the case-sensitive
			// String.CompareTo. A null Name1 throws NullReferenceException. A row whose names
			// match no branch leaves every caption unchanged. Title rows do not return early; they
			// reach the end of the method through the else-if chain, which has the same effect.
			if(Name1.CompareTo("Title") == 0)				//フォームタイトル
			{
				// Within Title, an empty key means the main window title itself, so such a row
				// must leave Name2 empty rather than writing Title. Superuser and Readonly choose
				// the other two title entries. A null Name2 throws here when Length is read.
				if(Name2.Length == 0)
				{
					Title.Text = strLang;
					Title.FontNo = FontNo;
				}
				else
				{
					if(Name2.CompareTo("Superuser") == 0)	//スーパーユーザー
					{
						TitleSuperuser.Text = strLang;
						TitleSuperuser.FontNo = FontNo;
					}
					else if(Name2.CompareTo("Readonly") == 0)	//読込み専用
					{
						TitleReadonly.Text = strLang;
						TitleReadonly.FontNo = FontNo;
					}
				}
			}
			else if(Name1.CompareTo("Menu") == 0)
			{
				// Most Menu keys equal the field name without the Menu prefix; for example, Cfread
				// sets MenuCfread. Each match returns at once.
				if(Name2.CompareTo("File") == 0)			//ファイル
				{
					MenuFile.Text = strLang;
					MenuFile.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("New") == 0)		//新規作成
				{
					MenuNew.Text = strLang;
					MenuNew.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Open") == 0)		//開く
				{
					MenuOpen.Text = strLang;
					MenuOpen.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Save") == 0)		//保存
				{
					MenuSave.Text = strLang;
					MenuSave.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Output") == 0)		//データ出力
				{
					MenuOutput.Text = strLang;
					MenuOutput.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OutputCsv") == 0)	//設定データ
				{
					MenuOutputCsv.Text = strLang;
					MenuOutputCsv.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OutputLabel") == 0)//RMラベル
				{
					MenuOutputLabel.Text = strLang;
					MenuOutputLabel.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Exit") == 0)		//終了
				{
					// FontNo is set before Text in this branch. Both values come from the same
					// row, so the result matches the other branches.
					MenuExit.FontNo = FontNo;
					MenuExit.Text = strLang;
					return ;
				}
				else if(Name2.CompareTo("View") == 0)		//ビュー
				{
					MenuView.Text = strLang;
					MenuView.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("BasicSetting") == 0)	//基本設定
				{
					MenuBasicSetting.Text = strLang;
					MenuBasicSetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SystemSetting") == 0)	//システム設定
				{
					MenuSystemSetting.Text = strLang;
					MenuSystemSetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SurveillanceSetting") == 0)	//監視機能設定
				{
					MenuSurveillanceSetting.Text = strLang;
					MenuSurveillanceSetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("PrioritySetting") == 0)	//優先順位設定
				{
					MenuPrioritySetting.Text = strLang;
					MenuPrioritySetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("PatternSetting") == 0)	//パターン設定
				{
					MenuPatternSetting.Text = strLang;
					MenuPatternSetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("EventSetting") == 0)	//イベント設定
				{
					MenuEventSetting.Text = strLang;
					MenuEventSetting.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Utility") == 0)	//ユーティリティ
				{
					MenuUtility.Text = strLang;
					MenuUtility.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("ModuleBox") == 0)	//ModuleBox
				{
					MenuModuleBox.Text = strLang;
					MenuModuleBox.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("RMBox") == 0)	//RMBox
				{
					MenuRMBox.Text = strLang;
					MenuRMBox.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("UnitBox") == 0)	//UnitBox
				{
					MenuUnitBox.Text = strLang;
					MenuUnitBox.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Help") == 0)		//ヘルプ
				{
					MenuHelp.Text = strLang;
					MenuHelp.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Version") == 0)	//バージョン情報
				{
					MenuVersion.Text = strLang;
					MenuVersion.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Connection") == 0)	//通信
				{
					// Connection is the communication menu itself. Connect and Cut are its items,
					// and Cut sets the entry whose default is "&Disconnect".
					MenuConnection.Text = strLang;
					MenuConnection.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Connect") == 0)	//接続
				{
					MenuConnect.Text = strLang;
					MenuConnect.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Cut") == 0)	//切断
				{
					MenuCut.Text = strLang;
					MenuCut.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Cfread") == 0)	//基板CF[SX→PC]
				{
					MenuCfread.Text = strLang;
					MenuCfread.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Cfwrite") == 0)	//基板cf[PC→SX]
				{
					MenuCfwrite.Text = strLang;
					MenuCfwrite.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("ConfigurationRcv") == 0)	//設定情報の受信
				{
					MenuConfigurationRcv.Text = strLang;
					MenuConfigurationRcv.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("AllLogRcv") == 0)	//全ログファイルの受信
				{
					MenuAllLogRcv.Text = strLang;
					MenuAllLogRcv.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Button Main") == 0)
			{
				// Keys repeat across categories, so Name1 must match exactly. System here sets
				// BtnMainSystem, but under Button Event it sets BtnEvSystem, and Utility under
				// Menu sets MenuUtility. A row here also replaces FontNo, so the starting value 2
				// does not outlast a matching row.
				if(Name2.CompareTo("Basic") == 0)			//基本設定
				{
					BtnMainBasic.Text = strLang;
					BtnMainBasic.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("System") == 0)		//システム設定
				{
					BtnMainSystem.Text = strLang;
					BtnMainSystem.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Surveil") == 0)	//監視機能設定
				{
					BtnMainSurveil.Text = strLang;
					BtnMainSurveil.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Priority") == 0)	//優先順位設定
				{
					BtnMainPriority.Text = strLang;
					BtnMainPriority.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Pattern") == 0)	//パターン設定
				{
					BtnMainPattern.Text = strLang;
					BtnMainPattern.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Event") == 0)		//イベント設定
				{
					BtnMainEvent.Text = strLang;
					BtnMainEvent.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Utility") == 0)	//ユーティリティ
				{
					BtnMainUtility.Text = strLang;
					BtnMainUtility.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Back") == 0)		//戻る
				{
					BtnMainBack.Text = strLang;
					BtnMainBack.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Button Event") == 0)
			{
				// Event button keys are the bare source names; for example, SM updates BtnEvSM and
				// CI updates BtnEvCI.
				if(Name2.CompareTo("System") == 0)			//システムイベント
				{
					BtnEvSystem.Text = strLang;
					BtnEvSystem.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SM") == 0)			//SMイベント
				{
					BtnEvSM.Text = strLang;
					BtnEvSM.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("AI") == 0)			//AIイベント
				{
					BtnEvAI.Text = strLang;
					BtnEvAI.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("AO") == 0)			//AOイベント
				{
					BtnEvAO.Text = strLang;
					BtnEvAO.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("RM") == 0)			//RMイベント
				{
					BtnEvRM.Text = strLang;
					BtnEvRM.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("CI") == 0)			//CIイベント
				{
					BtnEvCI.Text = strLang;
					BtnEvCI.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Button Pattern") == 0)
			{
				// Several Pattern keys are spelled differently from their fields: Sequence sets
				// BtnPtnSeq, SeqPattern sets BtnPtnSeqPtn and Failoutput sets BtnPtnFail. Output
				// in this category sets BtnPtnOutput, not MenuOutput.
				if(Name2.CompareTo("Zone") == 0)			//出力ゾーン
				{
					BtnPtnZone.Text = strLang;
					BtnPtnZone.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("BGM") == 0)			//BGM
				{
					BtnPtnBGM.Text = strLang;
					BtnPtnBGM.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Page") == 0)			//一斉放送
				{
					BtnPtnPage.Text = strLang;
					BtnPtnPage.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Output") == 0)			//制御出力
				{
					BtnPtnOutput.Text = strLang;
					BtnPtnOutput.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Sequence") == 0)		//非常放送シーケンス
				{
					BtnPtnSeq.Text = strLang;
					BtnPtnSeq.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SeqPattern") == 0)		//非常放送パターン
				{
					BtnPtnSeqPtn.Text = strLang;
					BtnPtnSeqPtn.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Failoutput") == 0)		//故障出力
				{
					BtnPtnFail.Text = strLang;
					BtnPtnFail.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Button Utility") == 0)
			{
				// The key RootingStatus sets the audio in/out status button, and ControlStatus
				// sets the control in/out one.
				if(Name2.CompareTo("FileLog") == 0)				//ログファイル
				{
					BtnUtlFileLog.Text = strLang;
					BtnUtlFileLog.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OnlineLog") == 0)		//オンラインログ
				{
					BtnUtlOnlineLog.Text = strLang;
					BtnUtlOnlineLog.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("SystemStatus") == 0)	//システム状態
				{
					BtnUtlSystemStatus.Text = strLang;
					BtnUtlSystemStatus.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("RootingStatus") == 0)	//音声入出力状態
				{
					BtnUtlRootingStatus.Text = strLang;
					BtnUtlRootingStatus.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("ControlStatus") == 0)	//制御入出力状態
				{
					BtnUtlControlStatus.Text = strLang;
					BtnUtlControlStatus.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Version") == 0)
			{
				// Under Version, the keys Title and Version reach the dialog entries VersionTitle
				// and VersionVersion, not the window Title or MenuVersion.
				if(Name2.CompareTo("Title") == 0)			//フォームタイトル
				{
					VersionTitle.Text = strLang;
					VersionTitle.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Version") == 0)	//バージョン情報
				{
					VersionVersion.Text = strLang;
					VersionVersion.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("CopyRight") == 0)	//著作権情報
				{
					VersionCopyRight.Text = strLang;
					VersionCopyRight.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("OKButton") == 0)	//OKボタン
				{
					VersionOKButton.Text = strLang;
					VersionOKButton.FontNo = FontNo;
					return ;
				}
			}
			else if(Name1.CompareTo("Status") == 0)
			{
				// Connect here sets StatusConnect, whereas Connect under Menu sets MenuConnect.
				// Unconnect sets StatusUnConnect, and WaitConnect sets the entry whose default is
				// "SM busy".
				if(Name2.CompareTo("Connect") == 0)			//接続中
				{
					StatusConnect.Text = strLang;
					StatusConnect.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("Unconnect") == 0)	//切断
				{
					StatusUnConnect.Text = strLang;
					StatusUnConnect.FontNo = FontNo;
					return ;
				}
				else if(Name2.CompareTo("WaitConnect") == 0)	//SM通信中
				{
					StatusWaitConnect.Text = strLang;
					StatusWaitConnect.FontNo = FontNo;
					return ;
				}
			}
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
			// Passing true marks an explicit call. The virtual overload is empty here, but a
			// derived class can free its own resources there.
			Dispose(true);
			// Keeps the runtime from running a finalizer for this instance after an explicit
			// Dispose.
			System.GC.SuppressFinalize(this);
		}

		#endregion

		
	}
	
}
