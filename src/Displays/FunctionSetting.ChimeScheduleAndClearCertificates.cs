/*
 * Loads, shows and clears the chime-schedule and security settings on the function settings
 * screen. For chimes, GetChimeIndividualScheduleData turns the per-date entries of a
 * TerminalDataList into ChimeScheduleData items and uses GetSoundNameNewIx to turn sound numbers
 * into names. DisplayChimeIndividualScheduleData then merges the weekly grid rows for that weekday
 * with the entries held in m_ChimeIndividualScheduleData. It writes them into the individual grid
 * row by row through AddChimeIndividualScheduleGridData, advancing the shared counter
 * m_ChimeIndivScheduleGridNextRow. Both DisplayChimeIndividualScheduleData and UpdateWeekCalendar
 * keep the calendar's m_WeekList and m_IndiList marker lists in step with what exists. The
 * security methods reset the CSR, HTTPS, IEEE 802.1X and screen-mode controls, either to empty or
 * to the values read from terminal data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Renci.SshNet;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using TreeView = System.Windows.Forms.TreeView;
using Control = System.Windows.Forms.Control;
using SSConst = SupportTool.Commons.SSConst;

namespace SupportTool.Displays
{
    /// <summary>
    /// FU-20:機能設定表示画面
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        #region < チャイム設定 >
        /// <summary>
        /// Returns the display name for a chime sound number, or an empty string when the release
        /// type is not NewIX or no table holds the number. Sound number "12" means a user sound:
        /// strCustomNo is parsed and looked up in datas.UserSounds, and item 1 of that entry is the
        /// name. Any other non-empty number is looked up in a default-sound table chosen by
        /// m_DeviceTypeName.
        /// </summary>
        private string GetSoundNameNewIx(TerminalDataList datas, string strSoundNo, string strCustomNo)
        {
            // The empty string is the result for every path that finds no match, including an
            // empty strSoundNo.
            var soundName = string.Empty;

            try
            {
                //NewIX以外は対象外
                if ("NewIX" != m_ReleaseType) return soundName;

                // If the parsed custom number is not a key of UserSounds, the name stays empty.
                if ("12" == strSoundNo)
                {
                    //ユーザー音色
                    var customNo = SSCommon.TryParseInt32(strCustomNo);
                    if (datas.UserSounds.ContainsKey(customNo))
                        soundName = SSCommon.GetArrayItem(datas.UserSounds[customNo], 1);
                }
                else if (!string.IsNullOrEmpty(strSoundNo))
                {
                    //機種ごとの初期音色
                    if ("IX-EA" == m_DeviceTypeName || "IX-EAT" == m_DeviceTypeName ||
                        "IX-DVM" == m_DeviceTypeName || "IX-FA" == m_DeviceTypeName)
                    {
                        // IX-EA, IX-EAT, IX-DVM and IX-FA share one default table; IX-SPMIC and
                        // IX-SOFT each have their own.
                        if (ComboBoxItems.DefaultSoundVer3EA_FA.ContainsKey(strSoundNo))
                            soundName = ComboBoxItems.DefaultSoundVer3EA_FA[strSoundNo];
                    }
                    else if ("IX-SPMIC" == m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SPMIC.ContainsKey(strSoundNo))
                            soundName = ComboBoxItems.DefaultSoundVer3SPMIC[strSoundNo];
                    }
                    else if ("IX-SOFT" == m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SOFT.ContainsKey(strSoundNo))
                            soundName = ComboBoxItems.DefaultSoundVer3SOFT[strSoundNo];
                    }
                    else if (ComboBoxItems.DefaultSoundVer3.ContainsKey(strSoundNo))
                    {
                        // Any device type not named above falls back to the general
                        // DefaultSoundVer3 table.
                        soundName = ComboBoxItems.DefaultSoundVer3[strSoundNo];
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so errors reach the caller with their stack; nothing is
                // handled here.
                throw;
            }

            return soundName;
        }

        /// <summary>
        /// Rebuilds listIndivScheduleData with the individual chime entries for one date. The date
        /// is formatted by GetDateString and used as the key into datas.ChimeIndividualSched. Each
        /// entry value is split by SubStringData into time, sound number and custom number. The
        /// time is then split on ':', so a first item of "08:30" gives hour "08" and minute "30".
        /// </summary>
        private void GetChimeIndividualScheduleData(TerminalDataList datas, DateTime scheduleDate,
            ref List<ChimeScheduleData> listIndivScheduleData
        )
        {
            var strEditKey = string.Empty;
            ChimeScheduleData chimeData = null;

            try
            {
                // The list is cleared before the date lookup, so a date with no entries leaves the
                // caller with an empty list rather than the previous date's items.
                listIndivScheduleData.Clear();

                var dateTitle = SSCommon.GetDateString(scheduleDate);
                // No key for this date means no individual chimes; the list stays empty.
                if (!datas.ChimeIndividualSched.ContainsKey(dateTitle)) return;

                foreach (var key in datas.ChimeIndividualSched[dateTitle].Keys)
                {
                    //個別日付時刻チャイム設定を解析
                    var list = SSCommon.SubStringData(datas.ChimeIndividualSched[dateTitle][key]);
                    // Missing items are read through GetArrayItem, so a short entry yields
                    // whatever that helper returns for an absent index instead of indexing past
                    // the array.
                    var listTime = SSCommon.SubStringData(SSCommon.GetArrayItem(list, 0), ":");
                    var sndNo = SSCommon.GetArrayItem(list, 1);
                    var customNo = SSCommon.GetArrayItem(list, 2);

                    //画面表示データ作成
                    chimeData = new ChimeScheduleData();
                    chimeData.StartTimeH = SSCommon.GetArrayItem(listTime, 0);
                    chimeData.StartTimeM = SSCommon.GetArrayItem(listTime, 1);
                    // The sound number and custom number are resolved to a display name here, so
                    // the list holds names, not numbers.
                    chimeData.ChimeSound = GetSoundNameNewIx(datas, sndNo, customNo);

                    //リストにセットする
                    listIndivScheduleData.Add(chimeData);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Redraws the individual schedule grid for one date. It first adds the weekly grid's rows
        /// for that date's weekday, then adds every entry in m_ChimeIndividualScheduleData. It
        /// sorts the filled rows with ChimeIndividualScheduleSortCompare and renumbers column 0. It
        /// then restores or clears the selection and adds or removes the date's markers in the
        /// calendar lists.
        /// </summary>
        private void DisplayChimeIndividualScheduleData(DateTime indivScheduleDate,
            List<ChimeScheduleData> listIndivScheduleData, bool bClearSelection)
        {
            //格納情報初期化
            var gdWeeklySchedule = m_Chime.gdWeeklySchedule;
            var gdIndSchedule = m_Chime.gdIndividualSchedule;
            var bExistsWeeklySchedule = false;
            var bExistsIndividualSchedule = false;
            CellRange cr;
            var i = 0;
            // nFixRow is the first data row, below both fixed and frozen rows; clearing, sorting
            // and numbering all start there.
            var nFixRow = gdIndSchedule.Rows.Fixed + gdIndSchedule.Rows.Frozen;

            try
            {
                // BeginUpdate suspends redrawing while many cells change; the matching EndUpdate
                // is in finally.
                gdIndSchedule.BeginUpdate();
                var dayOfWeek = (int) indivScheduleDate.DayOfWeek;
                // The weekly grid holds hour, minute and sound for a weekday in three adjacent
                // columns, starting at the column returned for that day.
                var nCol = GetChimeFirstCellColByDay(dayOfWeek);

                //選択位置を退避
                var nRow = gdIndSchedule.Row;
                var nCol2 = gdIndSchedule.Col;
                var nRow2 = gdIndSchedule.RowSel;
                var nCol3 = gdIndSchedule.ColSel;

                //スケジュールグリッドをクリア
                gdIndSchedule.Clear(ClearFlags.Content | ClearFlags.UserData, nFixRow, 0, gdIndSchedule.Rows.Count - 1,
                    gdIndSchedule.Cols.Count - 1);
                //スケジュールグリッド登録行数初期化
                m_ChimeIndivScheduleGridNextRow = nFixRow;

                //曜日チャイム設定情報
                var chimeScheduleData = new ChimeScheduleData();

                // One ChimeScheduleData object is reused for every weekly row, since
                // AddChimeIndividualScheduleGridData only reads its three strings into cells. A
                // row with both hour and minute empty is skipped even if a sound is set.
                for (i = gdWeeklySchedule.Rows.Fixed + gdWeeklySchedule.Rows.Frozen;
                    i < gdWeeklySchedule.Rows.Count;
                    i++)
                {
                    chimeScheduleData.StartTimeH = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol));
                    chimeScheduleData.StartTimeM = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol + 1));
                    chimeScheduleData.ChimeSound = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol + 2));

                    //時分の未入力は内容無しなのでスキップ
                    if (string.IsNullOrEmpty(chimeScheduleData.StartTimeH) &&
                        string.IsNullOrEmpty(chimeScheduleData.StartTimeM)) continue;

                    //スケジュールグリッドにセットする
                    AddChimeIndividualScheduleGridData(m_ChimeIndivScheduleGridNextRow,
                        SSConst.ScheduleType.Weekly, chimeScheduleData, -1);
                    //スケジュールグリッド登録行数更新
                    m_ChimeIndivScheduleGridNextRow += 1;

                    //曜日チャイム存在ありの状態とする
                    bExistsWeeklySchedule = true;
                }

                //個別チャイム設定情報をスケジュールグリッドにセットする
                for (i = 0; i < m_ChimeIndividualScheduleData.Count; i++)
                {
                    //スケジュールグリッドにセットする
                    AddChimeIndividualScheduleGridData(m_ChimeIndivScheduleGridNextRow,
                        SSConst.ScheduleType.Individual, m_ChimeIndividualScheduleData[i], i);
                    //スケジュールグリッド登録行数更新
                    m_ChimeIndivScheduleGridNextRow += 1;

                    //個別チャイム存在ありの状態とする
                    bExistsIndividualSchedule = true;
                }

                //背景色＆白色
                for (i = m_ChimeIndivScheduleGridNextRow; i < gdIndSchedule.Rows.Count; i++)
                {
                    // The grid clear removed content and user data but not styles. Column 5 of
                    // every row after the last filled one is therefore reset to the title colour,
                    // which a previous Individual row would otherwise leave yellow.
                    cr = gdIndSchedule.GetCellRange(i, 5);
                    cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                //並び替え
                gdIndSchedule.Sort(nFixRow, m_ChimeIndivScheduleGridNextRow - nFixRow, new ChimeIndividualScheduleSortCompare());

                //No.の再採番
                var nKeta = SSCommon.GetMaximumNumberOfDisplayDigits(100);
                // Numbering runs to the last grid row, so unfilled rows are numbered too; the
                // first data row always gets 1, zero-filled to the width computed for 100.
                for (i = nFixRow; i < gdIndSchedule.Rows.Count; i++)
                    gdIndSchedule.SetData(i, 0, SSCommon.ZeroFillFormat(i - nFixRow + 1, nKeta));

                // Clearing sets Row and Col to -1. Restoring reuses the saved row and column
                // indexes, which after sorting may point at a different entry than before.
                if (bClearSelection)
                {
                    //未選択状態にする
                    gdIndSchedule.Row = -1;
                    gdIndSchedule.Col = -1;
                }
                else
                {
                    //選択位置を戻す
                    gdIndSchedule.Row = nRow;
                    gdIndSchedule.Col = nCol2;
                    gdIndSchedule.RowSel = nRow2;
                    gdIndSchedule.ColSel = nCol3;
                }


                //ボタン色反映の為、登録リストに指定日時チャイム存在分を反映する
                if (bExistsWeeklySchedule)
                {
                    // Linear search for the weekday in m_WeekList; if the loop ends with i equal
                    // to Count, the weekday is absent and is added.
                    i = 0;

                    //指定時間チャイム存在分をWeekListにセットする
                    for (i = 0; i < m_Chime.cldIndividualSchedule.m_WeekList.Count; i++)
                        if (m_Chime.cldIndividualSchedule.m_WeekList.ElementAt(i) == indivScheduleDate.DayOfWeek)
                            break;
                    //未登録の場合は追加
                    if (i == m_Chime.cldIndividualSchedule.m_WeekList.Count)
                    {
                        // The calendar is invalidated only when a marker is actually added or
                        // removed, so unchanged lists cause no repaint.
                        m_Chime.cldIndividualSchedule.m_WeekList.Add(indivScheduleDate.DayOfWeek);
                        //画面再描画
                        m_Chime.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    //曜日チャイム存在分をWeekListから除外する
                    for (i = 0; i < m_Chime.cldIndividualSchedule.m_WeekList.Count; i++)
                        if (m_Chime.cldIndividualSchedule.m_WeekList.ElementAt(i) == indivScheduleDate.DayOfWeek)
                        {
                            // Removal stops at the first match, so exactly one occurrence of the
                            // weekday is removed.
                            m_Chime.cldIndividualSchedule.m_WeekList.RemoveAt(i);
                            //画面再描画
                            m_Chime.cldIndividualSchedule.Invalidate();
                            break;
                        }
                }

                // m_IndiList is matched by DateTime equality, so the time part of
                // indivScheduleDate must match as well as the date.
                if (bExistsIndividualSchedule)
                {
                    i = 0;

                    for (i = 0; i < m_Chime.cldIndividualSchedule.m_IndiList.Count; i++)
                        if (m_Chime.cldIndividualSchedule.m_IndiList.ElementAt(i) == indivScheduleDate)
                            break;
                    //未登録の場合は追加
                    if (i == m_Chime.cldIndividualSchedule.m_IndiList.Count)
                    {
                        m_Chime.cldIndividualSchedule.m_IndiList.Add(indivScheduleDate);
                        //画面再描画
                        m_Chime.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    for (i = 0; i < m_Chime.cldIndividualSchedule.m_IndiList.Count; i++)
                        if (m_Chime.cldIndividualSchedule.m_IndiList.ElementAt(i) == indivScheduleDate)
                        {
                            // As with the weekday list, only the first matching date is removed,
                            // then the calendar is repainted.
                            m_Chime.cldIndividualSchedule.m_IndiList.RemoveAt(i);
                            //画面再描画
                            m_Chime.cldIndividualSchedule.Invalidate();
                            break;
                        }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // EndUpdate is in finally so the grid resumes drawing even when an exception is
                // rethrown.
                gdIndSchedule.EndUpdate();
            }
        }

        /// <summary>
        /// Recomputes only the weekday marker for dayOfWeek (a DayOfWeek value as int) from the
        /// weekly grid, without touching the individual grid. A row counts as set unless hour and
        /// minute are empty and the sound is empty or equals the first DefaultSoundVer3 value. For
        /// example, a row with no time but a non-default sound still counts as set.
        /// </summary>
        private void UpdateWeekCalendar(int dayOfWeek,
            List<ChimeScheduleData> listIndivScheduleData)
        {
            var gdWeeklySchedule = m_Chime.gdWeeklySchedule;
            var bExistsWeeklySchedule = false;

            try
            {
                //選択曜日のCell位置を取得する
                var nCol = GetChimeFirstCellColByDay(dayOfWeek);
                //初期設定のチャイム名取得
                var defSoundName =
                    SSCommon.TryParseString(ComboBoxItems.DefaultSoundVer3.ElementAt(0).Value);

                //曜日チャイム設定情報
                var chimeScheduleData = new ChimeScheduleData();

                // Scanning starts at row index 2 and reads the same three-column block as the
                // display method.
                for (var i = 2;
                    i < gdWeeklySchedule.Rows.Count;
                    i++)
                {
                    chimeScheduleData.StartTimeH = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol));
                    chimeScheduleData.StartTimeM = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol + 1));
                    chimeScheduleData.ChimeSound = SSCommon.TryParseString(gdWeeklySchedule.GetData(i, nCol + 2));

                    //時分の未入力は内容無しなのでスキップ
                    if (string.IsNullOrEmpty(chimeScheduleData.StartTimeH) &&
                        string.IsNullOrEmpty(chimeScheduleData.StartTimeM)
                        //音色が未入力または初期値の場合も内容無しとする
                        && (string.IsNullOrEmpty(chimeScheduleData.ChimeSound)
                            || chimeScheduleData.ChimeSound.Equals(defSoundName)))
                        continue;

                    //曜日チャイム存在ありの状態とする
                    bExistsWeeklySchedule = true;
                }

                //ボタン色反映の為、登録リストに指定日時チャイム存在分を反映する
                if (bExistsWeeklySchedule)
                {
                    // Same search-then-add pattern as the display method, but the stored DayOfWeek
                    // is compared as an int and the new entry is cast back to DayOfWeek.
                    var i = 0;

                    //指定時間チャイム存在分をWeekListにセットする
                    for (i = 0; i < m_Chime.cldIndividualSchedule.m_WeekList.Count; i++)
                        if ((int) m_Chime.cldIndividualSchedule.m_WeekList.ElementAt(i) == dayOfWeek) break;
                    //未登録の場合は追加
                    if (i == m_Chime.cldIndividualSchedule.m_WeekList.Count)
                    {
                        m_Chime.cldIndividualSchedule.m_WeekList.Add((DayOfWeek) dayOfWeek);
                        //画面再描画
                        m_Chime.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    //指定時間チャイム存在分をWeekListから除外する
                    for (var i = 0; i < m_Chime.cldIndividualSchedule.m_WeekList.Count; i++)
                        if ((int) m_Chime.cldIndividualSchedule.m_WeekList.ElementAt(i) == dayOfWeek)
                        {
                            // Only the first occurrence of the weekday is removed before the
                            // calendar is repainted.
                            m_Chime.cldIndividualSchedule.m_WeekList.RemoveAt(i);
                            //画面再描画
                            m_Chime.cldIndividualSchedule.Invalidate();
                            break;
                        }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one schedule entry into grid row row. Column 1 gets the localized type text,
        /// columns 2 to 4 get hour, minute and sound, and column 5 gets a background colour.
        /// Individual rows also get a yellow background and the delete-button image in column 5.
        /// The user data at CHIME_INDIV_COL_LIST_INDEX holds the entry's index in the individual
        /// list, or -1 for other row types.
        /// </summary>
        private void AddChimeIndividualScheduleGridData(int row, SSConst.ScheduleType type,
            ChimeScheduleData scheduleData, int indivScheduleIdx)
        {
            //格納情報初期化
            var gdIndSchedule = m_Chime.gdIndividualSchedule;
            var strType = string.Empty;

            try
            {
                // Column 5 is the cell whose style marks whether the row can be edited or deleted.
                var cr = gdIndSchedule.GetCellRange(row, 5);

                //種別文言
                switch (type)
                {
                    case SSConst.ScheduleType.Weekly:
                        strType = SSConstLanguage.LanguageData.DtlCommonTxtWeekly;
                        //背景色＆白色
                        cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                    case SSConst.ScheduleType.Individual:
                        strType = SSConstLanguage.LanguageData.DtlCommonTxtIndividual;
                        //背景色＆黄色
                        cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        //×ボタン
                        gdIndSchedule.SetCellImage(row, 5, SSCommon.g_ImgDeleteButton);
                        break;
                    default:
                        strType = string.Empty;
                        //背景色＆白色
                        cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                }

                //データセット
                gdIndSchedule.SetData(row, 1, strType);
                gdIndSchedule.SetData(row, 2, scheduleData.StartTimeH);
                gdIndSchedule.SetData(row, 3, scheduleData.StartTimeM);
                gdIndSchedule.SetData(row, 4, scheduleData.ChimeSound);
                var indivUserData = -1;
                // Only Individual rows keep indivScheduleIdx; Weekly and unknown types store -1
                // even if an index was passed.
                if (SSConst.ScheduleType.Individual == type) indivUserData = indivScheduleIdx;
                gdIndSchedule.SetUserData(row, CHIME_INDIV_COL_LIST_INDEX, indivUserData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the entry-count label by putting numData into [strReplace1] and the fixed figure
        /// 50 into [strReplace2] of the message text; for numData 3 the label shows 3 and 50.
        /// </summary>
        private void SetChimeNumberRegisteredData(int numData)
        {
            try
            {
                var str = MessageCommon.MsgComRegisteredSchedule.Replace("[strReplace1]",
                    SSCommon.TryParseString(numData));
                str = str.Replace("[strReplace2]", SSCommon.TryParseString(50));
                m_Chime.lblNumberOfEntries.Text = str;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The list title is the date with its day, a space, then the localized individual-list
        /// title.
        /// </summary>
        private void SetChimeIndivisualScheduleListTitle(DateTime dt)
        {
            try
            {
                //タイトル文言設定
                m_Chime.lblIndividualListTitle.Text = SSCommon.GetDateDayString(dt) + " " +
                                                      SSConstLanguage.LanguageData.FuLblChimeIndividualListTitle;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A SelectedIndex of -1 means no item is chosen; both time combos are then set to their
        /// first item so later reads always see a selection.
        /// </summary>
        private void SetIndCmbSelectedIndex()
        {
            try
            {
                //-1だった場合は0に設定する
                if (m_Chime.cmbIndStartHour.SelectedIndex == -1) m_Chime.cmbIndStartHour.SelectedIndex = 0;
                if (m_Chime.cmbIndStartMinute.SelectedIndex == -1) m_Chime.cmbIndStartMinute.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                // Unlike the other methods here, this one logs the error through MessageError
                // before rethrowing it.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }
        #endregion

        #region < セキュリティ設定 >
        /// <summary>
        /// Empties the six CSR subject text boxes; no terminal data is read.
        /// </summary>
        private void ClearTerminalDataCSR()
        {
            try
            {
                m_CSR.txtCountry.Text = string.Empty;
                m_CSR.txtPrefectures.Text = string.Empty;
                m_CSR.txtMunicipality.Text = string.Empty;
                m_CSR.txtOrganization.Text = string.Empty;
                m_CSR.txtDepartment.Text = string.Empty;
                m_CSR.txtCommonName.Text = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true when IsInputItem accepts the box's text for its KeyName. Otherwise it
        /// returns false and sets strMsg. The message heading is the text of the FU_CSR_COUNTRY
        /// menu node, followed by a closing bracket, a hyphen-opening bracket and strLabel when
        /// strLabel is not empty. That text is placed into MsgWarTermUpdate at [ReplaceString]. On
        /// success strMsg is left unchanged.
        /// </summary>
        private bool CheckCSRData(BaseTextBox baseText, string strLabel, ref string strMsg)
        {
            var bRet = false;

            try
            {
                var errChk = new ErrChkCommon();

                var strKey = baseText.KeyName;
                var strValue = baseText.Text;

                if (!errChk.IsInputItem(strKey, strValue, false))
                {
                    //エラー文言取得
                    strMsg = ConfigFiles.MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText;
                    if (!string.IsNullOrEmpty(strLabel))
                        strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strLabel;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    // Returns false at once, so bRet is only set to true when the input check
                    // passes.
                    return bRet;
                }

                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// Empties both certificate path boxes; no terminal data is read.
        /// </summary>
        private void ClearTerminalDataHTTPS()
        {
            try
            {
                m_HTTPS.txtServerCertificate.Text = string.Empty;
                m_HTTPS.txtCaCertificate.Text = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resets the IEEE 802.1X controls from terminal data. The use/not-use pair is chosen by
        /// comparing the stored value with each radio button's Value. EAP system "1" selects TLS
        /// and "2" selects PEAP. Any other value, including empty, unchecks both buttons of the
        /// pair so no earlier choice remains.
        /// </summary>
        private void ClearTerminalDataIEEE802(TerminalDataList datas)
        {
            try
            {
                var strVal = SSCommon.TDataListRead(datas, "FU_SECURITY_IEEE802.1X");
                if (m_IEEE8021X.rbIeeeUse.Value == strVal)
                    m_IEEE8021X.rbIeeeUse.Checked = true;
                else if (m_IEEE8021X.rbIeeeNotUse.Value == strVal)
                    m_IEEE8021X.rbIeeeNotUse.Checked = true;
                else
                {
                    m_IEEE8021X.rbIeeeUse.Checked = false;
                    m_IEEE8021X.rbIeeeNotUse.Checked = false;
                }

                strVal = SSCommon.TDataListRead(datas, "FU_SECURITY_EAP_SYSTEM");
                if ("1" == strVal)
                    m_IEEE8021X.rbTls.Checked = true;
                else if ("2" == strVal)
                    m_IEEE8021X.rbPeap.Checked = true;
                else
                {
                    m_IEEE8021X.rbTls.Checked = false;
                    m_IEEE8021X.rbPeap.Checked = false;
                }

                // User name and password are reloaded from data, while the three certificate and
                // key path boxes are always emptied.
                m_IEEE8021X.txtEapUserName.Text = SSCommon.TDataListRead(datas, "FU_SECURITY_EAP_USER_NAME");
                m_IEEE8021X.txtEapPassword.Text = SSCommon.TDataListRead(datas, "FU_SECURITY_EAP_USER_PASS");
                m_IEEE8021X.txtCaAuthentication.Text = string.Empty;
                m_IEEE8021X.txtClientAuthentication.Text = string.Empty;
                m_IEEE8021X.txtClientPrivateKey.Text = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resets every screen-mode control from terminal data. Each radio group selects the button
        /// for "1", "2" (or "3" for layout), and any other value unchecks the whole group so no
        /// stale choice survives. Text boxes and combo values are copied as read. The group-number
        /// asterisk is shown or hidden last, after all other controls have been filled.
        /// </summary>
        private void ClearTerminalDataScreenMode(TerminalDataList datas)
        {
            try
            {
                // 画面モード取得
                string strVal = SSCommon.TDataListRead(datas, "FU_SCREEN_MODE");
                if (strVal == "1")
                    m_ScreenMode.rbScreenNormalMode.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbScreenReceptionMode.Checked = true;
                else
                {
                    m_ScreenMode.rbScreenNormalMode.Checked = false;
                    m_ScreenMode.rbScreenReceptionMode.Checked = false;
                }

                // 最初に表示する画面取得
                strVal = SSCommon.TDataListRead(datas, "FU_SCREEN_MODE_TOP");
                if (strVal == "1")
                    m_ScreenMode.rbTopScreen1.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbTopScreen2.Checked = true;
                else
                {
                    m_ScreenMode.rbTopScreen1.Checked = false;
                    m_ScreenMode.rbTopScreen2.Checked = false;
                }

                // 画面基調色取得
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_SCREEN_COLOR");
                if (strVal == "1")
                    m_ScreenMode.rbWhiteBase.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbBlackBase.Checked = true;
                else
                {
                    m_ScreenMode.rbWhiteBase.Checked = false;
                    m_ScreenMode.rbBlackBase.Checked = false;
                }

                // 画面レイアウト取得
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_SCREEN_LAYOUT");
                if (strVal == "1")
                    m_ScreenMode.rbLayout1.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbLayout2.Checked = true;
                else if (strVal == "3")
                    m_ScreenMode.rbLayout3.Checked = true;
                else
                {
                    m_ScreenMode.rbLayout1.Checked = false;
                    m_ScreenMode.rbLayout2.Checked = false;
                    m_ScreenMode.rbLayout3.Checked = false;
                }

                // ネームスペース文字列を表示
                m_ScreenMode.txtNameText.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_COMPANYNAME_SPACE_TEXT");
                // ネームスペースの文字サイズを表示
                m_ScreenMode.txtNameFontSize.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_SIZE");
                // ネームスペースの文字の太さを表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT");
                if (strVal == "1")
                    m_ScreenMode.rbNameFontNormal.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbNameFontBold.Checked = true;
                else
                {
                    m_ScreenMode.rbNameFontNormal.Checked = false;
                    m_ScreenMode.rbNameFontBold.Checked = false;
                }

                // ネームスペースの文字色を表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR");
                if (strVal == "1")
                    m_ScreenMode.rbNameFontFirstColor.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbNameFontSecondColor.Checked = true;
                else
                {
                    m_ScreenMode.rbNameFontFirstColor.Checked = false;
                    m_ScreenMode.rbNameFontSecondColor.Checked = false;
                }

                // 挨拶文スペースの文字列を表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_GREETING_SPACE_TEXT");
                // The stored greeting text is passed through UnmarshallNewlineCode before it is
                // shown in the text box.
                m_ScreenMode.txtGreetingText.Text = SSCommon.UnmarshallNewlineCode(strVal);

                // 挨拶文スペースの文字サイズを表示
                m_ScreenMode.txtGreetingFontSize.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_GREETING_SPACE_FONT_SIZE");
                // 挨拶文スペースの文字の太さを表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT");
                if (strVal == "1")
                    m_ScreenMode.rbGreetingFontNormal.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbGreetingFontBold.Checked = true;
                else
                {
                    m_ScreenMode.rbGreetingFontNormal.Checked = false;
                    m_ScreenMode.rbGreetingFontBold.Checked = false;
                }

                // 挨拶文スペースの文字色を表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_GREETING_SPACE_FONT_COLOR");
                if (strVal == "1")
                    m_ScreenMode.rbGreetingFontFirstColor.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbGreetingFontSecondColor.Checked = true;
                else
                {
                    m_ScreenMode.rbGreetingFontFirstColor.Checked = false;
                    m_ScreenMode.rbGreetingFontSecondColor.Checked = false;
                }

                // 応答拒否の設定を表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_ANSWER_REFUSE_SET");
                if (strVal == "1")
                    m_ScreenMode.rbReceiptAnswerRefuseSetOn.Checked = true;
                else if (strVal == "2")
                    m_ScreenMode.rbReceiptAnswerRefuseSetOff.Checked = true;
                else
                {
                    m_ScreenMode.rbReceiptAnswerRefuseSetOn.Checked = false;
                    m_ScreenMode.rbReceiptAnswerRefuseSetOff.Checked = false;
                }

                // 画像1の保存先フォルダ&ファイル名表示
                m_ScreenMode.txtImageFilePath1.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE1");
                // 画像1の削除フラグを表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE1_DELFLG");
                // Each delete-flag checkbox is checked only for "1"; any other value, including
                // empty, leaves it unchecked.
                m_ScreenMode.chbImage1Delete.Checked = (strVal == "1");
                // 画像2の保存先フォルダ&ファイル名表示
                m_ScreenMode.txtImageFilePath2.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE2");
                // 画像2の削除フラグを表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE2_DELFLG");
                m_ScreenMode.chbImage2Delete.Checked = (strVal == "1");
                // 空きスペース画像の保存先フォルダ&ファイル名表示
                m_ScreenMode.txtSpaceImageFilePath.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE_SPACE");
                // 空きスペース画像の削除フラグを表示
                strVal = SSCommon.TDataListRead(datas, "FU_RECEIPT_IMAGE_SPACE_DELFLG");
                m_ScreenMode.chbSpaceImageDelete.Checked = (strVal == "1");
                
                // ボタン1の機能の設定を取得
                m_ScreenMode.cmbButton1Function.SelectedValue = SSCommon.TDataListRead(datas, "FU_RECEIPT_BUTTON_FUNC1");
                // ボタン2の機能の設定を取得
                m_ScreenMode.cmbButton2Function.SelectedValue = SSCommon.TDataListRead(datas, "FU_RECEIPT_BUTTON_FUNC2");
                // ボタン3の機能の設定を取得
                m_ScreenMode.cmbButton3Function.SelectedValue = SSCommon.TDataListRead(datas, "FU_RECEIPT_BUTTON_FUNC3");
                // ボタン4の機能の設定を取得
                m_ScreenMode.cmbButton4Function.SelectedValue = SSCommon.TDataListRead(datas, "FU_RECEIPT_BUTTON_FUNC4");
                
                // 総合アナウンスボタンの名称を取得
                m_ScreenMode.txtGeneralGuideName.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_GENERAL_GUIDE_NAME");
                // 名前選択ボタンの名称を取得
                m_ScreenMode.txtNameSelectName.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_NAME_SELECT_NAME");
                // 一覧選択ボタンの名称を取得
                m_ScreenMode.txtListSelectName.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_LIST_SELECT_NAME");

                // 番号選択ボタンの名称を取得
                m_ScreenMode.txtNumberName.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_NUMBER_NAME");
                // 総合アナウンスのグループ番号を取得
                m_ScreenMode.txtGroupNumber.Text = SSCommon.TDataListRead(datas, "FU_RECEIPT_GENERAL_GUIDE_GROUP");
                
                // グループ番号の入力が必要な場合アスタリスクのラベルを表示する
                m_ScreenMode.lblGroupNumberMark.Visible = IsNecessaryGeneralGuideGroupNumber();
            }
            catch (Exception)
            {
                // Rethrows unchanged; controls set before the failure keep their new values.
                throw;
            }
        }
        #endregion
    }
}
