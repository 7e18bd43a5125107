using System;
using System.Drawing;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;

namespace SX2000Utl
{
	/// <summary>
	/// Detail window of the remote microphones of one input unit (RM 1 to 8) or of the amplifiers
	/// of one output unit (AMP 1 to 8 and the standby amplifier). One column per RM or amplifier,
	/// one row per failure item.
	/// </summary>
	public class RMAmpState : SX2000Utl.StatusBaseForm
	{
		/// <summary>
		/// 表示対象
		/// </summary>
		public enum EnumUnitType : byte
		{
			/// <summary>RM of an input unit</summary>
			RM = 0,
			/// <summary>Amplifiers of an output unit</summary>
			AMP = 1
		}

		private ExGrid exGrid1;

		private EnumUnitType m_Type;
		/// <summary>ユニット番号</summary>
		private int m_No;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="type">RM or AMP</param>
		/// <param name="no">AI unit number for RM, AO unit number for AMP (0～)</param>
		public RMAmpState(EnumUnitType type, int no)
		{
			m_Type = type;
			m_No = no;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// RM: 8 remote microphones; AMP: 8 zone amplifiers and the standby amplifier.
			this.exGrid1 = StatusGrid.Create((m_Type == EnumUnitType.RM) ? 8 : 9, 80);
			this.exGrid1.Location = new Point(24, 24);
			this.exGrid1.RowHeadersWidth = 120;
			this.Controls.Add(this.exGrid1);
			this.Name = "RMAmpState";
			this.Text = "RMAmpState";
			this.VisibleChanged += new EventHandler(this.RMAmpState_VisibleChanged);
			this.ResumeLayout(false);
		}

		public override void DisplayStatus()
		{
			int col;

			if (m_Type == EnumUnitType.RM)
			{
				byte ufCon = m_Connect.AI[m_No].Link.Connect;
				for (col = 0; col < this.exGrid1.ColumnCount; col++)
				{
					RemotmicFailureStatus P = m_Failure.AI[m_No].RM[col];
					// Unconnected unit or unconfigured RM: every cell of the column is blank.
					byte con = (byte)((ufCon == 0) ? 0 : P.Configuration);
					SetCell(0, col, P.DispConnection, con);
					SetCell(1, col, P.DispMicElement, con);
					SetCell(2, col, P.DispMicConnector, con);
					SetCell(3, col, P.DispUnitPower, con);
					SetCell(4, col, P.DispTalkSwitch, con);
					SetCell(5, col, P.DispEmgSwitch, con);
					SetCell(6, col, P.DispOutput, con);
				}
			}
			else
			{
				byte ufCon = m_Connect.AO[m_No].Link.Connect;
				for (col = 0; col < this.exGrid1.ColumnCount; col++)
				{
					AmplifierFailureStatus P = m_Failure.AO[m_No].Amplifier[col];
					byte con = (byte)((ufCon == 0) ? 0 : P.Configuration);
					SetCell(0, col, P.DispConnection, con);
					SetCell(1, col, P.DispDCFuse, con);
					SetCell(2, col, P.DispOverheating, con);
					SetCell(3, col, P.DispAmpSpOutput, con);
					SetCell(4, col, P.DispLineReturn, con);
				}
			}
		}

		private void SetCell(int row, int col, byte sts, byte con)
		{
			this.SetStatusStatus(this.exGrid1.Rows[row].Cells[col], sts, con);
			this.SetStatusBackStyle(this.exGrid1.Rows[row].Cells[col], sts, con);
		}

		private void InitGrid()
		{
			SystemStatusRmAmpLang L = Language.Current.SysSts.UnitRmAmp;
			int i;

			this.exGrid1.Rows.Clear();
			if (m_Type == EnumUnitType.RM)
			{
				this.exGrid1.Font = L.gridRMCol.Font;
				for (i = 0; i < this.exGrid1.ColumnCount; i++)
				{
					this.exGrid1.Columns[i].HeaderText = string.Format(L.gridRMCol.Text, i + 1);
				}
				this.exGrid1.RowCount = 7;
				for (i = 0; i < this.exGrid1.RowCount; i++)
				{
					this.exGrid1.Rows[i].HeaderCell.Value = L.get_gridRMRow(i).Text;
				}
			}
			else
			{
				this.exGrid1.Font = L.gridAmpCol.Font;
				for (i = 0; i < this.exGrid1.ColumnCount - 1; i++)
				{
					this.exGrid1.Columns[i].HeaderText = string.Format(L.gridAmpCol.Text, i + 1);
				}
				this.exGrid1.Columns[this.exGrid1.ColumnCount - 1].HeaderText = L.gridAmpCol9.Text;
				this.exGrid1.RowCount = 5;
				for (i = 0; i < this.exGrid1.RowCount; i++)
				{
					this.exGrid1.Rows[i].HeaderCell.Value = L[i].Text;
				}
			}

			StatusGrid.FitSize(this.exGrid1);
			this.ClientSize = new Size(this.exGrid1.Right + 24, this.exGrid1.Bottom + 12 + this.pnlClose.Height);
		}

		/// <summary>
		/// The grid is rebuilt every time the window is shown, so language changes take effect on
		/// the next display.
		/// </summary>
		private void RMAmpState_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				SystemStatusRmAmpLang L = Language.Current.SysSts.UnitRmAmp;
				string format = (m_Type == EnumUnitType.RM) ? L.TitleRM.Text : L.TitleAmp.Text;
				Text = string.Format(format, m_No + 1);

				this.InitGrid();
				DisplayStatus();
			}
		}
	}
}
