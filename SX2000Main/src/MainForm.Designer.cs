using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Etc;
using SX2000Com;
using SX2000Ctrl;
using SX2000Data;
using SX2000Ptn;
using SX2000Event;
using SX2000System;
using SX2000Utl;
using SX2000Basic;
using SX2000Surveil;
using SX2000Priority;

namespace SX2000Main
{
    /// <summary>
    /// SX管理ツールメインフォームクラス
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region FormController
        /// <summary>
        /// Container that owns the ProgressWorker components created in InitializeComponent, so
        /// they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Docking depends on Controls.Add order: the menu and button bar dock first and pnlWin
        /// fills what remains, so reordering the adds moves the panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.OutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RMOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SurveillanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prioritySettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ptnSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.UtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ModuleBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RMBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnitBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sxtopcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pctosxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configReceptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnForm = new System.Windows.Forms.Panel();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.btnPattern = new SX2000Ctrl.RoundButton();
            this.pictPattern = new System.Windows.Forms.PictureBox();
            this.btnBack = new SX2000Ctrl.RoundButton();
            this.btnUtil = new SX2000Ctrl.RoundButton();
            this.btnEvent = new SX2000Ctrl.RoundButton();
            this.btnPriority = new SX2000Ctrl.RoundButton();
            this.btnSurveil = new SX2000Ctrl.RoundButton();
            this.btnSystem = new SX2000Ctrl.RoundButton();
            this.btnBasic = new SX2000Ctrl.RoundButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictPrioritySetting = new System.Windows.Forms.PictureBox();
            this.pictSystemConf = new System.Windows.Forms.PictureBox();
            this.pictBaseSetting = new System.Windows.Forms.PictureBox();
            this.pnlWin = new System.Windows.Forms.Panel();
            this.pnlEvent = new System.Windows.Forms.Panel();
            this.picLine3 = new System.Windows.Forms.PictureBox();
            this.btnAOEvent = new SX2000Ctrl.RoundButton();
            this.btnAIEvent = new SX2000Ctrl.RoundButton();
            this.btnSMEvent = new SX2000Ctrl.RoundButton();
            this.btnSysEvent = new SX2000Ctrl.RoundButton();
            this.btnRMEvent = new SX2000Ctrl.RoundButton();
            this.btnCIEvent = new SX2000Ctrl.RoundButton();
            this.pnlPattern = new System.Windows.Forms.Panel();
            this.picLine4 = new System.Windows.Forms.PictureBox();
            this.btnFailOut = new SX2000Ctrl.RoundButton();
            this.btnEmSeqPtn = new SX2000Ctrl.RoundButton();
            this.btnCtrlOut = new SX2000Ctrl.RoundButton();
            this.btnPage = new SX2000Ctrl.RoundButton();
            this.btnBGM = new SX2000Ctrl.RoundButton();
            this.btnOutZone = new SX2000Ctrl.RoundButton();
            this.btnEmSeq = new SX2000Ctrl.RoundButton();
            this.prgsWorkerRead = new SX2000Ctrl.ProgressWorker(this.components);
            this.prgsWorkerWrite = new SX2000Ctrl.ProgressWorker(this.components);
            this.prgsWorkerRM = new SX2000Ctrl.ProgressWorker(this.components);
            this.prgsWorker1Read = new SX2000Ctrl.ProgressWorker(this.components);
            this.prgsWorkerCSV = new SX2000Ctrl.ProgressWorker(this.components);
            this.pnlUtility = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRootingState = new SX2000Ctrl.RoundButton();
            this.btnSysState = new SX2000Ctrl.RoundButton();
            this.btnOnlineLog = new SX2000Ctrl.RoundButton();
            this.btnFileLog = new SX2000Ctrl.RoundButton();
            this.btnCtrlState = new SX2000Ctrl.RoundButton();
            this.statusStrip1.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.pnForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPrioritySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSystemConf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBaseSetting)).BeginInit();
            this.pnlEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine3)).BeginInit();
            this.pnlPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine4)).BeginInit();
            this.pnlUtility.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLbl,
            this.toolStripStatusLblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 695);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLbl
            // 
            this.toolStripStatusLbl.AutoSize = false;
            this.toolStripStatusLbl.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLbl.Name = "toolStripStatusLbl";
            this.toolStripStatusLbl.Size = new System.Drawing.Size(909, 17);
            this.toolStripStatusLbl.Spring = true;
            // 
            // toolStripStatusLblStatus
            // 
            this.toolStripStatusLblStatus.AutoSize = false;
            this.toolStripStatusLblStatus.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLblStatus.Name = "toolStripStatusLblStatus";
            this.toolStripStatusLblStatus.Size = new System.Drawing.Size(100, 17);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.TranceToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.debugDToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStripMain.Size = new System.Drawing.Size(1024, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            this.menuStripMain.MenuActivate += new System.EventHandler(this.menuStripMain_MenuActivate);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator5,
            this.OutputToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileToolStripMenuItem.Text = "File(&F)";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.newToolStripMenuItem.Text = "新規作成";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.openToolStripMenuItem.Text = "開く";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.saveAsToolStripMenuItem.Text = "保存";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
            // 
            // OutputToolStripMenuItem
            // 
            this.OutputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataOutToolStripMenuItem,
            this.RMOutToolStripMenuItem});
            this.OutputToolStripMenuItem.Name = "OutputToolStripMenuItem";
            this.OutputToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.OutputToolStripMenuItem.Text = "データ出力";
            this.OutputToolStripMenuItem.DropDownOpened += new System.EventHandler(this.OutputToolStripMenuItem_DropDownOpened);
            // 
            // DataOutToolStripMenuItem
            // 
            this.DataOutToolStripMenuItem.Name = "DataOutToolStripMenuItem";
            this.DataOutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.DataOutToolStripMenuItem.Text = "設定データ";
            this.DataOutToolStripMenuItem.Click += new System.EventHandler(this.DataOutToolStripMenuItem_Click);
            // 
            // RMOutToolStripMenuItem
            // 
            this.RMOutToolStripMenuItem.Name = "RMOutToolStripMenuItem";
            this.RMOutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.RMOutToolStripMenuItem.Text = "RMラベル";
            this.RMOutToolStripMenuItem.Click += new System.EventHandler(this.RMOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ExitToolStripMenuItem.Text = "閉じる";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicSettingToolStripMenuItem,
            this.systemSettingToolStripMenuItem,
            this.SurveillanceToolStripMenuItem,
            this.prioritySettingToolStripMenuItem,
            this.ptnSettingToolStripMenuItem,
            this.eventSettingToolStripMenuItem,
            this.toolStripSeparator4,
            this.UtilityToolStripMenuItem,
            this.toolStripSeparator6,
            this.ModuleBoxToolStripMenuItem,
            this.RMBoxToolStripMenuItem,
            this.UnitBoxToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.ViewToolStripMenuItem.Text = "View(&V)";
            this.ViewToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ViewToolStripMenuItem_DropDownOpened);
            // 
            // basicSettingToolStripMenuItem
            // 
            this.basicSettingToolStripMenuItem.Name = "basicSettingToolStripMenuItem";
            this.basicSettingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.basicSettingToolStripMenuItem.Text = "&BasicSetting";
            this.basicSettingToolStripMenuItem.Click += new System.EventHandler(this.basicSettingToolStripMenuItem_Click);
            // 
            // systemSettingToolStripMenuItem
            // 
            this.systemSettingToolStripMenuItem.Name = "systemSettingToolStripMenuItem";
            this.systemSettingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.systemSettingToolStripMenuItem.Text = "&SystemSetting";
            this.systemSettingToolStripMenuItem.Click += new System.EventHandler(this.systemSettingToolStripMenuItem_Click);
            // 
            // SurveillanceToolStripMenuItem
            // 
            this.SurveillanceToolStripMenuItem.Name = "SurveillanceToolStripMenuItem";
            this.SurveillanceToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.SurveillanceToolStripMenuItem.Text = "&SurveillanceSetting";
            this.SurveillanceToolStripMenuItem.Click += new System.EventHandler(this.SurveillanceToolStripMenuItem_Click);
            // 
            // prioritySettingToolStripMenuItem
            // 
            this.prioritySettingToolStripMenuItem.Name = "prioritySettingToolStripMenuItem";
            this.prioritySettingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.prioritySettingToolStripMenuItem.Text = "&PrioritySetting";
            this.prioritySettingToolStripMenuItem.Click += new System.EventHandler(this.prioritySettingToolStripMenuItem_Click);
            // 
            // ptnSettingToolStripMenuItem
            // 
            this.ptnSettingToolStripMenuItem.Name = "ptnSettingToolStripMenuItem";
            this.ptnSettingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ptnSettingToolStripMenuItem.Text = "&PatternSetting";
            this.ptnSettingToolStripMenuItem.Click += new System.EventHandler(this.ptnSettingToolStripMenuItem_Click);
            // 
            // eventSettingToolStripMenuItem
            // 
            this.eventSettingToolStripMenuItem.Name = "eventSettingToolStripMenuItem";
            this.eventSettingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.eventSettingToolStripMenuItem.Text = "&EventSetting";
            this.eventSettingToolStripMenuItem.Click += new System.EventHandler(this.eventSettingToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(165, 6);
            // 
            // UtilityToolStripMenuItem
            // 
            this.UtilityToolStripMenuItem.Name = "UtilityToolStripMenuItem";
            this.UtilityToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.UtilityToolStripMenuItem.Text = "Utility";
            this.UtilityToolStripMenuItem.Click += new System.EventHandler(this.UtilityToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(165, 6);
            // 
            // ModuleBoxToolStripMenuItem
            // 
            this.ModuleBoxToolStripMenuItem.CheckOnClick = true;
            this.ModuleBoxToolStripMenuItem.Name = "ModuleBoxToolStripMenuItem";
            this.ModuleBoxToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ModuleBoxToolStripMenuItem.Text = "Module Box";
            this.ModuleBoxToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ModuleBoxToolStripMenuItem_CheckedChanged);
            // 
            // RMBoxToolStripMenuItem
            // 
            this.RMBoxToolStripMenuItem.CheckOnClick = true;
            this.RMBoxToolStripMenuItem.Name = "RMBoxToolStripMenuItem";
            this.RMBoxToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.RMBoxToolStripMenuItem.Text = "RM Box";
            this.RMBoxToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RMBoxToolStripMenuItem_CheckedChanged);
            // 
            // UnitBoxToolStripMenuItem
            // 
            this.UnitBoxToolStripMenuItem.CheckOnClick = true;
            this.UnitBoxToolStripMenuItem.Name = "UnitBoxToolStripMenuItem";
            this.UnitBoxToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.UnitBoxToolStripMenuItem.Text = "Unit Box";
            this.UnitBoxToolStripMenuItem.CheckedChanged += new System.EventHandler(this.UnitBoxToolStripMenuItem_CheckedChanged);
            // 
            // TranceToolStripMenuItem
            // 
            this.TranceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparator3,
            this.sxtopcToolStripMenuItem,
            this.pctosxToolStripMenuItem,
            this.configReceptToolStripMenuItem,
            this.allLogToolStripMenuItem});
            this.TranceToolStripMenuItem.Name = "TranceToolStripMenuItem";
            this.TranceToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.TranceToolStripMenuItem.Text = "通信(&T)";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.connectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.connectToolStripMenuItem.Text = "接続(F5)";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Enabled = false;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.disconnectToolStripMenuItem.Text = "切断(Shift+F5)";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(228, 6);
            // 
            // sxtopcToolStripMenuItem
            // 
            this.sxtopcToolStripMenuItem.Name = "sxtopcToolStripMenuItem";
            this.sxtopcToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.sxtopcToolStripMenuItem.Text = "SX CFオンライン読込み(SX->PC)";
            this.sxtopcToolStripMenuItem.Click += new System.EventHandler(this.sxtopc_Click);
            // 
            // pctosxToolStripMenuItem
            // 
            this.pctosxToolStripMenuItem.Name = "pctosxToolStripMenuItem";
            this.pctosxToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pctosxToolStripMenuItem.Text = "SX CFオンライン書込み(PC->SX)";
            this.pctosxToolStripMenuItem.Click += new System.EventHandler(this.pctosx_Click);
            // 
            // configReceptToolStripMenuItem
            // 
            this.configReceptToolStripMenuItem.Name = "configReceptToolStripMenuItem";
            this.configReceptToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.configReceptToolStripMenuItem.Text = "コンフィグレーション受信";
            this.configReceptToolStripMenuItem.Click += new System.EventHandler(this.configReceptToolStripMenuItem_Click);
            // 
            // allLogToolStripMenuItem
            // 
            this.allLogToolStripMenuItem.Name = "allLogToolStripMenuItem";
            this.allLogToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.allLogToolStripMenuItem.Text = "全履歴ファイル取得";
            this.allLogToolStripMenuItem.Click += new System.EventHandler(this.allLogToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.helpToolStripMenuItem.Text = "Help(&H)";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.aboutToolStripMenuItem.Text = "&Version";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // debugDToolStripMenuItem
            // 
            this.debugDToolStripMenuItem.Name = "debugDToolStripMenuItem";
            this.debugDToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.debugDToolStripMenuItem.Text = "debug(&D)";
            this.debugDToolStripMenuItem.Visible = false;
            this.debugDToolStripMenuItem.Click += new System.EventHandler(this.debugDToolStripMenuItem_Click);
            // 
            // pnForm
            // 
            this.pnForm.BackColor = System.Drawing.Color.White;
            this.pnForm.Controls.Add(this.picLine2);
            this.pnForm.Controls.Add(this.picLine1);
            this.pnForm.Controls.Add(this.btnPattern);
            this.pnForm.Controls.Add(this.pictPattern);
            this.pnForm.Controls.Add(this.btnBack);
            this.pnForm.Controls.Add(this.btnUtil);
            this.pnForm.Controls.Add(this.btnEvent);
            this.pnForm.Controls.Add(this.btnPriority);
            this.pnForm.Controls.Add(this.btnSurveil);
            this.pnForm.Controls.Add(this.btnSystem);
            this.pnForm.Controls.Add(this.btnBasic);
            this.pnForm.Controls.Add(this.pictureBox2);
            this.pnForm.Controls.Add(this.pictPrioritySetting);
            this.pnForm.Controls.Add(this.pictSystemConf);
            this.pnForm.Controls.Add(this.pictBaseSetting);
            this.pnForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnForm.Location = new System.Drawing.Point(0, 24);
            this.pnForm.Name = "pnForm";
            this.pnForm.Size = new System.Drawing.Size(1024, 75);
            this.pnForm.TabIndex = 1;
            // 
            // picLine2
            // 
            this.picLine2.BackColor = System.Drawing.Color.Black;
            this.picLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine2.Location = new System.Drawing.Point(0, 74);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(1024, 1);
            this.picLine2.TabIndex = 89;
            this.picLine2.TabStop = false;
            // 
            // picLine1
            // 
            this.picLine1.BackColor = System.Drawing.Color.Black;
            this.picLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.picLine1.Location = new System.Drawing.Point(0, 0);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(1024, 1);
            this.picLine1.TabIndex = 88;
            this.picLine1.TabStop = false;
            // 
            // btnPattern
            // 
            this.btnPattern.BackColor = System.Drawing.Color.LightBlue;
            this.btnPattern.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnPattern.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPattern.Location = new System.Drawing.Point(372, 6);
            this.btnPattern.Name = "btnPattern";
            this.btnPattern.Round = 10;
            this.btnPattern.Size = new System.Drawing.Size(64, 60);
            this.btnPattern.TabIndex = 4;
            this.btnPattern.Text = "Pattern Setting";
            this.btnPattern.UseVisualStyleBackColor = false;
            this.btnPattern.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // pictPattern
            // 
            this.pictPattern.Image = ((System.Drawing.Image)(resources.GetObject("pictPattern.Image")));
            this.pictPattern.Location = new System.Drawing.Point(350, 22);
            this.pictPattern.Name = "pictPattern";
            this.pictPattern.Size = new System.Drawing.Size(22, 32);
            this.pictPattern.TabIndex = 87;
            this.pictPattern.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Orange;
            this.btnBack.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(903, 14);
            this.btnBack.Name = "btnBack";
            this.btnBack.Round = 10;
            this.btnBack.Size = new System.Drawing.Size(76, 42);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnUtil
            // 
            this.btnUtil.BackColor = System.Drawing.Color.LightGreen;
            this.btnUtil.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnUtil.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUtil.Location = new System.Drawing.Point(549, 5);
            this.btnUtil.Name = "btnUtil";
            this.btnUtil.Round = 10;
            this.btnUtil.Size = new System.Drawing.Size(64, 60);
            this.btnUtil.TabIndex = 6;
            this.btnUtil.Text = "Utility";
            this.btnUtil.UseVisualStyleBackColor = false;
            this.btnUtil.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // btnEvent
            // 
            this.btnEvent.BackColor = System.Drawing.Color.LightBlue;
            this.btnEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnEvent.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEvent.Location = new System.Drawing.Point(460, 6);
            this.btnEvent.Name = "btnEvent";
            this.btnEvent.Round = 10;
            this.btnEvent.Size = new System.Drawing.Size(64, 60);
            this.btnEvent.TabIndex = 5;
            this.btnEvent.Text = "Event Setting";
            this.btnEvent.UseVisualStyleBackColor = false;
            this.btnEvent.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // btnPriority
            // 
            this.btnPriority.BackColor = System.Drawing.Color.LightBlue;
            this.btnPriority.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnPriority.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPriority.Location = new System.Drawing.Point(284, 6);
            this.btnPriority.Name = "btnPriority";
            this.btnPriority.Round = 10;
            this.btnPriority.Size = new System.Drawing.Size(64, 60);
            this.btnPriority.TabIndex = 3;
            this.btnPriority.Text = "Priority Setting";
            this.btnPriority.UseVisualStyleBackColor = false;
            this.btnPriority.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // btnSurveil
            // 
            this.btnSurveil.BackColor = System.Drawing.Color.LightBlue;
            this.btnSurveil.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnSurveil.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSurveil.Location = new System.Drawing.Point(196, 6);
            this.btnSurveil.Name = "btnSurveil";
            this.btnSurveil.Round = 10;
            this.btnSurveil.Size = new System.Drawing.Size(64, 60);
            this.btnSurveil.TabIndex = 2;
            this.btnSurveil.Text = "Surveil- lance Setting";
            this.btnSurveil.UseVisualStyleBackColor = false;
            this.btnSurveil.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // btnSystem
            // 
            this.btnSystem.BackColor = System.Drawing.Color.LightBlue;
            this.btnSystem.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnSystem.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSystem.Location = new System.Drawing.Point(108, 6);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Round = 10;
            this.btnSystem.Size = new System.Drawing.Size(64, 60);
            this.btnSystem.TabIndex = 1;
            this.btnSystem.Text = "System Setting";
            this.btnSystem.UseVisualStyleBackColor = false;
            this.btnSystem.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // btnBasic
            // 
            this.btnBasic.BackColor = System.Drawing.Color.LightBlue;
            this.btnBasic.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnBasic.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBasic.Location = new System.Drawing.Point(20, 6);
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.Round = 10;
            this.btnBasic.Size = new System.Drawing.Size(64, 60);
            this.btnBasic.TabIndex = 0;
            this.btnBasic.Text = "Basic Setting";
            this.btnBasic.UseVisualStyleBackColor = false;
            this.btnBasic.Click += new System.EventHandler(this.DisplaySwitchButton_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(262, 22);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 32);
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // pictPrioritySetting
            // 
            this.pictPrioritySetting.Image = ((System.Drawing.Image)(resources.GetObject("pictPrioritySetting.Image")));
            this.pictPrioritySetting.Location = new System.Drawing.Point(438, 22);
            this.pictPrioritySetting.Name = "pictPrioritySetting";
            this.pictPrioritySetting.Size = new System.Drawing.Size(22, 32);
            this.pictPrioritySetting.TabIndex = 80;
            this.pictPrioritySetting.TabStop = false;
            // 
            // pictSystemConf
            // 
            this.pictSystemConf.Image = ((System.Drawing.Image)(resources.GetObject("pictSystemConf.Image")));
            this.pictSystemConf.Location = new System.Drawing.Point(174, 22);
            this.pictSystemConf.Name = "pictSystemConf";
            this.pictSystemConf.Size = new System.Drawing.Size(22, 32);
            this.pictSystemConf.TabIndex = 79;
            this.pictSystemConf.TabStop = false;
            // 
            // pictBaseSetting
            // 
            this.pictBaseSetting.Image = ((System.Drawing.Image)(resources.GetObject("pictBaseSetting.Image")));
            this.pictBaseSetting.Location = new System.Drawing.Point(86, 22);
            this.pictBaseSetting.Name = "pictBaseSetting";
            this.pictBaseSetting.Size = new System.Drawing.Size(22, 32);
            this.pictBaseSetting.TabIndex = 78;
            this.pictBaseSetting.TabStop = false;
            // 
            // pnlWin
            // 
            this.pnlWin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWin.Location = new System.Drawing.Point(0, 222);
            this.pnlWin.Name = "pnlWin";
            this.pnlWin.Size = new System.Drawing.Size(1024, 473);
            this.pnlWin.TabIndex = 4;
            // 
            // pnlEvent
            // 
            this.pnlEvent.Controls.Add(this.picLine3);
            this.pnlEvent.Controls.Add(this.btnAOEvent);
            this.pnlEvent.Controls.Add(this.btnAIEvent);
            this.pnlEvent.Controls.Add(this.btnSMEvent);
            this.pnlEvent.Controls.Add(this.btnSysEvent);
            this.pnlEvent.Controls.Add(this.btnRMEvent);
            this.pnlEvent.Controls.Add(this.btnCIEvent);
            this.pnlEvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEvent.Location = new System.Drawing.Point(0, 99);
            this.pnlEvent.Name = "pnlEvent";
            this.pnlEvent.Size = new System.Drawing.Size(1024, 41);
            this.pnlEvent.TabIndex = 2;
            this.pnlEvent.Visible = false;
            // 
            // picLine3
            // 
            this.picLine3.BackColor = System.Drawing.Color.Black;
            this.picLine3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine3.Location = new System.Drawing.Point(0, 40);
            this.picLine3.Name = "picLine3";
            this.picLine3.Size = new System.Drawing.Size(1024, 1);
            this.picLine3.TabIndex = 90;
            this.picLine3.TabStop = false;
            // 
            // btnAOEvent
            // 
            this.btnAOEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnAOEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnAOEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAOEvent.Location = new System.Drawing.Point(446, 4);
            this.btnAOEvent.Name = "btnAOEvent";
            this.btnAOEvent.Round = 5;
            this.btnAOEvent.Size = new System.Drawing.Size(120, 31);
            this.btnAOEvent.TabIndex = 3;
            this.btnAOEvent.Text = "AOイベント";
            this.btnAOEvent.UseVisualStyleBackColor = false;
            this.btnAOEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // btnAIEvent
            // 
            this.btnAIEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnAIEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnAIEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAIEvent.Location = new System.Drawing.Point(304, 4);
            this.btnAIEvent.Name = "btnAIEvent";
            this.btnAIEvent.Round = 5;
            this.btnAIEvent.Size = new System.Drawing.Size(120, 31);
            this.btnAIEvent.TabIndex = 2;
            this.btnAIEvent.Text = "AIイベント";
            this.btnAIEvent.UseVisualStyleBackColor = false;
            this.btnAIEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // btnSMEvent
            // 
            this.btnSMEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnSMEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnSMEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSMEvent.Location = new System.Drawing.Point(162, 4);
            this.btnSMEvent.Name = "btnSMEvent";
            this.btnSMEvent.Round = 5;
            this.btnSMEvent.Size = new System.Drawing.Size(120, 31);
            this.btnSMEvent.TabIndex = 1;
            this.btnSMEvent.Text = "SMイベント";
            this.btnSMEvent.UseVisualStyleBackColor = false;
            this.btnSMEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // btnSysEvent
            // 
            this.btnSysEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnSysEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnSysEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSysEvent.Location = new System.Drawing.Point(20, 4);
            this.btnSysEvent.Name = "btnSysEvent";
            this.btnSysEvent.Round = 5;
            this.btnSysEvent.Size = new System.Drawing.Size(120, 31);
            this.btnSysEvent.TabIndex = 0;
            this.btnSysEvent.Text = "システムイベント";
            this.btnSysEvent.UseVisualStyleBackColor = false;
            this.btnSysEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // btnRMEvent
            // 
            this.btnRMEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnRMEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnRMEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRMEvent.Location = new System.Drawing.Point(588, 4);
            this.btnRMEvent.Name = "btnRMEvent";
            this.btnRMEvent.Round = 5;
            this.btnRMEvent.Size = new System.Drawing.Size(120, 31);
            this.btnRMEvent.TabIndex = 4;
            this.btnRMEvent.Text = "RMイベント";
            this.btnRMEvent.UseVisualStyleBackColor = false;
            this.btnRMEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // btnCIEvent
            // 
            this.btnCIEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnCIEvent.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCIEvent.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnCIEvent.Location = new System.Drawing.Point(730, 4);
            this.btnCIEvent.Name = "btnCIEvent";
            this.btnCIEvent.Round = 5;
            this.btnCIEvent.Size = new System.Drawing.Size(118, 31);
            this.btnCIEvent.TabIndex = 5;
            this.btnCIEvent.Text = "CIイベント";
            this.btnCIEvent.UseVisualStyleBackColor = false;
            this.btnCIEvent.Click += new System.EventHandler(this.EventSwitchButton_Click);
            // 
            // pnlPattern
            // 
            this.pnlPattern.Controls.Add(this.picLine4);
            this.pnlPattern.Controls.Add(this.btnFailOut);
            this.pnlPattern.Controls.Add(this.btnEmSeqPtn);
            this.pnlPattern.Controls.Add(this.btnCtrlOut);
            this.pnlPattern.Controls.Add(this.btnPage);
            this.pnlPattern.Controls.Add(this.btnBGM);
            this.pnlPattern.Controls.Add(this.btnOutZone);
            this.pnlPattern.Controls.Add(this.btnEmSeq);
            this.pnlPattern.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern.Location = new System.Drawing.Point(0, 140);
            this.pnlPattern.Name = "pnlPattern";
            this.pnlPattern.Size = new System.Drawing.Size(1024, 41);
            this.pnlPattern.TabIndex = 3;
            this.pnlPattern.Visible = false;
            // 
            // picLine4
            // 
            this.picLine4.BackColor = System.Drawing.Color.Black;
            this.picLine4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine4.Location = new System.Drawing.Point(0, 40);
            this.picLine4.Name = "picLine4";
            this.picLine4.Size = new System.Drawing.Size(1024, 1);
            this.picLine4.TabIndex = 90;
            this.picLine4.TabStop = false;
            // 
            // btnFailOut
            // 
            this.btnFailOut.BackColor = System.Drawing.SystemColors.Control;
            this.btnFailOut.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnFailOut.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFailOut.Location = new System.Drawing.Point(872, 4);
            this.btnFailOut.Name = "btnFailOut";
            this.btnFailOut.Round = 5;
            this.btnFailOut.Size = new System.Drawing.Size(120, 31);
            this.btnFailOut.TabIndex = 6;
            this.btnFailOut.Text = "故障検知";
            this.btnFailOut.UseVisualStyleBackColor = false;
            this.btnFailOut.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnEmSeqPtn
            // 
            this.btnEmSeqPtn.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmSeqPtn.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnEmSeqPtn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmSeqPtn.Location = new System.Drawing.Point(730, 4);
            this.btnEmSeqPtn.Name = "btnEmSeqPtn";
            this.btnEmSeqPtn.Round = 5;
            this.btnEmSeqPtn.Size = new System.Drawing.Size(120, 31);
            this.btnEmSeqPtn.TabIndex = 5;
            this.btnEmSeqPtn.Text = "非常放送";
            this.btnEmSeqPtn.UseVisualStyleBackColor = false;
            this.btnEmSeqPtn.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnCtrlOut
            // 
            this.btnCtrlOut.BackColor = System.Drawing.SystemColors.Control;
            this.btnCtrlOut.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCtrlOut.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCtrlOut.Location = new System.Drawing.Point(446, 4);
            this.btnCtrlOut.Name = "btnCtrlOut";
            this.btnCtrlOut.Round = 5;
            this.btnCtrlOut.Size = new System.Drawing.Size(120, 31);
            this.btnCtrlOut.TabIndex = 3;
            this.btnCtrlOut.Text = "制御出力";
            this.btnCtrlOut.UseVisualStyleBackColor = false;
            this.btnCtrlOut.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnPage
            // 
            this.btnPage.BackColor = System.Drawing.SystemColors.Control;
            this.btnPage.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPage.Location = new System.Drawing.Point(304, 4);
            this.btnPage.Name = "btnPage";
            this.btnPage.Round = 5;
            this.btnPage.Size = new System.Drawing.Size(120, 31);
            this.btnPage.TabIndex = 2;
            this.btnPage.Text = "業務放送";
            this.btnPage.UseVisualStyleBackColor = false;
            this.btnPage.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnBGM
            // 
            this.btnBGM.BackColor = System.Drawing.SystemColors.Control;
            this.btnBGM.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnBGM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBGM.Location = new System.Drawing.Point(162, 4);
            this.btnBGM.Name = "btnBGM";
            this.btnBGM.Round = 5;
            this.btnBGM.Size = new System.Drawing.Size(120, 31);
            this.btnBGM.TabIndex = 1;
            this.btnBGM.Text = "BGM";
            this.btnBGM.UseVisualStyleBackColor = false;
            this.btnBGM.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnOutZone
            // 
            this.btnOutZone.BackColor = System.Drawing.SystemColors.Control;
            this.btnOutZone.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnOutZone.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOutZone.Location = new System.Drawing.Point(20, 4);
            this.btnOutZone.Name = "btnOutZone";
            this.btnOutZone.Round = 5;
            this.btnOutZone.Size = new System.Drawing.Size(120, 31);
            this.btnOutZone.TabIndex = 0;
            this.btnOutZone.Text = "出力ゾーン";
            this.btnOutZone.UseVisualStyleBackColor = false;
            this.btnOutZone.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // btnEmSeq
            // 
            this.btnEmSeq.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmSeq.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnEmSeq.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmSeq.Location = new System.Drawing.Point(588, 4);
            this.btnEmSeq.Name = "btnEmSeq";
            this.btnEmSeq.Round = 5;
            this.btnEmSeq.Size = new System.Drawing.Size(120, 31);
            this.btnEmSeq.TabIndex = 4;
            this.btnEmSeq.Text = "非常シーケンス";
            this.btnEmSeq.UseVisualStyleBackColor = false;
            this.btnEmSeq.Click += new System.EventHandler(this.PatternSwitchButton_Click);
            // 
            // prgsWorkerRead
            // 
            this.prgsWorkerRead.Message1 = "設定ファイルの読み込み中です。";
            this.prgsWorkerRead.Message2 = "しばらくお待ちください･･･";
            this.prgsWorkerRead.Title = "設定ファイル読込み";
            this.prgsWorkerRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorkerRead_DoWork);
            // 
            // prgsWorkerWrite
            // 
            this.prgsWorkerWrite.Message1 = "設定ファイルの書き込み中です。";
            this.prgsWorkerWrite.Message2 = "しばらくお待ちください･･･";
            this.prgsWorkerWrite.Title = "設定ファイル書き込み";
            this.prgsWorkerWrite.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorkerWrite_DoWork);
            // 
            // prgsWorkerRM
            // 
            this.prgsWorkerRM.Message1 = "RMラベルを出力中です。";
            this.prgsWorkerRM.Message2 = "しばらくお待ちください･･･";
            this.prgsWorkerRM.Title = "RMラベル出力";
            this.prgsWorkerRM.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorkerRM_DoWork);
            // 
            // prgsWorker1Read
            // 
            this.prgsWorker1Read.Message1 = "設定ファイルの読み込み中です。";
            this.prgsWorker1Read.Message2 = "しばらくお待ちください･･･";
            this.prgsWorker1Read.Title = "設定ファイル読込み";
            this.prgsWorker1Read.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorker1Read_DoWork);
            // 
            // prgsWorkerCSV
            // 
            this.prgsWorkerCSV.Message1 = "CSVファイルの書き込み中です。";
            this.prgsWorkerCSV.Message2 = "しばらくお待ちください･･･";
            this.prgsWorkerCSV.Title = "CSVファイル書き込み";
            this.prgsWorkerCSV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorkerCSV_DoWork);
            // 
            // pnlUtility
            // 
            this.pnlUtility.Controls.Add(this.pictureBox1);
            this.pnlUtility.Controls.Add(this.btnRootingState);
            this.pnlUtility.Controls.Add(this.btnSysState);
            this.pnlUtility.Controls.Add(this.btnOnlineLog);
            this.pnlUtility.Controls.Add(this.btnFileLog);
            this.pnlUtility.Controls.Add(this.btnCtrlState);
            this.pnlUtility.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUtility.Location = new System.Drawing.Point(0, 181);
            this.pnlUtility.Name = "pnlUtility";
            this.pnlUtility.Size = new System.Drawing.Size(1024, 41);
            this.pnlUtility.TabIndex = 6;
            this.pnlUtility.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1024, 1);
            this.pictureBox1.TabIndex = 90;
            this.pictureBox1.TabStop = false;
            // 
            // btnRootingState
            // 
            this.btnRootingState.BackColor = System.Drawing.SystemColors.Control;
            this.btnRootingState.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnRootingState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRootingState.Location = new System.Drawing.Point(446, 4);
            this.btnRootingState.Name = "btnRootingState";
            this.btnRootingState.Round = 5;
            this.btnRootingState.Size = new System.Drawing.Size(120, 31);
            this.btnRootingState.TabIndex = 3;
            this.btnRootingState.Text = "音声入出力状態";
            this.btnRootingState.UseVisualStyleBackColor = false;
            this.btnRootingState.Click += new System.EventHandler(this.UtilitySwitchButton);
            // 
            // btnSysState
            // 
            this.btnSysState.BackColor = System.Drawing.SystemColors.Control;
            this.btnSysState.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnSysState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSysState.Location = new System.Drawing.Point(304, 4);
            this.btnSysState.Name = "btnSysState";
            this.btnSysState.Round = 5;
            this.btnSysState.Size = new System.Drawing.Size(120, 31);
            this.btnSysState.TabIndex = 2;
            this.btnSysState.Text = "システム状態";
            this.btnSysState.UseVisualStyleBackColor = false;
            this.btnSysState.Click += new System.EventHandler(this.UtilitySwitchButton);
            // 
            // btnOnlineLog
            // 
            this.btnOnlineLog.BackColor = System.Drawing.SystemColors.Control;
            this.btnOnlineLog.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnOnlineLog.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlineLog.Location = new System.Drawing.Point(162, 4);
            this.btnOnlineLog.Name = "btnOnlineLog";
            this.btnOnlineLog.Round = 5;
            this.btnOnlineLog.Size = new System.Drawing.Size(120, 31);
            this.btnOnlineLog.TabIndex = 1;
            this.btnOnlineLog.Text = "オンライン履歴";
            this.btnOnlineLog.UseVisualStyleBackColor = false;
            this.btnOnlineLog.Click += new System.EventHandler(this.UtilitySwitchButton);
            // 
            // btnFileLog
            // 
            this.btnFileLog.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileLog.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnFileLog.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileLog.Location = new System.Drawing.Point(20, 4);
            this.btnFileLog.Name = "btnFileLog";
            this.btnFileLog.Round = 5;
            this.btnFileLog.Size = new System.Drawing.Size(120, 31);
            this.btnFileLog.TabIndex = 0;
            this.btnFileLog.Text = "履歴ファイル表示";
            this.btnFileLog.UseVisualStyleBackColor = false;
            this.btnFileLog.Click += new System.EventHandler(this.UtilitySwitchButton);
            // 
            // btnCtrlState
            // 
            this.btnCtrlState.BackColor = System.Drawing.SystemColors.Control;
            this.btnCtrlState.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCtrlState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCtrlState.Location = new System.Drawing.Point(588, 4);
            this.btnCtrlState.Name = "btnCtrlState";
            this.btnCtrlState.Round = 5;
            this.btnCtrlState.Size = new System.Drawing.Size(120, 31);
            this.btnCtrlState.TabIndex = 4;
            this.btnCtrlState.Text = "制御入出力状態";
            this.btnCtrlState.UseVisualStyleBackColor = false;
            this.btnCtrlState.Click += new System.EventHandler(this.UtilitySwitchButton);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 717);
            this.Controls.Add(this.pnlWin);
            this.Controls.Add(this.pnlUtility);
            this.Controls.Add(this.pnlPattern);
            this.Controls.Add(this.pnlEvent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnForm);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SX-2000 Management Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.pnForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPrioritySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSystemConf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBaseSetting)).EndInit();
            this.pnlEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLine3)).EndInit();
            this.pnlPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLine4)).EndInit();
            this.pnlUtility.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
