/*
 * Helpers for the transfer schedule screen: they map weekdays to columns of the weekly schedule
 * grid, handle clicks that pick terminals, check rows, and turn both schedule grids into the
 * delimited strings that a TerminalDataList holds. m_WeeklyScheduleGridMode drives all the column
 * arithmetic. "NewIX" uses one leading column plus 17 columns per day, and any other mode uses
 * three leading columns plus 4 per day. Click handlers open a TerminalSelect dialog on a read
 * connection that they close in finally, write the choice back to the grid and set
 * SSCommon.g_EditFlag. The NewIX save reads destination lists from m_WeekTransTerm, which the
 * click handler fills, so that state must be kept in step with the grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class TransferScheduleSetting : Forms.ChildDisplay
    {
        /// <summary>
        /// Resets the individual schedule grid to its empty state. Rows from 2 down lose their
        /// content and user data, get a 1-based sequence number in column 0 (row 2 shows 1, row 5
        /// shows 4), are hidden, and get the title colour in column 17. Rows 0 and 1 are left
        /// alone.
        /// </summary>
        private void SetIndividualScheduleDataNone()
        {
            BaseGrid gridIndividualSchedule = this.m_Sche.gdIndividualSchedule;
            try
            {
                gridIndividualSchedule.BeginUpdate();
                gridIndividualSchedule.Clear(C1.Win.C1FlexGrid.ClearFlags.Content | C1.Win.C1FlexGrid.ClearFlags.UserData, 2, 0, gridIndividualSchedule.Rows.Count - 1, gridIndividualSchedule.Cols.Count - 1);
                // Row 2 is the first data row, so after clearing, the next row to fill is the
                // first one again.
                this.m_IndivScheduleGridNextRow = 2;
                for (int index = 2; index < gridIndividualSchedule.Rows.Count; ++index)
                {
                    gridIndividualSchedule.SetData(index, 0, index - 2 + 1);
                    gridIndividualSchedule.Rows[index].Visible = false;
                    gridIndividualSchedule.GetCellRange(index, 17).StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                // Selecting a cell and then setting Row and Col to -1 leaves the grid with no
                // current cell.
                gridIndividualSchedule.Select(2, 1, true);
                gridIndividualSchedule.Row = -1;
                gridIndividualSchedule.Col = -1;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // EndUpdate runs in finally so that drawing resumes even if a step above throws.
                gridIndividualSchedule.EndUpdate();
            }
        }

        /// <summary>
        /// Click handler for the grid layout that is not NewIX. A click in column 2 of an editable
        /// row opens a single-select terminal dialog seeded with that row's column-1 terminal. The
        /// grid is changed and g_EditFlag is set only if the user confirms a different terminal.
        /// </summary>
        private void DisposeWeeklyScheduleGridClickIx(int row, int col)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            SQLiteConnection sqLiteConnection = null;
            try
            {
                // Title-coloured cells are headers and are ignored. Only column 2 triggers the
                // dialog, and the value it edits sits in column 1.
                if (gridWeeklySchedule.GetCellRange(row, col).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor) || 2 != col)
                    return;
                gridWeeklySchedule.Select(row, col);
                TerminalSelectMode displayMode = TerminalSelectMode.MODE_CALL | TerminalSelectMode.MODE_IDLE | TerminalSelectMode.MODE_TRANS_DST;
                sqLiteConnection = SQLCommon.ROpenDataBese();
                using (TerminalSelect terminalSelect = new TerminalSelect(sqLiteConnection, displayMode))
                {
                    string selectDevice = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, 1));
                    terminalSelect.SelectDevice = selectDevice;
                    // Returns without writing when the dialog is cancelled or returns the same
                    // terminal. For example, keeping "101" as "101" leaves g_EditFlag untouched.
                    if (DialogResult.OK != terminalSelect.ShowDialog() || !(selectDevice != terminalSelect.SelectDevice))
                        return;
                    gridWeeklySchedule.SetData(row, 1, terminalSelect.SelectDevice);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Closes the connection on every path, including the early returns and exceptions
                // after it was opened.
                SQLCommon.CloseDataBese(ref sqLiteConnection);
            }
        }

        /// <summary>
        /// NewIX click handler. The column is turned into a day and an offset within that day's
        /// 17-column block. Offset 0 opens a multi-select dialog for up to 10 destinations, shown
        /// at offsets 1 to 10. Offset 11 opens a single-select for the re-transfer terminal at
        /// offset 12. Any other offset does nothing beyond opening and closing the connection.
        /// Example: col 35 gives day (35-1)/17 = 2, first column 2*17+1 = 35, offset 0.
        /// </summary>
        private void DisposeWeeklyScheduleGridClickNewIx(int row, int col)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            SQLiteConnection sqLiteConnection = null;
            try
            {
                if (gridWeeklySchedule.GetCellRange(row, col).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                    return;
                int dayOfWeekByCol = this.GetDayOfWeekByCol(col);
                // Columns before the first day block map to -1 and are ignored.
                if (0 > dayOfWeekByCol)
                    return;
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeekByCol);
                sqLiteConnection = SQLCommon.ROpenDataBese();
                switch (col - firstCellColByDay)
                {
                    case 0:
                        gridWeeklySchedule.Select(row, col);
                        // Column 0 holds the row's sequence number. It is the key under which this
                        // row's destinations are kept in m_WeekTransTerm and saved.
                        int call = SSCommon.TryParseInt32(gridWeeklySchedule.GetData(row, 0));
                        List<string> weeklyScheduleGridData = this.GetWeeklyScheduleGridData(row, firstCellColByDay);
                        TerminalSelectMode displayMode1 = TerminalSelectMode.MODE_CALL | TerminalSelectMode.MODE_IDLE | TerminalSelectMode.MODE_MULTI_SELECT | TerminalSelectMode.MODE_TRANS_DST;
                        using (TerminalSelect terminalSelect = new TerminalSelect(sqLiteConnection, displayMode1))
                        {
                            terminalSelect.SelectDevices = weeklyScheduleGridData;
                            // The limit of 10 matches the ten destination cells at offsets 1 to
                            // 10.
                            terminalSelect.NumSelectDevices = 10;
                            if (DialogResult.OK != terminalSelect.ShowDialog())
                                break;
                            List<string> selectDevices = terminalSelect.SelectDevices;
                            // IsSameArrayList ignores order, so picking the same terminals in
                            // another order does not count as an edit.
                            if (this.IsSameArrayList(weeklyScheduleGridData, selectDevices))
                                break;
                            // The save path reads destinations from m_WeekTransTerm, not from the
                            // grid cells. This assignment is what makes the new selection get
                            // saved.
                            this.m_WeekTransTerm[dayOfWeekByCol][call] = selectDevices;
                            // Fills offsets 1 up to the selection count, then blanks the rest up
                            // to 10. Example: three devices fill offsets 1 to 3 and clear 4 to 10.
                            for (int index = 0; index < selectDevices.Count; ++index)
                                gridWeeklySchedule.SetData(row, firstCellColByDay + 1 + index, selectDevices[index]);
                            for (int count = selectDevices.Count; count < 10; ++count)
                                gridWeeklySchedule.SetData(row, firstCellColByDay + 1 + count, string.Empty);
                            SSCommon.g_EditFlag = true;
                            // Day index 0 is Sunday, as in DayOfWeek, so the cast compares like
                            // with like. The individual list is redrawn only when the calendar
                            // date falls on the edited weekday.
                            if (this.m_CalendarDate.DayOfWeek != (DayOfWeek)dayOfWeekByCol)
                                break;
                            this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                            break;
                        }
                    // Offset 11 edits the re-transfer terminal stored at offset 12 and uses
                    // MODE_SCHE in place of the multi-select and transfer-destination modes.
                    case 11:
                        gridWeeklySchedule.Select(row, col);
                        TerminalSelectMode displayMode2 = TerminalSelectMode.MODE_CALL | TerminalSelectMode.MODE_IDLE | TerminalSelectMode.MODE_SCHE;
                        using (TerminalSelect terminalSelect = new TerminalSelect(sqLiteConnection, displayMode2))
                        {
                            string selectDevice = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellColByDay + 12));
                            terminalSelect.SelectDevice = selectDevice;
                            // As in the other handlers, a cancel or an unchanged choice leaves the
                            // grid and g_EditFlag as they were.
                            if (DialogResult.OK != terminalSelect.ShowDialog() || !(selectDevice != terminalSelect.SelectDevice))
                                break;
                            gridWeeklySchedule.SetData(row, firstCellColByDay + 12, terminalSelect.SelectDevice);
                            SSCommon.g_EditFlag = true;
                            if (this.m_CalendarDate.DayOfWeek != (DayOfWeek)dayOfWeekByCol)
                                break;
                            this.DisplayIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, false);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref sqLiteConnection);
            }
        }

        /// <summary>
        /// Fills the entry-count label by replacing the template's two placeholders. For example,
        /// numData 5 gives "5" for the first and the fixed 12 for the second.
        /// </summary>
        private void SetNumberRegisteredData(int numData)
        {
            try
            {
                string registeredText = MessageCommon.MsgComRegisteredSchedule.Replace("[strReplace1]", SSCommon.TryParseString(numData)).Replace("[strReplace2]", SSCommon.TryParseString(12));
                this.m_Sche.lblNumberOfEntries.Text = registeredText;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The title is the date-and-weekday string, a space, then the localized list title.
        /// </summary>
        private void SetIndivisualScheduleListTitle(DateTime dt)
        {
            try
            {
                this.m_Sche.lblIndividualScheduleTitle.Text = SSCommon.GetDateDayString(dt) + " " + SSConstLanguage.LanguageData.TsLblScheduleIndividualListTitle;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Save for the grid layout that is not NewIX. The destination terminal comes from cell
        /// (2,1). For each of the 7 days only row 2 is read, as four cells forming
        /// "SH:SM&amp;&amp;&amp;EH:EM", and stored under key 0 if the start hour is filled.
        /// Example: day 1 starts at column 1*4+3 = 7, and cells "8","30","17","00" give
        /// "8:30&amp;&amp;&amp;17:00".
        /// </summary>
        private void SaveWeeklyScheduleDataIx(ref TerminalDataList datas)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            int row = 2;
            int firstCellCol = 0;
            try
            {
                SSCommon.TDataListWrite(ref datas, "TS_SCHEDULE_TRANSFER_DST_NODE_NO", SSCommon.TryParseString(gridWeeklySchedule.GetData(2, 1)));
                Dictionary<int, Dictionary<int, string>> transferWeeklySched = datas.TransferWeeklySched;
                for (int key = 0; key < 7; ++key)
                {
                    // Existing day dictionaries are cleared in place and missing days are created,
                    // so days 0 to 6 always exist afterwards and no stale entries remain.
                    if (transferWeeklySched.ContainsKey(key))
                        transferWeeklySched[key].Clear();
                    else
                        transferWeeklySched.Add(key, new Dictionary<int, string>());
                    firstCellCol = this.GetFirstCellColByDay(key);
                    string startHour = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellCol));
                    // A blank start hour means no schedule for that day. The day keeps an empty
                    // dictionary.
                    if (!string.IsNullOrEmpty(startHour))
                    {
                        string startMinute = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellCol + 1));
                        string endHour = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellCol + 2));
                        string endMinute = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellCol + 3));
                        string entry = startHour + ":" + startMinute + "&&&" + endHour + ":" + endMinute;
                        transferWeeklySched[key].Add(transferWeeklySched[key].Count, entry);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// NewIX save. Each day's dictionary is emptied and rebuilt from data rows 3 onward, keyed
        /// by sequence number. Each non-empty day is then re-sorted by its entry strings and
        /// renumbered from 1.
        /// </summary>
        private void SaveWeeklyScheduleDataNewIx(ref TerminalDataList datas)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            Dictionary<int, Dictionary<int, string>> transferWeeklySched = datas.TransferWeeklySched;
            try
            {
                for (int key = 0; key < 7; ++key)
                {
                    if (transferWeeklySched.ContainsKey(key))
                        transferWeeklySched[key].Clear();
                    else
                        transferWeeklySched.Add(key, new Dictionary<int, string>());
                    // Weekly data rows start at 3 here, while the layout that is not NewIX reads
                    // only row 2.
                    for (int row = 3; row < gridWeeklySchedule.Rows.Count; ++row)
                        this.SaveWeeklyScheduleOneDataNewIx(ref datas, row, key);
                }
                List<string> stringList = new List<string>();
                // Indexes 0 up to Count-1 directly. This relies on the keys being the day numbers
                // 0 to 6 made by the loop above.
                for (int index = 0; index < datas.TransferWeeklySched.Count; ++index)
                {
                    if (0 < datas.TransferWeeklySched[index].Count)
                    {
                        stringList.Clear();
                        foreach (int key in datas.TransferWeeklySched[index].Keys)
                            stringList.Add(datas.TransferWeeklySched[index][key]);
                        // The sort compares whole entry strings, and each starts with the start
                        // time, so entries end up ordered by their text.
                        stringList.Sort();
                        // Renumbering example: entries under sequence numbers 4 ("13:00…") and 2
                        // ("9:00…") become 1 = "13:00…" and 2 = "9:00…", because the text "1"
                        // sorts before "9".
                        datas.TransferWeeklySched[index] = new Dictionary<int, string>();
                        for (int count = 0; count < stringList.Count; ++count)
                            datas.TransferWeeklySched[index].Add(count + 1, stringList[count]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Serializes one NewIX row for one day, but only if the start hour (offset 13) is filled.
        /// The format is "SH:SM&amp;&amp;&amp;EH:EM&amp;&amp;&amp;", then ten destination slots
        /// each ending in "&amp;&amp;&amp;", then the re-transfer terminal from offset 12. That
        /// makes 13 fields. Example: destinations 101 and 102 with re-transfer 200 give
        /// "8:30&amp;&amp;&amp;17:00&amp;&amp;&amp;101&amp;&amp;&amp;102&amp;&amp;&amp;" followed
        /// by eight empty slots and "200".
        /// </summary>
        private void SaveWeeklyScheduleOneDataNewIx(ref TerminalDataList datas, int row, int dayOfWeek)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            Dictionary<int, Dictionary<int, string>> transferWeeklySched = datas.TransferWeeklySched;
            try
            {
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);
                string startHour = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellColByDay + 13));
                if (string.IsNullOrEmpty(startHour))
                    return;
                StringBuilder stringBuilder = new StringBuilder();
                // The sequence number becomes the dictionary key. Dictionary.Add throws if two
                // rows of the same day share a number.
                int call = SSCommon.TryParseInt32(gridWeeklySchedule.GetData(row, 0));
                stringBuilder.Append(startHour);
                stringBuilder.Append(":");
                stringBuilder.Append(gridWeeklySchedule.GetData(row, firstCellColByDay + 14));
                stringBuilder.Append("&&&");
                stringBuilder.Append(gridWeeklySchedule.GetData(row, firstCellColByDay + 15));
                stringBuilder.Append(":");
                stringBuilder.Append(gridWeeklySchedule.GetData(row, firstCellColByDay + 16));
                stringBuilder.Append("&&&");
                // Destinations come from the state filled by the click handler, not from grid
                // cells 1 to 10. They are padded to exactly 10 slots below so that the field
                // positions stay fixed.
                List<string> transTerm = this.m_WeekTransTerm[dayOfWeek][call];
                for (int index = 0; index < transTerm.Count; ++index)
                {
                    stringBuilder.Append(transTerm[index]);
                    stringBuilder.Append("&&&");
                }
                for (int count = transTerm.Count; count < 10; ++count)
                {
                    stringBuilder.Append(string.Empty);
                    stringBuilder.Append("&&&");
                }
                stringBuilder.Append(gridWeeklySchedule.GetData(row, firstCellColByDay + 12));
                transferWeeklySched[dayOfWeek].Add(call, stringBuilder.ToString());
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves one date's individual schedule, and only for NewIX interphone device types. The
        /// old entry for the date is removed. Each grid row whose stored list index is 0 or more is
        /// then turned into the same 13-field string as the weekly rows, using
        /// m_IndividualScheduleData, and keyed 1, 2, 3 in row order.
        /// </summary>
        private void SaveIndividualScheduleData(ref TerminalDataList datas, DateTime dt)
        {
            BaseGrid gridIndividualSchedule = this.m_Sche.gdIndividualSchedule;
            int dataIndex = 0;
            try
            {
                if (!Device.IsNewIXInterphone(this.m_DeviceTypeName))
                    return;
                StringBuilder stringBuilder = new StringBuilder();
                string dateString = SSCommon.GetDateString(dt);
                // Removing first means a date whose rows are all empty ends up with no entry at
                // all, rather than an empty one.
                if (datas.TransferIndividualSched.ContainsKey(dateString))
                    datas.TransferIndividualSched.Remove(dateString);
                int key = 1;
                for (int index = 2; index < gridIndividualSchedule.Rows.Count; ++index)
                {
                    // The row's user data holds an index into m_IndividualScheduleData. Rows whose
                    // index parses below zero are skipped.
                    dataIndex = SSCommon.TryParseInt32(gridIndividualSchedule.GetUserData(index, INDIV_COL_LIST_INDEX));
                    if (0 <= dataIndex)
                    {
                        stringBuilder.Clear();
                        stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].StartTimeH);
                        stringBuilder.Append(":");
                        stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].StartTimeM);
                        stringBuilder.Append("&&&");
                        stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].EndTimeH);
                        stringBuilder.Append(":");
                        stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].EndTimeM);
                        stringBuilder.Append("&&&");
                        for (int count = 0; count < this.m_IndividualScheduleData[dataIndex].TransTermNoArray.Count; ++count)
                        {
                            stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].TransTermNoArray[count]);
                            stringBuilder.Append("&&&");
                        }
                        for (int count = this.m_IndividualScheduleData[dataIndex].TransTermNoArray.Count; count < 10; ++count)
                        {
                            stringBuilder.Append(string.Empty);
                            stringBuilder.Append("&&&");
                        }
                        stringBuilder.Append(this.m_IndividualScheduleData[dataIndex].ReTransTermNo);
                        // The dictionary for the date is created lazily, on the first row that has
                        // data.
                        if (!datas.TransferIndividualSched.ContainsKey(dateString))
                            datas.TransferIndividualSched.Add(dateString, new Dictionary<int, string>());
                        datas.TransferIndividualSched[dateString].Add(key, stringBuilder.ToString());
                        // Keys follow the order of rows with data, not grid row numbers, so
                        // skipped rows leave no gaps.
                        ++key;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Tells whether a cell holds a terminal number the user may type in. Title-coloured cells
        /// never do. In NewIX mode, offsets 1 to 10 and 12 of a day block do. Otherwise only column
        /// 1 does. Example: NewIX col 47 gives day 2, first column 35, offset 12, so it is
        /// editable; col 48 is offset 13 and is not.
        /// </summary>
        private bool IsEditableTerminalNoCell(int row, int col)
        {
            bool editable = false;
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            try
            {
                if (gridWeeklySchedule.GetCellRange(row, col).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                    return editable;
                if ("NewIX" == this.m_WeeklyScheduleGridMode)
                {
                    int dayOfWeekByCol = this.GetDayOfWeekByCol(col);
                    if (0 <= dayOfWeekByCol)
                    {
                        int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeekByCol);
                        if (col == firstCellColByDay + 12 || firstCellColByDay + 1 <= col && col < firstCellColByDay + 1 + 10)
                            editable = true;
                    }
                }
                else if (1 == col)
                    editable = true;
            }
            catch (Exception ex)
            {
                throw;
            }
            return editable;
        }

        /// <summary>
        /// Checks the four time cells starting at firstCellCol. Only all-empty or all-filled
        /// passes. A gap after a filled cell fails, for example "8","30","","" fails at index 2. A
        /// filled cell after a leading blank fails because index+1 no longer equals the filled
        /// count.
        /// </summary>
        private bool CheckWeeklyScheduleTime(int row, int firstCellCol)
        {
            bool valid = false;
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            int col = 0;
            int filledCount = 0;
            try
            {
                for (int index = 0; index < 4; ++index)
                {
                    col = firstCellCol + index;
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(gridWeeklySchedule.GetData(row, col))))
                    {
                        if (filledCount == 0)
                            continue;
                        return valid;
                    }
                    ++filledCount;
                    if (index + 1 != filledCount)
                        return valid;
                }
                valid = true;
            }
            catch (Exception ex)
            {
                throw;
            }
            return valid;
        }

        /// <summary>
        /// Checks one NewIX row for one day. It clears earlier error colours on the day's 17 cells.
        /// When bScheduleTransfer is set, it checks the destinations and then the re-transfer
        /// terminal. It always checks time completeness and that times and terminals come together.
        /// The first failure selects the bad cells, sets bSelect false, colours them as errors, may
        /// set strAddMsg and returns false.
        /// </summary>
        private bool CheckWeeklyScheduleOneDataNewIx(
          int row,
          int dayOfWeek,
          bool bScheduleTransfer,
          ref bool bSelect,
          ref string strAddMsg)
        {
            bool valid = false;
            List<string> transTermNos = null;
            string reTransTermNo = string.Empty;
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            strAddMsg = string.Empty;
            try
            {
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);
                for (int col = firstCellColByDay; col < firstCellColByDay + 17; ++col)
                    this.SetWeeklyScheduleGridBackColor(row, col, true);
                int colScheduleTime = firstCellColByDay + 13;
                transTermNos = this.GetWeeklyScheduleGridData(row, firstCellColByDay);
                reTransTermNo = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, firstCellColByDay + 12));
                if (bScheduleTransfer)
                {
                    ErrChkCommon errChkCommon = new ErrChkCommon();
                    int errCol = 0;
                    // errCol is an offset within the day block, so it is added to the block's
                    // first column before selecting.
                    if (!this.CheckTransTermNo(row, dayOfWeek, ref errCol, ref strAddMsg))
                    {
                        gridWeeklySchedule.Select(row, firstCellColByDay + errCol, true);
                        bSelect = false;
                        this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + errCol, false);
                        return valid;
                    }
                    else if (!string.IsNullOrEmpty(reTransTermNo))
                    {
                        // The re-transfer checks run in a fixed order: input format for the day's
                        // key name, then the terminal exists as a base or IP terminal, is not this
                        // terminal, has a supported device type, is in the address book, and has a
                        // registered IP address. A format failure leaves strAddMsg empty.
                        string keyName = this.GetEditableTerminalNoCellKeyName(firstCellColByDay + 12);
                        if (!errChkCommon.IsInputItem(keyName, reTransTermNo, false))
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                        else if (!MainDataList.TerminalBaseList.ContainsKey(reTransTermNo) && !MainDataList.IPTerminalList.ContainsKey(reTransTermNo))
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            strAddMsg = MessageCommon.MsgWarTermNotExistTerm;
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                        else if (reTransTermNo == SSCommon.g_TerminalNumber)
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            strAddMsg = MessageCommon.MsgWarTermOwnTerm;
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                        else if (!this.CanRegisterDeviceType(reTransTermNo))
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            strAddMsg = MessageCommon.MsgWarTermNotSupportType;
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                        else if (!MainDataList.TerminalList.AddressBook.ContainsKey(reTransTermNo))
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            strAddMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.DlgGridReTransDstTerm + SSConstLanguage.LanguageData.CmnBracketsClose;
                            // The message is built in two steps. The bracketed re-transfer label
                            // is made first, then put into the not-registered template with the
                            // address-book caption.
                            strAddMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strAddMsg).Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                        else if (!errChkCommon.IsRegisteredIpAddress(reTransTermNo))
                        {
                            gridWeeklySchedule.Select(row, firstCellColByDay + 12, true);
                            bSelect = false;
                            strAddMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", reTransTermNo);
                            this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                            return valid;
                        }
                    }
                }
                // The time check runs even when bScheduleTransfer is false, so partly filled times
                // are always rejected.
                if (!this.CheckWeeklyScheduleTime(row, colScheduleTime))
                {
                    gridWeeklySchedule.Select(row, colScheduleTime, row, colScheduleTime + 4 - 1, true);
                    bSelect = false;
                    for (int col = colScheduleTime; col < colScheduleTime + 4; ++col)
                        this.SetWeeklyScheduleGridBackColor(row, col, false);
                    return valid;
                }
                // A start time with no destinations and no re-transfer terminal is an error. A row
                // with neither times nor terminals is valid as an unused row.
                if (0 >= transTermNos.Count && string.IsNullOrEmpty(reTransTermNo))
                {
                    string startHour = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, colScheduleTime));
                    if (0 < startHour.Length)
                    {
                        int firstDestCol = firstCellColByDay + 1;
                        // Selects the whole 17-column day block and colours the destination,
                        // re-transfer and time cells as errors, but not offsets 0 and 11.
                        gridWeeklySchedule.Select(row, firstCellColByDay, row, firstCellColByDay + 17 - 1, true);
                        bSelect = false;
                        for (int col = firstDestCol; col < firstDestCol + 10; ++col)
                            this.SetWeeklyScheduleGridBackColor(row, col, false);
                        this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                        for (int col = colScheduleTime; col < colScheduleTime + 4; ++col)
                            this.SetWeeklyScheduleGridBackColor(row, col, false);
                        return valid;
                    }
                }
                else
                {
                    // Here at least one terminal is set, so a missing start hour is the error.
                    string startHour = SSCommon.TryParseString(gridWeeklySchedule.GetData(row, colScheduleTime));
                    if (0 >= startHour.Length)
                    {
                        int firstDestCol = firstCellColByDay + 1;
                        gridWeeklySchedule.Select(row, firstCellColByDay, row, firstCellColByDay + 17 - 1, true);
                        bSelect = false;
                        for (int col = firstDestCol; col < firstDestCol + 10; ++col)
                            this.SetWeeklyScheduleGridBackColor(row, col, false);
                        this.SetWeeklyScheduleGridBackColor(row, firstCellColByDay + 12, false);
                        for (int col = colScheduleTime; col < colScheduleTime + 4; ++col)
                            this.SetWeeklyScheduleGridBackColor(row, col, false);
                        return valid;
                    }
                }
                valid = true;
            }
            catch (Exception ex)
            {
                throw;
            }
            return valid;
        }

        /// <summary>
        /// Sets a cell to the editable colour (bNotErr true) or the error colour. Cells already
        /// showing the target colour are skipped, so no cell-specific style is created through
        /// StyleNew when nothing would change.
        /// </summary>
        private void SetWeeklyScheduleGridBackColor(int row, int col, bool bNotErr)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            try
            {
                C1.Win.C1FlexGrid.CellRange cellRange = gridWeeklySchedule.GetCellRange(row, col);
                if (bNotErr)
                {
                    if (cellRange.StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
                        return;
                    cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    if (cellRange.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr))
                        return;
                    cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Width of one day block: 17 columns in NewIX mode, 4 otherwise.
        /// </summary>
        private int GetWeeklyScheduleColsPerDay()
        {
            return "NewIX" != this.m_WeeklyScheduleGridMode ? 4 : 17;
        }

        /// <summary>
        /// Columns before the first day block: 1 in NewIX mode, 3 otherwise.
        /// </summary>
        private int GetWeeklyScheduleColsBeforeDayData()
        {
            return "NewIX" != this.m_WeeklyScheduleGridMode ? 3 : 1;
        }

        /// <summary>
        /// Example: day 3 starts at 3*17+1 = 52 in NewIX mode, or 3*4+3 = 15 otherwise.
        /// </summary>
        private int GetFirstCellColByDay(int dayOfWeek)
        {
            return dayOfWeek * this.GetWeeklyScheduleColsPerDay() + this.GetWeeklyScheduleColsBeforeDayData();
        }

        /// <summary>
        /// Inverse of GetFirstCellColByDay using integer division. Columns before the day data give
        /// -1. Example for the layout that is not NewIX: col 9 gives (9-3)/4 = 1, and col 2 gives
        /// -1. There is no upper bound, so columns past the last block give 7 or more.
        /// </summary>
        private int GetDayOfWeekByCol(int col)
        {
            int weeklyScheduleColsPerDay = this.GetWeeklyScheduleColsPerDay();
            int weeklyScheduleColsBeforeDayData = this.GetWeeklyScheduleColsBeforeDayData();
            return col >= weeklyScheduleColsBeforeDayData ? (col - weeklyScheduleColsBeforeDayData) / weeklyScheduleColsPerDay : -1;
        }

        /// <summary>
        /// Finds the first row below the fixed and frozen rows whose column 0 equals seqNo, or -1
        /// if none does.
        /// </summary>
        private int GetRowBySeqNo(int seqNo)
        {
            BaseGrid gridWeeklySchedule = this.m_Sche.gdWeeklySchedule;
            int foundRow = -1;
            try
            {
                for (int index = gridWeeklySchedule.Rows.Fixed + gridWeeklySchedule.Rows.Frozen; index < gridWeeklySchedule.Rows.Count; ++index)
                {
                    if (SSCommon.TryParseInt32(gridWeeklySchedule.GetData(index, 0)) == seqNo)
                    {
                        foundRow = index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return foundRow;
        }

        /// <summary>
        /// Gives the input-check key name for an editable terminal cell. In the layout that is not
        /// NewIX only column 1 has one. In NewIX mode only offset 12 has one, with a per-weekday
        /// key (0 is Sunday through 6 Saturday). All other columns give an empty string.
        /// </summary>
        private string GetEditableTerminalNoCellKeyName(int col)
        {
            string keyName = string.Empty;
            try
            {
                if ("NewIX" != this.m_WeeklyScheduleGridMode)
                {
                    if (1 == col)
                        keyName = "TS_SCHEDULE_TRANSFER_DST_NODE_NO";
                }
                else
                {
                    int dayOfWeekByCol = this.GetDayOfWeekByCol(col);
                    if (0 > dayOfWeekByCol || col != this.GetFirstCellColByDay(dayOfWeekByCol) + 12)
                        return keyName;
                    switch (dayOfWeekByCol)
                    {
                        case 0:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO";
                            break;
                        case 1:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO";
                            break;
                        case 2:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO";
                            break;
                        case 3:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO";
                            break;
                        case 4:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO";
                            break;
                        case 5:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO";
                            break;
                        case 6:
                            keyName = "TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO";
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return keyName;
        }

        /// <summary>
        /// IP terminals are allowed only when m_ReleaseType is "NewIX". Other terminals must be in
        /// TerminalBaseList with a known device type whose KeyName is not "IXW-MA". Unknown
        /// terminals or types give false. The IP list is checked first.
        /// </summary>
        private bool CanRegisterDeviceType(string strTermNo)
        {
            bool canRegister = false;
            try
            {
                if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                {
                    if ("NewIX" == this.m_ReleaseType)
                        canRegister = true;
                }
                else
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                        return canRegister;
                    string deviceTypeKey = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], "BI_DEVICE_TYPE");
                    if (!MainDataList.DeviceTypes.ContainsKey(deviceTypeKey))
                        return canRegister;
                    canRegister = "IXW-MA" != MainDataList.DeviceTypes[deviceTypeKey].KeyName;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return canRegister;
        }

        /// <summary>
        /// Compares two lists as collections, ignoring order: the counts must match and every item
        /// of list1 must be in list2. For example, {"101","102"} and {"102","101"} count as the
        /// same.
        /// </summary>
        private bool IsSameArrayList(List<string> list1, List<string> list2)
        {
            bool same = false;
            try
            {
                if (list1.Count != list2.Count)
                    return same;
                foreach (string item in list1)
                {
                    if (!list2.Contains(item))
                        return same;
                }
                same = true;
            }
            catch (Exception ex)
            {
                throw;
            }
            return same;
        }

        /// <summary>
        /// Scrolls the form so that the panel for the given setting key is at the top. "TS" and
        /// unknown keys stay at the top.
        /// </summary>
        public void SetControlFocus(string strKey)
        {
            try
            {
                // WinForms child locations are relative to the current scroll offset, so scrolling
                // to the top first makes Location.Y a distance from the top of the content.
                this.AutoScrollPosition = new System.Drawing.Point(0, 0);
                switch (strKey)
                {
                    case "TS_ABSENCE_TRANSFER":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_Absence.Location.Y);
                        break;
                    case "TS":
                        break;
                    case "TS_CALL_REPORT_TRANSFER":
                        // The call report key scrolls to the schedule panel.
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_Sche.Location.Y);
                        break;
                    case "TS_DELAY_TRANSFER":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_Delay.Location.Y);
                        break;
                    case "TS_PERMISSION_LOCK":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_Lock.Location.Y);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the class and method name and then rethrown to the
                // caller.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
