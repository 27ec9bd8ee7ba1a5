using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    /// <summary>
    /// Row and column setup of the grids on the settings sub-panels.
    /// </summary>
    internal static class SettingPanelGrid
    {
        /// <summary>
        /// Sizes a list grid and names its columns. Row 0 shows the given captions; a column without one
        /// shows its configured header caption, if any.
        /// </summary>
        internal static void SetupList(BaseGrid grid, int fixedRows, int rows, string[] colNames, params string[] captions)
        {
            grid.BeginUpdate();
            try
            {
                grid.Rows.Count = rows;
                grid.Rows.Fixed = fixedRows;
                grid.Rows.Frozen = 0;
                grid.Cols.Count = colNames.Length;
                grid.Cols.Fixed = 0;
                grid.Cols.Frozen = 1;
                for (int col = 0; col < colNames.Length; col++)
                {
                    grid.Cols[col].Name = colNames[col];
                    ListHeaderData header;
                    if (col < captions.Length)
                    {
                        grid.SetData(0, col, captions[col]);
                    }
                    else if (MainDataList.HeaderCaptions.TryGetValue(colNames[col], out header))
                    {
                        grid.SetData(0, col, header.Code5);
                    }
                }
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the named styles with which the settings code marks a list grid's cells (editable, uneditable,
        /// error), as DoorGroupSetting adds its own, and gives the editable one to the given columns, whose cells
        /// the code gives an editor: BaseGrid gives columns 1 to 4 the title colour, which locks a cell.
        /// </summary>
        internal static void SetupStyles(BaseGrid grid, params int[] editableCols)
        {
            grid.Styles.Add("StyleEditable").BackColor = SSConst.m_ColorEditable;
            grid.Styles.Add("StyleUnEditable").BackColor = SSConst.m_ColorUnEditable;
            grid.Styles.Add("StyleError").BackColor = SSConst.m_ColorErr;
            foreach (int col in editableCols)
            {
                grid.Cols[col].Style = grid.Styles["StyleEditable"];
            }
        }

        /// <summary>
        /// Sizes a weekly schedule grid: colsBefore leading columns, then one block of dayItems columns
        /// per day from Sunday. Row 0 names the day over its block, the last fixed row names the items,
        /// and column 0 numbers the schedule rows from 1.
        /// </summary>
        internal static void SetupWeekly(BaseGrid grid, int colsBefore, int fixedRows, int dataRows, params string[] dayItems)
        {
            SSConstLanguage lang = SSConstLanguage.LanguageData;
            string[] days = { lang.DlgGridSunday, lang.DlgGridMonday, lang.DlgGridTuesday, lang.DlgGridWednesday,
                lang.DlgGridThursday, lang.DlgGridFriday, lang.DlgGridSaturday };
            grid.BeginUpdate();
            try
            {
                grid.Rows.Count = fixedRows + dataRows;
                grid.Rows.Fixed = fixedRows;
                grid.Rows.Frozen = 0;
                grid.Cols.Count = colsBefore + days.Length * dayItems.Length;
                grid.Cols.Fixed = 0;
                grid.Cols.Frozen = colsBefore;
                // BaseGrid gives rows and columns 0 to 4 the title colour, which locks a cell; here only
                // the header rows and column 0 are titles, so the schedule rows and the other columns drop it.
                for (int row = fixedRows; row < grid.Rows.Count; row++)
                {
                    grid.Rows[row].Style = null;
                }
                for (int col = 1; col < grid.Cols.Count; col++)
                {
                    grid.Cols[col].Style = null;
                }
                grid.SetData(0, 0, lang.DlgGridNo);
                for (int day = 0; day < days.Length; day++)
                {
                    int first = colsBefore + day * dayItems.Length;
                    for (int item = 0; item < dayItems.Length; item++)
                    {
                        grid.SetData(0, first + item, days[day]);
                        grid.SetData(fixedRows - 1, first + item, dayItems[item]);
                    }
                }
                for (int row = 0; row < dataRows; row++)
                {
                    grid.SetData(fixedRows + row, 0, row + 1);
                }
                grid.AllowMergingFixed = AllowMergingEnum.Spill;
                grid.Cols[0].AllowMerging = true;
                for (int row = 0; row < fixedRows; row++)
                {
                    grid.Rows[row].AllowMerging = true;
                }
            }
            finally
            {
                grid.EndUpdate();
            }
        }
    }
}
