/*
 * Shows and edits the surveillance flags of one AI number as a single row of eleven check boxes.
 * SetAISurvData loads the row from SX2000Data.CurrentDatas: the first three columns take the
 * stored flags directly, and each later column is editable only when its configured unit exists
 * and is enabled. While loading, bNoUpdate is raised so that filling the cells writes nothing
 * back. Afterwards each user change, including those made by the ALL button, is written through
 * set_AIInfo for the number stored in m_Num. CellPainting draws a two-level header over the unit
 * columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Etc
{
	/// <summary>
	///  SX2000_‰æ–Ê[SetSurveil]AI’è—ÊƒRƒ“ƒgƒ[ƒ‹
	/// </summary>
	public class SurvSetAI : System.Windows.Forms.UserControl
	{
		private SX2000Ctrl.RoundButton rBtnAIUnit;			//	¦¦¦ ALL ƒ{ƒ^ƒ“
		private System.Windows.Forms.Label labelAI;			//	¦¦¦ AI5(1)Œö—pƒ‰ƒxƒ‹
		private SX2000Ctrl.ExGrid exGridAI;					//	¦¦¦ DataGrid
		private SX2000Ctrl.ExGridCheckBoxColumn	Column1;	//	¦¦¦ [”ñ]\\[‚P]\\[‚Q]\\[‚R]\\[‚S]\\[‚T]\\[‚U]\\[‚V]\\[‚W]\\[ƒŠƒ“ƒNAI]ƒ`ƒFƒbƒN
		private SX2000Ctrl.ExGridCheckBoxColumn Column2;
		private SX2000Ctrl.ExGridCheckBoxColumn Column3;
		private SX2000Ctrl.ExGridCheckBoxColumn Column4;
		private SX2000Ctrl.ExGridCheckBoxColumn Column5;
		private SX2000Ctrl.ExGridCheckBoxColumn Column6;
		private SX2000Ctrl.ExGridCheckBoxColumn Column7;
		private SX2000Ctrl.ExGridCheckBoxColumn Column8;
		private SX2000Ctrl.ExGridCheckBoxColumn Column9;
		private SX2000Ctrl.ExGridCheckBoxColumn Column10;
		private SX2000Ctrl.ExGridCheckBoxColumn Column11;
		private System.ComponentModel.Container components;
		private int	m_Num;									//	¦¦¦ ’è—ÊNo
		/// <summary>
		/// Raised only while SetAISurvData fills the cells, so that exGridAI_CellValueChanged
		/// ignores those programmatic changes.
		/// </summary>
		private bool bNoUpdate = false;						//	¦¦¦ ƒAƒbƒvƒf[ƒg–³Œø
		/// <summary>
		/// Captured once in the constructor, so every FitSizeing call starts from the designer size
		/// and not from a previously fitted size.
		/// </summary>
		private System.Drawing.Size	m_GridSize;				//	¦¦¦ “®“IDataGridƒTƒCƒY
		/// <summary>
		///	SurvSetAI ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		/// </summary>
		public SurvSetAI()
		{
			InitializeComponent();
			//	dataGrid•ÛŠÇ
			m_GridSize	= exGridAI.Size;
			// All other code reads and writes only Rows[0].
			exGridAI.RowCount	= 1;
			//	ƒpƒ‰ƒ[ƒ^ƒZƒbƒg
			bNoUpdate = false;
		}
		/// <summary>
		///	—˜—p’†‚Ì‚·‚×‚Ä‚ÌƒŠƒ\[ƒX‚ğƒNƒŠ[ƒ“ƒAƒbƒv‚µ‚Ü‚·B
		/// </summary>
		private void DisposeComponents()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		#region ƒRƒ“ƒ|[ƒlƒ“ƒg ƒfƒUƒCƒi‚Å¶¬‚³‚ê‚½ƒR[ƒh
		/// <summary>
		/// ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Èƒƒ\ƒbƒh‚Å‚·B
		/// ‚±‚Ìƒƒ\ƒbƒh‚Ìà–¾‚ğƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏX‚·‚é‚Ì‚à“®“I‚ÇŒ©‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.labelAI = new System.Windows.Forms.Label();
			this.exGridAI = new SX2000Ctrl.ExGrid();
			this.Column1 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column2 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column3 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column4 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column5 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column6 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column7 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column8 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column9 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column10 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.Column11 = new SX2000Ctrl.ExGridCheckBoxColumn();
			this.rBtnAIUnit = new SX2000Ctrl.RoundButton();
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).BeginInit();
			this.SuspendLayout();
			// 
			// labelAI
			// 
			this.labelAI.Location = new System.Drawing.Point(4, 13);
			this.labelAI.Name = "labelAI";
			this.labelAI.Size = new System.Drawing.Size(61, 20);
			this.labelAI.TabIndex = 0;
			this.labelAI.Text = "AI";
			this.labelAI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exGridAI
			// 
			this.exGridAI.AllowUserToAddRows = false;
			this.exGridAI.AllowUserToDeleteRows = false;
			this.exGridAI.AllowUserToResizeColumns = false;
			this.exGridAI.AllowUserToResizeRows = false;
			this.exGridAI.BackgroundColor = System.Drawing.Color.White;
			this.exGridAI.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridAI.ColumnHeadersHeight = 40;
			this.exGridAI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							this.Column1,
																							this.Column2,
																							this.Column3,
																							this.Column4,
																							this.Column5,
																							this.Column6,
																							this.Column7,
																							this.Column8,
																							this.Column9,
																							this.Column10,
																							this.Column11});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAI.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridAI.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAI.EnableHeadersVisualStyles = false;
			this.exGridAI.GridColor = System.Drawing.Color.Black;
			this.exGridAI.Location = new System.Drawing.Point(67, 10);
			this.exGridAI.Name = "exGridAI";
			this.exGridAI.RowColHeaderTitle = null;
			this.exGridAI.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridAI.RowHeadersVisible = false;
			this.exGridAI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAI.RowTemplate.Height = 21;
			this.exGridAI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAI.Size = new System.Drawing.Size(633, 63);
			this.exGridAI.TabIndex = 2;
			this.exGridAI.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridAI_CellPainting);
			this.exGridAI.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellValueChanged);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "DC POWER";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Brightness;
			this.Column1.Width = 90;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "SX LINK";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Brightness;
			this.Column2.Width = 90;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "ANALOG LINK OUTPUT";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Brightness;
			this.Column3.Width = 90;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "1";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column4.Width = 45;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "2";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column5.Width = 45;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "3";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column6.Width = 45;
			// 
			// Column7
			// 
			this.Column7.HeaderText = "4";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column7.Width = 45;
			// 
			// Column8
			// 
			this.Column8.HeaderText = "5";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column8.Width = 45;
			// 
			// Column9
			// 
			this.Column9.HeaderText = "6";
			this.Column9.Name = "Column9";
			this.Column9.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column9.Width = 45;
			// 
			// Column10
			// 
			this.Column10.HeaderText = "7";
			this.Column10.Name = "Column10";
			this.Column10.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column10.Width = 45;
			// 
			// Column11
			// 
			this.Column11.HeaderText = "8";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
			this.Column11.Width = 45;
			// 
			// rBtnAIUnit
			// 
			this.rBtnAIUnit.BackColor = System.Drawing.Color.LightBlue;
			this.rBtnAIUnit.DisableBackColor = System.Drawing.Color.LightBlue;
			this.rBtnAIUnit.Location = new System.Drawing.Point(10, 39);
			this.rBtnAIUnit.Name = "rBtnAIUnit";
			this.rBtnAIUnit.Round = 10;
			this.rBtnAIUnit.Size = new System.Drawing.Size(51, 24);
			this.rBtnAIUnit.TabIndex = 1;
			this.rBtnAIUnit.Text = "ALL";
			this.rBtnAIUnit.UseVisualStyleBackColor = false;
			this.rBtnAIUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rBtnAIUnit_MouseClick);
			// 
			// SurvSetAI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.exGridAI);
			this.Controls.Add(this.rBtnAIUnit);
			this.Controls.Add(this.labelAI);
			this.Name = "SurvSetAI";
			this.Size = new System.Drawing.Size(995, 89);
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		///	ŠeAI’è—Ê‚Ì•ÏX”»’èiƒŠ[ƒhƒIƒ“ƒŠ[ó‘ÔjƒZƒbƒg
		/// </summary>
		/// <param name="num">int AINo(ˆø”)</param>
		public void	SetAISurvData(int num){
			// Kept so later cell edits and ALL clicks write to this AI number.
			m_Num	= num;
			int		col, i;
			SX2000Ctrl.ExGridCheckBoxCell	exGCell;
			bool	bReadOnly		= SX2000Data.CurrentDatas.ReadOnly;
			bool	bStatus;
			SX2000Data.SX2000AI				cnfAI	= SX2000Data.CurrentDatas.SM.Config.AI[num];		//	‹@íİ’è‚ğ“Ç‚İ‚Ş
			SX2000Data.SMSurveil			survAI	= SX2000Data.CurrentDatas.SM.Surveil;				//	’è—Ê‚Ì“Ç‚İ‚İ

			// The loop bound is 11 or the grid's column count, whichever is smaller, so Cells[i]
			// never goes past the last column.
			col	= 11;

			if(col > exGridAI.ColumnCount)	col = exGridAI.ColumnCount;

			//	ƒAƒbƒvƒf[ƒgƒLƒƒƒ“ƒZƒ‹
			bNoUpdate = true;

			//	ƒ‰ƒxƒ‹ƒZƒbƒg
			labelAI.Text = SX2000Data.Language.Current.Surveil.get_GridAI(0).Text + (num+1).ToString();
			labelAI.Font = SX2000Data.Language.Current.Surveil.get_GridAI(0).Font;
			//	ƒ{ƒ^ƒ“ƒ‰ƒxƒ‹ƒZƒbƒg
			rBtnAIUnit.Text = SX2000Data.Language.Current.Surveil.get_GridAI(1).Text;
			rBtnAIUnit.Font = SX2000Data.Language.Current.Surveil.get_GridAI(1).Font;
			// In read-only mode the ALL button is disabled, as well as the grid itself.
			rBtnAIUnit.Enabled = !bReadOnly;
			//	ƒOƒŠƒbƒhƒtƒHƒ“ƒgƒZƒbƒg
			exGridAI.Font = SX2000Data.Language.Current.Surveil.get_GridAI(2).Font;
			// Language items 2 to 4 supply the first three headers; the unit columns keep their
			// designer texts "1" to "8".
			exGridAI.Columns[0].HeaderText	= SX2000Data.Language.Current.Surveil.get_GridAI(2).Text;
			exGridAI.Columns[1].HeaderText	= SX2000Data.Language.Current.Surveil.get_GridAI(3).Text;
			exGridAI.Columns[2].HeaderText	= SX2000Data.Language.Current.Surveil.get_GridAI(4).Text;

			//	‹@íİ’è‚Ìƒtƒ‰ƒO‚ğæ‚é
			for(i = 0; i < col; ++i){
				exGCell = (SX2000Ctrl.ExGridCheckBoxCell)exGridAI.Rows[0].Cells[i];
				// Any nonzero stored value counts as checked.
				bStatus	= (survAI.get_AIInfo(num, i) != 0 ? true : false);
				if(i < 3){
					//	[”ñ][CH1][CH2][ƒŠƒ“ƒNAI]ƒ`ƒFƒbƒN
					exGCell.Value	= bStatus;
				}else if((cnfAI.get_Units(i-3, 0) != null) && (cnfAI.get_Units(i-3, 0).Enabled)){
					//	ƒ‰ƒCƒgƒ‚[ƒh‚É‚·‚é
					exGCell.ReadOnly 			= bReadOnly;
					// Column i maps to unit i-3, so column 3 is unit 0. The cell is editable
					// unless the global ReadOnly flag is set.
					exGCell.Value				= bStatus;
					exGCell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Brightness;
				}else{
					//	ƒ^ƒbƒ`•s‰Â‚É‚·‚é
					exGCell.ReadOnly 			= true;
					// A missing or disabled unit shows as blank and unchecked. Because bNoUpdate
					// is true, the stored flag itself is left unchanged.
					exGCell.Value				= false;
					exGCell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.BlankEdit;
				}
			}
			//	ƒŠ[ƒhƒIƒ“ƒŠ‚É‚·‚é
			exGridAI.ReadOnly	= bReadOnly;
			exGridAI.RefreshEdit();

			//	ƒOƒŠƒbƒhƒTƒCƒYƒŠƒTƒCƒYƒZƒbƒg
			exGridAI.FitSizeing(m_GridSize);

			//	ƒAƒbƒvƒf[ƒgƒLƒƒƒ“ƒZƒ‹
			bNoUpdate = false;
		}
		/// <summary>
		///	ƒZƒ‹•`‰æ‚ÌƒGƒŠƒA‚Å‚ ‚è[^ƒ‰ƒCƒƒuƒGƒŠ]Œ`‚Å‚ ‚é
		/// </summary>
		/// <param name="sender">object ‘—MŒ³</param>
		/// <param name="e">DataGridViewCellPaintingEventArgs ƒCƒxƒ“ƒg”­¶ˆø”</param>
		private void exGridAI_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// Only header cells (RowIndex -1) of columns 3 and up are custom drawn; every other
			// cell keeps default painting.
			if((e.RowIndex == -1) && (e.ColumnIndex >= 3)){
				//	[CH1][CH2](2s)‚Ì•`‰æ
				int					i;
				Rectangle			rect1		= new Rectangle();			//	@@@	 [CH1][CH2]ˆÀè‰»—p
				Rectangle			rect2		= new Rectangle();
				AccessibleStates	headerState;
				string				headerText;
				string				groupText;
				//	ƒOƒŠƒbƒvƒwƒbƒ_ˆê‚Â–Ú‚Ì•¶š—ñ
				headerText	= exGridAI.Columns[e.ColumnIndex].HeaderText;
				headerState	= exGridAI.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
				//	ƒO•¶š—ñ‚Ì•`‰æˆÊ’u‚Ì—èˆÍ‚ğæ“¾
				rect1	= exGridAI.GetCellDisplayRectangle(3, e.RowIndex, false);

				//	‚Á‚½s‚ÌƒZƒ‹—Ìˆæ‚ğŒ‹‡‚µ‚¢‚û•
				for(i = 1; i < SX2000Data.SX2000DEF.SMCTRL_MAX; ++i){
					// Starting from column 3, the widths of the next SMCTRL_MAX-1 columns are
					// added, so the upper band spans SMCTRL_MAX unit columns. This band is redrawn
					// each time any unit header cell is painted.
					rect2	= exGridAI.GetCellDisplayRectangle(i + 3, e.RowIndex, false);
					rect1.Width	= rect2.Width + rect1.Width;
				}
				// s‚Ì‚‚³‚ğ”¼•ª‚É‚·‚é
				rect1.Height /= 2;
				//	ƒfƒUƒCƒ“’†
				groupText	= SX2000Data.Language.Current.Surveil.get_GridAI(5).Text;
				//	[CH1][CH2]‚Ì•`‰æˆÊ’u‚Ì—èˆÍ‚ğæ“¾
				rect2	= exGridAI.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				//	‹­‘Šè‚Ì•`‰æˆÊ’ug3,g4,g5‚ğ‚»‚ÌŒã‚Ìs‚É‚·‚é
				// The unit's own header moves down into the lower half. With a header height of
				// 40, the half height is 20, so the text sits from Y+20 with height 20.
				rect2.Y			+= rect2.Height / 2;
				rect2.Height	= rect2.Height / 2;
				//	—ƒy“h‚è‚Â‚Ô‚µ‚Ì—ÌˆæC˜Aƒ`ƒFƒbƒNƒ{ƒbƒNƒX‚ÌÏ‚İd‚Ë
				SX2000Ctrl.ExGridCellRendar.BackGround(e.Graphics, false, true, true, rect1, headerState, e.CellStyle);
				//	        Ì[ƒfƒUƒCƒ“’†]
				SX2000Ctrl.ExGridCellRendar.DrawText(e.Graphics, groupText, rect1, e.State, e.CellStyle);
				// The outline is drawn one pixel left of the filled band and one pixel shorter.
				rect1.X	-= 1;
				rect1.Height -= 1;
				e.Graphics.DrawRectangle(Pens.Black, rect1);
				//	—ƒy“h‚è‚Â‚Ô‚µ
				SX2000Ctrl.ExGridCellRendar.BackGround(e.Graphics, false, true, true, rect2 , headerState, e.CellStyle);
				//	Ì[CH1]
				SX2000Ctrl.ExGridCellRendar.DrawText(e.Graphics, headerText, rect2, e.State, e.CellStyle);
				rect2.X	-= 1;
				rect2.Y	-= 1;
				e.Graphics.DrawRectangle(Pens.Black, rect2);
				// Marking the event handled stops the default header text from being painted over
				// the custom drawing.
				e.Handled = true;
			}
		}
		/// <summary>
		///	ƒZƒ‹Ø‚è‘Ö‚¦ƒCƒxƒ“ƒg
		/// </summary>
		/// <param name="sender">object ‘—MŒ³</param>
		/// <param name="e">DataGridViewCellEventArgs ƒCƒxƒ“ƒg”­¶ˆø”</param>
		private void exGridAI_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Changes made during loading, in other rows, or in columns 11 and up are not stored.
			if((bNoUpdate == false) && (e.RowIndex == 0) && (e.ColumnIndex < 11)){
				// The cell value is cast to bool and stored as byte 1 or 0.
				SX2000Data.CurrentDatas.SM.Surveil.set_AIInfo(m_Num, e.ColumnIndex, (byte)((bool)exGridAI.Rows[0].Cells[e.ColumnIndex].Value ? 1 : 0));
			}
		}
		/// <summary>
		///	[ALL]ƒ{ƒ^ƒ“‚Ì‰Ÿ‰º
		/// </summary>
		/// <param name="sender">object ‘—MŒ³</param>
		/// <param name="e">MouseEventArgs ƒCƒxƒ“ƒg”­¶ˆø”</param>
		private void rBtnAIUnit_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right and middle clicks do nothing.
			if(e.Button != MouseButtons.Left) return;

			int	col		= exGridAI.ColumnCount;
			int	i;
			bool bAllOn	= true;

			//	[”ñ]\\[CH1]\\[CH2]\\[ƒŠƒ“ƒNAI]ƒ`ƒFƒbƒN‚ğ—LŒø‚É‚·‚éexGridCheckBoxCellƒN[ƒ‰ƒX‚ğ‚Â‚­‚é
			SX2000Ctrl.ExGridCheckBoxCell	exGCell;
			// First pass: bAllOn stays true only if every editable cell is checked. The scan stops
			// at the first unchecked editable cell.
			for(i = 0; i < col; ++i){
				exGCell = (SX2000Ctrl.ExGridCheckBoxCell)exGridAI.Rows[0].Cells[i];
				if(exGCell.ReadOnly == false){
					//	’è—Ê‚ª—LŒø‚É‚È‚Á‚Ä‚¢‚é‚±‚Æ@‚ğ’²‚×‚é
					bool bStatus = (bool)exGCell.Value;
					//	‚ ‚é‚Ì‚¾‚ªfalse‚Ë‚¦
					if(bStatus == false){
						bAllOn = false;
						break;								//	ŒŸõ‚Ì‚±‚Ìˆóˆ‚Í”p‚¢
					}
				}
			}
			//	trueA‚ÈAí‚ğtrueA‚ÈAˆÈŠO‚Ìê‡‚Ífalse–ß‚·
			for(i = 0; i < col; ++i){
				exGCell = (SX2000Ctrl.ExGridCheckBoxCell)exGridAI.Rows[0].Cells[i];
				if(exGCell.ReadOnly == false){
					// If every editable cell was checked, all of them are cleared; otherwise all
					// are checked. For example, with three editable cells and one unchecked, all
					// three become checked. Each assignment raises CellValueChanged with bNoUpdate
					// false, so each change is written to the surveil data.
					exGCell.Value = (bAllOn == false);
				}
			}

			// Redraws the current edit state after the values were changed in code.
			exGridAI.RefreshEdit();	//	“Š”Û”»•Êˆó‚ğ•Ï‰»‚³‚¹‚éiƒŒƒCƒAƒEƒgXVj
		}
		/// <summary>
		///displayIndex•\¦‚·‚é‚±‚Æ‚ª‹–‰Â‚³‚ê‚é‚±‚Æ‚ª•Ï‚í‚Á‚½
		/// </summary>
		/// <param name="e">EventArgs ƒCƒxƒ“ƒg</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			//	ƒOƒŠƒbƒhAi’¼‚Á‚Ä‚ñ‚¾‚©[Œ…—ñƒŒƒCƒAƒEƒg
			if(this.Visible) exGridAI.RefreshEdit();
		}

		protected override void Dispose( bool disposing )
		{
			// On an explicit dispose, the owned components are released first; the finally block
			// makes sure base.Dispose still runs if that throws.
			if( disposing ){
				try{
					DisposeComponents();
				}finally{
					base.Dispose( true );
				}
			}else{
				base.Dispose( false );
			}
		}
	}
}
