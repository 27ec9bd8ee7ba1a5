/*
 * Validates the edited rows of the call-destination and contact-input list grid, and loads
 * individual schedules into it. IsCheckSched empties m_aryEditRows, then runs ErrCheckCallSend.
 * ErrCheckCallSend walks the grid rows, picks the group and priority columns from m_KindCallSend
 * and the row's device type, then checks the priority, the timer-change columns and the schedule
 * slots. It paints failing cells with the error color, stops at the first failing row, and records
 * passing non-IX rows in m_aryEditRows. IndividualSchedUpdate reads one terminal's schedule for a
 * date key and writes its times, group and priority into a grid row.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.ConfigFiles;


namespace SupportTool.Displays
{
    /// <summary>
    /// 一覧表示(呼び出し相手、可動接点)クラス
    /// </summary>
    public partial class ListCallSend : Forms.ChildDisplay
    {

        /// <summary>
        /// エラーチェック(呼び出し相手、可動接点)
        /// </summary>
        /// <param name="SqlConn">SQLightのコネクション</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns></returns>
        public bool ErrCheckCallSend(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Starts as false so that every early return reports a failed check.
            bool result = false;
            // Every grid and list lookup in the loop runs inside this try, so any exception they
            // raise is logged in the catch below and rethrown to the caller.
            try
            {
                // Every path that sets this flag to false returns at once, so a false value never
                // carries over into the next row.
                bool blOK = true;
                // These working variables are declared once and reused for each row, so each row's
                // reads overwrite the previous row's values.
                string strTermKey = string.Empty;
                TerminalBaseDataList dlstTermBaseTmp = null;
                string strReleaseType = string.Empty;
                string strDevTypeKey = string.Empty;
                int intIdx = 0;
                string StartTimeH = string.Empty;
                string StartTimeM = string.Empty;
                string EndTimeH = string.Empty;
                string EndTimeM = string.Empty;
                string GroupGRP = string.Empty;
                string GroupPRI = string.Empty;
                // If m_KindCallSend is outside 0 to 6, no case below matches. These then keep the
                // previous row's values, or 0 and empty on the first row, and the priority check
                // uses them as they are.
                int iGrp = 0;
                int iPri = 0;
                string GroupGRP2 = string.Empty;
                string GroupPRI2 = string.Empty;
                // Rows below index 5 are never checked, and every row from there on is looked up
                // in the terminal list by the key in column 1.
                for (int ii = 5; ii < gdBase.Rows.Count; ii++)
                {
                    // 確認する端末情報を取得
                    strTermKey = gdBase.GetData(ii, 1).TryParseString();
                    // The terminal, its BI_DEVICE_TYPE value and the device type key are looked up
                    // for every row from index 5 on. This happens before the visibility and edit
                    // tests, so hidden and unedited rows also need a matching terminal and device
                    // type entry.
                    dlstTermBaseTmp = MainDataList.TerminalBaseList[strTermKey];
                    // 該当端末の機器種類を取得
                    strReleaseType = dlstTermBaseTmp.TerminalData["BI_DEVICE_TYPE"];
                    // KeyName is what the switch below compares against its literal device keys,
                    // and what IsIXDoorphone receives, so it decides which pair of columns a row
                    // is checked against.
                    strDevTypeKey = MainDataList.DeviceTypes[strReleaseType].KeyName;

                    // まずデータ該当データに対して処理を実施
                    if (gdBase.Rows[ii].Visible && gdBase.GetData(ii, "EDIT_ROW").TryParseBoolean())
                    {
                        // 各種入力に対するグループ情報を格納する                                                                                  
                        switch (m_KindCallSend)
                        {
                            // 呼び出し相手
                            case 0:
                                // iGrp picks the cell whose color decides whether the check
                                // applies and the column the grid scrolls to. iPri picks the cell
                                // painted on error.
                                iGrp = gdBase.Cols["CA_CALL_GROUP_GRP"].Index;
                                // For the call destination, one fixed pair of group and priority
                                // columns is used for every device type.
                                iPri = gdBase.Cols["CA_CALL_GROUP_PRI"].Index;
                                GroupGRP = gdBase.GetData(ii, "CA_CALL_GROUP_GRP").TryParseString();
                                GroupPRI = gdBase.GetData(ii, "CA_CALL_GROUP_PRI").TryParseString();
                                break;
                            // 接点入力1
                            case 1:
                                // IX-MV7,MV7T,MVは接点入力1は右列
                                if ("IX-MV7" == strDevTypeKey ||
                                    "IX-MV7T" == strDevTypeKey ||
                                    "IX-MV" == strDevTypeKey)
                                {
                                    // For contact input 1, the three listed device keys use the
                                    // *_GROUP / *_PRIORITY pair and every other key uses the
                                    // DST_GRUP pair. For example, a row whose key is "IX-MV" takes
                                    // CA_CONTACT_INPUT1_GROUP here.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT1_GROUP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT1_PRIORITY"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT1_GROUP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT1_PRIORITY").TryParseString();
                                    string strCapGRP = MainDataList.HeaderCaptions["CA_CONTACT_INPUT1_GROUP"].Code5;
                                }
                                else
                                {
                                    // The DST_GRUP pair is the column pair for every device key
                                    // not listed above.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_PRI"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT1_DST_GRUP_GRP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT1_DST_GRUP_PRI").TryParseString();
                                }
                                break;
                            // 接点入力2
                            case 2:
                                // IX-MV7,MV7Tは接点入力2は右列
                                if ("IX-MV7" == strDevTypeKey ||
                                    "IX-MV7T" == strDevTypeKey)
                                {
                                    // Contact inputs 2 to 4 list only two device keys. A row keyed
                                    // "IX-MV" therefore uses CA_CONTACT_INPUT2_DST_GRUP_GRP for
                                    // kind 2, even though it used CA_CONTACT_INPUT1_GROUP for kind
                                    // 1.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT2_GROUP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT2_PRIORITY"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT2_GROUP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT2_PRIORITY").TryParseString();
                                    string strCapGRP = MainDataList.HeaderCaptions["CA_CONTACT_INPUT2_GROUP"].Code5;
                                }
                                else
                                {
                                    // Same rule as kind 1: unlisted device keys take the DST_GRUP
                                    // pair.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT2_DST_GRUP_GRP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT2_DST_GRUP_PRI"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT2_DST_GRUP_GRP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT2_DST_GRUP_PRI").TryParseString();
                                }
                                break;
                            // 接点入力3
                            case 3:
                                // IX-MV7,MV7Tは接点入力3は右列
                                if ("IX-MV7" == strDevTypeKey ||
                                    "IX-MV7T" == strDevTypeKey)
                                {
                                    // Kind 3 follows the same two-key rule as kind 2.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT3_GROUP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT3_PRIORITY"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT3_GROUP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT3_PRIORITY").TryParseString();
                                    string strCapGRP = MainDataList.HeaderCaptions["CA_CONTACT_INPUT3_GROUP"].Code5;
                                }
                                else
                                {
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT3_DST_GRUP_GRP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT3_DST_GRUP_PRI"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT3_DST_GRUP_GRP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT3_DST_GRUP_PRI").TryParseString();
                                }
                                break;
                            // 接点入力4
                            case 4:
                                // IX-MV7,MV7Tは接点入力4は右列
                                if ("IX-MV7" == strDevTypeKey ||
                                    "IX-MV7T" == strDevTypeKey)
                                {
                                    // Kind 4 follows the same two-key rule as kinds 2 and 3.
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT4_GROUP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT4_PRIORITY"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT4_GROUP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT4_PRIORITY").TryParseString();
                                    string strCapGRP = MainDataList.HeaderCaptions["CA_CONTACT_INPUT4_GROUP"].Code5;
                                }
                                else
                                {
                                    iGrp = gdBase.Cols["CA_CONTACT_INPUT4_DST_GRUP_GRP"].Index;
                                    iPri = gdBase.Cols["CA_CONTACT_INPUT4_DST_GRUP_PRI"].Index;
                                    GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT4_DST_GRUP_GRP").TryParseString();
                                    GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT4_DST_GRUP_PRI").TryParseString();
                                }
                                break;
                            // 接点入力5
                            case 5:
                                // Contact inputs 5 and 6 have no device-specific branch, so they
                                // always use their DST_GRUP pair.
                                iGrp = gdBase.Cols["CA_CONTACT_INPUT5_DST_GRUP_GRP"].Index;
                                iPri = gdBase.Cols["CA_CONTACT_INPUT5_DST_GRUP_PRI"].Index;
                                GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT5_DST_GRUP_GRP").TryParseString();
                                GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT5_DST_GRUP_PRI").TryParseString();
                                break;
                            // 接点入力6
                            case 6:
                                // Kind 6 mirrors kind 5 with its own pair of columns.
                                iGrp = gdBase.Cols["CA_CONTACT_INPUT6_DST_GRUP_GRP"].Index;
                                iPri = gdBase.Cols["CA_CONTACT_INPUT6_DST_GRUP_PRI"].Index;
                                GroupGRP = gdBase.GetData(ii, "CA_CONTACT_INPUT6_DST_GRUP_GRP").TryParseString();
                                GroupPRI = gdBase.GetData(ii, "CA_CONTACT_INPUT6_DST_GRUP_PRI").TryParseString();
                                break;
                        }

                        // The priority check applies when the group cell is not painted as
                        // uneditable. For the call destination (kind 0) on an IX doorphone it
                        // applies even when the cell is uneditable.
                        if (SSConst.m_ColorUnEditable != gdBase.GetCellRange(ii, iGrp).StyleNew.BackColor ||
                            (0 == m_KindCallSend && Device.IsIXDoorphone(strDevTypeKey)))
                        {
                            // An empty priority or "0" counts as missing. The grid scrolls to the
                            // group column, but only the priority cell is painted with the error
                            // color.
                            if ("0" == GroupPRI || string.IsNullOrEmpty(GroupPRI))
                            {
                                // Setting LeftCol scrolls the grid horizontally so that the group
                                // column of the failing pair comes into view.
                                blOK = false;
                                gdBase.LeftCol = iGrp;
                                // Only StyleNew of this one cell is recolored, so the row's other
                                // cells keep their current colors.
                                gdBase.GetCellRange(ii, iPri).StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            if (!blOK)
                            {
                                // An earlier message is kept here. The timer and schedule checks
                                // further down overwrite it instead.
                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    // MsgWarListUpdate_Relation is the same message every check in
                                    // this method reports.
                                    strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                }
                                // The check stops at the first row with a missing priority, so
                                // later rows are not checked or colored.
                                return result;
                            }
                        }

                        // The timer-change and schedule checks run only when ChkReleaseType does
                        // not return "IX". The edit-row record at the end of this block is inside
                        // it too, so IX rows that pass are never added to m_aryEditRows.
                        if (SSCommon.ChkReleaseType(dlstTermBaseTmp) != "IX")
                        {
                            // m_dicTimerChgGrp maps each key to a list of group column names.
                            // m_dicTimerChgPri supplies the matching priority column at the same
                            // position.
                            foreach (var Num in m_dicTimerChgGrp.Keys)
                            {
                                // intIdx is shared with the schedule loop below, which resets it
                                // to 0 before using it.
                                for (intIdx = 0; intIdx < m_dicTimerChgGrp[Num].Count; intIdx++)
                                {
                                    // A timer-change column is checked only when its group cell is
                                    // not painted as uneditable. For example, an editable group
                                    // cell with a priority of "0" fails.
                                    if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicTimerChgGrp[Num][intIdx]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        // This flag is reset for each timer-change column, so a
                                        // failure is judged on this column alone.
                                        blOK = true;
                                        // The priority column is read from m_dicTimerChgPri with
                                        // the same key and index as the group column. Both
                                        // dictionaries must have the same keys and list lengths.
                                        GroupPRI2 = gdBase.GetData(ii, m_dicTimerChgPri[Num][intIdx]).TryParseString();
                                        // The same missing rule as above: an empty priority or "0"
                                        // fails.
                                        if ("0" == GroupPRI2 || string.IsNullOrEmpty(GroupPRI2))
                                        {
                                            // As with the main pair, the grid scrolls to the group
                                            // column while only the priority cell takes the error
                                            // color.
                                            blOK = false;
                                            gdBase.LeftCol = gdBase.Cols[m_dicTimerChgGrp[Num][intIdx]].Index;
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicTimerChgPri[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        }
                                        if (!blOK)
                                        {
                                            // Unlike the main priority check, this assignment
                                            // replaces any message already in strMsg.
                                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                            return result;
                                        }
                                    }
                                }
                            }

                            // スケジュールの入力エラーがあるかのフラグ
                            bool IsTwoDaysPastError = false;
                            // スケジュールの入力内容をチェックする
                            foreach (var Num in m_dicMidListSchSH.Keys)
                            {
                                // This flag is reset for each key, so an error under one key does
                                // not carry into the next.
                                IsTwoDaysPastError = false;

                                // Every slot of one key is checked and colored before returning.
                                // Several bad slots under the same key are therefore all marked in
                                // one pass.
                                for (intIdx = 0; intIdx < m_dicMidListSchSH[Num].Count; intIdx++)
                                {
                                    // This flag is reset for each slot, so an earlier slot's
                                    // result does not decide this one.
                                    blOK = false;
                                    // 入力値取得
                                    StartTimeH = gdBase.GetData(ii, m_dicMidListSchSH[Num][intIdx]).TryParseString();
                                    // Only the keys and list lengths of m_dicMidListSchSH drive
                                    // these loops. The five other schedule dictionaries are
                                    // indexed with the same key and position, so they must have
                                    // the same keys and at least as many entries.
                                    StartTimeM = gdBase.GetData(ii, m_dicMidListSchSM[Num][intIdx]).TryParseString();
                                    EndTimeH = gdBase.GetData(ii, m_dicMidListSchEH[Num][intIdx]).TryParseString();
                                    EndTimeM = gdBase.GetData(ii, m_dicMidListSchEM[Num][intIdx]).TryParseString();
                                    GroupGRP = gdBase.GetData(ii, m_dicMidListSchGroupGRP[Num][intIdx]).TryParseString();
                                    GroupPRI = gdBase.GetData(ii, m_dicMidListSchGroupPRI[Num][intIdx]).TryParseString();

                                    // 時刻、グループ番号、優先順位が入力されていて、優先順位が"0"以外
                                    if (!string.IsNullOrEmpty(StartTimeH) && !string.IsNullOrEmpty(StartTimeM)
                                        && !string.IsNullOrEmpty(EndTimeH) && !string.IsNullOrEmpty(EndTimeM)
                                        && !string.IsNullOrEmpty(GroupGRP) && "0" != GroupPRI && !string.IsNullOrEmpty(GroupPRI))
                                    {
                                        // A complete slot passes. For example, start 8:30, end
                                        // 17:0, group "1" and priority "2" pass; only the priority
                                        // is tested against "0".
                                        blOK = true;
                                    }
                                    // すべてが入力されていないことを確認
                                    else if (string.IsNullOrEmpty(StartTimeH) && string.IsNullOrEmpty(StartTimeM) && string.IsNullOrEmpty(EndTimeH)
                                        && string.IsNullOrEmpty(EndTimeM) && string.IsNullOrEmpty(GroupGRP)
                                        && ("0" == GroupPRI || string.IsNullOrEmpty(GroupPRI)))
                                    {
                                        // A wholly empty slot also passes, and a priority of "0"
                                        // counts as empty. For example, blank times and group with
                                        // priority "0" pass, while a slot with only a start hour
                                        // of "8" fails.
                                        blOK = true;
                                    }
                                    else
                                    {
                                        // Only the first bad slot of this key sets LeftCol, so the
                                        // grid scrolls to the earliest bad start-hour column.
                                        if (!IsTwoDaysPastError)
                                        {
                                            // Scrolling goes to the start-hour column, not to
                                            // whichever field of the slot is actually missing.
                                            gdBase.LeftCol = gdBase.Cols[m_dicMidListSchSH[Num][intIdx]].Index;
                                            // Besides limiting scrolling to the first bad slot,
                                            // this flag is what makes the method return once the
                                            // slots of this key are done.
                                            IsTwoDaysPastError = true;
                                        }
                                    }
                                    // A failing slot gets all six of its cells painted, including
                                    // the fields that were filled in, so the whole slot is shown
                                    // as inconsistent.
                                    if (!blOK)
                                    {
                                        // Painting happens before the return that follows the key
                                        // loop, so every bad slot of the key is marked in the same
                                        // pass.
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSH[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSM[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEH[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEM[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupGRP[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupPRI[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                                        // The message is set for each failing slot; it is always
                                        // the same text.
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                    }
                                    else
                                    {
                                        // エラー色を編集中に戻す
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSH[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            // A passing slot clears only the error color left by
                                            // an earlier check, setting it back to the editing
                                            // color. Cells in any other color, such as uneditable,
                                            // are left as they are.
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSH[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The same restore rule applies to the start-minute cell.
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSM[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchSM[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The same restore rule applies to the end-hour cell.
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEH[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEH[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The same restore rule applies to the end-minute cell.
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEM[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchEM[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The same restore rule applies to the group cell.
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupGRP[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupGRP[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                        // The same restore rule applies to the priority cell.
                                        if (gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupPRI[Num][intIdx]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                                        {
                                            gdBase.GetCellRange(ii, gdBase.Cols[m_dicMidListSchGroupPRI[Num][intIdx]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }
                                    }
                                }
                                // The method returns after the first key with a bad slot. Keys and
                                // rows after it keep whatever color they had.
                                if (IsTwoDaysPastError)
                                {
                                    // result is still false here, so the caller sees a failed
                                    // check with strMsg already set by the slot loop.
                                    return result;
                                }
                            }

                            // This method does not clear m_aryEditRows; IsCheckSched does that
                            // before calling it. Contains keeps a row from being listed twice when
                            // the method runs again without a clear.
                            if (!m_aryEditRows.Contains(ii))
                            {
                                m_aryEditRows.Add(ii);
                            }
                        }
                    }
                }
                // True only when every visible edited row has passed all checks.
                result = true;
            }
            catch (Exception ex)
            {
                // 内部エラー
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // The error is logged and rethrown, so callers get the exception rather than
                // false.
                throw;
            }
            // This is reached only after the loop has finished without an early return, with
            // result set to true just above.
            return result;
        }
        #region 個別スケジュール

        /// <summary>
        /// 個別スケジュールの表示を更新
        /// </summary>
        private void IndividualSchedUpdate(SQLiteConnection SqlConn, string strTermKey, int intRowCnt, string strKeyName_Date)
        {
            // Writes the individual schedule of terminal strTermKey for date key strKeyName_Date
            // into grid row intRowCnt. It fills only slot columns at or after
            // m_IndividualSchedule[Num] and leaves slots with no stored schedule untouched.
            try
            {
                List<string> strSchedule = null;
                List<string> strTmp = null;
                // intDigitNum is the count of trailing characters of a start-hour column name that
                // hold its list number. For example, if it is 2, a name ending in "03" yields list
                // number 3 below.
                int intDigitNum = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                string strBuff = string.Empty;
                int intbuff = 0;
                // brdata starts as a new object. SettingDataInit prepares it before the schedule
                // read fills it by reference, and nothing else reads it.
                TerminalDataList brdata = new TerminalDataList();
                SSCommon.SettingDataInit(ref brdata);
                // 指定日付の呼び出し相手、可動接点の個別スケジュールを取得する
                SSCommon.IsScheduleDataReadCallSend(strTermKey, ref brdata);
                // 機器の種類を取得
                string strDevTypeKey = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTermKey]);
                // The schedule is read before this test, but IX rows return without changing any
                // grid cell.
                if (strDevTypeKey == "IX")
                {
                    // IXは個別スケジュールの表示は無しなので抜ける
                    return;
                }

                // 入力対象の開始列のキーを作ってスケジュールから取得し、そのデータを画面に設定する
                foreach (var Num in m_dicMidListSchSH.Keys)
                {
                    // Every key of m_dicMidListSchSH must also be a key of m_IndividualSchedule,
                    // which is indexed below without a check.
                    for (int ii = 0; ii < m_dicMidListSchSH[Num].Count; ii++)
                    {
                        // 該当項目が入力対象の場合
                        if (gdBase.Cols[m_dicMidListSchSH[Num][ii]].Index >= m_IndividualSchedule[Num])
                        {
                            // リスト番号
                            intbuff = m_dicMidListSchSH[Num][ii].Remove(0, m_dicMidListSchSH[Num][ii].Length - intDigitNum).TryParseInt32();
                            // Reset for each slot so a slot with no stored schedule leaves its
                            // cells untouched instead of reusing the previous slot's values.
                            strSchedule = null;
                            // Key 0 is the call destination and reads CallIndividualSched. Any
                            // other key indexes ContactInputIndividualSched directly without a
                            // ContainsKey check, so that dictionary must hold every such key.
                            if ("0" == Num.TryParseString())
                            {
                                // The lookup needs both the date key and the list number to be
                                // present. If either is missing, strSchedule stays null and the
                                // slot is skipped.
                                if (brdata.CallIndividualSched.ContainsKey(strKeyName_Date) &&
                                    brdata.CallIndividualSched[strKeyName_Date].ContainsKey(intbuff))
                                {
                                    // The split schedule is read by position: item 0 is the start
                                    // time, 1 the end time, 2 the group and 3 the priority.
                                    strSchedule = brdata.CallIndividualSched[strKeyName_Date][intbuff].SubStringData();
                                }
                            }
                            else
                            {
                                // The same two-level test as for key 0, applied to the dictionary
                                // of the contact input selected by Num.
                                if (brdata.ContactInputIndividualSched[Num].ContainsKey(strKeyName_Date) &&
                                    brdata.ContactInputIndividualSched[Num][strKeyName_Date].ContainsKey(intbuff))
                                {
                                    strSchedule = brdata.ContactInputIndividualSched[Num][strKeyName_Date][intbuff].SubStringData();
                                }
                            }
                            // Only slots with a stored schedule are written, so cells of slots
                            // without one keep whatever the grid already holds.
                            if (strSchedule != null)
                            {
                                // スケジュールを画面に設定
                                // 開始時刻
                                strTmp = strSchedule.GetArrayItem(0).SubStringData(":");
                                // The start time is split on ":" into hour and minute. For
                                // example, "8:30" gives "8" for the start-hour column and "30" for
                                // the start-minute column.
                                gdBase.SetData(intRowCnt, m_dicMidListSchSH[Num][ii], strTmp.GetArrayItem(0));
                                gdBase.SetData(intRowCnt, m_dicMidListSchSM[Num][ii], strTmp.GetArrayItem(1));

                                // 終了時刻
                                strTmp = strSchedule.GetArrayItem(1).SubStringData(":");
                                gdBase.SetData(intRowCnt, m_dicMidListSchEH[Num][ii], strTmp.GetArrayItem(0));
                                gdBase.SetData(intRowCnt, m_dicMidListSchEM[Num][ii], strTmp.GetArrayItem(1));

                                // Group and priority are written as they are, with no check
                                // against the "0" or empty rule that ErrCheckCallSend applies.
                                gdBase.SetData(intRowCnt, m_dicMidListSchGroupGRP[Num][ii], strSchedule.GetArrayItem(2));
                                gdBase.SetData(intRowCnt, m_dicMidListSchGroupPRI[Num][ii], strSchedule.GetArrayItem(3));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 内部エラー
                SSCommon.WriteLog("Exception::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // This method logs through WriteLog instead of showing MessageError, then
                // rethrows, so the caller still receives the exception.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// チェック処理(呼び出し相手・可動接点)
        /// </summary>
        /// <param name="SqlConn">SQLightのコネクション</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns></returns>
        public bool IsCheckSched(SQLiteConnection SqlConn, ref string strMsg)
        {
            // result stays true unless ErrCheckCallSend returns false; an exception leaves through
            // the catch instead.
            bool result = true;
            // The order matters: clear, check, then clear again on failure, so that m_aryEditRows
            // only ever holds rows from a pass in which every row succeeded.
            try
            {
                // 編集行クリア
                m_aryEditRows.Clear();
                // エラーチェック
                result = ErrCheckCallSend(SqlConn, ref strMsg);
                // Rows that passed before the failing row were already added to m_aryEditRows
                // during the check.
                if (!result)
                {
                    // エラーの場合は編集行をクリア
                    m_aryEditRows.Clear();
                    // Clearing again here drops those partly recorded rows, so a failed check
                    // leaves no edit rows behind for the caller.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // 内部エラー
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown after the message, so an exception escapes here instead of a false
                // result.
                throw;
            }

            // On success, m_aryEditRows holds every visible, edited, non-IX row from index 5 on.
            return result;
        }
    }
}
