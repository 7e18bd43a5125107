/*
 * Tests the configuration, unit, history and system-state screens by hosting each on a shown form
 * and driving it through reflected mouse events, drag events, grid cell values and button clicks.
 * Each test builds its own SX2000SM and assigns it to CurrentDatas.SM before constructing the
 * screen, then checks that edits land in that object. Field and Call reach private members through
 * the Any flags. Call takes the type to search explicitly, which may be a base of the object's own
 * type. Several tests check that opening an editor and leaving it unchanged does not set Editing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SX2000Com;
using SX2000Ctrl;
using SX2000Data;
using SX2000System;
using SX2000Utl;
using Xunit;
using static SX2000.Tests.Screens;

namespace SX2000.Tests
{
	// The screens read the static CurrentDatas.SM, so these tests share the sequential collection.
	[Collection("WinForms")]
	public class SystemUtlTests
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, Any).GetValue(o);
		}

		/// <summary>
		/// Searches the given type rather than the object's runtime type, as LeftClick does with
		/// Control.
		/// </summary>
		static object Call(object o, Type type, string name, params object[] args)
		{
			return type.GetMethod(name, Any).Invoke(o, args);
		}

		static void LeftClick(Control button)
		{
			// Raises only the click handler, not press and release, at point 5,5 inside the
			// control.
			Call(button, typeof(Control), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
		}

		[Fact]
		public void UnitBox_DroppingACIOnTheFirstOutputUnit_AddsItToTheConfiguration()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			CurrentDatas.SM = sm;
			using (SysConf screen = new SysConf())
			using (Host(screen))
			{
				// What UnitBox puts on the drag: a clone of its first entry, the CI.
				UnitBox box = (UnitBox)Field(screen, "m_UnitBox");
				// Entry 0 of UnitBox's list is the CI. Clone gives the drag its own unit, whose
				// Data is what the drop later stores.
				IUnitDraw ci = ((IUnitDraw)((ArrayList)Field(box, "m_UnitList"))[0]).Clone();
				DataObject data = new DataObject();
				// The format is the full type name, and false turns off conversion to other
				// formats. The grid therefore has to ask for exactly this name.
				data.SetData("SX2000Data.IUnitDraw", false, ci);

				AODrawGrid grid = ((AODrawGrid[])Field(screen, "m_AOGrid"))[0];
				Rectangle cell = grid.GetCellDisplayRectangle(2, 0, false);	// the CI slot
				// Drag events carry screen coordinates, so the cell's middle is converted with
				// PointToScreen.
				Point p = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
				// Move is allowed and the effect starts as None, so OnDragOver must set Move for
				// the slot to count as accepting.
				DragEventArgs e = new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);

				// Unit_StartDrag comes before the drag events and Unit_EndDrag after the drop,
				// with the unit's code passed at the start.
				Call(screen, typeof(SysConf), "Unit_StartDrag", box, ci.Code);
				Call(grid, typeof(AODrawGrid), "OnDragOver", e);
				Assert.Equal(DragDropEffects.Move, e.Effect);
				Call(grid, typeof(AODrawGrid), "OnDragDrop", e);
				Call(screen, typeof(SysConf), "Unit_EndDrag", box);

				// The drop stores the clone's Data object itself in AO 1's first unit slot,
				// enables it, and the CI list then counts one.
				Assert.Same(ci.Data, sm.Config.AO[0][0]);
				Assert.True(sm.Config.AO[0][0].Enabled);
				Assert.Equal(1, sm.Config.CI.Count);

				// The CO box entry is not accepted by the CI slot.
				IUnitDraw co = ((IUnitDraw)((ArrayList)Field(box, "m_UnitList"))[1]).Clone();
				// Entry 1 of the same list is the CO. Its start call and drag-over use the same CI
				// slot point, and the effect must stay None.
				Call(screen, typeof(SysConf), "Unit_StartDrag", box, co.Code);
				data = new DataObject();
				data.SetData("SX2000Data.IUnitDraw", false, co);
				e = new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
				Call(grid, typeof(AODrawGrid), "OnDragOver", e);
				Assert.Equal(DragDropEffects.None, e.Effect);

				// A zone name editor left unchanged stores no name.
				sm.Editing = false;
				// Clicking row 1 opens the zone name editor and clicking row 2 leaves it. The
				// current row reaching 2 confirms the leave, and Editing staying false shows the
				// unchanged text stored nothing.
				ClickGrid(grid, 0, 1);
				ClickGrid(grid, 0, 2);
				Assert.Equal(2, grid.CurrentCell.RowIndex);
				Assert.False(sm.Editing);
			}
		}

		[Fact]
		public void AIUnit_EditAKeyName_ThenCopyAndPasteToTheSecondUnit()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AI.Count = 2;
			CurrentDatas.SM = sm;
			// Empties the copy buffer so the paste below can only use what this test copies.
			CurrentDatas.CopyClear();
			using (AIUnit screen = new AIUnit())
			using (Host(screen))
			{
				ExGrid keys = Find<ExGrid>(screen, "exGridCh");
				ClickGrid(keys, 0, 0);											// an editor opened on CH key 1 and left unchanged
				ClickGrid(keys, 0, 1);
				// The current row moving to 1 confirms the first editor was left.
				Assert.Equal(1, keys.CurrentCell.RowIndex);
				// Setting the cell value directly must write through to AI 1's first function key
				// name.
				Find<ExGrid>(screen, "exGridFunc").Rows[0].Cells[0].Value = "Door";
				Assert.Equal("Door", sm.Config.AI[0].get_FuncKeyNames(0));

				LeftClick(Find<Control>(screen, "btnCopy"));
				// Index 1 switches the screen to AI 2. Its function key cell must not still show
				// AI 1's name.
				Find<ComboBox>(screen, "cmbAIUnitNum").SelectedIndex = 1;
				Assert.NotEqual("Door", Find<ExGrid>(screen, "exGridFunc").Rows[0].Cells[0].Value);
				ClickGrid(keys, 0, 0);											// leaves the editor that was open on CH key 2
				// Paste must give AI 2 the copied function key name and leave its CH key names at
				// their own defaults.
				LeftClick(Find<Control>(screen, "btnPast"));

				Assert.Equal("Door", sm.Config.AI[1].get_FuncKeyNames(0));
				Assert.Equal("Door", Find<ExGrid>(screen, "exGridFunc").Rows[0].Cells[0].Value);
				Assert.Equal("AI2-CHKEY1", sm.Config.AI[1].get_CHKeyNames(0));	// its own defaults, not AI1's
				Assert.Equal("AI2-CHKEY2", sm.Config.AI[1].get_CHKeyNames(1));
				Assert.Equal("AI2-CHKEY1", keys.Rows[0].Cells[0].Value);
			}
		}

		[Fact]
		public void AOUnit_RowHeaderClickCopiesZone1_AVolumeIsKept_ThenCopyAndPasteToTheSecondUnit()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 2;
			CurrentDatas.SM = sm;
			CurrentDatas.CopyClear();
			using (AOUnit screen = new AOUnit())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGrid1");
				// Picks whichever of None and Use differs from zone 1's current model, so the
				// change shows whatever the default is.
				EnumAmpModel other = (sm.Config.AO[0].get_Amplifier(0) == EnumAmpModel.None) ? EnumAmpModel.Use : EnumAmpModel.None;
				// Row 3 is zone 1's amplifier. The cell takes the enum as an int.
				grid.Rows[3].Cells[0].Value = (int)other;						// zone 1 amplifier
				Assert.Equal(other, sm.Config.AO[0].get_Amplifier(0));
				// Zone 8 still differs before the header click.
				Assert.NotEqual(other, sm.Config.AO[0].get_Amplifier(7));

				ClickGrid(grid, -1, 3);											// the amplifier row header: zone 1's model everywhere
				for (int zone = 0; zone < SX2000DEF.ZONE_MAX; zone++)
				{
					Assert.Equal(other, sm.Config.AO[0].get_Amplifier(zone));
				}

				grid.Rows[1].Cells[0].Value = 5;								// zone 1 BGM gain: -5 dB
				// The entry 5 is stored as a byte that reads as -5 when cast to sbyte.
				Assert.Equal(-5, (sbyte)sm.Config.AO[0].get_InitGains(0));

				// Copy on AO 1, switch to AO 2, then paste. AO 2's zone 8 amplifier must then
				// match the model the header click spread over AO 1.
				LeftClick(Find<Control>(screen, "btnCopy"));
				Find<ComboBox>(screen, "cmbAOUnitNum").SelectedIndex = 1;
				Assert.NotEqual(other, sm.Config.AO[1].get_Amplifier(7));
				LeftClick(Find<Control>(screen, "btnPast"));
				Assert.Equal(other, sm.Config.AO[1].get_Amplifier(7));
				Assert.Equal("AO1-FKEY1", sm.Config.AO[0].get_FuncKeyNames(0));	// not blanked by showing AO1
				Assert.Equal("AO2-FKEY1", sm.Config.AO[1].get_FuncKeyNames(0));
			}
		}

		[Fact]
		public void AOUnit_LocalInputNamesLeftUnchanged_AreNotCopiedAsNames_NorShownOnTheNextUnit()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 2;
			sm.Config.AO[0].AOClass = EnumAOClass.SX2100AO;
			sm.Config.AO[1].AOClass = EnumAOClass.SX2000AO;
			CurrentDatas.SM = sm;
			CurrentDatas.CopyClear();
			using (AOUnit screen = new AOUnit())
			using (Host(screen))
			{
				ExGrid local = Find<ExGrid>(screen, "exGridLocal");
				ClickGrid(local, 0, 0);											// into local input 1's name and out
				ClickGrid(local, 1, 0);											// an editor left open on local input 2
				// Copies with AO 1's local input names untouched, then steps to AO 2 with the up
				// button and pastes there.
				LeftClick(Find<Control>(screen, "btnCopy"));
				Button up = Find<Button>(screen, "btnAOUnitNumUp");
				up.Focus();														// the click on the unit number's up button
				up.PerformClick();
				LeftClick(Find<Control>(screen, "btnPast"));

				// AO 2 keeps its own default name because AO 1's names were never edited.
				Assert.Equal("AO2-LocalIn1", sm.Config.AO[1].LocalInput1.Name);
				Assert.Equal("AO2-LocalIn2", local.Rows[0].Cells[1].Value);
				Assert.Null(local.EditingControl);								// no editor left showing AO1's name
			}
		}

		[Fact]
		public void AOUnit_ALocalInputVolumeChange_MarksTheSettingsEdited()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			sm.Config.AO[0].AOClass = EnumAOClass.SX2100AO;
			CurrentDatas.SM = sm;
			using (AOUnit screen = new AOUnit())
			using (Host(screen))
			{
				sm.Editing = false;
				// Keeps the stored byte so the change can be detected without knowing how the grid
				// value 5 is encoded.
				byte before = sm.Config.AO[0].LocalInput1.InitGain;
				Find<ExGrid>(screen, "exGridLocal").Rows[2].Cells[0].Value = 5;	// local input 1's initial volume
				Assert.NotEqual(before, sm.Config.AO[0].LocalInput1.InitGain);
				Assert.True(sm.Editing);										// so Exit asks to save it
			}
		}

		[Fact]
		public void RMUnit_TheNameLeftUnchanged_EditsNothing()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AI.Count = 1;
			sm.Config.AI[0].set_Modules(0, EnumModule.SX200RM);
			RM200S rm = new RM200S();
			rm.Enabled = true;
			sm.Config.AI[0].set_Units(0, 0, rm);
			sm.Config.UpdateRMList();
			sm.Editing = false;
			CurrentDatas.SM = sm;
			using (RMUnit screen = new RMUnit())
			using (Host(screen))
			{
				screen.RMIndex = 0;												// as the diagram opens it
				ExGrid info = Find<ExGrid>(screen, "exGridRmInfo");
				ClickGrid(info, 0, 0);											// into the RM name and out
				ClickGrid(info, 0, 3);
				// Current row 3 confirms the editor on row 0 was left.
				Assert.Equal(3, info.CurrentCell.RowIndex);
				Assert.False(sm.Editing);
			}
		}

		[Fact]
		public void SMUnit_ALoadedEvMessageTakesANameTypeTimesAndMixByEditingItsCells()
		{
			SX2000SM sm = new SX2000SM();
			EvMessage msg = sm.Config.EvMsg[0];
			msg.Path = "EvMsg001.wav";										// as an opened file holds it
			msg.Msg = "Chime";
			CurrentDatas.SM = sm;
			using (SMUnit screen = new SMUnit())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridEv");
				// Column 4 is the message type. Clicking it must leave the grid in edit mode with
				// a combo box editor.
				ClickGrid(grid, 4, 0);
				Assert.True(grid.IsCurrentCellInEditMode);
				((ComboBox)grid.EditingControl).SelectedIndex = 1;				// CONTROL, whose times and mix are set
				Assert.Equal(EnumEvType.CONTROL, msg.Type);

				// Columns 5 and 6 open combo editors as well. Index 1 in each must give Times1 and
				// REPEAT_ON.
				ClickGrid(grid, 5, 0);
				((ComboBox)grid.EditingControl).SelectedIndex = 1;
				ClickGrid(grid, 6, 0);
				((ComboBox)grid.EditingControl).SelectedIndex = 1;
				// Column 3 takes the message text. Clicking back to column 4 ends that edit, which
				// must commit Bell to msg.Msg.
				ClickGrid(grid, 3, 0);
				grid.EditingControl.Text = "Bell";
				ClickGrid(grid, 4, 0);
				Assert.Equal(EnumEvTimes.Times1, msg.Times);
				Assert.Equal(EnumMix.REPEAT_ON, msg.Mixing);
				Assert.Equal("Bell", msg.Msg);
			}
		}

		[Fact]
		public void History_LoadsTheChosenLogFile_AndSavesItAsCsv()
		{
			// A unique folder for each run, deleted in finally.
			string dir = Path.Combine(Path.GetTempPath(), "sx2000hist" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				// 32-byte format (0xBEEF marker): two records, 2024-05-06 07:08:09 and a minute later.
				byte[] log = new byte[2 + 64];
				log[0] = 0xBE; log[1] = 0xEF;
				for (int r = 0; r < 2; r++)
				{
					// 2024 is 0x07E8, written low byte first as E8 07, followed by month, day,
					// hour, minute plus r, and second.
					byte[] rec = { 0xE8, 0x07, 5, 6, 7, (byte)(8 + r), 9 };
					Array.Copy(rec, 0, log, 2 + r * 32, rec.Length);
				}
				File.WriteAllBytes(Path.Combine(dir, "log1.s2l"), log);
				// A one-byte file in the same folder. Only log1.s2l is selected below.
				File.WriteAllBytes(Path.Combine(dir, "bad.s2l"), new byte[] { 1 });

				using (History screen = new History())
				using (Host(screen))
				{
					FileSelectComboBox files = Find<FileSelectComboBox>(screen, "cmbFileSelect");
					// Pointing the box at the folder fills its list. Selecting the log must load
					// it into Datas and the grid and enable Save.
					files.CurrentDirectory = dir;
					files.SelectedIndex = files.Items.IndexOf("log1.s2l");

					Assert.Equal(2, screen.Datas.Count);
					Assert.Equal(2, Find<ExGrid>(screen, "exGrid1").RowCount);
					Assert.True(Find<Control>(screen, "btnSave").Enabled);

					// SaveCsv must write a header line, then one line per record starting with its
					// number, with dates as year/month/day hour:minute:second.
					string csv = Path.Combine(dir, "log1.CSV");
					Assert.True(screen.Datas.SaveCsv(csv));
					string[] lines = File.ReadAllLines(csv);
					Assert.Equal(3, lines.Length);							// header + 2 records
					Assert.StartsWith("1,", lines[1]);
					Assert.Contains("2024/05/06 07:08:09", lines[1]);
					Assert.Contains("2024/05/06 07:09:09", lines[2]);
				}
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void SystemState_DrawsTheReceivedState_AndOpensTheAIDetailWindow()
		{
			CurrentDatas.SM = new SX2000SM();
			using (SystemState screen = new SystemState())
			using (Host(screen))
			{
				SystemConnect sc = new SystemConnect();
				sc.AI[0].Link.Setting = 1; sc.AI[0].Link.Connect = 1;		// AI 1 present and matching
				sc.AO[0].Link.Setting = 1;									// AO 1 configured, not connected
				SystemFailure sf = new SystemFailure();
				// Calls the private receive handler directly with a null sender, feeding both
				// replies without a connection.
				Call(screen, typeof(SystemState), "TCP_Receive", null, TcpConnectSM.ReceiveType.SYS_CONNECT, sc);
				Call(screen, typeof(SystemState), "TCP_Receive", null, TcpConnectSM.ReceiveType.SYS_FAILURE, sf);

				SystemStatusLang lang = Language.Current.SysSts;
				ExGrid ai = Find<ExGrid>(screen, "exGridAI");
				ExGridRoundButtonCell ai1 = (ExGridRoundButtonCell)ai.Rows[0].Cells[0];
				// AI 1 shows the first status text and is clickable. Column headers number the
				// units from 1.
				Assert.Equal(lang.get_StatusCorrect(0).Text, ai1.Text);
				Assert.False(ai1.ReadOnly);
				Assert.True(ai.Rows[0].Cells[1].ReadOnly);						// AI 2 is not configured
				Assert.Equal("1", ai.Columns[0].HeaderText);

				ExGridRoundButtonCell ao1 = (ExGridRoundButtonCell)Find<ExGrid>(screen, "exGridAO1").Rows[0].Cells[0];
				Assert.Equal(lang.get_StatusCorrect(1).Text, ao1.Text);
				// AO 1, configured but not connected, shows the second status text on red.
				Assert.Equal(Color.Red, ao1.ControlBackColor);

				// A click on AI 1 opens its detail window with the received state.
				ClickGrid(ai, 0, 0);
				// DoEvents lets the opened window register before OpenForms is searched.
				Application.DoEvents();
				AIUnitState detail = null;
				foreach (Form f in Application.OpenForms)
				{
					if (f is AIUnitState) detail = (AIUnitState)f;
				}
				Assert.NotNull(detail);
				Assert.Equal(string.Format(lang.UnitAI.Title.Text, 1), detail.Text);
				// The window must hold the same SystemConnect object that was passed to the
				// handler.
				Assert.Same(sc, detail.ConnectData);

				// Hidden as MainForm switches screens: leaves CommSM.TCP's events and closes the
				// detail windows.
				screen.Visible = false;
				Assert.True(detail.IsDisposed);
			}
		}
	}
}
