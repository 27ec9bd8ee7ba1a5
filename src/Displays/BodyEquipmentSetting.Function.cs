/*
 * Decides, from the device type in m_DeviceTypeName, which controls on the monitor, interphone,
 * camera, unlock and supervision panels are enabled or marked, and clears values that a disabled
 * control must not keep. The InputControl methods first assign Enabled and Visible, and only then
 * pass each control to the InvalidIfDisable helpers, so a new control must follow the same order.
 * The other helpers move data between the form and a TerminalDataList. They fill the terminal and
 * scan monitoring grids, map sound and volume settings in both directions, and show a free-entry
 * text box when a combo selects key "0". Grids keep row 0 and write data from row 1, and each
 * BeginUpdate is paired with EndUpdate in a finally block. Every method rethrows its exceptions,
 * and the two sound methods report them through SSCommon.MessageError first.
 */
namespace SupportTool.Displays
{
    using C1.Win.C1FlexGrid;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Forms;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>中継機能タブの部装設定フォームの基本クラス</summary>
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region コントロールの制御処理

        /// <summary>モニターのコントロール制御処理</summary>
        private void InputControlMonitor()
        {
            // The layout comes from IsInterphone and IsIxTerminal. IX indoor units get typed entry
            // only for the maximum monitor time. Other indoor units get the time combo, the text
            // box and the scan list. Outdoor units get either the refuse, notice tone and LED
            // choices or nothing at all.
            try
            {
                if (Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // 室内機

                    if (Device.IsIxTerminal(this.m_DeviceTypeName))
                    {
                        // IX形室内機

                        // 最大モニター時間【必須】
                        this.m_Monitor.lblMaxMonitorTimeMark.Visible = true;
                        // For IX indoor units the combo stays disabled while the text box stays
                        // enabled, so only a typed time can be given and the range label is
                        // hidden. The required mark is still shown.
                        this.m_Monitor.cmbMaxMonitorTime.Enabled = false;
                        this.m_Monitor.txtMaxMonitorTime.Enabled = true;
                        this.m_Monitor.lblMaxMonitorTimeRange.Visible = false;

                        // スキャンモニタリングリスト
                        this.m_Monitor.ScanMonitoringListGrid.Enabled = false;
                        // スキャンモニタリング周期
                        this.m_Monitor.cmbChangeInterval.Enabled = false;
                        // モニター許可／禁止（IX室内機に表示しない）
                        this.m_Monitor.rbRefuse.Enabled = false;
                        this.m_Monitor.rbNotRefuse.Enabled = false;
                        // モニター中お知らせ音（IX室内機に表示しない）
                        this.m_Monitor.lblMonitoringNoticeToneMark.Visible = false;
                        this.m_Monitor.cmbMonitoringNoticeTone.Enabled = false;
                        // モニター中LED表示／非表示（IX室内機に表示しない）
                        this.m_Monitor.rbLedShow.Enabled = false;
                        this.m_Monitor.rbLedNotShow.Enabled = false;
                    }
                    else
                    {
                        // IX形室内機以外

                        // 最大モニター時間【必須】
                        this.m_Monitor.lblMaxMonitorTimeMark.Visible = true;
                        // Other indoor units get both the combo and the text box, so
                        // DisplayMonitorMaxTime can later show the text box when the combo's value
                        // is "0".
                        this.m_Monitor.cmbMaxMonitorTime.Enabled = true;
                        this.m_Monitor.txtMaxMonitorTime.Enabled = true;
                        this.m_Monitor.lblMaxMonitorTimeRange.Visible = true;

                        // スキャンモニタリングリスト
                        this.m_Monitor.ScanMonitoringListGrid.Enabled = true;
                        // スキャンモニタリング周期
                        this.m_Monitor.cmbChangeInterval.Enabled = true;
                        // モニター許可／禁止（IX室内機に表示しない）
                        this.m_Monitor.rbRefuse.Enabled = false;
                        this.m_Monitor.rbNotRefuse.Enabled = false;
                        // モニター中お知らせ音（IX室内機に表示しない）
                        this.m_Monitor.lblMonitoringNoticeToneMark.Visible = false;
                        this.m_Monitor.cmbMonitoringNoticeTone.Enabled = false;
                        // モニター中LED表示／非表示（IX室内機に表示しない）
                        this.m_Monitor.rbLedShow.Enabled = false;
                        this.m_Monitor.rbLedNotShow.Enabled = false;
                    }
                }
                else
                {
                    // 屋外機

                    if (!Device.IsIxTerminal(this.m_DeviceTypeName) && "IXW-MA" != this.m_DeviceTypeName)
                    {
                        // IX形室内機以外 and ドアホン以外

                        // 最大モニター時間【必須】
                        this.m_Monitor.lblMaxMonitorTimeMark.Visible = false;
                        // Outdoor units that are neither IX terminals nor IXW-MA lose the maximum
                        // monitor time and the scan list, but gain the permit/refuse, notice tone
                        // and LED choices, each with its mark.
                        this.m_Monitor.cmbMaxMonitorTime.Enabled = false;
                        this.m_Monitor.txtMaxMonitorTime.Enabled = false;
                        this.m_Monitor.lblMaxMonitorTimeRange.Visible = false;

                        // スキャンモニタリングリスト
                        this.m_Monitor.ScanMonitoringListGrid.Enabled = false;
                        // スキャンモニタリング周期
                        this.m_Monitor.cmbChangeInterval.Enabled = false;
                        // モニター許可／禁止
                        this.m_Monitor.rbRefuse.Enabled = true;
                        this.m_Monitor.rbNotRefuse.Enabled = true;
                        // モニター中お知らせ音
                        this.m_Monitor.lblMonitoringNoticeToneMark.Visible = true;
                        this.m_Monitor.cmbMonitoringNoticeTone.Enabled = true;
                        // モニター中LED表示／非表示
                        this.m_Monitor.rbLedShow.Enabled = true;
                        this.m_Monitor.rbLedNotShow.Enabled = true;
                    }
                    else
                    {
                        // IX形室内機 or ドアホン

                        // 最大モニター時間【必須】
                        this.m_Monitor.lblMaxMonitorTimeMark.Visible = false;
                        // Outdoor devices that are IX terminals, and IXW-MA, have every monitor
                        // control disabled and every mark hidden.
                        this.m_Monitor.cmbMaxMonitorTime.Enabled = false;
                        this.m_Monitor.txtMaxMonitorTime.Enabled = false;
                        this.m_Monitor.lblMaxMonitorTimeRange.Visible = false;

                        // スキャンモニタリングリスト
                        this.m_Monitor.ScanMonitoringListGrid.Enabled = false;
                        // スキャンモニタリング周期
                        this.m_Monitor.cmbChangeInterval.Enabled = false;
                        // モニター許可／禁止
                        this.m_Monitor.rbRefuse.Enabled = false;
                        this.m_Monitor.rbNotRefuse.Enabled = false;
                        // モニター中お知らせ音
                        this.m_Monitor.lblMonitoringNoticeToneMark.Visible = false;
                        this.m_Monitor.cmbMonitoringNoticeTone.Enabled = false;
                        // モニター中LED表示／非表示
                        this.m_Monitor.rbLedShow.Enabled = false;
                        this.m_Monitor.rbLedNotShow.Enabled = false;
                    }
                }
                // Combo and text box are both disabled only in the two outdoor branches, and there
                // the stale time is wiped so no hidden value stays with this device. In the IX
                // indoor branch the text box stays enabled, so its text is kept.
                if (!this.m_Monitor.cmbMaxMonitorTime.Enabled && !this.m_Monitor.txtMaxMonitorTime.Enabled)
                {
                    this.m_Monitor.cmbMaxMonitorTime.SelectedIndex = -1;
                    this.m_Monitor.txtMaxMonitorTime.Text = string.Empty;
                }

                // スキャンモニタリング周期
                InvalidIfDisableComboBox(this.m_Monitor.cmbChangeInterval);
                // モニター許可／禁止
                InvalidIfDisableRadioButton(this.m_Monitor.rbRefuse);
                // These helper calls run after every branch has assigned Enabled, so each one
                // receives the state chosen for this device type. Moving them above the branches
                // would hand them whatever state the controls held before this call.
                InvalidIfDisableRadioButton(this.m_Monitor.rbNotRefuse);
                // モニター中お知らせ音
                InvalidIfDisableComboBox(this.m_Monitor.cmbMonitoringNoticeTone);
                // モニター中LED表示／非表示
                InvalidIfDisableRadioButton(this.m_Monitor.rbLedShow);
                InvalidIfDisableRadioButton(this.m_Monitor.rbLedNotShow);

                // 無効にした場合は、スキャンモニタリングリストの行をクリアする
                if (!this.m_Monitor.ScanMonitoringListGrid.Enabled)
                {
                    // Setting Rows.Count to 1 drops every data row and keeps only row 0.
                    // SetScanMonitoringData writes entries from row 1 onward, so the rows must be
                    // rebuilt by it if the grid is enabled again.
                    this.m_Monitor.ScanMonitoringListGrid.Rows.Count = 1;
                }
            }
            catch
            {
                // A bare throw rethrows the same exception with its stack trace, so the caller
                // decides how it is reported.
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>内線通話のコントロール制御処理</summary>
        private void InputControlInterphone()
        {
            try
            {
                // Every flag starts false, so a device type not listed in the switch has all of
                // these controls disabled.
                bool bLcd = false;            // LCD
                bool bIxcamMove = false;      // IX/カメラ切替
                bool bTime = false;           // 時刻表示
                bool bLed = false;            // 待受LED表示
                bool bKeyPad = false;         // キーパッド表示

                // 機種別の設定
                switch (this.m_DeviceTypeName)
                {
                    // IX-MV7 and IX-MV7T enable LCD, IX/camera switching, standby LED and keypad,
                    // but not the time display. IX-MV enables LCD, time display and LED only.
                    // IX-SOFT enables switching and keypad only.
                    case "IX-MV7":	// IX-MV7
                    case "IX-MV7T":	// IX-MV7T
                        bLcd = true;
                        bIxcamMove = true;
                        bLed = true;
                        bKeyPad = true;
                        break;
                    case "IX-SOFT":     // IX-SOFT
                        bIxcamMove = true;
                        bKeyPad = true;
                        break;
                    case "IX-MV":		// IX-MV
                        bLcd = true;
                        bTime = true;
                        bLed = true;
                        break;
                }

                this.m_Interphone.cmbLcd.Enabled = bLcd;
                this.m_Interphone.rbIxTerminal.Enabled = bIxcamMove;
                this.m_Interphone.rbIpCamera.Enabled = bIxcamMove;
                // IX-SOFT is the one type with switching enabled whose aspect-ratio buttons stay
                // disabled. For every other type the ratio buttons follow bIxcamMove, so only
                // IX-MV7 and IX-MV7T get them.
                if (this.m_DeviceTypeName == "IX-SOFT")
                {
                    this.m_Interphone.rbAspectRatio4to3.Enabled = false;   // アスペクト比 4:3 (初期: [○])
                    this.m_Interphone.rbAspectRatio16to9.Enabled = false;   // アスペクト比 16:9(初期: [  ])
                }
                else
                {
                    this.m_Interphone.rbAspectRatio4to3.Enabled = bIxcamMove;   // アスペクト比 4:3 (初期: [○])
                    this.m_Interphone.rbAspectRatio16to9.Enabled = bIxcamMove;   // アスペクト比 16:9(初期: [  ])
                }
                // The required marks for time display and standby LED use the same flags as their
                // inputs, so a mark is visible exactly when its input is enabled.
                this.m_Interphone.lblTimeDisplayMark.Visible = bTime;
                this.m_Interphone.cmbTimeDisplay.Enabled = bTime;
                this.m_Interphone.lblNormalTimeStatusLedMark.Visible = bLed;
                this.m_Interphone.rbLedOn.Enabled = bLed;
                this.m_Interphone.rbLedOff.Enabled = bLed;
                this.m_Interphone.rbKeyPadShow.Enabled = bKeyPad;
                this.m_Interphone.rbKeyPadHide.Enabled = bKeyPad;

                // As in the monitor method, each control reaches its helper only after its Enabled
                // value is final, the keypad pair included.
                InvalidIfDisableComboBox(this.m_Interphone.cmbLcd);
                InvalidIfDisableRadioButton(this.m_Interphone.rbIxTerminal);
                InvalidIfDisableRadioButton(this.m_Interphone.rbIpCamera);
                InvalidIfDisableRadioButton(this.m_Interphone.rbAspectRatio4to3);
                InvalidIfDisableRadioButton(this.m_Interphone.rbAspectRatio16to9);
                InvalidIfDisableComboBox(this.m_Interphone.cmbTimeDisplay);
                InvalidIfDisableRadioButton(this.m_Interphone.rbLedOn);
                InvalidIfDisableRadioButton(this.m_Interphone.rbLedOff);
                InvalidIfDisableRadioButton(this.m_Interphone.rbKeyPadShow);
                InvalidIfDisableRadioButton(this.m_Interphone.rbKeyPadHide);
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>カメラ設定のコントロール制御処理</summary>
        private void InputControlCamera()
        {
            try
            {
                // Indoor units fall into the no-camera branch even when HasCamera is true. The
                // camera panel is therefore usable only for camera devices that are not indoor
                // units.
                if (Device.HasCamera(this.m_DeviceTypeName) && !Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // カメラを持つ機種

                    if (Device.IsIxTerminal(this.m_DeviceTypeName))
                    {
                        // IX形室内機

                        this.m_Camera.lblBackLightMark.Visible = true;
                        // IX terminals with a camera get every camera setting, including
                        // brightness, sharpness and hue, each with its required mark.
                        this.m_Camera.rbBackLightOn.Enabled = true;
                        this.m_Camera.rbBackLightOff.Enabled = true;

                        this.m_Camera.lblNightMark.Visible = true;
                        this.m_Camera.rbNightOn.Enabled = true;
                        this.m_Camera.rbNightOff.Enabled = true;

                        this.m_Camera.lblBrightnessMark.Visible = true;
                        this.m_Camera.txtBrightness.Enabled = true;

                        this.m_Camera.lblSharpnessMark.Visible = true;
                        this.m_Camera.txtSharpness.Enabled = true;

                        this.m_Camera.lblHueMark.Visible = true;
                        this.m_Camera.txtHue.Enabled = true;

                        this.m_Camera.lblCallingLedMark.Visible = true;
                        this.m_Camera.rbCallingLedOn.Enabled = true;
                        this.m_Camera.rbCallingLedOff.Enabled = true;

                        this.m_Camera.lblMonitoredLedMark.Visible = true;
                        this.m_Camera.rbMonitoredLedOn.Enabled = true;
                        this.m_Camera.rbMonitoredLedOff.Enabled = true;
                    }
                    else
                    {
                        // IX形室内機以外

                        this.m_Camera.lblBackLightMark.Visible = true;
                        this.m_Camera.rbBackLightOn.Enabled = true;
                        this.m_Camera.rbBackLightOff.Enabled = true;

                        this.m_Camera.lblNightMark.Visible = true;
                        this.m_Camera.rbNightOn.Enabled = true;
                        this.m_Camera.rbNightOff.Enabled = true;

                        // Other camera devices keep back light, night mode and both LEDs, but the
                        // brightness, sharpness and hue boxes and their marks are turned off.
                        this.m_Camera.lblBrightnessMark.Visible = false;
                        this.m_Camera.txtBrightness.Enabled = false;

                        this.m_Camera.lblSharpnessMark.Visible = false;
                        this.m_Camera.txtSharpness.Enabled = false;

                        this.m_Camera.lblHueMark.Visible = false;
                        this.m_Camera.txtHue.Enabled = false;

                        this.m_Camera.lblCallingLedMark.Visible = true;
                        this.m_Camera.rbCallingLedOn.Enabled = true;
                        this.m_Camera.rbCallingLedOff.Enabled = true;

                        this.m_Camera.lblMonitoredLedMark.Visible = true;
                        this.m_Camera.rbMonitoredLedOn.Enabled = true;
                        this.m_Camera.rbMonitoredLedOff.Enabled = true;
                    }
                }
                else
                {
                    // カメラを持たない機種

                    this.m_Camera.lblBackLightMark.Visible = false;
                    // Without a camera every mark on the panel is hidden and every input is
                    // disabled.
                    this.m_Camera.rbBackLightOn.Enabled = false;
                    this.m_Camera.rbBackLightOff.Enabled = false;

                    this.m_Camera.lblNightMark.Visible = false;
                    this.m_Camera.rbNightOn.Enabled = false;
                    this.m_Camera.rbNightOff.Enabled = false;

                    this.m_Camera.lblBrightnessMark.Visible = false;
                    this.m_Camera.txtBrightness.Enabled = false;

                    this.m_Camera.lblSharpnessMark.Visible = false;
                    this.m_Camera.txtSharpness.Enabled = false;

                    this.m_Camera.lblHueMark.Visible = false;
                    this.m_Camera.txtHue.Enabled = false;

                    this.m_Camera.lblCallingLedMark.Visible = false;
                    this.m_Camera.rbCallingLedOn.Enabled = false;
                    this.m_Camera.rbCallingLedOff.Enabled = false;

                    this.m_Camera.lblMonitoredLedMark.Visible = false;
                    this.m_Camera.rbMonitoredLedOn.Enabled = false;
                    this.m_Camera.rbMonitoredLedOff.Enabled = false;
                }

                // Radio buttons go through the radio helper and the three text boxes through the
                // text-box helper. Both run after the branch above, so they see the final Enabled
                // state.
                InvalidIfDisableRadioButton(this.m_Camera.rbBackLightOn);
                InvalidIfDisableRadioButton(this.m_Camera.rbBackLightOff);
                InvalidIfDisableRadioButton(this.m_Camera.rbNightOn);
                InvalidIfDisableRadioButton(this.m_Camera.rbNightOff);
                InvalidIfDisableTextBox(this.m_Camera.txtBrightness);
                InvalidIfDisableTextBox(this.m_Camera.txtSharpness);
                InvalidIfDisableTextBox(this.m_Camera.txtHue);
                InvalidIfDisableRadioButton(this.m_Camera.rbCallingLedOn);
                InvalidIfDisableRadioButton(this.m_Camera.rbCallingLedOff);
                InvalidIfDisableRadioButton(this.m_Camera.rbMonitoredLedOn);
                InvalidIfDisableRadioButton(this.m_Camera.rbMonitoredLedOff);
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>アンロック設定のコントロール制御処理</summary>
        private void InputControlUnlock()
        {
            try
            {
                // Only IX-RS and IX-RST get the unlock group, the key list and the permit choice.
                // Every other type has all four disabled.
                bool bIsRsFlag = "IX-RS" == this.m_DeviceTypeName || "IX-RST" == this.m_DeviceTypeName;
                this.m_Unlock.cmbGroupNumber.Enabled = bIsRsFlag;
                this.m_Unlock.UnlockKeyListGrid.Enabled = bIsRsFlag;
                this.m_Unlock.rbUnlockPermit.Enabled = bIsRsFlag;
                this.m_Unlock.rbUnlockNotPermit.Enabled = bIsRsFlag;
                // Unlike the other panels, the unlock controls are cleared here directly instead
                // of through the InvalidIfDisable helpers, and only when disabled, so an enabled
                // panel keeps its values. The key list is cut to two rows, one more than the
                // monitor and terminal grids keep.
                if (!bIsRsFlag)
                {
                    // アンロック種別を‘空’とする
                    this.m_Unlock.cmbGroupNumber.SelectedIndex = -1;

                    // 無効にした場合は、「アンロック種別,アンロック」列をクリアする
                    this.m_Unlock.UnlockKeyListGrid.Rows.Count = 2;

                    // アンロック許可／禁止
                    this.m_Unlock.rbUnlockPermit.Checked = false;
                    // Unchecking both buttons leaves neither permit nor refuse chosen, rather than
                    // falling back to one of the two.
                    this.m_Unlock.rbUnlockNotPermit.Checked = false;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>監視設定のコントロール制御処理</summary>
        private void InputControlSupervision()
        {
            try
            {
                // Line and failure supervision intervals are offered only to devices for which
                // IsNewIXInterphone is true.
                bool bIsNewIx = Device.IsNewIXInterphone(this.m_DeviceTypeName);

                // 回線監視周期
                this.m_Supervision.cmbLineInterval.Enabled = bIsNewIx;

                // 障害監視周期
                this.m_Supervision.cmbFailureInterval.Enabled = bIsNewIx;

                InvalidIfDisableComboBox(this.m_Supervision.cmbLineInterval);       // 回線監視周期
                InvalidIfDisableComboBox(this.m_Supervision.cmbFailureInterval);    // 障害監視周期

                // DisplaySupervisionDateTime receives each interval combo with its day, hour and
                // minute combos. It runs after the interval combos have passed their helper, so it
                // works from their final state.
                DisplaySupervisionDateTime(this.m_Supervision.cmbLineInterval, this.m_Supervision.cmbLineDay, this.m_Supervision.cmbLineStartHour, this.m_Supervision.cmbLineStartMinute);
                DisplaySupervisionDateTime(this.m_Supervision.cmbFailureInterval, this.m_Supervision.cmbFailureDay, this.m_Supervision.cmbFailureStartHour, this.m_Supervision.cmbFailureStartMinute);

                // For other devices the day, hour and minute selections are cleared after
                // DisplaySupervisionDateTime has run, overriding whatever it selected. This block
                // must stay below those calls.
                if (!bIsNewIx)
                {
                    this.m_Supervision.cmbLineDay.SelectedIndex = -1;
                    this.m_Supervision.cmbLineStartHour.SelectedIndex = -1;
                    this.m_Supervision.cmbLineStartMinute.SelectedIndex = -1;

                    this.m_Supervision.cmbFailureDay.SelectedIndex = -1;
                    this.m_Supervision.cmbFailureStartHour.SelectedIndex = -1;
                    this.m_Supervision.cmbFailureStartMinute.SelectedIndex = -1;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }
        #endregion

        #region 端末設定のサブファンクション

        /// <summary>SW出力時間を表示する</summary>
        private void DisplayShortButtonOutputTime()
        {
            try
            {
                // Milliseconds and seconds each keep their own text in m_ShortButtonOutputTime,
                // indexed by TIMEUNIT_MSEC and TIMEUNIT_SEC. Switching the unit swaps in the value
                // kept for that unit and the matching range label text.
                if (this.m_Button.rbOptRelayOutputTimeUnitMsec.Checked)
                {
                    this.m_Button.lblOptRelayOutputTimeText.Visible = true;
                    this.m_Button.lblOptRelayOutputTimeMark.Visible = true;
                    this.m_Button.txtOptRelayOutputTime.Visible = true;
                    this.m_Button.lblOptRelayOutputTimeRange.Text = SSConstLanguage.LanguageData.DsLblShortOutputTimeRangeMsec;
                    this.m_Button.lblOptRelayOutputTimeRange.Visible = true;
                    this.m_Button.txtOptRelayOutputTime.Text = this.m_ShortButtonOutputTime[TIMEUNIT_MSEC];
                }
                else if (this.m_Button.rbOptRelayOutputTimeUnitSec.Checked)
                {
                    this.m_Button.lblOptRelayOutputTimeText.Visible = true;
                    this.m_Button.lblOptRelayOutputTimeMark.Visible = true;
                    this.m_Button.txtOptRelayOutputTime.Visible = true;
                    this.m_Button.lblOptRelayOutputTimeRange.Text = SSConstLanguage.LanguageData.DsLblShortOutputTimeRangeSec;
                    this.m_Button.lblOptRelayOutputTimeRange.Visible = true;
                    this.m_Button.txtOptRelayOutputTime.Text = this.m_ShortButtonOutputTime[TIMEUNIT_SEC];
                }
                else
                {
                    // With neither unit checked, the input, its label, its mark and its range are
                    // hidden, and the text box keeps whatever text it had.
                    this.m_Button.lblOptRelayOutputTimeText.Visible = false;
                    this.m_Button.lblOptRelayOutputTimeMark.Visible = false;
                    this.m_Button.txtOptRelayOutputTime.Visible = false;
                    this.m_Button.lblOptRelayOutputTimeRange.Visible = false;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>SW秘鍵表示を変更する</summary>
        private void DisplayShortButtonlblOptRelayKey()
        {
            try
            {
                // The key's required mark follows the secure-communication radio button; nothing
                // else is changed here.
                if (this.m_Button.rbOptRelaySecureCommEnable.Checked)
                {
                    this.m_Button.lblOptRelayKeyMark.Visible = true;
                }
                else
                {
                    this.m_Button.lblOptRelayKeyMark.Visible = false;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>SW呼出し送信相手リスト、リレー出力対象室内機リストの表示を行う</summary>
        /// <param name="termNoList">端末番号リスト</param>
        /// <param name="grid">表示先のグリッド</param>
        /// <param name="termMax">最大入力桁数</param>
        private void DisplayShortButtonTermList(List<string> termNoList, BaseGrid grid, int termMax)
        {
            try
            {
                // BeginUpdate suspends redraw while rows are rebuilt. The finally block calls
                // EndUpdate even if a lookup throws, so the grid is not left suspended.
                grid.BeginUpdate();
                // Rows.Count = 1 drops all earlier rows, so the list is rebuilt from scratch on
                // each call.
                grid.Rows.Count = 1;
                // The width of the row number comes from termMax, not from the list length, so
                // every number has the same padded width whatever the list holds.
                int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(termMax);

                int number = 1;
                for (int i = 0; i < termNoList.Count; i++)
                {
                    string idCode = termNoList[i];

                    // Empty IDs and IDs missing from MainDataList.TerminalBaseList are skipped
                    // without using a number, so numbering stays contiguous. For IDs A, empty, B,
                    // with A and B both known, the rows get numbers 1 and 2.
                    if (!string.IsNullOrEmpty(idCode) && MainDataList.TerminalBaseList.ContainsKey(idCode))
                    {
                        TerminalBaseDataList baseDatas = MainDataList.TerminalBaseList[idCode];
                        string deviceName = SSCommon.TBDataListRead(baseDatas, "BI_DEVICE_NAME");
                        // The type column shows the name returned by Device.GetCompatibleTypeName
                        // for the stored BI_DEVICE_TYPE, not the raw stored value.
                        string deviceTypeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(baseDatas, "BI_DEVICE_TYPE"));

                        string showNumber = SSCommon.ZeroFillFormat(number, maximumNumberOfDisplayDigits);

                        grid.Rows.Add();
                        // After Rows.Add the new row is the last one, so Rows.Count - 1 is its
                        // index. Columns 0 to 3 hold the number, the ID, the device name and the
                        // type.
                        int rowIndex = grid.Rows.Count - 1;

                        grid.SetData(rowIndex, 0, showNumber);
                        grid.SetData(rowIndex, 1, idCode);
                        grid.SetData(rowIndex, 2, deviceName);
                        grid.SetData(rowIndex, 3, deviceTypeName);

                        number++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>内部データよりNewIXの効果音名を取得する</summary>
        private string GetSoundNameNewIx(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
        {
            // Returns the display name of a stored sound setting. The result is an empty string
            // when a key is missing, when the stored number is empty, or when no table holds it.
            string strSoundName = string.Empty;

            if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
            {
                return strSoundName;
            }
            try
            {
                string strSelected = SSCommon.TDataListRead(datas, strKeySoundNo);

                // Per the comment below, sound number "12" marks a user-defined sound. The custom
                // number read under strKeySoundCustom selects an entry of datas.UserSounds, and
                // item 1 of that entry is the name.
                if ("12" == strSelected)
                {
                    // ユーザ設定の場合
                    int customNo = SSCommon.TryParseInt32(SSCommon.TDataListRead(datas, strKeySoundCustom));
                    // A custom number missing from UserSounds leaves the result empty instead of
                    // throwing.
                    if (datas.UserSounds.ContainsKey(customNo))
                    {
                        strSoundName = SSCommon.GetArrayItem(datas.UserSounds[customNo], 1);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(strSelected))
                    {
                        // This device-to-table grouping must match SaveSoundDataNewIx, or a name
                        // saved from one table would be looked up in another. IX-EA, IX-EAT,
                        // IX-DVM and IX-FA share one table, IX-SPMIC and IX-SOFT each have their
                        // own, and every other type uses DefaultSoundVer3.
                        if ("IX-EA" == this.m_DeviceTypeName
                            || "IX-EAT" == this.m_DeviceTypeName
                            || "IX-DVM" == this.m_DeviceTypeName
                            || "IX-FA" == this.m_DeviceTypeName)
                        {

                            if (ComboBoxItems.DefaultSoundVer3EA_FA.ContainsKey(strSelected))
                            {
                                strSoundName = ComboBoxItems.DefaultSoundVer3EA_FA[strSelected];
                            }
                        }
                        else if ("IX-SPMIC" == this.m_DeviceTypeName)
                        {
                            if (ComboBoxItems.DefaultSoundVer3SPMIC.ContainsKey(strSelected))
                            {
                                strSoundName = ComboBoxItems.DefaultSoundVer3SPMIC[strSelected];
                            }
                        }
                        else if ("IX-SOFT" == this.m_DeviceTypeName)  // #10113
                        {
                            if (ComboBoxItems.DefaultSoundVer3SOFT.ContainsKey(strSelected))
                            {
                                strSoundName = ComboBoxItems.DefaultSoundVer3SOFT[strSelected];
                            }
                        }
                        else
                        {
                            // 上記機種以外
                            if (ComboBoxItems.DefaultSoundVer3.ContainsKey(strSelected))
                            {
                                strSoundName = ComboBoxItems.DefaultSoundVer3[strSelected];
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The error is reported through SSCommon.MessageError with the class and method
                // names, then rethrown so the caller still receives it.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err);
                throw;
            }
            return strSoundName;
        }

        /// <summary>内部データよりに効果音データを保存する（NewIX）</summary>
        private void SaveSoundDataNewIx(ref TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, BaseComboBox soundCombo)
        {
            // Nothing is written unless m_ReleaseType is "NewIX" and both keys are given.
            // Otherwise datas is left unchanged.
            if ("NewIX" != this.m_ReleaseType)
            {
                return;
            }
            if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
            {
                return;
            }
            try
            {
                // GetSoundIndexFromValue turns the combo's selected text back into the number to
                // store. It receives both the user sounds and the default table that matches the
                // device type.
                string selectedName = SSCommon.TryParseString(soundCombo.SelectedItem);
                string selectIndex = string.Empty;

                if ("IX-EA" == this.m_DeviceTypeName
                    || "IX-EAT" == this.m_DeviceTypeName
                    || "IX-DVM" == this.m_DeviceTypeName
                    || "IX-FA" == this.m_DeviceTypeName)
                {
                    selectIndex = SSCommon.GetSoundIndexFromValue(selectedName, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                }
                else if ("IX-SPMIC" == this.m_DeviceTypeName)
                {
                    selectIndex = SSCommon.GetSoundIndexFromValue(selectedName, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                }
                else if ("IX-SOFT" == this.m_DeviceTypeName)  // #10113
                {
                    selectIndex = SSCommon.GetSoundIndexFromValue(selectedName, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SOFT);
                }
                else
                {
                    // 上記機種以外
                    selectIndex = SSCommon.GetSoundIndexFromValue(selectedName, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                }

                // An empty result writes nothing, so both the sound number and the custom number
                // keep their previous values.
                if (!string.IsNullOrEmpty(selectIndex))
                {
                    SSCommon.TDataListWrite(ref datas, strKeySoundNo, selectIndex);
                    string customNo = string.Empty;
                    // Only number "12" gets a custom number. For any other number customNo stays
                    // empty and is still written below, which clears a custom number left from an
                    // earlier user sound.
                    if ("12" == selectIndex)
                    {
                        // ユーザ設定の場合、CUSTOM番号を保存する
                        int maximumNumberOfDisplaySoundNumber = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
                        // UserSounds is searched for the first entry whose name equals the
                        // selected text. Its key is padded to the width derived from the
                        // SI_USR_SOUND_SET_NO input limit, and if no name matches, the custom
                        // number is written empty.
                        foreach (int number in datas.UserSounds.Keys)
                        {
                            if (SSCommon.GetArrayItem(datas.UserSounds[number], 1) == selectedName)
                            {
                                customNo = SSCommon.ZeroFillFormat(number, maximumNumberOfDisplaySoundNumber);
                                break;
                            }
                        }
                    }
                    SSCommon.TDataListWrite(ref datas, strKeySoundCustom, customNo);
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err);
                throw;
            }
        }

        /// <summary>内部データへ音量データを保存する</summary>
        private void SaveVolumeData(ref TerminalDataList datas, BaseComboBox volCombo)
        {
            try
            {
                // The combo's own KeyName is the data key, and the selected item is stored as a
                // string. SetVolumeComboBoxData reads the same key back, so both calls must be
                // given the same combo.
                SSCommon.TDataListWrite(ref datas, volCombo.KeyName, SSCommon.TryParseString(volCombo.SelectedItem));
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>「発信」最大通話時間を表示する</summary>
        private void DisplayPhoneMaxCallTime()
        {
            try
            {
                string maxTime = SSCommon.TryParseString(this.m_Phone.cmbMaxTime.SelectedItem);
                // The selected display text is mapped back to its key in
                // ComboBoxItems.MaxCallTime. Key "0" is the entry that shows the free-entry text
                // box and switches the mark to the required-and-copyable text.
                string maxTimeKey = SSCommon.GetDicsStringKey(ComboBoxItems.MaxCallTime, maxTime);

                if ("0" == maxTimeKey)
                {
                    this.m_Phone.txtMaxTime.Visible = true;
                    this.m_Phone.lblMaxTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                }
                else
                {
                    // Any other key hides the text box and shows the copyable-only mark. The text
                    // box keeps its content while hidden.
                    this.m_Phone.txtMaxTime.Visible = false;
                    this.m_Phone.lblMaxTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>内部データよりVOL設定の対応する値を表示する</summary>
        private void SetVolumeComboBoxData(TerminalDataList datas, BaseComboBox combobox)
        {
            try
            {
                string strValue = SSCommon.TDataListRead(datas, combobox.KeyName);
                if (!string.IsNullOrEmpty(strValue))
                {
                    // The stored string is parsed to Int32 and assigned as the selected item, so a
                    // match needs an equal Int32 among the combo's items. An empty stored value
                    // clears the selection instead.
                    combobox.SelectedItem = SSCommon.TryParseInt32(strValue);
                }
                else
                {
                    combobox.SelectedIndex = -1;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>スキャンモニタリング設定の最大モニター時間入力を制御する</summary>
        private void DisplayMonitorMaxTime()
        {
            try
            {
                // Unlike DisplayPhoneMaxCallTime, this reads SelectedValue directly, so the "0"
                // test applies to the combo's selected value rather than to a key looked up from
                // its display text.
                string maxMonitorTimeValue = SSCommon.TryParseString(this.m_Monitor.cmbMaxMonitorTime.SelectedValue);

                if ("0" == maxMonitorTimeValue)
                {
                    this.m_Monitor.txtMaxMonitorTime.Visible = true;
                    this.m_Monitor.lblMaxMonitorTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                }
                else
                {
                    this.m_Monitor.txtMaxMonitorTime.Visible = false;
                    this.m_Monitor.lblMaxMonitorTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                }
            }
            catch
            {
                throw;  // 呼出し元へスロー
            }
        }

        /// <summary>内部データよりスキャンモニタリング設定の対応する値を表示する</summary>
        private void SetScanMonitoringData(TerminalDataList datas)
        {
            BaseGrid grid = this.m_Monitor.ScanMonitoringListGrid;
            try
            {
                grid.BeginUpdate();

                // The row count is saved so the code below can tell whether cutting to one row
                // removed anything.
                int orignalGridRowCount = this.m_Monitor.ScanMonitoringListGrid.Rows.Count;

                this.m_Monitor.ScanMonitoringListGrid.Rows.Count = 1;

                // GC.Collect runs only when the cut actually removed rows, which after an earlier
                // load can be as many as 1000.
                if (orignalGridRowCount != this.m_Monitor.ScanMonitoringListGrid.Rows.Count)
                {
                    System.GC.Collect();
                }

                // 第2世代以外
                if (!Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // For devices where IsNewIXInterphone is false the grid is left with row 0
                    // only. The return still passes through finally, so EndUpdate runs.
                    return;
                }

                // The grid always gets 1000 data rows plus row 0, whatever the number of entries.
                // Rows are numbered 1 to 1000, padded to the width for 1000, and each row gets
                // terminal and camera select buttons.
                int intMaxRow = 1000;
                int intGridRowCount = 1 + intMaxRow;
                this.m_Monitor.ScanMonitoringListGrid.Rows.Count = intGridRowCount;
                int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(intMaxRow);

                // グリッド初期化
                int lgNum = 1;
                for (int i = 1; i < intGridRowCount; i++)
                {
                    this.m_Monitor.ScanMonitoringListGrid.SetData(i, 0, SSCommon.ZeroFillFormat(lgNum, maximumNumberOfDisplayDigits));
                    lgNum++;

                    this.m_Monitor.ScanMonitoringListGrid.AddTerSelBtn(i, "MON_TSEL");
                    this.m_Monitor.ScanMonitoringListGrid.AddCamSelBtn(i, "MON_CSEL");
                }

                // 内部データ読み込み
                int num = datas.ScanMonitoring.Count;
                Dictionary<string, string> scanMonitoringType = ComboBoxItems.ScanMonitoringType;

                int nCntr;
                nCntr = 1;
                // nCntr counts grid rows separately from i, so skipped entries leave no gap. For
                // entries typed "1", "9" and "2", the first fills row 1 column 2, the second is
                // skipped, and the third fills row 2 column 4.
                for (int i = 0; i < num; i++)
                {
                    // Each entry is split by SSCommon.SubStringData. Field 0 is the type and field
                    // 1 the number, which goes to the SSIB or SW column depending on the type.
                    List<string> readDatas = SSCommon.SubStringData(SSCommon.GetArrayItem(datas.ScanMonitoring, i));

                    string strSSIBSSW = SSCommon.GetArrayItem(readDatas, 0);
                    string strSSIB = SSCommon.GetArrayItem(readDatas, 1);

                    string strCoSSIBNo = string.Empty;
                    string strCoSSIBSW = string.Empty;

                    switch (strSSIBSSW)
                    {
                        case "1":
                            strCoSSIBNo = strSSIB;
                            break;

                        case "2":
                            strCoSSIBSW = strSSIB;
                            break;

                        // continue inside the switch moves to the next entry of the for loop, so
                        // the row counter is not advanced.
                        default:
                            // SSIB/SWではない
                            continue;
                    }

                    // スキャンモニタリング設定のデータ反映
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 1, SSCommon.GetDicsValue(scanMonitoringType, strSSIBSSW));      // SSIB/SW
                    // Column 1 shows the type's display text from ScanMonitoringType. Per the
                    // comment below, the user data of columns 1, 2 and 4 keeps the raw values as
                    // the previous state. Column 3 is not written.
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 2, strCoSSIBNo);                                                      // SSIB
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 4, strCoSSIBSW);                                                       // SW
                    // 履歴管理用の入力データ（セットデータをひとつ前の状態として保存する）
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 1, strSSIBSSW);                                            // SSIB/SW
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 2, strCoSSIBNo);                                                   // SSIB
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 4, strCoSSIBSW);                                                   // SW
                    this.m_Monitor.ScanMonitoringListGrid.SetCellStyle(nCntr, 1, "StyleEditable");

                    // The back color is chosen from the type code; the unused rows below pass an
                    // empty type.
                    this.SetScanMonitorGridBackColor(nCntr, strSSIBSSW);

                    nCntr++;    // 行番号進める
                }

                // Rows from the end of the entries through row 1000 get the same empty data, empty
                // user data, editable style and empty-type color.
                for (; nCntr < this.m_Monitor.ScanMonitoringListGrid.Rows.Count; nCntr++)
                {
                    // 上記以外の行
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 1, string.Empty);       // SSIB/SW
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 2, string.Empty);              // SSIB
                    this.m_Monitor.ScanMonitoringListGrid.SetData(nCntr, 4, string.Empty);              // SW
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 1, string.Empty);  // SSIB/SW
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 2, string.Empty);         // SSIB
                    this.m_Monitor.ScanMonitoringListGrid.SetUserData(nCntr, 4, string.Empty);         // SW
                    this.m_Monitor.ScanMonitoringListGrid.SetCellStyle(nCntr, 1, "StyleEditable");

                    this.SetScanMonitorGridBackColor(nCntr, string.Empty);
                }

                // Setting Row and Col to -1 leaves no cell selected after loading.
                this.m_Monitor.ScanMonitoringListGrid.Row = -1;
                this.m_Monitor.ScanMonitoringListGrid.Col = -1;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }
        #endregion
    }
}
