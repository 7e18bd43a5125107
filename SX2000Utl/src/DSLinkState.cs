/*
 * Shows the DS link failure status of the server module or of one monitoring output unit in a grid
 * with one column per link and five status rows. Each time the form becomes visible, the handler
 * sets the title from the language table, rebuilds the headers and rows in InitGrid, and then
 * calls DisplayStatus. DisplayStatus reads the failure and connection data held in m_Failure and
 * m_Connect. InitGrid must run first, because the rows DisplayStatus writes exist only after it.
 */
namespace SX2000Utl
{
	using SX2000Data;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// DSリンク故障情報表示フォーム
	/// </summary>
	public class DSLinkState : StatusBaseForm
	{
		/// <summary>
		/// 監視ユニット種別
		/// </summary>
		public enum EnumUnitType : byte
		{
			/// <summary>サーバモジュール</summary>
			SM = 0,
			/// <summary>監視出力ユニット</summary>
			AO = 1
		}

		#region @PDrawParts
		private SX2000Ctrl.ExGrid exGrid1;
		private global::SX2000Ctrl.ExGridExTextBoxColumn Column1;
		private global::SX2000Ctrl.ExGridExTextBoxColumn Column2;
		#endregion

		private System.ComponentModel.Container components;

		/// <summary>監視ユニット種別</summary>
		private EnumUnitType m_Type;
		/// <summary>ユニット番号</summary>
		private int m_No;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="type">監視ユニット種別</param>
		/// <param name="no">ユニット番号</param>
		public DSLinkState(EnumUnitType type, int no)
		{
			// m_No indexes the m_Failure.AO and m_Connect.AO arrays in DisplayStatus, so for AO it
			// must be a valid array index.
			m_Type = type;
			m_No   = no;
			InitializeComponent();
		}

		/// <summary>
		/// m_No stays 0 here, so the title shows unit 1.
		/// </summary>
		public DSLinkState()
		{
			m_Type = EnumUnitType.SM;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewColumn[] dataGridViewColumns;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			this.exGrid1 = new SX2000Ctrl.ExGrid();
			this.Column1 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column2 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnlClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlClose
			// 
			this.pnlClose.Location = new System.Drawing.Point(0, 150);
			this.pnlClose.Size = new System.Drawing.Size(342, 65);
			this.pnlClose.TabIndex = 1;
			// 
			// btnClose
			// 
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
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle27.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
			this.exGrid1.ColumnHeadersHeight = 20;
			this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewColumns = new System.Windows.Forms.DataGridViewColumn[] {
            ((System.Windows.Forms.DataGridViewColumn)(this.Column1)),
            ((System.Windows.Forms.DataGridViewColumn)(this.Column2))};
			this.exGrid1.Columns.AddRange(dataGridViewColumns);
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle28.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle28;
			this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid1.Enabled = false;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = System.Drawing.Color.Black;
			this.exGrid1.Location = new System.Drawing.Point(24, 24);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle29.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle29.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle29.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
			this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 20;
			this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new System.Drawing.Size(300, 120);
			this.exGrid1.TabIndex = 0;
			// 
			// Column1
			// 
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle30;
			this.Column1.HeaderText = "DS LINK1";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle31;
			this.Column2.HeaderText = "DS LINK2";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DSLinkState
			// 
			this.ClientSize = new System.Drawing.Size(348, 215);
			this.Controls.Add(this.exGrid1);
			this.Name = "DSLinkState";
			this.Text = "DSLinkState";
			this.VisibleChanged += new System.EventHandler(this.DSLinkState_VisibleChanged);
			this.Controls.SetChildIndex(this.pnlClose, 0);
			this.Controls.SetChildIndex(this.exGrid1, 0);
			this.pnlClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		public override void DisplayStatus()
		{
			DSLinkFailureStatus[] SL = new DSLinkFailureStatus[2];
			byte uCon = 0;

			switch( m_Type )
			{
			case EnumUnitType.SM:
				SL[0] = m_Failure.SM.DSLink1;
				SL[1] = m_Failure.SM.DSLink2;
				// The server module counts as connected in any session mode except None, which
				// gives uCon 1.
				uCon = (byte)(((FrmMainForm.EnumSessionMode)m_Connect.SM.Mode == FrmMainForm.EnumSessionMode.None) ? 0 : 1);
				break;

			case EnumUnitType.AO:
				SL[0] = m_Failure.AO[m_No].DSLink1;
				SL[1] = m_Failure.AO[m_No].DSLink2;
				// The AO link flag is used as it is, and any nonzero value counts as connected.
				uCon  = m_Connect.AO[m_No].Link.Connect;
				break;
			}

			int no;
			// The loop index selects both the link and the grid column: column 0 is DSLink1 and
			// column 1 is DSLink2.
			for( no = 0; no < 2; no++ )
			{
				// Starts from the connection flag, which is 0 when the unit is disconnected. Only
				// a connected unit uses each link's own Configuration.
				byte con = uCon;
				if( uCon != 0 )
				{
					con = SL[no].Configuration;
				}

				// Both calls for a cell take the same display value and state, so the text and the
				// back style always show the same state.
				this.SetStatusStatus(     this.exGrid1.Rows[0].Cells[no], SL[no].DispConnection, con );
				this.SetStatusBackStyle(  this.exGrid1.Rows[0].Cells[no], SL[no].DispConnection, con );

				this.SetStatusStatus(     this.exGrid1.Rows[1].Cells[no], SL[no].DispACPower,    con );
				this.SetStatusBackStyle(  this.exGrid1.Rows[1].Cells[no], SL[no].DispACPower,    con );

				this.SetStatusStatus(     this.exGrid1.Rows[2].Cells[no], SL[no].DispChargeCircuit, con );
				this.SetStatusBackStyle(  this.exGrid1.Rows[2].Cells[no], SL[no].DispChargeCircuit, con );

				this.SetStatusStatus(     this.exGrid1.Rows[3].Cells[no], SL[no].DispBattery, con );
				this.SetStatusBackStyle(  this.exGrid1.Rows[3].Cells[no], SL[no].DispBattery, con );

				this.SetStatusStatus(     this.exGrid1.Rows[4].Cells[no], SL[no].DispDCPower, con );
				this.SetStatusBackStyle(  this.exGrid1.Rows[4].Cells[no], SL[no].DispDCPower, con );
			}
		}

		public void InitGrid()
		{
			// 共通表現を取得
			SystemStatusDSLang L = Language.Current.SysSts.DSLink;

			// 列ヘッダ
			this.exGrid1.Font = L.get_gridStatusCol( 0 ).Font;

			int col;
			// The designer adds two columns, so the language table is read at indices 0 and 1.
			for( col = 0; col < this.exGrid1.Columns.Count; col++ )
			{
				// Each column header takes the language text with the same index.
				this.exGrid1.Columns[col].HeaderText = L.get_gridStatusCol( col ).Text;
			}

			// 行ヘッダ作成
			this.exGrid1.Rows.Clear();
			// Five rows, matching the Rows[0..4] that DisplayStatus writes.
			this.exGrid1.RowCount = 5;

			int row;
			for( row = 0; row < this.exGrid1.RowCount; row++ )
			{
				// Row header texts come from language indices 0 to 4, in the row order
				// DisplayStatus writes.
				this.exGrid1.Rows[row].HeaderCell.Value = L[row].Text;
			}

			// The grid keeps its designer size here, and the form is not resized to fit.
			this.PerformLayout();
		}


		/// <summary>
		/// The grid is rebuilt and refilled on every show, picking up the current language.
		/// </summary>
		private void DSLinkState_VisibleChanged(object sender, System.EventArgs e)
		{
			if( Visible )
			{
				// The enum value selects the title. Here AO is 1, unlike AO=2 in DCPowerState, so
				// the language table must follow this enum.
				string format = Language.Current.SysSts.DSLink.get_Title((int)m_Type).Text;
				Text = string.Format(format, m_No+1);

				// 画面作成
				this.InitGrid();

				// 表示
				DisplayStatus();
			}
		}

		protected override void Dispose( bool disposing )
		{
			// When disposing, the designer components are released first, and the finally block
			// still calls the base Dispose if that throws.
			if( disposing )
			{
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
