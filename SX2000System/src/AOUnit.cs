/*
 * Edits one audio output unit at a time from CurrentDatas.SM.Config.AO, picked by index in
 * cmbAOUnitNum. Setup runs in a fixed order: SetLang sets the texts, InitGrid builds the fixed
 * rows and item lists, and DispAOData rebuilds the unit list and selects a unit, which leads to
 * DispAOUnitData filling every grid through the Disp* helpers. Edits flow the other way through
 * the CellValueChanged handlers, which write to the selected SX2000AO and then redraw the cells
 * that depend on the change; an amplifier change, for example, redraws the standby, speaker-line,
 * ATT/EL, PT and COUT cells. The shared flag m_bNoUpdate separates filling the screen from user
 * edits, and every Disp* helper sets it before writing cells and clears it afterwards. The lists
 * m_Amplifier, m_SpVol, m_StbyAmplifier and m_StbySpVol map dropdown indexes to enum values;
 * display code fills them and the handlers read them, so the matching display must have run first.
 * Copy and paste keep a clone of a unit in CurrentDatas.CopyAO.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;

namespace SX2000System
{
	/// <summary>
	/// AOユニット割当のユーザー コントロールです。
	/// </summary>
	public partial class AOUnit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Designer sizes of the seven grids, saved in the constructor. Each grid's FitSizeing call
		/// in InitGrid is given its saved size, and InitGrid runs again each time the control is
		/// shown.
		/// </summary>
		private Size			m_MainSize;
		private Size			m_FuncSize;
		private Size			m_ChSize;
		private Size			m_CinSize;
		private Size			m_CoutSize;
		private Size			m_LocalSize;
		private Size			m_StbySize;

		private System.Windows.Forms.Panel pnTopBar;
		private System.Windows.Forms.GroupBox gBoxType;
		private System.Windows.Forms.RadioButton rdoSX2100AO;
		private System.Windows.Forms.RadioButton rdoSX2000AO;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox gBoxNo;
		private System.Windows.Forms.Button btnAOUnitNumUp;
		private System.Windows.Forms.Button btnAOUnitNumDown;
		private SX2000Ctrl.ExComboBox cmbAOUnitNum;
		private SX2000Ctrl.ExPanel pnlFillWin;
		private System.Windows.Forms.GroupBox gbCtrl;
		private System.Windows.Forms.Label lblCout;
		private SX2000Ctrl.ExGrid exGridCout;
		private System.Windows.Forms.Label lblCin;
		private SX2000Ctrl.ExGrid exGridCin;
		private System.Windows.Forms.GroupBox gbLocal;
		private SX2000Ctrl.ExGrid exGridLocal;
		private SX2000Ctrl.ExGrid exGrid1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox gBoxKey;
		private System.Windows.Forms.Label lblCHKey;
		private SX2000Ctrl.ExGrid exGridCh;
		private System.Windows.Forms.Label lblFKey;
		private SX2000Ctrl.ExGrid exGridFunc;
		private System.Windows.Forms.PictureBox picLine;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone1;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone2;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone3;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone4;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone5;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone6;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone7;
		private SX2000Ctrl.ExGridCombineColumn Column_AO_Zone8;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_CHK_Name;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_FK_Name;
		private SX2000Ctrl.ExGridCombineColumn Column_LI_1;
		private SX2000Ctrl.ExGridCombineColumn Column_LI_2;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_COUT_Name;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_CIN_Name;
		private System.Windows.Forms.GroupBox gbStandby;
		private SX2000Ctrl.ExGrid exGridStby;

		/// <summary>
		/// True while code writes cells. The type radio handler, every CellValueChanged and
		/// CellLeave handler, and exGrid1_CellMouseClick return at once while it is set, so
		/// programmatic writes are never saved back to the unit.
		/// </summary>
		private bool m_bNoUpdate = false;

		/// <summary>
		/// Maps an index in the speaker-line dropdown of exGrid1 row 4 to EnumSpLineVol.
		/// DispSpLineVol fills it and the speaker-line case of exGrid1_CellValueChanged reads it.
		/// </summary>
		private System.Collections.ArrayList m_SpVol = new System.Collections.ArrayList();
		/// <summary>
		/// Same mapping for the standby voltage cell. DispStandbyData fills it only when a standby
		/// amplifier is set, and exGridStby_CellValueChanged reads it for column 1.
		/// </summary>
		private System.Collections.ArrayList m_StbySpVol = new System.Collections.ArrayList();

		/// <summary>
		/// The order here defines the dropdown order of the speaker-line voltage lists; the index
		/// in the list is mapped back to the enum through this array, so the order must match the
		/// get_SpLineVol text entries 0 to 2.
		/// </summary>
		static EnumSpLineVol[] m_arySpVol = { EnumSpLineVol.at70V, EnumSpLineVol.at140V, EnumSpLineVol.at100V_AU20V };

		/// <summary>
		/// Maps an index in the amplifier dropdown of exGrid1 row 3 to EnumAmpModel. DispAmplifier
		/// fills it for each zone it rebuilds, and the amplifier case of exGrid1_CellValueChanged
		/// reads it.
		/// </summary>
		private System.Collections.ArrayList m_Amplifier = new System.Collections.ArrayList();
		/// <summary>
		/// Maps an index in the standby amplifier dropdown to EnumAmpModel: None at index 0, then
		/// models 1 to 4 at indexes 1 to 4. DispStandbyData fills it.
		/// </summary>
		private System.Collections.ArrayList m_StbyAmplifier = new System.Collections.ArrayList();

		/// <summary>
		/// Cursor shown over the row headers of exGrid1 rows 3 and below, where a click copies zone
		/// 1 to the other zones.
		/// </summary>
		private System.Windows.Forms.Cursor m_RightArrow;
		/// <summary>
		/// True only when m_RightArrow came from the native resource, so Dispose knows it must
		/// destroy the handle.
		/// </summary>
		private bool m_bNativeCursor;
		private SX2000Ctrl.RoundButton btnCopy;
		private SX2000Ctrl.RoundButton btnPast;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_STBY_Amp;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_STBY_SpLine;

		/// <summary>
		/// Designer container. It stays null unless components are added to it, which is why
		/// Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The order of steps matters here: the controls must exist before SetLang, the grid sizes
		/// must be saved before InitGrid resizes anything, and the grids must be built before any
		/// unit data is written into their cells.
		/// </summary>
		public unsafe AOUnit()
		{
			IntPtr hInstance;
			IntPtr hIcon;

			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
	
			SetLang();

			// カーソル
			try
			{
				// GetHINSTANCE takes the first module of the assembly that defines this control;
				// LoadCursorW then reads the cursor from that module's resources.
				hInstance = System.Runtime.InteropServices.Marshal.GetHINSTANCE(System.Reflection.Assembly.GetAssembly(this.GetType()).GetModules()[0]);
				// Cursor resource 101 is loaded from this assembly's module. It is shown over the row
				// headers of rows 3 and below.
				hIcon = new IntPtr(User32.LoadCursorW(hInstance.ToInt32(), 101));
				// The Cursor object wraps the native handle. Dispose later passes the same handle
				// to DestroyCursor.
				m_RightArrow = new System.Windows.Forms.Cursor(hIcon);
				m_bNativeCursor = true;
			}
			catch (Exception)
			{
				// Without user32 or the native cursor resource (Mono), a stock arrow pointing
				// right stands in.
				m_RightArrow = Cursors.PanEast;
				m_bNativeCursor = false;
			}

			// デフォルトのサイズを保存しておく
			m_MainSize = this.exGrid1.Size;
			// These sizes are read before InitGrid and before DispAOUnitInfoData, because both of
			// those change grid heights.
			m_FuncSize = this.exGridFunc.Size;
			m_ChSize = this.exGridCh.Size;
			m_CinSize = this.exGridCin.Size;
			m_CoutSize = this.exGridCout.Size;
			m_LocalSize = this.exGridLocal.Size;
			m_StbySize = this.exGridStby.Size;

			// グリッド表示
			InitGrid();

			// AO数分コンボボックスにユニットNoをセット
			this.cmbAOUnitNum.SelectedIndex = 0;

			// The selection made above has already run the Disp* helpers, and each of them leaves
			// the flag cleared. This line makes sure edits are saved from here on.
			m_bNoUpdate = false;
			// Made visible for the layout pass only. DispAOUnitData, reached through DispAOData,
			// shows or hides the group again according to the unit type.
			this.gbStandby.Visible = true;
			this.pnlFillWin.PerformLayout();

			// データ表示
			DispAOData();

			// In read-only mode copy and paste are hidden, so a unit cannot be overwritten.
			this.btnPast.Visible = !SX2000Data.CurrentDatas.ReadOnly;
			// Both buttons follow the same read-only rule as btnPast above.
			this.btnCopy.Visible = !SX2000Data.CurrentDatas.ReadOnly;
		}

		/// <summary> 
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are freed only when disposing is true. On the finalizer path only
			// the base class runs.
			if( disposing )
			{
				// The handle is kept before Dispose so that DestroyCursor can free the native
				// cursor loaded in the constructor. A stock cursor is shared and stays.
				if (m_bNativeCursor)
				{
					IntPtr hIcon = m_RightArrow.Handle;
					m_RightArrow.Dispose();
					User32.DestroyCursor(hIcon.ToInt32());
				}

				if(components != null)
				{
					// Disposes the designer components, if there are any.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 現在の選択ユニットNo.
		/// </summary>
		[Browsable(false)]
		public int CurrentUnitNo
		{
			// Zero-based unit index, or -1 when nothing is selected.
			get{	return (this.cmbAOUnitNum.SelectedIndex);		}
			set
			{
				// The unit list is rebuilt first so the range check below uses the current AO
				// count. A value past the end selects the last unit.
				DispAOData();

				// Only the upper bound is checked. Example with 4 units: 2 selects the third unit
				// and 9 selects index 3. With no units the else branch sets -1, which leaves
				// nothing selected.
				if ((value) < CurrentDatas.SM.Config.AO.Count)
				{
					this.cmbAOUnitNum.SelectedIndex = value;
				}
				else
				{
					this.cmbAOUnitNum.SelectedIndex = CurrentDatas.SM.Config.AO.Count - 1;
				}
			}
		}

		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AOUnit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnTopBar = new System.Windows.Forms.Panel();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.gBoxType = new System.Windows.Forms.GroupBox();
			this.rdoSX2100AO = new System.Windows.Forms.RadioButton();
			this.rdoSX2000AO = new System.Windows.Forms.RadioButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.gBoxNo = new System.Windows.Forms.GroupBox();
			this.cmbAOUnitNum = new SX2000Ctrl.ExComboBox();
			this.btnAOUnitNumUp = new System.Windows.Forms.Button();
			this.btnAOUnitNumDown = new System.Windows.Forms.Button();
			this.pnlFillWin = new SX2000Ctrl.ExPanel();
			this.gbStandby = new System.Windows.Forms.GroupBox();
			this.exGridStby = new SX2000Ctrl.ExGrid();
			this.Column_STBY_Amp = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_STBY_SpLine = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.gBoxKey = new System.Windows.Forms.GroupBox();
			this.lblCHKey = new System.Windows.Forms.Label();
			this.exGridCh = new SX2000Ctrl.ExGrid();
			this.Column_CHK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.lblFKey = new System.Windows.Forms.Label();
			this.exGridFunc = new SX2000Ctrl.ExGrid();
			this.Column_FK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.panel3 = new System.Windows.Forms.Panel();
			this.exGrid1 = new SX2000Ctrl.ExGrid();
			this.Column_AO_Zone1 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone2 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone3 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone4 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone5 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone6 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone7 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_AO_Zone8 = new SX2000Ctrl.ExGridCombineColumn();
			this.gbLocal = new System.Windows.Forms.GroupBox();
			this.exGridLocal = new SX2000Ctrl.ExGrid();
			this.Column_LI_1 = new SX2000Ctrl.ExGridCombineColumn();
			this.Column_LI_2 = new SX2000Ctrl.ExGridCombineColumn();
			this.gbCtrl = new System.Windows.Forms.GroupBox();
			this.lblCout = new System.Windows.Forms.Label();
			this.exGridCout = new SX2000Ctrl.ExGrid();
			this.Column_COUT_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.lblCin = new System.Windows.Forms.Label();
			this.exGridCin = new SX2000Ctrl.ExGrid();
			this.Column_CIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnTopBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.gBoxType.SuspendLayout();
			this.gBoxNo.SuspendLayout();
			this.pnlFillWin.SuspendLayout();
			this.gbStandby.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridStby)).BeginInit();
			this.gBoxKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridFunc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
			this.gbLocal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridLocal)).BeginInit();
			this.gbCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCin)).BeginInit();
			this.SuspendLayout();
			// 
			// pnTopBar
			// 
			this.pnTopBar.Controls.Add(this.btnCopy);
			this.pnTopBar.Controls.Add(this.btnPast);
			this.pnTopBar.Controls.Add(this.picLine);
			this.pnTopBar.Controls.Add(this.gBoxType);
			this.pnTopBar.Controls.Add(this.lblTitle);
			this.pnTopBar.Controls.Add(this.gBoxNo);
			this.pnTopBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTopBar.Location = new System.Drawing.Point(0, 0);
			this.pnTopBar.Name = "pnTopBar";
			this.pnTopBar.Size = new System.Drawing.Size(1006, 55);
			this.pnTopBar.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(763, 12);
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
			this.btnPast.Location = new System.Drawing.Point(666, 12);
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
			this.picLine.Size = new System.Drawing.Size(1006, 1);
			this.picLine.TabIndex = 556;
			this.picLine.TabStop = false;
			// 
			// gBoxType
			// 
			this.gBoxType.Controls.Add(this.rdoSX2100AO);
			this.gBoxType.Controls.Add(this.rdoSX2000AO);
			this.gBoxType.Location = new System.Drawing.Point(202, 6);
			this.gBoxType.Name = "gBoxType";
			this.gBoxType.Size = new System.Drawing.Size(244, 44);
			this.gBoxType.TabIndex = 1;
			this.gBoxType.TabStop = false;
			this.gBoxType.Text = "Type";
			// 
			// rdoSX2100AO
			// 
			this.rdoSX2100AO.Checked = true;
			this.rdoSX2100AO.Location = new System.Drawing.Point(140, 20);
			this.rdoSX2100AO.Name = "rdoSX2100AO";
			this.rdoSX2100AO.Size = new System.Drawing.Size(96, 20);
			this.rdoSX2100AO.TabIndex = 1;
			this.rdoSX2100AO.TabStop = true;
			this.rdoSX2100AO.Text = "SX-2100AO";
			this.rdoSX2100AO.CheckedChanged += new System.EventHandler(this.rdoSX2000AO_CheckedChanged);
			// 
			// rdoSX2000AO
			// 
			this.rdoSX2000AO.Location = new System.Drawing.Point(24, 20);
			this.rdoSX2000AO.Name = "rdoSX2000AO";
			this.rdoSX2000AO.Size = new System.Drawing.Size(104, 20);
			this.rdoSX2000AO.TabIndex = 0;
			this.rdoSX2000AO.TabStop = true;
			this.rdoSX2000AO.Text = "SX-2000AO";
			this.rdoSX2000AO.CheckedChanged += new System.EventHandler(this.rdoSX2000AO_CheckedChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(14, 18);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(187, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Audio Output Unit  1";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gBoxNo
			// 
			this.gBoxNo.Controls.Add(this.cmbAOUnitNum);
			this.gBoxNo.Controls.Add(this.btnAOUnitNumUp);
			this.gBoxNo.Controls.Add(this.btnAOUnitNumDown);
			this.gBoxNo.Location = new System.Drawing.Point(464, 6);
			this.gBoxNo.Name = "gBoxNo";
			this.gBoxNo.Size = new System.Drawing.Size(164, 44);
			this.gBoxNo.TabIndex = 2;
			this.gBoxNo.TabStop = false;
			this.gBoxNo.Text = "Unit Number";
			// 
			// cmbAOUnitNum
			// 
			this.cmbAOUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAOUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAOUnitNum.FormattingEnabled = true;
			this.cmbAOUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbAOUnitNum.Items.AddRange(new object[] {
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
			this.cmbAOUnitNum.Location = new System.Drawing.Point(52, 20);
			this.cmbAOUnitNum.Name = "cmbAOUnitNum";
			this.cmbAOUnitNum.Size = new System.Drawing.Size(56, 20);
			this.cmbAOUnitNum.TabIndex = 1;
			this.cmbAOUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbAOUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbAOUnitNum_SelectedIndexChanged);
			// 
			// btnAOUnitNumUp
			// 
			this.btnAOUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnAOUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnAOUnitNumUp.Image")));
			this.btnAOUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnAOUnitNumUp.Location = new System.Drawing.Point(124, 20);
			this.btnAOUnitNumUp.Name = "btnAOUnitNumUp";
			this.btnAOUnitNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnAOUnitNumUp.TabIndex = 2;
			this.btnAOUnitNumUp.UseVisualStyleBackColor = false;
			this.btnAOUnitNumUp.Click += new System.EventHandler(this.btnAOUnitNumUp_Click);
			// 
			// btnAOUnitNumDown
			// 
			this.btnAOUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnAOUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnAOUnitNumDown.Image")));
			this.btnAOUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnAOUnitNumDown.Location = new System.Drawing.Point(20, 20);
			this.btnAOUnitNumDown.Name = "btnAOUnitNumDown";
			this.btnAOUnitNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnAOUnitNumDown.TabIndex = 0;
			this.btnAOUnitNumDown.UseVisualStyleBackColor = false;
			this.btnAOUnitNumDown.Click += new System.EventHandler(this.btnAOUnitNumDown_Click);
			// 
			// pnlFillWin
			// 
			this.pnlFillWin.AutoScroll = false;
			this.pnlFillWin.Controls.Add(this.gbStandby);
			this.pnlFillWin.Controls.Add(this.gBoxKey);
			this.pnlFillWin.Controls.Add(this.panel3);
			this.pnlFillWin.Controls.Add(this.exGrid1);
			this.pnlFillWin.Controls.Add(this.gbLocal);
			this.pnlFillWin.Controls.Add(this.gbCtrl);
			this.pnlFillWin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFillWin.Location = new System.Drawing.Point(0, 55);
			this.pnlFillWin.Name = "pnlFillWin";
			this.pnlFillWin.Size = new System.Drawing.Size(1006, 676);
			this.pnlFillWin.TabIndex = 1;
			// 
			// gbStandby
			// 
			this.gbStandby.Controls.Add(this.exGridStby);
			this.gbStandby.Location = new System.Drawing.Point(360, 685);
			this.gbStandby.Name = "gbStandby";
			this.gbStandby.Size = new System.Drawing.Size(626, 86);
			this.gbStandby.TabIndex = 4;
			this.gbStandby.TabStop = false;
			this.gbStandby.Text = "Standby amplifer";
			// 
			// exGridStby
			// 
			this.exGridStby.AllowUserToAddRows = false;
			this.exGridStby.AllowUserToDeleteRows = false;
			this.exGridStby.AllowUserToResizeColumns = false;
			this.exGridStby.AllowUserToResizeRows = false;
			this.exGridStby.BackgroundColor = System.Drawing.Color.White;
			this.exGridStby.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridStby.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.exGridStby.ColumnHeadersHeight = 22;
			this.exGridStby.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridStby.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								this.Column_STBY_Amp,
																								this.Column_STBY_SpLine});
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridStby.DefaultCellStyle = dataGridViewCellStyle14;
			this.exGridStby.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridStby.EnableHeadersVisualStyles = false;
			this.exGridStby.GridColor = System.Drawing.Color.Black;
			this.exGridStby.Location = new System.Drawing.Point(58, 18);
			this.exGridStby.Name = "exGridStby";
			this.exGridStby.RowColHeaderTitle = null;
			this.exGridStby.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridStby.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
			this.exGridStby.RowHeadersVisible = false;
			this.exGridStby.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridStby.RowTemplate.Height = 27;
			this.exGridStby.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridStby.Size = new System.Drawing.Size(303, 51);
			this.exGridStby.TabIndex = 0;
			this.exGridStby.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridStby_CellValueChanged);
			// 
			// Column_STBY_Amp
			// 
			this.Column_STBY_Amp.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_STBY_Amp.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_STBY_Amp.HeaderText = "Amplifer model";
			this.Column_STBY_Amp.Name = "Column_STBY_Amp";
			this.Column_STBY_Amp.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.NoView;
			this.Column_STBY_Amp.Width = 150;
			// 
			// Column_STBY_SpLine
			// 
			this.Column_STBY_SpLine.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_STBY_SpLine.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_STBY_SpLine.HeaderText = "Speaker line voltage";
			this.Column_STBY_SpLine.Name = "Column_STBY_SpLine";
			this.Column_STBY_SpLine.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.NoView;
			this.Column_STBY_SpLine.Width = 150;
			// 
			// gBoxKey
			// 
			this.gBoxKey.Controls.Add(this.lblCHKey);
			this.gBoxKey.Controls.Add(this.exGridCh);
			this.gBoxKey.Controls.Add(this.lblFKey);
			this.gBoxKey.Controls.Add(this.exGridFunc);
			this.gBoxKey.Location = new System.Drawing.Point(10, 248);
			this.gBoxKey.Name = "gBoxKey";
			this.gBoxKey.Size = new System.Drawing.Size(334, 453);
			this.gBoxKey.TabIndex = 1;
			this.gBoxKey.TabStop = false;
			this.gBoxKey.Text = "キー名称";
			// 
			// lblCHKey
			// 
			this.lblCHKey.Location = new System.Drawing.Point(21, 180);
			this.lblCHKey.Name = "lblCHKey";
			this.lblCHKey.Size = new System.Drawing.Size(278, 20);
			this.lblCHKey.TabIndex = 2;
			this.lblCHKey.Text = "チャンネルキー";
			this.lblCHKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCh
			// 
			this.exGridCh.AllowUserToAddRows = false;
			this.exGridCh.AllowUserToDeleteRows = false;
			this.exGridCh.AllowUserToResizeColumns = false;
			this.exGridCh.AllowUserToResizeRows = false;
			this.exGridCh.BackgroundColor = System.Drawing.Color.White;
			this.exGridCh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle20.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
			this.exGridCh.ColumnHeadersHeight = 22;
			this.exGridCh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							 this.Column_CHK_Name});
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCh.DefaultCellStyle = dataGridViewCellStyle19;
			this.exGridCh.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCh.EnableHeadersVisualStyles = false;
			this.exGridCh.GridColor = System.Drawing.Color.Black;
			this.exGridCh.Location = new System.Drawing.Point(68, 201);
			this.exGridCh.Name = "exGridCh";
			this.exGridCh.RowColHeaderTitle = null;
			this.exGridCh.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCh.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridCh.RowHeadersWidth = 30;
			this.exGridCh.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCh.RowTemplate.Height = 27;
			this.exGridCh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCh.Size = new System.Drawing.Size(232, 240);
			this.exGridCh.TabIndex = 3;
			this.exGridCh.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCh_CellLeave);
			this.exGridCh.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCh_CellValueChanged);
			// 
			// Column_CHK_Name
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CHK_Name.DefaultCellStyle = dataGridViewCellStyle22;
			this.Column_CHK_Name.HeaderText = "Name";
			this.Column_CHK_Name.MaxByteLength = 32;
			this.Column_CHK_Name.Name = "Column_CHK_Name";
			this.Column_CHK_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CHK_Name.Width = 200;
			// 
			// lblFKey
			// 
			this.lblFKey.Location = new System.Drawing.Point(21, 15);
			this.lblFKey.Name = "lblFKey";
			this.lblFKey.Size = new System.Drawing.Size(279, 20);
			this.lblFKey.TabIndex = 0;
			this.lblFKey.Text = "機能キー";
			this.lblFKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridFunc
			// 
			this.exGridFunc.AllowUserToAddRows = false;
			this.exGridFunc.AllowUserToDeleteRows = false;
			this.exGridFunc.AllowUserToResizeColumns = false;
			this.exGridFunc.AllowUserToResizeRows = false;
			this.exGridFunc.BackgroundColor = System.Drawing.Color.White;
			this.exGridFunc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridFunc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
			this.exGridFunc.ColumnHeadersHeight = 22;
			this.exGridFunc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridFunc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								this.Column_FK_Name});
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle23.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridFunc.DefaultCellStyle = dataGridViewCellStyle23;
			this.exGridFunc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridFunc.EnableHeadersVisualStyles = false;
			this.exGridFunc.GridColor = System.Drawing.Color.Black;
			this.exGridFunc.Location = new System.Drawing.Point(68, 37);
			this.exGridFunc.Name = "exGridFunc";
			this.exGridFunc.RowColHeaderTitle = null;
			this.exGridFunc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle24.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle24.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridFunc.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
			this.exGridFunc.RowHeadersWidth = 30;
			this.exGridFunc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridFunc.RowTemplate.Height = 27;
			this.exGridFunc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridFunc.Size = new System.Drawing.Size(232, 132);
			this.exGridFunc.TabIndex = 1;
			this.exGridFunc.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFunc_CellLeave);
			this.exGridFunc.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFunc_CellValueChanged);
			// 
			// Column_FK_Name
			// 
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_FK_Name.DefaultCellStyle = dataGridViewCellStyle15;
			this.Column_FK_Name.HeaderText = "Name";
			this.Column_FK_Name.MaxByteLength = 32;
			this.Column_FK_Name.Name = "Column_FK_Name";
			this.Column_FK_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_FK_Name.Width = 200;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(786, 777);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 10);
			this.panel3.TabIndex = 5;
			// 
			// exGrid1
			// 
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToResizeColumns = false;
			this.exGrid1.AllowUserToResizeRows = false;
			this.exGrid1.BackgroundColor = System.Drawing.Color.White;
			this.exGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.exGrid1.ColumnHeadersHeight = 22;
			this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							 this.Column_AO_Zone1,
																							 this.Column_AO_Zone2,
																							 this.Column_AO_Zone3,
																							 this.Column_AO_Zone4,
																							 this.Column_AO_Zone5,
																							 this.Column_AO_Zone6,
																							 this.Column_AO_Zone7,
																							 this.Column_AO_Zone8});
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle9;
			this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.GridColor = System.Drawing.Color.Black;
			this.exGrid1.Location = new System.Drawing.Point(10, 19);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.RowColHeaderTitle = null;
			this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.exGrid1.RowHeadersWidth = 94;
			this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid1.RowTemplate.Height = 27;
			this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid1.Size = new System.Drawing.Size(976, 213);
			this.exGrid1.TabIndex = 0;
			this.exGrid1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellMouseLeave);
			this.exGrid1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellMouseEnter);
			this.exGrid1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellValueChanged);
			this.exGrid1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGrid1_CellMouseClick);
			// 
			// Column_AO_Zone1
			// 
			this.Column_AO_Zone1.HeaderText = "Zone 1";
			this.Column_AO_Zone1.Name = "Column_AO_Zone1";
			this.Column_AO_Zone1.Width = 110;
			// 
			// Column_AO_Zone2
			// 
			this.Column_AO_Zone2.HeaderText = "Zone 2";
			this.Column_AO_Zone2.Name = "Column_AO_Zone2";
			this.Column_AO_Zone2.Width = 110;
			// 
			// Column_AO_Zone3
			// 
			this.Column_AO_Zone3.HeaderText = "Zone 3";
			this.Column_AO_Zone3.Name = "Column_AO_Zone3";
			this.Column_AO_Zone3.Width = 110;
			// 
			// Column_AO_Zone4
			// 
			this.Column_AO_Zone4.HeaderText = "Zone 4";
			this.Column_AO_Zone4.Name = "Column_AO_Zone4";
			this.Column_AO_Zone4.Width = 110;
			// 
			// Column_AO_Zone5
			// 
			this.Column_AO_Zone5.HeaderText = "Zone 5";
			this.Column_AO_Zone5.Name = "Column_AO_Zone5";
			this.Column_AO_Zone5.Width = 110;
			// 
			// Column_AO_Zone6
			// 
			this.Column_AO_Zone6.HeaderText = "Zone 6";
			this.Column_AO_Zone6.Name = "Column_AO_Zone6";
			this.Column_AO_Zone6.Width = 110;
			// 
			// Column_AO_Zone7
			// 
			this.Column_AO_Zone7.HeaderText = "Zone 7";
			this.Column_AO_Zone7.Name = "Column_AO_Zone7";
			this.Column_AO_Zone7.Width = 110;
			// 
			// Column_AO_Zone8
			// 
			this.Column_AO_Zone8.HeaderText = "Zone 8";
			this.Column_AO_Zone8.Name = "Column_AO_Zone8";
			this.Column_AO_Zone8.Width = 110;
			// 
			// gbLocal
			// 
			this.gbLocal.Controls.Add(this.exGridLocal);
			this.gbLocal.Location = new System.Drawing.Point(360, 557);
			this.gbLocal.Name = "gbLocal";
			this.gbLocal.Size = new System.Drawing.Size(626, 113);
			this.gbLocal.TabIndex = 3;
			this.gbLocal.TabStop = false;
			this.gbLocal.Text = "Local input";
			// 
			// exGridLocal
			// 
			this.exGridLocal.AllowUserToAddRows = false;
			this.exGridLocal.AllowUserToDeleteRows = false;
			this.exGridLocal.AllowUserToResizeColumns = false;
			this.exGridLocal.AllowUserToResizeRows = false;
			this.exGridLocal.BackgroundColor = System.Drawing.Color.White;
			this.exGridLocal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridLocal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.exGridLocal.ColumnHeadersHeight = 22;
			this.exGridLocal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridLocal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								this.Column_LI_1,
																								this.Column_LI_2});
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridLocal.DefaultCellStyle = dataGridViewCellStyle16;
			this.exGridLocal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridLocal.EnableHeadersVisualStyles = false;
			this.exGridLocal.GridColor = System.Drawing.Color.Black;
			this.exGridLocal.Location = new System.Drawing.Point(58, 18);
			this.exGridLocal.Name = "exGridLocal";
			this.exGridLocal.RowColHeaderTitle = null;
			this.exGridLocal.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridLocal.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
			this.exGridLocal.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridLocal.RowTemplate.Height = 27;
			this.exGridLocal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridLocal.Size = new System.Drawing.Size(432, 213);
			this.exGridLocal.TabIndex = 0;
			this.exGridLocal.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridLocal_CellLeave);
			this.exGridLocal.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridLocal_CellValueChanged);
			// 
			// Column_LI_1
			// 
			this.Column_LI_1.HeaderText = "Local input 1";
			this.Column_LI_1.Name = "Column_LI_1";
			this.Column_LI_1.Width = 165;
			// 
			// Column_LI_2
			// 
			this.Column_LI_2.HeaderText = "Local input 2";
			this.Column_LI_2.Name = "Column_LI_2";
			this.Column_LI_2.Width = 165;
			// 
			// gbCtrl
			// 
			this.gbCtrl.Controls.Add(this.lblCout);
			this.gbCtrl.Controls.Add(this.exGridCout);
			this.gbCtrl.Controls.Add(this.lblCin);
			this.gbCtrl.Controls.Add(this.exGridCin);
			this.gbCtrl.Location = new System.Drawing.Point(360, 248);
			this.gbCtrl.Name = "gbCtrl";
			this.gbCtrl.Size = new System.Drawing.Size(626, 294);
			this.gbCtrl.TabIndex = 2;
			this.gbCtrl.TabStop = false;
			this.gbCtrl.Text = "Control input/output";
			// 
			// lblCout
			// 
			this.lblCout.Location = new System.Drawing.Point(318, 15);
			this.lblCout.Name = "lblCout";
			this.lblCout.Size = new System.Drawing.Size(279, 20);
			this.lblCout.TabIndex = 2;
			this.lblCout.Text = "COUT";
			this.lblCout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCout
			// 
			this.exGridCout.AllowUserToAddRows = false;
			this.exGridCout.AllowUserToDeleteRows = false;
			this.exGridCout.AllowUserToResizeColumns = false;
			this.exGridCout.AllowUserToResizeRows = false;
			this.exGridCout.BackgroundColor = System.Drawing.Color.White;
			this.exGridCout.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGridCout.ColumnHeadersHeight = 22;
			this.exGridCout.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							   this.Column_COUT_Name});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCout.DefaultCellStyle = dataGridViewCellStyle6;
			this.exGridCout.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCout.EnableHeadersVisualStyles = false;
			this.exGridCout.GridColor = System.Drawing.Color.Black;
			this.exGridCout.Location = new System.Drawing.Point(365, 37);
			this.exGridCout.Name = "exGridCout";
			this.exGridCout.RowColHeaderTitle = null;
			this.exGridCout.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCout.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridCout.RowHeadersWidth = 30;
			this.exGridCout.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCout.RowTemplate.Height = 27;
			this.exGridCout.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCout.Size = new System.Drawing.Size(232, 240);
			this.exGridCout.TabIndex = 3;
			this.exGridCout.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCout_CellLeave);
			this.exGridCout.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCout_CellValueChanged);
			// 
			// Column_COUT_Name
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_COUT_Name.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column_COUT_Name.HeaderText = "Name";
			this.Column_COUT_Name.MaxByteLength = 32;
			this.Column_COUT_Name.Name = "Column_COUT_Name";
			this.Column_COUT_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_COUT_Name.Width = 200;
			// 
			// lblCin
			// 
			this.lblCin.Location = new System.Drawing.Point(24, 15);
			this.lblCin.Name = "lblCin";
			this.lblCin.Size = new System.Drawing.Size(266, 20);
			this.lblCin.TabIndex = 0;
			this.lblCin.Text = "CIN";
			this.lblCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCin
			// 
			this.exGridCin.AllowUserToAddRows = false;
			this.exGridCin.AllowUserToDeleteRows = false;
			this.exGridCin.AllowUserToResizeColumns = false;
			this.exGridCin.AllowUserToResizeRows = false;
			this.exGridCin.BackgroundColor = System.Drawing.Color.White;
			this.exGridCin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.exGridCin.ColumnHeadersHeight = 22;
			this.exGridCin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							  this.Column_CIN_Name});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCin.DefaultCellStyle = dataGridViewCellStyle1;
			this.exGridCin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCin.EnableHeadersVisualStyles = false;
			this.exGridCin.GridColor = System.Drawing.Color.Black;
			this.exGridCin.Location = new System.Drawing.Point(58, 37);
			this.exGridCin.Name = "exGridCin";
			this.exGridCin.RowColHeaderTitle = null;
			this.exGridCin.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCin.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.exGridCin.RowHeadersWidth = 30;
			this.exGridCin.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCin.RowTemplate.Height = 27;
			this.exGridCin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCin.Size = new System.Drawing.Size(232, 240);
			this.exGridCin.TabIndex = 1;
			this.exGridCin.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCin_CellLeave);
			this.exGridCin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCin_CellValueChanged);
			// 
			// Column_CIN_Name
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIN_Name.DefaultCellStyle = dataGridViewCellStyle25;
			this.Column_CIN_Name.HeaderText = "Name";
			this.Column_CIN_Name.MaxByteLength = 32;
			this.Column_CIN_Name.Name = "Column_CIN_Name";
			this.Column_CIN_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CIN_Name.Width = 200;
			// 
			// AOUnit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlFillWin);
			this.Controls.Add(this.pnTopBar);
			this.Name = "AOUnit";
			this.Size = new System.Drawing.Size(1006, 731);
			this.pnTopBar.ResumeLayout(false);
			this.pnTopBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.gBoxType.ResumeLayout(false);
			this.gBoxNo.ResumeLayout(false);
			this.pnlFillWin.ResumeLayout(false);
			this.gbStandby.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridStby)).EndInit();
			this.gBoxKey.ResumeLayout(false);
			this.gBoxKey.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridFunc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
			this.gbLocal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridLocal)).EndInit();
			this.gbCtrl.ResumeLayout(false);
			this.gbCtrl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// コントロール表示言語設定
		/// </summary>
		private void SetLang()
		{
			// Every text and font comes from Language.Current. OnVisibleChanged calls this again,
			// so a language switch is picked up the next time the control is shown. DispAOUnitData
			// later overwrites lblTitle.Text and appends the unit number.
			lblTitle.Text = Language.Current.AOUnit.lblTitle.Text;
			lblTitle.Font = Language.Current.AOUnit.lblTitle.Font;
			gBoxType.Text = Language.Current.AOUnit.gBoxType.Text;
			gBoxType.Font = Language.Current.AOUnit.gBoxType.Font;
			gBoxNo.Text = Language.Current.AOUnit.gBoxNo.Text;
			gBoxNo.Font = Language.Current.AOUnit.gBoxNo.Font;
			gBoxKey.Text = Language.Current.AOUnit.gBoxKey.Text;
			gBoxKey.Font = Language.Current.AOUnit.gBoxKey.Font;
			lblFKey.Text = Language.Current.AOUnit.lblFKey.Text;
			lblFKey.Font = Language.Current.AOUnit.lblFKey.Font;
			lblCHKey.Text = Language.Current.AOUnit.lblCHKey.Text;
			lblCHKey.Font = Language.Current.AOUnit.lblCHKey.Font;
			gbCtrl.Text = Language.Current.AOUnit.gbCtrl.Text;
			gbCtrl.Font = Language.Current.AOUnit.gbCtrl.Font;

			lblCin.Text = Language.Current.AOUnit.lblCin.Text;
			lblCin.Font = Language.Current.AOUnit.lblCin.Font;
			
			lblCout.Text = Language.Current.AOUnit.lblCout.Text;
			lblCout.Font = Language.Current.AOUnit.lblCout.Font;
			
			gbLocal.Text = Language.Current.AOUnit.gbLocal.Text;
			gbLocal.Font = Language.Current.AOUnit.gbLocal.Font;

			// The type radio buttons take their texts from the shared Comm section, not from the
			// AOUnit section.
			rdoSX2000AO.Text = Language.Current.Comm.SX2000AO.Text;
			rdoSX2000AO.Font = Language.Current.Comm.SX2000AO.Font;
			rdoSX2100AO.Text = Language.Current.Comm.SX2100AO.Text;
			rdoSX2100AO.Font = Language.Current.Comm.SX2100AO.Font;
			gbStandby.Text = Language.Current.AOUnit.gbStandby.Text;
			gbStandby.Font = Language.Current.AOUnit.gbStandby.Font;
		
			btnCopy.Text = Language.Current.Comm.Copy.Text;
			btnCopy.Font = Language.Current.Comm.Copy.Font;
			btnPast.Text = Language.Current.Comm.Paste.Text;
			btnPast.Font = Language.Current.Comm.Paste.Font;
		}

		/// <summary>
		/// グリッド初期化
		/// </summary>
		private void InitGrid()
		{
			// The read-only state is read once and applied to every editable cell and grid built
			// below.
			bool bReadOnly = CurrentDatas.ReadOnly;

			// Declared outside the blocks because it is reused across exGrid1, the standby block
			// and exGridLocal.
			SX2000Ctrl.ExGridCombineCell cbncell = null;

			// AO割当
			{
				// The font of text entry 0 is used for the whole grid.
				exGrid1.Font = Language.Current.AOUnit.get_GridAO(0).Font;
				// Rows are fixed: 0 zone name, 1 gain, 2 BGM offset, 3 amplifier, 4 speaker-line
				// voltage, 5 ATT, 6 EL, 7 PT. The handlers and the Disp* methods use these
				// indexes.
				exGrid1.RowCount = 8;

				// Each of the eight rows gets its header text from the grid text entry with the
				// same index.
				for (int lp1 = 0; lp1 < 8; lp1++)
				{
					exGrid1.Rows[lp1].HeaderCell.Value = Language.Current.AOUnit.get_GridAO(lp1).Text;
				}

				// One column per zone. The grid has eight zone columns, so ZONE_MAX must not
				// exceed 8 or Cells[lp1] goes out of range.
				for (int lp1 = 0; lp1 < SX2000DEF.ZONE_MAX; lp1++)
				{
					// 守備範囲
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[0].Cells[lp1]));
					// Zone names wrap within the cell and are always read-only, whatever the
					// read-only mode. DispAOUnitInfoData fills them from the unit.
					cbncell.Style.WrapMode = DataGridViewTriState.True;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					cbncell.ReadOnly = true;

					// ボリューム
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[1].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();

					// Builds 71 items: 0 down to -69, then the infinite text at index 70, so an
					// item's index is minus its dB value. DispAOUnitInfoData replaces this list
					// for each zone through SetVolumeItems.
					for (int lp2 = 0; lp2 >= -69; lp2--)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}

					cbncell.Items.Add(Language.Current.Comm.Infinite.Text);

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}


					// BGMオフセット
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[2].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();

					for (int lp2 = 0; lp2 >= -69; lp2--)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}

					cbncell.Items.Add(Language.Current.Comm.Infinite.Text);

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
			

					//アンプ
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[3].Cells[lp1]));
					// No items are added here. DispAmplifier fills this list per zone, because its
					// content depends on the unit type.
					cbncell.CtrlType = EnumExGridCtrlType.Combo;

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}

					// スピーカライン電圧
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[4].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();

					// Three voltage texts. Their order must match m_arySpVol, because the dropdown
					// index is mapped back to the enum through that array.
					for (int lp2 = 0; lp2 < 3; lp2++)
					{
						cbncell.Items.Add(Language.Current.AOUnit.get_SpLineVol(lp2).Text);
					}

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}

					// AT
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[5].Cells[lp1]));
					// The cell value is compared with (int)EnumSwOnOff.ON and set from
					// EnumSwOnOff, so the item at each index must be the text for the enum value
					// with that number.
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();
					cbncell.Items.Add(Language.Current.AOUnit.get_ATT(0).Text);
					cbncell.Items.Add(Language.Current.AOUnit.get_ATT(1).Text);

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}

					// EL
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[6].Cells[lp1]));
					// Two EL items, laid out the same way as ATT: the item index is the
					// EnumSwOnOff value.
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();
					cbncell.Items.Add(Language.Current.AOUnit.get_EL(0).Text);
					cbncell.Items.Add(Language.Current.AOUnit.get_EL(1).Text);

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}

					// PT
					cbncell = ((ExGridCombineCell)(exGrid1.Rows[7].Cells[lp1]));
					// Two PT items with the same index-to-EnumSwOnOff layout. The PT row is shown
					// only for an SX-2000AO.
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.Items.Clear();
					cbncell.Items.Add(Language.Current.AOUnit.get_PT(0).Text);
					cbncell.Items.Add(Language.Current.AOUnit.get_PT(1).Text);

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}

				// Sets the read-only state for the whole grid, on top of the per-cell flags set
				// above.
				exGrid1.ReadOnly = bReadOnly;

				exGrid1.FitSizeing(m_MainSize);
			}

			// 機能キー
			{
				// Function key names: one text column, one row per key, with 1-based row headers.
				exGridFunc.Font = Language.Current.AOUnit.GridFKey.Font;

				// 行数
				exGridFunc.RowCount = SX2000DEF.AOFUNCKEY_MAX;

				exGridFunc.Columns[0].HeaderText = Language.Current.AOUnit.GridFKey.Text;

				for (int lp1 = 0; lp1 < SX2000DEF.AOFUNCKEY_MAX; lp1++)
				{
					// Row headers are numbered from 1; row 0 shows "1".
					exGridFunc.Rows[lp1].HeaderCell.Value = string.Format("{0}", lp1 + 1);
				}

				// グリッドにデータをセット
				exGridFunc.ReadOnly = bReadOnly;

				// Fitted against the designer size saved in the constructor.
				exGridFunc.FitSizeing(m_FuncSize);
			}

			// チャンネルキー
			{
				exGridCh.Font = Language.Current.AOUnit.GridCHKey.Font;
				
				// 行数
				exGridCh.RowCount = SX2000DEF.AOCHKEY_MAX;

				exGridCh.Columns[0].HeaderText = Language.Current.AOUnit.GridCHKey.Text;

				for (int lp1 = 0; lp1 < SX2000DEF.AOCHKEY_MAX; lp1++)
				{
					exGridCh.Rows[lp1].HeaderCell.Value = string.Format("{0}", lp1 + 1);
				}

				// グリッドにデータをセット
				exGridCh.ReadOnly = bReadOnly;

				// Fitted against the channel grid's saved designer size, in the same way.
				exGridCh.FitSizeing(m_ChSize);
			}

			// CIN名称
			{
				// Both CIN and COUT have AOCTRL_MAX rows. DispCOutData treats a COUT row index as
				// a zone index.
				exGridCin.Font = Language.Current.AOUnit.GridCin.Font;

				// 行数
				exGridCin.RowCount = SX2000DEF.AOCTRL_MAX;

				exGridCin.Columns[0].HeaderText = Language.Current.AOUnit.GridCin.Text;

				for (int lp1 = 0; lp1 < SX2000DEF.AOCTRL_MAX; lp1++)
				{
					exGridCin.Rows[lp1].HeaderCell.Value = string.Format("{0}", lp1 + 1);
				}

				// グリッドにデータをセット
				exGridCin.ReadOnly = bReadOnly;

				exGridCin.FitSizeing(m_CinSize);
			}

			// COUT名称
			{
				exGridCout.Font = Language.Current.AOUnit.GridCout.Font;

				// 行数
				exGridCout.RowCount = SX2000DEF.AOCTRL_MAX;

				exGridCout.Columns[0].HeaderText = Language.Current.AOUnit.GridCout.Text;

				for (int lp1 = 0; lp1 < SX2000DEF.AOCTRL_MAX; lp1++)
				{
					exGridCout.Rows[lp1].HeaderCell.Value = string.Format("{0}", lp1 + 1);
				}

				// グリッドにデータをセット
				exGridCout.ReadOnly = bReadOnly;

				exGridCout.FitSizeing(m_CoutSize);
			}

			// スタンバイアンプ設定
			{
				// The standby grid uses the COUT grid's font.
				exGridStby.Font = Language.Current.AOUnit.GridCout.Font;

				// 行数
				exGridStby.RowCount = 1;

				// The indexer on Language.Current.AOUnit supplies the two column headings.
				exGridStby.Columns[0].HeaderText = Language.Current.AOUnit[0].Text;
				exGridStby.Columns[1].HeaderText = Language.Current.AOUnit[1].Text;

				ExGridExComboBoxCell excmbcell;

				excmbcell = ((ExGridExComboBoxCell)(exGridStby.Rows[0].Cells[0]));

				excmbcell.Items.Clear();

				// Amplifier texts 0 to 4. DispStandbyData rebuilds this list in the same order
				// each time it runs.
				for (int lp1 = 0; lp1 < 5; lp1++)
				{
					excmbcell.Items.Add(Language.Current.AOUnit.get_AmpModel(lp1).Text);
				}

				// cbncell still refers to the last zone cell of exGrid1 from the loop above, not
				// to a standby cell.
				cbncell.ReadOnly = bReadOnly;

				if (bReadOnly)
				{
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}


				excmbcell = ((ExGridExComboBoxCell)(exGridStby.Rows[0].Cells[1]));

				excmbcell.Items.Clear();
				for (int lp1 = 0; lp1 < 3; lp1++)
				{
					excmbcell.Items.Add(Language.Current.AOUnit.get_SpLineVol(lp1).Text);
				}

				// SimpleLabel is the read-only look of the voltage cell. DispStandbyData locks the
				// cell whenever there is no standby amplifier.
				excmbcell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;

				cbncell.ReadOnly = bReadOnly;

				if (bReadOnly)
				{
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}
				
				// グリッドにデータをセット
				exGridStby.ReadOnly = bReadOnly;

				// Fitted against the standby grid's saved designer size.
				exGridStby.FitSizeing(m_StbySize);
			}

			// ローカル入力
			{
				// The local input grid also borrows the COUT grid's font.
				exGridLocal.Font = Language.Current.AOUnit.GridCout.Font;


				// 行数
				exGridLocal.RowCount = 7;

				// Local text entry 7 is the column title; "1" and "2" are appended to it, giving
				// the titles of inputs 1 and 2.
				exGridLocal.Columns[0].HeaderText = string.Format("{0}1", Language.Current.AOUnit.get_GridLocal(7).Text);
				exGridLocal.Columns[1].HeaderText = string.Format("{0}2", Language.Current.AOUnit.get_GridLocal(7).Text);

				// Row headers come from local text entries 0 to 6, one for each of the seven rows.
				for (int lp1 = 0; lp1 < exGridLocal.RowCount; lp1++)
				{
					exGridLocal.Rows[lp1].HeaderCell.Value = Language.Current.AOUnit.get_GridLocal(lp1).Text;
				}

				// One column per local input. The grid has two columns, so AOLOCALINPUT_MAX must
				// not exceed 2.
				for (int lp1 = 0; lp1 < SX2000DEF.AOLOCALINPUT_MAX; lp1++)
				{
					// タイプ
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[0].Cells[lp1]));
					// Row 0 holds the name, whatever the comment above says: DispLocalInputData
					// writes inp.Name into this row, and exGridLocal_CellValueChanged saves row 0
					// to inp.Name. Input is limited to NAME_MAXLEN bytes.
					cbncell.CtrlType = EnumExGridCtrlType.TextBox;
					cbncell.MaxByteLength = SX2000DEF.NAME_MAXLEN;
					cbncell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					cbncell.ReadOnly = bReadOnly;

					if (bReadOnly)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}

					// 名称
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[1].Cells[lp1]));
					// Row 1 receives the input type as a number from DispLocalInputData and is
					// always read-only.
					cbncell.CtrlType = EnumExGridCtrlType.TextBox;
					cbncell.ReadOnly = true;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;

					// 初期ボリューム
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[2].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
					cbncell.Items.Clear();

					// Builds the same 71 items as the zone volume list, so the index is minus the
					// dB value: -12 dB sits at index 12, which is what DispLocalInputData
					// computes.
					for (int lp2 = 0; lp2 >= -69; lp2--)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}

					cbncell.Items.Add(Language.Current.Comm.Infinite.Text);

					// フェードチェック
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[3].Cells[lp1]));
					// A checkbox cell. DispLocalInputFadeData writes a bool into it, and the
					// handler casts the value back to bool.
					cbncell.CtrlType = EnumExGridCtrlType.Check;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;

					// Hold
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[4].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
					cbncell.Items.Clear();

					// Items 0 to 6, so an item's index equals the stored fade time. The handler
					// casts the index straight to EnumFadeTime.
					for (int lp2 = 0; lp2 <= 6; lp2++)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}
						
					// Inタイム
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[5].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
					cbncell.Items.Clear();

					for (int lp2 = 0; lp2 <= 6; lp2++)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}

					// Depth
					cbncell = ((ExGridCombineCell)(exGridLocal.Rows[6].Cells[lp1]));
					cbncell.CtrlType = EnumExGridCtrlType.Combo;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
					cbncell.Items.Clear();

					// Depth starts at -1: items -1 to -40 sit at indexes 0 to 39 and the infinite
					// text at index 40. DispLocalInputFadeData computes the index as -1 - dB, so
					// -25 goes to 24 and -70 goes to 40.
					for (int lp2 = -1; lp2 >= -40; lp2--)
					{
						cbncell.Items.Add(string.Format("{0}", lp2));
					}

					cbncell.Items.Add(Language.Current.Comm.Infinite.Text);
				}

				// Row 1 (type) and rows 3 to 6 (fade settings) are filled but kept hidden; only
				// the name and the initial volume are shown.
				exGridLocal.Rows[1].Visible = false;
				exGridLocal.Rows[3].Visible = false;
				exGridLocal.Rows[4].Visible = false;
				exGridLocal.Rows[5].Visible = false;
				exGridLocal.Rows[6].Visible = false;

				// Only rows 0 and 2 stay visible, so the height is 2 rows plus the header plus 2
				// for the border: 27 * 2 + 22 + 2 = 78.
				int high =	exGridLocal.RowTemplate.Height * 2;
				exGridLocal.Height = high + exGridLocal.ColumnHeadersHeight + 2;


				// FitSizeing runs after the height has been reduced to the two visible rows.
				exGridLocal.FitSizeing(m_LocalSize);
			}
		}

		/// <summary>
		/// AO入出力データ表示
		/// </summary>
		private void DispAOData()
		{
			// 現在の選択位置を保存
			int old_val = this.cmbAOUnitNum.SelectedIndex;

			// AO数分コンボボックスにユニットNoをセット
			int cnt = CurrentDatas.SM.Config.AO.Count;

			// Clearing the items resets SelectedIndex to -1; setting it again raises
			// SelectedIndexChanged, which redraws the unit.
			this.cmbAOUnitNum.Items.Clear();

			// One entry per unit, numbered from 1: with three units the texts are "1", "2" and
			// "3".
			for (int i = 0;i < cnt;++i)
			{
				int new_val = i + 1;
				this.cmbAOUnitNum.Items.Add(string.Format("{0}", new_val));
			}

			// If the unit count has shrunk below the old selection, the selection goes back to the
			// first unit.
			if (old_val >= CurrentDatas.SM.Config.AO.Count)
			{
				// Example: unit 5 was selected (index 4) and only 3 units remain, so the selection
				// goes to index 0.
				this.cmbAOUnitNum.SelectedIndex = 0;
			}
			else
			{
				// An old value of -1 stays -1, which leaves no unit selected. DispAOUnitData then
				// returns early.
				this.cmbAOUnitNum.SelectedIndex = old_val;
			}

		}

		/// <summary>
		/// AOユニット情報表示
		/// </summary>
		private void DispAOUnitData()
		{
			// With no selection there is no unit to show. This guard lets DispAOData clear the
			// list safely.
			if (this.cmbAOUnitNum.SelectedIndex == -1)	return;

			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// m_bNoUpdate stops the CellValueChanged and CheckedChanged handlers from writing back
			// to the unit while the screen is being filled. Every block that sets cell values must
			// set it first and clear it afterwards.
			m_bNoUpdate = true;

			// タイトル
			ConnectUnit cu = ao.Connect;
			// The number in the title comes from ao.Connect.UnitNo + 1, not from the combo index,
			// so it can differ from the number shown in the combo box.
			lblTitle.Text = string.Format("{0} {1}", Language.Current.AOUnit.lblTitle.Text, cu.UnitNo + 1);

			// タイプ
			if (ao.AOClass == EnumAOClass.SX2000AO)
			{
				// Checking a radio button raises CheckedChanged. The flag set above makes
				// rdoSX2000AO_CheckedChanged return, so showing the unit type does not write the
				// type back or redraw the grids.
				rdoSX2000AO.Checked = true;
			}
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				rdoSX2100AO.Checked = true;
			}

			// The flag is cleared here because DispAOUnitInfoData and the Disp* helpers set and
			// clear it themselves.
			m_bNoUpdate = false;

			// 入出力情報表示
			DispAOUnitInfoData();

			// The flag is set again for the name grids below, which are written directly rather
			// than through a helper.
			m_bNoUpdate = true;

			// 機能キー
			for (int lp1 = 0; lp1 < SX2000DEF.AOFUNCKEY_MAX; lp1++)
			{
				((ExGridExTextBoxCell)(exGridFunc.Rows[lp1].Cells[0])).Value = ao.get_FuncKeyNames(lp1);
			}

			// グリッドにデータをセット
			exGridFunc.Invalidate();

			// チャンネルキー
			for (int lp1 = 0; lp1 < SX2000DEF.AOCHKEY_MAX; lp1++)
			{
				((ExGridExTextBoxCell)(exGridCh.Rows[lp1].Cells[0])).Value = ao.get_CHKeyNames(lp1);
			}

			// グリッドにデータをセット
			exGridCh.Invalidate();

			// CIN名称
			for (int lp1 = 0; lp1 < SX2000DEF.AOCTRL_MAX; lp1++)
			{
				((ExGridExTextBoxCell)(exGridCin.Rows[lp1].Cells[0])).Value = ao.get_CInNames(lp1);
			}

			// グリッドにデータをセット
			exGridCin.Invalidate();

			// Cleared before DispCOutData, which sets and clears the flag itself.
			m_bNoUpdate = false;

			// COUT名称
			DispCOutData(-1);

			// スタンバイ情報表示
			if (ao.AOClass == EnumAOClass.SX2100AO
				&& CurrentDatas.SM.Basic.CommonSurv == 1)
			{
				// Standby settings are shown only for an SX-2100AO while the common surveillance
				// setting is 1.
				DispStandbyData();
				this.gbStandby.Visible = true;
			}
			else
			{
				this.gbStandby.Visible = false;
			}

			// ローカル入力情報表示
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				// Local inputs exist only on an SX-2100AO. For other types the group is hidden and
				// its cells are not refreshed.
				DispLocalInputData();
				this.gbLocal.Visible = true;
			}
			else
			{
				this.gbLocal.Visible = false;
			}
		}

		/// <summary>
		/// AOユニット情報表示
		/// </summary>
		private void DispAOUnitInfoData()
		{
			// AOユニット割当
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			for (int lp1 = 0; lp1 < SX2000DEF.ZONE_MAX; lp1++)
			{
				// The helper methods called below clear the flag at their end, so it is set again
				// on each pass of the loop.
				m_bNoUpdate = true;

				((ExGridCombineCell)(exGrid1.Rows[0].Cells[lp1])).Value = ao.get_ZoneNames(lp1);

				// Rows 1 and 2 limit each other: the gain list is built from the stored offset,
				// and the offset list from the stored gain.
				ExGridCombineCell cbncell;

				// BGM入力1初期ゲイン
				cbncell = ((ExGridCombineCell)(exGrid1.Rows[1].Cells[lp1]));
				//入力ゲインが選択可能か
				int selected = SetVolumeItems((sbyte)ao.get_BgmOffsets(lp1), (sbyte)ao.get_InitGains(lp1), cbncell);
				// The value is an item index. Example: offset -10 gives a gain list from 0 to -60,
				// and a stored gain of -20 selects index 20.
				cbncell.Value = selected;

				// BGM入力1オフセット
				cbncell = ((ExGridCombineCell)(exGrid1.Rows[2].Cells[lp1]));
				//BGM入力1オフセットが選択可能か
				selected = SetVolumeItems((sbyte)ao.get_InitGains(lp1), (sbyte)ao.get_BgmOffsets(lp1), cbncell);
				// Mirror of the step above. Example: gain -20 gives an offset list from 0 to -50,
				// so their sum stays at or above -70.
				cbncell.Value = selected;

				// Cleared before the helpers, because each of them sets and clears the flag around
				// its own writes.
				m_bNoUpdate = false;

				//アンプ割当
				DispAmplifier(lp1);

				// SpLine設定
				DispSpLineVol(lp1);

				// AT設定
				DispATTEL(lp1);

				// PT設定
				DispPT(lp1);
			}

			// An SX-2100AO shows rows 4 to 6 and hides PT, so 7 visible rows; an SX-2000AO shows
			// rows 0 to 3 and 7, so 5. The grid height is RowTemplate.Height times the row count
			// plus the header height plus 2 for the border, e.g. 27 * 7 + 22 + 2 = 213.
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				exGrid1.Rows[4].Visible = true;
				exGrid1.Rows[5].Visible = true;
				exGrid1.Rows[6].Visible = true;

				exGrid1.Rows[7].Visible = false;

				int high = exGrid1.RowTemplate.Height * 7;
				exGrid1.Height = high + exGrid1.ColumnHeadersHeight + 2;
			}
			else
			{
				exGrid1.Rows[4].Visible = false;
				exGrid1.Rows[5].Visible = false;
				exGrid1.Rows[6].Visible = false;

				exGrid1.Rows[7].Visible = true;

				int high = exGrid1.RowTemplate.Height * 5;
				exGrid1.Height = high + exGrid1.ColumnHeadersHeight + 2;
			}
			
			// Repaints the whole grid after the per-zone updates and the row visibility changes.
			exGrid1.Invalidate();
		}

		//入力ゲインが選択可能かの判定
		private int SetVolumeItems(sbyte otherLevel, sbyte level, ExGridCombineCell cbncell)
		{
			// The list is rebuilt on every call, so any stale items from another unit or zone are
			// dropped.
			cbncell.Items.Clear();

			int ret = 0; //初めのものを選択
			// The last item is at index st and reads as infinite only when st reaches -70.
			// Example: otherLevel 0 gives st = -70 and 71 items (0 to -69, then infinite); otherLevel -10
			// gives st = -60 and 61 items, so the gain and the offset together never go below -70.
			int st = -70 - otherLevel;
			//表示入力ゲインの選択
			for (int index = 0; index >= st; index--)
			{
				// The step at -70 gets the infinite text instead of a number, so the infinite item
				// appears only when the list reaches that far.
				if (-70 == index)
				{
					cbncell.Items.Add(Language.Current.Comm.Infinite.Text);
				}
				else
				{
					cbncell.Items.Add(string.Format("{0}", index));
				}

				if (index == level)
				{
					// The list starts at 0 and steps down by 1, so the position equals minus the
					// level: a level of -20 gives 20. A level outside the list leaves 0.
					ret = cbncell.Items.Count - 1;
				}
			}

			return ret;
		}

		// アンプモデル ドロップダウンリスト表示
		private void DispAmplifier(int zone)
		{
			// zone -1 rebuilds every zone's list; any other value rebuilds only that zone's
			// column.
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			m_bNoUpdate = true;

			for (int lp1 = 0; lp1 < SX2000DEF.ZONE_MAX; lp1++)
			{
				if (zone == -1 || zone == lp1)
				{
					ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[3].Cells[lp1];

					cbncell.Items.Clear();

					int DropDown = 0;
					// Cleared for each zone rebuilt, so the mapping always matches the last list
					// built.
					m_Amplifier.Clear();

					int amp_max;
					if (ao.AOClass != EnumAOClass.SX2100AO)
					{
						// An SX-2000AO offers two entries (None and model 1); an SX-2100AO offers
						// five (models 0 to 4).
						amp_max = 1;
					}
					else
					{
						amp_max = 4;
					}

					// An SX-2000AO gets only models 0 to 1, shown with the text entries offset by
					// 5; an SX-2100AO gets models 0 to 4. The stored model number is the loop
					// value, not the text index.
					for (int lp2 = (int)EnumAmpModel.None; lp2 <= amp_max; lp2++)
					{
						// SX-2100AO
						if (ao.AOClass == EnumAOClass.SX2100AO)
						{
							cbncell.Items.Add(Language.Current.AOUnit.get_AmpModel(lp2).Text);		// ドロップダウンリストにアンプモデル追加
						}
						// SX-2000AO
						else
						{
							cbncell.Items.Add(Language.Current.AOUnit.get_AmpModel(lp2 + 5).Text);	// ドロップダウンリストにアンプモデル追加
						}

						byte index = (byte)lp2;
						m_Amplifier.Add((EnumAmpModel)index);

						// A stored model that is not in the list leaves DropDown at 0. For
						// example, model 3 on an SX-2000AO is shown as the first item, and the
						// stored value is not changed here.
						if ((byte)ao.get_Amplifier(lp1) == index)	// 「ユニット守備範囲 No.X」アンプモデルの入力値
						{
							DropDown = cbncell.Items.Count - 1;	// ドロップダウン位置を保存
						}

					}

					// The cell value is the dropdown position, not the model number.
					cbncell.Value = DropDown;		// ドロップダウンスイッチ
				}

				// InvalidateCell takes (column, row), so lp1 is the zone column here.
				exGrid1.InvalidateCell(lp1, 3);
			}

			// Ends the edit and reloads it, so an open dropdown editor shows the rebuilt list and
			// value.
			exGrid1.RefreshEdit();

			m_bNoUpdate = false;
		}

		// アンプモデル/入力切替SW 制御設定
		private void DispSpLineVol(int zone)
		{
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// Nothing is filled for an SX-2000AO; row 4 is hidden for that type.
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				for (int lp1 = 0; lp1 < SX2000DEF.ZONE_MAX; lp1++)
				{
					if (zone == -1 || zone == lp1)
					{
						ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[4].Cells[lp1];

						cbncell.Items.Clear();			// ドロップダウンリストのクリア

						m_SpVol.Clear();

						int curDropDown = 0;

						for (int i = 0; i < 3; ++i)
						{
							cbncell.Items.Add(Language.Current.AOUnit.get_SpLineVol(i).Text);	// ドロップダウンリストにSpLine追加

							// The mapping is filled in step with the items, so m_SpVol[i] is the
							// voltage of item i.
							m_SpVol.Add(m_arySpVol[i]);

							EnumSpLineVol SpVol = m_arySpVol[i];

							// A stored voltage that is not in the array leaves position 0
							// selected.
							if (ao.get_SpLineVol(lp1) == SpVol)	// 「ユニット守備範囲 No.X」SpLine電圧の入力値
							{
								curDropDown = cbncell.Items.Count - 1;	// ドロップダウン位置を保存
							}
						}

						cbncell.Value = curDropDown;		// ドロップダウンスイッチ

						// 直スピ使用
						if (ao.get_Amplifier(lp1) != EnumAmpModel.None)
						{
							// The voltage can be edited only when the zone has an amplifier; it
							// then follows the read-only mode.
							cbncell.ReadOnly = ro;
							if (ro)
							{
								cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
							}
						}
						// 直スピ未使用
						else
						{
							//直スピ未使用ならば
							cbncell.ReadOnly = true;
							// Without an amplifier the cell is locked and shown as a plain label.
							// The stored voltage is kept.
							cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
						}
					}
					exGrid1.InvalidateCell(lp1, 4);
				}
			}

			if (exGrid1.CurrentCell != null && exGrid1.CurrentCell.ColumnIndex == 4)
			{
				if (zone == -1 || exGrid1.CurrentCell.RowIndex == zone)
				{
					exGrid1.RefreshEdit();
				}
			}

			// Cleared at the end, so any handler raised after this point saves its change.
			m_bNoUpdate = false;
		}

		// アンプモデル/ATT/EL 制御設定
		private void DispATTEL(int zone)
		{
			// *************************************
			// ***         ATT表示処理           ***
			// *************************************
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// Both the ATT and EL parts index Cells[zone] directly, so zone must be a real zone
			// index, not -1.
			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// ATT and EL rows are filled only for an SX-2100AO, the type that shows them.
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				int curDropDown;

				// ATT ON?
				if (ZoneBits.IsON(ao.ATT, zone) == false)
				{
					// ドロップダウン：OFF位置を保存
					curDropDown = (int)EnumSwOnOff.OFF;
				}
				else
				{
					// ドロップダウン：ON位置を保存
					curDropDown = (int)EnumSwOnOff.ON;
				}

				ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[5].Cells[zone];
				// ATT can be switched only when the common emergency or common surveillance
				// setting is on and the zone has an amplifier; otherwise it is shown as OFF. The
				// OFF is not written back to ao.ATT.
				if (CurrentDatas.SM.Basic.CommonEmer == 1
					|| CurrentDatas.SM.Basic.CommonSurv == 1)
				{
					//アンプ使用
					if (ao.get_Amplifier(zone) != EnumAmpModel.None)
					{
						// The cell shows the stored ATT bit and follows the read-only mode.
						cbncell.Value = curDropDown;	// ドロップダウンスイッチ
						cbncell.ReadOnly = ro;
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
					else
					{
						// No amplifier means ATT is fixed to OFF on screen. The bit in ao.ATT is
						// left as it is.
						cbncell.Value = (int)EnumSwOnOff.OFF;	// OFF固定
						cbncell.ReadOnly = true;
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
					}
				}
				else
				{
					cbncell.Value = (int)EnumSwOnOff.OFF;	// OFF固定
					cbncell.ReadOnly = true;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
				}

				// Arguments are (column, row): the zone column of the ATT row 5.
				exGrid1.InvalidateCell(zone, 5);
			}

			// *************************************
			// ***         EL表示処理            ***
			// *************************************
			if (ao.AOClass == EnumAOClass.SX2100AO)
			{
				int curDropDown;

				// EL ON?
				if (ZoneBits.IsON(ao.EL, zone) == false)
				{
					// ドロップダウン：OFF位置を保存
					curDropDown = (int)EnumSwOnOff.OFF;
				}
				else
				{
					// ドロップダウン：ON位置を保存
					curDropDown = (int)EnumSwOnOff.ON;
				}

				ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[6].Cells[zone];

				// EL needs its own condition, which is stricter than the one for ATT: common
				// emergency alone is not enough.
				cbncell.Value = curDropDown;	// ドロップダウンスイッチ

				// EL needs both common surveillance and an amplifier.
				if (CurrentDatas.SM.Basic.CommonSurv == 1
					&& ao.get_Amplifier(zone) != EnumAmpModel.None)
				{
					//録音案内時のみON／OFF可能
					cbncell.Value = curDropDown;
					cbncell.ReadOnly = ro;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}
				else
				{
					// Shown as OFF and locked. The bit in ao.EL is not changed.
					cbncell.Value = (int)EnumSwOnOff.OFF;	// OFF固定
					cbncell.ReadOnly = true;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
				}

				exGrid1.InvalidateCell(zone, 6);
			}

			// *************************************
			// ***     ATT, EL COUT表示処理      ***
			// *************************************
			if (exGrid1.CurrentCell != null)
			{
				if (exGrid1.CurrentCell.ColumnIndex == 5
					|| exGrid1.CurrentCell.ColumnIndex == 6)
				{
					if (zone == -1 || exGrid1.CurrentCell.RowIndex == zone)
					{
						exGrid1.RefreshEdit();
					}
				}
			}

			m_bNoUpdate = false;
		}

		// アンプモデル/PT 制御設定
		private void DispPT(int zone)
		{
			// Same precondition as DispATTEL: zone must be a real zone index.
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// PT exists only on an SX-2000AO, and row 7 is hidden for other types.
			if (ao.AOClass == EnumAOClass.SX2000AO)
			{
				int curDropDown;

				// PT ON?
				if (ZoneBits.IsON(ao.PT, zone) == false)
				{
					// ドロップダウン：OFF位置を保存
					curDropDown = (int)EnumSwOnOff.OFF;
				}
				else
				{
					// ドロップダウン：ON位置を保存
					curDropDown = (int)EnumSwOnOff.ON;
				}

				ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[7].Cells[zone];

				if (CurrentDatas.SM.Basic.CommonSurv == 1
					&& ao.get_Amplifier(zone) != EnumAmpModel.None)
				{
					//録音案内時のみON／OFF可能
					cbncell.Value = curDropDown;
					cbncell.ReadOnly = ro;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}
				else
				{
					// Shown as OFF and locked. The bit in ao.PT is not changed.
					cbncell.Value = (int)EnumSwOnOff.OFF;	// OFF固定
					cbncell.ReadOnly = true;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
				}

				// Repaints the zone column of the PT row 7.
				exGrid1.InvalidateCell(zone, 7);
			}

			if (exGrid1.CurrentCell != null && exGrid1.CurrentCell.ColumnIndex == 7)
			{
				if (zone == -1 || exGrid1.CurrentCell.RowIndex == zone)
				{
					exGrid1.RefreshEdit();
				}
			}

			m_bNoUpdate = false;
		}

		/// <summary>
		/// COUT情報表示
		/// </summary>
		private void DispCOutData(int zone)
		{
			// zone -1 refreshes every COUT row; any other value refreshes only the COUT row with
			// that index.
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// COUT名称
			for (int lp1 = 0; lp1 < SX2000DEF.AOCTRL_MAX; lp1++)
			{
				if (zone == -1 || lp1 == zone)
				{
					ExGridExTextBoxCell extxtcell = (ExGridExTextBoxCell)exGridCout.Rows[lp1].Cells[0];

					// While ATT applies to a zone, the COUT of the same index shows the zone name
					// and is locked. DispCOutData, exGridCout_CellLeave and the ATT case in
					// exGrid1_CellValueChanged must test the same condition.
					if (ao.AOClass == EnumAOClass.SX2100AO
						&& ZoneBits.IsON(ao.ATT, lp1) == true
						&& ao.get_Amplifier(lp1) != EnumAmpModel.None
						&& (CurrentDatas.SM.Basic.CommonEmer == 1
						|| CurrentDatas.SM.Basic.CommonSurv == 1))
					{
						// Locked while it shows the zone name. exGridCout_CellLeave skips these
						// rows, so the zone name stays.
						extxtcell.ReadOnly = true;
						extxtcell.Value = ao.get_ZoneNames(lp1);
					}
					else
					{
						// Unlocked and showing the stored COUT name.
						extxtcell.ReadOnly = false;
						extxtcell.Value = ao.get_COutNames(lp1);
					}

					// Read-only mode overrides both branches and locks the cell.
					if (ro)
					{
						extxtcell.ReadOnly = ro;
					}
				}
			}

			// グリッドにデータをセット
			exGridCout.Invalidate();
			// Reloads an open editor so it shows the value that was just set.
			exGridCout.RefreshEdit();

			m_bNoUpdate = false;
		}

		/// <summary>
		/// スタンバイ情報表示
		/// </summary>
		private void DispStandbyData()
		{
			ExGridExComboBoxCell excmbcell;

			// No unit-type check is made here; callers decide when the standby settings apply.
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// アンプ
			{				
				excmbcell = ((ExGridExComboBoxCell)(exGridStby.Rows[0].Cells[0]));
				// This assignment is replaced further down by the item index once the list has
				// been rebuilt.
				excmbcell.Value = (object)(int)(byte)ao.StbyAmplifier;

				excmbcell.Items.Clear();
				m_StbyAmplifier.Clear();

				// SX-2000AOは使用不可
				byte index = (byte)EnumAmpModel.None;
				// Standby model None always sits at index 0.
				excmbcell.Items.Add(Language.Current.AOUnit.get_AmpModel(index).Text);
				m_StbyAmplifier.Add((EnumAmpModel)index);

				int DropDown = 0;

				// Models 1 to 4 are added at indexes 1 to 4, so the index equals the model number
				// here. A model not in the list leaves index 0.
				for (int lp1 = 1; lp1 <= 4; lp1++)
				{
					excmbcell.Items.Add(Language.Current.AOUnit.get_AmpModel(lp1).Text);	// ドロップダウンリストにアンプモデル追加

					index = (byte)lp1;
					m_StbyAmplifier.Add((EnumAmpModel)index);

					if ((byte)ao.StbyAmplifier == index)
					{
						DropDown = excmbcell.Items.Count - 1;	// ドロップダウン位置を保存
					}
				}

				// The cell value is the dropdown position, in the same form as the amplifier rows.
				excmbcell.Value = DropDown;		// ドロップダウンスイッチ

				if (ro)
				{
					excmbcell.ReadOnly = ro;
					excmbcell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}
			}

			// SpLine
			{
				excmbcell = ((ExGridExComboBoxCell)(exGridStby.Rows[0].Cells[1]));

				// With no standby amplifier the voltage cell is locked, and its items and
				// m_StbySpVol keep their earlier contents.
				if (ao.StbyAmplifier == EnumAmpModel.None)
				{
					// Locked as a plain label. The stored voltage stays unchanged.
					excmbcell.ReadOnly = true;
					excmbcell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
				}
				else
				{
					// With a standby amplifier, the cell follows the read-only mode.
					excmbcell.ReadOnly = ro;

					int DropDown = 0;

					excmbcell.Items.Clear();

					m_StbySpVol.Clear();

					for (int lp1 = 0; lp1 < 3; lp1++)
					{
						excmbcell.Items.Add(Language.Current.AOUnit.get_SpLineVol(lp1).Text);	// ドロップダウンリストにSpLine追加

						m_StbySpVol.Add(m_arySpVol[lp1]);

						EnumSpLineVol SpVol = m_arySpVol[lp1];

						// A voltage that is not in the array keeps position 0.
						if (ao.StbySpLineVol == SpVol)
						{
							DropDown = excmbcell.Items.Count - 1;		// ドロップダウン位置を保存
						}

						// at100V_AU20V is the last entry, so this break ends the loop at the same
						// point the bound does.
						if (EnumSpLineVol.at100V_AU20V == m_arySpVol[lp1])
						{
							break;
						}
					}

					// The cell value is the index into m_StbySpVol.
					excmbcell.Value = DropDown;		// ドロップダウンスイッチ

					if (ro)
					{
						excmbcell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}
			}

			// Reloads an open editor and repaints the standby grid.
			exGridStby.RefreshEdit();
			exGridStby.Invalidate();

			m_bNoUpdate = false;
		}

		/// <summary>
		/// ローカル入力情報表示
		/// </summary>
		private void DispLocalInputData()
		{
			// Fills the name, type and initial volume of each local input; the fade rows are
			// handled by DispLocalInputFadeData.
			SX2000Ctrl.ExGridCombineCell cbncell;

			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			for (int lp1 = 0; lp1 < SX2000DEF.AOLOCALINPUT_MAX; lp1++)
			{
				m_bNoUpdate = true;

				// [1]の情報取得
				LocalInput inp;

				// Column 0 is local input 1; every other column is local input 2.
				if (lp1 == 0)
				{
					inp = ao.LocalInput1;
				}
				// [2]の情報取得
				else
				{
					inp = ao.LocalInput2;
				}

				// 名称
				((ExGridCombineCell)(exGridLocal.Rows[0].Cells[lp1])).Value = inp.Name;

				// タイプ
				int type = (int)inp.Type;

				((ExGridCombineCell)(exGridLocal.Rows[1].Cells[lp1])).Value = type;

				// InitGain is held as a signed byte of dB (e.g. -12), and the cell value is an
				// index into the 0 to -69 list, so negating gives the index: -12 becomes 12.
				int val = -(int)(sbyte)inp.InitGain;

				// 初期ボリューム
				cbncell = ((ExGridCombineCell)(exGridLocal.Rows[2].Cells[lp1]));
				// Example: an infinite gain is stored as -70 and gives index 70, which is the
				// infinite item.
				cbncell.Value = val;

				// An input of type None has its volume locked, shown as a plain label.
				if (inp.Type == EnumLocalType.None)
				{
					cbncell.ReadOnly = true;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SimpleLabel;
				}
				else
				{
					cbncell.ReadOnly = ro;
					cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
				}

				// Cleared before DispLocalInputFadeData, which sets and clears the flag itself.
				m_bNoUpdate = false;

				// フェードチェック
				DispLocalInputFadeData(lp1, false);
			}

			// The helper is called with bRefresh false, so the whole grid is refreshed and
			// repainted once here.
			exGridLocal.RefreshEdit();

			exGridLocal.Invalidate();
		}

		/// <summary>
		/// idx selects the input column (0 or 1). bRefresh repaints the grid, and is used when the
		/// call comes from a user change to a single cell.
		/// </summary>
		private void DispLocalInputFadeData(int idx, bool bRefresh)
		{
			LocalInput inp;
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			bool ro = CurrentDatas.ReadOnly;

			m_bNoUpdate = true;

			// 入力1
			if (idx == 0)
			{
				inp = ao.LocalInput1;
			}
			// 入力2
			else
			{
				inp = ao.LocalInput2;
			}

			// チェック
			{
				SX2000Ctrl.ExGridCombineCell cbncell;

				cbncell = ((ExGridCombineCell)(exGridLocal.Rows[3].Cells[idx]));

				// The checkbox shows whether fade in/out is used.
				bool check = inp.FadeInOut == EnumUsed.Used;

				cbncell.Value = check;

				// Fade can be switched only for a Midi input; for any other type the checkbox is
				// locked.
				if (inp.Type == EnumLocalType.Midi)
				{
					cbncell.ReadOnly = ro;
					if (ro)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}
				else
				{
					cbncell.ReadOnly = true;
				}
			}

			// Outタイム
			{
				SX2000Ctrl.ExGridCombineCell cbncell;

				cbncell = ((ExGridCombineCell)(exGridLocal.Rows[4].Cells[idx]));

				// The fade-out time is editable only when the input is Midi and fade is used.
				// Otherwise the cell is locked and keeps whatever value it showed before.
				if (inp.Type == EnumLocalType.Midi
					&& inp.FadeInOut == EnumUsed.Used)
				{
					// Fade times are stored as their item index, 0 to 6, so the enum value is used
					// directly as the index.
					int val = (int)inp.FadeOutTime;

					cbncell.ReadOnly = ro;
					cbncell.Value = val;

					if (ro)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}
				else
				{
					cbncell.ReadOnly = true;
				}
			}

			// Inタイム
			{
				SX2000Ctrl.ExGridCombineCell cbncell;

				cbncell = ((ExGridCombineCell)(exGridLocal.Rows[5].Cells[idx]));

				// The fade-in time follows the same rule as the fade-out time.
				if (inp.Type == EnumLocalType.Midi
					&& inp.FadeInOut == EnumUsed.Used)
				{
					int val = (int)inp.FadeInTime;

					cbncell.ReadOnly = ro;
					cbncell.Value = val;

					if (ro)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}
				else
				{
					cbncell.ReadOnly = true;
				}
			}

			// Depth
			{
				SX2000Ctrl.ExGridCombineCell cbncell;

				cbncell = ((ExGridCombineCell)(exGridLocal.Rows[6].Cells[idx]));

				
				if (inp.Type == EnumLocalType.Midi
					&& inp.FadeInOut == EnumUsed.Used)
				{
					int val;

					// 無限の補正
					if ((sbyte)inp.Depth == -70)
					{
						// -70 stands for infinite, which is the last item, at index 40.
						val = 40;
					}
					else
					{
						// Example: -1 dB gives index 0 and -25 dB gives index 24.
						val = -1 - (int)(sbyte)inp.Depth;
					}

					cbncell.ReadOnly = ro;
					cbncell.Value = val;

					if (ro)
					{
						cbncell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.GrayView;
					}
				}
				else
				{
					cbncell.ReadOnly = true;
				}
			}

			m_bNoUpdate = false;

			// Repaints only for single-cell changes; DispLocalInputData repaints once for both
			// inputs.
			if (bRefresh)
			{
				exGridLocal.Invalidate();
			}
		}

		/// <summary>
		/// Converts the text of a volume item to dB; the infinite text stands for -70. Any other
		/// text must be a whole number within sbyte range, or Parse or the cast will fail or wrap.
		/// </summary>
		private sbyte VolumeTextToDb(string strNum)
		{
			sbyte ret;

			// Compared with the current language's infinite text, the same text the lists were
			// built with.
			if (0 == strNum.CompareTo(Language.Current.Comm.Infinite.Text))
			{
				ret = -70;
			}
			else
			{
				// Example: "-12" becomes -12.
				ret = (sbyte)int.Parse(strNum);
			}
			return ret;
		}

		/// <summary>
		/// 表示が変更された場合に発生します。
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The language, the grids and the unit list are rebuilt each time the control is
			// shown, so changes made on other screens are picked up.
			base.OnVisibleChanged (e);
			// Everything is rebuilt only when the control becomes visible; hiding it does nothing
			// here.
			if (Visible)
			{
				SetLang();
				InitGrid();
				DispAOData();

				// A copy may have been made on another screen, so the paste button state is
				// checked again.
				DispCopyButton();

				// The unit type cannot be changed in read-only mode.
				gBoxType.Enabled = !CurrentDatas.ReadOnly;
			}
		}

		/// <summary>
		/// AO UnitNoが変更された場合に発生します。
		/// </summary>
		private void cmbAOUnitNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every change of selection, including those made by code, redraws the whole unit.
			// DispAOUnitData ignores -1.
			DispAOUnitData();
		}

		/// <summary>
		/// 「AO UnitNo▼」がクリックされた場合に発生します。
		/// </summary>
		private void btnAOUnitNumDown_Click(object sender, System.EventArgs e)
		{
			int index = this.cmbAOUnitNum.SelectedIndex;
			// Stops at the first unit. With no selection (-1) nothing happens.
			if (0 < index)
			{
				this.cmbAOUnitNum.SelectedIndex = index - 1;
			}
		}

		/// <summary>
		/// 「AO UnitNo▲」がクリックされた場合に発生します。
		/// </summary>
		private void btnAOUnitNumUp_Click(object sender, System.EventArgs e)
		{
			int index = this.cmbAOUnitNum.SelectedIndex;
			// Stops at the last unit. With no selection (-1) this selects the first unit.
			if (index < this.cmbAOUnitNum.Items.Count - 1)
			{
				this.cmbAOUnitNum.SelectedIndex = index + 1;
			}
		}

		/// <summary>
		/// タイプが変更された場合に発生します。
		/// </summary>
		private void rdoSX2000AO_CheckedChanged(object sender, System.EventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 現在のユニット情報を取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// SX-2000AOを選択
			if (rdoSX2000AO.Checked == true)
			{
				// Changing the type writes straight to the unit. The rows, the COUT lock and the
				// CI/CO lists all depend on AOClass, so they are all refreshed.
				gbLocal.Visible = false;
				// Hidden at once; SX-2000AO has neither local inputs nor standby settings.
				gbStandby.Visible = false;
				ao.AOClass = EnumAOClass.SX2000AO;
			}
			// SX-2100AOを選択
			if (rdoSX2100AO.Checked == true)
			{
				// Both radio buttons raise this handler, for the button being checked and for the
				// one being cleared, so the body reads the Checked states rather than the sender.
				gbLocal.Visible = true;
				if (CurrentDatas.SM.Basic.CommonSurv == 1)
				{
					gbStandby.Visible = true;
				}
				// AOClass must be stored before DispAOUnitInfoData below, which chooses rows,
				// heights and lists by type.
				ao.AOClass = EnumAOClass.SX2100AO;

				// Fills the local grid for the new type. It would otherwise still hold the values
				// drawn before the type change.
				DispLocalInputData();

				if (CurrentDatas.SM.Basic.CommonSurv == 1)
				{
					DispStandbyData();
				}
			}

			// 入出力情報表示
			DispAOUnitInfoData();

			// The COUT lock depends on AOClass, so every row is redrawn.
			DispCOutData(-1);

			// Called after AOClass is stored, so both list updates see the new type.
			CurrentDatas.SM.Config.UpdateCIList();
			CurrentDatas.SM.Config.UpdateCOList();
		}

		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGrid1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 列情報チェック
			if (m_bNoUpdate || e.ColumnIndex < 0)	return;

			// Without a selected unit there is nothing to write to.
			if (this.cmbAOUnitNum.SelectedIndex == -1)	return;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// Zones are columns, so the column index is the zone number.
			int zone = e.ColumnIndex;

			// Cast without a check: every zone cell of exGrid1 is an ExGridCombineCell.
			ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex];
			
			// The switch keys on RowIndex - 1 because row 0 holds the read-only zone names; case 0
			// is row 1 (gain) and case 6 is row 7 (PT).
			switch(e.RowIndex - 1)
			{
				//BGM入力1初期ゲイン
				case 0:
				{
					// The cell value is an item index, not a dB value, so the text of the item is
					// parsed back into a number; the infinite item maps to -70.
					sbyte num = VolumeTextToDb((string)cbncell.Items[(int)cbncell.Value]);
					// Stored as a byte in two's complement: -20 dB becomes 236, and readers cast
					// it back through sbyte.
					ao.set_InitGains(zone, (byte)num);

					//入力ゲインが選択可能か
					ExGridCombineCell offsetCell = (ExGridCombineCell)exGrid1.Rows[2].Cells[e.ColumnIndex];
					// The offset list depends on the gain just set, so it is rebuilt and its
					// selection found again; a stored offset that is no longer in range falls back
					// to index 0.
					int selected = SetVolumeItems(num, (sbyte)ao.get_BgmOffsets(zone), offsetCell);
					// Mono raises CellValueChanged on every set: the other cell's handler stays out.
					m_bNoUpdate = true;
					// The flag is set only around this write, so setting offsetCell does not run
					// case 1 and rebuild the gain list.
					offsetCell.Value = selected;
					m_bNoUpdate = false;

					break;
				}
				//BGM入力1オフセット
				case 1:
				{
					sbyte num = VolumeTextToDb((string)cbncell.Items[(int)cbncell.Value]);
					// Same byte storage as the gain: -70, the infinite item, is stored as 186.
					ao.set_BgmOffsets(zone, (byte)num);

					//BGM入力1初期ゲインが選択可能か
					ExGridCombineCell gainCell = (ExGridCombineCell)exGrid1.Rows[1].Cells[e.ColumnIndex];
					// This mirrors the gain case above: the gain list is rebuilt from the new
					// offset.
					int selected = SetVolumeItems(num, (sbyte)ao.get_InitGains(zone), gainCell);
					// Mono raises CellValueChanged on every set: the other cell's handler stays out.
					m_bNoUpdate = true;
					// Guarded in the same way, so the gain write does not run case 0.
					gainCell.Value = selected;
					m_bNoUpdate = false;

					break;
				}
				// アンプモデル
				case 2:
				{
					// ドロップダウンリストから、アンプモデルを選択し、SX2000AOクラスへ値を保存
					int amp = (int)cbncell.Value;

					// m_Amplifier maps the dropdown index to the model and is rebuilt by
					// DispAmplifier for each zone in turn, so it reflects whichever zone was built
					// last; the list content for a given unit type is the same for every zone.
					ao.set_Amplifier(zone, (EnumAmpModel)this.m_Amplifier[amp]);

    				// スタンバイ情報表示
					DispStandbyData();

					// SpLine設定
					DispSpLineVol(zone);

    				// AT
    				DispATTEL(zone);

     				// PT
    				DispPT(zone);

					// COUTの選択可能/不可能表示
					DispCOutData(zone);

					break;
				}
				// スピーカライン電圧スイッチ
				case 3:
				{
					// ドロップダウンリストから、スピーカライン電圧を選択し、SX2000AOクラスへ値を保存
					int volSwit = (int)cbncell.Value;

					// m_SpVol maps the dropdown index to the voltage, in the same order as
					// m_arySpVol.
					ao.set_SpLineVol(zone, (EnumSpLineVol)this.m_SpVol[volSwit]);

					// The standby display is redrawn after the zone voltage changes.
					DispStandbyData();

					break;
				}
				// アッテネート
				case 4:
				{
					// The cell value is the dropdown index, compared with the EnumSwOnOff value
					// laid out in InitGrid.
					if ((int)cbncell.Value == (int)EnumSwOnOff.ON)
					{
						// ZoneBits.ON/OFF return the updated bit set, which is written back to
						// ao.ATT.
						ao.ATT = ZoneBits.ON(ao.ATT, zone);
					}
					else
					{
						ao.ATT = ZoneBits.OFF(ao.ATT, zone);
					}

					// COUTの選択可能/不可能表示
					DispCOutData(zone);

					// Ends the ATT case once the COUT row for this zone has been redrawn, since it
					// may now lock or unlock.
					break;
				}
				// エマージェンシーリレー
				case 5:
				{
					// EL is kept as one bit per zone in ao.EL, in the same way as ATT.
					if ((int)cbncell.Value == (int)EnumSwOnOff.ON)
					{
						ao.EL = ZoneBits.ON(ao.EL, zone);
					}
					else
					{
						ao.EL = ZoneBits.OFF(ao.EL, zone);
					}

					break;
				}
				// PTレベル切替
				case 6:
				{
					// PT bits in ao.PT follow the same pattern.
					if ((int)cbncell.Value == (int)EnumSwOnOff.ON)
					{
						ao.PT = ZoneBits.ON(ao.PT, zone);
					}
					else
					{
						ao.PT = ZoneBits.OFF(ao.PT, zone);
					}
					break;
				}
			}
		}

		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGridFunc_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOFUNCKEY_MAX <= e.RowIndex)		return;

			// 行選択位置保存
			int keyIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridFunc.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// Saved on each change. exGridFunc_CellLeave then reloads what the unit holds.
			ao.set_FuncKeyNames(keyIndex, (string)extxtcell.Value);
		}

		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGridCh_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCHKEY_MAX <= e.RowIndex)		return;

			// 行選択位置保存
			int keyIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCh.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// The channel key at this row index takes the text of the cell.
			ao.set_CHKeyNames(keyIndex, (string)extxtcell.Value);
		}
		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGridCin_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCTRL_MAX <= e.RowIndex)			return;

			// 行選択位置保存
			int zoneIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// The CIN name with the row's index is replaced with the cell text.
			ao.set_CInNames(zoneIndex, (string)extxtcell.Value);
		}

		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGridCout_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCTRL_MAX <= e.RowIndex)	return;

			// 行選択位置保存
			int zoneIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// Only editable rows reach here, because DispCOutData locks the rows that show zone
			// names.
			ao.set_COutNames(zoneIndex, (string)extxtcell.Value);
		}

		/// <summary>
		/// データ値が変更された場合に発生します。
		/// </summary>
		private void exGridStby_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate) return;

			// 座標チェック
			if (e.ColumnIndex < 0) return;
			if (e.RowIndex < 0) return;

			// Cellオブジェクト取得
			ExGridExComboBoxCell excmbcell;
			// Column 0 is the standby amplifier and column 1 is the standby voltage.
			excmbcell = ((ExGridExComboBoxCell)(exGridStby.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// アンプ
			if (e.ColumnIndex == 0)
			{
				// ドロップダウンリストから、アンプモデルを選択し、SX2000AOクラスへ値を保存
				int amp = (int)(excmbcell.Value);
				// The standby amplifier changes the amplifier rows and the standby voltage cell,
				// so both are redrawn.
				ao.StbyAmplifier = (EnumAmpModel)m_StbyAmplifier[amp];

				// アンプモデル/入力切替SW 制御設定
				DispAmplifier(-1);

				// アンプマスタ/スタンバイアンプマスタ
				DispStandbyData();
			}
			// SpLine
			else if (e.ColumnIndex == 1)
			{
				// ドロップダウンリストから、スピーカライン電圧を選択し、SX2000AOクラスへ値を保存
				int volSwit = (int)(excmbcell.Value);
				// The index maps through m_StbySpVol, which DispStandbyData filled.
				ao.StbySpLineVol = (EnumSpLineVol)m_StbySpVol[volSwit];

				// アンプモデル/入力切替SW 制御設定
				DispSpLineVol(-1);
			}
		}

		/// <summary>
		/// マウスカーソルがセル内に移動した場合に発生します。
		/// </summary>
		private void exGrid1_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 行ヘッダ上
			if (3 <= e.RowIndex && e.ColumnIndex == -1)
			{
				// Only the headers of rows 3 and below get the arrow, matching the rows that
				// exGrid1_CellMouseClick accepts.
				exGrid1.Cursor = m_RightArrow;
			}
		}

		/// <summary>
		/// 行ヘッダがクリックされた場合に発生します: a click on the header of an amplifier,
		/// speaker-line, ATT, EL or PT row (the rows with the right-arrow cursor) copies the
		/// setting of zone 1 to every other zone whose cell can be changed. Each copy goes through
		/// exGrid1_CellValueChanged, as if the zone had been set by hand.
		/// </summary>
		private void exGrid1_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (m_bNoUpdate || CurrentDatas.ReadOnly) return;
			if (e.Button != MouseButtons.Left || e.ColumnIndex != -1 || e.RowIndex < 3) return;
			if (this.cmbAOUnitNum.SelectedIndex == -1) return;

			// Commits any pending edit, so Cells[0].Value holds the current zone 1 choice.
			exGrid1.EndEdit();

			// The value read is zone 1's item index, not a model or dB value.
			object value = exGrid1.Rows[e.RowIndex].Cells[0].Value;
			if (value == null) return;

			for (int zone = 1; zone < SX2000DEF.ZONE_MAX; zone++)
			{
				// Re-read each time: changing the amplifier of one zone can lock other cells.
				ExGridCombineCell cbncell = (ExGridCombineCell)exGrid1.Rows[e.RowIndex].Cells[zone];
				// Example: amplifier row, zone 1 at index 2. Each other zone gets 2 unless its
				// cell is locked, its list is shorter than 3 items, or it already holds 2.
				if (!cbncell.ReadOnly && (int)value < cbncell.Items.Count && !value.Equals(cbncell.Value))
				{
					cbncell.Value = value;
				}
			}

			// The handlers raised by the writes have redrawn single cells; this repaints the whole
			// grid once.
			exGrid1.Invalidate();
		}

		/// <summary>
		/// ローカル入力の値が変更された場合に発生します。Rows: 0 name, 2 initial volume, 3 fade,
		/// 4 fade-out time, 5 fade-in time, 6 depth; column 0 is local input 1, column 1 input 2.
		/// Volume items are read back through their text, as in exGrid1_CellValueChanged.
		/// </summary>
		private void exGridLocal_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate) return;

			// 座標チェック
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			// Without a selected unit there is no local input to write to.
			if (this.cmbAOUnitNum.SelectedIndex == -1) return;

			// ユニットデータ取得
			LocalInput inp;
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			// Column 0 is local input 1, and column 1 is local input 2.
			if (e.ColumnIndex == 0)
			{
				inp = ao.LocalInput1;
			}
			else
			{
				inp = ao.LocalInput2;
			}

			ExGridCombineCell cbncell = (ExGridCombineCell)exGridLocal.Rows[e.RowIndex].Cells[e.ColumnIndex];

			switch (e.RowIndex)
			{
				// 名称
				case 0:
					// The name is saved on every change; exGridLocal_CellLeave then reloads the
					// stored name.
					inp.Name = (string)cbncell.Value;
					break;
				// 初期ボリューム
				case 2:
					// Example: the item "-12" is stored as byte 244, and DispLocalInputData reads
					// it back through sbyte.
					inp.InitGain = (byte)VolumeTextToDb((string)cbncell.Items[(int)cbncell.Value]);
					break;
				// フェードチェック
				case 3:
					// Turning fade on or off locks or unlocks the time and depth rows, so they are
					// redrawn with a repaint.
					inp.FadeInOut = ((bool)cbncell.Value) ? EnumUsed.Used : EnumUsed.None;
					DispLocalInputFadeData(e.ColumnIndex, true);
					break;
				// Outタイム
				case 4:
					// The item index equals the fade time, so it is cast straight to the enum.
					inp.FadeOutTime = (EnumFadeTime)(byte)(int)cbncell.Value;
					break;
				// Inタイム
				case 5:
					inp.FadeInTime = (EnumFadeTime)(byte)(int)cbncell.Value;
					break;
				// Depth
				case 6:
					// The infinite item gives -70, which DispLocalInputFadeData later shows at
					// index 40.
					inp.Depth = (byte)VolumeTextToDb((string)cbncell.Items[(int)cbncell.Value]);
					break;
			}
		}

		private void exGrid1_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Any cell the mouse leaves restores the default cursor, so the arrow is never left
			// over other cells.
			exGrid1.Cursor = Cursors.Default;
		}

		private void DispCopyButton()
		{
			// Paste is possible only while a unit copy exists; otherwise the button is disabled
			// and greyed.
			if (null == CurrentDatas.CopyAO)
			{
				btnPast.Enabled = false;
				btnPast.ForeColor = Color.DarkGray;
			}
			else
			{
				btnPast.Enabled = true;
				btnPast.ForeColor = SystemColors.ControlText;
			}
		}

		private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// Paste overwrites the unit at the current combo index.
				int UnitNo = this.cmbAOUnitNum.SelectedIndex;

				// The copied settings overwrite the selected unit. The CI and CO lists are then
				// updated, because names and the unit type may have changed.
				CurrentDatas.SM.Config.AO[UnitNo].Copy(CurrentDatas.CopyAO);

				CurrentDatas.SM.Config.UpdateCIList();
				CurrentDatas.SM.Config.UpdateCOList();

				// Redraws every grid from the pasted data.
				DispAOUnitData();
			}
		}

		private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				int UnitNo = this.cmbAOUnitNum.SelectedIndex;

				SX2000AO ao = CurrentDatas.SM.Config.AO[UnitNo];

				// Any earlier copy of another unit type is cleared before this unit is stored as a
				// clone, so later edits do not change the copy.
				CurrentDatas.CopyClear();

				// A clone is stored, so edits made after copying do not change the copy.
				CurrentDatas.CopyAO = (SX2000AO)ao.Clone();

				// Enables paste now that a copy exists.
				DispCopyButton();
			}
		}

		/// <summary>
		/// セルからフォーカスが離れた場合に発生します。
		/// </summary>
		private void exGridFunc_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOFUNCKEY_MAX <= e.RowIndex)		return;

			// 行選択位置保存
			int keyIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridFunc.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			// CellLeave puts the stored name back into the cell, so what is shown matches what the
			// data layer accepted. The flag stops that write from being saved again.
			m_bNoUpdate = true;
			// Reads the stored name again; the data layer may have changed it when it was set.
			extxtcell.Value = ao.get_FuncKeyNames(keyIndex);
			m_bNoUpdate = false;
		}

		/// <summary>
		/// セルからフォーカスが離れた場合に発生します。
		/// </summary>
		private void exGridCh_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCHKEY_MAX <= e.RowIndex)		return;

			// 行選択位置保存
			int keyIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCh.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			m_bNoUpdate = true;
			// Puts the stored channel key name back into the cell, under the same guard.
			extxtcell.Value = ao.get_CHKeyNames(keyIndex);
			m_bNoUpdate = false;
		}
		/// <summary>
		/// セルからフォーカスが離れた場合に発生します。
		/// </summary>
		private void exGridCin_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCTRL_MAX <= e.RowIndex)			return;

			// 行選択位置保存
			int zoneIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			m_bNoUpdate = true;
			// Puts the stored CIN name back into the cell, under the same guard.
			extxtcell.Value = ao.get_CInNames(zoneIndex);
			m_bNoUpdate = false;
		}

		/// <summary>
		/// セルからフォーカスが離れた場合に発生します。
		/// </summary>
		private void exGridCout_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 列情報チェック
			if (e.ColumnIndex != 0)		return;

			// 行情報チェック
			if (e.RowIndex < 0 || SX2000DEF.AOCTRL_MAX <= e.RowIndex)	return;

			// 行選択位置保存
			int zoneIndex = e.RowIndex;

			// ユニットデータ取得
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			ExGridExTextBoxCell extxtcell;

			extxtcell = ((ExGridExTextBoxCell)(exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex]));
			// This is the reverse of the DispCOutData condition. The stored name is put back only
			// when the cell is editable, so the zone name shown in a locked cell is not replaced.
			if (ao.AOClass != EnumAOClass.SX2100AO
				|| ZoneBits.IsON(ao.ATT, zoneIndex) == false
				|| ao.get_Amplifier(zoneIndex) == EnumAmpModel.None
				|| (CurrentDatas.SM.Basic.CommonEmer == 0
				&& CurrentDatas.SM.Basic.CommonSurv == 0))
			{
				m_bNoUpdate = true;
				// The stored COUT name is written back under the guard, so the write is not saved
				// a second time.
				extxtcell.Value = ao.get_COutNames(zoneIndex);
				m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// ローカル入力のセルからフォーカスが離れた場合に発生します。
		/// </summary>
		private void exGridLocal_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 更新中は抜ける
			if (m_bNoUpdate)	return;

			// 座標チェック
			if (e.ColumnIndex < 0 || e.RowIndex != 0)		return;

			// ユニットデータ取得
			LocalInput inp;
			SX2000AO ao = CurrentDatas.SM.Config.AO[this.cmbAOUnitNum.SelectedIndex];

			if (e.ColumnIndex == 0)
			{
				inp = ao.LocalInput1;
			}
			else
			{
				inp = ao.LocalInput2;
			}

			ExGridCombineCell cbncell;
			cbncell = ((ExGridCombineCell)(exGridLocal.Rows[e.RowIndex].Cells[e.ColumnIndex]));

			m_bNoUpdate = true;
			// Only the name row is reloaded; leaving any other row returns earlier.
			cbncell.Value = inp.Name;
			m_bNoUpdate = false;

			return;
		}
	}
}
