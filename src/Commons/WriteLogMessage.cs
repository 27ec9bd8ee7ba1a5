/*
 * Supplies the fixed pieces of the MethodCommon check log lines. Each middle piece carries its own
 * "::" separator, so callers join them with no extra delimiters; for example, 01 + "X" + 02 + "7"
 * + 03 + "K" + 04 + "1" + 05 gives "Error::MethodCommon::X::TermNo=7::Key=K::Value=1 is not
 * consistent".
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 正常性チェック（MethodCommon）のログ文言。
    /// 01 + メソッド名 + 02/06 + 端末番号 + 03 + キー + 04 + 値 + 結果(05/07/08) の順に連結して使う
    /// </summary>
    public static class WriteLogMessage
    {
        public const string MethodCommon_01 = "Error::MethodCommon::";
        public const string MethodCommon_02 = "::TermNo=";
        public const string MethodCommon_03 = "::Key=";
        public const string MethodCommon_04 = "::Value=";
        public const string MethodCommon_05 = " is not consistent";
        public const string MethodCommon_06 = "::IPTermNo=";
        public const string MethodCommon_07 = " is not in the location list";
        public const string MethodCommon_08 = " is full";
        /// <summary>
        /// Pieces 09 to 11 begin with "::" like 02 to 04, so they join the same way, while the two
        /// Error texts start with a space instead.
        /// </summary>
        public const string MethodCommon_09 = "::DeviceType=";
        public const string MethodCommon_10 = "::IPAddress=";
        public const string MethodCommon_11 = "::SIPAddress=";
        public const string Error = " Error";
        public const string Error_Term_Nothing = " Terminal Nothing";
    }
}
