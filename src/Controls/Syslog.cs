/*
 * Settings panel for syslog destinations, with IPv4, IPv6 and port text boxes, each having a
 * caption, a red mark and a range hint. After the designer layout, the constructor swaps in the
 * shared default font and language texts. It then lines up each mark just after its caption and
 * moves the title's rule to the title's vertical middle. Failures in these steps are reported
 * through SSCommon.MessageError rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class Syslog : UserControl
    {
        public Syslog()
        {
            try
            {
                InitializeComponent();

                // Must follow InitializeComponent, since it works on the controls created there.
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }

        /// <summary>
        /// Fontとラベルのテキストを初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Sizes keep the designer values, 14.25 for the title and 9 for everything else;
                // only the font family changes.
                this.lblSyslog.Font 
                    = new Font(SSCommon.g_DefaultFont, 14.25F);
                this.lblIpv4.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Mark.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv4.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Range.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv6.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv6Mark.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv6.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv6Range.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPort.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPortMark.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtPort.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPortRange.Font 
                    = new Font(SSCommon.g_DefaultFont, 9F);

                // The title is the title mark followed by the node text of the tree menu entry
                // keyed ME_IPV4_SYSLOG_ADDR.
                this.lblSyslog.Text 
                    = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["ME_IPV4_SYSLOG_ADDR"].NodeText;
                this.lblIpv4.Text 
                    = SSConstLanguage.LanguageData.MeLblSyslogIpv4;
                this.lblIpv4Mark.Text 
                    = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                this.lblIpv4Range.Text 
                    = SSConstLanguage.LanguageData.DtlValidation_21;
                this.lblIpv6.Text 
                    = SSConstLanguage.LanguageData.MeLblSyslogIpv6;
                this.lblIpv6Mark.Text 
                    = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                this.lblIpv6Range.Text 
                    = SSConstLanguage.LanguageData.MeLblSyslogIpv6Range;
                this.lblPort.Text 
                    = SSConstLanguage.LanguageData.MeLblSyslogPort;
                this.lblPortMark.Text 
                    = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                this.lblPortRange.Text 
                    = SSConstLanguage.LanguageData.DtlValidation_14;

                // Placement runs after the new fonts and texts because the AutoSize captions'
                // widths follow them. Each mark sits on its caption's Y, at caption X plus caption
                // width minus 3 pixels of overlap. For a caption at X 51 and 58 wide, the mark
                // goes to X 51 + 58 - 3 = 106.
                const int adjustvalue = 3;

                // Position control setting
                int tmpx = this.lblIpv4.Location.X;
                int tmpy = this.lblIpv4.Location.Y;
                int tmpsx = this.lblIpv4.Size.Width;
                this.lblIpv4Mark.Location = new Point(tmpx + tmpsx - adjustvalue, tmpy);

                tmpx = this.lblIpv6.Location.X;
                tmpy = this.lblIpv6.Location.Y;
                tmpsx = this.lblIpv6.Size.Width;
                this.lblIpv6Mark.Location = new Point(tmpx + tmpsx - adjustvalue, tmpy);

                tmpx = this.lblPort.Location.X;
                tmpy = this.lblPort.Location.Y;
                tmpsx = this.lblPort.Size.Width;
                this.lblPortMark.Location = new Point(tmpx + tmpsx - adjustvalue, tmpy);

                // Puts the horizontal rule at the title's vertical middle using integer division.
                // A title at Y 20 and 19 high gives 20 + 9 = 29 for both ends, so the line stays
                // level.
                this.lineShape1.Y1 = this.lblSyslog.Location.Y + this.lblSyslog.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }
    }
}
