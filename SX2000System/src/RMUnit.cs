/*
 * Edits the remote microphone units held in SX2000Data.CurrentDatas.SM.Config.RM, one unit at a
 * time, as a Windows Forms user control. Selecting a unit in cmbRmUnitNum runs DispRMData, which
 * fills the nine-row settings grid and the key-name grid and then rebuilds cmbRM210; selecting an
 * entry there runs DispRM210Data, which fills the extension-name grid. CellValueChanged handlers
 * write edits straight into the selected RMSeries, and CellLeave handlers put the stored value
 * back into the cell. All of them share m_bNoUpdate, which code sets while it fills cells so that
 * loading data is not written back as an edit. OnVisibleChanged reruns the language, grid and
 * selector setup each time the control is shown, and the copy buttons pass a cloned unit through
 * CurrentDatas.CopyRM.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;
using SX2000Com;

namespace SX2000System
{
	public partial class RMUnit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// While true, every CellValueChanged and CellLeave handler here does nothing; code sets it
		/// just before writing cells or combo items itself and clears it right after.
		/// </summary>
		private bool		m_bNoUpdate = false;
		private ExGridCombineColumn Column_Info_Data;
		private ExGridExTextBoxColumn Column_Key_Name;
		private ExGridExTextBoxColumn Column_Ext_Name;
		private RoundButton btnCopy;
		private RoundButton btnPast;
		public ExComboBox cmbRM210;
		private ExGrid exGridExt;
		private System.Windows.Forms.Panel pnRm210;
		private System.Windows.Forms.Button btnRm210Up;
		private System.Windows.Forms.Button btnRm210Down;
		private System.Windows.Forms.Label lblRMName;
		private System.Windows.Forms.PictureBox picLine;
		private System.ComponentModel.Container components = null;	// コンポーネント デザイナ変数
		private ExGrid exGridKey;
		private System.Windows.Forms.GroupBox groupBoxRm;
		private System.Windows.Forms.Button btnRmUnitNumUp;
		private System.Windows.Forms.Button btnRmUnitNumDown;
		private System.Windows.Forms.Label lblRmTitle;
		private ExPanel pnRmSet;
		private System.Windows.Forms.Panel pnRmTitle;
		private ExGrid exGridRmInfo;
		public ExComboBox cmbRmUnitNum;

		/// <summary>
		/// One designer size per grid, read once in the constructor and never changed afterwards in
		/// this class.
		/// </summary>
		private Size		m_RmInfoSize;
		private Size		m_KeySize;
		private Size		m_ExtSize;

		public RMUnit()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			m_bNoUpdate = false;

			SetLang();
			// The designer sizes are captured before InitGrid, because FitSizeing is given them on
			// every later InitGrid call.
			m_RmInfoSize = exGridRmInfo.Size;
			m_KeySize = exGridKey.Size;
			m_ExtSize = exGridExt.Size;

			InitGrid();
			// Copy and paste are hidden when the data is read-only, since pasting would change a
			// unit.
			btnPast.Visible = !SX2000Data.CurrentDatas.ReadOnly;
			btnCopy.Visible = !SX2000Data.CurrentDatas.ReadOnly;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The unit selection as a position in the configuration's RM list. Setting it goes through
		/// cmbRmUnitNum, so a changed index raises cmbRmUnitNum_SelectedIndexChanged and redraws
		/// the unit. For example, with 3 units a value of 7 selects index 2.
		/// </summary>
		[Browsable(false)]
		public int RMIndex{
			get{return cmbRmUnitNum.SelectedIndex;}
			set{
				RMList list = SX2000Data.CurrentDatas.SM.Config.RM;
				// Indexes past the end select the last unit. With an empty list that is -1,
				// meaning no selection.
				if(value < list.Count)cmbRmUnitNum.SelectedIndex = value;
				else cmbRmUnitNum.SelectedIndex = list.Count - 1;
			}
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。 
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RMUnit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBoxRm = new System.Windows.Forms.GroupBox();
			this.cmbRmUnitNum = new SX2000Ctrl.ExComboBox();
			this.btnRmUnitNumUp = new System.Windows.Forms.Button();
			this.btnRmUnitNumDown = new System.Windows.Forms.Button();
			this.pnRm210 = new System.Windows.Forms.Panel();
			this.cmbRM210 = new SX2000Ctrl.ExComboBox();
			this.btnRm210Up = new System.Windows.Forms.Button();
			this.btnRm210Down = new System.Windows.Forms.Button();
			this.lblRmTitle = new System.Windows.Forms.Label();
			this.pnRmSet = new SX2000Ctrl.ExPanel();
			this.exGridRmInfo = new SX2000Ctrl.ExGrid();
			this.Column_Info_Data = new SX2000Ctrl.ExGridCombineColumn();
			this.exGridKey = new SX2000Ctrl.ExGrid();
			this.Column_Key_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.exGridExt = new SX2000Ctrl.ExGrid();
			this.Column_Ext_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnRmTitle = new System.Windows.Forms.Panel();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.lblRMName = new System.Windows.Forms.Label();
			this.groupBoxRm.SuspendLayout();
			this.pnRmSet.SuspendLayout();
			this.pnRm210.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridRmInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridExt)).BeginInit();
			this.pnRmTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxRm
			// 
			this.groupBoxRm.Controls.Add(this.cmbRmUnitNum);
			this.groupBoxRm.Controls.Add(this.btnRmUnitNumUp);
			this.groupBoxRm.Controls.Add(this.btnRmUnitNumDown);
			this.groupBoxRm.Location = new System.Drawing.Point(194, 4);
			this.groupBoxRm.Name = "groupBoxRm";
			this.groupBoxRm.Size = new System.Drawing.Size(279, 45);
			this.groupBoxRm.TabIndex = 1;
			this.groupBoxRm.TabStop = false;
			this.groupBoxRm.Text = "Name";
			// 
			// cmbRmUnitNum
			// 
			this.cmbRmUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRmUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRmUnitNum.FormattingEnabled = true;
			this.cmbRmUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbRmUnitNum.Location = new System.Drawing.Point(55, 20);
			this.cmbRmUnitNum.Name = "cmbRmUnitNum";
			this.cmbRmUnitNum.Size = new System.Drawing.Size(177, 20);
			this.cmbRmUnitNum.TabIndex = 1;
			this.cmbRmUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbRmUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbRmUnitNum_SelectedIndexChanged);
			// 
			// btnRmUnitNumUp
			// 
			this.btnRmUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnRmUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnRmUnitNumUp.Image")));
			this.btnRmUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnRmUnitNumUp.Location = new System.Drawing.Point(238, 20);
			this.btnRmUnitNumUp.Name = "btnRmUnitNumUp";
			this.btnRmUnitNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnRmUnitNumUp.TabIndex = 2;
			this.btnRmUnitNumUp.UseVisualStyleBackColor = false;
			this.btnRmUnitNumUp.Click += new System.EventHandler(this.btnRmUnitNumUp_Click);
			// 
			// btnRmUnitNumDown
			// 
			this.btnRmUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnRmUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnRmUnitNumDown.Image")));
			this.btnRmUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnRmUnitNumDown.Location = new System.Drawing.Point(29, 20);
			this.btnRmUnitNumDown.Name = "btnRmUnitNumDown";
			this.btnRmUnitNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnRmUnitNumDown.TabIndex = 0;
			this.btnRmUnitNumDown.UseVisualStyleBackColor = false;
			this.btnRmUnitNumDown.Click += new System.EventHandler(this.btnRmUnitNumDown_Click);
			// 
			// pnRm210
			// 
			this.pnRm210.Controls.Add(this.cmbRM210);
			this.pnRm210.Controls.Add(this.btnRm210Up);
			this.pnRm210.Controls.Add(this.btnRm210Down);
			this.pnRm210.Location = new System.Drawing.Point(680, 17);
			this.pnRm210.Name = "pnRm210";
			this.pnRm210.Size = new System.Drawing.Size(253, 37);
			this.pnRm210.TabIndex = 2;
			// 
			// cmbRM210
			// 
			this.cmbRM210.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRM210.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRM210.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cmbRM210.FormattingEnabled = true;
			this.cmbRM210.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbRM210.Items.AddRange(new object[] {
            "RM-210 1",
            "RM-210 2",
            "RM-210 3",
            "RM-210 4",
            "RM-210 5"});
			this.cmbRM210.Location = new System.Drawing.Point(37, 9);
			this.cmbRM210.Name = "cmbRM210";
			this.cmbRM210.Size = new System.Drawing.Size(177, 20);
			this.cmbRM210.TabIndex = 1;
			this.cmbRM210.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbRM210.SelectedIndexChanged += new System.EventHandler(this.cmbRM210_SelectedIndexChanged);
			// 
			// btnRm210Up
			// 
			this.btnRm210Up.BackColor = System.Drawing.SystemColors.Control;
			this.btnRm210Up.Image = ((System.Drawing.Image)(resources.GetObject("btnRm210Up.Image")));
			this.btnRm210Up.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnRm210Up.Location = new System.Drawing.Point(220, 9);
			this.btnRm210Up.Name = "btnRm210Up";
			this.btnRm210Up.Size = new System.Drawing.Size(20, 20);
			this.btnRm210Up.TabIndex = 2;
			this.btnRm210Up.UseVisualStyleBackColor = false;
			this.btnRm210Up.Click += new System.EventHandler(this.btnRm210Up_Click);
			// 
			// btnRm210Down
			// 
			this.btnRm210Down.BackColor = System.Drawing.SystemColors.Control;
			this.btnRm210Down.Image = ((System.Drawing.Image)(resources.GetObject("btnRm210Down.Image")));
			this.btnRm210Down.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnRm210Down.Location = new System.Drawing.Point(11, 9);
			this.btnRm210Down.Name = "btnRm210Down";
			this.btnRm210Down.Size = new System.Drawing.Size(20, 20);
			this.btnRm210Down.TabIndex = 0;
			this.btnRm210Down.UseVisualStyleBackColor = false;
			this.btnRm210Down.Click += new System.EventHandler(this.btnRm210Down_Click);
			// 
			// lblRmTitle
			// 
			this.lblRmTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblRmTitle.Location = new System.Drawing.Point(14, 18);
			this.lblRmTitle.Name = "lblRmTitle";
			this.lblRmTitle.Size = new System.Drawing.Size(176, 20);
			this.lblRmTitle.TabIndex = 0;
			this.lblRmTitle.Text = "Remote Microphone";
			this.lblRmTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnRmSet
			// 
			this.pnRmSet.Controls.Add(this.pnRm210);
			this.pnRmSet.Controls.Add(this.exGridRmInfo);
			this.pnRmSet.Controls.Add(this.exGridKey);
			this.pnRmSet.Controls.Add(this.exGridExt);
			this.pnRmSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRmSet.Location = new System.Drawing.Point(0, 55);
			this.pnRmSet.Name = "pnRmSet";
			this.pnRmSet.Size = new System.Drawing.Size(972, 586);
			this.pnRmSet.TabIndex = 1;
			// 
			// exGridRmInfo
			// 
			this.exGridRmInfo.AllowUserToAddRows = false;
			this.exGridRmInfo.AllowUserToDeleteRows = false;
			this.exGridRmInfo.AllowUserToResizeColumns = false;
			this.exGridRmInfo.AllowUserToResizeRows = false;
			this.exGridRmInfo.BackgroundColor = System.Drawing.Color.White;
			this.exGridRmInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridRmInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridRmInfo.ColumnHeadersHeight = 22;
			this.exGridRmInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridRmInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Info_Data});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridRmInfo.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridRmInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridRmInfo.EnableHeadersVisualStyles = false;
			this.exGridRmInfo.GridColor = System.Drawing.Color.Black;
			this.exGridRmInfo.Location = new System.Drawing.Point(29, 24);
			this.exGridRmInfo.Name = "exGridRmInfo";
			this.exGridRmInfo.RowColHeaderTitle = null;
			this.exGridRmInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridRmInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridRmInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridRmInfo.RowTemplate.Height = 27;
			this.exGridRmInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridRmInfo.Size = new System.Drawing.Size(302, 267);
			this.exGridRmInfo.TabIndex = 0;
			this.exGridRmInfo.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridRmInfo_CellLeave);
			this.exGridRmInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridRmInfo_CellValueChanged);
			// 
			// Column_Info_Data
			// 
			this.Column_Info_Data.HeaderText = "Setting";
			this.Column_Info_Data.Name = "Column_Info_Data";
			this.Column_Info_Data.Width = 200;
			// 
			// exGridKey
			// 
			this.exGridKey.AllowUserToAddRows = false;
			this.exGridKey.AllowUserToDeleteRows = false;
			this.exGridKey.AllowUserToResizeColumns = false;
			this.exGridKey.AllowUserToResizeRows = false;
			this.exGridKey.BackgroundColor = System.Drawing.Color.White;
			this.exGridKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGridKey.ColumnHeadersHeight = 22;
			this.exGridKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Key_Name});
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridKey.DefaultCellStyle = dataGridViewCellStyle5;
			this.exGridKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridKey.EnableHeadersVisualStyles = false;
			this.exGridKey.GridColor = System.Drawing.Color.Black;
			this.exGridKey.Location = new System.Drawing.Point(369, 24);
			this.exGridKey.Name = "exGridKey";
			this.exGridKey.RowColHeaderTitle = null;
			this.exGridKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.exGridKey.RowHeadersWidth = 60;
			this.exGridKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridKey.RowTemplate.Height = 27;
			this.exGridKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridKey.Size = new System.Drawing.Size(262, 402);
			this.exGridKey.TabIndex = 1;
			this.exGridKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridKey_CellLeave);
			this.exGridKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridKey_CellValueChanged);
			// 
			// Column_Key_Name
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_Key_Name.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column_Key_Name.HeaderText = "Name";
			this.Column_Key_Name.MaxByteLength = 32;
			this.Column_Key_Name.Name = "Column_Key_Name";
			this.Column_Key_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_Key_Name.Width = 200;
			// 
			// exGridExt
			// 
			this.exGridExt.AllowUserToAddRows = false;
			this.exGridExt.AllowUserToDeleteRows = false;
			this.exGridExt.AllowUserToResizeColumns = false;
			this.exGridExt.AllowUserToResizeRows = false;
			this.exGridExt.BackgroundColor = System.Drawing.Color.White;
			this.exGridExt.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.exGridExt.ColumnHeadersHeight = 22;
			this.exGridExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Ext_Name});
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridExt.DefaultCellStyle = dataGridViewCellStyle9;
			this.exGridExt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridExt.EnableHeadersVisualStyles = false;
			this.exGridExt.GridColor = System.Drawing.Color.Black;
			this.exGridExt.Location = new System.Drawing.Point(679, 60);
			this.exGridExt.Name = "exGridExt";
			this.exGridExt.RowColHeaderTitle = null;
			this.exGridExt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridExt.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.exGridExt.RowHeadersWidth = 60;
			this.exGridExt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridExt.RowTemplate.Height = 27;
			this.exGridExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridExt.Size = new System.Drawing.Size(262, 294);
			this.exGridExt.TabIndex = 3;
			this.exGridExt.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridExt_CellLeave);
			this.exGridExt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridExt_CellValueChanged);
			// 
			// Column_Ext_Name
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_Ext_Name.DefaultCellStyle = dataGridViewCellStyle11;
			this.Column_Ext_Name.HeaderText = "Name";
			this.Column_Ext_Name.MaxByteLength = 32;
			this.Column_Ext_Name.Name = "Column_Ext_Name";
			this.Column_Ext_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_Ext_Name.Width = 200;
			// 
			// pnRmTitle
			// 
			this.pnRmTitle.Controls.Add(this.btnCopy);
			this.pnRmTitle.Controls.Add(this.btnPast);
			this.pnRmTitle.Controls.Add(this.picLine);
			this.pnRmTitle.Controls.Add(this.lblRMName);
			this.pnRmTitle.Controls.Add(this.groupBoxRm);
			this.pnRmTitle.Controls.Add(this.lblRmTitle);
			this.pnRmTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnRmTitle.Location = new System.Drawing.Point(0, 0);
			this.pnRmTitle.Name = "pnRmTitle";
			this.pnRmTitle.Size = new System.Drawing.Size(972, 55);
			this.pnRmTitle.TabIndex = 0;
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
			// lblRMName
			// 
			this.lblRMName.BackColor = System.Drawing.Color.White;
			this.lblRMName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRMName.Location = new System.Drawing.Point(480, 25);
			this.lblRMName.Name = "lblRMName";
			this.lblRMName.Size = new System.Drawing.Size(262, 20);
			this.lblRMName.TabIndex = 2;
			this.lblRMName.Text = "AI : 1   ID : 1   MODEL：RM200SA";
			this.lblRMName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RMUnit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnRmSet);
			this.Controls.Add(this.pnRmTitle);
			this.Name = "RMUnit";
			this.Size = new System.Drawing.Size(972, 641);
			this.groupBoxRm.ResumeLayout(false);
			this.pnRmSet.ResumeLayout(false);
			this.pnRm210.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridRmInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridExt)).EndInit();
			this.pnRmTitle.ResumeLayout(false);
			this.pnRmTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 表示言語を設定します
		/// </summary>
		private void SetLang()
		{
			// Each text and font comes from the current language tables, so running this again on
			// every show picks up a language change.
			lblRmTitle.Text	 = SX2000Data.Language.Current.RMUnit.lblRmTitle.Text;
			lblRmTitle.Font	 = SX2000Data.Language.Current.RMUnit.lblRmTitle.Font;
			
			groupBoxRm.Text	 = SX2000Data.Language.Current.RMUnit.groupBoxRm.Text;
			groupBoxRm.Font	 = SX2000Data.Language.Current.RMUnit.groupBoxRm.Font;

			// The extension panel and its selector reuse the group box font, and the title label
			// uses the font of info entry 0, whose text DispRMData puts at the start of that
			// label.
			pnRm210.Font = SX2000Data.Language.Current.RMUnit.groupBoxRm.Font;
			lblRMName.Font	 = SX2000Data.Language.Current.RMUnit.get_Info(0).Font;
			cmbRM210.Font	 = SX2000Data.Language.Current.RMUnit.groupBoxRm.Font;
			btnCopy.Text	 = SX2000Data.Language.Current.Comm.Copy.Text;
			btnCopy.Font	 = SX2000Data.Language.Current.Comm.Copy.Font;
			btnPast.Text	 = SX2000Data.Language.Current.Comm.Paste.Text;
			btnPast.Font	 = SX2000Data.Language.Current.Comm.Paste.Font;
		}

		/// <summary>
		/// 各グリッド初期化
		/// </summary>
		private void InitGrid()
		{
			// InitGrid runs on every show, so the combo item lists below are cleared before they
			// are refilled; without Clear they would grow on each show.
			bool ro = SX2000Data.CurrentDatas.ReadOnly;

			#region グリッド（基本情報）
			exGridRmInfo.Font				= SX2000Data.Language.Current.RMUnit.get_RowTitles( 0 ).Font;
			exGridRmInfo.Columns[0].HeaderText		= SX2000Data.Language.Current.RMUnit.get_RowTitles( 9 ).Text;
			// The nine rows must stay in the order the CellValueChanged switch expects. Row titles
			// come from language entries 0 to 8, and entry 9 is used as the column header.
			exGridRmInfo.RowCount = 9;

			for(int i=0;i<exGridRmInfo.RowCount;++i)
			{
				exGridRmInfo.Rows[i].HeaderCell.Value	= SX2000Data.Language.Current.RMUnit.get_RowTitles( i ).Text;
			}

			// Data　Column
			#region 名称
			ExGridCombineCell cell = exGridRmInfo.Rows[0].Cells[0] as ExGridCombineCell;
			// Row 0 is the unit name, edited as text and limited to NAME_MAXLEN bytes.
			cell.CtrlType = EnumExGridCtrlType.TextBox;
			cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cell.MaxByteLength = SX2000DEF.NAME_MAXLEN;
			cell.ReadOnly = ro;
			if( ro == true )
			{
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Label;
			}
			#endregion

			#region 種類
			// Row 1 has two items, and the chosen position is stored as EnumRMType by the change
			// handler.
			cell = exGridRmInfo.Rows[1].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.Items.Clear();
			cell.Items.Add( SX2000Data.Language.Current.RMUnit.get_cmbType( 0 ).Text ); 
			cell.Items.Add( SX2000Data.Language.Current.RMUnit.get_cmbType( 1 ).Text ); 
			cell.ReadOnly = ro;
			if( ro == true )
			{
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Label;
			}
			#endregion

			#region PTTロック
			// Row 2 is PTT lock, whose item position is stored as EnumKeyType.
			cell = exGridRmInfo.Rows[2].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Label;
			cell.Items.Clear();
			cell.Items.Add( SX2000Data.Language.Current.RMUnit.get_cmbPttLock( 0 ).Text ); 
			cell.Items.Add( SX2000Data.Language.Current.RMUnit.get_cmbPttLock( 1 ).Text ); 
			cell.ReadOnly = ro;
			if( ro == true )
			{
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Label;
			}
			#endregion

			#region タイムアウト
			// Row 3 is the timeout, with 21 items in all.
			cell = exGridRmInfo.Rows[3].Cells[0] as ExGridCombineCell;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.Items.Clear();
			cell.Items.Add( SX2000Data.Language.Current.RMUnit.TimeOut.Text ); 
			// Item 0 is the no-timeout text and items 1 to 20 are the times. The stored value is
			// the item position.
			for( int nNum = 1 ; nNum <= 20 ; nNum ++ )
			{
				cell.Items.Add(String.Format("{0}",nNum));
			}
			cell.ReadOnly = ro;
			#endregion

			#region 開始チャイム
			// Item 0 means no chime and items 1 to 4 pick a chime; the handler stores the position
			// as EnumChime.
			cell = exGridRmInfo.Rows[4].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;
			cell.Items.Clear();
			cell.Items.Add( SX2000Data.Language.Current.Comm.None.Text );
			for( int nNum = 1 ; nNum <= 4 ; nNum ++ )
			{
				cell.Items.Add(String.Format("{0}",nNum));
			}
			cell.ReadOnly = ro;
			#endregion

			#region 終了チャイム
			cell = exGridRmInfo.Rows[5].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;
			cell.Items.Clear();
			cell.Items.Add( SX2000Data.Language.Current.Comm.None.Text );
			for( int nNum = 1 ; nNum <= 4 ; nNum ++ )
			{
				cell.Items.Add(String.Format("{0}",nNum));
			}
			cell.ReadOnly = ro;
			#endregion

			#region チャイム音量
			// Chime volume items are the dB texts 0, -2, ..., -20, which is 11 items, so position
			// 0 is 0 dB and position 10 is -20 dB.
			cell = exGridRmInfo.Rows[6].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;
			cell.Items.Clear();
			for( int nNum = 0 ; nNum >= -20 ; nNum -= 2 )
			{
				cell.Items.Add(String.Format("{0}",nNum));
			}
			cell.ReadOnly = ro;
			#endregion

			#region 話者間遷移
			cell = exGridRmInfo.Rows[7].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;
			cell.Items.Clear();
			// Speaker switch delays are stored as the item position cast to EnumWait, so this
			// order must match that enum.
			cell.Items.Add("0");
			cell.Items.Add("0.5");
			cell.Items.Add("1.0");
			cell.Items.Add("1.5");
			cell.Items.Add("2.0");
			cell.Items.Add("3.0");
			cell.Items.Add("4.0");

			cell.ReadOnly = ro;
			#endregion

			#region RM-210
			// The RM-210 row gets no items here, because DispRMData fills them per unit once the
			// model's extension limit is known.
			cell = exGridRmInfo.Rows[8].Cells[0] as ExGridCombineCell;
			cell.CtrlType = EnumExGridCtrlType.ComboBox;
			cell.ReadOnly = ro;
			if( ro == true )
			{
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Label;
			}
			#endregion

			// The whole grid is made read-only as well as each cell when the data is read-only.
			exGridRmInfo.ReadOnly					= SX2000Data.CurrentDatas.ReadOnly;
			exGridRmInfo.FitSizeing(m_RmInfoSize);
			#endregion

			#region グリッド（キー）
			// The key and extension grids take their font from RMUnit entry 0 and their header
			// from entry 5; row headers are set later by DispRMData and DispRM210Data.
			exGridKey.Font				 = SX2000Data.Language.Current.RMUnit[0].Font;
			exGridKey.Columns[0].HeaderText		 = SX2000Data.Language.Current.RMUnit[5].Text;
			// Fourteen rows: the external switch, three system names, and the first 10 key names.
			exGridKey.RowCount					 = 14;
			exGridKey.ReadOnly					 = SX2000Data.CurrentDatas.ReadOnly;
			exGridKey.FitSizeing(m_KeySize);
			#endregion

			#region グリッド（拡張）
			exGridExt.Font				 = SX2000Data.Language.Current.RMUnit[0].Font;
			exGridExt.Columns[0].HeaderText		 = SX2000Data.Language.Current.RMUnit[5].Text;
			// Ten rows, one for each name an extension holds.
			exGridExt.RowCount					 = 10;
			exGridExt.ReadOnly					 = SX2000Data.CurrentDatas.ReadOnly;
			exGridExt.FitSizeing(m_ExtSize);
			#endregion
		}

		/// <summary>
		/// RMユニット選択用のコンボボックス
		/// </summary>
		private void SetRMUnitCmb()
		{
			// Remembers the selection before clearing the items so it can be restored. It falls
			// back to the first unit when the list has become shorter.
			RMList list = SX2000Data.CurrentDatas.SM.Config.RM;
			
			// Clear leaves no selection, so assigning SelectedIndex afterwards raises
			// SelectedIndexChanged whenever a unit ends up selected, and that is how DispRMData
			// runs after each show. For example, with unit 3 selected and only 2 units left, idx 3
			// >= 2 selects unit 0. On the first show idx is -1, so nothing is selected until
			// RMIndex or the user picks a unit.
			int listCount = list.Count;
			int idx = cmbRmUnitNum.SelectedIndex;
			cmbRmUnitNum.Items.Clear();
			for(int i=0;i<listCount;++i)
			{
				cmbRmUnitNum.Items.Add(list[i].Name);
			}
			// With an empty list and no earlier selection, idx is -1, so SelectedIndex is set to
			// -1 and nothing is selected.
			if(idx >= listCount)cmbRmUnitNum.SelectedIndex = (listCount > 0) ? 0 : -1;
			else cmbRmUnitNum.SelectedIndex = idx;
		}

		/// <summary>
		/// RM210用のコンボボックス
		/// </summary>
		private void SetRMUnitExtCmb()
		{
			// With no unit selected nothing changes here, so the extension panel keeps its
			// previous visibility.
			if(cmbRmUnitNum.SelectedIndex >= 0)
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				cmbRM210.Items.Clear();

				// A unit with no extensions hides both the extension selector and its grid.
				// Otherwise one entry is listed per extension.
				if(rm.ExtNums == 0)
				{
					//  RM-210は不要なので非表示
					pnRm210.Visible=false;
					exGridExt.Visible=false;
				}
				else
				{
					//  RM-210を表示
					pnRm210.Visible=true;
					exGridExt.Visible=true;

					// Entries are numbered from 1, so a unit with ExtNums 3 lists the RM210 text
					// followed by 1, 2 and 3.
					for(uint i=0;i<rm.ExtNums;++i)
					{
						cmbRM210.Items.Add(String.Format("{0} {1}",
							SX2000Data.Language.Current.Comm.RM210.Text, i+1));
					}
					// Selecting the first entry raises cmbRM210_SelectedIndexChanged, which fills
					// exGridExt.
					cmbRM210.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// 選択RMの情報を表示します: the title line, the nine setting rows, the key names and, through
		/// SetRMUnitExtCmb, the RM-210 names. Rows whose value the model fixes (type on RM-200S
		/// and RM-200SF, PTT on RM-200SF and the wireless hand mic) are shown locked.
		/// </summary>
		private void DispRMData()
		{
			// With no unit selected the grids keep whatever they showed before.
			if(cmbRmUnitNum.SelectedIndex < 0)
			{
				return;
			}

			RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
			bool ro = SX2000Data.CurrentDatas.ReadOnly;
			ExGridCombineCell cc;

			string model;
			int extMax;
			// Only RM200SA and RM200SF are named here; every other code falls to the default,
			// which shows the RM200S text and allows 4 extensions, while RM200SF allows 5.
			switch(rm.Code)
			{
				case EnumUnit.RM200SA:
					model = SX2000Data.Language.Current.Comm.RM200SA.Text;
					extMax = 4;
					break;
				case EnumUnit.RM200SF:
					model = SX2000Data.Language.Current.Comm.RM200SF.Text;
					extMax = 5;
					break;
				default:
					model = SX2000Data.Language.Current.Comm.RM200S.Text;
					extMax = 4;
					break;
			}
			// The AI unit number is shown from 1 (UnitNo 0 is shown as 1), and the ID is shown as
			// stored.
			lblRMName.Text = String.Format("{0}{1}   {2}{3}   {4}{5}",
				SX2000Data.Language.Current.RMUnit.get_Info(0).Text, rm.Connect.UnitNo + 1,
				SX2000Data.Language.Current.RMUnit.get_Info(1).Text, rm.ID,
				SX2000Data.Language.Current.RMUnit.get_Info(2).Text, model);

			// Set before any cell is filled, so the values below do not reach
			// exGridRmInfo_CellValueChanged; switching units therefore does not rerun the AI
			// channel class change made for the type row.
			m_bNoUpdate = true;

			// 名称
			cc = exGridRmInfo.Rows[0].Cells[0] as ExGridCombineCell;
			cc.Value = rm.Name;

			// 種類
			cc = exGridRmInfo.Rows[1].Cells[0] as ExGridCombineCell;
			int type = (int)rm.RMType;
			// A stored type beyond the two items shows item 0 instead of an invalid position.
			cc.Value = (type < cc.Items.Count) ? type : 0;
			// Only RM200SA lets the type be chosen; on other models the row is locked even when
			// the data is editable.
			cc.ReadOnly = ro || rm.Code != EnumUnit.RM200SA;

			bool wireless = (rm.RMType == EnumRMType.WirelessHandMic);

			// PTTロック
			cc = exGridRmInfo.Rows[2].Cells[0] as ExGridCombineCell;
			cc.Value = (int)rm.KeyType;
			cc.ReadOnly = ro || wireless || rm.Code == EnumUnit.RM200SF;

			// タイムアウト
			cc = exGridRmInfo.Rows[3].Cells[0] as ExGridCombineCell;
			cc.Value = (int)rm.TimeOut;
			// Timeout is editable only for a push switch key and never for the wireless hand mic.
			cc.ReadOnly = ro || wireless || rm.KeyType != EnumKeyType.PushSwitch;

			// 開始チャイム・終了チャイム
			cc = exGridRmInfo.Rows[4].Cells[0] as ExGridCombineCell;
			cc.Value = (int)rm.StartChime;
			cc.ReadOnly = ro || wireless;
			cc = exGridRmInfo.Rows[5].Cells[0] as ExGridCombineCell;
			cc.Value = (int)rm.EndChime;
			cc.ReadOnly = ro || wireless;

			// チャイム音量: the item whose text is the gain in dB
			cc = exGridRmInfo.Rows[6].Cells[0] as ExGridCombineCell;
			// ChimeGain is kept as a byte, so the sbyte cast gives the signed dB. For example, 252
			// becomes -4, whose text "-4" is item 2. A gain missing from the list, such as -3 or
			// -22, shows item 0.
			int gain = cc.Items.IndexOf(String.Format("{0}", (sbyte)rm.ChimeGain));
			cc.Value = (gain < 0) ? 0 : gain;
			cc.ReadOnly = ro || wireless;

			// 話者間遷移
			cc = exGridRmInfo.Rows[7].Cells[0] as ExGridCombineCell;
			// The wait enum value is used directly as the item position.
			cc.Value = (int)rm.Wait;

			// RM-210: item i is i extension units, up to the model's limit
			cc = exGridRmInfo.Rows[8].Cells[0] as ExGridCombineCell;
			// Items are rebuilt for each unit: "0" to "4" for most models, "0" to "5" for RM200SF,
			// so item i reads as i.
			cc.Items.Clear();
			for(int i = 0; i <= extMax; ++i)
			{
				cc.Items.Add(String.Format("{0}", i));
			}
			// ExtNums is used directly as the item position, which matches only while it is within
			// the model's limit.
			cc.Value = (int)rm.ExtNums;

			exGridRmInfo.Invalidate();

			// キー: external switch, the three system keys, then the unit's own 10 keys; the
			// RM-200SF has no keys of its own (its name list starts with the RM-210 keys).
			exGridKey.Rows[0].HeaderCell.Value = SX2000Data.Language.Current.RMUnit[1].Text;
			exGridKey.Rows[0].Cells[0].Value = rm.EmrSWName;
			exGridKey.Rows[1].HeaderCell.Value = SX2000Data.Language.Current.RMUnit[2].Text;
			exGridKey.Rows[1].Cells[0].Value = rm.SystemName1;
			exGridKey.Rows[2].HeaderCell.Value = SX2000Data.Language.Current.RMUnit[3].Text;
			exGridKey.Rows[2].Cells[0].Value = rm.SystemName2;
			exGridKey.Rows[3].HeaderCell.Value = SX2000Data.Language.Current.RMUnit[4].Text;
			exGridKey.Rows[3].Cells[0].Value = rm.SystemName3;
			// Rows 4 to 13 are headed 1 to 10 and show name-list entries 0 to 9; for example, row
			// 13 shows entry 9.
			for(int i = 4; i < exGridKey.RowCount; ++i)
			{
				exGridKey.Rows[i].HeaderCell.Value = String.Format("{0}", i - 3);
				exGridKey.Rows[i].Cells[0].Value = rm[i - 4];
				// On RM200SF these rows are hidden rather than removed, so the row-to-entry
				// mapping used by the key handlers stays the same for every model.
				exGridKey.Rows[i].Visible = (rm.Code != EnumUnit.RM200SF);
			}
			exGridKey.Invalidate();

			// Cleared before SetRMUnitExtCmb, because DispRM210Data, which runs from it, sets and
			// clears the flag itself.
			m_bNoUpdate = false;

			// RM-210
			SetRMUnitExtCmb();
		}

		/// <summary>
		/// RM210選択情報を表示します
		/// </summary>
		private void DispRM210Data()
		{
			// Both a unit and an extension must be selected, since the name offset depends on
			// each.
			if(cmbRmUnitNum.SelectedIndex >= 0 && cmbRM210.SelectedIndex >= 0)
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				int extNameBase = 0;
				if(rm.Code == EnumUnit.RM300 || rm.Code == EnumUnit.RM300H)extNameBase = 10;
				// Extension names follow the unit's own key names in the name list. Each extension
				// holds 10 names, and RM300 and RM300H units start 10 entries later. For example,
				// the third extension (index 2) on an RM300 starts at 2*10+10 = 30 and fills names
				// 30 to 39, shown as rows 31 to 40.
				int nameIndex = cmbRM210.SelectedIndex * 10 + extNameBase;
				// Suppresses exGridExt_CellValueChanged while rows are filled, so that loading
				// names does not write them straight back into the unit.
				m_bNoUpdate = true;
				for(int i=0;i<10;++i)
				{
					// Row headers show the name-list index counted from 1, not the row number
					// within the extension.
					exGridExt.Rows[i].HeaderCell.Value = String.Format("{0}",nameIndex+1);
					exGridExt.Rows[i].Cells[0].Value = rm[nameIndex];
					++nameIndex;
				}
				m_bNoUpdate = false;
			}
		}


		/// <summary>
		/// Each time the control is shown, it reapplies the language and grid setup and reloads the
		/// unit list. This lets changes made on other screens appear here.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base call comes first so VisibleChanged subscribers still get the event.
			base.OnVisibleChanged (e);

			// Setup runs only when the control becomes visible, not when it is hidden.
			if(Visible)
			{
				SetLang();
				InitGrid();
				SetRMUnitCmb();
				// The paste button state is read again from CopyRM, which is shared through
				// CurrentDatas.
				DispCopyButton();
			}
		}
		/// <summary>
		/// Writes one edited setting row into the selected unit; the row number picks the field, so
		/// the row order set in InitGrid must not change.
		/// </summary>
		private void exGridRmInfo_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && cmbRmUnitNum.SelectedIndex >= 0 )
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				ConnectUnit cu = rm.Connect;
				// The AI unit is looked up by the RM's connect unit number; the type row uses it
				// to change the class of the RM's channel.
				SX2000AI ai = SX2000Data.CurrentDatas.SM.Config.AI[cu.UnitNo];

				ExGridCombineCell cc = exGridRmInfo.Rows[e.RowIndex].Cells[0] as ExGridCombineCell;

				switch(e.RowIndex)
				{
					case 0://名称
					{
						// The as cast gives null when the cell holds no string.
						rm.Name = cc.Value as String;

						m_bNoUpdate = true;
						// Renames the matching entry in the unit selector. The flag blocks
						// re-entry while the combo item is being replaced.
						cmbRmUnitNum.Items[cmbRmUnitNum.SelectedIndex] = rm.Name;
						m_bNoUpdate = false;

						break;
					}
					case 1://種類
						if(cc.CtrlType == EnumExGridCtrlType.ComboBox)
						{
							// The combo cell's value is the chosen item position, so the type is
							// the index within the two cmbType entries.
							byte idx = (byte)(int)cc.Value;

							rm.RMType = (EnumRMType)idx;

							switch(rm.RMType)
							{
								case EnumRMType.WirelessHandMic:
									// The wireless hand mic moves its AI channel to the wireless
									// class and forces PTT lock to item 0. It locks PTT lock,
									// timeout and both chimes with their volume, so they cannot be
									// edited for this type.
									ai.set_Types( rm.Connect.Channel , EnumSoundClass.WirelessRMbyUnit);

									// PTTロック
									ExGridCombineCell rs2 = exGridRmInfo.Rows[2].Cells[0] as ExGridCombineCell;
									rm.KeyType = EnumKeyType.PTT;
									// The key type is forced to PTT and the PTT lock row shows
									// item 0 and is locked.
									rs2.Value = 0;
									rs2.ReadOnly = true;

									// タイムアウト
									ExGridCombineCell ts1 = exGridRmInfo.Rows[3].Cells[0] as ExGridCombineCell;
									ts1.ReadOnly = true;
									ts1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;

									// 開始チャイム
									ExGridCombineCell ct1 = exGridRmInfo.Rows[4].Cells[0] as ExGridCombineCell;
									ct1.ReadOnly = true;
									ct1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;

									// 終了チャイム
									ExGridCombineCell ct2 = exGridRmInfo.Rows[5].Cells[0] as ExGridCombineCell;
									ct2.ReadOnly = true;
									ct2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;

									// チャイム音量
									ExGridCombineCell ct3 = exGridRmInfo.Rows[6].Cells[0] as ExGridCombineCell;
									ct3.ReadOnly = true;
									ct3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Text;

									break;
								default:
									// Any other type returns the channel to the output device
									// class and unlocks those rows again. Timeout stays editable
									// only while the key type is a push switch.
									ai.set_Types( rm.Connect.Channel , EnumSoundClass.OutDevice);


									// PTTロック
									ExGridCombineCell rs1 = exGridRmInfo.Rows[2].Cells[0] as ExGridCombineCell;
									rs1.ReadOnly = false;

									// タイムアウト
									ExGridCombineCell ts2 = exGridRmInfo.Rows[3].Cells[0] as ExGridCombineCell;
									// The timeout row follows the current key type, as in
									// DispRMData, rather than simply unlocking.
									ts2.ReadOnly = rm.KeyType != EnumKeyType.PushSwitch;

									// 開始チャイム
									ExGridCombineCell ct4 = exGridRmInfo.Rows[4].Cells[0] as ExGridCombineCell;
									ct4.ReadOnly = false;

									// 終了チャイム
									ExGridCombineCell ct5 = exGridRmInfo.Rows[5].Cells[0] as ExGridCombineCell;
									ct5.ReadOnly = false;

									// チャイム音量
									ExGridCombineCell ct6 = exGridRmInfo.Rows[6].Cells[0] as ExGridCombineCell;
									ct6.ReadOnly = false;

									break;
							}
						}
						break;
					case 2://	PTTロック
					{
						// The combo value is a boxed int, so it is unboxed to int before
						// narrowing; casting the boxed value straight to byte would throw
						// InvalidCastException.
						byte v = (byte)(int)cc.Value;
						rm.KeyType = (EnumKeyType)v;
						cc = exGridRmInfo.Rows[3].Cells[0] as ExGridCombineCell;
						// Timeout only applies to a push switch key, so its row is locked for
						// every other key type.
						cc.ReadOnly = rm.KeyType != EnumKeyType.PushSwitch;
						break;
					}
					case 3:		//タイムアウト
					{
						byte v = (byte)(int)cc.Value;
						// The item position is stored as the timeout: 0 is the no-timeout entry
						// and position 5 is the text "5".
						rm.TimeOut = v;
						break;
					}
					case 4:		//開始チャイム
					{
						byte v = (byte)(int)cc.Value;
						// Position 0 is no chime and 1 to 4 select a chime.
						rm.StartChime = (EnumChime)v;
						break;
					}
					case 5:		//終了チャイム
					{
						byte v = (byte)(int)cc.Value;
						rm.EndChime = (EnumChime)v;
						break;
					}
					case 6:		//チャイム音量
					{
						int idx = (int)cc.Value;
						// Chime gain is read from the item text, 0 down to -20 in steps of 2, then
						// stored as a byte. For example "-4" is stored as 252 in two's complement.
						rm.ChimeGain = (byte)sbyte.Parse((String)cc.Items[idx]);
						break;
					}
					case 7:		//話者間遷移
					{
						int idx = (int)cc.Value;
						// The position becomes the wait value; for example, choosing "1.5" stores
						// position 3.
						rm.Wait = (EnumWait)idx;
						break;
					}
					case 8:		//RM210
					{
						int idx = (int)cc.Value;
						// The parsed text is used only to decide whether extensions are shown.
						int v = int.Parse((String)cc.Items[idx]);

						// Stores the item position, not the parsed text, as the extension count.
						// Position and text only agree while item i reads as i.
						rm.ExtNums = (byte)idx;

						// With zero extensions the extension grid and selector are hidden, but the
						// extension names in the unit are left as they were.
						if(v == 0)
						{
							//  RM-210は不要なので非表示
							pnRm210.Visible=false;
							exGridExt.Visible=false;
						}
						else
						{
							//  RM-210を表示
							pnRm210.Visible=true;

							// Rebuilds the extension list for the new count. This also selects the
							// first extension, which shows exGridExt again and fills it.
							SetRMUnitExtCmb();
						}
						break;
					}
				}
				exGridRmInfo.Invalidate();
			}
		}

		/// <summary>
		/// Key grid rows 0 to 3 map to the external switch name and the three system names. Rows 4
		/// and up map to name-list entries from 0, so row 13 edits entry 9.
		/// </summary>
		private void exGridKey_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && cmbRmUnitNum.SelectedIndex >= 0 )
			{
				// Rows map to fields in the same way as in DispRMData, so changing one mapping
				// needs the other changed too.
				int row = e.RowIndex;
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				String name = (String)exGridKey.Rows[e.RowIndex].Cells[0].Value;
				switch(row)
				{
					case 0: rm.EmrSWName = name;		break;
					case 1: rm.SystemName1 = name;		break;
					case 2: rm.SystemName2 = name;		break;
					case 3: rm.SystemName3 = name;		break;
					default: 
						// For example, row 4 writes entry 0 and row 13 writes entry 9.
						rm[row-4] = name;
						break;		//キー１～４０
				}
			}
		}
		/// <summary>
		/// Writes an edited extension key name back to the unit. The index must use the same offset
		/// as DispRM210Data, or the name lands on another key.
		/// </summary>
		private void exGridExt_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && cmbRmUnitNum.SelectedIndex >= 0 && cmbRM210.SelectedIndex >= 0)
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				int extNameBase = 0;
				if(rm.Code == EnumUnit.RM300 || rm.Code == EnumUnit.RM300H)extNameBase = 10;
				int nameIndex = cmbRM210.SelectedIndex * 10 + extNameBase;
				// For example, row 3 of the third extension on an RM200SA is entry 2*10+0+3 = 23.
				nameIndex = e.RowIndex + nameIndex;
				rm[nameIndex] = (String)exGridExt.Rows[e.RowIndex].Cells[0].Value;
			}
		}

		/// <summary>
		/// Also raised when SetRMUnitCmb, RMIndex or the arrow buttons change the selection, so
		/// every unit change redraws all three grids.
		/// </summary>
		private void cmbRmUnitNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DispRMData();
		}

		private void btnRmUnitNumDown_Click(object sender, System.EventArgs e)
		{
			// Stops at the first unit; a changed index then redraws through
			// cmbRmUnitNum_SelectedIndexChanged.
			int n = cmbRmUnitNum.SelectedIndex;
			if(n > 0)cmbRmUnitNum.SelectedIndex = n-1;
		}

		private void btnRmUnitNumUp_Click(object sender, System.EventArgs e)
		{
			int n = cmbRmUnitNum.SelectedIndex;
			// Stops at the last unit, so with 5 units index 4 stays at 4.
			if(n < cmbRmUnitNum.Items.Count-1)cmbRmUnitNum.SelectedIndex = n+1;
		}

		/// <summary>
		/// Runs when SetRMUnitExtCmb selects the first extension and on each later change.
		/// </summary>
		private void cmbRM210_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DispRM210Data();
		}

		private void btnRm210Down_Click(object sender, System.EventArgs e)
		{
			// Stops at the first extension.
			int n = cmbRM210.SelectedIndex;
			if(n > 0)cmbRM210.SelectedIndex = n-1;
		}

		private void btnRm210Up_Click(object sender, System.EventArgs e)
		{
			int n = cmbRM210.SelectedIndex;
			// Stops at the last listed extension, whose count is the unit's ExtNums.
			if(n < cmbRM210.Items.Count-1)cmbRM210.SelectedIndex = n+1;
		}

		/// <summary>
		/// Paste is enabled only while a copied unit exists, and its text is grayed otherwise.
		/// </summary>
		private void DispCopyButton()
		{
			if(SX2000Data.CurrentDatas.CopyRM != null)
			{
				btnPast.Enabled = true;
				btnPast.ForeColor = SystemColors.ControlText;
			}
			else
			{
				btnPast.Enabled = false;
				btnPast.ForeColor = Color.DarkGray;
			}
		}

		private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the left mouse button pastes.
			if(e.Button == MouseButtons.Left)
			{
				int idx = cmbRmUnitNum.SelectedIndex;
				// Overwrites the selected unit with the copied settings and then redraws.
				// DispCopyButton only enables this button once a copy exists.
				SX2000Data.CurrentDatas.SM.Config.RM[idx].Copy(SX2000Data.CurrentDatas.CopyRM);
				// Reloads all grids from the pasted unit; the name in cmbRmUnitNum is not rebuilt
				// here.
				DispRMData();
			}
		}

		private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				int idx = cmbRmUnitNum.SelectedIndex;
				// With no unit selected there is nothing to copy.
				if(idx < 0)return;
				SX2000Data.RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[idx];
				// Clears any earlier copy buffer before storing a clone of this unit, so later
				// edits here do not change the copy.
				SX2000Data.CurrentDatas.CopyClear();
				SX2000Data.CurrentDatas.CopyRM = (SX2000Data.RMSeries)rm.Clone();
				// Called after storing the copy so the paste button becomes enabled at once.
				DispCopyButton();
			}
		}

		/// <summary>
		/// Only the name row is handled here. It shows the stored name again on leaving, so the
		/// cell and the selector both match the unit's data.
		/// </summary>
		private void exGridRmInfo_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Only row 0, the name, is handled on leaving.
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex == 0 && cmbRmUnitNum.SelectedIndex >= 0 )
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				ConnectUnit cu = rm.Connect;
				SX2000AI ai = SX2000Data.CurrentDatas.SM.Config.AI[cu.UnitNo];

				ExGridCombineCell cc = exGridRmInfo.Rows[e.RowIndex].Cells[0] as ExGridCombineCell;
				// The cell is reset to the stored name, so text the data did not keep is not left
				// on screen.
				cc.Value = rm.Name;
				m_bNoUpdate = true;
				// The flag blocks the handlers while the selector item is replaced with the stored
				// name.
				cmbRmUnitNum.Items[cmbRmUnitNum.SelectedIndex] = rm.Name;
				m_bNoUpdate = false;
			}
		}
		/// <summary>
		/// Puts the stored key name back into the cell on leaving, using the same row mapping as
		/// exGridKey_CellValueChanged. The flag keeps that write from being saved again.
		/// </summary>
		private void exGridKey_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && cmbRmUnitNum.SelectedIndex >= 0 )
			{
				int row = e.RowIndex;
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				String name;
				switch(row)
				{
					case 0:						//外部スイッチ
						name = rm.EmrSWName;
						break;
					case 1:						//キー1
						name = rm.SystemName1;
						break;
					case 2:						//キー2
						name = rm.SystemName2;
						break;
					case 3:						//キー3
						name = rm.SystemName3;
						break;
					default:					//キー１～４０
						// Rows from 4 read entries from 0, the same offset used when the name is
						// written.
						name = rm[row-4];
						break;
				}
				// The flag keeps this refill from being written back through
				// exGridKey_CellValueChanged.
				m_bNoUpdate = true;
				exGridKey.Rows[e.RowIndex].Cells[0].Value = name;
				m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// Re-reads the extension key name from the unit on leaving a cell, so the grid shows what
		/// the data kept rather than what was typed. The index uses the same offset as
		/// DispRM210Data.
		/// </summary>
		private void exGridExt_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(!m_bNoUpdate && e.ColumnIndex == 0 && e.RowIndex >= 0 && cmbRmUnitNum.SelectedIndex >= 0 && cmbRM210.SelectedIndex >= 0)
			{
				RMSeries rm = SX2000Data.CurrentDatas.SM.Config.RM[cmbRmUnitNum.SelectedIndex];
				int extNameBase = 0;
				if(rm.Code == EnumUnit.RM300 || rm.Code == EnumUnit.RM300H)extNameBase = 10;
				// The offset is the same as in DispRM210Data; for example, row 0 of the second
				// extension on an RM300H is entry 1*10+10 = 20.
				int nameIndex = cmbRM210.SelectedIndex * 10 + extNameBase;
				nameIndex = e.RowIndex + nameIndex;

				// The flag keeps the reloaded name from being written back through
				// exGridExt_CellValueChanged.
				m_bNoUpdate = true;
				exGridExt.Rows[e.RowIndex].Cells[0].Value = rm[nameIndex];
				m_bNoUpdate = false;
			}
		}
	}
}
