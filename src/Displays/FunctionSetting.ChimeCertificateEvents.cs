/*
 * Handles UI events on the settings screen for five areas: the chime weekly grid, the chime
 * per-date list, creating a certificate signing request, uploading HTTPS certificates, and picking
 * or deleting IEEE802.1x credentials. The chime handlers share three fields. m_ChimeCalendarDate
 * is the selected day, m_ChimeIndividualScheduleData holds that day's entries, and
 * m_bChimeUpdateDataOnGrid is set by the grid KeyDown and consumed by KeyUp so the calendar is
 * refreshed after the grid has applied a delete. Every transmission handler follows the same
 * order: clear SSCommon.g_TcpMsgIdPw, create SSCommon.g_MsgForm, start a worker thread with an
 * object[] of arguments, then block on the modal form. Most changes set SSCommon.g_EditFlag so the
 * screen knows there are unsaved edits.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using System.Reflection;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定画面クラス
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        #region イベント
        #region チャイム
        /// <summary>
        /// チャイム週間設定プルダウン変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_cmbWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every handler in this file catches all exceptions and reports them through
            // SSCommon.MessageError, so a failure shows an error instead of escaping the WinForms
            // event loop.
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // The handler is only meaningful when raised by a ComboBox; any other sender is
                // ignored.
                ComboBox cmb = sender as ComboBox;
                if (cmb == null)
                {
                    return;
                }
                // The combo box edits whichever weekly-grid cell is current, so the grid's Row and
                // Col, not the sender, decide where the value goes.
                string strNew = SSCommon.TryParseString(cmb.SelectedItem);
                BaseGrid gdPw = this.m_Chime.gdWeeklySchedule;
                int iRowIndex = gdPw.Row;
                int iColIndex = gdPw.Col;
                // Values are compared as strings. Re-selecting the value already in the cell
                // changes nothing and raises no edit flag.
                if (SSCommon.TryParseString(gdPw.GetData(iRowIndex, iColIndex)) != strNew)
                {
                    // The edit flag is raised only while SSCommon.g_ControlUpdateValue is true, so
                    // the same path can run during programmatic filling without marking the screen
                    // dirty.
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                    gdPw.SetData(iRowIndex, iColIndex, strNew);
                    // The column is mapped to a day number and compared with (int)DayOfWeek, where
                    // Sunday is 0 and Saturday is 6. The two must use the same scale.
                    int iMatchDayOfWeek = GetChimeDayOfWeekByCol(iColIndex);
                    // If the edited weekday is the weekday of the date selected in the calendar,
                    // the per-date list is redrawn for that date. Otherwise only the calendar
                    // marking for that weekday is refreshed.
                    if ((int)m_ChimeCalendarDate.DayOfWeek == iMatchDayOfWeek)
                    {
                        DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, false);
                    }
                    else
                    {
                        UpdateWeekCalendar(iMatchDayOfWeek, this.m_ChimeIndividualScheduleData);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// チャイム週間設定グリッドキーダウンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_gdWeeklySchedule_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shared key handler for the weekly grid. Delete and Ctrl+X are checked first,
                // then paste (Ctrl+V or Shift+Insert), then copy (Ctrl+C).
                BaseGrid gdPw = sender as BaseGrid;
                if (gdPw == null)
                {
                    return;
                }
                // Delete and Ctrl+X are not marked handled when they proceed, so the grid still
                // performs the clear or cut itself. This block only decides whether to allow it
                // and whether to flag a change.
                if (Keys.Delete == e.KeyData || (Keys.X | Keys.Control) == e.KeyData)
                {
                    int iRowIndex = gdPw.Row;
                    int iColIndex = gdPw.Col;
                    // With no current cell there is nothing to clear, and the key is swallowed.
                    if (0 > iRowIndex || 0 > iColIndex)
                    {
                        e.Handled = true;
                        return;
                    }
                    CellRange CellRangePW;
                    // Every cell in the rectangular selection r1..r2 by c1..c2 is examined,
                    // inclusive on both ends.
                    CellRange SelectedRange = gdPw.Selection;
                    bool IsClear = true;
                    for (int iRow = SelectedRange.r1; iRow <= SelectedRange.r2; iRow++)
                    {
                        for (int iCol = SelectedRange.c1; iCol <= SelectedRange.c2; iCol++)
                        {
                            CellRangePW = gdPw.GetCellRange(iRow, iCol);
                            // A cell painted in the title colour is a header. If any such cell is
                            // in the selection, the whole key press is swallowed, so headers can
                            // never be cleared.
                            if (CellRangePW.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                            {
                                e.Handled = true;
                                return;
                            }
                            // Only non-empty cells count as a change. A selection that is all
                            // empty leaves IsClear true and the key is swallowed without setting
                            // any flags.
                            if (!string.IsNullOrEmpty(SSCommon.TryParseString(gdPw.GetData(iRow, iCol))))
                            {
                                int iMatchDayOfWeek = GetChimeDayOfWeekByCol(iCol);
                                UpdateWeekCalendar(iMatchDayOfWeek, m_ChimeIndividualScheduleData);
                                IsClear = false;
                            }
                        }
                    }

                    if (IsClear)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // As in the combo box handler, the edit flag depends on
                        // SSCommon.g_ControlUpdateValue.
                        if (SSCommon.g_ControlUpdateValue)
                        {
                            SSCommon.g_EditFlag = true;
                        }
                    }

                    // Tells the following KeyUp that the grid has changed, because the cleared
                    // values are only in the grid after this KeyDown returns.
                    m_bChimeUpdateDataOnGrid = true;
                }
                // LButton | MButton | Back | Space is 1 | 4 | 8 | 32 = 45, the value of
                // Keys.Insert, so the second test matches Shift+Insert as an alternative paste
                // key.
                if ((Keys.V | Keys.Control) == e.KeyData
                     || (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    e.Handled = true;
                    // Paste is done by the grid's own TerminalData_CellRangePaste and the default
                    // handling is suppressed. The selection read next is taken as the pasted
                    // range.
                    gdPw.TerminalData_CellRangePaste();
                    CellRange PastCellRange = gdPw.Selection;
                    for (int iCol = PastCellRange.c1; iCol <= PastCellRange.c2; iCol++)
                    {
                        int iMatchDayOfWeek = GetChimeDayOfWeekByCol(iCol);
                        // Each pasted column refreshes the per-date list when it is the selected
                        // date's weekday. The calendar marking for that weekday is updated in
                        // every case.
                        if ((int)m_ChimeCalendarDate.DayOfWeek == iMatchDayOfWeek)
                        {
                            DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, false);
                        }
                        UpdateWeekCalendar(iMatchDayOfWeek, m_ChimeIndividualScheduleData);
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    // Copy is delegated to the grid's CellRangeCopy, and default handling is
                    // suppressed.
                    gdPw.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// チャイム週間設定グリッドキーアップイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_gdWeeklySchedule_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid gdPw = sender as BaseGrid;
                if (gdPw == null)
                {
                    return;
                }
                // The flag is only ever set by the Delete/Ctrl+X path of KeyDown. Other key
                // releases do nothing here.
                if (m_bChimeUpdateDataOnGrid)
                {
                    // The flag is reset before the position check, so an early return still
                    // consumes it and it cannot leak into a later key press.
                    m_bChimeUpdateDataOnGrid = false;
                    if (0 > gdPw.Row || 0 > gdPw.Col)
                    {
                        return;
                    }
                    CellRange SelectedRange = gdPw.Selection;
                    int iMatchDayOfWeek = 0;
                    // The same per-column refresh rule as the combo box handler: redraw the
                    // per-date list for the selected date's weekday, otherwise update the calendar
                    // for the other weekday.
                    for (int iCol = SelectedRange.c1; iCol <= SelectedRange.c2; iCol++)
                    {
                        iMatchDayOfWeek = GetChimeDayOfWeekByCol(iCol);
                        if ((int)m_ChimeCalendarDate.DayOfWeek == iMatchDayOfWeek)
                        {
                            DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, false);
                        }
                        else
                        {
                            UpdateWeekCalendar(iMatchDayOfWeek, m_ChimeIndividualScheduleData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// チャイム個別設定リストクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_gdIndividualSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                BaseGrid gdPw = sender as BaseGrid;
                if (gdPw == null)
                {
                    return;
                }

                // MouseRow and MouseCol give the cell under the pointer at click time, which may
                // differ from the grid's current cell. A click outside any cell gives a negative
                // index and is ignored.
                int iRowIndex = gdPw.MouseRow;
                int iColIndex = gdPw.MouseCol;
                if (iRowIndex < 0 || iColIndex < 0)
                {
                    return;
                }

                // Column 5 of the per-date list works as a delete button. It only acts when the
                // cell has the editable background colour.
                if (5 == iColIndex)
                {
                    if (gdPw.GetCellRange(iRowIndex, iColIndex).StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
                    {
                        // Each display row stores its position in m_ChimeIndividualScheduleData as
                        // user data in column CHIME_INDIV_COL_LIST_INDEX. That position, not the
                        // row number, selects the entry to remove.
                        int iRowDataListIndex = SSCommon.TryParseInt32(gdPw.GetUserData(iRowIndex, CHIME_INDIV_COL_LIST_INDEX));

                        // Out-of-range positions are skipped, yet the count, list and button
                        // refresh below still run.
                        if (0 <= iRowDataListIndex && m_ChimeIndividualScheduleData.Count > iRowDataListIndex)
                        {
                            m_ChimeIndividualScheduleData.RemoveAt(iRowDataListIndex);
                        }
                        // Count, list and Add button are refreshed in that order after removal, so
                        // the button state reflects the new count.
                        SetChimeNumberRegisteredData(m_ChimeIndividualScheduleData.Count);
                        DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, true);
                        SetChimeAddButtonState();

                        // Unlike the weekly grid, a per-date delete always raises the edit flag,
                        // whatever SSCommon.g_ControlUpdateValue is.
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// チャイム個別設定日付変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_cldIndividualSchedule_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // Only year, month and day are compared, so re-selecting the current day, even
                // with a different time part, does nothing.
                if (e.Start.Year == m_ChimeCalendarDate.Year
                    && e.Start.Month == m_ChimeCalendarDate.Month
                    && e.Start.Day == m_ChimeCalendarDate.Day)
                {
                    return;
                }

                DateTime dtSelectDate = new DateTime(e.Start.Year, e.Start.Month, e.Start.Day);
                DateTime dtMaxDay = m_Chime.cldIndividualSchedule.MaxDate;
                // Dates beyond the calendar's MaxDate are not accepted. The calendar is moved back
                // to MaxDate and this event does no further work.
                if (dtMaxDay < dtSelectDate)
                {
                    m_Chime.cldIndividualSchedule.SetDate(dtMaxDay);
                    return;
                }

                TerminalDataList terSetting = MainDataList.TerminalList;
                // The list for the previously selected date is saved into the terminal data first.
                // It is saved under m_ChimeCalendarDate, which must still hold the old date at
                // this point.
                SaveChimeIndividualScheduleData(ref terSetting, m_ChimeCalendarDate);

                // Only after saving does the selected date change. The list title, inputs and data
                // that follow all refer to the new date.
                m_ChimeCalendarDate = e.Start;
                SetChimeIndivisualScheduleListTitle(m_ChimeCalendarDate);

                // The time combos are cleared and the sound combo goes back to its first item, so
                // input from the old date does not carry over.
                m_Chime.cmbIndStartHour.SelectedItem = null;
                m_Chime.cmbIndStartMinute.SelectedItem = null;
                m_Chime.cmbIndChimeSound.SelectedIndex = 0;

                SetIndCmbSelectedIndex();
                SetChimeAddButtonState();
                // m_ChimeIndividualScheduleData is passed by ref and replaced with the entries
                // stored for the new date. After that it is displayed and counted.
                GetChimeIndividualScheduleData(terSetting, m_ChimeCalendarDate, ref m_ChimeIndividualScheduleData);
                DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, true);
                SetChimeNumberRegisteredData(m_ChimeIndividualScheduleData.Count);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// チャイム個別設定プルダウン変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_cmbInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the hour, minute or sound combo re-evaluates whether the Add
                // button may be enabled.
                SetChimeAddButtonState();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// チャイム個別設定追加ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Chime_btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The new entry is built straight from the three combo selections converted to
                // strings. Whether it may be added was decided earlier by SetChimeAddButtonState.
                ChimeScheduleData oChimeIndividualData = new ChimeScheduleData();

                oChimeIndividualData.StartTimeH = SSCommon.TryParseString(m_Chime.cmbIndStartHour.SelectedItem);
                oChimeIndividualData.StartTimeM = SSCommon.TryParseString(m_Chime.cmbIndStartMinute.SelectedItem);
                oChimeIndividualData.ChimeSound = SSCommon.TryParseString(m_Chime.cmbIndChimeSound.SelectedItem);

                // Entries are appended. No check for an identical time happens here, and ordering
                // is left to DisplayChimeIndividualScheduleData.
                m_ChimeIndividualScheduleData.Add(oChimeIndividualData);

                SetChimeNumberRegisteredData(m_ChimeIndividualScheduleData.Count);
                DisplayChimeIndividualScheduleData(m_ChimeCalendarDate,m_ChimeIndividualScheduleData, true);

                // After adding, the inputs are reset the same way as on a date change, and the Add
                // button state is recomputed for the emptied inputs.
                m_Chime.cmbIndStartHour.SelectedItem = null;
                m_Chime.cmbIndStartMinute.SelectedItem = null;
                m_Chime.cmbIndChimeSound.SelectedIndex = 0;

                SetIndCmbSelectedIndex();
                SetChimeAddButtonState();

                // Adding an entry always marks the screen as edited.
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region SSL
        /// <summary>
        /// 署名要求書作成ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CSR_btnRequestFormation_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // The message-ID store is cleared both before and after the exchange, so each
                // request starts and ends with it empty.
                SSCommon.g_TcpMsgIdPw.Clear();
                string strError = string.Empty;
                // IsInputCSR fills strError with the text to show when the CSR fields fail
                // validation. Nothing is sent in that case.
                if (!this.IsInputCSR(ref strError))
                {
                    SSCommon.MessageWarning(strError);
                    return;
                }

                // Cancel on the confirmation stops here, before any file is chosen.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfTermCsrCreate) == DialogResult.Cancel)
                {
                    return;
                }

                string strHeadFilePath = string.Empty;
                // The output path comes from a save dialog. Closing it without OK ends the handler
                // with nothing sent.
                using (SaveFileDialog ofdPw = new SaveFileDialog())
                {
                    ofdPw.Filter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                    if (ofdPw.ShowDialog() == DialogResult.OK)
                    {
                        SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::OK");

                        strHeadFilePath = ofdPw.FileName;
                        // The worker receives its arguments positionally: terminal number, output
                        // path, then country, prefecture, municipality, organisation, department
                        // and common name as typed, then 10. CSRCreateThread must unpack them in
                        // this order.
                        object[] oThreadObj = new object[] { SSCommon.g_TerminalNumber, 
                                                             strHeadFilePath,
                                                             m_CSR.txtCountry.Text,
                                                             m_CSR.txtPrefectures.Text,
                                                             m_CSR.txtMunicipality.Text,
                                                             m_CSR.txtOrganization.Text,
                                                             m_CSR.txtDepartment.Text,
                                                             m_CSR.txtCommonName.Text,
                                                             10
                                                           };
                        // The progress form is stored in SSCommon.g_MsgForm before the thread
                        // starts, so it already exists when the worker begins.
                        SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransCsrCreate);
                        this.m_Thread = new Thread(new ParameterizedThreadStart(CSRCreateThread));
                        this.m_Thread.Start(oThreadObj);
                        // ShowDialog blocks this handler until the form is closed. Only then does
                        // the finally block clear the message-ID store.
                        SSCommon.g_MsgForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        #region HTTPS
        /// <summary>
        /// ルート証明書参照ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void HTTPS_btnCaCertificateRefer_Click(object sender, EventArgs e)
        {
            try
            {
                #region ファイル選択Dlg(署名付証明書)
                // The dialog title is the language template with "[ReplaceString]" replaced by
                // this field's label text.
                string strTitle = SSConstLanguage.LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", this.m_HTTPS.lblCaCertificate.Text);
                string strFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                string strPath = string.Empty;
                bool bFileExistsCheck = false;
                // The dialog opens in the last directory a security file was chosen from, and a
                // successful pick stores the new directory back.
                string strStartupDir = MainDataList.SupportData.BefSecurityDirectory;
                DialogResult dlgSecWin = SSCommon.DispOpenFileDialog(strTitle, strFilter, strStartupDir, ref strPath, bFileExistsCheck, null);
                if (DialogResult.OK == dlgSecWin)
                {
                    // 指定できるファイル名に制限あり
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(strPath), @"[&(),;`|]"))
                    {
                        // Reached when the file name without its extension contains any of & ( ) ,
                        // ; ` |. The choice is rejected and the text box keeps its previous value.
                        // The directory part and extension are not checked.
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                        return;
                    }

                    if (NetworkCommon.CheckFileNameSize(strPath, true, false))
                    {
                        // Only when NetworkCommon.CheckFileNameSize accepts the path is the
                        // directory remembered, the settings file written and the text box filled.
                        // Otherwise the choice is dropped silently here.
                        MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strPath);
                        SSCommon.WriteSupportSoftSettingFile();
                        this.m_HTTPS.txtCaCertificate.Text = strPath;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

        }
        /// <summary>
        /// サーバ証明書参照ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void HTTPS_btnServerCertificateRefer_Click(object sender, EventArgs e)
        {
            try
            {
                #region ファイル選択Dlg(署名付証明書)
                // Same flow as the root certificate picker, but it fills the server certificate
                // box. The rejected characters and the size check are identical.
                string strTitle = SSConstLanguage.LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", this.m_HTTPS.lblServerCertificate.Text);
                string strFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                string strPath = string.Empty;
                bool bFileExistsCheck = false;
                string strStartupDir = MainDataList.SupportData.BefSecurityDirectory;
                DialogResult dlgSecWin = SSCommon.DispOpenFileDialog(strTitle, strFilter, strStartupDir, ref strPath, bFileExistsCheck, null);
                if (DialogResult.OK == dlgSecWin)
                {
                    // 指定できるファイル名に制限あり
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(strPath), @"[&(),;`|]"))
                    {
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                        return;
                    }

                    // The remembered start directory is shared with the other certificate pickers,
                    // so choosing a file here changes where they open next.
                    if (NetworkCommon.CheckFileNameSize(strPath, true, false))
                    {
                        MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strPath);
                        SSCommon.WriteSupportSoftSettingFile();
                        this.m_HTTPS.txtServerCertificate.Text = strPath;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// アップロードボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void HTTPS_btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                SSCommon.g_TcpMsgIdPw.Clear();

                // 認証鍵チェック
                {
                    // Upload requires the terminal's BI_ASSOCIATION_KEY entry in
                    // MainDataList.TerminalBaseList to be non-empty. Otherwise a warning is shown
                    // and nothing else is checked.
                    if (string.IsNullOrEmpty(SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_ASSOCIATION_KEY")))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarTermNotAssociation);
                        return;
                    }
                }

                // サーバ証明書
                string strServerCert = this.m_HTTPS.txtServerCertificate.Text;
                // ルート証明書
                string strCaCert = this.m_HTTPS.txtCaCertificate.Text;

                // サーバ証明書指定なし
                if (string.IsNullOrEmpty(strServerCert))
                {
                    // The server certificate is mandatory, and the path is checked for being empty
                    // before being checked on disk.
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermHttpsNoInputServerCertificate);
                    return;
                }

                // サーバ証明書指定ファイルなし
                if (!System.IO.File.Exists(strServerCert))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermHttpsServerCertificateUploadFileExist);
                    return;
                }

                // ルート証明書指定ファイルなし
                if (!string.IsNullOrEmpty(strCaCert)
                 && !System.IO.File.Exists(strCaCert))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermHttpsCaCertificateUploadFileExist);
                    return;
                }

                // 認証情報をアップロードします。よろしいですか？
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfTermHttpsUpload) == DialogResult.Cancel)
                {
                    return;
                }

                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::OK");

                // 証明書の種類
                short shType = 0;
                // The type code records which files are sent. For example, a server certificate
                // with an empty root box gives 1, and both files give 2.
                if (string.IsNullOrEmpty(strCaCert))
                {
                    shType = 1;
                }
                else
                {
                    shType = 2;
                }

                // Worker arguments in order: terminal number, type code, server certificate path,
                // root certificate path (possibly empty), then 10. The paths are read from the
                // text boxes again rather than from the locals checked above.
                object[] oThreadObj = new object[]{ SSCommon.g_TerminalNumber,
                                                    shType, 
                                                    this.m_HTTPS.txtServerCertificate.Text,
                                                    this.m_HTTPS.txtCaCertificate.Text,
                                                    10};
               
                // Same sequence as CSR creation: the form is stored, the worker is started, then
                // the UI thread blocks in ShowDialog until the form closes.
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransHttpsUpload);
                this.m_Thread = new Thread(new ParameterizedThreadStart(CertificateUploadThread));
                this.m_Thread.Start(oThreadObj);
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        #region IEEE802.1x
        /// <summary>
        /// 認証局証明書を削除ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IEEE8021X_btnCaAuthenticationDelete_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally can close it whether the open or the
            // transfer fails.
            SQLiteConnection sqlConnect = null;
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                // The connection is opened on the UI thread and handed to the worker in its
                // arguments. It is closed in the finally only after ShowDialog returns.
                sqlConnect = SQLCommon.ROpenDataBese();

                // 認証局証明書を削除します。
                object[] oThreadObj = new object[]{sqlConnect,
                                                    SSCommon.g_TerminalNumber,
                                                    "01",
                                                    "02",
                                                    null};

                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSecurityDelete);
                this.m_Thread = new Thread(new ParameterizedThreadStart(SecurityDeleteThread));
                this.m_Thread.Start(oThreadObj);
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref sqlConnect);
                // Unlike the CSR and HTTPS handlers, the delete handlers dispose the progress form
                // themselves and clear the global reference.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// Picks the IEEE802.1x CA certificate file. It uses an allow-list instead of the HTTPS
        /// deny-list: the name without extension must be one or more ASCII letters, digits, dots or
        /// hyphens. For example, "ca-01.v2" is accepted, while "my cert" (space) or an empty name
        /// is rejected with an error and the box is left unchanged.
        /// </summary>
        private void IEEE8021X_btnCaAuthenticationRefer_Click(object sender, EventArgs e)
        {
            try
            {
                #region ファイル選択Dlg(認証局証明書)
                string strTitle = SSConstLanguage.LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", this.m_IEEE8021X.lblCaAuthentication.Text);
                string strFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                string strPath = string.Empty;
                bool bFileExistsCheck = false;
                string strStartupDir = MainDataList.SupportData.BefSecurityDirectory;
                DialogResult dlgSecWin = SSCommon.DispOpenFileDialog(strTitle, strFilter, strStartupDir, ref strPath, bFileExistsCheck, null);
                if (DialogResult.OK == dlgSecWin)
                {
                    // 指定できるファイル名に制限あり
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strPath), @"^[0-9A-Za-z.-]+$"))
                    {
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                        return;
                    }

                    // As with the other pickers, a path accepted by
                    // NetworkCommon.CheckFileNameSize updates the shared start directory, saves
                    // the settings file, then fills the text box.
                    if (NetworkCommon.CheckFileNameSize(strPath, true, false))
                    {
                        MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strPath);
                        SSCommon.WriteSupportSoftSettingFile();
                        this.m_IEEE8021X.txtCaAuthentication.Text = strPath;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// クライアント認証情報を削除ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IEEE8021X_btnClientAuthenticationDelete_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqlConnect = null;
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                // Same pattern as the CA certificate delete: a connection owned by this handler, a
                // worker run under the modal form, then cleanup in the finally.
                sqlConnect = SQLCommon.ROpenDataBese();

                // クライアント証明書を削除します。
                object[] oThreadObj = new object[]{sqlConnect,
                                                    SSCommon.g_TerminalNumber,
                                                    "02",
                                                    "02",
                                                    null};

                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSecurityDelete);
                this.m_Thread = new Thread(new ParameterizedThreadStart(SecurityDeleteThread));
                this.m_Thread.Start(oThreadObj);
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref sqlConnect);
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// Picks the client certificate file with the same allow-list of letters, digits, dots and
        /// hyphens for the name without extension.
        /// </summary>
        private void IEEE8021X_btnClientAuthenticationRefer_Click(object sender, EventArgs e)
        {
            try
            {
                #region ファイル選択Dlg(クライアント証明書)
                string strTitle = SSConstLanguage.LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", this.m_IEEE8021X.lblClientAuthentication.Text);
                string strFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                string strPath = string.Empty;
                bool bFileExistsCheck = false;
                string strStartupDir = MainDataList.SupportData.BefSecurityDirectory;
                DialogResult dlgSecWin = SSCommon.DispOpenFileDialog(strTitle, strFilter, strStartupDir, ref strPath, bFileExistsCheck, null);
                if (DialogResult.OK == dlgSecWin)
                {
                    // 指定できるファイル名に制限あり
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strPath), @"^[0-9A-Za-z.-]+$"))
                    {
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                        return;
                    }

                    // A rejected size leaves the text box and the remembered directory unchanged.
                    if (NetworkCommon.CheckFileNameSize(strPath, true, false))
                    {
                        MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strPath);
                        SSCommon.WriteSupportSoftSettingFile();
                        this.m_IEEE8021X.txtClientAuthentication.Text = strPath;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// クライアントプライベートキーを削除ボタン押下時の内部エラー処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IEEE8021X_btnClientPrivateKeyDelete_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqlConnect = null;
            try
            {
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                // Same pattern as the other two delete handlers. The connection stays open until
                // the modal form closes.
                sqlConnect = SQLCommon.ROpenDataBese();

                // クライアントプライベートキーを削除します。
                object[] oThreadObj = new object[]{sqlConnect,
                                                    SSCommon.g_TerminalNumber,
                                                    "04",
                                                    "02",
                                                    null};

                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSecurityDelete);
                this.m_Thread = new Thread(new ParameterizedThreadStart(SecurityDeleteThread));
                this.m_Thread.Start(oThreadObj);
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                // The connection is closed after the modal form returns, and closing is passed by
                // ref.
                SQLCommon.CloseDataBese(ref sqlConnect);
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
                SSCommon.WriteLog("Response::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion
        #endregion
    }
}
