/*
 * Checks the call-tone settings a user has entered and reloads the call, door-group, arrival-sound
 * and ToF screens from stored terminal data. Checks run in a fixed order and stop at the first
 * failure: they put focus on the offending control and return false, with a warning built by
 * putting a bracketed path of labels into the "[ReplaceString]" slot of MsgWarTermUpdate. Loading
 * reads the selected terminal's values, fills each panel, then applies the input-enable rules.
 * While panels are filled, SSCommon.g_ControlUpdateValue is held false, and it is set back
 * afterwards even when loading throws.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 呼出・来訪者設定クラスです。
    /// </summary>
    public partial class CallSetting : ChildDisplay
    {
        /// <summary>
        /// 呼出音情報の入力なしチェックを行います。
        /// </summary>
        /// <param name="SqlConn">SQLiteConnectionオブジェクト</param>
        /// <param name="strMsg">出力メッセージ</param>
        /// <returns>チェック結果(正常：true、エラー：false)</returns>
        private bool CheckCallConfInputNoData(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Starts false, so every early return below reports failure, and it only becomes true
            // once every mode-specific check has passed.
            bool isOk = false;
            string strData = string.Empty;
            bool isBlank = false;

            try
            {
                //コンポーネントチェッククラス生成
                ErrChkCommon ErrChk = new ErrChkCommon();

                // ・地震放送呼出音備考入力チェック
                // ・時間帯毎仕様変更輻輳音備考入力チェック
                if (Device.IsJate(m_DeviceTypeName))
                {
                    // ・輻輳音備考
                    if (!ErrChk.IsNotErrInputData(m_CallConf.txtCallConfTime, m_CallConf.lblCallConfTime.Text,
                                                  ref strMsg, false))
                    {
                        // For this device family the remark text box is always checked, whatever
                        // timing is chosen in the combo box.
                        m_CallConf.txtCallConfTime.Focus();
                        return isOk;
                    }
                }
                else
                {
                    // ・地震放送呼出音
                    string Timeing = SSCommon.GetDicsStringKey(ComboBoxItems.CallRingTime, m_CallConf.cmbCallConfTime.Text);

                    // The remark is required only when the key looked up for the chosen timing
                    // text is non-empty and not "-1"; otherwise this check is skipped.
                    if (!string.IsNullOrEmpty(Timeing) && Timeing != "-1" &&
                                                  !ErrChk.IsNotErrInputData(m_CallConf.txtCallConfTime, m_CallConf.lblCallConfTime.Text,
                                                  ref strMsg, false))
                    {
                        m_CallConf.txtCallConfTime.Focus();
                        return isOk;
                    }
                }

                // Group number and priority target are only checked for interphone devices, and
                // only while the group number box is enabled.
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    if (m_CallConf.txtCallGroupNumber.Enabled)
                    {
                        strData = m_CallConf.txtCallGroupNumber.Text;

                        // 優先対象(ターゲット)取得
                        string target = SSCommon.TryParseString(m_CallConf.cmbCallPriority.SelectedItem);

                        // グループ番号、対象(ターゲット)選択状態
                        isBlank = string.IsNullOrEmpty(strData);
                        // A missing target fails even when the group number is blank, so the
                        // target check runs before the group number check.
                        if (string.IsNullOrEmpty(target))
                        {
                            // ターゲット漏れエラー
                            strMsg = MainDataList.TreeMenuNodes["CA_RING_CONF_TONE"].NodeText;
                            // The message reads as a path: menu node text, then the target label,
                            // then the priority label, each joined by the language's bracket
                            // strings.
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblCallConfTarget.Text;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblCallPriority.Text;
                            strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                            m_CallConf.cmbCallPriority.Focus();
                            return isOk;
                        }

                        // グループ番号チェック
                        if (!isBlank && !SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, strData, m_CallConf.lblCallGroupNumber.Text, ref strMsg))
                        {
                            // SelectAll lets the user type over the rejected group number straight
                            // away.
                            m_CallConf.txtCallGroupNumber.Focus();
                            m_CallConf.txtCallGroupNumber.SelectAll();
                            return isOk;
                        }
                    }
                }

                // 通常モード ・呼出音・来訪音のプルダウンチェック
                if (m_CallConf.rbNormalMode.Checked)
                {
                    // Non-interphone devices only; interphones already had their priority checked
                    // in the group block above.
                    if (!Device.IsInterphone(m_DeviceTypeName) && m_CallConf.cmbNormalPriority.Enabled)
                    {
                        if (string.IsNullOrEmpty(SSCommon.TryParseString(m_CallConf.cmbNormalPriority.SelectedItem)))
                        {
                            strMsg = MainDataList.TreeMenuNodes["CA_RING_CONF_TONE"].NodeText;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblNormalModeSetting.Text;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblNormalPriority.Text;
                            strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                            m_CallConf.cmbNormalPriority.Focus();
                            return isOk;
                        }
                    }
                }

                // 時間帯毎仕様変更モード ・呼出音・来訪音のプルダウンチェック
                if (m_CallConf.rbTimerMode.Checked)
                {
                    BaseComboBox cmb = null;
                    // Walks all eight time-band rows in order and stops at the first one with no
                    // priority selected.
                    for (int i = 0; i < 8; i++)
                    {
                        // ・時間帯毎仕様変更呼出音・来訪音
                        cmb = m_TimerChgControlData[i].m_cmbPriority;
                        if (string.IsNullOrEmpty(SSCommon.TryParseString(cmb.SelectedItem)))
                        {
                            strMsg = MainDataList.TreeMenuNodes["CA_RING_CONF_TONE"].NodeText;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblTimerChangeSetting.Text;
                            // The row number is shown one-based: a failure at i = 2 appends the
                            // group-number label followed by "3".
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose +
                                      SSConstLanguage.LanguageData.CmnBracketsHyphenOpen +
                                      m_CallConf.lblChangeGroupNumber.Text + (i + 1);
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strMsg += m_CallConf.lblTimerPriority.Text;
                            strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                            cmb.Focus();
                            return isOk;
                        }
                    }

                    // ・時間帯毎仕様変更時刻
                    if (!ErrChk.IsNotErrInputData(m_CallConf.txtTimerTime, m_CallConf.lblTimerTime.Text,
                                                  ref strMsg, false))
                    {
                        // The time field is checked only after all eight priority combos have a
                        // selection.
                        m_CallConf.txtTimerTime.Focus();
                        return isOk;
                    }
                }

                // スケジュールモード ・曜日設定入力チェック
                if (m_CallConf.rbScheduleMode.Checked)
                {
                    // 曜日設定
                    if (!CheckCallConfWeeklySchedule(ref strMsg))
                    {
                        // The weekly check fills strMsg and moves focus itself, so this only
                        // passes its result on.
                        return isOk;
                    }
                }

                // Reached only when no enabled check failed; a mode whose radio button is off adds
                // no checks.
                isOk = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // The error is logged here and rethrown; CheckCallConfData catches it again.
                throw;
            }
            return isOk;
        }

        /// <summary>
        /// 呼出音情報の曜日設定の入力なしチェックを行います。
        /// </summary>
        /// <param name="strMsg">出力メッセージ</param>
        /// <returns>チェック結果(正常：true、エラー：false)</returns>
        private bool CheckCallConfWeeklySchedule(ref string strMsg)
        {
            // Starts true and is cleared by the first bad row, so the selection goes to the
            // earliest error in day order.
            bool isOk = true;
            BaseGrid grid = m_CallConf.gdWeeklySchedule;
            bool isRowOk = false;
            int firstCellCol = 0;

            try
            {
                // 曜日ごとに2行目以降をチェック
                for (int day = 0; day < 7; day++)
                {
                    // Each day owns a block of six columns that starts at the column given by
                    // GetFirstCellColByDay.
                    firstCellCol = GetFirstCellColByDay(day);
                    // Data rows start at index 2, so rows 0 and 1 are never checked or recoloured.
                    for (int row = 2; row < grid.Rows.Count; row++)
                    {
                        isRowOk = CheckCallConfWeeklyScheduleOneData(row, firstCellCol);
                        if (!isRowOk && isOk)
                        {
                            // 最初のエラー行を選択
                            isOk = false;
                            // Selects the six cells of the first bad row, firstCellCol through
                            // firstCellCol + 5.
                            grid.Select(row, firstCellCol, row, firstCellCol + 6 - 1, true);
                        }
                        // Runs for every row, good or bad, so colours from earlier checks are
                        // replaced and all bad rows are marked, not only the first.
                        SetCallConfWeeklyScheduleBackColor(row, firstCellCol, isRowOk);
                    }
                }

                if (!isOk)
                {
                    // The message is built only once, however many rows failed.
                    strMsg = MainDataList.TreeMenuNodes["CA_RING_CONF_TONE"].NodeText;
                    strMsg += SSConstLanguage.LanguageData.CmnBracketsClose;
                    strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                    strMsg += m_CallConf.lblWeeklySchedule.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    grid.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return isOk;
        }

        /// <summary>
        /// 曜日設定の1行分(6セル)が全て入力済み、または全て未入力かチェックを行います。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="firstCellCol">曜日の先頭列</param>
        /// <returns>チェック結果(正常：true、エラー：false)</returns>
        private bool CheckCallConfWeeklyScheduleOneData(int row, int firstCellCol)
        {
            // A row passes only if all six cells are blank or all six are filled.
            bool isOk = false;
            BaseGrid grid = m_CallConf.gdWeeklySchedule;
            int col = 0;
            int inputCount = 0;

            try
            {
                for (int i = 0; i < 6; i++)
                {
                    col = firstCellCol + i;
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(row, col))))
                    {
                        // Blank cells before any input are skipped; once a cell has been filled,
                        // any later blank fails the row. For example, three filled cells then a
                        // blank fail at i = 3.
                        if (inputCount == 0)
                        {
                            continue;
                        }
                        return isOk;
                    }

                    inputCount++;
                    // inputCount equals i + 1 only when every cell so far was filled, so a blank
                    // first cell followed by a filled one fails at i = 1 (count 1, expected 2).
                    if (i + 1 != inputCount)
                    {
                        return isOk;
                    }
                }

                // Reached when the loop ends without failing, meaning no cells or all six were
                // filled.
                isOk = true;
            }
            catch (Exception)
            {
                throw;
            }

            return isOk;
        }

        /// <summary>
        /// 呼出音情報のスケジュールモード1行目以降の入力なしチェックを行います。
        /// </summary>
        /// <param name="strStartTimeH">時刻1開始時(H)</param>
        /// <param name="strStartTimeM">時刻1開始時(M)</param>
        /// <param name="strEndTimeH">時刻1終了時(H)</param>
        /// <param name="strEndTimeM">時刻1終了時(M)</param>
        /// <param name="strGroup">グループ</param>
        /// <param name="strPriority">優先</param>
        /// <returns>チェック結果(正常：true、エラー：false)</returns>
        private bool CheckCallConfScheduleOneData(string strStartTimeH, string strStartTimeM,
            string strEndTimeH, string strEndTimeM, string strGroup, string strPriority)
        {
            bool isOk = false;

            // True only if all six parts are non-null and non-empty; a single missing part makes
            // the row fail.
            if (!string.IsNullOrEmpty(strStartTimeH) && !string.IsNullOrEmpty(strStartTimeM) &&
                !string.IsNullOrEmpty(strEndTimeH) && !string.IsNullOrEmpty(strEndTimeM) &&
                !string.IsNullOrEmpty(strGroup) && !string.IsNullOrEmpty(strPriority))
            {
                isOk = true;
            }

            return isOk;
        }

        /// <summary>
        /// 呼出音データチェックを行います。
        /// </summary>
        /// <param name="SqlConn">SQLiteConnectionオブジェクト</param>
        /// <param name="strMsg">出力メッセージ</param>
        /// <returns>チェック結果(正常：true、エラー：false)</returns>
        private bool CheckCallConfData(SQLiteConnection SqlConn, ref string strMsg)
        {
            bool isOk = false;

            try
            {
                // Currently this is the only data check, so its result and message are passed on
                // unchanged.
                isOk = CheckCallConfInputNoData(SqlConn, ref strMsg);
                if (!isOk)
                {
                    return isOk;
                }

                isOk = true;
            }
            catch (Exception ex)
            {
                // Unlike the other checks, this does not rethrow: the error is logged and the
                // method returns false.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

            return isOk;
        }
        #region IChildFormメンバ

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <param name="strMsg">出力メッセージ</param>
        /// <returns>整合性チェック結果(整合性あり:true、整合性なし:false)</returns>
        public bool IsConsistency(ref string strMsg)
        {
            // No consistency rules apply to this screen, so the result is always true.
            bool isOk = false;

            try
            {

                // すべての正常処理は条件外となるため、なにもチェック不要
                // ・セッション
                // ・姿勢角度
                // ・備考欄

                isOk = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return isOk;
        }

        /// <summary>
        /// 選択端末情報表示をクリアさせます。
        /// </summary>
        public void ClearTerminalData()
        {
            try
            {
                // Layout is suspended while many controls change and is resumed in finally even if
                // loading throws.
                this.SuspendLayout();

                TerminalDataList datas = MainDataList.TerminalList;
                // Throws if the current terminal number has no entry in TerminalBaseList.
                TerminalBaseDataList basedatas = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                // The call and option input schedules are kept in SCHED_GROUP.txt, where the List View reads them
                SSCommon.IsScheduleDataReadCallSend(SSCommon.g_TerminalNumber, ref datas);

                // 機器タイプ
                m_DeviceType = SSCommon.TBDataListRead(basedatas, "BI_DEVICE_TYPE");
                if (string.IsNullOrEmpty(m_DeviceType))
                {
                    // A terminal with no stored device type cannot be shown; the exception is
                    // logged and rethrown by the catch below.
                    throw new Exception();
                }
                // m_DeviceTypeName must be set before the Clear and InputControl calls, because
                // they branch on it.
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;
                // リリース区分
                m_ReleaseType = SSCommon.ChkReleaseType(basedatas);

                // Held false while stored values are pushed into the controls; finally sets it
                // back to true, not to its earlier value.
                SSCommon.g_ControlUpdateValue = false;
                // 基本
                ClearCallBasic(datas);
                // 玄関子機グループ設定
                ClearDoorGroupSetting(datas);
                // 呼出音設定
                ClearCallConfSound(datas);
                // 来訪音設定
                ClearCallArrivalSound(datas);
                //ToF
                ClearTofSensor(datas);

                // 入力可能設定実行
                InputControlCallBasic();
                // The input-enable rules run after all panels are filled, so they see the values
                // just loaded.
                InputControlDoorGroupSetting();
                InputControlCallConf();
                InputControlCallArrivalSoundSetting();

                InputControlTofSesor();

                // Column text alignment is set again after the arrival-sound grids are filled.
                m_CallAri.ButtonSoundListGrid.SetColsTextAlign();
                m_CallAri.ContactSoundListGrid.SetColsTextAlign();

                // 時間帯毎仕様変更用カレンダーコントロールRefresh
                m_CallConf.cldIndividualSchedule.Invalidate();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Always set to true here, unlike UpdateCallSettingData, which puts back the value
                // it saved.
                SSCommon.g_ControlUpdateValue = true;
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 呼出・来訪設定情報を更新させます
        /// </summary>
        /// <param name="SqlConn">SQLiteConnectionオブジェクト</param>
        public void UpdateCallSettingData(SQLiteConnection SqlConn)
        {
            // Holds the flag's value from before this call so finally can put it back, including
            // when it was false.
            bool savedControlUpdateValue = false;
            try
            {
                // 選択されている端末情報の設定値を更新
                TerminalDataList datas = new TerminalDataList();
                // A fresh list is filled from the database and then replaces
                // MainDataList.TerminalList, so later reads see the stored values.
                SSCommon.SettingDataInit(ref datas);
                SSCommon.IsDBDataAllRead(SqlConn, SSCommon.g_TerminalNumber, ref datas, false, null);
                MainDataList.TerminalList = datas;

                savedControlUpdateValue = SSCommon.g_ControlUpdateValue;
                SSCommon.g_ControlUpdateValue = false;

                // Only the door group currently shown (m_GroupNo) and the arrival sounds are
                // reloaded; the other panels keep what is on screen.
                ClearDoorGroupData(datas, m_GroupNo);
                ClearCallArrivalSound(datas);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = savedControlUpdateValue;
            }
        }

        /// <summary>
        /// ロケーション情報を更新させます
        /// </summary>
        /// <param name="pForm">親フォーム</param>
        public void UpdateLocationData(Parent pForm)
        {
            // Both grids are held in update mode while every row is rewritten, and released in
            // finally.
            try
            {
                m_CallAri.ButtonSoundListGrid.BeginUpdate();
                m_CallAri.ContactSoundListGrid.BeginUpdate();

                // 行数
                int digit = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                // 呼出音
                for (int row = 0; row < m_CallAri.ButtonSoundListGrid.Rows.Count; row++)
                {
                    // Rows whose terminal number is in neither terminal list are left as they are.
                    SetCallAriTerminalData(m_CallAri.ButtonSoundListGrid, row, digit);
                }

                // 来訪音
                for (int row = 0; row < m_CallAri.ContactSoundListGrid.Rows.Count; row++)
                {
                    SetCallAriTerminalData(m_CallAri.ContactSoundListGrid, row, digit);
                }

                // 位置情報を更新
                pForm.m_SelTerPanel.ClearTerminalData();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                m_CallAri.ButtonSoundListGrid.EndUpdate();
                m_CallAri.ContactSoundListGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 一覧を設定します。
        /// </summary>
        /// <param name="grid">グリッドコントロール</param>
        /// <param name="row">行</param>
        /// <param name="digit">桁数</param>
        private void SetCallAriTerminalData(BaseGrid grid, int row, int digit)
        {
            // Column 0 shows "index / terminal / name / location / type", built from the terminal
            // number kept as user data in that same cell.
            try
            {
                string index = string.Empty;
                string term = string.Empty;
                string terName = string.Empty;
                string location = string.Empty;
                string typeName = string.Empty;

                //行Index
                index = SSCommon.ZeroFillFormat(row + 1, digit);
                //端末番号
                term = SSCommon.TryParseString(grid.GetUserData(row, 0));
                //端末情報(端末名、端末位置、機器種別名)のディクショナリから、端末番号に対応する端末情報を取得
                if (MainDataList.TerminalBaseList.ContainsKey(term))
                {
                    // Ordinary terminals are looked up first and get a device type name as well.
                    TerminalBaseDataList baseDatas = MainDataList.TerminalBaseList[term];

                    //端末名、位置情報取得
                    terName = SSCommon.TBDataListRead(baseDatas, "BI_DEVICE_NAME");
                    location = SSCommon.TBDataListRead(baseDatas, "BI_LOCATION");

                    //機器種別名取得
                    typeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(baseDatas, "BI_DEVICE_TYPE"));
                }
                else if (MainDataList.IPTerminalList.ContainsKey(term))
                {
                    // IP terminals have no device type here, so the line ends with an empty type
                    // part.
                    TerminalBaseDataList datas = MainDataList.IPTerminalList[term];

                    //端末情報(端末名、端末位置)のディクショナリから、端末番号に対応する端末情報を取得
                    terName = SSCommon.TBDataListRead(datas, "SI_IP_TERMINAL_NAME");
                    location = SSCommon.TBDataListRead(datas, "SI_IP_TERMINAL_LOC");
                }
                else
                {
                    // 端末検索結果に端末が無い場合、スルー
                    return;
                }

                string terData = index + " / " + term + " / " + terName +
                                 " / " + location + " / " + typeName;
                grid.SetData(row, 0, terData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 取得したレコードから基本を表示
        /// </summary>
        /// <param name="datas">端末設定へのデータ管理クラス</param>
        private void ClearCallBasic(TerminalDataList datas)
        {
            try
            {
                // 呼出ボタン機能
                string callBtnFunc = SSCommon.TDataListRead(datas, "CA_CALLBTN_FUNC");
                // The stored string is used directly as the combo box's selected value.
                m_CallBasic.cmbCallButtonChange.SelectedValue = callBtnFunc;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 取得したレコードからToFセンサー設定を表示
        /// </summary>
        /// <param name="datas">端末設定へのデータ管理クラス</param>
        private void ClearTofSensor(TerminalDataList datas)
        {
            // ToFセンサー機能
            try
            {
                // "1" checks Use and "2" checks Not Use; any other value, including empty, leaves
                // both radio buttons as they were.
                string Use = SSCommon.TDataListRead(datas, "CA_TOF_SENSOR_FUNC");
                // 利用する
                if ("1" == Use)
                {
                    m_TofSensor.rbTofSensorFuncUse.Checked = true;
                }
                // 利用しない
                else if ("2" == Use)
                {
                    m_TofSensor.rbTofSensorFuncNotUse.Checked = true;
                }

                // ToFセンサー投射間隔
                string dectInterval = SSCommon.TDataListRead(datas, "CA_TOF_CALL_DETECT_INTERVAL");
                // Interval and sensitivity are set from stored values whatever the function
                // setting is.
                m_TofSensor.cmbTofCallDetectInterval.SelectedValue = dectInterval;
                // 投射間隔感度
                string sensitive = SSCommon.TDataListRead(datas, "CA_TOF_CALL_SENSITIVE");
                m_TofSensor.cmbTofCallSensitive.SelectedValue = sensitive;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 取得したレコードから玄関子機グループ設定を表示
        /// </summary>
        /// <param name="datas">端末設定へのデータ管理クラス</param>
        private void ClearDoorGroupSetting(TerminalDataList datas)
        {
            try
            {
                // Held in update mode until finally, which also covers the early return below.
                m_DoorGroup.DoorGroupListGrid.BeginUpdate();

                // 行数、中身を一旦クリア
                m_DoorGroup.DoorGroupListGrid.Rows.Count = 1 + 0; // 0+ヘッダー

                //////////////////
                // メッセージ欄(機種により文言を切替)
                //////////////////
                if (Device.IsIXDoorphone(m_DeviceTypeName))
                {
                    // The caution label text depends on device type: one message for this family,
                    // a required-mark message for the two named types, and hidden for all others.
                    m_DoorGroup.lblDoorGroupCaution4.Text = SSConstLanguage.LanguageData.SelLinkDoorPhoneCaution_1;
                    m_DoorGroup.lblDoorGroupCaution4.Visible = true;
                }
                else if ("IX-RS" == m_DeviceTypeName || "IX-RST" == m_DeviceTypeName)
                {
                    m_DoorGroup.lblDoorGroupCaution4.Text =
                        SSConstLanguage.LanguageData.DtlCommonLblReqMark + SSConstLanguage.LanguageData.CaLblDoorGroupRSCaution;
                    m_DoorGroup.lblDoorGroupCaution4.Visible = true;
                }
                else
                {
                    m_DoorGroup.lblDoorGroupCaution4.Visible = false;
                }

                // 入力No.の初期化
                m_DoorGroup.cmbInputNumber.Items.Clear();

                // Note that the second condition compares the device type key, not its display
                // name.
                if (!Device.IsInterphone(m_DeviceTypeName) && "IXW-MA" != m_DeviceType)
                {
                    // 入力No.にキー値ではなく表示値を設定
                    // コンボボックスにアイテムを設定
                    m_DoorGroup.cmbInputNumber.Items.AddRange(ComboBoxItems.GroupNumber.Values.ToArray());
                }
                else
                {
                    //インターホンと屋敷設定時はグループを設定しない
                    return;
                }

                // 行数を設定
                m_DoorGroup.DoorGroupListGrid.Rows.Count = 1 + 20; // 20+ヘッダー

                // No.列を設定
                int digit = SSCommon.GetMaximumNumberOfDisplayDigits(20);
                // Fills the No. column with 1 through 20, zero-padded to the digit width worked
                // out for 20.
                int InsertIndex = 1;
                for (int row = 1; row < (1 + 20); row++)
                {
                    m_DoorGroup.DoorGroupListGrid.SetData(row, 0,
                        SSCommon.ZeroFillFormat(InsertIndex, digit));
                    InsertIndex++;
                }

                // Each of the 20 rows gets select and delete buttons, and columns 1, 6 and 7 get
                // the editable, hidden and uneditable styles.
                for (int row = 1; row < (1 + 20); row++)
                {
                    // 選択・削除ボタンを追加
                    m_DoorGroup.DoorGroupListGrid.AddTerSelBtn(row, "DCG_SEL");
                    m_DoorGroup.DoorGroupListGrid.AddDelBtn(row, "DCG_DEL");

                    // 編集可能色を設定
                    m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, 1, "Editable");
                    // 空白列は非表示色
                    m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, 6, "StyleNone");
                    // 削除データ列は編集不可色を設定
                    m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, 7, "UnEditable");
                }

                // 入力Noは1固定
                m_GroupNo = "1";
                // Puts the combo box on the display value for key "1" and sets the key name before
                // the grid is filled for that group.
                m_DoorGroup.cmbInputNumber.SelectedItem = ComboBoxItems.GroupNumber[m_GroupNo];
                // グループ番号ごとキー名
                m_DoorGroupTermNoKeyName = GetDoorGroupTermNoKeyName(m_GroupNo);

                // The grid must already have its 20 rows before this is called to fill them.
                ClearDoorGroupData(datas, m_GroupNo);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Runs on the early return too, so the grid is left with only its header row and
                // out of update mode.
                m_DoorGroup.DoorGroupListGrid.EndUpdate();
            }
        }
    }
}
