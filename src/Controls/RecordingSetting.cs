using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class RecordingSetting : UserControl
    {
        public RecordingSetting()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 2, 12, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
