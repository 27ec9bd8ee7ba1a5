/*
 * Sets the NTP input state and scroll focus for the partial NetworkSetting display, and builds a
 * warning message for network settings. InputControlNtp works from the shared fields m_DeviceType,
 * m_DeviceTypeName and the m_Ntp block. The server-use panel is enabled only when the device type
 * is a key of MainDataList.DeviceTypes. For "IX-SOFT" all NTP inputs are disabled. SetControlFocus
 * maps a setting key to one section block and scrolls that block to the top. MakeNWErrMessage
 * joins the tree menu node text, a label and an optional name, then inserts the result into a
 * warning template.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class NetworkSetting : ChildDisplay
    {
        #region ﾒｿｯﾄﾞ

        #region ＮＴＰ
        /// <summary>
        /// ＮＴＰのコントロールを制御する
        /// </summary>
        private void InputControlNtp()
        {
            try
            {
                // NTPが使用可能なときは入力可能とする
                bool blnNtpOn = MainDataList.DeviceTypes.ContainsKey(m_DeviceType);
                // Only the server-use panel depends on blnNtpOn; the text boxes and marks below
                // are switched on whatever the device type.
                this.EnableControlInPanel(m_Ntp.plNtpServerUse, blnNtpOn);
                // Everything is first set back to on, so a later call for a device other than
                // IX-SOFT undoes the state left by an earlier IX-SOFT call.
                m_Ntp.txtSyncInterval.Enabled = true;
                m_Ntp.txtNtpPrimServerIpv4.Enabled = true;
                m_Ntp.txtNtpPrimServerIpv6.Enabled = true;
                m_Ntp.txtNtpPrimServerPort.Enabled = true;
                m_Ntp.txtNtpSecondServerIpv4.Enabled = true;
                m_Ntp.txtNtpSecondServerIpv6.Enabled = true;
                m_Ntp.txtNtpSecondServerPort.Enabled = true;
                m_Ntp.lblNtpServerUseMark.Visible = true;
                m_Ntp.lblSyncIntervalMark.Visible = true;
                m_Ntp.lblNtpPrimServerAddrMark.Visible = true;
                m_Ntp.lblNtpPrimServerPortMark.Visible = true;
                m_Ntp.lblNtpSecondServerAddrMark.Visible = true;
                m_Ntp.lblNtpSecondServerPortMark.Visible = true;
                // IX-SOFTの場合は入力不可とする
                if (m_DeviceTypeName == "IX-SOFT")
                {
                    // The IX-SOFT override clears the interval and both port texts. The IPv4 and
                    // IPv6 address texts keep their contents and are only disabled.
                    this.EnableControlInPanel(m_Ntp.plNtpServerUse, false);
                    m_Ntp.txtSyncInterval.Enabled = false;
                    m_Ntp.txtSyncInterval.Text = string.Empty;
                    m_Ntp.txtNtpPrimServerIpv4.Enabled = false;
                    m_Ntp.txtNtpPrimServerIpv6.Enabled = false;
                    m_Ntp.txtNtpPrimServerPort.Enabled = false;
                    m_Ntp.txtNtpPrimServerPort.Text = string.Empty;
                    m_Ntp.txtNtpSecondServerIpv4.Enabled = false;
                    m_Ntp.txtNtpSecondServerIpv6.Enabled = false;
                    m_Ntp.txtNtpSecondServerPort.Enabled = false;
                    m_Ntp.txtNtpSecondServerPort.Text = string.Empty;
                    m_Ntp.lblNtpServerUseMark.Visible = false;
                    m_Ntp.lblSyncIntervalMark.Visible = false;
                    m_Ntp.lblNtpPrimServerAddrMark.Visible = false;
                    m_Ntp.lblNtpPrimServerPortMark.Visible = false;
                    m_Ntp.lblNtpSecondServerAddrMark.Visible = false;
                    m_Ntp.lblNtpSecondServerPortMark.Visible = false;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with no logging, unlike SetControlFocus.
                throw;
            }
        }
        #endregion

        #region その他の共通メソッド
        /// <summary>
        /// ｺﾝﾄﾛｰﾙにﾌｫｰｶｽを設定する
        /// </summary>
        /// <param name="strKey">対象のｷｰ値</param>
        public void SetControlFocus(string strKey)
        {
            try
            {
                // Scrolling back to the origin first makes each block's Location.Y its unscrolled
                // offset. WinForms child locations shift while the panel is scrolled, so without
                // this reset the target position would depend on the current scroll.
                this.AutoScrollPosition = new Point(0, 0);
                switch (strKey)
                {
                    // Each key is the first setting of one section. For example, "NE_NTP_USE_FLAG"
                    // with m_Ntp.Location.Y of 1200 scrolls by 1200, which puts the NTP block at
                    // the top. WinForms limits the value to the scroll range.
                    case "NE_ADDRESS_SET_METHOD":
                        this.AutoScrollPosition = new Point(0, m_IpAddress.Location.Y);
                        break;
                    case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                        this.AutoScrollPosition = new Point(0, m_Dns.Location.Y);
                        break;
                    case "NE_SIP_SIGNALING_PORT":
                        this.AutoScrollPosition = new Point(0, m_Sip.Location.Y);
                        break;
                    case "NE_MCAST_IPV4_ADDR_1":
                        this.AutoScrollPosition = new Point(0, m_Multi.Location.Y);
                        break;
                    case "NE_VIDEO_1_ENCODER":
                        this.AutoScrollPosition = new Point(0, m_Image.Location.Y);
                        break;
                    case "NE_AUDIO_ENCODER":
                        this.AutoScrollPosition = new Point(0, m_Sound.Location.Y);
                        break;
                    case "NE_AUDIO_TOS_VALUE":
                        this.AutoScrollPosition = new Point(0, m_Packet.Location.Y);
                        break;
                    case "NE_NTP_USE_FLAG":
                        this.AutoScrollPosition = new Point(0, m_Ntp.Location.Y);
                        break;
                    // "NE" is a known key that leaves the view at the top without logging.
                    case "NE":
                        break;
                    default:
                        // An unknown key is only logged, not thrown, and the view stays scrolled
                        // to the top.
                        SSCommon.WriteLog("Error::NetworkSetting::"
                            + System.Reflection.MethodInfo.GetCurrentMethod().Name
                            + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is shown through MessageError and then rethrown to the caller.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ｾﾂｿﾞｸ前書き込み確認メッセージを生成する
        /// </summary>
        /// <param name="strMenuKeyName">メニューのキー名</param>
        /// <param name="strLabel">ラベル名</param>
        /// <param name="strName">コントロール名</param>
        /// <param name="rMsg">出力するメッセージ</param>
        private void MakeNWErrMessage(string strMenuKeyName, string strLabel, string strName, ref string rMsg)
        {
            try
            {
                // When the key is absent, rMsg keeps whatever value the caller passed in.
                if (MainDataList.TreeMenuNodes.ContainsKey(strMenuKeyName))
                {
                    // NWのｺﾝﾄﾛｰﾙを参照
                    rMsg = MainDataList.TreeMenuNodes[strMenuKeyName].NodeText + SSConstLanguage.LanguageData.CmnBracketsClose;
                    // ﾗﾍﾞﾙMain
                    rMsg = rMsg + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strLabel;
                    // With a null or empty strName, the text ends right after strLabel and has no
                    // closing bracket.
                    if (!string.IsNullOrEmpty(strName))
                    {
                        // ｸﾛｰｽﾞﾌﾞﾗｹｯﾄ
                        rMsg = rMsg + SSConstLanguage.LanguageData.CmnBracketsClose;
                        // ﾊｲﾌﾝ
                        rMsg = rMsg + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                        // ﾗﾍﾞﾙSub
                        rMsg = rMsg + strName;
                    }
                    // ﾒｯｾｰｼﾞ作成
                    rMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", rMsg);
                }
            }
            catch (Exception)
            {
                // The exception is rethrown as is, so a failed lookup leaves rMsg partly built
                // only if the exception occurred after an assignment.
                throw;
            }
        }
        #endregion その他の共通メソッド

        #endregion ﾒｿｯﾄﾞ


    }
}
