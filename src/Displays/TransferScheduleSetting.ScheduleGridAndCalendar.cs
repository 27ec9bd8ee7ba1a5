/*
 * Reads, refreshes and checks the transfer destinations in the weekly schedule grid and rebuilds
 * the calendar's marked dates from terminal data. Each weekday is a block of columns:
 * GetFirstCellColByDay gives its first column, the ten after it hold destinations and the one
 * twelve after it holds the re-transfer station. RefreshWeeklyScheduleGridData copies the ten
 * cells into m_WeekTransTerm per day and sequence number through GetWeeklyScheduleGridData, while
 * CheckTransTermNo checks them row by row.
 */
namespace SupportTool.Displays
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;

    public partial class TransferScheduleSetting : SupportTool.Forms.ChildDisplay
    {
        /// <summary>
        /// 週間スケジュールの転送先端末(1～10列目)を取得します。空欄は含めません。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="firstCellCol">曜日の先頭列</param>
        /// <returns>転送先端末番号のリスト(列順)</returns>
        private List<string> GetWeeklyScheduleGridData(int row, int firstCellCol)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            List<string> list = new List<string>();
            // Reads the ten columns after the day's first column; with firstCellCol 3 that is
            // columns 4 to 13. Blank cells are dropped, so cells blank, 12, blank, 15 give [12,
            // 15] and the column positions are lost.
            for (int col = firstCellCol + 1; col < firstCellCol + 1 + 10; col++)
            {
                string termNo = SSCommon.TryParseString(grid.GetData(row, col));
                if (!string.IsNullOrEmpty(termNo))
                {
                    list.Add(termNo);
                }
            }
            return list;
        }

        /// <summary>
        /// 週間スケジュールのグリッド内容から曜日・連番ごとの転送先端末情報を作り直します(NewIX)。
        /// </summary>
        /// <param name="grid">週間スケジュールのグリッド</param>
        private void RefreshWeeklyScheduleGridData(BaseGrid grid)
        {
            try
            {
                // Outside "NewIX" mode nothing is read and m_WeekTransTerm stays as it was.
                if ("NewIX" != this.m_WeeklyScheduleGridMode)
                {
                    return;
                }
                for (int day = 0; day < 7; day++)
                {
                    int firstCellCol = this.GetFirstCellColByDay(day);
                    for (int row = grid.Rows.Fixed + grid.Rows.Frozen; row < grid.Rows.Count; row++)
                    {
                        int seqNo = SSCommon.TryParseInt32(grid.GetData(row, 0));
                        // Only sequence numbers (column 0) already in the day's dictionary are
                        // overwritten; a row with no matching entry adds nothing, and entries with
                        // no row keep their old list.
                        if (this.m_WeekTransTerm[day].ContainsKey(seqNo))
                        {
                            this.m_WeekTransTerm[day][seqNo] = this.GetWeeklyScheduleGridData(row, firstCellCol);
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
        /// 週間スケジュール1行分の転送先端末(1～10列目)をチェックします(NewIX)。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="dayOfWeek">曜日</param>
        /// <param name="errCol">エラーとなった列(曜日の先頭列からの位置)</param>
        /// <param name="strAddMsg">追加のエラーメッセージ</param>
        /// <returns>TRUE：OK、FALSE：NG</returns>
        private bool CheckTransTermNo(int row, int dayOfWeek, ref int errCol, ref string strAddMsg)
        {
            BaseGrid grid = this.m_Sche.gdWeeklySchedule;
            ErrChkCommon errChk = new ErrChkCommon();
            List<string> checkedTermNos = new List<string>();
            strAddMsg = string.Empty;
            try
            {
                int firstCellCol = this.GetFirstCellColByDay(dayOfWeek);
                // The destinations take the same station-number format as the day's re-transfer cell.
                string keyName = this.GetEditableTerminalNoCellKeyName(firstCellCol + 12);
                // errCol is set to each non-blank cell's offset before its checks, so on failure
                // it names that cell (1 to 10); on success it holds the last non-blank offset, or
                // the caller's value if the row is blank, which also passes.
                for (int offset = 1; offset <= 10; offset++)
                {
                    string termNo = SSCommon.TryParseString(grid.GetData(row, firstCellCol + offset));
                    if (string.IsNullOrEmpty(termNo))
                    {
                        continue;
                    }
                    errCol = offset;

                    // 入力値・重複
                    if (!errChk.IsInputItem(keyName, termNo, false) || checkedTermNos.Contains(termNo))
                    {
                        // A format failure and a repeat of an earlier number in the row both
                        // return with strAddMsg still empty, unlike the checks below.
                        return false;
                    }
                    // 機器未登録
                    if (!MainDataList.TerminalBaseList.ContainsKey(termNo) && !MainDataList.IPTerminalList.ContainsKey(termNo))
                    {
                        strAddMsg = MessageCommon.MsgWarTermNotExistTerm;
                        return false;
                    }
                    // 自局
                    if (termNo == SSCommon.g_TerminalNumber)
                    {
                        strAddMsg = MessageCommon.MsgWarTermOwnTerm;
                        return false;
                    }
                    // 登録できない端末種別
                    if (!this.CanRegisterDeviceType(termNo))
                    {
                        strAddMsg = MessageCommon.MsgWarTermNotSupportType;
                        return false;
                    }
                    // アドレス帳未登録
                    if (!MainDataList.TerminalList.AddressBook.ContainsKey(termNo))
                    {
                        // Built in two steps: the bracketed destination label fills [strReplace1],
                        // and the address book caption's Code2 fills [strReplace2].
                        strAddMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.DlgGridTransDstTerm + SSConstLanguage.LanguageData.CmnBracketsClose;
                        strAddMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strAddMsg).Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                        return false;
                    }
                    // IPアドレス未登録
                    if (!errChk.IsRegisteredIpAddress(termNo))
                    {
                        strAddMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", termNo);
                        return false;
                    }
                    // Only numbers that passed every check are remembered, so with 12 at offsets 1
                    // and 4 the row fails at offset 4 as a duplicate.
                    checkedTermNos.Add(termNo);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// 個別カレンダー情報設定入力時 時間コンボボックスのデフォルトSelectedIndex
        /// </summary>
        private void SetIndCmbSelectedIndex()
        {
            try
            {
                // 未選択のものだけ先頭(00)にする
                if (this.m_Sche.cmbIndStartHour.SelectedIndex == -1)
                {
                    this.m_Sche.cmbIndStartHour.SelectedIndex = 0;
                }
                if (this.m_Sche.cmbIndStartMinute.SelectedIndex == -1)
                {
                    this.m_Sche.cmbIndStartMinute.SelectedIndex = 0;
                }
                if (this.m_Sche.cmbIndEndHour.SelectedIndex == -1)
                {
                    this.m_Sche.cmbIndEndHour.SelectedIndex = 0;
                }
                if (this.m_Sche.cmbIndEndMinute.SelectedIndex == -1)
                {
                    this.m_Sche.cmbIndEndMinute.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The error is shown here and still rethrown, so the caller also sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 転送スケジュールのカレンダー更新
        /// </summary>
        /// <param name="datas">端末データ</param>
        public void UpdateCalendar(TerminalDataList datas)
        {
            try
            {
                // Both lists are cleared first, so calling this again replaces the marks instead
                // of adding to them.
                this.m_Sche.cldIndividualSchedule.m_IndiList.Clear();
                this.m_Sche.cldIndividualSchedule.m_WeekList.Clear();

                // 個別スケジュールの日付(yyyy/MM/dd)
                foreach (string key in datas.TransferIndividualSched.Keys)
                {
                    // Each key splits on "/" into year, month and day; a key with fewer than three
                    // parts makes buf[2] throw, and values DateTime rejects throw too, both
                    // reaching the caller.
                    List<string> buf = SSCommon.SubStringData(key, "/");
                    this.m_Sche.cldIndividualSchedule.m_IndiList.Add(new DateTime(
                        SSCommon.TryParseInt32(buf[0]), SSCommon.TryParseInt32(buf[1]), SSCommon.TryParseInt32(buf[2])));
                }

                // 週間スケジュールの曜日(0:日曜～6:土曜)、登録件数分
                foreach (int day in datas.TransferWeeklySched.Keys)
                {
                    // Keys outside 0 to 6 are skipped, since only those cast to a DayOfWeek from
                    // Sunday to Saturday.
                    if (day < 0 || 6 < day)
                    {
                        continue;
                    }
                    // One entry is added per sequence number, so a day with three weekly entries
                    // appears three times in m_WeekList and a day with none is absent.
                    foreach (int seqNo in datas.TransferWeeklySched[day].Keys)
                    {
                        this.m_Sche.cldIndividualSchedule.m_WeekList.Add((DayOfWeek)day);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
