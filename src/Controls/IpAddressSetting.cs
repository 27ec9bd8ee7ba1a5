/*
 * Builds the IP address settings panel. Its host name label, IPv4 and IPv6 labels and version
 * radio buttons take their texts from the current language data, and any exception is reported
 * through SSCommon.MessageError rather than thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class IpAddressSetting : UserControl
    {
        public IpAddressSetting()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblHostName.Text = lang.NeLblHostName;
                this.rbIpv4.Text = lang.NeLblIpRdo_IPv4;
                this.rbIpv6.Text = lang.NeLblIpRdo_IPv6;
                this.lblIpv4.Text = lang.NeLblIpIp4;
                this.lblIpv4Address.Text = lang.NeLblIpIp4Address;
                this.lblIPv4Sub.Text = lang.NeLblIpIp4Subnetmask;
                this.lblIPv4Def.Text = lang.NeLblIpIp4DefaultGateway;
                // Unlike IPv4, no subnet mask caption is set for IPv6, only the address and
                // default gateway.
                this.lblIPv6.Text = lang.NeLblIpIp6;
                this.lblIpv6Address.Text = lang.NeLblIpIp6Address;
                this.lblIPv6Def.Text = lang.NeLblIpIp6DefaultGateway;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
