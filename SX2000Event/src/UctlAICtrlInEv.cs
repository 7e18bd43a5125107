/*
 * Edits the event settings of the AI units in CurrentDatas.SM: a unit combo picks one unit, and
 * three grids show its function-key, channel-key and control-input rows, each with a name, a
 * function and two contents cells. Whenever the control becomes visible it applies language text,
 * rebuilds the grids and their option lists, settles the unit selection and refreshes the paste
 * button. A change of selection then loads that unit through SetDataGrid. Cell edits go through
 * the shared EvCom handlers into Event.AI and the names in Config.AI. The shared bNoUpdate flag
 * must be raised around programmatic writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using SX2000Ctrl;
using SX2000Data;

namespace SX2000Event
{
    public partial class UctlAICtrlInEv : System.Windows.Forms.UserControl
    {
        #region Variable Declaration
        //初期化時にイベントハンドラを抑制するためのフラグ
        private bool bNoUpdate;

        //イベント用関連
        private EvtItemsCtrl m_Ctrl;
        /// <summary>
        /// Holds the valid function and contents names for the function-key grid; it is rebuilt
        /// from CurrentDatas.SM each time the control is shown, and is passed to EvCom when rows
        /// are loaded or edited.
        /// </summary>
        private EvtItemsFunc m_Func;
        /// <summary>
        /// The same kind of option source for the channel-key grid, rebuilt alongside m_Func.
        /// </summary>
        private EvtItemsCh m_Ch;


        /// <summary>
        /// Column order is the same in all three grids: 0 is the name text cell, 1 the function
        /// combo, 2 and 3 the two contents combos; later code reaches cells by these indexes.
        /// </summary>
        private ExGridExTextBoxColumn Column_FK_Name;
        private ExGridExComboBoxColumn Column_FK_Function;
        private ExGridExComboBoxColumn Column_FK_Contents1;
        private ExGridExTextBoxColumn Column_CIN_Name;
        private ExGridExComboBoxColumn Column_CIN_Function;
        private ExGridExComboBoxColumn Column_CIN_Contents1;
        private ExGridExComboBoxColumn Column_CIN_Contents2;
        private ExGridExTextBoxColumn Column_CHK_Name;
        private ExGridExComboBoxColumn Column_CHK_Function;
        private ExGridExComboBoxColumn Column_CHK_Contents1;
        private ExGridExComboBoxColumn Column_CHK_Contents2;
        /// <summary>
        /// Its SelectedIndex is the unit index used for both Config.AI and Event.AI by every loader
        /// and handler below.
        /// </summary>
        public SX2000Ctrl.ExComboBox cmbAIUnitNum;
        #endregion
        /// <summary>
        /// Fourth column of the function-key grid, the second contents combo.
        /// </summary>
        private ExGridExComboBoxColumn Column_FK_Contents2;
        /// <summary>
        /// Builds the designer layout, hides copy and paste when the data is read-only, and records
        /// the grid sizes; grid contents are not filled until the control is shown.
        /// </summary>
        public UctlAICtrlInEv()
        {
            // Set to true only after every step succeeds; the finally block reads it.
            bool _Initialized = false;
            try
            {
                // この呼出しは、Windows.Forms フォーム デザイナで必要です。
                InitializeComponent();
                bNoUpdate = false;
                // In read-only mode neither button is shown, so copy and paste cannot change the
                // data.
                btnPast.Visible = (SX2000Data.CurrentDatas.ReadOnly == false);
                btnCopy.Visible = (SX2000Data.CurrentDatas.ReadOnly == false);

                // The designer sizes are kept so each FitSizeing call sizes from the original
                // layout rather than from a size already fitted.
                m_FuncKeySize = exGridFuncKey.Size;

                m_ChKeySize = exGridChKey.Size;

                m_CntlInSize = exGridCntlIn.Size;

                _Initialized = true;
            }
            finally
            {
                // If construction fails partway, the base control is disposed so a half-built
                // control does not hold window resources.
                if (_Initialized == false)
                {
                    base.Dispose(true);
                }
            }

        }

        #region UserControl overrides
        /// <summary>
        /// Called from Dispose(true) before the base control is disposed.
        /// </summary>
        private void DisposeComponents()
        {
            // UserControl をオーバーライドして、コンポーネント一覧に後処理を実行します。

            if ((components != null))
            {
                components.Dispose();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        //メモ : 以下のプロシージャは Windows.Forms Form Designer で必要とされます。
        //修正するには、Windows.Forms Form Designer を使用します。  
        //コード エディタを使って修正しないでください。

        //(ここから)
        private System.ComponentModel.Container components;
        #region AIイベント設定
        /// <summary>
        /// Top strip holding the title, the unit selector and the copy and paste buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnAIEv;
        private System.Windows.Forms.Label lblAIEvTitle;
        private SX2000Ctrl.ExGrid exGridCntlIn;
        private System.Windows.Forms.Button btnAIUnitNumUp;
        private System.Windows.Forms.Button btnAIUnitNumDown;
        private SX2000Ctrl.ExGrid exGridFuncKey;
        private SX2000Ctrl.ExGrid exGridChKey;
        /// <summary>
        /// Holds the three titled grids, stacked vertically by top docking.
        /// </summary>
        private System.Windows.Forms.Panel pnAISetGrid;
        /// <summary>
        /// Fills the space below the top strip and contains the grid panel next to a left margin.
        /// </summary>
        private ExPanel pnEvent;
        private System.Windows.Forms.Panel pnLeftMargin;
        private System.Windows.Forms.GroupBox gBoxAINum;
        private System.Windows.Forms.Panel pnTopMargin;
        private System.Windows.Forms.Label lblFeyTitle;
        private System.Windows.Forms.Label lblChKeyTitle;
        private System.Windows.Forms.Label lblCInTitle;
        #endregion
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;
        private System.Windows.Forms.PictureBox picLine;
        /// <summary>
        /// Designer sizes of the three grids, taken in the constructor and passed to FitSizeing by
        /// the grid initializers.
        /// </summary>
        private System.Drawing.Size m_FuncKeySize;
        private System.Drawing.Size m_ChKeySize;
        private System.Drawing.Size m_CntlInSize;
        /// <summary>
        /// Controls docked to the top stack in reverse order of adding, so pnTopMargin, added last,
        /// sits at the top. Heights then give the locations: 18 for the margin, plus 21 puts the
        /// function-key grid at 39, plus 132 puts its title at 171, plus 30 gives 201, plus 240
        /// gives 441, and plus 30 puts the control-input grid at 471.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlAICtrlInEv));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnAIEv = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.gBoxAINum = new System.Windows.Forms.GroupBox();
            this.cmbAIUnitNum = new SX2000Ctrl.ExComboBox();
            this.btnAIUnitNumDown = new System.Windows.Forms.Button();
            this.btnAIUnitNumUp = new System.Windows.Forms.Button();
            this.lblAIEvTitle = new System.Windows.Forms.Label();
            this.pnAISetGrid = new System.Windows.Forms.Panel();
            this.exGridCntlIn = new SX2000Ctrl.ExGrid();
            this.Column_CIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_CIN_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CIN_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CIN_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.lblCInTitle = new System.Windows.Forms.Label();
            this.exGridChKey = new SX2000Ctrl.ExGrid();
            this.Column_CHK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_CHK_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CHK_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_CHK_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.lblChKeyTitle = new System.Windows.Forms.Label();
            this.exGridFuncKey = new SX2000Ctrl.ExGrid();
            this.Column_FK_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_FK_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_FK_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_FK_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.lblFeyTitle = new System.Windows.Forms.Label();
            this.pnTopMargin = new System.Windows.Forms.Panel();
            this.pnEvent = new SX2000Ctrl.ExPanel();
            this.pnLeftMargin = new System.Windows.Forms.Panel();
            this.pnAIEv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.gBoxAINum.SuspendLayout();
            this.pnAISetGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridChKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).BeginInit();
            this.pnEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnAIEv
            // 
            this.pnAIEv.Controls.Add(this.btnCopy);
            this.pnAIEv.Controls.Add(this.btnPast);
            this.pnAIEv.Controls.Add(this.picLine);
            this.pnAIEv.Controls.Add(this.gBoxAINum);
            this.pnAIEv.Controls.Add(this.lblAIEvTitle);
            this.pnAIEv.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAIEv.Location = new System.Drawing.Point(0, 0);
            this.pnAIEv.Name = "pnAIEv";
            this.pnAIEv.Size = new System.Drawing.Size(1009, 55);
            this.pnAIEv.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(855, 16);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 3;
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
            this.btnPast.TabIndex = 2;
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
            this.picLine.Size = new System.Drawing.Size(1009, 1);
            this.picLine.TabIndex = 479;
            this.picLine.TabStop = false;
            // 
            // gBoxAINum
            // 
            this.gBoxAINum.Controls.Add(this.cmbAIUnitNum);
            this.gBoxAINum.Controls.Add(this.btnAIUnitNumDown);
            this.gBoxAINum.Controls.Add(this.btnAIUnitNumUp);
            this.gBoxAINum.Location = new System.Drawing.Point(196, 4);
            this.gBoxAINum.Name = "gBoxAINum";
            this.gBoxAINum.Size = new System.Drawing.Size(164, 45);
            this.gBoxAINum.TabIndex = 1;
            this.gBoxAINum.TabStop = false;
            this.gBoxAINum.Text = "Unit Number";
            // 
            // cmbAIUnitNum
            // 
            this.cmbAIUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAIUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAIUnitNum.FormattingEnabled = true;
            this.cmbAIUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
            this.cmbAIUnitNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbAIUnitNum.Location = new System.Drawing.Point(55, 20);
            this.cmbAIUnitNum.Name = "cmbAIUnitNum";
            this.cmbAIUnitNum.Size = new System.Drawing.Size(56, 20);
            this.cmbAIUnitNum.TabIndex = 1;
            this.cmbAIUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbAIUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbAIUnitNum_SelectedIndexChanged);
            // 
            // btnAIUnitNumDown
            // 
            this.btnAIUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnAIUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnAIUnitNumDown.Image")));
            this.btnAIUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnAIUnitNumDown.Location = new System.Drawing.Point(20, 20);
            this.btnAIUnitNumDown.Name = "btnAIUnitNumDown";
            this.btnAIUnitNumDown.Size = new System.Drawing.Size(20, 20);
            this.btnAIUnitNumDown.TabIndex = 0;
            this.btnAIUnitNumDown.UseVisualStyleBackColor = false;
            this.btnAIUnitNumDown.Click += new System.EventHandler(this.btnAIUnitNumDown_Click);
            // 
            // btnAIUnitNumUp
            // 
            this.btnAIUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnAIUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnAIUnitNumUp.Image")));
            this.btnAIUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAIUnitNumUp.Location = new System.Drawing.Point(124, 20);
            this.btnAIUnitNumUp.Name = "btnAIUnitNumUp";
            this.btnAIUnitNumUp.Size = new System.Drawing.Size(20, 20);
            this.btnAIUnitNumUp.TabIndex = 2;
            this.btnAIUnitNumUp.UseVisualStyleBackColor = false;
            this.btnAIUnitNumUp.Click += new System.EventHandler(this.btnAIUnitNumUp_Click);
            // 
            // lblAIEvTitle
            // 
            this.lblAIEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAIEvTitle.Location = new System.Drawing.Point(14, 18);
            this.lblAIEvTitle.Name = "lblAIEvTitle";
            this.lblAIEvTitle.Size = new System.Drawing.Size(176, 20);
            this.lblAIEvTitle.TabIndex = 0;
            this.lblAIEvTitle.Text = "AIイベント設定";
            this.lblAIEvTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnAISetGrid
            // 
            this.pnAISetGrid.Controls.Add(this.exGridCntlIn);
            this.pnAISetGrid.Controls.Add(this.lblCInTitle);
            this.pnAISetGrid.Controls.Add(this.exGridChKey);
            this.pnAISetGrid.Controls.Add(this.lblChKeyTitle);
            this.pnAISetGrid.Controls.Add(this.exGridFuncKey);
            this.pnAISetGrid.Controls.Add(this.lblFeyTitle);
            this.pnAISetGrid.Controls.Add(this.pnTopMargin);
            this.pnAISetGrid.Location = new System.Drawing.Point(15, 0);
            this.pnAISetGrid.Name = "pnAISetGrid";
            this.pnAISetGrid.Size = new System.Drawing.Size(967, 943);
            this.pnAISetGrid.TabIndex = 0;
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
            this.exGridCntlIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.exGridCntlIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridCntlIn.EnableHeadersVisualStyles = false;
            this.exGridCntlIn.GridColor = System.Drawing.Color.Black;
            this.exGridCntlIn.Location = new System.Drawing.Point(0, 471);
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
            this.exGridCntlIn.Size = new System.Drawing.Size(967, 456);
            this.exGridCntlIn.TabIndex = 6;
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
            this.Column_CIN_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CIN_Function.Width = 300;
            // 
            // Column_CIN_Contents1
            // 
            this.Column_CIN_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CIN_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CIN_Contents1.HeaderText = "Contents";
            this.Column_CIN_Contents1.MaxDropDownItems = 16;
            this.Column_CIN_Contents1.Name = "Column_CIN_Contents1";
            this.Column_CIN_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CIN_Contents1.Width = 250;
            // 
            // Column_CIN_Contents2
            // 
            this.Column_CIN_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CIN_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CIN_Contents2.HeaderText = "Contents";
            this.Column_CIN_Contents2.MaxDropDownItems = 16;
            this.Column_CIN_Contents2.Name = "Column_CIN_Contents2";
            this.Column_CIN_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CIN_Contents2.Width = 250;
            // 
            // lblCInTitle
            // 
            this.lblCInTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCInTitle.Location = new System.Drawing.Point(0, 441);
            this.lblCInTitle.Name = "lblCInTitle";
            this.lblCInTitle.Size = new System.Drawing.Size(967, 30);
            this.lblCInTitle.TabIndex = 5;
            this.lblCInTitle.Text = "制御入力";
            this.lblCInTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exGridChKey
            // 
            this.exGridChKey.AllowUserToAddRows = false;
            this.exGridChKey.AllowUserToDeleteRows = false;
            this.exGridChKey.AllowUserToResizeColumns = false;
            this.exGridChKey.AllowUserToResizeRows = false;
            this.exGridChKey.BackgroundColor = System.Drawing.Color.White;
            this.exGridChKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridChKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.exGridChKey.ColumnHeadersHeight = 22;
            this.exGridChKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridChKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CHK_Name,
            this.Column_CHK_Function,
            this.Column_CHK_Contents1,
            this.Column_CHK_Contents2});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridChKey.DefaultCellStyle = dataGridViewCellStyle6;
            this.exGridChKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.exGridChKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridChKey.EnableHeadersVisualStyles = false;
            this.exGridChKey.GridColor = System.Drawing.Color.Black;
            this.exGridChKey.Location = new System.Drawing.Point(0, 201);
            this.exGridChKey.Name = "exGridChKey";
            this.exGridChKey.RowColHeaderTitle = null;
            this.exGridChKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridChKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exGridChKey.RowHeadersWidth = 45;
            this.exGridChKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridChKey.RowTemplate.Height = 27;
            this.exGridChKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridChKey.Size = new System.Drawing.Size(967, 240);
            this.exGridChKey.TabIndex = 4;
            this.exGridChKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridChKey_CellLeave);
            this.exGridChKey.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
            this.exGridChKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridChKey_CellValueChanged);
            // 
            // Column_CHK_Name
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_CHK_Name.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_CHK_Name.HeaderText = "Name";
            this.Column_CHK_Name.MaxByteLength = 32;
            this.Column_CHK_Name.Name = "Column_CHK_Name";
            this.Column_CHK_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_CHK_Name.Width = 120;
            // 
            // Column_CHK_Function
            // 
            this.Column_CHK_Function.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CHK_Function.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CHK_Function.HeaderText = "Function";
            this.Column_CHK_Function.MaxDropDownItems = 16;
            this.Column_CHK_Function.Name = "Column_CHK_Function";
            this.Column_CHK_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CHK_Function.Width = 300;
            // 
            // Column_CHK_Contents1
            // 
            this.Column_CHK_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CHK_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CHK_Contents1.HeaderText = "Contents";
            this.Column_CHK_Contents1.MaxDropDownItems = 16;
            this.Column_CHK_Contents1.Name = "Column_CHK_Contents1";
            this.Column_CHK_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CHK_Contents1.Width = 250;
            // 
            // Column_CHK_Contents2
            // 
            this.Column_CHK_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_CHK_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_CHK_Contents2.HeaderText = "Contents";
            this.Column_CHK_Contents2.MaxDropDownItems = 16;
            this.Column_CHK_Contents2.Name = "Column_CHK_Contents2";
            this.Column_CHK_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_CHK_Contents2.Width = 250;
            // 
            // lblChKeyTitle
            // 
            this.lblChKeyTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChKeyTitle.Location = new System.Drawing.Point(0, 171);
            this.lblChKeyTitle.Name = "lblChKeyTitle";
            this.lblChKeyTitle.Size = new System.Drawing.Size(967, 30);
            this.lblChKeyTitle.TabIndex = 3;
            this.lblChKeyTitle.Text = "チャンネルキー";
            this.lblChKeyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exGridFuncKey
            // 
            this.exGridFuncKey.AllowUserToAddRows = false;
            this.exGridFuncKey.AllowUserToDeleteRows = false;
            this.exGridFuncKey.AllowUserToResizeColumns = false;
            this.exGridFuncKey.AllowUserToResizeRows = false;
            this.exGridFuncKey.BackgroundColor = System.Drawing.Color.White;
            this.exGridFuncKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridFuncKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.exGridFuncKey.ColumnHeadersHeight = 22;
            this.exGridFuncKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridFuncKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_FK_Name,
            this.Column_FK_Function,
            this.Column_FK_Contents1,
            this.Column_FK_Contents2});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridFuncKey.DefaultCellStyle = dataGridViewCellStyle10;
            this.exGridFuncKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.exGridFuncKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGridFuncKey.EnableHeadersVisualStyles = false;
            this.exGridFuncKey.GridColor = System.Drawing.Color.Black;
            this.exGridFuncKey.Location = new System.Drawing.Point(0, 39);
            this.exGridFuncKey.Name = "exGridFuncKey";
            this.exGridFuncKey.RowColHeaderTitle = null;
            this.exGridFuncKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGridFuncKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.exGridFuncKey.RowHeadersWidth = 45;
            this.exGridFuncKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridFuncKey.RowTemplate.Height = 27;
            this.exGridFuncKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGridFuncKey.Size = new System.Drawing.Size(967, 132);
            this.exGridFuncKey.TabIndex = 2;
            this.exGridFuncKey.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellLeave);
            this.exGridFuncKey.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
            this.exGridFuncKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridFuncKey_CellValueChanged);
            // 
            // Column_FK_Name
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_FK_Name.DefaultCellStyle = dataGridViewCellStyle12;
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
            this.Column_FK_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_FK_Function.Width = 300;
            // 
            // Column_FK_Contents1
            // 
            this.Column_FK_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_FK_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_FK_Contents1.HeaderText = "Contents";
            this.Column_FK_Contents1.MaxDropDownItems = 16;
            this.Column_FK_Contents1.Name = "Column_FK_Contents1";
            this.Column_FK_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_FK_Contents1.Width = 250;
            // 
            // Column_FK_Contents2
            // 
            this.Column_FK_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_FK_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_FK_Contents2.HeaderText = "Contents";
            this.Column_FK_Contents2.MaxDropDownItems = 16;
            this.Column_FK_Contents2.Name = "Column_FK_Contents2";
            this.Column_FK_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayOnlyNow;
            this.Column_FK_Contents2.Width = 250;
            // 
            // lblFeyTitle
            // 
            this.lblFeyTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFeyTitle.Location = new System.Drawing.Point(0, 18);
            this.lblFeyTitle.Name = "lblFeyTitle";
            this.lblFeyTitle.Size = new System.Drawing.Size(967, 21);
            this.lblFeyTitle.TabIndex = 1;
            this.lblFeyTitle.Text = "機能キー";
            // 
            // pnTopMargin
            // 
            this.pnTopMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopMargin.Location = new System.Drawing.Point(0, 0);
            this.pnTopMargin.Name = "pnTopMargin";
            this.pnTopMargin.Size = new System.Drawing.Size(967, 18);
            this.pnTopMargin.TabIndex = 0;
            // 
            // pnEvent
            // 
            this.pnEvent.Controls.Add(this.pnAISetGrid);
            this.pnEvent.Controls.Add(this.pnLeftMargin);
            this.pnEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEvent.Location = new System.Drawing.Point(0, 55);
            this.pnEvent.Name = "pnEvent";
            this.pnEvent.Size = new System.Drawing.Size(1009, 950);
            this.pnEvent.TabIndex = 1;
            // 
            // pnLeftMargin
            // 
            this.pnLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeftMargin.Location = new System.Drawing.Point(0, 0);
            this.pnLeftMargin.Name = "pnLeftMargin";
            this.pnLeftMargin.Size = new System.Drawing.Size(15, 950);
            this.pnLeftMargin.TabIndex = 1;
            // 
            // UctlAICtrlInEv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnEvent);
            this.Controls.Add(this.pnAIEv);
            this.Name = "UctlAICtrlInEv";
            this.Size = new System.Drawing.Size(1009, 1005);
            this.pnAIEv.ResumeLayout(false);
            this.pnAIEv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.gBoxAINum.ResumeLayout(false);
            this.pnAISetGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridChKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridFuncKey)).EndInit();
            this.pnEvent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        //(ここまで)
        #endregion

        #region メソッド
        public void ToTop()
        {
            // When hidden, bNoUpdate is raised so resetting to the first unit does not reload the
            // grids now; the reload happens on the next show. When visible, the change reloads at
            // once.
            if (this.Visible == false)
            {
                bNoUpdate = true;
            }

            ((System.Windows.Forms.ComboBox)cmbAIUnitNum).SelectedIndex = 0;
            // Cleared in both cases so later user selections are handled again.
            bNoUpdate = false;
        }

        //言語設定
        private void SetLang()
        {
            // Every title and button takes both text and font from the current language tables, so
            // a language change shows on the next call.
            lblAIEvTitle.Text = SX2000Data.Language.Current.AIEv.lblAIEvTitle.Text;
            lblAIEvTitle.Font = SX2000Data.Language.Current.AIEv.lblAIEvTitle.Font;
            gBoxAINum.Text = SX2000Data.Language.Current.AIEv.gBoxAINum.Text;
            gBoxAINum.Font = SX2000Data.Language.Current.AIEv.gBoxAINum.Font;
            lblFeyTitle.Text = SX2000Data.Language.Current.AIEv.lblFeyTitle.Text;
            lblFeyTitle.Font = SX2000Data.Language.Current.AIEv.lblFeyTitle.Font;
            lblChKeyTitle.Text = SX2000Data.Language.Current.AIEv.lblChKeyTitle.Text;
            lblChKeyTitle.Font = SX2000Data.Language.Current.AIEv.lblChKeyTitle.Font;
            lblCInTitle.Text = SX2000Data.Language.Current.AIEv.lblCInTitle.Text;
            lblCInTitle.Font = SX2000Data.Language.Current.AIEv.lblCInTitle.Font;
            btnCopy.Text = SX2000Data.Language.Current.Comm.Copy.Text;
            btnCopy.Font = SX2000Data.Language.Current.Comm.Copy.Font;
            btnPast.Text = SX2000Data.Language.Current.Comm.Paste.Text;
            btnPast.Font = SX2000Data.Language.Current.Comm.Paste.Font;
        }

        //AIイベント設定　機能キーグリッドを初期化
        private void InitGridAIFunc()
        {
            //指定  
            exGridFuncKey.Font = SX2000Data.Language.Current.AIEv.get_exGridF(0).Font;
            // Item 0 of the language table gives the grid font and the corner header title; items
            // 1 to 3 give the column headers.
            exGridFuncKey.RowColHeaderTitle = SX2000Data.Language.Current.AIEv.get_exGridF(0).Text;
            exGridFuncKey.Columns[0].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridF(1).Text;
            exGridFuncKey.Columns[1].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridF(2).Text;
            exGridFuncKey.Columns[2].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridF(3).Text;
            // Both contents columns show the same header text from item 3.
            exGridFuncKey.Columns[3].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridF(3).Text;

            //初期化  
            if (!(m_Func == null))
                m_Func.Dispose();

            //コンボボックス初期化  
            // Func  
            m_Func = new SX2000Data.EvtItemsFunc(SX2000Data.CurrentDatas.SM);
            // Each combo column's list is cleared before refilling, so it offers only the names
            // valid for the current data and never keeps entries from an earlier show.
            Column_FK_Function.Items.Clear();
            Column_FK_Function.Items.AddRange(m_Func.ValidFuncNames.ToArray());
            Column_FK_Contents1.Items.Clear();
            Column_FK_Contents1.Items.AddRange(m_Func.ValidContents1Names.ToArray());
            Column_FK_Contents2.Items.Clear();
            Column_FK_Contents2.Items.AddRange(m_Func.ValidContents2Names.ToArray());

            // 行数追加  
            exGridFuncKey.RowCount = SX2000Data.SX2000DEF.AIFUNCKEY_MAX;

            // 行番号指定  
            for (int _Row = 0; _Row < SX2000Data.SX2000DEF.AIFUNCKEY_MAX; _Row++)
            {
                //行番号指定  
                exGridFuncKey.Rows[_Row].HeaderCell.Value = string.Format("{0}", _Row + 1);

                // Both contents cells start read-only, drawn with the read-only color; SetDataGrid
                // and the shared event code decide what they show per function.
                SX2000Ctrl.ExGridExComboBoxCell _Contents1Cell;
                _Contents1Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridFuncKey.Rows[_Row].Cells[2];
                _Contents1Cell.ReadOnly = true;
                _Contents1Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;

                SX2000Ctrl.ExGridExComboBoxCell _Contents2Cell;
                _Contents2Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridFuncKey.Rows[_Row].Cells[3];
                _Contents2Cell.ReadOnly = true;
                _Contents2Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;
            }    //追加2006.10.19  

            // 読み込み専用対応  
            exGridFuncKey.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;

            // サイズ調整  
            exGridFuncKey.FitSizeing(m_FuncKeySize);

        }

        // 表示時の処理  
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // 表示時に各項目を表示させる  
            if (this.Visible)
            {
                // The grids and their row counts are built before the unit selection is settled,
                // because settling the selection can call SetDataGrid, which indexes these rows.
                SetLang();
                InitGridAIFunc();
                InitGridAIChSw();

                //追加 
                InitGridAICtrlIn();

                // InitControl clamps the selection without reloading; SetCmbData then rebuilds the
                // list and reselects, which reloads the grids.
                InitControl();

                SetCmbData();
                DispCopyButton();
            }

            // The base handler runs after the grids are filled, so VisibleChanged subscribers see
            // loaded content.
            base.OnVisibleChanged(e);
        }

        //AIイベント設定　チャンネルキーSWグリッドを初期化
        private void InitGridAIChSw()
        {
            //指定  
            exGridChKey.Font = SX2000Data.Language.Current.AIEv.get_exGridCH(0).Font;
            // Same steps as the function-key grid, using the channel-key language items and
            // AICHKEY_MAX rows.
            exGridChKey.RowColHeaderTitle = SX2000Data.Language.Current.AIEv.get_exGridCH(0).Text;
            exGridChKey.Columns[0].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridCH(1).Text;
            exGridChKey.Columns[1].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridCH(2).Text;
            exGridChKey.Columns[2].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridCH(3).Text;
            exGridChKey.Columns[3].HeaderText = SX2000Data.Language.Current.AIEv.get_exGridCH(3).Text;

            //初期化  
            if (!(m_Ch == null))
                m_Ch.Dispose();

            //コンボボックス初期化  
            m_Ch = new SX2000Data.EvtItemsCh(SX2000Data.CurrentDatas.SM);

            // Lists come from m_Ch, so this grid offers its own valid names.
            Column_CHK_Function.Items.Clear();
            Column_CHK_Function.Items.AddRange(m_Ch.ValidFuncNames.ToArray());
            Column_CHK_Contents1.Items.Clear();
            Column_CHK_Contents1.Items.AddRange(m_Ch.ValidContents1Names.ToArray());
            Column_CHK_Contents2.Items.Clear();
            Column_CHK_Contents2.Items.AddRange(m_Ch.ValidContents2Names.ToArray());

            // 行数追加  
            exGridChKey.RowCount = SX2000Data.SX2000DEF.AICHKEY_MAX;

            // 行番号指定  
            for (int _Row = 0; _Row < SX2000Data.SX2000DEF.AICHKEY_MAX; _Row++)
            {
                //行番号指定  
                exGridChKey.Rows[_Row].HeaderCell.Value = string.Format("{0}", _Row + 1);

                SX2000Ctrl.ExGridExComboBoxCell _Contents1Cell;
                _Contents1Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridChKey.Rows[_Row].Cells[2];
                _Contents1Cell.ReadOnly = true;
                _Contents1Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;

                SX2000Ctrl.ExGridExComboBoxCell _Contents2Cell;
                _Contents2Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridChKey.Rows[_Row].Cells[3];
                _Contents2Cell.ReadOnly = true;
                _Contents2Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;
            }    //追加2006.10.19  

            // 読み込み専用対応  
            exGridChKey.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;

            // サイズ調整  
            exGridChKey.FitSizeing(m_ChKeySize);
        }

        //追加2006.10.16  
        // AIイベント設定　制御入力グリッド初期化  
        private void InitGridAICtrlIn()
        {
            //指定  
            exGridCntlIn.Font = SX2000Data.Language.Current.AIEv[0].Font;
            // Language items come from the AIEv indexer here, with the same numbering as the other
            // grids: 0 for font and corner title, 1 to 3 for headers.
            exGridCntlIn.RowColHeaderTitle = SX2000Data.Language.Current.AIEv[0].Text;
            exGridCntlIn.Columns[0].HeaderText = SX2000Data.Language.Current.AIEv[1].Text;
            exGridCntlIn.Columns[1].HeaderText = SX2000Data.Language.Current.AIEv[2].Text;
            exGridCntlIn.Columns[2].HeaderText = SX2000Data.Language.Current.AIEv[3].Text;
            exGridCntlIn.Columns[3].HeaderText = SX2000Data.Language.Current.AIEv[3].Text;

            //初期化  
            if (!(m_Ctrl == null))
                m_Ctrl.Dispose();

            //コンボボックス初期化  
            m_Ctrl = new SX2000Data.EvtItemsCtrl(SX2000Data.CurrentDatas.SM);

            // Lists come from m_Ctrl, the control-input option source.
            Column_CIN_Function.Items.Clear();
            Column_CIN_Function.Items.AddRange(m_Ctrl.ValidFuncNames.ToArray());
            Column_CIN_Contents1.Items.Clear();
            Column_CIN_Contents1.Items.AddRange(m_Ctrl.ValidContents1Names.ToArray());
            Column_CIN_Contents2.Items.Clear();
            Column_CIN_Contents2.Items.AddRange(m_Ctrl.ValidContents2Names.ToArray());

            // 行数追加  
            exGridCntlIn.RowCount = SX2000Data.SX2000DEF.AICTRL_MAX;

            // 行番号指定  
            for (int _Row = 0; _Row < SX2000Data.SX2000DEF.AICTRL_MAX; _Row++)
            {
                //行番号指定  
                exGridCntlIn.Rows[_Row].HeaderCell.Value = string.Format("{0}", _Row + 1);

                SX2000Ctrl.ExGridExComboBoxCell _Contents1Cell;
                _Contents1Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[_Row].Cells[2];
                _Contents1Cell.ReadOnly = true;
                _Contents1Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;

                SX2000Ctrl.ExGridExComboBoxCell _Contents2Cell;
                _Contents2Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[_Row].Cells[3];
                _Contents2Cell.ReadOnly = true;
                _Contents2Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ReadOnlyForColor;
            }    //追加2006.10.19  

            // 読み込み専用対応  
            exGridCntlIn.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;

            // サイズ調整  
            exGridCntlIn.FitSizeing(m_CntlInSize);
        }


        //Comboにデータを設定
        private void SetCmbData()
        {
            //AIユニット数
            int _AiUnit = SX2000Data.CurrentDatas.SM.Config.AI.Count;

            // 前の選択番号取得  
            int _SelectedIndex = cmbAIUnitNum.SelectedIndex;

            // AIユニット数コンボ初期化  
            cmbAIUnitNum.Items.Clear();
            // Replaces the list with one entry per configured unit; with 3 units it holds "1",
            // "2", "3", replacing the designer's eight items.
            for (int _Row = 0; _Row < _AiUnit; _Row++)
            {
                cmbAIUnitNum.Items.Add(string.Format("{0}", _Row + 1));
            }

            // A previous index of -1 is passed through unchanged, which leaves the combo
            // unselected.
            if (_SelectedIndex >= SX2000Data.CurrentDatas.SM.Config.AI.Count)
            {
                // A previous index beyond the new count falls back to the first unit; for example
                // index 5 with 3 units selects index 0.
                cmbAIUnitNum.SelectedIndex = 0;
            }
            else
            {
                // Clearing the list reset the selection, so setting it again raises
                // SelectedIndexChanged and, with bNoUpdate false, reloads the grids for this unit.
                cmbAIUnitNum.SelectedIndex = _SelectedIndex;
            }
        }

        /// <summary>
        /// Loads the selected unit's key names and events into all three grids. bNoUpdate is raised
        /// around each row so the CellValueChanged handlers do not write the values being loaded
        /// back into the data. Requires a selected index within Config.AI and Event.AI.
        /// </summary>
        private void SetDataGrid()
        {
            //機能キー  
            int _UnitIndex = cmbAIUnitNum.SelectedIndex;
            // Config.AI and Event.AI are read with the same index, so entry n of each belongs to
            // unit n.
            SX2000Data.SX2000AI _Unit = SX2000Data.CurrentDatas.SM.Config.AI[_UnitIndex];
            SX2000Data.EvtAI _Evt = SX2000Data.CurrentDatas.SM.Event.AI[_UnitIndex];

            // One pass per function-key row, each filling the name and then the function and
            // contents cells through EvCom.SetEventData.
            for (int _EvtNum = 0; _EvtNum < SX2000Data.SX2000DEF.AIFUNCKEY_MAX; _EvtNum++)
            {
                // Set before the name cell is written, since that write raises CellValueChanged.
                bNoUpdate = true;
                // Sets the name cell directly from Config.AI.
                exGridFuncKey.Rows[_EvtNum].Cells[0].Value = _Unit.get_FuncKeyNames(_EvtNum);
                SX2000Data.EvtFuncKey _KeyValue = _Evt.get_Function(_EvtNum);

                // ユーザー以外の設定対応  
                EvCom.SetEventData((SX2000Ctrl.ExGridExComboBoxCell)exGridFuncKey.Rows[_EvtNum].Cells[1], (SX2000Ctrl.ExGridExComboBoxCell)exGridFuncKey.Rows[_EvtNum].Cells[2], (SX2000Ctrl.ExGridExComboBoxCell)exGridFuncKey.Rows[_EvtNum].Cells[3], m_Func, _KeyValue);
                // Lowered after each row, so a failure partway does not leave suppression on.
                bNoUpdate = false;
            }
            // Forces a repaint so cells whose display depends on the loaded values are redrawn.
            exGridFuncKey.Invalidate();
            // RefreshEdit is called only when a cell is in edit mode, so an open editor shows the
            // reloaded value instead of the previous unit's.
            if (!(exGridFuncKey.EditingControl == null))
                ((System.Windows.Forms.DataGridView)exGridFuncKey).RefreshEdit();

            // チャンネルキー  
            for (int _EvtNum = 0; _EvtNum < SX2000Data.SX2000DEF.AICHKEY_MAX; _EvtNum++)
            {
                // Same per-row pattern as the function keys, using channel names and get_Channel
                // events with m_Ch.
                bNoUpdate = true;
                exGridChKey.Rows[_EvtNum].Cells[0].Value = _Unit.get_CHKeyNames(_EvtNum);
                SX2000Data.EvtFuncKey _KeyValue = _Evt.get_Channel(_EvtNum);

                // ユーザー以外の設定対応  
                EvCom.SetEventData((SX2000Ctrl.ExGridExComboBoxCell)exGridChKey.Rows[_EvtNum].Cells[1], (SX2000Ctrl.ExGridExComboBoxCell)exGridChKey.Rows[_EvtNum].Cells[2], (SX2000Ctrl.ExGridExComboBoxCell)exGridChKey.Rows[_EvtNum].Cells[3], m_Ch, _KeyValue);
                bNoUpdate = false;
            }
            // Repaint, and refresh any open editor, as for the function-key grid.
            exGridChKey.Invalidate();
            if (!(exGridChKey.EditingControl == null))
                ((System.Windows.Forms.DataGridView)exGridChKey).RefreshEdit();

            //制御入力  
            if (_Unit.AIClass == SX2000Data.EnumAIClass.Base)
            {
                // タイトル非表示  
                lblCInTitle.Visible = false;

                // Grid非表示  
                exGridCntlIn.Visible = false;
            }
            else if (_Unit.AIClass == SX2000Data.EnumAIClass.Ctrl)
            {
                // タイトル表示  
                lblCInTitle.Visible = true;

                // Grid表示  
                exGridCntlIn.Visible = true;

                // 制御入力  
                for (int _EvtNum = 0; _EvtNum < SX2000Data.SX2000DEF.AICTRL_MAX; _EvtNum++)
                {
                    // Rows are loaded only for Ctrl units. A Base unit hides the title and grid
                    // without loading, and any other class leaves their visibility and rows as
                    // they were.
                    bNoUpdate = true;
                    exGridCntlIn.Rows[_EvtNum].Cells[0].Value = _Unit.get_CInNames(_EvtNum);
                    // The EvtAI indexer gives the control-input event for this row.
                    SX2000Data.EvtFuncKey _KeyValue = _Evt[_EvtNum];

                    // ユーザー以外の設定対応  
                    EvCom.SetEventData((SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[_EvtNum].Cells[1], (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[_EvtNum].Cells[2], (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[_EvtNum].Cells[3], m_Ctrl, _KeyValue);
                    bNoUpdate = false;

                } // for
                // Repaint, and refresh any open editor, as for the other grids.
                exGridCntlIn.Invalidate();
                if (!(exGridCntlIn.EditingControl == null))
                    ((System.Windows.Forms.DataGridView)exGridCntlIn).RefreshEdit();
            } // if
        }

        /// <summary>
        /// Clamps an out-of-range or empty selection to the first unit while updates are
        /// suppressed, so no grid reload occurs here.
        /// </summary>
        private void InitControl()
        {
            // Comboの初期化  
            bNoUpdate = true;

            // 表示状態:UI変更対応  
            if ((cmbAIUnitNum.SelectedIndex >= SX2000Data.CurrentDatas.SM.Config.AI.Count) || (cmbAIUnitNum.SelectedIndex < 0))
            {
                // Runs before SetCmbData rebuilds the list, so on first show it clamps within the
                // designer's items, and -1 also becomes 0.
                cmbAIUnitNum.SelectedIndex = 0;
            }

            bNoUpdate = false;

            // Language text is applied again after the selection is settled.
            SetLang();
        }
        #endregion

        #region コントロール イベント ハンドラ

        /// <summary>
        /// Stops at the first unit; the up button likewise stops at the last entry in the list.
        /// </summary>
        private void btnAIUnitNumDown_Click(object sender, System.EventArgs e)
        {
            if (cmbAIUnitNum.SelectedIndex > 0)
            {
                // Changing the index raises SelectedIndexChanged, which reloads the grids when
                // updates are not suppressed.
                cmbAIUnitNum.SelectedIndex = cmbAIUnitNum.SelectedIndex - 1;
            }
        }

        private void btnAIUnitNumUp_Click(object sender, System.EventArgs e)
        {
            // The last valid index; with 3 units it is 2, so the button stops there.
            int _MaxIndex = cmbAIUnitNum.Items.Count - 1;
            if (cmbAIUnitNum.SelectedIndex < _MaxIndex)
            {
                cmbAIUnitNum.SelectedIndex = cmbAIUnitNum.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Reacts to unit changes only when bNoUpdate is false, so programmatic selection during
        /// setup or reload does not rebuild the grids; an index of -1 (empty list) is ignored
        /// because SetDataGrid indexes the unit lists with it.
        /// </summary>
        private void cmbAIUnitNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 初期化処理中は処理しない  
            if (!(bNoUpdate))
            {
                // 未選択時は処理しない  
                if (cmbAIUnitNum.SelectedIndex != -1)
                {
                    // Reloads all three grids for the newly selected unit.
                    SetDataGrid();
                }
            }
        }

        #endregion

        #region copy past ボタン制御
        /// <summary>
        /// Paste is enabled only while a copy exists; its text is greyed when disabled so the state
        /// is visible on the owner-drawn button.
        /// </summary>
        private void DispCopyButton()
        {
            // A null CopyEvtAI means nothing has been copied, so Paste stays disabled.
            if (SX2000Data.CurrentDatas.CopyEvtAI == null)
            {
                btnPast.Enabled = false;
                Color _minColor = System.Drawing.Color.DarkGray;
                ((System.Windows.Forms.Control)btnPast).ForeColor = _minColor;
            }
            else
            {
                // Once a copy exists Paste is enabled with the normal text color, for any unit.
                btnPast.Enabled = true;
                Color _minColor = System.Drawing.SystemColors.ControlText;
                ((System.Windows.Forms.Control)btnPast).ForeColor = _minColor;
            }
        }
        #endregion


        //貼付けボタン
        private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pastes only on a left click. The button is disabled by DispCopyButton while
            // CopyEvtAI is null, and both copies are applied to the selected unit before the grids
            // are reloaded.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Overwrites the selected unit's events and key names with the copied ones, then
                // reloads so the grids match.
                int _Index = cmbAIUnitNum.SelectedIndex;
                SX2000Data.CurrentDatas.SM.Event.AI[_Index].Copy(SX2000Data.CurrentDatas.CopyEvtAI);
                SX2000Data.CurrentDatas.SM.Config.AI[_Index].EvtNamesCopy(SX2000Data.CurrentDatas.CopyNameAI);
                SetDataGrid();
            }
        }
        //コピーボタン
        private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Copies the selected unit's events into CurrentDatas.CopyEvtAI, creating the holder
            // if CopyClear left it null, then stores the unit's config as the name source so a
            // paste takes names from it. DispCopyButton runs last so Paste becomes enabled.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int _Index = cmbAIUnitNum.SelectedIndex;
                SX2000Data.EvtAI _Copy = SX2000Data.CurrentDatas.SM.Event.AI[_Index];
                // Clears earlier copy data before the selected unit is copied in; the null check
                // below covers a holder that is now missing.
                SX2000Data.CurrentDatas.CopyClear();

                if (SX2000Data.CurrentDatas.CopyEvtAI == null)
                {
                    SX2000Data.CurrentDatas.CopyEvtAI = new SX2000Data.EvtAI();
                }
                SX2000Data.CurrentDatas.CopyEvtAI.Copy(_Copy);
                // Paste later passes this config to EvtNamesCopy as the source of key names.
                SX2000Data.CurrentDatas.CopyNameAI = SX2000Data.CurrentDatas.SM.Config.AI[_Index];
                // Updates Paste to the enabled state now that a copy exists.
                DispCopyButton();
            }
        }

        #region グリッドイベント
        /// <summary>
        /// All three grids share one painter; it is given the function-key grid's contents header
        /// text whichever grid raised the event.
        /// </summary>
        private void exGrid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            //セルの描画は共通関数で行います  
            EvCom.CellPainting(sender, e, SX2000Data.Language.Current.AIEv.get_exGridF(3).Text);
        }

        private void exGridFuncKey_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // CellLeave may write cell values, so updates are suppressed while the shared handler
            // runs; the current unit's stored name for this row is passed to it.
            bNoUpdate = true;
            // The stored name is read with the combo's current unit index and the row that was
            // left.
            EvCom.CellLeave(sender, e, SX2000Data.CurrentDatas.SM.Config.AI[cmbAIUnitNum.SelectedIndex].get_FuncKeyNames(e.RowIndex));
            bNoUpdate = false;
        }

        /// <summary>
        /// Same pattern for the channel-key grid, passing the stored channel key name.
        /// </summary>
        private void exGridChKey_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bNoUpdate = true;
            EvCom.CellLeave(sender, e, SX2000Data.CurrentDatas.SM.Config.AI[cmbAIUnitNum.SelectedIndex].get_CHKeyNames(e.RowIndex));
            bNoUpdate = false;
        }

        /// <summary>
        /// Same pattern for the control-input grid, passing the stored control-input name.
        /// </summary>
        private void exGridCntlIn_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bNoUpdate = true;
            EvCom.CellLeave(sender, e, SX2000Data.CurrentDatas.SM.Config.AI[cmbAIUnitNum.SelectedIndex].get_CInNames(e.RowIndex));
            bNoUpdate = false;
        }

        /// <summary>
        /// Stores a user edit of a function-key row. Header-row events, with RowIndex -1, and
        /// writes made while bNoUpdate is set are ignored.
        /// </summary>
        private void exGridFuncKey_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // 初期化処理中は処理しない  
            if (!(bNoUpdate) && e.RowIndex >= 0)
            {
                int _UnitIndex = cmbAIUnitNum.SelectedIndex;
                SX2000Data.SX2000AI _Unit = SX2000Data.CurrentDatas.SM.Config.AI[_UnitIndex];
                // The stored name is passed by ref so EvCom can replace it; it is written back to
                // Config.AI only when the edited column is the key-name column.
                string _Name = _Unit.get_FuncKeyNames(e.RowIndex);
                // The shared handler gets the option list and this row's stored function event for
                // the selected unit.
                EvCom.CellValueChanged(sender, e, m_Func, ref _Name, SX2000Data.CurrentDatas.SM.Event.AI[_UnitIndex].get_Function(e.RowIndex));
                if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
                    _Unit.set_FuncKeyNames(e.RowIndex, _Name);
            }
        }

        /// <summary>
        /// Same flow for the channel-key grid, using m_Ch, the channel key names and get_Channel.
        /// </summary>
        private void exGridChKey_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!(bNoUpdate) && e.RowIndex >= 0)
            {
                int _UnitIndex = cmbAIUnitNum.SelectedIndex;
                SX2000Data.SX2000AI _Unit = SX2000Data.CurrentDatas.SM.Config.AI[_UnitIndex];
                string _Name = _Unit.get_CHKeyNames(e.RowIndex);
                EvCom.CellValueChanged(sender, e, m_Ch, ref _Name, SX2000Data.CurrentDatas.SM.Event.AI[_UnitIndex].get_Channel(e.RowIndex));
                if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
                    _Unit.set_CHKeyNames(e.RowIndex, _Name);
            }
        }

        /// <summary>
        /// Same flow for the control-input grid, using m_Ctrl, the control-input names and the
        /// EvtAI indexer.
        /// </summary>
        private void exGridCntlIn_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!(bNoUpdate) && e.RowIndex >= 0)
            {
                int _UnitIndex = cmbAIUnitNum.SelectedIndex;
                SX2000Data.SX2000AI _Unit = SX2000Data.CurrentDatas.SM.Config.AI[_UnitIndex];
                string _Name = _Unit.get_CInNames(e.RowIndex);
                EvCom.CellValueChanged(sender, e, m_Ctrl, ref _Name, SX2000Data.CurrentDatas.SM.Event.AI[_UnitIndex][e.RowIndex]);
                if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
                    _Unit.set_CInNames(e.RowIndex, _Name);
            }
        }
        #endregion

        /// <summary>
        /// Releases the component container and then always calls the base dispose, even if that
        /// release throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Components are released only on an explicit dispose.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base dispose runs.
                base.Dispose(false);
            }
        }
    }
}
