/*
 * Loads language text into the screen mode control: the mode and top screen choices, receipt
 * colour and layout, three image rows, the name and greeting text settings, guide names and call
 * refusal. Only Text properties change. An exception stops the remaining assignments and is
 * reported through SSCommon.MessageError.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class ScreenMode : UserControl
    {
        public ScreenMode()
        {
            try
            {
                // Runs before any control below is touched.
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.rbScreenNormalMode.Text = lang.FuLblScreenModeRdoNormal;
                this.rbScreenReceptionMode.Text = lang.FuLblScreenModeRdoReception;
                this.rbTopScreen1.Text = lang.FuLblScreenTopRdo1;
                this.rbTopScreen2.Text = lang.FuLblScreenTopRdo2;
                this.rbWhiteBase.Text = lang.FuLblReceiptScreenColorRdoWhite;
                this.rbBlackBase.Text = lang.FuLblReceiptScreenColorRdoBlack;
                this.rbLayout1.Text = lang.FuLblReceiptScreenLayoutRdo1;
                this.rbLayout2.Text = lang.FuLblReceiptScreenLayoutRdo2;
                this.rbLayout3.Text = lang.FuLblReceiptScreenLayoutRdo3;
                this.lblImage1.Text = lang.FuLblReceiptImage1;
                // The three image rows share one pattern: a row label, the common
                // DtlCommonBtnRefer button text, and the FuLblReceiptChbDelete text for the delete
                // check box.
                this.btnImageFileRefer1.Text = lang.DtlCommonBtnRefer;
                this.chbImage1Delete.Text = lang.FuLblReceiptChbDelete;
                this.lblImage2.Text = lang.FuLblReceiptImage2;
                this.btnImageFileRefer2.Text = lang.DtlCommonBtnRefer;
                this.chbImage2Delete.Text = lang.FuLblReceiptChbDelete;
                this.lblSpaceImage.Text = lang.FuLblReceiptImageSpace;
                this.btnSpaceImageFileRefer.Text = lang.DtlCommonBtnRefer;
                this.chbSpaceImageDelete.Text = lang.FuLblReceiptChbDelete;
                this.lblNameTextInput.Text = lang.FuLblReceiptCompanyNameSpace;
                this.lblNameFontSize.Text = lang.FuLblReceiptFontSize;
                // The name and greeting rows use the same font size, weight and colour texts, so
                // changing one of those language entries affects both rows.
                this.rbNameFontNormal.Text = lang.FuLblReceiptFontWeightRdoNormal;
                this.rbNameFontBold.Text = lang.FuLblReceiptFontWeightRdoBold;
                this.rbNameFontFirstColor.Text = lang.FuLblReceiptFontColorRdo1;
                this.rbNameFontSecondColor.Text = lang.FuLblReceiptFontColorRdo2;
                this.lblGreetingTextInput.Text = lang.FuLblReceiptGreetingSpace;
                this.lblGreetingFontSize.Text = lang.FuLblReceiptFontSize;
                this.rbGreetingFontNormal.Text = lang.FuLblReceiptFontWeightRdoNormal;
                this.rbGreetingFontBold.Text = lang.FuLblReceiptFontWeightRdoBold;
                this.rbGreetingFontFirstColor.Text = lang.FuLblReceiptFontColorRdo1;
                this.rbGreetingFontSecondColor.Text = lang.FuLblReceiptFontColorRdo2;
                // The four guide name labels each take their own text, and the group number row
                // adds a selection button.
                this.lblGeneralGuideName.Text = lang.FuLblReceiptGeneralGuideName;
                this.lblNameSelectName.Text = lang.FuLblReceiptNameSelectName;
                this.lblListSelectName.Text = lang.FuLblReceiptListSelectName;
                this.lblNumberName.Text = lang.FuLblReceiptNumberName;
                this.lblGroupNumber.Text = lang.FuLblReceiptGeneralGuideGroup;
                this.btnGroupNumberSelection.Text = lang.FuLblReceiptBtnSelectGroupNo;
                this.rbReceiptAnswerRefuseSetOn.Text = lang.FuLblReceiptCallRefuseSettingEnable;
                this.rbReceiptAnswerRefuseSetOff.Text = lang.FuLblReceiptCallRefuseSettingDisable;
            }
            catch (Exception ex)
            {
                // Names the runtime type and .ctor. Because the exception is caught, the control
                // is returned with whatever text was set before the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
