/*
 * Gathers the string keys that the call group creation screen uses for its nodes and headers, plus
 * two release type values. Because they are const, their values are copied into callers at compile
 * time.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 呼出グループ作成画面のノード・ヘッダーキーとリリース種別
    /// </summary>
    public static class SiConst
    {
        public const string TN_SI_CALL_GROUP_INFO = "SI_CALL_GROUP_INFO";
        public const string TN_SI_CALL_GROUP_INFO_NO = "SI_CALL_GROUP_INFO_NO";
        public const string TN_SI_CALL_GROUP_INFO_NAME = "SI_CALL_GROUP_INFO_NAME";
        public const string TN_SI_CALL_GROUP_INFO_KANA = "SI_CALL_GROUP_INFO_KANA";
        public const string TN_SI_CALL_GROUP_VER3 = "SI_CALL_GROUP_VER3";
        public const string TN_SI_CALL_GROUP_VER3_KIND = "SI_CALL_GROUP_VER3_KIND";
        public const string TN_SI_CALL_GROUP_VER3_TOTAL = "SI_CALL_GROUP_VER3_TOTAL";
        public const string TN_SI_CALL_GROUP_COM_MODE_SOUND = "SI_CALL_GROUP_COM_MODE_SOUND";
        public const string TN_SI_CALL_GROUP_COM_MODE_PICTURE = "SI_CALL_GROUP_COM_MODE_PICTURE";
        //! SSCommon.ChkReleaseType の戻り値
        public const string DEVECE_STATUS_IX = "IX";
        /// <summary>
        /// Compared with ==, "IX" and "NewIX" stay distinct, but a suffix test such as
        /// EndsWith("IX") would match "NewIX" as well.
        /// </summary>
        public const string DEVECE_STATUS_NEWIX = "NewIX";
    }
}
