/*
 * Turns one detail-setting key of the DS section into output lines: a file-format line is appended
 * to aryWrite and a table-qualified line to aryDbList for each value. WriteSettingFileDetailDS
 * picks a branch by exact match on strKey. List-valued keys (speed-dial device lists, scan
 * monitoring, unlock groups) emit one line pair per entry and are written once per key, guarded by
 * blnSameKeyflg. Speed-dial button keys join many TDataList fields with "&&&". Tone, time and
 * supervision keys store a joined value back into TDataList, then a shared tail emits it. Only
 * database lines swap known terminal identifiers for DBGetTable results.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// 保存データにデータ書出し(詳細設定-発信)
        /// </summary>
        public static bool WriteSettingFileDetailDS(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, ConfigFiles.TerminalDataList TDataList, bool[] blnSameKeyflg)
        {
            // Result flag. It stays false when strKey matches no branch, or when a list-type key
            // has already been written in this pass. It becomes true once lines have been
            // appended, or once a branch hands the key on to the shared tail at the end of the try
            // block.
            bool blnRet = false;
            // All branches run inside one try. Any failure, such as a missing list index, a parse
            // error or a lookup error, is logged with the method name and rethrown. Lines appended
            // to aryWrite or aryDbList before the failure stay in those lists, so the caller sees
            // partial output.
            try {
                // tmpWrite always holds the value for the file line and tmpDbList the value for
                // the database line. Both start from the same data and differ only where a
                // terminal identifier is replaced by its DBGetTable result.
                string tmpWrite = string.Empty;
                string tmpDbList = string.Empty;
                // tmpAry serves two purposes. It holds the key snapshot of an unlock-operation
                // group, and in the numbered VER3 branch it holds the underscore-split parts of
                // strKey.
                string[] tmpAry;
                // strTno is reused for several values in turn: first a terminal number read from
                // TDataList, then the output of WriteBoundarySpeedDialBtnData. Each use must read
                // it before the next assignment replaces it.
                string strTno = string.Empty;
                // Receives the parts that SubStringData produces from one scan-monitoring entry.
                // Only items 0 and 1 are examined.
                List<string> lsttmpAry;

                #region 【"DS_SPEEDDIAL_BTN_1_DEVICE_LIST" ～ "DS_SPEEDDIAL_BTN_50_DEVICE_LIST"】

                // Speed-dial device-list keys map button n to flag blnSameKeyflg[n-1] and to list
                // TDataList.SpeedDialDeviceList[n]. Buttons 1 to 8 each have their own branch;
                // buttons 9 to 50 share one branch that derives n from the key text.
                if (strKey == "DS_SPEEDDIAL_BTN_1_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[0]) {
                        // An empty list still produces output: the else part writes one line with
                        // an empty value. This means the key always appears once in both lists on
                        // the first call of a pass.
                        if (TDataList.SpeedDialDeviceList[1].Count > 0) {
                            // Each entry of button 1's list yields one file line and one database
                            // line, both under the same key and in list order. Three entries give
                            // three lines in each list.
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[1].Count; i++) {
                                // The file copy keeps the identifier exactly as stored in the
                                // list.
                                tmpWrite = TDataList.SpeedDialDeviceList[1][i];
                                // Membership in ConfigFiles.MainDataList.TerminalBaseList is the
                                // only test that decides whether the database value is looked up
                                // or copied. An identifier not in that collection passes through
                                // unchanged.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[1][i]) == true) {
                                    // For a known terminal, the database line carries whatever
                                    // DBGetTable returns for this identifier through SqlConn, not
                                    // the identifier itself.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[1][i]);
                                } else {
                                    // Unknown identifiers go to the database line verbatim, so in
                                    // this case the file value and the database value are the same
                                    // string.
                                    tmpDbList = TDataList.SpeedDialDeviceList[1][i];
                                }
                                // Both values pass through IsNullOrEmptyChk by reference after the
                                // lookup. Whatever that helper substitutes is what gets formatted,
                                // and this includes a DBGetTable result.
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // The file line is built from key and value only, while the
                                // database line also carries strTable. Both lists grow by exactly
                                // one entry per step, so the k-th entries of aryWrite and
                                // aryDbList always describe the same list element.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // Placeholder pair for an empty button-1 list: the key with an empty
                            // value, once in file format and once in table format.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        // true is reported only on the call that actually writes. A repeat call
                        // for the same key skips this block and returns the initial false.
                        blnRet = true;
                        // Setting flag 0 after writing turns later calls with button 1's key into
                        // no-ops until the caller clears the array.
                        blnSameKeyflg[0] = true;
                    }
                    // Returning here skips the shared tail at the end. That tail would otherwise
                    // append an extra line read directly from TDataList under this key.
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_2_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[1]) {
                        // Button 2 follows the button-1 steps with flag index 1 and list index 2.
                        // The list index equals the button number, while the flag index is one
                        // less.
                        if (TDataList.SpeedDialDeviceList[2].Count > 0) {
                            // The loop bound is re-read from the list on every pass. The lists are
                            // only read here, so the count stays fixed for the whole loop.
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[2].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[2][i];
                                // Same lookup rule as button 1. An identifier found in
                                // TerminalBaseList is resolved through DBGetTable for the database
                                // line only; the file line below still gets the raw value.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[2][i]) == true) {
                                    // One DBGetTable call is made per known identifier. A list
                                    // with many known terminals therefore issues that many lookups
                                    // on SqlConn within a single call.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[2][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[2][i];
                                }
                                // Normalization happens only after the database value has been
                                // chosen. The membership test and the lookup therefore see the raw
                                // list entry.
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // Appends to both lists in the same order, keeping the file output
                                // and the database output aligned entry by entry.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // Empty-list placeholder for button 2, written once like any other
                            // output for this key.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 1 is set whether the list was empty or not, so the empty
                        // placeholder is also written at most once per pass.
                        blnSameKeyflg[1] = true;
                    }
                    // The early return means the value stored in TDataList under the key name
                    // itself is never consulted for device-list keys; only the list contents
                    // matter.
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_3_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[2]) {
                        // Button 3: flag 2, list 3. Suppose list 3 holds "A" and "B" and only "A"
                        // is in TerminalBaseList. The file gets lines for A and B, and the
                        // database gets lines for DBGetTable's result for A and for B.
                        if (TDataList.SpeedDialDeviceList[3].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[3].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[3][i];
                                // The identifier is tested against TerminalBaseList by exact key;
                                // a value with different spelling or spacing counts as unknown and
                                // is copied.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[3][i]) == true) {
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[3][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[3][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // File line for this button-3 entry. Its position in aryWrite
                                // matches the database line appended next.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 2 marks button 3 as done, so a duplicate key later in the same pass
                        // adds nothing.
                        blnSameKeyflg[2] = true;
                    }
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_4_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[3]) {
                        // Button 4: flag 3, list 4. The steps match button 1.
                        if (TDataList.SpeedDialDeviceList[4].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[4].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[4][i];
                                // The same list element is read several times in this body; all
                                // reads see the same value, because nothing in the loop changes
                                // the list.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[4][i]) == true) {
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[4][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[4][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                // The database value is normalized separately from the file value,
                                // because after the lookup the two may differ.
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                // Database line for this button-4 entry. It uses strTable so the
                                // caller can tell which table the line belongs to.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 3 is set after the lines are appended. If an exception occurs in
                        // the loop, the flag stays clear while the partial lines remain.
                        blnSameKeyflg[3] = true;
                    }
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_5_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[4]) {
                        // Button 5: flag 4, list 5.
                        if (TDataList.SpeedDialDeviceList[5].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[5].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[5][i];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[5][i]) == true) {
                                    // Lookup for a known terminal in button 5's list. The file
                                    // copy keeps the raw identifier.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[5][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[5][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // One file line with an empty value marks an empty button-5 list.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 4 set; the next call with this key returns false.
                        blnSameKeyflg[4] = true;
                    }
                    // The result goes straight back to the caller. This is true only on the first
                    // call for button 5 in a pass.
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_6_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[5]) {
                        // Button 6: flag 5, list 6.
                        if (TDataList.SpeedDialDeviceList[6].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[6].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[6][i];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[6][i]) == true) {
                                    // Database-only replacement for a known terminal in button 6's
                                    // list.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[6][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[6][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                // Database line for button 6, built with strTable like the other
                                // device-list branches.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 5 records that button 6 has been written.
                        blnSameKeyflg[5] = true;
                    }
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_7_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[6]) {
                        // Button 7: flag 6, list 7.
                        if (TDataList.SpeedDialDeviceList[7].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[7].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[7][i];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[7][i]) == true) {
                                    // As for the earlier buttons, only the database value is
                                    // replaced for a known terminal.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[7][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[7][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                // Each loop pass adds one entry to aryDbList alongside the
                                // matching aryWrite entry.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 6 set once button 7's lines have been appended.
                        blnSameKeyflg[6] = true;
                    }
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_8_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[7]) {
                        // Button 8: flag 7, list 8. This is the last button with its own branch;
                        // the next branch covers 9 to 50.
                        if (TDataList.SpeedDialDeviceList[8].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[8].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[8][i];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[8][i]) == true) {
                                    // Known terminal in button 8's list; the database line gets
                                    // the DBGetTable result.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[8][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[8][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 7 set. The flags for buttons 1 to 8 are indexes 0 to 7, which
                        // leaves indexes 8 to 49 to the shared branch below.
                        blnSameKeyflg[7] = true;
                    }
                    // Early return for button 8, skipping the shared tail as in the other
                    // device-list branches.
                    return blnRet;
                } else if (strKey == "DS_SPEEDDIAL_BTN_9_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_10_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_11_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_12_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_13_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_14_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_15_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_16_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_17_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_18_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_19_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_20_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_21_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_22_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_23_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_24_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_25_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_26_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_27_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_28_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_29_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_30_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_31_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_32_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_33_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_34_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_35_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_36_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_37_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_38_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_39_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_40_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_41_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_42_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_43_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_44_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_45_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_46_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_47_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_48_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_49_DEVICE_LIST" ||
                         strKey == "DS_SPEEDDIAL_BTN_50_DEVICE_LIST") {
                    // ＩＤ書出しデータの作成
                    int intNo = int.Parse(strKey.Split('_')[3]);
                    // The button number comes from the key text.
                    // "DS_SPEEDDIAL_BTN_12_DEVICE_LIST".Split('_') gives DS, SPEEDDIAL, BTN, 12,
                    // DEVICE, LIST, so intNo is 12, the flag is index 11 and the list is index 12.
                    // For button 50 the flag is 49, which is why the branches below can use
                    // indexes 50 and up.
                    if (!blnSameKeyflg[intNo - 1]) {
                        // SpeedDialDeviceList must accept indexes up to 50 (index 0 is not read in
                        // this method). blnSameKeyflg must have at least 61 entries, because the
                        // later branches use indexes 50 to 60.
                        if (TDataList.SpeedDialDeviceList[intNo].Count > 0) {
                            for (int i = 0; i < TDataList.SpeedDialDeviceList[intNo].Count; i++) {
                                tmpWrite = TDataList.SpeedDialDeviceList[intNo][i];
                                // Same membership rule as the numbered branches above, applied to
                                // the list chosen by intNo.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(TDataList.SpeedDialDeviceList[intNo][i]) == true) {
                                    // Database replacement for a known terminal in the list of the
                                    // parsed button number.
                                    tmpDbList = SSCommon.DBGetTable(SqlConn, TDataList.SpeedDialDeviceList[intNo][i]);
                                } else {
                                    tmpDbList = TDataList.SpeedDialDeviceList[intNo][i];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // The line uses the full incoming key, so each of buttons 9 to 50
                                // keeps its own key name in the output.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Clears the way for the next key: the flag at intNo - 1 is set, so button
                        // 12 sets index 11.
                        blnSameKeyflg[intNo - 1] = true;
                    }
                    // Returns as the spelled-out buttons do, so the shared tail never runs for
                    // device-list keys.
                    return blnRet;

                #endregion

                } else if (strKey == "DS_SCAN_MONITORING") {

                    #region 【"DS_SCAN_MONITORING"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[50]) {
                        // Scan monitoring is guarded by flag 50, the first index after the fifty
                        // button flags.
                        if (TDataList.ScanMonitoring.Count > 0) {
                            for (int i = 0; i < TDataList.ScanMonitoring.Count; i++) {
                                // The stored entry goes to the file unchanged; only its database
                                // copy may be rewritten.
                                tmpWrite = TDataList.ScanMonitoring[i];

                                // SubStringData splits the entry into parts, and GetArrayItem
                                // reads them by position. Item 0 is compared with "1", and item 1
                                // is the identifier looked up.
                                lsttmpAry = SubStringData(tmpWrite);
                                // Replacement needs both conditions. For an entry whose parts are
                                // "1" and "T5", with T5 known, the database value becomes "1&&&"
                                // plus DBGetTable's result for T5. If item 0 is "2", the entry is
                                // copied as is.
                                if (GetArrayItem(lsttmpAry, 0) == "1"
                                    && ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(GetArrayItem(lsttmpAry, 1))) {

                                    // The lookup uses item 1 of the split entry, not the whole
                                    // entry.
                                    strTno = DBGetTable(SqlConn, GetArrayItem(lsttmpAry, 1));
                                    // The rebuilt database value holds only the literal "1" and
                                    // the looked-up value. Any parts after item 1 in the original
                                    // entry are not carried into it.
                                    tmpDbList = "1&&&" + strTno;
                                } else {
                                    // Entries that fail either test keep their full original text
                                    // in the database line.
                                    tmpDbList = TDataList.ScanMonitoring[i];
                                }
                                // Both copies are normalized after they are built, in the same way
                                // as in the device-list branches.
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // An empty scan-monitoring list gives one empty-valued pair, the same
                            // as an empty device list.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 50 set, so scan monitoring is written once per pass.
                        blnSameKeyflg[50] = true;
                    }
                    // Early return; the shared tail does not run for scan monitoring.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP1") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP1"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[51]) {
                        // Unlock-operation groups 1 to 10 use flags 51 to 60 (group n uses 50 +
                        // n). They are read as key/value collections rather than plain lists.
                        if (TDataList.UnlockOperationGroup1.Count > 0) {
                            // The keys are copied to an array so the loop can walk them by
                            // position. Entries come out in the order in which Keys enumerates
                            // them.
                            tmpAry = TDataList.UnlockOperationGroup1.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup1.Count; i++) {
                                // The file value joins the key and its value with "&&&", so key K
                                // with value V gives "K&&&V".
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup1[tmpAry[i]];
                                // Only the key side is treated as a terminal identifier. The value
                                // after the separator is copied unchanged into both lines.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // The lookup result stands in for the key in the database
                                    // copy.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    // With K known, the database line becomes DBGetTable's result
                                    // for K followed by "&&&V".
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup1[tmpAry[i]];
                                } else {
                                    // With K unknown, the database value is the same "K&&&V" as
                                    // the file value.
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup1[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // One pair per collection entry, so a group with four keys adds
                                // four lines to each list.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // An empty group still writes one empty-valued pair.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 51 set for group 1.
                        blnSameKeyflg[51] = true;
                    }
                    // Early return; group values are not emitted again by the shared tail.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP2") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP2"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[52]) {
                        // Group 2: flag 52, collection UnlockOperationGroup2. The steps match
                        // group 1.
                        if (TDataList.UnlockOperationGroup2.Count > 0) {
                            // Key snapshot for group 2. The loop below indexes the array and looks
                            // each value up by its key.
                            tmpAry = TDataList.UnlockOperationGroup2.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup2.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup2[tmpAry[i]];
                                // Only the key of a group-2 entry is checked against
                                // TerminalBaseList.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    // Database value for a known key: the lookup result, "&&&",
                                    // then the stored value.
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup2[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup2[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 52 set after group 2's lines are appended.
                        blnSameKeyflg[52] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP3") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP3"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[53]) {
                        // Group 3: flag 53, collection UnlockOperationGroup3.
                        if (TDataList.UnlockOperationGroup3.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup3.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup3.Count; i++) {
                                // File value "key&&&value" for a group-3 entry, never altered by
                                // the lookup.
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup3[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    // Database copy for a known key in group 3.
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup3[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup3[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 53 marks group 3 as written.
                        blnSameKeyflg[53] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP4") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP4"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[54]) {
                        // Group 4: flag 54, collection UnlockOperationGroup4.
                        if (TDataList.UnlockOperationGroup4.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup4.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup4.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup4[tmpAry[i]];
                                // Known-terminal test for a group-4 key.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup4[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup4[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                // Output pair for a group-4 entry, in key order.
                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 54 set for group 4.
                        blnSameKeyflg[54] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP5") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP5"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[55]) {
                        // Group 5: flag 55, collection UnlockOperationGroup5.
                        if (TDataList.UnlockOperationGroup5.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup5.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup5.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup5[tmpAry[i]];
                                // The same key-only lookup rule applies to group 5.
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup5[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup5[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            // Empty group 5 gives a single empty-valued pair.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 55 set for group 5.
                        blnSameKeyflg[55] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP6") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP6"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[56]) {
                        // Group 6: flag 56, collection UnlockOperationGroup6.
                        if (TDataList.UnlockOperationGroup6.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup6.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup6.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup6[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // Looked-up value for a known group-6 key.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup6[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup6[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 56 set for group 6.
                        blnSameKeyflg[56] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP7") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP7"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[57]) {
                        // Group 7: flag 57, collection UnlockOperationGroup7.
                        if (TDataList.UnlockOperationGroup7.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup7.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup7.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup7[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // Looked-up value for a known group-7 key.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup7[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup7[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 57 set for group 7.
                        blnSameKeyflg[57] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP8") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP8"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[58]) {
                        // Group 8: flag 58, collection UnlockOperationGroup8.
                        if (TDataList.UnlockOperationGroup8.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup8.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup8.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup8[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // Looked-up value for a known group-8 key.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup8[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup8[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 58 set for group 8.
                        blnSameKeyflg[58] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP9") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP9"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[59]) {
                        // Group 9: flag 59, collection UnlockOperationGroup9.
                        if (TDataList.UnlockOperationGroup9.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup9.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup9.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup9[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // Looked-up value for a known group-9 key.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup9[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup9[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 59 set for group 9.
                        blnSameKeyflg[59] = true;
                    }
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_UNLOCK_OPERATION_GROUP10") {

                    #region 【"DS_UNLOCK_OPERATION_GROUP10"】

                    // ＩＤ書出しデータの作成
                    if (!blnSameKeyflg[60]) {
                        // Group 10: flag 60, the highest index this method touches, so
                        // blnSameKeyflg needs at least 61 elements.
                        if (TDataList.UnlockOperationGroup10.Count > 0) {
                            tmpAry = TDataList.UnlockOperationGroup10.Keys.ToArray();
                            for (int i = 0; i < TDataList.UnlockOperationGroup10.Count; i++) {
                                tmpWrite = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup10[tmpAry[i]];
                                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpAry[i])) {
                                    // Looked-up value for a known group-10 key.
                                    strTno = DBGetTable(SqlConn, tmpAry[i]);
                                    tmpDbList = strTno + "&&&" + TDataList.UnlockOperationGroup10[tmpAry[i]];
                                } else {
                                    tmpDbList = tmpAry[i] + "&&&" + TDataList.UnlockOperationGroup10[tmpAry[i]];
                                }
                                IsNullOrEmptyChk(ref tmpWrite);
                                IsNullOrEmptyChk(ref tmpDbList);

                                aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                            }
                        } else {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        blnRet = true;
                        // Flag 60 set for group 10.
                        blnSameKeyflg[60] = true;
                    }
                    // Last list-type branch. All branches from here on handle single values rather
                    // than lists.
                    return blnRet;

                #endregion

                } else if (strKey == "DS_PRIVACY_SETTING" ||
                         strKey == "DS_HS_SND_SOUND_VOLUME" ||
                         strKey == "DS_HS_RCV_SOUND_VOLUME" ||
                         strKey == "DS_HF_SND_SOUND_VOLUME" ||
                         strKey == "DS_HF_RCV_SOUND_VOLUME" ||
                         strKey == "DS_PINJACK_SND_SOUND_VOLUME" ||
                         strKey == "DS_PINJACK_RCV_SOUND_VOLUME" ||
                         strKey == "DS_SND_SOUND_VOLUME" ||
                         strKey == "DS_RCV_SOUND_VOLUME" ||
                         strKey == "DS_EXTERNAL_INPUT_SOUND_VOLUME" ||
                         strKey == "DS_EXTERNAL_OUTPUT_SOUND_VOLUME" ||
                         strKey == "DS_IP_TERMINAL_RATIO" ||
                         strKey == "DS_CALL_SOUND_VOLUME" ||
                         strKey == "DS_CALL_SOUND_PAGING_VOLUME" ||
                         strKey == "DS_OPERATION_TONE" ||
                         strKey == "DS_PINJACK_CONNECT_MACHINE" ||
                         strKey == "DS_SND_SOUND_MIC" ||
                         strKey == "DS_AUDIO_OUTPUT" ||
                         strKey == "DS_RCV_SOUND_OUTPUT" ||
                         strKey == "DS_CONTINUOUS_PRESSTALK" ||
                         strKey == "DS_SCAN_MONITORING_CHG_SINK" ||
                         strKey == "DS_MONITORING_REFUSE_SET" ||
                         strKey == "DS_MONITORING_RECEIVE_LED" ||
                         strKey == "DS_LCD_BRIGHTNESS" ||
                         strKey == "DS_2DISPLAY_PRIMARY_CAMERA" ||
                         strKey == "DS_2DISPLAY_PRIMARY_ASPECT_RATIO" ||
                         strKey == "DS_TIME_DISPLAY" ||
                         strKey == "DS_NORMAL_TIME_STATUS_LED" ||
                         strKey == "DS_KEYPAD_DISPLAY" ||
                         strKey == "DS_BACKLIGHT_COMPENSATION" ||
                         strKey == "DS_NIGHT_SENSITIVITY_COMPENSATION" ||
                         strKey == "DS_BRIHTNESS_SETTING" ||
                         strKey == "DS_SHARPNESS_SETTING" ||
                         strKey == "DS_HUE_SETTING" ||
                         strKey == "DS_WLED_CTRL_CALLING" ||
                         strKey == "DS_WLED_CTRL_MONITORED" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP1" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP2" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP3" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP4" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP5" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP6" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP7" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP8" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP9" ||
                         strKey == "DS_UNLOCK_OPERATION_GROUP10" ||
                         strKey == "DS_UNLOCK_LEAVE" ||
                         strKey == "DS_SET_FROM_SUPPORTSOFT") {
                    #region 【"DS_OPERATION_TONE"などで始まるキー】
                        // These keys need no joining. Setting blnRet and leaving the if chain
                        // sends them to the shared tail, which writes the value stored under the
                        // key itself to both lists, with no terminal lookup and no once-only flag.
                        blnRet = true;
                        #endregion


                } else if (strKey == "DS_SPEEDDIAL_BTN_1") {

                    #region 【"DS_SPEEDDIAL_BTN_1"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MODE");
                    // Buttons 1 to 6 in the older format join four fields as
                    // "MODE&&&GNO&&&TNO&&&PRI". The GNO field is appended here together with its
                    // leading separator.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GNO");
                    // The separator before the terminal number is added now, so the database copy
                    // taken next already ends with it.
                    tmpWrite += "&&&";
                    // The database copy is forked off at this point. Only the terminal-number
                    // field that follows can differ between the two copies.
                    tmpDbList = tmpWrite;
                    // Example: with MODE 1, GNO 2, TNO T7 and PRI 0 the file value is
                    // "1&&&2&&&T7&&&0". If T7 is in TerminalBaseList, the database value is
                    // "1&&&2&&&", then the DBGetTable result, then "&&&0".
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_TNO");
                    tmpWrite += strTno;
                    // The terminal number is looked up only for the database copy; the file copy
                    // above already took it raw.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    // PRI is appended to each copy separately, because the two strings diverged at
                    // the terminal number.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    // Unlike the device-list keys there is no once-only flag here; each call for
                    // this key appends another pair.
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Returns before the shared tail, so only the joined value is written, not the
                    // raw value stored under the key name.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_2") {

                    #region 【"DS_SPEEDDIAL_BTN_2"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MODE");
                    // Button 2, older format: same four-field layout, with keys carrying _2_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GNO");
                    tmpWrite += "&&&";
                    // Fork point for button 2's database copy, after MODE and GNO.
                    tmpDbList = tmpWrite;
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_TNO");
                    tmpWrite += strTno;
                    // Lookup of button 2's terminal number for the database copy only.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_PRI");
                    // Whatever TDataListRead returns for each field is joined as is. These values
                    // are not passed through IsNullOrEmptyChk.
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 2.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_3") {

                    #region 【"DS_SPEEDDIAL_BTN_3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MODE");
                    // Button 3, older format: MODE, GNO, terminal number, PRI.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GNO");
                    tmpWrite += "&&&";
                    // The two copies share their prefix up to this point.
                    tmpDbList = tmpWrite;
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_TNO");
                    tmpWrite += strTno;
                    // Only the terminal-number field is resolved through DBGetTable in button 3's
                    // database copy.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_4") {

                    #region 【"DS_SPEEDDIAL_BTN_4"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MODE");
                    // Button 4, older format, same field order.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GNO");
                    tmpWrite += "&&&";
                    // Fork point for button 4's database copy.
                    tmpDbList = tmpWrite;
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_TNO");
                    tmpWrite += strTno;
                    // Resolution of button 4's terminal number for the database copy.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 4.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_5") {

                    #region 【"DS_SPEEDDIAL_BTN_5"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MODE");
                    // Button 5, older format.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GNO");
                    tmpWrite += "&&&";
                    // Fork point for button 5's database copy.
                    tmpDbList = tmpWrite;
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_TNO");
                    tmpWrite += strTno;
                    // Lookup of button 5's terminal number, database copy only.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 5.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_6") {

                    #region 【"DS_SPEEDDIAL_BTN_6"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MODE");
                    // Button 6, older format. This is the last button with this four-field layout.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GNO");
                    tmpWrite += "&&&";
                    // Fork point for button 6's database copy.
                    tmpDbList = tmpWrite;
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_TNO");
                    tmpWrite += strTno;
                    // Lookup of button 6's terminal number, database copy only.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += strTno;
                    }
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_PRI");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 6.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_1_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_1_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_NAME");
                    // The VER3 layout for button 1 joins 24 fields in a fixed order. NAME, MODE,
                    // TNO and TNO_PRI come first, then the GRP, GPA, APA, MPA and AMPA fields,
                    // then MON_TNO and CAMERA. One combined OPT_TIME/OPT_SEL field follows, then
                    // OPT_SECURE, OPT_KEY and LOCK. Anything reading these lines depends on that
                    // order.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MODE");
                    // The terminal number is field 3 and is written raw in the file copy; the
                    // database copy built below resolves it.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GRP_PRI");
                    // The GPA group starts at field 7. Reordering any of these lines shifts every
                    // later field.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_APA_PRI");
                    // The MPA block runs from field 10 to field 14 (GNO, NO, CUSTOM, PRI, COUNT).
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_COUNT");
                    // The AMPA block runs from field 15 to field 18 (NO, CUSTOM, PRI, COUNT).
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_COUNT");
                    // MON_TNO (field 19) is also a terminal identifier. It is written raw here and
                    // looked up in the database copy.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_CAMERA");
                    // WriteBoundarySpeedDialBtnData builds one value from the OPT_TIME and OPT_SEL
                    // entries and returns it through strTno. That is why strTno is read right
                    // after the call.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_TIME", "DS_SPEEDDIAL_BTN_1_OPT_SEL", ref strTno);
                    // Field 21 is the combined option value produced by the call above.
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_KEY");
                    // LOCK is the last field; the file value ends here without a trailing
                    // separator.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_LOCK");

                    // The database copy is rebuilt from scratch with the same field order. Both
                    // copies therefore have 23 separators and the same field positions.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_TNO");
                    // Field 3 (TNO): a known terminal becomes DBGetTable's result, anything else
                    // is copied.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    // From TNO_PRI to AMPA_COUNT, the database copy repeats the file copy field
                    // for field.
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_COUNT");
                    // strTno is reassigned to MON_TNO here. The WriteBoundary call below
                    // overwrites it again, so this lookup must stay before that call.
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_MON_TNO");
                    // Second terminal lookup in this record: field 19 is resolved like field 3.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_CAMERA");
                    // The combined option value is computed again for the database copy instead of
                    // being reused, because strTno now holds MON_TNO.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_TIME", "DS_SPEEDDIAL_BTN_1_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_OPT_KEY");
                    // The database copy also ends with LOCK, keeping the field count equal to the
                    // file copy.
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_1_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    // One line pair per call; VER3 button keys have no once-only flag.
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return, skipping the shared tail.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_2_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_2_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_NAME");
                    // Button 2 VER3: the same 24-field layout, with every field key carrying _2_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MODE");
                    // Raw terminal number for button 2 in the file copy.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_COUNT");
                    // Raw MON_TNO for button 2 in the file copy.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_CAMERA");
                    // Combined option field for button 2, returned through strTno.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_TIME", "DS_SPEEDDIAL_BTN_2_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_LOCK");

                    // Button 2's database copy starts again from NAME.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_TNO");
                    // TNO lookup for button 2's database copy.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_COUNT");
                    // MON_TNO replaces the TNO value held in strTno. It is used immediately,
                    // before the option call overwrites strTno.
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_MON_TNO");
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_CAMERA");
                    // Option field recomputed for the database copy of button 2.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_TIME", "DS_SPEEDDIAL_BTN_2_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_2_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 2 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_3_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_3_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_NAME");
                    // Button 3 VER3: 24 fields, keys carrying _3_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_CAMERA");
                    // Combined option field for button 3's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_TIME", "DS_SPEEDDIAL_BTN_3_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_LOCK");

                    // Database copy for button 3, same order as the file copy.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_TNO");
                    // TNO resolution for button 3.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_MON_TNO");
                    // MON_TNO resolution for button 3.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_CAMERA");
                    // Option field recomputed for button 3's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_TIME", "DS_SPEEDDIAL_BTN_3_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_3_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 3 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_4_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_4_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_NAME");
                    // Button 4 VER3: 24 fields, keys carrying _4_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_CAMERA");
                    // Combined option field for button 4's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_TIME", "DS_SPEEDDIAL_BTN_4_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_LOCK");

                    // Database copy for button 4.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_TNO");
                    // TNO resolution for button 4.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_MON_TNO");
                    // MON_TNO resolution for button 4.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_CAMERA");
                    // Option field recomputed for button 4's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_TIME", "DS_SPEEDDIAL_BTN_4_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_4_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 4 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_5_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_5_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_NAME");
                    // Button 5 VER3: 24 fields, keys carrying _5_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_CAMERA");
                    // Combined option field for button 5's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_TIME", "DS_SPEEDDIAL_BTN_5_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_LOCK");

                    // Database copy for button 5.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_TNO");
                    // TNO resolution for button 5.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_MON_TNO");
                    // MON_TNO resolution for button 5.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_CAMERA");
                    // Option field recomputed for button 5's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_TIME", "DS_SPEEDDIAL_BTN_5_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_5_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 5 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_6_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_6_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_NAME");
                    // Button 6 VER3: 24 fields, keys carrying _6_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_CAMERA");
                    // Combined option field for button 6's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_TIME", "DS_SPEEDDIAL_BTN_6_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_LOCK");

                    // Database copy for button 6.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_TNO");
                    // TNO resolution for button 6.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_MON_TNO");
                    // MON_TNO resolution for button 6.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_CAMERA");
                    // Option field recomputed for button 6's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_TIME", "DS_SPEEDDIAL_BTN_6_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_6_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 6 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_7_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_7_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_NAME");
                    // Button 7 VER3: 24 fields, keys carrying _7_.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_CAMERA");
                    // Combined option field for button 7's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_TIME", "DS_SPEEDDIAL_BTN_7_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_LOCK");

                    // Database copy for button 7.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_TNO");
                    // TNO resolution for button 7.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_MON_TNO");
                    // MON_TNO resolution for button 7.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_CAMERA");
                    // Option field recomputed for button 7's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_TIME", "DS_SPEEDDIAL_BTN_7_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_7_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 7 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_8_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_8_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_NAME");
                    // Button 8 VER3: 24 fields, keys carrying _8_. This is the last button whose
                    // field keys are written out literally.
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MODE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_TNO_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GRP_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GRP_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_APA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_GNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_NO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_CUSTOM");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_PRI");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_COUNT");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MON_TNO");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_CAMERA");
                    // Combined option field for button 8's file copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_TIME", "DS_SPEEDDIAL_BTN_8_OPT_SEL", ref strTno);
                    tmpWrite += "&&&" + strTno;
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_SECURE");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_KEY");
                    tmpWrite += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_LOCK");

                    // Database copy for button 8.
                    tmpDbList = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_NAME");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MODE");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_TNO");
                    // TNO resolution for button 8.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_TNO_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GRP_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GRP_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_GPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_APA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_GNO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MPA_COUNT");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_NO");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_CUSTOM");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_PRI");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_COUNT");
                    strTno = TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_MON_TNO");
                    // MON_TNO resolution for button 8.
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_CAMERA");
                    // Option field recomputed for button 8's database copy.
                    WriteBoundarySpeedDialBtnData(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_TIME", "DS_SPEEDDIAL_BTN_8_OPT_SEL", ref strTno);
                    tmpDbList += "&&&" + strTno;
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_SECURE");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_OPT_KEY");
                    tmpDbList += "&&&" + TDataListRead(TDataList, "DS_SPEEDDIAL_BTN_8_LOCK");

                    // ＩＤ以外書出しデータの設定
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
                    blnRet = true;
                    // Early return for button 8 VER3.
                    return blnRet;

                    #endregion

                } else if (strKey == "DS_SPEEDDIAL_BTN_9_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_10_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_11_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_12_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_13_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_14_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_15_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_16_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_17_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_18_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_19_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_20_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_21_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_22_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_23_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_24_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_25_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_26_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_27_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_28_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_29_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_30_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_31_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_32_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_33_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_34_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_35_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_36_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_37_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_38_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_39_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_40_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_41_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_42_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_43_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_44_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_45_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_46_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_47_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_48_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_49_VER3" ||
                         strKey == "DS_SPEEDDIAL_BTN_50_VER3") {

                    #region 【"DS_SPEEDDIAL_BTN_9_VER3" - "DS_SPEEDDIAL_BTN_50_VER3"】

                    // ＩＤ以外書出しデータの作成
                    tmpAry = strKey.Split('_');
                    
                    // Buttons 9 to 50 build their field keys from the number in strKey.
                    // "DS_SPEEDDIAL_BTN_23_VER3".Split('_') gives "23" at index 3, so this
                    // variable holds "DS_SPEEDDIAL_BTN_23_NAME". The name strKeyMode holds the
                    // NAME key, and strKeyModeString below holds the MODE key.
                    string strKeyMode = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_NAME";
                    string strKeyModeString = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MODE";
                    // The TNO key for this button; its value is the first terminal identifier of
                    // the record.
                    string strKeyModeStringStrTno = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_TNO";
                    string strKeyModeStringTnoPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_TNO_PRI";
					string strKeyModeStringGrpGno = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_GRP_GNO";
					string strKeyModeStringGrpNoPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_GRP_PRI";
					string strKeyModeStringGpaGno = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_GPA_GNO";
					string strKeyModeStringGpaPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_GPA_PRI";
					string strKeyModeStringApaPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_APA_PRI";
					string strKeyModeStringMpaGno = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MPA_GNO";
					string strKeyModeStringMpaNo = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MPA_NO";
					string strKeyModeStringMpaCustom = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MPA_CUSTOM";
					string strKeyModeStringMpaPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MPA_PRI";
					string strKeyModeStringMpaCount = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MPA_COUNT";
					string strKeyModeStringAmpaNo = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_AMPA_NO";
					string strKeyModeStringAmpaCustom = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_AMPA_CUSTOM";
					string strKeyModeStringAmpaPri = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_AMPA_PRI";
					string strKeyModeStringAmpaCount = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_AMPA_COUNT";
					// The MON_TNO key; its value is the second terminal identifier, resolved like
					// TNO in the database copy.
					string strKeyModeStringMonTno = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_MON_TNO";
					string strKeyModeStringCamera = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_CAMERA";
					// The OPT_TIME and OPT_SEL keys are never read with TDataListRead; they go
					// only to WriteBoundarySpeedDialBtnData.
					string strKeyModeStringOptTime = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_OPT_TIME";
					string strKeyModeStringOptSel = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_OPT_SEL";
					string strKeyModeStringOptSecure = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_OPT_SECURE";
					string strKeyModeStringOptKey = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_OPT_KEY";
					string strKeyModeStringLock = "DS_SPEEDDIAL_BTN_" + tmpAry[3] + "_LOCK";

					// The file copy uses the same 24-field order as the buttons written out
					// literally above, so every button produces lines with the same layout.
					tmpWrite = TDataListRead(TDataList, strKeyMode);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeString);
					// Raw terminal number in field 3 of the file copy.
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringStrTno);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringTnoPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringGrpGno);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringGrpNoPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringGpaGno);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringGpaPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringApaPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaGno);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaNo);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaCustom);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaCount);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaNo);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaCustom);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaPri);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaCount);
					// Raw MON_TNO in field 19 of the file copy.
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringMonTno);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringCamera);
					// The combined option value comes back in strTno and is appended immediately.
					WriteBoundarySpeedDialBtnData(TDataList, strKeyModeStringOptTime, strKeyModeStringOptSel, ref strTno);
					tmpWrite += "&&&" + strTno;
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringOptSecure);
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringOptKey);
					// LOCK closes the file value.
					tmpWrite += "&&&" + TDataListRead(TDataList, strKeyModeStringLock);

					// The database copy starts again from the NAME key.
					tmpDbList = TDataListRead(TDataList, strKeyMode);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeString);
					// strTno now holds the TNO value instead of the option value produced earlier.
					strTno = TDataListRead(TDataList, strKeyModeStringStrTno);
					// A known TNO is replaced by its DBGetTable result; an unknown one is copied.
					if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
                        tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
                    } else {
                        tmpDbList += "&&&" + strTno;
                    }
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringTnoPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringGrpGno);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringGrpNoPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringGpaGno);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringGpaPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringApaPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaGno);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaNo);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaCustom);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringMpaCount);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaNo);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaCustom);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaPri);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringAmpaCount);
					// strTno switches to MON_TNO; it must be consumed before the option call below
					// overwrites it.
					strTno = TDataListRead(TDataList, strKeyModeStringMonTno);
					// A known MON_TNO is replaced by its DBGetTable result in the database copy.
					if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTno)) {
						tmpDbList += "&&&" + DBGetTable(SqlConn, strTno);
					} else {
						tmpDbList += "&&&" + strTno;
					}
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringCamera);
					// Option value recomputed for the database copy, because strTno no longer
					// holds it.
					WriteBoundarySpeedDialBtnData(TDataList, strKeyModeStringOptTime, strKeyModeStringOptSel, ref strTno);
					tmpDbList += "&&&" + strTno;
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringOptSecure);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringOptKey);
					tmpDbList += "&&&" + TDataListRead(TDataList, strKeyModeStringLock);

					// ＩＤ以外書出しデータの設定
					aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
					// The database line for buttons 9 to 50 keeps the full incoming key, including
					// its number.
					aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpDbList));
					blnRet = true;
					// Early return, skipping the shared tail.
					return blnRet;

					#endregion

				} else if (strKey == "DS_TIMEOUT_TONE_KIND") {

                    #region 【"DS_TIMEOUT_TONE_KIND"】

					// ＩＤ以外書出しデータの作成
					tmpWrite = TDataListRead(TDataList, "DS_TIMEOUT_TONE_KIND_NO");
					// Tone-kind keys join NO and CUSTOM as "NO&&&CUSTOM"; for example NO "3" and
					// CUSTOM "x" give "3&&&x". The joined value is stored in TDataList under
					// strKey itself instead of being appended directly.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_TIMEOUT_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Setting blnRet without returning sends control to the shared tail. The tail
					// reads back the value just stored and emits it to both lists, so the store
					// must happen before the tail.
					blnRet = true;

                    #endregion

				} else if (strKey == "DS_END_NOTICE_TONE_KIND") {

                    #region 【"DS_END_NOTICE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_END_NOTICE_TONE_KIND_NO");
					// End-notice tone: NO and CUSTOM joined the same way.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_END_NOTICE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail, which emits the stored value to both lists.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_RECEIVE_NOTICE_TONE_KIND") {

                    #region 【"DS_RECEIVE_NOTICE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_RECEIVE_NOTICE_TONE_KIND_NO");
					// Receive-notice tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_PAGING_NOTICE_TONE_KIND") {

                    #region 【"DS_PAGING_NOTICE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_PAGING_NOTICE_TONE_KIND_NO");
					// Paging-notice tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_PAGING_NOTICE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_AUTO_RECEIVE_TONE_KIND") {

                    #region 【"DS_AUTO_RECEIVE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_AUTO_RECEIVE_TONE_KIND_NO");
					// Auto-receive tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_RESERVE_TONE_KIND") {

                    #region 【"DS_RESERVE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_RESERVE_TONE_KIND_NO");
					// Reserve tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_RESERVE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_KEY_RECEPTION_TONE1_KIND") {

                    #region 【"DS_KEY_RECEPTION_TONE1_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_KEY_RECEPTION_TONE1_KIND_NO");
					// Key-reception tone 1: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_ERROR_TONE_KIND") {

                    #region 【"DS_ERROR_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_ERROR_TONE_KIND_NO");
					// Error tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_ERROR_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_MAX_CALL_TIME") {

                    #region 【"DS_MAX_CALL_TIME"】

                    // ＩＤ以外書出しデータの作成
                    WriteSelectLimitData(TDataList, strKey, "DS_MAX_CALL_TIME_TEXT", ref tmpWrite);

                    // ＩＤ以外書出しデータの設定
                    TDataListWrite(ref TDataList, strKey, tmpWrite);
                    // WriteSelectLimitData built tmpWrite from two entries: strKey itself as the
                    // first key argument and DS_MAX_CALL_TIME_TEXT as the second. That result
                    // replaced the stored value, and setting blnRet here lets the tail emit it.
                    blnRet = true;

                    #endregion

                } else if (strKey == "DS_TALK_START_MESSAGE_KIND") {

                    #region 【"DS_TALK_START_MESSAGE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_TALK_START_MESSAGE_KIND_NO");
					// Talk-start message: NO and CUSTOM joined like the tone keys.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_TALK_START_MESSAGE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_MAX_MONITOR_TIME" ||
                         strKey == "DS_MAX_MONITOR_TIME_VER3") {

                    #region 【"DS_MAX_MONITOR_TIME" | "DS_MAX_MONITOR_TIME_VER3"】

                    // ＩＤ以外書出しデータの作成
                    WriteSelectLimitData(TDataList, "DS_MAX_MONITOR_TIME_SELECT", strKey, ref tmpWrite);

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// For the monitor-time keys the argument order is reversed:
					// DS_MAX_MONITOR_TIME_SELECT first and strKey second. Both spellings of the
					// key therefore share one selection entry, and each stores its own result
					// under its own name.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_MONITORING_NOTICE_TONE_KIND") {

                    #region 【"DS_MONITORING_NOTICE_TONE_KIND"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_MONITORING_NOTICE_TONE_KIND_NO");
					// Monitoring-notice tone: NO and CUSTOM joined.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_AUTO_LINE_SUPERVISION") {

                    #region 【"DS_AUTO_LINE_SUPERVISION"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_AUTO_LINE_SUPERVISION_INTERVAL");
					// Line supervision joins four fields in the order INTERVAL, WEEK, START_H,
					// START_M. For example, 7, 1, 09 and 30 give "7&&&1&&&09&&&30".
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_LINE_SUPERVISION_WEEK");
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_LINE_SUPERVISION_START_H");
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_LINE_SUPERVISION_START_M");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// The stored four-field value is emitted by the shared tail.
					blnRet = true;

                    #endregion

                } else if (strKey == "DS_AUTO_FAULT_SUPERVISION") {

                    #region 【"DS_AUTO_FAULT_SUPERVISION"】

                    // ＩＤ以外書出しデータの作成
                    tmpWrite = TDataListRead(TDataList, "DS_AUTO_FAULT_SUPERVISION_INTERVAL");
					// Fault supervision uses the same four-field order as line supervision.
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_FAULT_SUPERVISION_WEEK");
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_FAULT_SUPERVISION_START_H");
					tmpWrite += "&&&" + TDataListRead(TDataList, "DS_AUTO_FAULT_SUPERVISION_START_M");

					// ＩＤ以外書出しデータの設定
					TDataListWrite(ref TDataList, strKey, tmpWrite);
					// Handed to the shared tail.
					blnRet = true;

                    #endregion

                }

                // Shared tail. blnRet is true here only when a branch did not return, which covers
                // the plain-value list and the composite keys. Unmatched keys arrive with false
                // and produce no output.
                if (blnRet) {
                    // 上記以外
                    tmpWrite = TDataListRead(TDataList, strKey);
                    // The value read is either the raw stored value or the composite just written
                    // back under the same key.
                    aryWrite.Add(CreateFileFormatLine(strKey, tmpWrite));
                    // Both copies get the same value here; no terminal lookup applies to keys
                    // handled by the tail.
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, tmpWrite));
                }
            } catch (Exception ex) {
                // The log entry carries the method name found by reflection and the full exception
                // text. throw without an operand keeps the original stack trace for the caller.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            // Reached by the plain-value and composite keys (true) and by unrecognized keys
            // (false). Every other branch returns earlier.
            return blnRet;
        }
    }
}
