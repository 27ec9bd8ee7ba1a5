/*
 * Shows a multiline editor seeded with the current greeting text and hands the edited text back
 * through GreetingText. The OK and Cancel buttons carry their DialogResult values from the
 * designer, and Cancel is also the form's CancelButton, so closing needs no click handlers here.
 * The caller shows the dialog, checks its result and only then reads GreetingText.
 */
using System;
using System.Drawing;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 挨拶文設定ダイアログ(受付画面の挨拶文スペース)
    /// </summary>
    /// <remarks>
    /// 一覧のセルでは入力しにくい複数行の挨拶文を編集する。行数などの検査は一覧の保存時に行う。
    /// </remarks>
    public partial class GreetingSpaceSettingDialog : DialogDisplay
    {
        /// <summary>
        /// 挨拶文(改行は Environment.NewLine)
        /// </summary>
        public string GreetingText
        {
            // Read straight from the text box on each call and never stored separately, so it
            // returns whatever was typed even after Cancel; callers must check the DialogResult
            // first.
            get { return this.txtGreeting.Text; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="strGreetingText">現在の挨拶文</param>
        public GreetingSpaceSettingDialog(string strGreetingText)
        {
            try
            {
                // Must run first: the labels, buttons and text box used below exist only after it.
                InitializeComponent();
                // The designer sets no fonts, so both fonts are built here from the shared default
                // font name.
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.GreetingSpaceLblDisplayTitle + "]";
                this.lblTitle.Text = LanguageData.GreetingSpaceLblDisplayTitle;
                this.lblText1.Text = LanguageData.GreetingSpaceLblText_1;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                // Seeded last, after every control and font is ready.
                this.txtGreeting.Text = strGreetingText;
            }
            catch (Exception ex)
            {
                // Reports where construction failed, then rethrows so the caller never receives a
                // half-built dialog.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
