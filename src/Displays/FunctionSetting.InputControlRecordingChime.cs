/*
 * Sets which inputs on the function-setting tabs (toilet call, recording, location, chime, IEEE
 * 802.1X and screen mode) can be edited, based on the current device type held in
 * m_DeviceTypeName. Each InputControl method first works out one enabled flag, or a few per-group
 * flags, from the device type or stored data. It then pushes those flags onto the controls and
 * turns editable-looking labels to SSConst.m_ColorEditable or m_ColorUnEditable. Most groups are
 * routed through EnableControl, which recurses into Panel and GroupBox containers and, by default,
 * resets the values of controls it disables. Schedule grids go through EnableScheduleGrid or their
 * own row-hiding logic instead.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : ChildDisplay
    {
        //--------------------------------------------------------------------------------
        // コントロール入力制御
        //--------------------------------------------------------------------------------
        private void InputControlToiletCall()
        {
            try
            {
                // The flag starts false so that every device type except the one checked below
                // ends up with the whole toilet-call section locked.
                bool bEnabled = false;
                // IXW-MAの場合は、入力可、それ以外は、入力不可とする
                if ("IXW-MA" == m_DeviceTypeName)
                {
                    bEnabled = true;
                }

                // 文字列入力コントロールの入力制御
                m_Toilet.btnSelectTerminal1.Enabled = bEnabled;
                // Setting Enabled directly here never clears anything, so the values are reset
                // separately in the disabled branch below.
                m_Toilet.txtIpv4Address1.Enabled = bEnabled;
                m_Toilet.txtIpv6Address1.Enabled = bEnabled;
                m_Toilet.btnDelete1.Enabled = bEnabled;
                m_Toilet.btnSelectTerminal2.Enabled = bEnabled;
                m_Toilet.txtIpv4Address2.Enabled = bEnabled;
                m_Toilet.txtIpv6Address2.Enabled = bEnabled;
                m_Toilet.btnDelete2.Enabled = bEnabled;
                m_Toilet.btnSelectTerminal3.Enabled = bEnabled;
                m_Toilet.txtIpv4Address3.Enabled = bEnabled;
                m_Toilet.txtIpv6Address3.Enabled = bEnabled;
                m_Toilet.btnDelete3.Enabled = bEnabled;
                m_Toilet.cmbContactInput.Enabled = bEnabled;

                // 入力不可の場合は、入力内容をクリアする
                if (false == bEnabled)
                {
                    // Clearing happens only when disabling, so an enabled section keeps whatever
                    // the user or loaded data already put in it.
                    m_Toilet.txtIpv4Address1.Text = string.Empty;
                    m_Toilet.txtIpv6Address1.Text = string.Empty;
                    m_Toilet.txtIpv4Address2.Text = string.Empty;
                    m_Toilet.txtIpv6Address2.Text = string.Empty;
                    m_Toilet.txtIpv4Address3.Text = string.Empty;
                    m_Toilet.txtIpv6Address3.Text = string.Empty;
                    // An index of -1 leaves the contact-input combo with no selection rather than
                    // picking its first item.
                    m_Toilet.cmbContactInput.SelectedIndex = -1;
                }

                // 局呼出先通知のコントロール制御
                foreach (ToiletCallNoticeSettingControls toilet in m_ToiletCallNoticeSettingControls)
                {
                    // Every notice row in m_ToiletCallNoticeSettingControls follows the same flag
                    // as the fixed address rows above.
                    toilet.m_btnSelectTerm.Enabled = bEnabled;
                    toilet.m_txtTermName.Enabled = bEnabled;
                    toilet.m_txtIpv4.Enabled = bEnabled;
                    toilet.m_txtIpv6.Enabled = bEnabled;
                    toilet.m_btnDelelte.Enabled = bEnabled;

                    if (true == bEnabled)
                    {
                        // The select and delete labels are recoloured to match their buttons,
                        // because labels are never disabled, so their colour is the only visual
                        // cue.
                        toilet.m_lblSelectTerm.BackColor = SSConst.m_ColorEditable;
                        toilet.m_lblDelete.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        // Only the text fields are emptied; buttons have no value to reset.
                        toilet.m_txtTermName.Text = string.Empty;
                        toilet.m_txtIpv4.Text = string.Empty;
                        toilet.m_txtIpv6.Text = string.Empty;
                        toilet.m_lblSelectTerm.BackColor = SSConst.m_ColorUnEditable;
                        toilet.m_lblDelete.BackColor = SSConst.m_ColorUnEditable;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, so the caller sees the failure with
                // its stack intact; the same pattern is used in every method below.
                throw;
            }
        }

        /// <summary>
        /// Applies bEnabled to one control and, when disabling with bInitialize true, resets its
        /// value: text becomes empty, combo selection becomes -1, and check boxes or radio buttons
        /// are unchecked. Panel and GroupBox children are handled recursively with the same
        /// arguments. Types are matched by exact GetType equality, so a control whose runtime type
        /// is not one of the listed classes is skipped, even if it derives from one of them; Labels
        /// and grids are left untouched.
        /// </summary>
        private void EnableControl(Control control, bool bEnabled, bool bInitialize = true)
        {
            try
            {
                Type controlType = control.GetType();

                // Because the comparison is exact, the order of these branches does not matter: a
                // BaseTextBox only ever matches this branch, never the TextBox one.
                if (controlType == typeof(BaseTextBox))
                {
                    BaseTextBox baseControl = (BaseTextBox)control;
                    baseControl.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        // With bInitialize false, a control can be greyed out while keeping its
                        // value; that is how the screen-mode sub-sections preserve their settings.
                        if (true == bInitialize)
                        {
                            baseControl.Text = string.Empty;
                        }
                    }
                }
                else if (controlType == typeof(TextBox))
                {
                    TextBox textBox = (TextBox)control;
                    textBox.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        if (true == bInitialize)
                        {
                            textBox.Text = string.Empty;
                        }
                    }
                }
                else if (controlType == typeof(BaseComboBox))
                {
                    BaseComboBox baseControl = (BaseComboBox)control;
                    baseControl.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        if (true == bInitialize)
                        {
                            baseControl.SelectedIndex = -1;
                        }
                    }
                }
                else if (controlType == typeof(BaseComboBoxNoEdit))
                {
                    BaseComboBoxNoEdit baseControl = (BaseComboBoxNoEdit)control;
                    baseControl.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        if (true == bInitialize)
                        {
                            baseControl.SelectedIndex = -1;
                        }
                    }
                }
                else if (controlType == typeof(Button))
                {
                    // Buttons are only enabled or disabled; there is no value to reset.
                    Button completedButton = (Button)control;
                    completedButton.Enabled = bEnabled;

                }
                else if (controlType == typeof(BaseRadioButton))
                {
                    BaseRadioButton baseControl = (BaseRadioButton)control;
                    baseControl.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        if (true == bInitialize)
                        {
                            baseControl.Checked = false;
                        }
                    }
                }
                else if (controlType == typeof(CheckBox))
                {
                    CheckBox baseControl = (CheckBox)control;
                    baseControl.Enabled = bEnabled;
                    if (false == bEnabled)
                    {
                        if (true == bInitialize)
                        {
                            baseControl.Checked = false;
                        }
                    }
                }
                else if (controlType == typeof(Panel))
                {
                    // The recursion walks the container's direct children, and each nested Panel
                    // or GroupBox recurses again, so a whole tree is covered by one call on its
                    // root.
                    for (int loop = 0; loop < control.Controls.Count; loop++)
                    {
                        EnableControl(control.Controls[loop], bEnabled, bInitialize);
                    }
                }
                else if (controlType == typeof(GroupBox))
                {
                    // Same recursion as for Panel; containers of any other type are not descended
                    // into.
                    for (int loop = 0; loop < control.Controls.Count; loop++)
                    {
                        EnableControl(control.Controls[loop], bEnabled, bInitialize);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Chooses among three recording layouts. If the device has no SD card slot, everything is
        /// disabled. Interphone devices get event checkboxes and channel settings. Other SD-capable
        /// devices get a recording mode, and the FU_REC_MODE value read from datas decides whether
        /// their trigger checkboxes are usable. Every EnableControl call passes bInitialize true,
        /// so each control disabled here loses its value.
        /// </summary>
        private void InputControlRecording(TerminalDataList datas)
        {
            try
            {
                // 録画設定があるか確認する
                if (Device.HasSDCardSlot(this.m_DeviceTypeName))
                {
                    // ドアホン・ヴィラの判断をする
                    if (Device.IsInterphone(this.m_DeviceTypeName))
                    {
                        // For interphones the mode panel is disabled and its required-mark label
                        // hidden, while the three interphone-side triggers below are enabled.
                        EnableControl(m_Recording.plRecordingMode, false);
                        m_Recording.lblRecordingModeMark.Visible = false;
                        EnableControl(m_Recording.chbCallRecv, true, true);
                        EnableControl(m_Recording.chbTalkStart, true, true);
                        EnableControl(m_Recording.chbMonitoring, true, true);
                        EnableControl(m_Recording.chbCallSend, false, true);
                        EnableControl(m_Recording.chbTalking, false, true);
                        EnableControl(m_Recording.chbMonitored, false, true);
                        EnableControl(m_Recording.chbScheduling, false, true);
                        EnableControl(m_Recording.plRecordingChannel, true, true);
                        // IX-SOFT is the one interphone type whose no-overwrite option is locked
                        // and cleared.
                        if ("IX-SOFT" != this.m_DeviceTypeName)
                        {
                            EnableControl(m_Recording.plNoOverwrite, true, true);
                            m_Recording.lblNoOverwriteMark.Visible = true;
                        }
                        else
                        {
                            EnableControl(m_Recording.plNoOverwrite, false, true);
                            m_Recording.lblNoOverwriteMark.Visible = false;
                        }
                        EnableControl(m_Recording.cmbDivideTime, true, true);
                        m_Recording.lblDivideTimeMark.Visible = true;
                        EnableControl(m_Recording.cmbAutoStopTime, true, true);
                        m_Recording.lblAutoStopTimeMark.Visible = true;
                        EnableControl(m_Recording.plManualPermission, true, true);
                        m_Recording.lblManualPermissionMark.Visible = true;
                        EnableControl(m_Recording.plRecordingAddtion, true, true);
                        m_Recording.lblRecordingAddtionMark.Visible = true;
                        // The weekly schedule grid is hidden and cleared for interphones, because
                        // the scheduling checkbox above is disabled for them too.
                        EnableScheduleGrid(m_Recording.gdWeeklySchedule, false);
                    }
                    else
                    {
                        // For other SD-capable devices the mode panel is enabled, and the
                        // interphone-only triggers are disabled and unchecked.
                        EnableControl(m_Recording.plRecordingMode, true, true);
                        m_Recording.lblRecordingModeMark.Visible = true;
                        EnableControl(m_Recording.chbCallRecv, false, true);
                        EnableControl(m_Recording.chbTalkStart, false, true);
                        EnableControl(m_Recording.chbMonitoring, false, true);
                        // The check is an exact string comparison against the stored value: "2"
                        // enables the four triggers, and any other value, including an empty one,
                        // disables and unchecks them. For example, FU_REC_MODE "1" leaves
                        // chbCallSend unchecked and greyed.
                        if (SSCommon.TDataListRead(datas, "FU_REC_MODE") == "2")
                        {
                            EnableControl(m_Recording.chbCallSend, true, true);
                            EnableControl(m_Recording.chbTalking, true, true);
                            EnableControl(m_Recording.chbMonitored, true, true);
                            EnableControl(m_Recording.chbScheduling, true, true);
                        }
                        else
                        {
                            EnableControl(m_Recording.chbCallSend, false, true);
                            EnableControl(m_Recording.chbTalking, false, true);
                            EnableControl(m_Recording.chbMonitored, false, true);
                            EnableControl(m_Recording.chbScheduling, false, true);
                        }
                        // Channel, auto-stop and manual-permission settings are interphone-only,
                        // so they are disabled and cleared here.
                        EnableControl(m_Recording.plRecordingChannel, false, true);
                        EnableControl(m_Recording.plNoOverwrite, true, true);
                        m_Recording.lblNoOverwriteMark.Visible = true;
                        EnableControl(m_Recording.cmbDivideTime, true, true);
                        m_Recording.lblDivideTimeMark.Visible = true;
                        EnableControl(m_Recording.cmbAutoStopTime, false, true);
                        m_Recording.lblAutoStopTimeMark.Visible = false;
                        EnableControl(m_Recording.plManualPermission, false, true);
                        m_Recording.lblManualPermissionMark.Visible = false;
                        // Only the five listed device names get the additional recording option;
                        // every other SD-capable non-interphone type has it cleared.
                        if ("IX-DV" == this.m_DeviceTypeName
                            || "IX-DVT" == this.m_DeviceTypeName
                            || "IX-DVM" == this.m_DeviceTypeName
                            || "IX-EA" == this.m_DeviceTypeName
                            || "IX-EAT" == this.m_DeviceTypeName )
                        {// 追加オプション入力可
                            EnableControl(m_Recording.plRecordingAddtion, true, true);
                            m_Recording.lblRecordingAddtionMark.Visible = true;
                        }
                        else
                        {// 追加オプション入力不可
                            EnableControl(m_Recording.plRecordingAddtion, false, true);
                            m_Recording.lblRecordingAddtionMark.Visible = false;
                        }
                        // For this family the weekly schedule grid is always shown, whatever
                        // FU_REC_MODE holds.
                        EnableScheduleGrid(m_Recording.gdWeeklySchedule, true);
                    }
                }
                else
                {
                    // Walks only the top-level controls of m_Recording. Panels and group boxes are
                    // reached through EnableControl's recursion, while Labels and the grid fall
                    // outside its type list, which is why the marks and the grid are handled
                    // explicitly below.
                    foreach (Control control in m_Recording.Controls)
                    {
                        EnableControl(control, false, true);
                    }
                    m_Recording.lblRecordingModeMark.Visible = false;
                    m_Recording.lblNoOverwriteMark.Visible = false;
                    m_Recording.lblDivideTimeMark.Visible = false;
                    m_Recording.lblAutoStopTimeMark.Visible = false;
                    m_Recording.lblManualPermissionMark.Visible = false;
                    m_Recording.lblRecordingAddtionMark.Visible = false;
                    EnableScheduleGrid(m_Recording.gdWeeklySchedule, false);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Shows or hides the data rows of a schedule grid and, when hiding, wipes their content
        /// and user data and drops the cursor. Header rows and columns, meaning fixed plus frozen,
        /// are never touched.
        /// </summary>
        private void EnableScheduleGrid(BaseGrid grid, bool bEnabled)
        {
            try
            {
                // BeginUpdate suspends redrawing while many rows change; the matching EndUpdate
                // sits in finally so redrawing resumes even if a step throws.
                grid.BeginUpdate();
                // Example: with one fixed row, no frozen rows and eight rows in total, the loop
                // starts at index 1 and toggles rows 1 to 7.
                int _nFixedRows = grid.Rows.Fixed + grid.Rows.Frozen;
                int _nFixedCols = grid.Cols.Fixed + grid.Cols.Frozen;
                for (int i = _nFixedRows; i < grid.Rows.Count; i++)
                {
                    {
                        grid.Rows[i].Visible = bEnabled;
                    }
                }
                if (false == bEnabled)
                {
                    // The clear range runs from the first non-header cell to the last row and
                    // column, so the headers keep their captions. UserData is cleared as well as
                    // the visible Content.
                    grid.Clear(C1.Win.C1FlexGrid.ClearFlags.Content | C1.Win.C1FlexGrid.ClearFlags.UserData, _nFixedRows, _nFixedCols, grid.Rows.Count - 1, grid.Cols.Count - 1);
                    // Scrolling back to the top-left keeps a later re-enable from opening on an
                    // offset view of the hidden rows.
                    grid.TopRow = 0;
                    grid.LeftCol = 0;
                    // Row and Col set to -1 leave no current cell, so nothing stays selected in
                    // the cleared grid.
                    grid.Row = -1;
                    grid.Col = -1;
                }
                // Enabled is set last, after the rows and content are already in their final
                // state.
                grid.Enabled = bEnabled;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// Enables the location settings only for devices that Device.IsNewIXDoorphone accepts,
        /// with IXW-MA excluded explicitly. Each top-level control goes through EnableControl with
        /// its default bInitialize of true, so disabling clears the values; the eight key and
        /// message labels are recoloured to match.
        /// </summary>
        private void InputControlLocation()
        {
            try
            {
                bool bEnabled = false;
                if (Device.IsNewIXDoorphone(m_DeviceTypeName) && "IXW-MA" != m_DeviceTypeName)
                {
                    bEnabled = true;
                }

                foreach (Control control in m_Location.Controls)
                {
                    EnableControl(control, bEnabled);
                }

                if (bEnabled)
                {
                    // These labels are not changed by EnableControl, so their colour is the only
                    // sign of whether the fields beside them can be edited.
                    m_Location.lblAuthenticationKey01.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblAuthenticationKey02.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblAuthenticationKey03.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblAuthenticationKey04.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblMessageSelection01.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblMessageSelection02.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblMessageSelection03.BackColor = SSConst.m_ColorEditable;
                    m_Location.lblMessageSelection04.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    m_Location.lblAuthenticationKey01.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblAuthenticationKey02.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblAuthenticationKey03.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblAuthenticationKey04.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblMessageSelection01.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblMessageSelection02.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblMessageSelection03.BackColor = SSConst.m_ColorUnEditable;
                    m_Location.lblMessageSelection04.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enables the chime tab for devices that are not IX terminals and are neither IX-SOFT nor
        /// IXW-MA. It toggles the weekly and individual grids plus the individual-entry inputs
        /// together. When disabling, it clears both grids, drops their selection and resets the
        /// chime-sound combo.
        /// </summary>
        private void InputControlChime()
        {
            // 一覧情報記憶用（n件固定）
            BaseGrid weeklyGrid = m_Chime.gdWeeklySchedule;
            // Both grid references are taken before the try, so they are available in every branch
            // below.
            BaseGrid individualGrid = m_Chime.gdIndividualSchedule;

            try
            {
                // Every path through the condition below assigns the flag, so its initial value is
                // always overwritten.
                bool bEnabled = false;
                // 各機器がチャイムサポートか否かで機能を使用できるかを判断する
                if (!Device.IsIxTerminal(m_DeviceTypeName) &&
                    "IX-SOFT" != m_DeviceTypeName &&
                    "IXW-MA" != m_DeviceTypeName)
                {
                    bEnabled = true;
                }
                else
                {
                    bEnabled = false;
                }

                weeklyGrid.Enabled = bEnabled;
                m_Chime.lblNumberOfEntries.Visible = bEnabled;

                m_Chime.cldIndividualSchedule.Enabled = bEnabled;
                m_Chime.cmbIndStartHour.Enabled = bEnabled;
                m_Chime.cmbIndStartMinute.Enabled = bEnabled;
                m_Chime.cmbIndChimeSound.Enabled = bEnabled;
                m_Chime.lblIndividualListTitle.Visible = bEnabled;
                individualGrid.Enabled = bEnabled;

                // Only data rows are hidden; rows below Fixed + Frozen stay visible, so the column
                // headers remain on screen.
                for (int i = weeklyGrid.Rows.Fixed + weeklyGrid.Rows.Frozen; i < weeklyGrid.Rows.Count; i++)
                {
                    weeklyGrid.Rows[i].Visible = bEnabled;
                }

                for (int i = individualGrid.Rows.Fixed + individualGrid.Rows.Frozen; i < individualGrid.Rows.Count; i++)
                {
                    individualGrid.Rows[i].Visible = bEnabled;
                }

                // Add button
                if (true == bEnabled)
                {
                    // When the tab is enabled, the add button's state is left to
                    // SetChimeAddButtonState rather than simply set to true.
                    SetChimeAddButtonState();
                    m_Chime.lblIndStartHM.BackColor = SSConst.m_ColorEditable;
                    m_Chime.lblIndStartHour.BackColor = SSConst.m_ColorEditable;
                    m_Chime.lblIndStartMinute.BackColor = SSConst.m_ColorEditable;
                    m_Chime.lblIndChimeSoundSelection.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // When the tab is disabled, the add button is forced off directly.
                    m_Chime.btnAdd.Enabled = bEnabled;
                    // The weekly grid is cleared of Content only, while the individual grid below
                    // also loses its UserData.
                    weeklyGrid.Clear(
                        C1.Win.C1FlexGrid.ClearFlags.Content,
                        weeklyGrid.Rows.Fixed + weeklyGrid.Rows.Frozen,
                        weeklyGrid.Cols.Fixed + weeklyGrid.Cols.Frozen,
                        weeklyGrid.Rows.Count - 1,
                        weeklyGrid.Cols.Count - 1);
                    individualGrid.Clear(
                        C1.Win.C1FlexGrid.ClearFlags.Content | C1.Win.C1FlexGrid.ClearFlags.UserData,
                        individualGrid.Rows.Fixed + individualGrid.Rows.Frozen,
                        individualGrid.Cols.Fixed + individualGrid.Cols.Frozen,
                        individualGrid.Rows.Count - 1,
                        individualGrid.Cols.Count - 1);
                    // Selecting the first data cell and then setting Row and Col to -1 leaves both
                    // grids with no current cell.
                    weeklyGrid.Select(
                        weeklyGrid.Rows.Fixed + weeklyGrid.Rows.Frozen,
                        weeklyGrid.Cols.Fixed + weeklyGrid.Cols.Frozen,
                        true);
                    individualGrid.Select(
                        individualGrid.Rows.Fixed + individualGrid.Rows.Frozen,
                        individualGrid.Cols.Fixed + individualGrid.Cols.Frozen,
                        true);
                    weeklyGrid.Row = -1;
                    weeklyGrid.Col = -1;
                    individualGrid.Row = -1;
                    individualGrid.Col = -1;
                    // Only the chime-sound combo has its selection reset; the start hour and
                    // minute combos are just disabled and keep their values.
                    m_Chime.cmbIndChimeSound.SelectedIndex = -1;
                    m_Chime.lblIndStartHM.BackColor = SSConst.m_ColorUnEditable;
                    m_Chime.lblIndStartHour.BackColor = SSConst.m_ColorUnEditable;
                    m_Chime.lblIndStartMinute.BackColor = SSConst.m_ColorUnEditable;
                    m_Chime.lblIndChimeSoundSelection.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enables every IEEE 802.1X control except for the IX-SOFT device type. Disabling goes
        /// through EnableControl's default clearing and InputControlIeee802File, so the panels,
        /// credentials and certificate paths are emptied.
        /// </summary>
        private void InputControlIEEE802()
        {
            try
            {
                // The flag starts true, so every device type other than IX-SOFT can edit these
                // settings.
                bool bEnabled = true;
                // IX-SOFTのみ入力不可
                if ("IX-SOFT" == ConfigFiles.MainDataList.DeviceTypes[m_DeviceType].KeyName)
                {
                    bEnabled = false;
                }

                // IEEE802.1X認証 有効／無効
                EnableControl(m_IEEE8021X.plIeee, bEnabled);
                // EAP認証方式
                EnableControl(m_IEEE8021X.plEapSystem, bEnabled);
                // The required marks follow the same flag, so they disappear together with the
                // fields they mark.
                m_IEEE8021X.lblEapSystemMark.Visible = bEnabled;

                // EAPユーザー名
                EnableControl(m_IEEE8021X.txtEapUserName, bEnabled);
                m_IEEE8021X.lblEapUserNameMark.Visible = bEnabled;
                // EAPパスワード
                EnableControl(m_IEEE8021X.txtEapPassword, bEnabled);
                m_IEEE8021X.lblEapPasswordMark.Visible = bEnabled;
                // CA証明書
                InputControlIeee802File(
                    m_IEEE8021X.txtCaAuthentication,
                    m_IEEE8021X.btnCaAuthenticationRefer,
                    m_IEEE8021X.btnCaAuthenticationDelete,
                    bEnabled);
                // Client証明書
                InputControlIeee802File(
                    m_IEEE8021X.txtClientAuthentication,
                    m_IEEE8021X.btnClientAuthenticationRefer,
                    m_IEEE8021X.btnClientAuthenticationDelete,
                    bEnabled);
                // Client認証鍵
                InputControlIeee802File(
                    m_IEEE8021X.txtClientPrivateKey,
                    m_IEEE8021X.btnClientPrivateKeyRefer,
                    m_IEEE8021X.btnClientPrivateKeyDelete,
                    bEnabled);

                // 設定情報取り込みボタン
                EnableControl(m_IEEE8021X.btnUpload, bEnabled);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies one flag to a certificate path box and its browse and delete buttons, and
        /// empties the path when disabling so that no file stays selected.
        /// </summary>
        private void InputControlIeee802File(TextBox txtPath, Button btnRefer, Button btnDelete, bool bEnabled)
        {
            try
            {
                txtPath.Enabled = bEnabled;
                btnRefer.Enabled = bEnabled;
                btnDelete.Enabled = bEnabled;
                if (false == bEnabled)
                {
                    txtPath.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only IX-MV7 and IX-MV7T support screen modes. For them the mode selector is enabled, and
        /// each sub-section is then enabled or disabled according to which mode radio button is
        /// checked. Every other device has all screen-mode controls disabled and cleared and the
        /// font-size marks hidden.
        /// </summary>
        private void InputControlScreenMode()
        {
            try
            {
                if ("IX-MV7" == this.m_DeviceTypeName || "IX-MV7T" == this.m_DeviceTypeName)
                {
                    EnableControl(m_ScreenMode.plScreenModeSelection, true);
                    // bInitialize is false, so a sub-section greyed out because its mode is not
                    // selected keeps its stored values. For example, with reception mode checked,
                    // the normal-mode panel is disabled but its choice is preserved.
                    InputControlScreenModeNormal(m_ScreenMode.rbScreenNormalMode.Checked, false);
                    InputControlScreenModeReception(m_ScreenMode.rbScreenReceptionMode.Checked, false);
                }
                else
                {
                    // This call uses EnableControl's default bInitialize of true, so unsupported
                    // devices lose any screen-mode values already set.
                    foreach (Control control in m_ScreenMode.Controls)
                    {
                        EnableControl(control, false);
                    }
                    m_ScreenMode.lblNameFontSizeMark.Visible = false;
                    m_ScreenMode.lblGreetingFontSizeMark.Visible = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The normal mode owns just the top-screen selection panel, so only that panel follows the
        /// flag.
        /// </summary>
        private void InputControlScreenModeNormal(bool bEnable, bool bInitialize)
        {
            try
            {
                EnableControl(m_ScreenMode.plTopScreenSelection, bEnable, bInitialize);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reception mode owns every top-level screen-mode control except the mode selector and the
        /// normal-mode panel. Excluding those two keeps this call from greying out the selector
        /// itself or overriding the normal-mode state.
        /// </summary>
        private void InputControlScreenModeReception(bool bEnable, bool bInitialize)
        {
            try
            {
                foreach (Control control in m_ScreenMode.Controls)
                {
                    if (false == control.Equals(m_ScreenMode.plScreenModeSelection) &&
                        false == control.Equals(m_ScreenMode.plTopScreenSelection))
                    {
                        EnableControl(control, bEnable, bInitialize);
                    }
                }
                // The font-size marks are Labels, which EnableControl skips, so their visibility
                // is set here to match the reception fields.
                m_ScreenMode.lblNameFontSizeMark.Visible = bEnable;
                m_ScreenMode.lblGreetingFontSizeMark.Visible = bEnable;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
