/*
 * Rewrites the group numbers stored in one terminal's setting data, using a map from current group
 * number to replacement. UpdateGroupNo leaves the data alone unless the terminal is in
 * MainDataList.TerminalBaseList and its device type is an interphone. It then uses the release
 * type to choose which keys to remap, and hands speed-dial buttons to the six-button helper for
 * "IX" or the fifty-button helper otherwise. When a replacement is empty, each path also clears or
 * resets the fields that depend on that group. The node codes "CA", "FU", "PA" and "DS" are added
 * to listNode once for each setting area that matched, and any exception is logged and rethrown.
 */
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing;
using System.Linq;
using System.Reflection;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="TDataList"></param>
        /// <param name="strTermNo"></param>
        /// <returns>true：更新あり、false：更新なし</returns>
        public static bool UpdateGroupNo(
            ref TerminalDataList TDataList,
            string strTermNo,
            Dictionary<string, string> dicGroupNoData,
            ref List<string> listNode)
        {
            // Stays false on both early returns and when listNode is null; it becomes true only in
            // the final block, when listNode is non-null and at least one flag below is set.
            bool bRet = false;

            // Each flag stands for one setting area and becomes one node code at the end: call
            // settings "CA", functions "FU", switch "PA" and speed dial "DS".
            bool bUpdateCallSetting = false;
            bool bUpdateFunction = false;
            bool bUpdateSWitch = false;
            bool bUpdateSpeeddialBtn = false;

            // Every step below reads or writes through TDataListRead and TDataListWrite, and a
            // failure at any point goes to the catch block, which logs and rethrows.
            try
            {
                // 端末基本データリストに該当しない場合
                if(!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    // An unknown terminal number returns false before any key is read or written.
                    return bRet;
                }

                // The indexer cannot miss here because the ContainsKey check above has already
                // passed.
                TerminalBaseDataList pTBData = MainDataList.TerminalBaseList[strTermNo];

                // The device type value read from the base data is used as the key into
                // MainDataList.DeviceTypes for the interphone check that follows.
                string strKeyName = TBDataListRead(
                    pTBData,
                    "BI_DEVICE_TYPE");

                // インターホン以外の場合
                if(!Device.IsInterphone(MainDataList.DeviceTypes[strKeyName].KeyName))
                {
                    // Terminals that are not interphones return false with their data unchanged.
                    return bRet;
                }

                // Reused as scratch for every key read below; each section overwrites it before
                // using it.
                string strGroupNo = string.Empty;
                // Only the exact string "IX" takes the IX path; every other release type, empty
                // included, takes the other branches below.
                string strReleaseType = ChkReleaseType(pTBData);

                // 親機端末グループ番号設定（IXのみ）
                if("IX" == strReleaseType)
                {
                    // On the IX path only contact input 1 is remapped, and its new value is copied
                    // into both the FU key and the CA key.
                    if(TDataList.TerminalData.ContainsKey("FU_IP_CONTACT_INPUT1_DST_GRUP_NO"))
                    {
                        strGroupNo = TDataListRead(TDataList, "FU_IP_CONTACT_INPUT1_DST_GRUP_NO");
                        
                        // Only group numbers present in the map are rewritten. For example, with
                        // the map {"3":"5"} a stored "3" becomes "5", while a stored "4" is left
                        // as it is and raises no flag.
                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "FU_IP_CONTACT_INPUT1_DST_GRUP_NO",
                                dicGroupNoData[strGroupNo]);

                            // The CA key is written with the same new value, but only
                            // bUpdateFunction is raised on this path, so a match here adds "FU" to
                            // listNode and not "CA".
                            TDataListWrite(
                                ref TDataList,
                                "CA_CONTACT_INPUT1_DST_GRUP_GRP",
                                dicGroupNoData[strGroupNo]);

                            // Raised whenever the old number is a key of the map, even if the new
                            // value equals the old one. For example, {"3":"3"} still counts as an
                            // update.
                            bUpdateFunction = true;
                        }
                    }
                }
                else
                {
                    // 通話設定
                    if(TDataList.TerminalData.ContainsKey("CA_CONTACT_INPUT1_DST_GRUP_GRP"))
                    {
                        // Contact inputs 1 to 4 are each checked on their own, and any one match
                        // raises bUpdateCallSetting. Inputs whose key is absent are skipped.
                        strGroupNo = TDataListRead(TDataList, "CA_CONTACT_INPUT1_DST_GRUP_GRP");
                        
                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "CA_CONTACT_INPUT1_DST_GRUP_GRP",
                                dicGroupNoData[strGroupNo]);

                            // One flag covers all four call-setting inputs, so "CA" is added at
                            // most once, however many inputs matched.
                            bUpdateCallSetting = true;
                        }
                    }

                    // Input 2 follows the same rule as input 1: it is rewritten only if the key
                    // exists and its value is in the map.
                    if(TDataList.TerminalData.ContainsKey("CA_CONTACT_INPUT2_DST_GRUP_GRP"))
                    {
                        strGroupNo = TDataListRead(TDataList, "CA_CONTACT_INPUT2_DST_GRUP_GRP");

                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "CA_CONTACT_INPUT2_DST_GRUP_GRP",
                                dicGroupNoData[strGroupNo]);

                            bUpdateCallSetting = true;
                        }
                    }

                    // Input 3 follows the same rule as input 1.
                    if(TDataList.TerminalData.ContainsKey("CA_CONTACT_INPUT3_DST_GRUP_GRP"))
                    {
                        strGroupNo = TDataListRead(TDataList, "CA_CONTACT_INPUT3_DST_GRUP_GRP");

                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "CA_CONTACT_INPUT3_DST_GRUP_GRP",
                                dicGroupNoData[strGroupNo]);

                            bUpdateCallSetting = true;
                        }
                    }

                    // Input 4 follows the same rule as input 1.
                    if(TDataList.TerminalData.ContainsKey("CA_CONTACT_INPUT4_DST_GRUP_GRP"))
                    {
                        strGroupNo = TDataListRead(TDataList, "CA_CONTACT_INPUT4_DST_GRUP_GRP");
                        
                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "CA_CONTACT_INPUT4_DST_GRUP_GRP",
                                dicGroupNoData[strGroupNo]);

                            bUpdateCallSetting = true;
                        }
                    }
                }

                // スイッチモード
                if("IX" != strReleaseType)
                {
                    // The switch-mode destinations for inputs 1 to 4 are remapped only outside IX.
                    // Each input whose new value is empty also has its matching _DST_TARGET key
                    // set to "1".
                    if(TDataList.TerminalData.ContainsKey("PA_CONTACT_INPUT1_DST_GNO"))
                    {
                        strGroupNo = TDataListRead(TDataList, "PA_CONTACT_INPUT1_DST_GNO");
                        
                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "PA_CONTACT_INPUT1_DST_GNO",
                                dicGroupNoData[strGroupNo]);

                            // For example, with the map {"2":""} a stored "2" becomes "", and
                            // PA_CONTACT_INPUT1_DST_TARGET is set to "1". A non-empty replacement
                            // leaves the target key untouched.
                            if(string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                TDataListWrite(ref TDataList, "PA_CONTACT_INPUT1_DST_TARGET", "1");
                            }

                            // Any one of the four switch inputs matching is enough to add "PA" to
                            // listNode later.
                            bUpdateSWitch = true;
                        }
                    }

                    // Input 2 follows the same rule as input 1, including the target reset on an
                    // empty replacement.
                    if(TDataList.TerminalData.ContainsKey("PA_CONTACT_INPUT2_DST_GNO"))
                    {
                        strGroupNo = TDataListRead(TDataList, "PA_CONTACT_INPUT2_DST_GNO");
                        
                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "PA_CONTACT_INPUT2_DST_GNO",
                                dicGroupNoData[strGroupNo]);

                            if(string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                TDataListWrite(ref TDataList, "PA_CONTACT_INPUT2_DST_TARGET", "1");
                            }

                            bUpdateSWitch = true;
                        }
                    }

                    // Input 3 follows the same rule as input 1.
                    if(TDataList.TerminalData.ContainsKey("PA_CONTACT_INPUT3_DST_GNO"))
                    {
                        strGroupNo = TDataListRead(TDataList, "PA_CONTACT_INPUT3_DST_GNO");

                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "PA_CONTACT_INPUT3_DST_GNO",
                                dicGroupNoData[strGroupNo]);

                            if(string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                TDataListWrite(ref TDataList, "PA_CONTACT_INPUT3_DST_TARGET", "1");
                            }

                            bUpdateSWitch = true;
                        }
                    }

                    // Input 4 follows the same rule as input 1.
                    if(TDataList.TerminalData.ContainsKey("PA_CONTACT_INPUT4_DST_GNO"))
                    {
                        strGroupNo = TDataListRead(TDataList, "PA_CONTACT_INPUT4_DST_GNO");

                        if(dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            TDataListWrite(
                                ref TDataList,
                                "PA_CONTACT_INPUT4_DST_GNO",
                                dicGroupNoData[strGroupNo]);

                            if(string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                TDataListWrite(ref TDataList, "PA_CONTACT_INPUT4_DST_TARGET", "1");
                            }

                            bUpdateSWitch = true;
                        }
                    }
                }

                // 受話機メロディ
                if("IX" != strReleaseType &&
                    TDataList.TerminalData.ContainsKey("FU_RECEIPT_GENERAL_GUIDE_GROUP"))
                {
                    // The melody group is remapped only outside IX, and only when its key exists.
                    strGroupNo = TDataListRead(TDataList, "FU_RECEIPT_GENERAL_GUIDE_GROUP");

                    if(dicGroupNoData.ContainsKey(strGroupNo))
                    {
                        TDataListWrite(
                            ref TDataList,
                            "FU_RECEIPT_GENERAL_GUIDE_GROUP",
                            dicGroupNoData[strGroupNo]);

                        // When the melody group becomes empty, any of the four receipt button
                        // function keys holding "1" is changed to "5". Keys with any other value
                        // are not touched.
                        if(string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                        {
                            // Each of the four button checks runs on its own, so several buttons
                            // can change in one call.
                            if ("1" == TDataListRead(TDataList, "FU_RECEIPT_BUTTON_FUNC1"))
                            {
                                TDataListWrite(ref TDataList, "FU_RECEIPT_BUTTON_FUNC1", "5");
                            }
                            if ("1" == TDataListRead(TDataList, "FU_RECEIPT_BUTTON_FUNC2"))
                            {
                                TDataListWrite(ref TDataList, "FU_RECEIPT_BUTTON_FUNC2", "5");
                            }
                            if ("1" == TDataListRead(TDataList, "FU_RECEIPT_BUTTON_FUNC3"))
                            {
                                TDataListWrite(ref TDataList, "FU_RECEIPT_BUTTON_FUNC3", "5");
                            }
                            if ("1" == TDataListRead(TDataList, "FU_RECEIPT_BUTTON_FUNC4"))
                            {
                                TDataListWrite(ref TDataList, "FU_RECEIPT_BUTTON_FUNC4", "5");
                            }
                        }

                        // This flag is shared with the IX contact-input path, so on either path a
                        // match adds "FU" once.
                        bUpdateFunction = true;
                    }
                }


                // ダイヤル登録
                if ("IX" == strReleaseType)
                {
                    // The IX helper scans speed-dial buttons 1 to 6 and remaps each button's
                    // single GNO key.
                    bUpdateSpeeddialBtn = UpdateSpeeddialBtnGroupNoDataIX(ref TDataList, dicGroupNoData);
                }
                else
                {
                    // Every non-IX release type uses the fifty-button helper, which has three
                    // separate group fields per button.
                    bUpdateSpeeddialBtn = UpdateSpeeddialBtnGroupNoDataNewIX(ref TDataList, dicGroupNoData);
                }

                // 更新ノードリストがある場合
                if(null != listNode)
                {
                    // 通話設定の場合
                    if(bUpdateCallSetting)
                    {
                        // The Contains check keeps each code in listNode only once. This matters
                        // when the same list is passed to several calls, for example for several
                        // terminals, so that it builds up a set of changed nodes.
                        if(!listNode.Contains("CA"))
                        {
                            listNode.Add("CA");
                        }

                        // bRet is set only inside this block, so with a null listNode the method
                        // returns false even when writes were made above.
                        bRet = true;
                    }

                    // 機能設定の場合
                    if(bUpdateFunction)
                    {
                        // "FU" is added for a match on either the IX contact input or the melody
                        // group.
                        if(!listNode.Contains("FU"))
                        {
                            listNode.Add("FU");
                        }

                        bRet = true;
                    }

                    // スイッチ操作設定の場合
                    if(bUpdateSWitch)
                    {
                        // "PA" is added only when one of the non-IX switch inputs matched.
                        if(!listNode.Contains("PA"))
                        {
                            listNode.Add("PA");
                        }
                        bRet = true;
                    }

                    // ダイヤル登録の場合
                    if(bUpdateSpeeddialBtn)
                    {
                        // The helpers' return value decides "DS". It is true whenever any button's
                        // group number was found in the map.
                        if(!listNode.Contains("DS"))
                        {
                            listNode.Add("DS");
                        }
                        bRet = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // The method name comes from reflection, so the log prefix follows any rename of
                // the method. The bare throw keeps the original stack trace for the caller.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // This is reached only after the node-list block, so its value reflects the flags and
            // whether listNode was null.
            return bRet;
        }
        /// <summary>
        /// IXダイヤル登録ボタングループ番号データ更新
        /// </summary>
        /// <param name="TDataList"></param>
        /// <returns>true：更新あり、false：更新なし</returns>
        private static bool UpdateSpeeddialBtnGroupNoDataIX(
            ref TerminalDataList TDataList,
            Dictionary<string, string> dicGroupNoData)
        {
            // True as soon as any button's stored group number is a key of the map, whether or not
            // the value actually changes.
            bool bRet = false;
            try
            {
                string strGroupNo = string.Empty;
                string strTempKeyName = string.Empty;
                string strGroupNoKeyName = string.Empty;
                string strPriKeyName = string.Empty;

                // The range 1 to 6 is fixed. Buttons with no DS_SPEEDDIAL_BTN_n_GNO key are
                // skipped without any write.
                for (int i = 1; i <= 6; i++)
                {
                    // ボタングループ番号
                    strTempKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GNO", i);
                    if (TDataList.TerminalData.ContainsKey(strTempKeyName))
                    {
                        // The key was checked just above, so this read always targets an existing
                        // entry.
                        strGroupNo = TDataListRead(TDataList, strTempKeyName);

                        // Group numbers missing from the map leave the button, and bRet,
                        // unchanged.
                        if (dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            // ボタングループ番号を更新
                            TDataListWrite(ref TDataList, strTempKeyName, dicGroupNoData[strGroupNo]);

                            // ボタングループ番号が未定義になった場合
                            if (string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                // ボタン作動設定削除
                                strGroupNoKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
                                // When the button's group is removed, its MODE, TNO and PRI values
                                // are all emptied together, so no half-set button is left behind.
                                // For example, with the map {"7":""}, button 2 holding "7" loses
                                // all four values.
                                TDataListWrite(ref TDataList, strGroupNoKeyName, "");

                                // ボタン端末番号削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_TNO", i);
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);

                                // ボタングループ優先度（共通）削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_PRI", i);
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);
                            }

                            // Set for each matched button, so one match among the six is enough to
                            // make the caller add "DS".
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with this helper's own name and rethrown, so the exception reaches
                // UpdateGroupNo's catch block, which logs it a second time.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // False only when none of the six buttons held a mapped group number.
            return bRet;
        }

        /// <summary>
        /// 新IXダイヤル登録ボタングループ番号データ更新
        /// </summary>
        /// <param name="TDataList"></param>
        /// <returns>true：更新あり、false：更新なし</returns>
        private static bool UpdateSpeeddialBtnGroupNoDataNewIX(
            ref TerminalDataList TDataList,
            Dictionary<string, string> dicGroupNoData)
        {
            // True if any group field on any of the fifty buttons held a mapped group number.
            bool bRet = false;
            try
            {
                string strGroupNo = string.Empty;
                string strModeKeyName = string.Empty;
                string strModeData = string.Empty;
                string strGroupNoKeyName = string.Empty;
                string strPriKeyName = string.Empty;
                string strCountKeyName = string.Empty;
                string strCustomKeyName = string.Empty;

                // Buttons 1 to 50 are scanned, and a button is processed only if its MODE key
                // exists. The GRP, GPA and MPA keys are read without their own existence check.
                for (int i = 1; i <= 50; i++)
                {
                    // ダイヤル作動設定
                    strModeKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
                    if (TDataList.TerminalData.ContainsKey(strModeKeyName))
                    {
                        // The mode is read once, before any of the three sections write. Each
                        // section therefore compares against the button's original mode, even
                        // after an earlier section has reset it to "0".
                        strModeData = TDataListRead(TDataList, strModeKeyName);

                        // グループ呼出（グループ1）
                        strGroupNoKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GRP_GNO", i);
                        // The first group-call field (GRP) is handled first. The second (GPA) and
                        // the melody field (MPA) follow, each matched against the map on its own.
                        strGroupNo = TDataListRead(TDataList, strGroupNoKeyName);

                        // Only a mapped value triggers the write. An unmapped value leaves the GRP
                        // fields and the mode unchanged.
                        if (dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            // ボタングループ番号を更新
                            TDataListWrite(ref TDataList, strGroupNoKeyName, dicGroupNoData[strGroupNo]);

                            // ボタングループ番号が未定義になった場合
                            if (string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                // グループ呼出グループ優先度削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GRP_PRI", i);
                                // Removing the GRP group clears its priority. The mode is reset to
                                // "0" only if it was "1", so a button set to another mode keeps
                                // working.
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);

                                // ダイヤル作動設定がグループ呼出の場合
                                if ("1" == strModeData)
                                {
                                    // ダイヤル作動設定を使用しないへ更新
                                    TDataListWrite(ref TDataList, strModeKeyName, "0");
                                }
                            }

                            // Set even when the new value equals the old one, as long as the old
                            // one is a key of the map.
                            bRet = true;
                        }

                        // グループ呼出（グループ2）
                        strGroupNoKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GPA_GNO", i);
                        // The second group-call field follows the same pattern, but it pairs with
                        // mode "3" instead of "1".
                        strGroupNo = TDataListRead(TDataList, strGroupNoKeyName);

                        if (dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            // ボタングループ番号を更新
                            TDataListWrite(ref TDataList, strGroupNoKeyName, dicGroupNoData[strGroupNo]);

                            // ボタングループ番号が未定義になった場合
                            if (string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                // グループ呼出グループ優先度削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GPA_PRI", i);
                                // For example, with the map {"4":""} and mode "3", a GPA_GNO of
                                // "4" becomes "", GPA_PRI is emptied and the mode becomes "0".
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);

                                // ダイヤル作動設定がグループ呼出（2）の場合
                                if ("3" == strModeData)
                                {
                                    // ダイヤル作動設定を使用しないへ更新
                                    TDataListWrite(ref TDataList, strModeKeyName, "0");
                                }
                            }

                            // Any of the three sections can set bRet, and it is never set back to
                            // false.
                            bRet = true;
                        }

                        // メロディ音鳴動
                        strGroupNoKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_GNO", i);
                        // The melody field remaps MPA_GNO and, when the group is removed, clears
                        // the four melody values that depend on it.
                        strGroupNo = TDataListRead(TDataList, strGroupNoKeyName);

                        if (dicGroupNoData.ContainsKey(strGroupNo))
                        {
                            // ボタングループ番号を更新
                            TDataListWrite(ref TDataList, strGroupNoKeyName, dicGroupNoData[strGroupNo]);

                            // ボタングループ番号が未定義になった場合
                            if (string.IsNullOrEmpty(dicGroupNoData[strGroupNo]))
                            {
                                // メロディ音鳴動音色番号削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_NO", i);
                                // NO, CUSTOM, PRI and COUNT are all emptied together, so no melody
                                // value is left pointing at a removed group.
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);

                                // メロディ音鳴動カスタム番号削除
                                strCustomKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_CUSTOM", i);
                                TDataListWrite(ref TDataList, strCustomKeyName, string.Empty);

                                // メロディ音鳴動優先度削除
                                strPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_PRI", i);
                                TDataListWrite(ref TDataList, strPriKeyName, string.Empty);

                                // メロディ音鳴動再生回数削除
                                strCountKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_COUNT", i);
                                // After the four clears, the mode is reset to "0" only if the
                                // original mode was "5".
                                TDataListWrite(ref TDataList, strCountKeyName, string.Empty);

                                // ダイヤル作動設定がメロディ音鳴動の場合
                                if ("5" == strModeData)
                                {
                                    // ダイヤル作動設定を使用しないへ更新
                                    TDataListWrite(ref TDataList, strModeKeyName, "0");
                                }
                            }

                            // The three sections are independent, so one button can have several
                            // fields remapped in the same pass.
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under this helper's name and rethrown to UpdateGroupNo, whose catch block
                // logs it again before rethrowing.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // False only if no GRP, GPA or MPA value on any processed button was a key of the map.
            return bRet;
        }
    }
}
