/*
 * Shows the status of one audio input unit, selected by m_No (0-based), in five grids: unit
 * configuration, slot configuration, RM configuration, unit failure and RM failure, plus detail
 * buttons for DC power and RM. Each time the window becomes visible it takes texts and fonts from
 * the current language, rebuilds the grid rows with counts taken from m_Connect and m_Failure for
 * this unit, lays the sections out in two columns, and then fills the cells. Cell texts and
 * backgrounds are written by inherited helpers driven by setting, connect and status bytes; the
 * unit's Link.Setting or Link.Connect decides whether a cell shows the blank text. The detail
 * buttons raise a ShowStatus request for the DC power or RM view of the same unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;

namespace SX2000Utl
{
	/// <summary>
	/// 音声入力ユニットの状態表示画面クラス
	/// Detail window of one input unit: unit, slot and RM configuration, unit failure and RM
	/// failure, with detail buttons for the DC power and the RM status.
	/// </summary>
	public class AIUnitState : SX2000Utl.StatusBaseForm
	{
		private Label lblTitle1;
		private Label lblTitle2;
		private Label lblTitle3;
		private Label lblTitle4;
		private Label lblTitle5;
		private ExGrid exGrid1;
		private ExGrid exGrid2;
		private ExGrid exGrid3;
		private ExGrid exGrid4;
		private ExGrid exGrid5;
		private RoundButton btnDCPower;
		private RoundButton btnRM;

		/// <summary>
		/// ユニット番号
		/// </summary>
		private int m_No;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="no">ユニット番号 (0～)</param>
		public AIUnitState(int no)
		{
			// m_No indexes m_Connect.AI and m_Failure.AI in every display method, so it must be a
			// valid index into both.
			this.m_No = no;
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblTitle1 = StatusGrid.CreateTitle();
			this.lblTitle2 = StatusGrid.CreateTitle();
			this.lblTitle3 = StatusGrid.CreateTitle();
			this.lblTitle4 = StatusGrid.CreateTitle();
			this.lblTitle5 = StatusGrid.CreateTitle();
			this.exGrid1 = StatusGrid.Create(4, 90);		// ユニット構成
			this.exGrid2 = StatusGrid.Create(3, 90);		// スロット構成
			this.exGrid3 = StatusGrid.Create(4, 90);		// RM構成
			this.exGrid4 = StatusGrid.Create(2, 90);		// ユニット異常
			this.exGrid5 = StatusGrid.Create(2, 90);		// RM異常
			this.btnDCPower = StatusGrid.CreateDetailButton();
			this.btnRM = StatusGrid.CreateDetailButton();
			this.btnDCPower.Click += new EventHandler(this.btnDCPower_Click);
			this.btnRM.Click += new EventHandler(this.btnRM_Click);

			this.Controls.AddRange(new Control[] {
				this.lblTitle1, this.exGrid1, this.lblTitle2, this.exGrid2, this.lblTitle3, this.exGrid3,
				this.lblTitle4, this.exGrid4, this.btnDCPower, this.lblTitle5, this.exGrid5, this.btnRM });
			this.Name = "AIUnitState";
			this.Text = "AIUnitState";
			this.VisibleChanged += new EventHandler(this.AIUnitState_VisibleChanged);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// ステータス表示更新関数
		/// </summary>
		public override void DisplayStatus()
		{
			// Each call fills its own grid and expects InitGrid to have built the rows first; the
			// loops run over the grid rows, so they read only as many slots and RMs as InitGrid
			// created rows for.
			DisplayStatusUnitConfig();
			DisplayStatusSlotConfig();
			DisplayStatusRMConfig();
			DisplayStatusUnitFailure();
			DisplayStatusRMFailure();
		}

		/// <summary>
		/// 表示言語設定
		/// </summary>
		private void SetLang()
		{
			SystemStatusAILang lang = Language.Current.SysSts.UnitAI;

			// The unit number is shown 1-based: m_No 0 gives 1 in the title.
			this.Text = string.Format(lang.Title.Text, this.m_No + 1);
			this.lblTitle1.Text = lang.lblUnitConfig.Text;
			this.lblTitle1.Font = lang.lblUnitConfig.Font;
			this.lblTitle2.Text = lang.lblSlotConfig.Text;
			this.lblTitle2.Font = lang.lblSlotConfig.Font;
			this.lblTitle3.Text = lang.lblRMConfig.Text;
			this.lblTitle3.Font = lang.lblRMConfig.Font;
			this.lblTitle4.Text = lang.lblUnitFailure.Text;
			this.lblTitle4.Font = lang.lblUnitFailure.Font;
			this.lblTitle5.Text = lang.lblRMFailure.Text;
			this.lblTitle5.Font = lang.lblRMFailure.Font;

			this.btnDCPower.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnDCPower.Text = Language.Current.SysSts.btnDetail.Text;
			this.btnRM.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnRM.Text = Language.Current.SysSts.btnDetail.Text;
		}

		/// <summary>
		/// 項目初期化: headers and rows of the five grids, then the layout. The left column holds
		/// the unit, slot and unit failure grids, the right column the two RM grids.
		/// </summary>
		private void InitGrid()
		{
			SystemStatusAILang lang = Language.Current.SysSts.UnitAI;
			int i;

			// ユニット構成
			this.exGrid1.Font = lang.get_gridUnitConfCol(0).Font;
			for (i = 0; i < this.exGrid1.ColumnCount; i++)
			{
				this.exGrid1.Columns[i].HeaderText = lang.get_gridUnitConfCol(i).Text;
			}
			this.exGrid1.Rows.Clear();
			// Two rows: row 0 for the link state and version, row 1 for the unit type, as written
			// by DisplayStatusUnitConfig.
			this.exGrid1.RowCount = 2;
			for (i = 0; i < this.exGrid1.RowCount; i++)
			{
				this.exGrid1.Rows[i].HeaderCell.Value = lang.get_gridUnitConfRow(i).Text;
			}

			// スロット構成
			this.exGrid2.Font = lang.get_gridSlotConfCol(0).Font;
			for (i = 0; i < this.exGrid2.ColumnCount; i++)
			{
				this.exGrid2.Columns[i].HeaderText = lang.get_gridSlotConfCol(i).Text;
			}
			this.exGrid2.Rows.Clear();
			// The slot rows follow the slot array of this unit, with 1-based headers, so
			// DisplayStatusSlotConfig can index Slot by row.
			this.exGrid2.RowCount = m_Connect.AI[m_No].Slot.Length;
			for (i = 0; i < this.exGrid2.RowCount; i++)
			{
				this.exGrid2.Rows[i].HeaderCell.Value = string.Format(lang.gridSlotConfRow.Text, i + 1);
			}

			// RM構成
			this.exGrid3.Font = lang.get_gridRMConfCol(0).Font;
			for (i = 0; i < this.exGrid3.ColumnCount; i++)
			{
				this.exGrid3.Columns[i].HeaderText = lang.get_gridRMConfCol(i).Text;
			}
			this.exGrid3.Rows.Clear();
			// RM configuration rows are counted from m_Connect, while RM failure rows below are
			// counted from m_Failure; each display method reads only the source its grid was sized
			// from.
			this.exGrid3.RowCount = m_Connect.AI[m_No].RM.Length;
			for (i = 0; i < this.exGrid3.RowCount; i++)
			{
				this.exGrid3.Rows[i].HeaderCell.Value = string.Format(lang.gridRMConfRow.Text, i + 1);
			}

			// ユニット異常: DC power, SX link and analog link, in that order
			this.exGrid4.Font = lang.get_gridUnitFailureCol(0).Font;
			for (i = 0; i < this.exGrid4.ColumnCount; i++)
			{
				this.exGrid4.Columns[i].HeaderText = lang.get_gridUnitFailureCol(i).Text;
			}
			this.exGrid4.Rows.Clear();
			this.exGrid4.RowCount = 3;
			for (i = 0; i < this.exGrid4.RowCount; i++)
			{
				this.exGrid4.Rows[i].HeaderCell.Value = lang.get_gridUnitFailureRow(i).Text;
			}

			// RM異常
			this.exGrid5.Font = lang[0].Font;
			for (i = 0; i < this.exGrid5.ColumnCount; i++)
			{
				this.exGrid5.Columns[i].HeaderText = lang[i].Text;
			}
			this.exGrid5.Rows.Clear();
			this.exGrid5.RowCount = m_Failure.AI[m_No].RM.Length;
			for (i = 0; i < this.exGrid5.RowCount; i++)
			{
				this.exGrid5.Rows[i].HeaderCell.Value = string.Format(lang.gridRMFailureRow.Text, i + 1);
			}

			// レイアウト
			Point left = new Point(12, 9);
			left = PlaceSection(this.lblTitle1, this.exGrid1, null, left);
			left = PlaceSection(this.lblTitle2, this.exGrid2, null, left);
			left = PlaceSection(this.lblTitle4, this.exGrid4, this.btnDCPower, left);
			Point right = new Point(Math.Max(this.exGrid1.Right, this.btnDCPower.Right) + 24, 9);
			right = PlaceSection(this.lblTitle3, this.exGrid3, null, right);
			right = PlaceSection(this.lblTitle5, this.exGrid5, this.btnRM, right);

			int width = Math.Max(this.exGrid3.Right, this.btnRM.Right) + 24;
			// The client height covers the longer column plus the inherited close panel below it.
			int height = Math.Max(left.Y, right.Y) + this.pnlClose.Height;
			this.ClientSize = new Size(width, height);
		}

		/// <summary>
		/// Places a title with its grid below it and an optional detail button to the right of the
		/// grid's first row, and returns the position for the next section.
		/// </summary>
		private Point PlaceSection(Label title, ExGrid grid, RoundButton button, Point pos)
		{
			// The grid is fitted first because its Right and Bottom place the button and the next
			// section. Example: pos (12, 9) with a 20 px title puts the grid at (24, 33), and the
			// next section starts 12 px below the grid.
			StatusGrid.FitSize(grid);
			title.Location = pos;
			grid.Location = new Point(pos.X + 12, pos.Y + title.Height + 4);
			if (button != null)
			{
				// The button lines up with the first data row, just under the column headers.
				button.Location = new Point(grid.Right + 12, grid.Top + grid.ColumnHeadersHeight);
			}
			return new Point(pos.X, grid.Bottom + 12);
		}

		/// <summary>
		/// ユニット種別の表示 (0: SX-2000AI, 1: SX-2100AI)
		/// </summary>
		private void SetStatusType(DataGridViewCell cell, byte sts, byte Connect)
		{
			// A zero connect byte shows the blank text whatever the type byte holds.
			if (Connect == 0)
			{
				cell.Value = Language.Current.SysSts.StatusBlank.Text;
				return;
			}

			switch (sts)
			{
				case 0:
					cell.Value = Language.Current.Comm.SX2000AI.Text;
					break;
				case 1:
					cell.Value = Language.Current.Comm.SX2100AI.Text;
					break;
				default:
					cell.Value = Language.Current.SysSts.StatusUnknown.Text;
					break;
			}
		}

		/// <summary>
		/// スロットのモジュール種別の表示: 0 means no module (an all-zero status is "nothing
		/// configured"), n the module type n-1 of SystemStatusLang.get_StatusSlotType.
		/// </summary>
		private void SetStatusSlot(DataGridViewCell cell, byte sts, byte Connect)
		{
			// Example: sts 3 shows slot type entry 2.
			if (Connect == 0)
				cell.Value = Language.Current.SysSts.StatusBlank.Text;
			else if (sts == 0)
				cell.Value = Language.Current.SysSts.StatusNone.Text;
			else
				cell.Value = Language.Current.SysSts.get_StatusSlotType(sts - 1).Text;
		}

		/// <summary>
		/// RMの設定/接続の表示; extension units are added as "+Ext{n}".
		/// </summary>
		private void SetStatusRM(DataGridViewCell cell, string text, byte ext, byte Connect)
		{
			if (Connect == 0)
			{
				cell.Value = Language.Current.SysSts.StatusBlank.Text;
				return;
			}
			// A non-zero extension count is appended through the language format to the setting or
			// connect text.
			if (ext != 0)
			{
				text += string.Format(Language.Current.SysSts.StatusRMExt.Text, ext);
			}
			cell.Value = text;
		}

		/// <summary>
		/// ユニット構成のステータス表示, as in AOUnitState.
		/// </summary>
		private void DisplayStatusUnitConfig()
		{
			AIConnect Src = m_Connect.AI[this.m_No];
			bool isError = Src.Link.IsError;

			SetStatusSet(this.exGrid1.Rows[0].Cells[0], Src.Link.Setting, 1);
			SetStatusBackStyle(this.exGrid1.Rows[0].Cells[0], isError, 1);
			SetStatusConnect(this.exGrid1.Rows[0].Cells[1], Src.Link.Connect, 1);
			SetStatusBackStyle(this.exGrid1.Rows[0].Cells[1], isError, 1);
			SetStatusLink(this.exGrid1.Rows[0].Cells[2], Src.Link.Link);
			SetStatusBackStyle(this.exGrid1.Rows[0].Cells[2], isError, 1);
			// The version is shown when the unit is connected or its Link value is 3; for example
			// Connect 0 with Link 3 still passes 1. Its background uses Link == 3 as the error
			// flag instead of isError.
			SetStatusVer(this.exGrid1.Rows[0].Cells[3], Src.ver, (byte)(((Src.Link.Connect == 1) || (Src.Link.Link == 3)) ? 1 : 0));
			SetStatusBackStyle(this.exGrid1.Rows[0].Cells[3], Src.Link.Link == 3, 1);

			byte sts = Src.Type.Status;
			// The setting column is blanked by Link.Setting and the connect column by
			// Link.Connect, while every background depends on Link.Connect.
			SetStatusType(this.exGrid1.Rows[1].Cells[0], Src.Type.Setting, Src.Link.Setting);
			SetStatusBackStyle(this.exGrid1.Rows[1].Cells[0], sts, Src.Link.Connect);
			SetStatusType(this.exGrid1.Rows[1].Cells[1], Src.Type.Connect, Src.Link.Connect);
			SetStatusBackStyle(this.exGrid1.Rows[1].Cells[1], sts, Src.Link.Connect);
			SetStatusCorrect(this.exGrid1.Rows[1].Cells[2], sts, Src.Link.Connect);
			SetStatusBackStyle(this.exGrid1.Rows[1].Cells[2], sts, Src.Link.Connect);
			// Row 1 has no version, so its last cell is cleared.
			this.exGrid1.Rows[1].Cells[3].Value = "";
		}

		/// <summary>
		/// スロット構成のステータス表示
		/// </summary>
		private void DisplayStatusSlotConfig()
		{
			AIConnect AI = m_Connect.AI[this.m_No];

			for (int i = 0; i < this.exGrid2.RowCount; i++)
			{
				byte sts = AI.Slot[i].Status;
				SetStatusSlot(this.exGrid2.Rows[i].Cells[0], AI.Slot[i].Setting, AI.Link.Setting);
				SetStatusBackStyle(this.exGrid2.Rows[i].Cells[0], sts, AI.Link.Connect);
				SetStatusSlot(this.exGrid2.Rows[i].Cells[1], AI.Slot[i].Connect, AI.Link.Connect);
				SetStatusBackStyle(this.exGrid2.Rows[i].Cells[1], sts, AI.Link.Connect);
				SetStatusCorrect(this.exGrid2.Rows[i].Cells[2], sts, AI.Link.Connect);
				SetStatusBackStyle(this.exGrid2.Rows[i].Cells[2], sts, AI.Link.Connect);
			}
		}

		/// <summary>
		/// RM構成のステータス表示
		/// </summary>
		private void DisplayStatusRMConfig()
		{
			AIConnect AI = m_Connect.AI[this.m_No];

			for (int i = 0; i < this.exGrid3.RowCount; i++)
			{
				RMConnect rm = AI.RM[i];
				byte sts = rm.Status;
				SetStatusRM(this.exGrid3.Rows[i].Cells[0], Language.Current.SysSts.get_StatusSet(rm.Connect.Setting).Text, rm.ExtNum.Setting, AI.Link.Setting);
				SetStatusBackStyle(this.exGrid3.Rows[i].Cells[0], sts, AI.Link.Connect);
				SetStatusRM(this.exGrid3.Rows[i].Cells[1], Language.Current.SysSts.get_StatusConnect(rm.Connect.Connect).Text, rm.ExtNum.Connect, AI.Link.Connect);
				SetStatusBackStyle(this.exGrid3.Rows[i].Cells[1], sts, AI.Link.Connect);
				SetStatusCorrect(this.exGrid3.Rows[i].Cells[2], sts, AI.Link.Connect);
				SetStatusBackStyle(this.exGrid3.Rows[i].Cells[2], sts, AI.Link.Connect);
				// The version is shown only for a connected RM of a connected unit.
				SetStatusVer(this.exGrid3.Rows[i].Cells[3], rm.ver, (byte)((AI.Link.Connect != 0) ? rm.Connect.Connect : 0));
			}
		}

		/// <summary>
		/// ユニットの状態のステータス表示
		/// </summary>
		private void DisplayStatusUnitFailure()
		{
			AIConnect AI = m_Connect.AI[this.m_No];
			AIFailureStatus sts = m_Failure.AI[this.m_No];
			byte setting = AI.Link.Setting;
			byte connect = AI.Link.Connect;
			byte status;

			// ＤＣ電源
			status = sts.DCPower.DispStatus;
			SetStatusUsed(this.exGrid4.Rows[0].Cells[0], sts.DCPower.Configuration, setting);
			SetStatusBackStyle(this.exGrid4.Rows[0].Cells[0], status, connect);
			SetStatusStatus(this.exGrid4.Rows[0].Cells[1], status, connect);
			SetStatusBackStyle(this.exGrid4.Rows[0].Cells[1], status, connect);

			// ＳＸリンク
			status = sts.SXLink.DispStatus;
			SetStatusUsed(this.exGrid4.Rows[1].Cells[0], sts.SXLink.Configuration, setting);
			SetStatusBackStyle(this.exGrid4.Rows[1].Cells[0], status, connect);
			// The SX link row writes its status with SetStatusSXLink instead of SetStatusStatus.
			SetStatusSXLink(this.exGrid4.Rows[1].Cells[1], status, connect);
			SetStatusBackStyle(this.exGrid4.Rows[1].Cells[1], status, connect);

			// アナログリンク
			status = sts.AnalogLink.DispStatus;
			SetStatusUsed(this.exGrid4.Rows[2].Cells[0], sts.AnalogLink.Configuration, setting);
			SetStatusBackStyle(this.exGrid4.Rows[2].Cells[0], status, connect);
			SetStatusStatus(this.exGrid4.Rows[2].Cells[1], status, connect);
			SetStatusBackStyle(this.exGrid4.Rows[2].Cells[1], status, connect);
		}

		/// <summary>
		/// RMの状態のステータス表示
		/// </summary>
		private void DisplayStatusRMFailure()
		{
			AIConnect AI = m_Connect.AI[this.m_No];
			AIFailureStatus sts = m_Failure.AI[this.m_No];
			byte setting = AI.Link.Setting;
			byte connect = AI.Link.Connect;

			for (int i = 0; i < this.exGrid5.RowCount; i++)
			{
				byte status = sts.RM[i].DispStatus;
				SetStatusUsed(this.exGrid5.Rows[i].Cells[0], sts.RM[i].Configuration, setting);
				SetStatusBackStyle(this.exGrid5.Rows[i].Cells[0], status, connect);
				SetStatusStatus(this.exGrid5.Rows[i].Cells[1], status, connect);
				SetStatusBackStyle(this.exGrid5.Rows[i].Cells[1], status, connect);
			}
		}

		private void btnDCPower_Click(object sender, EventArgs e)
		{
			// The detail view is requested for the same unit number; the last argument is 0 for
			// both buttons.
			raise_ShowStatus(this, EnumStatusKind.DCPowerAI, m_No, 0);
		}

		private void btnRM_Click(object sender, EventArgs e)
		{
			raise_ShowStatus(this, EnumStatusKind.RM, m_No, 0);
		}

		/// <summary>
		/// Texts and rows are rebuilt each time the window is shown, as in AOUnitState.
		/// </summary>
		private void AIUnitState_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding does nothing; on showing, SetLang and InitGrid must run before DisplayStatus,
			// which writes into the rows InitGrid creates.
			if (this.Visible)
			{
				this.SetLang();
				this.InitGrid();
				this.DisplayStatus();
			}
		}
	}
}
