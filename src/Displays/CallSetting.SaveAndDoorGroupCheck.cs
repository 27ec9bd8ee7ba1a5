/*
 * Copies the settings shown on the call confirmation and call arrival panels into a
 * TerminalDataList, keyed by name, and checks the door group grid before saving. SaveCallConfData
 * first runs SaveCallConfInputNoData for one input number. It then writes the busy tone, error
 * tone and restart settings, and calls the schedule correction and clearing helpers.
 * SaveCallAriData writes the arrival options and hands the per-terminal tone grids to
 * SaveCallToneDataIx or SaveCallToneDataNewIx, chosen by m_ReleaseType. IsInputData runs the door
 * group check and then the call confirmation check, and stops at the first failure with strMsg
 * set. The save methods report exceptions through SSCommon.MessageError and return; the check
 * methods report them and then rethrow.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;


namespace SupportTool.Displays
{
    public partial class CallSetting : ChildDisplay
    {
        #region 内部保存値への登録

        /// <summary>
        /// 呼出しの内部保存値登録
        /// </summary>
        /// <param name="datas">保存先</param>
        /// <param name="strInputNo">コール確報番号</param>
        private void SaveCallConfInputNoData(ref TerminalDataList datas, string strInputNo)
        {
            // Any failure, including a bad input number, is reported through MessageError and not
            // passed to the caller. Values already written to datas before the failure stay
            // written.
            try
            {
                // bNewIx is true only when m_ReleaseType is exactly "IX". It decides every mirror
                // write below to the fixed CA_CONTACT_INPUT1_* and CA_DP_* keys.
                bool bNewIx = (m_ReleaseType == "IX") ? true : false;

                // The index selects the entry in m_CallConfKeyNameList that holds the key names
                // for this input number.
                int nIndex = GetCallConfInputNumberIndex(strInputNo);

                // A negative index throws a plain Exception, which the catch below reports. In
                // that case nothing at all is written to datas.
                if (nIndex < 0)
                {
                    // ファイルエラー
                    throw new Exception();
                }

                // 呼出し動作
                if (!string.IsNullOrEmpty(m_CallConfKeyNameList[nIndex].m_CallMethod))
                {
                    // The three mode radio buttons map to the stored codes "1", "2" and "3". If
                    // none is checked, the call method key is left as it was.
                    if (m_CallConf.rbNormalMode.Checked)
                    {
                        // Normal mode is stored as "1".
                        SSCommon.TDataListWrite(ref datas, m_CallConfKeyNameList[nIndex].m_CallMethod, "1");
                    }
                    else if (m_CallConf.rbTimerMode.Checked)
                    {
                        // Timer mode is stored as "2".
                        SSCommon.TDataListWrite(ref datas, m_CallConfKeyNameList[nIndex].m_CallMethod, "2");
                    }
                    else if (m_CallConf.rbScheduleMode.Checked)
                    {
                        // Schedule mode is stored as "3".
                        SSCommon.TDataListWrite(ref datas, m_CallConfKeyNameList[nIndex].m_CallMethod, "3");
                    }
                }

                // 呼出し音
                string strSoundName = SSCommon.TryParseString(m_CallConf.cmbCallConfSound.SelectedItem);
                // The tone-number key and the custom-tone key both come from this input's entry,
                // and SaveSoundData decides what goes under each of them from the selected name.
                SaveSoundData(ref datas, m_CallConfKeyNameList[nIndex].m_CallToneNo, m_CallConfKeyNameList[nIndex].m_CallToneCustom, strSoundName);

                // 呼出し時間
                string strTime = SSCommon.TryParseString(m_CallConf.cmbCallConfTime.SelectedItem);
                // Converts the combo box text to its stored key through the CallRingTime table.
                // The key is written even when it is "-1".
                string strConvTime = SSCommon.GetDicsStringKey(ComboBoxItems.CallRingTime, strTime);
                // Starts empty and is set from the text box below, after the "-1" case may have
                // cleared it.
                string strSetTime = string.Empty;
                // When the key is "-1", the free-entry text box is cleared first, so the empty
                // text is what gets saved with it.
                if (strConvTime == "-1")
                {
                    // Clearing the box here also changes what the screen shows.
                    m_CallConf.txtCallConfTime.Text = string.Empty;
                }
                // The text is read after the clear, so a "-1" key is always saved with empty text.
                strSetTime = m_CallConf.txtCallConfTime.Text;

                // 連続
                SSCommon.TDataListWrite(ref datas, m_CallConf.cmbCallConfTime.KeyName, strConvTime);
                // The converted key and the raw text box value go to two separate key names, both
                // taken from the controls.
                SSCommon.TDataListWrite(ref datas, m_CallConf.txtCallConfTime.KeyName, strSetTime);

                // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                // IX側からも削除すること
                if (bNewIx && m_CallConf.cmbCallConfTime.KeyName == "FU_CALL_SOUND_TIME")
                {
                    // The mirror runs only when the time combo box's KeyName is
                    // FU_CALL_SOUND_TIME. The same strSetTime value goes to both text keys.
                    SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_CALL_RING_TIME", strConvTime);
                    // Same text as the JATE key below.
                    SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT", strSetTime);
                    // Written with the same value as the key above.
                    SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE", strSetTime);
                }

                // 回数
                strTime = SSCommon.TryParseString(m_CallConf.cmbCallCount.SelectedItem);
                // strTime is reused here for the ring count text, which is converted through the
                // CallRingCount table.
                strConvTime = SSCommon.GetDicsStringKey(ComboBoxItems.CallRingCount, strTime);
                // The converted count is stored under the count combo box's own KeyName.
                SSCommon.TDataListWrite(ref datas, m_CallConf.cmbCallCount.KeyName, strConvTime);

                // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                // IX側からも削除すること
                if (bNewIx && m_CallConf.cmbCallCount.KeyName == "FU_CALL_RING_TIME")
                {
                    // This mirror is written with TDataAdd, while the other mirrored keys go
                    // through TDataListWrite. It runs only when the count KeyName is
                    // FU_CALL_RING_TIME.
                    SSCommon.TDataAdd(ref datas, "CA_CONTACT_INPUT1_CALL_RING_COUNT", strConvTime);
                }

                // Interphone devices take the group number from a free text box and the priority
                // from cmbCallPriority. Other devices use the cmbNormal* controls.
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // 呼出しグループ番号
                    string strValue = m_CallConf.txtCallGroupNumber.Text;
                    // The text is saved as typed, with no conversion.
                    SSCommon.TDataListWrite(ref datas, m_CallConf.txtCallGroupNumber.KeyName, strValue);

                    // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                    // IX側からも削除すること
                    if (bNewIx)
                    {
                        // In this branch the group number is mirrored for every input number.
                        SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_DST_GRUP_GRP", strValue);
                    }

                    // 呼出し優先
                    string strIndex = GetPriorityIndex(m_CallConf.cmbCallPriority);
                    // The priority index comes from GetPriorityIndex and is stored under the
                    // interphone priority KeyName.
                    SSCommon.TDataListWrite(ref datas, m_CallConf.cmbCallPriority.KeyName, strIndex);

                    // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                    // IX側からも削除すること
                    if (bNewIx)
                    {
                        // Mirrors the interphone priority for every input number.
                        SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_DST_GRUP_PRI", strIndex);
                    }
                }
                else
                {
                    // 門灯セキュリティの場合存在しないコンボボックスKeyNameチェック
                    if (!string.IsNullOrEmpty(m_CallConf.cmbNormalGroupNumber.KeyName))
                    {
                        // 呼出しグループ番号
                        string strGroupNo = GetGroupNo(m_CallConf.cmbNormalGroupNumber);
                        // Written only when the group combo box has a KeyName. Without one, no
                        // group number is saved for this device.
                        SSCommon.TDataListWrite(ref datas, m_CallConf.cmbNormalGroupNumber.KeyName, strGroupNo);

                        // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                        // IX側からも削除すること
                        if (bNewIx && strInputNo == "1")
                        {
                            // In this branch the group number is mirrored only for input "1".
                            SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_DST_GRUP_GRP", strGroupNo);
                        }
                    }

                    // 呼出し優先
                    string strIndex = GetPriorityIndex(m_CallConf.cmbNormalPriority);
                    // The priority is always written, even when no group number was written.
                    SSCommon.TDataListWrite(ref datas, m_CallConf.cmbNormalPriority.KeyName, strIndex);

                    // New_IXでこの項目が変更された場合はIX側にも反映させる。New_IX用の項目が追加された場合は
                    // IX側からも削除すること
                    if (bNewIx)
                    {
                        // The priority mirror depends on the input number. Input "0" goes to
                        // CA_DP_CALL_PRIORITY, input "1" goes to CA_CONTACT_INPUT1_DST_GRUP_PRI,
                        // and any other input gets no mirror.
                        if (strInputNo == "0")
                        {
                            // Mirror key for input "0".
                            SSCommon.TDataListWrite(ref datas, "CA_DP_CALL_PRIORITY", strIndex);
                        }
                        else if (strInputNo == "1")
                        {
                            // Mirror key for input "1".
                            SSCommon.TDataListWrite(ref datas, "CA_CONTACT_INPUT1_DST_GRUP_PRI", strIndex);
                        }
                    }
                }

                // タイマー変更時
                List<String> callTimeChg = GetTimerChangeData(datas, strInputNo);
                // A null list skips the timer change rebuild entirely. A non-null list is cleared
                // and refilled in place, and is not written back through TDataListWrite here.
                if (callTimeChg != null)
                {
                    // sGrpNo and sPriority are reused for each timer row.
                    string sGrpNo = string.Empty;      //KeyNameではなく、LOCのデータを取得して保存しないと不整合になるため
                    string sPriority = string.Empty;
                    // The old entries are dropped, so the list holds only what the timer rows give
                    // now.
                    callTimeChg.Clear();
                    // Each timer row is added only when both its group number and its priority are
                    // non-empty.
                    for (int i = 0; i < m_TimerChgControlData.Length; i++)
                    {
                        // Rows with an empty group number are skipped, whatever their priority.
                        sGrpNo = GetGroupNo(m_TimerChgControlData[i].m_cmbGroupNo);
                        if (!string.IsNullOrEmpty(sGrpNo))
                        {
                            // A row whose priority index is empty is skipped even when it has a
                            // group number.
                            sPriority = GetPriorityIndex(m_TimerChgControlData[i].m_cmbPriority);
                            if (!string.IsNullOrEmpty(sPriority))
                            {
                                // Group and priority are joined with "&&&". For example, group "3"
                                // and priority "2" give "3&&&2".
                                string stData = sGrpNo + "&&&" + sPriority;
                                // Entries keep the order of m_TimerChgControlData, with skipped
                                // rows left out.
                                callTimeChg.Add(stData);                                
                            }
                        }
                    }
                    // 足りないとこは埋める
                    for (int i = callTimeChg.Count; i < 8; i++)
                    {
                        // Pads the list up to eight entries with an empty group. Input number 6
                        // pads with priority 3 and every other input with priority 1. For example,
                        // three filled rows on input 2 add five "&&&1" entries. A list that
                        // already has eight or more entries gets no padding.
                        if (SSCommon.TryParseInt32(strInputNo) == 6)
                        {
                            // Padding used for input number 6.
                            callTimeChg.Add("&&&3");
                        }
                        else
                        {
                            // Padding used for all other input numbers.
                            callTimeChg.Add("&&&1");
                        }
                    }
                }

                // 動作時間
                SSCommon.TDataListWrite(ref datas, m_CallConf.txtTimerTime.KeyName, m_CallConf.txtTimerTime.Text);
            }
            catch (Exception ex)
            {
                // Reports the error and returns normally. The caller is not told that the save was
                // cut short.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 呼出し確報の内部保存値登録
        /// </summary>
        /// <param name="datas">保存先</param>
        private void SaveCallConfData(ref TerminalDataList datas, string strInputNo)
        {
            // Each helper called here catches and reports its own errors, so a failure in one does
            // not stop the ones that follow.
            try
            {
                // Writes the per-input settings for the strInputNo given by the caller.
                SaveCallConfInputNoData(ref datas, strInputNo);

                // The busy and error tone names are read here whatever the release type, but they
                // are stored only in the two cases below.
                string strBusyToneName = SSCommon.TryParseString(m_CallConf.cmbCallSound.SelectedItem);
                string strErrToneName = SSCommon.TryParseString(m_CallConf.cmbErrSound.SelectedItem);

                // "IX" stores the tones under the VER2 keys and "NewIX" under the VER3 keys. Any
                // other release type leaves both tones unwritten.
                switch (m_ReleaseType)
                {
                    case "IX":
                        // The first argument is the tone-number key and the second is the custom
                        // key, the same pattern as the VER3 calls below.
                        SaveSoundData(ref datas, "CA_CALL_BUSY_TONE_VER2", "CA_CALL_BUSY_TONE", strBusyToneName);
                        SaveSoundData(ref datas, "CA_CALL_ERR_TONE_VER2", "CA_CALL_ERR_TONE", strErrToneName);
                        break;
                    case "NewIX":
                        // The VER3 keys are split into a number key and a custom key.
                        SaveSoundData(ref datas, "CA_CALL_BUSY_TONE_VER3_NO", "CA_CALL_BUSY_TONE_VER3_CUSTOM", strBusyToneName);
                        SaveSoundData(ref datas, "CA_CALL_ERR_TONE_VER3_NO", "CA_CALL_ERR_TONE_VER3_CUSTOM", strErrToneName);
                        break;
                }

                // 呼出し再開オプション
                if (m_CallConf.rbCallRestartOn.Checked)
                {
                    // Restart on is stored as "1" and restart off as "2". If neither button is
                    // checked, the value stays as it was.
                    SSCommon.TDataListWrite(ref datas, "CA_CALL_RESPEN_FUNC", "1");
                }
                else if (m_CallConf.rbCallRestartOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "CA_CALL_RESPEN_FUNC", "2");
                }

                // 呼出し動作時間・スケジュール時刻補正
                SaveCallConfCorrectScheduleData(ref datas, m_CallConfInputNo);

                // This step and the schedule clear below use the m_CallConfInputNo field, not the
                // strInputNo parameter.
                ClearCallConfInputNoData(datas, m_CallConfInputNo);

                // タイマー時間非表示時にスケジュールは必ず初期化
                ClearCallConfSchedule(datas, m_CallConfInputNo);
            }
            catch (Exception ex)
            {
                // Errors are reported and the method returns; the caller gets no failure signal.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 呼出し音の内部保存値更新
        /// </summary>
        /// <param name="datas">保存先</param>
        private void SaveCallToneDataIx(ref TerminalDataList datas)
        {
            // Any exception leaves the four collections cleared and only partly rebuilt.
            try
            {
                // コール音の初期化
                datas.CallTone.Clear();
                // All four collections are emptied first, so they end up holding exactly the grid
                // rows that pass the checks below.
                datas.CallTone_Ver2.Clear();
                datas.ContactCallSound.Clear();
                // Both the contact sound collections are rebuilt from the contact grid.
                datas.ContactCallSound_Ver2.Clear();

                //それぞれのグリッドを取り出す
                BaseGrid callBtnGrid = m_CallAri.ButtonSoundListGrid;
                // Both grids are read in the same way: the shown tone in column 1 and the file
                // name in column 0 user data.
                BaseGrid contactGrid = m_CallAri.ContactSoundListGrid;

                //データ格納変数
                string sttTemp = string.Empty;
                // Holds the sound index returned by GetSoundIndexFromValue.
                string sttSoundNo = string.Empty;
                string sttSoundName = string.Empty;
                // The file name is the key under which each tone is added.
                string sttFileName = string.Empty;

                //コール釦のリストを回して、保存変数に突っ込む
                for (int i = 1; i < callBtnGrid.Rows.Count; i++)
                {
                    // The loop starts at row 1. A row is dropped if its shown tone, its sound
                    // index or its file name is empty.
                    sttTemp = SSCommon.TryParseString(callBtnGrid.GetData(i, 1));
                    if (string.IsNullOrEmpty(sttTemp))
                    {
                        continue;
                    }

                    // The index is resolved against the user sounds first and then the default
                    // sound table.
                    sttSoundNo = SSCommon.GetSoundIndexFromValue(sttTemp, datas.UserSounds, ComboBoxItems.DefaultSound);
                    if (string.IsNullOrEmpty(sttSoundNo))
                    {
                        continue;
                    }

                    // The file name comes from the row's user data in column 0, not from the shown
                    // text.
                    sttFileName = SSCommon.TryParseString(callBtnGrid.GetUserData(i, 0));
                    if (string.IsNullOrEmpty(sttFileName))
                    {
                        continue;
                    }

                    //ユーザー音だった場合は、名称を使用する
                    if ("12" == sttSoundNo)
                    {
                        // Index "12" keeps the shown text as the name. Every other index takes its
                        // name from g_SoundNameJPN.
                        sttSoundName = sttTemp;
                    }
                    else
                    {
                        // Built-in sounds are stored under their name from the table, not the text
                        // shown in the grid.
                        sttSoundName = SSCommon.g_SoundNameJPN[sttSoundNo];
                    }
                    //各変数に格納
                    datas.CallTone.Add(sttFileName, sttSoundName);
                    // The name goes to CallTone and the index goes to CallTone_Ver2, both under
                    // the same file name.
                    datas.CallTone_Ver2.Add(sttFileName, sttSoundNo);

                    //保存したら、グリッドの値を変更する
                    callBtnGrid.SetUserData(i, 1, sttTemp);
                }

                //接点入力
                for (int i = 1; i < contactGrid.Rows.Count; i++)
                {
                    // Hidden rows in the contact grid are skipped. The button grid loop above has
                    // no such check.
                    if (!contactGrid.Rows[i].Visible)
                    {
                        continue;
                    }

                    // Column 1 holds the shown tone, as in the button grid.
                    sttTemp = SSCommon.TryParseString(contactGrid.GetData(i, 1));
                    if (string.IsNullOrEmpty(sttTemp))
                    {
                        continue;
                    }

                    // Same lookup as for the button grid.
                    sttSoundNo = SSCommon.GetSoundIndexFromValue(sttTemp, datas.UserSounds, ComboBoxItems.DefaultSound);
                    if (string.IsNullOrEmpty(sttSoundNo))
                    {
                        continue;
                    }

                    // File name comes from column 0 user data.
                    sttFileName = SSCommon.TryParseString(contactGrid.GetUserData(i, 0));
                    if (string.IsNullOrEmpty(sttFileName))
                    {
                        continue;
                    }

                    //ユーザー音だった場合は、名称を使用する
                    if ("12" == sttSoundNo)
                    {
                        // User sound: the shown text is kept as the name.
                        sttSoundName = sttTemp;
                    }
                    else
                    {
                        // Built-in sound: the name comes from the table.
                        sttSoundName = SSCommon.g_SoundNameJPN[sttSoundNo];
                    }

                    // The name goes to ContactCallSound and the index goes to
                    // ContactCallSound_Ver2.
                    datas.ContactCallSound.Add(sttFileName, sttSoundName);
                    datas.ContactCallSound_Ver2.Add(sttFileName, sttSoundNo);
                    // Records in column 1 user data the text that was saved.
                    contactGrid.SetUserData(i, 1, sttTemp);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //for New_IX
        private void SaveCallToneDataNewIx(ref TerminalDataList datas)
        {
            // An exception leaves RingToneKind cleared and only partly rebuilt.
            try
            {
                // コール音の初期化
                datas.RingToneKind.Clear();

                //それぞれのグリッドを取り出す
                BaseGrid callBtnGrid = m_CallAri.ButtonSoundListGrid;
                // Row i of the contact grid is read together with row i of the button grid, so the
                // two grids are paired by row index.
                BaseGrid contactGrid = m_CallAri.ContactSoundListGrid;

                //データ格納変数
                string tempSound = string.Empty;
                string tempSoundNo = string.Empty;
                string tempSoundName = string.Empty;
                string tempFileName = string.Empty;
                // Builds one "&&&"-joined string for each terminal row.
                StringBuilder sbRingToneKind = new StringBuilder();
                // j and k are declared outside their loops so their final values can be checked
                // afterwards. Each one reaches 4 only when all three of its columns passed
                // CheckSoundNo.
                int j = 0;
                int k = 0;

                //コール釦リストを回して、保存変数に突っ込む
                for (int i = 1; i < callBtnGrid.Rows.Count; i++)
                {
                    // Cleared at the start of each row so no text carries over from the row
                    // before.
                    sbRingToneKind.Clear();

                    //ファイル名取る
                    tempFileName = SSCommon.TryParseString(callBtnGrid.GetUserData(i, 0));
                    // Rows without a file name in column 0 user data are skipped for both grids.
                    if (string.IsNullOrEmpty(tempFileName))
                    {
                        continue;
                    }

                    //内線、新4線、新5線までの音を回して設定する
                    for (j = 1; j <= 3; j++)
                    {
                        // Reads columns 1 to 3 of the button grid. Each column gives a number and
                        // name pair.
                        tempSound = SSCommon.TryParseString(callBtnGrid.GetData(i, j));
                        // GetSoundNoForName fills tempSoundNo and tempSoundName through ref.
                        GetSoundNoForName(datas, tempSound, ref tempSoundNo, ref tempSoundName);
                        // The first failing column ends the loop early with j below 4, so this row
                        // is not registered.
                        if (!CheckSoundNo(tempSoundNo, tempSoundName))
                        {
                            //おかしくなったら、このグリッドはダメ
                            break;
                        }

                        //格納変数に記録
                        if (j != 1)
                        {
                            // The separator goes before every pair except the first, so the string
                            // does not start with "&&&".
                            sbRingToneKind.Append("&&&");   //初回以外は区切りを入れる
                        }
                        // Each pair is written as "number&&&name".
                        sbRingToneKind.Append(tempSoundNo);
                        sbRingToneKind.Append("&&&");
                        sbRingToneKind.Append(tempSoundName);

                        //グリッド更新
                        callBtnGrid.SetUserData(i, j, tempSound);
                    }

                    //一旦保存
                    //もし途中経過でおかしなことが発生していた場合は、保存しない
                    if (j >= 4)
                    {
                        //各変数に格納
                        for (k = 1; k <= 3; k++)
                        {
                            // Appends columns 1 to 3 of the contact grid row with the same index.
                            // The finished string has six number and name pairs, for example
                            // "n1&&&s1&&&n2&&&s2&&&...&&&n6&&&s6".
                            tempSound = SSCommon.TryParseString(contactGrid.GetData(i, k));
                            GetSoundNoForName(datas, tempSound, ref tempSoundNo, ref tempSoundName);
                            // A failing contact column breaks with k below 4. User data already
                            // set on earlier cells of this row stays set, even though the row is
                            // not registered.
                            if (!CheckSoundNo(tempSoundNo, tempSoundName))
                            {
                                //おかしくなったら、このグリッドはダメ
                                break;
                            }

                            //格納変数に記録
                            sbRingToneKind.Append("&&&");   //区切りを入れる
                            // A separator always comes first here, because the button grid part is
                            // already in the string.
                            sbRingToneKind.Append(tempSoundNo);
                            sbRingToneKind.Append("&&&");
                            // The name follows its number, after a separator.
                            sbRingToneKind.Append(tempSoundName);

                            //グリッド更新
                            contactGrid.SetUserData(i, k, tempSound);
                        }
                        //エラーがなかったら、登録
                        if (k >= 4)
                        {
                            // Only rows where all six columns passed are added, under their file
                            // name.
                            datas.RingToneKind.Add(tempFileName, sbRingToneKind.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and the method returns.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 呼出到着の内部保存値登録
        /// </summary>
        /// <param name="datas">保存先</param>
        private void SaveCallAriData(ref TerminalDataList datas)
        {
            // Errors from the helpers below are caught inside those helpers, so this method goes
            // on after them.
            try
            {
                //自動応答
                if (m_CallAri.rbOn.Checked)
                {
                    // Auto answer on is stored as "1" and off as "0". If neither button is
                    // checked, the value stays as it was.
                    SSCommon.TDataListWrite(ref datas, "CA_AUTO_ANSWER", "1");
                }
                else if (m_CallAri.rbOff.Checked)
                {
                    // Auto answer off.
                    SSCommon.TDataListWrite(ref datas, "CA_AUTO_ANSWER", "0");
                }

                //コール釦の呼出回数
                SSCommon.TDataListWrite(ref datas, "CA_RINGING_COUNT_CALLBTN", SSCommon.TryParseString(m_CallAri.cmbRingingCountCallBtn.SelectedValue));

                //接点入力の呼出回数
                SSCommon.TDataListWrite(ref datas, "CA_RINGING_COUNT_CONTACT_INPUT", SSCommon.TryParseString(m_CallAri.cmbRingingCountContactInput.SelectedValue));

                // For device type IX-SPMIC, the arrival tone and the CA_RINGING_COUNT setting are
                // not written.
                if (m_DeviceTypeName != "IX-SPMIC")
                {
                    //コール音
                    string sttValue = SSCommon.TryParseString(m_CallAri.cmbCallArrivalSound.SelectedItem);
                    // The arrival tone always uses the VER3 keys, whatever the release type.
                    SaveSoundData(ref datas, "CA_RINGING_TONE_VER3_NO", "CA_RINGING_TONE_VER3_CUSTOM", sttValue);

                    //呼出回数
                    SSCommon.TDataListWrite(ref datas, "CA_RINGING_COUNT", SSCommon.TryParseString(m_CallAri.cmbRingingCount.SelectedValue));
                }

                //コール音の保存
                switch (m_ReleaseType)
                {
                    // The per-terminal tone grids are saved according to the release type. Any
                    // other release type leaves those collections untouched.
                    case "IX":
                        // Rebuilds the IX call tone and contact sound collections.
                        SaveCallToneDataIx(ref datas);
                        break;
                    case "NewIX":
                        // Rebuilds RingToneKind.
                        SaveCallToneDataNewIx(ref datas);
                        break;
                }

                //着信優先
                SSCommon.TDataListWrite(ref datas, "CA_IPCALL_PRIORITY", SSCommon.TryParseString(m_CallAri.cmbArraivalPriority.SelectedValue));
            }
            catch (Exception ex)
            {
                // Errors are reported and the method returns.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 画面入力チェック


        /// <summary>
        /// Returns true only when both checks pass. On false, strMsg holds the message from the
        /// check that failed first.
        /// </summary>
        public bool IsInputData(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Stays false until both checks have passed.
            bool nRtn = false;

            try
            {
                //ドアグループ設定画面チェック
                nRtn = CheckDoorGroupSettingData(ref strMsg);
                if (!nRtn)
                {
                    // Returns at once, so the call confirmation check does not run.
                    return nRtn;
                }

                //呼出し確報画面チェック
                nRtn = CheckCallConfData(SqlConn, ref strMsg);
                if (!nRtn)
                {
                    // strMsg holds the message from CheckCallConfData.
                    return nRtn;
                }

                // Reached only when both checks returned true.
                nRtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrows after reporting, so the caller also sees the exception.
                throw;
            }

            return nRtn;
        }




        /// <summary>
        /// ドアグループ画面チェック
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool CheckDoorGroupSettingData(ref string strMsg)
        {
            // Returns false on the first bad row and marks and selects that row's column 1 cell.
            // It returns true only when every row passes.
            bool bRet = false;
            // Counts the rows whose number is found in IPTerminalList.
            int iCntIX = 0;   //IP端末を指定したカウント
            // Counts the rows whose device type is "SIP".
            int iCntSip = 0; //SIP子機終端を指定したカウント
            string strIp = string.Empty;
            // Holds the terminal data whose SIP address is read for the current row.
            TerminalBaseDataList TBase = null;
            try
            {
                // 登録済み機器番号
                List<String> strTermList = new List<String>();

                // ドアグループ設定
                BaseGrid doorGroupGrid = m_DoorGroup.DoorGroupListGrid;
                CellRange cell;

                //表示初期化
                if (doorGroupGrid.Rows.Count > 1)
                {
                    // Column 1 cells that still have the error colour from an earlier check are
                    // reset to Editable before the check starts.
                    for (int i = 1; i < doorGroupGrid.Rows.Count; i++)
                    {
                        cell = doorGroupGrid.GetCellRange(i, 1);

                        // Only cells whose back colour equals the error colour are reset.
                        if (cell.StyleDisplay.BackColor == SSConst.m_ColorErr)
                        {
                            doorGroupGrid.SetCellStyle(i, 1, "Editable");
                        }
                    }
                }
                // チェック-ドアグループ設定
                ErrChkCommon errChk = new ErrChkCommon();
                string strIPAddress = string.Empty;
                // Row 0 is not checked. Each non-empty row must be valid, unique, and within the
                // combined limit of one IP or SIP entry.
                for (int i = 1; i < doorGroupGrid.Rows.Count; i++)
                {
                    cell = doorGroupGrid.GetCellRange(i, 1);

                    string tmpDoorNo = SSCommon.TryParseString(doorGroupGrid.GetData(i, 1));
                    // Checks that the number exists, is not this device, and is an allowed device
                    // type. Empty cells pass.
                    if (!CheckDoorGroupSettingTerminalNo(tmpDoorNo, i, ref strMsg))
                    {
                        // The style is set only if the cell is not already error-coloured.
                        if (cell.StyleDisplay.BackColor != SSConst.m_ColorErr)
                        {
                            doorGroupGrid.SetCellStyle(i, 1, "Error");
                        }
                        // Moves the selection to the failing cell, then returns false with strMsg
                        // already set by the check.
                        doorGroupGrid.Select(i, 1);
                        return bRet;
                    }

                    // Empty rows skip all the checks that follow.
                    if (!string.IsNullOrEmpty(tmpDoorNo))
                    {
                        // 機器同士重複番号
                        if (strTermList.Contains(tmpDoorNo))
                        {

                            // The message is built from the CA_DP_CONTACT_GROUP01_VER3 menu text,
                            // put into the update warning, with the same-terminal warning added
                            // after it.
                            strMsg = MainDataList.TreeMenuNodes["CA_DP_CONTACT_GROUP01_VER3"].NodeText;
                            strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                            strMsg += System.Environment.NewLine + MessageCommon.MsgComWarNotEntrySameTerm;
                            if (cell.StyleDisplay.BackColor != SSConst.m_ColorErr)
                            {
                                doorGroupGrid.SetCellStyle(i, 1, "Error");
                            }
                            doorGroupGrid.Select(i, 1);
                            return bRet;
                        }

                        // The number is remembered for the duplicate check on later rows.
                        strTermList.Add(tmpDoorNo);

                        // 機種をチェック
                        var deviceType = SSCommon.TryParseString(doorGroupGrid.GetData(i, 6));

                        // Column 6 holds the device type. A SIP row must have a primary SIP
                        // address for the current transmission type.
                        if (deviceType == "SIP")
                        {
                            // SIP子機の場合
                            TBase = MainDataList.TerminalBaseList[tmpDoorNo];
                            // "IPv4" reads the IPv4 key. Any other transmission value reads the
                            // IPv6 key.
                            if ("IPv4" == MainDataList.SystemData.Transmission)
                            {
                                strIPAddress = SSCommon.TBDataListRead(TBase, "NE_IPV4_PRIMARY_SIP_ADDR");
                            }
                            else
                            {
                                strIPAddress = SSCommon.TBDataListRead(TBase,
                                    "NE_IPV6_PRIMARY_SIP_ADDR");
                            }
                            // An empty address rejects the row, and the message names the row's
                            // number.
                            if (string.IsNullOrEmpty(strIPAddress))
                            {
                                strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace("[ReplaceString]",
                                    tmpDoorNo);
                                if (cell.StyleDisplay.BackColor != SSConst.m_ColorErr)
                                {
                                    doorGroupGrid.SetCellStyle(i, 1, "Error");
                                }
                                doorGroupGrid.Select(i, 1);
                                return bRet;
                            }
                            // Counted only after the address check has passed.
                            iCntSip++;
                        }

                        // For numbers in IPTerminalList, the primary SIP address is read from this
                        // device's own entry (g_TerminalNumber), not from the row's number.
                        if (MainDataList.IPTerminalList.ContainsKey(tmpDoorNo))
                        {
                            // 自装置の場合
                            TBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                            if ("IPv4" == MainDataList.SystemData.Transmission)
                            {
                                strIPAddress = SSCommon.TBDataListRead(TBase, "NE_IPV4_PRIMARY_SIP_ADDR");
                            }
                            else
                            {
                                strIPAddress = SSCommon.TBDataListRead(TBase,
                                    "NE_IPV6_PRIMARY_SIP_ADDR");
                            }
                            if (string.IsNullOrEmpty(strIPAddress))
                            {
                                // The message names this device's own number, not the row's
                                // number.
                                strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace("[ReplaceString]", SSCommon.g_TerminalNumber);
                                if (cell.StyleDisplay.BackColor != SSConst.m_ColorErr)
                                {
                                    doorGroupGrid.SetCellStyle(i, 1, "Error");
                                }
                                doorGroupGrid.Select(i, 1);
                                return bRet;
                            }
                            // Counted only after the address check has passed.
                            iCntIX++;
                        }

                        // More than one IP or SIP entry in total is rejected. For example, a SIP
                        // row followed by an IP row makes the count 2, and the second row fails. A
                        // row that is both SIP and in IPTerminalList counts twice.
                        if (1 < iCntIX + iCntSip)
                        {
                            if (cell.StyleDisplay.BackColor != SSConst.m_ColorErr)
                            {
                                doorGroupGrid.SetCellStyle(i, 1, "Error");
                            }
                            doorGroupGrid.Select(i, 1);
                            // The message is set after the cell is marked and selected.
                            strMsg = MessageCommon.MsgWarCallIpMaxCnt;
                            return bRet;
                        }

                        // For non-SIP rows, the number must pass IsRegisteredIpAddress. Failure
                        // leaves the loop with break instead of return, and the message is built
                        // after the loop.
                        if (deviceType != "SIP" && !errChk.IsRegisteredIpAddress(tmpDoorNo))
                        {
                            // This style is set without checking the current colour.
                            doorGroupGrid.SetCellStyle(i, 1, "Error");
                            doorGroupGrid.Select(i, 1);
                            // The failing number is kept so the message after the loop can name
                            // it.
                            strIp = tmpDoorNo;
                            break;
                        }
                    }
                }

                // A non-empty strIp means the registered IP check failed, so the method returns
                // false.
                if (!string.IsNullOrEmpty(strIp))
                {
                    strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strIp);
                    return bRet;
                }

                //表示をエラーからもとに戻す
                if (doorGroupGrid.Rows.Count > 1)
                {
                    // On success, column 1 is set back to Editable for rows 1 to Rows.Count - 2.
                    for (int i = 1; i < doorGroupGrid.Rows.Count - 1; i++)
                    {
                        doorGroupGrid.SetCellStyle(i, 1, "Editable");
                    }
                }

                // Reached only when no row failed.
                bRet = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrows after reporting, so IsInputData sees the exception.
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// ドアグループの機器番号チェック
        /// </summary>
        /// <param name="strTermNo"></param>
        /// <returns></returns>
        private bool CheckDoorGroupSettingTerminalNo(string strTermNo, int row, ref string strMsg)
        {
            // Returns true for an empty number. Otherwise returns true only for a known terminal
            // that is not this device and has a supported type, or for a number in IPTerminalList.
            bool ret = false;

            try
            {
                var doorGroupGrid = m_DoorGroup.DoorGroupListGrid;

                // 空欄はチェックしない
                if (string.IsNullOrEmpty(strTermNo))
                {
                    // An empty cell passes here, and CheckDoorGroupSettingData then skips it.
                    ret = true;
                    return ret;
                }

                // Known terminals are checked against this device's own number and against the
                // allowed device types.
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    if (strTermNo == SSCommon.g_TerminalNumber) //自装置はダメ
                    {
                        // This device's own number cannot be added to the door group.
                        strMsg = MessageCommon.MsgWarTermDoorGroupOwnTerm;
                        return ret;
                    }
                    if (!CanRegisterDeviceTypeInDoorGroup(strTermNo))
                    {
                        // CanRegisterDeviceTypeInDoorGroup rejected this device type.
                        strMsg = MessageCommon.MsgWarTermDoorGroupNotSupportType;
                        return ret;
                    }
                }
                else if (!MainDataList.IPTerminalList.ContainsKey(strTermNo))
                {
                    // 存在しない設定可能端末番号は入力不可
                    strMsg = MessageCommon.MsgWarTermNotExistTerm;
                    // A number that is in neither TerminalBaseList nor IPTerminalList is rejected.
                    return ret;
                }

                // Reached for an allowed known terminal or a number found in IPTerminalList.
                ret = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrows after reporting, so the exception reaches the caller.
                throw;
            }
            return ret;
        }

        #endregion
    }
}
