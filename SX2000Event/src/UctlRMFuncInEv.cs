/*
 * Lets the user edit the function-key events of one RM unit at a time, chosen from the unit list
 * in the combo box. When the control becomes visible, OnVisibleChanged refreshes the texts,
 * rebuilds the grid and combo items, and shows the unit info line. A change of selected unit goes
 * through cmbRMUnitName_SelectedIndexChanged, which reloads the grid from CurrentDatas.SM. Grid
 * edits go back through the CellValueChanged handler into the unit's EvtRM and key names. The
 * shared flag bNoUpdate mutes the selection and cell handlers while code fills controls. Copy and
 * Paste move a unit's events and names through the clipboard fields on CurrentDatas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;

namespace SX2000Event
{
    public partial class UctlRMFuncInEv : UserControl
    {
        /// <summary>
        /// True while code sets combo or grid values, so that the selection and cell-change
        /// handlers do not reload the grid or write values back into CurrentDatas.SM.
        /// </summary>
        private Boolean bNoUpdate = false;

        /// <summary>
        /// Item lists for the emergency-switch row. They are replaced, after disposing the old
        /// ones, each time SetDataGrid loads a unit.
        /// </summary>
        private EvtItemsRM m_Key1;
        /// <summary>
        /// Item lists for every grid row except the emergency-switch row. They are rebuilt with
        /// m_Key1 in SetDataGrid.
        /// </summary>
        private EvtItemsRM m_Key;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UctlRMFuncInEv()
        {
            // If construction fails, the partly built control is disposed before the exception is
            // rethrown to the caller.
            try
            {
                InitializeComponent();
    
                // 言語の設定
                SetLang();
                // 初期化
                bNoUpdate = false;
                // 本体未接続
                btnPast.Visible = ( CurrentDatas.ReadOnly == false );
                btnCopy.Visible = ( CurrentDatas.ReadOnly == false );
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Puts the selection back on the first unit. When the control is hidden, the reload is
        /// muted, because OnVisibleChanged rebuilds everything once it is shown. If index 0 is
        /// already selected, no change event fires.
        /// </summary>
        public void ToTop()
        {
            if (Visible == false)
            {
                bNoUpdate = true;
            }
            
            cmbRMUnitName.SelectedIndex = 0;

            // Cleared afterwards in both cases, so that later user selections reload the grid.
            bNoUpdate = false;
        }

        /// <summary>
        /// ノートの表示切替変更によるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Work runs only when the control becomes visible. InitControl must come before
            // SetCmbData: it pulls a negative or too large index back to 0, so SetCmbData has a
            // valid previous index to restore.
            if (Visible)
            {
                // 言語の設定
                SetLang();
                // 初期化
                InitControl();
                // グリッドビューの設定
                InitGrid();
                // コンボボックスの設定
                if (SetCmbData() == true)
                {
                    // Safe to index here because SetCmbData returned true only when at least one
                    // unit exists and the selection lies inside the list.
                    RMSeries rm = CurrentDatas.SM.Config.RM[cmbRMUnitName.SelectedIndex];
                    string szUnitName = null;
                    string szMode = null;
                    // For an RM200SA whose RMType is neither Normal nor Emergent, and for any
                    // other unit code, the name or mode stays null and adds nothing to the label
                    // text.
                    switch (rm.Code)
                    {
                        case EnumUnit.RM200S:
                            szUnitName = Language.Current.Comm.RM200S.Text;
                            szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.General).Text;
                            break;
                        case EnumUnit.RM200SA:
                            szUnitName = Language.Current.Comm.RM200SA.Text;
                            switch (rm.RMType)
                            {
                                case EnumRMType.Normal:
                                    szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.General).Text;
                                    break;
                                case EnumRMType.Emergent:
                                    szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.Emergent).Text;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case EnumUnit.RM200SF:
                            szUnitName = Language.Current.Comm.RM200SF.Text;
                            szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.Floor).Text;
                            break;
                        default:
                            break;
                    }
                    // UnitNo and Channel are zero-based in the data, so one is added for display;
                    // for example UnitNo 0 and Channel 2 show as 1 and 3.
                    lblRMAIName.Text =
                        Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.AI).Text +   // "AI : 
                        ( rm.Connect.UnitNo  + 1 ) + "  " +                               // 1
                        Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.CH).Text +   // "ID : 
                        ( rm.Connect.Channel + 1 ) + "  " +                               // 1
                        Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.RM).Text +   // "Unit : 
                        szUnitName + "  " +                                               // ユニット名
                        Language.Current.RMUnit.get_RowTitles((Int32)EnumRowTitle.Mode).Text + ":" + // "Mode"
                        szMode;                                                            // Normal, Emergent, Floor
                    // The paste state depends on the unit now selected, so it is set again after
                    // every reload.
                    DispCopyButton();
                }
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Reads the caption texts and fonts for labels, group box and buttons from the current
        /// language tables. It is called from both the constructor and OnVisibleChanged, so a
        /// language change shows the next time the control is displayed.
        /// </summary>
        private void SetLang()
        {
            lblRMEvTitle.Text = Language.Current.RMEv.lblRMEvTitle.Text;
            lblRMEvTitle.Font = Language.Current.RMEv.lblRMEvTitle.Font;
            lblRMAIName.Font = Language.Current.RMEv.get_lblInfo(0).Font;

            groupBoxRm.Text = Language.Current.RMEv.groupBoxRm.Text;
            groupBoxRm.Font = Language.Current.RMEv.groupBoxRm.Font;

            lblFeyTitle.Text = Language.Current.RMEv.lblFeyTitle.Text;
            lblFeyTitle.Font = Language.Current.RMEv.lblFeyTitle.Font;

            // コピー
            btnCopy.Text = Language.Current.Comm.Copy.Text;
            btnCopy.Font = Language.Current.Comm.Copy.Font;

            // 貼付
            btnPast.Text = Language.Current.Comm.Paste.Text;
            btnPast.Font = Language.Current.Comm.Paste.Font;
         }

        /// <summary>
        /// Sets up headers and row layout only. Row values are filled later in SetDataGrid.
        /// </summary>
        private void InitGrid()
        {
            exGridFuncKey.Font = Language.Current.RMEv[0].Font;
            exGridFuncKey.RowColHeaderTitle = Language.Current.RMEv[0].Text;

            exGridFuncKey.Columns[0].HeaderText = Language.Current.RMEv[1].Text;
            exGridFuncKey.Columns[1].HeaderText = Language.Current.RMEv[2].Text;
            exGridFuncKey.Columns[2].HeaderText = Language.Current.RMEv[3].Text;
            // Both content columns share the same language header text.
            exGridFuncKey.Columns[3].HeaderText = Language.Current.RMEv[3].Text;

            // Every possible row is created here, and SetDataGrid later hides the rows the
            // selected unit does not use.
            exGridFuncKey.RowCount = SX2000DEF.RMFUNCKEY_MAX;
            for( int nIndex = 0; nIndex < SX2000DEF.RMFUNCKEY_MAX; nIndex++ )
            {
                // "下段キー"
                // "中段キー"
                // "上段キー"
                // "ｶｽﾀﾑｷｰ1"...
                string szTitle;
                switch (nIndex)
                {
                    case 0: szTitle = Language.Current.RMEv[4].Text; break;  // 下段キー1
                    case 1: szTitle = Language.Current.RMEv[5].Text; break;  // 下段キー2
                    case 2: szTitle = Language.Current.RMEv[6].Text; break;  // 下段キー3
                    case 3: szTitle = Language.Current.RMEv[7].Text; break;  // 下段キー4
                    // Rows 0 to 3 take language titles. Later rows are numbered from 1, so row 4
                    // shows "1" and row 5 shows "2".
                    default: szTitle = string.Format("{0}", nIndex - 3); break;
                }
                exGridFuncKey.Rows[nIndex].HeaderCell.Value = szTitle;
                // 選択項目 内容1
                var contents1Cell = exGridFuncKey.Rows[nIndex].Cells[2] as ExGridExComboBoxCell;
                // The content cells start read-only for every row.
                contents1Cell.ReadOnly = true;
                contents1Cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.READ_ONLY_CENTER;
                // 選択項目 内容2
                var contents2Cell = exGridFuncKey.Rows[nIndex].Cells[3] as ExGridExComboBoxCell;
                contents2Cell.ReadOnly = true;
                contents2Cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.READ_ONLY_CENTER;
            }
            // When the data is read-only, the whole grid is locked, on top of the per-cell
            // settings.
            exGridFuncKey.ReadOnly = CurrentDatas.ReadOnly;
        }

        /// <summary>
        /// Fills the unit combo from the configured RM units and returns whether there is any unit
        /// to edit. With no units it shows one placeholder item on a gold background, disables the
        /// unit controls, and hides the event panel and the info label.
        /// </summary>
        private Boolean SetCmbData()
        {
            Boolean bResult;
            Int32 nMax = CurrentDatas.SM.Config.RM.Count;
            // Saved before Clear, because clearing the items loses the selection.
            int iPrevRMUnitNameIndex = cmbRMUnitName.SelectedIndex;
            cmbRMUnitName.Items.Clear();

            if ( nMax == 0 )
            {
                cmbRMUnitName.Items.Add(Language.Current.RMEv.cmbRMUnitName);
                // The placeholder selection is muted, because the change handler would index an
                // empty unit list.
                bNoUpdate = true;
                cmbRMUnitName.SelectedIndex = 0;
                bNoUpdate = false;
                cmbRMUnitName.BackColor = Color.Gold;
                bResult = false;
            } 
            else 
            {
                for( Int32 nIndex = 0; nIndex < nMax; nIndex++ )
                {
                    cmbRMUnitName.Items.Add(CurrentDatas.SM.Config.RM[nIndex].Name);
                }
                // If the unit list has shrunk below the old selection, the selection falls back to
                // the first unit. Otherwise the same position is restored. Setting it with
                // bNoUpdate false fires the change handler, which loads the grid for that unit.
                if (iPrevRMUnitNameIndex >= CurrentDatas.SM.Config.RM.Count)
                {
                    cmbRMUnitName.SelectedIndex = 0;
                }
                else
                {
                    cmbRMUnitName.SelectedIndex = iPrevRMUnitNameIndex;
                }

                bResult = true;
            }

            cmbRMUnitName.Enabled = bResult;
            pnEvent.Visible = bResult;
            lblRMAIName.Visible = bResult;
            btnRMUnitNameUp.Enabled = bResult;
            btnRMUnitNameDown.Enabled = bResult;

            return bResult;
        }

        /// <summary>
        /// Loads the selected unit's function-key events into the grid. It picks the item lists by
        /// unit type, fills names, the lists for each row and the current settings, and hides
        /// unused rows.
        /// </summary>
        private void SetDataGrid()
        {
            Int32 nLen;
            Int32 nChIndex;

            Int32 nUnitIndex = cmbRMUnitName.SelectedIndex;
            RMSeries rmName = CurrentDatas.SM.Config.RM[nUnitIndex];

            // ユニット番号、チャンネル
            nChIndex =
                (rmName.Connect.UnitNo * SX2000DEF.CHANNEL_MAX) +
                rmName.Connect.Channel;

            // RMイベント 取得
            EvtRM evRM = CurrentDatas.SM.Event.RM[nChIndex];

            // 表示列数を取得
            if( m_Key1 != null )
            {
                m_Key1.Dispose();
            }
            if ( m_Key != null )
            {
                m_Key.Dispose();
            }
            // Emergent units use the emergency item classes. Other units use page classes, where
            // only the RM200S code gets its own class, and RM200SA, RM200SF and any other code
            // share the RM200SA one.
            if( rmName.RMType == EnumRMType.Emergent )
            {
                m_Key1 = new EvtItemsRMEmerK1( CurrentDatas.SM );
                m_Key  = new EvtItemsRMEmer( CurrentDatas.SM );
            }
            else
            {
                m_Key1 = new EvtItemsRMPageK1( CurrentDatas.SM );
                if (rmName.Code != EnumUnit.RM200S)
                {
                    m_Key = new EvtItemsRM200SAPage(CurrentDatas.SM);
                }
                else
                {
                    m_Key = new EvtItemsRM200SPage(CurrentDatas.SM);
                }
            }

            // 表示行数を取得
            nLen = 0;
            switch(rmName.Code)
            {
                case EnumUnit.RM200S :
                    // For example ExtNums 2 gives 2 * 10 + 14 = 34 visible rows. With an unknown
                    // unit code nLen stays 0 and every row is hidden.
                    nLen = rmName.ExtNums * 10 + 14; // 上段物理スイッチ分
                    break;
                case EnumUnit.RM200SA:
                    nLen = rmName.ExtNums * 10 + 14; // 上段物理スイッチ分
                    break;
                case EnumUnit.RM200SF:
                    nLen = rmName.ExtNums * 10 + (Int32)EnumRMPhysicalSWMax.DispMax; // 緊急 + 物理キー1-3
                    break;
                default:
                    break;
            }

            // 表示くり返し
            for( Int32 nIndex = 0; nIndex < nLen; nIndex++ )
            {
                // 名称
                bNoUpdate = true;
                // The first rows come from the physical-switch names. From DispMax on, rows map to
                // the unit's free-key names with DispMax subtracted, so row DispMax reads free key
                // 0.
                switch (nIndex)
                {
                    case (Int32)EnumRMPhysicalSW.EMERGENCY:
                        exGridFuncKey.Rows[(Int32)EnumRMPhysicalSW.EMERGENCY].Cells[0].Value = rmName.EmrSWName;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM1:
                        exGridFuncKey.Rows[(Int32)EnumRMPhysicalSW.SYSTEM1].Cells[0].Value = rmName.SystemName1;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM2:
                        exGridFuncKey.Rows[(Int32)EnumRMPhysicalSW.SYSTEM2].Cells[0].Value = rmName.SystemName2;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM3:
                        exGridFuncKey.Rows[(Int32)EnumRMPhysicalSW.SYSTEM3].Cells[0].Value = rmName.SystemName3;
                        break;
                    default:
                        exGridFuncKey.Rows[nIndex].Cells[0].Value = 
                            rmName[nIndex - (Int32)EnumRMPhysicalSWMax.DispMax];     // 自由キー全部
                        break;
                }
                // 機能リスト取得
                ExGridExComboBoxCell cbo = exGridFuncKey.Rows[nIndex].Cells[1] as ExGridExComboBoxCell;
                ExGridExComboBoxCell ctn1 = exGridFuncKey.Rows[nIndex].Cells[2] as ExGridExComboBoxCell;
                ExGridExComboBoxCell ctn2 = exGridFuncKey.Rows[nIndex].Cells[3] as ExGridExComboBoxCell;
                // Only the emergency row lists items from m_Key1. All other rows use m_Key, and
                // CellValueChanged keeps the same split when writing back.
                if( nIndex == (Int32)EnumRMPhysicalSW.EMERGENCY )
                {
                    cbo.Items.Clear();
                    cbo.Items.AddRange( m_Key1.ValidFuncNames.ToArray() );
                    ctn1.Items.Clear();
                    ctn1.Items.AddRange( m_Key1.ValidContents1Names.ToArray() );
                    ctn2.Items.Clear();
                    ctn2.Items.AddRange(m_Key1.ValidContents2Names.ToArray() );
                }
                else
                {
                    cbo.Items.Clear();
                    cbo.Items.AddRange(m_Key.ValidFuncNames.ToArray());
                    ctn1.Items.Clear();
                    ctn1.Items.AddRange( m_Key.ValidContents1Names.ToArray() );
                    ctn2.Items.Clear();
                    ctn2.Items.AddRange(m_Key.ValidContents2Names.ToArray());
                }
                // キーの内容取得
                EvtFuncKey data = evRM[nIndex];
                // 設定
                if(nIndex == (Int32)EnumRMPhysicalSW.EMERGENCY)
                {
                    // EvCom sets the three cells from the stored key data and the matching item
                    // lists.
                    EvCom.SetEventData( cbo, ctn1, ctn2, m_Key1, data);
                }
                else{
                    EvCom.SetEventData( cbo, ctn1, ctn2, m_Key, data);
                }
                exGridFuncKey.Rows[nIndex].Visible = true;
                // Cleared per row, so the flag is already false again once the loop ends.
                bNoUpdate = false;
            }
            // 表示行数から最大行数までを非表示に
            for( Int32 nIndex = nLen; nIndex < SX2000DEF.RMFUNCKEY_MAX; nIndex++ )
            {
                // Rows from nLen up to RMFUNCKEY_MAX are hidden rather than removed, so the row
                // count set in InitGrid stays fixed.
                exGridFuncKey.Rows[nIndex].Visible = false;
            }
            // グリッド位置座標設定
            exGridFuncKey.FitSizeing();
            // 選択項目が開いているかを閉じるように
            if( exGridFuncKey.EditingControl != null )
            {
                // Discards the open editor's value and shows the reloaded cell value, so that an
                // editor left open does not keep showing the previous unit's choice.
                exGridFuncKey.RefreshEdit();
            }

            // グリッドをリフレッシュさせる
            exGridFuncKey.Invalidate();
        }

        /// <summary>
        /// Forces the combo selection back to 0 when it is out of range for the current unit list.
        /// This is muted, because OnVisibleChanged loads the data right after.
        /// </summary>
        private void InitControl()
        {
            bNoUpdate = true;

            // If the unit list is empty, any index counts as out of range and is also reset to 0.
            if (cmbRMUnitName.SelectedIndex >= CurrentDatas.SM.Config.RM.Count || cmbRMUnitName.SelectedIndex < 0)
            {
                cmbRMUnitName.SelectedIndex = 0;
            }

            bNoUpdate = false;
        }

        /// <summary>
        /// Steps back one unit and stops at the first. The index change fires the change handler,
        /// which does the reload.
        /// </summary>
        private void btnRMUnitNameDown_Click(Object sender, EventArgs e)
        {
            if( cmbRMUnitName.SelectedIndex > 0 )
            {
                cmbRMUnitName.SelectedIndex = cmbRMUnitName.SelectedIndex - 1;
            }
        }

        /// <summary>
        /// Steps forward one unit and stops at the last item.
        /// </summary>
        private void btnRMUnitNameUp_Click(Object sender, EventArgs e)
        {
            Int32 nMax = cmbRMUnitName.Items.Count - 1;

            if( cmbRMUnitName.SelectedIndex < nMax )
            {
                cmbRMUnitName.SelectedIndex = cmbRMUnitName.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Runs on user selection and on unmuted code selection. It rebuilds the same info label
        /// text as OnVisibleChanged, then reloads the grid and the paste state for the new unit.
        /// </summary>
        private void cmbRMUnitName_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if( bNoUpdate == false )
            {
                RMSeries rm = CurrentDatas.SM.Config.RM[cmbRMUnitName.SelectedIndex];
                string szUnitName = null;
                string szMode = null;
                switch (rm.Code)
                {
                    case EnumUnit.RM200S:
                        szUnitName = Language.Current.Comm.RM200S.Text;
                        szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.General).Text;
                        break;
                    case EnumUnit.RM200SA:
                        szUnitName = Language.Current.Comm.RM200SA.Text;
                        switch (rm.RMType)
                        {
                            case EnumRMType.Normal:
                                szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.General).Text;
                                break;
                            case EnumRMType.Emergent:
                                szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.Emergent).Text;
                                break;
                            default:
                                break;
                        }
                        break;
                    case EnumUnit.RM200SF:
                        szUnitName = Language.Current.Comm.RM200SF.Text;
                        szMode = Language.Current.RMUnit.get_cmbType((Int32)EnumRMS200Type.Floor).Text;
                        break;
                    default:
                        break;
                }
                lblRMAIName.Text =
                    Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.AI).Text +   // "AI : 
                    ( rm.Connect.UnitNo  + 1 ) + "  " +                               // 1
                    Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.CH).Text +   // "ID : 
                    ( rm.Connect.Channel + 1 ) + "  " +                               // 1
                    Language.Current.RMUnit.get_Info((Int32)EnumUnitInfo.RM).Text +   // "Unit : 
                    szUnitName + "  " +                                               // ユニット名
                    Language.Current.RMUnit.get_RowTitles((Int32)EnumRowTitle.Mode).Text + ":" + // "Mode"
                    szMode;                                                            // Normal, Emergent, Floor
                SetDataGrid();
                DispCopyButton();
            }
        }

        /// <summary>
        /// 貼付ボタンの有効・無効と文字色を切り替える
        /// </summary>
        private void DispCopyButton()
        {
            Int32 nIndex = cmbRMUnitName.SelectedIndex;
            RMSeries rmUnit = CurrentDatas.SM.Config.RM[nIndex];

            if( CurrentDatas.CopyEvtRM != null &&
                CurrentDatas.RMType == rmUnit.RMType )
            {
                // 貼付有効
                btnPast.Enabled = true;
                btnPast.ForeColor = SystemColors.ControlText;
            }
            else
            {
                // 貼付無効
                btnPast.Enabled = false;
                btnPast.ForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// 貼付 ボタン
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void btnPast_MouseClick(Object sender, MouseEventArgs e)
        {
            // Only a left click pastes. The event data and the key names of the selected unit's
            // channel are overwritten from the clipboard copies, then the grid is reloaded to show
            // them.
            if( e.Button == MouseButtons.Left)
            {
                Int32 nUnitIndex = cmbRMUnitName.SelectedIndex;
                RMSeries rmName = CurrentDatas.SM.Config.RM[nUnitIndex];

                Int32 nChIndex =
                    (rmName.Connect.UnitNo * SX2000DEF.CHANNEL_MAX) +
                     rmName.Connect.Channel;

                CurrentDatas.SM.Event.RM[nChIndex].Copy( CurrentDatas.CopyEvtRM );
                rmName.NamesCopy(CurrentDatas.CopyNameRM);

                SetDataGrid();
            }
        }

        /// <summary>
        /// コピー ボタン
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void btnCopy_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click copies. The copied events, their unit's RMType and a clone of the
            // unit's names are stored in CurrentDatas, where any instance of this control can
            // paste them.
            if (e.Button == MouseButtons.Left)
            {
                Int32 nUnitIndex = cmbRMUnitName.SelectedIndex;
                RMSeries rmUnit = CurrentDatas.SM.Config.RM[nUnitIndex];

                Int32 nChIndex =
                    (rmUnit.Connect.UnitNo * SX2000DEF.CHANNEL_MAX) +
                    rmUnit.Connect.Channel;

                EvtRM evRM = CurrentDatas.SM.Event.RM[nChIndex];

                CurrentDatas.CopyClear();

                // A new holder is made only if none exists after clearing, and the events are then
                // copied into it.
                if( CurrentDatas.CopyEvtRM == null )
                {
                    CurrentDatas.CopyEvtRM = new EvtRM();
                }

                CurrentDatas.CopyEvtRM.Copy(evRM);
                CurrentDatas.RMType = rmUnit.RMType;
                CurrentDatas.CopyNameRM = rmUnit.Clone() as RMSeries;

                // Paste can become enabled right away for the same unit, because its RMType now
                // matches the clipboard.
                DispCopyButton();
            }
        }

        /// <summary>
        /// セルを描画
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void exGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 接続選択項目1 (番号グリッド)
            EvCom.CellPainting(sender, e, Language.Current.RMEv[3].Text);
        }

        /// <summary>
        /// セルがフォーカスを失った
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void exGridFuncKey_CellLeave(Object sender, DataGridViewCellEventArgs e)
        {
            // グリッドビューの名称が空文字だったら、初期名称追加
            // data:  スイッチの名称
            // 名称取得
            Int32 nUnitIndex = cmbRMUnitName.SelectedIndex;
            // The stored name for the row is passed to EvCom with updates muted, so any value it
            // writes into the cell is not stored back through CellValueChanged.
            RMSeries rmName = CurrentDatas.SM.Config.RM[nUnitIndex];
            string szData = GetKeyName(rmName, e.RowIndex);
            bNoUpdate = true;
            EvCom.CellLeave(sender, e, szData);
            bNoUpdate = false;
        }

        /// <summary>
        /// 行のキー名称 (非常、システム1～3、自由キー)
        /// </summary>
        private static string GetKeyName(RMSeries rmName, Int32 row)
        {
            string szData;
            switch (row)
            {
                case (Int32)EnumRMPhysicalSW.EMERGENCY:
                    szData = rmName.EmrSWName;
                    break;
                case (Int32)EnumRMPhysicalSW.SYSTEM1:
                    szData = rmName.SystemName1;
                    break;
                case (Int32)EnumRMPhysicalSW.SYSTEM2:
                    szData = rmName.SystemName2;
                    break;
                case (Int32)EnumRMPhysicalSW.SYSTEM3:
                    szData = rmName.SystemName3;
                    break;
                default:
                    szData = rmName[row - (Int32)EnumRMPhysicalSWMax.DispMax];  // 自由キー全部
                    break;
            }
            return szData;
        }

        /// <summary>
        /// セルの値が変更された
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void exGridFuncKey_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            // Changes made while filling the grid, and header-row events with index -1, are
            // ignored.
            if (bNoUpdate || e.RowIndex < 0)
            {
                return;
            }
            Int32 nUnitIndex = cmbRMUnitName.SelectedIndex;
            RMSeries rmName = CurrentDatas.SM.Config.RM[nUnitIndex];
            Int32 nChIndex =
                (rmName.Connect.UnitNo * SX2000DEF.CHANNEL_MAX) +
                rmName.Connect.Channel;
            // Looks up the key data for the edited row in the selected unit's channel, using the
            // same flat index as SetDataGrid.
            EvtFuncKey data = CurrentDatas.SM.Event.RM[nChIndex][e.RowIndex];
            string szData = GetKeyName(rmName, e.RowIndex);
            // 1行目は m_Key1、それ以外は m_Key の機能一覧
            EvCom.CellValueChanged(sender, e, (e.RowIndex == (Int32)EnumRMPhysicalSW.EMERGENCY) ? m_Key1 : m_Key, ref szData, data);
            if (e.ColumnIndex == (int)EnumGridColumn.KeyName)
            {
                switch (e.RowIndex)
                {
                    case (Int32)EnumRMPhysicalSW.EMERGENCY:
                        rmName.EmrSWName = szData;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM1:
                        rmName.SystemName1 = szData;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM2:
                        rmName.SystemName2 = szData;
                        break;
                    case (Int32)EnumRMPhysicalSW.SYSTEM3:
                        rmName.SystemName3 = szData;
                        break;
                    default:
                        rmName[e.RowIndex - (Int32)EnumRMPhysicalSWMax.DispMax] = szData;
                        break;
                }
            }
        }
    }
}
