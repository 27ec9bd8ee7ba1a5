/*
 * Sets up and runs the controls of the call settings page. The initializers fill the drop-down
 * lists, give paired radio buttons a shared KeyName and their stored values, and attach one set of
 * combo-box editors to every day of the weekly schedule grid. Copy/paste context menus are built
 * for the door group grid, for its text editor and for the weekly schedule grid. After a paste
 * into the terminal-number column, each pasted row is checked again. The event handlers switch
 * door groups (saving the old group before the new one is loaded), run the bulk IP terminal add
 * dialog, write communication-method picks into the grid and block cell moves on checkbox or
 * header clicks. State shared between these methods includes m_GroupNo, m_DoorGroupTermNoKeyName,
 * m_CalendarDate, m_IndividualScheduleData and m_TimerChgControlData.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// Callページ用の表示クラス
    /// </summary>
    public partial class CallSetting : ChildDisplay
    {
        /// <summary>
        /// ドアホングループのGridの編集する必要があるコントロールの初期化
        /// </summary>
        private void InitializeDoorGroupSetting()
        {
            // Entries go both ways in one table, so a single lookup turns a code into its number
            // ("U" to "1") and a number back into its code ("1" to "U"). The six keys never
            // collide, because codes and digits differ.
            m_ConvertCommMethod.Add("U", "1");
            m_ConvertCommMethod.Add("M", "2");
            m_ConvertCommMethod.Add("SIP", "3");
            m_ConvertCommMethod.Add("1", "U");
            m_ConvertCommMethod.Add("2", "M");
            m_ConvertCommMethod.Add("3", "SIP");

            // Three grid styles offer communication-method combos, and all of them feed the same
            // handler. If a style's editor is not a ComboBox, the as-cast yields null and that
            // style is skipped without error.
            ComboBox cb1 = m_DoorGroup.DoorGroupListGrid.Styles["MulticastAdd"].Editor as ComboBox;
            if (cb1 != null)
            {
                cb1.SelectedIndexChanged += new System.EventHandler(this.DoorGroup_CommMethodCombo_SelectedIndexChanged);
            }

            ComboBox cb2 = m_DoorGroup.DoorGroupListGrid.Styles["UnicastSip"].Editor as ComboBox;
            if (cb2 != null)
            {
                cb2.SelectedIndexChanged += new System.EventHandler(this.DoorGroup_CommMethodCombo_SelectedIndexChanged);
            }

            ComboBox cb3 = m_DoorGroup.DoorGroupListGrid.Styles["UnicastMulticastSip"].Editor as ComboBox;
            if (cb3 != null)
            {
                cb3.SelectedIndexChanged += new System.EventHandler(this.DoorGroup_CommMethodCombo_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 呼出設定の表示に使用するコントロールの初期化
        /// </summary>
        private void InitializeCallConf()
        {
            // The weekly schedule grid is fetched once here, before the try block, and the editor
            // loop further down uses it.
            BaseGrid gd = m_CallConf.gdWeeklySchedule;

            try
            {
                // 呼出再発信機能のラジオボタンの設定
                m_CallConf.rbCallRestartOn.KeyName = "CA_CALL_RESPEN_FUNC";
                m_CallConf.rbCallRestartOff.KeyName = "CA_CALL_RESPEN_FUNC";

                // 曜日固定スケジュールの時、分、呼出グループ、優先度のコンボボックスの設定
                ComboBox cmbHour = new ComboBox();
                ComboBox cmbMinute = new ComboBox();
                ComboBox cmbCallGroup = new ComboBox();
                ComboBox cmbPriority = new ComboBox();
                cmbHour.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                cmbMinute.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                cmbCallGroup.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                cmbPriority.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);

                //コンボボックスを選択のみに設定
                m_CallConf.cmbInputNumber.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbCallConfSound.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbCallConfTime.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbCallCount.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbNormalGroupNumber.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbNormalPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber1.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority1.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber2.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority2.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber3.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority3.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber4.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority4.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber5.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority5.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber6.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority6.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber7.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority7.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbGroupNumber8.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbTimerPriority8.DropDownStyle = ComboBoxStyle.DropDownList;

                m_CallConf.cmbIndStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbIndStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbIndEndHour.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbIndEndMinute.DropDownStyle = ComboBoxStyle.DropDownList;

                
                m_CallConf.cmbIndCallGroup.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbIndPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbCallSound.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallConf.cmbErrSound.DropDownStyle = ComboBoxStyle.DropDownList;

                cmbHour.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbCallGroup.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;

                // ドアホン呼出回数
                m_CallConf.cmbCallCount.Items.AddRange(ComboBoxItems.CallRingCount.Values.ToArray());

                // ドアホンの呼出グループ番号
                object[] groupNo3 = ComboBoxItems.DoorphoneGroupNoVer3.ToArray();
                m_CallConf.cmbGroupNumber1.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber2.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber3.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber4.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber5.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber6.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber7.Items.AddRange(groupNo3);
                m_CallConf.cmbGroupNumber8.Items.AddRange(groupNo3);
                m_CallConf.cmbIndCallGroup.Items.AddRange(groupNo3);
                cmbCallGroup.Items.AddRange(groupNo3);

                // 優先度(データ文字列と表示させる文字列)
                string[] pri3 = ComboBoxItems.Priority3.Values.ToArray();
                string[] pri4 = ComboBoxItems.Priority4.Values.ToArray();
                m_CallConf.cmbCallPriority.Items.AddRange(pri3);
                m_CallConf.cmbNormalPriority.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority1.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority2.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority3.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority4.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority5.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority6.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority7.Items.AddRange(pri3);
                m_CallConf.cmbTimerPriority8.Items.AddRange(pri3);
                m_CallConf.cmbIndPriority.Items.AddRange(pri4);
                cmbPriority.Items.AddRange(pri4);

                // 時間
                m_CallConf.cmbIndStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                m_CallConf.cmbIndStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                m_CallConf.cmbIndEndHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                m_CallConf.cmbIndEndMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                cmbHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                cmbMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());

                //セレクトチェンジイベント
                cmbHour.SelectedIndexChanged += new System.EventHandler(this.CallConf_cmbWeek_SelectedIndexChanged);
                cmbMinute.SelectedIndexChanged += new System.EventHandler(this.CallConf_cmbWeek_SelectedIndexChanged);
                cmbCallGroup.SelectedIndexChanged += new System.EventHandler(this.CallConf_cmbWeek_SelectedIndexChanged);
                cmbPriority.SelectedIndexChanged += new System.EventHandler(this.CallConf_cmbWeek_SelectedIndexChanged);

                // グリッドのエディターに上記、コンボボックスをセット
                for (int day = 0; day < 7; day++)
                {
                    // Each day takes six consecutive columns, beginning at the column that
                    // GetFirstCellColByDay returns. If a day starts at column c, then c and c+2
                    // use the hour combo, c+1 and c+3 the minute combo, c+4 the call group combo
                    // and c+5 the priority combo. Days are numbered 0 to 6.
                    int cell = GetFirstCellColByDay(day);
                    gd.Cols[cell].Editor = cmbHour;
                    gd.Cols[cell + 1].Editor = cmbMinute;
                    gd.Cols[cell + 2].Editor = cmbHour;
                    gd.Cols[cell + 3].Editor = cmbMinute;
                    gd.Cols[cell + 4].Editor = cmbCallGroup;
                    gd.Cols[cell + 5].Editor = cmbPriority;
                }

                // ラジオボタンのマネージャーの設定
                m_CallConf.rbNormalMode.Value = "1";
                m_CallConf.rbTimerMode.Value = "2";
                m_CallConf.rbScheduleMode.Value = "3";
                m_CallConf.rbCallRestartOn.Value = "1";
                m_CallConf.rbCallRestartOff.Value = "2";

                // タイマー呼出先を保持する
                m_TimerChgControlData[0].m_cmbGroupNo = m_CallConf.cmbGroupNumber1;
                m_TimerChgControlData[0].m_cmbPriority = m_CallConf.cmbTimerPriority1;
                m_TimerChgControlData[1].m_cmbGroupNo = m_CallConf.cmbGroupNumber2;
                m_TimerChgControlData[1].m_cmbPriority = m_CallConf.cmbTimerPriority2;
                m_TimerChgControlData[2].m_cmbGroupNo = m_CallConf.cmbGroupNumber3;
                m_TimerChgControlData[2].m_cmbPriority = m_CallConf.cmbTimerPriority3;
                m_TimerChgControlData[3].m_cmbGroupNo = m_CallConf.cmbGroupNumber4;
                m_TimerChgControlData[3].m_cmbPriority = m_CallConf.cmbTimerPriority4;
                m_TimerChgControlData[4].m_cmbGroupNo = m_CallConf.cmbGroupNumber5;
                m_TimerChgControlData[4].m_cmbPriority = m_CallConf.cmbTimerPriority5;
                m_TimerChgControlData[5].m_cmbGroupNo = m_CallConf.cmbGroupNumber6;
                m_TimerChgControlData[5].m_cmbPriority = m_CallConf.cmbTimerPriority6;
                m_TimerChgControlData[6].m_cmbGroupNo = m_CallConf.cmbGroupNumber7;
                m_TimerChgControlData[6].m_cmbPriority = m_CallConf.cmbTimerPriority7;
                m_TimerChgControlData[7].m_cmbGroupNo = m_CallConf.cmbGroupNumber8;
                m_TimerChgControlData[7].m_cmbPriority = m_CallConf.cmbTimerPriority8;
            }
            catch (Exception ex)
            {
                // After the error is shown it is rethrown, so the caller also learns that
                // initialization failed.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 呼出到着設定の表示に使用するコントロールの初期化
        /// </summary>
        private void InitializeCallAri()
        {
            try
            {
                // Both radio buttons share one KeyName, so they bind to the same setting. They
                // differ only by Value: "1" for on and "0" for off. Call restart, in contrast,
                // uses "1" and "2".
                m_CallAri.rbOff.KeyName = "CA_AUTO_ANSWER";
                m_CallAri.rbOn.KeyName = "CA_AUTO_ANSWER";
                m_CallAri.cmbRingingCountContactInput.KeyName = "CA_RINGING_COUNT_CONTACT_INPUT";
                m_CallAri.cmbRingingCountCallBtn.KeyName = "CA_RINGING_COUNT_CALLBTN";
                m_CallAri.cmbCallArrivalSound.KeyName = "CA_RINGING_TONE_VER3";
                m_CallAri.cmbRingingCount.KeyName = "CA_RINGING_COUNT";
                m_CallAri.cmbArraivalPriority.KeyName = "CA_IPCALL_PRIORITY";

                // コンボボックスを選択のみに設定
                m_CallAri.cmbRingingCountCallBtn.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallAri.cmbCallArrivalSound.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallAri.cmbRingingCountContactInput.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallAri.cmbRingingCount.DropDownStyle = ComboBoxStyle.DropDownList;
                m_CallAri.cmbArraivalPriority.DropDownStyle = ComboBoxStyle.DropDownList;

                // コンボボックスにアイテム追加
                // ドア開放操作ボタンの呼出到着時鳴動回数/呼出到着時鳴動回数/呼出到着時鳴動回数をドアホン呼出回数で設定
                m_CallAri.cmbRingingCountCallBtn.SetItems(ComboBoxItems.CallRingCount);
                m_CallAri.cmbRingingCountContactInput.SetItems(ComboBoxItems.CallRingCount);
                m_CallAri.cmbRingingCount.SetItems(ComboBoxItems.CallRingCount);
                m_CallAri.cmbArraivalPriority.SetItems(ComboBoxItems.Priority3);

                // 待受自動応答設定のラジオボタンを設定
                m_CallAri.rbOn.Value = "1";
                m_CallAri.rbOff.Value = "0";
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ラベルの書式設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 18, System.Drawing.FontStyle.Bold);
                // The title text is read from the "CA" tree menu node. Any failure here is shown,
                // but it is not rethrown, so the caller carries on.
                lblTitle.Text = MainDataList.TreeMenuNodes["CA"].NodeText;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ドアホングループ用Gridのコンテキストメニュー初期化
        /// </summary>
        public void DoorGroup_DoorGroupListGrid_InitializeContextMenu()
        {
            // Exceptions are rethrown unchanged, which leaves reporting to the caller.
            try
            {
                BaseGrid grid = m_DoorGroup.DoorGroupListGrid;
                //コンテキストメニューの初期化
                ContextMenuStrip cms = new ContextMenuStrip();
                // Menu items are reached by position further down: index 0 copies and index 1
                // pastes, so the order of these Add calls matters.
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                cms.Items[0].Click += new System.EventHandler(
                    (sender, e) =>
                    {
                        grid.CellRangeCopy();
                    }
                );

                //貼り付け
                cms.Items[1].Click += new System.EventHandler(
                    (sender, e) =>
                    {
                        // After the paste, grid.Selection is read as the range that was pasted.
                        // The checks below rely on the paste leaving the selection over the pasted
                        // cells.
                        grid.TerminalData_CellRangePaste();

                        //ペーストした範囲を設定する
                        CellRange startSheng = grid.Selection;

                        //第一列を含んでいるかの確認
                        if (
                            startSheng.c1 <= 1 &&
                            1 <= startSheng.c2
                        )
                        {
                            string termno = string.Empty;
                            ErrChkCommon errChk = new ErrChkCommon();

                            //取得した行に対して
                            for (int i = startSheng.r1; i <= startSheng.r2; i++)
                            {
                                // Each pasted row's terminal number is read as a string, then
                                // checked one character at a time against the rules for the
                                // current group's key name.
                                termno = SSCommon.TryParseString(grid[i, 1]);

                                //取得した文字ごとに
                                for (int j = 0; j < termno.Length; j++)
                                {
                                    //KEY名によって入力が正しいか確認
                                    if (!errChk.IsPreesKeyFormat(m_DoorGroupTermNoKeyName, termno[j]))
                                    {
                                        termno = string.Empty;
                                        break;
                                    }
                                }
                                //入力が正しい長さでないか確認
                                if (MainDataList.InputStyle.ContainsKey(m_DoorGroupTermNoKeyName))
                                {
                                    termno = SSCommon.StringCut(MainDataList.InputStyle[m_DoorGroupTermNoKeyName].MaxLength, termno);
                                    grid[i, 1] = termno;
                                }

                                //何も入力されていない時
                                if (string.IsNullOrEmpty(termno))
                                {
                                    //各カラムデータをクリアをする
                                    DeleteDoorGroupGridData(i);
                                }
                                else
                                {
                                    // A number in TerminalBaseList is flagged if it is this unit's
                                    // own terminal number or if CanRegisterDeviceTypeInDoorGroup
                                    // rejects it. A number in IPTerminalList is flagged when
                                    // m_ReleaseType is "IX". A number in neither list is always
                                    // flagged. TerminalBaseList is checked first, so it decides
                                    // for a number that appears in both lists.
                                    bool errFlg = false;
                                    //略称もしくは、IPアドレスかを確認「手動入力」
                                    if (MainDataList.TerminalBaseList.ContainsKey(termno))
                                    {
                                        if (termno == SSCommon.g_TerminalNumber)
                                        {
                                            //自親機は追加不可
                                            errFlg = true;
                                        }
                                        else if (!CanRegisterDeviceTypeInDoorGroup(termno))
                                        {
                                            errFlg = true;
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(termno))
                                    {
                                        if ("IX" == m_ReleaseType)
                                        {
                                            //IX-DVのリリース以外は追加不可
                                            errFlg = true;
                                        }
                                    }
                                    else
                                    {
                                        //異常終了の場合赤くセットする
                                        errFlg = true;
                                    }

                                    // The "Error" style is only applied when the cell's shown back
                                    // colour is not already the error colour. A flagged row still
                                    // goes on to SetDoorGroupTerminalData.
                                    if (errFlg)
                                    {
                                        CellRange errChkCell = grid.GetCellRange(i, 1);
                                        if (SSConst.m_ColorErr != errChkCell.StyleDisplay.BackColor)
                                        {
                                            grid.SetCellStyle(i, 1, "Error");
                                        }
                                    }

                                    //名称をセットする
                                    SetDoorGroupTerminalData(termno, i);
                                }
                            }
                        }
                    }
                );

                // This menu belongs to the grid itself. While a text cell is being edited, the
                // editor gets its own menu from DoorGroup_DoorGroupListGrid_SetupEditor.
                grid.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 曜日固定グループ用Gridのコンテキストメニュー初期化
        /// </summary>
        public void CallConf_gdWeeklySchedule_InitializeContextMenu()
        {
            try
            {
                // After a paste, the copy of the weekly schedule held for the calendar has to be
                // brought back in step with the grid.
                BaseGrid grid = m_CallConf.gdWeeklySchedule;
                // コンテキストメニューの初期化
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                cms.Items[0].Click += new System.EventHandler(
                    (sender, e) =>
                    {
                        grid.CellRangeCopy();
                    }
                );

                // 貼り付け
                cms.Items[1].Click += new System.EventHandler(
                    (sender, e) =>
                    {
                        grid.TerminalData_CellRangePaste();

                        // ペーストした範囲を設定する
                        CellRange startSheng = grid.Selection;

                        // 現在表示中のカレンダーを更新するかどうかの確認
                        for (int col = startSheng.c1; col <= startSheng.c2; col++)
                        {
                            // GetDayOfWeekByCol is compared with (int)DayOfWeek, so day numbers
                            // follow that enum, where 0 is Sunday. The calendar view is only
                            // redrawn when a pasted column belongs to the weekday of
                            // m_CalendarDate. UpdateWeekCalendar runs once for every pasted
                            // column, so it can run more than once for the same day.
                            int day = GetDayOfWeekByCol(col);
                            if (day == (int)m_CalendarDate.DayOfWeek)
                            {
                                DisplayCallConfIndividualScheduleData(
                                    m_CalendarDate,
                                    m_IndividualScheduleData,
                                    false);
                            }

                            // 週間スケジュールから保持しているカレンダーの情報を更新する
                            UpdateWeekCalendar(day, m_IndividualScheduleData);
                        }
                    }
                );
                grid.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ドアグループ欄のGridの位置の取得とGrid位置よりカーソルの調整
        /// </summary>
        public void DoorGroup_DoorGroupListGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // This runs each time the grid sets up a cell editor. Only a TextBox editor gets
                // the menu; combo-box editors keep their own.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                if (grid.Editor is System.Windows.Forms.TextBox)
                {
                    // コンテキストメニューの初期化
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    cms.Items[0].Click += new System.EventHandler(
                        (f_sender, f_e) =>
                        {
                            // 入力中のTextBoxをGridにコピーして入力状態を解除する
                            grid.FinishEditing();
                            grid.CellRangeCopy();
                        }
                    );

                    cms.Items[1].Click += new System.EventHandler(
                        (f_sender, f_e) =>
                        {
                            // 入力中のTextBoxをGridにコピーして入力状態を解除する
                            grid.FinishEditing();
                            // From here on the checks repeat the grid-level paste menu line for
                            // line, so a change to the rules for pasted terminal numbers has to be
                            // made in both places.
                            grid.TerminalData_CellRangePaste();

                            // ペーストした範囲を設定する
                            CellRange startSheng = grid.Selection;

                            //第一列を含んでいるかの確認
                            if (
                                startSheng.c1 <= 1 &&
                                1 <= startSheng.c2
                            )
                            {
                                string termno = string.Empty;
                                ErrChkCommon errChk = new ErrChkCommon();

                                //取得した行に対して
                                for (int i = startSheng.r1; i <= startSheng.r2; i++)
                                {
                                    termno = SSCommon.TryParseString(grid[i, 1]);

                                    //取得した文字ごとに
                                    for (int j = 0; j < termno.Length; j++)
                                    {
                                        //KEY名によって入力が正しいか確認
                                        if (!errChk.IsPreesKeyFormat(m_DoorGroupTermNoKeyName, termno[j]))
                                        {
                                            termno = string.Empty;
                                            break;
                                        }
                                    }

                                    //入力が正しい長さでないか確認
                                    if (MainDataList.InputStyle.ContainsKey(m_DoorGroupTermNoKeyName))
                                    {
                                        termno = SSCommon.StringCut(MainDataList.InputStyle[m_DoorGroupTermNoKeyName].MaxLength, termno);
                                        grid[i, 1] = termno;
                                    }

                                    //何も入力されていない時
                                    if (string.IsNullOrEmpty(termno))
                                    {
                                        //各カラムデータをクリアをする
                                        DeleteDoorGroupGridData(i);
                                    }
                                    else
                                    {
                                        bool errFlg = false;
                                        //略称もしくは、IPアドレスかを確認「手動入力」
                                        if (MainDataList.TerminalBaseList.ContainsKey(termno))
                                        {
                                            if (termno == SSCommon.g_TerminalNumber)
                                            {
                                                //自親機は追加不可
                                                errFlg = true;
                                            }
                                            else if (!CanRegisterDeviceTypeInDoorGroup(termno))
                                            {
                                                errFlg = true;
                                            }
                                        }
                                        else if (MainDataList.IPTerminalList.ContainsKey(termno))
                                        {
                                            if ("IX" == m_ReleaseType)
                                            {
                                                //IX-DVのリリース以外は追加不可
                                                errFlg = true;
                                            }
                                        }
                                        else
                                        {
                                            //異常終了の場合赤くセットする
                                            errFlg = true;
                                        }

                                        if (errFlg)
                                        {
                                            CellRange errChkCell = grid.GetCellRange(i, 1);
                                            if (SSConst.m_ColorErr != errChkCell.StyleDisplay.BackColor)
                                            {
                                                grid.SetCellStyle(i, 1, "Error");
                                            }
                                        }

                                        //名称をセットする
                                        SetDoorGroupTerminalData(termno, i);

                                    }
                                }
                            }
                        }
                    );

                    // A new menu is built each time the editor is set up, and it replaces the
                    // editor's previous one.
                    grid.Editor.ContextMenuStrip = cms;
                }


            }
            catch (Exception ex)
            {
                // Here errors are only shown and not rethrown, so a failed setup leaves the editor
                // in use without the custom menu.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ドアホングループ設定にグループ番号のコンボボックスが変化した時の処理
        /// ①変更前のグループのグループ設定をディクショナリに保存する
        /// ②変更後のグループのグループ設定をディクショナリから呼び出し表示
        /// </summary>
        private void DoorGroup_cmbInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The combo shows display text, and GetDicsStringKey looks up which GroupNumber
                // key has that text, giving the group number.
                string selectedItem = SSCommon.TryParseString(m_DoorGroup.cmbInputNumber.SelectedItem);
                string selectedGroupNo = SSCommon.GetDicsStringKey(ComboBoxItems.GroupNumber, selectedItem);

                string strMsg = string.Empty;

                // Picking the group that is already shown does nothing, so the same data is never
                // saved and then reloaded.
                if (selectedGroupNo == m_GroupNo)
                {
                    // 変更があるのは同じグループ番号以外のため同じだったら戻る
                    return;
                }

                // If the current group's data fails validation, a warning is shown and the combo
                // goes back to the text for m_GroupNo. Nothing is saved, and the old group stays
                // on screen.
                if (!CheckDoorGroupSettingData(ref strMsg))
                {
                    SSCommon.MessageWarning(strMsg);
                    m_DoorGroup.cmbInputNumber.SelectedItem = ComboBoxItems.GroupNumber[m_GroupNo];
                    return;
                }

                //端末情報を取得
                ConfigFiles.TerminalDataList terList = MainDataList.TerminalList;

                // グリッドの情報を端末情報に保存する
                SaveDoorGroupData(ref terList, m_GroupNo);

                // 表示するグループNoを現在表示しているグループNoの値に変更する
                m_GroupNo = selectedGroupNo;
                // The grid was saved under the old m_GroupNo before the number was switched. The
                // key name has to follow the new group so that later paste checks use its input
                // rules, and ClearDoorGroupData is then given the new group number.
                m_DoorGroupTermNoKeyName = GetDoorGroupTermNoKeyName(m_GroupNo);

                // グループ選択したグループNoの端末情報値をgrid情報に展開する
                ClearDoorGroupData(terList, m_GroupNo);
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown. If the failure comes after the save, the grid
                // and m_GroupNo may not match.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 追加ボタンイベント(IP端末一括追加を押下した時)
        /// </summary>
        private void DoorGroup_btnIpTermRegist_Click(object sender, EventArgs e)
        {
            // The connection starts as null so that the finally block can always call
            // CloseDataBese, even if opening it threw.
            SQLiteConnection cn = null;
            try
            {
                Parent parent = (Parent)MdiParent;
                // 読み込みのみモードの為読込み専用で現在内容を保存するか確認する
                cn = SQLCommon.OpenDataBese(true);
                // If the user cancels the save prompt, the whole bulk add stops, and finally still
                // closes the connection.
                DialogResult isChoice = parent.IsFinishSave(cn);
                if (DialogResult.Cancel == isChoice)
                {
                    return;
                }

                // The dialog is disposed when the using block ends. The same connection is passed
                // to UpdateCallSettingData after OK.
                using (IPTermAddressCreate dialog = new IPTermAddressCreate())
                {
                    DialogResult result = dialog.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        //IP端末一括追加を押下した時
                        //呼出設定を更新する
                        UpdateCallSettingData(cn);
                    }

                    // UpdateLocation is checked whatever the dialog returned, so the selected
                    // terminal panel can be cleared even when the dialog was cancelled.
                    if (dialog.UpdateLocation)
                    {
                        //場所情報が更新された時のみ選択端末情報をクリアする
                        parent.m_SelTerPanel.ClearTerminalData();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cn);
            }

            return;
        }

        /// <summary>
        /// ドアホングループリストの通信方式のコンボボックス変更イベント
        /// </summary>
        private void DoorGroup_CommMethodCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Three style editors share this handler, so the sending combo is taken from
                // sender. The target cell is the grid's current Row and Col.
                ComboBox cb = sender as ComboBox;
                if (cb == null)
                {
                    return;
                }

                string value = SSCommon.TryParseString(cb.SelectedItem);
                BaseGrid grid = m_DoorGroup.DoorGroupListGrid;

                // 変更前のデータが同じだったら変更箇所に表示させない
                int iRow = grid.Row;
                int iCol = grid.Col;
                // The edit flag is only set while g_ControlUpdateValue is true and the pick
                // differs from the cell's user data. It is never cleared here, and the value is
                // written to the cell in every case.
                if (SSCommon.g_ControlUpdateValue)
                {
                    if (SSCommon.TryParseString(grid.GetUserData(iRow, iCol)) != value)
                    {
                        // 設定ファイルを変更(編集した場合)は、変更オブジェクトの色を変えて表示する
                        SSCommon.g_EditFlag = true;
                    }
                }
                grid.SetData(iRow, iCol, value);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 選択時にセルを動かさないようにする。
        /// ドアホングループ欄でのチェックボックスのチェック、外した時に別のセルが選択される
        /// ※ドアホングループ欄のチェックボックスはソートボタンを兼ねているから。
        /// </summary>
        private void Grid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // A press on a checkbox or a column header is cancelled before the grid handles
                // it, so the selected cell does not move. Presses on any other hit type pass
                // through unchanged.
                HitTestInfo hit = grid.HitTest(e.X, e.Y);
                HitTestTypeEnum type = hit.Type;
                if (HitTestTypeEnum.Checkbox == type || HitTestTypeEnum.ColumnHeader == type)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
