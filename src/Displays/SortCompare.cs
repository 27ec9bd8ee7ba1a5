/*
 * Orders C1FlexGrid rows by the integer in column 1: each row's cell is read from its own grid,
 * parsed, and compared numerically.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using System;
using System.Collections;

namespace SupportTool.Displays
{

    class SortCompare : IComparer
    {
        /// <summary>
        /// Column index 1 holds the number the rows are sorted by.
        /// </summary>
        private const int SNO_COL = 1;

        /// <summary>
        /// Throws on the casts below if either argument is not a Row.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            // To C1FlexGrid row cell
            Row c1FlexGridRowX = (Row)x;
            Row c1FlexGridRowY = (Row)y;

            // Get index list value
            object rowValueX = c1FlexGridRowX.Grid.GetData(c1FlexGridRowX.Index, SNO_COL);
            object rowValueY = c1FlexGridRowY.Grid.GetData(c1FlexGridRowY.Index, SNO_COL);

            // To numeric
            int NoX = SSCommon.TryParseInt32(rowValueX);
            int NoY = SSCommon.TryParseInt32(rowValueY);

            // Comparison result
            if (NoX < NoY)
            {
                return -1;
            }
            else if (NoX > NoY)
            {
                return +1;
            }
            else
            {
                return 0;
            }
        }
    }
}
