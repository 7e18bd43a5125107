/*
 * Loads a history file into a list, shows its records in a read-only grid, and exports them as
 * CSV. A file can be loaded through the open dialog or by picking it in the combo box. Both paths
 * call Load on the one shared list and, on success, rebind the grid and enable the export button.
 * Before any load the grid shows 23 unbound rows, and only its headers and font are set. Header
 * texts, fonts and button labels are reapplied from the current language settings each time the
 * control becomes visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SX2000Data;

namespace SX2000Utl
{
    // =============================================================================
    //
    //  classs Histroy
    //
    // =============================================================================
    public partial class History : UserControl
    {

        /// <summary>解析対象のリスト</summary>
        private HistoryDataList m_List;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public History()
        {
            // If any step throws, the half-built control is disposed and the exception is passed
            // on to the caller.
            try
            {
                InitializeComponent();
                m_List = new HistoryDataList();
                // Blank rows fill the grid until data is bound; once DispHistoryData sets a
                // DataSource, the rows come from the list instead.
                exGrid1.RowCount = 23;
                // InitGrid passes false, so only fonts and header texts are applied to the
                // designer's unbound columns.
                InitGrid();
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }
        #endregion
        
        /// <summary>
        /// 履歴データリストを取得する
        /// </summary>
        public HistoryDataList Datas
        {
            // m_List is assigned only in the constructor, so callers and the grid binding always
            // share the same list object.
            get { return m_List; }
        }


        /// <summary>
        /// 初期表示生成
        /// </summary>
        private void InitGrid()
        {
            DispHistoryData(false);
        }

        /// <summary>
        /// データ表示
        /// </summary>
        private void DispHistoryData(bool bBindSetting)
        {
            // True only after a successful load. Setting DataSource can auto-generate a column per
            // public property, so the columns are cleared and the eleven designer columns are
            // re-added in a fixed order, each mapped to a property name.
            if (bBindSetting)
            {
                historyDataListBindingSource.DataSource = m_List;
                // Passing true tells bound controls that the list's property layout may have
                // changed, so they re-read both the schema and the items.
                historyDataListBindingSource.ResetBindings(true);
                exGrid1.DataSource = historyDataListBindingSource;
                exGrid1.Columns.Clear();
                // Colimn1 gets no DataPropertyName, so it stays unbound and its text comes from
                // exGrid1_CellFormatting.
                Colimn1.DisplayIndex = 0;
                this.exGrid1.Columns.Add(Colimn1);
                dateStringDataGridViewTextBoxColumn.DataPropertyName = "DateString";
                dateStringDataGridViewTextBoxColumn.DisplayIndex = 1;
                this.exGrid1.Columns.Add(dateStringDataGridViewTextBoxColumn);

                modeStringDataGridViewTextBoxColumn.DataPropertyName = "ModeString";
                modeStringDataGridViewTextBoxColumn.DisplayIndex = 2;
                this.exGrid1.Columns.Add(modeStringDataGridViewTextBoxColumn);
                eventStringDataGridViewTextBoxColumn.DataPropertyName = "EventString";
                eventStringDataGridViewTextBoxColumn.DisplayIndex = 3;
                this.exGrid1.Columns.Add(eventStringDataGridViewTextBoxColumn);
                equipmentStringDataGridViewTextBoxColumn.DataPropertyName = "EquipmentString";
                equipmentStringDataGridViewTextBoxColumn.DisplayIndex = 4;
                this.exGrid1.Columns.Add(equipmentStringDataGridViewTextBoxColumn);
                addressStringDataGridViewTextBoxColumn.DataPropertyName = "AddressString";
                addressStringDataGridViewTextBoxColumn.DisplayIndex = 5;
                this.exGrid1.Columns.Add(addressStringDataGridViewTextBoxColumn);
                factorStringDataGridViewTextBoxColumn.DataPropertyName = "FactorString";
                factorStringDataGridViewTextBoxColumn.DisplayIndex = 6;
                this.exGrid1.Columns.Add(factorStringDataGridViewTextBoxColumn);
                functionStringDataGridViewTextBoxColumn.DataPropertyName = "FunctionString";
                functionStringDataGridViewTextBoxColumn.DisplayIndex = 7;
                this.exGrid1.Columns.Add(functionStringDataGridViewTextBoxColumn);
                actionStringDataGridViewTextBoxColumn.DataPropertyName = "ActionString";
                actionStringDataGridViewTextBoxColumn.DisplayIndex = 8;
                this.exGrid1.Columns.Add(actionStringDataGridViewTextBoxColumn);
                contents1StringDataGridViewTextBoxColumn.DataPropertyName = "Contents1String";
                contents1StringDataGridViewTextBoxColumn.DisplayIndex = 9;
                this.exGrid1.Columns.Add(contents1StringDataGridViewTextBoxColumn);
                contents2StringDataGridViewTextBoxColumn.DataPropertyName = "Contents2String";
                contents2StringDataGridViewTextBoxColumn.DisplayIndex = 10;
                this.exGrid1.Columns.Add(contents2StringDataGridViewTextBoxColumn);
                
            }
            // This runs on every call, bound or not. The indices 0 to 10 assume the column order
            // set above, so adding or reordering columns means changing these lines too.
            exGrid1.Font =  Language.Current.His.No.Font;
            exGrid1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            exGrid1.Columns[0].HeaderCell.Value = Language.Current.His.No.Text;//"No.";
            exGrid1.Columns[1].HeaderCell.Value = Language.Current.His.Date.Text;//"Date";
            exGrid1.Columns[2].HeaderCell.Value = Language.Current.His.Mode.Text;//"Mode";
            exGrid1.Columns[3].HeaderCell.Value = Language.Current.His.Event.Text;//"Event";
            exGrid1.Columns[4].HeaderCell.Value = Language.Current.His.Equipment.Text;//"Equipment";
            exGrid1.Columns[5].HeaderCell.Value = Language.Current.His.Address.Text;//"Address";
            exGrid1.Columns[6].HeaderCell.Value = Language.Current.His.Factor.Text;//"Factor";
            exGrid1.Columns[7].HeaderCell.Value = Language.Current.His.Function.Text;//"Function";
            exGrid1.Columns[8].HeaderCell.Value = Language.Current.His.Action.Text;//"Action";
            exGrid1.Columns[9].HeaderCell.Value = Language.Current.His.Contents1.Text;//"Contents1";
            exGrid1.Columns[10].HeaderCell.Value = Language.Current.His.Contents2.Text;//"Contents2";

            exGrid1.FitSizeing();

        }

        /// <summary>
        /// 履歴ファイル読込みボタン押下イベント
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Load and SaveCsv return bool, so comparing with this constant and getting "!=
            // success" means the call returned false.
            const bool success = true;

            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // The dialog starts in the last history folder, and the folder of the chosen file is
            // stored back after OK, so the next open starts there.
            openFileDialog1.InitialDirectory = CurrentDatas.HistoryFilePath;
            openFileDialog1.Filter = Language.Current.Msg.MsgHistoryRFilter.Text;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                CurrentDatas.HistoryFilePath = Path.GetDirectoryName(openFileDialog1.FileName);

                // On failure only a warning is shown; the grid, the export button and the combo
                // keep their previous state.
                if (m_List.Load(openFileDialog1.FileName) != success)
                {
                    //失敗
                    MessageBox.Show(Language.Current.Msg.MsgHistory.Text, Language.Current.Msg.DlgTitleMain.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    //成功
                    DispHistoryData(true);
                    btnSave.Enabled = true;
                    btnSave.ForeColor = Color.Black;

                    // This guard is needed because Rows[0] would throw on an empty list; otherwise
                    // the current cell moves to the first row.
                    if (exGrid1.RowCount > 0)
                        exGrid1.CurrentCell = exGrid1.Rows[0].Cells[0];
                    #region ファイル選択コンボボックスの設定
                    // The combo is pointed at the loaded file's folder and its entry is selected
                    // if present. That selection raises cmbFileSelect_SelectedIndexChanged, which
                    // reloads the file unless the joined path equals m_List.FileName exactly.
                    cmbFileSelect.CurrentDirectory = Path.GetDirectoryName(openFileDialog1.FileName);
                    string sFilename = Path.GetFileName(openFileDialog1.FileName);
                    // IndexOf gives -1 when the name is not among the items, and then the
                    // selection is left unchanged.
                    int nIndex = cmbFileSelect.Items.IndexOf(sFilename);
                    if (nIndex != -1)
                    {
                        cmbFileSelect.SelectedIndex = nIndex;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 履歴データ出力ボタン押下イベント
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            const bool success = true;

            // The suggested name keeps the loaded file's base name with a .CSV extension, e.g.
            // "C:\log\A01.s2l" becomes "A01.CSV". btnSave starts disabled and is enabled only
            // after a successful load, so a list file exists here.
            string csvFile = m_List.FileName;
            csvFile = Path.GetFileNameWithoutExtension(csvFile)
                + ".CSV";

            saveFileDialog1 = new SaveFileDialog();
            // The CSV folder is remembered separately from the history-file folder used by
            // btnLoad_Click.
            saveFileDialog1.InitialDirectory = CurrentDatas.HistoryCsvPath;
            saveFileDialog1.FileName = Path.GetFileName(csvFile);
            saveFileDialog1.Filter = Language.Current.Msg.MsgHistoryWFilter.Text;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                CurrentDatas.HistoryCsvPath = Path.GetDirectoryName(saveFileDialog1.FileName);

                // The chosen folder is already stored before saving, so it is kept even when
                // SaveCsv fails and the warning appears.
                if (m_List.SaveCsv(saveFileDialog1.FileName) != success)
                {
                    //失敗
                    MessageBox.Show(Language.Current.Msg.MsgHisWErr.Text, Language.Current.Msg.DlgTitleMain.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 表示にすると発生
        /// </summary>
        private void History_VisibleChanged(object sender, EventArgs e)
        {
            // Texts are refreshed only when the control turns visible, so a language change made
            // while it is hidden appears on its next display.
            if (this.Visible == true)
            {
                btnSave.Text = Language.Current.His.SaveButton.Text;
                btnSave.Font = Language.Current.His.SaveButton.Font;
                btnLoad.Text = Language.Current.His.LoadButton.Text;
                btnLoad.Font = Language.Current.His.LoadButton.Font;

                cmbFileSelect.Font = Language.Current.His.DateFormat.Font;
                cmbFileSelect.DateFormat = Language.Current.His.DateFormat.Text;

                // Reapplies the grid's font and header texts in the new language without touching
                // the binding.
                InitGrid();
            }
        }

        /// <summary>
        /// グリッド生成時にNoを入れる
        /// </summary>
        private void exGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is unbound and shows the 1-based row position, e.g. RowIndex 0 is shown as
            // "1". The value is computed at each formatting, so the numbers always follow the row
            // position.
            if (e.ColumnIndex == 0)
            {
                e.Value = string.Format("{0}", e.RowIndex + 1);
            }
        }

        /// <summary>
        /// 「名前を付けて保存」ダイアログボックスで
        /// [保存]ボタンが押されたときに発生する
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog sfd = sender as SaveFileDialog;

            if (File.Exists(sfd.FileName) == true)
            {
                //"{0}"
                //の上書きを行います。よろしいですか？
                if (MessageBox.Show(string.Format(Language.Current.Msg.MsgFileOverWrite.Text, sfd.FileName),
                                Language.Current.Msg.DlgTitleSave.Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 履歴ファイル選択コンボボックスSelectedIndexChanged
        /// </summary>
        private void cmbFileSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            const bool success = true;

            // An index of -1 means nothing is selected, so no load is attempted.
            if (cmbFileSelect.SelectedIndex != -1)
            {
                // The full path is the combo's directory joined to the item text with a backslash.
                // CompareTo is case-sensitive, so a path differing from m_List.FileName only in
                // letter case triggers a reload.
                string fileName = cmbFileSelect.CurrentDirectory + @"\" + cmbFileSelect.Text;
                if (fileName.CompareTo(m_List.FileName) == 0)
                {
                    //ファイルが選択されているファイルの場合は読込み処理を行わない
                    if (exGrid1.RowCount > 0)
                        exGrid1.CurrentCell = exGrid1.Rows[0].Cells[0];
                }
                else
                {
                    //画面のカーソルを砂時計に設定する
                    Cursor = Cursors.AppStarting;

                    if (m_List.Load(fileName) != success)
                    {
                        //失敗
                        MessageBox.Show(Language.Current.Msg.MsgHistory.Text,
                                        Language.Current.Msg.DlgTitleMain.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // After a failed load, the combo text is taken from the list's FileName,
                        // so it shows the file the list reports rather than the one that failed.
                        cmbFileSelect.Text = Path.GetFileName(m_List.FileName);

                        //画面のカーソルを既定値に戻す
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        //成功
                        DispHistoryData(true);
                        // These are the same post-load steps as btnLoad_Click, except the combo is
                        // not repositioned because the selection came from it.
                        btnSave.Enabled = true;
                        btnSave.ForeColor = Color.Black;

                        if (exGrid1.RowCount > 0)
                            exGrid1.CurrentCell = exGrid1.Rows[0].Cells[0];

                        //画面のカーソルを既定値に戻す
                        Cursor = Cursors.Default;
                    }
                }
            }
        }
    }
}
