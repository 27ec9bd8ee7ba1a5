/*
 * Builds the network settings screen by stacking eight settings panels (IP address, DNS, SIP,
 * multicast, image, sound, QoS packet priority, NTP) under a docked title label in one vertical
 * column. The constructor runs in a fixed order: it creates the designer controls, adds and
 * positions the panels, tags each input with a key string, fills the combo boxes, calls
 * ClearTerminalData, and only then attaches the event handlers. The handlers show or hide and
 * enable or disable dependent inputs when the IP version, the video encoding method or the health
 * check timer changes, and one validator sets the shared edit flag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Controls;

namespace SupportTool.Displays
{
    /// <summary>
    ///  基本設定クラス
    /// </summary>
    public partial class NetworkSetting : ChildDisplay
    {
        /// <summary>
        /// IPアドレスのコントロール
        /// </summary>
        IpAddressSetting m_IpAddress = new IpAddressSetting();
        /// <summary>
        /// DNSサーバのコントロール
        /// </summary>
        DnsServerSetting m_Dns = new DnsServerSetting();
        /// <summary>
        /// SIP関連のコントロール
        /// </summary>
        SIP m_Sip = new SIP();
        /// <summary>
        /// マルチキャストアドレスのコントロール
        /// </summary>
        MulticastAddress m_Multi = new MulticastAddress();
        /// <summary>
        /// 画像関連のコントロール
        /// </summary>
        ImageWithCamera m_Image = new ImageWithCamera();
        /// <summary>
        /// 音声関連のコントロール
        /// </summary>
        Sound m_Sound = new Sound();
        /// <summary>
        /// QoS関連のコントロール
        /// </summary>
        PriorityPacket m_Packet = new PriorityPacket();
        /// <summary>
        /// NTPサーバ設定関連のコントロール
        /// </summary>
        NTP m_Ntp = new NTP();

        /// <summary>
        /// 端末種別
        /// </summary>
        string m_DeviceType = string.Empty;

        /// <summary>
        /// 端末種別名称
        /// </summary>
        string m_DeviceTypeName = string.Empty;

        /// <summary>
        /// リリース種別
        /// </summary>
        string m_ReleaseType = string.Empty;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public NetworkSetting()
        {
            // Any exception in the steps below is logged and shown through MessageError and then
            // rethrown, so a failure in any Initialize method stops construction of the screen.
            try
            {
                SSCommon.WriteLog("Debug::NetworkSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");

                // InitializeComponent must run first because it creates lblTitle, which
                // InitializeFontAndLabelText and the layout code below both read.
                InitializeComponent();
                InitializeFontAndLabelText();

                // Tab order follows the top-to-bottom order in which the panels are stacked below,
                // from 0 for the IP address panel to 7 for the NTP panel.
                m_IpAddress.TabIndex = 0;
                m_Dns.TabIndex = 1;
                m_Sip.TabIndex = 2;
                m_Multi.TabIndex = 3;
                m_Image.TabIndex = 4;
                m_Sound.TabIndex = 5;
                m_Packet.TabIndex = 6;
                m_Ntp.TabIndex = 7;

                //Divied
                this.Controls.Add(m_IpAddress);
                this.Controls.Add(m_Dns);
                this.Controls.Add(m_Sip);
                this.Controls.Add(m_Multi);
                this.Controls.Add(m_Image);
                this.Controls.Add(m_Sound);
                this.Controls.Add(m_Packet);
                this.Controls.Add(m_Ntp);

                // Docking the title to the top stretches it to the form's width but keeps the
                // 28-pixel height set in the designer, and that height is the starting Y for the
                // first panel.
                lblTitle.Dock = DockStyle.Top;

                //Position
                m_IpAddress.Location = new Point(4, lblTitle.Height);
                // Each panel sits 4 pixels from the left edge, directly below the one before it: Y
                // is the previous panel's Y plus its height. For example, if the IP address panel
                // is 200 pixels high, it starts at Y 28 and the DNS panel starts at 228. Changing
                // a panel's height therefore moves every panel after it.
                m_Dns.Location = new Point(4, m_IpAddress.Location.Y + m_IpAddress.Height);
                m_Sip.Location = new Point(4, m_Dns.Location.Y + m_Dns.Height);
                m_Multi.Location = new Point(4, m_Sip.Location.Y + m_Sip.Height);
                m_Image.Location = new Point(4, m_Multi.Location.Y + m_Multi.Height);
                m_Sound.Location = new Point(4, m_Image.Location.Y + m_Image.Height);
                m_Packet.Location = new Point(4, m_Sound.Location.Y + m_Sound.Height);
                m_Ntp.Location = new Point(4, m_Packet.Location.Y + m_Packet.Height);
                
                //初期化
                InitializeAddress();
                // Each Initialize method only assigns key names, radio button values and combo box
                // items to controls of one panel; none reads another panel, so their relative
                // order does not matter.
                InitializeDns();
                InitializeSip();
                InitializeMulti();
                InitializeImage();
                InitializeSound();
                InitializePacket();
                InitializeNtp();

                // ClearTerminalData runs after all keys and items are set and before any handler
                // below is attached, so selection changes it makes do not trigger these handlers.
                ClearTerminalData();

                //Event Handler
                m_IpAddress.rbIpv4.Click += new EventHandler(rbIpvVersion_Click);
                // Both IP version radio buttons share one Click handler, which decides from
                // rbIpv4.Checked alone.
                m_IpAddress.rbIpv6.Click += new EventHandler(rbIpvVersion_Click);
                m_Sip.cmbCallHealthCheckTimer.SelectedIndexChanged += new EventHandler(cmbHelthCheckTimer_SelectedIndexChanged);
                m_Sip.txtCallHealthCheckTime.Validating += new System.ComponentModel.CancelEventHandler(txtUnSend_Validating);
                m_Image.cmbSipCodingMethod.SelectedIndexChanged += new EventHandler(cmbSipCodingMethod_SelectedIndexChanged);
                m_Image.cmbOnvifCodingMethod.SelectedIndexChanged += new EventHandler(cmbOnvifCodingMethod_SelectedIndexChanged);
                // The window text is the "NE" tree node text, the literal "] - [", the system name
                // label and the system name joined in that order; with parts "A", "B" and "C" the
                // result is "A] - [BC".
                this.Text = MainDataList.TreeMenuNodes["NE"].NodeText + @"] - [" +
                            SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // SetControlText is called after every panel has been added, so this.Controls
                // already holds the complete set of child controls when it runs.
                SSCommon.SetControlText(this.Controls, this.Name);

                SSCommon.WriteLog("Debug::NetworkSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch(Exception err)
            {
                // "throw;" rethrows the original exception with its stack trace after the error
                // has been reported.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
                throw;
            }
        }

        #region 初期化
        /// <summary>
        /// IPアドレス初期化
        /// </summary>
        void InitializeAddress()
        {
            // Any exception here goes unchanged to the constructor, which reports it and rethrows
            // it.
            try
            {

                m_IpAddress.txtHostName.KeyName = "NE_HOST_NAME";
                // Both IP version radio buttons share the key NE_IP_VERSION and are told apart by
                // the Value strings assigned at the end of this method.
                m_IpAddress.rbIpv4.KeyName = "NE_IP_VERSION";
                m_IpAddress.rbIpv6.KeyName = "NE_IP_VERSION";
                // The IPv4 and IPv6 method combos share the key NE_ADDRESS_SET_METHOD but receive
                // different item lists below.
                m_IpAddress.cmbIpv4.KeyName = "NE_ADDRESS_SET_METHOD";
                m_IpAddress.cmbIpv6.KeyName = "NE_ADDRESS_SET_METHOD";

                // The IPv4 address, subnet mask and gateway are each split into four text boxes
                // with keys ending in _1 to _4, while each IPv6 address uses a single text box.
                m_IpAddress.txtIpAddress41.KeyName = "NE_IPV4_SRC_ADDR_1";
                m_IpAddress.txtIpAddress42.KeyName = "NE_IPV4_SRC_ADDR_2";
                m_IpAddress.txtIpAddress43.KeyName = "NE_IPV4_SRC_ADDR_3";
                m_IpAddress.txtIpAddress44.KeyName = "NE_IPV4_SRC_ADDR_4";

                m_IpAddress.txtSubMask41.KeyName = "NE_SUBNET_MASK_1";
                m_IpAddress.txtSubMask42.KeyName = "NE_SUBNET_MASK_2";
                m_IpAddress.txtSubMask43.KeyName = "NE_SUBNET_MASK_3";
                m_IpAddress.txtSubMask44.KeyName = "NE_SUBNET_MASK_4";

                m_IpAddress.txtDefWay41.KeyName = "NE_IPV4_DEFAULT_GATEWAY_1";
                m_IpAddress.txtDefWay42.KeyName = "NE_IPV4_DEFAULT_GATEWAY_2";
                m_IpAddress.txtDefWay43.KeyName = "NE_IPV4_DEFAULT_GATEWAY_3";
                m_IpAddress.txtDefWay44.KeyName = "NE_IPV4_DEFAULT_GATEWAY_4";

                m_IpAddress.txtIpAddress6.KeyName = "NE_IPV6_SRC_ADDR";
                m_IpAddress.txtDefWay6.KeyName = "NE_IPV6_DEFAULT_GATEWAY";

                m_IpAddress.cmbIpv4.SetItems(ComboBoxItems.IPSetMethodV4);
                m_IpAddress.cmbIpv6.SetItems(ComboBoxItems.IPSetMethodV6);

                // Value "1" marks IPv4 and "2" marks IPv6 under the shared NE_IP_VERSION key.
                m_IpAddress.rbIpv4.Value = "1";
                m_IpAddress.rbIpv6.Value = "2";

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DNS初期化
        /// </summary>
        void InitializeDns()
        {
            try
            {

                // Primary and secondary DNS follow the same pattern as the IP address panel: four
                // IPv4 boxes with suffixes _1 to _4 and one IPv6 box each.
                m_Dns.txtPrimary41.KeyName = "NE_IPV4_PRIMARY_DNS_ADDR_1";
                m_Dns.txtPrimary42.KeyName = "NE_IPV4_PRIMARY_DNS_ADDR_2";
                m_Dns.txtPrimary43.KeyName = "NE_IPV4_PRIMARY_DNS_ADDR_3";
                m_Dns.txtPrimary44.KeyName = "NE_IPV4_PRIMARY_DNS_ADDR_4";
                m_Dns.txtPrimary6.KeyName = "NE_IPV6_PRIMARY_DNS_ADDR";

                m_Dns.txtSecondary41.KeyName = "NE_IPV4_SECONDARY_DNS_ADDR_1";
                m_Dns.txtSecondary42.KeyName = "NE_IPV4_SECONDARY_DNS_ADDR_2";
                m_Dns.txtSecondary43.KeyName = "NE_IPV4_SECONDARY_DNS_ADDR_3";
                m_Dns.txtSecondary44.KeyName = "NE_IPV4_SECONDARY_DNS_ADDR_4";
                m_Dns.txtSecondary6.KeyName = "NE_IPV6_SECONDARY_DNS_ADDR";
            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// SIP初期化
        /// </summary>
        void InitializeSip()
        {
            try
            {

                // Primary, secondary and tertiary SIP servers each get five keys (user ID,
                // password, IPv4 address, IPv6 address, port) that differ only in the PRIMARY,
                // SECONDARY or TERTIARY part.
                m_Sip.txtSIPSigPort.KeyName = "NE_SIP_SIGNALING_PORT";
                m_Sip.txtUserAgentName.KeyName = "NE_SIP_USERAGENT_NAME";
                m_Sip.cmbSipServerType.KeyName = "NE_PBX_CONNECT_TYPE";
                m_Sip.txtPrimUserId.KeyName = "NE_PRIMARY_SIP_USER_ID";
                m_Sip.txtPrimUserPass.KeyName = "NE_PRIMARY_SIP_PASS";
                m_Sip.txtPrimIpv4.KeyName = "NE_IPV4_PRIMARY_SIP_ADDR";
                m_Sip.txtPrimIpv6.KeyName = "NE_IPV6_PRIMARY_SIP_ADDR";
                m_Sip.txtPrimPort.KeyName = "NE_PRIMARY_SIP_PORT";
                m_Sip.txtSecondUserId.KeyName = "NE_SECONDARY_SIP_USER_ID";
                m_Sip.txtSecondUserPass.KeyName = "NE_SECONDARY_SIP_PASS";
                m_Sip.txtSecondIpv4.KeyName = "NE_IPV4_SECONDARY_SIP_ADDR";
                m_Sip.txtSecondIpv6.KeyName = "NE_IPV6_SECONDARY_SIP_ADDR";
                m_Sip.txtSecondPort.KeyName = "NE_SECONDARY_SIP_PORT";
                m_Sip.txtTertiaryUserId.KeyName = "NE_TERTIARY_SIP_USER_ID";
                m_Sip.txtTertiaryUserPass.KeyName = "NE_TERTIARY_SIP_PASS";
                m_Sip.txtTertiaryIpv4.KeyName = "NE_IPV4_TERTIARY_SIP_ADDR";
                m_Sip.txtTertiaryIpv6.KeyName = "NE_IPV6_TERTIARY_SIP_ADDR";
                m_Sip.txtTertiaryPort.KeyName = "NE_TERTIARY_SIP_PORT";
                m_Sip.txtRegistSendInterval.KeyName = "NE_SIP_REGIST_SEND_INTERVAL";
                m_Sip.txtInboundTimeout.KeyName = "NE_SIP_INBOUND_DTMF_TIMEOUT";
                // The timer combo and its free-entry text box carry separate keys; the text box
                // key adds the _TEXT suffix.
                m_Sip.cmbCallHealthCheckTimer.KeyName = "NE_SIP_HEALTCH_CHECK_TIMER";
                m_Sip.txtCallHealthCheckTime.KeyName = "NE_SIP_HEALTCH_CHECK_TIMER_TEXT";


                m_Sip.cmbSipServerType.SetItems(ComboBoxItems.SipServerType);
                // DropDownList style is set after the items are loaded and stops the user from
                // typing free text, so Text and SelectedValue can only come from the loaded items.
                m_Sip.cmbSipServerType.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Sip.cmbCallHealthCheckTimer.SetItems(ComboBoxItems.HealthCheckTimer);
                m_Sip.cmbCallHealthCheckTimer.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// マルチキャスト初期化
        /// </summary>
        void InitializeMulti()
        {
            try
            {

                // The multicast address uses the usual split: four IPv4 boxes with keys _1 to _4
                // and one IPv6 box.
                m_Multi.txtIpv41.KeyName = "NE_MCAST_IPV4_ADDR_1";
                m_Multi.txtIpv42.KeyName = "NE_MCAST_IPV4_ADDR_2";
                m_Multi.txtIpv43.KeyName = "NE_MCAST_IPV4_ADDR_3";
                m_Multi.txtIpv44.KeyName = "NE_MCAST_IPV4_ADDR_4";
                m_Multi.txtIpv6.KeyName = "NE_MCAST_IPV6_ADDR";

            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// 画像関連初期化
        /// </summary>
        void InitializeImage()
        {
            try
            {
                // Each yes/no or either/or choice is a pair of radio buttons sharing one key; the
                // Values assigned at the end of this method tell the two apart.
                m_Image.rbSipPictureDeliveryUseYes.KeyName = "NE_PICTURE_DELIVERY_USE";       // 画像配信
                m_Image.rbSipPictureDeliveryUseNo.KeyName = "NE_PICTURE_DELIVERY_USE";        // 画像配信

                m_Image.cmbSipCodingMethod.KeyName = "NE_VIDEO_1_ENCODER";           // ビデオ符号化方式
                m_Image.cmbSipResolution.KeyName = "NE_VIDEO_1_RESOLUTION";          // 解像度

                m_Image.rbSipDisplayWide.KeyName = "NE_VIDEO_1_DISPLAY";             // ディスプレイ表示比
                m_Image.rbSipDisplayNormal.KeyName = "NE_VIDEO_1_DISPLAY";           // ディスプレイ表示比

                m_Image.cmbSipImageQuality.KeyName = "NE_VIDEO_1_JPEG_QUALTIY";      // 画質

                // グループ「ONVIF」
                m_Image.rbOnvifPictureDeliveryUseYes.KeyName = "NE_PICTURE_DELIVERY_ONVIF_USE";       // 画像配信
                m_Image.rbOnvifPictureDeliveryUseNo.KeyName = "NE_PICTURE_DELIVERY_ONVIF_USE";        // 画像配信

                m_Image.rbOnvifDualStreamUse.KeyName = "NE_VIDEO_DUAL_STREAM";             // デュアルストリーム使用
                m_Image.rbOnvifDualStreamNotUse.KeyName = "NE_VIDEO_DUAL_STREAM";           // デュアルストリーム使用

                // The receive port range is stored as separate start and end port keys.
                m_Image.txtOnvifReceiveRtpStartPort.KeyName = "NE_VIDEO_RTP_START_PORT_2_INTERPHONE";        // 受信 開始ポート番号
                m_Image.txtOnvifReceiveRtpEndPort.KeyName = "NE_VIDEO_RTP_END_PORT_2_INTERPHONE";            // 受信 終了ポート番号

                m_Image.rbDistortionCorrectionUse.KeyName = "NE_VIDEO_DISTORTION_CORRECTION";         // 歪曲補正 使用
                m_Image.rbDistortionCorrectionNotUse.KeyName = "NE_VIDEO_DISTORTION_CORRECTION";      // 歪曲補正 使用しない

                // In every radio pair the first button gets Value "1" and the second gets "2".
                m_Image.rbSipPictureDeliveryUseYes.Value = "1";
                m_Image.rbSipPictureDeliveryUseNo.Value = "2";
                m_Image.rbSipDisplayWide.Value = "1";
                m_Image.rbSipDisplayNormal.Value = "2";
                m_Image.rbOnvifPictureDeliveryUseYes.Value = "1";
                m_Image.rbOnvifPictureDeliveryUseNo.Value = "2";
                m_Image.rbOnvifDualStreamUse.Value = "1";
                m_Image.rbOnvifDualStreamNotUse.Value = "2";
                m_Image.rbDistortionCorrectionUse.Value = "1";
                m_Image.rbDistortionCorrectionNotUse.Value = "2";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 音声関連初期化
        /// </summary>
        void InitializeSound()
        {
            try
            {
                // The three audio encoder radio buttons share NE_AUDIO_ENCODER; their Values below
                // do not follow the key assignment order here: u-law is "1", A-law is "2" and
                // G.722 is "3".
                m_Sound.rbAlaw.KeyName = "NE_AUDIO_ENCODER";
                m_Sound.rbUlaw.KeyName = "NE_AUDIO_ENCODER";
                m_Sound.rbG722.KeyName = "NE_AUDIO_ENCODER";
                m_Sound.cmbRtpSendInterval.KeyName = "NE_RTP_SEND_INTERVAL";
                m_Sound.txtRtpIdle.KeyName = "NE_RTP_IDLE_NOTICE_TIMER";
                m_Sound.txtOnvifReceiveRtpStartPort.KeyName = "NE_AUDIO_RTP_START_PORT_2_INTERPHONE";
                m_Sound.txtOnvifReceiveRtpEndPort.KeyName = "NE_AUDIO_RTP_END_PORT_2_INTERPHONE";
                m_Sound.cmbPlayStartPacket.KeyName = "NE_PLAY_START_ACCUMELATION_PKT";
                m_Sound.cmbMaxPacket.KeyName = "NE_MAX_ACCUMELATION_PKT";

                // Items.AddRange appends to whatever the combo already holds, so these lists are
                // only free of duplicates because this method runs once, from the constructor.
                m_Sound.cmbRtpSendInterval.Items.AddRange(ComboBoxItems.RtpSendInterval.ToArray());

                m_Sound.cmbMaxPacket.Items.AddRange(ComboBoxItems.MaxPacket.ToArray());
                m_Sound.cmbPlayStartPacket.Items.AddRange(ComboBoxItems.PrayStartPacket.ToArray());
                m_Sound.rbUlaw.Value = "1";
                m_Sound.rbAlaw.Value = "2";
                m_Sound.rbG722.Value = "3";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// QoS関連初期化
        /// </summary>
        void InitializePacket()
        {
            try
            {
                // The audio, video and SIP type-of-service values each have their own key, next to
                // the VLAN setting, ID and priority.
                m_Packet.txtAudioTosValue.KeyName = "NE_AUDIO_TOS_VALUE";
                m_Packet.txtVideoTosValue.KeyName = "NE_VIDEO_TOS_VALUE";
                m_Packet.txtSipTosValue.KeyName = "NE_SIP_TOS_VALUE";
                m_Packet.cmbVlanSetting.KeyName = "NE_VLAN_SETTING";
                m_Packet.txtVlanId.KeyName = "NE_VLAN_ID";
                m_Packet.cmbVlanPriorty.KeyName = "NE_VLAN_PRIORITY";
                // The VLAN setting combo is filled from the Values of EnableOrDisable, so its
                // items are that collection's values and not its keys.
                m_Packet.cmbVlanSetting.Items.AddRange(ComboBoxItems.EnableOrDisable.Values.ToArray());
                m_Packet.cmbVlanPriorty.Items.AddRange(ComboBoxItems.VlanPriority.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// NTP初期化
        /// </summary>
        void InitializeNtp()
        {
            try
            {
                // Primary and secondary NTP servers each have IPv4, IPv6 and port keys, and the
                // sync interval has one more key.
                m_Ntp.txtNtpPrimServerIpv4.KeyName = "NE_NTP_PRIMARY_SERVER_IPV4_ADDR";
                m_Ntp.txtNtpPrimServerIpv6.KeyName = "NE_NTP_PRIMARY_SERVER_IPV6_ADDR";
                m_Ntp.txtNtpPrimServerPort.KeyName = "NE_NTP_PRIMARY_PORT";
                m_Ntp.txtNtpSecondServerIpv4.KeyName = "NE_NTP_SECONDARY_SERVER_IPV4_ADDR";
                m_Ntp.txtNtpSecondServerIpv6.KeyName = "NE_NTP_SECONDARY_SERVER_IPV6_ADDR";
                m_Ntp.txtNtpSecondServerPort.KeyName = "NE_NTP_SECONDARY_PORT";
                m_Ntp.txtSyncInterval.KeyName = "NE_NTP_SYNC_INTERVAL";
                // Value "1" is the NTP "use" choice and "2" is "do not use".
                m_Ntp.rbNtpServerUseYes.Value = "1";
                m_Ntp.rbNtpServerUseNo.Value = "2";
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion 初期化

        #region Event
        /// <summary>
        /// フォント、テキストの初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // The title uses the shared default font family at size 18 in bold, and its text
                // is the same "NE" tree node text that starts the window title.
                lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
                lblTitle.Text = MainDataList.TreeMenuNodes["NE"].NodeText;
            }
            catch (Exception err)
            {
                // The error is reported but not rethrown, so the constructor goes on even if the
                // title font or text could not be set.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
            }
        }

        /// <summary>
        /// IPバージョン Click
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント</param>
        void rbIpvVersion_Click(object sender, EventArgs e)
        {
            try
            {
                // Any state other than IPv4 checked, including neither button checked, takes the
                // IPv6 branch. Because this listens to Click, a change to Checked made from code
                // does not update these marks.
                if (m_IpAddress.rbIpv4.Checked)
                {
                    m_IpAddress.lblIpv4Mark.Visible = true;
                    // When IPv4 is selected, the IPv4 mark is shown, the subnet mark gets the
                    // required-and-copyable text and the IPv6 mark is hidden; the else branch does
                    // the reverse and uses the copyable-only text.
                    m_IpAddress.lblIPv4SubMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                    m_IpAddress.lblIPv6Mark.Visible = false;
                }
                else
                {
                    m_IpAddress.lblIpv4Mark.Visible = false;
                    m_IpAddress.lblIPv4SubMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                    m_IpAddress.lblIPv6Mark.Visible = true;
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
            }
        }

        /// <summary>
        /// ビデオ符号化方式 SIPワイドカメラ符号化方式画質 SelectedIndexChanged
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント</param>
        void cmbSipCodingMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo text is compared with the VideoEncorder entry under the key that
                // TryParseString(1) returns. A match enables profile, I-picture and bit rate and
                // disables quality; any other text, including an empty one, does the reverse. So
                // exactly one of the two groups is enabled.
                if (m_Image.cmbSipCodingMethod.Text == ComboBoxItems.VideoEncorder[SSCommon.TryParseString(1)])
                {
                    // 動画
                    m_Image.cmbSipProfile.Enabled = true;       // Profile
                    m_Image.txtSipIPicture.Enabled = true;      // Iピクチャ
                    m_Image.cmbSipBitRate.Enabled = true;       // ビットレート
                    m_Image.cmbSipImageQuality.Enabled = false; // 画質
                }
                else
                {
                    // 静止画
                    m_Image.cmbSipProfile.Enabled = false;       // Profile
                    m_Image.txtSipIPicture.Enabled = false;      // Iピクチャ
                    m_Image.cmbSipBitRate.Enabled = false;       // ビットレート
                    m_Image.cmbSipImageQuality.Enabled = true;   //画質
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
            }
        }

        /// <summary>
        /// ビデオ符号化方式 ONVIF画像設定画質 SelectedIndexChanged
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント</param>
        void cmbOnvifCodingMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This mirrors the SIP handler above for the ONVIF controls: the same
                // VideoEncorder entry decides which group is enabled.
                if (m_Image.cmbOnvifCodingMethod.Text == ComboBoxItems.VideoEncorder[SSCommon.TryParseString(1)])
                {
                    // 動画
                    m_Image.cmbOnvifProfile.Enabled = true;       // Profile
                    m_Image.txtOnvifIPicture.Enabled = true;      // Iピクチャ
                    m_Image.cmbOnvifBitRate.Enabled = true;       // ビットレート
                    m_Image.cmbOnvifImageQuality.Enabled = false; // 画質
                }
                else
                {
                    // 静止画
                    m_Image.cmbOnvifProfile.Enabled = false;       // Profile
                    m_Image.txtOnvifIPicture.Enabled = false;      // Iピクチャ
                    m_Image.cmbOnvifBitRate.Enabled = false;       // ビットレート
                    m_Image.cmbOnvifImageQuality.Enabled = true;   //画質
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
            }
        }

        /// <summary>
        /// 定期接続確認時間プルダウン値が変更時イベント
        /// </summary>
        /// <param name="sender">コントローラー</param>
        /// <param name="e">イベント</param>
        private void cmbHelthCheckTimer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is turned into a string first, so the check below is a string
                // comparison against "0".
                string strSelectedValue = SSCommon.TryParseString(m_Sip.cmbCallHealthCheckTimer.SelectedValue);

                // Only "0" shows the free-entry time box and its unit and gives the mark the
                // required text; every other value hides them and gives the mark the copyable-only
                // text. The mark stays visible in both branches.
                if ("0" == strSelectedValue)
                {
                    m_Sip.txtCallHealthCheckTime.Visible = true;
                    m_Sip.lblCallHealthCheckTimeUnit.Visible = true;
                    m_Sip.lblCallHealthCheckTimerMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                    m_Sip.lblCallHealthCheckTimerMark.Visible = true;
                }
                else
                {
                    m_Sip.txtCallHealthCheckTime.Visible = false;
                    m_Sip.lblCallHealthCheckTimeUnit.Visible = false;
                    m_Sip.lblCallHealthCheckTimerMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                    m_Sip.lblCallHealthCheckTimerMark.Visible = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion event

        #region イベント
        /// <summary>
        /// フォーカスがロストした時に実行する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの情報</param>
        private void txtUnSend_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The box text is compared with the terminal data stored under
                // NE_SIP_HEALTCH_CHECK_TIMER, the combo's key, not with the _TEXT key assigned to
                // this box.
                if (SSCommon.TDataListRead(MainDataList.TerminalList, "NE_SIP_HEALTCH_CHECK_TIMER") != m_Sip.txtCallHealthCheckTime.Text)
                {
                    // The flag is only ever set here, never cleared, and e.Cancel is never
                    // touched, so focus always moves on whatever was typed.
                    SSCommon.g_EditFlag = true;   // 編集フラグを設定
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, err);
            }
        }
        #endregion 
    }
}
