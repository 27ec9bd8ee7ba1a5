/*
 * Static helpers on the shared SSCommon class that check and rewrite terminal settings held in
 * MainDataList and in TerminalDataList objects passed by ref. They clear call settings that depend
 * on a missing primary SIP address, check for duplicate or overlapping addresses, and auto-fill
 * IPv4 and IPv6 addresses. ChangeStringv6 expands IPv6 text into eight four-digit groups, the form
 * FindNextIPv6 and ChangeV6AllZero work on. CreateMaxIP computes the per-octet limits that
 * FindNextIPv4 carries against. Camera number deletion loads each interphone terminal from SQLite,
 * strips the numbers with DeleteNwCameraNoSingle, then saves only the nodes that routine marked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SQLite;

using SupportTool.ConfigFiles;
using SupportTool.Sql;

// 20140828 Ver.4.1.2.001 Upd Start
namespace SupportTool.Commons
// 20140828 Ver.4.1.2.001 Upd End
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Returns true as soon as any terminal in MainDataList.TerminalBaseList has a non-empty
        /// BI_ASSOCIATION_KEY, and false when none has one or the list is empty.
        /// </summary>
        public static bool IsAssociationData()
        {
            bool flg = false;
            try
            {
                // The keys are copied to an array first, so the loop walks a fixed snapshot of the
                // terminal numbers.
                string[] arrKeyBase = MainDataList.TerminalBaseList.Keys.ToArray(); // ver.3.5.0.14
                string strAssocData = string.Empty;
                for (int i = 0; i < arrKeyBase.Length; i++)
                {
                    strAssocData = TBDataListRead(MainDataList.TerminalBaseList[arrKeyBase[i]], "BI_ASSOCIATION_KEY");

                    // The first non-empty value is enough to decide the result, so the loop stops
                    // there without reading the remaining terminals.
                    if (!string.IsNullOrEmpty(strAssocData))
                    {
                        strAssocData = string.Empty;
                        flg = true; break;
                    }
                }
            }
            catch
            {
                throw;
            }
            return flg;
        }

        /// <summary>
        /// Reports whether strMac occurs in arrAssData, ignoring case, and stops at the first
        /// match; an empty list gives false.
        /// </summary>
        public static bool IsAssociationData(string strMac, List<string> arrAssData)
        {
            bool flg = false;

            try
            {
                string strAssocMac = string.Empty;
                for (int i = 0; i < arrAssData.Count; i++)
                {
                    strAssocMac = arrAssData[i];
                    // Both sides are upper-cased before comparing, so "aa:bb" matches "AA:BB"; a
                    // null strMac or a null list entry reaching this line throws
                    // NullReferenceException, which the catch rethrows.
                    if (strAssocMac.ToUpper().Equals(strMac.ToUpper()))
                    {
                        flg = true;
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }

            return flg;
        }

        /// <summary>プライマリSIPサーバーアドレスが未設定の場合、アドレス帳・連絡先の呼出設定をクリアする</summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="strTermNo">端末：番号</param>
        /// <param name="rTDataList">読み出した設定ファイル情報を保持しているクラス</param>
        /// <param name="dicsSIP">端末番号ごとのSIPアドレス情報</param>
        /// <param name="strDeviceTypeName">機種名</param>
        /// <returns>データが変更されたかどうか</returns>
        public static bool ChangeSipPrimaryIPAddress(SQLiteConnection SqlConn, string strTermNo, ref TerminalDataList rTDataList, Dictionary<string, string> dicsSIP, string strDeviceTypeName)
        {
            bool blnChanged = false;

            // Collects the address-book numbers removed below, so they can be unregistered
            // together in one call afterwards.
            List<string> listDeleteNo = new List<string>();
            try
            {
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START strTermNo=[" + strTermNo + "]");

                // Only the exact value "IPv4" selects the IPv4 key; any other Transmission value
                // is handled as IPv6.
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    // With no primary SIP address for the active protocol, every number that is
                    // also a key of MainDataList.IPTerminalList is removed from this terminal's
                    // address book.
                    if (string.IsNullOrEmpty(TDataListRead(rTDataList, "NE_IPV4_PRIMARY_SIP_ADDR")))
                    {
                        foreach (string strNo in MainDataList.IPTerminalList.Keys)
                        {
                            if (rTDataList.AddressBook.ContainsKey(strNo))
                            {
                                rTDataList.AddressBook.Remove(strNo);
                                listDeleteNo.Add(strNo);
                            }
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(TDataListRead(rTDataList, "NE_IPV6_PRIMARY_SIP_ADDR")))
                    {
                        foreach (string strNo in MainDataList.IPTerminalList.Keys)
                        {
                            if (rTDataList.AddressBook.ContainsKey(strNo))
                            {
                                rTDataList.AddressBook.Remove(strNo);
                                listDeleteNo.Add(strNo);
                            }
                        }
                    }
                }
                // UnregistTerminal runs only when at least one number was actually removed, and
                // that removal alone already counts as a change.
                if (0 < listDeleteNo.Count)
                {
                    UnregistTerminal(SqlConn, ref rTDataList, strTermNo, listDeleteNo);

                    blnChanged = true;
                }

                List<string> listReverseData;
                string strIPvAdd;
                string strIPv6Add;
                // Second pass: for every other terminal's SIP entry, clear the call flag in each
                // address book or contact list whose entry still points at a terminal that lacks
                // an address for the active protocol.
                foreach (string strBaseNo in dicsSIP.Keys)
                {
                    // The terminal being edited never appears in its own lists, so its own SIP
                    // entry is skipped.
                    if (strBaseNo == strTermNo)
                    {
                        continue;
                    }

                    // SubStringData must give at least two items here: item 0 is read as the IPv4
                    // address and item 1 as the IPv6 address; fewer items throw on the index.
                    listReverseData = SubStringData(dicsSIP[strBaseNo]);
                    strIPvAdd = listReverseData[0];
                    strIPv6Add = listReverseData[1];

                    // The address book is only touched for new IX interphone models, and only when
                    // the entry's column 1 holds "1"; the ContainsKey check matters because the
                    // first pass may have removed the key.
                    if (Device.IsNewIXInterphone(strDeviceTypeName) && rTDataList.AddressBook.ContainsKey(strBaseNo) && rTDataList.AddressBook[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                // Column 1 is blanked rather than the entry removed, so the rest
                                // of the entry stays in place.
                                rTDataList.AddressBook[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.AddressBook[strBaseNo][1] = string.Empty;
                            }
                        }

                        // blnChanged is set whenever column 1 was "1", whether or not the address
                        // was empty and the flag cleared.
                        blnChanged = true;
                    }

                    // Contact groups 1 to 10 and the call-door list below follow the same rule as
                    // the address book, but for every device type, not only new IX models.
                    if (rTDataList.DpContactGroup1.ContainsKey(strBaseNo) && rTDataList.DpContactGroup1[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup1[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup1[strBaseNo][1] = string.Empty;
                            }
                        }

                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup2.ContainsKey(strBaseNo) && rTDataList.DpContactGroup2[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup2[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup2[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup3.ContainsKey(strBaseNo) && rTDataList.DpContactGroup3[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup3[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup3[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup4.ContainsKey(strBaseNo) && rTDataList.DpContactGroup4[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup4[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup4[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup5.ContainsKey(strBaseNo) && rTDataList.DpContactGroup5[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup5[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup5[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup6.ContainsKey(strBaseNo) && rTDataList.DpContactGroup6[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup6[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup6[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup7.ContainsKey(strBaseNo) && rTDataList.DpContactGroup7[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup7[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup7[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup8.ContainsKey(strBaseNo) && rTDataList.DpContactGroup8[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup8[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup8[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup9.ContainsKey(strBaseNo) && rTDataList.DpContactGroup9[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup9[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup9[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    if (rTDataList.DpContactGroup10.ContainsKey(strBaseNo) && rTDataList.DpContactGroup10[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.DpContactGroup10[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.DpContactGroup10[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }

                    // ContactCallDoor is the last list checked for each SIP entry and uses the
                    // same column-1 flag and address test.
                    if (rTDataList.ContactCallDoor.ContainsKey(strBaseNo) && rTDataList.ContactCallDoor[strBaseNo][1] == "1")
                    {
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            if (string.IsNullOrEmpty(strIPvAdd))
                            {
                                rTDataList.ContactCallDoor[strBaseNo][1] = string.Empty;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(strIPv6Add))
                            {
                                rTDataList.ContactCallDoor[strBaseNo][1] = string.Empty;
                            }
                        }
                        blnChanged = true;
                    }
                }

                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   strTermNo=[" + strTermNo + "]");
            }
            catch (Exception Exp)
            {
                // The exception is logged with the method name and rethrown, so the caller sees
                // the failure and any edits already made to rTDataList stay.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }

            return blnChanged;
        }
        #region キーチェック(共通)

        /// <summary>
        /// 動作チェック：IPv6対象値存在チェック
        /// 機能説明：端末と監視を除く基本設定テーブルに対して、IPv6アドレスの存在チェックを行う。
        /// </summary>
        /// <param name="tstrIP">対象IP</param>
        /// <param name="arrIP">チェック対象IP</param>
        public static Boolean IsOverlapIPv6(string[] tstrIP, ArrayList arrIP)
        {
            Boolean blnFlg = false;
            try
            {
                // blnChkData starts true and carries over between entries, so an empty tstrIP
                // matches the first entry of a non-empty arrIP.
                bool blnChkData = true;
                string[] strChkIP = tstrIP;

                for (int i = 0; i < arrIP.Count; i++)
                {
                    // Each arrIP element must be a string array at least as long as tstrIP; a
                    // shorter one throws IndexOutOfRangeException on the comparison.
                    string[] stCellIP = (String[])arrIP[i];

                    // Compares position by position ignoring case, stopping at the first
                    // difference; for example {"FE80","0000"} against {"fe80","0000"} matches.
                    for (int j = 0; j < tstrIP.Length; j++)
                    {
                        // --- 比較----------
                        if (!(strChkIP[j].ToLower().Equals(stCellIP[j].ToLower())))
                        {
                            blnChkData = false;
                            break;
                        }
                        else
                        {
                            blnChkData = true;
                        }
                    }

                    // --- 存在時-----------
                    if (blnChkData)
                    {
                        // One fully matching entry is enough, so the search ends there and returns
                        // true.
                        blnFlg = true;
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }

            return blnFlg;
        }

        /// <summary>
        /// 動作チェック：IPv4対象値存在チェック
        /// 機能説明：端末と監視を除く基本設定テーブルに対して、IPv4アドレスの存在チェックを行う。
        /// </summary>
        /// <param name="tstrIP">対象IP</param>
        /// <param name="arrIP">チェック対象IP</param>
        public static Boolean IsOverlapIPv4(string tstrIP, List<string> arrIP)
        {
            Boolean blnFlg = false;
            try
            {
                // List.Contains uses ordinary string equality, so this match is exact and
                // case-sensitive, unlike the IPv6 check above.
                if (arrIP.Contains(tstrIP))
                {
                    blnFlg = true;
                }
            }
            catch
            {
                throw;
            }

            return blnFlg;
        }

        /// <summary>
        /// 機能説明：重複チェック
        /// 引　　数：strCell:チェック値、listData:重複データチェック用配列 
        /// 戻 り 値：Boolean
        /// </summary>
        public static Boolean IsDuplicateChk(string strValue, ref List<string> ListData)
        {
            bool flgBool = false;

            try
            {
                // Null or empty values are never reported as duplicates and are never added to the
                // list.
                if (!String.IsNullOrEmpty(strValue))
                {
                    // Because ListData is kept between calls, values "A", "B", "A" return false,
                    // false, true in turn.
                    if (ListData.Contains(strValue))
                    {
                        flgBool = true;
                    }
                    else
                    {
                        // A value seen for the first time is recorded so a later call with the
                        // same value reports it as a duplicate.
                        ListData.Add(strValue);
                    }
                }
            }
            catch (Exception tExp)
            {
                // Errors are shown through MessageError instead of being thrown, and the method
                // then returns false.
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, tExp);
            }

            return flgBool;
        }

        #endregion End キーチェック(共通)
        #region IPアドレス自動生成

        /// <summary>
        /// オートフィル値最大値算出メソッド
        /// 機能説明：オートフィルの入力値の最大値を算出する。
        /// </summary>
        public static Boolean CreateMaxIP(int[] iSetData, int[] iSubNets, ref int[] iMax)
        {
            bool flg = true;

            try
            {
                // For each octet, derives the highest value in the subnet block holding iSetData;
                // iSetData and iSubNets must be at least as long as iMax.
                for (int i = 0; i < iMax.Length; i++)
                {
                    int DecimalUnit = 0;    // N進数
                    int DeciUnit = 0;       // N進数

                    // A mask octet of 255 fixes that octet, so its maximum is the value already
                    // entered.
                    if (iSubNets[i] == 255)
                    {
                        iMax[i] = iSetData[i];
                    }

                    else if (iSubNets[i] == 0)
                    {
                        // A mask octet of 0 leaves the whole octet free, so its maximum is 255.
                        iMax[i] = 255;
                    }

                    else
                    {
                        // DecimalUnit is the block size and DeciUnit starts at the last value of
                        // the first block; with mask 192 the blocks are 64 wide and the first ends
                        // at 63.
                        DecimalUnit = 256 - iSubNets[i];
                        DeciUnit = 255 - iSubNets[i];

                        // Steps block by block until reaching the block that contains the entered
                        // value; mask 192 with value 130 goes 63, 127, 191, so the maximum is 191.
                        while (DeciUnit < iSetData[i])
                        {
                            DeciUnit += DecimalUnit;
                        }

                        // 最大値設定
                        iMax[i] = DeciUnit;
                    }
                }
            }
            catch (Exception tExp)
            {
                // Any exception is logged and reported only through the false return value; iMax
                // may already hold results for earlier octets.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + tExp);

                flg = false;
            }

            return flg;
        }

        /// <summary>
        /// IPv4アップ処理
        /// 機能説明：IPv4アドレスの最終値の算出を算出し、アドレスを繰り上げます。
        /// 例：192.168.31.255→192.168.32.1
        /// </summary>
        public static Boolean FindNextIPv4(int[] iMax, ref int[] iSetData, string strFunct)
        {
            // アップ処理
            try
            {
                // Only the exact text "IPAddressAutoAllocation" selects the host-address rules;
                // any other value uses the multicast limits from SSConst.VALUE_IMAX_MCASTADDRESS.
                if (strFunct.Equals("IPAddressAutoAllocation"))
                {
                    // This method never adds to octet 3 itself; it only carries once octet 3 has
                    // reached iMax[3] or the SSConst limit, whichever is hit first.
                    if (iSetData[3] >= iMax[3] || iSetData[3] >= (SSConst.VALUE_IMAX_IPADDRESS[3]))
                    {
                        iSetData[3] = 1;
                        iSetData[2]++;

                        if (iSetData[2] > iMax[2] || iSetData[2] > (SSConst.VALUE_IMAX_IPADDRESS[2]))
                        {
                            iSetData[2] = 0;
                            iSetData[1]++;

                            if (iSetData[1] > iMax[1] || iSetData[1] > (SSConst.VALUE_IMAX_IPADDRESS[1]))
                            {
                                iSetData[1] = 0;
                                iSetData[0]++;

                                // Overflow past the first octet means no address is left; false is
                                // returned and iSetData is left with the incremented first octet.
                                if (iSetData[0] > iMax[0] || iSetData[0] > (SSConst.VALUE_IMAX_IPADDRESS[0]))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The multicast branch uses a strict greater-than test, so octet 3 may equal
                    // its limit, and carried octets restart at 0 instead of 1.
                    if (iSetData[3] > iMax[3] || iSetData[3] > (SSConst.VALUE_IMAX_MCASTADDRESS[3]))
                    {
                        iSetData[3] = 0;
                        iSetData[2]++;

                        if (iSetData[2] > iMax[2] || iSetData[2] > (SSConst.VALUE_IMAX_MCASTADDRESS[2]))
                        {
                            iSetData[2] = 0;
                            iSetData[1]++;

                            if (iSetData[1] > iMax[1] || iSetData[1] > (SSConst.VALUE_IMAX_MCASTADDRESS[1]))
                            {
                                iSetData[1] = 0;
                                iSetData[0]++;

                                if (iSetData[0] > iMax[0] || iSetData[0] > (SSConst.VALUE_IMAX_MCASTADDRESS[0]))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            // True means iSetData now holds a usable next position after any carry.
            return true;
        }

        /// <summary>
        /// MAX外存在チェック
        /// 機能説明：MAX外存在チェックを行う
        /// </summary>
        public static Boolean IsMaxIPv4(int[] intIPaddress, string strFunct)
        {
            Boolean flgBool = true;

            try
            {
                // Only the first octet is tested: host allocation accepts 1 to 223, so 10 passes
                // and 0 or 230 fail.
                if (strFunct.Equals("IPAddressAutoAllocation"))
                {
                    if (TryParseInt32(intIPaddress[0]) < 1)
                    {
                        flgBool = false;
                    }
                    else if (TryParseInt32(intIPaddress[0]) > 223)
                    {
                        flgBool = false;
                    }
                }
                else
                {
                    // Every other mode accepts only 224 to 239, so 230 passes here while 10 fails.
                    if (TryParseInt32(intIPaddress[0]) < 224)
                    {
                        flgBool = false;
                    }
                    else if (TryParseInt32(intIPaddress[0]) > 239)
                    {
                        flgBool = false;
                    }
                }
            }
            catch
            {
                throw;
            }

            return flgBool;
        }

        /// <summary>
        /// IPv4整形処理
        /// 機能説明：入力されたIPv4アドレスの各値を"."で連結し、戻り値として格納します。
        /// 例：{"192","168","34","1"} → Return "192.168.34.1"
        /// </summary>
        public static string PlasticIPAddress(string[] tstrData)
        {
            string strRetAdd = string.Empty;

            try
            {
                // Fewer than four parts give an empty string instead of a partial address.
                if (tstrData.Length < 4)
                {
                    return strRetAdd;
                }
                // Only the first four parts are joined and any extra parts are ignored; a null
                // part adds nothing, so {"192",null,"1","2"} gives "192..1.2".
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        strRetAdd += tstrData[i];
                    }
                    else
                    {
                        strRetAdd = strRetAdd + "." + tstrData[i];
                    }
                }
            }
            catch
            {
                throw;
            }

            return strRetAdd;
        }

        /// <summary>
        /// IPv4ネットワークアドレス可否判断
        /// 機能説明：ホスト部のビットが全て0または全て1でないかチェック処理を実施し
        /// 戻り値として格納します。
        /// </summary>
        public static Boolean IsEnabledNetworkAddress(int[] Subadd, int[] IPadd)
        {
            Boolean flgRet = false;

            try
            {
                // Each mask octet becomes an 8-character binary string, so the four together form
                // the 32-bit mask as text.
                int wintArg1 = TryParseInt32(Subadd[0]);
                int wintArg2 = TryParseInt32(Subadd[1]);
                int wintArg3 = TryParseInt32(Subadd[2]);
                int wintArg4 = TryParseInt32(Subadd[3]);
                string strSubAddress1 = Convert.ToString(wintArg1, 2).PadLeft(8, '0');
                string strSubAddress2 = Convert.ToString(wintArg2, 2).PadLeft(8, '0');
                string strSubAddress3 = Convert.ToString(wintArg3, 2).PadLeft(8, '0');
                string strSubAddress4 = Convert.ToString(wintArg4, 2).PadLeft(8, '0');
                string strEditAddress = strSubAddress1 + strSubAddress2 + strSubAddress3 + strSubAddress4; // サブネットマスク結合

                // The address is turned into the same 32-character bit text so positions line up
                // with the mask.
                int wintArg1b = TryParseInt32(IPadd[0]);
                int wintArg2b = TryParseInt32(IPadd[1]);
                int wintArg3b = TryParseInt32(IPadd[2]);
                int wintArg4b = TryParseInt32(IPadd[3]);
                string strIPAddress1 = Convert.ToString(wintArg1b, 2).PadLeft(8, '0');
                string strIPAddress2 = Convert.ToString(wintArg2b, 2).PadLeft(8, '0');
                string strIPAddress3 = Convert.ToString(wintArg3b, 2).PadLeft(8, '0');
                string strIPAddress4 = Convert.ToString(wintArg4b, 2).PadLeft(8, '0');
                string tstrNtData = strIPAddress1 + strIPAddress2 + strIPAddress3 + strIPAddress4;// IPアドレス結合

                // The first 0 in the mask text marks where the host part begins; every bit from
                // there on is treated as host.
                int intBit = strEditAddress.IndexOf("0"); // 0の開始位置
                string strLowDigit = string.Empty;          // 下位ビット格納用

                if (intBit >= 0)
                {
                    strLowDigit = tstrNtData.Substring(intBit);

                    // All-zero host bits, such as .128 with that mask, are rejected.
                    if (string.Empty == strLowDigit.Replace("0", ""))
                    {
                        flgRet = false;
                    }
                    else if (string.Empty == strLowDigit.Replace("1", ""))
                    {
                        flgRet = false;
                    }
                    else
                    {
                        flgRet = true;
                    }
                }
                else
                {
                    flgRet = false;
                }
            }
            catch
            {
                throw;
            }

            return flgRet;
        }

        #endregion IPアドレス自動生成
        #region IPアドレス自動生成(IPv6用)

        // <summary>
        // IPv6文字スライス
        // 機能説明：入力されたIPv6アドレスを
        // ":"で区切りIPv6を8パート文字列に保存する。
        // </summary>
        public static string[] ChangeStringv6(string ipaddressv6)
        {
            // 退避用
            string strScrChg = string.Empty;

            // IPv6を区切って格納する配列
            string[] sliceStr = new string[8];

            // "::"前までの配列位置
            int intNotColon = 0;
            // "::"の開始位置
            int intIndex = 0;
            // 逆順でデータをAssingする開始位置
            int intReverseKeep = 7;
            // 走査用カウンタ
            int intReverseMem = 0;
            // "::"存在フラグ
            bool flgBool = false;

            // Expands IPv6 text into eight four-digit groups; "fe80::1" gives fe80, 0000, 0000,
            // 0000, 0000, 0000, 0000, 0001, and any exception is rethrown.
            try
            {
                // まず入力アドレスを保存
                strScrChg = ipaddressv6;

                // ::検索して存在した場合true、::の開始位置を記憶、"::"存在ない場合false
                if (strScrChg.IndexOf("::") >= 0)
                {
                    // ::の開始位置取得
                    intIndex = strScrChg.IndexOf("::");

                    // "::"前のデータフォーマット(0000)を取得
                    for (int chrLength = 0; chrLength < strScrChg.Substring(0, intIndex).Length; chrLength++)
                    {
                        // Format前までのコロン走査
                        if (strScrChg.Substring(chrLength, 1) == ":")
                        {
                            // Counts colons before "::"; adding one afterwards gives the number of
                            // groups written before it, so "fe80::1" gives 1.
                            intNotColon++;
                        }
                    }

                    // 最後のコロンはカウントされていないので、+1回する
                    intNotColon++;

                    // "::"が存在した場合true、ない場合false
                    flgBool = true;
                }

                // 入力されたデータを:で区切り配列に格納
                for (int intIpAdd = 0; intIpAdd < sliceStr.Length; intIpAdd++)
                {
                    // Remembers the last slot filled, which is where the shift after "::" starts.
                    intReverseMem = intIpAdd;

                    string strSharp = string.Empty;
                    string strFormat = string.Empty;

                    // 細切れにする
                    for (; strScrChg.Length >= 1; strScrChg = strScrChg.Substring(1))
                    {
                        // Characters are taken up to the next colon; the string is consumed one
                        // character at a time as this loop advances.
                        if (strScrChg.Substring(0, 1) == ":")
                        {
                            break;
                        }
                        else
                        {
                            strSharp += strScrChg.Substring(0, 1);
                        }
                    }

                    // 0の挿入
                    if (strSharp.Length < 4)
                    {
                        // Short groups are left-padded with zeros, so "1" becomes "0001" and an
                        // empty group becomes "0000".
                        for (int j = 4 - strSharp.Length; j > 0; j--)
                        {
                            strSharp = "0" + strSharp;
                        }
                    }

                    // 上位16bitを格納
                    sliceStr[intIpAdd] = strSharp;

                    // 切れ端をとりはなす
                    for (; strScrChg.Length >= 1; strScrChg = strScrChg.Substring(1))
                    {
                        // All colons after a group are dropped, so the "::" gap is skipped and the
                        // next slot receives the group that follows it.
                        if (strScrChg.Substring(0, 1) != ":")
                        {
                            break;
                        }
                    }

                    // When the input runs out the loop ends early; without "::" any unfilled slots
                    // remain null.
                    if (strScrChg.Length == 0)
                    {
                        break;
                    }
                }

                if (flgBool)
                {
                    // Groups parsed after the "::" are moved to the end of the array, last group
                    // into slot 7, and their old slots reset to "0000".
                    for (int intCounter = intReverseMem; intCounter >= intNotColon; intCounter--)
                    {
                        // For "fe80::1" the group in slot 1 moves to slot 7 and slot 1 becomes
                        // "0000".
                        sliceStr[intReverseKeep] = sliceStr[intCounter];
                        sliceStr[intCounter] = "0000";
                        intReverseKeep--;
                    }

                    // もし空文字だったら"0000"挿入アルゴリズム
                    for (int intAllZero = 0; intAllZero < sliceStr.Length; intAllZero++)
                    {
                        // Slots never reached by the parse are filled with "0000", which is only
                        // done when the input contained "::".
                        if (sliceStr[intAllZero] == null)
                        {
                            sliceStr[intAllZero] = "0000";
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return sliceStr;
        }

        /// <summary>
        /// IPv6アップ処理(上限チェック付き)
        /// 機能説明：先頭の値が上限値と一致しなければ、IPv6アドレスを繰り上げてアドレス配列に再格納します。
        /// </summary>
        public static bool FindNextIPv6(ref string[] adds, string strMax)
        {
            bool blnFlg = false;

            try
            {
                // Anything other than an eight-group array returns false without changing adds.
                if (adds.Length == 8)
                {
                    int nowmax = TryParseIntHexa(adds[0]);
                    // strMax must have at least four characters; only its first group is compared,
                    // through TryParseIntHexa, with the first group of adds.
                    int nextmax = TryParseIntHexa(strMax.Substring(0, 4));

                    // When the first groups are equal the address is treated as at its limit and
                    // nothing is incremented.
                    if (nowmax == nextmax)
                    {
                        blnFlg = false;
                    }
                    else
                    {
                        blnFlg = FindNextIPv6(ref adds);
                    }
                }
            }
            catch
            {
                throw;
            }

            return blnFlg;
        }

        /// <summary>
        /// IPv6アップ処理
        /// 機能説明：IPv6アドレスの最終値の算出を算出し、アドレス配列に再格納します。
        /// 下位4パートを16進数で繰り上げます。
        /// </summary>
        public static bool FindNextIPv6(ref string[] adds)
        {
            // アップ処理
            try
            {
                // 下４つがMAX検索
                int MaxCount = 0;

                // Counts how many of the last four groups are FFFF; groups 0 to 3 are never
                // changed by this method.
                for (int i = 7; i > 3; i--)
                {
                    // FFFFなら
                    if (System.Convert.ToInt32(adds[i], 16) == 65535)
                    {
                        MaxCount++;
                    }
                }

                // MAX値ならfalse返して終了
                if (MaxCount >= 4)
                {
                    // All four low groups at FFFF means no further address exists, so false is
                    // returned and adds is left unchanged.
                    return false;
                }

                // +1する
                int sum = System.Convert.ToInt32(adds[7], 16);
                // Adds one to the last group; Convert.ToInt32 with base 16 throws on a group that
                // is not valid hexadecimal.
                sum = sum + 1;

                // 繰り上げ計算
                if (sum > 65535)
                {
                    // Overflow past FFFF resets the group to "0000" and carries one into the next
                    // group to the left, up to group 4.
                    adds[7] = (System.Convert.ToString(0, 16)).PadLeft(4, '0');
                    sum = System.Convert.ToInt32(adds[6], 16);
                    sum = sum + 1;

                    if (sum > 65535)
                    {
                        adds[6] = (System.Convert.ToString(0, 16)).PadLeft(4, '0');
                        sum = System.Convert.ToInt32(adds[5], 16);
                        sum = sum + 1;

                        if (sum > 65535)
                        {
                            adds[5] = (System.Convert.ToString(0, 16)).PadLeft(4, '0');
                            sum = System.Convert.ToInt32(adds[4], 16);
                            sum = sum + 1;

                            if (sum > 65535)
                            {
                                return false;
                            }
                            else
                            {
                                // Incremented groups are written as upper-case hexadecimal padded
                                // to four digits, so 0x100 becomes "0100".
                                adds[4] = sum.ToString("X").PadLeft(4, '0');
                            }
                        }
                        else
                        {
                            adds[5] = sum.ToString("X").PadLeft(4, '0');
                        }
                    }
                    else
                    {
                        adds[6] = sum.ToString("X").PadLeft(4, '0');
                    }
                }
                else
                {
                    // Without a carry only the last group changes; for example "00ff" becomes
                    // "0100".
                    adds[7] = sum.ToString("X").PadLeft(4, '0');
                }
            }
            catch
            {
                throw;
            }

            return true;
        }
        #endregion IPアドレス自動生成(IPv6用)
        #region IPv6圧縮

        /// <summary>
        /// IPv6圧縮処理(IPv6配列 → 「::」)
        /// 機能説明：IPv6アドレスの配列から圧縮処理をおこなう。
        /// </summary>
        public static string ChangeV6AllZero(string[] ipV6adds)
        {
            int zeroCollection1 = 0;    // 最初の0000位置
            int zeroCollection2 = 0;    // 連続する0000の最終位置
            bool flg = true;
            string strRetData = "";
            try
            {

                // 最初の0000が現れる位置を算出
                for (int i = 0; i < ipV6adds.Length - 1; i++)
                {
                    // Finds the first "0000" group; the last group is not examined, and with no
                    // zero group found the index stays 0.
                    if (ipV6adds[i].Equals("0000"))
                    {
                        zeroCollection1 = i;
                        break;
                    }
                }

                // 算出した先から0が続く最後まで算出
                for (int i = zeroCollection1; i < ipV6adds.Length - 1; i++)
                {
                    // Extends from the first zero group to the end of that run only; a later,
                    // longer run is not considered.
                    if (ipV6adds[i].Equals("0000"))
                    {
                        zeroCollection2 = i;

                        // The run stops at the group before the next non-zero group; index 7 is
                        // never recorded as its end.
                        if (!(ipV6adds[i + 1].Equals("0000")))
                        {
                            break;
                        }
                    }
                }

                // format最初
                strRetData = ipV6adds[0] + ":";

                #region 連続する0000を「::」に圧縮する場合
                // 連続する0000を「::」に圧縮する場合
                if (zeroCollection2 != zeroCollection1 && flg)
                {
                    // For fe80, six "0000" groups and 0001, the run is groups 1 to 6, so the text
                    // becomes "fe80:" then ":" then "1:".
                    for (int i = 1; i < ipV6adds.Length; i++)
                    {
                        // Adding one extra colon when the run starts turns the separator already
                        // written into the "::" marker.
                        if (i == zeroCollection1)
                        {
                            strRetData += ":";
                        }

                        // Groups outside the run are written with leading zeros trimmed, and
                        // "0000" is written as a single "0".
                        if (i > zeroCollection2 || i < zeroCollection1) // 圧縮範囲外であれば通常処理
                        {
                            if (ipV6adds[i].Equals("0000"))
                            {
                                strRetData += "0:";
                            }
                            else
                            {
                                strRetData += ipV6adds[i].TrimStart('0') + ":";
                            }
                        }
                    }

                    flg = false;    // これ以後用のフラグinit
                }
                #endregion End 連続する0000を「::」に圧縮する場合
                #region それ以外
                else
                {
                    // 継ぎ足しフォーマット
                    for (int i = 1; i < ipV6adds.Length; i++)
                    {
                        // Without a run of two or more, groups after the first zero position keep
                        // "0000" as "0"; groups up to that position are only trimmed of leading
                        // zeros.
                        if (i > zeroCollection1)
                        {
                            if (ipV6adds[i].Equals("0000"))
                            {
                                strRetData += "0:";
                            }
                            else
                            {
                                strRetData = strRetData + ipV6adds[i].TrimStart('0') + ":";
                            }
                        }
                        else
                        {
                            strRetData = strRetData + ipV6adds[i].TrimStart('0') + ":";
                        }
                    }
                }
                #endregion End それ以外

                // 最後の:消去
                strRetData = strRetData.Substring(0, strRetData.Length - 1);
            }
            catch
            {
                throw;
            }

            return strRetData;
        }
        #endregion IPv6圧縮
        #region ドアホン
        /// <summary>
        /// Returns true when the mode and its group number, terminal number and priority do not
        /// form a valid combination, and false when they do.
        /// </summary>
        public static bool IsSpeedDialButton(string strValue, string strTerNum, string strGrpNum, string strPriority)
        {
            bool flgError = false;

            // The checker is only used for modes "1", "2" and "3"; the button-1 item keys are used
            // for every button.
            ErrChkCommon commChk = new ErrChkCommon();

            try
            {
                switch (strValue)
                {
                    // Mode "1" requires a group number and no terminal number, plus a priority
                    // other than empty or "0"; the group number must also pass IsInputItem.
                    case "1":
                        if (string.IsNullOrEmpty(strGrpNum))
                        {
                            flgError = true;
                            // Each break here leaves the switch at the first failed rule, so later
                            // rules are not evaluated.
                            break;
                        }

                        if (!string.IsNullOrEmpty(strTerNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (string.IsNullOrEmpty(strPriority) || strPriority.Equals("0"))
                        {
                            flgError = true;
                            break;
                        }

                        if (!commChk.IsInputItem("DS_SPEEDDIAL_BTN_1_GNO", strGrpNum, false))
                        {
                            flgError = true;
                            break;
                        }

                        break;
                    // Mode "3" matches mode "1" except that priority "2" and "優先" are also
                    // refused.
                    case "3":
                        if (string.IsNullOrEmpty(strGrpNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (!string.IsNullOrEmpty(strTerNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (string.IsNullOrEmpty(strPriority) || strPriority.Equals("0") || strPriority.Equals("2") || strPriority.Equals("優先"))
                        {
                            flgError = true;
                            break;
                        }

                        if (!commChk.IsInputItem("DS_SPEEDDIAL_BTN_1_GNO", strGrpNum, false))
                        {
                            flgError = true;
                            break;
                        }

                        break;
                    // Mode "2" is the reverse of mode "1": a terminal number is required, no group
                    // number is allowed, and the terminal number is validated.
                    case "2":
                        if (!string.IsNullOrEmpty(strGrpNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (string.IsNullOrEmpty(strTerNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (string.IsNullOrEmpty(strPriority) || strPriority.Equals("0"))
                        {
                            flgError = true;
                            break;
                        }

                        if (!commChk.IsInputItem("DS_SPEEDDIAL_BTN_1_TNO", strTerNum, false))
                        {
                            flgError = true;
                            break;
                        }

                        break;
                    // Mode "4" allows neither number and refuses the same priorities as mode "3",
                    // with no IsInputItem check.
                    case "4":
                        if (!string.IsNullOrEmpty(strGrpNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (!string.IsNullOrEmpty(strTerNum))
                        {
                            flgError = true;
                            break;
                        }

                        if (string.IsNullOrEmpty(strPriority) || strPriority.Equals("0") || strPriority.Equals("2") || strPriority.Equals("優先"))
                        {
                            flgError = true;
                            break;
                        }

                        break;
                    // Any other mode, including empty, must carry no numbers and a priority that
                    // is empty or "0".
                    default:
                        if (!string.IsNullOrEmpty(strGrpNum) || !string.IsNullOrEmpty(strTerNum) || (!string.IsNullOrEmpty(strPriority) && !strPriority.Equals("0")))
                        {
                            flgError = true;
                            break;
                        }

                        break;
                }
            }
            catch
            {
                throw;
            }

            return flgError;
        }

        // ver.3.5.0.14 追加↓
        /// <summary>
        /// 端末データから削除対象のネットワークカメラ番号を削除する
        /// </summary>
        /// <param name="TDataList">今の端末情報( (走査中)現在の端末のデータ)</param>
        /// <param name="strDeviceTypeName">機種名</param>
        /// <param name="listWriteNodes">保存対象ノードリスト</param>
        /// <param name="listDeleteNo">削除番号リスト</param>
        public static void DeleteNwCameraNoSingle(ref TerminalDataList TDataList, string strDeviceTypeName, ref List<string> listWriteNodes, List<int> listDeleteNo)
        {
            // Removes every reference to the deleted camera numbers from this terminal and records
            // in listWriteNodes which nodes (SI, FU, DS) need saving.
            try
            {
                #region 変数宣言
                string strChgKey = string.Empty;
                string str;
                string strMode = string.Empty;
                string strCameraNo = string.Empty;
                string strTmpStr = string.Empty;
                int intCamNoDecimal = 0;
                string strDelData = string.Empty;
                List<string> listTmp = null;
                string[] strNodeData = null;
                int[] intDataPos = null;
                #endregion End 変数宣言

                #region ドアホンであればアドレス帳内データ削除
                //アドレス帳
                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    // Address-book entries are kept, only their column 0 is blanked when it holds
                    // a deleted camera number; this applies to new IX interphone models only.
                    strNodeData = TDataList.AddressBook.Keys.ToArray(); // (ver.3.5.0.14 変数化)

                    for (int i = 0; i < strNodeData.Length; i++)
                    {
                        strTmpStr = TDataList.AddressBook[strNodeData[i]][0]; // (ver.3.5.0.14 変数化)

                        if (!string.IsNullOrEmpty(strTmpStr))
                        {
                            // Column 0 is compared as a number, so "05" matches a deleted number
                            // 5.
                            intCamNoDecimal = TryParseInt32(strTmpStr);
                            if (listDeleteNo.Contains(intCamNoDecimal))
                            {
                                TDataList.AddressBook[strNodeData[i]][0] = string.Empty; // (ver.3.5.0.14 変数化)
                                // Each node name is added at most once, however many entries
                                // change.
                                if (!listWriteNodes.Contains("SI")) // (ver.3.5.0.14 変数化)
                                {
                                    listWriteNodes.Add("SI"); // (ver.3.5.0.14 変数化)
                                }
                            }
                        }
                    }
                }
                #endregion ドアホンであればアドレス帳内データ削除

                #region ネットワークカメラアドレス帳内データ削除
                //ネットワークカメラアドレス帳
                intDataPos = TDataList.NwCameraAddressBook.Keys.ToArray(); // (ver.3.5.0.14 変数化)
                // Keys are copied and walked backwards so entries can be removed from the
                // dictionary without breaking the loop.
                for (int j = intDataPos.Length - 1; j >= 0; j--)
                {
                    // Empty entries are skipped; otherwise the first item decides whether the
                    // whole entry is removed.
                    if (TDataList.NwCameraAddressBook[intDataPos[j]].Count > 0) // (ver.3.5.0.14 変数化)
                    {
                        strTmpStr = GetArrayItem(TDataList.NwCameraAddressBook[intDataPos[j]], 0); // (ver.3.5.0.14 変数化)
                        intCamNoDecimal = TryParseInt32(strTmpStr);
                        if (listDeleteNo.Contains(intCamNoDecimal))
                        {
                            TDataList.NwCameraAddressBook.Remove(intDataPos[j]); // (ver.3.5.0.14 変数化)
                            if (!listWriteNodes.Contains("SI")) // (ver.3.5.0.14 変数化)
                            {
                                listWriteNodes.Add("SI"); // (ver.3.5.0.14 変数化)
                            }
                        }
                    }
                }

                // ネットワークカメラ連動データ(FU)削除
                intDataPos = TDataList.NwCameraVideoSet.Keys.ToArray(); // (ver.3.5.0.14 変数化)
                // Video-set and interlock entries are removed in the same way and mark the FU node
                // instead of SI.
                for (int j = intDataPos.Length - 1; j >= 0; j--)
                {
                    if (TDataList.NwCameraVideoSet[intDataPos[j]].Count > 0) // (ver.3.5.0.14 変数化)
                    {
                        strTmpStr = GetArrayItem(TDataList.NwCameraVideoSet[intDataPos[j]], 0); // (ver.3.5.0.14 変数化)
                        intCamNoDecimal = TryParseInt32(strTmpStr);
                        if (listDeleteNo.Contains(intCamNoDecimal))
                        {
                            TDataList.NwCameraVideoSet.Remove(intDataPos[j]); // (ver.3.5.0.14 変数化)
                            if (!listWriteNodes.Contains("FU")) // (ver.3.5.0.14 変数化)
                            {
                                listWriteNodes.Add("FU"); // (ver.3.5.0.14 変数化)
                            }
                        }
                    }
                }

                // ネットワークカメラ連動(インターロック)データ(FU)削除
                intDataPos = TDataList.NwCameraInterLock.Keys.ToArray(); // (ver.3.5.0.14 変数化)
                for (int j = intDataPos.Length - 1; j >= 0; j--)
                {
                    if (TDataList.NwCameraInterLock[intDataPos[j]].Count > 0) // (ver.3.5.0.14 変数化)
                    {
                        strTmpStr = GetArrayItem(TDataList.NwCameraInterLock[intDataPos[j]], 0); // (ver.3.5.0.14 変数化)
                        intCamNoDecimal = TryParseInt32(strTmpStr);
                        if (listDeleteNo.Contains(intCamNoDecimal))
                        {
                            TDataList.NwCameraInterLock.Remove(intDataPos[j]); // (ver.3.5.0.14 変数化)
                            if (!listWriteNodes.Contains("FU")) // (ver.3.5.0.14 変数化)
                            {
                                listWriteNodes.Add("FU"); // (ver.3.5.0.14 変数化)
                            }
                        }
                    }
                }
                #endregion ネットワークカメラアドレス帳内データ削除

                #region ドアホンであれば迅速ボタン・スキャンモニタリングデータ
                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    // Speed-dial buttons 1 to 50 are checked, and a button is only looked at when
                    // its MODE key exists in TerminalData.
                    for (int i = 1; i <= 50; i++)
                    {
                        // 迅速ボタン画像呼出
                        str = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
                        strMode = string.Format("DS_SPEEDDIAL_BTN_{0}_CAMERA", i);
                        if (TDataList.TerminalData.ContainsKey(str))
                        {
                            strChgKey = TDataListRead(TDataList, str);
                            strCameraNo = TDataListRead(TDataList, strMode);
                            intCamNoDecimal = TryParseInt32(strCameraNo);
                            if (listDeleteNo.Contains(intCamNoDecimal))
                            {
                                TDataListWrite(ref TDataList, strMode, string.Empty);
                                // Besides clearing the camera number, a button in mode "8" is
                                // reset to mode "0".
                                if (strChgKey == "8")
                                {
                                    TDataListWrite(ref TDataList, str, "0");
                                }
                                if (!listWriteNodes.Contains("DS"))
                                {
                                    listWriteNodes.Add("DS");
                                }
                            }
                        }
                    }
                }
                // Scan-monitoring entries are walked backwards because RemoveAt shifts the later
                // indexes down.
                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    // スキャンモニタリング
                    for (int k = TDataList.ScanMonitoring.Count - 1; k >= 0; k--)
                    {
                        // Only entries whose first item is "2" are checked; their second item is
                        // compared with the deleted numbers.
                        listTmp = SubStringData(TDataList.ScanMonitoring[k]);
                        strDelData = GetArrayItem(listTmp, 0);
                        if (strDelData == "2")
                        {
                            strTmpStr = GetArrayItem(listTmp, 1);
                            intCamNoDecimal = TryParseInt32(strTmpStr);
                            if (listDeleteNo.Contains(intCamNoDecimal))
                            {
                                TDataList.ScanMonitoring.RemoveAt(k);
                                if (!listWriteNodes.Contains("DS"))
                                {
                                    listWriteNodes.Add("DS");
                                }
                            }
                        }
                    }

                }
                #endregion ドアホンであれば迅速ボタン・スキャンモニタリングデータ
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 各端末からネットワークカメラの削除ナンバーを削除し、DBへ保存する
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="listStrDeleteNo">削除番号リスト</param>
        /// <param name="blnOnlyIXFlg">IX分のみかどうか(true:IXのみ)</param>
        public static bool DeleteNetworkCameraNo(SQLiteConnection SqlConn, List<string> listStrDeleteNo, bool blnOnlyIXFlg)
        {
            bool blnRet = false;
            TerminalBaseDataList mainBaseTerm = null;
            TerminalDataList TDataList = null;

            string strBITermName = string.Empty;
            string strDeviceItem = string.Empty;

            try
            {
                // The numbers are converted once here so every terminal is compared against the
                // same integer list.
                List<int> listDeleteNo = new List<int>();
                // 対象をInt化
                foreach (string str in listStrDeleteNo)
                {
                    listDeleteNo.Add(TryParseInt32(str));
                }

                // listWriteNodes is created once for the whole scan, so a node added for one
                // terminal stays in the list and every later interphone is also saved with it.
                List<string> listWriteNodes = new List<string>();

                // The skip list is a copy of SQLConst.ListKey_OTHER_PRODUCT_BOOK, so adding
                // "SI_ADDRESS_BOOK_VER3" leaves the shared constant unchanged.
                List<string> listPassDevice = new List<string>(SQLConst.ListKey_OTHER_PRODUCT_BOOK);
                listPassDevice.Add("SI_ADDRESS_BOOK_VER3");

                Dictionary<string, List<string>> dicListData = null;
                // 走査
                foreach (string strBaseNo in MainDataList.TerminalBaseList.Keys)
                {
                    // The device key comes from BI_DEVICE_TYPE through MainDataList.DeviceTypes
                    // and decides both the IX filter and the interphone check.
                    mainBaseTerm = MainDataList.TerminalBaseList[strBaseNo];
                    strBITermName = TBDataListRead(mainBaseTerm, "BI_DEVICE_TYPE");
                    strDeviceItem = MainDataList.DeviceTypes[strBITermName].KeyName;
                    // With blnOnlyIXFlg set, only terminals whose device key is exactly "IX-MV"
                    // are processed.
                    if (blnOnlyIXFlg && strDeviceItem != "IX-MV")
                    {
                        continue;
                    }

                    if (Device.IsInterphone(strDeviceItem))
                    {
                        #region ドアホンであれば、端末読込
                        {
                            // Each terminal gets a fresh data object, initialised before anything
                            // is read into it.
                            TDataList = new TerminalDataList();
                            SettingDataInit(ref TDataList);

                            IsDBDataMinimumRead(SqlConn, strBaseNo, ref TDataList, "SI_OTHER_PRODUCT_BOOK", false, null);

                            dicListData = new Dictionary<string, List<string>>();
                            // The address book is read separately and replaces the one in
                            // TDataList before camera numbers are stripped.
                            DBAddressBookDataRead(SqlConn, strBaseNo, ref dicListData);
                            TDataList.AddressBook = dicListData;

                            // 対象削除ナンバーを設定/削除
                            DeleteNwCameraNoSingle(ref TDataList, strDeviceItem, ref listWriteNodes, listDeleteNo);

                            // 保存
                            if (listWriteNodes.Count > 0)
                            {
                                // Saving happens only when some node is marked, passing the marked
                                // nodes and the skip list.
                                ReadWriteSettingFile(SqlConn, strBaseNo, TDataList, mainBaseTerm, listWriteNodes, listPassDevice, false);
                            }
                        }
                        #endregion End ドアホンであれば、端末読込
                    }
                }

                // The method returns true whenever it completes, since any exception is rethrown.
                blnRet = true;
            }
            catch
            {
                throw;
            }

            return blnRet;
        }

        // ver.3.5.0.14 追加↑
        #region IXパスワード削除
        public static void AdminIDPWDelete(string strNum)
        {
            try
            {
                // Blanks both communication memo fields on the terminal's base data in the shared
                // MainDataList.
                TerminalBaseDataList mainBase = MainDataList.TerminalBaseList[strNum];
                mainBase.TerminalData["BI_COMMUNICATION_MEMO_A"] = string.Empty;
                mainBase.TerminalData["BI_COMMUNICATION_MEMO_B"] = string.Empty;
            }
            catch
            {
                throw;
            }
        }
        #endregion IXパスワード削除
        #endregion ドアホン
    }
}
