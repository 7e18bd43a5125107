/*
 * Edits the control-input events of one configured CI unit at a time: the combo lists the units
 * from SM.Config.CI, and the grid shows CICTRL_MAX rows, each with an input name, a function and
 * two content cells whose choices come from an EvtItemsCtrl built on CurrentDatas.SM. Becoming
 * visible applies the language texts, rebuilds the grid lists and refills the combo, and setting
 * the selection reloads the grid through SelectedIndexChanged and SetDataGrid. Names are read from
 * and written to the selected SX2000CI, while events live in SM.Event.CI at the index given by
 * that CI's Connect.UnitNo. The bNoUpdate flag is shared by the handlers and suppresses
 * SelectedIndexChanged and CellValueChanged while the code itself writes the selection or the
 * cells. Copy and paste go through the CopyEvtCI and CopyNameCI buffers held in CurrentDatas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000Event
{
    /// <summary>
    /// CI制御イベント設定ユーザコントロールクラス 
    /// </summary>
    public partial class UctlCICtrlInEv : UserControl
    {
        /// <summary>
        /// 無表示更新禁止
        /// </summary>
        bool bNoUpdate;
        /// <summary>
        /// イベントアイテム取得用構造体
        /// </summary>
        private EvtItemsCtrl m_Ctrl;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public UctlCICtrlInEv()
        {
            InitializeComponent();
            // Starts false so selection changes and cell edits are handled from the first event.
            bNoUpdate = false;
            // 読取専用でない場合にコピー/貼付ボタンを表示する。
            btnPast.Visible = !CurrentDatas.ReadOnly;
            btnCopy.Visible = !CurrentDatas.ReadOnly;
        }

        /// <summary>
        /// 先頭のCIを選択する
        /// </summary>
        public void ToTop()
        {
            // While hidden, the selection change below is muted so it does not load the grid;
            // OnVisibleChanged reloads everything when the control is shown. While visible, the
            // change loads the grid, unless the index is already 0, in which case no change event
            // is raised.
            if (Visible == false)
            {
                bNoUpdate = true;
            }
            cmbCIUnitName.SelectedIndex = 0;
            bNoUpdate = false;
        }

        /// <summary>
        /// 実体がロードされる時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // InitGrid must run before SetCmbData, because the selection set in SetCmbData raises
            // SelectedIndexChanged, and SetDataGrid then needs the new m_Ctrl and the refilled
            // column lists.
            if (Visible == true) {

                //言語に応じてコントロールのサイズ調整
                SetLang();

                InitGrid();

                // A position left from an earlier, longer CI list is reset to the first unit; for
                // example, index 4 with 3 CIs becomes 0.
                if ((cmbCIUnitName.SelectedIndex >= CurrentDatas.SM.Config.CI.Count) || (cmbCIUnitName.SelectedIndex < 0))
                {
                    InitControl();
                }

                //コンボボックスにステートマネージャのイベント情報を代入
                if (SetCmbData() == true)
                {
                    // True means at least one CI exists and the index is valid. The label is
                    // 1-based: UnitNo 0 and Channel 2 show as 1 and 3.
                    int iSelIndex = cmbCIUnitName.SelectedIndex;

                    string strNo = String.Format(" {0}{1} {2}{3} ",
                                                 Language.Current.CIEv.get_lblInfo(0).Text, (CurrentDatas.SM.Config.CI[iSelIndex].Connect.UnitNo + 1),
                                                 Language.Current.CIEv.get_lblInfo(1).Text, (CurrentDatas.SM.Config.CI[iSelIndex].Connect.Channel + 1));
                    lblCIAIName.Text = strNo;
                }
                // The paste state is rechecked on each show, because the copy buffer belongs to
                // CurrentDatas and not to this control.
                DispCopyButton();
            }
            base.OnVisibleChanged(e);
        }



        /// <summary>
        /// イベント情報初期化（外部から） 
        /// </summary>
        public void CIEvtInit()
        {
            // Uses the same order as OnVisibleChanged (grid lists first, then the selection), but
            // leaves out the language texts and the unit label.
            InitGrid();
            InitControl();
            SetCmbData();
        }

        /// <summary>
        /// ラベルの表示文言設定 
        /// </summary>
        private void SetLang()
        {
            lblCIEvTitle.Text = Language.Current.CIEv.lblCIEvTitle.Text;
            lblCIEvTitle.Font = Language.Current.CIEv.lblCIEvTitle.Font;

            lblCIAIName.Font = Language.Current.CIEv.get_lblInfo(0).Font;

            groupBoxCI.Text = Language.Current.CIEv.groupBoxCI.Text;
            groupBoxCI.Font = Language.Current.CIEv.groupBoxCI.Font;

            lblCInTitle.Text = Language.Current.CIEv.lblCInTitle.Text;
            lblCInTitle.Font = Language.Current.CIEv.lblCInTitle.Font;
            btnCopy.Text = Language.Current.Comm.Copy.Text;
            btnCopy.Font = Language.Current.Comm.Copy.Font;

            btnPast.Text = Language.Current.Comm.Paste.Text;
            btnPast.Font = Language.Current.Comm.Paste.Font;
        }

        /// <summary>
        /// データグリッドの表示文言設定 
        /// </summary>
        private void InitGrid()
        {
            exGridCntlIn.Font = Language.Current.CIEv[0].Font;
            exGridCntlIn.RowColHeaderTitle = Language.Current.CIEv[0].Text;
            this.exGridCntlIn.Columns[0].HeaderText = Language.Current.CIEv[1].Text;
            this.exGridCntlIn.Columns[1].HeaderText = Language.Current.CIEv[2].Text;
            // Both content columns use CIEv[3] as their header, the same text that
            // exGrid_CellPainting passes on.
            this.exGridCntlIn.Columns[2].HeaderText = Language.Current.CIEv[3].Text;
            this.exGridCntlIn.Columns[3].HeaderText = Language.Current.CIEv[3].Text;

            // The previous item control is disposed before it is replaced, and the new one
            // reflects the current SM.
            if (m_Ctrl != null)
            {
                m_Ctrl.Dispose();
            }
            m_Ctrl = new EvtItemsCtrl(CurrentDatas.SM);

            // The lists are cleared before AddRange so that repeated shows do not duplicate
            // entries.
            Column_CIN_Function.Items.Clear();
            Column_CIN_Function.Items.AddRange(m_Ctrl.ValidFuncNames.ToArray());
            Column_CIN_Contents1.Items.Clear();
            Column_CIN_Contents1.Items.AddRange(m_Ctrl.ValidContents1Names.ToArray());
            Column_CIN_Contents2.Items.Clear();
            Column_CIN_Contents2.Items.AddRange(m_Ctrl.ValidContents2Names.ToArray());

            // The row count is fixed by CICTRL_MAX, and the row headers are numbered from 1.
            exGridCntlIn.RowCount = SX2000DEF.CICTRL_MAX;
            for (int i = 0; i < SX2000DEF.CICTRL_MAX; i++)
            {
                exGridCntlIn.Rows[i].HeaderCell.Value = String.Format("{0}", (i + 1));
                // The two contents cells start read-only, on the first list (a list position
                // left from other data would show a list, not a text, while no CI calls
                // SetDataGrid); SetEventData decides what they display.
                ExGridExComboBoxCell cell_cont1 = (ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[2];
                cell_cont1.ReadOnly = true;
                cell_cont1.ItemsIndex = 0;
                cell_cont1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WithGradient;
                ExGridExComboBoxCell cell_cont2 = (ExGridExComboBoxCell)exGridCntlIn.Rows[i].Cells[3];
                cell_cont2.ReadOnly = true;
                cell_cont2.ItemsIndex = 0;
                cell_cont2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WithGradient;
            }
            // The grid-wide read-only flag is applied after the per-cell setup.
            exGridCntlIn.ReadOnly = CurrentDatas.ReadOnly;
        }



        /// <summary>
        /// コンボボックスにステートマネージャのイベント情報をセット 
        /// </summary>
        /// <returns>true：表示する　false：表示しない</returns>
        private bool SetCmbData()
        {
            bool bRet;

            // The index is saved before Items.Clear, since clearing drops the selection.
            int iCount = CurrentDatas.SM.Config.CI.Count;
            int iIndex = cmbCIUnitName.SelectedIndex;

            cmbCIUnitName.Items.Clear();
            // With no CI, a placeholder item is shown in gold, and the buttons, the combo and the
            // header panel pnCIEv (with its unit label) are disabled or hidden.
            if (iCount == 0)
            {
                cmbCIUnitName.Items.Add(Language.Current.CIEv.cmbCIUnitName);
                cmbCIUnitName.SelectedIndex = 0;
                cmbCIUnitName.BackColor = Color.Gold;
                bRet = false;
            }
            else
            {
                cmbCIUnitName.BackColor = Color.White;
                for (int i = 0; i < iCount; i++) {
                    cmbCIUnitName.Items.Add(CurrentDatas.SM.Config.CI[i].Name);
                }
                // An index past the new count falls back to the first unit. Setting SelectedIndex
                // raises SelectedIndexChanged, which loads the grid unless bNoUpdate is set.
                if (iIndex >= CurrentDatas.SM.Config.CI.Count)
                {
                    cmbCIUnitName.SelectedIndex = 0;
                }
                else
                {
                    cmbCIUnitName.SelectedIndex = iIndex;
                }
                
                bRet = true;
            }

            cmbCIUnitName.Enabled = bRet;
            pnCIEv.Visible = bRet;
            lblCIAIName.Visible = bRet;
            btnCIUnitNameUp.Enabled = bRet;
            btnCIUnitNameDown.Enabled = bRet;

            return (bRet);
        }


        /// <summary>
        /// 指定したCIに対応するイベント情報を設定 
        /// </summary>
        private void SetDataGrid()
        {
            // Precondition: the selection points into Config.CI. The name list is picked by combo
            // position, but the event block is picked by Connect.UnitNo; for example, the second
            // listed CI with UnitNo 5 reads Event.CI[5].
            int iSelIndex = cmbCIUnitName.SelectedIndex;

            SX2000CI ci = CurrentDatas.SM.Config.CI[iSelIndex];
            EvtCI evci = CurrentDatas.SM.Event.CI[ci.Connect.UnitNo];

            for (int iCntl = 0; iCntl < SX2000DEF.CICTRL_MAX; iCntl++)
            {
                // Set for each row so that CellValueChanged does not write the values being loaded
                // back into the data.
                bNoUpdate = true;
                // 入力名称取得
                exGridCntlIn[0, iCntl].Value = ci[iCntl];
                EvtFuncKey func = evci[iCntl];
                // テーブルから各アイテムのIndexを引きセット
                EvCom.SetEventData((ExGridExComboBoxCell)exGridCntlIn[1, iCntl],
                                   (ExGridExComboBoxCell)exGridCntlIn[2, iCntl],
                                   (ExGridExComboBoxCell)exGridCntlIn[3, iCntl], m_Ctrl, func);
                bNoUpdate = false;
            }
            exGridCntlIn.Invalidate();

            // An open editor keeps its old value unless it is refreshed from the updated cell.
            if (exGridCntlIn.EditingControl != null)
            {
                exGridCntlIn.RefreshEdit();
            }
        }

        /// <summary>
        /// 選択位置が範囲外の場合に先頭を選択する
        /// </summary>
        private void InitControl()
        {
            // A negative or too-large index is moved to the first item.
            if ((cmbCIUnitName.SelectedIndex >= CurrentDatas.SM.Config.CI.Count) || (cmbCIUnitName.SelectedIndex < 0))
            {
                cmbCIUnitName.SelectedIndex = 0;
            }
        }

        // ---- イベント ----

        /// <summary>
        /// CI（ラベル）ボタンダウンイベント 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCIUnitNameDown_Click(object sender, EventArgs e)
        {
            // Stops at the first item.
            if (cmbCIUnitName.SelectedIndex >0)
            {
                cmbCIUnitName.SelectedIndex = cmbCIUnitName.SelectedIndex - 1;
            }
        }

        /// <summary>
        /// CI（ラベル）ボタンアップイベント 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCIUnitNameUp_Click(object sender, EventArgs e)
        {
            // Stops at the last item; with only the placeholder (count 1), nothing moves.
            int iMaxIndex = cmbCIUnitName.Items.Count - 1;
            if (cmbCIUnitName.SelectedIndex < iMaxIndex)
            {
                cmbCIUnitName.SelectedIndex = cmbCIUnitName.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// CIユニット選択変更イベント 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCIUnitName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the selection is being set internally, as in ToTop while hidden.
            if (bNoUpdate) return;

            if (cmbCIUnitName.SelectedIndex != -1)
            {
                int iSelIndex = cmbCIUnitName.SelectedIndex;


                // Skips the placeholder case, where there is no CI to index.
                if (CurrentDatas.SM.Config.CI.Count > 0)
                {
                    string strNo = String.Format(" {0}{1} {2}{3} ",
                                                 Language.Current.CIEv.get_lblInfo(0).Text, (CurrentDatas.SM.Config.CI[iSelIndex].Connect.UnitNo + 1),
                                                 Language.Current.CIEv.get_lblInfo(1).Text, (CurrentDatas.SM.Config.CI[iSelIndex].Connect.Channel + 1));

                    lblCIAIName.Text = strNo;
                    SetDataGrid();
                }
            }
        }
        /// <summary>
        /// コピー/貼付ボタンの表示変更 
        /// </summary>
        private void DispCopyButton()
        {
            // Paste is enabled only when a copy buffer exists.
            if (CurrentDatas.CopyEvtCI == null)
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
        /// <summary>
        /// 貼付ボタンが押された時の処理 
        /// </summary>
        private void btnPast_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button acts. The unit's event block and its names are overwritten from
            // the buffers, and then the grid is reloaded from the data.
            if (e.Button == MouseButtons.Left)
            {
                int iSelIndex = cmbCIUnitName.SelectedIndex;

                SX2000CI ci = CurrentDatas.SM.Config.CI[iSelIndex];
                CurrentDatas.SM.Event.CI[ci.Connect.UnitNo].Copy(CurrentDatas.CopyEvtCI);

                ci.NamesCopy(CurrentDatas.CopyNameCI);
                SetDataGrid();

            }
        }

        /// <summary>
        /// コピーボタンが押された時の処理 
        /// </summary>
        private void btnCopy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int iSelIndex = cmbCIUnitName.SelectedIndex;

                SX2000CI ci = CurrentDatas.SM.Config.CI[iSelIndex];
                EvtCI evci = CurrentDatas.SM.Event.CI[ci.Connect.UnitNo];

                // The shared buffers are cleared first. An EvtCI is created when none exists, and
                // the events are copied into it, while the names are kept in a clone of the
                // selected CI.
                CurrentDatas.CopyClear();
                if (CurrentDatas.CopyEvtCI == null)
                {
                    CurrentDatas.CopyEvtCI = new EvtCI();
                }
                CurrentDatas.CopyEvtCI.Copy(evci);
                CurrentDatas.CopyNameCI = (SX2000CI)ci.Clone();
                // This enables paste now that the buffer is filled.
                DispCopyButton();
            }
        }
        /// <summary>
        /// グリッドのペイント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The drawing is delegated to EvCom, which gets the content header text.
            EvCom.CellPainting(sender, e, Language.Current.CIEv[3].Text);
        }

        /// <summary>
        /// 入力名称が入力された時の処理 
        /// </summary>
        private void exGridCntlIn_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Muted so that value changes committed while leaving the cell do not pass through
            // CellValueChanged again. The row's current stored name is handed to EvCom.
            bNoUpdate = true;
            EvCom.CellLeave(sender, e, CurrentDatas.SM.Config.CI[cmbCIUnitName.SelectedIndex][e.RowIndex]);
            bNoUpdate = false;
        }

        /// <summary>
        /// セルの値が変更された時の処理 
        /// </summary>
        private void exGridCntlIn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row events (RowIndex -1) and internal loads are skipped.
            if (bNoUpdate || e.RowIndex < 0) return;

            SX2000CI ci = CurrentDatas.SM.Config.CI[cmbCIUnitName.SelectedIndex];
            string name = ci[e.RowIndex];
            // The name is passed by reference so that EvCom can change it, and the event entry
            // comes from the unit's block at this row. The name is stored back only for the
            // KeyName column.
            EvCom.CellValueChanged(sender, e, m_Ctrl, ref name, CurrentDatas.SM.Event.CI[ci.Connect.UnitNo][e.RowIndex]);
            if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
            {
                ci[e.RowIndex] = name;
            }
        }
    }
}
