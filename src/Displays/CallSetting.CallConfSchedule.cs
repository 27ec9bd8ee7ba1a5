/*
 * Runs the call-schedule part of the call settings display. The weekly grid gives each schedule
 * row six columns per weekday. For one chosen date, the individual grid shows that weekday's
 * weekly rows merged with the date's own entries. The display and calendar-update methods read the
 * weekly grid, fill or inspect the individual grid, and keep the calendar's lists of marked
 * weekdays and dates in step. The save methods turn grid rows and the individual list into
 * "start&&&end&&&group&&&priority" strings, stored per day or per date in TerminalDataList. The
 * correcting save then drops invalid entries and renumbers the rest. Saving individual entries
 * needs the row-to-list indexes that the display method stores as grid user data, so the display
 * must have run for the current list first.
 */
namespace SupportTool.Displays
{
    using C1.Win.C1FlexGrid;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Forms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public partial class CallSetting : ChildDisplay
    {
        /// <summary>
        /// Rebuilds the individual grid for one date. First come the non-empty weekly rows for that
        /// weekday, then every entry of listIndivScheduleData. The rows are sorted, renumbered and
        /// the selection handled. Last, the calendar marks are brought in line: the weekday goes
        /// into m_WeekList only while it has weekly data, and the date goes into m_IndiList only
        /// while it has individual entries.
        /// </summary>
        private void DisplayCallConfIndividualScheduleData(DateTime indivScheduleDate, List<ScheduleData> listIndivScheduleData, bool bClearSelection = false)
        {
            // Set when at least one weekly row of this weekday is copied into the grid; drives the
            // m_WeekList update at the end.
            bool bIndivDtlData = false;
            // Set when listIndivScheduleData has at least one entry; drives the m_IndiList update
            // at the end.
            bool indivMainData = false;

            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;
            BaseGrid indivGrid = this.m_CallConf.gdIndividualSchedule;
            try
            {
                // Suspends redrawing while the grid is cleared and refilled; the finally block
                // always resumes it, even when an exception is rethrown.
                indivGrid.BeginUpdate();
                // DayOfWeek counts Sunday as 0, and this number picks the day's column block in
                // the weekly grid.
                int dayOfWeek = (int)indivScheduleDate.DayOfWeek;
                int firstCellCol = this.GetFirstCellColByDay(dayOfWeek);
                // The cursor and selection are captured before the clear so they can be restored
                // after the rows are rebuilt and sorted.
                int iTempRow = indivGrid.Row;
                int iTempCol = indivGrid.Col;
                int iTempRowSel = indivGrid.RowSel;
                int iTempColSel = indivGrid.ColSel;
                CellRange cr;

                // Clears values and user data from row 1 down, keeping row 0. The stale -1/index
                // markers in column 1 must go, because the save step reads them to find individual
                // entries.
                indivGrid.Clear(ClearFlags.Content | ClearFlags.UserData, 1, 0, indivGrid.Rows.Count - 1, indivGrid.Cols.Count - 1);

                // Next free row in the individual grid. Later calls use it as the end of the
                // filled range, both in the sort below and when SaveCallConfIndividualScheduleData
                // walks the rows.
                this.m_IndivScheduleGridNextRow = 1;
                // One instance is reused for every weekly row; AddIndividualScheduleGridData
                // copies its fields into cells, so later overwrites do not change rows already
                // written.
                ScheduleData scheduleData = new ScheduleData();

                // Weekly data rows start at row 2. For Wednesday (3) the fields are read from
                // columns 19 to 24.
                for (int i = 2; i < dtlGrid.Rows.Count; i++)
                {
                    scheduleData.StartTimeH = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol));
                    scheduleData.StartTimeM = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 1));
                    scheduleData.EndTimeH = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 2));
                    scheduleData.EndTimeM = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 3));
                    scheduleData.Group = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 4));
                    scheduleData.Priority = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 5));

                    // A weekly row counts only if at least one of its six fields is non-empty;
                    // fully blank rows are skipped.
                    if (!((string.IsNullOrEmpty(scheduleData.StartTimeH) && string.IsNullOrEmpty(scheduleData.StartTimeM)
                        && string.IsNullOrEmpty(scheduleData.EndTimeH) && string.IsNullOrEmpty(scheduleData.EndTimeM)
                        && string.IsNullOrEmpty(scheduleData.Group) && string.IsNullOrEmpty(scheduleData.Priority))))
                    {
                        this.AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Weekly, scheduleData, -1);
                        this.m_IndivScheduleGridNextRow++;
                        bIndivDtlData = true;
                    }
                }

                // The loop index i is passed on and kept as user data. It ties each grid row back
                // to its position in the list after sorting has moved the rows.
                for (int i = 0; i < listIndivScheduleData.Count; i++)
                {
                    this.AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Individual, listIndivScheduleData[i], i);
                    this.m_IndivScheduleGridNextRow++;
                    indivMainData = true;
                }

                // Rows past the filled ones get the non-editable colour in the delete column, so
                // no leftover delete styling shows on empty rows.
                for (int i = this.m_IndivScheduleGridNextRow; i < indivGrid.Rows.Count; i++)
                {
                    cr = indivGrid.GetCellRange(i, 8);
                    cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // Only the filled rows 1..m_IndivScheduleGridNextRow-1 are sorted, so the empty
                // tail stays at the bottom. With three weekly and two individual rows, rows 1 to 5
                // are sorted.
                indivGrid.Sort(1, this.m_IndivScheduleGridNextRow - 1, new CallConfIndivScheduleSortCompare());

                // Column 0 gets running numbers for every row, filled or empty, zero-padded to the
                // width the helper returns for 24.
                int maximumNumberOfDigits = SSCommon.GetMaximumNumberOfDisplayDigits(24);
                for (int i = 1; i < indivGrid.Rows.Count; i++)
                {
                    // i - 1 + 1 equals i, so row 4 shows 4 padded to the computed width.
                    indivGrid.SetData(i, 0, SSCommon.ZeroFillFormat(i - 1 + 1, maximumNumberOfDigits));
                }

                // bClearSelection leaves the grid with no current cell. Otherwise the position
                // captured before the rebuild is restored by index, so it may now point at a
                // different entry after sorting.
                if (bClearSelection)
                {
                    indivGrid.Row = -1;
                    indivGrid.Col = -1;
                }
                else
                {
                    indivGrid.Row = iTempRow;
                    indivGrid.Col = iTempCol;
                    indivGrid.RowSel = iTempRowSel;
                    indivGrid.ColSel = iTempColSel;
                }

                // Searches for the weekday; idx equals Count only if it was not found, so it is
                // added once and the calendar is redrawn only on that change.
                if (bIndivDtlData)
                {
                    int idx = 0;
                    for (idx = 0; idx < this.m_CallConf.cldIndividualSchedule.m_WeekList.Count; idx++)
                    {
                        if (this.m_CallConf.cldIndividualSchedule.m_WeekList.ElementAt(idx) == indivScheduleDate.DayOfWeek)
                        {
                            break;
                        }
                    }
                    if (idx == this.m_CallConf.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_CallConf.cldIndividualSchedule.m_WeekList.Add(indivScheduleDate.DayOfWeek);
                        this.m_CallConf.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // Without weekly data, the first matching weekday is removed and the calendar
                    // redrawn; if it is absent, nothing changes.
                    for (int i = 0; i < this.m_CallConf.cldIndividualSchedule.m_WeekList.Count; i++)
                    {
                        if (this.m_CallConf.cldIndividualSchedule.m_WeekList.ElementAt(i) == indivScheduleDate.DayOfWeek)
                        {
                            this.m_CallConf.cldIndividualSchedule.m_WeekList.RemoveAt(i);
                            this.m_CallConf.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }

                // The same add-once logic as for weekdays, applied to the exact date, time part
                // included, in m_IndiList.
                if (indivMainData)
                {
                    int idx = 0;
                    for (idx = 0; idx < this.m_CallConf.cldIndividualSchedule.m_IndiList.Count; idx++)
                    {
                        if (this.m_CallConf.cldIndividualSchedule.m_IndiList.ElementAt(idx) == indivScheduleDate)
                        {
                            break;
                        }
                    }
                    if (idx == this.m_CallConf.cldIndividualSchedule.m_IndiList.Count)
                    {
                        this.m_CallConf.cldIndividualSchedule.m_IndiList.Add(indivScheduleDate);
                        this.m_CallConf.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_CallConf.cldIndividualSchedule.m_IndiList.Count; i++)
                    {
                        if (this.m_CallConf.cldIndividualSchedule.m_IndiList.ElementAt(i) == indivScheduleDate)
                        {
                            this.m_CallConf.cldIndividualSchedule.m_IndiList.RemoveAt(i);
                            this.m_CallConf.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                indivGrid.EndUpdate();
            }
        }

        /// <summary>
        /// Marks or unmarks one weekday on the calendar from the weekly grid alone, without
        /// touching the individual grid. It uses the same any-field-non-empty test as
        /// DisplayCallConfIndividualScheduleData. dayOfWeek is compared with and cast to DayOfWeek,
        /// so 0 means Sunday.
        /// </summary>
        private void UpdateWeekCalendar(int dayOfWeek, List<ScheduleData> listIndivScheduleData)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;

            bool bIndivDtlData = false;
            try
            {
                int firstCellCol = this.GetFirstCellColByDay(dayOfWeek);

                ScheduleData scheduleData = new ScheduleData();

                // The loop does not stop at the first filled row, but the result is the same: the
                // flag only ever turns true.
                for (int i = 2; i < dtlGrid.Rows.Count; i++)
                {
                    scheduleData.StartTimeH = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol));
                    scheduleData.StartTimeM = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 1));
                    scheduleData.EndTimeH = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 2));
                    scheduleData.EndTimeM = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 3));
                    scheduleData.Group = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 4));
                    scheduleData.Priority = SSCommon.TryParseString(dtlGrid.GetData(i, firstCellCol + 5));

                    if (!((string.IsNullOrEmpty(scheduleData.StartTimeH) && string.IsNullOrEmpty(scheduleData.StartTimeM)
                        && string.IsNullOrEmpty(scheduleData.EndTimeH) && string.IsNullOrEmpty(scheduleData.EndTimeM)
                        && string.IsNullOrEmpty(scheduleData.Group) && string.IsNullOrEmpty(scheduleData.Priority))))
                    {
                        bIndivDtlData = true;
                    }
                }

                if (bIndivDtlData)
                {
                    int idx = 0;
                    for (idx = 0; idx < this.m_CallConf.cldIndividualSchedule.m_WeekList.Count; idx++)
                    {
                        if ((int)this.m_CallConf.cldIndividualSchedule.m_WeekList.ElementAt(idx) == dayOfWeek)
                        {
                            break;
                        }
                    }
                    // idx reaching Count means the weekday was not in the list, so it is added and
                    // the calendar redrawn.
                    if (idx == this.m_CallConf.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_CallConf.cldIndividualSchedule.m_WeekList.Add((DayOfWeek)dayOfWeek);
                        this.m_CallConf.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // With no filled row for this weekday, its mark is removed if present.
                    for (int i = 0; i < this.m_CallConf.cldIndividualSchedule.m_WeekList.Count; i++)
                    {
                        if ((int)this.m_CallConf.cldIndividualSchedule.m_WeekList.ElementAt(i) == dayOfWeek)
                        {
                            this.m_CallConf.cldIndividualSchedule.m_WeekList.RemoveAt(i);
                            this.m_CallConf.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one schedule entry into the given row of the individual grid. Column 1 holds the
        /// type text, columns 2 to 7 the six fields, and column 8 the delete cell. Only individual
        /// rows get the editable colour and the delete image. The user data of column 1 is the list
        /// index for individual rows and -1 otherwise. SaveCallConfIndividualScheduleData relies on
        /// this to tell the row kinds apart.
        /// </summary>
        private void AddIndividualScheduleGridData(int row, SSConst.ScheduleType type, ScheduleData scheduleData, int indivScheduleIdx)
        {
            BaseGrid indivGrid = this.m_CallConf.gdIndividualSchedule;
            string strType = string.Empty;
            try
            {
                CellRange cr = indivGrid.GetCellRange(row, 8);
                switch (type)
                {
                    case SSConst.ScheduleType.Weekly:
                        strType = SSConstLanguage.LanguageData.DtlCommonTxtWeekly;
                        cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;

                    case SSConst.ScheduleType.Individual:
                        strType = SSConstLanguage.LanguageData.DtlCommonTxtIndividual;
                        cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        indivGrid.SetCellImage(row, 8, SSCommon.g_ImgDeleteButton);
                        break;

                    // Any other type is shown like a weekly row but with empty type text.
                    default:
                        strType = string.Empty;
                        cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                }

                indivGrid.SetData(row, 1, strType);
                indivGrid.SetData(row, 2, scheduleData.StartTimeH);
                indivGrid.SetData(row, 3, scheduleData.StartTimeM);
                indivGrid.SetData(row, 4, scheduleData.EndTimeH);
                indivGrid.SetData(row, 5, scheduleData.EndTimeM);
                indivGrid.SetData(row, 6, scheduleData.Group);
                indivGrid.SetData(row, 7, scheduleData.Priority);
                // indivScheduleIdx is ignored for weekly rows, so they always store -1, even if a
                // caller passes an index.
                int idx = -1;
                if (SSConst.ScheduleType.Individual == type)
                {
                    idx = indivScheduleIdx;
                }
                indivGrid.SetUserData(row, 1, idx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the entry-count label: [strReplace1] becomes numData and [strReplace2] the fixed
        /// 12, the same limit SetAddButtonState enforces. For example, 5 gives the template with 5
        /// and 12 filled in.
        /// </summary>
        private void SetNumberRegisteredData(int numData)
        {
            try
            {
                string strMessage = MessageCommon.MsgComRegisteredSchedule.Replace("[strReplace1]", SSCommon.TryParseString(numData));
                strMessage = strMessage.Replace("[strReplace2]", SSCommon.TryParseString(12));
                this.m_CallConf.lblNumberOfEntries.Text = strMessage;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetIndivisualScheduleListTitle(DateTime dt)
        {
            try
            {
                this.m_CallConf.lblIndividualListTitle.Text = SSCommon.GetDateDayString(dt) + " " + SSConstLanguage.LanguageData.CaLblTransIndividualListTitle;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enables Add only while fewer than 12 individual entries exist and all six
        /// individual-entry combo boxes have a non-empty selection; otherwise it is disabled.
        /// </summary>
        private void SetAddButtonState()
        {
            try
            {
                // The limit check comes first, so a full list disables Add whatever the combo
                // boxes hold.
                if (12 <= this.m_IndividualScheduleData.Count)
                {
                    this.m_CallConf.btnAdd.Enabled = false;
                    return;
                }

                string strStartH = SSCommon.TryParseString(this.m_CallConf.cmbIndStartHour.SelectedItem);
                string strStartM = SSCommon.TryParseString(this.m_CallConf.cmbIndStartMinute.SelectedItem);
                string strEndH = SSCommon.TryParseString(this.m_CallConf.cmbIndEndHour.SelectedItem);
                string strEndM = SSCommon.TryParseString(this.m_CallConf.cmbIndEndMinute.SelectedItem);
                string strGroup = SSCommon.TryParseString(this.m_CallConf.cmbIndCallGroup.SelectedItem);
                string strPriority = SSCommon.TryParseString(this.m_CallConf.cmbIndPriority.SelectedItem);

                if (!string.IsNullOrEmpty(strStartH) && !string.IsNullOrEmpty(strStartM) &&
                    !string.IsNullOrEmpty(strEndH) && !string.IsNullOrEmpty(strEndM) &&
                        !string.IsNullOrEmpty(strGroup) && !string.IsNullOrEmpty(strPriority))
                {
                    this.m_CallConf.btnAdd.Enabled = true;
                }
                else
                {
                    this.m_CallConf.btnAdd.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the weekly schedule of the current target in datas from the weekly grid, then
        /// saves the current calendar date's individual entries. Nothing is written unless the
        /// device type passes the new-IX-doorphone check and is not "IXW-MA".
        /// </summary>
        private void SaveCallConfScheduleData(ref TerminalDataList datas, string strInputNo)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;

            try
            {
                if (!(Device.IsNewIXDoorphone(this.m_DeviceTypeName)) || ("IXW-MA" == this.m_DeviceTypeName))
                {
                    return;
                }

                Dictionary<int, Dictionary<int, string>> dicWeeklyScheduleData = null;
                // Input "0" targets the call schedule itself. Any other value uses the
                // contact-input schedules, keyed by the parsed m_CallConfInputNo field and created
                // on first use.
                if ("0" == strInputNo)
                {
                    dicWeeklyScheduleData = datas.CallWeeklySched;
                }
                else
                {
                    int CallConfInputNo = SSCommon.TryParseInt32(this.m_CallConfInputNo);
                    if (!datas.ContactInputWeeklySched.ContainsKey(CallConfInputNo))
                    {
                        datas.ContactInputWeeklySched.Add(CallConfInputNo, new Dictionary<int, Dictionary<int, string>>());
                    }
                    dicWeeklyScheduleData = datas.ContactInputWeeklySched[CallConfInputNo];
                }

                // Day keys 0 to 6 are always present afterwards. Each day's old entries are
                // cleared before the rows are re-added, so rows deleted in the grid disappear from
                // the saved data.
                for (int i = 0; i < 7; i++)
                {
                    if (dicWeeklyScheduleData.ContainsKey(i))
                    {
                        dicWeeklyScheduleData[i].Clear();
                    }
                    else
                    {
                        dicWeeklyScheduleData.Add(i, new Dictionary<int, string>());
                    }

                    for (int j = 2; j < dtlGrid.Rows.Count; j++)
                    {
                        this.SaveCallConfWeeklyScheduleOneData(ref dicWeeklyScheduleData, j, i);
                    }
                }

                // The individual entries are saved for m_CalendarDate, the date the individual
                // grid was last built for.
                this.SaveCallConfIndividualScheduleData(ref datas, strInputNo, this.m_CalendarDate);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves through SaveCallConfScheduleData, then checks the call schedule and the
        /// contact-input schedules 1 to 6. Entries failing CheckCallConfScheduleOneData are
        /// dropped. Every non-empty day's entries are then sorted by their whole string and
        /// renumbered from 1.
        /// </summary>
        private void SaveCallConfCorrectScheduleData(ref TerminalDataList datas, string strInputNo)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;

            try
            {
                if (!(Device.IsNewIXDoorphone(this.m_DeviceTypeName)) || ("IXW-MA" == this.m_DeviceTypeName))
                {
                    return;
                }
                this.SaveCallConfScheduleData(ref datas, strInputNo);

                Dictionary<int, Dictionary<int, string>> ScheduleData = null;
                ScheduleData = datas.CallWeeklySched;
                this.SaveCallConfCorrectWeeklyScheduleData(ref ScheduleData);
                // Contact inputs 1 to 6 are handled only if they already have a schedule; missing
                // ones are not created here.
                for (int i = 1; i <= 6; i++)
                {
                    if (datas.ContactInputWeeklySched.ContainsKey(i))
                    {
                        ScheduleData = datas.ContactInputWeeklySched[i];
                        this.SaveCallConfCorrectWeeklyScheduleData(ref ScheduleData);
                    }
                }

                List<string> OutputDataList = new List<string>();
                // Days are indexed by position 0..Count-1, so this relies on day keys being
                // consecutive from 0, as SaveCallConfScheduleData creates them.
                for (int i = 0; i < datas.CallWeeklySched.Count; i++)
                {
                    if (0 < datas.CallWeeklySched[i].Count)
                    {
                        OutputDataList.Clear();
                        foreach (int j in datas.CallWeeklySched[i].Keys)
                        {
                            OutputDataList.Add(datas.CallWeeklySched[i][j]);
                        }
                        // The sort compares whole entry strings, so entries are ordered first by
                        // their start-time text, not by sequence number.
                        OutputDataList.Sort();
                        // A new dictionary replaces the day's entries, and they are re-keyed 1..n
                        // in sorted order. Two entries keyed 1 and 2 that sort the other way come
                        // out with their keys swapped.
                        datas.CallWeeklySched[i] = new Dictionary<int, string>();
                        for (int j = 0; j < OutputDataList.Count; j++)
                        {
                            datas.CallWeeklySched[i].Add(j + 1, OutputDataList[j]);
                        }
                    }
                }
                for (int i = 1; i <= 6; i++)
                {
                    if (!datas.ContactInputWeeklySched.ContainsKey(i))
                    {
                        continue;
                    }
                    // The same sort-and-renumber pass as above, applied to each day of each
                    // existing contact-input schedule.
                    for (int j = 0; j < datas.ContactInputWeeklySched[i].Count; j++)
                    {
                        if (0 < datas.ContactInputWeeklySched[i][j].Count)
                        {
                            OutputDataList.Clear();
                            foreach (int k in datas.ContactInputWeeklySched[i][j].Keys)
                            {
                                OutputDataList.Add(datas.ContactInputWeeklySched[i][j][k]);
                            }
                            OutputDataList.Sort();
                            datas.ContactInputWeeklySched[i][j] = new Dictionary<int, string>();
                            for (int k = 0; k < OutputDataList.Count; k++)
                            {
                                datas.ContactInputWeeklySched[i][j].Add(k + 1, OutputDataList[k]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds one weekly-grid row for one day to weeklyScheduleData under the row's sequence
        /// number from column 0. Rows with an empty start hour are skipped. The value has the form
        /// "H:M&amp;&amp;&amp;H:M&amp;&amp;&amp;group&amp;&amp;&amp;priority key", for example
        /// "8:30&amp;&amp;&amp;17:0&amp;&amp;&amp;1&amp;&amp;&amp;" followed by the key.
        /// Dictionary.Add throws if two rows share a sequence number for the same day, and it needs
        /// the day key to exist, which SaveCallConfScheduleData ensures.
        /// </summary>
        private void SaveCallConfWeeklyScheduleOneData(ref Dictionary<int, Dictionary<int, string>> weeklyScheduleData, int row, int dayOfWeek)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;
            try
            {
                int firstCellCol = this.GetFirstCellColByDay(dayOfWeek);

                string strBeginTime1 = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol));
                if (string.IsNullOrEmpty(strBeginTime1))
                {
                    return;
                }
                string strBeginTime2 = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol + 1));
                string strEndTime1 = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol + 2));
                string strEndTime2 = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol + 3));
                string strCallGroup = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol + 4));
                string strPriority = SSCommon.TryParseString(dtlGrid.GetData(row, firstCellCol + 5));
                // The grid shows priority display text, and the stored form uses its key from the
                // Priority4 table. SaveCallConfCorrectWeeklyScheduleData converts it back before
                // validating.
                string strPriorityVal = SSCommon.GetDicsStringKey(ComboBoxItems.Priority4, strPriority);

                int Seq = SSCommon.TryParseInt32(dtlGrid.GetData(row, 0));

                string str = strBeginTime1 + ":" + strBeginTime2 + "&&&" + strEndTime1 + ":" + strEndTime2 + "&&&" + strCallGroup + "&&&" + strPriorityVal;
                weeklyScheduleData[dayOfWeek].Add(Seq, str);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates every entry of every day in ScheduleData and keeps only those
        /// CheckCallConfScheduleOneData accepts. Each day's kept entries are renumbered 1..n in
        /// their enumeration order. Only the inner day dictionaries are changed while the outer
        /// keys are enumerated. Any error is logged through MessageError before being rethrown.
        /// </summary>
        private void SaveCallConfCorrectWeeklyScheduleData(ref Dictionary<int, Dictionary<int, string>> ScheduleData)
        {
            BaseGrid gridCalledCall = this.m_CallConf.gdWeeklySchedule;
            try
            {
                string strBeginTime1 = string.Empty;
                string strBeginTime2 = string.Empty;
                string strEndTime1 = string.Empty;
                string strEndTime2 = string.Empty;
                string strCallGroup = string.Empty;
                string strPriority = string.Empty;

                List<string> OutputDataList = new List<string>();
                foreach (int k in ScheduleData.Keys)
                {
                    OutputDataList.Clear();
                    foreach (int l in ScheduleData[k].Keys)
                    {
                        // The entry is split into its fields, and then the start and end parts are
                        // split at ":" into hour and minute. GetArrayItem supplies the pieces by
                        // position, so a short or malformed entry does not fail at indexing here.
                        List<string> str = SSCommon.SubStringData(ScheduleData[k][l]);
                        List<string> strEachDate = SSCommon.SubStringData(SSCommon.GetArrayItem(str, 0), ":");
                        strBeginTime1 = SSCommon.GetArrayItem(strEachDate, 0);
                        strBeginTime2 = SSCommon.GetArrayItem(strEachDate, 1);
                        List<string> strEach = SSCommon.SubStringData(SSCommon.GetArrayItem(str, 1), ":");
                        strEndTime1 = SSCommon.GetArrayItem(strEach, 0);
                        strEndTime2 = SSCommon.GetArrayItem(strEach, 1);
                        strCallGroup = SSCommon.GetArrayItem(str, 2);
                        // The stored priority key is turned back into its display value, because
                        // the check works with the same form the combo boxes show.
                        strPriority = SSCommon.GetDicsValue(ComboBoxItems.Priority4, SSCommon.GetArrayItem(str, 3));

                        if (this.CheckCallConfScheduleOneData(strBeginTime1, strBeginTime2, strEndTime1, strEndTime2, strCallGroup, strPriority))
                        {
                            OutputDataList.Add(ScheduleData[k][l]);
                        }
                    }

                    // Cleared only after the whole day has been read, because OutputDataList holds
                    // the kept strings, not references into the dictionary.
                    ScheduleData[k].Clear();

                    for (int j = 0; j < OutputDataList.Count(); j++)
                    {
                        ScheduleData[k].Add(j + 1, OutputDataList[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Replaces the saved individual entries for the date dt with those now shown in the
        /// individual grid, in grid order and numbered from 1. The values are built from
        /// m_IndividualScheduleData at the index stored in each row, not from the cells. The device
        /// gate is the same as for the weekly save.
        /// </summary>
        private void SaveCallConfIndividualScheduleData(ref TerminalDataList datas, string strInputNo, DateTime dt)
        {
            BaseGrid indivGrid = this.m_CallConf.gdIndividualSchedule;
            int listDataIdx = 0;
            string str = string.Empty;
            try
            {
                if (!(Device.IsNewIXDoorphone(this.m_DeviceTypeName)) || ("IXW-MA" == this.m_DeviceTypeName))
                {
                    return;
                }

                string strDate = SSCommon.GetDateString(dt);
                Dictionary<string, Dictionary<int, string>> dicIndividualScheduleData = null;
                if ("0" == strInputNo)
                {
                    dicIndividualScheduleData = datas.CallIndividualSched;
                }
                else
                {
                    int CallConfInputNo = SSCommon.TryParseInt32(this.m_CallConfInputNo);
                    if (!datas.ContactInputIndividualSched.ContainsKey(CallConfInputNo))
                    {
                        datas.ContactInputIndividualSched.Add(CallConfInputNo, new Dictionary<string, Dictionary<int, string>>());
                    }
                    dicIndividualScheduleData = datas.ContactInputIndividualSched[CallConfInputNo];
                }

                // The old entries of this date are dropped first. The date key is re-added only
                // when at least one individual row exists, so a date whose entries were all
                // deleted ends up with no key at all.
                if (dicIndividualScheduleData.ContainsKey(strDate))
                {
                    dicIndividualScheduleData.Remove(strDate);
                }
                int seq = 1;
                // Only rows below m_IndivScheduleGridNextRow are read, the range filled by the
                // last display. Weekly rows carry -1 and are skipped. The stored indexes must
                // still match m_IndividualScheduleData, so the grid must be redisplayed after the
                // list changes.
                for (int i = 1; i < this.m_IndivScheduleGridNextRow; i++)
                {
                    listDataIdx = SSCommon.TryParseInt32(indivGrid.GetUserData(i, 1));
                    if (0 <= listDataIdx)
                    {
                        string strPriorityVal = SSCommon.GetDicsStringKey(ComboBoxItems.Priority4, this.m_IndividualScheduleData[listDataIdx].Priority);
                        str = this.m_IndividualScheduleData[listDataIdx].StartTimeH + ":" + this.m_IndividualScheduleData[listDataIdx].StartTimeM + "&&&" +
                            this.m_IndividualScheduleData[listDataIdx].EndTimeH + ":" + this.m_IndividualScheduleData[listDataIdx].EndTimeM + "&&&" +
                                this.m_IndividualScheduleData[listDataIdx].Group + "&&&" + strPriorityVal;
                        if (!dicIndividualScheduleData.ContainsKey(strDate))
                        {
                            dicIndividualScheduleData.Add(strDate, new Dictionary<int, string>());
                        }

                        // seq counts saved entries, not grid rows. With weekly rows at grid rows 1
                        // and 3 and individual rows at 2 and 4, the individual ones are saved as 1
                        // and 2.
                        dicIndividualScheduleData[strDate].Add(seq, str);
                        seq++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Colours the six cells of one day in a weekly-grid row: editable colour when bNotErr is
        /// true, error colour otherwise. A cell already displaying the target colour is left as it
        /// is, so no new style is set for it.
        /// </summary>
        private void SetCallConfWeeklyScheduleBackColor(int row, int firstCellCol, bool bNotErr)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;
            int lastCellCol = firstCellCol + 6 - 1;
            try
            {
                CellRange cr;
                for (int i = firstCellCol; i <= lastCellCol; i++)
                {
                    cr = dtlGrid.GetCellRange(row, i);
                    if (bNotErr)
                    {
                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                    else
                    {
                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private int GetFirstCellColByDay(int dayOfWeek)
        {
            // Column 0 holds the sequence number and each day takes six columns, so Sunday (0)
            // starts at column 1 and Saturday (6) at column 37.
            return (dayOfWeek * 6) + 1;
        }

        private int GetDayOfWeekByCol(int col)
        {
            // Inverse of GetFirstCellColByDay for any column of a block: columns 19 to 24 all give
            // (col - 1) / 6 = 3.
            return (col - 1) / 6;
        }

        /// <summary>
        /// Returns the first weekly-grid data row, from row 2 on, whose column-0 sequence number
        /// equals seqNo, or -1 when none does.
        /// </summary>
        private int GetRowBySeqNo(int seqNo)
        {
            BaseGrid dtlGrid = this.m_CallConf.gdWeeklySchedule;
            int iRow = -1;
            try
            {
                for (int i = 2; i < dtlGrid.Rows.Count; i++)
                {
                    int iSeq = SSCommon.TryParseInt32(dtlGrid.GetData(i, 0));
                    if (iSeq == seqNo)
                    {
                        iRow = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return iRow;
        }

        /// <summary>
        /// Scrolls the display to the section named by strKey. The position is reset to the top
        /// first, so "CA" and unrecognised keys end at the top, and unrecognised keys are also
        /// written to the log. Each recognised key scrolls to the vertical position of its section
        /// control.
        /// </summary>
        public void SetControlFocus(string strKey)
        {
            try
            {
                this.AutoScrollPosition = new System.Drawing.Point(0, 0);
                switch (strKey)
                {
                    case "CA_CALLBTN_FUNC":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_CallBasic.Location.Y);
                        break;

                    case "CA_TOF_SENSOR_FUNC":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_TofSensor.Location.Y);
                        break;

                    case "CA_DP_CALL_DST":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_Call.Location.Y);
                        break;

                    case "CA_DP_CONTACT_GROUP01_VER3":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_DoorGroup.Location.Y);
                        break;

                    case "CA_RING_CONF_TONE":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_CallConf.Location.Y);
                        break;

                    case "CA_AUTO_ANSWER":
                        this.AutoScrollPosition = new System.Drawing.Point(0, this.m_CallAri.Location.Y);
                        break;

                    case "CA": // スクロールの位置を変えない
                        break;

                    default:
                        // error log
                        SSCommon.WriteLog("Error::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
