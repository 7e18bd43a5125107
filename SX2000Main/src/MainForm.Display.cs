/*
 * Handles the main window's display side: it applies the language table's texts and fonts to menus
 * and buttons, sends the screen buttons and View menu items to ShowWin, keeps the status bar and
 * the connection menu in step with CommSM.TCP, and shows connection errors. Several flows rebuild
 * the current screen from fresh data by calling ShowWin(SX2000Win.None) and then the remembered
 * m_ShowWin. m_bBoxMenuUpdate lets the View menu copy the box check marks without the
 * CheckedChanged handlers acting on them. Some file helpers shared with the File menu sit at the
 * end: folder cleanup, the disk space check and the overwrite check.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Ctrl;
using SX2000Com;
using SX2000Data;
using SX2000System;

namespace SX2000Main
{
	public partial class MainForm : Form
	{
		/// <summary>ViewメニューのChecked設定中（CheckedChangedを無視する）</summary>
		private bool m_bBoxMenuUpdate;

		/// <summary>
		/// Removing the handlers means the long-lived TCP object no longer holds this form or calls
		/// into it once the form is disposed. ReleaseResources runs after that, and base.Dispose
		/// runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// CommSM.TCP outlives the form
				CommSM.TCP.Error -= TCP_Error;
				CommSM.TCP.Receive -= TCP_Receive;
				CommSM.TCP.Connected -= TCP_Connect;
				ReleaseResources();
			}
			base.Dispose(disposing);
		}

		#region 言語・初期表示

		private void SetLang()
		{
			// Every menu item and button takes both its text and its font from the current
			// language entry, so a language with its own font is drawn in it. The window title
			// adds the read-only or the superuser suffix, according to CurrentDatas.ReadOnly.
			MainLang lang = Language.Current.Main;

			SetItemLang(fileToolStripMenuItem, lang.MenuFile);
			SetItemLang(newToolStripMenuItem, lang.MenuNew);
			SetItemLang(openToolStripMenuItem, lang.MenuOpen);
			SetItemLang(saveAsToolStripMenuItem, lang.MenuSave);
			SetItemLang(OutputToolStripMenuItem, lang.MenuOutput);
			SetItemLang(DataOutToolStripMenuItem, lang.MenuOutputCsv);
			SetItemLang(RMOutToolStripMenuItem, lang.MenuOutputLabel);
			SetItemLang(ExitToolStripMenuItem, lang.MenuExit);
			SetItemLang(ViewToolStripMenuItem, lang.MenuView);
			SetItemLang(basicSettingToolStripMenuItem, lang.MenuBasicSetting);
			SetItemLang(systemSettingToolStripMenuItem, lang.MenuSystemSetting);
			SetItemLang(SurveillanceToolStripMenuItem, lang.MenuSurveillanceSetting);
			SetItemLang(prioritySettingToolStripMenuItem, lang.MenuPrioritySetting);
			SetItemLang(ptnSettingToolStripMenuItem, lang.MenuPatternSetting);
			SetItemLang(eventSettingToolStripMenuItem, lang.MenuEventSetting);
			SetItemLang(UtilityToolStripMenuItem, lang.MenuUtility);
			SetItemLang(ModuleBoxToolStripMenuItem, lang.MenuModuleBox);
			SetItemLang(RMBoxToolStripMenuItem, lang.MenuRMBox);
			SetItemLang(UnitBoxToolStripMenuItem, lang.MenuUnitBox);
			SetItemLang(TranceToolStripMenuItem, lang.MenuConnection);
			SetItemLang(connectToolStripMenuItem, lang.MenuConnect);
			SetItemLang(disconnectToolStripMenuItem, lang.MenuCut);
			SetItemLang(sxtopcToolStripMenuItem, lang.MenuCfread);
			SetItemLang(pctosxToolStripMenuItem, lang.MenuCfwrite);
			SetItemLang(configReceptToolStripMenuItem, lang.MenuConfigurationRcv);
			SetItemLang(allLogToolStripMenuItem, lang.MenuAllLogRcv);
			SetItemLang(helpToolStripMenuItem, lang.MenuHelp);
			SetItemLang(aboutToolStripMenuItem, lang.MenuVersion);

			SetItemLang(btnBasic, lang.BtnMainBasic);
			SetItemLang(btnSystem, lang.BtnMainSystem);
			SetItemLang(btnSurveil, lang.BtnMainSurveil);
			SetItemLang(btnPriority, lang.BtnMainPriority);
			SetItemLang(btnPattern, lang.BtnMainPattern);
			SetItemLang(btnEvent, lang.BtnMainEvent);
			SetItemLang(btnUtil, lang.BtnMainUtility);
			SetItemLang(btnBack, lang.BtnMainBack);
			SetItemLang(btnSysEvent, lang.BtnEvSystem);
			SetItemLang(btnSMEvent, lang.BtnEvSM);
			SetItemLang(btnAIEvent, lang.BtnEvAI);
			SetItemLang(btnAOEvent, lang.BtnEvAO);
			SetItemLang(btnRMEvent, lang.BtnEvRM);
			SetItemLang(btnCIEvent, lang.BtnEvCI);
			SetItemLang(btnOutZone, lang.BtnPtnZone);
			SetItemLang(btnBGM, lang.BtnPtnBGM);
			SetItemLang(btnPage, lang.BtnPtnPage);
			SetItemLang(btnCtrlOut, lang.BtnPtnOutput);
			SetItemLang(btnEmSeq, lang.BtnPtnSeq);
			SetItemLang(btnEmSeqPtn, lang.BtnPtnSeqPtn);
			SetItemLang(btnFailOut, lang.BtnPtnFail);
			SetItemLang(btnFileLog, lang.BtnUtlFileLog);
			SetItemLang(btnOnlineLog, lang.BtnUtlOnlineLog);
			SetItemLang(btnSysState, lang.BtnUtlSystemStatus);
			SetItemLang(btnRootingState, lang.BtnUtlRootingStatus);
			SetItemLang(btnCtrlState, lang.BtnUtlControlStatus);

			// タイトル
			this.Text = lang.Title.Text + (CurrentDatas.ReadOnly ? lang.TitleReadonly.Text : lang.TitleSuperuser.Text);
		}

		/// <summary>
		/// Two overloads are needed because ToolStripItem does not derive from Control; both copy
		/// the same two properties.
		/// </summary>
		private static void SetItemLang(ToolStripItem item, LangInfo info)
		{
			item.Text = info.Text;
			item.Font = info.Font;
		}

		private static void SetItemLang(Control ctrl, LangInfo info)
		{
			ctrl.Text = info.Text;
			ctrl.Font = info.Font;
		}

		/// <summary>基本設定画面に通信設定の初期値を表示する</summary>
		private void InitComBasicSetting()
		{
			// The network setting stored at the last connection (SX2000Ini.bin) is offered; Yes
			// puts it into the basic settings, which the connection uses.
			if(CurrentDatas.NetWorkSetting() &&
				MessageBox.Show(Language.Current.Msg.NetWorkSettingRead.Text, Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SMBasic Basic = CurrentDatas.SM.Basic;
				Array.Copy(CurrentDatas.SMIpAddress.GetAddressBytes(), Basic.IpAddr, 4);
				Array.Copy(CurrentDatas.SubnetMask.GetAddressBytes(), Basic.Subnet, 4);
				Array.Copy(CurrentDatas.DefaultGateway.GetAddressBytes(), Basic.Gw, 4);
				Basic.Port = CurrentDatas.HttpserverPort;
			}
			// SetCommData runs whether the answer was Yes or No, or no stored setting existed, and
			// it passes m_CComm's values to the screen, not Basic's.
			SetCommData();
		}

		private void InitSurveillanceSetting()
		{
			uctlSurvSetting.DispComSurvSetting();
		}

		/// <summary>通信設定（m_CComm）を基本設定画面へ渡す</summary>
		private void SetCommData()
		{
			// Only the IP address, subnet mask and default gateway are passed; the port is not.
			uctlBaseSetting.IPAddress = m_CComm.IPAdd;
			uctlBaseSetting.SubnetMask = m_CComm.SubnetMask;
			uctlBaseSetting.DefGateway = m_CComm.DefGateway;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The status bar is set before any file opens. The file named on the command line is
			// opened next, and the basic setting screen is shown afterwards whether or not that
			// open succeeded.
			SetConnectDisp();
			if(CurrentDatas.FirstOpenFileName != null)
			{
				OpenFile(CurrentDatas.FirstOpenFileName);
			}
			ShowWin(SX2000Win.BasicSetting);
		}

		private void MainForm_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 編集中なら保存を確認する（キャンセル、保存しなかった場合は閉じない）
			if(!AskSave())
			{
				e.Cancel = true;
				return;
			}
			// Sound stops only once closing is confirmed; a cancelled close leaves it playing.
			uctlSMUnit.StopSound();
		}

		/// <summary>新規作成（現在のデータを破棄して初期データにする）</summary>
		private void NewMenuProc()
		{
			// Sound stops before the data is cleared. m_SMData is read again from CurrentDatas.SM
			// after SMClear, so both refer to the current data.
			uctlSMUnit.StopSound();
			CurrentDatas.SMClear();
			m_SMData = CurrentDatas.SM;
			// Only the Message folder, which holds EV messages copied from an opened file, is
			// removed; Temp and Temp1 stay.
			DeleteDirectory(false);

			// Switching to None and back to the same screen makes it redraw from the cleared data.
			SX2000Win saveWin = m_ShowWin;
			ShowWin(SX2000Win.None);
			ShowWin(saveWin);
		}

		#endregion

		#region 画面切り替え

		/// <summary>
		/// Pattern, Event and Utility return to the last sub-screen used in that group
		/// (m_PrePattern, m_PreEvent, m_PreUtility), not to a fixed one. A sender not listed here
		/// does nothing.
		/// </summary>
		private void DisplaySwitchButton_Click(object sender, EventArgs e)
		{
			if(sender == btnBasic)
			{
				ShowWin(SX2000Win.BasicSetting);
			}
			else if(sender == btnSystem)
			{
				ShowWin(SX2000Win.ConfigSetting);
			}
			else if(sender == btnSurveil)
			{
				ShowWin(SX2000Win.SurvSetting);
			}
			else if(sender == btnPriority)
			{
				ShowWin(SX2000Win.PrioritySetting);
			}
			else if(sender == btnPattern)
			{
				ShowWin(m_PrePattern);
			}
			else if(sender == btnEvent)
			{
				ShowWin(m_PreEvent);
			}
			else if(sender == btnUtil)
			{
				ShowWin(m_PreUtility);
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// Back leads from the priority sort screen to priority setting. From any unit screen
			// whose SX2000Win value lies between SM and CO inclusive, it leads to the system
			// configuration screen. On any other screen it does nothing. The range test depends on
			// those unit screens being declared one after another in SX2000Win.
			if(m_ShowWin == SX2000Win.PrioritySort)
			{
				ShowWin(SX2000Win.PrioritySetting);
			}
			else if(SX2000Win.SM <= m_ShowWin && m_ShowWin <= SX2000Win.CO)
			{
				ShowWin(SX2000Win.ConfigSetting);
			}
		}

		/// <summary>
		/// Each event button maps to one event setting screen; any other sender is ignored.
		/// </summary>
		private void EventSwitchButton_Click(object sender, EventArgs e)
		{
			if(sender == btnSysEvent)
			{
				ShowWin(SX2000Win.SystemEventSetting);
			}
			else if(sender == btnSMEvent)
			{
				ShowWin(SX2000Win.SMEventSetting);
			}
			else if(sender == btnAIEvent)
			{
				ShowWin(SX2000Win.AIEventSetting);
			}
			else if(sender == btnAOEvent)
			{
				ShowWin(SX2000Win.AOEventSetting);
			}
			else if(sender == btnRMEvent)
			{
				ShowWin(SX2000Win.RMEventSetting);
			}
			else if(sender == btnCIEvent)
			{
				ShowWin(SX2000Win.CIEventSetting);
			}
		}

		/// <summary>
		/// The same one-button, one-screen mapping as the event buttons, here for the pattern
		/// screens.
		/// </summary>
		private void PatternSwitchButton_Click(object sender, EventArgs e)
		{
			if(sender == btnOutZone)
			{
				ShowWin(SX2000Win.ZonePattern);
			}
			else if(sender == btnBGM)
			{
				ShowWin(SX2000Win.BGMPattern);
			}
			else if(sender == btnPage)
			{
				ShowWin(SX2000Win.PagePattern);
			}
			else if(sender == btnCtrlOut)
			{
				ShowWin(SX2000Win.CtrlOutPattern);
			}
			else if(sender == btnEmSeq)
			{
				ShowWin(SX2000Win.EmSequence);
			}
			else if(sender == btnEmSeqPtn)
			{
				ShowWin(SX2000Win.EmSeqPattern);
			}
			else if(sender == btnFailOut)
			{
				ShowWin(SX2000Win.FailOutPattern);
			}
		}

		private void UtilitySwitchButton(object sender, EventArgs e)
		{
			if(sender == btnFileLog)
			{
				ShowWin(SX2000Win.FileLog);
			}
			else if(sender == btnOnlineLog)
			{
				ShowWin(SX2000Win.OnlineLog);
			}
			else if(sender == btnSysState)
			{
				ShowWin(SX2000Win.SystemState);
			}
			else if(sender == btnRootingState)
			{
				ShowWin(SX2000Win.RootingState);
			}
			else if(sender == btnCtrlState)
			{
				ShowWin(SX2000Win.CtrlState);
			}
		}

		private void basicSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(SX2000Win.BasicSetting);
		}

		private void systemSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(SX2000Win.ConfigSetting);
		}

		private void SurveillanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(SX2000Win.SurvSetting);
		}

		private void prioritySettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(SX2000Win.PrioritySetting);
		}

		/// <summary>
		/// As with their buttons, the Pattern, Event and Utility menu items reopen the remembered
		/// sub-screen of their group.
		/// </summary>
		private void ptnSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(m_PrePattern);
		}

		private void eventSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(m_PreEvent);
		}

		private void UtilityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWin(m_PreUtility);
		}

		/// <summary>
		/// The items are refreshed each time the menu opens, so they match the buttons' Enabled
		/// state at that moment.
		/// </summary>
		private void ViewToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			// 画面切り替えボタンと同じ有効/無効
			basicSettingToolStripMenuItem.Enabled = btnBasic.Enabled;
			systemSettingToolStripMenuItem.Enabled = btnSystem.Enabled;
			SurveillanceToolStripMenuItem.Enabled = btnSurveil.Enabled;
			prioritySettingToolStripMenuItem.Enabled = btnPriority.Enabled;
			ptnSettingToolStripMenuItem.Enabled = btnPattern.Enabled;
			eventSettingToolStripMenuItem.Enabled = btnEvent.Enabled;
			UtilityToolStripMenuItem.Enabled = btnUtil.Enabled;

			// ボックスはシステム構成画面でのみ操作できる
			bool enable = (m_ShowWin == SX2000Win.ConfigSetting && !CurrentDatas.ReadOnly);
			// While the check marks are copied from the configuration screen, m_bBoxMenuUpdate
			// makes the CheckedChanged handlers return early. Without it, setting Checked would
			// call Show or Hide on the boxes again. The flag is cleared before Enabled is set,
			// because setting Enabled does not raise CheckedChanged.
			m_bBoxMenuUpdate = true;
			ModuleBoxToolStripMenuItem.Checked = uctlSysConf.IsModuleBoxShow();
			RMBoxToolStripMenuItem.Checked = uctlSysConf.IsRMBoxShow();
			UnitBoxToolStripMenuItem.Checked = uctlSysConf.IsUnitBoxShow();
			m_bBoxMenuUpdate = false;
			ModuleBoxToolStripMenuItem.Enabled = enable;
			RMBoxToolStripMenuItem.Enabled = enable;
			UnitBoxToolStripMenuItem.Enabled = enable;
		}

		private void ModuleBoxToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			// Returns without touching the box when the change came from the View menu's own sync.
			// Otherwise the new Checked state shows or hides the module box on the configuration
			// screen.
			if(m_bBoxMenuUpdate)
			{
				return;
			}
			if(ModuleBoxToolStripMenuItem.Checked)
			{
				uctlSysConf.ShowModuleBox();
			}
			else
			{
				uctlSysConf.HideModuleBox();
			}
		}

		/// <summary>
		/// Same guard and toggle as the module box item, applied to the RM box.
		/// </summary>
		private void RMBoxToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bBoxMenuUpdate)
			{
				return;
			}
			if(RMBoxToolStripMenuItem.Checked)
			{
				uctlSysConf.ShowRMBox();
			}
			else
			{
				uctlSysConf.HideRMBox();
			}
		}

		/// <summary>
		/// Same guard and toggle as the module box item, applied to the unit box.
		/// </summary>
		private void UnitBoxToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bBoxMenuUpdate)
			{
				return;
			}
			if(UnitBoxToolStripMenuItem.Checked)
			{
				uctlSysConf.ShowUnitBox();
			}
			else
			{
				uctlSysConf.HideUnitBox();
			}
		}

		/// <summary>システム構成画面からのユニット設定画面表示要求</summary>
		private void uctlSysConf_ShowUnitProperty(object sender, EnumUnitKind kind, int no)
		{
			// no is the unit's number sent by the configuration screen; for SM it is not used. AI
			// and AO take the number before their screen is shown. Any other kind leaves the
			// screen unchanged.
			switch(kind)
			{
				case EnumUnitKind.SM:
					ShowWin(SX2000Win.SMSetting);
					break;
				case EnumUnitKind.AI:
					uctlAIUnit.CurrentUnitNo = no;
					ShowWin(SX2000Win.AISetting);
					break;
				case EnumUnitKind.AO:
					uctlAOUnit.CurrentUnitNo = no;
					ShowWin(SX2000Win.AOSetting);
					break;
				// The RM, CI and CO pages fill their unit lists when shown: the unit is chosen after.
				case EnumUnitKind.RM:
					ShowWin(SX2000Win.RMSetting);
					uctlRMConf.RMIndex = no;
					break;
				case EnumUnitKind.CI:
					ShowWin(SX2000Win.CISetting);
					uctlCIUnit.CIIndex = no;
					break;
				case EnumUnitKind.CO:
					ShowWin(SX2000Win.COSetting);
					uctlCOUnit.COIndex = no;
					break;
			}
		}

		/// <summary>
		/// The priority screen and its sort screen switch to each other through these two handlers.
		/// </summary>
		private void uctlPrioritySetting_ShowSortDisp()
		{
			ShowWin(SX2000Win.PrioritySort);
		}

		private void uctlSortDisp_ShowPriDisp()
		{
			ShowWin(SX2000Win.PrioritySetting);
		}

		#endregion

		#region メニュー

		private void menuStripMain_MenuActivate(object sender, EventArgs e)
		{
			// Runs each time the menu bar activates, so Connect, Disconnect and Save reflect the
			// state at that moment. Save is disabled for read-only data.
			SetConnectDisp();
			saveAsToolStripMenuItem.Enabled = !CurrentDatas.ReadOnly;
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MainLang lang = Language.Current.Main;
			MessageBox.Show(
				this,
				lang.VersionVersion.Text + " " + Application.ProductVersion + "\n\n" + lang.VersionCopyRight.Text,
				lang.VersionTitle.Text,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information
			);
		}

		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close goes through MainForm_FormClosing, so unsaved edits are still asked about.
			Close();
		}

		#endregion

		#region 接続表示・エラー

		/// <summary>接続状態をステータスバーと通信メニューに表示する</summary>
		private void SetConnectDisp()
		{
			// Here Connect and Disconnect are set opposite each other: only one is enabled for a
			// given IsConnect.
			bool connect = CommSM.TCP.IsConnect;
			LangInfo status = connect ? Language.Current.Main.StatusConnect : Language.Current.Main.StatusUnConnect;
			toolStripStatusLblStatus.Text = status.Text;
			toolStripStatusLblStatus.Font = status.Font;
			connectToolStripMenuItem.Enabled = !connect;
			disconnectToolStripMenuItem.Enabled = connect;
		}

		/// <summary>
		/// 接続エラーを表示する。bRetry: 再接続を問い合わせる、bConnect: 接続できなかった
		/// （falseは通信中のエラー）。表示中のエラーがあれば重ねて表示しない。
		/// </summary>
		private void ShowConnectError(bool bRetry, bool bConnect)
		{
			// m_dlgConnectError is non-null only while a dialog is open, so an error raised during
			// it returns at once instead of stacking a second window. It is cleared after Show
			// returns, so the next error can show again. m_FirstErrorTime records when this dialog
			// opened.
			if(m_dlgConnectError != null)
			{
				return;
			}
			m_FirstErrorTime = DateTime.Now;
			m_dlgConnectError = new MsgDialog();
			string text;
			// bConnect wins over bRetry. (true, true) shows the connect failure text with Yes/No
			// buttons, (false, true) shows the retry question, and (false, false) shows the
			// communication error with OK only.
			if(bConnect)
			{
				text = Language.Current.Msg.ConnectErr.Text;
			}
			else if(bRetry)
			{
				text = Language.Current.Msg.ConnectRetry.Text;
			}
			else
			{
				text = Language.Current.Msg.CommunicationErr.Text;
			}
			DialogResult result = m_dlgConnectError.Show(
				this,
				text,
				Language.Current.Msg.DlgTitleMain.Text,
				bRetry ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
				MessageBoxIcon.Warning
			);
			m_dlgConnectError = null;
			// Only a retry dialog answered Yes asks for reconnection; OK or No leave the
			// connection as it is.
			if(bRetry && result == DialogResult.Yes)
			{
				ChangeReconnect(null, 0);
			}
		}

		private void TCP_Error(object sender, int code)
		{
			// The status is refreshed for every error code. Only a lost connection also opens the
			// dialog, with bRetry true and bConnect false.
			SetConnectDisp();
			// 通信が切れた：再接続を問い合わせる（要求拒否は各画面が扱う）
			if(code == TcpConnectSM.ERR_LOST)
			{
				ShowConnectError(true, false);
			}
		}

		#endregion

		#region ファイル

		/// <summary>作業フォルダ（実行フォルダのMessage、bAllならTemp、Temp1も）を削除する</summary>
		private void DeleteDirectory(bool bAll)
		{
			// The folders are taken relative to the executable's folder, not the working
			// directory. Each is deleted with its contents; an IO or access error on one is
			// ignored, and the loop goes on with the next.
			string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
			string[] names = bAll ? new string[] {"Message", "Temp", "Temp1"} : new string[] {"Message"};
			foreach(string name in names)
			{
				string dir = Path.Combine(exeDir, name);
				try
				{
					if(Directory.Exists(dir))
					{
						Directory.Delete(dir, true);
					}
				}
				catch(IOException)
				{
				}
				catch(UnauthorizedAccessException)
				{
				}
			}
		}

		/// <summary>ファイルのドライブに1.1MB以上の空きがあるか</summary>
		private bool CheckDiskSpace(string file)
		{
			// The root of the file's full path names the drive, e.g. D:\data\a.smd gives D:\. The
			// limit is 1.1 × 1048576 = 1153433.6, which the cast cuts to 1153433 bytes.
			DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(file)));
			return drive.AvailableFreeSpace >= (long)(1.1 * 1024 * 1024);
		}

		/// <summary>保存、CSV、RMラベルダイアログ共通：上書き確認と使用中チェック</summary>
		private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
		{
			// This handler is shared by the save, CSV and RM label dialogs. A name that does not
			// exist yet is accepted without checks.
			string name = ((FileDialog)sender).FileName;
			if(!File.Exists(name))
			{
				return;
			}
			// The overwrite question defaults to No (Button2); any answer but Yes keeps the dialog
			// open.
			if(MessageBox.Show(
				string.Format(Language.Current.Msg.MsgFileOverWrite.Text, name),
				Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				e.Cancel = true;
				return;
			}
			try
			{
				// Opening read-write with FileShare.None throws IOException if another process has
				// the file open, so a file in use is caught before any writing starts. The stream
				// is closed at once.
				using(new FileStream(name, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
				}
			}
			catch(IOException)
			{
				MessageBox.Show(
					Language.Current.Msg.MsgFileWriteErr.Text,
					Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
				// Cancel keeps the dialog open so the user can choose another name.
				e.Cancel = true;
			}
		}

		#endregion
	}
}
