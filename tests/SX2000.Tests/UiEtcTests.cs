using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;
using SX2000Priority;
using SX2000Surveil;
using Xunit;
using static SX2000.Tests.Screens;

namespace SX2000.Tests
{
	// The screens read the static CurrentDatas.SM, so these tests share the sequential collection.
	[Collection("WinForms")]
	public class UiEtcTests
	{
		[Fact]
		public void Surveillance_TickingSMCheck_SetsSMSurveilFlag()
		{
			CurrentDatas.SM = new SX2000SM();
			using (UctlSurvSetting screen = new UctlSurvSetting())
			using (Host(screen))
			{
				ExGrid grid = Find<ExGrid>(screen, "exGridSM");					// the SM row
				grid.Rows[0].Cells[7].Value = true;								// control input 2
				Assert.Equal(1, CurrentDatas.SM.Surveil.get_SMInfo(7));
				Assert.True(CurrentDatas.SM.Surveil.Editing);

				// ALL turns every check on while some are off
				typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(Find<Control>(screen, "rBtnSM"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				for (int i = 0; i < 14; i++)
					Assert.Equal(1, CurrentDatas.SM.Surveil.get_SMInfo(i));
			}
		}

		[Fact]
		public void Priority_RaisingEVPriority_ReordersSortDisp()
		{
			SX2000SM sm = new SX2000SM();
			sm.Basic.CommonEmer = 1;											// SortDisp lists EV messages only then
			for (int i = 0; i < 2; i++)
			{
				EvMessage msg = sm.Config.EvMsg[i];
				msg.Path = "EvMsg00" + (i + 1) + ".wav";
				msg.Type = EnumEvType.Alart;
				msg.Priority = 140 + i * 20;									// EV 1: 140, EV 2: 160
			}
			sm.Config.AI.Count = 1;
			sm.Config.AI[0].set_Modules(0, EnumModule.SX200RM);
			sm.Config.AI[0].set_Units(0, 0, new RM200S { Enabled = true });	// an RM on AI1 channel 1
			sm.Config.AI[0].set_PriInfo(0, 150);
			CurrentDatas.SM = sm;
			using (SortDisp sort = new SortDisp())
			using (Host(sort))
			{
				ExGrid sorted = Find<ExGrid>(sort, "exGrid");
				Assert.Equal("EV 1", sorted.Rows[0].Cells[0].Value);
				Assert.Equal(Language.Current.Priority.get_exGridAI(6).Text + "1", sorted.Rows[1].Cells[0].Value);

				using (PrioritySetting screen = new PrioritySetting())
				using (Host(screen))
				{
					ExGrid grid = Find<ExGrid>(screen, "exGridSM");
					grid.Rows[1].Cells[3].Value = 1;							// EV 2: second item = 130
					Assert.Equal(130, sm.Config.EvMsg[1].Priority);
				}

				sort.Visible = false;											// shown again, as the button does
				sort.Visible = true;
				Assert.Equal("EV 2", sorted.Rows[0].Cells[0].Value);
				Assert.Equal("130", sorted.Rows[0].Cells[3].Value);
			}
		}
	}
}
