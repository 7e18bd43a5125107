/*
 * Shows one AI unit's configuration as an owner-drawn grid and lets the user edit it by drag and
 * drop, context-menu delete and channel-name editing. Row 0 holds the AI drawing and every later
 * row is one channel; two consecutive channel rows share one module. The visible columns 6 to 9
 * show the unit connector, the connection line, the module and the channel name. InitDrawData
 * reads the configuration entry selected by Number into per-module and per-channel draw objects,
 * and OnCellPainting draws every cell from those objects. The drag, drop and delete handlers
 * update both the configuration and the draw arrays, then invalidate the affected cells; the
 * Start/EndDrag methods set the drag state the painting code reads, and ShowUnitProperty tells
 * listeners what to show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000System
{
	/// <summary>
	/// AIDrawGrid の概要の説明
	/// </summary>
	public class AIDrawGrid : DataGridView
	{
		/// <summary>
		/// Context menu with a single delete item, opened by a right click on an installed module
		/// or on an enabled unit's connector.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		/// <summary>
		/// The connector column is twice the connector width, e.g. a connector width of 20 gives a
		/// 40-pixel column; DrawUnit right-aligns the connector inside it.
		/// </summary>
		private static int CONNECTOR_COLUMN_WIDTH = SX2000Data.SX2000DEF.CONNECTUNIT_WIDTH << 1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing delegate for ShowUnitProperty, combined and removed inside the event's
		/// synchronized accessors.
		/// </summary>
		private ShowUnitPropertyEventHandler	m_ShowUnitProperty;

		//--------------------------------------------------------------------------
		//	プロパティ変数
		//--------------------------------------------------------------------------
		private int							m_No;

		/// <summary>
		/// AI drawing painted across row 0 columns 8 and 9; its ImageSize fixes column 9's width
		/// and its Rect fixes row 0's height.
		/// </summary>
		private SX2000AIDraw				m_AIDraw;									// 回路図面
		private ExGridExTextBoxColumn		m_ColumnName;

		/// <summary>
		/// One draw object per module slot, null when the slot is empty; slot md covers channels
		/// 2*md and 2*md+1, shown in rows md*2+1 and md*2+2.
		/// </summary>
		private IModuleDraw[]				m_Modules;									// [22]
		/// <summary>
		/// A single shared instance drawn in the connector cell of every channel whose module is
		/// not MSU_ST_MK2; DrawUnit moves it to each cell before drawing.
		/// </summary>
		private CDDraw						m_CDDraw;
		/// <summary>
		/// Draw objects indexed by channel and cascade position; InitDrawData fills every position,
		/// but the drawing, dropping and deleting code here only uses cascade 0.
		/// </summary>
		private IUnitDraw[,]				m_Units;									// [22][4]

		/// <summary>
		/// Code of the module being dragged, or NOTFULL when no module drag is under way; while it
		/// is set, painting outlines the empty slots in red.
		/// </summary>
		private EnumModule					m_DragModule;
		/// <summary>
		/// Code of the unit being dragged, or NOTFULL; CanUnitDrop accepts only the three RM200S
		/// codes.
		/// </summary>
		private EnumUnit					m_DragUnit;
		/// <summary>
		/// Channel currently under the drag pointer, or -1 for none; kept by DrawDragRect and used
		/// by the painting code to choose the thicker outline.
		/// </summary>
		private int							m_DragCh;

		/// <summary>
		/// True while InitDrawData writes channel names into the grid, so OnCellValueChanged and
		/// OnCellLeave neither store them back nor reload them.
		/// </summary>
		private bool						m_bUpdate;

		//--------------------------------------------------------------------------
		//	コンストラクタ
		//--------------------------------------------------------------------------
		public			AIDrawGrid()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Index into SM.Config.AI that every method uses to fetch this grid's configuration;
			// changed through Number.
			m_No = 0;

			// Created without data; SetGridSize at the end of the constructor reads its Rect
			// before any configuration is assigned to it.
			m_AIDraw = new SX2000AIDraw();

			m_Modules = new IModuleDraw[SX2000Data.SX2000DEF.MODULE_MAX];
			m_CDDraw = new CDDraw();
			m_Units = new IUnitDraw[SX2000Data.SX2000DEF.CHANNEL_MAX,SX2000Data.SX2000DEF.CASCADE_MAX];
			m_DragModule = EnumModule.NOTFULL;
			m_DragCh = -1;

			m_bUpdate = false;

			//----リストの設定
			this.BorderStyle = BorderStyle.None;							// 境界

			this.AllowUserToAddRows = false;								// タブのみで行を追加できないようにする
			this.AllowUserToDeleteRows = false;								// タブのみで行を削除できないようにする
			this.AllowUserToResizeColumns = false;							// すべての列の幅が変更できないようにする
			this.AllowUserToResizeRows = false;								// すべての行の高さが変更できないようにする

			this.BackgroundColor = Color.White;								// 表示領域(リスト無し部分)の背景色

			this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;				// 列見出し行の境界線
			this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;	// セル全体に適用される書式設定
			this.DefaultCellStyle.BackColor = Color.White;									// デフォルトのセルの背景色

			this.DefaultCellStyle.ForeColor = Color.Black;									// セルの前景色

			this.DefaultCellStyle.SelectionBackColor  = Color.White;						// セルが選択されている場合のセルの背景色
			this.DefaultCellStyle.SelectionForeColor = Color.Black;							// セルが選択されている場合のセルの前景色
			this.DefaultCellStyle.WrapMode = DataGridViewTriState.False;					// セルの折り返し

			this.ColumnHeadersVisible = false;												// 列見出し行の表示
			this.GridColor = Color.Black;													// グリッドラインの色
			this.RowTemplate.Height = SX2000Data.SX2000DEF.UNIT_HEIGHT;						// 行の既定の高さ

			this.SelectionMode = DataGridViewSelectionMode.CellSelect;						// セルの選択方法

			this.EditMode = DataGridViewEditMode.EditOnEnter;								// 編集開始条件

			this.RowHeadersVisible = false;													// 行ヘッダ

			//----ドラッグ＆ドロップ
			this.AllowDrop = true;

			int							i;

			//----カラムを設定
			this.ColumnCount = 9;															// 列数

			// Added after the nine plain columns, so the name column gets index 9 and ColumnCount
			// is 10 when the layout loop runs.
			m_ColumnName = new ExGridExTextBoxColumn();
			m_ColumnName.MaxByteLength = SX2000Data.SX2000DEF.NAME_MAXLEN;
			this.Columns.Add(m_ColumnName);

			int							w = 0;

			// Columns 0-5 are hidden (at their minimum width; a width below MinimumWidth throws).
			// The visible layout is 6 unit connector, 7 connection line, 8 module, 9 channel name.
			for (i = 0; i < ColumnCount; i++) {
				if (i < 6) {
					this.Columns[i].Width = this.Columns[i].MinimumWidth;
					this.Columns[i].Visible = false;
				}
				else {
					switch (i - 6) {
						case 0:															// RM-200S用コネクタ
							this.Columns[i].Width = CONNECTOR_COLUMN_WIDTH;
							break;
						case 1:															// 17本の接続ライン
							this.Columns[i].Width = SX2000Data.SX2000DEF.CONNECTLINE_WIDTH;
							break;
						case 2:															// モジュール
							this.Columns[i].Width = SX2000Data.SX2000DEF.MODULE_WIDTH;
							break;
						case 3:															// ユニットCD
							// Columns 8 and 9 together span the AI image width, which DrawAIUnit
							// fills in row 0; e.g. an image 300 wide with a module width of 60
							// leaves 240 for the name column.
							Size			cdsize = m_AIDraw.ImageSize;
							this.Columns[i].Width = cdsize.Width - SX2000Data.SX2000DEF.MODULE_WIDTH;
							break;
					}
					w += this.Columns[i].Width;
				}

				// Only the channel-name column can be edited.
				this.Columns[i].ReadOnly = !(i == 9);							// 読み取り専用

				this.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;	// プログラム上でのソート
			}

			// The control width is the sum of the four visible columns plus one pixel; it is set
			// once here, and the public Width has no setter.
			base.Width = w + 1;

			//----行を設定
			this.RowCount = SX2000Data.SX2000DEF.CHANNEL_MAX + 1;

			// Row 0 is the AI drawing row and channel c lives in row c + 1; row 0 takes no edits.
			this.Rows[0].ReadOnly = true;

			// The control height follows from the row heights; see SetGridSize.
			SetGridSize();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(86, 26);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(85, 22);
			this.toolStripMenuItem1.Text = "削除(&D)";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			this.contextMenuStrip1.ResumeLayout(false);

		}
		#endregion

		//--------------------------------------------------------------------------
		//	アクセサ
		//--------------------------------------------------------------------------
		public new int					Width
		{
			// Width, Height and Size are re-declared get-only, so code holding an AIDrawGrid
			// reference can read the size but not set it; the grid sets base.Width and base.Height
			// itself.
			get { return base.Width; }
		}

		public new int					Height
		{
			get { return base.Height; }
		}

		[System.ComponentModel.Localizable(false)]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
		}

		//--------------------------------------------------------------------------
		//	メソッド
		//--------------------------------------------------------------------------
		public virtual int				Number
		{
			get
			{
				return m_No;
			}
			set
			{
				// Setting a new number reloads all draw objects, tooltips and channel names from
				// that configuration entry.
				m_No = value;

				InitDrawData();
			}
		}

		[System.ComponentModel.Category("ShowUnitProperty")]
		[System.ComponentModel.Browsable(true)]
		public event ShowUnitPropertyEventHandler ShowUnitProperty
		{
			// Synchronized accessors lock on the instance while a handler is combined or removed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.m_ShowUnitProperty = (SX2000System.ShowUnitPropertyEventHandler)System.Delegate.Combine(this.m_ShowUnitProperty, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.m_ShowUnitProperty = (SX2000System.ShowUnitPropertyEventHandler)System.Delegate.Remove(this.m_ShowUnitProperty, value); }
		}

		private void					RaiseShowUnitProperty(EnumUnitKind kind, int index)
		{
			// Copying the delegate to a local keeps the null check and the call on the same
			// handler list even if a handler is removed in between.
			ShowUnitPropertyEventHandler	handler = m_ShowUnitProperty;
			if (handler != null) {
				handler(this, kind, index);
			}
		}

		/// <summary>
		/// Rebuilds the grid's view from the configuration: it resizes row 0 and recreates the
		/// module and unit draw objects, tooltips and names. It is called from Number's setter and
		/// each time the grid becomes visible.
		/// </summary>
		private void					InitDrawData()
		{
			int							i, j;

			SX2000AI					ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

			m_AIDraw.Data = ai;

			SetGridSize();

			//----
			for (i = 0; i < SX2000Data.SX2000DEF.MODULE_MAX; i++) {
				// Each module code maps to its own draw class; any code not listed, NOTFULL
				// included, leaves the slot empty.
				switch (ai.get_Modules(i)) {
					case EnumModule.MSU_ST_MK2:
						m_Modules[i] = new SX200RMDraw();
						break;
					case EnumModule.V_UNIT:
						m_Modules[i] = new D921FDraw();
						break;
					case EnumModule.T_UNIT:
						m_Modules[i] = new D921EDraw();
						break;
					case EnumModule.V_UNIT_N:
						m_Modules[i] = new D922FDraw();
						break;
					case EnumModule.T_UNIT_N:
						m_Modules[i] = new D922EDraw();
						break;
 					case EnumModule.THERMO_VIEW:
 						m_Modules[i] = new D936RDraw();
 						break;
					default:
						m_Modules[i] = null;
						break;
				}

				if (m_Modules[i] != null) {
					// A module spans two rows, so both of its column-8 cells get its display name
					// as their tooltip.
					Rows[i * 2 + 1].Cells[8].ToolTipText = m_Modules[i].DispName;
					Rows[i * 2 + 2].Cells[8].ToolTipText = m_Modules[i].DispName;
				}
				else {
					Rows[i * 2 + 1].Cells[8].ToolTipText = null;
					Rows[i * 2 + 2].Cells[8].ToolTipText = null;
				}

			}

			for (i = 0; i < SX2000Data.SX2000DEF.CHANNEL_MAX; i++) {
				for (j = 0; j < SX2000Data.SX2000DEF.CASCADE_MAX; j++) {
					// Cleared first, so a missing or disabled unit, or one whose code is not one
					// of the three RM200S kinds, leaves no draw object.
					m_Units[i,j] = null;
					if (ai.get_Units(i,j) != null && ai.get_Units(i,j).Enabled) {
						switch (ai.get_Units(i,j).Code) {
							case EnumUnit.RM200S:
								m_Units[i,j] = new RM200SDraw();
								break;
							case EnumUnit.RM200S_A:
								m_Units[i,j] = new RM200SADraw();
								break;
							case EnumUnit.RM200S_F:
								m_Units[i,j] = new RM200SFDraw();
								break;
						}
					}

					if (m_Units[i,j] != null) {
						// The new draw object is bound to the configuration's unit data for this
						// channel and cascade position.
						m_Units[i,j].Data = ai.get_Units(i,j);
					}
				}
			}

			// Guarding the name writes with m_bUpdate keeps OnCellValueChanged from storing them
			// back into the configuration.
			m_bUpdate = true;
			for (i = 0; i < SX2000Data.SX2000DEF.CHANNEL_MAX; i++) {
				int		r = i + 1;
				Rows[r].Cells[9].Value = ai.get_ChNames(i);
			}
			m_bUpdate = false;

			// The menu text and font come from the current language each time the data is
			// reloaded.
			toolStripMenuItem1.Text = Language.Current.SysConf.Delete.Text;
			toolStripMenuItem1.Font = Language.Current.SysConf.Delete.Font;
		}

		/// <summary>
		/// ユニットをドロップ可能か判定する
		/// </summary>
		/// <param name="ch">ユニットをドロップするチャンネル番号</param>
		/// <returns>ドロップ可能か</returns>
		private bool					CanUnitDrop(int ch)
		{
			//----

			SX2000AI					ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

			//----

			bool						ret = false;
			// A unit drop is allowed only when three conditions hold: the channel's module is
			// MSU_ST_MK2, its cascade-0 unit is missing or disabled, and an RM200S-kind unit is
			// being dragged. For example, channels 6 and 7 both map to module slot 3.
			int							md = ch / 2;					// ch [0,21] / [0,10]
																			// ch [0,21] % [0,1]
																			//		0	S
																			//		1	S
																			//		2	S
																			//		3	S
			if (this.m_Modules[md] != null && this.m_Modules[md].Code == EnumModule.MSU_ST_MK2) {
				// The module check reads the draw array, while the unit check reads the
				// configuration.
				if (ai.get_Units(ch, 0) == null || !ai.get_Units(ch, 0).Enabled) {
																			// RM200S
					if (m_DragUnit == EnumUnit.RM200S || m_DragUnit == EnumUnit.RM200S_A || m_DragUnit == EnumUnit.RM200S_F) {
						ret = true;										// ドロップ可能
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Draw AI Icon
		/// 
		///	=====> AI図面
		/// </summary>
		/// <param name="gr">Graphics Object</param>
		private void					DrawAIUnit(Graphics gr, DataGridViewCellStyle style)
		{
			//------
			Rectangle						tmpRect, tmpRect2;

			// Row 0's cells 8 and 9 are treated as one rectangle by adding their widths, so the AI
			// drawing spans both.
			tmpRect = GetCellDisplayRectangle(8, 0, true);

			tmpRect2 = GetCellDisplayRectangle(9, 0, true);
			tmpRect.Width = tmpRect2.Width + tmpRect.Width;
			//------

			//------
			SolidBrush						brush = new System.Drawing.SolidBrush(style.BackColor);
			// The fill starts one pixel higher to cover the line above the row.
			Rectangle						rectAI = new Rectangle(tmpRect.X, tmpRect.Y - 1, tmpRect.Width, tmpRect.Height + 1);

			gr.FillRectangle(brush, rectAI);
			//------

			//------
			Point							p = new Point(tmpRect.X, tmpRect.Y);

			// The drawing is positioned at the rectangle's top-left before each paint.
			m_AIDraw.Location = p;
			m_AIDraw.Draw(gr, SX2000Data.DrawMode.AD_ALL);
			//------
		}

		/// <summary>
		/// Draw Module
		/// 
		///	=====> モジュール図面
		/// </summary>
		/// <param name="gr">Graphics Object</param>
		private void					DrawModule(Graphics gr, DataGridViewCellStyle style, int ch)
		{
			//------
			int								md = ch / 2;						// ch [0,21] / [0,10]
																				// ch [0,21] % [0,1]
																				//		0	S
																				//		1	S
																				//		2	S
																				//		3	S
			//------

			//------
			Rectangle						tmpRect1, tmpRect2;

			// Called once for each of a module's two rows, and each call paints the whole two-row
			// block; e.g. channel 5 gives md 2, which covers rows 5 and 6.
			tmpRect1 = GetCellDisplayRectangle(8, md * 2 + 1, true);
			tmpRect2 = GetCellDisplayRectangle(8, md * 2 + 2, true);
			// The block's height is the sum of both rows and its top moves up one pixel; its width
			// leaves out the last column of pixels.
			Rectangle						rectModule = new Rectangle(tmpRect1.X, tmpRect1.Y - 1, tmpRect1.Width - 1, tmpRect2.Height + tmpRect1.Height);

			SolidBrush						brush = new SolidBrush(style.BackColor);
			//------

			//------
			//1.Fill Rectangle with Brush
			gr.FillRectangle(brush, rectModule);
			//------

			//------
			if (m_Modules[md] != null) {
				Point						p = new Point(tmpRect1.X + 1, tmpRect1.Y);
				m_Modules[md].Location = p;
				m_Modules[md].Draw(gr, SX2000Data.DrawMode.AD_ALL);
			}

			// While a module is being dragged, an empty slot gets a red outline instead of a black
			// border: 4 pixels wide when the pointer is over one of its channels, 2 pixels
			// otherwise.
			if (m_Modules[md] == null && m_DragModule != EnumModule.NOTFULL) {
				rectModule.X += 1;
				rectModule.Width -= 1;

				// For the first slot, or one below an installed module, the outline's top edge
				// moves down one pixel; below an empty slot it stays on the shared edge, where
				// that slot's outline also runs.
				if (md == 0 || m_Modules[md - 1] != null) {
					rectModule.Y += 1;
					rectModule.Height -= 1;
				}

				int				drag_ch = m_DragCh;
				if (drag_ch != -1 && drag_ch / 2 == md) {
					rectModule.X += 1;
					rectModule.Width -= 2;
					rectModule.Y += 1;
					rectModule.Height -= 2;
					Pen				penRed2 = new Pen(Color.Red, 4);
					gr.DrawRectangle(penRed2, rectModule);
				}
				else {
					Pen				penRed = new Pen(Color.Red, 2);
					gr.DrawRectangle(penRed, rectModule);
				}
			}
			else {
				Pen						pen = new Pen(Color.Black);
				gr.DrawRectangle(pen, rectModule);

				// During a module drag, an installed module below an empty slot gets a red top
				// edge, continuing the empty slot's outline along their shared line.
				if (m_DragModule != EnumModule.NOTFULL && md != 0 && m_Modules[md - 1] == null) {
					Pen					penRed = new Pen(Color.Red, 1);
					gr.DrawLine(penRed, rectModule.Left, rectModule.Top, rectModule.Right, rectModule.Top);
				}
			}
		}

		/// <summary>
		/// Draw UnitLine
		/// 
		///	=====> ユニット行図面
		/// </summary>
		/// <param name="gr"></param>
		/// <param name="style"></param>
		/// <param name="ch"></param>
		private void					DrawUnitLine(Graphics gr, DataGridViewCellStyle style, int ch)
		{
			//------
			SX2000AI						ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];
			//------

			//------
			Rectangle						tmpRect1;

			// Column 7 of the channel's row; ch is zero-based, hence ch + 1.
			tmpRect1 = GetCellDisplayRectangle(7, ch + 1, true);

			SolidBrush						brush = new SolidBrush(style.BackColor);
			//------

			//------
			//1.Fill Rectangle with Brush
			gr.FillRectangle(brush, tmpRect1);
			//------

			//------
			if (!CanUnitDrop(ch)) {
				// With no drop possible, a black mid-height line is drawn in two cases: the module
				// is installed and is not MSU_ST_MK2, or the channel has an enabled cascade-0
				// unit. Empty slots and MSU channels without a unit get no line.
				bool					hasUnit = false;
				if (ai.get_Units(ch, 0) != null && ai.get_Units(ch, 0).Enabled) {
																			// 有効ユニットがあるとき
					hasUnit = true;
				}

				int						md = ch / 2;
				if ((ai.get_Modules(md) != EnumModule.NOTFULL && ai.get_Modules(md) != EnumModule.MSU_ST_MK2) || hasUnit) {
					Pen					pen = new Pen(Color.Black);
					gr.DrawLine(pen, tmpRect1.X, tmpRect1.Y + tmpRect1.Height / 2, tmpRect1.Right, tmpRect1.Y + tmpRect1.Height / 2);
				}
			}
			else {
				// A valid unit drop target gets a red 2-pixel line instead.
				Pen						pen2 = new Pen(Color.Red, 2);
				int						t, b;

				// t and b are both half the cell height, so the line is horizontal.
				b = tmpRect1.Height / 2;
				t = tmpRect1.Height / 2;
				gr.DrawLine(pen2, tmpRect1.X, tmpRect1.Y + t, tmpRect1.Right, tmpRect1.Y + b);
			}
			//------
		}

		/// <summary>
		/// Draw Unit
		/// 
		///	=====> ユニット図面
		/// </summary>
		/// <param name="gr">Graphics Object</param>
		/// <param name="style"></param>
		private void					DrawUnit(Graphics gr, DataGridViewCellStyle style, int ch)
		{
			//------
			SX2000AI						ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];
			//------

			//------
			Rectangle						rectUnit = GetCellDisplayRectangle(6, ch + 1, true);

			// The background fill starts one pixel left of the cell and is one pixel wider.
			SolidBrush						brush = new SolidBrush(style.BackColor);
			//------

			//------
			//1.Fill Rectangle with Brush
			gr.FillRectangle(brush, rectUnit.X - 1, rectUnit.Y, rectUnit.Width + 1, rectUnit.Height);
			//------

			//------
			IUnitDraw		unit;
			unit = null;

			int				md = ch / 2;											// ch [0,21] / [0,10]
																					// ch [0,21] % [0,1]
																					//		0	S
																					//		1	S
																					//		2	S
																					//		3	S

			if (m_Modules[md] != null) {
				// An MSU channel shows its own cascade-0 unit only when that unit is enabled, a
				// channel of any other installed module shows the shared CD drawing, and an empty
				// slot shows nothing.
				if (m_Modules[md].Code == EnumModule.MSU_ST_MK2) {													// RM200S

					if (ai.get_Units(ch, 0) != null && ai.get_Units(ch, 0).Enabled) {
						unit = m_Units[ch,0];
					}
				}
				else {																// CD
					unit = m_CDDraw;
				}
			}

			if (unit != null) {
				Size						s = unit.ConnectRect.Size;
				// The unit is right-aligned and vertically centred; e.g. a 30-pixel-high cell with
				// a 20-pixel connector gives vy = 5.
				int							vy = (rectUnit.Height - s.Height) / 2;
				Point						p = new Point(rectUnit.Right - s.Width, rectUnit.Y + vy);

				unit.Location = p;
				unit.Draw(gr, SX2000Data.DrawMode.AD_ALL);
			}
			else if (CanUnitDrop(ch)) {
				// With no unit to draw but a possible drop, a red outline one connector width wide
				// is placed at the cell's right edge.
				rectUnit.X = rectUnit.Right - SX2000Data.SX2000DEF.CONNECTUNIT_WIDTH - 1;
				rectUnit.Width = SX2000Data.SX2000DEF.CONNECTUNIT_WIDTH;

				// If the channel above is also a drop target, the outline moves up a pixel onto
				// the shared line; otherwise it is inset by one pixel at the top and bottom.
				if (ch != 0 && CanUnitDrop(ch - 1)) {
					rectUnit.Y -= 1;
				}
				else {
					rectUnit.Y += 1;
					rectUnit.Height -= 2;
				}

				// The channel under the drag pointer gets a 4-pixel outline inset by one pixel;
				// other targets get 2 pixels.
				if (m_DragCh == ch) {
					Pen					penRed2 = new Pen(Color.Red, 4);
					rectUnit.X += 1;
					rectUnit.Width -= 2;
					rectUnit.Y += 1;
					rectUnit.Height -= 2;
					gr.DrawRectangle(penRed2, rectUnit);
				}
				else {
					Pen					penRed = new Pen(Color.Red, 2);
					gr.DrawRectangle(penRed, rectUnit);
				}
			}
		}

		/// <summary>
		/// Records ch, or -1 for none, as the hovered channel and invalidates only the cells whose
		/// highlight changes. A unit drag repaints columns 6 and 7 of the old and new channel rows;
		/// a module drag repaints both column-8 rows of the old and new slots.
		/// </summary>
		private void					DrawDragRect(int ch)
		{
			int							old_ch = m_DragCh;
			m_DragCh = ch;

			int							md_old;
			int							md;
			if (old_ch == -1)	md_old = -1;
			else				md_old = old_ch / 2;
			if (ch == -1)		md = -1;
			else				md = ch / 2;

			if (m_DragUnit != EnumUnit.NOTFULL && old_ch != -1 && old_ch != ch) {
				InvalidateCell(6, old_ch + 1);
				InvalidateCell(7, old_ch + 1);
			}
			// For modules only a change of slot counts; e.g. moving from channel 4 to channel 5
			// repaints nothing, because both map to slot 2.
			if (m_DragModule != EnumModule.NOTFULL && md_old != -1 && md_old != md) {
				InvalidateCell(8, md_old * 2 + 1);
				InvalidateCell(8, md_old * 2 + 2);
			}

			if (m_DragUnit != EnumUnit.NOTFULL && ch != -1 && old_ch != ch) {
				int							r = ch + 1;
				InvalidateCell(6, r);
				InvalidateCell(7, r);
			}
			if (m_DragModule != EnumModule.NOTFULL && md != -1 && md_old != md) {
				int							r = md * 2;
				InvalidateCell(8, r + 1);
				InvalidateCell(8, r + 2);
			}
		}

		private void					SetGridSize()
		{
			int							h;
			int							i;

			// Row 0 takes the AI drawing's height, and the control height becomes the sum of all
			// row heights plus one pixel.
			Rectangle					aiSize = m_AIDraw.Rect;

			this.Rows[0].Height = aiSize.Height;

			h = 0;
			for (i = 0; i < this.RowCount; i++) {
				h += this.Rows[i].Height;
			}

			base.Height = h + 1;
		}

		public void						Module_StartDrag(EnumModule code)
		{
			// Refresh repaints the whole grid at once, so every empty slot shows its red outline;
			// Module_EndDrag resets the code to NOTFULL and repaints without them.
			m_DragModule = code;
			this.Refresh();
		}

		public void						Module_EndDrag()
		{
			m_DragModule = EnumModule.NOTFULL;
			this.Refresh();
		}

		public void						Unit_StartDrag(EnumUnit code)
		{
			// The unit code decides which channels CanUnitDrop accepts; Unit_EndDrag resets it to
			// NOTFULL.
			m_DragUnit = code;
			this.Refresh();
		}

		public void						Unit_EndDrag()
		{
			m_DragUnit = EnumUnit.NOTFULL;
			this.Refresh();
		}

		//--------------------------------------------------------------------------
		//	イベント
		//--------------------------------------------------------------------------
		protected override void			OnVisibleChanged(EventArgs e)
		{
			//------

			//------
			base.OnVisibleChanged(e);
			//------

			//------
			if (this.Visible) {
				// Each time the grid is shown, it takes the language font and reloads its data
				// from the configuration.
				this.Font = Language.Current.SysConf.AI.Font;
				InitDrawData();
			}
			//------
		}

		protected override void		OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			//------
			base.OnCellPainting(e);

			SX2000AI					ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

			// Every branch marks its cell handled, so default painting is skipped for all cells.
			// Row 0 columns 8 and 9 show the AI drawing, and columns 6 to 8 of channel rows show
			// the unit, the line and the module. Channel-name cells get nothing painted, and all
			// other cells get only the background.
			if (e.RowIndex == 0 && (e.ColumnIndex == 8 || e.ColumnIndex == 9)) {
				//------
				// --------------
				// |8 . 9
				// | ＡＩ
				// | 図面
				// |
				// |
				// --------------
				// =====> 空行
				//------
				DrawAIUnit(e.Graphics, e.CellStyle);
				e.Handled = true;
			}
			else if (e.RowIndex > 0 && e.ColumnIndex == 9) {
				//------
				// --------------
				// |8
				// | Ｍ
				// | ｏ
				// | ｄ
				// | ｕ
				// | ｌ . 9
				// | ｅ
				// |
				// |
				// --------------
				// =====> 未使用
				//------
				e.Handled = true;
			}
			else if (e.RowIndex > 0 && e.ColumnIndex == 8) {
				//------
				// --------------
				// |8
				// | ＭＳＵ、Ｔユニット等
				// |
				// | . 9
				// |
				// |
				// |
				// |
				// |
				// |
				// --------------
				// =====> モジュール
				//------
				DrawModule(e.Graphics, e.CellStyle, e.RowIndex - 1);
				e.Handled = true;
			}
			else if (e.RowIndex > 0 && e.ColumnIndex == 7) {
				//------
				// --------------
				// |7 . 8_6
				// | ＭＳＵ、Ｔユニット等＿接続ライン
				// |
				// | . 9
				// |
				// |
				// |
				// |
				// |
				// |
				// --------------
				// =====> モジュールとユニットとの接続ライン
				//------
				DrawUnitLine(e.Graphics, e.CellStyle, e.RowIndex - 1);
				e.Handled = true;
			}
			else if (e.RowIndex > 0 && e.ColumnIndex == 6) {
				//------
				// --------------
				// |7 .
				// | ＭＳＵ、Ｔユニット等ユニット
				// |
				// | . 9
				// |
				// |
				// |
				// |
				// |
				// |
				// --------------
				// =====> ユニット
				//------
				DrawUnit(e.Graphics, e.CellStyle, e.RowIndex - 1);
				e.Handled = true;
			}
			else {
				//------
				// --------------
				// |.8 . 9
				// |
				// |
				// |
				// |
				// |
				// |
				// |
				// |
				// --------------
				// =====> 未使用部
				//------
				SolidBrush						brush = new System.Drawing.SolidBrush(e.CellStyle.BackColor);

				// Cells not drawn by the branches above, including row 0 columns 6 and 7, get only
				// the background colour.
				Rectangle						rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

				// The row 0 fill extends one pixel up and the column 6 fill one pixel left,
				// matching the other fills.
				if (e.RowIndex == 0) {
					rect.Y -= 1;
					rect.Height += 1;
				}
				if (e.ColumnIndex == 6) {
					rect.X -= 1;
					rect.Width += 1;
				}

				e.Graphics.FillRectangle(brush, rect);

				e.Handled = true;
				//------
			}

		}

		/// <summary>
		/// Leaving the grid clears the hovered channel and repaints its highlight.
		/// </summary>
		protected override void OnDragLeave(System.EventArgs e)
		{
			//------
			base.OnDragLeave(e);
			//------

			//------
			DrawDragRect(-1);
			//------
		}

		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			//------
			base.OnDragOver(e);
			//------

			//------
			DataGridView.HitTestInfo	hitTestInf;
			// The drag data's formats pick the target rule, and the first format that finds a
			// valid target ends the search.
			string[]					formats = e.Data.GetFormats();
			//------

			//------
			Point						clientPoint = this.PointToClient(new Point(e.X, e.Y));

			// e.X and e.Y are screen coordinates, hence the PointToClient call before the hit
			// test.
			hitTestInf = this.HitTest(clientPoint.X, clientPoint.Y);
			//------

			//------
			e.Effect = DragDropEffects.None;							// ドロップ不可
			if (hitTestInf == DataGridView.HitTestInfo.Nowhere) {
				DrawDragRect(-1);
			}
			else {
				for (int i = 0; i < formats.Length; i++) {
					if (formats[i].CompareTo("SX2000Data.IModuleDraw") == 0) {
						// A module may land on column 8 or 9 of any channel row whose slot is
						// empty; e.g. row 5 maps to slot (5-1)/2 = 2, and channel 4 is passed on
						// as the hovered channel.
						if (hitTestInf.RowIndex > 0 && (hitTestInf.ColumnIndex == 8 || hitTestInf.ColumnIndex == 9)) {
							int			md = (hitTestInf.RowIndex - 1) / 2;

							if (m_Modules[md] == null) {
								e.Effect = DragDropEffects.Move;				// 移動操作
								DrawDragRect(hitTestInf.RowIndex - 1);
								break;
							}
						}
					}
					else if (formats[i].CompareTo("SX2000Data.IUnitDraw") == 0) {
						// A unit may land only on the connector column, and only where CanUnitDrop
						// accepts the channel.
						if (hitTestInf.RowIndex > 0 && hitTestInf.ColumnIndex == 6) {
							if (CanUnitDrop(hitTestInf.RowIndex - 1)) {
								e.Effect = DragDropEffects.Move;				// 移動操作
								DrawDragRect(hitTestInf.RowIndex - 1);
								break;
							}
						}
					}
				}

				// Anywhere without a valid target, the highlight is cleared.
				if (e.Effect == DragDropEffects.None) {
					DrawDragRect(-1);
				}
			}
			//------			
		}

		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			//------
			base.OnDragDrop(e);
			//------

			//------
			DataGridView.HitTestInfo	hitTestInf;

			string[]					formats = e.Data.GetFormats();
			SX2000AI					ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;		// Windows の既定のカーソルを返す
			//------

			//------
			Point						clientPoint = this.PointToClient(new Point(e.X, e.Y));

			hitTestInf = this.HitTest(clientPoint.X, clientPoint.Y);

			// The highlight is cleared before any data changes.
			DrawDragRect(-1);
			//------

			//------
			if (hitTestInf != DataGridView.HitTestInfo.Nowhere) {
				for (int i = 0; i < formats.Length; i++) {
					if (formats[i].CompareTo("SX2000Data.IModuleDraw") == 0) {
						if (hitTestInf.RowIndex > 0) {
							if (hitTestInf.ColumnIndex == 8 || hitTestInf.ColumnIndex == 9) {
								int			md = (hitTestInf.RowIndex - 1) / 2;

								if (m_Modules[md] == null) {
									// The dropped object itself becomes the slot's draw object,
									// and its code is written to the configuration.
									m_Modules[md] = (e.Data.GetData(formats[i]) as IModuleDraw);

									ai.set_Modules(md, m_Modules[md].Code);
									Rows[md * 2 + 1].Cells[8].ToolTipText = m_Modules[md].DispName;
									Rows[md * 2 + 2].Cells[8].ToolTipText = m_Modules[md].DispName;

									// SM with index 0 is raised after each configuration change in
									// this class.
									RaiseShowUnitProperty(EnumUnitKind.SM, 0);
								}
							}
						}
						
						// The module drag ends here whether or not the drop was accepted, and
						// column 8 is repainted without red outlines.
						m_DragModule = EnumModule.NOTFULL;
						InvalidateColumn(8);
					}
					else if (formats[i].CompareTo("SX2000Data.IUnitDraw") == 0) {
						if (hitTestInf.RowIndex > 0 && hitTestInf.ColumnIndex == 6) {
							int			ch = hitTestInf.RowIndex - 1;

							// Mono may drop after Unit_EndDrag: the dropped unit says what it is.
							m_DragUnit = (e.Data.GetData(formats[i]) as IUnitDraw).Code;
							if (CanUnitDrop(ch)) {
								IUnitDraw	unit = (e.Data.GetData(formats[i]) as IUnitDraw);
								// The unit is tied to this AI entry, channel ch and cascade
								// position 0; m_No and ch are cast to byte, so they must stay
								// below 256.
								ConnectUnit	conn = new ConnectUnit(EnumUnitKind.AI, (byte)m_No, (byte)ch, (byte)0);

								unit.Data.Connect = conn;
								// The connection is assigned before SetDefault is called; the unit
								// is then stored in both the configuration and m_Units, and
								// enabled.
								unit.Data.SetDefault();

								ai.set_Units(ch, 0, unit.Data);
								m_Units[ch, 0] = unit;

								unit.Data.Enabled = true;

								// The RM list is rebuilt after the unit is enabled, from a
								// configuration that already holds it.
								SX2000Data.CurrentDatas.SM.Config.UpdateRMList();

								RaiseShowUnitProperty(EnumUnitKind.SM, 0);

							}
						}

						// The unit drag ends whether or not the drop was accepted, and the
						// connector and line columns are repainted.
						m_DragUnit = EnumUnit.NOTFULL;
						InvalidateColumn(7);
						InvalidateColumn(6);
					}
				}
			}
		}

		protected override void OnCellMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			//------
			base.OnCellMouseClick(e);
			//------

			//------
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {

				if (e.RowIndex == 0) {
					if (e.ColumnIndex == 8 || e.ColumnIndex == 9) {
						// A left click on the AI drawing asks listeners to show this AI entry,
						// then moves the current cell to the first channel name.
						RaiseShowUnitProperty(EnumUnitKind.AI, m_No);
						this.CurrentCell = Rows[1].Cells[9];
					}

				}
				else if (e.RowIndex > 0 && e.ColumnIndex == 6) {
					SX2000AI					ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

					int							ch = e.RowIndex - 1;

					IUnitData					unit = ai.get_Units(ch, 0);

					if (unit != null && unit.Enabled) {
						Rectangle				r0 = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
						Rectangle				r1 = m_Units[ch,0].ConnectRect;
						Size					s = r1.Size;
						// The hit area is the connector's width at the cell's right edge, over the
						// full cell height, in the same cell-relative coordinates as e.Location;
						// e.g. a 40-pixel cell with a 20-pixel connector accepts x from 20 to 40.
						Rectangle				r = new Rectangle(r0.Width - s.Width, 0, s.Width, r0.Height);

						if (e.Location.X >= r.Left && r.Right >= e.Location.X && e.Location.Y >= r.Top && r.Bottom >= e.Location.Y) {
							RMList					rmList = SX2000Data.CurrentDatas.SM.Config.RM;

							// The index passed on is the position in the RM list of the entry that
							// Equals the clicked unit; no event is raised if none matches.
							for (int i = 0; i < rmList.Count; i++) {
								if (unit.Equals(rmList[i])) {
										RaiseShowUnitProperty(EnumUnitKind.RM, i);
										this.CurrentCell = Rows[1].Cells[9];

									break;
								}
							}
						}
					}
				}
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right) {

				// Right clicks change nothing while the data is read-only.
				if (SX2000Data.CurrentDatas.ReadOnly == false) {								// Readonlyでは処理しない
					if (e.RowIndex > 0) {
						bool			canDel = false;
						SX2000AI				ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

						if (e.ColumnIndex == 8) {
							int			md = (e.RowIndex - 1) / 2;

							// A module cell offers delete only when its slot holds a module, and a
							// connector cell only when the click hits an enabled unit's connector.
							if (ai.get_Modules(md) != EnumModule.NOTFULL) {
								canDel = true;
							}
						}
						if (e.ColumnIndex == 6) {
							int			ch = e.RowIndex - 1;

							IUnitData	unit = ai.get_Units(ch, 0);

							if (unit != null && unit.Enabled) {
								Rectangle	r0 = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
								Rectangle	r1 = m_Units[ch,0].ConnectRect;
								Size		s = r1.Size;
								Rectangle	r = new Rectangle(r0.Width - s.Width, 0, s.Width, r0.Height);
								
								if (r.Left <= e.Location.X && e.Location.X <= r.Right && r.Top <= e.Location.Y && e.Location.Y <= r.Bottom) {
									canDel = true;
								}
							}
						}

						if (canDel) {
							// The menu opens at the current mouse position in client coordinates;
							// toolStripMenuItem1_Click later reads the menu's location back to
							// find the cell.
							Point			p = Control.MousePosition;
							Point			p2 = PointToClient(p);

							contextMenuStrip1.Show(this, p2);
						}
					}
				}
			}
		}
		
		protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
		{
			//------
			base.OnCellMouseMove(e);
			//------

			//------
			if (e.RowIndex == 0) {
				// The hand cursor marks clickable areas: the AI drawing, and a drawn unit's
				// connector, tested with the same rectangle as the click handlers.
				if (e.ColumnIndex == 8 || e.ColumnIndex == 9) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
				}
			}
			else if (e.ColumnIndex == 6) {
				int			ch = e.RowIndex - 1;
				
				if (m_Units[ch,0] != null) {
					Rectangle	r0 = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
					Rectangle	r1 = m_Units[ch,0].ConnectRect;
					Size		s = r1.Size;
					Rectangle	r = new Rectangle(r0.Width - s.Width, 0, s.Width, r0.Height);
		
					if (r.Left <= e.Location.X && e.Location.X <= r.Right && r.Top <= e.Location.Y && e.Location.Y <= r.Bottom) {
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
					}
					else {
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
				}
			}
		}
		
		protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
		{
			//------
			base.OnCellMouseLeave(e);
			//------

			//------
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			//------
		}

		protected override void OnCellValueChanged(System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// User edits of a channel name are written to the configuration, while writes from
			// InitDrawData are skipped; base, which raises CellValueChanged, runs only for a
			// stored name edit.
			if (!m_bUpdate) {
				if (e.ColumnIndex == 9 && e.RowIndex > 0) {
					SX2000AI			ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

					ExGridExTextBoxCell	cell = (Rows[e.RowIndex].Cells[e.ColumnIndex] as ExGridExTextBoxCell);
					int					i = e.RowIndex - 1;
					
					ai.set_ChNames(i, cell.Value as string);

					base.OnCellValueChanged (e);
				}
			}
		}

		protected override void OnCellLeave(System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (!m_bUpdate) {
				if (e.ColumnIndex == 9 && e.RowIndex > 0) {
					SX2000AI			ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

					int					i = e.RowIndex - 1;
					ExGridExTextBoxCell	cell = (Rows[e.RowIndex].Cells[e.ColumnIndex] as ExGridExTextBoxCell);

					// The stored name is read back into the cell, so the cell shows what the
					// configuration kept.
					cell.Value = ai.get_ChNames(i);

					base.OnCellLeave (e);
				}
			}
		}

		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			// The first visible column, column 6.
			DataGridViewColumn column = Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);

			// Tab、Shift-Tab押下でのカレントセルの移動処理
			if (column != null && !throughMouseClick && setAnchorCellAddress == true) {
				// Keyboard moves that set the anchor, not mouse clicks, are redirected so that Tab
				// and Shift-Tab step only through channel-name cells.
				System.Windows.Forms.Control			cntrl;

				// カーソルバック、カーソルファワード
				bool					prevCell = false;				// 元のカレントセルがひとつ前
				bool					nextCell = false;				// 元のカレントセルがひとつ後

				if (CurrentCell != null) {
					// Shift-Tab
					if (CurrentCell.RowIndex + 1 == rowIndex && column.Index == columnIndex) {
						// nextCell: the target is the first visible column of the next row, as
						// when Tab wraps from the end of a row.
						nextCell = true;
					}
					// Tab
					if (CurrentCell .RowIndex == rowIndex && CurrentCell.ColumnIndex == columnIndex + 1) {
						// prevCell: the target is one column to the left in the same row.
						prevCell = true;
					}
				}

				// Shift-Tab
				int					rowIndex2 = ((rowIndex <= 0) ? 1 : rowIndex);
				// rowIndex2 clamps the target to row 1 or later, so row 0 is not chosen here.
				int					i = rowIndex2;

				// Stepping back from row 1 or earlier, or forward to a row index equal to
				// RowCount, leaves the grid. Focus goes to the previous or next enabled, visible
				// tab-stop control on the form, and the current cell stays unchanged.
				if (((prevCell && rowIndex <= 1) 					|| 
					(nextCell && rowIndex == this.RowCount))		) {
					System.Windows.Forms.Form		form;

					form = FindForm();

					cntrl = form.GetNextControl(this, nextCell);
					while ((cntrl == null) || (!cntrl.TabStop) || (!cntrl.Enabled) || (!cntrl.Visible)) {
						cntrl = form.GetNextControl(cntrl, nextCell);
					}

					cntrl.Focus();
					return true;
				}
				else if (prevCell) {
					// Stepping back selects the name cell of the row above; e.g. a target at row 3
					// column 8 becomes row 2 column 9, while a forward target at row 4 column 6
					// becomes row 4 column 9.
					i = rowIndex2 - 1;
				}

				// デフォルトの動作
				return base.SetCurrentCellAddressCore(9, i, false, false, false);
			}

			// デフォルトの動作
			return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			//------
			int							md;
			//------

			//------
			Point			p = contextMenuStrip1.Location;

			// The menu's screen location is where it was opened, so hit-testing it finds the cell
			// that was right-clicked.
			Point			p2 = PointToClient(p);

			DataGridView.HitTestInfo	hitTestInf;
			hitTestInf = this.HitTest(p2.X, p2.Y);
			//------

			//------
			if (hitTestInf.RowIndex > 0) {
				SX2000AI			ai = SX2000Data.CurrentDatas.SM.Config.AI[m_No];

				if (hitTestInf.ColumnIndex == 8) {
					md = (hitTestInf.RowIndex - 1) / 2;
					if (ai.get_Modules(md) != EnumModule.NOTFULL) {
						// 接続ユニットがあるとき、メッセージを出力
						string			s;
						// MSU modules get message 15 and other modules message 14; any answer
						// other than No deletes.
						if (ai.get_Modules(md) == EnumModule.MSU_ST_MK2) {
							s = Language.Current.Msg[15].Text;
						}
						else {
							s = Language.Current.Msg[14].Text;
						}

						// 削除しても大丈夫ですか？
						string sCaption = Language.Current.Msg.DlgTitleMain.Text;
						if (MessageBox.Show(s, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No) {
							// Deleting a module empties the slot, clears its tooltips, and
							// disables every cascade unit on both of its channels; e.g. slot 3
							// affects channels 6 and 7.
							m_Modules[md] = null;
							ai.set_Modules(md, EnumModule.NOTFULL);

							int			ch0 = md * 2, ch1 = md * 2 + 1;
							Rows[md * 2 + 1].Cells[8].ToolTipText = null;
							Rows[md * 2 + 2].Cells[8].ToolTipText = null;
							for (int k = 0; k < SX2000Data.SX2000DEF.CASCADE_MAX; k++) {
								m_Units[ch0, k] = null;
								m_Units[ch1, k] = null;
								if (ai.get_Units(ch0, k) != null) {
									ai.get_Units(ch0, k).Enabled = false;
								}
								if (ai.get_Units(ch1, k) != null) {
									ai.get_Units(ch1, k).Enabled = false;
								}
							}

							// The RM list is rebuilt after the units are disabled.
							SX2000Data.CurrentDatas.SM.Config.UpdateRMList();

							RaiseShowUnitProperty(EnumUnitKind.SM, 0);
						}
					}
					// Both of the module's rows are repainted whether or not the delete went
					// ahead.
					InvalidateRow(md * 2 + 1);
					InvalidateRow(md * 2 + 2);
				}
				if (hitTestInf.ColumnIndex == 6) {
					int							ch = hitTestInf.RowIndex - 1;

					IUnitData					unit = ai.get_Units(ch, 0);

					if (unit != null && unit.Enabled) {
						// 接続ユニットがあるとき、メッセージを出力
						string			s = Language.Current.Msg[15].Text;

						// 削除しても大丈夫ですか？
						string sCaption = Language.Current.Msg.DlgTitleMain.Text;
						if (MessageBox.Show(s, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No) {
							// A unit delete clears the draw object and disables the cascade-0
							// data, which stays in the configuration.
							m_Units[ch, 0] = null;
							ai.get_Units(ch, 0).Enabled = false;

							SX2000Data.CurrentDatas.SM.Config.UpdateRMList();

							RaiseShowUnitProperty(EnumUnitKind.SM, 0);
						}
					}

					// The clicked row is repainted whether or not the delete went ahead.
					InvalidateRow(hitTestInf.RowIndex);
				}
			}
			//------
		}
	}//class AIDrawGrid : DataGridView
}//namespace SX2000System
