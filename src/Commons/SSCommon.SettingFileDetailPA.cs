/*
 * Turns one PA setting key and the terminal's data into output lines: one is appended to aryWrite
 * for the setting file and one to aryDbList for the database, both built by CreateFileFormatLine.
 * Simple keys copy the value stored in TDataList. The two all-paging keys join list entries with
 * "&&&", and for the database line they replace each entry found in MainDataList.TerminalBaseList
 * with what DBGetTable returns for it. The four contact-input group keys first combine six
 * sub-values and store the result back into TDataList. Unrecognized keys add nothing and yield
 * false.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Data.SQLite;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Returns true only when strKey is one of the handled PA keys. The lists are only appended
        /// to, never cleared, so calling this for many keys accumulates lines in call order, one
        /// file line and one database line per handled key (the selection key may add no file
        /// line).
        /// </summary>
        public static bool WriteSettingFileDetailPA(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList)
        {
            // Stays false for any key not matched below, which also skips the common output step
            // after the switch.
            bool IsUpdate = false;

            try
            {
                string strSetting = string.Empty;
                // Only the two all-paging cases use this; every other case writes the same text to
                // both the file and the database.
                string strDestination = string.Empty;
                switch (strKey)
                {
                    // 更新のみの処理
                    case "PA_PAGING_MAX":
                    case "PA_PAGING_WAIT_TIME":
                    case "PA_URGENT_CALL_FUNC":
                    case "PA_PAGING_LOCK":
                    case "PA_SET_FROM_SUPPORTSOFT":

                        // These five keys need no conversion; the common block after the switch
                        // reads their stored value and writes it.
                        IsUpdate = true;
                        break;
                    // 全子機一斉時発信（候補）
                    case "PA_ALL_PAGING_DST":

                        strSetting = string.Empty;
                        // With an empty AllPagingDst both outputs still get a line, each with an
                        // empty value, rather than being skipped.
                        if (0 < TDataList.AllPagingDst.Count)
                        {
                            strSetting = TDataList.AllPagingDst[0];

                            // An entry that is a key in TerminalBaseList is replaced in the
                            // database value by DBGetTable's result; other entries pass through
                            // unchanged, while the file value always keeps the raw entries.
                            if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingDst[0]))
                            {
                                strDestination = DBGetTable(SqlConn, TDataList.AllPagingDst[0]);
                            }
                            else
                            {
                                strDestination = TDataList.AllPagingDst[0];
                            }
                            // Starts at 1 because entry 0 already seeded both strings, so "&&&"
                            // appears only between entries. Example: entries A and B with only A
                            // registered give file value "A&&&B" and database value DBGetTable(A)
                            // followed by "&&&B".
                            for (int i = 1; i < TDataList.AllPagingDst.Count; i++)
                            {
                                strSetting = strSetting + "&&&" + TDataList.AllPagingDst[i];
                                if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingDst[i]))
                                {
                                    strDestination = strDestination + "&&&" + DBGetTable(SqlConn, TDataList.AllPagingDst[i]);
                                }
                                else
                                {
                                    strDestination = strDestination + "&&&" + TDataList.AllPagingDst[i];
                                }
                            }
                            //ファイル格納
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetting));
                            // The database line carries strTable as an extra leading argument,
                            // unlike the file line.
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDestination));
                        }
                        else
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                        }
                        IsUpdate = true;
                        // Returns here so the common block after the switch does not add a second
                        // pair of lines read from TDataList for this key.
                        return IsUpdate;

                    // 全子機一斉時発信（選択）
                    case "PA_ALL_PAGING_SELECT":

                        strSetting = string.Empty;
                        // Same joining and terminal lookup as the candidate list above, applied to
                        // AllPagingSelect.
                        if (0 < TDataList.AllPagingSelect.Count)
                        {
                            strSetting = TDataList.AllPagingSelect[0];
                            if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingSelect[0]))
                            {
                                strDestination = DBGetTable(SqlConn, TDataList.AllPagingSelect[0]);
                            }
                            else
                            {
                                strDestination = TDataList.AllPagingSelect[0];
                            }
                            for (int i = 1; i < TDataList.AllPagingSelect.Count; i++)
                            {
                                strSetting = strSetting + "&&&" + TDataList.AllPagingSelect[i];
                                if (MainDataList.TerminalBaseList.ContainsKey(TDataList.AllPagingSelect[i]))
                                {
                                    strDestination = strDestination + "&&&" + DBGetTable(SqlConn, TDataList.AllPagingSelect[i]);
                                }
                                else
                                {
                                    strDestination = strDestination + "&&&" + TDataList.AllPagingSelect[i];
                                }
                            }
                            //ファイル格納
                            if (IsExistExtendMode())
                            {
                                // The file line for the selection is written only when
                                // IsExistExtendMode() is true; the database line is written either
                                // way.
                                aryWrite.Add(CreateFileFormatLine(strKey, strSetting));
                            }
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strDestination));
                        }
                        else
                        {
                            if (IsExistExtendMode())
                            {
                                // The same extend-mode condition governs the empty-selection file
                                // line, so the file may get no line for this key at all.
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            }
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        IsUpdate = true;
                        // Early return for the same reason as the candidate case.
                        return IsUpdate;

                    // 入力１グループ
                    case "PA_CONTACT_INPUT1_DST_GRUP":

                        // Six fields are joined in a fixed order: target, group number, priority,
                        // sound number, custom sound, ringing count. Anything splitting this value
                        // on "&&&" depends on that order and count.
                        strSetting = TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_TARGET");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_GNO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_PRIORITY");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_SOUND_NO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_SOUND_CUSTOM");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_RINGING_COUNT");

                        // Stores the combined value under the group key itself, replacing whatever
                        // was there, so the common block below reads it back and writes it like a
                        // simple key.
                        TDataListWrite(ref TDataList, strKey, strSetting);
                        IsUpdate = true;
                        break;
                    // 入力２グループ
                    case "PA_CONTACT_INPUT2_DST_GRUP":

                        // Same six-field layout as input 1, read from input 2's keys.
                        strSetting = TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_TARGET");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_GNO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_PRIORITY");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_SOUND_NO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_SOUND_CUSTOM");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_RINGING_COUNT");

                        TDataListWrite(ref TDataList, strKey, strSetting);
                        IsUpdate = true;
                        break;
                    // 入力３グループ
                    case "PA_CONTACT_INPUT3_DST_GRUP":

                        // Same six-field layout, read from input 3's keys.
                        strSetting = TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_TARGET");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_GNO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_PRIORITY");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_SOUND_NO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_SOUND_CUSTOM");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_RINGING_COUNT");

                        TDataListWrite(ref TDataList, strKey, strSetting);
                        IsUpdate = true;
                        break;
                    // 入力４グループ
                    case "PA_CONTACT_INPUT4_DST_GRUP":

                        // Same six-field layout, read from input 4's keys.
                        strSetting = TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_TARGET");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_GNO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_PRIORITY");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_SOUND_NO");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_SOUND_CUSTOM");
                        strSetting = strSetting + "&&&" + TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_RINGING_COUNT");

                        TDataListWrite(ref TDataList, strKey, strSetting);
                        IsUpdate = true;
                        break;

                    default:
                        break;
                }
                if (IsUpdate)
                {
                    // Reads back from TDataList rather than using strSetting, so for simple keys
                    // the stored value is written and for group keys the value just stored.
                    strSetting = TDataListRead(TDataList, strKey);

                    aryWrite.Add(CreateFileFormatLine(strKey, strSetting));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetting));
                }
            }
            catch (Exception ex)
            {
                // Logs the method name and the exception text before rethrowing.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                // A bare throw keeps the original stack trace; lines already added to the lists
                // before the failure remain in them.
                throw;
            }
            return IsUpdate;
        }
    }

}
