/*
 * Sets the language text of the NTP settings control's labels and radio buttons once the designer
 * layout is built. Any failure is reported through SSCommon.MessageError rather than thrown from
 * the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class NTP : UserControl
    {
        public NTP()
        {
            try
            {
                // Must run first, because it creates every label and radio button assigned below.
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblNtpServerUse.Text = lang.NeLblNtpServerUse;
                this.rbNtpServerUseYes.Text = lang.NeLblNtpServerUseRdoYes;
                this.rbNtpServerUseNo.Text = lang.NeLblNtpServerUseRdoNo;
                this.lblNtpPrimServerAddr.Text = lang.NeLblNtpPrimary;
                // Port labels join the server text and the port text with one space, so only the
                // port rows repeat the server name.
                this.lblNtpPrimServerPort.Text = lang.NeLblNtpPrimary + " " + lang.NeLblNtpServerPort;
                this.lblNtpSecondServerAddr.Text = lang.NeLblNtpSecondary;
                this.lblNtpSecondServerPort.Text = lang.NeLblNtpSecondary + " " + lang.NeLblNtpServerPort;
                this.lblSyncInterval.Text = lang.NeLblNtpSyncInterval;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
