/*
 * Orders FlexGrid rows for a custom sort by comparing cells column by column and returning the
 * first nonzero result. Columns 2 to 6 are compared as text, column 7 by its key in
 * ComboBoxItems.Priority4, and column 1 last, as a schedule type. The comparer reads cells through
 * each row's own Grid, so both rows must belong to the same grid.
 */
using System;
using System.Collections;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays {
    class CallConfIndivScheduleSortCompare : IComparer {
        int IComparer.Compare(Object x, Object y) {
            var returnValue = 0;
            // The casts throw if the sort passes anything other than C1FlexGrid Row objects.
            var rowX = (Row)x;
            var rowY = (Row)y;
            var grid = rowX.Grid;
            var dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 2));
            var dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 2));
            // A tie falls through to the next column, so column 2 has the highest precedence.
            returnValue = dataX.CompareTo(dataY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 3));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 3));
            returnValue = dataX.CompareTo(dataY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 4));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 4));
            returnValue = dataX.CompareTo(dataY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 5));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 5));
            returnValue = dataX.CompareTo(dataY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 6));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 6));
            returnValue = dataX.CompareTo(dataY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 7));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 7));
            // The key looked up for the displayed text is compared, not the text itself, so
            // priorities sort in the key order and not alphabetically.
            var dicNoX = SSCommon.GetDicsStringKey(ComboBoxItems.Priority4, dataX);
            var dicNoY = SSCommon.GetDicsStringKey(ComboBoxItems.Priority4, dataY);
            returnValue = dicNoX.CompareTo(dicNoY);
            if (returnValue != 0) return returnValue;
            dataX = SSCommon.TryParseString(grid.GetData(rowX.Index, 1));
            dataY = SSCommon.TryParseString(grid.GetData(rowY.Index, 1));
            // Any text other than the weekly label, including an empty cell, counts as Annually.
            var typeX = (SSConst.ScheduleType)(SSConstLanguage.LanguageData.DtlCommonTxtWeekly == dataX ? SSConst.ScheduleType.Weekly : SSConst.ScheduleType.Annually);
            var typeY = (SSConst.ScheduleType)(SSConstLanguage.LanguageData.DtlCommonTxtWeekly == dataY ? SSConst.ScheduleType.Weekly : SSConst.ScheduleType.Annually);
            // The sign follows the enum values, and rows equal in all seven columns return 0.
            returnValue = (int)typeX - (int)typeY;
            return returnValue;
        }
    }
}
