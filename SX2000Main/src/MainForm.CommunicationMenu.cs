/*
 * Handles the communication menu: connect and disconnect, CF online read and write, configuration
 * receive and the all-log download. A CF transfer is a chain driven by TCP_Complete. StartTransfer
 * connects, and each completed m_Tcp step starts the next one: mode check, start command, FTP
 * transfer, end command. g_2007OpenNextCmd tells a Connect completion whether to begin or to end,
 * and m_FtpMode chooses read or write throughout. A failed step goes through EndTransfer, and FTP
 * results arrive in ConnectError for ShowFtpResult. Configuration receive waits in a dialog that
 * its event handlers close, then rebuilds the data from the received SystemConnect.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IPAddress = System.Net.IPAddress;

using SX2000Ctrl;
using SX2000Com;
using SX2000Data;

namespace SX2000Main
{
	/// <summary>
	/// 通信メニュー：接続、切断、CFオンライン読出し(SX→PC)／書込み(PC→SX)、構成受信、全ログ取得
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>構成受信で受け取った接続状態</summary>
		private SystemConnect m_RcvConnect;

		/// <summary>基本設定の管理局IPアドレス</summary>
		private static byte[] StationIP()
		{
			// Returns a copy, so changes made to the returned array do not reach the basic
			// settings.
			return (byte[])CurrentDatas.SM.Basic.IpAddr.Clone();
		}

		private void ShowMsg(LangInfo msg, MessageBoxIcon icon)
		{
			MessageBox.Show(this, msg.Text, Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.OK, icon);
		}

		#region 接続・切断

		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Unlike StartTransfer, which sets FtpStart, a plain connect leaves ConnectState at
			// None.
			ConnectState = (int)EnumMode2007.None;
			CommSM.TCP.Connect(StationIP(), false);
			// TCP_Connectが閉じる
			ShowDialog(Language.Current.Msg.DlgTitleMain.Text, Language.Current.Msg.TcpCommunication.Text,
				Language.Current.Msg.TcpCommunicationWait.Text, false);
		}

		private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CommSM.TCP.Disconnect();
			SetConnectDisp();
		}

		#endregion

		#region CFオンライン読出し・書込み

		private void sxtopc_Click(object sender, EventArgs e)
		{
			if(!AskSave(Language.Current.Msg.ConfigSaveChk))	// 現在のデータは初期値になる
			{
				return;
			}
			StartTransfer(EnumFtpMode.CFRead);
		}

		private void pctosx_Click(object sender, EventArgs e)
		{
			// Writing goes ahead only if three steps all pass: the confirmation, saveFile
			// returning a file name, and the final warning. A null name ends the command.
			if(MessageBox.Show(this, Language.Current.Msg.Saved.Text, Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
			{
				return;
			}
			gFileNameWrite = saveFile();
			if(gFileNameWrite == null)
			{
				return;
			}
			if(MessageBox.Show(this, Language.Current.Msg.CfOnlineWriteStart.Text, Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
			{
				return;
			}
			StartTransfer(EnumFtpMode.CFWrite);
		}

		/// <summary>
		/// 管理局へ(再)接続する。バージョン受信でTCP_Receiveが2007ポートを開き、以降はTCP_Completeが
		/// 接続→モード→開始→FTP転送→(DeleteDialogが再接続)→終了と進める。
		/// </summary>
		private void StartTransfer(EnumFtpMode mode)
		{
			// m_FtpMode and ConnectState are set before connecting, because the handlers that run
			// when the connection completes read them.
			m_FtpMode = mode;
			ConnectState = (int)EnumMode2007.FtpStart;
			// Attached for this one connect; TransferConnected detaches itself on the first state
			// other than Disconnect.
			CommSM.TCP.Connected += TransferConnected;
			CommSM.TCP.Connect(StationIP(), false);
		}

		/// <summary>接続できなければ転送を取りやめる</summary>
		private void TransferConnected(object sender, int state)
		{
			// 再接続の前の切断は無視
			if(state == (int)TcpSM.ConnectState.Disconnect)
			{
				return;
			}
			// Detaching here keeps the later reconnections in the chain from reaching this
			// handler.
			CommSM.TCP.Connected -= TransferConnected;
			if(state == (int)TcpSM.ConnectState.Error)
			{
				// On Error, both ConnectState and m_FtpMode go back to None.
				ConnectState = (int)EnumMode2007.None;
				m_FtpMode = EnumFtpMode.None;
			}
		}

		/// <summary>2007ポートの手順。TcpSMは接続中のソケットにCompleteを返さないので、段階の間で切断する。</summary>
		private void TCP_Complete(object sender, TcpSM.ComleteEventArgs args)
		{
			// Any failed step ends the whole transfer with the communication error message.
			if(args.Status == TcpSM.ActionStatus.Error)
			{
				EndTransfer(Language.Current.Msg.CommunicationErr);
				return;
			}
			switch(args.Type)
			{
				case TcpSM.ActionType.Connect:
					// A Connect completion either ends or begins the transfer. When
					// g_2007OpenNextCmd is already FtpEnd, the End command that matches m_FtpMode
					// is sent. Otherwise the chain starts with the mode query.
					if(g_2007OpenNextCmd == (int)EnumMode2007.FtpEnd)
					{
						if(m_FtpMode == EnumFtpMode.CFRead)
						{
							m_Tcp.EndCFRead();
						}
						else
						{
							m_Tcp.EndCFWrite();
						}
					}
					else
					{
						g_2007OpenNextCmd = (int)EnumMode2007.Mode;
						m_Tcp.GetSMMode();
					}
					break;

				case TcpSM.ActionType.GetSMMode:
					// 通常(0)以外（停電、非常、CFエラー、メンテナンス、初期化中）では実行できない
					if((byte)args.Data != 0)
					{
						EndTransfer(Language.Current.Msg.SMmode);
						return;
					}
					g_2007OpenNextCmd = (int)EnumMode2007.FtpStart;
					if(m_FtpMode == EnumFtpMode.CFRead)
					{
						m_Tcp.StartCFRead();
					}
					else
					{
						m_Tcp.StartCFWrite();
					}
					break;

				case TcpSM.ActionType.StartCFRead:
				case TcpSM.ActionType.StartCFWrite:
					// A nonzero reply to the start command aborts the transfer before any FTP
					// stage.
					if((byte)args.Data != 0)
					{
						EndTransfer(Language.Current.Msg.CommunicationErr);
						return;
					}
					m_Tcp.Disconnect();
					// ftp1 receives the progress dialog before the FTP stage begins.
					ftp1.dlg = dlg;
					if(m_FtpMode == EnumFtpMode.CFRead)
					{
						OnlineCfReceive();
					}
					else
					{
						OnlineCfSend();
					}
					break;

				case TcpSM.ActionType.EndCFRead:
					m_Tcp.Disconnect();
					dlg.CloseDialog();
					// CfReadDone reports the result itself, including any ConnectError.
					CfReadDone();
					break;

				case TcpSM.ActionType.EndCFWrite:
					m_Tcp.Disconnect();
					dlg.CloseDialog();
					// A nonzero end reply counts only when the FTP stage succeeded. ConnectError 0
					// with reply 1 shows the CF-full warning, while ConnectError 3 shows the
					// communication error whatever the reply is.
					if(ConnectError == 0 && (byte)args.Data != 0)
					{
						ShowMsg(Language.Current.Msg.CFFullErr, MessageBoxIcon.Warning);
					}
					else
					{
						ShowFtpResult(Language.Current.Msg.CfOnlineWriteEnd);
					}
					break;
			}
		}

		/// <summary>途中で失敗：切断してダイアログを閉じる</summary>
		private void EndTransfer(LangInfo msg)
		{
			// Also used for a GetSMMode refusal, which passes the SMmode message instead of the
			// communication error.
			m_Tcp.Disconnect();
			if(dlg != null)
			{
				dlg.CloseDialog();
			}
			ShowMsg(msg, MessageBoxIcon.Warning);
		}

		/// <summary>FTPの結果（ConnectError）0:完了 1:管理局にない 2:送るファイルがない 3:通信エラー</summary>
		private void ShowFtpResult(LangInfo end)
		{
			// Any value other than 0, 1 or 2 falls through to the communication error.
			switch(ConnectError)
			{
				case 0:
					ShowMsg(end, MessageBoxIcon.Information);
					break;
				case 1:
					ShowMsg(Language.Current.Msg.NoDlFile, MessageBoxIcon.Warning);
					break;
				case 2:
					ShowMsg(Language.Current.Msg.NoUpFile, MessageBoxIcon.Warning);
					break;
				default:
					ShowMsg(Language.Current.Msg.CommunicationErr, MessageBoxIcon.Warning);
					break;
			}
		}

		/// <summary>読み出した設定ファイルを開き、IPaddress.tmpとEVメッセージを取り込む</summary>
		private void CfReadDone()
		{
			if(ConnectError == 0)
			{
				// Backslashes in the saved path become the platform separator before the data file
				// name is combined with it.
				string dir = g_FileNamePcSave.Replace('\\', Path.DirectorySeparatorChar);
				SX2000Win saveWin = m_ShowWin;
				ShowWin(SX2000Win.None);	// no screen paints the data while it is read
				if(!expandFile(Path.Combine(dir, FtpReadWrite.fname_smd)))
				{
					// If the expand fails, the previous screen comes back and no result message is
					// shown.
					ShowWin(saveWin);
					return;
				}
				// 読込み（NewMenuProc）の後で
				readIPaddressTmp(g_FileNamePcSave);
				ReadEvMsgSumMax(dir);
				CopyEvFiles(dir);
				// m_SMData is pointed at the newly loaded data before the screen is restored.
				m_SMData = CurrentDatas.SM;
				ShowWin(saveWin);
			}
			// Runs even when ConnectError is nonzero, so an FTP failure is reported here.
			ShowFtpResult(Language.Current.Msg.CfOnlineReadEnd);
		}

		#endregion

		#region 構成受信

		private void configReceptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(!AskSave(Language.Current.Msg.ConfigSaveChk))	// 現在のデータは初期値になる
			{
				return;
			}
			// When there is no connection, the normal connect command runs first. IsConnect is
			// checked again after it returns, and the receive stops if it is still false.
			if(!CommSM.TCP.IsConnect)
			{
				connectToolStripMenuItem_Click(sender, e);
				if(!CommSM.TCP.IsConnect)
				{
					return;
				}
			}
			// Cleared first, so a value left over from an earlier receive cannot be taken for this
			// one.
			m_RcvConnect = null;
			CommSM.TCP.Receive += ConfigReceive;
			CommSM.TCP.Error += ConfigError;
			CommSM.TCP.StartSystemState();
			// ConfigReceive、ConfigError、TCP_Connect（切断）が閉じる
			ShowDialog(Language.Current.Msg.DlgTitleMain.Text, Language.Current.Msg.ConfigRcv.Text,
				Language.Current.Msg.TcpCommunicationWait.Text, false);
			// Once the dialog returns, state polling stops and both handlers are detached, whether
			// or not anything arrived.
			CommSM.TCP.StopSystemState();
			CommSM.TCP.Receive -= ConfigReceive;
			CommSM.TCP.Error -= ConfigError;
			// m_RcvConnect stays null unless ConfigReceive got SYS_CONNECT, so a refusal or a
			// disconnect ends with the error message.
			if(m_RcvConnect == null)
			{
				ShowMsg(Language.Current.Msg.CommunicationErr, MessageBoxIcon.Warning);
				return;
			}
			// 受信した管理局の通信設定は初期値に戻さない
			SMBasic basic = CurrentDatas.SM.Basic;
			NewMenuProc();
			basic.IpAddr.CopyTo(CurrentDatas.SM.Basic.IpAddr, 0);
			basic.Subnet.CopyTo(CurrentDatas.SM.Basic.Subnet, 0);
			basic.Gw.CopyTo(CurrentDatas.SM.Basic.Gw, 0);
			CurrentDatas.SM.Basic.Port = basic.Port;
			SetConfig(CurrentDatas.SM.Config, m_RcvConnect);
			// Switching to None and back redraws the current screen with the received
			// configuration.
			SX2000Win saveWin = m_ShowWin;
			ShowWin(SX2000Win.None);
			ShowWin(saveWin);
			ShowMsg(Language.Current.Msg.ConfigRcvEnd, MessageBoxIcon.Information);
		}

		private void ConfigReceive(object sender, TcpConnectSM.ReceiveType type, object data)
		{
			// Only SYS_CONNECT is accepted, and only while the progress dialog exists.
			if(type == TcpConnectSM.ReceiveType.SYS_CONNECT && m_PrgDlg != null)
			{
				m_RcvConnect = (SystemConnect)data;
				m_PrgDlg.CloseDialog();
			}
		}

		private void ConfigError(object sender, int code)
		{
			// Only a refused connection closes the dialog; other error codes leave it open.
			if(code == TcpConnectSM.ERR_REFUSED && m_PrgDlg != null)
			{
				m_PrgDlg.CloseDialog();
			}
		}

		/// <summary>
		/// 接続中のユニットを構成に設定する：AI・AOの台数と種類、AIのチャンネルのRM（RM-200S）、
		/// AOのCI・CO
		/// </summary>
		private static void SetConfig(SMConfig config, SystemConnect con)
		{
			// Unit counts come from the connection report. For each AI, its class and an RM-200S
			// on each connected channel are set. An RM connected on channel 5, for example, marks
			// module slot 2 (5 / 2) as SX200RM and places the unit at (5, 0).
			config.AI.Count = con.AIConnectCount();
			for(int i = 0; i < config.AI.Count; i++)
			{
				SX2000AI ai = config.AI[i];
				ai.AIClass = (EnumAIClass)con.AI[i].Type.Connect;
				for(int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
				{
					if(con.AI[i].RM[ch].Connect.Connect == 1)
					{
						ai.set_Modules(ch / 2, EnumModule.SX200RM);	// an RM sits on the SX-200RM module of its slot
						ai.set_Units(ch, 0, NewUnit(new RM200S(), new ConnectUnit(EnumUnitKind.AI, (byte)i, (byte)ch, 0)));
					}
				}
			}
			config.AO.Count = con.AOConnectCount();
			for(int i = 0; i < config.AO.Count; i++)
			{
				SX2000AO ao = config.AO[i];
				ao.AOClass = (EnumAOClass)con.AO[i].Type.Connect;
				// CI is read from CICO[0] and CO from CICO[1]. They are stored at ao[0] and ao[1],
				// with 0 and 1 as the last ConnectUnit value.
				if(con.AO[i].CICO[0].CI.Connect.Connect == 1)
				{
					ao[0] = NewUnit(new SX2000CI(), new ConnectUnit(EnumUnitKind.AO, (byte)i, 0, 0));
				}
				if(con.AO[i].CICO[1].CO.Connect.Connect == 1)
				{
					ao[1] = NewUnit(new SX2000CO(), new ConnectUnit(EnumUnitKind.AO, (byte)i, 0, 1));
				}
			}
			// The RM, CI and CO lists are rebuilt only after every unit has been placed.
			config.UpdateRMList();
			config.UpdateCIList();
			config.UpdateCOList();
		}

		/// <summary>システム構成画面でドロップしたときと同じ順で初期化する</summary>
		private static IUnitData NewUnit(IUnitData unit, ConnectUnit connect)
		{
			unit.Connect = connect;
			unit.SetDefault();
			unit.Enabled = true;
			return unit;
		}

		#endregion

		#region 全ログ取得

		/// <summary>
		/// allLogToolStripMenuItem_Clickの全ログ取得：選んだフォルダへ、2007ポートのログファイル
		/// 開始・終了の間にFtpReadWrite.FtpAllLogDownloadで受け取る。
		/// </summary>
		private class SX2000Ftp
		{
			/// <summary>
			/// Returns true only when the download reports 0. Cancelling the folder choice returns
			/// false with no message.
			/// </summary>
			public bool FtpAlllogDownload(string addr)
			{
				FolderBrowserDialog folder = new FolderBrowserDialog();
				folder.Description = Language.Current.Msg.SelectFolder.Text;
				folder.SelectedPath = CurrentDatas.AllLogPath;
				if(folder.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				CurrentDatas.AllLogPath = folder.SelectedPath;

				// Starts at 3, so a failed connect or log-file start is reported as a
				// communication error.
				int state = 3;
				using(TcpSM tcp = new TcpSM())
				{
					if(tcp.ConnectSync(IPAddress.Parse(addr).GetAddressBytes())
						&& tcp.StartLogFileSync().Status == TcpSM.ActionStatus.Sucsess)
					{
						PrgDialog dlg = new PrgDialog();
						dlg.Text = Language.Current.Msg.DlgTitleMain.Text;
						dlg.label1.Text = Language.Current.Msg.Communications.Text;
						dlg.label2.Text = Language.Current.Msg.TcpCommunicationWait.Text;
						dlg.progressBar1.Visible = true;
						FtpReadWrite ftp = new FtpReadWrite();
						ftp.dlg = dlg;
						// Complete stores the FTP result and closes the dialog, which lets
						// ShowDialog below return.
						ftp.Complete += delegate(object sender, int st) { state = st; dlg.CloseDialog(); };
						ftp.Progress += delegate(object sender, int progress) { dlg.progressBar1.Value = progress; };
						// The download starts only once the dialog is shown, so progress updates
						// go to a visible bar.
						dlg.Shown += delegate { ftp.FtpAllLogDownload(addr, dlg, folder.SelectedPath); };
						dlg.ShowDialog();
						// The log-file mode is ended after the dialog closes, whatever the result
						// was.
						tcp.EndLogFileSync();
					}
				}
				// State 1 shows the no-file message; any other nonzero state shows the
				// communication error.
				if(state != 0)
				{
					MessageBox.Show(
						(state == 1) ? Language.Current.Msg.NoDlFile.Text : Language.Current.Msg.CommunicationErr.Text,
						Language.Current.Msg.DlgTitleMain.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
				}
				return state == 0;
			}
		}

		#endregion
	}
}
