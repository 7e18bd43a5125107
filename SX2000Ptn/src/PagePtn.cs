/*
 * Provides the editing page for page broadcast patterns. The operator picks a pattern number,
 * names it, chooses a source, and chooses its output. The output is either a single AO/zone cell
 * picked in the grid or a zone output pattern picked from a list. The display routines refill the
 * controls from SX2000Data.CurrentDatas.SM, and the event handlers write each edit straight back
 * into the selected PtnPage. Every programmatic refill raises the m_bNoUpdate flag so that control
 * events fired by the refill are not taken as user edits. Edits that turn a previously valid
 * pattern invalid ask the user for confirmation and are rolled back if the answer is No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;

namespace SX2000Ptn
{
	public class PagePtn : UserControl
	{
		/// <summary>
		/// Filled by InitHeader from the valid audio list; its positions match the cmbSound items
		/// one to one, and position 0 is treated everywhere as "no source".
		/// </summary>
		private AudioData[]		m_Audio;				// 選択可能音源配列
		/// <summary>
		/// Holds PtnZone entries in the same order as the cmbOutput items, so a cmbOutput index is
		/// used directly as an index into this list.
		/// </summary>
		private System.Collections.ArrayList	m_Zone;		// ゾーンパターン配列
		/// <summary>
		/// While true, the change handlers ignore events, because the code itself is filling the
		/// controls and no user edit is taking place.
		/// </summary>
		private bool		m_bNoUpdate;

        private System.ComponentModel.Container components = null;
		private SX2000Ctrl.ExGrid exGridPtn;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnPatternTitle;
		private System.Windows.Forms.RadioButton rbPattern;
		private System.Windows.Forms.RadioButton rbZone;
		private System.Windows.Forms.Label lbOutput;
		private System.Windows.Forms.Label lbSound;
		private System.Windows.Forms.Label lblSound;
		private SX2000Ctrl.ExComboBox cmbSound;
		private System.Windows.Forms.PictureBox picLine;
		private System.Windows.Forms.Button btnNumUp;
		private System.Windows.Forms.Button btnNumDown;
		private SX2000Ctrl.ExComboBox cmbNum;
		private System.Windows.Forms.Label lbNumber;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.Label lbTitle;
		private SX2000Ctrl.ExComboBox cmbOutput;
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
		private System.Windows.Forms.Label lbNotes;

		/// <summary>
		/// The flag is raised before InitializeComponent and SetLang so that events fired while the
		/// controls are built do not reach the data.
		/// </summary>
		public PagePtn()
		{
			try {
				m_bNoUpdate = true;

				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();

				SetLang();

				m_bNoUpdate = false;

				// These placeholders are replaced by InitHeader; they keep the fields non-null
				// until then.
				m_Audio = new AudioData[0];
				m_Zone = new System.Collections.ArrayList();

				InitHeader(true);

				InitGrid();

				DispPagePattern();

				// Copy and paste are hidden entirely when the current data is read-only, rather
				// than merely disabled.
				btnPast.Visible = (!(SX2000Data.CurrentDatas.ReadOnly));
				btnCopy.Visible = (!(SX2000Data.CurrentDatas.ReadOnly));
			}
			catch {
				// A partly built control is disposed before the exception is passed on, so its
				// components are released.
				Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; base.Dispose runs in both
			// branches.
			if( disposing ) {
				try {
					if( components != null )
						components.Dispose();
				} finally { base.Dispose( disposing ); }
			}
			else base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePtn));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.pnPatternTitle = new System.Windows.Forms.Panel();
			this.lbNotes = new System.Windows.Forms.Label();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.tbName = new SX2000Ctrl.ExTextBox();
			this.cmbOutput = new SX2000Ctrl.ExComboBox();
			this.rbPattern = new System.Windows.Forms.RadioButton();
			this.rbZone = new System.Windows.Forms.RadioButton();
			this.lbOutput = new System.Windows.Forms.Label();
			this.lbSound = new System.Windows.Forms.Label();
			this.lblSound = new System.Windows.Forms.Label();
			this.cmbSound = new SX2000Ctrl.ExComboBox();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.btnNumUp = new System.Windows.Forms.Button();
			this.btnNumDown = new System.Windows.Forms.Button();
			this.cmbNum = new SX2000Ctrl.ExComboBox();
			this.lbNumber = new System.Windows.Forms.Label();
			this.lbName = new System.Windows.Forms.Label();
			this.lbTitle = new System.Windows.Forms.Label();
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
			// pnlTop
			// 
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(15, 205);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(987, 15);
			this.pnlTop.TabIndex = 2;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 205);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(15, 384);
			this.pnlLeft.TabIndex = 1;
			// 
			// pnPatternTitle
			// 
			this.pnPatternTitle.Controls.Add(this.lbNotes);
			this.pnPatternTitle.Controls.Add(this.btnCopy);
			this.pnPatternTitle.Controls.Add(this.btnPast);
			this.pnPatternTitle.Controls.Add(this.tbName);
			this.pnPatternTitle.Controls.Add(this.cmbOutput);
			this.pnPatternTitle.Controls.Add(this.rbPattern);
			this.pnPatternTitle.Controls.Add(this.rbZone);
			this.pnPatternTitle.Controls.Add(this.lbOutput);
			this.pnPatternTitle.Controls.Add(this.lbSound);
			this.pnPatternTitle.Controls.Add(this.lblSound);
			this.pnPatternTitle.Controls.Add(this.cmbSound);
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
			this.pnPatternTitle.Size = new System.Drawing.Size(1002, 205);
			this.pnPatternTitle.TabIndex = 0;
			// 
			// lbNotes
			// 
			this.lbNotes.Location = new System.Drawing.Point(418, 169);
			this.lbNotes.Name = "lbNotes";
			this.lbNotes.Size = new System.Drawing.Size(333, 20);
			this.lbNotes.TabIndex = 16;
			this.lbNotes.Text = "※ゾーン出力パターン設定画面で編集してください";
			this.lbNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbNotes.Visible = false;
			// 
			// btnCopy
			// 
			this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(517, 38);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(79, 32);
			this.btnCopy.TabIndex = 15;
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
			this.btnPast.TabIndex = 14;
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
			// cmbOutput
			// 
			this.cmbOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutput.FormattingEnabled = true;
			this.cmbOutput.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.cmbOutput.Items.AddRange(new object[] {
            "-0.5",
            "-1",
            "-2",
            "-3",
            "-6",
            "-10",
            "-20",
            "-40",
            "-∞"});
			this.cmbOutput.Location = new System.Drawing.Point(100, 166);
			this.cmbOutput.Name = "cmbOutput";
			this.cmbOutput.Size = new System.Drawing.Size(200, 20);
			this.cmbOutput.TabIndex = 13;
			this.cmbOutput.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbOutput.SelectedIndexChanged += new System.EventHandler(this.cmbOutput_SelectedIndexChanged);
			// 
			// rbPattern
			// 
			this.rbPattern.Location = new System.Drawing.Point(210, 140);
			this.rbPattern.Name = "rbPattern";
			this.rbPattern.Size = new System.Drawing.Size(100, 20);
			this.rbPattern.TabIndex = 12;
			this.rbPattern.Text = "Pattern";
			// 
			// rbZone
			// 
			this.rbZone.Checked = true;
			this.rbZone.Location = new System.Drawing.Point(100, 140);
			this.rbZone.Name = "rbZone";
			this.rbZone.Size = new System.Drawing.Size(100, 20);
			this.rbZone.TabIndex = 11;
			this.rbZone.TabStop = true;
			this.rbZone.Text = "Zone";
			this.rbZone.CheckedChanged += new System.EventHandler(this.rbZone_CheckedChanged);
			// 
			// lbOutput
			// 
			this.lbOutput.Location = new System.Drawing.Point(30, 140);
			this.lbOutput.Name = "lbOutput";
			this.lbOutput.Size = new System.Drawing.Size(72, 20);
			this.lbOutput.TabIndex = 10;
			this.lbOutput.Text = "出力先";
			this.lbOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSound
			// 
			this.lbSound.BackColor = System.Drawing.SystemColors.Control;
			this.lbSound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbSound.Location = new System.Drawing.Point(317, 110);
			this.lbSound.Name = "lbSound";
			this.lbSound.Size = new System.Drawing.Size(65, 20);
			this.lbSound.TabIndex = 9;
			this.lbSound.Text = "PAGE";
			this.lbSound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSound
			// 
			this.lblSound.Location = new System.Drawing.Point(30, 110);
			this.lblSound.Name = "lblSound";
			this.lblSound.Size = new System.Drawing.Size(65, 20);
			this.lblSound.TabIndex = 7;
			this.lblSound.Text = "音源";
			this.lblSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 204);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(1002, 1);
			this.picLine.TabIndex = 244;
			this.picLine.TabStop = false;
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
			this.lbNumber.Size = new System.Drawing.Size(72, 20);
			this.lbNumber.TabIndex = 1;
			this.lbNumber.Text = "Number";
			this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(30, 78);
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
			this.lbTitle.Text = "業務放送パターン設定";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.exGridPtn.Location = new System.Drawing.Point(15, 220);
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
			this.exGridPtn.Size = new System.Drawing.Size(987, 369);
			this.exGridPtn.TabIndex = 3;
			this.exGridPtn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridPtn_CellValueChanged);
			// 
			// ColumnZone1
			// 
			this.ColumnZone1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone1.HeaderText = "Zone 1";
			this.ColumnZone1.Name = "ColumnZone1";
			this.ColumnZone1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone1.Round = 6;
			// 
			// ColumnZone2
			// 
			this.ColumnZone2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone2.HeaderText = "Zone 2";
			this.ColumnZone2.Name = "ColumnZone2";
			this.ColumnZone2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone2.Round = 6;
			// 
			// ColumnZone3
			// 
			this.ColumnZone3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone3.HeaderText = "Zone 3";
			this.ColumnZone3.Name = "ColumnZone3";
			this.ColumnZone3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone3.Round = 6;
			// 
			// ColumnZone4
			// 
			this.ColumnZone4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone4.HeaderText = "Zone 4";
			this.ColumnZone4.Name = "ColumnZone4";
			this.ColumnZone4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone4.Round = 6;
			// 
			// ColumnZone5
			// 
			this.ColumnZone5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone5.HeaderText = "Zone 5";
			this.ColumnZone5.Name = "ColumnZone5";
			this.ColumnZone5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone5.Round = 6;
			// 
			// ColumnZone6
			// 
			this.ColumnZone6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone6.HeaderText = "Zone 6";
			this.ColumnZone6.Name = "ColumnZone6";
			this.ColumnZone6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone6.Round = 6;
			// 
			// ColumnZone7
			// 
			this.ColumnZone7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone7.HeaderText = "Zone 7";
			this.ColumnZone7.Name = "ColumnZone7";
			this.ColumnZone7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone7.Round = 6;
			// 
			// ColumnZone8
			// 
			this.ColumnZone8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.ColumnZone8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.ColumnZone8.HeaderText = "Zone 8";
			this.ColumnZone8.Name = "ColumnZone8";
			this.ColumnZone8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.Enable;
			this.ColumnZone8.Round = 6;
			// 
			// PagePtn
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.exGridPtn);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.pnPatternTitle);
			this.Name = "PagePtn";
			this.Size = new System.Drawing.Size(1002, 589);
			this.pnPatternTitle.ResumeLayout(false);
			this.pnPatternTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridPtn)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Selects pattern 1. When the page is hidden, the flag suppresses the redraw, and
		/// OnVisibleChanged rebuilds everything when the page is shown again.
		/// </summary>
		public void ToTop()
		{
			if (!this.Visible)
				m_bNoUpdate = true;
			cmbNum.SelectedIndex = 0;
			if (!this.Visible)
				m_bNoUpdate = false;
		}

		/// <summary>
		/// Copies each caption and font from the current language tables. The combo boxes and the
		/// text box reuse the font of the label beside them.
		/// </summary>
		private void SetLang()
		{
			lbTitle.Text = SX2000Data.Language.Current.PagePtn.lbTitle.Text;
			lbTitle.Font = SX2000Data.Language.Current.PagePtn.lbTitle.Font;
			lbNumber.Text = SX2000Data.Language.Current.PagePtn.lbNumber.Text;
			lbNumber.Font = SX2000Data.Language.Current.PagePtn.lbNumber.Font;
			cmbNum.Font = SX2000Data.Language.Current.PagePtn.lbNumber.Font;
			lbName.Text = SX2000Data.Language.Current.PagePtn.lbName.Text;
			lbName.Font = SX2000Data.Language.Current.PagePtn.lbName.Font;
			tbName.Font = SX2000Data.Language.Current.PagePtn.lbName.Font;
			lblSound.Text = SX2000Data.Language.Current.PagePtn.lblSound.Text;
			lblSound.Font = SX2000Data.Language.Current.PagePtn.lblSound.Font;
			cmbSound.Font = SX2000Data.Language.Current.PagePtn.lblSound.Font;
			cmbOutput.Font = SX2000Data.Language.Current.PagePtn.lblSound.Font;
			lbOutput.Text = SX2000Data.Language.Current.PagePtn.lbOutput.Text;
			lbOutput.Font = SX2000Data.Language.Current.PagePtn.lbOutput.Font;
			rbZone.Text = SX2000Data.Language.Current.PagePtn.RadioZone.Text;
			rbZone.Font = SX2000Data.Language.Current.PagePtn.RadioZone.Font;
			rbPattern.Text = SX2000Data.Language.Current.PagePtn.RadioPattern.Text;
			rbPattern.Font = SX2000Data.Language.Current.PagePtn.RadioPattern.Font;
			lbSound.Font = SX2000Data.Language.Current.PagePtn.lblSound.Font;
			lbNotes.Text = SX2000Data.Language.Current.PagePtn.lbNotes.Text;
			lbNotes.Font = SX2000Data.Language.Current.PagePtn.lbNotes.Font;

			btnCopy.Text = SX2000Data.Language.Current.Comm.Copy.Text;
			btnCopy.Font = SX2000Data.Language.Current.Comm.Copy.Font;			
			btnPast.Text = SX2000Data.Language.Current.Comm.Paste.Text;
			btnPast.Font = SX2000Data.Language.Current.Comm.Paste.Font;						
		}

		// ゾーンパターン・音源設定部のリストを初期化する
		private void InitHeader(bool bFirst)
		{
			// Clearing and refilling the combos fires SelectedIndexChanged, so writes are blocked
			// until the lists are complete.
			m_bNoUpdate = true;

			// Only the first call builds the number list; later calls from OnVisibleChanged pass
			// false so the chosen pattern number survives.
			if (bFirst) {
				cmbNum.Items.Clear();
				// Entries run 1..PAGEPTN_MAX; for example, a maximum of 4 gives "1" to "4", with
				// index = number - 1.
				for (int i=0;i < SX2000Data.SX2000DEF.PAGEPTN_MAX;i++) cmbNum.Items.Add(string.Format("{0}", (i + 1)));
				cmbNum.SelectedIndex = 0;
			}

			cmbSound.Items.Clear();
			m_Audio = SX2000Data.CurrentDatas.SM.GetValidAudioList(true);
			// With no usable source, the combo shows a single message entry, is disabled and turns
			// gold, and the type badge is cleared.
			if (m_Audio.Length == 0) {
				cmbSound.Items.Add("選択可能な音源がありません");
				cmbSound.SelectedIndex = 0;
				cmbSound.Enabled = false;
				cmbSound.BackColor = System.Drawing.Color.Gold;
				lbSound.Text = "";
				lbSound.BackColor = System.Drawing.SystemColors.Control;
			} else {
				cmbSound.Enabled = true;
				cmbSound.BackColor = System.Drawing.SystemColors.Window;
				for (int i=0;i < m_Audio.Length;i++) {
					cmbSound.Items.Add(m_Audio[i].Name);
				}
			}

			cmbOutput.Items.Clear();
			// m_Zone gets the NoCharEnable form of the list, while cmbOutput shows the CharEnable
			// form; both lists come from the same call with the first argument true.
			m_Zone = SX2000Data.CurrentDatas.SM.GetValidZonePtnArrayList(true, SX2000Data.EnumListType.NoCharEnable);
			cmbOutput.Items.AddRange(SX2000Data.CurrentDatas.SM.GetValidZonePtnArrayList(true, SX2000Data.EnumListType.CharEnable).ToArray());

			m_bNoUpdate = false;
		}

		// ゾーン出力パターングリッドを初期化する
		private void InitGrid()
		{
			// Builds one row per AO and one column per zone, and marks which cells can be clicked.
			m_bNoUpdate = true;

			exGridPtn.Font = SX2000Data.Language.Current.PagePtn.GridAO.Font;

			int		iRows = SX2000Data.CurrentDatas.SM.Config.AO.Count;
			SX2000Ctrl.ExGridRoundButtonCell	cell;

			// Set Rows & ColumnZone Name
			exGridPtn.RowCount = iRows;
			// Only the first ZONE_MAX columns are relabelled, using the zone caption from the
			// language table plus the 1-based zone number.
			for (int i=0;i < SX2000Data.SX2000DEF.ZONE_MAX;i++) {
				exGridPtn.Columns[i].HeaderText = string.Format("{0}{1}", SX2000Data.Language.Current.PagePtn.GridZone.Text, (i + 1));
			}

			for (int row=0;row < iRows;row++) {								// row = AO No
				SX2000Data.SX2000AO ao = SX2000Data.CurrentDatas.SM.Config.AO[row];
				exGridPtn.Rows[row].HeaderCell.Value = string.Format("{0}{1}", SX2000Data.Language.Current.PagePtn.GridAO.Text, (row + 1));

				for (int col=0;col < SX2000Data.SX2000DEF.ZONE_MAX;col++) {	// col = Zone No
					cell = (SX2000Ctrl.ExGridRoundButtonCell)exGridPtn.Rows[row].Cells[col];

					// A cell whose zone has an amplifier shows the zone name and is clickable. A
					// cell without one is read-only and drawn in Highlight mode, and the later
					// display code never touches it.
					if (ao.get_Amplifier(col) != EnumAmpModel.None) {
						cell.Text = ao.get_ZoneNames(col);
						cell.ControlBackColor = System.Drawing.Color.LightGray;
						cell.ReadOnly = false;
						cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enable;
					} else {
						cell.ReadOnly = true;
						cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Highlight;
					}

					cell.Style.Padding = new Padding(2, 1, 2, 1);
				}
			}

			m_bNoUpdate = false;
		}

		// ページパターンを表示する
		private void DispPagePattern()
		{
			// Loads the selected pattern into the header controls, then calls DispZonePattern to
			// paint the grid.
			m_bNoUpdate = true;

			// An index of -1 (nothing selected) falls back to pattern 1; every handler below
			// repeats this rule.
			int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

			SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

			int		index;

			bool	bReadOnly = SX2000Data.CurrentDatas.ReadOnly;

			int iCount =SX2000Data.CurrentDatas.SM.Config.AO.Count;

			index = 0;
			// Finds the position of page.Pattern in m_Zone. The loop has no break, so the last
			// match wins. Pattern 0, or a number not in the list, leaves index at 0.
			if (0 < page.Pattern) {
				for (int i=0;i < m_Zone.Count;i++) {
					if (((SX2000Data.PtnZone)m_Zone[i]).No == page.Pattern) {
						index = i;
					}
				}
			}
			// When no match is found, the stored pattern number is overwritten with the number of
			// the first list entry. Displaying a page can therefore change its data.
			if (page.Pattern != ((SX2000Data.PtnZone)m_Zone[index]).No) {
				page.Pattern = (short)((SX2000Data.PtnZone)m_Zone[index]).No;	// 選択パターンNoを変更する
			}

			tbName.Text = page.Name;

			if(m_Audio.Length != 0)
			{
				// Starts at entry 0 and moves to the first entry whose AI and CH both match the
				// page. If none match, index 0 stays selected and is shown as no source.
				cmbSound.SelectedIndex = 0;
				for (int i=0;i < m_Audio.Length;i++) {
					if (m_Audio[i].AI == page.AI && m_Audio[i].CH == page.CH) {
						cmbSound.SelectedIndex = i;
						break;
					}
				}
				if (cmbSound.SelectedIndex == 0) {	// 選択不可の音源ならばクリアする
					lbSound.Text = "";
					lbSound.BackColor = this.BackColor;
				} else {
					// The badge shows the AI-unit type text: entry 1 in green for AI-class
					// sources, entry 0 in cyan for all others.
					if (m_Audio[cmbSound.SelectedIndex].Class == SX2000Data.EnumSoundClass.AI) {
						lbSound.Text = SX2000Data.Language.Current.AIUnit.get_cmbType(1).Text;
						lbSound.BackColor = System.Drawing.Color.Lime;
					} else {
						lbSound.Text = SX2000Data.Language.Current.AIUnit.get_cmbType(0).Text;
						lbSound.BackColor = System.Drawing.Color.Cyan;
					}
				}
			}

			// Any Kind other than Zone is shown as Pattern. The output list and its note are
			// visible only in Pattern mode.
			if (page.Kind == SX2000Data.EnumZoneSelect.Zone) {
				rbZone.Checked = true;
				rbPattern.Checked = false;
				cmbOutput.Visible = false;
				lbNotes.Visible = false;
			} else {	// default = Pattern
				rbZone.Checked = false;
				rbPattern.Checked = true;
				cmbOutput.Visible = true;
				lbNotes.Visible = true;
			}
			if (cmbOutput.Items.Count == 0) {
				cmbOutput.SelectedIndex = -1;
			} else {
				cmbOutput.SelectedIndex = index;
			}

			// Without a source, the output choices stay disabled even in edit mode. The source
			// combo and the name box depend only on read-only status.
			if (cmbSound.SelectedIndex == 0) {
				rbZone.Enabled = false;
				rbPattern.Enabled = false;
				cmbOutput.Enabled = false;
			} else {
				rbZone.Enabled = (!(bReadOnly));
				rbPattern.Enabled = (!(bReadOnly));
				cmbOutput.Enabled = (!(bReadOnly));
			}
			cmbSound.Enabled = (!(bReadOnly));
			tbName.Enabled = (!(bReadOnly));

			// The flag is lowered before DispZonePattern, which raises it again for its own work.
			m_bNoUpdate = false;

			DispZonePattern();
		}

		// Zone出力Patternを表示する
		private void DispZonePattern()
		{
			// Repaints the zone cells that have an amplifier. It changes only their colour and
			// clickability and never rebuilds the grid.
			m_bNoUpdate = true;

			int iRows = SX2000Data.CurrentDatas.SM.Config.AO.Count;
			int iZones = SX2000Data.SX2000DEF.ZONE_MAX;
			int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
			SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];
			// The pattern shown is m_Zone[0] unless page.Pattern is positive. For example, Pattern
			// 3 reads SM.Pattern.Zone[2], so the numbers are 1-based.
			SX2000Data.PtnZone zone = (SX2000Data.PtnZone)m_Zone[0];
			if (0 < page.Pattern) zone = SX2000Data.CurrentDatas.SM.Pattern.Zone[page.Pattern - 1];

			for (int row=0;row < iRows;row++) {									// row = AO No
				SX2000Data.SX2000AO ao = SX2000Data.CurrentDatas.SM.Config.AO[row];

				for (int col=0;col < iZones;col++) {							// col = Zone No
					SX2000Ctrl.ExGridRoundButtonCell cell = (SX2000Ctrl.ExGridRoundButtonCell)exGridPtn.Rows[row].Cells[col];

					if (ao.get_Amplifier(col) != EnumAmpModel.None) {
						cell.Text = ao.get_ZoneNames(col);
						// In Zone mode, only the one cell at AO = row+1 and Zone = col+1 turns
						// orange, and cells stay clickable. For example, AO 2 and Zone 3 lights
						// row 1, column 2.
						if (page.Kind == SX2000Data.EnumZoneSelect.Zone) {
							if ((page.AO == (row + 1)) && (page.Zone == (col + 1))) {
								cell.ControlBackColor = System.Drawing.Color.Orange;
							} else {
								cell.ControlBackColor = System.Drawing.Color.LightGray;
							}
							cell.ReadOnly = false;
						} else {
							// In Pattern mode, the cell lights when bit col of that AO's pattern
							// word is on, and the grid only displays the pattern.
							if (SX2000Data.ZoneBits.IsON(zone.get_Pattern(row), col)) {
								cell.ControlBackColor = System.Drawing.Color.Orange;
							} else {
								cell.ControlBackColor = System.Drawing.Color.LightGray;
							}
							cell.ReadOnly = true;
						}
						// With no source selected, every cell is locked regardless of mode.
						if (cmbSound.SelectedIndex == 0) cell.ReadOnly = true;
					}
				}
			}

			exGridPtn.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;

			m_bNoUpdate = false;

			exGridPtn.Invalidate();
		}

		// データの整合性をチェック
		private bool ConfirmIfInvalid()
		{
			// Returns true when the pattern is still valid or when the user answers Yes to the
			// warning. It returns false only after a No, which tells the caller to roll back.
			int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
			// IsValidPagePtn takes the 1-based pattern number, hence iSelect + 1.
			if (false == SX2000Data.CurrentDatas.SM.IsValidPagePtn(iSelect + 1)) {
				if (System.Windows.Forms.MessageBox.Show(SX2000Data.Language.Current.Msg[10].Text,
					SX2000Data.Language.Current.Msg.DlgTitleMain.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {

					return false;
				}
			}

			return true;
		}

		// Copy/Pastボタンを表示する
		private void DispCopyButton()
		{
			// Paste is enabled only after something has been copied into CopyPagePattern.
			if (SX2000Data.CurrentDatas.CopyPagePattern == null) {
				btnPast.Enabled = false;
				btnPast.ForeColor = System.Drawing.Color.DarkGray;
			} else {
				btnPast.Enabled = true;
				btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// Each time the page is shown, it is rebuilt from the current data, because that data
			// may have changed while the page was hidden.
			if (this.Visible) {
				SetLang();
				InitHeader(false);
				InitGrid();
				DispPagePattern();
				DispCopyButton();
			}
			base.OnVisibleChanged (e);
		}

		private void cmbNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (false == m_bNoUpdate) {
				DispPagePattern();
			}
		}

		private void btnNumDown_Click(object sender, System.EventArgs e)
		{
			// The arrow buttons clamp the index to 0..PAGEPTN_MAX-1. The resulting
			// SelectedIndexChanged redraws the page.
			if (0 < cmbNum.SelectedIndex) {
				cmbNum.SelectedIndex = cmbNum.SelectedIndex - 1;
			}
		}

		private void btnNumUp_Click(object sender, System.EventArgs e)
		{
			if ((cmbNum.SelectedIndex + 1) < SX2000Data.SX2000DEF.PAGEPTN_MAX) {
				cmbNum.SelectedIndex = cmbNum.SelectedIndex + 1;
			}
		}

		/// <summary>
		/// Every keystroke is written straight into the page name. tbName_Leave then redisplays the
		/// stored name.
		/// </summary>
		private void tbName_TextChanged(object sender, System.EventArgs e)
		{
			if (false == m_bNoUpdate) {
				int		iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect].Name = tbName.Text;
			}
		}

		private void cmbSound_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (false == m_bNoUpdate) {
				int		index;
				
				int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

				// Validity is captured before the change, so the user is asked only when this edit
				// makes a valid pattern invalid.
				bool bWasValid = SX2000Data.CurrentDatas.SM.IsValidPagePtn(iSelect + 1);

				// Index 0, or -1 (nothing selected), clears AI and CH to 0 and disables the output
				// choices.
				if (cmbSound.SelectedIndex == 0 || cmbSound.SelectedIndex == -1) {		// "音源無しの場合"
					byte oldAI = page.AI;
					byte oldCH = page.CH;
					page.AI = 0;
					page.CH = 0;
					
					// The previous source is kept in oldAI/oldCH so that answering No restores it and
					// redraws the page, undoing the combo change.
					if (bWasValid) {			// リレーバッファが設定されている場合は、データ整合性をチェックする
						if (!ConfirmIfInvalid()) {
							page.AI = oldAI;
							page.CH = oldCH;
							DispPagePattern();
							return;
						}
					}
					lbSound.Text = "";
					lbSound.BackColor = this.BackColor;
					rbZone.Enabled = false;
					rbPattern.Enabled = false;
					cmbOutput.Enabled = false;

					DispZonePattern();
				} else {
					// Another source copies its AI and CH into the page, sets the type badge, and
					// re-enables the output choices.
					index = cmbSound.SelectedIndex;
					SX2000Data.AudioData audio = m_Audio[index];

					if (audio.Class == SX2000Data.EnumSoundClass.AI) {
						lbSound.Text = SX2000Data.Language.Current.AIUnit.get_cmbType(1).Text;
						lbSound.BackColor = System.Drawing.Color.Lime;
					} else {
						lbSound.Text = SX2000Data.Language.Current.AIUnit.get_cmbType(0).Text;
						lbSound.BackColor = System.Drawing.Color.Cyan;
					}
					
					page.AI = audio.AI;
					page.CH = audio.CH;
					rbZone.Enabled = true;
					rbPattern.Enabled = true;
					cmbOutput.Enabled = true;

					DispZonePattern();
				}
			}
		}

		/// <summary>
		/// Only rbZone has a handler. Checking either radio button unchecks the other, so this
		/// event fires for both clicks.
		/// </summary>
		private void rbZone_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false == m_bNoUpdate) {
				int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

				bool bWasValid = SX2000Data.CurrentDatas.SM.IsValidPagePtn(iSelect + 1);

				if (rbZone.Checked) {
					page.Kind = SX2000Data.EnumZoneSelect.Zone;
					cmbOutput.Visible = false;
					lbNotes.Visible = false;
				} else {
					page.Kind = SX2000Data.EnumZoneSelect.Pattern;
					cmbOutput.Visible = true;
					lbNotes.Visible = true;
				}

				// The grid is repainted before the check, so the user sees the new output while
				// deciding.
				DispZonePattern();

				if (bWasValid) {			// リレーバッファが設定されている場合は、データ整合性をチェックする
					if (!ConfirmIfInvalid()) {
						// On No, Kind is flipped back and the page is reloaded. The flag stops the
						// reload from re-entering this handler, and DispPagePattern lowers it
						// again when it finishes.
						m_bNoUpdate = true;
						if (page.Kind == SX2000Data.EnumZoneSelect.Pattern) {
							page.Kind = SX2000Data.EnumZoneSelect.Zone;
						} else {
							page.Kind = SX2000Data.EnumZoneSelect.Pattern;
						}
						DispPagePattern();
					}
				}
			}
		}

		private void cmbOutput_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (false == m_bNoUpdate) {
				
				int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

				bool bWasValid = SX2000Data.CurrentDatas.SM.IsValidPagePtn(iSelect + 1);

				{
					// Keeps the old pattern number so that a No answer can restore it and reselect
					// its list position; an old number that is not in the list falls back to
					// position 0.
					short iSetZonePtn = page.Pattern;
					page.Pattern = (short)((SX2000Data.PtnZone)m_Zone[cmbOutput.SelectedIndex]).No;


					if (bWasValid) {			// リレーバッファが設定されている場合は、データ整合性をチェックする
						if (!ConfirmIfInvalid()) {
							page.Pattern = iSetZonePtn;

							int index = 0;
							for (int i=0;i < m_Zone.Count;i++) {
								if (iSetZonePtn == ((SX2000Data.PtnZone)m_Zone[i]).No) {
									index = i;
									break;
								}
							}
							cmbOutput.SelectedIndex = index;
						}
					}
				}
				DispZonePattern();
			}
		}

		/// <summary>
		/// This handler has no m_bNoUpdate check; it acts only in Zone mode and only on cells whose
		/// zone has an amplifier.
		/// </summary>
		private void exGridPtn_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex == -1 || e.RowIndex < 0 || e.ColumnIndex < 0) return;

			int iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

			SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

			bool bWasValid = SX2000Data.CurrentDatas.SM.IsValidPagePtn(iSelect + 1);

			if (page.Kind == SX2000Data.EnumZoneSelect.Zone) {
				int iSelectZone = (0 < page.Pattern) ? (page.Pattern - 1) : 0;
				SX2000Data.PtnZone zone = SX2000Data.CurrentDatas.SM.Pattern.Zone[iSelectZone];

				int		row = e.RowIndex;
				int		col = e.ColumnIndex;
			
				if (SX2000Data.CurrentDatas.SM.Config.AO[row].get_Amplifier(col) != EnumAmpModel.None) {
					int		iOldRow;
					int		iOldCol;
					// Converts the stored 1-based AO and zone to grid indices, with 0 (none)
					// mapped to 0.
					if (0 < page.AO) {
						iOldRow = page.AO - 1;
					} else {
						iOldRow = 0;
					}
					if (0 < page.Zone) {
						iOldCol = page.Zone - 1;
					} else {
						iOldCol = 0;
					}
					// Greys the previously chosen cell, but only if both values are set and the
					// cell lies inside the current grid.
					if ((page.AO != 0 && page.Zone != 0) && 
						(iOldRow < exGridPtn.RowCount && iOldCol < exGridPtn.ColumnCount)) {
						SX2000Ctrl.ExGridRoundButtonCell cell = (SX2000Ctrl.ExGridRoundButtonCell)exGridPtn.Rows[iOldRow].Cells[iOldCol];
						cell.ControlBackColor = System.Drawing.Color.LightGray;
						exGridPtn.InvalidateCell(iOldCol, iOldRow);
					}
					SX2000Ctrl.ExGridRoundButtonCell cell2 = (SX2000Ctrl.ExGridRoundButtonCell)exGridPtn.Rows[row].Cells[col];
					// Clicking the chosen cell again clears the choice to AO 0 and Zone 0.
					// Clicking any other cell selects it. For example, with AO 2 and Zone 3
					// stored, a click on row 1, column 2 clears them.
					if ((page.AO == (row + 1)) && (page.Zone == (col + 1))) {			// 現在設定中のAO/Zoneならば
						page.AO = 0;
						page.Zone = 0;
						cell2.ControlBackColor = System.Drawing.Color.LightGray;

						// Only clearing is checked for validity; on No, the cell is selected and
						// orange again.
						if (bWasValid) {			// リレーバッファが設定されている場合は、データ整合性をチェックする
							if (!ConfirmIfInvalid()) {
								page.AO = (byte)(row + 1);
								page.Zone = (byte)(col + 1);
								cell2.ControlBackColor = System.Drawing.Color.Orange;
							}
						}
					} else {
						page.AO = (byte)(row + 1);
						page.Zone = (byte)(col + 1);
						cell2.ControlBackColor = System.Drawing.Color.Orange;
					}

					exGridPtn.InvalidateCell(col, row);
				}
			}
		}

		private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				int		iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				// Copies the saved pattern into the selected one and reloads the page. Copy is a
				// PtnPage method and is not shown in this file.
				SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect].Copy(SX2000Data.CurrentDatas.CopyPagePattern);
				DispPagePattern();
			}
		}

		private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				int		iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;

				SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];

				// The shared copy buffer is cleared and then given a clone of the current page, so
				// later edits to the page do not change what will be pasted.
				SX2000Data.CurrentDatas.CopyClear();
				SX2000Data.CurrentDatas.CopyPagePattern = page.Clone();
				DispCopyButton();
			}
		}

		/// <summary>
		/// The flag stops this refresh of the text box from writing the name back through
		/// tbName_TextChanged.
		/// </summary>
		private void tbName_Leave(object sender, System.EventArgs e)
		{
			// 変更前の値で表示を戻す
			int	iSelect = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
			SX2000Data.PtnPage page = SX2000Data.CurrentDatas.SM.Pattern.Page[iSelect];
			m_bNoUpdate = true;
			tbName.Text = page.Name;
			m_bNoUpdate = false;
		}

	}
}
