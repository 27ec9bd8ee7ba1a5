/*
 * Turns one free-access setting key of a terminal into lines for two lists. aryWrite receives
 * CreateFileFormatLine(key, value), and aryDbList receives CreateFileFormatLine(table, key,
 * value), whose value often carries DBGetTable results in place of terminal keys. List-style keys
 * build rows from TDataList collections or numbered key slots, add them directly and return.
 * blnSameKeyflg is indexed by FU_Key_Same and kept by the caller across calls, so each list key is
 * written once. Other keys compose a '&&&'-joined value and store it in TDataList under the key,
 * and a shared tail copies it to both lists. Unknown keys add nothing and return false; exceptions
 * are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupportTool.ConfigFiles;
using System.Data.SQLite;
using System.IO;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>blnSameKeyflg の位置（一度だけ書き出すFUキー）</summary>
        private enum FU_Key_Same
        {
            /// <summary>
            /// Each member's position is its index into the caller's blnSameKeyflg array. The array
            /// therefore needs at least these 21 slots, and adding or moving a member shifts the
            /// index of every later one. Each member stands for one list-style key that is written
            /// in full on its first call. FU_NW_CAMERA_INTERLOCK also covers the VER3 key, so
            /// whichever of those two keys arrives first is written and the other then adds
            /// nothing.
            /// </summary>
            FU_IP_UNLOCK_SET, FU_CONTACT_CALL_SOUND, FU_CONTACT_CALL_SOUND_VER2, FU_NW_CAMERA_INTERLOCK,
            FU_DP_CONTACT_GROUP01, FU_DP_CONTACT_GROUP02, FU_DP_CONTACT_GROUP03, FU_DP_CONTACT_GROUP04, FU_DP_CONTACT_GROUP05,
            FU_DP_CONTACT_GROUP06, FU_DP_CONTACT_GROUP07, FU_DP_CONTACT_GROUP08, FU_DP_CONTACT_GROUP09, FU_NW_CAMERA_VIDEO_SET,
            FU_TOILET_CONTACT_INPUT1_SET, FU_TOILET_CONTACT_INPUT2_SET, FU_TOILET_CONTACT_INPUT3_SET, FU_TOILET_CONTACT_INPUT4_SET,
            FU_SIF_COMMUNICATION_SET, FU_LOCATION_MESSAGE, FU_TOILET_DISPLAY_SET1,
        }

        #region WriteSettingFileDetail
        /// <summary>
        /// 設定ファイル詳細情報の作成(フリーアクセス)
        /// </summary>
        /// <param name="strTerNum">IPKeyNo</param>
        /// <param name="strTable">DBテーブル名</param>
        /// <param name="aryWrite">配列データ</param>
        /// <param name="strKey">キー</param>
        /// <param name="TDataList">TerminalDataList</param>
        public static bool WriteSettingFileDetailFU(SQLiteConnection SqlConn, string strTerNum, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList, TerminalBaseDataList TBDataList, bool[] blnSameKeyflg, Dictionary<string, string> receiptImageFileNameDic)
        {
            // 必要情報
            bool ret = false;
            // Holds the terminal whose addresses are read for one contact-group row. That is the
            // row's own terminal when the row key is in MainDataList.TerminalBaseList, and
            // otherwise the terminal being written, strTerNum. It is reassigned on every row of
            // every group.
            TerminalBaseDataList TBDataListFU = null;

            // Everything below runs inside one try. The catch only logs and rethrows, so a failed
            // lookup or parse leaves in place any lines already added to aryWrite and aryDbList.
            // The failure reaches the caller as an exception, not as a false return.
            try
            {
                // Starts empty. Every list-style branch above the switch returns, so it is still
                // empty when the switch is reached. The cases that pass it by ref into
                // WriteSelectLimitData therefore hand over an empty string.
                string strKeyName = string.Empty;
                string strDbName = string.Empty;
                // The network camera dictionaries are keyed by integers, so those two branches
                // walk this array instead of strNoKeyArray.
                int[] iNo = null;
                string[] strNoKeyArray = null;
                int i = 0;
                // Set by the network camera branch from ChkReleaseType. It decides whether rows
                // carry only three fields or the full eleven, including the connection terminal.
                bool blnIX = false;
                // Both SIF variables hold key names, not values. strFU_SIF_CALL_No is slot 1's
                // number as it appears in a key constant, and strFU_SIF_CALL is that constant with
                // the number swapped for another slot.
                string strFU_SIF_CALL;
                string strFU_SIF_CALL_No;
                string strData = string.Empty;
                string strDb = string.Empty;
                string strDeviceNameKey = string.Empty;
                string strDeviceNameValue = string.Empty;
                string strDeviceNameIPv4 = string.Empty;
                string strDeviceNameIPv6 = string.Empty;
                string strValue = string.Empty;

                // The device type code is read from the global terminal list entry for strTerNum,
                // not from the TBDataList parameter. The per-event mail cases further down read it
                // again from TBDataList instead.
                string strDeviceCode = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerNum], "BI_DEVICE_TYPE");
                // The paging notice tone and call sound time cases test strDevNameKey from this
                // lookup with the Device helpers. Both lookups run before any key is matched, so a
                // terminal number or device code missing from these lists throws for every key,
                // list keys included.
                string strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                // Receives the fields of one unlock-set value after SubStringData has split it.
                // Items are read by position with GetArrayItem.
                List<string> strSplit = null;

                #region 「解除IP設定」

                // 解除IP設定
                if (strKey == StructCommon.FU_IP_UNLOCK_SET)
                {
                    #region 解除IP設定(FreeWrite_0)
                    // The branch runs only on the first call for this key. A repeat call skips to
                    // the return with ret still false, so the caller gets false and nothing is
                    // added, and the list never appears twice in the output.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_IP_UNLOCK_SET])
                    {

                        // An empty dictionary still produces one line in each list with an empty
                        // value, so the key is present in both outputs after the first call.
                        if (TDataList.UnlockSet.Count > 0)
                        {
                            // Keys are copied to an array first, so the loop walks a fixed
                            // snapshot while the dictionary is read by key inside it.
                            strNoKeyArray = TDataList.UnlockSet.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strKeyName = strNoKeyArray[i];

                                // A key found in the terminal base list is a terminal, and its DB
                                // value is replaced by whatever DBGetTable returns for it. Any
                                // other key is used unchanged on the DB side. The file line always
                                // keeps the raw key.
                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                }
                                else
                                {
                                    strDbName = strNoKeyArray[i];
                                }

                                // SubStringData splits the stored value, and only its first two
                                // items are used. Example: a row keyed K whose value splits into A
                                // and B gives the file value K&&&A&&&B. The DB value is the DB
                                // name followed by &&&A&&&B.
                                strSplit = SubStringData(TDataList.UnlockSet[strNoKeyArray[i]]);
                                strKeyName += "&&&" + GetArrayItem(strSplit, 0);
                                strKeyName += "&&&" + GetArrayItem(strSplit, 1);
                                strDbName += "&&&" + GetArrayItem(strSplit, 0);
                                strDbName += "&&&" + GetArrayItem(strSplit, 1);

                                // Both composed values go through IsNullOrEmptyChk by ref before
                                // being written, so any change it makes to them is what reaches
                                // the two lists.
                                IsNullOrEmptyChk(ref strKeyName);
                                IsNullOrEmptyChk(ref strDbName);

                                // Each row adds exactly one line to each list, so aryWrite and
                                // aryDbList grow in step. The file line takes the key and value;
                                // the DB line also takes the table name.
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));
                            }
                        }
                        else
                        {
                            // Placeholder pair for an empty collection, written under the same key
                            // with an empty value.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        // ret becomes true and the flag is set only on the first call. The flag's
                        // position is this key's member in FU_Key_Same.
                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_IP_UNLOCK_SET] = true;
                    }
                    #endregion

                    // Returning here keeps list keys away from the shared tail at the end of the
                    // method. The tail would otherwise add a second, single-value line for the
                    // same key.
                    return ret;
                }

                // 呼出音
                if (strKey == StructCommon.FU_CONTACT_CALL_SOUND)
                {
                    #region 呼出音(FreeWrite_1)

                    // Same one-time pattern as the unlock set, driven by
                    // TDataList.ContactCallSound and its own flag.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_CONTACT_CALL_SOUND])
                    {
                        if (TDataList.ContactCallSound.Count > 0)
                        {
                            strNoKeyArray = TDataList.ContactCallSound.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strKeyName = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                }
                                else
                                {
                                    strDbName = strNoKeyArray[i];
                                }

                                // Unlike the unlock set, the stored value is appended whole
                                // without splitting. Example: a row keyed K with value V becomes
                                // K&&&V on the file side and the DB name followed by &&&V on the
                                // DB side.
                                strKeyName += "&&&" + TDataList.ContactCallSound[strNoKeyArray[i]];
                                strDbName += "&&&" + TDataList.ContactCallSound[strNoKeyArray[i]];

                                IsNullOrEmptyChk(ref strKeyName);
                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));
                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_CONTACT_CALL_SOUND] = true;
                    }

                    #endregion

                    return ret;
                }

                // 呼出音(ver2)
                if (strKey == StructCommon.FU_CONTACT_CALL_SOUND_VER2)
                {
                    #region 呼出音(ver2)(FreeWrite_2)
                    // The ver2 call sounds use their own flag, so this list and the first
                    // call-sound list can both be written in one run.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_CONTACT_CALL_SOUND_VER2])
                    {
                        if (TDataList.ContactCallSound_Ver2.Count > 0)
                        {
                            strNoKeyArray = TDataList.ContactCallSound_Ver2.Keys.ToArray();
                            // Holds the current row's value, so the same text is appended to the
                            // file form and the DB form.
                            string valueStr = string.Empty;

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strKeyName = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                }
                                else
                                {
                                    strDbName = strNoKeyArray[i];
                                }

                                // キーが存在しなくなるまで出力
                                if (!string.IsNullOrEmpty(strKeyName))
                                {
                                    // Reached only for a non-empty key. The value is read once and
                                    // appended to both forms, so key K with value V gives K&&&V
                                    // and DBname&&&V.
                                    valueStr = TDataList.ContactCallSound_Ver2[strNoKeyArray[i]];
                                    strKeyName += "&&&" + valueStr;
                                    strDbName += "&&&" + valueStr;

                                    IsNullOrEmptyChk(ref strKeyName);
                                    IsNullOrEmptyChk(ref strDbName);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));
                                }
                                else
                                {
                                    // An empty key writes one empty line pair and stops the loop
                                    // with break. Rows after it are not written; rows before it
                                    // keep their lines.
                                    aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                                    break;
                                }


                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_CONTACT_CALL_SOUND_VER2] = true;
                    }

                    #endregion

                    return ret;
                }

                // ネットワークカメラ連動
                if (strKey == StructCommon.FU_NW_CAMERA_INTERLOCK || strKey == StructCommon.FU_NW_CAMERA_INTERLOCK_VER3)
                {
                    #region ネットワークカメラ連動(FreeWrite_3)
                    // FU_NW_CAMERA_INTERLOCK and FU_NW_CAMERA_INTERLOCK_VER3 share this flag.
                    // After either key has been written, the other returns false and adds nothing.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_NW_CAMERA_INTERLOCK])
                    {
                        if (TDataList.NwCameraInterLock.Count > 0)
                        {

                            // ChkReleaseType is asked once per list, not per row, so every row of
                            // this call uses the same layout.
                            if (ChkReleaseType(TBDataList) == "IX")
                            {
                                blnIX = true;
                            }
                            else
                            {
                                blnIX = false;
                            }

                            // Rows are indexed by integer keys. Each value is a list of fields
                            // read by position through GetArrayItem.
                            iNo = TDataList.NwCameraInterLock.Keys.ToArray();

                            for (i = 0; i < iNo.Length; i++)
                            {
                                // Fields 0 to 2 start every row in both layouts. In the IX layout
                                // the row ends here, so the file line and the DB line both carry
                                // just number&&&name&&&type.
                                strKeyName = GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 0);       // 番号
                                strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 1);       // 名称
                                strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 2);       // カメラタイプ

                                // The non-IX layout appends fields 3 to 5 to the shared part
                                // before the file form and the DB form part ways.
                                if (!blnIX)
                                {
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 3);   // IP
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 4);   // ポート
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 5);   // ユーザ名
                                    // The DB form is copied here, after the first six fields,
                                    // because field 6 differs between the two forms.
                                    strDbName = strKeyName;
                                    // Field 6 goes raw into the file value, while the DB value
                                    // receives DBGetTable's result for the same field. Fields 7 to
                                    // 10 then go to both, so each form ends with eleven fields in
                                    // the same order.
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 6);

                                    // リンク付き
                                    strDbName += "&&&" + DBGetTable(SqlConn, GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 6));  // 接続端子
                                    // From field 7 on, each field is appended to both forms in the
                                    // same order, so positions 7 to 10 match across the two lists.
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 7);   // 接続ch.
                                    strDbName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 7);   // 接続ch.

                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 8);   // 動画ポート
                                    strDbName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 8);   // 動画ポート
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 9);   // SSL使用
                                    strDbName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 9);   // SSL使用
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 10);  // カメラ種別
                                    strDbName += "&&&" + GetArrayItem(TDataList.NwCameraInterLock[iNo[i]], 10);  // カメラ種別
                                }

                                // Only the file form goes through IsNullOrEmptyChk. The DB form
                                // built for the non-IX layout is written as composed.
                                IsNullOrEmptyChk(ref strKeyName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));

                                // The IX layout builds no separate DB form, so the DB line reuses
                                // the file value.
                                if (blnIX)
                                {
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strKeyName));
                                }
                                else
                                {
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));
                                }
                            }
                        }
                        else
                        {
                            // Empty dictionary: one empty line pair, as in the other list
                            // branches.
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_NW_CAMERA_INTERLOCK] = true;
                    }
                    #endregion

                    return ret;
                }


                // コンタクト送信設定1
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP01)
                {
                    #region  コンタクト送信設定1(FreeWrite_4)
                    // Contact group 1. Each row key names a terminal, and its value is read by
                    // index. Item 0 is carried into both lines. Item 1 selects the address pair
                    // and is also carried into the DB line.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP01])
                    {
                        if (TDataList.DpContactGroup1.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup1.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                // The file value starts from the row key and gets two address
                                // fields, then item 0, appended.
                                strDeviceNameKey = strNoKeyArray[i];

                                // A registered terminal supplies its own addresses, and DBGetTable
                                // supplies its DB name.
                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    // Item 1 equal to "1" picks the primary SIP addresses. Any
                                    // other value, including an empty one, picks the source
                                    // addresses. Example: item 1 = "2" makes the row carry
                                    // NE_IPV4_SRC_ADDR and NE_IPV6_SRC_ADDR of that terminal.
                                    if (TDataList.DpContactGroup1[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    // A key that is in neither the terminal base list nor the IP
                                    // terminal list is skipped and gets no lines at all. If every
                                    // row is skipped, the call writes nothing for the key, yet it
                                    // still sets the flag and returns true.
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    // For a key known only as an IP terminal, the addresses come
                                    // from the terminal being written, strTerNum. It always uses
                                    // the primary SIP pair, whatever item 1 holds, and the DB name
                                    // is the key itself.
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                // The DB value is name, item 0, item 1. Example: a registered row
                                // with items 5 and 1 gives <DBGetTable result>&&&5&&&1 on the DB
                                // side and key&&&<SIP v4>&&&<SIP v6>&&&5 on the file side.
                                strDbName += "&&&" + TDataList.DpContactGroup1[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup1[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup1[strNoKeyArray[i]][0];

                                // Only the DB form passes through IsNullOrEmptyChk here. The file
                                // form with the addresses is written as built.
                                IsNullOrEmptyChk(ref strDbName);

                                // Items are read with direct indexing, so a row value with fewer
                                // than two items throws, and the exception reaches the caller
                                // through the catch.
                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        // Reached whether rows were written or all were skipped, so the group
                        // counts as finished for this run.
                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP01] = true;
                    }
                    #endregion
                    return ret;
                }

                // コンタクト送信設定2
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP02)
                {
                    #region 	コンタクト送信設定2(FreeWrite_5)
                    // Contact group 2 follows the same row rules as group 1, over
                    // TDataList.DpContactGroup2 and with its own flag.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP02])
                    {
                        if (TDataList.DpContactGroup2.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup2.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    // Address choice follows group 1: item 1 of "1" gives the
                                    // primary SIP pair, and anything else gives the source pair.
                                    if (TDataList.DpContactGroup2[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    // Unknown keys are skipped here too. Only IP terminals fall
                                    // back to strTerNum's SIP addresses.
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }
                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                // The DB value is name&&&item0&&&item1, and the file value is
                                // key&&&IPv4&&&IPv6&&&item0.
                                strDbName += "&&&" + TDataList.DpContactGroup2[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup2[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup2[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP02] = true;
                    }
                    #endregion

                    return ret;
                }


                // コンタクト送信設定3
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP03)
                {
                    #region 	コンタクト送信設定3(FreeWrite_6)
                    // Contact group 3, built the same way as group 1 from DpContactGroup3.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP03])
                    {
                        if (TDataList.DpContactGroup3.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup3.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup3[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    // Skipped rows leave no line, so the number of lines can be
                                    // lower than the number of dictionary entries.
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup3[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup3[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup3[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP03] = true;
                    }
                    #endregion

                    return ret;
                }


                // コンタクト送信設定4
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP04)
                {
                    #region 	コンタクト送信設定4(FreeWrite_7)
                    // Contact group 4, same layout, from DpContactGroup4.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP04])
                    {
                        if (TDataList.DpContactGroup4.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup4.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup4[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    // The fallback terminal is the one whose settings are being
                                    // written. Every IP-terminal-only row in this group therefore
                                    // repeats the same address pair.
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup4[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup4[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup4[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP04] = true;
                    }
                    #endregion

                    return ret;
                }

                // コンタクト送信設定5
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP05)
                {
                    #region 	コンタクト送信設定5(FreeWrite_8)
                    // Contact group 5, from DpContactGroup5, with the same per-row rules.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP05])
                    {
                        if (TDataList.DpContactGroup5.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup5.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup5[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    // As in the other groups, the fallback reads strTerNum's entry
                                    // from the terminal base list, so that entry must exist for
                                    // any IP-terminal-only row.
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup5[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup5[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup5[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP05] = true;
                    }
                    #endregion

                    return ret;
                }

                // コンタクト送信設定6
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP06)
                {
                    #region 	コンタクト送信設定6(FreeWrite_9)
                    // Contact group 6, from DpContactGroup6.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP06])
                    {
                        if (TDataList.DpContactGroup6.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup6.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup6[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup6[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup6[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup6[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP06] = true;
                    }
                    #endregion

                    return ret;
                }

                // コンタクト送信設定7
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP07)
                {
                    #region 	コンタクト送信設定7(FreeWrite_a)
                    // Contact group 7, from DpContactGroup7.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP07])
                    {
                        if (TDataList.DpContactGroup7.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup7.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup7[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup7[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup7[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup7[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP07] = true;
                    }
                    #endregion

                    return ret;
                }

                // コンタクト送信設定8
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP08)
                {
                    #region 	コンタクト送信設定8(FreeWrite_b)
                    // Contact group 8, from DpContactGroup8.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP08])
                    {
                        if (TDataList.DpContactGroup8.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup8.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup8[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup8[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup8[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup8[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP08] = true;
                    }
                    #endregion

                    return ret;
                }

                // コンタクト送信設定9
                if (strKey == StructCommon.FU_DP_CONTACT_GROUP09)
                {
                    #region 	コンタクト送信設定9(FreeWrite_c)
                    // Contact group 9, from DpContactGroup9, with the same row rules as the other
                    // groups.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP09])
                    {
                        if (TDataList.DpContactGroup9.Count > 0)
                        {
                            strNoKeyArray = TDataList.DpContactGroup9.Keys.ToArray();

                            for (i = 0; i < strNoKeyArray.Length; i++)
                            {
                                strDeviceNameKey = strNoKeyArray[i];

                                if (MainDataList.TerminalBaseList.ContainsKey(strNoKeyArray[i]))
                                {
                                    strDbName = DBGetTable(SqlConn, strNoKeyArray[i]);
                                    TBDataListFU = MainDataList.TerminalBaseList[strNoKeyArray[i]];

                                    if (TDataList.DpContactGroup9[strNoKeyArray[i]][1] == "1")
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_SRC_ADDR");
                                        strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_SRC_ADDR");

                                    }
                                }
                                else
                                {
                                    if (!MainDataList.IPTerminalList.ContainsKey(strNoKeyArray[i]))
                                    {
                                        continue;
                                    }

                                    strDbName = strNoKeyArray[i];
                                    TBDataListFU = MainDataList.TerminalBaseList[strTerNum];

                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV4_PRIMARY_SIP_ADDR");
                                    strDeviceNameKey += "&&&" + TBDataListRead(TBDataListFU, "NE_IPV6_PRIMARY_SIP_ADDR");
                                }

                                strDbName += "&&&" + TDataList.DpContactGroup9[strNoKeyArray[i]][0] + "&&&" + TDataList.DpContactGroup9[strNoKeyArray[i]][1];
                                strDeviceNameKey += "&&&" + TDataList.DpContactGroup9[strNoKeyArray[i]][0];

                                IsNullOrEmptyChk(ref strDbName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strDeviceNameKey));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbName));

                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        blnSameKeyflg[(int)FU_Key_Same.FU_DP_CONTACT_GROUP09] = true;
                    }

                    ret = true;

                    #endregion

                    return ret;
                }


                // ネットワークカメラ連動 動画取得設定
                if (strKey == StructCommon.FU_NW_CAMERA_VIDEO_SET)
                {
                    #region 	ネットワークカメラ連動 動画取得設定(FreeWrite_d)
                    // Video settings for network cameras, written once per run under their own
                    // flag.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_NW_CAMERA_VIDEO_SET])
                    {
                        if (TDataList.NwCameraVideoSet.Count > 0)
                        {
                            iNo = TDataList.NwCameraVideoSet.Keys.ToArray();

                            for (i = 0; i < iNo.Length; i++)
                            {
                                if (TDataList.NwCameraVideoSet.ContainsKey(iNo[i]))
                                {
                                    // Three fields make up the row: number, format and count. The
                                    // same value goes to the file and DB lists, with no DBGetTable
                                    // substitution.
                                    strKeyName = GetArrayItem(TDataList.NwCameraVideoSet[iNo[i]], 0);       // 番号
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraVideoSet[iNo[i]], 1);       // フォーマット
                                    strKeyName += "&&&" + GetArrayItem(TDataList.NwCameraVideoSet[iNo[i]], 2);       // 取込件数

                                    IsNullOrEmptyChk(ref strKeyName);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strKeyName));
                                }
                            }
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        ret = true;
                        blnSameKeyflg[(int)FU_Key_Same.FU_NW_CAMERA_VIDEO_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // トイレコンタクト入力1
                if (strKey == StructCommon.FU_TOILET_CONTACT_INPUT1_SET)
                {
                    #region 	トイレコンタクト入力1(FreeWrite_e)
                    // Toilet contact input 1 reads ten numbered slots straight from TDataList keys
                    // rather than from a collection.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT1_SET])
                    {
                        // Here ret also marks whether at least one slot was written, so it is
                        // reset before the loop decides it.
                        ret = false;
                        // Slot 1's number is what gets replaced in the literal key names below.
                        // Pass i puts ZeroFillFormat(i + 1, 2) in its place, so i = 0 to 9 covers
                        // slots 1 to 10.
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 10; i++)
                        {
                            strDeviceNameValue = "FU_TOILET_CONTACT_INPUT1_SET_NAME_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv4 = "FU_TOILET_CONTACT_INPUT1_SET_IPV4_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv6 = "FU_TOILET_CONTACT_INPUT1_SET_IPV6_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));

                            // The file value is the slot's IPv4 and IPv6 key values joined by &&&.
                            strKeyName = TDataListRead(TDataList, strDeviceNameIPv4);
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv6);
                            // A slot is written only when IsNullOrEmptyChk returns false for the
                            // joined address value.
                            if (!IsNullOrEmptyChk(ref strKeyName))
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                // The DB line does not repeat the addresses. It holds DBGetTable's
                                // result for the value stored under the slot's NAME key.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, strDeviceNameValue))));

                                ret = true;
                            }
                        }
                        // When no slot was written, one empty line pair keeps the key present, and
                        // ret is set so the call still returns true.
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        // The flag is set whether or not any slot had data.
                        blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT1_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // トイレコンタクト入力2
                if (strKey == StructCommon.FU_TOILET_CONTACT_INPUT2_SET)
                {
                    #region 	トイレコンタクト入力2(FreeWrite_f)
                    // Toilet contact input 2 uses the same ten-slot pattern as input 1, with
                    // INPUT2 key names.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT2_SET])
                    {
                        ret = false;
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 10; i++)
                        {
                            // Key names are rebuilt on every pass from literals, so a slot number
                            // missing from the literal would leave the name unchanged and read
                            // slot 1 ten times.
                            strDeviceNameValue = "FU_TOILET_CONTACT_INPUT2_SET_NAME_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv4 = "FU_TOILET_CONTACT_INPUT2_SET_IPV4_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv6 = "FU_TOILET_CONTACT_INPUT2_SET_IPV6_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));

                            strKeyName = TDataListRead(TDataList, strDeviceNameIPv4);
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv6);
                            if (!IsNullOrEmptyChk(ref strKeyName))
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, strDeviceNameValue))));

                                ret = true;
                            }
                        }
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT2_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // トイレコンタクト入力3
                if (strKey == StructCommon.FU_TOILET_CONTACT_INPUT3_SET)
                {
                    #region 	トイレコンタクト入力3(FreeWrite_g)
                    // Toilet contact input 3, same ten-slot pattern, with INPUT3 key names.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT3_SET])
                    {
                        ret = false;
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 10; i++)
                        {
                            strDeviceNameValue = "FU_TOILET_CONTACT_INPUT3_SET_NAME_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv4 = "FU_TOILET_CONTACT_INPUT3_SET_IPV4_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv6 = "FU_TOILET_CONTACT_INPUT3_SET_IPV6_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));

                            strKeyName = TDataListRead(TDataList, strDeviceNameIPv4);
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv6);
                            if (!IsNullOrEmptyChk(ref strKeyName))
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, strDeviceNameValue))));

                                ret = true;
                            }
                        }
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT3_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // トイレコンタクト入力4
                if (strKey == StructCommon.FU_TOILET_CONTACT_INPUT4_SET)
                {
                    #region 	トイレコンタクト入力4(FreeWrite_h)
                    // Toilet contact input 4, same ten-slot pattern, with INPUT4 key names.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT4_SET])
                    {
                        ret = false;
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 10; i++)
                        {
                            strDeviceNameValue = "FU_TOILET_CONTACT_INPUT4_SET_NAME_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv4 = "FU_TOILET_CONTACT_INPUT4_SET_IPV4_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv6 = "FU_TOILET_CONTACT_INPUT4_SET_IPV6_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));

                            strKeyName = TDataListRead(TDataList, strDeviceNameIPv4);
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv6);
                            if (!IsNullOrEmptyChk(ref strKeyName))
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, strDeviceNameValue))));

                                ret = true;
                            }
                        }
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_CONTACT_INPUT4_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // SIF通信設定1～16
                if (strKey == StructCommon.FU_SIF_COMMUNICATION_SET)
                {
                    #region SIF通信設定1～16(FreeWrite_j)
                    // SIF communication settings occupy sixteen numbered slots. A slot is written
                    // only when its program kind is set.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_SIF_COMMUNICATION_SET])
                    {
                        ret = false;
                        string strFU_SIF_COMM_No = string.Empty;
                        string strFU_SIF_COMM_Key = string.Empty;
                        string strFU_SIF_COMM_IPv4 = string.Empty;
                        string strFU_SIF_COMM_IPv6 = string.Empty;
                        string strFU_SIF_COMM_Port = string.Empty;
                        string strFU_SIF_COMM_SSL = string.Empty;
                        string strFU_SIF_COMM_Connect = string.Empty;
                        // Slot numbers are swapped into StructCommon key constants for slot 1.
                        // String.Replace replaces every occurrence of slot 1's number in the
                        // constant, not only the final one.
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 16; i++)
                        {
                            strFU_SIF_COMM_No = ZeroFillFormat(i + 1, 2);
                            strFU_SIF_COMM_Key = StructCommon.FU_SIF_COMM_PROGRAM_KIND_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);
                            strData = TDataListRead(TDataList, strFU_SIF_COMM_Key);

                            // An empty program kind skips the slot entirely, even if its address,
                            // port or other keys hold values.
                            if (!string.IsNullOrEmpty(strData))
                            {
                                strFU_SIF_COMM_IPv4 = StructCommon.FU_SIF_COMM_IPV4_ADDR_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);
                                strFU_SIF_COMM_IPv6 = StructCommon.FU_SIF_COMM_IPV6_ADDR_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);
                                strFU_SIF_COMM_Port = StructCommon.FU_SIF_COMM_PORT_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);
                                strFU_SIF_COMM_SSL = StructCommon.FU_SIF_COMM_SSL_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);
                                strFU_SIF_COMM_Connect = StructCommon.FU_SIF_COMM_CONNECT_01.Replace(strFU_SIF_CALL_No, strFU_SIF_COMM_No);

                                // The row has seven fields joined by &&&: slot number, program
                                // kind, IPv4, IPv6, port, SSL, connect. The slot number comes
                                // first, so a line still shows which of the sixteen slots it
                                // belongs to when earlier slots were skipped.
                                strKeyName = strFU_SIF_COMM_No + "&&&" + strData;
                                strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_COMM_IPv4);
                                strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_COMM_IPv6);
                                strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_COMM_Port);
                                strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_COMM_SSL);
                                strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_COMM_Connect);
                                IsNullOrEmptyChk(ref strKeyName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                // The file line and the DB line carry the same value for this key.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strKeyName));

                                ret = true;
                            }
                        }
                        // When no slot has a program kind, one empty line pair is written and the
                        // call returns true.
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        blnSameKeyflg[(int)FU_Key_Same.FU_SIF_COMMUNICATION_SET] = true;
                    }
                    #endregion

                    return ret;
                }

                // 拠点メッセージキー行1
                if (strKey == StructCommon.FU_LOCATION_MESSAGE)
                {
                    #region 拠点メッセージキー行1(FreeWrite_k)
                    // Location message rows, four of them, each built from an auth key, a number
                    // key and a custom key.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_LOCATION_MESSAGE])
                    {
                        ret = false;
                        string strFU_LOCATION_MESSAGE_No = string.Empty;
                        string strFU_LOCATION_MESSAGE_NO = string.Empty;
                        string strFU_LOCATION_MESSAGE_CUSTOM = string.Empty;
                        // Slot numbers here use one digit. The row-1 key constants have
                        // ZeroFillFormat(1, 1) replaced by ZeroFillFormat(i + 1, 1).
                        strFU_LOCATION_MESSAGE_No = ZeroFillFormat(1, 1);
                        for (i = 0; i < 4; i++)
                        {
                            strDb = StructCommon.FU_LOCATION_MESSAGE_KEY_AUTH_1.Replace(strFU_LOCATION_MESSAGE_No, ZeroFillFormat(i + 1, 1));
                            strKeyName = TDataListRead(TDataList, strDb);

                            strFU_LOCATION_MESSAGE_NO = StructCommon.FU_LOCATION_MESSAGE_KEY_NO_1.Replace(strFU_LOCATION_MESSAGE_No, ZeroFillFormat(i + 1, 1));
                            strFU_LOCATION_MESSAGE_CUSTOM = StructCommon.FU_LOCATION_MESSAGE_KEY_CUSTOM_1.Replace(strFU_LOCATION_MESSAGE_No, ZeroFillFormat(i + 1, 1));
                            strValue = TDataListRead(TDataList, strFU_LOCATION_MESSAGE_NO);
                            string strResult = TDataListRead(TDataList, strFU_LOCATION_MESSAGE_CUSTOM);
                            // A row is written when any of its three values is non-empty. Example:
                            // an empty auth, number 3 and an empty custom give &&&3&&&, so the
                            // field positions stay fixed.
                            if (!string.IsNullOrEmpty(strKeyName) || !string.IsNullOrEmpty(strValue) || !string.IsNullOrEmpty(strResult))
                            {
                                strKeyName += "&&&" + strValue;
                                strKeyName += "&&&" + strResult;
                                IsNullOrEmptyChk(ref strKeyName);

                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strKeyName));

                                ret = true;
                            }    
                        }
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }

                        blnSameKeyflg[(int)FU_Key_Same.FU_LOCATION_MESSAGE] = true;
                    }
                    #endregion

                    return ret;
                }

                // トイレ拠点表示設定1～3
                if (strKey == StructCommon.FU_TOILET_DISPLAY_SET1)
                {
                    #region 	トイレ拠点表示設定1～3(FreeWrite_l)
                    // Toilet display settings, three slots, each with an output number, a terminal
                    // and an address pair.
                    if (!blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_DISPLAY_SET1])
                    {
                        ret = false;
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 0; i < 3; i++)
                        {
                            strDb = "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName = TDataListRead(TDataList, strDb);

                            strDeviceNameValue = "FU_TOILET_DISPLAY_SET1_TERM_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            // The terminal value read here is later passed to DBGetTable for the
                            // DB line.
                            strDeviceNameValue = TDataListRead(TDataList, strDeviceNameValue);

                            strDeviceNameIPv4 = "FU_TOILET_DISPLAY_SET1_IPV4_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strDeviceNameIPv6 = "FU_TOILET_DISPLAY_SET1_IPV6_01".Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));

                            // The file value is output number, IPv4 and IPv6 joined by &&&.
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv4);
                            strKeyName += "&&&" + TDataListRead(TDataList, strDeviceNameIPv6);

                            IsNullOrEmptyChk(ref strKeyName);
                            // The emptiness test runs on strKeyName after IsNullOrEmptyChk has
                            // been able to change it by ref.
                            if (!string.IsNullOrEmpty(strKeyName))
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                                // The DB value is the output number, read again through strDb,
                                // followed by DBGetTable's result for the terminal. The DB line
                                // therefore has two fields where the file line has three.
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, TDataListRead(TDataList, strDb) + "&&&" + DBGetTable(SqlConn, strDeviceNameValue)));

                                ret = true;
                            }
                        }
                        if (!ret)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            ret = true;
                        }
                        blnSameKeyflg[(int)FU_Key_Same.FU_TOILET_DISPLAY_SET1] = true;
                    }
                    #endregion

                    return ret;
                }
                #endregion

                #region 個別データ用
                // From here on, ret is true only for keys a case handles. A key with no case
                // leaves it false, so the method adds nothing and returns false.
                ret = false;

                // Most cases compose a value, store it under strKey with TDataListWrite, and
                // break. The tail after the switch then reads that value back and adds it to both
                // lists. Cases that return inside the switch add their own lines instead.
                switch (strKey)
                {
                    case StructCommon.FU_UNLOCK_SOUND: //解除鍵音

                        // The ver2 type and the stored unlock sound are both read before the
                        // choice below.
                        string strUnlockType = TDataListRead(TDataList, StructCommon.FU_UNLOCK_SOUND_VER2);
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_UNLOCK_SOUND);

                        //ver1 解除鍵音追加の場合
                        if (strUnlockType.Equals("12"))
                        {
                            // When the ver2 type is "12", TDataList.UserSounds is scanned for the
                            // first entry whose item 1 equals the stored unlock sound. The loop
                            // stops at that entry.
                            foreach (List<string> userSound in TDataList.UserSounds.Values)
                            {
                                if (strKeyName.Equals(GetArrayItem(userSound, 1)))
                                {
                                    strKeyName = GetArrayItem(userSound, 1);
                                    break;
                                }
                            }
                        }
                        // The result is stored back under the key, and the tail then writes it as
                        // the line value.
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // These keys need no change. Setting ret is enough for the tail to write their
                    // stored values.
                    case StructCommon.FU_UNLOCK_SOUND_VER2://解除鍵音v2
                    case StructCommon.FU_NW_CAMERA_REPORT_TONE://ネットワークカメラ通報警告音
                    case StructCommon.FU_NW_CAMERA_REPORT_TONE_VER2://ネットワークカメラ通報警告音 ver2
                    case StructCommon.FU_NW_CAMERA_REPORT_TONE_COUNT://ネットワークカメラ通報警告繰り返し数
                        ret = true;
                        break;
                    // GetComboDataDetail builds the call tone kind from the user sounds, the
                    // contact input 1 tone number and its custom value, passed with "IX". The
                    // result is stored under this key.
                    case StructCommon.FU_CALL_TONE_KIND:
                        //呼出鍵音

                        strKeyName = GetComboDataDetail(TDataList.UserSounds,
                                                        StructCommon.CA_CONTACT_INPUT1_CALL_TONE_KIND_NO,
                                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_TONE_KIND_NO),
                                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM),
                                                        "IX");

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    // The ver2 key mirrors the contact input 1 tone number.
                    case StructCommon.FU_CALL_TONE_KIND_VER2://呼出鍵音,v2
                        strKeyName = TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_TONE_KIND_NO);
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        // The same value is written back under the contact input 1 key, so both
                        // keys hold it after this case.
                        TDataListWrite(ref TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_TONE_KIND_NO, strKeyName);
                        ret = true;
                        break;
                    // The ring count is copied the same way: the CA value goes under this key and
                    // is rewritten under its own key.
                    case StructCommon.FU_CALL_RING_TIME://呼出0.1秒間隔の回数
                        strKeyName = TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_RING_COUNT);
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        TDataListWrite(ref TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_RING_COUNT, strKeyName);
                        ret = true;
                        break;

                    // The paging maximum is taken from the PA setting and stored under this key
                    // for the tail to write.
                    case StructCommon.FU_PAGING_MAX://再呼出報知機能
                        strKeyName = TDataListRead(TDataList, StructCommon.PA_PAGING_MAX);
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    case StructCommon.FU_PAGING_NOTICE_TONE://再呼出報知音機能ON/OFF
                        // Only IX terminals, judged by the device name looked up at the start of
                        // the method, get a value computed here. For other terminals the case
                        // stores nothing, and the tail writes whatever TDataList already holds
                        // under the key.
                        if (Device.IsIxTerminal(strDevNameKey))
                        {
                            if (Device.IsInterphone(strDevNameKey))
                            {
                                // Intercoms read the DS tone number. In both branches, "14" maps
                                // to "1", and every other value, including an empty one, maps to
                                // "2".
                                strKeyName = TDataListRead(TDataList, StructCommon.DS_PAGING_NOTICE_TONE_KIND_NO);
                                //インターホン
                                if ("14" == strKeyName)
                                {
                                    // なし
                                    TDataListWrite(ref TDataList, strKey, "1");
                                }
                                else
                                {
                                    //呼出音1～12, ユーザ鍵音ファイル
                                    TDataListWrite(ref TDataList, strKey, "2");
                                }
                            }
                            else
                            {
                                // Other IX terminals read the FU tone number instead, with the
                                // same "14" to "1" mapping and "2" for everything else.
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PAGING_NOTICE_TONE_KIND_NO);
                                //親機
                                if ("14" == strKeyName)
                                {
                                    //なし
                                    TDataListWrite(ref TDataList, strKey, "1");
                                }
                                else
                                {
                                    //呼出音1～12, ユーザ鍵音ファイル
                                    TDataListWrite(ref TDataList, strKey, "2");
                                }
                            }
                        }

                        // ret is true even when the IX test failed, so this key is always written
                        // by the tail.
                        ret = true;

                        break;

                    // Pass-through keys: the tail writes each one exactly as it is stored in
                    // TDataList.
                    case StructCommon.FU_UNLOCK_KEY://ダイレクトダイヤル
                    case StructCommon.FU_DP_GENERIC_AMP_PAGING: //ワイドアンプ出力を連動する
                    case StructCommon.FU_SMTP_SERVER_NAME:      //SMTPサーバー指定
                    case StructCommon.FU_SMTP_PORT_NO:          //SMTPポート番号
                    case StructCommon.FU_SMTP_CRYPT_METHOD:     //暗号方式
                    case StructCommon.FU_SMTP_AUTHENTICATION:   //SMTP-AUTH
                    case StructCommon.FU_SMTP_AUTH_MODE:        //SMTP-AUTHモード
                    case StructCommon.FU_AUTH_ID:               //認証ID
                    case StructCommon.FU_AUTH_PASSWORD:       //認証パスワード
                    case StructCommon.FU_DST_EMAIL_ADDR_1:     //送信先電子メールアドレス1
                    case StructCommon.FU_DST_EMAIL_ADDR_2:      //送信先電子メールアドレス2
                    case StructCommon.FU_DST_EMAIL_ADDR_3:      //送信先電子メールアドレス3
                    case StructCommon.FU_DST_EMAIL_ADDR_4:      //送信先電子メールアドレス4
                    case StructCommon.FU_DST_EMAIL_ADDR_5:      //送信先電子メールアドレス5
                    case StructCommon.FU_DST_EMAIL_ADDR_6:      //送信先電子メールアドレス6
                    case StructCommon.FU_DST_EMAIL_ADDR_7:      //送信先電子メールアドレス7
                    case StructCommon.FU_DST_EMAIL_ADDR_8:      //送信先電子メールアドレス8
                    case StructCommon.FU_DST_EMAIL_ADDR_9:      //送信先電子メールアドレス9
                    case StructCommon.FU_DST_EMAIL_ADDR_10:      //送信先電子メールアドレス10
                    case StructCommon.FU_DST_EMAIL_ADMIN_ADDR:    //送信者電子メールアドレス
                    case StructCommon.FU_DST_EMAIL_ADDR_1_SEND_INTERVAL: 	//送信間隔 1
                    case StructCommon.FU_DST_EMAIL_ADDR_2_SEND_INTERVAL: 	//送信間隔 2
                    case StructCommon.FU_DST_EMAIL_ADDR_3_SEND_INTERVAL: 	//送信間隔 3
                    case StructCommon.FU_DST_EMAIL_ADDR_4_SEND_INTERVAL: 	//送信間隔 4
                    case StructCommon.FU_DST_EMAIL_ADDR_5_SEND_INTERVAL: 	//送信間隔 5
                    case StructCommon.FU_DST_EMAIL_ADDR_6_SEND_INTERVAL: 	//送信間隔 6
                    case StructCommon.FU_DST_EMAIL_ADDR_7_SEND_INTERVAL: 	//送信間隔 7
                    case StructCommon.FU_DST_EMAIL_ADDR_8_SEND_INTERVAL: 	//送信間隔 8
                    case StructCommon.FU_DST_EMAIL_ADDR_9_SEND_INTERVAL: 	//送信間隔 9
                    case StructCommon.FU_DST_EMAIL_ADDR_10_SEND_INTERVAL: 	//送信間隔 10

                    case StructCommon.FU_EMAIL_FILE_ATTACH:     //添付ファイルの有無
                    case StructCommon.FU_EMAIL_ATTACH_FILE_NAME://添付ファイル名をセットする
                    case StructCommon.FU_USE_CGI:               //CGIを使用する
                    case StructCommon.FU_USE_SIF:               //SIFを使用する
                    case StructCommon.FU_USE_SIP_URI:
                    case StructCommon.FU_REC_MODE:              //録画モード
                    case StructCommon.FU_REC_CHANNEL:           //録画チャンネル
                    case StructCommon.FU_REC_OVERWRITTEN_FUNC:
                    case StructCommon.FU_REC_DIVIDETIME:        //「録画を分割する」を指定する
                    case StructCommon.FU_REC_AUTOSTOP_TIME:     //自動停止時間
                    case StructCommon.FU_REC_MANUAL_CONTROL_FUNC://手動録画を有効にする
                    case StructCommon.FU_REC_ADD_FUNC:        //再録機能
                    // This key is matched by its literal text rather than by a StructCommon
                    // constant.
                    case "FU_SECURITY_IEEE802.1X":
                    case StructCommon.FU_SECURITY_EAP_SYSTEM://EAPシステム
                    case StructCommon.FU_SECURITY_EAP_USER_NAME://EAPユーザー名
                    case StructCommon.FU_SECURITY_EAP_USER_PASS://EAPパスワード
                    case StructCommon.FU_SCREEN_MODE:           //画面サイズ
                    case StructCommon.FU_SCREEN_MODE_TOP:           //画面サイズ(上下設置)
                    case StructCommon.FU_RECEIPT_SCREEN_COLOR:
                    case StructCommon.FU_RECEIPT_SCREEN_LAYOUT:
                    case StructCommon.FU_RECEIPT_GENERAL_GUIDE_NAME:
                    case StructCommon.FU_RECEIPT_NAME_SELECT_NAME:
                    case StructCommon.FU_RECEIPT_LIST_SELECT_NAME:
                    case StructCommon.FU_RECEIPT_NUMBER_NAME:
                    case StructCommon.FU_RECEIPT_GENERAL_GUIDE_GROUP:
                    case StructCommon.FU_RECEIPT_ANSWER_REFUSE_SET:
                    case StructCommon.FU_TOILET_TALK_CONNECTED_FUNC:
                    case StructCommon.FU_TOILET_RECOVERY:
                    case StructCommon.FU_DP_GENERIC_AMP_PAGING_RE:
                    case StructCommon.FU_SET_FROM_SUPPORTSOFT://サポートソフトで登録したことを示す情報
                        // None of these keys is rewritten here. The tail reads each key's stored
                        // value and adds the same text to both lists.
                        ret = true;
                        break;

                    case StructCommon.FU_CONTACT_OUTPUT_1:      //コンタクト出力1

                        strKeyName = TDataListRead(TDataList, StructCommon.FU_CONTACT_OUTPUT_1_TIME);
                        // WriteBoundaryData receives the output time by ref and may change it. The
                        // use flag and the name are then appended, giving time&&&use&&&name.
                        WriteBoundaryData(TDataList, StructCommon.FU_CONTACT_OUTPUT_1_TIME, StructCommon.FU_CONTACT_OUTPUT_1_TIME_SEL, ref strKeyName);


                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CONTACT_OUTPUT_1_USE);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CONTACT_OUTPUT_1_NAME);

                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    //連動時間
                    case StructCommon.FU_CALL_SOUND_TIME:

                        //ジャテック専用
                        if (Device.IsJate(strDevNameKey))
                        {
                            // Both branches call WriteSelectLimitData with the same ring time key
                            // and differ only in the text key. strKeyName goes in empty and holds
                            // the result afterwards.
                            WriteSelectLimitData(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_RING_TIME, StructCommon.CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE, ref strKeyName);
                            TDataListWrite(ref TDataList, strKey, strKeyName);
                            ret = true;
                        }
                        else
                        {
                            // Devices that fail the IsJate test use the general text key. The
                            // result is stored under the key in the same way.
                            WriteSelectLimitData(TDataList, StructCommon.CA_CONTACT_INPUT1_CALL_RING_TIME, StructCommon.CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT, ref strKeyName);
                            TDataListWrite(ref TDataList, strKey, strKeyName);
                            ret = true;
                        }

                        break;

                    case StructCommon.FU_IP_CONTACT_INPUT1_DST_GRUP://送信グループ指定
                        strKeyName = TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_GRP);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_PRI);

                        // Besides the joined group&&&priority value under this key, the group and
                        // the priority are also stored separately under the _NO and _PRI keys. All
                        // of them come from the contact input 1 CA settings.
                        TDataListWrite(ref TDataList, StructCommon.FU_IP_CONTACT_INPUT1_DST_GRUP_NO,
                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_GRP));

                        TDataListWrite(ref TDataList, StructCommon.FU_IP_CONTACT_INPUT1_DST_GRUP_PRI,
                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_PRI));

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;

                        break;

                    // Same as the IP variant, but the split values go to the DP _NO and _PRI keys.
                    case StructCommon.FU_DP_CONTACT_INPUT1_DST_GRUP://送信グループ指定
                        strKeyName = TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_GRP);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_PRI);

                        TDataListWrite(ref TDataList, StructCommon.FU_DP_CONTACT_INPUT1_DST_GRUP_NO,
                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_GRP));

                        TDataListWrite(ref TDataList, StructCommon.FU_DP_CONTACT_INPUT1_DST_GRUP_PRI,
                                        TDataListRead(TDataList, StructCommon.CA_CONTACT_INPUT1_DST_GRUP_PRI));

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;

                        break;

                    // The tone kind value is number&&&custom.
                    case StructCommon.FU_PAGING_NOTICE_TONE_KIND://再呼出報知音の種類
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_PAGING_NOTICE_TONE_KIND_NO);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PAGING_NOTICE_TONE_KIND_CUSTOM);
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    // Toilet notice 1 writes its own lines. The file line carries IPv4&&&IPv6, and
                    // the DB line carries DBGetTable's result for the NAME value. The joined
                    // addresses are also stored in TDataList.
                    case StructCommon.FU_TOILET_NOTICE_1_SET://トイレ呼出報知音(1)
                        strDeviceNameIPv4 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_1_SET_IPV4);
                        strDeviceNameIPv6 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_1_SET_IPV6);
                        strKeyName = strDeviceNameIPv4 + "&&&" + strDeviceNameIPv6;
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_1_NAME))));

                        ret = true;
                        // Returning here skips the tail, which would otherwise add a second line
                        // pair with the stored value.
                        return ret;

                    // Toilet notice 2 follows notice 1, with its own IPv4, IPv6 and NAME keys and
                    // the same early return.
                    case StructCommon.FU_TOILET_NOTICE_2_SET://トイレ呼出報知音(2)
                        strDeviceNameIPv4 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_2_SET_IPV4);
                        strDeviceNameIPv6 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_2_SET_IPV6);
                        strKeyName = strDeviceNameIPv4 + "&&&" + strDeviceNameIPv6;
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_2_NAME))));

                        ret = true;
                        return ret;

                    // Toilet notice 3 follows notice 1, with its own keys and the same early
                    // return.
                    case StructCommon.FU_TOILET_NOTICE_3_SET://トイレ呼出報知音(3)
                        strDeviceNameIPv4 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_3_SET_IPV4);
                        strDeviceNameIPv6 = TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_3_SET_IPV6);
                        strKeyName = strDeviceNameIPv4 + "&&&" + strDeviceNameIPv6;
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, TDataListRead(TDataList, StructCommon.FU_TOILET_NOTICE_3_NAME))));

                        ret = true;
                        return ret;

                    case StructCommon.FU_NORMAL_CALL:
                        {
                            // The device type is read again, this time from the TBDataList
                            // parameter, and replaces the value looked up at the start of the
                            // method. A code missing from MainDataList.DeviceTypes throws here.
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            // IX-SOFT terminals carry ten destination fields and a subject, eleven
                            // fields in all. Any other device carries three fields and a subject,
                            // four in all. The number of fields in the line therefore depends on
                            // the device type.
                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_SUBJECT);
                            }

                            // The composed value is stored under the key and written by the tail.
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Receive variant of the normal call, with the same 11-field or 4-field rule
                    // over the RECEIVE keys.
                    case StructCommon.FU_NORMAL_CALL_RECEIVE:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if ("IX-SOFT" == strDevNameKey)
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_NORMAL_CALL_RECEIVE_SUBJECT);
                            }

                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Prior call: eleven fields for IX-SOFT, four otherwise, the subject always
                    // last.
                    case StructCommon.FU_PRIOR_CALL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_SUBJECT);
                            }

                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Prior call receive, same field-count rule.
                    case StructCommon.FU_PRIOR_CALL_RECEIVE:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PRIOR_CALL_RECEIVE_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Urgent call, same field-count rule.
                    case StructCommon.FU_URGENT_CALL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_SUBJECT);
                            }

                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Urgent call receive, same field-count rule.
                    case StructCommon.FU_URGENT_CALL_RECEIVE:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_URGENT_CALL_RECEIVE_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Unlock state notification, same field-count rule.
                    case StructCommon.FU_UNLOCK_STATE_NOTIFY:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_UNLOCK_STATE_NOTIFY_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Restored notification, same field-count rule.
                    case StructCommon.FU_RESTORED_NOTIFY:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RESTORED_NOTIFY_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Call failure notification, same field-count rule.
                    case StructCommon.FU_CALL_FAIL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_CALL_FAIL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Data link error notification, same field-count rule.
                    case StructCommon.FU_DATALINK_ERROR:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DATALINK_ERROR_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Device restart notification, same field-count rule.
                    case StructCommon.FU_DEVICE_RESTART:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_DEVICE_RESTART_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // SD error notification, same field-count rule.
                    case StructCommon.FU_SD_ERROR:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_SD_ERROR_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_SD_ERROR_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_SD_ERROR_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Recording full notification, same field-count rule.
                    case StructCommon.FU_REC_FULL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_REC_FULL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_REC_FULL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_FULL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Line supervision normal notification, same field-count rule.
                    case StructCommon.FU_LINE_SUPERVISION_NORMAL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_NORMAL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Line supervision abnormal notification, same field-count rule.
                    case StructCommon.FU_LINE_SUPERVISION_ABNORMAL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LINE_SUPERVISION_ABNORMAL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Trouble supervision normal notification, same field-count rule.
                    case StructCommon.FU_TROUBLE_SUPERVISION_NORMAL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Trouble supervision abnormal notification, same field-count rule.
                    case StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    // Periodic log send notification, same field-count rule.
                    case StructCommon.FU_PERIODIC_SEND_LOG:
                        {
                            strDeviceCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strDevNameKey = MainDataList.DeviceTypes[strDeviceCode].KeyName;

                            if (strDevNameKey == "IX-SOFT")
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_4);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_5);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_6);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_7);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_8);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_9);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_10);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_SUBJECT);
                            }
                            else
                            {
                                strKeyName = TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_1);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_2);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_3);
                                strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_PERIODIC_SEND_LOG_SUBJECT);
                            }
                            TDataListWrite(ref TDataList, strKey, strKeyName);

                            ret = true;
                        }
                        break;

                    //送信間隔 1
                    case StructCommon.FU_DST_EMAIL_ADDR_1_SEND_TIME:
                        //HH
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR);
                        //:
                        strKeyName += ":" + TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE);

                        // Send time 1 is hour and minute joined with a colon rather than &&&.
                        // Example: hour 08 and minute 30 give 08:30, and two empty values give a
                        // lone colon.
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;
                    //送信間隔 2
                    case StructCommon.FU_DST_EMAIL_ADDR_2_SEND_TIME:
                        //HH
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR);
                        //:
                        strKeyName += ":" + TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE);

                        // Send time 2, same hour:minute form from its own keys.
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;
                    //送信間隔 3
                    case StructCommon.FU_DST_EMAIL_ADDR_3_SEND_TIME:
                        //HH
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR);
                        //:
                        strKeyName += ":" + TDataListRead(TDataList, StructCommon.FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE);

                        // Send time 3, same hour:minute form from its own keys.
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    //送信間隔 4
                    //送信間隔 5
                    //送信間隔 6
                    //送信間隔 7
                    //送信間隔 8
                    //送信間隔 9
                    //送信間隔 10
                    case StructCommon.FU_DST_EMAIL_ADDR_4_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_5_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_6_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_7_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_8_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_9_SEND_TIME:
                    case StructCommon.FU_DST_EMAIL_ADDR_10_SEND_TIME:
                        // Send times 4 to 10 share one case. The fifth field of strKey, split on
                        // underscores, is parsed as the address number. Example: for a key
                        // FU_DST_EMAIL_ADDR_7_SEND_TIME that field is 7, so the keys built below
                        // are FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR and _MINUTE. A non-numeric field
                        // makes int.Parse throw.
                        int iIndex = int.Parse(strKey.Split('_')[4]);
                        string strHour = "FU_DST_EMAIL_ADDR_" + iIndex + "_SEND_TIME_HOUR";
                        string strMinute = "FU_DST_EMAIL_ADDR_" + iIndex + "_SEND_TIME_MINUTE";
                        //HH
                        strKeyName = TDataListRead(TDataList, strHour);
                        //:
                        strKeyName += ":" + TDataListRead(TDataList, strMinute);

                        // The composed time is stored under the original key, not under the built
                        // ones.
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    case StructCommon.FU_SIF_CALL_START:
                        // SIF拡張送信選択_呼出開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_START_01);
                        // SIF extended send selections collect sixteen slot values. Slot 1 comes
                        // from the _01 constant, and the loop below adds the rest.
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        // The loop starts at 1 because slot 1 is already read. Passes i = 1 to 15
                        // swap slot numbers 2 to 16 into the constant, giving sixteen fields and
                        // fifteen separators. Empty slots are included, so each position always
                        // matches its slot number.
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        // The joined sixteen-field value is stored under the key and written by
                        // the tail.
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Talk start selection, sixteen slots joined the same way as call start.
                    case StructCommon.FU_SIF_TALK_START:
                        // SIF拡張送信選択_通話開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TALK_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TALK_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Unlock operation selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_UNLOCK_OPERATION:
                        // SIF拡張送信選択_解除操作
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_UNLOCK_OPERATION_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_UNLOCK_OPERATION_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Talk end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TALK_END:
                        // SIF拡張送信選択_通話終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TALK_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TALK_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // Contact change selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CONTACT_CHANGE:
                        // SIF拡張送信選択_制御連動切替
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CONTACT_CHANGE_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CONTACT_CHANGE_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // Data link error selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_DATALINK_ERROR:
                        // SIF拡張送信選択_内線連携エラー発生
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_DATALINK_ERROR_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_DATALINK_ERROR_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Paging send start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PAGING_SEND_START:
                        // SIF拡張送信選択_放送送信開始指令
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PAGING_SEND_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PAGING_SEND_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Paging send end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PAGING_SEND_END:
                        // SIF拡張送信選択_放送送信終了指令
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PAGING_SEND_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PAGING_SEND_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // Transfer start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TRANSFER_START:
                        // SIF拡張送信選択_転送開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TRANSFER_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TRANSFER_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Transfer end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TRANSFER_END:
                        // SIF拡張送信選択_転送終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TRANSFER_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TRANSFER_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Periodic send selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PERIODIC_SEND:
                        // SIF拡張送信選択_定時報送信完了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PERIODIC_SEND_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PERIODIC_SEND_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Initialization selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_INITIALIZATION:
                        // SIF拡張送信選択_起動指令
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_INITIALIZATION_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_INITIALIZATION_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Call end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_END:
                        // SIF拡張送信選択_呼出終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;
                        break;

                    // Call receive start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_RECEIVE_START:
                        // SIF拡張送信選択_呼出受信開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_RECEIVE_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_RECEIVE_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;
                        break;

                    // Call receive end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_RECEIVE_END:
                        // SIF拡張送信選択_呼出受信終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_RECEIVE_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_RECEIVE_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Call recovery selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_RECOVERY:
                        // SIF拡張送信選択_呼出復帰
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_RECOVERY_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_RECOVERY_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Call change selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_CHANGE:
                        // SIF拡張送信選択_呼出切替
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_CHANGE_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_CHANGE_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Call fail selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_CALL_FAIL:
                        // SIF拡張送信選択_呼出不達
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_CALL_FAIL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_CALL_FAIL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Receive transfer selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_RECEIVE_TRANSFER:
                        // SIF拡張送信選択_受信中に転送
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_RECEIVE_TRANSFER_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_RECEIVE_TRANSFER_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Reserve receive start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_RESERVE_RECEIVE_START:
                        // SIF拡張送信選択_予約受信開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_RESERVE_RECEIVE_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_RESERVE_RECEIVE_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;
                        break;

                    // Reserve receive end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_RESERVE_RECEIVE_END:
                        // SIF拡張送信選択_予約受信終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_RESERVE_RECEIVE_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_RESERVE_RECEIVE_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // Paging receive start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PAGING_RECEIVE_START:
                        // SIF拡張送信選択_放送受信開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PAGING_RECEIVE_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PAGING_RECEIVE_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Paging receive end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PAGING_RECEIVE_END:
                        // SIF拡張送信選択_放送受信終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PAGING_RECEIVE_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PAGING_RECEIVE_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Paging fail selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PAGING_FAIL:
                        // SIF拡張送信選択_放送不達
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PAGING_FAIL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PAGING_FAIL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Monitoring start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_MONITORING_START:
                        // SIF拡張送信選択_監視送信開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_MONITORING_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_MONITORING_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;
                        break;

                    // Monitoring end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_MONITORING_END:
                        // SIF拡張送信選択_監視送信終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_MONITORING_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_MONITORING_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Monitoring fail selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_MONITORING_FAIL:
                        // SIF拡張送信選択_監視不達
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_MONITORING_FAIL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_MONITORING_FAIL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Monitoring receive start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_MONITORING_RECEIVE_START:
                        // SIF拡張送信選択_監視受信開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_MONITORING_RECEIVE_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_MONITORING_RECEIVE_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Monitoring receive end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_MONITORING_RECEIVE_END:
                        // SIF拡張送信選択_監視受信終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_MONITORING_RECEIVE_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_MONITORING_RECEIVE_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Reply operation selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_REPLY_OPERATION:
                        // SIF拡張送信選択_返答操作
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_REPLY_OPERATION_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_REPLY_OPERATION_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Privacy start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PRIVACY_START:
                        // SIF拡張送信選択_プライバシー開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PRIVACY_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PRIVACY_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Privacy end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_PRIVACY_END:
                        // SIF拡張送信選択_プライバシー終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_PRIVACY_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_PRIVACY_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Ten-key input selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TENKEY_INPUT:
                        // SIF拡張送信選択_テンキー入力
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TENKEY_INPUT_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TENKEY_INPUT_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Reduction button operation selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_REDUCTION_BTN_OPERATION:
                        // SIF拡張送信選択_減音ボタン操作
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_REDUCTION_BTN_OPERATION_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_REDUCTION_BTN_OPERATION_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Recording start selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_REC_START:
                        // SIF拡張送信選択_録画開始
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_REC_START_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_REC_START_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Recording end selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_REC_END:
                        // SIF拡張送信選択_録画終了
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_REC_END_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_REC_END_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Recording full selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_REC_FULL:
                        // SIF拡張送信選択_録画残時間不足
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_REC_FULL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_REC_FULL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Line supervision normal selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_LINE_SUPERVISION_NORMAL:
                        // SIF拡張送信選択_回線監視正常
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_LINE_SUPERVISION_NORMAL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_LINE_SUPERVISION_NORMAL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Line supervision abnormal selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_LINE_SUPERVISION_ABNORMAL:
                        // SIF拡張送信選択_回線監視異常
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_LINE_SUPERVISION_ABNORMAL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_LINE_SUPERVISION_ABNORMAL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Trouble supervision normal selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TROUBLE_SUPERVISION_NORMAL:
                        // SIF拡張送信選択_故障監視正常
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TROUBLE_SUPERVISION_NORMAL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TROUBLE_SUPERVISION_NORMAL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // Trouble supervision abnormal selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_TROUBLE_SUPERVISION_ABNORMAL:
                        // SIF拡張送信選択_故障監視異常
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_TROUBLE_SUPERVISION_ABNORMAL_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_TROUBLE_SUPERVISION_ABNORMAL_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // SD error selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_SD_ERROR:
                        // SIF拡張送信選択_SDカードエラー
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_SD_ERROR_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_SD_ERROR_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // SIP register error selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_SIP_REGISTER_ERROR:
                        // SIF拡張送信選択_SIP登録エラー
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_SIP_REGISTER_ERROR_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_SIP_REGISTER_ERROR_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // IP camera event selection, same sixteen-slot join.
                    case StructCommon.FU_SIF_IPCAMERA_EVENT:
                        // SIF拡張送信選択_IPカメライベント受信
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_SIF_IPCAMERA_EVENT_01);
                        strFU_SIF_CALL_No = ZeroFillFormat(1, 2);
                        for (i = 1; i < 16; i++)
                        {
                            strFU_SIF_CALL = StructCommon.FU_SIF_IPCAMERA_EVENT_01.Replace(strFU_SIF_CALL_No, ZeroFillFormat(i + 1, 2));
                            strKeyName += "&&&" + TDataListRead(TDataList, strFU_SIF_CALL);
                        }
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    // The interval is read from its own key, then adjusted according to the unit
                    // key.
                    case StructCommon.FU_SIF_PERIOD_SEND_INTERVAL:
                        //日単位値
                        strKeyName = TDataListRead(TDataList, strKey);

                        //旧ビルドの場合
                        strDb = TDataListRead(TDataList, StructCommon.FU_SIF_PERIOD_SEND_INTERVAL_UNIT);
                        // The value is adjusted only when the unit key holds "1". Example: a
                        // parsed value under 10000 gets 10000 added, so 30 becomes 10030, while
                        // 10030 or more is left as it is. Any other unit writes the stored text
                        // unchanged.
                        if (strDb.Equals("1"))
                        {
                            if (TryParseInt32(strKeyName) < 10000)
                            {
                                strKeyName = TryParseString((TryParseInt32(strKeyName) + 10000));
                            }
                        }
                        // The possibly adjusted interval replaces the stored value, and the tail
                        // writes it to both lists.
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    // Seven trigger flags in fixed order: call receive, calling, monitor, call
                    // send, talking, monitored, schedule.
                    case StructCommon.FU_REC_SUPERVISION_TRIGGER:
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_CALLING);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_MONITOR);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_CALLSEND);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_TALKING);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_MONITORED);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_REC_SUPERVISION_TRIGGER_SCHED);

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    // Location message during talk: number&&&custom.
                    case StructCommon.FU_LOCATION_MESSAGE_TALK:
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_LOCATION_MESSAGE_TALK_NO);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_LOCATION_MESSAGE_TALK_CUSTOM);

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;

                    //拠点名
                    case StructCommon.FU_RECEIPT_COMPANYNAME_SPACE:

                        // Company name block: text, font size, weight and color, four fields.
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_RECEIPT_COMPANYNAME_SPACE_TEXT);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_COMPANYNAME_SPACE_FONT_SIZE);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR);

                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;
                    //挨拶文
                    case StructCommon.FU_RECEIPT_GREETING_SPACE:

                        strKeyName = TDataListRead(TDataList, StructCommon.FU_RECEIPT_GREETING_SPACE_TEXT);

                        // Only the greeting text passes through ConvertNewlineCode, before the
                        // font fields are appended, so those fields are not touched by it.
                        strKeyName = ConvertNewlineCode(strKeyName);

                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_GREETING_SPACE_FONT_SIZE);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_GREETING_SPACE_FONT_COLOR);

                        // The greeting value has the same four-field layout as the company name
                        // block.
                        TDataListWrite(ref TDataList, strKey, strKeyName);

                        ret = true;

                        break;

                    //背景1
                    case StructCommon.FU_RECEIPT_IMAGE1:
                        // A value this writer stored before is "name&&&flag"; only the name is a path.
                        strKeyName = GetArrayItem(SubStringData(TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE1)), 0);

                        // A stored value is copied only when it names an existing file, with
                        // CopySettingFile given the terminal's BI_NODE_NO. The rename step below
                        // runs either way.
                        if (File.Exists(strKeyName))
                        {
                            //xmlに保存するifmファイル
                            CopySettingFile(TBDataListRead(TBDataList, "BI_NODE_NO"), strKeyName);
                        }

                        // Only the file name part is kept. It goes to
                        // RenameProhibitCharacterFileName together with its path under the Setting
                        // folder for strTerNum, the pattern of characters to reject, the
                        // receiptImageFileNameDic shared by the three images, ByteSize and 63. The
                        // out parameter replaces copyFileName.
                        string copyFileName = Path.GetFileName(strKeyName);

                        //禁則文字の処理
                        FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(g_LoadSystemDirectry + "\\Setting", strTerNum, copyFileName),
                                                                                            "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']",
                                                                                            receiptImageFileNameDic,
                                                                                            FileNameContainProhibitedCharacters.FileNameCheckType.ByteSize,
                                                                                            63,
                                                                                            out copyFileName);

                        // The hidden flag is appended only when a path was stored and the name has
                        // no "&&&" yet. A name that already contains "&&&" is written as it is.
                        // For example, bg.png with DELFLG 1 gives bg.png&&&1, and any other DELFLG
                        // value gives bg.png&&&2 (the picker's and the image upload's values).
                        if (!String.IsNullOrEmpty(strKeyName) && !copyFileName.Contains("&&&"))
                        {
                            //非表示フラグ
                            if (TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE1_DELFLG).Equals("1"))
                            {
                                copyFileName = copyFileName + "&&&" + "1";
                            }
                            else
                            {
                                copyFileName = copyFileName + "&&&" + "2";
                            }
                        }

                        // The name with its flag is what the tail writes to both lists.
                        TDataListWrite(ref TDataList, strKey, copyFileName);

                        ret = true;

                        break;
                    //背景2
                    case StructCommon.FU_RECEIPT_IMAGE2:
                        // Background 2 repeats background 1 with the IMAGE2 keys. It takes only
                        // the first '&&&' field of the stored value as the path.
                        strKeyName = GetArrayItem(SubStringData(TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE2)), 0);

                        // Copying again depends on the path naming an existing file at this
                        // moment.
                        if (File.Exists(strKeyName))
                        {
                            //xmlに保存するifmファイル
                            CopySettingFile(TBDataListRead(TBDataList, "BI_NODE_NO"), strKeyName);
                        }

                        // copyFileName is declared in the background 1 section. Switch sections
                        // share one scope in C#, so it is reused here and assigned before use.
                        copyFileName = Path.GetFileName(strKeyName);

                        //禁則文字の処理
                        FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(g_LoadSystemDirectry + "\\Setting", strTerNum, copyFileName),
                                                                                            "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']",
                                                                                            receiptImageFileNameDic,
                                                                                            FileNameContainProhibitedCharacters.FileNameCheckType.ByteSize,
                                                                                            63,
                                                                                            out copyFileName);

                        // The flag rule is the same as for background 1: "&&&1" or "&&&2" is
                        // appended only when a path was stored and the name has no "&&&".
                        if (!String.IsNullOrEmpty(strKeyName) && !copyFileName.Contains("&&&"))
                        {
                            //非表示フラグ
                            if (TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE2_DELFLG).Equals("1"))
                            {
                                copyFileName = copyFileName + "&&&" + "1";
                            }
                            else
                            {
                                copyFileName = copyFileName + "&&&" + "2";
                            }
                        }

                        // The flagged name is stored under the IMAGE2 key for the tail.
                        TDataListWrite(ref TDataList, strKey, copyFileName);

                        ret = true;

                        break;
                    //背景3
                    case StructCommon.FU_RECEIPT_IMAGE_SPACE:
                        // Background space image, same steps with the IMAGE_SPACE keys and its own
                        // hidden flag.
                        strKeyName = GetArrayItem(SubStringData(TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE_SPACE)), 0);

                        if (File.Exists(strKeyName))
                        {
                            //xmlに保存するifmファイル
                            CopySettingFile(TBDataListRead(TBDataList, "BI_NODE_NO"), strKeyName);
                        }

                        copyFileName = Path.GetFileName(strKeyName);

                        //禁則文字の処理
                        FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(g_LoadSystemDirectry + "\\Setting", strTerNum, copyFileName),
                                                                                            "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']",
                                                                                            receiptImageFileNameDic,
                                                                                            FileNameContainProhibitedCharacters.FileNameCheckType.ByteSize,
                                                                                            63,
                                                                                            out copyFileName);

                        // The flag rule is the same as for background 1: "&&&1" or "&&&2" is
                        // appended only when a path was stored and the name has no "&&&".
                        if (!String.IsNullOrEmpty(strKeyName) && !copyFileName.Contains("&&&"))
                        {
                            //非表示フラグ
                            if (TDataListRead(TDataList, StructCommon.FU_RECEIPT_IMAGE_SPACE_DELFLG).Equals("1"))
                            {
                                copyFileName = copyFileName + "&&&" + "1";
                            }
                            else
                            {
                                copyFileName = copyFileName + "&&&" + "2";
                            }
                        }

                        // The flagged name is stored under the IMAGE_SPACE key for the tail.
                        TDataListWrite(ref TDataList, strKey, copyFileName);
                        ret = true;
                        break;

                    // Four button function values, in order 1 to 4.
                    case StructCommon.FU_RECEIPT_BUTTON_FUNC:
                        strKeyName = TDataListRead(TDataList, StructCommon.FU_RECEIPT_BUTTON_FUNC1);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_BUTTON_FUNC2);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_BUTTON_FUNC3);
                        strKeyName += "&&&" + TDataListRead(TDataList, StructCommon.FU_RECEIPT_BUTTON_FUNC4);

                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        ret = true;
                        break;
                    // Toilet connection writes its own lines and returns, like the toilet notices.
                    case StructCommon.FU_TOILET_CONNECTED:

                        // The channel leads both lines. The file line carries
                        // channel&&&IPv4&&&IPv6, and the DB line carries the channel followed by
                        // DBGetTable's result for the TERM value.
                        strDb = TDataListRead(TDataList, StructCommon.FU_TOILET_CONNECTED_CHANNEL);

                        strKeyName = strDb;
                        strDeviceNameIPv4 = TDataListRead(TDataList, StructCommon.FU_TOILET_CONNECTED_IPV4);
                        strDeviceNameIPv6 = TDataListRead(TDataList, StructCommon.FU_TOILET_CONNECTED_IPV6);
                        strKeyName += "&&&" + strDeviceNameIPv4;
                        strKeyName += "&&&" + strDeviceNameIPv6;

                        IsNullOrEmptyChk(ref strKeyName);

                        // The joined value is also stored in TDataList under the key, so later
                        // reads of the key see the composed form.
                        TDataListWrite(ref TDataList, strKey, strKeyName);
                        aryWrite.Add(CreateFileFormatLine(strKey, strKeyName));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDb + "&&&" + DBGetTable(SqlConn, TDataListRead(TDataList, StructCommon.FU_TOILET_CONNECTED_TERM))));

                        ret = true;
                        // Early return, so the tail does not add a second line pair.
                        return ret;
                }

                #endregion

                // Shared tail. The value just stored under strKey, or the stored value for
                // pass-through keys, goes unchanged to both lists.
                if (ret)
                {
                    strData = TDataListRead(TDataList, strKey);
                    aryWrite.Add(CreateFileFormatLine(strKey, strData));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strData));
                }
            }
            catch (Exception ex)
            {
                // The log line carries the method name and the exception text. The bare throw
                // keeps the original stack trace.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // Reached for handled and unhandled single-value keys; list keys and the cases that
            // write their own lines have already returned.
            return ret;
        }

        #endregion
    }
}
