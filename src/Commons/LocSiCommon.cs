/*
 * Holds the string keys, call-method codes, item positions and call-group count limits used by the
 * call group creation screen code.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 呼出グループ作成画面の定数
    /// </summary>
    public static class LocSiCommon
    {
        public const string BiNodeNo = "BI_NODE_NO";
        public const string BiDeviceType = "BI_DEVICE_TYPE";
        public const string BIDeviceName = "BI_DEVICE_NAME";
        //! 通話方法（0:なし 1:U 2:M）
        public const string Number0 = "0";
        public const string Number1 = "1";
        public const string Number2 = "2";
        //! 呼出グループ情報の項目位置（No, 名称, よみ）
        public const int maxnum0 = 0;
        public const int maxnum1 = 1;
        public const int maxnum2 = 2;
        //! 呼出グループ数
        public const int maxvalue50 = 50;
        public const int maxvalue99 = 99;
    }
}
