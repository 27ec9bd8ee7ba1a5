/*
 * Decides, for the device type currently selected on the network settings screen, which input
 * fields on the sub-panels (IP address, DNS, SIP, multicast, image, sound, packet priority) can be
 * edited and which Mark labels beside them are shown. Most InputControl methods first check
 * whether m_DeviceType is a key of MainDataList.DeviceTypes and set their fields to a baseline
 * state from that answer. They then disable and clear the fields that the device name in
 * m_DeviceTypeName rules out. EnableControlInPanel is the shared helper that enables a panel's
 * direct child controls, or disables and clears them. Later steps override earlier ones, so the
 * order of steps inside each method decides the final state.
 */
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// NetworkSettingクラス
    /// </summary>
    public partial class NetworkSetting : SupportTool.Forms.ChildDisplay
    {
        /// <summary>
        /// Sets Enabled to bEnabled on each BaseTextBox, BaseComboBox and BaseRadioButton that is a
        /// direct child of panel. When disabling, it also wipes the control's value: empty text,
        /// SelectedIndex -1, or unchecked. Enabling never restores a wiped value. Matching uses
        /// GetType() equality, so this leaves untouched any subclass of these types, any other
        /// control type, and any control inside a nested container. An empty panel does nothing.
        /// </summary>
        public void EnableControlInPanel(Panel panel, bool bEnabled)
        {
            try
            {
                // The loop only changes properties and never adds or removes children, so the
                // Controls count stays fixed while iterating by index.
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    Type controlType = panel.Controls[i].GetType();
                    if (controlType == typeof(BaseTextBox))
                    {
                        BaseTextBox textBox = (BaseTextBox)panel.Controls[i];
                        textBox.Enabled = bEnabled;
                        // Clearing happens only on disable, so a locked field never keeps a value
                        // that still looks entered. For example, EnableControlInPanel(p, false) on
                        // a panel whose text box holds "5060" leaves that box disabled with "".
                        if (!bEnabled)
                        {
                            textBox.Text = string.Empty;
                        }
                    }
                    else if (controlType == typeof(BaseComboBox))
                    {
                        BaseComboBox comboBox = (BaseComboBox)panel.Controls[i];
                        comboBox.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            comboBox.SelectedIndex = -1;
                        }
                    }
                    else if (controlType == typeof(BaseRadioButton))
                    {
                        BaseRadioButton radioButton = (BaseRadioButton)panel.Controls[i];
                        radioButton.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            radioButton.Checked = false;
                        }
                    }
                }
            }
            catch (Exception /*ex*/)
            {
                // The bare throw rethrows the exception with its original stack trace, so the
                // catch changes no behavior. Every method below uses the same pattern.
                throw;
            }
        }

        #region 入力フィールドの制御

        /// <summary>
        /// IPアドレスの入力フィールドを制御する
        /// </summary>
        private void InputControlIpAddress()
        {
            try
            {
                // Looks up the current terminal's data by Commons.SSCommon.g_TerminalNumber. The
                // host name box is editable only when that terminal's TerminalData has the key
                // "NE_HOST_NAME", whatever the device type.
                TerminalBaseDataList terminal = MainDataList.TerminalBaseList[Commons.SSCommon.g_TerminalNumber];
                m_IpAddress.txtHostName.Enabled = terminal.TerminalData.ContainsKey("NE_HOST_NAME");

                // Both branches set the same fields, so a repeat call after the device type
                // changes fully resets them. IX-SOFT gets the IPv4/IPv6 combos and the default
                // gateway boxes disabled with their marks hidden; every other name gets them
                // enabled with marks shown. No value is cleared when disabling.
                if (m_DeviceTypeName != "IX-SOFT")
                {
                    m_IpAddress.cmbIpv4.Enabled = true;
                    m_IpAddress.cmbIpv6.Enabled = true;
                    m_IpAddress.txtDefWay41.Enabled = true;
                    m_IpAddress.txtDefWay42.Enabled = true;
                    m_IpAddress.txtDefWay43.Enabled = true;
                    m_IpAddress.txtDefWay44.Enabled = true;
                    m_IpAddress.txtDefWay6.Enabled = true;
                    m_IpAddress.lblIPv4DefMark.Visible = true;
                    m_IpAddress.lblIPv6DefMark.Visible = true;
                }
                else
                {
                    m_IpAddress.cmbIpv4.Enabled = false;
                    m_IpAddress.cmbIpv6.Enabled = false;
                    m_IpAddress.txtDefWay41.Enabled = false;
                    m_IpAddress.txtDefWay42.Enabled = false;
                    m_IpAddress.txtDefWay43.Enabled = false;
                    m_IpAddress.txtDefWay44.Enabled = false;
                    m_IpAddress.txtDefWay6.Enabled = false;
                    m_IpAddress.lblIPv4DefMark.Visible = false;
                    m_IpAddress.lblIPv6DefMark.Visible = false;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// DNSの入力フィールドを制御する
        /// </summary>
        private void InputControlDns()
        {
            try
            {
                MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                // Enabled
                m_Dns.txtPrimary41.Enabled = true;
                m_Dns.txtPrimary42.Enabled = true;
                m_Dns.txtPrimary43.Enabled = true;
                m_Dns.txtPrimary44.Enabled = true;
                m_Dns.txtPrimary6.Enabled = true;

                m_Dns.txtSecondary41.Enabled = true;
                m_Dns.txtSecondary42.Enabled = true;
                m_Dns.txtSecondary43.Enabled = true;
                m_Dns.txtSecondary44.Enabled = true;
                m_Dns.txtSecondary6.Enabled = true;

                m_Dns.lblPrimaryMark.Visible = true;
                m_Dns.lblSecondaryMark.Visible = true;


                // The DNS boxes were enabled with their marks shown just above, and only IX-SOFT
                // switches them off here, so the final state depends only on m_DeviceTypeName.
                // Unlike the later methods, nothing in this method clears the text of a disabled
                // box.
                if (m_DeviceTypeName == "IX-SOFT")
                {
                    m_Dns.txtPrimary41.Enabled = false;
                    m_Dns.txtPrimary42.Enabled = false;
                    m_Dns.txtPrimary43.Enabled = false;
                    m_Dns.txtPrimary44.Enabled = false;
                    m_Dns.txtPrimary6.Enabled = false;

                    m_Dns.txtSecondary41.Enabled = false;
                    m_Dns.txtSecondary42.Enabled = false;
                    m_Dns.txtSecondary43.Enabled = false;
                    m_Dns.txtSecondary44.Enabled = false;
                    m_Dns.txtSecondary6.Enabled = false;

                    m_Dns.lblPrimaryMark.Visible = false;
                    m_Dns.lblSecondaryMark.Visible = false;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// SIPの入力フィールドを制御する
        /// </summary>
        private void InputControlSip()
        {
            try
            {
                // bEnabled is true only when m_DeviceType is a key of MainDataList.DeviceTypes.
                // With an unknown type, every SIP field is disabled and cleared, and the method
                // returns before any device-specific rule.
                bool bEnabled = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                #region SIPの入力フィールドを有効化/無効化
                // This first pass gives all SIP fields the baseline state before the per-device
                // rules below override parts of it.
                for (int i = 0; i < m_Sip.Controls.Count; i++)
                {
                    if (m_Sip.Controls[i].GetType() == typeof(Panel))
                    {
                        // Panels inside m_Sip are passed to EnableControlInPanel, which handles
                        // their text boxes, combos and radio buttons one level deep.
                        EnableControlInPanel((Panel)m_Sip.Controls[i], bEnabled);
                    }
                    else if (m_Sip.Controls[i].GetType() == typeof(BaseComboBox))
                    {
                        // Combos placed directly on m_Sip, such as the server type combo, are
                        // outside any panel, so they get the same enable-and-clear treatment
                        // inline.
                        BaseComboBox combo = (BaseComboBox)m_Sip.Controls[i];
                        combo.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            combo.SelectedIndex = -1;
                        }
                    }
                }

                // With an unknown device type, the Mark labels keep whatever visibility the
                // previous call left.
                if (!bEnabled)
                {
                    return;
                }

                // IXW-MA: the whole SIP area is disabled and cleared, including the server type
                // combo, and every mark is hidden.
                if ("IXW-MA" == m_DeviceTypeName)
                {
                    // すべてのボックスをクリアする
                    for (int i = 0; i < m_Sip.Controls.Count; i++)
                    {
                        if (m_Sip.Controls[i].GetType() == typeof(Panel))
                        {
                            EnableControlInPanel((Panel)m_Sip.Controls[i], false);

                            // Mark制御
                            m_Sip.lblSipSigPortMark.Visible = false;
                            // These mark assignments sit inside the panel loop, so they run once
                            // for each Panel child of m_Sip.
                            m_Sip.lblUserAgentNameMark.Visible = false;
                            m_Sip.lblPrimUserIdMark.Visible = false;
                            m_Sip.lblPrimUserPassMark.Visible = false;
                            m_Sip.lblPrimIpv4Mark.Visible = false;
                            m_Sip.lblPrimIpv6Mark.Visible = false;
                            m_Sip.lblPrimPortMark.Visible = false;
                            m_Sip.lblSecondUserIdMark.Visible = false;
                            m_Sip.lblSecondUserPassMark.Visible = false;
                            m_Sip.lblSecondIpv4Mark.Visible = false;
                            m_Sip.lblSecondIpv6Mark.Visible = false;
                            m_Sip.lblSecondPortMark.Visible = false;
                            m_Sip.lblTertiaryUserIdMark.Visible = false;
                            m_Sip.lblTertiaryUserPassMark.Visible = false;
                            m_Sip.lblTertiaryIpv4Mark.Visible = false;
                            m_Sip.lblTertiaryIpv6Mark.Visible = false;
                            m_Sip.lblTertiaryPortMark.Visible = false;
                            m_Sip.lblRegistSendIntervalMark.Visible = false;
                            m_Sip.lblInboundTimeoutMark.Visible = false;
                            m_Sip.lblCallHealthCheckTimerMark.Visible = false;
                        }
                    }

                    m_Sip.cmbSipServerType.Enabled = false;
                    m_Sip.cmbSipServerType.SelectedIndex = -1;

                    m_Sip.lblSipServerTypeMark.Visible = false;
                }
                else if ("IX-MV" == m_DeviceTypeName)
                {
                    // すべてのボックスをクリアする(SIP待受ポート番号以外)
                    for (int i = 0; i < m_Sip.Controls.Count; i++)
                    {
                        // IX-MV: inside m_Sip's panels, only BaseTextBox children are examined;
                        // combos and radio buttons in the panels keep the enabled baseline from
                        // the first pass.
                        if (m_Sip.Controls[i].GetType() != typeof(Panel))
                        {
                            continue;
                        }
                        Panel panel = (Panel)m_Sip.Controls[i];

                        for (int j = 0; j < panel.Controls.Count; j++)
                        {
                            if (panel.Controls[j].GetType() != typeof(BaseTextBox))
                            {
                                continue;
                            }

                            BaseTextBox textBox = (BaseTextBox)panel.Controls[j];
                            // KeyName is the identifier compared below to decide which text boxes
                            // IX-MV keeps.
                            string strKeyName = textBox.KeyName;


                            // Mark制御
                            m_Sip.lblSipSigPortMark.Visible = true;
                            // The marks are set inside the inner loop, so they apply once a panel
                            // holding a BaseTextBox is reached. Only the signaling port and call
                            // health check timer marks stay visible.
                            m_Sip.lblUserAgentNameMark.Visible = false;
                            m_Sip.lblPrimUserIdMark.Visible = false;
                            m_Sip.lblPrimUserPassMark.Visible = false;
                            m_Sip.lblPrimIpv4Mark.Visible = false;
                            m_Sip.lblPrimIpv6Mark.Visible = false;
                            m_Sip.lblPrimPortMark.Visible = false;
                            m_Sip.lblSecondUserIdMark.Visible = false;
                            m_Sip.lblSecondUserPassMark.Visible = false;
                            m_Sip.lblSecondIpv4Mark.Visible = false;
                            m_Sip.lblSecondIpv6Mark.Visible = false;
                            m_Sip.lblSecondPortMark.Visible = false;
                            m_Sip.lblTertiaryUserIdMark.Visible = false;
                            m_Sip.lblTertiaryUserPassMark.Visible = false;
                            m_Sip.lblTertiaryIpv4Mark.Visible = false;
                            m_Sip.lblTertiaryIpv6Mark.Visible = false;
                            m_Sip.lblTertiaryPortMark.Visible = false;
                            m_Sip.lblRegistSendIntervalMark.Visible = false;
                            m_Sip.lblInboundTimeoutMark.Visible = false;
                            m_Sip.lblCallHealthCheckTimerMark.Visible = true;

                            // A box with KeyName "NE_SIP_SIGNALING_PORT" or
                            // "NE_SIP_HEALTCH_CHECK_TIMER_TEXT" keeps its enabled state and value,
                            // e.g. a signaling port box holding "5060" stays enabled with "5060".
                            // A box with any other KeyName becomes disabled and empty.
                            if ("NE_SIP_SIGNALING_PORT" != strKeyName && "NE_SIP_HEALTCH_CHECK_TIMER_TEXT" != strKeyName) // SIP待受ポート番号 以外は
                            {
                                textBox.Enabled = false;
                                textBox.Text = string.Empty;
                            }
                        }
                    }
                    // The server type combo is outside the panels, so the loop above never reaches
                    // it; it is disabled and cleared separately.
                    m_Sip.cmbSipServerType.Enabled = false;
                    m_Sip.cmbSipServerType.SelectedIndex = -1;

                    m_Sip.lblSipServerTypeMark.Visible = false;
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    // IX-SOFT keeps the baseline for everything except the server type combo and
                    // the inbound timeout box. The combo is disabled but keeps its selection,
                    // while the timeout box is also emptied.
                    m_Sip.cmbSipServerType.Enabled = false;

                    m_Sip.lblSipServerTypeMark.Visible = false;

                    m_Sip.txtInboundTimeout.Enabled = false;
                    m_Sip.txtInboundTimeout.Text = string.Empty;

                    m_Sip.lblInboundTimeoutMark.Visible = false;
                }
                else
                {
                    // Mark制御
                    m_Sip.lblSipSigPortMark.Visible = true;
                    // Any other known device name shows every mark, including the server type
                    // mark, and its fields keep the enabled baseline from the first pass.
                    m_Sip.lblUserAgentNameMark.Visible = true;
                    m_Sip.lblSipServerTypeMark.Visible = true;
                    m_Sip.lblPrimUserIdMark.Visible = true;
                    m_Sip.lblPrimUserPassMark.Visible = true;
                    m_Sip.lblPrimIpv4Mark.Visible = true;
                    m_Sip.lblPrimIpv6Mark.Visible = true;
                    m_Sip.lblPrimPortMark.Visible = true;
                    m_Sip.lblSecondUserIdMark.Visible = true;
                    m_Sip.lblSecondUserPassMark.Visible = true;
                    m_Sip.lblSecondIpv4Mark.Visible = true;
                    m_Sip.lblSecondIpv6Mark.Visible = true;
                    m_Sip.lblSecondPortMark.Visible = true;
                    m_Sip.lblTertiaryUserIdMark.Visible = true;
                    m_Sip.lblTertiaryUserPassMark.Visible = true;
                    m_Sip.lblTertiaryIpv4Mark.Visible = true;
                    m_Sip.lblTertiaryIpv6Mark.Visible = true;
                    m_Sip.lblTertiaryPortMark.Visible = true;
                    m_Sip.lblRegistSendIntervalMark.Visible = true;
                    m_Sip.lblInboundTimeoutMark.Visible = true;
                    m_Sip.lblCallHealthCheckTimerMark.Visible = true;
                }
                #endregion
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// マルチキャストアドレスの制御
        /// </summary>
        private void InputControlMulti()
        {
            try
            {
                bool bEnabled = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                // The five multicast boxes are first enabled or disabled as a group from whether
                // m_DeviceType is known.
                m_Multi.txtIpv41.Enabled = bEnabled;
                m_Multi.txtIpv42.Enabled = bEnabled;
                m_Multi.txtIpv43.Enabled = bEnabled;
                m_Multi.txtIpv44.Enabled = bEnabled;
                m_Multi.txtIpv6.Enabled = bEnabled;

                if (!bEnabled)
                {
                    // For an unknown type the boxes are also emptied and the method stops. For
                    // example, a type missing from DeviceTypes ends with all five boxes disabled
                    // and blank.
                    m_Multi.txtIpv41.Text = string.Empty;
                    m_Multi.txtIpv42.Text = string.Empty;
                    m_Multi.txtIpv43.Text = string.Empty;
                    m_Multi.txtIpv44.Text = string.Empty;
                    m_Multi.txtIpv6.Text = string.Empty;

                    return;
                }

                // 機種判定

                if (!Commons.Device.IsInterphone(m_DeviceTypeName) && !Commons.Device.HasCamera(m_DeviceTypeName))
                {
                    // インターホン・カメラを持っている機種以外の場合
                    m_Multi.txtIpv41.Enabled = false;
                    // For a known device, the multicast boxes stay editable only when
                    // Commons.Device reports it as an interphone or as having a camera. Any other
                    // device gets them disabled here and emptied just below.
                    m_Multi.txtIpv42.Enabled = false;
                    m_Multi.txtIpv43.Enabled = false;
                    m_Multi.txtIpv44.Enabled = false;
                    m_Multi.txtIpv6.Enabled = false;

                    m_Multi.txtIpv41.Text = string.Empty;
                    m_Multi.txtIpv42.Text = string.Empty;
                    m_Multi.txtIpv43.Text = string.Empty;
                    m_Multi.txtIpv44.Text = string.Empty;
                    m_Multi.txtIpv6.Text = string.Empty;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// 画像の設定を制御
        /// </summary>
        private void InputControlImage()
        {
            try
            {
                bool bEnable = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                #region 初期化
                // SIP設定
                EnableControlInPanel(m_Image.plSipChannel, bEnable);
                // The initialization region either enables every image panel or disables and
                // clears them all, so each call starts from the same baseline whatever device was
                // shown before.
                EnableControlInPanel(m_Image.plSipRtpPort, bEnable);

                // ONVIF映像配信設定
                EnableControlInPanel(m_Image.plOnvifDeliveryChannel, bEnable);
                EnableControlInPanel(m_Image.plOnvifDeliveryRtpPort, bEnable);
                EnableControlInPanel(m_Image.plOnvifDeliveryVmsType, bEnable);

                // ONVIF映像受信設定
                EnableControlInPanel(m_Image.plOnvifReceiveRtpPort, bEnable);

                // 歪み補正
                EnableControlInPanel(m_Image.plDistortionCorrectionSetting, bEnable);

                // Mark
                // SIP設定
                m_Image.lblSipCodingMethodMark.Visible = true;
                // The marks listed here are shown on every call, even for an unknown device, and
                // the steps below only ever hide marks.
                m_Image.lblSipResolutionMark.Visible = true;
                m_Image.lblSipDisplayMark.Visible = true;
                m_Image.lblSipFrameRateMark.Visible = true;
                m_Image.lblSipIPictureMark.Visible = true;
                m_Image.lblSipBitRateMark.Visible = true;
                m_Image.lblSipImageQualityMark.Visible = true;
                m_Image.lblSipRtpStartPortMark.Visible = true;
                m_Image.lblSipRtpEndPortMark.Visible = true;

                // ONVIF映像配信設定
                m_Image.lblOnvifDualStreamMark.Visible = true;
                m_Image.lblOnvifCodingMethodMark.Visible = true;
                m_Image.lblOnvifResolutionMark.Visible = true;
                m_Image.lblOnvifFrameRateMark.Visible = true;
                m_Image.lblOnvifIPictureMark.Visible = true;
                m_Image.lblOnvifBitRateMark.Visible = true;
                m_Image.lblOnvifImageQualityMark.Visible = true;
                m_Image.lblOnvifDeliveryRtpStartPortMark.Visible = true;
                m_Image.lblOnvifDeliveryRtpEndPortMark.Visible = true;
                m_Image.lblOnvifVmsTypeMark.Visible = true;

                // ONVIF映像受信設定
                m_Image.lblOnvifReceiveRtpStartPortMark.Visible = true;
                m_Image.lblOnvifReceiveRtpEndPortMark.Visible = true;

                // 歪み補正
                m_Image.lblDistortionCorrectionMark.Visible = true;
                #endregion

                if (!bEnable)
                {
                    // An unknown device keeps the fields disabled and cleared from the baseline,
                    // while the marks stay visible.
                    return;
                }

                // カメラを持っていない機種、またはIX端末以外の機種
                if (!Commons.Device.HasCamera(m_DeviceTypeName) || !Commons.Device.IsIxTerminal(m_DeviceTypeName))
                {
                    // 送信コーデック方式
                    m_Image.cmbSipCodingMethod.Enabled = false;
                    // A device that lacks a camera or is not an IX terminal has the SIP coding
                    // method combo locked on index 0 rather than cleared. The image quality combo
                    // is disabled and cleared, and both marks are hidden.
                    m_Image.cmbSipCodingMethod.SelectedIndex = 0;
                    m_Image.lblSipCodingMethodMark.Visible = false;

                    // 指定画質
                    m_Image.cmbSipImageQuality.Enabled = false;
                    m_Image.cmbSipImageQuality.SelectedIndex = -1;
                    m_Image.lblSipImageQualityMark.Visible = false;
                }

                // IX-DVMではない場合
                if ("IX-DVM" != m_DeviceTypeName)
                {
                    // 表示：ワイド or ネイティブ
                    m_Image.rbSipDisplayWide.Enabled = false;
                    // Only IX-DVM keeps the wide/normal display choice and the distortion
                    // correction panel. Every other name gets them disabled, the panel's values
                    // cleared and the marks hidden. The display radio buttons keep their checked
                    // state because they are only disabled.
                    m_Image.rbSipDisplayNormal.Enabled = false;
                    m_Image.lblSipDisplayMark.Visible = false;

                    // 歪み補正
                    EnableControlInPanel(m_Image.plDistortionCorrectionSetting, false);
                    m_Image.lblDistortionCorrectionMark.Visible = false;
                }

                // インターホンの場合
                if (Commons.Device.IsInterphone(m_DeviceTypeName))
                {
                    // IX-MV7 and IX-MV7T lose only the dual stream choice; those radios are
                    // disabled, not unchecked. Every other interphone loses the whole ONVIF
                    // delivery channel, RTP port and VMS type panels, which EnableControlInPanel
                    // disables and clears.
                    if ("IX-MV7" == m_DeviceTypeName || "IX-MV7T" == m_DeviceTypeName)
                    {
                        // IX-MV7, IX-MV7T
                        m_Image.rbOnvifDualStreamUse.Enabled = false;
                        m_Image.rbOnvifDualStreamNotUse.Enabled = false;
                        m_Image.lblOnvifDualStreamMark.Visible = false;
                    }
                    else
                    {
                        // ONVIF映像配信設定
                        EnableControlInPanel(m_Image.plOnvifDeliveryChannel, false);
                        m_Image.lblOnvifPictureDeliveryUseMark.Visible = false;
                        m_Image.lblOnvifDualStreamMark.Visible = false;
                        m_Image.lblOnvifCodingMethodMark.Visible = false;
                        m_Image.lblOnvifResolutionMark.Visible = false;
                        m_Image.lblOnvifFrameRateMark.Visible = false;
                        m_Image.lblOnvifIPictureMark.Visible = false;
                        m_Image.lblOnvifBitRateMark.Visible = false;
                        m_Image.lblOnvifImageQualityMark.Visible = false;

                        EnableControlInPanel(m_Image.plOnvifDeliveryRtpPort, false);
                        m_Image.lblOnvifDeliveryRtpStartPortMark.Visible = false;
                        m_Image.lblOnvifDeliveryRtpEndPortMark.Visible = false;
                        m_Image.lblOnvifVmsTypeMark.Visible = false;

                        EnableControlInPanel(m_Image.plOnvifDeliveryVmsType, false);
                    }

                    // An interphone that is also an IX terminal has the whole SIP channel panel
                    // disabled and cleared. An interphone that is not an IX terminal loses only
                    // the SIP resolution combo.
                    if (Commons.Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        // IX端末の場合
                        EnableControlInPanel(m_Image.plSipChannel, false);
                        m_Image.lblSipPictureDeliveryUseMark.Visible = false;
                        m_Image.lblSipCodingMethodMark.Visible = false;
                        m_Image.lblSipResolutionMark.Visible = false;
                        m_Image.lblSipDisplayMark.Visible = false;
                        m_Image.lblSipFrameRateMark.Visible = false;
                        m_Image.lblSipIPictureMark.Visible = false;
                        m_Image.lblSipBitRateMark.Visible = false;
                        m_Image.lblSipImageQualityMark.Visible = false;
                    }
                    else
                    {
                        // IX端末以外の場合
                        m_Image.cmbSipResolution.Enabled = false;
                        m_Image.cmbSipResolution.SelectedIndex = -1;
                        m_Image.lblSipResolutionMark.Visible = false;
                    }
                }
                else
                {
                    // ONVIF映像受信設定
                    m_Image.rbSipPictureDeliveryUseYes.Enabled = false;
                    // Non-interphones cannot choose picture delivery for SIP or ONVIF and have no
                    // ONVIF receive port. These radio buttons are only disabled, not unchecked; the
                    // ONVIF pair sits in plOnvifReceiveRtpPort and is unchecked with it below.
                    m_Image.rbSipPictureDeliveryUseNo.Enabled = false;
                    m_Image.lblSipPictureDeliveryUseMark.Visible = false;

                    m_Image.rbOnvifPictureDeliveryUseYes.Enabled = false;
                    m_Image.rbOnvifPictureDeliveryUseNo.Enabled = false;
                    m_Image.lblOnvifPictureDeliveryUseMark.Visible = false;
                    m_Image.lblOnvifReceiveRtpStartPortMark.Visible = false;
                    m_Image.lblOnvifReceiveRtpEndPortMark.Visible = false;

                    EnableControlInPanel(m_Image.plOnvifReceiveRtpPort, false);
                }

                // カメラを持っている機種以外
                if (!Commons.Device.HasCamera(m_DeviceTypeName) && !("IX-MV" == m_DeviceTypeName))
                {
                    // カメラを持っていない端末の場合
                    EnableControlInPanel(m_Image.plSipChannel, false);
                    // A device without a camera, other than IX-MV, loses every image panel here,
                    // including panels already handled above. IX-MV is excluded, so its fields
                    // keep whatever the interphone or non-interphone branch left. Disabling an
                    // already disabled panel just repeats the clearing.
                    m_Image.lblSipPictureDeliveryUseMark.Visible = false;
                    m_Image.lblSipCodingMethodMark.Visible = false;
                    m_Image.lblSipResolutionMark.Visible = false;
                    m_Image.lblSipDisplayMark.Visible = false;
                    m_Image.lblSipFrameRateMark.Visible = false;
                    m_Image.lblSipIPictureMark.Visible = false;
                    m_Image.lblSipBitRateMark.Visible = false;
                    m_Image.lblSipImageQualityMark.Visible = false;

                    // SIP設定のRTP送信ポート
                    EnableControlInPanel(m_Image.plSipRtpPort, false);
                    // This is the only place the SIP RTP port panel is disabled, so a camera
                    // device or IX-MV keeps its SIP RTP ports.
                    m_Image.lblSipRtpStartPortMark.Visible = false;
                    m_Image.lblSipRtpEndPortMark.Visible = false;

                    // ONVIF映像配信設定
                    EnableControlInPanel(m_Image.plOnvifDeliveryChannel, false);
                    m_Image.lblOnvifPictureDeliveryUseMark.Visible = false;
                    m_Image.lblOnvifDualStreamMark.Visible = false;
                    m_Image.lblOnvifCodingMethodMark.Visible = false;
                    m_Image.lblOnvifResolutionMark.Visible = false;
                    m_Image.lblOnvifFrameRateMark.Visible = false;
                    m_Image.lblOnvifIPictureMark.Visible = false;
                    m_Image.lblOnvifBitRateMark.Visible = false;
                    m_Image.lblOnvifImageQualityMark.Visible = false;

                    // ONVIF映像配信設定のRTP送信ポート
                    EnableControlInPanel(m_Image.plOnvifDeliveryRtpPort, false);
                    m_Image.lblOnvifDeliveryRtpStartPortMark.Visible = false;
                    m_Image.lblOnvifDeliveryRtpEndPortMark.Visible = false;
                    m_Image.lblOnvifVmsTypeMark.Visible = false;

                    // ONVIF映像配信設定のVMS
                    EnableControlInPanel(m_Image.plOnvifDeliveryVmsType, false);

                    // ONVIF映像受信設定のRTP受信ポート
                    m_Image.lblOnvifReceiveRtpStartPortMark.Visible = false;
                    m_Image.lblOnvifReceiveRtpEndPortMark.Visible = false;
                    EnableControlInPanel(m_Image.plOnvifReceiveRtpPort, false);

                    // 歪み補正
                    EnableControlInPanel(m_Image.plDistortionCorrectionSetting, false);
                    m_Image.lblDistortionCorrectionMark.Visible = false;
                }

                // 設定できるエンコード方式によって、有効化の制御
                if (Commons.Device.HasCamera(m_DeviceTypeName) && "IX-SOFT" != m_DeviceTypeName)
                {
                    // SIP
                    String strCodecMethod = m_Image.cmbSipCodingMethod.Text;
                    // For camera devices other than IX-SOFT, sub-fields follow the coding method
                    // text. If the combo text equals the VideoEncorder entry picked by
                    // TryParseString(1), profile, I-picture and bit rate are enabled and image
                    // quality is disabled; any other text, including empty, gives the opposite.
                    // Only Enabled is set, so no value is cleared, and these lines run last, so
                    // they can re-enable a field the rules above disabled.
                    if (ComboBoxItems.VideoEncorder[Commons.SSCommon.TryParseString(1)] == strCodecMethod)
                    {
                        // H.264選択時
                        m_Image.cmbSipProfile.Enabled = true;
                        m_Image.txtSipIPicture.Enabled = true;
                        m_Image.cmbSipBitRate.Enabled = true;
                        m_Image.cmbSipImageQuality.Enabled = false;
                    }
                    else
                    {
                        // MJPEG選択時
                        m_Image.cmbSipProfile.Enabled = false;
                        m_Image.txtSipIPicture.Enabled = false;
                        m_Image.cmbSipBitRate.Enabled = false;
                        m_Image.cmbSipImageQuality.Enabled = true;
                    }

                    // ONVIF
                    String strOnvifCodecMethod = m_Image.cmbOnvifCodingMethod.Text;
                    // The ONVIF check mirrors the SIP one but reads cmbOnvifCodingMethod, so the
                    // two channels can end up in different states. For example, SIP on the matched
                    // encoder with ONVIF on another leaves the SIP bit rate editable and the ONVIF
                    // bit rate locked.
                    if (ComboBoxItems.VideoEncorder[Commons.SSCommon.TryParseString(1)] == strOnvifCodecMethod)
                    {
                        // H.264選択時
                        m_Image.cmbOnvifProfile.Enabled = true;
                        m_Image.txtOnvifIPicture.Enabled = true;
                        m_Image.cmbOnvifBitRate.Enabled = true;
                        m_Image.cmbOnvifImageQuality.Enabled = false;
                    }
                    else
                    {
                        // MJPEG選択時
                        m_Image.cmbOnvifProfile.Enabled = false;
                        m_Image.txtOnvifIPicture.Enabled = false;
                        m_Image.cmbOnvifBitRate.Enabled = false;
                        m_Image.cmbOnvifImageQuality.Enabled = true;
                    }
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// 音声の設定を制御
        /// </summary>
        private void InputControlSound()
        {
            try
            {
                // Uses the same baseline pattern as the image settings: all five sound panels are
                // enabled, or disabled and cleared, and every mark is shown.
                bool bEnable = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                #region 初期化
                // 音声設定
                EnableControlInPanel(m_Sound.plAudioSetting, bEnable);

                // SIP設定
                EnableControlInPanel(m_Sound.plSipRtpPort, bEnable);

                // ONVIF映像配信設定
                EnableControlInPanel(m_Sound.plOnvifDeliveryRtpPort, bEnable);

                // ONVIF映像受信設定
                EnableControlInPanel(m_Sound.plOnvifReceiveRtpPort, bEnable);

                // 揺らぎ抑制設定を入力フィールドを初期化
                EnableControlInPanel(m_Sound.plFluctuation, bEnable);

                // 音声設定
                m_Sound.lblAudioCodecMark.Visible = true;
                m_Sound.lblRtpSendIntervalMark.Visible = true;
                m_Sound.lblRtpIdleMark.Visible = true;

                // SIP設定
                m_Sound.lblSipRtpStartPortMark.Visible = true;
                m_Sound.lblSipRtpEndPortMark.Visible = true;

                // ONVIF映像配信設定
                m_Sound.lblOnvifDeliveryRtpStartPortMark.Visible = true;
                m_Sound.lblOnvifDeliveryRtpEndPortMark.Visible = true;

                // ONVIF映像受信設定
                m_Sound.lblOnvifReceiveRtpStartPortMark.Visible = true;
                m_Sound.lblOnvifReceiveRtpEndPortMark.Visible = true;

                // 揺らぎ抑制設定
                m_Sound.lblPlayStartPacketMark.Visible = true;
                m_Sound.lblMaxPacketMark.Visible = true;
                #endregion

                if (!bEnable)
                {
                    // An unknown device stops here with its fields disabled and cleared and its
                    // marks still visible.
                    return;
                }

                // インターホンの場合
                if (Commons.Device.IsInterphone(m_DeviceTypeName))
                {
                    // Among interphones, only IX-MV7 and IX-MV7T keep the ONVIF delivery RTP
                    // ports. Non-interphones lose the ONVIF receive RTP ports in the else branch
                    // instead.
                    if ("IX-MV7" != m_DeviceTypeName && "IX-MV7T" != m_DeviceTypeName)
                    {
                        // IX-MV7, IX-MV7T以外
                        EnableControlInPanel(m_Sound.plOnvifDeliveryRtpPort, false);
                        m_Sound.lblOnvifDeliveryRtpStartPortMark.Visible = false;
                        m_Sound.lblOnvifDeliveryRtpEndPortMark.Visible = false;
                    }
                }
                else
                {
                    // ONVIF映像受信設定
                    EnableControlInPanel(m_Sound.plOnvifReceiveRtpPort, false);
                    m_Sound.lblOnvifReceiveRtpStartPortMark.Visible = false;
                    m_Sound.lblOnvifReceiveRtpEndPortMark.Visible = false;
                }

                // IXW-MAの場合
                if ("IXW-MA" == m_DeviceTypeName)
                {
                    // 音声設定
                    EnableControlInPanel(m_Sound.plAudioSetting, false);

                    // SIP設定
                    EnableControlInPanel(m_Sound.plSipRtpPort, false);

                    // ONVIF映像配信設定
                    EnableControlInPanel(m_Sound.plOnvifDeliveryRtpPort, false);

                    // ONVIF映像受信設定
                    EnableControlInPanel(m_Sound.plOnvifReceiveRtpPort, false);

                    // 揺らぎ抑制設定を入力フィールドを初期化
                    EnableControlInPanel(m_Sound.plFluctuation, false);

                    // 音声設定
                    m_Sound.lblAudioCodecMark.Visible = false;
                    // IXW-MA ends with every sound panel disabled and cleared. Every mark is
                    // hidden except the ONVIF receive marks, which this block does not touch; for
                    // a non-interphone those were already hidden above.
                    m_Sound.lblRtpSendIntervalMark.Visible = false;
                    m_Sound.lblRtpIdleMark.Visible = false;

                    // SIP設定
                    m_Sound.lblSipRtpStartPortMark.Visible = false;
                    m_Sound.lblSipRtpEndPortMark.Visible = false;

                    // ONVIF映像配信設定
                    m_Sound.lblOnvifDeliveryRtpStartPortMark.Visible = false;
                    m_Sound.lblOnvifDeliveryRtpEndPortMark.Visible = false;

                    // 揺らぎ抑制設定
                    m_Sound.lblPlayStartPacketMark.Visible = false;
                    m_Sound.lblMaxPacketMark.Visible = false;
                }
                else if (Commons.Device.IsIxTerminal(m_DeviceTypeName))
                {
                    // IX端末の場合
                    m_Sound.rbG722.Checked = false;
                    // Checked is cleared before the G.722 radio is disabled, so an IX terminal can
                    // never keep G.722 selected. Because of the else-if, IXW-MA skips this branch.
                    m_Sound.rbG722.Enabled = false;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }

        /// <summary>
        /// パケット優先制御の設定を制御
        /// </summary>
        private void InputControlPacket()
        {
            try
            {
                // Applies the baseline for the ToS and VLAN panels with all marks shown. An
                // unknown type stops after this with its fields disabled and cleared.
                bool bEnable = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);

                #region 初期化
                // ToS設定を入力フィールドを初期化
                EnableControlInPanel(m_Packet.plTosValue, bEnable);

                // VLAN設定を入力フィールドを初期化
                EnableControlInPanel(m_Packet.plVlanSetting, bEnable);

                // ToS設定
                m_Packet.lblAudioTosValueMark.Visible = true;
                m_Packet.lblVideoTosValueMark.Visible = true;
                m_Packet.lblSipTosValueMark.Visible = true;

                // VLAN設定
                m_Packet.lblVlanSettingMark.Visible = true;
                m_Packet.lblVlanIdMark.Visible = true;
                m_Packet.lblVlanPriorityMark.Visible = true;
                #endregion

                if (!bEnable)
                {
                    return;
                }

                // カメラを持っていない場合
                if (!Commons.Device.HasCamera(m_DeviceTypeName))
                {
                    // ToS値(映像)
                    m_Packet.txtVideoTosValue.Enabled = false;
                    // A device without a camera gets the video ToS box disabled and emptied. The
                    // IXW-MA and IX-SOFT branches below repeat this for their names regardless of
                    // camera.
                    m_Packet.txtVideoTosValue.Text = string.Empty;
                    m_Packet.lblVideoTosValueMark.Visible = false;
                }

                // IXW-MAの場合
                if ("IXW-MA" == m_DeviceTypeName)
                {
                    // ToS値(音声)
                    m_Packet.txtAudioTosValue.Enabled = false;
                    // IXW-MA loses all three ToS values but keeps the VLAN fields from the
                    // baseline.
                    m_Packet.txtAudioTosValue.Text = string.Empty;
                    m_Packet.lblAudioTosValueMark.Visible = false;

                    // ToS値(映像)
                    m_Packet.txtVideoTosValue.Enabled = false;
                    m_Packet.txtVideoTosValue.Text = string.Empty;
                    m_Packet.lblVideoTosValueMark.Visible = false;

                    // ToS値(シグナリング)
                    m_Packet.txtSipTosValue.Enabled = false;
                    m_Packet.txtSipTosValue.Text = string.Empty;
                    m_Packet.lblSipTosValueMark.Visible = false;
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    // ToS値(音声)
                    m_Packet.txtAudioTosValue.Enabled = false;
                    // IX-SOFT loses the ToS fields and the VLAN fields alike.
                    m_Packet.txtAudioTosValue.Text = string.Empty;
                    m_Packet.lblAudioTosValueMark.Visible = false;

                    // ToS値(映像)
                    m_Packet.txtVideoTosValue.Enabled = false;
                    m_Packet.txtVideoTosValue.Text = string.Empty;
                    m_Packet.lblVideoTosValueMark.Visible = false;

                    // ToS値(シグナリング)
                    m_Packet.txtSipTosValue.Enabled = false;
                    m_Packet.txtSipTosValue.Text = string.Empty;
                    m_Packet.lblSipTosValueMark.Visible = false;

                    // VLAN設定
                    m_Packet.cmbVlanSetting.Text = string.Empty;
                    // The VLAN combos and ID box are emptied through their Text property before
                    // being disabled. For a known device the baseline only enabled them, so this
                    // is what empties them here.
                    m_Packet.cmbVlanSetting.Enabled = false;
                    m_Packet.lblVlanSettingMark.Visible = false;
                    

                    // VLAN ID
                    m_Packet.txtVlanId.Text = string.Empty;
                    m_Packet.txtVlanId.Enabled = false;
                    m_Packet.lblVlanIdMark.Visible = false;

                    // VLAN 優先度
                    m_Packet.cmbVlanPriorty.Text = string.Empty;
                    m_Packet.cmbVlanPriorty.Enabled = false;
                    m_Packet.lblVlanPriorityMark.Visible = false;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }
        }
        #endregion
    }
}
