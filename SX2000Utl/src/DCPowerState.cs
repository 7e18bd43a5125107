/*
 * Shows DC power failure flags for one monitored unit, one flag per row in a single-column grid.
 * The constructor records the unit type and number. Each time the form becomes visible, the
 * VisibleChanged handler sets the title, then InitGrid builds the rows (4 for SM, 6 for AI/AO) and
 * sizes the grid and window to fit, and then DisplayStatus fills each row. DisplayStatus reads the
 * shared m_Failure and m_Connect data and passes each flag, with a connection-adjusted state, to
 * SetStatusStatus and SetStatusBackStyle. InitGrid must run first, because DisplayStatus addresses
 * rows by fixed index.
 */
namespace SX2000Utl
{
	using SX2000Data;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// DCpower failure information display form
	/// </summary>
	public class DCPowerState : StatusBaseForm
	{
		/// <summary>
		/// Monitoring unit type
		/// </summary>
		public enum EnumUnitType : byte
		{
			/// <summary>Server module</summary>
			SM = 0,
			/// <summary>Hold/process unit</summary>
			AI = 1,
			/// <summary>Monitoring output unit</summary>
			AO = 2
		}

		#region @PDrawParts
		private SX2000Ctrl.ExGrid exGrid1;
		private global::SX2000Ctrl.ExGridExTextBoxColumn Column1;
		#endregion

		private System.ComponentModel.Container components;

		/// <summary>Monitoring unit type</summary>
		private EnumUnitType m_Type;
		/// <summary>Unit number</summary>
		private int			m_No;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">Monitoring unit type</param>
		/// <param name="no">Unit number</param>
		public DCPowerState(EnumUnitType type, int no)
		{
			m_Type = type;
			m_No   = no;
			InitializeComponent();
		}

		/// <summary>
		/// m_No keeps its default of 0, so the title shows unit number 1.
		/// </summary>
		public DCPowerState()
		{
			m_Type = EnumUnitType.SM;

			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewColumn[] dataGridViewColumns;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.exGrid1 = new SX2000Ctrl.ExGrid();
			this.Column1 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnlClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlClose
			// 
			this.pnlClose.Location = new System.Drawing.Point(0, 223);
			this.pnlClose.Size = new System.Drawing.Size(342, 65);
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Times New Roman", 8F);
			this.btnClose.Location = new System.Drawing.Point(133, 25);
			// 
			// exGrid1
			// 
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToResizeColumns = false;
			this.exGrid1.AllowUserToResizeRows = false;
			this.exGrid1.BackgroundColor = System.Drawing.Color.White;
			this.exGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGrid1.ColumnHeadersHeight = 20;
			this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewColumns = new System.Windows.Forms.DataGridViewColumn[] {
            ((System.Windows.Forms.DataGridViewColumn)(this.Column1))};
			this.exGrid1.Columns.AddRange(dataGridViewColumns);
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle8;
			this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid1.Enabled = false;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = System.Drawing.Color.Black;
			this.exGrid1.Location = new System.Drawing.Point(24, 24);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 20;
			this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new System.Drawing.Size(200, 175);
			this.exGrid1.TabIndex = 0;
			// 
			// Column1
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle10;
			this.Column1.HeaderText = "Status";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DCPowerState
			// 
			this.ClientSize = new System.Drawing.Size(342, 288);
			this.Controls.Add(this.exGrid1);
			this.Location = new System.Drawing.Point(133, 25);
			this.Name = "DCPowerState";
			this.Text = "DCPowerState";
			this.VisibleChanged += new System.EventHandler(this.DCPowerState_VisibleChanged);
			this.Controls.SetChildIndex(this.pnlClose, 0);
			this.Controls.SetChildIndex(this.exGrid1, 0);
			this.pnlClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Picks the failure record and connection state for the configured unit, then writes each
		/// flag into its fixed row.
		/// </summary>
		public override void DisplayStatus()
		{
			int rowCon;
			DCPowerFailureStatus P = default(DCPowerFailureStatus);
			byte ufCon = 0;
			byte con;

			switch( m_Type )
			{

			case EnumUnitType.SM:
				P     = m_Failure.SM.DCPower;
				// SM has no link flag, so its session mode stands in: None gives 0 and any other
				// mode gives 1.
				ufCon = (byte)(((FrmMainForm.EnumSessionMode)m_Connect.SM.Mode == FrmMainForm.EnumSessionMode.None) ? 0 : 1);
				// An unconnected unit always shows state 0, whatever its Configuration holds.
				con   = (byte)( (ufCon == 0)? 0 : P.Configuration );
				break;

			case EnumUnitType.AI:
				P     = m_Failure.AI[m_No].DCPower;
				ufCon = m_Connect.AI[m_No].Link.Connect;
				con   = (byte)( (ufCon == 0)? 0 : P.Configuration );
				break;

			case EnumUnitType.AO:
				P     = m_Failure.AO[m_No].DCPower;
				ufCon = m_Connect.AO[m_No].Link.Connect;
				con   = (byte)( (ufCon == 0)? 0 : P.Configuration );
				break;

			// The default case leaves P at its default value and con at 0.
			default:
				con   = 0;
				break;
			}

			// Rows 0 to 3 hold the flags shared by every unit type.
			this.SetStatusStatus(     this.exGrid1.Rows[0].Cells[0], P.DispDCPowerA, con );
			this.SetStatusBackStyle(  this.exGrid1.Rows[0].Cells[0], P.DispDCPowerA, con );
			this.SetStatusStatus(     this.exGrid1.Rows[1].Cells[0], P.DispDCPowerB,   con );
			this.SetStatusBackStyle(  this.exGrid1.Rows[1].Cells[0], P.DispDCPowerB,   con );
			this.SetStatusStatus(     this.exGrid1.Rows[2].Cells[0], P.DispDCFuseA,    con );
			this.SetStatusBackStyle(  this.exGrid1.Rows[2].Cells[0], P.DispDCFuseA,    con );
			this.SetStatusStatus(     this.exGrid1.Rows[3].Cells[0], P.DispDCFuseB,    con );
			this.SetStatusBackStyle(  this.exGrid1.Rows[3].Cells[0], P.DispDCFuseB,    con );

			// Rows 4 and 5 exist only for AI and AO, whose grid has 6 rows.
			if( m_Type != EnumUnitType.SM )
			{
				// For AI/AO, a connected unit with a nonzero flag forces state 1 even when the
				// configuration is 0. For example, ufCon=1, Configuration=0 and DispUnitStart=2
				// give rowCon=1. Otherwise the row follows con.
				rowCon = (ufCon != 0 && P.DispUnitStart != 0)? 1 : con;
				this.SetStatusStatus(     this.exGrid1.Rows[4].Cells[0], P.DispUnitStart, (byte)rowCon );
				this.SetStatusBackStyle(  this.exGrid1.Rows[4].Cells[0], P.DispUnitStart, (byte)rowCon );

				rowCon = (ufCon != 0 && P.DispPCBPower != 0)? 1 : con;
				this.SetStatusStatus(     this.exGrid1.Rows[5].Cells[0], P.DispPCBPower, (byte)rowCon );
				this.SetStatusBackStyle(  this.exGrid1.Rows[5].Cells[0], P.DispPCBPower, (byte)rowCon );
			}
		}


		private void InitGrid()
		{
			int row;
			int col;

			SystemStatusDCLang L = Language.Current.SysSts.DCPower;

			// 列ヘッダ
			this.exGrid1.Font = L.gridStatusCol.Font;
			this.exGrid1.Columns[0].HeaderText = L.gridStatusCol.Text;

			// 行ヘッダ作成
			this.exGrid1.Rows.Clear();
			// This count must match the row indexes DisplayStatus writes to, or those writes go
			// past the last row.
			this.exGrid1.RowCount = ( (m_Type == EnumUnitType.SM)? 4 : 6);

			for( row = 0; row < this.exGrid1.RowCount; row++ )
			{
				// Row headers come from the language table in row order, so entry n labels row n.
				this.exGrid1.Rows[row].HeaderCell.Value = L[row].Text;
			}

			// The size starts at the header width and height, then adds visible columns and rows.
			// For example, SM with 20-pixel rows gives a height of 20 + 4×20 = 100.
			System.Drawing.Size size = new Size( this.exGrid1.RowHeadersWidth, this.exGrid1.ColumnHeadersHeight );

			// グリッドサイズ
			for( col = 0; col < this.exGrid1.ColumnCount; col++ )
			{
				if( this.exGrid1.Columns[col].Visible )
				{
					size.Width    += this.exGrid1.Columns[col].Width;
				}
			}

			for( row = 0; row < this.exGrid1.RowCount; row++ )
			{
				if( this.exGrid1.Rows[row].Visible )
				{
					size.Height    += this.exGrid1.Rows[row].Height;
				}
			}

			this.exGrid1.Size = size;
			this.PerformLayout();

			// ウィンドウサイズ
			int hdrHeight = SystemInformation.BorderSize.Height +  this.exGrid1.Height + this.pnlClose.Height +  this.exGrid1.Top;
			Size = new System.Drawing.Size(Width, hdrHeight + SystemInformation.CaptionHeight + 10);
		}

		private void DCPowerState_VisibleChanged(object sender, System.EventArgs e)
		{
			if( Visible )
			{
				string format = Language.Current.SysSts.DCPower.get_Title((byte)m_Type).Text;
				// The unit number is shown 1-based, so m_No 0 appears as 1 in the title format.
				Text = string.Format(format, m_No+1);

				// 画面作成
				this.InitGrid();

				// 表示
				DisplayStatus();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally block makes sure base.Dispose still runs if disposing the components
				// throws.
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
	}
}
