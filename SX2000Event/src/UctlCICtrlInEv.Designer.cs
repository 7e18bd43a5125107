namespace SX2000Event
{
    partial class UctlCICtrlInEv
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.Container components;

        private System.Windows.Forms.GroupBox groupBoxCI;
        public SX2000Ctrl.ExComboBox cmbCIUnitName;
        private System.Windows.Forms.Button btnCIUnitNameDown;
        private System.Windows.Forms.Button btnCIUnitNameUp;
        private System.Windows.Forms.Label lblCIAIName;
        private System.Windows.Forms.Panel pnTopMargin;
        private System.Windows.Forms.Panel pnLeftMargin;
        private System.Windows.Forms.Label lblCInTitle;
        private System.Windows.Forms.Panel pnCIEv;
        private System.Windows.Forms.Label lblCIEvTitle;
        private SX2000Ctrl.ExGridExTextBoxColumn Column_CIN_Name;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Function;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Contents1;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_CIN_Contents2;
        private System.Windows.Forms.PictureBox picLine;
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;
        private SX2000Ctrl.ExGrid exGridCntlIn;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlCICtrlInEv));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnCIEv = new System.Windows.Forms.Panel();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.lblCIAIName = new System.Windows.Forms.Label();
            this.groupBoxCI = new System.Windows.Forms.GroupBox();
            this.cmbCIUnitName = new SX2000Ctrl.ExComboBox();
            this.btnCIUnitNameDown = new System.Windows.Forms.Button();
            this.btnCIUnitNameUp = new System.Windows.Forms.Button();
            this.lblCIEvTitle = new System.Windows.Forms.Label();
            this.exGridCntlIn = new SX2000Ctrl.ExGrid();
            this.Column_CIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_CIN_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CIN_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CIN_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.pnTopMargin = new System.Windows.Forms.Panel();
            this.pnLeftMargin = new System.Windows.Forms.Panel();
            this.lblCInTitle = new System.Windows.Forms.Label();
            this.pnCIEv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.groupBoxCI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnCIEv
            // 
            this.pnCIEv.Controls.Add(this.picLine);
            this.pnCIEv.Controls.Add(this.btnCopy);
            this.pnCIEv.Controls.Add(this.btnPast);
            this.pnCIEv.Controls.Add(this.lblCIAIName);
            this.pnCIEv.Controls.Add(this.groupBoxCI);
            this.pnCIEv.Controls.Add(this.lblCIEvTitle);
            this.pnCIEv.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCIEv.Location = new System.Drawing.Point(0, 0);
            this.pnCIEv.Name = "pnCIEv";
            this.pnCIEv.Size = new System.Drawing.Size(985, 55);
            this.pnCIEv.TabIndex = 0;
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 54);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(985, 1);
            this.picLine.TabIndex = 480;
            this.picLine.TabStop = false;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(855, 16);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 4;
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
            this.btnPast.TabIndex = 3;
            this.btnPast.Text = "貼付け";
            this.btnPast.UseVisualStyleBackColor = true;
            this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
            // 
            // lblCIAIName
            // 
            this.lblCIAIName.BackColor = System.Drawing.Color.White;
            this.lblCIAIName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCIAIName.Location = new System.Drawing.Point(460, 24);
            this.lblCIAIName.Name = "lblCIAIName";
            this.lblCIAIName.Size = new System.Drawing.Size(123, 20);
            this.lblCIAIName.TabIndex = 2;
            this.lblCIAIName.Text = "AI : 1   ID : 1";
            this.lblCIAIName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxCI
            // 
            this.groupBoxCI.Controls.Add(this.cmbCIUnitName);
            this.groupBoxCI.Controls.Add(this.btnCIUnitNameDown);
            this.groupBoxCI.Controls.Add(this.btnCIUnitNameUp);
            this.groupBoxCI.Location = new System.Drawing.Point(190, 4);
            this.groupBoxCI.Name = "groupBoxCI";
            this.groupBoxCI.Size = new System.Drawing.Size(261, 45);
            this.groupBoxCI.TabIndex = 1;
            this.groupBoxCI.TabStop = false;
            this.groupBoxCI.Text = "Name";
            // 
            // cmbCIUnitName
            // 
            this.cmbCIUnitName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCIUnitName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCIUnitName.FormattingEnabled = true;
            this.cmbCIUnitName.GradientColor = System.Drawing.Color.SkyBlue;
            this.cmbCIUnitName.Items.AddRange(new object[] {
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
            this.cmbCIUnitName.Location = new System.Drawing.Point(54, 20);
            this.cmbCIUnitName.MaxDropDownItems = 16;
            this.cmbCIUnitName.Name = "cmbCIUnitName";
            this.cmbCIUnitName.Size = new System.Drawing.Size(158, 20);
            this.cmbCIUnitName.TabIndex = 1;
            this.cmbCIUnitName.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbCIUnitName.SelectedIndexChanged += new System.EventHandler(this.cmbCIUnitName_SelectedIndexChanged);
            // 
            // btnCIUnitNameDown
            // 
            this.btnCIUnitNameDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnCIUnitNameDown.Image = ((System.Drawing.Image)(resources.GetObject("btnCIUnitNameDown.Image")));
            this.btnCIUnitNameDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCIUnitNameDown.Location = new System.Drawing.Point(20, 20);
            this.btnCIUnitNameDown.Name = "btnCIUnitNameDown";
            this.btnCIUnitNameDown.Size = new System.Drawing.Size(20, 20);
            this.btnCIUnitNameDown.TabIndex = 0;
            this.btnCIUnitNameDown.UseVisualStyleBackColor = false;
            this.btnCIUnitNameDown.Click += new System.EventHandler(this.btnCIUnitNameDown_Click);
            // 
            // btnCIUnitNameUp
            // 
            this.btnCIUnitNameUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCIUnitNameUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCIUnitNameUp.Image")));
            this.btnCIUnitNameUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCIUnitNameUp.Location = new System.Drawing.Point(225, 20);
            this.btnCIUnitNameUp.Name = "btnCIUnitNameUp";
            this.btnCIUnitNameUp.Size = new System.Drawing.Size(20, 20);
            this.btnCIUnitNameUp.TabIndex = 2;
            this.btnCIUnitNameUp.UseVisualStyleBackColor = false;
            this.btnCIUnitNameUp.Click += new System.EventHandler(this.btnCIUnitNameUp_Click);
            // 
            // lblCIEvTitle
            // 
            this.lblCIEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCIEvTitle.Location = new System.Drawing.Point(14, 18);
            this.lblCIEvTitle.Name = "lblCIEvTitle";
            this.lblCIEvTitle.Size = new System.Drawing.Size(170, 20);
            this.lblCIEvTitle.TabIndex = 0;
            this.lblCIEvTitle.Text = "CI制御入力設定";
            this.lblCIEvTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exGridCntlIn
            // 
            this.exGridCntlIn.AllowUserToAddRows = false;
            this.exGridCntlIn.AllowUserToDeleteRows = false;
            this.exGridCntlIn.AllowUserToResizeColumns = false;
            this.exGridCntlIn.AllowUserToResizeRows = false;
            this.exGridCntlIn.BackgroundColor = System.Drawing.Color.White;
            this.exGridCntlIn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCntlIn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridCntlIn.ColumnHeadersHeight = 22;
            this.exGridCntlIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridCntlIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CIN_Name,
            this.Column_CIN_Function,
            this.Column_CIN_Contents1,
            this.Column_CIN_Contents2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridCntlIn.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridCntlIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGridCntlIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridCntlIn.EnableHeadersVisualStyles = false;
            this.exGridCntlIn.FitGridSize = true;
            this.exGridCntlIn.GridColor = System.Drawing.Color.Black;
            this.exGridCntlIn.Location = new System.Drawing.Point(15, 94);
            this.exGridCntlIn.Name = "exGridCntlIn";
            this.exGridCntlIn.RowColHeaderTitle = null;
            this.exGridCntlIn.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCntlIn.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridCntlIn.RowHeadersWidth = 45;
            this.exGridCntlIn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridCntlIn.RowTemplate.Height = 27;
            this.exGridCntlIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridCntlIn.Size = new System.Drawing.Size(970, 693);
            this.exGridCntlIn.TabIndex = 4;
            this.exGridCntlIn.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellLeave);
            this.exGridCntlIn.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
            this.exGridCntlIn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellValueChanged);
            // 
            // Column_CIN_Name
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_CIN_Name.DefaultCellStyle = dataGridViewCellStyle4;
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
            this.Column_CIN_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Normal;
            this.Column_CIN_Function.Width = 300;
            // 
            // Column_CIN_Contents1
            // 
            this.Column_CIN_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CIN_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CIN_Contents1.HeaderText = "Contents";
            this.Column_CIN_Contents1.MaxDropDownItems = 16;
            this.Column_CIN_Contents1.Name = "Column_CIN_Contents1";
            this.Column_CIN_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Normal;
            this.Column_CIN_Contents1.Width = 250;
            // 
            // Column_CIN_Contents2
            // 
            this.Column_CIN_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CIN_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CIN_Contents2.HeaderText = "Contents";
            this.Column_CIN_Contents2.MaxDropDownItems = 16;
            this.Column_CIN_Contents2.Name = "Column_CIN_Contents2";
            this.Column_CIN_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Normal;
            this.Column_CIN_Contents2.Width = 250;
            // 
            // pnTopMargin
            // 
            this.pnTopMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopMargin.Location = new System.Drawing.Point(15, 55);
            this.pnTopMargin.Name = "pnTopMargin";
            this.pnTopMargin.Size = new System.Drawing.Size(970, 18);
            this.pnTopMargin.TabIndex = 2;
            // 
            // pnLeftMargin
            // 
            this.pnLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeftMargin.Location = new System.Drawing.Point(0, 55);
            this.pnLeftMargin.Name = "pnLeftMargin";
            this.pnLeftMargin.Size = new System.Drawing.Size(15, 732);
            this.pnLeftMargin.TabIndex = 1;
            // 
            // lblCInTitle
            // 
            this.lblCInTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCInTitle.Location = new System.Drawing.Point(15, 73);
            this.lblCInTitle.Name = "lblCInTitle";
            this.lblCInTitle.Size = new System.Drawing.Size(970, 21);
            this.lblCInTitle.TabIndex = 3;
            this.lblCInTitle.Text = "制御入力";
            // 
            // UctlCICtrlInEv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.exGridCntlIn);
            this.Controls.Add(this.lblCInTitle);
            this.Controls.Add(this.pnTopMargin);
            this.Controls.Add(this.pnLeftMargin);
            this.Controls.Add(this.pnCIEv);
            this.Name = "UctlCICtrlInEv";
            this.Size = new System.Drawing.Size(985, 787);
            this.pnCIEv.ResumeLayout(false);
            this.pnCIEv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.groupBoxCI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
