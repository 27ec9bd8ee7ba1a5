/*
 * Handles the panel's buttons that move the main form to other child screens, and places the
 * panel's controls for the current mode. Every click handler follows one order: cast the owning
 * form to Parent, open a database connection, ask IsFinishSave whether the current screen may be
 * left (Cancel stops everything), set NodeSelectFormChange, then switch or refresh the child form.
 * Errors are reported through MessageError, and the connection is passed to CloseDataBese in
 * finally. The schedule handlers also read m_SelMode, the combo boxes and dateTimePicker1, write
 * dtCalendarDate and the range fields of MainDataList.SchedData, and finish with SetComboItems.
 * SetLocation lays out labels and inputs in rows at y 0, 20 and 40, and sets the matching tab
 * order for each mode.
 */
namespace SupportTool.Controls
{
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Dialogs;
    using SupportTool.Displays;
    using SupportTool.Sql;
    using System;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using MainPanel = SupportTool.Commons.SSConst.MainPanel;

    public partial class SelectLinkPanel : Panel
    {
        /// <summary>
        /// Switches the main form to the SIF file upload screen once IsFinishSave allows leaving
        /// the current screen. If FindForm does not return a Parent, the cast throws before any
        /// connection is opened, the catch reports it, and finally still runs with db null.
        /// </summary>
        private void SIFFileUploadButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            try
            {
                Parent main = (Parent)this.FindForm();
                // The connection is opened before the save check because IsFinishSave needs it.
                // The finally block hands it to CloseDataBese however the handler ends.
                db = SQLCommon.OpenDataBese(true);

                // Only a Cancel result blocks the switch. Any other DialogResult, for example Yes
                // or No, lets the handler continue to the new screen.
                DialogResult ret = main.IsFinishSave(db);
                if (DialogResult.Cancel != ret)
                {
                    // SIFファイルアップロード画面表示処理に切り替え
                    main.NodeSelectFormChange = true;
                    // MainPanel.None is passed because the upload list has no matching mode, so
                    // the panel gets no mode-specific layout for it.
                    main.SwitchShowChildForm(new SupportTool.Displays.ListSIFFileUpload(), MainPanel.None);
                    // Runs only after SwitchShowChildForm returns, so the display parameters are
                    // reset once the new child form is in place.
                    SSCommon.InitializeDispParam();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);
            }
        }

        /// <summary>
        /// Works the same way as the upload handler, with the same save check and connection
        /// handling, but opens the SIF file download screen. It also passes MainPanel.None as the
        /// mode.
        /// </summary>
        private void SIFFileDownButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            try
            {
                Parent main = (Parent)this.FindForm();
                db = SQLCommon.OpenDataBese(true);

                DialogResult ret = main.IsFinishSave(db);
                if (DialogResult.Cancel != ret)
                {
                    // SIFファイルダウンロード画面表示処理に切り替え
                    main.NodeSelectFormChange = true;
                    main.SwitchShowChildForm(new SupportTool.Displays.ListSIFFileDownload(), MainPanel.None);
                    SSCommon.InitializeDispParam();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);
            }
        }

        /// <summary>
        /// Shows the modal TriggerSelect dialog after the save check. The SIF setting list is shown
        /// only when that dialog returns OK. If the dialog is closed any other way,
        /// NodeSelectFormChange is left set but the current child form stays.
        /// </summary>
        private void TriggerSelectButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            try
            {
                Parent main = (Parent)this.FindForm();
                db = SQLCommon.OpenDataBese(true);

                DialogResult ret = main.IsFinishSave(db);
                if (DialogResult.Cancel != ret)
                {
                    main.NodeSelectFormChange = true;

                    // The using block disposes the dialog after ShowDialog returns, whatever
                    // result it gave.
                    using (var dlgTrg = new TriggerSelect(true))
                    {
                        // Any open help window is closed before the modal dialog is shown.
                        if (SSCommon.frmHelp != null)
                        {
                            ((HelpDisplay)SSCommon.frmHelp).Close();
                        }
                        DialogResult dlgRet = dlgTrg.ShowDialog();
                        if (DialogResult.OK == dlgRet)
                        {
                            // ListSIFSetting receives this handler's connection. The finally block
                            // passes that connection to CloseDataBese as soon as this handler
                            // returns, so the new form gets db only for the duration of this call.
                            main.SwitchShowChildForm(new ListSIFSetting(db), MainPanel.ListSIFSetting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);
            }
        }

        /// <summary>
        /// Shows ScheduleSelect for the current mode. When it returns OK, the handler either
        /// reloads the child form or tells the existing schedule list to move to the picked date,
        /// then refreshes the combo items.
        /// </summary>
        private void ScheduleSelectButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            try
            {
                Parent main = (Parent)this.FindForm();
                // Stays 0 for every mode except ListCallSend and ListContactOutput, so
                // SetComboItems(0) is what the other modes get.
                int cmbSelIndex = 0;

                //存在チェック用日時を保存
                dtCalendarDate = dateTimePicker1.Value;

                // Taken before the save check, so inForm is the child form that was active when
                // the button was clicked. With no MDI child open, the index throws and the catch
                // reports the error.
                Form inForm = main.MdiChildren[0];

                db = SQLCommon.OpenDataBese(true);

                DialogResult ret = main.IsFinishSave(db);
                if (DialogResult.Cancel != ret)
                {
                    main.NodeSelectFormChange = true;

                    // m_SelMode is passed to the dialog, so the dialog works for the same screen
                    // the panel is showing.
                    using (var dlgSch = new ScheduleSelect(m_SelMode))
                    {
                        if (SSCommon.frmHelp != null)
                        {
                            ((HelpDisplay)SSCommon.frmHelp).Close();
                        }
                        DialogResult dlgRet = dlgSch.ShowDialog();
                        if (DialogResult.OK == dlgRet)
                        {
                            // Modes not listed here change nothing on the child form, but
                            // SetComboItems below still runs for them after an OK.
                            switch (m_SelMode)
                            {
                                // Both list modes rebuild the child form through
                                // DispChangeChildForm with the current combo selection. The
                                // trailing false is passed unchanged to that method.
                                case MainPanel.ListCallSend:
                                    cmbSelIndex =cmbBox1.SelectedIndex;
                                    main.DispChangeChildForm(db, m_SelMode, cmbSelIndex, false);
                                    break;
                                case MainPanel.ListContactOutput:
                                    cmbSelIndex = cmbBox1.SelectedIndex;
                                    main.DispChangeChildForm(db, m_SelMode, cmbSelIndex, false);
                                    break;
                                case MainPanel.ListRecordingSetting:
                                    main.SwitchShowChildForm(new ListRecordingSetting(db), MainPanel.ListRecordingSetting);
                                    break;
                                // The cast holds only if the active child really is a
                                // ListChimeSetting. Otherwise an InvalidCastException goes to the
                                // catch. NextSchedule receives the date stored from
                                // dateTimePicker1 before the dialog opened.
                                case MainPanel.ListChimeSetting:
                                    ((ListChimeSetting)inForm).NextSchedule(db, dtCalendarDate, false);
                                    break;
                                // Same as the chime case but for ListScheduleTransfer. It relies
                                // on the same requirement that inForm is of that type.
                                case MainPanel.ListScheduleTransfer:
                                    ((ListScheduleTransfer)inForm).NextSchedule(db, dtCalendarDate, false);
                                    break;
                            }
                            // Runs after every OK result. It restores the combo selection captured
                            // above, or 0 when none was captured.
                            SetComboItems(cmbSelIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);
            }
        }

        /// <summary>
        /// Moves the current schedule list to the date in dateTimePicker1, limited to the index
        /// range typed into cmbBox3 (start) and cmbBox4 (end). If the move fails, the picker and
        /// dtCalendarDate are rolled back to the global calendar date. START and END are logged,
        /// and END is written from finally, so it also appears after an early return or an error.
        /// </summary>
        private void IndividualScheduleButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            try
            {
                SSCommon.WriteLog("Response::SelectLinkPanel::" + MethodBase.GetCurrentMethod().Name + "::START");
                Parent main = (Parent)this.FindForm();
                // Filled only in the ListCallSend branch. The other modes pass string.Empty to
                // LinkMoveChildForm_CSch.
                string selectMacAddress = string.Empty;
                int cmbSelIndex = 0;

                // 範囲チェック
                int startIndex = 0;
                int endIndex = 0;
                int cmbMacSelIndex = 0;
                // For modes not listed, start and end both stay 0. That passes the range check and
                // then falls through the second switch without doing anything.
                switch (m_SelMode)
                {
                    case MainPanel.ListCallSend:
                        startIndex = SSCommon.TryParseInt32(cmbBox3.Text);
                        endIndex = SSCommon.TryParseInt32(cmbBox4.Text);
                        cmbMacSelIndex = cmbBox1.SelectedIndex;
                        break;
                    case MainPanel.ListContactOutput:
                        startIndex = SSCommon.TryParseInt32(cmbBox3.Text);
                        endIndex = SSCommon.TryParseInt32(cmbBox4.Text);
                        cmbMacSelIndex = cmbBox1.SelectedIndex;
                        break;
                    case MainPanel.ListChimeSetting:
                        startIndex = SSCommon.TryParseInt32(cmbBox3.Text);
                        endIndex = SSCommon.TryParseInt32(cmbBox4.Text);
                        break;
                    case MainPanel.ListScheduleTransfer:
                        startIndex = SSCommon.TryParseInt32(cmbBox3.Text);
                        endIndex = SSCommon.TryParseInt32(cmbBox4.Text);
                        break;
                }
                // Equal values pass. For example, start 5 and end 3 shows the range warning and
                // returns before the database is opened. Start 3 and end 3 goes on.
                if (startIndex > endIndex)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComErrRange);
                    return;
                }

                // Opened only after the range check passes. On the early return, db is still null
                // when finally runs.
                db = SQLCommon.OpenDataBese(true);

                switch (m_SelMode)
                {
                    case MainPanel.ListCallSend:
                        selectMacAddress = SSCommon.TryParseString(cmbBox1.SelectedItem);
                        // Holds the same value as cmbMacSelIndex read earlier. It is the selection
                        // restored on success.
                        int selectFlag = cmbBox1.SelectedIndex;
                        // The rollback value comes from the global SSCommon.g_dtCalendarDate, not
                        // from this panel's dtCalendarDate. A failed move therefore returns the
                        // picker to the globally held date.
                        DateTime saveDate = SSCommon.g_dtCalendarDate;

                        // The range is stored before the move is tried, so LinkMoveChildForm_CSch
                        // can read it. Nothing in this handler undoes it when the move fails.
                        MainDataList.SchedData.CallSendIndiStart = startIndex;
                        MainDataList.SchedData.CallSendIndiEnd = endIndex;
                        //存在チェック用日時を保存
                        dtCalendarDate = dateTimePicker1.Value;

                        // The target list is identified by its type's full name. A false result
                        // means the move did not happen, and the date fields are restored.
                        if (!main.LinkMoveChildForm_CSch(db, typeof(ListCallSend).ToString(), dtCalendarDate, selectMacAddress))
                        {
                            dateTimePicker1.Value = saveDate;
                            dtCalendarDate = saveDate;
                        }
                        else
                        {
                            SetComboItems(selectFlag);
                        }
                        break;
                    case MainPanel.ListContactOutput:
                        // No MAC address is read for this mode. selectMacAddress stays empty,
                        // while cmbMacSelIndex from cmbBox1 is still used to restore the combo on
                        // success.
                        DateTime saveDateOut = SSCommon.g_dtCalendarDate;

                        MainDataList.SchedData.OutputIndiStart = startIndex;
                        MainDataList.SchedData.OutputIndiEnd = endIndex;
                        //存在チェック用日時を保存
                        dtCalendarDate = dateTimePicker1.Value;

                        // Same move as for ListCallSend but aimed at ListContactOutput. It has its
                        // own SchedData range fields and the same rollback on failure.
                        if (!main.LinkMoveChildForm_CSch(db, typeof(ListContactOutput).ToString(), dtCalendarDate, selectMacAddress))
                        {
                            dateTimePicker1.Value = saveDateOut;
                            dtCalendarDate = saveDateOut;
                        }
                        else
                        {
                            SetComboItems(cmbMacSelIndex);
                        }
                        break;
                    case MainPanel.ListChimeSetting:
                        // The chime and transfer branches repeat the pattern with their own
                        // SchedData fields. cmbSelIndex is never changed here, so SetComboItems(0)
                        // follows a successful move.
                        DateTime saveDateChm = SSCommon.g_dtCalendarDate;

                        MainDataList.SchedData.ChimeIndiStart = startIndex;
                        MainDataList.SchedData.ChimeIndiEnd = endIndex;
                        //存在チェック用日時を保存
                        dtCalendarDate = dateTimePicker1.Value;

                        if (!main.LinkMoveChildForm_CSch(db, typeof(ListChimeSetting).ToString(), dtCalendarDate, selectMacAddress))
                        {
                            dateTimePicker1.Value = saveDateChm;
                            dtCalendarDate = saveDateChm;
                        }
                        else
                        {
                            SetComboItems(cmbSelIndex);
                        }
                        break;
                    case MainPanel.ListScheduleTransfer:
                        DateTime saveDateTrn = SSCommon.g_dtCalendarDate;

                        MainDataList.SchedData.TransIndiStart = startIndex;
                        MainDataList.SchedData.TransIndiEnd = endIndex;
                        //存在チェック用日時を保存
                        dtCalendarDate = dateTimePicker1.Value;

                        if (!main.LinkMoveChildForm_CSch(db, typeof(ListScheduleTransfer).ToString(), dtCalendarDate, selectMacAddress))
                        {
                            dateTimePicker1.Value = saveDateTrn;
                            dtCalendarDate = saveDateTrn;
                        }
                        else
                        {
                            SetComboItems(cmbSelIndex);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);
                SSCommon.WriteLog("Response::SelectLinkPanel::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// Places the panel's labels and inputs for m_SelMode. Title labels go in row y 0, middle
        /// labels in y 20 and inputs in y 40. Each later column starts at the previous column's x
        /// plus its widest control plus MARGIN_INTERVAL. Tab indexes are numbered from 4 in the
        /// same left-to-right order. Modes not listed leave every control where it is.
        /// </summary>
        private void SetLocation()
        {
            try
            {
                // Running x positions used to chain one column after another. last2 is used only
                // for the rightmost title column.
                int last;
                int last1;
                int last2;

                switch (m_SelMode)
                {
                    case MainPanel.ListUserSound:
                        // The button column starts at x 384 when the input style's MaxInput is at
                        // least MARGIN_INTERVAL_LINK, and at 764 otherwise.
                        if (MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput >= MARGIN_INTERVAL_LINK)
                        {
                            lblCondition_T1.Location = new Point(384, 0);
                            btnButton1.Location = new Point(384, 20);
                        }
                        else
                        {
                            lblCondition_T1.Location = new Point(764, 0);
                            btnButton1.Location = new Point(764, 20);
                        }
                        lblCondition_T1.TabIndex = 4;
                        btnButton1.TabIndex = 5;
                        btnButton1.TabStop = true;
                        break;

                    // These three modes share one layout: a single label and combo column at x
                    // 384.
                    case MainPanel.ListContactInput:
                    case MainPanel.ListToiletNotice:
                    case MainPanel.ListSpeedDialBtn:
                        lblCondition_T2.Location = new Point(384, 0);
                        cmbBox1.Location = new Point(384, 20);

                        lblCondition_T2.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        break;

                    case MainPanel.ListUnlockSetting:
                        lblCondition_T2.Location = new Point(384, 0);
                        cmbBox1.Location = new Point(384, 20);

                        // The second column starts after the wider of the label and the combo. For
                        // example, widths 60 and 120 with a margin of 10 put lblCondition_T3 and
                        // cmbBox3 at 384 + 120 + 10 = 514.
                        last = Math.Max(lblCondition_T2.Width, cmbBox1.Size.Width);
                        last += 384 + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last, 0);
                        cmbBox3.Location = new Point(last, 20);

                        lblCondition_T2.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        lblCondition_T3.TabIndex = 6;
                        cmbBox3.TabIndex = 7;
                        cmbBox3.TabStop = true;
                        break;

                    // The combo column starts at x 764, and the button column follows it using the
                    // same widest-control-plus-margin rule.
                    case MainPanel.ListDoorphoneContactGroup:
                        lblCondition_T1.Location = new Point(764, 0);
                        cmbBox1.Location = new Point(764, 20);

                        last = Math.Max(lblCondition_T1.Width, cmbBox1.Size.Width);
                        last += 764 + MARGIN_INTERVAL;
                        lblCondition_T2.Location = new Point(last, 0);
                        btnButton1.Location = new Point(last, 20);

                        lblCondition_T1.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        lblCondition_T2.TabIndex = 6;
                        btnButton1.TabIndex = 7;
                        btnButton1.TabStop = true;
                        break;

                    // A single column stacked on all three rows, with the combo on the bottom row
                    // at y 40.
                    case MainPanel.CallGroup:
                        lblCondition_T2.Location = new Point(764, 0);
                        lblCondition_M1.Location = new Point(764, 20);
                        cmbBox1.Location = new Point(764, 40);

                        lblCondition_T2.TabIndex = 4;
                        lblCondition_M1.TabIndex = 5;
                        cmbBox1.TabIndex = 6;
                        cmbBox1.TabStop = true;
                        break;

                    case MainPanel.ListRecordingSetting:
                        lblCondition_T2.Location = new Point(384, 0);
                        lblCondition_M1.Location = new Point(384, 20);
                        btnButton1.Location = new Point(384, 40);

                        // Width is taken from all three controls in the first column, so the next
                        // column clears the widest of them.
                        last = Math.Max(lblCondition_T2.Width, lblCondition_M1.Size.Width);
                        last = Math.Max(last, btnButton1.Size.Width);
                        last += 384 + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last, 0);
                        cmbBox3.Location = new Point(last, 20);

                        lblCondition_T2.TabIndex = 4;
                        lblCondition_M1.TabIndex = 5;
                        btnButton1.TabIndex = 6;
                        btnButton1.TabStop = true;
                        lblCondition_T3.TabIndex = 7;
                        cmbBox3.TabIndex = 8;
                        cmbBox3.TabStop = true;
                        break;

                    // In the chime layout the date picker, the start combo, the "L1" label and the
                    // end combo follow the first column on the lower rows. btnButton2 and then the
                    // lblCondition_T3 and cmbBox2 column come after them.
                    case MainPanel.ListChimeSetting:
                        lblCondition_T2.Location = new Point(384, 0);
                        lblCondition_M1.Location = new Point(384, 20);
                        btnButton1.Location = new Point(384, 40);

                        last = Math.Max(lblCondition_T2.Width, lblCondition_M1.Width);
                        last = Math.Max(last, btnButton1.Width);
                        last = 384 + last + MARGIN_INTERVAL;
                        lblCondition_M2.Location = new Point(last, 20);
                        dateTimePicker1.Location = new Point(last, 40);

                        // The start-index column begins after the wider of lblCondition_M2 and the
                        // date picker.
                        last = Math.Max(lblCondition_M2.Width, dateTimePicker1.Width) + last + MARGIN_INTERVAL;
                        lblCondition_M3.Location = new Point(last, 20);
                        cmbBox3.Location = new Point(last, 40);

                        // On row 40 the label and end combo sit side by side after cmbBox3, so
                        // each position adds only the previous control's width and the margin.
                        last1 = last + cmbBox3.Width + MARGIN_INTERVAL;
                        lblCondition_L1.Location = new Point(last1, 40);

                        last1 = last1 + lblCondition_L1.Width + MARGIN_INTERVAL;
                        cmbBox4.Location = new Point(last1, 40);

                        // btnButton2 must clear whichever ends farther right: lblCondition_M3 on
                        // row 20 or cmbBox4 on row 40. For example, M3 ending at 700 and cmbBox4
                        // at 760, with a margin of 10, puts the button at 770.
                        last = Math.Max((lblCondition_M3.Width + last), (cmbBox4.Width + last1)) + MARGIN_INTERVAL;
                        btnButton2.Location = new Point(last, 40);

                        last2 = last + btnButton2.Width + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last2, 0);
                        cmbBox2.Location = new Point(last2, 20);

                        lblCondition_T2.TabIndex = 4;
                        lblCondition_M1.TabIndex = 5;
                        btnButton1.TabIndex = 6;
                        btnButton1.TabStop = true;
                        lblCondition_M2.TabIndex = 7;
                        dateTimePicker1.TabIndex = 8;
                        dateTimePicker1.TabStop = true;
                        lblCondition_M3.TabIndex = 9;
                        cmbBox3.TabIndex = 10;
                        cmbBox3.TabStop = true;
                        lblCondition_L1.TabIndex = 11;
                        cmbBox4.TabIndex = 12;
                        cmbBox4.TabStop = true;
                        btnButton2.TabIndex = 13;
                        btnButton2.TabStop = true;
                        lblCondition_T3.TabIndex = 14;
                        cmbBox2.TabIndex = 15;
                        cmbBox2.TabStop = true;
                        break;

                    // Uses exactly the chime layout and tab order, so a change to one usually
                    // needs the same change in the other.
                    case MainPanel.ListScheduleTransfer:
                        lblCondition_T2.Location = new Point(384, 0);
                        lblCondition_M1.Location = new Point(384, 20);
                        btnButton1.Location = new Point(384, 40);

                        last = Math.Max(lblCondition_T2.Width, lblCondition_M1.Width);
                        last = Math.Max(last, btnButton1.Width);
                        last = 384 + last + MARGIN_INTERVAL;
                        lblCondition_M2.Location = new Point(last, 20);
                        dateTimePicker1.Location = new Point(last, 40);

                        last = Math.Max(lblCondition_M2.Width, dateTimePicker1.Width) + last + MARGIN_INTERVAL;
                        lblCondition_M3.Location = new Point(last, 20);
                        cmbBox3.Location = new Point(last, 40);

                        last1 = last + cmbBox3.Width + MARGIN_INTERVAL;
                        lblCondition_L1.Location = new Point(last1, 40);

                        last1 = last1 + lblCondition_L1.Width + MARGIN_INTERVAL;
                        cmbBox4.Location = new Point(last1, 40);

                        last = Math.Max((lblCondition_M3.Width + last), (cmbBox4.Width + last1)) + MARGIN_INTERVAL;
                        btnButton2.Location = new Point(last, 40);

                        last2 = last + btnButton2.Width + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last2, 0);
                        cmbBox2.Location = new Point(last2, 20);

                        lblCondition_T2.TabIndex = 4;
                        lblCondition_M1.TabIndex = 5;
                        btnButton1.TabIndex = 6;
                        btnButton1.TabStop = true;
                        lblCondition_M2.TabIndex = 7;
                        dateTimePicker1.TabIndex = 8;
                        dateTimePicker1.TabStop = true;
                        lblCondition_M3.TabIndex = 9;
                        cmbBox3.TabIndex = 10;
                        cmbBox3.TabStop = true;
                        lblCondition_L1.TabIndex = 11;
                        cmbBox4.TabIndex = 12;
                        cmbBox4.TabStop = true;
                        btnButton2.TabIndex = 13;
                        btnButton2.TabStop = true;
                        lblCondition_T3.TabIndex = 14;
                        cmbBox2.TabIndex = 15;
                        cmbBox2.TabStop = true;
                        break;

                    case MainPanel.ListNwCameraEvent:
                        // The combo column starts at x 1144 while gpDispCols2 on the base panel is
                        // visible, and at 764 otherwise.
                        if (m_BasePanel.gpDispCols2.Visible)
                            last = 1144;
                        else
                            last = 764;
                        lblCondition_T3.Location = new Point(last, 0);
                        cmbBox1.Location = new Point(last, 20);

                        // The button column is placed using the combo's width only, not the
                        // label's.
                        last += cmbBox1.Width + MARGIN_INTERVAL;
                        lblCondition_T1.Location = new Point(last, 0);
                        btnButton1.Location = new Point(last, 20);

                        lblCondition_T3.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        lblCondition_T1.TabIndex = 6;
                        btnButton1.TabIndex = 7;
                        btnButton1.TabStop = true;
                        break;

                    // Order left to right: label and combo, btnButton3, a second label and combo,
                    // then two buttons side by side on row 20.
                    case MainPanel.ListSIFSetting:
                        // [click]ボタン位置
                        lblCondition_T2.Location = new Point(384, 0);
                        cmbBox1.Location = new Point(384, 20);

                        last = Math.Max(lblCondition_T2.Width, cmbBox1.Width);
                        last += 384 + MARGIN_INTERVAL;
                        btnButton3.Location = new Point(last, 20);

                        last = last + btnButton3.Width + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last, 0);
                        cmbBox3.Location = new Point(last, 20);

                        last1 = Math.Max(lblCondition_T3.Width, cmbBox3.Width);
                        last1 = last + last1 + MARGIN_INTERVAL;
                        lblCondition_T1.Location = new Point(last1, 0);
                        btnButton1.Location = new Point(last1, 20);

                        last1 = last1 + btnButton1.Width + MARGIN_INTERVAL;
                        btnButton2.Location = new Point(last1, 20);

                        lblCondition_T2.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        btnButton3.TabIndex = 6;
                        btnButton3.TabStop = true;
                        lblCondition_T3.TabIndex = 7;
                        cmbBox3.TabIndex = 8;
                        cmbBox3.TabStop = true;
                        lblCondition_T1.TabIndex = 9;
                        btnButton1.TabIndex = 10;
                        btnButton1.TabStop = true;
                        btnButton2.TabIndex = 11;
                        btnButton2.TabStop = true;
                        break;

                    // Both modes use the chime-style schedule row, with an extra label and combo
                    // column at x 384 in front of it. Every later tab index is therefore one
                    // higher than in the chime layout.
                    case MainPanel.ListContactOutput:
                    case MainPanel.ListCallSend:
                        lblCondition_T2.Location = new Point(384, 0);
                        cmbBox1.Location = new Point(384, 20);

                        last = Math.Max(lblCondition_T2.Width, cmbBox1.Width);
                        last = last + 384 + MARGIN_INTERVAL;
                        lblCondition_M1.Location = new Point(last, 20);
                        btnButton1.Location = new Point(last, 40);

                        // The date picker column starts after the wider of lblCondition_M1 and
                        // btnButton1.
                        last1 = Math.Max(lblCondition_M1.Width, btnButton1.Width);
                        last = last1 + last + MARGIN_INTERVAL;
                        lblCondition_M2.Location = new Point(last, 20);
                        dateTimePicker1.Location = new Point(last, 40);

                        last = Math.Max(lblCondition_M2.Width, dateTimePicker1.Width) + last + MARGIN_INTERVAL;
                        lblCondition_M3.Location = new Point(last, 20);
                        cmbBox3.Location = new Point(last, 40);

                        last1 = last + cmbBox3.Width + MARGIN_INTERVAL;
                        lblCondition_L1.Location = new Point(last1, 40);

                        last1 = last1 + lblCondition_L1.Width + MARGIN_INTERVAL;
                        cmbBox4.Location = new Point(last1, 40);

                        last = Math.Max((lblCondition_M3.Width + last), (cmbBox4.Width + last1)) + MARGIN_INTERVAL;
                        btnButton2.Location = new Point(last, 40);

                        last2 = last + btnButton2.Width + MARGIN_INTERVAL;
                        lblCondition_T3.Location = new Point(last2, 0);
                        cmbBox2.Location = new Point(last2, 20);

                        lblCondition_T2.TabIndex = 4;
                        cmbBox1.TabIndex = 5;
                        cmbBox1.TabStop = true;
                        lblCondition_M1.TabIndex = 6;
                        btnButton1.TabIndex = 7;
                        btnButton1.TabStop = true;
                        lblCondition_M2.TabIndex = 8;
                        dateTimePicker1.TabIndex = 9;
                        dateTimePicker1.TabStop = true;
                        lblCondition_M3.TabIndex = 10;
                        cmbBox3.TabIndex = 11;
                        cmbBox3.TabStop = true;
                        lblCondition_L1.TabIndex = 12;
                        cmbBox4.TabIndex = 13;
                        cmbBox4.TabStop = true;
                        btnButton2.TabIndex = 14;
                        btnButton2.TabStop = true;
                        lblCondition_T3.TabIndex = 15;
                        cmbBox2.TabIndex = 16;
                        cmbBox2.TabStop = true;
                        break;

                    // Only one label and combo column is placed, at x 834.
                    case MainPanel.ListMonitoring:
                        lblCondition_T1.Location = new Point(834, 0);
                        cmbBox3.Location = new Point(834, 20);

                        lblCondition_T3.TabIndex = 4;
                        cmbBox3.TabIndex = 5;
                        cmbBox3.TabStop = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the click handlers, the error is reported and then rethrown, so the
                // caller also sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
