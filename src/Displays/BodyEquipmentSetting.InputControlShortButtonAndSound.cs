/*
 * Sets the Enabled, Visible, Checked and selection state of input controls on four panels held in
 * fields of this partial class: shortcut buttons (m_Button), privacy (m_Privacy), sound (m_Sound)
 * and phone (m_Phone). The shortcut-button methods each read one option radio button, enable only
 * the inputs that belong to that option, and, if asked, clear them once the option is off. The
 * privacy method decides from the device kind and the CA_AUTO_ANSWER value in a TerminalDataList.
 * The sound and phone methods decide from the device-kind string in m_DeviceTypeName, so that
 * field must be set before they are called. InputControlSound runs the volume step and then the
 * ringing-tone step, and InputControlPhone calls DisplayPhoneMaxCallTime only after its own
 * enabling and hiding are done.
 */
using System;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 「本体設備設定」ボディー部を操作する機能を実装したクラス
    /// </summary>
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region ショートカットボタン系メソッド

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (グループ呼出をチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonGroupPaging(bool bClearData)
        {
            // Enables the group-paging inputs only while the group-paging radio button is checked.
            // With bClearData false, values stay in the disabled controls and show again when the
            // option is rechecked. Example: unchecked with bClearData true gives an empty group
            // number and a priority combo with no selection.
            bool enabled;

            // The catch only rethrows with a bare throw, which keeps the original stack trace, so
            // an exception from any control property reaches the caller as if there were no try
            // block; every method below uses the same pattern.
            try
            {
                // The radio button's current Checked value drives both the enabling and the
                // clearing, so this must run after the radio state has changed; called before, it
                // would act on the old choice.
                enabled = m_Button.rbGroupPaging.Checked;

                // 入力コントロールの制御
                m_Button.txtGroupPagingGrpNo.Enabled = enabled;
                // The selection button follows the same flag as the group-number box, so a group
                // cannot be picked through the button while the option is off.
                m_Button.btnGroupPagingSelection.Enabled = enabled;
                m_Button.cmbGroupPagingPriority.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    // Clearing needs two conditions: the option is off and the caller asked for
                    // it. While the option is checked, bClearData has no effect at all.
                    if (bClearData == true)
                    {
                        m_Button.txtGroupPagingGrpNo.Text = string.Empty;
                        // SelectedIndex -1 leaves the combo with no item selected rather than on
                        // its first item, so "not set" stays distinct from the first real choice.
                        m_Button.cmbGroupPagingPriority.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (全館呼出をチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonAllPaging(bool bClearData)
        {
            // Same pattern as group paging, but this option has only a priority combo, so that one
            // control is the only one enabled and cleared.
            bool enabled;

            try
            {
                enabled = m_Button.rbAllPaging.Checked;

                // 入力コントロールの制御
                m_Button.cmbAllPagingPriority.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        m_Button.cmbAllPagingPriority.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (メッセージグループ呼出をチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonMessagePaging(bool bClearData)
        {
            // Five controls belong to message-group paging, and all five follow the radio button.
            // The four that hold a value (group number, file name, priority, ringing count) are
            // cleared together, so no partial setting is left behind; the selection button holds
            // nothing to clear.
            bool enabled;

            try
            {
                enabled = m_Button.rbMessagePaging.Checked;

                // 入力コントロールの制御
                m_Button.txtMesPagingGrpNo.Enabled = enabled;
                m_Button.btnMesPagingSelection.Enabled = enabled;
                m_Button.cmbMesPagingFileName.Enabled = enabled;
                m_Button.cmbMesPagingPriority.Enabled = enabled;
                m_Button.cmbMesPagingRingingCount.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        m_Button.txtMesPagingGrpNo.Text = string.Empty;
                        m_Button.cmbMesPagingFileName.SelectedIndex = -1;
                        m_Button.cmbMesPagingPriority.SelectedIndex = -1;
                        m_Button.cmbMesPagingRingingCount.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (全館メッセージ呼出をチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonAllMessagePaging(bool bClearData)
        {
            // All-building message paging has three combos and no group number. Each is enabled
            // with the option and set to no selection when cleared.
            bool enabled;

            try
            {
                enabled = m_Button.rbAllMessagePaging.Checked;

                // 入力コントロールの制御
                m_Button.cmbAllMesPagingFileName.Enabled = enabled;
                m_Button.cmbAllMesPagingPriority.Enabled = enabled;
                m_Button.cmbAllMesPagingRingingCount.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        m_Button.cmbAllMesPagingFileName.SelectedIndex = -1;
                        m_Button.cmbAllMesPagingPriority.SelectedIndex = -1;
                        m_Button.cmbAllMesPagingRingingCount.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (モニタリングをチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonMonitoring(bool bClearData)
        {
            // Monitoring has a terminal-number box and a selection button. Only the text box holds
            // a value, so it is the only control emptied on clearing.
            bool enabled;

            try
            {
                enabled = m_Button.rbMonitoring.Checked;

                // 入力コントロールの制御
                m_Button.txtMonitoringTermNumber.Enabled = enabled;
                m_Button.btnMonitoringSelection.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        m_Button.txtMonitoringTermNumber.Text = string.Empty;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (監視カメラ映像をチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonNwCameraMonitoring(bool bClearData)
        {
            // Same shape as monitoring, for the camera field: the text box and its selection
            // button follow the radio button, and only the text is cleared.
            bool enabled;

            try
            {
                enabled = m_Button.rbNwCameraMonitoring.Checked;

                // 入力コントロールの制御
                m_Button.txtNwCamera.Enabled = enabled;
                m_Button.btnNwCameraSelection.Enabled = enabled;

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        m_Button.txtNwCamera.Text = string.Empty;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカットボタンの入力コントロールを制御する
        /// (オプションリレーをチェックしたときに入力コントロールを制御する)
        /// </summary>
        /// <param name="bClearData">linp情報クリアフラグ</param>
        private void InputControlShortButtonOptionRelay(bool bClearData)
        {
            // Option relay is the longest case. Besides Enabled, it decides Visible for the
            // output-time labels, the output-time text box and the key mark label from the radio
            // buttons inside the relay group. On clearing it also resets the grid and both inner
            // radio groups.
            bool enabled;

            try
            {
                enabled = m_Button.rbOptionRelay.Checked;

                // 入力コントロールの制御
                m_Button.TermListGrid.Enabled = enabled;
                m_Button.btnOptRelayTermSelection.Enabled = enabled;
                // All three output-time radio buttons are enabled or disabled together, so one of
                // them can be chosen as soon as the relay option is checked.
                m_Button.rbOptRelayOutputTimeZero.Enabled = enabled;
                m_Button.rbOptRelayOutputTimeUnitMsec.Enabled = enabled;
                m_Button.rbOptRelayOutputTimeUnitSec.Enabled = enabled;
                m_Button.txtOptRelayOutputTime.Enabled = enabled;
                m_Button.rbOptRelaySecureCommEnable.Enabled = enabled;
                m_Button.rbOptRelaySecureCommDisable.Enabled = enabled;
                // While the relay option is checked, the key box is enabled whichever
                // secure-communication button is chosen; only the key mark label below follows
                // that choice.
                m_Button.txtOptRelayKey.Enabled = enabled;
                // Visibility is decided apart from Enabled. A control can be enabled yet hidden,
                // for example the output-time box when no unit button is checked.
                if (m_Button.rbOptionRelay.Checked == true)
                {
                    // リレー動作しきい値が有効の場合
                    if (m_Button.rbOptRelayOutputTimeUnitMsec.Checked == true || m_Button.rbOptRelayOutputTimeUnitSec.Checked == true)
                    {
                        // Example: relay checked and the sec unit checked shows the three labels
                        // and the box. With only the Zero button checked, or no unit at all, the
                        // branch below hides all four.
                        m_Button.lblOptRelayOutputTimeText.Visible = true;
                        m_Button.lblOptRelayOutputTimeMark.Visible = true;
                        m_Button.lblOptRelayOutputTimeRange.Visible = true;
                        m_Button.txtOptRelayOutputTime.Visible = true;
                    }
                    else
                    {
                        m_Button.lblOptRelayOutputTimeText.Visible = false;
                        m_Button.lblOptRelayOutputTimeMark.Visible = false;
                        m_Button.lblOptRelayOutputTimeRange.Visible = false;
                        m_Button.txtOptRelayOutputTime.Visible = false;
                    }

                    // キーが有効の場合
                    if (m_Button.rbOptRelaySecureCommEnable.Checked == true)
                    {
                        // The key mark shows only when the enable button is checked; with the
                        // disable button checked, or neither, it is hidden.
                        m_Button.lblOptRelayKeyMark.Visible = true;
                    }
                    else
                    {
                        m_Button.lblOptRelayKeyMark.Visible = false;
                    }
                }
                else
                {
                    // With the relay option off, the four output-time controls and the key mark
                    // are hidden and the key box is disabled, whatever the inner radio buttons
                    // hold. This runs even when bClearData is false, so any values in the hidden
                    // controls are kept.
                    m_Button.lblOptRelayOutputTimeText.Visible = false;
                    m_Button.lblOptRelayOutputTimeMark.Visible = false;
                    m_Button.lblOptRelayOutputTimeRange.Visible = false;
                    m_Button.txtOptRelayOutputTime.Visible = false;
                    m_Button.txtOptRelayKey.Enabled = false;
                    m_Button.lblOptRelayKeyMark.Visible = false;
                }

                // linp情報クリア
                if (enabled == false)
                {
                    if (bClearData == true)
                    {
                        // Setting Rows.Count to 1 cuts the grid back to a single row, dropping
                        // every row after the first.
                        m_Button.TermListGrid.Rows.Count = 1;

                        // Unchecking all three unit buttons gives the "none selected" state, which
                        // matches the hidden output-time controls set just below. The text is
                        // emptied too, so an old number does not show again when the option is
                        // rechecked.
                        m_Button.rbOptRelayOutputTimeZero.Checked = false;
                        m_Button.rbOptRelayOutputTimeUnitMsec.Checked = false;
                        m_Button.rbOptRelayOutputTimeUnitSec.Checked = false;
                        m_Button.lblOptRelayOutputTimeText.Visible = false;
                        m_Button.lblOptRelayOutputTimeMark.Visible = false;
                        m_Button.lblOptRelayOutputTimeRange.Visible = false;
                        m_Button.txtOptRelayOutputTime.Visible = false;
                        m_Button.txtOptRelayOutputTime.Text = string.Empty;

                        // Both secure-communication buttons are unchecked, the key is emptied, the
                        // key box is disabled and its mark hidden, leaving the key section blank.
                        m_Button.rbOptRelaySecureCommEnable.Checked = false;
                        m_Button.rbOptRelaySecureCommDisable.Checked = false;
                        m_Button.txtOptRelayKey.Text = string.Empty;
                        m_Button.txtOptRelayKey.Enabled = false;
                        m_Button.lblOptRelayKeyMark.Visible = false;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region プライバシー系メソッド

        /// <summary>
        /// プライバシーの入力コントロールを制御する
        /// </summary>
        /// <param name="datas">TerminalDataList情報</param>
        private void InputControlPrivacy(TerminalDataList datas)
        {
            // Two inputs decide the result: whether Device.IsInterphone counts the current kind as
            // an interphone, and the CA_AUTO_ANSWER value read from datas. Example: an interphone
            // with "1" shows the mark and notes and enables On/Off. An interphone with any other
            // value still shows both labels, but On/Off are disabled with their checks left as
            // they were.
            try
            {
                // インターホン
                if (Device.IsInterphone(m_DeviceTypeName) == true)
                {
                    // The comparison below is string equality, so a null or empty result is simply
                    // treated as not "1".
                    string curData = SSCommon.TDataListRead(datas, "CA_AUTO_ANSWER");
                    m_Privacy.lblPrivacySettingMark.Visible = true;
                    if ("1" == curData)
                    {
                        m_Privacy.rbPrivacySettingOn.Enabled = true;
                        m_Privacy.rbPrivacySettingOff.Enabled = true;
                    }
                    else
                    {
                        m_Privacy.rbPrivacySettingOn.Enabled = false;
                        m_Privacy.rbPrivacySettingOff.Enabled = false;
                    }
                    m_Privacy.lblPrivacySettingNotes.Visible = true;
                }
                else
                {
                    // For a kind that is not an interphone, both buttons are disabled and also
                    // unchecked, so no privacy choice is left. The interphone branch never changes
                    // Checked.
                    m_Privacy.lblPrivacySettingMark.Visible = false;
                    m_Privacy.rbPrivacySettingOn.Enabled = false;
                    m_Privacy.rbPrivacySettingOff.Enabled = false;
                    m_Privacy.rbPrivacySettingOn.Checked = false;
                    m_Privacy.rbPrivacySettingOff.Checked = false;
                    m_Privacy.lblPrivacySettingNotes.Visible = false;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region 音系メソッド

        /// <summary>
        /// 音の入力コントロールを制御する
        /// </summary>
        private void InputControlSound()
        {
            // The volume step and the ringing-tone step touch separate sets of controls, so
            // neither undoes the other. Both read m_DeviceTypeName, which must already hold the
            // current kind.
            try
            {
                // 音量系
                InputControlSoundVolume();

                // 呼出音系
                InputControlSoundRingingTone();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 音の「音量」系の入力コントロールを制御する
        /// </summary>
        private void InputControlSoundVolume()
        {
            try
            {
                // Every branch writes all fifteen volume controls, so switching kinds leaves
                // nothing enabled from the earlier kind. A kind not listed falls to default and
                // gets all fifteen disabled. Example: G_IX_KIND_RS enables the handset and
                // hands-free pairs, external output, IP terminal ratio and call, seven of fifteen.
                switch (m_DeviceTypeName)
                {
                    // The only kinds that enable the pin-jack pair, and with G_IX_KIND_MV the only
                    // ones that enable the operation-tone radio buttons.
                    case Const.G_IX_KIND_MV7:
                    case Const.G_IX_KIND_MV7T:
                        m_Sound.cmbHandSetTrans.Enabled = true;
                        m_Sound.cmbHandSetRecieve.Enabled = true;
                        m_Sound.cmbHandsFreeTrans.Enabled = true;
                        m_Sound.cmbHandsFreeRecieve.Enabled = true;
                        m_Sound.cmbPinJackTrans.Enabled = true;
                        m_Sound.cmbPinJackReceive.Enabled = true;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = true;
                        m_Sound.rbOperationToneOff.Enabled = true;
                        break;

                    // Of the handset, hands-free and pin-jack controls, only hands-free receive is
                    // enabled here; IP terminal ratio and call are also enabled.
                    case Const.G_IX_KIND_SOFT:
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = true;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    // This group differs from the next only in cmbCallPaging, which is enabled for
                    // no other case in this switch.
                    case Const.G_IX_KIND_DV:
                    case Const.G_IX_KIND_DVT:
                    case Const.G_IX_KIND_SS:
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = false;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = true;
                        m_Sound.cmbReceive.Enabled = true;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = true;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    case Const.G_IX_KIND_EA:
                    case Const.G_IX_KIND_EAT:
                    case Const.G_IX_KIND_DVM:
                    case Const.G_IX_KIND_FA:
                    case Const.G_IX_KIND_SS_2G:
                    case Const.G_IX_KIND_SS_2GT:
                    case Const.G_IX_KIND_DA:
                    case Const.G_IX_KIND_DB:
                    case Const.G_IX_KIND_DBT:
                    case Const.G_IX_KIND_BA:
                    case Const.G_IX_KIND_BB:
                    case Const.G_IX_KIND_BBT:
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = false;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = true;
                        m_Sound.cmbReceive.Enabled = true;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    case Const.G_IX_KIND_RS:
                    case Const.G_IX_KIND_RST:
                        m_Sound.cmbHandSetTrans.Enabled = true;
                        m_Sound.cmbHandSetRecieve.Enabled = true;
                        m_Sound.cmbHandsFreeTrans.Enabled = true;
                        m_Sound.cmbHandsFreeRecieve.Enabled = true;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = true;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    // The only kind that enables external input; it and the RS kinds are the only
                    // ones that enable external output.
                    case Const.G_IX_KIND_SPMIC:
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = false;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = true;
                        m_Sound.cmbReceive.Enabled = true;
                        m_Sound.cmbExternalInput.Enabled = true;
                        m_Sound.cmbExternalOutput.Enabled = true;
                        m_Sound.cmbIpTerminalRatio.Enabled = true;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    // Apart from G_IXW_KIND_MA and default, the only case that disables the IP
                    // terminal ratio combo; it enables the handset and hands-free pairs, call and
                    // the operation tone.
                    case Const.G_IX_KIND_MV:
                        m_Sound.cmbHandSetTrans.Enabled = true;
                        m_Sound.cmbHandSetRecieve.Enabled = true;
                        m_Sound.cmbHandsFreeTrans.Enabled = true;
                        m_Sound.cmbHandsFreeRecieve.Enabled = true;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = false;
                        m_Sound.cmbCall.Enabled = true;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = true;
                        m_Sound.rbOperationToneOff.Enabled = true;
                        break;
                    // This case disables all fifteen controls, giving the same result as default.
                    case Const.G_IXW_KIND_MA:
                        // 初期化時は、全ての項目を無効化とする。
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = false;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = false;
                        m_Sound.cmbCall.Enabled = false;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;

                    default:
                        // 初期化から「その他」以外は、各コントロールを全て無効化とし
                        // 個別に有効化する必要がある
                        m_Sound.cmbHandSetTrans.Enabled = false;
                        m_Sound.cmbHandSetRecieve.Enabled = false;
                        m_Sound.cmbHandsFreeTrans.Enabled = false;
                        m_Sound.cmbHandsFreeRecieve.Enabled = false;
                        m_Sound.cmbPinJackTrans.Enabled = false;
                        m_Sound.cmbPinJackReceive.Enabled = false;
                        m_Sound.cmbTrans.Enabled = false;
                        m_Sound.cmbReceive.Enabled = false;
                        m_Sound.cmbExternalInput.Enabled = false;
                        m_Sound.cmbExternalOutput.Enabled = false;
                        m_Sound.cmbIpTerminalRatio.Enabled = false;
                        m_Sound.cmbCall.Enabled = false;
                        m_Sound.cmbCallPaging.Enabled = false;
                        m_Sound.rbOperationToneOn.Enabled = false;
                        m_Sound.rbOperationToneOff.Enabled = false;
                        break;
                }

                // 対象端末は「音量系」の初期値として先頭の値を表示し入力コントロールをグレー化する
                if (m_DeviceTypeName != Const.G_IX_KIND_SOFT)
                {
                    InvalidIfDisableComboBox(m_Sound.cmbHandsFreeTrans);
                }
                InvalidIfDisableComboBox(m_Sound.cmbHandSetTrans);
                InvalidIfDisableComboBox(m_Sound.cmbHandSetRecieve);
                InvalidIfDisableComboBox(m_Sound.cmbHandsFreeRecieve);
                InvalidIfDisableComboBox(m_Sound.cmbPinJackTrans);
                InvalidIfDisableComboBox(m_Sound.cmbPinJackReceive);
                InvalidIfDisableComboBox(m_Sound.cmbTrans);
                InvalidIfDisableComboBox(m_Sound.cmbReceive);
                InvalidIfDisableComboBox(m_Sound.cmbExternalInput);
                InvalidIfDisableComboBox(m_Sound.cmbExternalOutput);
                InvalidIfDisableComboBox(m_Sound.cmbIpTerminalRatio);
                InvalidIfDisableComboBox(m_Sound.cmbCall);
                InvalidIfDisableComboBox(m_Sound.cmbCallPaging);
                InvalidIfDisableRadioButton(m_Sound.rbOperationToneOn);
                InvalidIfDisableRadioButton(m_Sound.rbOperationToneOff);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 音の「呼出音」系の入力コントロールを制御する
        /// </summary>
        private void InputControlSoundRingingTone()
        {
            try
            {
                // Same whole-set pattern with thirteen controls. G_IXW_KIND_MA has no case here
                // and takes default, unlike in the volume switch. Example: the DA/DB/BA/BB kinds
                // enable only the ring-tone output spec.
                switch (m_DeviceTypeName)
                {
                    // The only kinds that enable the mic and headset radio buttons and the audio
                    // output spec. Error tone, transmit sound input spec and ring-tone output spec
                    // stay off.
                    case Const.G_IX_KIND_MV7:
                    case Const.G_IX_KIND_MV7T:
                        m_Sound.cmbTimeOutTone.Enabled = true;
                        m_Sound.cmbEndNoticeTone.Enabled = true;
                        m_Sound.cmbReceiveNoticeTone.Enabled = true;
                        m_Sound.cmbPagingNoticeTone.Enabled = true;
                        m_Sound.cmbAutoReceiveTone.Enabled = true;
                        m_Sound.cmbReserveTone.Enabled = true;
                        m_Sound.cmbKeyReceptionTone1.Enabled = true;
                        m_Sound.cmbErrorTone.Enabled = false;
                        m_Sound.rbMic.Enabled = true;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = true;
                        m_Sound.cmbAudioOutputSpec.Enabled = true;
                        m_Sound.cmbRingToneOutputSpec.Enabled = false;
                        break;

                    // The six tone combos from time-out through reserve are enabled. Key
                    // reception, error tone and the mic, headset and output-spec controls are
                    // disabled.
                    case Const.G_IX_KIND_SOFT:
                        m_Sound.cmbTimeOutTone.Enabled = true;
                        m_Sound.cmbEndNoticeTone.Enabled = true;
                        m_Sound.cmbReceiveNoticeTone.Enabled = true;
                        m_Sound.cmbPagingNoticeTone.Enabled = true;
                        m_Sound.cmbAutoReceiveTone.Enabled = true;
                        m_Sound.cmbReserveTone.Enabled = true;
                        m_Sound.cmbKeyReceptionTone1.Enabled = false;
                        m_Sound.cmbErrorTone.Enabled = false;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = false;
                        break;

                    // Time-out, end notice, auto receive, key reception and error tones are
                    // enabled, together with the ring-tone output spec. Receive notice, paging
                    // notice and reserve tones are off.
                    case Const.G_IX_KIND_DV:
                    case Const.G_IX_KIND_DVT:
                    case Const.G_IX_KIND_SS:
                    case Const.G_IX_KIND_RS:
                    case Const.G_IX_KIND_RST:
                    case Const.G_IX_KIND_EA:
                    case Const.G_IX_KIND_EAT:
                    case Const.G_IX_KIND_FA:
                        m_Sound.cmbTimeOutTone.Enabled = true;
                        m_Sound.cmbEndNoticeTone.Enabled = true;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = false;
                        m_Sound.cmbAutoReceiveTone.Enabled = true;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = true;
                        m_Sound.cmbErrorTone.Enabled = true;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = true;
                        break;

                    // The only kind that enables the transmit sound input spec. Key reception tone
                    // is off here, unlike in the group above.
                    case Const.G_IX_KIND_SPMIC:
                        m_Sound.cmbTimeOutTone.Enabled = true;
                        m_Sound.cmbEndNoticeTone.Enabled = true;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = false;
                        m_Sound.cmbAutoReceiveTone.Enabled = true;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = false;
                        m_Sound.cmbErrorTone.Enabled = true;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = true;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = true;
                        break;

                    // Matches the group at the DV kinds in every control except the ring-tone
                    // output spec, which is disabled here.
                    case Const.G_IX_KIND_DVM:
                    case Const.G_IX_KIND_SS_2G:
                    case Const.G_IX_KIND_SS_2GT:
                        m_Sound.cmbTimeOutTone.Enabled = true;
                        m_Sound.cmbEndNoticeTone.Enabled = true;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = false;
                        m_Sound.cmbAutoReceiveTone.Enabled = true;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = true;
                        m_Sound.cmbErrorTone.Enabled = true;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = false;
                        break;

                    case Const.G_IX_KIND_DA:
                    case Const.G_IX_KIND_DB:
                    case Const.G_IX_KIND_DBT:
                    case Const.G_IX_KIND_BA:
                    case Const.G_IX_KIND_BB:
                    case Const.G_IX_KIND_BBT:
                        m_Sound.cmbTimeOutTone.Enabled = false;
                        m_Sound.cmbEndNoticeTone.Enabled = false;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = false;
                        m_Sound.cmbAutoReceiveTone.Enabled = false;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = false;
                        m_Sound.cmbErrorTone.Enabled = false;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = true;
                        break;

                    // Only the paging notice tone is enabled, so after the label step below only
                    // its mark label shows.
                    case Const.G_IX_KIND_MV:
                        m_Sound.cmbTimeOutTone.Enabled = false;
                        m_Sound.cmbEndNoticeTone.Enabled = false;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = true;
                        m_Sound.cmbAutoReceiveTone.Enabled = false;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = false;
                        m_Sound.cmbErrorTone.Enabled = false;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = false;
                        break;

                    default:
                        m_Sound.lblTimeOutToneMark.Visible = false;
                        m_Sound.cmbTimeOutTone.Enabled = false;
                        m_Sound.cmbEndNoticeTone.Enabled = false;
                        m_Sound.cmbReceiveNoticeTone.Enabled = false;
                        m_Sound.cmbPagingNoticeTone.Enabled = false;
                        m_Sound.cmbAutoReceiveTone.Enabled = false;
                        m_Sound.cmbReserveTone.Enabled = false;
                        m_Sound.cmbKeyReceptionTone1.Enabled = false;
                        m_Sound.cmbErrorTone.Enabled = false;
                        m_Sound.rbMic.Enabled = false;
                        m_Sound.cmbTransSoundInputSpec.Enabled = false;
                        m_Sound.rbHeadSet.Enabled = false;
                        m_Sound.cmbAudioOutputSpec.Enabled = false;
                        m_Sound.cmbRingToneOutputSpec.Enabled = false;
                        break;
                }

                // 解説用赤字テキストの制御
                m_Sound.lblTimeOutToneMark.Visible = m_Sound.cmbTimeOutTone.Enabled;
                m_Sound.lblEndNoticeToneMark.Visible = m_Sound.cmbEndNoticeTone.Enabled;
                m_Sound.lblReceiveNoticeToneMark.Visible = m_Sound.cmbReceiveNoticeTone.Enabled;
                m_Sound.lblPagingNoticeToneMark.Visible = m_Sound.cmbPagingNoticeTone.Enabled;
                m_Sound.lblAutoReceiveToneMark.Visible = m_Sound.cmbAutoReceiveTone.Enabled;
                m_Sound.lblReserveToneMark.Visible = m_Sound.cmbReserveTone.Enabled;
                m_Sound.lblKeyReceptionTone1Mark.Visible = m_Sound.cmbKeyReceptionTone1.Enabled;
                m_Sound.lblErrorToneMark.Visible = m_Sound.cmbErrorTone.Enabled;

                // 対象端末は「呼出音系」の初期値として先頭の値を表示し入力コントロールをグレー化する
                InvalidIfDisableComboBox(m_Sound.cmbTimeOutTone);
                InvalidIfDisableComboBox(m_Sound.cmbEndNoticeTone);
                InvalidIfDisableComboBox(m_Sound.cmbReceiveNoticeTone);
                InvalidIfDisableComboBox(m_Sound.cmbPagingNoticeTone);
                InvalidIfDisableComboBox(m_Sound.cmbAutoReceiveTone);
                InvalidIfDisableComboBox(m_Sound.cmbReserveTone);
                InvalidIfDisableComboBox(m_Sound.cmbKeyReceptionTone1);
                InvalidIfDisableComboBox(m_Sound.cmbErrorTone);
                InvalidIfDisableComboBox(m_Sound.cmbTransSoundInputSpec);
                InvalidIfDisableRadioButton(m_Sound.rbMic);
                InvalidIfDisableRadioButton(m_Sound.rbHeadSet);
                InvalidIfDisableComboBox(m_Sound.cmbAudioOutputSpec);
                InvalidIfDisableComboBox(m_Sound.cmbRingToneOutputSpec);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region 通話系メソッド

        /// <summary>
        /// 通話の入力コントロールを制御する
        /// </summary>
        private void InputControlPhone()
        {
            // All four flags start false, and the branches below only ever set them to true, so a
            // flag not set leaves its controls disabled or cleared.
            bool enabledPressTalk = false; // プレストークが有効ならtrue
            bool enabledTalkStart = false; // 着信通知による通話の起動設定が有効ならtrue
            bool enabledMaxTime = false; // 最大通話時間が有効ならtrue
            bool bOutdoorTerminal = false; // 屋外イメージング端末ならtrue
            // Five outcomes: an interphone that is an IX terminal enables press talk only; any
            // other interphone enables max time and press talk; a non-interphone IX terminal
            // enables max time only; any other kind except G_IXW_KIND_MA enables max time and talk
            // start; G_IXW_KIND_MA enables nothing and sets bOutdoorTerminal.
            try
            {
                // インターホン
                if (Device.IsInterphone(m_DeviceTypeName) == true)
                {
                    // IX端末専用インターホンの場合
                    if (Device.IsIxTerminal(m_DeviceTypeName) == true)
                    {
                        enabledPressTalk = true;
                    }
                    else
                    {
                        enabledMaxTime = true;
                        enabledPressTalk = true;
                    }
                }
                else
                {
                    // IX端末専用インターホン以外で、マスタを除くIX端末の場合
                    if (Device.IsIxTerminal(m_DeviceTypeName) == true)
                    {
                        enabledMaxTime = true;
                    }
                    else
                    {
                        // 最大通話時間が有効な端末かの判定 (全ての端末で有効)
                        // ※現在はIXWまで
                        if (Const.G_IXW_KIND_MA != m_DeviceTypeName)
                        {
                            enabledMaxTime = true;
                            enabledTalkStart = true;
                        }
                        // 屋外イメージング端末かの判定
                        else
                        {
                            bOutdoorTerminal = true;
                        }
                    }
                }

                // 最大通話時間が有効でない端末は、最大通話時間関連の情報を初期化する
                m_Phone.cmbMaxTime.Enabled = enabledMaxTime;
                m_Phone.lblMaxTimeRange.Visible = enabledMaxTime;
                if (enabledMaxTime == false && bOutdoorTerminal == true)
                {
                    // 初回表示時、linp情報の初期化は行われないためここで初期化する
                    m_Phone.lblMaxTimeMark.Visible = false;
                    m_Phone.cmbMaxTime.SelectedIndex = -1;
                    m_Phone.txtMaxTime.Text = string.Empty;
                    m_Phone.txtMaxTime.Visible = false;
                }
                else
                {
                    m_Phone.lblMaxTimeMark.Visible = true;
                    // The mark text is set from the language data each time it is shown, so a
                    // label hidden by the branch above shows the proper text once it is visible
                    // again.
                    m_Phone.lblMaxTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                    m_Phone.txtMaxTime.Visible = true;
                }
                // Called only after the enabling, hiding and clearing above are done, and for
                // every device kind, including G_IXW_KIND_MA whose max-time values were just
                // emptied.
                DisplayPhoneMaxCallTime();

                // 着信通知による通話の起動設定が有効でない端末はLCDに表示する当社指定パターンをクリアし
                // コントロールをグレー化する
                m_Phone.lblTalkStartMessageMark.Visible = enabledTalkStart;
                m_Phone.cmbTalkStartMessage.Enabled = enabledTalkStart;
                if (enabledTalkStart == false)
                {
                    // 初回表示時、linp情報の初期化は行われないためここで初期化する
                    m_Phone.cmbTalkStartMessage.SelectedIndex = -1;
                }

                // プレストークが有効でない端末はプレストーク項目を初期化し
                // コントロールをグレー化する
                m_Phone.rbPressTalkOn.Enabled = enabledPressTalk;
                m_Phone.rbPressTalkOff.Enabled = enabledPressTalk;
                if (enabledPressTalk == false)
                {
                    // 初回表示時、linp情報の初期化は行われないためここで初期化する
                    m_Phone.rbPressTalkOn.Checked = false;
                    // Both buttons are unchecked so a disabled press-talk group holds no choice;
                    // with press talk enabled, the existing check is left as it is.
                    m_Phone.rbPressTalkOff.Checked = false;
                }
            }
            catch (Exception)
            {
                // Rethrows the caught exception unchanged, as the bare catch blocks above do.
                throw;
            }
        }
        #endregion
    }
}
