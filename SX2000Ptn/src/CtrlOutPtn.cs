/*
 * Edits one control output pattern at a time: the combo box picks a pattern by index, and four
 * grids of round-button cells show its speaker, spot chime, audio output and contact output bits,
 * colored on or off. InitGrid builds the rows, labels, sizes and per-cell read-only locks from the
 * installed configuration in SX2000Data.CurrentDatas. DispCtrlOutData then colors the cells from
 * the selected pattern's bit masks, so it must run after InitGrid. Cell value changes and
 * row-header clicks toggle bits in place on the stored pattern, using IsValidCtrlPtn and
 * ConfirmIfInvalid to ask before a valid pattern becomes invalid. The m_bNoUpdate flag keeps
 * code-driven name changes from being written back, and copy and paste go through
 * CurrentDatas.CopyCtrlPattern.
 */
#pragma warning disable 1591

namespace SX2000Ptn
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using SX2000Data;
	using SX2000Ctrl;

	public class CtrlOutPtn : UserControl
	{
		/// <summary>
		/// Shared by all instances; cell colors are only written from the stored bits, never read
		/// back, so the data masks stay the one source of truth.
		/// </summary>
		static Color m_ColorON = Color.MediumSeaGreen;
		static Color m_ColorOFF = Color.LightGray;

		private System.Windows.Forms.Panel pnPatternTitle;
		private System.Windows.Forms.Button btnNumUp;
		private System.Windows.Forms.Button btnNumDown;
		private ExComboBox cmbNum;
		private System.Windows.Forms.Label lbNumber;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.PictureBox picLine;
		private ExPanel pnlWin;
		private ExGrid exGridAO;
		private ExGrid exGridAI;
		private ExGrid exGridSM;
		private ExTextBox tbName;

		/// <summary>
		/// When true, tbName_TextChanged does not write the text box into the pattern name;
		/// InitGrid, DispCtrlOutData, ToTop and tbName_Leave raise it around their own updates.
		/// </summary>
		private bool m_bNoUpdate;

        // Column AO用
        private ExGridRoundButtonColumn Column_AO_CtrlOut1;
        private ExGridRoundButtonColumn Column_AO_CtrlOut2;
        private ExGridRoundButtonColumn Column_AO_CtrlOut3;
        private ExGridRoundButtonColumn Column_AO_CtrlOut4;
        private ExGridRoundButtonColumn Column_AO_CtrlOut5;
        private ExGridRoundButtonColumn Column_AO_CtrlOut6;
        private ExGridRoundButtonColumn Column_AO_CtrlOut7;
        private ExGridRoundButtonColumn Column_AO_CtrlOut8;

        // Column AI用
        private ExGridRoundButtonColumn Column_AI_CtrlOut1;
        private ExGridRoundButtonColumn Column_AI_CtrlOut2;
        private ExGridRoundButtonColumn Column_AI_CtrlOut3;
        private ExGridRoundButtonColumn Column_AI_CtrlOut4;
        private ExGridRoundButtonColumn Column_AI_CtrlOut5;
        private ExGridRoundButtonColumn Column_AI_CtrlOut6;
        private ExGridRoundButtonColumn Column_AI_CtrlOut7;
        private ExGridRoundButtonColumn Column_AI_CtrlOut8;

        //Column SM
        private ExGridRoundButtonColumn Column_SM_CtrlOut1;
        private ExGridRoundButtonColumn Column_SM_CtrlOut2;
        private ExGridRoundButtonColumn Column_SM_CtrlOut3;
        private ExGridRoundButtonColumn Column_SM_CtrlOut4;
        private ExGridRoundButtonColumn Column_SM_CtrlOut5;
        private ExGridRoundButtonColumn Column_SM_CtrlOut6;
        private ExGridRoundButtonColumn Column_SM_CtrlOut7;
        private ExGridRoundButtonColumn Column_SM_CtrlOut8;

        //Column CO
        private ExGrid exGridCO;

        /// <summary>
        /// Eight columns; InitGrid and the handlers wrap a contact unit's bits onto a new row after
        /// every eight cells.
        /// </summary>
        private ExGridRoundButtonColumn Column_CO_1;
        private ExGridRoundButtonColumn Column_CO_2;
        private ExGridRoundButtonColumn Column_CO_3;
        private ExGridRoundButtonColumn Column_CO_4;
        private ExGridRoundButtonColumn Column_CO_5;
        private ExGridRoundButtonColumn Column_CO_6;
        private ExGridRoundButtonColumn Column_CO_7;
        private ExGridRoundButtonColumn Column_CO_8;

        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Both buttons are hidden by the constructor when the data is read-only.
		/// </summary>
		private RoundButton btnCopy;
		private RoundButton btnPast;

        /// <summary>
        /// Builds the controls, fills the pattern list, lays out the grids and shows the first
        /// pattern; any failure disposes the control and rethrows.
        /// </summary>
        public CtrlOutPtn()
		{
            try
            {
                // Blocks the name TextChanged handler while the number list is filled.
                m_bNoUpdate = true;

                // この呼び出しは Windows コンポーネント デザイナで必要です。
                InitializeComponent();

                // 言語切替反映
                this.SetLang();

                // コンボボックス初期表示
                cmbNum.Items.Clear();
                // One item per pattern, shown one-based, so combo index i selects CtrlOutput[i]
                // and pattern number i + 1.
                for (int i = 0; i < SX2000DEF.CTRLOUTPTN_MAX; i++)
                {
                    cmbNum.Items.Add(string.Format("{0}", i + 1));
                }

                // Cleared before InitGrid; both InitGrid and DispCtrlOutData set and clear the
                // flag themselves.
                m_bNoUpdate = false;

                // InitGrid creates the rows and cells that DispCtrlOutData indexes, so this order
                // must be kept.
                InitGrid();
                // With nothing selected yet, this selects index 0 and draws pattern 1.
                DispCtrlOutData();

                // ReadOnlyのときは非表示に
                btnPast.Visible = !SX2000Data.CurrentDatas.ReadOnly;
                btnCopy.Visible = !SX2000Data.CurrentDatas.ReadOnly;
            }
            catch
            {
                // Dispose the half-built control before rethrowing, so handles made by
                // InitializeComponent are released.
                this.Dispose();
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
		}

		/// 使用されているリソースに後処理を実行します。
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose; the finally block makes sure
			// the base class is disposed even if that release throws.
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					// Call base class
					base.Dispose(disposing);
				}
			}
			else
			{
				// On the finalizer path only the base class is disposed.
				base.Dispose(disposing);
			}
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOutPtn));
            this.pnPatternTitle = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.tbName = new SX2000Ctrl.ExTextBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.btnNumUp = new System.Windows.Forms.Button();
            this.btnNumDown = new System.Windows.Forms.Button();
            this.cmbNum = new SX2000Ctrl.ExComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlWin = new SX2000Ctrl.ExPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.exGridCO = new SX2000Ctrl.ExGrid();
            this.Column_CO_1 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_2 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_3 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_4 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_5 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_6 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_7 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_CO_8 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.exGridAO = new SX2000Ctrl.ExGrid();
            this.Column_AO_CtrlOut1 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut2 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut3 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut4 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut5 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut6 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut7 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AO_CtrlOut8 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.exGridAI = new SX2000Ctrl.ExGrid();
            this.Column_AI_CtrlOut1 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut2 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut3 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut4 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut5 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut6 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut7 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_AI_CtrlOut8 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.exGridSM = new SX2000Ctrl.ExGrid();
            this.Column_SM_CtrlOut1 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut2 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut3 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut4 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut5 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut6 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut7 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.Column_SM_CtrlOut8 = new SX2000Ctrl.ExGridRoundButtonColumn();
            this.pnPatternTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.pnlWin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridSM)).BeginInit();
            this.SuspendLayout();
            // 
            // pnPatternTitle
            // 
            this.pnPatternTitle.Controls.Add(this.btnCopy);
            this.pnPatternTitle.Controls.Add(this.btnPast);
            this.pnPatternTitle.Controls.Add(this.tbName);
            this.pnPatternTitle.Controls.Add(this.picLine);
            this.pnPatternTitle.Controls.Add(this.btnNumUp);
            this.pnPatternTitle.Controls.Add(this.btnNumDown);
            this.pnPatternTitle.Controls.Add(this.cmbNum);
            this.pnPatternTitle.Controls.Add(this.lbNumber);
            this.pnPatternTitle.Controls.Add(this.lbName);
            this.pnPatternTitle.Controls.Add(this.lbTitle);
            this.pnPatternTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPatternTitle.Location = new System.Drawing.Point(0, 0);
            this.pnPatternTitle.Name = "pnPatternTitle";
            this.pnPatternTitle.Size = new System.Drawing.Size(939, 115);
            this.pnPatternTitle.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(517, 38);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 8;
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
            this.btnPast.TabIndex = 7;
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
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 114);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(939, 1);
            this.picLine.TabIndex = 244;
            this.picLine.TabStop = false;
            // 
            // btnNumUp
            // 
            this.btnNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNumUp.Image")));
            this.btnNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNumUp.Location = new System.Drawing.Point(187, 50);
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
            this.cmbNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbNum.Location = new System.Drawing.Point(124, 50);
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
            this.lbName.Location = new System.Drawing.Point(30, 80);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(65, 20);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbTitle.Location = new System.Drawing.Point(15, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(385, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "制御出力パターン設定";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWin
            // 
            this.pnlWin.Controls.Add(this.panel1);
            this.pnlWin.Controls.Add(this.exGridCO);
            this.pnlWin.Controls.Add(this.exGridAO);
            this.pnlWin.Controls.Add(this.exGridAI);
            this.pnlWin.Controls.Add(this.exGridSM);
            this.pnlWin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWin.Location = new System.Drawing.Point(0, 115);
            this.pnlWin.Name = "pnlWin";
            this.pnlWin.Size = new System.Drawing.Size(939, 474);
            this.pnlWin.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 447);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(960, 10);
            this.panel1.TabIndex = 4;
            // 
            // exGridCO
            // 
            this.exGridCO.AllowUserToAddRows = false;
            this.exGridCO.AllowUserToDeleteRows = false;
            this.exGridCO.AllowUserToResizeColumns = false;
            this.exGridCO.AllowUserToResizeRows = false;
            this.exGridCO.BackgroundColor = System.Drawing.Color.White;
            this.exGridCO.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridCO.ColumnHeadersHeight = 22;
            this.exGridCO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridCO.ColumnHeadersVisible = false;
            this.exGridCO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CO_1,
            this.Column_CO_2,
            this.Column_CO_3,
            this.Column_CO_4,
            this.Column_CO_5,
            this.Column_CO_6,
            this.Column_CO_7,
            this.Column_CO_8});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridCO.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridCO.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridCO.EnableHeadersVisualStyles = false;
            this.exGridCO.GridColor = System.Drawing.Color.Black;
            this.exGridCO.Location = new System.Drawing.Point(0, 155);
            this.exGridCO.Name = "exGridCO";
            this.exGridCO.RowColHeaderTitle = null;
            this.exGridCO.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridCO.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridCO.RowHeadersWidth = 70;
            this.exGridCO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridCO.RowTemplate.Height = 27;
            this.exGridCO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridCO.ShowCellToolTips = false;
            this.exGridCO.Size = new System.Drawing.Size(959, 27);
            this.exGridCO.TabIndex = 3;
            this.exGridCO.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCO_CellMouseLeave);
            this.exGridCO.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridCO_CellPainting);
            this.exGridCO.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCO_CellMouseEnter);
            this.exGridCO.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCO_CellValueChanged);
            this.exGridCO.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridCO_CellMouseClick);
            // 
            // Column_CO_1
            // 
            this.Column_CO_1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_1.HeaderText = "Column_AO_CtrlOut1";
            this.Column_CO_1.Name = "Column_CO_1";
            this.Column_CO_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_1.Round = 6;
            // 
            // Column_CO_2
            // 
            this.Column_CO_2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_2.HeaderText = "Column_AO_CtrlOut2";
            this.Column_CO_2.Name = "Column_CO_2";
            this.Column_CO_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_2.Round = 6;
            // 
            // Column_CO_3
            // 
            this.Column_CO_3.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_3.HeaderText = "Column_AO_CtrlOut3";
            this.Column_CO_3.Name = "Column_CO_3";
            this.Column_CO_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_3.Round = 6;
            // 
            // Column_CO_4
            // 
            this.Column_CO_4.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_4.HeaderText = "Column_AO_CtrlOut4";
            this.Column_CO_4.Name = "Column_CO_4";
            this.Column_CO_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_4.Round = 6;
            // 
            // Column_CO_5
            // 
            this.Column_CO_5.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_5.HeaderText = "Column_AO_CtrlOut5";
            this.Column_CO_5.Name = "Column_CO_5";
            this.Column_CO_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_5.Round = 6;
            // 
            // Column_CO_6
            // 
            this.Column_CO_6.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_6.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_6.HeaderText = "Column_AO_CtrlOut6";
            this.Column_CO_6.Name = "Column_CO_6";
            this.Column_CO_6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_6.Round = 6;
            // 
            // Column_CO_7
            // 
            this.Column_CO_7.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_7.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_7.HeaderText = "Column_AO_CtrlOut7";
            this.Column_CO_7.Name = "Column_CO_7";
            this.Column_CO_7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_7.Round = 6;
            // 
            // Column_CO_8
            // 
            this.Column_CO_8.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CO_8.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_CO_8.HeaderText = "Column_AO_CtrlOut8";
            this.Column_CO_8.Name = "Column_CO_8";
            this.Column_CO_8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_CO_8.Round = 6;
            // 
            // exGridAO
            // 
            this.exGridAO.AllowUserToAddRows = false;
            this.exGridAO.AllowUserToDeleteRows = false;
            this.exGridAO.AllowUserToResizeColumns = false;
            this.exGridAO.AllowUserToResizeRows = false;
            this.exGridAO.BackgroundColor = System.Drawing.Color.White;
            this.exGridAO.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.exGridAO.ColumnHeadersHeight = 22;
            this.exGridAO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAO.ColumnHeadersVisible = false;
            this.exGridAO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AO_CtrlOut1,
            this.Column_AO_CtrlOut2,
            this.Column_AO_CtrlOut3,
            this.Column_AO_CtrlOut4,
            this.Column_AO_CtrlOut5,
            this.Column_AO_CtrlOut6,
            this.Column_AO_CtrlOut7,
            this.Column_AO_CtrlOut8});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridAO.DefaultCellStyle = dataGridViewCellStyle5;
            this.exGridAO.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridAO.EnableHeadersVisualStyles = false;
            this.exGridAO.GridColor = System.Drawing.Color.Black;
            this.exGridAO.Location = new System.Drawing.Point(1, 122);
            this.exGridAO.Name = "exGridAO";
            this.exGridAO.RowColHeaderTitle = null;
            this.exGridAO.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAO.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.exGridAO.RowHeadersWidth = 70;
            this.exGridAO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAO.RowTemplate.Height = 27;
            this.exGridAO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridAO.ShowCellToolTips = false;
            this.exGridAO.Size = new System.Drawing.Size(959, 27);
            this.exGridAO.TabIndex = 2;
            this.exGridAO.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellMouseLeave);
            this.exGridAO.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellMouseEnter);
            this.exGridAO.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
            this.exGridAO.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridAO_CellMouseClick);
            // 
            // Column_AO_CtrlOut1
            // 
            this.Column_AO_CtrlOut1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut1.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut1.HeaderText = "Column_AO_CtrlOut1";
            this.Column_AO_CtrlOut1.Name = "Column_AO_CtrlOut1";
            this.Column_AO_CtrlOut1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut1.Round = 6;
            // 
            // Column_AO_CtrlOut2
            // 
            this.Column_AO_CtrlOut2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut2.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut2.HeaderText = "Column_AO_CtrlOut2";
            this.Column_AO_CtrlOut2.Name = "Column_AO_CtrlOut2";
            this.Column_AO_CtrlOut2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut2.Round = 6;
            // 
            // Column_AO_CtrlOut3
            // 
            this.Column_AO_CtrlOut3.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut3.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut3.HeaderText = "Column_AO_CtrlOut3";
            this.Column_AO_CtrlOut3.Name = "Column_AO_CtrlOut3";
            this.Column_AO_CtrlOut3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut3.Round = 6;
            // 
            // Column_AO_CtrlOut4
            // 
            this.Column_AO_CtrlOut4.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut4.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut4.HeaderText = "Column_AO_CtrlOut4";
            this.Column_AO_CtrlOut4.Name = "Column_AO_CtrlOut4";
            this.Column_AO_CtrlOut4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut4.Round = 6;
            // 
            // Column_AO_CtrlOut5
            // 
            this.Column_AO_CtrlOut5.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut5.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut5.HeaderText = "Column_AO_CtrlOut5";
            this.Column_AO_CtrlOut5.Name = "Column_AO_CtrlOut5";
            this.Column_AO_CtrlOut5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut5.Round = 6;
            // 
            // Column_AO_CtrlOut6
            // 
            this.Column_AO_CtrlOut6.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut6.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut6.HeaderText = "Column_AO_CtrlOut6";
            this.Column_AO_CtrlOut6.Name = "Column_AO_CtrlOut6";
            this.Column_AO_CtrlOut6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut6.Round = 6;
            // 
            // Column_AO_CtrlOut7
            // 
            this.Column_AO_CtrlOut7.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut7.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut7.HeaderText = "Column_AO_CtrlOut7";
            this.Column_AO_CtrlOut7.Name = "Column_AO_CtrlOut7";
            this.Column_AO_CtrlOut7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut7.Round = 6;
            // 
            // Column_AO_CtrlOut8
            // 
            this.Column_AO_CtrlOut8.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AO_CtrlOut8.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AO_CtrlOut8.HeaderText = "Column_AO_CtrlOut8";
            this.Column_AO_CtrlOut8.Name = "Column_AO_CtrlOut8";
            this.Column_AO_CtrlOut8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AO_CtrlOut8.Round = 6;
            // 
            // exGridAI
            // 
            this.exGridAI.AllowUserToAddRows = false;
            this.exGridAI.AllowUserToDeleteRows = false;
            this.exGridAI.AllowUserToResizeColumns = false;
            this.exGridAI.AllowUserToResizeRows = false;
            this.exGridAI.BackgroundColor = System.Drawing.Color.White;
            this.exGridAI.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exGridAI.ColumnHeadersHeight = 22;
            this.exGridAI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAI.ColumnHeadersVisible = false;
            this.exGridAI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AI_CtrlOut1,
            this.Column_AI_CtrlOut2,
            this.Column_AI_CtrlOut3,
            this.Column_AI_CtrlOut4,
            this.Column_AI_CtrlOut5,
            this.Column_AI_CtrlOut6,
            this.Column_AI_CtrlOut7,
            this.Column_AI_CtrlOut8});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridAI.DefaultCellStyle = dataGridViewCellStyle8;
            this.exGridAI.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridAI.EnableHeadersVisualStyles = false;
            this.exGridAI.GridColor = System.Drawing.Color.Black;
            this.exGridAI.Location = new System.Drawing.Point(1, 76);
            this.exGridAI.Name = "exGridAI";
            this.exGridAI.RowColHeaderTitle = null;
            this.exGridAI.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridAI.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.exGridAI.RowHeadersWidth = 70;
            this.exGridAI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAI.RowTemplate.Height = 27;
            this.exGridAI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridAI.ShowCellToolTips = false;
            this.exGridAI.Size = new System.Drawing.Size(959, 27);
            this.exGridAI.TabIndex = 1;
            this.exGridAI.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellMouseLeave);
            this.exGridAI.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridAI_CellPainting);
            this.exGridAI.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellMouseEnter);
            this.exGridAI.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellValueChanged);
            this.exGridAI.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridAI_CellMouseClick);
            // 
            // Column_AI_CtrlOut1
            // 
            this.Column_AI_CtrlOut1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut1.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut1.HeaderText = "Column_AI_CtrlOut1";
            this.Column_AI_CtrlOut1.Name = "Column_AI_CtrlOut1";
            this.Column_AI_CtrlOut1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut1.Round = 6;
            // 
            // Column_AI_CtrlOut2
            // 
            this.Column_AI_CtrlOut2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut2.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut2.HeaderText = "Column_AI_CtrlOut2";
            this.Column_AI_CtrlOut2.Name = "Column_AI_CtrlOut2";
            this.Column_AI_CtrlOut2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut2.Round = 6;
            // 
            // Column_AI_CtrlOut3
            // 
            this.Column_AI_CtrlOut3.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut3.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut3.HeaderText = "Column_AI_CtrlOut3";
            this.Column_AI_CtrlOut3.Name = "Column_AI_CtrlOut3";
            this.Column_AI_CtrlOut3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut3.Round = 6;
            // 
            // Column_AI_CtrlOut4
            // 
            this.Column_AI_CtrlOut4.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut4.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut4.HeaderText = "Column_AI_CtrlOut4";
            this.Column_AI_CtrlOut4.Name = "Column_AI_CtrlOut4";
            this.Column_AI_CtrlOut4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut4.Round = 6;
            // 
            // Column_AI_CtrlOut5
            // 
            this.Column_AI_CtrlOut5.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut5.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut5.HeaderText = "Column_AI_CtrlOut5";
            this.Column_AI_CtrlOut5.Name = "Column_AI_CtrlOut5";
            this.Column_AI_CtrlOut5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut5.Round = 6;
            // 
            // Column_AI_CtrlOut6
            // 
            this.Column_AI_CtrlOut6.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut6.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut6.HeaderText = "Column_AI_CtrlOut6";
            this.Column_AI_CtrlOut6.Name = "Column_AI_CtrlOut6";
            this.Column_AI_CtrlOut6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut6.Round = 6;
            // 
            // Column_AI_CtrlOut7
            // 
            this.Column_AI_CtrlOut7.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut7.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut7.HeaderText = "Column_AI_CtrlOut7";
            this.Column_AI_CtrlOut7.Name = "Column_AI_CtrlOut7";
            this.Column_AI_CtrlOut7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut7.Round = 6;
            // 
            // Column_AI_CtrlOut8
            // 
            this.Column_AI_CtrlOut8.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_AI_CtrlOut8.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_AI_CtrlOut8.HeaderText = "Column_AI_CtrlOut8";
            this.Column_AI_CtrlOut8.Name = "Column_AI_CtrlOut8";
            this.Column_AI_CtrlOut8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_AI_CtrlOut8.Round = 6;
            // 
            // exGridSM
            // 
            this.exGridSM.AllowUserToAddRows = false;
            this.exGridSM.AllowUserToDeleteRows = false;
            this.exGridSM.AllowUserToResizeColumns = false;
            this.exGridSM.AllowUserToResizeRows = false;
            this.exGridSM.BackgroundColor = System.Drawing.Color.White;
            this.exGridSM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridSM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.exGridSM.ColumnHeadersHeight = 22;
            this.exGridSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridSM.ColumnHeadersVisible = false;
            this.exGridSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_SM_CtrlOut1,
            this.Column_SM_CtrlOut2,
            this.Column_SM_CtrlOut3,
            this.Column_SM_CtrlOut4,
            this.Column_SM_CtrlOut5,
            this.Column_SM_CtrlOut6,
            this.Column_SM_CtrlOut7,
            this.Column_SM_CtrlOut8});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridSM.DefaultCellStyle = dataGridViewCellStyle11;
            this.exGridSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridSM.EnableHeadersVisualStyles = false;
            this.exGridSM.GridColor = System.Drawing.Color.Black;
            this.exGridSM.Location = new System.Drawing.Point(0, 29);
            this.exGridSM.Name = "exGridSM";
            this.exGridSM.RowColHeaderTitle = null;
            this.exGridSM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridSM.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.exGridSM.RowHeadersWidth = 70;
            this.exGridSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridSM.RowTemplate.Height = 27;
            this.exGridSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridSM.ShowCellToolTips = false;
            this.exGridSM.Size = new System.Drawing.Size(959, 27);
            this.exGridSM.TabIndex = 0;
            this.exGridSM.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellMouseLeave);
            this.exGridSM.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellMouseEnter);
            this.exGridSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellValueChanged);
            this.exGridSM.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridSM_CellMouseClick);
            // 
            // Column_SM_CtrlOut1
            // 
            this.Column_SM_CtrlOut1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut1.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut1.HeaderText = "Column_SM_CtrlOut1";
            this.Column_SM_CtrlOut1.Name = "Column_SM_CtrlOut1";
            this.Column_SM_CtrlOut1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut1.Round = 6;
            // 
            // Column_SM_CtrlOut2
            // 
            this.Column_SM_CtrlOut2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut2.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut2.HeaderText = "Column_SM_CtrlOut2";
            this.Column_SM_CtrlOut2.Name = "Column_SM_CtrlOut2";
            this.Column_SM_CtrlOut2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut2.Round = 6;
            // 
            // Column_SM_CtrlOut3
            // 
            this.Column_SM_CtrlOut3.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut3.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut3.HeaderText = "Column_SM_CtrlOut3";
            this.Column_SM_CtrlOut3.Name = "Column_SM_CtrlOut3";
            this.Column_SM_CtrlOut3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut3.Round = 6;
            // 
            // Column_SM_CtrlOut4
            // 
            this.Column_SM_CtrlOut4.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut4.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut4.HeaderText = "Column_SM_CtrlOut4";
            this.Column_SM_CtrlOut4.Name = "Column_SM_CtrlOut4";
            this.Column_SM_CtrlOut4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut4.Round = 6;
            // 
            // Column_SM_CtrlOut5
            // 
            this.Column_SM_CtrlOut5.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut5.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut5.HeaderText = "Column_SM_CtrlOut5";
            this.Column_SM_CtrlOut5.Name = "Column_SM_CtrlOut5";
            this.Column_SM_CtrlOut5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut5.Round = 6;
            // 
            // Column_SM_CtrlOut6
            // 
            this.Column_SM_CtrlOut6.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut6.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut6.HeaderText = "Column_SM_CtrlOut6";
            this.Column_SM_CtrlOut6.Name = "Column_SM_CtrlOut6";
            this.Column_SM_CtrlOut6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut6.Round = 6;
            // 
            // Column_SM_CtrlOut7
            // 
            this.Column_SM_CtrlOut7.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut7.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut7.HeaderText = "Column_SM_CtrlOut7";
            this.Column_SM_CtrlOut7.Name = "Column_SM_CtrlOut7";
            this.Column_SM_CtrlOut7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut7.Round = 6;
            // 
            // Column_SM_CtrlOut8
            // 
            this.Column_SM_CtrlOut8.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_SM_CtrlOut8.DisableBackColor = System.Drawing.SystemColors.GrayText;
            this.Column_SM_CtrlOut8.HeaderText = "Column_SM_CtrlOut8";
            this.Column_SM_CtrlOut8.Name = "Column_SM_CtrlOut8";
            this.Column_SM_CtrlOut8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
            this.Column_SM_CtrlOut8.Round = 6;
            // 
            // CtrlOutPtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWin);
            this.Controls.Add(this.pnPatternTitle);
            this.Name = "CtrlOutPtn";
            this.Size = new System.Drawing.Size(939, 589);
            this.pnPatternTitle.ResumeLayout(false);
            this.pnPatternTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.pnlWin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridCO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridSM)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		// データ Updte原因がTAB遷移ｶどうか
		public void ToTop( )
		{
			// Only while hidden is the flag set, so the reset to pattern 1 does not write the old
			// name into it; when visible, the change handler redraws the pattern.
			if (!this.Visible)
			{
				// Raised so a hidden control does not carry a name edit into pattern 1.
				m_bNoUpdate = true;
			}
			// Changing the index raises SelectedIndexChanged, whose handler redraws through
			// DispCtrlOutData.
			cmbNum.SelectedIndex = 0;
			if (!this.Visible)
			{
				m_bNoUpdate = false;
			}
		}
		// メッセージとフォント情報の切替
		private void SetLang()
		{
			// タイトル
			lbTitle.Text = SX2000Data.Language.Current.CtrlPtn.lbTitle.Text;
			// Each label takes both its text and its font from the current language tables.
			lbTitle.Font = SX2000Data.Language.Current.CtrlPtn.lbTitle.Font;

			// No
			lbNumber.Text = SX2000Data.Language.Current.CtrlPtn.lbNumber.Text;
			lbNumber.Font = SX2000Data.Language.Current.CtrlPtn.lbNumber.Font;
			// The combo box and the name box reuse the label fonts, so they switch together with
			// the language.
			cmbNum.Font = SX2000Data.Language.Current.CtrlPtn.lbNumber.Font;

			// パターン名
			lbName.Text = SX2000Data.Language.Current.CtrlPtn.lbName.Text;
			lbName.Font = SX2000Data.Language.Current.CtrlPtn.lbName.Font;
			tbName.Font = SX2000Data.Language.Current.CtrlPtn.lbName.Font;

			// コピー／貼り付け
			btnCopy.Text = SX2000Data.Language.Current.Comm.Copy.Text;
			// Copy and paste texts come from the common language section, not the pattern section.
			btnCopy.Font = SX2000Data.Language.Current.Comm.Copy.Font;
			
			btnPast.Text = SX2000Data.Language.Current.Comm.Paste.Text;
			btnPast.Font = SX2000Data.Language.Current.Comm.Paste.Font;


		}
		private void InitGrid()
		{
			// Held for the whole rebuild and cleared before the layout step at the end.
			m_bNoUpdate = true;

			// パネル範囲
			const int nDivSetting = 8;

			int nIndex;
			int n, i, j;
			ExGridRoundButtonCell cell;
			int nAO, nInd;
			bool bReadOnly = SX2000Data.CurrentDatas.ReadOnly;

			// Spot chime bits are split across two grid rows; for example, with AICTRL_MAX 16 each
			// row holds 8 bits.
			int point_ctrl_num = SX2000Data.SX2000DEF.AICTRL_MAX / 2;

            // 画面ロック有り無し(リードオンリーON/OFF)
            tbName.Enabled = !bReadOnly;

			//----------------------------------------------------
			// 制御出力(スピーカ)
			//----------------------------------------------------
			exGridSM.Font = SX2000Data.Language.Current.CtrlPtn.GridSM.Font;
			// The speaker grid has a fixed 872 by 30 pixel size and a single row.
			exGridSM.Size = new Size(872, 30);

			exGridSM.RowCount = 1;								// 行数
			// The row header is the only label; each cell's text comes from the speaker
			// configuration at that bit index.
			exGridSM.Rows[0].HeaderCell.Value = SX2000Data.Language.Current.CtrlPtn.GridSM.Text;

			// スピーカ出力
			for (i = 0;i < SX2000Data.SX2000DEF.SMCTRL_MAX;i ++)
			{
				cell = (ExGridRoundButtonCell)exGridSM.Rows[0].Cells[i];
				cell.Style.Padding = new Padding(2, 2, 2, 1);
				// Cell labels come from the configuration, not from the pattern, so they are set
				// here once per rebuild.
				cell.Text = SX2000Data.CurrentDatas.SM.Config[i];
			}
            // Grid-level read-only follows the screen's read-only flag.
            exGridSM.ReadOnly = bReadOnly;

			//----------------------------------------------------
			// 制御出力(ｽﾎﾟｯﾄﾁｬｲﾑ)
			//----------------------------------------------------
			exGridAI.Font = SX2000Data.Language.Current.CtrlPtn.GridAI.Font;
			// 行数
			int nRow = SX2000Data.CurrentDatas.SM.Config.AI.Count;
			// Two rows per installed chime, so with 3 chimes the grid has 6 rows.
			exGridAI.RowCount = nRow * 2;

			// Height starts at zero and grows only for visible chimes, so a grid of only
			// background chimes stays hidden.
			Size grid_size = new Size(872, 0);

			// ヘッダセルセット
			nIndex = 0;
			for (i = 0; i < nRow; i++)					// ｽﾎﾟｯﾄﾁｬｲﾑ数ﾙｰﾌﾟ
			{
				// Only the even row of each pair gets a label; exGridAI_CellPainting paints it
				// across both rows.
				exGridAI.Rows[nIndex].HeaderCell.Value = string.Format("{0}{1}", SX2000Data.Language.Current.CtrlPtn.GridAI.Text, i + 1);
				nIndex += 2;
			}

			n = 0;
			for (i = 0; i < nRow; i++)					// ｽﾎﾟｯﾄﾁｬｲﾑ数ﾙｰﾌﾟ
			{
				for (j = 0; j < SX2000Data.SX2000DEF.AICTRL_MAX; j++)	// ｽﾎﾟｯﾄﾁｬｲﾑ各Bitﾙｰﾌﾟ
				{
					// The first half of the chime bits goes on the upper row of the pair and the
					// rest on the lower row, at column j minus the half width.
					if (j < point_ctrl_num)
					{
						cell = (ExGridRoundButtonCell)exGridAI.Rows[n].Cells[j];
					}
					else
					{
						cell = (ExGridRoundButtonCell)exGridAI.Rows[n + 1].Cells[j - point_ctrl_num];
					}
					// The label for bit j is taken from the chime's configuration whichever row
					// the cell sits on.
					cell.Text = SX2000Data.CurrentDatas.SM.Config.AI[i].get_COutNames(j);
					cell.Style.Padding = new Padding(2, 2, 2, 1);
				}
				// Background chimes keep their rows, hidden, so row n and n + 1 still map to chime
				// i everywhere else in this class.
				if (SX2000Data.CurrentDatas.SM.Config.AI[i].AIClass == SX2000Data.EnumAIClass.BackGround)
				{
					exGridAI.Rows[n].Visible = false;
					exGridAI.Rows[n + 1].Visible = false;
				}
				else
				{
					exGridAI.Rows[n].Visible = true;
					exGridAI.Rows[n + 1].Visible = true;
					// Each visible chime adds two 27-pixel rows, 54 pixels in all.
					grid_size.Height += 54;
				}
				// Moves to the first row of the next chime's pair.
				n = n+2;
			}

			// 監視有りのスポットチャイムブロックがない場合は表示しない
			if (grid_size.Height > 0)
			{
				exGridAI.Visible = true;
				grid_size.Height += 3;		// 枠線
			}
			else
			{
				exGridAI.Visible = false;
			}
			// Width is fixed at 872 and height is the sum built above, for example two visible
			// chimes give 54 * 2 + 3 = 111.
			exGridAI.Size = grid_size;
            exGridAI.ReadOnly = bReadOnly;


			//----------------------------------------------------
			// 制御出力(音声出力)
			//----------------------------------------------------
			nAO = SX2000Data.CurrentDatas.SM.Config.AO.Count;			// 音声出力設置数
			exGridAO.Font = SX2000Data.Language.Current.CtrlPtn.GridAO.Font;
			// 行数
			exGridAO.RowCount = nAO;
			// Example with AOCTRL_MAX 8 and two outputs: 872 by 57 pixels, that is 8 columns of
			// 100 plus the 72-pixel header area, and two 27-pixel rows plus 3 for the border.
			exGridAO.Size = new Size(SX2000Data.SX2000DEF.AOCTRL_MAX * 100 + 72, nAO * 27 + 3);

			// ヘッダセットセット
			for (i = 0; i < nAO; i++)
			{
				// Labels are the language text plus a one-based output number.
				exGridAO.Rows[i].HeaderCell.Value = string.Format("{0}{1}", SX2000Data.Language.Current.CtrlPtn.GridAO.Text, i + 1);
			}

			// 音声出力
			for (i = 0; i < nAO; i++)
			{
				for (j = 0; j < SX2000Data.SX2000DEF.AOCTRL_MAX; j++)	// 音声出力各bit
				{
					cell = (ExGridRoundButtonCell)exGridAO.Rows[i].Cells[j];
					// Each cell shows the configured name for that output bit.
					cell.Text = SX2000Data.CurrentDatas.SM.Config.AO[i].get_COutNames(j);
					cell.Style.Padding = new Padding(2, 2, 2, 1);

					// Only when one of the common functions is on can an audio output bit be
					// locked: an installed amplifier, a voice-class output and the zone ATT bit
					// set.
					if (SX2000Data.CurrentDatas.SM.Basic.CommonEmer == 1 || SX2000Data.CurrentDatas.SM.Basic.CommonSurv == 1)
					{
						// 音声FU選択機能有効のとき
						// 増幅器設置の場合のAOはFU選択
						if (SX2000Data.CurrentDatas.SM.Config.AO[i].get_Amplifier(j) != SX2000Data.EnumAmpModel.No &&
							SX2000Data.CurrentDatas.SM.Config.AO[i].AOClass == SX2000Data.EnumAOClass.Voice &&
							SX2000Data.ZoneBits.IsON(SX2000Data.CurrentDatas.SM.Config.AO[i].ATT, j) )
						{
							// ゾーンATT対象FU出力bitは編集不可とする。
							cell.ReadOnly = true;
							// The locked cell is shown in the StandardControl read-only mode
							// instead of the grid's default mode.
							cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.StandardControl;
							// Skip the default below so the locked cell keeps ReadOnly true even
							// when the screen is editable.
							continue;
						}
					}
					// Every unlocked cell is reset here on each rebuild, so a lock from an earlier
					// build is lifted once its conditions no longer hold.
					cell.ReadOnly = bReadOnly;
					cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.GridReadOnly;
				}
			}
            // Grid-level read-only is set after the per-cell values.
            exGridAO.ReadOnly = bReadOnly;

			//----------------------------------------------------
			// 制御出力(接点出力ユニット)
			//----------------------------------------------------
			int nCO = SX2000Data.CurrentDatas.SM.Config.CO.Count;				// 接点出力ユニット設置数
			// Each contact unit takes four rows, so with 2 units the grid has 8 rows.
			exGridCO.Font = SX2000Data.Language.Current.CtrlPtn.GridCO.Font;
			// Four rows of eight cells per contact unit; the height of 108 is four 27-pixel rows.
			exGridCO.RowCount = nCO * 4;

			// Fixed width of 872; for example 2 units give a height of 2 * 108 + 3 = 219.
			exGridCO.Size = new Size(872, nCO * 108 + 3);

			// 行数
			// ヘッダセットセット
			int nRowIndex = 0;
			// Counts units in step with nIndex, so each unit's four rows get that unit's name.
			int nConnect = 0; // 該当の接点接続出力パターンに保持されている制御出力は何番目の出力か
			for (nIndex = 0; nIndex < nCO; nIndex++)
			{
				// All four rows get the name, but exGridCO_CellPainting draws only the first row's
				// value, over the whole block.
				exGridCO.Rows[nRowIndex++].HeaderCell.Value = SX2000Data.CurrentDatas.SM.Config.CO[nConnect].Name;
				exGridCO.Rows[nRowIndex++].HeaderCell.Value = SX2000Data.CurrentDatas.SM.Config.CO[nConnect].Name;
				exGridCO.Rows[nRowIndex++].HeaderCell.Value = SX2000Data.CurrentDatas.SM.Config.CO[nConnect].Name;
				exGridCO.Rows[nRowIndex++].HeaderCell.Value = SX2000Data.CurrentDatas.SM.Config.CO[nConnect].Name;
				nConnect++;
			}

			//制御出力
			i = 0;            // 制御出力設置数
			// Row index into the grid; unlike n, it is not reset per unit.
			int nLineIndex = 0;

			//制御出力
			for (nIndex = 0; nIndex < nCO; nIndex++)
			{
				// Column within the current row; it wraps to 0 after each eight cells.
				n = 0;
				for (nInd = 0; nInd < SX2000Data.SX2000DEF.COCTRL_MAX; nInd++)	// 制御出力各bit
				{
					// Wrap to the next row after eight cells; nLineIndex keeps running across
					// units, so each unit starts on its own four-row block only when COCTRL_MAX is
					// 32.
					if (n >= nDivSetting)
					{
						nLineIndex++;
						n = 0;
					}
					cell = (ExGridRoundButtonCell)exGridCO.Rows[nLineIndex].Cells[n];
					cell.Style.Padding = new Padding(2, 2, 2, 1);
					// The label for each bit comes from the unit's configuration indexed by bit
					// position.
					cell.Text = SX2000Data.CurrentDatas.SM.Config.CO[i][nInd];
					n++;
				}
				i++;
				// Advances past the unit's last row so the next unit starts on a fresh row.
				nLineIndex++;
			}

			// With no contact units the grid has no rows and is hidden.
			if (nCO != 0)
			{
				exGridCO.Visible = true;
			}
			else
			{
				exGridCO.Visible = false;
			}

            exGridCO.ReadOnly = bReadOnly;

            //----------------------------------------------------
            m_bNoUpdate = false;

			// 回収
			pnlWin.Controls.Clear();

            // サイズレイアウト調整
            exGridSM.Location = new Point(15, 15);
            // Each grid sits 10 pixels below the one above; for example the speaker grid at y 15
            // with height 30 puts the chime grid at y 55.
            exGridAI.Location = new Point(15, exGridSM.Location.Y + exGridSM.Height + 10);

            int y_pos;
            if (exGridAI.Visible)
            {
                y_pos = exGridAI.Location.Y + exGridAI.Height + 10;
            }
            else
            {
                // When the chime grid is hidden, the audio grid takes its position, leaving no
                // gap.
                y_pos = exGridAI.Location.Y;
            }
            exGridAO.Location = new Point(15, y_pos);
            // The contact grid always follows the audio grid, whose height was set from the output
            // count.
            exGridCO.Location = new Point(15, exGridAO.Location.Y + exGridAO.Height + 10);

			// panel1 is docked to the bottom and is added back first, as in the designer code.
			pnlWin.Controls.Add(panel1);
			pnlWin.Controls.Add(exGridCO);
			pnlWin.Controls.Add(exGridAO);
			pnlWin.Controls.Add(exGridAI);
			pnlWin.Controls.Add(exGridSM);

		}

		private void DispCtrlOutData()
		{
			// Raised so setting tbName.Text below does not write back into the pattern.
			m_bNoUpdate = true;

			int n, j;
			SX2000Data.PtnCtrlOutput ctrlout;
			int i, k;
			ExGridRoundButtonCell cell;
			int nIndex, nInd, nLineIndex;
			int point_ctrl_num = SX2000Data.SX2000DEF.AICTRL_MAX / 2;

			// With no selection, the first pattern is shown. Setting the index here raises
			// SelectedIndexChanged, which calls this method again.
			if (cmbNum.SelectedIndex == -1)
			{
				cmbNum.SelectedIndex = 0;
			}
			// Falls back to pattern 0 if the selection is still -1.
			if (cmbNum.SelectedIndex != -1)
			{
				n = cmbNum.SelectedIndex;
			}
			else
			{
				n = 0;
			}
			// A reference to the stored pattern; the grid handlers change it in place.
			ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[n];
			// ctrlout is the stored object, so the name shown is the one the handlers edit.
			tbName.Text = ctrlout.Name;

			// スピーカ設置数
			// 制御パターンのビットON/OFF
			for (j = 0; j < SX2000Data.SX2000DEF.SMCTRL_MAX; j++)
			{
				cell = (ExGridRoundButtonCell)exGridSM.Rows[0].Cells[j];
				// Bit j of the speaker mask decides the color of column j.
				cell.ControlBackColor = SX2000Data.CtrlBits.IsON(ctrlout.SM, j) ? m_ColorON : m_ColorOFF;
			}
			// ｽﾎﾟｯﾄﾁｬｲﾑ設置数
			int nRow = SX2000Data.CurrentDatas.SM.Config.AI.Count;				// 設置数
			// nInd is the chime number and nLineIndex the first row of its pair; both advance
			// together.
			nInd = 0;
			nLineIndex = 0;

			for (i = 0; i < nRow; i++)										// 設置数ﾙｰﾌﾟ
			{
				// Column counter for the lower row; it restarts at 0 for each chime.
				k = 0;
				for (j = 0; j < SX2000Data.SX2000DEF.AICTRL_MAX; j++)			// CTRL bit位置ﾙｰﾌﾟ
				{
					if (j < point_ctrl_num)
					{
						cell = (ExGridRoundButtonCell)exGridAI.Rows[nLineIndex].Cells[j];

						// 背景色を変更する
						cell.ControlBackColor = SX2000Data.CtrlBits.IsON(ctrlout.get_AI(nInd), j) ? m_ColorON : m_ColorOFF;
					}
					else
					{
						// The second half of the bits goes on the lower row, k running 0 upward as
						// j passes the half width.
						cell = (ExGridRoundButtonCell)exGridAI.Rows[nLineIndex + 1].Cells[k];

						// 背景色を変更する
						cell.ControlBackColor = SX2000Data.CtrlBits.IsON(ctrlout.get_AI(nInd), j) ? m_ColorON : m_ColorOFF;
						k++;
					}
				}
				nInd++;
				nLineIndex += 2;
			}

			// 音声増幅器設置数
			nRow = SX2000Data.CurrentDatas.SM.Config.AO.Count;				// 設置数
			for (i = 0; i < nRow; i++)										// 設置数ﾙｰﾌﾟ
			{
				for (j = 0; j < SX2000Data.SX2000DEF.AOCTRL_MAX; j++)			// CTRL bit位置ﾙｰﾌﾟ
				{
					// Audio outputs map one row per output and one column per bit.
					cell = (ExGridRoundButtonCell)exGridAO.Rows[i].Cells[j];

					// 背景色を変更する
					cell.ControlBackColor = SX2000Data.CtrlBits.IsON(ctrlout.get_AO(i), j) ? m_ColorON : m_ColorOFF;
				}
			}

			// 接点出力ﾕﾆｯﾄ設置数
			nRow = SX2000Data.CurrentDatas.SM.Config.CO.Count;				// 設置数
			nInd = 0;
			nIndex = 0;

			for (i = 0; i < nRow; i++)										// 設置数ﾙｰﾌﾟ
			{
				// ｱﾄﾞﾚｽ№設定
				SX2000Data.SX2000CO mycoAdr;
				// The unit's connect number, not its list position, selects which mask of the
				// pattern to read.
				mycoAdr = SX2000Data.CurrentDatas.SM.Config.CO[i];

				// ビットステータス確認用
				k = 0;

				// Column resets for each unit, while nIndex keeps counting rows across units.
				nInd = 0;
				for (j = 0; j < SX2000Data.SX2000DEF.COCTRL_MAX; j++)			// CTRL bit位置ﾙｰﾌﾟ
				{
					// Eight cells per row, the same wrap as InitGrid, so the bit and the cell stay
					// in step.
					if (nInd >= 8)
					{
						nInd = 0;
						nIndex++;
					}

					cell = (ExGridRoundButtonCell)exGridCO.Rows[nIndex].Cells[nInd];

					// 背景色を変更する
					cell.ControlBackColor = SX2000Data.CtrlBits.IsON(ctrlout[mycoAdr.Connect.UnitNo], k) ? m_ColorON : m_ColorOFF;

					k = k + 1;
					nInd++;
				}
				// Steps past the unit's last row; with COCTRL_MAX 32 the loop ends on row 3 and
				// the next unit starts on row 4.
				nIndex += 1;
			}

			// 各グリットの局面更新
			exGridSM.Invalidate();
			// Colors were changed through the cells' ControlBackColor, so each grid is repainted
			// to show them.
			exGridAI.Invalidate();
			exGridAO.Invalidate();
			exGridCO.Invalidate();
			// Clears the flag so later typing in the name box is stored again.
			m_bNoUpdate = false;
		}

		// 値のチェック
		private bool ConfirmIfInvalid()
		{
			// Reads the pattern chosen in the combo box, the same one the caller has just changed.
			int nSelected = cmbNum.SelectedIndex;
			// IsValidCtrlPtn takes a one-based number. Returns false only when the pattern is
			// invalid and the user answers No; a valid pattern never prompts.
			if (!SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1) && 
				MessageBox.Show(SX2000Data.Language.Current.Msg[11].Text, 
								SX2000Data.Language.Current.Msg.DlgTitleMain.Text, 
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question) == DialogResult.No)
			{
				return false;
			}
			// Returns true when the pattern is valid or the user answers Yes to keep the invalid
			// pattern.
			return true;
		}

		private void DispCopyButton()
		{
			// Paste is enabled only once a pattern has been copied.
			if (SX2000Data.CurrentDatas.CopyCtrlPattern == null)
			{
				// The dimmed text color marks the disabled paste button.
				btnPast.Enabled = false;
				btnPast.ForeColor = System.Drawing.Color.DarkGray;
			}
			else
			{
				btnPast.Enabled = true;
				btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
			}
		}

		// 表示される場合呼ばれる
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The grids are rebuilt on every show, because the installed units and the language
			// may have changed while the screen was hidden.
			if (this.Visible)
			{
				// Language, grid layout, pattern colors and paste state are all refreshed, in that
				// order, because DispCtrlOutData needs the rows InitGrid builds.
				this.SetLang();
				InitGrid();
				DispCtrlOutData();
				DispCopyButton();
			}

			// The base call runs after the rebuild, so VisibleChanged subscribers see the updated
			// grids.
			base.OnVisibleChanged(e);
		}

		#region ユーザーイベント
		private void cmbNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every selection change redraws the whole pattern, including the name box.
			DispCtrlOutData();
		}

		private void btnNumDown_Click(object sender, System.EventArgs e)
		{
			// Nothing happens on the first item or with no selection.
			if(0 < this.cmbNum.SelectedIndex)
			{
				this.cmbNum.SelectedIndex--;
			}
		}

		private void btnNumUp_Click(object sender, System.EventArgs e)
		{
			// Stops at CTRLOUTPTN_MAX - 1, the last item the constructor adds.
			if(this.cmbNum.SelectedIndex + 1 < SX2000Data.SX2000DEF.CTRLOUTPTN_MAX)
			{
				this.cmbNum.SelectedIndex++;
			}
		}

        private void tbName_TextChanged(object sender, System.EventArgs e)
		{
			// Each keystroke writes straight into the selected pattern; m_bNoUpdate blocks this
			// while the code itself sets the text.
			if(m_bNoUpdate == false)
			{
				int nSelected = this.cmbNum.SelectedIndex;
				// The name is written straight into the stored pattern for the selected index.
				SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected].Name = this.tbName.Text;
			}
		}

		// Buzzer
		private void exGridSM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Nothing is changed while no pattern is selected or the event is for a header cell.
			if(cmbNum.SelectedIndex != -1)
			{
				if(e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					int nSelected = cmbNum.SelectedIndex;
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					// Validity is measured before the change, so only a change that moves a valid
					// pattern to invalid leads to a prompt.
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);
					ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridSM.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// Treats each event as one toggle of the bit at this column; the cell's own
					// value is not read.
					int index = e.ColumnIndex;

					// スピーカ制御出力
					if (SX2000Data.CtrlBits.IsON(ctrlout.SM, index))
					{
						ctrlout.SM = SX2000Data.CtrlBits.OFF(ctrlout.SM, index);
					}
					else
					{
						ctrlout.SM = SX2000Data.CtrlBits.ON(ctrlout.SM, index);
					}

					// Only a pattern that was valid before the toggle prompts; if the user answers
					// No the bit is set back on. The restore always turns the bit on, so it only
					// undoes a toggle that had switched the bit off.
					if (prevValid && !ConfirmIfInvalid())
					{
						// 条件成立しない場合
						// thisのスコープではオブジェクトを合わせておかないと戻しに失敗するので明示
						ctrlout.SM = SX2000Data.CtrlBits.ON(ctrlout.SM, index);
					}

					// 値に応じて背景色を変更する
					if (SX2000Data.CtrlBits.IsON(ctrlout.SM, index))
					{
						// The color is set from the stored bit after any rollback, so the cell
						// matches the data.
						cell.ControlBackColor = m_ColorON;
					}
					else
					{
						cell.ControlBackColor = m_ColorOFF;
					}

				}
			}
		}

		// AIスポットチャイムLED
		private void exGridAI_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Handles only data cells of a selected pattern.
			if (cmbNum.SelectedIndex != -1 && e.ColumnIndex >= 0 && e.RowIndex >= 0 && cmbNum.SelectedIndex != -1)
			{
				int nSelected = cmbNum.SelectedIndex;
				SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
				int index;
				ExGridRoundButtonCell cell;
				int offset;
				int nRow = SX2000Data.CurrentDatas.SM.Config.AI.Count;				// 設置数
				// offset is half the chime bits, the number of bits on each row.
				offset = SX2000Data.SX2000DEF.AICTRL_MAX / 2;

				bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

				// This bound also accepts a column equal to the half width.
				if (offset >= e.ColumnIndex && nRow * 2 > e.RowIndex)
				{
					// The cell changed is the one the event came from; the bit it maps to is
					// worked out next.
					cell = (ExGridRoundButtonCell)this.exGridAI.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// Each chime takes two rows: the even row holds the first half of the bits and
					// the odd row the second half. Example with AICTRL_MAX 16: row 3, column 2 is
					// chime 1, bit 10.
					int nAI = e.RowIndex / 2;
					if (e.RowIndex % 2 == 0)
					{
						index = e.ColumnIndex;
					}
					else
					{
						index = e.ColumnIndex + offset;
					}

					// Toggles the bit in this chime's 16-bit mask and stores the whole mask back
					// with set_AI.
					if (SX2000Data.CtrlBits.IsON(ctrlout.get_AI(nAI), index))
					{
						ctrlout.set_AI(nAI, SX2000Data.CtrlBits.OFF(ctrlout.get_AI(nAI), index));
					}
					else
					{
						ctrlout.set_AI(nAI, SX2000Data.CtrlBits.ON(ctrlout.get_AI(nAI), index));
					}

					// Same rule as the speaker grid: an already invalid pattern is never prompted
					// for, and a No answer forces the toggled bit back on.
					if (prevValid && !ConfirmIfInvalid())
					{
						// 条件成立しない場合
						// thisのスコープではオブジェクトを合わせておかないと戻しに失敗するので明示
						ctrlout.set_AI(nAI, SX2000Data.CtrlBits.ON(ctrlout.get_AI(nAI), index));
					}

					// 値に応じて背景色を変更する
					if (SX2000Data.CtrlBits.IsON(ctrlout.get_AI(nAI), index))
					{
						cell.ControlBackColor = m_ColorON;
					}
					else
					{
						cell.ControlBackColor = m_ColorOFF;
					}
				}
			}
		}

		// Amp
		private void exGridAO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex != -1)
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					// Each row of the audio grid is one output, so the row index is the output
					// number.
					int nSelected = cmbNum.SelectedIndex;
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					int nAO;
					int index;
					ExGridRoundButtonCell cell;
					int nRow;
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					// 音声出力設置数
					nRow = SX2000Data.CurrentDatas.SM.Config.AO.Count;

					// The column bound also accepts a value equal to AOCTRL_MAX.
					if (SX2000Data.SX2000DEF.AOCTRL_MAX >= e.ColumnIndex && nRow > e.RowIndex)
					{
						// The row is the output number and the column the bit position, with no
						// wrap.
						cell = (ExGridRoundButtonCell)this.exGridAO.Rows[e.RowIndex].Cells[e.ColumnIndex];
						nAO = e.RowIndex;
						index = e.ColumnIndex;

						// Toggles the bit and stores the output's mask back through set_AO.
						if (SX2000Data.CtrlBits.IsON(ctrlout.get_AO(nAO), index))
						{
							ctrlout.set_AO(nAO, SX2000Data.CtrlBits.OFF(ctrlout.get_AO(nAO), index));
						}
						else
						{
							ctrlout.set_AO(nAO, SX2000Data.CtrlBits.ON(ctrlout.get_AO(nAO), index));
						}

						// A No answer at the prompt forces the toggled bit back on; this only
						// undoes a toggle that turned the bit off.
						if (prevValid && !ConfirmIfInvalid())
						{
							// 条件成立しない場合
							// thisのスコープではオブジェクトを合わせておかないと戻しに失敗するので明示
							ctrlout.set_AO(nAO, SX2000Data.CtrlBits.ON(ctrlout.get_AO(nAO), index));
						}

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout.get_AO(nAO), index))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}
					}
				}
			}
		}

		// 接点出力
		private void exGridCO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex != -1)
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					int nSelected = cmbNum.SelectedIndex;
					// Works on the stored pattern object, so the change is kept without any save
					// step here.
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					ExGridRoundButtonCell cell;
					int nRow;
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					// 接点出力ﾕﾆｯﾄ設置数
					nRow = SX2000Data.CurrentDatas.SM.Config.CO.Count;				// 設置数
					// Each contact unit takes four rows of eight cells. Example: row 6, column 3
					// gives unit block 1, offset (6 - 4) * 8 = 16, bit 19.
					int nIndex = e.RowIndex / 4;
					// nInd is the bit offset of the clicked row within its unit's block.
					int nInd = (e.RowIndex - (nIndex * 4)) * 8;
					// Adds the column to get the bit position within the unit's mask.
					int i = e.ColumnIndex + nInd;
					// This bound also accepts i equal to COCTRL_MAX; only the unit count is
					// checked against the list.
					if (SX2000Data.SX2000DEF.COCTRL_MAX >= i && nRow > nIndex)
					{
						cell = (ExGridRoundButtonCell)this.exGridCO.Rows[e.RowIndex].Cells[e.ColumnIndex];

						// The list entry at the block index supplies the unit number used below.
						var mycoAdr = SX2000Data.CurrentDatas.SM.Config.CO[nIndex];
						// Pattern bits for contact outputs are stored by the unit's connect
						// number, not by its position in the configuration list, so two list
						// entries sharing a unit number share one mask.
						int nunit = mycoAdr.Connect.UnitNo;
						if (SX2000Data.CtrlBits.IsON(ctrlout[nunit], i))
						{
							ctrlout[nunit] = SX2000Data.CtrlBits.OFF(ctrlout[nunit], i);
						}
						else
						{
							ctrlout[nunit] = SX2000Data.CtrlBits.ON(ctrlout[nunit], i);
						}

						// A No answer at the prompt forces the toggled contact bit back on for
						// this unit; this only undoes a toggle that turned it off.
						if (prevValid && !ConfirmIfInvalid())
						{
							// 条件成立しない場合
							// mycoAdrのスコープでオブジェクトを合わせておかないと
							// 戻しに失敗するので明示
							ctrlout[nunit] = SX2000Data.CtrlBits.ON(ctrlout[nunit], i);
						}

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout[nunit], i))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}
					}
				}
			}
		}


		private void exGridAI_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Only the row-header column is drawn here; all other cells use the default painting.
			if (e.ColumnIndex == -1)
			{
				Rectangle rect = new Rectangle();
				// Round down to the first row of the pair so both rows of a chime paint one merged
				// header showing the even row's label.
				int nIndex = (e.RowIndex / 2) * 2;
				// Gets the rectangles of both rows of the pair, so either row paints the same
				// merged area.
				rect = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, nIndex, false);
				Rectangle rect1 = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, (nIndex + 1), false);
				rect.Height = rect1.Height + rect.Height;
				// Uses the even row's label, the only one InitGrid sets.
				string strValue = (string)exGridAI.Rows[nIndex].HeaderCell.Value;
				Brush brush = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
				Pen pen = new System.Drawing.Pen(e.CellStyle.ForeColor);

				e.Graphics.FillRectangle(brush, rect);
				// Text is drawn with the grid's own cell renderer, using the state and style of
				// the cell being painted.
				ExGridCellRendar.DrawText(e.Graphics, strValue, rect, e.State, e.CellStyle);
				// Shift up and narrow by one pixel so the border lines up with the grid lines of
				// the neighbouring cells.
				rect.Y -= 1;
				rect.Width -= 1;
				e.Graphics.DrawRectangle(pen, rect);
				// Marks the cell handled so the grid does not draw its own row header over the
				// merged one.
				e.Handled = true;
			}
		}

		private void exGridCO_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == -1)
			{
				// Round down to the first of the four rows so a unit's header is painted once
				// across its whole block.
				int nIndex = (e.RowIndex / 4) * 4;
				Rectangle rect = new Rectangle();
				// Adds the heights of the four rows of the unit's block into one rectangle.
				rect = exGridCO.GetCellDisplayRectangle(e.ColumnIndex, nIndex, false);
				Rectangle rect1 = exGridCO.GetCellDisplayRectangle(e.ColumnIndex, (nIndex + 1), false);
				rect.Height = rect1.Height + rect.Height;
				rect1 = exGridCO.GetCellDisplayRectangle(e.ColumnIndex, (nIndex + 2), false);
				rect.Height = rect1.Height + rect.Height;
				rect1 = exGridCO.GetCellDisplayRectangle(e.ColumnIndex, (nIndex + 3), false);
				rect.Height = rect1.Height + rect.Height;
				// The first row's name labels the whole merged header.
				string strValue = (string)exGridCO.Rows[nIndex].HeaderCell.Value;
				Brush brush = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
				Pen pen = new System.Drawing.Pen(e.CellStyle.ForeColor);

				e.Graphics.FillRectangle(brush, rect);
				ExGridCellRendar.DrawText(e.Graphics, strValue, rect, e.State, e.CellStyle);
				rect.Y -= 1;
				rect.Width -= 1;
				e.Graphics.DrawRectangle(pen, rect);
				e.Handled = true;
			}
		}

		#region ブザー/スピーカ
		// ブザー
		private void exGridSM_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// ReadOnly?
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				// A click on the row header sets or clears the whole speaker row.
				if (e.ColumnIndex == -1)
				{
					int nSelected = cmbNum.SelectedIndex;
					// The stored pattern is changed in place for the selected number.
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					// A header click turns all eight bits off if all are on, otherwise turns all
					// on. Only the switch-off case is checked, because prevValid and ConfirmIfInvalid
					// are consulted only there.
					if (ctrlout.SM == (SX2000Data.EnumCtrlBits8)0xff)
					{
						// 全部点いてるときは全部きる
						ctrlout.SM = 0;

						if (prevValid && !ConfirmIfInvalid())
						{
							ctrlout.SM = (SX2000Data.EnumCtrlBits8)0xff;
						}
					}
					else
					{
						// 全部点灯
						ctrlout.SM = (SX2000Data.EnumCtrlBits8)0xff;
					}

					int nIndex;

					// Every speaker cell is recolored from the mask because the click may change
					// every bit.
					for (nIndex = 0; nIndex < SX2000Data.SX2000DEF.SMCTRL_MAX; nIndex++)
					{
						ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridSM.Rows[0].Cells[nIndex];

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout.SM, nIndex))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}
					}
					// The speaker grid has one row, so only row 0 needs repainting.
					this.exGridSM.InvalidateRow(0);
				}
			}
		}
		private void exGridSM_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				// Picks the cursor by area: Cross on the top-left corner, DownArrow on column
				// headers and RightArrow on row headers; over data cells the cursor is not changed
				// here.
				if ((e.RowIndex == -1) && (e.ColumnIndex == -1))
				{
					this.exGridSM.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					this.exGridSM.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					this.exGridSM.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		/// <summary>
		/// Reset on every leave, whether or not the enter handler changed the cursor.
		/// </summary>
		private void exGridSM_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// カーソルを元に戻す
			exGridSM.Cursor = Cursors.Default;
		}
		#endregion

		#region スポットチャイム

		private void exGridAI_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// ReadOnly?
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if (e.ColumnIndex == -1)
				{
					int nSelected = cmbNum.SelectedIndex;
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					int nIndex;
					int nInd;
					int nLineIndex;
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					int point_ctrl_num = SX2000Data.SX2000DEF.AICTRL_MAX / 2;
	
					// Both rows of a pair map to the same chime, so either row header acts on that
					// chime.
					nIndex = e.RowIndex / 2;
					// Same all-on/all-off rule as the speaker header, over all 16 bits of this
					// chime's mask.
					if (ctrlout.get_AI(nIndex) == (SX2000Data.EnumCtrlBits16)0xffff)
					{
						// 全部点いてるときは全部きる
						ctrlout.set_AI(nIndex, 0);

						if (prevValid && !ConfirmIfInvalid())
						{
							ctrlout.set_AI(nIndex, (SX2000Data.EnumCtrlBits16)0xffff);
						}
					}
					else
					{
						// 全部点灯
						ctrlout.set_AI(nIndex, (SX2000Data.EnumCtrlBits16)0xffff);
					}

					// Maps each bit back to its row and column: bits below the half width go on
					// the upper row, the rest on the lower row at nInd minus the half width.
					for (nInd = 0; nInd < SX2000Data.SX2000DEF.AICTRL_MAX; nInd++)
					{
						int nGridInd;
						if (nInd >= point_ctrl_num)
						{
							nLineIndex = nIndex * 2 + 1;
							nGridInd = nInd - point_ctrl_num;
						}
						else
						{
							nLineIndex = nIndex * 2;
							nGridInd = nInd;
						}

						ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridAI.Rows[nLineIndex].Cells[nGridInd];

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout.get_AI(nIndex), nInd))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}
					}
					// Both rows of the pair are repainted, as either row can hold changed bits.
					nLineIndex = nIndex * 2;
					this.exGridAI.InvalidateRow(nLineIndex);
					this.exGridAI.InvalidateRow(nLineIndex + 1);
				}
			}
		}
		private void exGridAI_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if ((e.RowIndex == -1) && (e.ColumnIndex == -1))
				{
					this.exGridAI.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					this.exGridAI.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					this.exGridAI.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		private void exGridAI_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// カーソルを元に戻す
			exGridAI.Cursor = Cursors.Default;
		}
		#endregion

		#region 音声出力
		private void exGridAO_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// ReadOnly?
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if (e.ColumnIndex == -1)
				{
					int nSelected = cmbNum.SelectedIndex;
					SX2000Data.PtnCtrlOutput ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					// Row index is the output number, as in exGridAO_CellValueChanged.
					int nIndex = e.RowIndex;
					int nInd;
					// Starts as all on; any editable cell whose bit is off makes the click turn
					// bits on.
					bool bOn = true;
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					for (nInd = 0; nInd < SX2000Data.SX2000DEF.AOCTRL_MAX; nInd++)
					{
						// The row counts as all on when every editable cell is on; read-only cells
						// are ignored so a locked bit cannot keep the header click from turning
						// the row off.
						if (this.exGridAO.Rows[nIndex].Cells[nInd].ReadOnly == false && SX2000Data.CtrlBits.IsON(ctrlout.get_AO(nIndex), nInd) == false)
						{
							bOn = false;
						}
					}

					// Taken before any change so a No answer can restore the row exactly.
					SX2000Data.EnumCtrlBits8 backup = ctrlout.get_AO(nIndex);

					for (nInd = 0; nInd < SX2000Data.SX2000DEF.AOCTRL_MAX; nInd++)
					{
						// Read-only cells are left untouched, so bits locked by InitGrid keep
						// their stored value through a header click.
						if (this.exGridAO.Rows[nIndex].Cells[nInd].ReadOnly == false)
						{
							if (bOn)
							{
								ctrlout.set_AO(nIndex, SX2000Data.CtrlBits.OFF(ctrlout.get_AO(nIndex), nInd));
							}
							else
							{
								ctrlout.set_AO(nIndex, SX2000Data.CtrlBits.ON(ctrlout.get_AO(nIndex), nInd));
							}
						}
					}

					// The whole row is restored from the backup taken before the loop, so the
					// rollback covers every bit changed, on or off.
					if (prevValid && !ConfirmIfInvalid())
					{
						// 条件成立しない場合
						// thisのスコープではｵﾌﾞｼﾞｪｸﾄを合わせておかないと戻しに失敗するので明示
						ctrlout.set_AO(nIndex, backup);
					}

					// All cells of the row are recolored, locked ones included, from the final
					// mask.
					for (nInd = 0; nInd < SX2000Data.SX2000DEF.AOCTRL_MAX; nInd++)
					{
						ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridAO.Rows[nIndex].Cells[nInd];

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout.get_AO(nIndex), nInd))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}
					}
					// Only the clicked output's row needs repainting.
					this.exGridAO.InvalidateRow(nIndex);
				}
			}
		}
		private void exGridAO_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if ((e.RowIndex == -1) && (e.ColumnIndex == -1))
				{
					this.exGridAO.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					this.exGridAO.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					this.exGridAO.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		private void exGridAO_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// カーソルを元に戻す
			exGridAO.Cursor = Cursors.Default;
		}
		#endregion

		#region 接点出力ユニット
		private void exGridCO_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// ReadOnly?
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if (e.ColumnIndex == -1)
				{
					// Reads the selected pattern; the unit mask is keyed by unit number below.
					int nSelected = cmbNum.SelectedIndex;
					var ctrlout = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[nSelected];
					int nIndex;
					int unitno = 0;
					int nInd;
					int nLineIndex;
					bool prevValid = SX2000Data.CurrentDatas.SM.IsValidCtrlPtn(nSelected + 1);

					// Four rows per unit, so the block index comes from the row divided by 4.
					nIndex = e.RowIndex / 4;
					var mycoAdr = SX2000Data.CurrentDatas.SM.Config.CO[nIndex];

					// Pattern bits are stored by the unit's connect number, as in
					// exGridCO_CellValueChanged.
					unitno = mycoAdr.Connect.UnitNo;

					// Same all-on/all-off rule over all 32 bits of the unit's mask, keyed by the
					// unit number, not by the row block.
					if (ctrlout[unitno] == unchecked((SX2000Data.EnumCtrlBits32)0xffffffff))
					{
						// 全部点いてるときは全部きる
						ctrlout[unitno] = 0;

						if (prevValid && !ConfirmIfInvalid())
						{
							ctrlout[unitno] = unchecked((SX2000Data.EnumCtrlBits32)0xffffffff);
						}
					}
					else
					{
						// 全部点灯
						ctrlout[unitno] = unchecked((SX2000Data.EnumCtrlBits32)0xffffffff);
					}

					// Starts at the first row of the unit's block for recoloring.
					nLineIndex = nIndex * 4;
					nInd = 0;
					int i;
					for (i = 0 ;i < SX2000Data.SX2000DEF.COCTRL_MAX; i++)
					{
						// Wraps after eight cells, the same layout InitGrid and DispCtrlOutData
						// use.
						if (nInd >= 8)
						{
							// Each finished row of eight is repainted before moving on; the last
							// row is repainted after the loop.
							this.exGridCO.InvalidateRow(nLineIndex);
				
							nInd = 0;
							nLineIndex++;
						}

						// The cell at the current row and column shows bit i of the unit's mask.
						ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridCO.Rows[nLineIndex].Cells[nInd];

						// 値に応じて背景色を変更する
						if (SX2000Data.CtrlBits.IsON(ctrlout[unitno], i))
						{
							cell.ControlBackColor = m_ColorON;
						}
						else
						{
							cell.ControlBackColor = m_ColorOFF;
						}

						nInd++;
					}
					// Repaints the last row, which the wrap step inside the loop does not reach.
					this.exGridCO.InvalidateRow(nLineIndex);
				}
			}
		}
		private void exGridCO_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!SX2000Data.CurrentDatas.ReadOnly)
			{
				if ((e.RowIndex == -1) && (e.ColumnIndex == -1))
				{
					this.exGridCO.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					this.exGridCO.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					this.exGridCO.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		private void exGridCO_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// カーソルを元に戻す
			exGridCO.Cursor = Cursors.Default;
		}
		#endregion

		#endregion

		#region Myイベント
        private void btnPast_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click pastes.
            if (e.Button == MouseButtons.Left)
            {
                int n;
                if (cmbNum.SelectedIndex != -1)
                {
                    n = cmbNum.SelectedIndex;
                }
                else
                {
                    // Pastes into pattern 0 if nothing is selected.
                    n = 0;
                }
                // Copies into the selected pattern; this runs only while paste is enabled, which
                // needs a copied pattern.
                SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[n].Copy(SX2000Data.CurrentDatas.CopyCtrlPattern);
                // Redraws so the grids and name box show the pasted pattern.
                DispCtrlOutData();
            }
        }
        private void btnCopy_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click copies.
            if (e.Button == MouseButtons.Left)
            {
                int n;
                if (cmbNum.SelectedIndex != -1)
                {
                    n = cmbNum.SelectedIndex;
                }
                else
                {
                    n = 0;
                }
                var ptn = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[n];
                // Clears the earlier copy before storing the new one.
                SX2000Data.CurrentDatas.CopyClear();
                // A clone is stored, so later edits to the source pattern do not change what gets
                // pasted.
                SX2000Data.CurrentDatas.CopyCtrlPattern = ptn.Clone();
                // Enables paste now that a copied pattern exists.
                DispCopyButton();
            }
        }

        private void tbName_Leave(object sender, EventArgs e)
        {
            int n;
            if (this.cmbNum.SelectedIndex != -1)
            {
                n = this.cmbNum.SelectedIndex;
            }
            else
            {
                n = 0;
            }
            // The stored pattern for the selected index, whose name the text box shows again.
            var ptn = SX2000Data.CurrentDatas.SM.Pattern.CtrlOutput[n];

            m_bNoUpdate = true;

            // Reloads the stored name, showing the saved text once focus leaves; the flag stops
            // the reload from being written back.
            this.tbName.Text = ptn.Name;

            // Clears the flag so later typing is stored again.
            m_bNoUpdate = false;
        }

        #endregion

	}
}
