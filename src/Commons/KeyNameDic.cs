/*
 * Holds string constants for setting keys and one control name, each value identical to the
 * constant's name. Because they are const, they can serve as switch case labels, and their values
 * are compiled into every caller.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 設定キー名・コントロール名（値は名前そのもの）
    /// </summary>
    public static class KeyNameDic
    {
        /// <summary>
        /// The ten contact group keys are numbered 01 to 10 with two zero-padded digits. A name
        /// built in a loop therefore needs formatting such as i.ToString("00") to match them.
        /// </summary>
        public const string CA_DP_CONTACT_GROUP01_VER3 = "CA_DP_CONTACT_GROUP01_VER3";
        public const string CA_DP_CONTACT_GROUP02_VER3 = "CA_DP_CONTACT_GROUP02_VER3";
        public const string CA_DP_CONTACT_GROUP03_VER3 = "CA_DP_CONTACT_GROUP03_VER3";
        public const string CA_DP_CONTACT_GROUP04_VER3 = "CA_DP_CONTACT_GROUP04_VER3";
        public const string CA_DP_CONTACT_GROUP05_VER3 = "CA_DP_CONTACT_GROUP05_VER3";
        public const string CA_DP_CONTACT_GROUP06_VER3 = "CA_DP_CONTACT_GROUP06_VER3";
        public const string CA_DP_CONTACT_GROUP07_VER3 = "CA_DP_CONTACT_GROUP07_VER3";
        public const string CA_DP_CONTACT_GROUP08_VER3 = "CA_DP_CONTACT_GROUP08_VER3";
        public const string CA_DP_CONTACT_GROUP09_VER3 = "CA_DP_CONTACT_GROUP09_VER3";
        public const string CA_DP_CONTACT_GROUP10_VER3 = "CA_DP_CONTACT_GROUP10_VER3";
        public const string gdSysConf = "gdSysConf";
        public const string BI_ADMIN_ID = "BI_ADMIN_ID";
        public const string FU_CALL_TONE_KIND = "FU_CALL_TONE_KIND";
        public const string FU_CALL_TONE_KIND_VER2 = "FU_CALL_TONE_KIND_VER2";
        public const string FU_CONTACT_CALL_SOUND = "FU_CONTACT_CALL_SOUND";
        public const string FU_CONTACT_CALL_SOUND_VER2 = "FU_CONTACT_CALL_SOUND_VER2";
    }
}
