namespace SX2000Event
{
	partial class UctlAOCtrlInEv
	{
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlAOCtrlInEv));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.exGridChKey = new SX2000Ctrl.ExGrid();
			this.Column_CHK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column_CHK_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_CHK_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_CHK_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.btnAOUnitNumUp = new System.Windows.Forms.Button();
			this.exGridFuncKey = new SX2000Ctrl.ExGrid();
			this.Column_FK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column_FK_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_FK_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_FK_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.pnAOSetGrid = new System.Windows.Forms.Panel();
			this.exGridLocalInput = new SX2000Ctrl.ExGrid();
			this.Column_LIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column_LIN_Zone1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_LIN_Zone8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.lblLocalInTitle = new System.Windows.Forms.Label();
			this.exGridCntlIn = new SX2000Ctrl.ExGrid();
			this.Column_CIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column_CIN_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_CIN_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_CIN_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.lblCInTitle = new System.Windows.Forms.Label();
			this.lblChKeyTitle = new System.Windows.Forms.Label();
			this.lblFeyTitle = new System.Windows.Forms.Label();
			this.pnTopMargin = new System.Windows.Forms.Panel();
			this.cmbAOUnitNum = new SX2000Ctrl.ExComboBox();
			this.btnAOUnitNumDown = new System.Windows.Forms.Button();
			this.pnAOEv = new System.Windows.Forms.Panel();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.gBoxAONum = new System.Windows.Forms.GroupBox();
			this.lblAOEvTitle = new System.Windows.Forms.Label();
			this.pnEvent = new SX2000Ctrl.ExPanel();
			this.pnLeftMargin = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.exGridChKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).BeginInit();
			this.pnAOSetGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridLocalInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).BeginInit();
			this.pnAOEv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.gBoxAONum.SuspendLayout();
			this.pnEvent.SuspendLayout();
			this.SuspendLayout();
			// 
			// exGridChKey
			// 
			this.exGridChKey.AllowUserToAddRows = false;
			this.exGridChKey.AllowUserToDeleteRows = false;
			this.exGridChKey.AllowUserToResizeColumns = false;
			this.exGridChKey.AllowUserToResizeRows = false;
			this.exGridChKey.BackgroundColor = System.Drawing.Color.White;
			this.exGridChKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridChKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridChKey.ColumnHeadersHeight = 22;
			this.exGridChKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridChKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CHK_Name,
            this.Column_CHK_Function,
            this.Column_CHK_Contents1,
            this.Column_CHK_Contents2});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridChKey.DefaultCellStyle = dataGridViewCellStyle3;
			this.exGridChKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.exGridChKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridChKey.EnableHeadersVisualStyles = false;
			this.exGridChKey.GridColor = System.Drawing.Color.Black;
			this.exGridChKey.Location = new System.Drawing.Point(0, 201);
			this.exGridChKey.Name = "exGridChKey";
			this.exGridChKey.RowColHeaderTitle = null;
			this.exGridChKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridChKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGridChKey.RowHeadersWidth = 45;
			this.exGridChKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridChKey.RowTemplate.Height = 27;
			this.exGridChKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridChKey.Size = new System.Drawing.Size(967, 240);
			this.exGridChKey.TabIndex = 4;
			this.exGridChKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridChKey_CellLeave);
			this.exGridChKey.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
			this.exGridChKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridChKey_CellValueChanged);
			// 
			// Column_CHK_Name
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CHK_Name.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column_CHK_Name.HeaderText = "Name";
			this.Column_CHK_Name.MaxByteLength = 32;
			this.Column_CHK_Name.Name = "Column_CHK_Name";
			this.Column_CHK_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CHK_Name.Width = 120;
			// 
			// Column_CHK_Function
			// 
			this.Column_CHK_Function.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CHK_Function.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CHK_Function.HeaderText = "Function";
			this.Column_CHK_Function.MaxDropDownItems = 16;
			this.Column_CHK_Function.Name = "Column_CHK_Function";
			this.Column_CHK_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CHK_Function.Width = 300;
			// 
			// Column_CHK_Contents1
			// 
			this.Column_CHK_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CHK_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CHK_Contents1.HeaderText = "Contents";
			this.Column_CHK_Contents1.MaxDropDownItems = 16;
			this.Column_CHK_Contents1.Name = "Column_CHK_Contents1";
			this.Column_CHK_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CHK_Contents1.Width = 250;
			// 
			// Column_CHK_Contents2
			// 
			this.Column_CHK_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CHK_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CHK_Contents2.HeaderText = "Contents";
			this.Column_CHK_Contents2.MaxDropDownItems = 16;
			this.Column_CHK_Contents2.Name = "Column_CHK_Contents2";
			this.Column_CHK_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CHK_Contents2.Width = 250;
			// 
			// btnAOUnitNumUp
			// 
			this.btnAOUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnAOUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnAOUnitNumUp.Image")));
			this.btnAOUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnAOUnitNumUp.Location = new System.Drawing.Point(124, 20);
			this.btnAOUnitNumUp.Name = "btnAOUnitNumUp";
			this.btnAOUnitNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnAOUnitNumUp.TabIndex = 2;
			this.btnAOUnitNumUp.UseVisualStyleBackColor = false;
			this.btnAOUnitNumUp.Click += new System.EventHandler(this.btnAOUnitNumUp_Click);
			// 
			// exGridFuncKey
			// 
			this.exGridFuncKey.AllowUserToAddRows = false;
			this.exGridFuncKey.AllowUserToDeleteRows = false;
			this.exGridFuncKey.AllowUserToResizeColumns = false;
			this.exGridFuncKey.AllowUserToResizeRows = false;
			this.exGridFuncKey.BackgroundColor = System.Drawing.Color.White;
			this.exGridFuncKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridFuncKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.exGridFuncKey.ColumnHeadersHeight = 22;
			this.exGridFuncKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridFuncKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_FK_Name,
            this.Column_FK_Function,
            this.Column_FK_Contents1,
            this.Column_FK_Contents2});
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridFuncKey.DefaultCellStyle = dataGridViewCellStyle7;
			this.exGridFuncKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.exGridFuncKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridFuncKey.EnableHeadersVisualStyles = false;
			this.exGridFuncKey.GridColor = System.Drawing.Color.Black;
			this.exGridFuncKey.Location = new System.Drawing.Point(0, 39);
			this.exGridFuncKey.Name = "exGridFuncKey";
			this.exGridFuncKey.RowColHeaderTitle = null;
			this.exGridFuncKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridFuncKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.exGridFuncKey.RowHeadersWidth = 45;
			this.exGridFuncKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridFuncKey.RowTemplate.Height = 27;
			this.exGridFuncKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridFuncKey.Size = new System.Drawing.Size(967, 132);
			this.exGridFuncKey.TabIndex = 2;
			this.exGridFuncKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellLeave);
			this.exGridFuncKey.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
			this.exGridFuncKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellValueChanged);
			// 
			// Column_FK_Name
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_FK_Name.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column_FK_Name.HeaderText = "Name";
			this.Column_FK_Name.MaxByteLength = 32;
			this.Column_FK_Name.Name = "Column_FK_Name";
			this.Column_FK_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_FK_Name.Width = 120;
			// 
			// Column_FK_Function
			// 
			this.Column_FK_Function.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_FK_Function.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_FK_Function.HeaderText = "Function";
			this.Column_FK_Function.MaxDropDownItems = 16;
			this.Column_FK_Function.Name = "Column_FK_Function";
			this.Column_FK_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_FK_Function.Width = 300;
			// 
			// Column_FK_Contents1
			// 
			this.Column_FK_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_FK_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_FK_Contents1.HeaderText = "Contents";
			this.Column_FK_Contents1.MaxDropDownItems = 16;
			this.Column_FK_Contents1.Name = "Column_FK_Contents1";
			this.Column_FK_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_FK_Contents1.Width = 250;
			// 
			// Column_FK_Contents2
			// 
			this.Column_FK_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_FK_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_FK_Contents2.HeaderText = "Contents";
			this.Column_FK_Contents2.MaxDropDownItems = 16;
			this.Column_FK_Contents2.Name = "Column_FK_Contents2";
			this.Column_FK_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_FK_Contents2.Width = 250;
			// 
			// pnAOSetGrid
			// 
			this.pnAOSetGrid.Controls.Add(this.exGridLocalInput);
			this.pnAOSetGrid.Controls.Add(this.lblLocalInTitle);
			this.pnAOSetGrid.Controls.Add(this.exGridCntlIn);
			this.pnAOSetGrid.Controls.Add(this.lblCInTitle);
			this.pnAOSetGrid.Controls.Add(this.exGridChKey);
			this.pnAOSetGrid.Controls.Add(this.lblChKeyTitle);
			this.pnAOSetGrid.Controls.Add(this.exGridFuncKey);
			this.pnAOSetGrid.Controls.Add(this.lblFeyTitle);
			this.pnAOSetGrid.Controls.Add(this.pnTopMargin);
			this.pnAOSetGrid.Location = new System.Drawing.Point(15, 0);
			this.pnAOSetGrid.Name = "pnAOSetGrid";
			this.pnAOSetGrid.Size = new System.Drawing.Size(967, 847);
			this.pnAOSetGrid.TabIndex = 1;
			// 
			// exGridLocalInput
			// 
			this.exGridLocalInput.AllowUserToAddRows = false;
			this.exGridLocalInput.AllowUserToDeleteRows = false;
			this.exGridLocalInput.AllowUserToResizeColumns = false;
			this.exGridLocalInput.AllowUserToResizeRows = false;
			this.exGridLocalInput.BackgroundColor = System.Drawing.Color.White;
			this.exGridLocalInput.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridLocalInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridLocalInput.ColumnHeadersHeight = 22;
			this.exGridLocalInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridLocalInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_LIN_Name,
            this.Column_LIN_Zone1,
            this.Column_LIN_Zone2,
            this.Column_LIN_Zone3,
            this.Column_LIN_Zone4,
            this.Column_LIN_Zone5,
            this.Column_LIN_Zone6,
            this.Column_LIN_Zone7,
            this.Column_LIN_Zone8});
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridLocalInput.DefaultCellStyle = dataGridViewCellStyle11;
			this.exGridLocalInput.Dock = System.Windows.Forms.DockStyle.Top;
			this.exGridLocalInput.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridLocalInput.EnableHeadersVisualStyles = false;
			this.exGridLocalInput.GridColor = System.Drawing.Color.Black;
			this.exGridLocalInput.Location = new System.Drawing.Point(0, 741);
			this.exGridLocalInput.Name = "exGridLocalInput";
			this.exGridLocalInput.RowColHeaderTitle = null;
			this.exGridLocalInput.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridLocalInput.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.exGridLocalInput.RowHeadersWidth = 45;
			this.exGridLocalInput.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridLocalInput.RowTemplate.Height = 27;
			this.exGridLocalInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridLocalInput.Size = new System.Drawing.Size(967, 82);
			this.exGridLocalInput.TabIndex = 8;
			this.exGridLocalInput.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridLocalInput_CellLeave);
			this.exGridLocalInput.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridLocalInput_CellValueChanged);
			// 
			// Column_LIN_Name
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_LIN_Name.DefaultCellStyle = dataGridViewCellStyle10;
			this.Column_LIN_Name.HeaderText = "Name";
			this.Column_LIN_Name.MaxByteLength = 32;
			this.Column_LIN_Name.Name = "Column_LIN_Name";
			this.Column_LIN_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_LIN_Name.Width = 120;
			// 
			// Column_LIN_Zone1
			// 
			this.Column_LIN_Zone1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone1.HeaderText = "Zone1";
			this.Column_LIN_Zone1.Name = "Column_LIN_Zone1";
			this.Column_LIN_Zone1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone1.Round = 5;
			// 
			// Column_LIN_Zone2
			// 
			this.Column_LIN_Zone2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone2.HeaderText = "Zone2";
			this.Column_LIN_Zone2.Name = "Column_LIN_Zone2";
			this.Column_LIN_Zone2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone2.Round = 5;
			// 
			// Column_LIN_Zone3
			// 
			this.Column_LIN_Zone3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone3.HeaderText = "Zone3";
			this.Column_LIN_Zone3.Name = "Column_LIN_Zone3";
			this.Column_LIN_Zone3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone3.Round = 5;
			// 
			// Column_LIN_Zone4
			// 
			this.Column_LIN_Zone4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone4.HeaderText = "Zone4";
			this.Column_LIN_Zone4.Name = "Column_LIN_Zone4";
			this.Column_LIN_Zone4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone4.Round = 5;
			// 
			// Column_LIN_Zone5
			// 
			this.Column_LIN_Zone5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone5.HeaderText = "Zone5";
			this.Column_LIN_Zone5.Name = "Column_LIN_Zone5";
			this.Column_LIN_Zone5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone5.Round = 5;
			// 
			// Column_LIN_Zone6
			// 
			this.Column_LIN_Zone6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone6.HeaderText = "Zone6";
			this.Column_LIN_Zone6.Name = "Column_LIN_Zone6";
			this.Column_LIN_Zone6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone6.Round = 5;
			// 
			// Column_LIN_Zone7
			// 
			this.Column_LIN_Zone7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone7.HeaderText = "Zone7";
			this.Column_LIN_Zone7.Name = "Column_LIN_Zone7";
			this.Column_LIN_Zone7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone7.Round = 5;
			// 
			// Column_LIN_Zone8
			// 
			this.Column_LIN_Zone8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_LIN_Zone8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_LIN_Zone8.HeaderText = "Zone8";
			this.Column_LIN_Zone8.Name = "Column_LIN_Zone8";
			this.Column_LIN_Zone8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_LIN_Zone8.Round = 5;
			// 
			// lblLocalInTitle
			// 
			this.lblLocalInTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLocalInTitle.Location = new System.Drawing.Point(0, 711);
			this.lblLocalInTitle.Name = "lblLocalInTitle";
			this.lblLocalInTitle.Size = new System.Drawing.Size(967, 30);
			this.lblLocalInTitle.TabIndex = 7;
			this.lblLocalInTitle.Text = "ローカル制御入力";
			this.lblLocalInTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCntlIn
			// 
			this.exGridCntlIn.AllowUserToAddRows = false;
			this.exGridCntlIn.AllowUserToDeleteRows = false;
			this.exGridCntlIn.AllowUserToResizeColumns = false;
			this.exGridCntlIn.AllowUserToResizeRows = false;
			this.exGridCntlIn.BackgroundColor = System.Drawing.Color.White;
			this.exGridCntlIn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCntlIn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.exGridCntlIn.ColumnHeadersHeight = 22;
			this.exGridCntlIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCntlIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CIN_Name,
            this.Column_CIN_Function,
            this.Column_CIN_Contents1,
            this.Column_CIN_Contents2});
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCntlIn.DefaultCellStyle = dataGridViewCellStyle15;
			this.exGridCntlIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.exGridCntlIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCntlIn.EnableHeadersVisualStyles = false;
			this.exGridCntlIn.GridColor = System.Drawing.Color.Black;
			this.exGridCntlIn.Location = new System.Drawing.Point(0, 471);
			this.exGridCntlIn.Name = "exGridCntlIn";
			this.exGridCntlIn.RowColHeaderTitle = null;
			this.exGridCntlIn.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCntlIn.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.exGridCntlIn.RowHeadersWidth = 45;
			this.exGridCntlIn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCntlIn.RowTemplate.Height = 27;
			this.exGridCntlIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCntlIn.Size = new System.Drawing.Size(967, 240);
			this.exGridCntlIn.TabIndex = 6;
			this.exGridCntlIn.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellLeave);
			this.exGridCntlIn.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
			this.exGridCntlIn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellValueChanged);
			// 
			// Column_CIN_Name
			// 
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIN_Name.DefaultCellStyle = dataGridViewCellStyle14;
			this.Column_CIN_Name.HeaderText = "Name";
			this.Column_CIN_Name.MaxByteLength = 32;
			this.Column_CIN_Name.Name = "Column_CIN_Name";
			this.Column_CIN_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CIN_Name.Width = 120;
			// 
			// Column_CIN_Function
			// 
			this.Column_CIN_Function.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CIN_Function.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CIN_Function.HeaderText = "Function";
			this.Column_CIN_Function.MaxDropDownItems = 16;
			this.Column_CIN_Function.Name = "Column_CIN_Function";
			this.Column_CIN_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CIN_Function.Width = 300;
			// 
			// Column_CIN_Contents1
			// 
			this.Column_CIN_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CIN_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CIN_Contents1.HeaderText = "Contents";
			this.Column_CIN_Contents1.MaxDropDownItems = 16;
			this.Column_CIN_Contents1.Name = "Column_CIN_Contents1";
			this.Column_CIN_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CIN_Contents1.Width = 250;
			// 
			// Column_CIN_Contents2
			// 
			this.Column_CIN_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_CIN_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_CIN_Contents2.HeaderText = "Contents";
			this.Column_CIN_Contents2.MaxDropDownItems = 16;
			this.Column_CIN_Contents2.Name = "Column_CIN_Contents2";
			this.Column_CIN_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.WhenReadOnly;
			this.Column_CIN_Contents2.Width = 250;
			// 
			// lblCInTitle
			// 
			this.lblCInTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCInTitle.Location = new System.Drawing.Point(0, 441);
			this.lblCInTitle.Name = "lblCInTitle";
			this.lblCInTitle.Size = new System.Drawing.Size(967, 30);
			this.lblCInTitle.TabIndex = 5;
			this.lblCInTitle.Text = "制御入力";
			this.lblCInTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblChKeyTitle
			// 
			this.lblChKeyTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblChKeyTitle.Location = new System.Drawing.Point(0, 171);
			this.lblChKeyTitle.Name = "lblChKeyTitle";
			this.lblChKeyTitle.Size = new System.Drawing.Size(967, 30);
			this.lblChKeyTitle.TabIndex = 3;
			this.lblChKeyTitle.Text = "チャンネルキー";
			this.lblChKeyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFeyTitle
			// 
			this.lblFeyTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFeyTitle.Location = new System.Drawing.Point(0, 18);
			this.lblFeyTitle.Name = "lblFeyTitle";
			this.lblFeyTitle.Size = new System.Drawing.Size(967, 21);
			this.lblFeyTitle.TabIndex = 1;
			this.lblFeyTitle.Text = "機能キー";
			// 
			// pnTopMargin
			// 
			this.pnTopMargin.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTopMargin.Location = new System.Drawing.Point(0, 0);
			this.pnTopMargin.Name = "pnTopMargin";
			this.pnTopMargin.Size = new System.Drawing.Size(967, 18);
			this.pnTopMargin.TabIndex = 0;
			// 
			// cmbAOUnitNum
			// 
			this.cmbAOUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAOUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAOUnitNum.FormattingEnabled = true;
			this.cmbAOUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbAOUnitNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
			this.cmbAOUnitNum.Location = new System.Drawing.Point(55, 20);
			this.cmbAOUnitNum.MaxDropDownItems = 16;
			this.cmbAOUnitNum.Name = "cmbAOUnitNum";
			this.cmbAOUnitNum.Size = new System.Drawing.Size(56, 20);
			this.cmbAOUnitNum.TabIndex = 1;
			this.cmbAOUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbAOUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbAOUnitNum_SelectedIndexChanged);
			// 
			// btnAOUnitNumDown
			// 
			this.btnAOUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnAOUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnAOUnitNumDown.Image")));
			this.btnAOUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnAOUnitNumDown.Location = new System.Drawing.Point(20, 20);
			this.btnAOUnitNumDown.Name = "btnAOUnitNumDown";
			this.btnAOUnitNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnAOUnitNumDown.TabIndex = 0;
			this.btnAOUnitNumDown.UseVisualStyleBackColor = false;
			this.btnAOUnitNumDown.Click += new System.EventHandler(this.btnAOUnitNumDown_Click);
			// 
			// pnAOEv
			// 
			this.pnAOEv.Controls.Add(this.btnCopy);
			this.pnAOEv.Controls.Add(this.btnPast);
			this.pnAOEv.Controls.Add(this.picLine);
			this.pnAOEv.Controls.Add(this.gBoxAONum);
			this.pnAOEv.Controls.Add(this.lblAOEvTitle);
			this.pnAOEv.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnAOEv.Location = new System.Drawing.Point(0, 0);
			this.pnAOEv.Name = "pnAOEv";
			this.pnAOEv.Size = new System.Drawing.Size(1009, 55);
			this.pnAOEv.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(855, 16);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(79, 32);
			this.btnCopy.TabIndex = 3;
			this.btnCopy.Text = "コピー";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseClick);
			// 
			// btnPast
			// 
			this.btnPast.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnPast.Location = new System.Drawing.Point(760, 16);
			this.btnPast.Name = "btnPast";
			this.btnPast.Size = new System.Drawing.Size(79, 32);
			this.btnPast.TabIndex = 2;
			this.btnPast.Text = "貼付け";
			this.btnPast.UseVisualStyleBackColor = true;
			this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
			// 
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 54);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(1009, 1);
			this.picLine.TabIndex = 557;
			this.picLine.TabStop = false;
			// 
			// gBoxAONum
			// 
			this.gBoxAONum.Controls.Add(this.cmbAOUnitNum);
			this.gBoxAONum.Controls.Add(this.btnAOUnitNumDown);
			this.gBoxAONum.Controls.Add(this.btnAOUnitNumUp);
			this.gBoxAONum.Location = new System.Drawing.Point(196, 6);
			this.gBoxAONum.Name = "gBoxAONum";
			this.gBoxAONum.Size = new System.Drawing.Size(164, 44);
			this.gBoxAONum.TabIndex = 1;
			this.gBoxAONum.TabStop = false;
			this.gBoxAONum.Text = "Unit Number";
			// 
			// lblAOEvTitle
			// 
			this.lblAOEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAOEvTitle.Location = new System.Drawing.Point(14, 18);
			this.lblAOEvTitle.Name = "lblAOEvTitle";
			this.lblAOEvTitle.Size = new System.Drawing.Size(176, 20);
			this.lblAOEvTitle.TabIndex = 0;
			this.lblAOEvTitle.Text = "AOイベント設定";
			this.lblAOEvTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnEvent
			// 
			this.pnEvent.Controls.Add(this.pnAOSetGrid);
			this.pnEvent.Controls.Add(this.pnLeftMargin);
			this.pnEvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnEvent.Location = new System.Drawing.Point(0, 55);
			this.pnEvent.Name = "pnEvent";
			this.pnEvent.Size = new System.Drawing.Size(1009, 866);
			this.pnEvent.TabIndex = 1;
			// 
			// pnLeftMargin
			// 
			this.pnLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnLeftMargin.Location = new System.Drawing.Point(0, 0);
			this.pnLeftMargin.Name = "pnLeftMargin";
			this.pnLeftMargin.Size = new System.Drawing.Size(15, 866);
			this.pnLeftMargin.TabIndex = 0;
			// 
			// UctlAOCtrlInEv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnEvent);
			this.Controls.Add(this.pnAOEv);
			this.Name = "UctlAOCtrlInEv";
			this.Size = new System.Drawing.Size(1009, 921);
			((System.ComponentModel.ISupportInitialize)(this.exGridChKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).EndInit();
			this.pnAOSetGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridLocalInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).EndInit();
			this.pnAOEv.ResumeLayout(false);
			this.pnAOEv.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.gBoxAONum.ResumeLayout(false);
			this.pnEvent.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private SX2000Ctrl.ExGridExTextBoxColumn Column_CHK_Name;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CHK_Function;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CHK_Contents1;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CHK_Contents2;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_FK_Name;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Function;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Contents1;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Contents2;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_CIN_Name;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Function;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Contents1;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Contents2;
		private SX2000Ctrl.RoundButton btnCopy;
		private SX2000Ctrl.RoundButton btnPast;
		public SX2000Ctrl.ExComboBox cmbAOUnitNum;
		private SX2000Ctrl.ExGrid exGridChKey;
		private System.Windows.Forms.Button btnAOUnitNumUp;
		private SX2000Ctrl.ExGrid exGridFuncKey;
		private System.Windows.Forms.Panel pnAOSetGrid;
		private SX2000Ctrl.ExGrid exGridCntlIn;
		private System.Windows.Forms.Button btnAOUnitNumDown;
		private System.Windows.Forms.Panel pnAOEv;
		private System.Windows.Forms.Label lblAOEvTitle;
		private System.Windows.Forms.GroupBox gBoxAONum;
		private SX2000Ctrl.ExPanel pnEvent;
		private System.Windows.Forms.Panel pnLeftMargin;
		private System.Windows.Forms.Panel pnTopMargin;
		private SX2000Ctrl.ExGrid exGridLocalInput;
		private System.Windows.Forms.Label lblLocalInTitle;
		private System.Windows.Forms.Label lblCInTitle;
		private System.Windows.Forms.Label lblChKeyTitle;
		private System.Windows.Forms.Label lblFeyTitle;
		private System.Windows.Forms.PictureBox picLine;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_LIN_Name;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone7;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_LIN_Zone8;
	}
}
