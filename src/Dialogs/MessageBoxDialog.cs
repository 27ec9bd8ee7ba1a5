/*
 * Shows a modal message with an icon, a scrollable body and either Yes/No or OK buttons captioned
 * from the language data, returning the pressed button's DialogResult. Show logs the body first.
 * SetMessage then fills the controls and picks the button set before ShowDialog runs. Subclasses
 * can override AddLinks to make parts of the body clickable; the click handler opens each link's
 * LinkData.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// メッセージダイアログ
    /// </summary>
    /// <remarks>
    /// MessageBox と同じ用途で、長い本文はスクロールして読める。ボタン文字は言語ファイルのもの。
    /// </remarks>
    public partial class MessageBoxDialog : DialogDisplay
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public MessageBoxDialog()
        {
            InitializeComponent();
            this.Font = new Font(SSCommon.g_DefaultFont, 9);
            this.btnYes.Text = LanguageData.MsgBoxLblBtnYes;
            this.btnNo.Text = LanguageData.MsgBoxLblBtnNo;
            this.btnOK.Text = LanguageData.DlgCommonBtnOK;
        }

        /// <summary>
        /// メッセージを表示します。
        /// </summary>
        /// <param name="strMessage">本文</param>
        /// <param name="strCaption">ウィンドウ名</param>
        /// <param name="icon">アイコン</param>
        /// <param name="button">ボタン(はい/いいえ、OK)</param>
        /// <returns>Yes / No / OK</returns>
        public DialogResult Show(string strMessage, string strCaption, Icon icon, MessageBoxDialogButton button)
        {
            SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + strMessage);
            SetMessage(strMessage, strCaption, icon, button);
            // The result comes from the DialogResult set on each button in the designer; closing
            // the window from its title bar yields Cancel instead.
            return this.ShowDialog();
        }

        /// <summary>
        /// 本文・ウィンドウ名・アイコン・ボタンを設定します。
        /// </summary>
        protected void SetMessage(string strMessage, string strCaption, Icon icon, MessageBoxDialogButton button)
        {
            this.Text = strCaption;
            // icon must not be null, since ToBitmap is called on it directly.
            this.picIcon.Image = icon.ToBitmap();
            this.lblMessage.Text = strMessage;
            // Setting the text leaves LinkLabel's default link spanning the whole body; clearing
            // it here keeps the body plain unless AddLinks adds links.
            this.lblMessage.Links.Clear();
            AddLinks(this.lblMessage.Links, strMessage);

            bool blnYesNo = (MessageBoxDialogButton.YesNo == button);
            this.btnYes.Visible = blnYesNo;
            this.btnNo.Visible = blnYesNo;
            this.btnOK.Visible = !blnYesNo;
            // With Yes/No, Enter picks Yes and Esc picks No; with OK alone both keys pick OK.
            // btnOK sits exactly over btnNo, so only these visibility flags keep them from
            // overlapping.
            this.AcceptButton = blnYesNo ? this.btnYes : this.btnOK;
            this.CancelButton = blnYesNo ? this.btnNo : this.btnOK;
        }

        /// <summary>
        /// 本文中のリンクを登録します(LinkData に開く先)。
        /// </summary>
        protected virtual void AddLinks(LinkLabel.LinkCollection links, string strMessage)
        {
        }

        /// <summary>
        /// リンククリックで開く
        /// </summary>
        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failed open is reported and the dialog stays up.
                Process.Start(SSCommon.TryParseString(e.Link.LinkData));
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
