/*
 * Builds the sound adjustment control and captions its receive label and its operation tone and
 * pin jack radio buttons from the current language data; errors are reported through MessageError,
 * not thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SoundControl : UserControl
    {
        public SoundControl()
        {
            try
            {
                InitializeComponent();
                // LanguageData is read once into lang, so every caption below comes from the same
                // language object.
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblReceive.Text = lang.DsLblSoundAdjustVolumeRecv;
                this.rbOperationToneOn.Text = lang.DsLblSoundAdjustVolumeOperationToneRdoYes;
                this.rbOperationToneOff.Text = lang.DsLblSoundAdjustVolumeOperationToneRdoNo;
                this.rbMic.Text = lang.DsLblSoundAdjustTonePinJackRdoMic;
                this.rbHeadSet.Text = lang.DsLblSoundAdjustTonePinJackRdoHeadSet;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
