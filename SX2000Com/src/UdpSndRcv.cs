/*
 * Runs three UDP exchanges with SX-2000 devices: detection, a settings change and a reset. Each
 * binds a UdpClient to a chosen local address, builds a fixed-length command whose last two bytes
 * are a check value from GetMagicNo seeded by that address, and broadcasts it to port 35286. The
 * send callback then posts a receive on the same socket. A WinForms timer ends each exchange:
 * detection keeps collecting distinct replies until its 3 s window expires (extended twice if
 * nothing arrived), while change and reset end at the first reply or after 5 s. Results reach
 * callers only through the ReceiveDetect, ReceiveChange and ReceiveReset events.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;
using IPAddress = System.Net.IPAddress;

namespace SX2000Com
{
	/// <summary>
	/// The udp, aTimer and result fields are shared by all three operations, so each new Udp* call
	/// replaces the socket and timer of any previous exchange on the same instance.
	/// </summary>
	public class UdpSndRcv
	{
		//---------------------------------------
		// public変数
		//---------------------------------------
		/// <summary>
		/// Where the three commands are sent: appSettings "BroadcastAddress" of the program's
		/// .exe.config, else the limited broadcast 255.255.255.255.
		/// </summary>
		public static string BroadcastAddress = System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"] ?? "255.255.255.255";
		/// <summary>
		/// Socket of the current exchange, closed by the matching timeout handler, by the first
		/// change or reset reply, or by a detection cancel.
		/// </summary>
		public UdpClient udp;
		/// <summary>
		/// Distinct SX-2000SM replies collected during detection, one entry per MAC string; emptied
		/// at the start of each UdpDetection.
		/// </summary>
		public DetectData[] RcvDetect;						//接続先データ
		/// <summary>
		/// Reply to the settings command; holds at most one entry, because the first reply stops
		/// the exchange and no further receive is posted.
		/// </summary>
		public DetectData[] RcvChange;
		/// <summary>
		/// Reply to the reset command, filled the same way as RcvChange.
		/// </summary>
		public DetectData[] RcvReset;						//工場出荷データ
		public DetectData[] smData1;

		//---------------------------------------
		//local変数
		//---------------------------------------
		public IAsyncResult result;
		/// <summary>
		/// Modal progress dialog for detection; DetectToutEvent closes it when the detection window
		/// ends.
		/// </summary>
		public PrgDialog dlg;

		public UdpSndRcv()
		{
			// Starting with empty arrays means Length checks and event handlers never see null
			// before the first exchange.
			RcvDetect = new DetectData[0];
			RcvChange = new DetectData[0];
			RcvReset = new DetectData[0];
			smData1 = new DetectData[0];
		}

		//---------------------------------------
		//event定義
		//---------------------------------------
		private ReceiveDetectHandler ReceiveDetectEvent;
		/// <summary>
		/// Raised once per completed detection by DetectToutEvent, possibly with an empty array; it
		/// is not raised when the user cancels.
		/// </summary>
		public event ReceiveDetectHandler ReceiveDetect
		{
			add
			{ this.ReceiveDetectEvent += value; }
			remove
			{ this.ReceiveDetectEvent -= value; }
		}
		protected void raise_ReceiveDetect(object Sender, DetectData[] arg)
		{
			// Copying the delegate into a local before the null check means a handler removed
			// between the check and the call cannot cause a null invocation.
			ReceiveDetectHandler handler = this.ReceiveDetectEvent;
			if (handler != null)
				handler(Sender, arg);
		}

		private ReceiveDetectHandler ReceiveChangeEvent;
		/// <summary>
		/// Raised either by ReceiveCallbackChange on the socket's callback thread or by
		/// ChangeToutEvent on the UI thread.
		/// </summary>
		public event ReceiveDetectHandler ReceiveChange
		{
			add
			{ this.ReceiveChangeEvent += value; }
			remove
			{ this.ReceiveChangeEvent -= value; }
		}
		protected void raise_ReceiveChange(object Sender, DetectData[] arg)
		{
			ReceiveDetectHandler handler = this.ReceiveChangeEvent;
			if (handler != null)
				handler(Sender, arg);
		}

		private ReceiveDetectHandler ReceiveResetEvent;
		public event ReceiveDetectHandler ReceiveReset
		{
			add
			{ this.ReceiveResetEvent += value; }
			remove
			{ this.ReceiveResetEvent -= value; }
		}
		protected void raise_ReceiveReset(object Sender, DetectData[] arg)
		{
			ReceiveDetectHandler handler = this.ReceiveResetEvent;
			if (handler != null)
				handler(Sender, arg);
		}


        //---------------------------------------
		// 探索
		//---------------------------------------
		public  int UdpDetection( int i_LocalPort, ContainerControl owner, IPAddress address)
		{
			// Returns -1 if binding or sending fails and -2 if the user cancels. It returns 0 once
			// the dialog closes otherwise. The devices found are passed through ReceiveDetect, not
			// through the return value.
			Byte[] sendMng;						// 送信データ
			byte[] ucip;
			String remoteHost;					// 送信先ホスト

			SX2000Lib.__Debug("Detect:i_LocalPort = ", i_LocalPort.ToString());
			SX2000Lib.__Debug("Detect:address = ", address.ToString());
			
			remoteHost = BroadcastAddress;

			// IPアドレスをバイト列に変換
			ucip = address.GetAddressBytes();

			// バインドする（際に失敗すると例外が発生する）
			try
			{
				// Port 0 lets the system pick a free local port; binding to address chooses the
				// interface that the broadcast leaves from.
				udp = new UdpClient( new IPEndPoint( address,0));
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Detect:bind Error:", e.Message);
				Debug.WriteLine("バインド失敗");
				return -1;
			}

			// 送信先のアドレスとポートを指定して送信（際に失敗すると例外が発生する）
			sendMng = new Byte[9];
			// Builds the 9-byte request, with its check value seeded from ucip, the local address
			// bound above.
			if ( !CmdMakeDetection(sendMng, ucip) )
			{
				SX2000Lib.__Debug("Detect:CmdMakeDetection Error");
				return -1;
			}
			// The timer is created before sending because ReceiveCallback reads aTimer.Enabled to
			// decide whether to keep listening. The 500 ms tick only polls; the actual wait is
			// measured from DetectTime.
			aTimer = new System.Windows.Forms.Timer();
			aTimer.Tick += new EventHandler(DetectToutEvent);
			aTimer.Interval = 500;
			// MinValue means the send has not completed yet: DetectToutEvent ignores ticks until
			// SendCallback stamps the real send time.
			DetectTime = DateTime.MinValue;
			DetectTimeOutCnt = 0;
			aTimer.Enabled = true;
			Array.Resize(ref RcvDetect, 0);
			try
			{
				SX2000Lib.__Debug("Detect:BeginSend sendMng = ", sendMng);
				SX2000Lib.__Debug("Detect:BeginSend remoteHost = ", remoteHost);
				// Passing this as the state lets the static callbacks reach this instance's
				// fields.
				udp.BeginSend(sendMng, 9, remoteHost, 35286, new AsyncCallback(SendCallback), this);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Detect:BeginSend Error", e.Message);
				Debug.WriteLine("コマンド送信失敗");
				return -1;
			}
			//プログレスバー
			dlg = new PrgDialog();
			dlg.label1.Text		= Language.Current.Msg.Communications.Text;
			dlg.label2.Text		= Language.Current.Msg.get_MsgReading(1).Text;
			dlg.Text			= Language.Current.Msg.DlgTitleMain.Text;
			dlg.CancelButtonVisible = true;
			dlg.CancelButtonText	= Language.Current.Pass.BtnCancel.Text;
			dlg.StartPosition = FormStartPosition.CenterParent;
			// ShowDialog blocks here while its message loop keeps the timer ticking. On Cancel the
			// timer stops before any timeout tick can raise ReceiveDetect.
			if( dlg.ShowDialog(owner.ParentForm) ==  DialogResult.Cancel)
			{
				aTimer.Enabled = false;
				udp.Close();
				return -2;
			}
			return 0;
		}

		//---------------------------------------
		// Setting
		//---------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UdpChange( int i_LocalPort, Byte[] smData, Byte[] ip, Byte[] sub, Byte[] gw, Byte[] port,
								  IPAddress address)
		{
			// A true result only means the request was queued; the reply, or an empty array after
			// 5 s, arrives through ReceiveChange.
			Byte[] sndMng;
			byte[] ucip;
			string remoteHost;

			SX2000Lib.__Debug( "Change:i_LocalPort = ", i_LocalPort.ToString());
			SX2000Lib.__Debug( "Change:smData = ", smData);
			SX2000Lib.__Debug( "Change:ip = ", ip);
			SX2000Lib.__Debug( "Change:sub = ", sub);
			SX2000Lib.__Debug( "Change:ip = ", gw);
			SX2000Lib.__Debug( "Change:ip = ", port);
			SX2000Lib.__Debug( "Change:address = ", address.ToString());
			remoteHost = BroadcastAddress;

			// IPアドレスをバイト列に変換
			ucip = address.GetAddressBytes();
			// バインドする（際に失敗すると例外が発生する）
			try
			{
				SX2000Lib.__Debug("Change:UdpClient");
				udp = new UdpClient( new IPEndPoint( address,0));
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Change:UdpClient Error:", e.Message);
				return false;
			}
			// 102 bytes: 100 bytes of payload followed by the 2-byte check value at 100 and 101.
			sndMng = new Byte[102];
			// smData must hold at least 134 bytes, ip, sub and gw at least 4, and port at least 2,
			// or Array.Copy throws.
			if ( !CmdMakeChange( sndMng, smData, ip, sub, gw, port, ucip) )
			{
				Debug.WriteLine("コマンド作成失敗");
				return false;
			}
			// There is no retry here: the first tick at 5 s ends the exchange unless a reply has
			// already disabled the timer.
			aTimer = new System.Windows.Forms.Timer();
			aTimer.Tick += new EventHandler(ChangeToutEvent);
			aTimer.Interval = 5000;
			aTimer.Enabled = true;
			Array.Resize(ref RcvChange, 0);
			try
			{
				SX2000Lib.__Debug("Change:BeginSend sendMng = ", sndMng);
				SX2000Lib.__Debug("Change:BeginSend remoteHost = ", remoteHost);
				// 非同期Bind
				udp.BeginSend(sndMng, 102, remoteHost, 35286, new AsyncCallback(SndCallbackChange), this);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Change:BeginSend Error", e.Message);
				return false;
			}
			return true;
		}

		//---------------------------------------
		// Reset
		//---------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UdpReset( int i_LocalPort, Byte[] smData, IPAddress address)
		{
			// Same flow and return meaning as UdpChange, with a 16-byte command and ReceiveReset
			// as the result event.
			Byte[] sndMng;
			byte[] ucip;
			string remoteHost;

			SX2000Lib.__Debug("Reset:i_LocalPort = ", i_LocalPort.ToString());
			SX2000Lib.__Debug("Reset:smData = ", smData);
			SX2000Lib.__Debug("Reset:address = ", address.ToString());
			remoteHost = BroadcastAddress;

			// IPアドレスをバイト列に変換
			address.GetAddressBytes();
			ucip = address.GetAddressBytes();

			// バインドする（際に失敗すると例外が発生する）
			try
			{
				udp = new UdpClient( new IPEndPoint( address,0));
			}
			catch(Exception e1)
			{
				Debug.WriteLine("バインド失敗");
				return false;
			}
			sndMng = new Byte[16];
			// smData must hold at least 14 bytes for the six-byte copy from offset 8.
			if ( !CmdMakeReset( sndMng, smData, ucip) )
			{
				Debug.WriteLine("コマンド作成失敗");
				return false;
			}
			aTimer = new System.Windows.Forms.Timer();
			aTimer.Tick += new EventHandler(ResetToutEvent);
			aTimer.Interval = 5000;
			aTimer.Enabled = true;
			Array.Resize(ref RcvReset, 0);
			try
			{
				SX2000Lib.__Debug("Reset:CmdMakeReset BeginSend");
				// 非同期Bind
				udp.BeginSend(sndMng, 16, remoteHost, 35286, new AsyncCallback(SndCallbackReset), this);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Reset:CmdMakeReset BeginSend Error:", e.Message);
				return false;
			}
			return true;
		}

		//------------------------------------------
		//Udpコマンド作成処理 for Detection SX2000
		//------------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private static bool CmdMakeDetection(Byte[] ucReq, byte[] ucip)
		{
			// Bytes 0 to 5 form a header shared by all three commands. Byte 6 selects the request:
			// 0x90 here, 0xa0 for change, 0xb0 for reset.
			SX2000Lib.__Debug("Detect:CmdMakeDetection ucip = ", ucip);

			ucReq[0] = 0x9f;		//private
			ucReq[1] = 0x38;
			ucReq[2] = 0xa5;
			ucReq[3] = 0x81;
			ucReq[4] = 0x01;
			ucReq[5] = 0x00;
			ucReq[6] = 0x90;

			int iMagicNo;
			// The length 9 includes the two check bytes, which GetMagicNo skips, so only bytes 0
			// to 6 are hashed.
			iMagicNo = 	GetMagicNo(ucReq, 9, ucip);
			// The check value is stored high byte first: for example, 4660 (0x1234) gives 4660/256
			// = 18 (0x12) and 4660%256 = 52 (0x34).
			ucReq[7] = ((byte)(iMagicNo / 256));
			ucReq[8] = ((byte)(iMagicNo % 256));

			SX2000Lib.__Debug("Detect:CmdMakeDetection ucReq = ", ucReq);
			return true;
		}

		//.v01-00 すべてstatic追加--------------
		private static void SendCallback( IAsyncResult ar)
		{
			// EndSend errors are only logged, so listening still starts after a failed send
			// completion.
			SX2000Lib.__Debug("Detect:SendCallback");

			Debug.WriteLine("送信した");
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;
			try
			{
				owner.udp.EndSend(ar);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Detect:EndSend Error", e.Message);
			}

			// This timestamp starts the 3 s window that DetectToutEvent measures.
			owner.DetectTime = DateTime.Now;
			try
			{
				SX2000Lib.__Debug("Detect:BeginReceive", DateTime.Now.ToString());
				owner.result = owner.udp.BeginReceive(new AsyncCallback(ReceiveCallback), ar.AsyncState);
			}
			catch( Exception e)
			{
				SX2000Lib.__Debug("Detect:BeginReceive Error:", e.Message);
				Debug.WriteLine("受信失敗");
			}
		}

		//v01-00 すべてをstaticに。--------------------
		//  送信完了
		private static void SndCallbackChange(IAsyncResult ar)
		{
			// Unlike detection, no timestamp is set; the 5 s timer already counts from UdpChange.
			SX2000Lib.__Debug("Change:SndCallbackChange");
			
			Debug.WriteLine("変更を送信した");
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;
			try
			{
				owner.udp.EndSend(ar);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Change:EndSend Error", e.Message);
			}
			try
			{
				SX2000Lib.__Debug("Change:BeginReceive");
				// データの受信開始
				owner.result = owner.udp.BeginReceive(new AsyncCallback(ReceiveCallbackChange), ar.AsyncState);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Change:BeginReceive Error:", e.Message);
				Debug.WriteLine("受信失敗");
			}
		}

		//--------------------------------
		private static void SndCallbackReset(IAsyncResult ar)
		{
			SX2000Lib.__Debug("Reset:SndCallbackReset");
			
			Debug.WriteLine("リセットを送信した");
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;
			try
			{
				// i is the number of bytes sent, logged for diagnosis.
				int i = owner.udp.EndSend(ar);
				SX2000Lib.__Debug("Reset:EndSend ret", i.ToString());
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Reset:EndSend Error", e.Message);
			}
			try
			{
				SX2000Lib.__Debug("Reset:BeginReceive ");
				// データの受信開始
				owner.result = owner.udp.BeginReceive(new AsyncCallback(ReceiveCallbackReset), ar.AsyncState);
			}
			catch (Exception e)
			{
				SX2000Lib.__Debug("Reset:BeginReceive Error:", e.Message);
				Debug.WriteLine("受信失敗");
			}
		}

		//v01-00 すべてstatic追加----------------------
		//  データ受信完了
		private static void ReceiveCallback( IAsyncResult ar)
		{
			// Handles one detection reply and then posts another receive, so replies keep being
			// collected until the timer is disabled.
			SX2000Lib.__Debug("Detect:ReceiveCallback", DateTime.Now.ToString());

			Boolean isNew;

			// AsyncStateにUdpReceiveオブジェクトが帰ってくるようにしたので、データの取り出し方法を
			// 変更しています
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;

			// Once the timer is stopped, by timeout or cancel, this completion is dropped and no
			// new receive is posted, which ends the chain.
			if(owner.aTimer.Enabled)
			{
				DetectData wdata = new DetectData();

				// 受信者側の情報を保持する変数
				IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 35286);

				//e.udp.EndReceiveを呼ぶことで、受信完了する
				//第２引数のremoteIPEndPointには、送信者の情報が入る
				wdata.Datas = owner.udp.EndReceive(ar, ref remoteIPEndPoint);	
				SX2000Lib.__Debug("Detect:wdata->ModelNameString = ", wdata.ModelNameString);
				SX2000Lib.__Debug("Detect:wdata->MacAddressString = ", wdata.MacAddressString);
				Debug.WriteLine(wdata.ModelNameString + wdata.MacAddressString);
				//アンプのみ探索する。
				if(wdata.ModelNameString.CompareTo("SX-2000SM") == 0)
				{
					isNew = true;
					int array_cnt = owner.RcvDetect.Length;

					//すでに探索したかを確認する。
					if( array_cnt > 0 )
					{
						// A repeated MAC string leaves isNew false, so a device that answers twice
						// appears only once.
						for( int ic = 0; ic < array_cnt; ++ic )
						{
							if( 0 == string.Compare(wdata.MacAddressString, owner.RcvDetect[ic].MacAddressString) )
							{
								isNew = false;
							}
						}
					}

					if( isNew )
					{
						SX2000Lib.__Debug("Detect:Save wdata");
						// データ保存
						Array.Resize(ref owner.RcvDetect, owner.RcvDetect.Length + 1);
						owner.RcvDetect[owner.RcvDetect.Length-1] = wdata;
					}
				}

				// データの受信開始
				owner.result = owner.udp.BeginReceive(new AsyncCallback(ReceiveCallback), ar.AsyncState);
			}
		}

		//-v01-00　すべてstaticへ-----------------------
		private static void ReceiveCallbackChange( IAsyncResult ar)
		{
			// AsyncStateにUdpReceiveオブジェクトが帰ってくるようにしたので、
			// データの取り出し方法を変更しています
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;

			// The first reply is stored and the timer is stopped so ChangeToutEvent cannot also
			// fire. The socket is then closed and ReceiveChange is raised with a one-element
			// array.
			SX2000Lib.__Debug("Change:ReceiveCallbackChange");
			
			if(owner.aTimer.Enabled)
			{
				Debug.WriteLine("受信した");
				// 受信者側の情報を保持する変数
				Array.Resize(ref owner.RcvChange, owner.RcvChange.Length + 1);
				owner.RcvChange[owner.RcvChange.Length - 1] = new DetectData();
				IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 35286);

				//e.udp.EndReceiveを呼ぶことで、受信完了する
				//第２引数のremoteIPEndPointには、送信者の情報が入る
				owner.RcvChange[owner.RcvChange.Length - 1].Datas =
					owner.udp.EndReceive(ar, ref remoteIPEndPoint);
				owner.aTimer.Enabled = false;
				owner.udp.Close();	
				ReceiveDetectHandler handler = owner.ReceiveChangeEvent;
				if (handler != null)
					handler(owner, owner.RcvChange);
				SX2000Lib.__Debug("Change:ReceiveCallbackChange End");
			}
		}

		//---------------------------------
		private static void ReceiveCallbackReset( IAsyncResult ar)
		{
			// AsyncStateにUdpReceiveオブジェクトが帰ってくるようにしたので、
			// データの取り出し方法を変更しています
			UdpSndRcv owner = (UdpSndRcv)ar.AsyncState;

			// Same first-reply handling as ReceiveCallbackChange, ending with ReceiveReset.
			SX2000Lib.__Debug("Reset:ReceiveCallbackReset");
			
			if(owner.aTimer.Enabled)
			{
				Debug.WriteLine("受信した");
				// 受信者側の情報を保持する変数
				Array.Resize(ref owner.RcvReset, owner.RcvReset.Length + 1);
				owner.RcvReset[owner.RcvReset.Length - 1] = new DetectData();
				IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 35286);

				//e.udp.EndReceiveを呼ぶことで、受信完了する
				//第２引数のremoteIPEndPointには、送信者の情報が入る
				owner.RcvReset[owner.RcvReset.Length - 1].Datas =
					owner.udp.EndReceive(ar, ref remoteIPEndPoint);
				owner.aTimer.Enabled = false;
				owner.udp.Close();	
				ReceiveDetectHandler handler = owner.ReceiveResetEvent;
				if (handler != null)
					handler(owner, owner.RcvReset);
				Debug.WriteLine("終了");
				SX2000Lib.__Debug("Reset:ReceiveCallbackReset End");
			}
		}

		#region

		//-------------------------------------------
		//Udpコマンド作成処理 for Change SX2000
		//-------------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private static bool CmdMakeChange(Byte[] ucReq, Byte[] smData, Byte[] ip,
							Byte[] sub, Byte[] gw, Byte[] port, byte[] ucip)
		{
			// Layout: bytes 7 to 12 come from smData 8 to 13 and byte 13 from smData 14. Bytes 14
			// to 25 hold the new ip, subnet and gateway, and 26 to 33 come from smData 28 to 35.
			// Bytes 34 and 35 hold the port, 36 to 67 the name from smData 70, and 68 to 99 the
			// model from smData 102.
			SX2000Lib.__Debug("Change:CmdMakeChange smData = ", smData);
			SX2000Lib.__Debug("Change:CmdMakeChange ip = ", ip);
			SX2000Lib.__Debug("Change:CmdMakeChange sub = ", sub);
			SX2000Lib.__Debug("Change:CmdMakeChange gw = ", gw);
			SX2000Lib.__Debug("Change:CmdMakeChange port = ", port);
			SX2000Lib.__Debug("Change:CmdMakeChange ucip = ", ucip);

			ucReq[0] = 0x9f;		//private
			ucReq[1] = 0x38;
			ucReq[2] = 0xa5;
			ucReq[3] = 0x81;
			ucReq[4] = 1;
			ucReq[5] = 0;

			ucReq[6] = 0xa0;		//main change
			//MAC設定
			Array.Copy( smData, 8, ucReq, 7, 6);

			ucReq[13] = smData[14];
			//データセット
			// IPArdress
			Array.Copy( ip, 0, ucReq, 14, 4);

			// subnetmask
			Array.Copy( sub, 0, ucReq, 18, 4);

			// gatewayAdd
			Array.Copy( gw, 0, ucReq, 22, 4);

			// SubIP
			Array.Copy( smData, 28, ucReq, 26, 4);

			// SubGW
			Array.Copy( smData, 32, ucReq, 30, 4);

			// ポート
			Array.Copy( port, 0, ucReq, 34, 2);

			//Name設定
			Array.Copy( smData, 70, ucReq, 36, 32);

			//モデル
			Array.Copy( smData, 102, ucReq, 68, 32);

			int iMagicNo;

			// Length 102 minus the two check bytes means bytes 0 to 99 are hashed.
			iMagicNo = GetMagicNo(ucReq, 102, ucip);

			ucReq[100] = ((byte)(iMagicNo / 256));
			ucReq[101] = ((byte)(iMagicNo % 256));

			SX2000Lib.__Debug("Change:CmdMakeChange ucReq = ", ucReq);
			return true;
		}

		//--------------------------------------------
		//Udpコマンド作成処理 for reset SX2000
		//--------------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private static bool CmdMakeReset(Byte[] ucReq, Byte[] smData, byte[] ucip)
		{
			// Byte 7 is zero, and bytes 8 to 13 take the same six smData bytes that CmdMakeChange
			// copies as the MAC. Length 8+8 = 16 means bytes 0 to 13 are hashed and 14 to 15
			// receive the check value.
			SX2000Lib.__Debug("Reset:CmdMakeReset smData = ", smData);
			SX2000Lib.__Debug("Reset:CmdMakeReset port = ", ucip);

			ucReq[0] = 0x9f;		//private
			ucReq[1] = 0x38;
			ucReq[2] = 0xa5;
			ucReq[3] = 0x81;
			ucReq[4] = 1;
			ucReq[5] = 0;

			ucReq[6] = 0xb0;
			ucReq[7] = 0x00;
			Array.Copy( smData, 8, ucReq, 8, 6);

			int iMagicNo;

			iMagicNo = GetMagicNo(ucReq, 8+8, ucip);

			ucReq[14] = ((byte)(iMagicNo / 256));
			ucReq[15] = ((byte)(iMagicNo % 256));

			SX2000Lib.__Debug("Reset:CmdMakeReset smData = ", ucReq);
			return true;
		}
		#endregion
		#region

		//v1.0.1 すべて追加=============================
		//====================================
		//タイムアウト処理
		//====================================
		public System.Windows.Forms.Timer	aTimer;
		public DateTime			DetectTime;
		/// <summary>
		/// Counts how many times the 3 s detection window has been restarted because nothing
		/// arrived.
		/// </summary>
		public int				DetectTimeOutCnt;
		//	探索
		private void DetectToutEvent(Object c, EventArgs e)
		{
			// 送信から受信まで３秒経過するかどうかの確認を行う。
			// タイマー動作中で送信時刻があること
			if ( DetectTime != DateTime.MinValue )
			{
				// Example: the send completes at t=0 and nothing arrives. At the first tick at or
				// after 3 s the count becomes 1, and at 6 s it becomes 2. At 9 s the count test
				// fails and detection ends. If any device replied, detection ends at the first
				// tick past 3 s.
				TimeSpan Delaytime = new TimeSpan(0, 0, 3);
				if ( ( DateTime.Now - DetectTime ) >= Delaytime )
				{
					if( RcvDetect.Length== 0 && DetectTimeOutCnt < 2 )
					{
						DetectTime = DateTime.Now;
						DetectTimeOutCnt++;
						SX2000Lib.__Debug("Detect:DetectToutRetry", DetectTimeOutCnt.ToString());
					}
					else
					{
						SX2000Lib.__Debug("Detect:DetectToutEvent", DateTime.Now.ToString());
						Debug.WriteLine("タイムアウトした");
						// Order matters: stopping the timer first makes late receive callbacks
						// drop their data. Closing the dialog last lets UdpDetection's ShowDialog
						// return after handlers have seen the results.
						aTimer.Enabled = false;
						udp.Close();
						ReceiveDetectHandler handler = ReceiveDetectEvent;
						if (handler != null)
							handler(this, RcvDetect);
						SX2000Lib.__Debug("Detect:DetectToutEvent End");
						dlg.CloseDialog();
					}
				}
			}
		}
		//	Change
		private void ChangeToutEvent(Object c, EventArgs e)
		{
			// Runs 5 s after UdpChange if no reply has stopped the timer, and raises ReceiveChange
			// with RcvChange, which is empty when no reply arrived.
			SX2000Lib.__Debug("Change:ChangeToutEvent");

			aTimer.Enabled = false;
			udp.Close();
			ReceiveDetectHandler handler = ReceiveChangeEvent;
			if (handler != null)
				handler(this, RcvChange);
			SX2000Lib.__Debug("Change:ChangeToutEvent End");
		}
		//　Reset
		private void ResetToutEvent(Object c, EventArgs e)
		{
			// Reset counterpart of ChangeToutEvent, raising ReceiveReset with RcvReset.
			SX2000Lib.__Debug("Reset:ResetToutEvent");
			
			aTimer.Enabled = false;
			udp.Close();
			ReceiveDetectHandler handler = ReceiveResetEvent;
			if (handler != null)
				handler(this, RcvReset);
			SX2000Lib.__Debug("Reset:ResetToutEvent End");
		}


		//	共通
		private static int GetMagicNo(Byte[] cmd, int iCmdLen, byte[] addr)
		{
			int     i;

			SX2000Lib.__Debug("GetMagicNo addr = ", addr);
			SX2000Lib.__Debug("GetMagicNo cmd = ", cmd);

			uint magic = (uint)addr[3] + (uint)addr[2] + (uint)addr[1] + (uint)addr[0];

			for (i = 0; i < 4; i++)
			{
				// Masking at each step keeps magic below 65536, so magic*11035 always fits in a
				// uint. Only the first four address bytes are read.
				magic = (addr[i] + magic * 11035) & 0xffff;
			}

			// 本来のマジックNoを取得する
			iCmdLen = iCmdLen - 2;
			for ( i = 0; i < iCmdLen; ++i )
			{
				magic = (cmd[i] + magic * 11035) & 0xffff;
			}

			SX2000Lib.__Debug("GetMagicNo iMagicNo = ", magic.ToString());

			return (int)magic;
		}
		#endregion

		/// <summary>
		/// Stops the timer and closes the socket of frm without raising any event.
		/// </summary>
		private void StopConnection(UdpSndRcv frm)
		{
			frm.aTimer.Enabled = false;
			frm.udp.Close();
		}
	}

	/// <summary>
	/// Shared handler shape for all three events. data is the instance's current result array; a
	/// later exchange resizes the field to a different array.
	/// </summary>
	public delegate void ReceiveDetectHandler(object Sender, DetectData[] data);
}
