/*
 * Handles key presses in the speed-dial grid: Backspace and Delete are ignored, Alt+Enter is
 * swallowed, and a paste key press pastes the clipboard into the selected block. After the paste,
 * each pasted row is re-checked cell by cell against the database. A read connection is opened at
 * the start of every key press and closed in the finally block, so every helper called during the
 * paste shares that one connection. Mode columns and option-select columns go to their own check
 * helpers. Device-list columns are filtered against the row's address book and replaced by a count
 * of the remaining devices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Sql;

using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    public partial class ListSpeedDialBtn : ChildDisplay
    {
        #region "イベント"

        /// <summary>
        /// キー入力時処理
        /// </summary>
        public void gdBase_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Starts as null so the finally block can pass it to the close call even if opening
            // the database throws.
            SQLiteConnection objDB = null;

            try
            {
                // The node number of the row being processed; it is overwritten for each pasted
                // row and used when filtering device lists.
                string strNodeNo = string.Empty;
                List<string> lstDevice;
                // The connection is opened before the key is looked at, so even ignored keys open
                // a connection and close it again in the finally block.
                objDB = SQLCommon.ROpenDataBese();

                //BackSpace/Deleteキーは何もしない
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    // Returning here still runs the finally block, so the connection opened above
                    // is closed.
                    return;
                }

                //ALT+ENTERは無効
                if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.Return)
                {
                    // Only marks the key as handled and does not return; Alt+Enter matches neither
                    // paste combination below, so nothing else happens for it.
                    e.Handled = true;
                }

                //コピー貼り付け対応
                if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))
                {
                    // Marked handled first so the grid does not also run its own handling of the
                    // same key press.
                    e.Handled = true;
                    // Any open cell editor is committed before the block paste writes into the
                    // cells.
                    gdBase.FinishEditing();
                    gdBase.CellRangePaste();

                    // Row/Col is the anchor cell and RowSel/ColSel the opposite corner of the
                    // selection, so the anchor can be below or to the right of the other corner.
                    int iRowStart = gdBase.Row;
                    int iColStart = gdBase.Col;
                    int iRowEnd = gdBase.RowSel;
                    int iColEnd = gdBase.ColSel;

                    // Swaps the corners so the loops always run upward from the smaller index; for
                    // example Row=8 and RowSel=5 give rows 5 through 8.
                    if (iRowStart > iRowEnd)
                    {
                        int iTmp = iRowStart;

                        iRowStart = iRowEnd;
                        iRowEnd = iTmp;
                    }
                    // Same swap for columns, so a selection dragged leftward still gives iColStart
                    // no greater than iColEnd.
                    if (iColStart > iColEnd)
                    {
                        int iTmp = iColStart;

                        iColStart = iColEnd;
                        iColEnd = iTmp;
                    }

                    // Zero-based position of the current row inside the pasted block, not the grid
                    // row index; it is the key into m_dicDeviceList. For rows 5 through 8, inRow
                    // runs 0 to 3.
                    int inRow = 0;
                    for (int iRow = iRowStart; iRow <= iRowEnd; iRow++)
                    {
                        // The node number is read from the BI_NODE_NO column of the current row,
                        // whichever columns were pasted.
                        strNodeNo = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));

                        //アドレス帳
                        Dictionary<string, List<string>> dicAddressBookData = new Dictionary<string, List<string>>();
                        // The address book is reloaded for every pasted row because each row can
                        // have a different node number. Only the device-list branch below reads
                        // it, but it is loaded even when no such column is in the selection.
                        SSCommon.DBAddressBookDataRead(objDB, strNodeNo, ref dicAddressBookData);

                        for (int iCol = iColStart; iCol <= iColEnd; iCol++)
                        {
                            // Each cell is routed by its column name. Columns whose names match
                            // none of the cases are left exactly as pasted.
                            string strColName = gdBase.Cols[iCol].Name;

                            switch (strColName)
                            {
                                case "DS_SPEEDDIAL_BTN_1_MODE":
                                case "DS_SPEEDDIAL_BTN_2_MODE":
                                case "DS_SPEEDDIAL_BTN_3_MODE":
                                case "DS_SPEEDDIAL_BTN_4_MODE":
                                case "DS_SPEEDDIAL_BTN_5_MODE":
                                case "DS_SPEEDDIAL_BTN_6_MODE":
                                case "DS_SPEEDDIAL_BTN_7_MODE":
                                case "DS_SPEEDDIAL_BTN_8_MODE":
                                case "DS_SPEEDDIAL_BTN_9_MODE":
                                case "DS_SPEEDDIAL_BTN_10_MODE":
                                case "DS_SPEEDDIAL_BTN_11_MODE":
                                case "DS_SPEEDDIAL_BTN_12_MODE":
                                case "DS_SPEEDDIAL_BTN_13_MODE":
                                case "DS_SPEEDDIAL_BTN_14_MODE":
                                case "DS_SPEEDDIAL_BTN_15_MODE":
                                case "DS_SPEEDDIAL_BTN_16_MODE":
                                case "DS_SPEEDDIAL_BTN_17_MODE":
                                case "DS_SPEEDDIAL_BTN_18_MODE":
                                case "DS_SPEEDDIAL_BTN_19_MODE":
                                case "DS_SPEEDDIAL_BTN_20_MODE":
                                case "DS_SPEEDDIAL_BTN_21_MODE":
                                case "DS_SPEEDDIAL_BTN_22_MODE":
                                case "DS_SPEEDDIAL_BTN_23_MODE":
                                case "DS_SPEEDDIAL_BTN_24_MODE":
                                case "DS_SPEEDDIAL_BTN_25_MODE":
                                case "DS_SPEEDDIAL_BTN_26_MODE":
                                case "DS_SPEEDDIAL_BTN_27_MODE":
                                case "DS_SPEEDDIAL_BTN_28_MODE":
                                case "DS_SPEEDDIAL_BTN_29_MODE":
                                case "DS_SPEEDDIAL_BTN_30_MODE":
                                case "DS_SPEEDDIAL_BTN_31_MODE":
                                case "DS_SPEEDDIAL_BTN_32_MODE":
                                case "DS_SPEEDDIAL_BTN_33_MODE":
                                case "DS_SPEEDDIAL_BTN_34_MODE":
                                case "DS_SPEEDDIAL_BTN_35_MODE":
                                case "DS_SPEEDDIAL_BTN_36_MODE":
                                case "DS_SPEEDDIAL_BTN_37_MODE":
                                case "DS_SPEEDDIAL_BTN_38_MODE":
                                case "DS_SPEEDDIAL_BTN_39_MODE":
                                case "DS_SPEEDDIAL_BTN_40_MODE":
                                case "DS_SPEEDDIAL_BTN_41_MODE":
                                case "DS_SPEEDDIAL_BTN_42_MODE":
                                case "DS_SPEEDDIAL_BTN_43_MODE":
                                case "DS_SPEEDDIAL_BTN_44_MODE":
                                case "DS_SPEEDDIAL_BTN_45_MODE":
                                case "DS_SPEEDDIAL_BTN_46_MODE":
                                case "DS_SPEEDDIAL_BTN_47_MODE":
                                case "DS_SPEEDDIAL_BTN_48_MODE":
                                case "DS_SPEEDDIAL_BTN_49_MODE":
                                case "DS_SPEEDDIAL_BTN_50_MODE":
                                    // The mode check for one cell gets the shared open connection
                                    // and the cell's grid position.
                                    CheckModeSelect(objDB, iRow, iCol);
                                    break;
                                case "DS_SPEEDDIAL_BTN_1_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_2_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_3_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_4_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_5_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_6_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_7_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_8_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_9_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_10_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_11_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_12_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_13_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_14_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_15_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_16_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_17_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_18_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_19_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_20_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_21_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_22_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_23_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_24_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_25_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_26_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_27_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_28_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_29_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_30_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_31_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_32_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_33_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_34_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_35_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_36_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_37_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_38_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_39_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_40_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_41_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_42_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_43_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_44_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_45_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_46_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_47_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_48_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_49_OPT_SEL":
                                case "DS_SPEEDDIAL_BTN_50_OPT_SEL":
                                    // Works out the name of the time column that belongs to this
                                    // option-select column, for the position check below.
                                    string strTimeColName = string.Empty;

                                    switch (gdBase.Cols[iCol].Name)
                                    {
                                        // Buttons 1 to 8 are mapped one by one. The general rule
                                        // used for 9 to 50 yields the same names for these too.
                                        case "DS_SPEEDDIAL_BTN_1_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_1_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_2_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_2_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_3_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_3_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_4_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_4_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_5_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_5_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_6_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_6_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_7_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_7_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_8_OPT_SEL":
                                            strTimeColName = "DS_SPEEDDIAL_BTN_8_OPT_TIME";
                                            break;
                                        case "DS_SPEEDDIAL_BTN_9_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_10_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_11_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_12_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_13_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_14_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_15_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_16_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_17_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_18_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_19_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_20_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_21_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_22_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_23_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_24_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_25_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_26_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_27_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_28_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_29_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_30_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_31_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_32_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_33_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_34_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_35_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_36_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_37_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_38_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_39_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_40_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_41_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_42_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_43_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_44_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_45_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_46_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_47_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_48_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_49_OPT_SEL":
                                        case "DS_SPEEDDIAL_BTN_50_OPT_SEL":
                                            // Splitting on underscores puts the button number at
                                            // index 3. For example, "DS_SPEEDDIAL_BTN_12_OPT_SEL"
                                            // gives "12", which becomes
                                            // "DS_SPEEDDIAL_BTN_12_OPT_TIME".
                                            string[] arrColum = gdBase.Cols[iCol].Name.Split(new char[] { '_' });
                                            strTimeColName = "DS_SPEEDDIAL_BTN_" + arrColum[3] + "_OPT_TIME";
                                            break;
                                        default:
                                            break;
                                    }

                                    //通話時間
                                    bool timeEditable = gdBase.Cols[strTimeColName].Index <= iColEnd;
                                    var timeBackColor = SSConst.m_ColorEditable;
                                    var timeCellRange = gdBase.GetCellRange(iRow, iCol);

                                    if (timeCellRange.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                    {
                                        timeBackColor = SSConst.m_ColorUnEditable;
                                    }
                                    else if (timeEditable)
                                    {
                                        timeBackColor = SSConst.m_ColorEditing;
                                    }

                                    // The option-select check runs for this cell with the shared
                                    // connection, whether or not the paired time column is in the
                                    // selection.
                                    CheckOutputTimeModeSelect(objDB, iRow, iCol);
                                    break;
                                case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST":
                                case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST":
                                    // When the pasted block has no stored device list for this row
                                    // position, or the list is empty, the cell keeps whatever the
                                    // paste put there.
                                    if (!m_dicDeviceList.ContainsKey(inRow) || m_dicDeviceList[inRow].Count() <= 0)
                                    {
                                        break;
                                    }

                                    // Works on a copy so that removals do not shift the indexes of
                                    // the list being walked by the loop below. The copy is made
                                    // from the row's list each time, so every device-list column
                                    // in the same row gets the same filtered result.
                                    lstDevice = new List<string>(m_dicDeviceList[inRow]);

                                    // List.Remove drops only the first match, but the loop visits
                                    // every entry of the original list. A device that is rejected
                                    // and appears twice is therefore removed twice.
                                    for (int iLst = 0; iLst < m_dicDeviceList[inRow].Count; iLst++)
                                    {
                                        // A row's own node is never kept in its device list.
                                        if (m_dicDeviceList[inRow][iLst] == strNodeNo)
                                        {
                                            lstDevice.Remove(m_dicDeviceList[inRow][iLst]);
                                        }

                                        // Devices missing from this node's address book are
                                        // dropped. Reading index 1 below needs an address-book
                                        // entry with at least two values; a shorter entry throws
                                        // and ends the paste in the catch block.
                                        if (!dicAddressBookData.ContainsKey(m_dicDeviceList[inRow][iLst]))
                                        {
                                            lstDevice.Remove(m_dicDeviceList[inRow][iLst]);
                                        }
                                        else if (dicAddressBookData[m_dicDeviceList[inRow][iLst]][1] == "1")
                                        {
                                            lstDevice.Remove(m_dicDeviceList[inRow][iLst]);
                                        }
                                    }

                                    // The cell shows how many devices remain, and the list itself
                                    // is stored as the cell's user data.
                                    gdBase.SetData(iRow, iCol, lstDevice.Count);
                                    gdBase.SetUserData(iRow, iCol, lstDevice);
                                    // The cell gets its own style with the editing color, marking
                                    // it as changed by the paste.
                                    gdBase.GetCellRange(iRow, iCol).StyleNew.BackColor = SSConst.m_ColorEditing;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Advanced once per grid row so that inRow stays aligned with the row's
                        // position in the pasted block.
                        inRow++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the paste processing is reported with the class and method name
                // instead of reaching the grid. Rows already processed keep their changes.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on the early return, after errors, and on normal completion alike, so the
                // connection opened at the start of the handler is handed back every time.
                SQLCommon.CloseDataBese(ref objDB);
            }
        }
        #endregion "イベント"
    }
}
