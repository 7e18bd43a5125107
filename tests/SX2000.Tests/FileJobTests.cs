/*
 * Exercises the main window's file jobs (save, open, new, CSV export and RM label export) by
 * calling its private job methods through reflection on a shown MainForm. That form works on the
 * static CurrentDatas.SM. NewForm installs a fresh sample configuration before each form is built,
 * so every test starts from one AO, one AI with an RM, and a few names. CloseMessages runs a job
 * while a timer closes and counts the message boxes it opens, so tests can assert how many
 * messages a job raised. Image compares two configurations by saving each through SMFile and
 * comparing the bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SX2000Ctrl;
using SX2000Data;
using SX2000Main;
using Xunit;

namespace SX2000.Tests
{
	// The file jobs of the main window work on the static CurrentDatas.SM.
	[Collection("WinForms")]
	public class FileJobTests
	{
		/// <summary>
		/// Scratch folder in the temp path, created by NewForm. The tests write here under fixed
		/// names, and nothing in this class deletes those files.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "sx2000filejobs");

		/// <summary>One AO, one AI with an RM on channel 1, and a few names.</summary>
		static SX2000SM SampleSM()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			sm.Config.AI.Count = 1;
			// The module slot is set to an RM before the unit is placed, and UpdateRMList then
			// collects it. The open test later expects Config.RM[0] to be the same instance as the
			// unit in this slot.
			sm.Config.AI[0].set_Modules(0, EnumModule.SX200RM);
			RM200S rm = new RM200S();
			rm.Enabled = true;
			rm.Name = "Lobby";
			rm.EmrSWName = "Fire";
			rm[0] = "Hall";
			sm.Config.AI[0].set_Units(0, 0, rm);
			sm.Config.UpdateRMList();
			sm.Config.set_CIN(0, "Door");
			sm.Pattern.Zone[4].Name = "West";
			sm.Pattern.Zone[4].set_Pattern(0, ZoneBits.ON(EnumZoneBits.ALLOFF, 0));	// AO1 zone 1
			sm.Basic.IpAddr[3] = 77;
			return sm;
		}

		/// <summary>Calls a private job method of the main window.</summary>
		static object Call(MainForm form, string name, params object[] args)
		{
			// Looks the method up by name alone. An exception thrown inside the job arrives
			// wrapped in a TargetInvocationException.
			return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>Runs the job, closing each message box it opens (not the progress dialogs); returns their count.</summary>
		static int CloseMessages(Action action)
		{
			int count = 0;
			// This Windows Forms timer ticks on the test thread, so it only fires while the job's
			// modal loop pumps messages. If the job ends within 100 ms without pumping, nothing is
			// counted.
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						// Progress dialogs are modal too. Skipping them keeps the count to message
						// boxes, and each tick closes at most one form before breaking.
						if (form.Modal && !(form is PrgDialog))
						{
							count++;
							form.Close();
							break;
						}
					}
				};
				timer.Start();
				action();
			}
			return count;
		}

		static MainForm NewForm()
		{
			Directory.CreateDirectory(Dir);
			// The data is replaced before the form is constructed so the form sees the sample.
			// DoEvents lets the shown form finish its first layout before a job runs.
			CurrentDatas.SM = SampleSM();
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		static byte[] Image(SX2000SM sm)
		{
			string file = Path.Combine(Dir, "image.smd");
			// Uses the application's own Save. Each call overwrites the same image file.
			SMFile.Save(sm, file);
			return File.ReadAllBytes(file);
		}

		[Fact]
		public void Save_ThenOpen_GivesBackTheSameData()
		{
			using (MainForm form = NewForm())
			{
				SX2000SM saved = CurrentDatas.SM;
				SX2000CI ci = new SX2000CI();
				ci.Enabled = true;
				saved.Config.AO[0][0] = ci;
				saved.Config.UpdateCIList();
				RM200S deleted = new RM200S();									// what the diagram's Delete leaves
				// An RM200S that is not Enabled, placed on channel 2. After the round trip this
				// slot is expected to read back as null.
				saved.Config.AI[0].set_Units(1, 0, deleted);
				form.ShowWin(SX2000Win.SM);										// the pages that show SM-CIN1
				form.ShowWin(SX2000Win.SMEventSetting);
				form.ShowWin(SX2000Win.ConfigSetting);							// the diagram repaints while the file is read
				string file = Path.Combine(Dir, "Sx2k2nd.smd");
				// SaveFile must return true and raise exactly one message. The .sum file beside
				// the data must then hold, on its first line, the GetSum of the whole file as
				// eight uppercase hex digits.
				Assert.Equal(1, CloseMessages(() => Assert.True((bool)Call(form, "SaveFile", file))));	// "completed"
				Assert.False(saved.Editing);
				byte[] data = File.ReadAllBytes(file);
				Assert.Equal(SMFile.GetSum(data, data.Length).ToString("X8"), File.ReadAllLines(Path.ChangeExtension(file, ".sum"))[0]);

				// Runs NewMenuProc before opening, so the NotSame check below shows that OpenFile
				// installed a new object.
				Call(form, "NewMenuProc");
				// A successful open raises no message.
				Assert.Equal(0, CloseMessages(() => Assert.True((bool)Call(form, "OpenFile", file))));
				SX2000SM read = CurrentDatas.SM;
				Assert.NotSame(saved, read);
				// Equal saved images show that the round trip keeps everything Save writes. The
				// checks that follow cover links the bytes do not show, such as the RM list entry
				// being the very unit in its slot.
				Assert.Equal(Image(saved), Image(read));
				Assert.Equal("Lobby", read.Config.RM[0].Name);
				Assert.Equal("Door", read.Config.get_CIN(0));
				Assert.Same(read.Config.RM[0], read.Config.AI[0].get_Units(0, 0));
				Assert.True(read.Config.AO[0][0].Enabled);
				Assert.Null(read.Config.AI[0].get_Units(1, 0));
				Assert.False(read.Editing);
			}
		}

		[Fact]
		public void New_ClearsTheData()
		{
			using (MainForm form = NewForm())
			{
				SX2000SM old = CurrentDatas.SM;
				old.Editing = false;											// no save question
				// Calls the menu handler directly, passing the form as sender.
				Call(form, "newToolStripMenuItem_Click", form, EventArgs.Empty);
				Assert.NotSame(old, CurrentDatas.SM);
				Assert.Equal(0, CurrentDatas.SM.Config.RM.Count);
				Assert.NotEqual("West", CurrentDatas.SM.Pattern.Zone[4].Name);
				Assert.False(CurrentDatas.SM.Editing);
			}
		}

		[Fact]
		public void OpeningADamagedFile_ReportsTheFailure_AndKeepsTheData()
		{
			using (MainForm form = NewForm())
			{
				string file = Path.Combine(Dir, "damaged.smd");
				SMFile.Save(SampleSM(), file);
				byte[] data = File.ReadAllBytes(file);
				// XORs one middle byte so the file no longer matches what was saved. OpenFile must
				// return false with one message and leave the current data object in place.
				data[data.Length / 2] ^= 0x5A;
				File.WriteAllBytes(file, data);

				SX2000SM before = CurrentDatas.SM;
				Assert.Equal(1, CloseMessages(() => Assert.False((bool)Call(form, "OpenFile", file))));	// "reading failed"
				Assert.Same(before, CurrentDatas.SM);
				Assert.Equal("Lobby", CurrentDatas.SM.Config.RM[0].Name);
			}
		}

		[Fact]
		public void CsvOutput_WritesTheCommaTextRows()
		{
			using (MainForm form = NewForm())
			{
				string file = Path.Combine(Dir, "Sx2k2nd.csv");
				// Messages are closed here but not counted.
				CloseMessages(() => Assert.True((bool)Call(form, "OutputCsv", file)));
				CommaText ct = SMCommaText.GetCommaTexts(CurrentDatas.SM);
				// Read with the system default code page, which the comparison expects the export
				// to have used.
				string[] lines = File.ReadAllLines(file, Encoding.Default);
				Assert.Equal(ct.Count, lines.Length);
				for (int i = 1; i < ct.Count; i++)					// row 0 holds the export time
				{
					Assert.Equal(ct[i] ?? "", lines[i]);
				}
			}
		}

		[Fact]
		public void RMLabelOutput_PutsEachRMsNamesInItsRow()
		{
			using (MainForm form = NewForm())
			{
				string file = Path.Combine(Dir, "Sx2k2nd.xls");
				CloseMessages(() => Assert.True((bool)Call(form, "OutputRMLabel", file)));
				using (FileStream stream = File.OpenRead(file))
				{
					IRow row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(1);			// RM 1
					Assert.Equal("Lobby", row.GetCell(0).StringCellValue);
					Assert.Equal("Fire", row.GetCell(1).StringCellValue);
					// Row 1 holds RM 1: column 0 is its Name, column 1 its EmrSWName, and column 5
					// its first key name, set as rm[0] in SampleSM.
					Assert.Equal("Hall", row.GetCell(5).StringCellValue);				// key 1
				}
			}
		}
	}
}
