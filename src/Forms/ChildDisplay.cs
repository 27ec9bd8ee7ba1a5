using System.Windows.Forms;

namespace SupportTool.Forms
{
    /// <summary>
    /// 子画面の基底クラス
    /// </summary>
    /// <remarks>
    /// Parent (MDI) の中に SwitchShowChildForm で表示される設定画面。枠とコントロールボックスを
    /// 持たず、最大化で表示するので、画面の Text は親のタイトルに "親 - [子]" として表示される。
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
            this.WindowState = FormWindowState.Maximized;
        }
    }
}
