/*
 * Holds string constants that name setting items, each equal to its own name. Code can use them in
 * place of typed literals, so a misspelt key fails to compile instead of failing silently.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 項目キー名（値はキー名そのもの）
    /// </summary>
    public static class ItemKeyNames
    {
        public const string CU_CONTACT_OUTPUT_1_NAME = "CU_CONTACT_OUTPUT_1_NAME";
        public const string CA_RING_CONF_TONE = "CA_RING_CONF_TONE";
        public const string FU_REC_MODE = "FU_REC_MODE";
        public const string FU_CHIME_WEEKLY_SCHED_SUN = "FU_CHIME_WEEKLY_SCHED_SUN";
        public const string TS_CALL_REPORT_TRANSFER = "TS_CALL_REPORT_TRANSFER";
        /// <summary>
        /// The seven _VER3 constants differ only in the day part, SUN through SAT. Thursday is
        /// written THR, not THU, so a key built from day abbreviations must use these exact
        /// spellings.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_SUN_VER3 = "TS_WEEKLY_SCHED_TRANSFER_SUN_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_MON_VER3 = "TS_WEEKLY_SCHED_TRANSFER_MON_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_TUE_VER3 = "TS_WEEKLY_SCHED_TRANSFER_TUE_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_WED_VER3 = "TS_WEEKLY_SCHED_TRANSFER_WED_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_THR_VER3 = "TS_WEEKLY_SCHED_TRANSFER_THR_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_FRI_VER3 = "TS_WEEKLY_SCHED_TRANSFER_FRI_VER3";
        public const string TS_WEEKLY_SCHED_TRANSFER_SAT_VER3 = "TS_WEEKLY_SCHED_TRANSFER_SAT_VER3";
        public const string TS_INDIVIDUAL_SCHED_TRANSFER = "TS_INDIVIDUAL_SCHED_TRANSFER";
    }
}
