/*
 * Base form whose constructor sets the sizable border and start position, so derived dialogs
 * inherit both settings.
 */
using System.Windows.Forms;

namespace SupportTool.Forms
{
    /// <summary>
    /// サイズ変更可能なダイアログの基底クラス
    /// </summary>
    /// <remarks>
    /// 枠をドラッグしてサイズを変えられる、呼出し元の中央に開くダイアログ。
    /// </remarks>
    public class SizableDialogDisplay : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SizableDialogDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            // CenterParent is honored when the dialog is opened modally with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
