/*
 * Loads a key=value parameter file, or an already-loaded array of lines, into a
 * TerminalBaseDataList, keeping a fixed set of BI_ keys and storing a few NE_ keys separately.
 * IsSettingBaseDataAllRead filters each line, records the raw line and its key, and passes the
 * accepted key to IsSettingBaseDataAdd, which stores it and any derived keys through TBDataAdd.
 * The read reports success only if the marker key BI_SET_FROM_SUPPORTSOFT appears. AddSaveDataNode
 * and GetSaveDataNode decide which extra page nodes go with a given node when parameter data is
 * saved: the first uses the static g_NextSelectName, the second the device type name.
 */
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// SupportCommande共通モジュール
    /// </summary>
    public static partial class SSCommon
    {
        #region Support基本変数格納処理

        /// <summary>
        /// パラメタファイル情報取得
        /// </summary>
        /// <param name="tstrFullPath">Fullパス</param>
        public static bool IsSettingBaseDataAllRead(string tstrFullPath, ref TerminalBaseDataList rTBDataList, ref String[] strReades, bool TermReadFlg, TerminalBaseDataList TBDataListTemp = null)
        {
            // Starts false; when the file is read it is set from File.Exists, and after the loop
            // it is overwritten by the marker check.
            bool blnRes = false;

            try
            {
                string strKey = string.Empty;
                string strValue = string.Empty;
                bool isSkip;
                // Declared outside the loop, so the marker line sets acceptance wherever it
                // appears in the file.
                bool isAccept = false;

                // Cleared on every call so the flag reflects only keys dropped in this read.
                m_SkipSettingKey = false;
                // When TermReadFlg is false, the caller's strReades is parsed as given and
                // AllSettingList is kept, so keys from an earlier read stay in it.
                if (TermReadFlg)
                {
                    rTBDataList.AllSettingList.Clear();
                    //パス存在チェック
                    blnRes = File.Exists(tstrFullPath);
                    // A missing file logs, shows an error and returns false before strReades or
                    // SettingList is touched.
                    if (!blnRes)
                    {
                        WriteLog("Error::" + "SSCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name
                                                + "::" + string.Format("FileNotFound=[{0}]", tstrFullPath));

                        SSCommon.MessageError(MessageCommon.MsgErrFileNotFound.Replace("[ReplaceString]", tstrFullPath));
                        return blnRes;
                    }

                    //ファイル読込
                    strReades = File.ReadAllLines(tstrFullPath, g_FileFormatEncoding);
                }
                // SettingList is rebuilt on every call, unlike AllSettingList, which is cleared
                // only when the file is read.
                rTBDataList.SettingList.Clear();
                foreach (string tstrBuffer in strReades)
                {
                    // Skips null lines, empty lines and lines whose first character is '#'; the
                    // non-empty check keeps Substring(0, 1) in range, and a whitespace-only line
                    // still goes on to SubStringKeyValue.
                    if ((tstrBuffer != null) && !string.IsNullOrEmpty(tstrBuffer) && !(tstrBuffer.Substring(0, 1) == "#"))
                    {
                        // Key, Value取得
                        SubStringKeyValue(tstrBuffer, ref strKey, ref strValue);

                        if (!string.IsNullOrEmpty(strKey))
                        {
                            isSkip = false;
                            switch (strKey)
                            {
                                // The marker key leaves isSkip false, so besides setting
                                // acceptance it is also recorded in both lists and stored like any
                                // other accepted key.
                                case "BI_SET_FROM_SUPPORTSOFT":
                                    isAccept = true;
                                    break;

                                // These NE_ keys are stored at once and then marked skipped, so
                                // they never enter SettingList or AllSettingList and are not
                                // filtered by TBDataListTemp.
                                case "NE_IPV4_SRC_ADDR":
                                case "NE_IPV6_SRC_ADDR":
                                case "NE_IP_VERSION":
                                case "NE_HOST_NAME":
                                case "NE_ADDRESS_SET_METHOD":
                                case "NE_IPV4_PRIMARY_SIP_ADDR":
                                case "NE_IPV6_PRIMARY_SIP_ADDR":
                                    TBDataAdd(ref rTBDataList, strKey, strValue);
                                    isSkip = true;
                                    break;

                                // Accepted BI_ keys leave isSkip false and are processed below.
                                case "BI_NODE_NO":
                                case "BI_DEVICE_NAME":
                                case "BI_DEVICE_PRONUNCIATION_NAME":
                                case "BI_LOCATION":
                                case "BI_DEVICE_TYPE":
                                case "BI_ADMIN_ID":
                                case "BI_ADMIN_PASS":
                                case "BI_COMMUNICATION_MEMO_A":
                                case "BI_COMMUNICATION_MEMO_B":
                                case "BI_USER_ID":
                                case "BI_USER_PASS":
                                case "BI_ONVIF_ID":
                                case "BI_ONVIF_PASS":
                                case "BI_RTSP_ID":
                                case "BI_RTSP_PASS":
                                case "BI_LANGUAGE":
                                case "BI_LANGUAGE_VER2":
                                case "BI_DATETIME":
                                case "BI_NTP_USE_FLAG":
                                case "BI_TIMEZONE":
                                case "BI_TIMEZONE_VER2":
                                case "BI_SUMMERTIME_FLAG":
                                case "BI_SYSTEM_EXTEND_MODE":
                                case "BI_ASSOCIATION_KEY":
                                    break;

                                // Any key not named above is ignored.
                                default:
                                    isSkip = true;
                                    break;
                            }


                            if (!isSkip)
                            {
                                // With a template list, an accepted key missing from its
                                // AllSettingList is dropped; g_ControlUpdateValue and
                                // m_SkipSettingKey record that a drop happened. The marker's
                                // isAccept is already set before this check, so acceptance holds
                                // even if the marker is dropped.
                                if (TBDataListTemp != null)
                                {
                                    if (!TBDataListTemp.AllSettingList.Contains(strKey))
                                    {
                                        g_ControlUpdateValue = true;
                                        m_SkipSettingKey = true;
                                        continue;
                                    }
                                }

                                // SettingList holds whole lines deduplicated by exact text, and
                                // AllSettingList holds keys. A key repeated with two values gives
                                // two lines but one key entry, and both values go to
                                // IsSettingBaseDataAdd in file order.
                                if (!rTBDataList.SettingList.Contains(tstrBuffer))
                                {
                                    rTBDataList.SettingList.Add(tstrBuffer);
                                }
                                if (!rTBDataList.AllSettingList.Contains(strKey))
                                {
                                    rTBDataList.AllSettingList.Add(strKey);
                                }
                                // 読み込んだデータを抽出してテーブルに保存
                                IsSettingBaseDataAdd(ref rTBDataList, strKey, strValue);
                            }
                        }
                    }
                }

                // Success depends only on the marker; without it the call returns false even
                // though data may already have been stored.
                if (isAccept)
                {
                    blnRes = true;
                }
                else
                {
                    WriteLog("Error::" + "SSCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name
                                + "::" + string.Format("strKey=[BI_SET_FROM_SUPPORTSOFT] Nothing"));
                    blnRes = false;
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so rTBDataList may be left partly filled.
                WriteLog("Exception::" + "SSCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return blnRes;
        }

        /// <summary>
        /// データテーブル項目追加用
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        public static void IsSettingBaseDataAdd(ref TerminalBaseDataList rTBDataList, string strKey, string strValue)
        {
            try
            {
                // Expands certain keys into derived entries; every other key is stored unchanged.
                switch (strKey)
                {
                    // Stores the raw value, then splits it into six component keys, parsed with a
                    // pattern whose month, day, hour, minute and second may be single digits.
                    case "BI_DATETIME":   // 日付時刻
                        TBDataAdd(ref rTBDataList, strKey, strValue);
                        DateTime tdtDateTime = TryParseDate(strValue, "yyyy/M/d H:m:s");
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_YEAR", TryParseString(tdtDateTime.Year));
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_MONTH", TryParseString(tdtDateTime.Month));
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_DAY", TryParseString(tdtDateTime.Day));
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_HOUR", TryParseString(tdtDateTime.Hour));
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_MINUTE", TryParseString(tdtDateTime.Minute));
                        TBDataAdd(ref rTBDataList, "BI_DATETIME_SECOND", TryParseString(tdtDateTime.Second));
                        break;

                    // The NTP flag is also copied under NE_NTP_USE_FLAG, so the NE side holds the
                    // same value.
                    case "BI_NTP_USE_FLAG":         // NTP設定
                        TBDataAdd(ref rTBDataList, strKey, strValue);
                        TBDataAdd(ref rTBDataList, "NE_NTP_USE_FLAG", strValue);
                        break;

                    default:
                        TBDataAdd(ref rTBDataList, strKey, strValue);
                        break;
                }
            }
            catch
            {
                // Only rethrows; exceptions from TBDataAdd or parsing reach the caller unchanged.
                throw;
            }
        }

        #endregion Support基本変数格納処理

        #region ParameterFile反映用処理

        /// <summary>
        /// ParameterFile作成対象ノードリスト作成
        /// </summary>
        /// <param name="strKeyNode">ページ情報</param>
        /// <param name="blnTypeIXFlg">IXフラグ</param>
        /// <returns></returns>
        public static List<string> AddSaveDataNode(string strKeyNode, bool blnTypeIXFlg)
        {
            // A new list is built on each call, so each node adds at most two entries; an unknown
            // node gives an empty list.
            List<string> lstRes = new List<string>();

            try
            {
                // Logs both inputs before branching.
                WriteLog("Debug::" + "SSCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name
                            + "::" + string.Format("strKeyNode:blnTypeIXFlg=[{0}:{1}]", strKeyNode, blnTypeIXFlg));

                switch (strKeyNode)
                {
                    case "NE":
                        if (!lstRes.Contains("BI"))
                        {
                            lstRes.Add("BI");
                        }
                        break;

                    case "SI":
                        // The result depends on the static g_NextSelectName as well as the
                        // arguments, so it changes with whichever page is set as the next
                        // selection.
                        if ((g_NextSelectName == "SI_ADDRESS_BOOK") && !lstRes.Contains("FU"))
                        {
                            lstRes.Add("FU");
                        }
                        break;

                    case "CA":
                        // Example: g_NextSelectName "CA_DP_CONTACT_GROUP01_VER3" fails this test
                        // and passes the next one, giving ["FU", "DS"].
                        if ((g_NextSelectName == "CA_RING_CONF_TONE") || (g_NextSelectName == "CA_AUTO_ANSWER"))
                        {
                            if (!lstRes.Contains("FU"))
                            {
                                lstRes.Add("FU");
                            }
                        }

                        if (g_NextSelectName == "CA_DP_CONTACT_GROUP01_VER3")
                        {
                            if (!lstRes.Contains("FU"))
                            {
                                lstRes.Add("FU");
                            }
                            if (!lstRes.Contains("DS"))
                            {
                                lstRes.Add("DS");
                            }
                        }
                        break;

                    case "CU":
                        if ((g_NextSelectName == "CU_CONTACT_OUTPUT_1_NAME") && !lstRes.Contains("FU"))
                        {
                            lstRes.Add("FU");
                        }
                        break;

                    case "PA":
                        if ((g_NextSelectName == "PA_PAGING_MAX") && !lstRes.Contains("FU"))
                        {
                            lstRes.Add("FU");
                        }
                        break;

                    case "DS":
                        // CU is added only when both the page name matches and blnTypeIXFlg is
                        // true; blnTypeIXFlg is used nowhere else.
                        if (g_NextSelectName == "DS_SND_SOUND_VOLUME")
                        {
                            if (blnTypeIXFlg && !lstRes.Contains("CU"))
                            {
                                lstRes.Add("CU");
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception.
                throw;
            }

            return lstRes;
        }

        /// <summary>
        /// SaveData取得
        /// </summary>
        /// <param name="strKeyNode">ページ情報</param>
        /// <param name="strDeviceTypeName">DeviceType名</param>
        /// <returns></returns>
        public static string GetSaveDataNode(string strKeyNode, string strDeviceTypeName)
        {
            // The result always begins with the node itself, with extra nodes appended after "&&&"
            // separators; an unlisted node is returned as it is.
            string strRes = strKeyNode;

            try
            {
                switch (strKeyNode)
                {
                    case "NE":
                        strRes += "&&&" + "BI";
                        break;

                    // Example: "SI" for a device that IsNewIXInterphone accepts gives
                    // "SI&&&CA&&&FU&&&TS&&&DS&&&PA".
                    case "SI":
                        strRes += "&&&" + "CA";
                        strRes += "&&&" + "FU";
                        strRes += "&&&" + "TS";
                        strRes += "&&&" + "DS";
                        if (Device.IsNewIXInterphone(strDeviceTypeName))
                        {
                            strRes += "&&&" + "PA";
                        }
                        break;

                    case "CU":
                        if (Device.IsIxTerminal(strDeviceTypeName))
                        {
                            strRes += "&&&" + "FU";
                        }
                        break;

                    // IsIxTerminal is tested first, so IX-RS and IX-RST get DS only when
                    // IsIxTerminal returns false for them.
                    case "CA":
                        if (Device.IsIxTerminal(strDeviceTypeName))
                        {
                            strRes += "&&&" + "FU";
                        }
                        else if (("IX-RS" == strDeviceTypeName) || ("IX-RST" == strDeviceTypeName))
                        {
                            strRes += "&&&" + "DS";
                        }
                        break;

                    case "PA":
                        // Exact, case-sensitive match on the device type name; any other device
                        // leaves "PA" alone.
                        if ("IX-MV" == strDeviceTypeName)
                        {
                            strRes += "&&&" + "FU";
                            strRes += "&&&" + "CA";
                        }
                        break;

                    case "DS":
                        if (Device.IsIXDoorphone(strDeviceTypeName))
                        {
                            strRes += "&&&" + "CU";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception.
                throw;
            }

            return strRes;
        }
        #endregion ParameterFile反映用処理
    }
}
