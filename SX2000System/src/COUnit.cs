/*
 * Shows and edits the 32 names held by one CO unit, chosen from the current configuration's CO
 * list. A combo box and two arrow buttons pick the unit. Every selection change runs DispCOUnit,
 * which fills the left grid with names 0-15 and the right grid with names 16-31. User edits go
 * back into the selected unit through the CellValueChanged handlers, and CellLeave then reloads
 * the cell from the unit. The shared m_bNoUpdate flag tells code-driven cell writes apart from
 * user edits. Copy clones the selected unit into a shared buffer, and Paste copies that buffer
 * into the selected unit and redraws it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;
using SX2000Com;

namespace SX2000System
{
    /// <summary>
    /// INTERFACEボード設定のユーザーコントロールクラス
    /// </summary>
    public class COUnit : System.Windows.Forms.UserControl
    {
        // グリッドのサイズ
        System.Drawing.Size m_COInfoRSize;
        /// <summary>
        /// Both sizes are set only in the constructor. Each later InitGrid run therefore fits the
        /// grids against the designer sizes, not against sizes left by an earlier fit.
        /// </summary>
        System.Drawing.Size m_COInfoLSize;

        // コントロール更新抑止フラグ
        bool m_bNoUpdate;

        private Button btnCOUnitNumDown;

        private Button btnCOUnitNumUp;

        private Label lblCOName;
        private PictureBox picLine;
        private ExGrid exGridCOInfoR;
        private GroupBox groupBoxCO;
        private Label lblCOTitle;
        private ExPanel pnCOSet;
        private Panel pnCOTitle;
        private ExGrid exGridCOInfoL;
        /// <summary>
        /// Its SelectedIndex is the only record of which CO unit is shown. Every handler uses it to
        /// index the CO list, so its item order must match the list order.
        /// </summary>
        public ExComboBox cmbCOUnitNum;
        private ExGridExTextBoxColumn Column_COL_Data;
        private ExGridExTextBoxColumn Column_COR_Data;
        private RoundButton btnCopy;
        private RoundButton btnPast;

        /// <summary>
        /// デザイナで使用します。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// コンスタラクタ
        /// </summary>
        public COUnit()
        {
            try
            {
                // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
                InitializeComponent();

                // The flag starts clear so that user edits are stored. It is raised only around
                // cell writes made by code.
                m_bNoUpdate = false;

                SetLang();

                // The designer sizes are saved before InitGrid, because InitGrid fits the grids to
                // these saved sizes.
                m_COInfoRSize = exGridCOInfoR.Size;
                m_COInfoLSize = exGridCOInfoL.Size;

                // グリッドの初期化
                InitGrid();

                // 編集権限が無いならペースト消去
                btnPast.Visible = !SX2000Data.CurrentDatas.ReadOnly;
                // Button visibility is decided here once. The grids' ReadOnly state is set again
                // each time InitGrid runs.
                btnCopy.Visible = !SX2000Data.CurrentDatas.ReadOnly;
            }
            catch
            {
                // Releases whatever InitializeComponent already created before the exception is
                // passed on to the caller.
                base.Dispose(true);
                throw;
            }
        }

        // COユニットのインデックス
        [System.ComponentModel.Browsable(false)]
        public Int32 COIndex
        {
            // The bound is the CO list count, which matches the combo item count once SetCOUnitCmb
            // has filled the combo from the same list. For example, with 3 units a value of 5
            // selects index 2. A negative value is not clamped and goes straight to SelectedIndex.
            set
            {
                // A value past the end of the list is clamped to the last unit. With an empty list
                // the index becomes -1, which clears the selection.
                SX2000Data.COList COUnits = SX2000Data.CurrentDatas.SM.Config.CO;
                if (value < COUnits.Count)
                {
                    // Assigning SelectedIndex raises the combo's change event, which redraws the
                    // grids for the new unit through DispCOUnit.
                    this.cmbCOUnitNum.SelectedIndex = value;
                }
                else
                {
                    this.cmbCOUnitNum.SelectedIndex = COUnits.Count - 1;
                }
            }
            get
            {
                // Returns -1 while no unit is selected, for example right after SetCOUnitCmb has
                // cleared the list.
                return this.cmbCOUnitNum.SelectedIndex;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing, the designer container is released first. The finally block makes
            // sure the base disposal still runs if that release throws.
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class is called, and the component container
                // is left alone.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// コンポーネント
        /// </summary>
        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COUnit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxCO = new System.Windows.Forms.GroupBox();
            this.cmbCOUnitNum = new SX2000Ctrl.ExComboBox();
            this.btnCOUnitNumDown = new System.Windows.Forms.Button();
            this.btnCOUnitNumUp = new System.Windows.Forms.Button();
            this.lblCOTitle = new System.Windows.Forms.Label();
            this.pnCOSet = new SX2000Ctrl.ExPanel();
            this.exGridCOInfoL = new SX2000Ctrl.ExGrid();
            this.Column_COL_Data = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridCOInfoR = new SX2000Ctrl.ExGrid();
            this.Column_COR_Data = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.pnCOTitle = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.lblCOName = new System.Windows.Forms.Label();
            this.groupBoxCO.SuspendLayout();
            this.pnCOSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCOInfoL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCOInfoR)).BeginInit();
            this.pnCOTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCO
            // 
            this.groupBoxCO.Controls.Add(this.cmbCOUnitNum);
            this.groupBoxCO.Controls.Add(this.btnCOUnitNumDown);
            this.groupBoxCO.Controls.Add(this.btnCOUnitNumUp);
            this.groupBoxCO.Location = new System.Drawing.Point(195, 4);
            this.groupBoxCO.Name = "groupBoxCO";
            this.groupBoxCO.Size = new System.Drawing.Size(279, 45);
            this.groupBoxCO.TabIndex = 1;
            this.groupBoxCO.TabStop = false;
            this.groupBoxCO.Text = "Name";
            // 
            // cmbCOUnitNum
            // 
            this.cmbCOUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCOUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOUnitNum.FormattingEnabled = true;
            this.cmbCOUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
            this.cmbCOUnitNum.Location = new System.Drawing.Point(55, 20);
            this.cmbCOUnitNum.Name = "cmbCOUnitNum";
            this.cmbCOUnitNum.Size = new System.Drawing.Size(177, 20);
            this.cmbCOUnitNum.TabIndex = 1;
            this.cmbCOUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbCOUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbCOUnitNum_SelectedIndexChanged);
            // 
            // btnCOUnitNumDown
            // 
            this.btnCOUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnCOUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnCOUnitNumDown.Image")));
            this.btnCOUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCOUnitNumDown.Location = new System.Drawing.Point(29, 20);
            this.btnCOUnitNumDown.Name = "btnCOUnitNumDown";
            this.btnCOUnitNumDown.Size = new System.Drawing.Size(20, 20);
            this.btnCOUnitNumDown.TabIndex = 0;
            this.btnCOUnitNumDown.UseVisualStyleBackColor = false;
            this.btnCOUnitNumDown.Click += new System.EventHandler(this.btnCOUnitNumDown_Click);
            // 
            // btnCOUnitNumUp
            // 
            this.btnCOUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCOUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCOUnitNumUp.Image")));
            this.btnCOUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCOUnitNumUp.Location = new System.Drawing.Point(238, 20);
            this.btnCOUnitNumUp.Name = "btnCOUnitNumUp";
            this.btnCOUnitNumUp.Size = new System.Drawing.Size(20, 20);
            this.btnCOUnitNumUp.TabIndex = 2;
            this.btnCOUnitNumUp.UseVisualStyleBackColor = false;
            this.btnCOUnitNumUp.Click += new System.EventHandler(this.btnCOUnitNumUp_Click);
            // 
            // lblCOTitle
            // 
            this.lblCOTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCOTitle.Location = new System.Drawing.Point(14, 18);
            this.lblCOTitle.Name = "lblCOTitle";
            this.lblCOTitle.Size = new System.Drawing.Size(175, 20);
            this.lblCOTitle.TabIndex = 0;
            this.lblCOTitle.Text = "SX-2000CO";
            this.lblCOTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCOSet
            // 
            this.pnCOSet.Controls.Add(this.exGridCOInfoL);
            this.pnCOSet.Controls.Add(this.exGridCOInfoR);
            this.pnCOSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCOSet.Location = new System.Drawing.Point(0, 55);
            this.pnCOSet.Name = "pnCOSet";
            this.pnCOSet.Size = new System.Drawing.Size(972, 586);
            this.pnCOSet.TabIndex = 1;
            // 
            // exGridCOInfoL
            // 
            this.exGridCOInfoL.AllowUserToAddRows = false;
            this.exGridCOInfoL.AllowUserToDeleteRows = false;
            this.exGridCOInfoL.AllowUserToResizeColumns = false;
            this.exGridCOInfoL.AllowUserToResizeRows = false;
            this.exGridCOInfoL.BackgroundColor = System.Drawing.Color.White;
            this.exGridCOInfoL.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCOInfoL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.exGridCOInfoL.ColumnHeadersHeight = 22;
            this.exGridCOInfoL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridCOInfoL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_COL_Data});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridCOInfoL.DefaultCellStyle = dataGridViewCellStyle11;
            this.exGridCOInfoL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridCOInfoL.EnableHeadersVisualStyles = false;
            this.exGridCOInfoL.GridColor = System.Drawing.Color.Black;
            this.exGridCOInfoL.Location = new System.Drawing.Point(62, 24);
            this.exGridCOInfoL.Name = "exGridCOInfoL";
            this.exGridCOInfoL.RowColHeaderTitle = null;
            this.exGridCOInfoL.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCOInfoL.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.exGridCOInfoL.RowHeadersWidth = 60;
            this.exGridCOInfoL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridCOInfoL.RowTemplate.Height = 27;
            this.exGridCOInfoL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridCOInfoL.Size = new System.Drawing.Size(262, 456);
            this.exGridCOInfoL.TabIndex = 0;
            this.exGridCOInfoL.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCOInfoL_CellLeave);
            this.exGridCOInfoL.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCOInfoL_CellValueChanged);
            // 
            // Column_COL_Data
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_COL_Data.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_COL_Data.HeaderText = "Name";
            this.Column_COL_Data.MaxByteLength = 32;
            this.Column_COL_Data.Name = "Column_COL_Data";
            this.Column_COL_Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_COL_Data.Width = 200;
            // 
            // exGridCOInfoR
            // 
            this.exGridCOInfoR.AllowUserToAddRows = false;
            this.exGridCOInfoR.AllowUserToDeleteRows = false;
            this.exGridCOInfoR.AllowUserToResizeColumns = false;
            this.exGridCOInfoR.AllowUserToResizeRows = false;
            this.exGridCOInfoR.BackgroundColor = System.Drawing.Color.White;
            this.exGridCOInfoR.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCOInfoR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridCOInfoR.ColumnHeadersHeight = 22;
            this.exGridCOInfoR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridCOInfoR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_COR_Data});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridCOInfoR.DefaultCellStyle = dataGridViewCellStyle4;
            this.exGridCOInfoR.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridCOInfoR.EnableHeadersVisualStyles = false;
            this.exGridCOInfoR.GridColor = System.Drawing.Color.Black;
            this.exGridCOInfoR.Location = new System.Drawing.Point(382, 24);
            this.exGridCOInfoR.Name = "exGridCOInfoR";
            this.exGridCOInfoR.RowColHeaderTitle = null;
            this.exGridCOInfoR.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCOInfoR.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.exGridCOInfoR.RowHeadersWidth = 60;
            this.exGridCOInfoR.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridCOInfoR.RowTemplate.Height = 27;
            this.exGridCOInfoR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridCOInfoR.Size = new System.Drawing.Size(262, 456);
            this.exGridCOInfoR.TabIndex = 1;
            this.exGridCOInfoR.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCOInfoR_CellLeave);
            this.exGridCOInfoR.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCOInfoR_CellValueChanged);
            // 
            // Column_COR_Data
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_COR_Data.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column_COR_Data.HeaderText = "Name";
            this.Column_COR_Data.MaxByteLength = 32;
            this.Column_COR_Data.Name = "Column_COR_Data";
            this.Column_COR_Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_COR_Data.Width = 200;
            // 
            // pnCOTitle
            // 
            this.pnCOTitle.Controls.Add(this.btnCopy);
            this.pnCOTitle.Controls.Add(this.btnPast);
            this.pnCOTitle.Controls.Add(this.picLine);
            this.pnCOTitle.Controls.Add(this.lblCOName);
            this.pnCOTitle.Controls.Add(this.groupBoxCO);
            this.pnCOTitle.Controls.Add(this.lblCOTitle);
            this.pnCOTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCOTitle.Location = new System.Drawing.Point(0, 0);
            this.pnCOTitle.Name = "pnCOTitle";
            this.pnCOTitle.Size = new System.Drawing.Size(972, 55);
            this.pnCOTitle.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(857, 12);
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
            this.btnPast.Location = new System.Drawing.Point(760, 12);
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
            this.picLine.Size = new System.Drawing.Size(972, 1);
            this.picLine.TabIndex = 479;
            this.picLine.TabStop = false;
            // 
            // lblCOName
            // 
            this.lblCOName.BackColor = System.Drawing.Color.White;
            this.lblCOName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOName.Location = new System.Drawing.Point(480, 25);
            this.lblCOName.Name = "lblCOName";
            this.lblCOName.Size = new System.Drawing.Size(262, 20);
            this.lblCOName.TabIndex = 2;
            this.lblCOName.Text = "AO : 1   ID : 1";
            this.lblCOName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // COUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnCOSet);
            this.Controls.Add(this.pnCOTitle);
            this.Name = "COUnit";
            this.Size = new System.Drawing.Size(972, 641);
            this.groupBoxCO.ResumeLayout(false);
            this.pnCOSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridCOInfoL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCOInfoR)).EndInit();
            this.pnCOTitle.ResumeLayout(false);
            this.pnCOTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// 言語設定
        /// </summary>
        private void SetLang()
        {
            // Captions and fonts come from the current language. The method runs in the
            // constructor and again each time the control becomes visible, so a language change
            // shows up on the next display.
            lblCOTitle.Text = SX2000Data.Language.Current.COUnit.lblCOTitle.Text;
            lblCOTitle.Font = SX2000Data.Language.Current.COUnit.lblCOTitle.Font;

            groupBoxCO.Text = SX2000Data.Language.Current.COUnit.groupBoxCO.Text;
            groupBoxCO.Font = SX2000Data.Language.Current.COUnit.groupBoxCO.Font;

            // The copy and paste captions come from the common language section, not the COUnit
            // section.
            btnCopy.Text = SX2000Data.Language.Current.Comm.Copy.Text;
            btnCopy.Font = SX2000Data.Language.Current.Comm.Copy.Font;

            btnPast.Text = SX2000Data.Language.Current.Comm.Paste.Text;
            btnPast.Font = SX2000Data.Language.Current.Comm.Paste.Font;
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitGrid()
        {
            // Each grid gets 16 rows, which matches the 16 names per grid that DispCOUnit and the
            // edit handlers read and write.
            int ii;

            // フォントを設定
            this.exGridCOInfoL.Font = SX2000Data.Language.Current.COUnit[0].Font;

            //CO行数を設定
            this.exGridCOInfoL.RowCount = 16;

            // CO列のヘッダを書く
            exGridCOInfoL.RowColHeaderTitle = SX2000Data.Language.Current.COUnit[0].Text;
            // COUnit[0] supplies the grid font and the corner header title, and COUnit[1] supplies
            // the column header text.
            exGridCOInfoL.Columns[0].HeaderText = SX2000Data.Language.Current.COUnit[1].Text;

            for (ii = 0; ii < 16; ii++)
            {
                // Left-grid row headers are one-based: row ii is labelled ii + 1, so row 0 reads
                // "1" and row 15 reads "16".
                this.exGridCOInfoL.Rows[ii].HeaderCell.Value = string.Format("{0}", ii + 1) ;
            }


            // フォントを設定
            this.exGridCOInfoR.Font = SX2000Data.Language.Current.COUnit[0].Font;

            //CO行数を設定
            this.exGridCOInfoR.RowCount = 16;

            // CO列のヘッダを書く
            exGridCOInfoR.RowColHeaderTitle = SX2000Data.Language.Current.COUnit[0].Text;
            exGridCOInfoR.Columns[0].HeaderText = SX2000Data.Language.Current.COUnit[1].Text;
            for (ii = 0; ii < 16; ii++)
            {
                // Right-grid headers continue the numbering at 17, so its 16 rows read 17-32 after
                // the left grid's 1-16.
                this.exGridCOInfoR.Rows[ii].HeaderCell.Value = string.Format("{0}", ii + 17);
            }

            // 編集権限が無いなら
            this.exGridCOInfoL.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;
            // Read-only state follows the current data flag each time this runs, so it is
            // refreshed on every display.
            this.exGridCOInfoR.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;


            // 倍率を合わせる
            this.exGridCOInfoR.FitSizeing(m_COInfoRSize);
            // Each grid is fitted against its own saved designer size.
            this.exGridCOInfoL.FitSizeing(m_COInfoLSize);

        }


        /// <summary>
        /// COユニットを表示
        /// </summary>
        private void DispCOUnit(int SelectNo)
        {
            // The label joins two language prefixes with the unit number and the ID.
            // Connect.UnitNo is shown plus one, so with UnitNo 0 and ID 5 it reads prefix 1, "1",
            // two spaces, prefix 2, "5".
            int ii;

            // SelectNo must be a valid index into the CO list; a SelectedIndex of -1 from an empty
            // combo box would fail here.
            SX2000Data.SX2000CO coUnit = SX2000Data.CurrentDatas.SM.Config.CO[SelectNo];

            // ユニット情報のラベルを書く
            this.lblCOName.Text = string.Format("{0}{1}  {2}{3}",
                                SX2000Data.Language.Current.COUnit.get_Info(0).Text,
                                coUnit.Connect.UnitNo + 1,
                                SX2000Data.Language.Current.COUnit.get_Info(1).Text,
                                coUnit.ID);
            // The label font follows the first info string only.
            this.lblCOName.Font = SX2000Data.Language.Current.COUnit.get_Info(0).Font;

            // The flag is raised before the cells are filled so that CellValueChanged does not
            // write these displayed names back into the unit.
            m_bNoUpdate = true;

            // グリッドへデータ貼り付け
            for (ii = 0; ii < 16; ii++)
            {
                // Left-grid row ii shows name index ii, the same index its CellValueChanged and
                // CellLeave handlers use.
                exGridCOInfoL.Rows[ii].Cells[0].Value = coUnit[ii];
            }
            for (ii = 0; ii < 16; ii++)
            {
                // The right grid holds names 16-31, so row ii shows index 16 + ii; for example row
                // 0 shows index 16, labelled channel 17.
                exGridCOInfoR.Rows[ii].Cells[0].Value = coUnit[16 + ii];
            }

            // The flag is cleared again before any user input can arrive, so later edits are
            // stored as usual.
            m_bNoUpdate = false;

            //グリッドを更新
            exGridCOInfoL.Invalidate();
            // Invalidate asks both grids to repaint with the newly loaded names.
            exGridCOInfoR.Invalidate();
        }

        /// <summary>
        /// IOコンボボックスのセット
        /// </summary>
        private void SetCOUnitCmb()
        {
            // Items are added as unit names in list order, so combo index i is always CO list
            // index i, and the other handlers index the list with the combo index.
            SX2000Data.COList COUnits = SX2000Data.CurrentDatas.SM.Config.CO;
            // Clearing the items also clears the selection and raises SelectedIndexChanged;
            // DispCOUnit then receives -1 whenever a unit was selected before.
            this.cmbCOUnitNum.Items.Clear();
            if (0 < COUnits.Count)
            {
                for (int ii = 0; ii < COUnits.Count; ii++)
                {
                    cmbCOUnitNum.Items.Add(COUnits[ii].Name);
                }
            }

        }


        /// <summary>
        /// Labels, grids and the unit list are rebuilt each time the control is shown, so they
        /// reflect the current language, read-only state and CO list. Rebuilding the list clears
        /// the selection, so the caller sets COIndex after showing the control.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call comes first, so the VisibleChanged event is raised before the control
            // is rebuilt.
            base.OnVisibleChanged(e);

            // Hiding the control does nothing more; the rebuild happens only when it becomes
            // visible.
            if (this.Visible)
            {
                SetLang();

                InitGrid();

                SetCOUnitCmb();

                // コピーの有無を表示(グレーアウトする)
                DispCopyButton();
            }
        }

        /// <summary>
        /// CellValueChanged - 値が変更されたとき
        /// </summary>
        private void exGridCOInfoL_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Same gate as the right grid: only user edits are stored.
            if (!m_bNoUpdate)
            {
                // Edits are applied only when m_bNoUpdate is clear, because DispCOUnit and the
                // CellLeave handlers set cell values in code and those writes must not be stored
                // back as user edits. Only rows 0-15 of column 0 map to a channel name.
                if (((0 <= e.RowIndex) && (16 > e.RowIndex)) && ((0 <= e.ColumnIndex) && (1 > e.ColumnIndex)))
                {
                    //保持しているユニットを書代える
                    int selNo = this.cmbCOUnitNum.SelectedIndex;
                    // Row r writes name index r, the same index DispCOUnit read for that row. The
                    // (String) cast passes a null cell value through as null.
                    SX2000Data.CurrentDatas.SM.Config.CO[selNo][e.RowIndex] = (String)exGridCOInfoL.Rows[e.RowIndex].Cells[0].Value;
                }

            }
        }

        /// <summary>
        /// CellValueChanged - 値が変更されたとき
        /// </summary>
        private void exGridCOInfoR_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_bNoUpdate)
            {
                // The row and column bounds match the left grid. Only the index offset below
                // differs.
                if (((0 <= e.RowIndex) && (16 > e.RowIndex)) && ((0 <= e.ColumnIndex) && (1 > e.ColumnIndex)))
                {
                    //保持しているユニットを書代える
                    int selNo = this.cmbCOUnitNum.SelectedIndex;
                    // The right grid shows channels 17-32, so grid row r is stored as name index r
                    // + 16; for example row 3 writes name index 19 (channel 20).
                    SX2000Data.CurrentDatas.SM.Config.CO[selNo][e.RowIndex + 16] = (String)exGridCOInfoR.Rows[e.RowIndex].Cells[0].Value;
                }

            }
        }

        /// <summary>
        /// COユニット配置のコンボボックス - 値が変更されたとき
        /// </summary>
        private void cmbCOUnitNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of selection, whether from the combo itself, the arrow buttons or
            // COIndex, redraws both grids here.
            DispCOUnit(cmbCOUnitNum.SelectedIndex);
        }

        /// <summary>
        /// COユニット配置のボタン - コンボボックスの減少
        /// </summary>
        private void btnCOUnitNumDown_Click(object sender, EventArgs e)
        {
            // With no selection selNo is -1, so the test fails and nothing changes.
            int selNo = this.cmbCOUnitNum.SelectedIndex;
            // At the first unit the index stays where it is rather than wrapping around.
            if (0 < selNo)
            {
                this.cmbCOUnitNum.SelectedIndex = selNo - 1;
            }
        }

        /// <summary>
        /// COユニット配置のボタン - コンボボックスの増加
        /// </summary>
        private void btnCOUnitNumUp_Click(object sender, EventArgs e)
        {
            // With no selection selNo is -1. With 3 units, -1 < 2 holds, so index 0 is selected.
            // With an empty list, -1 < -1 fails and nothing happens.
            int selNo = this.cmbCOUnitNum.SelectedIndex;
            // At the last unit the index stays where it is, and the combo box's change event
            // redraws the grids.
            if (selNo < this.cmbCOUnitNum.Items.Count - 1)
            {
                this.cmbCOUnitNum.SelectedIndex = selNo + 1;
            }
        }

        /// <summary>
        /// コピーボタンのグレーアウト表示を一括変更
        /// </summary>
        private void DispCopyButton()
        {
            // Paste is enabled only after some unit has been copied; CopyCO stays null until the
            // first copy.
            if (null == SX2000Data.CurrentDatas.CopyCO)
            {
                // Paste is both disabled and greyed with DarkGray text, so its state is visible.
                this.btnPast.Enabled = false;
                this.btnPast.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                this.btnPast.Enabled = true;
                // Restores the standard text color when a copied unit exists.
                this.btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        /// <summary>
        /// ペーストボタンのマウスアップ
        /// </summary>
        private void btnPast_MouseClick( object sender, MouseEventArgs e )
        {
            // Only the left mouse button triggers a paste; other buttons are ignored.
            if( e.Button == MouseButtons.Left )
            {
                // The selected unit's contents are overwritten from CopyCO and the grids are then
                // redrawn from the unit. A copy and paste on the same unit copies it onto itself.
                int selNo = this.cmbCOUnitNum.SelectedIndex ;
                // ペースト
                SX2000Data.CurrentDatas.SM.Config.CO[selNo].Copy(SX2000Data.CurrentDatas.CopyCO);
                // 表示を更新
                DispCOUnit(this.cmbCOUnitNum.SelectedIndex);
            }
        }

        /// <summary>
        /// コピーボタンのマウスアップ
        /// </summary>
        private void btnCopy_MouseClick( object sender, MouseEventArgs e )
        {
            // Only a left click copies, as with paste.
            if( e.Button == MouseButtons.Left )
            {
                int selNo = this.cmbCOUnitNum.SelectedIndex ;
                // The unit is taken from the CO list by the combo index, the same way paste finds
                // its target.
                SX2000Data.SX2000CO coUnit = SX2000Data.CurrentDatas.SM.Config.CO[selNo];
                // The copy buffer is cleared first, then a clone is stored, so later edits to the
                // source unit do not change what will be pasted.
                SX2000Data.CurrentDatas.CopyClear() ;
                SX2000Data.CurrentDatas.CopyCO = (SX2000Data.SX2000CO)coUnit.Clone() ;
                // After a copy the paste button is enabled, so a paste can follow on any unit.
                DispCopyButton();
            }
        }

        /// <summary>
        /// Name1の行を抜けたとき
        /// </summary>
        private void exGridCOInfoL_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Checks -1 explicitly so that header-cell leaves, whose row index is -1, are skipped.
            if (((-1 != e.RowIndex) && (16 > e.RowIndex)) && ((0 <= e.ColumnIndex) && (1 > e.ColumnIndex)))
            {
                // The reload is skipped while code is already writing cells, so it never runs in
                // the middle of DispCOUnit.
                if (!m_bNoUpdate)
                {
                    SX2000Data.COList coUnits = SX2000Data.CurrentDatas.SM.Config.CO;
                    // The unit is looked up again from the current selection, so the reload reads
                    // the unit the edit was just stored in.
                    int selNo = this.cmbCOUnitNum.SelectedIndex;

                    m_bNoUpdate = true;
                    // Leaving a cell rewrites it from the stored name, so the grid shows whatever
                    // the unit actually holds after set_Names, not the raw typed text. The flag
                    // keeps this write from raising a second store through CellValueChanged.
                    exGridCOInfoL.Rows[e.RowIndex].Cells[0].Value = coUnits[selNo][e.RowIndex];
                    // The flag is cleared right after the single cell write, so the next user edit
                    // is stored.
                    m_bNoUpdate = false;
                }
            }
        }

        /// <summary>
        /// Name2の行を抜けたとき
        /// </summary>
        private void exGridCOInfoR_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 belongs to the header, and only column 0 holds names.
            if (((-1 != e.RowIndex) && (16 > e.RowIndex)) && ((0 <= e.ColumnIndex) && (1 > e.ColumnIndex)))
            {
                // As in the left grid, nothing is reloaded while code is already writing cells.
                if (!m_bNoUpdate)
                {
                    SX2000Data.COList coUnits = SX2000Data.CurrentDatas.SM.Config.CO;
                    // The selection is read at leave time, the same index the matching
                    // CellValueChanged used.
                    int selNo = this.cmbCOUnitNum.SelectedIndex;

                    m_bNoUpdate = true;
                    // Same reload as the left grid, offset by 16 so that row r reads name index r
                    // + 16.
                    exGridCOInfoR.Rows[e.RowIndex].Cells[0].Value = coUnits[selNo][e.RowIndex + 16];
                    // The flag is cleared right away, so the next user edit on this grid is
                    // stored.
                    m_bNoUpdate = false;
                }
            }

        }
    }
}
