/*
 * Builds a settings section with a title, a horizontal rule and a pair of radio buttons for
 * turning the CGI function on or off. The constructor first builds the designer layout, then swaps
 * in the shared default font and the language strings, and moves the rule to the title's new
 * position. Exceptions from either step are caught and passed to SSCommon.MessageError.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    /// <summary>
    /// CGI機能
    /// </summary>
    public partial class CGI : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGI()
        {
            try
            {
                InitializeComponent();

                // Must follow InitializeComponent, because it overwrites fonts and text on
                // controls that only exist after that call.
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォント・ラベルテキスト初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                #region フォント

                lblCgi.Font = new Font(SSCommon.g_DefaultFont, 14.25F);
                lblCgiUse.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOn.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOff.Font = new Font(SSCommon.g_DefaultFont, 9F);

                #endregion

                #region ラベルテキスト

                // The title is the language-specific mark followed by the tree menu node text
                // stored under the key "FU_USE_CGI".
                lblCgi.Text = /* 「●」 */
                    SSConstLanguage.LanguageData.DtlCmnLblTitleMark
                    /* FU_USE_CGI */
                    + MainDataList.TreeMenuNodes["FU_USE_CGI"].NodeText;

                lblCgiUse.Text = /* CGI機能の使用 */
                    SSConstLanguage.LanguageData.FuLblCgiUseCgi;

                rbOn.Text = /* する */
                    SSConstLanguage.LanguageData.FuLblCgiRdoUse;

                rbOff.Text = /* しない */
                    SSConstLanguage.LanguageData.FuLblCgiRdoNotUse;

                #endregion

                #region 罫線

                // This centres the rule on the title text, using integer division. For example, a
                // Y of 20 and a height of 19 give 20 + 9 = 29. Setting Y2 to the same value keeps
                // the line horizontal.
                lineShape1.Y1 = lblCgi.Location.Y + lblCgi.Height / 2;
                lineShape1.Y2 = lineShape1.Y1;

                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
