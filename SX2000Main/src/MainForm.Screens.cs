/*
 * Sets up the main form's shared state and switches which settings screen fills the central panel.
 * InitControl creates the communication object with default network values and builds the open,
 * save, CSV and remote-label file dialogs with localized titles and filters. It also sets the
 * current screen to None so that the first ShowWin call acts. ShowWin hides the control of the
 * current screen and shows or hides the event, pattern and utility button panels according to
 * where the requested screen falls in the SX2000Win order. It then calls ShowButton to set the
 * top-left buttons and shows the new control. Every range test compares enum values, so the
 * declaration order of SX2000Win decides which panels, buttons and menus appear.
 */
using System;
using System.Drawing;
using System.Xml.Schema;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Com;
using SX2000Data;
using SX2000Basic;
using SX2000Utl;

namespace SX2000Main
{
	/// <summary>
	/// メインフォームクラス
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// 共通データの初期化
        /// </summary>
        void InitControl()
        {
            // 通信クラスのインスタンス作成
            m_CComm = new CComm();	
            // The communication object starts offline, and its network values are all assigned
            // before SetCommData runs.
            m_CComm.Online = false;
            // 画面データの初期化
            m_CComm.IPAdd = "192.168.14.1";
            m_CComm.SubnetMask = "255.255.255.0";
            m_CComm.DefGateway = "0.0.0.0";
            m_CComm.Port = 80;
            m_CComm.ReadTimeout = 3000;
            // SetCommData is called only after the address, mask, gateway, port and timeout are
            // set, so it sees these defaults and not the values of a newly constructed CComm.
            SetCommData();
            // 表示中の画面をNoneにする
			m_ShowWin = SX2000Win.None;

            // ファイルを開くダイアログボックスクラス
            OpenDialog = new OpenFileDialog();
            // Each dialog opens in the user's Personal folder; RestoreDirectory set to true makes
            // the dialog put the process current directory back when it closes, so choosing a file
            // does not change how relative paths resolve elsewhere.
            OpenDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            OpenDialog.Title = Language.Current.Msg.DlgTitleOpen.Text;
            // The filter text comes from the language resources and must use the
            // description|pattern pairs that FileDialog expects, or setting Filter throws
            // ArgumentException.
            OpenDialog.Filter=Language.Current.Msg.get_MsgReading(4).Text;
            // Only the open dialog gets a preset file name; the three save-type dialogs below
            // start without one.
            OpenDialog.FileName=Language.Current.Msg.get_DlgFileName(0).Text;
            OpenDialog.RestoreDirectory=true; 

            // 名前をつけて保存ダイアログボックスクラス
            SaveDialog = new SaveFileDialog();
            SaveDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            SaveDialog.Title = Language.Current.Msg.DlgTitleSave.Text;
            SaveDialog.Filter=Language.Current.Msg.get_MsgWriting(4).Text;		
            // With OverwritePrompt off, the dialog itself never asks before an existing file is
            // replaced; saveFileDialog_FileOk runs when the user confirms a name and can keep the
            // dialog open by setting Cancel on its CancelEventArgs.
            SaveDialog.FileOk+=new CancelEventHandler(this.saveFileDialog_FileOk);
            SaveDialog.OverwritePrompt=false;  
            SaveDialog.RestoreDirectory=true ; 

            // CSV出力クラス
            CsvDialog = new SaveFileDialog();
            CsvDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            CsvDialog.Title = Language.Current.Msg.DlgTitleOutputSetting.Text;
            CsvDialog.Filter = Language.Current.Msg.get_MsgCsvOut(4).Text;
            // The same FileOk handler is attached here, so it receives this dialog as its sender.
            CsvDialog.FileOk += new CancelEventHandler(this.saveFileDialog_FileOk);
            CsvDialog.OverwritePrompt = false;
            CsvDialog.RestoreDirectory = true;

            // 遠隔ラベル出力クラス
            RmLabelDialog = new SaveFileDialog();
            RmLabelDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            RmLabelDialog.Title = Language.Current.Msg.DlgTitleOutputRMLabel.Text;
            RmLabelDialog.Filter = Language.Current.Msg.get_MsgRMLabel(4).Text;
            // This third save-type dialog is wired to the shared handler as well; the three differ
            // only in title and filter text.
            RmLabelDialog.FileOk += new CancelEventHandler(this.saveFileDialog_FileOk);
            RmLabelDialog.OverwritePrompt = false;
            RmLabelDialog.RestoreDirectory = true;
        }

        /// <summary>
        /// 指定した画面を前面に表示する
        /// </summary>
        public void ShowWin(SX2000Win win)
        {
            // Requesting the screen already shown does nothing, so panels, button colours and the
            // remembered group screens stay as they are. Because InitControl sets m_ShowWin to
            // None, the first real request always passes this test.
            if(win != m_ShowWin)
            {
                // 現在表示中のWindowを隠す
                pnlWin.SuspendLayout();
                // Hides the control of the outgoing screen. For screens in the event, pattern and
                // utility groups, it also returns the group button from the pink highlight to the
                // system control colour. None, and any value without a case, hides nothing.
                switch(m_ShowWin)
                {
                    case SX2000Win.BaseSetting:
                        uctlBaseSetting.Visible = false;
                        break;
                    case SX2000Win.Conf:
                        uctlSysConf.Visible = false;
                        break;
                    case SX2000Win.SM:
                        uctlSMUnit.StopSound(); // 外線放送がならないようにストップしておく
                        uctlSMUnit.Visible = false;
                        break;
                    case SX2000Win.AI:
                        uctlAIUnit.Visible = false;
                        break;
                    case SX2000Win.AO:
                        uctlAOUnit.Visible = false;
                        break;
                    case SX2000Win.RmCont:
                        uctlRMConf.Visible = false;
                        break;
                    case SX2000Win.CI:
                        uctlCIUnit.Visible = false;
                        break;
                    case SX2000Win.CO:
                        uctlCOUnit.Visible = false;
                        break;
                    case SX2000Win.Surv:
                        uctlSurvSetting.Visible = false; 
                        break;
                    case SX2000Win.PrioritySetting:
                        uctlPrioritySetting.Visible = false; 
                        break;
                    case SX2000Win.PrioritySort:
                        uctlSortDisp.Visible = false; 
                        break;
                    case SX2000Win.SMEventSetting:
                        uctlSMCtrlInEv.Visible = false;
                        btnSMEvent.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.AIEventSetting:
                        uctlAICtrlInEv.Visible = false;
                        btnAIEvent.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.AOEventSetting:
                        uctlAOCtrlInEv.Visible = false;
                        btnAOEvent.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.RMEventSetting:
                        uctlRMFuncInEv.Visible = false;
                        btnRMEvent.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.CIEventSetting:
                        uctlCICtrlInEv.Visible = false;
                        btnCIEvent.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.SystemEvent:
                        uctlSystemEv.Visible = false;
                        btnSysEvent.BackColor = SystemColors.Control;
                        break;
                    // OutZone has no control of its own, so nothing is hidden here, and the show
                    // switch below shows nothing for it either.
                    case SX2000Win.OutZone:
                        break;
                    case SX2000Win.ZonePattern:
                        ZonePtn.Visible = false;
                        btnOutZone.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.BGM:
                        BGMPtn.Visible = false;
                        btnBGM.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.Page:
                        PagePtn.Visible = false;
                        btnPage.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.CtrlPattern:
                        CtrlOutPtn.Visible = false;
                        btnCtrlOut.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.EmSequence:
                        EMSeqSound.Visible = false;
                        btnEmSeq.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.EmSeqPattern:
                        EMSeqPtn.Visible = false;
                        btnEmSeqPtn.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.FailOutPattern:
                        FailOutPtn.Visible = false;
                        btnFailOut.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.History:
                        History.Visible = false;
                        btnFileLog.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.OnlineLog:
                        OnlineLog.Visible = false;
                        btnOnlineLog.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.SystemState:
                        SystemState.Visible = false;
                        btnSysState.BackColor = SystemColors.Control;
                        break;
                     case SX2000Win.RootingState:
                        RootingState.Visible = false;
                        btnRootingState.BackColor = SystemColors.Control;
                        break;
                    case SX2000Win.CtrlState:
                        CtrlState.Visible = false;
                        btnCtrlState.BackColor = SystemColors.Control;
                        break;
                }
                // m_ShowWin takes the new value before the panel checks, because the pattern-group
                // checks below may replace both win and m_ShowWin with ZonePattern.
                m_ShowWin = win;

                // イベント設定系ボタンの表示/非表示
                if (SX2000Win.Event <= win && win < SX2000Win.ZonePattern)
                {
                    // The event buttons' states are computed only when the panel turns visible,
                    // that is, on entering the group from a screen outside it. Moving between
                    // event screens keeps the states set on entry. The upper bound is exclusive,
                    // so ZonePattern belongs to the pattern group.
                    if (!pnlEvent.Visible)
                    {
                        pnlEvent.Visible = true;
                        // システムボタン有効/無効
                        if ((m_SMData.Basic.CommonEmer == 1 || m_SMData.Basic.CommonSurv == 1) 
                            && m_SMData.IsValidCtrlPtn(0))
                        {
                            // The system event button needs Basic.CommonEmer or Basic.CommonSurv
                            // equal to 1 and IsValidCtrlPtn(0) true; otherwise it is disabled and
                            // its text greyed.
                            btnSysEvent.Enabled = true;
                            btnSysEvent.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnSysEvent.Enabled = false;
                            btnSysEvent.ForeColor = Color.Gray;
                        }
                        // RM有効/無効
                        if (m_SMData.Config.RM.Count != 0)
                        {
                            // The RM and CI event buttons are enabled only when Config.RM or
                            // Config.CI, respectively, holds at least one entry. A disabled button
                            // does not redirect a request for its screen.
                            btnRMEvent.Enabled = true;
                            btnRMEvent.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnRMEvent.Enabled = false;
                            btnRMEvent.ForeColor = Color.Gray;
                        }
                        // CI有効/無効
                        if (m_SMData.Config.CI.Count != 0)
                        {
                            btnCIEvent.Enabled = true;
                            btnCIEvent.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnCIEvent.Enabled = false;
                            btnCIEvent.ForeColor = Color.Gray;
                        }
                    }
                }
                else if (pnlEvent.Visible)
                {
                    // Leaving the event group hides the panel, so the next entry into the group
                    // evaluates the button states again.
                    pnlEvent.Visible = false;
                }

                // 動作パターン系ボタンの表示/非表示
                if (SX2000Win.ZonePattern <= win && win <= SX2000Win.FailOutPattern)
                {
                    if (!pnlPattern.Visible)
                    {
                        // As with the event panel, the pattern buttons are evaluated only when the
                        // panel turns visible, that is, on entry from outside the ZonePattern to
                        // FailOutPattern range.
                        pnlPattern.Visible = true;
                        // BGM有効/無効
                        if (m_SMData.IsValidBGM())
                        {
                            // The BGM and page buttons follow IsValidBGM and IsValidAudio. Unlike
                            // the emergency and fail-out buttons, they never redirect the
                            // requested screen when disabled.
                            btnBGM.Enabled = true;
                            btnBGM.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnBGM.Enabled = false;
                            btnBGM.ForeColor = Color.Gray;
                        }
                        // ページング有効/無効
                        if (m_SMData.IsValidAudio())
                        {
                            btnPage.Enabled = true;
                            btnPage.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnPage.Enabled = false;
                            btnPage.ForeColor = Color.Gray;
                        }
                        // 緊急放送有効/無効
                        if (m_SMData.Basic.CommonEmer == 1)
                        {
                            btnEmSeq.Enabled = true;
                            btnEmSeqPtn.Enabled = true;
                            btnEmSeq.ForeColor = Color.Black;
                            btnEmSeqPtn.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnEmSeq.Enabled = false;
                            btnEmSeqPtn.Enabled = false;
                            btnEmSeq.ForeColor = Color.Gray;
                            btnEmSeqPtn.ForeColor = Color.Gray;
                            // With Basic.CommonEmer not equal to 1, a request for EmSequence or
                            // EmSeqPattern that enters the pattern group shows ZonePattern
                            // instead. Example: going from BaseSetting to EmSeqPattern ends with
                            // m_ShowWin equal to ZonePattern and the zone button highlighted.
                            if (win == SX2000Win.EmSequence || win == SX2000Win.EmSeqPattern)
                            {
                                win = SX2000Win.ZonePattern;
                                m_ShowWin = win;
                            }
                        }
                        // 故障ボタン有効/無効
                        if (m_SMData.Basic.CommonSurv == 1)
                        {
                            btnFailOut.Enabled = true;
                            btnFailOut.ForeColor = Color.Black;
                        }
                        else
                        {
                            btnFailOut.Enabled = false;
                            btnFailOut.ForeColor = Color.Gray;
                            // This is the same redirect for FailOutPattern when Basic.CommonSurv
                            // is not 1. Both redirects write the same value, so a request caught
                            // by either ends on ZonePattern.
                            if (win == SX2000Win.FailOutPattern)
                            {
                                win = SX2000Win.ZonePattern;
                                m_ShowWin = win;
                            }
                        }
                    }
                }
                else if (pnlPattern.Visible)
                {
                    // Leaving the pattern group hides its panel, so the next entry checks the
                    // buttons and redirects again.
                    pnlPattern.Visible = false;
                }

                // ユーティリティ系ボタンの表示/非表示
                if (SX2000Win.History <= win && win <= SX2000Win.CtrlState)
                {
                    if (!pnlUtility.Visible)
                    {
                        // The utility group has no per-button conditions; its panel is simply
                        // shown on entry.
                        pnlUtility.Visible = true;
                    }
                }
                else if (pnlUtility.Visible)
                {
                    pnlUtility.Visible = false;
                }

                // 左上ボタンの色をかえる
                ShowButton(win);

                // 新しいWindowを表示する
                switch(m_ShowWin)
                {
                    // The show switch reads m_ShowWin, which holds any redirect made above. Each
                    // group screen records itself in m_PreEvent, m_PrePattern or m_PreUtility and
                    // highlights its own button in pink.
                    case SX2000Win.BaseSetting:
                        uctlBaseSetting.Visible = true;
                        break;
                    case SX2000Win.Conf:
                        uctlSysConf.Visible = true; 
                        break;
                    case SX2000Win.SM:
                        uctlSMUnit.Visible = true; 
                        break;
                    case SX2000Win.AI:
                        uctlAIUnit.Visible = true; 
                        break;
                    case SX2000Win.AO:
                        uctlAOUnit.Visible = true; 
                        break;
                    case SX2000Win.RmCont:
                        uctlRMConf.Visible = true; 
                        break;
                    case SX2000Win.CI:
                        uctlCIUnit.Visible = true; 
                        break;
                    case SX2000Win.CO:
                        uctlCOUnit.Visible = true; 
                        break;
                    case SX2000Win.Surv:
                        uctlSurvSetting.Visible = true; 
                        break;
                    case SX2000Win.PrioritySetting:
                        uctlPrioritySetting.Visible = true; 
                        break;
                    case SX2000Win.PrioritySort:
                        uctlSortDisp.Visible = true; 
                        break;
                    case SX2000Win.Event:
                        // 条件系はSM関連コントロール条件画面を表示する
                        m_ShowWin = SX2000Win.SMEventSetting;
                        // Event is a group entry, not a screen of its own: m_ShowWin becomes
                        // SMEventSetting so the SM event control appears, while m_PreEvent
                        // receives win, which still holds Event. A later request for
                        // SMEventSetting then matches m_ShowWin and returns early.
                        m_PreEvent = win;
                        btnSMEvent.BackColor = Color.Pink;
                        uctlSMCtrlInEv.Visible = true;
                        break;
                    case SX2000Win.SMEventSetting:
                        // m_ShowWin already has its final value here, so m_PreEvent names the
                        // event screen now shown.
                        m_PreEvent = m_ShowWin;
                        btnSMEvent.BackColor = Color.Pink;
                        uctlSMCtrlInEv.Visible = true;
                        break;
                    case SX2000Win.AIEventSetting:
                        m_PreEvent = m_ShowWin;
                        btnAIEvent.BackColor = Color.Pink;
                        uctlAICtrlInEv.Visible = true;
                        break;
                    case SX2000Win.AOEventSetting:
                        m_PreEvent = m_ShowWin;
                        btnAOEvent.BackColor = Color.Pink;
                        uctlAOCtrlInEv.Visible = true;
                        break;
                    case SX2000Win.RMEventSetting:
                        m_PreEvent = m_ShowWin;
                        btnRMEvent.BackColor = Color.Pink;
                        uctlRMFuncInEv.Visible = true;
                        break;
                    case SX2000Win.CIEventSetting:
                        m_PreEvent = m_ShowWin;
                        btnCIEvent.BackColor = Color.Pink;
                        uctlCICtrlInEv.Visible = true;
                        break;
                    case SX2000Win.SystemEvent:
                        m_PreEvent = m_ShowWin;
                        btnSysEvent.BackColor = Color.Pink;
                        uctlSystemEv.Visible = true;
                        break;
                    case SX2000Win.OutZone:
                        break;
                    case SX2000Win.ZonePattern:
                        m_PrePattern = m_ShowWin;
                        btnOutZone.BackColor = Color.Pink;
                        ZonePtn.Visible = true;
                        break;
                    case SX2000Win.BGM:
                        m_PrePattern = m_ShowWin;
                        btnBGM.BackColor = Color.Pink;
                        BGMPtn.Visible = true;
                        break;
                    case SX2000Win.Page:
                        m_PrePattern = m_ShowWin;
                        btnPage.BackColor = Color.Pink;
                        PagePtn.Visible = true;
                        break;
                    case SX2000Win.CtrlPattern:
                        m_PrePattern = m_ShowWin;
                        btnCtrlOut.BackColor = Color.Pink;
                        CtrlOutPtn.Visible = true;
                        break;
                    case SX2000Win.EmSequence:
                        m_PrePattern = m_ShowWin;
                        btnEmSeq.BackColor = Color.Pink;
                        EMSeqSound.Visible = true;
                        break;
                    case SX2000Win.EmSeqPattern:
                        m_PrePattern = m_ShowWin;
                        btnEmSeqPtn.BackColor = Color.Pink;
                        EMSeqPtn.Visible = true;
                        break;
                    case SX2000Win.FailOutPattern:
                        m_PrePattern = m_ShowWin;
                        btnFailOut.BackColor = Color.Pink;
                        FailOutPtn.Visible = true;
                        break;
                    case SX2000Win.History:
                        m_PreUtility = m_ShowWin;
                        btnFileLog.BackColor = Color.Pink;
                        History.Visible = true;
                        break;
                    case SX2000Win.OnlineLog:
                        m_PreUtility = m_ShowWin;
                        btnOnlineLog.BackColor = Color.Pink;
                        OnlineLog.Visible = true;
                        break;
                    case SX2000Win.SystemState:
                        m_PreUtility = m_ShowWin;
                        btnSysState.BackColor = Color.Pink;
                        SystemState.Visible = true;
                        break;
                    case SX2000Win.RootingState:
                        m_PreUtility = m_ShowWin;
                        btnRootingState.BackColor = Color.Pink;
                        RootingState.Visible = true;
                        break;
                    case SX2000Win.CtrlState:
                        m_PreUtility = m_ShowWin;
                        btnCtrlState.BackColor = Color.Pink;
                        CtrlState.Visible = true;
                        break;
                }

                // The sxtopc, configRecept and allLog menu items are enabled except for screens
                // from OnlineLog through CtrlState. The test uses win, so for an Event request it
                // compares Event rather than the SMEventSetting shown.
                bool commMenuEnabled = true;
                // SXTOPCメニューの制御
                if((win >= SX2000Win.OnlineLog) && (win <= SX2000Win.CtrlState))
                {
                    commMenuEnabled = false;
                }
                sxtopcToolStripMenuItem.Enabled = commMenuEnabled;
                // PCTOSXメニューの制御
                if (CurrentDatas.ReadOnly)
                {
                    // The pctosx menu item stays disabled whenever CurrentDatas.ReadOnly is set,
                    // whatever screen is shown; otherwise it follows the same range rule as the
                    // other menu items.
                    pctosxToolStripMenuItem.Enabled = false;
                }
                else
                {
                    pctosxToolStripMenuItem.Enabled = commMenuEnabled;
                }
                // ConfigReceptメニューの制御
                configReceptToolStripMenuItem.Enabled = commMenuEnabled;

                // allLogメニューの制御
                allLogToolStripMenuItem.Enabled = commMenuEnabled;

                // Layout of pnlWin was suspended before the first visibility change; resuming it
                // and calling PerformLayout applies all the hide and show changes in one pass.
                pnlWin.ResumeLayout();
                pnlWin.PerformLayout();
            }
        }

        /// <summary>
        /// 左上4ボタンの表示変更
        /// </summary>
        public void ShowButton(SX2000Win newWin)
        {
            // Screens SM through CO, and PrioritySort, are handled as sub-screens: all seven top
            // buttons are disabled and greyed, and the back button is shown. The range test relies
            // on the SX2000Win declaration order.
            if (SX2000Win.SM <= newWin && (newWin <= SX2000Win.CO || newWin == SX2000Win.PrioritySort))
            {
                btnBasic.Enabled = false;
                btnBasic.ForeColor = Color.Gray;
                btnSystem.Enabled = false;
                btnSystem.ForeColor = Color.Gray;
                btnSurveil.Enabled = false;
                btnSurveil.ForeColor = Color.Gray;
                btnPriority.Enabled = false;
                btnPriority.ForeColor = Color.Gray;
                btnPattern.Enabled = false;
                btnPattern.ForeColor = Color.Gray;
                btnEvent.Enabled = false;
                btnEvent.ForeColor = Color.Gray;
                btnUtil.Enabled = false;
                btnUtil.ForeColor = Color.Gray;
                // システム関連画面は戻るボタンを表示する
                btnBack.Visible = true; 
            }
            else
            {
                // For every other screen, the basic, system, pattern, event and utility buttons
                // are enabled and the back button hidden, while the surveil and priority buttons
                // depend on Basic.CommonSurv equal to 1 and on IsPriority.
                btnBasic.Enabled = true;
                btnBasic.ForeColor = Color.Black;
                btnSystem.Enabled = true;
                btnSystem.ForeColor = Color.Black;
                if (m_SMData.Basic.CommonSurv == 1)
                {
                    btnSurveil.Enabled = true;
                    btnSurveil.ForeColor = Color.Black;
                }
                else
                {
                    btnSurveil.Enabled = false;
                    btnSurveil.ForeColor = Color.Gray;
                }
                if (m_SMData.IsPriority())
                {
                    btnPriority.Enabled = true;
                    btnPriority.ForeColor = Color.Black;
                }
                else
                {
                    btnPriority.Enabled = false;
                    btnPriority.ForeColor = Color.Gray;
                }
                btnPattern.Enabled = true;
                btnPattern.ForeColor = Color.Black;
                btnEvent.Enabled = true;
                btnEvent.ForeColor = Color.Black;
                btnUtil.Enabled = true;
                btnUtil.ForeColor = Color.Black;
                btnBack.Visible = false;
            }
            // Re-enables the button of the area a sub-screen belongs to, after the block above
            // greyed it. Example: newWin equal to AI, inside SM to CO, leaves only btnSystem
            // enabled, while PrioritySort leaves only btnPriority enabled. For other values at or
            // above SM, both branches are skipped.
            if(newWin >= SX2000Win.SM)
            {
                if(newWin == SX2000Win.PrioritySort)
                {
                    btnPriority.Enabled = true;
                    btnPriority.ForeColor = Color.Black;
                }
                else if(newWin <= SX2000Win.CO)
                {
                    btnSystem.Enabled = true;
                    btnSystem.ForeColor = Color.Black;
                }
            }
        }
    }
}
