/*
 * Builds the set of full-page child controls that the main window switches between, and stacks
 * them, hidden, inside the pnlWin panel. CreateChildWindow constructs each control in turn and
 * sets its docking, scrolling or background colour, its name and its tab index. It hooks the four
 * events through which a page can call back into the form, then adds every control to pnlWin in
 * one batch with layout suspended. Nothing becomes visible here, so pnlWin holds a stack of
 * pre-built screens that stay hidden until something sets their Visible to true. Types from
 * SX2000System and SX2000Event are written with their full namespace because neither namespace is
 * imported below.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net;
using SX2000Basic;
using SX2000Ctrl;
using SX2000Data;
using SX2000Etc;
using SX2000Surveil ;
using SX2000Priority;
using SX2000Utl;
using SX2000Ptn;


namespace SX2000Main
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	
	public partial class MainForm : System.Windows.Forms.Form
		{
		/// <summary>
		/// Creates and registers all child pages in a single pass. pnlWin must already exist,
		/// because it is only dereferenced at the end; if it is null, every control is built and
		/// then a NullReferenceException is thrown before any of them is added. A second call would
		/// put a fresh control into each field and add that new set too, while the earlier controls
		/// and their event hookups stay in pnlWin, so one call per form keeps a single copy of each
		/// page.
		/// </summary>
		private void CreateChildWindow()
		{
            this.uctlBaseSetting = new SX2000Basic.UctlBaseSetting();
            this.uctlBaseSetting.AutoScroll = true;
            // The gateway, IP address and subnet mask properties all start from the same dotted
            // string. These are only initial values written into the control before it is shown,
            // and what the control does with them is decided inside UctlBaseSetting.
            this.uctlBaseSetting.DefGateway = "192.168.14.1";
            // With DockStyle.Fill, pnlWin's layout replaces the Location and Size assigned next
            // once the control is added. For example, the (0, 140) position and 1062 x 559 size
            // give way to pnlWin's whole client area. The same holds for every control below,
            // whatever coordinates it is given.
            this.uctlBaseSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlBaseSetting.IPAddress = "192.168.14.1";
            this.uctlBaseSetting.Location = new System.Drawing.Point(0, 140);
            this.uctlBaseSetting.Name = "uctlBaseSetting";
            this.uctlBaseSetting.Size = new System.Drawing.Size(1062, 559);
            this.uctlBaseSetting.SubnetMask = "192.168.14.1";
            // Tab indexes run upward from 31 in creation order, so each page's index tells where
            // it falls in this sequence.
            this.uctlBaseSetting.TabIndex = 31;
            // Hidden controls take no part in dock layout, which lets all of these pages share
            // DockStyle.Fill in one panel without pushing each other aside. Only the ones made
            // visible claim the space.
            this.uctlBaseSetting.Visible = false;
            // ChangeReconnect on the form must match the ChangeConnectEventHandler signature. It
            // is the form's only hook into this control's connection changes that is set up here.
            this.uctlBaseSetting.ChangeConnect += new SX2000Basic.UctlBaseSetting.ChangeConnectEventHandler(this.ChangeReconnect);
            this.dlg_IPchange = null;  //プログレスダイアログ初期化
            this.uctlSysConf = new SX2000System.SysConf();
            this.uctlSysConf.AutoScroll = true;
            this.uctlSysConf.BackColor = System.Drawing.Color.White;
            this.uctlSysConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSysConf.Location = new System.Drawing.Point(0, 140);
            this.uctlSysConf.Name = "uctlSysConf";
            this.uctlSysConf.Size = new System.Drawing.Size(1062, 559);
            this.uctlSysConf.TabIndex = 32;
            this.uctlSysConf.Visible = false;
            // Routes the configuration page's ShowUnitProperty request to the form, because the
            // page holds no reference to the unit pages created next.
            this.uctlSysConf.ShowUnitProperty += new SX2000System.ShowUnitPropertyEventHandler(this.uctlSysConf_ShowUnitProperty);
            // The unit pages set no BackColor, unlike SysConf and AIUnit, so they keep whatever
            // default background their own classes give them.
            this.uctlSMUnit = new SX2000System.SMUnit();
            this.uctlSMUnit.AutoScroll = true;
            this.uctlSMUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSMUnit.Location = new System.Drawing.Point(0, 140);
            this.uctlSMUnit.Name = "uctlSMUnit";
            this.uctlSMUnit.Size = new System.Drawing.Size(1062, 559);
            this.uctlSMUnit.TabIndex = 33;
            this.uctlSMUnit.Visible = false;
            this.uctlAIUnit = new SX2000System.AIUnit();
            this.uctlAIUnit.AutoScroll = true;
            this.uctlAIUnit.BackColor = System.Drawing.Color.White;
            this.uctlAIUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlAIUnit.Location = new System.Drawing.Point(0, 140);
            this.uctlAIUnit.Name = "uctlAIUnit";
            this.uctlAIUnit.Size = new System.Drawing.Size(1062, 559);
            this.uctlAIUnit.TabIndex = 34;
            this.uctlAIUnit.Visible = false;
            this.uctlAOUnit = new SX2000System.AOUnit();
            this.uctlAOUnit.AutoScroll = true;
            this.uctlAOUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlAOUnit.Location = new System.Drawing.Point(0, 140);
            this.uctlAOUnit.Name = "uctlAOUnit";
            this.uctlAOUnit.Size = new System.Drawing.Size(1062, 559);
            this.uctlAOUnit.TabIndex = 35;
            this.uctlAOUnit.Visible = false;
            this.uctlCIUnit = new SX2000System.CIUnit();
            this.uctlCIUnit.AutoScroll = true;
            this.uctlCIUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlCIUnit.Location = new System.Drawing.Point(0, 140);
            this.uctlCIUnit.Name = "uctlCIUnit";
            this.uctlCIUnit.Size = new System.Drawing.Size(1062, 559);
            this.uctlCIUnit.TabIndex = 36;
            this.uctlCIUnit.Visible = false;
            this.uctlCOUnit = new SX2000System.COUnit();
            this.uctlCOUnit.AutoScroll = true;
            this.uctlCOUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlCOUnit.Location = new System.Drawing.Point(0, 140);
            this.uctlCOUnit.Name = "uctlCOUnit";
            this.uctlCOUnit.Size = new System.Drawing.Size(1062, 559);
            this.uctlCOUnit.TabIndex = 37;
            this.uctlCOUnit.Visible = false;
            // The field uctlRMConf holds an RMUnit, so code that refers to this page by field uses
            // that name, not the class name.
            this.uctlRMConf = new SX2000System.RMUnit();
            this.uctlRMConf.AutoScroll = true;
            this.uctlRMConf.BackColor = System.Drawing.Color.White;
            this.uctlRMConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlRMConf.Location = new System.Drawing.Point(0, 140);
            this.uctlRMConf.Name = "uctlRMConf";
            this.uctlRMConf.Size = new System.Drawing.Size(1062, 559);
            this.uctlRMConf.TabIndex = 38;
            this.uctlRMConf.Visible = false;
            this.uctlSurvSetting = new SX2000Surveil.UctlSurvSetting();
            this.uctlSurvSetting.AutoScroll = true;
            this.uctlSurvSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSurvSetting.Location = new System.Drawing.Point(0, 140);
            this.uctlSurvSetting.Name = "uctlSurvSetting";
            this.uctlSurvSetting.Size = new System.Drawing.Size(1062, 559);
            this.uctlSurvSetting.TabIndex = 39;
            this.uctlSurvSetting.Visible = false;
            this.uctlPrioritySetting = new SX2000Priority.PrioritySetting();
            this.uctlPrioritySetting.AutoScroll = true;
            this.uctlPrioritySetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlPrioritySetting.Location = new System.Drawing.Point(0, 140);
            // The Name string carries a trailing 1 that the field name lacks. Any lookup by name,
            // such as Controls[...] or Find, must use this string and not the field name. The same
            // applies to uctlSortDisp and to the event pages below.
            this.uctlPrioritySetting.Name = "uctlPrioritySetting1";
            this.uctlPrioritySetting.Size = new System.Drawing.Size(1062, 559);
            this.uctlPrioritySetting.TabIndex = 40;
            this.uctlPrioritySetting.Visible = false;
            // ShowSortDisp from the priority page and ShowPriDisp from the sort page both go to
            // handlers on the form. These two form methods are the only link between the two pages
            // set up here, since neither control is given a reference to the other.
            this.uctlPrioritySetting.ShowSortDisp += new SX2000Priority.PrioritySetting.ShowSortDispEventHandler(this.uctlPrioritySetting_ShowSortDisp);
            this.uctlSortDisp = new SX2000Priority.SortDisp();
            this.uctlSortDisp.AutoScroll = true;
            this.uctlSortDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSortDisp.Location = new System.Drawing.Point(0, 140);
            this.uctlSortDisp.Name = "uctlSortDisp1";
            this.uctlSortDisp.Size = new System.Drawing.Size(1062, 559);
            this.uctlSortDisp.TabIndex = 41;
            this.uctlSortDisp.Visible = false;
            this.uctlSortDisp.ShowPriDisp += new SX2000Priority.SortDisp.ShowPriDispEventHandler(this.uctlSortDisp_ShowPriDisp);
            // The event pages use a (0, 0) position and a 994 x 1114 size, which Fill docking also
            // overrides. They set no AutoScroll, so scrolling stays at the control's own default.
            this.uctlSMCtrlInEv = new SX2000Event.UctlSMCtrlInEv();
            this.uctlSMCtrlInEv.BackColor = System.Drawing.Color.White;
            this.uctlSMCtrlInEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSMCtrlInEv.Location = new System.Drawing.Point(0, 0);
            this.uctlSMCtrlInEv.Name = "uctlSMCtrlInEv1";
            this.uctlSMCtrlInEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlSMCtrlInEv.TabIndex = 49;
            this.uctlSMCtrlInEv.Visible = false;
            // The five event pages that follow share the same pattern and take consecutive tab
            // indexes from 49 to 54. They sit in the numbering just after the pattern pages, which
            // use 42 to 48 even though they are created later.
            this.uctlAICtrlInEv = new SX2000Event.UctlAICtrlInEv();
            this.uctlAICtrlInEv.BackColor = System.Drawing.Color.White;
            this.uctlAICtrlInEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlAICtrlInEv.Location = new System.Drawing.Point(0, 0);
            this.uctlAICtrlInEv.Name = "uctlAICtrlInEv1";
            this.uctlAICtrlInEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlAICtrlInEv.TabIndex = 50;
            this.uctlAICtrlInEv.Visible = false;
            this.uctlAOCtrlInEv = new SX2000Event.UctlAOCtrlInEv();
            this.uctlAOCtrlInEv.BackColor = System.Drawing.Color.White;
            this.uctlAOCtrlInEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlAOCtrlInEv.Location = new System.Drawing.Point(0, 0);
            this.uctlAOCtrlInEv.Name = "uctlAOCtrlInEv1";
            this.uctlAOCtrlInEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlAOCtrlInEv.TabIndex = 51;
            this.uctlAOCtrlInEv.Visible = false;
            this.uctlCICtrlInEv = new SX2000Event.UctlCICtrlInEv();
            this.uctlCICtrlInEv.BackColor = System.Drawing.Color.White;
            this.uctlCICtrlInEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlCICtrlInEv.Location = new System.Drawing.Point(0, 0);
            this.uctlCICtrlInEv.Name = "uctlCICtrlInEv1";
            this.uctlCICtrlInEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlCICtrlInEv.TabIndex = 52;
            this.uctlCICtrlInEv.Visible = false;
            this.uctlRMFuncInEv = new SX2000Event.UctlRMFuncInEv();
            this.uctlRMFuncInEv.BackColor = System.Drawing.Color.White;
            this.uctlRMFuncInEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlRMFuncInEv.Location = new System.Drawing.Point(0, 0);
            this.uctlRMFuncInEv.Name = "uctlRMFuncInEv1";
            this.uctlRMFuncInEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlRMFuncInEv.TabIndex = 53;
            this.uctlRMFuncInEv.Visible = false;
            this.uctlSystemEv = new SX2000Event.UctlSystemEv();
            this.uctlSystemEv.BackColor = System.Drawing.Color.White;
            this.uctlSystemEv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlSystemEv.Location = new System.Drawing.Point(0, 0);
            this.uctlSystemEv.Name = "uctlSystemEv1";
            this.uctlSystemEv.Size = new System.Drawing.Size(994, 1114);
            this.uctlSystemEv.TabIndex = 54;
            this.uctlSystemEv.Visible = false;
            // ZonePtn is the one pattern page that does not switch AutoScroll on, so if its
            // content outgrows pnlWin, it depends on its own class to scroll.
            this.ZonePtn = new SX2000Ptn.ZonePtn();
            this.ZonePtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZonePtn.Location = new System.Drawing.Point(0, 140);
            this.ZonePtn.Name = "ZonePtn";
            this.ZonePtn.Size = new System.Drawing.Size(1062, 559);
            this.ZonePtn.TabIndex = 42;
            this.ZonePtn.Visible = false;
            this.BGMPtn = new SX2000Ptn.BGMPtn();
            this.BGMPtn.AutoScroll = true;
            this.BGMPtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BGMPtn.Location = new System.Drawing.Point(0, 140);
            this.BGMPtn.Name = "BGMPtn";
            this.BGMPtn.Size = new System.Drawing.Size(1062, 559);
            this.BGMPtn.TabIndex = 43;
            this.BGMPtn.Visible = false;
            this.PagePtn = new SX2000Ptn.PagePtn();
            this.PagePtn.AutoScroll = true;
            this.PagePtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PagePtn.Location = new System.Drawing.Point(0, 140);
            this.PagePtn.Name = "PagePtn";
            this.PagePtn.Size = new System.Drawing.Size(1062, 559);
            this.PagePtn.TabIndex = 44;
            this.PagePtn.Visible = false;
            this.CtrlOutPtn = new SX2000Ptn.CtrlOutPtn();
            this.CtrlOutPtn.AutoScroll = true;
            this.CtrlOutPtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtrlOutPtn.Location = new System.Drawing.Point(0, 140);
            this.CtrlOutPtn.Name = "CtrlOutPtn";
            this.CtrlOutPtn.Size = new System.Drawing.Size(1062, 559);
            this.CtrlOutPtn.TabIndex = 45;
            this.CtrlOutPtn.Visible = false;
            this.EMSeqSound = new SX2000Ptn.EMSeqSound();
            this.EMSeqSound.AutoScroll = true;
            this.EMSeqSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EMSeqSound.Location = new System.Drawing.Point(0, 140);
            this.EMSeqSound.Name = "EMSeqSound";
            this.EMSeqSound.Size = new System.Drawing.Size(1062, 559);
            this.EMSeqSound.TabIndex = 46;
            this.EMSeqSound.Visible = false;
            this.EMSeqPtn = new SX2000Ptn.EMSeqPtn();
            this.EMSeqPtn.AutoScroll = true;
            this.EMSeqPtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EMSeqPtn.Location = new System.Drawing.Point(0, 140);
            this.EMSeqPtn.Name = "EMSeqPtn";
            this.EMSeqPtn.Size = new System.Drawing.Size(1062, 559);
            this.EMSeqPtn.TabIndex = 47;
            this.EMSeqPtn.Visible = false;
            // FailOutPtn's (15, 17) position and 657 x 606 size are discarded by Fill docking once
            // it sits in pnlWin, just as for the pages above.
            this.FailOutPtn = new SX2000Ptn.FailOutPtn();
            this.FailOutPtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FailOutPtn.Location = new System.Drawing.Point(15, 17);
            this.FailOutPtn.Name = "FailOutPtn";
            this.FailOutPtn.Size = new System.Drawing.Size(657, 606);
            this.FailOutPtn.TabIndex = 48;
            this.FailOutPtn.Visible = false;
            this.History = new SX2000Utl.History();
            this.History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.History.Location = new System.Drawing.Point(15, 17);
            this.History.Name = "history1";
            this.History.Size = new System.Drawing.Size(1007, 606);
            // History, OnlineLog, SystemState, RootingState and CtrlState all use tab index 55.
            // When indexes tie, Windows Forms orders tabbing by each control's position in the
            // parent's Controls collection.
            this.History.TabIndex = 55;
            this.History.Visible = false;
            this.OnlineLog = new SX2000Utl.OnlineLog();
            this.OnlineLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlineLog.Location = new System.Drawing.Point(15, 17);
            this.OnlineLog.Name = "OnlineLog";
            this.OnlineLog.Size = new System.Drawing.Size(1007, 606);
            this.OnlineLog.TabIndex = 55;
            this.OnlineLog.Visible = false;
            this.SystemState = new SX2000Utl.SystemState();
            this.SystemState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemState.Location = new System.Drawing.Point(15, 17);
            this.SystemState.Name = "SystemState";
            this.SystemState.Size = new System.Drawing.Size(1007, 606);
            this.SystemState.TabIndex = 55;
            this.SystemState.Visible = false;
            this.RootingState = new SX2000Utl.RootingState();
            this.RootingState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RootingState.Location = new System.Drawing.Point(15, 17);
            this.RootingState.Name = "RootingState";
            this.RootingState.Size = new System.Drawing.Size(1007, 606);
            this.RootingState.TabIndex = 55;
            this.RootingState.Visible = false;
            this.CtrlState = new SX2000Utl.CtrlState();
            this.CtrlState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtrlState.Location = new System.Drawing.Point(15, 17);
            this.CtrlState.Name = "CtrlState";
            // CtrlState is given a 1024-pixel width while the other utility pages use 1007.
            // Docking overrides both, so the number only matters if Dock is changed.
            this.CtrlState.Size = new System.Drawing.Size(1024, 606);
            this.CtrlState.TabIndex = 55;
            this.CtrlState.Visible = false;
            // Suspending layout keeps the 29 Add calls below from each starting a separate layout
            // pass over pnlWin. Only the pass after ResumeLayout does the docking work.
            this.pnlWin.SuspendLayout();
            // Controls.Add appends, and the lowest index sits in front. So if two Fill pages were
            // visible at once, the one added earlier here would be drawn over the later one, with
            // uctlBaseSetting in front of them all. Reordering these lines changes which page
            // wins.
            this.pnlWin.Controls.Add(this.uctlBaseSetting);
            this.pnlWin.Controls.Add(this.uctlSysConf);
            this.pnlWin.Controls.Add(this.uctlSMUnit);
            this.pnlWin.Controls.Add(this.uctlAIUnit);
            this.pnlWin.Controls.Add(this.uctlAOUnit);
            this.pnlWin.Controls.Add(this.uctlRMConf);
            this.pnlWin.Controls.Add(this.uctlCIUnit);
            this.pnlWin.Controls.Add(this.uctlCOUnit);
            this.pnlWin.Controls.Add(this.uctlSurvSetting);
            this.pnlWin.Controls.Add(this.uctlPrioritySetting);
            this.pnlWin.Controls.Add(this.uctlSortDisp);
            this.pnlWin.Controls.Add(this.uctlSMCtrlInEv);
            this.pnlWin.Controls.Add(this.uctlAICtrlInEv);
            this.pnlWin.Controls.Add(this.uctlAOCtrlInEv);
            this.pnlWin.Controls.Add(this.uctlRMFuncInEv);
            this.pnlWin.Controls.Add(this.uctlCICtrlInEv);
            this.pnlWin.Controls.Add(this.uctlSystemEv);
            this.pnlWin.Controls.Add(this.ZonePtn);
            this.pnlWin.Controls.Add(this.BGMPtn);
            this.pnlWin.Controls.Add(this.PagePtn);
            this.pnlWin.Controls.Add(this.CtrlOutPtn);
            this.pnlWin.Controls.Add(this.EMSeqSound);
            this.pnlWin.Controls.Add(this.EMSeqPtn);
            this.pnlWin.Controls.Add(this.FailOutPtn);
            this.pnlWin.Controls.Add(this.History);
            this.pnlWin.Controls.Add(this.OnlineLog);
            this.pnlWin.Controls.Add(this.SystemState);
            this.pnlWin.Controls.Add(this.RootingState);
            this.pnlWin.Controls.Add(this.CtrlState);
            // ResumeLayout lifts the suspension started above. PerformLayout then forces a layout
            // pass, so docking bounds are applied to every added page before any of them is made
            // visible.
            this.pnlWin.ResumeLayout();
            this.pnlWin.PerformLayout();
            
		}
		}
	}
