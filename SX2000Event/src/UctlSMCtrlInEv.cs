/*
 * A user control that shows one grid row for each SM control input, where the user edits that
 * input's name and picks a function and two content values for its event. Each time the control
 * becomes visible, it reloads the language texts and rebuilds the grid and its combo item lists
 * from the current SM data. It then fills every row from the SM configuration and the event keys.
 * The bNoUpdate flag tells rows being filled apart from user edits, and calls to EvCom do the
 * per-cell work for filling, painting, leaving and changing cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace SX2000Event
{
    public partial class UctlSMCtrlInEv : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// no update
        /// </summary>
        private bool bNoUpdate;
        /// <summary>
        /// Built from the current SM data in InitGrid. It supplies the three combo item lists and
        /// is passed to EvCom when rows are filled and when cells change. It is disposed and
        /// replaced on each rebuild.
        /// </summary>
        private SX2000Data.EvtItemsSMCtrl m_Ctrl;
        /// <summary>
        /// The grid size as laid out by InitializeComponent, captured once in the constructor
        /// before any FitSizeing call. SetDataGrid uses it as the base size for every fit.
        /// </summary>
        private System.Drawing.Size m_CntlInSize;

        /// <summary>
        /// Constructor of UctlSMCtrlInEv.
        /// </summary>
        public UctlSMCtrlInEv()
        {
            try
            {
                //This call is required by the Windows Form Designer.
                this.InitializeComponent();

                this.bNoUpdate = false;
                this.SetLang();

                //Set Initial CntlInSize
                m_CntlInSize = this.exGridCntlIn.Size;

                // InitGrid runs here so the grid already has its rows and combo items before the
                // first show. OnVisibleChanged runs it again on each show.
                this.InitGrid();
            }
            catch
            {
                // If setup fails, the partly built control is disposed before the exception is
                // passed on.
                base.Dispose(true);
                // A bare throw passes on the original exception with its stack trace intact.
                throw;
            }
        }

        #region Setup controls

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components starts as null and InitializeComponent does not assign it, so
                    // this branch is skipped here.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Because it sits in a finally block, base disposal still runs if
                    // components.Dispose throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private System.Windows.Forms.Panel pnSMEv;
        private System.Windows.Forms.Label lblSMEvTitle;
        /// <summary>
        /// Its columns are, in order, Name, Function, Contents1 and Contents2. The code below
        /// addresses them by the indexes 0 to 3, so reordering the columns breaks those lookups.
        /// </summary>
        private SX2000Ctrl.ExGrid exGridCntlIn;
        private SX2000Ctrl.ExPanel pnEvent;
        private System.Windows.Forms.Panel pnTopMargin;
        private System.Windows.Forms.Panel pnLeftMargin;
        private System.Windows.Forms.Label lblCInTitle;
        private System.Windows.Forms.Panel pnSMSetGrid;
        private System.Windows.Forms.PictureBox picLine;
        private SX2000Ctrl.ExGridExTextBoxColumn Column_Name;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_Function;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_Contents1;
        private SX2000Ctrl.ExGridExComboBoxColumn Column_Contents2;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method to setup components.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewColumn[] gridCols;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();

            this.pnSMEv = new System.Windows.Forms.Panel();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.lblSMEvTitle = new System.Windows.Forms.Label();
            this.pnEvent = new SX2000Ctrl.ExPanel();
            this.pnSMSetGrid = new System.Windows.Forms.Panel();
            this.exGridCntlIn = new SX2000Ctrl.ExGrid();
            this.Column_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column_Function = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_Contents1 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.Column_Contents2 = new SX2000Ctrl.ExGridExComboBoxColumn();
            this.lblCInTitle = new System.Windows.Forms.Label();
            this.pnTopMargin = new System.Windows.Forms.Panel();
            this.pnLeftMargin = new System.Windows.Forms.Panel();
            this.pnSMEv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.pnEvent.SuspendLayout();
            this.pnSMSetGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnSMEv
            // 
            this.pnSMEv.Controls.Add(this.picLine);
            this.pnSMEv.Controls.Add(this.lblSMEvTitle);
            this.pnSMEv.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSMEv.Location = new System.Drawing.Point(0, 0);
            this.pnSMEv.Name = "pnSMEv";
            this.pnSMEv.Size = new System.Drawing.Size(996, 55);
            this.pnSMEv.TabIndex = 0;
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 54);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(996, 1);
            this.picLine.TabIndex = 479;
            this.picLine.TabStop = false;
            // 
            // lblSMEvTitle
            // 
            this.lblSMEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSMEvTitle.Location = new System.Drawing.Point(14, 18);
            this.lblSMEvTitle.Name = "lblSMEvTitle";
            this.lblSMEvTitle.Size = new System.Drawing.Size(184, 20);
            this.lblSMEvTitle.TabIndex = 0;
            this.lblSMEvTitle.Text = "SMイベント設定";
            this.lblSMEvTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnEvent
            // 
            this.pnEvent.Controls.Add(this.pnSMSetGrid);
            this.pnEvent.Controls.Add(this.pnLeftMargin);
            this.pnEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEvent.Location = new System.Drawing.Point(0, 55);
            this.pnEvent.Name = "pnEvent";
            this.pnEvent.Size = new System.Drawing.Size(996, 302);
            this.pnEvent.TabIndex = 1;
            // 
            // pnSMSetGrid
            // 
            this.pnSMSetGrid.Controls.Add(this.exGridCntlIn);
            this.pnSMSetGrid.Controls.Add(this.lblCInTitle);
            this.pnSMSetGrid.Controls.Add(this.pnTopMargin);
            this.pnSMSetGrid.Location = new System.Drawing.Point(15, 0);
            this.pnSMSetGrid.Name = "pnSMSetGrid";
            this.pnSMSetGrid.Size = new System.Drawing.Size(968, 299);
            this.pnSMSetGrid.TabIndex = 1;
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
            gridCols = new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_Function,
            this.Column_Contents1,
            this.Column_Contents2};
            this.exGridCntlIn.Columns.AddRange(gridCols);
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
            this.exGridCntlIn.FitGridSize = true;
            this.exGridCntlIn.GridColor = System.Drawing.Color.Black;
            this.exGridCntlIn.Location = new System.Drawing.Point(0, 39);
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
            this.exGridCntlIn.Size = new System.Drawing.Size(968, 240);
            this.exGridCntlIn.TabIndex = 2;
            this.exGridCntlIn.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellLeave);
            this.exGridCntlIn.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
            this.exGridCntlIn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCntlIn_CellValueChanged);
            // 
            // Column_Name
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_Name.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.MaxByteLength = ((ushort)(32));
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Name.Width = 120;
            // 
            // Column_Function
            // 
            this.Column_Function.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_Function.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_Function.HeaderText = "Function";
            this.Column_Function.MaxDropDownItems = 16;
            this.Column_Function.Name = "Column_Function";
            this.Column_Function.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.NORMAL;
            this.Column_Function.Width = 300;
            // 
            // Column_Contents1
            // 
            this.Column_Contents1.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_Contents1.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_Contents1.HeaderText = "Contents1";
            this.Column_Contents1.MaxDropDownItems = 16;
            this.Column_Contents1.Name = "Column_Contents1";
            this.Column_Contents1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.NORMAL;
            this.Column_Contents1.Width = 250;
            // 
            // Column_Contents2
            // 
            this.Column_Contents2.ControlBackColor = System.Drawing.SystemColors.Window;
            this.Column_Contents2.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Column_Contents2.HeaderText = "Contents2";
            this.Column_Contents2.MaxDropDownItems = 16;
            this.Column_Contents2.Name = "Column_Contents2";
            this.Column_Contents2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.NORMAL;
            this.Column_Contents2.Width = 250;
            // 
            // lblCInTitle
            // 
            this.lblCInTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCInTitle.Location = new System.Drawing.Point(0, 18);
            this.lblCInTitle.Name = "lblCInTitle";
            this.lblCInTitle.Size = new System.Drawing.Size(968, 21);
            this.lblCInTitle.TabIndex = 1;
            this.lblCInTitle.Text = "制御入力";
            // 
            // pnTopMargin
            // 
            this.pnTopMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopMargin.Location = new System.Drawing.Point(0, 0);
            this.pnTopMargin.Name = "pnTopMargin";
            this.pnTopMargin.Size = new System.Drawing.Size(968, 18);
            this.pnTopMargin.TabIndex = 0;
            // 
            // pnLeftMargin
            // 
            this.pnLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeftMargin.Location = new System.Drawing.Point(0, 0);
            this.pnLeftMargin.Name = "pnLeftMargin";
            this.pnLeftMargin.Size = new System.Drawing.Size(15, 302);
            this.pnLeftMargin.TabIndex = 0;
            // 
            // UctlSMCtrlInEv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnEvent);
            this.Controls.Add(this.pnSMEv);
            this.Name = "UctlSMCtrlInEv";
            this.Size = new System.Drawing.Size(996, 357);
            this.pnSMEv.ResumeLayout(false);
            this.pnSMEv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.pnEvent.ResumeLayout(false);
            this.pnSMSetGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGridCntlIn)).EndInit();
            this.ResumeLayout(false);
 
        }

        #endregion

        #region Language and font settings

        /// <summary>
        /// Title texts and fonts both come from the current language, overriding the designer
        /// defaults.
        /// </summary>
        private void SetLang()
        {
            lblSMEvTitle.Text = SX2000Data.Language.Current.SMEv.lblSMEvTitle.Text;
            lblSMEvTitle.Font = SX2000Data.Language.Current.SMEv.lblSMEvTitle.Font;
            lblCInTitle.Text = SX2000Data.Language.Current.SMEv.lblCInTitle.Text;
            lblCInTitle.Font = SX2000Data.Language.Current.SMEv.lblCInTitle.Font;
        }

        #endregion

        #region Client settings

        private void InitGrid()
        {

            // Control input
            exGridCntlIn.Font = SX2000Data.Language.Current.SMEv[0].Font;
            // Font and corner header title come from language entry 0; entries 1 to 3 feed the
            // column headers.
            exGridCntlIn.RowColHeaderTitle = SX2000Data.Language.Current.SMEv[0].Text;
            exGridCntlIn.Columns[0].HeaderText = SX2000Data.Language.Current.SMEv[1].Text;
            exGridCntlIn.Columns[1].HeaderText = SX2000Data.Language.Current.SMEv[2].Text;
            exGridCntlIn.Columns[2].HeaderText = SX2000Data.Language.Current.SMEv[3].Text;
            // Contents2 reuses entry 3, so both content columns show the same header text. That
            // same text is also passed to CellPainting.
            exGridCntlIn.Columns[3].HeaderText = SX2000Data.Language.Current.SMEv[3].Text;

            // InitGrid runs on every show, so the previous EvtItemsSMCtrl is disposed before a new
            // one is built from the current SM data.
            if (m_Ctrl != null)
                m_Ctrl.Dispose(); //Call Dispose!

            // The three combo columns below get their item lists from this object, so it must be
            // created before they are filled.
            m_Ctrl = new SX2000Data.EvtItemsSMCtrl(SX2000Data.CurrentDatas.SM);

            // Each list is cleared before refilling, so repeated InitGrid calls on each show do
            // not pile up duplicate items.
            Column_Function.Items.Clear();
            Column_Function.Items.AddRange(m_Ctrl.ValidFuncNames.ToArray());
            Column_Contents1.Items.Clear();
            Column_Contents1.Items.AddRange(m_Ctrl.ValidContents1Names.ToArray());
            Column_Contents2.Items.Clear();
            Column_Contents2.Items.AddRange(m_Ctrl.ValidContents2Names.ToArray());

            // One row per control input, SMCTRL_MAX in all; header numbers start at 1, so row 0
            // shows "1".
            exGridCntlIn.RowCount = SX2000Data.SX2000DEF.SMCTRL_MAX;
            SX2000Ctrl.ExGridExComboBoxCell contents1Cell, contents2Cell;
            // The loop bound matches RowCount set just above, so every row gets a header number
            // and read-only content cells.
            for (int i = 0; i < SX2000Data.SX2000DEF.SMCTRL_MAX; ++i )
            {
                exGridCntlIn.Rows[i].HeaderCell.Value = String.Format("{0}", i + 1);

                // Both content cells of every row start read-only with ONLY_ITEM display each time
                // the grid is rebuilt.
                contents1Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[2];
                contents1Cell.ReadOnly = true;
                contents1Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ONLY_ITEM;
                contents2Cell = (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[3];
                contents2Cell.ReadOnly = true;
                contents2Cell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ONLY_ITEM;
            }

            // Read-Only restriction
            exGridCntlIn.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;
        }

        /// <summary>
        /// Fills every row from the current SM data. Row i takes its name from get_CIN(i) and its
        /// event from evSM[i], so both tables are read by the same index, 0 to SMCTRL_MAX - 1.
        /// </summary>
        private void SetDataGrid()
        {
            SX2000Data.SMConfig smc = SX2000Data.CurrentDatas.SM.Config;
            SX2000Data.EvtSM evSM = SX2000Data.CurrentDatas.SM.Event.SM;

            // Control input
            for (int i = 0; i < SX2000Data.SX2000DEF.SMCTRL_MAX; ++i)
            {
                // bNoUpdate is true only while a row is being filled from the configuration and
                // false again before the next row.
                bNoUpdate = true;

                // Column 0 holds the control input name from the SM configuration.
                exGridCntlIn.Rows[i].Cells[0].Value = smc.get_CIN(i);

                // The event key for row i is passed on, so EvCom.SetEventData can choose the items
                // shown in the three combo cells.
                SX2000Data.EvtFuncKey eventFuncKey = evSM[i];
                // Function, Contents1 and Contents2 cells are set together from the row's event
                // key and the item lists in m_Ctrl.
                EvCom.SetEventData(
                    (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[1],
                    (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[2],
                    (SX2000Ctrl.ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[3],
                    m_Ctrl,
                    eventFuncKey);

                bNoUpdate = false;
            }

            // Forces a repaint, so exGrid_CellPainting runs against the freshly set values.
            exGridCntlIn.Invalidate();
            // Fits the grid against the size recorded in the constructor, not the current size, so
            // repeated shows do not compound a resize.
            exGridCntlIn.FitSizeing(m_CntlInSize);
        }

        /// <summary>
        /// Occurs when the Visible property changed
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // On every show the labels, grid setup and data are all reloaded, so a language or
            // data change made while hidden appears; order matters because SetDataGrid needs the
            // rows and m_Ctrl made by InitGrid.
            if (this.Visible) 
            {
                this.SetLang();
                this.InitGrid();
                this.SetDataGrid();
            }

            // The base call raises VisibleChanged, and it comes after the reload so that handlers
            // of that event see a filled grid.
            base.OnVisibleChanged(e);
        }

        private void exGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Painting is handed the same language text used as the Contents header.
            EvCom.CellPainting(sender, e, SX2000Data.Language.Current.SMEv[3].Text);
        }

        #endregion

        #region Event handlers

        private void exGridCntlIn_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // bNoUpdate is held true while EvCom.CellLeave runs with the row's stored control
            // input name.
            this.bNoUpdate = true;
            // The row index doubles as the control input index, so the stored name for that row is
            // handed to EvCom.CellLeave.
            EvCom.CellLeave(sender, e, SX2000Data.CurrentDatas.SM.Config.get_CIN(e.RowIndex));
            this.bNoUpdate = false;
        }

        /// <summary>
        /// Fires both for user edits and for values set in code. A negative RowIndex means a header
        /// cell, which has no control input behind it.
        /// </summary>
        private void exGridCntlIn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rows being filled by SetDataGrid are not written back.
            if (this.bNoUpdate || e.RowIndex < 0)
                return;

            SX2000Data.SMConfig smc = SX2000Data.CurrentDatas.SM.Config;
            // The name starts as the stored one and goes to EvCom.CellValueChanged by ref,
            // together with the row's event key and m_Ctrl.
            string name = smc.get_CIN(e.RowIndex);
            EvCom.CellValueChanged(sender, e, m_Ctrl, ref name, SX2000Data.CurrentDatas.SM.Event.SM[e.RowIndex]);
            // The name is stored back only when the changed column is KeyName. For example, an
            // edit in row 2's name cell ends in set_CIN(2, name), while edits in other columns
            // leave the configuration name untouched.
            if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
                smc.set_CIN(e.RowIndex, name);
        }

        #endregion
    }
}
