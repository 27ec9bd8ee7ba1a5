/*
 * Handles user input on the call-setting screen for two areas: the door unlock group grid, whose
 * column 1 holds terminal numbers, and the call configuration controls, which include a weekly
 * schedule grid and an individual schedule list. Grid clicks, edits, key presses and context-menu
 * commands check or rewrite cell data. They then pass each changed row or column to helpers such
 * as SetDoorGroupTerminalData, DeleteDoorGroupGridData, UpdateWeekCalendar and
 * DisplayCallConfIndividualScheduleData. The handlers share the global edit flag
 * SSCommon.g_EditFlag, which most changes set, and the gate SSCommon.g_ControlUpdateValue, which
 * some handlers check first. On the weekly grid, KeyDown sets m_bUpdateDataOnGrid during a delete
 * or cut so that KeyUp can refresh the calendar afterwards.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 通話設定
    /// </summary>
    public partial class CallSetting : ChildDisplay
    {
        /// <summary>
        /// ドア解錠グループグリッドクリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void DoorGroup_DoorGroupListGrid_Click(object sender, EventArgs e)
        {
            // The connection is opened only after the sender, position and title-colour checks
            // pass, and it is handed to the terminal picker; the finally block closes it through a
            // ref argument.
            SQLiteConnection l_conn = null;
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                int l_iMouseRow = GridObject.MouseRow;
                int l_iMouseCol = GridObject.MouseCol;
                // MouseRow or MouseCol is negative when the click lands outside any cell, so such
                // clicks are ignored.
                if (0 > l_iMouseRow || 0 > l_iMouseCol) { return; }
                // Cells painted in the title colour are headers, and clicks on them do nothing.
                if (GridObject.GetCellRange(l_iMouseRow, l_iMouseCol).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor)) { return; }
                l_conn = SQLCommon.ROpenDataBese();
                switch (l_iMouseCol)
                {
                    // Column 2 opens the terminal picker, and the chosen number is written into
                    // column 1 of the same row.
                    case 2:
                        GridObject.Select(l_iMouseRow, l_iMouseCol);
                        // The picker's filter is a bitwise OR of TerminalSelectMode flags:
                        // ExcludeOwn plus the listed categories decide which terminals it offers.
                        TerminalSelectMode l_managementMode = TerminalSelectMode.ExcludeOwn
                                                            | TerminalSelectMode.Manegement
                                                            | TerminalSelectMode.LOCALCALL
                                                            | TerminalSelectMode.INTERPHONE
                                                            | TerminalSelectMode.IP;
                        // DOORPHONE_IX is added to the filter only for the IX-RS and IX-RST device
                        // types.
                        if ("IX-RS" == m_DeviceTypeName || "IX-RST" == m_DeviceTypeName)
                        {
                            l_managementMode |= TerminalSelectMode.DOORPHONE_IX;
                        }
                        using (TerminalSelect l_frmTerminalSelect = new TerminalSelect(l_conn, l_managementMode))
                        {
                            // The row's current terminal number is preselected in the picker and
                            // kept so it can be compared once the dialog closes.
                            string l_strOldTerminalNumber = GridObject.GetData(l_iMouseRow, 1).TryParseString();
                            l_frmTerminalSelect.SelectDevice = l_strOldTerminalNumber;
                            DialogResult l_dialogResult = l_frmTerminalSelect.ShowDialog();
                            // On cancel the using block disposes the dialog and the finally block
                            // still runs, so nothing in the row changes.
                            if (DialogResult.OK != l_dialogResult) { return; }
                            string l_strNewTerminalNumber = l_frmTerminalSelect.SelectDevice;
                            // An OK with no selection is treated the same as a cancel.
                            if (string.IsNullOrEmpty(l_strNewTerminalNumber)) { return; }
                            // Picking the same terminal again leaves the row and the edit flag
                            // untouched. With old "101" and new "101" nothing happens; with new
                            // "102", column 1 is rewritten, the row is refreshed through
                            // SetDoorGroupTerminalData and the screen is marked edited.
                            if (l_strOldTerminalNumber != l_strNewTerminalNumber)
                            {
                                GridObject.SetData(l_iMouseRow, 1, l_strNewTerminalNumber);
                                this.SetDoorGroupTerminalData(l_strNewTerminalNumber, l_iMouseRow);
                                SSCommon.g_EditFlag = true;
                            }
                        }
                        break;
                    // DELグリッドクリック
                    case 7:
                        GridObject.Select(l_iMouseRow, l_iMouseCol);
                        // The row is deleted, and the screen marked edited, only when column 1
                        // holds a terminal number. Clicking this column on an empty row does
                        // nothing.
                        string l_strTerminalNumber = GridObject.GetData(l_iMouseRow, 1).TryParseString();
                        if (!string.IsNullOrEmpty(l_strTerminalNumber))
                        {
                            DeleteDoorGroupGridData(l_iMouseRow);
                            SSCommon.g_EditFlag = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported with the class name and handler name instead of being
                // rethrown, so the finally block still runs.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref l_conn);
            }
        }

        /// <summary>
        /// ドア解錠グループグリッドAfterEdit
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void DoorGroup_DoorGroupListGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                // 端末行以外は処理落ち
                if (1 != e.Col) { return; }
                // After an edit in column 1 is committed, the cell's new value is passed to
                // SetDoorGroupTerminalData for that row, even when it is empty. Edits in other
                // columns are ignored.
                string l_strNewTerminalNumber = GridObject.GetData(e.Row, e.Col).TryParseString();
                this.SetDoorGroupTerminalData(l_strNewTerminalNumber, e.Row);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ドア解錠グループグリッドValidate Edit
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ValidateEditEventArgs</param>
        private void DoorGroup_DoorGroupListGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                // 端末行以外処理を行わない。
                if (1 != e.Col) { return; }
                // Only TextBox editors are compared. ValidateEdit fires before the new value is
                // committed, so the editor text is checked against the value the cell still holds.
                TextBox l_Editor = GridObject.Editor as TextBox;
                if (null == l_Editor) { return; }
                string l_strTerminalNumber = l_Editor.Text;
                string l_strgetTerminalNumber = GridObject.GetData(e.Row, e.Col).TryParseString();
                // Any difference marks the screen edited. This handler neither cancels the edit
                // nor checks the text's format.
                if (l_strTerminalNumber != l_strgetTerminalNumber)
                {
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Filters keyboard shortcuts on the door group grid. Delete and Ctrl+X are allowed only on
        /// column 1, paste runs TerminalData_CellRangePaste and then checks each row, and Ctrl+C
        /// copies the selected range.
        /// </summary>
        private void DoorGroup_DoorGroupListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                {
                    int l_row = GridObject.Row;
                    int l_colo = GridObject.Col;
                    // With no current cell the key is swallowed, so the grid does nothing.
                    if (0 > l_row || 0 > l_colo)
                    {
                        e.Handled = true;
                        return;
                    }
                    CellRange l_cellRange = GridObject.Selection;
                    // The key reaches the grid only when the selection covers column 1 alone.
                    // Columns 1 to 1 across rows 3 to 5 is allowed, but columns 1 to 2 is blocked,
                    // so other columns cannot be cleared or cut this way.
                    if (1 == l_cellRange.c1 && 1 == l_cellRange.c2) 
                    { 
                        // The edit flag is set only while g_ControlUpdateValue is true. e.Handled
                        // stays false, so the grid's own key handling still runs.
                        if (SSCommon.g_ControlUpdateValue)
                        {
                            SSCommon.g_EditFlag = true;
                        }
                    } 
                    else 
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if ((Keys.Control | Keys.V) == e.KeyData ||
                         (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    // Paste is taken over from the grid: e.Handled stops default processing, the
                    // range paste writes into the selection, and each pasted row is then checked
                    // again. The second key value compared above is routed here as well.
                    e.Handled = true;
                    GridObject.TerminalData_CellRangePaste();
                    CellRange l_cellRange = GridObject.Selection;
                    // Rows are checked only when the selection spans column 1. Columns 0 to 3
                    // qualifies because 0 <= 1 <= 3, while columns 2 to 4 skips the checks
                    // entirely.
                    if (1 >= l_cellRange.c1 &&
                        1 <= l_cellRange.c2)
                    {
                        string l_strTerminalNumber = string.Empty;
                        // One checker instance is shared by every row of the loop.
                        ErrChkCommon l_errChk = new ErrChkCommon();
                        for (int l_row = l_cellRange.r1; l_row <= l_cellRange.r2; l_row++)
                        {
                            l_strTerminalNumber = GridObject.GetData(l_row, 1).TryParseString();
                            // Each character must pass IsPreesKeyFormat for the door group
                            // terminal key. One rejected character empties the whole value, so
                            // "12a" becomes empty if 'a' fails the check.
                            for (int l_index = 0; l_index < l_strTerminalNumber.Length; l_index++)
                            {
                                if (!l_errChk.IsPreesKeyFormat(m_DoorGroupTermNoKeyName, l_strTerminalNumber[l_index]))
                                {
                                    l_strTerminalNumber = string.Empty;
                                    break;
                                }
                            }
                            // If an input style exists for the key, the value is cut to its
                            // MaxLength and written back into column 1. Without one, an emptied
                            // value is not written back to the cell, although the row is still
                            // deleted below.
                            if (MainDataList.InputStyle.ContainsKey(m_DoorGroupTermNoKeyName))
                            {
                                l_strTerminalNumber = SSCommon.StringCut(MainDataList.InputStyle[m_DoorGroupTermNoKeyName].MaxLength, l_strTerminalNumber);
                                GridObject.SetData(l_row, 1, l_strTerminalNumber);
                            }
                            // An empty result removes the row's door group data, whether the
                            // pasted text was blank or the character check emptied it.
                            if (string.IsNullOrEmpty(l_strTerminalNumber))
                            {
                                this.DeleteDoorGroupGridData(l_row);
                            }
                            else
                            {
                                // 宅内
                                bool l_bError = false;
                                // A number is accepted when it is a local terminal other than this
                                // device whose type CanRegisterDeviceTypeInDoorGroup accepts. It
                                // is also accepted when it is an IP terminal and m_ReleaseType is
                                // not "IX". A number found in neither list is an error.
                                if (MainDataList.TerminalBaseList.ContainsKey(l_strTerminalNumber))
                                {
                                    // 本機はErrが返るように
                                    if (SSCommon.g_TerminalNumber == l_strTerminalNumber)
                                    {
                                        l_bError = true;
                                    }
                                    else if (!this.CanRegisterDeviceTypeInDoorGroup(l_strTerminalNumber))
                                    {
                                        l_bError = true;
                                    }
                                }
                                // IP
                                else if (MainDataList.IPTerminalList.ContainsKey(l_strTerminalNumber))
                                {
                                    if ("IX" == m_ReleaseType)
                                    {
                                        l_bError = true;
                                    }
                                }
                                else
                                {
                                    l_bError = true;
                                }

                                if (l_bError)
                                {
                                    CellRange l_errKeyRange = GridObject.GetCellRange(l_row, 1);
                                    // The Error style is applied only if the cell is not already
                                    // in the error colour, so repeated pastes do not restyle it.
                                    if (SSConst.m_ColorErr != l_errKeyRange.StyleDisplay.BackColor)
                                    {
                                        GridObject.SetCellStyle(l_row, 1, "Error");
                                    }
                                }
                                // Invalid numbers are still stored through
                                // SetDoorGroupTerminalData; the error only shows as cell styling.
                                this.SetDoorGroupTerminalData(l_strTerminalNumber, l_row);
                            }
                        }
                    }
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    // CellRangeCopy handles the copy, and the grid's own copy is suppressed.
                    e.Handled = true;
                    GridObject.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ドア解錠グループ端末番号KeyDown
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEditEventArgs</param>
        private void DoorGroup_DoorGroupListGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                // Backspace and Delete return early so the text editor handles them normally.
                if (Keys.Back == e.KeyCode || Keys.Delete == e.KeyCode) { return; }
                // Alt+Enter is swallowed while editing, and the method still goes on to the paste
                // check below.
                if (Keys.Alt == Control.ModifierKeys && Keys.Enter == e.KeyCode) { e.Handled = true; }
                if ((Keys.Control | Keys.V) == e.KeyData ||
                         (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    e.Handled = true;
                    // FinishEditing closes the active editor before the range paste, so the paste
                    // writes to cells rather than into the editor's text.
                    GridObject.FinishEditing();
                    GridObject.TerminalData_CellRangePaste();
                    // From here the steps match the paste branch of
                    // DoorGroup_DoorGroupListGrid_KeyDown: character check, cut to MaxLength,
                    // deletion of empty rows, Error style for invalid numbers, then
                    // SetDoorGroupTerminalData. A rule changed in one copy has to be changed in
                    // the other to keep paste consistent while editing and while not editing.
                    CellRange l_cellRange = GridObject.Selection;
                    if (1 >= l_cellRange.c1 &&
                        1 <= l_cellRange.c2)
                    {
                        string l_strTerminalNumber = string.Empty;
                        ErrChkCommon l_errChk = new ErrChkCommon();
                        for (int l_row = l_cellRange.r1; l_row <= l_cellRange.r2; l_row++)
                        {
                            l_strTerminalNumber = GridObject.GetData(l_row, 1).TryParseString();
                            for (int l_index = 0; l_index < l_strTerminalNumber.Length; l_index++)
                            {
                                if (!l_errChk.IsPreesKeyFormat(m_DoorGroupTermNoKeyName, l_strTerminalNumber[l_index]))
                                {
                                    l_strTerminalNumber = string.Empty;
                                    break;
                                }
                            }
                            if (MainDataList.InputStyle.ContainsKey(m_DoorGroupTermNoKeyName))
                            {
                                l_strTerminalNumber = SSCommon.StringCut(MainDataList.InputStyle[m_DoorGroupTermNoKeyName].MaxLength, l_strTerminalNumber);
                                GridObject.SetData(l_row, 1, l_strTerminalNumber);
                            }
                            if (string.IsNullOrEmpty(l_strTerminalNumber))
                            {
                                this.DeleteDoorGroupGridData(l_row);
                            }
                            else
                            {
                                // 宅内
                                bool l_bError = false;
                                if (MainDataList.TerminalBaseList.ContainsKey(l_strTerminalNumber))
                                {
                                    // 本機はErrが返るように
                                    if (SSCommon.g_TerminalNumber == l_strTerminalNumber)
                                    {
                                        l_bError = true;
                                    }
                                    else if (!this.CanRegisterDeviceTypeInDoorGroup(l_strTerminalNumber))
                                    {
                                        l_bError = true;
                                    }
                                }
                                // IP
                                else if (MainDataList.IPTerminalList.ContainsKey(l_strTerminalNumber))
                                {
                                    if ("IX" == m_ReleaseType)
                                    {
                                        l_bError = true;
                                    }
                                }
                                else
                                {
                                    l_bError = true;
                                }

                                if (l_bError)
                                {
                                    CellRange l_errKeyRange = GridObject.GetCellRange(l_row, 1);
                                    if (SSConst.m_ColorErr != l_errKeyRange.StyleDisplay.BackColor)
                                    {
                                        GridObject.SetCellStyle(l_row, 1, "Error");
                                    }
                                }
                                this.SetDoorGroupTerminalData(l_strTerminalNumber, l_row);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Editerセットアップイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void CallConf_gdWeeklySchedule_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (null == grid) { return; }
                Control cop = grid.Editor;
                // Only text editors get the menu. A new ContextMenuStrip is built each time the
                // editor is set up, and it replaces the editor's previous one.
                if (cop is TextBox)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    menu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    menu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                    // Items[0] is copy and Items[1] is paste because of the order in which they
                    // were added. These lambdas run later, on menu clicks, so this method's try
                    // block does not cover them.
                    menu.Items[0].Click += (s1, e2) =>
                    {
                        // Editing is finished first so that the grid, not the editor, holds the
                        // current value when copying.
                        grid.FinishEditing();
                        grid.CellRangeCopy();
                    };
                    // 貼付け
                    menu.Items[1].Click += (s1, e3) =>
                    {
                        // Editing is finished before pasting so the range paste writes to the
                        // cells instead of the open editor.
                        grid.FinishEditing();
                        grid.TerminalData_CellRangePaste();
                        CellRange l_cellRange = grid.Selection;
                        // Each pasted column is mapped to its day of week. If that day matches
                        // m_CalendarDate's day, the individual schedule for that date is
                        // redisplayed, and every column's day then gets an UpdateWeekCalendar
                        // call. A paste over three columns makes three calls.
                        for (int i = l_cellRange.c1; i <= l_cellRange.c2; ++i)
                        {
                            int l_iDayOfWeek = GetDayOfWeekByCol(i);
                            if (l_iDayOfWeek == (int)m_CalendarDate.DayOfWeek)
                            {
                                this.DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, false);
                            }
                            UpdateWeekCalendar(l_iDayOfWeek, m_IndividualScheduleData);
                        }
                        return;
                    };
                    grid.Editor.ContextMenuStrip = menu;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コンボボックス入力SelectedIndexChanged
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CallConf_cmbInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SQLiteConnection l_conn = null;
            try
            {
                // The selected index is turned into a string to compare with m_CallConfInputNo,
                // which names the input number currently shown. Choosing the same number again
                // does nothing.
                string l_strSelectIndex = SSCommon.TryParseInt32(m_CallConf.cmbInputNumber.SelectedIndex).TryParseString();
                string l_strErr = string.Empty;
                if (l_strSelectIndex == m_CallConfInputNo) { return; }
                l_conn = SQLCommon.ROpenDataBese();
                // Before switching, the data of the input still shown is checked. On failure a
                // warning is shown and the combo box goes back to the old index, so nothing is
                // saved.
                if (!this.CheckCallConfInputNoData(l_conn, ref l_strErr))
                {
                    SSCommon.MessageWarning(l_strErr);
                    m_CallConf.cmbInputNumber.SelectedIndex = SSCommon.TryParseInt32(m_CallConfInputNo);
                    return;
                }

                // Both saves run while m_CallConfInputNo still names the previous input, so the
                // displayed values are stored under that input. Moving the assignment above them
                // would save into the newly selected input.
                TerminalDataList l_TerminalList = MainDataList.TerminalList;
                this.SaveCallConfInputNoData(ref l_TerminalList, m_CallConfInputNo);
                this.SaveCallConfScheduleData(ref l_TerminalList, m_CallConfInputNo);

                // The field changes only after saving, and ClearCallConfInputNoData then runs for
                // the new input number.
                m_CallConfInputNo = l_strSelectIndex;
                this.ClearCallConfInputNoData(l_TerminalList, m_CallConfInputNo);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref l_conn);
            }
        }

        /// <summary>
        /// 呼出グループ選択ボタン押下
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CallConf_btnCallGroupSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection l_conn = null;
            try
            {
                // The connection is passed to the group dialog and closed in finally after the
                // using block has disposed the dialog.
                l_conn = SQLCommon.ROpenDataBese();
                using (GroupSelect l_frmGroupSelect = new GroupSelect(l_conn))
                {
                    TextBox l_txtGroupNumber = this.m_CallConf.txtCallGroupNumber;
                    // The current text preselects the group in the dialog. The text box and the
                    // edit flag change only when OK is pressed with a different group.
                    l_frmGroupSelect.SelectGroup = l_txtGroupNumber.Text;
                    DialogResult l_dialogResult = l_frmGroupSelect.ShowDialog();
                    if (DialogResult.OK == l_dialogResult && l_txtGroupNumber.Text != l_frmGroupSelect.SelectGroup)
                    {
                        l_txtGroupNumber.Text = l_frmGroupSelect.SelectGroup;
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref l_conn);
            }
        }

        /// <summary>
        /// 呼出設定保留時間ComboBox SelectedIndexChanged
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CallConf_cmbCallConfTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The displayed item text is mapped back to its key in ComboBoxItems.CallRingTime,
                // and that key decides the layout.
                string l_strConfRingTime = SSCommon.TryParseString(m_CallConf.cmbCallConfTime.SelectedItem);
                string l_DictionaryData = SSCommon.GetDicsStringKey(ComboBoxItems.CallRingTime, l_strConfRingTime);
                // -1(∞)
                if ("-1" == l_DictionaryData)
                {
                    // For that key the seconds text box and its unit label are hidden, and the
                    // mark shows DtlCommonLblCanCopyMark instead of the Req variant used below.
                    m_CallConf.txtCallConfTime.Visible = false;
                    m_CallConf.lblSec.Visible = false;
                    m_CallConf.lblCallConfTimeMark.Visible = true;
                    m_CallConf.lblCallConfTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                }
                else
                {
                    // Any other key shows the seconds input and its unit label with the Req
                    // variant of the mark.
                    m_CallConf.txtCallConfTime.Visible = true;
                    m_CallConf.lblSec.Visible = true;
                    m_CallConf.lblCallConfTimeMark.Visible = true;
                    m_CallConf.lblCallConfTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通話設定時刻変更
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CallConf_cmbTimer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While g_ControlUpdateValue is false, text changes don't mark the screen edited.
                // Otherwise any change does, without checking the new text.
                if (!SSCommon.g_ControlUpdateValue) { return; }
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ラジオボタン変更結果
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CallConf_CallModeRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The exact runtime type is compared, so only BaseRadioButton itself passes and a
                // derived radio button type is ignored.
                if (typeof(BaseRadioButton) != sender.GetType()) { return; }
                BaseRadioButton l_chkBox = (BaseRadioButton)sender;
                // CheckedChanged fires both for the button being checked and the one being
                // unchecked, so each branch gets the new state and turns its own controls on or
                // off to match.
                bool l_boolCheck = l_chkBox.Checked;
                // 通話モードは通常モードの場合操作不能
                if (m_CallConf.rbNormalMode.Name == l_chkBox.Name)
                {
                    // Normal mode passes its state with false as the second argument and hides the
                    // time mark.
                    EnableCallConfNormalModeControl(l_boolCheck, false);
                    m_CallConf.lblTimerTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
                    m_CallConf.lblTimerTimeMark.Visible = false;
                }
                else if (m_CallConf.rbTimerMode.Name == l_chkBox.Name)
                {
                    this.EnableCallConfTimerModeControl(l_boolCheck);
                    // 必須入力項目の表示切替
                    m_CallConf.lblTimerTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
                    // Visible is set true whether timer mode is being checked or unchecked. The
                    // final visibility therefore depends on which radio button's event runs last.
                    m_CallConf.lblTimerTimeMark.Visible = true;
                }
                else if (m_CallConf.rbScheduleMode.Name == l_chkBox.Name)
                {
                    this.EnableCallConfScheduleModeControl(l_boolCheck);
                    // 必須入力項目の表示切替
                    m_CallConf.lblTimerTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
                    // Schedule mode hides the time mark, in the same way as normal mode.
                    m_CallConf.lblTimerTimeMark.Visible = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドのKeyDownイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CallConf_gdWeeklySchedule_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                {
                    int l_row = GridObject.Row;
                    int l_colo = GridObject.Col;
                    // With no current cell the key is swallowed.
                    if (0 > l_row || 0 > l_colo)
                    {
                        e.Handled = true;
                        return;
                    }
                    // l_bNulFlag stays true until a non-empty cell is found in the selection.
                    bool l_bNulFlag = true;
                    CellRange l_cellRange = GridObject.Selection;
                    for (int l_rangeRow = l_cellRange.r1; l_rangeRow <= l_cellRange.r2; ++l_rangeRow)
                    {
                        for (int l_rangeCol = l_cellRange.c1; l_rangeCol <= l_cellRange.c2; ++l_rangeCol)
                        {
                            CellRange l_chkRange = GridObject.GetCellRange(l_rangeRow, l_rangeCol);
                            // A single header-coloured cell in the selection blocks the whole
                            // delete or cut.
                            if (l_chkRange.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                            {
                                e.Handled = true;
                                return;
                            }
                            // Each non-empty cell updates the week calendar for its column's day
                            // while the cells still hold their values. A column with two filled
                            // cells causes two calls, and KeyUp refreshes again afterwards.
                            if (!string.IsNullOrEmpty(GridObject.GetData(l_rangeRow, l_rangeCol).TryParseString()))
                            {
                                //列の曜日データを取得する。
                                int l_iSelectCalendarDay = GetDayOfWeekByCol(l_rangeCol);
                                UpdateWeekCalendar(l_iSelectCalendarDay, m_IndividualScheduleData);
                                l_bNulFlag = false;
                            }

                        }
                    }
                    // A selection of only empty cells is swallowed, so nothing is deleted and the
                    // edit flag is left alone.
                    if (l_bNulFlag)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        if (SSCommon.g_ControlUpdateValue)
                        {
                            SSCommon.g_EditFlag = true;
                        }
                        // m_bUpdateDataOnGrid passes the refresh to
                        // CallConf_gdWeeklySchedule_KeyUp, which runs after the grid has processed
                        // the key.
                        m_bUpdateDataOnGrid = true;
                    }
                }
                else if ((Keys.Control | Keys.V) == e.KeyData ||
                        (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    // This follows the same paste path as the editor context menu, but without
                    // FinishEditing, because the grid is not in edit mode here.
                    e.Handled = true;
                    GridObject.TerminalData_CellRangePaste();

                    CellRange l_cellRange = GridObject.Selection;

                    //カレンダーの曜日データを取得する。
                    for (int i = l_cellRange.c1; i <= l_cellRange.c2; ++i)
                    {
                        int l_iSelectCalendarDay = GetDayOfWeekByCol(i);
                        if (l_iSelectCalendarDay == (int)m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, false);

                        }
                        UpdateWeekCalendar(l_iSelectCalendarDay, m_IndividualScheduleData);
                    }
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    // CellRangeCopy handles the copy, and the grid's own copy is suppressed.
                    e.Handled = true;
                    GridObject.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドのEditイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CallConf_gdWeeklySchedule_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                // Backspace and Delete return early so the text editor handles them itself.
                if (Keys.Back == e.KeyCode || Keys.Delete == e.KeyCode) { return; }
                // Alt+Enter is swallowed while editing.
                if (Keys.Alt == Control.ModifierKeys && Keys.Enter == e.KeyCode) { e.Handled = true; }
                if ((Keys.Control | Keys.V) == e.KeyData ||
                         (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    e.Handled = true;
                    // Editing is finished before the range paste so the pasted values land in the
                    // cells, and the same day-of-week refresh as the context-menu paste follows.
                    GridObject.FinishEditing();
                    GridObject.TerminalData_CellRangePaste();

                    CellRange l_cellRange = GridObject.Selection;

                    //カレンダーの曜日データを取得する。
                    for (int i = l_cellRange.c1; i <= l_cellRange.c2; ++i)
                    {
                        int l_iSelectCalendarDay = GetDayOfWeekByCol(i);
                        if (l_iSelectCalendarDay == (int)m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, false);

                        }
                        UpdateWeekCalendar(l_iSelectCalendarDay, m_IndividualScheduleData);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// グリッドのKeuUpイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CallConf_gdWeeklySchedule_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                // The refresh runs once per delete or cut. The flag set in KeyDown is cleared
                // before anything else, so later key releases do nothing.
                if (m_bUpdateDataOnGrid)
                {
                    m_bUpdateDataOnGrid = false;

                    int l_row = GridObject.Row;
                    int l_colo = GridObject.Col;
                    // The flag is already cleared at this point, so with no current cell the
                    // refresh is dropped.
                    if (0 > l_row || 0 > l_colo)
                    {
                        return;
                    }

                    CellRange l_cellRange = GridObject.Selection;

                    int l_iSelectCalendarDay = 0;

                    // For each selected column, a day matching m_CalendarDate redisplays the
                    // individual schedule, and every other day updates the week calendar. Unlike
                    // the paste paths, the matching day does not also get an UpdateWeekCalendar
                    // call.
                    for (int l_rangeCol = l_cellRange.c1; l_rangeCol <= l_cellRange.c2; ++l_rangeCol)
                    {
                        l_iSelectCalendarDay = GetDayOfWeekByCol(l_rangeCol);
                        if (l_iSelectCalendarDay == (int)m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, false);
                        }
                        else
                        {
                            UpdateWeekCalendar(l_iSelectCalendarDay, m_IndividualScheduleData);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// グリッドのClickイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CallConf_gdIndividualSchedule_Click(object sender, EventArgs e)
        {
            // START and END are logged around the handler. END is written in finally, so it
            // appears even after an early return or an exception.
            SSCommon.WriteLog("Response::CallSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
            try
            {
                BaseGrid GridObject = sender as BaseGrid;
                if (null == GridObject) { return; }
                int l_iMouseRow = GridObject.MouseRow;
                int l_iMouseCol = GridObject.MouseCol;
                if (0 > l_iMouseRow || 0 > l_iMouseCol) { return; }

                // Only column 8 acts, and only when its cell has the editable colour.
                if (8 == l_iMouseCol)
                {
                    if (!GridObject.GetCellRange(l_iMouseRow, l_iMouseCol).StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable)) { return; }
                    // Column 1's user data holds the row's index into m_IndividualScheduleData,
                    // and an index outside 0 to Count-1 skips the removal.
                    int index = SSCommon.TryParseInt32(GridObject.GetUserData(l_iMouseRow, 1));
                    if (0 <= index && m_IndividualScheduleData.Count > index)
                    {
                        m_IndividualScheduleData.RemoveAt(index);
                    }
                    // 登録件数表示
                    this.SetNumberRegisteredData(m_IndividualScheduleData.Count);
                    // The count, the redisplay with true, the add-button state and the edit flag
                    // are all refreshed even when no entry was removed.
                    this.DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, true);
                    this.SetAddButtonState();
                    SSCommon.g_EditFlag = true;


                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

    }
}
