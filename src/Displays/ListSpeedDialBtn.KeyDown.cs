/*
 * Handles Delete, Ctrl+X, Ctrl+C, Ctrl+V and Shift+Insert on the speed-dial button grid. It gives
 * special treatment to the per-button device-list, mode, lock and output-time columns, which
 * IsSpeedDialBtnColumn recognises by name. Copy stores each selected row's device list in
 * m_dicDeviceList, keyed by the row's offset within the selection, and paste reads those entries
 * back by the same offset. Pasted lists are filtered against the target row's node number and
 * address book, read through a connection opened for each key press and closed in the finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// スピードダイヤルボタン一覧画面クラス
    /// </summary>
    public partial class ListSpeedDialBtn : SupportTool.Forms.ChildDisplay
    {
        //! スピードダイヤルボタン数
        private const int SPEEDDIAL_BTN_COUNT = 50;

        //! スピードダイヤルボタン列名の接頭辞
        private const string SPEEDDIAL_BTN_PREFIX = "DS_SPEEDDIAL_BTN_";

        /// <summary>
        /// スピードダイヤルボタン列（DS_SPEEDDIAL_BTN_1～50 + 接尾辞）かどうかを判定
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="suffix">接尾辞</param>
        /// <returns>該当する場合true</returns>
        private static bool IsSpeedDialBtnColumn(string columnName, string suffix)
        {
            if (columnName == null ||
                !columnName.StartsWith(SPEEDDIAL_BTN_PREFIX, StringComparison.Ordinal) ||
                !columnName.EndsWith(suffix, StringComparison.Ordinal))
            {
                return false;
            }

            // The button number is whatever lies between prefix and suffix, so
            // "DS_SPEEDDIAL_BTN_12_MODE" with suffix "_MODE" gives "12". A name made only of
            // prefix plus suffix gives zero here and is rejected.
            int length = columnName.Length - SPEEDDIAL_BTN_PREFIX.Length - suffix.Length;
            if (length <= 0)
            {
                return false;
            }

            string number = columnName.Substring(SPEEDDIAL_BTN_PREFIX.Length, length);
            int btn;
            if (!int.TryParse(number, out btn))
            {
                return false;
            }

            // The round-trip comparison rejects forms int.TryParse accepts, such as "07" or "+7",
            // so only the plain numbers 1 to 50 match. "DS_SPEEDDIAL_BTN_51_MODE" fails on the
            // range check.
            return (btn >= 1) && (btn <= SPEEDDIAL_BTN_COUNT) && (btn.ToString() == number);
        }

        /// <summary>
        /// グリッドキーダウンイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">キーイベント</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Declared outside the try so the finally block can close it whether or not an
            // exception occurs.
            SQLiteConnection cn = null;
            try
            {
                // 選択範囲の行位置／列位置を取得する
                int row1 = this.gdBase.Row, row2 = this.gdBase.RowSel;
                // Row/Col is the anchor cell and RowSel/ColSel the opposite corner, which lies
                // above or left of the anchor when the user selects backwards.
                int col1 = this.gdBase.Col, col2 = this.gdBase.ColSel;

                // 開始位置が終了位置より大きい時には開始位置と終了位置を入れ替える
                if (row1 > row2)
                {
                    int itmp = row1; row1 = row2; row2 = itmp;
                }
                if (col1 > col2)
                {
                    int itmp = col1; col1 = col2; col2 = itmp;
                }

                string node_no = string.Empty;
                List<string> device_list = null;

                // Opened before the key is examined, so a connection is opened and closed even for
                // keys this handler ignores.
                cn = SQLCommon.ROpenDataBese();

                // Delete is tested by KeyCode, so it also matches with modifiers held, while
                // Ctrl+X must match KeyData exactly.
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
                {// Deleteキー または [Ctrl] + [x] 押下
                    for (int row_scan = row1; row_scan <= row2; row_scan++)
                    {
                        for (int col_scan = col1; col_scan <= col2; col_scan++)
                        {
                            string columnName = this.gdBase.Cols[col_scan].Name;

                            #region -----Delete対象外
                            // These key and identification columns are never cleared; the continue
                            // skips to the next column of the enclosing loop.
                            switch (columnName)
                            {
                                case "CONS_NUMBER":
                                case "BI_NODE_NO":
                                case "BI_DEVICE_NAME":
                                case "BI_LOCATION":
                                case "BI_DEVICE_TYPE":
                                    continue;
                            }
                            #endregion

                            if (IsSpeedDialBtnColumn(columnName, "_DEVICE_LIST"))
                            {   // 機器リスト
                                if (this.gdBase.GetCellRange(row_scan, col_scan).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    continue;
                                }

                                // The list is cleared in place, so the same object stays attached
                                // as the cell's user data with no entries, matching the "0"
                                // written as its display value.
                                device_list = this.gdBase.GetUserData(row_scan, col_scan) as List<string>;
                                if (device_list != null)
                                {
                                    device_list.Clear();
                                    this.gdBase.CellEditable(row_scan, col_scan, "0");
                                    this.gdBase.SetData(row_scan, col_scan, "0");
                                }
                                e.Handled = true;
                                continue;
                            }

                            // One mode or lock cell in the selection ends the whole operation.
                            // Cells scanned before it keep their changes, and later cells are left
                            // untouched.
                            if (IsSpeedDialBtnColumn(columnName, "_MODE") || IsSpeedDialBtnColumn(columnName, "_LOCK"))
                            {   // モード／ロックはDelete不可
                                e.Handled = true;
                                return;
                            }

                            if (this.gdBase.GetCellRange(row_scan, col_scan).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                            {
                                this.gdBase.CellEditable(row_scan, col_scan, "");
                            }
                        }//.for(int col_scan = col1; col_scan <= col2; col_scan++)
                    }//.for(int row_scan = row1; row_scan <= row2; row_scan++)
                }
                else if ((e.KeyData == (Keys.Control | Keys.V))
                    || (e.KeyData == (Keys.Shift | Keys.Insert)))
                {// [Ctrl] + [v] または [Shift] + [Insert]
                    // システムのデフォルトペースト動作を抑止
                    e.Handled = true;
                    // The paste runs first so the loops below work on cells that already hold the
                    // pasted values.
                    this.gdBase.CellRangePaste();

                    // 選択範囲の行位置／列位置を取得する
                    row1 = this.gdBase.Row; row2 = this.gdBase.RowSel;
                    // The selection is read again after pasting, since the cells to adjust are
                    // those the paste covered.
                    col1 = this.gdBase.Col; col2 = this.gdBase.ColSel;

                    // 開始位置が終了位置より大きい時には開始位置と終了位置を入れ替える
                    if (row1 > row2)
                    {
                        int itmp = row1; row1 = row2; row2 = itmp;
                    }
                    if (col1 > col2)
                    {
                        int itmp = col1; col1 = col2; col2 = itmp;
                    }

                    // copy_row is the offset from the first pasted row and is the key into
                    // m_dicDeviceList, matching offsets assigned during copy. If rows 5–7 were
                    // copied and pasted at row 10, row 10 reads key 0 and row 12 reads key 2.
                    int copy_row = 0;
                    for (int row_scan = row1; row_scan <= row2; row_scan++)
                    {
                        node_no = SSCommon.TryParseString(this.gdBase.GetData(row_scan, "BI_NODE_NO"));

                        // アドレス帳情報を取得
                        var address_book = new Dictionary<string, List<string>>();
                        // Read once per target row and shared by every device-list column in that
                        // row.
                        SSCommon.DBAddressBookDataRead(cn, node_no, ref address_book);

                        for (int col_scan = col1; col_scan <= col2; col_scan++)
                        {
                            string columnName = this.gdBase.Cols[col_scan].Name;

                            if (IsSpeedDialBtnColumn(columnName, "_MODE"))
                            {   // モード
                                CheckModeSelect(cn, row_scan, col_scan);
                                continue;
                            }

                            if (IsSpeedDialBtnColumn(columnName, "_OPT_SEL"))
                            {   // 出力時間選択
                                CheckOutputTimeModeSelect(cn, row_scan, col_scan);
                                continue;
                            }

                            if (!IsSpeedDialBtnColumn(columnName, "_DEVICE_LIST"))
                            {
                                continue;
                            }

                            // 機器リスト
                            if (!m_dicDeviceList.ContainsKey(copy_row) || m_dicDeviceList[copy_row].Count <= 0)
                            {
                                // When more rows are pasted than were copied, or the copied row
                                // had no devices, the cell keeps whatever the paste wrote.
                                continue;
                            }

                            // The copy is filtered while the loop walks the stored list, so
                            // removals do not disturb the iteration and the stored list stays
                            // intact for later pastes.
                            device_list = new List<string>(m_dicDeviceList[copy_row]);
                            for (int idx = 0; idx < m_dicDeviceList[copy_row].Count; idx++)
                            {
                                string device = m_dicDeviceList[copy_row][idx];

                                // 自機器は除外
                                if (device == node_no)
                                {
                                    device_list.Remove(device);
                                }

                                // アドレス帳に無い、または対象外の機器は除外
                                if (!address_book.ContainsKey(device))
                                {
                                    // Devices missing from this row's address book are dropped, as
                                    // are entries whose second field is "1".
                                    device_list.Remove(device);
                                }
                                else if (address_book[device][1] == "1")
                                {
                                    device_list.Remove(device);
                                }
                            }

                            // The cell shows how many devices remain, keeps the filtered list as
                            // user data, and is coloured as being edited.
                            this.gdBase.SetData(row_scan, col_scan, device_list.Count);
                            this.gdBase.SetUserData(row_scan, col_scan, device_list);
                            this.gdBase.GetCellRange(row_scan, col_scan).StyleNew.BackColor = SSConst.m_ColorEditing;
                        }//.for(int col_scan = col1; col_scan <= col2; col_scan++)

                        // Incremented once per row, including rows without a device-list column,
                        // so offsets stay aligned with those made by copy.
                        copy_row++;
                    }//.for(int row_scan = row1; row_scan <= row2; row_scan++)
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {// [Ctrl] + [c]
                    // A new dictionary replaces any earlier copy, so paste only sees the most
                    // recent copied selection.
                    m_dicDeviceList = new Dictionary<int, List<string>>();

                    // 選択範囲の行位置／列位置を取得する
                    row1 = this.gdBase.Row; row2 = this.gdBase.RowSel;
                    col1 = this.gdBase.Col; col2 = this.gdBase.ColSel;

                    // 開始位置が終了位置より大きい時には開始位置と終了位置を入れ替える
                    if (row1 > row2)
                    {
                        int itmp = row1; row1 = row2; row2 = itmp;
                    }
                    if (col1 > col2)
                    {
                        int itmp = col1; col1 = col2; col2 = itmp;
                    }

                    int copy_row = 0;
                    for (int row_scan = row1; row_scan <= row2; row_scan++)
                    {
                        // Every row gets an entry even without a device-list column, so offsets
                        // line up. Paste skips entries that are still empty.
                        m_dicDeviceList.Add(copy_row, new List<string>());

                        for (int col_scan = col1; col_scan <= col2; col_scan++)
                        {
                            string columnName = this.gdBase.Cols[col_scan].Name;

                            if (IsSpeedDialBtnColumn(columnName, "_DEVICE_LIST"))
                            {   // 機器リストを保持
                                // The copy holds the list so later edits to the source cell do not
                                // reach it. With several device-list columns in range, the last
                                // one overwrites the row's entry. A device-list cell without a
                                // List<string> is copied as an empty list.
                                device_list = new List<string>((this.gdBase.GetUserData(row_scan, col_scan) as List<string>) ?? new List<string>());
                                m_dicDeviceList[copy_row] = device_list;
                            }
                        }//.for(int col_scan = col1; col_scan <= col2; col_scan++)

                        copy_row++;
                    }//.for(int row_scan = row1; row_scan <= row2; row_scan++)

                    e.Handled = true;
                    // The device lists are stored before CellRangeCopy copies the cell values.
                    // Handled is set so the grid's own handling of this press does not run.
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported with the class and method name instead of leaving the
                // event handler, and the connection is still closed by the finally block.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cn);
            }
        }//. private void gdBase_KeyDown(object sender, KeyEventArgs e)
    }
}
