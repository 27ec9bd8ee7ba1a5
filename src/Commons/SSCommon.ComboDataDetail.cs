/*
 * Turns a grid cell's stored value into the detail text shown for it, based on which column the
 * cell belongs to. For the listed sound, tone, message and speed-dial columns, it first tries a
 * user sound lookup in the supplied dictionary. If that gives nothing, it falls back to a fixed
 * table in ComboBoxItems keyed by the value. Every other column gets its raw value back unchanged.
 * The release type decides how the user sound number is resolved and which fallback table is used.
 * Nothing is kept between calls: all state comes from the arguments and the static tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
		/// セルの値に表示する詳細情報を取得
		/// </summary>
		public static string GetComboDataDetail(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> dicUserSound, string strColName, string strValue, string strValueSub, string strReleaseType)
        {
            // Stays empty until a branch fills it. An empty result after the user sound step is
            // exactly what triggers the table fallback further down.
            string strResult = string.Empty;
            // Holds the user sound number found by scanning the dictionary. If no entry matches,
            // it stays empty, and that empty value is what gets passed to the lookup.
            string strTmpUserSoundNo = string.Empty;
            // Set from the release type; it selects both the dictionary scan for the user sound
            // number and the release-specific fallback tables.
            bool blnWorkStation_Rel = false;
            

            try
            {
                // A null or empty value returns before the column is examined. So even unlisted
                // columns give an empty string here, not their raw value.
                if (string.IsNullOrEmpty(strValue))
                {
                    return strResult;
                }

                // Only the exact, case-sensitive text "IX" selects the first mode. Any other text,
                // including null, takes the second path.
                if (strReleaseType == "IX")
                {
                    blnWorkStation_Rel = true;
                }
                else
                {
                    blnWorkStation_Rel = false;
                }

                // The string switch matches column names exactly. A name that differs in case or
                // spelling falls to default and is shown as its raw value.
                switch (strColName)
                {
                    // All of these column names share one branch: the user sound lookup first,
                    // then a table keyed by the value.
                    case "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO":
                    case "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO":
                    case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO":
                    case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO":
                    case "CA_RING_CONF_TONE_VER3_NO":
                    case "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO":
                    case "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO":
                    case "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO":
                    case "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO":
                    case "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO":
                    case "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO":
                    case "CA_CALL_BUSY_TONE_VER3_NO":
                    case "CA_CALL_ERR_TONE_VER3_NO":
                    case "CA_RINGING_TONE_VER3_NO":
                    case "CA_RING_TONE_KIND_NODE_NO":
                    case "CA_RING_TONE_KIND_CALL_USUALLY_NO":
                    case "CA_RING_TONE_KIND_CALL_PRIORITY_NO":
                    case "CA_RING_TONE_KIND_CALL_URGENT_NO":
                    case "CA_RING_TONE_KIND_INPUT_USUALLY_NO":
                    case "CA_RING_TONE_KIND_INPUT_PRIORITY_NO":
                    case "CA_RING_TONE_KIND_INPUT_URGENT_NO":
                    case "PA_CONTACT_INPUT1_DST_SOUND_NO":
                    case "PA_CONTACT_INPUT2_DST_SOUND_NO":
                    case "PA_CONTACT_INPUT3_DST_SOUND_NO":
                    case "PA_CONTACT_INPUT4_DST_SOUND_NO":
                    case "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO":
                    case "FU_PAGING_NOTICE_TONE_KIND_NO":
                    case "FU_LOCATION_MESSAGE_TALK_NO":
                    case "FU_LOCATION_MESSAGE_KEY_NO_1":
                    case "FU_LOCATION_MESSAGE_KEY_NO_2":
                    case "FU_LOCATION_MESSAGE_KEY_NO_3":
                    case "FU_LOCATION_MESSAGE_KEY_NO_4":
                    case "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_MON_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_TUE_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_WED_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_THR_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_FRI_SOUND_NO":
                    case "FU_CHIME_WEEKLY_SCHED_SAT_SOUND_NO":
                    case "FU_CHIME_INDIVIDUAL_SCHED_SOUND_NO":
                    case "DS_SPEEDDIAL_BTN_1_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_1_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_2_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_2_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_3_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_3_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_4_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_4_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_5_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_5_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_6_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_6_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_7_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_7_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_8_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_8_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_9_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_9_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_AMPA_NO":
                    case "DS_TIMEOUT_TONE_KIND_NO":
                    case "DS_END_NOTICE_TONE_KIND_NO":
                    case "DS_RECEIVE_NOTICE_TONE_KIND_NO":
                    case "DS_PAGING_NOTICE_TONE_KIND_NO":
                    case "DS_AUTO_RECEIVE_TONE_KIND_NO":
                    case "DS_RESERVE_TONE_KIND_NO":
                    case "DS_KEY_RECEPTION_TONE1_KIND_NO":
                    case "DS_ERROR_TONE_KIND_NO":
                    case "DS_TALK_START_MESSAGE_KIND_NO":
                    case "DS_MONITORING_NOTICE_TONE_KIND_NO":
                        // The user sound path runs only when the value is exactly the text "12"
                        // and a sub value is present. Otherwise strResult stays empty and the
                        // fallback below handles the cell. For example, value "12" with an empty
                        // sub value goes straight to the fallback.
                        if (strValue.Equals("12") && !string.IsNullOrEmpty(strValueSub))
                        {
                            if (blnWorkStation_Rel)
                            {
                                // Under "IX", the sub value may match either item 1 or item 0 of a
                                // dictionary entry, as returned by GetArrayItem. Either way, item
                                // 0 of that entry is kept as the number to look up. The loop does
                                // not stop on a match, so when several entries match, the last one
                                // visited wins.
                                foreach (List<string> value in dicUserSound.Values)
                                {
                                    // Both branches assign item 0 of the same entry. The order of
                                    // the two tests therefore only affects whether an entry
                                    // matches, not what is taken from it.
                                    if (strValueSub.Equals(GetArrayItem(value, 1)))
                                    {
                                        strTmpUserSoundNo = GetArrayItem(value, 0);
                                    }
                                    else if (strValueSub.Equals(GetArrayItem(value, 0)))
                                    {
                                        strTmpUserSoundNo = GetArrayItem(value, 0);
                                    }
                                }

                                // Example: with sub value "5", an entry whose item 1 is "5" and
                                // item 0 is "3" sets the number to "3". That number is then passed
                                // with the dictionary to GetUserSoundsValue. If nothing matched,
                                // the empty number is passed instead.
                                strResult = GetUserSoundsValue(dicUserSound, strTmpUserSoundNo);
                            }
                            else
                            {
                                // Outside "IX", the sub value itself is used as the user sound
                                // number, with no scan of the dictionary entries.
                                strResult = GetUserSoundsValue(dicUserSound, strValueSub);
                            }
                        }

                        // Runs both when the user sound path was skipped and when it returned an
                        // empty string. A user sound that cannot be resolved is therefore still
                        // shown through the table entry for strValue, such as "12".
                        if (string.IsNullOrEmpty(strResult))
                        {
                            if (blnWorkStation_Rel)
                            {
                                // The two unlock columns use the table stored under key "0" in
                                // ComboBoxItems.UnlockSound. Changing that key changes which table
                                // every unlock column reads.
                                if ("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO" == strColName
                                    || "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO" == strColName)
                                {
                                    strResult = GetDicsValue(ComboBoxItems.UnlockSound["0"], strValue);
                                }
                                else if ("FU_PAGING_NOTICE_TONE_KIND_NO" == strColName
                                    || "DS_PAGING_NOTICE_TONE_KIND_NO" == strColName)
                                {
                                    // The two paging notice columns have their own table. Every
                                    // other listed column uses DefaultSound in this mode.
                                    strResult = GetDicsValue(ComboBoxItems.PagingNoticeTone, strValue);
                                }
                                else
                                {
                                    strResult = GetDicsValue(ComboBoxItems.DefaultSound, strValue);
                                }
                            }
                            else
                            {
                                // Outside "IX", every listed column, including the unlock and
                                // paging columns, uses the single DefaultSoundVer3 table.
                                strResult = GetDicsValue(ComboBoxItems.DefaultSoundVer3, strValue);
                            }
                        }
                        // The break ends the shared branch so the default pass-through is not
                        // applied to listed columns.
                        break;
                    default:
                        // Columns not in the list pass through unchanged. For example, column
                        // "DS_OTHER" with value "3" returns "3", and no dictionary or table is
                        // consulted.
                        strResult = strValue;
                        break;
                }

            }
            catch (Exception)
            {
                // The bare throw passes any exception to the caller with its original stack trace;
                // nothing is caught, logged or replaced here.
                throw;
            }

            // Returns whichever text the chosen branch produced: the user sound result, the table
            // result, or the raw value.
            return strResult;
        }
    }
}
