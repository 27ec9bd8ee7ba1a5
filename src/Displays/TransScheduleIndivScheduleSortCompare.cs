/*
 * Sorts rows of a C1FlexGrid by comparing their cells column by column: weekdays first, then hour,
 * minute and second, and finally schedule type. Each step returns as soon as the two rows differ,
 * so later columns only break ties. Compare expects both arguments to be Row objects.
 */
using C1.Win.C1FlexGrid;
using System;
using SupportTool.Commons;
using System.Collections;
using System.Linq;

namespace SupportTool.Displays
{
    class TransScheduleIndivScheduleSortCompare : IComparer
    {
        /// <summary>転送スケジュール一覧の比較列（開始時・分、終了時・分、種別）</summary>
        private static class SSConstHomeAutomation
        {
            internal static class TransSchedule
            {
                internal static class HomeAuto
                {
                    /// <summary>
                    /// Grid column indexes. The members after fgWeekdays count on from 13, so
                    /// fgHour is 14, fgMinute is 15 and fgSecond is 16.
                    /// </summary>
                    internal enum TransScheduleIndivScheduleMaster { fgScheduleType = 1, fgWeekdays = 13, fgHour, fgMinute, fgSecond }
                }
            }
        }

        int IComparer.Compare(object x, object y)
        {
            int retValue = 0;

            // An argument that is not a Row throws InvalidCastException here.
            var tmpRowCol_X = (Row)x;
            var tmpRowCol_Y = (Row)y;

            // Both rows are read through x's grid, so y's Index is taken as a row of that same
            // grid.
            var gridX = tmpRowCol_X.Grid;
            var tmpData_X = SSCommon.TryParseString(gridX.GetData(tmpRowCol_X.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgWeekdays));
            var tmpData_Y = SSCommon.TryParseString(gridX.GetData(tmpRowCol_Y.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgWeekdays));
            // Each key is ordered by the CompareTo of the value that TryParseString returns.
            retValue = tmpData_X.CompareTo(tmpData_Y);

            if (retValue != 0) { return retValue; }

            tmpData_X = SSCommon.TryParseString(gridX.GetData(tmpRowCol_X.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgHour));
            tmpData_Y = SSCommon.TryParseString(gridX.GetData(tmpRowCol_Y.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgHour));
            retValue = tmpData_X.CompareTo(tmpData_Y);

            if (retValue != 0) { return retValue; }

            tmpData_X = SSCommon.TryParseString(gridX.GetData(tmpRowCol_X.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgMinute));
            tmpData_Y = SSCommon.TryParseString(gridX.GetData(tmpRowCol_Y.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgMinute));
            retValue = tmpData_X.CompareTo(tmpData_Y);

            if (retValue != 0) { return retValue; }

            tmpData_X = SSCommon.TryParseString(gridX.GetData(tmpRowCol_X.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgSecond));
            tmpData_Y = SSCommon.TryParseString(gridX.GetData(tmpRowCol_Y.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgSecond));
            retValue = tmpData_X.CompareTo(tmpData_Y);

            if (retValue != 0) { return retValue; }


            // Schedule type is the last key and is reached only when weekday, hour, minute and
            // second all compare equal.
            tmpData_X = SSCommon.TryParseString(gridX.GetData(tmpRowCol_X.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgScheduleType));
            tmpData_Y = SSCommon.TryParseString(gridX.GetData(tmpRowCol_Y.Index, (int)SSConstHomeAutomation.TransSchedule.HomeAuto.TransScheduleIndivScheduleMaster.fgScheduleType));

            // 文字列等では判定できない。
            int tmpValue_X = (SSConstLanguage.LanguageData.DtlCommonTxtWeekly == tmpData_X ? (int)SSConst.ScheduleType.Weekly : (int)SSConst.ScheduleType.Date);
            int tmpValue_Y = (SSConstLanguage.LanguageData.DtlCommonTxtWeekly == tmpData_Y ? (int)SSConst.ScheduleType.Weekly : (int)SSConst.ScheduleType.Date);
            // Only a cell equal to the weekly label counts as Weekly. Any other text, including
            // empty, counts as Date. The result is the difference of the two enum values, so equal
            // types give 0.
            retValue = tmpValue_X - tmpValue_Y;

            // Rows equal on all five columns return 0, which leaves their relative order to the
            // sort.
            return retValue;
        }
    }
}
