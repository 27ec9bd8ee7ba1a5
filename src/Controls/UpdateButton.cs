using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    /// 反映ボタン（親画面上部、画像表示のボタン）
    /// </summary>
    public class UpdateButton : Button
    {
    }
}
