/*
 * Shows and edits the supervision flags of one AO unit and of the CI and CO attached to it, as
 * one-row check-box grids on three stacked panels. SetAOSurvData(num) reads
 * CurrentDatas.SM.Surveil and the unit's configuration with bNoUpdate raised. It fills the grids,
 * decides which grids and panels are visible, and decides which cells are locked. After that, each
 * CellValueChanged handler writes a ticked cell back as 1 or an unticked one as 0, using the unit
 * index kept in m_Num. The two ALL buttons toggle the editable cells of their grids through those
 * same handlers. The CellPainting handlers draw two-level column headers, with a shared group
 * caption above the per-column headers.
 */
namespace SX2000Etc {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SX2000Ctrl;
    using SX2000Data;

    /// <summary>
    /// The control keeps no copy of the data: the grids are the view, and edits go straight to
    /// CurrentDatas.SM.Surveil. Until SetAOSurvData has run, m_Num is 0 and the cells hold no
    /// values, so the control should be loaded before the user can edit.
    /// </summary>
    public class SurvSetAO : UserControl {
        private Panel panelAOCO;
        private ExGrid exGridAOCO;
        private ExGridCheckBoxColumn Column_CO_PWR;
        private Label labelAOCO;
        private Panel panelAOCI;
        private RoundButton rBtnAOCI;
        private ExGrid exGridAOCI1;
        private Label labelAOCI;
        private Panel panelAOPara;
        private ExGrid exGridAOSP;
        private RoundButton rBtnAOUnit;
        private ExGrid exGridAO;
        private Label labelAO;
        private ExGrid exGridAOAMP;
        private ExGrid exGridAOCI2;
        private ExGridCheckBoxColumn Column_CI_PWR;
        private ExGridCheckBoxColumn Column_CI_1;
        private ExGridCheckBoxColumn Column_CI_2;
        private ExGridCheckBoxColumn Column_CI_3;
        private ExGridCheckBoxColumn Column_CI_4;
        private ExGridCheckBoxColumn Column_CI_5;
        private ExGridCheckBoxColumn Column_CI_6;
        private ExGridCheckBoxColumn Column_CI_7;
        private ExGridCheckBoxColumn Column_CI_8;
        private ExGridCheckBoxColumn Column_CI_9;
        private ExGridCheckBoxColumn Column_CI_10;
        private ExGridCheckBoxColumn Column_CI_11;
        private ExGridCheckBoxColumn Column_CI_12;
        private ExGridCheckBoxColumn Column_CI_13;
        private ExGridCheckBoxColumn Column_CI_14;
        private ExGridCheckBoxColumn Column_CI_15;
        private ExGridCheckBoxColumn Column_CI_16;
        private ExGridCheckBoxColumn Column_CI2_1;
        private ExGridCheckBoxColumn Column_CI2_2;
        private ExGridCheckBoxColumn Column_CI2_3;
        private ExGridCheckBoxColumn Column_CI2_4;
        private ExGridCheckBoxColumn Column_CI2_5;
        private ExGridCheckBoxColumn Column_CI2_6;
        private ExGridCheckBoxColumn Column_CI2_7;
        private ExGridCheckBoxColumn Column_CI2_8;
        private ExGridCheckBoxColumn Column_CI2_9;
        private ExGridCheckBoxColumn Column_CI2_10;
        private ExGridCheckBoxColumn Column_CI2_11;
        private ExGridCheckBoxColumn Column_CI2_12;
        private ExGridCheckBoxColumn Column_CI2_13;
        private ExGridCheckBoxColumn Column_CI2_14;
        private ExGridCheckBoxColumn Column_CI2_15;
        private ExGridCheckBoxColumn Column_CI2_16;
        private ExGridCheckBoxColumn Column_SPK_1;
        private ExGridCheckBoxColumn Column_SPK_2;
        private ExGridCheckBoxColumn Column_SPK_3;
        private ExGridCheckBoxColumn Column_SPK_4;
        private ExGridCheckBoxColumn Column_SPK_5;
        private ExGridCheckBoxColumn Column_SPK_6;
        private ExGridCheckBoxColumn Column_SPK_7;
        private ExGridCheckBoxColumn Column_SPK_8;
        private ExGridCheckBoxColumn Column_AO_1;
        private ExGridCheckBoxColumn Column_AO_2;
        private ExGridCheckBoxColumn Column_AO_3;
        private ExGridCheckBoxColumn Column_AO_4;
        private ExGridCheckBoxColumn Column_AO_5;
        private ExGridCheckBoxColumn Column_AO_6;
        private ExGridCheckBoxColumn Column_AMP_1;
        private ExGridCheckBoxColumn Column_AMP_2;
        private ExGridCheckBoxColumn Column_AMP_3;
        private ExGridCheckBoxColumn Column_AMP_4;
        private ExGridCheckBoxColumn Column_AMP_5;
        private ExGridCheckBoxColumn Column_AMP_6;
        private ExGridCheckBoxColumn Column_AMP_7;
        private ExGridCheckBoxColumn Column_AMP_8;
        private ExGridCheckBoxColumn Column_AMP_9;
        /// <summary>
        /// Index of the AO unit last loaded; every CellValueChanged handler, and so every
        /// ALL-button change, writes to this unit.
        /// </summary>
        private int m_Num;
        private int m_CINum;
        private int m_CONum;
        /// <summary>
        /// Raised for the whole of SetAOSurvData so that programmatic cell updates are not written
        /// back as if they were user edits.
        /// </summary>
        private bool bNoUpdate;
        /// <summary>
        /// Designer sizes captured in the constructor and passed to FitSizeing on each load, so
        /// every load fits from the same base size.
        /// </summary>
        private Size m_GridAOSize;
        private Size m_GridAOAMPSize;
        private Size m_GridAOSPSize;
        private Size m_GridAOCI1Size;
        private Size m_GridAOCI2Size;
        private Size m_GridAOCOSize;
        /// <summary>
        /// Both start true because the designer's panelAOPara height of 249 already includes the
        /// AMP and SP grids; SetAOSurvData adjusts the height only when one of these flags changes.
        /// </summary>
        private bool m_AMPShown = true;
        private bool m_SPShown = true;
        /// <summary>
        /// InitializeComponent does not assign this container, so DisposeComponents has to tolerate
        /// null.
        /// </summary>
        private Container components;

        /// <summary>
        /// All six grids start with a single row, and their designer sizes are kept as the base
        /// sizes for FitSizeing. If setup throws, the control disposes itself.
        /// </summary>
        public SurvSetAO() {
            // The flag is set only after every step succeeds. Without a catch, the finally block
            // disposes the half-built control and the exception still reaches the caller.
            bool initialized = false;

            try {
                this.InitializeComponent();
                // SetAOSurvData and the ALL buttons index Rows[0] directly, so each grid needs
                // exactly this one row; AllowUserToAddRows is off in the designer, so no extra
                // new-row line appears.
                this.exGridAO.RowCount = 1;
                this.exGridAOAMP.RowCount = 1;
                this.exGridAOSP.RowCount = 1;
                this.exGridAOCI1.RowCount = 1;
                this.exGridAOCI2.RowCount = 1;
                this.exGridAOCO.RowCount = 1;
                // Taken after InitializeComponent and before any load, so these are the designer
                // sizes, for example 453 x 63 for exGridAO.
                this.m_GridAOSize = this.exGridAO.Size;
                this.m_GridAOAMPSize = this.exGridAOAMP.Size;
                this.m_GridAOSPSize = this.exGridAOSP.Size;
                this.m_GridAOCI1Size = this.exGridAOCI1.Size;
                this.m_GridAOCI2Size = this.exGridAOCI2.Size;
                this.m_GridAOCOSize = this.exGridAOCO.Size;
                initialized = true;
            }
            finally {
                if (!initialized) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called from Dispose(true) inside a try, so the base disposal still runs if this throws.
        /// </summary>
        private void DisposeComponents() {
            Container container = this.components;

            if (container != null) {
                container.Dispose();
            }
        }

        /// <summary>
        /// Builds three panels docked to the top. Docking follows the reverse of the Controls
        /// order, so panelAOPara, added last, sits at the top at y 0, with panelAOCI at y 249 and
        /// panelAOCO at y 375 below it. Layout and grid initialisation stay suspended until every
        /// column and style is set. The numeric header texts set here remain at runtime, because
        /// SetAOSurvData replaces only named headers such as power, standby and the AO link
        /// columns. Only CI2 has a 20-pixel header, half of the other grids' 40.
        /// </summary>
        private void InitializeComponent() {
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
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            this.panelAOCO = new Panel();
            this.exGridAOCO = new ExGrid();
            this.Column_CO_PWR = new ExGridCheckBoxColumn();
            this.labelAOCO = new Label();
            this.panelAOCI = new Panel();
            this.exGridAOCI2 = new ExGrid();
            this.Column_CI2_1 = new ExGridCheckBoxColumn();
            this.Column_CI2_2 = new ExGridCheckBoxColumn();
            this.Column_CI2_3 = new ExGridCheckBoxColumn();
            this.Column_CI2_4 = new ExGridCheckBoxColumn();
            this.Column_CI2_5 = new ExGridCheckBoxColumn();
            this.Column_CI2_6 = new ExGridCheckBoxColumn();
            this.Column_CI2_7 = new ExGridCheckBoxColumn();
            this.Column_CI2_8 = new ExGridCheckBoxColumn();
            this.Column_CI2_9 = new ExGridCheckBoxColumn();
            this.Column_CI2_10 = new ExGridCheckBoxColumn();
            this.Column_CI2_11 = new ExGridCheckBoxColumn();
            this.Column_CI2_12 = new ExGridCheckBoxColumn();
            this.Column_CI2_13 = new ExGridCheckBoxColumn();
            this.Column_CI2_14 = new ExGridCheckBoxColumn();
            this.Column_CI2_15 = new ExGridCheckBoxColumn();
            this.Column_CI2_16 = new ExGridCheckBoxColumn();
            this.rBtnAOCI = new RoundButton();
            this.exGridAOCI1 = new ExGrid();
            this.Column_CI_PWR = new ExGridCheckBoxColumn();
            this.Column_CI_1 = new ExGridCheckBoxColumn();
            this.Column_CI_2 = new ExGridCheckBoxColumn();
            this.Column_CI_3 = new ExGridCheckBoxColumn();
            this.Column_CI_4 = new ExGridCheckBoxColumn();
            this.Column_CI_5 = new ExGridCheckBoxColumn();
            this.Column_CI_6 = new ExGridCheckBoxColumn();
            this.Column_CI_7 = new ExGridCheckBoxColumn();
            this.Column_CI_8 = new ExGridCheckBoxColumn();
            this.Column_CI_9 = new ExGridCheckBoxColumn();
            this.Column_CI_10 = new ExGridCheckBoxColumn();
            this.Column_CI_11 = new ExGridCheckBoxColumn();
            this.Column_CI_12 = new ExGridCheckBoxColumn();
            this.Column_CI_13 = new ExGridCheckBoxColumn();
            this.Column_CI_14 = new ExGridCheckBoxColumn();
            this.Column_CI_15 = new ExGridCheckBoxColumn();
            this.Column_CI_16 = new ExGridCheckBoxColumn();
            this.labelAOCI = new Label();
            this.panelAOPara = new Panel();
            this.exGridAOSP = new ExGrid();
            this.Column_SPK_1 = new ExGridCheckBoxColumn();
            this.Column_SPK_2 = new ExGridCheckBoxColumn();
            this.Column_SPK_3 = new ExGridCheckBoxColumn();
            this.Column_SPK_4 = new ExGridCheckBoxColumn();
            this.Column_SPK_5 = new ExGridCheckBoxColumn();
            this.Column_SPK_6 = new ExGridCheckBoxColumn();
            this.Column_SPK_7 = new ExGridCheckBoxColumn();
            this.Column_SPK_8 = new ExGridCheckBoxColumn();
            this.rBtnAOUnit = new RoundButton();
            this.exGridAO = new ExGrid();
            this.Column_AO_1 = new ExGridCheckBoxColumn();
            this.Column_AO_2 = new ExGridCheckBoxColumn();
            this.Column_AO_3 = new ExGridCheckBoxColumn();
            this.Column_AO_4 = new ExGridCheckBoxColumn();
            this.Column_AO_5 = new ExGridCheckBoxColumn();
            this.Column_AO_6 = new ExGridCheckBoxColumn();
            this.labelAO = new Label();
            this.exGridAOAMP = new ExGrid();
            this.Column_AMP_1 = new ExGridCheckBoxColumn();
            this.Column_AMP_2 = new ExGridCheckBoxColumn();
            this.Column_AMP_3 = new ExGridCheckBoxColumn();
            this.Column_AMP_4 = new ExGridCheckBoxColumn();
            this.Column_AMP_5 = new ExGridCheckBoxColumn();
            this.Column_AMP_6 = new ExGridCheckBoxColumn();
            this.Column_AMP_7 = new ExGridCheckBoxColumn();
            this.Column_AMP_8 = new ExGridCheckBoxColumn();
            this.Column_AMP_9 = new ExGridCheckBoxColumn();
            this.panelAOCO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCO)).BeginInit();
            this.panelAOCI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCI1)).BeginInit();
            this.panelAOPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOSP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOAMP)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAOCO
            // 
            this.panelAOCO.Controls.Add(this.exGridAOCO);
            this.panelAOCO.Controls.Add(this.labelAOCO);
            this.panelAOCO.Dock = DockStyle.Top;
            this.panelAOCO.Location = new Point(0, 375);
            this.panelAOCO.Name = "panelAOCO";
            this.panelAOCO.Size = new Size(941, 83);
            this.panelAOCO.TabIndex = 2;
            // 
            // exGridAOCO
            // 
            this.exGridAOCO.AllowUserToAddRows = false;
            this.exGridAOCO.AllowUserToDeleteRows = false;
            this.exGridAOCO.AllowUserToResizeColumns = false;
            this.exGridAOCO.AllowUserToResizeRows = false;
            this.exGridAOCO.BackgroundColor = Color.White;
            this.exGridAOCO.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.LightBlue;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.exGridAOCO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGridAOCO.ColumnHeadersHeight = 40;
            this.exGridAOCO.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAOCO.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_CO_PWR});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.exGridAOCO.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGridAOCO.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAOCO.EnableHeadersVisualStyles = false;
            this.exGridAOCO.GridColor = Color.Black;
            this.exGridAOCO.Location = new Point(102, 10);
            this.exGridAOCO.Name = "exGridAOCO";
            this.exGridAOCO.RowColHeaderTitle = null;
            this.exGridAOCO.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.LightBlue;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.exGridAOCO.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGridAOCO.RowHeadersVisible = false;
            this.exGridAOCO.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAOCO.RowTemplate.Height = 21;
            this.exGridAOCO.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAOCO.Size = new Size(93, 63);
            this.exGridAOCO.TabIndex = 1;
            this.exGridAOCO.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAOCO_CellValueChanged);
            // 
            // Column_CO_PWR
            // 
            this.Column_CO_PWR.HeaderText = "電源";
            this.Column_CO_PWR.Name = "Column_CO_PWR";
            this.Column_CO_PWR.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CO_PWR.Width = 90;
            // 
            // labelAOCO
            // 
            this.labelAOCO.Location = new Point(41, 13);
            this.labelAOCO.Name = "labelAOCO";
            this.labelAOCO.Size = new Size(61, 20);
            this.labelAOCO.TabIndex = 0;
            this.labelAOCO.Text = "CO";
            this.labelAOCO.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelAOCI
            // 
            this.panelAOCI.Controls.Add(this.exGridAOCI2);
            this.panelAOCI.Controls.Add(this.rBtnAOCI);
            this.panelAOCI.Controls.Add(this.exGridAOCI1);
            this.panelAOCI.Controls.Add(this.labelAOCI);
            this.panelAOCI.Dock = DockStyle.Top;
            this.panelAOCI.Location = new Point(0, 249);
            this.panelAOCI.Name = "panelAOCI";
            this.panelAOCI.Size = new Size(941, 126);
            this.panelAOCI.TabIndex = 1;
            // 
            // exGridAOCI2
            // 
            this.exGridAOCI2.AllowUserToAddRows = false;
            this.exGridAOCI2.AllowUserToDeleteRows = false;
            this.exGridAOCI2.AllowUserToResizeColumns = false;
            this.exGridAOCI2.AllowUserToResizeRows = false;
            this.exGridAOCI2.BackgroundColor = Color.White;
            this.exGridAOCI2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.LightBlue;
            dataGridViewCellStyle4.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.exGridAOCI2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.exGridAOCI2.ColumnHeadersHeight = 20;
            this.exGridAOCI2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAOCI2.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_CI2_1,
            this.Column_CI2_2,
            this.Column_CI2_3,
            this.Column_CI2_4,
            this.Column_CI2_5,
            this.Column_CI2_6,
            this.Column_CI2_7,
            this.Column_CI2_8,
            this.Column_CI2_9,
            this.Column_CI2_10,
            this.Column_CI2_11,
            this.Column_CI2_12,
            this.Column_CI2_13,
            this.Column_CI2_14,
            this.Column_CI2_15,
            this.Column_CI2_16});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.exGridAOCI2.DefaultCellStyle = dataGridViewCellStyle5;
            this.exGridAOCI2.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAOCI2.EnableHeadersVisualStyles = false;
            this.exGridAOCI2.GridColor = Color.Black;
            this.exGridAOCI2.Location = new Point(192, 71);
            this.exGridAOCI2.Name = "exGridAOCI2";
            this.exGridAOCI2.RowColHeaderTitle = null;
            this.exGridAOCI2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = Color.LightBlue;
            dataGridViewCellStyle6.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.exGridAOCI2.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.exGridAOCI2.RowHeadersVisible = false;
            this.exGridAOCI2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAOCI2.RowTemplate.Height = 21;
            this.exGridAOCI2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAOCI2.Size = new Size(723, 43);
            this.exGridAOCI2.TabIndex = 3;
            this.exGridAOCI2.CellPainting += new DataGridViewCellPaintingEventHandler(this.exGridAOCI2_CellPainting);
            this.exGridAOCI2.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAOCI2_CellValueChanged);
            // 
            // Column_CI2_1
            // 
            this.Column_CI2_1.HeaderText = "17";
            this.Column_CI2_1.Name = "Column_CI2_1";
            this.Column_CI2_1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_1.Width = 45;
            // 
            // Column_CI2_2
            // 
            this.Column_CI2_2.HeaderText = "18";
            this.Column_CI2_2.Name = "Column_CI2_2";
            this.Column_CI2_2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_2.Width = 45;
            // 
            // Column_CI2_3
            // 
            this.Column_CI2_3.HeaderText = "19";
            this.Column_CI2_3.Name = "Column_CI2_3";
            this.Column_CI2_3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_3.Width = 45;
            // 
            // Column_CI2_4
            // 
            this.Column_CI2_4.HeaderText = "20";
            this.Column_CI2_4.Name = "Column_CI2_4";
            this.Column_CI2_4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_4.Width = 45;
            // 
            // Column_CI2_5
            // 
            this.Column_CI2_5.HeaderText = "21";
            this.Column_CI2_5.Name = "Column_CI2_5";
            this.Column_CI2_5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_5.Width = 45;
            // 
            // Column_CI2_6
            // 
            this.Column_CI2_6.HeaderText = "22";
            this.Column_CI2_6.Name = "Column_CI2_6";
            this.Column_CI2_6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_6.Width = 45;
            // 
            // Column_CI2_7
            // 
            this.Column_CI2_7.HeaderText = "23";
            this.Column_CI2_7.Name = "Column_CI2_7";
            this.Column_CI2_7.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_7.Width = 45;
            // 
            // Column_CI2_8
            // 
            this.Column_CI2_8.HeaderText = "24";
            this.Column_CI2_8.Name = "Column_CI2_8";
            this.Column_CI2_8.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_8.Width = 45;
            // 
            // Column_CI2_9
            // 
            this.Column_CI2_9.HeaderText = "25";
            this.Column_CI2_9.Name = "Column_CI2_9";
            this.Column_CI2_9.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_9.Width = 45;
            // 
            // Column_CI2_10
            // 
            this.Column_CI2_10.HeaderText = "26";
            this.Column_CI2_10.Name = "Column_CI2_10";
            this.Column_CI2_10.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_10.Width = 45;
            // 
            // Column_CI2_11
            // 
            this.Column_CI2_11.HeaderText = "27";
            this.Column_CI2_11.Name = "Column_CI2_11";
            this.Column_CI2_11.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_11.Width = 45;
            // 
            // Column_CI2_12
            // 
            this.Column_CI2_12.HeaderText = "28";
            this.Column_CI2_12.Name = "Column_CI2_12";
            this.Column_CI2_12.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_12.Width = 45;
            // 
            // Column_CI2_13
            // 
            this.Column_CI2_13.HeaderText = "29";
            this.Column_CI2_13.Name = "Column_CI2_13";
            this.Column_CI2_13.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_13.Width = 45;
            // 
            // Column_CI2_14
            // 
            this.Column_CI2_14.HeaderText = "30";
            this.Column_CI2_14.Name = "Column_CI2_14";
            this.Column_CI2_14.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_14.Width = 45;
            // 
            // Column_CI2_15
            // 
            this.Column_CI2_15.HeaderText = "31";
            this.Column_CI2_15.Name = "Column_CI2_15";
            this.Column_CI2_15.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_15.Width = 45;
            // 
            // Column_CI2_16
            // 
            this.Column_CI2_16.HeaderText = "32";
            this.Column_CI2_16.Name = "Column_CI2_16";
            this.Column_CI2_16.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI2_16.Width = 45;
            // 
            // rBtnAOCI
            // 
            this.rBtnAOCI.BackColor = Color.LightBlue;
            this.rBtnAOCI.DisableBackColor = Color.LightBlue;
            this.rBtnAOCI.Location = new Point(45, 39);
            this.rBtnAOCI.Name = "rBtnAOCI";
            this.rBtnAOCI.Round = 10;
            this.rBtnAOCI.Size = new Size(51, 24);
            this.rBtnAOCI.TabIndex = 1;
            this.rBtnAOCI.Text = "ALL";
            this.rBtnAOCI.UseVisualStyleBackColor = false;
            this.rBtnAOCI.MouseClick += new MouseEventHandler(this.rBtnAOCI_MouseClick);
            // 
            // exGridAOCI1
            // 
            this.exGridAOCI1.AllowUserToAddRows = false;
            this.exGridAOCI1.AllowUserToDeleteRows = false;
            this.exGridAOCI1.AllowUserToResizeColumns = false;
            this.exGridAOCI1.AllowUserToResizeRows = false;
            this.exGridAOCI1.BackgroundColor = Color.White;
            this.exGridAOCI1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.LightBlue;
            dataGridViewCellStyle7.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.exGridAOCI1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exGridAOCI1.ColumnHeadersHeight = 40;
            this.exGridAOCI1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAOCI1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_CI_PWR,
            this.Column_CI_1,
            this.Column_CI_2,
            this.Column_CI_3,
            this.Column_CI_4,
            this.Column_CI_5,
            this.Column_CI_6,
            this.Column_CI_7,
            this.Column_CI_8,
            this.Column_CI_9,
            this.Column_CI_10,
            this.Column_CI_11,
            this.Column_CI_12,
            this.Column_CI_13,
            this.Column_CI_14,
            this.Column_CI_15,
            this.Column_CI_16});
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.White;
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.exGridAOCI1.DefaultCellStyle = dataGridViewCellStyle8;
            this.exGridAOCI1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAOCI1.EnableHeadersVisualStyles = false;
            this.exGridAOCI1.GridColor = Color.Black;
            this.exGridAOCI1.Location = new Point(102, 10);
            this.exGridAOCI1.Name = "exGridAOCI1";
            this.exGridAOCI1.RowColHeaderTitle = null;
            this.exGridAOCI1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = Color.LightBlue;
            dataGridViewCellStyle9.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.exGridAOCI1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.exGridAOCI1.RowHeadersVisible = false;
            this.exGridAOCI1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAOCI1.RowTemplate.Height = 21;
            this.exGridAOCI1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAOCI1.Size = new Size(813, 63);
            this.exGridAOCI1.TabIndex = 2;
            this.exGridAOCI1.CellPainting += new DataGridViewCellPaintingEventHandler(this.exGridAOCI1_CellPainting);
            this.exGridAOCI1.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAOCI1_CellValueChanged);
            // 
            // Column_CI_PWR
            // 
            this.Column_CI_PWR.HeaderText = "電源";
            this.Column_CI_PWR.Name = "Column_CI_PWR";
            this.Column_CI_PWR.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_PWR.Width = 90;
            // 
            // Column_CI_1
            // 
            this.Column_CI_1.HeaderText = "1";
            this.Column_CI_1.Name = "Column_CI_1";
            this.Column_CI_1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_1.Width = 45;
            // 
            // Column_CI_2
            // 
            this.Column_CI_2.HeaderText = "2";
            this.Column_CI_2.Name = "Column_CI_2";
            this.Column_CI_2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_2.Width = 45;
            // 
            // Column_CI_3
            // 
            this.Column_CI_3.HeaderText = "3";
            this.Column_CI_3.Name = "Column_CI_3";
            this.Column_CI_3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_3.Width = 45;
            // 
            // Column_CI_4
            // 
            this.Column_CI_4.HeaderText = "4";
            this.Column_CI_4.Name = "Column_CI_4";
            this.Column_CI_4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_4.Width = 45;
            // 
            // Column_CI_5
            // 
            this.Column_CI_5.HeaderText = "5";
            this.Column_CI_5.Name = "Column_CI_5";
            this.Column_CI_5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_5.Width = 45;
            // 
            // Column_CI_6
            // 
            this.Column_CI_6.HeaderText = "6";
            this.Column_CI_6.Name = "Column_CI_6";
            this.Column_CI_6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_6.Width = 45;
            // 
            // Column_CI_7
            // 
            this.Column_CI_7.HeaderText = "7";
            this.Column_CI_7.Name = "Column_CI_7";
            this.Column_CI_7.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_7.Width = 45;
            // 
            // Column_CI_8
            // 
            this.Column_CI_8.HeaderText = "8";
            this.Column_CI_8.Name = "Column_CI_8";
            this.Column_CI_8.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_8.Width = 45;
            // 
            // Column_CI_9
            // 
            this.Column_CI_9.HeaderText = "9";
            this.Column_CI_9.Name = "Column_CI_9";
            this.Column_CI_9.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_9.Width = 45;
            // 
            // Column_CI_10
            // 
            this.Column_CI_10.HeaderText = "10";
            this.Column_CI_10.Name = "Column_CI_10";
            this.Column_CI_10.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_10.Width = 45;
            // 
            // Column_CI_11
            // 
            this.Column_CI_11.HeaderText = "11";
            this.Column_CI_11.Name = "Column_CI_11";
            this.Column_CI_11.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_11.Width = 45;
            // 
            // Column_CI_12
            // 
            this.Column_CI_12.HeaderText = "12";
            this.Column_CI_12.Name = "Column_CI_12";
            this.Column_CI_12.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_12.Width = 45;
            // 
            // Column_CI_13
            // 
            this.Column_CI_13.HeaderText = "13";
            this.Column_CI_13.Name = "Column_CI_13";
            this.Column_CI_13.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_13.Width = 45;
            // 
            // Column_CI_14
            // 
            this.Column_CI_14.HeaderText = "14";
            this.Column_CI_14.Name = "Column_CI_14";
            this.Column_CI_14.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_14.Width = 45;
            // 
            // Column_CI_15
            // 
            this.Column_CI_15.HeaderText = "15";
            this.Column_CI_15.Name = "Column_CI_15";
            this.Column_CI_15.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_15.Width = 45;
            // 
            // Column_CI_16
            // 
            this.Column_CI_16.HeaderText = "16";
            this.Column_CI_16.Name = "Column_CI_16";
            this.Column_CI_16.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_CI_16.Width = 45;
            // 
            // labelAOCI
            // 
            this.labelAOCI.Location = new Point(41, 13);
            this.labelAOCI.Name = "labelAOCI";
            this.labelAOCI.Size = new Size(61, 20);
            this.labelAOCI.TabIndex = 0;
            this.labelAOCI.Text = "CI";
            this.labelAOCI.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelAOPara
            // 
            this.panelAOPara.Controls.Add(this.exGridAOSP);
            this.panelAOPara.Controls.Add(this.rBtnAOUnit);
            this.panelAOPara.Controls.Add(this.exGridAO);
            this.panelAOPara.Controls.Add(this.labelAO);
            this.panelAOPara.Controls.Add(this.exGridAOAMP);
            this.panelAOPara.Dock = DockStyle.Top;
            this.panelAOPara.Location = new Point(0, 0);
            this.panelAOPara.Name = "panelAOPara";
            this.panelAOPara.Size = new Size(941, 249);
            this.panelAOPara.TabIndex = 0;
            // 
            // exGridAOSP
            // 
            this.exGridAOSP.AllowUserToAddRows = false;
            this.exGridAOSP.AllowUserToDeleteRows = false;
            this.exGridAOSP.AllowUserToResizeColumns = false;
            this.exGridAOSP.AllowUserToResizeRows = false;
            this.exGridAOSP.BackgroundColor = Color.White;
            this.exGridAOSP.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = Color.LightBlue;
            dataGridViewCellStyle10.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.exGridAOSP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.exGridAOSP.ColumnHeadersHeight = 40;
            this.exGridAOSP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAOSP.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_SPK_1,
            this.Column_SPK_2,
            this.Column_SPK_3,
            this.Column_SPK_4,
            this.Column_SPK_5,
            this.Column_SPK_6,
            this.Column_SPK_7,
            this.Column_SPK_8});
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = Color.White;
            dataGridViewCellStyle11.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = Color.White;
            dataGridViewCellStyle11.SelectionForeColor = Color.Black;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            this.exGridAOSP.DefaultCellStyle = dataGridViewCellStyle11;
            this.exGridAOSP.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAOSP.EnableHeadersVisualStyles = false;
            this.exGridAOSP.GridColor = Color.Black;
            this.exGridAOSP.Location = new Point(67, 176);
            this.exGridAOSP.Name = "exGridAOSP";
            this.exGridAOSP.RowColHeaderTitle = null;
            this.exGridAOSP.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = Color.LightBlue;
            dataGridViewCellStyle12.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.exGridAOSP.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.exGridAOSP.RowHeadersVisible = false;
            this.exGridAOSP.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAOSP.RowTemplate.Height = 21;
            this.exGridAOSP.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAOSP.Size = new Size(363, 63);
            this.exGridAOSP.TabIndex = 4;
            this.exGridAOSP.CellPainting += new DataGridViewCellPaintingEventHandler(this.exGridAOSP_CellPainting);
            this.exGridAOSP.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAOSP_CellValueChanged);
            // 
            // Column_SPK_1
            // 
            this.Column_SPK_1.HeaderText = "1";
            this.Column_SPK_1.Name = "Column_SPK_1";
            this.Column_SPK_1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_1.Width = 45;
            // 
            // Column_SPK_2
            // 
            this.Column_SPK_2.HeaderText = "2";
            this.Column_SPK_2.Name = "Column_SPK_2";
            this.Column_SPK_2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_2.Width = 45;
            // 
            // Column_SPK_3
            // 
            this.Column_SPK_3.HeaderText = "3";
            this.Column_SPK_3.Name = "Column_SPK_3";
            this.Column_SPK_3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_3.Width = 45;
            // 
            // Column_SPK_4
            // 
            this.Column_SPK_4.HeaderText = "4";
            this.Column_SPK_4.Name = "Column_SPK_4";
            this.Column_SPK_4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_4.Width = 45;
            // 
            // Column_SPK_5
            // 
            this.Column_SPK_5.HeaderText = "5";
            this.Column_SPK_5.Name = "Column_SPK_5";
            this.Column_SPK_5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_5.Width = 45;
            // 
            // Column_SPK_6
            // 
            this.Column_SPK_6.HeaderText = "6";
            this.Column_SPK_6.Name = "Column_SPK_6";
            this.Column_SPK_6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_6.Width = 45;
            // 
            // Column_SPK_7
            // 
            this.Column_SPK_7.HeaderText = "7";
            this.Column_SPK_7.Name = "Column_SPK_7";
            this.Column_SPK_7.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_7.Width = 45;
            // 
            // Column_SPK_8
            // 
            this.Column_SPK_8.HeaderText = "8";
            this.Column_SPK_8.Name = "Column_SPK_8";
            this.Column_SPK_8.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_SPK_8.Width = 45;
            // 
            // rBtnAOUnit
            // 
            this.rBtnAOUnit.BackColor = Color.LightBlue;
            this.rBtnAOUnit.DisableBackColor = Color.LightBlue;
            this.rBtnAOUnit.Location = new Point(10, 39);
            this.rBtnAOUnit.Name = "rBtnAOUnit";
            this.rBtnAOUnit.Round = 10;
            this.rBtnAOUnit.Size = new Size(51, 24);
            this.rBtnAOUnit.TabIndex = 1;
            this.rBtnAOUnit.Text = "ALL";
            this.rBtnAOUnit.UseVisualStyleBackColor = false;
            this.rBtnAOUnit.MouseClick += new MouseEventHandler(this.rBtnAOUnit_MouseClick);
            // 
            // exGridAO
            // 
            this.exGridAO.AllowUserToAddRows = false;
            this.exGridAO.AllowUserToDeleteRows = false;
            this.exGridAO.AllowUserToResizeColumns = false;
            this.exGridAO.AllowUserToResizeRows = false;
            this.exGridAO.BackgroundColor = Color.White;
            this.exGridAO.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = Color.LightBlue;
            dataGridViewCellStyle13.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            this.exGridAO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.exGridAO.ColumnHeadersHeight = 40;
            this.exGridAO.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAO.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_AO_1,
            this.Column_AO_2,
            this.Column_AO_3,
            this.Column_AO_4,
            this.Column_AO_5,
            this.Column_AO_6});
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = Color.White;
            dataGridViewCellStyle14.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle14.ForeColor = Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = Color.White;
            dataGridViewCellStyle14.SelectionForeColor = Color.Black;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            this.exGridAO.DefaultCellStyle = dataGridViewCellStyle14;
            this.exGridAO.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAO.EnableHeadersVisualStyles = false;
            this.exGridAO.GridColor = Color.Black;
            this.exGridAO.Location = new Point(67, 10);
            this.exGridAO.Name = "exGridAO";
            this.exGridAO.RowColHeaderTitle = null;
            this.exGridAO.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = Color.LightBlue;
            dataGridViewCellStyle15.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.exGridAO.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.exGridAO.RowHeadersVisible = false;
            this.exGridAO.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAO.RowTemplate.Height = 21;
            this.exGridAO.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAO.Size = new Size(453, 63);
            this.exGridAO.TabIndex = 2;
            this.exGridAO.CellPainting += new DataGridViewCellPaintingEventHandler(this.exGridAO_CellPainting);
            this.exGridAO.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
            // 
            // Column_AO_1
            // 
            this.Column_AO_1.HeaderText = "DC POWER";
            this.Column_AO_1.Name = "Column_AO_1";
            this.Column_AO_1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_AO_1.Width = 90;
            // 
            // Column_AO_2
            // 
            this.Column_AO_2.HeaderText = "SX LINK";
            this.Column_AO_2.Name = "Column_AO_2";
            this.Column_AO_2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_AO_2.Width = 90;
            // 
            // Column_AO_3
            // 
            this.Column_AO_3.HeaderText = "ANALOG LINK OUT";
            this.Column_AO_3.Name = "Column_AO_3";
            this.Column_AO_3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_AO_3.Width = 90;
            // 
            // Column_AO_4
            // 
            this.Column_AO_4.HeaderText = "1";
            this.Column_AO_4.Name = "Column_AO_4";
            this.Column_AO_4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_AO_4.Width = 45;
            // 
            // Column_AO_5
            // 
            this.Column_AO_5.HeaderText = "2";
            this.Column_AO_5.Name = "Column_AO_5";
            this.Column_AO_5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
            this.Column_AO_5.Width = 45;
            // 
            // Column_AO_6
            // 
            this.Column_AO_6.HeaderText = "CI/CO LINK";
            this.Column_AO_6.Name = "Column_AO_6";
            this.Column_AO_6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AO_6.Width = 90;
            // 
            // labelAO
            // 
            this.labelAO.Location = new Point(4, 13);
            this.labelAO.Name = "labelAO";
            this.labelAO.Size = new Size(61, 20);
            this.labelAO.TabIndex = 0;
            this.labelAO.Text = "AO";
            this.labelAO.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // exGridAOAMP
            // 
            this.exGridAOAMP.AllowUserToAddRows = false;
            this.exGridAOAMP.AllowUserToDeleteRows = false;
            this.exGridAOAMP.AllowUserToResizeColumns = false;
            this.exGridAOAMP.AllowUserToResizeRows = false;
            this.exGridAOAMP.BackgroundColor = Color.White;
            this.exGridAOAMP.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = Color.LightBlue;
            dataGridViewCellStyle16.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            this.exGridAOAMP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.exGridAOAMP.ColumnHeadersHeight = 40;
            this.exGridAOAMP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGridAOAMP.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_AMP_1,
            this.Column_AMP_2,
            this.Column_AMP_3,
            this.Column_AMP_4,
            this.Column_AMP_5,
            this.Column_AMP_6,
            this.Column_AMP_7,
            this.Column_AMP_8,
            this.Column_AMP_9});
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = Color.White;
            dataGridViewCellStyle17.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle17.ForeColor = Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = Color.White;
            dataGridViewCellStyle17.SelectionForeColor = Color.Black;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
            this.exGridAOAMP.DefaultCellStyle = dataGridViewCellStyle17;
            this.exGridAOAMP.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGridAOAMP.EnableHeadersVisualStyles = false;
            this.exGridAOAMP.GridColor = Color.Black;
            this.exGridAOAMP.Location = new Point(67, 93);
            this.exGridAOAMP.Name = "exGridAOAMP";
            this.exGridAOAMP.RowColHeaderTitle = null;
            this.exGridAOAMP.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = Color.LightBlue;
            dataGridViewCellStyle18.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle18.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.True;
            this.exGridAOAMP.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.exGridAOAMP.RowHeadersVisible = false;
            this.exGridAOAMP.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGridAOAMP.RowTemplate.Height = 21;
            this.exGridAOAMP.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGridAOAMP.Size = new Size(453, 63);
            this.exGridAOAMP.TabIndex = 3;
            this.exGridAOAMP.CellPainting += new DataGridViewCellPaintingEventHandler(this.exGridAOAMP_CellPainting);
            this.exGridAOAMP.CellValueChanged += new DataGridViewCellEventHandler(this.exGridAOAMP_CellValueChanged);
            // 
            // Column_AMP_1
            // 
            this.Column_AMP_1.HeaderText = "1";
            this.Column_AMP_1.Name = "Column_AMP_1";
            this.Column_AMP_1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_1.Width = 45;
            // 
            // Column_AMP_2
            // 
            this.Column_AMP_2.HeaderText = "2";
            this.Column_AMP_2.Name = "Column_AMP_2";
            this.Column_AMP_2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_2.Width = 45;
            // 
            // Column_AMP_3
            // 
            this.Column_AMP_3.HeaderText = "3";
            this.Column_AMP_3.Name = "Column_AMP_3";
            this.Column_AMP_3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_3.Width = 45;
            // 
            // Column_AMP_4
            // 
            this.Column_AMP_4.HeaderText = "4";
            this.Column_AMP_4.Name = "Column_AMP_4";
            this.Column_AMP_4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_4.Width = 45;
            // 
            // Column_AMP_5
            // 
            this.Column_AMP_5.HeaderText = "5";
            this.Column_AMP_5.Name = "Column_AMP_5";
            this.Column_AMP_5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_5.Width = 45;
            // 
            // Column_AMP_6
            // 
            this.Column_AMP_6.HeaderText = "6";
            this.Column_AMP_6.Name = "Column_AMP_6";
            this.Column_AMP_6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_6.Width = 45;
            // 
            // Column_AMP_7
            // 
            this.Column_AMP_7.HeaderText = "7";
            this.Column_AMP_7.Name = "Column_AMP_7";
            this.Column_AMP_7.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_7.Width = 45;
            // 
            // Column_AMP_8
            // 
            this.Column_AMP_8.HeaderText = "8";
            this.Column_AMP_8.Name = "Column_AMP_8";
            this.Column_AMP_8.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_8.Width = 45;
            // 
            // Column_AMP_9
            // 
            this.Column_AMP_9.HeaderText = "スタンバイ";
            this.Column_AMP_9.Name = "Column_AMP_9";
            this.Column_AMP_9.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
            this.Column_AMP_9.Width = 90;
            // 
            // SurvSetAO
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.panelAOCO);
            this.Controls.Add(this.panelAOCI);
            this.Controls.Add(this.panelAOPara);
            this.Name = "SurvSetAO";
            this.Size = new Size(941, 458);
            this.panelAOCO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCO)).EndInit();
            this.panelAOCI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOCI1)).EndInit();
            this.panelAOPara.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGridAOAMP)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This loads the supervision flags for AO unit num into the grids. Unit 0 of the AO is
        /// treated as its CI and unit 1 as its CO.
        /// </summary>
        public void SetAOSurvData(int num) {
            // Stored first so that handlers fired later by user edits write to this unit.
            this.m_Num = num;
            // Read once; the same value drives the ALL buttons' Enabled state and each grid's
            // ReadOnly.
            bool readOnly = CurrentDatas.ReadOnly;
            SMSurveil surveil = CurrentDatas.SM.Surveil;
            // AO[num] is read again below for AOClass; it is the same unit as ao.
            SX2000AO ao = CurrentDatas.SM.Config.AO[num];
            // An explicit cast yields null for a null slot but throws if the slot holds another
            // type. Slot 0 must therefore hold a CI or nothing, and slot 1 a CO or nothing.
            SX2000CI ci = (SX2000CI) ao[0];
            SX2000CO co = (SX2000CO) ao[1];
            int count;

            // A disabled CI or CO is treated as absent from here on. That affects the panel
            // visibility below, and AO column 5 is locked when both are absent.
            if ((ci != null) && !ci.Enabled) {
                ci = null;
            }
            if ((co != null) && !co.Enabled) {
                co = null;
            }
            // Filling the cells raises CellValueChanged. The flag keeps those handlers from
            // writing the loaded values straight back into the surveillance data, and it must be
            // cleared again at the end of this method.
            this.bNoUpdate = true;
            // The unit number is shown 1-based, so num 0 gives the base caption followed by 1.
            this.labelAO.Text = string.Format("{0}{1}", Language.Current.Surveil.get_GridAO(0).Text, num + 1);
            this.labelAO.Font = Language.Current.Surveil.get_GridAO(0).Font;
            this.rBtnAOUnit.Text = Language.Current.Surveil.get_GridAO(1).Text;
            this.rBtnAOUnit.Font = Language.Current.Surveil.get_GridAO(1).Font;
            this.rBtnAOUnit.Enabled = !readOnly;
            this.exGridAO.Font = Language.Current.Surveil.get_GridAO(2).Font;
            // Only columns 0, 1, 2 and 5 get localized headers. Columns 3 and 4 keep their
            // designer texts 1 and 2, and exGridAO_CellPainting draws the get_GridAO(5) caption
            // above them.
            this.exGridAO.Columns[0].HeaderText = Language.Current.Surveil.get_GridAO(2).Text;
            this.exGridAO.Columns[1].HeaderText = Language.Current.Surveil.get_GridAO(3).Text;
            this.exGridAO.Columns[2].HeaderText = Language.Current.Surveil.get_GridAO(4).Text;
            this.exGridAO.Columns[5].HeaderText = Language.Current.Surveil.get_GridAO(6).Text;
            count = 6;
            // The loop is capped at the real column count so that a grid with fewer columns than
            // expected cannot index past its cells.
            if (6 > this.exGridAO.ColumnCount) {
                count = this.exGridAO.ColumnCount;
            }
            // With the designer's six columns, count stays 6 and indices 0 to 5 map one to one
            // onto get_AOInfo indices.
            for (int i = 0; i < count; i++) {
                ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAO.Rows[0].Cells[i];
                bool cellReadOnly = readOnly;
                // Any nonzero stored byte shows as ticked; the handlers write back only 1 or 0.
                bool value = surveil.get_AOInfo(num, i) != 0;
                // Column 5 is the CI/CO link. It can only be ticked when an enabled CI or CO is
                // attached; otherwise it is locked and shown unticked. The stored flag is left as
                // it is.
                if (i == 5) {
                    if ((ci == null) && (co == null)) {
                        cellReadOnly = true;
                        value = false;
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
                    }
                    else {
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
                    }
                }
                else if ((i == 3) || (i == 4)) {
                    if (CurrentDatas.SM.Config.AO[num].AOClass == EnumAOClass.AnalogLink) {
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ON;
                        cellReadOnly = true;
                        value = false;
                    }
                    else {
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
                    }
                }
                // In this grid the cell lock also carries the global read-only state. The AMP and
                // SP grids start each cell unlocked and apply read-only through the grid only.
                cell.ReadOnly = cellReadOnly;
                cell.Value = value;
            }
            this.exGridAO.ReadOnly = readOnly;
            // Called after the values are set so that the current cell's editing control, which
            // EditOnEnter keeps open, shows the new value and not the previous unit's.
            this.exGridAO.RefreshEdit();
            // The fit is computed from the saved designer size on every call.
            this.exGridAO.FitSizeing(this.m_GridAOSize);
            // The amplifier and speaker grids are shown only for AudioLink units. The panel grows
            // or shrinks by the grid height plus a 20 pixel gap, and only when visibility actually
            // changes, so calling this again with the same class never adds the height twice.
            if (CurrentDatas.SM.Config.AO[num].AOClass == EnumAOClass.AudioLink) {
                if (!this.m_AMPShown) {
                    this.panelAOPara.Height = (this.exGridAOAMP.Height + this.panelAOPara.Height) + 20;
                }
                this.m_AMPShown = true;
                this.exGridAOAMP.Visible = true;
                this.exGridAOAMP.Font = Language.Current.Surveil.get_GridAMP(0).Font;
                // Column 8 is the standby column; its header is localized, while columns 0 to 7
                // keep their designer numbers.
                this.exGridAOAMP.Columns[8].HeaderText = Language.Current.Surveil.get_GridAMP(1).Text;
                count = 9;
                if (9 > this.exGridAOAMP.ColumnCount) {
                    count = this.exGridAOAMP.ColumnCount;
                }
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOAMP.Rows[0].Cells[i];
                    bool cellReadOnly = false;
                    bool value = surveil.get_AOAMPInfo(num, i) != 0;
                    // Indices below ZONE_MAX are zone amplifiers. The remaining column is the
                    // standby amplifier, which is checked against StbyAmplifier instead. A cell
                    // with no amplifier fitted is locked and shown unticked.
                    if (i < SX2000DEF.ZONE_MAX) {
                        // A zone with no amplifier fitted is locked and shown unticked; the stored
                        // flag itself is not touched.
                        if (ao.get_Amplifier(i) == EnumAmpModel.None) {
                            cellReadOnly = true;
                            value = false;
                        }
                    }
                    else if (ao.StbyAmplifier == EnumAmpModel.None) {
                        cellReadOnly = true;
                        value = false;
                    }
                    cell.ReadOnly = cellReadOnly;
                    cell.Value = value;
                    // In read-only mode a cell that could be edited drops the locked look, so only
                    // cells with no hardware appear greyed out.
                    if (readOnly && !cellReadOnly) {
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
                    }
                }
                this.exGridAOAMP.ReadOnly = readOnly;
                this.exGridAOAMP.RefreshEdit();
                this.exGridAOAMP.FitSizeing(this.m_GridAOAMPSize);
            }
            else {
                if (this.m_AMPShown) {
                    // Hiding subtracts the grid's current height. With the 63-pixel designer
                    // grids, hiding AMP and then SP takes the panel from 249 to 249 - 83 = 166,
                    // and then to 83.
                    this.panelAOPara.Height = this.panelAOPara.Height - (this.exGridAOAMP.Height + 20);
                }
                this.m_AMPShown = false;
                this.exGridAOAMP.Visible = false;
            }
            // This is the same AudioLink test as for the amplifier grid, so within one call the
            // two grids are shown or hidden together.
            if (CurrentDatas.SM.Config.AO[num].AOClass == EnumAOClass.AudioLink) {
                if (!this.m_SPShown) {
                    this.panelAOPara.Height = (this.panelAOPara.Height + this.exGridAOSP.Height) + 20;
                }
                this.m_SPShown = true;
                this.exGridAOSP.Visible = true;
                // GridSP supplies only the font and the group caption; all eight speaker headers
                // keep their designer numbers.
                this.exGridAOSP.Font = Language.Current.Surveil.GridSP.Font;
                count = 8;
                if (8 > this.exGridAOSP.ColumnCount) {
                    count = this.exGridAOSP.ColumnCount;
                }
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOSP.Rows[0].Cells[i];
                    bool cellReadOnly = false;
                    bool value = surveil.get_AOSPInfo(num, i) != 0;
                    // Speaker cells follow the same amplifier-fitted rule as the AMP grid, so a
                    // speaker column for a zone with no amplifier is locked.
                    if (i < SX2000DEF.ZONE_MAX) {
                        if (ao.get_Amplifier(i) == EnumAmpModel.None) {
                            cellReadOnly = true;
                            value = false;
                        }
                    }
                    else if (ao.StbyAmplifier == EnumAmpModel.None) {
                        cellReadOnly = true;
                        value = false;
                    }
                    cell.ReadOnly = cellReadOnly;
                    cell.Value = value;
                    if (readOnly && !cellReadOnly) {
                        cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
                    }
                }
                this.exGridAOSP.ReadOnly = readOnly;
                this.exGridAOSP.RefreshEdit();
                this.exGridAOSP.FitSizeing(this.m_GridAOSPSize);
            }
            else {
                if (this.m_SPShown) {
                    this.panelAOPara.Height = this.panelAOPara.Height - (this.exGridAOSP.Height + 20);
                }
                this.m_SPShown = false;
                this.exGridAOSP.Visible = false;
            }
            // A CO or CI that exists but is disabled was nulled above, so its panel is hidden the
            // same way as when no unit is attached.
            if (co == null) {
                this.panelAOCO.Visible = false;
            }
            else {
                // The panel label shows the unit's configured name instead of a fixed caption.
                this.labelAOCO.Text = co.Name;
                this.labelAOCO.Font = Language.Current.Surveil.get_GridAO(0).Font;
                this.panelAOCO.Visible = true;
                this.exGridAOCO.Font = Language.Current.Surveil[0].Font;
                this.exGridAOCO.Columns[0].HeaderText = Language.Current.Surveil[0].Text;
                // The CO flag is held in the Surveil indexer at the AO index, the same slot that
                // exGridAOCO_CellValueChanged writes.
                bool value = surveil[num] != 0;
                // The CO cell gets no per-cell lock; it is locked only through the grid ReadOnly
                // set below.
                ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCO.Rows[0].Cells[0];
                cell.Value = value;
                this.exGridAOCO.FitSizeing(this.m_GridAOCOSize);
            }
            // ReadOnly and RefreshEdit are applied even when the panel is hidden, so a later show
            // never exposes a stale edit state.
            this.exGridAOCO.ReadOnly = readOnly;
            this.exGridAOCO.RefreshEdit();
            if (ci == null) {
                this.panelAOCI.Visible = false;
            }
            else {
                this.panelAOCI.Visible = true;
                this.labelAOCI.Text = ci.Name;
                this.labelAOCI.Font = Language.Current.Surveil.get_GridAO(0).Font;
                this.rBtnAOCI.Text = Language.Current.Surveil.get_GridCI(0).Text;
                this.rBtnAOCI.Font = Language.Current.Surveil.get_GridCI(0).Font;
                this.rBtnAOCI.Enabled = !readOnly;
                this.exGridAOCI1.Font = Language.Current.Surveil.get_GridCI(0).Font;
                this.exGridAOCI2.Font = Language.Current.Surveil.get_GridCI(0).Font;
                // Only the power column header is localized; columns 1 to 16 keep their designer
                // numbers.
                this.exGridAOCI1.Columns[0].HeaderText = Language.Current.Surveil.get_GridCI(1).Text;
                count = 33;
                if (33 > this.exGridAOCI1.ColumnCount) {
                    count = this.exGridAOCI1.ColumnCount;
                }
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI1.Rows[0].Cells[i];
                    // CI1 column i maps to CI data index i, so index 0 is the power flag and
                    // indices 1 to 16 are the inputs with those headers.
                    cell.Value = surveil.get_CIInfo(num, i) != 0;
                }
                // CI1 holds the power column plus inputs 1 to 16, so with 17 columns the offset is
                // 17 and CI2's first column maps to index 17, the input headed "17". Grid index
                // and data index stay aligned only while CI1 keeps that column count.
                int offset = count;
                // 34 minus the CI1 count gives the number of CI2 columns to load. With 17 CI1
                // columns that is 17, then capped to CI2's 16 columns, so data indices 17 to 32
                // are read.
                count = 34 - count;
                if (count > this.exGridAOCI2.ColumnCount) {
                    count = this.exGridAOCI2.ColumnCount;
                }
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI2.Rows[0].Cells[i];
                    cell.Value = surveil.get_CIInfo(num, i + offset) != 0;
                }
                this.exGridAOCI1.ReadOnly = readOnly;
                this.exGridAOCI2.ReadOnly = readOnly;
                this.exGridAOCI1.FitSizeing(this.m_GridAOCI1Size);
                // Read after CI1's FitSizeing so that the height used below is the fitted one.
                Point ci1Location = this.exGridAOCI1.Location;
                Point ci2Location = this.exGridAOCI2.Location;

                // CI2 is placed one pixel above the bottom of CI1, so that after CI1 is resized
                // the two grids share a border and read as one 33-column table.
                this.exGridAOCI2.Location = new Point(ci2Location.X, (ci1Location.Y + this.exGridAOCI1.Height) - 1);
                this.exGridAOCI2.FitSizeing(this.m_GridAOCI2Size);
            }
            // Called outside the CI branch, so the grids of a hidden CI panel are refreshed as
            // well.
            this.exGridAOCI1.RefreshEdit();
            this.exGridAOCI2.RefreshEdit();
            // Cleared last, after every programmatic change, so later value changes are written to
            // the data again.
            this.bNoUpdate = false;
        }

        private void exGridAO_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Only the header row of columns 3 and 4 is custom drawn. The top half spans both
            // columns and carries a shared group caption; the bottom half carries each column's
            // own header.
            if (e.RowIndex == -1) {
                if ((e.ColumnIndex == 3) || (e.ColumnIndex == 4)) {
                    // The state comes from the header cell's accessibility object and is passed to
                    // the renderer for both halves.
                    string headerText = this.exGridAO.Columns[e.ColumnIndex].HeaderText;
                    AccessibleStates state = this.exGridAO.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
                    // With 45-pixel columns and the 40-pixel header, groupRect becomes 90 x 20 at
                    // the top and cellRect becomes 45 x 20 starting 20 pixels down. Each of the
                    // two header cells redraws the whole band, so the band stays complete when
                    // only one of them repaints.
                    Rectangle groupRect = this.exGridAO.GetCellDisplayRectangle(3, e.RowIndex, false);
                    Rectangle nextRect = this.exGridAO.GetCellDisplayRectangle(4, e.RowIndex, false);
                    groupRect.Width = nextRect.Width + groupRect.Width;
                    groupRect.Height = groupRect.Height / 2;
                    string groupText = Language.Current.Surveil.get_GridAO(5).Text;

                    Rectangle cellRect = this.exGridAO.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    int halfHeight = cellRect.Height / 2;
                    cellRect.Y = cellRect.Y + halfHeight;
                    cellRect.Height = cellRect.Height / 2;
                    ExGridCellRendar.BackGround(e.Graphics, false, true, true, groupRect, state, e.CellStyle);
                    ExGridCellRendar.DrawText(e.Graphics, groupText, groupRect, e.State, e.CellStyle);
                    // The one-pixel shifts make the outline overlap the neighbouring grid line
                    // instead of doubling it.
                    groupRect.X--;
                    groupRect.Height--;
                    e.Graphics.DrawRectangle(Pens.Black, groupRect);
                    ExGridCellRendar.BackGround(e.Graphics, false, true, true, cellRect, state, e.CellStyle);
                    ExGridCellRendar.DrawText(e.Graphics, headerText, cellRect, e.State, e.CellStyle);
                    cellRect.X--;
                    cellRect.Y--;
                    e.Graphics.DrawRectangle(Pens.Black, cellRect);
                    // Handled stops the grid from drawing its default header over the custom one.
                    e.Handled = true;
                }
            }
        }

        private void exGridAOAMP_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex == -1) {
                // Every header cell of this grid, the standby column included, gets the two-level
                // layout and redraws the shared band.
                string headerText = this.exGridAOAMP.Columns[e.ColumnIndex].HeaderText;
                AccessibleStates state = this.exGridAOAMP.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
                Rectangle groupRect = this.exGridAOAMP.GetCellDisplayRectangle(0, e.RowIndex, false);

                // The loop runs up to and including ZONE_MAX, so the group band covers the zone
                // columns plus the standby column.
                for (int i = 1; i <= SX2000DEF.ZONE_MAX; i++) {
                    Rectangle nextRect = this.exGridAOAMP.GetCellDisplayRectangle(i, e.RowIndex, false);
                    groupRect.Width = nextRect.Width + groupRect.Width;
                }
                // The 40-pixel header is split into a 20-pixel caption band and a 20-pixel
                // per-column half.
                groupRect.Height = groupRect.Height / 2;
                string groupText = Language.Current.Surveil.get_GridAMP(0).Text;

                Rectangle cellRect = this.exGridAOAMP.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                int halfHeight = cellRect.Height / 2;
                cellRect.Y = cellRect.Y + halfHeight;
                cellRect.Height = cellRect.Height / 2;
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, groupRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, groupText, groupRect, e.State, e.CellStyle);
                groupRect.X--;
                groupRect.Height--;
                e.Graphics.DrawRectangle(Pens.Black, groupRect);
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, cellRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, headerText, cellRect, e.State, e.CellStyle);
                cellRect.X--;
                cellRect.Y--;
                e.Graphics.DrawRectangle(Pens.Black, cellRect);
                e.Handled = true;
            }
        }

        private void exGridAOSP_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex == -1) {
                string headerText = this.exGridAOSP.Columns[e.ColumnIndex].HeaderText;
                AccessibleStates state = this.exGridAOSP.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
                Rectangle groupRect = this.exGridAOSP.GetCellDisplayRectangle(0, e.RowIndex, false);

                // Here the loop stops below ZONE_MAX, so the band covers the ZONE_MAX speaker
                // columns starting at column 0.
                for (int i = 1; i < SX2000DEF.ZONE_MAX; i++) {
                    Rectangle nextRect = this.exGridAOSP.GetCellDisplayRectangle(i, e.RowIndex, false);
                    groupRect.Width = nextRect.Width + groupRect.Width;
                }
                groupRect.Height = groupRect.Height / 2;
                // The band caption comes from GridSP, the same entry that supplies this grid's
                // font.
                string groupText = Language.Current.Surveil.GridSP.Text;

                Rectangle cellRect = this.exGridAOSP.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                int halfHeight = cellRect.Height / 2;
                cellRect.Y = cellRect.Y + halfHeight;
                cellRect.Height = cellRect.Height / 2;
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, groupRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, groupText, groupRect, e.State, e.CellStyle);
                groupRect.X--;
                groupRect.Height--;
                e.Graphics.DrawRectangle(Pens.Black, groupRect);
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, cellRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, headerText, cellRect, e.State, e.CellStyle);
                cellRect.X--;
                cellRect.Y--;
                e.Graphics.DrawRectangle(Pens.Black, cellRect);
                e.Handled = true;
            }
        }

        private void exGridAOCI1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Column 0 is the power column and keeps the default header. The group band starts at
            // column 1 and spans CICTRL_MAX / 2 columns.
            if ((e.RowIndex == -1) && (e.ColumnIndex != 0)) {
                string headerText = this.exGridAOCI1.Columns[e.ColumnIndex].HeaderText;
                AccessibleStates state = this.exGridAOCI1.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;
                Rectangle groupRect = this.exGridAOCI1.GetCellDisplayRectangle(1, e.RowIndex, false);
                // Integer division is used, so an odd CICTRL_MAX is rounded down when sizing the
                // band.
                int groupCount = SX2000DEF.CICTRL_MAX / 2;
                for (int i = 1; i < groupCount; i++) {
                    // Columns are offset by one because column 0 is the power column.
                    Rectangle nextRect = this.exGridAOCI1.GetCellDisplayRectangle(i + 1, e.RowIndex, false);
                    groupRect.Width = nextRect.Width + groupRect.Width;
                }
                groupRect.Height = groupRect.Height / 2;
                string groupText = Language.Current.Surveil.get_GridCI(2).Text;

                Rectangle cellRect = this.exGridAOCI1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                int halfHeight = cellRect.Height / 2;
                cellRect.Y = cellRect.Y + halfHeight;
                cellRect.Height = cellRect.Height / 2;
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, groupRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, groupText, groupRect, e.State, e.CellStyle);
                groupRect.X--;
                groupRect.Height--;
                e.Graphics.DrawRectangle(Pens.Black, groupRect);
                ExGridCellRendar.BackGround(e.Graphics, false, true, true, cellRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, headerText, cellRect, e.State, e.CellStyle);
                cellRect.X--;
                cellRect.Y--;
                e.Graphics.DrawRectangle(Pens.Black, cellRect);
                e.Handled = true;
            }
        }

        private void exGridAOCI2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex == -1) {
                // CI2 has no group band. Its full-height header sits under CI1's band, and column
                // 0 keeps its left edge so it lines up with the grid border.
                Rectangle cellRect = e.CellBounds;
                string headerText = this.exGridAOCI2.Columns[e.ColumnIndex].HeaderText;
                AccessibleStates state = this.exGridAOCI2.Columns[e.ColumnIndex].HeaderCell.AccessibilityObject.State;

                ExGridCellRendar.BackGround(e.Graphics, false, true, true, cellRect, state, e.CellStyle);
                ExGridCellRendar.DrawText(e.Graphics, headerText, cellRect, e.State, e.CellStyle);
                if (e.ColumnIndex != 0) {
                    cellRect.X--;
                }
                cellRect.Y--;
                e.Graphics.DrawRectangle(Pens.Black, cellRect);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each edit is saved at once. bNoUpdate blocks these writes while SetAOSurvData is filling
        /// the grids, and the column bound keeps the write to the flags this unit has.
        /// </summary>
        private void exGridAO_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!this.bNoUpdate && (e.RowIndex == 0) && (e.ColumnIndex < 6)) {
                // The cell's Value is cast to bool, which relies on SetAOSurvData and the ALL
                // button having stored bools; ticked becomes 1 and unticked 0.
                CurrentDatas.SM.Surveil.set_AOInfo(this.m_Num, e.ColumnIndex, (byte) (((bool) this.exGridAO.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0));
            }
        }

        private void exGridAOAMP_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // The bound 9 matches the nine AMP columns, the ninth being standby.
            if (!this.bNoUpdate && (e.RowIndex == 0) && (e.ColumnIndex < 9)) {
                CurrentDatas.SM.Surveil.set_AOAMPInfo(this.m_Num, e.ColumnIndex, (byte) (((bool) this.exGridAOAMP.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0));
            }
        }

        private void exGridAOSP_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // The bound 8 matches the eight speaker columns.
            if (!this.bNoUpdate && (e.RowIndex == 0) && (e.ColumnIndex < 8)) {
                CurrentDatas.SM.Surveil.set_AOSPInfo(this.m_Num, e.ColumnIndex, (byte) (((bool) this.exGridAOSP.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0));
            }
        }

        private void exGridAOCI1_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // The CI1 column index is used as the CI data index with no offset, matching the load
            // in SetAOSurvData.
            if (!this.bNoUpdate && (e.RowIndex == 0) && (e.ColumnIndex < 33)) {
                CurrentDatas.SM.Surveil.set_CIInfo(this.m_Num, e.ColumnIndex, (byte) (((bool) this.exGridAOCI1.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0));
            }
        }

        private void exGridAOCI2_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!this.bNoUpdate && (e.RowIndex == 0)) {
                int offset = this.exGridAOCI1.ColumnCount;
                // The offset must equal the one used when loading. With 17 CI1 columns, CI2 column
                // 0 writes data index 17 and column 16 would write index 33; the grid has only 16
                // columns, so the last index written is 32.
                if (e.ColumnIndex <= (33 - offset)) {
                    CurrentDatas.SM.Surveil.set_CIInfo(this.m_Num, e.ColumnIndex + offset, (byte) (((bool) this.exGridAOCI2.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0));
                }
            }
        }

        private void exGridAOCO_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!this.bNoUpdate && (e.RowIndex == 0)) {
                // The CO grid has a single column, so its one flag is written without a column
                // index.
                CurrentDatas.SM.Surveil[this.m_Num] = (byte) (((bool) this.exGridAOCO.Rows[0].Cells[e.ColumnIndex].Value) ? 1 : 0);
            }
        }

        /// <summary>
        /// This acts as a toggle over every editable cell in the visible AO grids. If all of them
        /// are already ticked it clears them; otherwise it ticks them all. Locked cells are skipped
        /// both when checking and when setting.
        /// </summary>
        private void rBtnAOUnit_MouseClick(object sender, MouseEventArgs e) {
            // Clicks with any other mouse button are ignored.
            if (e.Button == MouseButtons.Left) {
                // Starts true, so a unit whose editable cells are all ticked, or that has none, is
                // cleared. For example, with cells 0 to 4 ticked and column 5 locked, a click
                // unticks cells 0 to 4.
                bool allChecked = true;
                int count = this.exGridAO.ColumnCount;
                int index = 0;

                // The guard keeps Cells[0] from being read on a grid with no columns.
                if (0 < count) {
                    // The scan stops at the first unticked editable cell; after that the later
                    // grids are not scanned.
                    while (allChecked) {
                        ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAO.Rows[0].Cells[index];
                        if (!cell.ReadOnly) {
                            if (!(bool) cell.Value) {
                                allChecked = false;
                            }
                        }
                        index++;
                        if (index >= count) {
                            break;
                        }
                    }
                }
                // Hidden grids belong to non-AudioLink units and are neither checked nor changed,
                // so their stored flags stay as they are.
                if (this.exGridAOAMP.Visible) {
                    count = this.exGridAOAMP.ColumnCount;
                    index = 0;
                    if (0 < count) {
                        while (allChecked) {
                            ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOAMP.Rows[0].Cells[index];
                            if (!cell.ReadOnly) {
                                if (!(bool) cell.Value) {
                                    allChecked = false;
                                }
                            }
                            index++;
                            if (index >= count) {
                                break;
                            }
                        }
                    }
                }
                if (this.exGridAOSP.Visible) {
                    count = this.exGridAOSP.ColumnCount;
                    index = 0;
                    if (0 < count) {
                        while (allChecked) {
                            ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOSP.Rows[0].Cells[index];
                            if (!cell.ReadOnly) {
                                if (!(bool) cell.Value) {
                                    allChecked = false;
                                }
                            }
                            index++;
                            if (index >= count) {
                                break;
                            }
                        }
                    }
                }
                // Setting Value raises CellValueChanged, and that handler is what saves each
                // change to the data.
                count = this.exGridAO.ColumnCount;
                // Every editable cell is set to the opposite of allChecked, so one click leaves
                // all of them in the same state.
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAO.Rows[0].Cells[i];
                    if (!cell.ReadOnly) {
                        cell.Value = !allChecked;
                    }
                }
                if (this.exGridAOAMP.Visible) {
                    count = this.exGridAOAMP.ColumnCount;
                    for (int i = 0; i < count; i++) {
                        ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOAMP.Rows[0].Cells[i];
                        if (!cell.ReadOnly) {
                            cell.Value = !allChecked;
                        }
                    }
                }
                if (this.exGridAOSP.Visible) {
                    count = this.exGridAOSP.ColumnCount;
                    for (int i = 0; i < count; i++) {
                        ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOSP.Rows[0].Cells[i];
                        if (!cell.ReadOnly) {
                            cell.Value = !allChecked;
                        }
                    }
                }
                // Only visible grids are refreshed, matching the grids that were changed.
                this.exGridAO.RefreshEdit();
                if (this.exGridAOAMP.Visible) {
                    this.exGridAOAMP.RefreshEdit();
                }
                if (this.exGridAOSP.Visible) {
                    this.exGridAOSP.RefreshEdit();
                }
            }
        }

        /// <summary>
        /// This is the same toggle applied across both CI grids together, so the 32 inputs and
        /// power are treated as one set.
        /// </summary>
        private void rBtnAOCI_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                bool allChecked = true;
                int count = this.exGridAOCI1.ColumnCount;
                int index = 0;

                if (0 < count) {
                    while (allChecked) {
                        ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI1.Rows[0].Cells[index];
                        if (!cell.ReadOnly) {
                            if (!(bool) cell.Value) {
                                allChecked = false;
                            }
                        }
                        index++;
                        if (index >= count) {
                            break;
                        }
                    }
                }
                // CI2 is scanned only if allChecked is still true after CI1.
                count = this.exGridAOCI2.ColumnCount;
                index = 0;
                if (0 < count) {
                    while (allChecked) {
                        ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI2.Rows[0].Cells[index];
                        if (!cell.ReadOnly) {
                            if (!(bool) cell.Value) {
                                allChecked = false;
                            }
                        }
                        index++;
                        if (index >= count) {
                            break;
                        }
                    }
                }
                // The writes go through the CI handlers, so CI1 columns land on data indices 0 to
                // 16 and CI2 columns on 17 to 32.
                count = this.exGridAOCI1.ColumnCount;
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI1.Rows[0].Cells[i];
                    if (!cell.ReadOnly) {
                        cell.Value = !allChecked;
                    }
                }
                count = this.exGridAOCI2.ColumnCount;
                for (int i = 0; i < count; i++) {
                    ExGridCheckBoxCell cell = (ExGridCheckBoxCell) this.exGridAOCI2.Rows[0].Cells[i];
                    if (!cell.ReadOnly) {
                        cell.Value = !allChecked;
                    }
                }
                // The refresh makes an open editing control in either grid show the toggled value.
                this.exGridAOCI1.RefreshEdit();
                this.exGridAOCI2.RefreshEdit();
            }
        }

        /// <summary>
        /// Edit state is refreshed whenever the control is shown, since the grids may have been
        /// loaded while it was hidden.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            // The base call runs first, so VisibleChanged subscribers see the change before the
            // grids are refreshed.
            base.OnVisibleChanged(e);
            if (base.Visible) {
                this.exGridAO.RefreshEdit();
                this.exGridAOAMP.RefreshEdit();
                this.exGridAOSP.RefreshEdit();
                this.exGridAOCI1.RefreshEdit();
                this.exGridAOCI2.RefreshEdit();
                // All six grids are refreshed whatever the visibility of the grid or its panel.
                this.exGridAOCO.RefreshEdit();
            }
        }

        protected override void Dispose(bool disposing) {
            // Managed parts are released only when disposing is true. The base disposal sits in
            // finally so it runs even if releasing the components throws.
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // On the finalizer path only the base is called, with false.
                base.Dispose(false);
            }
        }
    }
}
