/*
 * Holds the string constants that the normality check uses: configuration key names, the two
 * transmission mode names, the terminal kind codes in the address book, and device type names.
 * Most key names are literals whose text matches their identifier. The IP terminal kind and every
 * device type name are taken from Device constants, so they always carry the same text as Device.
 * Because these are const fields, each value is copied into the code that uses it when that code
 * is compiled, so any change here reaches other assemblies only when they are rebuilt.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 正常性チェックで扱う設定キー名・機器種別名・固定値
    /// </summary>
    public static class ConfigDefine
    {
        #region 設定キー名
        /// <summary>
        /// These three identifiers are shorter than their values. The strings carry the BI_ prefix,
        /// which is also the form the terminal list check reads as grid column names, such as
        /// "BI_NODE_NO" and "BI_DEVICE_TYPE".
        /// </summary>
        public const string NodeNo = "BI_NODE_NO";
        public const string Location = "BI_LOCATION";
        public const string DeviceType = "BI_DEVICE_TYPE";
        /// <summary>
        /// From here to the end of the region, each identifier has the same text as its value.
        /// Renaming one of these identifiers therefore breaks the match between the name and the
        /// key it stands for.
        /// </summary>
        public const string SI_ADDRESS_ASSO_IPCAMERA = "SI_ADDRESS_ASSO_IPCAMERA";
        public const string SI_ADDRESS_BOOK = "SI_ADDRESS_BOOK";
        public const string SI_ADDRESS_BOOK_VER3 = "SI_ADDRESS_BOOK_VER3";
        public const string SI_OTHER_PRODUCT_BOOK = "SI_OTHER_PRODUCT_BOOK";
        public const string SI_OTHER_PRODUCT_BOOK_VER3 = "SI_OTHER_PRODUCT_BOOK_VER3";
        public const string CA_DP_CALL_DST = "CA_DP_CALL_DST";
        /// <summary>
        /// The nine contact group keys in this set differ only in their two-digit suffix, which
        /// runs from 01 to 09. The VER3 set below has a different prefix and runs from 01 to 10.
        /// </summary>
        public const string FU_DP_CONTACT_GROUP01 = "FU_DP_CONTACT_GROUP01";
        public const string FU_DP_CONTACT_GROUP02 = "FU_DP_CONTACT_GROUP02";
        public const string FU_DP_CONTACT_GROUP03 = "FU_DP_CONTACT_GROUP03";
        public const string FU_DP_CONTACT_GROUP04 = "FU_DP_CONTACT_GROUP04";
        public const string FU_DP_CONTACT_GROUP05 = "FU_DP_CONTACT_GROUP05";
        public const string FU_DP_CONTACT_GROUP06 = "FU_DP_CONTACT_GROUP06";
        public const string FU_DP_CONTACT_GROUP07 = "FU_DP_CONTACT_GROUP07";
        public const string FU_DP_CONTACT_GROUP08 = "FU_DP_CONTACT_GROUP08";
        public const string FU_DP_CONTACT_GROUP09 = "FU_DP_CONTACT_GROUP09";
        /// <summary>
        /// A separate set with the CA_ prefix and a _VER3 suffix. It has ten entries, one more than
        /// the FU_ set above.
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
        /// <summary>
        /// The primary SIP address has one key for each address family. Which one applies depends
        /// on the transmission mode named by the IPv4 and IPv6 constants below.
        /// </summary>
        public const string NE_IPV4_PRIMARY_SIP_ADDR = "NE_IPV4_PRIMARY_SIP_ADDR";
        public const string NE_IPV6_PRIMARY_SIP_ADDR = "NE_IPV6_PRIMARY_SIP_ADDR";
        #endregion

        #region 通信方式（SystemSettingData.Transmission）
        /// <summary>
        /// These are the two transmission values. The terminal list check compares
        /// MainDataList.SystemData.Transmission with the literal "IPv6", which has the same text as
        /// the IPv6 constant here.
        /// </summary>
        public const string IPv4 = "IPv4";
        public const string IPv6 = "IPv6";
        #endregion

        #region アドレス帳の端末種別
        /// <summary>
        /// The first two kind codes are plain literals. The IP terminal code is linked to Device,
        /// so the address book value and the Device value can never differ.
        /// </summary>
        public const string StringOne = "1";
        public const string StringTwo = "2";
        //! IP端末（Device.VALUE_IP_TERMINAL_ADDRESS_BOOK と同じ）
        public const string StringThirteen = Device.VALUE_IP_TERMINAL_ADDRESS_BOOK;
        #endregion

        #region 機器種別名
        /// <summary>
        /// Every device type name is an alias of a Device constant. A name is changed in Device,
        /// and the change reaches this list the next time this code is built.
        /// </summary>
        public const string IX_SOFT = Device.VALUE_MACHINE_TYPE_SOFT;
        public const string IX_DVM = Device.VALUE_MACHINE_TYPE_DVM;
        public const string IX_EAT = Device.VALUE_MACHINE_TYPE_EAT;
        public const string IX_EA = Device.VALUE_MACHINE_TYPE_EA;
        public const string IX_DBT = Device.VALUE_MACHINE_TYPE_DBT;
        public const string IX_DA = Device.VALUE_MACHINE_TYPE_DA;
        public const string IX_BBT = Device.VALUE_MACHINE_TYPE_BBT;
        public const string IX_BA = Device.VALUE_MACHINE_TYPE_BA;
        public const string IX_MV7T = Device.VALUE_MACHINE_TYPE_MV7T;
        public const string IX_MV7 = Device.VALUE_MACHINE_TYPE_MV7;
        public const string IX_RST = Device.VALUE_MACHINE_TYPE_RST;
        public const string IX_RS = Device.VALUE_MACHINE_TYPE_RS;
        public const string IX_DVT = Device.VALUE_MACHINE_TYPE_DVT;
        public const string IX_DV = Device.VALUE_MACHINE_TYPE_DV;
        public const string IX_SS_2GT = Device.VALUE_MACHINE_TYPE_SS_2GT;
        public const string IX_SS_2G = Device.VALUE_MACHINE_TYPE_SS_2G;
        public const string IX_SPMIC = Device.VALUE_MACHINE_TYPE_SPMIC;
        public const string IXW_MA = Device.VALUE_MACHINE_TYPE_W_MA;
        #endregion
    }
}
