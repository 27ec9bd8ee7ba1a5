/*
 * Builds the input terminal settings panel and localizes it when the control is constructed. The
 * designer part creates and places the controls, then InitializeFontAndLabelText switches each
 * listed control to the shared default font face, fills each caption from LanguageData, and
 * adjusts the required mark and the title rule to fit. The input controls and their panels are
 * public fields, and this class holds no values or event handlers of its own for them. Any
 * exception during setup goes to SSCommon.MessageError instead of propagating, so a failed setup
 * still yields a control, possibly with designer fonts and texts left in place.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    /// <summary>
    /// 入力端子仕様・項目設定ユーザコントロールクラス
    /// </summary>
    public partial class InputTerminal : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputTerminal()
        {
            // InitializeComponent must run first, because the next call uses the controls it
            // creates and would throw a NullReferenceException if they were not there yet.
            try
            {
                //初期化処理
                InitializeComponent();

                //フォント、ラベルテキストのセット
                this.InitializeFontAndLabelText();

            }
            catch (Exception ex)
            {
                // Passes the class name, the current method name (".ctor" here) and the exception
                // to the shared error handler, and the constructor then returns normally.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region  フォント、ラベルテキストセット処理

        /// <summary>
        /// フォント、ラベルテキストセット処理
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // One try block covers every step, so a failure at any line skips all the later font,
            // text and position changes, not just that line.
            try
            {
                //フォント名、フォントサイズを行う



                lblEssentialItem.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                // The title keeps its larger 14.25 point size and every other listed control gets
                // 9 points. Each call builds a new Font from the shared default face name and
                // leaves out the character set the designer gave the title.
                lblInputTerminalSpec.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 14.25F);
                lblInputSettingNumber.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                cmbInputNumber.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblTerminalName.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                txtTerminalName.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblTerminalNameRange.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblFontNotes.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblFunctionSelect.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbFunctionNone.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblSecretAttention.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbCalling.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblCallingNotes.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbCallResponse.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbPaging.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblPagingNotes.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbMessagePaging.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblMessagePagingNotes.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbInputPaging.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblInputPagingNotes.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                // Only the controls named here change font; the group box, the panels and the user
                // control itself keep their designer fonts.
                lblInputPagingNotesOnlyOne.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbLcdBackLight.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbRevolvingLight.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbToiletIndicator.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbApiLink.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblDetectionMethod.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbMake.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbBreak.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblDecisionTimeUnit.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbTimeUnitZero.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbTimeUnitMsec.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                rbTimeUnitSec.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblDecisionTime.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                txtDecisionTime.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblDecisionTimeRange.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblDecisionTimeMark.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblApiLink1.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblCommand1.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                txtCommand1.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblCommandRange1.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblApiLink2.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblCommand2.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                txtCommand2.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);
                lblCommandRange2.Font = new System.Drawing.Font(SupportTool.Commons.SSCommon.g_DefaultFont, 9F);

                //ラベルテキストセットを行う
                lblEssentialItem.Text = LanguageData.DtlValidation_01;//※入力必須項目
                // The title is the tree menu node text for this key, prefixed with the title mark.
                // If this lookup throws, the catch below skips every later label and the position
                // adjustments.
                lblInputTerminalSpec.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["CU_CONTACT_INPUT_1_NAME"].NodeText;
                lblInputSettingNumber.Text = LanguageData.CuLblInTermInputSettingNumber;//入力設定番号：
                lblTerminalName.Text = LanguageData.CuLblInTermTerminalName;//端子名称
                lblTerminalNameRange.Text = LanguageData.DtlValidation_03;//全角1-12文字、半角英数ｶﾅ1-24文字
                lblFontNotes.Text = LanguageData.DtlValidationFont5;//(*)ﾌｫﾝﾄ案内
                lblFunctionSelect.Text = LanguageData.CuLblInTermSelectFunction;//機能選択
                rbFunctionNone.Text = LanguageData.CuLblInTermRdoFunctionNone;//機能なし
                rbCalling.Text = LanguageData.CuLblInTermRdoCalling;//呼出し
                rbCallResponse.Text = LanguageData.CuLblInTermRdoCallResponse;//通話応答
                rbPaging.Text = LanguageData.CuLblInTermRdoPaging;//ﾍﾟｰｼﾞﾝｸﾞ
                rbMessagePaging.Text = LanguageData.CuLblInTermRdoMessagePaging;//ﾒｯｾｰｼﾞﾍﾟｰｼﾞﾝｸﾞ
                rbInputPaging.Text = LanguageData.CuLblInTermRdoInputPaging;//外部入力ﾍﾟｰｼﾞﾝｸﾞ
                rbLcdBackLight.Text = LanguageData.CuLblInTermRdoLcdBackLight;//LCDﾊﾞｯｸﾗｲﾄ点灯
                rbRevolvingLight.Text = LanguageData.CuLblInTermRdoRevolvingLight;//回転灯連動復旧
                rbToiletIndicator.Text = LanguageData.CuLblInTermRdoToiletIndicator;//ﾄｲﾚ表示器連動復旧
                rbApiLink.Text = LanguageData.CuLblInTermRdoApiLink;//API連携
                lblCallingNotes.Text = LanguageData.CuLblInTermCallingNotes;//(*1)
                // The paging note and the input paging note use the same text key, while the
                // message paging note has its own.
                lblPagingNotes.Text = LanguageData.CuLblInTermPagingNotes1;//(*1)
                lblMessagePagingNotes.Text = LanguageData.CuLblInTermPagingNotes2;//(*2)
                lblInputPagingNotes.Text = LanguageData.CuLblInTermPagingNotes1;//(*1)
                // Must come after rbInputPaging.Text is assigned above: the placeholder
                // [ReplaceString] is replaced with the translated radio button caption rather than
                // the designer one.
                lblInputPagingNotesOnlyOne.Text = LanguageData.DtlCmnLblOnlyOneContactSetting.Replace("[ReplaceString]", rbInputPaging.Text);//(*3)
                lblDetectionMethod.Text = LanguageData.CuLblInTermDetectionMethod;//検出方法
                rbMake.Text = LanguageData.CuLblInTermRdoMake;//make
                rbBreak.Text = LanguageData.CuLblInTermRdoBreak;//break
                lblDecisionTimeUnit.Text = LanguageData.CuLblInTermConfirmTimeUnit;//検出確定時間単位
                rbTimeUnitZero.Text = LanguageData.CuLblInTermRdoTimeUnitZero;//0(edge)
                rbTimeUnitMsec.Text = LanguageData.CuLblInTermRdoTimeUnitMsec;//200[msec]-2000[msec]
                rbTimeUnitSec.Text = LanguageData.CuLblInTermRdoTimeUnitSec;//3[sec]-600[sec]
                lblDecisionTime.Text = LanguageData.CuLblInTermDetectionTime;//検出時間[msec/sec]:
                // Only the millisecond range text is assigned here, and it replaces the two-line
                // designer text that listed both ranges.
                lblDecisionTimeRange.Text = LanguageData.CuLblInTermDetectionTimeRangeMsec;
                lblDecisionTimeMark.Text = LanguageData.DtlCommonLblReqMark;//※
                lblApiLink1.Text = LanguageData.CuLblInTermApiLink1;//API連携1
                lblCommand1.Text = LanguageData.CuLblInTermCommand;//ｺﾏﾝﾄﾞ1
                lblCommandRange1.Text = LanguageData.CuLblInTermCommandRange;//全角23文字（半角46文字）
                lblApiLink2.Text = LanguageData.CuLblInTermApiLink2;//API連携2
                lblCommand2.Text = LanguageData.CuLblInTermCommand;//ｺﾏﾝﾄﾞ2
                lblCommandRange2.Text = LanguageData.CuLblInTermCommandRange;//全角23文字（半角46文字）

                //------------------------------------------------------------
                //x,y座標 長さを調整する
                //------------------------------------------------------------
                int xc = 3; //x座標単位(微調整単位)
                // The position and width are read only after this label's font and text have been
                // replaced above, so the mark is placed using the label's current values.
                int x1 = this.lblDecisionTime.Location.X;
                int y1 = this.lblDecisionTime.Location.Y;
                int sx1 = this.lblDecisionTime.Size.Width;

               // Places the mark 3 pixels inside the label's right edge on the same row. With the
               // designer values, 46 + 114 - 3 gives x = 157 and y = 478.
               this.lblDecisionTimeMark.Location = new System.Drawing.Point(x1 + sx1 - xc, y1);
                
                //検出時間※
                this.lineShape1.Y1 = this.lblInputTerminalSpec.Location.Y + (this.lblInputTerminalSpec.Height / 2);
                // Y1 was just set to the vertical centre of the title label using integer
                // division, for example 20 + 19 / 2 = 29 with the designer values. Copying it to
                // Y2 keeps the rule horizontal.
                this.lineShape1.Y2 = this.lineShape1.Y1; //Y1,Y2をかならず合わせる。
            }
            catch (Exception ex)
            {
                // Reported the same way as in the constructor. Because the exception is handled
                // here, the constructor's own catch does not see it.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

    }
}
