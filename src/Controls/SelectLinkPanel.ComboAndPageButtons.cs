/*
 * Event handlers for this panel's combo boxes, its numeric text box and its row and column paging
 * buttons. Most handlers open a database connection through SQLCommon, pass the work to the
 * containing Parent form or to its first MDI child, and close the connection in a finally block on
 * every exit path. The two validating combo handlers share the m_ComboBackStatus flag. When the
 * parent form rejects a new selection, the handler sets the flag and puts the old value back, and
 * the change event raised by that revert is consumed by the flag check at the top. The previous
 * combo index or item is kept on the parent form, not on this panel. Combo handlers rethrow
 * exceptions, while button and key handlers report them through SSCommon.MessageError.
 */
using System;
using System.Data.SQLite;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;

namespace SupportTool.Controls
{
    public partial class SelectLinkPanel : Panel
    {
        /// <summary>
        /// [E] Combo box index change process
        /// </summary>
        private void SelectLinkPanel_ComboIndexChanged(object sender, EventArgs e)
        {
            // Starts as null so the finally block has a defined value even when the handler
            // returns early, before any connection is opened.
            SQLiteConnection cnn = null;
            try
            {
                // START is logged inside the try, and the matching END is logged in the finally,
                // so each call produces a START/END pair even on early return or exception.
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // FindForm returns the form that contains this panel. The cast throws if that form
                // is not a Parent, and the exception is rethrown below.
                Parent mdiForm = (Parent)this.FindForm();
                ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
                int selindex = cmb.SelectedIndex;
                int selprevindex = mdiForm.m_SelLinkPanelComboPrevIndex;
                if (selprevindex < 0)
                {
                    // A negative stored index, such as -1 before any choice, is treated as the
                    // first item. For example, a stored -1 with a new selection of 0 counts as no
                    // change, and the handler returns.
                    selprevindex = 0;
                }
                // If the combo state is BackStatus, exit process
                if (this.m_ComboBackStatus)
                {
                    // The flag is set just before this handler assigns cmb.SelectedIndex back to
                    // the old value. That assignment raises the change event again, so clearing
                    // the flag here consumes exactly that one re-entry, and the revert is not
                    // validated as a new user choice.
                    this.m_ComboBackStatus = false;
                    return;
                }
                // If there is no change in the grid display, do nothing in this case
                if (selprevindex == selindex)
                {
                    return;
                }
                // The connection is opened only after the cheap in-memory checks, so ignored or
                // unchanged selections never touch the database.
                cnn = SQLCommon.ROpenDataBese();
                // Display check and error control process
                bool retCheckParamCode = mdiForm.DispChangeChildForm(cnn, m_SelMode, selindex, true);
                // The previous index is read again after DispChangeChildForm returns, and that
                // value is used as the revert target below. It is not clamped a second time.
                selprevindex = mdiForm.m_SelLinkPanelComboPrevIndex;
                // If Check fails, return the combo to the previous value
                if (retCheckParamCode == false)
                {
                    // Return if indexes are equal
                    if (selindex == selprevindex)
                    {
                        // When the stored index already equals the new one, there is nothing to
                        // revert. The flag is deliberately left unset, because setting it without
                        // a revert would cause the next genuine change to be ignored.
                        return;
                    }
                    // Set combo state to BackStatus
                    this.m_ComboBackStatus = true;
                    // Seven modes revert the combo, all in the same way. In any other mode the
                    // combo stays on the rejected index.
                    switch (m_SelMode)
                    {
                        case SSConst.MainPanel.ListUnlockSetting:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.ListContactOutput:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.ListCallSend:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.ListDoorphoneContactGroup:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.ListSIFSetting:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.CallGroup:
                            cmb.SelectedIndex = selprevindex;
                            break;
                        case SSConst.MainPanel.ListSpeedDialBtn:
                            cmb.SelectedIndex = selprevindex;
                            break;
                    }
                }
                // SetCmb
                else
                {
                    // On success, the combo items are rebuilt for the new index first, and only
                    // then does the index become the new baseline. A failed check therefore keeps
                    // the old baseline for the next comparison.
                    SetComboItems(selindex);
                    mdiForm.m_SelLinkPanelComboPrevIndex = selindex;
                }
                return;
            }
            catch (Exception)
            {
                // The exception is rethrown to the event's caller rather than shown here. The
                // finally block still closes the connection and logs END.
                throw;
            }
            finally
            {
                // This runs on every path, including the early returns where cnn is still null.
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [E] Combobox text edit process
        /// </summary>
        private void SelectLinkPanel_ComboItemChanged(object sender, EventArgs e)
        {
            // This handler works like the index handler above, but it compares and restores the
            // selected item's text instead of its index.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
                // The baseline text is stored on the parent form. This handler reads it but does
                // not write it.
                string selprevitem = mdiForm.m_SelLinkPanelComboPrevItem;
                if (String.IsNullOrEmpty(selprevitem))
                {
                    // When no baseline is stored, the first item's text becomes the baseline. The
                    // combo must therefore contain at least one item, or Items[0] throws.
                    selprevitem = SSCommon.TryParseString(cmb.Items[0]);
                }
                // The newly selected item is converted to text with the same helper, so both sides
                // of the comparison below are strings.
                string selitem = SSCommon.TryParseString(((System.Windows.Forms.ComboBox)sender).SelectedItem);
                // If the combo state is BackStatus, exit process
                if (this.m_ComboBackStatus)
                {
                    // This consumes the change event raised by the revert below, as in the index
                    // handler.
                    this.m_ComboBackStatus = false;
                    return;
                }
                // If there is no change in the grid display, do nothing in this case
                if (selprevitem == selitem)
                {
                    return;
                }
                // Opened only after the unchanged-selection check has passed.
                cnn = SQLCommon.ROpenDataBese();
                // This uses the overload that takes the item text instead of an index.
                bool retCheckParamCode = mdiForm.DispChangeChildForm(cnn, m_SelMode, selitem, true);
                // If Check fails, return the combo to the previous value
                if (retCheckParamCode == false
                    && selitem != selprevitem)
                {
                    // Set combo state to BackStatus
                    this.m_ComboBackStatus = true;
                    // Only ListContactInput and ListToiletNotice revert. In any other mode the
                    // combo keeps the rejected item.
                    switch (m_SelMode)
                    {
                        case SSConst.MainPanel.ListContactInput:
                            // Because the baseline already falls back to Items[0] text, this
                            // branch is reached only when that text is also empty. In that case
                            // the first item is selected by index, because it cannot be selected
                            // by its text.
                            if (String.IsNullOrEmpty(selprevitem))
                            {
                                cmb.SelectedIndex = 0;
                            }
                            else
                            {
                                // The old selection is restored by matching its text against the
                                // combo items.
                                cmb.SelectedItem = selprevitem;
                            }
                            break;
                        case SSConst.MainPanel.ListToiletNotice:
                            if (String.IsNullOrEmpty(selprevitem))
                            {
                                cmb.SelectedIndex = 0;
                            }
                            else
                            {
                                cmb.SelectedItem = selprevitem;
                            }
                            break;
                    }
                }
                // Unlike the index handler, the baseline is not updated here on success.
                return;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [E] Combobox LinkMove process
        /// </summary>
        private void SelectLinkPanel_ComboJumpChanged(object sender, EventArgs e)
        {
            // Handles navigation from a combo. The selected position is mapped through
            // m_CmbKeyName to a key, and that key is passed with the current child form's type
            // name to LinkMoveChildForm.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                // This index is used directly in m_CmbKeyName, so the array must line up with the
                // combo items. A SelectedIndex of -1 would be out of range.
                int selnodeidx = ((ComboBox)sender).SelectedIndex;
                cnn = SQLCommon.ROpenDataBese();
                // Each case passes the type name of the child list form that matches m_SelMode. In
                // a mode that is not listed, the handler still opens and closes the connection but
                // does not navigate.
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListSIFSetting:
                        mdiForm.LinkMoveChildForm(cnn, typeof(ListSIFSetting).ToString(), m_CmbKeyName[selnodeidx]);
                        break;
                    case SSConst.MainPanel.ListMonitoring:
                        mdiForm.LinkMoveChildForm(cnn, typeof(ListMonitoring).ToString(), m_CmbKeyName[selnodeidx]);
                        break;
                    case SSConst.MainPanel.ListRecordingSetting:
                        // In five of these modes, a true m_ComboListChangeStatus causes one change
                        // event to be skipped: the flag is cleared and no navigation happens. The
                        // next change navigates normally.
                        if (!this.m_ComboListChangeStatus)
                        {
                            // If the selected node is Rec Supervise, switch the item to a fixed display
                            if (m_CmbKeyName[selnodeidx] == "FU_REC_SUPERVISION_TRIGGER")
                            {
                                // The supervision trigger key is replaced with a fixed, more
                                // specific key, so navigation lands on that item instead of the
                                // generic one.
                                mdiForm.LinkMoveChildForm(cnn, typeof(ListRecordingSetting).ToString(), "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE");
                            }
                            else
                            {
                                mdiForm.LinkMoveChildForm(cnn, typeof(ListRecordingSetting).ToString(), m_CmbKeyName[selnodeidx]);
                            }
                        }
                        else
                        {
                            // This consumes the single skipped event. Leaving the flag set would
                            // block every later navigation in this mode.
                            this.m_ComboListChangeStatus = false;
                        }
                        break;
                    // When the selected key equals the language-data group label, navigation goes
                    // to a fixed first-group key instead of using the label as a key.
                    case SSConst.MainPanel.ListUnlockSetting:
                        // Unlock Group 
                        if (m_CmbKeyName[selnodeidx] == SSConstLanguage.LanguageData.DlgGridGroupNo)
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListUnlockSetting).ToString(), "DS_UNLOCK_OPERATION_GROUP1");
                        }
                        else
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListUnlockSetting).ToString(), m_CmbKeyName[selnodeidx]);
                        }
                        break;
                    // Same one-shot skip rule as the recording case above.
                    case SSConst.MainPanel.ListScheduleTransfer:
                        if (!this.m_ComboListChangeStatus)
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListScheduleTransfer).ToString(), m_CmbKeyName[selnodeidx]);
                        }
                        else
                        {
                            this.m_ComboListChangeStatus = false;
                        }
                        break;
                    case SSConst.MainPanel.ListCallSend:
                        if (!this.m_ComboListChangeStatus)
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListCallSend).ToString(), m_CmbKeyName[selnodeidx]);
                        }
                        else
                        {
                            this.m_ComboListChangeStatus = false;
                        }
                        break;
                    case SSConst.MainPanel.ListChimeSetting:
                        if (!this.m_ComboListChangeStatus)
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListChimeSetting).ToString(), m_CmbKeyName[selnodeidx]);
                        }
                        else
                        {
                            this.m_ComboListChangeStatus = false;
                        }
                        break;
                    case SSConst.MainPanel.ListContactOutput:
                        if (!this.m_ComboListChangeStatus)
                        {
                            mdiForm.LinkMoveChildForm(cnn, typeof(ListContactOutput).ToString(), m_CmbKeyName[selnodeidx]);
                        }
                        else
                        {
                            this.m_ComboListChangeStatus = false;
                        }
                        break;
                    case SSConst.MainPanel.ListNwCameraEvent:
                        // No skip flag is used here: every change navigates.
                        mdiForm.LinkMoveChildForm(cnn, typeof(ListNwCameraEvent).ToString(), m_CmbKeyName[selnodeidx]);
                        break;
                }
                return;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        //--------------- allow only digits (0-9) and backspace in the textbox
        private void txtNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters key presses for the numeric text boxes. Setting e.Handled stops a character
            // from being inserted, and this handler sets it for every non-digit except backspace.
            try
            {
                // KeyChar is a single character, so the pattern below matches exactly one of the
                // ASCII digits 0 to 9.
                string str = e.KeyChar.ToString();
                string pattern = @"^[0-9]+$";
                // Character 8 is backspace, which is always let through untouched. Other control
                // characters fail the pattern and are rejected.
                if (e.KeyChar != (char)8) 
                    {
                    if (!Regex.IsMatch(str, pattern))
                         {
                        // Reject non-numeric input
                        e.Handled = true;
                         }
                    else
                        {
                        // Text drawn in m_ColorThin is not treated as real input. On the first
                        // digit that text is cleared and the normal colour restored, and the digit
                        // itself is then inserted because Handled stays false. For example, a
                        // thin-coloured box holding any text becomes "5" after the 5 key is
                        // pressed.
                        if (((TextBox)sender).ForeColor == SSConst.m_ColorThin)
                            {
                            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
                                {
                                ((TextBox)sender).Text = string.Empty;
                                }
                            ((TextBox)sender).ForeColor = SSConst.m_ColorDefault;
                       }
                        }
                    }
                }
            catch (Exception er)
            {
                // Errors are shown through MessageError instead of escaping the key event.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
            }
        }

        /// <summary>
        /// [E]Event Process Button Click
        /// </summary>
        private void SelectLinkPanel_NwCameraEventButton_Click(object sender, EventArgs e)
        {
            // Opens the network camera event registration dialog. If the dialog returns OK, the
            // handler feeds its result into the current camera event list form. This handler does
            // not write START/END log lines.
            SQLiteConnection cnn = null;
            try
            {
                Parent mdiForm = (Parent)this.FindForm();
                // The same connection is used for the save check, the dialog and the grid update,
                // and it is closed only in the finally block.
                cnn = SQLCommon.ROpenDataBese();
                // When changing the selected node, check whether it is changed
                DialogResult resCheckMessage = mdiForm.IsFinishSave(cnn);
                // If the user cancels the unsaved-changes check, no dialog is shown.
                if (DialogResult.Cancel == resCheckMessage)
                {
                    return;
                }
                // The using block disposes the dialog after its results have been read.
                using (NetworkCameraEventRegistration form = new NetworkCameraEventRegistration(cnn))
                {
                    //Close help if opened
                    if (SSCommon.frmHelp != null)
                    {
                        // The help window is closed before the modal dialog opens.
                        SSCommon.frmHelp.Close();
                    }
                    DialogResult result = form.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        // This assumes the first MDI child is a ListNwCameraEvent. Any other form
                        // makes the cast throw, and the catch block reports the error.
                        ListNwCameraEvent frm = (ListNwCameraEvent)mdiForm.MdiChildren[0];
                        // The grid is refreshed from the dialog's selected terminal node and event
                        // list first, then the column buttons are re-evaluated, then the view
                        // jumps to the interlock name item. The buttons and the jump depend on the
                        // refreshed grid.
                        frm.UpdateGrid(cnn, form.SelTermNode, form.CameraEventList);
                        frm.CheckColsEventDispButton();
                        // Updated LinkMove process
                        frm.LinkMove("FU_NW_CAMERA_INTERLOCK_NAME");
                    }
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// [T]Term Display Rows Button Click process
        /// </summary>
        private void TerminalRowsDisp_Click(object sender, EventArgs e)
        {
            // Handles the row Display button for the terminal grid. The Prev and Next row handlers
            // call the same refresh method and differ only in the SelectButton value.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                //  If there are NULL terminals, skip the process
                if (!String.IsNullOrEmpty(this.m_BasePanel.txtBoxTermRowsNo.Text))
                {
                    // The connection is opened only when the row number box has text. Otherwise
                    // cnn stays null and nothing is refreshed.
                    cnn = SQLCommon.ROpenDataBese();
                    // Disp asks the refresh to go to the row typed in txtBoxTermRowsNo, while Prev
                    // and Next step from the current position.
                    RefreshTerminalRowsDisp(cnn, SSCommon.SelectButton.Disp);
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Rows Button Click process
        /// </summary>
        private void TerminalBaseGridRowsDisp_Click(object sender, EventArgs e)
        {
            // This is the base-grid counterpart of the terminal row Display handler, with the same
            // empty-text guard.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                //  If there are NULL terminals, skip the process
                if (!String.IsNullOrEmpty(this.m_BasePanel.txtBoxTermRowsNo.Text))
                {
                    cnn = SQLCommon.ROpenDataBese();
                    // Uses the base-grid refresh routine with the Disp selector.
                    RefreshTerminalBaseGridRowsDisp(cnn, SSCommon.SelectButton.Disp);
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Column Button Click process
        /// </summary>
        private void TerminalBaseGridColsDisp_Click(object sender, EventArgs e)
        {
            // Jumps to the column typed in txtBoxTermColsNo, then updates the column navigation
            // buttons for the active mode.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                //  If there are NULL terminals, skip the process
                if (!String.IsNullOrEmpty(this.m_BasePanel.txtBoxTermColsNo.Text))
                {
                    Parent mdiForm = (Parent)this.FindForm();
                    // The first MDI child is fetched before the connection is opened. It is cast
                    // only in the ListNwCameraEvent case, because that form has its own button
                    // check.
                    Form frm = mdiForm.MdiChildren[0];
                    cnn = SQLCommon.ROpenDataBese();
                    // The parent form receives the mode and the raw text from the column box. The
                    // empty-text case never reaches this call.
                    mdiForm.DisplayMemoryChildForm(cnn, m_SelMode, this.m_BasePanel.txtBoxTermColsNo.Text);
                    // The button-state refresh must follow the column change so the buttons match
                    // the new offset. ListDoorphoneContactGroup and CallGroup use the parent's
                    // check, and ListNwCameraEvent uses the child's own method.
                    switch (m_SelMode)
                    {
                        case SSConst.MainPanel.ListDoorphoneContactGroup:
                            mdiForm.CheckColsDispButton(SSConst.MainPanel.ListDoorphoneContactGroup);
                            break;
                        case SSConst.MainPanel.CallGroup:
                            mdiForm.CheckColsDispButton(SSConst.MainPanel.CallGroup);
                            break;
                        case SSConst.MainPanel.ListNwCameraEvent:
                            ((ListNwCameraEvent)frm).CheckColsNwCameraDispButton();
                            break;
                    }
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Column Button Click 2nd process
        /// </summary>
        private void TerminalBaseGridColsDisp2_Click(object sender, EventArgs e)
        {
            // This works like the column Display handler but for the second column set. It reads
            // txtBoxTermColsNo2 and calls the "2" variant on the parent.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                //  If there are NULL terminals, skip the process
                if (!String.IsNullOrEmpty(this.m_BasePanel.txtBoxTermColsNo2.Text))
                {
                    Parent mdiForm = (Parent)this.FindForm();
                    Form frm = mdiForm.MdiChildren[0];
                    cnn = SQLCommon.ROpenDataBese();
                    // Uses DisplayMemory2ChildForm with the second column box's text.
                    mdiForm.DisplayMemory2ChildForm(cnn, m_SelMode, this.m_BasePanel.txtBoxTermColsNo2.Text);
                    // Only ListNwCameraEvent has a second column set to refresh. It uses
                    // CheckColsEventDispButton rather than the camera column check.
                    switch (m_SelMode)
                    {
                        case SSConst.MainPanel.ListNwCameraEvent:
                            ((ListNwCameraEvent)frm).CheckColsEventDispButton();
                            break;
                    }
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [T]Term Display Row Button Click process
        /// </summary>
        private void TerminalRowsPrev_Click(object sender, EventArgs e)
        {
            // The terminal row Prev button. It has no text box guard, so it always opens a
            // connection and refreshes.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                cnn = SQLCommon.ROpenDataBese();
                // Same refresh routine as the Display button, with the Prev selector.
                RefreshTerminalRowsDisp(cnn, SSCommon.SelectButton.Prev);
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Row Button Click process
        /// </summary>
        private void TerminalBaseGridRowsPrev_Click(object sender, EventArgs e)
        {
            // The base-grid row Prev button, using the base-grid refresh routine with Prev.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                cnn = SQLCommon.ROpenDataBese();
                RefreshTerminalBaseGridRowsDisp(cnn, SSCommon.SelectButton.Prev);
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Column Button Click process
        /// </summary>
        private void TerminalBaseGridColsPrev_Click(object sender, EventArgs e)
        {
            // Steps the first column set back by one page and then refreshes the navigation
            // buttons for the mode.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                Form frm = mdiForm.MdiChildren[0];
                cnn = SQLCommon.ROpenDataBese();
                // The column move happens before the button check, so the check sees the new
                // offset.
                mdiForm.ColPrevChildForm(cnn, this.m_SelMode);
                // Unlike the column Display handler, this switch also covers ListMonitoring.
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListDoorphoneContactGroup:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.ListDoorphoneContactGroup);
                        break;
                    case SSConst.MainPanel.CallGroup:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.CallGroup);
                        break;
                    case SSConst.MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)frm).CheckColsNwCameraDispButton();
                        break;
                    case SSConst.MainPanel.ListMonitoring:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.ListMonitoring);
                        break;
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Column Button Click 2nd process
        /// </summary>
        private void TerminalBaseGridColsPrev2_Click(object sender, EventArgs e)
        {
            // Steps the second column set back. Only the camera event view refreshes buttons
            // afterwards.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                Form frm = mdiForm.MdiChildren[0];
                cnn = SQLCommon.ROpenDataBese();
                // This is the "2" variant, which moves the second column set rather than the
                // first.
                mdiForm.ColPrev2ChildForm(cnn, this.m_SelMode);
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)frm).CheckColsEventDispButton();
                        break;
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [T]Term Display Row Button Click process
        /// </summary>
        private void TerminalRowsNext_Click(object sender, EventArgs e)
        {
            // The terminal row Next button, the mirror of the Prev handler.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                cnn = SQLCommon.ROpenDataBese();
                // Same refresh routine with the Next selector.
                RefreshTerminalRowsDisp(cnn, SSCommon.SelectButton.Next);
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        ///  [B]Term Display Row Button Click process
        /// </summary>
        private void TerminalBaseGridRowsNext_Click(object sender, EventArgs e)
        {
            // The base-grid row Next button, using the base-grid refresh routine with Next.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                cnn = SQLCommon.ROpenDataBese();
                RefreshTerminalBaseGridRowsDisp(cnn, SSCommon.SelectButton.Next);
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        ///  [B]Term Display Column Button Click process
        /// </summary>
        private void TerminalBaseGridColsNext_Click(object sender, EventArgs e)
        {
            // Steps the first column set forward, then refreshes the buttons in the same four
            // modes as the column Prev handler.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                Form frm = mdiForm.MdiChildren[0];
                cnn = SQLCommon.ROpenDataBese();
                // Moving before the button check lets the check see the new offset.
                mdiForm.ColNextChildForm(cnn, this.m_SelMode);
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListDoorphoneContactGroup:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.ListDoorphoneContactGroup);
                        break;
                    case SSConst.MainPanel.CallGroup:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.CallGroup);
                        break;
                    case SSConst.MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)frm).CheckColsNwCameraDispButton();
                        break;
                    case SSConst.MainPanel.ListMonitoring:
                        mdiForm.CheckColsDispButton(SSConst.MainPanel.ListMonitoring);
                        break;
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [B]Term Display Column Button Click 2nd process
        /// </summary>
        private void TerminalBaseGridColsNext2_Click(object sender, EventArgs e)
        {
            // Steps the second column set forward. Only the camera event view refreshes its
            // buttons afterwards.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                Parent mdiForm = (Parent)this.FindForm();
                Form frm = mdiForm.MdiChildren[0];
                cnn = SQLCommon.ROpenDataBese();
                // This is the "2" variant, which moves the second column set.
                mdiForm.ColNext2ChildForm(cnn, this.m_SelMode);
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)frm).CheckColsEventDispButton();
                        break;
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectLinkPanel) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// [T]BaseGridOptionIP Button Click Timing
        /// </summary>
        private void IPTermAddressCreateButton_Click(object sender, EventArgs e)
        {
            // Opens the IP terminal address creation dialog. If the dialog returns OK, the handler
            // resets the column offset and switches the main area to a new
            // ListDoorphoneContactGroup view.
            SQLiteConnection cnn = null;
            try
            {
                Parent mdiForm = (Parent)this.FindForm();
                // This handler opens the database with OpenDataBese(true) rather than
                // ROpenDataBese. The connection stays open until the finally block, after the new
                // child form has been built with it.
                cnn = SQLCommon.OpenDataBese(true);
                // When changing the selected node, check whether it is changed
                DialogResult resCheckMessage = mdiForm.IsFinishSave(cnn);
                // Any result other than Cancel lets the dialog open.
                if (DialogResult.Cancel != resCheckMessage)
                {
                    // Set once the save check passes and before the dialog is shown, so it stays
                    // true even if the dialog is then cancelled.
                    mdiForm.NodeSelectFormChange = true;
                    using (IPTermAddressCreate form = new IPTermAddressCreate())
                    {
                        //Close help if opened
                        if (SSCommon.frmHelp != null)
                        {
                            SSCommon.frmHelp.Close();
                        }
                        DialogResult result = form.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            // The global column offset is reset to 0 before the new view is built,
                            // so the replacement list starts at its first column. Without the
                            // reset it would reuse the old offset.
                            SSCommon.g_TerminalDispColsOffset = 0;
                            // A fresh list form is built with the open connection and shown under
                            // the ListDoorphoneContactGroup mode.
                            mdiForm.SwitchShowChildForm(new ListDoorphoneContactGroup(cnn), SSConst.MainPanel.ListDoorphoneContactGroup);
                        }
                    }
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }
        /// <summary>
        /// UserSoundSettingDialog(Analog Simple Registration form) Button Click timing 
        /// </summary>
        private void UserSoundSettingDialogButton_Click(object sender, EventArgs e)
        {
            // Opens the user sound settings dialog. If the dialog returns OK, the handler passes
            // its chosen rows and key to the current ListUserSound child for checking.
            SQLiteConnection cnn = null;
            try
            {
                Parent mdiForm = (Parent)this.FindForm();
                // Uses OpenDataBese(true), like the IP address handler, rather than the
                // ROpenDataBese call used by the paging handlers.
                cnn = SQLCommon.OpenDataBese(true);
                // When changing the selected node, check whether it is changed
                DialogResult resCheckMessage = mdiForm.IsFinishSave(cnn);
                // A Cancel from the unsaved-changes check stops the handler before the dialog is
                // created.
                if (DialogResult.Cancel != resCheckMessage)
                {
                    mdiForm.NodeSelectFormChange = true;
                    // The dialog is given the parent form's PersonalForm and its stored start and
                    // end positions.
                    using (UserSoundSettingDialog form = new UserSoundSettingDialog(mdiForm.PersonalForm, mdiForm.m_StartPosition, mdiForm.m_EndPosition))
                    {
                        //Close help if opened
                        if (SSCommon.frmHelp != null)
                        {
                            SSCommon.frmHelp.Close();
                        }
                        DialogResult result = form.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            // This assumes the first MDI child is a ListUserSound. Any other form
                            // makes the cast throw, and the catch block reports the error.
                            ListUserSound frm = (ListUserSound)mdiForm.MdiChildren[0];
                            // The dialog's TermRows and LeftKey are passed to the list form's
                            // input check only after OK. A cancelled dialog leaves the list
                            // unchanged.
                            frm.IsInputCheck(form.TermRows, form.LeftKey);
                        }
                    }
                }
                return;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }
    }
}
