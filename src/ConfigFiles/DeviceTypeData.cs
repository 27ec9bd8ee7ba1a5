namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// 機種定義データ
    /// DeviceTypeList XMLのDEVICE要素1件分（MainDataList.DeviceTypesの値、SETTINGDATAがキー）
    /// </summary>
    public class DeviceTypeData
    {
        #region プロパティ
        /// <summary>機種名 (KEYNAME)</summary>
        public string KeyName { get; set; } = string.Empty;

        /// <summary>表示用機種名 (TYPENAME)</summary>
        public string TypeName { get; set; } = string.Empty;

        /// <summary>設定ファイル上の機種コード BI_DEVICE_TYPE (SETTINGDATA)</summary>
        public string SettingData { get; set; } = string.Empty;

        /// <summary>機種フラグ (ITEMFLAG)</summary>
        public string ItemFlag { get; set; } = string.Empty;

        /// <summary>クラス名 (CATEGORY)</summary>
        public string Category { get; set; } = string.Empty;

        /// <summary>表示順 (DISPLAYNO)</summary>
        public string DisplayNo { get; set; } = string.Empty;

        /// <summary>ファームウェア名 (FIRMWARENAME)</summary>
        public string FirmWareName { get; set; } = string.Empty;

        /// <summary>端末名称の初期値 (INITIALNAME)</summary>
        public string InitialName { get; set; } = string.Empty;

        /// <summary>端末名称読みの初期値 (INITIALNAMEKANA)</summary>
        public string InitialNameKana { get; set; } = string.Empty;

        /// <summary>セキュリティファームウェア名 (SECURITYFWNAME)</summary>
        public string SecurityFwName { get; set; } = string.Empty;
        #endregion
    }
}
