/*
 * Exercises the communication classes against loopback servers run on test threads. These are a
 * TCP device answering framed requests, a device splitting its reply across segments, a station
 * replying per command code, a UDP detection responder and a small passive-mode FTP server.
 * ReadFrames and StationLoop decode with TcpConnectSM.Unframe and answer with MakeFrame, so both
 * directions of the framing are checked. Static settings the clients read are swapped for each
 * test and restored in finally blocks: the TcpSM port, the broadcast address, the FTP URL suffix
 * and the synchronization contexts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SX2000Com;
using SX2000Data;
using Xunit;

namespace SX2000.Tests
{
	// The UDP test shows a modal dialog; the collection keeps it apart from other UI tests.
	[Collection("WinForms")]
	public class ComTests
	{
		static readonly byte[] Loopback = { 127, 0, 0, 1 };

		/// <summary>Splits what one Read returned into unframed requests.</summary>
		static List<byte[]> ReadFrames(NetworkStream st)
		{
			// Only one Read is made. A request split across reads, or bytes after the last 0xFE,
			// is not returned. A Read of 0 on a closed connection gives an empty list, which is
			// what ends StationLoop.
			byte[] buf = new byte[4096];
			int n = st.Read(buf, 0, buf.Length);
			List<byte[]> frames = new List<byte[]>();
			for (int s = 0; s < n; )
			{
				// Each frame runs from s to the next 0xFE, and the search starts at s + 1, so a
				// frame has at least two bytes. E.g. n = 10 with 0xFE at 4 and 9 gives frames 0–4
				// and 5–9. When s = n - 1 the count is 0 and IndexOf returns -1.
				int e = Array.IndexOf(buf, (byte)0xFE, s + 1, n - s - 1);
				if (e < 0) break;
				byte[] f = new byte[e - s + 1];
				Array.Copy(buf, s, f, 0, f.Length);
				frames.Add(TcpConnectSM.Unframe(f));
				s = e + 1;
			}
			return frames;
		}

		[Fact]
		public void TcpSM_StartCFRead_SendsForwardRequestAndReadsResult()
		{
			// TcpSM's port 2007 is fixed; a free port keeps the test clear of a running stand-in.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// TcpPort is a private static, so it is read by reflection, replaced with the free
			// port and written back in finally.
			FieldInfo portField = typeof(TcpSM).GetField("TcpPort", BindingFlags.NonPublic | BindingFlags.Static);
			object tcpPort = portField.GetValue(null);
			portField.SetValue(null, ((IPEndPoint)listener.LocalEndpoint).Port);
			byte[] request = null;
			Thread device = new Thread(delegate()
			{
				try
				{
					using (TcpClient c = listener.AcceptTcpClient())
					{
						NetworkStream st = c.GetStream();
						// Only the first frame of the first Read is kept as the request.
						request = ReadFrames(st)[0];
						byte[] reply = TcpConnectSM.MakeFrame(0x40, new byte[] { 0x07, 0x0C, 0x00, 0x00, 0x00, 0x00 });
						st.Write(reply, 0, reply.Length);
						// Blocks until the client sends again or closes, so the device side does
						// not close the connection first.
						st.Read(new byte[16], 0, 16);
					}
				}
				catch (Exception) { }
			});
			device.Start();
			try
			{
				using (TcpSM tcp = new TcpSM())
				{
					// ConnectSync and StartCFReadSync block until they finish, so the reply is
					// already parsed when the asserts run.
					Assert.True(tcp.ConnectSync(Loopback));
					TcpSM.ComleteEventArgs result = tcp.StartCFReadSync();
					Assert.Equal(TcpSM.ActionStatus.Sucsess, result.Status);
					Assert.Equal((byte)0, result.Data);
				}
				// Joined with a timeout, so a device thread stuck in Accept or Read fails the test
				// instead of hanging it.
				Assert.True(device.Join(5000));
			}
			finally
			{
				portField.SetValue(null, tcpPort);
				listener.Stop();
			}
			// MkCmd's frame passes the FCS check: notify header 00, payload 07 0C 00 code=0 type=0.
			Assert.NotNull(request);
			Assert.Equal(0x00, request[0]);
			// Byte 1 is skipped and not checked. Every byte after it must match exactly.
			Assert.Equal(new byte[] { 0x00, 0x05, 0x07, 0x0C, 0x00, 0x00, 0x00 }, request.Skip(2).ToArray());
		}

		[Fact]
		public void CComm_VersionRequest_ReadsReplySplitAcrossSegments()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Thread device = new Thread(delegate()
			{
				using (TcpClient c = listener.AcceptTcpClient())
				{
					NetworkStream st = c.GetStream();
					// Reads the version request, up to 64 bytes, before answering.
					st.Read(new byte[64], 0, 64);
					// Version 1.60 in two segments: C1 C0 01, then 3C.
					st.Write(new byte[] { 0xC1, 0xC0, 0x01 }, 0, 3);
					// The pause puts the last byte in a later segment, so the client must gather
					// the four bytes across reads. The 10000 ms ReadTimeout is well above this
					// gap.
					Thread.Sleep(300);
					st.Write(new byte[] { 0x3C }, 0, 1);
				}
			});
			device.Start();
			CComm comm = new CComm();
			comm.IPAdd = "127.0.0.1";
			comm.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			comm.ReadTimeout = 10000;
			comm.Online = true;
			bool? ok = null;
			ManualResetEvent done = new ManualResetEvent(false);
			// The handler may run off the test thread, so it signals done and the test waits on
			// that for up to 5 s.
			comm.EvRecvDataVer += delegate(bool flag) { ok = flag; done.Set(); };
			try
			{
				comm.CmdSystemVer(false, null, false);
				Assert.True(done.WaitOne(5000));
				Assert.True(ok);
				Assert.True(device.Join(5000));
			}
			finally
			{
				// Disabling the receive timer stops its ticks once the listener is gone.
				comm.TimTcpReceive.Enabled = false;
				listener.Stop();
			}
		}

		/// <summary>Station stand-in: version 3.10 mode 1, the given SystemConnect, refusal of
		/// the SystemFailure request.</summary>
		static void StationLoop(TcpListener listener, List<byte> codes, byte[] sc)
		{
			using (TcpClient c = listener.AcceptTcpClient())
			{
				NetworkStream st = c.GetStream();
				List<byte[]> frames;
				// Serves until ReadFrames returns nothing. That happens when the client closes, or
				// when a read holds no complete frame.
				while ((frames = ReadFrames(st)).Count > 0)
				{
					foreach (byte[] f in frames)
					{
						// Byte 6 of an unframed request is taken as the command code. Codes are
						// recorded in arrival order, under a lock because the test thread reads
						// the list.
						byte code = f[6];
						lock (codes) codes.Add(code);
						byte[] reply = null;
						if (code == TcpConnectSM.CMD_VERSION) reply = new byte[] { 0x07, 0x0D, code, 3, 10, 1 };
						if (code == TcpConnectSM.CMD_SYSTEM_CONNECT) reply = sc;
						// The failure request gets an error answer that names the refused code.
						// Codes other than these three get no reply at all.
						if (code == TcpConnectSM.CMD_SYSTEM_FAILURE) reply = new byte[] { 0x07, 0x0D, TcpConnectSM.CMD_ERROR, code, 0xFC };
						if (reply != null)
						{
							byte[] frame = TcpConnectSM.MakeFrame(TcpConnectSM.REPLY_HEAD, reply);
							st.Write(frame, 0, frame.Length);
						}
					}
				}
			}
		}

		[Fact]
		public void TcpConnectSM_Connect_RaisesVersionSystemConnectAndRefusal()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// Connect takes only the address, so the port in the static SM settings is pointed at
			// the listener.
			CurrentDatas.SM.Basic.Port = ((IPEndPoint)listener.LocalEndpoint).Port;

			// SystemConnect layout: SM 4, AI 8 x 343, AO 32 x 295, EV 32 x 35, 3 flags, Emer24V 32.
			int ao0 = 4 + 8 * 343, ev0 = ao0 + 32 * 295;
			// With ao0 = 4 + 8 × 343 = 2748 and ev0 = 2748 + 32 × 295 = 12188, the reply is 3
			// header bytes + 12188 + 32 × 35 + 3 + 32 = 13346 bytes. The offsets below add 3 for
			// the 07 0D code header.
			byte[] sc = new byte[3 + ev0 + 32 * 35 + 3 + 32];
			sc[0] = 0x07; sc[1] = 0x0D; sc[2] = TcpConnectSM.CMD_SYSTEM_CONNECT;
			sc[3] = 3; sc[6] = 1;                         // SM ver 3.x, mode 1
			sc[3 + ao0 + 2] = 1; sc[3 + ao0 + 3] = 1;     // AO1 link set and connected
			Encoding.ASCII.GetBytes("EV1").CopyTo(sc, 3 + ev0);

			List<byte> codes = new List<byte>();
			Thread device = new Thread(delegate()
			{
				try { StationLoop(listener, codes, sc); }
				catch (Exception) { }
			});
			device.IsBackground = true;
			device.Start();

			// Events arrive on pool threads, so their order is not fixed.
			List<object[]> events = new List<object[]>();
			// Polls for about 5 s (250 × 20 ms) for the first event with this key and removes it,
			// so a second wait on "Connected" gets the later disconnect event. A miss throws a
			// TimeoutException naming the key.
			Func<object, object> wait = delegate(object key)
			{
				for (int i = 0; i < 250; i++, Thread.Sleep(20))
				{
					lock (events)
					{
						object[] ev = events.Find(delegate(object[] e) { return e[0].Equals(key); });
						if (ev != null) { events.Remove(ev); return ev[1]; }
					}
				}
				throw new TimeoutException(key.ToString());
			};
			TcpConnectSM tcp = new TcpConnectSM();
			tcp.Connected += delegate(object s, int state) { lock (events) events.Add(new object[] { "Connected", state }); };
			tcp.Receive += delegate(object s, TcpConnectSM.ReceiveType type, object data) { lock (events) events.Add(new object[] { type, data }); };
			tcp.Error += delegate(object s, int code) { lock (events) events.Add(new object[] { "Error", code }); };
			// A plain SynchronizationContext posts to the thread pool, which is why events are
			// gathered in a locked list and looked up by key. It is set back to null at the end.
			Synchronized.m_SynchroContext = new SynchronizationContext();
			try
			{
				tcp.Connect(Loopback, false);
				Assert.Equal((int)TcpSM.ConnectState.Connect, (int)wait("Connected"));
				Assert.True(tcp.IsConnect);
				Assert.Equal("127.0.0.1", tcp.IPAddress.ToString());
				UnitVersion ver = (UnitVersion)wait(TcpConnectSM.ReceiveType.Version);
				Assert.Equal(3, ver.Major);
				Assert.Equal(10, ver.Minor);

				// After this the station receives the SystemConnect and system failure requests.
				// Its refusal of the latter arrives as an Error event carrying ERR_REFUSED.
				tcp.StartSystemState();
				SystemConnect con = (SystemConnect)wait(TcpConnectSM.ReceiveType.SYS_CONNECT);
				Assert.Equal(1, con.SM.Mode);
				Assert.Equal("EV1", con.EV[0].Name);
				Assert.Equal(1, con.AO[0].Link.Connect);
				// AO2's bytes were left zero, so its link is not set.
				Assert.Equal(0, con.AO[1].Link.Setting);
				// The decoded object is kept and handed out unchanged by GetSystemConnect.
				Assert.Same(con, tcp.GetSystemConnect());
				Assert.Equal(TcpConnectSM.ERR_REFUSED, (int)wait("Error"));
				tcp.StopSystemState();
			}
			finally
			{
				tcp.Disconnect();
				listener.Stop();
			}
			Assert.False(tcp.IsConnect);
			// Disconnect raises Connected once more, this time with the Disconnect state.
			Assert.Equal((int)TcpSM.ConnectState.Disconnect, (int)wait("Connected"));
			Synchronized.m_SynchroContext = null;
			// The station must have seen the first three request codes in this order.
			lock (codes) Assert.Equal(new byte[] { 0, 2, 3 }, codes.Take(3).ToArray());
		}

		[Fact]
		public void UdpSndRcv_Detection_FindsResponderAtConfiguredAddress()
		{
			string broadcast = UdpSndRcv.BroadcastAddress;
			// Detection sends to this static address. Loopback lets the responder on its fixed
			// port get the request, and finally restores the old value.
			UdpSndRcv.BroadcastAddress = "127.0.0.1";
			UdpClient responder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 35286));
			byte[] request = null;
			Thread device = new Thread(delegate()
			{
				try
				{
					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					request = responder.Receive(ref from);
					// Same 134-byte layout as the answer in the basic-screen test: MAC at byte 8,
					// the IPv4 address at 15, the port at 36 and a 32-byte name at 38.
					byte[] reply = new byte[134];
					new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }.CopyTo(reply, 8);
					Loopback.CopyTo(reply, 15);
					reply[36] = 0x1F; reply[37] = 0x90;          // port 8080, high byte first
					Encoding.ASCII.GetBytes("SX-2000SM".PadRight(32)).CopyTo(reply, 38);
					responder.Send(reply, reply.Length, from);
				}
				catch (Exception) { }
			});
			device.IsBackground = true;
			device.Start();
			try
			{
				UdpSndRcv udp = new UdpSndRcv();
				DetectData[] found = null;
				udp.ReceiveDetect += delegate(object s, DetectData[] d) { found = d; };
				using (Form owner = new Form())
				{
					// Returns 0 here, and by the time it returns ReceiveDetect has filled found,
					// which the asserts rely on.
					Assert.Equal(0, udp.UdpDetection(0, owner, IPAddress.Loopback));
				}
				// Only the first seven bytes of the request are compared.
				Assert.Equal(new byte[] { 0x9F, 0x38, 0xA5, 0x81, 0x01, 0x00, 0x90 }, request.Take(7).ToArray());
				Assert.Single(found);
				// The MAC string is the six bytes in hex joined by dashes.
				Assert.Equal("00-11-22-33-44-55", found[0].MacAddressString);
				Assert.Equal("127.0.0.1", found[0].IpAddressString);
				Assert.Equal("8080", found[0].WebPortString);
			}
			finally
			{
				responder.Close();
				UdpSndRcv.BroadcastAddress = broadcast;
			}
		}

		/// <summary>A passive-mode FTP server that answers LIST with listing(cwd).</summary>
		static void FtpSession(TcpClient c, Func<string, string> listing)
		{
			using (c)
			{
				NetworkStream st = c.GetStream();
				StreamReader rd = new StreamReader(st);
				StreamWriter wr = new StreamWriter(st);
				wr.AutoFlush = true;
				wr.NewLine = "\r\n";
				wr.WriteLine("220 ready");
				string cwd = "", line;
				TcpListener pasv = null;
				while ((line = rd.ReadLine()) != null)
				{
					// The verb is the text before the first space, upper-cased. The argument is
					// everything after that space, or "" for a bare verb.
					string cmd = line.Split(' ')[0].ToUpperInvariant();
					string arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : "";
					switch (cmd)
					{
						case "USER": wr.WriteLine("331 password"); break;
						case "PASS": wr.WriteLine("230 logged in"); break;
						case "PWD": wr.WriteLine("257 \"/\""); break;
						// Only the last CWD argument is kept, and LIST passes it together with its
						// own argument to listing.
						case "CWD": cwd = arg; wr.WriteLine("250 ok"); break;
						// EPSV is refused, so the client has to use PASV.
						case "EPSV": wr.WriteLine("502 no"); break;
						case "PASV":
							pasv = new TcpListener(IPAddress.Loopback, 0);
							pasv.Start();
							int p = ((IPEndPoint)pasv.LocalEndpoint).Port;
							// The port goes out as two numbers, p / 256 and p % 256. E.g. port
							// 50000 gives 195,80, since 195 × 256 + 80 = 50000.
							wr.WriteLine("227 Entering Passive Mode (127,0,0,1,{0},{1})", p / 256, p % 256);
							break;
						case "LIST":
							wr.WriteLine("150 listing");
							// Each PASV serves one data connection. The listing is written and the
							// connection is closed to mark its end; only after that is 226 sent.
							using (TcpClient d = pasv.AcceptTcpClient())
							{
								byte[] b = Encoding.ASCII.GetBytes(listing(cwd + " " + arg));
								d.GetStream().Write(b, 0, b.Length);
							}
							pasv.Stop();
							wr.WriteLine("226 done");
							break;
						// QUIT ends the session, and the using block closes the control
						// connection.
						case "QUIT": wr.WriteLine("221 bye"); return;
						// Any other command is accepted with 200.
						default: wr.WriteLine("200 ok"); break;
					}
				}
			}
		}

		/// <summary>A LIST line: date at column 33, name at column 46.</summary>
		static string Entry(string mode, string name)
		{
			// The left part is padded to 33 characters and the date is 12, so with one space the
			// name starts at 46. E.g. "-rw-r--r-- 1 ftp ftp 10" is 23 characters and gets 10
			// spaces of padding.
			return string.Format("{0,-33}{1} {2}\r\n", mode + " 1 ftp ftp 10", "Jan 01 00:00", name);
		}

		[Fact]
		public void FtpReadWrite_Download_ParsesListingAndReportsMissingSmd()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Func<string, string> listing = delegate(string where)
			{
				// The Message folder lists EvMsg.sum and EvMsg001.wav. Any other path gets the
				// root: a .sum file, IPaddress.tmp and the Message directory, with no .smd file.
				if (where.Contains("Message"))
					return Entry("-rw-r--r--", "EvMsg.sum") + Entry("-rw-r--r--", "EvMsg001.wav");
				return Entry("-rw-r--r--", "Sx2k2nd.sum") + Entry("-rw-r--r--", "IPaddress.tmp") + Entry("drwxr-xr-x", "Message");
			};
			Thread server = new Thread(delegate()
			{
				try
				{
					// Each connection gets its own session thread, so the client may open more
					// than one control connection. The loop ends when listener.Stop makes Accept
					// throw.
					for (;;)
					{
						TcpClient c = listener.AcceptTcpClient();
						Thread t = new Thread(delegate() { try { FtpSession(c, listing); } catch (Exception) { } });
						t.IsBackground = true;
						t.Start();
					}
				}
				catch (Exception) { }
			});
			server.IsBackground = true;
			server.Start();

			string suffix = FtpReadWrite.UrlSuffix;
			SynchronizationContext context = SynchronizationContext.Current;
			// The suffix follows the host in the FTP URL; putting the test port in it sends the
			// download to this server.
			FtpReadWrite.UrlSuffix = ":" + port + "/%2fA:/";
			// A plain context is installed for the download, and the previous one is restored in
			// finally.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			try
			{
				FtpReadWrite ftp = new FtpReadWrite();
				int state = -1;
				ftp.Complete += delegate(object s, int st) { state = st; };
				// With no .smd in the listing, the download returns null and raises Complete with
				// 1. The flags record which files the listing showed.
				Assert.Null(ftp.FtpDownload("127.0.0.1", null));
				Assert.Equal(1, state);
				Assert.False(ftp.gSmdExists);
				Assert.True(ftp.gSumExists);
				Assert.True(ftp.gIPExists);
				Assert.True(ftp.gMessageExists);
				// The static message-file flags: [0] and [1] are set and [2] is not, matching the
				// two files listed in Message.
				Assert.True(FtpReadWrite.gEvFileExists[0]);
				Assert.True(FtpReadWrite.gEvFileExists[1]);
				Assert.False(FtpReadWrite.gEvFileExists[2]);
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
				FtpReadWrite.UrlSuffix = suffix;
				listener.Stop();
			}
		}
	}
}
