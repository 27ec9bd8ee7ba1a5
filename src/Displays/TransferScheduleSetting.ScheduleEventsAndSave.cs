/*
 * Handles the transfer schedule screen's input events and writes the screen's settings into the
 * shared terminal data. Edits to the weekly schedule grid (typing, Delete, Ctrl+X, paste, combo
 * selection) set SSCommon.g_EditFlag and then refresh the affected weekday. Depending on
 * m_ReleaseType ("IX" or "NewIX") that refresh goes through UpdateWeekCalendarIx or
 * UpdateWeekCalendarNewIx, and when the edited column is the calendar date's weekday the
 * individual schedule list is redrawn. Individual entries for the selected date live in
 * m_IndividualScheduleData: they are added by the Add button after validation, removed by clicking
 * the list, and stored into MainDataList.TerminalList before the calendar moves to another date. A
 * cut or delete in KeyDown sets m_bUpdateDataOnGrid, which the KeyUp handler reads and resets, so
 * the two handlers must run in that order. IsSaveTerminalData writes the absence, delay, schedule
 * and lock sections, in that order, into MainDataList.TerminalList.
 */
namespace SupportTool.Displays
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SQLite;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Dialogs;
    using SupportTool.Sql;

    public partial class TransferScheduleSetting : SupportTool.Forms.ChildDisplay
    {
        #region イベント

        /// <summary>
        /// 週間スケジュール　端末番号グリッドエディタの入力制限イベントハンドラ
        /// </summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_gdWeeklySchedule_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Exceptions are reported through SSCommon.MessageError and not rethrown, so a failure
            // while updating the schedule data does not propagate out of the grid's validation
            // event.
            try
            {
                // A sender that is not a BaseGrid is ignored without any message.
                BaseGrid gridTerm = sender as BaseGrid;
                if (null == gridTerm)
                {
                    return;
                }

                // 編集中のマスが端末番号欄かどうか
                if (false == this.IsEditableTerminalNoCell(e.Row, e.Col))
                {
                    return;
                }

                // Gridのエディットキャストを取得
                TextBox t = gridTerm.Editor as TextBox;
                // If the active editor is not a TextBox, or there is none, the handler neither
                // validates nor updates anything.
                if (null == t)
                {
                    return;
                }

                // エディットに入力された文字列とマスのデータの文字列が相違する場合
                string editText = t.Text;
                // oldText is the cell's stored value before the edit is committed. Comparing it
                // with the editor text means that opening and closing the editor without a change
                // leaves g_EditFlag untouched.
                string oldText = SSCommon.TryParseString(gridTerm.GetData(e.Row, e.Col));
                if (editText != oldText)
                {
                    // 編集されたことをセットする
                    SSCommon.g_EditFlag = true;

                    // 新古機種以外はここでテーブルの更新を行う訳にはいかない...
                    if ("NewIX" == this.m_WeeklyScheduleGridMode)
                    {
                        // 曜日を取得する
                        int dayOfWeek = this.GetDayOfWeekByCol(e.Col);

                        // エディットに入力された文字列でグリッドの値を更新
                        gridTerm.SetData(e.Row, e.Col, editText);

                        // 動作先端末情報を更新
                        int firstCellCol = this.GetFirstCellColByDay(dayOfWeek);
                        // Column 0 of each weekly row holds the time-slot number, which is used as
                        // the second index into m_WeekTransTerm. For example, if GetDayOfWeekByCol
                        // returns 2 and column 0 holds 5, entry [2][5] is replaced.
                        int timeRowNum = SSCommon.TryParseInt32(gridTerm.GetData(e.Row, 0));
                        // Clear empties the existing list object before the slot gets a new list.
                        // Any other reference to that same list therefore also sees it emptied.
                        this.m_WeekTransTerm[dayOfWeek][timeRowNum].Clear();
                        // The new text was written with SetData before this call, so the data read
                        // from row e.Row starting at firstCellCol already includes the edited
                        // cell.
                        this.m_WeekTransTerm[dayOfWeek][timeRowNum] = this.GetWeeklyScheduleGridData(e.Row, firstCellCol);

                        //// 編集した端末番号の列が今日の列なら、個別スケジュールも表示更新する
                        if (dayOfWeek == (int)this.m_CalendarDate.DayOfWeek)
                        {
                            // Casting DayOfWeek to int gives Sunday=0 through Saturday=6, so this
                            // comparison only matches if GetDayOfWeekByCol uses the same
                            // numbering. When it matches, the individual list for the displayed
                            // date is redrawn.
                            this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the class and method name and are not rethrown to the
                // grid.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 週間スケジュール　キーダウンイベント(Deleteキー/ctrl+X/ctrl+V/ctrl+C)
        /// </summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_gdWeeklySchedule_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the clear, paste or copy paths is reported and swallowed here.
            try
            {
                BaseGrid gridTerm = sender as BaseGrid;
                if (null == gridTerm)
                {
                    return;
                }

                // Delete and Ctrl+X share one path that only clears cells; no clipboard copy is
                // made in this branch.
                if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                {
                    int nowRow = gridTerm.Row;
                    int nowColumn = gridTerm.Col;
                    // Without a current cell there is nothing to clear. Setting Handled stops the
                    // grid's own key handling from running.
                    if (0 > nowRow || 0 > nowColumn)
                    {
                        e.Handled = true;
                        return;
                    }

                    CellRange rng;
                    CellRange selectedrng = gridTerm.Selection;

                    // 選択範囲がすべて空欄か
                    bool isNotExist = true;
                    // The first pass only checks and scans the selection. A single title-coloured
                    // cell anywhere in it aborts the whole operation before any cell is cleared.
                    for (int rows = selectedrng.r1; rows <= selectedrng.r2; rows++)
                    {
                        for (int columns = selectedrng.c1; columns <= selectedrng.c2; columns++)
                        {
                            rng = gridTerm.GetCellRange(rows, columns);
                            // Header cells are recognised only by the back colour
                            // SSConst.m_TitleGridColor, so changing the header styling changes
                            // which cells are protected.
                            if (rng.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                            {
                                // 見出し列は編集不可
                                e.Handled = true;
                                return;
                            }

                            if (false == string.IsNullOrEmpty(SSCommon.TryParseString(gridTerm.GetData(rows, columns))))
                            {
                                // GetDayOfWeekByCol returns -1 for a column that is not a weekday
                                // column, and such cells skip the calendar update.
                                int day = this.GetDayOfWeekByCol(columns);
                                if (-1 != day)
                                {
                                    // The calendar is updated here while the cell still holds its
                                    // old value, because clearing happens in the second pass. A
                                    // day is updated once per non-empty cell, so three filled rows
                                    // in one column trigger three updates.
                                    switch (this.m_ReleaseType)
                                    {
                                        case "IX":
                                            this.UpdateWeekCalendarIx(day, this.m_IndividualScheduleData);
                                            break;
                                        case "NewIX":
                                            this.UpdateWeekCalendarNewIx(day, this.m_IndividualScheduleData);
                                            break;
                                        // Release types other than "IX" and "NewIX" get no
                                        // calendar update.
                                        default:
                                            break;
                                    }
                                }

                                // 値がnullでない場合
                                isNotExist = false;
                            }
                        }
                    }

                    // 選択範囲内のデータがすべて空欄だった場合
                    if (true == isNotExist)
                    {
                        // When every selected cell is already empty, the key is swallowed and
                        // neither g_EditFlag nor m_bUpdateDataOnGrid is set.
                        e.Handled = true;
                        return;
                    }

                    // The flags are set only while g_ControlUpdateValue is true. Otherwise the
                    // cells are still cleared, but KeyUp will not refresh the affected days.
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        // 編集されたことをセットする
                        SSCommon.g_EditFlag = true;
                        // KeyUp reads this flag and resets it to refresh the days of the cleared
                        // columns after the key is released.
                        this.m_bUpdateDataOnGrid = true;
                    }

                    // The second pass clears only non-header cells that have data. It repeats the
                    // colour test because the first pass returns early only for header cells.
                    for (int rows = selectedrng.r1; rows <= selectedrng.r2; rows++)
                    {
                        for (int columns = selectedrng.c1; columns <= selectedrng.c2; columns++)
                        {
                            rng = gridTerm.GetCellRange(rows, columns);
                            if (!rng.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor) &&
                                (false == string.IsNullOrEmpty(SSCommon.TryParseString(gridTerm.GetData(rows, columns)))))
                            {
                                // Cells are set to null rather than to an empty string.
                                // TryParseString is used on the read side, so either is seen as
                                // empty by the checks above.
                                gridTerm.SetData(rows, columns, null);
                            }
                        }
                    }

                    // スケジュール情報を更新します。
                    this.RefreshWeeklyScheduleGridData(gridTerm);
                }
                else if ((Keys.Control | Keys.V) == e.KeyData ||
                         (Keys.Insert | Keys.Shift) == e.KeyData)
                {
                    // Handled is set before pasting so the grid's built-in paste does not run as
                    // well as the custom one.
                    e.Handled = true;

                    // 端末情報Gridの貼り付け処理
                    gridTerm.TerminalData_CellRangePaste();

                    // スケジュール情報を更新します。
                    this.RefreshWeeklyScheduleGridData(gridTerm);

                    // 貼り付けを行った曜日の動作先端末情報を取得する
                    CellRange pasteRange = gridTerm.Selection;
                    // Unlike KeyUp, a column for the displayed weekday gets both the list redraw
                    // and the calendar update here. A non-day column returns -1, which never
                    // equals a DayOfWeek value, so it gets neither.
                    for (int columns = pasteRange.c1; columns <= pasteRange.c2; columns++)
                    {
                        // 個別スケジュールを選択している列の場合はスケジュールリストを消去する
                        int dayOfWeek = this.GetDayOfWeekByCol(columns);
                        if (dayOfWeek == (int)this.m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                        }

                        if (dayOfWeek != -1)
                        {
                            switch (this.m_ReleaseType)
                            {
                                case "IX":
                                    this.UpdateWeekCalendarIx(dayOfWeek, this.m_IndividualScheduleData);
                                    break;
                                case "NewIX":
                                    this.UpdateWeekCalendarNewIx(dayOfWeek, this.m_IndividualScheduleData);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Ctrl+C is handled entirely by the grid's CellRangeCopy, and the key is
                    // swallowed.
                    e.Handled = true;

                    // CellRangeCopy
                    gridTerm.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Errors from the key handling are reported and not rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 週間スケジュール　キーアップイベント
        /// </summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_gdWeeklySchedule_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid gridTerm = sender as BaseGrid;
                if (null == gridTerm)
                {
                    return;
                }

                // The flag comes only from a Delete or Ctrl+X in KeyDown. It is reset before the
                // row and column check, so one release consumes it even if the refresh is skipped.
                if (true == this.m_bUpdateDataOnGrid)
                {
                    this.m_bUpdateDataOnGrid = false;

                    if (0 > gridTerm.Row || 0 > gridTerm.Col)
                    {
                        return;
                    }

                    CellRange selectedrng = gridTerm.Selection;

                    // For each selected column, the displayed weekday only redraws the individual
                    // list, while any other weekday updates the calendar. Columns that return -1
                    // are skipped.
                    int dayOfWeek = 0;
                    for (int columns = selectedrng.c1; columns <= selectedrng.c2; columns++)
                    {
                        dayOfWeek = this.GetDayOfWeekByCol(columns);
                        if (dayOfWeek == (int)this.m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                        }
                        else if (dayOfWeek != -1)
                        {
                            switch (this.m_ReleaseType)
                            {
                                case "IX":
                                    this.UpdateWeekCalendarIx(dayOfWeek, this.m_IndividualScheduleData);
                                    break;
                                case "NewIX":
                                    this.UpdateWeekCalendarNewIx(dayOfWeek, this.m_IndividualScheduleData);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #region 個別スケジュールリストのイベント

        /// <summary>
        /// 個別スケジュールリストクリック時
        /// </summary>
        /// <param name="sender">個別スケジュールリスト</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_gdIndividualSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                // The START and END log lines bracket every call, because the END line is in
                // finally and so also runs on the early returns.
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::START");
                BaseGrid gridTerm = sender as BaseGrid;
                if (null == gridTerm)
                {
                    return;
                }

                // MouseRow and MouseCol are negative when the click is outside any cell, and such
                // clicks are ignored.
                int mouseRow = gridTerm.MouseRow;
                int mouseCol = gridTerm.MouseCol;
                if (mouseRow < 0 || mouseCol < 0)
                {
                    return;
                }

                // Only clicks in column 17 act. That column is handled as the delete column, and
                // only when its cell has the editable colour.
                if (17 == mouseCol)
                {
                    // 削除列が編集可能な場合
                    if (gridTerm.GetCellRange(mouseRow, mouseCol).StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
                    {
                        // The row's user data at INDIV_COL_LIST_INDEX gives the entry's position
                        // in m_IndividualScheduleData. An index outside 0..Count-1 removes
                        // nothing, yet the count, the list, the button state and g_EditFlag are
                        // still refreshed.
                        int index = SSCommon.TryParseInt32(gridTerm.GetUserData(mouseRow, INDIV_COL_LIST_INDEX));

                        if (0 <= index && this.m_IndividualScheduleData.Count > index)
                        {
                            // RemoveAt shifts later entries down by one, so the list is redrawn
                            // straight afterwards to match the new positions.
                            this.m_IndividualScheduleData.RemoveAt(index);
                        }

                        // 登録件数を更新
                        this.SetNumberRegisteredData(this.m_IndividualScheduleData.Count);

                        // The list is redrawn with true here, as after Add and after a date
                        // change. The grid-edit handlers pass false.
                        this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, true);
                        this.SetAddButtonState();

                        // 端末編集フラグを立てるセット
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, and the finally block still writes the END log line.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        /// <summary>
        /// 週間スケジュールのクリック時のイベント
        /// </summary>
        /// <param name="sender">週間スケジュール</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_gdWeeklySchedule_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::START");
                BaseGrid gridTerm = sender as BaseGrid;
                if (null == gridTerm)
                {
                    return;
                }

                int mouseRow = gridTerm.MouseRow;
                int mouseCol = gridTerm.MouseCol;
                if (mouseRow < 0 || mouseCol < 0)
                {
                    return;
                }

                // 製品形番で機能を分ける
                if ("NewIX" == this.m_WeeklyScheduleGridMode)
                {
                    this.DisposeWeeklyScheduleGridClickNewIx(mouseRow, mouseCol);
                }
                else
                {
                    this.DisposeWeeklyScheduleGridClickIx(mouseRow, mouseCol);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        #region 登録ボタンのイベントハンドラ
        /// <summary>
        /// 動作先端末選択クリック時
        /// </summary>
        /// <param name="sender">動作先端末選択</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_btnIndTermSelection_Click(object sender, EventArgs e)
        {
            // cn starts as null so that the finally block can call CloseDataBese even if opening
            // the database throws.
            SQLiteConnection cn = null;
            try
            {
                // The connection stays open for the life of the dialog, because TerminalSelect is
                // built with it.
                cn = SQLCommon.ROpenDataBese();

                // 端末選択Diagのモードのセット

                // 00100138 親機/増設親機/ＳＩ：見出し。"動作先端末"という見出し、コード2があります。
                // 00120031 親機/増設親機/ＳＩ：Radio。"呼出"という選択肢(コード2)があります。
                // 00120031 親機/増設親機/ＳＩ：Radio。"応答"という選択肢(コード2)があります。
                // 00120031 親機/増設親機/ＳＩ：Radio。"通話"という選択肢(コード2)があります。
                TerminalSelectMode mode = TerminalSelectMode.Master
                                        | TerminalSelectMode.SetName
                                        | TerminalSelectMode.SetAddress
                                        | TerminalSelectMode.Call
                                        | TerminalSelectMode.Response
                                        | TerminalSelectMode.Talk;

                // The using block disposes the dialog whether it is confirmed or cancelled.
                using (TerminalSelect f = new TerminalSelect(cn, mode))
                {
                    // The current m_AddTransTerm list is handed in as the starting selection.
                    f.SelectDevices = this.m_AddTransTerm;
                    f.NumSelectDevices = 10;
                    DialogResult ret = f.ShowDialog();

                    if (DialogResult.OK == ret)
                    {
                        // 変数に端末選択Diagで選択したデータのセット
                        this.m_AddTransTerm = f.SelectDevices;

                        // KeyNameの値を表示する(ex:2-11)
                        string str = string.Empty;
                        // The keys are joined with commas, so ["2-11","2-12"] becomes "2-11,2-12",
                        // and an empty selection gives an empty string.
                        if (0 < f.SelectDevices.Count)
                        {
                            str = this.m_AddTransTerm[0];
                            for (int count = 1; count < f.SelectDevices.Count; count++)
                            {
                                str += "," + this.m_AddTransTerm[count];
                            }
                        }

                        this.m_Sche.txtIndTransTerm.Text = str;
                        // The Add button state is recomputed because the selected terminals
                        // changed.
                        this.SetAddButtonState();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, and the database is closed in finally either way.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // データベースを閉じる
                SQLCommon.CloseDataBese(ref cn);
            }
        }

        /// <summary>
        /// 応答/転送先端末選択クリック時
        /// </summary>
        /// <param name="sender">応答/転送先端末選択</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_btnIndReTermSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection cn = null;
            try
            {
                // 端末選択Diagのモードのセット

                // 親機/増設親機/ＳＩ：見出し。"応答/転送先端末"という見出し、コード2があります。
                TerminalSelectMode mode = TerminalSelectMode.Master
                                        | TerminalSelectMode.SetName
                                        | TerminalSelectMode.SetAddress
                                        | TerminalSelectMode.Response;

                // Here the database is opened after the mode is built, and it is closed in finally
                // as in the other selection handler.
                cn = SQLCommon.ROpenDataBese();

                using (TerminalSelect f = new TerminalSelect(cn, mode))
                {
                    // The dialog is seeded with the text box's current key. On cancel the text box
                    // keeps its value.
                    f.SelectDevice = this.m_Sche.txtIndReTransTerm.Text;
                    DialogResult ret = f.ShowDialog();
                    if (DialogResult.OK == ret)
                    {
                        this.m_Sche.txtIndReTransTerm.Text = f.SelectDevice;
                        // Assigning the text also raises TextChanged, which calls
                        // SetAddButtonState again.
                        this.SetAddButtonState();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // データベースを閉じる
                SQLCommon.CloseDataBese(ref cn);
            }
        }

        /// <summary>
        /// 追加ボタンクリック時
        /// </summary>
        /// <param name="sender">追加ボタン</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::START");

                // A single ErrChkCommon instance serves both the input check and the IP address
                // check.
                ErrChkCommon errCheck = new ErrChkCommon();

                // Validation runs only when a re-transfer terminal is entered. An empty box is
                // accepted, and the entry is stored with whatever TryParseString returns for empty
                // text.
                string addReTransTerm = this.m_Sche.txtIndReTransTerm.Text;
                if (!string.IsNullOrEmpty(addReTransTerm))
                {
                    // エラーチェック
                    // 不正入力チェック
                    string errMsg = string.Empty;
                    string msg = string.Empty;
                    // The checks run in a fixed order: input format, presence in TerminalBaseList
                    // or IPTerminalList, not the own terminal, device type, address book entry,
                    // then IP address. Each failure warns, focuses and selects the text box, and
                    // returns before anything is added.
                    if (!errCheck.IsNotErrInputData(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text, ref errMsg, false))
                    {
                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }

                    // 機器未登録
                    if (!(MainDataList.TerminalBaseList.ContainsKey(addReTransTerm) ||
                        MainDataList.IPTerminalList.ContainsKey(addReTransTerm)))
                    {
                        errMsg = this.CreateErrorMessage(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text);
                        errMsg += Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }

                    // 自局以外
                    if (addReTransTerm == SSCommon.g_TerminalNumber)
                    {
                        errMsg = this.CreateErrorMessage(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text);
                        errMsg += Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }

                    // 登録端末のタイプ
                    if (false == this.CanRegisterDeviceType(addReTransTerm))
                    {
                        errMsg = this.CreateErrorMessage(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text);
                        errMsg += Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }

                    // 機器が住戸アドレス帳未登録
                    if (!MainDataList.TerminalList.AddressBook.ContainsKey(addReTransTerm))
                    {
                        errMsg = this.CreateErrorMessage(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text);

                        // {0}の端末情報を{1}に登録してください。
                        msg = SSConstLanguage.LanguageData.CmnBracketsOpen + this.m_Sche.lblIndReTransTerm.Text + SSConstLanguage.LanguageData.CmnBracketsClose;
                        // [strReplace1] becomes the bracketed label text and [strReplace2] becomes
                        // the Code2 caption of the SI_ADDRESS_BOOK header.
                        msg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", msg);
                        msg = msg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                        errMsg += Environment.NewLine + msg;

                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }

                    // IPアドレス未登録
                    if (!errCheck.IsRegisteredIpAddress(addReTransTerm))
                    {
                        errMsg = this.CreateErrorMessage(this.m_Sche.txtIndReTransTerm, this.m_Sche.lblIndReTransTerm.Text);
                        // [ReplaceString] in the message is replaced with the entered terminal
                        // key.
                        errMsg += Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", addReTransTerm);
                        SSCommon.MessageWarning(errMsg);
                        this.m_Sche.txtIndReTransTerm.Focus();
                        this.m_Sche.txtIndReTransTerm.SelectAll();
                        return;
                    }
                }

                // The new entry takes its times from the combo boxes' SelectedItem values through
                // TryParseString.
                ScheduleData newData = new ScheduleData();

                // 開始時間
                newData.StartTimeH = SSCommon.TryParseString(this.m_Sche.cmbIndStartHour.SelectedItem);
                newData.StartTimeM = SSCommon.TryParseString(this.m_Sche.cmbIndStartMinute.SelectedItem);

                // 終了時間
                newData.EndTimeH = SSCommon.TryParseString(this.m_Sche.cmbIndEndHour.SelectedItem);
                newData.EndTimeM = SSCommon.TryParseString(this.m_Sche.cmbIndEndMinute.SelectedItem);

                // 呼出端末情報
                newData.TransTermNoArray = new List<string>(this.m_AddTransTerm);

                newData.ReTransTermNo = SSCommon.TryParseString(this.m_Sche.txtIndReTransTerm.Text);

                // 配列に追加
                this.m_IndividualScheduleData.Add(newData);

                // 追加したデータで総件数も更新
                this.SetNumberRegisteredData(this.m_IndividualScheduleData.Count);

                // リスト表示
                this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, true);

                // 入力情報欄の初期化
                this.m_Sche.cmbIndStartHour.SelectedItem = null;
                // All input fields and the selected terminals are reset so the next entry starts
                // blank. SetIndCmbSelectedIndex then sets the combo defaults after the null
                // assignments.
                this.m_Sche.cmbIndStartMinute.SelectedItem = null;
                this.m_Sche.cmbIndEndHour.SelectedItem = null;
                this.m_Sche.cmbIndEndMinute.SelectedItem = null;
                this.m_Sche.txtIndTransTerm.Text = string.Empty;
                this.m_Sche.txtIndReTransTerm.Text = string.Empty;
                // The source list is cleared only after its contents were copied into newData.
                this.m_AddTransTerm.Clear();

                // コンボボックスの初期化
                this.SetIndCmbSelectedIndex();

                // ボタンの使用可能状態を設定
                this.SetAddButtonState();

                // 変更フラグを立てる
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, so a failure part way through can leave the
                // new entry added with the inputs not yet reset.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        /// <summary>
        /// カレンダーの日付クリック時のイベント
        /// </summary>
        /// <param name="sender">カレンダー</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_clIndividualSchedule_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::START");

                // 選択された日数が表示状態の日数と同じ場合はスルー
                if (e.Start.Year == this.m_CalendarDate.Year
                    && e.Start.Month == this.m_CalendarDate.Month
                    && e.Start.Day == this.m_CalendarDate.Day)
                {
                    return;
                }

                // selectedCaDate drops any time part so that it can be compared with MaxDate.
                DateTime selectedCaDate = new DateTime(e.Start.Year, e.Start.Month, e.Start.Day);

                // 選択した日付が、カレンダーの選択可能範囲内かどうか
                DateTime maxDate = this.m_Sche.cldIndividualSchedule.MaxDate;
                // A date after MaxDate is not loaded. The calendar is set back to MaxDate and the
                // displayed date and list stay as they were.
                if (maxDate < selectedCaDate)
                {
                    // カレンダーの選択状態を、選択可能な最終日に戻す
                    this.m_Sche.cldIndividualSchedule.SetDate(maxDate);
                }
                else
                {
                    // 変更した日付のデータを変数に保存
                    TerminalDataList datas = MainDataList.TerminalList;
                    // The entries of the date being left are written into the terminal data before
                    // m_CalendarDate changes. Saving after the assignment would store the old
                    // entries under the new date.
                    this.SaveIndividualScheduleData(ref datas, this.m_CalendarDate);

                    // 表示状態の日付をカレンダーで指定された日付にする
                    this.m_CalendarDate = e.Start;
                    // The list title is set from the new date before the list is reloaded.
                    this.SetIndivisualScheduleListTitle(this.m_CalendarDate);

                    // 入力情報の初期化
                    this.m_Sche.txtIndTransTerm.Text = string.Empty;
                    this.m_Sche.txtIndReTransTerm.Text = string.Empty;
                    this.m_Sche.cmbIndStartHour.SelectedItem = null;
                    this.m_Sche.cmbIndStartMinute.SelectedItem = null;
                    this.m_Sche.cmbIndEndHour.SelectedItem = null;
                    this.m_Sche.cmbIndEndMinute.SelectedItem = null;
                    this.m_AddTransTerm.Clear();

                    // コンボボックスの初期化
                    this.SetIndCmbSelectedIndex();

                    // ボタンの使用可能状態を設定
                    this.SetAddButtonState();

                    // 変更先のデータを取得して変数に保存
                    this.GetIndividualScheduleData(datas, this.m_CalendarDate, ref this.m_IndividualScheduleData);

                    // グリッドを表示
                    this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, true);

                    // 登録件数を更新
                    this.SetNumberRegisteredData(this.m_IndividualScheduleData.Count);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, and if saving fails the displayed date may already be
                // unchanged.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 着信送出転送先端末のテキスト変更時のイベント
        /// </summary>
        /// <param name="sender">着信送出転送先端末のテキストボックス</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_txtIndReTransTerm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the grid handlers, errors here are rethrown instead of being reported.
                this.SetAddButtonState();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 時刻コンボボックス選択変更時のイベント
        /// </summary>
        /// <param name="sender">時刻のコンボボックス</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_IndivTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to an hour or minute combo re-evaluates the Add button, and
                // exceptions are rethrown as in the text handler.
                this.SetAddButtonState();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 週間スケジュールのコンボボックス変更時
        /// </summary>
        /// <param name="sender">週間スケジュールのコンボボックス</param>
        /// <param name="e">イベント情報</param>
        private void Schedule_cmbWeekly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmb = sender as ComboBox;
                if (null == cmb)
                {
                    return;
                }

                // The weekly combo's selection is written into the grid's current cell rather than
                // into the cell under the mouse.
                string str = SSCommon.TryParseString(cmb.SelectedItem);

                BaseGrid grid = this.m_Sche.gdWeeklySchedule;
                int nowRow = grid.Row;
                int nowColumn = grid.Col;
                if (nowRow < 0 || nowColumn < 0)
                {
                    return;
                }

                // 変更が無い場合はスルー
                if (SSCommon.TryParseString(grid.GetData(nowRow, nowColumn)) == str)
                {
                    return;
                }

                // Gridに値をセットする
                if (SSCommon.g_ControlUpdateValue)
                {
                    SSCommon.g_EditFlag = true;
                }

                grid.SetData(nowRow, nowColumn, str);

                // As in KeyUp, the displayed weekday redraws the list, other weekdays update the
                // calendar, and -1 columns are skipped.
                int targetDayOfWeek = this.GetDayOfWeekByCol(nowColumn);
                if (targetDayOfWeek == (int)this.m_CalendarDate.DayOfWeek)
                {
                    // 表示している曜日と同じ場合はリストを更新する
                    this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                }
                else if (targetDayOfWeek != -1)
                {
                    switch (this.m_ReleaseType)
                    {
                        case "IX":
                            this.UpdateWeekCalendarIx(targetDayOfWeek, this.m_IndividualScheduleData);
                            break;
                        case "NewIX":
                            this.UpdateWeekCalendarNewIx(targetDayOfWeek, this.m_IndividualScheduleData);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion イベント

        #region 一般メソッド

        /// <summary>
        /// DBセーブ
        /// </summary>
        /// <returns>成功した場合true,失敗した場合false</returns>
        public bool IsSaveTerminalData()
        {
            // ret stays false unless all four save steps return.
            bool ret = false;

            try
            {
                // TerminalList is passed by ref to each saver, so an instance a saver assigns to
                // the parameter is seen by the following savers.
                TerminalDataList datas = MainDataList.TerminalList;

                // The absence, delay and lock savers catch and report their own errors, so a
                // failure there does not stop the later sections. An exception from
                // SaveScheduleData is rethrown to the caller.
                this.SaveAbsenceData(ref datas);

                this.SaveDelayData(ref datas);

                this.SaveScheduleData(ref datas);

                this.SaveLockData(ref datas);

                ret = true;
            }
            catch (Exception)
            {
                // The exception propagates, so a caller sees either true or an exception.
                throw;
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// 不在転送の各項目の端末データの保存
        /// </summary>
        /// <param name="datas">端末データ部分</param>
        public void SaveAbsenceData(ref TerminalDataList datas)
        {
            try
            {
                // Radio
                //   1 は使用
                //   2 は未使用
                if (this.m_Absence.rbTransAbsenceUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_ABSENCE_TRANSFER", "1");
                }
                else if (this.m_Absence.rbTransAbsenceNotUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_ABSENCE_TRANSFER", "2");
                }

                // 不在転送動作先端末選択欄
                if (this.m_AbsenceTransTermAry[0].Enabled)
                {
                    int count = 0;
                    for (count = 0; count < 10; count++)
                    {
                        SSCommon.TDataListWrite(ref datas, this.m_AbsenceTransTermAry[count].KeyName, this.m_AbsenceTransTermAry[count].Text);
                    }
                }

                // 応答(転送)先端末
                SSCommon.TDataListWrite(ref datas, this.m_Absence.txtReTransTermNum.KeyName, this.m_Absence.txtReTransTermNum.Text);

                // IX-MVの場合はこちらも保存
                if ("IX-MV" == this.m_DeviceTypeName)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01", this.m_Absence.txtReTransTermNum.Text);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported here and not passed back to IsSaveTerminalData.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 呼出応答動作時間の各項目の端末データの保存
        /// </summary>
        /// <param name="datas">端末データ部分</param>
        private void SaveDelayData(ref TerminalDataList datas)
        {
            try
            {
                // Radio
                //   1 は使用
                //   2 は未使用
                if (this.m_Delay.rbTransDelayUse.Checked)
                {
                    // The same "1"/"2" radio encoding is used as for absence transfer.
                    SSCommon.TDataListWrite(ref datas, "TS_DELAY_TRANSFER", "1");
                }
                else if (this.m_Delay.rbTransDelayNotUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_DELAY_TRANSFER", "2");
                }

                // ディレイ時間
                SSCommon.TDataListWrite(ref datas, "TS_DELAY_TIME", this.m_Delay.txtDelaySec.Text);

                // 応答(転送)先端末
                SSCommon.TDataListWrite(ref datas, this.m_Delay.txtReTransTermNum.KeyName, this.m_Delay.txtReTransTermNum.Text);

                // IX-MVの場合はこちらも保存
                if ("IX-MV" == this.m_DeviceTypeName)
                {
                    // IX-MV again also gets the VER3_01 key with the same terminal text.
                    SSCommon.TDataListWrite(ref datas, "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01", this.m_Delay.txtReTransTermNum.Text);
                }

                // 呼出応答時間時の動作先端末選択欄
                if (this.m_DelayTransTermAry[0].Enabled)
                {
                    int count = 0;
                    for (count = 0; count < 10; count++)
                    {
                        SSCommon.TDataListWrite(ref datas, this.m_DelayTransTermAry[count].KeyName, this.m_DelayTransTermAry[count].Text);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 応答限定の各項目の端末データの保存
        /// </summary>
        /// <param name="datas">端末データ部分</param>
        private void SaveScheduleData(ref TerminalDataList datas)
        {
            try
            {
                // 親機と増設親機以外の場合は保存しない
                if (!Device.IsInterphone(this.m_DeviceTypeName))
                {
                    return;
                }

                // uint値のWordData(KeyIndex=0の値)に応答専用の状態を保存する
                if (this.m_Sche.rbOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_CALL_REPORT_TRANSFER", this.m_Sche.rbOn.Value);
                }
                else if (this.m_Sche.rbOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_CALL_REPORT_TRANSFER", this.m_Sche.rbOff.Value);
                }

                // 製品形番で分ける
                switch (this.m_ReleaseType)
                {
                    case "IX":
                        this.SaveWeeklyScheduleDataIx(ref datas);
                        break;
                    case "NewIX":
                        this.SaveWeeklyScheduleDataNewIx(ref datas);
                        this.SaveIndividualScheduleData(ref datas, this.m_CalendarDate);
                        break;
                    default:
                        break;
                }

                // 製品形番でのデータ削除処理
                this.ClearScheduleData(datas);
            }
            catch (Exception)
            {
                // Exceptions are rethrown, which makes this the only section whose failure reaches
                // IsSaveTerminalData.
                throw;
            }
        }

        /// <summary>
        /// パーミッション制御の各項目の端末データの保存
        /// </summary>
        /// <param name="datas">端末データ部分</param>
        private void SaveLockData(ref TerminalDataList datas)
        {
            try
            {
                // 使用選択ラジオボタン
                if (this.m_Lock.rbLockOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_PERMISSION_LOCK", "1");
                }
                else if (this.m_Lock.rbLockOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "TS_PERMISSION_LOCK", "2");
                }
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
    }
}
