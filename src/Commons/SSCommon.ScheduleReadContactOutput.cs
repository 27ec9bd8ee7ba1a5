/*
 * Turns one configuration line, given as a key and a value, into an entry in the contact-output
 * schedules held by a TerminalDataList, and is meant to be called once for each line read. The key
 * selects an output from 1 to 10 and a target within it: one of seven weekly day slots, or the
 * schedule grouped by date. Weekly values are split by SeparateKeyValue and dated values by
 * SeparateDateKeyValue, which hand their parts back by ref into method locals that are then added
 * to the selected collection. Only the per-date inner maps are created here, so the output and day
 * collections must exist before the first call. Entries build up across calls in the order lines
 * arrive, and any failure is passed to the caller with the entries from earlier lines still in
 * place.
 */
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Stores one configuration line (strKey, strValue) into the contact-output schedules of
        /// TDataList. Ten outputs are covered, numbered 1 to 10, and each output number is used
        /// directly as the outer index, so this method only reaches indices 1 through 10. It never
        /// allocates the per-output or per-day weekly collections, so the caller must create
        /// ContactOutputWeeklySched[1..10][0..6] and ContactOutputIndividualSched[1..10] first, or
        /// the access throws. Each call adds at most one entry.
        /// </summary>
        public static void SchReadContactOutput(ref TerminalDataList TDataList, string strKey, string strValue)
        {
            // Everything that can fail sits inside this block: the parser calls, the outer and
            // inner index lookups, and each Add. A null strKey matches none of the constant case
            // labels, so it leaves the block with no change. In every case the parser runs before
            // anything is written, so when it throws for a line, no entry for that line is stored.
            try
            {
                // These locals are declared once and are filled through ref by whichever parser
                // the matched case calls. Only one case runs per call, so no value carries over
                // between keys. strDate is used only by the individual-schedule cases.
                var intScheduleNo = 0;
                // strButtonNo carries the string part of a parsed value, which every Add below
                // stores as the value under intScheduleNo. No case reads it before a parser has
                // run in that same case.
                var strButtonNo = string.Empty;
                var strDate = string.Empty;

                // String switch matching is exact and case-sensitive, so the key must match a case
                // label character for character. A key that matches no label falls through without
                // a default and leaves TDataList unchanged.
                switch (strKey)
                {
                    // Weekly keys map their day token to the inner index from Sunday 0 to Saturday
                    // 6. For example, CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_WED lands in
                    // ContactOutputWeeklySched[3][3].
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN":
                        // A null or empty value adds nothing, so a blank line in the file leaves
                        // that output and day with whatever entries it already holds.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // Parses the value into a schedule number and the string stored
                            // against it. Both come back through ref into the shared locals
                            // declared above.
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Add is used, not assignment by index, so a second line with the same
                            // schedule number for this output and day does not replace the first.
                            // On a Dictionary that second Add raises ArgumentException, and the
                            // exception reaches the caller.
                            TDataList.ContactOutputWeeklySched[1][0].Add(intScheduleNo, strButtonNo);
                        }

                        // C# does not let control run from one non-empty case into the next, so
                        // every case ends with break, and one call can never write to two slots.
                        break;
                    // Monday goes to inner index 1 of output 1. Only this exact uppercase key with
                    // its three-letter day token reaches it; any other spelling matches no case
                    // and stores nothing.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_MON":
                        // string.IsNullOrEmpty catches only null and zero length, so a value made
                        // of spaces still reaches SeparateKeyValue and is parsed like any other
                        // value.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // Both ref locals are overwritten here for this line alone. Because
                            // they are declared inside the method, the next call starts again from
                            // 0 and a fresh empty string.
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // As a worked case, if this value parses to schedule number 2 and
                            // string S, slot [1][1] gains 2 mapped to S. A later Monday line for
                            // output 1 giving number 5 then adds a second entry beside it.
                            TDataList.ContactOutputWeeklySched[1][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Tuesday is inner index 2. The inner slot is fixed by the case label alone,
                    // never by anything inside the value.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // The Tuesday collection is separate from Monday's, so the same
                            // schedule number may appear on both days of output 1 without a clash.
                            // Only a repeat within this one slot raises.
                            TDataList.ContactOutputWeeklySched[1][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Wednesday is inner index 3, the middle of the seven day slots.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // For example, three Wednesday lines for output 1 with numbers 1, 2
                            // and 3 leave [1][3] holding three entries, one per line, while the
                            // other six day slots of output 1 are unaffected.
                            TDataList.ContactOutputWeeklySched[1][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // The day token here is spelled THR and maps to index 4. Because matching is
                    // exact, only this spelling reaches Thursday's slot.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_THR":
                        // A matching key with a blank value still leaves the method normally, so
                        // the caller cannot tell from the return whether an entry was added.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[1][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Friday is inner index 5, one before Saturday.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // The parsed schedule number becomes the key inside the Friday slot,
                            // so the way SeparateKeyValue reads the number decides which lines
                            // count as repeats.
                            TDataList.ContactOutputWeeklySched[1][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Saturday is the last weekly slot, index 6. Together with Sunday at 0, this
                    // gives seven inner slots per output.
                    case "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SAT":
                        // Blank Saturday lines are ignored like blank lines for any other day, and
                        // the slot keeps what earlier lines put in it.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // For example, a Saturday line for output 1 whose value parses to
                            // number 4 adds one entry under key 4 at [1][6]. A second Saturday
                            // line with number 4 raises and leaves that first entry in place.
                            TDataList.ContactOutputWeeklySched[1][6].Add(intScheduleNo, strButtonNo);
                        }

                        // After this break the weekly part of output 1 is complete. Each of the
                        // seven slots from index 0 to 6 is written only by its own key.
                        break;
                    // Date-specific entries are grouped first by the date string and then by
                    // schedule number. The date key is stored as parsed, with no normalisation, so
                    // two spellings of the same day become separate groups.
                    case "CU_CONTACT_OUTPUT_1_INDIVIDUAL_SCHED":
                        // A blank value skips the parse, so no date map is created for that line
                        // and output 1 keeps only the dates from earlier lines.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // Parses the value into a date string, a schedule number and the
                            // stored string, all returned through ref.
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            // The inner map for a date is created only the first time that date
                            // appears. Later lines with the same date then add to the same map.
                            // For example, two lines for one date with schedule numbers 1 and 2
                            // leave a single inner map holding 2 entries.
                            if (!TDataList.ContactOutputIndividualSched[1].ContainsKey(strDate))
                            {
                                // A new empty map is attached before the entry is added, so the
                                // indexer on the next line always finds a map for strDate.
                                TDataList.ContactOutputIndividualSched[1].Add(strDate, new Dictionary<int, string>());
                            }

                            // The inner map is a Dictionary<int, string>, so a repeated schedule
                            // number under the same date throws ArgumentException. In that case
                            // the date's map already exists and keeps its earlier entries.
                            TDataList.ContactOutputIndividualSched[1][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        // This case ends having created at most one date map and added at most one
                        // entry, so a single line never spreads over two dates.
                        break;
                    // Output 2 follows the same layout as output 1: outer index 2, with Sunday
                    // through Saturday at inner indices 0 to 6.
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_SUN":
                        // Output 2's weekly slots are reached only by keys carrying the digit 2,
                        // so lines for output 1 and output 2 never share a collection.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Schedule number 1 on Sunday for output 2 does not clash with
                            // schedule number 1 on Sunday for output 1, since [2][0] and [1][0]
                            // are distinct collections.
                            TDataList.ContactOutputWeeklySched[2][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // The Monday slot here is inner index 1, the same position as for
                            // output 1, only under outer index 2.
                            TDataList.ContactOutputWeeklySched[2][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[2][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[2][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Thursday for output 2 is inner index 4, reached only by the THR
                            // spelling of the day token.
                            TDataList.ContactOutputWeeklySched[2][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[2][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[2][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 2 follow the same create-once-then-add rule
                    // as output 1.
                    case "CU_CONTACT_OUTPUT_2_INDIVIDUAL_SCHED":
                        // When the value is blank, neither the parser nor ContainsKey runs, so the
                        // date maps of output 2 stay exactly as they were.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // One line carries one date, so the dated entries of an output can
                            // spread over many dates, each line landing under the date it names.
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            // This lookup must come before the indexer two lines down. On a
                            // Dictionary, reading a missing date through the indexer raises
                            // KeyNotFoundException rather than creating the map.
                            if (!TDataList.ContactOutputIndividualSched[2].ContainsKey(strDate))
                            {
                                // The map is created with no comparer argument, so its int keys
                                // compare by value. It gains entries only through the Add that
                                // follows and through later lines naming the same date.
                                TDataList.ContactOutputIndividualSched[2].Add(strDate, new Dictionary<int, string>());
                            }

                            // The same schedule number under two different dates is allowed,
                            // because each date owns a separate inner map. Only a repeat within
                            // one date raises.
                            TDataList.ContactOutputIndividualSched[2][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 3 uses outer index 3. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Sunday is inner index 0 for every output, here for output 3.
                            TDataList.ContactOutputWeeklySched[3][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[3][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[3][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[3][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Thursday of output 3 is inner index 4.
                            TDataList.ContactOutputWeeklySched[3][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[3][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_3_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[3][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 3 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_3_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // As a worked case, lines for output 3 giving date D with numbers 1
                            // then 3, followed by date E with number 1, leave two date keys: D
                            // holding 2 entries and E holding 1.
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            // The outer map of output 3 gains a key only here, the first time a
                            // date is seen for this output. Dates already stored for other outputs
                            // do not count.
                            if (!TDataList.ContactOutputIndividualSched[3].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[3].Add(strDate, new Dictionary<int, string>());
                            }

                            // If this Add raises for a repeated number, the earlier entry under
                            // that date keeps its string, because Add never overwrites an existing
                            // key.
                            TDataList.ContactOutputIndividualSched[3][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 4 uses outer index 4. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Output 4 uses outer index 4, and its Sunday slot is reached only by
                            // this key.
                            TDataList.ContactOutputWeeklySched[4][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[4][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Tuesday of output 4 is inner index 2.
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[4][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[4][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Here the outer and inner index are both 4, but they come from
                            // separate parts of the key: the output number and the THR token.
                            TDataList.ContactOutputWeeklySched[4][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[4][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_4_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Saturday of output 4 is [4][6], and blank values leave it untouched.
                            TDataList.ContactOutputWeeklySched[4][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 4 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_4_INDIVIDUAL_SCHED":
                        // Output 4's dated entries live in ContactOutputIndividualSched[4], apart
                        // from the weekly collections of the same output, so a date line never
                        // changes a weekday slot.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[4].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[4].Add(strDate, new Dictionary<int, string>());
                            }

                            TDataList.ContactOutputIndividualSched[4][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 5 uses outer index 5. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_SUN":
                        // Output 5 starts at Sunday, inner index 0, like every output.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Wednesday of output 5 is [5][3].
                            TDataList.ContactOutputWeeklySched[5][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_5_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[5][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 5 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_5_INDIVIDUAL_SCHED":
                        // A blank value for output 5's dated schedule stores nothing and creates
                        // no date map.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[5].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[5].Add(strDate, new Dictionary<int, string>());
                            }

                            // A Dictionary's Add checks the key before inserting, so the call that
                            // raises for a repeat leaves this date's map exactly as it was before
                            // the line.
                            TDataList.ContactOutputIndividualSched[5][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 6 uses outer index 6. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Output 6's Sunday slot is [6][0].
                            TDataList.ContactOutputWeeklySched[6][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[6][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[6][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Wednesday of output 6 is [6][3]. An entry here has no effect on
                            // [6][2] or [6][4].
                            TDataList.ContactOutputWeeklySched[6][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[6][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[6][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_6_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Saturday of output 6 is [6][6], the last day slot of that output.
                            TDataList.ContactOutputWeeklySched[6][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 6 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_6_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // SeparateDateKeyValue fills all three ref locals. The date it returns
                            // decides which inner map of output 6 receives the entry.
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[6].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[6].Add(strDate, new Dictionary<int, string>());
                            }

                            TDataList.ContactOutputIndividualSched[6][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 7 uses outer index 7. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Output 7's Sunday slot is [7][0].
                            TDataList.ContactOutputWeeklySched[7][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[7][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[7][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[7][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Thursday of output 7 is inner index 4.
                            TDataList.ContactOutputWeeklySched[7][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[7][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_7_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[7][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 7 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_7_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[7].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[7].Add(strDate, new Dictionary<int, string>());
                            }

                            // For example, a second output 7 line that names a date already
                            // stored, with a new number, adds to that date's map without creating
                            // another.
                            TDataList.ContactOutputIndividualSched[7][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 8 uses outer index 8. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Output 8's Sunday slot is [8][0].
                            TDataList.ContactOutputWeeklySched[8][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[8][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[8][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[8][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[8][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Friday of output 8 is [8][5].
                            TDataList.ContactOutputWeeklySched[8][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_8_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[8][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 8 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_8_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[8].ContainsKey(strDate))
                            {
                                // A new date for output 8 gets its own empty map here. Maps of
                                // other dates and of other outputs are not shared with it.
                                TDataList.ContactOutputIndividualSched[8].Add(strDate, new Dictionary<int, string>());
                            }

                            TDataList.ContactOutputIndividualSched[8][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 9 uses outer index 9. Its day slots follow the same 0 to 6 order.
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Output 9's Sunday slot is [9][0].
                            TDataList.ContactOutputWeeklySched[9][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[9][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[9][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[9][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Thursday of output 9 is [9][4].
                            TDataList.ContactOutputWeeklySched[9][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[9][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_9_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[9][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 9 are grouped by date exactly as for output
                    // 1.
                    case "CU_CONTACT_OUTPUT_9_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // The date text, schedule number and string all come from this one
                            // value. The key itself names only output 9.
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            if (!TDataList.ContactOutputIndividualSched[9].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[9].Add(strDate, new Dictionary<int, string>());
                            }

                            TDataList.ContactOutputIndividualSched[9][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Output 10 is the highest output handled and uses outer index 10. The weekly
                    // collection therefore needs at least 11 outer slots for this access to
                    // succeed. For example, CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_SAT lands in
                    // ContactOutputWeeklySched[10][6].
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_SUN":
                        // Exact matching keeps this key apart from the output 1 keys, even though
                        // both begin with the same characters up to the digit 1.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // For example, a Sunday line for output 10 whose value parses to
                            // number 3 adds one entry under key 3 at [10][0].
                            TDataList.ContactOutputWeeklySched[10][0].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[10][1].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[10][2].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Wednesday of output 10 is [10][3].
                            TDataList.ContactOutputWeeklySched[10][3].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[10][4].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            TDataList.ContactOutputWeeklySched[10][5].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    case "CU_CONTACT_OUTPUT_10_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intScheduleNo, ref strButtonNo);
                            // Saturday of output 10, [10][6], is the highest pair of indices this
                            // method ever touches in the weekly collections.
                            TDataList.ContactOutputWeeklySched[10][6].Add(intScheduleNo, strButtonNo);
                        }

                        break;
                    // Date-specific entries for output 10 are grouped by date exactly as for
                    // output 1, at outer index 10.
                    case "CU_CONTACT_OUTPUT_10_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intScheduleNo, ref strButtonNo);
                            // Output 10's dated schedule needs ContactOutputIndividualSched to
                            // reach index 10 as well. Only the maps beneath that index are created
                            // here.
                            if (!TDataList.ContactOutputIndividualSched[10].ContainsKey(strDate))
                            {
                                TDataList.ContactOutputIndividualSched[10].Add(strDate, new Dictionary<int, string>());
                            }

                            // After this Add, output 10's date map holds one more entry. Nothing
                            // in this call changes any other output.
                            TDataList.ContactOutputIndividualSched[10][strDate].Add(intScheduleNo, strButtonNo);
                        }

                        // After this last case the switch ends, and every matching key has written
                        // at most one entry.
                        break;

                }
            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace. Nothing
                // added by earlier calls is removed, so after a failure TDataList holds every line
                // read before the failing one.
                throw;
            }
        }
    }
}
