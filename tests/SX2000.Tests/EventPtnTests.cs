/*
 * Drives the event and pattern screens over the static CurrentDatas.SM. Grid cells are set or
 * clicked, and the tests check what lands in the SM's event and pattern data. They also check cell
 * colours, copy and paste between patterns, repainting after the data is replaced, and refusal of
 * a BGM source over the limit. LeftClick raises the mouse-click handling the buttons use.
 * CloseDialogs runs an action and closes and counts the modal boxes it opens.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;
using SX2000Event;
using SX2000Ptn;
using Xunit;
using static SX2000.Tests.Screens;

namespace SX2000.Tests
{
	// The screens read the static CurrentDatas.SM, so these tests share the sequential collection.
	[Collection("WinForms")]
	public class EventPtnTests
	{
		/// <summary>A left click, as the copy and paste buttons receive it.</summary>
		static void LeftClick(Control button)
		{
			// OnMouseClick is protected, hence the reflection. Raising it reaches handlers bound
			// to MouseClick, which a Click alone does not raise.
			typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
		}

		/// <summary>Runs the action, closing each modal box it opens; returns how many there were.</summary>
		static int CloseDialogs(Action action)
		{
			int count = 0;
			using (Timer timer = new Timer())
			{
				// A WinForms timer ticks on the UI thread, including inside a modal box's message
				// loop. That lets it close the box while the action is still blocked showing it.
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// Each tick closes at most one modal form. A second box is closed on a later
					// tick and counted separately.
					foreach (Form form in Application.OpenForms)
					{
						if (form.Modal)
						{
							count++;
							form.Close();
							break;
						}
					}
				};
				timer.Start();
				// The timer is disposed once the action returns, so boxes opened afterwards are
				// not closed.
				action();
			}
			return count;
		}

		[Fact]
		public void SMEvent_ChoosingAFunction_StoresItInTheEventData()
		{
			CurrentDatas.SM = new SX2000SM();
			using (EvtItemsSMCtrl items = new EvtItemsSMCtrl(CurrentDatas.SM))
			using (UctlSMCtrlInEv screen = new UctlSMCtrlInEv())
			using (Host(screen))
			{
				// At least two valid functions are needed for the index 1 written below.
				Assert.True(items.ValidFuncCodes.Count > 1);
				ExGrid grid = Find<ExGrid>(screen, "exGridCntlIn");

				// The function cell holds an index into the item list. The screen stores items[1]
				// as the function, and the function's first contents as the detail.
				grid.Rows[2].Cells[1].Value = 1;								// control input 3: second function
				EvtFuncKey key = CurrentDatas.SM.Event.SM[2];
				Assert.Equal(items[1], key.Function);
				Assert.Equal((short)items.InitialContents1(key.Function), key.Detail);

				grid.Rows[2].Cells[0].Value = "Door";
				// The name column writes into the configuration's control-input names, not into
				// the event data.
				Assert.Equal("Door", CurrentDatas.SM.Config.get_CIN(2));
			}
		}

		[Fact]
		public void ZonePattern_ClickCellAndHeader_ThenCopyAndPaste()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			CurrentDatas.SM = sm;
			// CopyClear empties the copy buffer, so the paste uses only what this test copies.
			CurrentDatas.CopyClear();
			using (ZonePtn screen = new ZonePtn())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridPtn");
				ExGridRoundButtonCell cell = (ExGridRoundButtonCell)grid.Rows[0].Cells[2];

				ClickGrid(grid, 2, 0);											// pattern 1: AO1 zone 3
				Assert.True(ZoneBits.IsON(sm.Pattern.Zone[0].get_Pattern(0), 2));
				// Orange marks an on cell and LightGray an off one, as the later asserts also
				// check.
				Assert.Equal(Color.Orange, cell.ControlBackColor);
				// A row of -1 clicks the heading, so pattern 1 gains zone 5 as well, and the copy
				// holds two zones.
				ClickGrid(grid, 4, -1);											// the zone 5 heading
				Assert.True(ZoneBits.IsON(sm.Pattern.Zone[0].get_Pattern(0), 4));

				LeftClick(Find<Control>(screen, "btnCopy"));
				// Changing the number repaints the same cells for pattern 4, which is still empty.
				Find<ComboBox>(screen, "cmbNum").SelectedIndex = 3;				// pattern 4 shows off
				Assert.Equal(Color.LightGray, cell.ControlBackColor);
				LeftClick(Find<Control>(screen, "btnPast"));

				// Paste writes pattern 1's bits into pattern 4, which is Zone[3].
				Assert.Equal(sm.Pattern.Zone[0].get_Pattern(0), sm.Pattern.Zone[3].get_Pattern(0));
				Assert.Equal(Color.Orange, cell.ControlBackColor);
			}
		}

		[Fact]
		public void AIEvent_AContentsListIsChosenByEditingItsCell()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			sm.Config.AI.Count = 1;
			sm.Pattern.Zone[0].set_Pattern(0, ZoneBits.ON(EnumZoneBits.ALLOFF, 0));	// a zone pattern to choose
			CurrentDatas.SM = sm;
			using (EvtItemsCtrl items = new EvtItemsCtrl(sm))
			using (UctlAICtrlInEv screen = new UctlAICtrlInEv())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridCntlIn");
				// The function cell takes the index of VolumePulse within the valid codes, not the
				// code itself.
				grid.Rows[0].Cells[1].Value = items.ValidFuncCodes.IndexOf((byte)EvtItemsBase.FUNCTION.VolumePulse);	// control input 1

				grid.CurrentCell = grid.Rows[0].Cells[2];						// entering the cell opens its list
				// The contents cell edits through a ComboBox. Choosing index 1 and ending the edit
				// stores the matching detail.
				Assert.IsAssignableFrom<ComboBox>(grid.EditingControl).SelectedIndex = 1;
				grid.EndEdit();

				EvtFuncKey key = sm.Event.AI[0][0];
				// The stored detail must map back to contents index 1 for that function.
				Assert.Equal(1, items.IndexOfContents1(key.Function, key.Detail));
			}
		}

		[Fact]
		public void CIEvent_NewDataWithoutCI_StillPaintsTheGrid()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 1;
			// One enabled CI sits in slot 0 of AO1, and UpdateCIList registers it for the CI event
			// screen.
			sm.Config.AO[0][0] = new SX2000CI { Enabled = true };
			sm.Config.UpdateCIList();
			sm.Pattern.Zone[0].set_Pattern(0, ZoneBits.ON(EnumZoneBits.ALLOFF, 0));
			CurrentDatas.SM = sm;
			using (UctlCICtrlInEv screen = new UctlCICtrlInEv())
			using (Host(screen))
			using (Bitmap bitmap = new Bitmap(800, 600))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridCntlIn");
				grid.Rows[0].Cells[1].Value = 1;								// control input 1: a function with contents
				grid.Rows[0].Cells[2].Value = 0;

				// SMClear replaces the data while the page is hidden, so the contents chosen above
				// belong to data that is gone.
				screen.Visible = false;											// File > New while the page shows
				CurrentDatas.SMClear();
				screen.Visible = true;

				// Drawing forces the cells to format their values against the new data.
				grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 800, 600));
				Assert.Equal("", Convert.ToString(grid.Rows[0].Cells[2].FormattedValue));	// no text of the old data's list
			}
		}

		[Fact]
		public void BGMPattern_OneSourceOverBGM_SOUND_MAX_IsRefused()
		{
			SX2000SM sm = new SX2000SM();
			sm.Config.AO.Count = 3;
			sm.Config.AI.Count = 3;
			// Every AI gets four D921F modules with all channels set to BGM, so enough BGM sources
			// exist to fill the pattern.
			for (int ai = 0; ai < 3; ai++)
			{
				for (int md = 0; md < 4; md++)
					sm.Config.AI[ai].set_Modules(md, EnumModule.D921F);
				for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
					sm.Config.AI[ai].set_Types(ch, EnumSoundClass.BGM);
			}
			// pattern 1 already sends the most sources allowed, one per zone
			for (int i = 0; i < SX2000DEF.BGM_SOUND_MAX; i++)
				sm.Pattern.BGM[0][i / 8, i % 8] = new PtnAICHZone((byte)(i / 8 + 1), (byte)(i % 8 + 1));
			CurrentDatas.SM = sm;
			using (BGMPtn screen = new BGMPtn())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridPtn");
				// Selecting list index BGM_SOUND_MAX picks a source beyond those pattern 1 already
				// uses.
				Find<ComboBox>(screen, "cmbSound").SelectedIndex = SX2000DEF.BGM_SOUND_MAX;	// a further source

				int boxes = CloseDialogs(delegate { ClickGrid(grid, 0, 4); });				// AO3 zone 1

				// Exactly one box opens, the refusal, and nothing is stored.
				Assert.Equal(1, boxes);
				// Slot [2, 0] is AO3 zone 1. The fill above puts AI i / 8 + 1 channel i % 8 + 1 at
				// [i / 8, i % 8]; e.g. i = 9 puts AI2 channel 2 into AO2 zone 2. This slot must
				// stay empty.
				Assert.Equal(0, sm.Pattern.BGM[0][2, 0].AI);
				Assert.Equal(SX2000DEF.BGM_SOUND_MAX, sm.GetBGMPtnSoundCount(1));
				Assert.Equal("", ((ExGridRoundButtonCell)grid.Rows[5].Cells[0]).Text);
			}
		}
	}
}
