/*
 * Supplies Parent's helpers for save controls, pending grid edits, progress dialogs and terminal
 * speed-dial data. BaseGridFinishEditing walks the control tree recursively and stops once
 * SSCommon.g_EditFlag is set. ShowZeroManualMessage reads the same flag before asking the first
 * MDI child whether to warn. The Create methods start a message dialog through
 * SSCommon.CreateMessageThread, and EndDispChangeMessage ends the dialog held in
 * SSCommon.g_MsgFormThread on the UI thread. The remaining private methods edit a TerminalDataList
 * in place: SetCustomSoundParam writes a custom value to the key paired with a setting,
 * CheckSpeedDialMode blanks some mode values, and two clear methods split by release type empty
 * the speed-dial fields that the current mode does not use.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// 要約：保存ボタンの有効状態を設定
        /// </summary>
        private void SetSaveEnable(bool bEnable)
        {
            // The catch only rethrows, so any exception from the control setters reaches the
            // caller with its original stack trace, as in the other methods here that rethrow
            // without reporting.
            try
            {
                // The update label and the whole menu strip are enabled or disabled together.
                this.lblUpdateButton.Enabled = bEnable;
                this.msMenu.Enabled = bEnable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 要約：フォーム配下の全てのBaseGridのFinishEditingを実施
        /// </summary>
        private void BaseGridFinishEditing(Control control)
        {
            // The walk is depth first. A BaseGrid ends its own edit and its children are not
            // searched, while any other control passes each of its children back into this method,
            // so grids nested at any depth inside containers are reached.
            try
            {
                // Nothing is finished while the edit flag is already set.
                if (SSCommon.g_EditFlag == true)
                {
                    return;
                }
                // The type must match BaseGrid exactly. A control of a class derived from BaseGrid
                // is not finished here and is searched for child controls instead.
                if (control.GetType() == typeof(BaseGrid))
                {
                    ((BaseGrid)control).FinishEditing();
                }
                else
                {
                    if (control.Controls.Count > 0)
                    {
                        foreach (Control item in control.Controls)
                        {
                            // The flag is rechecked before each child. As soon as it becomes true
                            // during the walk, the remaining controls, including siblings, are
                            // skipped.
                            if (SSCommon.g_EditFlag == true)
                            {
                                break;
                            }
                            // The recursion is as deep as the control tree is nested. Each level
                            // catches and rethrows, so an exception from FinishEditing unwinds
                            // through every level to the first caller.
                            this.BaseGridFinishEditing(item);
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
        /// 概要:子画面で入力0手動情報ダイアログを表示する
        /// </summary>
        public void ShowZeroManualMessage()
        {
            try
            {
                // At least one MDI child must be open, because the first child is read before the
                // flag check and an empty MdiChildren array throws even when the flag is false.
                // Only the first child is examined.
                Form form = this.MdiChildren[0];
                Type tType = form.GetType();

                // bwarning stays false unless one of the two recognised child types reports the
                // zero-manual condition, and only then is the warning shown.
                bool bwarning = false;

                // When g_EditFlag is false the method returns before any child check, so the
                // warning is considered only while that shared flag is set. LocationRegistration
                // clears the flag after a successful save.
                if (SSCommon.g_EditFlag == false)
                {
                    return;
                }

                // The child's type must match exactly. Any other form type leaves bwarning false
                // and shows no warning.
                if (tType == typeof(ListContactOutput))
                {
                    // The child's own CheckConditionZeroManual alone decides whether the warning
                    // appears, and this method changes no data.
                    bwarning = ((ListContactOutput)form).CheckConditionZeroManual();
                }
                else if (tType == typeof(TerminalUtilSetting))
                {
                    bwarning = ((TerminalUtilSetting)form).CheckConditionZeroManual();
                }

                if(bwarning == true)
                {
                    // 入力０手動を表示。
                    SSCommon.MessageWarning(SSConstLanguage.CmnZeroManual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 要約：言語切替中ダイアログ表示
        /// </summary>
        public void CreateDispChangeLanguage()
        {
            try
            {
                // The dialog is started with this form as the first argument, the execution
                // caption and the language-change text, and nothing here waits for it. The shown
                // way to end a dialog is EndDispChangeMessage, which acts on
                // SSCommon.g_MsgFormThread.
                SSCommon.CreateMessageThread(this, MessageCommon.MsgExec, MessageCommon.MsgComLangChange);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 要約：画面切替中ダイアログ表示
        /// </summary>
        public void CreateDispChangeMessage()
        {
            try
            {
                // This is the same call as in CreateDispChangeLanguage except for the message
                // text, so both dialogs are ended the same way.
                SSCommon.CreateMessageThread(this, MessageCommon.MsgExec, MessageCommon.MsgComDispChange);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 要約：画面切替中ダイアログ終了
        /// </summary>
        public void EndDispChangeMessage()
        {
            // The thread argument is whatever SSCommon.g_MsgFormThread holds at the moment of the
            // call. It is read on the calling thread before Invoke passes the call to the UI
            // thread.
            try
            {
                // Invoke runs ThreadDialogEnd on this form's UI thread and blocks until it
                // returns. The form's window handle must already exist, or Invoke throws.
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 概要:端末データのカスタム音声情報をパラメータキーに対して設定する
        /// </summary>
        /// <param name="form"></param>
        /// <param name="TDataList"></param>
        /// <param name="strKeyName"></param>
        /// <param name="strCustom"></param>
        private void SetCustomSoundParam(Form form, TerminalDataList TDataList, string strKeyName, string strCustom)
        {
            // Each key with an explicit case below writes a fixed companion name, and only the
            // default case depends on the column layout of the grid in form.
            try
            {
                // A null list or an empty key writes nothing.
                if (TDataList == null || string.IsNullOrEmpty(strKeyName))
                {
                    return;
                }
                // ControlCollection returns null when no control named gdBase exists. Only the
                // default case below uses dgView.
                BaseGrid dgView = (BaseGrid)form.Controls["gdBase"];
                // The switch compares strKeyName exactly, including letter case. A key that
                // differs in any character falls to the default column-based lookup.
                switch (strKeyName)
                {
                    // 解錠音
                    case "FU_UNLOCK_SOUND_VER2":
                        // The unlock-sound key is the one case whose target does not end in
                        // _CUSTOM: "FU_UNLOCK_SOUND_VER2" writes strCustom to "FU_UNLOCK_SOUND".
                        SSCommon.TDataListWrite(ref TDataList, "FU_UNLOCK_SOUND", strCustom);
                        break;
                    // インターホン監視音
                    case "DS_MONITORING_NOTICE_TONE_KIND_NO":
                        // Here the _NO suffix becomes _CUSTOM, so
                        // "DS_MONITORING_NOTICE_TONE_KIND_NO" writes
                        // "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM".
                        SSCommon.TDataListWrite(ref TDataList, "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM", strCustom);
                        break;
                    // スピードダイヤル登録
                    case "DS_SPEEDDIAL_BTN_1_MPA_NO":
                        // Buttons 1 to 8 are spelled out, but each gives exactly the name that the
                        // split rule for 9 to 50 would build. So every MPA button n writes
                        // DS_SPEEDDIAL_BTN_n_MPA_CUSTOM.
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_2_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_2_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_3_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_3_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_4_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_4_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_5_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_5_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_6_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_6_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_7_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_7_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_8_MPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_8_MPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_9_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_MPA_NO":
                        // Splitting on underscores puts the button number at index 3. For example,
                        // "DS_SPEEDDIAL_BTN_12_MPA_NO" gives
                        // {"DS","SPEEDDIAL","BTN","12","MPA","NO"}, so the write goes to
                        // "DS_SPEEDDIAL_BTN_12_MPA_CUSTOM". A key with a different number of
                        // underscores before the button number would pick the wrong part.
                        string[] aryMPA_NO = strKeyName.Split('_');
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_" + aryMPA_NO[3] + "_MPA_CUSTOM", strCustom);
                        break;
                    // AMPA buttons 1 to 8 also match the split rule used for 9 to 50, so button n
                    // always writes DS_SPEEDDIAL_BTN_n_AMPA_CUSTOM, and MPA and AMPA custom values
                    // never share a key.
                    case "DS_SPEEDDIAL_BTN_1_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_2_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_2_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_3_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_3_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_4_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_4_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_5_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_5_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_6_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_6_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_7_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_7_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_8_AMPA_NO":
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_8_AMPA_CUSTOM", strCustom);
                        break;
                    case "DS_SPEEDDIAL_BTN_9_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_AMPA_NO":
                        // Same index-3 rule as the MPA case. For example,
                        // "DS_SPEEDDIAL_BTN_40_AMPA_NO" writes "DS_SPEEDDIAL_BTN_40_AMPA_CUSTOM".
                        string[] aryAMPA_NO = strKeyName.Split('_');
                        SSCommon.TDataListWrite(ref TDataList, "DS_SPEEDDIAL_BTN_" + aryAMPA_NO[3] + "_AMPA_CUSTOM", strCustom);
                        break;
                    // 呼出音声選択
                    case "CA_RINGING_TONE_VER3_NO":
                        // The ringing tone follows the _NO to _CUSTOM rule, so
                        // "CA_RINGING_TONE_VER3_NO" writes "CA_RINGING_TONE_VER3_CUSTOM".
                        SSCommon.TDataListWrite(ref TDataList, "CA_RINGING_TONE_VER3_CUSTOM", strCustom);
                        break;
                    // Default
                    default:
                        // The custom value goes to whatever grid column sits immediately to the
                        // right of strKeyName in gdBase, so every such key column must be followed
                        // directly by its custom column. Reordering grid columns changes which
                        // setting is overwritten.
                        SSCommon.TDataListWrite(ref TDataList, dgView.Cols[dgView.Cols[strKeyName].Index + 1].Name, strCustom);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is shown through MessageError and then rethrown, so the caller still
                // receives the exception after the user has seen the message. CheckSpeedDialMode
                // and ClearSpeedDialDataIX end the same way.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 概要:スピードダイアル種別モードの値を判断する
        /// </summary>
        /// <param name="TBDataList"></param>
        /// <param name="strKeyName"></param>
        /// <param name="strValue"></param>
        private string CheckSpeedDialMode(TerminalBaseDataList TBDataList, string strKeyName, string strValue)
        {
            try
            {
                // Only the mode keys of buttons 1 to 8 are examined. For those keys the device
                // type is looked up on every call, even when strValue is not "0".
                switch (strKeyName)
                {
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                    case "DS_SPEEDDIAL_BTN_2_MODE":
                    case "DS_SPEEDDIAL_BTN_3_MODE":
                    case "DS_SPEEDDIAL_BTN_4_MODE":
                    case "DS_SPEEDDIAL_BTN_5_MODE":
                    case "DS_SPEEDDIAL_BTN_6_MODE":
                    case "DS_SPEEDDIAL_BTN_7_MODE":
                    case "DS_SPEEDDIAL_BTN_8_MODE":
                        string strDeviceType = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                        // The KeyName of the matching DeviceTypes entry is compared with "IX-MV"
                        // below, not the raw BI_DEVICE_TYPE value read from TBDataList.
                        string strDevkey = MainDataList.DeviceTypes[strDeviceType].KeyName;
                        // IX-MVで7,8以外の0は空白にする。
                        if (("IX-MV" == strDevkey) && ("DS_SPEEDDIAL_BTN_7_MODE" != strKeyName) && ("DS_SPEEDDIAL_BTN_8_MODE" != strKeyName) 
                            && ("0" == strValue))
                        {
                            // For example, on an "IX-MV" device BTN_3_MODE "0" becomes "", while
                            // BTN_7_MODE "0" stays "0" and BTN_3_MODE "2" stays "2". On any other
                            // device every value is returned as given.
                            strValue = "";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            // Keys other than BTN_1 to BTN_8 MODE come back unchanged.
            return strValue;
        }
        /// <summary>
        /// 概要:スピードダイアル関連のIX専用のスピードダイアルデータのクリア
        /// </summary>
        /// <param name="TDataList"></param>
        /// <param name="TBDataList"></param>
        /// <param name="strModeKeyName"></param>
        private void ClearSpeedDialDataIX(ref TerminalDataList TDataList, TerminalBaseDataList TBDataList, string strModeKeyName)
        {
            try
            {
                // Only IX release types are handled here, and the other release types are handled
                // by ClearSpeedDialData.
                if("IX" != SSCommon.ChkReleaseType(TBDataList))
                {
                    return;
                }

                string strDestKeyName = string.Empty;
                string strPlanKeyName = string.Empty;
                string strPrioKeyName = string.Empty;

                // Only buttons 1 to 6 have key names here. For any other mode key, all three names
                // stay empty.
                switch(strModeKeyName)
                {
                    // Every case follows one pattern: button n maps to DS_SPEEDDIAL_BTN_n_GNO,
                    // _TNO and _PRI. For example, DS_SPEEDDIAL_BTN_4_MODE gives
                    // DS_SPEEDDIAL_BTN_4_GNO, DS_SPEEDDIAL_BTN_4_TNO and DS_SPEEDDIAL_BTN_4_PRI.
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_1_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_1_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_1_PRI";
                        break;
                    case "DS_SPEEDDIAL_BTN_2_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_2_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_2_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_2_PRI";
                        break;
                    case "DS_SPEEDDIAL_BTN_3_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_3_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_3_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_3_PRI";
                        break;
                    case "DS_SPEEDDIAL_BTN_4_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_4_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_4_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_4_PRI";
                        break;
                    case "DS_SPEEDDIAL_BTN_5_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_5_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_5_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_5_PRI";
                        break;
                    case "DS_SPEEDDIAL_BTN_6_MODE":
                        strDestKeyName = "DS_SPEEDDIAL_BTN_6_GNO";
                        strPlanKeyName = "DS_SPEEDDIAL_BTN_6_TNO";
                        strPrioKeyName = "DS_SPEEDDIAL_BTN_6_PRI";
                        break;
                }

                // The mode is read from TDataList, the terminal data being edited. TBDataList only
                // supplies the release type in this method.
                string strFlag = SSCommon.TDataListRead(TDataList, strModeKeyName);
                // Mode "" clears destination, plan and priority. Modes "1" and "3" clear only the
                // plan (TNO). Mode "2" clears only the destination (GNO). Mode "4" clears
                // destination and plan but keeps priority. Any other value leaves all three
                // untouched.
                switch (strFlag)
                {
                    case "":
                        SSCommon.TDataListWrite(ref TDataList, strDestKeyName, string.Empty);
                        SSCommon.TDataListWrite(ref TDataList, strPlanKeyName, string.Empty);
                        SSCommon.TDataListWrite(ref TDataList, strPrioKeyName, string.Empty);
                        break;
                    case "1":
                    case "3":
                        SSCommon.TDataListWrite(ref TDataList, strPlanKeyName, string.Empty);
                        break;
                    case "2":
                        SSCommon.TDataListWrite(ref TDataList, strDestKeyName, string.Empty);
                        break;
                    // For example, with BTN_2_MODE set to "4", BTN_2_GNO and BTN_2_TNO are written
                    // empty and BTN_2_PRI keeps its value.
                    case "4":
                        SSCommon.TDataListWrite(ref TDataList, strDestKeyName, string.Empty);
                        SSCommon.TDataListWrite(ref TDataList, strPlanKeyName, string.Empty);
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 概要:スピードダイアル関連のスピードダイアルデータのクリア
        /// </summary>
        /// <param name="TDataList"></param>
        /// <param name="TBDataList"></param>
        private void ClearSpeedDialData(ref TerminalDataList TDataList, TerminalBaseDataList TBDataList)
        {
            try
            {
                // This method only handles non-IX release types, and ClearSpeedDialDataIX only
                // handles IX. For any one list, at most one of the two does anything.
                if("IX" == SSCommon.ChkReleaseType(TBDataList))
                {
                    return;
                }

                // strKeyName is reused to hold each button's mode value, and strKeyMode holds the
                // key being read or written at each step.
                string strKeyName = string.Empty;
                string strKeyMode = string.Empty;
                string strCheck = string.Empty;
                // All 50 buttons are processed in order on every call. Each pass reads one mode
                // value and then clears every field group that belongs to a different mode.
                for (int i = 1; i <= 50; i++)
                {
                    // For i = 1 the Replace calls change "1" to "1", so button 1 uses the template
                    // names exactly as written. For i = 10 each template gets "10" instead.
                    strCheck = SSCommon.TryParseString(i);
                    // Every key template below is built by replacing each "1" with the button
                    // number. Each template must therefore contain exactly one "1". For example, i
                    // = 12 turns "DS_SPEEDDIAL_BTN_1_MODE" into "DS_SPEEDDIAL_BTN_12_MODE", but a
                    // template with a second "1" would have that one replaced too.
                    strKeyMode = "DS_SPEEDDIAL_BTN_1_MODE".Replace("1", strCheck);
                    // Every group below is tested against this one value. Modes "1" to "8" and
                    // "10" each keep exactly one group, and any other value, such as "" or "9",
                    // clears every group. For example, mode "5" keeps the five MPA fields and
                    // clears the rest.
                    strKeyName = SSCommon.TDataListRead(TDataList, strKeyMode);
                    //=================================================================================================================
                    // モードが呼出(グループ呼出)以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "1")
                    {
                        // 発信先グループ番号名
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_GRP_GNO".Replace("1", strCheck);
                        // Mode "1" is the only value that keeps the GRP_GNO and GRP_PRI pair, and
                        // the two writes always run together.
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_GRP_PRI".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードが呼出（ユニット/セキュリティ宅内機）以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "2")
                    {
                        // 発信先ユニット番号名
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_TNO".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_TNO_PRI".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }

                    //=================================================================================================================
                    // モードが発信元一覧以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "3")
                    {
                        // 一般回線名義
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_GPA_GNO".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_GPA_PRI".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードが代理発信以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "4")
                    {
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_APA_PRI".Replace("1", strCheck);
                        // The APA group has a single field here, so mode "4" keeps only APA_PRI.
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードが簡易メロディ以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "5")
                    {
                        // スピードダイヤル発信音名義
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MPA_GNO".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // スピードダイアル登録
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MPA_NO".Replace("1", strCheck);
                        // MPA_NO is cleared together with MPA_CUSTOM, the key SetCustomSoundParam
                        // pairs with it. When the mode is not "5", neither the sound number nor
                        // its custom value is kept.
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // スピードダイアル登録カスタム
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MPA_PRI".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // 回数
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MPA_COUNT".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードが音声ファイル以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "6")
                    {
                        // スピードダイアル登録
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_AMPA_NO".Replace("1", strCheck);
                        // Likewise, AMPA_NO and its paired AMPA_CUSTOM are cleared together
                        // whenever the mode is not "6".
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // スピードダイアル登録カスタム
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // プラン番号
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_AMPA_PRI".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // 回数
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_AMPA_COUNT".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードが宅内機呼出以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "7")
                    {
                        // 発信先ユニット番号名
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_MON_TNO".Replace("1", strCheck);
                        // The MON group clears a single field, which is kept only while the mode
                        // is "7".
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }

                    //=================================================================================================================
                    // モードがカメラ登録以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "8")
                    {
                        // カメラチャンネル
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_CAMERA".Replace("1", strCheck);
                        // The comparison is on the string, so a value such as "08" does not equal
                        // "8" and clears the camera channel.
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                    //=================================================================================================================
                    // モードがオプション動作以外は、クリア
                    //=================================================================================================================
                    if (strKeyName != "10")
                    {
                        // オプション動作
                        TDataList.SpeedDialDeviceList[i].Clear();
                        // オプション動作 選択
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_OPT_SEL".Replace("1", strCheck);
                        // Mode "10" is compared as a two-character string. The device list for
                        // button i is cleared just above using the button number itself as the
                        // index, so SpeedDialDeviceList is read at indexes 1 to 50 and must reach
                        // index 50.
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // オプション動作 時間
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_OPT_TIME".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // オプション動作 防犯
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_OPT_SECURE".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                        // オプション動作 キー
                        strKeyMode = "DS_SPEEDDIAL_BTN_1_OPT_KEY".Replace("1", strCheck);
                        SSCommon.TDataListWrite(ref TDataList, strKeyMode, string.Empty);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // This is the standard designer pattern. Managed components are disposed only on an
            // explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
