namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SupportTool.Forms.SizableDialogDisplay
    {
        /// <summary>
        /// 端末検索応答(0101)の項目位置。
        /// </summary>
        /// <remarks>Positions follow the reply as NetworkCommon splits it (0 is the command).</remarks>
        private enum cSearch0101 : int
        {
            MAC_ADDR_WIZ = 1,
            IP_ADDR = 3,
            SET_PASSWORD = 4,
            MODEL_ADDR = 5,
            DEVICE_NAME = 7,
            TRANSID = 8,
            LAN_ID = 9,
            KEY_TYPE = 10,
            CALL_MARK = 11,
        }

        /// <summary>
        /// 端末検索一覧(gdTerList)の列位置。
        /// </summary>
        /// <remarks>Same columns as COL_TER_*: each reply item lands in the column the rest of the dialog reads.</remarks>
        private enum cTermListCol : int
        {
            CHECK_CONTROL = 0,
            SEND_MSG_NO = 1,
            DEVICE_CLASS = 2,
            ID = 3,
            TYPE = 4,
            IP_ADDRESS = 5,
            PASSWORD = 6,
            MAC_ADDRESS = 7,
            STATUS = 8,
            TRANSID = 9,
            CALL_MARK = 10,
        }

        /// <summary>
        /// 関連付け一覧(gdAssociationList)の列位置。
        /// </summary>
        private enum cAssociationListCol : int
        {
            ADDRESS = 7,
            ASSOCIATION_NAME = 8,
        }
    }
}
