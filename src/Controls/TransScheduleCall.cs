/*
 * Captions the transfer-schedule control and builds two grids. The constructor builds the
 * individual-schedule list, and the caller chooses the weekly grid's layout by calling the IX or
 * the NewIX initializer. Both grids take their column headings from the same language entries, and
 * GClsColStartTime records where the NewIX weekly layout puts its time columns. The constructor
 * reports failures through SSCommon.MessageError, but the two weekly initializers have no handler,
 * so their exceptions reach the caller.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class TransScheduleCall : UserControl
    {
        public TransScheduleCall()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblTransSchedule.Text = lang.TsLblScheduleTransfer;
                this.rbOn.Text = lang.DtlCommonRdoUseYes;
                this.rbOff.Text = lang.DtlCommonRdoUseNo;
                this.lblWeeklySchedule.Text = lang.TsLblScheduleWeek;
                // The notes and entry-count labels start empty; nothing in this constructor fills
                // them.
                this.lblScheduleNotes.Text = string.Empty;
                this.lblIndividualScheduleTitle.Text = lang.TsLblScheduleIndividual;
                this.lblNumberOfEntries.Text = string.Empty;
                this.lblIndStartHM.Text = lang.TsLblScheduleStartTime;
                this.lblIndStartHour.Text = lang.DtlCommonLblHour;
                this.lblIndStartMinute.Text = lang.DtlCommonLblMinute;
                this.lblIndEndHM.Text = lang.TsLblScheduleEndTime;
                this.lblIndEndHour.Text = lang.DtlCommonLblHour;
                this.lblIndEndMinute.Text = lang.DtlCommonLblMinute;
                this.lblIndTransTermSub.Text = lang.TsLblScheduleTransferDstTermNo;
                this.btnIndTermSelection.Text = lang.DtlCommonBtnSelTerm;
                this.lblIndReTransTermSub.Text = lang.TsLblScheduleReTransferDstTermNo;
                // The sub-label and the main label for the re-transfer destination share one
                // caption.
                this.lblIndReTransTerm.Text = lang.TsLblScheduleReTransferDstTermNo;
                this.btnIndReTermSelection.Text = lang.DtlCommonBtnSelTerm;
                this.btnAdd.Text = lang.TsLblScheduleIndividualBtnAdd;
                // Eighteen column keys are matched in order by eighteen captions. All ten TSI_DST
                // columns show DlgGridTransDstTerm, and the hour and minute of each time share one
                // heading, so a key added or removed needs its caption at the same position.
                SettingPanelGrid.SetupList(this.gdIndividualSchedule, 2, 26,
                    new string[] { "TSI_NUM", "TSI_KIND", "TSI_DST_1", "TSI_DST_2", "TSI_DST_3", "TSI_DST_4", "TSI_DST_5", "TSI_DST_6", "TSI_DST_7",
                        "TSI_DST_8", "TSI_DST_9", "TSI_DST_10", "TSI_RE_DST", "TSI_HOUR_START", "TSI_MIN_START", "TSI_HOUR_END", "TSI_MIN_END", "TSI_DEL" },
                    lang.DlgGridNo, lang.DlgGridType, lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm,
                    lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm,
                    lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm, lang.DlgGridTransDstTerm,
                    lang.DlgGridReTransDstTerm, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime,
                    lang.DlgGridEndTime, lang.DlgGridDelete);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Offset of the time columns (start hour, start minute, end hour, end minute) in a day's block of the NewIX weekly grid.</summary>
        public const int GClsColStartTime = 13;

        /// <summary>
        /// Weekly grid for IX: number, destination and its picker, then four time columns per day; one schedule row.
        /// </summary>
        public void InitializeWeeklyScheduleGridIx()
        {
            SSConstLanguage lang = SSConstLanguage.LanguageData;
            SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 3, 2, 1, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime);
            // Written after SetupWeekly, which here receives only the four time captions, so
            // column 1's destination heading comes from this separate write on row 0.
            this.gdWeeklySchedule.SetData(0, 1, lang.DlgGridTransDstTerm);
        }

        /// <summary>
        /// Weekly grid for NewIX: per day a picker, ten destinations, a picker and the re-transfer destination,
        /// then the four time columns from GClsColStartTime; twelve schedule rows.
        /// </summary>
        public void InitializeWeeklyScheduleGridNewIx()
        {
            SSConstLanguage lang = SSConstLanguage.LanguageData;
            string dst = lang.DlgGridTransDstTerm;
            string reDst = lang.DlgGridReTransDstTerm;
            // Captions 0 to 10 are destinations and 11 to 12 are re-transfer, so the four time
            // captions land at offsets 13 to 16, the value GClsColStartTime holds. Changing how
            // many captions come before them moves the time columns away from that constant.
            SettingPanelGrid.SetupWeekly(this.gdWeeklySchedule, 1, 3, 12, dst, dst, dst, dst, dst, dst, dst, dst, dst, dst, dst,
                reDst, reDst, lang.DlgGridStartTime, lang.DlgGridStartTime, lang.DlgGridEndTime, lang.DlgGridEndTime);
        }
    }
}
