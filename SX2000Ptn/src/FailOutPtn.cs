/*
 * Edits the failure output patterns in CurrentDatas.SM.Pattern.FailerOutput, one at a time, with
 * the pattern chosen by the cmbNum index. InitGrid builds seven button grids from the current
 * configuration: SM, system failure items, AI, RM channels per AI, AO, amplifier zones with
 * standby, and speaker lines. It also fills the two combo boxes. DispPatternData then paints every
 * cell yellow or grey from the selected pattern's bits and selects the matching external input and
 * output entries. The grid handlers toggle bits directly in the model and ask for confirmation
 * through ConfirmIfInvalid when a pattern that was valid has become invalid; cmbCin does the same
 * check for the external input, and every one of these handlers finishes with
 * SetFailerOutputEnabled. The shared m_bNoUpdate flag keeps change handlers from writing back
 * values the code sets itself, and InitGrid must run before DispPatternData because it fills
 * m_CinList and m_CoutList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;
using AIConfig = SX2000Data.SX2000AI;

namespace SX2000Ptn
{
	/// <summary>
	/// 故障パターン設定画面
	/// </summary>
	public partial class FailOutPtn : UserControl
	{
		//背景色
		static Color m_ColorON = Color.Yellow;
		/// <summary>
		/// Cells show a bit's state only through ControlBackColor: m_ColorON (yellow, above) for
		/// set bits and this grey for clear ones. Both fields are static, so every instance of the
		/// control shares them.
		/// </summary>
		static Color m_ColorOFF = Color.LightGray;

		/// <summary>
		/// 画面情報更新フラグ
		/// </summary>
		private bool m_bNoUpdate;

		/// <summary>
		/// 外部故障入力リスト
		/// </summary>
		private CtrlInputNo[] m_CinList;

		/// <summary>
		/// 故障出力リスト
		/// </summary>
		private ArrayList m_CoutList;

		/// <summary>
		/// Dispose releases this container only when it has been assigned.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Label lbNumber;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// The selected index is the 0-based pattern number. Handlers use it to index FailerOutput
		/// and pass index + 1 to IsValidFailPtn.
		/// </summary>
		private ExComboBox cmbNum;
		private System.Windows.Forms.Button btnNumUp;
		private System.Windows.Forms.PictureBox picLine;
		private System.Windows.Forms.Button btnNumDown;
		private System.Windows.Forms.Label lbName;
		/// <summary>
		/// InitGrid clears and refills this panel's controls each time it restacks the grids.
		/// </summary>
		private SX2000Ctrl.ExPanel pnlWin;
		/// <summary>
		/// One row with one cell, which holds the pattern's SM switch.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridSM;
		/// <summary>
		/// One row with one column per configured AI. Columns beyond the AI count are hidden.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridAI;
		/// <summary>
		/// Eight columns. Further outputs wrap onto extra rows, and the row headers are painted as
		/// one merged label.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridAO;
		/// <summary>
		/// One row per AI and one column per channel. A cell is live only where a configured RM
		/// connects.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridRM;
		/// <summary>
		/// Holds the external failure input and failure output combos. InitGrid places it below the
		/// last grid.
		/// </summary>
		private System.Windows.Forms.Panel panel6;
		/// <summary>
		/// One row per AO and one column per zone, holding the speaker line zone bits.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridSP;
		/// <summary>
		/// One row per AO, with eight zone columns followed by the standby column.
		/// </summary>
		private SX2000Ctrl.ExGrid exGridAMP;
		private System.Windows.Forms.Label lblCout;
		private System.Windows.Forms.Label lblCin;
		/// <summary>
		/// Items come from the fail list, and selections map by index to m_CoutList.
		/// </summary>
		private SX2000Ctrl.ExComboBox cmbCout;
		/// <summary>
		/// Items are the names from m_CinList, in the same order, so a combo index is also an
		/// m_CinList index.
		/// </summary>
		private SX2000Ctrl.ExComboBox cmbCin;
		/// <summary>
		/// Name of the selected pattern. TextChanged writes each edit into the model unless
		/// m_bNoUpdate is set.
		/// </summary>
		private SX2000Ctrl.ExTextBox tbName;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SM_Data;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn7;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_SP_Zn8;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn7;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Zn8;
		/// <summary>
		/// The code addresses this column as index ZONE_MAX, so that value must equal the count of
		/// zone columns before it (eight).
		/// </summary>
		private SX2000Ctrl.ExGridRoundButtonColumn Column_Amp_Stby;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_7;
		/// <summary>
		/// Loops over AO cells use column i &amp; 7, so they rely on exactly these eight columns.
		/// </summary>
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AO_8;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp7;
		/// <summary>
		/// Loops up to CHANNEL_MAX index these eight columns, so CHANNEL_MAX must not exceed eight.
		/// </summary>
		private SX2000Ctrl.ExGridRoundButtonColumn Column_RM_Inp8;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_1;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_2;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_3;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_4;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_5;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_6;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_7;
		/// <summary>
		/// InitGrid loops over AI_MAX columns, so AI_MAX must not exceed these eight.
		/// </summary>
		private SX2000Ctrl.ExGridRoundButtonColumn Column_AI_8;
		/// <summary>
		/// Copies the selected pattern into CurrentDatas.CopyFailPattern.
		/// </summary>
		private RoundButton btnCopy;
		/// <summary>
		/// Overwrites the selected pattern with CurrentDatas.CopyFailPattern. It is enabled by
		/// DispCopyButton.
		/// </summary>
		private RoundButton btnPast;
		/// <summary>
		/// Row 0 has five columns, and loops up to SYSFAILITEM_MAX index them, so that constant
		/// must not exceed five.
		/// </summary>
		private ExGrid exGridSys;
		private ExGridRoundButtonColumn Column_Sys_1;
		private ExGridRoundButtonColumn Column_Sys_2;
		private ExGridRoundButtonColumn Column_Sys_3;
		private ExGridRoundButtonColumn Column_Sys_4;
		private ExGridRoundButtonColumn Column_Sys_5;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FailOutPtn()
		{
			// The designer controls must exist before SetLang assigns their text and fonts.
			InitializeComponent();		//コントロール初期化
			SetLang();

			//故障番号リスト生成
			cmbNum.Items.Clear();
			// One entry per pattern, FAILOUTPTN_MAX in all.
			for (int i = 0; i < SX2000DEF.FAILOUTPTN_MAX; i++)
			{
				// Entries are 1-based labels: index 0 shows "1" and index 4 shows "5".
				cmbNum.Items.Add(string.Format("{0}", i + 1));
			}

			// The flag must be false here so that later programmatic changes are written back only
			// where the code clears it on purpose.
			m_bNoUpdate = false;
			// The grids and both lookup lists must be ready before the selection below, because
			// setting SelectedIndex fires cmbNum_SelectedIndexChanged. That handler runs
			// DispPatternData, which reads m_CinList and m_CoutList and paints the grid cells.
			InitGrid();

			//連動パターン表示初期値
			cmbNum.SelectedIndex = 0;
			// The copy and paste buttons are hidden, not just disabled, when the data is
			// read-only.
			this.btnPast.Visible = !CurrentDatas.ReadOnly;
			// Visibility is set only here. OnVisibleChanged refreshes only the paste button's
			// Enabled state.
			this.btnCopy.Visible = !CurrentDatas.ReadOnly;
		}

		/// <summary>
		/// 表示順序を先頭にする 
		/// </summary>
		public void ToTop()
		{
			// While hidden, the flag stops the combo and text handlers from writing to the model
			// during the index change. DispPatternData still runs, and OnVisibleChanged rebuilds
			// the screen when it is shown again.
			if (this.Visible == false)
			{
				m_bNoUpdate = true;
			}
			// Assigning the same index that is already selected raises no SelectedIndexChanged, so
			// nothing is repainted in that case.
			cmbNum.SelectedIndex = 0;
			// The flag is restored only in the hidden case, because it was raised only in that
			// case.
			if (this.Visible == false)
			{
				m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// 表示初期化
		/// </summary>
		private void SetLang()
		{
			// Text and fonts are read from Language.Current on every call, so OnVisibleChanged
			// picks up the current language each time the control is shown.
			lblTitle.Text = Language.Current.FailPtn.lbTitle.Text;
			lblTitle.Font = Language.Current.FailPtn.lbTitle.Font;
			lbNumber.Text = Language.Current.FailPtn.lbNumber.Text;
			lbNumber.Font = Language.Current.FailPtn.lbNumber.Font;
			// The combo takes the label's font so the label and its value match.
			cmbNum.Font = Language.Current.FailPtn.lbNumber.Font;
			lbName.Text = Language.Current.FailPtn.lbName.Text;
			lbName.Font = Language.Current.FailPtn.lbName.Font;
			tbName.Font = Language.Current.FailPtn.lbName.Font;
			lblCin.Text = Language.Current.FailPtn.lblCin.Text;
			lblCin.Font = Language.Current.FailPtn.lblCin.Font;
			// The input combo uses the input label's font, in the same way as the number combo.
			cmbCin.Font = Language.Current.FailPtn.lblCin.Font;
			lblCout.Text = Language.Current.FailPtn.lblCout.Text;
			lblCout.Font = Language.Current.FailPtn.lblCout.Font;
			// The output combo uses the output label's font.
			cmbCout.Font = Language.Current.FailPtn.lblCout.Font;

			// The copy and paste captions come from the common strings, not from the FailPtn set.
			btnCopy.Text = Language.Current.Comm.Copy.Text;
			btnCopy.Font = Language.Current.Comm.Copy.Font;
			btnPast.Text = Language.Current.Comm.Paste.Text;
			btnPast.Font = Language.Current.Comm.Paste.Font;
		}

		/// <summary>
		/// 画面初期化処理
		/// </summary>
		private void InitGrid()
		{
			ExGridRoundButtonCell gridCell;
			int CellX, CellY;
			// The read-only state is read once, so every grid built in this pass uses the same
			// value.
			bool bRO = CurrentDatas.ReadOnly;

			//表示の連動パターンを更新
			int Num = cmbNum.SelectedIndex;
			// SelectedIndex is -1 before the constructor selects an entry, so pattern 0 is shown
			// in that case.
			if (Num == -1)
			{
				Num = 0;
			}
			// Num must be within FailerOutput. It is 0 to FAILOUTPTN_MAX - 1 when it comes from
			// cmbNum.
			PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[Num];

			// Assigning tbName.Text fires tbName_TextChanged. The flag stops that handler from
			// writing the same name back into the model.
			m_bNoUpdate = true;		//上書き防止フラグを立てる
			this.tbName.Text = outPtn.Name;		//連動パターン名称
			// tbName is enabled or disabled only here. DispPatternData leaves Enabled unchanged.
			this.tbName.Enabled = !bRO;
			m_bNoUpdate = false;

			//SMのグリッド更新
			exGridSM.Font = Language.Current.FailPtn.get_GridSM(0).Font;
			exGridSM.RowCount = 1;					//行数
			// The SM grid has a fixed size of one 30 px high row.
			exGridSM.Size = new Size(172, 30);
			exGridSM.ReadOnly = bRO;
			exGridSM.Rows[0].HeaderCell.Value = Language.Current.FailPtn.get_GridSM(0).Text;	//ヘッダー名表示
			gridCell = ((ExGridRoundButtonCell)(exGridSM.Rows[0].Cells[0]));						//セルの取得
			gridCell.Text = Language.Current.FailPtn.get_GridSM(1).Text;
			// Each button cell gets the same padding of 2, 2, 2, 1 so the buttons line up across
			// grids.
			gridCell.Style.Padding = new Padding(2, 2, 2, 1);

			//故障出力のグリッド更新
			exGridSys.Font = Language.Current.FailPtn[0].Font;
			exGridSys.RowCount = 1;					//行数
			exGridSys.Size = new Size(602, 30);
			// The row header is 100 px wide here, wider than the 70 px set in the designer.
			exGridSys.RowHeadersWidth = 100;
			exGridSys.ReadOnly = bRO;
			exGridSys.Rows[0].HeaderCell.Value = Language.Current.FailPtn[0].Text;	//ヘッダー名表示
			// Only system failure items enabled in this configuration can be toggled. The others
			// are drawn as disabled buttons, whatever the read-only state.
			EnumSystemFailureBits SysBits = CurrentDatas.SM.GetEnableSystemFailure();
			// Item i's caption is language entry i + 1, because entry 0 is the row header text.
			for (int i = 0; i < SX2000DEF.SYSFAILITEM_MAX; i++)
			{
				gridCell = ((ExGridRoundButtonCell)(exGridSys.Rows[0].Cells[i]));						//セルの取得
				gridCell.Text = Language.Current.FailPtn[i + 1].Text;
				gridCell.Style.Padding = new Padding(2, 2, 2, 1);
				// Item i's enabled state comes from bit i of the configuration mask.
				if (SX2000Data.SystemFailureBits.IsON(SysBits, i))
				{
					// Enabled items follow the read-only state of the data.
					gridCell.ReadOnly = bRO;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
				}
				else
				{
					gridCell.ReadOnly = true;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
				}
			}

			//	Ai時の処理
			CellX = CurrentDatas.SM.Config.AI.Count;
			// The AI grid always has one row; the AI count sets the number of columns.
			exGridAI.RowCount = 1;				//行数
			exGridAI.Font = Language.Current.FailPtn.get_GridAI(0).Font;
			// Each visible input column is 100 px wide, plus 72 px for the row header and border.
			// Three inputs give 3 * 100 + 72 = 372 px.
			exGridAI.Size = new Size(CellX * 100 + 72, 30);
			exGridAI.Rows[0].HeaderCell.Value = Language.Current.FailPtn.get_GridAI(0).Text;	//ヘッダー名表示
			// All AI_MAX columns are visited, so columns left over from a larger configuration are
			// hidden again.
			for (int i = 0; i < SX2000DEF.AI_MAX; ++i)
			{
				gridCell = ((ExGridRoundButtonCell)(exGridAI.Rows[0].Cells[i]));						//セルの取得
				if (i < CellX)
				{
					// The caption is the language prefix followed by the 1-based input number.
					// Index 2 gives prefix + "3".
					gridCell.Text = string.Format("{0}{1}", Language.Current.FailPtn.get_GridAI(1).Text, i + 1);
					gridCell.Style.Padding = new Padding(2, 2, 2, 1);
					exGridAI.Columns[i].Visible = true;
				}
				else
				{
					exGridAI.Columns[i].Visible = false;
				}
			}
			// The grid-level ReadOnly is set after the cells, so it applies to the whole AI grid.
			exGridAI.ReadOnly = bRO;

			//RM時の処理
			CellY = CurrentDatas.SM.Config.RM.Count;
			// CellX still holds the AI count at this point.
			exGridRM.Font = Language.Current.FailPtn.get_GridRM(0).Font;
			// The remote grid has one row per input (CellX still holds the AI count), not one row
			// per remote unit. Each remote is placed by its connection unit and channel.
			exGridRM.RowCount = CellX;			//行数
			// The width is CHANNEL_MAX columns of 100 px plus 72 px. The height is 27 px per row
			// plus 24 px for the column header, so two AI rows give 2 * 27 + 24 = 78 px.
			exGridRM.Size = new Size(SX2000DEF.CHANNEL_MAX * 100 + 72, CellX * 27 + 24);
			exGridRM.RowColHeaderTitle = Language.Current.FailPtn.get_GridRM(0).Text;
			// Row i is labelled with the language prefix and i + 1, matching AI numbering.
			for (int i = 0; i < CellX; ++i)
			{
				//ヘッダー名表示
				exGridRM.Rows[i].HeaderCell.Value = string.Format("{0}{1}", Language.Current.FailPtn.get_GridRM(1).Text, i + 1);
			}
			// Column i is labelled with the channel prefix and i + 1.
			for (int i = 0; i < SX2000DEF.CHANNEL_MAX; ++i)
			{
				exGridRM.Columns[i].HeaderText = string.Format("{0}{1}", Language.Current.FailPtn.get_GridRM(2).Text, i + 1);
			}
			// Every cell starts disabled. Only the cells that a configured remote connects to are
			// re-enabled in the loop below.
			for (int i = 0; i < CellX; i++)
			{
				for (int j = 0; j < SX2000DEF.CHANNEL_MAX; j++)
				{
					gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[i].Cells[j]));						//初期値設定
					gridCell.Style.Padding = new Padding(2, 2, 2, 1);
					gridCell.ReadOnly = true;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
				}
			}
			// Loops over every configured RM. Two RMs at the same unit and channel share one cell,
			// and the later one's name is shown.
			for (int i = 0; i < CellY; ++i)
			{
				RMSeries rmUnit = CurrentDatas.SM.Config.RM[i];
				int ch = rmUnit.Connect.Channel;
				int unit = rmUnit.Connect.UnitNo;
				// Connect.UnitNo selects the row and Connect.Channel selects the column, so UnitNo
				// must be below the AI count and Channel below CHANNEL_MAX.
				gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[unit].Cells[ch]));						//セルの取得
				// The cell caption is the RM's name instead of a numbered label.
				gridCell.Text = rmUnit.Name;					//接続ユニット名を入力
				gridCell.ReadOnly = bRO;
				// PtnGrid mode draws the cell as a normal pattern button.
				gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
			}
			exGridRM.ReadOnly = bRO;

			//	Ao時の処理
			CellX = CurrentDatas.SM.Config.AO.Count;
			// CellX now holds the AO count and is used until the end of InitGrid.
			exGridAO.Font = Language.Current.FailPtn.get_GridAO(0).Font;
			// Outputs are laid out eight per row. The row count is the ceiling of count / 8: 13
			// outputs give 13 >> 3 = 1, plus 1 for the remainder, so 2 rows.
			CellY = CellX >> 3;
			// A remainder adds the last partial row. Eight outputs give 8 >> 3 = 1 with remainder
			// 0, so one row.
			if ((CellX % 8) != 0)
			{
				++CellY;
			}
			// With zero outputs RowCount becomes 0, and the row 0 header assignment below then
			// needs a row that does not exist.
			exGridAO.RowCount = CellY;
			// Each row is 27 px high plus 3 px of border. Two rows give 57 px.
			int gridHeight = CellY * 27 + 3;
			exGridAO.Size = new Size(872, gridHeight);
			// With eight or fewer outputs only the first CellX columns stay visible. With three
			// outputs, columns 0 to 2 are visible.
			for (int i = 0; i < 8; ++i)
			{
				// With more than eight outputs all eight columns stay visible, because later rows
				// use every column.
				exGridAO.Columns[i].Visible = ((i < CellX) || (CellX > 8)) ? true : false;
			}
			if (CellX <= 8)
			{
				// A single partial row is sized like the input grid. Five outputs give 5 * 100 +
				// 72 = 572 px.
				exGridAO.Size = new Size(CellX * 100 + 72, 30);
			}
			else
			{
				// More than eight outputs use the full width, 8 * 100 + 72 = 872 px, and the
				// multi-row height.
				exGridAO.Size = new Size(872, gridHeight);
			}
			// Only row 0 gets header text. exGridAO_CellPainting draws it across all rows.
			exGridAO.Rows[0].HeaderCell.Value = Language.Current.FailPtn.get_GridAO(0).Text;
			// The loop covers every cell of the full rows. With 13 outputs CellMax is 16, and
			// cells 13 to 15 are greyed and made read-only.
			int CellMax = CellY << 3;
			for (int i = 0; i < CellMax; ++i)
			{
				// Output index i maps to row i / 8 and column i % 8. Index 10 gives row 1, column
				// 2.
				int row = i >> 3;
				int col = i & 0x07;
				gridCell = ((ExGridRoundButtonCell)(exGridAO.Rows[row].Cells[col]));						//セルの取得
				// Indexes at or beyond the AO count are padding cells in the last row.
				if (i < CurrentDatas.SM.Config.AO.Count)
				{
					gridCell.Text = string.Format("{0}{1}", Language.Current.FailPtn.get_GridAO(1).Text, i + 1);
					gridCell.Style.Padding = new Padding(2, 2, 2, 1);
					gridCell.ReadOnly = bRO;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
				}
				else
				{
					// Padding cells get a WhiteSmoke background to mark them as unused.
					gridCell.Style.BackColor = Color.WhiteSmoke;
					gridCell.ReadOnly = true;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
				}
			}
			// The grid-level read-only flag is set last, after every cell has been configured.
			exGridAO.ReadOnly = bRO;

			//Amp時の処理
			exGridAMP.Font = Language.Current.FailPtn.get_GridAmp(0).Font;
			// CellX still holds the output count, so the amp grid has one row per output unit.
			exGridAMP.RowCount = CellX;
			// The height is 27 px per row plus 24 px for the column header. Four outputs give 132
			// px. CellY now holds this height, and the speaker line grid below reuses it.
			CellY = CellX * 27 + 24;
			// The width covers eight 100 px zone columns, the 105 px standby column and the 72 px
			// header: 800 + 105 + 72 = 977 px.
			exGridAMP.Size = new Size(977, CellY);
			exGridAMP.RowColHeaderTitle = Language.Current.FailPtn.get_GridAmp(0).Text;
			// Zone column i is labelled with the zone prefix and i + 1.
			for (int i = 0; i < SX2000DEF.ZONE_MAX; ++i)
			{
				exGridAMP.Columns[i].HeaderText = string.Format("{0}{1}", Language.Current.FailPtn.get_GridAmp(2).Text, i + 1);
			}
			// Column 8 follows the eight zone columns and is the standby amplifier column. Its bit
			// index in ZoneStbyBits is ZONE_MAX.
			exGridAMP.Columns[SX2000DEF.ZONE_MAX].HeaderText = Language.Current.FailPtn.get_GridAmp(3).Text;
			// Row i is labelled with the AMP prefix and the 1-based output number.
			for (int i = 0; i < CellX; ++i)
			{
				//ヘッダー名表示
				exGridAMP.Rows[i].HeaderCell.Value = string.Format("{0}{1}", Language.Current.FailPtn.get_GridAmp(1).Text, i + 1);
			}
			// Counts visible amp rows. Zero visible rows hides the grid below.
			int nAmpVis = 0;					//増幅器存在フラグ
			for (int i = 0; i < CellX; ++i)
			{
				// Row i is always output i, even for rows hidden below, so handlers can use the
				// row index as the output index.
				SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
				for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
				{
					gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[i].Cells[j]));						//セルの取得
					gridCell.Style.Padding = new Padding(2, 2, 2, 1);
					// A zone cell is editable only when the zone has an amplifier model and the
					// surveillance setting for that output and zone equals 1.
					if (aoUnit.get_Amplifier(j) != EnumAmpModel.None && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, j) == 1)
					{
						// A live cell shows the output's zone name for that zone.
						gridCell.Text = aoUnit.get_ZoneNames(j);					//ZONE名を入力
						gridCell.ReadOnly = bRO;
						gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
					}
					else
					{
						// Cells without an amplifier model or surveillance setting cannot be
						// pressed.
						gridCell.ReadOnly = true;
						gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
					}
				}
				gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[i].Cells[SX2000DEF.ZONE_MAX]));						//セルの取得
				// The standby caption is prefix, output number, "-" and suffix, so output 0 gives
				// prefix + "1-" + suffix.
				gridCell.Text = string.Format("{0}{1}-{2}", Language.Current.FailPtn.get_GridAmp(4).Text, i + 1, Language.Current.FailPtn.get_GridAmp(5).Text);
				gridCell.Style.Padding = new Padding(2, 2, 2, 1);
				// The standby cell uses index ZONE_MAX for the surveillance lookup, matching its column.
				if (aoUnit.StbyAmplifier != EnumAmpModel.None  && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, SX2000DEF.ZONE_MAX) == 1)
				{
					// Standby cells follow the data's read-only state when a standby amplifier
					// exists and is monitored.
					gridCell.ReadOnly = bRO;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
				}
				else
				{
					gridCell.ReadOnly = true;
					gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
				}
				// Only rows for hybericTypeAMP outputs are shown. Each hidden row removes its 27
				// px from the height set above.
				if (aoUnit.AOClass == EnumAOClass.hybericTypeAMP)
				{
					exGridAMP.Rows[i].Visible = true;
					// Each visible hybericTypeAMP row is counted for the visibility check below.
					++nAmpVis;
				}
				else
				{
					exGridAMP.Rows[i].Visible = false;
					// With three outputs and one of them not hybericTypeAMP, the height falls from
					// 3 * 27 + 24 = 105 px to 78 px.
					exGridAMP.Height = exGridAMP.Height - 27; //Rowの数が変わる際は処理不要
				}
			}
			// The grid-level ReadOnly is applied after every amp cell has been set up.
			exGridAMP.ReadOnly = bRO;

			// With no visible rows the grid is hidden and its height set to 0, so the grids
			// stacked below move up.
			if (nAmpVis == 0)
			{
				exGridAMP.Visible = false;
				exGridAMP.Height = 0;
			}
			else
			{
				// Visible must be set back to true, because an earlier pass may have hidden the
				// grid.
				exGridAMP.Visible = true;
			}

			//SP-Lineの生成
			exGridSP.Font = Language.Current.FailPtn.get_GridSPLine(0).Font;
			// The speaker line grid has one row per AO, like the amp grid.
			exGridSP.RowCount = CellX;
			// CellY here is the amp grid height computed above, not a row count.
			exGridSP.Size = new Size(872, CellY);
			// The corner cell shows speaker line entry 0 as its title.
			exGridSP.RowColHeaderTitle = Language.Current.FailPtn.get_GridSPLine(0).Text;
			// There is no standby column here, so only the ZONE_MAX zone headers are set.
			for (int i = 0; i < SX2000DEF.ZONE_MAX; ++i)
			{
				exGridSP.Columns[i].HeaderText = string.Format("{0}{1}", Language.Current.FailPtn.get_GridSPLine(2).Text, i + 1);
			}
			// Speaker line row i is labelled with the prefix and the 1-based output number.
			for (int i = 0; i < CellX; ++i)
			{
				//ヘッダー名表示
				exGridSP.Rows[i].HeaderCell.Value = string.Format("{0}{1}", Language.Current.FailPtn.get_GridSPLine(1).Text, i + 1);
			}
			// Counts visible speaker line rows. Zero visible rows hides the grid below.
			int nSPLineVis = 0;					//増幅器存在フラグ
			for (int i = 0; i < CellX; ++i)
			{
				// Row i is output i, as in the amp grid.
				SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
				for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
				{
					gridCell = ((ExGridRoundButtonCell)(exGridSP.Rows[i].Cells[j]));						//セルの取得
					gridCell.Style.Padding = new Padding(2, 2, 2, 1);
					// Speaker line cells use the speaker surveillance table instead of the
					// amplifier one, but they use the same amplifier-present rule.
					if (aoUnit.get_Amplifier(j) != EnumAmpModel.None && CurrentDatas.SM.Surveil.get_AOSPInfo(i, j) == 1)
					{
						// A live speaker line cell shows the output's zone name.
						gridCell.Text = aoUnit.get_ZoneNames(j);					//ZONE名を入力
						gridCell.ReadOnly = bRO;
						gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.PtnGrid;
					}
					else
					{
						// Zones that fail the amplifier or surveillance test are drawn as disabled
						// buttons.
						gridCell.ReadOnly = true;
						gridCell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisableButton_Readonly;
					}
				}
				// The same hybericTypeAMP rule as in the amp grid keeps the two grids showing the
				// same outputs.
				if (aoUnit.AOClass == EnumAOClass.hybericTypeAMP)
				{
					exGridSP.Rows[i].Visible = true;
					++nSPLineVis;
				}
				else
				{
					exGridSP.Rows[i].Visible = false;
					// Each hidden row removes 27 px from the starting height in CellY.
					exGridSP.Height = exGridSP.Height - 27; //Rowの数が変わる際は処理不要
				}
			}
			// Grid-level ReadOnly follows the data's read-only state.
			exGridSP.ReadOnly = bRO;

			// No visible speaker line rows means the grid is hidden and takes no space in the
			// stack.
			if (nSPLineVis == 0)
			{
				exGridSP.Visible = false;
				exGridSP.Height = 0;
			}
			else
			{
				exGridSP.Visible = true;
			}

			// The panel is cleared and refilled so the grids are stacked again from their current
			// heights. Each grid sits 10 px below the one above it, and a hidden grid with height
			// 0 leaves only the 10 px gap.
			pnlWin.Controls.Clear();
			// The SM grid is the top-left anchor for the layout below.
			exGridSM.Location = new Point(15, 15);
			// The system failure grid sits on the same row as the SM grid, 98 px to its right.
			exGridSys.Location = new Point(exGridSM.Right + 98, 15);
			// With the SM grid 30 px high, the AI grid starts at 15 + 30 + 10 = 55.
			exGridAI.Location = new Point(15, exGridSM.Location.Y + exGridSM.Height + 10);
			// The RM grid goes below the AI grid, which is always 30 px high.
			exGridRM.Location = new Point(15, exGridAI.Location.Y + exGridAI.Height + 10);
			exGridAO.Location = new Point(15, exGridRM.Location.Y + exGridRM.Height + 10);
			exGridAMP.Location = new Point(15, exGridAO.Location.Y + exGridAO.Height + 10);
			// If the amp grid is hidden with height 0, the speaker line grid starts 10 px below
			// the AO grid.
			exGridSP.Location = new Point(15, exGridAMP.Location.Y + exGridAMP.Height + 10);
			// The combo panel always goes below the last grid.
			panel6.Location = new Point(15, exGridSP.Location.Y + exGridSP.Height + 10);
			// Every control removed by Controls.Clear must be added again here, or it disappears
			// from the screen.
			pnlWin.Controls.Add(panel6);
			pnlWin.Controls.Add(exGridSP);
			pnlWin.Controls.Add(exGridAMP);
			pnlWin.Controls.Add(exGridAO);
			pnlWin.Controls.Add(exGridRM);
			pnlWin.Controls.Add(exGridAI);
			pnlWin.Controls.Add(exGridSys);
			pnlWin.Controls.Add(exGridSM);
			// The grids are invalidated so that their new sizes and cell states are drawn.
			exGridSM.Invalidate();
			exGridSys.Invalidate();
			exGridAI.Invalidate();
			exGridRM.Invalidate();
			exGridAO.Invalidate();
			exGridAMP.Invalidate();
			exGridSP.Invalidate();

			//故障出力の生成
			m_bNoUpdate = true;
			// A new list is taken each pass, so inputs added or removed elsewhere are reflected
			// here.
			m_CinList = CurrentDatas.SM.GetExFailInputList();			//外部故障入力リスト取得
			// Old items are removed before the current list is added.
			this.cmbCin.Items.Clear();
			for (int i = 0; i < m_CinList.Length; i++)
			{
				// Adding names in array order keeps combo index i equal to m_CinList index i.
				this.cmbCin.Items.Add(m_CinList[i].Name);				//外部故障入力リスト登録
			}
			// Index 0 requires the input list to hold at least one entry. On an empty combo this
			// assignment throws.
			cmbCin.SelectedIndex = 0;

			// m_CoutList is used to map a combo index to an output number. The combo is filled
			// from the fail list, so the two lists must have the same length and order for that
			// mapping to hold.
			m_CoutList = CurrentDatas.SM.GetValidCtrlPtnArrayList(true, EnumListType.normal);	//故障出力リスト取得
			// The output combo is cleared before it is refilled.
			this.cmbCout.Items.Clear();
			// The combo shows the fail-type list, while m_CoutList above holds the normal-type
			// list used for numbers.
			this.cmbCout.Items.AddRange(CurrentDatas.SM.GetValidCtrlPtnArrayList(true, EnumListType.fail).ToArray());												//故障出力リスト登録
			// The output list must also be non-empty for index 0 to be valid.
			cmbCout.SelectedIndex = 0;
			// The flag is lowered only after both combos are set. Otherwise their handlers would
			// write entry 0's values into the current pattern.
			m_bNoUpdate = false;
		}

		/// <summary>
		/// パターンデータ表示
		/// </summary>
		private void DispPatternData()
		{
			// Paints the model's current bits onto grids that InitGrid has already shaped.
			ExGridRoundButtonCell gridCell;
			// The selected index picks the pattern and is also used for the validity check at the
			// end.
			int selectedIndex = cmbNum.SelectedIndex;
			// The caller must ensure an entry is selected. An index of -1 would throw here.
			PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];

			// Loading the name with the flag raised keeps tbName_TextChanged from writing it back.
			m_bNoUpdate = true;
			this.tbName.Text = outPtn.Name;		//連動パターン名称
			m_bNoUpdate = false;
			
			//SMのデータ更新
			gridCell = ((ExGridRoundButtonCell)(exGridSM.Rows[0].Cells[0]));
			// The single SM cell is yellow when the switch is ON and grey otherwise.
			if (outPtn.SM == EnumSwitch.ON)
			{
				gridCell.ControlBackColor = m_ColorON;
			}
			else
			{
				gridCell.ControlBackColor = m_ColorOFF;
			}

			//故障出力のデータ更新
			for (int i = 0; i < SX2000DEF.SYSFAILITEM_MAX; i++)
			{
				// Row 0, cell i matches system failure item i.
				gridCell = ((ExGridRoundButtonCell)(exGridSys.Rows[0].Cells[i]));
				// Only colours are set here. Whether a cell is enabled was decided in InitGrid
				// from the configuration.
				if (SX2000Data.SystemFailureBits.IsON(outPtn.SystemFailure, i))
				{
					// Set items are painted with the ON colour.
					gridCell.ControlBackColor = m_ColorON;
				}
				else
				{
					gridCell.ControlBackColor = m_ColorOFF;
				}
				
			}

			//AIのデータ更新
			int DataCount = CurrentDatas.SM.Config.AI.Count;
			// Only configured AI columns are coloured. Hidden columns keep whatever colour they
			// had.
			for (int i = 0; i < DataCount; ++i)
			{
				gridCell = ((ExGridRoundButtonCell)(exGridAI.Rows[0].Cells[i]));
				// Column i shows AI switch i.
				if (outPtn.get_AI(i) == EnumSwitch.ON)
				{
					gridCell.ControlBackColor = m_ColorON;
				}
				else
				{
					gridCell.ControlBackColor = m_ColorOFF;
				}
			}

			//RMのデータ更新
			for (int i = 0; i < CurrentDatas.SM.Config.RM.Count; ++i)
			{
				// Each RM's connection gives the cell position, as in InitGrid.
				ConnectUnit cu = CurrentDatas.SM.Config.RM[i].Connect;
				// The channel index is the grid column.
				int k = cu.Channel;
				// The unit number is the grid row and the index passed to get_RM.
				int j = cu.UnitNo;
				// The remote state is stored per row as a channel bit mask. For a remote at unit
				// 1, channel 3, bit 3 of get_RM(1) decides the colour.
				gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[j].Cells[k]));
				// The cell is ON when the RM's channel bit is set in its row's mask.
				if (ChannelBits.IsON(outPtn.get_RM(j), k))
				{
					gridCell.ControlBackColor = m_ColorON;
				}
				else
				{
					gridCell.ControlBackColor = m_ColorOFF;
				}
			}

			//AOのデータ更新
			DataCount = CurrentDatas.SM.Config.AO.Count;
			// DataCount now holds the AO count, and the amp and speaker line loops below reuse it.
			for (int i = 0; i < DataCount; ++i)
			{
				// Output i is at row i >> 3 and column i & 7, the same mapping InitGrid uses.
				int row = i >> 3;
				int col = i & 0x07;
				gridCell = ((ExGridRoundButtonCell)(exGridAO.Rows[row].Cells[col]));
				// The cell is ON when the output switch is ON.
				if (outPtn.get_AO(i) == EnumSwitch.ON)
				{
					gridCell.ControlBackColor = m_ColorON;
				}
				else
				{
					gridCell.ControlBackColor = m_ColorOFF;
				}
			}

			//AMPのデータ更新
			for (int i = 0; i < DataCount; ++i)
			{
				// This loop also covers outputs whose amp rows are hidden.
				SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
				// j is declared outside the loop, but only the loop uses it.
				int j;
				// The loop runs one index past the zones so that the standby column at index
				// ZONE_MAX is coloured even when no zone amplifier exists.
				for (j = 0; j < SX2000DEF.ZONE_MAX + 1; j++)
				{
					// Zones without an amplifier model are skipped and keep their current colour.
					// The standby cell is always painted.
					if (j == SX2000DEF.ZONE_MAX || aoUnit.get_Amplifier(j) != EnumAmpModel.None)
					{
						gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[i].Cells[j]));
						// Bits 0 to ZONE_MAX - 1 are zones and bit ZONE_MAX is standby, all in the
						// same mask.
						if (ZoneStbyBits.IsON(outPtn.get_Amp(i), j))
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
					}
				}
			}

			//SP-Lineのデータ更新
			for (int i = 0; i < DataCount; ++i)
			{
				// The speaker line bits are read through the pattern's indexer, one mask per
				// output.
				SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
				// There is no standby index, so only ZONE_MAX cells are painted.
				for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
				{
					// Only the amplifier-model test is applied here. A cell that InitGrid disabled
					// for surveillance is still coloured from its bit.
					if (aoUnit.get_Amplifier(j) != EnumAmpModel.None)
					{
						gridCell = ((ExGridRoundButtonCell)(exGridSP.Rows[i].Cells[j]));
						// outPtn[i] is output i's zone mask. Bit j decides zone j's colour.
						if (ZoneBits.IsON(outPtn[i], j))
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
					}
				}
			}

			// Redraws every grid once all cell colours are set.
			exGridSM.Invalidate();
			exGridSys.Invalidate();
			exGridAI.Invalidate();
			exGridRM.Invalidate();
			exGridAO.Invalidate();
			exGridAMP.Invalidate();
			exGridSP.Invalidate();

			//故障出力の初期値更新
			m_bNoUpdate = true;
			// Defaults to entry 0 when no input matches.
			int nSelect = 0;
			// If more than one entry matches, the last one wins. If none matches, the first entry
			// is selected.
			for (int i = 0; i < m_CinList.Length; i++)
			{
				// An entry matches only when kind, unit and number all agree with the pattern.
				if (m_CinList[i].Kind == outPtn.ExtInKind && m_CinList[i].UnitNo == outPtn.ExtInUnit && m_CinList[i].No == outPtn.ExtInNo)
				{
					nSelect = i;
				}
			}

			// The flag raised above keeps cmbCin_SelectedIndexChanged from writing this selection
			// back.
			cmbCin.SelectedIndex = nSelect;				//外部故障入力
			// The input combo can be changed only when the data is not read-only.
			this.cmbCin.Enabled = !CurrentDatas.ReadOnly;

			// nSelect is reused for the output search.
			nSelect = 0;
			// The output list is searched by output number only.
			for (int i = 0; i < m_CoutList.Count; i++)
			{
				// Every item in m_CoutList must be a PtnCtrlOutput, or this cast throws.
				if (((PtnCtrlOutput)m_CoutList[i]).No == outPtn.OutNo)
				{
					nSelect = i;
				}
			}
			// nSelect is also 0 when no output matched, so the stored output number is reset to 0
			// to agree with the first combo entry.
			if (0 == nSelect)
			{
				// This branch also runs when the match is at index 0, so the stored number becomes
				// 0 in that case as well.
				outPtn.OutNo = 0;
			}
			// The output selection is set with the flag still raised, so cmbCout's handler skips
			// it.
			cmbCout.SelectedIndex = nSelect;		//故障出力
			// The flag is lowered before SetFailerOutputEnabled, which changes only Enabled
			// states.
			m_bNoUpdate = false;

			// The output combo's enabled state is decided after the pattern is loaded, from its
			// current validity.
			SetFailerOutputEnabled();
		}

		/// <summary>
		/// 故障出力の有効/無効を設定する。
		/// </summary>
		private void SetFailerOutputEnabled()
		{
			// Read-only data always disables the output combo, before any validity check.
			if (CurrentDatas.ReadOnly)
			{
				cmbCout.Enabled = false;
				return;
			}
			// The selected pattern index is converted to a 1-based number below.
			int selectedIndex = this.cmbNum.SelectedIndex;

			// Pattern numbers passed to IsValidFailPtn are 1-based, so the combo index is offset
			// by one.
			bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
			// An invalid pattern cannot choose a failure output. The combo becomes usable again
			// once the pattern is valid.
			cmbCout.Enabled = bValid;
		}

		/// <summary>
		/// パターンの更新
		/// </summary>
		/// <returns>有効（成功）ならtrue。無効でユーザーが中止したらfalse</returns>
		private bool ConfirmIfInvalid()
		{
			// 無効なパターン確認
			int No = this.cmbNum.SelectedIndex;
			// The user is asked only when the pattern is invalid after the edit. Returning false
			// tells the caller to undo its change.
			bool bValid = CurrentDatas.SM.IsValidFailPtn(No + 1);
			// Valid patterns return true at once, without a prompt.
			if (bValid == false)
			{
				// The dialog uses message 13 with Yes and No. Only No cancels the edit.
				if (MessageBox.Show(Language.Current.Msg[13].Text, Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return false;
				}
			}
			// True means the pattern is valid or the user chose Yes.
			return true;
		}

		/// <summary>
		/// コピーボタン表示更新
		/// </summary>
		private void DispCopyButton()
		{
			// Paste stays disabled until something has been copied, because btnPast_MouseClick
			// copies from CopyFailPattern without a null check.
			if (CurrentDatas.CopyFailPattern == null)
			{
				// Paste cannot be clicked while the copy store is empty.
				this.btnPast.Enabled = false;
				// Grey text also shows the disabled state on the round button.
				this.btnPast.ForeColor = Color.DarkGray;
			}
			else
			{
				// Once a pattern has been copied, paste is available on every pattern.
				this.btnPast.Enabled = true;
				// The normal control text colour is restored.
				this.btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
			}
		}
		#region イベント処理

		/// <summary>
		/// 画面の表示変更
		/// </summary>
		/// <param name="e"></param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The whole screen is rebuilt each time it is shown, so configuration changes made on
			// other screens appear here.
			if (this.Visible)
			{
				// Order matters: InitGrid fills the lookup lists and shapes the cells before
				// DispPatternData reads and paints them.
				SetLang();
				InitGrid();
				DispPatternData();
				// The paste button is refreshed because a copy may have been made while the
				// control was hidden.
				DispCopyButton();
			}
			// The base call raises VisibleChanged after the screen has been rebuilt.
			base.OnVisibleChanged(e);
		}

		#region 画面操作

		/// <summary>
		/// 故障番号コンボボックス変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs for user changes and programmatic changes alike, including those made by the
			// arrow buttons and ToTop.
			DispPatternData();
		}

		/// <summary>
		/// 故障番号↓ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNumDown_Click(object sender, EventArgs e)
		{
			// Stops at index 0, so the down button never produces -1.
			if (cmbNum.SelectedIndex > 0)
			{
				// Changing the index fires cmbNum_SelectedIndexChanged, which repaints the new
				// pattern.
				cmbNum.SelectedIndex = cmbNum.SelectedIndex - 1;
			}
		}

		/// <summary>
		/// 故障番号↑ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNumUp_Click(object sender, EventArgs e)
		{
			// The upper bound is FAILOUTPTN_MAX - 1, the last index added in the constructor.
			if (cmbNum.SelectedIndex + 1 < SX2000DEF.FAILOUTPTN_MAX)
			{
				// Steps forward by one. Pattern 1 (index 0) becomes pattern 2 (index 1).
				cmbNum.SelectedIndex = cmbNum.SelectedIndex + 1;
			}
		}

		/// <summary>
		/// コメント入力変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbName_TextChanged(object sender, EventArgs e)
		{
			// This runs only for user typing. Programmatic updates set m_bNoUpdate first.
			if (!m_bNoUpdate)
			{
				// The current selection decides which pattern receives the name.
				int nGroup = cmbNum.SelectedIndex;
				// Every keystroke is stored at once. tbName_Leave later reloads the box from the
				// model.
				CurrentDatas.SM.Pattern.FailerOutput[nGroup].Name = this.tbName.Text;
			}
		}

		/// <summary>
		/// グリッドをボタンとして使用したときのみ送られる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void exGridRM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Events raised before any pattern is selected are ignored.
			if (cmbNum.SelectedIndex != -1)
			{
				// Header cells report -1 and are handled by exGridRM_CellMouseClick instead.
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					ExGridRoundButtonCell gridCell;
					int nRow, nCol;

					int selectedIndex = cmbNum.SelectedIndex;
					// The pattern is changed in place through this reference.
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle. The confirmation below is shown only
					// for patterns that were valid before this edit.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					// The row is the AI index.
					nRow = e.RowIndex;									//Grid縦
					// The column is the channel index.
					nCol = e.ColumnIndex;									//Grid横

					// The grid row is used as the AI index and the column as the channel. Only
					// ECG, CNSPO2SING and XRSPO2SING units toggle the bit.
					IUnitData unitData = CurrentDatas.SM.Config.AI[nRow].get_Units(nCol, 0);
					// A missing unit at this position leaves the bits unchanged, but the
					// confirmation and enable steps below still run.
					if(unitData != null)
					{
						// Only these three unit codes can be toggled from a single cell.
						if (unitData.Code == EnumUnit.ECG ||
							unitData.Code == EnumUnit.CNSPO2SING ||
							unitData.Code == EnumUnit.XRSPO2SING)
						{
							// The channel bit is flipped: set bits are cleared and clear bits are
							// set.
							if (ChannelBits.IsON(outPtn.get_RM(nRow), nCol))
							{
								outPtn.set_RM(nRow, ChannelBits.OFF(outPtn.get_RM(nRow), nCol));
							}
							else
							{
								outPtn.set_RM(nRow, ChannelBits.ON(outPtn.get_RM(nRow), nCol));
							}
							// The clicked cell is repainted from the bit's new state.
							gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[nRow].Cells[nCol]));				//セルの取得
							if (ChannelBits.IsON(outPtn.get_RM(nRow), nCol))
							{
								gridCell.ControlBackColor = m_ColorON;
							}
							else
							{
								gridCell.ControlBackColor = m_ColorOFF;
							}
						}
					}
					if (bValid)
					{
						// If the user declines, the bit is forced ON and the cell painted ON,
						// whatever its state was before the click.
						if (ConfirmIfInvalid() == false)
						{
							outPtn.set_RM(nRow, ChannelBits.ON(outPtn.get_RM(nRow), nCol));
							gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[nRow].Cells[nCol]));
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed, because the edit may have
					// changed validity.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// Toggles one amp zone bit or the standby bit when a cell button is pressed. It follows
		/// the same steps as exGridRM_CellValueChanged.
		/// </summary>
		private void exGridAMP_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Nothing happens until a pattern is selected.
			if (cmbNum.SelectedIndex != -1)
			{
				// Header clicks are handled by exGridAMP_CellMouseClick.
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					ExGridRoundButtonCell gridCell;
					int nRow, nCol;

					int selectedIndex = cmbNum.SelectedIndex;
					// The selected pattern is edited in place.
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle, as in the other single-cell
					// handlers.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					nRow = e.RowIndex;						//Grid縦
					nCol = e.ColumnIndex;						//Grid横

					// The row index is the output index, because amp rows are one per output even
					// when hidden.
					SX2000AO aoUnit = CurrentDatas.SM.Config.AO[nRow];
					// Column ZONE_MAX is the standby cell and is toggled without an
					// amplifier-model check.
					if (nCol == SX2000DEF.ZONE_MAX || aoUnit.get_Amplifier(nCol) != EnumAmpModel.None)
					{
						// Flips bit nCol of the output's mask. Clicking standby on output 2 flips
						// bit ZONE_MAX of get_Amp(2).
						if (ZoneStbyBits.IsON(outPtn.get_Amp(nRow), nCol))
						{
							outPtn.set_Amp(nRow, ZoneStbyBits.OFF(outPtn.get_Amp(nRow), nCol));
						}
						else
						{
							outPtn.set_Amp(nRow, ZoneStbyBits.ON(outPtn.get_Amp(nRow), nCol));
						}

						// The cell is repainted from the stored bit, not from the click.
						gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[e.RowIndex].Cells[e.ColumnIndex]));	//セルの取得
						// The colour follows the bit's state after the flip.
						if (ZoneStbyBits.IsON(outPtn.get_Amp(nRow), nCol))
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
					}
					if (bValid)
					{
						// A declined confirmation forces the bit ON rather than restoring the
						// value captured before the toggle.
						if (ConfirmIfInvalid() == false)
						{
							outPtn.set_Amp(nRow, ZoneStbyBits.ON(outPtn.get_Amp(nRow), nCol));
							gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[e.RowIndex].Cells[e.ColumnIndex]));	//セルの取得
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed after the edit.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// Toggles one speaker line zone bit when a cell button is pressed. It follows the same
		/// steps as the amp handler, but has no standby column.
		/// </summary>
		private void exGridSP_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Events before a pattern is selected are ignored.
			if (cmbNum.SelectedIndex != -1)
			{
				// Header cells are handled by exGridSP_CellMouseClick.
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					ExGridRoundButtonCell gridCell;
					int nRow, nCol;

					int selectedIndex = cmbNum.SelectedIndex;
					// The selected pattern is edited in place.
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					nRow = e.RowIndex;						//Grid縦
					nCol = e.ColumnIndex;						//Grid横

					// Zones without an amplifier are ignored, but the validity prompt below still
					// runs.
					if (CurrentDatas.SM.Config.AO[nRow].get_Amplifier(nCol) != EnumAmpModel.None)
					{
						// The pattern's indexer gives output nRow's zone mask. Zone nCol's bit is
						// flipped.
						if (ZoneBits.IsON(outPtn[nRow], nCol))
						{
							outPtn[nRow] = ZoneBits.OFF(outPtn[nRow], nCol);
						}
						else
						{
							outPtn[nRow] = ZoneBits.ON(outPtn[nRow], nCol);
						}

						// The clicked cell is repainted from the stored mask.
						gridCell = ((ExGridRoundButtonCell)(exGridSP.Rows[e.RowIndex].Cells[e.ColumnIndex]));	//セルの取得
						// The colour follows the bit's state after the flip.
						if (ZoneBits.IsON(outPtn[nRow], nCol))
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
					}
					if (bValid)
					{
						// Declining leaves zone nCol set.
						if (ConfirmIfInvalid() == false)
						{
							// Declining forces the zone bit ON and paints the cell ON.
							outPtn[nRow] = ZoneBits.ON(outPtn[nRow], nCol);
							gridCell = ((ExGridRoundButtonCell)(exGridSP.Rows[e.RowIndex].Cells[e.ColumnIndex]));	//セルの取得
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed after the edit.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// 外部故障入力選択変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbCin_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Programmatic selections made with the flag raised are not written to the model.
			if (!m_bNoUpdate)
			{
				// The current pattern index is taken from cmbNum.
				int selectedIndex = cmbNum.SelectedIndex;
				PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
				// The clone keeps the previous external input so it can be restored if the user
				// declines the confirmation.
				PtnFailerOutput bkUpData = outPtn.Clone();

				// Validity before the change decides whether the user is asked below.
				bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

				// The combo index also indexes m_CinList, because both are filled in the same
				// order.
				CtrlInputNo selectedData = m_CinList[cmbCin.SelectedIndex];					//選択肢
				// All three fields are written, so the pattern refers to exactly the selected
				// entry.
				outPtn.ExtInKind = selectedData.Kind;
				outPtn.ExtInUnit = selectedData.UnitNo;
				outPtn.ExtInNo = selectedData.No;
				// A pattern that was already invalid is changed without a prompt.
				if (bValid)
				{
					// Declining restores the previous input and then reselects it in the combo.
					if (ConfirmIfInvalid() == false)
					{
						// The three fields are restored from the backup taken before the change.
						outPtn.ExtInKind = bkUpData.ExtInKind;
						outPtn.ExtInUnit = bkUpData.ExtInUnit;
						outPtn.ExtInNo = bkUpData.ExtInNo;
						int i;
						// The search finds the entry for the restored values. If none matches, the
						// combo keeps the declined selection.
						for (i = 0; i < m_CinList.Length; i++)
						{
							if (m_CinList[i].Kind == outPtn.ExtInKind &&
								m_CinList[i].UnitNo == outPtn.ExtInUnit &&
								m_CinList[i].No == outPtn.ExtInNo)
							{
								// Reselecting the old entry would otherwise re-enter this handler
								// and write the same values again.
								m_bNoUpdate = true;
								cmbCin.SelectedIndex = i;
								m_bNoUpdate = false;
								// The search stops at the first match, whereas DispPatternData
								// keeps the last one.
								break;
							}
						}
					}
				}
				// The output combo's enabled state is recomputed after the change.
				SetFailerOutputEnabled();
			}
		}

		/// <summary>
		/// Stores the chosen output number in the pattern. No validity prompt is shown.
		/// </summary>
		private void cmbCout_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selections made while the flag is raised are not stored.
			if (!m_bNoUpdate)												//画面の更新中はパスする
			{
				// The selected pattern receives the output number.
				int selectedIndex = cmbNum.SelectedIndex;
				// The pattern is edited in place.
				PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
				// This relies on m_CoutList and the combo items sharing indices.
				PtnCtrlOutput ctrlPtn = (PtnCtrlOutput)this.m_CoutList[cmbCout.SelectedIndex];
				// The number is narrowed to short for OutNo. An entry with No 12 stores 12.
				outPtn.OutNo = (short)ctrlPtn.No;
			}
		}

		/// <summary>
		/// AOのセルの描画イベント
		/// </summary>
		private void exGridAO_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Only the row header column is painted here. The code merges every row header into
			// one rectangle showing row 0's header text, so multi-row output grids show a single
			// label.
			if (e.ColumnIndex == -1)
			{
				// The merged header rectangle is built up below.
				Rectangle borderRect = new Rectangle();
				// Starts from row 0's header rectangle in the header column.
				borderRect = exGridAO.GetCellDisplayRectangle(e.ColumnIndex, 0, false);
				// Adds each later row's height. Two 27 px rows give one 54 px rectangle.
				for (int i = 1; i < exGridAO.RowCount; i++)
				{
					Rectangle rect = exGridAO.GetCellDisplayRectangle(e.ColumnIndex, i, false);
					borderRect.Height += rect.Height;
				}
				// Row 0's header text is drawn for the whole column. A value that is not a string
				// gives null.
				string header = exGridAO.Rows[0].HeaderCell.Value as string;

				// The fill colour comes from the header cell style passed in with the event.
				Brush cellBrush = new SolidBrush(e.CellStyle.BackColor);
				// The border uses the style's text colour.
				Pen borderPen = new Pen(e.CellStyle.ForeColor);

				// The rectangle is filled first, so the text and border are drawn over it.
				e.Graphics.FillRectangle(cellBrush, borderRect);
				// The label is drawn once, inside the merged rectangle.
				ExGridCellRendar.DrawText(e.Graphics, header, borderRect, e.State, e.CellStyle);
				// The border is shifted up and narrowed by 1 px so it lines up with the grid lines
				// of the neighbouring cells.
				borderRect.Y -= 1;
				borderRect.Width -= 1;
				// The border is drawn after the 1 px adjustment.
				e.Graphics.DrawRectangle(borderPen, borderRect);

				// Setting Handled stops the default painting from drawing separate headers over
				// the merged one.
				e.Handled = true;
			}
		}

		/// <summary>
		/// SMのMouseイベント
		/// </summary>
		private void exGridSM_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				// The corner header shows a cross, a column header a down arrow, and a row header
				// a right arrow, marking the cells that toggle a whole grid, column or row.
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					// The corner cell selects the whole grid.
					exGridSM.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					// A column header selects one column.
					exGridSM.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					// A row header selects one row.
					exGridSM.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		private void exGridSM_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// The default cursor is restored on every leave, whatever the read-only state.
			exGridSM.Cursor = Cursors.Default;
		}

		/// <summary>
		/// AIのMouseイベント
		/// </summary>
		private void exGridAI_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// Only header clicks act. Clicks on a single cell are handled through
				// CellValueChanged.
				if (e.ColumnIndex == -1 || e.RowIndex == -1)
				{
					// The AI grid has one row, so every header click here affects all inputs.
					ExGridRoundButtonCell gridCell;
					// Only configured inputs take part.
					int Count = CurrentDatas.SM.Config.AI.Count;
					// Starts true and becomes false at the first input that is OFF.
					bool bAllOn = true;
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The clone is taken before any change so that a declined edit can be undone
					// in full.
					PtnFailerOutput backup = outPtn.Clone();
					// Validity before the change decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
					// bAllOn stays true only when every input is ON. In that case the click clears
					// all inputs; otherwise it sets all of them.
					for (int j = 0; j < Count; ++j)
					{
						// Any OFF input means the click sets all inputs ON.
						if (outPtn.get_AI(j) == EnumSwitch.OFF)
						{
							bAllOn = false;
						}
					}
					// Applies one state to every input. Three inputs with one OFF become all ON.
					for (int j = 0; j < Count; ++j)
					{
						if (bAllOn == true)									//全てONならOFFに
						{
							outPtn.set_AI(j, EnumSwitch.OFF);				//全てチェックされているのでOFFに
						}
						else
						{
							outPtn.set_AI(j, EnumSwitch.ON);				//全てONにする
						}
					}
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// The clone taken before the change is copied back, so a declined
							// confirmation restores every field.
							outPtn.Copy(backup);
						}
					}
					// Cells are repainted from the model, so a restored backup shows the old
					// state.
					for (int j = 0; j < Count; ++j)
					{
						//Gridのカラー変更
						gridCell = ((ExGridRoundButtonCell)(exGridAI.Rows[0].Cells[j]));				//セルの取得
						if (outPtn.get_AI(j) == EnumSwitch.ON)
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
						// InvalidateCell takes the column first, then the row.
						exGridAI.InvalidateCell(j, 0);
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// AIのMouseイベント
		/// </summary>
		private void exGridAI_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridAI.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridAI.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridAI.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}
		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridAI_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridAI.Cursor = Cursors.Default;
		}

		/// <summary>
		/// RMのMouseイベント
		/// </summary>
		private void exGridRM_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// Only header and corner clicks act. Single cells go through
				// exGridRM_CellValueChanged.
				if (e.ColumnIndex == -1 || e.RowIndex == -1)
				{
					ExGridRoundButtonCell gridCell;
					// The RM grid has one row per AI, so the AI count bounds the rows.
					int Count = CurrentDatas.SM.Config.AI.Count;
					// Starts true and becomes false at the first eligible selected cell that is
					// OFF.
					bool bAllOn = true;
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The clone allows the whole edit to be undone if the user declines.
					PtnFailerOutput backup = outPtn.Clone();
					// Validity before the change decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
					// Visits every cell and acts only on those selected by the header clicked.
					for (int i = 0; i < Count; i++)
					{
						for (int j = 0; j < SX2000DEF.CHANNEL_MAX; j++)
						{
							// The corner selects every cell, a row header selects one AI row, and
							// a column header selects one channel column.
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && j == e.ColumnIndex))
							{
								// The unit at this AI and channel decides whether the cell counts.
								IUnitData unitData = CurrentDatas.SM.Config.AI[i].get_Units(j, 0);
								// Unlike the single-cell handler, a unit must also be enabled to
								// count.
								if (unitData != null && unitData.Enabled)
								{
									if (unitData.Code == EnumUnit.ECG ||
										unitData.Code == EnumUnit.CNSPO2SING ||
										unitData.Code == EnumUnit.XRSPO2SING)
									{
										// A bit counts as OFF when clearing it leaves the mask
										// unchanged.
										if (outPtn.get_RM(i) == ChannelBits.OFF(outPtn.get_RM(i), j))
										{
											// Any eligible OFF cell means the click turns the
											// selection ON.
											bAllOn = false;
										}
									}
								}
							}
						}
					}
					// The second pass applies one state to every selected cell.
					for (int i = 0; i < Count; i++)
					{
						for (int j = 0; j < SX2000DEF.CHANNEL_MAX; j++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && j == e.ColumnIndex))
							{
								// Eligibility is checked again per cell, with the same rules as
								// the first pass.
								IUnitData unitData = CurrentDatas.SM.Config.AI[i].get_Units(j, 0);
								// Cells with no unit, a disabled unit or another unit code stay
								// ineligible.
								bool bEligible = false;
								if (unitData != null && unitData.Enabled)
								{
									if (unitData.Code == EnumUnit.ECG ||
										unitData.Code == EnumUnit.CNSPO2SING ||
										unitData.Code == EnumUnit.XRSPO2SING)
									{
										bEligible = true;
									}
								}
								// Only eligible units are set ON. Every other selected cell is
								// cleared, even when bits are being turned ON.
								if (bAllOn == false && bEligible)
								{
									// Eligible cells are set when the selection was not all ON.
									outPtn.set_RM(i, ChannelBits.ON(outPtn.get_RM(i), j));
								}
								else
								{
									// All ON means every selected bit is cleared. Ineligible
									// selected bits are also cleared in either case.
									outPtn.set_RM(i, ChannelBits.OFF(outPtn.get_RM(i), j));
								}
							}
						}
					}
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining restores every field from the clone.
							outPtn.Copy(backup);
						}
					}
					// Only the selected cells are repainted.
					for (int i = 0; i < Count; i++)
					{
						for (int j = 0; j < SX2000DEF.CHANNEL_MAX; j++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && j == e.ColumnIndex))
							{
								//Gridのカラー変更
								gridCell = ((ExGridRoundButtonCell)(exGridRM.Rows[i].Cells[j]));				//セルの取得
								// A bit counts as ON when setting it leaves the mask unchanged.
								if (outPtn.get_RM(i) == ChannelBits.ON(outPtn.get_RM(i), j))
								{
									// Set bits are painted with the ON colour.
									gridCell.ControlBackColor = m_ColorON;
								}
								else
								{
									gridCell.ControlBackColor = m_ColorOFF;
								}
								// The column comes first, then the row.
								exGridRM.InvalidateCell(j, i);
							}
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// RMのMouseイベント
		/// </summary>
		private void exGridRM_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridRM.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridRM.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridRM.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}
		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridRM_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridRM.Cursor = Cursors.Default;
		}

		/// <summary>
		/// AOのMouseイベント
		/// </summary>
		private void exGridAO_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// Any click in the row header column toggles all outputs, because the merged
				// header covers every row.
				if (e.ColumnIndex == -1)
				{
					// Only configured outputs are toggled. Padding cells are never touched.
					int CountH = CurrentDatas.SM.Config.AO.Count;
					// Starts true and becomes false at the first output that is not ON.
					bool bAllOn = true;
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The clone allows a declined edit to be undone.
					PtnFailerOutput backup = outPtn.Clone();
					// Validity before the change decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					for (int i = 0; i < CountH; i++)
					{
						// Any output that is not ON means the click sets all outputs ON.
						if (outPtn.get_AO(i) != EnumSwitch.ON)
						{
							bAllOn = false;
						}
					}
					// Applies one state to every output.
					for (int i = 0; i < CountH; i++)
					{
						if (bAllOn == true)																//全てONならOFFに
						{
							outPtn.set_AO(i, EnumSwitch.OFF);
						}
						else
						{
							outPtn.set_AO(i, EnumSwitch.ON);
						}
					}

					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining restores the whole pattern from the clone.
							outPtn.Copy(backup);
						}
					}
					// Each output's cell is repainted through the row = i >> 3, column = i & 7
					// mapping.
					for (int i = 0; i < CountH; ++i)
					{
						//Gridのカラー変更
						ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridAO.Rows[i >> 3].Cells[i & 0x07]));				//セルの取得
						// The colour is taken from the model after any restore.
						if (outPtn.get_AO(i) == EnumSwitch.ON)
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
						// Output 10 invalidates column 2, row 1.
						exGridAO.InvalidateCell(i & 0x07, i >> 3);
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// AOのMouseイベント
		/// </summary>
		private void exGridAO_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			//	セルにマウスが入った
			if (CurrentDatas.ReadOnly == false)
			{
				// The corner cell shows the cross cursor.
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridAO.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridAO.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridAO.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}
		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridAO_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridAO.Cursor = Cursors.Default;
		}

		/// <summary>
		/// AMPのMouseイベント
		/// </summary>
		private void exGridAMP_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// Only header and corner clicks act.
				if (e.ColumnIndex == -1 || e.RowIndex == -1)
				{
					// nAmp runs from 0 to ZONE_MAX, covering the zones and then standby.
					int nAmp;
					// The amp grid has one row per AO, so the AO count bounds the rows.
					int CountH = CurrentDatas.SM.Config.AO.Count;
					// Starts true and becomes false at the first live selected cell that is OFF.
					bool bAllOn = true;
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The clone allows a declined edit to be undone.
					PtnFailerOutput backup = outPtn.Clone();
					// Validity before the change decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
					// The first pass only reads bits to decide the direction.
					for (int i = 0; i < CountH; i++)
					{
						SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
						// The loop includes index ZONE_MAX so that the standby column takes part
						// in the all-ON test.
						for (nAmp = 0; nAmp <= SX2000DEF.ZONE_MAX; nAmp++)
						{
							// A column header selects that zone, or standby, on every row.
							// Clicking the header of column ZONE_MAX selects every standby cell.
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && nAmp == e.ColumnIndex))
							{
								// Zone cells and the standby cell use different amplifier fields.
								if (nAmp < SX2000DEF.ZONE_MAX)
								{
									// A zone counts only when it has an amplifier and its
									// surveillance setting equals 1.
									if (aoUnit.get_Amplifier(nAmp) != EnumAmpModel.None && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, nAmp) == 1)
									{
										if (!ZoneStbyBits.IsON(outPtn.get_Amp(i), nAmp))
										{
											bAllOn = false;
										}
									}
								}
								else
								{
									// Standby counts only when a standby amplifier exists and its
									// surveillance setting equals 1.
									if (aoUnit.StbyAmplifier != EnumAmpModel.None && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, nAmp) == 1)
									{
										if (!ZoneStbyBits.IsON(outPtn.get_Amp(i), nAmp))
										{
											bAllOn = false;
										}
									}
								}
							}
						}
					}
					// The second pass writes one state to every live selected cell.
					for (int i = 0; i < CountH; ++i)
					{
						SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
						for (nAmp = 0; nAmp <= SX2000DEF.ZONE_MAX; nAmp++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && nAmp == e.ColumnIndex))
							{
							// Only cells that InitGrid made editable are changed. Disabled zones
							// keep their stored bits.
							if ((nAmp < SX2000DEF.ZONE_MAX &&
								aoUnit.get_Amplifier(nAmp) != EnumAmpModel.None  && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, nAmp) == 1) ||
								(nAmp == SX2000DEF.ZONE_MAX &&
								aoUnit.StbyAmplifier != EnumAmpModel.None  && CurrentDatas.SM.Surveil.get_AOAMPInfo(i, nAmp) == 1))
							{
								// All live cells ON means this click clears them.
								if (bAllOn == true)									//全てONと判断
								{
									outPtn.set_Amp(i, ZoneStbyBits.OFF(outPtn.get_Amp(i), nAmp));	//全てOFFに
								}
								else
								{
									// Otherwise every live selected cell is set.
									outPtn.set_Amp(i, ZoneStbyBits.ON(outPtn.get_Amp(i), nAmp));		//全てONに
								}
								}
							}
						}
					}

					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining restores every field from the clone.
							outPtn.Copy(backup);
						}
					}
					// Disabled cells in the selection are repainted too, from their stored bits.
					for (int i = 0; i < CountH; i++)
					{
						for (int j = 0; j <= SX2000DEF.ZONE_MAX; j++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && j == e.ColumnIndex))
							{
								//Gridのカラー変更
								ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridAMP.Rows[i].Cells[j]));				//セルの取得
								// Bit j covers both zones and standby.
								if (ZoneStbyBits.IsON(outPtn.get_Amp(i), j))
								{
									gridCell.ControlBackColor = m_ColorON;
								}
								else
								{
									gridCell.ControlBackColor = m_ColorOFF;
								}
								// Only selected cells are invalidated.
								exGridAMP.InvalidateCell(j, i);
							}
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// AMPのMouseイベント
		/// </summary>
		private void exGridAMP_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridAMP.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridAMP.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridAMP.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridAMP_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridAMP.Cursor = Cursors.Default;
		}

		/// <summary>
		/// SPLineのMouseイベント
		/// </summary>
		private void exGridSP_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// Only header and corner clicks act.
				if (e.ColumnIndex == -1 || e.RowIndex == -1)
				{
					int nZone;
					// The speaker line grid has one row per AO.
					int CountH = CurrentDatas.SM.Config.AO.Count;
					// Starts true and becomes false at the first live selected zone that is OFF.
					bool bAllOn = true;
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The clone allows a declined edit to be undone.
					PtnFailerOutput backup = outPtn.Clone();
					// Validity before the change decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
					for (int i = 0; i < CountH; i++)
					{
						SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
						// Speaker lines have no standby column, so the loop stops before ZONE_MAX.
						for (nZone = 0; nZone < SX2000DEF.ZONE_MAX; nZone++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && nZone == e.ColumnIndex))
							{
								// Liveness uses the speaker line surveillance table, matching
								// InitGrid's rule for this grid.
								if (aoUnit.get_Amplifier(nZone) != EnumAmpModel.None  && CurrentDatas.SM.Surveil.get_AOSPInfo(i, nZone) == 1)
								{
									// Any live OFF zone means the click turns the selection ON.
									if (!ZoneBits.IsON(outPtn[i], nZone))
									{
										bAllOn = false;
									}
								}
							}
						}
					}
					// The second pass writes one state to every live selected zone.
					for (int i = 0; i < CountH; ++i)
					{
						SX2000AO aoUnit = CurrentDatas.SM.Config.AO[i];
						for (nZone = 0; nZone < SX2000DEF.ZONE_MAX; nZone++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && nZone == e.ColumnIndex))
							{
								if (aoUnit.get_Amplifier(nZone) != EnumAmpModel.None  && CurrentDatas.SM.Surveil.get_AOSPInfo(i, nZone) == 1)
								{
									if (bAllOn == true)									//全てONと判断
									{
										// All ON means this click clears the live zones.
										outPtn[i] = ZoneBits.OFF(outPtn[i], nZone);	//全てOFFに
									}
									else
									{
										// Otherwise every live selected zone is set.
										outPtn[i] = ZoneBits.ON(outPtn[i], nZone);		//全てONに
									}
								}
							}
						}
					}

					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining restores every field from the clone.
							outPtn.Copy(backup);
						}
					}
					// Every selected cell is repainted from the model.
					for (int i = 0; i < CountH; i++)
					{
						for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
						{
							if ((e.ColumnIndex == -1 && e.RowIndex == -1) || (e.ColumnIndex == -1 && i == e.RowIndex) || (e.RowIndex == -1 && j == e.ColumnIndex))
							{
								//Gridのカラー変更
								ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridSP.Rows[i].Cells[j]));				//セルの取得
								// Output i's zone mask gives zone j's colour.
								if (ZoneBits.IsON(outPtn[i], j))
								{
									gridCell.ControlBackColor = m_ColorON;
								}
								else
								{
									gridCell.ControlBackColor = m_ColorOFF;
								}
								// The column comes first, then the row.
								exGridSP.InvalidateCell(j, i);
							}
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// SPLineのMouseイベント
		/// </summary>
		private void exGridSP_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridSP.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridSP.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridSP.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridSP_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridSP.Cursor = Cursors.Default;
		}

		/// <summary>
		/// 貼付けボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPast_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the left mouse button pastes.
			if (e.Button == MouseButtons.Left)
			{
				int selectedIndex;
				// Falls back to pattern 0 when nothing is selected.
				if(cmbNum.SelectedIndex != -1)
				{
					selectedIndex = cmbNum.SelectedIndex;
				}
				else
				{
					selectedIndex = 0;
				}
				// Paste overwrites every field of the selected pattern with the copied one. It
				// depends on DispCopyButton keeping the button disabled while nothing has been
				// copied.
				CurrentDatas.SM.Pattern.FailerOutput[selectedIndex].Copy(CurrentDatas.CopyFailPattern);
				// Repaints from the pasted data. DispPatternData also resets the output combo's
				// enabled state.
				DispPatternData();
			}
		}

		/// <summary>
		/// コピーボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCopy_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the left mouse button copies.
			if (e.Button == MouseButtons.Left)
			{
				int selectedIndex;
				// Falls back to pattern 0 when nothing is selected.
				if (cmbNum.SelectedIndex != -1)
				{
					selectedIndex = cmbNum.SelectedIndex;
				}
				else
				{
					selectedIndex = 0;
				}
				// The pattern shown on screen is the one copied.
				PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
				// Clearing first leaves only the fail pattern in the shared copy store.
				CurrentDatas.CopyClear();
				// A clone is stored so that later edits to this pattern do not change what will be
				// pasted.
				CurrentDatas.CopyFailPattern = outPtn.Clone();
				// Refreshes paste so that it becomes clickable.
				DispCopyButton();
			}
		}

		/// <summary>
		/// コメント入力Foucus離脱時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbName_Leave(object sender, EventArgs e)
		{
			// The flag suppresses the TextChanged write-back while the box is reloaded from the
			// model, so the box shows exactly the stored name.
			m_bNoUpdate = true;
			int selectedIndex;
			// Falls back to pattern 0 when nothing is selected.
			if (cmbNum.SelectedIndex != -1)
			{
				selectedIndex = cmbNum.SelectedIndex;
			}
			else
			{
				selectedIndex = 0;
			}
			// The name is reloaded from the model, not from the box.
			PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
			// Shows the stored name after the field loses focus.
			this.tbName.Text = outPtn.Name;		//連動パターン名称
			// Later typing is written to the model again.
			m_bNoUpdate = false;
		}

		/// <summary>
		/// システム故障のMouseイベント
		/// </summary>
		private void exGridSys_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Like the other grids, header clicks act only when the data is not read-only.
			if (CurrentDatas.ReadOnly == false && (e.ColumnIndex == -1 || e.RowIndex == -1))
			{
				// nItem indexes the system failure items in both passes.
				int nItem;
				// Starts true and becomes false at the first enabled item that is OFF.
				bool bAllOn = true;
				int selectedIndex = cmbNum.SelectedIndex;
				PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
				// A clone is taken, but only SystemFailure is restored below.
				PtnFailerOutput backup = outPtn.Clone();
				// Validity before the change decides whether the user is asked.
				bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);
				// SysBits holds the pattern's system failure value from before any change. It is
				// written back if the user declines.
				EnumSystemFailureBits SysBits = outPtn.SystemFailure;
				// The enabled-item mask from the configuration, the same one InitGrid uses.
				EnumSystemFailureBits SysControl = CurrentDatas.SM.GetEnableSystemFailure();

				// Every item is checked, but only enabled ones can clear bAllOn.
				for (nItem = 0; nItem < SX2000DEF.SYSFAILITEM_MAX; nItem++)
				{
					// Only enabled items count. Disabled items that are OFF do not stop the all-ON
					// state.
					if ((SX2000Data.SystemFailureBits.IsON(SysControl, nItem))&&(!SX2000Data.SystemFailureBits.IsON(outPtn.SystemFailure, nItem)))
					{
						bAllOn = false;
					}
				}
				// The second pass changes enabled items only.
				for ( nItem = 0; nItem < SX2000DEF.SYSFAILITEM_MAX; nItem++)
				{
					// Disabled items keep their stored bits.
					if (SX2000Data.SystemFailureBits.IsON(SysControl, nItem))
					{
						if (bAllOn == true)									//全てONと判断
						{
							// All enabled items ON means this click clears them.
							outPtn.SystemFailure = SX2000Data.SystemFailureBits.OFF(outPtn.SystemFailure, nItem);	//全てOFFに
						}
						else
						{
							// Otherwise every enabled item is set.
							outPtn.SystemFailure = SX2000Data.SystemFailureBits.ON(outPtn.SystemFailure, nItem);		//全てONに
						}
					}
				}

				// Patterns that were already invalid change without a prompt.
				if (bValid)
				{
					if (ConfirmIfInvalid() == false)
					{
						// The saved bit set is restored directly, because only SystemFailure
						// changed.
						outPtn.SystemFailure = SysBits;
					}
				}

				// Only enabled items' cells are repainted.
				for (int j = 0; j < SX2000DEF.SYSFAILITEM_MAX; j++)
				{
					if (SX2000Data.SystemFailureBits.IsON(SysControl, j))
					{
						//Gridのカラー変更
						ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridSys.Rows[0].Cells[j]));				//セルの取得
						// The colour is taken from the stored bit after any restore.
						if (SX2000Data.SystemFailureBits.IsON(outPtn.SystemFailure, j))
						{
							gridCell.ControlBackColor = m_ColorON;
						}
						else
						{
							gridCell.ControlBackColor = m_ColorOFF;
						}
						// Cell j of row 0 is invalidated.
						exGridSys.InvalidateCell(j, 0);
					}
				}
				// The output combo's enabled state is recomputed after the change.
				SetFailerOutputEnabled();
			}
		}

		/// <summary>
		/// システム故障のMouseイベント
		/// </summary>
		private void exGridSys_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cursors are shown only when the data can be edited.
			if (CurrentDatas.ReadOnly == false)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					exGridSys.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					exGridSys.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					exGridSys.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}
		/// <summary>
		/// Restores the default cursor when the pointer leaves a cell.
		/// </summary>
		private void exGridSys_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			exGridSys.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Toggles one system failure item. The item's enabled state is not checked here; InitGrid
		/// marks disabled items' cells read-only.
		/// </summary>
		private void exGridSys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Events before a pattern is selected are ignored.
			if (cmbNum.SelectedIndex != -1)
			{
				// Header clicks are handled by exGridSys_CellMouseClick.
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					int nCol;

					int selectedIndex = cmbNum.SelectedIndex;
					// The selected pattern is edited in place.
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					// The column is the item index.
					nCol = e.ColumnIndex;						//Grid横

					// The single row holds every item.
					ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridSys.Rows[0].Cells[e.ColumnIndex]));	//セルの取得
					// Bit nCol is flipped.
					if (SX2000Data.SystemFailureBits.IsON(outPtn.SystemFailure, nCol))
					{
						outPtn.SystemFailure = SX2000Data.SystemFailureBits.OFF(outPtn.SystemFailure, nCol);
					}
					else
					{
						outPtn.SystemFailure = SX2000Data.SystemFailureBits.ON(outPtn.SystemFailure, nCol);
					}
					// The colour follows the bit's new state.
					if (SX2000Data.SystemFailureBits.IsON(outPtn.SystemFailure, nCol))
					{
						gridCell.ControlBackColor = m_ColorON;
					}
					else
					{
						gridCell.ControlBackColor = m_ColorOFF;
					}
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// If the user declines, the bit is forced ON and painted ON, as in the
							// other single-cell handlers.
							outPtn.SystemFailure = SX2000Data.SystemFailureBits.ON(outPtn.SystemFailure, nCol);
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}


		/// <summary>
		/// Toggles the pattern's SM switch when the single cell is pressed.
		/// </summary>
		private void exGridSM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex != -1)
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					// The selected pattern is edited in place.
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					// The grid has one cell, so its position is fixed at row 0, column 0.
					ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridSM.Rows[0].Cells[0]));	//セルの取得
					// Flips the switch and paints the matching colour in the same step.
					if (outPtn.SM == EnumSwitch.ON)
					{
						outPtn.SM = EnumSwitch.OFF;
						gridCell.ControlBackColor = m_ColorOFF;
					}
					else
					{
						outPtn.SM = EnumSwitch.ON;
						gridCell.ControlBackColor = m_ColorON;
					}
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining forces SM ON and paints the cell ON.
							outPtn.SM = EnumSwitch.ON;
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// SMのMouseイベント
		/// </summary>
		private void exGridSM_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks do nothing while the data is read-only.
			if (CurrentDatas.ReadOnly == false)
			{
				// The grid has one cell, so a header click toggles it like a cell click.
				if (e.ColumnIndex == -1 || e.RowIndex == -1)
				{
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// The old value is kept so that declining restores it exactly, unlike the cell
					// handler, which forces ON.
					EnumSwitch oldSM = outPtn.SM;
					// Validity before the toggle decides whether the user is asked.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					// Flips the switch: ON becomes OFF and anything else becomes ON.
					outPtn.SM = (oldSM == EnumSwitch.ON) ? EnumSwitch.OFF : EnumSwitch.ON;
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							outPtn.SM = oldSM;
						}
					}
					// The single cell is repainted after any restore.
					ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridSM.Rows[0].Cells[0]));	//セルの取得
					// The colour is taken from the stored value, not from the click.
					gridCell.ControlBackColor = (outPtn.SM == EnumSwitch.ON) ? m_ColorON : m_ColorOFF;
					// Only the single cell is invalidated.
					exGridSM.InvalidateCell(0, 0);
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// Toggles one AI switch when its cell is pressed.
		/// </summary>
		private void exGridAI_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex != -1)
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					// The selected pattern index.
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					int nCol = e.ColumnIndex;						//Grid横 = AI番号

					// The AI grid has one row, so row 0 is used whatever the event's row.
					ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridAI.Rows[0].Cells[nCol]));	//セルの取得
					// Flips the switch and paints the matching colour in the same step.
					if (outPtn.get_AI(nCol) == EnumSwitch.ON)
					{
						outPtn.set_AI(nCol, EnumSwitch.OFF);
						gridCell.ControlBackColor = m_ColorOFF;
					}
					else
					{
						outPtn.set_AI(nCol, EnumSwitch.ON);
						gridCell.ControlBackColor = m_ColorON;
					}
					// Patterns that were already invalid change without a prompt.
					if (bValid)
					{
						if (ConfirmIfInvalid() == false)
						{
							// Declining forces the input ON and paints it ON.
							outPtn.set_AI(nCol, EnumSwitch.ON);
							gridCell.ControlBackColor = m_ColorON;
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		/// <summary>
		/// Toggles one AO switch. The cell position is mapped back to an output index.
		/// </summary>
		private void exGridAO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbNum.SelectedIndex != -1)
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					// The selected pattern index.
					int selectedIndex = cmbNum.SelectedIndex;
					PtnFailerOutput outPtn = CurrentDatas.SM.Pattern.FailerOutput[selectedIndex];
					// Validity is captured before the toggle.
					bool bValid = CurrentDatas.SM.IsValidFailPtn(selectedIndex + 1);

					// Eight outputs per row: row 1, column 2 is output index 10.
					int nAO = (e.RowIndex << 3) + e.ColumnIndex;
					// Padding cells past the AO count are ignored, but SetFailerOutputEnabled
					// below still runs.
					if (nAO < CurrentDatas.SM.Config.AO.Count)
					{
						// The clicked cell is repainted.
						ExGridRoundButtonCell gridCell = ((ExGridRoundButtonCell)(exGridAO.Rows[e.RowIndex].Cells[e.ColumnIndex]));	//セルの取得
						// Flips output nAO's switch and paints the matching colour.
						if (outPtn.get_AO(nAO) == EnumSwitch.ON)
						{
							outPtn.set_AO(nAO, EnumSwitch.OFF);
							gridCell.ControlBackColor = m_ColorOFF;
						}
						else
						{
							outPtn.set_AO(nAO, EnumSwitch.ON);
							gridCell.ControlBackColor = m_ColorON;
						}
						// Patterns that were already invalid change without a prompt.
						if (bValid)
						{
							if (ConfirmIfInvalid() == false)
							{
								// Declining forces the output ON and paints it ON.
								outPtn.set_AO(nAO, EnumSwitch.ON);
								gridCell.ControlBackColor = m_ColorON;
							}
						}
					}
					// The output combo's enabled state is recomputed after the change.
					SetFailerOutputEnabled();
				}
			}
		}

		#endregion

		#endregion

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer adds container-owned components. The grids
			// themselves are disposed through the control tree by the base call.
			if (disposing && (components != null))
			{
				// Disposes only the components the container holds.
				components.Dispose();
			}
			// The base call runs on both paths, whether or not disposing is true.
			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailOutPtn));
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.tbName = new SX2000Ctrl.ExTextBox();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.lbName = new System.Windows.Forms.Label();
			this.cmbNum = new SX2000Ctrl.ExComboBox();
			this.btnNumUp = new System.Windows.Forms.Button();
			this.btnNumDown = new System.Windows.Forms.Button();
			this.lbNumber = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlWin = new SX2000Ctrl.ExPanel();
			this.exGridSys = new SX2000Ctrl.ExGrid();
			this.Column_Sys_1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Sys_2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Sys_3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Sys_4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Sys_5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.panel6 = new System.Windows.Forms.Panel();
			this.lblCout = new System.Windows.Forms.Label();
			this.lblCin = new System.Windows.Forms.Label();
			this.cmbCout = new SX2000Ctrl.ExComboBox();
			this.cmbCin = new SX2000Ctrl.ExComboBox();
			this.exGridSP = new SX2000Ctrl.ExGrid();
			this.Column_SP_Zn1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_SP_Zn8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.exGridAMP = new SX2000Ctrl.ExGrid();
			this.Column_Amp_Zn1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Zn8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_Amp_Stby = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.exGridAO = new SX2000Ctrl.ExGrid();
			this.Column_AO_1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AO_8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.exGridRM = new SX2000Ctrl.ExGrid();
			this.Column_RM_Inp1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_RM_Inp8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.exGridAI = new SX2000Ctrl.ExGrid();
			this.Column_AI_1 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_2 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_3 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_4 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_5 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_6 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_7 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_AI_8 = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.exGridSM = new SX2000Ctrl.ExGrid();
			this.Column_SM_Data = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.pnlWin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridSys)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridSP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAMP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridRM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			this.pnlTitle.Controls.Add(this.btnCopy);
			this.pnlTitle.Controls.Add(this.btnPast);
			this.pnlTitle.Controls.Add(this.tbName);
			this.pnlTitle.Controls.Add(this.picLine);
			this.pnlTitle.Controls.Add(this.lbName);
			this.pnlTitle.Controls.Add(this.cmbNum);
			this.pnlTitle.Controls.Add(this.btnNumUp);
			this.pnlTitle.Controls.Add(this.btnNumDown);
			this.pnlTitle.Controls.Add(this.lbNumber);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(662, 115);
			this.pnlTitle.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(517, 38);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(79, 32);
			this.btnCopy.TabIndex = 8;
			this.btnCopy.Text = "コピー";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseClick);
			// 
			// btnPast
			// 
			this.btnPast.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnPast.Location = new System.Drawing.Point(420, 38);
			this.btnPast.Name = "btnPast";
			this.btnPast.Size = new System.Drawing.Size(79, 32);
			this.btnPast.TabIndex = 7;
			this.btnPast.Text = "貼付け";
			this.btnPast.UseVisualStyleBackColor = true;
			this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(100, 80);
			this.tbName.MaxByteLength = 32;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(300, 19);
			this.tbName.TabIndex = 6;
			this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
			this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
			// 
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 114);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(662, 1);
			this.picLine.TabIndex = 731;
			this.picLine.TabStop = false;
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(30, 80);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(65, 20);
			this.lbName.TabIndex = 5;
			this.lbName.Text = "Name";
			this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbNum
			// 
			this.cmbNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNum.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbNum.FormattingEnabled = true;
			this.cmbNum.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbNum.Location = new System.Drawing.Point(125, 50);
			this.cmbNum.Name = "cmbNum";
			this.cmbNum.Size = new System.Drawing.Size(56, 20);
			this.cmbNum.TabIndex = 3;
			this.cmbNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbNum.SelectedIndexChanged += new System.EventHandler(this.cmbNum_SelectedIndexChanged);
			// 
			// btnNumUp
			// 
			this.btnNumUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNumUp.Image")));
			this.btnNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnNumUp.Location = new System.Drawing.Point(188, 50);
			this.btnNumUp.Name = "btnNumUp";
			this.btnNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnNumUp.TabIndex = 4;
			this.btnNumUp.UseVisualStyleBackColor = false;
			this.btnNumUp.Click += new System.EventHandler(this.btnNumUp_Click);
			// 
			// btnNumDown
			// 
			this.btnNumDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnNumDown.Image")));
			this.btnNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnNumDown.Location = new System.Drawing.Point(100, 50);
			this.btnNumDown.Name = "btnNumDown";
			this.btnNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnNumDown.TabIndex = 2;
			this.btnNumDown.UseVisualStyleBackColor = false;
			this.btnNumDown.Click += new System.EventHandler(this.btnNumDown_Click);
			// 
			// lbNumber
			// 
			this.lbNumber.Location = new System.Drawing.Point(30, 50);
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.Size = new System.Drawing.Size(65, 20);
			this.lbNumber.TabIndex = 1;
			this.lbNumber.Text = "Number";
			this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(15, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(385, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "故障パターン設定";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlWin
			// 
			this.pnlWin.Controls.Add(this.exGridSys);
			this.pnlWin.Controls.Add(this.panel6);
			this.pnlWin.Controls.Add(this.exGridSP);
			this.pnlWin.Controls.Add(this.exGridAMP);
			this.pnlWin.Controls.Add(this.exGridAO);
			this.pnlWin.Controls.Add(this.exGridRM);
			this.pnlWin.Controls.Add(this.exGridAI);
			this.pnlWin.Controls.Add(this.exGridSM);
			this.pnlWin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWin.Location = new System.Drawing.Point(0, 115);
			this.pnlWin.Name = "pnlWin";
			this.pnlWin.Size = new System.Drawing.Size(662, 491);
			this.pnlWin.TabIndex = 1;
			// 
			// exGridSys
			// 
			this.exGridSys.AllowUserToAddRows = false;
			this.exGridSys.AllowUserToDeleteRows = false;
			this.exGridSys.AllowUserToResizeColumns = false;
			this.exGridSys.AllowUserToResizeRows = false;
			this.exGridSys.BackgroundColor = System.Drawing.Color.White;
			this.exGridSys.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridSys.ColumnHeadersHeight = 22;
			this.exGridSys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridSys.ColumnHeadersVisible = false;
			this.exGridSys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Sys_1,
            this.Column_Sys_2,
            this.Column_Sys_3,
            this.Column_Sys_4,
            this.Column_Sys_5});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridSys.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridSys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridSys.EnableHeadersVisualStyles = false;
			this.exGridSys.GridColor = System.Drawing.Color.Black;
			this.exGridSys.Location = new System.Drawing.Point(181, 15);
			this.exGridSys.Name = "exGridSys";
			this.exGridSys.RowColHeaderTitle = "システム異常";
			this.exGridSys.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSys.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridSys.RowHeadersWidth = 70;
			this.exGridSys.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridSys.RowTemplate.Height = 27;
			this.exGridSys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridSys.ShowCellToolTips = false;
			this.exGridSys.Size = new System.Drawing.Size(576, 27);
			this.exGridSys.TabIndex = 7;
			this.exGridSys.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSys_CellValueChanged);
			this.exGridSys.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridSys_CellMouseClick);
			this.exGridSys.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSys_CellMouseLeave);
			this.exGridSys.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSys_CellMouseEnter);
			// 
			// Column_Sys_1
			// 
			this.Column_Sys_1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Sys_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Sys_1.HeaderText = "";
			this.Column_Sys_1.Name = "Column_Sys_1";
			this.Column_Sys_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Sys_1.Round = 6;
			this.Column_Sys_1.Text = "Button";
			// 
			// Column_Sys_2
			// 
			this.Column_Sys_2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Sys_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Sys_2.HeaderText = "";
			this.Column_Sys_2.Name = "Column_Sys_2";
			this.Column_Sys_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Sys_2.Round = 6;
			this.Column_Sys_2.Text = "Button";
			// 
			// Column_Sys_3
			// 
			this.Column_Sys_3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Sys_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Sys_3.HeaderText = "";
			this.Column_Sys_3.Name = "Column_Sys_3";
			this.Column_Sys_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Sys_3.Round = 6;
			this.Column_Sys_3.Text = "Button";
			// 
			// Column_Sys_4
			// 
			this.Column_Sys_4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Sys_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Sys_4.HeaderText = "";
			this.Column_Sys_4.Name = "Column_Sys_4";
			this.Column_Sys_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Sys_4.Round = 6;
			this.Column_Sys_4.Text = "Button";
			// 
			// Column_Sys_5
			// 
			this.Column_Sys_5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Sys_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Sys_5.HeaderText = "";
			this.Column_Sys_5.Name = "Column_Sys_5";
			this.Column_Sys_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Sys_5.Round = 6;
			this.Column_Sys_5.Text = "Button";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.lblCout);
			this.panel6.Controls.Add(this.lblCin);
			this.panel6.Controls.Add(this.cmbCout);
			this.panel6.Controls.Add(this.cmbCin);
			this.panel6.Location = new System.Drawing.Point(10, 249);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(305, 120);
			this.panel6.TabIndex = 6;
			// 
			// lblCout
			// 
			this.lblCout.Location = new System.Drawing.Point(3, 61);
			this.lblCout.Name = "lblCout";
			this.lblCout.Size = new System.Drawing.Size(248, 20);
			this.lblCout.TabIndex = 2;
			this.lblCout.Text = "故障出力";
			this.lblCout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCin
			// 
			this.lblCin.Location = new System.Drawing.Point(3, 9);
			this.lblCin.Name = "lblCin";
			this.lblCin.Size = new System.Drawing.Size(248, 20);
			this.lblCin.TabIndex = 0;
			this.lblCin.Text = "外部故障入力";
			this.lblCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbCout
			// 
			this.cmbCout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCout.FormattingEnabled = true;
			this.cmbCout.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.cmbCout.Location = new System.Drawing.Point(35, 85);
			this.cmbCout.Name = "cmbCout";
			this.cmbCout.Size = new System.Drawing.Size(216, 20);
			this.cmbCout.TabIndex = 3;
			this.cmbCout.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.cmbCout.SelectedIndexChanged += new System.EventHandler(this.cmbCout_SelectedIndexChanged);
			// 
			// cmbCin
			// 
			this.cmbCin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCin.FormattingEnabled = true;
			this.cmbCin.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.cmbCin.Location = new System.Drawing.Point(35, 32);
			this.cmbCin.Name = "cmbCin";
			this.cmbCin.Size = new System.Drawing.Size(216, 20);
			this.cmbCin.TabIndex = 1;
			this.cmbCin.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.cmbCin.SelectedIndexChanged += new System.EventHandler(this.cmbCin_SelectedIndexChanged);
			//
			// exGridSP
			//
			this.exGridSP.AllowUserToAddRows = false;
			this.exGridSP.AllowUserToDeleteRows = false;
			this.exGridSP.AllowUserToResizeColumns = false;
			this.exGridSP.AllowUserToResizeRows = false;
			this.exGridSP.BackgroundColor = System.Drawing.Color.White;
			this.exGridSP.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGridSP.ColumnHeadersHeight = 22;
			this.exGridSP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridSP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_SP_Zn1,
            this.Column_SP_Zn2,
            this.Column_SP_Zn3,
            this.Column_SP_Zn4,
            this.Column_SP_Zn5,
            this.Column_SP_Zn6,
            this.Column_SP_Zn7,
            this.Column_SP_Zn8});
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridSP.DefaultCellStyle = dataGridViewCellStyle5;
			this.exGridSP.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridSP.EnableHeadersVisualStyles = false;
			this.exGridSP.GridColor = System.Drawing.Color.Black;
			this.exGridSP.Location = new System.Drawing.Point(15, 200);
			this.exGridSP.Name = "exGridSP";
			this.exGridSP.RowColHeaderTitle = "SP-Line";
			this.exGridSP.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSP.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.exGridSP.RowHeadersWidth = 70;
			this.exGridSP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridSP.RowTemplate.Height = 27;
			this.exGridSP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridSP.Size = new System.Drawing.Size(1000, 27);
			this.exGridSP.TabIndex = 5;
			this.exGridSP.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSP_CellValueChanged);
			this.exGridSP.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridSP_CellMouseClick);
			this.exGridSP.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSP_CellMouseLeave);
			this.exGridSP.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSP_CellMouseEnter);
			// 
			// Column_SP_Zn1
			// 
			this.Column_SP_Zn1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn1.HeaderText = "Zone1";
			this.Column_SP_Zn1.Name = "Column_SP_Zn1";
			this.Column_SP_Zn1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn1.Round = 6;
			// 
			// Column_SP_Zn2
			// 
			this.Column_SP_Zn2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn2.HeaderText = "Zone2";
			this.Column_SP_Zn2.Name = "Column_SP_Zn2";
			this.Column_SP_Zn2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn2.Round = 6;
			// 
			// Column_SP_Zn3
			// 
			this.Column_SP_Zn3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn3.HeaderText = "Zone3";
			this.Column_SP_Zn3.Name = "Column_SP_Zn3";
			this.Column_SP_Zn3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn3.Round = 6;
			// 
			// Column_SP_Zn4
			// 
			this.Column_SP_Zn4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn4.HeaderText = "Zone4";
			this.Column_SP_Zn4.Name = "Column_SP_Zn4";
			this.Column_SP_Zn4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn4.Round = 6;
			// 
			// Column_SP_Zn5
			// 
			this.Column_SP_Zn5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn5.HeaderText = "Zone5";
			this.Column_SP_Zn5.Name = "Column_SP_Zn5";
			this.Column_SP_Zn5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn5.Round = 6;
			// 
			// Column_SP_Zn6
			// 
			this.Column_SP_Zn6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn6.HeaderText = "Zone6";
			this.Column_SP_Zn6.Name = "Column_SP_Zn6";
			this.Column_SP_Zn6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn6.Round = 6;
			// 
			// Column_SP_Zn7
			// 
			this.Column_SP_Zn7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn7.HeaderText = "Zone7";
			this.Column_SP_Zn7.Name = "Column_SP_Zn7";
			this.Column_SP_Zn7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn7.Round = 6;
			// 
			// Column_SP_Zn8
			// 
			this.Column_SP_Zn8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SP_Zn8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SP_Zn8.HeaderText = "Zone8";
			this.Column_SP_Zn8.Name = "Column_SP_Zn8";
			this.Column_SP_Zn8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SP_Zn8.Round = 6;
			// 
			// exGridAMP
			// 
			this.exGridAMP.AllowUserToAddRows = false;
			this.exGridAMP.AllowUserToDeleteRows = false;
			this.exGridAMP.AllowUserToResizeColumns = false;
			this.exGridAMP.AllowUserToResizeRows = false;
			this.exGridAMP.BackgroundColor = System.Drawing.Color.White;
			this.exGridAMP.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAMP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridAMP.ColumnHeadersHeight = 22;
			this.exGridAMP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAMP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Amp_Zn1,
            this.Column_Amp_Zn2,
            this.Column_Amp_Zn3,
            this.Column_Amp_Zn4,
            this.Column_Amp_Zn5,
            this.Column_Amp_Zn6,
            this.Column_Amp_Zn7,
            this.Column_Amp_Zn8,
            this.Column_Amp_Stby});
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAMP.DefaultCellStyle = dataGridViewCellStyle8;
			this.exGridAMP.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAMP.EnableHeadersVisualStyles = false;
			this.exGridAMP.GridColor = System.Drawing.Color.Black;
			this.exGridAMP.Location = new System.Drawing.Point(15, 163);
			this.exGridAMP.Name = "exGridAMP";
			this.exGridAMP.RowColHeaderTitle = "Amp";
			this.exGridAMP.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAMP.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridAMP.RowHeadersWidth = 70;
			this.exGridAMP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAMP.RowTemplate.Height = 27;
			this.exGridAMP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAMP.Size = new System.Drawing.Size(1005, 27);
			this.exGridAMP.TabIndex = 4;
			this.exGridAMP.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAMP_CellValueChanged);
			this.exGridAMP.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridAMP_CellMouseClick);
			this.exGridAMP.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAMP_CellMouseLeave);
			this.exGridAMP.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAMP_CellMouseEnter);
			// 
			// Column_Amp_Zn1
			// 
			this.Column_Amp_Zn1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn1.HeaderText = "Zone1";
			this.Column_Amp_Zn1.Name = "Column_Amp_Zn1";
			this.Column_Amp_Zn1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn1.Round = 6;
			// 
			// Column_Amp_Zn2
			// 
			this.Column_Amp_Zn2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn2.HeaderText = "Zone2";
			this.Column_Amp_Zn2.Name = "Column_Amp_Zn2";
			this.Column_Amp_Zn2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn2.Round = 6;
			// 
			// Column_Amp_Zn3
			// 
			this.Column_Amp_Zn3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn3.HeaderText = "Zone3";
			this.Column_Amp_Zn3.Name = "Column_Amp_Zn3";
			this.Column_Amp_Zn3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn3.Round = 6;
			// 
			// Column_Amp_Zn4
			// 
			this.Column_Amp_Zn4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn4.HeaderText = "Zone4";
			this.Column_Amp_Zn4.Name = "Column_Amp_Zn4";
			this.Column_Amp_Zn4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn4.Round = 6;
			// 
			// Column_Amp_Zn5
			// 
			this.Column_Amp_Zn5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn5.HeaderText = "Zone5";
			this.Column_Amp_Zn5.Name = "Column_Amp_Zn5";
			this.Column_Amp_Zn5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn5.Round = 6;
			// 
			// Column_Amp_Zn6
			// 
			this.Column_Amp_Zn6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn6.HeaderText = "Zone6";
			this.Column_Amp_Zn6.Name = "Column_Amp_Zn6";
			this.Column_Amp_Zn6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn6.Round = 6;
			// 
			// Column_Amp_Zn7
			// 
			this.Column_Amp_Zn7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn7.HeaderText = "Zone7";
			this.Column_Amp_Zn7.Name = "Column_Amp_Zn7";
			this.Column_Amp_Zn7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn7.Round = 6;
			// 
			// Column_Amp_Zn8
			// 
			this.Column_Amp_Zn8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Zn8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Zn8.HeaderText = "Zone8";
			this.Column_Amp_Zn8.Name = "Column_Amp_Zn8";
			this.Column_Amp_Zn8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Zn8.Round = 6;
			// 
			// Column_Amp_Stby
			// 
			this.Column_Amp_Stby.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_Amp_Stby.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_Amp_Stby.HeaderText = "STBY";
			this.Column_Amp_Stby.Name = "Column_Amp_Stby";
			this.Column_Amp_Stby.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_Amp_Stby.Round = 6;
			this.Column_Amp_Stby.Width = 105;
			// 
			// exGridAO
			// 
			this.exGridAO.AllowUserToAddRows = false;
			this.exGridAO.AllowUserToDeleteRows = false;
			this.exGridAO.AllowUserToResizeColumns = false;
			this.exGridAO.AllowUserToResizeRows = false;
			this.exGridAO.BackgroundColor = System.Drawing.Color.White;
			this.exGridAO.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.exGridAO.ColumnHeadersHeight = 22;
			this.exGridAO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAO.ColumnHeadersVisible = false;
			this.exGridAO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AO_1,
            this.Column_AO_2,
            this.Column_AO_3,
            this.Column_AO_4,
            this.Column_AO_5,
            this.Column_AO_6,
            this.Column_AO_7,
            this.Column_AO_8});
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAO.DefaultCellStyle = dataGridViewCellStyle11;
			this.exGridAO.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAO.EnableHeadersVisualStyles = false;
			this.exGridAO.GridColor = System.Drawing.Color.Black;
			this.exGridAO.Location = new System.Drawing.Point(15, 126);
			this.exGridAO.Name = "exGridAO";
			this.exGridAO.RowColHeaderTitle = null;
			this.exGridAO.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.exGridAO.RowHeadersWidth = 70;
			this.exGridAO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAO.RowTemplate.Height = 27;
			this.exGridAO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAO.Size = new System.Drawing.Size(1005, 27);
			this.exGridAO.TabIndex = 3;
			this.exGridAO.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
			this.exGridAO.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridAO_CellMouseClick);
			this.exGridAO.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellMouseLeave);
			this.exGridAO.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellMouseEnter);
			this.exGridAO.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridAO_CellPainting);
			// 
			// Column_AO_1
			// 
			this.Column_AO_1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_1.HeaderText = "AO1";
			this.Column_AO_1.Name = "Column_AO_1";
			this.Column_AO_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_1.Round = 6;
			this.Column_AO_1.Visible = false;
			// 
			// Column_AO_2
			// 
			this.Column_AO_2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_2.HeaderText = "AO2";
			this.Column_AO_2.Name = "Column_AO_2";
			this.Column_AO_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_2.Round = 6;
			this.Column_AO_2.Visible = false;
			// 
			// Column_AO_3
			// 
			this.Column_AO_3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_3.HeaderText = "AO3";
			this.Column_AO_3.Name = "Column_AO_3";
			this.Column_AO_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_3.Round = 6;
			this.Column_AO_3.Visible = false;
			// 
			// Column_AO_4
			// 
			this.Column_AO_4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_4.HeaderText = "AO4";
			this.Column_AO_4.Name = "Column_AO_4";
			this.Column_AO_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_4.Round = 6;
			this.Column_AO_4.Visible = false;
			// 
			// Column_AO_5
			// 
			this.Column_AO_5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_5.HeaderText = "AO5";
			this.Column_AO_5.Name = "Column_AO_5";
			this.Column_AO_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_5.Round = 6;
			this.Column_AO_5.Visible = false;
			// 
			// Column_AO_6
			// 
			this.Column_AO_6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_6.HeaderText = "AO6";
			this.Column_AO_6.Name = "Column_AO_6";
			this.Column_AO_6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_6.Round = 6;
			this.Column_AO_6.Visible = false;
			// 
			// Column_AO_7
			// 
			this.Column_AO_7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_7.HeaderText = "AO7";
			this.Column_AO_7.Name = "Column_AO_7";
			this.Column_AO_7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_7.Round = 6;
			this.Column_AO_7.Visible = false;
			// 
			// Column_AO_8
			// 
			this.Column_AO_8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AO_8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_8.HeaderText = "AO8";
			this.Column_AO_8.Name = "Column_AO_8";
			this.Column_AO_8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AO_8.Round = 6;
			this.Column_AO_8.Visible = false;
			// 
			// exGridRM
			// 
			this.exGridRM.AllowUserToAddRows = false;
			this.exGridRM.AllowUserToDeleteRows = false;
			this.exGridRM.AllowUserToResizeColumns = false;
			this.exGridRM.AllowUserToResizeRows = false;
			this.exGridRM.BackgroundColor = System.Drawing.Color.White;
			this.exGridRM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridRM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.exGridRM.ColumnHeadersHeight = 22;
			this.exGridRM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridRM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_RM_Inp1,
            this.Column_RM_Inp2,
            this.Column_RM_Inp3,
            this.Column_RM_Inp4,
            this.Column_RM_Inp5,
            this.Column_RM_Inp6,
            this.Column_RM_Inp7,
            this.Column_RM_Inp8});
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridRM.DefaultCellStyle = dataGridViewCellStyle14;
			this.exGridRM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridRM.EnableHeadersVisualStyles = false;
			this.exGridRM.GridColor = System.Drawing.Color.Black;
			this.exGridRM.Location = new System.Drawing.Point(15, 89);
			this.exGridRM.Name = "exGridRM";
			this.exGridRM.RowColHeaderTitle = "RM";
			this.exGridRM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridRM.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.exGridRM.RowHeadersWidth = 70;
			this.exGridRM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridRM.RowTemplate.Height = 27;
			this.exGridRM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridRM.Size = new System.Drawing.Size(1000, 27);
			this.exGridRM.TabIndex = 2;
			this.exGridRM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridRM_CellValueChanged);
			this.exGridRM.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridRM_CellMouseClick);
			this.exGridRM.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridRM_CellMouseLeave);
			this.exGridRM.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridRM_CellMouseEnter);
			// 
			// Column_RM_Inp1
			// 
			this.Column_RM_Inp1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp1.HeaderText = "Input1";
			this.Column_RM_Inp1.Name = "Column_RM_Inp1";
			this.Column_RM_Inp1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp1.Round = 6;
			// 
			// Column_RM_Inp2
			// 
			this.Column_RM_Inp2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp2.HeaderText = "Input2";
			this.Column_RM_Inp2.Name = "Column_RM_Inp2";
			this.Column_RM_Inp2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp2.Round = 6;
			// 
			// Column_RM_Inp3
			// 
			this.Column_RM_Inp3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp3.HeaderText = "Input3";
			this.Column_RM_Inp3.Name = "Column_RM_Inp3";
			this.Column_RM_Inp3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp3.Round = 6;
			// 
			// Column_RM_Inp4
			// 
			this.Column_RM_Inp4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp4.HeaderText = "Input4";
			this.Column_RM_Inp4.Name = "Column_RM_Inp4";
			this.Column_RM_Inp4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp4.Round = 6;
			// 
			// Column_RM_Inp5
			// 
			this.Column_RM_Inp5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp5.HeaderText = "Input5";
			this.Column_RM_Inp5.Name = "Column_RM_Inp5";
			this.Column_RM_Inp5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp5.Round = 6;
			// 
			// Column_RM_Inp6
			// 
			this.Column_RM_Inp6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp6.HeaderText = "Input6";
			this.Column_RM_Inp6.Name = "Column_RM_Inp6";
			this.Column_RM_Inp6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp6.Round = 6;
			// 
			// Column_RM_Inp7
			// 
			this.Column_RM_Inp7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp7.HeaderText = "Input7";
			this.Column_RM_Inp7.Name = "Column_RM_Inp7";
			this.Column_RM_Inp7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp7.Round = 6;
			// 
			// Column_RM_Inp8
			// 
			this.Column_RM_Inp8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_RM_Inp8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_RM_Inp8.HeaderText = "Input8";
			this.Column_RM_Inp8.Name = "Column_RM_Inp8";
			this.Column_RM_Inp8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_RM_Inp8.Round = 6;
			// 
			// exGridAI
			// 
			this.exGridAI.AllowUserToAddRows = false;
			this.exGridAI.AllowUserToDeleteRows = false;
			this.exGridAI.AllowUserToResizeColumns = false;
			this.exGridAI.AllowUserToResizeRows = false;
			this.exGridAI.BackgroundColor = System.Drawing.Color.White;
			this.exGridAI.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.exGridAI.ColumnHeadersHeight = 22;
			this.exGridAI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAI.ColumnHeadersVisible = false;
			this.exGridAI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AI_1,
            this.Column_AI_2,
            this.Column_AI_3,
            this.Column_AI_4,
            this.Column_AI_5,
            this.Column_AI_6,
            this.Column_AI_7,
            this.Column_AI_8});
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAI.DefaultCellStyle = dataGridViewCellStyle17;
			this.exGridAI.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAI.EnableHeadersVisualStyles = false;
			this.exGridAI.GridColor = System.Drawing.Color.Black;
			this.exGridAI.Location = new System.Drawing.Point(15, 52);
			this.exGridAI.Name = "exGridAI";
			this.exGridAI.RowColHeaderTitle = "AI";
			this.exGridAI.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
			this.exGridAI.RowHeadersWidth = 70;
			this.exGridAI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAI.RowTemplate.Height = 27;
			this.exGridAI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAI.Size = new System.Drawing.Size(1005, 27);
			this.exGridAI.TabIndex = 1;
			this.exGridAI.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellValueChanged);
			this.exGridAI.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridAI_CellMouseClick);
			this.exGridAI.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellMouseLeave);
			this.exGridAI.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellMouseEnter);
			// 
			// Column_AI_1
			// 
			this.Column_AI_1.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_1.HeaderText = "AI1";
			this.Column_AI_1.Name = "Column_AI_1";
			this.Column_AI_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_1.Round = 6;
			this.Column_AI_1.Visible = false;
			// 
			// Column_AI_2
			// 
			this.Column_AI_2.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_2.HeaderText = "AI2";
			this.Column_AI_2.Name = "Column_AI_2";
			this.Column_AI_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_2.Round = 6;
			this.Column_AI_2.Visible = false;
			// 
			// Column_AI_3
			// 
			this.Column_AI_3.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_3.HeaderText = "AI3";
			this.Column_AI_3.Name = "Column_AI_3";
			this.Column_AI_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_3.Round = 6;
			this.Column_AI_3.Visible = false;
			// 
			// Column_AI_4
			// 
			this.Column_AI_4.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_4.HeaderText = "AI4";
			this.Column_AI_4.Name = "Column_AI_4";
			this.Column_AI_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_4.Round = 6;
			this.Column_AI_4.Visible = false;
			// 
			// Column_AI_5
			// 
			this.Column_AI_5.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_5.HeaderText = "AI5";
			this.Column_AI_5.Name = "Column_AI_5";
			this.Column_AI_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_5.Round = 6;
			this.Column_AI_5.Visible = false;
			// 
			// Column_AI_6
			// 
			this.Column_AI_6.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_6.HeaderText = "AI6";
			this.Column_AI_6.Name = "Column_AI_6";
			this.Column_AI_6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_6.Round = 6;
			this.Column_AI_6.Visible = false;
			// 
			// Column_AI_7
			// 
			this.Column_AI_7.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_7.HeaderText = "AI7";
			this.Column_AI_7.Name = "Column_AI_7";
			this.Column_AI_7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_7.Round = 6;
			this.Column_AI_7.Visible = false;
			// 
			// Column_AI_8
			// 
			this.Column_AI_8.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_AI_8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_8.HeaderText = "AI8";
			this.Column_AI_8.Name = "Column_AI_8";
			this.Column_AI_8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_AI_8.Round = 6;
			this.Column_AI_8.Visible = false;
			// 
			// exGridSM
			// 
			this.exGridSM.AllowUserToAddRows = false;
			this.exGridSM.AllowUserToDeleteRows = false;
			this.exGridSM.AllowUserToResizeColumns = false;
			this.exGridSM.AllowUserToResizeRows = false;
			this.exGridSM.BackgroundColor = System.Drawing.Color.White;
			this.exGridSM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle19.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
			this.exGridSM.ColumnHeadersHeight = 22;
			this.exGridSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridSM.ColumnHeadersVisible = false;
			this.exGridSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_SM_Data});
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridSM.DefaultCellStyle = dataGridViewCellStyle20;
			this.exGridSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridSM.EnableHeadersVisualStyles = false;
			this.exGridSM.GridColor = System.Drawing.Color.Black;
			this.exGridSM.Location = new System.Drawing.Point(5, 15);
			this.exGridSM.Name = "exGridSM";
			this.exGridSM.RowColHeaderTitle = "SM";
			this.exGridSM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSM.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
			this.exGridSM.RowHeadersWidth = 70;
			this.exGridSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridSM.RowTemplate.Height = 27;
			this.exGridSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridSM.Size = new System.Drawing.Size(236, 27);
			this.exGridSM.TabIndex = 0;
			this.exGridSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellValueChanged);
			this.exGridSM.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGridSM_CellMouseClick);
			this.exGridSM.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellMouseLeave);
			this.exGridSM.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellMouseEnter);
			// 
			// Column_SM_Data
			// 
			this.Column_SM_Data.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_SM_Data.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SM_Data.HeaderText = "";
			this.Column_SM_Data.Name = "Column_SM_Data";
			this.Column_SM_Data.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.PtnGrid;
			this.Column_SM_Data.Round = 6;
			this.Column_SM_Data.Text = "Button";
			// 
			// FailOutPtn
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlWin);
			this.Controls.Add(this.pnlTitle);
			this.Name = "FailOutPtn";
			this.Size = new System.Drawing.Size(662, 606);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.pnlWin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridSys)).EndInit();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridSP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAMP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridRM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion コンポーネント デザイナで生成されたコード 
	}
}
