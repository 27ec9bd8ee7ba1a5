/*
 * Checks and then saves the per-terminal address book edits shown in a C1FlexGrid-based grid. Each
 * visible row after the fixed rows is a terminal whose address book is edited. The columns after
 * the frozen ones are read in groups of three, and the header rows ADDRESSCREATE_ROW_SELECT and
 * ADDRESSCREATE_ROW_NUMBER give each column's label and target number. CheckAddressBook checks
 * selected and camera cells against the terminal lists and the database, then counts each edited
 * row against its address book limit and its call groups. It marks failing cells in the error
 * colour and returns false with a message. SaveAddressBook runs none of these checks: it reads
 * each visible row's stored address book, ring tone and unlock data from SQLite, merges the grid's
 * select columns into them and writes them back with SSCommon.ReadWriteSettingFile. Cell back
 * colours act as shared state, since uneditable cells are skipped by both methods and a save
 * resets the rest to the editable colour.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Controls;
using SupportTool.Sql;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// Common Methods
    /// </summary>
    public partial class MethodCommon
    {
        #region CheckAddressBook
        /// <summary>
        /// Address book check process
        /// </summary>
        public static bool CheckAddressBook(
            SQLiteConnection SqlConn,
            ref string strMsg,
            BaseGrid gdBase
            )
        {
            // Starts false, and only the final else branch sets it to true. An exception caught at
            // the end therefore yields false. On false, strMsg holds the message to show, and for
            // count and group errors the grid has also been scrolled to the first failing cell.
            bool ret = false;
            try
            {
                string strRtnNumber = string.Empty;
                string strCellValue = string.Empty;
                string strValue = string.Empty;
                string strValue1 = string.Empty;
                CellRange rg;
                string strNwCamMode = string.Empty;
                // Used only for the registered IP address check in the camera pass.
                ErrChkCommon err = new ErrChkCommon();
                ConfigFiles.TerminalBaseDataList dbD = null;
                string strIpaddr = string.Empty;
                bool blIpChk = false;
                // Cleared on entry so each check can tell whether an earlier error already wrote a
                // message. Most branches set it only while it is still empty, so the first message
                // found is kept; the count and group errors at the end are the exception and
                // overwrite it.
                strMsg = string.Empty;
                // Per-row counters for the count pass. The count starts as the number of stored
                // entries and drops by one for each stored target cleared in the grid. The limit
                // is 500, or 9999 for extended rows.
                int DBAddressBookCount = 0;
                int DBAddressBookLimit = 0;
                ConfigFiles.TerminalDataList setData = null;
                // These two flags accumulate over all rows. When both are set, the count error
                // decides the final message.
                bool blMaxErr = false;
                bool blGroupErr = false;
                // Together with rgErr, records the first cell marked by the count or group checks
                // over all rows, which is selected and scrolled to at the end. rgErr starts at
                // cell 0,0 and is replaced by that first marked cell.
                bool blErrCamFlg = true;
                CellRange rgErr = gdBase.GetCellRange(0, 0);
                // cntStruexList holds the columns of targets newly entered in the current row, in
                // ascending column order. rgStruexList holds the columns of changed targets
                // counted in the current call group.
                List<int> cntStruexList = new List<int>();
                List<int> rgStruexList = new List<int>();
                // Maps each stored target that the current row changes to a two-item list: its
                // column number as a string, and its new flag. The flag is "1" when the target
                // becomes SIP, and empty when it is cleared or turned back to a plain selection.
                Dictionary<string, List<string>> inputNodeList = new Dictionary<string, List<string>>();
                List<string> stCMd = null;
                string strNodeValue = string.Empty;
                int inputCnt = 0;

                #region Camera input check
                //Relating Camera Check --> SIP Check
                for (int iCol = gdBase.Cols.Frozen; iCol < gdBase.Cols.Count; iCol++)
                {
                    // Camera pass: visits every visible column except the third of each group of
                    // three. For example, with Frozen at 2, columns 2, 3, 5 and 6 are checked,
                    // while 4 and 7 are skipped. blIpChk is reset per column, so the registered IP
                    // check below keeps running down the rows until it first succeeds in that
                    // column.
                    if (gdBase.Cols[iCol].Visible)
                    {
                        // The column's header label decides how its cells are read, in particular
                        // whether it is the relating camera column.
                        strValue = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_SELECT, iCol));
                        if (((iCol - gdBase.Cols.Frozen) % 3) != 2)
                        {
                            blIpChk = false;
                            for (int iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                            {
                                if (gdBase.Rows[iRow].Visible)
                                {
                                    rg = gdBase.GetCellRange(iRow, iCol);
                                    // Cells shown in the uneditable colour are skipped. Colours
                                    // are compared through StyleDisplay, the colour actually
                                    // shown, while error marks are written through StyleNew.
                                    if (!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                                    {
                                        // The target number comes from the column's
                                        // ADDRESSCREATE_ROW_NUMBER row, not from the row's own
                                        // terminal.
                                        strRtnNumber = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_NUMBER, iCol));
                                        int iConCol = iCol;
                                        // A column labelled as the relating camera takes its
                                        // selection state from the column just left of it. So
                                        // strValue1 below is that selection, while iCol still
                                        // points at the camera cell.
                                        if (strValue.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera))
                                        {
                                            iConCol = iCol - 1;
                                        }
                                        strValue1 = SSCommon.TryParseString(gdBase.GetData(iRow, iConCol));

                                        // The cell is neither selected nor SIP. In a camera
                                        // column, an entered camera is an error, because a camera
                                        // needs its target selected. In any other column, an
                                        // unselected cell needs no check. Either way, the
                                        // remaining checks are skipped for this cell.
                                        if ((!strValue1.Equals(ADDRESSCREATE_SELECTED)) && (!strValue1.Equals("SIP")))
                                        {
                                            if (iConCol != iCol)
                                            {
                                                strValue1 = SSCommon.TryParseString(gdBase.GetData(iRow, iCol));
                                                if (!string.IsNullOrEmpty(strValue1))
                                                {
                                                    if (string.IsNullOrEmpty(strMsg))
                                                    {
                                                        // The message names the select column by its
                                                        // caption, taken from
                                                        // HeaderCaptions["CONS_SELECT"].Code5.
                                                        strMsg = MessageCommon.MsgComWarNotRelatedSetting.Replace(
                                                            "[ReplaceString]", 
                                                            ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                                                    }
                                                    rg.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    // A non-empty strCellValue signals that the camera
                                                    // pass found an error. Its text is only tested for
                                                    // emptiness afterwards.
                                                    strCellValue = strRtnNumber;
                                                }

                                                continue;
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                        // Selected camera cell: a non-empty camera entry is passed
                                        // to CheckInputNwCameraData together with the row's own
                                        // number from INTER_COL_NUMBER. An empty camera cell
                                        // passes.
                                        if (strValue.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera))
                                        {
                                            rg = gdBase.GetCellRange(iRow, iCol);
                                            if (!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                                            {
                                                strValue1 = SSCommon.TryParseString(gdBase.GetData(iRow, iCol));
                                                // strNwCamMode is reused for different numbers. Here
                                                // it holds the row's own number for the camera
                                                // check; further down it holds the row's BI_NODE_NO.
                                                strNwCamMode = SSCommon.TryParseString(gdBase.GetData(iRow, INTER_COL_NUMBER));
                                                if (!string.IsNullOrEmpty(strValue1))
                                                {
                                                    if (!SSCommon.CheckInputNwCameraData(SqlConn, strNwCamMode, strValue1))
                                                    {
                                                        if (string.IsNullOrEmpty(strMsg))
                                                        {
                                                            strMsg = MessageCommon.MsgComWarCameraNotFound;
                                                        }
                                                        rg.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        strCellValue = strRtnNumber;
                                                    }
                                                }
                                            }
                                        }

                                        // Targets in TerminalBaseList: a SIP selection requires
                                        // the target to have a primary SIP address for the
                                        // system's transmission mode. Any other selection requires
                                        // err.IsRegisteredIpAddress to accept the target, and that
                                        // check stops once it passes in this column.
                                        if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strRtnNumber))
                                        {
                                            if (strValue1.Equals("SIP"))
                                            {
                                                dbD = ConfigFiles.MainDataList.TerminalBaseList[strRtnNumber];
                                                // Any Transmission value other than "IPv4" makes the
                                                // check read the IPv6 address field.
                                                if ("IPv4" == ConfigFiles.MainDataList.SystemData.Transmission)
                                                {
                                                    strIpaddr = SSCommon.TBDataListRead(dbD, "NE_IPV4_PRIMARY_SIP_ADDR");
                                                }
                                                else
                                                {
                                                    strIpaddr = SSCommon.TBDataListRead(dbD, "NE_IPV6_PRIMARY_SIP_ADDR");
                                                }

                                                if (string.IsNullOrEmpty(strIpaddr))
                                                {
                                                    if (string.IsNullOrEmpty(strMsg))
                                                    {
                                                        // The message names the target terminal whose SIP
                                                        // address is missing.
                                                        strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace(
                                                            "[ReplaceString]",
                                                            strRtnNumber);
                                                    }
                                                    rg.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    strCellValue = strRtnNumber;
                                                }
                                            }
                                            else
                                            {
                                                if (!blIpChk)
                                                {
                                                    // A failed IP check marks the cell but sets no
                                                    // message. Unless another message was set first, the
                                                    // generic MsgWarNWCamInputErr is shown. Since
                                                    // blIpChk stays false, every later row in the column
                                                    // is checked again.
                                                    if (!err.IsRegisteredIpAddress(strRtnNumber))
                                                    {
                                                        rg.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        strCellValue = strRtnNumber;
                                                    }
                                                    else
                                                    {
                                                        blIpChk = true;
                                                    }
                                                }
                                            }
                                        }
                                        else if (ConfigFiles.MainDataList.IPTerminalList.ContainsKey(strRtnNumber))
                                        {
                                            // Targets in IPTerminalList: when the cell is
                                            // selected, it is the row's own terminal (BI_NODE_NO)
                                            // that must have a primary SIP address. The message
                                            // then names that row terminal, not the target.
                                            if (strValue1.Equals(ADDRESSCREATE_SELECTED))
                                            {
                                                strNwCamMode = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
                                                if (!string.IsNullOrEmpty(strNwCamMode))
                                                {
                                                    dbD = ConfigFiles.MainDataList.TerminalBaseList[strNwCamMode];
                                                    if ("IPv4" == ConfigFiles.MainDataList.SystemData.Transmission)
                                                    {
                                                        strIpaddr = SSCommon.TBDataListRead(dbD, "NE_IPV4_PRIMARY_SIP_ADDR");
                                                    }
                                                    else
                                                    {
                                                        strIpaddr = SSCommon.TBDataListRead(dbD, "NE_IPV6_PRIMARY_SIP_ADDR");
                                                    }

                                                    if (string.IsNullOrEmpty(strIpaddr))
                                                    {
                                                        if (string.IsNullOrEmpty(strMsg))
                                                        {
                                                            strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace(
                                                                "[ReplaceString]",
                                                                strNwCamMode);
                                                        }
                                                        rg.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        strCellValue = strNwCamMode;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // Any camera-pass error ends the call here. The count and group checks run only on
                // grids that pass the camera checks.
                if (!string.IsNullOrEmpty(strCellValue))
                {
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = MessageCommon.MsgWarNWCamInputErr;
                    }
                    ret = false;
                    return ret;
                }

                #region Terminal input max check
                //iX Terminal Count & Calling Group Check
                for (int iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                {
                    // Count pass: only visible rows flagged EDIT_ROW are checked, and only when
                    // the row's own number from INTER_COL_NUMBER is in TerminalBaseList. Rows of
                    // IP terminals are not counted.
                    if (gdBase.Rows[iRow].Visible && SSCommon.TryParseBoolean(gdBase.GetData(iRow, "EDIT_ROW")))
                    {
                        strRtnNumber = SSCommon.TryParseString(gdBase.GetData(iRow, INTER_COL_NUMBER));
                        if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strRtnNumber))
                        {
                            //Target terminal data read
                            cntStruexList.Clear();
                            // The two lists are per row, while blMaxErr, blGroupErr and rgErr
                            // carry across rows.
                            inputNodeList.Clear();
                            // setData is re-initialised and reloaded from the database for this
                            // row, then filled with the stored address book. In each entry's list,
                            // index 1 holds "1" for a SIP registration, as the comparisons below
                            // read it.
                            SSCommon.SettingDataInit(ref setData);
                            SSCommon.IsDBDataMinimumRead(SqlConn, strRtnNumber, ref setData, "SI_ADDRESS_BOOK");
                            SSCommon.DBAddressBookDataRead(SqlConn, strRtnNumber, ref setData.AddressBook);

                            DBAddressBookCount = setData.AddressBook.Count;
                            // A row allows 500 entries. A terminal of release type "NewIX" that is
                            // in extend mode allows 9999.
                            DBAddressBookLimit = 500;

                            if ((SSCommon.ChkReleaseType(ConfigFiles.MainDataList.TerminalBaseList[strRtnNumber]).Equals("NewIX"))
                                && (SSCommon.IsExtendMode(strRtnNumber)))
                            {
                                DBAddressBookLimit = 9999;
                            }

                            #region Terminal maximum number of registrations confirmation
                            // Steps by three, so only the first column of each group, the one
                            // holding the selection, is read.
                            for (int iCol = gdBase.Cols.Frozen; iCol < gdBase.Cols.Count; iCol += 3)
                            {
                                if (gdBase.Cols[iCol].Visible)
                                {
                                    rg = gdBase.GetCellRange(iRow, iCol);
                                    // Only cells shown in neither the uneditable nor the plain
                                    // editable colour are counted, such as cells in the editing or
                                    // error colour. Cells still in the editable colour add nothing
                                    // beyond the stored count.
                                    if ((!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                                        && (!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable)))
                                    {
                                        // strRtnNumber now holds this column's target. The row's
                                        // own number is not needed again for this row.
                                        strRtnNumber = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_NUMBER, iCol));
                                        // An error mark from an earlier check is turned back to
                                        // the editing colour, so this pass starts clean and can
                                        // mark the cell again if it still fails.
                                        if (rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr))
                                        {
                                            rg.StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }

                                        strValue1 = SSCommon.TryParseString(gdBase.GetData(iRow, iCol));
                                        // Empty cell: a stored target is being removed, so the
                                        // stored count drops by one and the target is recorded
                                        // with an empty flag.
                                        if (string.IsNullOrEmpty(strValue1))
                                        {
                                            if (setData.AddressBook.ContainsKey(strRtnNumber))
                                            {
                                                DBAddressBookCount--;
                                                // Dictionary.Add throws if the same target number
                                                // appears in two groups of one row. The catch then
                                                // reports the exception and the method returns
                                                // false.
                                                inputNodeList.Add(strRtnNumber, new List<string>());
                                                inputNodeList[strRtnNumber].Add(SSCommon.TryParseString(iCol));
                                                inputNodeList[strRtnNumber].Add(string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            // An entered target that is not in the stored book is
                                            // a new entry and counts against the limit. A stored
                                            // target matters only when its SIP flag changes: SIP
                                            // over a non-SIP entry records "1", and a plain
                                            // selection over a SIP entry records an empty flag.
                                            if (!setData.AddressBook.ContainsKey(strRtnNumber))
                                            {
                                                cntStruexList.Add(iCol);
                                            }
                                            else
                                            {
                                                if ((strValue1 == "SIP") && (!setData.AddressBook[strRtnNumber][1].Equals("1")))
                                                {
                                                    inputNodeList.Add(strRtnNumber, new List<string>());
                                                    inputNodeList[strRtnNumber].Add(SSCommon.TryParseString(iCol));
                                                    inputNodeList[strRtnNumber].Add("1");
                                                }
                                                else if ((strValue1 == ADDRESSCREATE_SELECTED) && (setData.AddressBook[strRtnNumber][1].Equals("1")))
                                                {
                                                    inputNodeList.Add(strRtnNumber, new List<string>());
                                                    inputNodeList[strRtnNumber].Add(SSCommon.TryParseString(iCol));
                                                    inputNodeList[strRtnNumber].Add(string.Empty);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The stored count after removals, plus the new entries, must not
                            // exceed the limit. The excess is taken from the last new columns. For
                            // example, with a limit of 500, 498 remaining stored entries and 5 new
                            // columns, Cnt is 3, so indexes 2, 3 and 4 of cntStruexList, the three
                            // rightmost new cells, get the error colour.
                            if (DBAddressBookLimit < DBAddressBookCount + cntStruexList.Count)
                            {
                                blMaxErr = true;
                                for (int Cnt = (DBAddressBookCount + cntStruexList.Count) - DBAddressBookLimit, addcnt = 0; addcnt < Cnt; addcnt++)
                                {
                                    int ColumNO = (cntStruexList.Count - Cnt) + addcnt;
                                    rg = gdBase.GetCellRange(iRow, cntStruexList[ColumNO]);
                                    rg.StyleNew.BackColor = SSConst.m_ColorErr;

                                    // Only the first cell marked over all rows is kept for the
                                    // final selection and scroll.
                                    if (blErrCamFlg)
                                    {
                                        rgErr = gdBase.GetCellRange(iRow, cntStruexList[ColumNO]);
                                        blErrCamFlg = false;
                                    }
                                }
                            }
                            #endregion

                            #region IX-SPMIC・SIP Group call maximum number of registrations confirmation
                            // The call-group check runs only when this row changes a stored
                            // target's SIP flag or removes a stored target. Newly added targets
                            // are not in inputNodeList.
                            if (inputNodeList.Count > 0)
                            {
                                // Each stored call group is split with SubStringData, and every
                                // third item is read as a member number. For each group, inputCnt
                                // counts the members that are or stay SIP, plus IP terminal
                                // members.
                                foreach (string tgtNode in setData.CallGroupMode.Keys.ToArray())
                                {
                                    //Increase number of calls per call Grup
                                    inputCnt = 0;
                                    rgStruexList.Clear();
                                    stCMd = SSCommon.SubStringData(setData.CallGroupMode[tgtNode]);
                                    for (int intCnt = 0; intCnt < stCMd.Count; intCnt += 3)
                                    {
                                        strNodeValue = stCMd[intCnt];
                                        if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNodeValue))
                                        {
                                            if (inputNodeList.ContainsKey(strNodeValue))
                                            {
                                                // A changed member counts only when it becomes SIP,
                                                // and only then is its column kept for marking. An
                                                // unchanged terminal member counts when its stored
                                                // flag is "1". An IP terminal member counts unless
                                                // it is in inputNodeList.
                                                if (inputNodeList[strNodeValue][1] == "1")
                                                {
                                                    inputCnt++;
                                                    rgStruexList.Add(SSCommon.TryParseInt32(inputNodeList[strNodeValue][0]));
                                                }
                                            }
                                            else if (setData.AddressBook[strNodeValue][1] == "1")
                                            {
                                                inputCnt++;
                                            }
                                        }
                                        else if (ConfigFiles.MainDataList.IPTerminalList.ContainsKey(strNodeValue))
                                        {
                                            if (!inputNodeList.ContainsKey(strNodeValue))
                                            {
                                                inputCnt++;
                                            }
                                        }
                                    }

                                    //Check for SIP group error generation
                                    if (inputCnt > 1)
                                    {
                                        // More than one counted member in a group is an error. For
                                        // example, a group with one stored SIP member and one cell
                                        // just switched to SIP gives an inputCnt of 2. Only the
                                        // switched cell is marked, because stored members have no
                                        // column recorded here.
                                        blGroupErr = true;
                                        for (int cnt = 0; cnt < rgStruexList.Count; cnt++)
                                        {
                                            rg = gdBase.GetCellRange(iRow, rgStruexList[cnt]);
                                            rg.StyleNew.BackColor = SSConst.m_ColorErr;

                                            if (blErrCamFlg)
                                            {
                                                rgErr = gdBase.GetCellRange(iRow, rgStruexList[cnt]);
                                                blErrCamFlg = false;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

                #region Generate error message for maximum number

                if (blMaxErr)
                {
                    // A count error overwrites any earlier message with MsgErrNewSysTermmaxCnt,
                    // filled with the address book menu node's text and the limit.
                    // DBAddressBookLimit here holds the value computed for the last counted row.
                    strMsg = MessageCommon.MsgErrNewSysTermmaxCnt.Replace("[strReplace1]", ConfigFiles.MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);
                    strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(DBAddressBookLimit));
                    // Selects the first marked cell and scrolls it to the top-left of the view.
                    gdBase.Select(rgErr, true);
                    gdBase.TopRow = rgErr.TopRow;
                    gdBase.LeftCol = rgErr.LeftCol;
                    ret = false;
                }
                else if (blGroupErr)
                {
                    // Group errors use a fixed message and are reported only when no count error
                    // occurred.
                    strMsg = MessageCommon.MsgWarGroupIpMaxCnt;
                    gdBase.Select(rgErr, true);
                    gdBase.TopRow = rgErr.TopRow;
                    gdBase.LeftCol = rgErr.LeftCol;
                    ret = false;
                }
                else
                {
                    ret = true;
                }
                #endregion
                #endregion
            }
            catch (System.Exception ex)
            {
                // The exception is shown through MessageError with this class and method name and
                // is not rethrown, so the method returns false.
                SSCommon.MessageError(
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex
                    );
            }

            return ret;
        }
        #endregion

        #region SaveAddressBook
        /// <summary>
        /// Save address book settings
        /// </summary>
        public static void SaveAddressBook(
            SQLiteConnection SqlConn,
            Form addressForm,
            BaseGrid gdBase
            )
        {
            // Rebuilds and writes each visible row's settings one row at a time, reporting
            // progress on addressForm, then recolours the grid. Unlike CheckAddressBook,
            // exceptions are rethrown to the caller, after the finally block has ended the grid
            // update.
            try
            {
                // BeginUpdate suspends grid repainting while cells are read and recoloured. The
                // finally block pairs it with EndUpdate even when an exception is rethrown.
                gdBase.BeginUpdate();
                string strNode = string.Empty;
                string strValue = string.Empty;
                string strTargetNode = string.Empty;
                string strVal = string.Empty;
                string strValue1 = string.Empty;
                CellRange rg;
                string strMessage = string.Empty;
                List<string> inputdata = null;
                List<string> rtnDelList = new List<string>();
                // keylist names the setting keys handed to ReadWriteSettingFile: the shared
                // address book key list from SQLConst, plus both address book keys, the ring tone
                // kind and the IP unlock set.
                List<string> keylist = new List<string>(SQLConst.ListKey_ADDRESS_BOOK);
                List<string> callToneOption = null;
                ConfigFiles.TerminalDataList setData = new ConfigFiles.TerminalDataList();
                ConfigFiles.TerminalBaseDataList dbD = null;
                ConfigFiles.TerminalBaseDataList dbDataTmp = null;
                Dictionary<string, List<string>> addressbook = null;
                Dictionary<string, string> ringtonekind = null;
                Dictionary<string, string> ulockdat = null;
                // Caches unlock keys per target across all rows of this call, so GetUnlockKey
                // queries each target at most once.
                Dictionary<string, string> unlockDatatmp = new Dictionary<string, string>();
                // Default ring tone data for new targets on non-IX rows. With &&& as the separator
                // it holds twelve fields: "1","","1","","1","","2","","2","","2","".
                string strContact = "1&&&&&&";
                strContact += "1&&&&&&";
                strContact += "1&&&&&&";
                strContact += "2&&&&&&";
                strContact += "2&&&&&&";
                strContact += "2&&&";
                // Same twelve-field layout, but with "0" in fields 6, 8 and 10. It is used for
                // IX-SPMIC targets, SIP selections and IP terminals.
                string strNotRingTone = "1&&&&&&";
                strNotRingTone += "1&&&&&&";
                strNotRingTone += "1&&&&&&";
                strNotRingTone += "0&&&&&&";
                strNotRingTone += "0&&&&&&";
                strNotRingTone += "0&&&";
                // Set per row. True means the row's terminal is of release type "IX", which
                // selects the CallTone tables instead of RingToneKind and stores the entry's first
                // item empty instead of reading it from the next column.
                bool Callflag = false;
                int iCol = 0;
                keylist.Add("SI_ADDRESS_BOOK");
                keylist.Add("SI_ADDRESS_BOOK_VER3");
                keylist.Add("CA_RING_TONE_KIND");
                keylist.Add("FU_IP_UNLOCK_SET");

                #region Data update and setting write
                for (int iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                {
                    // Progress text such as "0003/0120": the 1-based row index and the number of
                    // rows after the fixed ones, each zero-filled to four digits. Hidden rows are
                    // counted and reported too.
                    strValue1 = SSCommon.ZeroFillFormat((iRow - gdBase.Rows.Fixed + 1), 4) + "/" + SSCommon.ZeroFillFormat((gdBase.Rows.Count - gdBase.Rows.Fixed), 4);
                    strMessage = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strValue1);
                    // Control.Invoke runs CountFormChg on the thread that owns addressForm and
                    // waits for it to finish.
                    addressForm.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), strMessage);
                    if (gdBase.Rows[iRow].Visible)
                    {
                        // The row's own terminal, whose settings are rebuilt and written for this
                        // row.
                        strNode = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
                        dbD = ConfigFiles.MainDataList.TerminalBaseList[strNode];

                        // setData is reused across rows. It is re-initialised and then given fresh
                        // dictionaries read from SQLite for the address book, ring tone kinds and
                        // unlock settings before any grid value is merged.
                        SSCommon.SettingDataInit(ref setData);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strNode, ref setData, "SI_ADDRESS_BOOK");

                        //Overall setting data
                        addressbook = new Dictionary<string, List<string>>();
                        SSCommon.DBAddressBookDataRead(SqlConn, strNode, ref addressbook);
                        setData.AddressBook = addressbook;

                        ringtonekind = new Dictionary<string, string>();
                        SSCommon.DBRingToneKindDataRead(SqlConn, strNode, ref ringtonekind);
                        setData.RingToneKind = ringtonekind;

                        ulockdat = new Dictionary<string, string>();
                        SSCommon.DBUnlockDataRead(SqlConn, strNode, ref ulockdat);
                        setData.UnlockSet = ulockdat;

                        rtnDelList.Clear();

                        if (SSCommon.ChkReleaseType(dbD).Equals("IX"))
                        {
                            Callflag = true;
                        }
                        else
                        {
                            Callflag = false;
                        }

                        // An entry stored under the empty key is dropped, so it is not written
                        // back.
                        if (setData.AddressBook.ContainsKey(string.Empty))
                        {
                            setData.AddressBook.Remove(string.Empty);
                        }
                        for (iCol = gdBase.Cols.Frozen; iCol < gdBase.Cols.Count; iCol++)
                        {
                            if (gdBase.Cols[iCol].Visible)
                            {
                                // Only select columns are saved, meaning those whose
                                // ADDRESSCREATE_ROW_SELECT header equals the CONS_SELECT caption.
                                // The column to the right is read as iCol + 1 when needed.
                                if (SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_SELECT, iCol)).Equals(ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                                {
                                    rg = gdBase.GetCellRange(iRow, iCol);
                                    // Uneditable cells are left as stored: their entries are
                                    // neither added nor removed.
                                    if (!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                                    {
                                        strValue = SSCommon.TryParseString(gdBase.GetData(iRow, iCol));
                                        strTargetNode = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_NUMBER, iCol));
                                        strVal = string.Empty;
                                        dbDataTmp = null;
                                        string strHaveData = string.Empty;
                                        // strHaveData is the target's device type key, used below
                                        // to exclude "IXW-MA" and "IX-SPMIC" targets from some
                                        // defaults. It stays empty for IP terminals.
                                        if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTargetNode))
                                        {
                                            dbDataTmp = ConfigFiles.MainDataList.TerminalBaseList[strTargetNode];
                                            strHaveData = ConfigFiles.MainDataList.DeviceTypes[SSCommon.TBDataListRead(dbDataTmp, "BI_DEVICE_TYPE")].KeyName;
                                        }
                                        if (!Callflag)
                                        {
                                            // On non-IX rows, the entry's first item is the text
                                            // in the column right of the select column. On IX rows
                                            // it is always empty.
                                            strVal = SSCommon.TryParseString(gdBase.GetData(iRow, iCol + 1));
                                        }
                                        // Selected or SIP cells are added or updated. Any other
                                        // value, including an empty cell, removes a stored entry.
                                        if (strValue.Equals(ADDRESSCREATE_SELECTED) || strValue.Equals("SIP"))
                                        {
                                            if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTargetNode))
                                            {
                                                if (!setData.AddressBook.ContainsKey(strTargetNode))
                                                {
                                                    // A new entry stores two items: the next column's
                                                    // text, then a flag that is "1" for SIP and empty
                                                    // for a plain selection.
                                                    string strvalue = strValue.Equals(ADDRESSCREATE_SELECTED) ? string.Empty : "1";
                                                    inputdata = new List<string>();
                                                    inputdata.Add(strVal);
                                                    inputdata.Add(strvalue);
                                                    setData.AddressBook.Add(strTargetNode, inputdata);
                                                }
                                                else
                                                {
                                                    if (strValue.Equals("SIP"))
                                                    {
                                                        // Switching to SIP sets the flag and calls
                                                        // DeleteSipSettingRelationData with setData by ref,
                                                        // before the tone and unlock data below are merged
                                                        // for this target.
                                                        setData.AddressBook[strTargetNode][1] = "1";
                                                        SSCommon.DeleteSipSettingRelationData(SqlConn, strNode, ref setData, strTargetNode);
                                                    }
                                                    else
                                                    {
                                                        setData.AddressBook[strTargetNode][1] = string.Empty;
                                                    }

                                                    // The first item is overwritten on every save, so IX
                                                    // rows empty it.
                                                    setData.AddressBook[strTargetNode][0] = strVal;
                                                }

                                                // IXW-MA targets get no call tone or ring tone
                                                // defaults.
                                                if ("IXW-MA" != strHaveData)
                                                {
                                                    // On IX rows, default call tones are added only
                                                    // where missing, so existing values are kept.
                                                    // CallTone gets g_SoundNameJPN["1"] and
                                                    // CallTone_Ver2 gets "1". If Device.HasContact
                                                    // accepts the target's device type, ContactCallSound
                                                    // gets g_SoundNameJPN["2"] and ContactCallSound_Ver2
                                                    // gets "2".
                                                    if (Callflag)
                                                    {
                                                        if (!setData.CallTone.ContainsKey(strTargetNode))
                                                        {
                                                            setData.CallTone.Add(strTargetNode, SSCommon.g_SoundNameJPN["1"]);
                                                        }
                                                        if (!setData.CallTone_Ver2.ContainsKey(strTargetNode))
                                                        {
                                                            setData.CallTone_Ver2.Add(strTargetNode, "1");
                                                        }

                                                        if (Device.HasContact(strHaveData))
                                                        {
                                                            if (!setData.ContactCallSound.ContainsKey(strTargetNode))
                                                            {
                                                                setData.ContactCallSound.Add(strTargetNode, SSCommon.g_SoundNameJPN["2"]);
                                                            }

                                                            if (!setData.ContactCallSound_Ver2.ContainsKey(strTargetNode))
                                                            {
                                                                setData.ContactCallSound_Ver2.Add(strTargetNode, "2");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // On other rows, a missing ring tone entry gets
                                                        // strContact, or strNotRingTone for IX-SPMIC targets
                                                        // and SIP selections.
                                                        if (!setData.RingToneKind.ContainsKey(strTargetNode))
                                                        {
                                                            if (("IX-SPMIC" != strHaveData) && ("SIP" != strValue))
                                                            {
                                                                setData.RingToneKind.Add(strTargetNode, strContact);
                                                            }
                                                            else
                                                            {
                                                                setData.RingToneKind.Add(strTargetNode, strNotRingTone);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Non-SIP targets keep their stored ring tone data
                                                            // unchanged.
                                                            if ("SIP" == strValue)
                                                            {
                                                                // Existing SIP ring tone data keeps its first
                                                                // six fields, sets fields 6, 8 and 10 to "0" and
                                                                // empties 7, 9 and 11. For example, strContact's
                                                                // layout ending "2&&&&&&2&&&&&&2&&&" ends as
                                                                // "0&&&&&&0&&&&&&0&&&". Only as many fields as are
                                                                // stored get written back.
                                                                callToneOption = SSCommon.SubStringData(setData.RingToneKind[strTargetNode]);
                                                                string strSetValue = string.Empty;
                                                                // Fields past index 11 match no case in the switch
                                                                // and are dropped from the rewritten value.
                                                                for (int intCnt = 0; intCnt < callToneOption.Count; intCnt++)
                                                                {
                                                                    switch (intCnt)
                                                                    {
                                                                        case 0:
                                                                        case 1:
                                                                        case 2:
                                                                        case 3:
                                                                        case 4:
                                                                        case 5:
                                                                            if (string.IsNullOrEmpty(strSetValue))
                                                                            {
                                                                                strSetValue = SSCommon.GetArrayItem(callToneOption, intCnt);
                                                                            }
                                                                            else
                                                                            {
                                                                                strSetValue += "&&&" + SSCommon.GetArrayItem(callToneOption, intCnt);
                                                                            }
                                                                            break;
                                                                        case 6:
                                                                        case 8:
                                                                        case 10:
                                                                            strSetValue += "&&&0";
                                                                            break;
                                                                        case 7:
                                                                        case 9:
                                                                        case 11:
                                                                            strSetValue += "&&&";
                                                                            break;
                                                                    }
                                                                }
                                                                setData.RingToneKind[strTargetNode] = strSetValue;
                                                            }
                                                        }
                                                    }
                                                }

                                                //Unlock Settings
                                                if (!setData.UnlockSet.ContainsKey(strTargetNode))
                                                {
                                                    // New unlock entries are made only for targets other
                                                    // than IXW-MA and IX-SPMIC, and only for non-SIP
                                                    // selections. The value is "2&&&" followed by a key,
                                                    // which stays empty unless SystemData.AutoUnlockSet
                                                    // is on.
                                                    if (("IXW-MA" != strHaveData) &&
                                                        ("IX-SPMIC" != strHaveData) &&
                                                        ("SIP" != strValue))
                                                    {
                                                        strValue1 = string.Empty;
                                                        if (ConfigFiles.MainDataList.SystemData.AutoUnlockSet)
                                                        {
                                                            if (unlockDatatmp.ContainsKey(strTargetNode))
                                                            {
                                                                strValue1 = unlockDatatmp[strTargetNode];
                                                            }
                                                            else
                                                            {
                                                                strValue1 = SSCommon.GetUnlockKey(SqlConn, strTargetNode);
                                                                unlockDatatmp.Add(strTargetNode, strValue1);
                                                            }

                                                            // The cache holds the uncut key, so IX rows pass it
                                                            // through StringCut with 4 on each use while non-IX
                                                            // rows store it whole.
                                                            if (Callflag)
                                                            {
                                                                strValue1 = SSCommon.StringCut(4, strValue1);
                                                            }
                                                        }
                                                        setData.UnlockSet.Add(strTargetNode, "2&&&" + strValue1);
                                                    }
                                                }
                                                else
                                                {
                                                    // A target switched to SIP loses its existing unlock
                                                    // entry. Other existing entries stay as stored.
                                                    if (strValue == "SIP")
                                                    {
                                                        setData.UnlockSet.Remove(strTargetNode);
                                                    }
                                                }
                                            }
                                            else if (ConfigFiles.MainDataList.IPTerminalList.ContainsKey(strTargetNode))
                                            {
                                                //Registration to address book
                                                if (!setData.AddressBook.ContainsKey(strTargetNode))
                                                {
                                                    // IP terminals are always stored with an empty flag,
                                                    // whether the cell reads selected or SIP, and with
                                                    // the next column's text on non-IX rows.
                                                    inputdata = new List<string>();
                                                    inputdata.Add(strVal);
                                                    inputdata.Add(string.Empty);
                                                    setData.AddressBook.Add(strTargetNode, inputdata);
                                                }
                                                else
                                                {
                                                    setData.AddressBook[strTargetNode][0] = strVal;
                                                    setData.AddressBook[strTargetNode][1] = string.Empty;
                                                }

                                                // On non-IX rows, a new IP terminal target gets
                                                // strNotRingTone. IX rows add no call tones for IP
                                                // terminals.
                                                if (!Callflag && !setData.RingToneKind.ContainsKey(strTargetNode))
                                                {
                                                    setData.RingToneKind.Add(strTargetNode, strNotRingTone);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (setData.AddressBook.ContainsKey(strTargetNode))
                                            {
                                                // Removed targets are collected and passed to
                                                // UnregistTerminal with setData once all columns of
                                                // the row are merged.
                                                rtnDelList.Add(strTargetNode);
                                                setData.AddressBook.Remove(strTargetNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //Terminal unregistration
                        if (rtnDelList.Count > 0)
                        {
                            SSCommon.UnregistTerminal(SqlConn, ref setData, strNode, rtnDelList);
                        }


                        // Writes the merged setData for this row's terminal, limited to the keys
                        // in keylist. Each row is written before the next row is read.
                        SSCommon.ReadWriteSettingFile(
                             SqlConn
                           , strNode
                           , setData
                           , dbD
                           , null
                           , keylist
                           , false
                           );
                    }
                }
                #endregion

                #region Error color redisplay
                // After all rows are saved, every visible cell not shown as uneditable goes back
                // to the editable colour. This clears the error and editing colours that
                // CheckAddressBook's count pass uses to find changed cells.
                for (int iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.Rows[iRow].Visible)
                    {
                        for (iCol = gdBase.Cols.Frozen; iCol < gdBase.Cols.Count; iCol++)
                        {
                            if (gdBase.Cols[iCol].Visible)
                            {
                                rg = gdBase.GetCellRange(iRow, iCol);
                                if (!rg.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                                {
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception)
            {
                // throw; keeps the original stack trace, and the finally block still ends the grid
                // update.
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }
        #endregion
    }
}
