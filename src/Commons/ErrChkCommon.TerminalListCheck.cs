/*
 * Checks the edited rows of a terminal list grid before they are saved, in two passes over the
 * grid. The first pass queues visible rows that are marked as edited. In BI mode it also counts
 * rows of one device type being added against a limit of 500, and in NE mode it removes each
 * edited terminal's own addresses and host name from duplicate lists built from MainDataList. The
 * second pass visits every listed column of every queued row and runs checks chosen by the mode
 * string strWriteNode (BI, NE, CU, PA, FU, DS or TS). It colours failed cells and builds rstrMsg
 * either through AddErrMessage or by direct assignment. Cells that pass while still in the editing
 * colour are collected in the instance list m_ChangeCellData, and their colour is restored only
 * when the whole check passes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using System.Data.SQLite;
using System.Reflection;
using C1.Win.C1FlexGrid;

namespace SupportTool.Commons
{
    /// <summary>
    /// 入力エラーチェック共通クラス
    /// </summary>
    public partial class ErrChkCommon
    {
        /// <summary>
        /// 表示リスト-保存時チェック
        /// </summary>
        /// <remarks>
        /// <para>引き数で渡された表示リストの編集行を保存していいか判定する</para>
        /// </remarks>
        public bool IsSaveTerminalListCheck(
            SQLiteConnection SqlConn,
            ListSetting listForm,
            string strWriteNode,
            ref string rstrMsg,
            List<string> aryColList,
            ref List<int> arySaveRows)
        {
            // Returns true when every queued row may be saved. It also returns true when the grid
            // control is missing, because then nothing is checked. Returns false at once on the
            // device limit, an image name that is too long, or a bad image. Otherwise it returns
            // false after the full pass when any cell was flagged. Exceptions are logged and
            // rethrown. rstrMsg receives the text to show. arySaveRows is appended to and never
            // cleared, so rows already in it on entry are checked again in the second pass.
            bool blReturn = false;

            // Everything, including the early returns, runs inside this try block. Any exception
            // from grid access, dictionary lookups or the database reads reaches the catch at the
            // end, is logged, and propagates to the caller. An exception is therefore never turned
            // into a false result.
            try
            {
                // This flag starts false. Once an error path sets it, every guarded assignment of
                // the message and the selection is skipped, so the first error's text and cell are
                // kept unless an unguarded branch replaces them.
                bool isNotSelectOneCell = false;
                // This is the range passed to grdTerminal.Select when the check fails. Every
                // branch that sets isNotSelectOneCell also assigns this range.
                CellRange cbSelectCell = default(CellRange);
                // This is the range of the cell under check. It starts as the single current cell.
                // Some branches widen it, to the four IPv4 octets or to an auth key together with
                // its number. Others move it, to the administrator ID or to the RTP start port.
                // Whatever it holds when an error is recorded becomes the selection.
                CellRange cbTargetCell = default(CellRange);
                // Holds the current cell's text. It is shared by all rows and columns and is read
                // afresh at the start of each column, so a converted value never carries over to
                // the next column.
                string strValue = string.Empty;
                // Scratch text used while the NE duplicate lists are built and trimmed from stored
                // terminal data.
                string strThisRowColIPString = string.Empty;
                // Holds the full path read from a receipt image column. Only the file name part is
                // checked for length, but the whole path is passed to the PNG check.
                string strImagePath = string.Empty;
                // Normally this is a column name from aryColList. On IX rows one contact input
                // column is replaced with another key. From that point on, the InputStyle lookup,
                // IsInputItem, the CU switch and the m_ChangeCellData entry all see the
                // substituted name.
                string strKeyName = string.Empty;
                // The column index of strKeyName. The RTP checks subtract 1 from it to reach the
                // start port column.
                int iHeaderColumnIndex = 0;
                // Passed by reference to GetComboValue. It is reset before each use. The guide
                // group case also borrows it to hold the FU_SCREEN_MODE value.
                string mode = string.Empty;
                // Passed by reference to GetComboValue as well. Its starting value depends on the
                // mode: true for PA and FU columns, false for DS columns.
                bool bUpdateSave = false;
                // Set once this row's joined IPv4 address has been reported, either as a duplicate
                // or as a refused address.
                bool isErrIPv4Addr = false;

                // Counts the queued rows that are still being added and carry the device type
                // number held in strKeyNo. It is only incremented in BI mode.
                int numberOfIXWMA = 0;
                // strKeyNo is the device type key counted for the device limit. It also names that
                // type in the limit message.
                string strKeyNo = SSCommon.GetKeyNo("IXW-MA");


                // The start and end log lines show whether a call finished normally. A return with
                // an error writes no END line.
                SSCommon.WriteLog("Debug::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::START");
                // 子画面の特定グリッドが見つかるかチェックする
                if (listForm.Controls["gdSysConf"] != null)
                {
                    // The cast throws InvalidCastException if the control named gdSysConf is not a
                    // SystemConfigGrid. That exception goes through the catch below and is
                    // rethrown.
                    SystemConfigGrid grdTerminal = (SystemConfigGrid)listForm.Controls["gdSysConf"];
                    // Despite its name, this is not the method's result, which is held in
                    // blReturn. It is a per-cell flag that only the RTP port cases clear, and it
                    // is set back to true after each cell.
                    bool blReturnOK = true;
                    // Several independent checks on the same cell may each set this flag, and none
                    // of them clears it. A single failure is therefore enough for the cell to be
                    // coloured and for the whole check to fail.
                    bool bErr = false;
                    // When this flag is set, the error block replaces rstrMsg with the
                    // terminal-not-found message, even if an earlier check on the cell had written
                    // other text.
                    bool isErrTerminalNo = false;
                    // The error block tests this flag before isErrTerminalNo. When both are set on
                    // one cell, the unsupported-type message is the one shown.
                    bool isErrTypeKind = false;
                    // Collects the terminal numbers that fail the registered-address tests, across
                    // all rows and columns. A Contains check before each Add keeps every number in
                    // the list only once.
                    List<string> ErrorArray = new List<string>();
                    // m_ChangeCellData is instance state and is cleared on every call. It collects
                    // the passing cells whose editing colour is restored only after the whole
                    // check succeeds.
                    m_ChangeCellData.Clear();

                    // Cleared at the start of each row. The first octet column that has a value
                    // fills it, so the joined address of a row is built and tested only once.
                    string strAfterThisRowColIPString = string.Empty; // 機器の設定後のIPアドレス
                    // This index is reused. It is the grid row in both passes, and then the index
                    // into m_ChangeCellData in the loop that restores colours.
                    int iRow = 0;
                    // The position in aryColList, not a grid column index.
                    int iLastColumnIndex = 0;
                    // The position in arySaveRows during the second pass.
                    int iCnt2 = 0;
                    // Looked up per remembered cell only in the final colour restore loop.
                    ListHeaderStyle udtListHeaderStyle = null;

                    // The terminal number the row had before editing, read from BEFORE_EDIT_NODE.
                    // It is used for the database reads, the CU usage fallback, the group checks
                    // and the tests that a target is not the terminal itself.
                    string strKeyNoEdit = string.Empty;                     // 編集元KEYNO
                    // Holds the release type from ChkReleaseType during the second pass. The
                    // colour restore loop reuses the same variable to hold the row status text.
                    string strReleaseType = string.Empty;
                    // In the first pass this holds the grid's BI_DEVICE_TYPE for added rows. In
                    // the second pass it holds the stored device type of the edited terminal.
                    string deviceType = string.Empty;
                    // The ItemFlag of the stored device type. It is passed to every GetComboValue
                    // call on the row.
                    string strUsableType = string.Empty;
                    // The KeyName of the stored device type. It is also passed to every
                    // GetComboValue call on the row.
                    string strEntryType = string.Empty;
                    // True only when the stored terminal's release type is "IX". It enables the
                    // contact input key substitution and the TS slot 01 mapping, and it is also
                    // passed to IsInputItem.
                    bool isTypeIX = false;

                    // The FU target checks reassign this variable to the target terminal's data.
                    // After those checks it no longer refers to the edited terminal.
                    TerminalBaseDataList udtTerminalBaseDataList = null;    // 端末情報
                    // Rebuilt for each row that is not being added. The address book and user
                    // sounds attached to it are what GetComboValue and the TS address book tests
                    // consult.
                    TerminalDataList udtTerminalDataList = null;            // 編集元端末の設定情報

                    // These four hold scratch values for the FU auth key checks and are cleared at
                    // the start of every FU column. In each AUTH case, the variable with the key's
                    // own number holds the converted key number, and the other three hold the
                    // remaining auth key values.
                    string strUserTone1 = string.Empty;
                    string strUserTone2 = string.Empty;
                    string strUserTone3 = string.Empty;
                    string strUserTone4 = string.Empty;

                    // 登録されているインターホンのアドレスを格納しているdicarray
                    Dictionary<string, List<string>> addressBook = null;
                    // 登録されている音声だけのDictionary
                    Dictionary<int, List<string>> udtUserSounds1 = null;

                    // Null outside BI mode. Only the BI terminal number check reads it.
                    List<string> addressBookAry = null;
                    // In BI mode this list starts with every IP terminal number. It grows with
                    // each new terminal number accepted during this pass, so two edited rows given
                    // the same new number flag the second one.
                    if (strWriteNode == "BI")
                    {
                        // The list starts from the keys of IPTerminalList only. Registered
                        // terminals are checked separately through TerminalBaseList at the
                        // duplicate test.
                        addressBookAry = new List<string>();
                        // This copies the key set. Adding new numbers to the list later does not
                        // change IPTerminalList itself.
                        addressBookAry.AddRange(MainDataList.IPTerminalList.Keys);
                    }

                    // In NE mode these lists hold every registered terminal's IPv4 address, IPv6
                    // address and host name for the duplicate checks. IPv6 addresses are stored
                    // lower-cased so that comparison ignores letter case. IPv4 strings and host
                    // names are compared exactly, so two host names that differ only in case are
                    // not duplicates. Empty values are never added.
                    List<string> tmp_NE_IPV4_SRC_ADDR_Ary = null;
                    // Null in every mode other than NE. Only the NE branches read these three
                    // lists.
                    List<string> tmp_NE_IPV6_SRC_ADDR_Ary = null;
                    List<string> tmp_NE_HOST_NAME_Ary = null;
                    // The three lists are built once per call, before any row is examined, from
                    // every registered terminal. That includes the terminals being edited, whose
                    // own entries the first pass then removes.
                    if (strWriteNode == "NE")
                    {
                        // Plain lists with linear Contains and Remove. A value held by two
                        // terminals appears twice.
                        tmp_NE_IPV4_SRC_ADDR_Ary = new List<string>();
                        tmp_NE_IPV6_SRC_ADDR_Ary = new List<string>();
                        tmp_NE_HOST_NAME_Ary = new List<string>();
                        // Visits every registered terminal number in TerminalBaseList.
                        foreach (var item in MainDataList.TerminalBaseList.Keys)
                        {
                            // The terminal number is used as the dictionary key, so this lookup
                            // always finds an entry.
                            TerminalBaseDataList tmp_TempTerminalBaseDataList = MainDataList.TerminalBaseList[item];

                            // The stored IPv4 address is read as a single dotted string. The grid
                            // row instead splits it into four octet columns, which are joined back
                            // together before comparison.
                            strThisRowColIPString = SSCommon.TBDataListRead(tmp_TempTerminalBaseDataList, "NE_IPV4_SRC_ADDR");
                            if (!string.IsNullOrEmpty(strThisRowColIPString))
                            {
                                tmp_NE_IPV4_SRC_ADDR_Ary.Add(strThisRowColIPString);
                            }

                            // Each stored IPv6 address is lower-cased once here. Grid values are
                            // lower-cased when they are compared later.
                            strThisRowColIPString = SSCommon.TBDataListRead(tmp_TempTerminalBaseDataList, "NE_IPV6_SRC_ADDR");
                            if (!string.IsNullOrEmpty(strThisRowColIPString))
                            {
                                tmp_NE_IPV6_SRC_ADDR_Ary.Add(strThisRowColIPString.ToLower());
                            }

                            // Host names are stored without any case change.
                            strThisRowColIPString = SSCommon.TBDataListRead(tmp_TempTerminalBaseDataList, "NE_HOST_NAME");
                            if (!string.IsNullOrEmpty(strThisRowColIPString))
                            {
                                tmp_NE_HOST_NAME_Ary.Add(strThisRowColIPString);
                            }
                        }
                    }

                    // These variables are reset again just before the second pass. Declaring them
                    // here keeps them in scope for every cell.
                    string administratorId = string.Empty;
                    string userId = string.Empty;
                    bool adminIDFlag = false;
                    bool adminPassFlag = false;
                    string strErrMsg = string.Empty;
                    // Created only just before the second pass, so every call starts with no
                    // recorded messages.
                    List<string> aryErrMsg = null;

                    // Holds the row's ROW_STATUS text. It is read again for each row in both
                    // passes.
                    string addMode = string.Empty;

                    // First pass. Only visible rows marked EDIT_ROW and accepted by IsDeleteRow
                    // are queued for the second pass. Starting at Rows.Fixed skips the header
                    // rows.
                    for (iRow = grdTerminal.Rows.Fixed; iRow < grdTerminal.Rows.Count; iRow++)
                    {
                        // Hidden rows are never checked, even when they are marked as edited.
                        if (grdTerminal.Rows[iRow].Visible && 
                            SSCommon.TryParseBoolean(grdTerminal.GetData(iRow, "EDIT_ROW")))
                        {
                            // Rows that IsDeleteRow rejects never enter arySaveRows, so the second
                            // pass does not examine them.
                            if (IsDeleteRow(iRow, aryColList, grdTerminal))
                            {
                                // Only BI mode counts rows for the device limit.
                                if (strWriteNode == "BI")
                                {
                                    // 追加するIXW-MAの台数を数える
                                    addMode = SSCommon.TryParseString(grdTerminal.GetData(iRow, "ROW_STATUS"));
                                    // Only rows still in the "Add" state are counted. Devices
                                    // already saved are counted separately by
                                    // SSCommon.GetNumberOfTerms below.
                                    if ("Add" == addMode)
                                    {
                                        // The type is read from the grid because an added row has
                                        // no stored data yet.
                                        deviceType = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_DEVICE_TYPE"));
                                        // Compares the grid's device type number with the key
                                        // number that GetKeyNo returned for the limited type.
                                        if (deviceType == strKeyNo)
                                        {
                                            // For example, three added rows of this type leave the
                                            // count at 3.
                                            numberOfIXWMA++;
                                        }
                                    }
                                }
                                // The edited terminal's own current IPv4 address, IPv6 address and
                                // host name are taken out of the duplicate lists. Keeping an
                                // unchanged value therefore does not collide with itself. This
                                // lookup uses the row's BI_NODE_NO, while the second pass finds
                                // the stored terminal through BEFORE_EDIT_NODE.
                                if (strWriteNode == "NE")
                                {
                                    // 編集対象の端末は重複チェック対象から外す
                                    string strEditNo = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_NODE_NO"));
                                    // A row whose BI_NODE_NO is not registered, such as one with a
                                    // new number, removes nothing from the lists.
                                    if (MainDataList.TerminalBaseList.ContainsKey(strEditNo))
                                    {
                                        var tmp_TerminalBaseList = MainDataList.TerminalBaseList[strEditNo];
                                        // Reads the stored address, not the edited grid value.
                                        // What is removed is the value the terminal held before
                                        // this edit.
                                        strThisRowColIPString = SSCommon.TBDataListRead(tmp_TerminalBaseList, "NE_IPV4_SRC_ADDR");
                                        // Remove drops only the first match. If two terminals
                                        // stored the same address, one copy stays in the list, and
                                        // an edited row that keeps that address is still flagged.
                                        if (!string.IsNullOrEmpty(strThisRowColIPString) && tmp_NE_IPV4_SRC_ADDR_Ary.Contains(strThisRowColIPString))
                                        {
                                            // Removing the value means the edited row may keep its
                                            // own address without being reported as a duplicate of
                                            // itself.
                                            tmp_NE_IPV4_SRC_ADDR_Ary.Remove(strThisRowColIPString);
                                        }

                                        // The stored IPv6 address is lower-cased before the
                                        // lookup, because the list was built lower-cased.
                                        strThisRowColIPString = SSCommon.TBDataListRead(tmp_TerminalBaseList, "NE_IPV6_SRC_ADDR");
                                        if (!string.IsNullOrEmpty(strThisRowColIPString) && tmp_NE_IPV6_SRC_ADDR_Ary.Contains(strThisRowColIPString.ToLower()))
                                        {
                                            // The lower-cased form is removed, matching how the
                                            // entry was added.
                                            tmp_NE_IPV6_SRC_ADDR_Ary.Remove(strThisRowColIPString.ToLower());
                                        }

                                        // The host name is removed with exact case.
                                        strThisRowColIPString = SSCommon.TBDataListRead(tmp_TerminalBaseList, "NE_HOST_NAME");
                                        if (!string.IsNullOrEmpty(strThisRowColIPString) && tmp_NE_HOST_NAME_Ary.Contains(strThisRowColIPString))
                                        {
                                            // This removes the terminal's own host name in the
                                            // same way.
                                            tmp_NE_HOST_NAME_Ary.Remove(strThisRowColIPString);
                                        }

                                    }
                                }
                                // Added whatever the mode, after the mode-specific steps. Every
                                // visible edited row that IsDeleteRow accepts is queued.
                                arySaveRows.Add(iRow);
                            }
                        }
                    }
                    // IXW-MAは500台まで設定可能
                    if (0 < numberOfIXWMA)
                    {
                        // The limit applies to the registered devices of this type plus the rows
                        // being added. For example, 498 registered and 3 added give 501, which
                        // exceeds 500, and saving stops here before any cell is checked or
                        // coloured. A total of exactly 500 passes.
                        int numberOfExistIMWMA = SSCommon.GetNumberOfTerms("IXW-MA");

                        if (500 < (numberOfIXWMA + numberOfExistIMWMA))
                        {
                            // This return leaves no cell selected or coloured. arySaveRows already
                            // holds every queued row at this point.
                            rstrMsg = MessageCommon.MsgErrNewSysTermmaxCnt.Replace(
                                "[strReplace1]", MainDataList.DeviceTypes[strKeyNo].TypeName);

                            // The second placeholder receives the limit, 500, as text.
                            rstrMsg = rstrMsg.Replace(
                                "[strReplace2]", SSCommon.TryParseString(500));

                            return blReturn;
                        }
                    }

                    // These values are cleared again between the passes. adminPassFlag is not
                    // reset here, but each use sets it before reading it.
                    administratorId = string.Empty;
                    userId = string.Empty;
                    adminIDFlag = false;
                    strErrMsg = string.Empty;
                    // A fresh list for this call, so a message that was recorded in an earlier
                    // call can be added again.
                    aryErrMsg = new List<string>();
                    
                    // Second pass over the queued rows. For each column in aryColList the checks
                    // below run in order. The per-cell flags are reset at the end of each cell, so
                    // bErr, blReturnOK, isErrTypeKind and isErrTerminalNo describe only the
                    // current cell.
                    for (iCnt2 = 0; iCnt2 < arySaveRows.Count; iCnt2++)
                    {
                        // Clearing the joined address per row means a row with empty octets does
                        // not reuse the address built for the previous row.
                        strAfterThisRowColIPString = string.Empty;
                        isErrIPv4Addr = false;
                        // The row index comes from the queue. It includes any rows the caller had
                        // already placed in arySaveRows.
                        iRow = arySaveRows[iCnt2];

                        // Rows being added have no stored terminal yet, so the block that loads
                        // stored data is skipped for them.
                        addMode = SSCommon.TryParseString(grdTerminal.GetData(iRow, "ROW_STATUS"));
                        // Every other status, including an empty one, is treated as a stored
                        // terminal and must be found under BEFORE_EDIT_NODE.
                        if ("Add" != addMode)
                        {
                            // 追加以外なら編集元にあるはず
                            strKeyNoEdit = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BEFORE_EDIT_NODE"));
                            // A non-added row whose BEFORE_EDIT_NODE is not registered is treated
                            // as an internal inconsistency. It is logged and thrown here, and the
                            // catch below logs it once more before rethrowing.
                            if (MainDataList.TerminalBaseList.ContainsKey(strKeyNoEdit))
                            {
                                // The terminal's stored base data. The release type, device type
                                // and combo conversions for this row are derived from it.
                                udtTerminalBaseDataList = MainDataList.TerminalBaseList[strKeyNoEdit];
                            }
                            else
                            {
                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::SSConst.KEY_DATA_NODE_NO=[" + strKeyNoEdit + "] Nothing  Program Error");
                                // The message and parameter name are fixed strings. The catch
                                // below writes one more log line before the exception reaches the
                                // caller.
                                throw new ArgumentException("Program Error", "original");
                            }

                            // The release type is taken from the stored data, not from anything
                            // edited in the grid.
                            strReleaseType = SSCommon.ChkReleaseType(udtTerminalBaseDataList);

                            // A new object is created for each row, so no address book or sounds
                            // carry over from the previous row.
                            udtTerminalDataList = new TerminalDataList();

                            // データを編集初期化する
                            SSCommon.SettingDataInit(ref udtTerminalDataList);

                            // データベースから該当端末のアドレス帳情報を取得する
                            addressBook = new Dictionary<string, List<string>>();
                            // The address book and user sounds are read from the database for the
                            // terminal as stored, not from the grid. Transfer targets below are
                            // checked against this address book, and GetComboValue converts sound
                            // values with these sounds.
                            SSCommon.DBAddressBookDataRead(SqlConn, strKeyNoEdit, ref addressBook);
                            // The address book is keyed by terminal number. Each entry is a list
                            // of strings, and the TS checks read index 1 of that list.
                            udtTerminalDataList.AddressBook = addressBook;
                            // 登録音声取得
                            udtUserSounds1 = new Dictionary<int, List<string>>();
                            // Sounds are keyed by number and read for the stored terminal named by
                            // strKeyNoEdit.
                            SSCommon.DBUserSoundDataRead(SqlConn, strKeyNoEdit, ref udtUserSounds1);
                            // Only the FU, PA and DS conversions below read these sounds.
                            udtTerminalDataList.UserSounds = udtUserSounds1;

                            strReleaseType = SSCommon.ChkReleaseType(udtTerminalBaseDataList);
                            // Only the release type "IX" turns on the key name substitutions for
                            // the contact input usage column and the transfer target columns
                            // further down.
                            if ("IX" == strReleaseType)
                            {
                                // Applies to the whole row and stays set until the next row that
                                // is not being added.
                                isTypeIX = true;
                            }
                            else
                            {
                                isTypeIX = false;
                            }

                            // The device type is read from stored data. A type changed in the grid
                            // therefore does not affect the combo conversions on this row.
                            deviceType = SSCommon.TBDataListRead(udtTerminalBaseDataList, "BI_DEVICE_TYPE");
                            // MainDataList.DeviceTypes must contain the stored device type. The
                            // item flag and key name read here are passed to every GetComboValue
                            // call for this row.
                            strUsableType = MainDataList.DeviceTypes[deviceType].ItemFlag;
                            strEntryType = MainDataList.DeviceTypes[deviceType].KeyName;
                        }

                        // Columns are checked in aryColList order, and some checks depend on that
                        // order. The FU key number test reads the colour its auth key received
                        // earlier in this pass. The IPv4 address is joined at the first octet
                        // column that has a value.
                        for (iLastColumnIndex = 0; iLastColumnIndex < aryColList.Count; iLastColumnIndex++)
                        {
                            // Each column name must also exist as a grid column and as an
                            // InputStyle key for the value checks to run.
                            strKeyName = aryColList[iLastColumnIndex];
                            // Reads the cell as text. Check-box columns may override it right
                            // below.
                            strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                            // Every name in aryColList must be a grid column. This index is used
                            // to colour the failed cell and, for the RTP ports, to find the start
                            // port cell to its left.
                            iHeaderColumnIndex = grdTerminal.Cols[strKeyName].Index;

                            // Check-box columns are turned into their stored form: checked becomes
                            // "1" and unchecked becomes "2". Any other check state leaves the text
                            // read from the cell data.
                            if ((grdTerminal.Cols[strKeyName].DataType != null) && grdTerminal.Cols[strKeyName].DataType.Equals(typeof(bool)))
                            {
                                // The check state is read through the cell check API, not from
                                // GetData.
                                if (grdTerminal.GetCellCheck(iRow, grdTerminal.Cols[strKeyName].Index).Equals(CheckEnum.Checked))
                                {
                                    // "1" is the stored form of a checked box.
                                    strValue = "1";
                                }
                                else if (grdTerminal.GetCellCheck(iRow, grdTerminal.Cols[strKeyName].Index).Equals(CheckEnum.Unchecked))
                                {
                                    // "2" is the stored form of an unchecked box.
                                    strValue = "2";
                                }
                            }

                            // Hidden columns and cells without a checked input style are not
                            // validated. Their colours are left as they are.
                            if (grdTerminal.Cols[strKeyName].Visible
                                && grdTerminal.IsCheckInputStyle(iRow, strKeyName))
                            {
                                // Once this row's joined IPv4 address has been reported, octet
                                // columns 2 to 4 are skipped entirely, so the same address is not
                                // reported and coloured again for each octet. isErrIPv4Addr is
                                // cleared at the start of every row, so the skip never carries
                                // over to the next row.
                                if (!isErrIPv4Addr || (strKeyName != "NE_IPV4_SRC_ADDR_2" && strKeyName != "NE_IPV4_SRC_ADDR_3" && strKeyName != "NE_IPV4_SRC_ADDR_4"))
                                {
                                    // A single-cell range. Later branches may replace it with a
                                    // wider or different range.
                                    cbTargetCell = grdTerminal.GetCellRange(iRow, iHeaderColumnIndex);

                                    // Cells in the title colour or the uneditable colour, and
                                    // cells carrying an image, are treated as read-only and
                                    // skipped.
                                    if (cbTargetCell.StyleDisplay.BackColor != SSConst.m_TitleGridColor
                                        && cbTargetCell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable
                                        && cbTargetCell.Image == null)
                                    {
                                        // Each call has exactly one mode string, so the BI and NE
                                        // blocks never both run for the same call.
                                        if (strWriteNode == "BI")
                                        {
                                            // An unchanged terminal number equals BEFORE_EDIT_NODE
                                            // and is not tested. Only a new or renamed number has
                                            // to be free, and an empty number is left to the input
                                            // checks.
                                            if (strKeyName.Equals("BI_NODE_NO") && !string.IsNullOrEmpty(strValue))
                                            {
                                                // The number the row had before editing. For an
                                                // added row this is whatever BEFORE_EDIT_NODE holds.
                                                string tmpBeforeTerminalNumber =
                                                    SSCommon.TryParseString(grdTerminal.GetData(iRow, "BEFORE_EDIT_NODE"));

                                                // For example, a row moved from "101" to "102" is
                                                // tested, while a row that keeps "101" is not.
                                                if (strValue != tmpBeforeTerminalNumber)
                                                {
                                                    // 登録済みの番号かチェック
                                                    if (MainDataList.TerminalBaseList.ContainsKey(strValue)
                                                        || MainDataList.IPTerminalList.ContainsKey(strValue)
                                                        || addressBookAry.Contains(strValue))
                                                    {
                                                        // The new number clashes with a registered terminal,
                                                        // an IP terminal, or a number already taken by an
                                                        // earlier row in this pass. The message names the IP
                                                        // terminal label when the clash is with
                                                        // IPTerminalList, and the terminal number label
                                                        // otherwise.
                                                        bErr = true;
                                                        // The label is chosen by which list contains the
                                                        // number. TerminalBaseList is not consulted for the
                                                        // label.
                                                        if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            // The first placeholder holds the label and the
                                                            // second holds the clashing number. This message
                                                            // replaces any text already in rstrMsg.
                                                            rstrMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace(
                                                            "[strReplace1]", SSConstLanguage.LanguageData.DlgTitleIPTermAddress);
                                                            rstrMsg = rstrMsg.Replace("[strReplace2]", strValue);
                                                        }
                                                        else
                                                        {
                                                            // MainDataList.TreeMenuNodes must contain
                                                            // BI_NODE_NO, or this lookup throws.
                                                            rstrMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace(
                                                            "[strReplace1]", MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText);
                                                            rstrMsg = rstrMsg.Replace("[strReplace2]", strValue);
                                                        }

                                                        // Both the number and the final message text are
                                                        // written to the log.
                                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::TermNo=["
                                                            + strValue + "] Duplicate rstrMsg=[" + rstrMsg + "]");
                                                        // Scrolls the grid so the failing row is at the top.
                                                        // Each later error in BI mode scrolls again, so the
                                                        // last one decides the final scroll position.
                                                        grdTerminal.TopRow = iRow;
                                                        // The column is looked up again by name, which gives
                                                        // the same cell as cbTargetCell.
                                                        CellRange tempCellRange =
                                                            grdTerminal.GetCellRange(iRow, grdTerminal.Cols[aryColList[iLastColumnIndex]].Index);
                                                        if (tempCellRange.StyleDisplay.BackColor != SSConst.m_TitleGridColor
                                                            && tempCellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                                        {
                                                            tempCellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        }

                                                        // Only the first flagged cell of the call becomes
                                                        // the selection.
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Remembered so that a later row choosing the same
                                                        // new number is flagged.
                                                        addressBookAry.Add(strValue);
                                                    }
                                                }
                                            }
                                            else if (strKeyName.Equals("BI_ADMIN_ID"))
                                            {
                                                // Cleared before the two ID tests, so the result
                                                // reflects only this cell.
                                                adminIDFlag = false;

                                                // The default administrator ID is compared with
                                                // exact case. SSConst.NGID is compared against the
                                                // lower-cased input, so it matches only if the
                                                // constant itself is lower case; when it does, every
                                                // casing of the input is refused.
                                                if (SSConst.DefaultAdminID.Equals(strValue))
                                                {
                                                    // Both tests can match the same value, so one cell
                                                    // can add two messages.
                                                    adminIDFlag = true;
                                                    strErrMsg =
                                                        MessageCommon.MsgComErrSameInitial.Replace(
                                                            "[ReplaceString]",
                                                            SSConstLanguage.LanguageData.BiLblIdPassAdminId);
                                                    // Added through AddErrMessage, so the same text is
                                                    // not repeated when several rows fail the same way.
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                }
                                                // ToLower is culture-sensitive, so the lower-case
                                                // form depends on the current culture.
                                                if (SSConst.NGID.Equals(strValue.ToLower()))
                                                {
                                                    adminIDFlag = true;
                                                    // MsgWarIdpassNotUsed is used as it is, with no
                                                    // placeholders filled.
                                                    strErrMsg = MessageCommon.MsgWarIdpassNotUsed;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                }
                                                // Any of the administrator ID tests that failed
                                                // leads to the same colouring and first-error
                                                // selection.
                                                if (adminIDFlag)
                                                {
                                                    bErr = true;
                                                    grdTerminal.TopRow = iRow;
                                                    CellRange tempCellRange =
                                                        grdTerminal.GetCellRange(iRow, grdTerminal.Cols[aryColList[iLastColumnIndex]].Index);
                                                    if (tempCellRange.StyleDisplay.BackColor != SSConst.m_TitleGridColor
                                                        && tempCellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                                    {
                                                        tempCellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    }
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                            }
                                            else if (strKeyName.Equals("BI_ADMIN_PASS"))
                                            {
                                                // Set per cell, so a flag from an earlier row does
                                                // not leak into this one.
                                                adminPassFlag = false;

                                                // Only the default password is refused here. The
                                                // password gets no NGID test.
                                                if (SSConst.DefaultAdminPASS.Equals(strValue))
                                                {
                                                    // The placeholder names the administrator password
                                                    // label in the message.
                                                    adminPassFlag = true;
                                                    strErrMsg =
                                                        MessageCommon.MsgComErrSameInitial.Replace(
                                                            "[ReplaceString]",
                                                            SSConstLanguage.LanguageData.BiLblIdPassAdminPass);
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                }
                                                // The password failure is coloured and selected in
                                                // the same way as the ID failure.
                                                if (adminPassFlag)
                                                {
                                                    bErr = true;
                                                    grdTerminal.TopRow = iRow;
                                                    CellRange tempCellRange =
                                                        grdTerminal.GetCellRange(iRow, grdTerminal.Cols[aryColList[iLastColumnIndex]].Index);
                                                    if (tempCellRange.StyleDisplay.BackColor != SSConst.m_TitleGridColor
                                                        && tempCellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                                    {
                                                        tempCellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    }
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                            }
                                            else if (strKeyName.Equals("BI_USER_ID"))
                                            {

                                                // Checked when the user ID column is visited. The
                                                // administrator ID and user ID read from the grid
                                                // must differ, compared with exact case. Two empty
                                                // IDs are allowed.
                                                adminIDFlag = false;
                                                // Both IDs are read from the grid rather than from
                                                // strValue, so the administrator ID is compared in
                                                // its raw cell form.
                                                administratorId = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_ADMIN_ID"));
                                                // This is the same column that is currently being
                                                // visited.
                                                userId = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_USER_ID"));
                                                // string.Equals is an ordinal comparison, so "Admin"
                                                // and "admin" count as different IDs.
                                                if (administratorId.Equals(userId) && !string.IsNullOrEmpty(administratorId))
                                                {
                                                    adminIDFlag = true;
                                                    strErrMsg = MessageCommon.MsgErrTermDuplicationID;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                }
                                                if (adminIDFlag)
                                                {
                                                    // Both ID cells are coloured, and cbTargetCell moves
                                                    // to the administrator ID cell so that this cell is
                                                    // selected if it is the first error.
                                                    cbTargetCell = grdTerminal.GetCellRange(iRow, grdTerminal.Cols["BI_ADMIN_ID"].Index);
                                                    // The administrator ID cell is coloured here even if
                                                    // that column was already checked or is hidden.
                                                    cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    // The user ID cell is coloured here, and the error
                                                    // block below colours it once more.
                                                    grdTerminal.GetCellRange(iRow, grdTerminal.Cols["BI_USER_ID"].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                                    bErr = true;
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                                // The user ID gets the same NGID test as the
                                                // administrator ID, ignoring the case of the input.
                                                adminIDFlag = false;
                                                // strValue here is the user ID from the current
                                                // column.
                                                if (SSConst.NGID.Equals(strValue.ToLower()))
                                                {
                                                    adminIDFlag = true;
                                                    strErrMsg = MessageCommon.MsgWarIdpassNotUsed;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                }
                                                if (adminIDFlag)
                                                {
                                                    bErr = true;
                                                    grdTerminal.TopRow = iRow;
                                                    CellRange tempCellRange =
                                                        grdTerminal.GetCellRange(iRow, grdTerminal.Cols[aryColList[iLastColumnIndex]].Index);
                                                    if (tempCellRange.StyleDisplay.BackColor != SSConst.m_TitleGridColor
                                                        && tempCellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                                    {
                                                        tempCellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    }
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                            }
                                        }
                                        else if (strWriteNode == "NE")
                                        {
                                            // The four IPv4 octet columns share one combined
                                            // duplicate test; see the joining of the address
                                            // below.
                                            if (strKeyName.Equals("NE_IPV4_SRC_ADDR_1")
                                                || strKeyName.Equals("NE_IPV4_SRC_ADDR_2")
                                                || strKeyName.Equals("NE_IPV4_SRC_ADDR_3")
                                                || strKeyName.Equals("NE_IPV4_SRC_ADDR_4"))
                                            {
                                                // Builds the joined address once per row. After the
                                                // first octet column with a value,
                                                // strAfterThisRowColIPString is no longer empty, so
                                                // later octets skip this block. For example, octet
                                                // values a, b, c and d give "a.b.c.d", and an empty
                                                // octet leaves two dots next to each other.
                                                if (string.IsNullOrEmpty(strAfterThisRowColIPString) && !string.IsNullOrEmpty(strValue))
                                                {
                                                    // All four octets are read from the grid, whichever
                                                    // octet column is current.
                                                    strAfterThisRowColIPString = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_1"));
                                                    strAfterThisRowColIPString = strAfterThisRowColIPString + "." + SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_2"));
                                                    strAfterThisRowColIPString = strAfterThisRowColIPString + "." + SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_3"));
                                                    strAfterThisRowColIPString = strAfterThisRowColIPString + "." + SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_4"));

                                                    // The address is compared with every registered
                                                    // address except this terminal's own, and with the
                                                    // addresses accepted from earlier rows in this pass.
                                                    // The whole four-column range is coloured.
                                                    if (tmp_NE_IPV4_SRC_ADDR_Ary.Contains(strAfterThisRowColIPString))
                                                    {
                                                        // エラー場所
                                                        cbTargetCell = grdTerminal.GetCellRange(iRow, grdTerminal.Cols["NE_IPV4_SRC_ADDR_1"].Index, iRow, grdTerminal.Cols["NE_IPV4_SRC_ADDR_4"].Index);
                                                        // The four octet cells are coloured as one range,
                                                        // and that range also becomes the selection if this
                                                        // is the first error.
                                                        cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;

                                                        // bErr is set for the current octet column only, but
                                                        // the colour already covers all four cells.
                                                        bErr = true;
                                                        isErrIPv4Addr = true;
                                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::IPv4=[" + strAfterThisRowColIPString + "] Duplicate");
                                                        // The duplicate message goes through AddErrMessage,
                                                        // so it appears once however many rows repeat it.
                                                        strErrMsg = MessageCommon.MsgWarOverlapIpAddress;
                                                        AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // 設定できないIPアドレスのエラー
                                                        if (SSConst.aryErrorIPv4.Contains(strAfterThisRowColIPString))
                                                        {
                                                            // エラー場所
                                                            cbTargetCell = grdTerminal.GetCellRange(iRow, grdTerminal.Cols["NE_IPV4_SRC_ADDR_1"].Index, iRow, grdTerminal.Cols["NE_IPV4_SRC_ADDR_4"].Index);
                                                            // Addresses listed in SSConst.aryErrorIPv4 are
                                                            // refused with the generic message even when no
                                                            // other terminal uses them.
                                                            cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;

                                                            // A refused address is handled like a duplicate for
                                                            // the purpose of skipping the remaining octet
                                                            // columns.
                                                            bErr = true;
                                                            isErrIPv4Addr = true;
                                                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::ErrorIPv4=[" + strAfterThisRowColIPString + "] Duplicate");
                                                            // This uses the generic list update message, not the
                                                            // duplicate message.
                                                            strErrMsg = MessageCommon.MsgWarListUpdate;
                                                            AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }

                                                        // The address is added even when it was just
                                                        // reported as unusable, so a later row with the same
                                                        // address fails the duplicate test instead. Every
                                                        // accepted address joins the list, so two edited
                                                        // rows given the same new address flag the second
                                                        // one.
                                                        tmp_NE_IPV4_SRC_ADDR_Ary.Add(strAfterThisRowColIPString);
                                                    }
                                                }
                                            }
                                            // An empty IPv6 value is never flagged. It still
                                            // reaches the else branch and is added to the list as
                                            // an empty string.
                                            if (strKeyName.Equals("NE_IPV6_SRC_ADDR"))//IPv6
                                            {
                                                // Both sides are lower-cased, so case differences do
                                                // not hide a duplicate. An accepted address joins
                                                // the list so that the next row with it is flagged.
                                                if (tmp_NE_IPV6_SRC_ADDR_Ary.Contains(strValue.ToLower()) && !string.IsNullOrEmpty(strValue))
                                                {
                                                    // The cell is coloured later by the error block's
                                                    // default case.
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::IPv6=[" + strValue + "] Duplicate");
                                                    // This is the same duplicate message the IPv4 test
                                                    // uses, so AddErrMessage keeps only one copy.
                                                    strErrMsg = MessageCommon.MsgWarOverlapIpAddress;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                                else
                                                {
                                                    tmp_NE_IPV6_SRC_ADDR_Ary.Add(strValue.ToLower());
                                                }
                                            }
                                            // An empty host name is not flagged but is added to
                                            // the list as an empty string.
                                            if (strKeyName.Equals("NE_HOST_NAME"))
                                            {
                                                // Host names are compared with exact case. An
                                                // accepted name joins the list so that the next row
                                                // with it is flagged.
                                                if (tmp_NE_HOST_NAME_Ary.Contains(strValue) && !string.IsNullOrEmpty(strValue))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::Hostname=[" + strValue + "] Duplicate");
                                                    // The placeholder is filled with the host name
                                                    // label.
                                                    strErrMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblHostName);
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                                else
                                                {
                                                    // Added with exact case, so a later row with a
                                                    // different-case spelling is not reported.
                                                    tmp_NE_HOST_NAME_Ary.Add(strValue);
                                                }
                                            }

                                            // This runs for every NE column, not only the address
                                            // columns. What it checks for a given column is
                                            // decided inside IsIPv4AllInputCheck.
                                            if (!grdTerminal.IsIPv4AllInputCheck(iRow, strKeyName))
                                            {
                                                // Sets the flag without colouring here. The error
                                                // block colours the current cell.
                                                bErr = true;
                                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::[i:strKeyName]=[" + iRow + ":" + strKeyName + "] NoInput");
                                                strErrMsg = MessageCommon.MsgWarListUpdate;
                                                AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                if (!isNotSelectOneCell)
                                                {
                                                    isNotSelectOneCell = true;
                                                    cbSelectCell = cbTargetCell;
                                                }
                                            }

                                            if(strKeyName == "NE_IPV4_SRC_ADDR_1"
                                                || strKeyName == "NE_IPV4_SRC_ADDR_2"
                                                || strKeyName == "NE_IPV4_SRC_ADDR_3"
                                                || strKeyName == "NE_IPV4_SRC_ADDR_4")

                                            {
                                                // Whatever octet column is current, all four octets
                                                // are read again. Each must be non-empty and pass
                                                // CheckOctetData, so one bad octet fails every octet
                                                // column visited. AddErrMessage keeps the shared
                                                // message from repeating.
                                                string strIPV4_ADDR1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_1"));
                                                // Each octet must be non-empty. CheckOctetData
                                                // decides what counts as a valid octet.
                                                if (string.IsNullOrEmpty(strIPV4_ADDR1) || !SSCommon.CheckOctetData(strIPV4_ADDR1))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strIPV4_ADDR1=[" + strIPV4_ADDR1 + "] NG");
                                                    strErrMsg = MessageCommon.MsgWarListUpdate;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }

                                                // The second octet gets the same test.
                                                string strIPV4_ADDR2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_2"));
                                                if (string.IsNullOrEmpty(strIPV4_ADDR2) || !SSCommon.CheckOctetData(strIPV4_ADDR2))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strIPV4_ADDR2=[" + strIPV4_ADDR2 + "] NG");
                                                    strErrMsg = MessageCommon.MsgWarListUpdate;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }

                                                // The third octet gets the same test.
                                                string strIPV4_ADDR3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_3"));
                                                if (string.IsNullOrEmpty(strIPV4_ADDR3) || !SSCommon.CheckOctetData(strIPV4_ADDR3))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strIPV4_ADDR3=[" + strIPV4_ADDR3 + "] NG");
                                                    strErrMsg = MessageCommon.MsgWarListUpdate;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }

                                                // The fourth octet gets the same test.
                                                string strIPV4_ADDR4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_IPV4_SRC_ADDR_4"));
                                                if (string.IsNullOrEmpty(strIPV4_ADDR4) || !SSCommon.CheckOctetData(strIPV4_ADDR4))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strIPV4_ADDR4=[" + strIPV4_ADDR4 + "] NG");
                                                    strErrMsg = MessageCommon.MsgWarListUpdate;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                            }


                                            // Unlike the IPv4 address, the mask must pass the
                                            // octet checks and its joined text must also exactly
                                            // match an entry of SSConst.arySubnetMask.
                                            if(strKeyName == "NE_SUBNET_MASK_1"
                                                || strKeyName  == "NE_SUBNET_MASK_2"
                                                ||  strKeyName == "NE_SUBNET_MASK_3"
                                                ||  strKeyName == "NE_SUBNET_MASK_4")
                                            {
                                                string strSubnet1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_SUBNET_MASK_1"));
                                                string strSubnet2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_SUBNET_MASK_2"));
                                                string strSubnet3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_SUBNET_MASK_3"));
                                                string strSubnet4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "NE_SUBNET_MASK_4"));
                                                // For example, octets a, b, c and d give "a.b.c.d",
                                                // which is compared as a whole string.
                                                string strSubMask = strSubnet1 + "." + strSubnet2 + "." + strSubnet3 + "." + strSubnet4;

                                                // Both parts of the condition must hold. A valid set
                                                // of octets that is not in the allowed list still
                                                // fails.
                                                if(!SSCommon.CheckArrayOctetData(new List<string>() { strSubnet1, strSubnet2, strSubnet3, strSubnet4 })
                                                        || !SSConst.arySubnetMask.Contains(strSubMask))
                                                {
                                                    bErr = true;
                                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strSubMask=[" + strSubMask + "] NG");
                                                    strErrMsg = MessageCommon.MsgWarListUpdate;
                                                    AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                                else
                                                {
                                                    // On success the four values just read are written
                                                    // back to their cells in their TryParseString form.
                                                    // This happens again each time one of the mask
                                                    // columns is visited.
                                                    grdTerminal.SetData(iRow, "NE_SUBNET_MASK_1", strSubnet1);
                                                    grdTerminal.SetData(iRow, "NE_SUBNET_MASK_2", strSubnet2);
                                                    grdTerminal.SetData(iRow, "NE_SUBNET_MASK_3", strSubnet3);
                                                    grdTerminal.SetData(iRow, "NE_SUBNET_MASK_4", strSubnet4);
                                                }
                                            }
                                        }
                                        // IX-DVF追加対応
                                        if(isTypeIX && strKeyName == "CU_CONTACT_INPUT_1_USAGE_VER3")
                                        {
                                            // IX-DVF機器設定のキーネームに差し替え
                                            strKeyName = "CU_CONTACT_INPUT_1_USAGE";
                                        }
                                        
                                        // Only key names known to MainDataList.InputStyle get the
                                        // value checks below. Other names are logged, except in FU
                                        // mode, which has its own branch for the output time.
                                        if (MainDataList.InputStyle.ContainsKey(strKeyName))
                                        {
                                            // Only BI mode fills in a missing device name.
                                            if (strWriteNode == "BI"
                                                && strKeyName.Equals("BI_DEVICE_NAME"))
                                            {
                                                // A blank device name is replaced by the terminal
                                                // number and written back to the grid. The saved row
                                                // never has an empty name, and IsInputItem checks
                                                // the number in its place.
                                                if (string.IsNullOrEmpty(strValue))
                                                {
                                                    // If the number is also empty, the name stays empty.
                                                    strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_NODE_NO"));
                                                    // The grid itself is changed, so the filled-in name
                                                    // is what the caller later sees in the row.
                                                    grdTerminal.SetData(iRow, "BI_DEVICE_NAME", strValue);
                                                }
                                            }

                                            if (strWriteNode == "CU" && strKeyName == "CU_CONTACT_OUTPUT_1_OUTPUT_TIME")
                                            {
                                                // The entered value is taken as seconds and turned
                                                // into milliseconds; for example "5" becomes 5000.
                                                // The range 3000 to 300000 (3 to 300 seconds) is
                                                // enforced only when the matching _SEL column is
                                                // "2". IsInputItem below always checks the converted
                                                // value.
                                                long lngConvert = SSCommon.TryParseInt32(strValue) * 1000;
                                                // The milliseconds text replaces strValue for every
                                                // later check on this cell.
                                                strValue = SSCommon.TryParseString(lngConvert);
                                                // When the _SEL column holds any other value, only
                                                // IsInputItem checks the converted value.
                                                if (SSCommon.TryParseString(grdTerminal.GetData(iRow, "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL")).Equals("2"))
                                                {
                                                    if (lngConvert < 3000 || lngConvert > 300000)
                                                    {
                                                        bErr = true;
                                                        // No message is set here. The error block falls back
                                                        // to the list update message if rstrMsg is still
                                                        // empty.
                                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strKeyName:strValue=["
                                                            + strKeyName + ":" + strValue + "] NG");
                                                    }
                                                }
                                                
                                            }

                                            // In PA mode only the four sound columns are
                                            // converted. The other PA columns are checked as they
                                            // were read.
                                            if (strWriteNode == "PA")
                                            {
                                                // mode and bUpdateSave are reset before every
                                                // GetComboValue call because the call reports back
                                                // through them by reference.
                                                mode = string.Empty;

                                                // PA sound conversions start with bUpdateSave set to
                                                // true. DS conversions start with it set to false.
                                                bUpdateSave = true;
                                                // The same conversion applies to all four contact
                                                // inputs.
                                                if (strKeyName == "PA_CONTACT_INPUT1_DST_SOUND_NO"
                                                    || strKeyName == "PA_CONTACT_INPUT2_DST_SOUND_NO"
                                                    || strKeyName == "PA_CONTACT_INPUT3_DST_SOUND_NO"
                                                    || strKeyName == "PA_CONTACT_INPUT4_DST_SOUND_NO")
                                                {
                                                    // コンボボックスの特殊処理(DBで持っているデータは音声種別の記号でなく音声種別記号全体)
                                                    strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                }
                                            }

                                            // The FU switch below either converts a value, checks
                                            // one of the auth key and number pairs, trims line
                                            // breaks, or skips an empty guide group.
                                            if (strWriteNode == "FU")
                                            {
                                                // Cleared per column, so a value left by another
                                                // auth key case cannot leak into this one.
                                                strUserTone1 = string.Empty;
                                                strUserTone2 = string.Empty;
                                                strUserTone3 = string.Empty;
                                                strUserTone4 = string.Empty;
                                                // Reset because every GetComboValue call below
                                                // reports back through it.
                                                mode = string.Empty;


                                                bUpdateSave = true;
                                                switch (strKeyName)
                                                {
                                                    case "FU_PAGING_NOTICE_TONE_KIND_NO":                         // ページング通知-効果音種別
                                                        // Converted with the stored terminal's sounds,
                                                        // release type and device type fields.
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        break;
                                                    // For key 1, strUserTone1 holds the converted key
                                                    // number while strUserTone2 to 4 hold the other
                                                    // three auth keys; each case swaps which variable
                                                    // holds the key number. The rules: an auth key must
                                                    // differ from the other three; a set key needs a key
                                                    // number other than "0"; an empty key needs key
                                                    // number "0". Only the first error writes the
                                                    // message and selects the key and number pair.
                                                    case "FU_LOCATION_MESSAGE_KEY_AUTH_1":   // 呼出位置情報-認証キー1
                                                        // For key 1, the other three auth keys come straight
                                                        // from the grid. Only the key number is converted by
                                                        // GetComboValue.
                                                        strUserTone2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_2"));
                                                        strUserTone3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_3"));
                                                        strUserTone4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_4"));

                                                        strUserTone1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_NO_1"));
                                                        // The key number is converted before it is compared
                                                        // with "0", so the comparison sees the stored form.
                                                        strUserTone1 = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, "FU_LOCATION_MESSAGE_KEY_NO_1", strUserTone1, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        // An empty auth key takes the else branch below.
                                                        if (!string.IsNullOrEmpty(strValue))
                                                        {
                                                            // Comparison uses ordinal string.Equals, so keys
                                                            // that differ only in case are not treated as
                                                            // duplicates. Two empty other keys cannot match,
                                                            // because this key is non-empty here.
                                                            if (strValue.Equals(strUserTone2) || strValue.Equals(strUserTone3) || strValue.Equals(strUserTone4))
                                                            {
                                                                // Message and selection are set only for the first
                                                                // error. Later errors still set bErr, so this cell
                                                                // is coloured as well.
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    // The range spans from the AUTH_1 column to the
                                                                    // KEY_NO_1 column, inclusive. Any columns placed
                                                                    // between them are included too.
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_1"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_1"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    // Assigned directly, replacing any text in rstrMsg,
                                                                    // and not recorded in aryErrMsg.
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarSettingDuplicate.Replace(
                                                                            "[ReplaceString]",
                                                                            SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                            // A key that is set must not keep key number "0".
                                                            if ("0" == strUserTone1)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_1"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_1"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    // DefaultSoundVer3 must contain the key "0".
                                                                    rstrMsg =
                                                                        MessageCommon.MsgComErrNotUpdate.Replace(
                                                                            "[strReplace1]",
                                                                            SSConstLanguage.LanguageData.FuLblLocMesSelectMessage);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]",
                                                                    SupportTool.ConfigFiles.ComboBoxItems.DefaultSoundVer3["0"]);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An empty key whose key number is anything other
                                                            // than "0" fails.
                                                            if ("0" != strUserTone1)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_1"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_1"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarTermUpdate.Replace(
                                                                            "[ReplaceString]",
                                                                            SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_AUTH_2":   // 呼出位置情報-認証キー2
                                                        // Key 2 mirrors key 1: the other three auth keys are
                                                        // read raw, and key number 2 is converted.
                                                        strUserTone1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_1"));
                                                        strUserTone3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_3"));
                                                        strUserTone4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_4"));
                                                        strUserTone2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_NO_2"));
                                                        // The converted key number 2 is compared with "0"
                                                        // below.
                                                        strUserTone2 = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, "FU_LOCATION_MESSAGE_KEY_NO_2", strUserTone2, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        if (!string.IsNullOrEmpty(strValue))
                                                        {
                                                            // Key 2 must differ from keys 1, 3 and 4.
                                                            if (strValue.Equals(strUserTone1) || strValue.Equals(strUserTone3) || strValue.Equals(strUserTone4))
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    // The range covers AUTH_2 through KEY_NO_2.
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_2"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_2"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarSettingDuplicate.
                                                                            Replace("[ReplaceString]",
                                                                            SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                            // A set key 2 needs a key number other than "0".
                                                            if ("0" == strUserTone2)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_2"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_2"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgComErrNotUpdate.Replace(
                                                                            "[strReplace1]",
                                                                            SSConstLanguage.LanguageData.FuLblLocMesSelectMessage);
                                                                    rstrMsg =
                                                                        rstrMsg.Replace("[strReplace2]",
                                                                                        SupportTool.ConfigFiles.ComboBoxItems.
                                                                                        DefaultSoundVer3["0"]);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An empty key 2 needs key number "0".
                                                            if ("0" != strUserTone2)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_2"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_2"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_AUTH_3":   // 呼出位置情報-認証キー3
                                                        // Key 3 follows the same pattern, with keys 1, 2 and
                                                        // 4 as the others.
                                                        strUserTone1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_1"));
                                                        strUserTone2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_2"));
                                                        strUserTone4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_4"));
                                                        strUserTone3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_NO_3"));
                                                        // The converted key number 3.
                                                        strUserTone3 = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, "FU_LOCATION_MESSAGE_KEY_NO_3", strUserTone3, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        if (!string.IsNullOrEmpty(strValue))
                                                        {
                                                            // Key 3 must differ from keys 1, 2 and 4.
                                                            if (strValue.Equals(strUserTone1) || strValue.Equals(strUserTone2) || strValue.Equals(strUserTone4))
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_3"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_3"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                            // A set key 3 needs a key number other than "0".
                                                            if ("0" == strUserTone3)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_3"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_3"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesSelectMessage);
                                                                    rstrMsg =
                                                                        rstrMsg.Replace("[strReplace2]",
                                                                                        SupportTool.ConfigFiles.ComboBoxItems.
                                                                                        DefaultSoundVer3["0"]);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An empty key 3 needs key number "0".
                                                            if ("0" != strUserTone3)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_3"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_3"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_AUTH_4":   // 呼出位置情報-認証キー4
                                                        // Key 4 follows the same pattern, with keys 1, 2 and
                                                        // 3 as the others.
                                                        strUserTone1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_1"));
                                                        strUserTone2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_2"));
                                                        strUserTone3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_AUTH_3"));
                                                        strUserTone4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_LOCATION_MESSAGE_KEY_NO_4"));
                                                        // The converted key number 4.
                                                        strUserTone4 = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, "FU_LOCATION_MESSAGE_KEY_NO_4", strUserTone4, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        if (!string.IsNullOrEmpty(strValue))
                                                        {
                                                            // Key 4 must differ from keys 1, 2 and 3.
                                                            if (strValue.Equals(strUserTone1) || strValue.Equals(strUserTone2) || strValue.Equals(strUserTone3))
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_4"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_4"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                            // A set key 4 needs a key number other than "0".
                                                            if ("0" == strUserTone4)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_4"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_4"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesSelectMessage);
                                                                    rstrMsg =
                                                                        rstrMsg.Replace("[strReplace2]",
                                                                                        SupportTool.ConfigFiles.ComboBoxItems.
                                                                                        DefaultSoundVer3["0"]);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An empty key 4 needs key number "0".
                                                            if ("0" != strUserTone4)
                                                            {
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    CellRange tmp_CellRange =
                                                                        grdTerminal.GetCellRange(
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_4"].Index,
                                                                                iRow,
                                                                                grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_NO_4"].Index);
                                                                    cbTargetCell = tmp_CellRange;
                                                                    cbSelectCell = cbTargetCell;
                                                                    rstrMsg =
                                                                        MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]",
                                                                                                    SSConstLanguage.LanguageData.
                                                                                                    FuLblLocMesAuthenticationKey);
                                                                    isNotSelectOneCell = true;
                                                                }
                                                                bErr = true;
                                                            }
                                                        }
                                                        break;
                                                    // Lines are counted after splitting on
                                                    // Environment.NewLine: ten lines pass and eleven
                                                    // fail. Text that passes goes on without its line
                                                    // breaks, removed by DellNewlineCode, so IsInputItem
                                                    // sees the single-line form.
                                                    case "FU_RECEIPT_GREETING_SPACE_TEXT":                // 受付画面-受付画面の挨拶文部2
                                                        // 改行数が10を超えた場合にエラーを表示する
                                                        if ((strValue.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)).Length > 10)
                                                        {
                                                            // Unlike the AddErrMessage paths, this assignment
                                                            // replaces rstrMsg. The limit of 10 fills the second
                                                            // placeholder.
                                                            rstrMsg = MessageCommon.MsgComWarNewlineMax.Replace(
                                                                "[strReplace2]", SSCommon.TryParseString(10));
                                                            // The first placeholder receives the greeting text
                                                            // label.
                                                            rstrMsg = rstrMsg.Replace(
                                                                "[strReplace1]", SSConstLanguage.LanguageData.FuLblReceiptGreetingSpace);
                                                            // A text that fails keeps its line breaks, because
                                                            // the else branch is skipped.
                                                            bErr = true;
                                                        }
                                                        // 改行は削除する
                                                        else
                                                        {
                                                            // For example, three lines "a", "b" and "c" become
                                                            // one string with no line breaks between them.
                                                            strValue = SSCommon.DellNewlineCode(strValue);
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_TALK_NO":           // 呼び出し位置情報-呼出音声群
                                                        // The sound group value is converted to its stored
                                                        // form before IsInputItem checks it.
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_NO_1":          // 呼出位置情報-登録番号1
                                                        // コンボボックスの特殊処理(DBで持っているデータは音声種別の記号でなく音声種別記号全体)
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        // This depends on the AUTH column with the same
                                                        // number coming earlier in aryColList. Its error
                                                        // colour from this pass is then already set, and the
                                                        // key number cell fails together with its key even
                                                        // when its own value would pass. If the order were
                                                        // reversed, this test would only see colours left
                                                        // over from an earlier save attempt.
                                                        if (grdTerminal.GetCellRange(iRow,
                                                            grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_1"].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                                        {
                                                            // No message is set here. The error block falls back
                                                            // to the list update message when rstrMsg is empty.
                                                            bErr = true;
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_NO_2":          // 呼出位置情報-登録番号2
                                                        // コンボボックスの特殊処理(DBで持っているデータは音声種別の記号でなく音声種別記号全体)
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        // Key number 2 fails together with AUTH_2 in the
                                                        // same way.
                                                        if (grdTerminal.GetCellRange(iRow,
                                                            grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_2"].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                                        {
                                                            bErr = true;
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_NO_3":          // 呼出位置情報-登録番号3
                                                        // コンボボックスの特殊処理(DBで持っているデータは音声種別の記号でなく音声種別記号全体)
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        // Key number 3 fails together with AUTH_3 in the
                                                        // same way.
                                                        if (grdTerminal.GetCellRange(iRow,
                                                            grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_3"].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                                        {
                                                            bErr = true;
                                                        }
                                                        break;
                                                    case "FU_LOCATION_MESSAGE_KEY_NO_4":          // 呼出位置情報-登録番号4
                                                        // コンボボックスの特殊処理(DBで持っているデータは音声種別の記号でなく音声種別記号全体)
                                                        strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                                        // Key number 4 fails together with AUTH_4 in the
                                                        // same way.
                                                        if (grdTerminal.GetCellRange(iRow,
                                                            grdTerminal.Cols["FU_LOCATION_MESSAGE_KEY_AUTH_4"].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                                        {
                                                            bErr = true;
                                                        }
                                                        break;
                                                    case "FU_RECEIPT_GENERAL_GUIDE_GROUP":        // 受付画面-受付用機器選択グループ
                                                        // An empty guide group is allowed, and the column is
                                                        // skipped, in two cases: FU_SCREEN_MODE is not "2",
                                                        // or none of the four receipt button functions is
                                                        // "1". An empty value with mode "2" and at least one
                                                        // button set to "1" goes on to the checks below.
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            // mode is borrowed to hold FU_SCREEN_MODE. It is
                                                            // reset before the next GetComboValue call.
                                                            mode = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_SCREEN_MODE"));
                                                            if ("2" != mode)
                                                            {
                                                                // This continue belongs to the column loop, not the
                                                                // switch. The rest of this column is skipped:
                                                                // IsInputItem, the colouring and the per-cell flag
                                                                // reset at the end of the cell.
                                                                continue;
                                                            }
                                                            // The four receipt button functions are read from
                                                            // the grid as text.
                                                            string strTemp1 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC1"));
                                                            string strTemp2 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC2"));
                                                            string strTemp3 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC3"));
                                                            string strTemp4 = SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC4"));

                                                            // For example, button functions "2", "3", "2" and
                                                            // "0" contain no "1", so the empty group is allowed.
                                                            if ("1" != strTemp1 &&
                                                                "1" != strTemp2 &&
                                                                "1" != strTemp3 &&
                                                                "1" != strTemp4)
                                                            {
                                                                // This continue also belongs to the column loop and
                                                                // skips the rest of the column.
                                                                continue;
                                                            }
                                                        }

                                                        // A non-empty group, or an empty one that is
                                                        // required, falls through to IsInputItem and the
                                                        // group check below.
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            if (strWriteNode == "DS")
                                            {
                                                // Every DS column goes through GetComboValue, with
                                                // bUpdateSave starting false, before IsInputItem
                                                // checks it.
                                                mode = string.Empty;
                                                // DS starts with bUpdateSave set to false, unlike PA
                                                // and FU.
                                                bUpdateSave = false;
                                                // The converted value replaces strValue for
                                                // IsInputItem and for every later check on this
                                                // cell.
                                                strValue = SSCommon.GetComboValue(udtTerminalDataList.UserSounds, strKeyName, strValue, strReleaseType, strUsableType, strEntryType, ref mode, ref bUpdateSave);
                                            }

                                            // 入力チェック
                                            if (!IsInputItem(strKeyName, strValue, isTypeIX))
                                            {
                                                // IsInputItem sees the value after any conversion
                                                // above: combo codes, milliseconds, newline removal
                                                // and the filled-in device name. On IX rows it also
                                                // sees the substituted key name.
                                                strErrMsg = MessageCommon.MsgWarListUpdate;
                                                // The generic message is added once, whatever number
                                                // of cells fail IsInputItem.
                                                AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                bErr = true;
                                                if (!isNotSelectOneCell)
                                                {
                                                    isNotSelectOneCell = true;
                                                    cbSelectCell = cbTargetCell;
                                                }
                                            }
                                            // Runs in every mode where BI_NODE_NO is listed.
                                            // strValue is the value after any earlier conversion.
                                            if ("BI_NODE_NO" == strKeyName)
                                            {
                                                // Without the extended mode a terminal number may
                                                // have at most 5 characters: "12345" passes and
                                                // "123456" fails.
                                                if (!SSCommon.IsExistExtendMode())
                                                {
                                                    // 通常リリースの場合
                                                    if (strValue.Length > 5)
                                                    {
                                                        // No message is set here. The error block provides
                                                        // the default message if none is present.
                                                        bErr = true;
                                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::strValue.Length=["
                                                            + strValue.Length + " > " + 5 + "]");
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }
                                                }
                                            }
                                            // 複数選択された場合の入力チェック
                                            if (IsErrMultiItem(iRow, strKeyName, ref grdTerminal, ref strErrMsg))
                                            {
                                                // IsErrMultiItem, isErrIpAddressItem and
                                                // isErrDefaultGatewayItem move the selection to this
                                                // cell unconditionally. An error from any of them
                                                // therefore wins over an earlier flagged cell.
                                                AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                // strErrMsg receives the text from IsErrMultiItem
                                                // through its ref parameter before it is added.
                                                cbSelectCell = cbTargetCell;
                                                bErr = true;
                                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::IsErrMultiItem strKeyName=[" + strKeyName + "]");
                                            }

                                            if (isErrIpAddressItem(iRow, strKeyName, ref grdTerminal, ref strErrMsg))
                                            {
                                                AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                cbSelectCell = cbTargetCell;
                                                bErr = true;
                                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::isErrIpAddressItem strKeyName=[" + strKeyName + "]");
                                            }

                                            if (isErrDefaultGatewayItem(iRow, strKeyName, ref grdTerminal, ref strErrMsg))
                                            {
                                                AddErrMessage(ref rstrMsg, strErrMsg, aryErrMsg);
                                                cbSelectCell = cbTargetCell;
                                                bErr = true;
                                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::isErrDefaultGatewayItem strKeyName=[" + strKeyName + "]");
                                            }

                                            // CU mode adds range tests for the decision times and
                                            // a single-use test for the security contact usage.
                                            if (strWriteNode == "CU")
                                            {
                                                // Assigned only in the usage cases.
                                                string strUsage;
                                                switch (strKeyName)
                                                {
                                                    // The six decision time columns share one case. The
                                                    // column whose name is this one with "_UNIT"
                                                    // appended chooses the unit.
                                                    case "CU_CONTACT_INPUT_1_DECISION_TIME":
                                                    case "CU_CONTACT_INPUT_2_DECISION_TIME":
                                                    case "CU_CONTACT_INPUT_3_DECISION_TIME":
                                                    case "CU_CONTACT_INPUT_4_DECISION_TIME":
                                                    case "CU_CONTACT_INPUT_5_DECISION_TIME":
                                                    case "CU_CONTACT_INPUT_6_DECISION_TIME":
                                                        // 単位が秒の場合はミリ秒に換算する
                                                        if (SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName + "_UNIT")).Equals("2"))
                                                        {
                                                            // A seconds value becomes milliseconds by appending
                                                            // "000" to the text; for example "3" becomes "3000".
                                                            // The allowed range is then 3000 to 600000, which is
                                                            // 3 to 600 seconds. A value already in milliseconds
                                                            // must lie from 200 to 2000.
                                                            strValue += "000";
                                                            // For example, "5" becomes "5000" and passes, while
                                                            // "601" becomes "601000" and fails.
                                                            if (SSCommon.TryParseInt32(strValue) > 600000 || SSCommon.TryParseInt32(strValue) < 3000)
                                                            {
                                                                bErr = true;
                                                                // Range errors here take the selection
                                                                // unconditionally.
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                        else if (SSCommon.TryParseInt32(strValue) > 2000 || SSCommon.TryParseInt32(strValue) < 200)
                                                        {
                                                            bErr = true;
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }

                                                        // 割り切れないとき
                                                        if (!bErr && !IsDivideHundred(strValue))
                                                        {
                                                            // The IsDivideHundred test runs only when no earlier
                                                            // check on this cell has failed, so a cell that
                                                            // already failed is not tested again here.
                                                            bErr = true;
                                                            // The value logged is the millisecond text,
                                                            // including the appended "000" in the seconds case.
                                                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::IsDivideHundred strValue=[" + strValue + "] false");
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                        break;
                                                    // The six usage columns share one case.
                                                    case "CU_CONTACT_INPUT_1_USAGE_VER3":
                                                    case "CU_CONTACT_INPUT_2_USAGE_VER3":
                                                    case "CU_CONTACT_INPUT_3_USAGE_VER3":
                                                    case "CU_CONTACT_INPUT_4_USAGE_VER3":
                                                    case "CU_CONTACT_INPUT_5_USAGE_VER3":
                                                    case "CU_CONTACT_INPUT_6_USAGE_VER3":
                                                        // コンタクト入力1～6に6(セキュリティー)の設定が1つだけであることチェック
                                                        strUsage = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        // Only the value "6" is restricted. Any other usage
                                                        // may repeat.
                                                        if ("6" == strUsage)
                                                        {
                                                            // j from 0 to 5 gives the names
                                                            // CU_CONTACT_INPUT_1_USAGE_VER3 to
                                                            // CU_CONTACT_INPUT_6_USAGE_VER3. The current column
                                                            // is excluded.
                                                            for (int j = 0; j < 6; j++)
                                                            {
                                                                // For example, j equal to 2 gives
                                                                // CU_CONTACT_INPUT_3_USAGE_VER3.
                                                                string strSubKeyName = string.Format("CU_CONTACT_INPUT_{0}_USAGE_VER3", j + 1);
                                                                if (strSubKeyName != strKeyName)
                                                                {
                                                                    // The other five inputs are read from the edited
                                                                    // grid row; an input without a grid column is read
                                                                    // with DBDataRead from the stored terminal named by
                                                                    // strKeyNoEdit. The first input that also holds
                                                                    // "6" flags this cell and ends the loop.
                                                                    strUsage = grdTerminal.Cols.Contains(strSubKeyName)
                                                                        ? SSCommon.TryParseString(grdTerminal.GetData(iRow, strSubKeyName))
                                                                        : SSCommon.DBDataRead(SqlConn, strKeyNoEdit, strSubKeyName);

                                                                    // When two inputs both hold "6", each of them is
                                                                    // flagged as its own column is visited.
                                                                    if ("6" == strUsage)
                                                                    {
                                                                        bErr = true;
                                                                        if (!isNotSelectOneCell)
                                                                        {
                                                                            isNotSelectOneCell = true;
                                                                            cbSelectCell = cbTargetCell;
                                                                            // MainDataList.HeaderCaptions must contain every
                                                                            // usage column name. The message names the other
                                                                            // input that holds "6".
                                                                            rstrMsg =
                                                                                MessageCommon.MsgComWarOnlyOneContactSetting.Replace(
                                                                                    "[strReplace1]", ComboBoxItems.InputUseVer3["6"]);
                                                                            rstrMsg = rstrMsg.Replace(
                                                                                "[strReplace2]", MainDataList.HeaderCaptions[strSubKeyName].Code3); // 項目名(英)
                                                                        }
                                                                        // Stops at the first other input that holds "6". One
                                                                        // match is enough to fail this cell.
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            // NE mode adds the RTP port pair checks and the packet
                                            // count comparison.
                                            if (strWriteNode == "NE")
                                            {
                                                // Starts at -1 and is set only by the port cases.
                                                int iNumber = -1;
                                                string strRtpPortNumber = string.Empty;

                                                // RTPの使用ポート-開始と終了のポート番号のチェック
                                                switch (strKeyName)
                                                {
                                                    // The start port is taken from the column directly
                                                    // to the left of the end port, so every start and
                                                    // end pair must stay next to each other in the grid.
                                                    case "NE_VIDEO_RTP_END_PORT_1_INTERPHONE":
                                                    case "NE_VIDEO_RTP_END_PORT_1_DOORPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        // The third argument differs by port group: 90 for
                                                        // the first video pair, 210 for the first audio
                                                        // pair, and 10 for the others.
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 90);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            // Only the result -3 gets a column-specific note as
                                                            // the message, and that note replaces rstrMsg. Any
                                                            // other non-zero result leaves the message to the
                                                            // error block.
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVideoRtp1Notes;
                                                                // blReturnOK set to false makes the error block
                                                                // below colour the start port cell to the left as
                                                                // well.
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                    // The ONVIF video end port and the second doorphone
                                                    // video end port share the NeLblVideoRtp2Notes text.
                                                    case "NE_VIDEO_RTP_END_PORT_ONVIF":
                                                    case "NE_VIDEO_RTP_END_PORT_2_DOORPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 10);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVideoRtp2Notes;
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                    // The second interphone video end port uses
                                                    // NeLblVideoRtpOnvifNotes as its message. The note
                                                    // for each column is fixed by its case here.
                                                    case "NE_VIDEO_RTP_END_PORT_2_INTERPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 10);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVideoRtpOnvifNotes;
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                    // The first audio end ports use the limit argument
                                                    // 210 and the NeLblVoiceRtp1Notes text.
                                                    case "NE_AUDIO_RTP_END_PORT_1_INTERPHONE":
                                                    case "NE_AUDIO_RTP_END_PORT_1_DOORPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 210);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVoiceRtp1Notes;
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                    // The ONVIF audio end port and the second doorphone
                                                    // audio end port share NeLblVoiceRtp2Notes.
                                                    case "NE_AUDIO_RTP_END_PORT_ONVIF":
                                                    case "NE_AUDIO_RTP_END_PORT_2_DOORPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 10);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVoiceRtp2Notes;
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                    // The second interphone audio end port uses
                                                    // NeLblVoiceRtp5Notes.
                                                    case "NE_AUDIO_RTP_END_PORT_2_INTERPHONE":
                                                        // 開始ポート番号
                                                        strRtpPortNumber = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                        iNumber = CheckRtpPortNumber(strRtpPortNumber, strValue, 10);
                                                        switch (iNumber)
                                                        {
                                                            case 0:
                                                                break;
                                                            case -3:
                                                                rstrMsg = SSConstLanguage.LanguageData.NeLblVoiceRtp5Notes;
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                            default:
                                                                // メッセージは「入力内容に誤りがあります。」
                                                                blReturnOK = false;
                                                                bErr = true;
                                                                break;
                                                        }
                                                        break;
                                                }

                                                // 最大パケット蓄積数　＜　再生開始蓄積パケット数のとき
                                                if (strKeyName.Equals("NE_MAX_ACCUMELATION_PKT"))
                                                {
                                                    // The play start count may equal the maximum but
                                                    // must not exceed it. For example, with a maximum of
                                                    // 10, a start of 10 passes and 11 fails. The pair is
                                                    // compared only when the maximum column is visited.
                                                    int iNE_MAX_ACCUMELATION_PKT = SSCommon.TryParseInt32(
                                                        grdTerminal.GetData(iRow, "NE_MAX_ACCUMELATION_PKT"));

                                                    // Both counts are read from the grid and parsed with
                                                    // TryParseInt32.
                                                    int iNE_PLAY_START_ACCUMELATION_PKT = SSCommon.TryParseInt32(
                                                        grdTerminal.GetData(iRow, "NE_PLAY_START_ACCUMELATION_PKT"));

                                                    // Equal counts pass. Only a start count larger than
                                                    // the maximum fails.
                                                    if (iNE_PLAY_START_ACCUMELATION_PKT > iNE_MAX_ACCUMELATION_PKT)
                                                    {
                                                        bErr = true;
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }

                                                }
                                            }

                                            // FU mode adds the server address test, the target
                                            // terminal tests, the image checks and the guide group
                                            // check.
                                            if (strWriteNode == "FU")
                                            {
                                                if ("FU_SMTP_SERVER_NAME" == strKeyName)
                                                {
                                                    // Applies when transmission is IPv6 and the row's
                                                    // terminal has release type "IX": then any server
                                                    // entry containing ':' is refused. The terminal is
                                                    // looked up by the row's BI_NODE_NO, so a number
                                                    // that is not registered skips the test.
                                                    string strIP = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                    // IPv6通信時のIX端末はIPアドレスの指定不可
                                                    if (!string.IsNullOrEmpty(strIP)
                                                        && ("IPv6" == MainDataList.SystemData.Transmission))
                                                    {
                                                        // The terminal number is read from the row's
                                                        // BI_NODE_NO cell, not from BEFORE_EDIT_NODE.
                                                        string tmpTermNo = SSCommon.TryParseString(grdTerminal.GetData(iRow, "BI_NODE_NO"));

                                                        if (MainDataList.TerminalBaseList.ContainsKey(tmpTermNo)
                                                            && "IX" == SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[tmpTermNo]))
                                                        {
                                                            // Any ':' counts, so a host name with a port suffix
                                                            // is refused too.
                                                            if (strIP.Contains(":"))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // ﾄｲﾚ設定
                                                if (strKeyName.Equals("FU_TOILET_NOTICE_1_NAME") ||
                                                    strKeyName.Equals("FU_TOILET_NOTICE_2_NAME") ||
                                                    strKeyName.Equals("FU_TOILET_NOTICE_3_NAME") ||
                                                    strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT1_SET_NAME", StringComparison.InvariantCulture) ||
                                                    strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT2_SET_NAME", StringComparison.InvariantCulture) ||
                                                    strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT3_SET_NAME", StringComparison.InvariantCulture) ||
                                                    strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT4_SET_NAME", StringComparison.InvariantCulture))
                                                {
                                                    // The value is read again from the grid, so
                                                    // conversions made above do not apply. The target
                                                    // must be a registered terminal whose device type
                                                    // key name equals the one compared below. Within one
                                                    // contact input the ten name slots must not repeat.
                                                    // The terminal must also pass
                                                    // IsPreRegisteredIpAddress, or its number is
                                                    // collected for the summary message. An unregistered
                                                    // number sets isErrTerminalNo.
                                                    strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                    // An empty target is allowed and is not checked.
                                                    if (!string.IsNullOrEmpty(strValue))
                                                    {
                                                        // The value must be a key of TerminalBaseList. A
                                                        // number found only in IPTerminalList takes the else
                                                        // branch.
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            // udtTerminalBaseDataList now refers to the target
                                                            // terminal, not to the edited one.
                                                            udtTerminalBaseDataList = MainDataList.TerminalBaseList[strValue];
                                                            // MainDataList.DeviceTypes must contain the
                                                            // BI_DEVICE_TYPE stored for the target terminal.
                                                            if (!MainDataList.DeviceTypes[udtTerminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName.Equals("IX-SPMIC"))
                                                            {
                                                                // 対象機種でない場合
                                                                isErrTypeKind = true;

                                                                // The unsupported-type message is chosen later by
                                                                // the error block.
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // idx is the contact input number, 1 to 4, taken
                                                                // from the name prefix. StartsWith is used because
                                                                // each prefix covers ten slot names.
                                                                string chkTermNo = string.Empty;
                                                                int idx = 0;
                                                                if (strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT1_SET_NAME", StringComparison.InvariantCulture))
                                                                {
                                                                    idx = 1;
                                                                }
                                                                else if (strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT2_SET_NAME", StringComparison.InvariantCulture))
                                                                {
                                                                    idx = 2;
                                                                }
                                                                else if (strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT3_SET_NAME", StringComparison.InvariantCulture))
                                                                {
                                                                    idx = 3;
                                                                }
                                                                else if (strKeyName.StartsWith("FU_TOILET_CONTACT_INPUT4_SET_NAME", StringComparison.InvariantCulture))
                                                                {
                                                                    idx = 4;
                                                                }
                                                                // The notice name columns leave idx at 0 and skip
                                                                // the slot duplicate test. The format "{1:00}" gives
                                                                // slot names ending in _01 to _10.
                                                                if (0 < idx)
                                                                {
                                                                    // Visits all ten slots of the same contact input.
                                                                    for (int i = 1; i <= 10; i++)
                                                                    {
                                                                        // For example, idx 2 with i equal to 7 gives
                                                                        // FU_TOILET_CONTACT_INPUT2_SET_NAME_07.
                                                                        string subKeyName =
                                                                            string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_NAME_{1:00}", idx, i);
                                                                        // 自分自身はチェック対象外
                                                                        if (subKeyName != strKeyName)
                                                                        {
                                                                            // Other slots are read as raw grid text.
                                                                            chkTermNo = SSCommon.TryParseString(grdTerminal.GetData(iRow, subKeyName));
                                                                            // An exact string comparison. An empty slot never
                                                                            // matches, because strValue is non-empty here.
                                                                            if (strValue == chkTermNo)
                                                                            {
                                                                                // A duplicate takes the selection unconditionally
                                                                                // and has no message of its own.
                                                                                bErr = true;
                                                                                isNotSelectOneCell = true;
                                                                                cbSelectCell = cbTargetCell;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // IsPreRegisteredIpAddress is a different test from
                                                                // the IsRegisteredIpAddress that the TS checks use.
                                                                if (!IsPreRegisteredIpAddress(strValue))
                                                                {
                                                                    if (!ErrorArray.Contains(strValue))
                                                                    {
                                                                        // ErrorArray collects each unreachable number once.
                                                                        // After the pass, its combined message replaces
                                                                        // rstrMsg.
                                                                        ErrorArray.Add(strValue);
                                                                    }
                                                                    // The summary message built from ErrorArray after
                                                                    // the pass replaces whatever rstrMsg holds.
                                                                    bErr = true;
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // 未登録なのでｴﾗｰ
                                                            isErrTerminalNo = true;

                                                            // An unregistered number takes the selection
                                                            // unconditionally.
                                                            bErr = true;
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }
                                                }

                                                // The three receipt image columns share the length
                                                // and PNG checks.
                                                if (strKeyName.Equals("FU_RECEIPT_IMAGE1")
                                                    || strKeyName.Equals("FU_RECEIPT_IMAGE2")
                                                    || strKeyName.Equals("FU_RECEIPT_IMAGE_SPACE"))
                                                {
                                                    // The image path is read from the grid, not from
                                                    // strValue.
                                                    strImagePath = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                    if (!string.IsNullOrEmpty(strImagePath))
                                                    {
                                                        // Only the file name part is checked for length: 63
                                                        // characters pass and 64 fail.
                                                        strValue = Path.GetFileName(strImagePath);
                                                        // ファイル名の長さチェック
                                                        if (strValue.Length >= 64)
                                                        {
                                                            // Both image failures return false at once.
                                                            // Remaining columns and rows are not checked, the
                                                            // grid selection at the end of the pass is not made,
                                                            // and rstrMsg is replaced rather than appended to.
                                                            rstrMsg = MessageCommon.MsgComWarFileLengthOver;
                                                            // The failing image cell is selected here, but
                                                            // because of the immediate return the grid selection
                                                            // call at the end of the pass is never made.
                                                            cbSelectCell = cbTargetCell;
                                                            // Only this cell is coloured. Cells flagged earlier
                                                            // keep the colours they already received.
                                                            cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                            return blReturn;
                                                        }

                                                        // Width must be 400 to 800 pixels and height 80 to
                                                        // 480 pixels, bounds included. For example 800 by
                                                        // 480 passes and 801 by 480 fails. A file that
                                                        // ChkPNGFile rejects fails the same way.
                                                        int iPngWidth = 0, iPngHeight = 0;
                                                        // PNG画像の大きさチェック
                                                        // A bare file name (no directory part) skips this check, as on Station View.
                                                        if (Path.GetFileName(strImagePath) != strImagePath
                                                            && (!SSCommon.ChkPNGFile(strImagePath, ref iPngWidth, ref iPngHeight)
                                                            || iPngWidth < 400 || iPngWidth > 800 || iPngHeight < 80 || iPngHeight > 480))
                                                        {
                                                            // The message names the image column that failed,
                                                            // and this assignment replaces rstrMsg.
                                                            switch (strKeyName)
                                                            {
                                                                case "FU_RECEIPT_IMAGE1":
                                                                    rstrMsg = MessageCommon.MsgErrInvalidImage.Replace(
                                                                        "[ReplaceString]", SSConstLanguage.LanguageData.FuLblReceiptImage1);
                                                                    break;
                                                                case "FU_RECEIPT_IMAGE2":
                                                                    rstrMsg = MessageCommon.MsgErrInvalidImage.Replace(
                                                                        "[ReplaceString]", SSConstLanguage.LanguageData.FuLblReceiptImage2);
                                                                    break;
                                                                case "FU_RECEIPT_IMAGE_SPACE":
                                                                    rstrMsg = MessageCommon.MsgErrInvalidImage.Replace(
                                                                        "[ReplaceString]", SSConstLanguage.LanguageData.FuLblReceiptImageSpace);
                                                                    break;
                                                            }
                                                            // Like the length failure, this returns at once
                                                            // without reaching the final selection.
                                                            cbSelectCell = cbTargetCell;
                                                            cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                            return blReturn;
                                                        }
                                                    }
                                                }

                                                // 機能画面-受付用機器選択
                                                if (strKeyName == "FU_RECEIPT_GENERAL_GUIDE_GROUP"
                                                    && !string.IsNullOrEmpty(strValue))
                                                {
                                                    // Receives the failure text from
                                                    // CheckInputGroupData.
                                                    string strMsg = string.Empty;
                                                    // The group key passed to CheckInputGroupData is the
                                                    // column's Code5 caption. Its failure text becomes
                                                    // the message only for the first error.
                                                    string strGroupKeyNo = MainDataList.HeaderCaptions[strKeyName].Code5;   // キー番号は項目名(和) 
                                                    // The check reads the database through SqlConn, for
                                                    // the stored terminal named by strKeyNoEdit.
                                                    if (!SSCommon.CheckInputGroupData(SqlConn, strKeyNoEdit, strValue, strGroupKeyNo, ref strMsg))
                                                    {
                                                        bErr = true;
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                            // For later errors the failure text is dropped, but
                                                            // the cell is still flagged.
                                                            rstrMsg = strMsg;
                                                        }
                                                    }
                                                }

                                                // Each target must be a registered terminal of the
                                                // device type key compared below. For display set 1
                                                // the pair made of the name in the column to the
                                                // left and this terminal number must not repeat in
                                                // the other two slots. The terminal must also pass
                                                // IsPreRegisteredIpAddress.
                                                if (strKeyName.Equals("FU_TOILET_CONNECTED_TERM") ||
                                                    strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_01") ||
                                                    strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_02") ||
                                                    strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_03"))
                                                {
                                                    // An empty target is allowed and is not checked.
                                                    if (!string.IsNullOrEmpty(strValue))
                                                    {
                                                        // strValueは端末Noのはず
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            // udtTerminalBaseDataList now refers to the target
                                                            // terminal, not to the edited one.
                                                            udtTerminalBaseDataList = MainDataList.TerminalBaseList[strValue];
                                                            // The target's stored device type must be present in
                                                            // MainDataList.DeviceTypes.
                                                            if (!MainDataList.DeviceTypes[udtTerminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName.Equals("IXW-MA"))
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // FU_TOILET_CONNECTED_TERM skips the pair duplicate
                                                                // test and goes straight to the address test.
                                                                if (strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_01") ||
                                                                    strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_02") ||
                                                                    strKeyName.Equals("FU_TOILET_DISPLAY_SET1_TERM_03"))
                                                                {
                                                                    // Each TERM column's paired name sits in the column
                                                                    // directly to its left, so these columns must stay
                                                                    // adjacent.
                                                                    string thisValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[strKeyName].Index - 1));
                                                                    // i from 1 to 3 gives FU_TOILET_DISPLAY_SET1_TERM_01
                                                                    // to _03 through the {0:00} format.
                                                                    for (int i = 1; i <= 3; i++)
                                                                    {
                                                                        string subKeyName = string.Format("FU_TOILET_DISPLAY_SET1_TERM_{0:00}", i);
                                                                        // 自分自身はチェック対象外
                                                                        if (subKeyName != strKeyName)
                                                                        {
                                                                            // The paired name of each other slot is read from
                                                                            // the column to its left.
                                                                            string extPhoneName = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[subKeyName].Index - 1));
                                                                            string extPhoneCode = SSCommon.TryParseString(grdTerminal.GetData(iRow, grdTerminal.Cols[subKeyName].Index));
                                                                            // A duplicate needs both the name and the number to
                                                                            // match. The same terminal under a different name
                                                                            // passes.
                                                                            if (thisValue == extPhoneName && extPhoneCode == strValue)
                                                                            {
                                                                                bErr = true;
                                                                                isNotSelectOneCell = true;
                                                                                cbSelectCell = cbTargetCell;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // This uses the same IsPreRegisteredIpAddress test
                                                                // as the contact input slots.
                                                                if (!IsPreRegisteredIpAddress(strValue))
                                                                {
                                                                    if (!ErrorArray.Contains(strValue))
                                                                    {
                                                                        ErrorArray.Add(strValue);
                                                                    }
                                                                    bErr = true;
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // 未登録なのでｴﾗｰ
                                                            isErrTerminalNo = true;

                                                            // Unlike the contact input slots, this unregistered
                                                            // number takes the selection only for the first
                                                            // error.
                                                            bErr = true;
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                    }
                                                }

                                            }

                                            // TS mode checks absence and delay transfer targets
                                            // against the stored terminal's address book.
                                            if (strWriteNode == "TS")
                                            {
                                                // Holds each slot's raw value during the ten-slot
                                                // loops.
                                                string strThisRowValue = string.Empty;
                                                string strSubKeyName = string.Empty;
                                                // On IX rows, the first slot of each ten-slot
                                                // transfer list is checked with the rules of the
                                                // single-target column, through strKeyName_New.
                                                // strKeyName still names the real column, so the
                                                // value and the header captions in the messages are
                                                // read from that column.
                                                string strKeyName_New = strKeyName;
                                                // Declared per column, so counting starts from zero
                                                // for each slot column. Within one column, the inner
                                                // loop counts across all ten slots.
                                                int iIpTermCount = 0;

                                                // IX-DVF追加対応
                                                if (isTypeIX)
                                                {
                                                    // Only the two slot 01 columns are mapped. Slots 02
                                                    // to 10 keep their own names.
                                                    switch (strKeyName)
                                                    {
                                                        case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01": // TS09-01の場合
                                                            strKeyName_New = "TS_ABSENCE_TRANSFER_DST_NODE_NO"; // 差し替える
                                                            break;
                                                        case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01": // TS10-01の場合
                                                            strKeyName_New = "TS_DELAY_TRANSFER_DST_NODE_NO"; // 差し替える
                                                            break;
                                                    }
                                                }

                                                // The switch uses the mapped name, but the value and
                                                // captions below are still read through strKeyName.
                                                switch (strKeyName_New)
                                                {
                                                    // Absence transfer targets are checked only when
                                                    // TS_ABSENCE_TRANSFER is "1", and an empty target is
                                                    // allowed. The tests run in order: the target is not
                                                    // the terminal itself, not of the refused device
                                                    // type key, present in this terminal's address book,
                                                    // and passing IsRegisteredIpAddress. The first
                                                    // failing test ends the checks for the cell. A
                                                    // number only in IPTerminalList is refused for this
                                                    // column, and a number in neither list sets
                                                    // isErrTerminalNo.
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO": // TS09-01
                                                        // When absence transfer is not "1", none of its
                                                        // targets are checked.
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_ABSENCE_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        // Read from the real column named by strKeyName.
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            // Reads the target's stored device type number and
                                                            // looks up its key name.
                                                            string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                            string strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            // Compares the target with the edited terminal's
                                                            // number as it was before editing.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The refused type is reported through
                                                            // isErrTypeKind, and the error block chooses the
                                                            // message.
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The address book here is the one read from the
                                                            // database for the stored terminal.
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    // The message names the column by its Code3 and
                                                                    // Code5 captions, and the address book by the Code2
                                                                    // caption of SI_ADDRESS_BOOK.
                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    // The message is built in three parts: the column
                                                                    // captions, then the filled template, then the
                                                                    // address book caption.
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    // The Code2 caption of SI_ADDRESS_BOOK names the
                                                                    // address book in the message.
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // A target that passes IsRegisteredIpAddress is
                                                            // accepted. Otherwise its number is collected for
                                                            // the summary message, and this error takes the
                                                            // selection unconditionally.
                                                            if (IsRegisteredIpAddress(strValue))
                                                            {
                                                                // Passing IsRegisteredIpAddress ends the checks with
                                                                // no error.
                                                                break;
                                                            }
                                                            // The unreachable number is collected once for the
                                                            // summary message.
                                                            if (!ErrorArray.Contains(strValue))
                                                            {
                                                                ErrorArray.Add(strValue);
                                                            }
                                                            bErr = true;
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                        else if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            // A number found only among the IP terminals is
                                                            // refused for this single-target column.
                                                            bErr = true;
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                // Set only for the first error.
                                                                rstrMsg = MessageCommon.MsgWarTermNotEntryIP;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An unknown number sets isErrTerminalNo, whose
                                                            // message the error block uses, and takes the
                                                            // selection unconditionally.
                                                            isErrTerminalNo = true;
                                                            // The error block later writes the
                                                            // terminal-not-found message.
                                                            bErr = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                        break;

                                                    // IX-DVF追加対応
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01":
                                                    // Ten-slot absence list. A registered terminal gets
                                                    // the single-target tests and is then compared with
                                                    // the other slots. A number only in IPTerminalList
                                                    // is accepted when it is in the address book and the
                                                    // list holds no more than one IP entry.
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02":
                                                    // Slots 02 to 10 share the same case as slot 01.
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_03":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_04":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_05":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_06":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_07":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_08":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_09":
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_10":
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_ABSENCE_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        // The real slot's value.
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        // Registered terminals get the own-terminal, type,
                                                        // address book and address tests, then the slot
                                                        // loop.
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                            string strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            // The target must not be the edited terminal itself.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The refused type is reported through
                                                            // isErrTypeKind.
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The target must be in the stored terminal's
                                                            // address book.
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // Unlike the single-target column, a failed address
                                                            // test here takes the selection only for the first
                                                            // error, and the slot loop below is skipped.
                                                            if (!IsRegisteredIpAddress(strValue))
                                                            {
                                                                if (!ErrorArray.Contains(strValue))
                                                                {
                                                                    ErrorArray.Add(strValue);
                                                                }
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // 複数選択と重複のチェック
                                                            for (int i = 0; i < 10; i++)
                                                            {
                                                                // When this target's address book entry has "1" at
                                                                // index 1, every slot that is an IP terminal or such
                                                                // an entry adds to iIpTermCount, this slot included,
                                                                // so two such slots in one list fail. Separately,
                                                                // any other slot holding the same number fails as a
                                                                // duplicate.
                                                                strSubKeyName = string.Format("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat(i + 1, 2));
                                                                // ZeroFillFormat(i + 1, 2) gives 01 to 10 for the
                                                                // slot names.
                                                                strThisRowValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strSubKeyName));
                                                                // strValue is known to be in the address book here,
                                                                // from the ContainsKey test above.
                                                                if (udtTerminalDataList.AddressBook[strValue][1] == "1")
                                                                {
                                                                    // A slot holding an IP terminal number counts toward
                                                                    // the limit of one IP entry per list.
                                                                    if (MainDataList.IPTerminalList.ContainsKey(strThisRowValue))
                                                                    {
                                                                        iIpTermCount++;
                                                                    }
                                                                    else if (udtTerminalDataList.AddressBook.ContainsKey(strThisRowValue) &&
                                                                        udtTerminalDataList.AddressBook[strThisRowValue][1] == "1")
                                                                    {
                                                                        iIpTermCount++;
                                                                    }
                                                                    // iIpTermCount keeps rising through the loop. Once
                                                                    // it passes 1, every later qualifying slot repeats
                                                                    // this assignment, replacing rstrMsg without the
                                                                    // first-error guard.
                                                                    if (iIpTermCount > 1)
                                                                    {
                                                                        rstrMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                                        bErr = true;
                                                                        cbSelectCell = cbTargetCell;
                                                                    }
                                                                }
                                                                // The current slot is excluded by name. On IX rows,
                                                                // slot 01 is still compared by its real name,
                                                                // because strKeyName itself was not changed.
                                                                if (!strSubKeyName.Equals(strKeyName) && strThisRowValue.Equals(strValue))
                                                                {
                                                                    bErr = true;
                                                                    if (!isNotSelectOneCell)
                                                                    {
                                                                        isNotSelectOneCell = true;
                                                                        rstrMsg = MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]", strValue);
                                                                        cbSelectCell = cbTargetCell;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        // Reached when the number is not a registered
                                                        // terminal but is an IP terminal.
                                                        if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    // The caption lookup uses the real column name.
                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // 複数選択かのチェック
                                                            for (int i = 0; i < 10; i++)
                                                            {
                                                                // For a number only in IPTerminalList the slots are
                                                                // counted the same way, without the duplicate test.
                                                                // More than one IP entry in the list fails.
                                                                strSubKeyName = string.Format("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat(i + 1, 2));
                                                                strThisRowValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strSubKeyName));
                                                                // Counts IP terminal slots for the one-entry limit.
                                                                if (MainDataList.IPTerminalList.ContainsKey(strThisRowValue))
                                                                {
                                                                    iIpTermCount++;
                                                                }
                                                                else if (udtTerminalDataList.AddressBook.ContainsKey(strThisRowValue) &&
                                                                    udtTerminalDataList.AddressBook[strThisRowValue][1] == "1")
                                                                {
                                                                    iIpTermCount++;
                                                                }
                                                            }
                                                            // For example, two IP terminal slots give a count of
                                                            // 2, which fails.
                                                            if (1 < iIpTermCount)
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        // A number that is in neither list sets the
                                                        // terminal-not-found flag and takes the selection
                                                        // unconditionally.
                                                        isErrTerminalNo = true;
                                                        bErr = true;
                                                        cbSelectCell = cbTargetCell;
                                                        break;

                                                    // The re-transfer target may be a registered
                                                    // terminal or an IP terminal. For an IP terminal the
                                                    // type key stays empty, so the device type test
                                                    // passes. The address book and IsRegisteredIpAddress
                                                    // tests still apply.
                                                    case "TS_ABSENCE_TRANSFER_RE_TRANSFER":
                                                        // The re-transfer target is checked only when
                                                        // absence transfer is "1".
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_ABSENCE_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        // Read from the real column.
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        // Both kinds of number continue with the same chain
                                                        // of tests.
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue) ||
                                                            MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            // Stays empty for an IP terminal, so the type test
                                                            // below cannot match it.
                                                            string strThisTypeKind = string.Empty;
                                                            if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                            {
                                                                string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                                strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            }
                                                            // The target must not be the edited terminal itself.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    // This is the same caption lookup as the other TS
                                                                    // columns.
                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    // This message names the column by its Code3 caption
                                                                    // only.
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // Passing IsRegisteredIpAddress ends the checks with
                                                            // no error.
                                                            if (IsRegisteredIpAddress(strValue))
                                                            {
                                                                break;
                                                            }
                                                            if (!ErrorArray.Contains(strValue))
                                                            {
                                                                ErrorArray.Add(strValue);
                                                            }
                                                            bErr = true;
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                            break;
                                                        }
                                                        // A number in neither list.
                                                        isErrTerminalNo = true;
                                                        bErr = true;
                                                        cbSelectCell = cbTargetCell;
                                                        break;

                                                    // The single delay transfer target follows the same
                                                    // rules as the single absence target, but is checked
                                                    // only when TS_DELAY_TRANSFER is "1".
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO": //TS10-01
                                                        // The delay target is checked only when delay
                                                        // transfer is "1".
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_DELAY_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        // Read from the real column.
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                            string strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            // The target must not be the edited terminal itself.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The target must be in the stored terminal's
                                                            // address book.
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // Passing IsRegisteredIpAddress ends the checks with
                                                            // no error.
                                                            if (IsRegisteredIpAddress(strValue))
                                                            {
                                                                break;
                                                            }
                                                            if (!ErrorArray.Contains(strValue))
                                                            {
                                                                ErrorArray.Add(strValue);
                                                            }
                                                            bErr = true;
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                        else if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            // A number found only among the IP terminals is
                                                            // refused here, as it is for the single absence
                                                            // target.
                                                            bErr = true;
                                                            if (!isNotSelectOneCell)
                                                            {
                                                                isNotSelectOneCell = true;
                                                                rstrMsg = MessageCommon.MsgWarTermNotEntryIP;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A number in neither list.
                                                            isErrTerminalNo = true;
                                                            bErr = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                        break;

                                                    // IX-DVF追加対応
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01":
                                                    // Ten-slot delay list, checked only when
                                                    // TS_DELAY_TRANSFER is "1". A registered terminal
                                                    // gets the single-target tests and is then compared
                                                    // with the other slots. For a number only in
                                                    // IPTerminalList, more than one IP entry in the list
                                                    // fails.
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_02":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_03":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_04":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_05":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_06":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_07":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_08":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_09":
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_10":
                                                        // Slots 02 to 10 of the delay list share this case.
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_DELAY_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        // The real slot's value.
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                        {
                                                            string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                            string strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            // The target must not be the edited terminal itself.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // A failed address test takes the selection only for
                                                            // the first error and skips the slot loop.
                                                            if (!IsRegisteredIpAddress(strValue))
                                                            {
                                                                if (!ErrorArray.Contains(strValue))
                                                                {
                                                                    ErrorArray.Add(strValue);
                                                                }
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // 複数選択と重複のチェック
                                                            for (int i = 0; i < 10; i++)
                                                            {
                                                                // The delay slot names are built the same way, from
                                                                // 01 to 10.
                                                                strSubKeyName = string.Format("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat(i + 1, 2));
                                                                strThisRowValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strSubKeyName));
                                                                // strValue is known to be in the address book here,
                                                                // from the ContainsKey test above.
                                                                if (udtTerminalDataList.AddressBook[strValue][1] == "1")
                                                                {
                                                                    if (MainDataList.IPTerminalList.ContainsKey(strThisRowValue))
                                                                    {
                                                                        iIpTermCount++;
                                                                    }
                                                                    else if (udtTerminalDataList.AddressBook.ContainsKey(strThisRowValue) &&
                                                                        udtTerminalDataList.AddressBook[strThisRowValue][1] == "1")
                                                                    {
                                                                        iIpTermCount++;
                                                                    }
                                                                    // Once more than one IP entry has been counted, the
                                                                    // message is replaced without the first-error guard.
                                                                    if (iIpTermCount > 1)
                                                                    {
                                                                        rstrMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                                        bErr = true;
                                                                        cbSelectCell = cbTargetCell;
                                                                    }
                                                                }
                                                                // Any other slot holding the same number is reported
                                                                // as a duplicate.
                                                                if (!strSubKeyName.Equals(strKeyName) && strThisRowValue.Equals(strValue))
                                                                {
                                                                    bErr = true;
                                                                    if (!isNotSelectOneCell)
                                                                    {
                                                                        isNotSelectOneCell = true;
                                                                        rstrMsg = MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]", strValue);
                                                                        cbSelectCell = cbTargetCell;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        // Reached for a number that is only among the IP
                                                        // terminals.
                                                        if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + ColumnData.Code5
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                            }
                                                            // 複数選択かのチェック
                                                            for (int i = 0; i < 10; i++)
                                                            {
                                                                // Every slot that is an IP terminal, or an address
                                                                // book entry with "1" at index 1, adds to
                                                                // iIpTermCount. More than one fails.
                                                                strSubKeyName = string.Format("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat(i + 1, 2));
                                                                // Counts IP terminal slots across the whole delay
                                                                // list.
                                                                strThisRowValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strSubKeyName));
                                                                if (MainDataList.IPTerminalList.ContainsKey(strThisRowValue))
                                                                {
                                                                    iIpTermCount++;
                                                                }
                                                                else if (udtTerminalDataList.AddressBook.ContainsKey(strThisRowValue) &&
                                                                    udtTerminalDataList.AddressBook[strThisRowValue][1] == "1")
                                                                {
                                                                    iIpTermCount++;
                                                                }
                                                            }
                                                            // More than one IP entry fails, and this message
                                                            // replaces rstrMsg.
                                                            if (1 < iIpTermCount)
                                                            {
                                                                rstrMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                                bErr = true;
                                                                cbSelectCell = cbTargetCell;
                                                            }
                                                            break;
                                                        }
                                                        // A number in neither list.
                                                        isErrTerminalNo = true;
                                                        bErr = true;
                                                        cbSelectCell = cbTargetCell;
                                                        break;

                                                    // The delay re-transfer target follows the same
                                                    // rules as the absence re-transfer target, but is
                                                    // checked only when TS_DELAY_TRANSFER is "1".
                                                    case "TS_DELAY_TRANSFER_RE_TRANSFER":
                                                        // The delay re-transfer target is checked only when
                                                        // delay transfer is "1".
                                                        if ("1" !=
                                                            SSCommon.TryParseString(grdTerminal.GetData(iRow, "TS_DELAY_TRANSFER")))
                                                        {
                                                            break;
                                                        }
                                                        strValue = SSCommon.TryParseString(grdTerminal.GetData(iRow, strKeyName));
                                                        if (string.IsNullOrEmpty(strValue))
                                                        {
                                                            break;
                                                        }
                                                        // Registered and IP terminals both continue with the
                                                        // same tests.
                                                        if (MainDataList.TerminalBaseList.ContainsKey(strValue) ||
                                                            MainDataList.IPTerminalList.ContainsKey(strValue))
                                                        {
                                                            // Stays empty for an IP terminal.
                                                            string strThisTypeKind = string.Empty;
                                                            if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                            {
                                                                string strThisTypeID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                                strThisTypeKind = MainDataList.DeviceTypes[strThisTypeID].KeyName;
                                                            }
                                                            // The target must not be the edited terminal itself.
                                                            if (strValue.Equals(strKeyNoEdit))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    rstrMsg = MessageCommon.MsgWarTermOwnTerm;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            if ("IXW-MA" == strThisTypeKind)
                                                            {
                                                                isErrTypeKind = true;
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // The target must be in the stored terminal's
                                                            // address book.
                                                            if (!udtTerminalDataList.AddressBook.ContainsKey(strValue))
                                                            {
                                                                bErr = true;
                                                                if (!isNotSelectOneCell)
                                                                {
                                                                    isNotSelectOneCell = true;

                                                                    ListHeaderData ColumnData = MainDataList.HeaderCaptions[strKeyName];
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + ColumnData.Code3
                                                                                + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);//"アドレス帳"
                                                                    cbSelectCell = cbTargetCell;
                                                                }
                                                                break;
                                                            }
                                                            // Passing IsRegisteredIpAddress ends the checks with
                                                            // no error.
                                                            if (IsRegisteredIpAddress(strValue))
                                                            {
                                                                break;
                                                            }
                                                            if (!ErrorArray.Contains(strValue))
                                                            {
                                                                ErrorArray.Add(strValue);
                                                            }
                                                            // This address failure takes the selection
                                                            // unconditionally.
                                                            bErr = true;
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                            break;
                                                        }
                                                        // A number in neither list.
                                                        isErrTerminalNo = true;
                                                        bErr = true;
                                                        cbSelectCell = cbTargetCell;
                                                        break;
                                                }
                                            }

                                            // The group check applies only to the four PA group
                                            // columns and only when the value is non-empty.
                                            if (strWriteNode == "PA"
                                                && (strKeyName == "PA_CONTACT_INPUT1_DST_GNO"
                                                || strKeyName == "PA_CONTACT_INPUT2_DST_GNO"
                                                || strKeyName == "PA_CONTACT_INPUT3_DST_GNO"
                                                || strKeyName == "PA_CONTACT_INPUT4_DST_GNO")
                                                && !string.IsNullOrEmpty(strValue))
                                            {
                                                // CheckInputGroupData writes its failure text
                                                // straight into rstrMsg, replacing what was there,
                                                // and this error takes the selection
                                                // unconditionally.
                                                string strGroupKeyNo = MainDataList.HeaderCaptions[strKeyName].Code5;   // キー番号は項目名(和)
                                                // Failure text goes straight into rstrMsg through
                                                // the ref argument.
                                                if (!SSCommon.CheckInputGroupData(SqlConn, strKeyNoEdit, strValue, strGroupKeyNo, ref rstrMsg))
                                                {
                                                    bErr = true;
                                                    isNotSelectOneCell = true;
                                                    cbSelectCell = cbTargetCell;
                                                }
                                            }
                                        }
                                        else if (strWriteNode == "FU")
                                        {
                                            // In FU mode, key names missing from InputStyle reach
                                            // here. The output time is entered in seconds and must
                                            // be 3 to 300 when the _SEL_RE column is "2". For
                                            // example, 3 gives 3000 ms and passes, while 301 gives
                                            // 301000 and fails.
                                            if (strKeyName == "FU_CONTACT_OUTPUT_1_TIME_RE"
                                            && SSCommon.TryParseString(grdTerminal.GetData(iRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE")).Equals("2"))
                                            {
                                                // The seconds value is multiplied into an int number
                                                // of milliseconds before the range test.
                                                int iTime = SSCommon.TryParseInt32(strValue) * 1000;
                                                if (iTime < 3000 || iTime > 300000)
                                                {
                                                    bErr = true;
                                                    if (!isNotSelectOneCell)
                                                    {
                                                        isNotSelectOneCell = true;
                                                        cbSelectCell = cbTargetCell;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Other key names without an input style are logged
                                            // and left unchecked.
                                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + ":: strKeyName=[" + strKeyName + "] InputStyleList Nothing");
                                        }

                                        if (bErr)
                                        {
                                            // A failed cell is coloured here. RTP end ports also
                                            // colour the start port to their left when the port
                                            // check failed. Speed-dial mode columns colour their
                                            // group through ChangeSpeedDialColor. Every other
                                            // column colours only itself.
                                            switch (strKeyName)
                                            {
                                                // All ten RTP end port columns share this colouring.
                                                case "NE_VIDEO_RTP_END_PORT_1_DOORPHONE":
                                                case "NE_VIDEO_RTP_END_PORT_1_INTERPHONE":
                                                case "NE_VIDEO_RTP_END_PORT_2_DOORPHONE":
                                                case "NE_VIDEO_RTP_END_PORT_2_INTERPHONE":
                                                case "NE_VIDEO_RTP_END_PORT_ONVIF":
                                                case "NE_AUDIO_RTP_END_PORT_1_DOORPHONE":
                                                case "NE_AUDIO_RTP_END_PORT_1_INTERPHONE":
                                                case "NE_AUDIO_RTP_END_PORT_2_DOORPHONE":
                                                case "NE_AUDIO_RTP_END_PORT_2_INTERPHONE":
                                                case "NE_AUDIO_RTP_END_PORT_ONVIF":
                                                    // RTPポートエラーの場合 修正箇所は開始ポートと終了ポート両方
                                                    if (!blReturnOK)
                                                    {
                                                        // The start port cell to the left is coloured and,
                                                        // if this is the first error, selected instead of
                                                        // the end port.
                                                        cbTargetCell = grdTerminal.GetCellRange(iRow, iHeaderColumnIndex - 1);
                                                        cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        if (!isNotSelectOneCell)
                                                        {
                                                            isNotSelectOneCell = true;
                                                            cbSelectCell = cbTargetCell;
                                                        }
                                                    }
                                                    // The end port cell itself is always coloured.
                                                    cbTargetCell = grdTerminal.GetCellRange(iRow, iHeaderColumnIndex);
                                                    cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    break;
                                                // ChangeSpeedDialColor receives the button's mode,
                                                // group, terminal and priority column names. The
                                                // range it returns replaces cbTargetCell.
                                                case "DS_SPEEDDIAL_BTN_1_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_1_MODE",
                                                            "DS_SPEEDDIAL_BTN_1_GNO", "DS_SPEEDDIAL_BTN_1_TNO", "DS_SPEEDDIAL_BTN_1_PRI");
                                                    break;
                                                case "DS_SPEEDDIAL_BTN_2_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_2_MODE",
                                                            "DS_SPEEDDIAL_BTN_2_GNO", "DS_SPEEDDIAL_BTN_2_TNO", "DS_SPEEDDIAL_BTN_2_PRI");
                                                    break;
                                                case "DS_SPEEDDIAL_BTN_3_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_3_MODE",
                                                            "DS_SPEEDDIAL_BTN_3_GNO", "DS_SPEEDDIAL_BTN_3_TNO", "DS_SPEEDDIAL_BTN_3_PRI");
                                                    break;
                                                case "DS_SPEEDDIAL_BTN_4_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_4_MODE",
                                                            "DS_SPEEDDIAL_BTN_4_GNO", "DS_SPEEDDIAL_BTN_4_TNO", "DS_SPEEDDIAL_BTN_4_PRI");
                                                    break;
                                                case "DS_SPEEDDIAL_BTN_5_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_5_MODE",
                                                            "DS_SPEEDDIAL_BTN_5_GNO", "DS_SPEEDDIAL_BTN_5_TNO", "DS_SPEEDDIAL_BTN_5_PRI");
                                                    break;
                                                case "DS_SPEEDDIAL_BTN_6_MODE":
                                                    cbTargetCell = ChangeSpeedDialColor(grdTerminal, iRow, "DS_SPEEDDIAL_BTN_6_MODE",
                                                            "DS_SPEEDDIAL_BTN_6_GNO", "DS_SPEEDDIAL_BTN_6_TNO", "DS_SPEEDDIAL_BTN_6_PRI");
                                                    break;
                                                default:
                                                    // Every other column colours only its own single
                                                    // cell, even where a wider range was selected above.
                                                    cbTargetCell = grdTerminal.GetCellRange(iRow, iHeaderColumnIndex);
                                                    cbTargetCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    break;
                                            }

                                            // メッセージの指定がある場合は上書きしない
                                            if (isErrTypeKind)
                                            {
                                                // The type and terminal-number messages overwrite
                                                // whatever the checks above wrote, including text
                                                // set for an earlier, different error.
                                                rstrMsg = MessageCommon.MsgWarTermNotSupportType;
                                            }
                                            else if (isErrTerminalNo)
                                            {
                                                rstrMsg = MessageCommon.MsgComWarTermNotFound;
                                            }
                                            else if (string.IsNullOrEmpty(rstrMsg))
                                            {
                                                // The generic message is used only when no text has
                                                // been set at all.
                                                rstrMsg = MessageCommon.MsgWarListUpdate;
                                            }

                                            // Keeps the first flagged cell as the selection if
                                            // nothing has claimed it yet.
                                            if (!isNotSelectOneCell)
                                            {
                                                isNotSelectOneCell = true;
                                                cbSelectCell = cbTargetCell;
                                            }
                                        }
                                        else if (cbTargetCell.StyleNew.BackColor == SSConst.m_ColorEditing)
                                        {
                                            // 元へ戻す必要がある項目はリストに保存
                                            ChangeCellData tmpChangeCellData = new ChangeCellData();
                                            // A passing cell that is still in the editing colour
                                            // is remembered with its row and key name. Its colour
                                            // changes only after the whole check passes.
                                            tmpChangeCellData.Row = iRow;
                                            tmpChangeCellData.KeyName = strKeyName;
                                            tmpChangeCellData.CellData = cbTargetCell;
                                            m_ChangeCellData.Add(tmpChangeCellData);
                                        }
                                        else if (cbTargetCell.StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            // A cell that failed on an earlier attempt but passes
                                            // now goes back to the editing colour. It is not added
                                            // to m_ChangeCellData, so it keeps the editing colour
                                            // even when the whole check passes.
                                            cbTargetCell.StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The per-cell flags are cleared so the next column starts
                                        // clean. bErr is never carried from one cell to the next.
                                        bErr = false;
                                        // Setting blReturnOK back to true keeps the start port
                                        // colouring from affecting the next RTP column.
                                        blReturnOK = true;
                                        isErrTypeKind = false;
                                        isErrTerminalNo = false;
                                    }
                                }
                            }
                        }
                    }

                    // 設定を行えない通信不可端末があったらmsgを設定する
                    if (ErrorArray.Count > 0)
                    {
                        // Unreachable terminal numbers are joined with commas; for example "101"
                        // and "205" give "101,205". This message replaces everything built so far
                        // in rstrMsg.
                        string tmpMsgArray = ErrorArray[0];
                        // Starts at 1 because the first number has already been taken without a
                        // comma.
                        for (int i = 1; i < ErrorArray.Count; i++)
                        {
                            tmpMsgArray += "," + ErrorArray[i];
                        }
                        // The joined numbers fill the single placeholder of
                        // MsgComWarIpAddressUnregist.
                        rstrMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", tmpMsgArray);
                    }

                    // isNotSelectOneCell is the real failure flag of the full pass. Every error
                    // path either sets it directly or reaches the bErr block, which sets it, so
                    // any flagged cell ends here with false. Branches guarded by
                    // !isNotSelectOneCell keep the first flagged cell. Branches that assign
                    // cbSelectCell directly move the selection to a later cell.
                    if (isNotSelectOneCell)
                    {
                        // Passing true asks the grid to show the selected range. The selection is
                        // the first error cell unless an unconditional branch moved it to a later
                        // one.
                        grdTerminal.Select(cbSelectCell, true);
                        // Only a null message is logged. An empty string is not.
                        if (null == rstrMsg)
                        {
                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + ":: No Set Msg");
                        }
                        // blReturn is still false at this point.
                        return blReturn;
                    }


                    // 編集している場合は　色を元へ戻す
                    for (iRow = 0; iRow < m_ChangeCellData.Count; iRow++)
                    {
                        // Reached only when nothing failed. Remembered cells go back to their
                        // header style colour, except cells in the title or uneditable colour,
                        // which keep it. MainDataList.HeaderStyles must contain every remembered
                        // key name.
                        udtListHeaderStyle = MainDataList.HeaderStyles[m_ChangeCellData[iRow].KeyName];
                        // The title colour test reads StyleDisplay, the colour currently shown,
                        // while the assignments below write to StyleNew.
                        if (m_ChangeCellData[iRow].CellData.StyleDisplay.BackColor != SSConst.m_TitleGridColor)
                        {
                            if (m_ChangeCellData[iRow].CellData.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                            {
                                // 機器名称の処理
                                if (m_ChangeCellData[iRow].KeyName.Equals("BI_DEVICE_TYPE"))
                                {
                                    // For the device type cell the colour follows the row status.
                                    // "Add" rows get the header colour, rows with any other
                                    // non-empty status get the uneditable colour, and an empty
                                    // status gets the title colour.
                                    strReleaseType = SSCommon.TryParseString(grdTerminal.GetData(m_ChangeCellData[iRow].Row, "ROW_STATUS"));
                                    // strReleaseType here holds the row status, not a release
                                    // type.
                                    if (!string.IsNullOrEmpty(strReleaseType))
                                    {
                                        // Only added rows get the device type cell's header colour
                                        // back.
                                        if (strReleaseType.Equals("Add"))
                                        {
                                            // 表記更新（機器名称）は追加行の場合のみ
                                            m_ChangeCellData[iRow].CellData.StyleNew.BackColor = udtListHeaderStyle.BackColor;
                                        }
                                        else
                                        {
                                            // 更新行の場合は編集不可色に更新する
                                            m_ChangeCellData[iRow].CellData.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        }
                                    }
                                    else
                                    {
                                        // An empty status gives the device type cell the title
                                        // colour.
                                        m_ChangeCellData[iRow].CellData.StyleNew.BackColor = SSConst.m_TitleGridColor;
                                    }
                                }
                                else
                                {
                                    // 証明書関連の項目は元へ戻さない
                                    switch (m_ChangeCellData[iRow].KeyName)
                                    {
                                        // Certificate cells keep their current colour.
                                        case "FU_HTTPS_SERVER_CERTIFICATE_NAME":          // サーバー用証明書
                                        case "FU_HTTPS_SERVER_CERTIFICATE_FILE":          // サーバー用証明書ファイル名
                                        case "FU_HTTPS_SERVER_CERTIFICATE_BTN":           // サーバー用証明書ボタン
                                        case "FU_HTTPS_CA_CERTIFICATE_NAME":              // ｸﾗｲｱﾝﾄ証明書登録の証明書
                                        case "FU_HTTPS_CA_CERTIFICATE_FILE":              // ｸﾗｲｱﾝﾄ証明書登録の証明書ﾌｧｲﾙ名
                                        case "FU_HTTPS_CA_CERTIFICATE_BTN":               // ｸﾗｲｱﾝﾄ証明書登録の証明書ﾎﾞﾀﾝ
                                            // The certificate cells are left exactly as they are.
                                            break;
                                        default:
                                            // Every other remembered cell goes back to its
                                            // column's header background colour.
                                            m_ChangeCellData[iRow].CellData.StyleNew.BackColor = udtListHeaderStyle.BackColor;
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Clears the joined address after a passing check.
                    strAfterThisRowColIPString = string.Empty;
                }
                else
                {
                    // With the grid control missing nothing is checked, and the method still
                    // returns true.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name
                        + "::strWriteNode=[" + strWriteNode + "] rlistForm.Controls SystemConfigGrid Nothing");
                }

                // These shared variables are cleared before the normal return.
                strValue = string.Empty;
                strKeyName = string.Empty;
                // Reached only when no cell failed or the grid control was missing.
                blReturn = true;
                // The END line is logged only on this path.
                SSCommon.WriteLog("Debug::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (System.Exception e)
            {
                // Concatenating the exception calls its ToString, so the log line includes the
                // message and the stack trace.
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                // The exception is logged and rethrown with its original stack.
                throw;
            }
            // Reached after the try block finishes normally, where blReturn is true.
            return blReturn;
        }

        /// <summary>
        /// エラーメッセージを重複なく追加する
        /// </summary>
        /// <param name="rstrMsg">追加先のメッセージ</param>
        /// <param name="strMsg">追加するメッセージ</param>
        /// <param name="aryMsgList">追加済みメッセージの一覧</param>
        private static void AddErrMessage(ref string rstrMsg, string strMsg, List<string> aryMsgList)
        {
            // Adds strMsg to rstrMsg, each message on its own line, at most once per list. The
            // first message is assigned only when rstrMsg is empty; if the caller passed text in,
            // the first message is appended after it. Messages written to rstrMsg directly are not
            // in the list, so they can be repeated by a later append. For example, adding "A",
            // then "B", then "A" gives "A\nB".
            if (string.IsNullOrEmpty(rstrMsg))
            {
                // The first message is recorded without checking the list. If rstrMsg was emptied
                // between calls, the same text can enter the list twice.
                rstrMsg = strMsg;
                // Recording the message lets later calls with the same text be skipped.
                aryMsgList.Add(strMsg);
            }
            else if (!aryMsgList.Contains(strMsg))
            {
                // The separator is '\n', not Environment.NewLine.
                rstrMsg = new StringBuilder(rstrMsg).Append('\n').Append(strMsg).ToString();
                // Recorded so that the same text is not appended again.
                aryMsgList.Add(strMsg);
            }
        }
    }
}
