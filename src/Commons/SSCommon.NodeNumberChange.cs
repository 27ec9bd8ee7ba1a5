/*
 * Renumbers a station, or removes it, across the loaded configuration. With the process flag set,
 * the station under the old number moves to the new number; with it clear, the station is deleted.
 * Every other station's settings are loaded from the SQLite database and scanned for references to
 * the old number. Each reference is moved to the new number or dropped, and short codes record
 * which setting groups changed for the optional per-station write. The association list, the
 * station's settings file, its database table and the shared MainDataList maps are then updated,
 * the old table is dropped, and the terminal file list is rewritten and reloaded.
 * g_RenumberTransferSched carries a renumbered station's transfer schedule, keyed by its current
 * number, across later calls.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Transfer schedules of the stations renumbered in the wizard, by their current number (null: no file).
        /// Their Setting folders keep the old number until the wizard's Complete moves them, so later renumbers
        /// update these and Complete writes them under the new numbers.
        /// </summary>
        public static Dictionary<string, SupportTool.ConfigFiles.TerminalDataList> g_RenumberTransferSched = new Dictionary<string, SupportTool.ConfigFiles.TerminalDataList>();

        /// <summary>
        /// Returns true whenever it runs to the end. Any failure, including a missing
        /// TerminalBaseList entry for strNodeOld, is logged and rethrown, so callers never receive
        /// false. blnProcessFlg chooses renumber (true) or removal (false). blnWriteFlg decides
        /// whether other stations whose references changed are written through
        /// ReadWriteSettingFile. When it is clear, the edits in each station's freshly built list
        /// are lost once that station's loop pass ends. The only other-station write that still
        /// happens is the non-IX schedule write.
        /// </summary>
        public static bool ConfigDataNodeNum_UpDate(SQLiteConnection SqlConn, string strNodeOld, string strNodeNew, bool blnProcessFlg, bool blnWriteFlg)
        {
            // Set only from IsReadAssociationList further down; the final return statement does
            // not read it.
            bool bolRetSts = false;

            try
            {
                // Logs both numbers on entry; the catch block logs any exception under the same
                // method name.
                WriteLog($"Debug::SSCommon::{MethodBase.GetCurrentMethod().Name}::START strNodeOld:strNodeNew=[{strNodeOld}:{strNodeNew}]");

                // The keys are copied before any list changes. A new number added to
                // TerminalBaseList below is therefore not in this snapshot unless it was already a
                // key. Entries removed later are caught by the ContainsKey check inside the loop.
                string[] tmpKeyArray = SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Keys.ToArray();

                int[] iaTypeAr;

                // Replaced with a fresh list for each station in the loop, and again for the
                // renumbered station's reload near the end, so no settings carry over from one
                // station to the next.
                SupportTool.ConfigFiles.TerminalDataList tTermList = new SupportTool.ConfigFiles.TerminalDataList();
                SupportTool.ConfigFiles.TerminalBaseDataList tTermBase = null;
                List<string> ltScheduleTimer = null;
                List<string> ltWeekdayHoliday = null;
                string strUnitName = string.Empty;
                // Collects codes for the setting groups that changed in the station being scanned:
                // "SI", "CA", "FU", "CU", "PA", "TS" and "DS". It is cleared for each station and
                // each code is added at most once. A non-empty list is what allows that station to
                // be written at the end of its pass.
                List<string> ltActionLogData = new List<string>();

                string strTermNo = string.Empty;

                bool blnProcess = false;

                //データの読み込みと書き込みが処理ごちゃ混ぜだが、
                //元々自端末以外のリストアップは参照を減らすために関数外側で行っているのでそのまま応用している
                string strNEIPv4 = string.Empty;
                string strNEIPv6 = string.Empty;
                string strDBFileName = string.Empty;
                string strCBOTCtrlVer = string.Empty;

                // Table name looked up before anything changes. It is used for the final DROP TABLE;
                // the new number gets its own table.
                strDBFileName = DBGetTable(SqlConn, strNodeOld);
                // Throws KeyNotFoundException when strNodeOld is not loaded; the catch block logs
                // and rethrows it before this method has changed any list.
                tTermBase = SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strNodeOld];

                //リスト更新
                if (blnProcessFlg)
                {
                    // The base entry's own number is switched first. The same object is then also
                    // stored under strNodeNew, so both keys point at one entry until the old key
                    // is removed near the end.
                    TBDataAdd(ref tTermBase, "BI_NODE_NO", strNodeNew);

                    // If strNodeNew is already a key, the existing entry is kept. The updated
                    // object is then reachable only through strNodeOld until that key is removed.
                    if (!SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNodeNew))
                    {
                        SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Add(strNodeNew, tTermBase);
                    }
                    if (!SupportTool.ConfigFiles.MainDataList.TermNoList.ContainsKey(strNodeNew))
                    {
                        // A new number is mapped to a table named "Tbl" plus the number, both in
                        // memory and as a parameterised row in the TermNoList table. For example,
                        // number 205 maps to Tbl205.
                        SupportTool.ConfigFiles.MainDataList.TermNoList.Add(strNodeNew, "Tbl" + strNodeNew);
                        SupportTool.Dialogs.NewSystemCreate.ExecuteParam(SqlConn, "INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES (@p0, @p1)", strNodeNew, "Tbl" + strNodeNew);
                    }

                    // From here on g_TerminalNumber holds the new number, even though the rest of
                    // this call still works through strNodeOld's table and base entry.
                    g_TerminalNumber = strNodeNew;

                    // The station's transfer schedule is read from its folder at its first renumber.
                    SupportTool.ConfigFiles.TerminalDataList tdlOwnTransfer = null;
                    // A hit means the station was renumbered earlier and its schedule is already
                    // held under its current number. On a miss, the schedule is read once from the
                    // station's data and kept as null when the read reports failure.
                    if (!g_RenumberTransferSched.TryGetValue(strNodeOld, out tdlOwnTransfer))
                    {
                        SettingDataInit(ref tdlOwnTransfer);
                        tdlOwnTransfer = IsScheduleDataReadTrandfer(SqlConn, strNodeOld, ref tdlOwnTransfer) ? tdlOwnTransfer : null;
                    }
                    // The entry is re-keyed rather than duplicated, so each station keeps one
                    // entry. For example, renumbering 101 to 150 and then 150 to 160 leaves a
                    // single entry under 160 and none under 101 or 150.
                    g_RenumberTransferSched.Remove(strNodeOld);
                    g_RenumberTransferSched[strNodeNew] = tdlOwnTransfer;
                }

                if (!blnProcessFlg)
                {
                    strNEIPv4 = TBDataListRead(tTermBase, "NE_IPV4_SRC_ADDR");
                    strNEIPv6 = TBDataListRead(tTermBase, "NE_IPV6_SRC_ADDR");
                }

                //配列更新
                string strSetEvent = string.Empty;
                string strSrcTermno = string.Empty;
                List<string> ltValueList = null;

                Dictionary<int, List<string>> retAssList = null;

                // Visits every station from the snapshot except the one being changed, and skips
                // keys that are no longer in TerminalBaseList. Each pass loads that station's full
                // settings and removes or re-keys every reference to strNodeOld. The result is
                // written only when codes were collected and blnWriteFlg is set.
                for (int i = 0; i < tmpKeyArray.Length; i++)
                {
                    //処理対象ノード(表示中の端末)を抜かす
                    if ((!tmpKeyArray[i].Equals(strNodeOld)) &&
                        (SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tmpKeyArray[i])))
                    {
                        // Cleared for each station, so codes collected for one station never reach
                        // another station's write.
                        ltActionLogData.Clear();

                        tTermBase = SupportTool.ConfigFiles.MainDataList.TerminalBaseList[tmpKeyArray[i]];

                        tTermList = new SupportTool.ConfigFiles.TerminalDataList();

                        //アドレス帳や関数で使おうとしているホールドオブジェクト等を初期化
                        SettingDataInit(ref tTermList);

                        // A snapshot key equal to strNodeNew existed before this call. For that
                        // key, the settings are read from strNodeOld's data instead of its own.
                        if (!tmpKeyArray[i].Equals(strNodeNew))
                        {
                            IsDBDataAllRead(SqlConn, tmpKeyArray[i], ref tTermList, false, null);
                        }
                        else
                        {
                            IsDBDataAllRead(SqlConn, strNodeOld, ref tTermList, false, null);
                        }
                        // The release type picks the IX or non-IX handler for transfer, schedule
                        // and speed-dial data. It also decides whether a change in contact groups
                        // 1 to 9 is logged as "FU" or "CA".
                        strCBOTCtrlVer = ChkReleaseType(tTermBase);

                        #region アドレス帳
                        //アドレス帳
                        if (tTermList.AddressBook.ContainsKey(strNodeOld))
                        {
                            // Pattern used by every keyed collection below. In renumber mode the
                            // value stored under strNodeOld is added under strNodeNew, and then
                            // the old key is removed in both modes. Removal mode therefore simply
                            // drops the reference.
                            if (blnProcessFlg)
                            {
                                ltValueList = new List<string>();
                                ltValueList = tTermList.AddressBook[strNodeOld];

                                tTermList.AddressBook.Add(strNodeNew, ltValueList);
                            }

                            tTermList.AddressBook.Remove(strNodeOld);
                            // The address book is checked first on a freshly cleared list, so "SI"
                            // is added here without the duplicate check that later groups need.
                            ltActionLogData.Add("SI");
                        }
                        #endregion

                        #region 接点着信先（ドアホンを除く）
                        //接点着信先（ドアホンを除く）
                        if (tTermList.ContactCallDoor.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltValueList = new List<string>();
                                ltValueList = tTermList.ContactCallDoor[strNodeOld];

                                tTermList.ContactCallDoor.Add(strNodeNew, ltValueList);
                            }

                            tTermList.ContactCallDoor.Remove(strNodeOld);
                            // At this point only "SI" can already be in the list, so "CA" is added
                            // without a duplicate check.
                            ltActionLogData.Add("CA");
                        }
                        #endregion

                        #region コールグループ
                        //コールグループ
                        if (tTermList.CallGroupU.ContainsKey(strNodeOld))
                        {

                            if (blnProcessFlg)
                            {
                                // The first call group's value under the old number is re-keyed to
                                // the new number. A change here shares the "SI" code with the
                                // address book.
                                ltScheduleTimer = tTermList.CallGroupU[strNodeOld];

                                tTermList.CallGroupU.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.CallGroupU.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("SI"))
                            {
                                ltActionLogData.Add("SI");
                            }
                        }

                        // The second call group collection is handled the same way and also logs
                        // "SI" if it is not yet present.
                        if (tTermList.CallGroupM.ContainsKey(strNodeOld))
                        {

                            if (blnProcessFlg)
                            {
                                ltWeekdayHoliday = tTermList.CallGroupM[strNodeOld];

                                tTermList.CallGroupM.Add(strNodeNew, ltWeekdayHoliday);
                            }

                            tTermList.CallGroupM.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("SI"))
                            {
                                ltActionLogData.Add("SI");
                            }
                        }

                        // UpdateGroupComMode receives the same numbers and mode. Its true result
                        // is treated as a change and logged as "SI".
                        blnProcess = UpdateGroupComMode(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg);
                        if (blnProcess)
                        {
                            if (!ltActionLogData.Contains("SI"))
                            {
                                ltActionLogData.Add("SI");
                            }
                        }
                        #endregion

                        #region 接点グループ着信
                        //接点グループ着信
                        if (tTermList.DpContactGroup1.ContainsKey(strNodeOld))
                        {
                            // Contact groups 1 to 9 all follow one pattern. The entry is re-keyed
                            // or dropped, and then "FU" is logged for an IX station and "CA" for
                            // any other release type.
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup1[strNodeOld];

                                tTermList.DpContactGroup1.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup1.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup2.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup2[strNodeOld];

                                tTermList.DpContactGroup2.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup2.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup3.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup3[strNodeOld];

                                tTermList.DpContactGroup3.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup3.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup4.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup4[strNodeOld];

                                tTermList.DpContactGroup4.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup4.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup5.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup5[strNodeOld];

                                tTermList.DpContactGroup5.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup5.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup6.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup6[strNodeOld];

                                tTermList.DpContactGroup6.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup6.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup7.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup7[strNodeOld];

                                tTermList.DpContactGroup7.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup7.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup8.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup8[strNodeOld];

                                tTermList.DpContactGroup8.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup8.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup9.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup9[strNodeOld];

                                tTermList.DpContactGroup9.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup9.Remove(strNodeOld);

                            //IXではドアホン、それ以外は接点入力に持っていますので
                            if ("IX" == strCBOTCtrlVer)
                            {
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            else
                            {
                                if (!ltActionLogData.Contains("CA"))
                                {
                                    ltActionLogData.Add("CA");
                                }
                            }
                        }
                        if (tTermList.DpContactGroup10.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                ltScheduleTimer = new List<string>();
                                ltScheduleTimer = tTermList.DpContactGroup10[strNodeOld];

                                tTermList.DpContactGroup10.Add(strNodeNew, ltScheduleTimer);
                            }

                            tTermList.DpContactGroup10.Remove(strNodeOld);

                            // Unlike groups 1 to 9, group 10 has no IX branch and always logs
                            // "CA".
                            if (!ltActionLogData.Contains("CA"))
                            {
                                ltActionLogData.Add("CA");
                            }
                        }
                        #endregion

                        #region 呼出音
                        //呼出音
                        if (tTermList.CallTone.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                // Call tone entries hold one string per station number rather than
                                // a list. They move the same way and log "CA".
                                strUnitName = tTermList.CallTone[strNodeOld];

                                tTermList.CallTone.Add(strNodeNew, strUnitName);
                            }

                            tTermList.CallTone.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("CA"))
                            {
                                ltActionLogData.Add("CA");
                            }
                        }
                        #endregion

                        #region 呼出音ver2
                        //呼出音ver2
                        if (tTermList.CallTone_Ver2.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                // The version 2 call tone table is updated exactly like the first,
                                // so both keep the same station keys after a renumber.
                                strUnitName = tTermList.CallTone_Ver2[strNodeOld];

                                tTermList.CallTone_Ver2.Add(strNodeNew, strUnitName);
                            }

                            tTermList.CallTone_Ver2.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("CA"))
                            {
                                ltActionLogData.Add("CA");
                            }
                        }
                        #endregion

                        #region 呼出音着信リスト
                        //呼出音着信リスト
                        if (tTermList.RingToneKind.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                // Ring tone kinds per station follow the same re-key or drop
                                // pattern and also log "CA".
                                strUnitName = tTermList.RingToneKind[strNodeOld];

                                tTermList.RingToneKind.Add(strNodeNew, strUnitName);
                            }

                            tTermList.RingToneKind.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("CA"))
                            {
                                ltActionLogData.Add("CA");
                            }
                        }
                        #endregion

                        #region 接点出力
                        //接点出力
                        for (int k = 0; k < 10; k++)
                        {
                            // Checks ten contact outputs. k runs from 0 to 9 and the key uses k +
                            // 1, so the keys range from CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO to
                            // CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO. An output whose key is
                            // absent is skipped.
                            if (tTermList.TerminalData.ContainsKey(string.Format("CU_CONTACT_OUTPUT_{0}_SIF_EVENT_NODE_NO", k + 1)))
                            {
                                strSrcTermno = TDataListRead(tTermList, string.Format("CU_CONTACT_OUTPUT_{0}_SIF_EVENT_NODE_NO", k + 1));
                                if (strSrcTermno == strNodeOld)
                                {

                                    // In both modes, an output that points at strNodeOld has its
                                    // usage value set to "1" and its node number emptied. Unlike
                                    // most groups, it is not pointed at strNodeNew, and the change
                                    // is logged as "CU".
                                    TDataListWrite(ref tTermList, string.Format("CU_CONTACT_OUTPUT_{0}_USAGE_VER3", k + 1), "1");

                                    TDataListWrite(ref tTermList, string.Format("CU_CONTACT_OUTPUT_{0}_SIF_EVENT_NODE_NO", k + 1), string.Empty);

                                    if (!ltActionLogData.Contains("CU"))
                                    {
                                        ltActionLogData.Add("CU");
                                    }
                                }
                            }
                        }

                        #endregion

                        #region 一斉放送
                        //一斉放送 - 放送先
                        if (tTermList.AllPagingDst.Contains(strNodeOld))
                        {
                            // Broadcast destinations are a flat collection of numbers. Renumbering
                            // adds strNodeNew and drops strNodeOld, and the change is logged under
                            // both "CA" and "PA".
                            if (blnProcessFlg)
                            {
                                tTermList.AllPagingDst.Add(strNodeNew);
                            }

                            tTermList.AllPagingDst.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("CA"))
                            {
                                ltActionLogData.Add("CA");
                            }
                            if (!ltActionLogData.Contains("PA"))
                            {
                                ltActionLogData.Add("PA");
                            }
                        }

                        //一斉放送 - Pagingボタン着信無効端末
                        if (tTermList.AllPagingSelect.Contains(strNodeOld))
                        {
                            // Membership here is moved the same way, but no code is added. A
                            // change in this collection alone therefore does not cause the station
                            // to be written.
                            if (blnProcessFlg)
                            {
                                tTermList.AllPagingSelect.Add(strNodeNew);
                            }

                            tTermList.AllPagingSelect.Remove(strNodeOld);
                        }

                        #endregion

                        #region ドアホン

                        //ドアホン - 着信音
                        if (tTermList.ContactCallSound.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                // Doorphone call sounds, in both the first and version 2 tables,
                                // are re-keyed or dropped and log "FU".
                                strUnitName = tTermList.ContactCallSound[strNodeOld];

                                tTermList.ContactCallSound.Add(strNodeNew, strUnitName);
                            }

                            tTermList.ContactCallSound.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("FU"))
                            {
                                ltActionLogData.Add("FU");
                            }
                        }
                        if (tTermList.ContactCallSound_Ver2.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                strUnitName = tTermList.ContactCallSound_Ver2[strNodeOld];

                                tTermList.ContactCallSound_Ver2.Add(strNodeNew, strUnitName);
                            }

                            tTermList.ContactCallSound_Ver2.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("FU"))
                            {
                                ltActionLogData.Add("FU");
                            }
                        }

                        //ドアホン - 開錠端末選択
                        if (tTermList.UnlockSet.ContainsKey(strNodeOld))
                        {
                            if (blnProcessFlg)
                            {
                                // Unlock terminal selections follow the same pattern and also log
                                // "FU".
                                strUnitName = tTermList.UnlockSet[strNodeOld];

                                tTermList.UnlockSet.Add(strNodeNew, strUnitName);
                            }

                            tTermList.UnlockSet.Remove(strNodeOld);

                            if (!ltActionLogData.Contains("FU"))
                            {
                                ltActionLogData.Add("FU");
                            }
                        }


                        // Renumber mode replaces name fields equal to strNodeOld with strNodeNew
                        // and leaves the stored IPv4 and IPv6 values unchanged. Removal mode
                        // instead clears the name together with its address fields. It does this
                        // only where the matching _SET_IPV4 key exists.
                        if (blnProcessFlg)
                        {
                            // ドアホン - 来客通知先
                            strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_1_NAME");
                            // Each of the three visitor notice targets is compared separately, so
                            // any of them naming the old number is rewritten.
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_1_NAME", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_2_NAME");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_2_NAME", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                            strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_3_NAME");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_3_NAME", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }

                            // ドアホン - 接点連動着信
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONTACT_INPUT1_SET"))
                            {
                                // Walks 4 inputs by 10 slots, and only when the input 1 setting
                                // key exists. The {1:00} format pads the slot number: j = 2, k = 7
                                // reads FU_TOILET_CONTACT_INPUT2_SET_NAME_07, and k = 10 reads
                                // FU_TOILET_CONTACT_INPUT2_SET_NAME_10.
                                for (int j = 1; j <= 4; j++)
                                {
                                    for (int k = 1; k <= 10; k++)
                                    {
                                        strSetEvent = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_NAME_{1:00}", j, k);

                                        strUnitName = TDataListRead(tTermList, strSetEvent);
                                        if (strUnitName == strNodeOld)
                                        {
                                            TDataListWrite(ref tTermList, strSetEvent, strNodeNew);
                                            if (!ltActionLogData.Contains("FU"))
                                            {
                                                ltActionLogData.Add("FU");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // ドアホン - 来客通知先
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_NOTICE_1_SET_IPV4"))
                            {
                                // Removal clears the IPv4, IPv6 and name fields of a notice target
                                // only when its _SET_IPV4 key exists and its name equals
                                // strNodeOld.
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_1_NAME");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_1_SET_IPV4", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_1_SET_IPV6", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_1_NAME", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_NOTICE_2_SET_IPV4"))
                            {
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_2_NAME");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_2_SET_IPV4", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_2_SET_IPV6", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_2_NAME", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_NOTICE_3_SET_IPV4"))
                            {
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_NOTICE_3_NAME");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_3_SET_IPV4", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_3_SET_IPV6", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_NOTICE_3_NAME", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }

                            // ドアホン - 接点連動着信
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONTACT_INPUT1_SET"))
                            {
                                for (int j = 1; j <= 4; j++)
                                {
                                    for (int k = 1; k <= 10; k++)
                                    {
                                        // For each matching slot, removal clears the name and both
                                        // address keys. For j = 3, k = 1 these are the keys ending
                                        // _SET_NAME_01, _SET_IPV4_01 and _SET_IPV6_01 under
                                        // INPUT3.
                                        strSetEvent = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_NAME_{1:00}", j, k);
                                        string strIPv4Event = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_IPV4_{1:00}", j, k);
                                        string strIPv6Event = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_IPV6_{1:00}", j, k);

                                        strUnitName = TDataListRead(tTermList, strSetEvent);
                                        if (strUnitName == strNodeOld)
                                        {
                                            TDataListWrite(ref tTermList, strIPv4Event, string.Empty);
                                            TDataListWrite(ref tTermList, strIPv6Event, string.Empty);
                                            TDataListWrite(ref tTermList, strSetEvent, string.Empty);
                                            if (!ltActionLogData.Contains("FU"))
                                            {
                                                ltActionLogData.Add("FU");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // ドアホン - 映像出力先
                        if (blnProcessFlg)
                        {
                            // The connected terminal and the three display slots are compared one
                            // by one. A match is replaced with strNodeNew and logged as "FU".
                            strUnitName = TDataListRead(tTermList, "FU_TOILET_CONNECTED_TERM");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_CONNECTED_TERM", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }

                            strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_01");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_01", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }

                            strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_02");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_02", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }

                            strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_03");
                            if (strUnitName == strNodeOld)
                            {
                                TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_03", strNodeNew);
                                if (!ltActionLogData.Contains("FU"))
                                {
                                    ltActionLogData.Add("FU");
                                }
                            }
                        }
                        else
                        {
                            // ドアホン - 映像出力先
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4"))
                            {
                                // In removal mode, all four checks test the same
                                // FU_TOILET_CONNECTED_IPV4 key. A match clears the address,
                                // terminal and channel or output number fields of that one slot.
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_CONNECTED_TERM");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_CONNECTED_IPV4", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_CONNECTED_IPV6", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_CONNECTED_TERM", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_CONNECTED_CHANNEL", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4"))
                            {
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_01");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV4_01", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV6_01", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_01", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4"))
                            {
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_02");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV4_02", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV6_02", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_02", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                            if (tTermList.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4"))
                            {
                                strUnitName = TDataListRead(tTermList, "FU_TOILET_DISPLAY_SET1_TERM_03");
                                if (strUnitName == strNodeOld)
                                {
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV4_03", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_IPV6_03", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_TERM_03", string.Empty);
                                    TDataListWrite(ref tTermList, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03", string.Empty);
                                    if (!ltActionLogData.Contains("FU"))
                                    {
                                        ltActionLogData.Add("FU");
                                    }
                                }
                            }
                        }

                        #endregion

                        #region 一斉放送 - 転送
                        //一斉放送 - 転送
                        if (strCBOTCtrlVer == "IX")
                        {
                            // Transfer settings go to the IX or non-IX updater, called once with
                            // true and once with false as the last argument. Each result is
                            // checked before the next call overwrites blnProcess, so a change from
                            // either call logs "TS".
                            blnProcess = UpdateTransferTermNoDataIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg, true);
                        }
                        else
                        {
                            blnProcess = UpdateTransferTermNoDataNewIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg, true);
                        }
                        if (blnProcess)
                        {
                            if (!ltActionLogData.Contains("TS"))
                            {
                                ltActionLogData.Add("TS");
                            }
                        }
                        if (strCBOTCtrlVer == "IX")
                        {
                            blnProcess = UpdateTransferTermNoDataIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg, false);
                        }
                        else
                        {
                            blnProcess = UpdateTransferTermNoDataNewIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg, false);
                        }
                        if (blnProcess)
                        {
                            if (!ltActionLogData.Contains("TS"))
                            {
                                ltActionLogData.Add("TS");
                            }
                        }
                        #endregion
                        #region 一斉放送 - 時間予定転送
                        if (strCBOTCtrlVer == "IX")
                        {
                            // IX schedule transfers are updated inside this station's list and,
                            // like the other groups, reach storage only through the write at the
                            // end of the pass.
                            blnProcess = UpdateScheduleTransferTermNoDataIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg);
                            if (blnProcess)
                            {
                                if (!ltActionLogData.Contains("TS"))
                                {
                                    ltActionLogData.Add("TS");
                                }
                            }
                        }
                        else
                        {
                            // Non-IX schedule data is read from the database into this station's
                            // list and written straight back when changed. This write does not
                            // depend on blnWriteFlg and adds no code to the list.
                            // A station renumbered before has its schedule held in g_RenumberTransferSched.
                            SupportTool.ConfigFiles.TerminalDataList tdlTransfer = null;
                            if (g_RenumberTransferSched.TryGetValue(tmpKeyArray[i], out tdlTransfer))
                            {
                                if (tdlTransfer != null)
                                {
                                    // The held schedule is updated in memory and the result is not
                                    // used. A null value means no schedule file was found, and
                                    // that station is skipped.
                                    UpdateScheduleTransferTermNoDataNewIX(ref tdlTransfer, strNodeOld, strNodeNew, blnProcessFlg);
                                }
                            }
                            else
                            {
                                // The read result is not checked, and the update runs on whatever
                                // the list holds. The schedule is written back to the database
                                // only when the updater reports a change.
                                IsScheduleDataReadTrandfer(SqlConn, tmpKeyArray[i], ref tTermList);
                                blnProcess = UpdateScheduleTransferTermNoDataNewIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg);
                                if (blnProcess)
                                {
                                    WriteScheduleDataTransfer(SqlConn, tmpKeyArray[i], tTermList);
                                }
                            }
                        }
                        #endregion
                        #region スピードダイアルボタン

                        //スピードダイアルボタン設定
                        if (strCBOTCtrlVer == "IX")
                        {
                            // Speed-dial buttons use the IX or non-IX updater, and a reported
                            // change is logged as "DS".
                            blnProcess = UpdateSpeeddialBtnTermNoDataIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg);
                        }
                        else
                        {
                            blnProcess = UpdateSpeeddialBtnTermNoDataNewIX(ref tTermList, strNodeOld, strNodeNew, blnProcessFlg, false);
                        }
                        if (blnProcess)
                        {
                            if (!ltActionLogData.Contains("DS"))
                            {
                                ltActionLogData.Add("DS");
                            }
                        }
                        #endregion

                        #region 設定情報モニタリングの設定情報
                        // Runs backwards because a match inserts a new entry at j + 1 and removes
                        // entry j. That only shifts entries above j, which have already been
                        // visited, so no entry is skipped or seen twice.
                        for (int j = tTermList.ScanMonitoring.Count - 1; j >= 0; j--)
                        {
                            List<string> rtList = SubStringData(tTermList.ScanMonitoring[j]);

                            strSrcTermno = rtList[0];
                            strSetEvent = rtList[1];

                            // Only entries whose first part is "1" are compared with strNodeOld;
                            // every other entry is left as it is.
                            if ("1" == strSrcTermno)
                            {
                                if (strSetEvent == strNodeOld)
                                {
                                    if (blnProcessFlg)
                                    {
                                        strUnitName = strSrcTermno + "&&&" + strNodeNew;
                                        // Inserting and then removing leaves the rebuilt entry in
                                        // the old position. With old 105 and new 205,
                                        // ["1&&&105","2&&&105"] becomes
                                        // ["1&&&105","1&&&205","2&&&105"] and then
                                        // ["1&&&205","2&&&105"].
                                        tTermList.ScanMonitoring.Insert(j + 1, strUnitName);
                                    }

                                    tTermList.ScanMonitoring.RemoveAt(j);

                                    if (!ltActionLogData.Contains("DS"))
                                    {
                                        ltActionLogData.Add("DS");
                                    }
                                }
                            }
                        }
                        #endregion

                        #region グループ着信始動設定
                        // Ten unlock operation groups, numbered 1 to 10 and passed as strings
                        // through TryParseString, are each checked for a key equal to strNodeOld
                        // and logged as "DS" on a match.
                        for (int j = 1; j <= 10; j++)
                        {
                            string strCntNo = TryParseString(j);

                            Dictionary<string, string> dicValueList = GetUnlockOperationGroup(tTermList, strCntNo);
                            if (dicValueList.ContainsKey(strNodeOld))
                            {
                                if (blnProcessFlg)
                                {
                                    strUnitName = dicValueList[strNodeOld];
                                    // Dictionary.Add throws ArgumentException if strNodeNew is
                                    // already a key in this group. That ends the whole call
                                    // through the catch block.
                                    dicValueList.Add(strNodeNew, strUnitName);
                                }

                                dicValueList.Remove(strNodeOld);

                                if (!ltActionLogData.Contains("DS"))
                                {
                                    ltActionLogData.Add("DS");
                                }

                            }
                        }
                        #endregion

                        // A station is written only when at least one code was collected and
                        // blnWriteFlg is set. The collected codes are passed together with its
                        // number, settings and base entry.
                        if (blnWriteFlg && 0 < ltActionLogData.Count)
                        {
                            ReadWriteSettingFile(SqlConn, tmpKeyArray[i], tTermList, tTermBase, ltActionLogData, false, null, null, false);
                        }
                    }
                }

                // 関連づいている端末リストの更新
                retAssList = new Dictionary<int, List<string>>();
                // A failed read is logged but does not stop the method. The loop below then runs
                // over whatever retAssList holds, possibly nothing.
                bolRetSts = IsReadAssociationList(ref retAssList, false);

                if (!bolRetSts)
                {
                    WriteLog($"Error::SSCommon::{MethodBase.GetCurrentMethod().Name}::IsReadAssociationList=[{bolRetSts}]");
                }

                iaTypeAr = retAssList.Keys.ToArray();
                for (int i = 0; i < iaTypeAr.Length; i++)
                {
                    // Item 0 of each association entry is compared with strNodeOld.
                    strTermNo = GetArrayItem(retAssList[iaTypeAr[i]], 0);

                    //処理対象ノードを抜かす
                    if (strNodeOld.Equals(strTermNo))
                    {
                        // 関連づいている情報を削除する。
                        DeleteAssociationList(strNodeOld);

                        // A matching entry is first deleted by the old number. In renumber mode,
                        // item 0 is then replaced with strNodeNew and items 0 to 2 are written
                        // back as an association under the new number.
                        if (blnProcessFlg)
                        {
                            retAssList[iaTypeAr[i]][0] = strNodeNew;

                            string strSrcTno = GetArrayItem(retAssList[iaTypeAr[i]], 0);
                            string strAllTno = GetArrayItem(retAssList[iaTypeAr[i]], 1);
                            string strSysTno = GetArrayItem(retAssList[iaTypeAr[i]], 2);

                            WriteAssociationList(strSrcTno, strAllTno, strSysTno);
                        }
                    }
                }

                //////
                // 設定ファイル名を作り直し、
                // 而してファイル名を更新を行う
                //////
                tTermBase = SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strNodeOld];

                // The old entry is read again here. In renumber mode it is the same object stored
                // under strNodeNew, and its LoadDirectory value is the path of the settings file
                // that is moved below.
                string orgFile = TBDataListRead(tTermBase, "LoadDirectory");
                // Holds the single DROP TABLE statement that runs near the end.
                List<string> lst = new List<string>(1);

                // 設定ファイルパス
                string strSetDir = $"{g_LoadSystemDirectry}\\Setting\\{strNodeOld}";

                // ディレクトリを更新
                // A renumbered station's folder is moved once, by the wizard's Complete (Parent),
                // which moves every renumbered folder by the old-to-new map; only removal acts here.
                if (!blnProcessFlg)
                {
                    // Removal deletes the Setting folder that still carries the old number, for
                    // example the folder 105 under the Setting directory of the loaded system.
                    DeleteDirectory(strSetDir);
                }

                // T[A-F][0-9]が消えるので注意
                strDBFileName = DBGetTable(SqlConn, strNodeOld);

                // Renumber mode builds the new number's file, table and list entries from the old
                // table, and only then falls through to the shared cleanup that drops the old
                // table.
                if (blnProcessFlg)
                {
                    // Reloads the renumbered station's own settings from the old number's table,
                    // which still exists at this point. The in-memory list and the write below
                    // therefore use the stored settings.
                    tTermList = new SupportTool.ConfigFiles.TerminalDataList();
                    SettingDataInit(ref tTermList);
                    IsDBDataAllRead(SqlConn, strNodeOld, ref tTermList, false, null);

                    // ファイル名を作り直し、
                    string replaceFile = CreateSaveFileName(strNodeNew, DateTime.Now);
                    // The new file name is built from the new number and the current time, and
                    // placed in the same folder as the old file.
                    string saveFile = Path.GetDirectoryName(orgFile) + "\\" + replaceFile;

                    // 引数を更新
                    if (File.Exists(orgFile))
                    {
                        // Any file already at the target path is removed first, because File.Move
                        // fails when the target exists. If the old file is missing, nothing is
                        // moved, but LoadDirectory still points at the new path.
                        MethodCommon.DeleteFile(saveFile);
                        File.Move(orgFile, saveFile);
                    }

                    tTermBase.TerminalData["LoadDirectory"] = saveFile;

                    // リストを更新
                    SupportTool.ConfigFiles.MainDataList.TerminalList = tTermList;

                    List<string> valueList = new List<string>();
                    // Creates the table and its KEYNAME index for the new number, for example
                    // Tbl205 and Idx205. IF NOT EXISTS lets the call go ahead when that table is
                    // already present.
                    string tableTmp = $"CREATE TABLE IF NOT EXISTS Tbl{strNodeNew} (KEYNAME TEXT NOT NULL,VALUE TEXT);";
                    string idxTmp = $"CREATE INDEX IF NOT EXISTS Idx{strNodeNew} ON Tbl{strNodeNew}(KEYNAME)";
                    // The new table starts as a copy of the old one, so keys the write below does not
                    // cover stay with the station.
                    valueList.Add($"INSERT INTO Tbl{strNodeNew} (KEYNAME, VALUE) SELECT KEYNAME, VALUE FROM {strDBFileName}");

                    // ローカル格納用のデータベースを作成しデータを格納する。
                    SupportTool.Sql.SQLCommon.InitTable(SqlConn, tableTmp, idxTmp, valueList);

                    // Writes the reloaded settings under the new number into its own table; the
                    // write reads the base entry stored under that number at the start.
                    WriteSettingFile(SqlConn, strNodeNew, tTermList, tTermBase, null, false);

                    // BI_NODE_NO was already set to the new number at the start in this mode.
                    // Setting it again after the write keeps the entry carrying the new number.
                    TBDataAdd(ref tTermBase, "BI_NODE_NO", strNodeNew);

                    // Both keys were added under this same flag at the start. These adds therefore
                    // take effect only if the entries were taken out in between, and TermNoList
                    // would then map the new number to the old table name.
                    if (!SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNodeNew))
                    {
                        SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Add(strNodeNew, tTermBase);
                    }
                    if (!SupportTool.ConfigFiles.MainDataList.TermNoList.ContainsKey(strNodeNew))
                    {
                        SupportTool.ConfigFiles.MainDataList.TermNoList.Add(strNodeNew, strDBFileName);

                    }

                    // The old table is dropped below, so its name leaves TableList.
                    SupportTool.ConfigFiles.MainDataList.TableList.Remove(strDBFileName);

                    // TableList maps a table name to its station number. The new table is
                    // registered, and an existing mapping under that name is overwritten.
                    if (!SupportTool.ConfigFiles.MainDataList.TableList.ContainsKey("Tbl" + strNodeNew))
                    {
                        SupportTool.ConfigFiles.MainDataList.TableList.Add("Tbl" + strNodeNew, strNodeNew);
                    }
                    else
                    {
                        SupportTool.ConfigFiles.MainDataList.TableList["Tbl" + strNodeNew] = strNodeNew;

                    }

                }
                else
                {
                    // Removal only unregisters the old table name and creates nothing in its
                    // place.
                    if (SupportTool.ConfigFiles.MainDataList.TableList.ContainsKey(strDBFileName))
                    {
                        SupportTool.ConfigFiles.MainDataList.TableList.Remove(strDBFileName);
                    }
                }

                // 古い端末のリスト情報を削除する。（ここより上に処理を入れてください。）
                // 画面ではrefを使用しているので新ノードNoに更新完了するまでは削除できないよ！
                if (SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNodeOld))
                {
                    // The old keys are removed after the rename above, which still reads
                    // TerminalBaseList[strNodeOld]. In renumber mode the base entry stays
                    // reachable under strNodeNew.
                    SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Remove(strNodeOld);
                }
                if (SupportTool.ConfigFiles.MainDataList.TermNoList.ContainsKey(strNodeOld))
                {
                    SupportTool.ConfigFiles.MainDataList.TermNoList.Remove(strNodeOld);
                }

                // The table name is joined into the statement exactly as DBGetTable returned it.
                // In renumber mode the copy into the new table was issued earlier, before this
                // drop runs.
                lst.Add("DROP TABLE " + strDBFileName);

                SupportTool.Sql.SQLCommon.Transaction(SqlConn, lst);

                // Runs in both modes. Any single quote in the old number is doubled so the value
                // stays inside the SQL string literal.
                SupportTool.Sql.SQLCommon.Transaction(SqlConn, "DELETE FROM TermNoList WHERE TERMNO='" + strNodeOld.Replace("'", "''") + "'");

                // An empty list is handed to WriteTerminalList together with the path of
                // SettingFileList.txt under CommonData.
                List<string> ltSettingFileData = new List<string>();

                // 画面で更新してあるが、削除された端末があるように、一覧ファイルを更新する。
                string strPathFile = g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                // The list file is written first and then loaded back from the same path, so the
                // loaded file list follows what was just written.
                WriteTerminalList(ltSettingFileData, strPathFile);

                //最後に開いたファイル一覧を更新
                IsLoadTerminalFileList(g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");

                WriteLog($"Debug::SSCommon::{MethodBase.GetCurrentMethod().Name}::End");
            }
            catch (Exception e)
            {
                // Logs the full exception text and rethrows with throw;, which keeps the original
                // stack trace. Steps this method already completed are not undone here.
                WriteLog($"Exception::SSCommon::{MethodBase.GetCurrentMethod().Name}::{e}");
                throw;
            }

            return true;
        }
    }
}
