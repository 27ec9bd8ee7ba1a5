/*
 * Builds the paging-origination settings panel. After the designer layout is created, every
 * control's font is switched to the application's default font family, and the design-time
 * captions are replaced with text from the language data and the tree-menu node table. The title
 * stays at 14.25 points and everything else at 9 points. The blue rule beside the title is then
 * moved to the title's vertical middle, so this has to happen after the fonts and texts have
 * resized the title label.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class PageOriginationSetting : UserControl
    {
        public PageOriginationSetting()
        {
            // InitializeComponent must run first, because it creates every control that the next
            // call touches.
            InitializeComponent();

            InitializeFontAndLabelText();
        }

        private void InitializeFontAndLabelText()
        {
            try
            {
                // Only the font family changes here. The sizes repeat the designer values, so the
                // layout built by InitializeComponent still fits.
                this.lblPageOriginationSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F);
                this.lblInputNumber.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.cmbInputNumber.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblAttentionMsg.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblPagingTarget.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbAll.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbGroup.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtGroupNo.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnGroupSelection.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblGroupNoRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblPriority.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbPriorityNormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbPriorityUrgent.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblFileName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.cmbFileName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblRingingCount.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.cmbRingingCount.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);


                // The title is the shared title mark followed by the caption of the tree-menu node
                // with this key.
                this.lblPageOriginationSetting.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["PA_CONTACT_INPUT1_DST_TARGET"].NodeText;
                this.lblInputNumber.Text = SSConstLanguage.LanguageData.PaLblPageSendInputSettingNo;
                this.lblAttentionMsg.Text = SSConstLanguage.LanguageData.PaLblPageSendAttentionMsg;
                this.lblAttentionMsg.ForeColor = System.Drawing.Color.Red;
                this.lblPagingTarget.Text = SSConstLanguage.LanguageData.PaLblPageSendPagingTarget;
                this.rbAll.Text = SSConstLanguage.LanguageData.PaLblPageSendPagingTargetRdoAll;
                this.rbGroup.Text = SSConstLanguage.LanguageData.PaLblPageSendPagingTargetRdoGroup;
                this.btnGroupSelection.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelGroup;
                this.lblGroupNoRange.Text = SSConstLanguage.LanguageData.DtlValidationGroupNo;
                this.lblPriority.Text = SSConstLanguage.LanguageData.PaLblPageSendPriority;
                this.rbPriorityNormal.Text = SSConstLanguage.LanguageData.PaLblPageSendPriorityRdoNormal;
                this.lblFileName.Text = SSConstLanguage.LanguageData.PaLblPageSendFileName;
                this.lblRingingCount.Text = SSConstLanguage.LanguageData.PaLblPageSendRingingCount;
                this.rbPriorityUrgent.Text = SSConstLanguage.LanguageData.PaLblPageSendPriorityRdoUrgent;

                // With AutoSize on, the label's height follows its new font and text, so the
                // line's Y is the label's top plus half its height. With the designer values this
                // is 20 + 19 / 2 = 29 under integer division.
                this.lineShape1.Y1 = this.lblPageOriginationSetting.Location.Y + this.lblPageOriginationSetting.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // Failures are reported and not rethrown, so the control is still created. Steps
                // after the failing one keep their designer fonts, texts or line position.
                SSCommon.MessageError(this.GetType().Name,
                                       MethodBase.GetCurrentMethod().Name,
                                       ex);
            }
        }
    }
}
