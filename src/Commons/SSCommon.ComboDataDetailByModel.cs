/*
 * Turns a stored setting value into the text shown for it, for a fixed set of sound, tone, message
 * and speed-dial number columns. GetComboDataDetail first tries the user sound table passed in as
 * dicUserSound, when the value is "12" and a sub-value is given. If that yields nothing, it falls
 * back to a built-in table on ComboBoxItems, chosen by the release type and, outside the "IX"
 * release type, by the model key name. Any column not in the list gets its raw value back
 * unchanged. The method keeps no state of its own between calls, so callers need no particular
 * call order.
 */
using System;
using System.Collections.Generic;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Returns the display text for one column value. strValueSub is only used on the user
        /// sound path. dicUserSound is only read there. strKeyName only matters on the non-IX
        /// fallback. A null or empty strValue returns an empty string at once.
        /// </summary>
        public static string GetComboDataDetail(Dictionary<int, List<string>> dicUserSound, string strColName
                                              , string strValue, string strValueSub, string strReleaseType, string strKeyName)
        {
            // strResult is both the return value and the signal checked further down to decide
            // whether the user sound lookup produced text.
            string strResult = string.Empty;
            // Holds the key found by the IX scan. It stays empty when no entry matches.
            string strUserSoundNo = string.Empty;
            bool blnIX = false;

            try
            {
                // This check comes before everything else, so in this case a null dicUserSound or
                // column name is never touched.
                if (string.IsNullOrEmpty(strValue))
                {
                    return strResult;
                }

                // A plain == comparison is exact and case-sensitive, so values such as "ix" or "IX
                // " take the non-IX path.
                if (strReleaseType == "IX")
                {
                    blnIX = true;
                }
                else
                {
                    blnIX = false;
                }
                // A null strColName matches no case label and lands in default, which returns
                // strValue.
                switch (strColName)
                {
                    // All these labels share one body. A column added to this list gets the user
                    // sound lookup followed by the built-in table fallback.
                    case "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO":
                    case "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO":
                    case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO":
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

                        // The user sound lookup runs only when strValue is exactly "12" and a
                        // sub-value is present. strValue is known to be non-null here because of
                        // the early return.
                        if ("12".Equals(strValue) && !string.IsNullOrEmpty(strValueSub))
                        {
                            if (blnIX == true)
                            {
                                // Scans every entry without stopping, so when several entries
                                // match, the last one wins. strValueSub may match either the
                                // second item or the first item of an entry, but the key taken is
                                // always the first item. If nothing matches, strUserSoundNo stays
                                // empty and is still passed on. A null dicUserSound throws here.
                                foreach(List<string> aItem in dicUserSound.Values)
                                {
                                    // The first item is read from the same entry whichever item
                                    // matched, so the key is normalised to the entry's first item.
                                    if (strValueSub.Equals(GetArrayItem(aItem, 1)))
                                    {
                                        strUserSoundNo = GetArrayItem(aItem, 0);
                                    }
                                    else if (strValueSub.Equals(GetArrayItem(aItem, 0)))
                                    {
                                        strUserSoundNo = GetArrayItem(aItem, 0);
                                    }
                                }
                                // On the IX path the lookup uses the key found by the scan, not
                                // strValueSub itself. For example, with an entry ["5", "Door"] and
                                // strValueSub "Door", strUserSoundNo becomes "5" and
                                // GetUserSoundsValue is called with "5".
                                strResult = GetUserSoundsValue(dicUserSound, strUserSoundNo);
                            }
                            else
                            {
                                // Outside IX, the sub-value is passed to GetUserSoundsValue as it
                                // is, with no scan.
                                strResult = GetUserSoundsValue(dicUserSound, strValueSub);
                            }
                        }
                        
                        // A non-empty user sound text ends the case. An empty one falls through to
                        // the built-in tables below, which are looked up with strValue. That
                        // covers both an unmatched sub-value and any value other than "12", so a
                        // "12" with no user sound is itself looked up in those tables.
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            break;
                        }
                        if (blnIX == true)
                        {
                            // The two unlock columns always read the "0" entry of UnlockSound,
                            // whatever the key name.
                            if ("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO" == strColName || "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO" == strColName)
                            {
                                strResult = GetDicsValue(ComboBoxItems.UnlockSound["0"], strValue);
                            }
                            else if ("FU_PAGING_NOTICE_TONE_KIND_NO" == strColName
                                || "DS_PAGING_NOTICE_TONE_KIND_NO" == strColName)
                            {
                                // Both paging notice columns share one table on the IX path.
                                strResult = GetDicsValue(ComboBoxItems.PagingNoticeTone, strValue);
                            }
                            else
                            {
                                // Every other listed column on the IX path uses the default sound
                                // table.
                                strResult = GetDicsValue(ComboBoxItems.DefaultSound, strValue);
                            }
                        }
                        else
                        {
                            // Exact comparisons on the model key. These four keys share one table.
                            if ("IX-EA" == strKeyName 
                                || "IX-EAT" == strKeyName
                                || "IX-DVM" == strKeyName
                                || "IX-FA" == strKeyName)
                            {
                                strResult = GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, strValue);
                            }
                            else if ("IX-SPMIC" == strKeyName)
                            {
                                // Only the exact "IX-SPMIC" key reaches this table.
                                strResult = GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, strValue);
                            }
                            else if ("IX-SOFT" == strKeyName)
                            {
                                // Only the exact "IX-SOFT" key reaches this table.
                                strResult = GetDicsValue(ComboBoxItems.DefaultSoundVer3SOFT, strValue);
                            }
                            else
                            {
                                // Any other key name, including null or empty, uses this general
                                // table.
                                strResult = GetDicsValue(ComboBoxItems.DefaultSoundVer3, strValue);
                            }
                        }
                        // Whatever GetDicsValue returned is kept as the result, even an empty
                        // string. No further fallback follows.
                        break;

                    default:
                        // Columns outside the list get no lookup. The raw value is echoed back, so
                        // a caller can pass any column through this method safely.
                        strResult = strValue;
                        break;
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack trace intact, so callers see
                // exactly what the lookups raised.
                throw;
            }
            // Apart from the early return for an empty value, this is the only exit, so every
            // lookup path ends here.
            return strResult;
        }
    }
}
