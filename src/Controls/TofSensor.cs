/*
 * Builds the Tof setting panel from a use/not-use radio pair and two combo boxes, and captions the
 * radios with the shared yes/no language entries; the combo boxes get no items here.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class TofSensor : UserControl
    {
        public TofSensor()
        {
            // Failures are reported, not thrown.
            try
            {
                InitializeComponent();
                this.rbTofSensorFuncUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseYes;
                this.rbTofSensorFuncNotUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseNo;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
