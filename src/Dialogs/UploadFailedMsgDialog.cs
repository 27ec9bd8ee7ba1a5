/*
 * Shows the settings-upload failure message. When a terminal failed because its private key file
 * was missing, the message also carries the missing-key guidance and an error icon. Otherwise it
 * is the plain failure message with an information icon.
 */
using System.Drawing;
using SupportTool.Commons;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 設定ファイル転送の失敗ダイアログ
    /// </summary>
    /// <remarks>
    /// 転送失敗を知らせ、秘密鍵ファイルがないために失敗した端末があればその案内を続けて出す。
    /// </remarks>
    public class UploadFailedMsgDialog : MessageLinkBoxDialog
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルがないための失敗があった</param>
        public UploadFailedMsgDialog(bool isNoPrivateKeyFileError)
        {
            if (isNoPrivateKeyFileError)
            {
                // The plain upload-failure text is passed in, and the missing-key guidance is
                // built around it.
                SetMessage(MessageCommon.GetPrivateKeyFileMissingErrorMessage(MessageCommon.MsgCompErrUpload, true),
                    LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
            }
            else
            {
                SetMessage(MessageCommon.MsgCompErrUpload, LanguageData.CmnMessageCaption, SystemIcons.Information, MessageBoxDialogButton.OK);
            }
        }
    }
}
