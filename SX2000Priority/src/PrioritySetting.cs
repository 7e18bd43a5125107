/*
 * A user control for editing priorities. It shows two priority grids: one for event-message slots
 * and one for AI channels. Every time the control becomes visible, it rebuilds everything from
 * CurrentDatas. The rebuild runs in this order: SetLang, then SetPriCtrlCmb, then SetGridSM, then
 * SetGridAI, then layout. Edits in the priority column of either grid are written straight back
 * into CurrentDatas.SM.Config, and the priority-control combo box writes to
 * CurrentDatas.SM.PriorityCtrl. The fill methods and the change handlers share the m_bNoUpdate
 * guard. The AI grid also relies on the AINo/AIChNo row map that SetGridAI records and
 * exGridAI_CellValueChanged reads. Both grids custom-paint their row headers as merged blocks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;
using EnumAIType = SX2000Data.EnumSoundClass;

namespace SX2000Priority
{
    public partial class PrioritySetting:System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Disposed together with the control in Dispose, but only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// SetGridSM and SetGridAI set this at their start and clear it just before they return.
        /// </summary>
        private bool m_bNoUpdate;

        /// <summary>
        /// InitializeComponent must come before SetLang, because SetLang writes text and fonts into
        /// the controls created there.
        /// </summary>
        public PrioritySetting()
        {
            InitializeComponent();
            SetLang();
            // Each array maps a visible AI grid row to its entry in CurrentDatas.SM.Config.AI
            // (AINo) and the channel within it (AIChNo). The size leaves room for every AI key and
            // channel combination plus one.
            AINo = new int[SX2000DEF.AICHKEY_MAX * SX2000DEF.AI_MAX + 1];
            AIChNo = new int[SX2000DEF.AICHKEY_MAX * SX2000DEF.AI_MAX + 1];
            // While true, the CellValueChanged handlers ignore changes, so filling the grids never
            // writes values back into the configuration.
            m_bNoUpdate = false;
        }

        #region コンポーネント デザイナで生成されたコード
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AI_Sound;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AI_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AI_Type;
        /// <summary>
        /// A combo-box column whose cell value is the index of the selected item, not the priority
        /// number shown in the list.
        /// </summary>
        private SX2000Ctrl.ExGridExComboBoxColumn Column_AI_Pri;
        private System.Windows.Forms.Label lblBtmSpace;
        /// <summary>
        /// Read by exGridAI_CellValueChanged to turn a grid row index back into an index into
        /// CurrentDatas.SM.Config.AI.
        /// </summary>
        private int[] AINo;
        private int[] AIChNo;
        private System.Windows.Forms.Label lblPriSet;
        private System.Windows.Forms.PictureBox picLine;
        private SX2000Ctrl.ExPanel pnPrioritySetting;
        private System.Windows.Forms.Label lblPriCtrl;
        private System.Windows.Forms.Button btnSortDisp;
        /// <summary>
        /// The selected index of this combo box is stored directly as the EnumPriCtrl value.
        /// </summary>
        private SX2000Ctrl.ExComboBox cmbPriCtrl;
        private System.Windows.Forms.Panel pnPri;
        private System.Windows.Forms.Label lblPriTitle;
        private SX2000Ctrl.ExGrid exGridAI;
        private SX2000Ctrl.ExGrid exGridSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SM_Sound;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SM_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SM_Type;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_SM_Pri;

        //UserControl はコンポーネントコンテナのリストを上書きして、コンポーネントを消去します。
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. A 55-pixel header panel docked at the top holds the title, the
        /// no-source notice, the sort button and the priority-control selector. A filling panel
        /// with auto-scroll holds the SM grid, the AI grid and the bottom spacer label. Both grids
        /// use four columns: three read-only text columns and one priority combo column at index 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnPrioritySetting = new SX2000Ctrl.ExPanel();
            this.exGridAI = new SX2000Ctrl.ExGrid();
            this.Column_AI_Sound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AI_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AI_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AI_Pri = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.exGridSM = new SX2000Ctrl.ExGrid();
            this.Column_SM_Sound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SM_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SM_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SM_Pri = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.pnPri = new System.Windows.Forms.Panel();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.lblPriSet = new System.Windows.Forms.Label();
            this.cmbPriCtrl = new SX2000Ctrl.ExComboBox();
            this.lblPriTitle = new System.Windows.Forms.Label();
            this.btnSortDisp = new System.Windows.Forms.Button();
            this.lblPriCtrl = new System.Windows.Forms.Label();
            this.lblBtmSpace = new System.Windows.Forms.Label();
            this.pnPrioritySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridSM)).BeginInit();
            this.pnPri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.SuspendLayout();
            //
            //pnPrioritySetting
            //
            this.pnPrioritySetting.AutoScroll = true;
            this.pnPrioritySetting.Controls.Add(this.lblBtmSpace);
            this.pnPrioritySetting.Controls.Add(this.exGridAI);
            this.pnPrioritySetting.Controls.Add(this.exGridSM);
            this.pnPrioritySetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPrioritySetting.Location = new System.Drawing.Point(0, 55);
            this.pnPrioritySetting.Name = "pnPrioritySetting";
            this.pnPrioritySetting.Size = new System.Drawing.Size(907, 1991);
            this.pnPrioritySetting.TabIndex = 1;
            //
            //exGridAI
            //
            this.exGridAI.AllowUserToAddRows = false;
            this.exGridAI.AllowUserToDeleteRows = false;
            this.exGridAI.AllowUserToResizeColumns = false;
            this.exGridAI.AllowUserToResizeRows = false;
            this.exGridAI.BackgroundColor = System.Drawing.Color.White;
            this.exGridAI.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridAI.ColumnHeadersHeight = 22;
            this.exGridAI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
							this.Column_AI_Sound,
							this.Column_AI_Name,
							this.Column_AI_Type,
							this.Column_AI_Pri});
            DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridAI.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridAI.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridAI.EnableHeadersVisualStyles = false;
            this.exGridAI.GridColor = System.Drawing.Color.Black;
            this.exGridAI.Location = new System.Drawing.Point(23, 475);
            this.exGridAI.Name = "exGridAI";
            this.exGridAI.RowColHeaderTitle = null;
            this.exGridAI.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAI.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridAI.RowHeadersWidth = 50;
            this.exGridAI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAI.RowTemplate.Height = 27;
            this.exGridAI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridAI.Size = new System.Drawing.Size(702, 1539);
            this.exGridAI.TabIndex = 1;
            this.exGridAI.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridAI_CellPainting);
            this.exGridAI.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellValueChanged);
            //
            //Column_AI_Sound
            //
            this.Column_AI_Sound.HeaderText = "Sound";
            this.Column_AI_Sound.Name = "Column_AI_Sound";
            this.Column_AI_Sound.ReadOnly = true;
            this.Column_AI_Sound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_AI_Sound.Width = 150;
            //
            //Column_AI_Name
            //
            DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_AI_Name.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column_AI_Name.HeaderText = "Name";
            this.Column_AI_Name.Name = "Column_AI_Name";
            this.Column_AI_Name.ReadOnly = true;
            this.Column_AI_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_AI_Name.Width = 250;
            //
            //Column_AI_Type
            //
            this.Column_AI_Type.HeaderText = "Type";
            this.Column_AI_Type.Name = "Column_AI_Type";
            this.Column_AI_Type.ReadOnly = true;
            this.Column_AI_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_AI_Type.Width = 150;
            //
            //Column_AI_Pri
            //
            this.Column_AI_Pri.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_Pri.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_AI_Pri.HeaderText = "Priority";
            this.Column_AI_Pri.Name = "Column_AI_Pri";
            this.Column_AI_Pri.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Normal;
            //
            //exGridSM
            //
            this.exGridSM.AllowUserToAddRows = false;
            this.exGridSM.AllowUserToDeleteRows = false;
            this.exGridSM.AllowUserToResizeColumns = false;
            this.exGridSM.AllowUserToResizeRows = false;
            this.exGridSM.BackgroundColor = System.Drawing.Color.White;
            this.exGridSM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridSM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.exGridSM.ColumnHeadersHeight = 22;
            this.exGridSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
							this.Column_SM_Sound,
							this.Column_SM_Name,
							this.Column_SM_Type,
							this.Column_SM_Pri});
            DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridSM.DefaultCellStyle = dataGridViewCellStyle5;
            this.exGridSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridSM.EnableHeadersVisualStyles = false;
            this.exGridSM.GridColor = System.Drawing.Color.Black;
            this.exGridSM.Location = new System.Drawing.Point(22, 16);
            this.exGridSM.Name = "exGridSM";
            this.exGridSM.RowColHeaderTitle = null;
            this.exGridSM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridSM.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.exGridSM.RowHeadersWidth = 50;
            this.exGridSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridSM.RowTemplate.Height = 27;
            this.exGridSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridSM.Size = new System.Drawing.Size(702, 423);
            this.exGridSM.TabIndex = 0;
            this.exGridSM.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridSM_CellPainting);
            this.exGridSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellValueChanged);
            //
            //Column_SM_Sound
            //
            this.Column_SM_Sound.HeaderText = "Sound";
            this.Column_SM_Sound.Name = "Column_SM_Sound";
            this.Column_SM_Sound.ReadOnly = true;
            this.Column_SM_Sound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_SM_Sound.Width = 150;
            //
            //Column_SM_Name
            //
            DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_SM_Name.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_SM_Name.HeaderText = "Name";
            this.Column_SM_Name.Name = "Column_SM_Name";
            this.Column_SM_Name.ReadOnly = true;
            this.Column_SM_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_SM_Name.Width = 250;
            //
            //Column_SM_Type
            //
            this.Column_SM_Type.HeaderText = "Type";
            this.Column_SM_Type.Name = "Column_SM_Type";
            this.Column_SM_Type.ReadOnly = true;
            this.Column_SM_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_SM_Type.Width = 150;
            //
            //Column_SM_Pri
            //
            this.Column_SM_Pri.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_Pri.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_SM_Pri.HeaderText = "Priority";
            this.Column_SM_Pri.Name = "Column_SM_Pri";
            this.Column_SM_Pri.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Normal;
            //
            //pnPri
            //
            this.pnPri.Controls.Add(this.picLine);
            this.pnPri.Controls.Add(this.lblPriSet);
            this.pnPri.Controls.Add(this.cmbPriCtrl);
            this.pnPri.Controls.Add(this.lblPriTitle);
            this.pnPri.Controls.Add(this.btnSortDisp);
            this.pnPri.Controls.Add(this.lblPriCtrl);
            this.pnPri.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPri.Location = new System.Drawing.Point(0, 0);
            this.pnPri.Name = "pnPri";
            this.pnPri.Size = new System.Drawing.Size(907, 55);
            this.pnPri.TabIndex = 0;
            //
            //picLine
            //
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 54);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(907, 1);
            this.picLine.TabIndex = 725;
            this.picLine.TabStop = false;
            //
            //lblPriSet
            //
            this.lblPriSet.BackColor = System.Drawing.Color.Gold;
            this.lblPriSet.Location = new System.Drawing.Point(292, 19);
            this.lblPriSet.Name = "lblPriSet";
            this.lblPriSet.Size = new System.Drawing.Size(216, 20);
            this.lblPriSet.TabIndex = 1;
            this.lblPriSet.Text = "音源が設定されていません";
            this.lblPriSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPriSet.Visible = false;
            //
            //cmbPriCtrl
            //
            this.cmbPriCtrl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPriCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriCtrl.FormattingEnabled = true;
            this.cmbPriCtrl.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbPriCtrl.Items.AddRange(new object[] {
							"後",
							"先"});
            this.cmbPriCtrl.Location = new System.Drawing.Point(840, 18);
            this.cmbPriCtrl.Name = "cmbPriCtrl";
            this.cmbPriCtrl.Size = new System.Drawing.Size(74, 20);
            this.cmbPriCtrl.TabIndex = 4;
            this.cmbPriCtrl.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbPriCtrl.SelectedIndexChanged += new System.EventHandler(this.cmbPriCtrl_SelectedIndexChanged);
            //
            //lblPriTitle
            //
            this.lblPriTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPriTitle.Location = new System.Drawing.Point(14, 18);
            this.lblPriTitle.Name = "lblPriTitle";
            this.lblPriTitle.Size = new System.Drawing.Size(212, 20);
            this.lblPriTitle.TabIndex = 0;
            this.lblPriTitle.Text = "優先度設定";
            this.lblPriTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btnSortDisp
            //
            this.btnSortDisp.Location = new System.Drawing.Point(630, 15);
            this.btnSortDisp.Name = "btnSortDisp";
            this.btnSortDisp.Size = new System.Drawing.Size(96, 26);
            this.btnSortDisp.TabIndex = 2;
            this.btnSortDisp.Text = "ソート表示";
            this.btnSortDisp.Click += new System.EventHandler(this.btnSortDisp_Click);
            //
            //lblPriCtrl
            //
            this.lblPriCtrl.Location = new System.Drawing.Point(736, 18);
            this.lblPriCtrl.Name = "lblPriCtrl";
            this.lblPriCtrl.Size = new System.Drawing.Size(92, 20);
            this.lblPriCtrl.TabIndex = 3;
            this.lblPriCtrl.Text = "優先制御";
            this.lblPriCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblBtmSpace
            //
            this.lblBtmSpace.Location = new System.Drawing.Point(21, 442);
            this.lblBtmSpace.Name = "lblBtmSpace";
            this.lblBtmSpace.Size = new System.Drawing.Size(100, 23);
            this.lblBtmSpace.TabIndex = 2;
            //
            //PrioritySetting
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnPrioritySetting);
            this.Controls.Add(this.pnPri);
            this.Name = "PrioritySetting";
            this.Size = new System.Drawing.Size(907, 2046);
            this.pnPrioritySetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridSM)).EndInit();
            this.pnPri.ResumeLayout(false);
            this.pnPri.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region	SetLang
        /// <summary>
        /// SetLang clears and refills cmbPriCtrl, which drops its selection. SetPriCtrlCmb must
        /// therefore run after it. Item order must match EnumPriCtrl, because the selected index is
        /// cast straight to that enum.
        /// </summary>
        private void SetLang()
        {
            // Each control takes both its text and its font from the current language, so a
            // language switch also changes the fonts.
            lblPriTitle.Text = Language.Current.Priority.lblPriTitle.Text;
            lblPriTitle.Font = Language.Current.Priority.lblPriTitle.Font;
            lblPriSet.Text = Language.Current.Priority.lblPriSet.Text;
            lblPriSet.Font = Language.Current.Priority.lblPriSet.Font;
            btnSortDisp.Text = Language.Current.Priority.btnSortDisp.Text;
            btnSortDisp.Font = Language.Current.Priority.btnSortDisp.Font;
            lblPriCtrl.Text = Language.Current.Priority.lblPriCtrl.Text;
            lblPriCtrl.Font = Language.Current.Priority.lblPriCtrl.Font;
            // The designer items are replaced by two language-specific entries, which keep the
            // two-item order that EnumPriCtrl depends on.
            cmbPriCtrl.Items.Clear();
            cmbPriCtrl.Items.Add(Language.Current.Priority.get_cmbPriCtrl(0).Text);
            cmbPriCtrl.Items.Add(Language.Current.Priority.get_cmbPriCtrl(1).Text);
            // Both items share one font, which is taken from the first entry.
            cmbPriCtrl.Font = Language.Current.Priority.get_cmbPriCtrl(0).Font;
        }
        #endregion
        #region	SetPriCtrlCmb
        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, which stores the same value back into
        /// PriorityCtrl.
        /// </summary>
        private void SetPriCtrlCmb()
        {
            // The stored enum becomes the item index. A value outside the two items would make
            // ComboBox reject the assignment with an exception.
            cmbPriCtrl.SelectedIndex = (int)CurrentDatas.SM.PriorityCtrl;
        }
        #endregion

        #region	SetGridSM
        /// <summary>
        /// Fills the event-message grid with one row per EvMsg slot and returns true when at least
        /// one slot has a type. Rows for unused slots are hidden rather than removed, so a row
        /// index always equals its EvMsg index.
        /// </summary>
        private bool SetGridSM()
        {
            DataGridViewTextBoxCell	cell;
            int		i;
            EvMessage	rec;
            ExGridExComboBoxCell	cell1;
            int		j,visibleRows,gridHeight;
            bool	rc = false;

            //表示
            m_bNoUpdate = true;
            // Language entry 0 gives the grid font and corner title, entry 1 the row header,
            // entries 2 to 5 the four column headers, and entry 6 the Sound prefix.
            exGridSM.Font = Language.Current.Priority.get_exGridSM(0).Font;
            exGridSM.RowColHeaderTitle = Language.Current.Priority.get_exGridSM(0).Text;
            exGridSM.Columns[0].HeaderText = Language.Current.Priority.get_exGridSM(2).Text;
            exGridSM.Columns[1].HeaderText = Language.Current.Priority.get_exGridSM(3).Text;
            exGridSM.Columns[2].HeaderText = Language.Current.Priority.get_exGridSM(4).Text;
            exGridSM.Columns[3].HeaderText = Language.Current.Priority.get_exGridSM(5).Text;
            // Dropping all rows first makes the following RowCount create fresh rows from the
            // template, with no cell values or styles left over from the previous display.
            exGridSM.RowCount = 0;

            // These settings apply to the whole column. Each cell's own item list is cleared and
            // refilled per row further down.
            Column_SM_Pri.Items.Clear();
            Column_SM_Pri.MaxDropDownItems = 16;
            Column_SM_Pri.TopText = Language.Current.Priority[0].Text;
            Column_SM_Pri.BottomText = Language.Current.Priority[1].Text;
            Column_SM_Pri.GradientColor = Color.SkyBlue;
            Column_SM_Pri.GuideVisible = true;
            // In read-only mode, the priority column is drawn in its colour style, and
            // exGridSM.ReadOnly is set once the grid has rows.
            if(CurrentDatas.ReadOnly)
            {
                Column_SM_Pri.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Color;
            }

            // Creating exactly EVMSG_MAX rows lets row i stand for EvMsg[i]. The change handler
            // depends on this when it looks up the record by row index.
            exGridSM.RowCount = SX2000DEF.EVMSG_MAX;
            visibleRows = 0;
            for(i=0; i<SX2000DEF.EVMSG_MAX; i++)
            {
                rec = CurrentDatas.SM.Config.EvMsg[i];
                // A hidden row still exists, so the row count stays EVMSG_MAX whatever the number
                // of used slots.
                if(rec.Type == EnumEvType.NoUse)
                {
                    exGridSM.Rows[i].Visible = false;
                    continue;
                }
                else
                {
                    exGridSM.Rows[i].Visible = true;
                }

                // Every visible row gets the same header text, and exGridSM_CellPainting then
                // draws these headers as one merged block.
                exGridSM.Rows[i].HeaderCell.Value = Language.Current.Priority.get_exGridSM(1).Text;
                // The slot number is shown 1-based, so EvMsg index 0 appears with the number 1.
                exGridSM.Rows[i].Cells[0].Value = Language.Current.Priority.get_exGridSM(6).Text+" "+(i+1);
                exGridSM.Rows[i].Cells[1].Value = rec.Msg;

                // Each of the four handled types gets its own label and colour. Any other type
                // leaves the cell empty with the default style.
                cell = (DataGridViewTextBoxCell)exGridSM.Rows[i].Cells[2];
                switch(rec.Type)
                {
                    case EnumEvType.Page:
                        cell.Value = Language.Current.SMUnit.get_cmbEvList(4).Text;
                        cell.Style.BackColor = Color.Cyan;
                        cell.Style.SelectionBackColor = Color.Cyan;
                        break;
                    case EnumEvType.Alart:
                        cell.Value = Language.Current.SMUnit.get_cmbEvList(1).Text;
                        cell.Style.BackColor = Color.Gold;
                        cell.Style.SelectionBackColor = Color.Gold;
                        break;
                    case EnumEvType.Evacuation:
                        cell.Value = Language.Current.SMUnit.get_cmbEvList(2).Text;
                        cell.Style.BackColor = Color.Orange;
                        cell.Style.SelectionBackColor = Color.Orange;
                        break;
                    case EnumEvType.Restoration:
                        cell.Value = Language.Current.SMUnit.get_cmbEvList(3).Text;
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = Color.White;
                        break;
                }

                // Each cell builds its own item list, because Page rows and other rows offer
                // different priority ranges.
                cell1 = (ExGridExComboBoxCell)exGridSM.Rows[i].Cells[3];
                cell1.Items.Clear();
                
                // The drop-down holds priority numbers as text, and the cell value is the item
                // index. CALL messages use 257..512, so priority 300 is stored as index 43. Other
                // types use 129..256, so 130 is stored as index 1. A priority below the range
                // leaves the cell without a value.
                if(rec.Type == EnumEvType.Page)
                {
                    for(j=257; j<=512; j++)
                    {
                        cell1.Items.Add(String.Format("{0}", j));
                    }
                    if(rec.Priority >= 257)
                    {
                        cell1.Value = rec.Priority - 257;
                    }
                }
                else
                {
                    for(j=129; j<=256; j++)
                    {
                        cell1.Items.Add(String.Format("{0}", j));
                    }
                    if(rec.Priority >= 129)
                    {
                        cell1.Value = rec.Priority - 129;
                    }
                }
                // Only rows that reach this point are counted, so hidden NoUse slots add nothing
                // to the height below.
                visibleRows++;
                rc = true;
            }

            if(rc)
            {
                // The grid height is set to fit the visible rows exactly, so the grid never
                // scrolls on its own. With 3 visible rows: 27*3 + 22 + 2 = 105.
                gridHeight = exGridSM.RowTemplate.Height * visibleRows + exGridSM.ColumnHeadersHeight + 2;
                // AutoScrollPosition is zero or negative when the panel is scrolled, so adding it
                // keeps the grid at the same place in the scrolled content.
                exGridSM.Location = new Point(pnPrioritySetting.AutoScrollPosition.X + 22, pnPrioritySetting.AutoScrollPosition.Y + 16);
                // Only the height changes, and the width stays as set in the designer.
                exGridSM.Size = new Size(exGridSM.Size.Width, gridHeight);
                exGridSM.Visible = true;
                exGridSM.ReadOnly = CurrentDatas.ReadOnly;
            }
            else
            {
                // With no used slot, the grid is hidden completely. OnVisibleChanged then leaves
                // the AI grid where SetGridAI placed it.
                exGridSM.Visible = false;
            }
            m_bNoUpdate = false;
            return rc;
        }
        #endregion

        #region	SetGridAI
        /// <summary>
        /// Builds one row per enabled AI channel across every AI unit, and records the row's unit
        /// and channel in AINo/AIChNo. Returns true when any row was added.
        /// </summary>
        private bool SetGridAI()
        {
            int		i,j;
            AIList	p;
            ExGridExComboBoxCell	cell1;
            int		n, unit, row;

            bool	rc = false;

            //表示
            m_bNoUpdate = true;
            exGridAI.Font = Language.Current.Priority.get_exGridAI(0).Font;
            exGridAI.RowColHeaderTitle = Language.Current.Priority.get_exGridAI(0).Text;
            exGridAI.Columns[0].HeaderText = Language.Current.Priority.get_exGridAI(2).Text;
            exGridAI.Columns[1].HeaderText = Language.Current.Priority.get_exGridAI(3).Text;
            exGridAI.Columns[2].HeaderText = Language.Current.Priority.get_exGridAI(4).Text;
            exGridAI.Columns[3].HeaderText = Language.Current.Priority.get_exGridAI(5).Text;
            // Clearing the grid first means the rows added one at a time below start from the
            // template with no leftover values.
            exGridAI.RowCount = 0;

            Column_AI_Pri.MaxDropDownItems = 16;
            Column_AI_Pri.TopText = Language.Current.Priority[0].Text;
            Column_AI_Pri.BottomText = Language.Current.Priority[1].Text;
            Column_AI_Pri.GradientColor = Color.SkyBlue;
            Column_AI_Pri.GuideVisible = true;
            if(CurrentDatas.ReadOnly)
            {
                Column_AI_Pri.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Color;
            }

            // The loop visits every channel of every AI unit in unit order, so rows of one unit
            // end up next to each other.
            p = CurrentDatas.SM.Config.AI;
            row = 0;
            for(unit=0; unit<p.Count; unit++)
            {
                for(i=0; i<SX2000DEF.CHANNEL_MAX; i++)
                {
                    // Two channels share one module slot, so channels 0 and 1 use module 0, and
                    // channels 2 and 3 use module 1.
                    j = i/2;

                    // Channels on an empty slot, and AIMM channels without an enabled unit, get no
                    // row.
                    if(p[unit].get_Modules(j) == EnumModule.None ||
                        (p[unit].get_Modules(j) == EnumModule.AIMM && (p[unit].get_Units(i,0) == null || !p[unit].get_Units(i,0).Enabled)))
                    {
                        continue;
                    }
                    // The grid grows one row at a time, so the row count always equals the number
                    // of channels kept so far.
                    exGridAI.RowCount = row + 1;
                    // The header text includes the unit number. exGridAI_CellPainting merges
                    // adjacent rows with equal header text, so rows from the same unit share one
                    // header.
                    exGridAI.Rows[row].HeaderCell.Value = Language.Current.Priority.get_exGridAI(1).Text+(unit+1);
                    // AIMM channels and the other accepted module kinds use different Sound
                    // prefixes: language entries 6 and 7, followed by the 1-based channel number.
                    switch(p[unit].get_Modules(j))
                    {
                        case EnumModule.AIMM:
                            if(p[unit].get_Units(i,0) != null && p[unit].get_Units(i,0).Enabled)
                            {
                                exGridAI.Rows[row].Cells[0].Value =
                                    Language.Current.Priority.get_exGridAI(6).Text+(i+1);
                            }
                            else
                            {
                                exGridAI.Rows[row].Cells[0].Value = "";
                            }
                            break;
                        case EnumModule.AIAO:
                        case EnumModule.UNIT_320:
                        case EnumModule.UNIT_320HA:
                        case EnumModule.UNIT_320SA:
                        case EnumModule.UNIT_320SAHA:
                            exGridAI.Rows[row].Cells[0].Value = 
                                Language.Current.Priority.get_exGridAI(7).Text+(i+1);
                            break;
                        // This continue skips the row++ below, so the next channel that is kept is
                        // written into this same row.
                        default:
                            continue;
                    }
                    // The mapping is recorded at the same index as the grid row, so the change
                    // handler can find the unit and channel from e.RowIndex alone.
                    AINo[row] = unit;
                    AIChNo[row] = i;

                    exGridAI.Rows[row].Cells[1].Value = p[unit].get_ChNames(i);
                    // PAGE, BGM and EMER each get a label and a colour. Other types leave the Type
                    // cell blank.
                    switch(p[unit].get_Types(i))
                    {
                        case EnumAIType.PAGE:
                            exGridAI.Rows[row].Cells[2].Value = Language.Current.AIUnit.get_cmbType(0).Text;
                            exGridAI.Rows[row].Cells[2].Style.BackColor = Color.Cyan;
                            exGridAI.Rows[row].Cells[2].Style.SelectionBackColor = Color.Cyan;
                            break;
                        case EnumAIType.BGM:
                            exGridAI.Rows[row].Cells[2].Value = Language.Current.AIUnit.get_cmbType(1).Text;
                            exGridAI.Rows[row].Cells[2].Style.BackColor = Color.Lime;
                            exGridAI.Rows[row].Cells[2].Style.SelectionBackColor = Color.Lime;
                            break;
                        case EnumAIType.EMER:
                            exGridAI.Rows[row].Cells[2].Value = Language.Current.RMUnit.get_cmbType(2).Text;
                            exGridAI.Rows[row].Cells[2].Style.BackColor = Color.Tomato;
                            exGridAI.Rows[row].Cells[2].Style.SelectionBackColor = Color.Tomato;
                            break;
                    }

                    // As in the SM grid, each cell holds its own list, because EMER channels use a
                    // different priority range from the rest.
                    cell1 = (ExGridExComboBoxCell)exGridAI.Rows[row].Cells[3];
                    cell1.Items.Clear();
                    // RoadMonitor channels use priorities 1..128 (index = PriInfo - 1). The others
                    // use 257..512 (index = PriInfo - 257). A channel of type None gets an empty
                    // list and no value.
                    if(p[unit].get_Types(i) != EnumAIType.None)
                    {
                        if(p[unit].get_Types(i) == EnumAIType.EMER)
                        {
                            for(n=1; n<=128; n++)
                            {
                                cell1.Items.Add(String.Format("{0}", n));
                            }
                            // For example, a stored PriInfo of 5 selects index 4, which is the
                            // item "5".
                            cell1.Value = p[unit].get_PriInfo(i) -1;
                        }
                        else
                        {
                            for(n=257; n<=512; n++)
                            {
                                cell1.Items.Add(String.Format("{0}", n));
                            }
                            // For example, a stored PriInfo of 300 selects index 43, which is the
                            // item "300".
                            cell1.Value = p[unit].get_PriInfo(i) - 257;
                        }
                    }
                    // The row is advanced only after a channel has been fully written, so skipped
                    // channels leave no gaps.
                    row++;
                    rc = true;
                }
            }
            if(rc)
            {
                // RowCount equals the number of rows added here, so the height follows the same
                // formula as the SM grid: 27 rows high each, plus header, plus 2.
                n = exGridAI.RowTemplate.Height * exGridAI.RowCount + exGridAI.ColumnHeadersHeight + 2;
                // This is the same scroll-adjusted position as the SM grid. When the SM grid has
                // rows, OnVisibleChanged moves this grid below it.
                exGridAI.Location = new Point(pnPrioritySetting.AutoScrollPosition.X + 22, pnPrioritySetting.AutoScrollPosition.Y + 16);
                // Only the height changes, and the width stays as set in the designer.
                exGridAI.Height = n;
                exGridAI.Visible = true;
                exGridAI.ReadOnly = CurrentDatas.ReadOnly;
            }
            else
            {
                exGridAI.Visible = false;
            }
            m_bNoUpdate = false;
            return rc;
        }
        #endregion

        //---------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so VisibleChanged subscribers are notified before the
            // rebuild below.
            base.OnVisibleChanged(e);

            // All content is rebuilt each time the control is shown, so it reflects the
            // configuration and language current at that moment.
            if(Visible)
            {
                SetLang();
                SetPriCtrlCmb();

                // These flags record whether each grid ended up with at least one row.
                bool	smgrid, aigrid;

                // SetGridSM must run first. The AI grid is then placed 33 pixels below the SM
                // grid's bottom edge, and only when the SM grid has rows.
                smgrid = SetGridSM();
                aigrid = SetGridAI();

                if(smgrid)
                {
                    // For example, an unscrolled SM grid with 3 rows has its bottom at 16 + 105 =
                    // 121, so the AI grid starts at 154.
                    exGridAI.Location = new Point(exGridAI.Location.X, exGridSM.Bottom + 33);
                }
                else if(!aigrid)
                {
                    // The "no source" notice and the sort button are shown one at a time. The
                    // notice appears only when both grids are empty.
                    lblPriSet.Visible = true;
                    btnSortDisp.Visible = false;
                }

                // As soon as either grid has rows, the notice is hidden and sorting is offered,
                // whatever the earlier branch did.
                if(smgrid || aigrid)
                {
                    lblPriSet.Visible = false;
                    btnSortDisp.Visible = true;
                }

                // Read-only mode locks the priority-control selector. The grids are locked
                // separately in SetGridSM/SetGridAI.
                cmbPriCtrl.Enabled = !CurrentDatas.ReadOnly;

                // lblBtmSpace is moved to the bottom of the lowest visible grid, leaving blank
                // space below it in the scroll area. The AI check comes second because that grid
                // lies below the SM grid.
                if(smgrid)
                {
                    // This runs before the AI check, so when both grids are shown, the AI grid's
                    // bottom wins.
                    lblBtmSpace.Top = exGridSM.Bottom;
                }
                if(aigrid)
                {
                    lblBtmSpace.Top = exGridAI.Bottom;
                }
            }
        }

        /// <summary>
        /// A parameterless callback raised when the user asks for the sorted view. What that view
        /// shows is decided by the subscriber.
        /// </summary>
        public delegate void ShowSortDispEventHandler();
        public event ShowSortDispEventHandler ShowSortDisp;
        //---------------------------------------------------------------------
        private void btnSortDisp_Click(object sender, System.EventArgs e)
        {
            // With no subscriber attached, the click does nothing.
            if(ShowSortDisp != null) ShowSortDisp();
        }
        //---------------------------------------------------------------------
        private void exGridAI_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the changes that SetGridAI makes while filling cells, so only user edits are
            // written back.
            if (m_bNoUpdate)
                return;
            // Only the priority column (index 3) is editable. Row index -1 is the header row and
            // is ignored.
            if((e.RowIndex < 0) || (e.ColumnIndex != 3))
            {
                return;
            }

            int	unitIndex,channel;

            // Row indexes are mapped back to the unit and channel recorded by SetGridAI when the
            // grid was filled.
            unitIndex = AINo[e.RowIndex];
            channel = AIChNo[e.RowIndex];

            AIList p = CurrentDatas.SM.Config.AI;
            // The cell value is an item index. The range of the currently stored priority decides
            // the offset. For example, with a stored 300, index 5 becomes 262. With a stored value
            // of 1..128, it becomes 6.
            int	j = (int)exGridAI.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // The cell value is unboxed as an int item index. The three ranges are tested in the
            // order 257..512, then 129..256, then anything else.
            if(p[unitIndex].get_PriInfo(channel) >= 257 && p[unitIndex].get_PriInfo(channel) <= 512)
            {
                // For example, index 0 becomes 257 and index 255 becomes 512.
                p[unitIndex].set_PriInfo(channel, j + 257);
            }
            else if(p[unitIndex].get_PriInfo(channel) >= 129 && p[unitIndex].get_PriInfo(channel) <= 256)
            {
                p[unitIndex].set_PriInfo(channel, j + 129);
            }
            else
            {
                // Any stored value outside 129..512, such as an EMER priority of 1..128, maps
                // index 0 to 1.
                p[unitIndex].set_PriInfo(channel, j + 1);
            }
        }
        //---------------------------------------------------------------------
        private void exGridSM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Same guard as the AI handler: changes made while SetGridSM fills the grid are not
            // stored.
            if (m_bNoUpdate)
                return;
            // As in the AI grid, only column 3 carries a priority that can be changed.
            if((e.RowIndex < 0) || (e.ColumnIndex != 3))
            {
                return;
            }

            // Row index = EvMsg index (SetGridSM hides unused rows). The item index is offset by
            // the first priority of the list SetGridSM built for this type.
            EvMessage rec = CurrentDatas.SM.Config.EvMsg[e.RowIndex];
            // The cell value is the index into the list SetGridSM built for this row's type.
            int	j = (int)exGridSM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // The record's current type decides the offset, which matches the list SetGridSM built
            // for that type.
            if(rec.Type == EnumEvType.Page)
            {
                // For example, item index 43 becomes priority 300.
                rec.Priority = j + 257;
            }
            else
            {
                rec.Priority = j + 129;
            }
        }
        //---------------------------------------------------------------------
        private void cmbPriCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is cast straight to the enum, so item 0 and item 1 become the first two
            // EnumPriCtrl values.
            CurrentDatas.SM.PriorityCtrl = (EnumPriCtrl)cmbPriCtrl.SelectedIndex;
        }
        //---------------------------------------------------------------------
        private void exGridSM_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row-header cells are drawn here. Every visible row is merged into one rectangle
            // that starts at the first visible row and carries that row's header text. The
            // rectangle is then painted as if it were a single cell.
            if(e.ColumnIndex == -1 && e.RowIndex != -1)
            {
                // A new rectangle starts empty. It stays empty when no row is visible, and then
                // nothing visible is drawn.
                int	i;
                Rectangle	rect = new Rectangle();
                bool		top = true;
                string		ch = null;

                // All rows are scanned, including hidden ones, and only visible rows add to the
                // block.
                for(i=0; i<exGridSM.RowCount; i++)
                {
                    if(exGridSM.Rows[i].Visible)
                    {
                        if(top)
                        {
                            // The first visible row fixes the block's top edge and supplies the
                            // text drawn in it.
                            rect = exGridSM.GetCellDisplayRectangle(e.ColumnIndex, i, false);
                            ch = (string)exGridSM.Rows[i].HeaderCell.Value;
                        }
                        else
                        {
                            Rectangle	r = exGridSM.GetCellDisplayRectangle(e.ColumnIndex, i, false);
                            // Each later visible row only adds its height, so the top edge stays
                            // at the first visible row.
                            rect.Height = r.Height + rect.Height;
                        }
                        top = false;
                    }
                }

                // 描画オブジェクトを作成
                Brush brush = new SolidBrush(e.CellStyle.BackColor);
                Pen pen= new Pen(e.CellStyle.ForeColor);

                // The whole merged rectangle is filled, covering the separate headers the grid
                // would otherwise draw.
                e.Graphics.FillRectangle(brush, rect);

                // The text is laid out in the merged rectangle, so it is centred across the whole
                // block rather than in one row.
                ExGridCellRendar.DrawText(e.Graphics, ch,
                    rect, e.State, e.CellStyle);
                // Shifting up and narrowing by one pixel makes the border line up with the grid
                // lines instead of drawing one pixel past them.
                rect.Y -= 1;
                rect.Width -= 1;

                // The border is drawn after the text, using the adjusted rectangle.
                e.Graphics.DrawRectangle(pen, rect);

                // Handled stops the default header painting, which would otherwise draw over the
                // merged block.
                e.Handled = true;
            }
        }
        //---------------------------------------------------------------------
        private void exGridAI_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Each header cell expands upward and downward over neighbouring rows that have the
            // same header text, so every row of one AI unit draws an identical merged block.
            if(e.ColumnIndex == -1 && e.RowIndex != -1)
            {
                int		i,j;
                Rectangle	rect, rect1;

                // The header text of the row being painted decides which neighbouring rows belong
                // to the same block.
                string	ch = (string)exGridAI.Rows[e.RowIndex].HeaderCell.Value;
                // The search starts from this row's own header rectangle and extends it in both
                // directions.
                rect = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                // The upward scan starts at the row above and stops at the first row with
                // different text or at row 0.
                j = e.RowIndex - 1;
                if(j >= 0)
                {
                    while(true)
                    {
                        string	s1 = (string)exGridAI.Rows[j].HeaderCell.Value;
                        // The first row with different text ends the merge. Rows of one unit are
                        // always contiguous, because SetGridAI adds them unit by unit.
                        if(ch.CompareTo(s1) != 0)
                        {
                            break;
                        }
                        rect1 = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, j, false);
                        i = rect1.Height;
                        // Moving the top edge up by each matching row's height keeps the bottom
                        // edge at the painted row.
                        rect.Y = rect.Y - i;
                        rect.Height = rect.Height + i;
                        j = j - 1;
                        if(j < 0)
                        {
                            break;
                        }
                    }
                }
                // The downward scan works the same way and stops at the first differing row or at
                // the last row.
                i = e.RowIndex + 1;
                if(i < exGridAI.RowCount)
                {
                    while(true)
                    {
                        string	s1 = (string)exGridAI.Rows[i].HeaderCell.Value;
                        if(ch.CompareTo(s1) != 0)
                        {
                            break;
                        }
                        Rectangle r = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, i, false);
                        // For example, painting the middle of three 27-pixel rows of one unit
                        // gives a block 81 pixels high that starts at the first row.
                        rect.Height = r.Height + rect.Height;
                        i = i + 1;
                        if(i >= exGridAI.RowCount)
                        {
                            break;
                        }
                    }
                }

                // 描画オブジェクトを作成
                Brush brush = new SolidBrush(e.CellStyle.BackColor);
                Pen pen= new Pen(e.CellStyle.ForeColor);

                // Every row of a unit paints the same block, so repainting any one of them redraws
                // the whole merged header.
                e.Graphics.FillRectangle(brush, rect);

                ExGridCellRendar.DrawText(e.Graphics, ch,
                    rect, e.State, e.CellStyle);
                // This is the same one-pixel shift as in exGridSM_CellPainting, so the border
                // lines up with the grid lines.
                rect.Y -= 1;
                rect.Width -= 1;

                e.Graphics.DrawRectangle(pen, rect);

                // Marking the event handled stops the grid from drawing its own header over the
                // merged block.
                e.Handled = true;
            }
        }
    }
    //-------------------------------------------------------------------------
}
