/*
 * Names two button layouts for a message dialog: Yes/No and OK.
 */
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Dialogs
{
    public enum MessageBoxDialogButton
    {
        YesNo = 0,
        OK = 1
    }
}
