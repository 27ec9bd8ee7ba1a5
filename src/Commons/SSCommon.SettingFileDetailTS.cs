/*
 * Turns one TS setting key into matching lines for the configuration file list (aryWrite) and the
 * database list (aryDbList), reading each value from the terminal data list. Callers reuse the
 * same lists and the same blnSameKeyflg array across calls, so the two multi-slot VER3 destination
 * keys are expanded once and skipped on any later call. Destination values that are keys of
 * MainDataList.TerminalBaseList are replaced by DBGetTable's result in the DB line only, while the
 * file line keeps the raw value. The result is true when a main path wrote the key; it is false
 * for unknown keys, repeated VER3 keys, a non-IX call report key and the weekly keys, and the
 * weekly keys still write lines.
 */
using System;
using System.Collections.Generic;
using SupportTool.Commons;
using Renci.SshNet;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SQLite;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /**
    * 機能      : 共通クラス
    */
    public static partial class SSCommon
    {
        /// <summary>TransferWeeklySched の曜日キー（日曜=0）</summary>
        private static class WEEK_DATE
        {
            /// <summary>
            /// The seven values index TDataList.TransferWeeklySched, one per
            /// TS_WEEKLY_SCHED_TRANSFER_* case below. Each day's entry is found by these numbers,
            /// not by the key string.
            /// </summary>
            public const int SUN = 0, MON = 1, TUE = 2, WED = 3, THR = 4, FRI = 5, SAT = 6;
        }

        /// <summary>曜日別転送スケジュールの時間帯キー（従来機は0、拡張は1から）</summary>
        private static class WEEKLY_TIME
        {
            /// <summary>
            /// Inner keys of one day's schedule. The weekly cases take SCHE_TIME first and fall
            /// back to ENHA_TIME only when SCHE_TIME is absent, so when both exist the value under
            /// ENHA_TIME is never written.
            /// </summary>
            public const int SCHE_TIME = 0, ENHA_TIME = 1;
        }

        /**
    * 機能     : TS関連設定のコンフィグファイル書き出し行とDB書き出し行を作成する
    * 引数 　　: System.Data.SQLite.SQLiteConnection SqlConn ：DBファイルのコネクション
    * 　　　　 : string strTable                     ：書き出しファイルのテーブル名
    * 　　　　 : ref List<string> aryDbList          ：DB書き出し文字列
    * 　　　　 : ref List<string> aryWrite           ：ファイル書き出し文字列
    * 　　　　 : string strKey                       ：書き出しキー
    * 　　　　 : TerminalDataList TDataList          ：端末情報データリスト
    * 　　　　 : TerminalBaseDataList TBDataList     ：端末ベース情報データリスト
    * 　　　　 : bool[] blnSameKeyflg                ：同一キー有無
    * 出力     : bool 
    * 　　　　 : 　true ：処理成功
    * 　　　　 : 　false：処理失敗
    */
        public static bool WriteSettingFileDetailTS(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList, TerminalBaseDataList TBDataList, bool[] blnSameKeyflg)
        {
            // Any exception is logged and rethrown. Lines already added to aryWrite or aryDbList
            // before the failure stay in the caller's lists.
            try
            {
                // Starts false. Each path that returns true sets it explicitly. An unknown key or
                // a repeated VER3 key reaches the end with this false and adds no lines.
                bool blnRet = false;

                string strTmpSetVal;
                int intLoopCnt;

                // 編集用
                string strSetVal = string.Empty;

                // 一時変数
                string tmpKey = string.Empty;

                // The two VER3 destination keys hold up to ten slot values. They are written as
                // repeated lines under the same key, one line per non-empty slot.
                if (strKey == "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3")
                {
                    // blnSameKeyflg[0] stops the slots from being expanded twice when this key
                    // comes again. On a repeat the block is skipped and false is returned with
                    // nothing added.
                    if (blnSameKeyflg[0] == false)
                    {
                        blnRet = false;

                        // Holds the suffix for slot 1, which is the part of the template key that
                        // the loop replaces.
                        strSetVal = ZeroFillFormat(1, 2);

                        // Slots 1 to 10 are read in order, so output lines follow slot order, and
                        // empty slots leave no gap. For example, with only slots 01 and 03 set,
                        // two file lines and two DB lines are written, all under
                        // TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3.
                        for (intLoopCnt = 0; intLoopCnt < 10; intLoopCnt++)
                        {
                            // Builds the slot key by replacing the slot-1 suffix in the template
                            // with the suffix ZeroFillFormat gives for intLoopCnt + 1. On the
                            // first pass the key is unchanged.
                            tmpKey = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01".Replace(strSetVal, ZeroFillFormat(intLoopCnt + 1, 2));
                            strTmpSetVal = TDataListRead(TDataList, tmpKey);

                            // Null and empty both count as unset, so such a slot adds no line.
                            if (!string.IsNullOrEmpty(strTmpSetVal))
                            {
                                // ファイル書き出し行作成
                                aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                                // DBファイル書き出し行作成
                                if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                                {
                                    // When the value is a key of MainDataList.TerminalBaseList,
                                    // the DB line carries what DBGetTable returns for it through
                                    // SqlConn. The file line above keeps the raw value.
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                                }
                                else
                                {
                                    // Values not found in the terminal base list go to the DB line
                                    // unchanged.
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                                }

                                blnRet = true;
                            }
                        }

                        // If all ten slots were empty, one line with an empty value is still
                        // written to each list. This way the key appears in both outputs on its
                        // first call.
                        if (blnRet == false)
                        {
                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));

                            // DBファイル書き出し行作成
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            blnRet = true;
                        }
                    }

                    // Set even when the block was skipped. It marks the key as handled for every
                    // later call that shares this array.
                    blnSameKeyflg[0] = true;

                    // True on the first call for this key, false on any repeat.
                    return blnRet;
                }
                else if (strKey == "TS_DELAY_TRANSFER_DST_NODE_NO_VER3")
                {
                    // Same expansion as the absence key, but guarded by blnSameKeyflg[1]. The
                    // array must therefore hold at least two entries.
                    if (blnSameKeyflg[1] == false)
                    {
                        blnRet = false;

                        strSetVal = ZeroFillFormat(1, 2);

                        for (intLoopCnt = 0; intLoopCnt < 10; intLoopCnt++)
                        {
                            tmpKey = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01".Replace(strSetVal, ZeroFillFormat(intLoopCnt + 1, 2));
                            strTmpSetVal = TDataListRead(TDataList, tmpKey);

                            if (!string.IsNullOrEmpty(strTmpSetVal))
                            {
                                // ファイル書き出し行作成
                                aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                                // DBファイル書き出し行作成
                                if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                                {
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                                }
                                else
                                {
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                                }

                                blnRet = true;
                            }
                        }

                        if (blnRet == false)
                        {
                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));

                            // DBファイル書き出し行作成
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                            blnRet = true;
                        }
                    }

                    // Marks the delay key as handled whether or not this call wrote lines.
                    blnSameKeyflg[1] = true;

                    return blnRet;
                }
                else
                {
                    // For the other keys, some cases write and return at once. Others only set
                    // blnRet and leave the write to the shared step after the switch, which reads
                    // the value under strKey and never maps it through DBGetTable.
                    switch (strKey)
                    {
                        // These keys need no special handling. They are written by the shared step
                        // after the switch.
                        case "TS_ABSENCE_TRANSFER":
                        case "TS_DELAY_TRANSFER":
                        case "TS_DELAY_TIME":
                        case "TS_PERMISSION_LOCK":
                        case "TS_SET_FROM_SUPPORTSOFT":
                            blnRet = true;
                            break;

                        case "TS_ABSENCE_TRANSFER_DST_NODE_NO":
                            // The non-VER3 key writes only slot 01 of the VER3 value, under this
                            // older key name. It writes one line in each list and skips the empty
                            // check used for the VER3 key.
                            strTmpSetVal = TDataListRead(TDataList, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01");

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                            // DBファイル書き出し行作成
                            if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                            }
                            else
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                            }

                            blnRet = true;
                            // Returns here so the shared step after the switch does not add a
                            // second line for this key.
                            return blnRet;

                        case "TS_DELAY_TRANSFER_DST_NODE_NO":
                            // Same as the absence key above, reading slot 01 of the delay VER3
                            // value.
                            strTmpSetVal = TDataListRead(TDataList, "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01");

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                            // DBファイル書き出し行作成
                            if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                            }
                            else
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                            }

                            blnRet = true;
                            return blnRet;

                        case "TS_ABSENCE_TRANSFER_RE_TRANSFER":
                        case "TS_DELAY_TRANSFER_RE_TRANSFER":
                            // These keys are read under their own names. Unlike the keys left to
                            // the shared step, they go through the terminal base list check, so a
                            // matching value is replaced by DBGetTable's result in the DB line.
                            strTmpSetVal = TDataListRead(TDataList, strKey);

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                            // DBファイル書き出し行作成
                            if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                            }
                            else
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                            }

                            blnRet = true;
                            return blnRet;

                        case "TS_CALL_REPORT_TRANSFER":
                            // This key is written only when ChkReleaseType reports IX for
                            // TBDataList. Otherwise blnRet stays false and the method returns
                            // false with no lines added.
                            if (ChkReleaseType(TBDataList) == "IX")
                            {
                                blnRet = true;
                            }
                            break;

                        case "TS_SCHEDULE_TRANSFER_DST_NODE_NO":
                            // Handled like the re-transfer keys: it reads its own value, maps the
                            // DB line through DBGetTable, and returns at once.
                            strTmpSetVal = TDataListRead(TDataList, strKey);

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                            // DBファイル書き出し行作成
                            if (MainDataList.TerminalBaseList.ContainsKey(strTmpSetVal))
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strTmpSetVal)));
                            }
                            else
                            {
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));
                            }

                            blnRet = true;
                            return blnRet;

                        case "TS_WEEKLY_SCHED_TRANSFER_SUN":
                            // The weekly keys read from TransferWeeklySched rather than through
                            // TDataListRead. An empty day entry leaves the value empty, but a line
                            // is still written to each list.
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.SUN].Count > 0)
                            {
                                // For example, a day holding {0:"A", 1:"B"} writes A, and one
                                // holding only {1:"B"} writes B.
                                if (TDataList.TransferWeeklySched[WEEK_DATE.SUN].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.SUN][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.SUN].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.SUN][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            // Both lines carry the same raw value. Schedule values get no terminal
                            // base list mapping.
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            // break leaves blnRet false. The shared step after the switch is
                            // skipped and the method returns false, even though two lines were
                            // just added.
                            break;

                        // Monday to Saturday repeat the Sunday logic, each with its own WEEK_DATE
                        // index.
                        case "TS_WEEKLY_SCHED_TRANSFER_MON":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.MON].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.MON].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.MON][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.MON].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.MON][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            break;

                        case "TS_WEEKLY_SCHED_TRANSFER_TUE":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.TUE].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.TUE].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.TUE][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.TUE].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.TUE][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            break;

                        case "TS_WEEKLY_SCHED_TRANSFER_WED":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.WED].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.WED].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.WED][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.WED].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.WED][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            break;

                        case "TS_WEEKLY_SCHED_TRANSFER_THR":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.THR].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.THR].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.THR][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.THR].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.THR][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            break;

                        case "TS_WEEKLY_SCHED_TRANSFER_FRI":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.FRI].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.FRI].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.FRI][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.FRI].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.FRI][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            break;

                        case "TS_WEEKLY_SCHED_TRANSFER_SAT":
                            strSetVal = string.Empty;
                            if (TDataList.TransferWeeklySched[WEEK_DATE.SAT].Count > 0)
                            {
                                if (TDataList.TransferWeeklySched[WEEK_DATE.SAT].ContainsKey(WEEKLY_TIME.SCHE_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.SAT][WEEKLY_TIME.SCHE_TIME];
                                }
                                else if (TDataList.TransferWeeklySched[WEEK_DATE.SAT].ContainsKey(WEEKLY_TIME.ENHA_TIME))
                                {
                                    strSetVal = TDataList.TransferWeeklySched[WEEK_DATE.SAT][WEEKLY_TIME.ENHA_TIME];
                                }
                            }

                            // ファイル書き出し行作成
                            aryWrite.Add(CreateFileFormatLine(strKey, strSetVal));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strSetVal));
                            // Like the other days, this returns false after writing its two lines.
                            break;

                        // Keys not listed above add nothing and return false.
                        default:
                            break;
                    }

                    // Only the five keys listed first, and the call report key under an IX release
                    // type, reach here with blnRet true.
                    if (blnRet == true)
                    {
                        // Read under strKey itself and written raw to both lists, with no
                        // DBGetTable mapping even if the value matches a terminal base entry.
                        strTmpSetVal = TDataListRead(TDataList, strKey);

                        // ファイル書き出し行作成
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmpSetVal));

                        // DBファイル書き出し行作成
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmpSetVal));

                        blnRet = true;
                    }
                }

                // Reached by the keys handled in the switch's fall-through paths and by unknown
                // keys. The result is true only for paths that passed through the shared write.
                return blnRet;
            }
            catch (Exception ex)
            {
                // The log entry holds the method name and the full exception text, including its
                // stack trace.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Rethrows the same exception object, so the caller sees the failure instead of a
                // false result.
                throw;
            }
        }
    }
}
