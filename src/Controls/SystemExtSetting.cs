/*
 * Builds the Ext on/off radio pair and replaces its designer texts with the enable and disable
 * captions from the language data.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SystemExtSetting : UserControl
    {
        public SystemExtSetting()
        {
            // A failure is reported through SSCommon.MessageError, and the control is still
            // constructed.
            try
            {
                InitializeComponent();
                this.rbExtOn.Text = SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoEnable;
                this.rbExtOff.Text = SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoDisable;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
