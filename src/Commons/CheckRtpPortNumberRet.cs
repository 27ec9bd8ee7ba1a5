namespace SupportTool.PhoneServiceMods
{
    /// <summary>
    /// ErrChkCommon.CheckRtpPortNumber の戻り値
    /// </summary>
    public enum CheckRtpPortNumberRet
    {
        Normal = 0,
        StartPortError = -1,
        //! 開始ポート番号 ＞ 終了ポート番号
        EndPortError = -2,
        //! ポート範囲が必要数に満たない
        IllegalPortNumber = -3
    }
}
