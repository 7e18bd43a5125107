/*
 * Runs the transfer paths against an SMDevice.Device server on the loopback address. The paths
 * covered are the CF write and read over TcpSM with FTP, the all-log download, the system state
 * screen fed by CommSM.TCP, and the configuration receipt from the main window. Station starts the
 * device on free ports and points FtpReadWrite's URL suffix, TcpSM's private static port and the
 * basic settings' port at it. Its Dispose restores each of these, along with the thread's
 * synchronization context. Ftp turns FtpReadWrite's Complete event into a blocking call.
 * ShowSystemState pumps a form's message loop until a grid condition holds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SX2000Com;
using SX2000Ctrl;
using SX2000Data;
using SX2000Main;
using SX2000Utl;
using IPAddress = System.Net.IPAddress;
using Xunit;

namespace SX2000.Tests
{
	// The transfer jobs against the station stand-in (stubs/SMDevice) on loopback.
	[Collection("WinForms")]
	public class TransferTests
	{
		static readonly byte[] Loopback = { 127, 0, 0, 1 };

		/// <summary>
		/// Port 0 lets the system choose a free port. The listener is stopped so the device can
		/// bind that port.
		/// </summary>
		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>The stand-in in a new folder on free ports, with FtpReadWrite, TcpSM and the
		/// basic settings' port pointed at it.</summary>
		sealed class Station : IDisposable
		{
			public readonly SMDevice.Device Device;
			public readonly string Folder = Path.Combine(Path.GetTempPath(), "smdev" + Guid.NewGuid().ToString("N"));
			readonly string suffix = FtpReadWrite.UrlSuffix;
			readonly FieldInfo portField = typeof(TcpSM).GetField("TcpPort", BindingFlags.NonPublic | BindingFlags.Static);
			readonly object tcpPort;
			readonly SynchronizationContext context = SynchronizationContext.Current;

			public Station()
			{
				// The device's files live in the folder's A subfolder, matching the /%2fA:/ path
				// that FtpReadWrite is pointed at below.
				Device = new SMDevice.Device("127.0.0.1", Path.Combine(Folder, "A"), FreePort(), FreePort());
				// Zero for TCP and UDP. After Start the bound TCP port is read back from
				// Device.TcpPort.
				Device.TcpPort = 0;
				Device.UdpPort = 0;
				Device.Start();
				// %2f is a URL-encoded slash, so the FTP path starts at the server's root.
				FtpReadWrite.UrlSuffix = ":" + Device.FtpPort + "/%2fA:/";
				// Keeps TcpSM's static TcpPort to restore in Dispose.
				tcpPort = portField.GetValue(null);
				portField.SetValue(null, Device.TcpPort);
				CurrentDatas.SM.Basic.Port = Device.SMPort;
				// With a plain SynchronizationContext, anything posted to the current context runs
				// on pool threads, so the tests' blocking waits need no message loop.
				SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			}

			public void Dispose()
			{
				// Undoes the setup in reverse order, then stops the device before deleting its
				// folder.
				SynchronizationContext.SetSynchronizationContext(context);
				portField.SetValue(null, tcpPort);
				FtpReadWrite.UrlSuffix = suffix;
				Device.Stop();
				Directory.Delete(Folder, true);
			}
		}

		/// <summary>Runs one FtpReadWrite job and returns its Complete state.</summary>
		static int Ftp(Action<FtpReadWrite> job)
		{
			FtpReadWrite ftp = new FtpReadWrite();
			// The state stays -1 unless Complete fires. The wait allows 20 seconds and fails the
			// test on timeout.
			int state = -1;
			ManualResetEvent done = new ManualResetEvent(false);
			ftp.Complete += delegate(object s, int st) { state = st; done.Set(); };
			job(ftp);
			Assert.True(done.WaitOne(20000));
			return state;
		}

		/// <summary>A log record of the 0xBEEF file format: 20 bytes used of 32.</summary>
		static byte[] Record(DateTime t, byte ev)
		{
			byte[] r = new byte[32];
			// Year as two bytes, low first, then month, day, hour, minute and second. Byte 7 stays
			// zero and byte 8 holds the event code.
			r[0] = (byte)t.Year; r[1] = (byte)(t.Year >> 8); r[2] = (byte)t.Month; r[3] = (byte)t.Day;
			r[4] = (byte)t.Hour; r[5] = (byte)t.Minute; r[6] = (byte)t.Second; r[8] = ev;
			return r;
		}

		[Fact]
		public void CfOnlineWriteThenRead_GivesBackTheSameSettingData()
		{
			using (Station st = new Station())
			{
				string pc = Path.Combine(st.Folder, "pc");
				Directory.CreateDirectory(Path.Combine(pc, "Message"));
				byte[] smd = { 0x53, 0xFE, 0xFD, 0x00, 0x7F, 0x80, 0xFF };
				byte[] wav = { 0x52, 0x49, 0x46, 0x46, 0x01 };
				File.WriteAllBytes(Path.Combine(pc, "Sx2k2nd.smd"), smd);
				File.WriteAllText(Path.Combine(pc, "Sx2k2nd.sum"), "1A2B");
				File.WriteAllText(Path.Combine(pc, "Message", "EvMsg.sum"), "0005");
				File.WriteAllBytes(Path.Combine(pc, "Message", "EvMsg001.wav"), wav);

				using (TcpSM tcp = new TcpSM())
				{
					// The upload of the pc folder sits between StartCFWriteSync and
					// EndCFWriteSync, and each step must succeed before the next.
					Assert.True(tcp.ConnectSync(Loopback));
					Assert.Equal(TcpSM.ActionStatus.Sucsess, tcp.StartCFWriteSync().Status);
					Assert.Equal(0, Ftp(delegate(FtpReadWrite ftp) { ftp.FtpUpload("127.0.0.1", null, pc); }));
					Assert.Equal(TcpSM.ActionStatus.Sucsess, tcp.EndCFWriteSync().Status);

					string temp = null;
					Assert.Equal(TcpSM.ActionStatus.Sucsess, tcp.StartCFReadSync().Status);
					// FtpDownload returns the folder it saved into, ending in a backslash, which
					// the paths below append to.
					Assert.Equal(0, Ftp(delegate(FtpReadWrite ftp) { temp = ftp.FtpDownload("127.0.0.1", null); }));
					Assert.Equal(TcpSM.ActionStatus.Sucsess, tcp.EndCFReadSync().Status);

					Assert.Equal(smd, File.ReadAllBytes(temp + "Sx2k2nd.smd"));
					Assert.Equal("1A2B", File.ReadAllText(temp + "Sx2k2nd.sum"));
					Assert.Equal(wav, File.ReadAllBytes(temp + "Message\\EvMsg001.wav"));
					// FtpDownload saves beside the running exe (here the test host).
					Directory.Delete(temp.TrimEnd('\\'), true);
				}
			}
		}

		[Fact]
		public void AllLogDownload_StoresTheLogsThatHistoryReads()
		{
			using (Station st = new Station())
			{
				DateTime t = new DateTime(2024, 5, 6, 7, 8, 9);
				Directory.CreateDirectory(Path.Combine(st.Device.Folder, "Operate"));
				Directory.CreateDirectory(Path.Combine(st.Device.Folder, "Failure"));
				MemoryStream op = new MemoryStream();
				op.Write(new byte[] { 0xBE, 0xEF }, 0, 2);
				op.Write(Record(t, 1), 0, 32);
				op.Write(Record(t.AddMinutes(1), 2), 0, 32);
				File.WriteAllBytes(Path.Combine(st.Device.Folder, "Operate", "Sx2kOp01.s2l"), op.ToArray());
				// A single record with no marker. Only its arrival under Failure is checked.
				File.WriteAllBytes(Path.Combine(st.Device.Folder, "Failure", "Sx2kFa02.s2l"), Record(t, 3));

				string pc = Path.Combine(st.Folder, "logs");
				// The download must keep the Operate and Failure subfolders under pc.
				Assert.Equal(0, Ftp(delegate(FtpReadWrite ftp) { ftp.FtpAllLogDownload("127.0.0.1", null, pc); }));

				HistoryDataList list = new HistoryDataList();
				Assert.True(list.Load(Path.Combine(pc, "Operate", "Sx2kOp01.s2l")));
				Assert.Equal(2, list.Count);
				// The second record's date must come back exactly, one minute after the first.
				Assert.Equal(t.AddMinutes(1), list[1].Date);
				Assert.True(File.Exists(Path.Combine(pc, "Failure", "Sx2kFa02.s2l")));
			}
		}

		/// <summary>Posts TcpConnectSM's events to the form, whose thread the test pumps.</summary>
		sealed class FormContext : SynchronizationContext
		{
			readonly Control form;
			public FormContext(Control form) { this.form = form; }
			/// <summary>
			/// Post and Send marshal to the form's thread through BeginInvoke and Invoke, which
			/// need the form's handle to exist.
			/// </summary>
			public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
			public override void Send(SendOrPostCallback d, object state) { form.Invoke(d, state); }
		}

		/// <summary>Shows the system state screen connected through CommSM.TCP to the stand-in
		/// until done(its AI grid, its SM grid) holds.</summary>
		static void ShowSystemState(Func<ExGrid, ExGrid, bool> done)
		{
			using (Form form = new Form())
			{
				// Reading Handle creates it before the context below starts using the form.
				Assert.NotEqual(IntPtr.Zero, form.Handle);
				Synchronized.m_SynchroContext = new FormContext(form);
				SystemState screen = new SystemState();
				ExGrid ai = (ExGrid)typeof(SystemState).GetField("exGridAI", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
				ExGrid sm = (ExGrid)typeof(SystemState).GetField("exGridSM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
				try
				{
					// Connects before the screen is added and shown.
					CommSM.TCP.Connect(Loopback, true);
					form.Controls.Add(screen);
					form.Show();
					// At most 500 rounds of 20 ms, about ten seconds, before the final check.
					for (int i = 0; i < 500 && !done(ai, sm); i++)
					{
						Application.DoEvents();
						Thread.Sleep(20);
					}
					Assert.True(done(ai, sm));
				}
				finally
				{
					// Hidden as MainForm switches screens: it stops the requests and leaves the events.
					screen.Visible = false;
					CommSM.TCP.Disconnect();
					Application.DoEvents();
					// Clears the static context so later code does not post to a disposed form.
					Synchronized.m_SynchroContext = null;
				}
			}
		}

		[Fact]
		public void TcpConnectSM_DeliversTheConnectedUnitsToSystemState()
		{
			using (Station st = new Station())
			{
				// The device reports the units listed in units.txt. With AI 2 listed, the AI
				// grid's second column header must read 2.
				File.WriteAllText(Path.Combine(st.Device.Folder, "units.txt"), "AI 1\nAI 2\nAO 1\nCI 1\n");
				ShowSystemState(delegate(ExGrid ai, ExGrid sm) { return ai.Columns[1].HeaderText == "2"; });
			}
		}

		[Fact]
		public void ConfigurationReceipt_PutsTheConnectedUnitsAndTheRMOnItsModuleIntoTheConfiguration()
		{
			CurrentDatas.SMClear();
			using (Station st = new Station())
			{
				// The list includes an RM line, which the checks below expect on AI 1's channel 3.
				File.WriteAllText(Path.Combine(st.Device.Folder, "units.txt"), "AI 1\nAO 1\nRM 1 3\nCI 1\n");
				Loopback.CopyTo(CurrentDatas.SM.Basic.IpAddr, 0);
				// Replaces Station's plain context with a Windows Forms one, so callbacks posted
				// through it run on this thread's message loop.
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				int answered = 0;
				using (MainForm form = new MainForm())
				using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
				{
					form.Show();
					// "No" to the save question, "OK" to the end message.
					timer.Interval = 100;
					timer.Tick += delegate
					{
						foreach (Form box in Application.OpenForms)
						{
							foreach (Control c in box.Controls)
							{
								// Clicks No or OK in any message box, one per tick, and counts
								// each; the test expects two.
								if (c is Button && (c.Text == "No" || c.Text == "OK") && box.GetType().Name.Contains("MessageBox"))
								{
									answered++;
									((Button)c).PerformClick();
									return;
								}
							}
						}
					};
					timer.Start();
					try
					{
						// Calls the private menu handler directly, passing the form as sender.
						typeof(MainForm).GetMethod("configReceptToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
					}
					finally
					{
						CommSM.TCP.Disconnect();
						CurrentDatas.NetWorkDel();									// the connection's setting, asked at the next start
						File.Delete(Application.StartupPath + "\\SX2000Ini.bin");
					}
				}
				Assert.Equal(2, answered);
				SMConfig config = CurrentDatas.SM.Config;
				Assert.Equal(1, config.AI.Count);
				Assert.Equal(EnumModule.SX200RM, config.AI[0].get_Modules(1));	// channel 3's slot
				Assert.Same(config.RM[0], config.AI[0].get_Units(2, 0));
				Assert.True(config.AO[0][0].Enabled);
				Assert.False(SMDataCheck.InvalidDataClear(CurrentDatas.SM));		// kept at the next Open
				Assert.Same(config.RM[0], config.AI[0].get_Units(2, 0));
			}
		}

		[Fact]
		public void RefusedRequest_ShowsOnlyTheSMVersionOnSystemState()
		{
			using (Station st = new Station())
			{
				// An empty file named refuse in the device folder.
				File.WriteAllText(Path.Combine(st.Device.Folder, "refuse"), "");
				// Error -4: the SM from the version reply, no units.
				ShowSystemState(delegate(ExGrid ai, ExGrid sm)
				{
					// Done when the SM cell is clickable and the AI grid's first header is empty.
					return !((ExGridRoundButtonCell)sm.Rows[0].Cells[0]).ReadOnly && ai.Columns[0].HeaderText == "";
				});
			}
		}
	}
}
