/*
 * Moves a terminal's contact-output settings between the output panel controls and a
 * TerminalDataList. It shows or hides the output-time field by the chosen unit, reads and writes
 * the unlock key sound, and writes and shows the weekly and individual output schedules. Sound
 * reads and writes branch on m_ReleaseType. "IX" goes through the UnlockSound table for the
 * device's item flag, and "NewIX" goes through a default-sound table picked by m_DeviceTypeName
 * plus the file's user sounds. The individual grid lists the weekly rows for the shown day and
 * then the individual entries; user data of 0 or more marks an individual entry.
 * m_IndivScheduleGridNextRow is set while that grid is filled and bounds the rows the individual
 * writer reads, so the display has to run before the write.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

#endregion
namespace SupportTool.Displays
{
    /// <summary>抽象化ユーティリティ情報表示画面</summary>
    public partial class TerminalUtilSetting : ChildDisplay
    {
        #region メソッド

        /// <summary>
        /// 出力情報：出力時間欄表示処理
        /// </summary> 
        private void DisplayContactOutOutputTime()
        {
            // The unit radio buttons decide the field. Milliseconds shows it with the millisecond
            // range text and cached slot 0, and seconds uses slot 1. With neither checked, all
            // four controls are hidden.
            if (this.m_Output.rbOutputTimeUnitMsec.Checked)
            {
                // 出力時間欄 表示
                this.m_Output.lblOutputTimeItem.Visible = true;
                this.m_Output.txtOutputTime.Visible = true;

                // The range label is rewritten on every call, so it always matches the unit that
                // is currently checked.
                this.m_Output.lblOutputTimeRange.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeMsec;
                this.m_Output.lblOutputTimeRange.Visible = true;
                this.m_Output.lblOutputTimeItemMark.Visible = true;
                // The mark text comes from the language data each time the field is shown, not
                // only once at start.
                this.m_Output.lblOutputTimeItemMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;

                // 値設定
                this.m_Output.txtOutputTime.Text = this.m_OutputTermOutputTime[0];
            }
            else if (this.m_Output.rbOutputTimeUnitSec.Checked)
            {
                // 出力時間欄 表示
                this.m_Output.lblOutputTimeItem.Visible = true;
                this.m_Output.txtOutputTime.Visible = true;

                // NewIX releases use their own seconds range text; every other release type shares
                // the plain seconds range text.
                if ("NewIX" == this.m_ReleaseType)
                {
                    this.m_Output.lblOutputTimeRange.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeSecVer3;
                }
                else
                {
                    this.m_Output.lblOutputTimeRange.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeSec;
                }
                this.m_Output.lblOutputTimeRange.Visible = true;
                this.m_Output.lblOutputTimeItemMark.Visible = true;
                this.m_Output.lblOutputTimeItemMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;

                // Slot 1 holds the seconds text, so switching back to milliseconds later shows
                // slot 0 again unchanged.
                this.m_Output.txtOutputTime.Text = this.m_OutputTermOutputTime[1];
            }
            else
            {
                // 出力時間欄 非表示
                this.m_Output.lblOutputTimeItem.Visible = false;
                this.m_Output.txtOutputTime.Visible = false;
                this.m_Output.lblOutputTimeRange.Visible = false;
                this.m_Output.lblOutputTimeItemMark.Visible = false;
            }
        }

        /// <summary>
        /// サウンド名称抽出：Newixの場合
        /// </summary>
        /// <param name="datas">IXファイル情報</param>
        /// <param name="strKeySoundNo">サウンド番号キー</param>
        /// <param name="strKeySoundCustom">カスタムサウンド番号キー</param>
        private string GetSoundNameNewIx(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
        {
            // An empty string is the result whenever no name is found: non-NewIX releases, missing
            // keys, empty stored codes, or codes absent from the table.
            string strKeySoundName = string.Empty;

            if ("NewIX" != this.m_ReleaseType)
            {
                return strKeySoundName;
            }

            try
            {
                // Both keys are needed. If either is empty, an empty name is returned without
                // reading the data at all.
                if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
                {
                    return strKeySoundName;
                }

                // The number key holds a code string. "12" sends the lookup to the file's user
                // sound table, and any other non-empty code goes through a default-sound table.
                string strUserData = SSCommon.TDataListRead(datas, strKeySoundNo);
                if ("12" == strUserData)
                {
                    // The custom key holds the user sound number, parsed with TryParseInt32 into a
                    // UserSounds key; the name is item 1 of that entry's array. If it parses to 3
                    // and UserSounds has key 3, item 1 of entry 3 is returned; otherwise the name
                    // stays empty.
                    int iUserData = SSCommon.TryParseInt32(SSCommon.TDataListRead(datas, strKeySoundCustom));
                    if (datas.UserSounds.ContainsKey(iUserData))
                    {
                        strKeySoundName = SSCommon.GetArrayItem(datas.UserSounds[iUserData], 1);
                    }
                }
                else if (!string.IsNullOrEmpty(strUserData))
                {
                    // The device type picks the default table. IX-EA, IX-EAT, IX-DVM and IX-FA
                    // share one table, IX-SPMIC and IX-SOFT each have their own, and every other
                    // model uses DefaultSoundVer3. WriteSoundDataNewIx uses the same grouping, so
                    // a written name reads back from the same table.
                    if (("IX-EA" == this.m_DeviceTypeName) || ("IX-EAT" == this.m_DeviceTypeName) || ("IX-DVM" == this.m_DeviceTypeName) || ("IX-FA" == this.m_DeviceTypeName))
                    {
                        if (ComboBoxItems.DefaultSoundVer3EA_FA.ContainsKey(strUserData))
                        {
                            strKeySoundName = ComboBoxItems.DefaultSoundVer3EA_FA[strUserData];
                        }
                    }
                    else if ("IX-SPMIC" == this.m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SPMIC.ContainsKey(strUserData))
                        {
                            strKeySoundName = ComboBoxItems.DefaultSoundVer3SPMIC[strUserData];
                        }
                    }
                    else if ("IX-SOFT" == this.m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SOFT.ContainsKey(strUserData))
                        {
                            strKeySoundName = ComboBoxItems.DefaultSoundVer3SOFT[strUserData];
                        }
                    }
                    else
                    {
                        if (ComboBoxItems.DefaultSoundVer3.ContainsKey(strUserData))
                        {
                            strKeySoundName = ComboBoxItems.DefaultSoundVer3[strUserData];
                        }
                    }
                }

                return strKeySoundName;
            }
            catch (Exception e)
            {
                // The error is reported through MessageError and then rethrown with its original
                // stack, so the caller still sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 出力情報：解除キー音名称取得：IXのとき
        /// </summary> 
        /// <param name="datas">IX-SDファイルデータ</param>
        /// <param name="strKeyUnlockSound">解除キー音キー(バージョン2, バージョン3)</param>
        /// <param name="strKeyUnlockSoundVer2">解除キー音キー(バージョン2)</param>
        /// <param name="strItemFlag">機器のアイテムフラグ</param> 
        private string GetUnlockKeySoundNameIx(TerminalDataList datas , string strKeyUnlockSound, string strKeyUnlockSoundVer2, string strItemFlag)
        {
            // An empty name is returned when the code is empty or unknown for the item flag.
            string strUNlockKeySoundName = string.Empty;

            try
            {
                // In IX data the code sits under the number key. For "12" the name itself is
                // stored as text under the other key, so no user-sound lookup is done.
                string strUserData = SSCommon.TDataListRead(datas, strKeyUnlockSoundVer2);
                if ("12" == strUserData)
                {
                    // ユーザー個別設定の場合
                    strUNlockKeySoundName = SSCommon.TDataListRead(datas, strKeyUnlockSound);
                }
                else if (!string.IsNullOrEmpty(strUserData))
                {
                    // Both the item flag and the code must be present in UnlockSound. Otherwise
                    // the name stays empty instead of indexing a missing key.
                    if (ComboBoxItems.UnlockSound.ContainsKey(strItemFlag) && ComboBoxItems.UnlockSound[strItemFlag].ContainsKey(strUserData))
                    {
                        strUNlockKeySoundName = ComboBoxItems.UnlockSound[strItemFlag][strUserData];
                    }
                }

                return strUNlockKeySoundName;
            }
            catch (Exception e)
            {
                // Same report-then-rethrow handling as the other readers in this class.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 出力情報：解除キー音名称取得
        /// </summary> 
        /// <param name="datas">IX-SDファイルデータ</param>
        /// <param name="keyNameIndex">抽象キー名Index</param> 
        private string GetUnlockKeySoundName(TerminalDataList datas, int keyNameIndex)
        {
            string strUnlockKeySoundVer2 = string.Empty;
            string strUnlockKeySoundCustom = string.Empty;
            string strKeySoundName = string.Empty;

            try
            {
                // Both keys come from the m_OutputTermKeyNameList entry at keyNameIndex. An index
                // outside the list throws, and the catch below reports and rethrows it.
                strUnlockKeySoundVer2 = this.m_OutputTermKeyNameList[keyNameIndex].m_UnlockSoundNo;
                strUnlockKeySoundCustom = this.m_OutputTermKeyNameList[keyNameIndex].m_UnlockSoundCustom;

                // Any release type other than "IX" or "NewIX" falls through the switch and returns
                // an empty name.
                switch (this.m_ReleaseType)
                {
                    case "IX":
                        // IX lookups need the item flag of the current device from
                        // MainDataList.DeviceTypes, because UnlockSound is split by item flag.
                        string strItemFlag = MainDataList.DeviceTypes[this.m_DeviceType].ItemFlag;
                        // The custom key goes in as the name key and the sound number key as the
                        // code key, following GetUnlockKeySoundNameIx's parameter order.
                        strKeySoundName = GetUnlockKeySoundNameIx(datas, strUnlockKeySoundCustom, strUnlockKeySoundVer2, strItemFlag);
                        break;

                    case "NewIX":
                        // For NewIX the same two keys are passed in number-then-custom order.
                        strKeySoundName = GetSoundNameNewIx(datas, strUnlockKeySoundVer2, strUnlockKeySoundCustom);
                        break;
                }

                return strKeySoundName;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// NEWIXの場合の、サウンドデータ書き込み
        /// </summary> 
        /// <param name="datas">IXファイルデータ</param>
        /// <param name="strKeySoundNo">サウンド番号キー</param> 
        /// <param name="strKeySoundCustom">ユーザ管理サウンドキー</param> 
        /// <param name="strSound">設定値</param>
        private void WriteSoundDataNewIx(ref TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, string strSound)
        {
            // strValue stays empty unless a user sound name matches, so writing a default sound
            // also clears the custom key.
            string strKey = string.Empty;
            string strValue = string.Empty;

            if ("NewIX" != this.m_ReleaseType)
            {
                return;
            }

            try
            {
                // The device grouping matches GetSoundNameNewIx, so the code found here resolves
                // back to the same name on reading.
                if (("IX-EA" == this.m_DeviceTypeName) || ("IX-EAT" == this.m_DeviceTypeName) || ("IX-DVM" == this.m_DeviceTypeName) || ("IX-FA" == this.m_DeviceTypeName))
                {
                    // GetSoundIndexFromValue turns the shown sound name back into a code, given
                    // the user sounds and the chosen default table. A result of "12" is handled
                    // below as a user sound.
                    strKey = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                }
                else if ("IX-SPMIC" == this.m_DeviceTypeName)
                {
                    strKey = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                }
                else if ("IX-SOFT" == this.m_DeviceTypeName)
                {
                    strKey = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SOFT);
                }
                else
                {
                    strKey = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                }

                // An empty code means the name was not matched. Nothing is written then, and both
                // keys keep their earlier values.
                if (!string.IsNullOrEmpty(strKey))
                {
                    // The code is written before the custom number, so both keys change together
                    // only when a code was found.
                    SSCommon.TDataListWrite(ref datas, strKeySoundNo, strKey);
                    if ("12" == strKey)
                    {
                        // User sound numbers are zero-filled to the width
                        // GetMaximumNumberOfDisplayDigits gives for the maximum
                        // SI_USR_SOUND_SET_NO input. With a width of 3, key 5 would be written as
                        // "005".
                        int iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
                        // The first user sound in key order whose item 1 equals strSound wins;
                        // later entries with the same name are not used.
                        foreach (int iKey in datas.UserSounds.Keys)
                        {
                            if (SSCommon.GetArrayItem(datas.UserSounds[iKey], 1) == strSound)
                            {
                                strValue = SSCommon.ZeroFillFormat(iKey, iDigits);
                                break;
                            }
                        }
                    }
                    // The custom key is rewritten whenever a code was found: it gets the
                    // zero-filled number for a user sound, or an empty string for a default sound.
                    SSCommon.TDataListWrite(ref datas, strKeySoundCustom, strValue);
                }
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 出力情報：解除キー音データ書き込みIXのとき
        /// </summary> 
        /// <param name="datas">IX-SDファイルデータ</param>
        /// <param name="strKeyUnlockSound">解除キー音キー(バージョン2, バージョン3)</param>
        /// <param name="strKeyUnlockSoundVer2">解除キー音キー(バージョン2)</param>
        /// <param name="strSound">設定値</param> 
        /// <param name="strItemFlag">機器のアイテムフラグ</param> 
        private void WriteUnlockKeySoundDataIx(ref TerminalDataList datas, string strKeyUnlockSound, string strKeyUnlockSoundVer2, string strSound, string strItemFlag)
        {
            string strKey = string.Empty;

            try
            {
                // DBからキーを探す
                strKey = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.UnlockSound[strItemFlag]);

                // An empty code leaves both keys untouched, as in the NewIX writer.
                if (!string.IsNullOrEmpty(strKey))
                {
                    // キーを書き込む
                    SSCommon.TDataListWrite(ref datas, strKeyUnlockSoundVer2, strKey);
                    // For a user sound, or an empty selection, the shown text itself is stored as
                    // the name. Other codes store the Japanese file name g_SoundNameJPN gives for
                    // the code. The IX reader resolves such codes from the code key, not from this
                    // text.
                    if (("12" == strKey) || string.IsNullOrEmpty(strSound))
                    {
                        SSCommon.TDataListWrite(ref datas, strKeyUnlockSound, strSound);                // ユーザー個別設定の場合
                    }
                    else
                    {
                        SSCommon.TDataListWrite(ref datas, strKeyUnlockSound, SSCommon.g_SoundNameJPN[strKey]);     // 書き込み。コード値→日本語ファイル名
                    }
                }
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 出力情報：解除キー音データ書き込み(抽象化Ⅱ対応)
        /// </summary> 
        /// <param name="datas">IX-SDファイルデータ</param>
        /// <param name="keyNameIndex">抽象キー名Index</param> 
        private void WriteUnlockKeySoundData(ref TerminalDataList datas, int keyNameIndex)
        {
            string strSound = string.Empty;
            string strUnlockKeySoundVer2 = string.Empty;
            string strUnlockKeySoundCustom = string.Empty;

            try
            {
                // The keys are the same pair GetUnlockKeySoundName reads, so a write followed by a
                // read goes through matching keys.
                strUnlockKeySoundVer2 = this.m_OutputTermKeyNameList[keyNameIndex].m_UnlockSoundNo;
                strUnlockKeySoundCustom = this.m_OutputTermKeyNameList[keyNameIndex].m_UnlockSoundCustom;
                // The selected combo item is converted to text with TryParseString and is written
                // as the sound name.
                strSound = SSCommon.TryParseString(this.m_Output.cmbUnlockKeySound.SelectedItem);

                switch (this.m_ReleaseType)
                {
                    // Release types other than IX and NewIX write nothing.
                    case "IX":
                        string strItemFlag = MainDataList.DeviceTypes[this.m_DeviceType].ItemFlag;
                        WriteUnlockKeySoundDataIx(ref datas, strUnlockKeySoundCustom, strUnlockKeySoundVer2, strSound, strItemFlag);
                        break;

                    case "NewIX":
                        WriteSoundDataNewIx(ref datas, strUnlockKeySoundVer2, strUnlockKeySoundCustom, strSound);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 出力スケジュール情報書き込み
        /// </summary>
        /// <param name="datas">IXファイルを展開したデータ</param>
        /// <param name="outputNo">出力番号</param>
        private void WriteOutputTerminalScheduleData(ref TerminalDataList datas, int outputNo)
        {
            // Nothing is written while the weekly grid is disabled, so existing weekly and
            // individual data stay as loaded.
            BaseGrid output_sc = this.m_Output.gdWeeklySchedule;

            try
            {
                // グリッドが非活性のときは、データを書き込まない
                if (!output_sc.Enabled) return;

                // 週間データを書き込む
                // 該当出力番号がない場合は、作成する
                if (!datas.ContactOutputWeeklySched.ContainsKey(outputNo))
                {
                    // A missing output number gets an empty weekday map first, so the weekday
                    // indexing below always finds its key.
                    datas.ContactOutputWeeklySched.Add(outputNo, new Dictionary<int, Dictionary<int, string>>());
                }

                // 週間データを書き込む
                // (週間：曜日, スケジュール番号：週間スケジュールは、曜日ごとに2回分あり、1日が7行あるので、その行にしたがって昇順させる)
                for (int weekday = 0; weekday < 7; weekday++)
                {
                    // あれば一旦クリアする
                    if (datas.ContactOutputWeeklySched[outputNo].ContainsKey(weekday))
                    {
                        // An existing day is cleared and rebuilt from the grid, so rows emptied in
                        // the grid also disappear from the data.
                        datas.ContactOutputWeeklySched[outputNo][weekday].Clear();
                    }
                    else
                    {
                        datas.ContactOutputWeeklySched[outputNo].Add(weekday, new Dictionary<int, string>());
                    }

                    // Grid rows below 2 are skipped. Each later row adds at most one entry for
                    // this weekday.
                    for (int row = 2; row < output_sc.Rows.Count; row++)
                    {
                        // 週間スケジュールの値だけ書き込む
                        WriteOutputTerminalWeeklyScheduleOneData(ref datas, outputNo, row, weekday);
                    }

                    // 書いた分を並び替えて、本来のファイルのスケジュール番号順に修正する
                    List<string> strSort = new List<string>();
                    // After each weekday is written, every day present is sorted again by position
                    // 0 to Count-1, so day keys are expected to run from 0 without gaps.
                    // Re-sorting a day that is already sorted leaves it unchanged.
                    for (int dow = 0; dow < datas.ContactOutputWeeklySched[outputNo].Count; dow++)
                    {
                        if (0 < datas.ContactOutputWeeklySched[outputNo][dow].Count)
                        {
                            strSort.Clear();
                            foreach (int schedNo in datas.ContactOutputWeeklySched[outputNo][dow].Keys)
                            {
                                strSort.Add(datas.ContactOutputWeeklySched[outputNo][dow][schedNo]);
                            }

                            // Entries sort as plain strings of the form "H:M&&&H:M", so the start
                            // hour text decides first. "08:00&&&09:00" comes before
                            // "10:30&&&11:00", but an unpadded "9:00" would come after "10:00".
                            strSort.Sort();

                            // The day map is replaced by a new one numbered from 1 in sorted
                            // order, dropping the grid numbers used as temporary keys.
                            datas.ContactOutputWeeklySched[outputNo][dow] = new Dictionary<int, string>();

                            for (int idx = 0; idx < strSort.Count; idx++)
                            {
                                datas.ContactOutputWeeklySched[outputNo][dow].Add(idx + 1, strSort[idx]);
                            }
                        }
                    }
                }

                // 個別スケジュールを書く
                WriteOutputTerminalIndividualScheduleData(ref datas, outputNo, this.m_CalendarDate);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 出力スケジュール情報書き込み：週間スケジュール情報書き込み
        /// </summary>
        /// <param name="datas">IXファイルを展開したデータ</param>
        /// <param name="outputNo">出力番号</param>
        /// <param name="row">グリッドの行座標</param>
        /// <param name="dayOfWeek">週間スケジュール用の曜日(0:日, 1:月, ..., 6:土)</param>
        private void WriteOutputTerminalWeeklyScheduleOneData(ref TerminalDataList datas, int outputNo, int row, int dayOfWeek)
        {
            BaseGrid output_sc = this.m_Output.gdWeeklySchedule;

            try
            {
                // 週間スケジュールの値を書き込む
                int iSetCell = GetFirstCellColByDay(dayOfWeek);
                string strStartH = SSCommon.TryParseString(output_sc.GetData(row, iSetCell));

                // 開始時が空白の場合は、この行のデータは無効なので、何もしない
                if (string.IsNullOrEmpty(strStartH)) return;

                // A row with a start hour is stored even if its other cells are empty; they then
                // appear as empty text between the separators.
                string strStartM = SSCommon.TryParseString(output_sc.GetData(row, iSetCell + 1));
                string strEndH = SSCommon.TryParseString(output_sc.GetData(row, iSetCell + 2));
                string strEndM = SSCommon.TryParseString(output_sc.GetData(row, iSetCell + 3));

                // この値はソート時に利用するユーザデータ
                int iNo = SSCommon.TryParseInt32(output_sc.GetData(row, 0));

                // This is the stored format. Cells "08", "00", "17", "30" give "08:00&&&17:30".
                string strValue = strStartH + ":" + strStartM + "&&&" + strEndH + ":" + strEndM;

                datas.ContactOutputWeeklySched[outputNo][dayOfWeek].Add(iNo, strValue);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 出力スケジュール情報書き込み：個別スケジュール情報書き込み
        /// </summary>
        /// <param name="datas">IXファイルを展開したデータ</param>
        /// <param name="outputNo">出力番号</param>
        /// <param name="dt">カレンダで選択している表示日(親画面のタイムスケジュールで表示して設定しているデータの日付)</param>
        private void WriteOutputTerminalIndividualScheduleData(ref TerminalDataList datas, int outputNo, DateTime dt)
        {
            // Nothing is written while the individual grid is disabled, leaving the stored entries
            // for the date as they were.
            BaseGrid output_sc = this.m_Output.gdIndividualSchedule;

            int idx = 0;
            string strValue = string.Empty;

            try
            {
                // グリッドが非活性のときは、データを書き込まない
                if (!output_sc.Enabled) return;

                // Dates are keyed by the text GetDateString returns, and GetIndividualScheduleData
                // looks them up with the same call.
                string strDate = SSCommon.GetDateString(dt);

                // 該当データに関するする個別情報がない場合は、新規で作成する
                if (!datas.ContactOutputIndividualSched.ContainsKey(outputNo))
                {
                    datas.ContactOutputIndividualSched.Add(outputNo, new Dictionary<string, Dictionary<int, string>>());
                }

                // 該当日付に関するスケジュールがあれば、削除する
                if (datas.ContactOutputIndividualSched[outputNo].ContainsKey(strDate))
                {
                    // The date's old entries are removed first. A grid with no individual rows
                    // therefore leaves no entry for that date at all.
                    datas.ContactOutputIndividualSched[outputNo].Remove(strDate);
                }

                int numbering = 1;

                // 個別スケジュールを書き込む
                for (int row = 1; row < this.m_IndivScheduleGridNextRow; row++)
                {
                    // User data in column 1 is -1 for rows copied from the weekly grid and
                    // otherwise an index into m_IndividualScheduleData. The times come from that
                    // list, not from the grid cells.
                    idx = SSCommon.TryParseInt32(output_sc.GetUserData(row, 1));

                    // 週間スケジュールを表す-1のときは読み飛ばし、0以上の個別スケジュールだけ書き込む
                    if (0 <= idx)
                    {
                        strValue = this.m_IndividualScheduleData[idx].StartTimeH + ":" + this.m_IndividualScheduleData[idx].StartTimeM + "&&&" + this.m_IndividualScheduleData[idx].EndTimeH + ":" + this.m_IndividualScheduleData[idx].EndTimeM;

                        // The date entry is created only once the first individual row is found.
                        if (!datas.ContactOutputIndividualSched[outputNo].ContainsKey(strDate))
                        {
                            datas.ContactOutputIndividualSched[outputNo].Add(strDate, new Dictionary<int, string>());
                        }

                        // Numbering starts at 1 and follows the grid row order, which the display
                        // sorted before this runs.
                        datas.ContactOutputIndividualSched[outputNo][strDate].Add(numbering, strValue);

                        numbering++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 個別スケジュールデータ取得処理
        /// </summary> 
        private void GetIndividualScheduleData(TerminalDataList datas, int outputNumber, DateTime scheduleDate, ref List<ScheduleData> listIndivScheduleData)
        {
            ScheduleData data = null;

            try
            {
                // The list is cleared first, so a missing output number or date returns an empty
                // list instead of stale entries.
                listIndivScheduleData.Clear();

                if (!datas.ContactOutputIndividualSched.ContainsKey(outputNumber)) return;

                string strDate = SSCommon.GetDateString(scheduleDate);

                if (!datas.ContactOutputIndividualSched[outputNumber].ContainsKey(strDate)) return;

                foreach (int num in datas.ContactOutputIndividualSched[outputNumber][strDate].Keys)
                {
                    // Each stored value is split by SubStringData. Items 0 and 1 are taken as the
                    // start and end parts, and each part is split again at ":" into hour and
                    // minute.
                    List<string> tempData = SSCommon.SubStringData(datas.ContactOutputIndividualSched[outputNumber][strDate][num]);
                    List<string> tempStart = SSCommon.SubStringData(SSCommon.GetArrayItem(tempData, 0), ":");
                    List<string> tempEnd = SSCommon.SubStringData(SSCommon.GetArrayItem(tempData, 1), ":");

                    // A new ScheduleData is made for each entry so the list items do not share one
                    // object.
                    data = new ScheduleData();
                    data.StartTimeH = SSCommon.GetArrayItem(tempStart, 0);
                    data.StartTimeM = SSCommon.GetArrayItem(tempStart, 1);
                    data.EndTimeH = SSCommon.GetArrayItem(tempEnd, 0);
                    data.EndTimeM = SSCommon.GetArrayItem(tempEnd, 1);

                    listIndivScheduleData.Add(data);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 個別スケジュールデータ 表示処理
        /// </summary>
        /// <param name="indivScheduleDate">個別スケジュールデータ日時</param>
        /// <param name="listIndivScheduleData">個別スケジュールデータ</param>
        /// <param name="releaseGrid">選択クリアのときはtrue、選択保持するときはfalse</param>
        private void DisplayOutputTerminalIndividualScheduleData(DateTime indivScheduleDate, List<ScheduleData> listIndivScheduleData, bool releaseGrid)
        {
            // Updates of the individual grid are suspended inside the try and resumed in finally,
            // so drawing comes back even when an exception is rethrown.
            BaseGrid output_sc = this.m_Output.gdWeeklySchedule;
            BaseGrid output_id = this.m_Output.gdIndividualSchedule;

            // These flags record whether any weekly or individual row was shown, and they drive
            // the calendar update at the end.
            bool bWeekExist = false;
            bool bIndiExist = false;

            try
            {
                // 画面更新ストップ(再開はfinally内)
                output_id.BeginUpdate();

                // A DayOfWeek cast gives 0 for Sunday through 6 for Saturday, the numbering
                // GetFirstCellColByDay takes, so the weekly columns of the shown date are read.
                int week = (int)indivScheduleDate.DayOfWeek;
                int col = GetFirstCellColByDay(week);

                // データ設定前の座標を、退避 選択箇所を保持
                int selectRow = output_id.Row; int selectCol = output_id.Col;
                // The selection is saved before clearing so it can be put back when releaseGrid is
                // false.
                int selectRowSel = output_id.RowSel; int selectColSel = output_id.ColSel;

                // グリッドクリア(データとユーザデータ。高さ保持)
                output_id.Clear
                    (
                    ClearFlags.Content | ClearFlags.UserData,
                    1,
                    0,
                    (output_id.Rows.Count - 1),
                    (output_id.Cols.Count - 1)
                    );

                // The counter restarts at row 1, since the clear above starts at row 1. Each added
                // row advances it, and its final value bounds both the sort and the later write.
                this.m_IndivScheduleGridNextRow = 1;

                // (A) 週間スケジュールデータ設定
                // スケジュール表示用データ作成
                ScheduleData data = new ScheduleData();
                // A weekly row is shown if any one of its four cells is filled. The weekly writer
                // stores only rows with a start hour.
                for (int row = 2; row < output_sc.Rows.Count; row++)
                {
                    data.StartTimeH = SSCommon.TryParseString(output_sc.GetData(row, col));
                    data.StartTimeM = SSCommon.TryParseString(output_sc.GetData(row, col + 1));
                    data.EndTimeH = SSCommon.TryParseString(output_sc.GetData(row, col + 2));
                    data.EndTimeM = SSCommon.TryParseString(output_sc.GetData(row, col + 3));

                    if (!string.IsNullOrEmpty(data.StartTimeH) ||
                        !string.IsNullOrEmpty(data.StartTimeM) ||
                        !string.IsNullOrEmpty(data.EndTimeH) ||
                        !string.IsNullOrEmpty(data.EndTimeM))
                    {
                        // Weekly rows get index -1, so WriteOutputTerminalIndividualScheduleData
                        // skips them.
                        AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Weekly, data, -1);
                        this.m_IndivScheduleGridNextRow++;

                        bWeekExist = true;
                    }
                }

                // (B) 個別スケジュールデータ設定
                for (int num = 0; num < listIndivScheduleData.Count; num++)
                {
                    // Individual rows store their list position num, the index the writer later
                    // reads back.
                    AddIndividualScheduleGridData(this.m_IndivScheduleGridNextRow, SSConst.ScheduleType.Individual, listIndivScheduleData[num], num);
                    this.m_IndivScheduleGridNextRow++;

                    bIndiExist = true;
                }

                // (C) 設定終わってないIDユーザ行に色付け
                CellRange range = new CellRange();
                // Rows after the last data row get the title colour in column 6.
                for (int row = this.m_IndivScheduleGridNextRow; row < output_id.Rows.Count; row++)
                {
                    range = output_id.GetCellRange(row, 6);
                    range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // 開始時刻 時刻でソート
                // ソートはデフォルトコンパレータではなく、独自のコンパレータを実装して使用。
                // すなわち、C1FlexGridの「Sort関数」に末尾にIComparerオブジェクトを指定し、そのCompare関数が実際のソート処理となる。
                OutputTerminalIndivScheduleSortCompare indivScheduleSortCompare = new OutputTerminalIndivScheduleSortCompare();

                // Only rows 1 to NextRow-1 are sorted, and OutputTerminalIndivScheduleSortCompare
                // decides the order; the unused rows below stay in place.
                output_id.Sort(1, this.m_IndivScheduleGridNextRow - 1, indivScheduleSortCompare);

                // 順番番号列を追加する
                int maxResult_Num = SSCommon.GetMaximumNumberOfDisplayDigits(24);
                for (int row = 1; row < output_id.Rows.Count; row++)
                {
                    // 管理番号の振りなおし
                    output_id.SetData(row, 0, SSCommon.ZeroFillFormat((row - 1 + 1), maxResult_Num));
                }

                // データ設定前の座標に戻す
                if (releaseGrid)
                {
                    // Row and Col set to -1 leave no cell selected.
                    output_id.Row = -1;
                    output_id.Col = -1;
                }
                else
                {
                    output_id.Row = selectRow;
                    output_id.Col = selectCol;
                    output_id.RowSel = selectRowSel;
                    output_id.ColSel = selectColSel;
                }

                // カレンダの情報を更新
                if (bWeekExist)
                {
                    int ix = 0;
                    for (ix = 0; ix < this.m_Output.cldIndividualSchedule.m_WeekList.Count; ix++)
                    {
                        // 既に設定されていて見つかると抜ける
                        if (this.m_Output.cldIndividualSchedule.m_WeekList.ElementAt(ix) == indivScheduleDate.DayOfWeek)
                        {
                            break;
                        }
                    }

                    // 最後まで検索しなかった場合は見つからなかったので新規項目を追加する
                    if (ix == this.m_Output.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_Output.cldIndividualSchedule.m_WeekList.Add(indivScheduleDate.DayOfWeek);
                        this.m_Output.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // 該当の項目が、すでにある場合は削除する
                    for (int ix = 0; ix < this.m_Output.cldIndividualSchedule.m_WeekList.Count; ix++)
                    {
                        // 見つかった場合は、見つかった箇所を削除して抜ける
                        if (this.m_Output.cldIndividualSchedule.m_WeekList.ElementAt(ix) == indivScheduleDate.DayOfWeek)
                        {
                            this.m_Output.cldIndividualSchedule.m_WeekList.RemoveAt(ix);
                            this.m_Output.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }

                // Dates match on full DateTime equality, so a stored date with a different time
                // part counts as a different item.
                if (bIndiExist)
                {
                    int ix = 0;
                    for (ix = 0; ix < this.m_Output.cldIndividualSchedule.m_IndiList.Count; ix++)
                    {
                        // 既に設定されていて見つかると抜ける
                        if (this.m_Output.cldIndividualSchedule.m_IndiList.ElementAt(ix) == indivScheduleDate)
                        {
                            break;
                        }
                    }

                    // 最後まで検索しなかった場合は見つからなかったので新規項目を追加する
                    if (ix == this.m_Output.cldIndividualSchedule.m_IndiList.Count)
                    {
                        this.m_Output.cldIndividualSchedule.m_IndiList.Add(indivScheduleDate);
                        this.m_Output.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // 該当の項目が、すでにある場合は削除する
                    for (int ix = 0; ix < this.m_Output.cldIndividualSchedule.m_IndiList.Count; ix++)
                    {
                        // 見つかった場合は、見つかった箇所を削除して抜ける
                        if (this.m_Output.cldIndividualSchedule.m_IndiList.ElementAt(ix) == indivScheduleDate)
                        {
                            this.m_Output.cldIndividualSchedule.m_IndiList.RemoveAt(ix);
                            this.m_Output.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // 画面更新再開
                output_id.EndUpdate();
            }
        }

        /// <summary>
        /// 出力情報: 週間スケジュールグリッドの入力値をもとに、カレンダを更新して、有効無効を設定する
        /// </summary>
        /// <param name="dayOfWeek">対象曜日</param>
        /// <param name="listIndivScheduleData">個別スケジュールデータ</param>
        private void UpdateWeekCalendar(int dayOfWeek, List<ScheduleData> listIndivScheduleData)
        {
            BaseGrid output_sc = this.m_Output.gdWeeklySchedule;

            bool bEnable = false;

            try
            {
                // Every weekly row of the day is checked; any row with at least one filled time
                // cell marks the day as scheduled.
                int col = GetFirstCellColByDay(dayOfWeek);

                // 各行ごとに、曜日部分を確認する
                // 1行でもスケジュールが設定されていれば、カレンダを書き換える
                ScheduleData weeklyData = new ScheduleData();
                for (int row = 2; row < output_sc.Rows.Count; row++)
                {
                    weeklyData.StartTimeH = SSCommon.TryParseString(output_sc.GetData(row, col));
                    weeklyData.StartTimeM = SSCommon.TryParseString(output_sc.GetData(row, col + 1));
                    weeklyData.EndTimeH = SSCommon.TryParseString(output_sc.GetData(row, col + 2));
                    weeklyData.EndTimeM = SSCommon.TryParseString(output_sc.GetData(row, col + 3));

                    if (!string.IsNullOrEmpty(weeklyData.StartTimeH) ||
                        !string.IsNullOrEmpty(weeklyData.StartTimeM) ||
                        !string.IsNullOrEmpty(weeklyData.EndTimeH) ||
                        !string.IsNullOrEmpty(weeklyData.EndTimeM))
                    {
                        bEnable = true;
                    }
                }

                // カレンダの情報を更新
                // 週間スケジュールに値が設定されている場合
                if (bEnable)
                {
                    // m_WeekList is updated the same way as in the display method, comparing each
                    // DayOfWeek by its integer value.
                    int ix = 0;
                    for (ix = 0; ix < this.m_Output.cldIndividualSchedule.m_WeekList.Count; ix++)
                    {
                        // 既に設定されていて見つかると抜ける
                        if ((int)this.m_Output.cldIndividualSchedule.m_WeekList.ElementAt(ix) == dayOfWeek)
                        {
                            break;
                        }
                    }

                    // 最後まで検索しなかった場合は見つからなかったので新規項目を追加する
                    if (ix == this.m_Output.cldIndividualSchedule.m_WeekList.Count)
                    {
                        this.m_Output.cldIndividualSchedule.m_WeekList.Add((DayOfWeek)dayOfWeek);
                        this.m_Output.cldIndividualSchedule.Invalidate();
                    }
                }
                else
                {
                    // 該当の項目があるか?
                    for (int ix = 0; ix < this.m_Output.cldIndividualSchedule.m_WeekList.Count; ix++)
                    {
                        // 見つかった場合は、見つかった箇所を削除して抜ける
                        // 既に有効な日として記録済みの場合は、リストから削除する
                        if ((int)this.m_Output.cldIndividualSchedule.m_WeekList.ElementAt(ix) == dayOfWeek)
                        {
                            this.m_Output.cldIndividualSchedule.m_WeekList.RemoveAt(ix);
                            this.m_Output.cldIndividualSchedule.Invalidate();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 出力情報: 個別スケジュールグリッドに週間/個別のスケジュール情報を追加する
        /// </summary>
        /// <param name="row">グリッドの行</param>
        /// <param name="type"><see cref="SSConst.ScheduleType"/></param>
        /// <param name="scheduleData">書き込むスケジュールデータ</param>
        /// <param name="indivScheduleIdx">グリッドのUserDataに設定する、一時保存データのindex</param>
        private void AddIndividualScheduleGridData(int row, SSConst.ScheduleType type, ScheduleData scheduleData, int indivScheduleIdx)
        {
            BaseGrid output_id = this.m_Output.gdIndividualSchedule;
            string strTitle = string.Empty;

            try
            {
                // The delete column's look depends on the type. Weekly rows get the title colour
                // and no image, and individual rows get the editable colour and the delete image.
                // Any other type falls back to the title colour with an empty label.
                CellRange range = output_id.GetCellRange(row, OutputTerminal.INDIV_COL_DELETE);
                // 削除列の背景色と画像を種別ごとに設定する
                switch (type)
                {
                    case SSConst.ScheduleType.Weekly:
                        strTitle = SSConstLanguage.LanguageData.DtlCommonTxtWeekly;
                        range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                    case SSConst.ScheduleType.Individual:
                        strTitle = SSConstLanguage.LanguageData.DtlCommonTxtIndividual;
                        range.StyleNew.BackColor = SSConst.m_ColorEditable;
                        output_id.SetCellImage(row, OutputTerminal.INDIV_COL_DELETE, SSCommon.g_ImgDeleteButton);
                        break;
                    default:
                        strTitle = string.Empty;
                        range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        break;
                }

                // コメント : 週間 or 個別
                output_id.SetData(row, OutputTerminal.INDIV_COL_TYPE, strTitle);

                // 列2~5に設定値
                output_id.SetData(row, OutputTerminal.INDIV_COL_START_TIME_H, scheduleData.StartTimeH);
                output_id.SetData(row, OutputTerminal.INDIV_COL_START_TIME_M, scheduleData.StartTimeM);
                output_id.SetData(row, OutputTerminal.INDIV_COL_END_TIME_H, scheduleData.EndTimeH);
                output_id.SetData(row, OutputTerminal.INDIV_COL_END_TIME_M, scheduleData.EndTimeM);

                // スケジュールリストのインデックスを利用する
                int iScheduleIdx = -1;   // minusは週間スケジュール
                // indivScheduleIdx is used only for Individual rows. Any other type stores -1,
                // which the writer treats as a weekly row.
                if (type == SSConst.ScheduleType.Individual)
                {
                    iScheduleIdx = indivScheduleIdx;
                }

                // The index is kept as user data of the type column rather than as cell text, so
                // it is not shown and stays until the grid's user data is cleared.
                output_id.SetUserData(row, OutputTerminal.INDIV_COL_TYPE, iScheduleIdx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
