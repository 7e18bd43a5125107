/*
 * Drives the basic-setting screen against a fresh static CurrentDatas.SM and checks what reaches
 * its SMBasic. It covers three paths: typed name and address octets, a port check done when the
 * box is left, and the Detect button, which broadcasts to a UDP responder on loopback and copies
 * its answer into the fields. Each test hosts the screen with Screens.Host and finds child
 * controls by name, so a renamed control breaks the lookup before any assertion runs.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SX2000Basic;
using SX2000Com;
using SX2000Data;
using Xunit;
using static SX2000.Tests.Screens;

namespace SX2000.Tests
{
	// The screen reads the static CurrentDatas.SM and Detect shows a modal dialog.
	[Collection("WinForms")]
	public class BasicTests
	{
		[Fact]
		public void BasicSetting_EditNameAndAddress_ChangesSMBasic()
		{
			// Replaced before the screen is built, because the screen reads the static
			// CurrentDatas.SM and earlier tests leave their own data there.
			CurrentDatas.SM = new SX2000SM();
			SMBasic basic = CurrentDatas.SM.Basic;
			using (UctlBaseSetting screen = new UctlBaseSetting())
			using (Host(screen))
			{
				Find<TextBox>(screen, "txtSystemName").Text = "Hall A";
				Find<SX2000Ctrl.IPAddress>(screen, "ipAddr").txtIP4.Text = "20";
				Find<SX2000Ctrl.IPAddress>(screen, "ipGateway").txtIP1.Text = "192";

				Assert.Equal("Hall A", basic.SystemName);
				Assert.Equal(new byte[] { 192, 168, 14, 20 }, basic.IpAddr);
				Assert.Equal(new byte[] { 192, 0, 0, 0 }, basic.Gw);
				// An edit made through the screen must also raise the Editing flag.
				Assert.True(basic.Editing);
			}
		}

		[Fact]
		public void BasicSetting_PortOutOfRangeOrEmpty_IsRefused()
		{
			CurrentDatas.SM = new SX2000SM();
			using (UctlBaseSetting screen = new UctlBaseSetting())
			using (Host(screen))
			{
				TextBox port = Find<TextBox>(screen, "txtPort");
				// OnLeave is protected, so reflection raises the leave handling that validates the
				// port without moving real focus.
				MethodInfo leave = typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (string typed in new[] { "", "99999" })
				{
					// For "" only n = 0 runs. For "99999" the box passes through "", "9", "99" up
					// to "99999", so anything reacting to text changes sees each prefix before the
					// leave check.
					for (int n = 0; n <= typed.Length; n++)
						port.Text = typed.Substring(0, n);						// typed key by key
					leave.Invoke(port, new object[] { EventArgs.Empty });
					// Both the empty box and 99999 are refused: the stored port stays at the
					// default 80, and the box text is rewritten from it.
					Assert.Equal(80, CurrentDatas.SM.Basic.Port);
					Assert.Equal("80", port.Text);							// the stored port comes back
				}

				// An in-range value is accepted and stored when the box is left.
				port.Text = "8080";
				leave.Invoke(port, new object[] { EventArgs.Empty });
				Assert.Equal(8080, CurrentDatas.SM.Basic.Port);
			}
		}

		[Fact]
		public void BasicSetting_Detect_FillsAddressFieldsFromTheAnswer()
		{
			CurrentDatas.SM = new SX2000SM();
			string broadcast = UdpSndRcv.BroadcastAddress;
			// Detection sends to this static address. Pointing it at loopback lets the local
			// responder receive the request, and finally puts the old value back for later tests.
			UdpSndRcv.BroadcastAddress = "127.0.0.1";
			UdpClient responder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 35286));
			Thread device = new Thread(delegate()
			{
				try
				{
					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					responder.Receive(ref from);
					// The 134-byte answer has the MAC from byte 8, then IP, mask and gateway as
					// four bytes each from byte 15. The port is at 36 and 37, high byte first
					// (0x1F × 256 + 0x90 = 8080), and a 32-byte name starts at 38.
					byte[] reply = new byte[134];
					new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }.CopyTo(reply, 8);
					new byte[] { 10, 1, 2, 3, 255, 255, 0, 0, 10, 1, 0, 254 }.CopyTo(reply, 15);	// IP, mask, gateway
					reply[36] = 0x1F; reply[37] = 0x90;										// port 8080
					Encoding.ASCII.GetBytes("SX-2000SM".PadRight(32)).CopyTo(reply, 38);
					responder.Send(reply, reply.Length, from);
				}
				catch (Exception) { }
			});
			// A background thread, so a responder still blocked in Receive does not keep the test
			// process alive.
			device.IsBackground = true;
			device.Start();
			try
			{
				using (UctlBaseSetting screen = new UctlBaseSetting())
				using (Host(screen))
				using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer())
				{
					// a message box (no answer) would block the test: close it after 15 s
					guard.Interval = 15000;
					guard.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
					guard.Start();
					// PerformClick runs detection on this thread, so the fields are already filled
					// when the asserts run.
					Find<Button>(screen, "btnDetection").PerformClick();

					Assert.Equal("10.1.2.3", screen.IPAddress);
					Assert.Equal("255.255.0.0", screen.SubnetMask);
					Assert.Equal("10.1.0.254", screen.DefGateway);
					Assert.Equal("8080", Find<TextBox>(screen, "txtPort").Text);
					Assert.Equal(new byte[] { 10, 1, 2, 3 }, CurrentDatas.SM.Basic.IpAddr);
					Assert.Equal(8080, CurrentDatas.SM.Basic.Port);
				}
			}
			finally
			{
				responder.Close();
				UdpSndRcv.BroadcastAddress = broadcast;
			}
		}
	}
}
