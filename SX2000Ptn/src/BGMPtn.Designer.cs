namespace SX2000Ptn {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BGMPtn : System.Windows.Forms.UserControl {

        private System.ComponentModel.Container components = null;

        #region コンポーネント デザイナで生成されたコード

        // この部分の変更にはコードエディタは使用しないでください。
        // 代わりにフォームデザイナを使用して、コンポーネントを変更してください。
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BGMPtn));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnPatternTitle = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.tbName = new SX2000Ctrl.ExTextBox();
            this.lbSound = new System.Windows.Forms.Label();
            this.cmbSound = new SX2000Ctrl.ExComboBox();
            this.btnNumUp = new System.Windows.Forms.Button();
            this.btnNumDown = new System.Windows.Forms.Button();
            this.cmbNum = new SX2000Ctrl.ExComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.exGridPtn = new SX2000Ctrl.ExGrid();
            this.ColumnZone1 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone2 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone3 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone4 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone5 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone6 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone7 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.ColumnZone8 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.pnPatternTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridPtn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnPatternTitle
            // 
            this.pnPatternTitle.Controls.Add(this.btnCopy);
            this.pnPatternTitle.Controls.Add(this.btnPast);
            this.pnPatternTitle.Controls.Add(this.tbName);
            this.pnPatternTitle.Controls.Add(this.lbSound);
            this.pnPatternTitle.Controls.Add(this.cmbSound);
            this.pnPatternTitle.Controls.Add(this.btnNumUp);
            this.pnPatternTitle.Controls.Add(this.btnNumDown);
            this.pnPatternTitle.Controls.Add(this.cmbNum);
            this.pnPatternTitle.Controls.Add(this.lbNumber);
            this.pnPatternTitle.Controls.Add(this.lbName);
            this.pnPatternTitle.Controls.Add(this.picLine);
            this.pnPatternTitle.Controls.Add(this.lbTitle);
            this.pnPatternTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPatternTitle.Location = new System.Drawing.Point(0, 0);
            this.pnPatternTitle.Name = "pnPatternTitle";
            this.pnPatternTitle.Size = new System.Drawing.Size(703, 145);
            this.pnPatternTitle.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(517, 38);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 10;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseClick);
            // 
            // btnPast
            // 
            this.btnPast.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnPast.Location = new System.Drawing.Point(420, 38);
            this.btnPast.Name = "btnPast";
            this.btnPast.Size = new System.Drawing.Size(79, 32);
            this.btnPast.TabIndex = 9;
            this.btnPast.Text = "貼付け";
            this.btnPast.UseVisualStyleBackColor = true;
            this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(100, 80);
            this.tbName.MaxByteLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 19);
            this.tbName.TabIndex = 6;
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // lbSound
            // 
            this.lbSound.Location = new System.Drawing.Point(31, 110);
            this.lbSound.Name = "lbSound";
            this.lbSound.Size = new System.Drawing.Size(65, 20);
            this.lbSound.TabIndex = 7;
            this.lbSound.Text = "音源";
            this.lbSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSound
            // 
            this.cmbSound.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound.FormattingEnabled = true;
            this.cmbSound.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbSound.Items.AddRange(new object[] {
            "-0.5",
            "-1",
            "-2",
            "-3",
            "-6",
            "-10",
            "-20",
            "-40",
            "-∞"});
            this.cmbSound.Location = new System.Drawing.Point(100, 110);
            this.cmbSound.Name = "cmbSound";
            this.cmbSound.Size = new System.Drawing.Size(200, 20);
            this.cmbSound.TabIndex = 8;
            this.cmbSound.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbSound.SelectedIndexChanged += new System.EventHandler(this.cmbSound_SelectedIndexChanged);
            // 
            // btnNumUp
            // 
            this.btnNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNumUp.Image")));
            this.btnNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNumUp.Location = new System.Drawing.Point(188, 50);
            this.btnNumUp.Name = "btnNumUp";
            this.btnNumUp.Size = new System.Drawing.Size(20, 20);
            this.btnNumUp.TabIndex = 4;
            this.btnNumUp.UseVisualStyleBackColor = false;
            this.btnNumUp.Click += new System.EventHandler(this.btnNumUp_Click);
            // 
            // btnNumDown
            // 
            this.btnNumDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnNumDown.Image")));
            this.btnNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnNumDown.Location = new System.Drawing.Point(100, 50);
            this.btnNumDown.Name = "btnNumDown";
            this.btnNumDown.Size = new System.Drawing.Size(20, 20);
            this.btnNumDown.TabIndex = 2;
            this.btnNumDown.UseVisualStyleBackColor = false;
            this.btnNumDown.Click += new System.EventHandler(this.btnNumDown_Click);
            // 
            // cmbNum
            // 
            this.cmbNum.BackColor = System.Drawing.SystemColors.Window;
            this.cmbNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbNum.Location = new System.Drawing.Point(125, 50);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(57, 20);
            this.cmbNum.TabIndex = 3;
            this.cmbNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbNum.SelectedIndexChanged += new System.EventHandler(this.cmbNum_SelectedIndexChanged);
            // 
            // lbNumber
            // 
            this.lbNumber.Location = new System.Drawing.Point(30, 50);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(65, 20);
            this.lbNumber.TabIndex = 1;
            this.lbNumber.Text = "Number";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(31, 80);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(65, 20);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 144);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(703, 1);
            this.picLine.TabIndex = 244;
            this.picLine.TabStop = false;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbTitle.Location = new System.Drawing.Point(15, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(385, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "BGMパターン設定";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(15, 145);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(688, 15);
            this.pnlTop.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 145);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(15, 421);
            this.pnlLeft.TabIndex = 1;
            // 
            // exGridPtn
            // 
            this.exGridPtn.AllowUserToAddRows = false;
            this.exGridPtn.AllowUserToDeleteRows = false;
            this.exGridPtn.AllowUserToResizeColumns = false;
            this.exGridPtn.AllowUserToResizeRows = false;
            this.exGridPtn.BackgroundColor = System.Drawing.Color.White;
            this.exGridPtn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridPtn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridPtn.ColumnHeadersHeight = 22;
            this.exGridPtn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridPtn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnZone1,
            this.ColumnZone2,
            this.ColumnZone3,
            this.ColumnZone4,
            this.ColumnZone5,
            this.ColumnZone6,
            this.ColumnZone7,
            this.ColumnZone8});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridPtn.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridPtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGridPtn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridPtn.EnableHeadersVisualStyles = false;
            this.exGridPtn.FitGridSize = true;
            this.exGridPtn.GridColor = System.Drawing.Color.Black;
            this.exGridPtn.Location = new System.Drawing.Point(15, 160);
            this.exGridPtn.Name = "exGridPtn";
            this.exGridPtn.RowColHeaderTitle = null;
            this.exGridPtn.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridPtn.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridPtn.RowHeadersWidth = 70;
            this.exGridPtn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridPtn.RowTemplate.Height = 27;
            this.exGridPtn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridPtn.Size = new System.Drawing.Size(688, 406);
            this.exGridPtn.TabIndex = 3;
            this.exGridPtn.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridPtn_CellMouseLeave);
            this.exGridPtn.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridPtn_CellPainting);
            this.exGridPtn.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridPtn_CellMouseEnter);
            this.exGridPtn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridPtn_CellValueChanged);
            this.exGridPtn.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridPtn_CellMouseClick);
            // 
            // ColumnZone1
            // 
            this.ColumnZone1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone1.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone1.HeaderText = "Zone 1";
            this.ColumnZone1.Name = "ColumnZone1";
            this.ColumnZone1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone1.Round = 5;
            // 
            // ColumnZone2
            // 
            this.ColumnZone2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone2.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone2.HeaderText = "Zone2";
            this.ColumnZone2.Name = "ColumnZone2";
            this.ColumnZone2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone2.Round = 5;
            // 
            // ColumnZone3
            // 
            this.ColumnZone3.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone3.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone3.HeaderText = "Zone3";
            this.ColumnZone3.Name = "ColumnZone3";
            this.ColumnZone3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone3.Round = 5;
            // 
            // ColumnZone4
            // 
            this.ColumnZone4.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone4.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone4.HeaderText = "Zone4";
            this.ColumnZone4.Name = "ColumnZone4";
            this.ColumnZone4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone4.Round = 5;
            // 
            // ColumnZone5
            // 
            this.ColumnZone5.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone5.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone5.HeaderText = "Zone5";
            this.ColumnZone5.Name = "ColumnZone5";
            this.ColumnZone5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone5.Round = 5;
            // 
            // ColumnZone6
            // 
            this.ColumnZone6.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone6.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone6.HeaderText = "Zone6";
            this.ColumnZone6.Name = "ColumnZone6";
            this.ColumnZone6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone6.Round = 5;
            // 
            // ColumnZone7
            // 
            this.ColumnZone7.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone7.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone7.HeaderText = "Zone7";
            this.ColumnZone7.Name = "ColumnZone7";
            this.ColumnZone7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone7.Round = 5;
            // 
            // ColumnZone8
            // 
            this.ColumnZone8.ControlBackColor = System.Drawing.SystemColors.Window;
            this.ColumnZone8.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.ColumnZone8.HeaderText = "Zone8";
            this.ColumnZone8.Name = "ColumnZone8";
            this.ColumnZone8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Gray;
            this.ColumnZone8.Round = 5;
            // 
            // BGMPtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.exGridPtn);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnPatternTitle);
            this.Name = "BGMPtn";
            this.Size = new System.Drawing.Size(703, 566);
            this.pnPatternTitle.ResumeLayout(false);
            this.pnPatternTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridPtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnPatternTitle;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.Button btnNumUp;
        private System.Windows.Forms.Button btnNumDown;
        private SX2000Ctrl.ExComboBox cmbNum;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlLeft;
        private SX2000Ctrl.ExGrid exGridPtn;
        private System.Windows.Forms.Label lbSound;
        private SX2000Ctrl.ExComboBox cmbSound;
        private SX2000Ctrl.ExTextBox tbName;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone1;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone2;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone3;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone4;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone5;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone6;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone7;
        private SX2000Ctrl.ExGridRoundButtonColumn ColumnZone8;
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;
    }
}
