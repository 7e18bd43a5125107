/*
 * Drives MainForm directly: every screen switch, the group buttons' memory of the last screen, the
 * network question at start, and the save question on close. Field reads private fields by
 * reflection. Answer arms a timer that waits for the next message box, records its text and clicks
 * the named button; it returns a function that disposes the timer and yields that text. Tests that
 * need clean shared data call CurrentDatas.SMClear first, and the one that writes SX2000Ini.bin
 * removes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using SX2000Data;
using SX2000Main;
using Xunit;

namespace SX2000.Tests
{
	/// <summary>
	/// Shares the WinForms collection with the other test classes, so they do not run in parallel
	/// on the static data.
	/// </summary>
	[Collection("WinForms")]
	public class MainTests
	{
		static T Field<T>(MainForm form, string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Answers the next MessageBox with the button captioned `answer`; returns its text when done.
		static Func<string> Answer(string answer)
		{
			string text = null;
			// The text stays null until a box appears. The timer keeps ticking every 100 ms and
			// stops itself at the first box it finds.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// Message boxes are matched by their type name containing MessageBox.
				Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
				if (box == null) return;
				timer.Stop();
				text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) as string; // Mono's MessageBoxForm
				// First throws if no button carries that caption, so the answer must match the
				// box's button text exactly.
				box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
			};
			timer.Start();
			// If no box has appeared by the time this is called, it returns null.
			return () => { timer.Dispose(); return text; };
		}

		[Fact]
		public void ShowWinReachesEveryScreen_AndShowingOneEditsNothing()
		{
			CurrentDatas.SMClear();
			using (var form = new MainForm())
			{
				form.Show();
				var pnlWin = Field<Panel>(form, "pnlWin");
				foreach (SX2000Win win in Enum.GetValues(typeof(SX2000Win)))
				{
					form.ShowWin(win);
					int shown = pnlWin.Controls.Cast<Control>().Count(c => c.Visible);
					// None and OutZone must leave no visible page in pnlWin. Every other value
					// must leave exactly one.
					Assert.True(shown == (win == SX2000Win.None || win == SX2000Win.OutZone ? 0 : 1), win + ": " + shown);
					Assert.False(CurrentDatas.SM.Editing, win.ToString());		// Mono's CellLeave at a page's first show
				}
			}
		}

		[Fact]
		public void GroupButtonReopensLastScreenOfGroup()
		{
			using (var form = new MainForm())
			{
				form.Show();
				// Visits one screen from each group, then moves to BasicSetting. Each group button
				// should then reopen the screen last visited in its group.
				form.ShowWin(SX2000Win.BGMPattern);
				form.ShowWin(SX2000Win.AIEventSetting);
				form.ShowWin(SX2000Win.RootingState);
				form.ShowWin(SX2000Win.BasicSetting);
				Field<Button>(form, "btnPattern").PerformClick();
				Assert.Equal(SX2000Win.BGMPattern, Field<SX2000Win>(form, "m_ShowWin"));
				Field<Button>(form, "btnEvent").PerformClick();
				Assert.Equal(SX2000Win.AIEventSetting, Field<SX2000Win>(form, "m_ShowWin"));
				Field<Button>(form, "btnUtil").PerformClick();
				Assert.Equal(SX2000Win.RootingState, Field<SX2000Win>(form, "m_ShowWin"));
				// From CISetting the back button is visible, and pressing it returns to
				// ConfigSetting.
				form.ShowWin(SX2000Win.CISetting);
				Assert.True(Field<Button>(form, "btnBack").Visible);
				Field<Button>(form, "btnBack").PerformClick();
				Assert.Equal(SX2000Win.ConfigSetting, Field<SX2000Win>(form, "m_ShowWin"));
			}
		}

		[Fact]
		public void StartQuestion_FillsTheBasicSettingsFromTheSavedInitialFile()
		{
			CurrentDatas.SMClear();
			try
			{
				// What a connection keeps (each setter saves SX2000Ini.bin), read back at the next start.
				CurrentDatas.SMIpAddress = IPAddress.Parse("10.0.0.7");
				CurrentDatas.SubnetMask = IPAddress.Parse("255.255.0.0");
				CurrentDatas.DefaultGateway = IPAddress.Parse("10.0.0.1");
				CurrentDatas.HttpserverPort = 8080;
				CurrentDatas.PCIpAddress = IPAddress.Parse("10.0.0.2");
				// Reloads what the setters stored, so the next MainForm starts with it.
				CurrentDatas.LoadInitialFile();

				// Armed before the constructor because the form asks the question while it is
				// being built. Answering Yes copies the stored settings into the basic settings
				// checked below.
				var asked = Answer("Yes");
				using (var form = new MainForm())
				{
					Assert.Equal(Language.Current.Msg.NetWorkSettingRead.Text, asked());
					SMBasic basic = CurrentDatas.SM.Basic;
					Assert.Equal(new byte[] { 10, 0, 0, 7 }, basic.IpAddr);
					Assert.Equal(new byte[] { 255, 255, 0, 0 }, basic.Subnet);
					Assert.Equal(new byte[] { 10, 0, 0, 1 }, basic.Gw);
					Assert.Equal(8080, basic.Port);
				}
			}
			finally
			{
				// Removes the stored network settings and their file, so later starts are not
				// asked.
				CurrentDatas.NetWorkDel();
				File.Delete(Application.StartupPath + "\\SX2000Ini.bin");
			}
		}

		[Fact]
		public void ClosingWhileEditingAsksToSave()
		{
			CurrentDatas.SMClear();
			var form = new MainForm();
			form.Show();
			try
			{
				Application.DoEvents();
				Assert.False(CurrentDatas.SM.Editing);							// a bare start has nothing to save
				// Marks unsaved changes, so Close has to ask.
				CurrentDatas.SM.Editing = true;
				// Cancel must keep the form open; the following No must let it close and dispose.
				var asked = Answer("Cancel");
				form.Close();
				Assert.Contains(Language.Current.Msg.MsgCurSave.Text, asked());
				Assert.False(form.IsDisposed);

				asked = Answer("No");
				form.Close();
				Assert.NotNull(asked());
				Assert.True(form.IsDisposed);
			}
			finally
			{
				// Resets the shared flag so later tests start without unsaved changes.
				CurrentDatas.SM.Editing = false;
				form.Dispose();
			}
		}
	}
}
