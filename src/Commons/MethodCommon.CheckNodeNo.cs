/*
 * Reconciles one terminal's stored settings in TDataList with the terminals and cameras currently
 * listed in MainDataList. CheckNodeNo first drops address-book entries whose terminals are no
 * longer listed and passes their keys to SSCommon.UnregistTerminal. It then matches each
 * network-camera address-book entry to a registered camera by address, adopting that camera's
 * number and fields or assigning a free number, and records old-to-new numbers in dicNew. Those
 * numbers are applied to the video-set and interlock tables, so that step must come after the
 * address-book pass. Finally it prunes or edits the call-group and contact-group tables according
 * to the release type.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data.SQLite;

namespace SupportTool.Commons
{
    public partial class MethodCommon
    {
        /// <summary>
        /// Bundles a file name, a division and a key name as three public strings; being a struct,
        /// it is copied on every assignment.
        /// </summary>
        private struct FileData
        {
            public string strFileName;

            public string strDivision;

            public string strKeyName;

            public FileData(string strFileName, string strDivision, string strKeyName)
            {
                this.strFileName = strFileName;
                this.strDivision = strDivision;
                this.strKeyName = strKeyName;
            }
        }

        /// <summary>
        /// Column indices 0 through 4, one per constant, so grid code can refer to columns by name
        /// instead of literal numbers.
        /// </summary>
        public static int INTER_COL_CONST = 0;

        public static int INTER_COL_NUMBER = 1;

        public static int INTER_COL_NAME = 2;

        public static int INTER_COL_LOCATION = 3;

        public static int INTER_COL_DEVICE = 4;

        /// <summary>
        /// Row indices 0 through 3 for the ADDRESSCREATE grid layout, in the order title, number,
        /// name, select.
        /// </summary>
        public static int ADDRESSCREATE_ROW_TITLE = 0;

        public static int ADDRESSCREATE_ROW_NUMBER = 1;

        public static int ADDRESSCREATE_ROW_NAME = 2;

        public static int ADDRESSCREATE_ROW_SELECT = 3;

        /// <summary>
        /// Evaluated once when MethodCommon's static fields are initialized, so it holds the
        /// language text loaded at that moment and does not follow later changes.
        /// </summary>
        public static string ADDRESSCREATE_SELECTED = SSConstLanguage.LanguageData.AddLblGrid_2;

        /// <summary>
        /// Works only through side effects: the collections reachable from TDataList are edited in
        /// place, and TBDataList supplies the release type and the BI_NODE_NO value.
        /// </summary>
        private static void CheckNodeNo(SQLiteConnection SqlConn, ref TerminalDataList TDataList,
            ref TerminalBaseDataList TBDataList)
        {
            try
            {
                // The release type steers several branches below: "NewIX" keeps IP terminals in
                // the address book, and "IX" selects the smaller digit range, the
                // CallGroupU/CallGroupM pruning and the reset of contact groups 1 to 9.
                string releaseType = SSCommon.ChkReleaseType(TBDataList);
                string nodeno = string.Empty;
                string place = string.Empty;
                string[] strAssociationTgt = null;
                int[] intAssociationTgt = null;
                List<string> sDataList = new List<string>();
                List<string> number = new List<string>();
                string data = string.Empty;
                Dictionary<int, List<string>> dicSubgrp = new Dictionary<int, List<string>>();
                // Upper bound for the free-number search further down, which tries keys 1 through
                // this value.
                int intMax = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;
                // Passed on to UnregistTerminal together with the keys removed below.
                place = SSCommon.TBDataListRead(TBDataList, "BI_NODE_NO");

                // Keys are copied to an array first because a Dictionary cannot have entries
                // removed while its live Keys collection is being enumerated; doing so would
                // throw.
                strAssociationTgt = TDataList.AddressBook.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    // A key is removed when it is missing from TerminalBaseList, except that under
                    // "NewIX" a key found in IPTerminalList is kept. Example: key "12" absent from
                    // both lists is removed for every release type.
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (releaseType != "NewIX" || !MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))
                        {
                            number.Add(strAssociationTgt[i]);
                            TDataList.AddressBook.Remove(strAssociationTgt[i]);
                        }
                    }
                }
                // UnregistTerminal is called only when at least one key was removed.
                if (0 < number.Count)
                {
                    SSCommon.UnregistTerminal(SqlConn, ref TDataList, place, number);
                }

                // dicSubgrp is cleared and then filled through ref; each non-empty list is read
                // below with element 0 as the camera number and elements 1 to 7 as its fields.
                dicSubgrp.Clear();
                SSCommon.IsReadRegistedCamera(ref dicSubgrp);

                List<int> listKey = new List<int>();
                int digits = 0;
                bool isUsed = false;
                Dictionary<string, string> dicNew = new Dictionary<string, string>();
                List<int> listUnmatched = new List<int>();
                string ipAddress = string.Empty;

                intAssociationTgt = TDataList.NwCameraAddressBook.Keys.ToArray<int>();
                // listKey collects the numbers already held by registered cameras, parsed with
                // TryParseInt32 from element 0, so the free-number search later skips them.
                foreach (int key in dicSubgrp.Keys)
                {
                    if (dicSubgrp[key].Count > 0)
                    {
                        listKey.Add(SSCommon.TryParseInt32(dicSubgrp[key][0]));
                    }
                }
                
                // The digit count fixes the string form of every camera number built below; stored
                // and new numbers compare equal only when formatted the same way.
                if (releaseType == "IX")
                {
                    digits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                }
                else
                {
                    digits = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                }

                // Empty address-book entries are skipped entirely: they are neither matched nor
                // renumbered.
                for (int i = 0; i < intAssociationTgt.Length; i++)
                {
                    if(TDataList.NwCameraAddressBook[intAssociationTgt[i]].Count>0)
                    {
                        isUsed = false;
                        ipAddress = string.Empty;
                        // Element 5 of an entry is the address compared under IPv4 and element 6
                        // the one used otherwise. If Transmission is neither IPv4 nor IPv6,
                        // element 6 is read but neither branch below runs, so the entry always
                        // ends up unmatched.
                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                        {
                            ipAddress = TDataList.NwCameraAddressBook[intAssociationTgt[i]][5];
                        }
                        else
                        {
                            ipAddress = TDataList.NwCameraAddressBook[intAssociationTgt[i]][6];
                        }
                        // The first registered camera whose address matches wins, because of the
                        // break. A camera's element 5 counts as a match only when it is non-empty,
                        // which keeps two empty strings from matching.
                        foreach (int key in dicSubgrp.Keys)
                        {
                            if (dicSubgrp[key].Count > 0)
                            {
                                nodeno = dicSubgrp[key][0];
                                nodeno = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(nodeno), digits);
                                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                {
                                    // On an IPv4 match the entry takes the camera's fields 1 to 4,
                                    // and its element 6 is refreshed from camera element 7.
                                    // Element 5 stays as it was when matched.
                                    if (ipAddress == dicSubgrp[key][6] ||
                                        (ipAddress == dicSubgrp[key][5] && !string.IsNullOrEmpty(dicSubgrp[key][5])))
                                    {
                                        // Only a changed number is recorded in dicNew, mapping the
                                        // old number to the camera's number; dicNew.Add needs
                                        // every old number to be distinct across entries.
                                        if (nodeno != TDataList.NwCameraAddressBook[intAssociationTgt[i]][0])
                                        {
                                            dicNew.Add(TDataList.NwCameraAddressBook[intAssociationTgt[i]][0], nodeno);
                                            TDataList.NwCameraAddressBook[intAssociationTgt[i]][0] = nodeno;
                                        }
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][1] = dicSubgrp[key][1];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][2] = dicSubgrp[key][2];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][3] = dicSubgrp[key][3];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][4] = dicSubgrp[key][4];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][6] = dicSubgrp[key][7];
                                        isUsed = true;
                                        break;
                                    }
                                }
                                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                                {
                                    // Mirrors the IPv4 case with the slots swapped: entry element
                                    // 6 is compared with camera element 7, and entry element 5 is
                                    // refreshed from camera element 6.
                                    if (ipAddress == dicSubgrp[key][7] ||
                                        (ipAddress == dicSubgrp[key][5] && !string.IsNullOrEmpty(dicSubgrp[key][5])))
                                    {
                                        if (nodeno != TDataList.NwCameraAddressBook[intAssociationTgt[i]][0])
                                        {
                                            dicNew.Add(TDataList.NwCameraAddressBook[intAssociationTgt[i]][0], nodeno);
                                            TDataList.NwCameraAddressBook[intAssociationTgt[i]][0] = nodeno;
                                        }
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][1] = dicSubgrp[key][1];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][2] = dicSubgrp[key][2];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][3] = dicSubgrp[key][3];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][4] = dicSubgrp[key][4];
                                        TDataList.NwCameraAddressBook[intAssociationTgt[i]][5] = dicSubgrp[key][6];
                                        isUsed = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // An unmatched entry is marked by an empty new number in dicNew and by its
                        // key in listUnmatched; the next loop replaces the empty value.
                        if(!isUsed)
                        {
                            dicNew.Add(TDataList.NwCameraAddressBook[intAssociationTgt[i]][0], string.Empty);
                            listUnmatched.Add(intAssociationTgt[i]);
                        }
                    }
                }

                // IDを入れないと、Keystring更新でKey生成されないから無理やり入れる
                for (int i = 0; i < intAssociationTgt.Length; i++)
                {
                    // Each unmatched entry takes the smallest key from 1 to intMax that no camera
                    // and no earlier entry holds. Example: with listKey {1, 2, 4}, the first
                    // unmatched entry gets 3 and the next gets 5. If every key is taken, dicNew
                    // keeps the empty string and element 0 keeps its old number.
                    if (listUnmatched.Contains(intAssociationTgt[i]) && dicNew.ContainsKey(TDataList.NwCameraAddressBook[intAssociationTgt[i]][0]) &&
                        string.IsNullOrEmpty(dicNew[TDataList.NwCameraAddressBook[intAssociationTgt[i]][0]]))
                    {
                        for (int key = 1; key <= intMax; key++)
                        {
                            if (!listKey.Contains(key))
                            {
                                listKey.Add(key);
                                nodeno = SSCommon.ZeroFillFormat(key, digits);
                                dicNew[TDataList.NwCameraAddressBook[intAssociationTgt[i]][0]] = nodeno;
                                TDataList.NwCameraAddressBook[intAssociationTgt[i]][0] = nodeno;
                                break;
                            }
                        }
                    }
                }

                // With dicNew complete, each video-set row whose element 0 holds an old number is
                // rewritten to the new one, and rows not in dicNew are left alone. An old number
                // mapped to an empty string leaves element 0 empty here.
                intAssociationTgt = TDataList.NwCameraVideoSet.Keys.ToArray<int>();
                for (int i = 0; i < intAssociationTgt.Length; i++)
                {
                    if (TDataList.NwCameraVideoSet[intAssociationTgt[i]].Count > 0 && dicNew.ContainsKey(TDataList.NwCameraVideoSet[intAssociationTgt[i]][0]))
                    {
                        TDataList.NwCameraVideoSet[intAssociationTgt[i]][0] = dicNew[TDataList.NwCameraVideoSet[intAssociationTgt[i]][0]];
                    }
                }

                // Applies the same rewrite to interlock rows, keyed on element 0.
                intAssociationTgt = TDataList.NwCameraInterLock.Keys.ToArray<int>();
                for (int i = 0; i < intAssociationTgt.Length; i++)
                {
                    if (TDataList.NwCameraInterLock[intAssociationTgt[i]].Count > 0 && dicNew.ContainsKey(TDataList.NwCameraInterLock[intAssociationTgt[i]][0]))
                    {
                        TDataList.NwCameraInterLock[intAssociationTgt[i]][0] = dicNew[TDataList.NwCameraInterLock[intAssociationTgt[i]][0]];
                    }
                }

                // IX prunes CallGroupU and CallGroupM by TerminalBaseList alone; other release
                // types instead filter the members inside each CallGroupMode value.
                if (releaseType == "IX")
                {
                    strAssociationTgt = TDataList.CallGroupU.Keys.ToArray<string>();
                    for (int i = 0; i < strAssociationTgt.Length; i++)
                    {
                        if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                        {
                            TDataList.CallGroupU.Remove(strAssociationTgt[i]);
                        }
                    }

                    strAssociationTgt = TDataList.CallGroupM.Keys.ToArray<string>();
                    for (int i = 0; i < strAssociationTgt.Length; i++)
                    {
                        if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                        {
                            TDataList.CallGroupM.Remove(strAssociationTgt[i]);
                        }
                    }
                }
                else
                {
                     strAssociationTgt = TDataList.CallGroupMode.Keys.ToArray<string>();
                     for (int i = 0; i < strAssociationTgt.Length; i++)
                     {
                        // The value is read back as a flat list taken three items at a time,
                        // number first, so its length must be a multiple of three for j + 1 and j
                        // + 2 to exist.
                        sDataList = SSCommon.SubStringData(TDataList.CallGroupMode[strAssociationTgt[i]]);
                        data = string.Empty;
                        for (int j = 0; j < sDataList.Count; j += 3)
                        {
                            nodeno = sDataList[j];
                            // A triple is kept when its number is in either list and is rejoined
                            // with "&&&". Example: triples (A, x, y) and (B, p, q) with only A
                            // known give "A&&&x&&&y". If no triple survives, the key stays with an
                            // empty value rather than being removed.
                            if (MainDataList.TerminalBaseList.ContainsKey(nodeno) || MainDataList.IPTerminalList.ContainsKey(nodeno))
                            {
                                if (!string.IsNullOrEmpty(data))
                                {
                                    data = data + "&&&";
                                }
                                data = data + nodeno;
                                data = data + "&&&" + sDataList[j + 1];
                                data = data + "&&&" + sDataList[j + 2];
                            }
                        }
                        TDataList.CallGroupMode[strAssociationTgt[i]] = data;
                     }
                }
                
                // For terminals outside TerminalBaseList, an entry listed in IPTerminalList is
                // kept with element 0 set to "1" under every release type; any other entry is
                // removed.
                strAssociationTgt = TDataList.ContactCallDoor.Keys.ToArray<string>();
                 for (int i = 0; i < strAssociationTgt.Length; i++)
                 {
                     if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                     {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            TDataList.ContactCallDoor[strAssociationTgt[i]][0] = "1";
                        }
                        else
                        {
                            TDataList.ContactCallDoor.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                // Groups 1 to 9 follow the ContactCallDoor rule, except that element 0 is set to
                // "1" only for IX; other release types keep IP terminal entries unchanged.
                strAssociationTgt = TDataList.DpContactGroup1.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup1[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup1.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup2.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup2[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup2.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup3.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup3[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup3.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup4.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup4[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup4.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup5.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup5[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup5.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup6.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup6[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup6.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup7.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup7[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup7.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup8.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup8[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup8.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                strAssociationTgt = TDataList.DpContactGroup9.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]))
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))/*解錠時間の設定をDkのみから全端末に変更*/
                        {
                            if ("IX" == releaseType)
                            {
                                TDataList.DpContactGroup9[strAssociationTgt[i]][0] = "1";
                            }
                        }
                        else
                        {
                            TDataList.DpContactGroup9.Remove(strAssociationTgt[i]);
                        }
                    }
                }

                // Group 10 only drops keys absent from both lists and never edits element 0.
                strAssociationTgt = TDataList.DpContactGroup10.Keys.ToArray<string>();
                for (int i = 0; i < strAssociationTgt.Length; i++)
                {
                    if (!MainDataList.TerminalBaseList.ContainsKey(strAssociationTgt[i]) &&
                        !MainDataList.IPTerminalList.ContainsKey(strAssociationTgt[i]))
                    {
                        TDataList.DpContactGroup10.Remove(strAssociationTgt[i]);
                    }
                }
            }
            catch (Exception ec)
            {
                // Any exception from the steps above is reported with the class and method name.
                // Steps after the failure are skipped, and edits already made to TDataList remain.
                SSCommon.MessageError("MethodCommon", MethodBase.GetCurrentMethod().Name, ec);
            }
        }
    }
}
