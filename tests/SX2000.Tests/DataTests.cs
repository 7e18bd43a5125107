/*
 * Checks SX2000SM rules on a small configuration. Zone and BGM patterns turn invalid when the
 * zones or channels they use are removed. The CSV export writes its header and section titles, the
 * initial settings file round-trips, and InvalidDataClear drops references to a removed RM.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Windows.Forms;
using SX2000Data;
using Xunit;

namespace SX2000.Tests
{
	// Language and CurrentDatas are static, so these tests share the sequential collection.
	[Collection("WinForms")]
	public class DataTests
	{
		/// <summary>One AO with 8 amplifiers and one AI whose first module carries channels 1 and 2.</summary>
		static SX2000SM SmallSM()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			sm.Config.AI.Count = 1;
			sm.Config.AI[0].set_Modules(0, EnumModule.D921F);
			return sm;
		}

		[Fact]
		public void ZonePattern_LosingItsLastZone_BecomesInvalid()
		{
			SX2000SM sm = SmallSM();
			// Zone patterns are numbered from 1. In this data, number 0 is valid exactly when
			// pattern 5 is, which is why the list below holds 0 ahead of 5.
			Assert.False(sm.IsValidZonePtn(0));

			sm.Pattern.Zone[4].set_Pattern(0, ZoneBits.ON(EnumZoneBits.ALLOFF, 2));	// pattern 5: AO1 zone 3
			Assert.True(sm.IsValidZonePtn(5));
			Assert.True(sm.IsValidZonePtn(0));
			Assert.Equal(new object[] { 0, 5 }, sm.GetValidZonePtnArrayList(true, EnumListType.Number).ToArray());

			// Setting amplifier index 2 to None removes zone 3 of AO1, as the following asserts
			// show. IsValidZone takes the AO number 1-based.
			sm.Config.AO[0].set_Amplifier(2, EnumAmpModel.None);						// zone 3 is gone
			Assert.False(sm.IsValidZone(1, 3));
			// A pattern whose only zone is gone is invalid, and so is number 0, since no valid
			// pattern is left.
			Assert.False(sm.IsValidZonePtn(5));
			Assert.False(sm.IsValidZonePtn(0));
		}

		[Fact]
		public void BGMPattern_NeedsABGMChannel()
		{
			SX2000SM sm = SmallSM();
			// BGM[0] is pattern 1, and its slot [0, 0] takes AI1 channel 2.
			sm.Pattern.BGM[0][0, 0] = new PtnAICHZone(1, 2);
			Assert.False(sm.IsValidBGMPtn(1));											// channel 2 is a paging channel

			// Channel index 1 is channel 2. Making it a BGM channel makes the same pattern valid,
			// with one source.
			sm.Config.AI[0].set_Types(1, EnumSoundClass.BGM);
			Assert.True(sm.IsValidBGMPtn(1));
			Assert.Equal(1, sm.GetBGMPtnSoundCount(1));
			Assert.Single(sm.GetValidBGMList());
		}

		[Fact]
		public void GetCommaTexts_WritesHeaderAndSections()
		{
			SX2000SM sm = SmallSM();
			// One zone pattern is set so the exported data holds a valid pattern.
			sm.Pattern.Zone[0].set_Pattern(0, ZoneBits.ON(EnumZoneBits.ALLOFF, 0));
			Lang lang = Language.Current;

			CommaText ct = SMCommaText.GetCommaTexts(sm);

			// The first line must be a quoted header that begins with the first CSV output message
			// text and an opening parenthesis.
			Assert.StartsWith("\"" + lang.Msg.get_CsvOut(0).Text + "(", ct[0]);
			// The lines are joined so each section title can be searched for in the whole text at
			// once.
			string all = string.Join("\n", (string[])ct.ToArray(typeof(string)));
			Assert.Contains(lang.Basic.Title.Text, all);
			Assert.Contains(lang.Csv.SysConfTitle.Text, all);
			Assert.Contains(lang.Csv.PatternTitle.Text, all);
			Assert.Contains(lang.ZonePtn.lbTitle.Text, all);
			Assert.Contains(lang.Csv.EventTitle.Text, all);
		}

		[Fact]
		public void InitialFile_SaveThenLoad_KeepsLanguageFoldersAndAddress()
		{
			// The settings file and the language table have fixed names in the startup folder.
			// Both are deleted in finally.
			string ini = Application.StartupPath + "\\SX2000Ini.bin";
			string langCsv = Application.StartupPath + "\\SX2000Lang.csv";
			string dirA = Path.Combine(Path.GetTempPath(), "sx2000_a_" + Guid.NewGuid().ToString("N"));
			string dirB = Path.Combine(Path.GetTempPath(), "sx2000_b_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dirA);
			Directory.CreateDirectory(dirB);
			string oldPath = CurrentDatas.SettingFilePath;
			try
			{
				// A language file with two languages, so the index can change.
				File.WriteAllText(langCsv, ",Language,,,,,English,Second\r\n");
				Language.Load();

				Language.SetCurrentIndex(1);
				CurrentDatas.SMIpAddress = IPAddress.Parse("10.1.2.3");
				CurrentDatas.SettingFilePath = dirA;
				CurrentDatas.SaveInitialFile();
				// The bytes of the first save are kept, so they can be written back after the
				// later setters overwrite the file.
				byte[] saved = File.ReadAllBytes(ini);

				// Other settings (each setter saves them), then the first file back and load it.
				Language.SetCurrentIndex(0);
				CurrentDatas.SMIpAddress = IPAddress.Parse("10.9.9.9");
				CurrentDatas.SettingFilePath = dirB;
				File.WriteAllBytes(ini, saved);
				// Loading must restore the first save's language index, SM address and setting
				// folder. The log path follows the setting folder.
				CurrentDatas.LoadInitialFile();

				Assert.Equal(1, Language.GetCurrentIndex());
				Assert.Equal("10.1.2.3", CurrentDatas.SMIpAddress.ToString());
				Assert.Equal(dirA, CurrentDatas.SettingFilePath);
				Assert.Equal(dirA, CurrentDatas.AllLogPath);
			}
			finally
			{
				// Restores the language index and setting path, then deletes the two files and the
				// temporary folders.
				Language.SetCurrentIndex(0);
				CurrentDatas.NetWorkDel();
				CurrentDatas.SettingFilePath = oldPath;
				File.Delete(ini);
				File.Delete(langCsv);
				Directory.Delete(dirA);
				Directory.Delete(dirB);
			}
		}

		[Fact]
		public void InvalidDataClear_RemovesReferenceToRemovedRM()
		{
			SX2000SM sm = SmallSM();
			sm.Basic.CommonSurv = 1;
			SX2000AI ai = sm.Config.AI[0];
			// Module 0 of AI1 becomes an RM module, and the RM is placed in its unit slot [0, 0],
			// connected as AI 0, 0, 0.
			ai.set_Modules(0, EnumModule.SX200RM);
			RM200S rm = new RM200S();
			rm.Connect = new ConnectUnit(EnumUnitKind.AI, 0, 0, 0);
			rm.SetDefault();
			ai.set_Units(0, 0, rm);
			rm.Enabled = true;
			// Registers the RM in Config.RM. After the RM is removed, this list is expected to be
			// empty.
			sm.Config.UpdateRMList();
			PtnFailerOutput fail = sm.Pattern.FailerOutput[0];
			fail.set_RM(0, ChannelBits.ON(EnumChannelBits.ALLOFF, 0));					// watches AI1 channel 1's RM

			SMDataCheck.InvalidDataClear(sm);
			// While the RM is present, the first pass keeps the watched channel bit.
			Assert.True(ChannelBits.IsON(fail.get_RM(0), 0));

			rm.Enabled = false;															// the RM is deleted from the diagram
			// Disabling the RM marks it removed. The clear then returns true and empties the unit
			// slot, the RM list and the failure output's RM bits, which leaves failure pattern 0
			// invalid.
			Assert.True(SMDataCheck.InvalidDataClear(sm));
			Assert.Null(ai.get_Units(0, 0));
			Assert.Equal(0, sm.Config.RM.Count);
			Assert.Equal(EnumChannelBits.ALLOFF, fail.get_RM(0));
			Assert.False(sm.IsValidFailPtn(0));
		}
	}
}
