/*
 * Turns the key and value lists of a terminal's settings into two parallel outputs, and reads
 * settings back from in-memory terminal data and from SQLite tables. The two outputs are file
 * lines in aryWrite and table-tagged lines in aryDbList. Values packed with the "&&&" separator
 * may hold a terminal reference. A reference that starts with "Tbl" is a table name: the file line
 * gets the terminal number that DBGetNodeNo resolves, and the DB line keeps the table name.
 * DBGetNodeNo and DBGetTable share two lookup dictionaries in MainDataList and fill both
 * directions on each database hit, so later lookups in either direction skip the query.
 * TDBListWrite, TDataListWrite and both TDataListRead overloads turn a value made only of
 * separators into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using SupportTool.Sql;
using SupportTool.ConfigFiles;
using C1.Win.C1FlexGrid;

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通関数クラス
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>
        /// [DS]設定ファイル書き込み用(ノード探索用)処理
        /// </summary>
        public static void WriteSettingFileDetailDS(System.Data.SQLite.SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue)
        {
            // Any exception is logged with the method name and rethrown with "throw;", which keeps
            // the stack trace, so lines already added to aryWrite and aryDbList stay in the
            // caller's lists.
            try
            {
                // Set once any line has been emitted for this key; if it stays false, the branch
                // adds one empty line to each list, so every key it handles yields at least one
                // pair of lines.
                bool blnRecored = false;
                string strData = string.Empty;
                string strTableName = string.Empty;
                string strTermNo = string.Empty;
                List<string> aryTemp = null;
                // Chosen by the switch for keys whose values are copied as they are; the copy loop
                // after the switch does the actual writing.
                bool blnWriteData = false;

                // Keys that match no case fall through with blnWriteData false and add nothing to
                // either list.
                switch (strKey)
                {
                    case "DS_PRIVACY_SETTING":
                    case "DS_HS_SND_SOUND_VOLUME":
                    case "DS_HS_RCV_SOUND_VOLUME":
                    case "DS_HF_SND_SOUND_VOLUME":
                    case "DS_HF_RCV_SOUND_VOLUME":
                    case "DS_PINJACK_SND_SOUND_VOLUME":
                    case "DS_PINJACK_RCV_SOUND_VOLUME":
                    case "DS_SND_SOUND_VOLUME":
                    case "DS_RCV_SOUND_VOLUME":
                    case "DS_EXTERNAL_INPUT_SOUND_VOLUME":
                    case "DS_EXTERNAL_OUTPUT_SOUND_VOLUME":
                    case "DS_IP_TERMINAL_RATIO":
                    case "DS_CALL_SOUND_VOLUME":
                    case "DS_CALL_SOUND_PAGING_VOLUME":
                    case "DS_OPERATION_TONE":
                    case "DS_TIMEOUT_TONE_KIND":
                    case "DS_END_NOTICE_TONE_KIND":
                    case "DS_RECEIVE_NOTICE_TONE_KIND":
                    case "DS_PAGING_NOTICE_TONE_KIND":
                    case "DS_AUTO_RECEIVE_TONE_KIND":
                    case "DS_RESERVE_TONE_KIND":
                    case "DS_KEY_RECEPTION_TONE1_KIND":
                    case "DS_ERROR_TONE_KIND":
                    case "DS_PINJACK_CONNECT_MACHINE":
                    case "DS_SND_SOUND_MIC":
                    case "DS_AUDIO_OUTPUT":
                    case "DS_RCV_SOUND_OUTPUT":
                    case "DS_MAX_CALL_TIME":
                    case "DS_TALK_START_MESSAGE_KIND":
                    case "DS_CONTINUOUS_PRESSTALK":
                    case "DS_MAX_MONITOR_TIME":
                    case "DS_MAX_MONITOR_TIME_VER3":
                    case "DS_SCAN_MONITORING_CHG_SINK":
                    case "DS_MONITORING_REFUSE_SET":
                    case "DS_MONITORING_NOTICE_TONE_KIND":
                    case "DS_MONITORING_RECEIVE_LED":
                    case "DS_LCD_BRIGHTNESS":
                    case "DS_2DISPLAY_PRIMARY_CAMERA":
                    case "DS_2DISPLAY_PRIMARY_ASPECT_RATIO":
                    case "DS_TIME_DISPLAY":
                    case "DS_NORMAL_TIME_STATUS_LED":
                    case "DS_KEYPAD_DISPLAY":
                    case "DS_BACKLIGHT_COMPENSATION":
                    case "DS_NIGHT_SENSITIVITY_COMPENSATION":
                    case "DS_BRIHTNESS_SETTING":
                    case "DS_SHARPNESS_SETTING":
                    case "DS_HUE_SETTING":
                    case "DS_WLED_CTRL_CALLING":
                    case "DS_WLED_CTRL_MONITORED":
                    case "DS_AUTO_LINE_SUPERVISION":
                    case "DS_AUTO_FAULT_SUPERVISION":
                    case "DS_UNLOCK_LEAVE":
                    case "DS_SET_FROM_SUPPORTSOFT":
                        // These keys need no terminal lookup, so each value is written unchanged
                        // to both lists after the switch.
                        blnWriteData = true;
                        break;
                    case "DS_SPEEDDIAL_BTN_1":
                    case "DS_SPEEDDIAL_BTN_2":
                    case "DS_SPEEDDIAL_BTN_3":
                    case "DS_SPEEDDIAL_BTN_4":
                    case "DS_SPEEDDIAL_BTN_5":
                    case "DS_SPEEDDIAL_BTN_6":
                    case "DS_SPEEDDIAL_BTN_7":
                    case "DS_SPEEDDIAL_BTN_8":
                    case "DS_SPEEDDIAL_BTN_9":
                    case "DS_SPEEDDIAL_BTN_10":
                    case "DS_SPEEDDIAL_BTN_11":
                    case "DS_SPEEDDIAL_BTN_12":
                    case "DS_SPEEDDIAL_BTN_13":
                    case "DS_SPEEDDIAL_BTN_14":
                    case "DS_SPEEDDIAL_BTN_15":
                    case "DS_SPEEDDIAL_BTN_16":
                    case "DS_SPEEDDIAL_BTN_17":
                    case "DS_SPEEDDIAL_BTN_18":
                    case "DS_SPEEDDIAL_BTN_19":
                    case "DS_SPEEDDIAL_BTN_20":
                    case "DS_SPEEDDIAL_BTN_21":
                    case "DS_SPEEDDIAL_BTN_22":
                    case "DS_SPEEDDIAL_BTN_23":
                    case "DS_SPEEDDIAL_BTN_24":
                    case "DS_SPEEDDIAL_BTN_25":
                    case "DS_SPEEDDIAL_BTN_26":
                    case "DS_SPEEDDIAL_BTN_27":
                    case "DS_SPEEDDIAL_BTN_28":
                    case "DS_SPEEDDIAL_BTN_29":
                    case "DS_SPEEDDIAL_BTN_30":
                    case "DS_SPEEDDIAL_BTN_31":
                    case "DS_SPEEDDIAL_BTN_32":
                    case "DS_SPEEDDIAL_BTN_33":
                    case "DS_SPEEDDIAL_BTN_34":
                    case "DS_SPEEDDIAL_BTN_35":
                    case "DS_SPEEDDIAL_BTN_36":
                    case "DS_SPEEDDIAL_BTN_37":
                    case "DS_SPEEDDIAL_BTN_38":
                    case "DS_SPEEDDIAL_BTN_39":
                    case "DS_SPEEDDIAL_BTN_40":
                    case "DS_SPEEDDIAL_BTN_41":
                    case "DS_SPEEDDIAL_BTN_42":
                    case "DS_SPEEDDIAL_BTN_43":
                    case "DS_SPEEDDIAL_BTN_44":
                    case "DS_SPEEDDIAL_BTN_45":
                    case "DS_SPEEDDIAL_BTN_46":
                    case "DS_SPEEDDIAL_BTN_47":
                    case "DS_SPEEDDIAL_BTN_48":
                    case "DS_SPEEDDIAL_BTN_49":
                    case "DS_SPEEDDIAL_BTN_50":
                        // Only the first value is used, so aryValue must hold at least one
                        // element, or the indexer throws and the exception is logged and rethrown.
                        // The value is split into fields that are joined again below with "&&&".
                        aryTemp = SubStringData(aryValue[0]);
                        if ((0 < aryTemp.Count))
                        {
                            for (int recordCnt = 0; recordCnt < aryTemp.Count; recordCnt++)
                            {
                                // The separator goes before every field except the first, which
                                // keeps strData and strTableName aligned field by field. For
                                // example, fields A, B, Tbl5, C give A&&&B&&&(node number)&&&C in
                                // the file and A&&&B&&&Tbl5&&&C in the DB.
                                if (0 < recordCnt) { strData += "&&&"; strTableName += "&&&"; }
                                // Field 2 is the only field treated as a terminal reference in
                                // this key family; all other fields are copied unchanged to both
                                // outputs.
                                if (recordCnt == 2)
                                {
                                    strTermNo = aryTemp[recordCnt];
                                    // For a "Tbl" reference, the DB side keeps the table name and
                                    // the file side gets the terminal number. Any other reference
                                    // is appended unchanged to both, whether or not
                                    // TerminalBaseList knows it.
                                    if (strTermNo.StartsWith("Tbl"))
                                    {
                                        strTableName += strTermNo;
                                        // This can query the database and fill the shared lookup
                                        // dictionaries. If no row matches, an empty string is
                                        // written into that field of the file line.
                                        strTermNo = DBGetNodeNo(SqlConn, strTermNo);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                                    {
                                        strTableName += strTermNo;
                                    }
                                    else
                                    {
                                        strTableName += strTermNo;
                                    }
                                    // strTermNo now holds either the resolved terminal number or
                                    // the original reference, and that is what the file line
                                    // receives.
                                    strData += strTermNo;
                                }
                                else
                                {
                                    strData += aryTemp[recordCnt];
                                    strTableName += aryTemp[recordCnt];
                                }
                            }
                            // Exactly one file line and one DB line are produced for the whole
                            // packed value, unlike the list-style keys, which write one line per
                            // value.
                            aryWrite.Add(CreateFileFormatLine(strKey, strData));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTableName));
                            blnRecored = true;
                        }
                        // This is reached when the split value had no fields, so the key is still
                        // written with an empty value.
                        if (!blnRecored)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                    case "DS_SPEEDDIAL_BTN_1_VER3":
                    case "DS_SPEEDDIAL_BTN_2_VER3":
                    case "DS_SPEEDDIAL_BTN_3_VER3":
                    case "DS_SPEEDDIAL_BTN_4_VER3":
                    case "DS_SPEEDDIAL_BTN_5_VER3":
                    case "DS_SPEEDDIAL_BTN_6_VER3":
                    case "DS_SPEEDDIAL_BTN_7_VER3":
                    case "DS_SPEEDDIAL_BTN_8_VER3":
                    case "DS_SPEEDDIAL_BTN_9_VER3":
                    case "DS_SPEEDDIAL_BTN_10_VER3":
                    case "DS_SPEEDDIAL_BTN_11_VER3":
                    case "DS_SPEEDDIAL_BTN_12_VER3":
                    case "DS_SPEEDDIAL_BTN_13_VER3":
                    case "DS_SPEEDDIAL_BTN_14_VER3":
                    case "DS_SPEEDDIAL_BTN_15_VER3":
                    case "DS_SPEEDDIAL_BTN_16_VER3":
                    case "DS_SPEEDDIAL_BTN_17_VER3":
                    case "DS_SPEEDDIAL_BTN_18_VER3":
                    case "DS_SPEEDDIAL_BTN_19_VER3":
                    case "DS_SPEEDDIAL_BTN_20_VER3":
                    case "DS_SPEEDDIAL_BTN_21_VER3":
                    case "DS_SPEEDDIAL_BTN_22_VER3":
                    case "DS_SPEEDDIAL_BTN_23_VER3":
                    case "DS_SPEEDDIAL_BTN_24_VER3":
                    case "DS_SPEEDDIAL_BTN_25_VER3":
                    case "DS_SPEEDDIAL_BTN_26_VER3":
                    case "DS_SPEEDDIAL_BTN_27_VER3":
                    case "DS_SPEEDDIAL_BTN_28_VER3":
                    case "DS_SPEEDDIAL_BTN_29_VER3":
                    case "DS_SPEEDDIAL_BTN_30_VER3":
                    case "DS_SPEEDDIAL_BTN_31_VER3":
                    case "DS_SPEEDDIAL_BTN_32_VER3":
                    case "DS_SPEEDDIAL_BTN_33_VER3":
                    case "DS_SPEEDDIAL_BTN_34_VER3":
                    case "DS_SPEEDDIAL_BTN_35_VER3":
                    case "DS_SPEEDDIAL_BTN_36_VER3":
                    case "DS_SPEEDDIAL_BTN_37_VER3":
                    case "DS_SPEEDDIAL_BTN_38_VER3":
                    case "DS_SPEEDDIAL_BTN_39_VER3":
                    case "DS_SPEEDDIAL_BTN_40_VER3":
                    case "DS_SPEEDDIAL_BTN_41_VER3":
                    case "DS_SPEEDDIAL_BTN_42_VER3":
                    case "DS_SPEEDDIAL_BTN_43_VER3":
                    case "DS_SPEEDDIAL_BTN_44_VER3":
                    case "DS_SPEEDDIAL_BTN_45_VER3":
                    case "DS_SPEEDDIAL_BTN_46_VER3":
                    case "DS_SPEEDDIAL_BTN_47_VER3":
                    case "DS_SPEEDDIAL_BTN_48_VER3":
                    case "DS_SPEEDDIAL_BTN_49_VER3":
                    case "DS_SPEEDDIAL_BTN_50_VER3":
                        // Same procedure as the plain speed-dial keys, including the need for a
                        // first value, except that two field positions are resolved.
                        aryTemp = SubStringData(aryValue[0]);
                        if ((0 < aryTemp.Count))
                        {
                            for (int recordCnt = 0; recordCnt < aryTemp.Count; recordCnt++)
                            {
                                if (0 < recordCnt) { strData += "&&&"; strTableName += "&&&"; }
                                // Fields 2 and 18 both go through the "Tbl" resolution. A split
                                // value with fewer than 19 fields still works, because the loop
                                // stops at the field count.
                                if (recordCnt == 2 || recordCnt == 18) // 2018.04.20 TBL対応
                                {
                                    strTermNo = aryTemp[recordCnt];
                                    if (strTermNo.StartsWith("Tbl"))
                                    {
                                        strTableName += strTermNo;
                                        strTermNo = DBGetNodeNo(SqlConn, strTermNo);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                                    {
                                        strTableName += strTermNo;
                                    }
                                    else
                                    {
                                        strTableName += strTermNo;
                                    }
                                    strData += strTermNo;
                                }
                                else
                                {
                                    strData += aryTemp[recordCnt];
                                    strTableName += aryTemp[recordCnt];
                                }
                            }
                            aryWrite.Add(CreateFileFormatLine(strKey, strData));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTableName));
                            blnRecored = true;
                        }
                        if (!blnRecored)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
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
                        // Each value becomes its own pair of lines, so a list of n values yields n
                        // file lines and n DB lines for the same key. An empty aryValue falls
                        // through to the placeholder below.
                        for (int cntLoop = 0; cntLoop < aryValue.Count; cntLoop++)
                        {
                            strData = aryValue[cntLoop];
                            if (!(string.IsNullOrEmpty(strData)))
                            {
                                // Three cases. A table name is resolved to a terminal number for
                                // the file. A terminal number known to TerminalBaseList is
                                // resolved to its table name for the DB. Anything else is written
                                // unchanged to both.
                                if (strData.StartsWith("Tbl"))
                                {
                                    strTableName = strData;
                                    // The order matters: strTableName must take the raw table name
                                    // before strData is replaced by the resolved number.
                                    strData = DBGetNodeNo(SqlConn, strData);
                                }
                                else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                {
                                    // DBGetTable returns an empty string when no table is
                                    // registered for the number, so the DB line can be empty while
                                    // the file line keeps the number.
                                    strTableName = DBGetTable(SqlConn, strData);
                                }
                                else
                                {
                                    strTableName = strData;
                                }
                                strTermNo = strData;
                            }
                            else
                            {
                                // An empty entry is still written as an empty pair, which keeps
                                // the positions of list entries the same in both outputs.
                                strTermNo = string.Empty;
                                strTableName = string.Empty;
                            }
                            // Both outputs pass through IsNullOrEmptyChk by reference before use,
                            // so each may be replaced by that helper.
                            IsNullOrEmptyChk(ref strTermNo);
                            IsNullOrEmptyChk(ref strTableName);

                            aryWrite.Add(CreateFileFormatLine(strKey, strTermNo));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTableName));
                            blnRecored = true;
                        }
                        // Only an empty aryValue reaches this, because the loop sets blnRecored
                        // for every entry, empty ones included.
                        if (!blnRecored)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                    case "DS_SCAN_MONITORING":
                        for (int cntLoop = 0; cntLoop < aryValue.Count; cntLoop++)
                        {
                            // Each value is a packed pair: field 0 is carried through unchanged
                            // and field 1 is the terminal reference. Any non-empty split must have
                            // at least two fields, or reading field 1 throws.
                            aryTemp = SubStringData(aryValue[cntLoop]);
                            if ((0 < aryTemp.Count))
                            {
                                // Entries whose reference field is empty are skipped entirely, so
                                // unlike the device-list keys they leave no empty line behind.
                                strData = aryTemp[1]; 
                                if (!(string.IsNullOrEmpty(strData)))
                                {
                                    if (strData.StartsWith("Tbl"))
                                    {
                                        // The DB value keeps field 0 and then the table name,
                                        // while the file value below keeps field 0 and then the
                                        // resolved terminal number.
                                        strTableName = aryTemp[0] + "&&&" + strData;
                                        strData = DBGetNodeNo(SqlConn, strData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                    {
                                        strTableName = aryTemp[0] + "&&&" + DBGetTable(SqlConn, strData);
                                    }
                                    else
                                    {
                                        strTableName = aryTemp[0] + "&&&" + strData;
                                    }
                                    // Written after the branches, so strData is already resolved
                                    // when the branch was a "Tbl" reference and unchanged
                                    // otherwise.
                                    strTermNo = aryTemp[0] + "&&&" + strData;
                                    IsNullOrEmptyChk(ref strTermNo);
                                    IsNullOrEmptyChk(ref strTableName);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strTermNo));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTableName));
                                    blnRecored = true;
                                }
                            }
                        }
                        // The placeholder is added when no entry had a non-empty reference field,
                        // including when aryValue is empty.
                        if (!blnRecored)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                    case "DS_UNLOCK_OPERATION_GROUP1":
                    case "DS_UNLOCK_OPERATION_GROUP2":
                    case "DS_UNLOCK_OPERATION_GROUP3":
                    case "DS_UNLOCK_OPERATION_GROUP4":
                    case "DS_UNLOCK_OPERATION_GROUP5":
                    case "DS_UNLOCK_OPERATION_GROUP6":
                    case "DS_UNLOCK_OPERATION_GROUP7":
                    case "DS_UNLOCK_OPERATION_GROUP8":
                    case "DS_UNLOCK_OPERATION_GROUP9":
                    case "DS_UNLOCK_OPERATION_GROUP10":
                        for (int cntLoop = 0; cntLoop < aryValue.Count; cntLoop++)
                        {
                            aryTemp = SubStringData(aryValue[cntLoop]);
                            if ((0 < aryTemp.Count))
                            {
                                // Here the terminal reference is field 0, and fields 1 and 2
                                // follow it unchanged. Each non-empty split therefore needs at
                                // least three fields.
                                strData = aryTemp[0]; 
                                if (!(string.IsNullOrEmpty(strData)))
                                {
                                    if (strData.StartsWith("Tbl"))
                                    {
                                        // The table-name version is built before strData is
                                        // overwritten by the lookup; reversing these two lines
                                        // would put the terminal number on both sides.
                                        strTableName = strData + "&&&" + aryTemp[1] + "&&&" + aryTemp[2];
                                        strData = DBGetNodeNo(SqlConn, strData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                    {
                                        strTableName = DBGetTable(SqlConn, strData) + "&&&" + aryTemp[1] + "&&&" + aryTemp[2];
                                    }
                                    else
                                    {
                                        strTableName = strData + "&&&" + aryTemp[1] + "&&&" + aryTemp[2];
                                    }
                                    // The file value always has three "&&&"-joined parts: the
                                    // resolved or raw reference, then fields 1 and 2.
                                    strTermNo = strData + "&&&" + aryTemp[1] + "&&&" + aryTemp[2];
                                    IsNullOrEmptyChk(ref strTermNo);
                                    IsNullOrEmptyChk(ref strTableName);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strTermNo));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTableName));
                                    blnRecored = true;
                                }
                            }
                        }
                        if (!(blnRecored))
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                }
                // Plain keys keep their values in the order given, one line pair per value, with
                // no splitting or lookup.
                if ((blnWriteData))
                {
                    for (int cntLoop = 0; cntLoop < aryValue.Count; cntLoop++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[cntLoop]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[cntLoop]));
                        blnRecored = true;
                    }
                    if (!(blnRecored))
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is taken through reflection at run time, so the log text follows
                // the method if it is renamed.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// [ME]設定ファイル書き込み用(ノード探索用)処理
        /// </summary>
        public static void WriteSettingFileDetailME(string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue)
        {
            try
            {
                // Only the four listed keys produce output. Any other ME key is ignored without an
                // error.
                bool blnWriteData = false;
                bool blnRecored = false;
                switch (strKey)
                {
                    case "ME_IPV4_SYSLOG_ADDR":
                    case "ME_IPV6_SYSLOG_ADDR":
                    case "ME_SYSLOG_PORT":
                    case "ME_SET_FROM_SUPPORTSOFT":
                        blnWriteData = true;
                        break;
                }
                // Same copy-through logic as the plain DS keys: one pair per value, or a single
                // empty pair when aryValue is empty.
                if ((blnWriteData))
                {
                    for (int cntLoop = 0; cntLoop < aryValue.Count; cntLoop++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[cntLoop]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[cntLoop]));
                        blnRecored = true;
                    }
                    if (!(blnRecored))
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// TDBリストへ書き込み
        /// </summary>
        public static void TDBListWrite(string strTable, string strTKey, string strText, ref List<string> ListQry)
        {
            try
            {
                // Single quotes are doubled so the text can sit inside a SQL string literal.
                // strText must not be null, because Replace is called on it directly, while a null
                // key is treated as empty.
                string strQry = strText.Replace("'", "''");
                string strKeyQry = (strTKey ?? string.Empty).Replace("'", "''");

                // The DELETE is queued before the INSERT, so when the list runs in order the key
                // ends up with only the newly inserted row, not a duplicate.
                ListQry.Add("DELETE FROM " + strTable + " WHERE KEYNAME='" + strKeyQry + "'");

                // A value made only of separators, such as "&&&&&&", becomes empty once they are
                // removed and is stored as an empty string rather than as bare separators.
                if (string.IsNullOrEmpty(strQry.Replace("&&&", "")))
                {
                    strQry = string.Empty;
                }
                // The queries are only collected in ListQry here; nothing runs until the caller
                // executes the list.
                ListQry.Add("INSERT INTO " + strTable + " (KEYNAME, VALUE) VALUES ('" + strKeyQry + "','" + strQry + "')");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// TDataリストへ書き込み
        /// </summary>
        public static bool TDataListWrite(ref ConfigFiles.TerminalDataList TDataList, string strTKey, string strText)
        {
            bool ret = false;

            try
            {
                // Only keys that already exist are updated. An unknown key is never added and
                // returns false, so the caller can detect keys the terminal data does not define.
                if (TDataList.TerminalData.ContainsKey(strTKey))
                {
                    // The same separator-only rule as TDBListWrite, so a value stored here matches
                    // the one written to the database.
                    if (string.IsNullOrEmpty(strText.Replace("&&&", "")))
                    {
                        strText = string.Empty;
                    }
                    TDataList.TerminalData[strTKey] = strText;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// TDataリストから読み込み
        /// </summary>
        public static string TDataListRead(ConfigFiles.TerminalDataList TDataList, string strTKey)
        {
            string retText = string.Empty;

            // A missing key and a separator-only value both give an empty string, so callers
            // cannot tell them apart from this overload.
            if (TDataList.TerminalData.TryGetValue(strTKey, out retText))
            {
                if (string.IsNullOrEmpty(retText.Replace("&&&", "")))
                {
                    retText = string.Empty;
                }
            }
            else
            {
                retText = string.Empty;
            }
            return retText;
        }
        /// <summary>
        /// Same normalisation as the single-result overload, but the return value reports whether
        /// the key existed, while strOut holds the value or an empty string.
        /// </summary>
        public static bool TDataListRead(ConfigFiles.TerminalDataList TDataList, string strTKey,out string strOut)
        {
            bool ret = false;

            // TryGetValue sets strOut in both outcomes. The miss branch below sets it again to an
            // empty string explicitly.
            ret = TDataList.TerminalData.TryGetValue(strTKey, out strOut);
            if (ret == true)
            {
                if (string.IsNullOrEmpty(strOut.Replace("&&&", "")))
                {
                    strOut = string.Empty;
                }
                ret = true;
            }
            else
            {
                // An empty output string is guaranteed when the key is absent, so callers can use
                // strOut without a null check.
                strOut = string.Empty;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// DBから単一データ取得
        /// </summary>
        public static string DBDataRead(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, string strKey)
        {
            string retText = string.Empty;
            
            try
            {
                string strCmd = string.Empty;

                // The terminal number is first mapped to its settings table through the cached
                // lookup, which may query TermNoList.
                string strTable = DBGetTable(SqlConn, strTermNo); //端末テーブル取得

                // The key is quote-escaped for the literal, while the table name comes from the
                // lookup and is inserted as is.
                strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='" + (strKey ?? string.Empty).Replace("'", "''") + "'";

                // SingleRead returns a single string from the query; what it returns when there is
                // no row depends on that helper.
                retText = SupportTool.Sql.SQLCommon.SingleRead(SqlConn, strCmd);
            }
            catch (Exception)
            {
                throw;
            }
            return retText;
        }

        /// <summary>
        /// 端末テーブル名から端末Noを返します
        /// </summary>
        public static string DBGetNodeNo(System.Data.SQLite.SQLiteConnection SqlConn, string strTable)
        {
            string retText = string.Empty;

            try
            {
                // The cache is checked first, so a table name seen before costs no query.
                if(MainDataList.TableList.ContainsKey(strTable))
                {
                    retText = MainDataList.TableList[strTable];
                }
                else
                {
                    string strCmd = string.Empty;

                    // Looks up the reverse mapping from the TermNoList table; the table name is
                    // quote-escaped in the same way as the keys elsewhere.
                    strCmd = "SELECT TERMNO FROM TermNoList WHERE TABLENAME='" + (strTable ?? string.Empty).Replace("'", "''") + "'";

                    retText = SupportTool.Sql.SQLCommon.SingleRead(SqlConn, strCmd);
                    // Empty results are not cached, so an unknown table name is queried again on
                    // every call.
                    if (!string.IsNullOrEmpty(retText))
                    {
                        // Both directions are filled so that a later DBGetTable for the same
                        // terminal number is answered from memory. The ContainsKey checks keep Add
                        // from throwing when one direction is already present.
                        if (!MainDataList.TableList.ContainsKey(strTable))
                        {
                            MainDataList.TableList.Add(strTable, retText);
                        }
                        if (!MainDataList.TermNoList.ContainsKey(retText))
                        {
                            MainDataList.TermNoList.Add(retText, strTable);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return retText;

        }

        /// <summary>
        /// 端末Noから端末設定値テーブル名を返します
        /// </summary>
        public static string DBGetTable(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo)
        {
            string retText = string.Empty;

            try
            {
                // This mirrors DBGetNodeNo: the in-memory map comes first, then the TermNoList
                // table.
                if (MainDataList.TermNoList.ContainsKey(strTermNo))
                {
                    retText = MainDataList.TermNoList[strTermNo];
                }
                else
                {
                    string strCmd = string.Empty;
                    // The terminal number is quote-escaped; a null number becomes an empty string
                    // before the query is built.
                    strCmd = "SELECT TABLENAME FROM TermNoList WHERE TERMNO='" + (strTermNo ?? string.Empty).Replace("'", "''") + "'";

                    retText = SupportTool.Sql.SQLCommon.SingleRead(SqlConn, strCmd);
                    // As in DBGetNodeNo, only a non-empty result is cached, and it is cached in
                    // both directions.
                    if (!string.IsNullOrEmpty(retText))
                    {
                        if (!MainDataList.TermNoList.ContainsKey(strTermNo))
                        {
                            MainDataList.TermNoList.Add(strTermNo, retText);
                        }
                        if (!MainDataList.TableList.ContainsKey(retText))
                        {
                            MainDataList.TableList.Add(retText, strTermNo);
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }

            return retText;
        }

        /// <summary>
        /// Reads the address-book rows of one terminal from its settings table into dicAddressBook.
        /// The key read and the shape of each entry depend on whether the terminal's release type
        /// is "IX".
        /// </summary>
        public static void DBAddressBookDataRead(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, ref Dictionary<string, List<string>> dicAddressBook)
        {
            try
            {
                // A null dictionary passed by reference is replaced with a new one, so the caller
                // always gets an instance back.
                if (dicAddressBook == null) { dicAddressBook = new Dictionary<string, List<string>>(); }
                bool blnRelease = false;
                // strTermNo must be a key of TerminalBaseList, because the indexer is used without
                // a ContainsKey check.
                if (ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]) == "IX")
                {
                    blnRelease = true;
                }
                string strCmd = string.Empty;
                string strTable = DBGetTable(SqlConn, strTermNo);
                // IX terminals read SI_ADDRESS_BOOK and the others read SI_ADDRESS_BOOK_VER3. Both
                // are queried from the same table.
                if (blnRelease)
                {
                    strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_ADDRESS_BOOK'";
                }
                else
                {
                    strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_ADDRESS_BOOK_VER3'";
                }
                // ListSingleRead returns a list of strings, and each string is then split into
                // fields.
                List<string> WorkListKeyValue = SupportTool.Sql.SQLCommon.ListSingleRead(SqlConn, strCmd);
                List<string> aryDataValue = null;
                List<string> TmpListKeyValue = null;
                string strWork1 = string.Empty;
                string strWork2 = string.Empty;

                for (int cntSet = 0; cntSet < WorkListKeyValue.Count; cntSet++)
                {

                    aryDataValue = SubStringData(WorkListKeyValue[cntSet]);
                    // Rows that split into fewer than two fields are ignored in both branches.
                    if ((2 <= aryDataValue.Count))
                    {

                        // The first field may be a "Tbl" table name and is resolved to a terminal
                        // number before it is used as the dictionary key.
                        if ((blnRelease))
                        {
                            strWork1 = GetArrayItem(aryDataValue, 0);
                            if (strWork1.StartsWith("Tbl"))
                            {
                                strWork1 = DBGetNodeNo(SqlConn, strWork1);
                            }
                            // For IX terminals only the terminal reference is kept; its entry is a
                            // fixed list of two empty strings.
                            TmpListKeyValue = new List<string>();
                            TmpListKeyValue.Add(string.Empty);
                            TmpListKeyValue.Add(string.Empty);
                            DicStrAryAdd(ref dicAddressBook, strWork1, TmpListKeyValue);
                        }
                        else
                        {
                            strWork1 = GetArrayItem(aryDataValue, 0);
                            if (strWork1.StartsWith("Tbl"))
                            {
                                strWork1 = DBGetNodeNo(SqlConn, strWork1);
                            }
                            // For non-IX terminals, fields 1 and 2 are joined with "&&&" and then
                            // split again. When field 2 is missing an empty one is added, so the
                            // joined text always has the form "x&&&y".
                            strWork2 = GetArrayItem(aryDataValue, 1);
                            if ((2 < aryDataValue.Count))
                            {
                                strWork2 = strWork2 + "&&&" + GetArrayItem(aryDataValue, 2);
                            }
                            else
                            {
                                strWork2 = strWork2 + "&&&" + string.Empty;
                            }
                            // The re-split list is stored under the resolved terminal key through
                            // DicStrAryAdd.
                            TmpListKeyValue = SubStringData(strWork2);
                            DicStrAryAdd(ref dicAddressBook, strWork1, TmpListKeyValue);
                        }
                    }
                }               
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the network-camera address book of one terminal. Each non-empty row is stored as
        /// its split field list, under a sequential integer key.
        /// </summary>
        public static void DBNwCameraAddressBookDataRead(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, ref Dictionary<int, List<string>> dicNwCameraAddressBook)
        {
            try
            {
                // A null dictionary is replaced so that the caller always gets an instance through
                // the ref parameter.
                if (dicNwCameraAddressBook == null) { dicNwCameraAddressBook = new Dictionary<int, List<string>>(); }
                bool blnRelease = false;
                if (ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]) == "IX")
                {
                    blnRelease = true;
                }
                string strCmd = string.Empty;
                // The key read depends on release type: SI_OTHER_PRODUCT_BOOK for IX terminals and
                // SI_OTHER_PRODUCT_BOOK_VER3 for the others. As in the address book, strTermNo
                // must be in TerminalBaseList.
                string strTable = DBGetTable(SqlConn, strTermNo);
                if (blnRelease)
                {
                    strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_OTHER_PRODUCT_BOOK'";
                }
                else
                {
                    strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_OTHER_PRODUCT_BOOK_VER3'";
                }
                // Each returned string is one book entry, and rows keep the order the query
                // returns them in.
                List<string> WorkListKeyValue = SupportTool.Sql.SQLCommon.ListSingleRead(SqlConn, strCmd);
                List<string> aryDataValue = null;

                for (int cntSet = 0; cntSet < WorkListKeyValue.Count; cntSet++)
                {
                    aryDataValue = SubStringData(WorkListKeyValue[cntSet]);
                    // Rows that split into no fields are dropped, so they do not take up a key.
                    if ((0 < aryDataValue.Count))
                    {
                        // The key is the current count, so a dictionary passed in empty gets keys
                        // 0, 1, 2 and so on. A dictionary that already has entries continues from
                        // its size, and Add throws if that key is already taken.
                        dicNwCameraAddressBook.Add(dicNwCameraAddressBook.Count, aryDataValue);
                    }                  
                }               
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the user-sound settings of one terminal. The rows are keyed by the integer parsed
        /// from their own first field rather than by their position.
        /// </summary>
        public static void DBUserSoundDataRead(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, ref Dictionary<int, List<string>> dicUserSound)
        {
            try
            {
                // A null dictionary is replaced with a new one through the ref parameter before
                // any rows are added.
                if (dicUserSound == null) { dicUserSound = new Dictionary<int, List<string>>(); }
                string strCmd = string.Empty;                

                // Unlike the address-book readers, this reads one key for every release type and
                // does not consult TerminalBaseList.
                string strTable = DBGetTable(SqlConn, strTermNo); //端末テーブル取得

                strCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_USR_SOUND_SET'";
                List<string> WorkListKeyValue = SupportTool.Sql.SQLCommon.ListSingleRead(SqlConn, strCmd);
                List<string> aryDataValue = null;
                int rowCnt = 0;

                for (int cntSet = 0; cntSet < WorkListKeyValue.Count; cntSet++)
                {
                    aryDataValue = SubStringData(WorkListKeyValue[cntSet]);
                    // The row key comes from field 0 through TryParseInt32, so rows listed out of
                    // order still land under their own numbers.
                    rowCnt = TryParseInt32(GetArrayItem(aryDataValue, 0));
                    // Each row is added through DicIntAryAdd with its full field list, field 0
                    // included.
                    DicIntAryAdd(ref dicUserSound, rowCnt, aryDataValue);
                    
                }                
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
