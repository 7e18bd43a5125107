/*
 * Builds and starts the main settings window of the SX2000 program, which hosts the settings,
 * pattern, event and utility screens in panels under a menu strip and a row of round buttons. The
 * constructor runs in a fixed order. It creates the designer controls, records which sub-screen
 * each section opens first, takes the SM data from CurrentDatas, localizes the text and creates
 * the child windows. It then sets up the FTP helper, the basic and surveillance defaults and the
 * TCP event handlers. Last, it stores the current SynchronizationContext in
 * Synchronized.m_SynchroContext, after InitializeComponent has created controls on the UI thread.
 * ReleaseResources does the cleanup: it deletes the working directory and then disposes the
 * designer components.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Ctrl;
using SX2000Basic;
using SX2000System;
using SX2000Surveil;
using SX2000Priority;
using System.Threading;
using SX2000Data;
using SX2000Etc;
using SX2000Event;
using SX2000Com;
using SX2000Ptn;
using SX2000Utl;





namespace SX2000Main
{
    /// <summary>
    /// メイン画面。
    /// </summary>
    public partial class MainForm : Form
    {


        /// <summary>
        /// Both fields are public, so code that holds the form can reach them; the constructor
        /// never assigns them, so they stay null until something else sets them.
        /// </summary>
        public SX2000Com.CComm m_CComm;
        public SX2000Com.Data m_SetData;

        /// <summary>
        /// Created in the constructor before InitControl runs. Its Complete event goes to
        /// DeleteDialog and its Progress event goes to ProgressIndicatorCont; both handlers use the
        /// same CompleteEventHandler delegate type.
        /// </summary>
        public SX2000Com.FtpReadWrite ftp1;
        /// <summary>
        /// Assigned from CurrentDatas.SM in the constructor, after InitializeComponent and before
        /// SetLang and CreateChildWindow run.
        /// </summary>
        private SX2000Data.SX2000SM m_SMData;         // 管理局設定データ

        /// <summary>
        /// 表示中画面。
        /// </summary>
        private SX2000Win m_ShowWin;
        /// <summary>
        /// 最後に開いていた画面（パターン設定）。
        /// </summary>
        private SX2000Win m_PrePattern;
        /// <summary>
        /// 最後に開いていた画面（イベント設定：管理局イベント）。
        /// </summary>
        private SX2000Win m_PreEvent;
        /// <summary>
        /// 最後に開いていた画面（ユーティリティ：ファイルログ）。
        /// </summary>
        private SX2000Win m_PreUtility;
        /// データファイルオープン用（カレント、エクセル）
        private OpenFileDialog OpenDialog;
        /// データファイルセーブ用（カレント、バックアップ）
        private SaveFileDialog SaveDialog;
        /// CSVファイル保存用
        private SaveFileDialog CsvDialog;

        /// リムラベルファイル保存用
        private SaveFileDialog RmLabelDialog;

        /// <summary>
        /// The constructor does not set either field, so they start as null and false.
        /// </summary>
        private string SrcFileName;
        private bool CancelFlag;

        /// <summary>
        /// This instance is separate from the shared CommSM.TCP object; only its Complete event is
        /// handled here, by TCP_Complete.
        /// </summary>
        private SX2000Com.TcpSM m_Tcp;                     // TCP/IP通信インターフェース
        /// <summary>
        /// Created last among the communication objects, and the constructor attaches no handlers
        /// to it.
        /// </summary>
        private SX2000Com.TcpConnectSM m_Connect;          // TCPコネクション通信インターフェース

        /// <summary>
        /// These counters are static, so every MainForm instance shares them for the life of the
        /// process; until something assigns them they hold 0.
        /// </summary>
        private static int ConnectState;// 接続状態
        private static int CFONLINERCV;// Collect Fileを受ける
        private static int CFONLINESND;// Collect Fileを送る
        private static int ALLLOGRCV;//全ログ　受信
        private static int EVDOWNLORD;// イベントをダウンロードする
        // フォルダーブラウザダイアログ
        FolderBrowserDialog folderBrowserDialog1;

        #region 接続状態

        /// <summary>ファイル受け取り用</summary>
        private static string gFileNameWrite;

        /// <summary>
        /// Unlike gFileNameWrite, which is static and shared, this name belongs to each form
        /// instance.
        /// </summary>
        private string g_FileNamePcSave;

        /// <summary>ファイル受け取り用</summary>
        private string g_FileNamePcSaveEv;

        /// <summary>TCP/IP通信エラーカウント</summary>
        private static int ConnectError;

        /// <summary>データ保存フラグ</summary>
        private static bool b_SaveSetting;

        /// <summary>Plus2007オープン後のコマンドによる処理の分割用</summary>
        private static int g_2007OpenNextCmd;

        #endregion

        /// <summary>
        /// 進捗ダイアログ。
        /// </summary>
        private SX2000Ctrl.PrgDialog dlg = null;
        /// <summary>
        /// エラーダイアログ１。
        /// </summary>
        SX2000Ctrl.MsgDialog m_dlgConnectError = null;
        /// <summary>
        /// エラーダイアログ２。
        /// </summary>
        SX2000Ctrl.MsgDialog m_dlgConnectError2 = null;
        /// <summary>
        /// ダイアログ表示時間計算用。
        /// </summary>
        private DateTime m_FirstErrorTime = new DateTime();
        /// <summary>
        /// ファイルＦＴＰ転送モード。
        /// </summary>
        private EnumFtpMode m_FtpMode;


        #region コントロールの定義
        /// <summary>
        /// This is a Windows Forms timer, so its ticks run on the UI thread and may touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer DlgTimer;
        // 親ウィンドウ
        private SX2000Basic.UctlBaseSetting uctlBaseSetting;            // 基本設定
        // System
        private SX2000System.SysConf    uctlSysConf;                    // システム構成
        private SX2000System.SMUnit     uctlSMUnit;                     // 管理局の設定
        private SX2000System.AIUnit     uctlAIUnit;                     // 制御入力ユニットの設定
        private SX2000System.AOUnit     uctlAOUnit;                     // 制御出力ユニットの設定
        private SX2000System.CIUnit     uctlCIUnit;                     // 接点入力ユニットの設定
        private SX2000System.COUnit     uctlCOUnit;                     // 接点出力ユニットの設定
        private SX2000System.RMUnit     uctlRMConf;                     // リモコンの設定
        // Surveillance
        private SX2000Surveil.UctlSurvSetting uctlSurvSetting;          // 監視設定
        // Priority
        private SX2000Priority.PrioritySetting uctlPrioritySetting;     // 割り込み優先設定
        private SX2000Priority.SortDisp uctlSortDisp;                   // 割り込み優先順表示
        // Pattern
        private SX2000Ptn.ZonePtn       ZonePtn;                        // ゾーンパターン
        private SX2000Ptn.BGMPtn        BGMPtn;                         // BGMパターン
        private SX2000Ptn.PagePtn       PagePtn;                        // 呼出しパターン
        private SX2000Ptn.CtrlOutPtn    CtrlOutPtn;                     // 制御出力パターン
        private SX2000Ptn.EMSeqSound    EMSeqSound;                     // 通報音声シーケンス
        private SX2000Ptn.EMSeqPtn      EMSeqPtn;                       // 通報シーケンスパターン
        private SX2000Ptn.FailOutPtn    FailOutPtn;                     // 故障出力パターン
        // Event
        private SX2000Event.UctlAICtrlInEv uctlAICtrlInEv;             // 制御入力ユニット入力イベント設定
        private SX2000Event.UctlAOCtrlInEv uctlAOCtrlInEv;              // 制御出力ユニット入力イベント設定
        private SX2000Event.UctlCICtrlInEv uctlCICtrlInEv;              // 接点入力ユニット入力イベント設定
        private SX2000Event.UctlRMFuncInEv uctlRMFuncInEv;              // リモコン機能イベント設定
        private SX2000Event.UctlSMCtrlInEv uctlSMCtrlInEv;              // 管理局操作入力イベント設定
        private SX2000Event.UctlSystemEv   uctlSystemEv;                // システムイベント設定

        // Utility
        private SX2000Utl.History       History;                        // 鳴動履歴
        private SX2000Utl.OnlineLog     OnlineLog;                      // オンラインログ
        private SX2000Utl.SystemState   SystemState;                    // システム状態
        private SX2000Utl.RootingState  RootingState;                   // ルーティング状態
        private SX2000Utl.CtrlState     CtrlState;                      // ユニット制御状態

        /// <summary>
        /// Like dlg and m_PrgDlg, this is a progress dialog, but it has no explicit initializer; as
        /// a reference field it is still null until assigned.
        /// </summary>
        private SX2000Ctrl.PrgDialog dlg_IPchange;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLbl;


        /// <summary>
        /// Starts as null on purpose, so code can test for null to see whether a progress dialog is
        /// open.
        /// </summary>
        private SX2000Ctrl.PrgDialog m_PrgDlg = null;
        private ToolStripStatusLabel toolStripStatusLblStatus;
        #endregion
        #region メニューストリップ
/// <summary>
/// メインウィンドウメニュー
/// </summary>
        private MenuStrip menuStripMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem OutputToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ExitToolStripMenuItem;
        private ToolStripMenuItem basicSettingToolStripMenuItem;
        private ToolStripMenuItem systemSettingToolStripMenuItem;
        private ToolStripMenuItem prioritySettingToolStripMenuItem;
        private ToolStripMenuItem eventSettingToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem sxtopcToolStripMenuItem;
        private ToolStripMenuItem ViewToolStripMenuItem;
        private ToolStripMenuItem UnitBoxToolStripMenuItem;
        private ToolStripMenuItem ModuleBoxToolStripMenuItem;
        #endregion
        #region ピクチャボックス
        private PictureBox pictureBox2;// ヘッダの背景画像を表示するものです。
        private PictureBox pictBaseSetting;
        private PictureBox pictSystemConf;
        private PictureBox pictPrioritySetting;
        private PictureBox pictPattern;
        #endregion
        private Panel pnForm;
        private RoundButton btnBasic;
        private RoundButton btnSystem;
        private RoundButton btnSurveil;
        private RoundButton btnPriority;
        private RoundButton btnPattern;
        private RoundButton btnEvent;
        private RoundButton btnBack;
        private Panel pnlWin;
        private Panel pnlEvent;
        private RoundButton btnSysEvent;
        private RoundButton btnCIEvent;
        private RoundButton btnRMEvent;
        private RoundButton btnAOEvent;
        private RoundButton btnAIEvent;
        private RoundButton btnSMEvent;
        private ToolStripMenuItem TranceToolStripMenuItem;
        private ToolStripMenuItem SurveillanceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private Panel pnlPattern;

        private RoundButton btnCtrlOut;
        private RoundButton btnPage;
        private RoundButton btnBGM;
        private RoundButton btnOutZone;
        private RoundButton btnEmSeq;
        private RoundButton btnEmSeqPtn;
        private PictureBox picLine2;
        private PictureBox picLine1;
        private PictureBox picLine3;
        private PictureBox picLine4;
        private ToolStripMenuItem ptnSettingToolStripMenuItem;

        private ToolStripMenuItem RMBoxToolStripMenuItem;
        private RoundButton btnUtil;
        private ToolStripMenuItem DataOutToolStripMenuItem;
        private ToolStripMenuItem RMOutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;

        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem UtilityToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Each long-running operation has its own ProgressWorker field, so two operations never
        /// share a worker.
        /// </summary>
        private ProgressWorker prgsWorkerRead;
        private ProgressWorker prgsWorkerWrite;
        private ProgressWorker prgsWorkerRM;
        private ProgressWorker prgsWorker1Read;
        private ProgressWorker prgsWorkerCSV;
        private Panel pnlUtility;
        private PictureBox pictureBox1;
        private RoundButton btnRootingState;
        private RoundButton btnSysState;
        private RoundButton btnOnlineLog;
        private RoundButton btnFileLog;
        private RoundButton btnCtrlState;
        private ToolStripMenuItem pctosxToolStripMenuItem;
        private ToolStripMenuItem configReceptToolStripMenuItem;
        private ToolStripMenuItem allLogToolStripMenuItem;
        private RoundButton btnFailOut;
        private ToolStripMenuItem debugDToolStripMenuItem;


        //本体接続からの接続IPアドレス先へ接続
        private SX2000Ctrl.IPAddress iPAddress1;


        /// <summary>
        /// コンストラクタ（Ａｐ起動時のデフォルトコンストラクタ）。
        /// </summary>
        public MainForm()
        {
            // This call must run first. The menu, panel, button and picture box fields are
            // assigned only inside it, so any earlier step would find them null.
            InitializeComponent();

            // These are the sub-screens that the pattern, event and utility sections open by
            // default when no other screen has been opened yet. They are the zone pattern, the SM
            // event setting and the file log.
            m_PrePattern = SX2000Win.ZonePattern;
            m_PreEvent = SX2000Win.SMEventSetting;
            m_PreUtility = SX2000Win.FileLog;

            m_SMData = CurrentDatas.SM;

            // テキストのローカライズ化
            SetLang();

            // 子ウィンドウ生成
            CreateChildWindow();

            // ftp1 must be created here, before the lines below subscribe to its Complete and
            // Progress events. If it were created later, those subscriptions would fail with a
            // null reference.
            ftp1 = new SX2000Com.FtpReadWrite();
            InitControl();

            // 基本設定に関する初期値を設定します
            InitComBasicSetting();
            InitSurveillanceSetting();//モニタリング設定を初期化

            // TCP/IP通信クラスのインスタンスを作成し、各イベントを登録
            SX2000Com.CommSM.TCP.Error += new SX2000Com.TcpConnectSM.ErrorEventHandler(TCP_Error);
            // The Error, Receive and Connected handlers are attached to the static CommSM.TCP
            // object, not to m_Connect. This form therefore reacts to whatever that shared
            // connection reports.
            SX2000Com.CommSM.TCP.Receive += new SX2000Com.TcpConnectSM.ReceiveEventHandler(TCP_Receive);
            SX2000Com.CommSM.TCP.Connected += new SX2000Com.TcpConnectSM.ConnectEventHandler(TCP_Connect);


            // m_Tcp is created after the shared handlers are attached; its Complete event is wired
            // right away on the next line.
            m_Tcp = new SX2000Com.TcpSM();

            m_Tcp.Complete += new SX2000Com.TcpSM.CompleteEventHandler(TCP_Complete);
            // Progress reuses the CompleteEventHandler delegate type, so ProgressIndicatorCont
            // must have the same signature as DeleteDialog.
            ftp1.Complete += new SX2000Com.FtpReadWrite.CompleteEventHandler(DeleteDialog);
            ftp1.Progress += new SX2000Com.FtpReadWrite.CompleteEventHandler(ProgressIndicatorCont);

            // Per its comment, this object is the connection to the SMU. It gets no event handlers
            // in the constructor.
            m_Connect = new SX2000Com.TcpConnectSM();                               //接続先（SMU）

            //同期コンテキストを設定
            Synchronized.m_SynchroContext = SynchronizationContext.Current;


        }

        #region 通信処理

        //*******************************************************
        //
        // 通信処理
        //
        //*******************************************************
        #region 終了処理
        private void ReleaseResources()
        {
            // The directory cleanup runs first, before any component is disposed, and it does not
            // depend on whether components exists.
            DeleteDirectory(true);
            // components is the container the designer fills with non-control components such as
            // the timer. It can be null when the designer created none, so the check avoids a null
            // dereference.
            if (components != null)
            {
                // Disposing the container also disposes every component it holds, including the
                // form's Windows Forms timer.
                components.Dispose();
            }
        }
        #endregion
        #endregion



       

    }
}
