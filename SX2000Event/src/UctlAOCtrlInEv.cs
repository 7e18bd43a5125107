/*
 * Edits the event settings of one AO unit, picked in the unit combo box. Three grids (function
 * keys, channel keys, control inputs) each pair a name cell with a function combo and two content
 * combos, and a fourth grid holds zone toggle buttons for the two local inputs. Each time the
 * control is shown, OnVisibleChanged rebuilds labels, item lists and rows, then refills the unit
 * combo. The combo's SelectedIndexChanged calls SetDataGrid, which loads that unit's names from
 * CurrentDatas.SM.Config.AO and its event record from CurrentDatas.SM.Event.AO. Cell edits are
 * written back to the same two entries, indexed by the combo's SelectedIndex. The bNoUpdate flag
 * is shared by all handlers: it is raised around programmatic cell writes so the change handlers
 * do not store them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;

using ExGrid = SX2000Ctrl.ExGrid;
using ExGridRoundButtonColumn = SX2000Ctrl.ExGridRoundButtonColumn;
using ExGridRoundButtonCell = SX2000Ctrl.ExGridRoundButtonCell;
using ExGridExTextBoxColumn = SX2000Ctrl.ExGridExTextBoxColumn;
using ExGridExComboBoxColumn = SX2000Ctrl.ExGridExComboBoxColumn;
using ExGridExComboBoxCell = SX2000Ctrl.ExGridExComboBoxCell;

namespace SX2000Event
{
	public partial class UctlAOCtrlInEv : UserControl
	{
		/// <summary>
		/// While true, the CellValueChanged handlers and the unit combo's SelectedIndexChanged do
		/// nothing. Code sets it around its own cell writes and clears it afterwards.
		/// </summary>
		private Boolean bNoUpdate;
		/// <summary>
		/// Item sources for the control-input grid's combo columns, built from CurrentDatas.SM.
		/// They are rebuilt on every show and passed to EvCom to map between combo entries and
		/// event data.
		/// </summary>
		private EvtItemsCtrl m_Ctrl;
		private EvtItemsFunc m_Func;
		private EvtItemsCh m_Ch;
		/// <summary>
		/// Designer sizes of the four grids. They are captured once in the constructor so that
		/// every rebuild passes the same size to FitSizeing.
		/// </summary>
		private Size m_FuncKeySize;
		private Size m_ChKeySize;
		private Size m_CntlInSize;
		private Size m_LocalInputSize;

		public UctlAOCtrlInEv()
		{
			InitializeComponent();

			this.bNoUpdate = false;

            // The read-only flag is read only here, so the copy and paste buttons stay hidden or
            // shown for the life of the control.
            this.btnPast.Visible = !CurrentDatas.ReadOnly;
			this.btnCopy.Visible = !CurrentDatas.ReadOnly;

			// Read after InitializeComponent, because before that the grids do not exist.
			m_FuncKeySize = exGridFuncKey.Size;
			m_ChKeySize = exGridChKey.Size;
			m_CntlInSize = exGridCntlIn.Size;
			m_LocalInputSize = exGridLocalInput.Size;
		}

		//-----------------------------------------------------------------------
		// ツリーメニュー選択時に先頭に選択の移動
		//-----------------------------------------------------------------------
		public void ToTop()
		{
			// While hidden, bNoUpdate keeps the index change from loading data; the next show
			// reloads everything anyway. While visible, moving to index 0 loads unit 1 through
			// SelectedIndexChanged, unless index 0 was already selected, in which case no event
			// fires.
			if (!Visible)
			{
				this.bNoUpdate = true;
			}
			this.cmbAOUnitNum.SelectedIndex = 0;
			this.bNoUpdate = false;
		}

		//-----------------------------------------------------------------------
		// テキストデータセット
		//-----------------------------------------------------------------------
		private void SetLang()
		{
			// Copies text and font from Language.Current onto the titles and buttons. It runs
			// twice per show: once directly from OnVisibleChanged and once through InitControl.
			this.lblAOEvTitle.Text = Language.Current.AOEv.lblAOEvTitle.Text;
			this.lblAOEvTitle.Font = Language.Current.AOEv.lblAOEvTitle.Font;
			this.gBoxAONum.Text = Language.Current.AOEv.gBoxAONum.Text;
			this.gBoxAONum.Font = Language.Current.AOEv.gBoxAONum.Font;
			this.lblFeyTitle.Text = Language.Current.AOEv.lblFeyTitle.Text;
			this.lblFeyTitle.Font = Language.Current.AOEv.lblFeyTitle.Font;
			this.lblChKeyTitle.Text = Language.Current.AOEv.lblChKeyTitle.Text;
			this.lblChKeyTitle.Font = Language.Current.AOEv.lblChKeyTitle.Font;
			this.lblCInTitle.Text = Language.Current.AOEv.lblCInTitle.Text;
			this.lblCInTitle.Font = Language.Current.AOEv.lblCInTitle.Font;
			this.lblLocalInTitle.Text = Language.Current.AOEv.lblLocalInTitle.Text;
			this.lblLocalInTitle.Font = Language.Current.AOEv.lblLocalInTitle.Font;
			this.btnCopy.Text = Language.Current.Comm.Copy.Text;
			this.btnCopy.Font = Language.Current.Comm.Copy.Font;
			this.btnPast.Text = Language.Current.Comm.Paste.Text;
			this.btnPast.Font = Language.Current.Comm.Paste.Font;
		}

		//-----------------------------------------------------------------------
		// 機能キーグリッド生成
		//-----------------------------------------------------------------------
		private void InitGridAOFunc()
		{
			// Header texts come from the language table. Both content columns use the same Content
			// entry.
			this.exGridFuncKey.Font = Language.Current.AOEv.get_exGridF((int)EnumGridType.Head).Font;
			this.exGridFuncKey.RowColHeaderTitle = Language.Current.AOEv.get_exGridF((int)EnumGridType.Head).Text;
			this.exGridFuncKey.Columns[(int)EnumGridColumn.KeyName].HeaderText = Language.Current.AOEv.get_exGridF((int)EnumGridType.Name).Text;
			this.exGridFuncKey.Columns[(int)EnumGridColumn.Function].HeaderText = Language.Current.AOEv.get_exGridF((int)EnumGridType.Function).Text;
			this.exGridFuncKey.Columns[(int)EnumGridColumn.Contents1].HeaderText = Language.Current.AOEv.get_exGridF((int)EnumGridType.Content).Text;
			this.exGridFuncKey.Columns[(int)EnumGridColumn.Contents2].HeaderText = Language.Current.AOEv.get_exGridF((int)EnumGridType.Content).Text;


			// The previous item source is disposed before a new one is built from the current
			// data, so the combo lists match CurrentDatas.SM as it is at this show.
			if (m_Func != null)
			{
				m_Func.Dispose();
			}
			m_Func = new EvtItemsFunc(CurrentDatas.SM);

			// 項目データのセット
			Column_FK_Function.Items.Clear();
			// Each column's Items list is cleared just before AddRange, so repeated shows do not
			// pile up duplicate entries.
			Column_FK_Function.Items.AddRange(m_Func.ValidFuncNames.ToArray());
			Column_FK_Contents1.Items.Clear();
			Column_FK_Contents1.Items.AddRange(m_Func.ValidContents1Names.ToArray());
			Column_FK_Contents2.Items.Clear();
			Column_FK_Contents2.Items.AddRange(m_Func.ValidContents2Names.ToArray());

			// The grid always has AOFUNCKEY_MAX rows. Row headers are numbered from 1, so row
			// index 0 shows "1".
			this.exGridFuncKey.RowCount = SX2000DEF.AOFUNCKEY_MAX;

			for (int iRow = 0; iRow < SX2000DEF.AOFUNCKEY_MAX; iRow++)
			{
				this.exGridFuncKey.Rows[iRow].HeaderCell.Value = string.Format("{0}", iRow + 1);
				// Both content cells of every row start read-only with the Enabled display mode.
				// This method never makes them editable.
				ExGridExComboBoxCell ctrl_Contents1 = (ExGridExComboBoxCell)this.exGridFuncKey.Rows[iRow].Cells[(int)EnumGridColumn.Contents1];
				ctrl_Contents1.ReadOnly = true;
				ctrl_Contents1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
				ExGridExComboBoxCell ctrl_Contents2 = (ExGridExComboBoxCell)this.exGridFuncKey.Rows[iRow].Cells[(int)EnumGridColumn.Contents2];
				ctrl_Contents2.ReadOnly = true;
				ctrl_Contents2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
			}

			// Whole-grid read-only follows the global flag. FitSizeing then receives the size
			// captured in the constructor.
			this.exGridFuncKey.ReadOnly = CurrentDatas.ReadOnly;
			this.exGridFuncKey.FitSizeing( m_FuncKeySize );	// サイズ調整とサイズ固定
		}

		//-----------------------------------------------------------------------
		// 表示カレント
		//-----------------------------------------------------------------------
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The order matters. The grids and their item sources must exist before InitControl
			// and SetCmbData change the unit index, because that change runs SetDataGrid, which
			// writes into the rows and uses m_Func, m_Ch and m_Ctrl. Hiding the control only calls
			// the base method.
			if (Visible)
			{
                SetLang();
				InitGridAOFunc();
				InitGridAOChSw();
				InitGridAOCtrlIn();
				InitGridLocalInput();
				InitControl();
				SetCmbData();

				// Paste availability may have changed while this control was hidden, so it is
				// refreshed on every show.
				DispCopyButton();
			}

			base.OnVisibleChanged(e);
		}

		//-----------------------------------------------------------------------
		// チャンネルスイッチグリッド生成
		//-----------------------------------------------------------------------
		private void InitGridAOChSw()
		{
			// Same steps as the function-key grid, using the channel-key language entries, the
			// EvtItemsCh source and AOCHKEY_MAX rows.
			this.exGridChKey.Font = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Head).Font;
			this.exGridChKey.RowColHeaderTitle = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Head).Text;
			this.exGridChKey.Columns[(int)EnumGridColumn.KeyName].HeaderText = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Name).Text;
			this.exGridChKey.Columns[(int)EnumGridColumn.Function].HeaderText = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Function).Text;
			this.exGridChKey.Columns[(int)EnumGridColumn.Contents1].HeaderText = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Content).Text;
			this.exGridChKey.Columns[(int)EnumGridColumn.Contents2].HeaderText = Language.Current.AOEv.get_exGridCH((int)EnumGridType.Content).Text;


			// Disposes the old channel item source before replacing it.
			if (m_Ch != null)
			{
				m_Ch.Dispose();
			}
			m_Ch = new EvtItemsCh(CurrentDatas.SM);

			// 項目データのセット
			Column_CHK_Function.Items.Clear();
			Column_CHK_Function.Items.AddRange(m_Ch.ValidFuncNames.ToArray());
			Column_CHK_Contents1.Items.Clear();
			Column_CHK_Contents1.Items.AddRange(m_Ch.ValidContents1Names.ToArray());
			Column_CHK_Contents2.Items.Clear();
			Column_CHK_Contents2.Items.AddRange(m_Ch.ValidContents2Names.ToArray());

			// The row count comes from AOCHKEY_MAX. Rows are labelled 1 to that count.
			this.exGridChKey.RowCount = SX2000DEF.AOCHKEY_MAX;

			for (int iRow = 0; iRow < SX2000DEF.AOCHKEY_MAX; iRow++)
			{
				this.exGridChKey.Rows[iRow].HeaderCell.Value = string.Format("{0}", iRow + 1);
				ExGridExComboBoxCell ctrl_Contents1 = (ExGridExComboBoxCell)this.exGridChKey.Rows[iRow].Cells[(int)EnumGridColumn.Contents1];
				ctrl_Contents1.ReadOnly = true;
				ctrl_Contents1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
				ExGridExComboBoxCell ctrl_Contents2 = (ExGridExComboBoxCell)this.exGridChKey.Rows[iRow].Cells[(int)EnumGridColumn.Contents2];
				ctrl_Contents2.ReadOnly = true;
				ctrl_Contents2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
			}

			this.exGridChKey.ReadOnly = CurrentDatas.ReadOnly;
			this.exGridChKey.FitSizeing( m_ChKeySize );	// サイズ調整とサイズ固定
		}

		//-----------------------------------------------------------------------
		// Ａｏ制御入力グリッド生成
		//-----------------------------------------------------------------------
		private void InitGridAOCtrlIn()
		{
			// Same steps as the function-key grid, using the control-input language entries, the
			// EvtItemsCtrl source and AOCTRL_MAX rows.
			this.exGridCntlIn.Font = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Head).Font;
			this.exGridCntlIn.RowColHeaderTitle = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Head).Text;
			this.exGridCntlIn.Columns[(int)EnumGridColumn.KeyName].HeaderText = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Name).Text;
			this.exGridCntlIn.Columns[(int)EnumGridColumn.Function].HeaderText = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Function).Text;
			this.exGridCntlIn.Columns[(int)EnumGridColumn.Contents1].HeaderText = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Content).Text;
			this.exGridCntlIn.Columns[(int)EnumGridColumn.Contents2].HeaderText = Language.Current.AOEv.get_exGridCtrl((int)EnumGridType.Content).Text;


			// Disposes the old control-input item source before replacing it.
			if (m_Ctrl != null)
			{
				m_Ctrl.Dispose();
			}
			m_Ctrl = new EvtItemsCtrl(CurrentDatas.SM);

			// 項目データのセット
			Column_CIN_Function.Items.Clear();
			Column_CIN_Function.Items.AddRange(m_Ctrl.ValidFuncNames.ToArray());
			Column_CIN_Contents1.Items.Clear();
			Column_CIN_Contents1.Items.AddRange(m_Ctrl.ValidContents1Names.ToArray());
			Column_CIN_Contents2.Items.Clear();
			Column_CIN_Contents2.Items.AddRange(m_Ctrl.ValidContents2Names.ToArray());

			// The row count comes from AOCTRL_MAX.
			this.exGridCntlIn.RowCount = SX2000DEF.AOCTRL_MAX;

			for (int iRow = 0; iRow < SX2000DEF.AOCTRL_MAX; iRow++)
			{
				this.exGridCntlIn.Rows[iRow].HeaderCell.Value = string.Format("{0}", iRow + 1);
				ExGridExComboBoxCell ctrl_Contents1 = (ExGridExComboBoxCell)this.exGridCntlIn.Rows[iRow].Cells[(int)EnumGridColumn.Contents1];
				ctrl_Contents1.ReadOnly = true;
				ctrl_Contents1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
				ExGridExComboBoxCell ctrl_Contents2 = (ExGridExComboBoxCell)this.exGridCntlIn.Rows[iRow].Cells[(int)EnumGridColumn.Contents2];
				ctrl_Contents2.ReadOnly = true;
				ctrl_Contents2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
			}

			this.exGridCntlIn.ReadOnly = CurrentDatas.ReadOnly;
			this.exGridCntlIn.FitSizeing( m_CntlInSize);	// サイズ調整とサイズ固定
		}

		//-----------------------------------------------------------------------
		// ローカルインプットグリッド生成
		//-----------------------------------------------------------------------
		private void InitGridLocalInput()
		{
			// Unlike the other grids, the headers come from the AOEv indexer at positions 0, 1 and
			// 2. This grid has no combo item source and no CellPainting handler.
			this.exGridLocalInput.Font = Language.Current.AOEv[0].Font;
			this.exGridLocalInput.RowColHeaderTitle = Language.Current.AOEv[0].Text;
			this.exGridLocalInput.Columns[(int)EnumGridColumnLocal.KeyName].HeaderText = Language.Current.AOEv[1].Text;
			// Zone column i sits at column index i, after the name column at 0. Its header is the
			// zone label with i appended, so column 3 shows that label followed by "3".
			for (int i = 1; i <= SX2000DEF.ZONE_MAX; i++)
			{
				this.exGridLocalInput.Columns[i].HeaderText = Language.Current.AOEv[2].Text + i;
			}

			// The change handler treats row Row1 as the first local input and any other row as the
			// second.
			this.exGridLocalInput.RowCount = SX2000DEF.AOLOCALINPUT_MAX;

			for (int iRow = 0; iRow < SX2000DEF.AOLOCALINPUT_MAX; iRow++)
			{
				this.exGridLocalInput.Rows[iRow].HeaderCell.Value = string.Format("{0}", iRow + 1);
				// The name cell gets 2-pixel padding on all sides, while zone cells get 1 pixel at
				// the bottom.
				this.exGridLocalInput.Rows[iRow].Cells[(int)EnumGridColumnLocal.KeyName].Style.Padding = new Padding(2, 2, 2, 2);
				for (int iCell = 0; iCell < SX2000DEF.ZONE_MAX; iCell++)
				{
					this.exGridLocalInput.Rows[iRow].Cells[iCell + 1].Style.Padding = new Padding(2, 2, 2, 1);
				}
			}

			// Whole-grid read-only follows the global flag. SetDataGrid later sets read-only per
			// zone cell.
			this.exGridLocalInput.ReadOnly = CurrentDatas.ReadOnly;
			this.exGridLocalInput.FitSizeing( m_LocalInputSize);	// サイズ調整とサイズ固定
		}

		//-----------------------------------------------------------------------
		// データ変更確認
		//-----------------------------------------------------------------------
		private void exGridLocalInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells (index -1) are skipped, and so are changes made while bNoUpdate is set.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				if (bNoUpdate == false)
				{
					int iBitPos;

					// The same selected index picks both the config entry, which holds the names,
					// and the event entry, which holds the zone bits.
					int iSelAO = cmbAOUnitNum.SelectedIndex;
					SX2000AO ao = CurrentDatas.SM.Config.AO[iSelAO];
					EvtAO ao_Func = CurrentDatas.SM.Event.AO[iSelAO];

					// In the name column, the text is stored in LocalInput1 or LocalInput2
					// depending on the row.
					if (e.ColumnIndex == (int)EnumGridColumnLocal.KeyName)
					{
						if (e.RowIndex == (int)EnumAOLocalRow.Row1)
						{
							ao.LocalInput1.Name = (String)exGridLocalInput.Rows[e.RowIndex].Cells[(int)EnumGridColumnLocal.KeyName].Value;
						}
						else
						{
							ao.LocalInput2.Name = (String)exGridLocalInput.Rows[e.RowIndex].Cells[(int)EnumGridColumnLocal.KeyName].Value;
						}

					}
					else if (e.ColumnIndex >= 1 && e.ColumnIndex < 1 + SX2000DEF.ZONE_MAX)
					{
						// A zone change does not read the cell's value. It flips the stored bit
						// for that zone and recolours the cell to match.
						ExGridRoundButtonCell gridCell = (ExGridRoundButtonCell)exGridLocalInput.Rows[e.RowIndex].Cells[e.ColumnIndex];

						// Column 3 (Zone3) maps to bit 2. If that bit is set in LocalOutput1, a
						// change on row 1 clears it and paints the cell light gray. Otherwise the
						// bit is set and the cell turns orange.
						iBitPos = e.ColumnIndex - 1;

						if (e.RowIndex == (int)EnumAOLocalRow.Row1)
						{
							if (ZoneBits.IsON(ao_Func.LocalOutput1, iBitPos))
							{
								ao_Func.LocalOutput1 = ZoneBits.OFF(ao_Func.LocalOutput1, iBitPos);
								gridCell.ControlBackColor = Color.LightGray;
							}
							else
							{
								ao_Func.LocalOutput1 = ZoneBits.ON(ao_Func.LocalOutput1, iBitPos);
								gridCell.ControlBackColor = Color.Orange;
							}
						}
						else
						{
							// The second row toggles LocalOutput2 the same way.
							if (ZoneBits.IsON(ao_Func.LocalOutput2, iBitPos))
							{
								ao_Func.LocalOutput2 = ZoneBits.OFF(ao_Func.LocalOutput2, iBitPos);
								gridCell.ControlBackColor = Color.LightGray;
							}
							else
							{
								ao_Func.LocalOutput2 = ZoneBits.ON(ao_Func.LocalOutput2, iBitPos);
								gridCell.ControlBackColor = Color.Orange;
							}
						}
					}

				}
			}
		}


		//-----------------------------------------------------------------------
		// ユニットコンボセットデータ
		//-----------------------------------------------------------------------
		private void SetCmbData()
		{
			int iAOMax;

			// The combo is refilled to exactly the number of configured AO units, replacing the
			// designer's fixed list.
			iAOMax = CurrentDatas.SM.Config.AO.Count;

			int iSelectAO = cmbAOUnitNum.SelectedIndex;

			// Clearing sets SelectedIndex to -1, which the SelectedIndexChanged handler ignores.
			cmbAOUnitNum.Items.Clear();

			for (int iAO = 0; iAO < iAOMax; iAO++)
			{
				cmbAOUnitNum.Items.Add(string.Format("{0}", iAO + 1));
			}

			// The previous selection is kept when it is still in range. For example, with unit 4
			// selected (index 3) and 8 units it returns to index 3, but with 2 units it falls back
			// to 0. Because the index moves from -1, SelectedIndexChanged fires and SetDataGrid
			// reloads on every show.
			if (iSelectAO >= CurrentDatas.SM.Config.AO.Count)
			{
				cmbAOUnitNum.SelectedIndex = 0;
			}
			else
			{
				cmbAOUnitNum.SelectedIndex = iSelectAO;
			}
		}

		//-----------------------------------------------------------------------
		// データセット
		//-----------------------------------------------------------------------
		private void SetDataGrid()
		{
			int iAONum;
			SX2000AO ao;
			int iParam;
			EvtAO AOEvent;

			// Everything below reads the unit chosen in the combo, so it needs a valid
			// non-negative index.
			iAONum = cmbAOUnitNum.SelectedIndex;

			ao = CurrentDatas.SM.Config.AO[iAONum];
			AOEvent = CurrentDatas.SM.Event.AO[iAONum];

			for (iParam = 0; iParam < SX2000DEF.AOFUNCKEY_MAX; iParam++)
			{
				// bNoUpdate is raised around each row's writes so that filling the name and combo
				// cells does not run CellValueChanged and store the values back.
				bNoUpdate = true;
				this.exGridFuncKey.Rows[iParam].Cells[(int)EnumGridColumn.KeyName].Value = ao.get_FuncKeyNames(iParam);

				EvtFuncKey f = AOEvent.get_Function(iParam);
				// EvCom.SetEventData fills the function and two content cells of one row from the
				// event record, using the grid's item source.
				EvCom.SetEventData((ExGridExComboBoxCell)this.exGridFuncKey.Rows[iParam].Cells[(int)EnumGridColumn.Function],
					(ExGridExComboBoxCell)this.exGridFuncKey.Rows[iParam].Cells[(int)EnumGridColumn.Contents1],
					(ExGridExComboBoxCell)this.exGridFuncKey.Rows[iParam].Cells[(int)EnumGridColumn.Contents2],
					m_Func,
					f);
				bNoUpdate = false;
			}
			// Redraws the grid. If a cell is being edited (the grid uses EditOnEnter), RefreshEdit
			// reloads the editing control from the cell, so it shows the newly loaded unit's
			// value.
			this.exGridFuncKey.Invalidate();

			//編集不上がり対応 2015/08/28
			if (this.exGridFuncKey.EditingControl != null)
			{
				this.exGridFuncKey.RefreshEdit();
			}

			for (iParam = 0; iParam < SX2000DEF.AOCHKEY_MAX; iParam++)
			{
				bNoUpdate = true;
				this.exGridChKey.Rows[iParam].Cells[(int)EnumGridColumn.KeyName].Value = ao.get_CHKeyNames(iParam);

				EvtFuncKey c = AOEvent.get_Channel(iParam);
				EvCom.SetEventData((ExGridExComboBoxCell)this.exGridChKey.Rows[iParam].Cells[(int)EnumGridColumn.Function],
					(ExGridExComboBoxCell)this.exGridChKey.Rows[iParam].Cells[(int)EnumGridColumn.Contents1],
					(ExGridExComboBoxCell)this.exGridChKey.Rows[iParam].Cells[(int)EnumGridColumn.Contents2],
					m_Ch,
					c);
				bNoUpdate = false;
			}
			this.exGridChKey.Invalidate();

			//編集不上がり対応 2015/08/28
			if (this.exGridChKey.EditingControl != null)
			{
				this.exGridChKey.RefreshEdit();
			}

			for (iParam = 0; iParam < SX2000DEF.AOCTRL_MAX; iParam++)
			{
				bNoUpdate = true;
				this.exGridCntlIn.Rows[iParam].Cells[(int)EnumGridColumn.KeyName].Value = ao.get_CInNames(iParam);

				// Control-input records are fetched through the event entry's indexer, while
				// function and channel keys use get_Function and get_Channel.
				EvtFuncKey cintr = AOEvent[iParam];
				EvCom.SetEventData((ExGridExComboBoxCell)this.exGridCntlIn.Rows[iParam].Cells[(int)EnumGridColumn.Function],
					(ExGridExComboBoxCell)this.exGridCntlIn.Rows[iParam].Cells[(int)EnumGridColumn.Contents1],
					(ExGridExComboBoxCell)this.exGridCntlIn.Rows[iParam].Cells[(int)EnumGridColumn.Contents2],
					m_Ctrl,
					cintr);
				bNoUpdate = false;
			}
			this.exGridCntlIn.Invalidate();

			//編集不上がり対応 2015/08/28
			if (this.exGridCntlIn.EditingControl != null)
			{
				this.exGridCntlIn.RefreshEdit();
			}

			// An Int-class unit hides the local-input title and grid, and a Local-class unit shows
			// and fills them. Any other class leaves their visibility as it was.
			if (ao.AOClass == EnumAOClass.Int)
			{
				this.lblLocalInTitle.Visible = false;
				this.exGridLocalInput.Visible = false;
			}
			else if (ao.AOClass == EnumAOClass.Local)
			{
				// ローカル入力１表示
				this.lblLocalInTitle.Visible = true;
				this.exGridLocalInput.Visible = true;

				// bNoUpdate stays raised for the whole zone loop and the two name writes.
				bNoUpdate = true;
				for (int i = 0; i < SX2000DEF.ZONE_MAX; i++)
				{
					ExGridRoundButtonCell gridCellInput1 = (ExGridRoundButtonCell)this.exGridLocalInput.Rows[(int)EnumAOLocalRow.Row1].Cells[i + 1];
					// Orange means the zone bit is set and light gray means it is clear. These are
					// the same colours the change handler uses, so the two must stay in step.
					if (ZoneBits.IsON(AOEvent.LocalOutput1, i))
					{
						gridCellInput1.ControlBackColor = Color.Orange;
					}
					else
					{
						gridCellInput1.ControlBackColor = Color.LightGray;
					}

					// Both rows show the unit's zone names as the button text.
					gridCellInput1.Text = ao.get_ZoneNames(i);
					// While local input 1 has the Invalid type, its zone cells are read-only but
					// still drawn as enabled. Otherwise their editability follows the global
					// read-only flag.
					if (ao.LocalInput1.Type == EnumLocalType.Invalid)
					{
						// 無効の場合は操作させない
						gridCellInput1.ReadOnly = true;
						gridCellInput1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
					}
					else
					{
						gridCellInput1.ReadOnly = CurrentDatas.ReadOnly;
						gridCellInput1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenReadOnly;
					}

					ExGridRoundButtonCell gridCellInput2 = (ExGridRoundButtonCell)this.exGridLocalInput.Rows[(int)EnumAOLocalRow.Row2].Cells[i + 1];
					if (ZoneBits.IsON(AOEvent.LocalOutput2, i))
					{
						gridCellInput2.ControlBackColor = Color.Orange;
					}
					else
					{
						gridCellInput2.ControlBackColor = Color.LightGray;
					}
					gridCellInput2.Text = ao.get_ZoneNames(i);
					// The second row follows the type of local input 2 in the same way.
					if (ao.LocalInput2.Type == EnumLocalType.Invalid)
					{
						// 無効の場合は操作させない
						gridCellInput2.ReadOnly = true;
						gridCellInput2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Enabled;
					}
					else
					{
						gridCellInput2.ReadOnly = CurrentDatas.ReadOnly;
						gridCellInput2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenReadOnly;
					}
				}

				// The names are written while bNoUpdate is still set, so they are not stored back.
				this.exGridLocalInput.Rows[(int)EnumAOLocalRow.Row1].Cells[(int)EnumGridColumnLocal.KeyName].Value = ao.LocalInput1.Name;
				this.exGridLocalInput.Rows[(int)EnumAOLocalRow.Row2].Cells[(int)EnumGridColumnLocal.KeyName].Value = ao.LocalInput2.Name;
				bNoUpdate = false;
			}
			// The local grid is redrawn and its editor refreshed even when it is hidden.
			this.exGridLocalInput.Invalidate();
			//編集不上がり対応 2015/08/28
			if (this.exGridLocalInput.EditingControl != null)
			{
				this.exGridLocalInput.RefreshEdit();
			}
		}

		// ----------------------------------------------
		//  コントロール表示イニシャル
		// ----------------------------------------------
		private void InitControl()
		{
			// Moves an out-of-range or unset index (-1) to 0. On the first show this selects unit
			// 1 and runs SetDataGrid through SelectedIndexChanged, before SetCmbData runs.
			if (cmbAOUnitNum.SelectedIndex >= CurrentDatas.SM.Config.AO.Count || cmbAOUnitNum.SelectedIndex < 0)
			{
				cmbAOUnitNum.SelectedIndex = 0;
			}

			this.SetLang();
		}

		//-----------------------------------------------------------------------
		// ボタンダウン
		//-----------------------------------------------------------------------
		private void btnAOUnitNumDown_Click(object sender, EventArgs e)
		{
			// Stops at the first unit. Each step fires SelectedIndexChanged, which reloads the
			// grids.
			if (cmbAOUnitNum.SelectedIndex > 0)
			{
				cmbAOUnitNum.SelectedIndex = cmbAOUnitNum.SelectedIndex - 1;
			}
		}

		//-----------------------------------------------------------------------
		// ボタンアップ
		//-----------------------------------------------------------------------
		private void btnAOUnitNumUp_Click(object sender, EventArgs e)
		{
			// The upper limit comes from the combo's current item count, which SetCmbData sets to
			// the number of configured units.
			int iMaxIndex = this.cmbAOUnitNum.Items.Count - 1;
			if (cmbAOUnitNum.SelectedIndex < iMaxIndex)
			{
				cmbAOUnitNum.SelectedIndex = cmbAOUnitNum.SelectedIndex + 1;
			}
		}
		//-----------------------------------------------------------------------
		// ユニットNO変更
		//-----------------------------------------------------------------------
		private void cmbAOUnitNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1 occurs when SetCmbData clears the items; it and changes made while
			// bNoUpdate is set are ignored.
			if (bNoUpdate == false)
			{
				if (this.cmbAOUnitNum.SelectedIndex != -1)
				{
					// データセット
					SetDataGrid();
				}
			}
		}



		#region	コピーペースト
		//-----------------------------------------------------------------------
		// ボタン表示更新
		//-----------------------------------------------------------------------
		private void DispCopyButton()
		{
			// Paste is enabled only when an event record has been copied. Otherwise the button is
			// disabled and its text greyed.
			if (CurrentDatas.CopyEvtAO == null)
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

		//-----------------------------------------------------------------------
		// ペースト
		//-----------------------------------------------------------------------
		private void btnPast_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a left click acts. It overwrites the selected unit's event record with the
			// copied one, copies names from CopyNameAO into the unit's config, then reloads all
			// grids.
			if (e.Button == MouseButtons.Left)
			{
				int iSelAO = cmbAOUnitNum.SelectedIndex;

				CurrentDatas.SM.Event.AO[iSelAO].Copy(CurrentDatas.CopyEvtAO);
				CurrentDatas.SM.Config.AO[iSelAO].EvtNamesCopy(CurrentDatas.CopyNameAO);

				SetDataGrid();
			}
		}

		//-----------------------------------------------------------------------
		// コピー
		//-----------------------------------------------------------------------
		private void btnCopy_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a left click acts. CopyClear runs first, and a new EvtAO is created only if the
			// copy slot is empty afterwards; the selected unit's event record is then copied into
			// it.
			if (e.Button == MouseButtons.Left)
			{
				int iSelAO = cmbAOUnitNum.SelectedIndex;

				EvtAO ao_Func = CurrentDatas.SM.Event.AO[iSelAO];

				CurrentDatas.CopyClear();

				if (CurrentDatas.CopyEvtAO == null)
				{
					CurrentDatas.CopyEvtAO = new EvtAO();
				}
				CurrentDatas.CopyEvtAO.Copy(ao_Func);

				// CopyNameAO is set to the selected unit's config entry, and paste later copies
				// names from it with EvtNamesCopy.
				CurrentDatas.CopyNameAO = CurrentDatas.SM.Config.AO[iSelAO];

				// Refreshes the paste button, which is now enabled because CopyEvtAO is set.
				DispCopyButton();
			}
		}


		#endregion	コピーペースト
		//-----------------------------------------------------------------------
		// イベント
		//-----------------------------------------------------------------------
		private void exGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Shared by the three combo grids. It always passes the function-key grid's Content
			// header text, whichever grid raised the event.
			EvCom.CellPainting(sender, e, Language.Current.AOEv.get_exGridF((int)EnumGridType.Content).Text);
		}

		/// <summary>
		/// Pairs with exGridFuncKey_CellValueChanged: bNoUpdate keeps any cell writes made by
		/// EvCom.CellLeave from being stored.
		/// </summary>
		private void exGridFuncKey_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			// EvCom.CellLeave receives the stored name for the row being left, taken from the
			// selected unit.
			bNoUpdate = true;
			int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;

			EvCom.CellLeave(sender, e, CurrentDatas.SM.Config.AO[iSwitchNum].get_FuncKeyNames(e.RowIndex));
			bNoUpdate = false;
		}

		/// <summary>
		/// Same as the function-key handler, using the stored channel-key name.
		/// </summary>
		private void exGridChKey_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			bNoUpdate = true;
			int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;

			EvCom.CellLeave(sender, e, CurrentDatas.SM.Config.AO[iSwitchNum].get_CHKeyNames(e.RowIndex));
			bNoUpdate = false;
		}

		/// <summary>
		/// Same as the function-key handler, using the stored control-input name.
		/// </summary>
		private void exGridCntlIn_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			bNoUpdate = true;
			int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;

			EvCom.CellLeave(sender, e, CurrentDatas.SM.Config.AO[iSwitchNum].get_CInNames(e.RowIndex));
			bNoUpdate = false;
		}

		/// <summary>
		/// Pairs with exGridFuncKey_CellLeave. The stored name is copied into a local and passed by
		/// ref; EvCom.CellValueChanged updates the event record and may change the name. The name
		/// is written back to the config only when the change was in the name column.
		/// </summary>
		private void exGridFuncKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (bNoUpdate == false && e.RowIndex >= 0)
			{
				int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;
				SX2000AO ao = CurrentDatas.SM.Config.AO[iSwitchNum];
				string name = ao.get_FuncKeyNames(e.RowIndex);
				EvCom.CellValueChanged(sender, e, m_Func, ref name, CurrentDatas.SM.Event.AO[iSwitchNum].get_Function(e.RowIndex));
				if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
				{
					ao.set_FuncKeyNames(e.RowIndex, name);
				}
			}
		}

		/// <summary>
		/// Same flow for channel keys, using the m_Ch source, get_Channel and the channel-key
		/// names.
		/// </summary>
		private void exGridChKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (bNoUpdate == false && e.RowIndex >= 0)
			{
				int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;
				SX2000AO ao = CurrentDatas.SM.Config.AO[iSwitchNum];
				string name = ao.get_CHKeyNames(e.RowIndex);
				EvCom.CellValueChanged(sender, e, m_Ch, ref name, CurrentDatas.SM.Event.AO[iSwitchNum].get_Channel(e.RowIndex));
				if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
				{
					ao.set_CHKeyNames(e.RowIndex, name);
				}
			}
		}

		/// <summary>
		/// Same flow for control inputs. The event record is fetched through the event entry's
		/// indexer.
		/// </summary>
		private void exGridCntlIn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (bNoUpdate == false && e.RowIndex >= 0)
			{
				int iSwitchNum = this.cmbAOUnitNum.SelectedIndex;
				SX2000AO ao = CurrentDatas.SM.Config.AO[iSwitchNum];
				string name = ao.get_CInNames(e.RowIndex);
				EvCom.CellValueChanged(sender, e, m_Ctrl, ref name, CurrentDatas.SM.Event.AO[iSwitchNum][e.RowIndex]);
				if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
				{
					ao.set_CInNames(e.RowIndex, name);
				}
			}
		}

		/// <summary>
		/// Leaving a name cell in either local-input row rewrites it with the stored name.
		/// bNoUpdate is not raised here, so that write runs the change handler, which stores the
		/// same name again.
		/// </summary>
		private void exGridLocalInput_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			// 1列目⇒name
			if (e.ColumnIndex == (int)EnumGridColumnLocal.KeyName && 0 <= e.RowIndex && e.RowIndex < SX2000DEF.AOLOCALINPUT_MAX)
			{
				int iSelAO = cmbAOUnitNum.SelectedIndex;
				SX2000AO ao = CurrentDatas.SM.Config.AO[iSelAO];

				if (e.RowIndex == (int)EnumAOLocalRow.Row1)	// Name1行目
				{
					exGridLocalInput.Rows[(int)EnumAOLocalRow.Row1].Cells[(int)EnumGridColumnLocal.KeyName].Value = ao.LocalInput1.Name;
				}
				else if (e.RowIndex == (int)EnumAOLocalRow.Row2)	// Name2行目
				{
					exGridLocalInput.Rows[(int)EnumAOLocalRow.Row2].Cells[(int)EnumGridColumnLocal.KeyName].Value = ao.LocalInput2.Name;
				}
			}
		}

	}
}
