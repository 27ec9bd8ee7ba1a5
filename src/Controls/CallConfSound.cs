/*
 * Localizes the transfer-call settings panel and sets up its weekly and individual schedule grids.
 * InitializeComponent must run first, since every assignment writes to controls it creates. After
 * that, each label, radio button and button takes its text from the current SSConstLanguage data,
 * and SettingPanelGrid configures the two grids. Several controls share one language string; for
 * example, the three priority labels all show CaLblTransPriority.
 */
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
                // Fetched once into a local, so every text below comes from the same language data
                // instance.
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.rbNormalMode.Text = lang.CaLblTransCallModeRdoNormal;
                this.rbTimerMode.Text = lang.CaLblTransCallModeRdoTimerLink;
                this.rbScheduleMode.Text = lang.CaLblTransCallModeRdoScheduleLink;
                this.lblCallConfTime.Text = lang.CaLblTransCallTime;
                this.lblSec.Text = lang.DtlCommonLblSec;
                this.lblCallConfSound.Text = lang.CaLblTransCallSound;
                this.lblCallCount.Text = lang.CaLblTransCallCount;
                this.lblCallSound.Text = lang.CaLblTransTalkingSound;
                this.lblErrSound.Text = lang.CaLblTransErrorSound;
                this.lblCallRestart.Text = lang.CaLblTransCallReopen;
                this.rbCallRestartOn.Text = lang.CaLblTransCallReopenRdoEnable;
                this.rbCallRestartOff.Text = lang.CaLblTransCallReopenRdoDisable;
                this.lblCallConfTarget.Text = lang.CaLblTransCallTarget;
                this.lblCallGroupNumber.Text = lang.CaLblTransCallGroupNo;
                this.btnCallGroupSelection.Text = lang.DtlCommonBtnSelGroup;
                this.lblCallPriority.Text = lang.CaLblTransPriority;
                this.lblNormalModeSetting.Text = lang.CaLblTransNormalMode;
                this.lblNormalGroupNumber.Text = lang.CaLblTransCallGroupNo;
                this.lblNormalPriority.Text = lang.CaLblTransPriority;
                this.lblTimerChangeSetting.Text = lang.CaLblTransTimerLink;
                this.lblChangeGroupNumber.Text = lang.CaLblTransTimerLinkGroupNo;
                this.lblTimerPriority.Text = lang.CaLblTransPriority;
                this.lblTimerTime.Text = lang.CaLblTransTimerLinkTime;
                this.lblTimerTimeRange.Text = lang.CaLblTransTimerLinkTimeRange;
                this.lblWeeklySchedule.Text = lang.CaLblTransWeeklySchedule;
                this.lblIndividualListTitle.Text = lang.CaLblTransIndividualListTitle;
                // Cleared rather than localized; this constructor sets no entry count.
                this.lblNumberOfEntries.Text = string.Empty;
                this.lblIndStartHM.Text = lang.CaLblTransStartTime;
                this.lblIndStartHour.Text = lang.DtlCommonLblHour;
                this.lblIndStartMinute.Text = lang.DtlCommonLblMinute;
                this.lblIndEndHM.Text = lang.CaLblTransEndTime;
                this.lblIndEndHour.Text = lang.DtlCommonLblHour;
                this.lblIndEndMinute.Text = lang.DtlCommonLblMinute;
                this.lblIndCallGroupSub.Text = lang.CaLblTransCallGroup;
                this.lblIndPrioritySub.Text = lang.CaLblTransPriority;
                this.btnAdd.Text = lang.CaLblTransBtnAdd;
                // Each time title is passed twice, in the same way the individual grid below
                // places its hour and minute columns under one title.
                SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 2, 12, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime,
                    lang.DlgGridGroupNo, lang.DlgGridPriority);
                // Headers pair one-to-one with the nine column keys, so CCI_HOUR_START and
                // CCI_MIN_START both carry the start time header, and the two end columns carry
                // the end time header.
                SettingPanelGrid.SetupList(this.gdIndividualSchedule, 1, 25,
                    new string[] { "CCI_NUM", "CCI_KIND", "CCI_HOUR_START", "CCI_MIN_START", "CCI_HOUR_END", "CCI_MIN_END", "CCI_GROUP", "CCI_PRIORITY", "CCI_DEL" },
                    lang.DlgGridNo, lang.DlgGridType, lang.DlgGridStartTime, lang.DlgGridStartTime,
                    lang.DlgGridEndTime, lang.DlgGridEndTime, lang.DlgGridGroupNo, lang.DlgGridPriority,
                    lang.DlgGridDelete);
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so a partly localized panel is still shown.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
