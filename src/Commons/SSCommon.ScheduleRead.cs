/*
 * Fills the schedule collections of a terminal data list from configuration key/value pairs, one
 * pair per call. Each method switches on the exact key. A weekday suffix (SUN to SAT) picks slot 0
 * to 6, and the value is split by the Separate helpers into a slot index and schedule text.
 * Date-based keys are grouped under their date string, with the inner dictionary created the first
 * time a date appears. Transfer entries are also rebuilt as "&&&"-joined items, and some items are
 * resolved through SQLite first. The dictionaries keep their contents across calls, so feeding the
 * same day-and-index pair twice into one list throws and the error is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {

        //-----------------------------------------------------------------------
        // システムスケジュールの読込み(呼出し動作(怪獣のシルエット))
        //-----------------------------------------------------------------------
        //
        // 引   数   ：TDataList    （IO)TerminalDataList　 
        //           　strKey   　　（IN)項目KEY
        //　　　　　　  strValue   　（IN)項目VALUE      
        //
        //
        // 機能説明　：端末設定中の呼出し動作に関する項目をスケジュール毎(0～6)DictionaryクラスのListに格納する
        //
        // 備   考   ：なし
        //-----------------------------------------------------------------------
        public static void SchReadCallSend(ref ConfigFiles.TerminalDataList TDataList, string strKey, string strValue)
        {
            // Each call handles one key/value pair. intIndex, strSchedule and strDate are filled by the
            // Separate helpers through ref and are used only for this pair.
            try
            {
                int intIndex = 0;
                string strSchedule = string.Empty;
                // strDate is read only by the CA_CALL_INDIVIDUAL_SCHED and
                // CA_CONTACT_INPUTn_INDIVIDUAL_SCHED cases; the weekly cases never touch it.
                string strDate = string.Empty;

                // A C# string switch matches exactly and with case, so "ca_call_weekly_sched_sun"
                // matches nothing. Any unmatched key, including a null strKey, falls out of the
                // switch and leaves TDataList unchanged without raising an error.
                switch (strKey)
                {
                    // Weekday keys map to slots in the order SUN 0, MON 1, TUE 2, WED 3, THR 4,
                    // FRI 5, SAT 6. Every weekly block in this file follows that order, so a
                    // reader of CallWeeklySched[n] must use the same mapping.
                    case "CA_CALL_WEEKLY_SCHED_SUN":
                        // A null or empty value is skipped before the helper runs. A blank setting
                        // therefore adds no slot at all, rather than adding a slot with empty
                        // schedule text.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // The helper gets the raw value and writes the slot index and schedule
                            // text back through the two ref locals, which the next line stores.
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // CallWeeklySched must already hold a dictionary at index 0, or this
                            // indexing throws. Dictionary.Add throws ArgumentException if the same
                            // slot index was already added for Sunday, for example when the same
                            // file is read twice into one list without clearing it.
                            TDataList.CallWeeklySched[0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CALL_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Worked example: a MON value that the helper splits into index 3 and
                            // text S ends up as CallWeeklySched[1][3] = S.
                            TDataList.CallWeeklySched[1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CALL_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.CallWeeklySched[2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CALL_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.CallWeeklySched[3].Add(intIndex, strSchedule);
                        }
                        break;
                    // The Thursday key is spelled THR here and in every other block of this file.
                    // A key spelled with THU matches no case and is silently dropped.
                    case "CA_CALL_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.CallWeeklySched[4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CALL_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.CallWeeklySched[5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CALL_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Saturday uses the last slot, so CallWeeklySched needs at least seven
                            // per-day dictionaries (indexes 0 to 6) for every weekday key to be
                            // stored.
                            TDataList.CallWeeklySched[6].Add(intIndex, strSchedule);
                        }
                        break;

                    // A single key name carries every date-specific entry for the call schedule.
                    // The date itself comes out of the value, so many pairs with this same key add
                    // up across calls.
                    case "CA_CALL_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // This helper fills three ref locals from the value: the date string,
                            // the slot index and the schedule text. All three feed the grouping
                            // below.
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // The inner dictionary for a date is created only on its first
                            // appearance; later pairs with the same date reuse it. Example: two
                            // values for date D with indexes 1 and 2 give one D entry holding both
                            // slots.
                            if (!TDataList.CallIndividualSched.ContainsKey(strDate))
                            {
                                TDataList.CallIndividualSched.Add(strDate, new Dictionary<int, string>());
                            }
                            // Dates are compared as plain strings with the default comparer, so
                            // two texts for the same day written differently become separate keys.
                            // A repeated date-and-index pair throws ArgumentException on Add.
                            TDataList.CallIndividualSched[strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // For contact inputs the input number in the key is used directly as the outer
                    // index (INPUT1 to 1, up to INPUT6 to 6), and the weekday picks the inner slot
                    // 0 to 6. Outer index 0 is never written by this method.
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Worked example: CA_CONTACT_INPUT1_WEEKLY_SCHED_SUN with a value
                            // split into index 2 and text S stores
                            // ContactInputWeeklySched[1][0][2] = S. Both the outer entry 1 and its
                            // Sunday dictionary must exist beforehand.
                            TDataList.ContactInputWeeklySched[1][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[1][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[1][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[1][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Thursday for input 1 is inner slot 4, matching the THR position used
                            // for the call schedule.
                            TDataList.ContactInputWeeklySched[1][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[1][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT1_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[1][6].Add(intIndex, strSchedule);
                        }
                        break;

                    // Each contact input keeps its own date-keyed collection, so the same date can
                    // carry different slots for input 1 and input 2 without clashing.
                    case "CA_CONTACT_INPUT1_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // The date grouping runs per input: ContactInputIndividualSched[1]
                            // must already exist, and only the date level under it is created on
                            // demand.
                            if (!TDataList.ContactInputIndividualSched[1].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[1].Add(strDate, new Dictionary<int, string>());
                            }
                            // A repeated date-and-index pair for input 1 throws here, while the
                            // same pair for another input is accepted.
                            TDataList.ContactInputIndividualSched[1][strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // Input 2 repeats the input 1 layout with outer index 2; only the number in
                    // the key and the outer index change.
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[2][6].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT2_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // Date dictionaries for input 2 are created lazily, in the same way as
                            // for input 1.
                            if (!TDataList.ContactInputIndividualSched[2].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[2].Add(strDate, new Dictionary<int, string>());
                            }
                            TDataList.ContactInputIndividualSched[2][strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // Input 3 block: outer index 3, weekday slots 0 to 6 as before.
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[3][6].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT3_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // ContactInputIndividualSched must hold an entry at index 3 before
                            // this lookup runs.
                            if (!TDataList.ContactInputIndividualSched[3].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[3].Add(strDate, new Dictionary<int, string>());
                            }
                            TDataList.ContactInputIndividualSched[3][strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // Input 4 block: outer index 4, weekday slots 0 to 6 as before.
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[4][6].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT4_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // Lazy per-date creation for input 4, with the same precondition on
                            // the outer entry.
                            if (!TDataList.ContactInputIndividualSched[4].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[4].Add(strDate, new Dictionary<int, string>());
                            }
                            TDataList.ContactInputIndividualSched[4][strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // Input 5 block: outer index 5, weekday slots 0 to 6 as before.
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[5][6].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT5_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // Lazy per-date creation for input 5.
                            if (!TDataList.ContactInputIndividualSched[5].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[5].Add(strDate, new Dictionary<int, string>());
                            }
                            TDataList.ContactInputIndividualSched[5][strDate].Add(intIndex, strSchedule);
                        }
                        break;

                    // Input 6 is the highest input handled. Keys naming any higher input number
                    // match no case and are ignored, so the outer collections are only ever
                    // indexed from 1 to 6.
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ContactInputWeeklySched[6][5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Saturday for input 6 is the deepest weekly slot written, [6][6], so
                            // the contact input collection must reach that depth.
                            TDataList.ContactInputWeeklySched[6][6].Add(intIndex, strSchedule);
                        }
                        break;
                    case "CA_CONTACT_INPUT6_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // Lazy per-date creation for input 6, the last case of the switch.
                            if (!TDataList.ContactInputIndividualSched[6].ContainsKey(strDate))
                            {
                                TDataList.ContactInputIndividualSched[6].Add(strDate, new Dictionary<int, string>());
                            }
                            // Duplicates for input 6 throw here, in the same way as for the other
                            // inputs.
                            TDataList.ContactInputIndividualSched[6][strDate].Add(intIndex, strSchedule);
                        }
                        break;
                }

            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace.
                // Nothing is logged or undone here, and because each call adds at most one slot, a
                // failing call leaves earlier calls' entries in place.
                throw;
            }
        }


        //-----------------------------------------------------------------------
        // システムスケジュールの読込み(録音)
        //-----------------------------------------------------------------------
        //
        // 引   数   ：TDataList    （IO)TerminalDataList　 
        //           　strKey   　　（IN)項目KEY
        //　　　　　　  strValue   　（IN)項目VALUE      
        //
        //
        // 機能説明　：端末設定中の録音に関する項目をスケジュール毎(0～6)DictionaryクラスのListに格納する
        //
        // 備   考   ：なし
        //-----------------------------------------------------------------------
        public static void SchReadRecording(ref ConfigFiles.TerminalDataList TDataList, string strKey, string strValue)
        {
            // Only the seven weekday recording keys are recognised. There is no date-based case,
            // so no date local is declared and the list's recording data is weekly only.
            try
            {
                int intIndex = 0;
                string strSchedule = string.Empty;

                // Exact, case-sensitive key matching, as in the other readers; any other key,
                // including every CA_ and TS_ key, passes through unchanged.
                switch (strKey)
                {
                    case "FU_REC_WEEKLY_SCHED_SUN":
                        // Empty or null recording values are skipped, so a day can end up with no
                        // slots at all.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // RecordingWeeklySched must hold a dictionary at index 0. A repeated
                            // Sunday slot index throws ArgumentException.
                            TDataList.RecordingWeeklySched[0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.RecordingWeeklySched[1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.RecordingWeeklySched[2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.RecordingWeeklySched[3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // THR stores into slot 4 for recording as well.
                            TDataList.RecordingWeeklySched[4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.RecordingWeeklySched[5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_REC_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Saturday maps to slot 6, the last of the seven per-day dictionaries
                            // this method needs.
                            TDataList.RecordingWeeklySched[6].Add(intIndex, strSchedule);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // Failures are rethrown unchanged to the caller.
                throw;
            }
        }

        //-----------------------------------------------------------------------
        // システムスケジュールの読込み(鳴動)
        //-----------------------------------------------------------------------
        //
        // 引   数   ：TDataList    （IO)TerminalDataList　 
        //           　strKey   　　（IN)項目KEY
        //　　　　　　  strValue   　（IN)項目VALUE      
        //
        //
        // 機能説明　：端末設定中の鳴動に関する項目をスケジュール毎(0～6)DictionaryクラスのListに格納する
        //
        // 備   考   ：なし
        //-----------------------------------------------------------------------
        public static void SchReadChime(ref ConfigFiles.TerminalDataList TDataList, string strKey, string strValue)
        {
            // The chime reader has the same shape as the call reader: seven weekday keys and one
            // date-based key. All of them write to chime collections that are separate from the
            // call and contact input ones.
            try
            {
                int intIndex = 0;
                string strSchedule = string.Empty;
                string strDate = string.Empty;

                // Keys from other groups do not match here. The caller can therefore pass every
                // pair to each reader, and only the matching one changes the list.
                switch (strKey)
                {
                    case "FU_CHIME_WEEKLY_SCHED_SUN":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Same slot-0 rule and duplicate-index failure as for the other weekly
                            // tables, applied to ChimeWeeklySched.
                            TDataList.ChimeWeeklySched[0].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_MON":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ChimeWeeklySched[1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_TUE":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ChimeWeeklySched[2].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_WED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ChimeWeeklySched[3].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_THR":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // THR is slot 4 for the chime table.
                            TDataList.ChimeWeeklySched[4].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_FRI":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            TDataList.ChimeWeeklySched[5].Add(intIndex, strSchedule);
                        }
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_SAT":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // Saturday is slot 6; ChimeWeeklySched must hold seven per-day
                            // dictionaries.
                            TDataList.ChimeWeeklySched[6].Add(intIndex, strSchedule);
                        }
                        break;

                    // Date-specific chime entries all come through this single key, and the date
                    // is taken from the value.
                    case "FU_CHIME_INDIVIDUAL_SCHED":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // The chime date dictionary is created on first use of each date and
                            // then shared by later pairs with the same date.
                            if (!TDataList.ChimeIndividualSched.ContainsKey(strDate))
                            {
                                TDataList.ChimeIndividualSched.Add(strDate, new Dictionary<int, string>());
                            }
                            // Slots under one date must be unique; a repeated index throws.
                            TDataList.ChimeIndividualSched[strDate].Add(intIndex, strSchedule);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged.
                throw;
            }
        }


        //-----------------------------------------------------------------------
        // システムスケジュールの読込み(転送動作(怪獣のタマゴ))
        //-----------------------------------------------------------------------
        //
        // 引   数   ：SqlConn      （IN)SQLiteConnection  
        //           　TDataList    （IO)TerminalDataList　 
        //           　strKey   　　（IN)項目KEY
        //　　　　　　  strValue   　（IN)項目VALUE     
        //　　　　　　  blnDLFileFlg （IN)true：自動取得ファイル false：保留ファイル
        //
        //
        // 機能説明　：端末設定中の転送動作に関する項目をスケジュール毎(0～6)DictionaryクラスのListに格納する
        //
        // 備   考   ：なし
        //-----------------------------------------------------------------------
        public static void SchReadTrandfer(SQLiteConnection SqlConn, ref ConfigFiles.TerminalDataList TDataList, string strKey, string strValue, bool blnDLFileFlg)
        {
            // Unlike the other readers, this one can rewrite the schedule text before storing it.
            // The connection is only used when blnDLFileFlg is false and an item needs to be
            // resolved, so with the flag true SqlConn is never touched by this method.
            try
            {
                int intIndex = 0;
                string strSchedule = string.Empty;
                string strDate = string.Empty;
                // strarray and strItem are reused by every case below, and each case assigns them
                // again before reading them.
                List<string> strarray = new List<string>();
                string strItem = string.Empty;
                switch (strKey)
                {
                    // This key is handed to TDataAdd as is, with no empty-value check and no
                    // schedule parsing, so even an empty value reaches TDataAdd.
                    case "TS_CALL_REPORT_TRANSFER":
                        TDataAdd(ref TDataList, strKey, strValue);
                        break;
                    // Only the _VER3 weekday keys are handled; transfer weekday keys without that
                    // suffix do not match and are ignored.
                    case "TS_WEEKLY_SCHED_TRANSFER_SUN_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            // The value is first split into slot index and schedule text, and that
                            // schedule text is then split again into items.
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            // SubStringData breaks the schedule text into the list of items that
                            // is rejoined below.
                            strarray = SubStringData(strSchedule);
                            // Items 0 and 1 are joined without any lookup. The loop starts at 2,
                            // so these first two items are never resolved, even if they begin with
                            // "Tbl".
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                // Resolution only happens when blnDLFileFlg is false; with true
                                // the items are copied through unchanged.
                                if (!blnDLFileFlg)
                                {
                                    // StartsWith with a string argument compares case-sensitively
                                    // using the current culture, so "tbl" or "TBL" prefixes are
                                    // not resolved.
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        // The item is replaced by whatever DBGetNodeNo returns for
                                        // it, looked up through SqlConn. An exception from the
                                        // lookup aborts this pair and is rethrown.
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                // Worked example: items [A, B, TblX, C] with the flag false give
                                // "A&&&B&&&" plus DBGetNodeNo's result for TblX plus "&&&C". With
                                // the flag true they give "A&&&B&&&TblX&&&C". With exactly two
                                // items the loop does not run and the result is "A&&&B".
                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            // The rebuilt text, not the original schedule text, is stored under
                            // the slot index. A repeated Sunday index throws ArgumentException.
                            TDataList.TransferWeeklySched[0].Add(intIndex, strSchedule);
                        }
                        break;
                    // Monday repeats the Sunday rebuild and stores into slot 1.
                    case "TS_WEEKLY_SCHED_TRANSFER_MON_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            // Monday's rebuilt text goes to TransferWeeklySched[1].
                            TDataList.TransferWeeklySched[1].Add(intIndex, strSchedule);
                        }
                        break;
                    case "TS_WEEKLY_SCHED_TRANSFER_TUE_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            TDataList.TransferWeeklySched[2].Add(intIndex, strSchedule);
                        }
                        break;
                    // Wednesday: same rebuild, slot 3.
                    case "TS_WEEKLY_SCHED_TRANSFER_WED_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            TDataList.TransferWeeklySched[3].Add(intIndex, strSchedule);
                        }
                        break;
                    // THR_VER3 is the Thursday key and uses slot 4.
                    case "TS_WEEKLY_SCHED_TRANSFER_THR_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            TDataList.TransferWeeklySched[4].Add(intIndex, strSchedule);
                        }
                        break;
                    // Friday: same rebuild, slot 5.
                    case "TS_WEEKLY_SCHED_TRANSFER_FRI_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            TDataList.TransferWeeklySched[5].Add(intIndex, strSchedule);
                        }
                        break;
                    // Saturday: same rebuild, stored in slot 6; TransferWeeklySched needs seven
                    // per-day dictionaries.
                    case "TS_WEEKLY_SCHED_TRANSFER_SAT_VER3":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateKeyValue(strValue, ref intIndex, ref strSchedule);
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }

                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            TDataList.TransferWeeklySched[6].Add(intIndex, strSchedule);
                        }
                        break;
                    // The date-based transfer key combines the date grouping of the other readers
                    // with the item rebuild of the weekly transfer cases.
                    case "TS_INDIVIDUAL_SCHED_TRANSFER":
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            SeparateDateKeyValue(strValue, ref strDate, ref intIndex, ref strSchedule);
                            // The date entry is created before the items are rebuilt. If a lookup
                            // then throws for a new date, that date is left behind with an empty
                            // inner dictionary.
                            if (!TDataList.TransferIndividualSched.ContainsKey(strDate))
                            {
                                TDataList.TransferIndividualSched.Add(strDate, new Dictionary<int, string>());
                            }
                            // The schedule text from the date split is broken into items and
                            // rejoined just as for the weekday keys, with items 0 and 1 left as
                            // they are.
                            strarray = SubStringData(strSchedule);
                            strSchedule = GetArrayItem(strarray, 0) + "&&&" + GetArrayItem(strarray, 1);
                            for (int i = 2; i < strarray.Count; i++)
                            {
                                strItem = GetArrayItem(strarray, i);
                                if (!blnDLFileFlg)
                                {
                                    if (strItem.StartsWith("Tbl"))
                                    {
                                        strItem = DBGetNodeNo(SqlConn, strItem);
                                    }
                                }
                                // Each item from index 2 on is appended after "&&&", resolved
                                // first if the flag is false and it starts with "Tbl".
                                strSchedule = strSchedule + "&&&" + strItem;
                            }
                            // The rebuilt text is stored under its date and slot index; a repeated
                            // date-and-index pair throws on Add.
                            TDataList.TransferIndividualSched[strDate].Add(intIndex, strSchedule);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so a lookup or duplicate failure reaches
                // the caller with its original stack trace.
                throw;
            }
        }
    }
}
