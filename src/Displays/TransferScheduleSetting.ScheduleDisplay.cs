namespace SupportTool.Displays
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Forms;

    public partial class TransferScheduleSetting : ChildDisplay
    {
        /// <summary>
        /// Hiển thị dữ liệu thời gian chuyển giao hàng tuần của một ngày (IX)
        /// </summary>
        /// <param name="dayOfWeek">Ngày trong tuần</param>
        /// <param name="strScheduleData">Dữ liệu hiển thị</param>
        private void DisplayWeeklyScheduleOneDataIx(int dayOfWeek, string strScheduleData)
        {
            // The IX layout keeps one schedule per day, so its times always go to row 2 and only
            // four columns per day are used: start hour, start minute, end hour, end minute.
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            List<string> list = null;

            try
            {
                // Tính toán hàng và cột nơi dữ liệu được hiển thị
                int row = 2;                           // Dòng thứ 3
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);   // Cột đầu tiên của ngày
                // Item 0 holds the start time and item 1 the end time. Each is split on ":" into
                // hour and minute, so "08:30" fills the hour cell with "08" and the minute cell
                // with "30".
                List<string> items = SSCommon.SubStringData(strScheduleData);   // Tách dữ liệu (bắt đầu, kết thúc)
                list = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 0), ":"); // Thời gian bắt đầu
                grid.SetData(row, firstCellColByDay, SSCommon.GetArrayItem(list, 0));   // Giờ
                grid.SetData(row, firstCellColByDay + 1, SSCommon.GetArrayItem(list, 1));   // Phút
                list = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 1), ":");    // Thời gian kết thúc
                grid.SetData(row, firstCellColByDay + 2, SSCommon.GetArrayItem(list, 0));   // Giờ
                grid.SetData(row, firstCellColByDay + 3, SSCommon.GetArrayItem(list, 1));   // Phút
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hiển thị dữ liệu thời gian chuyển giao hàng tuần (NewIX)
        /// </summary>
        /// <param name="datas">Dữ liệu của đầu cuối</param>
        private void DisplayWeeklyScheduleDataNewIx(TerminalDataList datas)
        {
            // Per-day column layout in the NewIX weekly grid, relative to the day's first column
            // F: F+1..F+10 are the ten transfer targets, F+12 is the retry target, and F+13..F+16
            // are the start hour, start minute, end hour and end minute. For example, F = 20 gives
            // targets in 21–30, retry in 32 and times in 33–36.
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            int firstCellColByDay = -1;
            int transferStartCol = -1;
            int timeStartCol = -1;

            try
            {
                // Xóa hiển thị trước (đầu cuối chuyển giao + đầu cuối chuyển giao lại + thời gian)
                grid.BeginUpdate();

                // If the grid is already built for this release type, only the data cells from row
                // 3 down are cleared, and the header rows and column editors are kept. On the
                // first display, or after switching between IX and NewIX, the grid is rebuilt
                // instead.
                if (this.m_ReleaseType == this.m_WeeklyScheduleGridMode)
                {
                    // Số thứ tự
                    grid.Clear(ClearFlags.Content, 3, 0, grid.Rows.Count - 1, 0);

                    for (int day = 0; day < 7; day++)
                    {
                        firstCellColByDay = this.GetFirstCellColByDay(day);
                        transferStartCol = firstCellColByDay + 1;

                        grid.Clear(ClearFlags.Content, 3, transferStartCol, grid.Rows.Count - 1, transferStartCol + 10 - 1);

                        grid.Clear(ClearFlags.Content, 3, firstCellColByDay + 12, grid.Rows.Count - 1, firstCellColByDay + 12);

                        timeStartCol = firstCellColByDay + 13;

                        grid.Clear(ClearFlags.Content, 3, firstCellColByDay + 13, grid.Rows.Count - 1, firstCellColByDay + 16);

                        // Clearing content leaves cell colours as they were, so the background of
                        // every cleared data cell is set again here.
                        for (int i = 3; i < grid.Rows.Count; i++)
                        {
                            // Đầu cuối chuyển giao
                            for (int k = transferStartCol; k < transferStartCol + 10; k++)
                            {
                                this.SetWeeklyScheduleGridBackColor(i, k, true);
                            }

                            // Đầu cuối chuyển giao lại và thời gian
                            this.SetWeeklyScheduleGridBackColor(i, firstCellColByDay + 12, true);
                            for (int m = timeStartCol; m < timeStartCol + 4; m++)
                            {
                                this.SetWeeklyScheduleGridBackColor(i, m, true);
                            }
                        }
                    }
                }
                else
                {
                    // Xóa toàn bộ lưới
                    grid.Clear();
                    // Merged ranges from the other layout would survive a plain Clear, so they are
                    // removed before the grid is re-initialized.
                    grid.MergedRanges.Clear();

                    // Lưu chế độ hiện tại
                    this.m_WeeklyScheduleGridMode = this.m_ReleaseType;

                    // Khởi tạo lưới lịch trình hàng tuần
                    this.m_Sche.InitializeWeeklyScheduleGridNewIx();

                    // Cài đặt combobox chỉnh sửa

                    // Giờ, phút
                    ComboBox editor = new ComboBox();
                    // One hour combo and one minute combo are shared by all seven days. Each
                    // serves both the start and the end column, and both raise the same change
                    // handler.
                    editor.Font = new Font(SSCommon.g_DefaultFont, 9F);
                    editor.DropDownStyle = ComboBoxStyle.DropDownList;
                    editor.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                    editor.SelectedIndexChanged += new EventHandler(this.Schedule_cmbWeekly_SelectedIndexChanged);

                    ComboBox minuteEditor = new ComboBox();
                    minuteEditor.Font = new Font(SSCommon.g_DefaultFont, 9F);
                    minuteEditor.DropDownStyle = ComboBoxStyle.DropDownList;
                    minuteEditor.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                    minuteEditor.SelectedIndexChanged += new EventHandler(this.Schedule_cmbWeekly_SelectedIndexChanged);

                    // Thiết lập cho mỗi ngày trong tuần
                    for (int day = 0; day < 7; day++)
                    {
                        firstCellColByDay = this.GetFirstCellColByDay(day);

                        // Giờ bắt đầu
                        grid.Cols[firstCellColByDay + 13].Editor = editor;

                        // Phút bắt đầu
                        grid.Cols[firstCellColByDay + 14].Editor = minuteEditor;

                        // Giờ kết thúc
                        grid.Cols[firstCellColByDay + 15].Editor = editor;

                        // Phút kết thúc
                        grid.Cols[firstCellColByDay + 16].Editor = minuteEditor;
                    }
                }

                // Số thứ tự hàng

                int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);   // Số chữ số tối đa

                // The sequence number written in column 0 is read back later as the key into
                // m_WeekTransTerm. Row 3 gets 1, row 14 gets 12, zero-filled to the width returned
                // for 12.
                for (int rowIndex = 3; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    grid.SetData(rowIndex, 0, SSCommon.ZeroFillFormat((rowIndex - 3) + 1, maximumNumberOfDisplayDigits));
                }

                // Hiển thị dữ liệu hàng tuần
                Dictionary<int, Dictionary<int, string>> dictionary = datas.TransferWeeklySched;
                // Entries are placed by sequence number, not by the order they come in. Entries
                // whose sequence number has no row are skipped inside the called method.
                foreach (int dayOfWeek in dictionary.Keys)
                {
                    foreach (int seqNo in dictionary[dayOfWeek].Keys)
                    {
                        this.DisplayWeeklyScheduleOneDataNewIx(seqNo, dayOfWeek, dictionary[dayOfWeek][seqNo]);
                    }
                }

                // Bỏ chọn
                grid.Row = -1;
                grid.Col = -1;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // EndUpdate runs in finally so that repainting resumes even when filling the grid
                // throws.
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// Hiển thị dữ liệu thời gian chuyển giao hàng tuần của một mục (NewIX)
        /// </summary>
        /// <param name="seqNo">Số thứ tự</param>
        /// <param name="dayOfWeek">Ngày trong tuần</param>
        /// <param name="strData">Dữ liệu hiển thị</param>
        private void DisplayWeeklyScheduleOneDataNewIx(int seqNo, int dayOfWeek, string strData)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            string termNo = string.Empty;
            List<string> list = null;
            int col = 0;

            try
            {
                int row = this.GetRowBySeqNo(seqNo);         // Hàng theo số thứ tự
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);   // Cột đầu tiên của ngày
                // An unknown sequence number returns before anything is written, so
                // m_WeekTransTerm is left untouched for it.
                if (0 > row)
                {
                    return;
                }

                // Số đầu cuối chuyển giao
                List<string> items = SSCommon.SubStringData(strData);
                for (int k = 0; k < 10; k++)
                {
                    col = firstCellColByDay + 1 + k;
                    termNo = SSCommon.GetArrayItem(items, 2 + k);
                    grid.SetData(row, col, termNo);

                    // Lưu số đầu cuối chuyển giao vào bộ nhớ
                    this.m_WeekTransTerm[dayOfWeek][seqNo].Add(termNo);
                }

                // Số đầu cuối chuyển giao lại
                grid.SetData(row, firstCellColByDay + 12, SSCommon.GetArrayItem(items, 12));

                // Thời gian bắt đầu
                list = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 0), ":");
                grid.SetData(row, firstCellColByDay + 13, SSCommon.GetArrayItem(list, 0));  // Giờ
                grid.SetData(row, firstCellColByDay + 14, SSCommon.GetArrayItem(list, 1));  // Phút

                // Thời gian kết thúc
                list = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 1), ":");
                grid.SetData(row, firstCellColByDay + 15, SSCommon.GetArrayItem(list, 0));  // Giờ
                grid.SetData(row, firstCellColByDay + 16, SSCommon.GetArrayItem(list, 1));  // Phút
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lấy dữ liệu lịch trình theo ngày của ngày chỉ định
        /// </summary>
        /// <param name="datas">Dữ liệu của đầu cuối</param>
        /// <param name="scheduleDate">Ngày hiển thị</param>
        /// <param name="listIndivScheduleData">Danh sách lịch trình theo ngày (giá trị trả về)</param>
        private void GetIndividualScheduleData(TerminalDataList datas, DateTime scheduleDate, ref List<ScheduleData> listIndivScheduleData)
        {
            ScheduleData data = null;
            string item = string.Empty;

            try
            {
                // Xóa danh sách trước
                listIndivScheduleData.Clear();

                // Chuỗi ngày 「yyyy/MM/dd」
                string dateString = SSCommon.GetDateString(scheduleDate);
                if (!datas.TransferIndividualSched.ContainsKey(dateString))
                {
                    return;
                }

                // Danh sách số đầu cuối chuyển giao
                List<string> collection = new List<string>();

                foreach (int num in datas.TransferIndividualSched[dateString].Keys)
                {
                    List<string> items = SSCommon.SubStringData(datas.TransferIndividualSched[dateString][num]);

                    // Số đầu cuối chuyển giao
                    collection = new List<string>();
                    // Empty target slots are dropped, so the list is packed. Targets in slots 1
                    // and 3 become positions 0 and 1 and later show in day-grid columns 2 and 3.
                    for (int k = 0; k < 10; k++)
                    {
                        item = SSCommon.GetArrayItem(items, 2 + k);
                        if (!string.IsNullOrEmpty(item))    // Chỉ khi có giá trị
                        {
                            collection.Add(item);
                        }
                    }

                    // Thời gian bắt đầu
                    List<string> startTime = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 0), ":");

                    // Thời gian kết thúc
                    List<string> endTime = SSCommon.SubStringData(SSCommon.GetArrayItem(items, 1), ":");

                    data = new ScheduleData();

                    // Thời gian bắt đầu (giờ)
                    data.StartTimeH = SSCommon.GetArrayItem(startTime, 0);

                    // Thời gian bắt đầu (phút)
                    data.StartTimeM = SSCommon.GetArrayItem(startTime, 1);

                    // Thời gian kết thúc (giờ)
                    data.EndTimeH = SSCommon.GetArrayItem(endTime, 0);

                    // Thời gian kết thúc (phút)
                    data.EndTimeM = SSCommon.GetArrayItem(endTime, 1);

                    // Số đầu cuối chuyển giao
                    data.TransTermNoArray = collection;

                    // Số đầu cuối chuyển giao lại
                    data.ReTransTermNo = SSCommon.GetArrayItem(items, 12);

                    // The position in this list becomes the row's user data in the day grid.
                    // Deletes rely on that index after sorting.
                    listIndivScheduleData.Add(data);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hiển thị dữ liệu hàng tuần và dữ liệu theo ngày của ngày chỉ định lên lưới lịch trình theo ngày
        /// </summary>
        /// <param name="indivScheduleDate">Ngày hiển thị</param>
        /// <param name="listIndivScheduleData">Danh sách lịch trình theo ngày</param>
        /// <param name="bClearSelection">Có bỏ chọn hay không</param>
        private void DisplayIndividualScheduleData(DateTime indivScheduleDate, List<ScheduleData> listIndivScheduleData, bool bClearSelection)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            BaseGrid grid2 = this.m_Sche.gdIndividualSchedule;
            bool hasWeeklyData = false;
            bool hasIndividualData = false;
            int seqNo = 0;

            try
            {
                grid2.BeginUpdate();

                // Lưu trạng thái chọn
                CellRange range;
                int dayOfWeek = (int)indivScheduleDate.DayOfWeek;
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);
                int row = grid2.Row;
                int col = grid2.Col;
                int rowSel = grid2.RowSel;
                int colSel = grid2.ColSel;

                // Xóa lưới
                grid2.Clear(ClearFlags.Content | ClearFlags.UserData, 2, 0, grid2.Rows.Count - 1, grid2.Cols.Count - 1);
                // Row 2 is the first data row of the day grid. This counter is the next free row
                // and, after both loops, marks the end of the filled rows.
                this.m_IndivScheduleGridNextRow = 2;

                // One instance is reused for every weekly row. Each row's values are written to
                // the grid before the next row overwrites them. In the IX case the retry target is
                // never set, so it stays at its initial value.
                ScheduleData scheduleData = new ScheduleData();

                // Dữ liệu hàng tuần của ngày đó
                for (int i = (grid.Rows.Fixed + grid.Rows.Frozen); i < grid.Rows.Count; i++)
                {
                    // Số thứ tự
                    seqNo = SSCommon.TryParseInt32(grid.GetData(i, 0));

                    switch (this.m_ReleaseType)
                    {
                        case "IX":
                            // Giờ bắt đầu
                            scheduleData.StartTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 0));

                            // Phút bắt đầu
                            scheduleData.StartTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 1));

                            // Giờ kết thúc
                            scheduleData.EndTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 2));

                            // Phút kết thúc
                            scheduleData.EndTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 3));
                            break;

                        case "NewIX":
                            // Giờ bắt đầu
                            scheduleData.StartTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 13));

                            // Phút bắt đầu
                            scheduleData.StartTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 14));

                            // Giờ kết thúc
                            scheduleData.EndTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 15));

                            // Phút kết thúc
                            scheduleData.EndTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 16));

                            // Số đầu cuối chuyển giao lại
                            scheduleData.ReTransTermNo = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 12));
                            break;
                    }

                    // Số đầu cuối chuyển giao
                    scheduleData.TransTermNoArray = this.m_WeekTransTerm[dayOfWeek][seqNo];


                    // A weekly row counts as a schedule if any time part, any transfer target or
                    // the retry target is non-empty. Fully empty rows are not copied.
                    if (!string.IsNullOrEmpty(scheduleData.StartTimeH) || !string.IsNullOrEmpty(scheduleData.StartTimeM) ||
                        !string.IsNullOrEmpty(scheduleData.EndTimeH) || !string.IsNullOrEmpty(scheduleData.EndTimeM) ||
                        (0 < scheduleData.TransTermNoArray.Count) || !string.IsNullOrEmpty(scheduleData.ReTransTermNo))
                    {

                        // Thêm dữ liệu hàng tuần
                        this.AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Weekly, scheduleData, -1);
                        this.m_IndivScheduleGridNextRow++;

                        // Có dữ liệu hàng tuần
                        hasWeeklyData = true;
                    }
                }

                // Thêm dữ liệu theo ngày
                for (int j = 0; j < listIndivScheduleData.Count; j++)
                {
                    // Per-date rows carry their list index j so the entry can still be found after
                    // the sort below moves rows.
                    this.AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Individual, listIndivScheduleData[j], j);
                    this.m_IndivScheduleGridNextRow++;

                    // Có dữ liệu theo ngày
                    hasIndividualData = true;
                }

                // Màu nền cột nút xóa của các hàng trống

                for (int k = this.m_IndivScheduleGridNextRow; k < grid2.Rows.Count; k++)
                {
                    // Rows below the filled ones get the non-editable colour in the delete-button
                    // column.
                    range = grid2.GetCellRange(k, 17);
                    range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // Sắp xếp các hàng dữ liệu
                grid2.Sort(2, (m_IndivScheduleGridNextRow - 2), new TransScheduleIndivScheduleSortCompare());

                // Số thứ tự hàng
                int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(24);   // Số chữ số tối đa

                // Numbering runs after the sort so that the numbers follow the sorted order. Row 2
                // gets 1, zero-filled to the width returned for 24.
                for (int k = 2; k < grid2.Rows.Count; k++)
                {
                    grid2.SetData(k, 0, SSCommon.ZeroFillFormat((k - 2) + 1, maximumNumberOfDisplayDigits));
                }

                // Trạng thái chọn
                if (bClearSelection)
                {
                    grid2.Row = -1;
                    grid2.Col = -1;
                }
                else
                {
                    // The selection is restored by position only, so after the sort it may sit on
                    // a different entry than before.
                    grid2.Row = row;
                    grid2.Col = col;
                    grid2.RowSel = rowSel;
                    grid2.ColSel = colSel;
                }


                // Đánh dấu ngày trong tuần có dữ liệu hàng tuần trên lịch
                if (hasWeeklyData)
                {
                    // m_WeekList holds each day of week at most once. The day is added only if
                    // absent, and the calendar is redrawn only when the list changes.
                    int index = 0;
                    for (index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if (this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == indivScheduleDate.DayOfWeek)
                        {
                            break;
                        }
                    }

                    if (index == this.m_Sche.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_Sche.cldIndividualSchedule.m_WeekList.Add(indivScheduleDate.DayOfWeek);

                        // Vẽ lại lịch
                        this.m_Sche.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // Only the first match is removed, which is enough because the add path never
                    // stores a duplicate.
                    for (int index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if (this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == indivScheduleDate.DayOfWeek)
                        {
                            this.m_Sche.cldIndividualSchedule.m_WeekList.RemoveAt(index);

                            // Vẽ lại lịch
                            this.m_Sche.cldIndividualSchedule.Invalidate();

                            break;
                        }
                    }
                }

                // Đánh dấu ngày có dữ liệu theo ngày trên lịch
                if (hasIndividualData)
                {
                    int index = 0;
                    for (index = 0; index < this.m_Sche.cldIndividualSchedule.m_IndiList.Count; index++)
                    {
                        // DateTime == compares the full value, time of day included. A date with a
                        // different time part is treated as a new entry.
                        if (this.m_Sche.cldIndividualSchedule.m_IndiList.ElementAt<DateTime>(index) == indivScheduleDate)
                        {
                            // Ngày đã có
                            break;
                        }
                    }
                    if (index == this.m_Sche.cldIndividualSchedule.m_IndiList.Count)
                    {
                        this.m_Sche.cldIndividualSchedule.m_IndiList.Add(indivScheduleDate);

                        // Vẽ lại lịch
                        this.m_Sche.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    for (int index = 0; index < this.m_Sche.cldIndividualSchedule.m_IndiList.Count; index++)
                    {
                        if (this.m_Sche.cldIndividualSchedule.m_IndiList.ElementAt<DateTime>(index) == indivScheduleDate)
                        {
                            // Ngày không còn dữ liệu
                            this.m_Sche.cldIndividualSchedule.m_IndiList.RemoveAt(index);

                            // Vẽ lại lịch
                            this.m_Sche.cldIndividualSchedule.Invalidate();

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
                grid2.EndUpdate();
            }
        }

        /// <summary>
        /// Cập nhật đánh dấu ngày trong tuần có dữ liệu hàng tuần trên lịch (IX)
        /// </summary>
        /// <param name="dayOfWeek">Ngày trong tuần</param>
        /// <param name="listIndivScheduleData">Danh sách lịch trình theo ngày</param>
        private void UpdateWeekCalendarIx(int dayOfWeek, List<ScheduleData> listIndivScheduleData)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            bool hasWeeklyData = false;
            int seqNo = 0;
            try
            {
                // Cột đầu tiên của ngày
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);
                // One instance is reused for every row. Only the emptiness test reads it.
                ScheduleData scheduleData = new ScheduleData();

                // Các hàng dữ liệu (bỏ qua hàng cố định)
                for (int i = (grid.Rows.Fixed + grid.Rows.Frozen); i < grid.Rows.Count; i++)
                {
                    // Số thứ tự
                    seqNo = SSCommon.TryParseInt32(grid.GetData(i, 0));

                    // Giờ, phút bắt đầu
                    scheduleData.StartTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 0));
                    scheduleData.StartTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 1));

                    // Giờ kết thúc
                    scheduleData.EndTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 2));

                    // Phút kết thúc
                    scheduleData.EndTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 3));

                    // Số đầu cuối chuyển giao
                    scheduleData.TransTermNoArray = this.m_WeekTransTerm[dayOfWeek][seqNo];

                    if (!string.IsNullOrEmpty(scheduleData.StartTimeH) || !string.IsNullOrEmpty(scheduleData.StartTimeM) ||
                        !string.IsNullOrEmpty(scheduleData.EndTimeH) || !string.IsNullOrEmpty(scheduleData.EndTimeM) ||
                        (0 < scheduleData.TransTermNoArray.Count))
                    {

                        // Có dữ liệu hàng tuần
                        hasWeeklyData = true;
                    }
                }

                // Đánh dấu ngày trong tuần trên lịch
                if (hasWeeklyData)
                {
                    // The day is added only if absent, and the calendar is redrawn only when the
                    // list changes.
                    int index = 0;
                    for (index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if ((int)this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == dayOfWeek)
                        {
                            break;
                        }
                    }

                    if (index == this.m_Sche.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_Sche.cldIndividualSchedule.m_WeekList.Add((DayOfWeek)dayOfWeek);

                        // Vẽ lại lịch
                        this.m_Sche.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // Only the first match is removed. The add path never stores a duplicate.
                    for (int index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if ((int)this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == dayOfWeek)
                        {
                            this.m_Sche.cldIndividualSchedule.m_WeekList.RemoveAt(index);

                            // Vẽ lại lịch
                            this.m_Sche.cldIndividualSchedule.Invalidate();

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
        /// Cập nhật đánh dấu ngày trong tuần có dữ liệu hàng tuần trên lịch (NewIX, gồm cả đầu cuối chuyển giao lại)
        /// </summary>
        /// <param name="dayOfWeek">Ngày trong tuần</param>
        /// <param name="listIndivScheduleData">Danh sách lịch trình theo ngày</param>
        private void UpdateWeekCalendarNewIx(int dayOfWeek, List<ScheduleData> listIndivScheduleData)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            bool hasWeeklyData = false;
            int seqNo = 0;

            try
            {
                // Cột đầu tiên của ngày
                int firstCellColByDay = this.GetFirstCellColByDay(dayOfWeek);
                ScheduleData scheduleData = new ScheduleData();

                // Các hàng dữ liệu (bỏ qua hàng cố định)
                for (int i = (grid.Rows.Fixed + grid.Rows.Frozen); i < grid.Rows.Count; i++)
                {
                    // Số thứ tự
                    seqNo = SSCommon.TryParseInt32(grid.GetData(i, 0));

                    // Giờ, phút bắt đầu
                    scheduleData.StartTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 13));
                    scheduleData.StartTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 14));

                    // Giờ kết thúc
                    scheduleData.EndTimeH = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 15));

                    // Phút kết thúc
                    scheduleData.EndTimeM = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 16));

                    // Số đầu cuối chuyển giao
                    scheduleData.TransTermNoArray = this.m_WeekTransTerm[dayOfWeek][seqNo];

                    // Số đầu cuối chuyển giao lại
                    scheduleData.ReTransTermNo = SSCommon.TryParseString(grid.GetData(i, firstCellColByDay + 12));

                    // This test is the same as in DisplayIndividualScheduleData, so the calendar
                    // mark agrees with what the day grid shows for this day.
                    if (!string.IsNullOrEmpty(scheduleData.StartTimeH) || !string.IsNullOrEmpty(scheduleData.StartTimeM) ||
                        !string.IsNullOrEmpty(scheduleData.EndTimeH) || !string.IsNullOrEmpty(scheduleData.EndTimeM) ||
                        (0 < scheduleData.TransTermNoArray.Count) || !string.IsNullOrEmpty(scheduleData.ReTransTermNo))
                    {

                        // Có dữ liệu hàng tuần
                        hasWeeklyData = true;
                    }
                }

                // Đánh dấu ngày trong tuần trên lịch
                if (hasWeeklyData)
                {
                    int index = 0;
                    for (index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if ((int)this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == dayOfWeek)
                        {
                            break;
                        }
                    }

                    if (index == this.m_Sche.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_Sche.cldIndividualSchedule.m_WeekList.Add((DayOfWeek)dayOfWeek);

                        // Vẽ lại lịch
                        this.m_Sche.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    for (int index = 0; index < this.m_Sche.cldIndividualSchedule.m_WeekList.Count; index++)
                    {
                        if ((int)this.m_Sche.cldIndividualSchedule.m_WeekList.ElementAt<DayOfWeek>(index) == dayOfWeek)
                        {
                            this.m_Sche.cldIndividualSchedule.m_WeekList.RemoveAt(index);

                            // Vẽ lại lịch
                            this.m_Sche.cldIndividualSchedule.Invalidate();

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
        /// Thêm một hàng dữ liệu vào lưới lịch trình theo ngày
        /// </summary>
        /// <param name="row">Hàng thêm</param>
        /// <param name="type">Loại lịch trình</param>
        /// <param name="scheduleData">Dữ liệu thiết lập</param>
        /// <param name="indivScheduleIdx">Chỉ số trong danh sách lịch trình theo ngày (chỉ dùng cho loại theo ngày)</param>
        private void AddIndividualScheduleGridData(int row, SSConst.ScheduleType type, ScheduleData scheduleData, int indivScheduleIdx)
        {
            BaseGrid grid = this.m_Sche.gdIndividualSchedule;
            string typeText = string.Empty;

            try
            {
                // Column 17 holds the delete button. Its colour marks whether the row can be
                // deleted.
                CellRange range = grid.GetCellRange(row, 17);

                // Loại lịch trình
                switch (type)
                {

                    case SSConst.ScheduleType.Weekly:
                        // Hàng tuần
                        typeText = SSConstLanguage.LanguageData.DtlCommonTxtWeekly;
                        // Weekly rows are shown read-only here and get no delete button. They are
                        // edited in the weekly grid.
                        range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;

                    case SSConst.ScheduleType.Individual:
                        // Theo ngày
                        typeText = SSConstLanguage.LanguageData.DtlCommonTxtIndividual;
                        range.StyleNew.BackColor = SSConst.m_ColorEditable;
                        // Only per-date rows get a delete button, and they get the editable
                        // colour.
                        grid.AddDelBtn(row, "SCTRI_DEL");
                        break;

                    default:
                        typeText = string.Empty;
                        range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                }
                // Loại
                grid.SetData(row, 1, typeText);

                // Giờ bắt đầu
                grid.SetData(row, 13, scheduleData.StartTimeH);

                // Phút bắt đầu
                grid.SetData(row, 14, scheduleData.StartTimeM);

                // Giờ kết thúc
                grid.SetData(row, 15, scheduleData.EndTimeH);

                // Phút kết thúc
                grid.SetData(row, 16, scheduleData.EndTimeM);

                // Số đầu cuối chuyển giao lại
                grid.SetData(row, 12, scheduleData.ReTransTermNo);

                // Targets go from column 2 onward in list order, so packed lists leave no gaps.
                // The loop bound is the list count, not a fixed ten.
                for (int i = 0; i < scheduleData.TransTermNoArray.Count; i++)
                {
                    // Số đầu cuối chuyển giao
                    grid.SetData(row, 2 + i, SSCommon.TryParseString(scheduleData.TransTermNoArray[i]));
                }

                // -1 marks a row that does not belong to the per-date list. Per-date rows store
                // their list index so the link survives sorting.
                int userData = -1;
                if (SSConst.ScheduleType.Individual == type)
                {
                    // Chỉ số lịch trình theo ngày
                    userData = indivScheduleIdx;
                }

                grid.SetUserData(row, INDIV_COL_LIST_INDEX, userData);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
