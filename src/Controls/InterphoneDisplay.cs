/*
 * Lays out the interphone display settings panel: the constructor builds the designer controls and
 * then calls InitializeFontAndLabelText, which swaps every font for the shared default font, swaps
 * every caption for a string from the language table, and then moves the marks and the heading
 * line to suit the new text sizes. The order matters, because the second step reads positions and
 * sizes that only exist once InitializeComponent has run. Errors in either step are reported
 * through SSCommon.MessageError instead of being thrown.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public partial class InterphoneDisplay : UserControl
    {
        public InterphoneDisplay()
        {
            try
            {
                InitializeComponent();
                InitializeFontAndLabelText();
            }
            catch (Exception e)
            {
                // If InitializeComponent or the relabelling throws, the error is shown here and
                // construction still completes, so callers may receive a partly initialized
                // control.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, e);
            }
        }

        #region Display

        /// <summary>
        /// Each step runs in order, so an exception part way through leaves every later control
        /// with its designer font, text or position.
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // The heading keeps its designer size of 14.25 and every other control gets 9, so
                // only the family changes.
                lblBaseUnit.Font = new Font(SSCommon.g_DefaultFont, 14.25F);
                lblLcdBrightness.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbLcd.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lbl2DisplayPrimaryCamera.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbIxTerminal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbIpCamera.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblPrimaryWideDisplay.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbAspectRatio4to3.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbAspectRatio16to9.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTimeDisplay.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTimeDisplayMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbTimeDisplay.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblNormalTimeStatusLed.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblNormalTimeStatusLedMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbLedOn.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbLedOff.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblKeyPadDisplay.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbKeyPadShow.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbKeyPadHide.Font = new Font(SSCommon.g_DefaultFont, 9F);

                // The heading joins a title mark with the text of the tree menu node keyed
                // "DS_LCD_BRIGHTNESS"; if that lookup throws, none of the later captions are
                // replaced.
                lblBaseUnit.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark
                                + MainDataList.TreeMenuNodes["DS_LCD_BRIGHTNESS"].NodeText;

                lblLcdBrightness.Text = SSConstLanguage.LanguageData.DsLblInterDispBrightnessSetting;
                lbl2DisplayPrimaryCamera.Text = SSConstLanguage.LanguageData.DsLblInterDisp2Display;
                rbIxTerminal.Text = SSConstLanguage.LanguageData.DsLblInterDisp2DisplayRdoIx;
                rbIpCamera.Text = SSConstLanguage.LanguageData.DsLblInterDisp2DisplayRdoIpCamera;
                lblPrimaryWideDisplay.Text = SSConstLanguage.LanguageData.DsLblInterDispAspectRatio;
                rbAspectRatio4to3.Text = SSConstLanguage.LanguageData.DsLblInterDispAspectRatio4to3;
                rbAspectRatio16to9.Text = SSConstLanguage.LanguageData.DsLblInterDispAspectRatio16to9;
                lblTimeDisplay.Text = SSConstLanguage.LanguageData.DsLblInterDispTimeDisplay;
                lblTimeDisplayMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblNormalTimeStatusLed.Text = SSConstLanguage.LanguageData.DsLblInterDispNormalTimeStatusLed;
                lblNormalTimeStatusLedMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                rbLedOn.Text = SSConstLanguage.LanguageData.DsLblInterDispRdoTurnOn;
                rbLedOff.Text = SSConstLanguage.LanguageData.DsLblInterDispRdoTurnOff;
                lblKeyPadDisplay.Text = SSConstLanguage.LanguageData.DsLblInterDispKeyPadDisplay;
                rbKeyPadShow.Text = SSConstLanguage.LanguageData.DsLblInterDispKeyPadRdoShow;
                rbKeyPadHide.Text = SSConstLanguage.LanguageData.DsLblInterDispKeyPadRdoHide;

                // This runs after the captions are replaced so that the AutoSize widths read here
                // match the translated text, and the mark sits just after its label whatever the
                // language.
                int intOffsetX = 3;
                int x = lblTimeDisplay.Location.X,
                    y = lblTimeDisplay.Location.Y,
                    width = lblTimeDisplay.Size.Width;
                // With the designer values, X 72 and width 53, the mark lands at 72 + 53 - 3 =
                // 122, overlapping the label by 3 pixels, on the same Y of 148.
                lblTimeDisplayMark.Location = new Point(x + width - intOffsetX, y);
                x = lblNormalTimeStatusLed.Location.X;
                y = lblNormalTimeStatusLed.Location.Y;
                width = lblNormalTimeStatusLed.Size.Width;
                lblNormalTimeStatusLedMark.Location = new Point(x + width - intOffsetX, y);

                // Centres the line on the heading: with the designer Y of 20 and height 19,
                // integer division gives 20 + 9 = 29.
                lineShape1.Y1 = lblBaseUnit.Location.Y + lblBaseUnit.Height / 2;
                lineShape1.Y2 = lineShape1.Y1;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, e);
            }
        }

        #endregion Display
    }
}
