using System.Windows.Forms;

namespace SupportTool.Forms
{
    /// <summary>
    /// 親画面（メイン画面）の基底クラス
    /// </summary>
    /// <remarks>
    /// 子画面 (ChildDisplay) を MDI 子として表示する MDI コンテナ。
    /// </remarks>
    public class ParentDisplay : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParentDisplay()
        {
            this.IsMdiContainer = true;
        }
    }
}
