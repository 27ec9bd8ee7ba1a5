namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// ツリーメニュー表示用クラス
    /// ツリーのデータ取得に使用
    /// </summary>
    public class TreeMenuData
    {
        #region 定義
        //プロパティがこのクラスでpubricなのでここでも定義
        //p-でプライベートを継承 先にプロパティが記載
        private string m_KeyName = string.Empty; //キー名
        //p- ツリーノードに表示する文字
        private string m_NodeText = string.Empty;
        //p- 複数階層目
        private string m_LEVEL0 = string.Empty;
        //p- ツリーのレベル
        private int m_NodeLevel;
        //p- コピペ可否 ユニットVのAC入力で使用
        private bool m_CanCopy; 
        #endregion

        #region プロパティ
        /// <summary>
        /// These are plain pass-through properties with no checks. The strings start as empty
        /// rather than null, NodeLevel starts at 0 and CanCopy at false until set.
        /// </summary>
        public int NodeLevel
        {
            get { return m_NodeLevel; }
            set { m_NodeLevel = value; }
        }

        /// <summary>
        /// PCAのキー
        /// </summary>
        public string KeyName
        {
            get { return m_KeyName; }
            set { m_KeyName = value; }
        }

        /// <summary>
        /// ツリーのノードに表示する名称
        /// </summary>
        public string NodeText
        {
            get { return m_NodeText; }
            set { m_NodeText = value; }
        }

        /// <summary>
        /// Returned as stored; nothing in this class ties it to NodeLevel.
        /// </summary>
        public string LEVEL0
        {
            get { return m_LEVEL0; }
            set { m_LEVEL0 = value; }
        }

        /// <summary>
        /// コピペ可否 ユニットVのAC入力で使用
        /// </summary>
        public bool CanCopy
        {
            get { return m_CanCopy; }
            set { m_CanCopy = value; }
        }
        #endregion
    }
}
