/*
 * Static helpers keep an event function key record (function, detail, control output pattern) in
 * step with one grid row of three dependent combo box cells. SetEventData loads the cells from the
 * record. CellValueChanged writes the user's choices back to the record and reloads the dependent
 * cells: a new function resets both detail and control output, and a new detail may reset control
 * output. SetComboItemIndex is the shared step that picks a Contents cell's item list by function
 * index and locks the cell when there is nothing to choose. CellPainting draws the two Contents
 * headers as one titled header, and CellLeave rewrites the key name text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Event
{
    class EvCom
    {
        // コンボボックスのValueをセットする
        public static void SetComboItemIndex(SX2000Ctrl.ExGridExComboBoxCell cmbcell, int nItemIndex, int nIndex, bool bNoSelect)
        {
            // Items holds one list per function index, so a function index past the end means
            // there is no list for that function and the cell is only locked. For example, with 3
            // lists, index 3 takes the else branch.
            if (nItemIndex < cmbcell.Items.Count)
            {
                cmbcell.ItemsIndex = nItemIndex;
                System.Collections.ArrayList Items = (System.Collections.ArrayList)cmbcell.Items[nItemIndex];
                // The value is set only when selection is allowed and the chosen list is not
                // empty; otherwise the old Value stays and the cell is locked.
                if (!bNoSelect && Items.Count != 0)
                {
                    // Editability follows the global read-only flag, and the display mode changes
                    // only when that flag is set.
                    cmbcell.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;
                    cmbcell.Value = nIndex;
                    if (SX2000Data.CurrentDatas.ReadOnly)
                    {
                        cmbcell.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.MessageDisable;
                    }
                }
                else
                {
                    cmbcell.ReadOnly = true;
                }
            }
            else
            {
                cmbcell.ReadOnly = true;
            }
        }

        // 呼出機能情報をグリッド情報にセットする
        public static void SetEventData(SX2000Ctrl.ExGridExComboBoxCell cmbcellFunc, SX2000Ctrl.ExGridExComboBoxCell cmbcellCont1
            , SX2000Ctrl.ExGridExComboBoxCell cmbcellCont2, SX2000Data.EvtItemsBase evtItem, SX2000Data.EvtFuncKey data)
        {
            // The indexes are taken from the stored record before the validity check; only the
            // function index is then forced to 0, so the first item lists are shown.
            int nIndex = evtItem.IndexOfFunc(data.Function);
            int nIndex1 = evtItem.IndexOfContents1(data.Function, data.Detail);
            int nIndex2 = evtItem.IndexOfContents2(data.Function, data.CtrlOutPtn);

            if (!evtItem.IsValidFunctionValue(data.Function, data.Detail))
            {
                nIndex = 0;
            }

            // コンボボックスにデータをセットする
            if (evtItem.ValidFuncCodes.Count == 0)
            {
                // With no valid function codes, the function cell is locked and its Value is left
                // unset.
                cmbcellFunc.ReadOnly = true;
                cmbcellFunc.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DropdownList;
            }
            else
            {
                cmbcellFunc.ReadOnly = SX2000Data.CurrentDatas.ReadOnly;
                cmbcellFunc.Value = nIndex;
                if (SX2000Data.CurrentDatas.ReadOnly)
                {
                    cmbcellFunc.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.MessageDisable;
                }
            }

            // The Contents cells take the function index as their item list index, so they must be
            // set after nIndex is final. Contents1 is always passed as selectable.
            SetComboItemIndex(cmbcellCont1, nIndex, nIndex1, false);
            // Whether control output can be chosen depends on both the function and the detail.
            bool bNoSelect = evtItem.IsNoSelectContents2(data.Function, data.Detail);

            SetComboItemIndex(cmbcellCont2, nIndex, nIndex2, bNoSelect);
        }

        // グリッドの結合セル描画
        public static void CellPainting(object sender, DataGridViewCellPaintingEventArgs e, string title)
        {
            // This handles only the header row (index -1) and relies on Contents1 through
            // Contents2 being consecutive enum values. A paint of either header draws the whole
            // merged area.
            if ((e.RowIndex == -1) && (e.ColumnIndex >= (int)EnumGridColumn.Contents1) && (e.ColumnIndex <= (int)EnumGridColumn.Contents2))
            {
                SX2000Ctrl.ExGrid grid = sender as SX2000Ctrl.ExGrid;

                // 規定の描画を止める
                e.Handled = true;

                // The title rectangle starts as the Contents1 header and is widened by the
                // Contents2 width, so it spans both columns.
                Rectangle rcTitle = grid.GetCellDisplayRectangle((int)EnumGridColumn.Contents1, e.RowIndex, false);
                Rectangle rcContents = grid.GetCellDisplayRectangle((int)EnumGridColumn.Contents2, e.RowIndex, false);

                // タイトルセルの表示領域は2列分
                rcTitle.Width = rcContents.Width + rcTitle.Width;

                // The background state comes from the Contents1 header cell for both columns.
                SX2000Ctrl.ExGridCellRendar.BackGround(e.Graphics, true, true, true, rcTitle,
                    grid.Columns[(int)EnumGridColumn.Contents1].HeaderCell.AccessibilityObject.State, e.CellStyle);

                SX2000Ctrl.ExGridCellRendar.DrawText(e.Graphics, title, rcTitle,
                    e.State, e.CellStyle);

                // DrawRectangle draws one pixel beyond Width and Height, so the height is reduced
                // to keep the bottom edge inside the header, and the frame is moved one pixel
                // left.
                rcTitle.X -= 1;
                rcTitle.Height -= 1;
                e.Graphics.DrawRectangle(Pens.Black, rcTitle);
            }
        }

        // グリッドレコード移動
        public static void CellLeave(object sender, DataGridViewCellEventArgs e, string name)
        {
            SX2000Ctrl.ExGrid grid = sender as SX2000Ctrl.ExGrid;

            // The row index is checked against RowCount before the row is indexed.
            if (e.ColumnIndex == (int)EnumGridColumn.KeyName && 0 <= e.RowIndex && e.RowIndex < grid.RowCount)
            {
                // ×を編集する際に値が変わるので値の設定
                grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.KeyName].Value = name;
            }
        }

        // グリッドセル更新
        public static void CellValueChanged(object sender, DataGridViewCellEventArgs e, SX2000Data.EvtItemsBase items,
            ref string name, SX2000Data.EvtFuncKey data)
        {
            // Events for header rows or header columns (index -1) are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SX2000Ctrl.ExGrid grid = sender as SX2000Ctrl.ExGrid;
                switch (e.ColumnIndex)
                {
                    case (int)EnumGridColumn.KeyName:
                        // Name is passed by ref, so the caller's copy is updated and CellLeave
                        // later writes it back.
                        name = (string)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.KeyName].Value;
                        break;
                    case (int)EnumGridColumn.Function: // 呼出機能
                        // The cell Value is an index into items, and items[nFunc] maps it back to
                        // a function code.
                        int nFunc = (int)((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Function]).Value;
                        data.Function = items[nFunc];
                        // A new function resets detail and control output to their initial values,
                        // and both Contents cells switch to the item list of nFunc.
                        data.Detail = (short)items.InitialContents1(data.Function);
                        int nIndex1 = items.IndexOfContents1(data.Function, data.Detail);
                        SetComboItemIndex((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Contents1], nFunc, nIndex1, false);
                        // This check runs after Detail is reset, so it uses the new function's
                        // initial detail.
                        bool bNoSelect = items.IsNoSelectContents2(data.Function, data.Detail);
                        data.CtrlOutPtn = (short)items.InitialContents2(data.Function);
                        int nIndex2 = items.IndexOfContents2(data.Function, data.CtrlOutPtn);
                        SetComboItemIndex((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Contents2], nFunc, nIndex2, bNoSelect);

                        // Both dependent cells are invalidated so that their new lists and values
                        // are repainted.
                        grid.InvalidateCell((int)EnumGridColumn.Contents1, e.RowIndex);
                        grid.InvalidateCell((int)EnumGridColumn.Contents2, e.RowIndex);
                        break;
                    case (int)EnumGridColumn.Contents1: // 動作
                        // The function does not change here, so its current index keeps Contents2
                        // on the same item list.
                        int nFuncIndex = items.IndexOfFunc(data.Function);
                        int nCont1 = (int)((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Contents1]).Value;
                        // This is computed from the old detail: if control output was not
                        // selectable before, or is not selectable with the new detail, it is reset
                        // to its initial value, because the stored pattern may not belong to the
                        // new detail.
                        bool bNoSelect2 = items.IsNoSelectContents2(data.Function, data.Detail);
                        data.Detail = (short)items.Contents1FromIndex(data.Function, nCont1);
                        if (bNoSelect2 || items.IsNoSelectContents2(data.Function, data.Detail))
                        {
                            data.CtrlOutPtn = (short)items.InitialContents2(data.Function);
                        }
                        // This is checked again with the new detail to decide whether the
                        // Contents2 cell is locked.
                        bool bNoSelect3 = items.IsNoSelectContents2(data.Function, data.Detail);
                        int nIndex = items.IndexOfContents2(data.Function, data.CtrlOutPtn);
                        SetComboItemIndex((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Contents2], nFuncIndex, nIndex, bNoSelect3);

                        grid.InvalidateCell((int)EnumGridColumn.Contents2, e.RowIndex);
                        break;
                    case (int)EnumGridColumn.Contents2: // 制御出力
                        // Only the control output pattern changes, and no other cell depends on
                        // it.
                        int nCont2 = (int)((SX2000Ctrl.ExGridExComboBoxCell)grid.Rows[e.RowIndex].Cells[(int)EnumGridColumn.Contents2]).Value;
                        data.CtrlOutPtn = (short)items.Contents2FromIndex(data.Function, nCont2);
                        break;
                }
            }
        }
    }
}
