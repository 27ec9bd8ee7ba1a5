/*
 * Prepares the settings panels of the parent-unit detail screen. It fills drop-down lists from
 * ComboBoxItems tables, gives each radio button pair its two value strings and installs combo
 * editors on two grids. InitializeControlKey then ties each control to a database key name, with
 * both buttons of a radio pair sharing one key, so the Value string shows which option the key
 * holds. InitializeControls adds the panels to the form and stacks them top to bottom under the
 * title. The two grid context menus offer copy and paste and re-run per-cell handling over the
 * pasted range, while the short-button handlers check and save the data of the number held in
 * m_ShortButtonNo before switching to a newly chosen one.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Displays
{
    /// <summary>
    /// 親機の各種詳細設定管理クラス
    /// </summary>
    public partial class BodyEquipmentSetting : Forms.ChildDisplay
    {
        #region プライベートメンバ

        /// <summary>
        /// プライバシーシールド動画再生設定コントロールの初期化
        /// </summary>
        private void InitializePrivacyControl()
        {
            try
            {
                // The two buttons carry the same key name, set in InitializeControlKey, so these
                // Value strings are what tell the options apart: 1 for on, 2 for off. The same 1/2
                // pattern is used by the radio pairs of the other panels.
                this.m_Privacy.rbPrivacySettingOn.Value = "1";
                this.m_Privacy.rbPrivacySettingOff.Value = "2";

                return;
            }
            catch
            {
                // Exceptions go back to the caller unchanged; of the set-up methods here, only
                // InitializeFontAndLabelText reports its errors itself.
                throw;
            }
        }

        /// <summary>
        /// 音声設定コントロールの初期化
        /// </summary>
        private void InitializeSoundControl()
        {
            try
            {
                // DropDownList makes each combo select-only, so the user picks from the list and
                // cannot type free text that has no matching entry.
                this.m_Sound.cmbHandSetTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbHandSetRecieve.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbHandsFreeTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbHandsFreeRecieve.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbPinJackTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbPinJackReceive.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbReceive.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbExternalInput.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbExternalOutput.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbIpTerminalRatio.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbCall.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbCallPaging.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbTimeOutTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbEndNoticeTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbReceiveNoticeTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbPagingNoticeTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbAutoReceiveTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbReserveTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbKeyReceptionTone1.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbErrorTone.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbAudioOutputSpec.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Sound.cmbRingToneOutputSpec.DropDownStyle = ComboBoxStyle.DropDownList;

                // One array is built once and given to ten combos. Each combo's Items collection
                // gets its own entries that refer to the same item objects, so all ten show the
                // same volume choices in the same order.
                object[] soundItems = ComboBoxItems.SoundVolume.ToArray();
                this.m_Sound.cmbHandSetTrans.Items.AddRange(soundItems);
                this.m_Sound.cmbHandSetRecieve.Items.AddRange(soundItems);
                this.m_Sound.cmbHandsFreeTrans.Items.AddRange(soundItems);
                this.m_Sound.cmbHandsFreeRecieve.Items.AddRange(soundItems);
                this.m_Sound.cmbPinJackTrans.Items.AddRange(soundItems);
                this.m_Sound.cmbPinJackReceive.Items.AddRange(soundItems);
                this.m_Sound.cmbTrans.Items.AddRange(soundItems);
                this.m_Sound.cmbReceive.Items.AddRange(soundItems);
                this.m_Sound.cmbExternalInput.Items.AddRange(soundItems);
                this.m_Sound.cmbExternalOutput.Items.AddRange(soundItems);

                // The two call volume combos use the CallSoundVolume list instead, converted to a
                // new array for each combo.
                this.m_Sound.cmbCall.Items.AddRange(ComboBoxItems.CallSoundVolume.ToArray());
                this.m_Sound.cmbCallPaging.Items.AddRange(ComboBoxItems.CallSoundVolume.ToArray());

                // These three combos are filled through the SetItems method of their combo type,
                // which takes the ComboBoxItems table itself rather than an array.
                this.m_Sound.cmbTransSoundInputSpec.SetItems(ComboBoxItems.SndSoundMic);
                this.m_Sound.cmbAudioOutputSpec.SetItems(ComboBoxItems.AudioOutputSpec);
                this.m_Sound.cmbRingToneOutputSpec.SetItems(ComboBoxItems.DpGenericAmpPaging);

                // Operation tone on/off and mic/headset follow the 1/2 value pattern; each pair is
                // given one shared key name in InitializeControlKey.
                m_Sound.rbOperationToneOn.Value = "1";
                m_Sound.rbOperationToneOff.Value = "2";

                m_Sound.rbMic.Value = "1";
                m_Sound.rbHeadSet.Value = "2";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// インターフォン表示設定コントロールの初期化
        /// </summary>
        private void InitializeInterphoneControl()
        {
            try
            {
                this.m_Interphone.cmbLcd.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Interphone.cmbTimeDisplay.DropDownStyle = ComboBoxStyle.DropDownList;

                // LCD brightness choices come straight from the OneToTen list, while the time
                // display combo is filled through SetItems.
                this.m_Interphone.cmbLcd.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                this.m_Interphone.cmbTimeDisplay.SetItems(ComboBoxItems.TimeDisplay);

                m_Interphone.rbIxTerminal.Value = "1";
                m_Interphone.rbIpCamera.Value = "2";
                // For aspect ratio the order is reversed: 16:9 carries 1 and 4:3 carries 2. The
                // value tied to the shared key therefore does not follow the on-screen order of
                // the two buttons.
                m_Interphone.rbAspectRatio4to3.Value = "2";
                m_Interphone.rbAspectRatio16to9.Value = "1";
                m_Interphone.rbLedOn.Value = "1";
                m_Interphone.rbLedOff.Value = "2";
                m_Interphone.rbKeyPadShow.Value = "1";
                m_Interphone.rbKeyPadHide.Value = "2";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 通話設定コントロールの初期化
        /// </summary>
        private void InitializePhoneControl()
        {
            try
            {
                this.m_Phone.cmbMaxTime.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_Phone.cmbTalkStartMessage.DropDownStyle = ComboBoxStyle.DropDownList;

                // Only the Values collection of MaxCallTime goes into the list, not its keys.
                this.m_Phone.cmbMaxTime.Items.AddRange(ComboBoxItems.MaxCallTime.Values.ToArray());

                m_Phone.rbPressTalkOn.Value = "1";
                m_Phone.rbPressTalkOff.Value = "2";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// モニタ設定コントロールの初期化
        /// </summary>
        private void InitializeMonitorControl()
        {
            try
            {
                // This combo is never added to the form. It is set as the editor of column 1 of
                // the scan monitoring grid, and its SelectedIndexChanged event is wired to
                // Monitor_cmbMonitorType_SelectedIndexChanged.
                ComboBox cmbMonitorType = new ComboBox();
                cmbMonitorType.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);

                m_Monitor.cmbMaxMonitorTime.DropDownStyle = ComboBoxStyle.DropDownList;

                m_Monitor.cmbChangeInterval.DropDownStyle = ComboBoxStyle.DropDownList;

                m_Monitor.cmbMonitoringNoticeTone.DropDownStyle = ComboBoxStyle.DropDownList;

                cmbMonitorType.DropDownStyle = ComboBoxStyle.DropDownList;

                // The maximum monitor time combo reuses the CallRingTime table.
                m_Monitor.cmbMaxMonitorTime.SetItems(ComboBoxItems.CallRingTime);

                m_Monitor.cmbChangeInterval.SetItems(ComboBoxItems.MonitoringChangeInterval);

                // The editor lists the ScanMonitoringType Values. The paste handler in
                // Monitor_ScanMonitoringListGrid_InitializeContextMenu maps a cell's text back to
                // its key through the same table, so both must use the same texts.
                cmbMonitorType.Items.AddRange(ComboBoxItems.ScanMonitoringType.Values.ToArray());

                // モニタ種類セレクトイベントの登録
                cmbMonitorType.SelectedIndexChanged += Monitor_cmbMonitorType_SelectedIndexChanged;

                ((C1.Win.C1FlexGrid.C1FlexGridBase)this.m_Monitor.ScanMonitoringListGrid).Cols[1].Editor = cmbMonitorType;

                // The refuse and LED pairs follow the 1/2 value pattern, each pair sharing one
                // key.
                m_Monitor.rbRefuse.Value = "1";
                m_Monitor.rbNotRefuse.Value = "2";
                m_Monitor.rbLedShow.Value = "1";
                m_Monitor.rbLedNotShow.Value = "2";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// カメラ設定コントロールの初期化
        /// </summary>
        private void InitializeCameraControl()
        {
            try
            {
                // Only radio pairs are prepared for the camera panel. Its brightness, sharpness
                // and hue text boxes get key names in InitializeControlKey but no set-up in this
                // method.
                m_Camera.rbBackLightOn.Value = "1";
                m_Camera.rbBackLightOff.Value = "2";
                m_Camera.rbNightOn.Value = "1";
                m_Camera.rbNightOff.Value = "2";
                m_Camera.rbCallingLedOn.Value = "1";
                m_Camera.rbCallingLedOff.Value = "2";
                m_Camera.rbMonitoredLedOn.Value = "1";
                m_Camera.rbMonitoredLedOff.Value = "2";

                return;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 解錠設定コントロールの初期化
        /// </summary>
        private void InitializeUnlockControl()
        {
            try
            {
                this.m_Unlock.cmbGroupNumber.DropDownStyle = ComboBoxStyle.DropDownList;

                // The group number combo lists the Values of GroupNumber.
                this.m_Unlock.cmbGroupNumber.Items.AddRange(ComboBoxItems.GroupNumber.Values.ToArray());

                // A second combo, also never placed on the form, becomes the column 1 editor of
                // the unlock key grid and offers the UnlockSet texts.
                ComboBox cbxUnlock = new ComboBox();
                cbxUnlock.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);

                cbxUnlock.DropDownStyle = ComboBoxStyle.DropDownList;

                cbxUnlock.Items.AddRange(ComboBoxItems.UnlockSet.Values.ToArray());

                ((C1.Win.C1FlexGrid.C1FlexGridBase)this.m_Unlock.UnlockKeyListGrid).Cols[1].Editor = cbxUnlock;

                m_Unlock.rbUnlockPermit.Value = "1";
                m_Unlock.rbUnlockNotPermit.Value = "2";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 常時監視設定コントロール初期化
        /// </summary>
        private void InitializeSupervisionControl()
        {
            try
            {
                m_Supervision.cmbLineInterval.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbLineDay.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbLineStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbLineStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;

                m_Supervision.cmbFailureInterval.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbFailureDay.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbFailureStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Supervision.cmbFailureStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;

                // Line supervision and failure supervision take their intervals from two different
                // tables, SupervisionInterval and SupervisionInterval2, but share the DayOfTheWeek
                // table.
                m_Supervision.cmbLineInterval.SetItems(ComboBoxItems.SupervisionInterval);
                m_Supervision.cmbFailureInterval.SetItems(ComboBoxItems.SupervisionInterval2);
                m_Supervision.cmbLineDay.SetItems(ComboBoxItems.DayOfTheWeek);
                m_Supervision.cmbFailureDay.SetItems(ComboBoxItems.DayOfTheWeek);

                m_Supervision.cmbLineStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                m_Supervision.cmbFailureStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // The empty entry is looked for only in the line hour combo. Both hour combos were
                // filled from the same HourPeriod list, so when it is found it is removed from
                // both, and no blank hour can be chosen.
                if (m_Supervision.cmbLineStartHour.Items.Contains(string.Empty))
                {
                    m_Supervision.cmbLineStartHour.Items.Remove(string.Empty);
                    m_Supervision.cmbFailureStartHour.Items.Remove(string.Empty);
                }

                m_Supervision.cmbLineStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                m_Supervision.cmbFailureStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                // The minute combos get the same treatment using the MinutePeriod list.
                if (m_Supervision.cmbLineStartMinute.Items.Contains(string.Empty))
                {
                    m_Supervision.cmbLineStartMinute.Items.Remove(string.Empty);
                    m_Supervision.cmbFailureStartMinute.Items.Remove(string.Empty);
                }

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 各種コントロールのデータベースキーを設定
        /// </summary>
        private void InitializeControlKey()
        {
            try
            {
                //// プライバシーシールド動画再生
                m_Privacy.rbPrivacySettingOn.KeyName = "DS_PRIVACY_SETTING";
                // Both buttons of a radio pair get the same key. The Value strings set by the
                // Initialize…Control methods tell which option that key holds.
                m_Privacy.rbPrivacySettingOff.KeyName = "DS_PRIVACY_SETTING";

                //// 音声設定
                m_Sound.cmbHandSetTrans.KeyName = "DS_HS_SND_SOUND_VOLUME";
                // Each volume combo has a key of its own, so every sound setting is kept apart
                // even though ten combos share one list of choices.
                m_Sound.cmbHandSetRecieve.KeyName = "DS_HS_RCV_SOUND_VOLUME";
                m_Sound.cmbHandsFreeTrans.KeyName = "DS_HF_SND_SOUND_VOLUME";
                m_Sound.cmbHandsFreeRecieve.KeyName = "DS_HF_RCV_SOUND_VOLUME";
                m_Sound.cmbPinJackTrans.KeyName = "DS_PINJACK_SND_SOUND_VOLUME";
                m_Sound.cmbPinJackReceive.KeyName = "DS_PINJACK_RCV_SOUND_VOLUME";
                m_Sound.cmbTrans.KeyName = "DS_SND_SOUND_VOLUME";
                m_Sound.cmbReceive.KeyName = "DS_RCV_SOUND_VOLUME";
                m_Sound.cmbExternalInput.KeyName = "DS_EXTERNAL_INPUT_SOUND_VOLUME";
                m_Sound.cmbExternalOutput.KeyName = "DS_EXTERNAL_OUTPUT_SOUND_VOLUME";
                m_Sound.cmbIpTerminalRatio.KeyName = "DS_IP_TERMINAL_RATIO";
                m_Sound.cmbCall.KeyName = "DS_CALL_SOUND_VOLUME";
                m_Sound.cmbCallPaging.KeyName = "DS_CALL_SOUND_PAGING_VOLUME";
                // The operation tone pair is assigned off first, then on. Both get the same key,
                // so the order has no effect.
                m_Sound.rbOperationToneOff.KeyName= "DS_OPERATION_TONE";
                m_Sound.rbOperationToneOn.KeyName = "DS_OPERATION_TONE";
                m_Sound.cmbTimeOutTone.KeyName = "DS_TIMEOUT_TONE_KIND";
                m_Sound.cmbEndNoticeTone.KeyName = "DS_END_NOTICE_TONE_KIND";
                m_Sound.cmbReceiveNoticeTone.KeyName = "DS_RECEIVE_NOTICE_TONE_KIND";
                m_Sound.cmbPagingNoticeTone.KeyName = "DS_PAGING_NOTICE_TONE_KIND";
                m_Sound.cmbAutoReceiveTone.KeyName = "DS_AUTO_RECEIVE_TONE_KIND";
                m_Sound.cmbReserveTone.KeyName = "DS_RESERVE_TONE_KIND";
                m_Sound.cmbKeyReceptionTone1.KeyName = "DS_KEY_RECEPTION_TONE1_KIND";
                m_Sound.cmbErrorTone.KeyName = "DS_ERROR_TONE_KIND";
                m_Sound.rbMic.KeyName = "DS_PINJACK_CONNECT_MACHINE";
                m_Sound.rbHeadSet.KeyName = "DS_PINJACK_CONNECT_MACHINE";
                m_Sound.cmbTransSoundInputSpec.KeyName = "DS_SND_SOUND_MIC";
                m_Sound.cmbAudioOutputSpec.KeyName = "DS_AUDIO_OUTPUT";
                m_Sound.cmbRingToneOutputSpec.KeyName = "DS_RCV_SOUND_OUTPUT";

                //// 通話設定
                m_Phone.cmbMaxTime.KeyName = "DS_MAX_CALL_TIME";
                // The maximum call time has two keys, one for the combo and one for its text box,
                // so the two values are held as separate settings.
                m_Phone.txtMaxTime.KeyName = "DS_MAX_CALL_TIME_TEXT";
                m_Phone.cmbTalkStartMessage.KeyName = "DS_TALK_START_MESSAGE_KIND";
                m_Phone.rbPressTalkOn.KeyName = "DS_CONTINUOUS_PRESSTALK";
                m_Phone.rbPressTalkOff.KeyName = "DS_CONTINUOUS_PRESSTALK";

                //// モニタ設定
                m_Monitor.cmbMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME_SELECT";
                // The monitor time is split the same way: the combo uses the _SELECT key and the
                // text box its own key.
                m_Monitor.txtMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME";
                m_Monitor.cmbChangeInterval.KeyName = "DS_SCAN_MONITORING_CHG_SINK";
                m_Monitor.rbRefuse.KeyName = "DS_MONITORING_REFUSE_SET";
                m_Monitor.rbNotRefuse.KeyName = "DS_MONITORING_REFUSE_SET";
                m_Monitor.cmbMonitoringNoticeTone.KeyName = "DS_MONITORING_NOTICE_TONE_KIND";
                m_Monitor.rbLedShow.KeyName = "DS_MONITORING_RECEIVE_LED";
                m_Monitor.rbLedNotShow.KeyName = "DS_MONITORING_RECEIVE_LED";

                //// インターフォン表示設定
                m_Interphone.cmbLcd.KeyName = "DS_LCD_BRIGHTNESS";
                m_Interphone.rbIxTerminal.KeyName = "DS_2DISPLAY_PRIMARY_CAMERA";
                m_Interphone.rbIpCamera.KeyName = "DS_2DISPLAY_PRIMARY_CAMERA";
                m_Interphone.rbAspectRatio4to3.KeyName = "DS_2DISPLAY_PRIMARY_ASPECT_RATIO";
                m_Interphone.rbAspectRatio16to9.KeyName = "DS_2DISPLAY_PRIMARY_ASPECT_RATIO";
                m_Interphone.cmbTimeDisplay.KeyName = "DS_TIME_DISPLAY";
                m_Interphone.rbLedOn.KeyName = "DS_NORMAL_TIME_STATUS_LED";
                m_Interphone.rbLedOff.KeyName = "DS_NORMAL_TIME_STATUS_LED";
                m_Interphone.rbKeyPadShow.KeyName = "DS_KEYPAD_DISPLAY";
                m_Interphone.rbKeyPadHide.KeyName = "DS_KEYPAD_DISPLAY";

                //// カメラ設定
                m_Camera.rbBackLightOn.KeyName = "DS_BACKLIGHT_COMPENSATION";
                m_Camera.rbBackLightOff.KeyName = "DS_BACKLIGHT_COMPENSATION";
                m_Camera.rbNightOn.KeyName = "DS_NIGHT_SENSITIVITY_COMPENSATION";
                m_Camera.rbNightOff.KeyName = "DS_NIGHT_SENSITIVITY_COMPENSATION";
                // Brightness, sharpness and hue are text boxes with one key each, not radio pairs.
                m_Camera.txtBrightness.KeyName = "DS_BRIHTNESS_SETTING";
                m_Camera.txtSharpness.KeyName = "DS_SHARPNESS_SETTING";
                m_Camera.txtHue.KeyName = "DS_HUE_SETTING";
                // Calling and monitored LED control have separate keys, each shared by its own
                // on/off pair.
                m_Camera.rbCallingLedOn.KeyName = "DS_WLED_CTRL_CALLING";
                m_Camera.rbCallingLedOff.KeyName = "DS_WLED_CTRL_CALLING";
                m_Camera.rbMonitoredLedOn.KeyName = "DS_WLED_CTRL_MONITORED";
                m_Camera.rbMonitoredLedOff.KeyName = "DS_WLED_CTRL_MONITORED";

                //// 解錠設定
                m_Unlock.rbUnlockPermit.KeyName = "DS_UNLOCK_LEAVE";
                // In the unlock panel, only the permit / not permit pair is given a key in this
                // method. The group number combo and the unlock key grid get none here.
                m_Unlock.rbUnlockNotPermit.KeyName = "DS_UNLOCK_LEAVE";

                //// 常時監視設定
                m_Supervision.cmbLineInterval.KeyName = "DS_AUTO_LINE_SUPERVISION_INTERVAL";
                // Line and failure supervision each use four keys: interval, day of week, start
                // hour and start minute.
                m_Supervision.cmbLineDay.KeyName = "DS_AUTO_LINE_SUPERVISION_WEEK";
                m_Supervision.cmbLineStartHour.KeyName = "DS_AUTO_LINE_SUPERVISION_START_H";
                m_Supervision.cmbLineStartMinute.KeyName = "DS_AUTO_LINE_SUPERVISION_START_M";
                m_Supervision.cmbFailureInterval.KeyName = "DS_AUTO_FAULT_SUPERVISION_INTERVAL";
                m_Supervision.cmbFailureDay.KeyName = "DS_AUTO_FAULT_SUPERVISION_WEEK";
                m_Supervision.cmbFailureStartHour.KeyName = "DS_AUTO_FAULT_SUPERVISION_START_H";
                m_Supervision.cmbFailureStartMinute.KeyName = "DS_AUTO_FAULT_SUPERVISION_START_M";

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeControls()
        {
            // Sets the tab order, adds the nine panels to the form and stacks them in one column
            // at x = 4. The button panel starts just below the title label, and each later panel
            // starts at the previous panel's Y plus its Height. For example, with a title 40 high
            // and a button panel 100 high, the privacy panel lands at Y = 140. The positions come
            // from the heights at the moment this runs.
            try
            {
                //// コントロールのタブインデックスの設定
                m_Button.TabIndex = 0;
                // Tab order follows the same top-to-bottom order as the stacked panels, from 0 for
                // the button panel to 8 for supervision.
                m_Privacy.TabIndex = 1;
                m_Sound.TabIndex = 2;
                m_Phone.TabIndex = 3;
                m_Monitor.TabIndex = 4;
                m_Interphone.TabIndex = 5;
                m_Camera.TabIndex = 6;
                m_Unlock.TabIndex = 7;
                m_Supervision.TabIndex = 8;

                //// 簡易ボタンのコントロールを追加
                this.Controls.Add(this.m_Button);
                //// プライバシーシールド動画再生設定のコントロールを追加
                this.Controls.Add(this.m_Privacy);
                //// 音声設定設定のコントロールを追加
                this.Controls.Add(this.m_Sound);
                //// 通話設定コントロールを追加
                this.Controls.Add(this.m_Phone);
                //// モニタ設定コントロールを追加
                this.Controls.Add(this.m_Monitor);
                //// インターフォン表示設定コントロールを追加
                this.Controls.Add(this.m_Interphone);
                //// カメラ設定コントロールを追加
                this.Controls.Add(this.m_Camera);
                //// 解錠設定コントロールを追加
                this.Controls.Add(this.m_Unlock);
                //// 常時監視設定コントロールを追加
                this.Controls.Add(this.m_Supervision);

                //// 簡易ボタンの座標を指定
                this.m_Button.Location = new System.Drawing.Point(4, lblTitle.Height);
                //// プライバシーシールド動画再生設定の座標を指定
                this.m_Privacy.Location = new System.Drawing.Point(4, this.m_Button.Location.Y + this.m_Button.Height);
                //// 音声設定の座標を指定
                this.m_Sound.Location = new System.Drawing.Point(4, this.m_Privacy.Location.Y + this.m_Privacy.Height);
                //// 通話設定コントロールの座標を指定
                this.m_Phone.Location = new System.Drawing.Point(4, this.m_Sound.Location.Y + this.m_Sound.Height);
                //// モニタ設定コントロールの座標を指定
                this.m_Monitor.Location = new System.Drawing.Point(4, this.m_Phone.Location.Y + this.m_Phone.Height);
                //// インターフォン表示設定コントロールの座標を指定
                this.m_Interphone.Location = new System.Drawing.Point(4, this.m_Monitor.Location.Y + this.m_Monitor.Height);
                //// カメラ設定コントロールの座標を指定
                this.m_Camera.Location = new System.Drawing.Point(4, this.m_Interphone.Location.Y + this.m_Interphone.Height);
                //// 解錠設定コントロールの座標を指定
                this.m_Unlock.Location = new System.Drawing.Point(4, this.m_Camera.Location.Y + this.m_Camera.Height);
                //// 常時監視設定コントロールの座標を指定
                this.m_Supervision.Location = new System.Drawing.Point(4, this.m_Unlock.Location.Y + this.m_Unlock.Height);

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コントロールにフォント、ラベルのテキスト設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // The title uses the default font at 18 points, bold. Its text is the NodeText of
                // the tree menu node keyed DS, the same prefix that every key name set in
                // InitializeControlKey carries.
                this.lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 18, System.Drawing.FontStyle.Bold);
                this.lblTitle.Text = MainDataList.TreeMenuNodes["DS"].NodeText;

                return;
            }
            catch (Exception err)
            {
                // Unlike the other set-up methods, a failure here is shown through MessageError
                // and the method returns normally, so the caller carries on.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
        }

        /// <summary>
        /// モニタリスト右クリックメニュー登録
        /// </summary>
        public void Monitor_ScanMonitoringListGrid_InitializeContextMenu()
        {
            try
            {
                // The menu and both handlers capture this grid. Assigning the menu replaces any
                // context menu the grid already had.
                BaseGrid baseGrid = m_Monitor.ScanMonitoringListGrid;
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                // Copy is added first and paste second, and the Click handlers below pick them by
                // index 0 and 1, so this order must match.
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy); // "コピー"
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste); // "貼り付け"

                //// "コピー"メニューが押下された場合
                contextMenu.Items[0].Click += (object s, EventArgs ex) =>
                {
                    baseGrid.CellRangeCopy();
                };

                //// "貼り付け"メニューが押下された場合
                contextMenu.Items[1].Click += (object s, EventArgs ex) =>
                {
                    // The grid does the paste itself. The rest of this handler re-applies row
                    // handling to column 1, the monitor type column, within the selection.
                    baseGrid.TerminalData_CellRangePaste();

                    C1.Win.C1FlexGrid.CellRange cr = baseGrid.Selection;
                    // A selection that does not include column 1 is left exactly as pasted.
                    if (cr.ContainsCol(1))
                    {
                        for (int i = cr.r1; i <= cr.r2; i++)
                        {
                            // The pasted text is mapped back to its ScanMonitoringType key. Rows
                            // whose key comes back null or empty are skipped, leaving their text
                            // as pasted.
                            string text = SSCommon.TryParseString(baseGrid.GetData(i, 1));
                            string key = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, text);
                            if (!string.IsNullOrEmpty(key))
                            {
                                //// モニタの場合
                                if ((baseGrid.GetCellRange(i, 1).StyleDisplay.Editor as ComboBox) != null)
                                {
                                    // Only cells whose display style editor is a ComboBox are
                                    // treated as monitor rows. Their back colour is set from the
                                    // key before the text is written.
                                    this.SetScanMonitorGridBackColor(i, key);

                                    // The edit flag is raised only while g_ControlUpdateValue is
                                    // set and the key differs from the one in the cell's user
                                    // data. For example, pasting the same type over a row leaves
                                    // the flag untouched.
                                    if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(baseGrid.GetUserData(i, 1)) != key)
                                    {
                                        //// 編集フラグ立ち上げ
                                        SSCommon.g_EditFlag = true;
                                    }

                                    // The text is written with SetData after the colour and flag
                                    // have been handled.
                                    baseGrid.SetData(i, 1, text);
                                }
                            }
                        }
                    }
                };

                baseGrid.ContextMenuStrip = contextMenu;

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 解錠キーリスト右クリックメニュー登録
        /// </summary>
        public void Unlock_UnlockKeyListGrid_InitializeContextMenu()
        {
            try
            {
                BaseGrid baseGrid = m_Unlock.UnlockKeyListGrid;
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy); // "コピー"
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste); // "貼り付け"

                //// "コピー"メニューが押下された場合
                contextMenu.Items[0].Click += (object s, EventArgs ex) =>
                {
                    baseGrid.CellRangeCopy();
                };

                //// "貼り付け"メニューが押下された場合
                contextMenu.Items[1].Click += (object s, EventArgs ex) =>
                {
                    baseGrid.TerminalData_CellRangePaste();

                    // Row and Col are where the selection started, and RowSel and ColSel where it
                    // ends, so the end can lie above or left of the start. The swaps put each pair
                    // in ascending order; for example, Row 5 and RowSel 2 give rows 2 to 5.
                    int startRow = baseGrid.Row, endRow = baseGrid.RowSel, startCol = baseGrid.Col, endCol = baseGrid.ColSel;
                    if (startRow > endRow)
                    {
                        int swap = startRow;

                        startRow = endRow;
                        endRow = swap;
                    }

                    if (startCol > endCol)
                    {
                        int swap = startCol;

                        startCol = endCol;
                        endCol = swap;
                    }

                    // Each cell in the range is passed to Unlock_UnlockKeyListGrid_AfterEdit,
                    // column by column. Pasted values thus go through the same handling as a cell
                    // edited by hand.
                    for (int col = startCol; col <= endCol; col++)
                    {
                        for (int row = startRow; row <= endRow; row++)
                        {
                            Unlock_UnlockKeyListGrid_AfterEdit(baseGrid, new C1.Win.C1FlexGrid.RowColEventArgs(row, col));
                        }
                    }

                    return;
                };

                // The unlock grid gets its own menu instance, built the same way as the monitor
                // grid's.
                baseGrid.ContextMenuStrip = contextMenu;

                return;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 短縮ボタンコントロール イベント

        /// <summary>
        /// 短縮ボタン番号イベント
        /// 短縮ボタン番号情報チェック、画面情報を保存します
        /// </summary>
        private void ShortButton_cmbShortButtonNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The connection is declared outside the try so the finally block can close it on
            // every path. It stays null when the number has not changed.
            SQLiteConnection dbcon = null;

            try
            {
                // terminalList is passed by ref to SaveShortButtonNoData and then handed to
                // ClearShortButtonNoData. The save is called with m_ShortButtonNo before it is
                // updated, so the screen data goes to the number being left. Only after that does
                // m_ShortButtonNo take the new key and ClearShortButtonNoData run for it. Swapping
                // these steps would save the old screen under the new number.
                TerminalDataList terminalList = MainDataList.TerminalList;

                string cMessage = string.Empty;
                // The selected text is turned back into its ShortButtonNo key, because
                // m_ShortButtonNo holds a key and is compared and updated as one.
                string text = SSCommon.TryParseString(this.m_Button.cmbShortButtonNumber.SelectedItem);
                string shortButtonNo = SSCommon.GetDicsStringKey(ComboBoxItems.ShortButtonNo, text);

                //// 短縮ボタン番号が変わっていないか判定
                if (shortButtonNo == this.m_ShortButtonNo)
                {
                    // Committing the same number again does nothing and opens no database.
                    return;
                }

                // The check runs against the data currently on screen, which still belongs to the
                // number in m_ShortButtonNo.
                dbcon = Sql.SQLCommon.OpenDataBese(true);

                //// 入力情報の検査
                if (!this.CheckShortButtonData(dbcon, ref cMessage))
                {
                    //// メッセージボックスを表示
                    SSCommon.MessageWarning(cMessage);
                    // On a failed check, the combo is put back to the text of the number still
                    // held, so the screen keeps matching its data. Setting SelectedItem from code
                    // does not raise SelectionChangeCommitted again.
                    this.m_Button.cmbShortButtonNumber.SelectedItem = ComboBoxItems.ShortButtonNo[this.m_ShortButtonNo];
                    return;
                }

                //// 選択値の保持情報を保存
                this.SaveShortButtonNoData(ref terminalList, this.m_ShortButtonNo);

                //// 短縮ボタン番号情報の保持
                this.m_ShortButtonNo = shortButtonNo;
                //// 選択した短縮ボタン番号の配色変更
                this.ClearShortButtonNoData(terminalList, this.m_ShortButtonNo);

                return;
            }
            catch (Exception err)
            {
                // Errors are shown to the user and not rethrown, so the event ends normally.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
            finally
            {
                // Runs on every path, including both early returns.
                Sql.SQLCommon.CloseDataBese(ref dbcon);
            }
        }

        /// <summary>
        /// 短縮ボタン使用方法（個別呼出）ラジオボタンイベント
        /// label の配色を変更する
        /// </summary>
        private void ShortButton_rbIndividualCall_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both when this button becomes checked and when it becomes
                // unchecked, so this call runs on either change, always with false.
                this.InputControlShortButtonIndivCall(false);

                return;
            }
            catch (Exception err)
            {
                // As in each handler of this group, errors are shown through MessageError instead
                // of being rethrown.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
        }

        /// <summary>
        /// 短縮ボタン使用方法（グループ呼出）ラジオボタンイベント
        /// label の配色を変更する
        /// </summary>
        private void ShortButton_rbGroupCall_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the individual call handler, this runs on both check and uncheck and passes
                // false, here to the group call method.
                this.InputControlShortButtonGroupCall(false);

                return;
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
        }

        /// <summary>
        /// 短縮ボタン使用方法（グループ放送）ラジオボタンイベント
        /// label の配色を変更する
        /// </summary>
        private void ShortButton_rbGroupPaging_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for group paging: the matching InputControlShortButton method is
                // called with false on either change.
                this.InputControlShortButtonGroupPaging(false);

                return;
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
        }

        /// <summary>
        /// 短縮ボタン使用方法（全局放送）ラジオボタンイベント
        /// label の配色を変更する
        /// </summary>
        private void ShortButton_rbAllPaging_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for all-station paging, the last of the four usage radio handlers.
                this.InputControlShortButtonAllPaging(false);

                return;
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);

                return;
            }
        }
        #endregion

    }
}
