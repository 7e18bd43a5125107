namespace SX2000Utl
{
	partial class OnlineLog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.exGrid1 = new SX2000Ctrl.ExGrid();
			this.Colimn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modeStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.eventStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.equipmentStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.factorStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.functionStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.actionStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contents1StringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contents2StringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.btnSave = new SX2000Ctrl.RoundButton();
			this.btnUpdate = new SX2000Ctrl.RoundButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.IntervalTimer = new System.Windows.Forms.Timer( this.components );
			this.historyDataListBindingSource = new System.Windows.Forms.BindingSource( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.exGrid1 ) ).BeginInit();
			this.pnlHeader.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.historyDataListBindingSource ) ).BeginInit();
			this.SuspendLayout();
			// 
			// exGrid1
			// 
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToResizeColumns = false;
			this.exGrid1.AllowUserToResizeRows = false;
			this.exGrid1.BackgroundColor = System.Drawing.Color.White;
			this.exGrid1.BorderDrawInScrollbar = true;
			this.exGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGrid1.ColumnHeadersHeight = 20;
			this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
				this.Colimn1,
				this.dateStringDataGridViewTextBoxColumn,
				this.modeStringDataGridViewTextBoxColumn,
				this.eventStringDataGridViewTextBoxColumn,
				this.equipmentStringDataGridViewTextBoxColumn,
				this.addressStringDataGridViewTextBoxColumn,
				this.factorStringDataGridViewTextBoxColumn,
				this.functionStringDataGridViewTextBoxColumn,
				this.actionStringDataGridViewTextBoxColumn,
				this.contents1StringDataGridViewTextBoxColumn,
				this.contents2StringDataGridViewTextBoxColumn} );
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = System.Drawing.Color.Black;
			this.exGrid1.Location = new System.Drawing.Point( 15, 45 );
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.ReadOnly = true;
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGrid1.RowHeadersVisible = false;
			this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 20;
			this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new System.Drawing.Size( 549, 447 );
			this.exGrid1.TabIndex = 12;
			this.exGrid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler( this.exGrid1_CellFormatting );
			// 
			// Colimn1
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.Colimn1.DefaultCellStyle = dataGridViewCellStyle4;
			this.Colimn1.Frozen = true;
			this.Colimn1.HeaderText = "No.";
			this.Colimn1.Name = "Colimn1";
			this.Colimn1.ReadOnly = true;
			this.Colimn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Colimn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Colimn1.Width = 36;
			// 
			// dateStringDataGridViewTextBoxColumn
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dateStringDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.dateStringDataGridViewTextBoxColumn.Frozen = true;
			this.dateStringDataGridViewTextBoxColumn.HeaderText = "DateString";
			this.dateStringDataGridViewTextBoxColumn.Name = "dateStringDataGridViewTextBoxColumn";
			this.dateStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.dateStringDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dateStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dateStringDataGridViewTextBoxColumn.Width = 126;
			// 
			// modeStringDataGridViewTextBoxColumn
			// 
			this.modeStringDataGridViewTextBoxColumn.HeaderText = "ModeString";
			this.modeStringDataGridViewTextBoxColumn.Name = "modeStringDataGridViewTextBoxColumn";
			this.modeStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.modeStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.modeStringDataGridViewTextBoxColumn.Width = 102;
			// 
			// eventStringDataGridViewTextBoxColumn
			// 
			this.eventStringDataGridViewTextBoxColumn.HeaderText = "EventString";
			this.eventStringDataGridViewTextBoxColumn.Name = "eventStringDataGridViewTextBoxColumn";
			this.eventStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.eventStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.eventStringDataGridViewTextBoxColumn.Width = 74;
			// 
			// equipmentStringDataGridViewTextBoxColumn
			// 
			this.equipmentStringDataGridViewTextBoxColumn.HeaderText = "EquipmentString";
			this.equipmentStringDataGridViewTextBoxColumn.Name = "equipmentStringDataGridViewTextBoxColumn";
			this.equipmentStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.equipmentStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.equipmentStringDataGridViewTextBoxColumn.Width = 116;
			// 
			// addressStringDataGridViewTextBoxColumn
			// 
			this.addressStringDataGridViewTextBoxColumn.HeaderText = "AddressString";
			this.addressStringDataGridViewTextBoxColumn.Name = "addressStringDataGridViewTextBoxColumn";
			this.addressStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.addressStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.addressStringDataGridViewTextBoxColumn.Width = 74;
			// 
			// factorStringDataGridViewTextBoxColumn
			// 
			this.factorStringDataGridViewTextBoxColumn.HeaderText = "FactorString";
			this.factorStringDataGridViewTextBoxColumn.Name = "factorStringDataGridViewTextBoxColumn";
			this.factorStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.factorStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.factorStringDataGridViewTextBoxColumn.Width = 116;
			// 
			// functionStringDataGridViewTextBoxColumn
			// 
			this.functionStringDataGridViewTextBoxColumn.HeaderText = "FunctionString";
			this.functionStringDataGridViewTextBoxColumn.Name = "functionStringDataGridViewTextBoxColumn";
			this.functionStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.functionStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.functionStringDataGridViewTextBoxColumn.Width = 200;
			// 
			// actionStringDataGridViewTextBoxColumn
			// 
			this.actionStringDataGridViewTextBoxColumn.HeaderText = "ActionString";
			this.actionStringDataGridViewTextBoxColumn.Name = "actionStringDataGridViewTextBoxColumn";
			this.actionStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.actionStringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.actionStringDataGridViewTextBoxColumn.Width = 144;
			// 
			// contents1StringDataGridViewTextBoxColumn
			// 
			this.contents1StringDataGridViewTextBoxColumn.HeaderText = "Contents1String";
			this.contents1StringDataGridViewTextBoxColumn.Name = "contents1StringDataGridViewTextBoxColumn";
			this.contents1StringDataGridViewTextBoxColumn.ReadOnly = true;
			this.contents1StringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.contents1StringDataGridViewTextBoxColumn.Width = 186;
			// 
			// contents2StringDataGridViewTextBoxColumn
			// 
			this.contents2StringDataGridViewTextBoxColumn.HeaderText = "Contents2String";
			this.contents2StringDataGridViewTextBoxColumn.Name = "contents2StringDataGridViewTextBoxColumn";
			this.contents2StringDataGridViewTextBoxColumn.ReadOnly = true;
			this.contents2StringDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.contents2StringDataGridViewTextBoxColumn.Width = 186;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point( 0, 45 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 15, 447 );
			this.panel2.TabIndex = 11;
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add( this.btnSave );
			this.pnlHeader.Controls.Add( this.btnUpdate );
			this.pnlHeader.Controls.Add( this.lblTitle );
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point( 0, 0 );
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size( 564, 45 );
			this.pnlHeader.TabIndex = 9;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Enabled = false;
			this.btnSave.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.btnSave.ForeColor = System.Drawing.SystemColors.GrayText;
			this.btnSave.Location = new System.Drawing.Point( 162, 7 );
			this.btnSave.Name = "btnSave";
			this.btnSave.Round = 5;
			this.btnSave.Size = new System.Drawing.Size( 120, 31 );
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "履歴データ出力";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdate.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnUpdate.Enabled = false;
			this.btnUpdate.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.btnUpdate.ForeColor = System.Drawing.SystemColors.GrayText;
			this.btnUpdate.Location = new System.Drawing.Point( 20, 7 );
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Round = 5;
			this.btnUpdate.Size = new System.Drawing.Size( 120, 31 );
			this.btnUpdate.TabIndex = 0;
			this.btnUpdate.Text = "更\u3000新";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler( this.btnUpdate_Click );
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font( "MS UI Gothic", 12F, ( (System.Drawing.FontStyle)( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
			this.lblTitle.Location = new System.Drawing.Point( 15, 15 );
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size( 165, 20 );
			this.lblTitle.TabIndex = 92;
			this.lblTitle.Text = "オンライン履歴";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.Visible = false;
			// 
			// IntervalTimer
			// 
			this.IntervalTimer.Tick += new System.EventHandler( this.IntervalTimer_Tick );
			// 
			// historyDataListBindingSource
			// 
			this.historyDataListBindingSource.DataMember = "Datas";
			this.historyDataListBindingSource.DataSource = typeof( SX2000Utl.OnlineLog );
			// 
			// OnlineLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.exGrid1 );
			this.Controls.Add( this.panel2 );
			this.Controls.Add( this.pnlHeader );
			this.Name = "OnlineLog";
			this.Size = new System.Drawing.Size( 564, 492 );
			this.VisibleChanged += new System.EventHandler( this.OnlineLog_VisibleChanged );
			( (System.ComponentModel.ISupportInitialize)( this.exGrid1 ) ).EndInit();
			this.pnlHeader.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.historyDataListBindingSource ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		private SX2000Ctrl.ExGrid exGrid1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel pnlHeader;
		private SX2000Ctrl.RoundButton btnSave;
		private SX2000Ctrl.RoundButton btnUpdate;
		private System.Windows.Forms.BindingSource historyDataListBindingSource;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer IntervalTimer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Colimn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn modeStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn eventStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn equipmentStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn factorStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn functionStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn actionStringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn contents1StringDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn contents2StringDataGridViewTextBoxColumn;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
