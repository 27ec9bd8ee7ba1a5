/*
 * Sets up the call settings panel by building the designer layout, then swapping in the shared
 * default font family and the language texts. Once the texts are set, it moves each mark label to
 * just overlap the end of its caption and re-centres the title line on the title label. Any
 * exception is passed to SSCommon.MessageError instead of being thrown, so the control is still
 * created.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    /// <summary>
    /// 通話設定ｺﾝﾄﾛｰﾙ
    /// </summary>
    public partial class PhoneCall : UserControl
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PhoneCall()
        {
            try
            {
                // Must run first: every control field used by InitializeFontAndLabelText is null
                // until the designer code creates it.
                InitializeComponent();

                //フォント・ラベル文字の設定
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォント・ラベル文字の設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // An exception at any step skips all later steps, so those controls keep the
            // designer's font, text or position.
            try
            {
                //大分類ﾗﾍﾞﾙ
                lblPhoneCall.Font = new Font(SSCommon.g_DefaultFont, 14.25f);

                //通話時間[sec]
                lblMaxTime.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMaxTimeMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbMaxTime.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtMaxTime.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMaxTimeRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //通話開始ﾒｯｾｰｼﾞ
                lblTalkStartMessage.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTalkStartMessageMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTalkStartMessage.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //常時ﾌﾟﾚｽﾄｰｸ　ラジオボタン　ﾗﾍﾞﾙ
                lblPressTalk.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbPressTalkOn.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbPressTalkOff.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //大分類ﾗﾍﾞﾙ
                lblPhoneCall.Text = LanguageData.DtlCmnLblTitleMark +
                                    MainDataList.TreeMenuNodes["DS_MAX_CALL_TIME"].NodeText;

                //通話時間[sec]
                lblMaxTime.Text = LanguageData.DsLblPhoneCallMaxCallTime;
                // The time field's mark uses the required-and-copyable mark text, while the start
                // message mark uses the copyable-only mark.
                lblMaxTimeMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                //??秒 ～ ??秒, 無制限
                lblMaxTimeRange.Text = LanguageData.DsLblPhoneCallMaxCallTimeRange;

                //通話開始ﾒｯｾｰｼﾞ
                lblTalkStartMessage.Text = LanguageData.DsLblPhoneCallStartMessage;
                lblTalkStartMessageMark.Text = LanguageData.DtlCommonLblCanCopyMark;

                //常時ﾌﾟﾚｽﾄｰｸ
                lblPressTalk.Text = LanguageData.DsLblPhoneCallPressTalk;
                rbPressTalkOn.Text = LanguageData.DsLblPhoneCallPressTalkRdoYes;
                rbPressTalkOff.Text = LanguageData.DsLblPhoneCallPressTalkRdoNo;

                //表示位置の調整
                int iMarkWidth = 3;
                // The captions are AutoSize and have just had their text and font changed, so
                // these positions must be computed after those steps. With the designer values (X
                // 72, width 79) the mark lands at X 72 + 79 - 3 = 148, on the caption's row.
                var intTmpX = this.lblMaxTime.Location.X;
                var intTmpY = this.lblMaxTime.Location.Y;
                var intTmpWidth = this.lblMaxTime.Size.Width;
                lblMaxTimeMark.Location = new Point(intTmpX + intTmpWidth - iMarkWidth, intTmpY);

                intTmpX = this.lblTalkStartMessage.Location.X;
                intTmpY = this.lblTalkStartMessage.Location.Y;
                intTmpWidth = this.lblTalkStartMessage.Size.Width;
                lblTalkStartMessageMark.Location = new Point(intTmpX + intTmpWidth - iMarkWidth, intTmpY);

                //ラインの調整
                lineShape1.Y1 = lblPhoneCall.Location.Y + (lblPhoneCall.Height / 2);
                // Keeps the line horizontal. With the designer values (Y 20, height 19), integer
                // division gives Y 20 + 9 = 29.
                lineShape1.Y2 = lineShape1.Y1;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
    }
}
