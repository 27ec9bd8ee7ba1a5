/*
 * Builds the clock-setting control and replaces the designer's fixed button and radio captions
 * with text from the current language data. Errors are reported and not rethrown, so the control
 * still appears with any captions already set.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SetClock : UserControl
    {
        public SetClock()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.btnGetTime.Text = lang.BiLblTimeBtnGetTime;
                this.btnReflectTime.Text = lang.BiLblTimeBtnReflectTime;
                this.rbSummerTimeOn.Text = lang.BiLblTimeSummerTimeRdoYes;
                this.rbSummerTimeOff.Text = lang.BiLblTimeSummerTimeRdoNo;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
