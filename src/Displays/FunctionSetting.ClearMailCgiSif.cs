/*
 * Refills the mail, CGI and SIF setting panels of this form from a terminal data list. Each value
 * is read by key with Commons.SSCommon.TDataListRead and written into controls held by m_Mail,
 * m_CGI or m_SIF. The mail and SIF methods follow the same pattern for their trigger grids:
 * suspend redraw, walk the data rows, set checkbox cells from the "1"/"2" codes named in
 * m_MailTriggerKeyNameDic or m_SifTriggerKeyNameDic, hide rows whose key is absent from the data,
 * re-sort, reset scroll and selection, and resume redraw in finally. m_DeviceTypeName decides
 * which caption texts and which SIF rows are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : Forms.ChildDisplay
    {
        #region Function private
        /// <summary>
        ///　	Clear Terminal Data - Mail
        /// </summary>
        private void ClearTerminalDataMail(ConfigFiles.TerminalDataList datas)
        {
            // The grid is taken before the try so that the finally block can always call EndUpdate
            // on the same instance.
            Controls.BaseGrid gridTrigger = m_Mail.gdTrigger;
            try
            {
                // Suspends repainting while many cells, captions and row visibilities change. The
                // matching EndUpdate is in finally, so the grid resumes drawing even if a read
                // throws partway through.
                gridTrigger.BeginUpdate();
                string strValue = string.Empty;

                //SMTP
                m_Mail.txtSMTPServer.Text = Commons.SSCommon.TDataListRead(datas, "FU_SMTP_SERVER_NAME");
                m_Mail.txtSMTPPort.Text = Commons.SSCommon.TDataListRead(datas, "FU_SMTP_PORT_NO");
                // Encryption codes map to radio buttons: "1" none, "2" TLS, "3" StartTLS. For
                // example, "2" checks rbTLS only.
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_SMTP_CRYPT_METHOD");
                if (strValue.Equals("1"))
                {
                    m_Mail.rbSMTPNone.Checked = true;
                }
                else if (strValue.Equals("2"))
                {
                    m_Mail.rbTLS.Checked = true;
                }
                else if (strValue.Equals("3"))
                {
                    m_Mail.rbStartTLS.Checked = true;
                }
                else
                {
                    // Any other value, such as an empty string, unchecks all three, so the panel
                    // shows no encryption choice instead of keeping the previous terminal's
                    // selection.
                    m_Mail.rbSMTPNone.Checked = false;
                    m_Mail.rbTLS.Checked = false;
                    m_Mail.rbStartTLS.Checked = false;
                }
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_SMTP_AUTHENTICATION");
                // Only a code found in the OnOrOff dictionary changes the combo box. An unknown
                // code leaves its text as it was, unlike the radio groups, which are cleared.
                if (ConfigFiles.ComboBoxItems.OnOrOff.ContainsKey(strValue))
                {
                    m_Mail.cmbSMTP.Text = ConfigFiles.ComboBoxItems.OnOrOff[strValue];
                }
                // The same rule applies to the authentication mode: an unmapped code leaves
                // cmbAuthMode unchanged.
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_SMTP_AUTH_MODE");
                if (ConfigFiles.ComboBoxItems.SmtpAuthMode.ContainsKey(strValue))
                {
                    m_Mail.cmbAuthMode.Text = ConfigFiles.ComboBoxItems.SmtpAuthMode[strValue];
                }
                // ID and password are copied as stored, with no mapping or validation.
                m_Mail.txtId.Text = Commons.SSCommon.TDataListRead(datas, "FU_AUTH_ID");
                m_Mail.txtPassword.Text = Commons.SSCommon.TDataListRead(datas, "FU_AUTH_PASSWORD");

                //Trans
                m_Mail.txtTransAddress1.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_1");

                // The destination address fields take the raw text of keys _1 to _10 in order, one
                // text box per key.
                m_Mail.txtTransAddress2.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_2");

                m_Mail.txtTransAddress3.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_3");

                m_Mail.txtTransAddress4.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_4");

                m_Mail.txtTransAddress5.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_5");

                m_Mail.txtTransAddress6.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_6");

                m_Mail.txtTransAddress7.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_7");

                m_Mail.txtTransAddress8.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_8");

                m_Mail.txtTransAddress9.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_9");

                m_Mail.txtTransAddress10.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_10");

                // The admin address has its own key and is not part of the numbered series.
                m_Mail.txtAdminAddress.Text =
                  Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADMIN_ADDR");

                //Trigger Grid
                C1.Win.C1FlexGrid.Column sortcol;
                // Starts after the fixed and frozen rows so header rows are never read or hidden.
                // For example, with one fixed row and no frozen rows, the loop starts at row 1.
                for (int intRow = (gridTrigger.Rows.Fixed + gridTrigger.Rows.Frozen); intRow < gridTrigger.Rows.Count; intRow++)
                {
                    // Each data row carries its setting key as user data on column 0, and
                    // TryParseString turns that object into the string used for lookups.
                    string userData = Commons.SSCommon.TryParseString(gridTrigger.GetUserData(intRow, 0));
                    // Whether the row key exists in TerminalData decides whether the row applies
                    // to this terminal. The per-column values come from the key list below, not
                    // from this key.
                    if (datas.TerminalData.ContainsKey(userData))
                    {
                        // The dictionary indexer throws if a row key is present in the data but
                        // missing from m_MailTriggerKeyNameDic. The list must hold at least ten
                        // names, one for each checkbox column.
                        List<string> dataNames = m_MailTriggerKeyNameDic[userData];
                        // Index i maps to grid column 1 + i, so columns 1 to 10 are filled and
                        // column 0 keeps the row caption.
                        for (int i = 0; i < 10; i++)
                        {
                            strValue = Commons.SSCommon.TDataListRead(datas, dataNames[i]);

                            // "1" means checked and "2" means unchecked. For example, a value of
                            // "1" for dataNames[0] checks column 1.
                            if (strValue.Equals("1"))
                            {
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                            else if (strValue.Equals("2"))
                            {
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }
                            else
                            {
                                // Any other value also shows as unchecked. Only a non-empty
                                // unexpected value is logged, so a missing or empty value quietly
                                // defaults to unchecked.
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    // The log entry records the method name, the row and the
                                    // offending value, so a bad stored code can be traced to its
                                    // row.
                                    Commons.SSCommon.WriteLog(string.Format("{0}{1}{2}::intRow=[{3}] SIF.COL_TRIGGER_USE_TOP + i=[{4}{5}] CHECKBOX=[{6}] Value NG", "Error::",
                                        "FunctionSetting::", System.Reflection.MethodBase.GetCurrentMethod().Name, intRow, 1, i, strValue));
                                }
                            }
                        }

                        // Three trigger rows have a caption that depends on device type. Here
                        // column 0 is rewritten, so the caption matches the connected device each
                        // time data is loaded.
                        if (userData.Equals("FU_RESTORED_NOTIFY"))
                        {
                            // The literal comes first in the comparison, so a null device name
                            // simply fails to match and takes the else branch.
                            if ("IX-SPMIC".Equals(m_DeviceTypeName))
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyToilet);
                            }
                            else
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyLight);
                            }
                        }
                        else if (userData.Equals("FU_DEVICE_RESTART"))
                        {
                            // IX-SOFT gets the application-restart wording. All other device types
                            // get the device-restart wording.
                            if ("IX-SOFT".Equals(m_DeviceTypeName))
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerAppRestart);
                            }
                            else
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDeviceRestart);
                            }
                        }
                        else if (userData.Equals("FU_SD_ERROR"))
                        {
                            // IX-SOFT gets the storage-error wording. All other device types get
                            // the SD-card-error wording.
                            if ("IX-SOFT".Equals(m_DeviceTypeName))
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerStorageError);
                            }
                            else
                            {
                                gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSdCardError);
                            }
                        }

                        // Visibility is set to true explicitly because an earlier load for a
                        // different terminal may have hidden this row.
                        gridTrigger.Rows[intRow].Visible = true;
                    }
                    else
                    {
                        // For rows that do not apply, cells 1 to 10 are blanked through SetData
                        // rather than set to unchecked, so no stale checkbox state remains.
                        for (int i = 0; i < 10; i++)
                        {
                            gridTrigger.SetData(intRow, 1 + i, "");
                        }
                        // Hidden rows stay in the grid and can be shown again by a later load
                        // whose data contains their key.
                        gridTrigger.Rows[intRow].Visible = false;
                    }
                }

                // Re-sorts with the current sort column and direction, because captions in column
                // 0 may have changed above. Sorting is skipped when no sort column is set.
                sortcol = gridTrigger.SortColumn;
                if (sortcol != null)
                {
                    gridTrigger.Sort(sortcol.Sort, sortcol.Index);
                }
                // Scrolls back to the first scrollable row and column so the view does not keep
                // the previous scroll position.
                gridTrigger.TopRow = gridTrigger.Rows.Fixed + gridTrigger.Rows.Frozen;
                gridTrigger.LeftCol = gridTrigger.Cols.Fixed + gridTrigger.Cols.Frozen;
                // A value of -1 for both Row and Col leaves no cell selected after the reload.
                gridTrigger.Row = -1;
                gridTrigger.Col = -1;

                //Subject
                m_Mail.txtNormalCall.Text = Commons.SSCommon.TDataListRead(datas, "FU_NORMAL_CALL_SUBJECT");
                // Call subject texts are copied as stored, with no mapping.
                m_Mail.txtNormalCallRecv.Text = Commons.SSCommon.TDataListRead(datas, "FU_NORMAL_CALL_RECEIVE_SUBJECT");
                m_Mail.txtPriority.Text = Commons.SSCommon.TDataListRead(datas, "FU_PRIOR_CALL_SUBJECT");
                m_Mail.txtPriorityRecv.Text = Commons.SSCommon.TDataListRead(datas, "FU_PRIOR_CALL_RECEIVE_SUBJECT");
                m_Mail.txtUrgent.Text = Commons.SSCommon.TDataListRead(datas, "FU_URGENT_CALL_SUBJECT");
                m_Mail.txtUrgentRecv.Text = Commons.SSCommon.TDataListRead(datas, "FU_URGENT_CALL_RECEIVE_SUBJECT");
                m_Mail.txtUnLockState.Text = Commons.SSCommon.TDataListRead(datas, "FU_UNLOCK_STATE_NOTIFY_SUBJECT");
                m_Mail.txtCallFail.Text = Commons.SSCommon.TDataListRead(datas, "FU_CALL_FAIL_SUBJECT");
                // The label next to the restored-notify subject follows the same IX-SPMIC rule as
                // the grid caption, so the label and the grid row always use matching wording.
                if ("IX-SPMIC".Equals(m_DeviceTypeName))
                {
                    m_Mail.lblRestored.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyToilet;
                }
                else
                {
                    m_Mail.lblRestored.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyLight;
                }
                m_Mail.txtRestored.Text = Commons.SSCommon.TDataListRead(datas, "FU_RESTORED_NOTIFY_SUBJECT");
                m_Mail.txtTransError.Text = Commons.SSCommon.TDataListRead(datas, "FU_DATALINK_ERROR_SUBJECT");
                // The restart and SD-error labels follow the same IX-SOFT rule as their grid
                // captions.
                if ("IX-SOFT".Equals(m_DeviceTypeName))
                {
                    m_Mail.lblRestart.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerAppRestart;
                    m_Mail.lblSdCardError.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerStorageError;
                }
                else
                {
                    m_Mail.lblRestart.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDeviceRestart;
                    m_Mail.lblSdCardError.Text = Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSdCardError;
                }
                m_Mail.txtRestart.Text = Commons.SSCommon.TDataListRead(datas, "FU_DEVICE_RESTART_SUBJECT");
                m_Mail.txtSdCardError.Text = Commons.SSCommon.TDataListRead(datas, "FU_SD_ERROR_SUBJECT");
                m_Mail.txtRecFull.Text = Commons.SSCommon.TDataListRead(datas, "FU_REC_FULL_SUBJECT");
                m_Mail.txtLineSupervisionNormal.Text = Commons.SSCommon.TDataListRead(datas, "FU_LINE_SUPERVISION_NORMAL_SUBJECT");
                m_Mail.txtLineSupervisionAbnormal.Text = Commons.SSCommon.TDataListRead(datas, "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT");
                m_Mail.txtTroubleSupervisionNormal.Text = Commons.SSCommon.TDataListRead(datas, "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT");
                m_Mail.txtTroubleSupervisionAbnormal.Text = Commons.SSCommon.TDataListRead(datas, "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT");

                //Title - Fixed Log
                Dictionary<string, string> dicEnableOrDisable = ConfigFiles.ComboBoxItems.MakeEnableOrDisable;
                // Each stored periodic-log code is turned into display text through the
                // enable/disable dictionary by GetDicsValue, one combo box per key _1 to _10.
                m_Mail.cmbFixedLogSend1.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_1"));
                m_Mail.cmbFixedLogSend2.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_2"));
                m_Mail.cmbFixedLogSend3.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_3"));
                m_Mail.cmbFixedLogSend4.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_4"));
                m_Mail.cmbFixedLogSend5.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_5"));
                m_Mail.cmbFixedLogSend6.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_6"));
                m_Mail.cmbFixedLogSend7.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_7"));
                m_Mail.cmbFixedLogSend8.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_8"));
                m_Mail.cmbFixedLogSend9.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_9"));
                m_Mail.cmbFixedLogSend10.Text = Commons.SSCommon.GetDicsValue(dicEnableOrDisable, Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_10"));
                m_Mail.txtFixedLogSend.Text = Commons.SSCommon.TDataListRead(datas, "FU_PERIODIC_SEND_LOG_SUBJECT");
                // Hour and minute combo boxes receive the raw stored text, so the stored value is
                // shown exactly as written.
                m_Mail.cmbFixedLogH1.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH2.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH3.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH4.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH5.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH6.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH7.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH8.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH9.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogH10.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR");
                m_Mail.cmbFixedLogM1.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM2.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM3.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM4.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM5.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM6.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM7.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM8.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM9.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE");
                m_Mail.cmbFixedLogM10.Text = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE");
                // Interval combo boxes are set through SelectedValue, so the stored value selects
                // an item by its bound value rather than by its displayed text.
                m_Mail.cmbFixedLogInterval1.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval2.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval3.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval4.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval5.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval6.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval7.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval8.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval9.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL");
                m_Mail.cmbFixedLogInterval10.SelectedValue = Commons.SSCommon.TDataListRead(datas, "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL");

                // "1" checks rbOn and "2" checks rbOff. Any other value unchecks both, leaving the
                // attachment option unselected.
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_EMAIL_FILE_ATTACH");
                if ("1".Equals(strValue))
                {
                    m_Mail.rbOn.Checked = true;
                }
                else if ("2".Equals(strValue))
                {
                    m_Mail.rbOff.Checked = true;
                }
                else
                {
                    m_Mail.rbOn.Checked = false;
                    m_Mail.rbOff.Checked = false;
                }
                // The attachment file name is copied as stored.
                m_Mail.txtImageName.Text = Commons.SSCommon.TDataListRead(datas, "FU_EMAIL_ATTACH_FILE_NAME");
            }
            catch (Exception)
            {
                // The original exception is rethrown unchanged with its stack, and the finally
                // block still ends the grid update.
                throw;
            }
            finally
            {
                // Resumes grid repainting on both the success path and the exception path,
                // matching the BeginUpdate at the start.
                gridTrigger.EndUpdate();
            }
        }

        /// <summary>
        ///　	Clear Terminal Data - Cgi
        /// </summary>
        private void ClearTerminalDataCgi(ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // The stored code is compared with the Value property of each radio control, so
                // the accepted codes are defined by the controls rather than written here.
                string strValue = Commons.SSCommon.TDataListRead(datas, "FU_USE_CGI");
                if (m_CGI.rbOn.Value == strValue)
                {
                    m_CGI.rbOn.Checked = true;
                }
                else if (m_CGI.rbOff.Value == strValue)
                {
                    m_CGI.rbOff.Checked = true;
                }
                else
                {
                    // A value that matches neither control clears both, so no choice appears
                    // selected.
                    m_CGI.rbOn.Checked = false;
                    m_CGI.rbOff.Checked = false;
                }
            }
            catch (Exception)
            {
                // There is no grid here, so no finally block is needed and the exception is just
                // rethrown.
                throw;
            }
        }

        /// <summary>
        ///　	Clear Terminal Data - Sif
        /// </summary>
        private void ClearTerminalDataSif(ConfigFiles.TerminalDataList datas)
        {
            // As in the mail method, the grid is captured before the try so that finally can end
            // its update.
            Controls.BaseGrid gridTrigger = m_SIF.gdSifSendTrigger;
            try
            {
                // Redraw stays suspended through the whole method, including the communication-set
                // and period-interval calls made within it.
                gridTrigger.BeginUpdate();
                string strValue;

                //Use SIF
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_USE_SIF");
                // "1" selects use and "2" selects not use. Any other value clears both options.
                if ("1".Equals(strValue))
                {
                    m_SIF.rbUseSif.Checked = true;
                }
                else if ("2".Equals(strValue))
                {
                    m_SIF.rbNotUseSif.Checked = true;
                }
                else
                {
                    m_SIF.rbUseSif.Checked = false;
                    m_SIF.rbNotUseSif.Checked = false;
                }

                //Use SIP URI Format
                strValue = Commons.SSCommon.TDataListRead(datas, "FU_USE_SIP_URI");
                // Same coding for the SIP URI format: "1" use, "2" not use, otherwise neither is
                // checked.
                if ("1".Equals(strValue))
                {
                    m_SIF.rbUseSipUriFormat.Checked = true;
                }
                else if ("2".Equals(strValue))
                {
                    m_SIF.rbNotUseSipUriFormat.Checked = true;
                }
                else
                {
                    m_SIF.rbUseSipUriFormat.Checked = false;
                    m_SIF.rbNotUseSipUriFormat.Checked = false;
                }

                //Communcation set
                ClearTerminalDataSifCommunicationSet(datas);

                //Trigger Grid
                C1.Win.C1FlexGrid.Column sortcol;
                // Walks the data rows after the fixed and frozen rows, exactly as in the mail
                // trigger grid.
                for (int intRow = (gridTrigger.Rows.Fixed + gridTrigger.Rows.Frozen); intRow < gridTrigger.Rows.Count; intRow++)
                {
                    string userData = Commons.SSCommon.TryParseString(gridTrigger.GetUserData(intRow, 0));
                    if (datas.TerminalData.ContainsKey(userData))
                    {
                        // The key list from m_SifTriggerKeyNameDic must hold at least sixteen
                        // names, one for each checkbox column. A row key that is missing from this
                        // dictionary makes the indexer throw.
                        List<string> dataNames = m_SifTriggerKeyNameDic[userData];
                        // Index i maps to grid columns 1 to 16, and column 0 keeps the caption.
                        for (int i = 0; i < 16; i++)
                        {
                            strValue = Commons.SSCommon.TDataListRead(datas, dataNames[i]);

                            // "1" is checked and "2" is unchecked. Anything else is unchecked, and
                            // only non-empty unexpected values are logged.
                            if (strValue.Equals("1"))
                            {
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                            else if (strValue.Equals("2"))
                            {
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }
                            else
                            {
                                gridTrigger.SetCellCheck(intRow, 1 + i, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    // The log entry records the method name, the row and the bad
                                    // value, so an invalid stored code can be found.
                                    Commons.SSCommon.WriteLog(string.Format("{0}{1}{2}::intRow=[{3}] SIF.COL_TRIGGER_USE_TOP + i=[{4}{5}] CHECKBOX=[{6}] Value NG", "Error::",
                                        "FunctionSetting::", System.Reflection.MethodBase.GetCurrentMethod().Name, intRow, 1, i, strValue));
                                }
                            }
                        }

                        // Row visibility is decided for each load. On IX-SPMIC two trigger rows
                        // are hidden even when their keys exist in the data, and every other
                        // present row is shown.
                        if ("IX-SPMIC".Equals(m_DeviceTypeName))
                        {
                            if (userData.Equals("FU_SIF_CALL_RECEIVE_END") ||
                                userData.Equals("FU_SIF_REPLY_OPERATION"))
                            {
                                //IX-SPMIC AND FU_SIF_CALL_RECEIVE_END, FU_SIF_REPLY_OPERATION
                                gridTrigger.Rows[intRow].Visible = false;
                            }
                            else
                            {
                                // This is set to true explicitly because a previous load may have
                                // hidden the row.
                                gridTrigger.Rows[intRow].Visible = true;
                            }
                        }
                        else
                        {

                            // On every device other than IX-SPMIC, every row whose key is present
                            // in the data is made visible.
                            gridTrigger.Rows[intRow].Visible = true;
                        }

                        // Only the SD-error row gets its caption rewritten here. The two branches
                        // together cover every device type for that key, and all other rows keep
                        // their current caption.
                        if (!("IX-SOFT".Equals(m_DeviceTypeName)) && userData.Equals("FU_SIF_SD_ERROR")) //Not IX-SOFT  AND FU_SIF_SD_ERROR
                        {
                            // HeaderCaptions is indexed by the row key, so that key must exist
                            // there. Its Code5 text becomes the caption.
                            gridTrigger.SetData(intRow, 0, ConfigFiles.MainDataList.HeaderCaptions[userData].Code5); // SD error
                        }
                        else if ("IX-SOFT".Equals(m_DeviceTypeName) && userData.Equals("FU_SIF_SD_ERROR")) // IX-SOFT  AND FU_SIF_SD_ERROR
                        {
                            gridTrigger.SetData(intRow, 0, Commons.SSConstLanguage.LanguageData.FuLblSifMemoryError); // storage error
                        }
                    }
                    else
                    {
                        // Rows whose key is absent have all sixteen check cells blanked before
                        // being hidden.
                        for (int i = 0; i < 16; i++)
                        {
                            gridTrigger.SetData(intRow, 1 + i, "");
                        }
                        gridTrigger.Rows[intRow].Visible = false;
                    }
                }

                // Re-sorts because the SD-error caption may have changed. Sorting is skipped when
                // no sort column is set.
                sortcol = gridTrigger.SortColumn;
                if (sortcol != null)
                {
                    gridTrigger.Sort(sortcol.Sort, sortcol.Index);
                }
                // Resets the scroll position to the first scrollable row and column.
                gridTrigger.TopRow = gridTrigger.Rows.Fixed + gridTrigger.Rows.Frozen;
                gridTrigger.LeftCol = gridTrigger.Cols.Fixed + gridTrigger.Cols.Frozen;
                gridTrigger.Row = -1;
                // Clears the current cell. The period-interval update that follows still runs
                // while grid redraw is suspended.
                gridTrigger.Col = -1;

                //Update PERIODIC_SEND_INTERVAL
                UpdateSifPeriodSendInterval(datas);
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and finally ends the grid update.
                throw;
            }
            finally
            {
                // Ends the update started at the top, on both the success path and the failure
                // path.
                gridTrigger.EndUpdate();
            }
        }
        #endregion
    }
}
