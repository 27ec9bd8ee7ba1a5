/*
 * Decides which terminals and setting columns the list screens show, and moves that window when
 * the user pages. NonDispTerminalList maps a setting key to the device type names that cannot show
 * it. CheckDispTerminal walks the keys of MainDataList.TerminalBaseList forward or backward, skips
 * terminals of those types and moves the shared row offset g_TerminalDispRowsOffset.
 * ChangeRowsVisible wraps that search for the next and previous buttons and updates
 * g_TerminalNumber, while CheckDisplayTermType applies the same exclusion to a single type and
 * GetTermDispColsIndex derives a column range from g_TerminalDispColsOffset. InitializeDispParam
 * or InitializeCheckDisp resets the offsets before paging begins, and every method rethrows any
 * exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通処理クラス
    /// </summary>
    public static partial class SSCommon
    {
        #region 親画面 

        /// <summary>
        /// 「次へ」ボタン　または　「前へ」ボタンが押されたときに
        /// 表示してよい情報一覧の開始インデックスを取得する
        /// </summary>
        /// <param name="Direction"> 
        /// 
        /// True=「次へ」ボタンが押された
        /// False=「前へ」ボタンが押された
        /// 
        /// </param>
        /// <param name="iMax">最大端末数（0オリジンなし）</param>
        /// <returns>
        /// 
        /// False＝正常終了
        /// True＝異常終了
        /// 
        /// </returns>
        public static bool ChangeRowsVisible(bool Direction, int iMax)
        {
            // Stays false on a successful move. It is set to true only when the previous button is
            // pressed at offset 0, and that case shows no message; the warning paths return true
            // directly instead.
            bool blnErr = false;

            try
            {
                // Rows per page, read from configuration. The forward step advances the offset by
                // exactly this amount before searching.
                int iRowCount = MainDataList.SupportData.iTerminal_Disp_interval;

                // CheckDispTerminal builds the same key array from the same list, so the indices
                // it returns match this array as long as TerminalBaseList does not change between
                // the two reads.
                string[] strIPAddresses = MainDataList.TerminalBaseList.Keys.ToArray();

                if (Direction)
                {
                    // When the total is smaller than one page, everything already fits and there
                    // is no next page. For example, 7 terminals with 10 rows per page warns at
                    // once and leaves the offset untouched.
                    if (iMax < iRowCount)
                    {
                        MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return true;
                    }

                    // Saved so the offset can be rolled back if the forward search finds no
                    // displayable terminal.
                    int iTmpHorizontalScrollPosition = g_TerminalDispRowsOffset;

                    // Steps forward one full page; for example, offset 10 with 10 rows per page
                    // becomes 20.
                    g_TerminalDispRowsOffset += iRowCount;

                    // Handles a step past the end. Example: 10 rows per page, iMax 25, and offset
                    // 20 becomes 30. If the key array has fewer than 30 entries, the offset jumps
                    // beyond the array. Otherwise it is pulled back to 25 - 10 = 15, so the next
                    // page ends at iMax.
                    if (g_TerminalDispRowsOffset >= iMax)
                    {
                        //利用可能最大値を調整
                        if (g_TerminalDispRowsOffset > strIPAddresses.Length)
                        {
                            //端末数が変わってしまっていたら、端末数より多く表示する
                            //先頭位置を端末数まで飛ばす
                            g_TerminalDispRowsOffset = strIPAddresses.Length + 1;
                        }
                        else
                        {
                            //次の取得数を利用可能最大値に合わせる
                            g_TerminalDispRowsOffset = iMax - iRowCount;
                        }
                    }

                    int iIndex = 0;
                    // Moves g_TerminalDispRowsOffset forward to the first terminal at or after the
                    // offset whose device type is not excluded for g_NextSelectName. The forward
                    // search does not write iIndex. An offset beyond the key array makes the
                    // search find nothing, which leads into the warning branch.
                    if (!CheckDispTerminal(true, g_TerminalDispRowsOffset, g_NextSelectName, ref iIndex))
                    {
                        // Restores the offset from before the click, so a failed move leaves the
                        // page unchanged.
                        g_TerminalDispRowsOffset = iTmpHorizontalScrollPosition;
                        MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return true;
                    }
                    // Guards the array access: when the offset equals or exceeds the key count,
                    // the first terminal is selected instead.
                    if (g_TerminalDispRowsOffset >= strIPAddresses.Length)
                    {
                        g_TerminalNumber = strIPAddresses[0];
                    }
                    else
                    {
                        // The terminal at the new offset, which is the first row of the new page,
                        // becomes the current one.
                        g_TerminalNumber = strIPAddresses[g_TerminalDispRowsOffset];
                    }
                }
                else
                {
                    // Receives the row found by the backward search. Its starting value of 0 is
                    // not read when the search succeeds.
                    int iIndex = 0;
                    // At offset 0 there is nothing before the current page, so the else branch
                    // reports an error without a message.
                    if (g_TerminalDispRowsOffset > 0)
                    {
                        // Searches backward from the row just above the current page. On success,
                        // CheckDispTerminal sets iIndex to the found row and recalculates
                        // g_TerminalDispRowsOffset so that this row ends the new page.
                        if (!CheckDispTerminal(false, g_TerminalDispRowsOffset - 1, g_NextSelectName, ref iIndex))
                        {
                            MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                            return true;
                        }
                        // Uses the same out-of-range guard as the forward path. Otherwise the
                        // terminal found by the backward search becomes the current one; it is the
                        // last row of the new page rather than its first.
                        if (iIndex >= strIPAddresses.Length)
                        {
                            g_TerminalNumber = strIPAddresses[0];
                        }
                        else
                        {
                            g_TerminalNumber = strIPAddresses[iIndex];
                        }
                    }
                    else
                    {
                        blnErr = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reports the exception with the class and method name, then rethrows so callers
                // still see the failure. A returned true therefore never stands for an exception.
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, ex);

                throw;
            }

            return blnErr;
        }

        /// <summary>
        /// 文字列から任意の文字列を取得する
        /// </summary>
        /// <param name="prevStr">直前の任意文字列</param>
        /// <param name="nextStr">直後の任意文字列</param>
        /// <param name="orgStr">調整対象文字列</param>
        /// <returns></returns>
        public static string GetBetweenStrings(string prevStr, string nextStr, string orgStr)
        {
            int subCount = prevStr.Length;

            // String.IndexOf with a string argument compares using the current culture. The text
            // kept starts just after the first match.
            int targetPoint = orgStr.IndexOf(prevStr);

            string strResult = "";

            try
            {
                // Removes everything up to and including prevStr. Example: prevStr "[", nextStr
                // "]", orgStr "ab[cd]ef" gives targetPoint 2 and length 1, so 3 characters are
                // removed, leaving "cd]ef".
                strResult = orgStr.Remove(0, subCount + targetPoint);

                //対象文字列
                int nextPoint = strResult.IndexOf(nextStr);

                // Cuts the text at the first nextStr after prevStr, giving "cd" in the example. If
                // nextStr does not occur there, IndexOf returns -1 and Remove throws
                // ArgumentOutOfRangeException, which the catch rethrows.
                strResult = strResult.Remove(nextPoint);
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        #endregion

        #region TerminalInformationSearch
        /// <summary>
        /// 表示パラメータの初期化
        /// </summary>
        public static void InitializeDispParam()
        {
            try
            {
                // インデックスを初期化
                g_TerminalDispRowsOffset = 0;
                // The column offsets are reset together with the row offset, so a new search
                // starts at the top-left. GetTermDispColsIndex reads g_TerminalDispColsOffset as
                // the start of its range.
                g_TerminalDispColsOffset = 0;
                g_TerminalDispCols2Offset = 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 表示パラメータの初期化
        /// </summary>
        /// <returns>False＝エラー無し 
        /// True＝エラーあり</returns>
        public static bool InitializeCheckDisp(bool direction, int searchStartIndex, string strSelectName, ref int intIndex)
        {
            // True here means no terminal qualifies, which is the opposite sense to
            // CheckDispTerminal, where true means a terminal was found.
            bool result = false;
            try
            {
                // インデックスを初期化
                InitializeDispParam();

                // 表示対象となる端末を探す
                if (!CheckDispTerminal(true, g_TerminalDispRowsOffset, strSelectName, ref intIndex))
                {
                    // Reached only when the forward search from the reset offset 0 finds no
                    // terminal whose type is displayable for strSelectName; this case uses
                    // MessageComplete. On success, the search has already moved
                    // g_TerminalDispRowsOffset to the first displayable terminal.
                    MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                    result = true;
                }
            }
            catch
            {
                throw;
            }
            return result;
        }


        /// <summary>
        /// 確認画面の表示チェック
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static bool IsNotVisibleCheckForm(Form form)
        {
            bool result = false;

            try
            {
                // Compares exact runtime types, so a form derived from one of these four classes
                // does not match and yields false. A null form throws on GetType, and the
                // exception is rethrown.
                if ((form.GetType() == typeof(SupportTool.Displays.ListRecordingSetting)) ||
                    (form.GetType() == typeof(SupportTool.Displays.ListChimeSetting)) ||
                    (form.GetType() == typeof(SupportTool.Displays.ListScheduleTransfer)) ||
                    (form.GetType() == typeof(SupportTool.Displays.ListUnlockSetting)))
                {
                    result = true;
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// 情報一覧・設定変更一覧画面　表示対象列（端末KEY）のインデックス取得
        /// </summary>
        /// <param name="strKeyName">一覧画面：KeyName,セルの値：端末番号</param>
        /// <param name="startOffset">一覧画面：表示対象列（端末KEY）の開始インデックス</param>
        /// <param name="endOffset">一覧画面：表示対象列（端末KEY）の終了インデックス</param>
        public static void GetTermDispColsIndex(string strKeyName, ref int startOffset, ref int endOffset)
        {
            try
            {
                string[] strIPAddresses = MainDataList.TerminalBaseList.Keys.ToArray();
                // TerminalBaseList sets the column limit for every key. IPTerminalList adds extra
                // columns only for the auto-answer key.
                string[] strIPAddressesIX = MainDataList.IPTerminalList.Keys.ToArray();
                // 先頭取得場所を決める
                startOffset = g_TerminalDispColsOffset;

                // 最終取得場所を決める
                endOffset = strIPAddresses.Length;

                // 取得する件数をコンフィグファイルから読み取る(画面によって変わる可能性のあるもの）
                switch (strKeyName)
                {
                    // Only these three keys take a per-screen column count from configuration. Any
                    // other key leaves endOffset at the terminal count, so its range covers every
                    // terminal from startOffset onward.
                    case "CA_AUTO_ANSWER":
                        endOffset = startOffset + MainDataList.SupportData.iCols_interval_Tone_Regist;
                        break;
                    case "CA_ALL_PAGING_DST":
                        endOffset = startOffset + MainDataList.SupportData.iCols_interval_All_Paging;
                        break;
                    case "FU_IP_UNLOCK_SET":
                        endOffset = startOffset + MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                        break;
                }

                // Clamps the end so the range never passes the available columns. Example: start 8
                // with interval 5 gives end 13. With 10 base terminals and 4 IP terminals, the
                // auto-answer limit is 14 and 13 stays; for the other keys the limit is 10, so end
                // becomes 10.
                if (strKeyName == "CA_AUTO_ANSWER")
                {
                    if (strIPAddresses.Length + strIPAddressesIX.Length < endOffset)
                    {
                        endOffset = strIPAddresses.Length + strIPAddressesIX.Length;
                    }
                }
                else
                {
                    if (strIPAddresses.Length < endOffset)
                    {
                        endOffset = strIPAddresses.Length;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return;
        }

        /// <summary>
        /// 非表示対象端末リストを作成する
        /// （該当端末KEYを追加した際に、表示対象外の端末KEYを追加する）
        /// </summary>
        /// <param name="strSelectName">端末KEY</param>
        /// <returns>非表示対象端末リスト</returns>
        public static List<string> NonDispTerminalList(string strSelectName)
        {
            // Stays empty for any key not listed below, including null, so every device type is
            // shown for that key. Callers test membership with Contains, so the order of names has
            // no effect.
            List<string> strNonDispList = new List<string>();
            try
            {
                // Each case lists the device type names that cannot show the given setting key.
                // Several keys share one case, so adding a key to an existing group gives it that
                // group's whole exclusion list. Names must equal the KeyName values from
                // DeviceTypes exactly, because the comparison is case-sensitive.
                switch (strSelectName)
                {
                    case "BI_TIMEZONE":
                    case "BI_TIMEZONE_VER2":
                    case "BI_SUMMERTIME_FLAG":
                        {
                            strNonDispList.Add("IX-SOFT");
                            break;
                        }
                    case "BI_SYSTEM_EXTEND_MODE":
                        {
                            strNonDispList.Add("IX-MV");
                            break;
                        }
                    case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                        {
                            strNonDispList.Add("IX-SOFT");
                            break;
                        }
                    case "NE_SIP_SIGNALING_PORT":
                    case "NE_AUDIO_ENCODER":
                    case "SI_USR_SOUND_SET_NO":
                    case "CA_RING_CONF_TONE":
                    case "DS_SND_SOUND_VOLUME":
                    case "DS_MAX_CALL_TIME":
                        {
                            strNonDispList.Add("IXW-MA");
                            break;
                        }
                    case "NE_MCAST_IPV4_ADDR_1":
                    case "NE_VIDEO_1_ENCODER":
                        {
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    // Same single exclusion as the time-zone and primary DNS cases above.
                    case "NE_AUDIO_TOS_VALUE":
                    case "NE_NTP_USE_FLAG":
                        {
                            strNonDispList.Add("IX-SOFT");
                            break;
                        }
                    case "SI_ADDRESS_BOOK":
                    case "SI_CALL_GROUP_INFO":
                    case "PA_PAGING_MAX":
                    case "PA_ALL_PAGING_DST":
                    case "FU_UNLOCK_SOUND":
                    case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                    case "TS_ABSENCE_TRANSFER":
                    case "TS_DELAY_TRANSFER":
                    case "TS_CALL_REPORT_TRANSFER":
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                    case "DS_PRIVACY_SETTING":
                    case "DS_LCD_BRIGHTNESS":
                        {
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "CA_CALLBTN_FUNC":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "CA_TOF_SENSOR_FUNC":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "CA_DP_CONTACT_GROUP01_VER3":
                    case "FU_PAGING_MAX":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            break;
                        }
                    // CA_AUTO_ANSWER is also the key for which GetTermDispColsIndex widens the
                    // column limit to include IPTerminalList.
                    case "CA_AUTO_ANSWER":
                    case "DS_MAX_MONITOR_TIME":
                        {
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "CU_CONTACT_INPUT_1_NAME":
                    case "CU_CONTACT_OUTPUT_1_NAME":
                        {
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SOFT");
                            break;
                        }
                    // Holds the 19 names of the address-book group above plus one more, 20 in all.
                    case "TS_PERMISSION_LOCK":
                    case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                        {
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    // The key contains a dot and is matched as the literal string.
                    case "FU_SECURITY_IEEE802.1X":
                        {
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    // Holds the 20 names of the previous group plus one more, 21 in all, the
                    // longest list here.
                    case "PA_CONTACT_INPUT1_DST_TARGET":
                    case "FU_SCREEN_MODE":
                        {
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            strNonDispList.Add("IX-SOFT");
                            break;
                        }
                    case "FU_TOILET_NOTICE_1_NAME":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "FU_REC_MODE":
                        {
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "FU_LOCATION_MESSAGE_TALK_NO":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "FU_CHIME_WEEKLY_SCHED_SUN":
                        {
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "FU_TOILET_CONNECTED_CHANNEL":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "DS_BACKLIGHT_COMPENSATION":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-RS");
                            strNonDispList.Add("IX-RST");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    case "DS_UNLOCK_OPERATION_GROUP1":
                        {
                            strNonDispList.Add("IX-MV7");
                            strNonDispList.Add("IX-MV7T");
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-DV");
                            strNonDispList.Add("IX-DVT");
                            strNonDispList.Add("IX-EA");
                            strNonDispList.Add("IX-EAT");
                            strNonDispList.Add("IX-DVM");
                            strNonDispList.Add("IX-SS");
                            strNonDispList.Add("IX-FA");
                            strNonDispList.Add("IX-SPMIC");
                            strNonDispList.Add("IX-SS-2G");
                            strNonDispList.Add("IX-SS-2GT");
                            strNonDispList.Add("IXW-MA");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                    // Excludes exactly the same names as the FU_SECURITY_IEEE802.1X case.
                    case "ME_IPV4_SYSLOG_ADDR":
                        {
                            strNonDispList.Add("IX-SOFT");
                            strNonDispList.Add("IX-MV");
                            strNonDispList.Add("IX-DA");
                            strNonDispList.Add("IX-DB");
                            strNonDispList.Add("IX-DBT");
                            strNonDispList.Add("IX-BA");
                            strNonDispList.Add("IX-BB");
                            strNonDispList.Add("IX-BBT");
                            break;
                        }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strNonDispList;
        }

        /// <summary>
        /// 表示対象となる端末を探す
        /// </summary>
        /// <param name="direction"> 
        /// 
        /// True=次へボタンが押された
        /// False=前へボタンが押された
        /// 
        /// </param>
        /// <returns>False＝エラーあり 
        /// True＝エラー無し</returns>
        public static bool CheckDispTerminal(bool direction, int searchStartIndex, string strSelectName, ref int intIndex)
        {
            // True when a displayable terminal was found. Each call rebuilds the exclusion list
            // and the key array, so the result reflects TerminalBaseList as it is at that moment.
            bool blnResult = false;

            try
            {
                // Read only by the backward branch, to place the found row at the bottom of a
                // page.
                int iRowCount = MainDataList.SupportData.iTerminal_Disp_interval; //1ページに表示する数
                TerminalBaseDataList terminalBaseDatas = null;
                string strTerminalType = string.Empty;
                string[] strIPAddresses = MainDataList.TerminalBaseList.Keys.ToArray();
                // An unmatched, empty or null key yields an empty list, so the first terminal in
                // the scan direction is accepted.
                List<string> nonDispList = NonDispTerminalList(strSelectName);

                if (direction)
                {
                    // Forward scan from searchStartIndex. A start at or beyond the array length
                    // runs zero iterations and returns false.
                    for (int i = searchStartIndex; i < strIPAddresses.Length; i++)
                    {
                        terminalBaseDatas = MainDataList.TerminalBaseList[strIPAddresses[i]];
                        // The device type comes from using the terminal's BI_DEVICE_TYPE value as
                        // the key into DeviceTypes, then taking its KeyName for comparison with
                        // the exclusion names.
                        strTerminalType = MainDataList.DeviceTypes[terminalBaseDatas.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        if (!nonDispList.Contains(strTerminalType))
                        {
                            // Only the row offset is updated, making the found row the first row
                            // of the page; intIndex keeps the value the caller passed.
                            g_TerminalDispRowsOffset = i;
                            blnResult = true;
                            return blnResult;
                        }
                    }
                }
                else
                {
                    // Backward scan. searchStartIndex must be below the key count because it
                    // indexes the array directly, and a negative start runs zero iterations.
                    for (int i = searchStartIndex; i >= 0; i--)
                    {
                        terminalBaseDatas = MainDataList.TerminalBaseList[strIPAddresses[i]];
                        strTerminalType = MainDataList.DeviceTypes[terminalBaseDatas.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        if (!nonDispList.Contains(strTerminalType))
                        {
                            // The found row is reported through intIndex, and the page is placed
                            // so that this row is its last line. Example with 10 rows per page:
                            // found row 14 gives offset 14 - 10 + 1 = 5, showing rows 5 to 14.
                            // Found row 7 lies within the first page, so the offset becomes 0.
                            intIndex = i;

                            //iRowCount：1ページに表示する数 i：探し始める場所
                            if (i <= iRowCount - 1)
                            {
                                g_TerminalDispRowsOffset = 0;
                            }
                            else
                            {
                                g_TerminalDispRowsOffset = (i - iRowCount) + 1;
                            }

                            blnResult = true;
                            return blnResult;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Reached when the whole scan range held only excluded device types;
            // g_TerminalDispRowsOffset and intIndex are then unchanged.
            return blnResult;
        }

        /// <summary>
        /// 設定値一覧での表示チェック処理
        /// </summary>
        /// <param name="strDisplayKey">チェックボタン</param>
        /// <param name="strTermType">端末機種名</param>
        /// <returns>False＝エラーあり 
        /// True＝エラー無し</returns>
        public static bool CheckDisplayTermType(string strDisplayKey, string strTermType)
        {
            // Uses the same sense as CheckDispTerminal, where true means displayable, but applied
            // to one device type name instead of scanning terminals.
            bool blnResult = false;

            try
            {
                // With no key there is nothing to check against, so the type is treated as not
                // displayable.
                if (string.IsNullOrEmpty(strDisplayKey))
                {
                    return blnResult;
                }

                List<string> strNonDispList;
                strNonDispList = SSCommon.NonDispTerminalList(strDisplayKey);
                // A key with no exclusion group returns an empty list, so any type passes. The
                // match is exact and case-sensitive.
                if (!strNonDispList.Contains(strTermType))
                {
                    blnResult = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnResult;
        }

        #endregion
    }
}
