/*
 * Edits the settings of one audio input unit at a time, taken from the shared list
 * CurrentDatas.SM.Config.AI. A unit-number combo picks the unit, and its SelectedIndexChanged runs
 * DispAIUnitData, which fills a nine-row grid with one column per channel (name, type, gain, mix,
 * fade-out, fade-in, depth, pad, phantom power) plus four one-column name grids, calling
 * DispFadeData and DispPhantomPower for each channel. Edits go back through the CellValueChanged
 * handlers, which write straight into the selected SX2000AI object; the shared flag m_bNoUpdate
 * makes them ignore writes made by the display code. Rows that depend on other rows are redrawn
 * after a type, mix or pad edit, and copy and paste use the shared CurrentDatas.CopyAI buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000System
{
	/// <summary>
	/// Shows and edits the unit at the combo's selected index; CurrentDatas.ReadOnly decides
	/// whether cells can be edited and whether the copy and paste buttons show.
	/// </summary>
	public class AIUnit : UserControl
	{
		private Panel panel1;
		private GroupBox gBoxType;
		private RadioButton rdoSX2100AI;
		private RadioButton rdoSX2000AI;
		private Label lblTitle;
		private GroupBox gBoxNo;
		private ExComboBox cmbAIUnitNum;
		private Button btnAIUnitNumUp;
		private Button btnAIUnitNumDown;
		private PictureBox picLine;
		/// <summary>
		/// Scrolling host for panel3, which holds the main grid and the two name group boxes under
		/// the fixed header panel1.
		/// </summary>
		private ExPanel panel2;
		private Panel panel3;
		private GroupBox gBoxKey;
		private Label lblCHKey;
		/// <summary>
		/// Channel-key names, one row per key up to SX2000DEF.AICHKEY_MAX.
		/// </summary>
		private ExGrid exGridCh;
		private Label lblFKey;
		private ExGrid exGridFunc;
		private GroupBox gbCtrl;
		private Label lblCout;
		private ExGrid exGridCout;
		private Label lblCin;
		private ExGrid exGridCin;
		/// <summary>
		/// Main grid: rows are the per-channel settings and columns are channels 0 to
		/// CHANNEL_MAX-1, read from the data by column index.
		/// </summary>
		private ExGrid exGrid1;
		private ExGridCombineColumn Column_AI_IN1;
		private ExGridCombineColumn Column_AI_IN2;
		private ExGridCombineColumn Column_AI_IN3;
		private ExGridCombineColumn Column_AI_IN4;
		private ExGridCombineColumn Column_AI_IN5;
		private ExGridCombineColumn Column_AI_IN6;
		private ExGridCombineColumn Column_AI_IN7;
		private ExGridCombineColumn Column_AI_IN8;
		private ExGridExTextBoxColumn Column_CHK_Name;
		private ExGridExTextBoxColumn Column_FK_Name;
		private ExGridExTextBoxColumn Column_COUT_Name;
		private ExGridExTextBoxColumn Column_CIN_Name;
		private RoundButton btnCopy;
		private RoundButton btnPast;
		/// <summary>
		/// True while display code is filling cells. The CellValueChanged handlers then skip the
		/// write-back, and the CellLeave handlers skip the reload; every path that raises it lowers
		/// it again when its fill ends.
		/// </summary>
		private bool m_bNoUpdate;
		/// <summary>
		/// Checked for null in Dispose before it is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Base sizes handed to FitSizeing for the main grid and the function, channel-key, CIN and
		/// COUT grids.
		/// </summary>
		private Size m_MainSize;
		private Size m_FuncSize;
		private Size m_ChSize;
		private Size m_CinSize;
		private Size m_CoutSize;

		/// <summary>
		/// Zero-based index of the selected unit, hidden from the designer's property grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int CurrentUnitNo
		{
			get
			{
				// Gives -1 while no unit is selected.
				return this.cmbAIUnitNum.SelectedIndex;
			}
			set
			{
				// The list is rebuilt first, so the bound check below uses the current unit count;
				// an empty list would set the index to -1.
				DispAIData();
				// The value is clamped to the last unit: with three units, a value of 5 selects
				// index 2.
				if (value < CurrentDatas.SM.Config.AI.Count)
				{
					this.cmbAIUnitNum.SelectedIndex = value;
				}
				else
				{
					this.cmbAIUnitNum.SelectedIndex = CurrentDatas.SM.Config.AI.Count - 1;
				}
			}
		}

		public AIUnit()
		{
			// If construction throws, the partly built control is disposed before the exception
			// leaves the constructor.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				this.m_bNoUpdate = false;
				this.SetLang();
				// The designer sizes are recorded before InitGrid so that FitSizeing always starts
				// from the same base size, even when it runs again on each show.
				this.m_MainSize = this.exGrid1.Size;
				this.m_FuncSize = this.exGridFunc.Size;
				this.m_ChSize = this.exGridCh.Size;
				this.m_CinSize = this.exGridCin.Size;
				this.m_CoutSize = this.exGridCout.Size;
				this.InitGrid();
				// Selecting index 0 of the designer's eight items raises SelectedIndexChanged,
				// which draws unit 0, so at least one unit must be configured at this point.
				this.cmbAIUnitNum.SelectedIndex = 0;
				// The list is then rebuilt to the configured count; index 0 is kept whenever the
				// count is at least one.
				this.DispAIData();
				// In read-only mode the copy and paste buttons are hidden, so their handlers
				// cannot run.
				this.btnPast.Visible = !CurrentDatas.ReadOnly;
				this.btnCopy.Visible = !CurrentDatas.ReadOnly;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Builds and places the controls and wires their events. The texts set here are replaced
		/// by SetLang, and InitGrid fills rows, items and headers. rdoSX2100AI is checked before
		/// its CheckedChanged handler is attached, so no data is written during construction.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AIUnit));
			this.panel1 = new Panel();
			this.btnCopy = new RoundButton();
			this.btnPast = new RoundButton();
			this.picLine = new PictureBox();
			this.gBoxType = new GroupBox();
			this.rdoSX2100AI = new RadioButton();
			this.rdoSX2000AI = new RadioButton();
			this.lblTitle = new Label();
			this.gBoxNo = new GroupBox();
			this.cmbAIUnitNum = new ExComboBox();
			this.btnAIUnitNumUp = new Button();
			this.btnAIUnitNumDown = new Button();
			this.panel2 = new ExPanel();
			this.panel3 = new Panel();
			this.gBoxKey = new GroupBox();
			this.lblCHKey = new Label();
			this.exGridCh = new ExGrid();
			this.Column_CHK_Name = new ExGridExTextBoxColumn();
			this.lblFKey = new Label();
			this.exGridFunc = new ExGrid();
			this.Column_FK_Name = new ExGridExTextBoxColumn();
			this.gbCtrl = new GroupBox();
			this.lblCout = new Label();
			this.exGridCout = new ExGrid();
			this.Column_COUT_Name = new ExGridExTextBoxColumn();
			this.lblCin = new Label();
			this.exGridCin = new ExGrid();
			this.Column_CIN_Name = new ExGridExTextBoxColumn();
			this.exGrid1 = new ExGrid();
			this.Column_AI_IN1 = new ExGridCombineColumn();
			this.Column_AI_IN2 = new ExGridCombineColumn();
			this.Column_AI_IN3 = new ExGridCombineColumn();
			this.Column_AI_IN4 = new ExGridCombineColumn();
			this.Column_AI_IN5 = new ExGridCombineColumn();
			this.Column_AI_IN6 = new ExGridCombineColumn();
			this.Column_AI_IN7 = new ExGridCombineColumn();
			this.Column_AI_IN8 = new ExGridCombineColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picLine).BeginInit();
			this.gBoxType.SuspendLayout();
			this.gBoxNo.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.gBoxKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.exGridCh).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.exGridFunc).BeginInit();
			this.gbCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.exGridCout).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.exGridCin).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.exGrid1).BeginInit();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.btnCopy);
			this.panel1.Controls.Add(this.btnPast);
			this.panel1.Controls.Add(this.picLine);
			this.panel1.Controls.Add(this.gBoxType);
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Controls.Add(this.gBoxNo);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1004, 55);
			this.panel1.TabIndex = 0;
			this.btnCopy.DisableBackColor = SystemColors.Control;
			this.btnCopy.Location = new Point(763, 12);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new Size(79, 32);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "コピー";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.MouseClick += new MouseEventHandler(this.btnCopy_MouseClick);
			this.btnPast.DisableBackColor = SystemColors.Control;
			this.btnPast.Location = new Point(666, 12);
			this.btnPast.Name = "btnPast";
			this.btnPast.Size = new Size(79, 32);
			this.btnPast.TabIndex = 3;
			this.btnPast.Text = "貼付け";
			this.btnPast.UseVisualStyleBackColor = true;
			this.btnPast.MouseClick += new MouseEventHandler(this.btnPast_MouseClick);
			this.picLine.BackColor = Color.Black;
			this.picLine.Dock = DockStyle.Bottom;
			this.picLine.Location = new Point(0, 54);
			this.picLine.Name = "picLine";
			this.picLine.Size = new Size(1004, 1);
			this.picLine.TabIndex = 478;
			this.picLine.TabStop = false;
			this.gBoxType.Controls.Add(this.rdoSX2100AI);
			this.gBoxType.Controls.Add(this.rdoSX2000AI);
			this.gBoxType.Location = new Point(211, 6);
			this.gBoxType.Name = "gBoxType";
			this.gBoxType.Size = new Size(244, 44);
			this.gBoxType.TabIndex = 1;
			this.gBoxType.TabStop = false;
			this.gBoxType.Text = "Type";
			this.rdoSX2100AI.Checked = true;
			this.rdoSX2100AI.Location = new Point(140, 20);
			this.rdoSX2100AI.Name = "rdoSX2100AI";
			this.rdoSX2100AI.Size = new Size(96, 20);
			this.rdoSX2100AI.TabIndex = 1;
			this.rdoSX2100AI.TabStop = true;
			this.rdoSX2100AI.Text = "SX-2100AI";
			this.rdoSX2100AI.CheckedChanged += new EventHandler(this.rdoSX2000AI_CheckedChanged);
			this.rdoSX2000AI.Location = new Point(24, 20);
			this.rdoSX2000AI.Name = "rdoSX2000AI";
			this.rdoSX2000AI.Size = new Size(104, 20);
			this.rdoSX2000AI.TabIndex = 0;
			this.rdoSX2000AI.Text = "SX-2000AI";
			this.rdoSX2000AI.CheckedChanged += new EventHandler(this.rdoSX2000AI_CheckedChanged);
			this.lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Underline | FontStyle.Bold, GraphicsUnit.Point, 128);
			this.lblTitle.Location = new Point(14, 18);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(191, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Audio Input Unit  1";
			this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.gBoxNo.Controls.Add(this.cmbAIUnitNum);
			this.gBoxNo.Controls.Add(this.btnAIUnitNumUp);
			this.gBoxNo.Controls.Add(this.btnAIUnitNumDown);
			this.gBoxNo.Location = new Point(473, 6);
			this.gBoxNo.Name = "gBoxNo";
			this.gBoxNo.Size = new Size(164, 44);
			this.gBoxNo.TabIndex = 2;
			this.gBoxNo.TabStop = false;
			this.gBoxNo.Text = "Unit Number";
			this.cmbAIUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAIUnitNum.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAIUnitNum.FormattingEnabled = true;
			this.cmbAIUnitNum.GradientColor = Color.SkyBlue;
			this.cmbAIUnitNum.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8"
			});
			this.cmbAIUnitNum.Location = new Point(55, 20);
			this.cmbAIUnitNum.Name = "cmbAIUnitNum";
			this.cmbAIUnitNum.Size = new Size(56, 20);
			this.cmbAIUnitNum.TabIndex = 1;
			this.cmbAIUnitNum.TextAlignment = HorizontalAlignment.Center;
			this.cmbAIUnitNum.SelectedIndexChanged += new EventHandler(this.cmbAIUnitNum_SelectedIndexChanged);
			this.btnAIUnitNumUp.BackColor = SystemColors.Control;
			this.btnAIUnitNumUp.Image = (Image)resources.GetObject("btnAIUnitNumUp.Image");
			this.btnAIUnitNumUp.ImageAlign = ContentAlignment.TopLeft;
			this.btnAIUnitNumUp.Location = new Point(124, 20);
			this.btnAIUnitNumUp.Name = "btnAIUnitNumUp";
			this.btnAIUnitNumUp.Size = new Size(20, 20);
			this.btnAIUnitNumUp.TabIndex = 2;
			this.btnAIUnitNumUp.UseVisualStyleBackColor = false;
			this.btnAIUnitNumUp.Click += new EventHandler(this.btnAIUnitNumUp_Click);
			this.btnAIUnitNumDown.BackColor = SystemColors.Control;
			this.btnAIUnitNumDown.Image = (Image)resources.GetObject("btnAIUnitNumDown.Image");
			this.btnAIUnitNumDown.ImageAlign = ContentAlignment.TopRight;
			this.btnAIUnitNumDown.Location = new Point(20, 20);
			this.btnAIUnitNumDown.Name = "btnAIUnitNumDown";
			this.btnAIUnitNumDown.Size = new Size(20, 20);
			this.btnAIUnitNumDown.TabIndex = 0;
			this.btnAIUnitNumDown.UseVisualStyleBackColor = false;
			this.btnAIUnitNumDown.Click += new EventHandler(this.btnAIUnitNumDown_Click);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 55);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1004, 602);
			this.panel2.TabIndex = 1;
			this.panel3.Controls.Add(this.gBoxKey);
			this.panel3.Controls.Add(this.gbCtrl);
			this.panel3.Controls.Add(this.exGrid1);
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(995, 829);
			this.panel3.TabIndex = 1;
			this.gBoxKey.Controls.Add(this.lblCHKey);
			this.gBoxKey.Controls.Add(this.exGridCh);
			this.gBoxKey.Controls.Add(this.lblFKey);
			this.gBoxKey.Controls.Add(this.exGridFunc);
			this.gBoxKey.Location = new Point(9, 297);
			this.gBoxKey.Name = "gBoxKey";
			this.gBoxKey.Size = new Size(334, 453);
			this.gBoxKey.TabIndex = 1;
			this.gBoxKey.TabStop = false;
			this.gBoxKey.Text = "キー名称";
			this.lblCHKey.Location = new Point(22, 179);
			this.lblCHKey.Name = "lblCHKey";
			this.lblCHKey.Size = new Size(136, 20);
			this.lblCHKey.TabIndex = 2;
			this.lblCHKey.Text = "CH Key";
			this.lblCHKey.TextAlign = ContentAlignment.MiddleLeft;
			this.exGridCh.AllowUserToAddRows = false;
			this.exGridCh.AllowUserToDeleteRows = false;
			this.exGridCh.AllowUserToResizeColumns = false;
			this.exGridCh.AllowUserToResizeRows = false;
			this.exGridCh.BackgroundColor = Color.White;
			this.exGridCh.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = Color.LightBlue;
			dataGridViewCellStyle.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.exGridCh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.exGridCh.ColumnHeadersHeight = 22;
			this.exGridCh.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCh.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column_CHK_Name
			});
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = Color.White;
			dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = Color.White;
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.exGridCh.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridCh.EditMode = DataGridViewEditMode.EditOnEnter;
			this.exGridCh.EnableHeadersVisualStyles = false;
			this.exGridCh.GridColor = Color.Black;
			this.exGridCh.Location = new Point(68, 200);
			this.exGridCh.Name = "exGridCh";
			this.exGridCh.RowColHeaderTitle = "";
			this.exGridCh.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = Color.LightBlue;
			dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.exGridCh.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridCh.RowHeadersWidth = 30;
			this.exGridCh.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCh.RowTemplate.Height = 27;
			this.exGridCh.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.exGridCh.Size = new Size(232, 240);
			this.exGridCh.TabIndex = 3;
			this.exGridCh.CellLeave += new DataGridViewCellEventHandler(this.exGridCh_CellLeave);
			this.exGridCh.CellValueChanged += new DataGridViewCellEventHandler(this.exGridCh_CellValueChanged);
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Column_CHK_Name.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column_CHK_Name.HeaderText = "Name";
			this.Column_CHK_Name.MaxByteLength = 32;
			this.Column_CHK_Name.Name = "Column_CHK_Name";
			this.Column_CHK_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_CHK_Name.Width = 200;
			this.lblFKey.Location = new Point(21, 17);
			this.lblFKey.Name = "lblFKey";
			this.lblFKey.Size = new Size(137, 20);
			this.lblFKey.TabIndex = 0;
			this.lblFKey.Text = "F Key";
			this.lblFKey.TextAlign = ContentAlignment.MiddleLeft;
			this.exGridFunc.AllowUserToAddRows = false;
			this.exGridFunc.AllowUserToDeleteRows = false;
			this.exGridFunc.AllowUserToResizeColumns = false;
			this.exGridFunc.AllowUserToResizeRows = false;
			this.exGridFunc.BackgroundColor = Color.White;
			this.exGridFunc.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = Color.LightBlue;
			dataGridViewCellStyle5.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
			this.exGridFunc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.exGridFunc.ColumnHeadersHeight = 22;
			this.exGridFunc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridFunc.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column_FK_Name
			});
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = Color.White;
			dataGridViewCellStyle6.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle6.ForeColor = Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = Color.White;
			dataGridViewCellStyle6.SelectionForeColor = Color.Black;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
			this.exGridFunc.DefaultCellStyle = dataGridViewCellStyle6;
			this.exGridFunc.EditMode = DataGridViewEditMode.EditOnEnter;
			this.exGridFunc.EnableHeadersVisualStyles = false;
			this.exGridFunc.GridColor = Color.Black;
			this.exGridFunc.Location = new Point(68, 37);
			this.exGridFunc.Name = "exGridFunc";
			this.exGridFunc.RowColHeaderTitle = "";
			this.exGridFunc.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = Color.LightBlue;
			dataGridViewCellStyle7.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			this.exGridFunc.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridFunc.RowHeadersWidth = 30;
			this.exGridFunc.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridFunc.RowTemplate.Height = 27;
			this.exGridFunc.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.exGridFunc.Size = new Size(232, 132);
			this.exGridFunc.TabIndex = 1;
			this.exGridFunc.CellLeave += new DataGridViewCellEventHandler(this.exGridFunc_CellLeave);
			this.exGridFunc.CellValueChanged += new DataGridViewCellEventHandler(this.exGridFunc_CellValueChanged);
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Column_FK_Name.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column_FK_Name.HeaderText = "Name";
			this.Column_FK_Name.MaxByteLength = 32;
			this.Column_FK_Name.Name = "Column_FK_Name";
			this.Column_FK_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_FK_Name.Width = 200;
			this.gbCtrl.Controls.Add(this.lblCout);
			this.gbCtrl.Controls.Add(this.exGridCout);
			this.gbCtrl.Controls.Add(this.lblCin);
			this.gbCtrl.Controls.Add(this.exGridCin);
			this.gbCtrl.Location = new Point(361, 297);
			this.gbCtrl.Name = "gbCtrl";
			this.gbCtrl.Size = new Size(626, 517);
			this.gbCtrl.TabIndex = 2;
			this.gbCtrl.TabStop = false;
			this.gbCtrl.Text = "Control input/output";
			this.lblCout.Location = new Point(318, 16);
			this.lblCout.Name = "lblCout";
			this.lblCout.Size = new Size(95, 20);
			this.lblCout.TabIndex = 2;
			this.lblCout.Text = "COUT";
			this.lblCout.TextAlign = ContentAlignment.MiddleLeft;
			this.exGridCout.AllowUserToAddRows = false;
			this.exGridCout.AllowUserToDeleteRows = false;
			this.exGridCout.AllowUserToResizeColumns = false;
			this.exGridCout.AllowUserToResizeRows = false;
			this.exGridCout.BackgroundColor = Color.White;
			this.exGridCout.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = Color.LightBlue;
			dataGridViewCellStyle9.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
			this.exGridCout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridCout.ColumnHeadersHeight = 22;
			this.exGridCout.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCout.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column_COUT_Name
			});
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = Color.White;
			dataGridViewCellStyle10.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle10.ForeColor = Color.Black;
			dataGridViewCellStyle10.SelectionBackColor = Color.White;
			dataGridViewCellStyle10.SelectionForeColor = Color.Black;
			dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
			this.exGridCout.DefaultCellStyle = dataGridViewCellStyle10;
			this.exGridCout.EditMode = DataGridViewEditMode.EditOnEnter;
			this.exGridCout.EnableHeadersVisualStyles = false;
			this.exGridCout.GridColor = Color.Black;
			this.exGridCout.Location = new Point(365, 37);
			this.exGridCout.Name = "exGridCout";
			this.exGridCout.RowColHeaderTitle = "";
			this.exGridCout.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = Color.LightBlue;
			dataGridViewCellStyle11.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
			this.exGridCout.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.exGridCout.RowHeadersWidth = 30;
			this.exGridCout.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCout.RowTemplate.Height = 27;
			this.exGridCout.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.exGridCout.Size = new Size(232, 456);
			this.exGridCout.TabIndex = 3;
			this.exGridCout.CellLeave += new DataGridViewCellEventHandler(this.exGridCout_CellLeave);
			this.exGridCout.CellValueChanged += new DataGridViewCellEventHandler(this.exGridCout_CellValueChanged);
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Column_COUT_Name.DefaultCellStyle = dataGridViewCellStyle12;
			this.Column_COUT_Name.HeaderText = "Name";
			this.Column_COUT_Name.MaxByteLength = 32;
			this.Column_COUT_Name.Name = "Column_COUT_Name";
			this.Column_COUT_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_COUT_Name.Width = 200;
			this.lblCin.Location = new Point(24, 16);
			this.lblCin.Name = "lblCin";
			this.lblCin.Size = new Size(162, 20);
			this.lblCin.TabIndex = 0;
			this.lblCin.Text = "CIN";
			this.lblCin.TextAlign = ContentAlignment.MiddleLeft;
			this.exGridCin.AllowUserToAddRows = false;
			this.exGridCin.AllowUserToDeleteRows = false;
			this.exGridCin.AllowUserToResizeColumns = false;
			this.exGridCin.AllowUserToResizeRows = false;
			this.exGridCin.BackgroundColor = Color.White;
			this.exGridCin.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = Color.LightBlue;
			dataGridViewCellStyle13.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
			this.exGridCin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.exGridCin.ColumnHeadersHeight = 22;
			this.exGridCin.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCin.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column_CIN_Name
			});
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = Color.White;
			dataGridViewCellStyle14.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle14.ForeColor = Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = Color.White;
			dataGridViewCellStyle14.SelectionForeColor = Color.Black;
			dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
			this.exGridCin.DefaultCellStyle = dataGridViewCellStyle14;
			this.exGridCin.EditMode = DataGridViewEditMode.EditOnEnter;
			this.exGridCin.EnableHeadersVisualStyles = false;
			this.exGridCin.GridColor = Color.Black;
			this.exGridCin.Location = new Point(63, 37);
			this.exGridCin.Name = "exGridCin";
			this.exGridCin.RowColHeaderTitle = "";
			this.exGridCin.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.BackColor = Color.LightBlue;
			dataGridViewCellStyle15.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
			this.exGridCin.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.exGridCin.RowHeadersWidth = 30;
			this.exGridCin.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCin.RowTemplate.Height = 27;
			this.exGridCin.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.exGridCin.Size = new Size(232, 456);
			this.exGridCin.TabIndex = 1;
			this.exGridCin.CellLeave += new DataGridViewCellEventHandler(this.exGridCin_CellLeave);
			this.exGridCin.CellValueChanged += new DataGridViewCellEventHandler(this.exGridCin_CellValueChanged);
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIN_Name.DefaultCellStyle = dataGridViewCellStyle16;
			this.Column_CIN_Name.HeaderText = "Name";
			this.Column_CIN_Name.MaxByteLength = 32;
			this.Column_CIN_Name.Name = "Column_CIN_Name";
			this.Column_CIN_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_CIN_Name.Width = 200;
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToResizeColumns = false;
			this.exGrid1.AllowUserToResizeRows = false;
			this.exGrid1.BackgroundColor = Color.White;
			this.exGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = Color.LightBlue;
			dataGridViewCellStyle17.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle17.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
			this.exGrid1.ColumnHeadersHeight = 22;
			this.exGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column_AI_IN1,
				this.Column_AI_IN2,
				this.Column_AI_IN3,
				this.Column_AI_IN4,
				this.Column_AI_IN5,
				this.Column_AI_IN6,
				this.Column_AI_IN7,
				this.Column_AI_IN8
			});
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.BackColor = Color.White;
			dataGridViewCellStyle18.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle18.ForeColor = Color.Black;
			dataGridViewCellStyle18.SelectionBackColor = Color.White;
			dataGridViewCellStyle18.SelectionForeColor = Color.Black;
			dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle18;
			this.exGrid1.EditMode = DataGridViewEditMode.EditOnEnter;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = Color.Black;
			this.exGrid1.Location = new Point(9, 14);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle19.BackColor = Color.LightBlue;
			dataGridViewCellStyle19.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle19.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle19.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
			this.exGrid1.RowHeadersWidth = 94;
			this.exGrid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 27;
			this.exGrid1.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new Size(976, 267);
			this.exGrid1.TabIndex = 0;
			this.exGrid1.CellValueChanged += new DataGridViewCellEventHandler(this.exGrid1_CellValueChanged);
			this.Column_AI_IN1.HeaderText = "IN 1";
			this.Column_AI_IN1.Name = "Column_AI_IN1";
			this.Column_AI_IN1.Width = 110;
			this.Column_AI_IN2.HeaderText = "IN 2";
			this.Column_AI_IN2.Name = "Column_AI_IN2";
			this.Column_AI_IN2.Width = 110;
			this.Column_AI_IN3.HeaderText = "IN 3";
			this.Column_AI_IN3.Name = "Column_AI_IN3";
			this.Column_AI_IN3.Width = 110;
			this.Column_AI_IN4.HeaderText = "IN 4";
			this.Column_AI_IN4.Name = "Column_AI_IN4";
			this.Column_AI_IN4.Width = 110;
			this.Column_AI_IN5.HeaderText = "IN 5";
			this.Column_AI_IN5.Name = "Column_AI_IN5";
			this.Column_AI_IN5.Width = 110;
			this.Column_AI_IN6.HeaderText = "IN 6";
			this.Column_AI_IN6.Name = "Column_AI_IN6";
			this.Column_AI_IN6.Width = 110;
			this.Column_AI_IN7.HeaderText = "IN 7";
			this.Column_AI_IN7.Name = "Column_AI_IN7";
			this.Column_AI_IN7.Width = 110;
			this.Column_AI_IN8.HeaderText = "IN 8";
			this.Column_AI_IN8.Name = "Column_AI_IN8";
			this.Column_AI_IN8.Width = 110;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "AIUnit";
			base.Size = new Size(1004, 657);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.picLine).EndInit();
			this.gBoxType.ResumeLayout(false);
			this.gBoxNo.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.gBoxKey.ResumeLayout(false);
			this.gBoxKey.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.exGridCh).EndInit();
			((System.ComponentModel.ISupportInitialize)this.exGridFunc).EndInit();
			this.gbCtrl.ResumeLayout(false);
			this.gbCtrl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.exGridCout).EndInit();
			((System.ComponentModel.ISupportInitialize)this.exGridCin).EndInit();
			((System.ComponentModel.ISupportInitialize)this.exGrid1).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Takes each caption and its font from Language.Current; the radio buttons and copy/paste
		/// buttons use the shared Comm texts and not the AIUnit ones.
		/// </summary>
		private void SetLang()
		{
			this.lblTitle.Text = Language.Current.AIUnit.lblTitle.Text;
			this.lblTitle.Font = Language.Current.AIUnit.lblTitle.Font;
			this.gBoxType.Text = Language.Current.AIUnit.gBoxType.Text;
			this.gBoxType.Font = Language.Current.AIUnit.gBoxType.Font;
			this.gBoxNo.Text = Language.Current.AIUnit.gBoxNo.Text;
			this.gBoxNo.Font = Language.Current.AIUnit.gBoxNo.Font;
			this.gBoxKey.Text = Language.Current.AIUnit.gBoxKey.Text;
			this.gBoxKey.Font = Language.Current.AIUnit.gBoxKey.Font;
			this.lblFKey.Text = Language.Current.AIUnit.lblFKey.Text;
			this.lblFKey.Font = Language.Current.AIUnit.lblFKey.Font;
			this.lblCHKey.Text = Language.Current.AIUnit.lblCHKey.Text;
			this.lblCHKey.Font = Language.Current.AIUnit.lblCHKey.Font;
			this.gbCtrl.Text = Language.Current.AIUnit.gbCtrl.Text;
			this.gbCtrl.Font = Language.Current.AIUnit.gbCtrl.Font;
			this.lblCin.Text = Language.Current.AIUnit.lblCin.Text;
			this.lblCin.Font = Language.Current.AIUnit.lblCin.Font;
			this.lblCout.Text = Language.Current.AIUnit.lblCout.Text;
			this.lblCout.Font = Language.Current.AIUnit.lblCout.Font;
			this.rdoSX2000AI.Text = Language.Current.Comm.SX2000AI.Text;
			this.rdoSX2000AI.Font = Language.Current.Comm.SX2000AI.Font;
			this.rdoSX2100AI.Text = Language.Current.Comm.SX2100AI.Text;
			this.rdoSX2100AI.Font = Language.Current.Comm.SX2100AI.Font;
			// The unit-number combo has no text of its own and reuses the group box font.
			this.cmbAIUnitNum.Font = this.gBoxNo.Font;
			this.btnCopy.Text = Language.Current.Comm.Copy.Text;
			this.btnCopy.Font = Language.Current.Comm.Copy.Font;
			this.btnPast.Text = Language.Current.Comm.Paste.Text;
			this.btnPast.Font = Language.Current.Comm.Paste.Font;
		}

		/// <summary>
		/// Prepares rows, items, headers and read-only state for all five grids. It runs again on
		/// every show, so each item list is cleared before it is filled, to avoid duplicates.
		/// </summary>
		private void InitGrid()
		{
			bool readOnly = CurrentDatas.ReadOnly;
			this.exGrid1.Font = Language.Current.AIUnit.get_GridAI(0).Font;
			// Column headers use grid text 9 plus the 1-based channel number; rows 0..8 take grid
			// texts 0..8 as their headers.
			for (int i = 0; i < SX2000DEF.CHANNEL_MAX; i++)
			{
				this.exGrid1.Columns[i].HeaderText = string.Format("{0} {1}", Language.Current.AIUnit.get_GridAI(9).Text, i + 1);
			}
			// Nine rows: 0 name, 1 type, 2 gain, 3 mix, 4 fade-out, 5 fade-in, 6 depth, 7 pad, 8
			// phantom power, the order that the display and write-back code index by.
			this.exGrid1.RowCount = 9;
			for (int i = 0; i < this.exGrid1.RowCount; i++)
			{
				this.exGrid1.Rows[i].HeaderCell.Value = Language.Current.AIUnit.get_GridAI(i).Text;
			}
			for (int i = 0; i < SX2000DEF.CHANNEL_MAX; i++)
			{
				// Row 0 shows the channel name as a read-only label and is never written back.
				ExGridCombineCell combineCell = (ExGridCombineCell)this.exGrid1.Rows[0].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.Label;
				combineCell.Style.WrapMode = DataGridViewTriState.True;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				combineCell.ReadOnly = true;
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[1].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// Two type items; the display code shows sound class n as item n-1.
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbType(0).Text);
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbType(1).Text);
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[2].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// Gain items are 0 down to -69 plus an infinite entry, so the item index equals
				// the negated dB value.
				for (int j = 0; j > -70; j--)
				{
					combineCell.Items.Add(string.Format("{0}", j));
				}
				combineCell.Items.Add(Language.Current.Comm.Infinite.Text);
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				// Mix items are not set here, because their list depends on the channel's sound
				// class and DispFadeData fills it per channel.
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[3].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[4].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// Fade-out items 0 to 6; the item index is the stored fade time, so a stored value
				// of 3 selects item 3.
				for (int j = 0; j <= 6; j++)
				{
					combineCell.Items.Add(string.Format("{0}", j));
				}
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				// Fade-in row with the same 0 to 6 items as fade-out.
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[5].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				for (int j = 0; j <= 6; j++)
				{
					combineCell.Items.Add(string.Format("{0}", j));
				}
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[6].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// Depth items are -1 to -40 plus an infinite entry at index 40.
				for (int j = -1; j >= -40; j--)
				{
					combineCell.Items.Add(string.Format("{0}", j));
				}
				combineCell.Items.Add(Language.Current.Comm.Infinite.Text);
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[7].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// The pad item order matches the mapping in DispAIUnitData and the write-back:
				// __21dB, _I15dB, _I21dB, __35dB give items 0 to 3.
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbPAD(0).Text);
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbPAD(1).Text);
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbPAD(2).Text);
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbPAD(3).Text);
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[8].Cells[i];
				combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
				combineCell.Items.Clear();
				// The selected item index is stored directly as the EnumSwitch value.
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbOFFON(0).Text);
				combineCell.Items.Add(Language.Current.AIUnit.get_cmbOFFON(1).Text);
				combineCell.ReadOnly = readOnly;
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
			}
			// The grid-wide flag and the per-cell flags above both follow CurrentDatas.ReadOnly.
			this.exGrid1.ReadOnly = readOnly;
			// Resizes from the saved designer size, not the current one, so repeated calls do not
			// build on each other.
			this.exGrid1.FitSizeing(this.m_MainSize);
			this.exGridFunc.Font = Language.Current.AIUnit.GridFKey.Font;
			// One row per function key, with row headers 1..AIFUNCKEY_MAX.
			this.exGridFunc.RowCount = SX2000DEF.AIFUNCKEY_MAX;
			this.exGridFunc.Columns[0].HeaderText = Language.Current.AIUnit.GridFKey.Text;
			for (int i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
			{
				this.exGridFunc.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridFunc.ReadOnly = readOnly;
			this.exGridFunc.FitSizeing(this.m_FuncSize);
			this.exGridCh.Font = Language.Current.AIUnit.GridCHKey.Font;
			this.exGridCh.RowCount = SX2000DEF.AICHKEY_MAX;
			this.exGridCh.Columns[0].HeaderText = Language.Current.AIUnit.GridCHKey.Text;
			for (int i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
			{
				this.exGridCh.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridCh.ReadOnly = readOnly;
			this.exGridCh.FitSizeing(this.m_ChSize);
			this.exGridCin.Font = Language.Current.AIUnit.GridCin.Font;
			// CIN and COUT both have AICTRL_MAX rows.
			this.exGridCin.RowCount = SX2000DEF.AICTRL_MAX;
			this.exGridCin.Columns[0].HeaderText = Language.Current.AIUnit.GridCin.Text;
			for (int i = 0; i < SX2000DEF.AICTRL_MAX; i++)
			{
				this.exGridCin.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridCin.ReadOnly = readOnly;
			this.exGridCin.FitSizeing(this.m_CinSize);
			this.exGridCout.Font = Language.Current.AIUnit.GridCout.Font;
			this.exGridCout.RowCount = SX2000DEF.AICTRL_MAX;
			this.exGridCout.Columns[0].HeaderText = Language.Current.AIUnit.GridCout.Text;
			for (int i = 0; i < SX2000DEF.AICTRL_MAX; i++)
			{
				this.exGridCout.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridCout.ReadOnly = readOnly;
			this.exGridCout.FitSizeing(this.m_CoutSize);
		}

		/// <summary>
		/// Rebuilds the unit list from the configured count, keeping the selection when it is still
		/// in range and falling back to unit 0 when it is not. Changing the index raises
		/// SelectedIndexChanged, which redraws the unit.
		/// </summary>
		private void DispAIData()
		{
			int count = CurrentDatas.SM.Config.AI.Count;
			// The old selection is read before Items.Clear, since clearing the list drops it.
			int selectedIndex = this.cmbAIUnitNum.SelectedIndex;
			this.cmbAIUnitNum.Items.Clear();
			for (int i = 0; i < count; i++)
			{
				this.cmbAIUnitNum.Items.Add(string.Format("{0}", i + 1));
			}
			// Example: with unit 5 selected and only three units left, selection falls back to
			// unit 0. An earlier -1 passes to the else branch and leaves nothing selected.
			if (selectedIndex >= CurrentDatas.SM.Config.AI.Count)
			{
				this.cmbAIUnitNum.SelectedIndex = 0;
			}
			else
			{
				this.cmbAIUnitNum.SelectedIndex = selectedIndex;
			}
		}

		/// <summary>
		/// Draws the selected unit into the title, the type radios and all five grids. Each
		/// channel's rows are set from the module in its slot: EMPTY hides the editable rows, OFF
		/// shows at most a fixed type label, and any other module gives editable combos. It ends
		/// with the name grids filled under m_bNoUpdate.
		/// </summary>
		private void DispAIUnitData()
		{
			SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
			bool readOnly = CurrentDatas.ReadOnly;
			ConnectUnit connect = ai.Connect;
			// The title number comes from the connection's UnitNo plus one, not from the combo
			// index; UnitNo 0 shows as 1.
			this.lblTitle.Text = string.Format("{0} {1}", Language.Current.AIUnit.lblTitle.Text, connect.UnitNo + 1);
			// Changing Checked raises rdoSX2000AI_CheckedChanged, which writes AIClass back and
			// sets whether gbCtrl shows, so the control input/output box follows the unit.
			if (ai.AIClass == EnumAIClass.SX2000AI)
			{
				this.rdoSX2000AI.Checked = true;
			}
			if (ai.AIClass == EnumAIClass.SX2100AI)
			{
				this.rdoSX2100AI.Checked = true;
			}
			for (int i = 0; i < SX2000DEF.CHANNEL_MAX; i++)
			{
				// Fills are guarded by m_bNoUpdate; it is lowered before each Disp* call, because
				// those helpers raise and lower it themselves, and raised again afterwards.
				this.m_bNoUpdate = true;
				// Each module slot serves two adjacent channels, so channels 0 and 1 share module
				// 0.
				EnumModule module = ai.get_Modules(i / 2);
				IUnitData unit = ai.get_Units(i, 0);
				bool showTypeLabel = false;
				string typeLabel = "";
				// With the module off, a type label is shown only when the attached unit is
				// enabled and its code is one of the known AI modes; in every other case the type
				// cell is hidden.
				if (module == EnumModule.OFF)
				{
					if (unit != null && unit.Enabled)
					{
						EnumAIModuleMode code = (EnumAIModuleMode)unit.Code;
						if (code == EnumAIModuleMode.SX2000AI || code == EnumAIModuleMode.SX2100AI)
						{
							// Only B1 and D have a label text; any other class leaves the label
							// empty but still shown.
							switch (ai.get_Types(i))
							{
							case EnumSoundClass.B1:
								typeLabel = Language.Current.RMUnit.get_cmbType(0).Text;
								break;
							case EnumSoundClass.D:
								typeLabel = Language.Current.RMUnit.get_cmbType(1).Text;
								break;
							}
							showTypeLabel = true;
						}
						else if (code == EnumAIModuleMode.XV2100AI)
						{
							// For this mode the label does not depend on the channel's sound
							// class.
							typeLabel = Language.Current.RMUnit.get_cmbType(2).Text;
							showTypeLabel = true;
						}
					}
				}
				ExGridCombineCell combineCell = (ExGridCombineCell)this.exGrid1.Rows[0].Cells[i];
				// The name label cell is set on every redraw, whatever the module.
				combineCell.Value = ai.get_ChNames(i);
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[1].Cells[i];
				EnumSoundClass enumSoundClass = ai.get_Types(i);
				switch (module)
				{
				case EnumModule.OFF:
					if (showTypeLabel)
					{
						// With the module off the type becomes a fixed label, never a combo, even
						// when the data is writable.
						combineCell.ReadOnly = true;
						combineCell.CtrlType = EnumExGridCtrlType.Label;
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
						combineCell.Value = typeLabel;
					}
					else
					{
						combineCell.ReadOnly = true;
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					}
					break;
				case EnumModule.EMPTY:
					combineCell.ReadOnly = true;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					break;
				default:
					// CtrlType is restored here because an earlier redraw of another unit may have
					// turned this cell into a label.
					combineCell.CtrlType = EnumExGridCtrlType.ComboBox;
					combineCell.ReadOnly = readOnly;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
					// Sound class values start at 1 while the type combo items start at 0, so
					// class 1 selects item 0 and class 2 selects item 1.
					combineCell.Value = (int)enumSoundClass - 1;
					// When this cell holds the grid's current cell, its open editor is refreshed
					// so that the new value shows.
					if (this.exGrid1.CurrentCell == combineCell)
					{
						this.exGrid1.RefreshEdit();
					}
					break;
				}
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[2].Cells[i];
				switch (module)
				{
				case EnumModule.OFF:
					if (showTypeLabel)
					{
						// Gain stays editable with the module off whenever a type label is shown.
						combineCell.ReadOnly = readOnly;
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
						// Gain is held as a byte whose negation, read as sbyte, is the row item
						// index: items run 0, -1 ... -69 and then the infinite entry, so a stored
						// 5 selects item 5 ("-5").
						combineCell.Value = -(sbyte)ai.get_InitGains(i);
					}
					else
					{
						combineCell.ReadOnly = true;
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					}
					break;
				case EnumModule.EMPTY:
					combineCell.ReadOnly = true;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					break;
				default:
					combineCell.ReadOnly = readOnly;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
					combineCell.Value = -(sbyte)ai.get_InitGains(i);
					break;
				}
				this.m_bNoUpdate = false;
				// Passing false skips per-cell repaints; the whole grid is invalidated after the
				// loop.
				this.DispFadeData(i, false);
				this.m_bNoUpdate = true;
				combineCell = (ExGridCombineCell)this.exGrid1.Rows[7].Cells[i];
				EnumPad enumPad = ai.get_Pads(i);
				// Pad is shown only for the SX2000AI3 and SX2000AI48 modules; an unlisted pad
				// value gives -1, which means no selection.
				switch (module)
				{
				case EnumModule.SX2000AI3:
				case EnumModule.SX2000AI48:
					combineCell.ReadOnly = false;
					// Gradation is the display mode used while the pad is editable; read-only mode
					// switches it to Visible below.
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Gradation;
					switch (enumPad)
					{
					case EnumPad.__21dB:
						combineCell.Value = 0;
						break;
					case EnumPad._I15dB:
						combineCell.Value = 1;
						break;
					case EnumPad._I21dB:
						combineCell.Value = 2;
						break;
					case EnumPad.__35dB:
						combineCell.Value = 3;
						break;
					default:
						combineCell.Value = -1;
						break;
					}
					if (readOnly)
					{
						combineCell.ReadOnly = readOnly;
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
					}
					break;
				default:
					combineCell.ReadOnly = true;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					break;
				}
				this.m_bNoUpdate = false;
				// DispPhantomPower returns with the flag down; the next loop pass raises it again
				// before writing cells.
				this.DispPhantomPower(i, false);
			}
			this.exGrid1.Invalidate();
			// An open editor keeps its own copy of the value, so it is refreshed to show the data
			// of the newly chosen unit.
			if (this.exGrid1.EditingControl != null)
			{
				this.exGrid1.RefreshEdit();
			}
			this.m_bNoUpdate = true;
			// The name grids are filled under the flag, so their CellValueChanged handlers do not
			// store the values back.
			for (int i = 0; i < SX2000DEF.AICTRL_MAX; i++)
			{
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCin.Rows[i].Cells[0];
				cell.Value = ai.get_CInNames(i);
			}
			this.exGridCin.Invalidate();
			for (int i = 0; i < SX2000DEF.AICTRL_MAX; i++)
			{
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCout.Rows[i].Cells[0];
				cell.Value = ai.get_COutNames(i);
			}
			this.exGridCout.Invalidate();
			for (int i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
			{
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridFunc.Rows[i].Cells[0];
				cell.Value = ai.get_FuncKeyNames(i);
			}
			this.exGridFunc.Invalidate();
			for (int i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
			{
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCh.Rows[i].Cells[0];
				cell.Value = ai.get_CHKeyNames(i);
			}
			this.exGridCh.Invalidate();
			// Lowered last so user edits are stored again.
			this.m_bNoUpdate = false;
		}

		/// <summary>
		/// Redraws the mix, fade-out, fade-in and depth cells of channel ch from the selected unit.
		/// The full redraw calls it with bRefresh false; edits to type or mix call it with true, so
		/// only those four cells are repainted.
		/// </summary>
		private void DispFadeData(int ch, bool bRefresh)
		{
			SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
			bool readOnly = CurrentDatas.ReadOnly;
			EnumModule module = ai.get_Modules(ch / 2);
			EnumSoundClass enumSoundClass = ai.get_Types(ch);
			IUnitData unit = ai.get_Units(ch, 0);
			this.m_bNoUpdate = true;
			ExGridCombineCell combineCell = (ExGridCombineCell)this.exGrid1.Rows[3].Cells[ch];
			EnumMix enumMix = ai.get_Mixs(ch);
			// The mix row is editable only with a module fitted, or with the module off but an
			// enabled unit attached; mix choices depend on the sound class, and classes A and D
			// get no mix.
			if (module != EnumModule.EMPTY && (module != EnumModule.OFF || (unit != null && unit.Enabled)))
			{
				// Sound classes other than A, D, B1 and B2 leave the mix cell as it was.
				switch (ai.get_Types(ch))
				{
				case EnumSoundClass.A:
				case EnumSoundClass.D:
					combineCell.ReadOnly = true;
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
					combineCell.Items.Clear();
					break;
				case EnumSoundClass.B1:
					combineCell.ReadOnly = readOnly;
					if (readOnly)
					{
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
					}
					combineCell.Items.Clear();
					combineCell.Items.Add(Language.Current.AIUnit[0].Text);
					// B1 offers items 0 and 2 of the mix list, so cell index 1 means ext_PGM, not
					// item 1.
					combineCell.Items.Add(Language.Current.AIUnit[2].Text);
					// A stored mix that matches neither item leaves the cell's previous value in
					// place.
					if (enumMix == EnumMix.int_PGM)
					{
						combineCell.Value = 0;
					}
					else if (enumMix == EnumMix.ext_PGM)
					{
						combineCell.Value = 1;
					}
					break;
				case EnumSoundClass.B2:
					combineCell.ReadOnly = readOnly;
					if (readOnly)
					{
						combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
					}
					combineCell.Items.Clear();
					combineCell.Items.Add(Language.Current.AIUnit[0].Text);
					combineCell.Items.Add(Language.Current.AIUnit[1].Text);
					// For B2 the second item is ext_COM_SyncPGM, the mix that shows the fade rows
					// below.
					if (enumMix == EnumMix.int_PGM)
					{
						combineCell.Value = 0;
					}
					else if (enumMix == EnumMix.ext_COM_SyncPGM)
					{
						combineCell.Value = 1;
					}
					break;
				}
			}
			else
			{
				combineCell.ReadOnly = true;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
			}
			combineCell = (ExGridCombineCell)this.exGrid1.Rows[4].Cells[ch];
			// Fade-out, fade-in and depth apply only to class B2 mixed as ext_COM_SyncPGM; in
			// every other case they are hidden.
			if (module != EnumModule.EMPTY && enumSoundClass == EnumSoundClass.B2 && enumMix == EnumMix.ext_COM_SyncPGM)
			{
				combineCell.ReadOnly = readOnly;
				// The fade time enum value is used as the item index 0..6.
				combineCell.Value = (int)ai.get_FadeOutTimes(ch);
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
			}
			else
			{
				combineCell.ReadOnly = true;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
			}
			combineCell = (ExGridCombineCell)this.exGrid1.Rows[5].Cells[ch];
			if (module != EnumModule.EMPTY && enumSoundClass == EnumSoundClass.B2 && enumMix == EnumMix.ext_COM_SyncPGM)
			{
				combineCell.ReadOnly = readOnly;
				combineCell.Value = (int)ai.get_FadeInTimes(ch);
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
			}
			else
			{
				combineCell.ReadOnly = true;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
			}
			combineCell = (ExGridCombineCell)this.exGrid1.Rows[6].Cells[ch];
			if (module != EnumModule.EMPTY && enumSoundClass == EnumSoundClass.B2 && enumMix == EnumMix.ext_COM_SyncPGM)
			{
				combineCell.ReadOnly = readOnly;
				// The stored depth is a signed dB value: -70 is shown as the last item (index 40,
				// the infinite entry), and -1..-40 map to indices 0..39, e.g. -1 gives 0 and -12
				// gives 11.
				if ((sbyte)ai.get_Depths(ch) == -70)
				{
					combineCell.Value = 40;
				}
				else
				{
					combineCell.Value = -1 - (sbyte)ai.get_Depths(ch);
				}
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
			}
			else
			{
				combineCell.ReadOnly = true;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
			}
			this.m_bNoUpdate = false;
			if (bRefresh)
			{
				// InvalidateCell takes the column first, so this repaints channel ch in rows 3 to
				// 6.
				this.exGrid1.InvalidateCell(ch, 3);
				this.exGrid1.InvalidateCell(ch, 4);
				this.exGrid1.InvalidateCell(ch, 5);
				this.exGrid1.InvalidateCell(ch, 6);
			}
		}

		/// <summary>
		/// Shows or hides the phantom power cell of channel ch from its module and pad. It runs in
		/// the full redraw and again after every pad edit.
		/// </summary>
		private void DispPhantomPower(int ch, bool bRefresh)
		{
			SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
			bool readOnly = CurrentDatas.ReadOnly;
			EnumModule module = ai.get_Modules(ch / 2);
			EnumPad enumPad = ai.get_Pads(ch);
			this.m_bNoUpdate = true;
			ExGridCombineCell combineCell = (ExGridCombineCell)this.exGrid1.Rows[8].Cells[ch];
			// Phantom power is offered only on the SX2000AI3 or SX2000AI48 modules with a pad of
			// _I21dB or __35dB; this is why a pad change redraws this row.
			if ((module != EnumModule.SX2000AI3 && module != EnumModule.SX2000AI48) || (enumPad != EnumPad._I21dB && enumPad != EnumPad.__35dB))
			{
				combineCell.ReadOnly = true;
				combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Invisible;
			}
			else
			{
				combineCell.ReadOnly = readOnly;
				// This value is replaced at once by the phantom power setting on the next line.
				combineCell.Value = (int)ai.get_FadeInTimes(ch);
				// The switch value is used as the index into the two items set in InitGrid.
				combineCell.Value = (int)ai.get_PhantomPowers(ch);
				if (readOnly)
				{
					combineCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Visible;
				}
			}
			this.m_bNoUpdate = false;
			if (bRefresh)
			{
				// Column ch, row 8.
				this.exGrid1.InvalidateCell(ch, 8);
			}
		}

		/// <summary>
		/// Each time the control is shown again, language, grid layout, unit list and read-only
		/// state are rebuilt, because these may have changed while it was hidden.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (base.Visible)
			{
				this.SetLang();
				this.InitGrid();
				this.DispAIData();
				this.DispCopyButton();
				// The type radios are locked in read-only mode, so the radio handler cannot write
				// AIClass.
				this.gBoxType.Enabled = !CurrentDatas.ReadOnly;
			}
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged on a switch, the one being cleared and the one
		/// being set, so this runs twice; each pass writes the class of whichever button is
		/// checked.
		/// </summary>
		private void rdoSX2000AI_CheckedChanged(object sender, EventArgs e)
		{
			SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
			// Both radio buttons share this handler; the control input/output names are shown only
			// for SX2100AI.
			if (this.rdoSX2000AI.Checked)
			{
				this.gbCtrl.Visible = false;
				ai.AIClass = EnumAIClass.SX2000AI;
			}
			if (this.rdoSX2100AI.Checked)
			{
				this.gbCtrl.Visible = true;
				ai.AIClass = EnumAIClass.SX2100AI;
			}
		}

		/// <summary>
		/// Every change of unit, whether from the combo, the arrow buttons, CurrentUnitNo or
		/// DispAIData, redraws the whole unit here.
		/// </summary>
		private void cmbAIUnitNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.DispAIUnitData();
		}

		private void btnAIUnitNumDown_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.cmbAIUnitNum.SelectedIndex;
			// At unit 0 nothing happens; the selection does not wrap.
			if (0 < selectedIndex)
			{
				this.cmbAIUnitNum.SelectedIndex = selectedIndex - 1;
			}
		}

		private void btnAIUnitNumUp_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.cmbAIUnitNum.SelectedIndex;
			// The upper bound is the item count, which DispAIData sets to the number of configured
			// units.
			if (selectedIndex < this.cmbAIUnitNum.Items.Count - 1)
			{
				this.cmbAIUnitNum.SelectedIndex = selectedIndex + 1;
			}
		}

		/// <summary>
		/// Turns one edited main-grid cell back into the stored form for the selected unit. Type
		/// and mix edits redraw the fade rows, and pad edits redraw phantom power, because whether
		/// those rows show depends on the values just stored.
		/// </summary>
		private void exGrid1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// m_bNoUpdate is raised while the display code fills cells, so those programmatic
			// writes are not stored back into the data.
			if (!this.m_bNoUpdate && this.cmbAIUnitNum.SelectedIndex != -1)
			{
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				// The column bound compares with >=, so it lets through one index past
				// CHANNEL_MAX; the grid has CHANNEL_MAX columns, so such an event cannot come from
				// a real cell.
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && SX2000DEF.CHANNEL_MAX >= e.ColumnIndex)
				{
					int ch = e.ColumnIndex;
					// Combo cells hold the selected item index as their value, which every case
					// below reads as an int.
					ExGridCombineCell combineCell = (ExGridCombineCell)this.exGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// Row 0 holds the channel name label and is never written back, so rows 1..8
					// map to cases 0..7.
					switch (e.RowIndex - 1)
					{
					case 0:
					{
						int num = (int)combineCell.Value;
						// -1 means no item is selected; the stored value is left unchanged.
						if (num == -1)
						{
							return;
						}
						// Leaving class B2 for the first type item asks for confirmation; on No
						// the cell is set back to the stored class and the fade rows are redrawn
						// so that the grid and the data stay in step.
						if (ai.get_Types(ch) == EnumSoundClass.B2 && (byte)(num + 1) == 1 && MessageBox.Show(Language.Current.Msg[7].Text, Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							combineCell.Value = (int)ai.get_Types(ch) - 1;
							this.DispFadeData(ch, true);
							this.exGrid1.RefreshEdit();
							return;
						}
						// Item index n becomes sound class n+1, the inverse of the display offset;
						// index 0 gives class 1.
						ai.set_Types(ch, (EnumSoundClass)((byte)(num + 1)));
						this.DispFadeData(ch, true);
						return;
					}
					case 1:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// Inverse of the gain display: item index n is stored as the byte of -n,
						// so index 5 stores 251 and reads back as -5 through the sbyte cast.
						ai.set_InitGains(ch, (byte)(-num));
						return;
					}
					case 2:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// For classes other than B1 and B2 no mix is stored, but the fade rows are
						// still redrawn.
						switch (ai.get_Types(ch))
						{
						case EnumSoundClass.B1:
							// Any index but 1, including 0, stores int_PGM.
							if (num == 1)
							{
								ai.set_Mixs(ch, EnumMix.ext_PGM);
							}
							else
							{
								ai.set_Mixs(ch, EnumMix.int_PGM);
							}
							break;
						case EnumSoundClass.B2:
							if (num == 1)
							{
								ai.set_Mixs(ch, EnumMix.ext_COM_SyncPGM);
							}
							else
							{
								ai.set_Mixs(ch, EnumMix.int_PGM);
							}
							break;
						}
						this.DispFadeData(ch, true);
						return;
					}
					case 3:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// Item index n is stored as fade time n, the inverse of DispFadeData.
						ai.set_FadeOutTimes(ch, (EnumFadeTime)((byte)num));
						return;
					}
					case 4:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						ai.set_FadeInTimes(ch, (EnumFadeTime)((byte)num));
						return;
					}
					case 5:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// Inverse of the depth mapping in DispFadeData: index 40 (the infinite
						// entry) stores -70, and index n stores -1-n, e.g. 11 stores -12; the
						// signed value is then kept as its byte pattern.
						sbyte b;
						if (num == 40)
						{
							b = -70;
						}
						else
						{
							b = (sbyte)(-1 - num);
						}
						ai.set_Depths(ch, (byte)b);
						return;
					}
					case 6:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// The item order matches the pad list in InitGrid; an index outside 0..3
						// stores nothing, but phantom power is still redrawn.
						switch (num)
						{
						case 0:
							ai.set_Pads(ch, EnumPad.__21dB);
							break;
						case 1:
							ai.set_Pads(ch, EnumPad._I15dB);
							break;
						case 2:
							ai.set_Pads(ch, EnumPad._I21dB);
							break;
						case 3:
							ai.set_Pads(ch, EnumPad.__35dB);
							break;
						}
						// Moving to or from _I21dB or __35dB shows or hides phantom power at once.
						this.DispPhantomPower(ch, true);
						return;
					}
					case 7:
					{
						int num = (int)combineCell.Value;
						if (num == -1)
						{
							return;
						}
						// The item index is stored as the EnumSwitch value; no other row depends
						// on it, so nothing is redrawn.
						ai.set_PhantomPowers(ch, (EnumSwitch)((byte)num));
						break;
					}
					default:
						return;
					}
				}
			}
		}

		/// <summary>
		/// Stores the edited CIN name of row n as control-input name n of the selected unit.
		/// </summary>
		private void exGridCin_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICTRL_MAX > e.RowIndex && !this.m_bNoUpdate)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex];
				ai.set_CInNames(ch, (string)cell.Value);
			}
		}

		/// <summary>
		/// Same as the CIN handler, for control-output names.
		/// </summary>
		private void exGridCout_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICTRL_MAX > e.RowIndex && !this.m_bNoUpdate)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex];
				ai.set_COutNames(ch, (string)cell.Value);
			}
		}

		/// <summary>
		/// Stores the edited function-key name; the row index is the key index.
		/// </summary>
		private void exGridFunc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AIFUNCKEY_MAX > e.RowIndex && !this.m_bNoUpdate)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridFunc.Rows[e.RowIndex].Cells[e.ColumnIndex];
				ai.set_FuncKeyNames(ch, (string)cell.Value);
			}
		}

		/// <summary>
		/// Stores the edited channel-key name; the row index is the key index.
		/// </summary>
		private void exGridCh_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICHKEY_MAX > e.RowIndex && !this.m_bNoUpdate)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCh.Rows[e.RowIndex].Cells[e.ColumnIndex];
				ai.set_CHKeyNames(ch, (string)cell.Value);
			}
		}

		/// <summary>
		/// Runs on every show and after each copy, so paste reflects the shared buffer even when
		/// another screen filled or cleared it.
		/// </summary>
		private void DispCopyButton()
		{
			// Paste is enabled only while a copied unit exists.
			if (CurrentDatas.CopyAI == null)
			{
				this.btnPast.Enabled = false;
				this.btnPast.ForeColor = Color.DarkGray;
				return;
			}
			this.btnPast.Enabled = true;
			this.btnPast.ForeColor = SystemColors.ControlText;
		}

		/// <summary>
		/// MouseClick comes only from the mouse, and only the left button pastes; the button is
		/// hidden in read-only mode.
		/// </summary>
		private void btnPast_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int selectedIndex = this.cmbAIUnitNum.SelectedIndex;
				// Pasting copies into the selected unit's data in place, and UpdateRMList then
				// lets the other lists reflect the change.
				CurrentDatas.SM.Config.AI[selectedIndex].Copy(CurrentDatas.CopyAI);
				CurrentDatas.SM.Config.UpdateRMList();
				// A full redraw, because every setting of the unit may have changed.
				this.DispAIUnitData();
			}
		}

		/// <summary>
		/// Stores a clone of the selected unit in the shared buffer and enables paste.
		/// </summary>
		private void btnCopy_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int selectedIndex = this.cmbAIUnitNum.SelectedIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[selectedIndex];
				// Only one copy buffer is held at a time, so any earlier copy is cleared before
				// the clone is stored.
				CurrentDatas.CopyClear();
				CurrentDatas.CopyAI = (SX2000AI)ai.Clone();
				// Paste becomes available at once without waiting for the next show.
				this.DispCopyButton();
			}
		}

		/// <summary>
		/// When a name cell is left, it is reloaded from the data, so that text the data layer
		/// altered or refused shows as stored.
		/// </summary>
		private void exGridFunc_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AIFUNCKEY_MAX > e.RowIndex)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridFunc.Rows[e.RowIndex].Cells[e.ColumnIndex];
				// The flag stops this reload from being written back by
				// exGridFunc_CellValueChanged.
				this.m_bNoUpdate = true;
				cell.Value = ai.get_FuncKeyNames(ch);
				this.m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// Reloads the channel-key name from the data when its cell is left, under the same flag.
		/// </summary>
		private void exGridCh_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICHKEY_MAX > e.RowIndex)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCh.Rows[e.RowIndex].Cells[e.ColumnIndex];
				this.m_bNoUpdate = true;
				cell.Value = ai.get_CHKeyNames(ch);
				this.m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// Reloads the CIN name from the data when its cell is left.
		/// </summary>
		private void exGridCin_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICTRL_MAX > e.RowIndex)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex];
				this.m_bNoUpdate = true;
				cell.Value = ai.get_CInNames(ch);
				this.m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// Reloads the COUT name from the data when its cell is left.
		/// </summary>
		private void exGridCout_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && SX2000DEF.AICTRL_MAX > e.RowIndex)
			{
				int ch = e.RowIndex;
				SX2000AI ai = CurrentDatas.SM.Config.AI[this.cmbAIUnitNum.SelectedIndex];
				SX2000Ctrl.ExGridExTextBoxCell cell = (SX2000Ctrl.ExGridExTextBoxCell)this.exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex];
				this.m_bNoUpdate = true;
				cell.Value = ai.get_COutNames(ch);
				this.m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// When disposing, components is released first; base disposal runs in finally, so it still
		/// happens if that throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
