/*
 * Shows a section title, a blue rule beside it and two buttons, replacing the designer's fixed
 * font and Japanese texts with the shared default font and language-table strings. The buttons are
 * public, and this class attaches no click handlers to them.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class Initialize : UserControl
    {
        #region コンストラクタ

        public Initialize()
        {
            try
            {
                this.InitializeComponent();
                // Must follow InitializeComponent, because it overwrites the fonts and texts that
                // call sets.
                this.InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // エラー出力
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        #endregion

        #region 初期化

        private void InitializeFontAndLabelText()
        {
            // Any failure, such as a missing ME_FORMAT menu node, is reported and the later steps
            // are skipped.
            try
            {
                // Style
                this.lblInitialize.Font = new Font(SSCommon.g_DefaultFont, 14.25F);
                this.btnInitialize.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnUserSettingInitialize.Font = new Font(SSCommon.g_DefaultFont, 9F);

                // Label
                this.lblInitialize.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + ConfigFiles.MainDataList.TreeMenuNodes["ME_FORMAT"].NodeText;
                this.btnInitialize.Text = SSConstLanguage.LanguageData.MeLblInitBtnInit;
                this.btnUserSettingInitialize.Text = SSConstLanguage.LanguageData.MeLblInitBtnInitUserSetting;

                // Centres the rule on the label, e.g. Y 20, height 19 gives 20 + 9 = 29.
                this.lineShape1.Y1 = this.lblInitialize.Location.Y + (this.lblInitialize.Height / 2);
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // エラー出力
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        #endregion
    }
}
