/*
 * Shows the failure state of one CI or CO unit on a read-only status form. The constructor stores
 * the unit type, the AO entry index (m_No) and the unit index within that entry (m_ID). Each time
 * the form becomes visible, the VisibleChanged handler applies the current language's title and
 * labels, calls InitGrid to build and size the grids, and then calls DisplayStatus to fill them.
 * DisplayStatus sends CI units to DisplayStatusCI, which fills exGrid1 and splits the input
 * channels between exGrid2 and exGrid3, and sends CO units to DisplayStatusCO, which fills only
 * exGrid1. Both display methods read the inherited m_Failure and m_Connect, reduce the connect
 * state to one link value, and pass 0 in place of a configuration whenever that link is 0.
 * InitGrid must run first, because the display methods address rows by index and those rows exist
 * only after InitGrid sets the row counts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;

using SX2000Data;
using SX2000Com;

namespace SX2000Utl
{
    /// <summary>
    /// Uses the inherited pnlClose, btnClose, m_Failure, m_Connect and the SetStatus helpers;
    /// InitializeComponent only moves and resizes pnlClose and btnClose and does not create them.
    /// </summary>
    public class UnitFailureState : StatusBaseForm
    {
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Left channel grid for CI units: cell 0 holds configuration or used state, cell 1 holds
        /// status, one row per channel in the first half.
        /// </summary>
        private SX2000Ctrl.ExGrid exGrid2;
        private System.Windows.Forms.Label lblCInError;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Unit-level grid with one column; DisplayStatusCI and DisplayStatusCO write rows 0 to 4
        /// as power A, power B, fuse A, fuse B and unit start.
        /// </summary>
        private SX2000Ctrl.ExGrid exGrid1;
        /// <summary>
        /// Right channel grid for CI units; it has the same layout as exGrid2 and covers the second
        /// half of the channels.
        /// </summary>
        private SX2000Ctrl.ExGrid exGrid3;
        private SX2000Ctrl.ExGridExTextBoxColumn Column1;
        private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn2;
        private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn3;
        private SX2000Ctrl.ExGridExTextBoxColumn Column2;
        private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn1;
        private System.ComponentModel.Container components;

        #region タイプ

        //===========================================
        // UnitFailureState / タイプ
        //
        // stype:  UF-CI:          Unit Failure (Control Input)
        //      :  UF-CO:          Unit Failure (Control Output)
        //===========================================

        #region タイプ型

        //===========
        // Type
        //===========

        public enum EnumUnitType : byte
        {
            /// <summary>
            /// These byte values are cast and passed to get_Title in the VisibleChanged handler, so
            /// renumbering them changes which title text is chosen.
            /// </summary>
            CI = 0,
            CO = 1,
        }

        #endregion

        #endregion

        #region フィールド

        /// <summary>
        /// Selects both the layout in InitGrid and the branch in DisplayStatus.
        /// </summary>
        private EnumUnitType m_Type;


        /// <summary>
        /// Indexes the AO arrays of m_Failure and m_Connect; the title shows it one-based, so 0 is
        /// formatted as 1.
        /// </summary>
        private int m_No;


        /// <summary>
        /// Indexes the CICO array inside the chosen AO entry; it comes from the constructor's no2
        /// argument.
        /// </summary>
        private int m_ID;

        #endregion

        #region コンストラクタ

        //===========
        // Constructor
        //===========

        /// <summary>
        /// UnitFailureState / UnitFailureState / 初期化処理
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <param name="no">番号</param>
        /// <param name="no2">番号2</param>
        public UnitFailureState(EnumUnitType type, int no, int no2)
        {
            try
            {
                // ローカル変数初期化
                m_Type = type;
                m_No = no;
                m_ID = no2;

                // The fields are assigned before InitializeComponent, which attaches the
                // VisibleChanged handler that reads them.
                InitializeComponent();
            }
            catch(Exception)
            {
                // If construction fails, the partly built form is disposed before the exception is
                // passed on, so its components are not left open.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// UnitFailureState / UnitFailureState / 初期化処理
        /// </summary>
        public UnitFailureState()
        {
            try
            {
                // ローカル変数初期化
                m_Type = EnumUnitType.CI;

                // Only m_Type is set here; m_No and m_ID keep their default of 0, so this form
                // shows AO entry 0, unit 0 as a CI unit.
                InitializeComponent();
            }
            catch(Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        #region メソッド

        //===========
        // Method
        //===========

        /// <summary>
        /// 使用リソースを破棄します。
        /// </summary>
        private void ReleaseComponents()
        {
            // Called only from Dispose(true).
            if(components != null)
            {
                components.Dispose();
            }
        }

        #region Windows フォーム デザイナ生成のコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.exGrid3 = new SX2000Ctrl.ExGrid();
            this.exGrid2 = new SX2000Ctrl.ExGrid();
            this.lblCInError = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.exGrid1 = new SX2000Ctrl.ExGrid();
            this.Column1 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column2 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn1 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn2 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn3 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.pnlClose.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlClose
            // 
            this.pnlClose.Location = new System.Drawing.Point(0, 559);
            this.pnlClose.Size = new System.Drawing.Size(783, 65);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.btnClose.Location = new System.Drawing.Point(354, 25);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.exGrid3);
            this.panel2.Controls.Add(this.exGrid2);
            this.panel2.Controls.Add(this.lblCInError);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 164);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(783, 395);
            this.panel2.TabIndex = 1;
            // 
            // exGrid3
            // 
            this.exGrid3.AllowUserToAddRows = false;
            this.exGrid3.AllowUserToDeleteRows = false;
            this.exGrid3.AllowUserToResizeColumns = false;
            this.exGrid3.AllowUserToResizeRows = false;
            this.exGrid3.BackgroundColor = System.Drawing.Color.White;
            this.exGrid3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid3.ColumnHeadersHeight = 20;
            this.exGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.exGridExTextBoxColumn2,
            this.exGridExTextBoxColumn3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid3.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGrid3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid3.Enabled = false;
            this.exGrid3.EnableHeadersVisualStyles = false;
            this.exGrid3.GridColor = System.Drawing.Color.Black;
            this.exGrid3.Location = new System.Drawing.Point(344, 44);
            this.exGrid3.Name = "exGrid3";
            this.exGrid3.RowColHeaderTitle = null;
            this.exGrid3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid3.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid3.RowTemplate.Height = 20;
            this.exGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid3.Size = new System.Drawing.Size(300, 340);
            this.exGrid3.TabIndex = 2;
            // 
            // exGrid2
            // 
            this.exGrid2.AllowUserToAddRows = false;
            this.exGrid2.AllowUserToDeleteRows = false;
            this.exGrid2.AllowUserToResizeColumns = false;
            this.exGrid2.AllowUserToResizeRows = false;
            this.exGrid2.BackgroundColor = System.Drawing.Color.White;
            this.exGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.exGrid2.ColumnHeadersHeight = 20;
            this.exGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.exGridExTextBoxColumn1});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid2.DefaultCellStyle = dataGridViewCellStyle5;
            this.exGrid2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid2.Enabled = false;
            this.exGrid2.EnableHeadersVisualStyles = false;
            this.exGrid2.GridColor = System.Drawing.Color.Black;
            this.exGrid2.Location = new System.Drawing.Point(24, 44);
            this.exGrid2.Name = "exGrid2";
            this.exGrid2.RowColHeaderTitle = null;
            this.exGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.exGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid2.RowTemplate.Height = 20;
            this.exGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid2.Size = new System.Drawing.Size(300, 340);
            this.exGrid2.TabIndex = 1;
            // 
            // lblCInError
            // 
            this.lblCInError.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCInError.Location = new System.Drawing.Point(12, 21);
            this.lblCInError.Name = "lblCInError";
            this.lblCInError.Size = new System.Drawing.Size(274, 20);
            this.lblCInError.TabIndex = 0;
            this.lblCInError.Text = "Control Input Error Status";
            this.lblCInError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.exGrid1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 164);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(274, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Unit Failure Status";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToResizeColumns = false;
            this.exGrid1.AllowUserToResizeRows = false;
            this.exGrid1.BackgroundColor = System.Drawing.Color.White;
            this.exGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.exGrid1.ColumnHeadersHeight = 20;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = dataGridViewCellStyle8;
            this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid1.Enabled = false;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.GridColor = System.Drawing.Color.Black;
            this.exGrid1.Location = new System.Drawing.Point(24, 32);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.RowColHeaderTitle = null;
            this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid1.RowTemplate.Height = 20;
            this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid1.Size = new System.Drawing.Size(200, 120);
            this.exGrid1.TabIndex = 1;
            // 
            // Column1
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle18;
            this.Column1.HeaderText = "Status";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All));
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column2.HeaderText = "Configuration";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exGridExTextBoxColumn1
            // 
            this.exGridExTextBoxColumn1.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All));
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle19;
            this.exGridExTextBoxColumn1.HeaderText = "Status";
            this.exGridExTextBoxColumn1.Name = "exGridExTextBoxColumn1";
            this.exGridExTextBoxColumn1.ReadOnly = true;
            this.exGridExTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exGridExTextBoxColumn2
            // 
            this.exGridExTextBoxColumn2.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All));
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle20;
            this.exGridExTextBoxColumn2.HeaderText = "Configuration";
            this.exGridExTextBoxColumn2.Name = "exGridExTextBoxColumn2";
            this.exGridExTextBoxColumn2.ReadOnly = true;
            this.exGridExTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exGridExTextBoxColumn3
            // 
            this.exGridExTextBoxColumn3.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.All));
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle21;
            this.exGridExTextBoxColumn3.HeaderText = "Status";
            this.exGridExTextBoxColumn3.Name = "exGridExTextBoxColumn3";
            this.exGridExTextBoxColumn3.ReadOnly = true;
            this.exGridExTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitFailureState
            // 
            this.ClientSize = new System.Drawing.Size(783, 624);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.Location = new System.Drawing.Point(354, 25);
            this.Name = "UnitFailureState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "UnitFailureState";
            this.VisibleChanged += new System.EventHandler(this.UnitFailureState_VisibleChanged);
            this.Controls.SetChildIndex(this.pnlClose, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.pnlClose.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// UnitFailureState / DisplayStatus / 状態表示
        /// </summary>
        public override void DisplayStatus()
        {
            // A value other than CI or CO matches no case, and no cell is written.
            switch (m_Type)
            {
                // Control Input Error Status
                case EnumUnitType.CI:
                    DisplayStatusCI();
                    break;
                // Control Output Error Status
                case EnumUnitType.CO:
                    DisplayStatusCO();
                    break;
            }
        }

        /// <summary>
        /// UnitFailureState / DisplayStatusCI / 状態表示(制御入力用)
        /// </summary>
        public void DisplayStatusCI()
        {
            byte cin;
            CICOFailureStatus cicofail;
			// cond carries the link-removal setting into the Used cells; link carries the connect
			// state into the status text and backgrounds.
			byte cond, link;
			int half, line;

            // m_ID picks the unit within the AO entry and m_No picks the AO entry. Both index the
            // failure and connect tables with no range check.
            int iCicoNo = m_ID;
            int iAoNo = m_No;

            //--- 変数初期化 ---
			// イベントステータス取得
	        cicofail = m_Failure.AO[iAoNo].CICO[iCicoNo];

			// 接続ステータス取得
			AOConnect aocon = m_Connect.AO[iAoNo];

            // Ｄ／Ａ変換器リンク外しステータス取得
            cond = aocon.Link.Setting;		// AO側リンク外し
			link = aocon.Link.Connect;		// AO側リンク

            // The per-unit link-removal setting is read only when the AO-side setting is non-zero;
            // otherwise cond stays 0 and is passed to every SetStatusUsed call below.
            if (cond != 0)
            {
                cond = aocon.CICO[iCicoNo].Setting;
            }

			// The unit's own CI link value is used only when the AO-side link is non-zero. If the
			// AO link is 0, link stays 0 whatever the unit reports.
			if (link != 0)
			{
				// This reaches the same entry as aocon.CICO[iCicoNo], indexing through m_No and
				// m_ID directly.
				link = m_Connect.AO[m_No].CICO[m_ID].CI.Connect.Connect;
			}
            // A CI connect Status of 1 forces link to 0 even when both link values were set, so
            // every status below gets the link-down treatment.
            if (m_Connect.AO[m_No].CICO[m_ID].CI.Connect.Status == 1)
            {
                if (link != 0)
                {
                    link = 0;
                }
            }

            //--- Unit Control Input Status ---

            // 一般状態セット
            byte cfg = link;
            // When link is 0, cfg stays 0 in place of the unit's configuration, so the power and
            // fuse rows get 0 as their configuration argument.
            if (link != 0)
            {
                cfg = cicofail.Configuration;
            }

            // 個別状態セット

            // Unit Power A Status
            SetStatusStatus(
                exGrid1.Rows[0].Cells[0], 
                cicofail.DispDCPowerA, 
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[0].Cells[0],
                cicofail.DispDCPowerA, 
                cfg);

            // Unit Power B Status
            SetStatusStatus(
                exGrid1.Rows[1].Cells[0],
                cicofail.DispDCPowerB,
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[1].Cells[0],
                cicofail.DispDCPowerB,
                cfg);

            // Unit Fuse A Status
            SetStatusStatus(
                exGrid1.Rows[2].Cells[0],
                cicofail.DispDCFuseA,
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[2].Cells[0],
                cicofail.DispDCFuseA,
                cfg);

            // Unit Fuse B Status
            SetStatusStatus(
                exGrid1.Rows[3].Cells[0],
                cicofail.DispDCFuseB,
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[3].Cells[0],
                cicofail.DispDCFuseB,
                cfg);

            // Unit Start
            cfg = (byte)(link != 0 && cicofail.DispUnitStart != 0 ? 
                1 : cfg);
            // Unit start gets 1 whenever the link is up and DispUnitStart is non-zero; otherwise
            // it keeps cfg. For example, with link 1, Configuration 0 and DispUnitStart 2, cfg
            // becomes 1, although rows 0 to 3 were passed 0.
            SetStatusStatus(
                exGrid1.Rows[4].Cells[0],
                cicofail.DispUnitStart,
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[4].Cells[0],
                cicofail.DispUnitStart,
                cfg);

            //--- Control Input Error Status ---

            // 半数
            half = SX2000DEF.CICTRL_MAX / 2;

            // Control Input Error Status
            for (line = 0;line < half;++line)
            {
                // The Used cell gets the channel configuration and cond, but its background gets
                // the channel status and link. This keeps the two arguments apart on purpose.
                cin = cicofail.CIn[line].Status;
                // CI Status
                SetStatusUsed(
                    exGrid2.Rows[line].Cells[0], 
                    cicofail.CIn[line].Configuration, 
                    cond);

                // 背景色
                SetStatusBackStyle(
                    exGrid2.Rows[line].Cells[0],
                    cin,
                    link);

                // CI Status
                cfg = link;

                // As with the unit rows, the channel's own configuration is passed only while the
                // link is up; otherwise 0 is passed.
                if (link != 0)
                {
                    cfg = cicofail.CIn[line].Configuration;
                }

                // For the status cell, the text and the background both receive the same cfg,
                // unlike the Used cell in column 0.
                SetStatusStatus(
                    exGrid2.Rows[line].Cells[1],
                    cin,
                    cfg);

                // 背景色
                SetStatusBackStyle(
                    exGrid2.Rows[line].Cells[1],
                    cin,
                    cfg);
            }

            // This loop repeats the first loop with an offset of half; exGrid3 needs at least half
            // rows, which InitGrid provides.
            for (line = 0;line < half;++line)
            {
                // exGrid3 row line shows channel line + half. With a maximum of 16 this puts
                // CIn[8] in row 0, and InitGrid labels that row 9.
                cin = cicofail.CIn[line + half].Status;
                // CI Status
                SetStatusUsed(
                    exGrid3.Rows[line].Cells[0], 
                    cicofail.CIn[line + half].Configuration, 
                    cond);

                // 背景色
                SetStatusBackStyle(
                    exGrid3.Rows[line].Cells[0],
                    cin,
                    link);

                // CI Status
                cfg = link;

                if (link != 0)
                {
                    cfg = cicofail.CIn[line + half].Configuration;
                }

                SetStatusStatus(
                    exGrid3.Rows[line].Cells[1],
                    cin,
                    cfg);

                // 背景色
                SetStatusBackStyle(
                    exGrid3.Rows[line].Cells[1],
                    cin,
                    cfg);
            }
        }

        /// <summary>
        /// UnitFailureState / DisplayStatusCO / 状態表示(制御出力用)
        /// </summary>
        public void DisplayStatusCO()
        {
            // Here cond ends up as the unit configuration or 0, not as a link-removal setting as
            // in DisplayStatusCI.
            byte cond, link, cfg;
			CICOFailureStatus cicofail;

			// Same indices as the CI path, again used without a range check.
			int iCicoNo = m_ID;
            int iAoNo = m_No;

            //--- 変数初期化 ---
			// イベントステータス取得
	        cicofail = m_Failure.AO[iAoNo].CICO[iCicoNo];

			// 接続ステータス取得
			AOConnect aocon = m_Connect.AO[iAoNo];

            // Ｄ／Ａ変換器リンク外しステータス取得
            link = aocon.Link.Connect;

            // For output units the link chain is AO link, then the unit's CO link. cond becomes
            // the unit configuration only when both are non-zero, and is 0 otherwise.
            if (link != 0)
            {
				// The unit's CO connect value replaces the AO link. No Status check and no
				// per-unit Setting is read on this path.
				link = aocon.CICO[iCicoNo].CO.Connect.Connect;
                if (link != 0)
                {
                    cond = cicofail.Configuration;
                }
                else
				{
                    cond = link;
                }
            }
			else
			{
                cond = link;
            }

            // 個別状態セット

            // Unit Power A Status
            SetStatusStatus(
                exGrid1.Rows[0].Cells[0], 
                cicofail.DispDCPowerA, 
                cond);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[0].Cells[0], 
                cicofail.DispDCPowerA, 
                cond);

            // Unit Power B Status
            SetStatusStatus(
                exGrid1.Rows[1].Cells[0],
                cicofail.DispDCPowerB,
                cond);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[1].Cells[0],
                cicofail.DispDCPowerB,
                cond);

            // Unit Fuse A Status
            SetStatusStatus(
                exGrid1.Rows[2].Cells[0],
                cicofail.DispDCFuseA,
                cond);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[2].Cells[0],
                cicofail.DispDCFuseA,
                cond);

            // Unit Fuse B Status
            SetStatusStatus(
                exGrid1.Rows[3].Cells[0],
                cicofail.DispDCFuseB,
                cond);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[3].Cells[0],
                cicofail.DispDCFuseB,
                cond);

            // Unit Start
            cfg = (byte)(link != 0 && cicofail.DispUnitStart != 0 ? 
                1 : cond);
            // link here is the CO link after the chain above. With link 1, configuration 3 and
            // DispUnitStart 0, cfg = cond = 3; with link 0, cfg is 0.
            SetStatusStatus(
                exGrid1.Rows[4].Cells[0],
                cicofail.DispUnitStart,
                cfg);

            // 背景色
            SetStatusBackStyle(
                exGrid1.Rows[4].Cells[0],
                cicofail.DispUnitStart,
                cfg);
        }

        /// <summary>
        /// UnitFailureState / InitGrid / グリッド初期化処理
        /// </summary>
        public void InitGrid()
        {
            //--- 変数初期化 ---

            // システムステータスユニットCICO言語取得
            SystemStatusCICOLang sysstslang = Language.Current.SysSts.UnitCICO;

            // Unit Status

            // フォント
            exGrid1.Font = sysstslang.gridStatusCol.Font;
            // 表ヘッダ
            exGrid1.Columns[0].HeaderText = sysstslang.gridStatusCol.Text;
            // クリア
            exGrid1.Rows.Clear();
            // 行数決定
            exGrid1.RowCount = 5;

            int line, firstRowNo, bodyHeight, idx, colwid, rowhig, col, row;

            // 行ヘッダ
            line = 0;
            // get_gridStatusRow must supply a text for each of the five row indices 0 to 4.
            for (;line < exGrid1.RowCount;++line)
            {
                exGrid1.Rows[line].HeaderCell.Value = sysstslang.get_gridStatusRow(line).Text;
            }

            // グリッド大きさ調整
            Size size = new Size(
                exGrid1.RowHeadersWidth, 
                exGrid1.ColumnHeadersHeight);

            // The grid is sized to its content: row header width plus visible column widths, and
            // column header height plus visible row heights. With the designer's 20-pixel header
            // and 20-pixel rows, five rows give 20 + 5 × 20 = 120.
            for (col = 0;col < exGrid1.ColumnCount;++col)
            {
                if (exGrid1.Columns[col].Visible)
                {
                    size.Width = exGrid1.Columns[col].Width + size.Width;
                }
            }

            for (row = 0;row < exGrid1.RowCount;++row)
            {
                if (exGrid1.Rows[row].Visible)
                {
                    size.Height = exGrid1.Rows[row].Height + size.Height;
                }
            }

            exGrid1.Size = size;

            if (m_Type == EnumUnitType.CI)
            {
                // Both channel grids get half of CICTRL_MAX rows each. An odd maximum would leave
                // its last channel out of both grids.
                int cnt = SX2000Data.SX2000DEF.CICTRL_MAX / 2;

                // フォント
                exGrid2.Font = sysstslang[0].Font;

                // 表ヘッダ
                for (idx = 0;idx < exGrid2.Columns.Count;++idx)
                {
                    // The language indexer must hold an entry for each column index, two for this
                    // grid.
                    exGrid2.Columns[idx].HeaderText = sysstslang[idx].Text;
                }

                // クリア
                exGrid2.Rows.Clear();

                // 行数決定
                exGrid2.RowCount = cnt;

                // 行ヘッダ
                for (idx = 0;idx < cnt;++idx)
                {
                    // Channel labels are one-based: row 0 is formatted with 1.
                    exGrid2.Rows[idx].HeaderCell.Value =
                        string.Format(sysstslang.gridCInRow.Text, idx + 1);
                }
                
                // フォント
                exGrid3.Font = sysstslang[0].Font;

                // 表ヘッダ
                for (idx = 0;idx < exGrid3.Columns.Count;++idx)
                {
                    exGrid3.Columns[idx].HeaderText = sysstslang[idx].Text;
                }

                // クリア
                exGrid3.Rows.Clear();
                // 行数決定
                exGrid3.RowCount = cnt;

                // 行ヘッダ
                for (idx = 0, firstRowNo = cnt + 1;idx < cnt;++idx)
                {
                    // Numbering continues from the left grid; if cnt were 8, the rows would read 9
                    // to 16.
                    exGrid3.Rows[idx].HeaderCell.Value =
                        string.Format(sysstslang.gridCInRow.Text, firstRowNo + idx);
                }
            }
            else
            {
                // CO units show only the unit grid. exGrid2 and exGrid3 get no rows, and
                // DisplayStatusCO never addresses them.
                panel2.Visible = false;
            }

            //--- 画面初期値設定 ---

            // フォーム大きさ調整
            if (m_Type == EnumUnitType.CI)
            {
                // Control Input Error Status
                bodyHeight = 
                    panel1.Height +
                    pnlClose.Height +
                    panel2.Height + 
                    SystemInformation.BorderSize.Height;

                // The width is kept and only the height is fitted. With the designer heights, 164
                // + 65 + 395 = 624 for the body, plus the border and caption heights.
                size = new Size(
                    Width, 
                    SystemInformation.CaptionHeight + 
                    bodyHeight);

                Size = size;
            }
            else
            {
                // Unit Status
                colwid = exGrid1.Left * 2 + exGrid1.Width;
                // panel2 is hidden, so its height is left out. The width allows exGrid1.Left as a
                // margin on both sides; Left 24 gives 48.
                rowhig = 
                    panel1.Height + 
                    pnlClose.Height + 
                    SystemInformation.BorderSize.Height;
                
                size = new Size(
                    exGrid1.RowHeadersWidth + colwid,
                    SystemInformation.CaptionHeight + 
                    rowhig);

                Size = size;
            }
            
            // The form is laid out again before centring so that Size reflects the new dimensions.
            this.PerformLayout();

            // 位置調整
            Size max = SystemInformation.MaxWindowTrackSize;
            Size cur = Size;
            // Centres the form in SystemInformation.MaxWindowTrackSize. For example, a 1000 × 800
            // maximum and a 400 × 300 form give location (300, 250).
            this.Location = new Point(
                (max.Width - cur.Width) / 2, 
                (max.Height - cur.Height) / 2);
        }

        #endregion

        #region イベント

        //===========
        // Event
        //===========

        ///《フォームイベント：可視状態変更》

        /// <summary>
        /// UnitFailureState / UnitFailureState_VisibleChanged / 可視状態変更時処理
        /// </summary>
        private void UnitFailureState_VisibleChanged(object sender, System.EventArgs e)
        {
            //--- 主処理 ---

            if (this.Visible)
            {
                //--- フォームイベント（可視状態変更可時）---

                // システムステータスユニットCICO言語取得
                SystemStatusCICOLang sysstslang = Language.Current.SysSts.UnitCICO;

                // タイトルリセット
                Text = string.Format(
                    sysstslang.get_Title((byte)m_Type).Text,
                    m_No + 1);

                // Unit Failure Status
                lblTitle.Font = sysstslang.lblUnitFailure.Font;
                lblTitle.Text = sysstslang.lblUnitFailure.Text;
                // Control Input Error Status
                lblCInError.Font = sysstslang.lblCInError.Font;
                // The labels are set before InitGrid and DisplayStatus. Each time the form is
                // shown, the rows are cleared, rebuilt and refilled from the current failure and
                // connect data. Hiding the form runs none of this.
                lblCInError.Text = sysstslang.lblCInError.Text;

                // グリッド初期化
                InitGrid();

                // 状態表示
                DisplayStatus();
            }
        }

        #endregion
        /// <summary>
        /// The components container is released only when disposing is true; both paths still call
        /// the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				try
				{
					ReleaseComponents();
				}
				finally
				{
					// finally makes the base Dispose run even if releasing the components throws.
					base.Dispose(disposing);
				}
			}else{
				base.Dispose(disposing);
			}
        }
    }
}
