/*
 * Copies schedule edits from the grid back into each terminal's saved settings.
 * SchedSaveAndRefreshparam walks the edited data rows of gdBase and loads one TerminalDataList per
 * terminal. It passes that list through IndividualDataSetting, WeeklySchedSave and
 * IndividualSchedSave in that order, then writes it to the terminal's schedule file. The three
 * steps read cells through column-name dictionaries keyed by m_KindCallSend or by panel number.
 * Kind or panel "0" fills the call-side collections, and other values fill the contact-input
 * collections for that key. Each step also resets the background colour of cells that are not
 * marked uneditable, and the file ends with disposal and designer setup of the grid and label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
	/// <summary>
	/// 画面クラス
	/// スケジュール　ios用
	/// </summary>
	public partial class ListCallSend : SupportTool.Forms.ChildDisplay
	{
        /// <summary>
        /// グループ個別時間スケジュール画面の設定を保存
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        public void SchedSaveAndRefreshparam(SQLiteConnection SqlConn)
        {
            try
            {
                // Never used as built; each processed row replaces it with a fresh list.
                TerminalDataList TDataList = new TerminalDataList();
                string strTermKey = string.Empty;
                
                #region 全行チェック

                // Starts at 5 because InitializeComponent makes the first five grid rows fixed
                // header rows, so data rows begin at index 5.
                for (int nrow = 5; nrow < gdBase.Rows.Count; nrow++)
                {
                    if (gdBase.Rows[nrow].Visible == true)
                    {
                        // Only rows recorded in m_aryEditRows are saved; hidden rows and visible
                        // rows the user did not edit are skipped.
                        if (m_aryEditRows.Contains(nrow) == false)
                        {
                            continue;
                        }
                        // Column 1 holds the terminal key, and a row with no key is skipped before
                        // any lookup uses it.
                        strTermKey = SSCommon.TryParseString(gdBase.GetData(nrow, 1));
                        if (string.IsNullOrEmpty(strTermKey))
                        {
                            continue;
                        }

                        // Rows whose release type, as computed by SSCommon.ChkReleaseType for the
                        // terminal's base data, equals "IX" are not saved by this screen.
                        if (SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTermKey]) == "IX")
                        {
                            continue;
                        }

                        // A new list per row keeps one terminal's data from leaking into the next
                        // terminal's file.
                        TDataList = new TerminalDataList();
                        SSCommon.SettingDataInit(ref TDataList);

                        // Stored data is loaded before the grid is applied, so the edit steps
                        // merge into existing entries, and schedule entries with no grid cell
                        // survive the save.
                        SSCommon.IsDBDataMinimumRead(SqlConn, strTermKey, ref TDataList, "CA_RING_CONF_TONE");
                        SSCommon.IsScheduleDataReadCallSend(strTermKey, ref TDataList);

                        // グループ個別時間スケジュール設定の確認（グループ・個別・通報ボタン）
                        IndividualDataSetting(ref TDataList, nrow);

                        // 10.週間スケジュール設定
                        WeeklySchedSave(ref TDataList, nrow);

                        // 11.個別時間スケジュール設定
                        IndividualSchedSave(ref TDataList, nrow);

                        // ファイルに格納
                        if (!SSCommon.WriteScheduleDataCallSend(strTermKey, TDataList))
                        {
                            // A failed write is logged and the loop moves on, so the remaining
                            // terminals are still saved and no exception reaches the caller.
                            SSCommon.WriteLog("Error::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::" + "strTermKey=[" + strTermKey + "] Not-SaveFile");
                            continue;
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Reports the error, then rethrows, so rows after the failing one are not
                // processed.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        
        /// <summary>
        /// 通話中電話帳切替設定を機器情報に反映
        /// </summary>
        /// <param name="TDataList">機器情報に反映</param>
        /// <param name="iRow">処理行</param>
        public void IndividualDataSetting(ref TerminalDataList TDataList,int iRow)
        {
            try
            {
                string strTimer = string.Empty;
                string strPriority = string.Empty;
                string strTemp = string.Empty;
                string strlist = string.Empty;
                string strGroup = string.Empty;
                string strPanel = string.Empty;
                string strAdress = string.Empty;

                // 通話中電話帳切替グループ・優先度、転送先アドレス
                foreach (int Panel in m_dicTimerChgGrp.Keys)
                {
                    // Panel 0 is found by comparing the panel number as text with "0"; it targets
                    // the call-side list, and other panels target their own contact-input list.
                    if ("0" == SSCommon.TryParseString(Panel))
                    {
                        // The target list is cleared and then rebuilt entirely from the grid row,
                        // so pairs removed in the grid disappear from the saved data.
                        TDataList.CallTimerChg.Clear();
                    }
                    else
                    {
                        TDataList.ContactInputTimerChg[Panel].Clear();
                    }

                    // m_dicTimerChgPri must hold the same panels as m_dicTimerChgGrp, with at
                    // least as many columns, because both are read with the same index.
                    for (int nCnt = 0; nCnt < m_dicTimerChgGrp[Panel].Count; nCnt++)
                    {
                        strTimer = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicTimerChgGrp[Panel][nCnt]));
                        strPriority = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicTimerChgPri[Panel][nCnt]));

                        // The timer and priority are joined with "&&&"; for example timer "5" and
                        // priority "2" give "5&&&2".
                        strTemp = strTimer + "&&&" + strPriority;

                        if ("0" == SSCommon.TryParseString(Panel))
                        {
                            // A pair is stored only when its priority cell has text; a filled
                            // timer with an empty priority is dropped.
                            if (!string.IsNullOrEmpty(strPriority))
                            {
                                TDataList.CallTimerChg.Add(strTemp);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(strPriority))
                            {
                                TDataList.ContactInputTimerChg[Panel].Add(strTemp);
                            }
                        }

                        C1.Win.C1FlexGrid.CellRange rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicTimerChgGrp[Panel][nCnt]].Index);

                        // Only the group cell's colour is tested, but when it is not the
                        // uneditable colour both the group and priority cells are set back to the
                        // editable colour.
                        if (rng.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicTimerChgGrp[Panel][nCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(iRow, gdBase.Cols[m_dicTimerChgPri[Panel][nCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 週間スケジュールを機器情報に反映
        /// </summary>
        /// <param name="TDataList">機器情報に反映</param>
        /// <param name="iRow">処理行</param>
        public void WeeklySchedSave(ref TerminalDataList TDataList, int iRow)
        {
            try
            {
                string strHour = string.Empty;
                string strMinute = string.Empty;
                string strEHour = string.Empty;
                string strEMinute = string.Empty;
                string strGroupGRP = string.Empty;
                string strGroupPRI = string.Empty;
                string strtemp = string.Empty;

                int iCnt = 0;
                // iDigit is the length of the numeric suffix at the end of each schedule column
                // name; it is used both to read the entry number and to cut the label.
                int iDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                string strNum = string.Empty;

                int iIndex = -1;
                string strLabel = string.Empty;

                // 10.週間スケジュール設定
                for (int nCnt = 0; nCnt < m_dicMidListSchSH[m_KindCallSend].Count; nCnt++)
                {
                    // 個別時間スケジュールの列以降は対象外
                    if (gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index >= m_IndividualSchedule[m_KindCallSend])
                    {
                        // Stops at the first column at or past the individual-schedule boundary,
                        // so the column list must keep every weekly column ahead of the individual
                        // ones.
                        break;
                    }

                    // スケジュール項目の順番を規定
                    iCnt = SSCommon.TryParseInt32(m_dicMidListSchSH[m_KindCallSend][nCnt].Remove(0, m_dicMidListSchSH[m_KindCallSend][nCnt].Length - iDigit));

                    // The label is the column name with the last iDigit suffix characters,
                    // "_START", "_H", "_" and three more characters removed; with a 30-character
                    // name and iDigit 2 it keeps the first 16 characters. The line above takes the
                    // entry number from those last iDigit characters.
                    strLabel = m_dicMidListSchSH[m_KindCallSend][nCnt].Substring(0, m_dicMidListSchSH[m_KindCallSend][nCnt].Length - iDigit - "_START".Length - "_H".Length - "_".Length - 3);
                    // The day slot is worked out from the full column name and its label.
                    iIndex = SSCommon.GetWeekIndex(m_dicMidListSchSH[m_KindCallSend][nCnt], strLabel);

                    // 対象セルの値を取得
                    strHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSH[m_KindCallSend][nCnt]));
                    // The minute, end, group and priority column dictionaries are read with the
                    // same index nCnt, so every one must list the entry's columns in the same
                    // order.
                    strMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSM[m_KindCallSend][nCnt]));
                    strEHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEH[m_KindCallSend][nCnt]));
                    strEMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEM[m_KindCallSend][nCnt]));
                    strGroupGRP = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchGroupGRP[m_KindCallSend][nCnt]));
                    strGroupPRI = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchGroupPRI[m_KindCallSend][nCnt]));

                    // 6つのセルが全て未入力なら、登録空
                    if (string.IsNullOrEmpty(strHour) &&
                        string.IsNullOrEmpty(strMinute) &&
                        string.IsNullOrEmpty(strEHour) &&
                        string.IsNullOrEmpty(strEMinute) &&
                        string.IsNullOrEmpty(strGroupGRP))
                    {
                        // When the five other cells are empty, the entry is kept only if the
                        // priority is set and is not "0"; priority "3" alone gives ":&&&:&&&&&&3".
                        if (string.IsNullOrEmpty(strGroupPRI) || strGroupPRI.Equals("0"))
                        {
                            strtemp = string.Empty;
                        
                        }
                        else
                        {
                            strtemp = strHour + ":" + strMinute + "&&&" + strEHour + ":" + strEMinute + "&&&" + strGroupGRP + "&&&" + strGroupPRI;
                        }
                    }
                    else
                    {
                        // Any non-empty cell keeps the entry, and empty cells stay as empty fields
                        // between the separators.
                        strtemp = strHour + ":" + strMinute + "&&&" + strEHour + ":" + strEMinute + "&&&" + strGroupGRP + "&&&" + strGroupPRI;
                    }

                    if ("0" == SSCommon.TryParseString(m_KindCallSend))
                    {
                        // Merge rule: an existing number is removed when the text is empty and
                        // overwritten otherwise, and a new number is added only when the text is
                        // non-empty.
                        if (TDataList.CallWeeklySched[iIndex].ContainsKey(iCnt))
                        {
                            if (string.IsNullOrEmpty(strtemp))
                            {
                                TDataList.CallWeeklySched[iIndex].Remove(iCnt);
                            }
                            else
                            {
                                TDataList.CallWeeklySched[iIndex][iCnt] = strtemp;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(strtemp))
                            {
                                TDataList.CallWeeklySched[iIndex].Add(iCnt, strtemp);
                            }
                        }
                    }
                    else
                    {
                        // Same merge rule as the call side, applied to the contact-input schedules
                        // stored under the current kind.
                        if (TDataList.ContactInputWeeklySched[m_KindCallSend][iIndex].ContainsKey(iCnt))
                        {
                            if (string.IsNullOrEmpty(strtemp))
                            {
                                TDataList.ContactInputWeeklySched[m_KindCallSend][iIndex].Remove(iCnt);
                            }
                            else
                            {
                                TDataList.ContactInputWeeklySched[m_KindCallSend][iIndex][iCnt] = strtemp;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(strtemp))
                            {
                                TDataList.ContactInputWeeklySched[m_KindCallSend][iIndex].Add(iCnt, strtemp);
                            }
                        }
                    }

                    // Only the start and end hour and minute cells are recoloured; the group and
                    // priority cells keep their colour.
                    C1.Win.C1FlexGrid.CellRange rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index);

                    if (rng.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                    {
                        rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index);
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[m_KindCallSend][nCnt]].Index);
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[m_KindCallSend][nCnt]].Index);
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[m_KindCallSend][nCnt]].Index);
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                    }

                }

                // 入力を前詰めにして連番に並び替え
                List<string> lstData = new List<string>();

                // After merging, each day's entries are renumbered from 1 with no gaps, which also
                // covers entries kept from stored data.
                if ("0" == SSCommon.TryParseString(m_KindCallSend))
                {
                    for (int nIndex = 0; nIndex < TDataList.CallWeeklySched.Count; nIndex++)
                    {
                        // Empty days are left as they are and are not replaced.
                        if (0 < TDataList.CallWeeklySched[nIndex].Count)
                        {
                            lstData.Clear();

                            foreach (int nKey in TDataList.CallWeeklySched[nIndex].Keys)
                            {
                                lstData.Add(TDataList.CallWeeklySched[nIndex][nKey]);
                            }

                            // Sorting uses the default string comparison on the stored text, which
                            // begins with the start time; for example keys {2:"08:00…",
                            // 5:"07:00…"} become {1:"07:00…", 2:"08:00…"}.
                            lstData.Sort();

                            // A new dictionary replaces the old one only after its values have
                            // been copied into lstData, so nothing is lost.
                            TDataList.CallWeeklySched[nIndex] = new Dictionary<int, string>();

                            for (int nCnt = 0; nCnt < lstData.Count; nCnt++)
                            {
                                TDataList.CallWeeklySched[nIndex].Add(nCnt + 1, lstData[nCnt]);
                            }
                        }
                    }
                }
                else
                {
                    // Same compaction for the contact-input schedules of the current kind.
                    for (int nIndex = 0; nIndex < TDataList.ContactInputWeeklySched[m_KindCallSend].Count; nIndex++)
                    {
                        if (0 < TDataList.ContactInputWeeklySched[m_KindCallSend][nIndex].Count)
                        {
                            lstData.Clear();

                            foreach (int nKey in TDataList.ContactInputWeeklySched[m_KindCallSend][nIndex].Keys)
                            {
                                lstData.Add(TDataList.ContactInputWeeklySched[m_KindCallSend][nIndex][nKey]);
                            }

                            lstData.Sort();

                            TDataList.ContactInputWeeklySched[m_KindCallSend][nIndex] = new Dictionary<int, string>();

                            for (int nCnt = 0; nCnt < lstData.Count; nCnt++)
                            {
                                TDataList.ContactInputWeeklySched[m_KindCallSend][nIndex].Add(nCnt + 1, lstData[nCnt]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports and rethrows, which stops SchedSaveAndRefreshparam before the individual
                // schedule and the file write for this terminal.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        
        /// <summary>
        /// 機器情報に反映
        /// </summary>
        /// <param name="TDataList"></param>
        /// <param name="iRow">処理行</param>
        public void IndividualSchedSave(ref TerminalDataList TDataList, int iRow)
        {
            try
            {
                string strDateKey = string.Empty;
                string strHour = string.Empty;
                string strMinute = string.Empty;
                string strEHour = string.Empty;
                string strEMinute = string.Empty;
                string strGroupGRP = string.Empty;
                string strGroupPRI = string.Empty;
                string strtemp = string.Empty;

                // 11.個別時間スケジュール設定
                int iDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                // Calendarコントロールで保持している日付
                DateTime dtDate = SSCommon.g_dtCalendarDate;

                string strNum = string.Empty;

                // Only the day held in SSCommon.g_dtCalendarDate is edited; the key built below
                // from its year, month and day, joined by slashes, selects that day's dictionary.
                int iCnt = 0;
                // 対象日付の作成
                strDateKey = dtDate.Year + "/" + SSCommon.ZeroFillFormat(dtDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(dtDate.Day, 2);

                //個別日時スケジュール
                for (int nCnt = 0; nCnt < m_dicMidListSchSH[m_KindCallSend].Count; nCnt++)
                {
                    // 個別時間スケジュールの列のみ対象
                    if (gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index >= m_IndividualSchedule[m_KindCallSend])
                    {
                        // スケジュール項目の順番を規定  
                        iCnt = SSCommon.TryParseInt32(m_dicMidListSchSH[m_KindCallSend][nCnt].Remove(0, m_dicMidListSchSH[m_KindCallSend][nCnt].Length - iDigit));

                        // 対象セルの値を取得
                        strHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSH[m_KindCallSend][nCnt]));
                        // The parallel column dictionaries are indexed by the same nCnt as the
                        // start-hour list, as in the weekly step.
                        strMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchSM[m_KindCallSend][nCnt]));
                        strEHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEH[m_KindCallSend][nCnt]));
                        strEMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchEM[m_KindCallSend][nCnt]));
                        strGroupGRP = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchGroupGRP[m_KindCallSend][nCnt]));
                        strGroupPRI = SSCommon.TryParseString(gdBase.GetData(iRow, m_dicMidListSchGroupPRI[m_KindCallSend][nCnt]));

                        // 6つのセルが全て未入力なら、登録空
                        if (string.IsNullOrEmpty(strHour) &&
                            string.IsNullOrEmpty(strMinute) &&
                            string.IsNullOrEmpty(strEHour) &&
                            string.IsNullOrEmpty(strEMinute) &&
                            string.IsNullOrEmpty(strGroupGRP))
                        {
                            // Same rule as the weekly step: with the five other cells empty, only
                            // a priority other than empty or "0" keeps the entry.
                            if (string.IsNullOrEmpty(strGroupPRI) || strGroupPRI.Equals("0"))
                            {
                                strtemp = string.Empty;

                            }
                            else
                            {
                                strtemp = strHour + ":" + strMinute + "&&&" + strEHour + ":" + strEMinute + "&&&" + strGroupGRP + "&&&" + strGroupPRI;
                            }
                            
                        }
                        else
                        {
                            strtemp = strHour + ":" + strMinute + "&&&" + strEHour + ":" + strEMinute + "&&&" + strGroupGRP + "&&&" + strGroupPRI;
                        }

                        // Kind "0" writes to the call-side individual schedules, and other kinds
                        // write to the contact-input schedules for that kind.
                        if ("0" == SSCommon.TryParseString(m_KindCallSend))
                        {
                            // The date's dictionary is created on first use; if no cell then
                            // yields text, that date is left holding an empty dictionary.
                            if (!TDataList.CallIndividualSched.ContainsKey(strDateKey))
                            {
                                TDataList.CallIndividualSched.Add(strDateKey, new Dictionary<int, string>());
                            }

                            // Same merge rule: existing numbers are removed when empty or
                            // overwritten, and new numbers are added only when non-empty.
                            if (TDataList.CallIndividualSched[strDateKey].ContainsKey(iCnt))
                            {
                                if (string.IsNullOrEmpty(strtemp))
                                {
                                    TDataList.CallIndividualSched[strDateKey].Remove(iCnt);
                                }
                                else
                                {
                                    TDataList.CallIndividualSched[strDateKey][iCnt] = strtemp;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(strtemp))
                                {
                                    TDataList.CallIndividualSched[strDateKey].Add(iCnt, strtemp);
                                }
                            }
                        }
                        else
                        {
                            // Creates the date entry for the current kind on first use, as on the
                            // call side.
                            if (!TDataList.ContactInputIndividualSched[m_KindCallSend].ContainsKey(strDateKey))
                            {
                                TDataList.ContactInputIndividualSched[m_KindCallSend].Add(strDateKey, new Dictionary<int, string>());
                            }
                            if (TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].ContainsKey(iCnt))
                            {
                                if (string.IsNullOrEmpty(strtemp))
                                {
                                    TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].Remove(iCnt);
                                }
                                else
                                {
                                    TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey][iCnt] = strtemp;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(strtemp))
                                {
                                    TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].Add(iCnt, strtemp);
                                }
                            }
                        }

                        // As in the weekly step, only the four time cells are reset to the
                        // editable colour, and only when the start-hour cell is not marked
                        // uneditable.
                        C1.Win.C1FlexGrid.CellRange rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index);

                        if (rng.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSH[m_KindCallSend][nCnt]].Index);
                            rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                            rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchSM[m_KindCallSend][nCnt]].Index);
                            rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                            rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEH[m_KindCallSend][nCnt]].Index);
                            rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                            rng = gdBase.GetCellRange(iRow, gdBase.Cols[m_dicMidListSchEM[m_KindCallSend][nCnt]].Index);
                            rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }

                // 入力を前詰めにして連番に並び替え
                List<string> lstData = new List<string>();

                // Only the selected date is renumbered; other dates in the stored data keep their
                // original numbering.
                if ("0" == SSCommon.TryParseString(m_KindCallSend))
                {
                    // The key check is needed because the date entry is created only inside the
                    // loop, and an empty or missing date is skipped.
                    if (TDataList.CallIndividualSched.ContainsKey(strDateKey) &&
                        0 < TDataList.CallIndividualSched[strDateKey].Count)
                    {
                        foreach (int nKey in TDataList.CallIndividualSched[strDateKey].Keys)
                        {
                            lstData.Add(TDataList.CallIndividualSched[strDateKey][nKey]);
                        }

                        // Entries are ordered by their text and then numbered from 1, the same
                        // compaction as for weekly schedules.
                        lstData.Sort();

                        TDataList.CallIndividualSched[strDateKey] = new Dictionary<int, string>();

                        for (int nCnt = 0; nCnt < lstData.Count; nCnt++)
                        {
                            TDataList.CallIndividualSched[strDateKey].Add(nCnt + 1, lstData[nCnt]);
                        }
                    }

                }
                else
                {
                    // Same check and compaction for the contact-input schedules of the current
                    // kind.
                    if (TDataList.ContactInputIndividualSched[m_KindCallSend].ContainsKey(strDateKey) &&
                        0 < TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].Count)
                    {
                        foreach (int nKey in TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].Keys)
                        {
                            lstData.Add(TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey][nKey]);
                        }

                        lstData.Sort();

                        TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey] = new Dictionary<int, string>();

                        for (int nCnt = 0; nCnt < lstData.Count; nCnt++)
                        {
                            TDataList.ContactInputIndividualSched[m_KindCallSend][strDateKey].Add(nCnt + 1, lstData[nCnt]);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Reports and rethrows, so SchedSaveAndRefreshparam does not write this terminal's
                // file.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, and only when the
            // designer created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs in every case, whether or not components existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListCallSend));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(1029, 670);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(400, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListCallSend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(1029, 670);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListCallSend";
            this.Text = "ListCallSend";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
