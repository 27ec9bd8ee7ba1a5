/*
 * Orders grid rows for sorting by comparing cell text from four time columns in turn, falling back
 * to the schedule type column only when all four match. Both rows are read from the grid that owns
 * the first row, so the two rows must belong to the same grid. Each tier returns as soon as it
 * finds a difference.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using System;
using System.Collections;

namespace SupportTool.Displays
{
    class OutputTerminalIndivScheduleSortCompare : System.Collections.IComparer
    {
        /// <summary>
        /// Fixed grid column indexes read by the comparison; they must match the grid's column
        /// layout.
        /// </summary>
        private const int COLUMN_SCHEDULE_TYPE = 1;
        private const int COLUMN_CORR_TIME_1 = 2;
        private const int COLUMN_CORR_TIME_2 = 3;
        private const int COLUMN_CORR_TIME_3 = 4;
        private const int COLUMN_CORR_TIME_4 = 5;

        int IComparer.Compare(Object x, Object y)
        {

            int sortResult = 0;

            // Both arguments must be Row objects, or the cast throws InvalidCastException.
            Row rowX = (Row)x;
            Row rowY = (Row)y;

            C1FlexGridBase grid = ((RowCol)rowX).Grid;

            //①?^刻  00:00
            string corrTime1X = SSCommon.TryParseString(grid.GetData(((RowCol)rowX).Index, COLUMN_CORR_TIME_1));
            string corrTime1Y = SSCommon.TryParseString(grid.GetData(((RowCol)rowY).Index, COLUMN_CORR_TIME_1));
            // The times are compared as text using the current culture, so zero-padded values of
            // the same width, such as "08:30" and "12:00", sort in time order.
            sortResult = corrTime1X.CompareTo(corrTime1Y);
            if (sortResult != 0)
            {
                return sortResult;
            }

            //②?^刻  00:01
            string corrTime2X = SSCommon.TryParseString(grid.GetData(((RowCol)rowX).Index, COLUMN_CORR_TIME_2));
            string corrTime2Y = SSCommon.TryParseString(grid.GetData(((RowCol)rowY).Index, COLUMN_CORR_TIME_2));
            sortResult = corrTime2X.CompareTo(corrTime2Y);
            if (sortResult != 0)
            {
                return sortResult;
            }

            //③?^刻  00:02
            string corrTime3X = SSCommon.TryParseString(grid.GetData(((RowCol)rowX).Index, COLUMN_CORR_TIME_3));
            string corrTime3Y = SSCommon.TryParseString(grid.GetData(((RowCol)rowY).Index, COLUMN_CORR_TIME_3));
            sortResult = corrTime3X.CompareTo(corrTime3Y);
            if (sortResult != 0)
            {
                return sortResult;
            }

            //④?^刻  00:03
            string corrTime4X = SSCommon.TryParseString(grid.GetData(((RowCol)rowX).Index, COLUMN_CORR_TIME_4));
            string corrTime4Y = SSCommon.TryParseString(grid.GetData(((RowCol)rowY).Index, COLUMN_CORR_TIME_4));
            sortResult = corrTime4X.CompareTo(corrTime4Y);
            if (sortResult != 0)
            {
                return sortResult;
            }

            //②¤?ó
            string scheTypeX = SSCommon.TryParseString(grid.GetData(((RowCol)rowX).Index, COLUMN_SCHEDULE_TYPE));
            string scheTypeY = SSCommon.TryParseString(grid.GetData(((RowCol)rowY).Index, COLUMN_SCHEDULE_TYPE));
            // Only an exact match with the localized weekly label counts as Weekly; any other
            // text, including an empty cell, is treated as Annual.
            SSConst.ScheduleType scheTypeValX = scheTypeX == SSConstLanguage.LanguageData.DtlCommonTxtWeekly ?
                SSConst.ScheduleType.Weekly : SSConst.ScheduleType.Annual;
            SSConst.ScheduleType scheTypeValY = scheTypeY == SSConstLanguage.LanguageData.DtlCommonTxtWeekly ?
                SSConst.ScheduleType.Weekly : SSConst.ScheduleType.Annual;
            // Subtracting the enum values gives zero when both rows have the same type, so rows
            // equal in all five columns compare as equal.
            return scheTypeValX - scheTypeValY;
        }
    }
}
