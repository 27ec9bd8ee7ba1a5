/*
 * Builds the voice settings control and captions its codec radio buttons and its RTP port, packet
 * and idle labels from the current language data. Any failure is reported through MessageError
 * rather than thrown, so every caption after the failing step keeps its designer text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class Sound : UserControl
    {
        public Sound()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.rbG722.Text = lang.NeLblVoiceRdoG722;
                this.rbUlaw.Text = lang.NeLblVoiceRdoULaw;
                this.rbAlaw.Text = lang.NeLblVoiceRdoALaw;
                this.lblSipRtpStartPort.Text = lang.NeLblVoiceRtpStartPort;
                this.lblSipRtpEndPort.Text = lang.NeLblVoiceRtpEndPort;
                // The SIP, ONVIF delivery and ONVIF receive port labels all share the same start
                // and end captions; only their placement tells them apart.
                this.lblOnvifDeliveryRtpStartPort.Text = lang.NeLblVoiceRtpStartPort;
                this.lblOnvifDeliveryRtpEndPort.Text = lang.NeLblVoiceRtpEndPort;
                this.lblOnvifReceiveRtpStartPort.Text = lang.NeLblVoiceRtpStartPort;
                this.lblOnvifReceiveRtpEndPort.Text = lang.NeLblVoiceRtpEndPort;
                this.lblMaxPacket.Text = lang.NeLblVoiceFluctuationMaxPacket;
                this.lblRtpIdle.Text = lang.NeLblVoiceRtpIdel;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
