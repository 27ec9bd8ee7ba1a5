/*
 * Localizes the camera settings panel once InitializeComponent has created its controls. It writes
 * text from the current SSConstLanguage data to the compensation, color and LED radio buttons and
 * labels. Errors are reported through SSCommon.MessageError instead of being thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class CameraSetting : UserControl
    {
        public CameraSetting()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                // The backlight and night pairs reuse the same Yes/No compensation strings, just
                // as the two LED pairs below share the LED strings.
                this.rbBackLightOn.Text = lang.DsLblCameraViewCompensationRdoYes;
                this.rbBackLightOff.Text = lang.DsLblCameraViewCompensationRdoNo;
                this.rbNightOn.Text = lang.DsLblCameraViewCompensationRdoYes;
                this.rbNightOff.Text = lang.DsLblCameraViewCompensationRdoNo;
                this.lblBrightness.Text = lang.DsLblCameraColorBrightness;
                this.lblSharpness.Text = lang.DsLblCameraColorSharpness;
                this.lblHue.Text = lang.DsLblCameraColorHue;
                this.rbCallingLedOn.Text = lang.DsLblCameraLedControlRdoYes;
                this.rbCallingLedOff.Text = lang.DsLblCameraLedControlRdoNo;
                this.rbMonitoredLedOn.Text = lang.DsLblCameraLedControlRdoYes;
                this.rbMonitoredLedOff.Text = lang.DsLblCameraLedControlRdoNo;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
