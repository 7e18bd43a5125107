/*
 * Edits the BGM patterns held in CurrentDatas.SM.Pattern.BGM, where each pattern maps every (AO,
 * zone) pair to an audio source given as an AI and CH number. The grid uses two rows per AO: the
 * even row holds a button per zone, and the odd row below it shows the source assigned to that
 * zone, coloured by state. cmbNum picks the pattern and cmbSound picks the source, from the list
 * returned by GetValidBGMList. Clicking a header or changing a button cell assigns or clears that
 * source, then CheckSoundCount and ConfirmIfInvalid may roll the pattern back from a clone taken
 * before the edit. m_bNoUpdate mutes the change handlers while code fills the controls, and copy
 * and paste go through CurrentDatas.CopyBGMPattern.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000Ptn {
    public partial class BGMPtn : UserControl {
 
        #region カスタマイズ

        //選択中のセルの色
        private static Color m_ColorSelect = Color.Lime;
        //有効なアンプのセルの色
        private static Color m_ColorON = Color.PaleGreen;
        //無効なアンプのセルの色
        private static Color m_ColorOFF = Color.White;
        #endregion

        #region 変数宣言

        /// <summary>
        /// Index-aligned with the cmbSound items when it is non-empty. When it is empty, cmbSound
        /// holds one placeholder entry, so index 0 fails the "&lt; m_Audio.Length" checks and
        /// callers fall back to a default AudioData.
        /// </summary>
        private AudioData[] m_Audio;            //BGMで使用している音源
        /// <summary>
        /// While true, the cmbNum, cmbSound, tbName TextChanged and grid CellValueChanged handlers
        /// do nothing. Each method that fills controls from code sets it first and clears it
        /// afterwards, so its own updates are not treated as user edits.
        /// </summary>
        private bool m_bNoUpdate;                           //イベントを無効する

        #endregion


        #region コンストラクタ

        public BGMPtn() {
            // Kept true through InitializeComponent and SetLang so that events raised while the
            // controls are built do not write into pattern data.
            m_bNoUpdate = true;

            InitializeComponent();

            SetLang();

            m_bNoUpdate = false;

            // Must be non-null before InitHeader runs, because InitHeader reads m_Audio.Length
            // when it restores the earlier selection.
            m_Audio = new AudioData[0];


            //ヘッダー初期設定
            InitHeader(true);
            //グリッド初期設定
            InitGrid();

            //データを表示
            DispBGMPattern();

            // In read-only mode the copy and paste buttons are hidden outright. Otherwise
            // DispCopyButton sets paste's enabled state each time the control becomes visible.
            btnPast.Visible = !CurrentDatas.ReadOnly;
            btnCopy.Visible = !CurrentDatas.ReadOnly;
        }
        #endregion




        #region メソッド
        /// <summary>
        /// TOP展開の表示設定
        /// </summary>
        public void ToTop() {
            // When hidden, the index change is muted and no redraw happens; OnVisibleChanged
            // redraws anyway when the control is shown. When visible, the handler fires and shows
            // pattern 1 at once.
            if (Visible == false) {
                m_bNoUpdate = true;
            }

            cmbNum.SelectedIndex = 0;

            if (Visible == false) {
                m_bNoUpdate = false;
            }

        }
        /// <summary>
        /// 言語設定
        /// </summary>
        private void SetLang() {
            // Also called from OnVisibleChanged, so the texts follow the current language each
            // time the control is shown.
            lbTitle.Text = Language.Current.BGMPtn.lbTitle.Text;
            lbTitle.Font = Language.Current.BGMPtn.lbTitle.Font;

            lbNumber.Text = Language.Current.BGMPtn.lbNumber.Text;
            lbNumber.Font = Language.Current.BGMPtn.lbNumber.Font;
            // Each input box takes the font of the label on its own row.
            cmbNum.Font = Language.Current.BGMPtn.lbNumber.Font;

            lbName.Text = Language.Current.BGMPtn.lbName.Text;
            lbName.Font = Language.Current.BGMPtn.lbName.Font;
            tbName.Font = Language.Current.BGMPtn.lbName.Font;

            lbSound.Text = Language.Current.BGMPtn.lbSound.Text;
            lbSound.Font = Language.Current.BGMPtn.lbSound.Font;
            cmbSound.Font = Language.Current.BGMPtn.lbSound.Font;

            btnCopy.Text = Language.Current.Comm.Copy.Text;
            btnCopy.Font = Language.Current.Comm.Copy.Font;

            btnPast.Text = Language.Current.Comm.Paste.Text;
            btnPast.Font = Language.Current.Comm.Paste.Font;

        }

        /// <summary>
        /// データ表示
        /// </summary>
        /// <param name="bFirst"></param>
        private void InitHeader(bool bFirst) {

            // The selection changes below are made under suppression, so they do not reach the
            // cmbNum or cmbSound handlers; callers redraw afterwards with DispBGMPattern.
            m_bNoUpdate = true;

            // Only the constructor passes true. Refilling the number list later would reset the
            // user's chosen pattern to 1.
            if (bFirst) {
                cmbNum.Items.Clear();
                for (int i = 0; i < SX2000DEF.BGMPTN_MAX; i++) {
                    cmbNum.Items.Add(string.Format("{0}", i + 1));
                }
                cmbNum.SelectedIndex = 0;
            }

            //シーン読み専用は入力はＯＦＦ
            tbName.Enabled = !CurrentDatas.ReadOnly;

            //使用できる音源を取得
            AudioData aud = new AudioData();
            // The source selected before the list is rebuilt is captured here, so that the same
            // source can be selected again after the rebuild. The bounds check covers the
            // placeholder state, where index 0 exists but m_Audio is empty.
            if (cmbSound.SelectedIndex != -1 && cmbSound.SelectedIndex < m_Audio.Length) {
                aud = m_Audio[cmbSound.SelectedIndex];
            }

            //BGM用オーディオＣＨＡ一覧
            m_Audio = CurrentDatas.SM.GetValidBGMList();

            //各ZONEのBGM音源
            cmbSound.Items.Clear();
            // With no valid source, the box shows a disabled placeholder on a gold background, and
            // header or button edits can then only clear zones.
            if (m_Audio.Length == 0) {
                //一覧にデータがなかった場合
                cmbSound.Items.Add("選択可能な音源がありません");
                cmbSound.SelectedIndex = 0;
                cmbSound.Enabled = false;
                cmbSound.BackColor = Color.Gold;
            } else {
                //リストデータを作成
                int idx = 0;
                cmbSound.Enabled = true;
                cmbSound.BackColor = SystemColors.Window;
                for (int i = 0; i < m_Audio.Length; i++) {
                    // Sources are matched on AI and CH, not on list position. For example, if
                    // (2,3) was selected and now sits at position 4, index 4 is selected. If there
                    // is no match, idx stays 0 and the first source is chosen.
                    if (m_Audio[i].AI == aud.AI && m_Audio[i].CH == aud.CH) {
                        //以前選択されていた要素
                        idx = i;
                    }
                    cmbSound.Items.Add(m_Audio[i].Name);
                }
                cmbSound.SelectedIndex = idx;
            }
            m_bNoUpdate = false;

        }
        /// <summary>
        /// グリッドビューの初期化
        /// </summary>
        private void InitGrid() {

            // Rebuilt each time the control is shown, because the AO count and each zone's
            // amplifier can change elsewhere.
            m_bNoUpdate = true;

            //シーンの読み取り専用は入力モード
            bool bReadOnly = CurrentDatas.ReadOnly;

            //フォント設定
            exGridPtn.Font = Language.Current.BGMPtn.GridAO.Font;
            //AO数分のアンプが設定可能
            int nAmpCount = CurrentDatas.SM.Config.AO.Count;
            //特定セル設定
            exGridPtn.RowCount = (nAmpCount * 2);

            //カラムヘッダーの名称設定
            for (int z = 0; z < SX2000DEF.ZONE_MAX; z++) {
                // Sets headers for columns 0 to ZONE_MAX-1, numbered from 1.
                exGridPtn.Columns[z].HeaderText = string.Format(
                    "{0}{1}"
                    , Language.Current.BGMPtn.GridZone.Text
                    , z + 1);
            }

            //行ヘッダーの名称設定
            for (int y = 0; y < (nAmpCount * 2); y += 2) {
                // Only even rows get header text. exGridPtn_CellPainting draws each row pair as
                // one merged header using that text. y >> 1 gives the AO index, so row 4 is
                // labelled with AO number 3.
                exGridPtn.Rows[y].HeaderCell.Value = string.Format(
                    "{0}{1}"
                    , Language.Current.BGMPtn.GridAO.Text
                    , (y >> 1) + 1);
            }

            //セルの初期化
            for (int o = 0, y = 0; o < nAmpCount; o++, y += 2) {

                SX2000AO wAO = CurrentDatas.SM.Config.AO[o];
                for (int z = 0; z < SX2000DEF.ZONE_MAX; z++) {

                    // ボタン設定
                    ExGridRoundButtonCell cell1 = (ExGridRoundButtonCell)exGridPtn.Rows[y].Cells[z];
                    cell1.Style.Padding = new Padding(2, 1, 2, 1);

                    // A zone with an amplifier can be edited unless the scene is read-only. A zone
                    // without one is always read-only, and display mode None is set for it instead
                    // of Gray.
                    if (wAO.get_Amplifier(z) != EnumAmpModel.None) {
                        //アンプ有りは入力可能
                        cell1.ControlBackColor = Color.LightGray;
                        cell1.ReadOnly = bReadOnly;
                        cell1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.Gray;

                    } else {
                        //アンプ無しは入力不可
                        cell1.ReadOnly = true;
                        cell1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.None;
                    }

                    // Odd-row cells are always read-only display cells. Their colour is reset to
                    // OFF here, and DispBGMPattern sets the real colours afterwards.
                    ExGridRoundButtonCell cell2 = (ExGridRoundButtonCell)exGridPtn.Rows[y + 1].Cells[z];
                    cell2.Style.BackColor = m_ColorOFF;
                    cell2.Style.SelectionBackColor = m_ColorOFF;
                    cell2.ReadOnly = true;
                    cell2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.SelectedColor;
                    cell2.Style.Padding = new Padding(2, 1, 2, 1);

                }
            }

            m_bNoUpdate = false;
        }
        /// <summary>
        /// 貼り付けボタンの有効・無効
        /// </summary>
        private void DispCopyButton() {
            // Paste is disabled while the copy buffer is empty.
            if (CurrentDatas.CopyBGMPattern == null) {
                btnPast.Enabled = false;
                btnPast.ForeColor = Color.DarkGray;
            } else {
                btnPast.Enabled = true;
                btnPast.ForeColor = SystemColors.ControlText;
            }
        }
        /// <summary>
        /// 設定音量チェック
        /// </summary>
        /// <returns></returns>
        private bool ConfirmIfInvalid() {
            //ＢＧＭ番号
            int idx = 0;
            // Falls back to pattern 0 when nothing is selected. IsValidBGMPtn takes a 1-based
            // number, hence idx + 1.
            if (cmbNum.SelectedIndex != -1) {
                idx = cmbNum.SelectedIndex;
            } else {
                idx = 0;
            }

            //バリデーション
            if (!CurrentDatas.SM.IsValidBGMPtn(idx + 1)) {
                string msg = Language.Current.Msg[9].Text;
                string cap = Language.Current.Msg.DlgTitleMain.Text;
                // Returns false only when the pattern is invalid and the user answers No.
                // Answering Yes keeps the invalid pattern.
                if (MessageBox.Show(msg, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// BGMの同時発音数の「3系統」までチェックを行うためのメソッド
        /// </summary>
        /// <returns></returns>
        private bool CheckSoundCount() {

            int idx = 0;
            if (cmbNum.SelectedIndex != -1) {
                idx = cmbNum.SelectedIndex;
            } else {
                idx = 0;
            }

            // Over the limit, the user only gets a warning and the method returns false. Callers
            // always roll the edit back in that case.
            if (CurrentDatas.SM.GetBGMPtnSoundCount(idx + 1) > SX2000DEF.BGM_SOUND_MAX) {
                //バリデーション
                string msg = Language.Current.Msg.MsgBGMPtnSoundOver.Text;
                string cap = Language.Current.Msg.DlgTitleMain.Text;
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;

            }

            return true;
        }

        /// <summary>
        /// BGMパターンを表示する
        /// </summary>
        private void DispBGMPattern() {
            //ＢＧＭの番号
            int nBGMPtn;
            // Falls back to pattern 0 when nothing is selected.
            if (cmbNum.SelectedIndex != -1) {
                nBGMPtn = cmbNum.SelectedIndex;
            } else {
                nBGMPtn = 0;
            }
            PtnBGM wBGMPattern = CurrentDatas.SM.Pattern.BGM[nBGMPtn];

            // Muted so that setting tbName.Text does not write the name straight back through
            // tbName_TextChanged.
            m_bNoUpdate = true;

            //名称
            tbName.Text = wBGMPattern.Name;

            //選択中の音源
            AudioData aud = (cmbSound.SelectedIndex != -1 && cmbSound.SelectedIndex < m_Audio.Length) ? m_Audio[cmbSound.SelectedIndex] : new AudioData();

            // For each AO, row iAO*2 holds the zone buttons and row iAO*2+1 holds the source
            // names.
            int nAO = CurrentDatas.SM.Config.AO.Count;
            for (int iAO = 0; iAO < nAO; iAO++) {
                SX2000AO wAO = CurrentDatas.SM.Config.AO[iAO];
                for (int iZONE = 0; iZONE < SX2000DEF.ZONE_MAX; iZONE++) {
                    ExGridRoundButtonCell cell1 = (ExGridRoundButtonCell)exGridPtn.Rows[iAO * 2].Cells[iZONE];
                    ExGridRoundButtonCell cell2 = (ExGridRoundButtonCell)exGridPtn.Rows[iAO * 2 + 1].Cells[iZONE];
                    PtnAICHZone pt = wBGMPattern[iAO, iZONE];
                    // Each cell starts empty and OFF. A zone without an amplifier stays that way
                    // even if the pattern holds a source for it.
                    Color color = m_ColorOFF;
                    cell2.Text = "";
                    if (wAO.get_Amplifier(iZONE) != EnumAmpModel.None) {
                        // The button caption is the zone name configured on the AO.
                        cell1.Text = wAO.get_ZoneNames(iZONE);
                        // AI and CH are 1-based; 0 means no source.
                        if (pt.AI != 0 && pt.CH != 0 && pt.AI <= CurrentDatas.SM.Config.AI.Count) {
                            cell2.Text = CurrentDatas.SM.Config.AI[pt.AI - 1].get_ChNames(pt.CH - 1);
                            // The source chosen in cmbSound is shown in the select colour, other
                            // sources in the ON colour.
                            color = (pt.AI == aud.AI && pt.CH == aud.CH) ? m_ColorSelect : m_ColorON;
                        }
                    }
                    cell2.Style.BackColor = color;
                    cell2.Style.SelectionBackColor = color;
                }
            }

            m_bNoUpdate = false;

            // Repaints the grid so the changed cell texts and styles show at once.
            exGridPtn.Invalidate();
        }
        #endregion


        #region イベント

        /// <summary>
        /// Everything is rebuilt on show because configuration and the copy buffer may have changed
        /// while the control was hidden. The order matters: InitHeader refreshes m_Audio and
        /// InitGrid sets RowCount before DispBGMPattern reads both.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            if (Visible) {
                SetLang();
                InitHeader(false);
                InitGrid();
                DispBGMPattern();
                DispCopyButton();
            }
            base.OnVisibleChanged(e);

        }

        /// <summary>
        /// BGMパターンの番号を変更したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNum_SelectedIndexChanged(object sender, EventArgs e) {
            // Redraws the newly chosen pattern unless the change came from code.
            if (!m_bNoUpdate) {

                DispBGMPattern();
            }
        }
        /// <summary>
        /// BGMパターンの番号を１つ下げるクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNumDown_Click(object sender, EventArgs e) {
            // Stops at the first pattern. Nothing happens when no item is selected (-1).
            if (0 < cmbNum.SelectedIndex) {
                cmbNum.SelectedIndex--;
            }
        }
        /// <summary>
        /// BGMパターンの番号を１つ上げるのボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNumUp_Click(object sender, EventArgs e) {
            // Stops at the last index, BGMPTN_MAX - 1.
            if (cmbNum.SelectedIndex + 1 < SX2000DEF.BGMPTN_MAX) {
                cmbNum.SelectedIndex++;
            }
        }

        /// <summary>
        /// 名称を変更したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbName_TextChanged(object sender, EventArgs e) {
            // Each keystroke is stored straight into the pattern. tbName_Leave then shows the
            // stored value again.
            if (!m_bNoUpdate) {
                int idx = 0;
                if (cmbNum.SelectedIndex != -1) {
                    idx = cmbNum.SelectedIndex;
                } else {
                    idx = 0;
                }
                CurrentDatas.SM.Pattern.BGM[idx].Name = tbName.Text;
            }
        }
        /// <summary>
        /// 結合セルを描画する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGridPtn_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

            //行ヘッダーオリジナルペイント
            if (e.ColumnIndex == -1 && e.RowIndex != -1) {
                // Custom drawing applies only to row headers (column -1) of data rows, not to the
                // top-left corner or the column headers.
                Rectangle rect = new Rectangle();

                // Rounds the row down to the even row of its pair: row 5 gives 4, and so does row
                // 4.
                int disptop = (e.RowIndex >> 1) << 1;
                Region reg = null;
                // When both rows are on screen, the drawn rectangle spans their combined height.
                if (exGridPtn.Rows[disptop].Displayed && exGridPtn.Rows[disptop + 1].Displayed) {
                    rect = exGridPtn.GetCellDisplayRectangle(e.ColumnIndex, disptop, false);
                    Rectangle rect2 = exGridPtn.GetCellDisplayRectangle(e.ColumnIndex, disptop + 1, false);
                    rect.Height = rect2.Height + rect.Height;
                    reg = new Region(rect);
                } else if (exGridPtn.Rows[disptop].Displayed) {
                    //上下輻の枠線に変更
                    Rectangle r = exGridPtn.GetCellDisplayRectangle(e.ColumnIndex, disptop, false);
                    rect = r;
                    reg = new Region(r);
                    rect.Height = exGridPtn.Rows[disptop + 1].Height + rect.Height;
                } else if (exGridPtn.Rows[disptop + 1].Displayed) {
                    //上下輻の枠線に変更
                    Rectangle r = exGridPtn.GetCellDisplayRectangle(e.ColumnIndex, disptop + 1, false);
                    rect = r;
                    reg = new Region(r);
                    rect.Height = exGridPtn.Rows[disptop].Height + rect.Height;
                    rect.Y -= exGridPtn.Rows[disptop].Height;
                } else {
                    // With neither row on screen, nothing is drawn here and the default painting
                    // is left alone.
                    return;
                }

                // The caller's clip is saved and restored so that painting of later cells is not
                // clipped to this header.
                Region saveClip = null;
                if (reg != null) {
                    saveClip = e.Graphics.Clip;
                    e.Graphics.Clip = reg;
                }

                // Both rows of a pair show the even row's header text, so the odd row's empty
                // value is never used.
                string s = (string)exGridPtn.Rows[disptop].HeaderCell.Value;
                SolidBrush bgBrush = new SolidBrush(e.CellStyle.BackColor);
                Pen gridPen = new Pen(e.CellStyle.ForeColor);
                e.Graphics.FillRectangle(bgBrush, rect);
                ExGridCellRendar.DrawText(e.Graphics, s, rect, e.State, e.CellStyle);
                // DrawRectangle with a one-pixel pen covers Width + 1 pixels, so the width shrinks
                // by one to keep the right edge inside. Moving up one pixel lets the top edge
                // overlap the line of the row above.
                rect.Y -= 1;
                rect.Width -= 1;
                e.Graphics.DrawRectangle(gridPen, rect);
                // Marks the cell as painted, so the grid skips its default header drawing.
                e.Handled = true;

                if (reg != null) {
                    e.Graphics.Clip = saveClip;
                }

            }
        }
        /// <summary>
        /// グリッドセルをクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGridPtn_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {

            //シーン読み取り専用は設定不可
            if (CurrentDatas.ReadOnly) {
                //シーン読み取り専用
                return;
            }

            //ヘッダー以外
            if (!(e.ColumnIndex == -1 || e.RowIndex == -1) == true) {
                // Only header clicks continue: a column header (row -1), a row header (column -1),
                // or the top-left corner (both -1).
                return;
            }

            //ＢＧＭの番号
            int nBGMPtn;
            if (cmbNum.SelectedIndex != -1) {
                nBGMPtn = cmbNum.SelectedIndex;
            } else {
                nBGMPtn = 0;
            }

            //ＡＯ数
            int nAO = CurrentDatas.SM.Config.AO.Count;

            //設定ＡＲの値を取得
            PtnBGM wBGMPattern = CurrentDatas.SM.Pattern.BGM[nBGMPtn];

            //バリデーション確認用
            bool bWasValid = CurrentDatas.SM.IsValidBGMPtn(nBGMPtn + 1);
            // The pattern's validity and a clone are taken before any change, so the edit can be
            // undone after the checks at the end.
            PtnBGM tmp = wBGMPattern.Clone();

            //BGM音源取得
            int nSound;
            if (cmbSound.SelectedIndex != -1) {
                nSound = cmbSound.SelectedIndex;
            } else {
                nSound = 0;
            }
            // Covers the placeholder state, where the selected index lies past the end of m_Audio.
            AudioData aud = (nSound < m_Audio.Length) ? m_Audio[nSound] : new AudioData();
            // Stays true only if every targeted zone with an amplifier already has the selected
            // source, in which case the click clears the targets. For example, clicking the Zone 2
            // header when AO 1 already has the source but AO 2 does not switches to set mode, and
            // both zones are set.
            bool bClearMode = true;
            // With no usable source (AI or CH is 0), bClearMode stays true, so a header click can
            // only clear the targeted outputs.
            if (aud.AI != 0 && aud.CH != 0) {
                //音源設定あり
                for (int iAO = 0; iAO < nAO; iAO++) {
                    //対象のアンプ確認
                    SX2000AO wAO = CurrentDatas.SM.Config.AO[iAO];
                    for (int iZONE = 0; iZONE < SX2000DEF.ZONE_MAX; iZONE++) {
                        // Picks the targets: the corner covers every zone of every AO, a row
                        // header for row r covers all zones of AO r >> 1, and a column header c
                        // covers zone c of every AO.
                        if ((e.ColumnIndex == -1 && e.RowIndex == -1) //列も行もヘッダー
                            || (e.ColumnIndex == -1 && iAO == (e.RowIndex >> 1))    //列がヘッダー						
                            || (e.RowIndex == -1 && iZONE == e.ColumnIndex)) {    //行がヘッダー						
                            if (wAO.get_Amplifier(iZONE) != EnumAmpModel.None) {
                                if (wBGMPattern[iAO, iZONE].AI != aud.AI ||
                                    wBGMPattern[iAO, iZONE].CH != aud.CH) {
                                    //未設定のアンプあり
                                    bClearMode = false;
                                }
                            }
                        }
                    }
                }
            }


            for (int iAO = 0; iAO < nAO; iAO++) {
                //対象のアンプ確認
                SX2000AO wAO = CurrentDatas.SM.Config.AO[iAO];
                // The odd row that displays the sources of this AO.
                int iPtn = (iAO * 2) + 1;
                for (int iZONE = 0; iZONE < SX2000DEF.ZONE_MAX; iZONE++) {
                    if ((e.ColumnIndex == -1 && e.RowIndex == -1) //列も行もヘッダー
                        || (e.ColumnIndex == -1 && iAO == (e.RowIndex >> 1))    //列がヘッダー						
                        || (e.RowIndex == -1 && iZONE == e.ColumnIndex)) {    //行がヘッダー						

                        // Set mode writes the source only into zones that have an amplifier.
                        // Targeted zones without one fall to the else branch and are cleared in
                        // either mode.
                        if (!bClearMode && wAO.get_Amplifier(iZONE) != EnumAmpModel.None) {
                            //処理モードのインバート
                            if (wAO.get_Amplifier(iZONE) != EnumAmpModel.None) {

                                wBGMPattern[iAO, iZONE] = new PtnAICHZone(aud.AI, aud.CH);

                                ExGridRoundButtonCell cell;
                                cell = (ExGridRoundButtonCell)exGridPtn.Rows[iPtn].Cells[iZONE];
                                // AI numbers are 1-based, so aud.AI - 1 is the list index. CH is
                                // converted the same way on the next line.
                                SX2000AI AI = CurrentDatas.SM.Config.AI[aud.AI - 1];
                                cell.Text = AI.get_ChNames(aud.CH - 1);
                                // A newly set zone always holds the cmbSound source, so it takes
                                // the select colour.
                                cell.Style.BackColor = m_ColorSelect;
                                cell.Style.SelectionBackColor = m_ColorSelect;
                                exGridPtn.InvalidateCell(iZONE, iPtn);
                            }
                        } else {
                            //処理モードのインバート
                            wBGMPattern[iAO, iZONE] = new PtnAICHZone(0, 0);

                            ExGridRoundButtonCell cell;
                            cell = (ExGridRoundButtonCell)exGridPtn.Rows[iPtn].Cells[iZONE];
                            cell.Text = "";

                            cell.Style.BackColor = m_ColorOFF;
                            cell.Style.SelectionBackColor = m_ColorOFF;
                            exGridPtn.InvalidateCell(iZONE, iPtn);
                        }
                    }
                }

            }

            // Over the sound limit, the pattern is always restored from the clone. Otherwise it is
            // restored only if it was valid before, is invalid now, and the user declines. A
            // pattern that was already invalid is not questioned.
            if (!CheckSoundCount()) {
                wBGMPattern.Copy(tmp);
                DispBGMPattern();
            } else if (bWasValid && !ConfirmIfInvalid()) {
                wBGMPattern.Copy(tmp);
                DispBGMPattern();
            }

        }

        /// <summary>
        /// グリッドセル(ボタン)を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGridPtn_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Only the button rows (even rows) are clicked; the odd rows only display.
            if (m_bNoUpdate || e.RowIndex < 0 || e.ColumnIndex < 0 || (e.RowIndex & 1) != 0) {
                return;
            }

            //ＢＧＭの番号
            int nBGMPtn;
            if (cmbNum.SelectedIndex != -1) {
                nBGMPtn = cmbNum.SelectedIndex;
            } else {
                nBGMPtn = 0;
            }

            // Maps the row to the AO index and the column to the zone: row 6 gives AO 3 (0-based).
            int iAO = e.RowIndex >> 1;
            int iZONE = e.ColumnIndex;
            SX2000AO wAO = CurrentDatas.SM.Config.AO[iAO];
            // Zones without an amplifier are ignored even if their value changes.
            if (wAO.get_Amplifier(iZONE) == EnumAmpModel.None) {
                return;
            }

            PtnBGM wBGMPattern = CurrentDatas.SM.Pattern.BGM[nBGMPtn];
            // Validity and a clone are taken before the change, for the same rollback as in the
            // header click.
            bool bWasValid = CurrentDatas.SM.IsValidBGMPtn(nBGMPtn + 1);
            PtnBGM tmp = wBGMPattern.Clone();

            //BGM音源取得
            int nSound = (cmbSound.SelectedIndex != -1) ? cmbSound.SelectedIndex : 0;
            AudioData aud = (nSound < m_Audio.Length) ? m_Audio[nSound] : new AudioData();

            // A zone that already carries the selected source is cleared; otherwise it gets it.
            PtnAICHZone now = wBGMPattern[iAO, iZONE];
            // When no usable source is selected (AI or CH is 0), the zone is always cleared.
            if (aud.AI != 0 && aud.CH != 0 && (now.AI != aud.AI || now.CH != aud.CH)) {
                wBGMPattern[iAO, iZONE] = new PtnAICHZone(aud.AI, aud.CH);
            } else {
                wBGMPattern[iAO, iZONE] = new PtnAICHZone(0, 0);
            }

            // Same rollback rules as the header click.
            if (!CheckSoundCount()) {
                wBGMPattern.Copy(tmp);
            } else if (bWasValid && !ConfirmIfInvalid()) {
                wBGMPattern.Copy(tmp);
            }
            // Redraws in all cases, so the grid shows either the new or the restored pattern.
            DispBGMPattern();
        }

        /// <summary>
        /// 音源を変更したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSound_SelectedIndexChanged(object sender, EventArgs e) {
            // The pattern is unchanged; only the colours are redrawn so that zones using the new
            // source show in the select colour.
            if (!m_bNoUpdate) {
                //選択中の音源の表示色を更新
                DispBGMPattern();
            }
        }

        /// <summary>
        /// ホバー中のカーソルを変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGridPtn_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            // The cursor changes only over the headers and only when edits are allowed, showing
            // which way a header click spreads. Over ordinary cells it is left unchanged.
            if (!CurrentDatas.ReadOnly) {
                if (e.RowIndex == -1 && e.ColumnIndex == -1) {
                    exGridPtn.Cursor = PtnResource.Cursors.Cross;
                } else if (e.RowIndex == -1) {
                    exGridPtn.Cursor = PtnResource.Cursors.DownArrow;
                } else if (e.ColumnIndex == -1) {
                    exGridPtn.Cursor = PtnResource.Cursors.RightArrow;
                }
            }
        }
        /// <summary>
        /// カーソルが離脱したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGridPtn_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            // Resets the cursor on leaving any cell, whatever cursor was set on entry.
            exGridPtn.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 貼り付けボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPast_MouseClick(object sender, MouseEventArgs e) {
            // Reacts to the left button only. It overwrites the selected pattern with the copy
            // buffer through Copy, then redraws.
            if (e.Button == MouseButtons.Left) {

                //ＢＧＭの番号
                int nBGMPtn;
                if (cmbNum.SelectedIndex != -1) {
                    nBGMPtn = cmbNum.SelectedIndex;
                } else {
                    nBGMPtn = 0;
                }
                CurrentDatas.SM.Pattern.BGM[nBGMPtn].Copy(CurrentDatas.CopyBGMPattern);

                DispBGMPattern();
            }

        }
        /// <summary>
        /// コピーボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                //ＢＧＭの番号
                int nBGMPtn;
                if (cmbNum.SelectedIndex != -1) {
                    nBGMPtn = cmbNum.SelectedIndex;
                } else {
                    nBGMPtn = 0;
                }

                //表示用
                PtnBGM wBGMPattern = CurrentDatas.SM.Pattern.BGM[nBGMPtn];
                // CopyClear is called first, and then a clone is stored rather than the live
                // pattern, so later edits to this pattern are kept apart from the buffer.
                CurrentDatas.CopyClear();
                CurrentDatas.CopyBGMPattern = wBGMPattern.Clone();

                // Refreshes the paste button now that the buffer has been filled.
                DispCopyButton();

            }
        }

        /// <summary>
        /// 名称をフォーカスアウトした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbName_Leave(object sender, EventArgs e) {
            int idx = 0;
            if (cmbNum.SelectedIndex != -1) {
                idx = cmbNum.SelectedIndex;
            } else {
                idx = 0;
            }
            PtnBGM wBGMPattern = CurrentDatas.SM.Pattern.BGM[idx];

            // Shows the stored name again under suppression, so the box holds exactly what the
            // pattern now has without raising a further write.
            m_bNoUpdate = true;

            //名称
            tbName.Text = wBGMPattern.Name;


            m_bNoUpdate = false;

        }
        #endregion

        /// <summary>
        /// Components are disposed only when disposing is true. The base Dispose always runs, and
        /// on that path it sits in a finally block so it runs even if disposing the components
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                } finally {
                    base.Dispose(disposing);
                }
            } else {
                base.Dispose(disposing);
            }
        }

    }
}
