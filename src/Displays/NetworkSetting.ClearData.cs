/*
 * Reloads every control of the network-settings display (IP address, DNS, SIP, multicast, image,
 * sound, packet priority and NTP panels) from the stored data of the currently selected terminal.
 * The device type and release type read from the terminal's base data pick which storage keys each
 * control is bound to, which choice lists the image combo boxes get, and which labels are shown.
 * Values are copied into the controls while the shared flag SSCommon.g_ControlUpdateValue is
 * false. The InputControl methods then run against the loaded state, and the finally block
 * restores the flag and the suspended layout even when loading fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class NetworkSetting : ChildDisplay
    {

        /// <summary>
        /// Needs MainDataList.TerminalList, MainDataList.TerminalBaseList and
        /// MainDataList.DeviceTypes to be loaded, and SSCommon.g_TerminalNumber to index an entry
        /// of TerminalBaseList. Because it writes to WinForms controls, it must run on the UI
        /// thread. Any failure is logged and rethrown to the caller, so controls written before the
        /// failure keep their new values and the rest keep their old ones.
        /// </summary>
        public void ClearTerminalData()
        {
            // The finally block must pair with the SuspendLayout and flag change below, so that an
            // exception anywhere in the load cannot leave layout suspended or control-change
            // checking switched off.
            try
            {
                //端末データ情報を端末ID指定で取得
                SuspendLayout();
                // The whole terminal list is kept in one local, and each TDataListRead below takes
                // one DefineValues key from it; no other data source is used except the base data
                // on the next line.
                var terminalData = MainDataList.TerminalList;
                // The base entry for the selected terminal supplies the device type and release
                // type, and for the "IX" release type it also supplies the NTP use flag; every
                // other setting comes from terminalData.
                var terminallBaseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                // The device and release values go into fields rather than locals;
                // m_DeviceTypeName and m_ReleaseType decide every device-specific branch in the
                // rest of the method.
                m_DeviceType = SSCommon.TBDataListRead(terminallBaseData, "BI_DEVICE_TYPE");
                if (!MainDataList.DeviceTypes.ContainsKey(m_DeviceType))
                {
                    // An unknown device type aborts the load before any control is touched: the
                    // bare exception goes to the catch, which logs it and rethrows. The finally
                    // still sets g_ControlUpdateValue to true, even though it was not yet set to
                    // false.
                    throw new Exception();
                }

                // The entry's KeyName is the string used as the device name: it is passed to the
                // Device checks and compared with literals such as "IX-MV7" and "IX-DVM" in the
                // image list switch.
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;
                // Only the values "IX" and "NewIX" are acted on below; any other release type
                // skips the switch that fills the resolution, frame rate and bit rate lists, and
                // takes the non-IX path for NTP and audio.
                m_ReleaseType = SSCommon.ChkReleaseType(terminallBaseData);

                //データ取得の間は、コントロールの更新チェックは行わない。
                SSCommon.g_ControlUpdateValue = false;

                // Both values are read before the branch because the IP version decides which
                // combo box (IPv4 or IPv6) receives the address-setting method text.
                string ipVersion = SSCommon.TDataListRead(terminalData, DefineValues.NE_IP_VERSION);
                string ipAddressMethod = SSCommon.TDataListRead(terminalData, DefineValues.NE_ADDRESS_SET_METHOD);
                // "1" checks the IPv4 radio button, resets the IPv6 method combo to its first
                // item, shows the IPv4 mark and hides the IPv6 one; the "2" branch mirrors this
                // for IPv6.
                if ("1" == ipVersion)
                {
                    m_IpAddress.rbIpv4.Checked = true;
                    m_IpAddress.cmbIpv6.SelectedIndex = 0;
                    m_IpAddress.lblIpv4Mark.Visible = true;
                    m_IpAddress.lblIPv4SubMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                    m_IpAddress.lblIPv6Mark.Visible = false;
                    // The ContainsKey guard means an unrecognised method code leaves the combo's
                    // current text as it was, instead of throwing from the dictionary indexer.
                    if (ComboBoxItems.IPSetMethodV4.ContainsKey(ipAddressMethod))
                    {
                        m_IpAddress.cmbIpv4.Text = ComboBoxItems.IPSetMethodV4[ipAddressMethod];
                    }
                }
                else if ("2" == ipVersion)
                {
                    m_IpAddress.rbIpv6.Checked = true;
                    m_IpAddress.cmbIpv4.SelectedIndex = 0;
                    m_IpAddress.lblIpv4Mark.Visible = false;
                    m_IpAddress.lblIPv4SubMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                    m_IpAddress.lblIPv6Mark.Visible = true;
                    if (ComboBoxItems.IPSetMethodV6.ContainsKey(ipAddressMethod))
                    {
                        m_IpAddress.cmbIpv6.Text = ComboBoxItems.IPSetMethodV6[ipAddressMethod];
                    }
                }
                else
                {
                    // For any other stored value, neither radio button is checked and both method
                    // combos go back to index 0; the mark labels' visibility and sub-mark text are
                    // not changed here, so they keep whatever an earlier load set.
                    m_IpAddress.rbIpv4.Checked = false;
                    m_IpAddress.rbIpv6.Checked = false;
                    m_IpAddress.cmbIpv4.SelectedIndex = 0;
                    m_IpAddress.cmbIpv6.SelectedIndex = 0;
                }

                // These boxes are filled no matter which IP version was selected above, so both
                // the IPv4 and IPv6 fields always show the stored values.
                m_IpAddress.txtHostName.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_HOST_NAME);
                // Each IPv4 address is held as four separate octet boxes, each read from its own
                // key with suffix _1 to _4; the subnet mask, gateway, DNS and multicast fields
                // follow the same four-box layout.
                m_IpAddress.txtIpAddress41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SRC_ADDR_1);
                m_IpAddress.txtIpAddress42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SRC_ADDR_2);
                m_IpAddress.txtIpAddress43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SRC_ADDR_3);
                m_IpAddress.txtIpAddress44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SRC_ADDR_4);
                m_IpAddress.txtSubMask41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SUBNET_MASK_1);
                m_IpAddress.txtSubMask42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SUBNET_MASK_2);
                m_IpAddress.txtSubMask43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SUBNET_MASK_3);
                m_IpAddress.txtSubMask44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SUBNET_MASK_4);
                m_IpAddress.txtDefWay41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_DEFAULT_GATEWAY_1);
                m_IpAddress.txtDefWay42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_DEFAULT_GATEWAY_2);
                m_IpAddress.txtDefWay43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_DEFAULT_GATEWAY_3);
                m_IpAddress.txtDefWay44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_DEFAULT_GATEWAY_4);
                m_IpAddress.txtIpAddress6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_SRC_ADDR);
                m_IpAddress.txtDefWay6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_DEFAULT_GATEWAY);

                // DNS uses the same split: four octet boxes per IPv4 server plus one box for the
                // whole IPv6 address, for both the primary and secondary server.
                m_Dns.txtPrimary41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_PRIMARY_DNS_ADDR_1);
                m_Dns.txtPrimary42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_PRIMARY_DNS_ADDR_2);
                m_Dns.txtPrimary43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_PRIMARY_DNS_ADDR_3);
                m_Dns.txtPrimary44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_PRIMARY_DNS_ADDR_4);
                m_Dns.txtPrimary6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_PRIMARY_DNS_ADDR);
                m_Dns.txtSecondary41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SECONDARY_DNS_ADDR_1);
                m_Dns.txtSecondary42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SECONDARY_DNS_ADDR_2);
                m_Dns.txtSecondary43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SECONDARY_DNS_ADDR_3);
                m_Dns.txtSecondary44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SECONDARY_DNS_ADDR_4);
                m_Dns.txtSecondary6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_SECONDARY_DNS_ADDR);

                m_Sip.txtSIPSigPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_SIGNALING_PORT);
                m_Sip.txtUserAgentName.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_USERAGENT_NAME);
                // This is set through SelectedValue, so the stored string is matched against the
                // combo's value member, not against its displayed text as most other combos in
                // this method are.
                m_Sip.cmbSipServerType.SelectedValue = SSCommon.TDataListRead(terminalData, DefineValues.NE_PBX_CONNECT_TYPE);
                m_Sip.txtPrimUserId.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PRIMARY_SIP_USER_ID);
                m_Sip.txtPrimUserPass.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PRIMARY_SIP_PASS);
                // The primary, secondary and tertiary SIP servers each have a user ID, password,
                // IPv4 address, IPv6 address and port, read from their own set of keys.
                m_Sip.txtPrimIpv4.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_PRIMARY_SIP_ADDR);
                m_Sip.txtPrimIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_PRIMARY_SIP_ADDR);
                m_Sip.txtPrimPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PRIMARY_SIP_PORT);
                m_Sip.txtSecondUserId.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SECONDARY_SIP_USER_ID);
                m_Sip.txtSecondUserPass.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SECONDARY_SIP_PASS);
                m_Sip.txtSecondIpv4.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_SECONDARY_SIP_ADDR);
                m_Sip.txtSecondIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_SECONDARY_SIP_ADDR);
                m_Sip.txtSecondPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SECONDARY_SIP_PORT);
                m_Sip.txtTertiaryUserId.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_TERTIARY_SIP_USER_ID);
                m_Sip.txtTertiaryUserPass.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_TERTIARY_SIP_PASS);
                m_Sip.txtTertiaryIpv4.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV4_TERTIARY_SIP_ADDR);
                m_Sip.txtTertiaryIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_IPV6_TERTIARY_SIP_ADDR);
                m_Sip.txtTertiaryPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_TERTIARY_SIP_PORT);
                m_Sip.txtRegistSendInterval.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_REGIST_SEND_INTERVAL);
                m_Sip.txtInboundTimeout.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_INBOUND_DTMF_TIMEOUT);
                // Two keys are read: the timer selection and a separate text value, which is shown
                // only when the selection is not "-1".
                var expiredValue = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_HEALTCH_CHECK_TIMER);
                var expiredTextValue = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_HEALTCH_CHECK_TIMER_TEXT);
                // "-1" is put into the combo as-is, and the time box and its unit label are hidden
                // and emptied.
                if ("-1" == expiredValue)
                {
                    m_Sip.cmbCallHealthCheckTimer.SelectedValue = expiredValue;
                    m_Sip.txtCallHealthCheckTime.Visible = m_Sip.lblCallHealthCheckTimeUnit.Visible = false;
                    m_Sip.txtCallHealthCheckTime.Text = string.Empty;
                }
                else
                {
                    // Any other stored selection, for example "0" or a number, is forced to combo
                    // value "0", and the separate text key fills the now-visible time box.
                    m_Sip.cmbCallHealthCheckTimer.SelectedValue = "0";
                    m_Sip.txtCallHealthCheckTime.Visible = m_Sip.lblCallHealthCheckTimeUnit.Visible = true;
                    m_Sip.txtCallHealthCheckTime.Text = expiredTextValue;
                }

                // The range label texts depend on Device.IsIxTerminal with the device name, not on
                // m_ReleaseType; all three SIP servers get the same pair of texts.
                if (Device.IsIxTerminal(m_DeviceTypeName))
                {
                    m_Sip.lblPrimIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_10;
                    m_Sip.lblPrimIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_13;
                    m_Sip.lblSecondIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_10;
                    m_Sip.lblSecondIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_13;
                    m_Sip.lblTertiaryIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_10;
                    m_Sip.lblTertiaryIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_13;
                }
                else
                {
                    m_Sip.lblPrimIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_21;
                    m_Sip.lblPrimIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_22;
                    m_Sip.lblSecondIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_21;
                    m_Sip.lblSecondIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_22;
                    m_Sip.lblTertiaryIpv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_21;
                    m_Sip.lblTertiaryIpv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_22;
                }

                // The multicast address uses the same four-octet-plus-IPv6 layout as the address
                // fields above.
                m_Multi.txtIpv41.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MCAST_IPV4_ADDR_1);
                m_Multi.txtIpv42.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MCAST_IPV4_ADDR_2);
                m_Multi.txtIpv43.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MCAST_IPV4_ADDR_3);
                m_Multi.txtIpv44.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MCAST_IPV4_ADDR_4);
                m_Multi.txtIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MCAST_IPV6_ADDR);
                //機種に応じて、ラベル表示切替
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    m_Multi.lblMulticast.Text = SSConstLanguage.LanguageData.NeLblMultiPaging;
                }
                else
                {
                    m_Multi.lblMulticast.Text = SSConstLanguage.LanguageData.NeLblMultiCalling;
                }

                //機種に応じて、キー名の切替
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // KeyName rebinding must agree with the values loaded into the same controls
                    // further down (the SIP block from 301 and the ONVIF block from 346), which
                    // test the same IsInterphone condition; interphones bind to the
                    // picture-delivery keys and ONVIF RTP ports.
                    m_Image.cmbSipFrameRate.KeyName = DefineValues.NE_PICTURE_DELIVERY_FRAMERATE;
                    m_Image.cmbSipProfile.KeyName = DefineValues.NE_PICTURE_DELIVERY_H264_QUALTIY;
                    m_Image.txtSipIPicture.KeyName = DefineValues.NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL;
                    m_Image.cmbSipBitRate.KeyName = DefineValues.NE_PICTURE_DELIVERY_BITRATE;
                    m_Image.txtSipRtpStartPort.KeyName = DefineValues.NE_VIDEO_RTP_START_PORT_1_INTERPHONE;
                    m_Image.txtSipRtpEndPort.KeyName = DefineValues.NE_VIDEO_RTP_END_PORT_1_INTERPHONE;
                    m_Image.cmbOnvifCodingMethod.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_ENCODER;
                    m_Image.cmbOnvifResolution.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_RESOLUTION;
                    m_Image.cmbOnvifFrameRate.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_FRAMERATE;
                    m_Image.cmbOnvifProfile.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY;
                    m_Image.txtOnvifIPicture.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL;
                    m_Image.cmbOnvifBitRate.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_BITRATE;
                    m_Image.cmbOnvifImageQuality.KeyName = DefineValues.NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY;
                    m_Image.txtOnvifDeliveryRtpStartPort.KeyName = DefineValues.NE_VIDEO_RTP_START_PORT_ONVIF;
                    m_Image.txtOnvifDeliveryRtpEndPort.KeyName = DefineValues.NE_VIDEO_RTP_END_PORT_ONVIF;
                    m_Image.cmbOnvifVmsType.KeyName = DefineValues.NE_VIDEO_VMS_TYPE_INTERPHONE;
                }
                else
                {
                    // Non-interphone devices bind the SIP-side controls to the VIDEO_1 keys and
                    // the ONVIF-side controls to the VIDEO_2 keys, with the doorphone RTP port
                    // keys.
                    m_Image.cmbSipFrameRate.KeyName = DefineValues.NE_VIDEO_1_FRAMERATE;
                    m_Image.cmbSipProfile.KeyName = DefineValues.NE_VIDEO_1_H264_QUALTIY;
                    m_Image.txtSipIPicture.KeyName = DefineValues.NE_VIDEO_1_I_PICTURE_INTERVAL;
                    m_Image.cmbSipBitRate.KeyName = DefineValues.NE_VIDEO_1_BITRATE;
                    m_Image.txtSipRtpStartPort.KeyName = DefineValues.NE_VIDEO_RTP_START_PORT_1_DOORPHONE;
                    m_Image.txtSipRtpEndPort.KeyName = DefineValues.NE_VIDEO_RTP_END_PORT_1_DOORPHONE;
                    m_Image.cmbOnvifCodingMethod.KeyName = DefineValues.NE_VIDEO_2_ENCODER;
                    m_Image.cmbOnvifResolution.KeyName = DefineValues.NE_VIDEO_2_RESOLUTION;
                    m_Image.cmbOnvifFrameRate.KeyName = DefineValues.NE_VIDEO_2_FRAMERATE;
                    m_Image.cmbOnvifProfile.KeyName = DefineValues.NE_VIDEO_2_H264_QUALTIY;
                    m_Image.txtOnvifIPicture.KeyName = DefineValues.NE_VIDEO_2_I_PICTURE_INTERVAL;
                    m_Image.cmbOnvifBitRate.KeyName = DefineValues.NE_VIDEO_2_BITRATE;
                    m_Image.cmbOnvifImageQuality.KeyName = DefineValues.NE_VIDEO_2_JPEG_QUALTIY;
                    m_Image.txtOnvifDeliveryRtpStartPort.KeyName = DefineValues.NE_VIDEO_RTP_START_PORT_2_DOORPHONE;
                    m_Image.txtOnvifDeliveryRtpEndPort.KeyName = DefineValues.NE_VIDEO_RTP_END_PORT_2_DOORPHONE;
                    m_Image.cmbOnvifVmsType.KeyName = DefineValues.NE_VIDEO_VMS_TYPE_DOORPHONE;
                }

                //コンボボックスの項目を作り直す
                m_Image.cmbSipCodingMethod.Items.Clear();
                // All thirteen image combo lists are emptied before refilling, so that reloading
                // the same display does not add the items a second time.
                m_Image.cmbSipResolution.Items.Clear();
                m_Image.cmbSipFrameRate.Items.Clear();
                m_Image.cmbSipProfile.Items.Clear();
                m_Image.cmbSipBitRate.Items.Clear();
                m_Image.cmbSipImageQuality.Items.Clear();
                m_Image.cmbOnvifCodingMethod.Items.Clear();
                m_Image.cmbOnvifResolution.Items.Clear();
                m_Image.cmbOnvifFrameRate.Items.Clear();
                m_Image.cmbOnvifProfile.Items.Clear();
                m_Image.cmbOnvifBitRate.Items.Clear();
                m_Image.cmbOnvifImageQuality.Items.Clear();
                m_Image.cmbOnvifVmsType.Items.Clear();

                // These lists are the same for every release type; the SIP resolution list always
                // uses the default VideoResolution items, whatever the ONVIF resolution list gets
                // below.
                m_Image.cmbSipCodingMethod.Items.AddRange(ComboBoxItems.VideoEncorder.Values.ToArray());
                m_Image.cmbSipResolution.Items.AddRange(ComboBoxItems.VideoResolution.Values.ToArray());
                m_Image.cmbSipProfile.Items.AddRange(ComboBoxItems.VideoH264.Values.ToArray());
                m_Image.cmbSipImageQuality.Items.AddRange(ComboBoxItems.OneToTen.ToArray());

                m_Image.cmbOnvifCodingMethod.Items.AddRange(ComboBoxItems.VideoEncorder.Values.ToArray());
                m_Image.cmbOnvifProfile.Items.AddRange(ComboBoxItems.VideoH264.Values.ToArray());
                m_Image.cmbOnvifImageQuality.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                m_Image.cmbOnvifVmsType.Items.AddRange(ComboBoxItems.VideoVmsType.Values.ToArray());
                // The default resolution dictionary is kept in a local because the NewIX case may
                // swap it, and the same dictionary is used later to turn the stored ONVIF
                // resolution code into display text (347 and 360), so the shown text matches the
                // list that was loaded.
                Dictionary<string, string> onvifResolution = ComboBoxItems.VideoResolution;
                // Only the "IX" and "NewIX" cases fill the ONVIF resolution, both frame rate and
                // both bit rate lists; with any other release type those five combos stay empty.
                switch (m_ReleaseType)
                {
                    case "IX":
                        m_Image.cmbOnvifResolution.Items.AddRange(onvifResolution.Values.ToArray());
                        m_Image.cmbSipFrameRate.Items.AddRange(ComboBoxItems.VideoFramerate.ToArray());
                        m_Image.cmbOnvifFrameRate.Items.AddRange(ComboBoxItems.VideoFramerate.ToArray());
                        m_Image.cmbSipBitRate.Items.AddRange(ComboBoxItems.VideoBitrate.ToArray());
                        m_Image.cmbOnvifBitRate.Items.AddRange(ComboBoxItems.VideoBitrate.ToArray());
                        break;

                    case "NewIX":
                        // The empty branch is deliberate: for these two device names
                        // onvifResolution stays the default VideoResolution dictionary.
                        if ("IX-MV7" == m_DeviceTypeName || "IX-MV7T" == m_DeviceTypeName)
                        {
                        }
                        else if ("IX-DVM" == m_DeviceTypeName)
                        {
                            onvifResolution = ComboBoxItems.VideoResolutionMullion;
                        }
                        else
                        {
                            onvifResolution = ComboBoxItems.VideoResolutionVer3;
                        }

                        m_Image.cmbOnvifResolution.Items.AddRange(onvifResolution.Values.ToArray());
                        // Frame rate lists use the picture-delivery rates for NewIX interphones
                        // and the Ver3 rates otherwise; both the SIP and ONVIF combos get the same
                        // list.
                        if (Device.IsNewIXInterphone(m_DeviceTypeName))
                        {
                            m_Image.cmbSipFrameRate.Items.AddRange(ComboBoxItems.PictureDeliveryFramerate.ToArray());
                            m_Image.cmbOnvifFrameRate.Items.AddRange(ComboBoxItems.PictureDeliveryFramerate.ToArray());
                        }
                        else
                        {
                            m_Image.cmbSipFrameRate.Items.AddRange(ComboBoxItems.VideoFramerateVer3.ToArray());
                            m_Image.cmbOnvifFrameRate.Items.AddRange(ComboBoxItems.VideoFramerateVer3.ToArray());
                        }

                        // In the NewIX case the two bit rate combos are filled from different
                        // lists: picture-delivery rates for SIP and Ver3 video rates for ONVIF.
                        m_Image.cmbSipBitRate.Items.AddRange(ComboBoxItems.PictureDeliveryBitrate.ToArray());
                        m_Image.cmbOnvifBitRate.Items.AddRange(ComboBoxItems.VideoBitrateVer3.ToArray());
                        break;
                }

                //静止画配信
                string sipPictureDeliveryUse = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_USE);
                // Three-way radio pattern, repeated below for display, ONVIF delivery, dual
                // stream, distortion correction and NTP: "1" checks the first button, "2" the
                // second, and anything else unchecks both so no stale choice remains.
                if ("1" == sipPictureDeliveryUse)
                    m_Image.rbSipPictureDeliveryUseYes.Checked = true;
                else if ("2" == sipPictureDeliveryUse)
                    m_Image.rbSipPictureDeliveryUseNo.Checked = true;
                else
                {
                    m_Image.rbSipPictureDeliveryUseYes.Checked = false;
                    m_Image.rbSipPictureDeliveryUseNo.Checked = false;
                }

                //映像符号化方式
                m_Image.cmbSipCodingMethod.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoEncorder, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_ENCODER));
                //解像度
                m_Image.cmbSipResolution.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoResolution, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_RESOLUTION));
                //表示設定
                string sipDisplayValue = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_DISPLAY);
                // "1" selects the wide display option and "2" the normal one.
                if ("1" == sipDisplayValue)
                    m_Image.rbSipDisplayWide.Checked = true;
                else if ("2" == sipDisplayValue)
                    m_Image.rbSipDisplayNormal.Checked = true;
                else
                {
                    m_Image.rbSipDisplayWide.Checked = false;
                    m_Image.rbSipDisplayNormal.Checked = false;
                }

                //機種に応じて、フレームレートに関連する項目を設定
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // Frame rate, bit rate and JPEG quality values go straight into Text, matching
                    // their combos being filled from plain lists; encoder, resolution, profile and
                    // VMS type codes go through GetDicsValue with the same dictionary whose Values
                    // filled that combo.
                    m_Image.cmbSipFrameRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_FRAMERATE);
                    m_Image.cmbSipProfile.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoH264, SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_H264_QUALTIY));
                    m_Image.txtSipIPicture.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL);
                    m_Image.cmbSipBitRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_BITRATE);
                    m_Image.txtSipRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_START_PORT_1_INTERPHONE);
                    m_Image.txtSipRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_END_PORT_1_INTERPHONE);
                }
                else
                {
                    m_Image.cmbSipFrameRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_FRAMERATE);
                    m_Image.cmbSipProfile.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoH264, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_H264_QUALTIY));
                    m_Image.txtSipIPicture.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_I_PICTURE_INTERVAL);
                    m_Image.cmbSipBitRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_BITRATE);
                    m_Image.txtSipRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_START_PORT_1_DOORPHONE);
                    m_Image.txtSipRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_END_PORT_1_DOORPHONE);
                }

                // JPEG quality is read from the VIDEO_1 key for every device type; its KeyName is
                // not rebound in this method.
                m_Image.cmbSipImageQuality.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_1_JPEG_QUALTIY);

                //ONVIF
                string onvifPictureDeliveryUse = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_USE);
                // Same three-way pattern for ONVIF picture delivery use.
                if ("1" == onvifPictureDeliveryUse)
                    m_Image.rbOnvifPictureDeliveryUseYes.Checked = true;
                else if ("2" == onvifPictureDeliveryUse)
                    m_Image.rbOnvifPictureDeliveryUseNo.Checked = true;
                else
                {
                    m_Image.rbOnvifPictureDeliveryUseYes.Checked = false;
                    m_Image.rbOnvifPictureDeliveryUseNo.Checked = false;
                }

                //2ストリーム利用
                string onvifDualStreamUse = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_DUAL_STREAM);
                // Same three-way pattern for the dual stream setting, with "1" meaning the use
                // button.
                if ("1" == onvifDualStreamUse)
                    m_Image.rbOnvifDualStreamUse.Checked = true;
                else if ("2" == onvifDualStreamUse)
                    m_Image.rbOnvifDualStreamNotUse.Checked = true;
                else
                {
                    m_Image.rbOnvifDualStreamUse.Checked = false;
                    m_Image.rbOnvifDualStreamNotUse.Checked = false;
                }

                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    m_Image.cmbOnvifCodingMethod.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoEncorder, SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_ENCODER));
                    // Uses onvifResolution rather than ComboBoxItems.VideoResolution, so an IX-DVM
                    // or other NewIX device gets text from the same dictionary that filled the
                    // ONVIF resolution list.
                    m_Image.cmbOnvifResolution.Text = SSCommon.GetDicsValue(onvifResolution, SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_RESOLUTION));
                    m_Image.cmbOnvifFrameRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_FRAMERATE);
                    m_Image.cmbOnvifProfile.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoH264, SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY));
                    m_Image.txtOnvifIPicture.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL);
                    m_Image.cmbOnvifBitRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_BITRATE);
                    m_Image.cmbOnvifImageQuality.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY);
                    m_Image.txtOnvifDeliveryRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_START_PORT_ONVIF);
                    m_Image.txtOnvifDeliveryRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_END_PORT_ONVIF);
                    m_Image.cmbOnvifVmsType.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoVmsType, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_VMS_TYPE_INTERPHONE));
                }
                else
                {
                    m_Image.cmbOnvifCodingMethod.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoEncorder, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_ENCODER));
                    m_Image.cmbOnvifResolution.Text = SSCommon.GetDicsValue(onvifResolution, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_RESOLUTION));
                    m_Image.cmbOnvifFrameRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_FRAMERATE);
                    m_Image.cmbOnvifProfile.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoH264, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_H264_QUALTIY));
                    m_Image.txtOnvifIPicture.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_I_PICTURE_INTERVAL);
                    m_Image.cmbOnvifBitRate.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_BITRATE);
                    m_Image.cmbOnvifImageQuality.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_2_JPEG_QUALTIY);
                    m_Image.txtOnvifDeliveryRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_START_PORT_2_DOORPHONE);
                    m_Image.txtOnvifDeliveryRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_END_PORT_2_DOORPHONE);
                    m_Image.cmbOnvifVmsType.Text = SSCommon.GetDicsValue(ComboBoxItems.VideoVmsType, SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_VMS_TYPE_DOORPHONE));
                }

                // The ONVIF receive port boxes are read from the _2_INTERPHONE keys for every
                // device type, outside the interphone test above.
                m_Image.txtOnvifReceiveRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_START_PORT_2_INTERPHONE);
                m_Image.txtOnvifReceiveRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_RTP_END_PORT_2_INTERPHONE);

                //共通設定
                //歪曲補正
                string distortionCorrection = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_DISTORTION_CORRECTION);
                // Same three-way pattern for distortion correction, which applies to both SIP and
                // ONVIF video.
                if ("1" == distortionCorrection)
                    m_Image.rbDistortionCorrectionUse.Checked = true;
                else if ("2" == distortionCorrection)
                    m_Image.rbDistortionCorrectionNotUse.Checked = true;
                else
                {
                    m_Image.rbDistortionCorrectionUse.Checked = false;
                    m_Image.rbDistortionCorrectionNotUse.Checked = false;
                }

                //音声コーデック方式
                //G.722はIXでは非対応のため、選択済の場合、無選択にする
                string audioEncoder = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_ENCODER);
                // The branch order matters: with m_ReleaseType "IX" and a stored "3", the G.722
                // test fails, the "1" test fails, and the else branch unchecks all three buttons.
                if ("2" == audioEncoder)
                    m_Sound.rbAlaw.Checked = true;
                else if ("3" == audioEncoder && m_ReleaseType != "IX")
                    m_Sound.rbG722.Checked = true;
                else if ("1" == audioEncoder)
                    m_Sound.rbUlaw.Checked = true;
                else
                {
                    m_Sound.rbUlaw.Checked = false;
                    m_Sound.rbAlaw.Checked = false;
                    m_Sound.rbG722.Checked = false;
                }

                // The RTP send interval is written as raw combo text, not looked up through a
                // dictionary.
                m_Sound.cmbRtpSendInterval.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_RTP_SEND_INTERVAL);
                m_Sound.txtRtpIdle.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_RTP_IDLE_NOTICE_TIMER);

                //機種に応じて、キー名の切替
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // As with the image controls, KeyName and loaded value come from the same key
                    // in each branch, so the box is bound to the key it displays.
                    m_Sound.txtSipRtpStartPort.KeyName = DefineValues.NE_AUDIO_RTP_START_PORT_1_INTERPHONE;
                    m_Sound.txtSipRtpEndPort.KeyName = DefineValues.NE_AUDIO_RTP_END_PORT_1_INTERPHONE;
                    m_Sound.txtOnvifDeliveryRtpStartPort.KeyName = DefineValues.NE_AUDIO_RTP_START_PORT_ONVIF;
                    m_Sound.txtOnvifDeliveryRtpEndPort.KeyName = DefineValues.NE_AUDIO_RTP_END_PORT_ONVIF;
                    m_Sound.txtSipRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_START_PORT_1_INTERPHONE);
                    m_Sound.txtSipRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_END_PORT_1_INTERPHONE);
                    m_Sound.txtOnvifDeliveryRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_START_PORT_ONVIF);
                    m_Sound.txtOnvifDeliveryRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_END_PORT_ONVIF);
                    // Only the interphone branch loads the sound ONVIF receive port boxes; in the
                    // other branch they keep their previous text and their KeyName is not changed.
                    m_Sound.txtOnvifReceiveRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_START_PORT_2_INTERPHONE);
                    m_Sound.txtOnvifReceiveRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_END_PORT_2_INTERPHONE);
                }
                else
                {
                    // Non-interphone devices use the doorphone audio keys, with the ONVIF delivery
                    // ports taken from the _2_DOORPHONE keys.
                    m_Sound.txtSipRtpStartPort.KeyName = DefineValues.NE_AUDIO_RTP_START_PORT_1_DOORPHONE;
                    m_Sound.txtSipRtpEndPort.KeyName = DefineValues.NE_AUDIO_RTP_END_PORT_1_DOORPHONE;
                    m_Sound.txtOnvifDeliveryRtpStartPort.KeyName = DefineValues.NE_AUDIO_RTP_START_PORT_2_DOORPHONE;
                    m_Sound.txtOnvifDeliveryRtpEndPort.KeyName = DefineValues.NE_AUDIO_RTP_END_PORT_2_DOORPHONE;
                    m_Sound.txtSipRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_START_PORT_1_DOORPHONE);
                    m_Sound.txtSipRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_END_PORT_1_DOORPHONE);
                    m_Sound.txtOnvifDeliveryRtpStartPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_START_PORT_2_DOORPHONE);
                    m_Sound.txtOnvifDeliveryRtpEndPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_RTP_END_PORT_2_DOORPHONE);
                }

                //再生開始蓄積パケット数、最大蓄積パケット数
                m_Sound.cmbPlayStartPacket.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_PLAY_START_ACCUMELATION_PKT);
                // Both packet counts are written as raw combo text.
                m_Sound.cmbMaxPacket.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_MAX_ACCUMELATION_PKT);

                //パケット優先設定 Tos値
                m_Packet.txtAudioTosValue.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_AUDIO_TOS_VALUE);
                // The audio, video and SIP TOS values are copied as raw text with no range check
                // here.
                m_Packet.txtVideoTosValue.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VIDEO_TOS_VALUE);
                m_Packet.txtSipTosValue.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_SIP_TOS_VALUE);

                //VLAN設定
                string vlanUse = SSCommon.TDataListRead(terminalData, DefineValues.NE_VLAN_SETTING);
                // The stored VLAN code is turned into display text through EnableOrDisable, while
                // the VLAN ID and priority are copied as raw text.
                Dictionary<string, string> vlanSetting = ComboBoxItems.EnableOrDisable;
                m_Packet.cmbVlanSetting.Text = SSCommon.GetDicsValue(vlanSetting, vlanUse);
                m_Packet.txtVlanId.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VLAN_ID);
                m_Packet.cmbVlanPriorty.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_VLAN_PRIORITY);

                //時刻同期設定
                string ntpSetting = string.Empty;
                // For the "IX" release type the NTP flag comes from the base data under the BI_
                // key, otherwise from terminal data under the NE_ key, and both radio buttons are
                // rebound to the key the flag was read from; the initial empty value is always
                // overwritten by one of the branches.
                if ("IX" == m_ReleaseType)
                {
                    m_Ntp.rbNtpServerUseYes.KeyName = DefineValues.BI_NTP_USE_FLAG;
                    m_Ntp.rbNtpServerUseNo.KeyName = DefineValues.BI_NTP_USE_FLAG;
                    ntpSetting = SSCommon.TBDataListRead(terminallBaseData, DefineValues.BI_NTP_USE_FLAG);
                }
                else
                {
                    m_Ntp.rbNtpServerUseYes.KeyName = DefineValues.NE_NTP_USE_FLAG;
                    m_Ntp.rbNtpServerUseNo.KeyName = DefineValues.NE_NTP_USE_FLAG;
                    ntpSetting = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_USE_FLAG);
                }

                // "1" checks NTP use and "2" checks not-use; any other value, including an unknown
                // key, leaves both unchecked.
                if ("1" == ntpSetting)
                    m_Ntp.rbNtpServerUseYes.Checked = true;
                else if ("2" == ntpSetting)
                    m_Ntp.rbNtpServerUseNo.Checked = true;
                else
                {
                    m_Ntp.rbNtpServerUseYes.Checked = false;
                    m_Ntp.rbNtpServerUseNo.Checked = false;
                }

                // The NTP server addresses, ports and sync interval are always read from terminal
                // data, even when the use flag came from the base data.
                m_Ntp.txtNtpPrimServerIpv4.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_PRIMARY_SERVER_IPV4_ADDR);
                m_Ntp.txtNtpPrimServerIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_PRIMARY_SERVER_IPV6_ADDR);
                m_Ntp.txtNtpPrimServerPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_PRIMARY_PORT);
                m_Ntp.txtNtpSecondServerIpv4.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_SECONDARY_SERVER_IPV4_ADDR);
                m_Ntp.txtNtpSecondServerIpv6.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_SECONDARY_SERVER_IPV6_ADDR);
                m_Ntp.txtNtpSecondServerPort.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_SECONDARY_PORT);
                m_Ntp.txtSyncInterval.Text = SSCommon.TDataListRead(terminalData, DefineValues.NE_NTP_SYNC_INTERVAL);

                //入力可否切り替え
                InputControlIpAddress();
                // Together with InputControlIpAddress above, these calls run only after every
                // value and KeyName has been loaded, so they see the final radio and combo states,
                // and they still run while g_ControlUpdateValue is false.
                InputControlDns();
                InputControlSip();
                InputControlMulti();
                InputControlImage();
                InputControlSound();
                InputControlPacket();
                InputControlNtp();
            }
            catch (Exception ex)
            {
                // The log gets this class name and this method's name along with the exception.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // A bare throw rethrows with the original stack trace, so the caller must still
                // handle the failure after the message has been logged.
                throw;
            }
            finally
            {
                //以降はコントロールの更新チェックを行う。
                SSCommon.g_ControlUpdateValue = true;
                // ResumeLayout(false) ends the suspension without running the pending layout, and
                // the PerformLayout call below then lays out the display once after all the
                // changes.
                ResumeLayout(false);
                PerformLayout();
            }
        }

    }
}
