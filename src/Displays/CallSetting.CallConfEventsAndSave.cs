/*
 * Handles the call-setting screen's events and copies its values into the shared terminal data
 * list. The date-change handler first saves the entries of the date being left, then loads the new
 * date's entries. These entries are kept in m_IndividualScheduleData and keyed by m_CalendarDate,
 * which the add button and the weekly combo handler also use. The grid-combo handlers and the add
 * button set SSCommon.g_EditFlag to mark unsaved edits. The enable helpers turn panels on or off
 * and can clear them when no mode key or input number exists. IsSaveTerminalData writes every
 * section into MainDataList.TerminalList in a fixed order.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// CallSettingクラス
    /// </summary>
    public partial class CallSetting : ChildDisplay
    {
        #region EventHandler


        /// <summary>
        /// 個別スケジュールカレンダーの日付が選択された
        /// </summary>
        private void CallConf_cldIndividualSchedule_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the year, month and day are compared, so picking the date already shown returns
            // at once. Nothing is saved or cleared in that case, and the finally block still logs
            // END.
            try
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
                //同じ日付が選択された場合は処理しない
                if(e.Start.Year == m_CalendarDate.Year)
                {
                    if (e.Start.Month == m_CalendarDate.Month)
                    {
                        if (e.Start.Day == m_CalendarDate.Day)
                        {
                            return;
                        }
                    }
                }

                //カレンダーで選択された日付を取得
                DateTime CalendarDay = new DateTime(e.Start.Year, e.Start.Month, e.Start.Day);
                // If the picked day is later than the calendar's MaxDate, the calendar is moved to
                // MaxDate and the handler returns. In that case nothing is saved and
                // m_CalendarDate keeps the date being left.
                DateTime GetMaxDate = m_CallConf.cldIndividualSchedule.MaxDate;
                //選択された日付が選択可能な最大日付を超えている場合は最大日付を選択する
                if (GetMaxDate < CalendarDay)
                {
                    m_CallConf.cldIndividualSchedule.SetDate(GetMaxDate);
                    return;
                }

                //現在の日付の入力内容を保存
                TerminalDataList terminalList = MainDataList.TerminalList;
                // This must run before m_CalendarDate is overwritten on the next line, so the
                // entries typed for the previous date are stored under that date. Swapping the two
                // lines would file them under the new date.
                SaveCallConfIndividualScheduleData(ref terminalList, m_CallConfInputNo, m_CalendarDate);
                m_CalendarDate = e.Start;
                SetIndivisualScheduleListTitle(m_CalendarDate);
                // The six entry combos are emptied so nothing typed for the old date carries over.
                // SetIndCmbSelectedIndex and SetAddButtonState then run against the cleared
                // selections.
                m_CallConf.cmbIndStartHour.SelectedItem = null;
                m_CallConf.cmbIndStartMinute.SelectedItem = null;
                m_CallConf.cmbIndEndHour.SelectedItem = null;
                m_CallConf.cmbIndEndMinute.SelectedItem = null;
                m_CallConf.cmbIndCallGroup.SelectedItem = null;
                m_CallConf.cmbIndPriority.SelectedItem = null;

                SetIndCmbSelectedIndex();
                SetAddButtonState();

                //データソースから選択日のスケジュール設定を抽出し、結果をm_IndividualScheduleDataに格納
                GetIndividualScheduleData(terminalList, m_CallConfInputNo, m_CalendarDate, ref m_IndividualScheduleData);

                // The list for the new date is drawn from the freshly loaded
                // m_IndividualScheduleData, so the displayed rows and the count set next match the
                // same list.
                DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, true);
                //件数を反映
                SetNumberRegisteredData(m_IndividualScheduleData.Count);
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user rather than rethrown, so a failed date change
                // leaves the screen in whatever state it reached.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 個別スケジュール入力コンボボックスの選択変更
        /// </summary>
        private void CallConf_cmbInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each of the entry combos routes here, so the add button's enabled state is
                // recomputed after every selection change.
                SetAddButtonState();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        private void CallConf_btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                //入力データ【開始時刻、終了時刻、グループ、優先度】をm_IndividualScheduleDataに加えてリストへ表示
                ScheduleData _Data = new ScheduleData()
                {
                    StartTimeH = SSCommon.TryParseString(m_CallConf.cmbIndStartHour.SelectedItem),
                    StartTimeM = SSCommon.TryParseString(m_CallConf.cmbIndStartMinute.SelectedItem),
                    EndTimeH = SSCommon.TryParseString(m_CallConf.cmbIndEndHour.SelectedItem),
                    EndTimeM = SSCommon.TryParseString(m_CallConf.cmbIndEndMinute.SelectedItem),
                    Group = SSCommon.TryParseString(m_CallConf.cmbIndCallGroup.SelectedItem),
                    Priority = SSCommon.TryParseString(m_CallConf.cmbIndPriority.SelectedItem)
                };
                // The entry is only appended to the in-memory list for m_CalendarDate. The date
                // handler writes this list through SaveCallConfIndividualScheduleData when the
                // user moves to another date.
                m_IndividualScheduleData.Add(_Data);
                //登録件数を反映する
                SetNumberRegisteredData(m_IndividualScheduleData.Count);
                DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, true);

                // Clearing all six combos after the add lets the next entry start empty.
                // SetAddButtonState is then re-evaluated on those empty selections.
                m_CallConf.cmbIndStartHour.SelectedItem = null;
                m_CallConf.cmbIndStartMinute.SelectedItem = null;
                m_CallConf.cmbIndEndHour.SelectedItem = null;
                m_CallConf.cmbIndEndMinute.SelectedItem = null;
                m_CallConf.cmbIndCallGroup.SelectedItem = null;
                m_CallConf.cmbIndPriority.SelectedItem = null;

                SetIndCmbSelectedIndex();
                SetAddButtonState();

                // Any add counts as an edit, with no g_ControlUpdateValue check, unlike the grid
                // combo handlers below.
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// 呼出音(ボタン呼出)ComboBoxのSelectChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallAri_ButtonGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
                // The check is an exact type match, so a sender of any ComboBox subclass also
                // returns early.
                if (sender.GetType() != typeof(ComboBox))
                {
                    return;
                }
                ComboBox comboBox = (ComboBox)sender;
                int row = m_CallAri.ButtonSoundListGrid.Row;
                int col = m_CallAri.ButtonSoundListGrid.Col;
                // The old value comes from the cell's UserData, while the new value is written as
                // cell data. The baseline therefore stays fixed: changing A to B flags an edit,
                // and a later change back to A compares A with A and sets nothing more.
                string oldValue = SSCommon.TryParseString(m_CallAri.ButtonSoundListGrid.GetUserData(row, col));
                string newValue = SSCommon.TryParseString(comboBox.SelectedItem);
                // When g_ControlUpdateValue is false, the cell is still updated but the edit flag
                // is left alone.
                if (SSCommon.g_ControlUpdateValue)
                {
                    if (oldValue != newValue)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                }
                m_CallAri.ButtonSoundListGrid.SetData(row, col, newValue);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }

        }
        /// <summary>
        /// 呼出音(相手機器)ComboBoxのSelectChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallAri_ContactGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
                // Same flow as the button-call sound grid, applied to ContactSoundListGrid: exact
                // ComboBox type check, UserData as the baseline, and an edit flag gated by
                // g_ControlUpdateValue.
                if (sender.GetType() != typeof(ComboBox))
                {
                    return;
                }
                ComboBox comboBox = (ComboBox)sender;
                int row = m_CallAri.ContactSoundListGrid.Row;
                int col = m_CallAri.ContactSoundListGrid.Col;
                string oldValue = SSCommon.TryParseString(m_CallAri.ContactSoundListGrid.GetUserData(row, col));
                string newValue = SSCommon.TryParseString(comboBox.SelectedItem);
                if (SSCommon.g_ControlUpdateValue)
                {
                    if (oldValue != newValue)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                }
                m_CallAri.ContactSoundListGrid.SetData(row, col, newValue);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        /// <summary>
        /// Thin wrapper that applies enable and clear to every control in the call-target panel.
        /// Exceptions pass to the caller unchanged.
        /// </summary>
        private void EnableCallConfCallTargetControl(bool bEnabled, bool bClearData)
        {
            try
            {
                EnableControlInPanel(m_CallConf.plCallConfTarget, bEnabled, bClearData);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same wrapper for the normal-mode panel.
        /// </summary>
        private void EnableCallConfNormalModeControl(bool bEnabled, bool bClearData)
        {
            try
            {
                EnableControlInPanel(m_CallConf.plNormalModeSetting, bEnabled, bClearData);
            }
            catch
            {
                throw;
            }
        }

        private void EnableCallConfTimerModeControl(bool bEnabled)
        {
            try
            {
                bool bClearData = false;
                // Data is cleared when the timer-mode radio has no key name or the input-number
                // combo has no items. Otherwise the panel's contents are kept even while it is
                // disabled.
                if (string.IsNullOrEmpty(m_CallConf.rbTimerMode.KeyName))
                {
                    bClearData = true;
                }
                else if (0 >= m_CallConf.cmbInputNumber.Items.Count)
                {
                    bClearData = true;
                }

                EnableControlInPanel(m_CallConf.plTimerChangeSetting, bEnabled, bClearData);
                // The timer text box is set here apart from the panel call, and its text is
                // emptied only when it is being disabled and bClearData holds.
                m_CallConf.txtTimerTime.Enabled = bEnabled;
                if (!bEnabled)
                {
                    if (bClearData)
                    {
                        m_CallConf.txtTimerTime.Text = string.Empty;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void EnableCallConfScheduleModeControl(bool bEnabled)
        {
            int iRow = 0;
            bool bClearData = false;
            bool bShowList = true;
            CellRange _Range;
            BaseGrid WeeklyGrid = m_CallConf.gdWeeklySchedule;
            BaseGrid IndividualGrid = m_CallConf.gdIndividualSchedule;

            try
            {
                // Both grids suspend redraw here. The finally block resumes it, so an exception
                // part-way through cannot leave either grid frozen.
                WeeklyGrid.BeginUpdate();
                IndividualGrid.BeginUpdate();
                // A missing schedule-mode key or an empty input-number list both clear the data
                // and hide the lists. Otherwise the lists are shown even when the controls are
                // disabled.
                if (string.IsNullOrEmpty(m_CallConf.rbScheduleMode.KeyName))
                {
                    bClearData = true;
                    bShowList = false;
                }
                else if (0 >= m_CallConf.cmbInputNumber.Items.Count)
                {
                    bClearData = true;
                    bShowList = false;
                }

                WeeklyGrid.Enabled = bEnabled;
                EnableControlInPanel(m_CallConf.plIndividualSchedule, bEnabled, bClearData);
                m_CallConf.cldIndividualSchedule.Enabled = bEnabled;
                m_CallConf.lblNumberOfEntries.Visible = bShowList;
                m_CallConf.lblIndividualListTitle.Visible = bShowList;
                IndividualGrid.Enabled = bEnabled;

                // 背景色設定
                if (bEnabled)
                {
                    // 編集可
                    SetAddButtonState();
                    m_CallConf.lblIndStartHM.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndStartHour.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndStartMinute.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndEndHM.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndEndHour.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndEndMinute.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndCallGroupSub.BackColor = SSConst.m_ColorEditable;
                    m_CallConf.lblIndPrioritySub.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // 編集不可
                    m_CallConf.btnAdd.Enabled = bEnabled;
                    m_CallConf.lblIndStartHM.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndStartHour.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndStartMinute.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndEndHM.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndEndHour.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndEndMinute.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndCallGroupSub.BackColor = SSConst.m_ColorUnEditable;
                    m_CallConf.lblIndPrioritySub.BackColor = SSConst.m_ColorUnEditable;
                }
                // Despite its name, this variable holds the editable color when enabled and the
                // title-grid color when disabled.
                Color UnEditable = bEnabled ? SSConst.m_ColorEditable : SSConst.m_TitleGridColor;

                // Recoloring starts at row 2 and column 1, so the first two rows and the first
                // column of the weekly grid keep their own style.
                for (iRow = 2; iRow < WeeklyGrid.Rows.Count; iRow++)
                {
                    for (int iCol = 1; iCol < WeeklyGrid.Cols.Count; iCol++)
                    {
                        _Range = WeeklyGrid.GetCellRange(iRow, iCol);
                        _Range.StyleNew.BackColor = UnEditable;
                    }
                }
                // Only column 8 of the individual grid is recolored. Rows whose column 1 reads the
                // language's individual text get the enable-dependent color, and all others get
                // the title color.
                for (iRow = 1; iRow < IndividualGrid.Rows.Count; iRow++)
                {
                    string FirstColText = SSCommon.TryParseString(IndividualGrid.GetData(iRow, 1));
                    _Range = IndividualGrid.GetCellRange(iRow, 8);
                    Color ChangeColor = SSConstLanguage.LanguageData.DtlCommonTxtIndividual == FirstColText ? UnEditable : SSConst.m_TitleGridColor;
                    // The style is rewritten only when the displayed color differs, so cells
                    // already in the right color are left as they are.
                    if(_Range.StyleDisplay.BackColor != ChangeColor)
                    {
                        _Range.StyleNew.BackColor = ChangeColor;
                    }
                }
                // 表示・非表示設定
                for (iRow = 2; iRow < WeeklyGrid.Rows.Count; iRow++)
                {
                    WeeklyGrid.Rows[iRow].Visible = bShowList;
                }
                for (iRow = 1; iRow < IndividualGrid.Rows.Count; iRow++)
                {
                    IndividualGrid.Rows[iRow].Visible = bShowList;
                }

                if (!bShowList)
                {
                    // The weekly grid is cleared from row 2 including column 0. The individual
                    // grid loses both content and UserData from row 1 and column 1, which also
                    // drops the UserData baselines.
                    WeeklyGrid.Clear(ClearFlags.Content,
                        2, 0, WeeklyGrid.Rows.Count - 1, WeeklyGrid.Cols.Count - 1);
                    IndividualGrid.Clear(ClearFlags.Content | ClearFlags.UserData,
                        1, 1, IndividualGrid.Rows.Count - 1, IndividualGrid.Cols.Count - 1);
                    // The first data cells are selected and then Row and Col are set to -1, so
                    // neither grid is left with a current cell after clearing.
                    WeeklyGrid.Select(2, 1, true);
                    IndividualGrid.Select(1, 1, true);
                    WeeklyGrid.Row = -1;
                    WeeklyGrid.Col = -1;
                    IndividualGrid.Row = -1;
                    IndividualGrid.Col = -1;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                WeeklyGrid.EndUpdate();
                IndividualGrid.EndUpdate();
            }
        }

        #region "EventHander"
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only BaseGrid senders are handled, because the paste and copy helpers are
                // members of that type.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }
                //切り取り禁止
                if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                {
                    e.Handled = true;
                    return;
                }
                //貼り付け
                if ((Keys.Control | Keys.V) == e.KeyData || (Keys.Shift | Keys.Insert) == e.KeyData)
                {
                    e.Handled = true;
                    // Both Ctrl+V and Shift+Insert go to the grid's own paste, and marking the key
                    // as handled stops the default paste.
                    grid.TerminalData_CellRangePaste();
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    //コピー
                    e.Handled = true;
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 週間スケジュールリストの曜日別コンボボックスアイテム選択変更
        /// </summary>
        private void CallConf_cmbWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Unlike the sound-grid handlers, this one compares against the cell's current
                // data, not a UserData baseline, and does nothing when the value is unchanged.
                ComboBox comboBox_ = sender as ComboBox;
                if (comboBox_ == null)
                {
                    return;
                }
                string selectValue = SSCommon.TryParseString(comboBox_.SelectedItem);
                BaseGrid WeeklyGrid = m_CallConf.gdWeeklySchedule;
                // セルの値が変わっていない場合は処理終了
                int iRow = WeeklyGrid.Row;
                int iCol = WeeklyGrid.Col;
                if (SSCommon.TryParseString(WeeklyGrid.GetData(iRow, iCol)) != selectValue)
                {
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                    WeeklyGrid.SetData(iRow, iCol, selectValue);
                    // The column maps to a day number that is compared with DayOfWeek, which
                    // counts Sunday as 0 through Saturday as 6. Editing the column for the day
                    // shown in the calendar redraws its individual list. Any other column updates
                    // the calendar for that weekday instead.
                    int _DayOfWeek = GetDayOfWeekByCol(iCol);
                    if (_DayOfWeek == (int)m_CalendarDate.DayOfWeek)
                    {
                        DisplayCallConfIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, false);
                    }
                    else
                    {
                        UpdateWeekCalendar(_DayOfWeek, m_IndividualScheduleData);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion "EventHander"


        /// <summary>
        /// 画面の内容をローカルDBに保存
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        public bool IsSaveTerminalData(SQLiteConnection SqlConn)
        {
            bool bIsSave = false;
            try
            {
                // All sections write into the same list from MainDataList.TerminalList, in this
                // order. The door-group and call-conf data are saved for the currently chosen
                // group and input number.
                TerminalDataList TDataLists = MainDataList.TerminalList;
                SaveCallBasicData(ref TDataLists);
                SaveDoorGroupData(ref TDataLists, m_GroupNo);
                SaveCallConfData(ref TDataLists, m_CallConfInputNo);
                SaveCallAriData(ref TDataLists);
                SaveTofSensor(ref TDataLists);

                // 解錠操作グループリスト更新
                if ("IX-RS" == m_DeviceTypeName || "IX-RST" == m_DeviceTypeName)
                {
                    SSCommon.UpdateUnlockOprationGroupData(SqlConn, ref TDataLists, m_DeviceTypeName);
                }

                bIsSave = true;
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown, so a caller gets either true or an
                // exception.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bIsSave;
        }

        /// <summary>
        /// 画面の内容をメモリ上に保存(基本設定)
        /// </summary>
        private void SaveCallBasicData(ref TerminalDataList datas)
        {
            try
            {
                // SelectedValue, not the displayed item, is what gets stored under the key.
                string strValue = SSCommon.TryParseString(m_CallBasic.cmbCallButtonChange.SelectedValue);
                SSCommon.TDataListWrite(ref datas, "CA_CALLBTN_FUNC", strValue);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 画面の内容をメモリ上に保存(TOFセンサー)
        /// </summary>
        private void SaveTofSensor(ref TerminalDataList datas)
        {
            try
            {
                // The use radio writes "1" and the not-use radio writes "2". If neither is
                // checked, the key is not written and keeps its earlier value.
                if (m_TofSensor.rbTofSensorFuncUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "CA_TOF_SENSOR_FUNC", "1");
                }
                else if (m_TofSensor.rbTofSensorFuncNotUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "CA_TOF_SENSOR_FUNC", "2");
                }

                // The interval and sensitivity combos store their SelectedValue under their own
                // keys.
                string strValue = SSCommon.TryParseString(m_TofSensor.cmbTofCallDetectInterval.SelectedValue);
                SSCommon.TDataListWrite(ref datas, "CA_TOF_CALL_DETECT_INTERVAL", strValue);

                strValue = SSCommon.TryParseString(m_TofSensor.cmbTofCallSensitive.SelectedValue);
                SSCommon.TDataListWrite(ref datas, "CA_TOF_CALL_SENSITIVE", strValue);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }


        /// <summary>
        /// 画面の内容をメモリ上に保存(ドアグループ設定)
        /// </summary>
        /// <param name="datas">保存する機器情報</param>
        /// <param name="strGroupNo">グループNo.</param>
        private void SaveDoorGroupData(ref TerminalDataList datas, string strGroupNo)
        {
            BaseGrid grid = m_DoorGroup.DoorGroupListGrid;
            string strInputNo = string.Empty;
            List<string> strCommData = null;
            try
            {
                Dictionary<string, List<string>> DpContactGroup = null;

                strCommData = new List<string>();
                // The dictionary returned for the group number is cleared and refilled from the
                // grid. Nothing else is written back, so the saved data changes only through this
                // returned dictionary.
                DpContactGroup = SSCommon.GetDpContactGroup(datas, strGroupNo, m_DeviceTypeName);

                DpContactGroup.Clear();

                for (int row = 1; row < grid.Rows.Count; row++)
                {
                    // Column 1 holds the input number. Rows where it is empty are skipped, so
                    // blank grid rows add no entry.
                    strInputNo = SSCommon.TryParseString(grid.GetData(row, 1));
                    if (!string.IsNullOrEmpty(strInputNo))
                    {
                        string _strcommMethodDisplay1 = SSCommon.TryParseString(grid.GetData(row, 6));
                        // The displayed communication method in column 6 is copied into its
                        // UserData, making the saved text the new baseline for that cell.
                        grid.SetUserData(row, 6, _strcommMethodDisplay1);
                        strCommData = new List<string>();
                        // "SIP" is stored as the "U" method plus "1". Any other text is converted
                        // by its own display key plus an empty string. For example, a row with
                        // input "3" and "SIP" gives "3" mapped to the converted "U" value and "1".
                        if (_strcommMethodDisplay1 == "SIP")
                        {
                            strCommData.Add(m_ConvertCommMethod["U"]);
                            strCommData.Add("1");
                        }
                        else
                        {
                            strCommData.Add(m_ConvertCommMethod[_strcommMethodDisplay1]);
                            strCommData.Add(string.Empty);
                        }
                        // Each row gets a new two-item list, so entries share no list. A repeated
                        // input number makes Dictionary.Add throw, which is reported and rethrown.
                        DpContactGroup.Add(strInputNo, strCommData);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// グループNo.を取得する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <returns></returns>
        private string GetGroupNo(BaseComboBox combo)
        {
            string strGroupNo = string.Empty;

            try
            {
                // With no selection the result stays empty. Otherwise the selected item's text is
                // returned as the group number.
                if (null != combo.SelectedItem)
                {
                    strGroupNo = SSCommon.TryParseString(combo.SelectedItem);
                }
            }
            catch
            {
                throw;
            }
            return strGroupNo;
        }
        /// <summary>
        /// 優先度のインデックスを取得
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <returns></returns>
        private string GetPriorityIndex(BaseComboBox combo)
        {
            string strIndex = string.Empty;
            try
            {
                if (null != combo.SelectedItem)
                {
                    string strValue = SSCommon.TryParseString(combo.SelectedItem);
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // The selected text is turned into its key in the three-level priority
                        // table. An empty result comes back when nothing is selected or the text
                        // is empty.
                        strIndex = SSCommon.GetDicsStringKey(ComboBoxItems.Priority3, strValue);
                    }
                }
            }
            catch
            {
                throw;
            }
            return strIndex;
        }
    }
}
