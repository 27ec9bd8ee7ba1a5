/*
 * Merges setting values into a TerminalDataList passed by reference, and refreshes the active MDI
 * child window after a GET or a row-navigation button. saveDpContactGroup, SaveCallTimerChg,
 * SaveContactInputTimerChgData and the two SetRingToneKindTDataList overloads each replace entries
 * in one collection of that list, keyed by the board number (strAddWord) or by the incoming
 * dictionary keys. The two timer helpers build eight-entry lists over a run of calls that must
 * begin with board 1, which clears the list, and end with board 8, which pads it.
 * SetScanMonitoringTDataList applies overwrites, appends and deletions to a copy of the scan list
 * and then swaps the copy in. Both RefreshTerminalRowsDisp overloads follow the same sequence: an
 * optional row switch, PrepareChgDsp to save or drop pending edits, a row move through
 * SSCommon.ChangeRowsVisible, and then a reload that writes back the shared
 * SSCommon.g_TerminalNumber and marks its row again.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SQLite;

using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System.Reflection;
using System.Linq;
using SupportTool.Commons;
using SupportTool.Dialogs;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>リリース種別</summary>
        private static class ReleaseType
        {
            /// <summary>
            /// saveDpContactGroup compares this with its release-type argument using ordinal,
            /// case-sensitive string equality. Only an exact "IX" sends group 10 values to
            /// ContactCallDoor instead of DpContactGroup10.
            /// </summary>
            internal const string IX = "IX";
        }

        /// <summary>
        /// DPコンタクトグループ情報 格納
        /// </summary>
        /// <param name="strSameKeyName">取得項目名</param>
        /// <param name="strAddWord">増設基板No.</param>
        /// <param name="strValue">値</param>
        /// <param name="strReleaseType">自動リリース区分</param>
        /// <param name="TDataList">設定情報</param>
        private void saveDpContactGroup(string strSameKeyName, string strAddWord, string strValue
                                        , string strReleaseType, ref TerminalDataList TDataList)
        {
            // The key name picks one of ten target dictionaries. Each call replaces the entry for
            // strAddWord in that dictionary with a new two-element list, or removes the entry when
            // the value is null or empty. Key names that match no case leave TDataList unchanged.
            try
            {
                // A fresh list is created for each stored value, so no two dictionary entries
                // share a list instance.
                List<String> DP_ContactGrouplist = null;

                // DBコンタクトグループ取得
                switch (strSameKeyName)
                {
                    // Traced example: value "2" on board "_1" stores ["2", ""] under "_1" in
                    // DpContactGroup1. Value "3" stores ["1", "1"] instead.
                    case KeyNameDic.CA_DP_CONTACT_GROUP01_VER3:
                        {
                            // The old entry is removed first so that the Add below does not meet
                            // an existing key when the same board is saved again.
                            if (TDataList.DpContactGroup1.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup1.Remove(strAddWord);
                            }

                            // With a null or empty value only the removal above takes effect, so
                            // the board's entry is cleared rather than set to an empty list.
                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                // "3" is the one value that is translated. Both slots become "1",
                                // whereas any other value is copied into slot 0 with an empty
                                // dummy slot 1.
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");
                                    
                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                // Because of the removal above, each board key has at most one
                                // entry in the dictionary after this call.
                                TDataList.DpContactGroup1.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    // Groups 02 to 09 repeat the group 01 steps exactly, each against its own
                    // DpContactGroup dictionary.
                    case KeyNameDic.CA_DP_CONTACT_GROUP02_VER3:
                        {
                            if (TDataList.DpContactGroup2.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup2.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup2.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP03_VER3:
                        {
                            if (TDataList.DpContactGroup3.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup3.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup3.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP04_VER3:
                        {
                            if (TDataList.DpContactGroup4.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup4.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup4.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP05_VER3:
                        {
                            if (TDataList.DpContactGroup5.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup5.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup5.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP06_VER3:
                        {
                            if (TDataList.DpContactGroup6.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup6.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup6.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP07_VER3:
                        {
                            if (TDataList.DpContactGroup7.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup7.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");

                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup7.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP08_VER3:
                        {
                            if (TDataList.DpContactGroup8.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup8.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");
                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }

                                TDataList.DpContactGroup8.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    case KeyNameDic.CA_DP_CONTACT_GROUP09_VER3:
                        {
                            if (TDataList.DpContactGroup9.ContainsKey(strAddWord) == true)
                            {
                                TDataList.DpContactGroup9.Remove(strAddWord);
                            }

                            if (string.IsNullOrEmpty(strValue) == false)
                            {
                                // [0]：DPコンタクトグループＮｏ
                                // [1]：ダミー
                                DP_ContactGrouplist = new List<string>();
                                if (strValue == "3")
                                {
                                    DP_ContactGrouplist.Add("1");
                                    DP_ContactGrouplist.Add("1");
                                }
                                else
                                {
                                    DP_ContactGrouplist.Add(strValue);
                                    DP_ContactGrouplist.Add(string.Empty);
                                }
                                TDataList.DpContactGroup9.Add(strAddWord, DP_ContactGrouplist);
                            }
                        }
                        break;
                    // Group 10 depends on the release type. With "IX" the value goes to
                    // ContactCallDoor. With null or any other text it goes to DpContactGroup10.
                    case KeyNameDic.CA_DP_CONTACT_GROUP10_VER3:
                        {
                            // DP-IX区分を見る
                            if (ReleaseType.IX == strReleaseType)
                            {
                                // DP-IXの場合はコンタクト接点情報に格納する
                                if (TDataList.ContactCallDoor.ContainsKey(strAddWord) == true)
                                {
                                    // Only the dictionary chosen by the release type is cleared.
                                    // An entry for the same board in the other dictionary stays as
                                    // it was.
                                    TDataList.ContactCallDoor.Remove(strAddWord);
                                }

                                if (string.IsNullOrEmpty(strValue) == false)
                                {
                                    // [0]：DPコンタクトグループＮｏ
                                    // [1]：ダミー
                                    DP_ContactGrouplist = new List<string>();
                                    if (strValue == "3")
                                    {
                                        DP_ContactGrouplist.Add("1");
                                        DP_ContactGrouplist.Add("1");
                                    }
                                    else
                                    {
                                        DP_ContactGrouplist.Add(strValue);
                                        DP_ContactGrouplist.Add(string.Empty);
                                    }

                                    TDataList.ContactCallDoor.Add(strAddWord, DP_ContactGrouplist);
                                }
                            }
                            else
                            {
                                // DP-IX以外の場合はDPコンタクトグループ情報に格納する
                                if (TDataList.DpContactGroup10.ContainsKey(strAddWord) == true)
                                {
                                    // This removal affects only DpContactGroup10. A
                                    // ContactCallDoor entry stored earlier under the IX type is
                                    // left in place.
                                    TDataList.DpContactGroup10.Remove(strAddWord);
                                }

                                if (string.IsNullOrEmpty(strValue) == false)
                                {
                                    // [0]：DPコンタクトグループＮｏ
                                    // [1]：ダミー
                                    DP_ContactGrouplist = new List<string>();
                                    if (strValue == "3")
                                    {
                                        DP_ContactGrouplist.Add("1");
                                        DP_ContactGrouplist.Add("1");
                                    }
                                    else
                                    {
                                        DP_ContactGrouplist.Add(strValue);
                                        DP_ContactGrouplist.Add(string.Empty);
                                    }

                                    TDataList.DpContactGroup10.Add(strAddWord, DP_ContactGrouplist);
                                }
                            }
                        }
                        break;
                    // Unrecognised key names fall through here and change nothing.
                    default:
                        {

                        } break;
                }

            }
            catch (Exception)
            {
                // The bare throw passes the exception to the caller with its original stack trace,
                // without showing any message.
                throw;
            }
        }

        /// <summary>
        /// 通話時間変更情報 格納
        /// </summary>
        /// <param name="strAddWord">増設基板No.</param>
        /// <param name="strGroupNo">グループ番号</param>
        /// <param name="strPriority">相手先優先直接着信</param>
        /// <param name="TDataList">設定情報</param>
        private void SaveCallTimerChg(
            string strAddWord, string strGroupNo, string strPriority,
            ref TerminalDataList TDataList)
        {
            // Builds TDataList.CallTimerChg over a run of calls, one per board from 1 to 8. Board
            // 1 clears the list, each call with a group number adds one "group&&&priority" entry,
            // and board 8 pads the list to eight entries.
            try
            {
                int indexNum = 0;

                if (string.IsNullOrEmpty(strAddWord) == false)
                {
                    // Underscores are stripped before parsing, so a key such as "_3" is parsed
                    // from the text "3".
                    indexNum = SSCommon.TryParseInt32(strAddWord.Replace("_", string.Empty));
                    // Only boards 1 to 8 are stored. Any other parsed number makes the method
                    // return with the list unchanged.
                    if (1 <= indexNum && 8 >= indexNum)
                    {
                        // 取得キーの増設基板番号が1の時はリストをクリアして直下に値を格納する
                        if (1 == indexNum)
                        {
                            // Clearing on board 1 means the run must start at board 1. Calls for
                            // later boards alone add to whatever the list already holds.
                            TDataList.CallTimerChg.Clear();
                        }
                    }
                    else
                    {
                        return; // 格納不要
                    }
                }
                else
                {
                    return; // 格納不要
                }

                // A board with no group number adds no entry. Because entries are not positional,
                // later boards move up, and the padding at board 8 makes up the shortfall.
                if (string.IsNullOrEmpty(strGroupNo) == false)
                {
                    string strTmp = strPriority;
                    // A priority of "0" is stored as empty text, so group "5" with priority "0"
                    // becomes "5&&&", while priority "2" gives "5&&&2".
                    if ("0" == strTmp)
                    {
                        strTmp = string.Empty;
                    }

                    // The entry joins the group number and the priority with the "&&&" separator
                    // used by every entry in this list, padding included.
                    TDataList.CallTimerChg.Add(strGroupNo + "&&&" + strTmp);
                }

                // 最後の増設基板No.で必要数量リストに満たない部分を埋める
                if (8 == indexNum)
                {
                    // Padding starts from the current count. If boards 1 to 8 added five entries,
                    // three "&&&1" entries are appended to reach eight. A list already at eight or
                    // more gets none.
                    for (int i = TDataList.CallTimerChg.Count; 8 > i; i++)
                    {
                        TDataList.CallTimerChg.Add("&&&1");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンタクト入力通話時間変更情報 格納
        /// </summary>
        /// <param name="strContactInputNo">コンタクト入力No.</param>
        /// <param name="strAddWord">増設基板No.</param>
        /// <param name="strGroupNo">グループ番号</param>
        /// <param name="strPriority">相手先優先直接着信</param>
        /// <param name="TDataList">設定情報</param>
        private void SaveContactInputTimerChgData(
            string strContactInputNo, string strAddWord, string strGroupNo, string strPriority,
            ref TerminalDataList TDataList)
        {
            // Works like SaveCallTimerChg, but keeps a separate eight-entry list for each contact
            // input number. The list is picked by strContactInputNo, and the filler for input 6
            // differs from the others.
            try
            {
                // The range notes on these two indices match the checks below: inputs 1 to 6 and
                // boards 1 to 8.
                int indexNum1 = 0;  // 1～6
                int indexNum2 = 0;  // 1～8

                // The contact input is checked before the board, so an out-of-range input returns
                // before any list is cleared.
                indexNum1 = SSCommon.TryParseInt32(strContactInputNo);
                if (1 > indexNum1 || 6 < indexNum1)
                {
                    return; // 格納不要
                }

                if (string.IsNullOrEmpty(strAddWord) == false)
                {
                    indexNum2 = SSCommon.TryParseInt32(strAddWord.Replace("_", string.Empty));
                    if (1 <= indexNum2 && 8 >= indexNum2)
                    {
                        // 増設基板番号が1の時はリストをクリアして直下に値を格納する
                        if (1 == indexNum2)
                        {
                            // Board 1 clears only the list for this contact input. The other
                            // inputs' lists are untouched.
                            TDataList.ContactInputTimerChg[indexNum1].Clear();
                        }
                    }
                    else
                    {
                        return; // 格納不要
                    }
                }
                else
                {
                    return; // 格納不要
                }

                if (string.IsNullOrEmpty(strGroupNo) == false)
                {
                    string strTmp = strPriority;
                    // As in SaveCallTimerChg, a priority of "0" is stored as empty text, for
                    // example "4&&&".
                    if ("0" == strTmp)
                    {
                        strTmp = string.Empty;
                    }

                    // The collection is indexed directly by the input number 1 to 6, not by a
                    // zero-based position.
                    TDataList.ContactInputTimerChg[indexNum1].Add(strGroupNo + "&&&" + strTmp);
                }

                // 最後の増設基板No.で必要数量リストに満たない部分を埋める
                if (8 == indexNum2)
                {
                    // The count is read once before the loop. With three entries already present,
                    // five fillers are added.
                    int loopNum = TDataList.ContactInputTimerChg[indexNum1].Count;
                    for (int i = loopNum; 8 > i; i++)
                    {
                        // Input 6 is padded with "&&&3" and inputs 1 to 5 with "&&&1". For input 6
                        // holding six entries, the board 8 call appends two "&&&3".
                        if(indexNum1 == 6)
                        {
                            TDataList.ContactInputTimerChg[indexNum1].Add("&&&3");
                        }
                        else
                        {
                            TDataList.ContactInputTimerChg[indexNum1].Add("&&&1");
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
        /// GETした場合の表示の更新
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        public void RefreshTerminalBaseGridRowsDisp(SQLiteConnection SqlConn)
        {
            // Refreshes the first MDI child window by matching its exact runtime type against a
            // fixed set of list forms and calling that form's own refresh method with the
            // connection. Each match returns straight away, so one form is refreshed.
            try
            {
                // MdiChildren returns an array, so with no open child window this indexing throws
                // IndexOutOfRangeException, which the catch below rethrows.
                Form cForm = MdiChildren[0];

                // GetType().Equals matches the exact type only. A form derived from one of these
                // classes would not match and would go to the logging branch.
                if (cForm.GetType().Equals(typeof(ListUserSound)))
                {
                    // 利用者音声
                    ((ListUserSound)cForm).DisplayMemory(SqlConn);
                    // The user sound form is refreshed through DisplayMemory, while the others use
                    // DispChange or RefreshTerminalRowsDisp.
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListContactOutput)))
                {
                    // コンタクト出力
                    ((ListContactOutput)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListDoorphoneContactGroup)))
                {
                    // 扉子機
                    ((ListDoorphoneContactGroup)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListCallSend)))
                {
                    // 情報転送
                    ((ListCallSend)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListCallToneRegist)))
                {
                    // 既設着信音鳴動
                    ((ListCallToneRegist)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListNwCameraEvent)))
                {
                    // ネットワークカメライベントトリガ
                    ((ListNwCameraEvent)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListRecordingSetting)))
                {
                    // 録音
                    ((ListRecordingSetting)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListMonitoring)))
                {
                    // 見守り
                    ((ListMonitoring)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListUnlockSetting)))
                {
                    // 解錠
                    ((ListUnlockSetting)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListChimeSetting)))
                {
                    // チャイム鳴動
                    ((ListChimeSetting)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListScheduleTransfer)))
                {
                    // 時刻転送
                    ((ListScheduleTransfer)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListSpeedDialBtn)))
                {
                    // 短縮ボタン
                    ((ListSpeedDialBtn)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListElectricKeySetting)))
                {
                    // 電気錠
                    ((ListElectricKeySetting)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListAddressCreate)))
                {
                    // 名前登録
                    ((ListAddressCreate)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListNetworkCameraAddressCreate)))
                {
                    // 名前登録(ネットワークカメラ)
                    ((ListNetworkCameraAddressCreate)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListGroupCreate)))
                {
                    // 設置場所グループ設定
                    ((ListGroupCreate)cForm).DispChange(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListAllPaging)))
                {
                    // 一斉放送ボタン
                    ((ListAllPaging)cForm).RefreshTerminalRowsDisp(SqlConn);
                    return;
                }
                else if (cForm.GetType().Equals(typeof(ListSIFSetting)))
                {
                    // 代表端子リスト
                    ((ListSIFSetting)cForm).DispChange(SqlConn);
                    return;
                }
                else
                {
                    // An unmatched form type is only logged with its type name. Nothing is
                    // refreshed and no exception reaches the caller.
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::" +
                                      "cForm.GetType()=[" + cForm.GetType() + "] Button Event Nothing");
                    return;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 表示の更新前の処理
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        public bool PrepareChgDsp(SQLiteConnection SqlConn)
        {
            // Runs before any display change. It returns true when the change may go ahead and
            // false when the user chose to stop, and callers return at once on false.
            try
            {
                bool result = true;

                // An open help window is closed before any prompt, so it is not left showing
                // beside the confirmation dialog.
                if (null != SSCommon.frmHelp)
                {
                    ((HelpDisplay)SSCommon.frmHelp).Close();
                }

                // The prompt appears only while the shared edit flag shows unsaved changes. With
                // no pending edits the method returns true without asking.
                if (false != SSCommon.g_EditFlag)
                {
                    String strMsg = MessageCommon.MsgEdit;
                    MessageBoxButtons message = MessageBoxButtons.YesNoCancel;
                    // The user is asked to save pending edits with Yes, No and Cancel buttons.
                    DialogResult returnValue = SSCommon.MessageQuestion(strMsg, true, message);
                    // Yes returns whatever IsSaveExec reports, so a failed save also stops the
                    // display change. No drops the edits by clearing the flag and returns true.
                    // Cancel returns false.
                    if (DialogResult.Yes == returnValue)
                    {
                        // 登録処理
                        result = IsSaveExec(SqlConn);
                    }
                    else if (DialogResult.No == returnValue)
                    {
                        // キャンセル
                        // 編集フラグをリセット
                        SSCommon.g_EditFlag = false;
                    }
                    else if (DialogResult.Cancel == returnValue)
                    {
                        // 中断
                        result = false;
                    }
                }

                // Any dialog result other than the three handled keeps the initial true, so the
                // change goes ahead.
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// システム設定の時だけ、GETした場合の表示の更新
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="kind">STARTとかENDとか</param>
        /// <param name="TermRowsNo">対象の行</param>
        /// <param name="tsSelect">ツリービューのクリックされたアイテム等</param>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn, SSCommon.SelectButton kind, string TermRowsNo, SSConst.MainPanel tsSelect, string strItem)
        {
            // The system configuration variant of the row refresh. It uses the grid control named
            // KeyNameDic.gdSysConf on the first MDI child, and MainDataList.TerminalBaseList.Count
            // is the row limit.
            try
            {
                bool isEndPos = false;
                string strTermNum = string.Empty;
                // The Controls key lookup returns null when no control has that name, and the cast
                // keeps the null. A control with that name but of another type would make the cast
                // throw.
                SystemConfigGrid sysConfGrid = (SystemConfigGrid)MdiChildren[0].Controls[KeyNameDic.gdSysConf];

                // Without the system configuration grid there is nothing to refresh, so the method
                // returns before SetDefaultNode or any prompt.
                if (null == sysConfGrid) return;

                // This call comes before the Disp row check and the edit prompt, so it runs even
                // when those steps end the method early.
                SSCommon.SetDefaultNode();

                // 初期処理
                if (SSCommon.SelectButton.Disp == kind)
                {
                    // For Disp the grid first switches to the requested row. If that fails, the
                    // method stops before asking about unsaved edits.
                    if (!sysConfGrid.ChangeRowVisible(TermRowsNo))
                    {
                        return;
                    }
                }

                // ★ 表示の更新前の処理
                if (!PrepareChgDsp(SqlConn))
                {
                    // 中断だったら戻る
                    return;
                }

                // Start and Prev move the visible rows back and Next moves them on; each can
                // report the end position. End leaves isEndPos false, so the display is refreshed
                // in place.
                switch (kind)
                {
                    case SSCommon.SelectButton.Start:
                        // 先頭へ移動
                        isEndPos = SSCommon.ChangeRowsVisible(false, MainDataList.TerminalBaseList.Count);
                        break;
                    // End leaves isEndPos false, so the grid is reloaded in place with no row
                    // move.
                    case SSCommon.SelectButton.End:
                        break;
                    case SSCommon.SelectButton.Prev:
                        isEndPos = SSCommon.ChangeRowsVisible(false, MainDataList.TerminalBaseList.Count);
                        break;
                    case SSCommon.SelectButton.Next:
                        // 最後へ移動
                        isEndPos = SSCommon.ChangeRowsVisible(true, MainDataList.TerminalBaseList.Count);
                        break;
                    default:
                        break;
                }

                // When the move reports the end position, the grid is not reloaded and no wait
                // message is shown.
                if (!isEndPos)
                {
                    // The wait message opened here is closed by EndDispChangeMessage at the end of
                    // this block.
                    CreateDispChangeMessage();

                    // 現在の行情報を保持しておく
                    strTermNum = SSCommon.g_TerminalNumber;

                    // The grid is reloaded for the shared next-select tag. The terminal number was
                    // captured just before, so it can be written back afterwards.
                    sysConfGrid.IsSetGridData(SqlConn, SSCommon.g_NextSelectTag);

                    //ADMIN_IDは各端末種別が変わった時にSuppoetToolの画面情報にパス設定が合わせる
                    if (SSCommon.g_NextSelectName.Equals(KeyNameDic.BI_ADMIN_ID))
                    {
                        //SuppoetToolの画面各要素情報を取得
                        foreach (Form FormList in MdiChildren)
                        {
                            // Every open child window whose type is exactly ListSetting gets the
                            // ID and password values, not just the first one.
                            if (FormList.GetType().Equals(typeof(ListSetting)))
                            {
                                //要素へパス値情報設定
                                sysConfGrid.IsIdPassChkGridData(SqlConn, (ListSetting)FormList, SSCommon.g_NextSelectTag);
                            }
                        }
                    }
                   
                    string targetTermNum = string.Empty;
                    // The contact input, toilet notice and paging panels pass strItem to
                    // SwitchColVisible. Every other panel uses the overload without it.
                    switch (tsSelect)
                    {
                        case SSConst.MainPanel.ListContactInput:
                            sysConfGrid.SwitchColVisible(SSCommon.g_NextSelectName, ref targetTermNum, strItem);
                            break;

                        case SSConst.MainPanel.ListToiletNotice:
                            sysConfGrid.SwitchColVisible(SSCommon.g_NextSelectName, ref targetTermNum, strItem);
                            break;

                        case SSConst.MainPanel.PagingSetting:
                            sysConfGrid.SwitchColVisible(SSCommon.g_NextSelectName, ref targetTermNum, strItem);
                            break;

                        default:
                            sysConfGrid.SwitchColVisible(SSCommon.g_NextSelectName, ref targetTermNum);
                            break;
                    }
                    // Rows are switched for the same tag and name that the columns were switched
                    // for.
                    sysConfGrid.SwitchRowVisible(false, SSCommon.g_NextSelectTag, SSCommon.g_NextSelectName);

                    // Name registration is enabled only for the exact pair of tag "BI" and name
                    // "BI_NODE_NO". Any other combination disables it.
                    if (SSCommon.g_NextSelectTag == "BI" && SSCommon.g_NextSelectName == "BI_NODE_NO")
                    {
                        //IX扉子機は名前登録可
                        sysConfGrid.UserNameRegistEnabled(true);
                    }
                    else
                    {
                        //上記以外は名前登録不可
                        sysConfGrid.UserNameRegistEnabled(false);
                    }

                    // 最後にグリットでフォーカスがあった場合に、その行にマークを入れる処理
                    string strTerminalGroupNo = string.Empty;
                    // The number captured before the reload is written back, so the label and the
                    // row mark below use it whatever the reload left in the shared value.
                    SSCommon.g_TerminalNumber = strTermNum;
                    SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                    // The loop starts at Rows.Fixed to skip the fixed header rows and compares
                    // column 1 of each data row with the terminal number.
                    for (int i = sysConfGrid.Rows.Fixed; i < sysConfGrid.Rows.Count; i++)
                    {
                        strTerminalGroupNo = SSCommon.TryParseString(
                                sysConfGrid.GetData(i, 1)
                                                 );

                        if (SSCommon.g_TerminalNumber == strTerminalGroupNo)
                        {
                            // マークを付ける
                            sysConfGrid.Select(i, 1, true);
                            // Only the first matching row is marked. If no row matches, nothing is
                            // selected.
                            break;
                        }
                    }

                    EndDispChangeMessage();
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and then rethrown, so the caller still sees the
                // failure.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// システム設定以外で、GETした場合の表示の更新
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="grid">BaseGrid使用のGrid</param>
        /// <param name="kind">STARTとかENDとか</param>
        /// <param name="TermRowsNo">対象の行</param>
        /// <param name="iMax">最大行数</param>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn, BaseGrid grid, SSCommon.SelectButton kind, string TermRowsNo, int iMax)
        {
            // The variant for grids other than system configuration. The caller supplies the
            // BaseGrid and the row limit iMax, and the reload goes through
            // RefreshTerminalBaseGridRowsDisp, which dispatches on the first MDI child's type.
            try
            {
                bool isEndPos = false;
                string strTermNum = string.Empty;

                // The first child is captured once, so both ListUserSound checks below test the
                // same form.
                Form cForm = MdiChildren[0];

                // 初期処理
                if (SSCommon.SelectButton.Disp == kind)
                {
                    // As in the system configuration overload, a failed row switch for Disp ends
                    // the method before any edit prompt.
                    if (!grid.ChangeRowVisible(TermRowsNo))
                    {
                        return;
                    }
                }

                // ★ 表示の更新前の処理
                if (!PrepareChgDsp(SqlConn))
                {
                    // 中断だったら戻る
                    return;
                }

                // The row moves use the caller's iMax as the row limit instead of the terminal
                // base list count.
                switch (kind)
                {
                    case SSCommon.SelectButton.Start:
                        // 先頭へ移動
                        isEndPos = SSCommon.ChangeRowsVisible(false, iMax);
                        break;
                    case SSCommon.SelectButton.End:
                        break;
                    case SSCommon.SelectButton.Prev:
                        isEndPos = SSCommon.ChangeRowsVisible(false, iMax);
                        break;
                    case SSCommon.SelectButton.Next:
                        // 最後へ移動
                        isEndPos = SSCommon.ChangeRowsVisible(true, iMax);
                        break;
                    default:
                        break;
                }

                // Besides the end-position check, the reload also needs both shared next-select
                // values to be non-null. If either is null, nothing is refreshed.
                if ((false == isEndPos) && (null != SSCommon.g_NextSelectTag) && (null != SSCommon.g_NextSelectName))
                {
                    // The user sound form gets no wait message here, and the matching close call
                    // below is skipped for it as well.
                    if (!cForm.GetType().Equals(typeof(ListUserSound)))
                    {
                        CreateDispChangeMessage();
                    }

                    // 現在の行情報を保持しておく
                    strTermNum = SSCommon.g_TerminalNumber;

                    // The form-specific refresh does the reload, dispatched on the first child's
                    // exact type.
                    RefreshTerminalBaseGridRowsDisp(SqlConn);

                    // 最後にグリットでフォーカスがあった場合に、その行にマークを入れる処理
                    grid.SetCursor(strTermNum);
                    SSCommon.g_TerminalNumber = strTermNum;
                    SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

                    //利用者音声以外の場合は待ち画面を閉じる
                    if (!cForm.GetType().Equals(typeof(ListUserSound)))
                    {
                        EndDispChangeMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other overload, the error is shown and then rethrown.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }


        /// <summary>
        /// サーチ走査設定抽出情報 格納
        /// </summary>
        /// <param name="TDataList">設定情報</param>
        /// <param name="tempMonitoringList">DBから抽出したサーチ走査設定</param>
        private void SetScanMonitoringTDataList(ref TerminalDataList TDataList, Dictionary<string, string> tempMonitoringList)
        {

            // Applies the extracted scan settings to a copy of TDataList.ScanMonitoring, then
            // replaces the original list with the copy. Keys are read as "s" plus a one-based
            // order number, and a value ending in "&&&" deletes that position instead of storing
            // it.
            try
            {
                string[] keys = tempMonitoringList.Keys.ToArray();
                string strValue = string.Empty;
                // The List constructor copies the elements, so TDataList.ScanMonitoring.Count
                // stays at its original size while the loop edits scanMonList.
                var scanMonList = new List<string>(TDataList.ScanMonitoring);

                // num is one more than the number of deletions made so far. Subtracting it from an
                // order number gives the current zero-based index in the shrinking copy.
                int num = 1;
                foreach (string scanKey in tempMonitoringList.Keys)
                {
                    // The first character is dropped, so key "s4" is parsed from "4".
                    int iTmp = SSCommon.TryParseInt32(scanKey.Remove(0, 1));  // "s"なし頭orderNo
                    strValue = tempMonitoringList[scanKey];

                    // 個数削除
                    if (strValue.EndsWith("&&&"))
                    {
                        // A deletion applies only to a position inside the original list. Order
                        // numbers beyond it are ignored.
                        if (TDataList.ScanMonitoring.Count >= iTmp)
                        {
                            // With five entries and deletions for s2 and s4 in that order, s2
                            // removes index 1 and num becomes 2, then s4 removes index 2, which
                            // held the original fourth entry. This relies on deletions arriving in
                            // ascending order.
                            scanMonList.RemoveAt(iTmp - num);
                            num++;
                        }
                    }
                    else
                    {
                        //戻リストの個数が足りないorderNo番目のみ格納
                        if (TDataList.ScanMonitoring.Count < iTmp)
                        {
                            // Order numbers past the original count are appended in the order the
                            // keys arrive, whatever their number.
                            scanMonList.Add(strValue);
                        }
                        else
                        {
                            // Overwrites also subtract num, so an overwrite that follows a
                            // deletion lands on the shifted position of its original entry.
                            scanMonList[iTmp - num] = strValue;
                        }
                    }
                }

                // The finished copy replaces the list on TDataList, which the caller sees through
                // the ref parameter.
                TDataList.ScanMonitoring = scanMonList;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 着信音等の種類情報 格納
        /// </summary>
        /// <param name="TDataList">設定情報</param>
        /// <param name="tempRingToneKindList">DBから抽出した着信音等の種類</param>
        //コンタクト入力の通話信音選択
        private void SetRingToneKindTDataList(ref TerminalDataList TDataList, Dictionary<string, string> tempRingToneKindList)
        {

            // Copies every pair of the extracted ring tone dictionary into TDataList.RingToneKind,
            // replacing any value already held under the same key. An empty dictionary returns
            // straight away.
            try
            {
                // Returning here also avoids reading keys[0] on the next lines, which would fail
                // on an empty key array.
                if (tempRingToneKindList.Count == 0)
                {
                    return;
                }

                string[] keys = tempRingToneKindList.Keys.ToArray();
                int keyNo = SSCommon.TryParseInt32(keys[0]);
                string strValue = string.Empty;

                foreach (string ringKey in tempRingToneKindList.Keys)
                {
                    strValue = tempRingToneKindList[ringKey];
                    // The key is removed first, so the Add does not meet an existing key and the
                    // new value replaces the old one.
                    TDataList.RingToneKind.Remove(ringKey);
                    TDataList.RingToneKind.Add(ringKey, strValue);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        //端子台の着信音選択
        private void SetRingToneKindTDataList(ref TerminalDataList TDataList, String strMode, Dictionary<string, string> tempList)
        {

            // The terminal block variant. strMode picks which of four ring tone collections
            // receives the pairs, with the same replace-by-key step as the overload above.
            try
            {
                // As above, the early return keeps keys[0] from being read on an empty array.
                if(tempList.Count == 0)
                {
                    return;
                }
            
                string[] keys = tempList.Keys.ToArray();
                int keyNo = SSCommon.TryParseInt32(keys[0]);
                string strValue = string.Empty;

                foreach (string ringKey in tempList.Keys)
                {
                    strValue = tempList[ringKey];
                    // A mode that matches none of the four key names leaves every collection
                    // unchanged.
                    switch (strMode)
                    {
                        // 通話信音選択    受信遠隔鍵            端末間のみ
                        case(KeyNameDic.FU_CALL_TONE_KIND):
                            // Each case removes the key before adding it, so repeated keys
                            // overwrite rather than duplicate.
                            TDataList.CallTone.Remove(ringKey);
                            TDataList.CallTone.Add(ringKey, strValue);
                        break;
                        // 通話信音選択    受信遠隔鍵            非表示で吸い上げ(屋内アダプタと共通)
                        case (KeyNameDic.FU_CALL_TONE_KIND_VER2):
                            TDataList.CallTone_Ver2.Remove(ringKey);
                            TDataList.CallTone_Ver2.Add(ringKey, strValue);
                        break;
                        // コンタクト信音選択 受信遠隔鍵            端末間のみ
                        case (KeyNameDic.FU_CONTACT_CALL_SOUND):
                            TDataList.ContactCallSound.Remove(ringKey);
                            TDataList.ContactCallSound.Add(ringKey, strValue);
                        break;
                        // コンタクト信音選択 受信遠隔鍵            非表示で吸い上げ(屋内アダプタと共通)
                        case (KeyNameDic.FU_CONTACT_CALL_SOUND_VER2):
                            TDataList.ContactCallSound_Ver2.Remove(ringKey);
                            TDataList.ContactCallSound_Ver2.Add(ringKey, strValue);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
