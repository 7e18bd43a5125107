/*
 * Builds command frames for a networked controller, sends them over TCP or UDP broadcast, and
 * turns the replies into events. Each Cmd method lays out mode, length, Api, Com and Req bytes
 * plus parameters. MakeTcpSendFormat then adds a rolling sequence byte and a CRC, escapes 0xFD and
 * 0xFE, and wraps the frame in 0xFE markers. With Online set and CFFlag false, it also sends the
 * frame on a new TcpClient. Every send hands its socket to a worker thread and arms a Forms timer
 * whose tick closes that socket. TCP replies become EvRecvDataVer, EvRecvDataSMState or
 * EvRecvDataError, and UDP replies pass through EvUdpRecvData.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


namespace SX2000Com
{
	/// <summary>
	/// Handlers and timers are wired once in the constructor. Beyond that, the builders need only
	/// IPAdd, Port, ReadTimeout and Online to be set when they are to transmit.
	/// </summary>
	public class CComm 
	{

		/// <summary>
		/// U1 marshaling makes the bool one byte wide when the delegate crosses an unmanaged
		/// boundary. EvRecvDataVer gets true only when a 0xC1 0xC0 reply passes the version test in
		/// TcpWork_EvRecvDataEnd.
		/// </summary>
		public delegate void RecvDataVerEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OkFlag);
		public event RecvDataVerEventHandler EvRecvDataVer;
		/// <summary>
		/// EvRecvDataSMState gets true only when the byte after 0xC1 0x30 is zero.
		/// </summary>
		public delegate void RecvDataSMStateEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OkFlag);
		public event RecvDataSMStateEventHandler EvRecvDataSMState;
		/// <summary>
		/// EvRecvDataError is raised with false for any TCP reply whose first byte is neither 0xFE
		/// nor 0xC1, and no path raises it with true.
		/// </summary>
		public delegate void RecvDataErrorEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OkFlag);
		public event RecvDataErrorEventHandler EvRecvDataError;

		/// <summary>
		/// EvUdpRecvData receives the UDP worker's bytes unchanged, because CComm does no parsing
		/// of UDP replies.
		/// </summary>
		public delegate void UdpRecvDataEventHandler(byte[] recvdata);
		public event UdpRecvDataEventHandler EvUdpRecvData;

		/// <summary>
		/// UdpWorkS lives as long as this object. Each UDP send points its client, buffer and
		/// endpoint at a new socket, then starts a thread on DoMoreWork; the timer tick closes
		/// whichever udpClient the field holds at that moment.
		/// </summary>
		public UDPWork UdpWorkS;
		public UdpClient udpClient;
		public System.Windows.Forms.Timer TimUdpReceive;

		/// <summary>
		/// TcpWorkS is likewise one object reused by every TCP send. Each send sets its stream,
		/// buffer and client, then starts a new thread on DoMoreWork; since tcpClient is replaced
		/// per send, overlapping sends leave only the latest client under the timer.
		/// </summary>
		public TCPWork TcpWorkS;
		public TcpClient tcpClient;
		public System.Windows.Forms.Timer TimTcpReceive;

		/// <summary>
		/// Together with each builder's CFFlag, m_Online decides whether MakeTcpSendFormat
		/// transmits; while it is false the builders only return frames.
		/// </summary>
		private bool m_Online;
		/// <summary>
		/// m_IPAdd, m_port and m_ReadTimeout are read on every TCP send, as host, port and timer
		/// interval in milliseconds. In this class m_SubnetMask and m_DefGateway are only stored
		/// and returned.
		/// </summary>
		private string m_IPAdd;
		private string m_SubnetMask;
		private string m_DefGateway;
		private int m_port;
		private int m_ReadTimeout;
		/// <summary>
		/// This field is static, so all instances share one sequence. MakeTcpSendFormat keeps it
		/// within 0 to 127 once it starts in that range, and any value of 127 or more is reset to 0
		/// on the next frame.
		/// </summary>
		private static int m_SendNumber;
		/// <summary>
		/// Stays null until ProgCrc11 fills it; ProgCrc2 rebuilds it before every use.
		/// </summary>
		private ushort[] m_CrcTable;

		/// <summary>
		/// The ordinals line up with the Com byte the builders write: 0 for the system-info group,
		/// 1 SM, 2 AI, 3 AO, 4 RM, 5 CI, 6 CO, and 8, 9 and 10 for the page, emergency and
		/// surveillance pattern groups.
		/// </summary>
		public enum COMMAND_CODE : int
		{
			SYSTEMINFO,
			SMUNITSET,
			AIUNITSET,
			AOUNITSET,
			RMUNITSET,
			CIUNITSET,
			COUNITSET,
			SPUNITSET,
			PAGEPATTERNSET,
			EMERPATTERNSET,
			SURVEILLANCEPATTERNSET,
			HISTORYINFO,
			COMMAND_MAX
		}
		/// <summary>
		/// The ordinals match the Api byte the builders write: 0 system info, 1 structure, 2 event,
		/// 3 pattern, 4 priority, and 5, which the surveillance and impedance builders write.
		/// </summary>
		public enum CATEGORY_CODE : int
		{
			SYSTEMINFO,
			STRUCTINFO,
			EVENTINFO,
			PATTERNINFO,
			PRIORITYINFO,
			SURVEILINFO,
			HISTORYINFO,
			REQUESTINFO,
			CATEGORY_MAX
		}
		/// <summary>
		/// The DUMMY members hold positions so that SMNAME, SMCINNAME, SMCOUTNAME and SMEVMSG equal
		/// Req 0, 9, 10 and 15 of the SM builders. Req 7 and 14, used by CmdSmEvMsgFifo and
		/// CmdSmEvMsgTimes, fall on DUMMY7 and DUMMY14. Inserting or removing a member shifts every
		/// later value.
		/// </summary>
		public enum SMUNITSET_CODE : int
		{
			SMNAME,
			DUMMY1,
			DUMMY2,
			DUMMY3,
			DUMMY4,
			DUMMY5,
			DUMMY6,
			DUMMY7,
			DUMMY8,
			SMCINNAME,
			SMCOUTNAME,
			DUMMY11,
			DUMMY12,
			DUMMY13,
			DUMMY14,
			SMEVMSG,
			SMUNITSET_MAX
		}
		/// <summary>
		/// Ordinals 0 to 13 equal the Req byte of the AI builders, from CmdAiUnitCnt (0) through
		/// CmdAiSlotParam (13), in the same order as the methods.
		/// </summary>
		public enum AIUNITSET_CODE : int
		{
			AIUNITCNT,
			AISLOTTYPE,
			AINAME,
			AICLASS,
			AICHNAME,
			AICHSRCCLASS,
			AICHINITGAIN,
			AICHFIFO,
			AICHCLASS,
			AICINNAME,
			AICOUTNAME,
			AIFKEYNAME,
			AICHKEYNAME,
			AISLOTPARAM,
			AIUNITSET_MAX
		}
		/// <summary>
		/// The ordinals match the AO builders' Req bytes; DUMMY1 holds 1 so that AONAME is 2 and
		/// AOEL ends at 15.
		/// </summary>
		public enum AOUNITSET_CODE : int
		{
			AOUNITCNT,
			DUMMY1,
			AONAME,
			AOCLASS,
			AOZONENAME,
			AOCHCLASS,
			AOZONEINITVOL,
			AOZONEBGMOFFSET,
			AOAMPTYPE,
			AOCINNAME,
			AOCOUTNAME,
			AOFKEYNAME,
			AOCHKEYNAME,
			AOLOCALINPUT,
			AOATT,
			AOEL,
			AOUNITSET_MAX
		}
		/// <summary>
		/// RMUNITNAME through RMKEYNAME are 0 to 5, the Req bytes of CmdRmName through
		/// CmdRmKeyName.
		/// </summary>
		public enum RMUNITSET_CODE : int
		{
			RMUNITNAME,
			RMTYPE,
			RMTALK,
			RMCHIME,
			RMEXTCNT,
			RMKEYNAME,
			RMUNITSET_MAX
		}
		/// <summary>
		/// CINAME is 0, the Req of CmdCIName, and eight dummies put CIINPUTNAME at 9, the Req of
		/// CmdCIInputName.
		/// </summary>
		public enum CIUNITSET_CODE : int
		{
			CINAME,
			DUMMY1,
			DUMMY2,
			DUMMY3,
			DUMMY4,
			DUMMY5,
			DUMMY6,
			DUMMY7,
			DUMMY8,
			CIINPUTNAME,
			CIUNITSET_MAX
		}
		/// <summary>
		/// CONAME is 0, and nine dummies put COOUTPUTNAME at 10, the Req of CmdCOOutputName.
		/// </summary>
		public enum COUNITSET_CODE : int
		{
			CONAME,
			DUMMY1,
			DUMMY2,
			DUMMY3,
			DUMMY4,
			DUMMY5,
			DUMMY6,
			DUMMY7,
			DUMMY8,
			DUMMY9,
			COOUTPUTNAME,
			COUNITSET_MAX
		}
		/// <summary>
		/// PAGEPTN, BGMPTN, CTRLPTN, RMZONEPTN and ZONEPTN equal Req 0, 1, 4, 5 and 6 of the
		/// matching pattern builders. CmdVolumePtn writes its Command1 argument into that same Req
		/// position, where 2 and 3 sit.
		/// </summary>
		public enum PATTERN_CODE : int
		{
			PAGEPTN,
			BGMPTN,
			VOLPULPTN,
			VOLLVLPTN,
			CTRLPTN,
			RMZONEPTN,
			ZONEPTN,
			PATTERN_MAX
		}
		/// <summary>
		/// The first six members count up from 0, and the rest are numbered explicitly in reverse
		/// order, so AMP is 6, SYSFAILURE is 10 and PTNDATATYPE_MAX is 11. The span 0 to 10 is also
		/// the DataType range that CmdSurvPtn's switch handles.
		/// </summary>
		public enum PTNDATATYPE_CODE : int
		{
			PTNNAME,
			SM,
			AI,
			AO,
			RM,
			CO,
			PTNDATATYPE_MAX = 11,
			SYSFAILURE = 10,
			OUTPUTSURV = 9,
			SYSOUTSURV = 8,
			SPLINE = 7,
			AMP = 6
		}
		public enum PTNAIAOTYPE_CODE : int
		{
			AI,
			AO,
			PTNAIAOTYPE_MAX
		}
		/// <summary>
		/// SEQPTN is 0, the Req byte of CmdEmerSeqPtn.
		/// </summary>
		public enum EMERPATTERN_CODE :int
		{
			SEQPTN,
			ZONEPTN,
			EMERPATTERN_MAX
		}
		public enum SYSTEMPRITYPE_CODE : int
		{
			EMER,
			PAGE,
			SYSTEMPRITYPE_MAX
		}
		/// <summary>
		/// PRICTRL is 1, the Req byte that CmdPriorityCtrl writes.
		/// </summary>
		public enum SYSTEMPRI_CODE : int
		{
			PRISET,
			PRICTRL,
			SYSTEMPRI_MAX
		}
		/// <summary>
		/// SURVINIT and SURVPTN share the value 0. Casting 0 to this enum cannot tell them apart,
		/// and a name lookup for 0 may return either one.
		/// </summary>
		public enum SURVEILLANCE_CODE : int
		{
			SURVINIT = 0,
			SURVTEST = 1,
			SURVPTN = 0,
			SURVEILLANCE_MAX = 2
		}
		public enum SURVSETTYPE_CODE : int
		{
			BATTERY,
			ATT,
			AMPSP,
			SURVSETTYPE_MAX
		}
		public enum REQUEST_CODE : int
		{
			INITIMPEDANCE,
			REQUEST_MAX
		}
		/// <summary>
		/// SYSTEMNAME through COMMONSET are 0 to 4, the Req bytes of CmdSystemName, CmdSystemVer,
		/// CmdComSet, CmdTimeSet and CmdCommonSet.
		/// </summary>
		public enum SYSTEMINFO_CODE : int
		{
			SYSTEMNAME,
			VERSION,
			COMSET,
			TIMESET,
			COMMONSET,
			SYSTEMINFO_MAX
		}
		public enum SYSTEMSRCCLASS_CODE : int
		{
			DUMMY,
			RM,
			SLOT,
			EV,
			SYSTEMSRCCLASS_MAX
		}
		public enum COMMONSET_CODE : int
		{
			EMER,
			SURV,
			AIAO,
			EVMSG,
			POW,
			INIT,
			COMMONSET_MAX
		}
		/// <summary>
		/// EMER 0 and POW 1 are the Command values that CmdSystemEventKey writes as its Req byte.
		/// </summary>
		public enum SYSTEMEVENT_CODE : int
		{
			EMER,
			POW,
			SYSTEMEVENT_MAX
		}
		public enum EVENTSET_CODE : int
		{
			DUMMY0,
			RMKEY,
			SWEVENT,
			CINEVENT,
			AOLOCAL,
			EVENTSET_MAX
		}
		public enum CODECOMMAND : int
		{
			AIUNITCNT,
			AOUNITCNT,
			AISLOTTYPE,
			CODE_MAX
		}

		/// <summary>
		/// The constructor only subscribes handlers; both timers stay disabled until a send sets
		/// their interval and enables them. Forms timers raise Tick from a Windows message loop, so
		/// the close-on-timeout path runs only while the owning thread pumps messages.
		/// </summary>
		public CComm()
		{
			TcpWorkS = new TCPWork();
			TimTcpReceive = new System.Windows.Forms.Timer();
			TcpWorkS.EvRecvDataEnd += TcpWork_EvRecvDataEnd;
			TimTcpReceive.Tick += TimTcpReceive_Tick;

			TimUdpReceive = new System.Windows.Forms.Timer();
			UdpWorkS = new UDPWork();
			UdpWorkS.EvRecvDataEnd += UdpWork_EvRecvDataEnd;
			TimUdpReceive.Tick += TimUdpReceive_Tick;
		}

		public bool Online
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_Online; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_Online = value; }
		}
		public string IPAdd
		{
			get { return m_IPAdd; }
			set { m_IPAdd = value; }
		}
		public string SubnetMask
		{
			get { return m_SubnetMask; }
			set { m_SubnetMask = value; }
		}
		public string DefGateway
		{
			get { return m_DefGateway; }
			set { m_DefGateway = value; }
		}
		public int Port
		{
			get { return m_port; }
			set { m_port = value; }
		}
		public int ReadTimeout
		{
			get { return m_ReadTimeout; }
			set { m_ReadTimeout = value; }
		}
		/// <summary>
		/// Reaches the static counter, so setting it on any instance changes the next sequence byte
		/// for all of them. Setting 126 makes the next frame carry 127 and the one after carry 0.
		/// </summary>
		public int SendNumber
		{
			get { return m_SendNumber; }
			set { m_SendNumber = value; }
		}

		/// <summary>
		/// The final frame is a 0xFE start marker, 0x01, the sequence byte, paramLength body bytes,
		/// a 16-bit CRC high byte first, and a 0xFE end marker, with escapes between the markers. A
		/// five-byte read body such as 00 03 00 00 00 yields eleven bytes when nothing needs
		/// escaping. The trimmed frame is returned whether or not it was sent.
		/// </summary>
		public byte[] MakeTcpSendFormat(byte[] paramData, int paramLength, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			int k;
			byte[] send_buf = new byte[1200];
			ushort crc;
			int value;

			// Index 0 stays zero as a placeholder. The CRC starts at index 1, and the escape loop
			// copies this zero through unchanged before the start marker overwrites it.
			send_buf[0] = 0;
			send_buf[1] = 1;

			// The counter wraps before it is written: 126 gives 127 and 127 gives 0. Sequence
			// bytes therefore run 1 to 127, then 0, and never equal 0xFD or 0xFE.
			if (m_SendNumber >= 127)
			{
				m_SendNumber = 0;
			}
			else
			{
				m_SendNumber = m_SendNumber + 1;
			}
			send_buf[2] = (byte)m_SendNumber;
			k = 3;

			// paramLength, not paramData.Length, sets how much is copied. Builders pass
			// dataOffset, so the unused tail of their 1024-byte buffers is left out.
			for (int i = 0; i < paramLength; i++)
			{
				send_buf[k] = paramData[i];
				k = k + 1;
			}

			// ProgCrc1 runs from index 1 through k + 2, so it also reads the two CRC slots at k
			// and k + 1 and one more zero byte, the three zero bytes that MkCmd's FCS also covers.
			// These must still be zero at this point, so the CRC has to be computed before either
			// CRC byte is written. Example: a 5-byte body puts k at 8, and the CRC covers indices
			// 1 to 10.
			crc = ProgCrc1(send_buf, 1, (uint)k);
			send_buf[k] = (byte)(crc >> 8);
			k = k + 1;
			send_buf[k] = (byte)crc;
			k = k + 1;

			// Escaping rewrites send_buf in place while j runs ahead of i, so the loop reads from
			// this full copy; reading send_buf itself would pick up bytes it had already
			// overwritten.
			byte[] sendbuf2 = new byte[1200];
			send_buf.CopyTo(sendbuf2, 0);
			int j = 0;
			for (int i = 0; i < k; i++)
			{
				value = sendbuf2[i];
				// 0xFE, the marker, becomes FD DE, and 0xFD, the escape byte, becomes FD DD. This
				// also applies to the two CRC bytes, which were computed before escaping. Example:
				// a body byte 0xFE at index 5 with no earlier escapes writes FD at 5 and DE at 6,
				// and every later byte lands one place further right.
				if (value == 0xfe)
				{
					send_buf[j] = 0xfd;
					j = j + 1;
					send_buf[j] = 0xde;
					j = j + 1;
				}
				else if (value == 0xfd)
				{
					send_buf[j] = 0xfd;
					j = j + 1;
					send_buf[j] = 0xdd;
					j = j + 1;
				}
				else
				{
					send_buf[j] = (byte)value;
					j = j + 1;
				}
			}

			// The start marker replaces the placeholder zero at index 0, and the end marker goes
			// one past the last escaped byte, so sendlen counts both markers.
			send_buf[0] = 0xfe;
			send_buf[j] = 0xfe;

			int sendlen = j + 1;

			// 디스커버리 메세지를 보낸 후 접속상태인 경우 보내는 것을 방지
			if (m_Online == SET & CFFlag == false)
			{
				// Transmits only with Online true and CFFlag false; otherwise the caller gets the
				// frame and can send it through TcpDataSend. The receive buffer that
				// TCPClientConnect returns is dropped here, so results arrive only through the
				// events.
				TCPClientConnect(m_IPAdd, m_port, m_ReadTimeout, send_buf, sendlen);
			}

			System.Array.Resize(ref send_buf, sendlen);
			return send_buf;
		}

		/// <summary>
		/// Bit-serial CRC with polynomial 0x1021 and start value 0xFFFF, over Data[StartAdr]
		/// through Data[StopAdr + 2] inclusive. For each bit it shifts the register left, applies
		/// 0x1021 if the bit shifted out was 1, then brings the next data bit, most significant
		/// first, into bit 0. Since data enters at the low end, each byte needs 16 more shifts to
		/// reach the feedback bit, and the trailing zero bytes supply them. Data must be at least
		/// StopAdr + 3 long.
		/// </summary>
		public static ushort ProgCrc1(byte[] Data, uint StartAdr, uint StopAdr)
		{
			ushort Crc = 0xffff;
			byte LoopCt;
			uint StartAdr1 = StartAdr;
			sbyte BitCt;
			uint StopAdr1 = StopAdr + 2;

			// If StartAdr is past StopAdr + 2, no byte is read and 0xFFFF is returned.
			if (StartAdr <= StopAdr1)
			{
				do
				{
					LoopCt = Data[StartAdr1];
					BitCt = 0;
					do
					{
						// One step with Crc 0xFFFF and a data bit of 1: the top bit is set, so
						// 0xFFFE ^ 0x1021 gives 0xEFDF, and the data bit then flips bit 0 to give
						// 0xEFDE.
						if ((Crc & 0x8000) != 0)
						{
							Crc = (ushort)((Crc << 1) ^ 0x1021);
						}
						else
						{
							Crc = (ushort)(Crc << 1);
						}
						if ((LoopCt & 0x80) != 0)
						{
							LoopCt = (byte)(LoopCt << 1);
							Crc ^= 1;
						}
						else
						{
							LoopCt = (byte)(LoopCt << 1);
						}
						BitCt = (sbyte)(BitCt + 1);
					} while (BitCt < 8);
					StartAdr1 = StartAdr1 + 1;
				} while (StartAdr1 <= StopAdr1);
			}

			return Crc;
		}

		/// <summary>
		/// Writes the first byteCnt bytes of an already framed message to IPAdd and Port without
		/// checking Online, for example a frame built with CFFlag true. Returns the buffer that
		/// TCPClientConnect hands to the worker.
		/// </summary>
		public byte[] TcpDataSend(byte[] message, int byteCnt)
		{
			return TCPClientConnect(m_IPAdd, m_port, m_ReadTimeout, message, byteCnt);
		}

		/// <summary>
		/// Connects, writes, arms the close timer and starts a worker thread, then returns at once.
		/// The TcpClient(string, int) constructor resolves the host and connects synchronously, so
		/// the calling thread waits for the connection. The returned array is the one given to
		/// TcpWorkS.recvData, so what it holds at return depends only on that worker's progress.
		/// </summary>
		private byte[] TCPClientConnect(string server, int iport, int iReadTimeout, byte[] message, int byteCnt)
		{
			byte[] RecvData = new byte[1024];
			System.Net.Sockets.NetworkStream stream = null;

			try
			{
				// Create a TcpClient.
				tcpClient = new System.Net.Sockets.TcpClient(server, iport);


				// The stream is not disposed here; it stays open for the worker until the timer
				// tick closes the client, which also closes the stream.
				stream = tcpClient.GetStream();

				// Send the message to the connected TcpServer.
				stream.Write(message, 0, byteCnt);

				// ReadTimeout is measured from the write, not from the connection. A Forms timer
				// rejects an interval below 1 with ArgumentOutOfRangeException, which neither
				// catch below handles, so ReadTimeout must be positive before any TCP send.
				TimTcpReceive.Interval = iReadTimeout;
				TimTcpReceive.Enabled = true;

				// The fields are set before the thread starts so that DoMoreWork sees this call's
				// stream, buffer and client. Because TcpWorkS is shared, a later send overwrites
				// them.
				TcpWorkS.stream = stream;
				TcpWorkS.recvData = RecvData;
				TcpWorkS.client = tcpClient;

				new Thread(new ThreadStart(TcpWorkS.DoMoreWork)).Start();

			}
			catch (System.ArgumentNullException e)
			{
				// For the two caught exception types, a message box is shown and the untouched
				// buffer is returned; other exception types pass to the caller.
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			catch (System.Net.Sockets.SocketException socketText)
			{
				System.Windows.Forms.MessageBox.Show(socketText.Message);

			}

			return RecvData;

		}

		/// <summary>
		/// The tick acts once. Enabled is cleared first so no second tick fires, then the current
		/// client is closed, which ends the exchange ReadTimeout ms after the write. If a newer
		/// send has replaced tcpClient, the newer client is the one closed.
		/// </summary>
		private void TimTcpReceive_Tick(Object sender, System.EventArgs e)
		{

			TimTcpReceive.Enabled = false;

			tcpClient.Close();
		}

		/// <summary>
		/// Broadcasts the message as given, with no framing, to port 35286. The receive window is
		/// the fixed 3000 ms set in UDPClientConnect.
		/// </summary>
		public byte[] UdpDataSend(byte[] message)
		{
			return UDPClientConnect("255.255.255.255", 35286, m_ReadTimeout, message);
		}

		/// <summary>
		/// Sends one datagram to IPAddress.Broadcast on iport from a new UdpClient, starts the
		/// close timer and a worker thread, then returns the buffer given to UdpWorkS at once. Any
		/// exception is shown and written to the console, and the buffer is returned unchanged.
		/// </summary>
		private byte[] UDPClientConnect(string server, int iport, int ReadTimeout, byte[] message)
		{
			byte[] RecvData = new byte[1024];
			IPEndPoint remoteEndPoint = null;

			try
			{
				udpClient = new UdpClient();
				remoteEndPoint = new IPEndPoint(IPAddress.Broadcast, iport);

				udpClient.Send(message, message.Length, remoteEndPoint);

				// The window is fixed and independent of ReadTimeout; once the tick closes
				// udpClient, nothing more can be read from that socket.
				TimUdpReceive.Interval = 3000;
				TimUdpReceive.Enabled = true;

				UdpWorkS.recvData = RecvData;
				UdpWorkS.client = udpClient;
				UdpWorkS.RemoteIpEndPoint = remoteEndPoint;

				new Thread(new ThreadStart(UdpWorkS.DoMoreWork)).Start();

			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				Console.WriteLine(ex.ToString());
			}


			return RecvData;
		}

		/// <summary>
		/// Same one-time close as the TCP tick, applied to whichever UdpClient the field holds at
		/// that moment.
		/// </summary>
		private void TimUdpReceive_Tick(Object sender, System.EventArgs e)
		{
			TimUdpReceive.Enabled = false;

			udpClient.Close();
		}


		/// <summary>
		/// Builds a fixed nine-byte detection request, fills its last two bytes with a check value
		/// computed over the first seven bytes and the local IPv4 address, then broadcasts it. It
		/// bypasses MakeTcpSendFormat, so it has no sequence byte, CRC, escaping or 0xFE markers.
		/// </summary>
		public byte[] SendDetectionCommand()
		{
			byte[] sendbuf = new byte[9];

			sendbuf[0] = 0x9F;
			sendbuf[1] = 0x38;
			sendbuf[2] = 0xA5;
			sendbuf[3] = 0x81;
			sendbuf[4] = 0x01;
			sendbuf[5] = 0x00;
			sendbuf[6] = 0x90;
			// Bytes 7 and 8 are still zero here, and GetMagicNo never reads them: with a length of
			// 9 it hashes indexes 0 to 6.
			int checkValue = GetDetectionCheckValue(sendbuf);

			// High byte first: a check value of 22059 (0x562B) yields 0x56, then 0x2B.
			sendbuf[7] = (byte)(checkValue / 0x100);
			sendbuf[8] = (byte)(checkValue % 0x100);

			return UDPClientConnect("255.255.255.255", 35286, m_ReadTimeout, sendbuf);

		}

		/// <summary>
		/// Uses the first IPv4 address that DNS returns for the local host name. If the lookup throws,
		/// the exception is logged to the console and 0 is returned as the check value.
		/// </summary>
		private int GetDetectionCheckValue(byte[] sendBytes)
		{
			int magicNo = 0;

			// GetHostName sits outside the try, so a failure there reaches SendDetectionCommand as
			// an exception instead of producing 0.
			String hostName = Dns.GetHostName();
			try
			{
				// Only indexes 0–3 of the address bytes are read later, so the first IPv4 address
				// is used.
				byte[] hostIPArray = Array.Find(Dns.GetHostAddresses(hostName), a => a.AddressFamily == AddressFamily.InterNetwork).GetAddressBytes();

				magicNo = GetMagicNo(9, sendBytes, hostIPArray);
			}
			catch (SocketException e)
			{
				//Handle socket exceptions created due to host entry lookup
				// failures such as "host not found" error
				Console.WriteLine("SocketException caught!!!");
				Console.WriteLine("Source : {0}", e.Source);
				Console.WriteLine("Message : {0}", e.Message);
			}
			catch (ArgumentNullException e)
			{
				Console.WriteLine("ArgumentNullException caught!!!");
				Console.WriteLine("Source : {0}", e.Source);
				Console.WriteLine("Message : {0}", e.Message);
			}
			catch (System.Exception e)
			{
				// This handler is also reached when the host has no IPv4 address: Array.Find
				// returns null, GetAddressBytes then throws NullReferenceException, and the check
				// value stays 0.
				Console.WriteLine("Exception caught!!!");
				Console.WriteLine("Source : {0}", e.Source);
				Console.WriteLine("Message : {0}", e.Message);
			}

			return magicNo;
		}

		/// <summary>
		/// Rolling hash modulo 65536 with multiplier 0x2B13 (11027). It seeds with the sum of the
		/// four address bytes, folds in address bytes 0 to 3, then request bytes 0 to iCmdLen - 3,
		/// leaving the last two request positions out for the check value. Each step computes (byte
		/// + previous * 11027) % 65536, so previous 2 and byte 5 give 22059. Every intermediate
		/// stays below 65536, and the seed is at most 1020, so the int product never overflows.
		/// ipAddressData needs four bytes.
		/// </summary>
		private int GetMagicNo(int iCmdLen, byte[] pReq, byte[] ipAddressData)
		{
			int bitArea = ipAddressData[3] + ipAddressData[2] + ipAddressData[1] + ipAddressData[0];

			for (int i = 0; i <= 3; i++)
			{
				bitArea = (ipAddressData[i] + bitArea * 0x2B13) % 0x10000;
			}

			iCmdLen = iCmdLen - 2;
			for (int i = 0; i < iCmdLen; i++)
			{
				bitArea = (pReq[i] + bitArea * 0x2B13) % 0x10000;
			}
			return bitArea;
		}

		/// <summary>
		/// Forwards the UDP worker's bytes unchanged, running on the thread that raises UDPWork's
		/// event. With no subscriber, the data is dropped.
		/// </summary>
		public void UdpWork_EvRecvDataEnd(byte[] recvdata)
		{
			if (EvUdpRecvData != null) EvUdpRecvData(recvdata);
		}

		//응답핸들러 프로시저 

		public void TcpWork_EvRecvDataEnd(byte[] recvdata)
		{
			// Sorts a TCP reply by its first two bytes. A first byte of 0xFE produces no event,
			// and 0xC1 with a second byte other than 0xC0 or 0x30 produces none either. 0xC1 0xC0
			// is tested as a version, 0xC1 0x30 as a status, and any other first byte raises
			// EvRecvDataError. The version path can read index 3 and the status path index 2, so a
			// shorter array throws IndexOutOfRangeException. ok starts false, so each event
			// reports failure unless its test passes.
			bool ok = false;

			if (recvdata[0] != 0xfe)
			{
				if (recvdata[0] == 0xc1)
				{
					if (recvdata[1] == 0xc0)
					{
						// Passes when the byte at index 2 is 2 or more, or is 1 with index 3 at
						// least 60. So 2 with 0 passes, 1 with 60 passes, 1 with 59 fails, and 0
						// with 99 fails.
						byte majorVersion = recvdata[2];
						if (majorVersion >= 2)
						{
							ok = true;
						}
						else if (majorVersion >= 1 && recvdata[3] >= 60)
						{
							ok = true;
						}
						// 제어기상태 판독(C0_Com_SW)
						if (EvRecvDataVer != null) EvRecvDataVer(ok);
					}
					if (recvdata[1] == 0x30)
					{
						// Only a zero at index 2 counts as success.
						if (recvdata[2] == 0)
						{
							ok = true;
						}
						// 감시기상태 판독(C0_Com_Data)
						if (EvRecvDataSMState != null) EvRecvDataSMState(ok);
					}
				}
				else
				{
					// 통신에러(FDE동의 원래값과 달라짐)
					if (EvRecvDataError != null) EvRecvDataError(false);
				}
			}
		}

		// ***** 명 령 셋 표 *****

		public byte[] CmdSystemName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte[] SystemName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// Every builder below follows one layout. Byte 0 is 0x80 for a write and 0x00 for a
			// read, byte 1 gives the number of bytes after it, bytes 2 to 4 are the Api, Com and
			// Req selectors, and numbers and data follow. In read mode the array arguments are not
			// touched, so they may be null, and dataOffset ends one past the last byte written and
			// becomes paramLength. Here a 6-byte name gives byte 1 = 9, and names over 252 bytes
			// wrap byte 1.
			const bool SET = true;

			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(SystemName.Length + 3);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 0;		//Api	0:System Info
			SendBuffer[3] = 0;		//Com	0:system info
			SendBuffer[4] = 0;		//Req	0x00:system name
			dataOffset = 5;

			if (SetFlag == SET)
			{
				for (int i = 0; i < SystemName.Length; i++)
				{
					SendBuffer[dataOffset] = SystemName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Same as CmdSystemName but with Req 1: a write appends Version, and byte 1 is
		/// Version.Length + 3.
		/// </summary>
		public byte[] CmdSystemVer([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte[] Version, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(Version.Length + 3);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 0;		//Api	0:System Info
			SendBuffer[3] = 0;		//Com	0:system info
			SendBuffer[4] = 1;		//Req	0x01:Main Version
			dataOffset = 5;

			if (SetFlag == SET)
			{
				for (int i = 0; i < Version.Length; i++)
				{
					SendBuffer[dataOffset] = Version[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write appends the address, mask and gateway arrays in that order, then Port as two
		/// bytes, high first, truncated to 16 bits. Byte 1 is their lengths plus 5 for the
		/// selectors and port. Four-byte arrays and port 5000 (0x1388) give 17, and the frame ends
		/// in 0x13 0x88.
		/// </summary>
		public byte[] CmdComSet([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte[] IPAddrInfo, byte[] Subnet, byte[] GW, int Port, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			byte[] SendBuffer;
			int dataOffset;

			SendBuffer = new byte[1024];
			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(GW.Length + IPAddrInfo.Length + Subnet.Length + 5);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 0;		//Api	0:System Info
			SendBuffer[3] = 0;		//Com	0:system info
			SendBuffer[4] = 2;		//Req	0x02:communication setting
			dataOffset = 5;

			if (SetFlag == SET)
			{
				int i;
				for (i = 0; i < IPAddrInfo.Length; i++)
				{
					SendBuffer[dataOffset] = IPAddrInfo[i];
					dataOffset++;
				}
				for (i = 0; i < Subnet.Length; i++)
				{
					SendBuffer[dataOffset] = Subnet[i];
					dataOffset++;
				}
				for (i = 0; i < GW.Length; i++)
				{
					SendBuffer[dataOffset] = GW[i];
					dataOffset++;
				}
				SendBuffer[dataOffset] = (byte)(Port >> 8);
				dataOffset++;
				SendBuffer[dataOffset] = (byte)Port;
				dataOffset++;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write always appends seven bytes, the constant 0x20 followed by year, month, day,
		/// hour, minute and second exactly as passed, so byte 1 is fixed at 10.
		/// </summary>
		public byte[] CmdTimeSet([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte Year, byte Month, byte Day, byte Hour, byte Min, byte Sec, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 0x0a;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 0;		//Api	0:System Info
			SendBuffer[3] = 0;		//Com	0:system info
			SendBuffer[4] = 3;		//Req	0x03:time setting
			dataOffset = 5;

			if (SetFlag == SET)
			{
				SendBuffer[5] = 0x20;
				SendBuffer[6] = Year;
				SendBuffer[7] = Month;
				SendBuffer[8] = Day;
				SendBuffer[9] = Hour;
				SendBuffer[10] = Min;
				SendBuffer[11] = Sec;
				dataOffset = 12;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// SetCode is sent in both modes, so a read still names which common setting it asks for. A
		/// write adds Setting, and byte 1 = 5 covers the selectors, SetCode and Setting.
		/// </summary>
		public byte[] CmdCommonSet([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SetCode, byte Setting, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 0x05;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 0;		//Api	0:System Info
			SendBuffer[3] = 0;		//Com	0:system info
			SendBuffer[4] = 4;		//Req	0x04:common setting
			SendBuffer[5] = SetCode;
			dataOffset = 6;

			if (SetFlag == SET)
			{
				SendBuffer[6] = Setting;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Api 1, Com 1, Req 0; a write appends the name, with byte 1 = Length + 3.
		/// </summary>
		public byte[] CmdSmName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte[] SmName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;

			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(SmName.Length + 3);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 0;		//Req	0:SM Name
			dataOffset = 5;

			if (SetFlag == SET)
			{
				for (int i = 0; i < SmName.Length; i++)
				{
					SendBuffer[dataOffset] = SmName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// SmUnitNo and CInNo follow the selectors in both modes. With CInNo 0xFF, a write uses
		/// 0x81 and 21, which under the split-length scheme of CmdAiCInName reads as 0x115 = 277,
		/// whatever SmCInName's length. Any other number counts Length + 5.
		/// </summary>
		public byte[] CmdSmCInName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SmUnitNo, byte CInNo, byte[] SmCInName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (CInNo == 0xff)
				{
					SendBuffer[0] = 0x81;
					SendBuffer[1] = 21;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(SmCInName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 9;		//Req	9:CI input name
			SendBuffer[5] = SmUnitNo;		//SmUnitNo
			SendBuffer[6] = CInNo;		//CInNo
			dataOffset = 7;

			if (SetFlag == SET)
			{
				for (int i = 0; i < SmCInName.Length; i++)
				{
					SendBuffer[dataOffset] = SmCInName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Mirrors CmdSmCInName with Req 10 and an output number; 0xFF again gets the fixed 0x81,
		/// 21 header.
		/// </summary>
		public byte[] CmdSmCOutName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SmUnitNo, byte COutNo, byte[] SmCOutName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (COutNo == 0xff)
				{
					SendBuffer[0] = 0x81;
					SendBuffer[1] = 21;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(SmCOutName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 10;		//Req	10:CO output name
			SendBuffer[5] = SmUnitNo;		//SmUnitNo
			SendBuffer[6] = COutNo;		//COutNo
			dataOffset = 7;

			if (SetFlag == SET)
			{
				for (int i = 0; i < SmCOutName.Length; i++)
				{
					SendBuffer[dataOffset] = SmCOutName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write puts EvType before the message bytes. Byte 1 is fixed at 40, which equals the
		/// number of bytes actually following it only when SmEvName is 34 bytes long.
		/// </summary>
		public byte[] CmdSmEvMsg([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SmUnitNo, byte EvNo, byte[] SmEvName, byte EvType, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 40;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 15;		//Req	15:SM event message
			SendBuffer[5] = SmUnitNo;		//SmUnitNo
			SendBuffer[6] = EvNo;		//EvNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = EvType;
				dataOffset = 8;

				for (var i = 0; i < SmEvName.Length; i++)
				{
					SendBuffer[dataOffset] = SmEvName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds one repeat-count byte after the unit and event numbers; byte 1 = 6 covers
		/// bytes 2 to 7.
		/// </summary>
		public byte[] CmdSmEvMsgTimes([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SmUnitNo, byte EvNo, byte EvTimes, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 6;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 14;		//Req	14:SM message repeated times
			SendBuffer[5] = SmUnitNo;		//SmUnitNo
			SendBuffer[6] = EvNo;		//EvNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = EvTimes;
				dataOffset = 8;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds EvMix, two zeros, and a final byte that is 0xBA when EvMix is 2 and 0
		/// otherwise. The body length and byte 1 = 9 therefore do not depend on EvMix.
		/// </summary>
		public byte[] CmdSmEvMsgFifo([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte SmUnitNo, byte EvNo, byte EvMix, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 9;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 1;		//Com	1:SM
			SendBuffer[4] = 7;		//Req	7:SM active command
			SendBuffer[5] = SmUnitNo;		//SmUnitNo
			SendBuffer[6] = EvNo;		//EvNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = EvMix;
				SendBuffer[8] = 0;
				SendBuffer[9] = 0;
				if (EvMix == 2)
				{
					SendBuffer[10] = 0xba;
					dataOffset = 11;
				}
				else
				{
					SendBuffer[10] = 0;
					dataOffset = 11;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//////////////AI
		public byte[] CmdAiUnitCnt([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitCnt, byte[] AiUsed, int AiUsedCnt, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// A write sends the unit count, then the first AiUsedCnt bytes of AiUsed, which must
			// hold at least that many. Byte 1 is AiUsedCnt + 4, so three flags give 7.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(AiUsedCnt + 4);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 0;		//Req	0:AIユニット数
			dataOffset = 5;
			if (SetFlag == SET)
			{
				SendBuffer[5] = AiUnitCnt;
				dataOffset = 6;

				for (var i = 0; i < AiUsedCnt; i++)
				{
					SendBuffer[dataOffset] = AiUsed[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Byte 1 is fixed rather than counted: 9 for slot 0xFF and 6 for a single slot. Five
		/// header bytes precede the types, so these values match AiTypeCnt of 4 and 1. Other counts
		/// still copy AiTypeCnt bytes under the fixed length.
		/// </summary>
		public byte[] CmdAiSlotType([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiSlotNo, byte[] AiType, int AiTypeCnt, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AiSlotNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 9;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 6;
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 1;		//Req	1:AIユニット種別
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiSlotNo;		//AiSlotNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiTypeCnt; i++)
				{
					SendBuffer[dataOffset] = AiType[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Byte 1 is fixed at 38, which counts the selectors, the unit number and a 34-byte AiName.
		/// The name itself is copied at whatever length it has.
		/// </summary>
		public byte[] CmdAiName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte[] AiName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 38;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 2;		//Req	2:AIユニット名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiName.Length; i++)
				{
					SendBuffer[dataOffset] = AiName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds one class byte after the unit number; byte 1 = 5.
		/// </summary>
		public byte[] CmdAiClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiClass, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 5;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 3;		//Req	3:AIゾーンクラス
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				SendBuffer[6] = AiClass;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Channel 0xFF gets the fixed 0x81, 21 header, as in CmdSmCInName; other channels count
		/// Length + 5.
		/// </summary>
		public byte[] CmdAiCHName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiUnitChNo, byte[] AiChName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AiUnitChNo == 0xff)
				{
					SendBuffer[0] = 0x81;
					SendBuffer[1] = 21;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiChName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 4;		//Req	4:AIチャンネル名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiUnitChNo;		//AiUnitChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiChName.Length; i++)
				{
					SendBuffer[dataOffset] = AiChName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// For channel 0xFF byte 1 is 13, five header bytes plus eight class bytes; other channels
		/// count the array. In both cases the array is copied at its own length.
		/// </summary>
		public byte[] CmdAiCHSrcClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiUnitChNo, byte[] AiChSrcClass, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AiUnitChNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 13;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiChSrcClass.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 5;		//Req	5:AIチャンネルソースクラス
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiUnitChNo;		//AiUnitChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiChSrcClass.Length; i++)
				{
					SendBuffer[dataOffset] = AiChSrcClass[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Sized like CmdAiCHSrcClass: 13 for channel 0xFF, otherwise Length + 5.
		/// </summary>
		public byte[] CmdAiCHInitGain([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiUnitChNo, byte[] AiChInitGain, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AiUnitChNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 13;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiChInitGain.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 6;		//Req	6:AIチャンネル初期volume
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiUnitChNo;		//AiUnitChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiChInitGain.Length; i++)
				{
					SendBuffer[dataOffset] = AiChInitGain[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// FadeOut goes before FadeIn, the reverse of the parameter order, and this byte order must
		/// be kept when the signature changes. Byte 1 = 9 covers bytes 2 to 10.
		/// </summary>
		public byte[] CmdAiCHFIFO([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiUnitChNo, byte Used, byte FadeIn, byte FadeOut, byte Depth, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 9;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 7;		//Req	7:AIチャンネルフィード
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiUnitChNo;		//AiUnitChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = Used;
				SendBuffer[8] = FadeOut;
				SendBuffer[9] = FadeIn;
				SendBuffer[10] = Depth;
				dataOffset = 11;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds Class, Pad and PhantomPower in that order; byte 1 = 8.
		/// </summary>
		public byte[] CmdAiCHClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiUnitChNo, byte Class, byte Pad, byte PhantomPower, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 8;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 8;		//Req	8:AIチャンネルクラス
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiUnitChNo;		//AiUnitChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = Class;
				SendBuffer[8] = Pad;
				SendBuffer[9] = PhantomPower;
				dataOffset = 10;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// For input 0xFF the length may exceed 255, so it is split: byte 0 keeps the write bit
		/// 0x80 plus the high bits, and byte 1 holds the low byte. A 300-byte name gives 305 =
		/// 0x131, sent as 0x81 0x31. Other inputs use only byte 1, which wraps for names past 250
		/// bytes.
		/// </summary>
		public byte[] CmdAiCInName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte CInNo, byte[] AiCInName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (CInNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AiCInName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiCInName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 9;		//Req	9:CI入力名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = CInNo;		//CInNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AiCInName.Length; i++)
				{
					SendBuffer[dataOffset] = AiCInName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Req 10 and an output number.
		/// </summary>
		public byte[] CmdAiCOutName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte COutNo, byte[] AiCOutName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (COutNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AiCOutName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiCOutName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 10;		//Req	10:CO出力名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = COutNo;		//COutNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AiCOutName.Length; i++)
				{
					SendBuffer[dataOffset] = AiCOutName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Req 11 and FKeyNo.
		/// </summary>
		public byte[] CmdAiFKeyName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte FKeyNo, byte[] AiFKeyName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (FKeyNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AiFKeyName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiFKeyName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 11;		//Req	11:機能キー名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = FKeyNo;		//FKeyNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AiFKeyName.Length; i++)
				{
					SendBuffer[dataOffset] = AiFKeyName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Req 12 and CHKeyNo.
		/// </summary>
		public byte[] CmdAiCHKeyName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte CHKeyNo, byte[] AiCHKeyName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (CHKeyNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AiCHKeyName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AiCHKeyName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 12;		//Req	12:チャンネルキー名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = CHKeyNo;		//CHKeyNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AiCHKeyName.Length; i++)
				{
					SendBuffer[dataOffset] = AiCHKeyName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Same layout and fixed lengths as CmdAiSlotType, but with Req 13.
		/// </summary>
		public byte[] CmdAiSlotParam([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte AiSlotNo, byte[] AiType, int AiTypeCnt, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AiSlotNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 9;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = 6;
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 2;		//Com	2:AI
			SendBuffer[4] = 13;		//Req	13:AIスロットパラメータ
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = AiSlotNo;		//AiSlotNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AiTypeCnt; i++)
				{
					SendBuffer[dataOffset] = AiType[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//////////////AO
		public byte[] CmdAoUnitCnt([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitCnt, byte[] AoUsed, int AoUsedCnt, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// AO counterpart of CmdAiUnitCnt with Com 3: the count, then AoUsedCnt bytes of
			// AoUsed, with byte 1 = AoUsedCnt + 4.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(AoUsedCnt + 4);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 0;		//Req	0:AOユニット数
			dataOffset = 5;
			if (SetFlag == SET)
			{
				SendBuffer[5] = AoUnitCnt;
				dataOffset = 6;

				for (var i = 0; i < AoUsedCnt; i++)
				{
					SendBuffer[dataOffset] = AoUsed[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Unlike CmdAiName, byte 1 here is counted: Length + 4.
		/// </summary>
		public byte[] CmdAoName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte[] AoName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(AoName.Length + 4);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 2;		//Req	2:AOユニット名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AoName.Length; i++)
				{
					SendBuffer[dataOffset] = AoName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// A write adds one class byte; byte 1 = 5.
		/// </summary>
		public byte[] CmdAoClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoClass, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 5;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 3;		//Req	3:AOユニットクラス
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				SendBuffer[6] = AoClass;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Zone 0xFF uses the split-length rule of CmdAiCInName, and other zones use Length + 5.
		/// </summary>
		public byte[] CmdAoZoneName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoUnitZoneNo, byte[] AoZoneName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AoUnitZoneNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoZoneName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoZoneName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 4;		//Req	4:AOゾーン名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = AoUnitZoneNo;		//AoUnitZoneNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AoZoneName.Length; i++)
				{
					SendBuffer[dataOffset] = AoZoneName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// A write adds one class byte after the unit and channel; byte 1 = 6.
		/// </summary>
		public byte[] CmdAOChClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoChNo, byte AoCHClass, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 6;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 5;		//Req	5:AOチャンネルクラス
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = AoChNo;		//AoChNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = AoCHClass;
				dataOffset = 8;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Both zone branches compute Length + 5, so 0xFF changes only the zone byte that is sent.
		/// </summary>
		public byte[] CmdAoInitVol([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoUnitZoneNo, byte[] AoInitVol, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AoUnitZoneNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoInitVol.Length + 5);
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoInitVol.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 6;		//Req	6:AO zone init volume
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = AoUnitZoneNo;		//AoUnitZoneNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AoInitVol.Length; i++)
				{
					SendBuffer[dataOffset] = AoInitVol[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Sized like CmdAoInitVol: Length + 5 for every zone number.
		/// </summary>
		public byte[] CmdAoBgmOffset([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoUnitZoneNo, byte[] AoBgmOffset, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AoUnitZoneNo == 0xff)
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoBgmOffset.Length + 5);
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoBgmOffset.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 7;		//Req	7:AOゾーンBGMオフセット
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = AoUnitZoneNo;		//AoUnitZoneNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (var i = 0; i < AoBgmOffset.Length; i++)
				{
					SendBuffer[dataOffset] = AoBgmOffset[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Writes AMPType[i] and SPLineVol[i] alternately, so SPLineVol must be at least as long as
		/// AMPType. Byte 1 is twice AMPType.Length plus 5, so four zones give 13. For zone 0xFF,
		/// longer lengths are split as in CmdAiCInName.
		/// </summary>
		public byte[] CmdAoAmpType([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoUnitZoneNo, byte[] AMPType, byte[] SPLineVol, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AoUnitZoneNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AMPType.Length * 2 + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AMPType.Length * 2 + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 8;		//Req	8:AOゾーンAMP線容量
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = AoUnitZoneNo;		//AoUnitZoneNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AMPType.Length; i++)
				{
					SendBuffer[dataOffset] = AMPType[i];
					dataOffset++;
					SendBuffer[dataOffset] = SPLineVol[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Com 3, Req 9 and CInNo.
		/// </summary>
		public byte[] CmdAoCInName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CInNo, byte[] AoCInName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (CInNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoCInName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoCInName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 9;		//Req	9:CI入力名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CInNo;		//CInNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AoCInName.Length; i++)
				{
					SendBuffer[dataOffset] = AoCInName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Com 3, Req 10 and COutNo.
		/// </summary>
		public byte[] CmdAoCOutName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte COutNo, byte[] AoCOutName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (COutNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoCOutName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoCOutName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 10;		//Req	10:CO出力名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = COutNo;		//COutNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AoCOutName.Length; i++)
				{
					SendBuffer[dataOffset] = AoCOutName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// AoLocalNo is not sent itself; a write emits marker 1 with AoLocalInfo1 for number 1,
		/// marker 2 with AoLocalInfo2 for number 2, and both, in that order, for 0xFF. For 0xFF,
		/// byte 1 is both lengths plus 6, so 3 and 4 bytes give 13. Any other number sends no
		/// payload after the unit number.
		/// </summary>
		public byte[] CmdAoLocalIn([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoLocalNo, byte[] AoLocalInfo1, byte[] AoLocalInfo2, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (AoLocalNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoLocalInfo2.Length + AoLocalInfo1.Length + 6);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoLocalInfo1.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 13;		//Req	13:AOローカル入力設定
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				if (AoLocalNo == 1 || AoLocalNo == 0xff)
				{
					SendBuffer[6] = 1;
					dataOffset = 7;
					for (i = 0; i < AoLocalInfo1.Length; i++)
					{
						SendBuffer[dataOffset] = AoLocalInfo1[i];
						dataOffset++;
					}
				}
				if (AoLocalNo == 2 || AoLocalNo == 0xff)
				{
					SendBuffer[dataOffset] = 2;
					dataOffset++;
					for (i = 0; i < AoLocalInfo2.Length; i++)
					{
						SendBuffer[dataOffset] = AoLocalInfo2[i];
						dataOffset++;
					}
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// A write adds AoATTUsed; byte 1 = 5.
		/// </summary>
		public byte[] CmdAoATTSet([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoATTUsed, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 5;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 14;		//Req	14:AO ATT設定可否
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				SendBuffer[6] = AoATTUsed;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds AoELUsed; byte 1 = 5.
		/// </summary>
		public byte[] CmdAoELSet([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte AoELUsed, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 5;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 15;		//Req	15:AO EL設定可否
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				SendBuffer[6] = AoELUsed;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Com 3, Req 11 and FKeyNo.
		/// </summary>
		public byte[] CmdAoFKeyName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte FKeyNo, byte[] AoFKeyName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (FKeyNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoFKeyName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoFKeyName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 11;		//Req	11:機能キー名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = FKeyNo;		//FKeyNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AoFKeyName.Length; i++)
				{
					SendBuffer[dataOffset] = AoFKeyName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Same split-length rule as CmdAiCInName, with Com 3, Req 12 and CHKeyNo.
		/// </summary>
		public byte[] CmdAoCHKeyName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CHKeyNo, byte[] AoCHKeyName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				if (CHKeyNo == 0xff)
				{
					ushort SetLength;
					SetLength = (ushort)(AoCHKeyName.Length + 5);
					SendBuffer[0] = (byte)((SetLength >> 8) + 0x80);
					SendBuffer[1] = (byte)SetLength;
				}
				else
				{
					SendBuffer[0] = 0x80;
					SendBuffer[1] = (byte)(AoCHKeyName.Length + 5);
				}
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 3;		//Com	3:AO
			SendBuffer[4] = 12;		//Req	12:キーチャンネル名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CHKeyNo;		//CHKeyNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < AoCHKeyName.Length; i++)
				{
					SendBuffer[dataOffset] = AoCHKeyName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/////////////////  RM  ////////////////////
		public byte[] CmdRmName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte[] RmName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// RM commands address a unit by AiUnitNo and RmID after the selectors. A write appends
			// the name, with byte 1 = Length + 5.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(RmName.Length + 5);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 0;		//Req	0:RM名称
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < RmName.Length; i++)
				{
					SendBuffer[dataOffset] = RmName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds RmClass; byte 1 = 6.
		/// </summary>
		public byte[] CmdRmClass([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte RmClass, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 6;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 1;		//Req	1:RM種別
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = RmClass;
				dataOffset = 8;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds KeyType, TimeOut and Wait in that order; byte 1 = 8.
		/// </summary>
		public byte[] CmdRmTalkKey([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte KeyType, byte TimeOut, byte Wait, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 8;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 2;		//Req	2:RM通話キー設定
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = KeyType;
				SendBuffer[8] = TimeOut;
				SendBuffer[9] = Wait;
				dataOffset = 10;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds StartChime, EndChime and ChimeVolume in that order; byte 1 = 8.
		/// </summary>
		public byte[] CmdRmChime([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte StartChime, byte EndChime, byte ChimeVolume, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 8;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 3;		//Req	3:RMチャイム設定
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = StartChime;
				SendBuffer[8] = EndChime;
				SendBuffer[9] = ChimeVolume;
				dataOffset = 10;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write adds RmExtCnt; byte 1 = 6.
		/// </summary>
		public byte[] CmdRmExtCnt([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte RmExtCnt, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 6;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 4;		//Req	4:RM増設リモコン数設定
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			dataOffset = 7;
			if (SetFlag == SET)
			{
				SendBuffer[7] = RmExtCnt;
				dataOffset = 8;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// RmSwNo is sent in both modes as a third number. A write appends the name, with byte 1 =
		/// Length + 6.
		/// </summary>
		public byte[] CmdRmKeyName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AiUnitNo, byte RmID, byte RmSwNo, byte[] RmKeyName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(RmKeyName.Length + 6);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 4;		//Com	4:RM
			SendBuffer[4] = 5;		//Req	5:RMキー名称設定
			SendBuffer[5] = AiUnitNo;		//AiUnitNo
			SendBuffer[6] = RmID;		//RmID
			SendBuffer[7] = RmSwNo;		//RmSwNo
			dataOffset = 8;
			if (SetFlag == SET)
			{
				for (i = 0; i < RmKeyName.Length; i++)
				{
					SendBuffer[dataOffset] = RmKeyName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/////////////////  CI  ////////////////////

		public byte[] CmdCIName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CiUnitNo, byte[] CiInName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// The CI, CO and pattern builders subtract 0x80 from the high length bits, and after
			// the byte cast this equals adding it. A length under 256 gives 0 - 128 = -128, which
			// casts to 0x80; 261 gives 1 - 128 = -127, which casts to 0x81. These are the same
			// bytes that CmdAiCInName produces.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				short SetLength = (short)(CiInName.Length + 5);
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 5;		//Com	5:CI
			SendBuffer[4] = 0;		//Req	0:CIユニット名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CiUnitNo;		//CiUnitNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < CiInName.Length; i++)
				{
					SendBuffer[dataOffset] = CiInName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Uses a 1200-byte buffer and three numbers (AoUnitNo, CiUnitNo, CiInNo), so byte 1 is
		/// Length + 6 for a write and 6 for a read.
		/// </summary>
		public byte[] CmdCIInputName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CiUnitNo, byte CiInNo, byte[] CiInName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1200];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				short SetLength = (short)(CiInName.Length + 6);
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 5;		//Com	5:CI
			SendBuffer[4] = 9;		//Req	9:CI入力名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CiUnitNo;		//CiUnitNo
			SendBuffer[7] = CiInNo;		//CiInNo
			dataOffset = 8;
			if (SetFlag == SET)
			{
				for (i = 0; i < CiInName.Length; i++)
				{
					SendBuffer[dataOffset] = CiInName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/////////////////  CO  ////////////////////
		public byte[] CmdCOName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CoUnitNo, byte[] CoOutName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// Same layout as CmdCIName, but with Com 6.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				short SetLength = (short)(CoOutName.Length + 5);
				SendBuffer[0] = (byte) ((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 6;		//Com	6:CO
			SendBuffer[4] = 0;		//Req	0:COユニット名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CoUnitNo;		//CoUnitNo
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < CoOutName.Length; i++)
				{
					SendBuffer[dataOffset] = CoOutName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Same layout as CmdCIInputName, but with Com 6 and Req 10.
		/// </summary>
		public byte[] CmdCOOutputName([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte AoUnitNo, byte CoUnitNo, byte CoOutNo, byte[] CoOutName, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1200];
			int i;
			int dataOffset;

			if (SetFlag == SET)
			{
				short SetLength = (short)(CoOutName.Length + 6);
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 1;		//Api	1:Struct Info
			SendBuffer[3] = 6;		//Com	6:CO
			SendBuffer[4] = 10;		//Req	10:CO出力名称
			SendBuffer[5] = AoUnitNo;		//AoUnitNo
			SendBuffer[6] = CoUnitNo;		//CoUnitNo
			SendBuffer[7] = CoOutNo;		//CoOutNo
			dataOffset = 8;
			if (SetFlag == SET)
			{
				for (i = 0; i < CoOutName.Length; i++)
				{
					SendBuffer[dataOffset] = CoOutName[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/////////////////////////////////
		////   SET => PT#      //////////
		/////////////////////////////////
		public byte[] CmdSystemEventKey([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte Command, short PtnNo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// Command becomes the Req byte. A write adds PtnNo as two bytes, high first, so byte 1
			// = 5, and a PtnNo of -1 goes out as 0xFF 0xFF.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 5;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 2;		//Api	2:Event Info
			SendBuffer[3] = 0;		//Com	0:system event key
			SendBuffer[4] = Command;		//command	1:pow, 0:emer
			dataOffset = 5;
			if (SetFlag == SET)
			{
				SendBuffer[5] = (byte)(PtnNo >> 8);
				SendBuffer[6] = (byte)PtnNo;
				dataOffset = 7;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//優先設定
		public byte[] CmdPriorityCtrl([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte PriCtrl, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// Api 4 with Com 0 and Req 1; a write adds one PriCtrl byte, with byte 1 = 4.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 4;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 4;		//Api	4:Priority Info
			SendBuffer[3] = 0;
			SendBuffer[4] = 1;		//Req	0x01:set priority control
			dataOffset = 5;
			if (SetFlag == SET)
			{
				SendBuffer[5] = PriCtrl;
				dataOffset = 6;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//チャンネル指定
		public byte[] CmdAOLocalInput([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte UnitNo, byte[] ZoneInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// The loop advances i twice per pass, copying ZoneInfo in pairs, so an odd length
			// makes the second read run past the end and throw IndexOutOfRangeException. Byte 1 is
			// ZoneInfo.Length + 4, covering Api 2, Com 3, Req 4 and the unit number.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = ZoneInfo.Length + 4;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 2;		//Api	2:Event Info
			SendBuffer[3] = 3;
			SendBuffer[4] = 4;

			SendBuffer[5] = UnitNo;		//AoUnitNo
			dataOffset = 6;
			if (SetFlag == SET)
			{
				for (i = 0; i < ZoneInfo.Length; i++)
				{
					SendBuffer[dataOffset] = ZoneInfo[i];
					dataOffset++;
					i++;
					SendBuffer[dataOffset] = ZoneInfo[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/////////////////////////////////
		////   SET => STRUCT   //////////
		/////////////////////////////////
		//パターンセット
		public byte[] CmdPagePtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte[] PtnName, byte AiUnitNo, byte ChNo, byte ZoneType, short ZoneInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// PtnNo and ZoneInfo are sent high byte first. Byte 1 is PtnName.Length + 10: five
			// bytes before the name (selectors and PtnNo) and five after (AiUnitNo, ChNo, ZoneType
			// and ZoneInfo). A 16-byte name gives 26.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = PtnName.Length + 10;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = 0;		//Req	0:page pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < PtnName.Length; i++)
				{
					SendBuffer[dataOffset] = PtnName[i];
					dataOffset++;
				}
				SendBuffer[dataOffset] = AiUnitNo;
				dataOffset++;
				SendBuffer[dataOffset] = ChNo;
				dataOffset++;
				SendBuffer[dataOffset] = ZoneType;
				dataOffset++;
				SendBuffer[dataOffset] = (byte)(ZoneInfo >> 8);
				dataOffset++;
				SendBuffer[dataOffset] = (byte)ZoneInfo;
				dataOffset++;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write appends the name, then AiUnitNo[j] and ChNo[j] alternately, so ChNo must be at
		/// least as long as AiUnitNo. Byte 1 is twice AiUnitNo.Length, plus the name length, plus
		/// 5; 3 pairs and an 8-byte name give 19.
		/// </summary>
		public byte[] CmdBGMPtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte[] PtnName, byte[] AiUnitNo, byte[] ChNo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int j;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = AiUnitNo.Length * 2 + PtnName.Length + 5;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = 1;		//Req	1:BGM pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < PtnName.Length; i++)
				{
					SendBuffer[dataOffset] = PtnName[i];
					dataOffset++;
				}
				for (j = 0; j < AiUnitNo.Length; j++)
				{
					SendBuffer[dataOffset] = AiUnitNo[j];
					dataOffset++;
					SendBuffer[dataOffset] = ChNo[j];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Command1 is written as Req, so one method serves more than one volume pattern type. Byte
		/// 1 is PtnName.Length + 9: five bytes before the name and four after (Volume, ZoneType and
		/// the two ZoneInfo bytes).
		/// </summary>
		public byte[] CmdVolumePtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte Command1, short PtnNo, byte[] PtnName, byte Volume, byte ZoneType, short ZoneInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = PtnName.Length + 9;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = Command1;		//Req	volume pattern type
			SendBuffer[5] = (byte) (PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < PtnName.Length; i++)
				{
					SendBuffer[dataOffset] = PtnName[i];
					dataOffset++;
				}
				SendBuffer[dataOffset] = Volume;
				dataOffset++;
				SendBuffer[dataOffset] = ZoneType;
				dataOffset++;
				SendBuffer[dataOffset] = (byte) (ZoneInfo >> 8);
				dataOffset++;
				SendBuffer[dataOffset] = (byte)ZoneInfo;
				dataOffset++;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// DataType is sent at byte 7 in both modes. A write sends the name for 0, CtrlInfo for 1,
		/// 2, 3 and 5, and nothing for 4 or any value above 5. In those last cases SetLength stays
		/// 0, so the header is 0x80 0x00; otherwise byte 1 is the payload length plus 6.
		/// </summary>
		public byte[] CmdCtrlOutPtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte DataType, byte AiAoType, byte[] PtnName, byte AiUnitNo, byte UnitId, byte[] CtrlInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;
			int SetLength = 0;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				switch (DataType)
				{
					case 0:
						SetLength = PtnName.Length + 6;
						break;
					case 1:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 2:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 3:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 4:
						break;
					case 5:
						SetLength = CtrlInfo.Length + 6;
						break;
				}
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = 4;		//Req	4:control pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;

			SendBuffer[7] = DataType;
			dataOffset = 8;
			if (SetFlag == SET)
			{
				switch (DataType)
				{
					case 0:
						for (i = 0; i < PtnName.Length; i++)
						{
							SendBuffer[dataOffset] = PtnName[i];
							dataOffset++;
						}
						break;
					case 1:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 2:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 3:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 4:
						break;
					case 5:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write appends the name, ZoneType, and ZoneInfo high byte first; byte 1 =
		/// PtnName.Length + 8.
		/// </summary>
		public byte[] CmdRmZonePtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte[] PtnName, byte ZoneType, short ZoneInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = PtnName.Length + 8;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = 5;		//Req	5:RM zone pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < PtnName.Length; i++)
				{
					SendBuffer[dataOffset] = PtnName[i];
					dataOffset++;
				}
				SendBuffer[dataOffset] = ZoneType;
				dataOffset++;
				SendBuffer[dataOffset] = (byte)(ZoneInfo >> 8);
				dataOffset++;
				SendBuffer[dataOffset] = (byte)ZoneInfo;
				dataOffset++;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// A write appends the name, then ZonePtn as given; byte 1 is both lengths plus 5.
		/// </summary>
		public byte[] CmdZonePtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte[] PtnName, byte[] ZonePtn, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int j;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = ZonePtn.Length + PtnName.Length + 5;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 8;		//Com	8:page pattern set
			SendBuffer[4] = 6;		//Req	6:zone pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (j = 0; j < PtnName.Length; j++)
				{
					SendBuffer[dataOffset] = PtnName[j];
					dataOffset++;
				}
				for (i = 0; i < ZonePtn.Length; i++)
				{
					SendBuffer[dataOffset] = ZonePtn[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);

		}

		/// <summary>
		/// Uses Com 9. A write appends the name, then EvMsg[j] and PhaseTime[j] alternately, so
		/// PhaseTime must be at least as long as EvMsg. Byte 1 is twice EvMsg.Length, plus the name
		/// length, plus 5.
		/// </summary>
		public byte[] CmdEmerSeqPtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte[] PtnName, byte[] EvMsg, byte[] PhaseTime, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int j;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				int SetLength = EvMsg.Length * 2 + PtnName.Length + 5;
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x05;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 9;		//Com	9:emergency pattern set
			SendBuffer[4] = 0;		//Req	0:sequence pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;
			dataOffset = 7;
			if (SetFlag == SET)
			{
				for (i = 0; i < PtnName.Length; i++)
				{
					SendBuffer[dataOffset] = PtnName[i];
					dataOffset++;
				}
				for (j = 0; j < EvMsg.Length; j++)
				{
					SendBuffer[dataOffset] = EvMsg[j];
					dataOffset++;
					SendBuffer[dataOffset] = PhaseTime[j];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/// <summary>
		/// Uses Com 10, with DataType at byte 7 in both modes. A write sends the name for 0, all of
		/// CtrlInfo for 1 to 4, 6, 7 and 9, and the four unit bytes for 8 (byte 1 = 10). For 10 it
		/// sends only CtrlInfo[0] (byte 1 = 7), and for 5 or values above 10 it sends nothing,
		/// leaving byte 1 at 0.
		/// </summary>
		public byte[] CmdSurvPtn([MarshalAs(UnmanagedType.U1)] bool SetFlag, short PtnNo, byte DataType, byte[] PtnName, byte UnitType, byte UnitNo, byte UnitID, byte CInOutNo, byte[] CtrlInfo, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;
			int SetLength = 0;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				switch (DataType)
				{
					case 0:
						SetLength = PtnName.Length + 6;
						break;
					case 1:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 2:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 3:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 4:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 5:
						break;
					case 6:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 7:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 8:
						SetLength = 10;
						break;
					case 9:
						SetLength = CtrlInfo.Length + 6;
						break;
					case 10:
						SetLength = 7;
						break;
				}
				SendBuffer[0] = (byte)((SetLength >> 8) - 0x80);
				SendBuffer[1] = (byte)SetLength;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 3;		//Api	3:Pattern Info
			SendBuffer[3] = 10;		//Com	10:surveillance pattern set
			SendBuffer[4] = 0;		//Req	0:surveillance pattern
			SendBuffer[5] = (byte)(PtnNo >> 8);
			SendBuffer[6] = (byte)PtnNo;

			SendBuffer[7] = DataType;
			dataOffset = 8;
			if (SetFlag == SET)
			{
				switch (DataType)
				{
					case 0:
						for (i = 0; i < PtnName.Length; i++)
						{
							SendBuffer[dataOffset] = PtnName[i];
							dataOffset++;
						}
						break;
					case 1:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 2:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 3:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 4:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 5:
						break;
					case 6:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 7:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 8:
						SendBuffer[8] = UnitType;
						SendBuffer[9] = UnitNo;
						SendBuffer[10] = UnitID;
						SendBuffer[11] = CInOutNo;
						dataOffset = 12;
						break;
					case 9:
						for (i = 0; i < CtrlInfo.Length; i++)
						{
							SendBuffer[dataOffset] = CtrlInfo[i];
							dataOffset++;
						}
						break;
					case 10:
						SendBuffer[8] = CtrlInfo[0];
						dataOffset = 9;
						break;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		/////////////////////////////////
		////   REQUEST SET     //////////
		/////////////////////////////////
		//初期インピtーデンス要求
		public byte[] CmdImpedanceInit([MarshalAs(UnmanagedType.U1)] bool SetFlag, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// The body is always Api 5, Com 0 and Req 0 with byte 1 = 3; SetFlag only switches
			// byte 0 between 0x80 and 0x00.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 3;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x03;
			}
			SendBuffer[2] = 5;
			SendBuffer[3] = 0;
			SendBuffer[4] = 0;

			return MakeTcpSendFormat(SendBuffer, 5, CFFlag);
		}

		/////////////////////////////////
		////   SURVEILLANCE SET     //////////
		/////////////////////////////////
		//サーベイランスインターバルセット
		public byte[] CmdSurvSetInterval([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte DataType, byte StartTime, byte Interval, byte Reserve, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// DataType is sent in both modes; a write adds StartTime, Interval and Reserve, making
			// byte 1 = 7.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = 7;
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x04;
			}
			SendBuffer[2] = 5;		//Api	5:Surveillance Info
			SendBuffer[3] = 0;
			SendBuffer[4] = 0;
			SendBuffer[5] = DataType;
			dataOffset = 6;
			if (SetFlag == SET)
			{
				SendBuffer[6] = StartTime;
				SendBuffer[7] = Interval;
				SendBuffer[8] = Reserve;
				dataOffset = 9;
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//サーベイランスデータセット
		public byte[] CmdSurvSetData([MarshalAs(UnmanagedType.U1)] bool SetFlag, byte Command1, byte UnitType, byte UnitNo, byte UnitId, byte[] SurvSetData, [MarshalAs(UnmanagedType.U1)] bool CFFlag)
		{
			// Command1 becomes the Com byte and Req is fixed at 1. UnitType, UnitNo and UnitId go
			// out in both modes, and a write appends SurvSetData with byte 1 = Length + 6.
			const bool SET = true;
			byte[] SendBuffer = new byte[1024];
			int i;
			int dataOffset;

			//コマンド処理分岐↓

			if (SetFlag == SET)
			{
				SendBuffer[0] = 0x80;
				SendBuffer[1] = (byte)(SurvSetData.Length + 6);
			}
			else
			{
				SendBuffer[0] = 0x00;
				SendBuffer[1] = 0x06;
			}
			SendBuffer[2] = 5;		//Api	5:Surveillance Info
			SendBuffer[3] = Command1;
			SendBuffer[4] = 0x01;
			SendBuffer[5] = UnitType;
			SendBuffer[6] = UnitNo;
			SendBuffer[7] = UnitId;
			dataOffset = 8;
			if (SetFlag == SET)
			{
				for (i = 0; i < SurvSetData.Length; i++)
				{
					SendBuffer[dataOffset] = SurvSetData[i];
					dataOffset++;
				}
			}

			return MakeTcpSendFormat(SendBuffer, dataOffset, CFFlag);
		}

		//Crc算出
		public ushort ProgCrc11(byte[] Data, uint StartAdr, uint StopAdr)
		{
			// Builds a 256-entry lookup table for polynomial 0x1021, where entry n is n << 8
			// shifted eight times with feedback. It writes the table as hex to TestFile.txt in the
			// current directory, replacing any existing file. Entry 1 is 0x1021: 0x0100 reaches
			// 0x8000 after seven plain shifts, and the eighth gives 0x10000, truncated to 0, XOR
			// 0x1021. The value returned is entry 255, the last one built.
			m_CrcTable = new ushort[256];
			ushort CrcTmp = 0;
			ushort Crc;
			int i;

			do
			{
				Crc = (ushort)(CrcTmp << 8);
				sbyte BitCt = 0;

				do
				{
					if ((Crc & 0x8000) != 0)
					{
						Crc = (ushort)((Crc << 1) ^ 0x1021);
					}
					else
					{
						Crc = (ushort)(Crc << 1);
					}
					BitCt = (sbyte)(BitCt + 1);
				} while (BitCt < 8);

				m_CrcTable[CrcTmp] = Crc;
				CrcTmp = (ushort)(CrcTmp + 1);
			} while (CrcTmp < 256);

			System.IO.StreamWriter writer = new System.IO.StreamWriter(System.IO.File.Create("TestFile.txt"), System.Text.Encoding.Default);

			for (i = 0; i < 256; i++)
			{
				// A newline precedes entries 0, 8, 16 and so on, so the file starts with a newline
				// and holds eight entries per line.
				if ((i & 7) == 0)
				{
					writer.Write("\n");
				}
				writer.Write(string.Format("0x{0:x4} ", m_CrcTable[i]));
			}

			writer.Close();

			return Crc;
		}

		/// <summary>
		/// Table-driven form of ProgCrc1 over the same range, Data[StartAdr] through Data[StopAdr +
		/// 2], with the same start value, so both return the same CRC. Each call rebuilds the table
		/// and rewrites TestFile.txt through ProgCrc11.
		/// </summary>
		public ushort ProgCrc2(byte[] Data, uint StartAdr, uint StopAdr)
		{
			uint k;
			ushort Crc;

			ProgCrc11(Data, StartAdr, StopAdr);

			Crc = 0xffff;

			k = StartAdr;
			uint StopAdrT = StopAdr + 2;
			if (StartAdr <= StopAdrT)
			{
				Crc = 0xffff;
				do
				{
					// C# precedence reads this as table[Crc >> 8] ^ Data[k] ^ (Crc << 8),
					// truncated to 16 bits. The table applies the eight feedback steps owed to the
					// high byte. The data byte lands in the low byte exactly where ProgCrc1's
					// eight bit insertions leave it, since those bits never reach bit 15 within
					// one byte.
					Crc = (ushort)(m_CrcTable[Crc >> 8] ^ Data[k] ^ Crc << 8);
					k = k + 1;
				} while (k <= StopAdrT);
			}

			return Crc;
		}
	}
}
