/*
 * Checks one grid row of speed-dial settings, where a mode cell decides which of three other cells
 * must be filled, must be blank or is limited in value. All four cells are first reset to the
 * editable color. The rule for the current mode then paints each breaking cell with the error
 * color. The first breaking cell is returned, so the caller can move to it or test whether the row
 * passed. Columns are named by the caller, so one check serves any four columns laid out this way.
 */
using System;

using C1.Win.C1FlexGrid;
using SupportTool.Controls;

namespace SupportTool.Commons
{
    public partial class ErrChkCommon
    {
        /// <summary>
        /// The four string arguments are column names, used both to read values and to find column
        /// indexes. The returned range keeps its initial empty value when the row breaks no rule,
        /// and the code treats that value as not IsValid.
        /// </summary>
        private CellRange ChangeSpeedDialColor(SystemConfigGrid grid, int iRow,
           string strMode, string strGNum, string strTNum, string strPri)
        {
            CellRange cellRange = new CellRange();
            try
            {
                // Each value is read as a string, so the checks below compare text: a priority of
                // "0" and an empty priority are both rejected by the same test.
                string strM = SSCommon.TryParseString(grid.GetData(iRow, strMode));
                string strG = SSCommon.TryParseString(grid.GetData(iRow, strGNum));
                string strT = SSCommon.TryParseString(grid.GetData(iRow, strTNum));
                string strP = SSCommon.TryParseString(grid.GetData(iRow, strPri));

                // The reset runs before the rules so that a cell fixed since the last check loses
                // its error color. Without it, stale red cells would stay even when the row is now
                // valid.
                grid.GetCellRange(iRow, grid.Cols[strMode].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                grid.GetCellRange(iRow, grid.Cols[strGNum].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                grid.GetCellRange(iRow, grid.Cols[strTNum].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                grid.GetCellRange(iRow, grid.Cols[strPri].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                // Modes 1 and 3 need the second cell and forbid the third. Mode 2 forbids the
                // second and needs the third. Mode 4 forbids both. Every mode needs a priority
                // other than empty or "0".
                switch (strM)
                {
                    case "1":
                        if (string.IsNullOrEmpty(strG))
                        {
                            // The first rule that fails sets the cell to return. Later failures
                            // only paint their cell.
                            cellRange = grid.GetCellRange(iRow, grid.Cols[strGNum].Index);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        if (!string.IsNullOrEmpty(strT))
                        {
                            // The return value is still unset here only when the second cell
                            // passed. In that case this cell becomes the first error. Otherwise it
                            // is only painted.
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strTNum].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strTNum].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        // Example for mode "1" with the second cell empty, the third "3" and
                        // priority "0": all three cells turn red, but only the second cell is
                        // returned.
                        if (string.IsNullOrEmpty(strP) || strP.Equals("0"))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strPri].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strPri].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        break;

                    case "2":
                        // Mode 2 reverses mode 1 for the second and third cells: the second must
                        // be blank and the third filled.
                        if (!string.IsNullOrEmpty(strG))
                        {
                            cellRange = grid.GetCellRange(iRow, grid.Cols[strGNum].Index);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        if (string.IsNullOrEmpty(strT))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strTNum].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strTNum].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        if (string.IsNullOrEmpty(strP) || strP.Equals("0"))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strPri].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strPri].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        break;

                    case "3":
                        if (string.IsNullOrEmpty(strG))
                        {
                            cellRange = grid.GetCellRange(iRow, grid.Cols[strGNum].Index);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        if (!string.IsNullOrEmpty(strT))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strTNum].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strTNum].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        // Mode 3 also rejects a priority of "2", which modes 1 and 2 accept.
                        if (string.IsNullOrEmpty(strP) || strP.Equals("0") || strP.Equals("2"))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strPri].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strPri].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        break;

                    case "4":
                        // In mode 4 the second and third cells must both be blank, so a value in
                        // either is an error.
                        if (!string.IsNullOrEmpty(strG))
                        {
                            cellRange = grid.GetCellRange(iRow, grid.Cols[strGNum].Index);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        if (!string.IsNullOrEmpty(strT))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strTNum].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strTNum].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        if (string.IsNullOrEmpty(strP) || strP.Equals("0") || strP.Equals("2"))
                        {
                            if (!cellRange.IsValid)
                            {
                                cellRange = grid.GetCellRange(iRow, grid.Cols[strPri].Index);
                                cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            else
                            {
                                grid.GetCellRange(iRow, grid.Cols[strPri].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                        }
                        break;

                    // Any other mode, including an empty one, is treated as unset. The other three
                    // cells must then be blank, with priority blank or "0". If any holds a value,
                    // only the mode cell is flagged and returned. For example, an empty mode with
                    // the second cell "5" marks the mode cell.
                    default:
                        if (!string.IsNullOrEmpty(strG) || !string.IsNullOrEmpty(strT) || (!string.IsNullOrEmpty(strP) && !strP.Equals("0")))
                        {
                            cellRange = grid.GetCellRange(iRow, grid.Cols[strMode].Index);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // A bare throw passes any grid or column-lookup error to the caller with its stack
                // trace. An unknown column name fails here rather than being reported as a row
                // error.
                throw;
            }
            // Cells painted before an exception keep their colors, because nothing is undone on
            // the way out.
            return cellRange;
        }
    }
}
