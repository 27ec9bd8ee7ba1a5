/*
 * Drives the contact input and contact output settings page of a terminal settings display. Edits
 * go into the shared MainDataList.TerminalList, and the page tracks which input or output number
 * is shown in m_InputTermSettingNo and m_OutputTermSettingNo. When the user picks another number,
 * the handlers validate the page, write the controls under the old number, switch the number, and
 * only then call the Clear method for the new one. The output page also keeps a weekly schedule
 * grid and a per-date list in m_IndividualScheduleData for m_CalendarDate, and refreshes them
 * together after each edit. User edits set SSCommon.g_EditFlag.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
	public partial class TerminalUtilSetting : ChildDisplay
	{
		/// <summary>
		/// Prepares the output page's combo boxes, the weekly grid editors and the radio button
		/// codes. Any error is shown and then rethrown so the caller sees the failure.
		/// </summary>
		private void InitializeOutput()
		{
			BaseGrid gdWeeklySchedule = this.m_Output.gdWeeklySchedule;
			try
			{
				// Only one hour combo and one minute combo exist, shared by every day's columns.
				// Their SelectedIndexChanged handler therefore reads the grid's current Row and
				// Col to know which cell it is editing.
				ComboBox cmbHour = new ComboBox();
				ComboBox cmbMinute = new ComboBox();
				cmbHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
				cmbMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
				this.m_Output.cmbOutputNumber.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbUnlockKeySound.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbOptionSoundStart.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbOptionSoundEnd.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbIndStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbIndStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbIndEndHour.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbIndEndMinute.DropDownStyle = ComboBoxStyle.DropDownList;
				cmbHour.DropDownStyle = ComboBoxStyle.DropDownList;
				cmbMinute.DropDownStyle = ComboBoxStyle.DropDownList;
				this.m_Output.cmbIndStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
				this.m_Output.cmbIndStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
				this.m_Output.cmbIndEndHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
				this.m_Output.cmbIndEndMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
				cmbHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
				cmbMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
				cmbHour.SelectedIndexChanged += this.Output_cmbWeekTime_SelectedIndexChanged;
				cmbMinute.SelectedIndexChanged += this.Output_cmbWeekTime_SelectedIndexChanged;
				// Runs for the seven days, 0 to 6. Each day has four columns starting at
				// GetFirstCellColByDay, and hour and minute editors alternate across them.
				for (int i = 0; i < 7; i++)
				{
					int firstCellColByDay = this.GetFirstCellColByDay(i);
					gdWeeklySchedule.Cols[firstCellColByDay].Editor = cmbHour;
					gdWeeklySchedule.Cols[firstCellColByDay + 1].Editor = cmbMinute;
					gdWeeklySchedule.Cols[firstCellColByDay + 2].Editor = cmbHour;
					gdWeeklySchedule.Cols[firstCellColByDay + 3].Editor = cmbMinute;
				}
				// These Value strings are the codes the radio buttons carry, separate from their
				// captions.
				this.m_Output.rbLocalRecovery.Value = "1";
				this.m_Output.rbCallRecovery.Value = "2";
				this.m_Output.rbOptionRelayOn.Value = "1";
				this.m_Output.rbOptionRelayOff.Value = "2";
				this.m_Output.rbOutputTimeZero.Value = "0";
				this.m_Output.rbOutputTimeUnitMsec.Value = "1";
				this.m_Output.rbOutputTimeUnitSec.Value = "2";
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike InitializeOutput, an error here is only shown, not rethrown, so a missing "CU"
		/// menu node leaves the title unset without stopping the display.
		/// </summary>
		private void InitializeFontAndLabelText()
		{
			try
			{
				this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18f, FontStyle.Bold);
				this.lblTitle.Text = MainDataList.TreeMenuNodes["CU"].NodeText;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Items[0] and Items[1] below depend on the order of the two Add calls: copy is added
		/// first, paste second.
		/// </summary>
		public void Output_gdWeeklySchedule_InitializeContextMenu()
		{
			try
			{
				BaseGrid grid = this.m_Output.gdWeeklySchedule;
				ContextMenuStrip ContextMenu = new ContextMenuStrip();
				ContextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
				ContextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
				ContextMenu.Items[0].Click += delegate
				{
					grid.CellRangeCopy();
				};
				ContextMenu.Items[1].Click += delegate
				{
					grid.TerminalData_CellRangePaste();
					CellRange selection = grid.Selection;
					// After a paste, every pasted column's day is refreshed. If that day is the
					// weekday of m_CalendarDate, the individual schedule list is redrawn without
					// releasing the grid. The week calendar is updated in every case.
					for (int col = selection.c1; col <= selection.c2; col++)
					{
						int dayOfWeek = this.GetDayOfWeekByCol(col);
						if (dayOfWeek == (int)this.m_CalendarDate.DayOfWeek)
						{
							this.DisplayOutputTerminalIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData, releaseGrid: false);
						}
						this.UpdateWeekCalendar(dayOfWeek, this.m_IndividualScheduleData);
					}
				};
				grid.ContextMenuStrip = ContextMenu;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Commits a change of contact input number. The displayed text is mapped back to its key,
		/// and picking the same number does nothing. If the page fails validation, a warning is
		/// shown and the selection reverts to the previous number.
		/// </summary>
		private void Input_cmbInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
		{
			string msg = string.Empty;
			try
			{
				TerminalDataList tData = MainDataList.TerminalList;
				string itemText = SSCommon.TryParseString(m_Input.cmbInputNumber.SelectedItem);
				string selectedString = SSCommon.GetDicsStringKey(ComboBoxItems.ContactInputNumber, itemText);
				if (selectedString == m_InputTermSettingNo)
				{
					return;
				}
				if (!CheckInputTermData(ref msg))
				{
					SSCommon.MessageWarning(msg);
					m_Input.cmbInputNumber.SelectedItem = ComboBoxItems.ContactInputNumber[m_InputTermSettingNo];
					return;
				}
				// The write must use the old number before m_InputTermSettingNo changes, or the
				// page's values would be stored under the newly picked number.
				WriteContactInputData(tData, m_InputTermSettingNo);
				m_InputTermSettingNo = selectedString;
				ClearContactInputData(tData, m_InputTermSettingNo);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void Input_rbApiLink_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				InputControlContactInApiLink();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void Input_DecisionTimeUnitRadio_Click(object sender, EventArgs e)
		{
			try
			{
				DisplayInputTermDecisionTime();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Keeps typed text separately for milliseconds (slot 0) and seconds (slot 1). With the
		/// zero-time radio checked, nothing is cached.
		/// </summary>
		private void Input_txtDecisionTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (m_Input.rbTimeUnitMsec.Checked)
				{
					m_InputTermDecisionTime[0] = m_Input.txtDecisionTime.Text;
				}
				else if (m_Input.rbTimeUnitSec.Checked)
				{
					m_InputTermDecisionTime[1] = m_Input.txtDecisionTime.Text;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Mirrors the input handler for the output number: validate, write under the old number,
		/// switch, then call the Clear method for the new number.
		/// </summary>
		private void Output_cmbOutputNumber_SelectionChangeCommitted(object sender, EventArgs e)
		{
			string msg = string.Empty;
			try
			{
				TerminalDataList tData = MainDataList.TerminalList;
				string itemText = SSCommon.TryParseString(m_Output.cmbOutputNumber.SelectedItem);
				string selectedString = SSCommon.GetDicsStringKey(ComboBoxItems.ContactOutputNumber, itemText);
				if (selectedString == m_OutputTermSettingNo)
				{
					return;
				}
				if (!CheckOutputTermData(ref msg))
				{
					SSCommon.MessageWarning(msg);
					m_Output.cmbOutputNumber.SelectedItem = ComboBoxItems.ContactOutputNumber[m_OutputTermSettingNo];
					return;
				}
				WriteContactOutputData(tData, m_OutputTermSettingNo);
				m_OutputTermSettingNo = selectedString;
				ClearContactOutputData(tData, m_OutputTermSettingNo);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Reacts only when m_DeviceTypeName is "IXW-MA"; for any other device type, toggling this
		/// radio does nothing here.
		/// </summary>
		private void Output_rbFunctionNoneCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if ("IXW-MA" == m_DeviceTypeName)
				{
					InputControlContactOutOptionRelay();
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void Output_rbTransferOutput_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				InputControlContactOutAlarm();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void Output_rbRevolvingLight_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				InputControlContactOutFlashLight();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void Output_rbContactOutputChange_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				InputControlContactOutSifEventNodeNo();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Opens a read connection and shows the terminal picker with the current text preselected.
		/// The text box changes, and the edit flag is set, only when the dialog returns OK with a
		/// different device.
		/// </summary>
		private void Output_btnSifEventTermSelect_Click(object sender, EventArgs e)
		{
			SQLiteConnection DataBase = null;
			try
			{
				if (!(sender is Button))
				{
					return;
				}
				Control targetTerminal;
				TerminalSelectMode allowMode;
				targetTerminal = m_Output.txtSifEventNodeNo;
				// The numeric mode is passed through as a TerminalSelectMode cast.
				allowMode = (TerminalSelectMode)8388543;
				DataBase = SQLCommon.ROpenDataBese();
				using (TerminalSelect terminalSelect = new TerminalSelect(DataBase, allowMode))
				{
					terminalSelect.SelectDevice = targetTerminal.Text;
					DialogResult dlgResult = terminalSelect.ShowDialog();
					if (DialogResult.OK == dlgResult && targetTerminal.Text != terminalSelect.SelectDevice)
					{
						targetTerminal.Text = terminalSelect.SelectDevice;
						SSCommon.g_EditFlag = true;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// Runs on every path, including the early return for a non-Button sender, when
				// DataBase is still null.
				SQLCommon.CloseDataBese(ref DataBase);
			}
		}

		private void Output_OutputTimeUnitRadio_Click(object sender, EventArgs e)
		{
			try
			{
				DisplayContactOutOutputTime();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Marks the page edited only while SSCommon.g_ControlUpdateValue is true. At other times
		/// checkbox changes leave g_EditFlag untouched.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (SSCommon.g_ControlUpdateValue)
				{
					SSCommon.g_EditFlag = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Only the link data "CU_OPTIONRELAY_KEY" is acted on; any other link is ignored.
				string linkData = e.Link.LinkData.ToString();
				if (linkData == "CU_OPTIONRELAY_KEY")
				{
					m_Output.txtOptionRelayKey.Focus();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Same per-unit caching as the input decision time: slot 0 holds milliseconds text, slot 1
		/// holds seconds text.
		/// </summary>
		private void Output_txtOutputTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (m_Output.rbOutputTimeUnitMsec.Checked)
				{
					m_OutputTermOutputTime[0] = m_Output.txtOutputTime.Text;
				}
				else if (m_Output.rbOutputTimeUnitSec.Checked)
				{
					m_OutputTermOutputTime[1] = m_Output.txtOutputTime.Text;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Handles delete or cut, paste and copy keys on the weekly grid. Paste and copy are fully
		/// handled here, so the grid's own processing is suppressed.
		/// </summary>
		private void Output_gdWeeklySchedule_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (!(sender is BaseGrid baseGrid))
				{
					return;
				}
				// Delete or cut is cancelled entirely if any selected cell has the title color. It
				// is also cancelled when every selected cell is already empty. Otherwise the grid
				// is left to process the key, and m_bUpdateDataOnGrid asks KeyUp to refresh.
				if (Keys.Delete == e.KeyData || (Keys.X | Keys.Control) == e.KeyData)
				{
					int row = baseGrid.Row;
					int col = baseGrid.Col;
					if (0 > row || 0 > col)
					{
						e.Handled = true;
						return;
					}
					CellRange cellRange;
					CellRange selection = baseGrid.Selection;
					bool blank = true;
					for (int r = selection.r1; r <= selection.r2; r++)
					{
						for (int c = selection.c1; c <= selection.c2; c++)
						{
							cellRange = baseGrid.GetCellRange(r, c);
							if (cellRange.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
							{
								e.Handled = true;
								return;
							}
							if (!string.IsNullOrEmpty(SSCommon.TryParseString(baseGrid.GetData(r, c))))
							{
								// The week calendar is refreshed for each non-empty cell's day
								// during this scan, before KeyUp runs.
								int dayOfWeekByCol = GetDayOfWeekByCol(c);
								UpdateWeekCalendar(dayOfWeekByCol, m_IndividualScheduleData);
								blank = false;
							}
						}
					}
					if (blank)
					{
						e.Handled = true;
						return;
					}
					if (SSCommon.g_ControlUpdateValue)
					{
						SSCommon.g_EditFlag = true;
						m_bUpdateDataOnGrid = true;
					}
				}
				else if ((Keys.V | Keys.Control) == e.KeyData || (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift) == e.KeyData)
				{
					e.Handled = true;
					baseGrid.TerminalData_CellRangePaste();
					CellRange selection = baseGrid.Selection;
					for (int col = selection.c1; col <= selection.c2; col++)
					{
						int dayOfWeekByCol = GetDayOfWeekByCol(col);
						if (dayOfWeekByCol == (int)m_CalendarDate.DayOfWeek)
						{
							DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: false);
						}
						UpdateWeekCalendar(dayOfWeekByCol, m_IndividualScheduleData);
					}
				}
				else if (e.KeyData == (Keys.C | Keys.Control))
				{
					e.Handled = true;
					baseGrid.CellRangeCopy();
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Finishes a delete or cut started in KeyDown, and acts only when KeyDown set
		/// m_bUpdateDataOnGrid. The flag is cleared first so later key releases do nothing.
		/// </summary>
		private void Output_gdWeeklySchedule_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (!(sender is BaseGrid baseGrid) || !m_bUpdateDataOnGrid)
				{
					return;
				}
				m_bUpdateDataOnGrid = false;
				if (0 <= baseGrid.Row && 0 <= baseGrid.Col)
				{
					CellRange selection = baseGrid.Selection;
					// Unlike paste, each column is refreshed one way only: the individual list is
					// redrawn for the calendar's weekday, and the week calendar is updated for any
					// other day.
					for (int col = selection.c1; col <= selection.c2; col++)
					{
						int dayOfWeekByCol = GetDayOfWeekByCol(col);
						if (dayOfWeekByCol == (int)m_CalendarDate.DayOfWeek)
						{
							DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: false);
						}
						else
						{
							UpdateWeekCalendar(dayOfWeekByCol, m_IndividualScheduleData);
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Writes the shared combo's choice into the grid cell under the cursor. Nothing happens if
		/// the cell already holds that text. For example, a cell holding "08" with "09" chosen gets
		/// "09", and then either the list for that day or the week calendar is refreshed.
		/// </summary>
		private void Output_cmbWeekTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is ComboBox comboBox))
				{
					return;
				}
				string selectedTime = SSCommon.TryParseString(comboBox.SelectedItem);
				BaseGrid gdWeeklySchedule = m_Output.gdWeeklySchedule;
				int row = gdWeeklySchedule.Row;
				int col = gdWeeklySchedule.Col;
				if (SSCommon.TryParseString(gdWeeklySchedule.GetData(row, col)) != selectedTime)
				{
					if (SSCommon.g_ControlUpdateValue)
					{
						SSCommon.g_EditFlag = true;
					}
					gdWeeklySchedule.SetData(row, col, selectedTime);
					int dayOfWeekByCol = GetDayOfWeekByCol(col);
					if (dayOfWeekByCol == (int)m_CalendarDate.DayOfWeek)
					{
						DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: false);
					}
					else
					{
						UpdateWeekCalendar(dayOfWeekByCol, m_IndividualScheduleData);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Cancels mouse-down on row-resize zones and column headers, so schedule rows cannot be
		/// resized and header clicks go no further.
		/// </summary>
		private void Output_gdIndividualSchedule_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
		{
			try
			{
				if (!(sender is BaseGrid baseGrid))
				{
					return;
				}
				HitTestInfo hitTestInfo = baseGrid.HitTest(e.X, e.Y);
				HitTestTypeEnum type = hitTestInfo.Type;
				if (HitTestTypeEnum.RowResize == type || HitTestTypeEnum.ColumnHeader == type)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// A click on an editable cell in column 6 deletes that row's entry. Clicks on other
		/// columns, on negative positions or on non-editable colored cells are ignored.
		/// </summary>
		private void Output_gdIndividualSchedule_Click(object sender, EventArgs e)
		{
			try
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
				if (!(sender is BaseGrid baseGrid))
				{
					return;
				}
				int mouseRow = baseGrid.MouseRow;
				int mouseCol = baseGrid.MouseCol;
				if (0 > mouseRow || 0 > mouseCol || 6 != mouseCol || !baseGrid.GetCellRange(mouseRow, mouseCol).StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
				{
					return;
				}
				// The row's user data in column 1 holds its index into m_IndividualScheduleData;
				// with 3 entries, index 2 removes the last one. An out-of-range index removes
				// nothing, but the count and grid are still refreshed and the edit flag is set.
				int listIndex = SSCommon.TryParseInt32(baseGrid.GetUserData(mouseRow, 1));
				if (0 <= listIndex && m_IndividualScheduleData.Count > listIndex)
				{
					m_IndividualScheduleData.RemoveAt(listIndex);
				}
				SetNumberRegisteredData(m_IndividualScheduleData.Count);
				DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: true);
				SetAddButtonState();
				SSCommon.g_EditFlag = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		/// <summary>
		/// Changes the date whose individual schedule is being edited. Picking the same day does
		/// nothing. A date past MaxDate snaps the calendar back to MaxDate and stops.
		/// </summary>
		private void Output_cldIndividualSchedule_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
				if (e.Start.Year == m_CalendarDate.Year && e.Start.Month == m_CalendarDate.Month && e.Start.Day == m_CalendarDate.Day)
				{
					return;
				}
				// Drops the time part so the comparison with MaxDate uses the date alone.
				DateTime dateTime = new DateTime(e.Start.Year, e.Start.Month, e.Start.Day);
				DateTime maxDate = m_Output.cldIndividualSchedule.MaxDate;
				if (maxDate < dateTime)
				{
					m_Output.cldIndividualSchedule.SetDate(maxDate);
					return;
				}
				TerminalDataList tData = MainDataList.TerminalList;
				int no = SSCommon.TryParseInt32(m_OutputTermSettingNo);
				// Saves the list under the old m_CalendarDate before it is replaced; the order
				// matters, because reversing it would file the old day's entries under the new
				// date.
				WriteOutputTerminalIndividualScheduleData(ref tData, no, m_CalendarDate);
				m_CalendarDate = e.Start;
				SetIndivisualScheduleListTitle(m_CalendarDate);
				m_Output.cmbIndStartHour.SelectedItem = null;
				m_Output.cmbIndStartMinute.SelectedItem = null;
				m_Output.cmbIndEndHour.SelectedItem = null;
				m_Output.cmbIndEndMinute.SelectedItem = null;
				SetIndCmbSelectedIndex();
				SetAddButtonState();
				// Reloads m_IndividualScheduleData for the new date after the combos are reset,
				// then redraws the list and its count.
				GetIndividualScheduleData(tData, no, m_CalendarDate, ref m_IndividualScheduleData);
				DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: true);
				SetNumberRegisteredData(m_IndividualScheduleData.Count);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		private void Output_cmbInd_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetAddButtonState();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Appends one entry built from the four combos' current selections, then redraws the list
		/// and clears the combos for the next entry.
		/// </summary>
		private void Output_btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
				ScheduleData item = new ScheduleData
				{
					StartTimeH = SSCommon.TryParseString(m_Output.cmbIndStartHour.SelectedItem),
					StartTimeM = SSCommon.TryParseString(m_Output.cmbIndStartMinute.SelectedItem),
					EndTimeH = SSCommon.TryParseString(m_Output.cmbIndEndHour.SelectedItem),
					EndTimeM = SSCommon.TryParseString(m_Output.cmbIndEndMinute.SelectedItem)
				};
				m_IndividualScheduleData.Add(item);
				SetNumberRegisteredData(m_IndividualScheduleData.Count);
				DisplayOutputTerminalIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, releaseGrid: true);
				m_Output.cmbIndStartHour.SelectedItem = null;
				m_Output.cmbIndStartMinute.SelectedItem = null;
				m_Output.cmbIndEndHour.SelectedItem = null;
				m_Output.cmbIndEndMinute.SelectedItem = null;
				SetIndCmbSelectedIndex();
				SetAddButtonState();
				SSCommon.g_EditFlag = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SSCommon.WriteLog("Response::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		/// <summary>
		/// Flushes both visible pages and the option relay key into MainDataList.TerminalList. Any
		/// error is shown and rethrown, so a call that returns at all returns true. The Write
		/// methods' return values are not checked.
		/// </summary>
		public bool IsSaveTerminalData()
		{
			bool result = false;
			try
			{
				TerminalDataList datas = MainDataList.TerminalList;
				WriteContactInputData(datas, m_InputTermSettingNo);
				WriteContactOutputData(datas, m_OutputTermSettingNo);
				SSCommon.TDataListWrite(ref datas, m_Output.txtOptionRelayKey.KeyName, m_Output.txtOptionRelayKey.Text);
				result = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// Writes the input page controls under the key set for a contact number. For release type
		/// "IX" the key set is always index 0. For "NewIX" it is the number itself, so "3" uses
		/// index 3. Any other release type writes nothing and returns false.
		/// </summary>
		private bool WriteContactInputData(TerminalDataList datas, string strContactInNumber)
		{
			bool result = false;
			try
			{
				int contactInNumber = SSCommon.TryParseInt32(strContactInNumber);
				int keySetIndex = 1;
				switch (m_ReleaseType)
				{
				case "IX":
					keySetIndex = 0;
					break;
				case "NewIX":
					keySetIndex = contactInNumber;
					break;
				default:
					return result;
				}
				SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_TerminalName, m_Input.txtTerminalName.Text);
				WriteInputTerminalUsage(ref datas, m_InputTermKeyNameList[keySetIndex].m_Usage);
				// Make writes "1" and Break writes "2". If neither is checked, the decision method
				// key is not written.
				if (m_Input.rbMake.Checked)
				{
					SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_DecisionMethod, "1");
				}
				else if (m_Input.rbBreak.Checked)
				{
					SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_DecisionMethod, "2");
				}
				string decisionTime = string.Empty;
				string decisionTimeUnit = string.Empty;
				// Zero time writes "0" with the zero radio's code and wipes both cached texts and
				// the text box. Milliseconds or seconds use the typed text and clear only the
				// other unit's cache.
				if (m_Input.rbTimeUnitZero.Checked)
				{
					decisionTime = 0.ToString();
					decisionTimeUnit = m_Input.rbTimeUnitZero.Value;
					m_InputTermDecisionTime[0] = string.Empty;
					m_InputTermDecisionTime[1] = string.Empty;
					m_Input.txtDecisionTime.Text = string.Empty;
				}
				else if (m_Input.rbTimeUnitMsec.Checked)
				{
					decisionTime = m_Input.txtDecisionTime.Text;
					decisionTimeUnit = m_Input.rbTimeUnitMsec.Value;
					m_InputTermDecisionTime[1] = string.Empty;
				}
				else if (m_Input.rbTimeUnitSec.Checked)
				{
					decisionTime = m_Input.txtDecisionTime.Text;
					decisionTimeUnit = m_Input.rbTimeUnitSec.Value;
					m_InputTermDecisionTime[0] = string.Empty;
				}
				// The time and unit keys are skipped when the text is empty or no unit radio is
				// checked. In that case the stored values stay as they were.
				if (!string.IsNullOrEmpty(decisionTime))
				{
					SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_DecisionTime, decisionTime);
					SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_DecisionTimeUnit, decisionTimeUnit);
				}
				// Both command texts are written every time, even when they are empty.
				SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_Command1, m_Input.txtCommand1.Text);
				SSCommon.TDataListWrite(ref datas, m_InputTermKeyNameList[keySetIndex].m_Command2, m_Input.txtCommand2.Text);
				return true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}
	}
}
