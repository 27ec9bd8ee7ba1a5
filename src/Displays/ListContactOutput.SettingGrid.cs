/*
 * Builds the contact-output list grid for one output prefix in two passes. The first pass walks
 * the header captions that share the usage group of the prefix and are visible, and turns them
 * into grid columns. Weekly and individual schedule slots become four columns each (start hour,
 * start minute, end hour, end minute), and their keys are recorded per output index in the
 * m_dicMidListSch dictionaries; every other caption becomes one list column recorded in
 * m_aryMidList. The second pass adds a row for each terminal in the display range whose device key
 * name has contacts, reads its settings and schedules, fills the row from the recorded column
 * lists, and sets combo lists and editable or uneditable colours for the output chosen by
 * m_DispContact. The column pass must come first, because the row pass finds columns by the names
 * it recorded and uses m_IndividualSchedule to tell weekly columns from individual ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class ListContactOutput : ChildDisplay
    {
        #region 設置クリア
        ///<summary>
        ///置局設置クリア
        ///</summary>
        private void SettingGrid(SQLiteConnection SqlConn, string strContactOutput)
        {
            // All the work runs inside one try. Any exception is logged with the class and method
            // name and then rethrown unchanged, and the finally block calls gdBase.EndUpdate
            // whether the build finished or failed.
            try
            {
                // strCaptionCode holds the slot number text and strCaptionKey the column key built
                // from it. Both are overwritten for every generated column.
                string strCaptionCode = null;
                string strCaptionKey = null;
                // i is the slot-code width from GetMaximumNumberOfDisplayDigits(12). The row pass
                // uses the same width to cut the slot number back off the end of a column key, so
                // both uses must see the same width.
                int i = 0;
                // These day suffixes are matched against the end of each caption key. For every
                // day, the START suffix is only used to name generated columns; the columns
                // themselves are created when the matching END key is met.
                string sSetWeekKey_H_001_S = "_WEEKLY_SCHED_SUN_START";
                string sSetWeekKey_H_001_E = "_WEEKLY_SCHED_SUN_END";
                string sSetWeekKey_H_002_S = "_WEEKLY_SCHED_MON_START";
                string sSetWeekKey_H_002_E = "_WEEKLY_SCHED_MON_END";
                string sSetWeekKey_H_003_S = "_WEEKLY_SCHED_TUE_START";
                string sSetWeekKey_H_003_E = "_WEEKLY_SCHED_TUE_END";
                string sSetWeekKey_H_004_S = "_WEEKLY_SCHED_WED_START";
                string sSetWeekKey_H_004_E = "_WEEKLY_SCHED_WED_END";
                string sSetWeekKey_H_005_S = "_WEEKLY_SCHED_THR_START";
                string sSetWeekKey_H_005_E = "_WEEKLY_SCHED_THR_END";
                string sSetWeekKey_H_006_S = "_WEEKLY_SCHED_FRI_START";
                string sSetWeekKey_H_006_E = "_WEEKLY_SCHED_FRI_END";
                string sSetWeekKey_H_007_S = "_WEEKLY_SCHED_SAT_START";
                string sSetWeekKey_H_007_E = "_WEEKLY_SCHED_SAT_END";
                // The individual-schedule pair works like the weekly pairs: the start key is
                // skipped, and both the start and the end columns are generated from the end key.
                string sSetWeekIndiSchKeyStart = "_INDIVIDUAL_SCHED_START";
                string sSetWeekIndiSchKeyEnd = "_INDIVIDUAL_SCHED_END";
                // USAGE_VER3 has no leading underscore and is appended directly to
                // strContactOutput. The same form is used for the usage caption lookup, the usage
                // column and the usage setting check below.
                string sSetKeyOutputUsage = "USAGE_VER3";
                // Captions ending in this suffix get their Code5 text written into row 4 of their
                // column, in addition to the normal list header.
                string sSetKeyMonitoringUsual = "_ALARM_MONITORED_USUALLY";
                // sCode3 is reused for two things: first the Code3 of a Sunday end caption, later
                // the key prefix left after a suffix is cut off.
                string sCode3 = string.Empty;
                // nSettingIndex is the zero-based output number (0 to 9) that keys the schedule
                // dictionaries. It starts at -1 and is changed only in the Sunday end branch.
                int nSettingIndex = -1;
                string usage = string.Empty;

                // The usage caption of this prefix supplies the Code2 value that selects the
                // captions for the grid. A caption produces columns only if it has the same Code2,
                // a visible header style and the prefix at the start of its key.
                string Code2 = MainDataList.HeaderCaptions[strContactOutput + sSetKeyOutputUsage].Code2;
                // Columns are created in the enumeration order of HeaderCaptions.Keys. That order
                // decides both the grid column order and which schedule branch runs first.
                foreach (string sKey in MainDataList.HeaderCaptions.Keys)
                {
                    // HeaderStyles is indexed with the same key, so every caption key that reaches
                    // this test needs a style entry.
                    if ((Code2.Equals(MainDataList.HeaderCaptions[sKey].Code2)) &&
                        (MainDataList.HeaderStyles[sKey].Visible))
                    {
                        // The prefix test uses the invariant culture and is case-sensitive, so a
                        // key that differs from the prefix only in letter case gets no column.
                        if (sKey.StartsWith(strContactOutput, StringComparison.InvariantCulture))
                        {
                            // The start keys of all seven days and the individual start key fall
                            // through here with no effect, because the end-key branches below
                            // create the start columns as well.
                            if ((SSCommon.RightSameCheck(sKey, sSetWeekKey_H_001_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_002_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_003_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_004_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_005_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_006_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_007_S)) ||
                                (SSCommon.RightSameCheck(sKey, sSetWeekIndiSchKeyStart))
                                )
                            {
                                // 「＊＊＊_WEEKLY_SCHED_SUN_START」は何もしない
                            }
                            else
                            if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_001_E)) {
                                // Only the Sunday end caption decides the output index. Its Code3
                                // is compared, in order, with the Code3 of the usage captions of
                                // outputs 1 to 10, and the first match gives index 0 to 9.
                                sCode3 = MainDataList.HeaderCaptions[sKey].Code3;
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 0;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_2_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 1;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_3_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 2;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_4_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 3;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_5_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 4;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_6_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 5;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_7_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 6;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_8_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 7;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_9_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 8;
                                } else
                                if (sCode3.Equals(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_10_USAGE_VER3"].Code3)) {
                                    nSettingIndex = 9;
                                } else {
                                    // When none of the ten match, an error is logged and nothing
                                    // else happens. nSettingIndex keeps its earlier value,
                                    // initially -1, and the lists below are registered under that
                                    // value.
                                    SSCommon.WriteLog("Error::ListContactOutput::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::"
                                        + "strCode3=[" + sCode3 + "] Nothing");
                                }
                                // Each of the five dictionaries gets an entry for the index only
                                // once. A later caption that maps to the same index keeps the
                                // existing lists and appends to them.
                                if (!m_IndividualSchedule.ContainsKey(nSettingIndex)) {
                                    // The first individual column for this index defaults to 0
                                    // until the individual end branch stores the real column
                                    // index.
                                    m_IndividualSchedule.Add(nSettingIndex, 0);
                                }

                                // SH, SM, EH and EM collect the column keys for start hour, start
                                // minute, end hour and end minute. Every slot adds one key to each
                                // of the four lists, so the same position in each list refers to
                                // the same slot.
                                if(!m_dicMidListSchSH.ContainsKey(nSettingIndex)) {
                                    m_dicMidListSchSH.Add(nSettingIndex, new List<string>());
                                }

                                if (!m_dicMidListSchSM.ContainsKey(nSettingIndex))
                                {
                                    m_dicMidListSchSM.Add(nSettingIndex, new List<string>());
                                }

                                if (!m_dicMidListSchEH.ContainsKey(nSettingIndex))
                                {
                                    m_dicMidListSchEH.Add(nSettingIndex, new List<string>());
                                }

                                if (!m_dicMidListSchEM.ContainsKey(nSettingIndex))
                                {
                                    m_dicMidListSchEM.Add(nSettingIndex, new List<string>());
                                }

                                // OutputWeekly is indexed 0 to 6, in the Sunday-to-Saturday order
                                // of these branches. A day whose flag is false adds no columns.
                                if (MainDataList.SchedData.OutputWeekly[0]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    // Slots run from 1 to 12, but only those inside
                                    // OutputWeeklyStart..OutputWeeklyEnd are added. For example, a
                                    // range of 3 to 5 gives three slots and twelve columns for the
                                    // day.
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            // Cutting the end suffix off the key leaves its
                                            // prefix. For key X_WEEKLY_SCHED_SUN_END and slot code
                                            // 03, the four columns are
                                            // X_WEEKLY_SCHED_SUN_START_H_03,
                                            // X_WEEKLY_SCHED_SUN_START_M_03,
                                            // X_WEEKLY_SCHED_SUN_END_H_03 and
                                            // X_WEEKLY_SCHED_SUN_END_M_03.
                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_001_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_001_S + "_H" + "_" + strCaptionCode;
                                            // AddScheduleData receives the column key, the caption
                                            // key without the hour/minute and slot parts, and the
                                            // slot code. The key is then stored in the matching
                                            // list so that the row pass can address the column by
                                            // name.
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_001_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_001_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_001_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_001_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_001_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_001_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_001_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_002_E))
                            {
                                // Monday and the later days repeat the Sunday steps with their own
                                // suffixes and OutputWeekly flag, but they do not choose an index.
                                // They append to the lists of the index last set by the Sunday
                                // branch, so a Sunday end key must have been met earlier in the
                                // enumeration.
                                if (MainDataList.SchedData.OutputWeekly[1]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_002_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_002_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_002_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_002_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_002_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_002_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_002_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_002_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_002_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_003_E))
                            {
                                // Every weekly branch reads the same OutputWeeklyStart and
                                // OutputWeeklyEnd, so all enabled days get the same slot range and
                                // the same number of columns.
                                if (MainDataList.SchedData.OutputWeekly[2]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_003_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_003_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_003_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_003_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_003_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_003_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_003_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_003_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_003_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_004_E))
                            {
                                if (MainDataList.SchedData.OutputWeekly[3]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_004_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_004_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_004_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_004_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_004_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_004_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_004_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_004_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_004_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_005_E))
                            {
                                if (MainDataList.SchedData.OutputWeekly[4]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_005_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_005_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_005_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_005_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_005_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_005_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_005_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_005_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_005_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_006_E))
                            {
                                if (MainDataList.SchedData.OutputWeekly[5]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_006_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_006_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_006_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_006_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_006_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_006_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_006_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_006_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_006_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekKey_H_007_E))
                            {
                                // Saturday is the last weekly branch and reads OutputWeekly[6].
                                // When all seven day end keys are present, OutputWeekly therefore
                                // needs at least seven entries.
                                if (MainDataList.SchedData.OutputWeekly[6]) {
                                    i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    for (int ii = 1; ii <= 12; ii++) {
                                        if ((ii >= MainDataList.SchedData.OutputWeeklyStart) && (ii <= MainDataList.SchedData.OutputWeeklyEnd))
                                        {
                                            strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                            sCode3 = sKey.Substring(0, sKey.Length - sSetWeekKey_H_007_E.Length);
                                            strCaptionKey = sCode3 + sSetWeekKey_H_007_S + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_007_S, strCaptionCode);
                                            m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_007_S + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekKey_H_007_S, strCaptionCode);
                                            m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_007_E + "_H" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_007_E, strCaptionCode);
                                            m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                            strCaptionKey = sCode3 + sSetWeekKey_H_007_E + "_M" + "_" + strCaptionCode;
                                            gdBase.AddScheduleData(strCaptionKey,
                                                sCode3 + sSetWeekKey_H_007_E, strCaptionCode);
                                            m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                        }
                                    }
                                }
                            }
                            else if (SSCommon.RightSameCheck(sKey, sSetWeekIndiSchKeyEnd))
                            {
                                // Cols.Count, taken before any individual column is added, is the
                                // index the first of those columns will get, provided
                                // AddScheduleData appends. The row pass uses this index to
                                // separate the weekly columns before it from the individual ones.
                                m_IndividualSchedule[nSettingIndex] = gdBase.Cols.Count;
                                i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                // The individual column headers use the shared calendar date
                                // g_dtCalendarDate, not the current clock.
                                DateTime DateTime_ = SSCommon.g_dtCalendarDate;
                                string todayDate = string.Empty;
                                for (int ii = 1; ii <= 12; ii++)
                                {
                                    // Individual slots use their own range,
                                    // OutputIndiStart..OutputIndiEnd, and no OutputWeekly flag
                                    // gates them.
                                    if ((ii >= MainDataList.SchedData.OutputIndiStart) && ii <= MainDataList.SchedData.OutputIndiEnd)
                                    {
                                        strCaptionCode = SSCommon.ZeroFillFormat(ii, i);

                                        sCode3 = sKey.Substring(0, sKey.Length - sSetWeekIndiSchKeyEnd.Length);
                                        strCaptionKey = sCode3 + sSetWeekIndiSchKeyStart + "_H" + "_" + strCaptionCode;
                                        gdBase.AddScheduleData(strCaptionKey,
                                            sCode3 + sSetWeekIndiSchKeyStart, strCaptionCode);
                                        // The row 3 text is built from the Code4 of the individual
                                        // start caption, a colon, the month-day string of the
                                        // calendar date, a space and the slot code. The same text
                                        // is written to all four columns of the slot.
                                        todayDate = MainDataList.HeaderCaptions[sCode3 + sSetWeekIndiSchKeyStart].Code4 + ":" +
                                            SSCommon.GetMonthDayString(DateTime_) + " " + strCaptionCode;
                                        // Cols.Count - 1 addresses the column just added, so each
                                        // SetData call must follow its own AddScheduleData call.
                                        gdBase.SetData(3, gdBase.Cols.Count - 1, todayDate);
                                        m_dicMidListSchSH[nSettingIndex].Add(strCaptionKey);

                                        strCaptionKey = sCode3 + sSetWeekIndiSchKeyStart + "_M" + "_" + strCaptionCode;
                                        gdBase.AddScheduleData(strCaptionKey, sCode3 + sSetWeekIndiSchKeyStart, strCaptionCode);
                                        gdBase.SetData(3, gdBase.Cols.Count - 1, todayDate);
                                        m_dicMidListSchSM[nSettingIndex].Add(strCaptionKey);

                                        strCaptionKey = sCode3 + sSetWeekIndiSchKeyEnd + "_H" + "_" + strCaptionCode;
                                        gdBase.AddScheduleData(strCaptionKey,
                                            sCode3 + sSetWeekIndiSchKeyEnd, strCaptionCode);
                                        gdBase.SetData(3, gdBase.Cols.Count - 1, todayDate);
                                        m_dicMidListSchEH[nSettingIndex].Add(strCaptionKey);

                                        strCaptionKey = sCode3 + sSetWeekIndiSchKeyEnd + "_M" + "_" + strCaptionCode;
                                        gdBase.AddScheduleData(strCaptionKey,
                                            sCode3 + sSetWeekIndiSchKeyEnd, strCaptionCode);
                                        gdBase.SetData(3, gdBase.Cols.Count - 1, todayDate);
                                        m_dicMidListSchEM[nSettingIndex].Add(strCaptionKey);
                                    }
                                }
                                // After the loop, the row 3 cells are left-aligned from the stored
                                // first individual column to the current last column.
                                CellRange cr = gdBase.GetCellRange(3, m_IndividualSchedule[nSettingIndex], 3, gdBase.Cols.Count - 1);
                                cr.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                            } else {
                                // Any other caption becomes a single list column through
                                // MakeListHeaderCode5 and is recorded in m_aryMidList. That list
                                // later drives MakeListData for every row.
                                if (SSCommon.RightSameCheck(sKey, sSetKeyMonitoringUsual)) {
                                    gdBase.MakeListHeaderCode5(sKey);
                                    m_aryMidList.Add(sKey);
                                    // The column is looked up by the caption key, so this step
                                    // relies on the column of that name that MakeListHeaderCode5
                                    // just created. The Code5 text gets a trailing space.
                                    gdBase.SetData(4, gdBase.Cols[sKey].Index, MainDataList.HeaderCaptions[sKey].Code5 + " ");
                                } else {
                                    gdBase.MakeListHeaderCode5(sKey);
                                    m_aryMidList.Add(sKey);
                                }

                                // 出力機能の手動 CUSTOM
                                if (sKey.Equals("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM");
                                }
                                if (sKey.Equals("CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_CUSTOM");
                                }
                                if (sKey.Equals("CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_CUSTOM");
                                }

                                // Output 2 gets the same three NO-to-CUSTOM pairings as output 1.
                                // No other output number is handled here.
                                if (sKey.Equals("CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_CUSTOM");
                                }
                                if (sKey.Equals("CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_CUSTOM");
                                }
                                if (sKey.Equals("CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO")) {
                                    gdBase.MakeListHeaderCode5("CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_CUSTOM");
                                    m_aryMidList.Add("CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_CUSTOM");
                                }
                            }
                        }
                    }
                }
                // The option relay column is added once, after all caption columns. Each row fills
                // it later through SetTermData.
                gdBase.MakeListHeaderCode5("CU_OPTIONRELAY_KEY");

                // 置局リスト
                SetCmnCmbBox(m_DispContact);


                // Only the event-node button column of the output shown by m_DispContact (0 to 9)
                // is made read-only, and that named column must exist. Any other m_DispContact
                // value changes nothing.
                switch (m_DispContact) {
                    case 0:
                        gdBase.Cols["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 1:
                        gdBase.Cols["CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 2:
                        gdBase.Cols["CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 3:
                        gdBase.Cols["CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 4:
                        gdBase.Cols["CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 5:
                        gdBase.Cols["CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 6:
                        gdBase.Cols["CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 7:
                        gdBase.Cols["CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 8:
                        gdBase.Cols["CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                    case 9:
                        gdBase.Cols["CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN"].AllowEditing = false;
                        break;
                }

                int flxRowIndex = gdBase.Rows.Count;
                // The node keys are copied into an array so that terminals can be addressed by
                // position. The range from GetTermDispRowsIndex indexes this array, and the end
                // index is excluded by the loop condition.
                string[] nodes = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                // One TerminalDataList object is used for every terminal. It is passed by ref to
                // the init helper and the read helpers for each terminal in turn.
                TerminalDataList terSetData = new TerminalDataList();
                TerminalBaseDataList terData = null;
                string sDeveiceType = string.Empty;
                string sKeyName = string.Empty;
                int nHas = 0;
                string strItemFlag = null;
                List<string> schedH = null;
                List<string> schedM = null;
                List<string> unlockSoundList = null;
                string strCONS = string.Empty;
                int iWEEKNo = 0;
                string strWEEK = string.Empty;
                int Sched_Week_YMD_No = -1;
                string strYMD = string.Empty;
                string sCode1 = string.Empty;
                string sSettingFlag = string.Empty;
                int iFlxRowIndexStart = 0;
                int iFlxRowIndexEnd = 0;

                // 指示するFlxGrid判断
                SSCommon.GetTermDispRowsIndex(ref iFlxRowIndexStart, ref iFlxRowIndexEnd);
                // 置局設置
                for (int iAll = iFlxRowIndexStart; iAll < iFlxRowIndexEnd; iAll++)
                {
                    // Each terminal's device type gives its key name and item flag. The key name
                    // decides whether the terminal gets a row and which usage and sound lists it
                    // uses; the item flag picks the unlock sound values on the "IX" path.
                    terData = MainDataList.TerminalBaseList[nodes[iAll]];
                    sDeveiceType = terData.TerminalData["BI_DEVICE_TYPE"];
                    sKeyName = MainDataList.DeviceTypes[sDeveiceType].KeyName;
                    strItemFlag = MainDataList.DeviceTypes[sDeveiceType].ItemFlag;
                    // 置局できる端末
                    if (Device.HasContact(sKeyName))
                    {
                        // Settings are initialised and then read from the database and the
                        // schedule data before the row exists. The database read always passes the
                        // output 1 name key, whatever output is displayed.
                        SSCommon.SettingDataInit(ref terSetData);
                        SSCommon.IsDBDataMinimumRead(SqlConn, nodes[iAll], ref terSetData, "CU_CONTACT_OUTPUT_1_NAME");
                        SSCommon.IsScheduleDataReadContactOutput(nodes[iAll], ref terSetData);

                        // The new row is appended at the end, so its index is Rows.Count - 1.
                        gdBase.Rows.Add();
                        flxRowIndex = gdBase.Rows.Count - 1;

                        // sSettingFlag from ChkReleaseType chooses between two paths. "IX" rows
                        // take unlock values from ComboBoxItems.UnlockSound by item flag and skip
                        // the schedule combos, stored schedule values and individual update; all
                        // other rows get them.
                        sSettingFlag = SSCommon.ChkReleaseType(terData);

                        // The header cells take CONS_NUMBER through TryParseInt32.
                        gdBase.MakeHeaderData(flxRowIndex, terData, SSCommon.TryParseInt32(terData.TerminalData["CONS_NUMBER"]));
                        List<string> unlockValues = null;

                        if (sSettingFlag == "IX") {
                            // 解錠音
                            unlockSoundList = SSCommon.CreateDefaultSoundsList();
                            // 解錠音
                            unlockValues = new List<string>(ComboBoxItems.UnlockSound[strItemFlag].Values.ToArray());
                        }
                        else {
                            // For any flag other than "IX", the same Ver3 list built from the key
                            // name is both the unlock list and the start/end sound list.
                            unlockSoundList = SSCommon.CreateDefaultSoundsListVer3(sKeyName);
                            unlockValues = unlockSoundList;
                        }

                        // The usage cell gets the key name's usage combo only when the terminal's
                        // setting list contains the usage key. Otherwise the cell is coloured
                        // uneditable.
                        if (terSetData.AllSettingList.Contains(strContactOutput + sSetKeyOutputUsage)) {
                            gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(sKeyName), flxRowIndex, strContactOutput + sSetKeyOutputUsage);
                        }
                        else {
                            gdBase.GetCellRange(flxRowIndex, gdBase.Cols[strContactOutput + sSetKeyOutputUsage].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // Sound combos are set only for outputs 1 and 2 (m_DispContact 0 and 1),
                        // which matches the CUSTOM columns added above. Each list combines the
                        // terminal's user sounds with the base list chosen earlier.
                        switch (m_DispContact) {
                            case 0:
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockValues),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO"].Index);
                                // 出力開始音
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockSoundList),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO"].Index);
                                // 出力終了音
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockSoundList),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO"].Index);
                                // The output time selection map is set only for output 1, and only
                                // on "IX" rows.
                                if (sSettingFlag == "IX") {
                                    gdBase.SetCellDataMap(ComboBoxItems.OutputTimeSelect,
                                        flxRowIndex, "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL");
                                }
                                break;
                            case 1:
                                // 解錠音
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockValues),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO"].Index);
                                // 出力開始音
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockSoundList),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO"].Index);
                                // 出力終了音
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(terSetData.UserSounds, unlockSoundList),
                                    flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO"].Index);
                                break;
                        }
                        // MakeListData fills the row's list columns. The checks below read these
                        // values back, so they must run after it.
                        gdBase.MakeListData(flxRowIndex, terSetData, m_aryMidList, sSettingFlag);

                        strCONS = string.Empty;
                        sCode1 = string.Empty;
                        switch (m_DispContact)
                        {
                            // Only output 1 gets a default usage: when the cell is empty, the
                            // first key of the usage combo list is written. First() throws on an
                            // empty list, and the catch logs and rethrows that exception.
                            case 0:
                                // 置局リスト用途設定
                                sCode1 = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Index));
                                // 置局リスト用途未設定
                                if (String.IsNullOrEmpty(sCode1))
                                {
                                    gdBase.SetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Index, SSCommon.CreateContactOutputUseComboList(sKeyName).First().Key);
                                }
                                // 開始時刻選択リスト設定
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Index));
                                // The output time cell follows the time selection. A selection of
                                // "0" colours it uneditable and clears it, any other non-empty
                                // value makes it editable, and an empty selection leaves its style
                                // unchanged.
                                CellRange cr_1 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index);

                                if (!String.IsNullOrEmpty(strCONS)) {
                                    if (strCONS == "0")
                                    {
                                        cr_1.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        gdBase.SetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index, string.Empty);
                                    }
                                    else {
                                        cr_1.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                }

                                // Rows with this one device key name get a terminal selection
                                // button in the event-node button column of the displayed output.
                                // Outputs 2 to 10 repeat this step.
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 1:
                                // Outputs 2 to 10 only mark the output time cell editable when a
                                // time selection is present. In these cases no value clears the
                                // cell or colours it uneditable.
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_2 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_2_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 2:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_3_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_3 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_3_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_3.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 3:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_4 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_4_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_4.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 4:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_5_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_5 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_5_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_5.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 5:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_6_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_6 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_6_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_6.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 6:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_7_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_7 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_7_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_7.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 7:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_8_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_8 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_8_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_8.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 8:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_9_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_9 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_9_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_9.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                            case 9:
                                strCONS = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_10_OUTPUT_TIME_SEL"].Index));
                                CellRange cr_10 = gdBase.GetCellRange(flxRowIndex, gdBase.Cols["CU_CONTACT_OUTPUT_10_OUTPUT_TIME"].Index);
                                if (!String.IsNullOrEmpty(strCONS)) {
                                    cr_10.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (sKeyName == "IXW-MA") {
                                    gdBase.AddTerSelBtn(flxRowIndex, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN");
                                }
                                break;
                        }

                        // The slot width is taken again here. It must equal the width used when
                        // the schedule keys were built, because the slot number is cut from the
                        // end of the key with it.
                        i = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // First, every schedule column of the displayed output, weekly and
                        // individual, is coloured uneditable. The lists are indexed by
                        // m_DispContact, so the column pass must have created an entry for that
                        // index.
                        for (nHas = 0; nHas < m_dicMidListSchSH[m_DispContact].Count; nHas++)
                        {
                            gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchSH[m_DispContact][nHas]].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchSM[m_DispContact][nHas]].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchEH[m_DispContact][nHas]].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchEM[m_DispContact][nHas]].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // The Sunday weekly setting key alone decides whether all those columns,
                        // including the individual ones, become editable again. The key is the
                        // prefix with WEEKLY_SCHED_SUN appended directly.
                        if (terSetData.AllSettingList.Contains(strContactOutput + "WEEKLY_SCHED_SUN")) {
                            for (nHas = 0; nHas < m_dicMidListSchSH[m_DispContact].Count; nHas++) {
                                gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchSH[m_DispContact][nHas]].Index)
                                    .StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchSM[m_DispContact][nHas]].Index)
                                    .StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchEH[m_DispContact][nHas]].Index)
                                    .StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.GetCellRange(flxRowIndex, gdBase.Cols[m_dicMidListSchEM[m_DispContact][nHas]].Index)
                                    .StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                        }

                        // The option relay column is filled for every contact-capable row,
                        // whichever release flag it has.
                        gdBase.SetTermData(flxRowIndex, "CU_OPTIONRELAY_KEY", terSetData, sSettingFlag);
                        // 特別処理
                        if (!(sSettingFlag == "IX"))
                        {
                            // 解錠スケジュール 
                            for (nHas = 0; nHas < m_dicMidListSchSH[m_DispContact].Count; nHas++)
                            {
                                // Non-"IX" rows get the hour combo on every hour column and the
                                // minute combo on every minute column, for all slots of the
                                // displayed output.
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, flxRowIndex,
                                    gdBase.Cols[m_dicMidListSchSH[m_DispContact][nHas]].Index);
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, flxRowIndex,
                                    gdBase.Cols[m_dicMidListSchSM[m_DispContact][nHas]].Index);
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, flxRowIndex,
                                    gdBase.Cols[m_dicMidListSchEH[m_DispContact][nHas]].Index);
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, flxRowIndex,
                                    gdBase.Cols[m_dicMidListSchEM[m_DispContact][nHas]].Index);
                            }

                            // 各端末に週間スケジュールが設定されている
                            // 個別の設定が保存されていれば表示
                            for (nHas = 0; nHas < m_dicMidListSchSH[m_DispContact].Count; nHas++) {
                                // Weekly values are filled only for entries whose column lies
                                // before the first individual column, and the loop stops at the
                                // first entry that does not. This relies on the weekly columns
                                // coming first in the lists. If no individual end key was met, the
                                // stored index is 0 and the loop stops at once.
                                if (gdBase.Cols[m_dicMidListSchSH[m_DispContact][nHas]].Index >= m_IndividualSchedule[m_DispContact])
                                {
                                    break;
                                }
                                // The slot text is the last i characters of the key. strWEEK drops
                                // those characters, "_START", "_H", "_" and three more characters,
                                // which removes the three-letter day code. With i = 2,
                                // X_WEEKLY_SCHED_MON_START_H_05 gives slot text 05 and strWEEK
                                // X_WEEKLY_SCHED_.
                                iWEEKNo = SSCommon.TryParseInt32(m_dicMidListSchSH[m_DispContact][nHas].Remove(0,
                                    m_dicMidListSchSH[m_DispContact][nHas].Length - i));
                                strWEEK = m_dicMidListSchSH[m_DispContact][nHas].Substring(0, (m_dicMidListSchSH[m_DispContact][nHas].Length - i -
                                    "_START".Length - "_H".Length - "_".Length - 3));
                                // GetWeekIndex turns the key and its cut prefix into the day index
                                // used for ContactOutputWeeklySched.
                                Sched_Week_YMD_No = SSCommon.GetWeekIndex(m_dicMidListSchSH[m_DispContact][nHas], strWEEK);

                                // ContactOutputWeeklySched is indexed by output number
                                // m_DispContact + 1, so it is one-based where the column lists are
                                // zero-based; for example, m_DispContact 0 reads entry 1. A slot
                                // with no stored value leaves its four cells as they are.
                                if (terSetData.ContactOutputWeeklySched[m_DispContact + 1][Sched_Week_YMD_No].ContainsKey(iWEEKNo))
                                {
                                    // The stored value is split into a start part and an end part,
                                    // and each part is split at ":" into hour and minute. A start
                                    // part of 08:30 puts 08 in the start hour column and 30 in the
                                    // start minute column.
                                    schedH = SSCommon.SubStringData(terSetData.ContactOutputWeeklySched[m_DispContact + 1][Sched_Week_YMD_No][iWEEKNo]);
                                    schedM = SSCommon.SubStringData(SSCommon.GetArrayItem(schedH, 0), ":");
                                    gdBase.SetData(flxRowIndex, m_dicMidListSchSH[m_DispContact][nHas],
                                        SSCommon.GetArrayItem(schedM, 0));
                                    gdBase.SetData(flxRowIndex, m_dicMidListSchSM[m_DispContact][nHas],
                                        SSCommon.GetArrayItem(schedM, 1));

                                    schedM = SSCommon.SubStringData(SSCommon.GetArrayItem(schedH, 1), ":");
                                    gdBase.SetData(flxRowIndex, m_dicMidListSchEH[m_DispContact][nHas],
                                        SSCommon.GetArrayItem(schedM, 0));
                                    gdBase.SetData(flxRowIndex, m_dicMidListSchEM[m_DispContact][nHas],
                                        SSCommon.GetArrayItem(schedM, 1));
                                }
                            }

                            // strYMD is the calendar date written as the year, the two-digit month
                            // and the two-digit day, joined by slashes. IndividualSchedUpdate
                            // receives it for this node's row.
                            strYMD = SSCommon.g_dtCalendarDate.Year + "/" +
                                SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" +
                                SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                            IndividualSchedUpdate(SqlConn, nodes[iAll], flxRowIndex, strYMD);

                            // The usage value is read back after the individual update and passed,
                            // with the terminal's settings, to ChgComboBoxColSetting. The
                            // dependent columns then follow the usage the row now shows.
                            sCode1 = SSCommon.TryParseString(gdBase.GetData(flxRowIndex, gdBase.Cols[strContactOutput + sSetKeyOutputUsage].Index));
                            ChgComboBoxColSetting(SqlConn, sKeyName, flxRowIndex, strContactOutput + sSetKeyOutputUsage, sCode1, terSetData);
                        }
                    }
                }

                // 行判定用の列を追加
                gdBase.Cols.Add();
                // The hidden EDIT_ROW column is added after all rows are built, so it is the last
                // column and this method writes no data into it.
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
            }
            catch(Exception ex)
            {
                // The log line carries the class, the method and the full exception text. The bare
                // throw rethrows the same exception with its original stack.
                SSCommon.WriteLog("Exception::" + nameof(ListContactOutput) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally {
                // EndUpdate runs on both success and failure, so the grid's update state is ended
                // even when the build stops partway.
                gdBase.EndUpdate();
            }
        }
        #endregion
    }
}
