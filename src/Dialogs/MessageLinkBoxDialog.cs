using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// リンク付きメッセージダイアログ
    /// </summary>
    /// <remarks>
    /// 本文中の URL (http://, https://) をクリックで開けるリンクにする。画面は MessageBoxDialog のもの。
    /// </remarks>
    public class MessageLinkBoxDialog : MessageBoxDialog
    {
        /// <summary>
        /// 本文中の URL をリンクにします。
        /// </summary>
        protected override void AddLinks(LinkLabel.LinkCollection links, string strMessage)
        {
            foreach (Match match in Regex.Matches(strMessage, @"https?://\S+"))
            {
                links.Add(match.Index, match.Length, match.Value);
            }
        }
    }
}
