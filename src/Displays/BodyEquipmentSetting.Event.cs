/*
 * Handles user input on the body-equipment settings screen and writes the screen's values into the
 * shared terminal data held in MainDataList.TerminalList. The unlock key grid's editor-setup,
 * key-down and context-menu handlers send copy and paste through the grid's range copy and paste
 * helpers. After a paste they replay Unlock_UnlockKeyListGrid_AfterEdit over every pasted cell, so
 * each row's enable state follows the new values. Edits that change a cell, and some deletes over
 * filled cells, raise the shared g_EditFlag. IsSaveTerminalData is the save entry point: it runs
 * one section writer after another against the same terminal data object. The short-button writers
 * choose their field set by m_ReleaseType and the checked mode radio, and write empty strings for
 * the modes that are not selected.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using static SupportTool.Commons.SSConst;
using static SupportTool.Commons.SSConstLanguage;
using static SupportTool.Commons.SSCommon;
using static SupportTool.ConfigFiles.MainDataList;


namespace SupportTool.Displays
{
    public partial class BodyEquipmentSetting
    {
        /// <summary>解錠キー一覧の列</summary>
        private enum UnlockKeyListGridItemIX { EnableDisable = 1, WirelessOper }

        /// <summary>m_ShortButtonOutputTime の位置</summary>
        private enum OutputTimeItem { Millisecond, Second }

        /// <summary>オプションリレー出力時間</summary>
        private static class OptionRelayDetail
        {
            /// <summary>
            /// Its only member has the value 0; the option relay writer turns it into the text "0"
            /// for a zero output time.
            /// </summary>
            internal enum SettingState { Zero }
        }

        /// <summary>
        /// 解錠 キーリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Unlock_UnlockKeyListGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Each grid handler in this file casts sender to BaseGrid and returns quietly if
                // it is anything else.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }
                else
                {
                    // Only a text-box editor gets this copy/paste menu; other editors, such as the
                    // combo box in the enable column, are left as they are. A new menu is built
                    // each time an editor is set up for a cell.
                    if (grid.Editor is TextBox)
                    {
                        ContextMenuStrip contextMenu = new ContextMenuStrip();
                        // Copy is added first and paste second, so the handlers below reach them
                        // as Items[0] and Items[1].
                        contextMenu.Items.Add(LanguageData.ContextCopy, g_ImgCopy);
                        contextMenu.Items.Add(LanguageData.ContextPaste, g_ImgPaste);

                        //コピー
                        contextMenu.Items[0].Click += delegate
                        {
                            // Finishing the edit first commits the text being typed into the grid,
                            // so the copied range includes it.
                            grid.FinishEditing();
                            grid.CellRangeCopy();
                        };

                        //貼り付け
                        contextMenu.Items[1].Click += delegate
                        {
                            // The open edit is ended before pasting so the paste writes into grid
                            // cells rather than into the text box; the pasted range is then walked
                            // as for a keyboard paste.
                            grid.FinishEditing();
                            grid.TerminalData_CellRangePaste();
                            // Row/Col is the selection's anchor and RowSel/ColSel its far corner,
                            // read after the paste has run.
                            int r1 = grid.Row;
                            int r2 = grid.RowSel;
                            int c1 = grid.Col;
                            int c2 = grid.ColSel;

                            //反転している場合は元に戻す
                            if (r1 > r2)
                            {
                                // A selection dragged upward or leftward has its anchor past its
                                // corner, for example Row 5 and RowSel 2; swapping gives 2..5 so
                                // the ascending loops below run at all.
                                int wk = r1;
                                r1 = r2;
                                r2 = wk;
                            }
                            if (c1 > c2)
                            {
                                int wk = c1;
                                c1 = c2;
                                c2 = wk;
                            }

                            // Replays the after-edit logic on every cell of the range, column by
                            // column, so enable/disable values brought in by the paste update each
                            // row's cell state as a typed edit would.
                            for (int i = c1; i <= c2; i++)
                            {
                                for (int j = r1; j <= r2; j++)
                                {
                                    // sender is passed on so the after-edit logic works on the
                                    // same grid.
                                    Unlock_UnlockKeyListGrid_AfterEdit(sender, new RowColEventArgs(j, i));
                                }
                            }
                        };
                        // The menu is bound to this editor instance, so right-clicking inside the
                        // open text box shows it.
                        grid.Editor.ContextMenuStrip = contextMenu;
                    }
                } 
            } 
            catch (Exception ex)
            {
                // Errors are shown rather than thrown; if one occurs before the assignment, the
                // editor gets no menu.
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グループ番号 変更不可
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Unlock_cmbGroupNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The combo shows display text; GetDicsStringKey looks that text up in the
                // GroupNumber dictionary to get the key form that m_UnlockGroupNo stores.
                string wkSelectedItem = TryParseString(m_Unlock.cmbGroupNumber.SelectedItem);
                string wkSelectedValue = GetDicsStringKey(ComboBoxItems.GroupNumber, wkSelectedItem);
                string message = string.Empty;
                // Re-selecting the current group returns at once, so the screen's data is not
                // saved and cleared for no change.
                if (wkSelectedValue == m_UnlockGroupNo)
                {
                    return;
                }

                // CheckUnlockGroupNoData fills message when it fails. The selection is then put
                // back to the display text for the current key, so the group number stays
                // unchanged.
                if (!CheckUnlockGroupNoData(ref message))
                {
                    MessageWarning(message);
                    m_Unlock.cmbGroupNumber.SelectedItem = ComboBoxItems.GroupNumber[m_UnlockGroupNo];
                    return;
                }

                TerminalDataList wkTerminalData = MainDataList.TerminalList;

                // Order matters: the screen's current values are saved under the old group number
                // before m_UnlockGroupNo is replaced, and swapping these calls would store them
                // under the newly selected group. ClearUnlockGroupNoData is then called with the
                // new number.
                SaveUnlockGroupNoData(wkTerminalData, m_UnlockGroupNo);
                m_UnlockGroupNo = wkSelectedValue;
                ClearUnlockGroupNoData(wkTerminalData, m_UnlockGroupNo);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 解錠 キーリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Unlock_UnlockKeyListGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }
                else
                {
                    // A cell shown in the uneditable colour is skipped. When the paste loops call
                    // this method, Cancel is set on a fresh event object, so it only ends the work
                    // for that one cell.
                    if (grid.GetCellRange(e.Row, e.Col).StyleDisplay.BackColor == m_ColorUnEditable)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Only the enable/disable column drives row state; cells in other columns pass
                    // through with no action here.
                    if (e.Col == (int)UnlockKeyListGridItemIX.EnableDisable)
                    {
                        // The cell holds display text. It is mapped back to its UnlockSet key and
                        // handed with the row to SetUnlockKeyCellState.
                        string value = TryParseString(grid.GetData(e.Row, e.Col));
                        // 解錠 キーリスト: 有効/無効
                        string wkEnableState = GetDicsStringKey(ComboBoxItems.UnlockSet, value);
                        SetUnlockKeyCellState(e.Row,wkEnableState);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, so one failing cell does not stop a paste
                // loop that calls this method.
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }   
        }

        /// <summary>
        /// 解錠 キーリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Unlock_UnlockKeyListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                //Delete or Ctrl+X押下
                switch (grid.Col)
                {
                    // In the enable/disable column Delete and Ctrl+X are marked handled, so the
                    // combo value cannot be blanked from the keyboard.
                    case (int)UnlockKeyListGridItemIX.EnableDisable:    /*有効/無効*/
                        //セル内のみ
                        if (e.KeyData == (Keys.Delete) ||
                            e.KeyData == (Keys.Control | Keys.X))
                        {
                            e.Handled = true;
                        }
                        break;

                    // In the wireless-operation column a delete over a selection spanning more
                    // than one column is marked handled, while a single-column delete goes ahead.
                    case (int)UnlockKeyListGridItemIX.WirelessOper:     /*無線機操作*/

                        //Delete or Ctrl+X押下
                        if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                        {
                            // 範囲選択 
                            CellRange range = grid.Selection;

                            if (range.c1 != range.c2)
                            {
                                e.Handled = true;
                            }

                            //同じ列
                            for (int i = range.r1; i <= range.r2; i++)
                            {
                                //入力値がない場合、何もしない
                                if (!string.IsNullOrEmpty(TryParseString(grid.GetData(i, grid.Col))))
                                {
                                    // The first non-empty cell in the selected rows decides the
                                    // outcome. If g_ControlUpdateValue is false the loop stops
                                    // without marking; otherwise g_EditFlag is raised. A selection
                                    // of only empty cells leaves the flag unchanged.
                                    if (!g_ControlUpdateValue)
                                    {
                                        break;
                                    }
                                    g_EditFlag = true;
                                    break;
                                }
                            }
                        }
                        break;
                }

                //貼り付け
                if ((Keys.Control | Keys.V) == e.KeyData ||
                (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                {
                    // This paste check runs after the column switch, whatever the column. The
                    // second key pattern ORs flags whose combined value equals Shift+Insert, so
                    // that paste shortcut is caught too. The key is marked handled before the
                    // paste helper runs.
                    e.Handled = true;
                    grid.TerminalData_CellRangePaste();
                    int r1 = grid.Row;
                    int r2 = grid.RowSel;
                    int c1 = grid.Col;
                    int c2 = grid.ColSel;

                    //反転している場合は元に戻す
                    if (r1 > r2)
                    {
                        // Same normalisation as the context-menu paste: a reversed drag is swapped
                        // into ascending bounds.
                        int wk = r1;
                        r1 = r2;
                        r2 = wk;
                    }
                    if (c1 > c2)
                    {
                        int wk = c1;
                        c1 = c2;
                        c2 = wk;
                    }

                    //貼り付けた範囲で絞り込み
                    for (int i = c1; i <= c2; i++)
                    {
                        for (int j = r1; j <= r2; j++)
                        {
                            // Each pasted cell goes through the after-edit logic so enable/disable
                            // rows update their cell state.
                            Unlock_UnlockKeyListGrid_AfterEdit(sender, new RowColEventArgs(j, i));                            
                        }
                    }
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    // Ctrl+C copies the selected range through the grid's own helper and marks the
                    // key handled.
                    e.Handled = true;
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 解錠 キーリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Unlock_UnlockKeyListGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }
                else
                {
                    // This handler fires while a cell editor is open. In a cell painted in the
                    // title colour whose column allows editing, Delete is marked handled. KeyCode
                    // is compared here, so Delete is blocked even with modifier keys held, while
                    // the paste and copy checks below compare the full KeyData.
                    if (grid.GetCellRange(e.Row, e.Col).StyleDisplay.BackColor.Equals(m_TitleGridColor))
                    {
                        if (grid.Cols[e.Col].AllowEditing)
                        {
                            //行見出しの場合、入力値をデリートによって削除不可とする
                            if (Keys.Delete == e.KeyCode)
                            {
                                e.Handled = true;
                                return;

                            }
                        }
                    }

                    //貼り付け
                    if ((Keys.Control | Keys.V) == e.KeyData ||
                        (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
                    {

                        // FinishEditing commits and closes the open editor before the paste writes
                        // into the cells.
                        e.Handled = true;
                        grid.FinishEditing();
                        grid.TerminalData_CellRangePaste();
                        int r1 = grid.Row;
                        int r2 = grid.RowSel;
                        int c1 = grid.Col;
                        int c2 = grid.ColSel;

                        //反転している場合は元に戻す
                        if (r1 > r2)
                        {
                            // Reversed selection bounds are swapped so the loops below run from
                            // low to high.
                            int wk = r1;
                            r1 = r2;
                            r2 = wk;
                        }
                        if (c1 > c2)
                        {
                            int wk = c1;
                            c1 = c2;
                            c2 = wk;
                        }

                        //貼り付けた範囲で絞り込み
                        for (int i = c1; i <= c2; i++)
                        {
                            for (int j = r1; j <= r2; j++)
                            {
                                // Each pasted cell gets the same after-edit handling as a typed
                                // change.
                                Unlock_UnlockKeyListGrid_AfterEdit(sender, new RowColEventArgs(j, i));
                            }
                        }
                    }
                    else if (e.KeyData == (Keys.Control | Keys.C))
                    {
                        // Ctrl+C inside an open editor copies the grid range rather than only the
                        // editor's text.
                        e.Handled = true;
                        grid.CellRangeCopy();
                    }
                }     
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 解錠 キーリスト　Grid ValidateEdit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Unlock_UnlockKeyListGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            string wkPrevValue = string.Empty;
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }
                // Validation runs before the editor's value is committed, so GetData still returns
                // the old value. Comparing it with the editor's current value shows whether the
                // user changed anything.
                wkPrevValue = TryParseString(grid.GetData(e.Row, e.Col));

                switch (e.Col)
                {
                    case (int)UnlockKeyListGridItemIX.EnableDisable:         /* 有効/無効 */

                        // The enable column edits through a combo box; with any other editor type
                        // the method returns and the flag is left alone.
                        ComboBox cmb = grid.Editor as ComboBox;
                        if (cmb == null)
                        {
                            return;
                        }
                        else
                        {
                            // Only a real change raises g_EditFlag; picking the same item again
                            // does not. The edit is never cancelled here.
                            if (TryParseString(cmb.SelectedItem) != wkPrevValue)
                            {
                                g_EditFlag = true;
                            }

                        }
                        break;

                    case (int)UnlockKeyListGridItemIX.WirelessOper:          /* 無線機操作 */

                        // The wireless-operation column edits through a text box, compared by its
                        // raw Text.
                        TextBox txt = grid.Editor as TextBox;
                        if (txt == null)
                        {
                            return;
                        }
                        else
                        {
                            if (txt.Text != wkPrevValue)
                            {
                                g_EditFlag = true;
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, not rethrown, and the edit is not cancelled.
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// ポーリング周期 Changeイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Supervision_IntervalCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The sender is matched by control Name rather than by reference. This picks
                // either the line set or the failure set of day, hour and minute combos, and any
                // other combo returns without change.
                BaseComboBox cmbSelectItem = sender as BaseComboBox;
                if (cmbSelectItem == null)
                {
                    return;
                }

                // The three companion combos stay null until a match; the unmatched branch returns
                // before they could be used.
                BaseComboBox cmbDay = null;
                BaseComboBox cmbHour = null;
                BaseComboBox cmbMinute = null;

                if (m_Supervision.cmbLineInterval.Name == cmbSelectItem.Name)
                {
                    cmbDay = m_Supervision.cmbLineDay;
                    cmbHour = m_Supervision.cmbLineStartHour;
                    cmbMinute = m_Supervision.cmbLineStartMinute;
                }
                else if (m_Supervision.cmbFailureInterval.Name == cmbSelectItem.Name)
                {
                    cmbDay = m_Supervision.cmbFailureDay;
                    cmbHour = m_Supervision.cmbFailureStartHour;
                    cmbMinute = m_Supervision.cmbFailureStartMinute;
                }
                else
                {
                    return;
                }

                // DisplaySupervisionDateTime receives the changed interval combo together with its
                // three companion combos.
                DisplaySupervisionDateTime(cmbSelectItem, cmbDay, cmbHour, cmbMinute);
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Writes every section of the screen into the shared MainDataList.TerminalList in a fixed
        /// order, and each writer takes the same object by ref. It returns true once all writers
        /// finish. Any exception is shown to the user and then rethrown, so the caller still has to
        /// catch it. Writers that ran before the failure are not undone here.
        /// </summary>
        public bool IsSaveTerminalData()
        {
            bool isResult = false;
            try
            {
                TerminalDataList wkTerminalData = MainDataList.TerminalList;

                //  省略ボタンNo
                SaveShortButtonNoData(ref wkTerminalData, m_ShortButtonNo);

                //  プライバシー
                SavePrivacyData(ref wkTerminalData);

                //  音声設定
                SaveSoundData(ref wkTerminalData);

                //  外線電話
                SavePhoneData(ref wkTerminalData);

                //  記録
                SaveMonitorData(ref wkTerminalData);

                //  インターホン
                SaveInterphoneData(ref wkTerminalData);

                //  カメラ
                SaveCameraData(ref wkTerminalData);

                //解錠
                SaveUnlockData(ref wkTerminalData);

                //監視設定
                SaveSupervisionData(ref wkTerminalData);

                isResult = true;
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return isResult;
        }

        /// <summary>
        /// Save Short Button No data
        /// </summary>
        /// <param name="datas">terminal data</param>
        /// <param name="strShortButtonNo">short button no</param>
        private void SaveShortButtonNoData(ref TerminalDataList datas, string strShortButtonNo)
        {
            try
            {
                // The button number is stored as text. Subtracting the minimum, 1, gives the
                // zero-based index into the per-button arrays; for example "3" gives index 2. The
                // NewIX writer also receives the 1-based number, which it uses to index
                // SpeedDialDeviceList.
                int shortButtonNo = TryParseInt32(strShortButtonNo);
                int minShortButtonNo = TryParseInt32("1");
                int index = shortButtonNo - minShortButtonNo;

                // Only the release types "IX" and "NewIX" are handled; for any other value nothing
                // is written for the button.
                switch (m_ReleaseType)
                {
                    case "IX":
                        // Array elements are passed by ref, so the writer updates the stored
                        // m_ShortButtonKeyNameIx and m_ShortButtonDataIx entries in place.
                        SaveShortButtonNoDataIx(ref datas, ref m_ShortButtonKeyNameIx[index], ref m_ShortButtonDataIx[index]);
                        break;
                    case "NewIX":
                        SaveShortButtonNoDataNewIx(ref datas, ref m_ShortButtonKeyNameNewIx[index], shortButtonNo);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Save Short Button No data Ix
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="keyNameData"></param>
        /// <param name="dataIx"></param>
        private void SaveShortButtonNoDataIx(
            ref TerminalDataList datas,
            ref ShortButtonKeyNameIx keyNameData,
            ref ShortButtonDataIx dataIx)
        {
            string buttonModeIx = string.Empty;
            string termNoIx = string.Empty;
            string groupNoIx = string.Empty;
            string priorityNoIx = string.Empty;

            try
            {
                // Every mode's inputs are copied into dataIx whatever mode is checked, so the
                // stored per-button data also keeps the values typed for the other modes.
                dataIx.m_Indiv.m_TermNo = m_Button.txtIndCallTermNumber.Text;
                dataIx.m_Indiv.m_Priority = TryParseString(m_Button.cmbIndCallPriority.SelectedValue);

                dataIx.m_GroupCall.m_GroupNo = m_Button.txtGroupCallGrpNo.Text;
                dataIx.m_GroupCall.m_Priority = TryParseString(m_Button.cmbGroupCallPriority.SelectedValue);

                dataIx.m_GroupPage.m_GroupNo = m_Button.txtGroupPagingGrpNo.Text;
                dataIx.m_GroupPage.m_Priority = TryParseString(m_Button.cmbGroupPagingPriority.SelectedValue);

                dataIx.m_AllPage.m_Priority = TryParseString(m_Button.cmbAllPagingPriority.SelectedValue);


                // Only the checked mode's fields are copied into the values to write, and fields
                // that mode does not use stay empty. For example, with group call checked,
                // termNoIx stays empty, groupNoIx takes txtGroupCallGrpNo and priorityNoIx takes
                // the group-call priority. With no radio checked, all four keys are written empty.
                if (m_Button.rbFunctionNone.Checked)
                {
                    buttonModeIx = m_Button.rbFunctionNone.Value;
                }
                else if (m_Button.rbIndividualCall.Checked)
                {
                    buttonModeIx = m_Button.rbIndividualCall.Value;
                    termNoIx = dataIx.m_Indiv.m_TermNo;
                    priorityNoIx = dataIx.m_Indiv.m_Priority;
                }
                else if (m_Button.rbGroupCall.Checked)
                {
                    buttonModeIx = m_Button.rbGroupCall.Value;
                    groupNoIx = dataIx.m_GroupCall.m_GroupNo;
                    priorityNoIx = dataIx.m_GroupCall.m_Priority;
                }
                else if (m_Button.rbGroupPaging.Checked)
                {
                    buttonModeIx = m_Button.rbGroupPaging.Value;
                    groupNoIx = dataIx.m_GroupPage.m_GroupNo;
                    priorityNoIx = dataIx.m_GroupPage.m_Priority;
                }
                else if (m_Button.rbAllPaging.Checked)
                {
                    buttonModeIx = m_Button.rbAllPaging.Value;
                    priorityNoIx = dataIx.m_AllPage.m_Priority;
                }

                // All four keys are written every time, so switching mode clears the fields the
                // previous mode used.
                TDataListWrite(ref datas, keyNameData.m_ButtonMode, buttonModeIx);
                TDataListWrite(ref datas, keyNameData.m_TermNo, termNoIx);
                TDataListWrite(ref datas, keyNameData.m_GropNo, groupNoIx);
                TDataListWrite(ref datas, keyNameData.m_Priority, priorityNoIx);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Save Short Button No data New Ix
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="keyNameData"></param>
        /// <param name="shortButtonNo"></param>
        private void SaveShortButtonNoDataNewIx(
            ref TerminalDataList datas,
            ref ShortButtonKeyNameNewIx keyNameData,
            int shortButtonNo
            )
        {
            try
            {
                // The button name is written whatever mode is selected.
                TDataListWrite(ref datas, m_Button.txtButtonName.KeyName, m_Button.txtButtonName.Text);

                string buttonModeNewIx = string.Empty;
                // Takes the Value of the checked mode radio; with none checked, an empty mode is
                // written.
                if (m_Button.rbFunctionNone.Checked)
                {
                    buttonModeNewIx = m_Button.rbFunctionNone.Value;
                }
                else if (m_Button.rbIndividualCall.Checked)
                {
                    buttonModeNewIx = m_Button.rbIndividualCall.Value;
                }
                else if (m_Button.rbGroupCall.Checked)
                {
                    buttonModeNewIx = m_Button.rbGroupCall.Value;
                }
                else if (m_Button.rbGroupPaging.Checked)
                {
                    buttonModeNewIx = m_Button.rbGroupPaging.Value;
                }
                else if (m_Button.rbAllPaging.Checked)
                {
                    buttonModeNewIx = m_Button.rbAllPaging.Value;
                }
                else if (m_Button.rbMessagePaging.Checked)
                {
                    buttonModeNewIx = m_Button.rbMessagePaging.Value;
                }
                else if (m_Button.rbAllMessagePaging.Checked)
                {
                    buttonModeNewIx = m_Button.rbAllMessagePaging.Value;
                }
                else if (m_Button.rbMonitoring.Checked)
                {
                    buttonModeNewIx = m_Button.rbMonitoring.Value;
                }
                else if (m_Button.rbNwCameraMonitoring.Checked)
                {
                    buttonModeNewIx = m_Button.rbNwCameraMonitoring.Value;
                }
                else if (m_Button.rbScanMonitoring.Checked)
                {
                    buttonModeNewIx = m_Button.rbScanMonitoring.Value;
                }
                else if (m_Button.rbOptionRelay.Checked)
                {
                    buttonModeNewIx = m_Button.rbOptionRelay.Value;
                }

                TDataListWrite(ref datas, keyNameData.m_ButtonMode, buttonModeNewIx);

                #region 個別呼出
                // Each region below writes its own fields when its mode is checked and writes
                // empty strings to the same keys otherwise, so only the selected mode keeps values
                // in the terminal data.
                if (m_Button.rbIndividualCall.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtIndCallTermNumber.KeyName, m_Button.txtIndCallTermNumber.Text);

                    TDataListWrite(ref datas, m_Button.cmbIndCallPriority.KeyName, TryParseString(m_Button.cmbIndCallPriority.SelectedValue));

                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtIndCallTermNumber.KeyName, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbIndCallPriority.KeyName, string.Empty);
                }
                #endregion

                #region グループ呼出
                if (m_Button.rbGroupCall.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtGroupCallGrpNo.KeyName, m_Button.txtGroupCallGrpNo.Text);

                    TDataListWrite(ref datas, m_Button.cmbGroupCallPriority.KeyName, TryParseString(m_Button.cmbGroupCallPriority.SelectedValue));
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtGroupCallGrpNo.KeyName, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbGroupCallPriority.KeyName, string.Empty);
                }
                #endregion

                #region グループ一斉
                if (m_Button.rbGroupPaging.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtGroupPagingGrpNo.KeyName, m_Button.txtGroupPagingGrpNo.Text);

                    TDataListWrite(ref datas, m_Button.cmbGroupPagingPriority.KeyName, TryParseString(m_Button.cmbGroupPagingPriority.SelectedValue));
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtGroupPagingGrpNo.KeyName, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbGroupPagingPriority.KeyName, string.Empty);
                }
                #endregion

                #region 全体一斉
                if (m_Button.rbAllPaging.Checked)
                {
                    TDataListWrite(ref datas, m_Button.cmbAllPagingPriority.KeyName, TryParseString(m_Button.cmbAllPagingPriority.SelectedValue));
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.cmbAllPagingPriority.KeyName, string.Empty);
                }
                #endregion

                #region メッセージ一斉
                if (m_Button.rbMessagePaging.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtMesPagingGrpNo.KeyName, m_Button.txtMesPagingGrpNo.Text);

                    // The message sound goes through SaveSoundDataNewIx, which receives the
                    // sound-number key, the custom-number key and the file-name combo; the else
                    // branch clears both keys directly.
                    SaveSoundDataNewIx(
                        ref datas,
                        keyNameData.m_MesPageSoundNo,
                        keyNameData.m_MesPageCustomNo,
                        m_Button.cmbMesPagingFileName
                        );

                    TDataListWrite(ref datas, m_Button.cmbMesPagingPriority.KeyName, TryParseString(m_Button.cmbMesPagingPriority.SelectedValue));

                    TDataListWrite(ref datas, m_Button.cmbMesPagingRingingCount.KeyName, TryParseString(m_Button.cmbMesPagingRingingCount.SelectedValue));
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtMesPagingGrpNo.KeyName, string.Empty);

                    TDataListWrite(ref datas, keyNameData.m_MesPageSoundNo, string.Empty);

                    TDataListWrite(ref datas, keyNameData.m_MesPageCustomNo, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbMesPagingPriority.KeyName, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbMesPagingRingingCount.KeyName, string.Empty);
                }
                #endregion

                #region 全体メッセージ一斉
                // All-message paging writes sound, priority and ringing count but no group number,
                // unlike message paging above.
                if (m_Button.rbAllMessagePaging.Checked)
                {
                    SaveSoundDataNewIx(
                       ref datas,
                       keyNameData.m_AllMesPageSoundNo,
                       keyNameData.m_AllMesPageCustomNo,
                       m_Button.cmbAllMesPagingFileName
                       );

                    TDataListWrite(ref datas, m_Button.cmbAllMesPagingPriority.KeyName, TryParseString(m_Button.cmbAllMesPagingPriority.SelectedValue));

                    TDataListWrite(ref datas, m_Button.cmbAllMesPagingRingingCount.KeyName, TryParseString(m_Button.cmbAllMesPagingRingingCount.SelectedValue));
                }
                else
                {
                    TDataListWrite(ref datas, keyNameData.m_AllMesPageSoundNo, string.Empty);

                    TDataListWrite(ref datas, keyNameData.m_AllMesPageCustomNo, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbAllMesPagingPriority.KeyName, string.Empty);

                    TDataListWrite(ref datas, m_Button.cmbAllMesPagingRingingCount.KeyName, string.Empty);
                }
                #endregion

                #region モニタリング                
                if (m_Button.rbMonitoring.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtMonitoringTermNumber.KeyName, m_Button.txtMonitoringTermNumber.Text);
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtMonitoringTermNumber.KeyName, string.Empty);
                }
                #endregion

                #region NWカメラ モニタリング
                if (m_Button.rbNwCameraMonitoring.Checked)
                {
                    TDataListWrite(ref datas, m_Button.txtNwCamera.KeyName, m_Button.txtNwCamera.Text);
                }
                else
                {
                    TDataListWrite(ref datas, m_Button.txtNwCamera.KeyName, string.Empty);
                }
                #endregion

                #region オプションリレー
                if (m_Button.rbOptionRelay.Checked)
                {
                    //対象機器
                    datas.SpeedDialDeviceList[shortButtonNo].Clear();
                    // The target device list for this button is indexed by the 1-based button
                    // number; it is emptied and then refilled from m_ShortButtonTerminalList.
                    datas.SpeedDialDeviceList[shortButtonNo].AddRange(m_ShortButtonTerminalList);

                    //出力時間
                    string optRelayOutputTime = string.Empty;
                    string optRelayOutputTimeSel = string.Empty;

                    // A zero output time writes the text "0" taken from SettingState.Zero, clears
                    // both slots of m_ShortButtonOutputTime and empties the time box.
                    if (m_Button.rbOptRelayOutputTimeZero.Checked)
                    {
                        optRelayOutputTime = ((int)OptionRelayDetail.SettingState.Zero).ToString();
                        optRelayOutputTimeSel = m_Button.rbOptRelayOutputTimeZero.Value;

                        m_ShortButtonOutputTime[(int)OutputTimeItem.Millisecond] = string.Empty;
                        m_ShortButtonOutputTime[(int)OutputTimeItem.Second] = string.Empty;

                        m_Button.txtOptRelayOutputTime.Text = string.Empty;
                    }
                    else if (m_Button.rbOptRelayOutputTimeUnitMsec.Checked)
                    {
                        // With milliseconds chosen, the box's text is written and only the seconds
                        // slot of m_ShortButtonOutputTime is cleared; the seconds branch below
                        // mirrors this and clears the milliseconds slot.
                        optRelayOutputTime = m_Button.txtOptRelayOutputTime.Text;
                        optRelayOutputTimeSel = m_Button.rbOptRelayOutputTimeUnitMsec.Value;
                        m_ShortButtonOutputTime[(int)OutputTimeItem.Second] = string.Empty;
                    }
                    else if (m_Button.rbOptRelayOutputTimeUnitSec.Checked)
                    {
                        optRelayOutputTime = m_Button.txtOptRelayOutputTime.Text;
                        optRelayOutputTimeSel = m_Button.rbOptRelayOutputTimeUnitSec.Value;
                        m_ShortButtonOutputTime[(int)OutputTimeItem.Millisecond] = string.Empty;
                    }

                    // Time and unit are written together and only when the time is non-empty.
                    // Milliseconds with an empty box, or no unit radio checked, writes neither
                    // key, and the previous values in the terminal data stay.
                    if (!string.IsNullOrEmpty(optRelayOutputTime))
                    {
                        TDataListWrite(ref datas, keyNameData.m_OptRelayTime, optRelayOutputTime);

                        TDataListWrite(ref datas, keyNameData.m_OptRelaySel, optRelayOutputTimeSel);
                    }

                    //暗号／平文
                    if (m_Button.rbOptRelaySecureCommEnable.Checked)
                    {
                        // The secure setting is written only when one of its two radios is
                        // checked.
                        TDataListWrite(ref datas, keyNameData.m_OptRelaySecure, m_Button.rbOptRelaySecureCommEnable.Value);
                    }
                    else if (m_Button.rbOptRelaySecureCommDisable.Checked)
                    {
                        TDataListWrite(ref datas, keyNameData.m_OptRelaySecure, m_Button.rbOptRelaySecureCommDisable.Value);
                    }

                    //コード
                    TDataListWrite(ref datas, m_Button.txtOptRelayKey.KeyName, m_Button.txtOptRelayKey.Text);
                }
                else
                {
                    //対象機器
                    datas.SpeedDialDeviceList[shortButtonNo].Clear();

                    // With option relay not selected, the device list is emptied and the relay
                    // keys are blanked; m_ShortButtonOutputTime is left as it is.
                    TDataListWrite(ref datas, keyNameData.m_OptRelayTime, string.Empty);

                    TDataListWrite(ref datas, keyNameData.m_OptRelaySel, string.Empty);

                    TDataListWrite(ref datas, keyNameData.m_OptRelaySecure, string.Empty);

                    TDataListWrite(ref datas, m_Button.txtOptRelayKey.KeyName, string.Empty);
                }
                #endregion

                #region ロック
                // Lock is written for every mode, but only when one of its two radios is checked;
                // with neither checked, the key is not touched.
                if (m_Button.rbLockOn.Checked)
                {
                    TDataListWrite(ref datas, keyNameData.m_Lock, m_Button.rbLockOn.Value);
                }
                else if (m_Button.rbLockOff.Checked)
                {
                    TDataListWrite(ref datas, keyNameData.m_Lock, m_Button.rbLockOff.Value);
                }
                #endregion
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Save Privacy data
        /// </summary>
        /// <param name="datas">terminal data</param>
        private void SavePrivacyData(ref TerminalDataList datas)
        {
            try
            {
                //  プライバシ設定
                if (m_Privacy.rbPrivacySettingOn.Checked)
                {
                    // The privacy key is a fixed name rather than a control's KeyName. With
                    // neither radio checked nothing is written, and the stored value stays.
                    TDataListWrite(ref datas, "DS_PRIVACY_SETTING", m_Privacy.rbPrivacySettingOn.Value);
                }
                else if (m_Privacy.rbPrivacySettingOff.Checked)
                {
                    TDataListWrite(ref datas, "DS_PRIVACY_SETTING", m_Privacy.rbPrivacySettingOff.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
