/*
 * Base form for fixed dialogs: the constructor makes the border non-resizable, removes the
 * maximize and minimize boxes, keeps the form off the taskbar and centres it on its parent.
 */
using System.Windows.Forms;

namespace SupportTool.Forms
{
    /// <summary>
    /// 固定サイズダイアログの基底クラス
    /// </summary>
    /// <remarks>
    /// サイズ変更・最大化・最小化のできない、呼出し元の中央に開くダイアログ。
    /// </remarks>
    public class DialogDisplay : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
