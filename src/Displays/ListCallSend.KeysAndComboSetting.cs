/*
 * Handles keys and edits on the grid gdBase of a call-send list, and recolours a row's cells when
 * a mode dropdown changes. Delete clears cells that are not marked uneditable, outside the first
 * five columns. Ctrl+V or Shift+Insert pastes, then replays gdBase_AfterEdit on each pasted cell
 * in a mode or ring-time column. ChgComboBoxColSetting marks a row's group, timer and schedule
 * span uneditable, then re-enables the part that matches the chosen mode value; it finds columns
 * through index maps such as m_dicCode3Name and m_dicTimerChgGrp. NextSchedule clears those maps,
 * rebuilds the grid for another date and scrolls to the schedule column of a given location.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class ListCallSend : ChildDisplay
    {
        #region Control Events

        /// <summary>
        /// キー操作完了時イベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception raised while handling a key is shown through SSCommon.MessageError and
            // does not reach the grid.
            try
            {
                int intStartRow, intStartColumn;
                int intEndRow, intEndColumn;
                // Row/Col is the cursor cell and RowSel/ColSel is the opposite corner of the
                // selection, so either pair can be in descending order.
                intStartRow = gdBase.Row;
                intStartColumn = gdBase.Col;
                intEndRow = gdBase.RowSel;
                intEndColumn = gdBase.ColSel;
                // Puts the rows in order so the loops below run. For example, a drag from row 8 up
                // to row 3 gives Row=8 and RowSel=3, which are swapped to 3..8.
                if (intStartRow > intEndRow)
                {
                    int tmpRow = intStartRow;
                    intStartRow = intEndRow;
                    intEndRow = tmpRow;
                }
                // Same ordering for the columns, so a right-to-left selection still gives start <=
                // end.
                if (intStartColumn > intEndColumn)
                {
                    int tmpCol = intStartColumn;
                    intStartColumn = intEndColumn;
                    intEndColumn = tmpCol;
                }

                {
                    var withBlock = gdBase;
                    var originalItem = withBlock.GetData(intStartRow, intStartColumn);
                    SSCommon.TryParseString(originalItem);
                }

                // Delete walks the selection column by column. Columns 0 through 4 are skipped, so
                // they are never cleared here.
                if (e.KeyCode == Keys.Delete)
                {
                    for (int col = intStartColumn; col <= intEndColumn; col++)
                    {
                        if (col < 0 || col > 4)
                        {
                            // 必須列(2～4)以外の場合

                            switch (gdBase.Cols[col].Name)
                            {
                                // When one of these columns is reached, the whole key press is
                                // swallowed and the method returns. Columns to its left in the
                                // selection have already been cleared by then.
                                case "CA_CALL_MODE":
                                case "CA_CALL_GROUP_PRI":
                                case "CA_RING_TIME":
                                case "CA_RING_COUNT":
                                case "CA_RING_CONF_TONE_VER3_NO":
                                case "CA_CALL_ERR_TONE_VER3_NO":
                                case "CA_CALL_BUSY_TONE_VER3_NO":
                                case "CA_CALL_RESPEN_FUNC":
                                    // 修飾キーを無視する
                                    e.Handled = true;
                                    return;
                            }

                            // This is a substring test, so every column whose name contains
                            // CA_CALL_TIMER_CHG_PRI stops the Delete in the same way.
                            if (gdBase.Cols[col].Name.Contains("CA_CALL_TIMER_CHG_PRI"))
                            {
                                // 修飾キーを無視する
                                e.Handled = true;
                                return;
                            }

                            // The displayed back colour serves as the editability flag. Cells
                            // coloured SSConst.m_ColorUnEditable, for example by
                            // ChgComboBoxColSetting, are left as they are.
                            for (int r = intStartRow; r <= intEndRow; r++)
                            {
                                if (gdBase.GetCellRange(r, col).StyleDisplay.BackColor !=
                                    SSConst.m_ColorUnEditable)
                                {
                                    // Writes an empty string to the cell through
                                    // gdBase.CellEditable.
                                    gdBase.CellEditable(r, col, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    // 修飾キーを無視する
                    e.Handled = true;

                    // ペーストを実行する
                    gdBase.CellRangePaste();

                    // The selection is read again after the paste and used as read, without the
                    // swap done above. The loops below therefore run only when Row <= RowSel and
                    // Col <= ColSel.
                    int intStartRowDouble = gdBase.Row;
                    int intStartColDouble = gdBase.Col;
                    int intEndRowDouble = gdBase.RowSel;
                    int intEndColDouble = gdBase.ColSel;

                    for (int col = intStartColDouble; col <= intEndColDouble; col++)
                    {
                        string strCol = gdBase.Cols[col].Name;
                        // Only mode and ring-time columns get gdBase_AfterEdit replayed for each
                        // pasted row, so their pasted values go through the same after-edit
                        // handling as a single edit. Other pasted columns keep their values with
                        // no follow-up.
                        switch (strCol)
                        {
                            case "CA_CALL_MODE":
                            case "CA_CONTACT_INPUT1_MODE":
                            case "CA_CONTACT_INPUT2_MODE":
                            case "CA_CONTACT_INPUT3_MODE":
                            case "CA_CONTACT_INPUT4_MODE":
                            case "CA_CONTACT_INPUT5_MODE":
                            case "CA_CONTACT_INPUT6_MODE":
                            case "CA_RING_TIME":
                            case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT6_CALL_RING_TIME":
                                for (int row = intStartRowDouble; row <= intEndRowDouble; row++)
                                {
                                    // A new RowColEventArgs is built for each cell, and the
                                    // original sender is passed through.
                                    gdBase_AfterEdit(sender, new RowColEventArgs(row, col));
                                }
                                break;
                        }
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // Ctrl+C copies the selected range, and Handled stops any further handling of
                    // the key.
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // The error report carries the class name and the method name.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        public void gdBase_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Unlike gdBase_KeyDown, this handler passes exceptions on to the caller unchanged.
            try
            {
                // フォーカスアウト時にセルを確定するとき、
                // gvwGridControlKeyDown イベントの範囲で e.Cell を使用すると、フォーカスが移動して、
                // ハンドラ不一致で落ちる。
                // とりあえず、キーを状態を調べて、中途半端な状態のときは抜ける。
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // ドロップダウンリスト表示中のみ、Enterの動作を止める
                if (ModifierKeys == Keys.Alt && e.KeyCode == Keys.Enter)
                {
                    // 修飾キーを無視する
                    e.Handled = true;
                }

                // A paste during editing first calls FinishEditing, so the text being typed is
                // committed before CellRangePaste writes over the range.
                if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    // 修飾キーを無視する
                    e.Handled = true;

                    // ペーストを実行する
                    gdBase.FinishEditing();
                    gdBase.CellRangePaste();

                    // The same re-read of the unordered selection and the same AfterEdit replay as
                    // in gdBase_KeyDown.
                    int nStartRow = gdBase.Row;
                    int nStartCol = gdBase.Col;
                    int nEndRow = gdBase.RowSel;
                    int nEndCol = gdBase.ColSel;

                    for (int col = nStartCol; col <= nEndCol; col++)
                    {
                        string strCol = gdBase.Cols[col].Name;
                        switch (strCol)
                        {
                            case "CA_CALL_MODE":
                            case "CA_CONTACT_INPUT1_MODE":
                            case "CA_CONTACT_INPUT2_MODE":
                            case "CA_CONTACT_INPUT3_MODE":
                            case "CA_CONTACT_INPUT4_MODE":
                            case "CA_CONTACT_INPUT5_MODE":
                            case "CA_CONTACT_INPUT6_MODE":
                            case "CA_RING_TIME":
                            case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                            case "CA_CONTACT_INPUT6_CALL_RING_TIME":
                                for (int row = nStartRow; row <= nEndRow; row++)
                                {
                                    gdBase_AfterEdit(sender, new RowColEventArgs(row, col));
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// グリッドセル編集後検証時イベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                int nCol = e.Col;
                int nRow = e.Row;
                int displaydigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                // Strips the last displaydigits + 1 characters from the column name to get the
                // name it is compared with. For example, if displaydigits were 2, a name ending in
                // "_01" would lose those three characters. A name shorter than that makes Remove
                // throw, and the catch below reports it.
                string strColName = gdBase.Cols[nCol].Name.Remove(gdBase.Cols[nCol].Name.Length - displaydigits - 1);
                string strValue = string.Empty;
                // The editor's text is the value being validated, not the value already stored in
                // the cell.
                strValue = gdBase.Editor.Text;

                switch (strColName)
                {
                        case "CA_CALL_WEEKLY_SCHED_MON_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_TUE_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_WED_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_THR_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_FRI_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_SAT_GROUP_PRI":
                        case "CA_CALL_WEEKLY_SCHED_SUN_GROUP_PRI":
                        case "CA_CALL_INDIVIDUAL_SCHED_GROUP_PRI":
                            // For the group-priority schedule columns, an empty entry is written
                            // to the cell as "0". Any other text, and every other column, is left
                            // alone.
                            if (string.IsNullOrEmpty(strValue))
                            {
                                gdBase.SetData(nRow, nCol, "0");
                            }
                            break;
                }
            }
            catch (Exception ex)
            {
                // Validation errors are reported and not rethrown.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 各ドロップダウンリスト変更時におけるセルの変更を行う
        /// </summary>
        /// <param name="strKeyName">キー名（機種判定に使用する）</param>
        /// <param name="intRow">グリッドの行位置</param>
        /// <param name="strColName">DB列名称</param>
        /// <param name="strValue">ドロップダウン値</param>
        public void ChgComboBoxColSetting(string strKeyName, int intRow, string strColName, string strValue, int iDspNo)
        {
            try
            {
                // Every range bound starts at 0. On the default path the group bounds stay 0. When
                // the Code3 lookup below fails, the timer and schedule bounds also stay 0.
                int intStartGrp = 0;
                int intEndGrp = 0;
                int intStartTimerCol = 0;
                int intStartCol = 0;
                int intEndCol = 0;
                int intStartSchCol = 0;
                int intEndSchCol = 0;

                // ドロップダウン値が変更された場合の対象列を設定する
                switch (strColName)
                {
                    case "CA_CALL_MODE":
                        // On display 0 of an IX doorphone the group span is only the PRI column,
                        // and strValue is forced to "1". The PRI cell is therefore re-enabled
                        // whatever the dropdown shows.
                        if (iDspNo == 0 && Device.IsIXDoorphone(strKeyName))
                        {
                            intStartGrp = gdBase.Cols["CA_CALL_GROUP_PRI"].Index;
                            intEndGrp = gdBase.Cols["CA_CALL_GROUP_PRI"].Index;
                            strValue = "1";
                        }
                        else
                        {
                            // Otherwise the group span runs from the GRP column to the PRI column.
                            // This needs GRP to sit at a lower index than PRI, or the loop enables
                            // nothing.
                            intStartGrp = gdBase.Cols["CA_CALL_GROUP_GRP"].Index;
                            intEndGrp = gdBase.Cols["CA_CALL_GROUP_PRI"].Index;
                        }
                        // intStartCol is the plain CHGTIME column and intEndCol the FOR_JATE
                        // column; the "2" branch uses both to bound the timer range.
                        intStartCol = gdBase.Cols["CA_CALL_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CALL_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;

                    // Each contact input n uses its own DST_GRUP_GRP/PRI and TIMER_CHGTIME
                    // columns, in the same layout as CA_CALL_MODE.
                    case "CA_CONTACT_INPUT1_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT1_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT1_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    case "CA_CONTACT_INPUT2_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT2_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT2_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT2_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT2_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    case "CA_CONTACT_INPUT3_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT3_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT3_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT3_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT3_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    case "CA_CONTACT_INPUT4_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT4_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT4_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT4_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT4_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    case "CA_CONTACT_INPUT5_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT5_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT5_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT5_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT5_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    case "CA_CONTACT_INPUT6_MODE":
                        intStartGrp = gdBase.Cols["CA_CONTACT_INPUT6_DST_GRUP_GRP"].Index;
                        intEndGrp = gdBase.Cols["CA_CONTACT_INPUT6_DST_GRUP_PRI"].Index;
                        intStartCol = gdBase.Cols["CA_CONTACT_INPUT6_TIMER_CHGTIME"].Index;
                        intEndCol = gdBase.Cols["CA_CONTACT_INPUT6_TIMER_CHGTIME_FOR_JATE"].Index;
                        break;
                    default:
                        // Other column names go on only for new IX interphones. strValue becomes
                        // "1", but the second switch does not match these names. The only effect
                        // is the uneditable marking, which starts at column 0 because intStartGrp
                        // is 0.
                        if (Device.IsNewIXInterphone(strKeyName)) {
                            strValue = "1";
                        }
                        else
                        {
                            return;
                        }
                        break;
                }

                // この呼出シが「IXインターホン」、「旧IX通話モジュール」の場合、入退カレンダー機能非対応
                if (Device.IsIxTerminal(strKeyName))
                {
                    if (Device.IsInterphone(strKeyName))
                    {
                        return;
                    }
                    else if (iDspNo != 0)
                    {
                        return;
                    }
                }

                // INモードテーブル変換用配列を作成
                string strReplaceCode = MainDataList.HeaderCaptions[strColName].Code3;
                int intLocation = -1;
                if (m_dicCode3Name.ContainsKey(strReplaceCode))
                {
                    intLocation = m_dicCode3Name[strReplaceCode];
                    // The timer range starts at the first timer-change group column of the
                    // location. The schedule span runs from its first SH column to the last
                    // GroupPRI column.
                    intStartTimerCol = gdBase.Cols[m_dicTimerChgGrp[intLocation][0]].Index;
                    intStartSchCol = gdBase.Cols[m_dicMidListSchSH[intLocation][0]].Index;
                    intEndSchCol = gdBase.Cols[m_dicMidListSchGroupPRI[intLocation][m_dicMidListSchGroupPRI[intLocation].Count - 1]].Index;

                    // 他で編集できないよう編集不可にする
                    for (int col = intStartGrp; col <= intEndSchCol; col++)
                    {
                        CellRange celR = gdBase.GetCellRange(intRow, col);
                        celR.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                }

                switch (strColName)
                {
                    case "CA_CALL_MODE":
                    case "CA_CONTACT_INPUT1_MODE":
                    case "CA_CONTACT_INPUT2_MODE":
                    case "CA_CONTACT_INPUT3_MODE":
                    case "CA_CONTACT_INPUT4_MODE":
                    case "CA_CONTACT_INPUT5_MODE":
                    case "CA_CONTACT_INPUT6_MODE":
                        switch (strValue)
                        {
                            // Mode "1" enables the group span. For IX-MV7/IX-MV7T on displays 1 to
                            // 4, the break leaves this case early, so those cells keep the
                            // uneditable colour set above.
                            case "1":
                                {
                                    // IX-MV7,MV7Tは接点入力1～4を右列（グループ・優先度）で設定する
                                    if (("IX-MV7" == strKeyName || "IX-MV7T" == strKeyName) && 1 <= iDspNo && iDspNo <= 4)
                                    {
                                        break;
                                    }
                                    var loopTo = intEndGrp;
                                    for (int col = intStartGrp; col <= loopTo; col++)
                                    {
                                        CellRange cr = gdBase.GetCellRange(intRow, col);
                                        cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }

                                    break;
                                }

                            // Mode "2" enables timer cells. For example, with the timer group at
                            // 40, CHGTIME at 42 and FOR_JATE at 43: a JATE device enables 40, 41
                            // and 43, skipping 42; any other device enables 40 to 42.
                            case "2":
                                if (Device.IsJate(strKeyName) == true)
                                {
                                    var loopTo1 = intEndCol;
                                    for (int col = intStartTimerCol; col <= loopTo1; col++)
                                    {
                                        if (col != intStartCol)
                                        {
                                            CellRange cr = gdBase.GetCellRange(intRow, col);
                                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int col = intStartTimerCol; col <= intStartCol; col++)
                                    {
                                        CellRange cr = gdBase.GetCellRange(intRow, col);
                                        cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                }
                                break;
                            // Mode "3" enables the schedule span except for interphones. Any other
                            // value re-enables nothing, so the row stays as marked above.
                            case "3":
                                // 親機の発信スケジュールはファイルに書かれない（WriteScheduleDataCallSend）
                                if (Device.IsInterphone(strKeyName))
                                {
                                    break;
                                }
                                var loopTo2 = intEndSchCol;
                                for (int col = intStartSchCol; col <= loopTo2; col++)
                                {
                                    CellRange cr = gdBase.GetCellRange(intRow, col);
                                    cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with the method name and rethrows it, so the caller gets the
                // original exception.
                SSCommon.WriteLog("Exception::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 入退登録を次の日に移動します。
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="dtDate">表示する日付</param>
        /// <param name="strDispCode">表示位置のコード</param>
        public void NextSchedule(SQLiteConnection SqlConn, DateTime dtDate, string strDispCode)
        {
            try
            {
                SSCommon.WriteLog("Debug::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Every column-index map is cleared so InitializeGrid can rebuild it for the new
                // date. The lookups at the end of the try depend on that rebuild.
                m_dicCode3Name.Clear();
                m_IndividualSchedule.Clear();
                m_aryMidList.Clear();
                m_dicMidListSchSH.Clear();
                m_dicMidListSchSM.Clear();
                m_dicMidListSchEH.Clear();
                m_dicMidListSchEM.Clear();
                m_dicMidListSchGroupGRP.Clear();
                m_dicMidListSchGroupPRI.Clear();
                m_dicTimerChgGrp.Clear();
                m_dicTimerChgPri.Clear();

                // The chosen date is stored in SSCommon.g_dtCalendarDate and then passed from
                // there to InitializeGrid.
                SSCommon.g_dtCalendarDate = dtDate;

                // Starts a message thread that is given this display and the two message codes.
                // The dialog it shows is closed in the finally block.
                SSCommon.CreateMessageThread(new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecIndividualSchedule });

                InitializeGrid(SqlConn, m_KindCallSend, SSCommon.g_dtCalendarDate);
                gdBase.SetColsTextAlign();
                // strDispCode must be a key that InitializeGrid put back into m_dicCode3Name. If
                // it is missing, the lookup throws, and the plain catch rethrows after the finally
                // block runs.
                int intLocation = m_dicCode3Name[strDispCode];
                // Scrolls so that the individual-schedule column recorded for that location
                // becomes the leftmost visible column.
                gdBase.LeftCol = m_IndividualSchedule[intLocation];
            }
            catch (ThreadStateException ex)
            {
                // A ThreadStateException is only logged, so the caller carries on. Every other
                // exception is rethrown.
                SSCommon.WriteLog("ThreadStateException::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + ex);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Threadだからここで終了してはいけないが、エラー時を考えて入れておく
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { SSCommon.g_MsgFormThread });
            }
        }
    }
}
