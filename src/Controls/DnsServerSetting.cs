/*
 * Builds a panel for entering a primary and a secondary DNS server, each with an IPv4 address
 * typed into four boxes, an IPv6 address in one box, and a red range hint beside them. The
 * constructor first lays out the designer controls, then InitializeFontAndLabelText swaps in the
 * shared default font and language-data texts. Because auto-sized labels change width when their
 * text changes, the method then moves the copy marks and the heading line to match. An exception
 * in either step is passed to SSCommon.MessageError instead of being thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class DnsServerSetting : UserControl
    {
        public DnsServerSetting()
        {
            try
            {
                // InitializeComponent must run first, since the next call reads every designer
                // field and would hit null references without it.
                InitializeComponent();
                this.InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // Catching here means construction never throws, but a failure can leave the
                // control with designer fonts and texts.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Initialize Font and Label Text
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // The designer sets fixed fonts; these lines replace them with
                // SSCommon.g_DefaultFont at the same point sizes, 14.25 for the heading and 9 for
                // everything else.
                this.lblDNS.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f);
                this.lblPrimary.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtPrimary41.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtPrimary42.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtPrimary43.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtPrimary44.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv4Dot1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv4Dot2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv4Dot3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv4Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtPrimary6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblPrimaryIPv6Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondary.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtSecondary41.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtSecondary42.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtSecondary43.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtSecondary44.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv4Dot1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv4Dot2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv4Dot3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv4Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtSecondary6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblSecondaryIPv6Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);

                // The heading is the title-mark prefix followed by the node text stored under the
                // primary DNS key in MainDataList.TreeMenuNodes.
                this.lblDNS.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["NE_IPV4_PRIMARY_DNS_ADDR_1"].NodeText;
                this.lblPrimary.Text = SSConstLanguage.LanguageData.NeLblDnsPrimaryServerSetting;
                this.lblPrimaryMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                this.lblPrimaryIPv4.Text = SSConstLanguage.LanguageData.DtlCommonLblIPv4;
                // The IPv4 and IPv6 range hints replace the designer's literal ranges with
                // validation strings, and the same strings are used for both servers.
                this.lblPrimaryIPv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_10;
                this.lblPrimaryIPv6.Text = SSConstLanguage.LanguageData.DtlCommonLblIPv6;
                this.lblPrimaryIPv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_13;
                this.lblSecondary.Text = SSConstLanguage.LanguageData.NeLblDnsSecondaryServerSetting;
                this.lblSecondaryMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                this.lblSecondaryIPv4.Text = SSConstLanguage.LanguageData.DtlCommonLblIPv4;
                this.lblSecondaryIPv4Range.Text = SSConstLanguage.LanguageData.DtlValidation_10;
                this.lblSecondaryIPv6.Text = SSConstLanguage.LanguageData.DtlCommonLblIPv6;
                this.lblSecondaryIPv6Range.Text = SSConstLanguage.LanguageData.DtlValidation_13;
                // Each mark overlaps the right end of its label by this many pixels.
                int widthMark = 3;

                // This must run after the texts are set, because an auto-sized label's width
                // follows its new text. With the designer values (49, 50) and width 109, the mark
                // lands at (49 + 109 - 3, 50) = (155, 50).
                int x = this.lblPrimary.Location.X;
                int y = this.lblPrimary.Location.Y;
                int w = this.lblPrimary.Size.Width;
                this.lblPrimaryMark.Location = new System.Drawing.Point(x + w - widthMark,  y);

                // Same placement for the secondary row; with the designer values the mark goes to
                // (155, 110).
                x = this.lblSecondary.Location.X;
                y = this.lblSecondary.Location.Y;
                w = this.lblSecondary.Size.Width;
                this.lblSecondaryMark.Location = new System.Drawing.Point(x + w - widthMark, y);

                // Centres the line vertically on the heading. With the designer values Y 20 and
                // height 19, integer division gives 20 + 9 = 29. Setting Y2 equal to Y1 keeps the
                // line horizontal.
                this.lineShape1.Y1 = this.lblDNS.Location.Y + this.lblDNS.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // Any step after the failing one is skipped, so marks or the line may keep their
                // designer positions.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
