/*
 * Copies the values entered on the network-setting panels of the current terminal into the
 * program's shared terminal data. IsSaveTerminalData reads the IP address, DNS, SIP, multicast,
 * image, sound, packet-priority and NTP panels in turn. It writes each value under a fixed key
 * into MainDataList.TerminalList through TDataListWrite, and writes a smaller subset into this
 * terminal's entry of MainDataList.TerminalBaseList through TBDataListWrite. The terminal is
 * chosen by SSCommon.g_TerminalNumber, and the device type read at the start decides which key
 * names the video and audio values go to. A change of IP version or address-setting method also
 * rewrites the MAC settings file over the given SQLite connection and deletes the terminal's
 * association list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

using System.Data.SQLite;

namespace SupportTool.Displays
{
    /// <summary>
    /// ネットワーク設定表示クラス
    /// </summary>
    public partial class NetworkSetting : ChildDisplay
    {
        /// <summary>
        /// 端末入出力データセット(書き込み)
        /// </summary>
        /// <returns>true:正常, false:異常</returns>
        public bool IsSaveTerminalData(SQLiteConnection SqlConn)
        {
            // Result becomes true only after every write below has run, and the catch rethrows, so
            // a caller gets either true or the exception and never false.
            bool Result = false;

            try
            {
                //-------------
                // 初期化
                //-------------
                TerminalDataList TerminalData = MainDataList.TerminalList;
                // TerminalBaseList is indexed by the current terminal number in
                // SSCommon.g_TerminalNumber, so the TBDataListWrite calls change only this
                // terminal's base entry, while the TDataListWrite calls all go to the single
                // TerminalList.
                TerminalBaseDataList TerminalBaseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // m_DeviceType and m_DeviceTypeName are fields, so this overwrites them for the
                // whole display. In this method the name decides every Device.IsInterphone branch
                // below and the "IX-DVM" check for the ONVIF resolution table.
                m_DeviceType = SSCommon.TBDataListRead(TerminalBaseData, "BI_DEVICE_TYPE");
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;


                //-------------
                // ホスト名
                //-------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);
                SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);// ホスト名重複の危険性

                //-------------
                // IPv4 or IPv6
                //-------------
                string Ipv4Address = m_IpAddress.cmbIpv4.Text; //cmbIpv4に値
                // Both combo texts are read, but only the one matching the checked radio button is
                // used below.
                string Ipv6Address = m_IpAddress.cmbIpv6.Text; //cmbIpv6に値

                // The previous IP version and address-setting method are read from base data
                // before the branches below overwrite them. If they were read afterwards, the
                // change checks would always see equal values and never refresh the MAC file or
                // the association list.
                string tbIpVersion = SSCommon.TBDataListRead(TerminalBaseData, "NE_IP_VERSION");
                string tbAddressSetMethod = SSCommon.TBDataListRead(TerminalBaseData, "NE_ADDRESS_SET_METHOD");

                // The IP version is stored as "1" for IPv4 and "2" for IPv6, in both lists. If
                // neither radio button is checked, no version or address method is written and no
                // change check runs.
                if (m_IpAddress.rbIpv4.Checked == true)
                {
                    //-------------
                    // IP Version
                    //-------------
                    SSCommon.TDataListWrite(ref TerminalData, "NE_IP_VERSION", "1");
                    //-------------
                    // IPアドレス設定方式
                    //-------------
                    SSCommon.TDataListWrite(ref TerminalData, "NE_ADDRESS_SET_METHOD", SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV4, Ipv4Address));

                    //-------------
                    // 端末入出力データセット
                    //-------------
                    SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IP_VERSION", "1");
                    // The address method is stored as the key found in IPSetMethodV4 for the combo
                    // text, not as the displayed text. The check that follows compares the old
                    // base values with "1" and that key. An old version of "2" or a different old
                    // method triggers the MAC and association refresh, while saving unchanged
                    // settings again skips it.
                    SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_ADDRESS_SET_METHOD", SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV4, Ipv4Address));
                    
                    //IP設定方式、設定の子要素(STATIC かそれ以外か)の変更チェック
                    if ((tbIpVersion != "1") || 
                        (tbAddressSetMethod != SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV4, Ipv4Address)))
                    {
                        //Macアドレスファイルの書き込み
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber ,string.Empty);

                        // The MAC settings file for this terminal is written with an empty string
                        // first, and only then is its association list deleted, both only when the
                        // address scheme changed.
                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }

                }


                else if (m_IpAddress.rbIpv6.Checked == true)
                {
                    //-------------
                    // IP Version
                    //-------------
                    SSCommon.TDataListWrite(ref TerminalData, "NE_IP_VERSION", "2");
                    //-------------
                    // IPアドレス設定方式
                    //-------------
                    SSCommon.TDataListWrite(ref TerminalData, "NE_ADDRESS_SET_METHOD", SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV6, Ipv6Address));
                    
                    //-------------
                    // 端末入出力データセット
                    //-------------
                    SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IP_VERSION", "2");
                    SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_ADDRESS_SET_METHOD", SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV6, Ipv6Address));
                    // Same change check as the IPv4 branch, this time against "2" and the
                    // IPSetMethodV6 key. Switching from IPv4 to IPv6 always triggers it, whatever
                    // the method, because the old version differs.
                    if ((tbIpVersion != "2") || 
                        (tbAddressSetMethod != SSCommon.GetDicsStringKey(ComboBoxItems.IPSetMethodV6, Ipv6Address)))
                    {
                        //Macアドレスファイルの書き込み
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber ,string.Empty);

                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }
                }

                //-------------
                // サブネットマスク,デフォルトゲートウェイ
                //-------------

                //IPv4推奨設定.
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SRC_ADDR_1", m_IpAddress.txtIpAddress41.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SRC_ADDR_2", m_IpAddress.txtIpAddress42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SRC_ADDR_3", m_IpAddress.txtIpAddress43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SRC_ADDR_4", m_IpAddress.txtIpAddress44.Text);
				
                //端末入出力データセット
                string neIpv4SrcAddr = m_IpAddress.txtIpAddress41.Text;
                neIpv4SrcAddr = neIpv4SrcAddr + "." + m_IpAddress.txtIpAddress42.Text;
                neIpv4SrcAddr = neIpv4SrcAddr + "." + m_IpAddress.txtIpAddress43.Text;
                neIpv4SrcAddr = neIpv4SrcAddr + "." + m_IpAddress.txtIpAddress44.Text;
                //Ipv4のアドレスが未設定の場合
                if (string.IsNullOrEmpty(neIpv4SrcAddr.Replace(".", "")))
                {
                    // Four empty boxes produce "...", which is empty once the dots are removed. An
                    // unset address is therefore stored as an empty string rather than as three
                    // dots.
                    neIpv4SrcAddr = "";
                }
				//IPv4推奨設定.
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SRC_ADDR", neIpv4SrcAddr);
                // The joined address goes to both lists, while the per-octet keys above go only to
                // TerminalData.
                SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IPV4_SRC_ADDR", neIpv4SrcAddr);

                // The subnet mask and IPv4 gateway are stored one octet per key, _1 to _4, and
                // only in TerminalData. Unlike the source address, they are never joined.
                SSCommon.TDataListWrite(ref TerminalData, "NE_SUBNET_MASK_1", m_IpAddress.txtSubMask41.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SUBNET_MASK_2", m_IpAddress.txtSubMask42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SUBNET_MASK_3", m_IpAddress.txtSubMask43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SUBNET_MASK_4", m_IpAddress.txtSubMask44.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_DEFAULT_GATEWAY_1", m_IpAddress.txtDefWay41.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_DEFAULT_GATEWAY_2", m_IpAddress.txtDefWay42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_DEFAULT_GATEWAY_3", m_IpAddress.txtDefWay43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_DEFAULT_GATEWAY_4", m_IpAddress.txtDefWay44.Text);


                //グローバルIPアドレス設定
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);

                //端末入出力データセット
                SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);

                // The IPv6 source address above is written to both lists, but the IPv6 gateway
                // goes only to TerminalData.
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_DEFAULT_GATEWAY", m_IpAddress.txtDefWay6.Text);

                //-------------
                // プライマリDNS,セカンダリDNS(IPv4)
                //-------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_PRIMARY_DNS_ADDR_1", m_Dns.txtPrimary41.Text);
                // The DNS servers are stored octet by octet for IPv4 and as one string for IPv6,
                // and only in TerminalData.
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_PRIMARY_DNS_ADDR_2", m_Dns.txtPrimary42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_PRIMARY_DNS_ADDR_3", m_Dns.txtPrimary43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_PRIMARY_DNS_ADDR_4", m_Dns.txtPrimary44.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SECONDARY_DNS_ADDR_1", m_Dns.txtSecondary41.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SECONDARY_DNS_ADDR_2", m_Dns.txtSecondary42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SECONDARY_DNS_ADDR_3", m_Dns.txtSecondary43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SECONDARY_DNS_ADDR_4", m_Dns.txtSecondary44.Text);

                //-------------
                // プライマリDNS,セカンダリDNS(IPv6)
                //-------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_PRIMARY_DNS_ADDR", m_Dns.txtPrimary6.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_SECONDARY_DNS_ADDR", m_Dns.txtSecondary6.Text);

                //-------------
                // SIP - 共通設定
                //-------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_SIGNALING_PORT", m_Sip.txtSIPSigPort.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_USERAGENT_NAME", m_Sip.txtUserAgentName.Text);

                string SipServerType = m_Sip.cmbSipServerType.Text;
                // The SIP server type is stored as the SipServerType key that matches the combo's
                // display text.
                SSCommon.TDataListWrite(ref TerminalData, "NE_PBX_CONNECT_TYPE", SSCommon.GetDicsStringKey(ComboBoxItems.SipServerType, SipServerType));

                // The SIP user IDs, passwords, ports and addresses for the primary, secondary and
                // tertiary servers are stored exactly as typed in their text boxes.
                SSCommon.TDataListWrite(ref TerminalData, "NE_PRIMARY_SIP_USER_ID", m_Sip.txtPrimUserId.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_PRIMARY_SIP_PASS", m_Sip.txtPrimUserPass.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);

                // Of the SIP settings, only the primary server's IPv4 and IPv6 addresses are
                // copied into base data; the secondary and tertiary values stay in TerminalData
                // only.
                SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_PRIMARY_SIP_PORT", m_Sip.txtPrimPort.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_SECONDARY_SIP_USER_ID", m_Sip.txtSecondUserId.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SECONDARY_SIP_PASS", m_Sip.txtSecondUserPass.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_SECONDARY_SIP_ADDR", m_Sip.txtSecondIpv4.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_SECONDARY_SIP_ADDR", m_Sip.txtSecondIpv6.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_SECONDARY_SIP_PORT", m_Sip.txtSecondPort.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_TERTIARY_SIP_USER_ID", m_Sip.txtTertiaryUserId.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_TERTIARY_SIP_PASS", m_Sip.txtTertiaryUserPass.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV4_TERTIARY_SIP_ADDR", m_Sip.txtTertiaryIpv4.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_IPV6_TERTIARY_SIP_ADDR", m_Sip.txtTertiaryIpv6.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_TERTIARY_SIP_PORT", m_Sip.txtTertiaryPort.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_REGIST_SEND_INTERVAL", m_Sip.txtRegistSendInterval.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_INBOUND_DTMF_TIMEOUT", m_Sip.txtInboundTimeout.Text);

                //---------------------------
                // SIP - コール健全性チェック設定
                //---------------------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_HEALTCH_CHECK_TIMER", SSCommon.TryParseString(m_Sip.cmbCallHealthCheckTimer.SelectedValue));

                // コール健全性チェック単位秒:「使用しない」が選択されたときはテキストボックスをクリアする
                if ("-1".Equals(SSCommon.TryParseString(m_Sip.cmbCallHealthCheckTimer.SelectedValue))) 
                    m_Sip.txtCallHealthCheckTime.Text = string.Empty;

                // When the health-check combo's selected value, converted by TryParseString, is
                // "-1", the text box was just cleared. An empty string is then stored here, and
                // the panel's box stays empty as a side effect.
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_HEALTCH_CHECK_TIMER_TEXT", m_Sip.txtCallHealthCheckTime.Text);

                //-------------
                // Multicast
                //-------------
                SSCommon.TDataListWrite(ref TerminalData, "NE_MCAST_IPV4_ADDR_1", m_Multi.txtIpv41.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_MCAST_IPV4_ADDR_2", m_Multi.txtIpv42.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_MCAST_IPV4_ADDR_3", m_Multi.txtIpv43.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_MCAST_IPV4_ADDR_4", m_Multi.txtIpv44.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_MCAST_IPV6_ADDR", m_Multi.txtIpv6.Text);

                //-------------
                // 映像
                //-------------
                if (m_Image.rbSipPictureDeliveryUseYes.Checked == true)
                {
                    // Radio pairs are stored as "1" for the first choice and "2" for the second,
                    // and if neither button is checked the key is not written at all. The same
                    // pattern applies to display mode, ONVIF delivery, dual stream and distortion
                    // correction below.
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_USE", "1");
                }
                else if (m_Image.rbSipPictureDeliveryUseNo.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_USE", "2");
                }
                //-------------
                // 映像 - 映像配信
                //-------------
                string SipCodingMethod = m_Image.cmbSipCodingMethod.Text;
                // The encoder, resolution and H.264 profile combos are stored as dictionary keys
                // looked up from their display text, while the frame-rate, bitrate and quality
                // combos are stored as their raw text.
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_ENCODER", SSCommon.GetDicsStringKey(ComboBoxItems.VideoEncorder, SipCodingMethod));
                
                string SipResolution = m_Image.cmbSipResolution.Text;
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_RESOLUTION", SSCommon.GetDicsStringKey(ComboBoxItems.VideoResolution, SipResolution));

                if (m_Image.rbSipDisplayWide.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_DISPLAY", "1");
                }
                else if (m_Image.rbSipDisplayNormal.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_DISPLAY", "2");
                }
                // The SIP JPEG quality always goes to the VIDEO_1 key, whatever the device type,
                // unlike the settings in the branch just below.
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_JPEG_QUALTIY", m_Image.cmbSipImageQuality.Text);

                string SipProfile = m_Image.cmbSipProfile.Text;
                // Device.IsInterphone on the type name read at the start picks the key family.
                // Interphones use the PICTURE_DELIVERY_* and *_INTERPHONE keys, and other devices
                // use VIDEO_1_* and *_DOORPHONE. The same controls feed both branches, so only the
                // key names differ.
                if (Device.IsInterphone(m_DeviceTypeName))                                              // 屋内の場合
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_FRAMERATE", m_Image.cmbSipFrameRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_H264_QUALTIY", SSCommon.GetDicsStringKey(ComboBoxItems.VideoH264, SipProfile));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL", m_Image.txtSipIPicture.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_BITRATE", m_Image.cmbSipBitRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_START_PORT_1_INTERPHONE", m_Image.txtSipRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_END_PORT_1_INTERPHONE", m_Image.txtSipRtpEndPort.Text);
                }
                else                                                                                    // 屋外の場合
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_FRAMERATE", m_Image.cmbSipFrameRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_H264_QUALTIY", SSCommon.GetDicsStringKey(ComboBoxItems.VideoH264, SipProfile));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_I_PICTURE_INTERVAL", m_Image.txtSipIPicture.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_1_BITRATE", m_Image.cmbSipBitRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_START_PORT_1_DOORPHONE", m_Image.txtSipRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_END_PORT_1_DOORPHONE", m_Image.txtSipRtpEndPort.Text);
                }

                //-------------
                // 映像 - ONVIF映像配信
                //-------------
                if (m_Image.rbOnvifPictureDeliveryUseYes.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_USE", "1");
                }
                else if (m_Image.rbOnvifPictureDeliveryUseNo.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_USE", "2");
                }

                //-------------
                // 映像 - ONVIF受信
                //-------------
                if (m_Image.rbOnvifDualStreamUse.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_DUAL_STREAM", "1");
                }
                else if (m_Image.rbOnvifDualStreamNotUse.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_DUAL_STREAM", "2");
                }

                string OnvifCodingMethod = m_Image.cmbOnvifCodingMethod.Text;
                string OnvifResolution = m_Image.cmbOnvifResolution.Text;
                string OnvifProfile = m_Image.cmbOnvifProfile.Text;
                string OnvifVmsType = m_Image.cmbOnvifVmsType.Text;

                // The resolution table defaults to VideoResolution. Only the non-interphone branch
                // can replace it, so interphones always look up the ONVIF resolution in the
                // default table.
                Dictionary<string, string> ResolutionDicts = ComboBoxItems.VideoResolution;

                if (Device.IsInterphone(m_DeviceTypeName))                                              // 屋内の場合
                {
                    // The interphone ONVIF values, including JPEG quality, RTP delivery ports and
                    // VMS type, go to the PICTURE_DELIVERY_ONVIF_* and ONVIF port keys.
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_ENCODER", SSCommon.GetDicsStringKey(ComboBoxItems.VideoEncorder, OnvifCodingMethod));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_RESOLUTION", SSCommon.GetDicsStringKey(ResolutionDicts, OnvifResolution));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_FRAMERATE", m_Image.cmbOnvifFrameRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY", SSCommon.GetDicsStringKey(ComboBoxItems.VideoH264, OnvifProfile));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL", m_Image.txtOnvifIPicture.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_BITRATE", m_Image.cmbOnvifBitRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY", m_Image.cmbOnvifImageQuality.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_START_PORT_ONVIF", m_Image.txtOnvifDeliveryRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_END_PORT_ONVIF", m_Image.txtOnvifDeliveryRtpEndPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_VMS_TYPE_INTERPHONE", SSCommon.GetDicsStringKey(ComboBoxItems.VideoVmsType, OnvifVmsType));
                }
                else                                                                                    // 屋外の場合
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_ENCODER", SSCommon.GetDicsStringKey(ComboBoxItems.VideoEncorder, OnvifCodingMethod));
                    // For the "NewIX" release type, the ONVIF resolution is looked up in
                    // VideoResolutionMullion for the "IX-DVM" device and in VideoResolutionVer3
                    // for any other device. Other release types keep VideoResolution.
                    if ("NewIX" == m_ReleaseType)                        //New-IXの場合
                    {
                        if ("IX-DVM" == m_DeviceTypeName)
                        {
                            ResolutionDicts = ComboBoxItems.VideoResolutionMullion;
                        }
                        else
                        {
                            ResolutionDicts = ComboBoxItems.VideoResolutionVer3;
                        }
                    }
                    // The lookup uses whichever table was chosen above, so the same combo text can
                    // be stored as a different key depending on release and device type.
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_RESOLUTION", SSCommon.GetDicsStringKey(ResolutionDicts, OnvifResolution));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_FRAMERATE", m_Image.cmbOnvifFrameRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_H264_QUALTIY", SSCommon.GetDicsStringKey(ComboBoxItems.VideoH264, OnvifProfile));
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_I_PICTURE_INTERVAL", m_Image.txtOnvifIPicture.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_BITRATE", m_Image.cmbOnvifBitRate.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_2_JPEG_QUALTIY", m_Image.cmbOnvifImageQuality.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_START_PORT_2_DOORPHONE", m_Image.txtOnvifDeliveryRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_END_PORT_2_DOORPHONE", m_Image.txtOnvifDeliveryRtpEndPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_VMS_TYPE_DOORPHONE", SSCommon.GetDicsStringKey(ComboBoxItems.VideoVmsType, OnvifVmsType));
                }

                // The ONVIF receive ports are written to the *_2_INTERPHONE keys for every device
                // type, because these two writes sit outside the interphone branch.
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_START_PORT_2_INTERPHONE", m_Image.txtOnvifReceiveRtpStartPort.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_RTP_END_PORT_2_INTERPHONE", m_Image.txtOnvifReceiveRtpEndPort.Text);

                //-------------
                // 映像 - ONVIF映像受信
                //-------------
                
                if (m_Image.rbDistortionCorrectionUse.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_DISTORTION_CORRECTION", "1");
                }
                else if(m_Image.rbDistortionCorrectionNotUse.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_DISTORTION_CORRECTION", "2");
                }

                //-------------
                // 音声
                //-------------
                
                if (m_Sound.rbAlaw.Checked == true)
                {
                    // The audio codec codes do not follow the order of the checks: rbAlaw stores
                    // "2", rbG722 stores "3" and rbUlaw stores "1". If none of them is checked, no
                    // codec is written.
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_ENCODER", "2");
                }
                else if (m_Sound.rbG722.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_ENCODER", "3");
                }
                else if (m_Sound.rbUlaw.Checked == true)
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_ENCODER", "1");
                }

                // The RTP send interval is stored as the combo text, and the idle notice timer is
                // stored as typed.
                SSCommon.TDataListWrite(ref TerminalData, "NE_RTP_SEND_INTERVAL", m_Sound.cmbRtpSendInterval.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_RTP_IDLE_NOTICE_TIMER", m_Sound.txtRtpIdle.Text);
                
                // Interphones store six audio port values, including the ONVIF receive range.
                // Other devices store four, and the values in their ONVIF receive port boxes are
                // not written.
                if (Device.IsInterphone(m_DeviceTypeName))                                              // 屋内の場合
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_START_PORT_1_INTERPHONE", m_Sound.txtSipRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_END_PORT_1_INTERPHONE", m_Sound.txtSipRtpEndPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_START_PORT_ONVIF", m_Sound.txtOnvifDeliveryRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_END_PORT_ONVIF", m_Sound.txtOnvifDeliveryRtpEndPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_START_PORT_2_INTERPHONE", m_Sound.txtOnvifReceiveRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_END_PORT_2_INTERPHONE", m_Sound.txtOnvifReceiveRtpEndPort.Text);

                }
                else
                {
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_START_PORT_1_DOORPHONE", m_Sound.txtSipRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_END_PORT_1_DOORPHONE", m_Sound.txtSipRtpEndPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_START_PORT_2_DOORPHONE", m_Sound.txtOnvifDeliveryRtpStartPort.Text);
                    SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_RTP_END_PORT_2_DOORPHONE", m_Sound.txtOnvifDeliveryRtpEndPort.Text);
                }

                // The play-start and maximum accumulation packet counts are stored as the combo
                // text, not as dictionary keys.
                SSCommon.TDataListWrite(ref TerminalData, "NE_PLAY_START_ACCUMELATION_PKT", m_Sound.cmbPlayStartPacket.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_MAX_ACCUMELATION_PKT", m_Sound.cmbMaxPacket.Text);

                //-------------
                // 優先度付きパケット
                //-------------

                SSCommon.TDataListWrite(ref TerminalData, "NE_AUDIO_TOS_VALUE", m_Packet.txtAudioTosValue.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_VIDEO_TOS_VALUE", m_Packet.txtVideoTosValue.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_SIP_TOS_VALUE", m_Packet.txtSipTosValue.Text);

                string VlanSetting = m_Packet.cmbVlanSetting.Text;
                // The VLAN setting is stored as the EnableOrDisable key for the combo text, while
                // the VLAN ID and priority are stored as typed.
                SSCommon.TDataListWrite(ref TerminalData, "NE_VLAN_SETTING", SSCommon.GetDicsStringKey(ComboBoxItems.EnableOrDisable, VlanSetting));

                SSCommon.TDataListWrite(ref TerminalData, "NE_VLAN_ID", m_Packet.txtVlanId.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_VLAN_PRIORITY", m_Packet.cmbVlanPriorty.Text);

                //-------------
                // NTP
                //-------------
                if(m_ReleaseType == "IX")
                {
                    // For "IX" the NTP flag goes to TerminalData under the NE_ key and to base
                    // data under both the NE_ and BI_ keys, with the same value in each.
                    if (m_Ntp.rbNtpServerUseYes.Checked == true)
                    {
                        SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_USE_FLAG", "1");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_NTP_USE_FLAG", "1");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "BI_NTP_USE_FLAG", "1");
                    }
                    else if (m_Ntp.rbNtpServerUseNo.Checked == true)
                    {
                        SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_USE_FLAG", "2");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_NTP_USE_FLAG", "2");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "BI_NTP_USE_FLAG", "2");
                    }
                }
                else if(m_ReleaseType == "NewIX")
                {
                    if (m_Ntp.rbNtpServerUseYes.Checked == true)
                    {
                        // For "NewIX" the flag goes to TerminalData, and its copy in base data
                        // follows it. Any other release type writes no NTP flag.
                        SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_USE_FLAG", "1");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_NTP_USE_FLAG", "1");
                    }
                    else if (m_Ntp.rbNtpServerUseNo.Checked == true)
                    {
                        SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_USE_FLAG", "2");
                        SSCommon.TBDataListWrite(ref TerminalBaseData, "NE_NTP_USE_FLAG", "2");
                    }
                }

                // The NTP server addresses, ports and sync interval are written for every release
                // type, even one for which no NTP flag was written above.
                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_PRIMARY_SERVER_IPV4_ADDR", m_Ntp.txtNtpPrimServerIpv4.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_PRIMARY_SERVER_IPV6_ADDR", m_Ntp.txtNtpPrimServerIpv6.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_PRIMARY_PORT", m_Ntp.txtNtpPrimServerPort.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_SECONDARY_SERVER_IPV4_ADDR", m_Ntp.txtNtpSecondServerIpv4.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_SECONDARY_SERVER_IPV6_ADDR", m_Ntp.txtNtpSecondServerIpv6.Text);
                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_SECONDARY_PORT", m_Ntp.txtNtpSecondServerPort.Text);

                SSCommon.TDataListWrite(ref TerminalData, "NE_NTP_SYNC_INTERVAL", m_Ntp.txtSyncInterval.Text);

                // This line is reached only when every write above has completed without throwing.
                Result = true;          // 書き込み終了
            }
            catch (Exception err)
            {
                // The error is reported with this class and method name and then rethrown
                // unchanged. Nothing in this method undoes the writes that were already made
                // before the failure.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, err);
                throw;
            }
            return Result;

        }


    }
}
