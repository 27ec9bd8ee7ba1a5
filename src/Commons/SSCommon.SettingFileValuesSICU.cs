/*
 * Turns SI and CU setting values, chosen by a setting key, into two parallel sets of lines
 * appended to caller-owned lists: key/value lines for the setting file and table/key/value lines
 * for the database. Both methods dispatch on the key. Most branches either copy each value
 * verbatim or split it into fields, resolve the terminal reference and rejoin the fields with
 * "&&&". A "Tbl" reference becomes a node number in the file while the DB keeps the reference, and
 * a known terminal key becomes a table reference in the DB. When a branch yields nothing, one
 * empty-valued line per list keeps the key present.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.ConfigFiles.TerminalBaseDataList;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// SI-XXX 設定データを取得し、Setting.dat、DBファイルに書き込み
        /// </summary>
        /// <param name="SqlConn">DBコネクター</param>
        /// <param name="strTable">テーブル名</param>
        /// <param name="aryWrite">設定ファイル</param>
        /// <param name="aryValue">データ</param>
        public static void WriteSettingFileDetailSI(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue
            , TerminalBaseDataList TBDataList
        )
        {
            // The lists are only appended to, never replaced, so lines added before an exception
            // stay in them when the catch block rethrows. Keys not handled by the switch add
            // nothing to either list. aryWrite gets two-part lines from CreateFileFormatLine(key,
            // value), while aryDbList gets three-part lines that also carry strTable.
            try
            {
                // isOutPutAll defers the verbatim copy of aryValue to the shared block after the
                // switch, for keys whose values need no field processing.
                bool isOutPutAll = false;
                string strData = string.Empty;
                string strDbData = string.Empty;
                string strWrite = string.Empty;
                string strLocation = string.Empty;
                // isExportData records whether any line was added for this key; each branch checks
                // it to decide whether to add the single empty-valued fallback line.
                bool isExportData = false;
                bool isECO_IX = false;

                List<string> aryData = null;
                // The release type of the terminal being written selects the IX behaviour: a lower
                // location limit and a different address-book field layout.
                if (ChkReleaseType(TBDataList) == "IX")
                {
                    isECO_IX = true;
                }
                else
                {
                    isECO_IX = false;
                }

                switch (strKey)
                {
                    case "SI_CALL_GROUP_INFO":
                    case "SI_USR_SOUND_SET":
                    case "SI_SET_FROM_SUPPORTSOFT":
                        // These keys are copied verbatim by the block after the switch.
                        isOutPutAll = true;
                        break;
                    case "SI_NODE_LOCATION":
                        // Each location becomes its own file line. The DB list gets a single
                        // empty-valued line whether or not any locations exist.
                        if (MainDataList.Locations.Count > 0)
                        {
                            int i_cnt = isECO_IX ? 50 : 100; // mDefMaxSINodeLocationCount
                            // Caps the count at the list size. For example, 120 locations on a
                            // non-IX terminal give 100 file lines, while 30 locations give 30.
                            i_cnt = Math.Min(i_cnt, MainDataList.Locations.Count);
                            for (int i = 0; i < i_cnt; i++)
                            {
                                strLocation = MainDataList.Locations[i];
                                IsNullOrEmptyChk(ref strLocation);
                                aryWrite.Add(CreateFileFormatLine(strKey, strLocation));
                            }
                        }
                        else
                        {
                            // With no locations, one empty-valued line still keeps the key in the
                            // file.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        }
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    case "SI_ADDRESS_BOOK":
                    case "SI_ADDRESS_BOOK_VER3":
                        {
                            // The device type key name of the terminal being written, passed below
                            // to UpdateAdressTerminalNo together with each entry's own device
                            // type.
                            string deviceKeyName = MainDataList.DeviceTypes[TBDataListRead(TBDataList, "BI_DEVICE_TYPE")].KeyName;
                            string deviceType = string.Empty;
                            TerminalBaseDataList tbd = null;

                            for (int i = 0; i < aryValue.Count; i++)
                            {
                                // Each value is split into fields. Field 0 is the terminal
                                // reference, field 1 the mode switch and field 2 the IP flag; the
                                // last two are read only on non-IX terminals.
                                aryData = SubStringData(aryValue[i]);
                                if (aryData.Count > 0)
                                {
                                    // Values whose first field is empty are skipped silently,
                                    // without a log line.
                                    strData = aryData[0];
                                    // Nullでは無い場合
                                    if (!string.IsNullOrEmpty(strData))
                                    {
                                        // A "Tbl" reference keeps its original form for the DB,
                                        // while the file gets the node number looked up in the
                                        // database. The list lookups below then use that node
                                        // number.
                                        if (strData.StartsWith("Tbl"))
                                        {
                                            strDbData = strData;
                                            strData = DBGetNodeNo(SqlConn, strData);
                                        }
                                        else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                        {
                                            // A known terminal key goes to the file unchanged and
                                            // is replaced by its table reference on the DB side.
                                            strDbData = DBGetTable(SqlConn, strData);
                                        }
                                        else
                                        {
                                            strDbData = strData;
                                        }
                                        // The file value starts from the resolved node number or
                                        // key, and the fields appended below come from the
                                        // matching terminal entry.
                                        strWrite = strData;
                                        // デバイス種別Check
                                        if (MainDataList.TerminalBaseList.ContainsKey(strData) == true)
                                        {
                                            // Terminal-list entry: name, pronunciation and
                                            // location come first, followed by a type field and
                                            // two address fields. The source of those three
                                            // depends on the release type and the IP flag.
                                            tbd = MainDataList.TerminalBaseList[strData];
                                            deviceType = MainDataList.DeviceTypes[TBDataListRead(tbd, "BI_DEVICE_TYPE")].KeyName;
                                            strWrite += "&&&" + TBDataListRead(tbd, "BI_DEVICE_NAME");						    // 端末名称
                                            strWrite += "&&&" + TBDataListRead(tbd, "BI_DEVICE_PRONUNCIATION_NAME");	   // 端末名称読み
                                            strWrite += "&&&" + TBDataListRead(tbd, "BI_LOCATION");					  	        // 設置場所
                                            string strDefDeviceType = UpdateAdressTerminalNo(deviceType, deviceKeyName); // 接続先端末によってデバイス種別を変更
                                            // On IX the type field is "2" for device types where
                                            // Device.IsInterphone is true and "1" otherwise,
                                            // followed by the source IPv4 and IPv6 addresses.
                                            if (isECO_IX == true)
                                            {
                                                strWrite += "&&&";
                                                strWrite += Device.IsInterphone(deviceType) ? "2" : "1";
                                                strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV4_SRC_ADDR");				// 端末アドレス(IPARessV4)
                                                strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV6_SRC_ADDR");				// 端末アドレス(IPARessV6)
                                            }
                                            else
                                            {
                                                // IP端末？
                                                if (aryData[2] == "1")
                                                {
                                                    // With IP flag "1" the type field is fixed at "13"
                                                    // and the primary SIP addresses follow. Reading
                                                    // aryData[2] means a non-IX entry needs at least
                                                    // three fields, or the index throws into the catch
                                                    // block.
                                                    strWrite += "&&&" + "13";										   // IP端末
                                                    strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV4_PRIMARY_SIP_ADDR"); // 端末アドレス(IPARessV4)
                                                    strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV6_PRIMARY_SIP_ADDR"); // 端末アドレス(IPARessV6)
                                                }
                                                else
                                                {
                                                    // Otherwise the type field is the SettingData of the
                                                    // device type that UpdateAdressTerminalNo returns
                                                    // for this entry and the current terminal.
                                                    strWrite += "&&&" + MainDataList.DeviceTypes[strDefDeviceType].SettingData; // 端末種別
                                                    // A non-empty host name fills both address fields,
                                                    // so host "nodeA" gives "&&&nodeA&&&nodeA". An empty
                                                    // host name falls back to the source IPv4 and IPv6
                                                    // addresses.
                                                    strLocation = TBDataListRead(tbd, "NE_HOST_NAME");
                                                    if (string.IsNullOrEmpty(strLocation))
                                                    {
                                                        strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV4_SRC_ADDR");     // 端末アドレス(IPARessV4)
                                                        strWrite += "&&&" + TBDataListRead(tbd, "NE_IPV6_SRC_ADDR");     // 端末アドレス(IPARessV6)
                                                    }
                                                    else
                                                    {
                                                        strWrite += "&&&" + strLocation;                                 // 端末アドレス(IPARess)
                                                        strWrite += "&&&" + strLocation;
                                                    }
                                                }
                                            }
                                        }
                                        // IP端末Check
                                        else if (MainDataList.IPTerminalList.ContainsKey(strData) == true)
                                        {
                                            // IP-terminal entry: name, kana and location come from
                                            // the IP terminal entry and the type is fixed at "13".
                                            // The two addresses are read from TBDataList, the
                                            // terminal being written, not from tbd.
                                            tbd = MainDataList.IPTerminalList[strData];
                                            strWrite += "&&&" + TBDataListRead(tbd, "SI_IP_TERMINAL_NAME");				   // 端末名称
                                            strWrite += "&&&" + TBDataListRead(tbd, "SI_IP_TERMINAL_KANA");   	         // 端末名称読み
                                            strWrite += "&&&" + TBDataListRead(tbd, "SI_IP_TERMINAL_LOC");   	             // 設置場所
                                            strWrite += "&&&" + "13";                                                    // IP端末
                                            strWrite += "&&&" + TBDataListRead(TBDataList, "NE_IPV4_PRIMARY_SIP_ADDR");  // 端末アドレス(IPARessV4)
                                            strWrite += "&&&" + TBDataListRead(TBDataList, "NE_IPV6_PRIMARY_SIP_ADDR");  // 端末アドレス(IPARessV6)
                                        }
                                        else
                                        {
                                            // An entry found in neither list is logged and
                                            // skipped. It adds no line to either list and leaves
                                            // isExportData unchanged.
                                            WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::aryValue[" + i + "]=[" + strData + "] Nothing Continue");
                                            continue;
                                        }
                                        // On IX the DB value only gets a trailing empty field and
                                        // the file value nothing more. Otherwise the mode switch
                                        // goes to both values and the IP flag to the DB value
                                        // only. For example, fields ["Tbl3","0","1"] give a DB
                                        // value ending "Tbl3&&&0&&&1" and a file value ending
                                        // "&&&0".
                                        if (isECO_IX == true)
                                        {
                                            strDbData += "&&&";
                                        }
                                        else
                                        {
                                            strWrite += "&&&" + aryData[1];  // モードスイッチ
                                            strDbData += "&&&" + aryData[1];
                                            strDbData += "&&&" + aryData[2]; // IPフラグ
                                        }

                                        IsNullOrEmptyChk(ref strWrite);
                                        IsNullOrEmptyChk(ref strDbData);
                                        // The file and DB lines are added together, so each
                                        // accepted entry appears once in each list.
                                        aryWrite.Add(CreateFileFormatLine(strKey, strWrite));
                                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbData));
                                        isExportData = true;
                                    }
                                }
                            }
                            // If no entry produced a line (empty aryValue, empty first fields, or
                            // every entry skipped), both lists get one empty-valued line.
                            if (!isExportData)
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                        }
                        break;
                    case "SI_OTHER_PRODUCT_BOOK":
                    case "SI_OTHER_PRODUCT_BOOK_VER3":
                        // Other-product book values are copied verbatim to both lists, one line
                        // per value, with no field splitting or resolution.
                        for (int i = 0; i < aryValue.Count; i++)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                            isExportData = true;
                        }
                        if (!isExportData)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                    case "SI_UNI_SET_CALL_GROUP_ORG":
                    case "SI_MULTI_CALL_GROUP_ORG":
                        // Group-origin values: the first field is resolved as in the address book,
                        // and every remaining field is appended unchanged to both the file and DB
                        // values.
                        for (int i = 0; i < aryValue.Count; i++)
                        {
                            aryData = SubStringData(aryValue[i]);
                            if (aryData.Count > 0)
                            {
                                strData = aryData[0];
                                if (!string.IsNullOrEmpty(strData))
                                {
                                    if (strData.StartsWith("Tbl"))
                                    {
                                        strDbData = strData;
                                        strData = DBGetNodeNo(SqlConn, strData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                    {
                                        strDbData = DBGetTable(SqlConn, strData);
                                    }
                                    else
                                    {
                                        strDbData = strData;
                                    }
                                    strWrite = strData;
                                    // GetArrayItem reads field j for both sides, so the file and
                                    // DB values carry the same trailing fields.
                                    for (int j = 1; j < aryData.Count; j++)
                                    {
                                        strWrite += "&&&" + GetArrayItem(aryData, j);
                                        strDbData += "&&&" + GetArrayItem(aryData, j);
                                    }
                                    IsNullOrEmptyChk(ref strWrite);
                                    IsNullOrEmptyChk(ref strDbData);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strWrite));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbData));
                                    isExportData = true;
                                }
                            }
                        }
                        if (!isExportData)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;
                    case "SI_CALL_GROUP_COM_MODE":
                        // Communication mode: field 0 is kept as-is on both sides, and each later
                        // non-empty field is resolved as a terminal reference. Empty fields are
                        // dropped together with their separator, so fields ["1","","Tbl2"] give a
                        // two-field value, not three.
                        for (int i = 0; i < aryValue.Count; i++)
                        {
                            aryData = SubStringData(aryValue[i]);
                            if (aryData.Count > 0)
                            {
                                strWrite = aryData[0];
                                strDbData = aryData[0];
                                for (int j = 1; j < aryData.Count; j++)
                                {
                                    strData = aryData[j];
                                    if (!string.IsNullOrEmpty(strData))
                                    {
                                        strWrite += "&&&";
                                        strDbData += "&&&";
                                        // Unlike the other branches, the "Tbl" reference is not
                                        // kept for the DB side. After conversion to a node number,
                                        // the DB gets DBGetTable of that number when it is a known
                                        // terminal key, otherwise the node number itself.
                                        if (strData.StartsWith("Tbl"))
                                        {
                                            strData = DBGetNodeNo(SqlConn, strData);
                                        }
                                        if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                        {
                                            strWrite += strData;
                                            strDbData += DBGetTable(SqlConn, strData);
                                        }
                                        else
                                        {
                                            strWrite += strData;
                                            strDbData += strData;
                                        }
                                    }
                                }
                                IsNullOrEmptyChk(ref strWrite);
                                IsNullOrEmptyChk(ref strDbData);
                                aryWrite.Add(CreateFileFormatLine(strKey, strWrite));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbData));
                                // Any value with at least one field counts as exported, even when
                                // all its later fields were empty.
                                isExportData = true;
                            }
                        }
                        if (!isExportData)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        break;

                    default:
                        break;
                }

                // Shared verbatim path for the flagged keys: each value becomes one line in each
                // list, or one empty-valued line per list when aryValue is empty.
                if (isOutPutAll)
                {
                    for (int i = 0; i < aryValue.Count; i++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                        isExportData = true;
                    }
                    if (!isExportData)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Logs the exception with the method name and rethrows it, so the caller still
                // sees the failure and any lines already added stay in its lists.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// CU-XXX 設定データを取得し、Setting.dat、DBファイルに書き込み
        /// </summary>
        /// <param name="SqlConn">DBコネクター</param>
        /// <param name="strTable">テーブル名</param>
        /// <param name="aryWrite">設定ファイル</param>
        /// <param name="aryValue">データ</param>
        public static void WriteSettingFileDetailCU(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue)
        {
            // Follows the same pattern as the SI method with fewer cases. Most contact input and
            // output keys take the verbatim path, and the SIF event node keys resolve a single
            // terminal reference. Keys not listed add nothing to either list.
            try
            {
                bool isOutPutAll = false;
                string strData = string.Empty;
                string strDbData = string.Empty;
                string strWrite = string.Empty;
                bool isExportData = false;

                switch (strKey)
                {
                    case "CU_CONTACT_INPUT_1_NAME":
                    case "CU_CONTACT_INPUT_1_USAGE":
                    case "CU_CONTACT_INPUT_1_USAGE_VER3":
                    case "CU_CONTACT_INPUT_1_PORARITY":
                    case "CU_CONTACT_INPUT_1_DECISION_TIME":
                    case "CU_CONTACT_INPUT_1_API1":
                    case "CU_CONTACT_INPUT_1_API2":
                    case "CU_CONTACT_INPUT_2_NAME":
                    case "CU_CONTACT_INPUT_2_USAGE_VER3":
                    case "CU_CONTACT_INPUT_2_PORARITY":
                    case "CU_CONTACT_INPUT_2_DECISION_TIME":
                    case "CU_CONTACT_INPUT_2_API1":
                    case "CU_CONTACT_INPUT_2_API2":
                    case "CU_CONTACT_INPUT_3_NAME":
                    case "CU_CONTACT_INPUT_3_USAGE_VER3":
                    case "CU_CONTACT_INPUT_3_PORARITY":
                    case "CU_CONTACT_INPUT_3_DECISION_TIME":
                    case "CU_CONTACT_INPUT_3_API1":
                    case "CU_CONTACT_INPUT_3_API2":
                    case "CU_CONTACT_INPUT_4_NAME":
                    case "CU_CONTACT_INPUT_4_USAGE_VER3":
                    case "CU_CONTACT_INPUT_4_PORARITY":
                    case "CU_CONTACT_INPUT_4_DECISION_TIME":
                    case "CU_CONTACT_INPUT_4_API1":
                    case "CU_CONTACT_INPUT_4_API2":
                    case "CU_CONTACT_INPUT_5_NAME":
                    case "CU_CONTACT_INPUT_5_USAGE_VER3":
                    case "CU_CONTACT_INPUT_5_PORARITY":
                    case "CU_CONTACT_INPUT_5_DECISION_TIME":
                    case "CU_CONTACT_INPUT_5_API1":
                    case "CU_CONTACT_INPUT_5_API2":
                    case "CU_CONTACT_INPUT_6_NAME":
                    case "CU_CONTACT_INPUT_6_USAGE_VER3":
                    case "CU_CONTACT_INPUT_6_PORARITY":
                    case "CU_CONTACT_INPUT_6_DECISION_TIME":
                    case "CU_CONTACT_INPUT_6_API1":
                    case "CU_CONTACT_INPUT_6_API2":
                    case "CU_CONTACT_OUTPUT_1_NAME":
                    case "CU_CONTACT_OUTPUT_1_USAGE":
                    case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_1_ALARM":
                    case "CU_CONTACT_OUTPUT_1_FLASHLIGHT":
                    case "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY":
                    case "CU_CONTACT_OUTPUT_1_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME":
                    case "CU_AUDIO_OUTPUT":                             // 地区サウンド設定
                    case "CU_CONTACT_OUTPUT_1_UNLOCK_KEY":
                    case "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END":
                    case "CU_CONTACT_OUTPUT_2_NAME":
                    case "CU_CONTACT_OUTPUT_2_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_2_ALARM":
                    case "CU_CONTACT_OUTPUT_2_FLASHLIGHT":
                    case "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY":
                    case "CU_CONTACT_OUTPUT_2_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_2_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_2_UNLOCK_KEY":
                    case "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND":
                    case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START":
                    case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END":
                    case "CU_CONTACT_OUTPUT_3_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_3_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_3_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_4_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_4_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_4_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_5_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_5_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_5_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_6_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_6_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_6_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_7_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_7_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_7_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_8_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_8_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_8_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_9_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_9_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_9_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_10_USAGE_VER3":
                    case "CU_CONTACT_OUTPUT_10_OPTIONRELAY":
                    case "CU_CONTACT_OUTPUT_10_OUTPUT_TIME":
                    case "CU_OPTIONRELAY_KEY":
                    case "CU_SET_FROM_SUPPORTSOFT":
                        // These keys are handled after the switch, with every value copied
                        // verbatim.
                        isOutPutAll = true;
                        break;
                    case "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                    case "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO":   // 出力接点SIF連動設定
                        // Only the first value is used, so aryValue must hold at least one
                        // element. An empty list throws, and the catch block logs and rethrows the
                        // exception.
                        strData = aryValue[0];
                        if (!string.IsNullOrEmpty(strData))
                        {
                            // Resolved as in the SI method: "Tbl" references keep their form in
                            // the DB and become node numbers in the file, while known terminal
                            // keys become table references in the DB.
                            if (strData.StartsWith("Tbl"))
                            {
                                strDbData = strData;
                                strData = DBGetNodeNo(SqlConn, strData);
                            }
                            else if (MainDataList.TerminalBaseList.ContainsKey(strData))
                            {
                                strDbData = DBGetTable(SqlConn, strData);
                            }
                            else
                            {
                                strDbData = strData;
                            }
                            strWrite = strData;
                        }
                        else
                        {
                            // An empty value still produces one line in each list, so each of
                            // these keys adds exactly one line per list.
                            strWrite = string.Empty;
                            strDbData = string.Empty;
                        }
                        IsNullOrEmptyChk(ref strWrite);
                        IsNullOrEmptyChk(ref strDbData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strWrite));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbData));
                        break;
                    default:
                        break;
                }

                // Verbatim path as in the SI method; an empty aryValue gives one empty-valued line
                // per list.
                if (isOutPutAll)
                {
                    for (int i = 0; i < aryValue.Count; i++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                        isExportData = true;
                    }
                    if (!isExportData)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Logs and rethrows; lines appended before the failure remain in the caller's
                // lists.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
