/*
 * Shows one row of fourteen check boxes that mirrors SMSurveil.SMInfo. SetSMSurvData copies each
 * slot into its cell with bNoUpdate raised. CellValueChanged writes each later edit back as 1 or 0
 * while that flag is down. The ALL button changes cells through that same CellValueChanged path,
 * so it updates the data too. Header painting merges the captions of the control-input columns
 * into one shared band above their own numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Etc
{
	/// <summary>
	///  Surveillance settings row of the management station (SM): DC POWER, SX LINK,
	///  ANALOG LINK 1/2, DS LINK 1/2 (SMInfo 0-5) and control inputs 1-8 (SMInfo 6-13).
	/// </summary>
	public class SurvSetSM : System.Windows.Forms.UserControl
	{
		private const int COL_FIX = 6;						//	columns before the control inputs
		/// <summary>
		/// Must match both the number of columns built in InitializeComponent and the slot range
		/// read and written through get_SMInfo and set_SMInfo.
		/// </summary>
		private const int COL_MAX = 14;						//	SMInfo slots
		private SX2000Ctrl.RoundButton rBtnSM;				//	ALL button
		private System.Windows.Forms.Label labelSM;			//	"SM" label
		private SX2000Ctrl.ExGrid exGridSM;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Raised while SetSMSurvData fills the cells, so the CellValueChanged events this causes
		/// are not written back into the data.
		/// </summary>
		private bool bNoUpdate = false;
		/// <summary>
		/// Captured once after InitializeComponent and handed to FitSizeing on every refill.
		/// </summary>
		private System.Drawing.Size m_GridSize;

		public SurvSetSM()
		{
			InitializeComponent();
			m_GridSize = exGridSM.Size;
			// The grid holds a single row, and every handler indexes Rows[0].
			exGridSM.RowCount = 1;
			bNoUpdate = false;
		}

		/// <summary>
		/// Builds COL_MAX check-box columns. The first COL_FIX are 75 wide with empty captions that
		/// SetSMSurvData fills later. The rest are 45 wide and captioned from 1 upward, so column
		/// index 6 gets "1" and index 13 gets "8".
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.labelSM = new System.Windows.Forms.Label();
			this.exGridSM = new SX2000Ctrl.ExGrid();
			this.rBtnSM = new SX2000Ctrl.RoundButton();
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSM
			// 
			this.labelSM.Location = new System.Drawing.Point(4, 13);
			this.labelSM.Name = "labelSM";
			this.labelSM.Size = new System.Drawing.Size(61, 20);
			this.labelSM.TabIndex = 0;
			this.labelSM.Text = "SM";
			this.labelSM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exGridSM
			// 
			this.exGridSM.AllowUserToAddRows = false;
			this.exGridSM.AllowUserToDeleteRows = false;
			this.exGridSM.AllowUserToResizeColumns = false;
			this.exGridSM.AllowUserToResizeRows = false;
			this.exGridSM.BackgroundColor = System.Drawing.Color.White;
			this.exGridSM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridSM.ColumnHeadersHeight = 40;
			this.exGridSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			for(int i = 0; i < COL_MAX; ++i){
				SX2000Ctrl.ExGridCheckBoxColumn col = new SX2000Ctrl.ExGridCheckBoxColumn();
				col.Name	= "Column" + (i+1).ToString();
				col.HeaderText	= (i < COL_FIX) ? "" : (i-COL_FIX+1).ToString();
				col.Width	= (i < COL_FIX) ? 75 : 45;
				col.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Brightness;
				this.exGridSM.Columns.Add(col);
			}
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridSM.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridSM.EnableHeadersVisualStyles = false;
			this.exGridSM.GridColor = System.Drawing.Color.Black;
			this.exGridSM.Location = new System.Drawing.Point(67, 10);
			this.exGridSM.Name = "exGridSM";
			this.exGridSM.RowColHeaderTitle = null;
			this.exGridSM.RowHeadersVisible = false;
			this.exGridSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridSM.RowTemplate.Height = 21;
			this.exGridSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridSM.Size = new System.Drawing.Size(813, 63);
			this.exGridSM.TabIndex = 2;
			this.exGridSM.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridSM_CellPainting);
			this.exGridSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellValueChanged);
			// 
			// rBtnSM
			// 
			this.rBtnSM.BackColor = System.Drawing.Color.LightBlue;
			this.rBtnSM.DisableBackColor = System.Drawing.Color.LightBlue;
			this.rBtnSM.Location = new System.Drawing.Point(10, 39);
			this.rBtnSM.Name = "rBtnSM";
			this.rBtnSM.Round = 10;
			this.rBtnSM.Size = new System.Drawing.Size(51, 24);
			this.rBtnSM.TabIndex = 1;
			this.rBtnSM.Text = "ALL";
			this.rBtnSM.UseVisualStyleBackColor = false;
			this.rBtnSM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rBtnSM_MouseClick);
			// 
			// SurvSetSM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.exGridSM);
			this.Controls.Add(this.rBtnSM);
			this.Controls.Add(this.labelSM);
			this.Name = "SurvSetSM";
			this.Size = new System.Drawing.Size(960, 84);
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		///	Fills the row from SMSurveil.SMInfo and the language texts.
		/// </summary>
		public void SetSMSurvData()
		{
			SX2000Data.SurveilLang lang = SX2000Data.Language.Current.Surveil;
			SX2000Data.SMSurveil surv = SX2000Data.CurrentDatas.SM.Surveil;
			bool bReadOnly = SX2000Data.CurrentDatas.ReadOnly;

			// Raised before any cell is touched, so CellValueChanged ignores the whole refill.
			bNoUpdate = true;
			labelSM.Text = lang.get_GridSM(0).Text;
			labelSM.Font = lang.get_GridSM(0).Font;
			rBtnSM.Text = lang.get_GridSM(1).Text;
			rBtnSM.Font = lang.get_GridSM(1).Font;
			rBtnSM.Enabled = !bReadOnly;
			exGridSM.Font = lang.get_GridSM(2).Font;
			exGridSM.Columns[0].HeaderText = lang.get_GridSM(2).Text;
			exGridSM.Columns[1].HeaderText = lang.get_GridSM(3).Text;
			// Language entries 4 and 5 each caption a pair of columns, with "1" or "2" appended.
			exGridSM.Columns[2].HeaderText = lang.get_GridSM(4).Text + "1";
			exGridSM.Columns[3].HeaderText = lang.get_GridSM(4).Text + "2";
			exGridSM.Columns[4].HeaderText = lang.get_GridSM(5).Text + "1";
			exGridSM.Columns[5].HeaderText = lang.get_GridSM(5).Text + "2";
			// Any nonzero slot value shows as checked. In read-only mode each cell is locked, and
			// so is the grid.
			for(int i = 0; i < COL_MAX; ++i){
				SX2000Ctrl.ExGridCheckBoxCell exGCell = (SX2000Ctrl.ExGridCheckBoxCell)exGridSM.Rows[0].Cells[i];
				exGCell.ReadOnly = bReadOnly;
				exGCell.Value = (surv.get_SMInfo(i) != 0);
			}
			exGridSM.ReadOnly = bReadOnly;
			// Refreshes the current cell, which EditOnEnter keeps in edit mode, so that it shows
			// the new value.
			exGridSM.RefreshEdit();
			exGridSM.FitSizeing(m_GridSize);
			bNoUpdate = false;
		}

		/// <summary>
		///	Control input headers (columns 6 and up) share one caption band in the upper half.
		/// </summary>
		private void exGridSM_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// Only column headers (RowIndex -1) of the control-input columns are custom drawn;
			// every other cell keeps the default painting.
			if((e.RowIndex == -1) && (e.ColumnIndex >= COL_FIX)){
				// rect1 spans all the control-input headers: the display rectangle of column 6,
				// widened by columns 7 to 13, then cut to its upper half. The shared caption from
				// language entry 6 is drawn there each time any of these headers is painted.
				Rectangle rect1 = exGridSM.GetCellDisplayRectangle(COL_FIX, e.RowIndex, false);
				for(int i = COL_FIX + 1; i < COL_MAX; ++i){
					rect1.Width += exGridSM.GetCellDisplayRectangle(i, e.RowIndex, false).Width;
				}
				rect1.Height /= 2;
				AccessibleStates headerState = exGridSM.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
				// rect2 is the lower half of the header being painted, where that column's own
				// number is drawn.
				Rectangle rect2 = exGridSM.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				rect2.Y += rect2.Height / 2;
				rect2.Height = rect2.Height / 2;
				SX2000Ctrl.ExGridCellRendar.BackGround(e.Graphics, false, true, true, rect1, headerState, e.CellStyle);
				SX2000Ctrl.ExGridCellRendar.DrawText(e.Graphics, SX2000Data.Language.Current.Surveil.get_GridSM(6).Text, rect1, e.State, e.CellStyle);
				rect1.X -= 1;
				rect1.Height -= 1;
				e.Graphics.DrawRectangle(Pens.Black, rect1);
				SX2000Ctrl.ExGridCellRendar.BackGround(e.Graphics, false, true, true, rect2, headerState, e.CellStyle);
				SX2000Ctrl.ExGridCellRendar.DrawText(e.Graphics, exGridSM.Columns[e.ColumnIndex].HeaderText, rect2, e.State, e.CellStyle);
				rect2.X -= 1;
				rect2.Y -= 1;
				e.Graphics.DrawRectangle(Pens.Black, rect2);
				// Setting Handled stops the grid from painting its default header over the custom
				// one.
				e.Handled = true;
			}
		}

		private void exGridSM_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A value is written only for a row 0 cell within the 14 slots, and only while
			// bNoUpdate is down. Checking column 8, for example, sets SMInfo(8) to 1.
			if((bNoUpdate == false) && (e.RowIndex == 0) && (e.ColumnIndex >= 0) && (e.ColumnIndex < COL_MAX)){
				SX2000Data.CurrentDatas.SM.Surveil.set_SMInfo(e.ColumnIndex, (byte)((bool)exGridSM.Rows[0].Cells[e.ColumnIndex].Value ? 1 : 0));
			}
		}

		/// <summary>
		///	[ALL]: checks every editable box, or clears them all when all are already on.
		/// </summary>
		private void rBtnSM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) return;
			// bAllOn stays true only when no editable cell is unchecked, and read-only cells are
			// skipped in both passes. If every editable cell is checked, each is cleared. If even
			// one is unchecked, each becomes checked.
			bool bAllOn = true;
			foreach(DataGridViewCell c in exGridSM.Rows[0].Cells){
				if(!c.ReadOnly && !(bool)c.Value){
					bAllOn = false;
					break;
				}
			}
			foreach(DataGridViewCell c in exGridSM.Rows[0].Cells){
				// Each assignment raises CellValueChanged, which stores the slot.
				if(!c.ReadOnly) c.Value = !bAllOn;
			}
			exGridSM.RefreshEdit();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// When the control becomes visible again, the current cell re-reads its value.
			if(this.Visible) exGridSM.RefreshEdit();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
