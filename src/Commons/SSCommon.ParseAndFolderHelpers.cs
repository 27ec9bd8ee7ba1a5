/*
 * Static helpers for a settings tool. They build combo-box dictionaries of output-use and priority
 * codes for each device model, and record per-node ID/password pairs in the shared, locked
 * g_TcpMsgIdPw table. They color changed required cells in a C1FlexGrid, and parse values
 * leniently, returning fallbacks such as -1, 0, false or a default color instead of throwing.
 * Other helpers split and write key="value" lines and SQL INSERT lines, encode Base64 with
 * g_FileFormatEncoding, and expand IPv6 text into eight four-digit groups. The rest create, copy
 * and inspect node folders and NewIXSystem<name>.db files under a system folder. Most parsers go
 * through TryParseString, so a null argument is handled as an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        ///     通話先IX20でUSE名を表示する場合に、中継設定でCTモードとATモードで表示内容を変える処理
        /// </summary>
        /// <param name="strKeyName"></param>
        /// <returns></returns>
        public static Dictionary<string, string> CreateContactOutputUseComboList(string strKeyName)
        {
            // A fresh dictionary is filled by copying each pair, so the Remove calls below change
            // only the returned copy and never the shared ComboBoxItems tables.
            var dicOutputUseList = new Dictionary<string, string>();
            try
            {
                //機器を決定
                if (Device.IsIxTerminal(strKeyName))
                {
                    foreach (var strKey in ComboBoxItems.OutputUse.Keys)
                    {
                        dicOutputUseList.Add(strKey, ComboBoxItems.OutputUse[strKey]);
                    }
                }
                else
                {
                    foreach (var strKey in ComboBoxItems.OutputUseVer3.Keys)
                    {
                        dicOutputUseList.Add(strKey, ComboBoxItems.OutputUseVer3[strKey]);
                    }
                }

                //機器によって処理を変更する
                switch (strKeyName)
                {
                    case "IX-MV":
                        //ドアモニ親機Ⅱ
                        dicOutputUseList.Remove("3");
                        dicOutputUseList.Remove("4");
                        break;
                    case "IX-MV7":
                    case "IX-MV7T":
                        //ドアモニ親機20_N
                        dicOutputUseList.Remove("3");
                        dicOutputUseList.Remove("5");
                        dicOutputUseList.Remove("6");
                        dicOutputUseList.Remove("7");
                        break;
                    case "IX-SPMIC":
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-FA":
                        dicOutputUseList.Remove("6");
                        dicOutputUseList.Remove("7");
                        break;
                    case "IX-DVM":
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        //TOWER玄関子機ミニ, IXリモートステーション, IXリモートステーション_2次改修, SSソフトコール端子盤, SSソフトコール端子盤_2次改修
                        dicOutputUseList.Remove("3");
                        dicOutputUseList.Remove("6");
                        dicOutputUseList.Remove("7");
                        break;
                    case "IXW-MA":
                        //防雨玄関1口アダプタ
                        dicOutputUseList.Remove("2");
                        dicOutputUseList.Remove("3");
                        dicOutputUseList.Remove("4");
                        dicOutputUseList.Remove("5");
                        break;
                    // These models keep the whole base table unchanged.
                    case "IX-DA":
                    case "IX-DB":
                    case "IX-DBT":
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                        //何もしない
                        break;
                    // An unlisted model is only logged as an error. The unfiltered base table is
                    // still returned, so callers get a usable list.
                    default:
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + strKeyName + "] Nothing");
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return dicOutputUseList;
        }

        /// <summary>
        ///     優先度3は玄関チャイムの一択のため、コンボボックスの中身を作成する処理
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> DeletePriority3ComboList()
        {
            // The Priority3 entries are copied first so that removing "2" affects only the
            // returned dictionary. If Priority3 has no "2", the copy comes back unchanged.
            var dicOutputUseList = new Dictionary<string, string>();
            try
            {
                foreach (var strKey in ComboBoxItems.Priority3.Keys)
                {
                    dicOutputUseList.Add(strKey, ComboBoxItems.Priority3[strKey]);
                }

                dicOutputUseList.Remove("2"); //来訪者

            }
            catch (Exception)
            {
                throw;
            }

            return dicOutputUseList;
        }

        /// <summary>
        ///     送信メッセージ簡略化機能で送信メッセージに対応するID・PASSが他のフォルダから取得できない場合処理
        /// </summary>
        /// <param name="TBDataList"></param>
        public static void SetTcpMsgIdPw(TerminalBaseDataList TBDataList)
        {
            try
            {
                var strIDWork = string.Empty;
                var strPassWork = string.Empty;
                string[] strIDPassKay = null;
                var strKey = string.Empty;

                //存在チェック
                if (TBDataList == null)
                {
                    // A null list leaves the shared ID/password table untouched.
                    return;
                }

                // Entries are keyed by the node number read from the list. SetAdminIdPw instead
                // uses the terminal number its caller supplies, so both methods write into the
                // same g_TcpMsgIdPw table.
                strKey = TBDataListRead(TBDataList, "BI_NODE_NO");

                //登録されていない場合登録
                lock (g_TcpMsgIdPw)
                if (!g_TcpMsgIdPw.ContainsKey(strKey))
                {
                    // ID and password are chosen independently. Memo A overrides the admin ID and
                    // memo B overrides the admin password, each falling back when null or empty.
                    // Example: memo A "user1" with memo B empty stores {"user1", admin password}.
                    if (string.IsNullOrEmpty(TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_A")))
                    {
                        //メモが登録されていない場合、筺体情報のID・PASSを使用する
                        strIDWork = TBDataListRead(TBDataList, "BI_ADMIN_ID");
                    }
                    else
                    {
                        strIDWork = TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_A");
                    }

                    if (string.IsNullOrEmpty(TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_B")))
                    {
                        //メモが登録されていない場合、筺体情報のID・PASSを使用する
                        strPassWork = TBDataListRead(TBDataList, "BI_ADMIN_PASS");
                    }
                    else
                    {
                        strPassWork = TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_B");
                    }

                    // The stored array always has two entries: index 0 is the ID and index 1 is
                    // the password.
                    strIDPassKay = new[] { strIDWork, strPassWork };
                    g_TcpMsgIdPw.Add(strKey, strIDPassKay);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     送信メッセージ簡略化機能で送信メッセージに対応するID・PASSが他のフォルダから取得できない場合処理(機器側でID・Passが登録されていない場合の対応)
        /// </summary>
        /// <param name="TBDataList"></param>
        /// <param name="strTermNo"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public static bool SetAdminIdPw(TerminalBaseDataList TBDataList, string strTermNo, ref string[] strResult)
        {
            // Returns true only when this call actually adds a pair. In every other case it is
            // false and strResult is left as it was.
            bool blnResult = false;
            try
            {
                var strIDWork = string.Empty;
                var strPassWork = string.Empty;
                string[] strIDPassKay = null;

                // Acts only when the first element of strResult is the code "0002". A null
                // strResult skips everything; a non-null one is expected to have at least one
                // element.
                if (strResult != null && strResult[0].Equals("0002"))
                {
                    //筺体情報のID・PASSを保持
                    lock (g_TcpMsgIdPw)
                    if (!g_TcpMsgIdPw.ContainsKey(strTermNo))
                    {
                        // Stores the device's admin ID and password, but only when at least one
                        // communication memo is set; with both memos empty, nothing is stored. An
                        // existing entry for strTermNo is never replaced.
                        if (!string.IsNullOrEmpty(TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_A")) ||
                            !string.IsNullOrEmpty(TBDataListRead(TBDataList, "BI_COMMUNICATION_MEMO_B")))
                        {
                            strIDWork = TBDataListRead(TBDataList, "BI_ADMIN_ID");
                            strPassWork = TBDataListRead(TBDataList, "BI_ADMIN_PASS");
                            strIDPassKay = new[] { strIDWork, strPassWork };

                            g_TcpMsgIdPw.Add(strTermNo, strIDPassKay);
                            // Clearing the ref argument tells the caller the "0002" result has
                            // been consumed, alongside the true return value.
                            strResult = null;
                            blnResult = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnResult;
        }

        /// <summary>
        ///     起動時の言語処理
        /// </summary>
        public static void SetControlText(Control.ControlCollection controls, string tstrKeyName)
        {
            try
            {
                // Writes one debug log line built from the collection's string form and the key
                // name; no control is read or changed here.
                WriteLog("Debug::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                         "::controls:tstrKeyName=["
                         + controls + ":" + tstrKeyName + "]");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     グリッドの表示内容が最上段以外で変更された場合に赤文字にする処理
        /// </summary>
        public static void RequiredChangeColor(string strDatakey, string strDispkey, C1FlexGrid grid)
        {
            try
            {
                /*
                 固定行が0の場合はｘ
                 キーがみつからない場合はｘ
                 データとディスプレイが同じ場合はｘ
                 要求されない場合はｘ
                 */
                if (((RowColCollection)grid.Rows).Fixed <= 0)
                {
                    return;
                }

                // Continues only when the data key has an input style, marked required, and its
                // header style has no SetControl value. Other columns are never colored.
                if (MainDataList.InputStyle.ContainsKey(strDatakey) &&
                    string.IsNullOrEmpty(MainDataList.HeaderStyles[strDatakey].SetControl)
                    && MainDataList.InputStyle[strDatakey].InputRequired)
                {
                    //１行目は最上段だから赤文字にする
                    if (((RowColCollection)grid.Rows).Fixed <= 1)
                    {
                        grid.GetCellRange(0, grid.Cols[strDispkey].Index).StyleNew.ForeColor = SSConst.m_Required;
                        return;
                    }

                    var strCtrlV01 = string.Empty;
                    var strCtrlV02 = string.Empty;

                    // Walks the fixed rows upward, comparing each row with the one above it. At
                    // the first difference it colors the lower row and stops. Example, three fixed
                    // rows "A","A","B": at i=2, row 1 "A" differs from row 2 "B", so row 2 turns
                    // red. For "A","B","B", row 1 turns red. If all rows are equal nothing is
                    // colored, and row 0 is never colored here.
                    for (var i = ((RowColCollection)grid.Rows).Fixed - 1; i > 0; i--)
                    {
                        strCtrlV01 = TryParseString(grid.GetData(i - 1, strDispkey));
                        strCtrlV02 = TryParseString(grid.GetData(i, strDispkey));
                        //入力されていないときは関係ない
                        if (string.IsNullOrEmpty(strCtrlV02))
                        {
                            // An empty value ends the walk, so the rows above it are not compared.
                            return;
                        }

                        if (!strCtrlV01.Equals(strCtrlV02))
                        {
                            grid.GetCellRange(i, grid.Cols[strDispkey].Index).StyleNew.ForeColor =
                                SSConst.m_Required;
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged before being rethrown, so the grid error shows up in the log even if a
                // caller catches it.
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                         e);
                throw;
            }
        }

        /// <summary>
        ///     引数のデータをc#のstringに変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static string TryParseString(object tvalues)
        {
            string strResult;
            // Convert.ToString(object) returns an empty string for null, so every parser built on
            // this helper treats null like "". Other values use their own string form.
            strResult = Convert.ToString(tvalues);
            return strResult;
        }

        /// <summary>
        /// Returns true for any text IPAddress.TryParse accepts. That includes IPv6 forms such as
        /// "::1" as well as dotted IPv4. The parsed address itself is thrown away.
        /// </summary>
        public static bool IsTryParseIPv4(object tValues)
        {
            bool blnResult = false;
            try
            {
                IPAddress ipWork = null;
                blnResult = IPAddress.TryParse(TryParseString(tValues), out ipWork);
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }

        /// <summary>
        ///     OCTETのデータを判定する処理
        /// </summary>
        /// <param name="tValues"></param>
        /// <returns>trueOCTET正常 falseOCTETエラー</returns>
        public static bool CheckOctetData(object tValues)
        {
            var blnResult = true;
            try
            {
                var strWork = string.Empty;
                // A value longer than one character must start with a digit from 1 to 9.
                // GetStringLength also fills strWork. Examples: "0" passes this check, "07" fails
                // and "-1" fails because its first character is '-'.
                if (GetStringLength(tValues, ref strWork) > 1 && !Regex.IsMatch(strWork.Substring(0, 1), "^[1-9]+$"))
                {
                    blnResult = false;
                    return blnResult;
                }

                // Text that is not an integer, and also null or empty input, comes back from
                // TryParseInt32 as -1 and is rejected here. Example: "abc" gives -1, so false;
                // "12" gives 12, so true.
                if (TryParseInt32(tValues) < 0)
                {
                    blnResult = false;
                    return blnResult;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnResult;
        }
        public static bool CheckArrayOctetData(List<string> aryData)
        {
            var blnResult = true;
            try
            {
                // Null or empty entries are skipped, so an empty list or a list of empty strings
                // returns true. Checking stops at the first entry that fails.
                for (var i = 0; i < aryData.Count; i++)
                {
                    if (!string.IsNullOrEmpty(aryData[i]))
                    {
                        blnResult = CheckOctetData(aryData[i]);
                        if (!blnResult)
                        {
                            return blnResult;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }
        /// <summary>
        ///     MACアドレスを判定する処理
        /// </summary>
        /// <param name="strInputMac"></param>
        /// <returns>trueMac可 falseMacエラー</returns>
        public static bool isMacAddress(string strInputMac)
        {
            var blnResult = false;
            try
            {
                //６桁のMACアドレスを判定
                if (strInputMac.Split(':').Length == 6)
                {
                    // The pattern is searched for rather than anchored, so it needs six two-digit
                    // hex groups joined by colons somewhere in the text, in either letter case.
                    blnResult =
                        Regex.IsMatch(strInputMac,
                            "([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2})");
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception e)
            {
                // Unlike most helpers here, errors are logged and not rethrown. A null string
                // makes Split throw, and the method then returns false.
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                         e);
            }

            return blnResult;
        }

        /// <summary>
        ///     引数の文字列をcolorに変更する
        /// </summary>
        /// <param name="tstrValues"></param>
        public static Color TryParseColor(string tstrValues)
        {
            //デフォルト
            var resultColor = SSConst.m_ColorEditable;
            try
            {
                // A null string makes Split throw, and the error is rethrown. Any part count other
                // than three or four keeps the default editable color.
                var split = tstrValues.Split(',');
                var rgbValues = new[] { 0, 0, 0, 0 };
                //透明度含む4個のとき
                if (split.Length == 4)
                {
                    // Four parts are read in alpha, red, green, blue order, the argument order of
                    // Color.FromArgb. Example: "255,0,128,0" gives an opaque color with green 128.
                    // A part that fails to parse becomes -1, and FromArgb throws ArgumentException
                    // for components outside 0 to 255.
                    rgbValues[0] = TryParseInt32(split[0]);
                    rgbValues[1] = TryParseInt32(split[1]);
                    rgbValues[2] = TryParseInt32(split[2]);
                    rgbValues[3] = TryParseInt32(split[3]);
                    //色コードを作成する
                    resultColor = Color.FromArgb(rgbValues[0], rgbValues[1], rgbValues[2], rgbValues[3]);
                }
                else if (split.Length == 3)
                {
                    // Three parts give red, green and blue, and this FromArgb overload makes the
                    // color fully opaque.
                    rgbValues[0] = TryParseInt32(split[0]);
                    rgbValues[1] = TryParseInt32(split[1]);
                    rgbValues[2] = TryParseInt32(split[2]);
                    //色コードを作成する
                    resultColor = Color.FromArgb(rgbValues[0], rgbValues[1], rgbValues[2]);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return resultColor;
        }

        /// <summary>
        ///     引数のデータをint型に変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static int TryParseInt32(object tvalues)
        {
            // -1 stands both for unparseable text and for null or empty input, so a real "-1"
            // looks the same as a failure to callers.
            var iResult = -1;
            try
            {
                // Null or empty input is not parsed and not logged; only non-empty text that fails
                // is logged. Parsing uses the current culture with the default integer style, so "
                // 42 " gives 42 and "1,000" gives -1.
                if (!string.IsNullOrEmpty(TryParseString(tvalues)))
                    if (!int.TryParse(TryParseString(tvalues), out iResult))
                    {
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                                 "::tvalues=[" +
                                 TryParseString(tvalues) + "] iResult=[" + iResult + "] TryParseInt32 NG");
                        // On failure int.TryParse writes 0 into the out variable, which is why the
                        // log shows 0 before the value is reset to -1.
                        iResult = -1;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            return iResult;
        }
        /// <summary>
        /// NumberStyles.HexNumber accepts bare hex digits with surrounding whitespace, not a "0x"
        /// prefix. Example: "1F" gives 31 and "0x1F" gives -1. "FFFFFFFF" parses to -1 as a
        /// two's-complement value, the same as the failure result.
        /// </summary>
        public static int TryParseHexToInt32(object tvalues)
        {
            var iResult = -1;
            try
            {
                if (!string.IsNullOrEmpty(TryParseString(tvalues)))
                    if (!int.TryParse(TryParseString(tvalues), NumberStyles.HexNumber,g_CultureInfo, out iResult))
                    {
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +"::tvalues=[" +TryParseString(tvalues) + "] iResult=[" + iResult + "] TryParseInt32 NG");
                        iResult = -1;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            return iResult;
        }
        /// <summary>
        /// Same -1 convention as the one-argument overload, but the caller picks the NumberStyles,
        /// and g_CultureInfo supplies the number format instead of the current culture.
        /// </summary>
        public static int TryParseInt32(object tvalues, NumberStyles styles)
        {
            var iResult = -1;
            try
            {
                if (!string.IsNullOrEmpty(TryParseString(tvalues)))
                    if (!int.TryParse(TryParseString(tvalues), styles, g_CultureInfo, out iResult))
                    {
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                                 "::tvalues:styles=[" +TryParseString(tvalues) + ":" + styles +"] iResult=[" + iResult +"] TryParseInt32 NG");
                        iResult = -1;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            return iResult;
        }
        /// <summary>
        ///     引数のデータをlong型に変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static long TryParseInt64(object tvalues)
        {
            // Same pattern for 64-bit values: -1 for null, empty or unparseable text, and only
            // non-empty failures are logged.
            long lResult = -1;
            try
            {
                if (!string.IsNullOrEmpty(TryParseString(tvalues)))
                    if (!long.TryParse(TryParseString(tvalues), out lResult))
                    {
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                                 "::tvalues=[" +
                                 TryParseString(tvalues) + "] lResult=[" + lResult + "] TryParseInt64 NG");
                        lResult = -1;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            return lResult;
        }

        /// <summary>
        ///     引数のデータをdouble型に変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static double TryParseDouble(object tvalues)
        {
            // Same -1 convention. The current culture's number format decides which decimal and
            // group separators are accepted, so the same text can parse differently on machines
            // with other locales.
            double lResult = -1;
            try
            {
                if (!string.IsNullOrEmpty(TryParseString(tvalues)))
                    if (!double.TryParse(TryParseString(tvalues), out lResult))
                    {
                        WriteLog("Error::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                                 "::tvalues=[" +
                                 TryParseString(tvalues) + "] lResult=[" + lResult + "] TryParseDouble NG");
                        lResult = -1;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            return lResult;
        }

        /// <summary>
        ///     引数のデータをbool型に変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static bool TryParseBoolean(object tvalues)
        {
            var boolResult = false;
            try
            {
                // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
                // whitespace. Values such as "1", "yes" or null give false.
                bool.TryParse(TryParseString(tvalues), out boolResult);
            }
            catch (Exception)
            {
                throw;
            }

            return boolResult;
        }

        /// <summary>
        ///     日付型に変換する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static DateTime TryParseDate(object tvalues, string strFormat)
        {
            // A failed parse leaves default(DateTime), which is DateTime.MinValue, so callers can
            // test for that value.
            var blnResult = new DateTime();
            try
            {
                // With a format, the text must match it exactly under the invariant culture; for
                // example "yyyyMMddHHmmss" reads the stamp CreateSaveFileName writes. Without a
                // format, parsing follows the current culture's date rules.
                if (!string.IsNullOrEmpty(strFormat))
                {
                    DateTime.TryParseExact(TryParseString(tvalues), strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out blnResult);
                }
                else
                {
                    DateTime.TryParse(TryParseString(tvalues), out blnResult);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnResult;
        }

        /// <summary>
        ///     引数のデータの文字数を出力する処理
        /// </summary>
        /// <param name="tvalues"></param>
        /// <returns></returns>
        public static int GetStringLength(object tvalues, ref string InputData)
        {
            int intResult = 0;
            try
            {
                // The ref argument always receives the string form, even when it is empty. That
                // lets CheckOctetData check the first character without converting the value
                // again. Null gives length 0 and "".
                InputData = TryParseString(tvalues);
                if (!string.IsNullOrEmpty(InputData))
                {
                    intResult = InputData.Length;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return intResult;
        }

        /// <summary>
        /// ファイル保存用の日時付きのファイル名を作成する処理
        /// </summary>
        /// <returns></returns>
        public static string CreateSaveFileName(string strDevNum)
        {
            // Stamps the name with local time now; the two-argument overload takes an explicit
            // time so the result can be reproduced.
            return CreateSaveFileName(strDevNum, DateTime.Now);
        }

        public static string CreateSaveFileName(string strDevNum, DateTime dateNow)
        {
            string strResult = string.Empty;
            try
            {
                // "HH" is the 24-hour clock and the stamp has 14 digits with no separators. Names
                // for the same device made in the same second are therefore identical.
                var strDate = dateNow.ToString("yyyyMMddHHmmss");
                // config-201-20241125161816.txt
                strResult += "config-" + strDevNum + "-" + strDate + ".txt";
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        /// 引数　tstrLine   :key="value" の文字列
        /// 引数   rstrKey   :key
        /// 引数   rstrValue :value
        /// 戻り値 "="の位置
        /// 引数のデータをキーと値にわける処理
        /// </summary>
        /// <param name="tstrLine"></param>
        /// <param name="rstrKey"></param>
        /// <param name="rstrValue"></param>
        /// <returns></returns>
        public static int SubStringKeyValue(string tstrLine, ref string rstrKey, ref string rstrValue)
        {
            // Returns the index of the first '=', so callers can treat a result greater than 0 as
            // a parsed line.
            var intPos = -1;
            try
            {
                // Only the first '=' splits the line, so values may contain '='. Example: name =
                // "a=b" gives key "name", value "a=b" and return value 5.
                intPos = tstrLine.IndexOf("=");
                // A line with no '=' (-1) or starting with '=' (0) clears both outputs. A null
                // line throws from IndexOf and is rethrown.
                if (intPos > 0)
                {
                    rstrKey = tstrLine.Substring(0, intPos);
                    // Every double quote is removed from the key, not just the outer ones, before
                    // trimming.
                    rstrKey = rstrKey.Replace("\"", "").Trim();
                    rstrValue = tstrLine.Substring(intPos + 1);

                    //先頭のスペース・タブコード（0x09）を除いた有効文字列
                    rstrValue = rstrValue.TrimStart();
                    //末尾のスペース・タブコード（0x09）を除いた有効文字列
                    rstrValue = rstrValue.TrimEnd();

                    // At most one leading and one trailing quote are removed, so inner quotes
                    // stay. Example: ""x"" becomes "x". A lone " becomes an empty value.
                    if (rstrValue.StartsWith("\""))
                    {
                        rstrValue = rstrValue.Remove(0, 1);
                    }

                    if (rstrValue.EndsWith("\""))
                    {
                        rstrValue = rstrValue.Remove(rstrValue.Length - 1, 1);
                    }
                }
                else
                {
                    rstrKey = string.Empty;
                    rstrValue = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return intPos;
        }

        /// <summary>
        ///     引数のデータをIPv4の区分配列に分割する処理
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="aryWork"></param>
        /// <returns></returns>
        public static bool IsSubStringIPv4(string strValue, out List<string> aryWork)
        {
            var blnResult = false;
            try
            {
                aryWork = new List<string>();
                aryWork.AddRange(strValue.Split(new[] { "." }, StringSplitOptions.None));
                if (aryWork.Count == 4)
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

        /// <summary>
        ///     Keyに一致するValueを返却する処理
        /// </summary>
        /// <param name="dics"></param>
        /// <param name="tstrKey"></param>
        /// <returns></returns>
        public static string GetDicsValue(Dictionary<string, string> dics, string tstrKey)
        {
            var strResult = string.Empty;
            try
            {
                // TryGetValue sets the out value to null on a miss, so it is replaced with "" so
                // that a missing key never yields null. A null key throws ArgumentNullException,
                // which is rethrown.
                if (!dics.TryGetValue(tstrKey, out strResult))
                {
                    strResult = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     ValueのKeyを返却する処理
        /// </summary>
        /// <param name="dics"></param>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public static string GetDicsStringKey(Dictionary<string, string> dics, string tstrValue)
        {
            var strResult = string.Empty;
            try
            {
                //含んでいることを確認して処理
                if (dics.ContainsValue(tstrValue))
                {
                    foreach (var itemDics1 in dics.Keys)
                    {
                        if (dics[itemDics1].Equals(tstrValue))
                        {
                            strResult = itemDics1;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     誰宛音に設定を行うために、Dictionary型からvalueの1の値を取る処理
        /// </summary>
        /// <param name="dics"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetUserSoundsValue(Dictionary<int, List<string>> dics, string strKey)
        {
            var strResult = string.Empty;
            try
            {
                // The key is compared as a number, so "3" matches a list whose first item is "03".
                var intKeyWork = TryParseInt32(strKey);
                int intKeyDiff;
                //キー一覧を返却
                var intItemKeys = dics.Keys.ToArray();
                // The loop does not break, so if several lists match, the second item of the last
                // match in key enumeration order is returned. A list with no second item gives ""
                // through GetArrayItem.
                for (var i = 0; i < intItemKeys.Length; i++)
                {
                    //キーに紐づくValueが2つあるため、0番目を指定する
                    intKeyDiff = TryParseInt32(GetArrayItem(dics[intItemKeys[i]], 0));
                    if (intKeyWork == intKeyDiff)
                    {
                        //キーに紐づくValueが2つあるため、1番目を指定する
                        strResult = GetArrayItem(dics[intItemKeys[i]], 1);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     システムフォルダ内の設定値保存用ファイルのkeyとvalueを取得する処理
        /// </summary>
        /// <param name="tstrKey"></param>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public static string CreateFileFormatLine(string tstrKey, string tstrValue)
        {
            var strResult = string.Empty;
            try
            {
                // Writes the key="value" form that SubStringKeyValue reads back. Quotes inside the
                // value are not escaped, but only one outer pair is stripped on reading, so "a b"
                // with its quotes, or leading and trailing spaces inside it, come back unchanged.
                strResult += (tstrKey + "=\"" + tstrValue + "\"");
            }
            catch (Exception e)
            {
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                         e);
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     Config内DB作成用のファイルのインサート文を作成
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string CreateFileFormatLine(string strTable, string strKey, string strValue)
        {
            string strResult = string.Empty;

            try
            {
                //ダブルクォーテーションは含んでいない前提
                // SQLiteのシングルクォテーションをエスケープする
                string strKeyWork = (strKey ?? string.Empty).Replace("'", "''");
                string strValueWork = strValue.Replace("'", "''");
                
                // The table name is placed in the statement exactly as given; only the key and
                // value are quoted.
                strResult += ("INSERT INTO " + strTable + " (KEYNAME, VALUE) VALUES ('" + strKeyWork + "','" + strValueWork + "')" );
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     Base64のEncode処理
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string Base64Encode(string strValue)
        {
            var strResult = string.Empty;
            try
            {
                // Text is encoded to bytes with g_FileFormatEncoding, so Base64Decode has to use
                // the same encoding to get the text back.
                strResult = Convert.ToBase64String(g_FileFormatEncoding.GetBytes(strValue));
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     Base64のDecode処理
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string Base64Decode(string strValue)
        {
            var strResult = string.Empty;
            try
            {
                // Cuts the text at the first NUL when that NUL is past index 0. Example: "QUJD"
                // followed by NUL padding becomes "QUJD" and decodes to "ABC". Text that is not
                // valid Base64 throws FormatException, which is rethrown.
                if (strValue.IndexOf('\0') > 0)
                {
                    strValue = strValue.Substring(0, strValue.IndexOf('\0'));
                }

                strResult = g_FileFormatEncoding.GetString(Convert.FromBase64String(strValue));
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        /// <summary>
        ///     引数のデータを区切り文字で分割して配列にする処理
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="tstrSept"></param>
        /// <returns></returns>
        public static List<string> SubStringData(string strValue, string tstrSept)
        {
            List<string> strArray = null;
            try
            {
                // The result is never null: null or empty input gives an empty list.
                strArray = new List<string>();

                if (!string.IsNullOrEmpty(strValue))
                {
                    // StringSplitOptions.None keeps empty pieces between separators next to each
                    // other. Example: "a&&&&&&b" split on "&&&" gives "a", "" and "b".
                    strArray.AddRange(strValue.Split(new[] { tstrSept }, StringSplitOptions.None));
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strArray;
        }

        public static List<string> SubStringData(string tstrValue)
        {
            // "&&&" is the default separator used by callers that store several values in one
            // field.
            return SubStringData(tstrValue, "&&&");
        }

        /// <summary>
        ///     引数のデータを":"で分割して配列にする処理
        /// </summary>
        /// <param name="strIPv6"></param>
        /// <param name="blnIPv4"></param>
        /// <returns></returns>
        public static List<string> SubStringIPv6(string strIPv6, bool blnIPv4)
        {
            // The result always has eight entries. When the text does not parse as an address, all
            // eight are null, because the string array starts out empty.
            var strResult = new List<string>();
            try
            {
                var strData = new string[8];
                IPAddress ipWork = null;
                List<string> strDataIpv4 = null;
                // Also accepts plain IPv4 text. A plain IPv4 address has no "::" and never gives
                // eight parts, so it reaches none of the fill branches and also comes back as
                // eight nulls.
                if (IPAddress.TryParse(strIPv6, out ipWork))
                {
                    // The position of the first "::" chooses the expansion branch: at the start,
                    // at the end, in the middle, or absent.
                    var intPos = strIPv6.IndexOf("::");
                    //「:」で分割し配列にする
                    var strIPv6Data = strIPv6.Split(new[] { ':' });

                    var intLocation = 0;
                    //IPv6でIPv4対応を不要とする場合IPv6に変更しない
                    if (blnIPv4)
                    {
                        //v4の比較で区切る前の配列の最後が数字の場合を判定する
                        if (IsSubStringIPv4(strIPv6Data[strIPv6Data.Length - 1], out strDataIpv4))
                        {
                            // v6配列専用
                            var listIPv6 = new List<string>();
                            //ipv4の配列前半分をipv6にしない配列
                            for (var i = 0; i < strIPv6Data.Length - 1; i++)
                            {
                                listIPv6.Add(strIPv6Data[i]);
                            }

                            //ipv4の配列後半分をipv6に変更
                            listIPv6.Add(Convert.ToString(TryParseInt32(strDataIpv4[0]), 16).PadLeft(2, '0') +
                                         Convert.ToString(TryParseInt32(strDataIpv4[1]), 16).PadLeft(2, '0'));
                            listIPv6.Add(Convert.ToString(TryParseInt32(strDataIpv4[2]), 16).PadLeft(2, '0') +
                                         Convert.ToString(TryParseInt32(strDataIpv4[3]), 16).PadLeft(2, '0'));

                            strIPv6Data = listIPv6.ToArray();
                        }
                    }

                    //「::」が先頭にある場合
                    if (intPos == 0)
                    {
                        var intData = 7;
                        for (var i = strIPv6Data.Length - 1; i >= 0; i--)
                        {
                            if (string.IsNullOrEmpty(strIPv6Data[i]))
                            {
                                for (var j = 0; j <= intData; j++)
                                {
                                    strData[j] = "0000";
                                }

                                break;
                            }
                            else
                            {
                                strData[intData] = strIPv6Data[i].PadLeft(4, '0');
                                intData--;
                            }
                        }
                    }
                    //「::」が末尾にある場合
                    else if (intPos > -1 && strIPv6Data[strIPv6Data.Length - 1].Equals(""))
                    {
                        var intData = 0;
                        //「::」が後ろにある場合 配列の最後が空
                        for (var i = 0; i < strIPv6Data.Length; i++)
                        {
                            if (string.IsNullOrEmpty(strIPv6Data[i]))
                            {
                                for (var j = 7; j >= intData; j--)
                                {
                                    strData[j] = "0000";
                                }

                                break;
                            }
                            else
                            {
                                strData[intData] = strIPv6Data[i].PadLeft(4, '0');
                                intData++;
                            }
                        }
                    }
                    //「::」が途中にある場合
                    else if (intPos > -1 && intPos > 0)
                    {
                        for (var i = 0; i < strIPv6Data.Length; i++)
                        {
                            if (string.IsNullOrEmpty(strIPv6Data[i]))
                            {
                                for (var j = 0; j <= 8 - strIPv6Data.Length; j++)
                                {
                                    strData[intLocation] = "0000";
                                    intLocation += 1;
                                }
                            }
                            else
                            {
                                strData[intLocation] = strIPv6Data[i].PadLeft(4, '0');
                                intLocation += 1;
                            }
                        }
                    }
                    else if (strIPv6Data.Length == strData.Length)
                    {
                        for (var i = 0; i < strIPv6Data.Length; i++)
                        {
                            strData[i] = strIPv6Data[i].PadLeft(4, '0');
                        }
                    }
                }

                for (var i = 0; i < strData.Length; i++)
                {
                    strResult.Add(strData[i]);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        public static int[] TryParseHexaIPv6(string strIPv6, bool blnIPv4 = false)
        {
            var blnResult = new int[8];
            try
            {
                // Always gets eight entries from SubStringIPv6. Null entries reach
                // TryParseIntHexa, where int.TryParse fails on null and gives 0, so unparseable
                // text yields eight zeros. Example: "2001:db8::1" gives {8193, 3512, 0, 0, 0, 0,
                // 0, 1}.
                var strWork = SubStringIPv6(strIPv6, blnIPv4);
                for (var i = 0; i < blnResult.Length; i++)
                {
                    blnResult[i] = TryParseIntHexa(GetArrayItem(strWork, i));
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnResult;
        }

        /// <summary>
        ///     引数のデータを":"で結合して1行の文字列にする処理
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string TryParseIPv6(string[] strData)
        {
            string strIPv6;
            strIPv6 = string.Empty;
            try
            {
                // Joins with ':' without shortening runs of zeros, so SubStringIPv6 output comes
                // back in full form, such as "2001:0db8:0000:…:0001". Null elements become empty
                // text.
                strIPv6 = string.Join(":", strData);
            }
            catch (Exception)
            {
                throw;
            }

            return strIPv6;
        }

        /// <summary>
        ///     引数のデータを指定したゼロ詰めした文字列にする処理
        /// </summary>
        /// <param name="tintValue"></param>
        /// <param name="tintDigit"></param>
        /// <returns></returns>
        public static string ZeroFillFormat(int tintValue, int tintDigit)
        {
            //引数
            string sresult;
            sresult = "";
            try
            {
                // A width of 0 or less returns "".
                if (tintDigit > 0)
                {
                    //指定された桁までしかゼロ詰め文字列を設定しない
                    var strWork = "";
                    // Builds a custom format of tintDigit zeros. Example: (42, 5) uses "{0:00000}"
                    // and gives "00042". Longer values are not cut, so (123456, 3) gives "123456",
                    // and (-5, 3) gives "-005".
                    for (var i = tintDigit; i > 0; i--) strWork += "0";
                    //ゼロ埋め文字列{0:00000000000},
                    strWork = "{0:" + strWork + "}";
                    sresult = string.Format(strWork, tintValue);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return sresult;
        }

        /// <summary>
        ///     配列の列の値を返却する処理
        /// </summary>
        /// <param name="aryData"></param>
        /// <param name="tintIndex"></param>
        /// <returns></returns>
        public static string GetArrayItem(ArrayList aryData, int tintIndex)
        {
            var strResult = string.Empty;
            try
            {
                // An index at or past Count returns "" instead of throwing. Null elements become
                // "" through TryParseString.
                if (aryData.Count > tintIndex)
                {
                    strResult = TryParseString(aryData[tintIndex]);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        public static string GetArrayItem(List<string> aryData, int tintIndex)
        {
            var strResult = string.Empty;
            try
            {
                // Same range rule as the ArrayList overload, but the element is returned as is, so
                // a null element stays null.
                if (aryData.Count > tintIndex)
                {
                    strResult = aryData[tintIndex];
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strResult;
        }

        public static int TryParseIntHexa(string strHexa)
        {
            var intResult = 0;
            try
            {
                // AllowHexSpecifier accepts hex digits only, with no whitespace or sign. On
                // failure the result is 0, not the -1 TryParseHexToInt32 uses. Example: "ffff"
                // gives 65535, and null gives 0.
                int.TryParse(strHexa, NumberStyles.AllowHexSpecifier, null, out intResult);
            }
            catch (Exception)
            {
                throw;
            }

            return intResult;
        }

        /// <summary>
        ///     作成したフォルダを削除する処理
        /// </summary>
        /// <param name="strNum"></param>
        public static void DeleteNodeFolder(string strNum)
        {
            try
            {
                // Removes the same <system folder>\Setting\<strNum> path that CreateNodeFolder
                // builds by default.
                DeleteDirectory(g_LoadSystemDirectry + "\\Setting\\" + strNum);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     保存先フォルダ（PC端末の保存先選択  PCからUSB)以下にフォルダを作成する処理
        /// </summary>
        /// <param name="strNum"></param>
        public static void CreateNodeFolder(string strNum, string strSystemPath = null)
        {
            try
            {
                string strSaveFolderPath = string.Empty;
                // A null or empty system path falls back to the loaded system directory. Either
                // way the folder is Setting\<strNum> under that base.
                if (string.IsNullOrEmpty(strSystemPath))
                {
                    strSaveFolderPath = g_LoadSystemDirectry + "\\Setting\\" + strNum;
                }
                else
                {
                    strSaveFolderPath = strSystemPath + "\\Setting\\" + strNum;
                }

                NormalCreateFolder(strSaveFolderPath);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     フォルダを隠しフォルダとして作成する処理
        /// </summary>
        /// <param name="strMakePath"></param>
        public static void HiddenCreateFolder(string strMakePath)
        {
            try
            {
                // An existing folder is left alone, including its attributes. Only a newly made
                // folder has its attributes set to Hidden.
                if (!Directory.Exists(strMakePath))
                {
                    Directory.CreateDirectory(strMakePath);
                    var info = new DirectoryInfo(strMakePath);
                    info.Attributes = FileAttributes.Hidden;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     フォルダをコピーする処理
        /// </summary>
        /// <param name="strSrcFolderName"></param>
        /// <param name="strDestFolderName"></param>
        public static void CopyFolder(string strSrcFolderName, string strDestFolderName)
        {
            // The destination is created first and then given the source's attributes, so a hidden
            // source folder stays hidden in the copy. Errors are not caught here and reach the
            // caller.
            NormalCreateFolder(strDestFolderName);
            //フォルダ属性をコピー
            File.SetAttributes(strDestFolderName, File.GetAttributes(strSrcFolderName));

            // A trailing separator is added so that appending a file or folder name gives a child
            // path.
            if (strDestFolderName[strDestFolderName.Length - 1] != Path.DirectorySeparatorChar)
            {
                strDestFolderName = strDestFolderName + Path.DirectorySeparatorChar;
            }

            //コピー先のディレクトリにファイルをコピー
            foreach (var f in Directory.GetFiles(strSrcFolderName))
            {
                // Files whose names end in ".db" are skipped at every level. EndsWith is
                // case-sensitive here, so a file ending in ".DB" is still copied.
                if (!f.EndsWith(".db"))
                {
                    MethodCommon.OverwriteCopyFile(f, strDestFolderName + Path.GetFileName(f));
                }
            }

            //コピー先のディレクトリにあるディレクトリをコピーする
            foreach (var d in Directory.GetDirectories(strSrcFolderName))
            {
                // Recurses into each subfolder, which repeats the create, attribute and .db-skip
                // steps at every depth.
                CopyFolder(d, strDestFolderName + Path.GetFileName(d));
            }
        }

        /// <summary>
        ///     システムフォルダが存在するか検査する処理
        /// </summary>
        /// <returns>存在:TRUE</returns>
        public static bool IsSystemExists(string tstrSysPath)
        {
            try
            {
                // The finally block writes the END log on every exit, including the early return
                // and a rethrown exception.
                WriteLog("Debug::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                         "::START tstrSysPath=[" + tstrSysPath + "]");

                bool blnExit = false;
                if (!Directory.Exists(tstrSysPath))
                {
                    return blnExit;
                }

                var strNodeArray = Directory.GetDirectories(tstrSysPath);
                for (var i = 0; i < strNodeArray.Length; i++)
                {
                    if (IsSettingFileList(strNodeArray[i]) && IsDBFile(strNodeArray[i]))
                    {
                        blnExit = true;
                        break;
                    }
                }

                return blnExit;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                WriteLog("Debug::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// SettingFileListの存在確認処理
        /// </summary>
        /// <param name="tstrPath"></param>
        /// <returns></returns>
        public static bool IsSettingFileList(string tstrPath)
        {
            var blnResult = false;
            try
            {
                // File.Exists returns false rather than throwing for missing or malformed paths,
                // so a false result also covers paths that cannot be read.
                blnResult = File.Exists(tstrPath + "\\CommonData\\SettingFileList.txt");
            }
            catch (Exception e)
            {
                MessageError(nameof(SSCommon), MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnResult;
        }

        /// <summary>
        /// DBファイルの存在確認処理
        /// </summary>
        /// <param name="tstrPath"></param>
        /// <returns></returns>
        public static bool IsDBFile(string tstrPath)
        {
            var blnResult = false;
            try
            {
                // The database sits next to the node folder and is named after it: "C:\Sys\201"
                // maps to "C:\Sys\NewIXSystem201.db". Mono returns '/' separators. A path with no
                // separator after position 0 returns false.
                int intLocation = tstrPath.LastIndexOfAny(new[] { '\\', '/' });
                if (intLocation > 0)
                {
                    blnResult =
                        File.Exists(tstrPath.Substring(0, intLocation + 1) + "NewIXSystem" +
                                    tstrPath.Substring(intLocation + 1) + ".db");
                }
            }
            catch (Exception e)
            {
                MessageError(nameof(SSCommon), MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnResult;
        }

        /// <summary>
        ///     システムフォルダ下に存在する不要なDBを削除する
        /// </summary>
        public static void UnnecessaryDBFile(string strSysPath)
        {
            try
            {
                WriteLog("Debug::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                         "::START strSysPath=[" + strSysPath + "]");

                // A missing system folder means nothing is deleted.
                if (!Directory.Exists(strSysPath)) return;

                var strNodeArray = Directory.GetDirectories(strSysPath);
                // When the system folder has no subfolders, no database file is deleted at all,
                // even ones that match no node.
                if (strNodeArray.Length > 0)
                {
                    var strSelectedNode = string.Empty;
                    var strDBPath = string.Empty;
                    var intCnt = 0;
                    var blnFind = false;

                    // The search is recursive. A NewIXSystem*.db inside a subfolder can never
                    // equal the expected path, which always sits at the root, so such files are
                    // deleted whenever at least one subfolder exists.
                    var strDBArray = Directory.GetFiles(strSysPath, "NewIXSystem*.db",
                        SearchOption.AllDirectories);
                    for (var i = 0; i < strDBArray.Length; i++)
                    {
                        blnFind = false;
                        //システムフォルダ数分回す
                        for (intCnt = 0; intCnt < strNodeArray.Length; intCnt++)
                        {
                            // The node name is the subfolder path minus the root and one
                            // separator, so strSysPath is expected without a trailing separator.
                            // Example: root "C:\Sys" and child "C:\Sys\201" give "201", and the
                            // kept file is "C:\Sys\NewIXSystem201.db".
                            strSelectedNode = strNodeArray[intCnt]
                                .Substring(strSysPath.Length + "\\".Length);

                            strDBPath = strSysPath + @"\NewIXSystem" + strSelectedNode +
                                        ".db";
                             
                            //発見
                            if (strDBArray[i].Equals(strDBPath))
                            {
                                blnFind = true;
                                break;
                            }
                        }

                        //見つからなかった場合は削除
                        if (!blnFind)
                        {
                            // Each deleted file is logged with its index in the search results
                            // before MethodCommon.DeleteFile runs.
                            WriteLog("Info::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name +
                                     "::DBPath[" + i + "]=[" + strDBArray[i] + "] DELETE");
                            MethodCommon.DeleteFile(strDBArray[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                WriteLog("Debug::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        ///     実行環境の言語コードを取得し、toolに設定する処理
        /// </summary>
        /// <returns></returns>
        public static string SetSystemLanguage()
        {
            var strLanguage = string.Empty;
            try
            {
                // The first two characters of the culture name decide the language. The invariant
                // culture's name is "", so Substring throws; the error is logged and rethrown.
                var lcid = CultureInfo.CurrentCulture.Name;
                var lang = lcid.Substring(0, 2);
                //ロケールで優先するものを指定する
                if (SSConst.LOCALE_ID_ZHT.Contains(lcid.ToLower()))
                {
                    strLanguage = "6";
                }
                else if (SSConst.LOCALE_ID_ZHC.Contains(lcid.ToLower()))
                {

                    strLanguage = "7";
                }
                else
                {
                    // Two-letter mapping: ja is "1", en "2", fr "3", es "4" and nl "5". Example:
                    // "fr-CA" gives "3". Every other prefix falls back to "2", the same code as
                    // English.
                    switch (lang.ToLower())
                    {
                        case "ja":
                            strLanguage = "1";
                            break;
                        case "en":
                            strLanguage = "2";
                            break;
                        case "fr":
                            strLanguage = "3";
                            break;
                        case "es":
                            strLanguage = "4";
                            break;
                        case "nl":
                            strLanguage = "5";
                            break;
                        default:
                            strLanguage = "2";
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                         e);
                throw;
            }

            return strLanguage;
        }
    }
}
