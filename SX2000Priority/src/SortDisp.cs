/*
 * Shows a read-only grid of event messages and input channels sorted by priority, built from the
 * configuration in CurrentDatas.SM. Each time the control becomes visible, OnVisibleChanged calls
 * SetLang to apply the current language and then SetGrid to rebuild every row. SetGrid writes the
 * visible cells and three hidden key columns, then sorts on the padded priority column.
 * exGrid_SortCompare does that comparison and breaks ties with the other two key columns. The
 * header button raises ShowPriDisp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;

namespace SX2000Priority
{
    /// <summary>
    /// Read-only list of event messages and input channels in ascending priority order; switching
    /// to the priority settings screen is left to whoever handles ShowPriDisp.
    /// </summary>
    public class SortDisp : UserControl
    {
        /// <summary>
        /// Handlers take no arguments, so a subscriber learns only that the button was pressed.
        /// </summary>
        public delegate void ShowPriDispEventHandler();
        /// <summary>
        /// Raised only from btnPriDisp_Click.
        /// </summary>
        public event ShowPriDispEventHandler ShowPriDisp;

        /// <summary>
        /// Grid column 0: the message number or channel label, built from language text plus a
        /// 1-based index.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Sound;
        /// <summary>
        /// Grid column 1: the message text or channel name, left-aligned by its own cell style.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Name;
        /// <summary>
        /// Grid column 2: the type text, whose cell background colour marks the kind of message or
        /// channel.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Type;
        /// <summary>
        /// Grid column 3: the priority as plain, unpadded text for display.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Pri;
        /// <summary>
        /// Grid column 4: the priority padded to three digits, which SetGrid sorts on.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Work;
        /// <summary>
        /// Column1 and Column2, like Column_Work, are hidden and hold only the sort tie-break keys.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Column1 is grid column 5 and holds the source key; Column2 is grid column 6 and holds
        /// the message or channel index.
        /// </summary>
        private DataGridViewTextBoxColumn Column2;
        private ExGrid m_exGridAI;
        public Panel pnSort;
        private Panel pnPri;
        private Label lblSortTitle;
        private ExGrid exGrid;
        private Button btnPriDisp;
        private Panel pnLeft1;
        private PictureBox picLine;
        private Panel panel1;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Only the layout and language texts are set up here; the grid stays empty until the
        /// control first becomes visible.
        /// </summary>
        public SortDisp()
        {
            // Must run before SetLang, because SetLang writes to the label, button and grid
            // created here.
            InitializeComponent();
            SetLang();
        }

        /// <summary>
        /// コンポーネント破棄
        /// </summary>
        /// <param name="disposing">true ならマネージ リソースが破棄されます。</param>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                if (disposing)
                    if (this.components != null)
                        this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region コンポーネント初期化
        /// <summary>
        /// Builds a 55-pixel header panel docked on top, holding the title, the button and a
        /// one-pixel black line. Below it, a filling panel holds the grid with a 24-pixel left
        /// spacer and a 13-pixel top spacer. It also hooks the grid's SortCompare and the button's
        /// Click. Visible columns are marked NotSortable, so clicking a header does not reorder
        /// rows.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnSort = new Panel();
            this.exGrid = new ExGrid();
            this.pnLeft1 = new Panel();
            this.panel1 = new Panel();
            this.pnPri = new Panel();
            this.picLine = new PictureBox();
            this.btnPriDisp = new Button();
            this.lblSortTitle = new Label();
            this.Column_Sound = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Type = new DataGridViewTextBoxColumn();
            this.Column_Pri = new DataGridViewTextBoxColumn();
            this.Column_Work = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.pnSort.SuspendLayout();
            ((ISupportInitialize)(this.exGrid)).BeginInit();
            this.pnPri.SuspendLayout();
            ((ISupportInitialize)(this.picLine)).BeginInit();
            this.SuspendLayout();
            // 
            // pnSort
            // 
            this.pnSort.AutoScroll = true;
            this.pnSort.Controls.Add(this.exGrid);
            this.pnSort.Controls.Add(this.pnLeft1);
            this.pnSort.Controls.Add(this.panel1);
            this.pnSort.Dock = DockStyle.Fill;
            this.pnSort.Location = new Point(0, 55);
            this.pnSort.Name = "pnSort";
            this.pnSort.Size = new Size(837, 624);
            this.pnSort.TabIndex = 724;
            // 
            // exGrid
            // 
            this.exGrid.AllowUserToAddRows = false;
            this.exGrid.AllowUserToDeleteRows = false;
            this.exGrid.AllowUserToResizeColumns = false;
            this.exGrid.AllowUserToResizeRows = false;
            this.exGrid.BackgroundColor = Color.White;
            this.exGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.LightBlue;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.exGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid.ColumnHeadersHeight = 22;
            this.exGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_Sound,
                this.Column_Name,
                this.Column_Type,
                this.Column_Pri,
                this.Column_Work,
                this.Column1,
                this.Column2});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.exGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGrid.Dock = DockStyle.Fill;
            this.exGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.exGrid.EnableHeadersVisualStyles = false;
            this.exGrid.FitGridSize = true;
            this.exGrid.GridColor = Color.Black;
            this.exGrid.Location = new Point(24, 13);
            this.exGrid.Name = "exGrid";
            this.exGrid.RowColHeaderTitle = null;
            this.exGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.LightBlue;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.exGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid.RowHeadersWidth = 50;
            this.exGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid.RowTemplate.Height = 27;
            this.exGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.exGrid.Size = new Size(813, 611);
            this.exGrid.TabIndex = 725;
            this.exGrid.SortCompare += new DataGridViewSortCompareEventHandler(this.exGrid_SortCompare);
            // 
            // pnLeft1
            // 
            this.pnLeft1.Dock = DockStyle.Left;
            this.pnLeft1.Location = new Point(0, 13);
            this.pnLeft1.Name = "pnLeft1";
            this.pnLeft1.Size = new Size(24, 611);
            this.pnLeft1.TabIndex = 728;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(837, 13);
            this.panel1.TabIndex = 729;
            // 
            // pnPri
            // 
            this.pnPri.Controls.Add(this.picLine);
            this.pnPri.Controls.Add(this.btnPriDisp);
            this.pnPri.Controls.Add(this.lblSortTitle);
            this.pnPri.Dock = DockStyle.Top;
            this.pnPri.Location = new Point(0, 0);
            this.pnPri.Name = "pnPri";
            this.pnPri.Size = new Size(837, 55);
            this.pnPri.TabIndex = 725;
            // 
            // picLine
            // 
            this.picLine.BackColor = Color.Black;
            this.picLine.Dock = DockStyle.Bottom;
            this.picLine.Location = new Point(0, 54);
            this.picLine.Name = "picLine";
            this.picLine.Size = new Size(837, 1);
            this.picLine.TabIndex = 549;
            this.picLine.TabStop = false;
            // 
            // btnPriDisp
            // 
            this.btnPriDisp.Location = new Point(630, 15);
            this.btnPriDisp.Name = "btnPriDisp";
            this.btnPriDisp.Size = new Size(96, 26);
            this.btnPriDisp.TabIndex = 548;
            this.btnPriDisp.Text = "優先度設定";
            this.btnPriDisp.Click += new EventHandler(this.btnPriDisp_Click);
            // 
            // lblSortTitle
            // 
            this.lblSortTitle.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
            this.lblSortTitle.Location = new Point(14, 18);
            this.lblSortTitle.Name = "lblSortTitle";
            this.lblSortTitle.Size = new Size(214, 20);
            this.lblSortTitle.TabIndex = 1;
            this.lblSortTitle.Text = "ソート表示";
            this.lblSortTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Column_Sound
            // 
            this.Column_Sound.HeaderText = "Sound";
            this.Column_Sound.Name = "Column_Sound";
            this.Column_Sound.ReadOnly = true;
            this.Column_Sound.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Sound.Width = 150;
            // 
            // Column_Name
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column_Name.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Name.Width = 250;
            // 
            // Column_Type
            // 
            this.Column_Type.HeaderText = "Type";
            this.Column_Type.Name = "Column_Type";
            this.Column_Type.ReadOnly = true;
            this.Column_Type.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Type.Width = 150;
            // 
            // Column_Pri
            // 
            this.Column_Pri.HeaderText = "Priority";
            this.Column_Pri.Name = "Column_Pri";
            this.Column_Pri.ReadOnly = true;
            this.Column_Pri.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Work
            // 
            this.Column_Work.HeaderText = "Work";
            this.Column_Work.Name = "Column_Work";
            this.Column_Work.ReadOnly = true;
            this.Column_Work.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // SortDisp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnSort);
            this.Controls.Add(this.pnPri);
            this.Name = "SortDisp";
            this.Size = new Size(837, 679);
            this.pnSort.ResumeLayout(false);
            ((ISupportInitialize)(this.exGrid)).EndInit();
            this.pnPri.ResumeLayout(false);
            this.pnPri.PerformLayout();
            ((ISupportInitialize)(this.picLine)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 言語切替
        /// <summary>
        /// 言語切替
        /// </summary>
        private void SetLang()
        {
            // Every text and font is read from Language.Current when the call is made, so a later
            // call picks up a language switch.
            this.lblSortTitle.Text = Language.Current.PriSort.lblSortTitle.Text;
            this.lblSortTitle.Font = Language.Current.PriSort.lblSortTitle.Font;
            this.btnPriDisp.Text = Language.Current.PriSort.btnPriDisp.Text;
            this.btnPriDisp.Font = Language.Current.PriSort.btnPriDisp.Font;
            // The grid takes its font from the shared priority grid text, so it matches that
            // screen in the current language.
            this.exGrid.Font = Language.Current.Priority.get_exGridSM(0).Font;
        }
        #endregion

        #region グリッドの設定
        /// <summary>
        /// グリッドの設定
        /// </summary>
        private void SetGrid()
        {
            // Row counts the rows written so far and is also the index of the next row to fill.
            // Event messages come first, then channels for each AI list entry, and the sort at the
            // end puts them in priority order.
            int Row;                        // グリッド表示行番号
            int i;                          // インデックス
            int ch;
            // The configuration is read fresh on each call, so the grid reflects whatever
            // CurrentDatas.SM holds at that moment.
            SMConfig SMCfg = CurrentDatas.SM.Config;
            AIList AICfg = SMCfg.AI;

            // Language texts 2 to 5 of the SM grid become the headers of visible columns 0 to 3;
            // the hidden key columns keep their design-time headers.
            exGrid.Font = Language.Current.Priority.get_exGridSM(0).Font;
            exGrid.RowColHeaderTitle = Language.Current.Priority.get_exGridSM(0).Text;
            exGrid.Columns[0].HeaderText = Language.Current.Priority.get_exGridSM(2).Text;
            exGrid.Columns[1].HeaderText = Language.Current.Priority.get_exGridSM(3).Text;
            exGrid.Columns[2].HeaderText = Language.Current.Priority.get_exGridSM(4).Text;
            exGrid.Columns[3].HeaderText = Language.Current.Priority.get_exGridSM(5).Text;
            // Starting at 0 means the first RowCount assignment below cuts the grid back to one
            // row before refilling it.
            Row = 0;
            // Event messages are listed only when the common emergency setting is 1; otherwise the
            // grid starts with the input channels.
            if (CurrentDatas.SM.Basic.CommonEmer == 1)
            {
                // Messages are visited in index order from 0; i is shown 1-based in column 0 and
                // stored 0-based in column 6.
                for (i = 0; i < SX2000DEF.EVMSG_MAX; i++)      // Edit msg num
                {
                    EvMessage Msg = SMCfg.EvMsg[i];

                    if (Msg.Type != EnumEvType.NoUse)        // Contrls event output
                    {
                        // The grid grows one row at a time, so RowCount always equals the number
                        // of rows filled so far.
                        exGrid.RowCount = Row + 1;
                        // Every event message row gets the same row header text.
                        exGrid.Rows[Row].HeaderCell.Value = Language.Current.Priority.get_exGridSM(1).Text;
                        // For i = 0 the cell reads the label text followed by " 1".
                        exGrid.Rows[Row].Cells[0].Value = string.Format("{0} {1}", Language.Current.Priority.get_exGridSM(6).Text, i + 1);
                        exGrid.Rows[Row].Cells[1].Value = Msg.Msg;
                        // The colour is set on this cell's own style, so it applies to this row
                        // only.
                        DataGridViewTextBoxCell dc = ((DataGridViewTextBoxCell)exGrid.Rows[Row].Cells[2]);
                        // Linking and external-input events leave the type cell empty and
                        // uncoloured, and so does any type not listed here.
                        switch( Msg.Type )
                        {
                        case EnumEvType.Page:            // General
                            dc.Value = Language.Current.SMUnit.get_cmbEvList(4).Text;
                            dc.Style.BackColor = Color.Cyan;
                            dc.Style.SelectionBackColor = Color.Cyan;
                            break;
                        case EnumEvType.Broadcast_select:       // (no type text)
                        case EnumEvType.Cancel_Page:       
                            break;
                        case EnumEvType.Alart:         // Alert
                            dc.Value = Language.Current.SMUnit.get_cmbEvList(1).Text ;
                            dc.Style.BackColor = Color.Gold;
                            dc.Style.SelectionBackColor = Color.Gold;
                            break;
                        case EnumEvType.Evacuation:       // Evacuation
                            dc.Value = Language.Current.SMUnit.get_cmbEvList(2).Text;
                            dc.Style.BackColor = Color.Orange;
                            dc.Style.SelectionBackColor = Color.Orange;
                            break;
                        case EnumEvType.Restoration:       // Reset (all clear)
                            dc.Value = Language.Current.SMUnit.get_cmbEvList(3).Text;
                            dc.Style.BackColor = Color.White;
                            dc.Style.SelectionBackColor = Color.White;
                            break;
                        }
                        // Column 3 shows the priority as it is, while column 4 pads it for
                        // sorting; for example, priority 7 gives "7" and "007".
                        exGrid.Rows[Row].Cells[3].Value = string.Format("{0}", Msg.Priority);
                        exGrid.Rows[Row].Cells[4].Value = string.Format("{0:d3}", Msg.Priority);
                        // "0" sorts before every "01".."99" list index written for channel rows.
                        exGrid.Rows[Row].Cells[5].Value = "0";
                        // Two-digit padding keeps message indexes up to 99 in numeric order under
                        // string comparison; for example, i = 9 gives "09".
                        exGrid.Rows[Row].Cells[6].Value = string.Format("{0:d2}", i);
                        Row++;
                    }
                }
            }

            // 回路
            for (int j = 0; j < AICfg.Count; j++)
            {
                // Every channel of every AI list entry is checked; the module and unit tests below
                // decide whether it gets a row.
                for (ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    // Each module slot serves two channels, so channels 0 and 1 both read module
                    // 0, channels 2 and 3 read module 1, and so on.
                    int n = ch / 2;
                    // 2016/05/17 手動操作アラーム追加
                    if (!AICfg[j].get_Modules(n).Equals(EnumModule.INVALID))
                    {
                        // A channel is listed when its module slot holds a module, or when the
                        // slot is empty but unit 0 of the channel exists and is enabled.
                        if ((!AICfg[j].get_Modules(n).Equals(EnumModule.NONE))
                            || ((null != AICfg[j].get_Units(ch, 0)) && AICfg[j].get_Units(ch, 0).Enabled)
                            )
                        {
                            // Grows the grid one row at a time, as for event messages.
                            exGrid.RowCount = Row + 1;
                            // The row header joins the AI label and the 1-based list index; for
                            // example, j = 0 gives the label followed by "1".
                            exGrid.Rows[Row].HeaderCell.Value = string.Format("{0}{1}", Language.Current.Priority.get_exGridAI(1).Text, j + 1);
						
                            // 2016/05/17 手動操作アラーム追加
                            switch (AICfg[j].get_Modules(n))
                            {
                                // Channels on these special modules are labelled with AI text 7
                                // plus the 1-based channel; for example, ch = 4 gives the label
                                // followed by "5".
                                case EnumModule.SPCL_DETECTER: // 感知器モジュール
                                case EnumModule.SPCL_TRANS:	// 副（追加）音響モジュール
                                case EnumModule.SPCL_EGW:      // EGWモジュール
                                case EnumModule.SPCL_DM:       // デマケータモジュール
                                case EnumModule.SPCL_SPM:      // SPCモジュール
                                    exGrid.Rows[Row].Cells[0].Value = string.Format("{0}{1}", Language.Current.Priority.get_exGridAI(7).Text, ch + 1);
                                    break;
                                // An AIMM channel keeps its row even when unit 0 is missing or
                                // disabled, but its column 0 is left blank.
                                case EnumModule.AIMM:          // RM channels
                                    if ((null != AICfg[j].get_Units(ch, 0)) && AICfg[j].get_Units(ch, 0).Enabled)
                                    {
                                        // 手動操作アラーム
                                        exGrid.Rows[Row].Cells[0].Value = string.Format("{0}{1}", Language.Current.Priority.get_exGridAI(6).Text, ch + 1);
                                    }
                                    else
                                    {
                                        // 使用無しのCh
                                        exGrid.Rows[Row].Cells[0].Value = "";
                                    }
                                    break;
                                default:
                                    // A module kind not listed skips the rest of the row, but
                                    // RowCount was already raised and Row is not advanced, so the
                                    // next accepted channel writes over this row. If no channel
                                    // follows, a row with only its header filled stays in the
                                    // grid.
                                    continue;
                            }
						
                            // Runs for every channel that got past the module switch, including
                            // the blank-labelled AIMM channels.
                            exGrid.Rows[Row].Cells[1].Value = AICfg[j].get_ChNames(ch);             // Names
                            // MESG sound class gets AI type text 1 in lime; any other class gets
                            // type text 0 in cyan.
                            if (AICfg[j].get_Types(ch) == EnumSoundClass.MESG)    // An output type
                            {
                                // 音声
                                exGrid.Rows[Row].Cells[2].Value = Language.Current.AIUnit.get_cmbType(1).Text;
                                exGrid.Rows[Row].Cells[2].Style.BackColor = Color.Lime;
                                exGrid.Rows[Row].Cells[2].Style.SelectionBackColor = Color.Lime;
                            }
                            else
                            {
                                // 警報地区音
                                exGrid.Rows[Row].Cells[2].Value = Language.Current.AIUnit.get_cmbType(0).Text;
                                exGrid.Rows[Row].Cells[2].Style.BackColor = Color.Cyan;
                                exGrid.Rows[Row].Cells[2].Style.SelectionBackColor = Color.Cyan;
                            }
                            // The plain priority is shown even when the type cell is overwritten
                            // below.
                            exGrid.Rows[Row].Cells[3].Value = string.Format("{0}", AICfg[j].get_PriInfo(ch));   // A priority
                            // Priorities 1 to 128 replace the type text and colour set just above,
                            // so these channels show the real-time label in tomato whatever their
                            // sound class.
                            if (AICfg[j].get_PriInfo(ch) >= 1 && AICfg[j].get_PriInfo(ch) <= 128)       // A priority
                            {
                                // メッセージ -> リアル
                                exGrid.Rows[Row].Cells[2].Value = Language.Current.RMUnit.get_cmbType(2).Text;
                                exGrid.Rows[Row].Cells[2].Style.BackColor = Color.Tomato;
                                exGrid.Rows[Row].Cells[2].Style.SelectionBackColor = Color.Tomato;

                            }
                            // Three-digit padding keeps the string sort in numeric order only
                            // while priorities stay at or below 999; a four-digit value would sort
                            // by its leading digits.
                            exGrid.Rows[Row].Cells[4].Value = string.Format("{0:d3}", AICfg[j].get_PriInfo(ch));    // A priority  // ソート用に上桁０埋め
                            // The 1-based list index here sorts after the "0" of event messages;
                            // two digits keep lists up to 99 in numeric order, for example j = 0
                            // gives "01".
                            exGrid.Rows[Row].Cells[5].Value = string.Format("{0:d2}", j + 1);
                            // The channel is stored 0-based, unlike the 1-based number shown in
                            // column 0.
                            exGrid.Rows[Row].Cells[6].Value = string.Format("{0:d2}", ch);
                            // Advanced only for rows that reached this point, so skipped channels
                            // leave no gap.
                            Row++;
                        }
                    }
                }
            }

            // 優先度順に並べかえ
            exGrid.Sort(exGrid.Columns[4], ListSortDirection.Ascending);

        }
        #endregion

        #region OnVisibleChanged
        /// <summary>
        /// The base call comes after the rebuild, so VisibleChanged subscribers already see the new
        /// rows.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The grid is rebuilt each time the control becomes visible, so priority changes made
            // on the other screen show up on return; a hidden control is not refreshed.
            if ( Visible )
            {
                SetLang();
                SetGrid();
            }
            base.OnVisibleChanged(e);
        }
        #endregion

        #region グリッドでのソート
        /// <summary>
        /// グリッドでのソートイベント
        /// </summary>
        private void exGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Compares the hidden zero-padded priority text in column 4 ordinally by string, so
            // "005" sorts before "012"; unpadded text would put "12" before "5". Ties fall back to
            // column 5 (source: "0" for event messages, the 1-based AI list index otherwise), then
            // column 6 (message index or channel).
            e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            // Column 5 is compared only when the priorities are equal.
            if (e.SortResult == 0)
            {
                // Rows tied on priority are ordered by source, so event message rows, whose column
                // 5 holds "0", come before input channel rows with the same priority.
                e.SortResult = String.Compare(exGrid.Rows[e.RowIndex1].Cells[5].Value.ToString(), exGrid.Rows[e.RowIndex2].Cells[5].Value.ToString());
            }
            // Reached only when both priority and source are equal; for example, two channels in
            // list "01" with priority 5 at channels "00" and "03" are put in channel order.
            if (e.SortResult == 0)
            {
                // Column 6 is the last key, so rows that match here as well compare as equal.
                e.SortResult = String.Compare(exGrid.Rows[e.RowIndex1].Cells[6].Value.ToString(), exGrid.Rows[e.RowIndex2].Cells[6].Value.ToString());
            }
            // Setting Handled makes the grid use SortResult instead of its own comparison of the
            // column 4 values.
            e.Handled = true;
        }
        #endregion

        #region btnPriDisp_Click
        /// <summary>
        /// btnPriDisp_Click
        /// </summary>
        private void btnPriDisp_Click(object sender, EventArgs e)
        {
            // The null check means nothing happens when no handler is attached.
            if (ShowPriDisp != null)
                ShowPriDisp();
        }
        #endregion
    }
}
