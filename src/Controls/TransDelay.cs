/*
 * A settings panel for delayed transfer: a use/don't-use choice, a delay time in seconds, a
 * ten-row table of transfer-destination terminal numbers and a re-transfer terminal field. The
 * constructor first builds the designer layout and then overwrites fonts, captions and cell
 * colours with values from the shared font, language and colour settings. Last, it re-places the
 * required mark beside its caption and re-centres the title line on the title label. The two setup
 * steps must run in that order, because the second step reads and writes controls that exist only
 * after the designer method has created them.
 */
using System;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class TransDelay : UserControl
    {
        // 遅延転送UserControl
        #region 

        /// <summary>
        /// Initializes a new instance of the <see cref="TransDelay"/> class.
        /// </summary>
        public TransDelay()
        {
            // One try covers both setup steps, so if the designer layout fails, the font and
            // caption step never runs.
            try
            {
                // Every control field stays null until this call creates it, so nothing in this
                // class may touch a control before this line.
                InitializeComponent();

                // ラベル文を設定
                this.InitializeFontAndLabelText();
            }
            catch(Exception ex)
            {
                // The failure is reported with this class name and the constructor name before it
                // leaves the constructor.
                SSCommon.MessageError(
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex);
                // A bare throw keeps the original stack trace, and since it leaves the
                // constructor, the caller gets no instance.
                throw;  // 呼出側へ例外は伝播
            }
        }

        /// <summary>
        /// Ssラベルテキストを設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // A single try wraps the whole method, so the first failing assignment skips every
            // later font, caption, colour and position change, and those controls keep their
            // designer values.
            try
            {
                // フォントサイズを設定
                this.lblTransDelayMain.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f);
                // The title above gets the shared font family at 14.25 points and every other
                // control here gets it at 9 points. This replaces the designer's fixed family
                // while keeping the designer sizes.
                this.lblDelay.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.rbTransDelayUse.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.rbTransDelayNotUse.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblDelayTime.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtDelaySec.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblDelayTimeRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblDelayTimeMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblTransferDestination.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblTermNum.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblTermListTermNoRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum01.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum01.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum02.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum02.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum03.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum03.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum04.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum04.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum05.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum05.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum06.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum06.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum07.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum07.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum08.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum08.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum09.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum09.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.btnTransTermSelection.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblReTransTermNum.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.txtReTransTermNum.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.btnReTransTermSelection.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblReTransTermNumRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);

                // ラベル文字を書き込む
                this.lblTransDelayMain.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["TS_DELAY_TRANSFER"].NodeText;
                // The title caption above joins the language title mark with the display text of
                // the tree menu node keyed TS_DELAY_TRANSFER, so the heading follows the menu's
                // own wording.
                this.lblDelay.Text = SSConstLanguage.LanguageData.TsLblDelayTransfer;
                this.rbTransDelayUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseYes;
                this.rbTransDelayNotUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseNo;
                this.lblDelayTime.Text = SSConstLanguage.LanguageData.TsLblDelayTime;
                this.lblDelayTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
                this.lblDelayTimeRange.Text = SSConstLanguage.LanguageData.TsLblDelayTimeRange;
                this.lblTransferDestination.Text = SSConstLanguage.LanguageData.TsLblDelayTransferDst;
                this.lblNum.Text = SSConstLanguage.LanguageData.TsLblDelayConsecutiveNo;
                this.lblTermNum.Text = SSConstLanguage.LanguageData.DtlCommonLblTermNo;
                // The range hint in the table header and the one beside the re-transfer field both
                // use the same validation text, so one language entry changes both.
                this.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                const int ZEROFILL_MAX = 2;
                // Each of the ten row-number labels is given its row number and the same width
                // constant, replacing the designer's plain "1" to "10" captions.
                this.lblNum01.Text = SSCommon.ZeroFillFormat(1, ZEROFILL_MAX);
                this.lblNum02.Text = SSCommon.ZeroFillFormat(2, ZEROFILL_MAX);
                this.lblNum03.Text = SSCommon.ZeroFillFormat(3, ZEROFILL_MAX);
                this.lblNum04.Text = SSCommon.ZeroFillFormat(4, ZEROFILL_MAX);
                this.lblNum05.Text = SSCommon.ZeroFillFormat(5, ZEROFILL_MAX);
                this.lblNum06.Text = SSCommon.ZeroFillFormat(6, ZEROFILL_MAX);
                this.lblNum07.Text = SSCommon.ZeroFillFormat(7, ZEROFILL_MAX);
                this.lblNum08.Text = SSCommon.ZeroFillFormat(8, ZEROFILL_MAX);
                this.lblNum09.Text = SSCommon.ZeroFillFormat(9, ZEROFILL_MAX);
                this.lblNum10.Text = SSCommon.ZeroFillFormat(10, ZEROFILL_MAX);
                // Both terminal selection buttons use the same caption entry.
                this.btnTransTermSelection.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;
                this.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblDelayTransferDstTermNo;
                this.btnReTransTermSelection.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;
                this.lblReTransTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;

                // 背景色をラベルに設定
                this.lblNum.BackColor = SSConst.m_TitleGridColor;
                // The two header cells, the range hint and the ten row-number cells share the
                // title grid colour, so the header row and the number column look alike.
                this.lblTermNum.BackColor = SSConst.m_TitleGridColor;
                this.lblTermListTermNoRange.BackColor = SSConst.m_TitleGridColor;
                this.lblNum01.BackColor = SSConst.m_TitleGridColor;
                this.lblNum02.BackColor = SSConst.m_TitleGridColor;
                this.lblNum03.BackColor = SSConst.m_TitleGridColor;
                this.lblNum04.BackColor = SSConst.m_TitleGridColor;
                this.lblNum05.BackColor = SSConst.m_TitleGridColor;
                this.lblNum06.BackColor = SSConst.m_TitleGridColor;
                this.lblNum07.BackColor = SSConst.m_TitleGridColor;
                this.lblNum08.BackColor = SSConst.m_TitleGridColor;
                this.lblNum09.BackColor = SSConst.m_TitleGridColor;
                this.lblNum10.BackColor = SSConst.m_TitleGridColor;
                // The ten terminal cells behind the text boxes get the uneditable colour, matching
                // the designer setting that makes those boxes read-only and takes them out of the
                // tab order.
                this.lblTermNum01.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum02.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum03.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum04.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum05.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum06.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum07.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum08.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum09.BackColor = SSConst.m_ColorUnEditable;
                this.lblTermNum10.BackColor = SSConst.m_ColorUnEditable;

                // ラベルの位置を調整
                const int X_ADJUST = 3; // 3ドット左に
                // The caption is read after its font and text were replaced above, and because it
                // auto-sizes, its width here is the new one and not the designer's.
                int delayTimeX = this.lblDelayTime.Location.X;
                int delayTimeY = this.lblDelayTime.Location.Y;
                int delayTimeWidth = this.lblDelayTime.Size.Width;
                // The mark sits on the caption's row, 3 pixels left of the caption's right edge.
                // With the designer's X of 48 and width of 79, that gives 48 + 79 − 3 = 124, at Y
                // 84.
                this.lblDelayTimeMark.Location = new System.Drawing.Point(delayTimeX + delayTimeWidth - X_ADJUST, delayTimeY);

                // 線の座標を再設定
                this.lineShape1.Y1 = this.lblTransDelayMain.Location.Y + this.lblTransDelayMain.Height / 2;
                // Setting Y2 equal to Y1 keeps the line horizontal. Y1 uses integer division, so
                // with the designer's top of 20 and height of 19 it becomes 20 + 9 = 29.
                this.lineShape1.Y2 = this.lineShape1.Y1;

            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so construction still succeeds, but any
                // step after the failing one is left at its designer value.
                SSCommon.MessageError(
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        #endregion
    }
}
