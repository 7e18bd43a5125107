/*
 * Shows a unit's configuration, failure and contact-input status in three read-only grids. Each
 * time the form becomes visible, the VisibleChanged handler applies the current language texts to
 * the labels and buttons. It then rebuilds the grid rows through InitGrid and fills their cells
 * through DisplayStatus from m_Connect and m_Failure. GetStatus and IsError turn the same
 * connection and failure data into one status text and one error flag by matching ordered checks;
 * both are static, so they need no form instance. The two Detail buttons pass a status kind to
 * raise_ShowStatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SX2000Ctrl;
using SX2000Data;

namespace SX2000Utl
{
	/// <summary>
	/// The pnlClose and btnClose controls and the m_Connect and m_Failure data are not declared in
	/// this class, so they are inherited from StatusBaseForm.
	/// </summary>
	public class SMUnitState : StatusBaseForm
	{
		/// <summary>
		/// Two rows in one frozen column with hidden headers: row 0 holds the version and row 1
		/// holds the status text.
		/// </summary>
		private ExGrid exGrid1;
		/// <summary>
		/// Six failure rows, each with a Configuration cell at index 0 and a Status cell at index
		/// 1.
		/// </summary>
		private ExGrid exGrid2;
		/// <summary>
		/// One row per contact input, SMCTRL_MAX rows in all, with the same two-cell layout as
		/// exGrid2.
		/// </summary>
		private ExGrid exGrid3;
		private Label lblTitle1;
		private Label lblTitle2;
		private Label lblTitle3;
		private RoundButton btnDCPower;
		private RoundButton btnDSLink;
		private Bracket bracket1;
		private ExGridExTextBoxColumn Column1;
		private ExGridExTextBoxColumn Column2;
		private ExGridExTextBoxColumn Column3;
		private ExGridExTextBoxColumn exGridExTextBoxColumn1;
		private ExGridExTextBoxColumn exGridExTextBoxColumn2;
		/// <summary>
		/// InitializeComponent never assigns this field, so DisposeComponents checks it for null.
		/// </summary>
		private Container components = null;
		public SMUnitState()
		{
			// 이 호출은 Windows Form 디자이너에 필요합니다.
			InitializeComponent();
		}

		/// <summary>
		/// Every grid is set to Enabled false and ReadOnly, so users cannot edit the cells. The
		/// header and row texts are replaced at runtime from the language data, so the fixed
		/// strings set here show only until the form is first made visible.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.bracket1 = new SX2000Ctrl.Bracket();
			this.btnDSLink = new SX2000Ctrl.RoundButton();
			this.btnDCPower = new SX2000Ctrl.RoundButton();
			this.exGrid3 = new SX2000Ctrl.ExGrid();
			this.exGrid2 = new SX2000Ctrl.ExGrid();
			this.exGrid1 = new SX2000Ctrl.ExGrid();
			this.Column1 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column2 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column3 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.exGridExTextBoxColumn1 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.exGridExTextBoxColumn2 = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnlClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGrid3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlClose
			// 
			this.pnlClose.Location = new System.Drawing.Point(0, 475);
			this.pnlClose.Size = new System.Drawing.Size(461, 65);
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Times New Roman", 8F);
			this.btnClose.Location = new System.Drawing.Point(193, 25);
			// 
			// lblTitle1
			// 
			this.lblTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle1.Location = new System.Drawing.Point(12, 9);
			this.lblTitle1.Name = "lblTitle1";
			this.lblTitle1.Size = new System.Drawing.Size(274, 20);
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = "Unit Configuration";
			this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle2
			// 
			this.lblTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle2.Location = new System.Drawing.Point(12, 85);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(274, 20);
			this.lblTitle2.TabIndex = 2;
			this.lblTitle2.Text = "Unit Failure Status";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle3
			// 
			this.lblTitle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle3.Location = new System.Drawing.Point(12, 261);
			this.lblTitle3.Name = "lblTitle3";
			this.lblTitle3.Size = new System.Drawing.Size(274, 20);
			this.lblTitle3.TabIndex = 7;
			this.lblTitle3.Text = "Contact Input Failure Status";
			this.lblTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bracket1
			// 
			this.bracket1.Location = new System.Drawing.Point(326, 215);
			this.bracket1.Name = "bracket1";
			this.bracket1.Size = new System.Drawing.Size(8, 24);
			this.bracket1.TabIndex = 4;
			this.bracket1.TabStop = false;
			// 
			// btnDSLink
			// 
			this.btnDSLink.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnDSLink.Location = new System.Drawing.Point(340, 215);
			this.btnDSLink.Name = "btnDSLink";
			this.btnDSLink.Size = new System.Drawing.Size(70, 22);
			this.btnDSLink.TabIndex = 6;
			this.btnDSLink.Text = "Detail";
			this.btnDSLink.UseVisualStyleBackColor = true;
			this.btnDSLink.Click += new System.EventHandler(this.btnDSLink_Click);
			// 
			// btnDCPower
			// 
			this.btnDCPower.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnDCPower.Location = new System.Drawing.Point(340, 128);
			this.btnDCPower.Name = "btnDCPower";
			this.btnDCPower.Size = new System.Drawing.Size(70, 22);
			this.btnDCPower.TabIndex = 5;
			this.btnDCPower.Text = "Detail";
			this.btnDCPower.UseVisualStyleBackColor = true;
			this.btnDCPower.Click += new System.EventHandler(this.btnDCPower_Click);
			// 
			// exGrid3
			// 
			this.exGrid3.AllowUserToAddRows = false;
			this.exGrid3.AllowUserToDeleteRows = false;
			this.exGrid3.AllowUserToResizeColumns = false;
			this.exGrid3.AllowUserToResizeRows = false;
			this.exGrid3.BackgroundColor = System.Drawing.Color.White;
			this.exGrid3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGrid3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGrid3.ColumnHeadersHeight = 20;
			this.exGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.exGridExTextBoxColumn1,
            this.exGridExTextBoxColumn2});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid3.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGrid3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid3.Enabled = false;
			this.exGrid3.EnableHeadersVisualStyles = false;
			this.exGrid3.GridColor = System.Drawing.Color.Black;
			this.exGrid3.Location = new System.Drawing.Point(24, 284);
			this.exGrid3.Name = "exGrid3";
			this.exGrid3.ReadOnly = true;
			this.exGrid3.RowColHeaderTitle = null;
			this.exGrid3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid3.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGrid3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid3.RowTemplate.Height = 20;
			this.exGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid3.Size = new System.Drawing.Size(302, 180);
			this.exGrid3.TabIndex = 8;
			// 
			// exGrid2
			// 
			this.exGrid2.AllowUserToAddRows = false;
			this.exGrid2.AllowUserToDeleteRows = false;
			this.exGrid2.AllowUserToResizeColumns = false;
			this.exGrid2.AllowUserToResizeRows = false;
			this.exGrid2.BackgroundColor = System.Drawing.Color.White;
			this.exGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGrid2.ColumnHeadersHeight = 20;
			this.exGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3});
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid2.DefaultCellStyle = dataGridViewCellStyle5;
			this.exGrid2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid2.Enabled = false;
			this.exGrid2.EnableHeadersVisualStyles = false;
			this.exGrid2.GridColor = System.Drawing.Color.Black;
			this.exGrid2.Location = new System.Drawing.Point(24, 108);
			this.exGrid2.Name = "exGrid2";
			this.exGrid2.ReadOnly = true;
			this.exGrid2.RowColHeaderTitle = null;
			this.exGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.exGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid2.RowTemplate.Height = 20;
			this.exGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid2.Size = new System.Drawing.Size(303, 140);
			this.exGrid2.TabIndex = 3;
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
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGrid1.ColumnHeadersHeight = 20;
			this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid1.ColumnHeadersVisible = false;
			this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle8;
			this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid1.Enabled = false;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = System.Drawing.Color.Black;
			this.exGrid1.Location = new System.Drawing.Point(24, 32);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.ReadOnly = true;
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Times New Roman", 8F);
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 20;
			this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new System.Drawing.Size(251, 41);
			this.exGrid1.TabIndex = 1;
			// 
			// Column1
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle10;
			this.Column1.Frozen = true;
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column1.Width = 150;
			// 
			// Column2
			// 
			this.Column2.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right));
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle11;
			this.Column2.HeaderText = "Configuration";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column3
			// 
			this.Column3.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right));
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column3.DefaultCellStyle = dataGridViewCellStyle12;
			this.Column3.HeaderText = "Status";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// exGridExTextBoxColumn1
			// 
			this.exGridExTextBoxColumn1.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right));
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.exGridExTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
			this.exGridExTextBoxColumn1.HeaderText = "Configuration";
			this.exGridExTextBoxColumn1.Name = "exGridExTextBoxColumn1";
			this.exGridExTextBoxColumn1.ReadOnly = true;
			this.exGridExTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// exGridExTextBoxColumn2
			// 
			this.exGridExTextBoxColumn2.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Right));
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.exGridExTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle14;
			this.exGridExTextBoxColumn2.HeaderText = "Status";
			this.exGridExTextBoxColumn2.Name = "exGridExTextBoxColumn2";
			this.exGridExTextBoxColumn2.ReadOnly = true;
			this.exGridExTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// SMUnitState
			// 
			this.ClientSize = new System.Drawing.Size(461, 540);
			this.Controls.Add(this.bracket1);
			this.Controls.Add(this.btnDSLink);
			this.Controls.Add(this.btnDCPower);
			this.Controls.Add(this.lblTitle3);
			this.Controls.Add(this.lblTitle2);
			this.Controls.Add(this.lblTitle1);
			this.Controls.Add(this.exGrid3);
			this.Controls.Add(this.exGrid2);
			this.Controls.Add(this.exGrid1);
			this.Font = new System.Drawing.Font("Times New Roman", 8F);
			this.Location = new System.Drawing.Point(193, 25);
			this.Name = "SMUnitState";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "SMUnitState";
			this.VisibleChanged += new System.EventHandler(this.SMUnitState_VisibleChanged);
			this.Controls.SetChildIndex(this.pnlClose, 0);
			this.Controls.SetChildIndex(this.exGrid1, 0);
			this.Controls.SetChildIndex(this.exGrid2, 0);
			this.Controls.SetChildIndex(this.exGrid3, 0);
			this.Controls.SetChildIndex(this.lblTitle1, 0);
			this.Controls.SetChildIndex(this.lblTitle2, 0);
			this.Controls.SetChildIndex(this.lblTitle3, 0);
			this.Controls.SetChildIndex(this.btnDCPower, 0);
			this.Controls.SetChildIndex(this.btnDSLink, 0);
			this.Controls.SetChildIndex(this.bracket1, 0);
			this.pnlClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGrid3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The labels and grids are refreshed only when the form is shown, not when it is hidden.
		/// </summary>
		private void SMUnitState_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				// The language object is read again on every showing, so a language switch made
				// while the form was hidden takes effect on the next showing.
				SystemStatusSMLang lang = SX2000Data.Language.Current.SysSts.UnitSM;

				Text = lang.Title.Text;

				this.lblTitle1.Font = lang.lblConfig.Font;
				this.lblTitle1.Text = lang.lblConfig.Text;
				this.lblTitle2.Font = lang.lblFailure.Font;
				this.lblTitle2.Text = lang.lblFailure.Text;
				this.lblTitle3.Font = lang.lblCInFailure.Font;
				this.lblTitle3.Text = lang.lblCInFailure.Text;

				// Both Detail buttons take the same shared btnDetail font and text.
				this.btnDCPower.Font = SX2000Data.Language.Current.SysSts.btnDetail.Font;
				this.btnDCPower.Text = SX2000Data.Language.Current.SysSts.btnDetail.Text;
				this.btnDSLink.Font = SX2000Data.Language.Current.SysSts.btnDetail.Font;
				this.btnDSLink.Text = SX2000Data.Language.Current.SysSts.btnDetail.Text;

				// The grids must be built before DisplayStatus, because it writes into fixed row
				// and cell indexes.
				InitGrid();
				DisplayStatus();
			}
		}

		#region InitGrid 관련

		private void InitGrid()
		{
			// Each call touches only its own grid, so the order of these three calls does not
			// affect the result.
			InitGridConfig();
			InitGridFailure();
			InitGridContact();
		}

		private void InitGridConfig()
		{
			SX2000Data.SystemStatusSMLang lang = SX2000Data.Language.Current.SysSts.UnitSM;

			// Rows are cleared and rebuilt each time the form becomes visible, which picks up a
			// language change.
			this.exGrid1.Rows.Clear();

			this.exGrid1.RowCount = 2;

			// The font of entry 0 is applied to the whole grid, including the row headers.
			this.exGrid1.Font = lang.get_gridConf(0).Font;
			this.exGrid1.Rows[0].HeaderCell.Value = lang.get_gridConf(0).Text;
			this.exGrid1.Rows[1].HeaderCell.Value = lang.get_gridConf(1).Text;

		}

		private void InitGridFailure()
		{
			SX2000Data.SystemStatusSMLang lang = SX2000Data.Language.Current.SysSts.UnitSM;

			// Column i takes language entry i, so the language data must supply at least as many
			// entries as the grid has columns, two here.
			this.exGrid2.Font = lang.get_gridFailureCol(0).Font;
			for(int i=0; i<this.exGrid2.Columns.Count; i++)
				this.exGrid2.Columns[i].HeaderText = lang.get_gridFailureCol(i).Text;
			this.exGrid2.Rows.Clear();
			// Six rows, read in DisplayStatusFailure as DC power, SX link, analog links 1 and 2,
			// and DS links 1 and 2. Changing this count means changing those row indexes too.
			this.exGrid2.RowCount = 6;
			for(int i=0; i<this.exGrid2.RowCount; i++)
				this.exGrid2.Rows[i].HeaderCell.Value = lang.get_gridFailureRow(i).Text;
		}

		private void InitGridContact()
		{
			SX2000Data.SystemStatusSMLang lang = SX2000Data.Language.Current.SysSts.UnitSM;

			// The indexer on lang supplies the column headers, and entry 0 also sets the font for
			// the whole grid.
			this.exGrid3.Font = lang[0].Font;
			for(int i=0; i<this.exGrid3.Columns.Count; i++)
				this.exGrid3.Columns[i].HeaderText = lang[i].Text;
			this.exGrid3.Rows.Clear();
			// The row count must equal the loop bound in DisplayStatusContact, or Rows[i] goes out
			// of range.
			this.exGrid3.RowCount = SX2000Data.SX2000DEF.SMCTRL_MAX;
			// The row text is a format string taking a one-based number, so row 0 shows 1.
			for(int i=0; i<SX2000Data.SX2000DEF.SMCTRL_MAX; i++)
				this.exGrid3.Rows[i].HeaderCell.Value = string.Format(lang.gridCInFailureRow.Text, i+1);
		}

		#endregion		
		#region DisplayStatus 관련

		/// <summary>
		/// VisibleChanged calls this only after InitGrid. Any other caller must make sure the grids
		/// already hold their rows, because every cell is reached by a fixed index.
		/// </summary>
		public override void DisplayStatus()
		{
			DisplayStatusConfig();
			DisplayStatusFailure();
			DisplayStatusContact();
		}

		/// <summary>
		/// Picks one status text by priority, so the order of checks decides which text wins when
		/// several apply. IsError repeats the same checks in the same order and must be kept in
		/// step with this method.
		/// </summary>
		public static string GetStatus(SystemConnect sc, SystemFailure sf)
		{
			int i;
			SMStatus s;

			// AO and Emer24V are both indexed up to AOCount, so Emer24V needs at least that many
			// entries. For example, with AOCount 2, if AO[1] is connected and Emer24V[1] is 1,
			// text 8 is returned.
			int aoCount = sc.AOCount();
			// Any AO whose link is connected and whose Emer24V flag is 1 overrides every other
			// state, including the SM status and mode.
			for(i=0; i<aoCount; i++)
				if(sc.AO[i].Link.Connect != 0 && sc.Emer24V[i]==1) return Language.Current.SysSts[8].Text;

			// Status 1 and a mode of 0x1X both lead to text 4. With status 0, mode 0x25 gives text
			// 5. Mode 0xFF gives text 6, because its high nibble is neither 1 nor 2.
			s = sc.SM;
			//DECK 상태
			if(s.Status == 1) return Language.Current.SysSts[4].Text;
			else if(s.Status == 2) return Language.Current.SysSts[7].Text;

			//DM MODE 상태
			byte mode = s.Mode;
			// The high-nibble tests run before the exact-value tests. A mode such as 0x13 is
			// caught here and never reaches the mode == 3 branch.
			if((mode & 0xF0) == 0x10) return Language.Current.SysSts[4].Text;
			else if((mode & 0xF0) == 0x20) return Language.Current.SysSts[5].Text;
			else if(mode == 0xFF) return Language.Current.SysSts[6].Text;
			else if(mode == 1) return Language.Current.SysSts[1].Text;
			else if(mode == 2) return Language.Current.SysSts[2].Text;
			else if(mode == 3) return Language.Current.SysSts[3].Text;

			// The failure flag is looked at only when neither status nor mode matched above.
			if(sf.SM.Status == 1) return Language.Current.SysSts[9].Text;

			// 미사용
			s = sc.SM;
			// Only status 0 with mode 0 maps to text 0. Any other combination that no earlier
			// branch matched falls through to an empty string.
			if(s.Status == 0 && s.Mode == 0)
				return Language.Current.SysSts[0].Text;

			// Reached, for example, with status 0, mode 4 and no failure. Mode 4 has a high nibble
			// of 0, is not 0xFF, 1, 2 or 3, and mode 0 is required for text 0, so the result is
			// empty.
			return "";
		}

		/// <summary>
		/// The outcome follows GetStatus branch for branch. It is false only where GetStatus
		/// returns text 0.
		/// </summary>
		public static bool IsError(SystemConnect sc, SystemFailure sf)
		{
			int i;
			SMStatus s;

			int aoCount = sc.AOCount();
			for(i=0; i<aoCount; i++)
				if(sc.AO[i].Link.Connect != 0 && sc.Emer24V[i]==1) return true;

			s = sc.SM;
			//DECK 상태
			if(s.Status == 1) return true;
			else if(s.Status == 2) return true;

			//DM MODE 상태
			byte mode = s.Mode;
			// Modes 1, 2 and 3 count as errors here too. The only non-error case is therefore no
			// emergency AO, status 0, mode 0 and a failure status other than 1.
			if((mode & 0xF0) == 0x10) return true;
			else if((mode & 0xF0) == 0x20) return true;
			else if(mode == 0xFF) return true;
			else if(mode == 1) return true;
			else if(mode == 2) return true;
			else if(mode == 3) return true;

			if(sf.SM.Status == 1) return true;

			// 미사용
			s = sc.SM;
			if(s.Status == 0 && s.Mode == 0)
				return false;

			// Unlike GetStatus, a combination that nothing matched counts as an error here, even
			// though it shows as an empty string.
			return true;
		}

		private void DisplayStatusConfig()
		{
			// The row and cell indexes here rely on the two rows built in InitGridConfig. Row 0
			// gets m_Connect.SM.ver, and row 1 gets the text from GetStatus.
			this.SetStatusVer(this.exGrid1.Rows[0].Cells[0], m_Connect.SM.ver, 1);
			this.exGrid1.Rows[1].Cells[0].Value = GetStatus(m_Connect, m_Failure);
			// The last argument, 1, marks the cell as used, so its colour follows IsError whatever
			// the mode.
			this.SetStatusBackStyle(this.exGrid1.Rows[1].Cells[0], IsError(m_Connect, m_Failure), 1);
		}

		private void DisplayStatusFailure()
		{
			// Mode 0xFF marks every failure row as not used. The same value shows status text 6 in
			// the configuration grid.
			byte used = (byte)(m_Connect.SM.Mode!=0xFF ? 1 : 0);
			FailureStatus fs;
			DCPowerFailureStatus dcPower;

			dcPower = this.m_Failure.SM.DCPower;
			// Each item writes its configuration to cell 0 and its status to cell 1. Both cells
			// take their back style from the same DispStatus, so the two cells of a row are styled
			// together.
			this.SetStatusUsed(this.exGrid2.Rows[0].Cells[0], dcPower.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[0].Cells[0], dcPower.DispStatus, used);
			this.SetStatusStatus(this.exGrid2.Rows[0].Cells[1], dcPower.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[0].Cells[1], dcPower.DispStatus, used);

			SXLinkFailureStatus sxLink;
			sxLink = this.m_Failure.SM.SXLink;
			this.SetStatusUsed(this.exGrid2.Rows[1].Cells[0], sxLink.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[1].Cells[0], sxLink.DispStatus, used);
			// Only the SX link row fills its status cell through SetStatusSXLink; the other
			// failure rows use SetStatusStatus.
			this.SetStatusSXLink(this.exGrid2.Rows[1].Cells[1], sxLink.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[1].Cells[1], sxLink.DispStatus, used);

			fs = this.m_Failure.SM.AnalogLink1;
			this.SetStatusUsed(this.exGrid2.Rows[2].Cells[0], fs.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[2].Cells[0], fs.DispStatus, used);
			this.SetStatusStatus(this.exGrid2.Rows[2].Cells[1], fs.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[2].Cells[1], fs.DispStatus, used);


			fs = this.m_Failure.SM.AnalogLink2;
			this.SetStatusUsed(this.exGrid2.Rows[3].Cells[0], fs.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[3].Cells[0], fs.DispStatus, used);
			this.SetStatusStatus(this.exGrid2.Rows[3].Cells[1], fs.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[3].Cells[1], fs.DispStatus, used);

			DSLinkFailureStatus dsLink1;
			dsLink1 = this.m_Failure.SM.DSLink1;
			this.SetStatusUsed(this.exGrid2.Rows[4].Cells[0], dsLink1.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[4].Cells[0], dsLink1.DispStatus, used);
			this.SetStatusStatus(this.exGrid2.Rows[4].Cells[1], dsLink1.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[4].Cells[1], dsLink1.DispStatus, used);

			DSLinkFailureStatus dsLink2;
			dsLink2 = this.m_Failure.SM.DSLink2;
			this.SetStatusUsed(this.exGrid2.Rows[5].Cells[0], dsLink2.Configuration, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[5].Cells[0], dsLink2.DispStatus, used);
			this.SetStatusStatus(this.exGrid2.Rows[5].Cells[1], dsLink2.DispStatus, used);
			this.SetStatusBackStyle(this.exGrid2.Rows[5].Cells[1], dsLink2.DispStatus, used);
		}



		private void DisplayStatusContact()
		{
			// Worked out the same way as in DisplayStatusFailure, so both grids always agree on
			// whether the unit is used.
			byte used = (byte)(m_Connect.SM.Mode!=0xFF ? 1 : 0);

			// The bound is the same constant as the row count set in InitGridContact, so row i
			// always exists.
			for(int i=0; i<SX2000DEF.SMCTRL_MAX; i++)
			{
				// CIn is read at index 0 through SMCTRL_MAX-1, so it must hold at least SMCTRL_MAX
				// entries.
				FailureStatus f = m_Failure.SM.CIn[i];
				this.SetStatusUsed(this.exGrid3.Rows[i].Cells[0], f.Configuration, used);
				this.SetStatusBackStyle(this.exGrid3.Rows[i].Cells[0], f.DispStatus, used);
				this.SetStatusStatus(this.exGrid3.Rows[i].Cells[1], f.DispStatus, used);
				this.SetStatusBackStyle(this.exGrid3.Rows[i].Cells[1], f.DispStatus, used);
			}
		}

		#endregion		
		#region Button Event Procedure

		/// <summary>
		/// Passes DCPowerSM as the status kind; the DS link button differs only in that value.
		/// </summary>
		private void btnDCPower_Click(object sender, System.EventArgs e)
		{
			// The two trailing zeros are passed unchanged to raise_ShowStatus.
			this.raise_ShowStatus(this, EnumStatusKind.DCPowerSM, 0, 0);
		}

		private void btnDSLink_Click(object sender, System.EventArgs e)
		{
			this.raise_ShowStatus(this, EnumStatusKind.DSLinkSM, 0, 0);
		}

		#endregion
		/// <summary>
		/// When disposing is true, the components container is released first and the base class
		/// after it. When it is false, only the base class disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// Base disposal runs even if disposing the components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Does nothing when components is null.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}
