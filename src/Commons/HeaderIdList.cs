/*
 * Holds string constants that name list header columns. Each value is spelled exactly like its
 * constant, and because they are const strings, the compiler copies them into every caller.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 一覧ヘッダーのキー名（値はキー名そのもの）
    /// </summary>
    public static class HeaderIdList
    {
        public const string CONS_SELECT = "CONS_SELECT";
        public const string BI_NODE_NO = "BI_NODE_NO";
        public const string BI_DEVICE_NAME = "BI_DEVICE_NAME";
        public const string BI_LOCATION = "BI_LOCATION";
        public const string BI_DEVICE_TYPE = "BI_DEVICE_TYPE";
        public const string SQMOD_STATUS = "SQMOD_STATUS";
        public const string BI_ASSOCIATION_KEY = "BI_ASSOCIATION_KEY";
    }
}
