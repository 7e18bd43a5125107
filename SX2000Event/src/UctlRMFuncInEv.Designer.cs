namespace SX2000Event {
    partial class UctlRMFuncInEv {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlRMFuncInEv));
            this.pnRMSetGrid = new System.Windows.Forms.Panel();
            this.exGridFuncKey = new SX2000Ctrl.ExGrid();
            this.Column_FK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_FK_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_FK_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_FK_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.lblFeyTitle = new System.Windows.Forms.Label();
            this.pnTopMargin = new System.Windows.Forms.Panel();
            this.pnEvent = new System.Windows.Forms.Panel();
            this.pnLeftMargin = new System.Windows.Forms.Panel();
            this.lblRMEvTitle = new System.Windows.Forms.Label();
            this.pnRMEv = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.groupBoxRm = new System.Windows.Forms.GroupBox();
            this.cmbRMUnitName = new SX2000Ctrl.ExComboBox();
            this.btnRMUnitNameDown = new System.Windows.Forms.Button();
            this.btnRMUnitNameUp = new System.Windows.Forms.Button();
            this.lblRMAIName = new System.Windows.Forms.Label();
            this.pnRMSetGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).BeginInit();
            this.pnEvent.SuspendLayout();
            this.pnRMEv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.groupBoxRm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnRMSetGrid
            // 
            this.pnRMSetGrid.Controls.Add(this.exGridFuncKey);
            this.pnRMSetGrid.Controls.Add(this.lblFeyTitle);
            this.pnRMSetGrid.Controls.Add(this.pnTopMargin);
            this.pnRMSetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRMSetGrid.Location = new System.Drawing.Point(15, 0);
            this.pnRMSetGrid.Name = "pnRMSetGrid";
            this.pnRMSetGrid.Size = new System.Drawing.Size(1013, 1508);
            this.pnRMSetGrid.TabIndex = 1;
            // 
            // exGridFuncKey
            // 
            this.exGridFuncKey.AllowUserToAddRows = false;
            this.exGridFuncKey.AllowUserToDeleteRows = false;
            this.exGridFuncKey.AllowUserToResizeColumns = false;
            this.exGridFuncKey.AllowUserToResizeRows = false;
            this.exGridFuncKey.BackgroundColor = System.Drawing.Color.White;
            this.exGridFuncKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridFuncKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridFuncKey.ColumnHeadersHeight = 22;
            this.exGridFuncKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridFuncKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_FK_Name,
            this.Column_FK_Function,
            this.Column_FK_Contents1,
            this.Column_FK_Contents2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridFuncKey.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridFuncKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGridFuncKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridFuncKey.EnableHeadersVisualStyles = false;
            this.exGridFuncKey.FitGridSize = true;
            this.exGridFuncKey.GridColor = System.Drawing.Color.Black;
            this.exGridFuncKey.Location = new System.Drawing.Point(0, 39);
            this.exGridFuncKey.Name = "exGridFuncKey";
            this.exGridFuncKey.RowColHeaderTitle = null;
            this.exGridFuncKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridFuncKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridFuncKey.RowHeadersWidth = 45;
            this.exGridFuncKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridFuncKey.RowTemplate.Height = 27;
            this.exGridFuncKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridFuncKey.Size = new System.Drawing.Size(1013, 1469);
            this.exGridFuncKey.TabIndex = 2;
            this.exGridFuncKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellLeave);
            this.exGridFuncKey.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
            this.exGridFuncKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellValueChanged);
            // 
            // Column_FK_Name
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_FK_Name.DefaultCellStyle = dataGridViewCellStyle4;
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
            this.Column_FK_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.READ_ONLY_NORMAL;
            this.Column_FK_Function.Width = 300;
            // 
            // Column_FK_Contents1
            // 
            this.Column_FK_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_FK_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_FK_Contents1.HeaderText = "Contents";
            this.Column_FK_Contents1.MaxDropDownItems = 16;
            this.Column_FK_Contents1.Name = "Column_FK_Contents1";
            this.Column_FK_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.READ_ONLY_NORMAL;
            this.Column_FK_Contents1.Width = 250;
            // 
            // Column_FK_Contents2
            // 
            this.Column_FK_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_FK_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_FK_Contents2.HeaderText = "Contents";
            this.Column_FK_Contents2.MaxDropDownItems = 16;
            this.Column_FK_Contents2.Name = "Column_FK_Contents2";
            this.Column_FK_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.READ_ONLY_NORMAL;
            this.Column_FK_Contents2.Width = 250;
            // 
            // lblFeyTitle
            // 
            this.lblFeyTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFeyTitle.Location = new System.Drawing.Point(0, 18);
            this.lblFeyTitle.Name = "lblFeyTitle";
            this.lblFeyTitle.Size = new System.Drawing.Size(1013, 21);
            this.lblFeyTitle.TabIndex = 1;
            this.lblFeyTitle.Text = "機能キー";
            // 
            // pnTopMargin
            // 
            this.pnTopMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopMargin.Location = new System.Drawing.Point(0, 0);
            this.pnTopMargin.Name = "pnTopMargin";
            this.pnTopMargin.Size = new System.Drawing.Size(1013, 18);
            this.pnTopMargin.TabIndex = 0;
            // 
            // pnEvent
            // 
            this.pnEvent.Controls.Add(this.pnRMSetGrid);
            this.pnEvent.Controls.Add(this.pnLeftMargin);
            this.pnEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEvent.Location = new System.Drawing.Point(0, 55);
            this.pnEvent.Name = "pnEvent";
            this.pnEvent.Size = new System.Drawing.Size(1028, 1508);
            this.pnEvent.TabIndex = 1;
            // 
            // pnLeftMargin
            // 
            this.pnLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeftMargin.Location = new System.Drawing.Point(0, 0);
            this.pnLeftMargin.Name = "pnLeftMargin";
            this.pnLeftMargin.Size = new System.Drawing.Size(15, 1508);
            this.pnLeftMargin.TabIndex = 0;
            // 
            // lblRMEvTitle
            // 
            this.lblRMEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRMEvTitle.Location = new System.Drawing.Point(14, 18);
            this.lblRMEvTitle.Name = "lblRMEvTitle";
            this.lblRMEvTitle.Size = new System.Drawing.Size(170, 20);
            this.lblRMEvTitle.TabIndex = 0;
            this.lblRMEvTitle.Text = "RMイベント設定";
            // 
            // pnRMEv
            // 
            this.pnRMEv.Controls.Add(this.btnCopy);
            this.pnRMEv.Controls.Add(this.btnPast);
            this.pnRMEv.Controls.Add(this.picLine);
            this.pnRMEv.Controls.Add(this.groupBoxRm);
            this.pnRMEv.Controls.Add(this.lblRMAIName);
            this.pnRMEv.Controls.Add(this.lblRMEvTitle);
            this.pnRMEv.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnRMEv.Location = new System.Drawing.Point(0, 0);
            this.pnRMEv.Name = "pnRMEv";
            this.pnRMEv.Size = new System.Drawing.Size(1028, 55);
            this.pnRMEv.TabIndex = 0;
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
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 54);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(1028, 1);
            this.picLine.TabIndex = 479;
            this.picLine.TabStop = false;
            // 
            // groupBoxRm
            // 
            this.groupBoxRm.Controls.Add(this.cmbRMUnitName);
            this.groupBoxRm.Controls.Add(this.btnRMUnitNameDown);
            this.groupBoxRm.Controls.Add(this.btnRMUnitNameUp);
            this.groupBoxRm.Location = new System.Drawing.Point(190, 4);
            this.groupBoxRm.Name = "groupBoxRm";
            this.groupBoxRm.Size = new System.Drawing.Size(261, 45);
            this.groupBoxRm.TabIndex = 1;
            this.groupBoxRm.TabStop = false;
            this.groupBoxRm.Text = "Name";
            // 
            // cmbRMUnitName
            // 
            this.cmbRMUnitName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRMUnitName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRMUnitName.FormattingEnabled = true;
            this.cmbRMUnitName.GradientColor = System.Drawing.Color.SkyBlue;
            this.cmbRMUnitName.Items.AddRange(new object[] {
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
            this.cmbRMUnitName.Location = new System.Drawing.Point(54, 20);
            this.cmbRMUnitName.MaxDropDownItems = 16;
            this.cmbRMUnitName.Name = "cmbRMUnitName";
            this.cmbRMUnitName.Size = new System.Drawing.Size(158, 20);
            this.cmbRMUnitName.TabIndex = 1;
            this.cmbRMUnitName.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbRMUnitName.SelectedIndexChanged += new System.EventHandler(this.cmbRMUnitName_SelectedIndexChanged);
            // 
            // btnRMUnitNameDown
            // 
            this.btnRMUnitNameDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnRMUnitNameDown.Image = ((System.Drawing.Image)(resources.GetObject("btnRMUnitNameDown.Image")));
            this.btnRMUnitNameDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnRMUnitNameDown.Location = new System.Drawing.Point(20, 20);
            this.btnRMUnitNameDown.Name = "btnRMUnitNameDown";
            this.btnRMUnitNameDown.Size = new System.Drawing.Size(20, 20);
            this.btnRMUnitNameDown.TabIndex = 0;
            this.btnRMUnitNameDown.UseVisualStyleBackColor = false;
            this.btnRMUnitNameDown.Click += new System.EventHandler(this.btnRMUnitNameDown_Click);
            // 
            // btnRMUnitNameUp
            // 
            this.btnRMUnitNameUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnRMUnitNameUp.Image = ((System.Drawing.Image)(resources.GetObject("btnRMUnitNameUp.Image")));
            this.btnRMUnitNameUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnRMUnitNameUp.Location = new System.Drawing.Point(225, 20);
            this.btnRMUnitNameUp.Name = "btnRMUnitNameUp";
            this.btnRMUnitNameUp.Size = new System.Drawing.Size(20, 20);
            this.btnRMUnitNameUp.TabIndex = 2;
            this.btnRMUnitNameUp.UseVisualStyleBackColor = false;
            this.btnRMUnitNameUp.Click += new System.EventHandler(this.btnRMUnitNameUp_Click);
            // 
            // lblRMAIName
            // 
            this.lblRMAIName.BackColor = System.Drawing.Color.White;
            this.lblRMAIName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRMAIName.Location = new System.Drawing.Point(460, 24);
            this.lblRMAIName.Name = "lblRMAIName";
            this.lblRMAIName.Size = new System.Drawing.Size(288, 20);
            this.lblRMAIName.TabIndex = 2;
            this.lblRMAIName.Text = "AI : 1   ID : 1";
            this.lblRMAIName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UctlRMFuncInEv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnEvent);
            this.Controls.Add(this.pnRMEv);
            this.Name = "UctlRMFuncInEv";
            this.Size = new System.Drawing.Size(1028, 1563);
            this.pnRMSetGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).EndInit();
            this.pnEvent.ResumeLayout(false);
            this.pnRMEv.ResumeLayout(false);
            this.pnRMEv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.groupBoxRm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnRMSetGrid;
        private SX2000Ctrl.ExGrid exGridFuncKey;
        private System.Windows.Forms.Label lblRMEvTitle;
        private System.Windows.Forms.Panel pnRMEv;
        private System.Windows.Forms.Label lblRMAIName;
        private System.Windows.Forms.Button btnRMUnitNameUp;
        private System.Windows.Forms.Button btnRMUnitNameDown;
        public SX2000Ctrl.ExComboBox cmbRMUnitName;
        private System.Windows.Forms.GroupBox groupBoxRm;
        private System.Windows.Forms.Panel pnLeftMargin;
        private System.Windows.Forms.Panel pnTopMargin;
        private System.Windows.Forms.Panel pnEvent;
        private System.Windows.Forms.Label lblFeyTitle;
        private System.Windows.Forms.PictureBox picLine;
        private SX2000Ctrl.ExGridExTextBoxColumn Column_FK_Name;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Function;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Contents1;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_FK_Contents2;
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;
    }
}
