/*
 * Builds the video settings panel for SIP and ONVIF delivery by captioning its designer-made
 * controls from the current language data. Several captions are shared: the picture delivery yes
 * and no texts, the I-picture label, and the RTP start and end port labels are each reused across
 * the SIP and ONVIF sections. Exceptions go to SSCommon.MessageError instead of leaving the
 * constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class ImageWithCamera : UserControl
    {
        public ImageWithCamera()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblSipChannel.Text = lang.NeLblVideoSipChannel;
                this.rbSipPictureDeliveryUseYes.Text = lang.NeLblVideoPictureDeliveryUseRdoYes;
                this.rbSipPictureDeliveryUseNo.Text = lang.NeLblVideoPictureDeliveryUseRdoNo;
                this.lblSipIPicture.Text = lang.NeLblVideoIPicture;
                // The wide and normal display buttons take the generic enable and disable texts.
                this.rbSipDisplayWide.Text = lang.NeLblVideoDisplayRdoEnable;
                this.rbSipDisplayNormal.Text = lang.NeLblVideoDisplayRdoDisable;
                this.lblOnvifDeliveryChannel.Text = lang.NeLblVideoOnvifDeliveryChannel;
                this.rbOnvifPictureDeliveryUseYes.Text = lang.NeLblVideoPictureDeliveryUseRdoYes;
                this.rbOnvifPictureDeliveryUseNo.Text = lang.NeLblVideoPictureDeliveryUseRdoNo;
                // Dual stream and distortion correction use the common use and not-use pair rather
                // than video-specific texts.
                this.rbOnvifDualStreamUse.Text = lang.DtlCommonRdoUseYes;
                this.rbOnvifDualStreamNotUse.Text = lang.DtlCommonRdoUseNo;
                this.lblOnvifIPicture.Text = lang.NeLblVideoIPicture;
                this.rbDistortionCorrectionUse.Text = lang.DtlCommonRdoUseYes;
                this.rbDistortionCorrectionNotUse.Text = lang.DtlCommonRdoUseNo;
                // Three port ranges, for SIP, ONVIF delivery and ONVIF receive, each get the same
                // start and end captions.
                this.lblSipRtpStartPort.Text = lang.NeLblVideoRtpStartPort;
                this.lblSipRtpEndPort.Text = lang.NeLblVideoRtpEndPort;
                this.lblOnvifDeliveryRtpStartPort.Text = lang.NeLblVideoRtpStartPort;
                this.lblOnvifDeliveryRtpEndPort.Text = lang.NeLblVideoRtpEndPort;
                this.lblOnvifReceiveRtpStartPort.Text = lang.NeLblVideoRtpStartPort;
                this.lblOnvifReceiveRtpEndPort.Text = lang.NeLblVideoRtpEndPort;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
