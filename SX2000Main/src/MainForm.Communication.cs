/*
 * Handles the PC side of communication with the SM unit. TCP_Connect copies the unit's network
 * settings into CurrentDatas as IPAddress values and closes any open progress dialogs. For the
 * FtpStart, Mode and FtpEnd connect states, TCP_Receive opens a second connection on m_Tcp and
 * shows a modal progress dialog. ProgressIndicatorCont updates that dialog and DeleteDialog ends
 * it. The FTP helpers download and upload CF data and logs. Other helpers read IPaddress.tmp,
 * expand and save setting files and show a shared progress dialog. ConnectState, ConnectError,
 * g_2007OpenNextCmd, dlg, m_PrgDlg and m_FtpMode are shared by these handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Security.AccessControl;
using System.Security.Principal;
using IPAddress = System.Net.IPAddress;

using SX2000Ctrl;
using SX2000Com;
using SX2000Data;
using SX2000System;
using SX2000Utl;

namespace SX2000Main
{
	public partial class MainForm : Form
	{
		//モード判断用
		private enum EnumMode2007
		{
			/// <summary>
			/// These values are cast to int and compared with ConnectState, ConnectError and
			/// g_2007OpenNextCmd; None means no 2007-port step is pending.
			/// </summary>
			None,
			Connect,
			FtpStart,
			Mode,
			FtpEnd
		}

		//通信モード
		private enum EnumFtpMode
		{
			/// <summary>
			/// Kept in m_FtpMode while a transfer runs and set back to None when it ends.
			/// </summary>
			None,
			AllLog,
			CFRead,
			CFWrite
		}

		private void TCP_Connect( object sender, int Connect )
		{
			SetConnectDisp();
			if(Connect == (int)TcpSM.ConnectState.Connect) {
				SMBasic	Basic	= CurrentDatas.SM.Basic;
				String	Addr;

				//IPアドレスをIPAddress型で保存
				Addr =	Basic.IpAddr[0] + "."
					+	Basic.IpAddr[1] + "."
					+	Basic.IpAddr[2] + "."
					+	Basic.IpAddr[3];
				Debug.WriteLine(Addr);
				IPAddress ip = null;
				// If parsing fails, the previously stored SMIpAddress is kept.
				if(IPAddress.TryParse(Addr, out ip)) {
					CurrentDatas.SMIpAddress = ip;
				}
				//サブネットマスク
				Addr =	Basic.Subnet[0] + "."
					+	Basic.Subnet[1] + "."
					+	Basic.Subnet[2] + "."
					+	Basic.Subnet[3];
				Debug.WriteLine(Addr);
				IPAddress sub = null;
				if(IPAddress.TryParse(Addr, out sub)) {
					CurrentDatas.SubnetMask	= sub;
				}
				//デフォルトゲートウェイ
				Addr   = Basic.Gw[0] + "."
					+	Basic.Gw[1] + "."
					+	Basic.Gw[2] + "."
					+	Basic.Gw[3];
				Debug.WriteLine(Addr);
				IPAddress gw = null;
				if(IPAddress.TryParse(Addr, out gw)) {
					CurrentDatas.DefaultGateway = gw;
				}
				//ポート番号
				CurrentDatas.HttpserverPort = Basic.Port;
				Debug.WriteLine(CurrentDatas.HttpserverPort);
				//PCのIPアドレス
				CurrentDatas.PCIpAddress = CommSM.TCP.BindingIPAddress;

				Debug.WriteLine(CurrentDatas.PCIpAddress);
				
			} else if(Connect == (int)TcpSM.ConnectState.Error) {
				//Connectがエラーだった時の処理を記入
				ShowConnectError(false,true);
			}
			// This runs whatever the connect result, so the error timer restarts and any IP-change
			// or progress dialog is closed and released.
			m_FirstErrorTime = DateTime.MinValue;

			if(dlg_IPchange != null) {
				dlg_IPchange.CloseDialog();
				dlg_IPchange	= null;
			}
			if(m_PrgDlg != null) {
				m_PrgDlg.CloseDialog();
				m_PrgDlg = null;
			}
		}

		/// <summary>
		/// Only the Version receive type is handled; every other type falls through with no effect.
		/// </summary>
		private void TCP_Receive(
			object											sender,
			SX2000Com.TcpConnectSM.ReceiveType	type,
			object											data
		)
		{
			// The current SM link address is read first, so the second connection on m_Tcp targets
			// the same unit.
			byte[] p_IpAddress  = CommSM.TCP.IPAddress.GetAddressBytes();

			if(type == TcpConnectSM.ReceiveType.Version) {
				UnitVersion		Ver = (UnitVersion)data;
				// A unit with major version below 3 gets the version warning and ConnectState is
				// cleared, so no 2007-port step follows.
				if(Ver.Major < 3){
					switch(ConnectState) {
							case	(int)EnumMode2007.FtpStart:
							case	(int)EnumMode2007.Mode:
							case	(int)EnumMode2007.FtpEnd:
								MessageBox.Show(
									Language.Current.Msg.SMVer.Text,
									Language.Current.Msg.DlgTitleMain.Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning
									);
								break;
							default:
								MessageBox.Show(
									Language.Current.Msg.SMVer.Text,
									Language.Current.Msg.DlgTitleMain.Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning
									);
								break;
					}
					ConnectState = (int)EnumMode2007.None;
				}else{
					//コネクト成功
					ConnectError = (int)EnumMode2007.None;
					switch (ConnectState) {
						case	(int)EnumMode2007.FtpStart:
						case	(int)EnumMode2007.Mode:
						case	(int)EnumMode2007.FtpEnd:
							Debug.WriteLine("2007ポート接続");
							// This is set before Connect so the connection handler knows the first
							// step; DeleteDialog later switches it to FtpEnd.
							g_2007OpenNextCmd = (int)EnumMode2007.Connect;
							m_Tcp.Connect(p_IpAddress);
							dlg = new PrgDialog();
							dlg.label1.Text=Language.Current.Msg.Communications.Text;
							dlg.label2.Text=Language.Current.Msg.get_MsgReading(1).Text;
							dlg.Text = Language.Current.Msg.DlgTitleMain.Text;
							//プログレスバーを表示に
							dlg.progressBar1.Visible = true;
							dlg.progressBar1.Minimum = 0;
							dlg.progressBar1.Maximum = 100;
							dlg.StartPosition	= FormStartPosition.CenterParent;
							try {
								// ShowDialog blocks until the dialog closes; ProgressIndicatorCont
								// and DeleteDialog reach it through dlg in the meantime.
								if(dlg.ShowDialog(this) == DialogResult.Cancel)
								{
									Debug.WriteLine("キャンセル押下");
								}
							} catch(Exception) {
								Debug.WriteLine("通信ダイアログ表示中エラー");
							}
							m_FtpMode = EnumFtpMode.None;
							break;
						default:
							break;
					}
					// After the dialog closes, the FTP states are cleared so a later Version reply
					// does not start the sequence again.
					switch (ConnectState) {
						case	(int)EnumMode2007.FtpStart:
						case	(int)EnumMode2007.Mode:
						case	(int)EnumMode2007.FtpEnd:
							ConnectState       = (int)EnumMode2007.None;
							ConnectError       = (int)EnumMode2007.None;
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Layout of IPaddress.tmp: bytes 6-9 are the IP, 10-13 the subnet, 14-17 the gateway and
		/// 18-19 the port, high byte first. Any exception, such as a missing or short file, is
		/// swallowed. In that case Basic may be only partly updated and the file is not deleted.
		/// </summary>
		private void readIPaddressTmp( String FilePath)
		{
			//IP読み込み
			SMBasic	Basic	= CurrentDatas.SM.Basic;
			try{
            Debug.WriteLine("IPaddress.tmpのデータを表示します");

            //IPaddress.tmp読み込みます
            byte[] bin_read = File.ReadAllBytes(FilePath + FtpReadWrite.fname_IP);

            Array.Copy(bin_read, 6, Basic.IpAddr, 0, 4);
            Array.Copy(bin_read, 10, Basic.Subnet, 0, 4);
            Array.Copy(bin_read, 14, Basic.Gw, 0, 4);

			// For example, bytes 0x1F and 0x90 give 31*256+144 = 8080.
			var	intValue = bin_read[18] * 256;
			intValue = bin_read[19] + intValue;

			Basic.Port = intValue;
			File.Delete(FilePath + FtpReadWrite.fname_IP);
			}catch(Exception){
				Debug.WriteLine("IPaddress.tmpの読み取り削除でエラーが発生しました");
			}
		}

		//==ファイル展開
		
		private bool  expandFile( string FileName )
		{
			// The extension test ignores case and chooses which reader worker runs.
			bool				bSmd	= FileName.ToUpper().EndsWith(".SMD");

			// Pending UI messages are processed before NewMenuProc resets the current data.
			Application.DoEvents();

			NewMenuProc();	

			SrcFileName	= FileName;

			bool IsOK;
			
			//プログレスバーを表示に

			if(bSmd) {
				prgsWorkerRead.Message1 = Language.Current.Msg.get_MsgReading(0).Text;
				prgsWorkerRead.Message2 = Language.Current.Msg.get_MsgReading(1).Text;
				prgsWorkerRead.Title    = Language.Current.Msg.DlgTitleMain.Text;
				IsOK=(bool)prgsWorkerRead.RunWork(this);
			} else {
				prgsWorker1Read.Message1 = Language.Current.Msg.get_MsgReading(0).Text;
				prgsWorker1Read.Message2 = Language.Current.Msg.get_MsgReading(1).Text;
				prgsWorker1Read.Title    = Language.Current.Msg.DlgTitleMain.Text;
				IsOK=(bool)prgsWorker1Read.RunWork(this);
			}

			if( IsOK == false ){
				MessageBox.Show(
					Language.Current.Msg.get_MsgReading(2).Text,
					Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation
				);
				return	false;
			}

			//開いたファイルが編集+初期データに変換がある場合はEditingをTrue
			if(bSmd) {
				if(CurrentDatas.SM.InvalidValue){
					CurrentDatas.SM.Editing	= true;
				} else {
					CurrentDatas.SM.Editing	= false;
				}
			} else {
				CurrentDatas.SM.Editing	= true;
			}
			// The file name is recorded only after a successful read.
			CurrentDatas.SM.FileName	= FileName;

			return true;
		}

		//==ファイルに保存
		
		private String saveFile()
		{
			// Returns the Temp1 folder beside the executable after writing Sx2k2nd.smd into it, or
			// null if SaveFile fails.
			String resultSaveFile = null;

			//実行フォルダ位置取得
			String machinePath  = Application.ExecutablePath;
			machinePath	= machinePath.TrimEnd("SX2000Mng.exe".ToCharArray());
			machinePath	= machinePath.Replace("\\", "\\\\");
			resultSaveFile	= resultSaveFile + machinePath + "Temp1";

			if(!Directory.Exists(resultSaveFile)) {
				//PCフォルダを作る
				Directory.CreateDirectory(resultSaveFile);
			}

			String	file	= resultSaveFile + "\\Sx2k2nd.smd";
			if(!SaveFile(file)) {
				return null;
			}

			return resultSaveFile;

		}


		//==全ログ取得
		
		private void allLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The mode stays AllLog during the download and is reset at the end, whether or not
			// the download succeeded.
			m_FtpMode = EnumFtpMode.AllLog;

			SMBasic		Basic	= CurrentDatas.SM.Basic;
			String		Addr;

			//IPアドレスをIPAddress型で保存
			Addr =	Basic.IpAddr[0] + "."
				+	Basic.IpAddr[1] + "."
				+	Basic.IpAddr[2] + "."
				+	Basic.IpAddr[3];

			SX2000Ftp sx2000AllLog = new SX2000Ftp();
			Boolean allLogANS	= sx2000AllLog.FtpAlllogDownload(Addr);

			// Switching to None and then FileLog makes the log screen reload the downloaded data.
			if(allLogANS == true) {
				ShowWin(SX2000Win.None);

				//預けたデータを読み込ませる
				ShowWin(SX2000Win.FileLog);

				//完了メッセージ
				MessageBox.Show(
					Language.Current.Msg.AllLogRcvEnd.Text,
					Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}
			m_FtpMode = EnumFtpMode.None;
		}


		/****************************/
		/* CF読み出しボタン         */
		/****************************/

		public void OnlineCfReceive()
		{
			// In FtpStart the CF download path goes to g_FileNamePcSave; otherwise the Ev download
			// is used and its path gets "\Temp" appended.
			String	SaveFileTemp;
			String	SaveFileTempEv;
			String p_IpAddressStr = CommSM.TCP.IPAddress.ToString();

			if(ConnectState == (int)EnumMode2007.FtpStart) {
				SaveFileTemp	= ftp1.FtpDownload(p_IpAddressStr, this);
				g_FileNamePcSave = SaveFileTemp;
				Debug.WriteLine(SaveFileTemp);
			} else{
				SaveFileTempEv	= ftp1.FtpDownloadEv(p_IpAddressStr, this);
				g_FileNamePcSaveEv = SaveFileTempEv;
				Debug.WriteLine(SaveFileTempEv);
				
				g_FileNamePcSaveEv	= SaveFileTempEv +"\\Temp";
			}
		}

		/****************************/
		/* CF書き込みボタン         */
		/****************************/

		public void OnlineCfSend()
		{
			// gFileNameWrite must already hold the data location before this upload is called.
			String p_IpAddressStr = CommSM.TCP.IPAddress.ToString();
			Debug.WriteLine("書き込みデータ場所" + gFileNameWrite);
			ftp1.FtpUpload(p_IpAddressStr, this,gFileNameWrite);
		}

		//
		// ＡＬＬＬＯＧ取得
		//
		public void AllLogFileDownload()
		{
			// The download goes to the folder currently selected in folderBrowserDialog1, so it
			// must be chosen first.
			string p_IpAddressStr = CommSM.TCP.IPAddress.ToString();	// 2007ポートのアドレス
			ftp1.FtpAllLogDownload(p_IpAddressStr, this, folderBrowserDialog1.SelectedPath);
		}


		/*********************************
		* 2007ポートへの接続処理終了後
		*********************************/
		public void DeleteDialog(Object sender, int state)
		{
			// The bar jumps to 100 only on success, but the reconnect with FtpEnd as the next step
			// happens in every case.
			ConnectError = state;
			if(ConnectError == (int)EnumMode2007.None) {
				dlg.progressBar1.Value = 100;
			}
			byte[] p_IpAddress  = CommSM.TCP.IPAddress.GetAddressBytes();
			g_2007OpenNextCmd = (int)EnumMode2007.FtpEnd;
			m_Tcp.Connect(p_IpAddress);
		}
		//
		// プログレスバー進捗表示カウンター
		//
		public void ProgressIndicatorCont(Object sender, int progress)
		{
			// ProgressBar.Value throws ArgumentOutOfRangeException outside 0-100, the range set in
			// TCP_Receive.
			dlg.progressBar1.Value = progress;
			Debug.WriteLine("Progress:" + progress);
		}

		/****************************/
		/* デバッグD                */
		/****************************/
		private void debugDToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		/****************************/
		/* 2007ポート再接続         */
		/****************************/
		private void ChangeReconnect(  object	progressDialog,int state		)
		{
			// The dialog is stored so TCP_Connect can close it when the reconnect result arrives.
			dlg_IPchange	= (PrgDialog)progressDialog;

			SMBasic		Basic	= CurrentDatas.SM.Basic;

			// The four octets come from Basic, so the reconnect uses the address now held in the
			// settings.
			byte[] p_IpAddress  = new byte[4];
			p_IpAddress[0]	= Basic.IpAddr[0];
			p_IpAddress[1]	= Basic.IpAddr[1];
			p_IpAddress[2]	= Basic.IpAddr[2];
			p_IpAddress[3]	= Basic.IpAddr[3];

			CommSM.TCP.Connect(p_IpAddress, false);
		}

		/****************************/
		/* ダイアログまわり         */
		/****************************/

		void ShowDialog(String title,String str1, String	 str2,   bool		bClose				)
		{
			// Any earlier dialog is closed first, so only one m_PrgDlg exists at a time.
			CloseDialog();
			m_PrgDlg	= new PrgDialog(bClose);

			//型、サイズ
			Point	formLocate;
			Rectangle scr;
			scr = SystemInformation.WorkingArea;
			// It is centred on the working area by default and then moved to the centre of any
			// open form named "MainForm"; the last match wins.
			formLocate	= new Point((scr.Width - m_PrgDlg.Width) / 2, (scr.Height -m_PrgDlg.Height) / 2);
			FormCollection	forms	= Application.OpenForms;
			int formCount = forms.Count;
			if(0 < formCount) {
				for(int count = 0; count < formCount; count++) {
					if(forms[count].Name.CompareTo("MainForm") == 0) {
						formLocate		= forms[count].Location;
						int sx			= (forms[count].Width - m_PrgDlg.Width) / 2;
						formLocate.X	= formLocate.X + sx;
						int sy			= (forms[count].Height - m_PrgDlg.Height) / 2;
						formLocate.Y	= formLocate.Y + sy;
					}
				}
			}
			m_PrgDlg.Location	= formLocate;

			m_PrgDlg.progressBar1.Visible	= false;
			m_PrgDlg.Text					= title;
			m_PrgDlg.label1.Text			= str1;
			m_PrgDlg.label2.Text			= str2;
			if(bClose) {
				m_PrgDlg.OKButtonText		= Language.Current.Msg.DlgCloseBtn.Text;
			}
			// Shown modally with no owner; this call blocks until the dialog closes.
			m_PrgDlg.ShowDialog();
		}

		/// <summary>
		/// The dialog is disposed and the field set to null, so repeated calls do nothing.
		/// </summary>
		void CloseDialog()
		{
			if(m_PrgDlg != null)
			{
				if(!m_PrgDlg.IsDisposed)
				{
					if(m_PrgDlg.Visible)
					{
						m_PrgDlg.CloseDialog();
					}
					m_PrgDlg.Dispose();
				}
				m_PrgDlg = null;
			}
		}


		/******************************************
		* 2007ポートへの接続失敗エラー、成功後
		******************************************/
		private void DLGCloseToutEvent(object sender, EventArgs e)
		{
			Debug.WriteLine("タイムアウトした");
			// The timer is stopped first so the timeout fires only once before the link is dropped
			// and the error is shown.
			DlgTimer.Enabled = false;
			CommSM.TCP.Disconnect();
			//接続エラー

			MessageBox.Show(
					Language.Current.Msg.ConnectErr.Text,
					Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
			SetConnectDisp();
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the main form drops the SM TCP link.
			CommSM.TCP.Disconnect();
		}

		//--------------------------------------------------------------
		// Evファイルをよんで、SumMaxを更新する
		//--------------------------------------------------------------
		void ReadEvMsgSumMax(string path)
		{
			// The first line of Message\EvMsg.sum is read as hex, so "1A" sets 26. Unparsable text
			// leaves EvMsgSumMax unchanged, a missing file is ignored and the reader is always
			// closed.
			StreamReader reader	= null;

			try
			{
				reader	= new StreamReader(path + @"\Message\EvMsg.sum");
				int evMsgSumMax;
				if(int.TryParse(reader.ReadLine(),NumberStyles.HexNumber,null,out evMsgSumMax)){
					CurrentDatas.EvMsgSumMax = evMsgSumMax;
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				if(reader != null) reader.Close();
			}
		}

	}
}
