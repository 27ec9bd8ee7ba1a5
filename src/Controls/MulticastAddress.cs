/*
 * Builds the multicast address panel, then replaces the designer's fixed text and fonts with
 * localized labels and the shared default font.
 */
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class MulticastAddress : System.Windows.Forms.UserControl
    {
        public MulticastAddress()
        {
            // Must run first, because InitializeFontAndLabelText sets properties on the controls
            // created here.
            InitializeComponent();

            // 文言変更、フォント変更を行う
            this.InitializeFontAndLabelText();
        }
    }
}
