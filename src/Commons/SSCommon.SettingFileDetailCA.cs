/*
 * Turns one setting key for the terminal strTerNum into paired output lines. Each pair is one line
 * added to aryWrite through the two-argument CreateFileFormatLine and one line added to aryDbList
 * through the three-argument overload, which also takes strTable. Keys backed by a collection on
 * TDataList (contact-call door, contact groups 1 to 10, call tones, timer changes, ring-tone
 * kinds) emit one pair per entry and set a slot in blnSameKeyflg, so a repeated key adds nothing.
 * Scalar keys are first composed or remapped into TDataList under their own name through
 * TDataListWrite, then read back and emitted once. In the database line, contact numbers found in
 * MainDataList.TerminalBaseList are replaced by the DBGetTable text for that number.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Renci.SshNet;
using Renci.SshNet.Common;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Returns true when strKey was handled, and false when the key is not recognised or its
        /// slot in blnSameKeyflg was already set by an earlier call. The collection cases index
        /// blnSameKeyflg from 0 to 20, so the array must hold at least 21 elements. The caller owns
        /// the array and must pass the same one across calls for the once-per-key rule to hold.
        /// Every path that appends adds to aryWrite and aryDbList together and in the same order,
        /// so entry n of one list always pairs with entry n of the other.
        /// </summary>
        public static bool WriteSettingFileDetailCA(SQLiteConnection SqlConn, string strTerNum, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, SupportTool.ConfigFiles.TerminalDataList TDataList, bool[] blnSameKeyflg)
        {
            // Stays false unless a case sets it. An unmatched key, or a collection key whose flag
            // is already true, returns false and leaves both lists as they were.
            bool blnRet = false;

            // Everything runs inside this try, including the device-type lookups before the
            // switch, so any exception reaches the catch below and is logged and rethrown. Pairs
            // appended before the failure stay in aryWrite and aryDbList, so a caller that catches
            // the exception sees a partial result for the current key.
            try
            {
                // Shared by all cases, with a role that changes by case. In the contact cases it
                // holds the database-side text. In the call-tone, ring-tone and paging cases it
                // holds the file-side text. In the default branch it holds the composed value that
                // is stored back into TDataList.
                string strLine = string.Empty;
                // Used only where the file text and the database text differ by how the contact
                // number is rendered: the call-tone, ring-tone-kind and paging cases. In the
                // contact cases that split is held by strLine and strTargetTerNum instead.
                string strDbLine = string.Empty;
                // Filled by copying a dictionary's keys with ToArray so the loops can index them
                // by position. The order is whatever order the dictionary enumerates, and that
                // order decides the order of the emitted lines.
                string[] strNumForCA;
                int i;
                // Receives the key returned by UpdateContactTerminalNo, which is then used to
                // index MainDataList.DeviceTypes to fetch the SettingData field of a contact-group
                // line.
                string strValbetoNum = string.Empty;
                string strDevType;
                // The terminal's own device type is resolved on every call, before strKey is
                // examined, because several default-branch keys pick a different source key when
                // Device.IsJate is true for this device. So strTerNum must be present in
                // TerminalBaseList, and its BI_DEVICE_TYPE value must be present in DeviceTypes,
                // even for keys that never use the result.
                strDevType = TBDataListRead(SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strTerNum], "BI_DEVICE_TYPE");
                string strDeviceName;
                // Only this KeyName is passed to Device.IsJate further down; strDevType itself is
                // not read again after this point.
                strDeviceName = SupportTool.ConfigFiles.MainDataList.DeviceTypes[strDevType].KeyName;

                // Reset to null at the top of every contact iteration, so one contact never
                // inherits the base data chosen for the previous one.
                SupportTool.ConfigFiles.TerminalBaseDataList TBaseDataList = default(SupportTool.ConfigFiles.TerminalBaseDataList);
                // Builds the file-side line in the contact cases. It starts as the bare contact
                // number, gains fields joined by the &&& separator, and is rebuilt from scratch
                // for each contact.
                string strTargetTerNum = string.Empty;

                // The named cases emit a whole collection and mark their own slot in
                // blnSameKeyflg. Every other key falls to default, where an inner switch accepts a
                // fixed set of scalar keys and rejects the rest.
                switch (strKey)
                {
                    // Contact-call door destinations use flag slot 0. The file line has four
                    // fields: number, two address fields, then value [0]. The database line is the
                    // DBGetTable text (or the number itself), then [0], then [1]. Unlike the
                    // contact groups, there is no host-name or SettingData field here.
                    case "CA_DP_CALL_DST":
                        // Only the first call for this key writes anything. A later call that
                        // finds the slot already true skips the whole block, leaves blnRet false
                        // and appends nothing.
                        if (blnSameKeyflg[0] == false)
                        {
                            // An empty collection still produces one pair with an empty value, so
                            // the key appears exactly once in both outputs instead of vanishing.
                            if (TDataList.ContactCallDoor.Count > 0)
                            {
                                strNumForCA = TDataList.ContactCallDoor.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    // A contact registered as a base terminal gets its database
                                    // text from DBGetTable and its addresses from its own base
                                    // data. The base-list test comes first, so a number present in
                                    // both lists is always treated as a base terminal.
                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        // A value [1] equal to "1" selects the primary SIP
                                        // addresses; any other value selects the source addresses.
                                        // Example: contact 201 with values {"5","1"} ends with the
                                        // file text 201&&&<v4 SIP>&&&<v6 SIP>&&&5.
                                        if (TDataList.ContactCallDoor[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        }
                                        else
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                        }
                                      
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        // A number found in neither list is dropped: no pair is
                                        // added for it. The number of emitted pairs can therefore
                                        // be smaller than the collection's count.
                                        continue;
                                    }
                                    
                                    // The database text takes both values. For contact 201 above
                                    // this gives <DBGetTable(201)>&&&5&&&1, while the file text
                                    // gains only value [0].
                                    strLine = strLine + "&&&" + TDataList.ContactCallDoor[strNumForCA[i]][0] + "&&&" + TDataList.ContactCallDoor[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.ContactCallDoor[strNumForCA[i]][0];
                                    
                                    // Only the database text is passed by reference to
                                    // IsNullOrEmptyChk, so whatever that helper assigns is what
                                    // reaches aryDbList. strTargetTerNum is appended exactly as it
                                    // was built.
                                    IsNullOrEmptyChk(ref strLine);
                                    // Both appends happen together for each surviving contact.
                                    // This keeps the file list and the database list aligned one
                                    // to one.
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            // The result and the flag are set after the loop regardless of skips.
                            // If every contact hit continue, the call still returns true and the
                            // slot is marked, even though no pair was added.
                            blnRet = true;
                            blnSameKeyflg[0] = true;
                        }
                        break;

                    // Contact group 1 uses flag slot 1. The file line has five fields: number, two
                    // address-or-host fields, a fourth field, then value [0]. The fourth field is
                    // the constant 13 for SIP targets and IP-only contacts, and the SettingData of
                    // a mapped device type otherwise.
                    case "CA_DP_CONTACT_GROUP01_VER3":
                        if (blnSameKeyflg[1] == false)
                        {
                            // As in the other collection cases, an empty group emits a single pair
                            // with an empty value instead of nothing.
                            if (TDataList.DpContactGroup1.Count > 0)
                            {
                                
                                strNumForCA = TDataList.DpContactGroup1.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    // The file text is started fresh from the contact number, so
                                    // fields from a previous contact or a skipped one never carry
                                    // over.
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];

                                        // Example: contact 301 with values {"2","1"} gives the
                                        // file text 301&&&<v4 SIP>&&&<v6 SIP>&&&13&&&2 and the
                                        // database text <DBGetTable(301)>&&&2&&&1.
                                        if (TDataList.DpContactGroup1[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            // In group 1 the host name and the contact's
                                            // device-type KeyName are looked up only when value
                                            // [1] is not "1". The device type comes from the
                                            // contact's own TerminalData, and any exception from
                                            // these nested lookups ends in the catch.
                                            string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            // A non-empty host name fills both address fields, so
                                            // the field count matches the address form. Example:
                                            // 301&&&hostA&&&hostA&&&<SettingData>&&&2. Without a
                                            // host name, the IPv4 and IPv6 source addresses take
                                            // those two places.
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            // The contact's device-type KeyName is mapped through
                                            // UpdateContactTerminalNo to another DeviceTypes key.
                                            // That key's SettingData becomes the fourth field, so
                                            // the returned key must exist in DeviceTypes.
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                       
                                        // IP-only contacts skip DBGetTable and take the SIP
                                        // addresses of strTerNum's base data. The fourth field is
                                        // always 13, whatever value [1] holds.
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";

                                    }
                                    else
                                    {
                                        // A skipped number adds nothing to either list and does
                                        // not change blnRet, which is set once after the loop.
                                        continue;
                                    }
                                    // The database layout matches the contact-call door case
                                    // (identifier, [0], [1]). Only the file-side text differs
                                    // between the two cases.
                                    strLine = strLine + "&&&" + TDataList.DpContactGroup1[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup1[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup1[strNumForCA[i]][0];
                                    
                                    // IsNullOrEmptyChk runs after both values have been appended,
                                    // so it acts on the complete database text rather than on any
                                    // single field.
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[1] = true;
                        }
                        break;

                    // Contact group 2 uses flag slot 2 and TDataList.DpContactGroup2. It is built
                    // like group 1, except that the host name is read before value [1] is tested.
                    case "CA_DP_CONTACT_GROUP02_VER3":
                        if (blnSameKeyflg[2] == false)
                        {
                            if (TDataList.DpContactGroup2.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup2.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    // Again, the base-terminal test takes priority over
                                    // IPTerminalList, so a number in both lists follows the
                                    // DBGetTable path.
                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        // Read for every registered contact, but consulted only
                                        // when value [1] is not "1". In the SIP branch it has no
                                        // effect on the output.
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup2[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            // The device type is taken from the contact's
                                            // TerminalData, not from strTerNum. Two contacts of
                                            // different types in the same group can therefore end
                                            // with different SettingData fields.
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        // The database text is just the number, because an IP-only
                                        // contact has no DBGetTable entry to look up.
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // Value [1] appears only in the database text. It steers the
                                    // address choice but never reaches the file line.
                                    strLine = strLine + "&&&" + TDataList.DpContactGroup2[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup2[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup2[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[2] = true;
                        }
                        break;

                    // Contact group 3 uses flag slot 3 and DpContactGroup3. Its file and database
                    // lines have the same five-field and three-field layouts as groups 1 and 2.
                    case "CA_DP_CONTACT_GROUP03_VER3":
                        if (blnSameKeyflg[3] == false)
                        {
                            if (TDataList.DpContactGroup3.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup3.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        // Example with host name hostB and values {"7","0"}: the
                                        // value is not "1", so the file text becomes
                                        // <number>&&&hostB&&&hostB&&&<SettingData>&&&7.
                                        if (TDataList.DpContactGroup3[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            // UpdateContactTerminalNo is called once per non-SIP
                                            // contact, so a group of n such contacts performs n
                                            // DeviceTypes lookups through the returned key.
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        // As in every contact case, strTerNum's base data supplies
                                        // the addresses here. The emitted SIP addresses are the
                                        // same for every IP-only contact in the group.
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    strLine = strLine + "&&&" + TDataList.DpContactGroup3[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup3[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup3[strNumForCA[i]][0];
                                    
                                    // The check and the two appends come last. A contact whose
                                    // lookups threw an exception earlier in the iteration never
                                    // reaches them, while earlier contacts' pairs remain in the
                                    // lists.
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[3] = true;
                        }
                        break;

                    // Contact group 4 uses flag slot 4 and DpContactGroup4. Slots 1 to 10 map
                    // directly to group numbers 1 to 10.
                    case "CA_DP_CONTACT_GROUP04_VER3":
                        if (blnSameKeyflg[4] == false)
                        {
                            if (TDataList.DpContactGroup4.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup4.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    // strTargetTerNum and TBaseDataList are both reinitialised
                                    // here, which keeps each contact's line independent.
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup4[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            // The fourth field comes from
                                            // DeviceTypes[strValbetoNum].SettingData. Changing
                                            // what UpdateContactTerminalNo returns changes this
                                            // field for every non-SIP contact in groups 1 to 10.
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // Database example: registered contact 401 with values
                                    // {"3","0"} gives <DBGetTable(401)>&&&3&&&0; an IP-only
                                    // contact 402 with the same values gives 402&&&3&&&0.
                                    strLine = strLine + "&&&" + TDataList.DpContactGroup4[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup4[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup4[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[4] = true;
                        }
                        break;

                    // Contact group 5 uses flag slot 5 and DpContactGroup5.
                    case "CA_DP_CONTACT_GROUP05_VER3":
                        if (blnSameKeyflg[5] == false)
                        {
                            if (TDataList.DpContactGroup5.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup5.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    // The number starts the file text whichever branch is taken
                                    // next, so the first field is always the dictionary key.
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup5[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        // Only the SIP branch and the IP-only branch add the
                                        // literal 13. The host-name and source-address branch adds
                                        // SettingData in its place, so the fourth field always
                                        // exists in group lines.
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // strLine was set either to the DBGetTable text or to the raw
                                    // number above; the two values are then appended in the same
                                    // way for both kinds of contact.
                                    strLine = strLine + "&&&" + TDataList.DpContactGroup5[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup5[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup5[strNumForCA[i]][0];

                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            // Set after the loop or the empty-group pair, so both the populated
                            // and the empty outcomes return true exactly once per run for this
                            // key.
                            blnRet = true;
                            blnSameKeyflg[5] = true;
                        }
                        break;

                    // Contact group 6 uses flag slot 6 and DpContactGroup6.
                    case "CA_DP_CONTACT_GROUP06_VER3":
                        if (blnSameKeyflg[6] == false)
                        {
                            if (TDataList.DpContactGroup6.Count > 0)
                            {
                                // The key snapshot is taken before the loop; the loop then only
                                // reads from the dictionary by these keys.
                                strNumForCA = TDataList.DpContactGroup6.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup6[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            // The contact's device type is resolved even when a
                                            // host name is present, because SettingData is
                                            // appended in both sub-branches.
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    strLine = strLine + "&&&" + TDataList.DpContactGroup6[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup6[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup6[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    // The file line goes into aryWrite before the database line
                                    // goes into aryDbList. The pairing depends only on both being
                                    // added in the same iteration.
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[6] = true;
                        }
                        break;

                    // Contact group 7 uses flag slot 7 and DpContactGroup7.
                    case "CA_DP_CONTACT_GROUP07_VER3":
                        if (blnSameKeyflg[7] == false)
                        {
                            if (TDataList.DpContactGroup7.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup7.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        // Only the exact string "1" counts. Values such as "01" or
                                        // " 1" take the host-name or source-address path.
                                        if (TDataList.DpContactGroup7[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        // The contact number from IPTerminalList is kept as the
                                        // database identifier as it stands, with no DBGetTable
                                        // conversion.
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    strLine = strLine + "&&&" + TDataList.DpContactGroup7[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup7[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup7[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            // Marking slot 7 here means a second call with
                            // CA_DP_CONTACT_GROUP07_VER3 in the same run returns false and adds no
                            // further lines.
                            blnSameKeyflg[7] = true;
                        }
                        break;

                    // Contact group 8 uses flag slot 8 and DpContactGroup8. Its logic follows
                    // group 7 even though the braces are indented differently.
                    case "CA_DP_CONTACT_GROUP08_VER3":
                        if (blnSameKeyflg[8] == false)
                        {
                            if (TDataList.DpContactGroup8.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup8.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup8[strNumForCA[i]][1] == "1")
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                                strTargetTerNum += "&&&13";
                                            }
                                        else
                                            {
                                                // Example with no host name: the file text becomes
                                                // <number>&&&<v4 src>&&&<v6
                                                // src>&&&<SettingData>&&&<value [0]>.
                                                string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                                if (!string.IsNullOrEmpty(hostName))
                                                {
                                                    strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                    strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                }
                                                else
                                                {
                                                    strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                    strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                                }
                                                strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                                strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                            }
                                        
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // Both values are indexed by the same key. A value array
                                    // shorter than two elements would throw here and end in the
                                    // catch.
                                    strLine = strLine + "&&&" + TDataList.DpContactGroup8[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup8[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup8[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[8] = true;
                        }
                        break;

                    // Contact group 9 uses flag slot 9 and DpContactGroup9.
                    case "CA_DP_CONTACT_GROUP09_VER3":
                        if (blnSameKeyflg[9] == false)
                        {
                            if (TDataList.DpContactGroup9.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup9.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup9[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            // SettingData is fetched through the mapped key, not
                                            // through kindTarget itself, so the two DeviceTypes
                                            // entries involved can differ.
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    strLine = strLine + "&&&" + TDataList.DpContactGroup9[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup9[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup9[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[9] = true;
                        }
                        break;

                    // Contact group 10 uses flag slot 10, the last of the contact-group slots.
                    case "CA_DP_CONTACT_GROUP10_VER3":
                        if (blnSameKeyflg[10] == false)
                        {
                            if (TDataList.DpContactGroup10.Count > 0)
                            {
                                strNumForCA = TDataList.DpContactGroup10.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    TBaseDataList = null;
                                    strTargetTerNum = strNumForCA[i];

                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strLine = DBGetTable(SqlConn, strNumForCA[i]);
                                        TBaseDataList = MainDataList.TerminalBaseList[strNumForCA[i]];
                                        string hostName = TBDataListRead(TBaseDataList, "NE_HOST_NAME");
                                        if (TDataList.DpContactGroup10[strNumForCA[i]][1] == "1")
                                        {
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            strTargetTerNum += "&&&13";
                                        }
                                        else
                                        {
                                            string kindTarget = MainDataList.DeviceTypes[MainDataList.TerminalBaseList[strNumForCA[i]].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                            if (!string.IsNullOrEmpty(hostName))
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                                strTargetTerNum = strTargetTerNum + "&&&" + hostName;
                                            }
                                            else
                                            {
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_SRC_ADDR");
                                                strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_SRC_ADDR");
                                            }
                                            strValbetoNum = UpdateContactTerminalNo(kindTarget);
                                            strTargetTerNum = strTargetTerNum + "&&&" + MainDataList.DeviceTypes[strValbetoNum].SettingData;
                                        }
                                    }

                                    else if (MainDataList.IPTerminalList.ContainsKey(strNumForCA[i]))
                                    {
                                        strLine = strNumForCA[i];
                                        TBaseDataList = MainDataList.TerminalBaseList[strTerNum];
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strTargetTerNum = strTargetTerNum + "&&&" + TBDataListRead(TBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        // For IP-only contacts the file text is <number>&&&<own v4
                                        // SIP>&&&<own v6 SIP>&&&13&&&<value [0]>, where "own"
                                        // means the addresses of strTerNum.
                                        strTargetTerNum += "&&&13";
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    strLine = strLine + "&&&" + TDataList.DpContactGroup10[strNumForCA[i]][0] + "&&&" + TDataList.DpContactGroup10[strNumForCA[i]][1];
                                    strTargetTerNum = strTargetTerNum + "&&&" + TDataList.DpContactGroup10[strNumForCA[i]][0];
                                    
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strTargetTerNum));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            // After group 10, slot 11 onward belongs to the call-tone,
                            // timer-change and ring-tone-kind keys.
                            blnSameKeyflg[10] = true;
                        }
                        break;

                    // Call tones use flag slot 11. Unlike the contact cases, numbers absent from
                    // TerminalBaseList are still written, using the raw number on both sides, and
                    // IPTerminalList is not consulted.
                    case "CA_CALL_TONE":
                        if (blnSameKeyflg[11] == false)
                        {
                            if (TDataList.CallTone.Count > 0)
                            {
                                strNumForCA = TDataList.CallTone.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    // The file text always begins with the raw number. Only the
                                    // database text is swapped for the DBGetTable result.
                                    strLine = strNumForCA[i];
                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strDbLine = DBGetTable(SqlConn, strNumForCA[i]);
                                    }
                                    else
                                    {
                                        strDbLine = strNumForCA[i];
                                    }

                                    // The test is on the dictionary key itself. An empty key
                                    // produces an empty pair in its place rather than being
                                    // skipped, so the pair count equals the entry count.
                                    if (!string.IsNullOrEmpty(strLine))
                                    {
                                        // Example: CallTone {"102":"3"} with 102 registered gives
                                        // the file text 102&&&3 and the database text
                                        // <DBGetTable(102)>&&&3. If 102 is unregistered, both
                                        // texts read 102&&&3.
                                        strLine = strLine + "&&&" + TDataList.CallTone[strNumForCA[i]];
                                        strDbLine = strDbLine + "&&&" + TDataList.CallTone[strNumForCA[i]];
                                        aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbLine));
                                    }
                                    else
                                    {
                                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                                    }
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[11] = true;
                        }
                        break;

                    // Version-2 call tones use flag slot 12. They follow the same two-sided layout
                    // as CA_CALL_TONE, with the value taken from CallTone_Ver2.
                    case "CA_CALL_TONE_VER2":
                        if (blnSameKeyflg[12] == false)
                        {
                            if (TDataList.CallTone_Ver2.Count > 0)
                            {
                                strNumForCA = TDataList.CallTone_Ver2.Keys.ToArray<string>();
                                string strData2 = string.Empty;
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    strLine = strNumForCA[i];
                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strDbLine = DBGetTable(SqlConn, strNumForCA[i]);
                                    }
                                    else
                                    {
                                        strDbLine = strNumForCA[i];
                                    }

                                    // Here an empty number stops the loop instead of producing an
                                    // empty pair. Entries after it in the key array are not
                                    // written, yet the flag and blnRet are still set below.
                                    if (string.IsNullOrEmpty(strLine))
                                        break;

                                    // strData2 is declared once outside the loop and overwritten
                                    // for each entry; it feeds both the file and the database
                                    // text.
                                    strData2 = TDataList.CallTone_Ver2[strNumForCA[i]];

                                    strLine = strLine + "&&&" + strData2;
                                    strDbLine = strDbLine + "&&&" + strData2;
                                    
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[12] = true;
                        }
                        break;

                    // Call timer changes use flag slot 13. CallTimerChg is indexed by position,
                    // and each element goes to both lists unchanged apart from IsNullOrEmptyChk,
                    // because no contact number needs converting.
                    case "CA_CALL_TIMER_CHG":
                        if (blnSameKeyflg[13] == false)
                        {
                            if (TDataList.CallTimerChg.Count > 0)
                            {
                                for (i = 0; i < TDataList.CallTimerChg.Count; i++)
                                {
                                    strLine = TDataList.CallTimerChg[i];
                                    // The check runs before both appends here, so the file line
                                    // and the database line carry the same adjusted value.
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[13] = true;
                        }
                        break;

                    // Contact-input timer changes 1 to 6 use flag slots 14 to 19, that is, input n
                    // uses slot n + 13. ContactInputTimerChg is read at indices 1 to 6, so it must
                    // provide all six.
                    case "CA_CONTACT_INPUT1_TIMER_CHG":
                        if (blnSameKeyflg[14] == false)
                        {
                            if (TDataList.ContactInputTimerChg[1].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[1].Count; i++)
                                {
                                    // Each element of input 1's list becomes one pair, in list
                                    // order; an empty list falls to the single empty pair below.
                                    strLine = TDataList.ContactInputTimerChg[1][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[14] = true;
                        }
                        break;

                    // Input 2 uses slot 15 and ContactInputTimerChg[2], with the same per-element
                    // handling as input 1.
                    case "CA_CONTACT_INPUT2_TIMER_CHG":
                        if (blnSameKeyflg[15] == false)
                        {
                            if (TDataList.ContactInputTimerChg[2].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[2].Count; i++)
                                {
                                    strLine = TDataList.ContactInputTimerChg[2][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[15] = true;
                        }
                        break;

                    // Input 3 uses slot 16 and ContactInputTimerChg[3].
                    case "CA_CONTACT_INPUT3_TIMER_CHG":
                        if (blnSameKeyflg[16] == false)
                        {
                            if (TDataList.ContactInputTimerChg[3].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[3].Count; i++)
                                {
                                    strLine = TDataList.ContactInputTimerChg[3][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[16] = true;
                        }
                        break;

                    // Input 4 uses slot 17 and ContactInputTimerChg[4].
                    case "CA_CONTACT_INPUT4_TIMER_CHG":
                        if (blnSameKeyflg[17] == false)
                        {
                            if (TDataList.ContactInputTimerChg[4].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[4].Count; i++)
                                {
                                    strLine = TDataList.ContactInputTimerChg[4][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[17] = true;
                        }
                        break;

                    // Input 5 uses slot 18 and ContactInputTimerChg[5].
                    case "CA_CONTACT_INPUT5_TIMER_CHG":
                        if (blnSameKeyflg[18] == false)
                        {
                            if (TDataList.ContactInputTimerChg[5].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[5].Count; i++)
                                {
                                    strLine = TDataList.ContactInputTimerChg[5][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[18] = true;
                        }
                        break;

                    // Input 6 uses slot 19 and ContactInputTimerChg[6], the highest input index
                    // read.
                    case "CA_CONTACT_INPUT6_TIMER_CHG":
                        if (blnSameKeyflg[19] == false)
                        {
                            if (TDataList.ContactInputTimerChg[6].Count > 0)
                            {
                                for (i = 0; i < TDataList.ContactInputTimerChg[6].Count; i++)
                                {
                                    strLine = TDataList.ContactInputTimerChg[6][i];
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[19] = true;
                        }
                        break;

                    // Ring-tone kinds use slot 20, the highest index used, which is why
                    // blnSameKeyflg needs at least 21 elements. Each entry is written as
                    // number&&&kind on the file side.
                    case "CA_RING_TONE_KIND":
                        if (blnSameKeyflg[20] == false)
                        {
                            if (TDataList.RingToneKind.Count > 0)
                            {
                                strNumForCA = TDataList.RingToneKind.Keys.ToArray<string>();
                                for (i = 0; i < strNumForCA.Length; i++)
                                {
                                    // The file text is complete before the registration test.
                                    // Example: {"105":"2"} gives 105&&&2, and the database text
                                    // becomes <DBGetTable(105)>&&&2 when 105 is registered.
                                    strLine = strNumForCA[i] + "&&&" + TDataList.RingToneKind[strNumForCA[i]];
                                    if (MainDataList.TerminalBaseList.ContainsKey(strNumForCA[i]))
                                    {
                                        // 本体から取得できた場合
                                        strDbLine = DBGetTable(SqlConn, strNumForCA[i]) + "&&&" + TDataList.RingToneKind[strNumForCA[i]];
                                    }
                                    else
                                    {
                                        strDbLine = strNumForCA[i] + "&&&" + TDataList.RingToneKind[strNumForCA[i]];
                                    }
                                    // Here the file text, not the database text, goes through
                                    // IsNullOrEmptyChk. strDbLine is appended as built.
                                    IsNullOrEmptyChk(ref strLine);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbLine));
                                }
                            }
                            else
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                            }
                            blnRet = true;
                            blnSameKeyflg[20] = true;
                        }
                        break;

                    // Reaches here for every key not named above. blnRet is reset, and only keys
                    // listed in the inner switch turn it back to true and reach the generic emit
                    // at the end.
                    default:
                        blnRet = false;
                        switch (strKey)
                        {
                            // These keys need no conversion. Setting blnRet lets the tail read
                            // their current TDataList value and emit it unchanged on both sides.
                            case "CA_TOF_SENSOR_FUNC":
                            case "CA_TOF_CALL_DETECT_INTERVAL":
                            case "CA_TOF_CALL_SENSITIVE":
                            case "CA_DP_CALL_PRIORITY":
                            case "CA_CALL_MODE":
                                blnRet = true;
                                break;

                            // The value is resolved through GetComboDataDetail from UserSounds
                            // using the version-3 number and custom entries, then stored under
                            // CA_RING_CONF_TONE itself. The tail reads it back under that key, so
                            // the write must come before the tail read.
                            case "CA_RING_CONF_TONE":
                                strLine = GetComboDataDetail(TDataList.UserSounds, "CA_RING_CONF_TONE_VER3_NO", TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_NO"), TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_CUSTOM"), "IX");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-2 key takes the plain version-3 number; the custom entry
                            // is not used here.
                            case "CA_RING_CONF_TONE_VER2":
                                strLine = TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_NO");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Ring count and the per-input mode and ring-count keys are emitted
                            // exactly as stored in TDataList.
                            case "CA_RING_COUNT":
                            case "CA_CONTACT_INPUT1_MODE":
                            case "CA_CONTACT_INPUT1_CALL_RING_COUNT":
                            case "CA_CONTACT_INPUT2_MODE":
                            case "CA_CONTACT_INPUT2_CALL_RING_COUNT":
                            case "CA_CONTACT_INPUT3_MODE":
                            case "CA_CONTACT_INPUT3_CALL_RING_COUNT":
                            case "CA_CONTACT_INPUT4_MODE":
                            case "CA_CONTACT_INPUT4_CALL_RING_COUNT":
                            case "CA_CONTACT_INPUT5_MODE":
                            case "CA_CONTACT_INPUT5_CALL_RING_COUNT":
                            case "CA_CONTACT_INPUT6_MODE":
                            case "CA_CONTACT_INPUT6_CALL_RING_COUNT":
                                blnRet = true;
                                break;

                            // Same pattern as the ring-confirmation tone: the resolved busy-tone
                            // value replaces whatever was stored under CA_CALL_BUSY_TONE before
                            // the tail emits it.
                            case "CA_CALL_BUSY_TONE":
                                strLine = GetComboDataDetail(TDataList.UserSounds, "CA_CALL_BUSY_TONE_VER3_NO", TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_NO"), TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_CUSTOM"), "IX");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-2 busy-tone key is overwritten with the version-3
                            // number, so its previous stored value is lost for the rest of the
                            // run.
                            case "CA_CALL_BUSY_TONE_VER2":
                                strLine = TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_NO");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The error tone is resolved through GetComboDataDetail with its own
                            // version-3 number and custom keys, then stored under
                            // CA_CALL_ERR_TONE.
                            case "CA_CALL_ERR_TONE":
                                strLine = GetComboDataDetail(TDataList.UserSounds, "CA_CALL_ERR_TONE_VER3_NO", TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_NO"), TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_CUSTOM"), "IX");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-2 error-tone key becomes a copy of
                            // CA_CALL_ERR_TONE_VER3_NO.
                            case "CA_CALL_ERR_TONE_VER2":
                                strLine = TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_NO");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // More pass-through keys: no TDataList rewrite, only the generic emit
                            // of the stored value.
                            case "CA_CALL_RESPEN_FUNC":
                            case "CA_CALLBTN_FUNC":
                            case "CA_AUTO_ANSWER":
                            case "CA_RINGING_COUNT_CALLBTN":
                            case "CA_RINGING_COUNT_CONTACT_INPUT":
                            case "CA_RINGING_COUNT":
                            case "CA_IPCALL_PRIORITY":
                            case "CA_SET_FROM_SUPPORTSOFT":
                                blnRet = true;
                                break;

                            // Joins the number and custom entries into one value. Example: number
                            // 4 and custom A give 4&&&A, which is stored under
                            // CA_RING_CONF_TONE_VER3 and then emitted by the tail.
                            case "CA_RING_CONF_TONE_VER3":
                                strLine = TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // WriteSelectLimitData fills strLine by reference. The text key it
                            // receives depends on Device.IsJate for this terminal's device name.
                            // Both branches end with a break that exits only the inner switch, so
                            // the tail still runs.
                            case "CA_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            // Group and priority become one two-field value. Example: group 2 and
                            // priority 1 give 2&&&1.
                            case "CA_CALL_GROUP":
                                strLine = TDataListRead(TDataList, "CA_CALL_GROUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CALL_GROUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // When Device.IsJate is true, the value is copied from the _FOR_JATE
                            // key. Otherwise the key's own value is read and written back
                            // unchanged before the tail emits it.
                            case "CA_CALL_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CALL_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Contact input 1's tone kind joins its _NO and _CUSTOM entries with
                            // &&&, in the same way as the version-3 tone keys.
                            case "CA_CONTACT_INPUT1_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 1's ring time picks its text key by device in the same way as
                            // CA_RING_TIME; only the key names differ.
                            case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            // The destination group for input 1 is composed as GRP&&&PRI, matching
                            // CA_CALL_GROUP.
                            case "CA_CONTACT_INPUT1_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT1_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT1_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 1's timer change time takes the _FOR_JATE source only when
                            // Device.IsJate is true for the terminal.
                            case "CA_CONTACT_INPUT1_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT1_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Inputs 2 to 6 repeat input 1's four compositions; each reads only
                            // keys carrying its own input number.
                            case "CA_CONTACT_INPUT2_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // For input 2 the JATE and non-JATE text keys differ only by the
                            // _FOR_JATE suffix.
                            case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            // Example: input 2 with GRP 3 and PRI 2 stores and emits 3&&&2.
                            case "CA_CONTACT_INPUT2_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT2_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT2_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The non-JATE branch reads and rewrites the same key, so the stored
                            // value is unchanged and only emitted.
                            case "CA_CONTACT_INPUT2_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT2_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT3_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 3's ring time is also filled through WriteSelectLimitData,
                            // passing strLine by reference.
                            case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            case "CA_CONTACT_INPUT3_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT3_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT3_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 3's timer change time follows the same device-dependent choice
                            // as inputs 1 and 2.
                            case "CA_CONTACT_INPUT3_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT3_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT4_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 4's ring time uses its own pair of text keys, with the
                            // selection made by Device.IsJate.
                            case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            case "CA_CONTACT_INPUT4_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT4_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT4_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT4_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT4_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 5's tone kind is composed as NO&&&CUSTOM.
                            case "CA_CONTACT_INPUT5_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            case "CA_CONTACT_INPUT5_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT5_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT5_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT5_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT5_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT6_CALL_TONE_KIND":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // Input 6 is the last input handled; adding a seventh input would need
                            // new cases here and new slots in blnSameKeyflg for its timer-change
                            // list.
                            case "CA_CONTACT_INPUT6_CALL_RING_TIME":
                                if (Device.IsJate(strDeviceName))
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT_FOR_JATE", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                                else
                                {
                                    WriteSelectLimitData(TDataList, strKey, "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT", ref strLine);
                                    TDataListWrite(ref TDataList, strKey, strLine);
                                    blnRet = true;
                                    break;
                                }
                            case "CA_CONTACT_INPUT6_DST_GRUP":
                                strLine = TDataListRead(TDataList, "CA_CONTACT_INPUT6_DST_GRUP_GRP");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CONTACT_INPUT6_DST_GRUP_PRI");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            case "CA_CONTACT_INPUT6_TIMER_CHGTIME":
                                strLine = Device.IsJate(strDeviceName) ? TDataListRead(TDataList, "CA_CONTACT_INPUT6_TIMER_CHGTIME_FOR_JATE") : TDataListRead(TDataList, strKey);
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-3 busy tone stores NO&&&CUSTOM, whereas the plain and
                            // version-2 busy-tone keys store the resolved or the plain number.
                            case "CA_CALL_BUSY_TONE_VER3":
                                strLine = TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-3 error tone is composed the same way from its own _NO
                            // and _CUSTOM entries.
                            case "CA_CALL_ERR_TONE_VER3":
                                strLine = TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // The version-3 ringing tone is composed as NO&&&CUSTOM.
                            case "CA_RINGING_TONE_VER3":
                                strLine = TDataListRead(TDataList, "CA_RINGING_TONE_VER3_NO");
                                strLine = strLine + "&&&" + TDataListRead(TDataList, "CA_RINGING_TONE_VER3_CUSTOM");
                                TDataListWrite(ref TDataList, strKey, strLine);
                                blnRet = true;
                                break;

                            // All paging destinations are joined into a single pair instead of one
                            // pair per entry. This case has no blnSameKeyflg slot, so every call
                            // with this key appends again.
                            case "CA_ALL_PAGING_DST":
                                strLine = string.Empty;
                                if(TDataList.AllPagingDst.Count > 0)
                                {
                                    // The first destination seeds both texts so that the loop can
                                    // prefix each later one with &&& and no leading separator is
                                    // produced.
                                    strLine = TDataList.AllPagingDst[0];
                                    if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingDst[0]))
                                    {
                                        // 本体から取得できた場合
                                        strDbLine = DBGetTable(SqlConn, TDataList.AllPagingDst[0]);
                                    }
                                    else
                                    {
                                        strDbLine = TDataList.AllPagingDst[0];
                                    }

                                    // Starts at 1 because index 0 was handled above. Example:
                                    // ["101","201"] with only 101 registered gives the file text
                                    // 101&&&201 and the database text <DBGetTable(101)>&&&201.
                                    for (i = 1; i < TDataList.AllPagingDst.Count; i++)
                                    {
                                        strLine = strLine + "&&&" + TDataList.AllPagingDst[i];
                                        if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingDst[i]))
                                        {
                                            // 本体から取得できた場合
                                            strDbLine = strDbLine + "&&&" + DBGetTable(SqlConn, TDataList.AllPagingDst[i]);
                                        }
                                        else
                                        {
                                            strDbLine = strDbLine + "&&&" + TDataList.AllPagingDst[i];
                                        }
                                    }
                                    // Exactly one pair is added, with all destinations in
                                    // collection order.
                                    aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDbLine));
                                }
                                else
                                {
                                    // No destinations still produces one empty pair, so the key is
                                    // present in both outputs.
                                    aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                                }
                                blnRet = true;
                                // Returns here so the generic tail does not append a second pair
                                // read from TDataList under this key.
                                return blnRet;
                        }
                        // Reached only after an inner case accepted the key. The value stored
                        // under strKey (original, or rewritten by TDataListWrite above) becomes
                        // both the file line and the database line.
                        if (blnRet)
                        {
                            // Reading back through TDataListRead is what makes the earlier
                            // TDataListWrite calls visible in the output.
                            strLine = TDataListRead(TDataList, strKey);
                            aryWrite.Add(CreateFileFormatLine(strKey, strLine));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strLine));
                            blnRet = true;
                        }

                        // Ends the outer default. Keys not listed in the inner switch arrive here
                        // with blnRet false and nothing appended.
                        break;

                }
            }
            catch (Exception ex)
            {
                // The log line joins the class name, the current method name from reflection, and
                // the exception text with :: separators. throw; then rethrows the same exception
                // to the caller with its stack trace intact.
                WriteLog("Exception::" + "SSCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // True if the key was handled on this call. For collection keys, false means either an
            // unknown key or a key already written earlier in the run.
            return blnRet;
        }


    }
}
