using System.Windows.Forms;

namespace SupportTool.Forms
{
    /// <summary>
    /// 子画面の基底クラス
    /// </summary>
    /// <remarks>
    /// Parent (MDI) の中に SwitchShowChildForm で表示される設定画面。Parent が Dock=Fill で
    /// 子画面領域いっぱいに表示するので、枠とコントロールボックスを持たない。
    /// </remarks>
    public class ChildDisplay : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChildDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            // 画面は SetControlFocus で AutoScrollPosition を使ってスクロールする
            this.AutoScroll = true;
        }
    }
}
