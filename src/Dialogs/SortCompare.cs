/*
 * Orders C1FlexGrid rows ascending by the integer read from column 1 of each row, for use as an
 * IComparer in a sort.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SupportTool.Dialogs {
    class SortCompare : IComparer {
        int IComparer.Compare(Object x , Object y) {
            // Both arguments must be C1FlexGrid Row objects, or these casts throw
            // InvalidCastException.
            C1.Win.C1FlexGrid.Row rowX = (C1.Win.C1FlexGrid.Row)x;
            C1.Win.C1FlexGrid.Row rowY = (C1.Win.C1FlexGrid.Row)y;

            // IDをint型で取得
            int idX = Commons.SSCommon.TryParseInt32(rowX.Grid.GetData(rowX.Index, 1));
            int idY = Commons.SSCommon.TryParseInt32(rowY.Grid.GetData(rowY.Index, 1));

            // Comparing instead of subtracting avoids int overflow, and equal IDs return 0.
            if (idX < idY) {
                return -1;
            } else if (idX > idY) {
                return 1;
            } else {
                return 0;
            }
        }
    }
}
