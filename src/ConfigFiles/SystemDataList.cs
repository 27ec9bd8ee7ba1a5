/*
 * Holds system setting definitions; the nested enum names the two transmission types, IPv4 and
 * IPv6.
 */
namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// システム設定値の定義
    /// </summary>
    public static class SystemDataList
    {
        /// <summary>通信種別（SystemSetting.XMLのTRANS_METHOD）</summary>
        public enum TransmissionType
        {
            IPv4,
            IPv6
        }
    }
}
