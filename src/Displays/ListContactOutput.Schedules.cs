/*
 * Handles the schedule part of the contact-output grid gdBase. It forces relay option cells when a
 * usage cell changes, moves the grid to another calendar date, checks edited schedule rows, loads
 * one date's individual schedule into a row, and writes weekly and individual schedules back
 * through SSCommon. Each schedule slot takes four grid columns (start hour, start minute, end
 * hour, end minute), named per key in the parallel lists m_dicMidListSchSH, SM, EH and EM;
 * m_IndividualSchedule gives, per key, the column index where individual slots begin. Saving
 * depends on call order: IsCheckSched leaves m_aryEditRows filled only when every slot passes, and
 * SchedSave then writes just those rows. The check, load and save paths skip terminals whose
 * release type is "IX".
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class ListContactOutput : ChildDisplay
    {
        //--------------------------------------------------
        // @brief 出力指定項目の制御
        // @param strKeyName: キー項目
        // @param intRow:     行番号
        // @param intCol:     カラム番号
        // @param strColName: カラム名
        //--------------------------------------------------        
        public void ChgComboBoxRelaySetting(string strKeyName, int intRow, int intCol, string strColName)
        {
            // Acts only when the changed cell's value, read as a string, is anything other than
            // "1", and only for key name "IXW-MA". The usage column of output N (1 to 10) then
            // sets that row's OPTIONRELAY column for the same N to "2".
            try
            {
                // 関係コードの変更時の操作
                if (SSCommon.TryParseString(gdBase.GetData(intRow, intCol)) != "1")
                {
                    if (strKeyName == "IXW-MA")
                    {
                        // Each case maps one usage column to its relay column by output number;
                        // any other column name falls to the default branch and changes nothing.
                        switch (strColName)
                        {
                            case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_1_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_2_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_2_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_3_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_3_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_4_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_4_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_5_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_5_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_6_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_6_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_7_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_7_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_8_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_8_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_9_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_9_OPTIONRELAY", "2");
                                break;
                            case "CU_CONTACT_OUTPUT_10_USAGE_VER3":
                                gdBase.SetData(intRow, "CU_CONTACT_OUTPUT_10_OPTIONRELAY", "2");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                // Rethrown unchanged with no logging here, so the caller receives the same
                // exception and stack trace.
                throw;
            }
        }

        /// <summary>
        /// 次への操作
        /// </summary>
        /// <param name="SqlConn">SQLite DataBase</param>
        /// <param name="dtDate">対象の日付</param>
        public void NextSchedule(SQLiteConnection SqlConn, DateTime dtDate)
        {
            // Moves the grid to a new date while a message dialog runs on its own thread and
            // painting is suspended. The finally block always resumes painting and ends the dialog
            // through Invoke, even when RedisplayGrid throws.
            try
            {
                // スレッドを作成
                SSCommon.CreateMessageThread(this, MessageCommon.MsgExec,
                                                    MessageCommon.MsgExecIndividualSchedule);

                // Gridを再描画させない
                gdBase.BeginUpdate();

                // This is a shared static field, so every later reader sees this date, including
                // the date key built in IndividualSchedSave.
                SSCommon.g_dtCalendarDate = dtDate;

                // 個別スケジュールの値を設定
                RedisplayGrid(SqlConn, m_DispContact);
                // Scrolls so the displayed key's first individual-schedule column sits at the left
                // edge.
                gdBase.LeftCol = m_IndividualSchedule[m_DispContact];
            }
            catch (Exception ex)
            {
                // The finally block below still runs before the exception leaves.
                throw;
            }
            finally
            {
                // Gridを再描画させる
                gdBase.EndUpdate();

                // スレッドを終了
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
            }
        }

        /// <summary>
        /// Checks every visible row flagged EDIT_ROW across all keys of m_dicMidListSchSH, not only
        /// the displayed one. A slot is valid when its four cells are all filled or all empty.
        /// Invalid slots are painted with the error color and make the method return false with
        /// strMsg set to the relation warning. Every checked non-IX row is added once to
        /// m_aryEditRows whether it passed or not, which is why IsCheckSched clears the list on
        /// failure.
        /// </summary>
        public bool ErrCheckScheduleContactOutput(ref string strMsg)
        {
            // 戻り値
            bool iRenew = true;

            try
            {
                // 内部値
                bool iDataCheck = false;        // チェック結果
                // Terminal key of the current row, taken from grid column 1.
                string m_strTermKey = string.Empty;
                int iCol = 0;
                // These four hold the cell text of the slot's start hour, start minute, end hour
                // and end minute.
                string iSH_colNum = string.Empty;
                string iSM_colNum = string.Empty;
                string iEH_colNum = string.Empty;
                string iEM_colNum = string.Empty;

                // Data rows start at index 5; rows 0 to 4 are never checked, the same start
                // SchedSave uses.
                for (int iRow = 5; iRow < gdBase.Rows.Count; iRow++)
                {
                    // Hidden rows are skipped even when flagged as edited.
                    if (gdBase.Rows[iRow].Visible == true &&
                        SSCommon.TryParseBoolean(gdBase.GetData(iRow, "EDIT_ROW")) == true)
                    {
                        // 編集中機器の情報を取得
                        m_strTermKey = SSCommon.TryParseString(gdBase.GetData(iRow, 1));

                        // Rows of "IX" terminals are neither checked nor added to the edit list.
                        if (SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[m_strTermKey]) != "IX")
                        {
                            // 曜日分のチェックをするため、ループさせる
                            foreach (int keyItem in m_dicMidListSchSH.Keys)
                            {
                                // カラムエラーチェック
                                bool IsCheckColNum = false;
                                // SM, EH and EM are indexed with positions counted over the SH
                                // list, so each must be at least as long as SH for the same key.
                                for (iCol = 0; iCol < m_dicMidListSchSH[keyItem].Count; iCol++)
                                {
                                    // 個別スケジュールのデータを取得
                                    iDataCheck = false;
                                    iSH_colNum = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSH[keyItem][iCol]));
                                    iSM_colNum = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSM[keyItem][iCol]));
                                    iEH_colNum = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEH[keyItem][iCol]));
                                    iEM_colNum = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEM[keyItem][iCol]));
                                    // 個別スケジュールの関係衝突をチェック
                                    if (!string.IsNullOrEmpty(iSH_colNum) &&
                                        !string.IsNullOrEmpty(iSM_colNum) &&
                                        !string.IsNullOrEmpty(iEH_colNum) &&
                                        !string.IsNullOrEmpty(iEM_colNum))
                                    {
                                        // Only the presence of values is tested; hours and minutes
                                        // are not range-checked here.
                                        iDataCheck = true;
                                    }
                                    else
                                    {
                                        // All four empty marks an unused slot and is valid. Any
                                        // mix, such as an hour with a blank minute, is an error.
                                        if (string.IsNullOrEmpty(iSH_colNum) &&
                                            string.IsNullOrEmpty(iSM_colNum) &&
                                            string.IsNullOrEmpty(iEH_colNum) &&
                                            string.IsNullOrEmpty(iEM_colNum))
                                        {
                                            iDataCheck = true;
                                        }
                                        else if (IsCheckColNum == false)
                                        {
                                            // Only the first mixed slot of each key scrolls the
                                            // view. IsCheckColNum restarts for every key, so when
                                            // several keys are bad the view ends at the last key's
                                            // first bad slot.
                                            gdBase.LeftCol = gdBase.Cols[m_dicMidListSchSH[keyItem][iCol]].Index;
                                            IsCheckColNum = true;
                                        }
                                    }
                                    // A false result paints all four cells with the error color. A
                                    // true result returns any of the four still showing the error
                                    // color to the editing color and leaves other colors alone.
                                    if (iDataCheck.Equals(false))
                                    {
                                        // 背景色を異常値色に変更
                                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorErr;

                                        // メッセージ用
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                        // Once false, iRenew never becomes true again, so one bad
                                        // slot fails the whole check while the loops go on
                                        // coloring every other bad slot.
                                        iRenew = false;
                                    }
                                    else
                                    {
                                        //  背景色が異常値の場合は編集色に変更
                                        if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[keyItem][iCol]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[keyItem][iCol]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[keyItem][iCol]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[keyItem][iCol]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[keyItem][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                    }
                                }
                            }

                            // 更新必要行とする
                            if (!m_aryEditRows.Contains(iRow))
                                m_aryEditRows.Add(iRow);
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Err);
                // MessageError reports the class and method names, then the exception is passed
                // up.
                throw;
            }
            // True when no edited row had a mixed slot, including when no row was edited at all.
            return iRenew;
        }

        //--------------------------------------------------
        // @brief 個別スケジュールの新規を取得する
        //-------------------------------------------------- 
        private void IndividualSchedUpdate(SQLiteConnection SqlConn, string strTermKey, int intRowCnt, string strKeyName_Date)
        {
            // Fills row intRowCnt with the individual schedule stored under date key
            // strKeyName_Date for every key, reading the terminal's schedule fresh through
            // SSCommon. Only columns at or past each key's m_IndividualSchedule index are touched,
            // and only slots with stored data are written, so cells of other slots keep their
            // current contents.
            try
            {
                // 業務ロジック
                List<string> arrStrData = null;
                // Count of trailing characters in a column name that hold the slot number; the
                // save methods make the same call with 12, so load and save derive the same slot
                // numbers.
                int intMaximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                int intKeyNum = 0;

                // "IX" terminals leave the row unchanged.
                if (SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTermKey]) == "IX")
                    return;

                // スケジュール情報を読み込む
                TerminalDataList TDataList = new TerminalDataList();
                SSCommon.SettingDataInit(ref TDataList);
                SSCommon.IsScheduleDataReadContactOutput(strTermKey, ref TDataList);

                foreach (int keyItem in m_dicMidListSchSH.Keys)
                {
                    for (int i = 0; i < m_dicMidListSchSH[keyItem].Count; i++)
                    {
                        // Columns left of the boundary are weekly slots and are skipped.
                        if (gdBase.Cols[m_dicMidListSchSH[keyItem][i]].Index >= m_IndividualSchedule[keyItem])
                        {
                            // The slot number is the column name's last
                            // intMaximumNumberOfDisplayDigits characters read as an integer; with
                            // a count of 2, a name ending in "03" gives 3.
                            intKeyNum = SSCommon.TryParseInt32(m_dicMidListSchSH[keyItem][i].Remove(0, m_dicMidListSchSH[keyItem][i].Length - intMaximumNumberOfDisplayDigits));
                            // The schedule collections are indexed one above the grid key, so key
                            // 0 reads entry 1. Both the date and the slot number must exist before
                            // the stored text is read.
                            if (TDataList.ContactOutputIndividualSched[keyItem + 1].ContainsKey(strKeyName_Date) &&
                                TDataList.ContactOutputIndividualSched[keyItem + 1][strKeyName_Date].ContainsKey(intKeyNum))
                            {
                                // データを分解
                                List<string> arrStrGroup = SSCommon.SubStringData(TDataList.ContactOutputIndividualSched[keyItem + 1][strKeyName_Date][intKeyNum]);

                                // スタート
                                arrStrData = SSCommon.SubStringData(SSCommon.GetArrayItem(arrStrGroup, 0), ":");
                                // Item 0 of the split group is taken as the start and split again
                                // on ":" into hour (item 0) and minute (item 1).
                                gdBase.SetData(intRowCnt, m_dicMidListSchSH[keyItem][i], SSCommon.GetArrayItem(arrStrData, 0));
                                gdBase.SetData(intRowCnt, m_dicMidListSchSM[keyItem][i], SSCommon.GetArrayItem(arrStrData, 1));

                                // エンド
                                arrStrData = SSCommon.SubStringData(SSCommon.GetArrayItem(arrStrGroup, 1), ":");
                                // Item 1 of the group is the end, split the same way.
                                gdBase.SetData(intRowCnt, m_dicMidListSchEH[keyItem][i], SSCommon.GetArrayItem(arrStrData, 0));
                                gdBase.SetData(intRowCnt, m_dicMidListSchEM[keyItem][i], SSCommon.GetArrayItem(arrStrData, 1));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // デバックログ出力
                SSCommon.WriteLog("Exception::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Failures here go only to WriteLog, with no dialog, before being rethrown.
                throw;
            }
        }

        //--------------------------------------------------
        // @brief スケジュールのチェック
        //-------------------------------------------------- 
        public bool IsCheckSched(ref string strMsg)
        {
            // 戻り値
            bool iRenew = true;

            // Entry point for checking before SchedSave. The edit list is cleared first so only
            // rows flagged in this pass count, and cleared again on failure so a following
            // SchedSave writes nothing; on success it holds every checked row.
            try
            {
                m_aryEditRows.Clear();

                iRenew = ErrCheckScheduleContactOutput(ref strMsg);
                if (iRenew.Equals(false))
                {
                    // 対象行のクリア
                    m_aryEditRows.Clear();
                    return iRenew;
                }
            }
            catch (Exception Err)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Err);
                throw;
            }
            return iRenew;
        }

        //--------------------------------------------------
        // @brief スケジュールの保存
        //-------------------------------------------------- 
        public void SchedSave(SQLiteConnection SqlConn)
        {
            // For each visible row in m_aryEditRows with a non-IX terminal, writes that terminal's
            // weekly and individual schedules for the displayed key m_DispContact only. The list
            // is filled from the database and the stored schedule, then overwritten with grid
            // values, so entries of other keys and dates stay as read. A failed write is only
            // logged; the loop moves to the next row and no error reaches the caller.
            try
            {
                // スケジュール情報の書き込み
                string strTermKey = string.Empty;
                // One list serves every row; SettingDataInit is called on it at the start of each
                // row.
                TerminalDataList work = new TerminalDataList();

                // Starts at row 5, the same first data row as the check.
                for (int iRow = 5; iRow < gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.Rows[iRow].Visible == true &&
                        m_aryEditRows.Contains(iRow))
                    {


                        strTermKey = SSCommon.TryParseString(gdBase.GetData(iRow, 1));

                        if (SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTermKey]) != "IX")
                        {
                            SSCommon.SettingDataInit(ref work);
                            // Base data comes from SQLite with column name
                            // CU_CONTACT_OUTPUT_1_NAME; the schedule data is then read into the
                            // same list.
                            SSCommon.IsDBDataMinimumRead(SqlConn, strTermKey, ref work, "CU_CONTACT_OUTPUT_1_NAME", false, null);
                            SSCommon.IsScheduleDataReadContactOutput(strTermKey, ref work);


                            // 週間スケジュールを設定
                            WeeklySchedSave(ref work, iRow);

                            // 個別スケジュールを設定
                            IndividualSchedSave(ref work, iRow);

                            // ファイル書込
                            if (!SSCommon.WriteScheduleDataContactOutput(strTermKey, work))
                            {
                                // デバックログ出力
                                SSCommon.WriteLog("Error::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::strTermKey=[" + strTermKey + "] Not-SaveFile");
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Err);
                throw;
            }
        }

        //--------------------------------------------------
        // @brief 週間スケジュールの保存
        //--------------------------------------------------
        public void WeeklySchedSave(ref TerminalDataList TDataList, int iRow)
        {
            // Copies the displayed key's weekly slots from row iRow into TDataList, then renumbers
            // each weekday's slots. Columns are read left to right and the loop stops at the first
            // column at or past m_IndividualSchedule, so weekly columns must all lie before that
            // boundary.
            try
            {
                // 変数
                string iSh = string.Empty;
                string iSm = string.Empty;
                string iEh = string.Empty;
                string iEm = string.Empty;
                string wGrp = string.Empty;
                int iNum = 0;
                int intMaximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                // Stays -1 until GetWeekIndex gives the weekday index for the current column.
                int i_intWeekIndex = -1;
                string strWeekName = string.Empty;

                // 曜日分を作る(スペースが出てこないように1～7のまま処理する)
                for (int iCol = 0; iCol < m_dicMidListSchSH[m_DispContact].Count; iCol++)
                {
                    if (gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index >= m_IndividualSchedule[m_DispContact])
                        break;

                    // 週間スケジュール情報を設定
                    iNum = SSCommon.TryParseInt32(m_dicMidListSchSH[m_DispContact][iCol].Remove(0, m_dicMidListSchSH[m_DispContact][iCol].Length - intMaximumNumberOfDisplayDigits));
                    // The weekday name is the column name minus its slot digits and a 12-character
                    // tail ("_START" 6, "_H" 2, "_" 1, plus 3); with 2 slot digits, a 30-character
                    // name keeps its first 16 characters.
                    strWeekName = m_dicMidListSchSH[m_DispContact][iCol].Substring(0, m_dicMidListSchSH[m_DispContact][iCol].Length - intMaximumNumberOfDisplayDigits - ("_START".Length + "_H".Length + "_".Length + 3));
                    i_intWeekIndex = SSCommon.GetWeekIndex(m_dicMidListSchSH[m_DispContact][iCol], strWeekName);

                    iSh = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSH[m_DispContact][iCol]));
                    iSm = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSM[m_DispContact][iCol]));
                    iEh = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEH[m_DispContact][iCol]));
                    iEm = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEM[m_DispContact][iCol]));

                    // All four empty gives an empty group, which deletes the slot below. Otherwise
                    // the group is start hour:minute, "&&&", end hour:minute, so cells 8, 30, 17,
                    // 0 become "8:30&&&17:0". A partly filled slot would be stored with blanks;
                    // rows that passed IsCheckSched contain none.
                    if (string.IsNullOrEmpty(iSh) &&
                        string.IsNullOrEmpty(iSm) &&
                        string.IsNullOrEmpty(iEh) &&
                        string.IsNullOrEmpty(iEm))
                    {
                        wGrp = string.Empty;
                    }
                    else
                    {
                        wGrp = iSh + ":" + iSm + "&&&" + iEh + ":" + iEm;
                    }

                    // データがある場合
                    if (TDataList.ContactOutputWeeklySched[m_DispContact + 1][i_intWeekIndex].ContainsKey(iNum))
                    {
                        // グループが空のデータの場合は削除
                        if (string.IsNullOrEmpty(wGrp))
                        {
                            // An existing slot with an empty group is removed, one with text is
                            // overwritten, and a missing slot is added only when it has text, so
                            // empty groups never enter the dictionary.
                            TDataList.ContactOutputWeeklySched[m_DispContact + 1][i_intWeekIndex].Remove(iNum);
                        }
                        // グループが空では無い場合
                        else
                        {
                            TDataList.ContactOutputWeeklySched[m_DispContact + 1][i_intWeekIndex][iNum] = wGrp;
                        }
                    }
                    // データが無い場合(配列に追加)
                    else
                    {
                        if (!string.IsNullOrEmpty(wGrp))
                            TDataList.ContactOutputWeeklySched[m_DispContact + 1][i_intWeekIndex].Add(iNum, wGrp);
                    }

                    // The four cells return to the editable color unless the start hour cell shows
                    // the uneditable color; only that cell is tested for all four.
                    if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                    {
                        // カラム初期化
                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                }

                // 並び替え・設定内容を反映
                List<string> strWork = new List<string>();
                // Every weekday of the key is renumbered, not only the ones changed here. Its
                // group texts are sorted as strings with List.Sort's default comparer and stored
                // again under keys 1, 2, 3 and so on: {2: "9:00&&&10:00", 5: "7:00&&&8:00"}
                // becomes {1: "7:00&&&8:00", 2: "9:00&&&10:00"}.
                for (int intWeekCnt = 0; intWeekCnt < TDataList.ContactOutputWeeklySched[m_DispContact + 1].Count; intWeekCnt++)
                {
                    // Weekdays with no slots are left as they are.
                    if (0 < TDataList.ContactOutputWeeklySched[m_DispContact + 1][intWeekCnt].Count)
                    {
                        // 初期化
                        strWork.Clear();

                        // 週スケジュールのキー順にデータを抜き出す
                        foreach (int keyItem in TDataList.ContactOutputWeeklySched[m_DispContact + 1][intWeekCnt].Keys)
                        {
                            strWork.Add(TDataList.ContactOutputWeeklySched[m_DispContact + 1][intWeekCnt][keyItem]);
                        }

                        // 抜き出したデータを並び替える
                        strWork.Sort();

                        // ソートがおわったら、配列を初期化する
                        TDataList.ContactOutputWeeklySched[m_DispContact + 1][intWeekCnt] = new Dictionary<int, string>();

                        // ソートされたデータを配列にもどす
                        for (int index = 0; index < strWork.Count; index++)
                        {
                            // A new dictionary replaces the old one, so slot numbers run from 1
                            // without gaps, whatever numbers the columns carried.
                            TDataList.ContactOutputWeeklySched[m_DispContact + 1][intWeekCnt].Add(index + 1, strWork[index]);
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Err);
                // MessageError reports, then the exception goes on to SchedSave, which reports it
                // as well.
                throw;
            }
        }

        //--------------------------------------------------
        // @brief 個別スケジュールの保存
        //--------------------------------------------------
        public void IndividualSchedSave(ref TerminalDataList TDataList, int iRow)
        {
            // Counterpart of WeeklySchedSave for columns at or past m_IndividualSchedule, stored
            // under the date in SSCommon.g_dtCalendarDate instead of a weekday, for the displayed
            // key only.
            try
            {
                // 変数
                string strDate = string.Empty;
                string iSh = string.Empty;
                string iSm = string.Empty;
                string iEh = string.Empty;
                string iEm = string.Empty;
                string wGrp = string.Empty;
                int intMaximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                int iNum = 0;

                // Date key: year, "/", month, "/", day, with month and day passed through
                // ZeroFillFormat at width 2.
                strDate = SSCommon.g_dtCalendarDate.Year + "/" +
                          SSCommon.ZeroFillFormat(Convert.ToInt32(SSCommon.g_dtCalendarDate.Month), 2) + "/" +
                          SSCommon.ZeroFillFormat(Convert.ToInt32(SSCommon.g_dtCalendarDate.Day), 2);

                // 個別スケジュールを作る(スペースが出てこないように1～7のまま処理する)
                for (int iCol = 0; iCol < m_dicMidListSchSH[m_DispContact].Count; iCol++)
                {
                    // Unlike the weekly loop, this one never stops early; it skips weekly columns
                    // and handles every column at or past the boundary.
                    if (gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index >= m_IndividualSchedule[m_DispContact])
                    {
                        // 個別スケジュール情報を設定
                        iNum = SSCommon.TryParseInt32(m_dicMidListSchSH[m_DispContact][iCol].Remove(0, m_dicMidListSchSH[m_DispContact][iCol].Length - intMaximumNumberOfDisplayDigits));

                        iSh = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSH[m_DispContact][iCol]));
                        iSm = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSM[m_DispContact][iCol]));
                        iEh = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEH[m_DispContact][iCol]));
                        iEm = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEM[m_DispContact][iCol]));

                        if (string.IsNullOrEmpty(iSh) &&
                            string.IsNullOrEmpty(iSm) &&
                            string.IsNullOrEmpty(iEh) &&
                            string.IsNullOrEmpty(iEm))
                        {
                            wGrp = string.Empty;
                        }
                        else
                        {
                            wGrp = iSh + ":" + iSm + "&&&" + iEh + ":" + iEm;
                        }


                        // キーが無い場合、日付のキーを作る
                        if (!TDataList.ContactOutputIndividualSched[m_DispContact + 1].ContainsKey(strDate))
                        {
                            // The date entry is created before the lookup, so it exists afterwards
                            // even when the grid has no filled slots for that date and may stay
                            // empty.
                            TDataList.ContactOutputIndividualSched[m_DispContact + 1].Add(strDate, new Dictionary<int, string>());
                        }

                        // データがある場合
                        if (TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].ContainsKey(iNum))
                        {
                            // グループが空のデータの場合は削除
                            if (string.IsNullOrEmpty(wGrp))
                            {
                                // Same rule as the weekly save: empty removes, text overwrites,
                                // and a missing slot is added only when it has text.
                                TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].Remove(iNum);
                            }
                            // グループが空では無い場合
                            else
                            {
                                TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate][iNum] = wGrp;
                            }
                        }
                        // データが無い場合(配列に追加)
                        else
                        {
                            if (!string.IsNullOrEmpty(wGrp))
                                TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].Add(iNum, wGrp);
                        }

                        // Resets the four cells to the editable color unless the start hour cell
                        // shows the uneditable color.
                        if (gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            // カラム初期化
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[m_DispContact][iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }

                }

                // 並び替え・設定内容を反映
                List<string> strWork = new List<string>();
                // Only this date is sorted and renumbered from 1; other dates keep their existing
                // numbering.
                if (TDataList.ContactOutputIndividualSched[m_DispContact + 1].ContainsKey(strDate) &&
                    0 < TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].Count)
                {
                    // 個別スケジュールのキー順にデータを抜き出す
                    foreach (int keyItem in TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].Keys)
                    {
                        strWork.Add(TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate][keyItem]);
                    }

                    // 抜き出したデータを並び替える
                    strWork.Sort();

                    // ソートがおわったら、配列を初期化する
                    TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate] = new Dictionary<int, string>();

                    // ソートされたデータを配列にもどす
                    for (int index = 0; index < strWork.Count; index++)
                    {
                        TDataList.ContactOutputIndividualSched[m_DispContact + 1][strDate].Add(index + 1, strWork[index]);
                    }
                }
            }
            catch (Exception Err)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Err);
                // MessageError reports, then the exception is passed up to SchedSave.
                throw;
            }
        }
    }
}
