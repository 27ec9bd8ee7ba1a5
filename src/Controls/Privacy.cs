/*
 * Builds the privacy-setting panel: the constructor creates the designer layout, then replaces
 * each control's font with the shared default font and its text with localized strings. It then
 * places the "◎" mark just after the setting label and aligns the horizontal line with the title.
 * InitializeComponent must run first, because it creates the controls the second step changes.
 * Errors in either step go to SSCommon.MessageError and are not rethrown.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Reflection;
namespace SupportTool.Controls
{
    /// <summary>プライバシー設定のコントロールクラス</summary>
    public partial class Privacy : System.Windows.Forms.UserControl
    {
        #region コンストラクタ

        /// <summary>プライバシー設定のコントロールクラス</summary>
        public Privacy()
        {
            try
            {
                InitializeComponent();
                // Needs the controls created by InitializeComponent; calling it earlier would
                // dereference null fields.
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // Reports the exception with the class and method name, and the control is still
                // constructed.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>フォントとラベル名を設定する</summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                lblPrivacySettingMain.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f);
                lblPrivacySetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPrivacySettingMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                rbPrivacySettingOn.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                rbPrivacySettingOff.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPrivacySettingMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPrivacySettingNotes.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // テーブル明細の表示テキスト変更
                lblPrivacySettingMain.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["DS_PRIVACY_SETTING"].NodeText;
                // Replaces the designer's placeholder texts with the current language's strings.
                lblPrivacySetting.Text = SSConstLanguage.LanguageData.DsLblPrivacySetting;
                lblPrivacySettingMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                rbPrivacySettingOn.Text = SSConstLanguage.LanguageData.DsLblPrivacySettingRdoYes;
                rbPrivacySettingOff.Text = SSConstLanguage.LanguageData.DsLblPrivacySettingRdoNo;
                lblPrivacySettingNotes.Text = SSConstLanguage.LanguageData.DsLblPrivacySettingNotes;
                // プライバシー設定というテキストのサイズ分の位置から 「◎」の表示位置を調整する
                // 「◎」の文字の方が少し大きい為、位置を少し左に調整
                int plPrivacySettingMarkLeftJog = 3;
                // Computes the mark position from the label's position and width. With the
                // designer values (72, 54) and width 79, the mark goes to X = 72 + 79 - 3 = 148, Y
                // = 54.
                int locationX = this.lblPrivacySetting.Location.X;
                int locationY = this.lblPrivacySetting.Location.Y;
                int WidthLblPrivacySetting = this.lblPrivacySetting.Size.Width;
                this.lblPrivacySettingMark.Location = new System.Drawing.Point(locationX + WidthLblPrivacySetting - plPrivacySettingMarkLeftJog, locationY);
                // ﾌﾟﾗｲﾊﾞｼｰ設定ラベルと水平線の高さを合わせる。
                lineShape1.Y1 = this.lblPrivacySettingMain.Location.Y + (this.lblPrivacySettingMain.Height / 2);
                // Keeps both ends at the same Y so the line stays horizontal.
                lineShape1.Y2 = this.lineShape1.Y1;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
