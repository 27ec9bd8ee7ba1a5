/*
 * Fills the recording settings control's radio buttons, check boxes and schedule label with
 * language text, then builds its weekly schedule grid. Failures go to SSCommon.MessageError, so
 * the control is still created.
 */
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
                // Runs before any assignment, because every control named below is used only after
                // it.
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                // The radio buttons come in pairs or trios that share a language prefix, such as
                // FuLblRecOverwrittenFuncRdo for Forbid and NotForbid.
                this.rbRecordingNone.Text = lang.FuLblRecModeRdoNone;
                this.rbRecordingNormalMode.Text = lang.FuLblRecModeRdoNormal;
                this.rbRecordingContinuousMode.Text = lang.FuLblRecModeRdoContinuous;
                this.chbCallSend.Text = lang.FuLblRecSupervisionTriggerChbCallSend;
                this.chbCallRecv.Text = lang.FuLblRecSupervisionTriggerChbCallRecv;
                this.chbTalkStart.Text = lang.FuLblRecSupervisionTriggerChbTalkStart;
                this.chbTalking.Text = lang.FuLblRecSupervisionTriggerChbTalking;
                this.chbMonitoring.Text = lang.FuLblRecSupervisionTriggerChbMonitoring;
                this.chbMonitored.Text = lang.FuLblRecSupervisionTriggerChbMonitored;
                this.chbScheduling.Text = lang.FuLblRecSupervisionTriggerChbScheduling;
                this.rbIxTerminal.Text = lang.FuLblRecChannelRdoIx;
                this.rbIpCamera.Text = lang.FuLblRecChannelRdoIpCamera;
                this.rbForbid.Text = lang.FuLblRecOverwrittenFuncRdoForbid;
                this.rbNotForbid.Text = lang.FuLblRecOverwrittenFuncRdoNotForbid;
                this.rbPermit.Text = lang.FuLblRecManualControlFuncRdoPermit;
                this.rbNotPermit.Text = lang.FuLblRecManualControlFuncRdoNotPermit;
                this.rbRecord.Text = lang.FuLblRecAddFuncRdoRecord;
                this.rbNotRecord.Text = lang.FuLblRecAddFuncRdoNotRecord;
                this.lblWeeklySchedule.Text = lang.FuLblRecWeeklySchedule;
                // The grid receives the start-time caption twice and then the end-time caption
                // twice, in that order. It is built last, after all texts are in place.
                SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 2, 12, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime);
            }
            catch (Exception ex)
            {
                // Catching here means a language or grid failure shows a message instead of
                // propagating out of the constructor. Text set before the failure stays as set.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
