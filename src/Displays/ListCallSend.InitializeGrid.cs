/*
 * Builds the settings grid for one call-send kind: the call side (kind 0) or one of contact inputs
 * 1 to 6. The first phase walks the header captions of one Code2 group. It adds plain columns, and
 * at anchor keys it generates the weekly, individual-schedule and timer-change sub-columns,
 * recording their captions in per-kind member lists. The second phase walks the displayed terminal
 * range and appends one row per terminal. For each row it reads that terminal's settings, attaches
 * editors or greys cells, and fills schedule and timer data by looking columns up through those
 * lists. The member dictionaries filled in the first phase are read in the second, so all columns
 * must exist before any row is built. Drawing is suspended for the whole build and resumed in the
 * finally block, and any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>呼出し設定一覧
    /// </summary>
    public partial class ListCallSend : ChildDisplay
    {
        /// <summary>設定の一覧を初期化する
        /// </summary>
        /// <param name="SqlConn">SQLite接続</param>
        /// <param name="iKindCallSend">設定の種別</param>
        /// <param name="Date">カレンダー表示日</param>
        private void InitializeGrid(SQLiteConnection SqlConn, int iKindCallSend, DateTime Date)
        {
            // Column building and row filling share one try block. A failure at any step is logged
            // by the catch, and the grid still leaves update mode in the finally block. Whatever
            // was built before the failure stays in the grid as it is.
            try
            {
                // BeginUpdate holds back repainting while many columns and rows are appended and
                // styled. The matching EndUpdate sits in the finally block, so the two calls stay
                // paired on every exit path, including a thrown exception.
                gdBase.BeginUpdate();
                // Five fixed header rows. Row 3 later holds the month-day captions of the
                // individual-schedule columns.
                gdBase.Rows.Count = 5;
                // With all five rows fixed, the first terminal row appended later gets index 5,
                // and the header block stays on screen during vertical scrolling. Code below
                // relies on rows 0 to 4 being header rows, for example when it writes the
                // individual-schedule date captions into row 3.
                gdBase.Rows.Fixed = 5;
                // No scrollable rows are frozen, so in the vertical direction only the fixed
                // header block stays in place.
                gdBase.Rows.Frozen = 0;
                // The grid starts from five columns, and every later column is appended after
                // them. That is why code further down can treat Cols.Count - 1 as the column it
                // has just added.
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                // No fixed columns. The first five columns stay in place while the rest scroll
                // horizontally.
                gdBase.Cols.Frozen = 5;

                // Stored in shared state before any columns are built. The individual-schedule
                // captions and the date passed to IndividualSchedUpdate both read this value
                // rather than the argument.
                SSCommon.g_dtCalendarDate = Date;

                // MakeHeader runs once, after the sizes above are set and before the caption loop.
                // Every column the loop adds therefore comes after whatever it sets up.
                gdBase.MakeHeader();

                #region リストヘッダ項目
                // Only header captions sharing this Code2 group become columns on this screen.
                string sCode2 = MainDataList.HeaderCaptions["CA_CALL_MODE"].Code2;
                // Holds the zero-filled entry number for schedule captions. For timer-change
                // captions it holds the number with a leading underscore instead, so the two uses
                // join their captions differently.
                string strTempCaptionKey = null;
                // Holds each generated column caption while columns are built. The same variable
                // is reused for another purpose inside the terminal loop, so its value from this
                // phase is not read there.
                string sTempCaption = null;
                // Zero-fill width for entry numbers. It is reassigned at every anchor, from 12 for
                // schedule entries and from 8 for timer slots, so its value at any point depends
                // on the last anchor that ran.
                int digits = 0;
                // These suffixes are compared with the end of each header key through
                // RightSameCheck, so a key matches whatever prefix it carries. Their lengths are
                // also used to cut that prefix off an anchor key. Each day has start, end, group
                // and priority suffixes, and only the GROUP_PRI one acts as an anchor.
                string WEEKLY_SCHED_SUN_START = "_WEEKLY_SCHED_SUN_START";
                string WEEKLY_SCHED_SUN_END = "_WEEKLY_SCHED_SUN_END";
                string WEEKLY_SCHED_SUN_GROUP_GRP = "_WEEKLY_SCHED_SUN_GROUP_GRP";
                string WEEKLY_SCHED_SUN_GROUP_PRI = "_WEEKLY_SCHED_SUN_GROUP_PRI";
                string WEEKLY_SCHED_MON_START = "_WEEKLY_SCHED_MON_START";
                string WEEKLY_SCHED_MON_END = "_WEEKLY_SCHED_MON_END";
                string WEEKLY_SCHED_MON_GROUP_GRP = "_WEEKLY_SCHED_MON_GROUP_GRP";
                string WEEKLY_SCHED_MON_GROUP_PRI = "_WEEKLY_SCHED_MON_GROUP_PRI";
                string WEEKLY_SCHED_TUE_START = "_WEEKLY_SCHED_TUE_START";
                string WEEKLY_SCHED_TUE_END = "_WEEKLY_SCHED_TUE_END";
                string WEEKLY_SCHED_TUE_GROUP_GRP = "_WEEKLY_SCHED_TUE_GROUP_GRP";
                string WEEKLY_SCHED_TUE_GROUP_PRI = "_WEEKLY_SCHED_TUE_GROUP_PRI";
                string WEEKLY_SCHED_WED_START = "_WEEKLY_SCHED_WED_START";
                string WEEKLY_SCHED_WED_END = "_WEEKLY_SCHED_WED_END";
                string WEEKLY_SCHED_WED_GROUP_GRP = "_WEEKLY_SCHED_WED_GROUP_GRP";
                string WEEKLY_SCHED_WED_GROUP_PRI = "_WEEKLY_SCHED_WED_GROUP_PRI";
                string WEEKLY_SCHED_THR_START = "_WEEKLY_SCHED_THR_START";
                string WEEKLY_SCHED_THR_END = "_WEEKLY_SCHED_THR_END";
                string WEEKLY_SCHED_THR_GROUP_GRP = "_WEEKLY_SCHED_THR_GROUP_GRP";
                string WEEKLY_SCHED_THR_GROUP_PRI = "_WEEKLY_SCHED_THR_GROUP_PRI";
                string WEEKLY_SCHED_FRI_START = "_WEEKLY_SCHED_FRI_START";
                string WEEKLY_SCHED_FRI_END = "_WEEKLY_SCHED_FRI_END";
                string WEEKLY_SCHED_FRI_GROUP_GRP = "_WEEKLY_SCHED_FRI_GROUP_GRP";
                string WEEKLY_SCHED_FRI_GROUP_PRI = "_WEEKLY_SCHED_FRI_GROUP_PRI";
                string WEEKLY_SCHED_SAT_START = "_WEEKLY_SCHED_SAT_START";
                string WEEKLY_SCHED_SAT_END = "_WEEKLY_SCHED_SAT_END";
                string WEEKLY_SCHED_SAT_GROUP_GRP = "_WEEKLY_SCHED_SAT_GROUP_GRP";
                string WEEKLY_SCHED_SAT_GROUP_PRI = "_WEEKLY_SCHED_SAT_GROUP_PRI";
                // The individual-schedule suffixes follow the same start, end, group and priority
                // pattern as the day suffixes but carry no three-letter day part. Their captions
                // are shorter than weekly ones, so the weekly caption parsing in the row loop does
                // not fit them.
                string INDIVIDUAL_SCHED_START = "_INDIVIDUAL_SCHED_START";
                string INDIVIDUAL_SCHED_END = "_INDIVIDUAL_SCHED_END";
                string INDIVIDUAL_SCHED_GROUP_GRP = "_INDIVIDUAL_SCHED_GROUP_GRP";
                string INDIVIDUAL_SCHED_GROUP_PRI = "_INDIVIDUAL_SCHED_GROUP_PRI";
                // Of the timer-change suffixes, only TIMER_CHGTIME is an anchor key that generates
                // columns. The GRP and PRI suffixes name the generated slot columns, and header
                // keys ending in them are skipped.
                string TIMER_CHG_GRP = "_TIMER_CHG_GRP";
                string TIMER_CHG_PRI = "_TIMER_CHG_PRI";
                string TIMER_CHGTIME = "_TIMER_CHGTIME";
                // Holds the key prefix left after an anchor suffix is cut off. Every caption and
                // base key generated for that anchor is built on it.
                string sTempString = string.Empty;
                // This value is not reset for each key. A key whose Code3 is missing from
                // m_dicCode3Name keeps the kind of the previous key. Keys seen before any matching
                // key keep -1, so they pass the filter below only as busy-tone or
                // response-function columns.
                int iTempCode3Kind = -1;
                // Code3 of the current key. It is compared with the mapped mode keys to switch the
                // kind, and with the busy-tone and response-function Code3 values to let those
                // columns through for every kind.
                string sCode3 = string.Empty;

                // Kind numbers 0 to 6 stand for the call side and contact inputs 1 to 6, matching
                // iKindCallSend and the switch cases below. Dictionary.Add throws on an existing
                // key. So this map must be empty when the method starts, and the seven Code3
                // values must be distinct.
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CALL_MODE"].Code3, SSCommon.TryParseInt32("0"));
                // Each contact input's mode key contributes its Code3 the same way, with kinds 1
                // to 6 in input order. TryParseInt32 turns each literal into the kind number
                // stored as the value.
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT1_MODE"].Code3, SSCommon.TryParseInt32("1"));
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT2_MODE"].Code3, SSCommon.TryParseInt32("2"));
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT3_MODE"].Code3, SSCommon.TryParseInt32("3"));
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT4_MODE"].Code3, SSCommon.TryParseInt32("4"));
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT5_MODE"].Code3, SSCommon.TryParseInt32("5"));
                m_dicCode3Name.Add(MainDataList.HeaderCaptions["CA_CONTACT_INPUT6_MODE"].Code3, SSCommon.TryParseInt32("6"));

                // ヘッダ情報
                foreach (string sKey in MainDataList.HeaderCaptions.Keys)
                {
                    // Captions of another Code2 group, and captions whose header style is hidden,
                    // produce no column.
                    if (!sCode2.Equals(MainDataList.HeaderCaptions[sKey].Code2)) continue;
                    // Hidden keys are dropped before their Code3 is read. If a mode key itself is
                    // hidden, its Code3 never reaches the kind switch below, so the keys after it
                    // are still counted under the previous kind.
                    if (!MainDataList.HeaderStyles[sKey].Visible) continue;
                    // sCode3 is read only after both filters, so it is always the Code3 of a
                    // visible key in this screen's Code2 group.
                    sCode3 = MainDataList.HeaderCaptions[sKey].Code3;

                    // A Code3 found here marks the start of that kind's columns. The kind then
                    // stays in effect for the following keys.
                    if (m_dicCode3Name.ContainsKey(sCode3))
                    {
                        // Example: when the loop reaches the visible key whose Code3 equals that
                        // of CA_CONTACT_INPUT2_MODE, the kind becomes 2. The following keys are
                        // then treated as contact-input-2 columns until another mapped Code3 is
                        // seen.
                        iTempCode3Kind = m_dicCode3Name[sCode3];
                    }

                    // Only columns of the kind being shown are kept. The busy-tone and
                    // response-function columns are kept for every kind because each terminal row
                    // fills them through SetTermData near the end.
                    if (iTempCode3Kind != iKindCallSend
                        && MainDataList.HeaderCaptions["CA_CALL_BUSY_TONE"].Code3 != sCode3
                        && MainDataList.HeaderCaptions["CA_CALL_RESPEN_FUNC"].Code3 != sCode3)
                    {
                        // A key dropped here gets no column and no list entry. By-name lookups
                        // such as gdBase.Cols["..."] later in the method are therefore valid only
                        // for columns of the kind in iKindCallSend and for the shared busy-tone
                        // and response-function columns.
                        continue;
                    }

                    // These sub-columns are never built from their own header keys. They are
                    // generated in bulk when the matching anchor is reached: the day or individual
                    // GROUP_PRI key, or TIMER_CHGTIME. Letting them through here would add them a
                    // second time as plain columns.
                    if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SUN_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SUN_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SUN_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_MON_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_MON_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_MON_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_TUE_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_TUE_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_TUE_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_WED_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_WED_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_WED_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_THR_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_THR_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_THR_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_FRI_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_FRI_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_FRI_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SAT_START) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SAT_END) == true
                        || SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SAT_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, INDIVIDUAL_SCHED_START) == true
                        || SSCommon.RightSameCheck(sKey, INDIVIDUAL_SCHED_END) == true
                        || SSCommon.RightSameCheck(sKey, INDIVIDUAL_SCHED_GROUP_GRP) == true
                        || SSCommon.RightSameCheck(sKey, TIMER_CHG_GRP) == true
                        || SSCommon.RightSameCheck(sKey, TIMER_CHG_PRI) == true
                        )
                    {
                        // Such a key has passed the group, visibility and kind filters but is
                        // still skipped, because its columns appear only through the generator of
                        // the matching anchor.
                        continue;
                    }

                    // The Sunday GROUP_PRI anchor is the only place that creates the six per-kind
                    // column lists and the individual-schedule start entry. It creates them even
                    // when Sunday is switched off. The other day anchors and the individual anchor
                    // only index these lists. For each kind, the Sunday key must therefore be
                    // visible and must come before them in HeaderCaptions. Otherwise those
                    // branches throw KeyNotFoundException as soon as they add a column.
                    if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SUN_GROUP_PRI) == true)
                    {
                        // The placeholder 0 only makes the key exist. The individual-schedule
                        // anchor later replaces it with the real first column. While it is still
                        // 0, every column index counts as being at or beyond it.
                        if (m_IndividualSchedule.ContainsKey(iTempCode3Kind) == false)
                        {
                            // Seeded with the kind current at the Sunday anchor. The individual
                            // anchor of the same kind must later run with the same kind value for
                            // the placeholder to be replaced.
                            m_IndividualSchedule.Add(iTempCode3Kind, 0);
                        }

                        // Each list is created only when absent. A second Sunday anchor of the
                        // same kind therefore appends to the lists already there instead of
                        // replacing them, and the six lists keep equal lengths.
                        if (m_dicMidListSchSH.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchSH.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicMidListSchSM.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchSM.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicMidListSchEH.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchEH.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicMidListSchEM.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchEM.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicMidListSchGroupGRP.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchGroupGRP.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicMidListSchGroupPRI.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicMidListSchGroupPRI.Add(iTempCode3Kind, new List<string>());
                        }

                        // The seven CallSendWeekly flags are indexed 0 for Sunday through 6 for
                        // Saturday, matching the day anchors. When the day is off, no columns are
                        // added but the lists still exist.
                        if (MainDataList.SchedData.CallSendWeekly[0] == true)
                        {
                            // Width for entry numbers up to 12. The same call is repeated before
                            // the schedule read in the row loop, so captions are written and later
                            // parsed with the same width.
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            // Entries 1 to 12 are always visited. The range test inside decides
                            // which of them become columns.
                            for (int i = 1; i <= 12; i++)
                            {
                                // Only entries between CallSendWeeklyStart and CallSendWeeklyEnd,
                                // both inclusive, get columns. Start 3 and End 5 give entries 3, 4
                                // and 5. If Start is greater than End, the day gets no columns.
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    // ZeroFillFormat pads the entry to digits characters, so entry
                                    // 3 becomes 03 when digits is 2. The caption parsing in the
                                    // row loop counts on this fixed width when it cuts the number
                                    // off the end.
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    // The prefix is the key with the anchor suffix cut off its
                                    // end. For a key P_WEEKLY_SCHED_SUN_GROUP_PRI this leaves P,
                                    // and every generated caption is built on it.
                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_SUN_GROUP_PRI.Length);
                                    // Each entry adds six adjacent columns in a fixed order: start
                                    // hour, start minute, end hour, end minute, group, priority.
                                    // Each caption is appended to its matching list. The six lists
                                    // therefore stay the same length, and the loops further down
                                    // use one index i across all of them. Adding a column to one
                                    // list without the others breaks that pairing. With prefix P,
                                    // entry 3 and digits of 2, the captions run
                                    // P_WEEKLY_SCHED_SUN_START_H_03, P_WEEKLY_SCHED_SUN_START_M_03
                                    // and so on, ending with P_WEEKLY_SCHED_SUN_GROUP_PRI_03.
                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_START + "_H_" + strTempCaptionKey;
                                    // Each AddScheduleData call appends exactly one column. It is
                                    // given the full caption, the base key made of prefix and
                                    // suffix without the number, and the entry number. The list
                                    // entry on the next line is how later code finds that column
                                    // by name.
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_START, strTempCaptionKey);
                                    // The start-hour list is the one the weekly read walks and
                                    // parses, so its order sets the entry order for all six lists
                                    // of the kind.
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    // Group and priority captions put a single underscore before
                                    // the entry number, unlike the _H_ and _M_ time captions. For
                                    // the same entry, the caption kinds therefore differ in
                                    // length.
                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SUN_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SUN_GROUP_PRI, strTempCaptionKey);
                                    // After this line the six lists of the kind have each grown by
                                    // one, so index i in any of them names a column of the same
                                    // entry.
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_MON_GROUP_PRI) == true)
                    {
                        // Monday mirrors the Sunday block with flag index 1 and the MON suffixes.
                        // It does not create the lists, so it depends on the Sunday anchor of the
                        // same kind having run earlier in the key order.
                        if (MainDataList.SchedData.CallSendWeekly[1] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    // The prefix is cut using the Monday anchor length. All day
                                    // anchors have the same length, so the prefix comes out the
                                    // same for every day of one kind.
                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_MON_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_MON_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_MON_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_TUE_GROUP_PRI) == true)
                    {
                        // Tuesday, flag index 2. The same six-column pattern is appended to the
                        // same per-kind lists.
                        if (MainDataList.SchedData.CallSendWeekly[2] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_TUE_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_TUE_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_TUE_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_WED_GROUP_PRI) == true)
                    {
                        // Wednesday, flag index 3. Same pattern and same per-kind lists.
                        if (MainDataList.SchedData.CallSendWeekly[3] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_WED_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_WED_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_WED_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_THR_GROUP_PRI) == true)
                    {
                        // Thursday, flag index 4. Its day part is THR, three letters like the
                        // other days, which keeps the three-character cut in the caption parsing
                        // valid.
                        if (MainDataList.SchedData.CallSendWeekly[4] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_THR_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_THR_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_THR_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_FRI_GROUP_PRI) == true)
                    {
                        // Friday, flag index 5. Same pattern and same per-kind lists.
                        if (MainDataList.SchedData.CallSendWeekly[5] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_FRI_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_FRI_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_FRI_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, WEEKLY_SCHED_SAT_GROUP_PRI) == true)
                    {
                        // Saturday, flag index 6. When the keys come in day order, its columns are
                        // the last weekly ones of the kind before the individual entries.
                        if (MainDataList.SchedData.CallSendWeekly[6] == true)
                        {
                            digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                            for (int i = 1; i <= 12; i++)
                            {
                                if (i >= MainDataList.SchedData.CallSendWeeklyStart
                                    && i <= MainDataList.SchedData.CallSendWeeklyEnd)
                                {
                                    strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                    sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - WEEKLY_SCHED_SAT_GROUP_PRI.Length);
                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_START + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_START, strTempCaptionKey);
                                    m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_START + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_START, strTempCaptionKey);
                                    m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_END + "_H_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_END, strTempCaptionKey);
                                    m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_END + "_M_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_END, strTempCaptionKey);
                                    m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_GROUP_GRP + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_GROUP_GRP, strTempCaptionKey);
                                    m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                    sTempCaption = sTempString + WEEKLY_SCHED_SAT_GROUP_PRI + "_" + strTempCaptionKey;
                                    gdBase.AddScheduleData(sTempCaption, sTempString + WEEKLY_SCHED_SAT_GROUP_PRI, strTempCaptionKey);
                                    m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                                }
                            }
                        }
                    }
                    else if (SSCommon.RightSameCheck(sKey, INDIVIDUAL_SCHED_GROUP_PRI) == true)
                    {
                        // Records where this kind's individual-schedule columns begin, namely the
                        // column count before any are added. The value is used to left-align the
                        // date captions below and to stop the weekly read. The indexer assignment
                        // works even when the key is missing. The list lookups further down still
                        // need the Sunday anchor to have run first.
                        m_IndividualSchedule[iTempCode3Kind] = gdBase.Cols.Count;
                        // Same width as the weekly entries, so individual captions carry the same
                        // number of digits as weekly captions.
                        digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                        // g_dtCalendarDate was set from the Date argument at the top, so the
                        // captions show the requested calendar day.
                        DateTime datetime = SSCommon.g_dtCalendarDate;
                        // Rebuilt for each entry because it ends with that entry's number. All six
                        // columns of one entry share the same text.
                        string strMonthDayDisp = string.Empty;

                        // Entries 1 to 12 are visited as in the weekly blocks, but filtered by the
                        // individual range.
                        for (int i = 1; i <= 12; i++)
                        {
                            // Individual entries use their own range, CallSendIndiStart to
                            // CallSendIndiEnd, both inclusive, independent of the weekly range.
                            if (i >= MainDataList.SchedData.CallSendIndiStart
                                && i <= MainDataList.SchedData.CallSendIndiEnd)
                            {
                                // Zero-filled the same way as the weekly captions.
                                strTempCaptionKey = SSCommon.ZeroFillFormat(i, digits);

                                // The prefix is cut with the individual anchor length, which is
                                // shorter than a day anchor because it has no day part.
                                sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - INDIVIDUAL_SCHED_GROUP_PRI.Length);
                                sTempCaption = sTempString + INDIVIDUAL_SCHED_START + "_H_" + strTempCaptionKey;
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_START, strTempCaptionKey);
                                // The same month-day text is written into header row 3 for all six
                                // columns of an entry. The target is always the last column, so
                                // each SetData relies on AddScheduleData having just appended
                                // exactly one column. Changing that order would label the wrong
                                // column.
                                strMonthDayDisp = MainDataList.HeaderCaptions[sTempString + INDIVIDUAL_SCHED_START].Code4
                                    + ":" + SSCommon.GetMonthDayString(datetime) + " " + strTempCaptionKey;
                                // The header text joins the Code4 of the start-hour base key, the
                                // calendar month and day, and the entry number. For example, with
                                // Code4 C, a month-day text D and entry 03, the cell reads C:D 03.
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchSH[iTempCode3Kind].Add(sTempCaption);

                                sTempCaption = sTempString + INDIVIDUAL_SCHED_START + "_M_" + strTempCaptionKey;
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_START, strTempCaptionKey);
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchSM[iTempCode3Kind].Add(sTempCaption);

                                sTempCaption = sTempString + INDIVIDUAL_SCHED_END + "_H_" + strTempCaptionKey;
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_END, strTempCaptionKey);
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchEH[iTempCode3Kind].Add(sTempCaption);

                                sTempCaption = sTempString + INDIVIDUAL_SCHED_END + "_M_" + strTempCaptionKey;
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_END, strTempCaptionKey);
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchEM[iTempCode3Kind].Add(sTempCaption);

                                sTempCaption = sTempString + INDIVIDUAL_SCHED_GROUP_GRP + "_" + strTempCaptionKey;
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_GROUP_GRP, strTempCaptionKey);
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchGroupGRP[iTempCode3Kind].Add(sTempCaption);

                                sTempCaption = sTempString + INDIVIDUAL_SCHED_GROUP_PRI + "_" + strTempCaptionKey;
                                // The last column of the entry is the priority column. The next
                                // line labels it like the other five.
                                gdBase.AddScheduleData(sTempCaption, sTempString + INDIVIDUAL_SCHED_GROUP_PRI, strTempCaptionKey);
                                gdBase.SetData(3, gdBase.Cols.Count - 1, strMonthDayDisp);
                                m_dicMidListSchGroupPRI[iTempCode3Kind].Add(sTempCaption);
                            }
                        }

                        // Left-aligns the date captions from the first individual-schedule column
                        // to the current last column. The range stays correct only because nothing
                        // else has been appended after this block yet.
                        CellRange oRange = gdBase.GetCellRange(3, m_IndividualSchedule[iTempCode3Kind], 3, gdBase.Cols.Count - 1);
                        // StyleNew gives this range its own style. Only the individual date
                        // captions in row 3 change alignment, and the other header cells keep
                        // theirs.
                        oRange.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    else if (SSCommon.RightSameCheck(sKey, TIMER_CHGTIME) == true)
                    {
                        // Timer-change lists are created per kind on first sight of the anchor.
                        // Any later anchor for the same kind appends to the same lists.
                        if (m_dicTimerChgGrp.ContainsKey(iTempCode3Kind) == false)
                        {
                            // Created only on first sight of the anchor for a kind. Later anchors
                            // of the same kind reuse the lists.
                            m_dicTimerChgGrp.Add(iTempCode3Kind, new List<string>());
                        }
                        if (m_dicTimerChgPri.ContainsKey(iTempCode3Kind) == false)
                        {
                            m_dicTimerChgPri.Add(iTempCode3Kind, new List<string>());
                        }

                        // The timer change always gets 8 slots, with no start/end range from
                        // SchedData. Each slot adds a group column then a priority column, for
                        // example P_TIMER_CHG_GRP_01 and P_TIMER_CHG_PRI_01 with digits of 2. The
                        // third argument is the plain slot number, not the zero-filled one used in
                        // the captions.
                        digits = SSCommon.GetMaximumNumberOfDisplayDigits(8);
                        // Always 8 slots, so a kind with a timer anchor gets 16 slot columns plus
                        // the anchor column itself.
                        for (int i = 1; i <= 8; i++)
                        {
                            // Here the underscore is part of the key text, while schedule captions
                            // add it during concatenation. Both forms give exactly one underscore
                            // before the number.
                            strTempCaptionKey = "_" + SSCommon.ZeroFillFormat(i, digits);

                            // The prefix is cut using the TIMER_CHGTIME length, since that anchor
                            // is the key being processed.
                            sTempString = sKey.Substring(SSConst.ZERO, sKey.Length - TIMER_CHGTIME.Length);
                            sTempCaption = sTempString + TIMER_CHG_GRP + strTempCaptionKey;
                            // The base key passed is the prefix plus the GRP suffix. The slot
                            // number goes as plain text, for example 1 rather than 01.
                            gdBase.AddScheduleData(sTempCaption, sTempString + TIMER_CHG_GRP, SSCommon.TryParseString(i));
                            // Group and priority lists grow together, one caption each per slot,
                            // so the timer loops in the row phase can use one index for both.
                            m_dicTimerChgGrp[iTempCode3Kind].Add(sTempCaption);

                            sTempCaption = sTempString + TIMER_CHG_PRI + strTempCaptionKey;
                            gdBase.AddScheduleData(sTempCaption, sTempString + TIMER_CHG_PRI, SSCommon.TryParseString(i));
                            m_dicTimerChgPri[iTempCode3Kind].Add(sTempCaption);
                        }

                        // The anchor key itself becomes an ordinary column after the 16 generated
                        // slot columns.
                        gdBase.MakeListHeaderCode5(sKey, null);
                        // The anchor is recorded in m_aryMidList after its slots, so MakeListData
                        // loads it per terminal like a plain column. The slot captions stay out of
                        // m_aryMidList and are filled only through the timer-change lists.
                        m_aryMidList.Add(sKey);
                    }
                    else
                    {
                        // A plain key gives exactly one column and is recorded in m_aryMidList,
                        // the list handed to MakeListData for every terminal and walked by the
                        // no-contact greying.
                        gdBase.MakeListHeaderCode5(sKey, null);
                        m_aryMidList.Add(sKey);

                        // Each tone-number column gets its custom companion column directly after
                        // it. The companion is added whether or not its own header style is
                        // visible, because the visibility check above applied only to sKey.
                        if (sKey.Equals("CA_RING_CONF_TONE_VER3_NO"))
                        {
                            // The companion is recorded in m_aryMidList too, so MakeListData also
                            // loads it. The same pattern repeats for each tone-number key below.
                            gdBase.MakeListHeaderCode5("CA_RING_CONF_TONE_VER3_CUSTOM", null);
                            m_aryMidList.Add("CA_RING_CONF_TONE_VER3_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT1_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT2_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT3_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT4_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT5_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CONTACT_INPUT6_CALL_TONE_KIND_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM", null);
                            m_aryMidList.Add("CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM");
                        }
                        if (sKey.Equals("CA_CALL_BUSY_TONE_VER3_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CALL_BUSY_TONE_VER3_CUSTOM", null);
                            m_aryMidList.Add("CA_CALL_BUSY_TONE_VER3_CUSTOM");
                        }
                        if (sKey.Equals("CA_CALL_ERR_TONE_VER3_NO"))
                        {
                            gdBase.MakeListHeaderCode5("CA_CALL_ERR_TONE_VER3_CUSTOM", null);
                            m_aryMidList.Add("CA_CALL_ERR_TONE_VER3_CUSTOM");
                        }
                    }
                }

                // Each kind has its own ring-count column. Contact-input kinds also switch off
                // editing of their whole group-button column. Per-row group buttons are added
                // again below for the models that use them.
                switch (iKindCallSend)
                {
                    // Kind 0 has no group-button column to lock. The contact-input kinds lock
                    // theirs in the cases below.
                    case 0:
                        // 「呼出し側呼出し回数」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_RING_COUNT");
                        break;
                    case 1:
                        // 「接点1」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT1_CALL_RING_COUNT");
                        // Editing of the whole group-button column is switched off here. Rows of
                        // certain models later get an editable background on this column and a
                        // group-select button through AddGrpSelBtn.
                        gdBase.Cols["CA_CONTACT_INPUT1_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    case 2:
                        // 「接点2」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT2_CALL_RING_COUNT");
                        gdBase.Cols["CA_CONTACT_INPUT2_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    case 3:
                        // 「接点3」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT3_CALL_RING_COUNT");
                        gdBase.Cols["CA_CONTACT_INPUT3_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    case 4:
                        // 「接点4」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT4_CALL_RING_COUNT");
                        gdBase.Cols["CA_CONTACT_INPUT4_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    case 5:
                        // 「接点5」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT5_CALL_RING_COUNT");
                        gdBase.Cols["CA_CONTACT_INPUT5_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    case 6:
                        // 「接点6」
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_CONTACT_INPUT6_CALL_RING_COUNT");
                        gdBase.Cols["CA_CONTACT_INPUT6_GROUP_BUTTON"].AllowEditing = false;
                        break;
                    // Kind numbers outside 0 to 6 get no ring-count map and no column lock.
                    default:
                        break;
                }

                // The response-function column is shared by all kinds, so its enable/disable map
                // is set regardless of iKindCallSend.
                gdBase.SetCellDataMap(ComboBoxItems.EnableOrDisable, "CA_CALL_RESPEN_FUNC");

                // Only the rows present now, namely the header rows, get merging. Terminal rows
                // added below are not touched.
                for (int i = 0; i < gdBase.Rows.Count; i++)
                {
                    // AllowMerging is set per row. Rows added later keep whatever setting the grid
                    // gives new rows.
                    gdBase.Rows[i].AllowMerging = true;
                }
                #endregion

                #region 端末データ読込み

                // Starts at the last header row, so the first visibility step in the loop acts on
                // that row.
                int iLastRowIndex = gdBase.Rows.Count - 1;

                // Set only when a terminal's row is still visible at the end of its iteration. It
                // decides whether the not-found warning is shown after the loop.
                bool bHasContent = false;
                // Calendar date as text: the year, then two-digit month and day, separated by
                // slashes. It is rebuilt for each schedule kind inside the row loop.
                string strTempYMD = null;

                // キーを配列にする
                string[] arrKey = MainDataList.TerminalBaseList.Keys.ToArray();

                // One instance serves the whole loop and is reset at the start of each iteration.
                TerminalDataList struTermData = new TerminalDataList();
                TerminalBaseDataList tTermBase = null;
                string strTermDevType = string.Empty;
                string strTempSource = string.Empty;
                // Recreated for every terminal, so a kind found switchable for one terminal is not
                // carried to the next.
                List<int> iTempModeCh = null;
                List<string> arrChangeList = null;
                string strTempString = string.Empty;
                List<string> strTempList = null;
                List<string> arrTempList = null;
                List<string> arrListSplit = null;
                int iTempData = 0;
                string strTempMode = string.Empty;
                // Day index parsed from a weekly caption, used to pick that day's schedule table.
                int iTempWeek = -1;
                string strReleaseType = string.Empty;
                // These two lists are shared by every terminal in the loop and are not cleared
                // between terminals. Each terminal that takes the no-contact path on contact input
                // 1 appends the same three keys again.
                List<string> arrNoContactList1 = new List<string>();
                // Filled in step with arrNoContactList1, with the same keys.
                List<string> arrNoContactList2 = new List<string>();
                string strTempDescription = string.Empty;

                // GetTermDispRowsIndex fills this and lstIndexFin with the bounds of the terminal
                // range to show. When the two are equal, the loop runs zero times and the
                // not-found check follows directly.
                int lstIndexStart = 0;
                int lstIndexFin = 0;

                // The loop covers the half-open index range from lstIndexStart up to, but not
                // including, lstIndexFin in the array of terminal keys.
                SSCommon.GetTermDispRowsIndex(ref lstIndexStart, ref lstIndexFin);
                // The index goes into arrKey, which holds the terminal keys in the dictionary's
                // enumeration order, so the rows appear in that order.
                for (int lstIndex = lstIndexStart; lstIndex < lstIndexFin; lstIndex++)
                {
                    // The same TerminalDataList instance is reused for every terminal, so it is
                    // reset here. Without the reset, settings of the previous terminal would show
                    // through.
                    SSCommon.SettingDataInit(ref struTermData);

                    // 一覧表示の度に端末情報を最小限読み込む
                    SSCommon.IsDBDataMinimumRead(SqlConn, arrKey[lstIndex], ref struTermData, "CA_RING_CONF_TONE", false, null);
                    // The schedule read runs after the minimal database read for the same terminal
                    // key and adds to struTermData. The weekly and timer-change lookups further
                    // down read from struTermData.
                    SSCommon.IsScheduleDataReadCallSend(arrKey[lstIndex], ref struTermData);

                    // The base record supplies the device type, node number, release type,
                    // consecutive number and the row's header data.
                    tTermBase = MainDataList.TerminalBaseList[arrKey[lstIndex]];
                    // The device type code read here is mapped through DeviceTypes to the model
                    // key name used by every Device check.
                    strTermDevType = tTermBase.TerminalData["BI_DEVICE_TYPE"];
                    // From here on, sTempCaption holds the device model key name rather than a
                    // header caption. Every Device check and model comparison in the rest of the
                    // loop reads it.
                    sTempCaption = MainDataList.DeviceTypes[strTermDevType].KeyName;

                    // This makes the previous row visible, not the one about to be added. On the
                    // first pass it is the last header row. After that it is the row added for the
                    // previous terminal. A skipped terminal leaves it pointing at the same row
                    // again.
                    gdBase.Rows[iLastRowIndex].Visible = true;

                    // Terminals of the model compared here get no row at all. They also do not
                    // count toward bHasContent.
                    if (sTempCaption.Equals("IXW-MA") == false)
                    {
                        // i is shared by several loops below, and each loop resets it before use.
                        int i = 0;
                        CellRange oRange;

                        // One row is appended per shown terminal, and iLastRowIndex now points at
                        // it for the rest of the iteration.
                        gdBase.Rows.Add(); //行を1行挿入
                        // From here on, every cell write for this terminal targets this row.
                        iLastRowIndex = gdBase.Rows.Count - 1;
                        //IX or IXG
                        strReleaseType = SSCommon.ChkReleaseType(tTermBase);
                        // CONS_NUMBER is parsed to an integer and passed with the base record to
                        // fill the row's header data.
                        gdBase.MakeHeaderData(iLastRowIndex, tTermBase, SSCommon.TryParseInt32(tTermBase.TerminalData["CONS_NUMBER"]));

                        // A model without contact inputs has nothing to show for contact input 1.
                        // Every column of this kind is greyed, except the three shared columns
                        // collected into the two lists. Those lists drive the limited data load
                        // further down.
                        if (Device.HasContact(sTempCaption) == false && iKindCallSend == 1)
                        {
                            // Walks every plain column, splitting it between the three shared
                            // keys, which keep their data, and the rest, which are greyed on this
                            // row.
                            i = 0;
                            for (; i < m_aryMidList.Count; i++)
                            {
                                strTempDescription = m_aryMidList[i];

                                if (strTempDescription == "CA_CALL_BUSY_TONE_VER3_NO"
                                    || strTempDescription == "CA_CALL_ERR_TONE_VER3_NO"
                                    || strTempDescription == "CA_CALL_RESPEN_FUNC")
                                {
                                    arrNoContactList1.Add(m_aryMidList[i]);
                                    arrNoContactList2.Add(m_aryMidList[i]);
                                }
                                else
                                {
                                    // The cell is found by column name, so every key in
                                    // m_aryMidList must exist as a named column.
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_aryMidList[i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }

                            // Each range runs from the first to the last column of one list on
                            // this row. The six schedule lists were built interleaved, six columns
                            // per entry. So the start-hour range alone already covers every
                            // schedule column between its first and last entry. Indexing element 0
                            // requires that kind 1 has at least one schedule column and one
                            // timer-change column. If either is missing, this throws.
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSH[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchSH[iKindCallSend][m_dicMidListSchSH[iKindCallSend].Count - 1]].Index);
                            // The minute, end and group ranges below cover spans inside the one
                            // just greyed. Each range sets the same colour, so running them again
                            // gives the same result.
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSM[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchSM[iKindCallSend][m_dicMidListSchSM[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEH[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchEH[iKindCallSend][m_dicMidListSchEH[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEM[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchEM[iKindCallSend][m_dicMidListSchEM[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupGRP[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupGRP[iKindCallSend][m_dicMidListSchGroupGRP[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupPRI[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupPRI[iKindCallSend][m_dicMidListSchGroupPRI[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            // The timer-change ranges work the same way for the slot columns of
                            // kind 1. Slots alternate group and priority columns, so the group
                            // range already covers all but the last priority column.
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgGrp[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicTimerChgGrp[iKindCallSend][m_dicTimerChgGrp[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgPri[iKindCallSend][SSConst.ZERO]].Index, iLastRowIndex, gdBase.Cols[m_dicTimerChgPri[iKindCallSend][m_dicTimerChgPri[iKindCallSend].Count - 1]].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // Collects the kinds whose mode setting exists for this terminal. Only the
                        // case for iKindCallSend adds to it, so it holds at most that one kind.
                        // The timer-change and schedule blocks below give editors only to kinds in
                        // this list.
                        iTempModeCh = new List<int>();

                        // arrChangeList is set on both branches below before it is used.
                        arrChangeList = null;
                        strTempString = tTermBase.TerminalData["BI_NODE_NO"];

                        // The "IX" release type uses the default sound list. Other types use the
                        // model-specific list. The tone combos below combine this list with the
                        // terminal's user sounds.
                        if (strReleaseType == "IX")
                        {
                            // For the "IX" release type every tone list starts from
                            // CreateDefaultSoundsList, whatever the model.
                            arrChangeList = SSCommon.CreateDefaultSoundsList();
                        }
                        else
                        {
                            // Other release types take the list for the model key, so terminals of
                            // different models can get different tone choices.
                            arrChangeList = SSCommon.CreateDefaultSoundsListVer3(sTempCaption);
                        }

                        // Only the case for iKindCallSend runs, so only that kind's mode, tone,
                        // ring-time and destination columns get editors on this row.
                        switch (iKindCallSend)
                        {
                            case 0:
                                #region 呼出し側
                                // A terminal without this mode setting gets a greyed mode cell. On
                                // doorphones that cell still shows the value of the first CallMode
                                // entry.
                                if (struTermData.AllSettingList.Contains("CA_CALL_MODE"))
                                {
                                    // 「呼出し方法」
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CALL_MODE");
                                    // The kind number is looked up through m_dicCode3Name by the
                                    // mode key's Code3, which gives 0 here, matching
                                    // iKindCallSend. This entry is what lets the timer-change and
                                    // schedule blocks treat the kind as switchable for this
                                    // terminal.
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CALL_MODE"].Code3]);
                                }
                                else
                                {
                                    if (Device.IsIXDoorphone(sTempCaption))
                                    {
                                        // The first key in CallMode's key order is taken, and its
                                        // mapped value is written as the displayed mode of the
                                        // greyed cell.
                                        string[] temp = ComboBoxItems.CallMode.Keys.ToArray();
                                        if (ComboBoxItems.CallMode.ContainsKey(temp[SSConst.ZERO]))
                                        {
                                            gdBase.SetData(iLastRowIndex, "CA_CALL_MODE", ComboBoxItems.CallMode[temp[SSConst.ZERO]]);
                                        }
                                    }

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CALL_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                // The tone choices are the terminal's user sounds combined with
                                // the default list chosen above. A fresh list is built for each
                                // tone column.
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_RING_CONF_TONE_VER3_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    // IsJate models get the separate ring-time map. After the data
                                    // load, their ring-time cell is also greyed.
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_RING_TIME");
                                }

                                if (Device.IsIXDoorphone(sTempCaption))
                                {
                                    // Doorphones show a fixed call group of 10 in a greyed cell
                                    // instead of a choice list.
                                    gdBase.SetData(iLastRowIndex, "CA_CALL_GROUP_GRP", "10");
                                    // The fixed value is written before the data load, so
                                    // MakeListData may later write over this cell.
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CALL_GROUP_GRP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                else
                                {
                                    // Other models get the DoorphoneGroupNoVer3 choices for the
                                    // call group.
                                    gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CALL_GROUP_GRP"].Index);
                                }
                                #endregion
                                break;
                            case 1:
                                #region 接点1
                                // Contact input 1 follows the same mode pattern as the call side,
                                // including the doorphone default value.
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT1_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT1_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT1_MODE"].Code3]);
                                }
                                else
                                {
                                    if (Device.IsIXDoorphone(sTempCaption))
                                    {
                                        string[] temp = ComboBoxItems.CallMode.Keys.ToArray();
                                        if (ComboBoxItems.CallMode.ContainsKey(temp[SSConst.ZERO]))
                                        {
                                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_MODE", ComboBoxItems.CallMode[temp[SSConst.ZERO]]);
                                        }
                                    }

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption)) {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT1_CALL_RING_TIME");
                                } else {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT1_CALL_RING_TIME");
                                }

                                // Contact input 1 depends on the model. Doorphones get a copy of
                                // DoorphoneGroupNo, so the shared list itself is not handed to the
                                // grid. Models with contacts get the Ver3 list, and all others get
                                // a greyed cell. Contact inputs 2 to 6 always get the Ver3 list.
                                if (Device.IsIXDoorphone(sTempCaption))
                                {
                                    List<string> lDeviceGroupNoComboItem = new List<string>(ComboBoxItems.DoorphoneGroupNo);
                                    gdBase.SetCellCmbData(lDeviceGroupNoComboItem, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index);
                                }
                                else if (Device.HasContact(sTempCaption))
                                {
                                    // Models with contacts get the shared Ver3 group list itself,
                                    // not a copy.
                                    gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index);
                                }
                                else
                                {
                                    // Without contacts, the destination-group cell is only greyed.
                                    // The no-contact block above has already greyed the row's
                                    // kind-1 columns.
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                #endregion
                                break;
                            case 2:
                                #region 接点2
                                // Contact inputs 2 to 6 have no doorphone default. A missing mode
                                // setting only greys the mode cell.
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT2_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT2_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT2_MODE"].Code3]);
                                }
                                else
                                {
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT2_CALL_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT2_CALL_RING_TIME");
                                }

                                // Always the Ver3 group list, whatever the model.
                                gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_DST_GRUP_GRP"].Index);
                                #endregion
                                break;
                            case 3:
                                #region 接点3
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT3_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT3_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT3_MODE"].Code3]);
                                }
                                else
                                {
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT3_CALL_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT3_CALL_RING_TIME");
                                }

                                gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_DST_GRUP_GRP"].Index);
                                #endregion
                                break;
                            case 4:
                                #region 接点4
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT4_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT4_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT4_MODE"].Code3]);
                                }
                                else
                                {
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT4_CALL_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT4_CALL_RING_TIME");
                                }

                                gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_DST_GRUP_GRP"].Index);
                                #endregion
                                break;
                            case 5:
                                #region 接点5
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT5_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT5_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT5_MODE"].Code3]);
                                }
                                else
                                {
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT5_CALL_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT5_CALL_RING_TIME");
                                }

                                gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_DST_GRUP_GRP"].Index);
                                #endregion
                                break;
                            case 6:
                                #region 接点6
                                if (struTermData.AllSettingList.Contains("CA_CONTACT_INPUT6_MODE"))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallMode, iLastRowIndex, "CA_CONTACT_INPUT6_MODE");
                                    iTempModeCh.Add(m_dicCode3Name[MainDataList.HeaderCaptions["CA_CONTACT_INPUT6_MODE"].Code3]);
                                }
                                else
                                {
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_MODE"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }

                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_CALL_TONE_KIND_NO"].Index);
                                // 「呼出し時間」
                                if (Device.IsJate(sTempCaption))
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTimeForJATE, iLastRowIndex, "CA_CONTACT_INPUT6_CALL_RING_TIME");
                                }
                                else
                                {
                                    gdBase.SetCellDataMap(ComboBoxItems.CallRingTime, iLastRowIndex, "CA_CONTACT_INPUT6_CALL_RING_TIME");
                                }

                                gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_DST_GRUP_GRP"].Index);
                                #endregion
                                break;
                            default:
                                break;
                        }

                        // 「話中時」,「エラー時」
                        gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CALL_BUSY_TONE_VER3_NO"].Index);
                        // Both shared tone columns get their own freshly built list, for every
                        // kind.
                        gdBase.SetCellCmbData(SSCommon.CreateSoundsList(struTermData.UserSounds, arrChangeList), iLastRowIndex, gdBase.Cols["CA_CALL_ERR_TONE_VER3_NO"].Index);

                        // Destination priority for the shown kind. It gets its map for every
                        // terminal, whether or not the terminal has the mode setting.
                        switch (iKindCallSend)
                        {
                            case 0:
                                #region 呼出し側
                                // Destination priority uses Priority3. The schedule priority
                                // columns below use Priority4 instead.
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CALL_GROUP_PRI");
                                #endregion
                                break;
                            case 1:
                                #region 接点1
                                // Same Priority3 map, applied to the contact-input destination
                                // priority.
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_PRI");
                                #endregion
                                break;
                            case 2:
                                #region 接点2
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT2_DST_GRUP_PRI");
                                #endregion
                                break;
                            case 3:
                                #region 接点3
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT3_DST_GRUP_PRI");
                                #endregion
                                break;
                            case 4:
                                #region 接点4
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT4_DST_GRUP_PRI");
                                #endregion
                                break;
                            case 5:
                                #region 接点5
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT5_DST_GRUP_PRI");
                                #endregion
                                break;
                            case 6:
                                #region 接点6
                                gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT6_DST_GRUP_PRI");
                                #endregion
                                break;
                            default:
                                break;
                        }

                        // 一覧データまとめて読込み
                        if (Device.HasContact(sTempCaption) == false && iKindCallSend == 1)
                        {
                            // Both calls pass only the shared keys collected so far, so the greyed
                            // kind-specific columns of this row receive no loaded data.
                            gdBase.MakeListData(iLastRowIndex, struTermData, arrNoContactList1, strReleaseType);
                            gdBase.MakeListData(iLastRowIndex, struTermData, arrNoContactList2, strReleaseType);
                        }
                        else
                        {
                            // Terminals with contacts, and every terminal when the kind is not 1,
                            // load every plain column in m_aryMidList, including the shared ones
                            // and the tone companions.
                            gdBase.MakeListData(iLastRowIndex, struTermData, m_aryMidList, strReleaseType);
                        }

                        // Runs after the data load so that the stored ring time is available.
                        switch (iKindCallSend)
                        {
                            case 0:       
                                // The ring time is checked after MakeListData so the stored value
                                // is known. IsJate devices get a greyed ring-time cell. A stored
                                // value of "-1" greys the companion text column.
                                if (m_aryMidList.Contains("CA_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_RING_TIME"))
                                {
                                    // TDataListRead gives the stored ring time as text. Only the
                                    // exact string "-1" greys the text column.
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_RING_TIME");
                                    // The ring-time cell already has a choice list from the first
                                    // switch. Here IsJate models have it greyed.
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                break;
                            case 1:
                                #region 接点1
                                // Contact inputs repeat the ring-time pattern with their own
                                // RING_TIME and RING_TIME_TEXT columns. The m_aryMidList test
                                // skips the check when the ring-time column was not built.
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT1_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT1_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT1_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            case 2:
                                #region 接点2
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT2_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT2_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT2_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            case 3:
                                #region 接点3
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT3_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT3_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT3_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            case 4:
                                #region 接点4
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT4_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT4_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT4_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            case 5:
                                #region 接点5
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT5_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT5_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT5_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            case 6:
                                #region 接点6
                                if (m_aryMidList.Contains("CA_CONTACT_INPUT6_CALL_RING_TIME") && struTermData.TerminalData.ContainsKey("CA_CONTACT_INPUT6_CALL_RING_TIME"))
                                {
                                    strTempSource = SSCommon.TDataListRead(struTermData, "CA_CONTACT_INPUT6_CALL_RING_TIME");
                                    if (Device.IsJate(sTempCaption))
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_CALL_RING_TIME"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    if (strTempSource == "-1")
                                    {
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT"].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                                break;
                            default:
                                break;
                        }

                        // IX-MV は接点の列構成が異なるため、読み込んだデータを移動する
                        if (sTempCaption == "IX-MV" && iKindCallSend == 1)
                        {
                            // For this model on contact input 1, the loaded destination group and
                            // priority move into the GROUP and PRIORITY columns. The source cells
                            // are emptied and greyed, the ring count is cleared and greyed, and a
                            // group-select button is attached. This must run after MakeListData,
                            // which loads the values being moved.
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_GROUP"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_GROUP", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_GRP"));
                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_GRP", string.Empty);

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_GRP"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_GROUP_BUTTON"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.AddGrpSelBtn(iLastRowIndex, "CA_CONTACT_INPUT1_GROUP_BUTTON");

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_PRIORITY"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                            // The priority column gets its Priority3 map before the moved value is
                            // written into it.
                            gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT1_PRIORITY");
                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_PRIORITY", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_PRI"));
                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_PRI", string.Empty);

                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_DST_GRUP_PRI"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            // Cleared after the data load, so whatever MakeListData wrote for the
                            // ring count does not stay on this row.
                            gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_CALL_RING_COUNT", string.Empty);
                            oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_CALL_RING_COUNT"].Index);
                            oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // IX-MV7 と IX-MV7T は接点の列構成が異なるため、読み込んだデータを移動する
                        if (sTempCaption == "IX-MV7" || sTempCaption == "IX-MV7T")
                        {
                            // These models move the same values for contact inputs 1 to 4. Unlike
                            // the block above, the emptied source cells keep their colour and the
                            // ring count is untouched. Kinds 0, 5 and 6 stay as loaded.
                            switch (iKindCallSend)
                            {
                                case 1:
                                    #region 接点1
                                    // The copy reads the destination-group cell before the next
                                    // line empties it. Swapping the two lines would copy an empty
                                    // value.
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_GROUP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_GROUP", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_GRP"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_GRP", string.Empty);

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_GROUP_BUTTON"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.AddGrpSelBtn(iLastRowIndex, "CA_CONTACT_INPUT1_GROUP_BUTTON");

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_PRIORITY"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT1_PRIORITY");
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_PRIORITY", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_PRI"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT1_DST_GRUP_PRI", string.Empty);
                                    break;
                                    #endregion
                                case 2:
                                    #region 接点2
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_GROUP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT2_GROUP", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT2_DST_GRUP_GRP"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT2_DST_GRUP_GRP", string.Empty);

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_GROUP_BUTTON"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.AddGrpSelBtn(iLastRowIndex, "CA_CONTACT_INPUT2_GROUP_BUTTON");

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_PRIORITY"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT2_PRIORITY");
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT2_PRIORITY", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT2_DST_GRUP_PRI"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT2_DST_GRUP_PRI", string.Empty);

                                    break;
                                    #endregion
                                case 3:
                                    #region 接点3
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_GROUP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT3_GROUP", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT3_DST_GRUP_GRP"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT3_DST_GRUP_GRP", string.Empty);

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_GROUP_BUTTON"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.AddGrpSelBtn(iLastRowIndex, "CA_CONTACT_INPUT3_GROUP_BUTTON");

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_PRIORITY"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT3_PRIORITY");
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT3_PRIORITY", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT3_DST_GRUP_PRI"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT3_DST_GRUP_PRI", string.Empty);
                                    break;
                                    #endregion
                                case 4:
                                    #region 接点4
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_GROUP"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT4_GROUP", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT4_DST_GRUP_GRP"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT4_DST_GRUP_GRP", string.Empty);

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_GROUP_BUTTON"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.AddGrpSelBtn(iLastRowIndex, "CA_CONTACT_INPUT4_GROUP_BUTTON");

                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_PRIORITY"].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, "CA_CONTACT_INPUT4_PRIORITY");
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT4_PRIORITY", gdBase.GetData(iLastRowIndex, "CA_CONTACT_INPUT4_DST_GRUP_PRI"));
                                    gdBase.SetData(iLastRowIndex, "CA_CONTACT_INPUT4_DST_GRUP_PRI", string.Empty);
                                    break;
                                    #endregion
                                default:
                                    break;
                            }
                        }


                        // Runs over every kind that got timer-change lists while the columns were
                        // built, not only iKindCallSend.
                        foreach (int timegrp in m_dicTimerChgGrp.Keys)
                        {
                            // There are three paths. The "IX" release type greys every slot.
                            // Otherwise, a model with contacts or any kind other than 1 gets
                            // editors and data when the kind is switchable, and greyed slots when
                            // it is not. A model without contacts showing kind 1 takes neither
                            // path, because the no-contact block already greyed its slots.
                            if (strReleaseType == "IX")
                            {
                                #region 呼出しグループ切替 IX
                                // With the "IX" release type, every timer-change slot of every
                                // kind is greyed and no timer-change data is read.
                                for (i = 0; i < m_dicTimerChgGrp[timegrp].Count; i++)
                                {
                                    // グループ
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgGrp[timegrp][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 優先度
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgPri[timegrp][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                #endregion
                            }
                            else if (Device.HasContact(sTempCaption) || timegrp != 1)
                            {
                                #region 呼出しグループ切替
                                // Only kinds whose mode setting exists in the terminal data get
                                // editors and stored values. The others are greyed in the else
                                // branch.
                                if (iTempModeCh.Contains(timegrp))
                                {
                                    // モード切替可能時
                                    for (i = 0; i < m_dicTimerChgGrp[timegrp].Count; i++)
                                    {
                                        // グループ
                                        gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols[m_dicTimerChgGrp[timegrp][i]].Index);
                                        // 優先度
                                        gdBase.SetCellDataMap(ComboBoxItems.Priority3, iLastRowIndex, m_dicTimerChgPri[timegrp][i]);
                                    }
                                    // グループ切替情報を読込み
                                    arrListSplit = null;
                                    // Kind 0 reads the call-side list and other kinds read the
                                    // contact-input list for that kind. A missing or empty list
                                    // leaves arrListSplit null, so the slots keep no loaded value.
                                    if (SSCommon.TryParseString(timegrp) == "0")
                                    {
                                        // An empty stored list is treated like a missing one and
                                        // leaves the slots blank.
                                        if (struTermData.CallTimerChg.Count() > 0)
                                        {
                                            arrListSplit = struTermData.CallTimerChg;
                                        }
                                    }
                                    else
                                    {
                                        // Contact-input timer lists are keyed by kind number, so
                                        // timegrp is used directly as the key.
                                        if (struTermData.ContactInputTimerChg.ContainsKey(timegrp))
                                        {
                                            if (struTermData.ContactInputTimerChg[timegrp].Count() > 0)
                                            {
                                                arrListSplit = struTermData.ContactInputTimerChg[timegrp];
                                            }
                                        }
                                    }
                                    // Entries are written into slots in stored order, starting at
                                    // slot 0.
                                    if (arrListSplit != null)
                                    {
                                        // i counts slots and stops the walk at the slot count.
                                        i = 0;
                                        // Each stored entry is split into group (item 0) and
                                        // priority (item 1), one per slot in order. Entries beyond
                                        // the slot count are ignored. With 8 slots, a ninth stored
                                        // entry is never shown.
                                        foreach (string strTemp in arrListSplit)
                                        {
                                            strTempList = SSCommon.SubStringData(strTemp);
                                            // Item 0 of the split entry goes to the group slot and
                                            // item 1 to the priority slot with the same index.
                                            gdBase.SetData(iLastRowIndex, m_dicTimerChgGrp[timegrp][i], SSCommon.GetArrayItem(strTempList, 0));
                                            gdBase.SetData(iLastRowIndex, m_dicTimerChgPri[timegrp][i], SSCommon.GetArrayItem(strTempList, 1));
                                            i++;
                                            if (i >= m_dicTimerChgGrp[timegrp].Count)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Kinds without a mode setting keep blank, greyed slot cells.
                                    for (i = 0; i < m_dicTimerChgGrp[timegrp].Count; i++)
                                    {
                                        // グループ
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgGrp[timegrp][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // 優先度
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicTimerChgPri[timegrp][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                #endregion
                            }
                        }


                        // Recomputed for the 12 schedule entries, because the timer-change branch
                        // may have left digits set for 8 slots. The caption parsing below cuts
                        // exactly this many characters.
                        digits = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                        // 週間スケジュール / 個別スケジュール
                        foreach (int weekSchidx in m_dicMidListSchSH.Keys)
                        {
                            // Runs for every kind that got schedule lists. The "IX" release type
                            // greys everything. Otherwise switchable kinds get editors and weekly
                            // data while the rest are greyed, and in both of those cases the
                            // individual schedule is then read.
                            if (strReleaseType == "IX")
                            {
                                #region スケジュール IX
                                // With the "IX" release type, every weekly and individual schedule
                                // column of the kind is greyed, and no schedule data is read for
                                // the row.
                                for (i = SSConst.ZERO; i < m_dicMidListSchSH[weekSchidx].Count; i++)
                                {
                                    // 開始時
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSH[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 開始分
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSM[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 終了時
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEH[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 終了分
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEM[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // グループ
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupGRP[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 優先度
                                    oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupPRI[weekSchidx][i]].Index);
                                    oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                #endregion
                            }
                            else
                            {
                                #region スケジュール
                                // A kind without a mode setting in the terminal data gets no
                                // editors or data. All of its schedule columns are greyed instead.
                                if (iTempModeCh.Contains(weekSchidx))
                                {
                                    // モード切替可能時
                                    for (i = 0; i < m_dicMidListSchSH[weekSchidx].Count; i++)
                                    {
                                        // 開始時
                                        gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iLastRowIndex, gdBase.Cols[m_dicMidListSchSH[weekSchidx][i]].Index);
                                        // 開始分
                                        gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iLastRowIndex, gdBase.Cols[m_dicMidListSchSM[weekSchidx][i]].Index);
                                        // 終了時
                                        gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iLastRowIndex, gdBase.Cols[m_dicMidListSchEH[weekSchidx][i]].Index);
                                        // 終了分
                                        gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iLastRowIndex, gdBase.Cols[m_dicMidListSchEM[weekSchidx][i]].Index);
                                        // グループ
                                        gdBase.SetCellCmbData(ComboBoxItems.DoorphoneGroupNoVer3, iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupGRP[weekSchidx][i]].Index);
                                        // 優先度
                                        gdBase.SetCellDataMap(ComboBoxItems.Priority4, iLastRowIndex, m_dicMidListSchGroupPRI[weekSchidx][i]);
                                    }

                                    // 週間スケジュール情報を読込み
                                    for (i = 0; i < m_dicMidListSchSH[weekSchidx].Count; i++)
                                    {
                                        // 個別スケジュールの列に達したら終了
                                        if (gdBase.Cols[m_dicMidListSchSH[weekSchidx][i]].Index >= m_IndividualSchedule[weekSchidx])
                                        {
                                            // Individual columns are appended after all weekly
                                            // columns of a kind, so the start recorded in
                                            // m_IndividualSchedule splits the list: lower indices
                                            // are weekly entries. If the individual anchor never
                                            // ran for the kind, the start is still the placeholder
                                            // 0, and the loop stops at its first step with no
                                            // weekly data read.
                                            break;
                                        }

                                        // The entry number is the last `digits` characters of the
                                        // start-hour caption. The mode prefix is what remains
                                        // after cutting those digits, the "_" before them, "_H",
                                        // "_START" and three more characters for the day part.
                                        // With digits of 2, the caption
                                        // P_WEEKLY_SCHED_MON_START_H_03 loses 2+1+2+6+3 = 14
                                        // characters, leaving P_WEEKLY_SCHED_, and the number is
                                        // 3. The arithmetic only fits weekly start-hour captions
                                        // with a three-letter day part. That is why
                                        // individual-schedule captions must be stopped by the
                                        // column check above before reaching here.
                                        iTempData = SSCommon.TryParseInt32(m_dicMidListSchSH[weekSchidx][i].Remove(SSConst.ZERO, m_dicMidListSchSH[weekSchidx][i].Length - digits));
                                        // GetWeekIndex receives the caption together with this
                                        // prefix, which ends just before the day part.
                                        strTempMode = m_dicMidListSchSH[weekSchidx][i].Substring(SSConst.ZERO, m_dicMidListSchSH[weekSchidx][i].Length - digits - "_START".Length - "_H".Length - "_".Length - 3);
                                        // The day index picks a table in CallWeeklySched or
                                        // ContactInputWeeklySched below, so it must fall within
                                        // the days those hold.
                                        iTempWeek = SSCommon.GetWeekIndex(m_dicMidListSchSH[weekSchidx][i], strTempMode);

                                        // Reset for each entry so that an entry without stored
                                        // data does not reuse the previous entry's values.
                                        strTempList = null;
                                        // Kind 0 looks up the call-side weekly schedule, and other
                                        // kinds look up that contact input's weekly schedule, by
                                        // day index and entry number. An entry number with no
                                        // stored data leaves strTempList null and the cells
                                        // untouched.
                                        if (SSCommon.TryParseString(weekSchidx) == "0")
                                        {
                                            // A day's table is keyed by entry number, so entry 3
                                            // is looked up as the integer 3, not as the caption
                                            // text 03.
                                            if (struTermData.CallWeeklySched[iTempWeek].ContainsKey(iTempData))
                                            {
                                                strTempList = SSCommon.SubStringData(struTermData.CallWeeklySched[iTempWeek][iTempData]);
                                            }
                                        }
                                        else
                                        {
                                            // Contact-input schedules are indexed by kind, then
                                            // day, then entry number.
                                            if (struTermData.ContactInputWeeklySched[weekSchidx][iTempWeek].ContainsKey(iTempData))
                                            {
                                                strTempList = SSCommon.SubStringData(struTermData.ContactInputWeeklySched[weekSchidx][iTempWeek][iTempData]);
                                            }
                                        }

                                        // 読み込んだデータを一覧に設定
                                        if (strTempList != null)
                                        {
                                            // Items 0 and 1 are times split at ":" into hour and
                                            // minute. Items 2 and 3 are group and priority. For
                                            // example, a first item of 08:30 puts 08 in the
                                            // start-hour cell and 30 in the start-minute cell.
                                            arrTempList = SSCommon.SubStringData(SSCommon.GetArrayItem(strTempList, 0), ":");
                                            // 開始時
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchSH[weekSchidx][i], SSCommon.GetArrayItem(arrTempList, 0));
                                            // 開始分
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchSM[weekSchidx][i], SSCommon.GetArrayItem(arrTempList, 1));
                                            // The end time is split the same way, into the
                                            // end-hour and end-minute cells.
                                            arrTempList = SSCommon.SubStringData(SSCommon.GetArrayItem(strTempList, 1), ":");
                                            // 終了時
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchEH[weekSchidx][i], SSCommon.GetArrayItem(arrTempList, 0));
                                            // 終了分
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchEM[weekSchidx][i], SSCommon.GetArrayItem(arrTempList, 1));
                                            // グループ
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchGroupGRP[weekSchidx][i], SSCommon.GetArrayItem(strTempList, 2));
                                            // 優先度
                                            gdBase.SetData(iLastRowIndex, m_dicMidListSchGroupPRI[weekSchidx][i], SSCommon.GetArrayItem(strTempList, 3));
                                        }
                                    }
                                }
                                else
                                {
                                    // 時、分、グループ、優先度
                                    for (i = 0; i < m_dicMidListSchSH[weekSchidx].Count; i++)
                                    {
                                        // 開始時
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSH[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // 開始分
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchSM[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // 終了時
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEH[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // 終了分
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchEM[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // グループ
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupGRP[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        // 優先度
                                        oRange = gdBase.GetCellRange(iLastRowIndex, gdBase.Cols[m_dicMidListSchGroupPRI[weekSchidx][i]].Index);
                                        oRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }

                                // 個別スケジュール読込み
                                strTempYMD = SSCommon.g_dtCalendarDate.Year
                                    + "/"
                                    + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2)
                                    + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);

                                // Runs once for every key of m_dicMidListSchSH, with the same
                                // arguments each time. It is skipped for the "IX" release type,
                                // whose schedule columns were all greyed above.
                                IndividualSchedUpdate(SqlConn, arrKey[lstIndex], iLastRowIndex, strTempYMD);
                                #endregion
                            }
                        }

                        // The shared tone and response-function columns are filled for every kind,
                        // after the kind-specific data.
                        gdBase.SetTermData(iLastRowIndex, "CA_CALL_BUSY_TONE_VER3_NO", struTermData, strReleaseType);
                        // Busy tone, error tone and response function are filled through
                        // SetTermData for every kind, after MakeListData and the schedule blocks.
                        gdBase.SetTermData(iLastRowIndex, "CA_CALL_ERR_TONE_VER3_NO", struTermData, strReleaseType);
                        gdBase.SetTermData(iLastRowIndex, "CA_CALL_RESPEN_FUNC", struTermData, strReleaseType);//IX or IXG

                        // モードに応じて列の設定を切り替える
                        switch (iKindCallSend)
                        {
                            case 0:
                                #region 呼出し側
                                // The mode is read back from the grid rather than from
                                // struTermData, so it reflects whatever the data load or the
                                // doorphone default left in the cell.
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CALL_MODE"].Index));
                                // Runs last for the row so that it receives the mode value already
                                // loaded into the grid.
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CALL_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 1:
                                #region 接点1
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT1_MODE"].Index));
                                // Same pattern for each contact input, using that input's mode
                                // column.
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT1_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 2:
                                #region 接点2
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT2_MODE"].Index));
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT2_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 3:
                                #region 接点3
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT3_MODE"].Index));
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT3_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 4:
                                #region 接点4
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT4_MODE"].Index));
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT4_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 5:
                                #region 接点5
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT5_MODE"].Index));
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT5_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            case 6:
                                #region 接点6
                                strTempSource = SSCommon.TryParseString(gdBase.GetData(iLastRowIndex, gdBase.Cols["CA_CONTACT_INPUT6_MODE"].Index));
                                ChgComboBoxColSetting(sTempCaption, iLastRowIndex, "CA_CONTACT_INPUT6_MODE", strTempSource, iKindCallSend);
                                #endregion
                                break;
                            default:
                                break;
                        }

                        // A terminal counts as shown only if its row is visible at this point.
                        if (gdBase.Rows[iLastRowIndex].Visible)
                        {
                            // Only a row still visible at this point counts toward content.
                            bHasContent = true;
                        }
                    }
                }

                // The warning depends only on whether any terminal produced a visible row, which
                // includes the case of an empty display range.
                if (bHasContent == false)
                {
                    // 端末なし
                    if (SSCommon.g_Opening == false)
                    {
                        // The warning is shown only while g_Opening is false.
                        SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                    }
                }
                #endregion 端末データ読込み

                // The hidden EDIT_ROW column is appended after every data column. It therefore
                // sits outside all column ranges recorded above.
                gdBase.Cols.Add();
                // Naming the column lets other code reach it as "EDIT_ROW".
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                // Hidden, so it takes no screen space. It is added after the row loop, so no
                // terminal row gets a value in it here.
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
            }
            catch (Exception e)
            {
                // The exception is logged with the method name, then rethrown with its original
                // stack.
                SSCommon.WriteLog("Exception::ListCallSend::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            finally
            {
                // Always pairs with BeginUpdate, so the grid resumes drawing even when building
                // fails part-way.
                gdBase.EndUpdate();
            }
        }
    }
}
