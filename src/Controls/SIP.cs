/*
 * Gives the SIP settings control's labels their language text, building each per-server label by
 * prefixing a field text with the server text. A failure is reported through SSCommon.MessageError
 * and does not escape the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SIP : UserControl
    {
        public SIP()
        {
            try
            {
                // Must come first, because the labels assigned below are used only after it runs.
                InitializeComponent();
                // Labels take their language text; the server rows name their server, as the screen has no server headings.
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblSipServerType.Text = lang.NeLblSipServerKind;
                this.lblSipSigPort.Text = lang.NeLblSipSignalingPort;
                this.lblUserAgentName.Text = lang.NeLblSipUserAgentName;
                // The same five field texts are reused for each server. For example, a server text
                // of "Primary" and a field text of "Port" give "Primary Port".
                this.lblPrimUserId.Text = lang.NeLblSipPrimaryServer + " " + lang.NeLblSipUserId;
                this.lblPrimUserPass.Text = lang.NeLblSipPrimaryServer + " " + lang.NeLblSipUserPass;
                this.lblPrimIpv4.Text = lang.NeLblSipPrimaryServer + " " + lang.NeLblSipIpv4Address;
                this.lblPrimIpv6.Text = lang.NeLblSipPrimaryServer + " " + lang.NeLblSipIpv6Address;
                this.lblPrimPort.Text = lang.NeLblSipPrimaryServer + " " + lang.NeLblSipPort;
                // The secondary rows follow the same five-field order as the primary rows, so a
                // new field has to be added to all three server blocks.
                this.lblSecondUserId.Text = lang.NeLblSipSecondaryServer + " " + lang.NeLblSipUserId;
                this.lblSecondUserPass.Text = lang.NeLblSipSecondaryServer + " " + lang.NeLblSipUserPass;
                this.lblSecondIpv4.Text = lang.NeLblSipSecondaryServer + " " + lang.NeLblSipIpv4Address;
                this.lblSecondIpv6.Text = lang.NeLblSipSecondaryServer + " " + lang.NeLblSipIpv6Address;
                this.lblSecondPort.Text = lang.NeLblSipSecondaryServer + " " + lang.NeLblSipPort;
                this.lblTertiaryUserId.Text = lang.NeLblSipTertiaryServer + " " + lang.NeLblSipUserId;
                this.lblTertiaryUserPass.Text = lang.NeLblSipTertiaryServer + " " + lang.NeLblSipUserPass;
                this.lblTertiaryIpv4.Text = lang.NeLblSipTertiaryServer + " " + lang.NeLblSipIpv4Address;
                this.lblTertiaryIpv6.Text = lang.NeLblSipTertiaryServer + " " + lang.NeLblSipIpv6Address;
                this.lblTertiaryPort.Text = lang.NeLblSipTertiaryServer + " " + lang.NeLblSipPort;
                // The remaining timer and interval labels take their text directly, with no server
                // prefix.
                this.lblRegistSendInterval.Text = lang.NeLblSipRegistSendInterval;
                this.lblInboundTimeout.Text = lang.NeLblSipInboundTimeout;
                this.lblCallHealthCheckTimer.Text = lang.NeLblSipCallHealthCheckTimer;
                this.lblCallHealthCheckTimeUnit.Text = lang.NeLblSipCallHealthCheckTimeUnit;
            }
            catch (Exception ex)
            {
                // Reports the class name with .ctor as the method name. Labels set before the
                // failure keep their new text.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
