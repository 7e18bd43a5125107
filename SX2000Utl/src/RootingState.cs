/*
 * Shows which input buses are routed to each output zone, as a read-only grid with one row per
 * input bus and one check column per zone for up to four AO units at a time. A final Other column
 * summarises the AO units that fall outside that window. While the control is visible it listens
 * to CommSM.TCP, and a one-shot timer or a connect event asks for routing status. Each received
 * status is compared with the previous one so that changed rows turn red, and then the grid is
 * rebuilt; received settings replace the unit, channel and zone names. The column header is drawn
 * once into a bitmap that spans every AO unit, and the cell painter cuts slices from it by
 * navigator position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Com;
using SX2000Ctrl;

namespace SX2000Utl {
	public class RootingState : System.Windows.Forms.UserControl {
		/// <summary>
		/// Number of AO units whose zone columns are on screen at once; the constructor creates
		/// this many blocks of ZONE_MAX columns, and it matches the navigator's PageChange of 4 set
		/// in InitializeComponent.
		/// </summary>
		private static int DISP_AO_MAX = 4;
		private SX2000Ctrl.ExGrid exGrid;
		private System.Windows.Forms.Timer IntervalTimer;
		private SX2000Ctrl.Navigator navigator1;
		private SX2000Ctrl.ExGridExTextBoxColumn ColumnUnit;
		private SX2000Ctrl.ExGridExTextBoxColumn ColumnName;
		private SX2000Ctrl.ExGridExTextBoxColumn ColumnType;
		private SX2000Ctrl.ExGridCheckMarkColumn ColumnOther;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;
		// 出力先ヘッダー部イメージ
		private Image m_Image;
		// システム設定データ
		private SystemConnect m_Connect;
		// エリア別ルーティング情報より
		private RootingStatus m_Rooting;
		/// <summary>
		/// One flag per input bus row, true when the last status change touched that row;
		/// DispStatusData paints flagged rows in UpdateColor.
		/// </summary>
		private bool[] m_Update;
		// 固定部分の幅
		private int m_nHWidth;
		/// <summary>
		/// Width in pixels of one AO block, the sum of the ZONE_MAX column widths starting at
		/// column 3; used as the horizontal step between AO units in the header bitmap.
		/// </summary>
		private int m_nAOWidth;
		// TCP受信関数
		private SX2000Com.TcpConnectSM.ReceiveEventHandler m_ReceiveHandler;
		private SX2000Com.TcpConnectSM.ConnectEventHandler m_ConnectHandler;
		private SX2000Com.TcpConnectSM.ErrorEventHandler   m_ErrorHandler;
		private bool m_bNoUpdate;
		private int m_TopAO;
		private static Color UpdateColor = Color.Red;
		private static Color NormalColor = Color.Black;
		/// <summary>
		/// Builds the zone columns, hooks up the TCP handler delegates and seeds empty settings and
		/// routing data so the grid can be drawn before anything is received.
		/// </summary>
		public RootingState() {
			// この呼び出しは デザイナで必要です。
			InitializeComponent();
			m_ReceiveHandler = new SX2000Com.TcpConnectSM.ReceiveEventHandler(TCP_Receive);
			m_ConnectHandler = new SX2000Com.TcpConnectSM.ConnectEventHandler(TCP_Connect);
			m_ErrorHandler = new SX2000Com.TcpConnectSM.ErrorEventHandler(TCP_Error);
			m_Connect = new SystemConnect();
			// Gives the first four AO entries Link.Setting 1 before any settings are received.
			for ( int i=0; i<4; i++ ) {
				m_Connect.AO[i].Link.Setting = 1;
			}
			m_Rooting = new RootingStatus();
			m_Update = new bool[SX2000DEF.INPUT_BUS_MAX];
			// 列を挿入
			for ( int i=0; i<DISP_AO_MAX; i++ ) {
				for ( int j=0; j<SX2000DEF.ZONE_MAX; j++ ) {
					ExGridCheckMarkColumn col = (ExGridCheckMarkColumn)ColumnOther.Clone();
					// A header cell of its own (Mono's clone shares ColumnOther's).
					col.HeaderCell = (DataGridViewColumnHeaderCell)ColumnOther.HeaderCell.Clone();
					col.Name = string.Format("ColumnAO{0}Zone{1}",i+1,j+1);
					col.HeaderText = string.Format("AO{0}Zone{1}",i+1,j+1);
					// The first zone of each AO block is one pixel wider and gets a 2-pixel left
					// border, so the blocks are visibly separated.
					if ( j == 0 ) {
						col.Width += 1;
						col.BorderStyles.Used = true;
						col.BorderStyles.Left.Width = 2;
					}
					// Inserting at Count-1 places each clone before ColumnOther, so the final
					// layout is Unit, Name, Type, DISP_AO_MAX*ZONE_MAX zone columns, Other.
					exGrid.Columns.Insert(exGrid.Columns.Count-1, col);
				}
			}
			// ColumnOtherの幅を広げて罫線を入れる
			ColumnOther.Width += 2;
			// Other also gets the thick left border and two extra pixels, which separates it from
			// the last zone block.
			ColumnOther.BorderStyles.Used = true;
			ColumnOther.BorderStyles.Left.Width = 2;
		}

		// リソースのクリーンアップ
		protected override void Dispose(bool disposing) {
			if( disposing ){
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.IntervalTimer = new System.Windows.Forms.Timer(this.components);
			this.navigator1 = new SX2000Ctrl.Navigator();
			this.exGrid = new SX2000Ctrl.ExGrid();
			this.ColumnUnit = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.ColumnName = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.ColumnType = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.ColumnOther = new SX2000Ctrl.ExGridCheckMarkColumn();
			((System.ComponentModel.ISupportInitialize)(this.exGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// IntervalTimer
			// 
			this.IntervalTimer.Tick += new System.EventHandler(this.IntervalTimer_Tick);
			// 
			// navigator1
			// 
			this.navigator1.BackColor = System.Drawing.Color.White;
			this.navigator1.Dock = System.Windows.Forms.DockStyle.None;
			this.navigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.navigator1.Location = new System.Drawing.Point(275, 0);
			this.navigator1.Maximum = 28;
			this.navigator1.Name = "navigator1";
			this.navigator1.PageChange = 4;
			this.navigator1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.navigator1.Size = new System.Drawing.Size(732, 24);
			this.navigator1.TabIndex = 10;
			this.navigator1.Text = "navigator1";
			this.navigator1.PositionChanged += new System.EventHandler(this.navigator1_PositionChanged);
			// 
			// exGrid
			// 
			this.exGrid.AllowUserToAddRows = false;
			this.exGrid.AllowUserToDeleteRows = false;
			this.exGrid.AllowUserToResizeColumns = false;
			this.exGrid.AllowUserToResizeRows = false;
			this.exGrid.BackgroundColor = System.Drawing.Color.White;
			this.exGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGrid.ColumnHeadersHeight = 190;
			this.exGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnUnit,
            this.ColumnName,
            this.ColumnType,
            this.ColumnOther});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGrid.Enabled = false;
			this.exGrid.EnableHeadersVisualStyles = false;
			this.exGrid.GridColor = System.Drawing.Color.Black;
			this.exGrid.Location = new System.Drawing.Point(15, 25);
			this.exGrid.Name = "exGrid";
			this.exGrid.RowColHeaderTitle = "";
			this.exGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGrid.RowHeadersWidth = 20;
			this.exGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGrid.RowTemplate.Height = 20;
			this.exGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGrid.Size = new System.Drawing.Size(992, 523);
			this.exGrid.TabIndex = 9;
			this.exGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGrid_CellPainting);
			// 
			// ColumnUnit
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.ColumnUnit.DefaultCellStyle = dataGridViewCellStyle4;
			this.ColumnUnit.Frozen = true;
			this.ColumnUnit.HeaderText = "Unit";
			this.ColumnUnit.Name = "ColumnUnit";
			this.ColumnUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnUnit.Width = 40;
			// 
			// ColumnName
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnName.DefaultCellStyle = dataGridViewCellStyle5;
			this.ColumnName.Frozen = true;
			this.ColumnName.HeaderText = "Name";
			this.ColumnName.Name = "ColumnName";
			this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnName.Triming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.ColumnName.Width = 152;
			// 
			// ColumnType
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			this.ColumnType.DefaultCellStyle = dataGridViewCellStyle6;
			this.ColumnType.Frozen = true;
			this.ColumnType.HeaderText = "Type";
			this.ColumnType.Name = "ColumnType";
			this.ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnType.Width = 46;
			// 
			// ColumnOther
			// 
			this.ColumnOther.Frozen = true;
			this.ColumnOther.HeaderText = "Other";
			this.ColumnOther.Name = "ColumnOther";
			this.ColumnOther.Width = 22;
			// 
			// RootingState
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.navigator1);
			this.Controls.Add(this.exGrid);
			this.Name = "RootingState";
			this.Size = new System.Drawing.Size(1039, 595);
			((System.ComponentModel.ISupportInitialize)(this.exGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Subscribes to the shared TCP object only while shown and unsubscribes on hide, so a
		/// hidden control receives no status. The grid must be initialised before DispStatusData
		/// writes to its rows.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			if ( Visible ) {
				this.InitGrid();
				CommSM.TCP.Receive += m_ReceiveHandler;
				CommSM.TCP.Connected += m_ConnectHandler;
				CommSM.TCP.Error += m_ErrorHandler;
				this.DispStatusData();
				if ( CommSM.TCP.IsConnect ) {
					// The timer handler switches itself off, so this produces a single status
					// request shortly after the control is shown; if not connected, TCP_Connect
					// makes the request later.
					this.IntervalTimer.Enabled = true;
				}
			}
			else {
				// Routing status is stopped before the handlers are removed.
				CommSM.TCP.StopRootingState();
				CommSM.TCP.Receive -= m_ReceiveHandler;
				CommSM.TCP.Connected -= m_ConnectHandler;
				CommSM.TCP.Error -= m_ErrorHandler;
			}
			base.OnVisibleChanged (e);
		}

		// 表の初期化
		private void InitGrid() {
			exGrid.ReadOnly = true;  //読込専用にする
			exGrid.Font = Language.Current.RootSts.ColHeader.Font;
			exGrid.RowCount = SX2000DEF.INPUT_BUS_MAX;
			for ( int i=0; i<SX2000DEF.INPUT_BUS_MAX; i++ ) {
				exGrid.Rows[i].HeaderCell.Value = String.Format("{0}",i+1);
			}
			// Row index 8 gets a 2-pixel top border on every zone and Other cell, and its height
			// grows by one pixel to hold it; exGrid_CellPainting draws the matching line on the
			// fixed columns of that row.
			for ( int j=3; j<exGrid.ColumnCount; j++ ) {
				exGrid.Rows[8].Height = exGrid.RowTemplate.Height + 1;
				ExGridCheckMarkCell wk = (ExGridCheckMarkCell)exGrid.Rows[8].Cells[j];
				wk.BorderStyles.Used  = true;
				wk.BorderStyles.Top.Width = 2;
			}
			// Adds up the widths of the first DISP_AO_MAX*ZONE_MAX columns by index, plus the row
			// header and 2 pixels. DispStatusData later sets the width again from the columns that
			// are actually visible.
			int nGridWidth = exGrid.RowHeadersWidth+2;
			for ( int i=0; i<DISP_AO_MAX; i++ ) {
				for ( int j=0; j<SX2000DEF.ZONE_MAX; j++ ) {
					nGridWidth += exGrid.Columns[SX2000DEF.ZONE_MAX*i+ j].Width;
				}
			}
			// Example: with 20-pixel rows, a 190-pixel header and 32 buses the height would be
			// 20*32+190+3 = 833.
			int nGridHeight = exGrid.RowTemplate.Height*SX2000DEF.INPUT_BUS_MAX+exGrid.ColumnHeadersHeight+3;
			exGrid.Size = new Size(nGridWidth,nGridHeight);
		}

		// データ表示
		private void DispStatusData() {
			// Rebuilds the whole grid from m_Connect (names and kinds), m_Rooting (routes) and
			// m_Update (highlights). It runs on show, on every routing status and on every
			// navigator move.
			RootingStatusLang lang = Language.Current.RootSts;
			this.DrawColumnHeaderImage();
			// 行の表示　
			for ( int i=0; i<SX2000DEF.INPUT_BUS_MAX; i++ ) {
				string unitText = "";
				string nameText = "";
				string typeText = "";
				BusRootingStatus bus = m_Rooting.Bus[i];
				bool bDefault = false;
				// Address 128 marks a row fed by an SM event message, whose CH is a 1-based index
				// into m_Connect.EV. An address from 1 to AI_MAX is an AI unit whose CH is a
				// 1-based channel. Any other address leaves all three texts empty.
				if ( bus.Address == 128 ) {
					unitText = lang.RowUnitSM.Text;
					if ( 1 <= bus.CH && bus.CH <= SX2000DEF.EVMSG_MAX ) {
						int index = bus.CH-1;
						nameText = this.m_Connect.EV[index].Name;
						if ( string.IsNullOrEmpty(nameText) ) {
							nameText = string.Format(Language.Current.Comm.DefaultEvMsg.Text,bus.CH);
							bDefault = true;
						}
						// Kind codes 1, 17, 18 and 19 pick language entries 0, 3, 4 and 5. Any
						// other code leaves the Type cell empty.
						switch ( this.m_Connect.EV[index].Kind ) {
							case 1:
								typeText = lang[0].Text;
								break;
							case 17:
								typeText = lang[3].Text;
								break;
							case 18:
								typeText = lang[4].Text;
								break;
							case 19:
								typeText = lang[5].Text;
								break;
						}
					}
				}
				else if ( 1 <= bus.Address && bus.Address <= SX2000DEF.AI_MAX ) {
					unitText = string.Format(lang.RowUnitAI.Text, bus.Address);
					if ( 1 <= bus.CH && bus.CH <= SX2000DEF.CHANNEL_MAX ) {
						int index = (int)bus.Address-1;
						int ch = (int)bus.CH-1;
						nameText = this.m_Connect.AI[index].ChannelNames[ch];
						if ( string.IsNullOrEmpty(nameText) ) {
							// With no channel name, the default text uses RM when RM is in
							// 1..CHANNEL_MAX, otherwise the AI channel number.
							if ( 1 <= bus.RM && bus.RM <= SX2000DEF.CHANNEL_MAX ) {
								nameText = string.Format(Language.Current.Comm.DefaultRM.Text,bus.Address,bus.RM);
								bDefault = true;
							}
							else {
								nameText = string.Format(Language.Current.Comm.DefaultAICh.Text,bus.Address,bus.CH);
								bDefault = true;
							}
						}
					}
					// typeText is looked up under the same range check as the name. An unknown kind
					// code leaves typeText empty.
					if ( 1 <= bus.CH && bus.CH <= SX2000DEF.CHANNEL_MAX ) {
						int index = (int)bus.Address-1;
						int ch = (int)bus.CH-1;
						switch ( this.m_Connect.AI[index].SoundKind[ch] ) {
							case 1:
								typeText = lang[0].Text;
								break;
							case 2:
								typeText = lang[1].Text;
								break;
							case 16:
								typeText = lang[2].Text;
								break;
						}
					}
				}
				//リストビューに表示する項目の作成
				exGrid.Rows[i].Cells[0].Value = unitText;
				exGrid.Rows[i].Cells[1].Value = nameText;
				exGrid.Rows[i].Cells[2].Value = typeText;
				// Generated default names are centred, and names taken from the settings are
				// left-aligned.
				if ( bDefault ) {
					exGrid.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
				else {
					exGrid.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
				}
				// Selection colours are set as well, so a highlighted row stays red when it is
				// selected.
				if ( m_Update[i] ) {
					exGrid.Rows[i].HeaderCell.Style.ForeColor = UpdateColor;
					exGrid.Rows[i].Cells[0].Style.ForeColor = UpdateColor;
					exGrid.Rows[i].Cells[1].Style.ForeColor = UpdateColor;
					exGrid.Rows[i].Cells[2].Style.ForeColor = UpdateColor;
					exGrid.Rows[i].HeaderCell.Style.SelectionForeColor = UpdateColor;
					exGrid.Rows[i].Cells[0].Style.SelectionForeColor = UpdateColor;
					exGrid.Rows[i].Cells[1].Style.SelectionForeColor = UpdateColor;
					exGrid.Rows[i].Cells[2].Style.SelectionForeColor = UpdateColor;
				}
				else {
					exGrid.Rows[i].HeaderCell.Style.ForeColor = NormalColor;
					exGrid.Rows[i].Cells[0].Style.ForeColor = NormalColor;
					exGrid.Rows[i].Cells[1].Style.ForeColor = NormalColor;
					exGrid.Rows[i].Cells[2].Style.ForeColor = NormalColor;
					exGrid.Rows[i].HeaderCell.Style.SelectionForeColor = NormalColor;
					exGrid.Rows[i].Cells[0].Style.SelectionForeColor = NormalColor;
					exGrid.Rows[i].Cells[1].Style.SelectionForeColor = NormalColor;
					exGrid.Rows[i].Cells[2].Style.SelectionForeColor = NormalColor;
				}
			}
			//列の表示
			int nAOCount = this.m_Connect.AOCount();
			// 表の表示領域選択
			if ( nAOCount < DISP_AO_MAX ) {
				// Example: with 6 AO units and PageChange 4, Maximum is 2, so positions 0 to 2
				// show AOs 1–4, 2–5 or 3–6. With fewer than four units the view does not scroll.
				this.navigator1.Maximum = 0;
			}
			else {
				this.navigator1.Maximum = nAOCount - this.navigator1.PageChange;
			}
			int nPos = this.navigator1.Position;

			int slot = 0;
			// Collects, for each bus, whether any AO outside the visible window routes it; this
			// feeds the Other column.
			bool[] bOtherOut = new bool[SX2000DEF.INPUT_BUS_MAX];
			// Starts from the fixed columns and the row header; each visible zone column adds its
			// width below.
			int gridWidth = this.exGrid.Columns[1].Width + this.exGrid.Columns[2].Width
							+ this.exGrid.Columns[0].Width + this.exGrid.RowHeadersWidth + 1;
			for ( int j=0; j<nAOCount; j++ ) {
				// Out列はDISP_AO_MAXのみ表示
				if ( ( j >= nPos ) && ( j < nPos+DISP_AO_MAX ) ) {
					// AO j is in the window: slot counts from 0 for the first visible AO, so the
					// AO at nPos always fills the first block of zone columns.
					for ( int k=0; k<SX2000DEF.ZONE_MAX; k++ ) {
						// Grid columns are laid out as three fixed columns (Unit, Name, Type),
						// then ZONE_MAX check columns for each of four AO slots, then Other last.
						// So visible slot "slot" and zone k map to column 3 + ZONE_MAX*slot + k
						// whatever the page position, and the data comes from AO j.
						int index = k + SX2000DEF.ZONE_MAX*slot + 3;
						for ( int i=0; i<SX2000DEF.INPUT_BUS_MAX; i++ ) {
							// The column is cleared first because the same column shows a
							// different AO after the navigator moves.
							exGrid.Rows[i].Cells[index].Value = false;
						}
						// ページ
						OutputRootingStatus route = this.m_Rooting.PageOut[j,k];
						// Only routes whose Kind is a bus source are shown. Page and BGM routes
						// both tick the row of bus Num (1-based), and out-of-range numbers are
						// ignored.
						if ( route.Kind == (int)SX2000DEF.RT_SRC_KIND.SRC_KIND_BUS ) {
							int num = route.Num;
							if ( 1 <= num && num <= SX2000DEF.INPUT_BUS_MAX ) {
								exGrid.Rows[num-1].Cells[index].Value = true;
							}
						}
						// BGM
						route = this.m_Rooting.BGMOut[j,k];
						if ( route.Kind == (int)SX2000DEF.RT_SRC_KIND.SRC_KIND_BUS ) {
							int num = route.Num;
							if ( 1 <= num && num <= SX2000DEF.INPUT_BUS_MAX ) {
								exGrid.Rows[num-1].Cells[index].Value = true;
							}
						}
						exGrid.Columns[index].Visible = true;
						gridWidth += exGrid.Columns[index].Width;
					}
					slot++;
				}
				else {
					// AO units outside the window only set bOtherOut for the buses they route.
					for ( int k=0; k<SX2000DEF.ZONE_MAX; k++ ) {
						OutputRootingStatus route = this.m_Rooting.PageOut[j,k];
						if ( route.Kind == (int)SX2000DEF.RT_SRC_KIND.SRC_KIND_BUS ) {
							int num = route.Num;
							if ( 1 <= num && num <= SX2000DEF.INPUT_BUS_MAX ) {
								bOtherOut[num-1] = true;
							}
						}
						route = this.m_Rooting.BGMOut[j,k];
						if ( route.Kind == (int)SX2000DEF.RT_SRC_KIND.SRC_KIND_BUS ) {
							int num = route.Num;
							if ( 1 <= num && num <= SX2000DEF.INPUT_BUS_MAX ) {
								bOtherOut[num-1] = true;
							}
						}
					}
				}
			}
			// 表示部分の幅の算出
			// 表示されていないAOの時、余りを消す　
			if ( nAOCount < DISP_AO_MAX ) {
				// With fewer AO units than slots, the trailing zone blocks are hidden. Their
				// widths were never added to gridWidth.
				for ( int i=nAOCount; i<DISP_AO_MAX; i++ ) {
					for ( int k=0; k<SX2000DEF.ZONE_MAX; k++ ) {
						int index = k + SX2000DEF.ZONE_MAX*i + 3;
						this.exGrid.Columns[index].Visible = false;
					}
				}
			}
			// その他の列の表示
			if ( nAOCount > DISP_AO_MAX ) {
				// Other is shown only when more AO units exist than fit in the window. With
				// exactly four or fewer it stays hidden.
				int index = this.exGrid.Columns.Count-1;
				this.exGrid.Columns[index].Visible = true;
				gridWidth += this.exGrid.Columns[index].Width;
				for ( int i=0; i<SX2000DEF.INPUT_BUS_MAX; i++ ) {
					this.exGrid.Rows[i].Cells[index].Value = bOtherOut[i];
				}
			}
			else {
				this.exGrid.Columns[this.exGrid.Columns.Count-1].Visible = false;
			}
			// The grid is shrunk to the visible columns. gridWidth already includes the fixed
			// columns, the row header and a one-pixel border.
			this.exGrid.Width = gridWidth+1;
			this.exGrid.Invalidate();
		}
		#region カラムヘッダ部分のイメージ
		// カラムヘッダ部分のイメージ
		private void DrawColumnHeaderImage() {
			// m_nHWidth and m_nAOWidth are kept in fields because exGrid_CellPainting uses them to
			// map grid cells onto this bitmap.
			m_nHWidth = exGrid.RowHeadersWidth+1;
			for ( int i=0; i<3; i++ ) {
				m_nHWidth += exGrid.Columns[i].Width;
			}
			m_nAOWidth = 0;
			for ( int k=3; k<SX2000DEF.ZONE_MAX+3; k++ ) {
				m_nAOWidth += exGrid.Columns[k].Width;
			}
			int nHeight = exGrid.ColumnHeadersHeight;

			// The bitmap covers all AO_MAX units plus Other, not just the visible ones, so
			// scrolling only moves the source rectangle and needs no redraw.
			int nWidth = ColumnOther.Width + m_nAOWidth*SX2000DEF.AO_MAX + m_nHWidth;
			Graphics g = this.exGrid.CreateGraphics();
			if ( m_Image != null ) m_Image.Dispose();
			// Any previous header bitmap is disposed before it is replaced.
			m_Image = new Bitmap(nWidth, nHeight+1, g);
			Graphics gp = Graphics.FromImage(m_Image);

			DataGridViewCellStyle headerStyle = exGrid.ColumnHeadersDefaultCellStyle;
			Brush BackBrush = new SolidBrush(headerStyle.BackColor);
			Pen RectPen = new Pen(headerStyle.ForeColor);
			Brush ForeBrush = new SolidBrush(headerStyle.ForeColor);
			Pen LinePen = new Pen(headerStyle.ForeColor,2);
			StringFormat drawFormat = ExGridCellRendar.GetStringFormat(headerStyle);

			//ColumnHeader
			RootingStatusLang lang = Language.Current.RootSts;
			gp.FillRectangle(BackBrush, new Rectangle(0, 0, nWidth, nHeight));
			// The top-left cell over Unit/Name/Type is a box split by a diagonal. The column
			// caption is drawn right-centred, and the two row captions along the bottom edge.
			Rectangle rect = new Rectangle(1,0,m_nHWidth-2,nHeight);
			gp.DrawRectangle(RectPen, new Rectangle(rect.X,rect.Y+1,rect.Width, rect.Height-2));
			gp.DrawLine(RectPen, rect.X,rect.Y,rect.Right,rect.Bottom);
			String strWk = lang.ColHeader.Text;
			drawFormat.Alignment = StringAlignment.Far;
			drawFormat.LineAlignment = StringAlignment.Center;
			gp.DrawString(strWk, headerStyle.Font, ForeBrush, (RectangleF)rect, drawFormat);
			strWk = lang.RowHeader1.Text;
			drawFormat.Alignment = StringAlignment.Near;
			drawFormat.LineAlignment = StringAlignment.Far;
			gp.DrawString(strWk, headerStyle.Font, ForeBrush, (RectangleF)rect, drawFormat);
			strWk = lang.RowHeader2.Text;
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Far;
			gp.DrawString(strWk, headerStyle.Font, ForeBrush, (RectangleF)rect, drawFormat);

			//エリア別ルーティングヘッダー
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;
			drawFormat.Trimming = StringTrimming.EllipsisCharacter;
			drawFormat.FormatFlags = drawFormat.FormatFlags | StringFormatFlags.NoWrap;
			// Each AO unit gets a 21-pixel box with its label, then a 20-pixel numbered box per
			// zone, then the zone name written vertically in the remaining height.
			for ( int i=0; i<SX2000DEF.AO_MAX; i++ ) {
				drawFormat.Alignment = StringAlignment.Center;
				int nAOWidth = this.m_nAOWidth;
				// Each block starts one pixel to the left, so neighbouring boxes share their
				// border lines.
				Rectangle wkRectAO = new Rectangle(m_nHWidth+nAOWidth*i-1,0,nAOWidth,20+1);
				Rectangle rectAO = new Rectangle(wkRectAO.X,wkRectAO.Y+1,wkRectAO.Width,wkRectAO.Height-1);
				gp.DrawRectangle(RectPen, rectAO);
				strWk = string.Format(Language.Current.Comm.DefaultAO.Text,i+1);
				Rectangle rectAOText = new Rectangle(wkRectAO.X+1,wkRectAO.Y+3,wkRectAO.Width-2,wkRectAO.Height-3);
				gp.DrawString(strWk, exGrid.Font, ForeBrush, (RectangleF)rectAOText, drawFormat);
				int nX = rectAO.X;
				for ( int j=0; j<SX2000DEF.ZONE_MAX; j++ ) {
					drawFormat.Alignment = StringAlignment.Center;
					int nWidth2 = exGrid.Columns[j+3].Width;
					Rectangle wkRect = new Rectangle(nX,rectAO.Bottom,nWidth2,20);
					gp.DrawRectangle(RectPen, wkRect);
					strWk = String.Format("{0}",j+1);
					Rectangle rectText = new Rectangle(wkRect.X+1,wkRect.Y+2, wkRect.Width-2,wkRect.Height-2);
					gp.DrawString(strWk, exGrid.Font, ForeBrush, (RectangleF)rectText, drawFormat);

					// The name area runs from below the number box to one pixel above the header
					// bottom.
					wkRect.Y = wkRect.Bottom;
					wkRect.Height = nHeight-wkRect.Y-1;
					Rectangle rect3 = new Rectangle(wkRect.X+2,wkRect.Y+2,wkRect.Width-3,wkRect.Height-3);
					if ( j == 0 ) {
						rect3.X += 1;
						rect3.Width -= 1;
					}
					// The name is first drawn into a bitmap with width and height swapped, so that
					// after rotation its text runs along the tall narrow cell.
					Image imgWk = new Bitmap(rect3.Height, rect3.Width, g);
					Graphics gp3 = Graphics.FromImage(imgWk);
					Rectangle rect4 = new Rectangle(0,0,imgWk.Width, imgWk.Height);
					gp3.FillRectangle(BackBrush, rect4);
					if ( string.IsNullOrEmpty(this.m_Connect.AO[i].ZoneNames[j]) ) {
						strWk = String.Format(Language.Current.Comm.DefaultAOZone.Text,i+1,j+1);
					}
					else {
						// Custom zone names start at the near end, and defaults are centred.
						// Alignment is reset to Center at the top of each iteration so that Near
						// does not carry over.
						drawFormat.Alignment = StringAlignment.Near;
						strWk = m_Connect.AO[i].ZoneNames[j];
					}
					gp3.DrawString(strWk, exGrid.Font, ForeBrush, (RectangleF)rect4, drawFormat);
					// The three points place the image's top-left, top-right and bottom-left
					// corners at the cell's bottom-left, top-left and bottom-right. This turns the
					// image 90° counter-clockwise, so the text reads from bottom to top.
					Point[] rotatedCorners = new Point[] {new Point(rect3.X, rect3.Y+rect3.Height),
													new Point(rect3.X, rect3.Y),
													new Point(rect3.X+rect3.Width, rect3.Y+rect3.Height)};
					gp.DrawImage(imgWk, rotatedCorners);
					gp.DrawRectangle(RectPen, wkRect);
					if ( gp3 != null ) gp3.Dispose();
					imgWk.Dispose();
					nX += nWidth2;
				}
				gp.DrawLine(RectPen, wkRectAO.X+1, wkRectAO.Y, wkRectAO.X+1, nHeight);
			}
			// The Other caption goes right after the last AO block and is rotated the same way. It
			// is framed with the 2-pixel pen, and a 2-pixel line closes the bottom of the header.
			Rectangle rectWk = new Rectangle(m_nAOWidth*SX2000DEF.AO_MAX+m_nHWidth,1,
				this.ColumnOther.Width, nHeight-1);
			Rectangle crect = new Rectangle(rectWk.X+2,rectWk.Y+2, rectWk.Width-4, rectWk.Height-4);
			Image img = new Bitmap(crect.Height, crect.Width, g);
			Graphics gp2 = Graphics.FromImage(img);
			Rectangle rect2b = new Rectangle(0,0,img.Width, img.Height);
			gp2.FillRectangle(BackBrush, rect2b);
			drawFormat.Alignment = StringAlignment.Center;
			gp2.DrawString(lang.Other.Text, exGrid.Font, ForeBrush, (RectangleF)rect2b, drawFormat);
			Point[] pos = new Point[] {new Point(crect.X, crect.Y+crect.Height),
										  new Point(crect.X, crect.Y),
										  new Point(crect.X+crect.Width, crect.Y+crect.Height)};
			gp.DrawImage(img, pos);
			gp.DrawRectangle(LinePen, rectWk);
			gp.DrawLine(LinePen, 0,nHeight,nWidth,nHeight);
			if ( gp2 != null ) gp2.Dispose();
			img.Dispose();
			BackBrush.Dispose();
			RectPen.Dispose();
			ForeBrush.Dispose();
			LinePen.Dispose();
			if ( gp != null ) gp.Dispose();
			if ( g != null ) g.Dispose();
		}
		#endregion

		#region 更新されたかのチェック
		/// <summary>
		/// Must run before m_Rooting is replaced, because it compares the old routes with sts. For
		/// a changed page or BGM route both the new and the old bus numbers are flagged. Example: a
		/// zone switching from bus 3 to bus 5 flags rows 3 and 5.
		/// </summary>
		private void CheckUpdateRootingState(RootingStatus sts) {
			bool[] changed = new bool[SX2000DEF.INPUT_BUS_MAX];
			bool bUpdate = false;
			int nAOCount = m_Connect.AOCount();
			for ( int i=0; i<nAOCount; i++ ) {
				for ( int j=0; j<SX2000DEF.ZONE_MAX; j++ ) {
					// Only the first AOCount units are compared; routes of units beyond that count
					// never flag a row.
					if ( m_Rooting.PageOut[i,j].Kind != sts.PageOut[i,j].Kind ||
						m_Rooting.PageOut[i,j].Num != sts.PageOut[i,j].Num ) {
						int address = sts.PageOut[i,j].Num;
						if ( 1 <= address && address <= SX2000DEF.INPUT_BUS_MAX ) {
							changed[address-1] = true;
						}
						address = m_Rooting.PageOut[i,j].Num;
						if ( 1 <= address && address <= SX2000DEF.INPUT_BUS_MAX ) {
							changed[address-1] = true;
						}
						bUpdate = true;
					}
					if ( m_Rooting.BGMOut[i,j].Kind != sts.BGMOut[i,j].Kind ||
						m_Rooting.BGMOut[i,j].Num != sts.BGMOut[i,j].Num ) {
						int address = sts.BGMOut[i,j].Num;
						if ( 1 <= address && address <= SX2000DEF.INPUT_BUS_MAX ) {
							changed[address-1] = true;
						}
						address = m_Rooting.BGMOut[i,j].Num;
						if ( 1 <= address && address <= SX2000DEF.INPUT_BUS_MAX ) {
							changed[address-1] = true;
						}
						bUpdate = true;
					}
				}
			}
			// A row whose own source (Address or CH) changed is flagged too.
			for ( int k=0; k<SX2000DEF.INPUT_BUS_MAX; k++ ) {
				if ( m_Rooting.Bus[k].Address != sts.Bus[k].Address ||
					m_Rooting.Bus[k].CH != sts.Bus[k].CH ) {
					changed[k] = true;
					bUpdate = true;
				}
				// A bus whose new Address and CH are both 0 is never highlighted, even when a
				// route change flagged it.
				if ( sts.Bus[k].Address == 0 && sts.Bus[k].CH == 0 ) {
					changed[k] = false;
				}
			}
			// When nothing differs, the previous flags are kept, so red rows stay red until the
			// next real change.
			if ( bUpdate ) {
				m_Update = changed;
			}
		}
		#endregion

		#region GridCtrlの設定
		private void exGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			// Header row: every header cell is drawn by copying from m_Image rather than by the
			// grid. Index -1, the top-left corner, is included with the fixed columns.
			if ( e.RowIndex == -1 ) {
				// 最上部行で残りの列（固定列とその他列の時は左固定）
				if ( e.ColumnIndex < 3 ) {
					// Fixed columns use the same rectangle as source and destination, because grid
					// x and bitmap x line up for the fixed part.
					e.Graphics.DrawImage(m_Image,e.CellBounds,e.CellBounds,GraphicsUnit.Pixel);
				}
				else if ( e.ColumnIndex == exGrid.ColumnCount - 1 ) {
					// Other always copies from the bitmap's Other area, whichever AO units are on
					// screen.
					int nX = this.m_nAOWidth*SX2000DEF.AO_MAX+m_nHWidth;
					Rectangle wk = new Rectangle(nX,e.CellBounds.Top
						,e.CellBounds.Width, e.ClipBounds.Height);
					e.Graphics.DrawImage(m_Image,e.CellBounds,wk,GraphicsUnit.Pixel);
				}
				else {
					// Zone headers are shifted by one AO block per navigator step. Example: at
					// position 2 the first zone column on screen copies the header of the third AO
					// unit.
					int position = this.navigator1.Position;
					int nX = e.CellBounds.X+this.m_nAOWidth*position;
					Rectangle wk = new Rectangle(nX,e.CellBounds.Top
						,e.CellBounds.Width, e.ClipBounds.Height);
					e.Graphics.DrawImage(m_Image,e.CellBounds,wk,GraphicsUnit.Pixel);
				}
				e.Handled = true;
			}
			// 最上部固定列で上固定行の時
			else if ( e.RowIndex == 8 && e.ColumnIndex < 3 ) {
				// In row 8 the fixed cells and the row header are drawn one pixel lower, and a
				// 2-pixel top line is added to match the border set on the zone cells in InitGrid.
				Rectangle wk = new Rectangle(e.CellBounds.Left,e.CellBounds.Top+1,e.CellBounds.Width, e.CellBounds.Height-1);
				e.Paint(wk, e.PaintParts);
				if ( e.ColumnIndex == -1 ) {
					ExGridCellRendar.DrawText(e.Graphics, (String)e.Value,wk,e.State,e.CellStyle);
				}
				Pen TopPen = new Pen ( Color.Black,2);
				e.Graphics.DrawLine(TopPen,e.CellBounds.Left,e.CellBounds.Top,e.CellBounds.Right,e.CellBounds.Top);
				e.Handled=true;
			}
		}
		#endregion

		// タイマー
		private void IntervalTimer_Tick(object sender, System.EventArgs e) {
			// One-shot: the timer is switched off before it requests status, and it requests only
			// if the control is still visible and connected.
			this.IntervalTimer.Enabled = false;
			if ( this.Visible == true && CommSM.TCP.IsConnect ) {
				CommSM.TCP.StartRootingState();
			}
		}

		// イベント
		#region TCP受信関係
		// TCP接続
		private void TCP_Connect(object sender, int Connect) {
			// A new connection (Connect == 1) restarts the status request. This handler is
			// attached only while the control is visible.
			if ( Connect == 1 ) {
				CommSM.TCP.StartRootingState();
			}
		}
		// TCP受信
		private void TCP_Receive(object sender, SX2000Com.TcpConnectSM.ReceiveType type, object data) {
			// Settings only replace m_Connect and do not redraw; the new names show on the next
			// routing status or navigator move.
			if ( type == SX2000Com.TcpConnectSM.ReceiveType.RECEIVE_APPSETTING ) {
				// システム名称
				m_Connect = (SystemConnect)data;
			}
			else if ( type == SX2000Com.TcpConnectSM.ReceiveType.RECEIVE_STATUS_ROOTING ) {
				// The highlight flags are computed against the old status before m_Rooting takes
				// the new one; the grid is then rebuilt.
				CheckUpdateRootingState((RootingStatus)data);
				m_Rooting = (RootingStatus)data;
				this.DispStatusData();
			}
		}
		// TCPエラー
		private void TCP_Error(object sender, int code) {
		}
		#endregion

		// AOのスクロール
		private void navigator1_PositionChanged(object sender, System.EventArgs e) {
			this.DispStatusData();
		}
	}
}
