/*
 * Fills the fixed About dialog with localized captions from LanguageData, the shared default font
 * and the running application's product version.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// バージョン情報ダイアログ(ヘルプ＞バージョン情報)
    /// </summary>
    public partial class AppVersion : DialogDisplay
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public AppVersion()
        {
            try
            {
                InitializeComponent();
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + LanguageData.DlgTitleVersion;
                this.lblTitle.Text = LanguageData.VerLblDisplayTitle;
                this.lblText1.Text = LanguageData.VerLblText_1;
                // Application.ProductVersion is read from the executing assembly's version
                // attributes, so the text follows the build being run.
                this.lblVersion.Text = LanguageData.VerLblVersion + " " + Application.ProductVersion;
                this.lblCopy.Text = LanguageData.VerLblCopy;
                this.lblAllRights.Text = LanguageData.VerLblAllRights;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so no caller receives a dialog with unset
                // text.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
