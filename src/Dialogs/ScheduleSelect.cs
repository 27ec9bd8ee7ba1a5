/*
 * Shows a dialog for one schedule list panel where the user picks which weekdays appear and which
 * weekly and individual schedule number ranges are shown, then writes that choice back into the
 * shared MainDataList.SchedData. The constructor reads the panel's current settings from SchedData
 * and pushes them into the controls through SetValues. btnOK_Click checks the ranges, rebuilds the
 * weekday map and stores every value under the same panel kept in m_SelMode. SchedData is changed
 * only on OK, so Cancel leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;
using MainPanel = SupportTool.Commons.SSConst.MainPanel;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// スケジュール選択ダイアログ
    /// </summary>
    /// <remarks>
    /// スケジュール一覧画面に出す曜日と、週間・個別スケジュールの番号範囲を選び、
    /// 画面ごとの MainDataList.SchedData の表示設定に書き込む。録音再生には個別スケジュールがない。
    /// </remarks>
    public partial class ScheduleSelect : DialogDisplay
    {
        /// <summary>スケジュール番号の最大(チャイム以外)</summary>
        private const int SCHED_MAX = 12;
        /// <summary>スケジュール番号の最大(チャイム)</summary>
        private const int CHIME_SCHED_MAX = 50;

        /// <summary>対象の一覧画面</summary>
        private MainPanel m_SelMode;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="selMode">対象の一覧画面</param>
        public ScheduleSelect(MainPanel selMode)
        {
            try
            {
                InitializeComponent();
                // m_SelMode keeps the panel so btnOK_Click writes into the same SchedData fields
                // this constructor read from.
                m_SelMode = selMode;

                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + LanguageData.DlgTitleScheduleSelect;
                this.lblTitle.Text = LanguageData.SelScheduleLblDisplayTitle;
                this.lblText1.Text = LanguageData.SelScheduleLblText_1;
                this.lblList.Text = LanguageData.SelScheduleLblList;
                this.lblText2.Text = LanguageData.SelScheduleLblText_2;
                this.lblWeekly.Text = LanguageData.SelLinkWeeklySchedule;
                this.lblIndividual.Text = LanguageData.SelLinkIndividualSchedule;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                // Item order fixes the weekday index used as the dictionary key: 0 is Sunday
                // through 6 is Saturday, and both SetValues and btnOK_Click rely on that order.
                this.clbWeek.Items.AddRange(new object[] {
                    LanguageData.DlgGridSunday, LanguageData.DlgGridMonday, LanguageData.DlgGridTuesday, LanguageData.DlgGridWednesday,
                    LanguageData.DlgGridThursday, LanguageData.DlgGridFriday, LanguageData.DlgGridSaturday });

                ScheduleDispData sched = MainDataList.SchedData;
                // Each panel has its own group of SchedData fields; only the chime panel passes
                // the larger bound, so its spinners go up to 50 while the others stop at 12.
                switch (selMode)
                {
                    case MainPanel.ListCallSend:
                        SetValues(sched.CallSendWeekly, sched.CallSendWeeklyStart, sched.CallSendWeeklyEnd, sched.CallSendIndiStart, sched.CallSendIndiEnd, SCHED_MAX);
                        break;
                    case MainPanel.ListContactOutput:
                        SetValues(sched.OutputWeekly, sched.OutputWeeklyStart, sched.OutputWeeklyEnd, sched.OutputIndiStart, sched.OutputIndiEnd, SCHED_MAX);
                        break;
                    case MainPanel.ListRecordingSetting:
                        // Recording has no individual range, so fixed values of 1 and 1 are passed
                        // and the individual controls are hidden; those hidden values still pass
                        // the start-not-after-end check in btnOK_Click and are never written back.
                        SetValues(sched.RecWeekly, sched.RecWeeklyStart, sched.RecWeeklyEnd, 1, 1, SCHED_MAX);
                        this.lblIndividual.Visible = this.nudIndiStart.Visible = this.lblIndiTo.Visible = this.nudIndiEnd.Visible = false;
                        break;
                    case MainPanel.ListChimeSetting:
                        SetValues(sched.ChimeWeekly, sched.ChimeWeeklyStart, sched.ChimeWeeklyEnd, sched.ChimeIndiStart, sched.ChimeIndiEnd, CHIME_SCHED_MAX);
                        break;
                    case MainPanel.ListScheduleTransfer:
                        SetValues(sched.TransWeekly, sched.TransWeeklyStart, sched.TransWeeklyEnd, sched.TransIndiStart, sched.TransIndiEnd, SCHED_MAX);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so construction fails for the caller
                // instead of yielding a half-initialised dialog.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 現在の表示設定を画面に出します。
        /// </summary>
        private void SetValues(Dictionary<int, bool> weekly, int intWeeklyStart, int intWeeklyEnd, int intIndiStart, int intIndiEnd, int intMax)
        {
            // A day is checked only when its key exists and holds true; a missing key, as with an
            // empty dictionary, leaves that day unchecked.
            for (int i = 0; i < this.clbWeek.Items.Count; i++)
            {
                this.clbWeek.SetItemChecked(i, weekly.ContainsKey(i) && weekly[i]);
            }
            // Bounds are set before any Value because NumericUpDown throws when Value falls
            // outside Minimum..Maximum; for example a stored start of 0, or an end of 60 on a
            // panel limited to 12, would throw here and be reported by the constructor's catch.
            foreach (NumericUpDown nud in new[] { this.nudWeeklyStart, this.nudWeeklyEnd, this.nudIndiStart, this.nudIndiEnd })
            {
                nud.Minimum = 1;
                nud.Maximum = intMax;
            }
            this.nudWeeklyStart.Value = intWeeklyStart;
            this.nudWeeklyEnd.Value = intWeeklyEnd;
            this.nudIndiStart.Value = intIndiStart;
            this.nudIndiEnd.Value = intIndiEnd;
        }

        /// <summary>
        /// 決定ボタン押下
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Either range reversed, for example weekly 8 to 3, shows a warning and returns
                // without closing, so SchedData is untouched; equal start and end values are
                // accepted.
                if (this.nudWeeklyStart.Value > this.nudWeeklyEnd.Value || this.nudIndiStart.Value > this.nudIndiEnd.Value)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComErrRange);
                    return;
                }
                // A new dictionary holding all seven weekday keys replaces the stored one rather
                // than editing it, so after OK the stored map always has an entry for every day.
                Dictionary<int, bool> weekly = new Dictionary<int, bool>();
                for (int i = 0; i < this.clbWeek.Items.Count; i++)
                {
                    weekly.Add(i, this.clbWeek.GetItemChecked(i));
                }
                // The spinners hold whole numbers between 1 and the panel maximum, so the casts to
                // int keep the exact values.
                int intWeeklyStart = (int)this.nudWeeklyStart.Value;
                int intWeeklyEnd = (int)this.nudWeeklyEnd.Value;
                int intIndiStart = (int)this.nudIndiStart.Value;
                int intIndiEnd = (int)this.nudIndiEnd.Value;

                ScheduleDispData sched = MainDataList.SchedData;
                switch (m_SelMode)
                {
                    case MainPanel.ListCallSend:
                        sched.CallSendWeekly = weekly;
                        sched.CallSendWeeklyStart = intWeeklyStart;
                        sched.CallSendWeeklyEnd = intWeeklyEnd;
                        sched.CallSendIndiStart = intIndiStart;
                        sched.CallSendIndiEnd = intIndiEnd;
                        break;
                    case MainPanel.ListContactOutput:
                        sched.OutputWeekly = weekly;
                        sched.OutputWeeklyStart = intWeeklyStart;
                        sched.OutputWeeklyEnd = intWeeklyEnd;
                        sched.OutputIndiStart = intIndiStart;
                        sched.OutputIndiEnd = intIndiEnd;
                        break;
                    // Only the weekly fields are written for recording, matching the hidden
                    // individual controls.
                    case MainPanel.ListRecordingSetting:
                        sched.RecWeekly = weekly;
                        sched.RecWeeklyStart = intWeeklyStart;
                        sched.RecWeeklyEnd = intWeeklyEnd;
                        break;
                    case MainPanel.ListChimeSetting:
                        sched.ChimeWeekly = weekly;
                        sched.ChimeWeeklyStart = intWeeklyStart;
                        sched.ChimeWeeklyEnd = intWeeklyEnd;
                        sched.ChimeIndiStart = intIndiStart;
                        sched.ChimeIndiEnd = intIndiEnd;
                        break;
                    case MainPanel.ListScheduleTransfer:
                        sched.TransWeekly = weekly;
                        sched.TransWeeklyStart = intWeeklyStart;
                        sched.TransWeeklyEnd = intWeeklyEnd;
                        sched.TransIndiStart = intIndiStart;
                        sched.TransIndiEnd = intIndiEnd;
                        break;
                }
                // Setting OK before closing lets the caller tell a confirmed change from the
                // Cancel button, which returns Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown, so the dialog stays open; any SchedData
                // fields already assigned in the switch keep their new values.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
