/*
 * Two plain data holders with no logic: one records a selected terminal's number and type plus
 * copy options, the other holds one sound entry's number, file name and size as auto-properties.
 */
namespace SupportTool.ConfigFiles
{
    #region 選択中のグループ装置情報データ
    /*! 選択中のグループ装置情報データ
    * @details 03-11① グループ装置管理で選択した端末情報
    */
    public class SelectPanelTerminal
    {
        private string m_TerminalNumber = string.Empty; //!< 選択した端末の番号
        private string m_DeviceType     = string.Empty; //!< 端末種別
        /// <summary>
        /// Starts at -1, which no list index can equal, until a copy target is assigned; any int is
        /// accepted.
        /// </summary>
        private int m_SelectCopyIndex   = -1; //!< 設定コピー先
        /// <summary>
        /// A new instance starts with AllCopy true and DeviceTypeCopy false.
        /// </summary>
        private bool m_AllCopy          = true; //!< 設定データ引継ぎ
        private bool m_DeviceTypeCopy;      //!< 同種装置のみ反映フラグ

        public string TerminalNumber
        {
            get { return m_TerminalNumber; }
            set { m_TerminalNumber = value; }
        }
        public string DeviceType
        {
            get { return m_DeviceType; }
            set { m_DeviceType = value; }
        }
        public int SelectCopyIndex
        {
            get { return m_SelectCopyIndex; }
            set { m_SelectCopyIndex = value; }
        }
        public bool AllCopy
        {
            get { return m_AllCopy; }
            set { m_AllCopy = value; }
        }
        public bool DeviceTypeCopy
        {
            get { return m_DeviceTypeCopy; }
            set { m_DeviceTypeCopy = value; }
        }
    }
    #endregion

    #region サウンド情報データ
    /*! 03-32 音声/音色リストで扱う
     */
    public class SoundList
    {
        // ソートするので、Getter、Setterを立て、プロパティを管理します。
        public int m_no { get; set; }     //!< No
        public string m_fname { get; set; }  //!<ファイル名
        public long m_size { get; set; } //!< ファイルサイズ

        /// <summary>
        /// The empty constructor leaves m_fname null and m_no and m_size at 0 until assigned.
        /// </summary>
        public SoundList()
        {
        }
    }
    #endregion
}
