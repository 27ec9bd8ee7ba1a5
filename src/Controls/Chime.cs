/*
 * Sets up the chime settings panel once the designer layout exists. Labels and the add button take
 * their text from the current language data. A weekly grid and a six-column list grid are then
 * prepared through SettingPanelGrid. Any exception goes to SSCommon.MessageError instead of being
 * thrown, so a failed step leaves the panel only partly set up.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class Chime : UserControl
    {
        public Chime()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblWeeklySchedule.Text = lang.FuLblChimeWeeklySchedule;
                this.lblIndividualListTitle.Text = lang.FuLblChimeIndividualListTitle;
                // The entry count starts blank here.
                this.lblNumberOfEntries.Text = string.Empty;
                this.lblIndStartHM.Text = lang.FuLblChimeStartTime;
                this.lblIndStartHour.Text = lang.DtlCommonLblHour;
                this.lblIndStartMinute.Text = lang.DtlCommonLblMinute;
                this.lblIndChimeSoundSelection.Text = lang.FuLblChimeSound;
                this.btnAdd.Text = lang.FuLblChimeBtnAdd;
                SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 2, 12, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridChimeSound);
                // The column keys pair in order with the six headings after them, and the hour and
                // minute columns share the start-time heading.
                SettingPanelGrid.SetupList(this.gdIndividualSchedule, 1, 25,
                    new string[] { "CHI_NUM", "CHI_KIND", "CHI_HOUR_START", "CHI_MIN_START", "CHI_SOUND", "CHI_DEL" },
                    lang.DlgGridNo, lang.DlgGridType, lang.DlgGridStartTime, lang.DlgGridStartTime,
                    lang.DlgGridChimeSound, lang.DlgGridDelete);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
