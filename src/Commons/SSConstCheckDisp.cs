/*
 * Names the display-switch setting keys as string constants whose values equal their own
 * identifiers, so code can use the identifier instead of a literal and the compiler catches a
 * misspelling. Because they are const, each value is copied into the calling code at compile time,
 * so changing one means rebuilding every caller.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 表示切替で扱う設定キー名（値はキー名そのもの）
    /// </summary>
    public static class SSConstCheckDisp
    {
        public const string SI_ADDRESS_BOOK = "SI_ADDRESS_BOOK";
        public const string SI_NODE_LOCATION = "SI_NODE_LOCATION";
        public const string PA_ALL_PAGING_DST = "PA_ALL_PAGING_DST";
        public const string FU_UNLOCK_SOUND = "FU_UNLOCK_SOUND";
        public const string CA_AUTO_ANSWER = "CA_AUTO_ANSWER";
        public const string BI_NODE_NO = "BI_NODE_NO";
        public const string BI_LOCATION = "BI_LOCATION";
        public const string SI_IP_TERMINAL_LOC = "SI_IP_TERMINAL_LOC";
        /// <summary>
        /// Holds the same text as SiConst.TN_SI_CALL_GROUP_INFO, so the two constants compare equal
        /// and name the same key.
        /// </summary>
        public const string SI_CALL_GROUP_INFO = "SI_CALL_GROUP_INFO";
        public const string CA_DP_CONTACT_GROUP01_VER3 = "CA_DP_CONTACT_GROUP01_VER3";
        public const string TS_CALL_REPORT_TRANSFER = "TS_CALL_REPORT_TRANSFER";
        public const string DS_SPEEDDIAL_BTN_1_MODE = "DS_SPEEDDIAL_BTN_1_MODE";
        public const string DS_UNLOCK_OPERATION_GROUP1 = "DS_UNLOCK_OPERATION_GROUP1";
        public const string TS_ABSENCE_TRANSFER = "TS_ABSENCE_TRANSFER";
        public const string TS_DELAY_TRANSFER = "TS_DELAY_TRANSFER";
    }
}
