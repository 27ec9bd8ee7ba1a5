/*
 * Refills the transfer-settings screen with the stored values of the selected terminal, then
 * enables, disables or blanks each input group to suit the device type. ClearTerminalData is the
 * entry point: it resolves device type and release type from the terminal base list and, for
 * "NewIX", reloads the terminal list from the schedule database. It then runs the absence, delay,
 * schedule and lock fill methods, followed by the four input-control methods in the same order.
 * The fill methods copy values into controls. The control methods then uncheck or empty whatever
 * the device cannot use, so the order matters. Results are kept in shared fields such as
 * m_ReleaseType, m_DeviceTypeName, m_WeeklyScheduleGridMode and m_IndividualScheduleData, which
 * later steps read.
 */
namespace SupportTool.Displays
{
    using C1.Win.C1FlexGrid;
    using SupportTool;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Forms;
    using SupportTool.Sql;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// 転送スケジュール数画面
    /// </summary>
    public partial class TransferScheduleSetting : ChildDisplay
    {
        #region 表示

        /// <summary>
        /// 表示
        /// </summary>
        public void ClearTerminalData()
        {
            // The finally block restores the update flag and the layout even when a step throws.
            // The catch only rethrows, so callers see the original exception.
            try
            {
                // Layout stays suspended while dozens of controls change. It is resumed once in
                // the finally block, so only one layout pass runs after everything is set.
                this.SuspendLayout();

                // This single list instance is handed to every fill method. For "NewIX" it is
                // passed by ref to the database read below, which can update or replace it before
                // it is used.
                TerminalDataList cTerminalDataList = MainDataList.TerminalList;
                // The base list is indexed by the global terminal number, so this always reflects
                // the terminal currently selected elsewhere in the program.
                TerminalBaseDataList cTerminalBaseDataList = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // SSCommon.g_ControlUpdateValue stays false for the whole refill and is only set
                // back to true in the finally block.
                SSCommon.g_ControlUpdateValue = false;

                // 端末種別を取得
                m_DeviceType = SSCommon.TBDataListRead(cTerminalBaseDataList, "BI_DEVICE_TYPE");
                // A terminal without a device type aborts the refill with a message-less
                // Exception. The finally block still restores the flag and layout, but no control
                // has been filled yet.
                if (string.IsNullOrEmpty(m_DeviceType))
                {
                    throw new Exception();
                }
                // m_DeviceTypeName, not the raw type code, is what every InputControl* method
                // passes to the Device checks.
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;

                // リリース種別取得
                m_ReleaseType = SSCommon.ChkReleaseType(cTerminalBaseDataList);

                // New IX stations keep the call-report flag and the schedules in their schedule file,
                // where the List View reads and writes them (the settings file drops the flag).
                if ("NewIX" == m_ReleaseType)
                {
                    // The connection is opened inside this branch only, and the inner finally
                    // closes it whether or not the read succeeds.
                    SQLiteConnection cn = SQLCommon.ROpenDataBese();
                    try
                    {
                        // Because of the ref parameter, whatever list the read leaves in
                        // cTerminalDataList is the one the fill methods below see.
                        SSCommon.IsScheduleDataReadTrandfer(cn, SSCommon.g_TerminalNumber, ref cTerminalDataList);
                    }
                    finally
                    {
                        // Closing by ref lets the helper act on the caller's variable itself after
                        // the read.
                        SQLCommon.CloseDataBese(ref cn);
                    }
                }

                // Every fill method runs before any InputControl* method. The control methods then
                // uncheck and empty the fields the device cannot use. In the reverse order, stored
                // values would reappear in disabled controls.
                ClearAbsenceData(cTerminalDataList);
                ClearDelayData(cTerminalDataList);
                ClearScheduleData(cTerminalDataList);
                ClearLockData(cTerminalDataList);

                // Absence, delay, schedule and lock are constrained in the same order they were
                // filled. Each InputControl* method reads only m_DeviceTypeName and the controls,
                // not the data list.
                InputControlAbsence();
                InputControlDelay();
                InputControlSchedule();
                InputControlLock();

                // Forces the individual-schedule calendar to repaint after ClearScheduleData
                // changed its date range and the schedule data it reflects.
                m_Sche.cldIndividualSchedule.Invalidate();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Reset in finally so the flag never stays false after a failed refill.
                SSCommon.g_ControlUpdateValue = true;

                // ResumeLayout(false) skips the immediate layout; the explicit PerformLayout then
                // runs exactly one pass.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 転送設定－不在転送を初期化
        /// </summary>
        /// <param name="datas">端末</param>
        private void ClearAbsenceData(TerminalDataList datas)
        {
            // Any failure is reported through SSCommon.MessageError with the class and method
            // name, then rethrown so ClearTerminalData's finally block still runs.
            try
            {
                // IX-H/U,IXフォンの場合
                if (m_ReleaseType == "NewIX")
                {
                    // The KeyName chosen here decides which stored value the re-transfer box reads
                    // further down. "NewIX" reads TS_ABSENCE_TRANSFER_RE_TRANSFER, all other
                    // release types read TS_ABSENCE_TRANSFER_DST_NODE_NO. Its caption and range
                    // hints switch with it.
                    m_Absence.txtReTransTermNum.KeyName = "TS_ABSENCE_TRANSFER_RE_TRANSFER";
                    m_Absence.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblAbsenceReTransTermNo;

                    m_Absence.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
                    m_Absence.lblTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
                }
                else
                {
                    m_Absence.txtReTransTermNum.KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO";
                    m_Absence.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblAbsenceTransTermNo;

                    m_Absence.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                    m_Absence.lblTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                }

                // The stored flag is a code: "1" selects Use, "2" selects Not Use, and anything
                // else, including an empty value, leaves both unchecked.
                string strAble = SSCommon.TDataListRead(datas, "TS_ABSENCE_TRANSFER");
                if ("1" == strAble)
                {
                    m_Absence.rbTransAbsenceUse.Checked = true;
                }
                else if ("2" == strAble)
                {
                    m_Absence.rbTransAbsenceNotUse.Checked = true;
                }
                else
                {
                    // Both buttons are unchecked explicitly so a choice left from the previously
                    // shown terminal does not survive an unknown or empty stored value.
                    m_Absence.rbTransAbsenceUse.Checked = false;
                    m_Absence.rbTransAbsenceNotUse.Checked = false;
                }

                // Exactly ten list entries are filled, so m_AbsenceTransTermAry must hold at least
                // ten text boxes. Each box's own KeyName selects its stored value.
                for (int iCnt = 0; iCnt < 10; iCnt++)
                {
                    m_AbsenceTransTermAry[iCnt].Text = SSCommon.TDataListRead(datas, m_AbsenceTransTermAry[iCnt].KeyName);
                }

                // Reads with the key chosen at the top of this method, so the box shows the
                // re-transfer value for "NewIX" and the destination node number otherwise.
                if (!string.IsNullOrEmpty(m_Absence.txtReTransTermNum.KeyName))
                {
                    m_Absence.txtReTransTermNum.Text = SSCommon.TDataListRead(datas, m_Absence.txtReTransTermNum.KeyName);
                }
                else
                {
                    m_Absence.txtReTransTermNum.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 転送設定－呼出転送を初期化
        /// </summary>
        /// <param name="datas">端末</param>
        private void ClearDelayData(TerminalDataList datas)
        {
            // Same report-and-rethrow handling as the absence fill.
            try
            {
                // IX-H/U,IXフォンの場合
                if (m_ReleaseType == "NewIX")
                {
                    // As in the absence fill, the release type picks between the RE_TRANSFER and
                    // DST_NODE_NO keys for the re-transfer box, together with its caption and
                    // range hints.
                    m_Delay.txtReTransTermNum.KeyName = "TS_DELAY_TRANSFER_RE_TRANSFER";
                    m_Delay.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblDelayReTransferDstTermNo;

                    m_Delay.lblReTransTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
                    m_Delay.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
                }
                else
                {
                    m_Delay.txtReTransTermNum.KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO";
                    m_Delay.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblDelayTransferDstTermNo;

                    m_Delay.lblReTransTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                    m_Delay.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                }

                // Same coding as the absence flag: "1" means Use, "2" means Not Use, and any other
                // value clears both buttons.
                string strAble = SSCommon.TDataListRead(datas, "TS_DELAY_TRANSFER");
                if ("1" == strAble)
                {
                    m_Delay.rbTransDelayUse.Checked = true;
                }
                else if ("2" == strAble)
                {
                    m_Delay.rbTransDelayNotUse.Checked = true;
                }
                else
                {
                    m_Delay.rbTransDelayUse.Checked = false;
                    m_Delay.rbTransDelayNotUse.Checked = false;
                }

                // The delay time is copied as stored text. Nothing here validates or converts it.
                m_Delay.txtDelaySec.Text = SSCommon.TDataListRead(datas, "TS_DELAY_TIME");

                if (!string.IsNullOrEmpty(m_Delay.txtReTransTermNum.KeyName))
                {
                    m_Delay.txtReTransTermNum.Text = SSCommon.TDataListRead(datas, m_Delay.txtReTransTermNum.KeyName);
                }
                else
                {
                    m_Delay.txtReTransTermNum.Text = string.Empty;
                }

                // Ten delay-list boxes are filled from their own KeyNames, mirroring the absence
                // list.
                for (int iCnt = 0; iCnt < 10; iCnt++)
                {
                    m_DelayTransTermAry[iCnt].Text = SSCommon.TDataListRead(datas, m_DelayTransTermAry[iCnt].KeyName);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 転送設定－転送スケジュールを初期化
        /// </summary>
        /// <param name="datas">端末</param>
        private void ClearScheduleData(TerminalDataList datas)
        {
            // Same report-and-rethrow handling as the other fill methods.
            try
            {
                // m_AddTransTerm is the collection of codes that SetAddButtonState counts.
                // Emptying it drops any codes pending from the previous terminal.
                m_AddTransTerm.Clear();

                // 週スケジュール情報をクリア
                for (int day = 0; day < 7; day++)
                {
                    // Only the inner collections are emptied. Each day keeps its start-time keys,
                    // so the set of slots per day survives while their contents go.
                    foreach (int start in m_WeekTransTerm[day].Keys)
                    {
                        m_WeekTransTerm[day][start].Clear();
                    }
                }

                // スケジュールの個別に未登録のカレンダー日付を選択不可にする（当月＋１年１カ月）
                DateTime now = DateTime.Today;
                // The calendar allows the current month through the same month one year later, 13
                // months in all. Example: today in March gives MinDate 1 March; 1 March plus one
                // year plus one month minus one day gives MaxDate 31 March of the following year.
                m_Sche.cldIndividualSchedule.MinDate = new DateTime(now.Year, now.Month, 1);
                m_Sche.cldIndividualSchedule.MaxDate = 
                    new DateTime(now.Year, now.Month, 1).AddYears(1).AddMonths(1).AddDays(-1);

                // 個別スケジュール一覧のタイトルをセット
                SetIndivisualScheduleListTitle(m_CalendarDate);

                // This flag is matched against the radio buttons' own Value properties rather than
                // literal codes. A value matching neither leaves both buttons unchecked.
                string strAble = SSCommon.TDataListRead(datas, "TS_CALL_REPORT_TRANSFER");
                if (m_Sche.rbOn.Value == strAble)
                {
                    m_Sche.rbOn.Checked = true;
                }
                else if (m_Sche.rbOff.Value == strAble)
                {
                    m_Sche.rbOff.Checked = true;
                }
                else
                {
                    m_Sche.rbOn.Checked = false;
                    m_Sche.rbOff.Checked = false;
                }

                // The individual-entry area (transfer terminal, re-transfer terminal and both
                // times) is emptied so no half-entered row carries over.
                m_Sche.txtIndTransTerm.Text = string.Empty;
                m_Sche.txtIndReTransTerm.Text = string.Empty;
                m_Sche.cmbIndStartHour.SelectedItem = null;
                m_Sche.cmbIndStartMinute.SelectedItem = null;
                m_Sche.cmbIndEndHour.SelectedItem = null;
                m_Sche.cmbIndEndMinute.SelectedItem = null;

                // SetAddButtonState runs after the inputs are emptied. With m_AddTransTerm and the
                // re-transfer box empty, its second check leaves the add button disabled.
                SetIndCmbSelectedIndex();

                SetAddButtonState();

                m_AddTransTerm.Clear();

                // The calendar is updated from the same data list before the grids are drawn.
                UpdateCalendar(datas);

                // 週のグリッドを表示
                DisplayWeeklyScheduleData(datas);

                // IX-H/U,IXフォンの場合
                if ("NewIX" == m_WeeklyScheduleGridMode)
                {
                    // 個別のグリッドを表示
                    this.GetIndividualScheduleData(datas, m_CalendarDate, ref m_IndividualScheduleData);
                    // The data just fetched for m_CalendarDate is drawn, and its count becomes the
                    // registered-entries figure. SetAddButtonState compares the same count against
                    // 12.
                    DisplayIndividualScheduleData(m_CalendarDate, m_IndividualScheduleData, true);
                    this.SetNumberRegisteredData(m_IndividualScheduleData.Count);
                }
                else
                {
                    // Reached whenever the weekly display left a mode other than "NewIX". After
                    // the IX path the mode is "IX"; after the default path it is empty.
                    this.SetIndividualScheduleDataNone();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 転送設定－権限ロックを初期化
        /// </summary>
        /// <param name="datas">端末</param>
        private void ClearLockData(TerminalDataList datas)
        {
            // Same report-and-rethrow handling as the other fill methods.
            try
            {
                // Lock flag coding: "1" checks Lock On, "2" checks Lock Off, and any other value
                // clears both.
                string strAble = SSCommon.TDataListRead(datas, "TS_PERMISSION_LOCK");
                if ("1" == strAble)
                {
                    m_Lock.rbLockOn.Checked = true;
                }
                else if ("2" == strAble)
                {
                    m_Lock.rbLockOff.Checked = true;
                }
                else
                {
                    m_Lock.rbLockOn.Checked = false;
                    m_Lock.rbLockOff.Checked = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 転送設定－不在転送の入力制御
        /// </summary>
        private void InputControlAbsence()
        {
            // Two separate tests apply. Any interphone may use absence transfer and its
            // re-transfer box, but only a "NewIX" interphone (per Device.IsNewIXInterphone) may
            // use the ten-entry terminal list.
            try
            {
                // 不在転送設定を使用するかを判定
                bool isAbleAbsence = Device.IsInterphone(m_DeviceTypeName);
                // 転送先端末番号リストを使用するかを判定
                bool isAbleAbsenceTermList = false;

                // IX-H/U,IXフォンの場合
                if (Device.IsNewIXInterphone(m_DeviceTypeName))
                {
                    // 転送先端末番号リストを使用するかを判定
                    isAbleAbsenceTermList = true;

                    // ラベルの背景色の設定
                    m_Absence.lblTermNum01.BackColor = SSConst.m_ColorEditable;
                    // The label colours are set in exactly one of two places: editable in this
                    // branch, uneditable in the !isAbleAbsenceTermList branch below. The two
                    // conditions are mutually exclusive.
                    m_Absence.lblTermNum02.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum03.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum04.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum05.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum06.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum07.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum08.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum09.BackColor = SSConst.m_ColorEditable;
                    m_Absence.lblTermNum10.BackColor = SSConst.m_ColorEditable;
                }

                // 不在転送一式の入力制御
                m_Absence.rbTransAbsenceUse.Enabled = isAbleAbsence;
                m_Absence.rbTransAbsenceNotUse.Enabled = isAbleAbsence;

                // For non-interphones this discards the choice ClearAbsenceData just loaded, so
                // only supported settings remain selected.
                if (!isAbleAbsence)
                {
                    m_Absence.rbTransAbsenceUse.Checked = false;
                    m_Absence.rbTransAbsenceNotUse.Checked = false;
                }

                // 不在転送先端末番号リスト一式の入力制御
                if (!isAbleAbsenceTermList)
                {
                    m_Absence.lblTermNum01.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum02.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum03.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum04.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum05.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum06.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum07.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum08.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum09.BackColor = SSConst.m_ColorUnEditable;
                    m_Absence.lblTermNum10.BackColor = SSConst.m_ColorUnEditable;
                }

                // When the list is unavailable, each of the ten boxes is disabled and emptied,
                // wiping the values ClearAbsenceData loaded for them.
                for (int iCnt = 0; iCnt < 10; iCnt++)
                {
                    m_AbsenceTransTermAry[iCnt].Enabled = isAbleAbsenceTermList;

                    if (!isAbleAbsenceTermList)
                    {
                        m_AbsenceTransTermAry[iCnt].Text = string.Empty;
                    }
                }

                m_Absence.btnTransTermSelection.Enabled = isAbleAbsenceTermList;

                // The re-transfer box follows isAbleAbsence, not the list flag. A non-"NewIX"
                // interphone therefore keeps it enabled, showing the DST_NODE_NO value chosen in
                // ClearAbsenceData.
                m_Absence.txtReTransTermNum.Enabled = isAbleAbsence;
                m_Absence.btnReTransTermSelection.Enabled = isAbleAbsence;

                if (!isAbleAbsence)
                {
                    m_Absence.txtReTransTermNum.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                // Unlike the fill methods, this catch only rethrows and reports nothing itself.
                throw;
            }
        }

        /// <summary>
        /// 転送設定－呼出転送の入力制御
        /// </summary>
        private void InputControlDelay()
        {
            // Uses the same two tests as the absence control: any interphone gets the delay
            // settings, and only a "NewIX" interphone gets the ten-entry list.
            try
            {
                // 呼出転送設定を使用するかを判定
                bool isAbleDelay = Device.IsInterphone(m_DeviceTypeName);
                // 転送先端末番号リストを使用するかを判定
                bool isAbleDelayTermList = false;

                // IX-H/U,IXフォンの場合
                if (Device.IsNewIXInterphone(m_DeviceTypeName))
                {
                    // 転送先端末番号リストを使用するかを判定
                    isAbleDelayTermList = true;

                    // ラベルの背景色の設定
                    m_Delay.lblTermNum01.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum02.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum03.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum04.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum05.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum06.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum07.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum08.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum09.BackColor = SSConst.m_ColorEditable;
                    m_Delay.lblTermNum10.BackColor = SSConst.m_ColorEditable;
                }

                // 呼出転送一式の入力制御
                m_Delay.rbTransDelayUse.Enabled = isAbleDelay;
                m_Delay.rbTransDelayNotUse.Enabled = isAbleDelay;

                if (!isAbleDelay)
                {
                    m_Delay.rbTransDelayUse.Checked = false;
                    m_Delay.rbTransDelayNotUse.Checked = false;
                }

                // The marker next to the delay seconds is hidden together with the box, and the
                // box is emptied when delay transfer is not supported.
                m_Delay.lblDelayTimeMark.Visible = isAbleDelay;
                m_Delay.txtDelaySec.Enabled = isAbleDelay;

                if (!isAbleDelay)
                {
                    m_Delay.txtDelaySec.Text = string.Empty;
                }

                // As for absence, the re-transfer box depends only on the interphone test and is
                // emptied when that test fails.
                m_Delay.txtReTransTermNum.Enabled = isAbleDelay;
                m_Delay.btnReTransTermSelection.Enabled = isAbleDelay;

                if (!isAbleDelay)
                {
                    m_Delay.txtReTransTermNum.Text = string.Empty;
                }

                // 呼出転送先端末番号リスト一式の入力制御
                if (!isAbleDelayTermList)
                {
                    m_Delay.lblTermNum01.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum02.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum03.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum04.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum05.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum06.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum07.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum08.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum09.BackColor = SSConst.m_ColorUnEditable;
                    m_Delay.lblTermNum10.BackColor = SSConst.m_ColorUnEditable;
                }

                // Ten boxes are enabled only with the list, and otherwise cleared of the values
                // ClearDelayData loaded.
                for (int iCnt = 0; iCnt < 10; iCnt++)
                {
                    m_DelayTransTermAry[iCnt].Enabled = isAbleDelayTermList;

                    if (!isAbleDelayTermList)
                    {
                        m_DelayTransTermAry[iCnt].Text = string.Empty;
                    }
                }

                m_Delay.btnTransTermSelection.Enabled = isAbleDelayTermList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 転送設定－転送スケジュールの入力制御
        /// </summary>
        private void InputControlSchedule()
        {
            // Three outcomes apply. An interphone that is an IX terminal gets only the weekly
            // grid. Any other interphone gets both grids plus a note. A non-interphone gets
            // neither.
            try
            {
                // 週のグリッドを表示するか判定
                bool isAbleWeeklySchedule = false;
                // 個別のグリッドを表示するか判定
                bool isAbleIndividualSchedule = false;
                // グリッドオブジェクト
                BaseGrid gridWeekly = m_Sche.gdWeeklySchedule;
                BaseGrid gridIndiv = m_Sche.gdIndividualSchedule;

                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // IXタイプの端末の場合
                    if (Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        isAbleWeeklySchedule = true;
                        isAbleIndividualSchedule = false;
                        m_Sche.lblScheduleNotes.Text = string.Empty;
                    }
                    // それ以外のインターホンの場合
                    else
                    {
                        isAbleWeeklySchedule = true;
                        isAbleIndividualSchedule = true;
                        // The note is built by putting into the SelLinkUploadSchedule template, at
                        // [ReplaceString], the week label, a closing bracket, a separator, an
                        // opening bracket and the individual label, in that order.
                        m_Sche.lblScheduleNotes.Text =
                            SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]",
                                SSConstLanguage.LanguageData.TsLblScheduleWeek + SSConstLanguage.LanguageData.CmnBracketsClose +
                                SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen +
                                SSConstLanguage.LanguageData.TsLblScheduleIndividual);
                    }
                }
                // インターホン以外の場合
                else
                {
                    isAbleWeeklySchedule = false;
                    isAbleIndividualSchedule = false;
                    m_Sche.lblScheduleNotes.Text = string.Empty;
                }

                // Both interphone branches enable the weekly grid and the non-interphone branch
                // enables nothing, so isAbleSchedule ends up equal to the Device.IsInterphone
                // result.
                bool isAbleSchedule = false;

                if (isAbleWeeklySchedule || isAbleIndividualSchedule)
                {
                    isAbleSchedule = true;
                }

                // 転送スケジュールを行う・行わない
                m_Sche.rbOn.Enabled = isAbleSchedule;
                m_Sche.rbOff.Enabled = isAbleSchedule;

                // For non-interphones this clears the on/off choice ClearScheduleData loaded.
                if (!isAbleSchedule)
                {
                    m_Sche.rbOn.Checked = false;
                    m_Sche.rbOff.Checked = false;
                }

                // 週のグリッド
                gridWeekly.Enabled = isAbleWeeklySchedule;

                // 個別グリッド系
                m_Sche.cldIndividualSchedule.Enabled = isAbleIndividualSchedule;
                m_Sche.txtIndReTransTerm.Enabled = isAbleIndividualSchedule;
                m_Sche.txtIndTransTerm.Enabled = isAbleIndividualSchedule;
                m_Sche.btnIndTermSelection.Enabled = isAbleIndividualSchedule;
                m_Sche.btnIndReTermSelection.Enabled = isAbleIndividualSchedule;
                m_Sche.cmbIndStartHour.Enabled = isAbleIndividualSchedule;
                m_Sche.cmbIndStartMinute.Enabled = isAbleIndividualSchedule;
                m_Sche.cmbIndEndHour.Enabled = isAbleIndividualSchedule;
                m_Sche.cmbIndEndMinute.Enabled = isAbleIndividualSchedule;
                m_Sche.lblNumberOfEntries.Visible = isAbleIndividualSchedule;
                m_Sche.lblIndividualScheduleTitle.Visible = isAbleIndividualSchedule;

                // ラベルの背景色の設定（個別グリッド）
                m_Sche.lblIndTransTermSub.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndReTransTermSub.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndStartHM.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndStartHour.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndStartMinute.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndEndHM.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndEndHour.BackColor = SSConst.m_ColorEditable;
                m_Sche.lblIndEndMinute.BackColor = SSConst.m_ColorEditable;

                gridIndiv.Enabled = isAbleIndividualSchedule;

                // 週の転送先端末番号リストの入力制御
                for (int rowCnt = gridWeekly.Rows.Fixed + gridWeekly.Rows.Frozen; rowCnt < gridWeekly.Rows.Count; rowCnt++)
                {
                    gridWeekly.Rows[rowCnt].Visible = isAbleWeeklySchedule;
                }

                if (!isAbleWeeklySchedule)
                {
                    // Selecting the first data row with show set to true scrolls the grid back to
                    // its top. Setting Row and Col to -1 then leaves no cell current.
                    gridWeekly.Select(gridWeekly.Rows.Fixed + gridWeekly.Rows.Frozen, 1, true);
                    gridWeekly.Row = -1;
                    gridWeekly.Col = -1;
                }

                if (!isAbleIndividualSchedule)
                {
                    // Clears the individual inputs only when the individual schedule is
                    // unsupported. ClearScheduleData has usually emptied them already.
                    m_Sche.txtIndTransTerm.Text = string.Empty;
                    m_Sche.txtIndReTransTerm.Text = string.Empty;
                    m_Sche.cmbIndStartHour.SelectedItem = null;
                    m_Sche.cmbIndStartMinute.SelectedItem = null;
                    m_Sche.cmbIndEndHour.SelectedItem = null;
                    m_Sche.cmbIndEndMinute.SelectedItem = null;

                    // ラベルの背景色の設定（個別グリッド）
                    m_Sche.lblIndTransTermSub.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndReTransTermSub.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndStartHM.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndStartHour.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndStartMinute.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndEndHM.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndEndHour.BackColor = SSConst.m_ColorUnEditable;
                    m_Sche.lblIndEndMinute.BackColor = SSConst.m_ColorUnEditable;
                }

                // 個別の転送先端末番号リストの入力制御
                for (int rowCnt = gridIndiv.Rows.Fixed + gridIndiv.Rows.Frozen; rowCnt < gridIndiv.Rows.Count; rowCnt++)
                {
                    gridIndiv.Rows[rowCnt].Visible = isAbleIndividualSchedule;
                }

                if (!isAbleIndividualSchedule)
                {
                    // Same scroll-to-top and deselect sequence as for the weekly grid.
                    gridIndiv.Select(gridIndiv.Rows.Fixed + gridIndiv.Rows.Frozen, 1, true);
                    gridIndiv.Row = -1;
                    gridIndiv.Col = -1;
                }

                // Recomputed after the individual inputs may have been cleared above.
                SetAddButtonState();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 転送設定－権限ロックの入力制御
        /// </summary>
        private void InputControlLock()
        {
            try
            {
                // IX-H/U,IXフォンの場合
                if (Device.IsNewIXInterphone(m_DeviceTypeName))
                {
                    m_Lock.rbLockOff.Enabled = true;
                    m_Lock.rbLockOn.Enabled = true;
                }
                else
                {
                    m_Lock.rbLockOff.Enabled = false;
                    m_Lock.rbLockOff.Checked = false;
                    m_Lock.rbLockOn.Enabled = false;
                    m_Lock.rbLockOn.Checked = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージ作成
        /// </summary>
        /// <param name="baseText">テキストボックス</param>
        /// <param name="strSubLabel">括弧内部分</param>
        /// <returns>エラーメッセージ</returns>
        private string CreateErrorMessage(BaseTextBox baseText, string strSubLabel)
        {
            // The text starts from the Code2 caption stored for the text box's KeyName. A
            // non-empty sub-label is appended after a closing bracket and a hyphen-plus-opening
            // bracket. Example: caption "A" with sub-label "B" becomes "A", CmnBracketsClose,
            // CmnBracketsHyphenOpen, "B". The result is put into MsgWarTermUpdate at
            // [ReplaceString].
            string errMsg = string.Empty;

            try
            {
                errMsg = MainDataList.HeaderCaptions[baseText.KeyName].Code2;
                if (!string.IsNullOrEmpty(strSubLabel))
                {
                    errMsg = errMsg + SSConstLanguage.LanguageData.CmnBracketsClose
                        + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strSubLabel;
                }

                // 「[ReplaceString]を更新してください。」に置換して出力
                errMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", errMsg);
            }
            catch (Exception ex)
            {
                // A failed caption lookup or replacement is reported, then rethrown, so no partial
                // message is returned.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return errMsg;
        }

        /// <summary>
        /// 追加ボタンの状態制御
        /// </summary>
        private void SetAddButtonState()
        {
            // Three checks run in order, and the first that fails disables the add button and
            // returns. The button is enabled only when all three pass.
            try
            {
                // 一覧が既に12件登録されていたら
                if (m_IndividualScheduleData.Count >= 12)
                {
                    m_Sche.btnAdd.Enabled = false;
                    return;
                }

                // 入力エリアの登録対象コードなし
                if (m_AddTransTerm.Count <= 0 && string.IsNullOrEmpty(m_Sche.txtIndReTransTerm.Text))
                {
                    m_Sche.btnAdd.Enabled = false;
                    return;
                }

                // コンボボックスの時刻
                if ((string.IsNullOrEmpty(m_Sche.cmbIndStartHour.Text) ||
                    string.IsNullOrEmpty(m_Sche.cmbIndStartMinute.Text) ||
                    string.IsNullOrEmpty(m_Sche.cmbIndEndHour.Text) || string.IsNullOrEmpty(m_Sche.cmbIndEndMinute.Text)))
                {
                    m_Sche.btnAdd.Enabled = false;
                    return;
                }

                // 入力エリア内の全部が入っていたら
                m_Sche.btnAdd.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 週間データを表示します呼び出す
        /// </summary>
        /// <param name="datas">端末</param>
        private void DisplayWeeklyScheduleData(TerminalDataList datas)
        {
            BaseGrid gridWeekly = m_Sche.gdWeeklySchedule;

            try
            {
                // Dispatches on the release type: "IX" and "NewIX" each have their own weekly
                // layout, and any other value clears the grid.
                switch (m_ReleaseType)
                {
                    // IX-Sの場合
                    case "IX":
                        this.DisplayWeeklyScheduleDataIx(datas);
                        break;

                    // IX-H/U,IXフォンの場合
                    case "NewIX":
                        this.DisplayWeeklyScheduleDataNewIx(datas);
                        break;

                    // デフォルトの場合
                    default:
                        // The default case removes content and merged ranges and empties
                        // m_WeeklyScheduleGridMode. Any later IX display then sees a mode mismatch
                        // and rebuilds the grid from scratch.
                        gridWeekly.Clear();
                        gridWeekly.MergedRanges.Clear();
                        m_WeeklyScheduleGridMode = string.Empty;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 週間データを表示します
        /// </summary>
        /// <param name="datas">端末</param>
        private void DisplayWeeklyScheduleDataIx(TerminalDataList datas)
        {
            BaseGrid gridWeekly = m_Sche.gdWeeklySchedule;

            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so the grid repaints
                // once even if filling fails.
                gridWeekly.BeginUpdate();

                // IX-S：週間grid
                if (m_ReleaseType == m_WeeklyScheduleGridMode)
                {
                    // 週スケジュールグリッドをクリア
                    gridWeekly.Clear(ClearFlags.Content, 2, 1);
                    // The cleared area is row 2: cell (2,1) plus, for each of the 7 days, the four
                    // columns from GetFirstCellColByDay(day) to that column plus 3.
                    this.SetWeeklyScheduleGridBackColor(2, 1, true);
                    for (int day = 0; day < 7; day++)
                    {
                        int firstCol = this.GetFirstCellColByDay(day);
                        gridWeekly.Clear(ClearFlags.Content, 2, firstCol, 2, firstCol + 3);
                        for (int col = firstCol; col <= firstCol + 3; col++)
                        {
                            this.SetWeeklyScheduleGridBackColor(2, col, true);
                        }
                    }
                }
                else    // 週スケジュールグリッドを初期化
                {
                    // A different mode means a full rebuild: clear everything, record the new
                    // mode, and re-run the IX grid initialisation.
                    gridWeekly.Clear();
                    gridWeekly.MergedRanges.Clear();

                    // Recording the mode before initialising means the next call for the same
                    // release type takes the lighter clear-only path above.
                    m_WeeklyScheduleGridMode = m_ReleaseType;
                    m_Sche.InitializeWeeklyScheduleGridIx();

                    // One hour combo and one minute combo are created per rebuild and shared as
                    // editors by all 28 day columns (7 days times 4). Both are wired to
                    // Schedule_cmbWeekly_SelectedIndexChanged. Because they are built only on the
                    // rebuild path, the handler is not attached again on each refill.
                    ComboBox cmbHour = new ComboBox();
                    cmbHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                    cmbHour.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                    cmbHour.SelectedIndexChanged += new EventHandler(this.Schedule_cmbWeekly_SelectedIndexChanged);
                    ComboBox cmbMinute = new ComboBox();
                    cmbMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                    cmbMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                    cmbMinute.SelectedIndexChanged += new EventHandler(this.Schedule_cmbWeekly_SelectedIndexChanged);

                    for (int day = 0; day < 7; day++)
                    {
                        int firstCol = this.GetFirstCellColByDay(day);

                        // Each day's four columns alternate hour, minute, hour, minute, giving two
                        // hour-and-minute pairs per day.
                        gridWeekly.Cols[firstCol].Editor = cmbHour;
                        gridWeekly.Cols[firstCol + 1].Editor = cmbMinute;
                        gridWeekly.Cols[firstCol + 2].Editor = cmbHour;
                        gridWeekly.Cols[firstCol + 3].Editor = cmbMinute;
                    }
                }

                // データ表示
                string terminalNo = SSCommon.TDataListRead(datas, "TS_SCHEDULE_TRANSFER_DST_NODE_NO");
                // Nested as day, then start time, then the entry for that slot.
                Dictionary<int, Dictionary<int, string>> TransferWeeklySched = datas.TransferWeeklySched;

                // The single destination node number goes into cell (2,1), the same cell the
                // clear-only path empties.
                gridWeekly.SetData(2, 1, terminalNo);
                // Every stored slot is passed to DisplayWeeklyScheduleOneDataIx with its day. The
                // start-time key is used only to reach the entry and is not passed on.
                foreach (int day in TransferWeeklySched.Keys)
                {
                    foreach (int start in TransferWeeklySched[day].Keys)
                    {
                        this.DisplayWeeklyScheduleOneDataIx(day, TransferWeeklySched[day][start]);
                    }
                }

                // 週間スケジュールグリッドの選択を解除
                gridWeekly.Row = -1;
                gridWeekly.Col = -1;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on both success and failure, ending the BeginUpdate started above.
                gridWeekly.EndUpdate();
            }
        }

        #endregion
    }
}
