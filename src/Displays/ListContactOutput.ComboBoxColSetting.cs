/*
 * Recolours the cells that depend on one contact output's usage value in row intRow of gdBase
 * after that usage has changed. The call first greys every dependent cell of the named output.
 * Then, unless the model is an IX terminal, it walks the cells that the new usage code uses. Each
 * one gets m_ColorEditable when it matches a reference value and m_ColorEditing when it differs.
 * Reference values come either from the database through SqlConn, keyed by the row's node number,
 * or from TDataList, keyed by column name. Only colours change; no cell value is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConst;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    public partial class ListContactOutput : ChildDisplay
    {
        #region パブリック
        /// <summary>
        /// ListContactOutputのComboBoxの設定
        /// </summary>
        public void ChgComboBoxColSetting(SQLiteConnection SqlConn, string strKeyName, int intRow, string strColName, string strValue, TerminalDataList TDataList)
        {
            // The try spans the greying switch, the IX early return and the comparison switch. An
            // exception from a column lookup, a DBDataRead, a DBGetNodeNo or a TDataListRead
            // therefore ends the call partway, with the cells handled so far already recoloured
            // and the rest untouched. intRow is used directly by every GetData and GetCellRange
            // call, with no range check in this method, so it has to point at a data row of
            // gdBase.
            try
            {
                // This is true only when TDataList is null. In that case every reference value
                // below comes from the database through SqlConn. Otherwise every reference comes
                // from TDataList and SqlConn is never touched. The two sources are never mixed
                // within one call.
                bool IsEquals0 = false;
                // This list is filled only on the database path, by the first cell of the usage 2
                // or usage 5 branch. On the terminal path it stays null, but it is never read
                // there, because every GetArrayItem call sits behind IsEquals0.
                List<string> strWkData = null;
                // This is the key for every DBDataRead and is read once from the row. The row must
                // therefore already hold its node number in BI_NODE_NO when the database path is
                // taken.
                string strNodeNo = TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                // メモリーマップ未読み込み時
                if (TDataList == null)
                {
                    // From here on SqlConn is used only when this flag is set. With a terminal
                    // data list present, the connection passed in plays no part in the result.
                    IsEquals0 = true;
                }

                // 非編集項目の設定(共通)
                switch (strColName)
                {
                    // This first switch greys every cell whose use depends on the usage value,
                    // whatever the new value is. The second switch then recolours only the cells
                    // that the new value uses. The greying therefore has to run first: if it ran
                    // after the comparison, it would grey cells that were just marked editable or
                    // editing. Outputs 1 and 2 carry ALARM, FLASHLIGHT and SIF cells here, while
                    // outputs 3 to 10 carry only the SIF pair and the option relay.
                    case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                        // Every column named here is looked up by name and must exist in gdBase
                        // for each model that reaches this method. The row is greyed the same way
                        // whatever strKeyName is, except for the option relay cell.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // Within each ALARM group the cells are greyed in the order usually,
                        // priority, urgent. The usage 2 comparison visits them in the same order
                        // and reads the packed ALARM list by position. This grey list therefore
                        // also serves as the index map for that list, with the call-send trio at
                        // positions 0, 1 and 2.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The call-receive trio exists only in the ALARM set. The FLASHLIGHT set
                        // further down has no call-receive cells, which is why the FLASHLIGHT list
                        // uses position 3 for calling, while the ALARM list uses position 3 for
                        // call receive.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The calling trio ends the part of the ALARM set that is compared for
                        // every model under usage 2. All nine cells from call send through calling
                        // are recoloured for any model that reaches that branch. Only some of the
                        // cells below this point depend on the model.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // Paging send has a usually cell and an urgent cell but no priority cell,
                        // so it fills two positions, 9 and 10. Paging receive below has the same
                        // shape. That is how fourteen cells (3 + 3 + 3 + 2 + 2 + 1) end at
                        // position 13 instead of running to 15.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // Paging-receive cells are recoloured under usage 2 on every model that
                        // reaches the comparison. This differs from the paging-send pair above and
                        // the monitored cell below, whose handling turns on whether strKeyName is
                        // IX-MV7 or IX-MV7T.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The monitored cell is a single position, 13. Under usage 2 the
                        // paging-send check and the monitored check are exact opposites. For any
                        // model that reaches the comparison, exactly one of the two groups leaves
                        // grey and the other keeps the grey set here. IX-MV7 ends with paging send
                        // recoloured and monitored grey; every other model ends the other way
                        // round.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The FLASHLIGHT cells are greyed together with the ALARM cells. A switch
                        // between usage 2 and usage 5 therefore never leaves the group that no
                        // longer applies looking editable.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // FLASHLIGHT call send covers usually, priority and urgent, which match
                        // positions 0 to 2 of the FLASHLIGHT list. It has the same shape as the
                        // ALARM call-send trio, but its values come from a different packed
                        // column.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // FLASHLIGHT calling takes positions 3 to 5 of its list. Usage 2 never
                        // recolours a FLASHLIGHT cell, so after a change to usage 2 all seven
                        // FLASHLIGHT cells, recovery included, keep the grey set here.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // Recovery is greyed along with the checkboxes. Under usage 5, however, it
                        // gets its colour back through a text comparison against its own column
                        // rather than the code-pair test, so it can differ from its neighbours for
                        // a different reason.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The SIF event cell and its reference button are greyed as a pair. Usage
                        // 7 on IXW-MA is the only branch that re-enables them.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The button cell is only ever coloured, never compared. It is grey here
                        // and m_ColorEditable under usage 7 on IXW-MA, and it never receives
                        // m_ColorEditing.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The option relay cell is greyed here and compared under usage 1 only for
                        // IXW-MA. For other models this method leaves its colour as it was.
                        if ("IXW-MA" == strKeyName)
                        {
                            // The Cols lookup for the option relay sits inside the model check.
                            // Only IXW-MA rows therefore need a CU_CONTACT_OUTPUT_1_OPTIONRELAY
                            // column for this step. The usage 1 comparison further down is guarded
                            // the same way.
                            gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        }
                        // OUTPUT_TIME_SEL and OUTPUT_TIME are not greyed in this switch. For
                        // output 1 their colour changes only under usage 1, 7 and 6, and usages 2
                        // and 5 leave whatever colour they already had.
                        break;
                    // This is the same cell set as output 1, using the _2_ column names. When a
                    // cell is added to one output's list, the matching list for the other output
                    // has to change with it.
                    case "CU_CONTACT_OUTPUT_2_USAGE_VER3":
                        // Output 2 greys the same fourteen ALARM cells in the same order as output
                        // 1. The positions 0 to 13 used by its usage 2 comparison map onto these
                        // names exactly as they do for output 1.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The seven output 2 FLASHLIGHT cells follow: six checkboxes matching
                        // FLASHLIGHT positions 0 to 5, then the recovery cell, which is compared
                        // against its own column.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // The output 2 SIF pair is greyed on every model, but only IXW-MA rows get
                        // it back, under usage 7. On any other model, every change of output 2's
                        // usage leaves these two cells grey.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        // As for output 1, the output 2 option relay is greyed only for IXW-MA. On
                        // other models this method never sets its colour, in this switch or in the
                        // comparison below.
                        if ("IXW-MA" == strKeyName)
                        {
                            gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        }
                        break;
                    // Outputs 3 to 10 have no ALARM or FLASHLIGHT cells in this method. Only the
                    // SIF pair is greyed, plus the option relay for IXW-MA.
                    case "CU_CONTACT_OUTPUT_3_USAGE_VER3":
                        // Output 3 greys only its SIF event cell and the button. Both columns are
                        // looked up by name for every model, so every row that reaches this case
                        // must carry them in gdBase, even where usage 7 will never recolour them.
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            // Only IXW-MA rows have their output 3 option relay greyed, and only
                            // IXW-MA rows have it compared under usage 1. On other models the cell
                            // keeps whatever colour it had before the call.
                            gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorUnEditable;
                        }
                        break;
                    case "CU_CONTACT_OUTPUT_4_USAGE_VER3":
                        // cr1 is declared inside this case, but a switch-section local is in scope
                        // for the whole switch block. Cases 5 to 10 reuse it, assigning it before
                        // each read. Removing this case, or moving it below them, stops those
                        // cases from compiling.
                        CellRange cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO"].Index);
                        // The event cell is greyed first and then the button. The order within the
                        // pair does not matter, because each cell gets its own range and neither
                        // colour is read back anywhere in this method.
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        // Reassigning cr1 to the button cell is enough to move on. The grey given
                        // to the event cell stays with that cell in the grid once StyleNew has
                        // been set on it.
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        // This model check matches the one for output 3. Output 4's option relay
                        // is therefore greyed, and later compared, only for IXW-MA.
                        if ("IXW-MA" == strKeyName)
                        {
                            // The option relay range is fetched only inside the IXW-MA check, so
                            // other models need no CU_CONTACT_OUTPUT_4_OPTIONRELAY column for this
                            // case to run.
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Cases 5 to 10 differ only in the output number inside each column name. A
                    // new output needs a case here and a matching case in the comparison switch.
                    // With neither, a change to its usage falls into both default branches and
                    // recolours nothing.
                    case "CU_CONTACT_OUTPUT_5_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Output 6 greys its SIF pair before any model check. The pair is therefore
                    // grey after every change of output 6's usage unless the IXW-MA usage 7 branch
                    // recolours it.
                    case "CU_CONTACT_OUTPUT_6_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Case labels are compared ordinally against strColName. Output 7's handling
                    // runs only when the name is exactly CU_CONTACT_OUTPUT_7_USAGE_VER3; any other
                    // spelling or extra text lands in default.
                    case "CU_CONTACT_OUTPUT_7_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Output 8 greys its SIF event, then its button, then its option relay on
                    // IXW-MA. For outputs 3 to 10 no OUTPUT_TIME cell is touched anywhere in this
                    // method; only output 1 has time cells here.
                    case "CU_CONTACT_OUTPUT_8_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Output 9 differs from output 8 only in its column names. Its SIF pair must
                    // exist in gdBase for every model, because that lookup is not guarded by the
                    // model check.
                    case "CU_CONTACT_OUTPUT_9_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Output 10 is the last output with a case, both here and in the comparison
                    // switch.
                    case "CU_CONTACT_OUTPUT_10_USAGE_VER3":
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN"].Index);
                        cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        if ("IXW-MA" == strKeyName)
                        {
                            cr1 = gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_OPTIONRELAY"].Index);
                            cr1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;
                    // Any other column name leaves every colour unchanged. It also matches no case
                    // in the comparison switch below.
                    default:
                        // A column name that falls to this default also falls to the comparison
                        // switch's default. For such a name the call only reads BI_NODE_NO and
                        // calls Device.IsIxTerminal before it returns, with no colour changed.
                        break;
                }

                // IX端末は比較しない
                if (Device.IsIxTerminal(strKeyName))
                {
                    // For IX terminals the method ends here, after the greying. No cell of the
                    // changed output is coloured editable or editing by this call, so everything
                    // greyed above keeps that colour.
                    return;
                }

                // strWkDB holds the reference value from the database or the terminal, and strWkFW
                // holds the text shown in the grid. Each block assigns strWkDB before comparing,
                // so no value carries over from one cell to the next.
                string strWkDB = string.Empty;
                // strWkFW is filled only by the text comparisons: recovery, option relay and SIF
                // event. Checkbox blocks leave it alone and use IsOptionRelay instead. Each text
                // block assigns strWkFW before it compares, so a value left over from an earlier
                // block is never used.
                string strWkFW = string.Empty;
                // This holds the checkbox state of whichever ALARM or FLASHLIGHT cell is being
                // compared in the current block.
                bool IsOptionRelay = false;

                // 変更した項目の比較
                switch (strColName)
                {
                    // For output 1, usage codes 2 and 5 compare checkbox cells, 1 compares the
                    // option relay, 7 compares the SIF event, and 6 only greys the output time.
                    // The codes are matched as exact strings, so a value with spaces or padding
                    // matches no case.
                    case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                        // For example, when the comparison is reached for IXW-MA and output 1
                        // changes to "7", the call ends with the SIF event cell editable or
                        // editing and its button editable. Both output time cells end editable,
                        // and every ALARM, FLASHLIGHT and option relay cell of output 1 ends grey.
                        switch (strValue)
                        {
                            // On the terminal path this branch makes one TDataListRead per
                            // compared cell. That is twelve reads on most models and thirteen on
                            // IX-MV7 and IX-MV7T, which compare the two paging-send cells and skip
                            // the monitored one. On the database path the branch makes a single
                            // DBDataRead and indexes the list it produces.
                            case "2": // 呼出(IXW/T除く)
                                // 通常
                                if (IsEquals0)
                                {
                                    // On the database path the whole packed ALARM value is read
                                    // once and split by SubStringData. Positions 1 to 13 further
                                    // down take their values from this same list and do not read
                                    // again. This block must therefore stay first in the branch,
                                    // or the later positions would be read from a list that is
                                    // still null.
                                    strWkData = SubStringData(DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_1_ALARM"));
                                    // The positions in the ALARM list are fixed whatever the
                                    // model: 0 to 2 call send, 3 to 5 call receive, 6 to 8
                                    // calling, 9 and 10 paging send, 11 and 12 paging receive, and
                                    // 13 monitored. Position 0 is the normal call-send flag.
                                    strWkDB = GetArrayItem(strWkData, 0);
                                }
                                else
                                {
                                    // On the terminal path each cell has its own key, so no
                                    // position list is needed and the order of the blocks does not
                                    // matter there.
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY");
                                }
                                // The grid cell is a checkbox. Its value becomes a bool so it can
                                // be compared with the coded reference.
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"));
                                // Reference code "1" pairs with a ticked box and "2" with a clear
                                // one, and either pairing counts as unchanged. For example, stored
                                // "2" with the box clear gives m_ColorEditable, and stored "2"
                                // with the box ticked gives m_ColorEditing. Any other reference,
                                // an empty string included, never matches, so the cell shows as
                                // edited.
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    // A match gets m_ColorEditable, which also replaces the grey
                                    // set by the first switch.
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    // A mismatch gets m_ColorEditing, so the cell reads as changed
                                    // against the reference.
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先
                                if (IsEquals0)
                                {
                                    // Position 1 is read from the list loaded for position 0, with
                                    // no second database read.
                                    strWkDB = GetArrayItem(strWkData, 1);
                                }
                                else
                                {
                                    // Each terminal-list key in this method is the grid column
                                    // name itself. The terminal data therefore has to use the grid
                                    // column names as its keys for any block to find its
                                    // reference.
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY");
                                }
                                // The value is read with GetData by column name, while the colour
                                // is set through the column index from Cols. Both must name the
                                // same column; a typo in only one of them would compare one cell
                                // and colour another.
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY"));
                                // A stored "1" with the box clear matches neither pair and so
                                // gives m_ColorEditing. A ticked box against a stored "2" gives
                                // the same result.
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急
                                if (IsEquals0)
                                {
                                    // Position 2 is the last call-send flag.
                                    strWkDB = GetArrayItem(strWkData, 2);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT");
                                }
                                // IsOptionRelay is reused across blocks. Each block overwrites it
                                // from its own cell before the test, so the priority cell's state
                                // never carries into this comparison.
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 通常(応答)
                                if (IsEquals0)
                                {
                                    // Position 3 starts the call-receive group, which runs through
                                    // position 5.
                                    strWkDB = GetArrayItem(strWkData, 3);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先(応答)
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 4);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急(応答)
                                if (IsEquals0)
                                {
                                    // Position 5 is the last of the call-receive positions. The
                                    // terminal path reaches the same cell through its _URGENT key,
                                    // so the two sources have to agree on which cell each position
                                    // means.
                                    strWkDB = GetArrayItem(strWkData, 5);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ呼出
                                if (IsEquals0)
                                {
                                    // Position 6 starts the calling group, which runs through
                                    // position 8.
                                    strWkDB = GetArrayItem(strWkData, 6);
                                }
                                else
                                {
                                    // The calling trio uses the same code-pair test as the call
                                    // trios. Nothing in the test depends on which group a cell
                                    // belongs to, only on the reference code and the checkbox
                                    // state.
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ優先
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 7);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 8);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // The paging-send cells (positions 9 and 10) are compared only for
                                // IX-MV7 and IX-MV7T. On every other model they stay grey from the
                                // first switch. Their positions still exist in the list, so
                                // skipping them does not shift the indexes used afterwards.
                                if ("IX-MV7" == strKeyName || "IX-MV7T" == strKeyName)
                                {
                                    // Ｎ／Ｐ発信
                                    if (IsEquals0)
                                    {
                                        // Index 9 follows the eight positions before it whatever
                                        // the model, which is why the model check does not change
                                        // it.
                                        strWkDB = GetArrayItem(strWkData, 9);
                                    }
                                    else
                                    {
                                        // The paging-send keys are read from the terminal list
                                        // only for IX-MV7 and IX-MV7T. On other models this call
                                        // needs no terminal value for them.
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    // Ｎ／Ｐ発信緊急
                                    if (IsEquals0)
                                    {
                                        // Position 10 closes the paging-send pair.
                                        strWkDB = GetArrayItem(strWkData, 10);
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                // Ｎ／Ｐ応答
                                if (IsEquals0)
                                {
                                    // Paging receive (positions 11 and 12) is compared for every
                                    // model that reaches this branch.
                                    strWkDB = GetArrayItem(strWkData, 11);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY");
                                }
                                // Paging receive is outside any model check: the block runs for
                                // every model. On the database path it reads position 11 whether
                                // or not positions 9 and 10 were compared.
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // Ｎ／Ｐ応答緊急
                                if (IsEquals0)
                                {
                                    // Position 12 closes the paging-receive pair. Position 13 is
                                    // read only in the block below.
                                    strWkDB = GetArrayItem(strWkData, 12);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // The monitored cell (position 13) is compared on every model
                                // except IX-MV7 and IX-MV7T, the opposite of the paging-send
                                // condition above. On those two models this cell stays grey.
                                if ("IX-MV7" != strKeyName && "IX-MV7T" != strKeyName)
                                {
                                    // カメラ個別
                                    if (IsEquals0)
                                    {
                                        // Position 13 is the last position read from the ALARM
                                        // list.
                                        strWkDB = GetArrayItem(strWkData, 13);
                                    }
                                    else
                                    {
                                        // The monitored key is read from the terminal list only
                                        // when the model is neither IX-MV7 nor IX-MV7T, so those
                                        // two models need no terminal value for it.
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                // strWkData is a local, so the ALARM list loaded for this call is
                                // dropped when the method returns. The next call that takes this
                                // branch reads the database again.
                                break;
                            // On the terminal path this branch reads seven keys: six FLASHLIGHT
                            // checkboxes and recovery. On the database path it makes two reads,
                            // the packed FLASHLIGHT value and the separate recovery column. No
                            // model check appears anywhere in the branch, so every model that
                            // reaches it compares all seven cells, unlike usage 2.
                            case "5": // 呼出(IXW/T)
                                // 通常
                                if (IsEquals0)
                                {
                                    // Usage 5 reads the FLASHLIGHT value, a different packed
                                    // column with its own layout: 0 to 2 call send and 3 to 5
                                    // calling. Like the ALARM read, this block fills strWkData for
                                    // the positions that follow, so it has to stay first in the
                                    // branch.
                                    strWkData = SubStringData(DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_1_FLASHLIGHT"));
                                    // Position 0 is taken from the list loaded on the line above,
                                    // on this same path. This is the only line in the usage 5
                                    // branch that fills strWkData.
                                    strWkDB = GetArrayItem(strWkData, 0);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先
                                if (IsEquals0)
                                {
                                    // This is read from the FLASHLIGHT list loaded at position 0
                                    // of this branch, not from the ALARM list.
                                    strWkDB = GetArrayItem(strWkData, 1);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 2);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ呼出
                                if (IsEquals0)
                                {
                                    // Position 3 in this list is FLASHLIGHT calling, not ALARM
                                    // call receive. The two packed columns use different index
                                    // tables, so an index cannot be copied from the usage 2
                                    // branch.
                                    strWkDB = GetArrayItem(strWkData, 3);
                                }
                                else
                                {
                                    // On the terminal path FLASHLIGHT calling has its own key,
                                    // separate from the ALARM calling key read under usage 2, so
                                    // the two groups never share a reference value.
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ優先
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 4);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ緊急
                                if (IsEquals0)
                                {
                                    // Position 5 is the last position in the FLASHLIGHT list.
                                    // Recovery comes from its own column below.
                                    strWkDB = GetArrayItem(strWkData, 5);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 復帰
                                if (IsEquals0)
                                {
                                    // Recovery is not part of the packed FLASHLIGHT value. It is
                                    // read from its own column and compared as text, not by the
                                    // "1"/"2" code rule used for the checkboxes above.
                                    strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY");
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY");
                                }
                                // The two values are equal only when both strings match exactly,
                                // because == on strings is ordinal and case-sensitive. For
                                // example, reference "3" against grid "3" gives editable, while
                                // "3" against "03" gives editing, since no number parsing is done.
                                strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY"));
                                // The recovery test decides between the same two colours as the
                                // checkboxes: equal text gives m_ColorEditable, and anything else
                                // gives m_ColorEditing.
                                if (strWkDB == strWkFW)
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // Usage 5 does not touch output 1's time cells or its SIF pair.
                                // The time cells keep the colour they had before the call, and the
                                // SIF pair keeps the grey from the first switch.
                                break;
                            // Under usage 1 on IXW-MA the option relay is compared while the SIF
                            // pair stays grey. Under usage 7 the reverse holds. Switching between
                            // the two codes therefore swaps which of these cells is live.
                            case "1": // オプションリレー
                                // The option relay cell is compared only for IXW-MA. On other
                                // models, usage 1 only re-enables the output time cells of output
                                // 1.
                                if ("IXW-MA" == strKeyName)
                                {
                                    // The choice between database and terminal sources sits inside
                                    // the model check, so non-IXW-MA models make no read at all
                                    // under usage 1.
                                    if (IsEquals0)
                                    {
                                        // This is read straight from its own column and compared
                                        // as text, the same way as recovery.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_1_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_OPTIONRELAY");
                                    }
                                    // The grid side goes through TryParseString, so the option
                                    // relay is compared as text, the same way as recovery and the
                                    // SIF event.
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                // The output time cells are re-enabled without any comparison, so
                                // they show m_ColorEditable even when their value differs from the
                                // reference.
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Index).StyleNew.BackColor = m_ColorEditable;
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index).StyleNew.BackColor = m_ColorEditable;
                                break;
                            // On the database path usage 7 can make two queries for one cell. The
                            // first reads the event column; the second is a DBGetNodeNo lookup on
                            // the same connection, made when the value starts with "Tbl".
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    // イベント
                                    if (IsEquals0)
                                    {
                                        // The stored event value is read alone, not from a packed
                                        // list.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO");
                                        // Only on the database path, a stored event value that
                                        // starts with "Tbl" goes through DBGetNodeNo before the
                                        // comparison, so that it meets the grid cell in the same
                                        // form. Any other stored value is compared exactly as
                                        // read.
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        // Terminal values are compared as read. The conversion
                                        // above applies only to the database path.
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO");
                                    }
                                    // The grid value is taken after any conversion of the stored
                                    // value. Only the stored side can change form; the grid cell
                                    // is compared exactly as TryParseString returns it.
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    // 参照ボタン
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                // Usage 7 re-enables the output time cells for every model, not
                                // only IXW-MA, although the event cell itself is compared only on
                                // IXW-MA.
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Index).StyleNew.BackColor = m_ColorEditable;
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index).StyleNew.BackColor = m_ColorEditable;
                                break;
                            case "6": // ソレノイドリレー
                                // Solenoid relay usage greys the output time cells of output 1. No
                                // other cell of this output is re-enabled, so everything greyed by
                                // the first switch stays grey.
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Index).StyleNew.BackColor = m_ColorUnEditable;
                                gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index).StyleNew.BackColor = m_ColorUnEditable;
                                break;
                            // Any other usage code recolours nothing, and the output stays as the
                            // first switch left it.
                            default:
                                break;
                        }
                        // This break ends output 1's handling. Nothing after the outer switch runs
                        // except the method's return, so the last colour set for each cell in the
                        // branch is the one the grid shows.
                        break;

                    // Output 2 follows output 1 cell for cell, with the same positions in the
                    // ALARM and FLASHLIGHT lists. The blocks below must keep the same order and
                    // indexes.
                    case "CU_CONTACT_OUTPUT_2_USAGE_VER3":
                        // Output 2 shares output 1's packed layouts. Under usage 2 its list comes
                        // from CU_CONTACT_OUTPUT_2_ALARM, and under usage 5 from
                        // CU_CONTACT_OUTPUT_2_FLASHLIGHT; each is split by SubStringData in the
                        // same way.
                        switch (strValue)
                        {
                            case "2": // 呼出(IXW/T除く)
                                // 通常
                                if (IsEquals0)
                                {
                                    // As for output 1, this read fills strWkData for positions 1
                                    // to 13 of the output 2 ALARM value and has to come first.
                                    strWkData = SubStringData(DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_2_ALARM"));
                                    strWkDB = GetArrayItem(strWkData, 0);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY");
                                }
                                // The same "1" with ticked and "2" with clear rule decides
                                // unchanged or edited for every checkbox in this branch.
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先
                                if (IsEquals0)
                                {
                                    // Each call handles one output only, so strWkData here can
                                    // hold only the output 2 list loaded just above.
                                    strWkDB = GetArrayItem(strWkData, 1);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 2);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 通常(応答)
                                if (IsEquals0)
                                {
                                    // Position 3 here, as for output 1, is ALARM call receive
                                    // usually. The index tables do not depend on the output
                                    // number.
                                    strWkDB = GetArrayItem(strWkData, 3);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先(応答)
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 4);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急(応答)
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 5);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ呼出
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 6);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ優先
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 7);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 8);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // The same model rule as output 1 applies: paging send is compared
                                // only on IX-MV7 and IX-MV7T.
                                if ("IX-MV7" == strKeyName || "IX-MV7T" == strKeyName)
                                {
                                    // Ｎ／Ｐ発信
                                    if (IsEquals0)
                                    {
                                        // On other models positions 9 and 10 are skipped without a
                                        // read, and the position 11 block reads straight after
                                        // position 8.
                                        strWkDB = GetArrayItem(strWkData, 9);
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    // Ｎ／Ｐ発信緊急
                                    if (IsEquals0)
                                    {
                                        strWkDB = GetArrayItem(strWkData, 10);
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                // Ｎ／Ｐ応答
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 11);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // Ｎ／Ｐ応答緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 12);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // The monitored cell is skipped on IX-MV7 and IX-MV7T, mirroring
                                // the output 1 branch.
                                if ("IX-MV7" != strKeyName && "IX-MV7T" != strKeyName)
                                {
                                    // カメラ個別
                                    if (IsEquals0)
                                    {
                                        // Position 13 closes the output 2 ALARM list and is read
                                        // only outside IX-MV7 and IX-MV7T. On those two models the
                                        // highest position read is 12.
                                        strWkDB = GetArrayItem(strWkData, 13);
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY");
                                    }
                                    IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY"));
                                    if ((strWkDB == "1" && IsOptionRelay == true) ||
                                        (strWkDB == "2" && IsOptionRelay == false))
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            // Usage 5 on output 2 reads the same two sources as on output 1, the
                            // packed FLASHLIGHT value and the recovery column. It likewise
                            // compares all seven cells on every model that reaches it.
                            case "5": // 呼出(IXW/T)
                                // 通常
                                if (IsEquals0)
                                {
                                    // This loads the output 2 FLASHLIGHT list used by positions 1
                                    // to 5 below.
                                    strWkData = SubStringData(DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_2_FLASHLIGHT"));
                                    strWkDB = GetArrayItem(strWkData, 0);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 優先
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 1);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 2);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ呼出
                                if (IsEquals0)
                                {
                                    // Position 3 is FLASHLIGHT calling, the same layout as output
                                    // 1.
                                    strWkDB = GetArrayItem(strWkData, 3);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ優先
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 4);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // カメラ緊急
                                if (IsEquals0)
                                {
                                    strWkDB = GetArrayItem(strWkData, 5);
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT");
                                }
                                IsOptionRelay = TryParseBoolean(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT"));
                                if ((strWkDB == "1" && IsOptionRelay == true) ||
                                    (strWkDB == "2" && IsOptionRelay == false))
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // 復帰
                                if (IsEquals0)
                                {
                                    // Recovery is a separate column, compared as exact text.
                                    strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY");
                                }
                                else
                                {
                                    strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY");
                                }
                                strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY"));
                                if (strWkDB == strWkFW)
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY"].Index).StyleNew.BackColor = m_ColorEditing;
                                }
                                // After usage 5, output 2's ALARM cells and its SIF pair stay grey
                                // from the first switch. Only the FLASHLIGHT group and recovery
                                // carry a compared colour.
                                break;
                            // For output 2, usages 1 and 7 do not touch OUTPUT_TIME_SEL or
                            // OUTPUT_TIME, and there is no usage 6 case. Those two cells keep
                            // whatever colour they had before this call.
                            case "1": // オプションリレー
                                // Output 2's option relay is handled exactly as output 1's, but
                                // this case stops after it, with no time cells enabled.
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        // This is compared as exact text against the grid cell,
                                        // and only for IXW-MA.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_2_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            // For output 2 the SIF branch compares the event cell and enables its
                            // button only on IXW-MA. On other models code 7 leaves every cell the
                            // first switch greyed still grey.
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    // イベント
                                    if (IsEquals0)
                                    {
                                        // The output 2 event value is read by strNodeNo like every
                                        // other stored value, so it belongs to the node number the
                                        // row held when the call started.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO");
                                        // A value starting with "Tbl" is converted before
                                        // comparing, in the same way as output 1.
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        // On the terminal path the value is used as read, with no
                                        // conversion.
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    // 参照ボタン
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                            // Any other usage code leaves output 2 as the first switch greyed it.
                            default:
                                break;
                        }
                        break;

                    // Outputs 3 to 10 react only to usages 1 and 7, and only on IXW-MA. Any other
                    // value or model leaves the output as greyed by the first switch.
                    case "CU_CONTACT_OUTPUT_3_USAGE_VER3":
                        // For outputs 3 to 10 the inner switch names only codes 1 and 7. Codes 2
                        // and 5, which drive the checkbox groups on outputs 1 and 2, do nothing
                        // here.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        // The option relay reference comes from its own column on
                                        // the database path.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_3_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_3_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_3_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            // For example, when IXW-MA output 3 changes to "7", the first switch
                            // has already greyed the SIF event, its button and the option relay.
                            // This branch then compares the event and sets the button editable,
                            // while the option relay stays grey.
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        // The stored event value may need the "Tbl" conversion
                                        // before it matches the grid form.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    // The reference button is never compared. It is enabled
                                    // whenever the event cell is compared.
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                // This switch has no default case, so a value other than 1 or 7
                                // leaves it with no change.
                                break;
                        }
                        break;

                    // Output 4 uses the same handling as output 3 with the _4_ columns.
                    case "CU_CONTACT_OUTPUT_4_USAGE_VER3":
                        // Output 4's switch is output 3's switch with _4_ names. Both of its cases
                        // hinge on IXW-MA, so for any other model this switch reads nothing and
                        // changes nothing.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_4_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_4_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_4_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        // The conversion check runs only on the database path, as
                                        // with the other outputs.
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 5 uses the same handling as output 3 with the _5_ columns.
                    case "CU_CONTACT_OUTPUT_5_USAGE_VER3":
                        // Output 5 reads nothing from either source unless the model is IXW-MA and
                        // the code is 1 or 7, because every read in this switch sits inside that
                        // check.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_5_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_5_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_5_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 6 uses the same handling as output 3 with the _6_ columns.
                    case "CU_CONTACT_OUTPUT_6_USAGE_VER3":
                        // For output 6, code 1 reads one value, the option relay. Code 7 reads the
                        // event and, on the database path for a value starting with "Tbl", also
                        // calls DBGetNodeNo.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_6_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_6_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_6_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 7 uses the same handling as output 3 with the _7_ columns.
                    case "CU_CONTACT_OUTPUT_7_USAGE_VER3":
                        // On IXW-MA, code 1 recolours only output 7's option relay. Its SIF pair,
                        // greyed by the first switch, stays grey.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_7_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_7_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_7_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 8 uses the same handling as output 3 with the _8_ columns.
                    case "CU_CONTACT_OUTPUT_8_USAGE_VER3":
                        // On IXW-MA, code 7 leaves output 8's option relay grey, because the first
                        // switch greyed it and only code 1 recolours it.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_8_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_8_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_8_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 9 uses the same handling as output 3 with the _9_ columns.
                    case "CU_CONTACT_OUTPUT_9_USAGE_VER3":
                        // Output 9's button is set editable after the event comparison whatever
                        // that comparison found. The button therefore never shows m_ColorEditing,
                        // even when the event cell does.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_9_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_9_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_9_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // Output 10 uses the same handling as output 3 with the _10_ columns. Column
                    // names with two-digit numbers are matched in full, so "_10_" is never
                    // confused with "_1_".
                    case "CU_CONTACT_OUTPUT_10_USAGE_VER3":
                        // Output 10's switch is the last per-output case. Like outputs 3 to 9 it
                        // has no default, so an unhandled code simply leaves the switch with
                        // nothing recoloured.
                        switch (strValue)
                        {
                            case "1": // オプションリレー
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_10_OPTIONRELAY");
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_10_OPTIONRELAY");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_10_OPTIONRELAY"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_OPTIONRELAY"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                }
                                break;
                            case "7": // SIF
                                if ("IXW-MA" == strKeyName)
                                {
                                    if (IsEquals0)
                                    {
                                        strWkDB = DBDataRead(SqlConn, strNodeNo, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO");
                                        if (strWkDB.StartsWith("Tbl"))
                                        {
                                            // イベントNoからイベント番号に変換
                                            strWkDB = DBGetNodeNo(SqlConn, strWkDB);
                                        }
                                    }
                                    else
                                    {
                                        strWkDB = TDataListRead(TDataList, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO");
                                    }
                                    strWkFW = TryParseString(gdBase.GetData(intRow, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO"));
                                    if (strWkDB == strWkFW)
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditable;
                                    }
                                    else
                                    {
                                        gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO"].Index).StyleNew.BackColor = m_ColorEditing;
                                    }
                                    gdBase.GetCellRange(intRow, gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN"].Index).StyleNew.BackColor = m_ColorEditable;
                                }
                                break;
                        }
                        break;
                    // A column that is not a usage column needs no comparison.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Exceptions are passed on with their original stack. Cells recoloured before the
                // failure keep their new colour, because no earlier colour is restored.
                throw;
            }
        }
        #endregion
    }
}
