/*
 * Sets the enabled, visible, checked and colour state of the contact input and contact output
 * setting panels from the current device type name, and refills the weekly output schedule grid
 * from stored terminal data. Most methods read m_DeviceTypeName, branch on the Device helpers
 * HasContact, IsIxTerminal and IsInterphone or on literal model strings, and then set properties
 * on controls of m_Input or m_Output. Several of them also empty text or uncheck boxes when a
 * control ends up disabled, so a disabled option does not keep an old value. The schedule method
 * clears and renumbers the grid, writes each stored day and sequence entry through the one-entry
 * display method, then refreshes the individual schedule, its count and the calendar through state
 * shared with the rest of the class. Each method catches any exception only to rethrow it to its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Displays
{
    public partial class TerminalUtilSetting
    {
        #region メソッド

        #region 　画面の外部出力の共通メソッド

        /// <summary>
        /// 外部出力の出力時間(スケジュール出力)を登録されたデータでクリア
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="outputNo"></param>
        private void ClearContactOutputSchedule(TerminalDataList datas, int outputNo)
        {
            // Grid row for the current sequence number; a negative value means GetRowBySeqNo found
            // no row, and that entry is skipped.
            int row                  = -1;
            // First of the four grid columns (start hour, start minute, end hour, end minute) that
            // belong to one day, as returned by GetFirstCellColByDay.
            int firstCellCol         = -1;
            // Local alias for the weekly schedule grid; every write in this method goes to this
            // one grid.
            BaseGrid grid            = this.m_Output.gdWeeklySchedule;

            try
            {
                //-------------------
                // 画面設定の初期化
                //-------------------
                grid.BeginUpdate();

                // Empties cell content from row 2 to the last row across all columns, so rows 0
                // and 1 keep their content. With 14 rows, rows 2 to 13 are emptied and the two top
                // rows stay as they are.
                grid.Clear(ClearFlags.Content, 2, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);

                // Seven passes with day indexes 0 to 6; each pass looks up that day's first column
                // before the background colours are reset.
                for (int rowIndex = 0; rowIndex < 7; rowIndex++)
                {
                    firstCellCol = this.GetFirstCellColByDay(rowIndex);
                    // Passes each index from 2 up to one less than the grid's row count, together
                    // with the day's first column and true, to
                    // SetOutputTermWeeklyScheduleBackColor.
                    for (int colIndex = 2; colIndex < grid.Rows.Count; colIndex++)
                    {
                        this.SetOutputTermWeeklyScheduleBackColor(colIndex, firstCellCol, true);
                        
                    }
                }
                // スケジュールボタンの区分を初期化
                this.m_Output.cmbIndStartHour.SelectedItem = null;
                // The four hour and minute combo boxes of the individual schedule are left with no
                // selected item before their indexes and the add button are recomputed below.
                this.m_Output.cmbIndStartMinute.SelectedItem = null;
                this.m_Output.cmbIndEndHour.SelectedItem = null;
                this.m_Output.cmbIndEndMinute.SelectedItem = null;
                // These two calls run after the combo boxes are emptied, so they work from the
                // cleared selections rather than from values left over from the previous output.
                this.SetIndCmbSelectedIndex();
                this.SetAddButtonState();

                //----------------
                // 項目Noを設定
                //----------------
                int maxDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                // Numbers every row from row 2 downward, starting at 1, so row 2 shows 1 and row
                // 11 shows 10. The width comes from GetMaximumNumberOfDisplayDigits(12). If that
                // width were 2, row 2 would read 01.
                for (int i = 2; i < grid.Rows.Count; i++)
                {
                    // The number is written to column 0 only, which the earlier content clear had
                    // emptied.
                    grid.SetData(i, 0, SSCommon.ZeroFillFormat(i - 1, maxDisplayDigits));
                }

                //-----------------------
                // データをオブジェクトへ設定
                //-----------------------
                if (datas.ContactOutputWeeklySched.ContainsKey(outputNo))
                {

                // Schedule data for one output, keyed first by day and then by sequence number,
                // with one time string per key pair. An output that has no entry in
                // ContactOutputWeeklySched skips this block and leaves the day cells empty.
                var data = datas.ContactOutputWeeklySched[outputNo];
                foreach (int day in data.Keys)
                {
                    foreach (int seqNo in data[day].Keys)
                    {
                        // 設定されているデータのみ画面へ表示
                        row = this.GetRowBySeqNo(seqNo);
                        // The day key chooses the column block and the sequence number chooses the
                        // row, so each stored entry fills exactly one row within one day's four
                        // columns.
                        firstCellCol = this.GetFirstCellColByDay(day);

                        // Entries whose sequence number maps to no grid row are not shown and are
                        // not reported.
                        if (0 <= row)
                        {
                            // Writes start and end hour and minute into four adjacent cells
                            // beginning at firstCellCol.
                            this.DisplayContactOutputWeeklyScheduleOneData(row, firstCellCol, data[day][seqNo]);

                        }
                    }
                }
                }
                // Setting Row and Col to -1 leaves the grid with no current cell after the refill.
                grid.Row = -1;
                grid.Col = -1;
                // 外部出力の個別スケジュールを取得し、画面に登録
                this.GetIndividualScheduleData(datas, outputNo, this.m_CalendarDate, ref this.m_IndividualScheduleData);
                // Shows the individual schedule just loaded for the same calendar date, with true
                // as the final argument.
                this.DisplayOutputTerminalIndividualScheduleData(this.m_CalendarDate, this.m_IndividualScheduleData,true);
                // The count shown on screen is the number of entries the individual schedule list
                // now holds.
                this.SetNumberRegisteredData(this.m_IndividualScheduleData.Count);
                // The calendar is refreshed last, from the same terminal data passed in by the
                // caller.
                this.UpdateCalendar(datas);
            }
            catch (System.Exception)
            {
                // A bare throw keeps the original stack trace, and the finally block below still
                // runs before the exception leaves the method.
                throw;
            }
            finally
            {
                // This pairs with BeginUpdate above. Because it is in finally, repainting resumes
                // even after a thrown exception.
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// グリッドに1件データの表示
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="firstCellCol">1つ目の列</param>
        /// <param name="strData">データ</param>
        private void DisplayContactOutputWeeklyScheduleOneData(int row, int firstCellCol, string strData)
        {
            // Same weekly schedule grid that ClearContactOutputSchedule has just cleared and
            // renumbered.
            BaseGrid grid            = this.m_Output.gdWeeklySchedule;

            string strStartTime      = string.Empty;
            // Holds the hour and minute parts of the start time and is then reused for the end
            // time.
            List<string> pStatrtTime = null;

            try
            {
                // Splits the stored entry with SubStringData's default separator; item 0 is taken
                // as the start time and item 1 as the end time.
                List<string> subTimeData = SSCommon.SubStringData(strData);

                // Splits the start time on a colon into hour (item 0) and minute (item 1). For an
                // entry whose two parts are 08:30 and 17:45, the four cells receive 08, 30, 17 and
                // 45.
                pStatrtTime = SSCommon.SubStringData(SSCommon.GetArrayItem(subTimeData, 0), ":");

                // Cells are written as the strings produced by the split; GetArrayItem does the
                // index lookup into the split lists.
                grid.SetData(row, firstCellCol + 0, SSCommon.GetArrayItem(pStatrtTime, 0));	// 加算開始時
                grid.SetData(row, firstCellCol + 1, SSCommon.GetArrayItem(pStatrtTime, 1));	// 加算開始分

                // The same list variable now receives the end time parts. The start values are
                // already written to the grid, so overwriting the list loses nothing.
                pStatrtTime = SSCommon.SubStringData(SSCommon.GetArrayItem(subTimeData, 1), ":");

                // End hour and end minute go to the third and fourth columns of the day's block.
                grid.SetData(row, firstCellCol + 2, SSCommon.GetArrayItem(pStatrtTime, 0));	// 加算終了時
                grid.SetData(row, firstCellCol + 3, SSCommon.GetArrayItem(pStatrtTime, 1));	// 加算終了分
            }
            catch (Exception)
            {
                // Rethrows to ClearContactOutputSchedule, whose finally still ends the grid
                // update.
                throw;
            }
        }
        #endregion

        #region 　画面の入力設定の共通メソッド
        // =============================入力設定画面ここから=========================================

        /// <summary>
        /// 入力設定画面の名称
        /// VIEW_INPUT_TERMINAL_Xではの画面へのリンクラベルが閲覧モードの場合、disableの処理
        /// </summary>
        private void InputControlContactInName()
        {
            // The name box is editable only for contact models that are neither IX terminals nor
            // IXW-MA. All other models get a disabled box.
            try
            {
                if (
                    SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName)
                    && !SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName)
                    && "IXW-MA" != this.m_DeviceTypeName
                    )
                {
                    // 名称入力
                    this.m_Input.txtTerminalName.Enabled = true;
                }
                else
                {
                    // 名称
                    this.m_Input.txtTerminalName.Enabled = false;
                    // Emptying the text as well as disabling the box means a model that cannot
                    // take a name shows no name left from earlier input.
                    this.m_Input.txtTerminalName.Text = System.String.Empty;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力設定画面の用途
        /// VIEW_INPUT_TERMINAL_Xではの画面へのリンクラベルが閲覧モードの場合、disableの処理
        /// </summary>
        private void InputControlContactInUsage()
        {
            // Sets only the Enabled state of the ten usage radio buttons; their Checked state is
            // never changed here.
            try
            {
                // 外部入力あり機種のみ操作可能
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName))
                {
                    // IX terminals offer only "none" and calling.
                    if (SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName))
                    {
                        this.m_Input.rbFunctionNone.Enabled = true;
                        this.m_Input.rbCalling.Enabled = true;
                        this.m_Input.rbCallResponse.Enabled = false;
                        this.m_Input.rbPaging.Enabled = false;
                        this.m_Input.rbMessagePaging.Enabled = false;
                        this.m_Input.rbInputPaging.Enabled = false;
                        this.m_Input.rbLcdBackLight.Enabled = false;
                        this.m_Input.rbRevolvingLight.Enabled = false;
                        this.m_Input.rbToiletIndicator.Enabled = false;
                        this.m_Input.rbApiLink.Enabled = false;
                    }
                    else if (SupportTool.Commons.Device.IsInterphone(this.m_DeviceTypeName))
                    {
                        // Interphones enable every usage except revolving light and toilet
                        // indicator.
                        this.m_Input.rbFunctionNone.Enabled = true;
                        this.m_Input.rbCalling.Enabled = true;
                        this.m_Input.rbCallResponse.Enabled = true;
                        this.m_Input.rbPaging.Enabled = true;
                        this.m_Input.rbMessagePaging.Enabled = true;
                        this.m_Input.rbInputPaging.Enabled = true;
                        this.m_Input.rbLcdBackLight.Enabled = true;
                        this.m_Input.rbRevolvingLight.Enabled = false;
                        this.m_Input.rbToiletIndicator.Enabled = false;
                        this.m_Input.rbApiLink.Enabled = true;
                    }
                        // マイクロホン入力端子トイレ（IXWシリーズ）
                    else if("IXW-MA" != this.m_DeviceTypeName)
                    {
                        // Any other contact model except IXW-MA enables none, calling, call
                        // response, revolving light and API link.
                        this.m_Input.rbFunctionNone.Enabled = true;
                        this.m_Input.rbCalling.Enabled = true;
                        this.m_Input.rbCallResponse.Enabled = true;
                        this.m_Input.rbPaging.Enabled = false;
                        this.m_Input.rbMessagePaging.Enabled = false;
                        this.m_Input.rbInputPaging.Enabled = false;
                        this.m_Input.rbLcdBackLight.Enabled = false;
                        this.m_Input.rbRevolvingLight.Enabled = true;
                        this.m_Input.rbToiletIndicator.Enabled = false;
                        this.m_Input.rbApiLink.Enabled = true;
                    }
                    // ターミネーター（IXW-MA）
                    else
                    {
                        // IXW-MA enables only none, toilet indicator and API link.
                        this.m_Input.rbFunctionNone.Enabled = true;
                        this.m_Input.rbCalling.Enabled = false;
                        this.m_Input.rbCallResponse.Enabled = false;
                        this.m_Input.rbPaging.Enabled = false;
                        this.m_Input.rbMessagePaging.Enabled = false;
                        this.m_Input.rbInputPaging.Enabled = false;
                        this.m_Input.rbLcdBackLight.Enabled = false;
                        this.m_Input.rbRevolvingLight.Enabled = false;
                        this.m_Input.rbToiletIndicator.Enabled = true;
                        this.m_Input.rbApiLink.Enabled = true;
                    }
                }
                else
                {
                    // Models without contacts have all ten usage buttons disabled.
                    this.m_Input.rbFunctionNone.Enabled = false;
                    this.m_Input.rbCalling.Enabled = false;
                    this.m_Input.rbCallResponse.Enabled = false;
                    this.m_Input.rbPaging.Enabled = false;
                    this.m_Input.rbMessagePaging.Enabled = false;
                    this.m_Input.rbInputPaging.Enabled = false;
                    this.m_Input.rbLcdBackLight.Enabled = false;
                    this.m_Input.rbRevolvingLight.Enabled = false;
                    this.m_Input.rbToiletIndicator.Enabled = false;
                    this.m_Input.rbApiLink.Enabled = false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力設定画面の判定方法
        /// VIEW_INPUT_TERMINAL_Xではの画面へのリンクラベルが閲覧モードの場合、disableの処理
        /// </summary>
        private void InputControlContactInDecisionMethod()
        {
            // The whole decision method panel follows one rule: all its child controls are enabled
            // for contact models and disabled for the rest, through EnableControlInPanel.
            try
            {
                // 入力方法によって内容が変わるため変更なし出来ない
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName))
                {
                    this.EnableControlInPanel(this.m_Input.plDecisionMethod, true);
                }
                else
                {
                    this.EnableControlInPanel(this.m_Input.plDecisionMethod, false);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力設定画面の判定時間单位
        /// </summary>
        private void InputControlContactInDecisionTimeUnit()
        {
            // The decision time controls depend on two things: whether the model has contacts, and
            // for contact models whether it is an IX terminal.
            try
            {
                // 外部入力あり機種のみデフォルトで設定
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName))
                {
                    if (SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName))
                    {
                        // IX terminals allow only the millisecond unit, so the other two unit
                        // buttons are disabled.
                        this.m_Input.rbTimeUnitZero.Enabled = false;
                        this.m_Input.rbTimeUnitMsec.Enabled = true;
                        this.m_Input.rbTimeUnitSec.Enabled = false;
                        this.m_Input.lblDecisionTime.Visible = true;
                        this.m_Input.lblDecisionTimeMark.Visible = true;
                        this.m_Input.txtDecisionTime.Visible = true;
                        this.m_Input.txtDecisionTime.Enabled = true;
                        this.m_Input.lblDecisionTimeRange.Visible = true;

                        // The millisecond unit is checked here so that an IX terminal never keeps
                        // one of the two disabled units selected.
                        this.m_Input.rbTimeUnitMsec.Checked = true;
                    }
                    else
                    {
                        // Other contact models can choose any of the three units, and the current
                        // selection is left as it is.
                        this.m_Input.rbTimeUnitZero.Enabled = true;
                        this.m_Input.rbTimeUnitMsec.Enabled = true;
                        this.m_Input.rbTimeUnitSec.Enabled = true;
                        this.m_Input.lblDecisionTime.Visible = true;
                        this.m_Input.lblDecisionTimeMark.Visible = true;
                        this.m_Input.txtDecisionTime.Visible = true;
                        this.m_Input.txtDecisionTime.Enabled = true;
                        this.m_Input.lblDecisionTimeRange.Visible = true;
                    }
                }
                else
                {
                    // For models without contacts, the time box is hidden as well as disabled and
                    // emptied. The contact branches above enable it and set it visible again.
                    this.m_Input.rbTimeUnitZero.Enabled = false;
                    this.m_Input.rbTimeUnitMsec.Enabled = false;
                    this.m_Input.rbTimeUnitSec.Enabled = false;
                    this.m_Input.lblDecisionTime.Visible = false;
                    this.m_Input.lblDecisionTimeMark.Visible = false;
                    this.m_Input.txtDecisionTime.Visible = false;
                    this.m_Input.txtDecisionTime.Enabled = false;
                    this.m_Input.txtDecisionTime.Text = System.String.Empty;
                    this.m_Input.lblDecisionTimeRange.Visible = false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力設定画面の API命令
        /// </summary>
        private void InputControlContactInApiLink()
        {
            try
            {
                // The two command boxes follow whether API link is checked.
                bool fEnable = this.m_Input.rbApiLink.Checked;

                this.m_Input.txtCommand1.Enabled = fEnable;
                this.m_Input.txtCommand2.Enabled = fEnable;

                // Text is cleared only when API link is both unchecked and disabled, so commands
                // typed under a model that allows API link survive while the option is merely
                // unchecked. This reads rbApiLink.Enabled, which InputControlContactInUsage sets,
                // so the result depends on that method having run for the current model.
                if (fEnable == false && this.m_Input.rbApiLink.Enabled == false)
                {
                    this.m_Input.txtCommand1.Text = System.String.Empty;
                    this.m_Input.txtCommand2.Text = System.String.Empty;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        // =============================入力設定画面ここまで=========================================
        #endregion

        #region 　画面の外部出力設定の共通メソッド
        // =============================外部出力設定画面ここから=========================================

        /// <summary>
        /// 外部出力設定画面の名称
        /// VIEW_INPUT_TERMINAL_Xではの画面へのリンクラベルが閲覧モードの場合、disableの処理
        /// </summary>
        private void InputControlContactOutName()
        {
            // Same rule as InputControlContactInName, applied to the output panel's name box.
            try
            {
                if (
                    SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName)
                    && !SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName)
                    && "IXW-MA" != this.m_DeviceTypeName
                    )
                {
                    // 名称
                    this.m_Output.txtTerminalName.Enabled = true;
                }
                else
                {
                    // 名称
                    this.m_Output.txtTerminalName.Enabled = false;
                    // Clearing the text together with disabling the box keeps a name from being
                    // left on models that cannot have one.
                    this.m_Output.txtTerminalName.Text = System.String.Empty;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の用途
        /// </summary>
        private void InputControlContactOutUsage()
        {
            try
            {
                // Matches the exact device type string, so a name with different case or spelling
                // falls to the default branch.
                switch (this.m_DeviceTypeName)
                {
                    // デジタル相互タイプ
                    case "IX-MV7":
                    case "IX-MV7T":
                        // IX-MV7 and IX-MV7T enable none, transfer output and unlock key input.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = true;
                        this.m_Output.rbPagingAmpControl.Enabled = false;
                        this.m_Output.rbUnlockKeyInput.Enabled = true;
                        this.m_Output.rbRevolvingLight.Enabled = false;
                        this.m_Output.rbToiletIndicator.Enabled = false;
                        this.m_Output.rbContactOutputChange.Enabled = false;
                        this.m_Output.rbCallingOutput.Enabled = false;
                        break;
                    // デジタル相互タイプ
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-FA":
                        // This group enables none, transfer output, paging amp control, unlock key
                        // input and revolving light.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = true;
                        this.m_Output.rbPagingAmpControl.Enabled = true;
                        this.m_Output.rbUnlockKeyInput.Enabled = true;
                        this.m_Output.rbRevolvingLight.Enabled = true;
                        this.m_Output.rbToiletIndicator.Enabled = false;
                        this.m_Output.rbContactOutputChange.Enabled = false;
                        this.m_Output.rbCallingOutput.Enabled = false;
                        break;
                    // デジタルタイプ
                    case "IX-DVM":
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        // Same as the previous group except that paging amp control is disabled.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = true;
                        this.m_Output.rbPagingAmpControl.Enabled = false;
                        this.m_Output.rbUnlockKeyInput.Enabled = true;
                        this.m_Output.rbRevolvingLight.Enabled = true;
                        this.m_Output.rbToiletIndicator.Enabled = false;
                        this.m_Output.rbContactOutputChange.Enabled = false;
                        this.m_Output.rbCallingOutput.Enabled = false;
                        break;
                    // ターミネータータイプ
                    case "IXW-MA":
                        // IXW-MA enables none, toilet indicator and contact output change, which
                        // InputControlContactOutSifEventNodeNo then uses to enable the node number
                        // input.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = false;
                        this.m_Output.rbPagingAmpControl.Enabled = false;
                        this.m_Output.rbUnlockKeyInput.Enabled = false;
                        this.m_Output.rbRevolvingLight.Enabled = false;
                        this.m_Output.rbToiletIndicator.Enabled = true;
                        this.m_Output.rbContactOutputChange.Enabled = true;
                        this.m_Output.rbCallingOutput.Enabled = false;
                        break;

                    // アナログタイプ
                    case "IX-MV":
                        // IX-MV enables only none and unlock key input.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = false;
                        this.m_Output.rbPagingAmpControl.Enabled = false;
                        this.m_Output.rbUnlockKeyInput.Enabled = true;
                        this.m_Output.rbRevolvingLight.Enabled = false;
                        this.m_Output.rbToiletIndicator.Enabled = false;
                        this.m_Output.rbContactOutputChange.Enabled = false;
                        this.m_Output.rbCallingOutput.Enabled = false;
                        break;

                    // アナログタイプ
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                    case "IX-DA":
                    case "IX-DB":
                    case "IX-DBT":
                        // This group enables none, paging amp control, unlock key input and
                        // calling output.
                        this.m_Output.rbFunctionNone.Enabled = true;
                        this.m_Output.rbTransferOutput.Enabled = false;
                        this.m_Output.rbPagingAmpControl.Enabled = true;
                        this.m_Output.rbUnlockKeyInput.Enabled = true;
                        this.m_Output.rbRevolvingLight.Enabled = false;
                        this.m_Output.rbToiletIndicator.Enabled = false;
                        this.m_Output.rbContactOutputChange.Enabled = false;
                        this.m_Output.rbCallingOutput.Enabled = true;
                        break;
                    // SPMIC、IX-SOFTタイプ
                    case "IX-SPMIC":
                    case "IX-SOFT":
                    // IX-SPMIC, IX-SOFT and any unlisted name all land here. Unlike the other
                    // branches, this one disables every control in the function selection panel
                    // instead of setting the buttons one by one.
                    default:
                        // "機能無し"、オプションリレーリンクのみ
                        this.EnableControlInPanel(this.m_Output.plFunctionSelection, false);
                        break;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の通報指令設定
        /// </summary>
        private void InputControlContactOutAlarm()
        {
            try
            {
                // All fourteen transfer condition check boxes follow whether transfer output is
                // checked, and their fourteen labels are recoloured to match.
                bool fTransfer = this.m_Output.rbTransferOutput.Checked;

                this.m_Output.chbCallSendNormal.Enabled = fTransfer;
                this.m_Output.chbCallSendPriority.Enabled = fTransfer;
                this.m_Output.chbCallSendUrgent.Enabled = fTransfer;

                this.m_Output.chbCallReceiveNormal.Enabled = fTransfer;
                this.m_Output.chbCallReceivePriority.Enabled = fTransfer;
                this.m_Output.chbCallReceiveUrgent.Enabled = fTransfer;

                this.m_Output.chbTalkNormal.Enabled = fTransfer;
                this.m_Output.chbTalkPriority.Enabled = fTransfer;
                this.m_Output.chbTalkUrgent.Enabled = fTransfer;

                this.m_Output.chbPagingSendNormal.Enabled = fTransfer;
                this.m_Output.chbPagingSendUrgent.Enabled = fTransfer;

                this.m_Output.chbPagingReceiveNormal.Enabled = fTransfer;
                this.m_Output.chbPagingReceiveUrgent.Enabled = fTransfer;

                this.m_Output.chbMonitoredNormal.Enabled = fTransfer;

                // グレーアウト
                if (fTransfer)
                {
                    // Label colour shows editability: m_ColorEditable when transfer is checked,
                    // m_ColorUnEditable otherwise.
                    this.m_Output.lblCallSendNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblCallSendPriority.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblCallSendUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblCallReceiveNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblCallReceivePriority.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblCallReceiveUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblTalkNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblTalkPriority.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblTalkUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblPagingSendNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblPagingSendUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblPagingReceiveNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblPagingReceiveUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblMonitoredNormal.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    this.m_Output.lblCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallReceivePriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblTalkUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblPagingSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblPagingSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblPagingReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblPagingReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblMonitoredNormal.BackColor = SSConst.m_ColorUnEditable;
                }

                // インターホンの場合はモニタかページングの設定はできない
                if (
                    (fTransfer)
                    && (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName))
                    && (!SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName))
                    && ("IXW-MA" != this.m_DeviceTypeName)
                    )
                {
                    // インターホン（3機種）
                    if (SupportTool.Commons.Device.IsInterphone(this.m_DeviceTypeName))
                    {
                        // Interphones with transfer checked cannot use the monitored condition, so
                        // it is disabled, unchecked and greyed. This runs after the general enable
                        // above and overrides it.
                        this.m_Output.chbMonitoredNormal.Enabled = false;
                        this.m_Output.chbMonitoredNormal.Checked = false;

                        // グレーアウト
                        this.m_Output.lblMonitoredNormal.BackColor = SSConst.m_ColorUnEditable;
                    }
                    // 現具（10機種）
                    else
                    {
                        // Other contact models (not IX terminals, not IXW-MA, not interphones)
                        // lose both paging send conditions instead, which are disabled, unchecked
                        // and greyed.
                        this.m_Output.chbPagingSendNormal.Enabled = false;
                        this.m_Output.chbPagingSendNormal.Checked = false;

                        this.m_Output.chbPagingSendUrgent.Enabled = false;
                        this.m_Output.chbPagingSendUrgent.Checked = false;

                        // グレーアウト
                        this.m_Output.lblPagingSendNormal.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Output.lblPagingSendUrgent.BackColor = SSConst.m_ColorUnEditable;
                    }
                }

                // 取り消し
                if (!fTransfer && !this.m_Output.rbTransferOutput.Enabled)
                {
                    // Checks are cleared only when transfer output is unchecked and its button is
                    // also disabled. If transfer is merely unchecked but still selectable, the
                    // boxes are greyed but keep their values.
                    this.m_Output.chbCallSendNormal.Checked = false;
                    this.m_Output.chbCallSendPriority.Checked = false;
                    this.m_Output.chbCallSendUrgent.Checked = false;

                    this.m_Output.chbCallReceiveNormal.Checked = false;
                    this.m_Output.chbCallReceivePriority.Checked = false;
                    this.m_Output.chbCallReceiveUrgent.Checked = false;

                    this.m_Output.chbTalkNormal.Checked = false;
                    this.m_Output.chbTalkPriority.Checked = false;
                    this.m_Output.chbTalkUrgent.Checked = false;

                    this.m_Output.chbPagingSendNormal.Checked = false;
                    this.m_Output.chbPagingSendUrgent.Checked = false;

                    this.m_Output.chbPagingReceiveNormal.Checked = false;
                    this.m_Output.chbPagingReceiveUrgent.Checked = false;

                    this.m_Output.chbMonitoredNormal.Checked = false;

                    // グレーアウト
                    this.m_Output.lblCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallReceivePriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblCallReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblTalkUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblPagingSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblPagingSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblPagingReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblPagingReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblMonitoredNormal.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の回転灯指令設定
        /// </summary>
        private void InputControlContactOutFlashLight()
        {
            try
            {
                // The six light condition check boxes and the two recovery radio buttons follow
                // whether revolving light is checked.
                bool flash = this.m_Output.rbRevolvingLight.Checked;

                this.m_Output.chbLightCallSendNormal.Enabled = flash;
                this.m_Output.chbLightCallSendPriority.Enabled = flash;
                this.m_Output.chbLightCallSendUrgent.Enabled = flash;

                this.m_Output.chbLightTalkNormal.Enabled = flash;
                this.m_Output.chbLightTalkPriority.Enabled = flash;
                this.m_Output.chbLightTalkUrgent.Enabled = flash;

                this.m_Output.rbLocalRecovery.Enabled = flash;
                this.m_Output.rbCallRecovery.Enabled = flash;

                // グレーアウト
                if (flash)
                {
                    // Labels are recoloured to match the enabled state set just above.
                    this.m_Output.lblLightCallSendNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblLightCallSendPriority.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblLightCallSendUrgent.BackColor = SSConst.m_ColorEditable;

                    this.m_Output.lblLightTalkNormal.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblLightTalkPriority.BackColor = SSConst.m_ColorEditable;
                    this.m_Output.lblLightTalkUrgent.BackColor = SSConst.m_ColorEditable;
                }
                else
                {

                    this.m_Output.lblLightCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblLightTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightTalkUrgent.BackColor = SSConst.m_ColorUnEditable;
                }

                // 取り消し
                if (!flash && !this.m_Output.rbRevolvingLight.Enabled)
                {
                    // Values are cleared only when revolving light is unchecked and its button is
                    // also disabled, which mirrors the rule in InputControlContactOutAlarm.
                    this.m_Output.chbLightCallSendNormal.Checked = false;
                    this.m_Output.chbLightCallSendPriority.Checked = false;
                    this.m_Output.chbLightCallSendUrgent.Checked = false;

                    this.m_Output.chbLightTalkNormal.Checked = false;
                    this.m_Output.chbLightTalkPriority.Checked = false;
                    this.m_Output.chbLightTalkUrgent.Checked = false;

                    // Both recovery buttons are unchecked, which leaves neither recovery mode
                    // selected.
                    this.m_Output.rbLocalRecovery.Checked = false;
                    this.m_Output.rbCallRecovery.Checked = false;

                    // グレーアウト
                    this.m_Output.lblLightCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    this.m_Output.lblLightTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Output.lblLightTalkUrgent.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の接点出力切替指令設定
        /// </summary>
        private void InputControlContactOutSifEventNodeNo()
        {
            try
            {
                // IXW-MAの場合のみ
                if ("IXW-MA" == this.m_DeviceTypeName)
                {
                    // Only IXW-MA can enable the node number box and its select button, and only
                    // while contact output change is checked. Every other model always has both
                    // disabled.
                    bool fEnable = this.m_Output.rbContactOutputChange.Checked;

                    this.m_Output.txtSifEventNodeNo.Enabled = fEnable;
                    this.m_Output.btnSifEventTermSelect.Enabled = fEnable;
                }
                else
                {
                    this.m_Output.txtSifEventNodeNo.Enabled = false;
                    this.m_Output.btnSifEventTermSelect.Enabled = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面のオプションリレー
        /// </summary>
        private void InputControlContactOutOptionRelay()
        {
            try
            {
                // インターホン、ターミネーター、ソフト、SPMIC以外のみ操作可能
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName) && !SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName))
                {
                    // ターミネーター
                    if ("IXW-MA" == this.m_DeviceTypeName)
                    {
                        // オプションリレーは「機能なし」の場合のみ操作可能
                        bool fEnable = this.m_Output.rbFunctionNone.Checked;
                        // For IXW-MA the relay On and Off buttons can be used only while the
                        // "none" function is checked.
                        this.m_Output.rbOptionRelayOn.Enabled = fEnable;
                        this.m_Output.rbOptionRelayOff.Enabled = fEnable;

                        // The link label is enabled and both labels are shown for IXW-MA
                        // regardless of which function is checked.
                        this.m_Output.lblOptionRelayLink.Enabled = true;
                        this.m_Output.lblOptionRelayNotes.Visible = true;
                        this.m_Output.lblOptionRelayLink.Visible = true;

                        // The link is placed 6 pixels right of the notes label's right edge, at
                        // its current height. With notes at X 100 and width 200, the link moves to
                        // X 306.
                        this.m_Output.lblOptionRelayLink.Location = new System.Drawing.Point(this.m_Output.lblOptionRelayNotes.Location.X + this.m_Output.lblOptionRelayNotes.Width + 6, this.m_Output.lblOptionRelayLink.Location.Y);

                        // 取り消し
                        if (!fEnable)
                        {
                            // When another function is chosen, the relay is forced to Off so that
                            // the disabled buttons do not keep On.
                            this.m_Output.rbOptionRelayOn.Checked = false;
                            this.m_Output.rbOptionRelayOff.Checked = true;
                        }
                    }
                    // 現具
                    else
                    {
                        // Other contact models that are not IX terminals get the whole relay panel
                        // enabled, with no notes label shown.
                        this.EnableControlInPanel(this.m_Output.plOptionRelayLink, true);

                        this.m_Output.lblOptionRelayNotes.Visible = false;
                        this.m_Output.lblOptionRelayLink.Visible = true;

                        // The link moves to the notes label's X so that it takes the place of the
                        // hidden notes label.
                        this.m_Output.lblOptionRelayLink.Location = new System.Drawing.Point(this.m_Output.lblOptionRelayNotes.Location.X, this.m_Output.lblOptionRelayLink.Location.Y);
                    }
                }
                else
                {
                    // Models without contacts and IX terminals have the panel disabled and both
                    // labels hidden; the relay buttons keep whatever Checked state they had.
                    this.EnableControlInPanel(this.m_Output.plOptionRelayLink, false);

                    this.m_Output.lblOptionRelayNotes.Visible = false;
                    this.m_Output.lblOptionRelayLink.Visible = false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の出力時間
        /// VIEW_INPUT_TERMINAL_Xではの画面へのリンクラベルが閲覧モードの場合、disableの処理
        /// </summary>
        private void InputControlContactOutOutputTime()
        {
            try
            {
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName))
                {
                    // Enables every control in the output time panel first, so the override below
                    // can then disable one of them.
                    this.EnableControlInPanel(this.m_Output.plOutputTime, true);

                    this.m_Output.lblOutputTimeItem.Visible = true;
                    this.m_Output.lblOutputTimeItemMark.Visible = true;
                    this.m_Output.txtOutputTime.Visible = true;
                    this.m_Output.lblOutputTimeRange.Visible = true;
                    this.m_Output.lblOutputTimeNotes1.Visible = true;

                    // For contact models that are not IX terminals, the zero option is disabled
                    // after the panel enable. Reversing the order would enable it again.
                    if (!SupportTool.Commons.Device.IsIxTerminal(this.m_DeviceTypeName))
                    {
                        this.m_Output.rbOutputTimeZero.Enabled = false;
                    }
                }
                else
                {
                    // Models without contacts have the output time panel disabled and its labels
                    // and text box hidden. The text itself is not cleared.
                    this.EnableControlInPanel(this.m_Output.plOutputTime, false);

                    this.m_Output.lblOutputTimeItem.Visible = false;
                    this.m_Output.lblOutputTimeItemMark.Visible = false;
                    this.m_Output.txtOutputTime.Visible = false;
                    this.m_Output.lblOutputTimeRange.Visible = false;
                    this.m_Output.lblOutputTimeNotes1.Visible = false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 外部出力設定画面の解錠キー入力
        /// </summary>
        private void InputControlContactOutUnlockKey()
        {
            try
            {
                bool fEnable = false;

                // The help text template contains the placeholder [ReplaceString], which is
                // replaced with the key length limit for the model.
                string unlockKeyHelpText = SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyNotes1;
                

                // MV以外は文字列の入力なので桁数リミットあり
                if (SupportTool.Commons.Device.HasContact(this.m_DeviceTypeName) && 
                    "IXW-MA" != this.m_DeviceTypeName)
                {
                    // アナログタイプ
                    if ("IX-MV" == this.m_DeviceTypeName)
                    {
                        // IX-MV uses a limit of 4, so the placeholder becomes the text form of 4
                        // produced by SSCommon.TryParseString.
                        fEnable = true;
                        this.m_Output.lblAuthenticationKeyNotes1.Text = unlockKeyHelpText.Replace("[ReplaceString]", SSCommon.TryParseString(4));
                        this.m_Output.lblAuthenticationKeyNotes1.Visible = true;
                    }
                    else
                    {
                        // Every other contact model except IXW-MA uses a limit of 20.
                        fEnable = true;
                        this.m_Output.lblAuthenticationKeyNotes1.Text = unlockKeyHelpText.Replace("[ReplaceString]", SSCommon.TryParseString(20));
                        this.m_Output.lblAuthenticationKeyNotes1.Visible = true;
                    }
                }
                else
                {
                    // For IXW-MA and models without contacts the help label is only hidden; its
                    // text keeps whatever was last written.
                    fEnable = false;
                    this.m_Output.lblAuthenticationKeyNotes1.Visible = false;
                }

                // A single call at the end applies the enabled state chosen above to every control
                // in the authentication key panel.
                this.EnableControlInPanel(this.m_Output.plAuthenticationKey, fEnable);
            }
            catch (System.Exception)
            {
                // Rethrows unchanged, as do the other methods in this file.
                throw;
            }
        }
        // =============================外部出力設定画面ここまで=========================================
        #endregion

        #endregion
    }
}
