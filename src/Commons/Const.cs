/*
 * Gives a second set of names, all with the G_IX_KIND_ prefix, to device type names that Device
 * already defines. Each one is a compile-time alias and always equals its Device constant. The set
 * overlaps with ConfigDefine's device names but also covers SS, FA, DB, BB and MV, which
 * ConfigDefine lacks.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 機器種別名（Device の定数と同じ値）
    /// </summary>
    public static class Const
    {
        public const string G_IX_KIND_MV7 = Device.VALUE_MACHINE_TYPE_MV7;
        public const string G_IX_KIND_MV7T = Device.VALUE_MACHINE_TYPE_MV7T;
        public const string G_IX_KIND_SOFT = Device.VALUE_MACHINE_TYPE_SOFT;
        public const string G_IX_KIND_DV = Device.VALUE_MACHINE_TYPE_DV;
        public const string G_IX_KIND_DVT = Device.VALUE_MACHINE_TYPE_DVT;
        public const string G_IX_KIND_SS = Device.VALUE_MACHINE_TYPE_SS;
        public const string G_IX_KIND_EA = Device.VALUE_MACHINE_TYPE_EA;
        public const string G_IX_KIND_EAT = Device.VALUE_MACHINE_TYPE_EAT;
        public const string G_IX_KIND_DVM = Device.VALUE_MACHINE_TYPE_DVM;
        public const string G_IX_KIND_FA = Device.VALUE_MACHINE_TYPE_FA;
        public const string G_IX_KIND_SS_2G = Device.VALUE_MACHINE_TYPE_SS_2G;
        public const string G_IX_KIND_SS_2GT = Device.VALUE_MACHINE_TYPE_SS_2GT;
        public const string G_IX_KIND_DA = Device.VALUE_MACHINE_TYPE_DA;
        public const string G_IX_KIND_DB = Device.VALUE_MACHINE_TYPE_DB;
        public const string G_IX_KIND_DBT = Device.VALUE_MACHINE_TYPE_DBT;
        public const string G_IX_KIND_BA = Device.VALUE_MACHINE_TYPE_BA;
        public const string G_IX_KIND_BB = Device.VALUE_MACHINE_TYPE_BB;
        public const string G_IX_KIND_BBT = Device.VALUE_MACHINE_TYPE_BBT;
        public const string G_IX_KIND_RS = Device.VALUE_MACHINE_TYPE_RS;
        public const string G_IX_KIND_RST = Device.VALUE_MACHINE_TYPE_RST;
        public const string G_IX_KIND_SPMIC = Device.VALUE_MACHINE_TYPE_SPMIC;
        public const string G_IX_KIND_MV = Device.VALUE_MACHINE_TYPE_MV;
        /// <summary>
        /// This one name uses the G_IXW_KIND_ prefix instead, and it maps to
        /// VALUE_MACHINE_TYPE_W_MA.
        /// </summary>
        public const string G_IXW_KIND_MA = Device.VALUE_MACHINE_TYPE_W_MA;
    }
}
