using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class CallConfSound : UserControl
    {
        public CallConfSound()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 2, 12, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime,
                    lang.DlgGridGroupNo, lang.DlgGridPriority);
                SettingPanelGrid.SetupList(this.gdIndividualSchedule, 1, 25,
                    new string[] { "CCI_NUM", "CCI_KIND", "CCI_HOUR_START", "CCI_MIN_START", "CCI_HOUR_END", "CCI_MIN_END", "CCI_GROUP", "CCI_PRIORITY", "CCI_DEL" },
                    lang.DlgGridNo, lang.DlgGridType, lang.DlgGridStartTime, lang.DlgGridStartTime,
                    lang.DlgGridEndTime, lang.DlgGridEndTime, lang.DlgGridGroupNo, lang.DlgGridPriority,
                    lang.DlgGridDelete);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
