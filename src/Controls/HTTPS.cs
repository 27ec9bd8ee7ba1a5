/*
 * Sets up the HTTPS certificate panel, which holds two read-only path boxes, their browse buttons
 * and an upload button. The constructor switches every control to the application default font,
 * replaces the captions with language data, and lines the divider up with the title. The buttons
 * and text boxes are public fields, reachable from outside the control, and no handlers are
 * attached here.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    public partial class HTTPS : UserControl
    {
        #region Constructor
        /// <summary>
        /// Designer controls must exist before InitializeFontAndLabelText touches them. A failure
        /// is shown through MessageError, but the control is still created.
        /// </summary>
        public HTTPS()
        {
            try
            {
                //デザイナーで設定したコントロールを読込
                InitializeComponent();

                //画面表示初期化(ﾌｫﾝﾄ変更とラベル表示用)
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// グラフィックカードなどのハードウェアを原因としているのかはっきりとした原因は分からないのですが、
        /// ユーザー設定の拡大率が125％や150％に設定している方がフォームを開いた時に「Component Initialization Error」という画面を見る事が今まで何件かございました。
        /// initializecomponentより後にサイズ変更
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // フォント設定
                this.lblHTTPS.Font = new Font(g_DefaultFont, 14.25F);
                // Each control gets its own 9-point Font instance; the title keeps the designer's
                // 14.25 points.
                this.lblServerCertificate.Font = new Font(g_DefaultFont, 9F);
                this.txtServerCertificate.Font = new Font(g_DefaultFont, 9F);
                this.btnServerCertificateRefer.Font = new Font(g_DefaultFont, 9F);
                this.lblCaCertificate.Font = new Font(g_DefaultFont, 9F);
                this.txtCaCertificate.Font = new Font(g_DefaultFont, 9F);
                this.btnCaCertificateRefer.Font = new Font(g_DefaultFont, 9F);
                this.btnUpload.Font = new Font(g_DefaultFont, 9F);

                //多国語対応
                this.lblHTTPS.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["FU_HTTPS_SERVER_CERTIFICATE_NAME"].NodeText;
                this.lblServerCertificate.Text = LanguageData.FuLblHttpsServerCertificate;
                // Both browse buttons share the same caption from the language data.
                this.btnServerCertificateRefer.Text = LanguageData.DtlCommonBtnRefer;
                this.lblCaCertificate.Text = LanguageData.FuLblHttpsCaCertificate;
                this.btnCaCertificateRefer.Text = LanguageData.DtlCommonBtnRefer;
                this.btnUpload.Text = LanguageData.DtlCommonBtnUpLoad;

                // 改行処理
                lineShape1.Y1 = this.lblHTTPS.Location.Y + (this.lblHTTPS.Height / 2);
                // Y2 matches Y1 so the line stays horizontal at the title's vertical middle, for
                // example 20 + 19 / 2 = 29.
                lineShape1.Y2 = lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // Reported and not rethrown, so if one step fails, the controls after it keep
                // their designer text.
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
