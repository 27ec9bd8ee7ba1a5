/*
 * Rebuilds the selection combo box of a SelectLinkPanel for the screen named by m_SelMode and the
 * link index passed in, pairing each displayed caption with the settings key it stands for. Every
 * branch clears a combo box, starts a fresh m_CmbKeyName list and fills keys and captions in
 * matching order, so the key at position i belongs to item i. Fixed items come first, then one
 * item per weekday enabled in MainDataList.SchedData, then any trailing fixed items. Keys for
 * numbered outputs and inputs come from text replacement in a template key, and schedule keys get
 * a zero-filled start-group suffix. Every branch fits the box width to its items; all but the SIF
 * branch then raise m_ComboListChangeStatus and select item 0, while the SIF branch toggles
 * btnButton3 and calls SetLocation. Any exception is logged and rethrown.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    /// SelectLinkPanelクラス
    /// </summary>
    public partial class SelectLinkPanel : Panel
    {
        /// <summary>
        /// セレクトコンボボックスの項目設定
        /// </summary>
        /// <remarks>
        /// セレクトコンボボックスの項目設定を行います。
        /// </remarks>
        /// <param name="intIdx">内部で用いる項番の初期値</param>
        private void SetComboItems(int intIdx)
        {
            // Works in one pass. The outer switch picks the screen by m_SelMode, and on the
            // contact-output and call-send screens an inner switch picks the link by intIdx. A
            // mode or index that no case matches leaves the combo boxes, m_CmbKeyName and
            // m_ComboListChangeStatus as they were. The pairing matters to any code that reads
            // m_CmbKeyName by the combo's selected index: adding a caption without its key, or the
            // reverse, shifts every later pairing by one.
            try
            {
                // Working buffer for keys made from a numbered template. Only the contact-output
                // 3–10 branch and the call-send input branch use it; the SIF branch builds its key
                // in a separate local.
                string strKeyHeader = string.Empty;     // Hヘッダーキー
                // Zero-fill width for the schedule group number. Each branch sets it from
                // GetMaximumNumberOfDisplayDigits(12) before use, so the initial 0 is never used.
                int intDigit = 0;                       // ゼロ埋めする桁数
                // Suffix made of "_" plus the zero-filled schedule start value. It is set once for
                // the weekday keys and set again before the individual-schedule key, because those
                // two kinds of key read different start values.
                string strGroup = string.Empty;         // Hグループ番号

                // コンボボックスに表示する項目名
                switch (m_SelMode)
                {
                    // 手動接点出力（T-NEXT）画面
                    case SSConst.MainPanel.ListContactOutput:
                        // intIdx selects which contact output's link was chosen: 0 and 1 each have
                        // their own item list, 2 to 9 share a templated list, and any other value
                        // changes nothing.
                        switch (intIdx)
                        {
                            // 接点出力1選択リンク
                            case 0:
                                // The weekly group suffix is built from OutputWeeklyStart before
                                // the list is cleared; every weekday key in this branch shares it.
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputWeeklyStart, intDigit);
                                // Clearing the items leaves the box with no selection until index
                                // 0 is selected again at the end of the branch.
                                cmbBox2.Items.Clear();

                                // A new list is assigned instead of clearing the old one, so any
                                // reference to the previous key list held elsewhere keeps its old
                                // contents.
                                m_CmbKeyName = new List<string>();

                                // 接点出力/台番 
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_NAME");
                                // Key and caption are always added together, so item 0 of the
                                // combo maps to entry 0 of m_CmbKeyName. This item shows the Code4
                                // caption of its HeaderCaptions entry, while the two colour items
                                // below show Code3.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_NAME"].Code4);
                                // 接点出力/警報通報使用色
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"].Code3);
                                // 接点出力/点滅灯通報使用色
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"].Code3);
                                // 接点出力/SIF内線
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"].Code4);
                                // 接点出力/出力選択
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Code4);
                                // 接点出力/施錠解錠音Ｎｏ． 
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO");
                                // With this item the six fixed entries fill indexes 0 to 5 for
                                // output 1, so the first enabled weekday lands at index 6.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO"].Code4);
                                // 接点出力/曜日
                                foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                                {
                                    // DayOfTheWeek2 is keyed by strings; each key is converted to
                                    // an int so it can be checked in the schedule map and matched
                                    // against the ScheduleIndex constants.
                                    int intKey = SSCommon.TryParseInt32(key);
                                    // Only days present in OutputWeekly and set to true get an
                                    // item; the ContainsKey test keeps a day missing from the map
                                    // from being indexed. Days are added in the order
                                    // DayOfTheWeek2 yields its keys, so with only Monday and
                                    // Friday enabled, output 1 gets those two days as items 6 and
                                    // 7.
                                    if (MainDataList.SchedData.OutputWeekly.ContainsKey(intKey) && MainDataList.SchedData.OutputWeekly[intKey])
                                    {
                                        // A parsed key that matches none of the seven
                                        // ScheduleIndex cases adds neither a key nor a caption,
                                        // which keeps the two lists aligned.
                                        switch (intKey)
                                        {
                                            case SSConst.ScheduleIndex.Sunday:
                                                // Each weekday key names the start-hour setting of
                                                // the weekly group picked by strGroup. The caption
                                                // is the day name from DayOfTheWeek2, not a
                                                // HeaderCaptions entry.
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Monday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_MON_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Tuesday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_TUE_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Wednesday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Thursday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_THR_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Friday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_FRI_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Saturday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SAT_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                        }
                                    }
                                }
                                // 個別時刻指定
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                // Recomputed from OutputIndiStart: the individual-schedule key
                                // uses its own start group, so keeping the weekly suffix would
                                // name a different group.
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputIndiStart, intDigit);
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_INDIVIDUAL_SCHED_START_H" + strGroup);
                                // This caption comes from the language data rather than from
                                // HeaderCaptions, so it does not depend on the header table.
                                cmbBox2.Items.Add(SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule);
                                //オプションリレー該当指定キー
                                m_CmbKeyName.Add("CU_OPTIONRELAY_KEY");
                                // The option-relay key carries no output number and is the same
                                // for every contact output. It is always the last item: with n
                                // enabled days it sits at index 7 + n, so with two days it is item
                                // 9.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_OPTIONRELAY_KEY"].Code3);
                                // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                                cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                                // コンボボックスの項目更新完了
                                m_ComboListChangeStatus = true;
                                // 初期選択は0（1つ目）が選択されているものとする
                                cmbBox2.SelectedIndex = 0;
                                // Before this break the width is fitted to the longest caption
                                // once all items are in, the ready flag is raised and item 0 is
                                // selected. The flag is set ahead of the selection, so anything
                                // reacting to the selection change already sees it as true.
                                break;

                            // 接点出力2選択リンク
                            case 1:
                                // Output 2 repeats output 1's item list with _2_ in every key, so
                                // its item indexes match output 1's one for one.
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputWeeklyStart, intDigit);
                                cmbBox2.Items.Clear();

                                m_CmbKeyName = new List<string>();

                                // 接点出力/台番 
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_NAME");
                                // The caption choices match output 1: Code4 for the name, SIF,
                                // output-select and unlock-sound items, and Code3 for the two
                                // colour items.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_NAME"].Code4);
                                // 接点出力/警報通報使用色
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY"].Code3);
                                // 接点出力/点滅灯通報使用色
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY"].Code3);
                                // 接点出力/SIF内線
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"].Code4);
                                // 接点出力/出力選択
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL"].Code4);
                                // 接点出力/施錠解錠音Ｎｏ． 
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO");
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO"].Code4);
                                // 接点出力/曜日
                                foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                                {
                                    int intKey = SSCommon.TryParseInt32(key);
                                    // Output 2 reads the same OutputWeekly map as output 1, so
                                    // both get the same set of weekday items.
                                    if (MainDataList.SchedData.OutputWeekly.ContainsKey(intKey) && MainDataList.SchedData.OutputWeekly[intKey])
                                    {
                                        switch (intKey)
                                        {
                                            case SSConst.ScheduleIndex.Sunday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_SUN_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Monday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_MON_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Tuesday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_TUE_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Wednesday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_WED_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Thursday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_THR_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Friday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_FRI_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Saturday:
                                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_SAT_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                        }
                                    }
                                }
                                // 個別時刻指定
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                // The individual key again takes its suffix from OutputIndiStart,
                                // as for output 1.
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputIndiStart, intDigit);
                                m_CmbKeyName.Add("CU_CONTACT_OUTPUT_2_INDIVIDUAL_SCHED_START_H" + strGroup);
                                cmbBox2.Items.Add(SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule);
                                // オプションリレー該当指定キー
                                m_CmbKeyName.Add("CU_OPTIONRELAY_KEY");
                                // The same shared option-relay key closes the list at index 7 + n
                                // for n enabled days.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_OPTIONRELAY_KEY"].Code3);
                                // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                                cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                                // コンボボックスの項目更新完了
                                m_ComboListChangeStatus = true;
                                // 初期選択は0（1つ目）が選択されているものとする
                                cmbBox2.SelectedIndex = 0;
                                break;

                            // 接点出力3～10選択リンク
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                                // Outputs 3 to 10 share this branch. Each key comes from an
                                // output-1 template with "_1_" swapped for the output number
                                // intIdx + 1, so intIdx 2 yields keys for output 3 and intIdx 9
                                // yields keys for output 10.
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputWeeklyStart, intDigit);
                                cmbBox2.Items.Clear();

                                m_CmbKeyName = new List<string>();

                                // 接点出力/台番 
                                strKeyHeader = "CU_CONTACT_OUTPUT_1_USAGE_VER3".Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                // For intIdx 4, with 5 written as "5", the template becomes
                                // CU_CONTACT_OUTPUT_5_USAGE_VER3. Replace changes every "_1_", and
                                // each template here holds exactly one. These outputs start with a
                                // USAGE_VER3 item instead of NAME and have only two fixed items,
                                // so their first weekday sits at index 2, not 6.
                                m_CmbKeyName.Add(strKeyHeader);
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions[strKeyHeader].Code4);
                                // 接点出力/オプション命令送出
                                strKeyHeader = "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL".Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                m_CmbKeyName.Add(strKeyHeader);
                                // The second fixed item uses the OUTPUT_TIME_SEL setting, which
                                // outputs 1 and 2 carry at index 4 instead.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions[strKeyHeader].Code4);
                                // 接点出力/曜日
                                foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                                {
                                    int intKey = SSCommon.TryParseInt32(key);
                                    // Days again come from OutputWeekly, so outputs 3 to 10 show
                                    // the same enabled days as outputs 1 and 2.
                                    if (MainDataList.SchedData.OutputWeekly.ContainsKey(intKey) && MainDataList.SchedData.OutputWeekly[intKey])
                                    {
                                        switch (intKey)
                                        {
                                            case SSConst.ScheduleIndex.Sunday:
                                                // The Sunday case builds its key in one expression
                                                // and the other days in two steps. Both give the
                                                // same form: the template with the output number,
                                                // then "_START_H", then the group suffix.
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN".Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Monday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_MON";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Tuesday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_TUE";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Wednesday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Thursday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_THR";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Friday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_FRI";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Saturday:
                                                strKeyHeader = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SAT";
                                                strKeyHeader = strKeyHeader.Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                        }
                                    }
                                }
                                // 個別時刻指定
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputIndiStart, intDigit);
                                // The individual-schedule key is templated the same way and takes
                                // the OutputIndiStart suffix computed just above.
                                strKeyHeader = "CU_CONTACT_OUTPUT_1_INDIVIDUAL_SCHED".Replace("_1_", "_" + SSCommon.TryParseString(intIdx + 1) + "_");
                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                cmbBox2.Items.Add(SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule);
                                //オプションリレー該当指定キー
                                m_CmbKeyName.Add("CU_OPTIONRELAY_KEY");
                                // The shared option-relay key closes the list at index 3 + n for n
                                // enabled days; with three days enabled it is item 6.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_OPTIONRELAY_KEY"].Code3);
                                // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                                cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                                // コンボボックスの項目更新完了
                                m_ComboListChangeStatus = true;
                                // 初期選択は0（1つ目）が選択されているものとする
                                cmbBox2.SelectedIndex = 0;
                                break;
                        }
                        // Ends the contact-output screen; an intIdx outside 0 to 9 reaches here
                        // with nothing changed.
                        break;

                    // 手動呼出し（T-NET）画面
                    case SSConst.MainPanel.ListCallSend:
                        // On the call-send screen, intIdx 0 has its own list built on CA_CALL
                        // keys, and 1 to 6 share a templated list for the contact inputs; other
                        // values change nothing.
                        switch (intIdx)
                        {
                            // 地図番地選択リンク
                            case 0:
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                // Call-send keys take their weekly group from CallSendWeeklyStart
                                // and their enabled days from CallSendWeekly, separate from the
                                // contact-output schedule.
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendWeeklyStart, intDigit);
                                cmbBox2.Items.Clear();

                                m_CmbKeyName = new List<string>();

                                // 呼出/呼出モード
                                m_CmbKeyName.Add("CA_CALL_MODE");
                                // One fixed item, shown with its Code4 caption, so enabled
                                // weekdays start at index 1.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CA_CALL_MODE"].Code4);
                                // 呼出/曜日
                                foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                                {
                                    int intKey = SSCommon.TryParseInt32(key);
                                    // A day missing from CallSendWeekly or set to false gets no
                                    // item, as on the other screens.
                                    if (MainDataList.SchedData.CallSendWeekly.ContainsKey(intKey) && MainDataList.SchedData.CallSendWeekly[intKey])
                                    {
                                        switch (intKey)
                                        {
                                            case SSConst.ScheduleIndex.Sunday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_SUN_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Monday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_MON_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Tuesday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_TUE_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Wednesday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_WED_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Thursday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_THR_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Friday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_FRI_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Saturday:
                                                m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_SAT_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                        }
                                    }
                                }
                                // 個別時刻指定
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendIndiStart, intDigit);
                                // Individual call-schedule key, suffixed with the group built from
                                // CallSendIndiStart on the line above.
                                m_CmbKeyName.Add("CA_CALL_INDIVIDUAL_SCHED_START_H" + strGroup);
                                cmbBox2.Items.Add(SSConstLanguage.LanguageData.CaLblTransIndividualSchedule);
                                // 呼出/該当割込音 
                                m_CmbKeyName.Add("CA_CALL_BUSY_TONE_VER3_NO");
                                // The busy-tone key closes the list; with n enabled days it is
                                // item n + 2.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CA_CALL_BUSY_TONE_VER3_NO"].Code3);
                                // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                                cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                                // コンボボックスの項目更新完了
                                m_ComboListChangeStatus = true;
                                // 初期選択は0（1つ目）が選択されているものとする
                                cmbBox2.SelectedIndex = 0;
                                break;

                            // 入力１～入力６選択リンク
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                // Inputs 1 to 6 share this branch. Because index 0 belongs to the
                                // separate link above, intIdx equals the input number itself, and
                                // no 1 is added as on the contact-output screen.
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendWeeklyStart, intDigit);
                                cmbBox2.Items.Clear();

                                m_CmbKeyName = new List<string>();

                                // 呼出/呼出モード
                                strKeyHeader = "CA_CONTACT_INPUT1_MODE".Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                // "INPUT1" is replaced with "INPUT" plus intIdx, so intIdx 3 gives
                                // CA_CONTACT_INPUT3_MODE, and for intIdx 1 the replacement leaves
                                // the key as written.
                                m_CmbKeyName.Add(strKeyHeader);
                                // The mode item shows the Code4 caption, like the mode item of
                                // link 0.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions[strKeyHeader].Code4);
                                // 呼出/曜日
                                foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                                {
                                    int intKey = SSCommon.TryParseInt32(key);
                                    if (MainDataList.SchedData.CallSendWeekly.ContainsKey(intKey) && MainDataList.SchedData.CallSendWeekly[intKey])
                                    {
                                        switch (intKey)
                                        {
                                            case SSConst.ScheduleIndex.Sunday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_SUN";
                                                // Each weekday template holds "INPUT1" once, so only
                                                // the input number in the key changes; the day part
                                                // and the suffix stay the same for every input.
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Monday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_MON";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Tuesday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_TUE";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Wednesday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_WED";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Thursday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_THR";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Friday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_FRI";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                            case SSConst.ScheduleIndex.Saturday:
                                                strKeyHeader = "CA_CONTACT_INPUT1_WEEKLY_SCHED_SAT";
                                                strKeyHeader = strKeyHeader.Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                                cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                                break;
                                        }
                                    }
                                }
                                // 個別時刻指定
                                intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendIndiStart, intDigit);
                                // Same replacement for the individual-schedule key, suffixed with
                                // the CallSendIndiStart group.
                                strKeyHeader = "CA_CONTACT_INPUT1_INDIVIDUAL_SCHED".Replace("INPUT1", "INPUT" + SSCommon.TryParseString(intIdx));
                                m_CmbKeyName.Add(strKeyHeader + "_START_H" + strGroup);
                                cmbBox2.Items.Add(SSConstLanguage.LanguageData.CaLblTransIndividualSchedule);
                                // 呼出/該当割込音
                                m_CmbKeyName.Add("CA_CALL_BUSY_TONE_VER3_NO");
                                // Every input shares the one busy-tone key with link 0, so this
                                // item does not change with intIdx.
                                cmbBox2.Items.Add(MainDataList.HeaderCaptions["CA_CALL_BUSY_TONE_VER3_NO"].Code3);
                                // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                                cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                                // コンボボックスの項目更新完了
                                m_ComboListChangeStatus = true;
                                // 初期選択は0（1つ目）が選択されているものとする
                                cmbBox2.SelectedIndex = 0;
                                break;
                        }
                        // An intIdx outside 0 to 6 passes the inner switch untouched and ends here
                        // with the combo box and m_CmbKeyName unchanged.
                        break;

                    // 記録動作設定（MERDIAN）画面
                    case SSConst.MainPanel.ListRecordingSetting:
                        // The recording screen ignores intIdx and fills cmbBox3 rather than
                        // cmbBox2, taking its weekly group from RecWeeklyStart.
                        intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.RecWeeklyStart, intDigit);
                        cmbBox3.Items.Clear();

                        m_CmbKeyName = new List<string>();

                        // 記録/記録モード
                        m_CmbKeyName.Add("FU_REC_MODE");
                        // 記録/常時記録_トリガ
                        m_CmbKeyName.Add("FU_REC_SUPERVISION_TRIGGER");
                        // 記録/記録チャンネル
                        m_CmbKeyName.Add("FU_REC_CHANNEL");
                        // 記録/上書き記録機能
                        m_CmbKeyName.Add("FU_REC_OVERWRITTEN_FUNC");
                        // 記録/分割記録時間
                        m_CmbKeyName.Add("FU_REC_DIVIDETIME");
                        // 記録/自動停止時間
                        m_CmbKeyName.Add("FU_REC_AUTOSTOP_TIME");
                        // 記録/録音操作
                        m_CmbKeyName.Add("FU_REC_MANUAL_CONTROL_FUNC");
                        // 記録/記録機能
                        m_CmbKeyName.Add("FU_REC_ADD_FUNC");
                        // Here all eight fixed keys are listed first and their captions added
                        // afterwards in one pass over the list. This gives the same pairing as
                        // adding them one by one, and weekday items then start at index 8.
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            // Each fixed item shows the Code3 caption of its HeaderCaptions entry.
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }
                        foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int intKey = SSCommon.TryParseInt32(key);
                            // Recording days come from RecWeekly. This screen has no
                            // individual-schedule item, so with no day enabled the list holds just
                            // the eight fixed items.
                            if (MainDataList.SchedData.RecWeekly.ContainsKey(intKey) && MainDataList.SchedData.RecWeekly[intKey])
                            {
                                switch (intKey)
                                {
                                    case SSConst.ScheduleIndex.Sunday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_SUN_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Monday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_MON_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Tuesday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_TUE_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Wednesday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_WED_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Thursday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_THR_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Friday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_FRI_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Saturday:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_SAT_START_H" + strGroup);
                                        cmbBox3.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                }
                            }
                        }
                        // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                        cmbBox3.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox3), 20);
                        // コンボボックスの項目更新完了
                        m_ComboListChangeStatus = true;
                        // 初期選択は0（1つ目）が選択されているものとする
                        cmbBox3.SelectedIndex = 0;
                        // The eight fixed items mean the box is never empty here, so selecting
                        // index 0 just before this break is always in range.
                        break;

                    // チャイム音（MERDIAN）画面
                    case SSConst.MainPanel.ListChimeSetting:
                        // The chime screen also ignores intIdx and fills cmbBox2, taking its
                        // weekly group from ChimeWeeklyStart.
                        intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.ChimeWeeklyStart, intDigit);
                        cmbBox2.Items.Clear();

                        // There are no leading fixed items: index 0 is the first enabled chime
                        // day, or the individual item when no day is enabled.
                        m_CmbKeyName = new List<string>();

                        // チャイム音/曜日
                        foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int intKey = SSCommon.TryParseInt32(key);
                            // Enabled days come from ChimeWeekly.
                            if (MainDataList.SchedData.ChimeWeekly.ContainsKey(intKey) && MainDataList.SchedData.ChimeWeekly[intKey])
                            {
                                switch (intKey)
                                {
                                    case SSConst.ScheduleIndex.Sunday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_SUN_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Monday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_MON_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Tuesday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_TUE_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Wednesday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_WED_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Thursday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_THR_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Friday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_FRI_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Saturday:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_SAT_START_H" + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                }
                            }
                        }
                        // チャイム音/時刻指定
                        intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // The individual chime key takes its suffix from ChimeIndiStart. It is
                        // always added, so the list is never empty and index 0 can always be
                        // selected.
                        strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.ChimeIndiStart, intDigit);
                        m_CmbKeyName.Add("FU_CHIME_INDIVIDUAL_SCHED_START_H" + strGroup);
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.FuLblChimeIndividualSchedule);
                        // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                        cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);
                        // コンボボックスの項目更新完了
                        m_ComboListChangeStatus = true;
                        // 初期選択は0（1つ目）が選択されているものとする
                        cmbBox2.SelectedIndex = 0;
                        // Ends the chime screen with item 0 selected and the ready flag raised.
                        break;

                    // SIF設定（MERDIAN）画面
                    case SSConst.MainPanel.ListSIFSetting:
                        // The SIF screen rebuilds cmbBox3 and picks one of two lists by intIdx.
                        // Any value below 16, including a negative one, takes this first arm.
                        if (intIdx < 16)
                        { // 選択された項目がコンボボックス（Userまで）のインデックスならボタンの使用許可
                            btnButton3.Enabled = true;
                            // strDayPattern is the number 1 zero-filled to width 2, and it matches
                            // the trailing digits of the template. Replacing it with intIdx + 1,
                            // zero-filled to the same width, gives the program-kind key for entry
                            // intIdx + 1. If the fill pads to two digits, intIdx 4 gives a key
                            // ending in 05.
                            string strDayPattern = SSCommon.ZeroFillFormat(1, 2);
                            string strKeyName = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(strDayPattern, SSCommon.ZeroFillFormat((intIdx + 1), 2));
                            cmbBox3.Items.Clear();

                            // Keys are listed first and the captions added afterwards in the same
                            // order, so the pairing holds as on the other screens.
                            m_CmbKeyName = new List<string>();

                            // SIF/使用SIF
                            m_CmbKeyName.Add("FU_USE_SIF");
                            // SIF/使用SIPURI
                            m_CmbKeyName.Add("FU_USE_SIP_URI");
                            // SIF/通信プログラムの種類
                            m_CmbKeyName.Add(strKeyName);
                            // The first two items show Code3 captions and the program-kind item
                            // shows Code4, which keeps it at index 2.
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions["FU_USE_SIF"].Code3);
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions["FU_USE_SIP_URI"].Code3);
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions[strKeyName].Code4);
                            // On this screen SelectedIndex is set inside each arm, and
                            // m_ComboListChangeStatus is left as it was.
                            cmbBox3.SelectedIndex = 0;
                        }
                        else
                        {
                            // From 16 upward the button is disabled and the program-kind item
                            // gives way to the send-interval unit item, so index 2 maps to a
                            // different key than in the first arm.
                            btnButton3.Enabled = false;
                            cmbBox3.Items.Clear();

                            m_CmbKeyName = new List<string>();

                            // SIF/使用SIF
                            m_CmbKeyName.Add("FU_USE_SIF");
                            // SIF/使用SIPURI
                            m_CmbKeyName.Add("FU_USE_SIP_URI");
                            // SIF/定時送信間隔単位
                            m_CmbKeyName.Add("FU_SIF_PERIOD_SEND_INTERVAL_UNIT");
                            // All three captions here use Code3.
                            for (int i = 0; i < m_CmbKeyName.Count; i++)
                            {
                                cmbBox3.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                            }
                            cmbBox3.SelectedIndex = 0;
                        }
                        // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                        cmbBox3.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox3), 20);

                        // コントロールの配置位置を更新
                        SetLocation();

                        // After the width is fitted to the new items, SetLocation is called. The
                        // SIF screen is the only one in this method that repositions controls
                        // after refilling.
                        break;
                    // Fills cmbBox2 for the schedule-transfer screen whatever intIdx is.
                    case SSConst.MainPanel.ListScheduleTransfer:
                        intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // A second width, from the class constant MARGIN_INTERVAL, zero-fills the
                        // node number embedded in each transfer key; it is separate from the group
                        // width.
                        int intDigitNode = SSCommon.GetMaximumNumberOfDisplayDigits(MARGIN_INTERVAL);
                        // Weekly transfer keys take their group suffix from TransWeeklyStart.
                        strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.TransWeeklyStart, intDigit);
                        cmbBox2.Items.Clear();

                        m_CmbKeyName = new List<string>();

                        // 電話動作設定
                        m_CmbKeyName.Add("TS_CALL_REPORT_TRANSFER");
                        // A loop over the single fixed key adds its Code3 caption, so weekday
                        // items start at index 1.
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            cmbBox2.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }

                        foreach (string key in ConfigFiles.ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int intKey = SSCommon.TryParseInt32(key);
                            // Enabled days come from TransWeekly.
                            if (MainDataList.SchedData.TransWeekly.ContainsKey(intKey) && MainDataList.SchedData.TransWeekly[intKey])
                            {
                                switch (intKey)
                                {
                                    case SSConst.ScheduleIndex.Sunday:
                                        // Transfer keys put node number 1, zero-filled to
                                        // intDigitNode, before the group suffix, so each weekday
                                        // item names node number 1 of its group.
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Monday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Tuesday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Wednesday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Thursday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Friday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                    case SSConst.ScheduleIndex.Saturday:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                                        cmbBox2.Items.Add(ConfigFiles.ComboBoxItems.DayOfTheWeek2[key]);
                                        break;
                                }
                            }
                        }

                        // 個別時刻指定
                        intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // The individual transfer key takes its suffix from TransIndiStart and
                        // carries the same zero-filled node number 1.
                        strGroup = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.TransIndiStart, intDigit);
                        m_CmbKeyName.Add("TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, intDigitNode) + strGroup);
                        // Its caption is read from the same language entry,
                        // FuLblChimeIndividualSchedule, that the chime screen uses for its
                        // individual item.
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.FuLblChimeIndividualSchedule);

                        // 項目に含まれる最大文字列に応じて動的に表示域を変更する
                        cmbBox2.Size = new System.Drawing.Size(AutoComboBoxWidth(cmbBox2), 20);

                        // コンボボックスの項目更新完了
                        m_ComboListChangeStatus = true;
                        // 初期選択は0（1つ目）が選択されているものとする
                        cmbBox2.SelectedIndex = 0;
                        // The transfer list always ends with the individual item, at index n + 1
                        // for n enabled days.
                        break;
                }

            }
            catch (Exception ex)
            {
                // Logs the error with the runtime type name of this instance and the name of this
                // method.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // A bare throw passes the original exception and its stack trace to the caller. By
                // then the combo box and m_CmbKeyName may hold a partly built list.
                throw;
            }
        }
    }
}
