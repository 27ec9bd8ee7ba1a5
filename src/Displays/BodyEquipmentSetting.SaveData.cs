/*
 * Copies the settings on the sound, phone, monitor, interphone, camera, unlock and supervision
 * panels of this display into a TerminalDataList, and checks those panels before saving. Each Save
 * method reads its controls' selected value, selected item text, box text or checked radio button,
 * and writes the result under a key through SSCommon.TDataListWrite. Several values depend on the
 * device type in m_DeviceTypeName or on the sentinel key "-1", and some writes also change the
 * form by clearing a text box. IsInputData runs the panel checks in a fixed order and stops at the
 * first one that fails.
 */
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Commons;

using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Renci.SshNet;
using Renci.SshNet.Sftp;
using System.Data;
using System.Data.SQLite;
using System.Reflection;

using SupportTool.Controls;

namespace SupportTool.Displays
{
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region 保存処理
        /// <summary>
        /// Writes the sound panel into datas: the volume combos, the incoming ratio, the operation
        /// tone, the tone-kind combos, the paging notice tone (which depends on device type) and
        /// the output specs, in that order.
        /// </summary>
        private void SaveSoundData(ref TerminalDataList datas)
        {
            // The catch only rethrows, so an exception from any control read or write reaches the
            // caller with its original stack trace.
            try
            {
                // All twelve volume combos are saved the same way, so another volume control needs
                // only one more call here.
                SaveVolumeData(ref datas, this.m_Sound.cmbHandSetTrans);
                SaveVolumeData(ref datas, this.m_Sound.cmbHandSetRecieve);
                SaveVolumeData(ref datas, this.m_Sound.cmbHandsFreeTrans);
                SaveVolumeData(ref datas, this.m_Sound.cmbHandsFreeRecieve);
                SaveVolumeData(ref datas, this.m_Sound.cmbPinJackTrans);
                SaveVolumeData(ref datas, this.m_Sound.cmbPinJackReceive);
                SaveVolumeData(ref datas, this.m_Sound.cmbTrans);
                SaveVolumeData(ref datas, this.m_Sound.cmbReceive);
                SaveVolumeData(ref datas, this.m_Sound.cmbExternalInput);
                SaveVolumeData(ref datas, this.m_Sound.cmbExternalOutput);
                SaveVolumeData(ref datas, this.m_Sound.cmbCall);
                SaveVolumeData(ref datas, this.m_Sound.cmbCallPaging);

                // IP端末着信切替レシオ - V3からの対応で追加
                SSCommon.TDataListWrite(ref datas, this.m_Sound.cmbIpTerminalRatio.KeyName, SSCommon.TryParseString(this.m_Sound.cmbIpTerminalRatio.SelectedValue));

                // 操作音
                if (this.m_Sound.rbOperationToneOn.Checked)
                {
                    // If neither operation-tone radio button is checked, DS_OPERATION_TONE is not
                    // written and datas keeps whatever it held for that key; the same holds for
                    // every radio pair in this file.
                    SSCommon.TDataListWrite(ref datas, "DS_OPERATION_TONE", this.m_Sound.rbOperationToneOn.Value);
                }
                else if (this.m_Sound.rbOperationToneOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_OPERATION_TONE", this.m_Sound.rbOperationToneOff.Value);
                }

                // DoorStationでは、「ATクリア通知音」はない

                // IXでは、ST-IX1で改造された際の項目
                SaveSoundDataNewIx(ref datas, "DS_TIMEOUT_TONE_KIND_NO", "DS_TIMEOUT_TONE_KIND_CUSTOM", this.m_Sound.cmbTimeOutTone);
                // SaveSoundDataNewIx stores each tone combo as a pair of keys, a _KIND_NO key and
                // a _KIND_CUSTOM key, named by the two strings passed with it.
                SaveSoundDataNewIx(ref datas, "DS_END_NOTICE_TONE_KIND_NO", "DS_END_NOTICE_TONE_KIND_CUSTOM", this.m_Sound.cmbEndNoticeTone);
                SaveSoundDataNewIx(ref datas, "DS_RECEIVE_NOTICE_TONE_KIND_NO", "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM", this.m_Sound.cmbReceiveNoticeTone);
                SaveSoundDataNewIx(ref datas, "DS_AUTO_RECEIVE_TONE_KIND_NO", "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM", this.m_Sound.cmbAutoReceiveTone);
                SaveSoundDataNewIx(ref datas, "DS_RESERVE_TONE_KIND_NO", "DS_RESERVE_TONE_KIND_CUSTOM", this.m_Sound.cmbReserveTone);
                SaveSoundDataNewIx(ref datas, "DS_KEY_RECEPTION_TONE1_KIND_NO", "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM", this.m_Sound.cmbKeyReceptionTone1);
                SaveSoundDataNewIx(ref datas, "DS_ERROR_TONE_KIND_NO", "DS_ERROR_TONE_KIND_CUSTOM", this.m_Sound.cmbErrorTone);

                // ポンプ型、フットポン型、IP表示端末で分かれているので取扱い注意
                string strData = "";

                // Paging notice tone keys are written only for interphone device types; for any
                // other device, FU_PAGING_NOTICE_TONE and DS_PAGING_NOTICE_TONE_KIND_NO are not
                // touched here.
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // IX端末とIP_CAMERAとで分かれる端末で分岐必要

                    // IX端末
                    if (Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        // IX terminals compare the displayed item text, not the selected value,
                        // with the text stored under key "14" in ComboBoxItems.PagingNoticeTone.
                        string strTemp = SSCommon.TryParseString(this.m_Sound.cmbPagingNoticeTone.SelectedItem);
                        if (ComboBoxItems.PagingNoticeTone["14"] == strTemp)
                        {
                            // Worked case: if the combo shows the item text registered under "14",
                            // the list gets FU_PAGING_NOTICE_TONE = "1" and kind number "14". Any
                            // other text gives "2" and "0".
                            SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE", "1");
                            SSCommon.TDataListWrite(ref datas, "DS_PAGING_NOTICE_TONE_KIND_NO", "14");
                        }
                        else
                        {
                            SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE", "2");
                            SSCommon.TDataListWrite(ref datas, "DS_PAGING_NOTICE_TONE_KIND_NO", "0");
                        }
                    }
                    else
                    {
                        // IP-Display
                        SaveSoundDataNewIx(ref datas, "DS_PAGING_NOTICE_TONE_KIND_NO", "DS_PAGING_NOTICE_TONE_KIND_CUSTOM", this.m_Sound.cmbPagingNoticeTone);
                    }
                }

                // ---------------------------------------
                // 共通

                // IXで管理されているかどうかで分かれる値
                SSCommon.TDataListWrite(ref datas, this.m_Sound.cmbTransSoundInputSpec.KeyName, SSCommon.TryParseString(this.m_Sound.cmbTransSoundInputSpec.SelectedValue));

                // マイク
                if (this.m_Sound.rbMic.Checked)
                {
                    // Mic and headset share the DS_PINJACK_CONNECT_MACHINE key, and each writes
                    // its own radio button's Value.
                    SSCommon.TDataListWrite(ref datas, "DS_PINJACK_CONNECT_MACHINE", this.m_Sound.rbMic.Value);
                }
                // ヘッドセット
                else if (this.m_Sound.rbHeadSet.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_PINJACK_CONNECT_MACHINE", this.m_Sound.rbHeadSet.Value);
                }


                // 再生スピーカー出力仕様
                SSCommon.TDataListWrite(ref datas, this.m_Sound.cmbAudioOutputSpec.KeyName, SSCommon.TryParseString(this.m_Sound.cmbAudioOutputSpec.SelectedValue));
                // 呼出音スピーカー出力仕様
                strData = SSCommon.TryParseString(this.m_Sound.cmbRingToneOutputSpec.SelectedValue);
                // strData is kept so that one ring-tone output value is written twice, under the
                // combo's own key and under FU_DP_GENERIC_AMP_PAGING, which keeps the two keys
                // equal.
                SSCommon.TDataListWrite(ref datas, this.m_Sound.cmbRingToneOutputSpec.KeyName, strData);
                // 呼出音ページング出力先
                SSCommon.TDataListWrite(ref datas, "FU_DP_GENERIC_AMP_PAGING", strData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the phone panel: the maximum call time as a key and its free text, the talk start
        /// message pair, and continuous press-talk.
        /// </summary>
        private void SavePhoneData(ref TerminalDataList datas)
        {
            try
            {
                // 最大通話時間
                string strValue = SSCommon.TryParseString(this.m_Phone.cmbMaxTime.SelectedItem);

                // The combo's displayed text is mapped back to its key in
                // ComboBoxItems.MaxCallTime, so the stored value is the dictionary key, not the
                // text.
                string strKey = SSCommon.GetDicsStringKey(ComboBoxItems.MaxCallTime, strValue);

                string strText = string.Empty;
                // Key "-1" clears the text box on the form before it is read, so that choice
                // always saves empty text. Example: the item keyed "-1" stores DS_MAX_CALL_TIME =
                // "-1" and DS_MAX_CALL_TIME_TEXT = "". Any other key stores the box's text as
                // typed.
                if ("-1" == strKey)
                {
                    m_Phone.txtMaxTime.Text = string.Empty;
                }

                strText = m_Phone.txtMaxTime.Text;

                SSCommon.TDataListWrite(ref datas, "DS_MAX_CALL_TIME", strKey);
                SSCommon.TDataListWrite(ref datas, "DS_MAX_CALL_TIME_TEXT", strText);

                // 通話開始メッセージ

                SaveSoundDataNewIx(ref datas, "DS_TALK_START_MESSAGE_KIND_NO", "DS_TALK_START_MESSAGE_KIND_CUSTOM", this.m_Phone.cmbTalkStartMessage);

                // プレストーク
                if (this.m_Phone.rbPressTalkOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_CONTINUOUS_PRESSTALK", this.m_Phone.rbPressTalkOn.Value);
                }
                else if (this.m_Phone.rbPressTalkOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_CONTINUOUS_PRESSTALK", this.m_Phone.rbPressTalkOff.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the monitor panel: the maximum monitoring time, scan monitoring, the change
        /// interval, the refuse setting, the notice tone and the LED display, then calls
        /// ClearMonitorControlData as the last step.
        /// </summary>
        private void SaveMonitorData(ref TerminalDataList datas)
        {
            try
            {
                // モニター最大通話時間:ipの32はtxtのIP_MONITORING_MAXのみみてるから要注意
                string strValue = SSCommon.TryParseString(this.m_Monitor.cmbMaxMonitorTime.SelectedValue);

                string strText = string.Empty;
                // Unlike the phone panel, SelectedValue is compared with "-1" directly. With "-1",
                // the box is emptied on screen and empty text is saved under the box's KeyName.
                if ("-1" == strValue)
                {
                    m_Monitor.txtMaxMonitorTime.Text = string.Empty;
                }
                strText = m_Monitor.txtMaxMonitorTime.Text;
                SSCommon.TDataListWrite(ref datas, this.m_Monitor.cmbMaxMonitorTime.KeyName, strValue);
                SSCommon.TDataListWrite(ref datas, this.m_Monitor.txtMaxMonitorTime.KeyName, strText);

                // Scan monitoring is written between the time settings and the interval, and it
                // receives the same list by ref.
                SaveScanMonitoringData(ref datas);

                // 切替周期
                string strInterval = SSCommon.TryParseString(this.m_Monitor.cmbChangeInterval.SelectedValue);
                // An empty interval selection skips the write, so datas keeps any earlier value
                // for that key instead of taking an empty string.
                if (!string.IsNullOrEmpty(strInterval))
                {
                    SSCommon.TDataListWrite(ref datas, this.m_Monitor.cmbChangeInterval.KeyName, strInterval);
                }

                // モニタリング拒否設定
                if (this.m_Monitor.rbRefuse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_MONITORING_REFUSE_SET", this.m_Monitor.rbRefuse.Value);
                }
                else if (this.m_Monitor.rbNotRefuse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_MONITORING_REFUSE_SET", this.m_Monitor.rbNotRefuse.Value);
                }

                // モニタリング受信通知音:「通常呼出音」「ベル音」は番号が変わっており、V3では未対応のため、変更なし で取扱い注意

                SaveSoundDataNewIx(ref datas, "DS_MONITORING_NOTICE_TONE_KIND_NO", "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM", this.m_Monitor.cmbMonitoringNoticeTone);
                // モニタリング受信表示
                if (this.m_Monitor.rbLedShow.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_MONITORING_RECEIVE_LED", this.m_Monitor.rbLedShow.Value);
                }
                else if (this.m_Monitor.rbLedNotShow.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_MONITORING_RECEIVE_LED", this.m_Monitor.rbLedNotShow.Value);
                }

                // ClearMonitorControlData runs only after every monitor write above, and it takes
                // datas by value rather than by ref.
                ClearMonitorControlData(datas);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the interphone panel: the LCD setting, the primary camera and aspect ratio for
        /// the two-display view, the time display, the normal-time status LED and the keypad
        /// display.
        /// </summary>
        private void SaveInterphoneData(ref TerminalDataList datas)
        {
            try
            {
                // The LCD setting is saved from SelectedItem, the displayed item, while the time
                // display below uses SelectedValue, so renaming the LCD combo's items changes what
                // is stored.
                SSCommon.TDataListWrite(ref datas, this.m_Interphone.cmbLcd.KeyName, SSCommon.TryParseString(this.m_Interphone.cmbLcd.SelectedItem));

                // 優先カメラ
                if (this.m_Interphone.rbIxTerminal.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_2DISPLAY_PRIMARY_CAMERA", this.m_Interphone.rbIxTerminal.Value);
                }
                else if (this.m_Interphone.rbIpCamera.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_2DISPLAY_PRIMARY_CAMERA", this.m_Interphone.rbIpCamera.Value);
                }

                // アスペクト比
                if (this.m_Interphone.rbAspectRatio4to3.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_2DISPLAY_PRIMARY_ASPECT_RATIO", this.m_Interphone.rbAspectRatio4to3.Value);
                }
                else if (this.m_Interphone.rbAspectRatio16to9.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_2DISPLAY_PRIMARY_ASPECT_RATIO", this.m_Interphone.rbAspectRatio16to9.Value);
                }

                // 時報表示
                string interphoneTimeDisplay = SSCommon.TryParseString(this.m_Interphone.cmbTimeDisplay.SelectedValue);
                SSCommon.TDataListWrite(ref datas, this.m_Interphone.cmbTimeDisplay.KeyName, interphoneTimeDisplay);

                // 平常時操作表示
                if (this.m_Interphone.rbLedOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_NORMAL_TIME_STATUS_LED", this.m_Interphone.rbLedOn.Value);
                }
                else if (this.m_Interphone.rbLedOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_NORMAL_TIME_STATUS_LED", this.m_Interphone.rbLedOff.Value);
                }

                // ドアパネル表時
                if (this.m_Interphone.rbKeyPadShow.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_KEYPAD_DISPLAY", this.m_Interphone.rbKeyPadShow.Value);
                }
                else if (this.m_Interphone.rbKeyPadHide.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_KEYPAD_DISPLAY", this.m_Interphone.rbKeyPadHide.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the camera panel: backlight and night compensation, brightness, sharpness and
        /// hue, and the white LED for calling and monitored states.
        /// </summary>
        private void SaveCameraData(ref TerminalDataList datas)
        {
            try
            {
                // 逆光補正(ドアスチーション)
                if (this.m_Camera.rbBackLightOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_BACKLIGHT_COMPENSATION", this.m_Camera.rbBackLightOn.Value);
                }
                else if (this.m_Camera.rbBackLightOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_BACKLIGHT_COMPENSATION", this.m_Camera.rbBackLightOff.Value);
                }

                // 暗視感度Up(ドアスチーション)
                if (this.m_Camera.rbNightOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_NIGHT_SENSITIVITY_COMPENSATION", this.m_Camera.rbNightOn.Value);
                }
                else if (this.m_Camera.rbNightOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_NIGHT_SENSITIVITY_COMPENSATION", this.m_Camera.rbNightOff.Value);
                }

                // カメラ設定
                SSCommon.TDataListWrite(ref datas, this.m_Camera.txtBrightness.KeyName, this.m_Camera.txtBrightness.Text);
                // Sharpness and hue, like brightness, are stored as the raw text of their boxes,
                // with no parsing or range conversion at this point.
                SSCommon.TDataListWrite(ref datas, this.m_Camera.txtSharpness.KeyName, this.m_Camera.txtSharpness.Text);
                SSCommon.TDataListWrite(ref datas, this.m_Camera.txtHue.KeyName, this.m_Camera.txtHue.Text);

                // カメラLED設定
                // 着信時
                if (this.m_Camera.rbCallingLedOn.Checked)
                {
                    // The calling LED and the monitored LED are saved independently, and each key
                    // is written only when one of its two radio buttons is checked.
                    SSCommon.TDataListWrite(ref datas, "DS_WLED_CTRL_CALLING", this.m_Camera.rbCallingLedOn.Value);
                }
                else if (this.m_Camera.rbCallingLedOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_WLED_CTRL_CALLING", this.m_Camera.rbCallingLedOff.Value);
                }

                // モニタ時
                if (this.m_Camera.rbMonitoredLedOn.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_WLED_CTRL_MONITORED", this.m_Camera.rbMonitoredLedOn.Value);
                }
                else if (this.m_Camera.rbMonitoredLedOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_WLED_CTRL_MONITORED", this.m_Camera.rbMonitoredLedOff.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the unlock panel: the key grid for the group number held in m_UnlockGroupNo, then
        /// whether unlocking is permitted while away from the seat.
        /// </summary>
        private void SaveUnlockData(ref TerminalDataList datas)
        {
            try
            {
                // 鍵グループNo
                SaveUnlockGroupNoData(datas, m_UnlockGroupNo);

                // 離席時の解錠
                if (this.m_Unlock.rbUnlockPermit.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_UNLOCK_LEAVE", this.m_Unlock.rbUnlockPermit.Value);
                }
                else if (this.m_Unlock.rbUnlockNotPermit.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "DS_UNLOCK_LEAVE", this.m_Unlock.rbUnlockNotPermit.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Rebuilds the unlock operation entries of one key group from the unlock key grid. It
        /// writes nothing to datas directly. It gets the group's dictionary from
        /// GetUnlockOperationGroup, empties it and adds one entry per grid row, so its results go
        /// only into that dictionary object.
        /// </summary>
        private void SaveUnlockGroupNoData(TerminalDataList datas, string strGroupNo)
        {
            // nCol stays 0, so the unlock type is always read from the first grid column.
            BaseGrid c = m_Unlock.UnlockKeyListGrid;
            string strUnlockTypeNo = string.Empty;
            string strTemp = string.Empty;
            string strDuration = string.Empty;
            string strValue = string.Empty;
            int nCol = 0;
            try
            {
                Dictionary<string, string> dicUnlockKey = SSCommon.GetUnlockOperationGroup(datas, strGroupNo);

                // Clearing first means a type number that no longer has a grid row leaves no old
                // entry behind.
                dicUnlockKey.Clear(); //一度辞書クリア[G鍵1～16]を対象とすること

                // Rows 0 and 1 are skipped and data starts at index 2, so a grid of two or fewer
                // rows leaves the dictionary empty.
                for (int i = 2; i < c.Rows.Count; i++)
                {
                       strUnlockTypeNo = SSCommon.TryParseString(c.GetData(i, nCol));
                        // The dictionary key is element 1 of the result SubStringData returns for
                        // the cell text and the " / " separator.
                        strUnlockTypeNo = SSCommon.SubStringData(strUnlockTypeNo, " / ")[1];

                        // 解錠設定
                        strTemp = SSCommon.TryParseString(c.GetData(i, 1));
                        // Column 1 holds the unlock-setting text, which is mapped back to its key
                        // in ComboBoxItems.UnlockSet.
                        string key = SSCommon.GetDicsStringKey(ComboBoxItems.UnlockSet, strTemp);

                        //施解錠時間 有効時だけ保存
                        if("2" == key)
                        {
                            // Only setting key "2" keeps the duration from column 2. Every other
                            // key stores an empty duration.
                            strDuration = SSCommon.TryParseString(c.GetData(i, 2));
                        }
                        else
                        {
                            strDuration = string.Empty;
                        }

                        // Worked example: key "2" with duration "5" gives "2&&&5", and key "1"
                        // gives "1&&&" with nothing after the separator. Dictionary.Add throws
                        // ArgumentException if two rows give the same type number, and the catch
                        // rethrows it.
                        strValue = key + "&&&" + strDuration;
                    // 解錠操作は「鍵1～16」と「G鍵1～16」の100Byte夫々に対して設定可能ですが、V2時代のデータ範囲はG鍵17～24までが対象であり。
                    // 今回の製品では、解錠操作に関して「G鍵1～16」を対象として、V2データからG鍵17～24の範囲外値を消去しています。この場合、暗黙的に全鍵がOFFになります。
                    dicUnlockKey.Add(strUnlockTypeNo, strValue);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the line supervision and failure supervision schedules. Each one passes its
        /// interval, day, start hour and start minute combos, in that order, to
        /// SaveSupervisionDateTimeData.
        /// </summary>
        private void SaveSupervisionData(ref TerminalDataList datas)
        {
            try
            {
                // ライン監視
                SaveSupervisionDateTimeData(ref datas, this.m_Supervision.cmbLineInterval, this.m_Supervision.cmbLineDay, this.m_Supervision.cmbLineStartHour, this.m_Supervision.cmbLineStartMinute);
                // 故障監視
                SaveSupervisionDateTimeData(ref datas, this.m_Supervision.cmbFailureInterval, this.m_Supervision.cmbFailureDay, this.m_Supervision.cmbFailureStartHour, this.m_Supervision.cmbFailureStartMinute);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion 保存処理

        #region データチェック

        /// <summary>
        /// Checks the panels before saving and returns true only when every check passes. The
        /// checks run in a fixed order (short keys, privacy, phone, monitor, camera, unlock,
        /// supervision). The first failure returns false at once, so later checks don't run and
        /// strMsg holds whatever the failing check set.
        /// </summary>
        public bool IsInputData(System.Data.SQLite.SQLiteConnection SqlConn, ref string strMsg)
        {
            bool bResult = false;
            try
            {
                // The short-button check is the only one given the SQLite connection.
                if (!CheckShortButtonData(SqlConn, ref strMsg))
                {// 個別短縮キー
                    return bResult;
                }
                if (!CheckPrivacyData(ref strMsg))
                {// プライバシー保護
                    return bResult;
                }
                if (!CheckPhoneData(ref strMsg))
                {// 通話
                    return bResult;
                }
                if (!CheckMonitorData(ref strMsg))
                {// モニター
                    return bResult;
                }
                if (!CheckCameraData(ref strMsg))
                {// カメラ
                    return bResult;
                }
                if (!CheckUnlockData(ref strMsg))
                {// 解錠設定
                    return bResult;
                }
                if (!CheckSupervisionData(ref strMsg))
                {// 監視設定
                    return bResult;
                }
                // This line is reached only when all seven checks have returned true.
                bResult = true;
            }
            catch (Exception ex)
            {
                // The exception is reported through SSCommon.MessageError with this class and
                // method name, then rethrown, so the caller still receives it after it is
                // reported.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            // Only the success path gets here, because every failing check returned earlier and
            // the catch rethrows.
            return bResult;
        }

        #endregion データチェック
    }
}
