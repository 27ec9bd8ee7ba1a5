/*
 * Sets up the packet-priority settings panel: three TOS value text boxes and the VLAN setting, ID
 * and priority inputs, each with a caption, a marker label and, for text boxes, a range label. The
 * constructor first runs the designer's InitializeComponent and then InitializeFontAndLabelText.
 * That method switches fonts to SSCommon.g_DefaultFont and replaces the designer's placeholder
 * texts with LanguageData strings. It then moves each marker label to its caption's right edge and
 * re-centres the title line. Exceptions are passed to SSCommon.MessageError, not rethrown, so a
 * failure can leave the panel partly set up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using System.Reflection;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    public partial class PriorityPacket : UserControl
    {
        #region 画面初期処理
        /// <summary>
        /// コンストラク
        /// </summary>
        public PriorityPacket()
        {
            try
            {
                // Must run first, because it creates every control the next call touches.
                InitializeComponent();
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // Reports the error with the class and method name. The constructor still returns,
                // so the control is created even if setup failed.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォント設定処理
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // The title is 14.25 pt and every other control is 9 pt, the same sizes the
                // designer uses, but in the shared default font family.
                lblPriorityPacket.Font = new Font(SSCommon.g_DefaultFont, 14.25F);

                //帯域制御設定(音声トス値(AUDIO TOSVALUE))
                lblAudioTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAudioTosValueMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtAudioTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAudioTosValueRange.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //帯域制御設定(映像TOS値(VIDEO TOSVALUE))
                lblVideoTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVideoTosValueMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtVideoTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVideoTosValueRange.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //帯域制御設定(SIP TOS値(SIP TOSVALUE))
                lblSipTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSipTosValueMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtSipTosValue.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSipTosValueRange.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //帯域制御設定(共通)
                lblVlanNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //VLAN設定(VLANの設定 (VLAN SETTING))
                lblVlanSetting.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVlanSettingMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbVlanSetting.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //VLAN設定(VLANのID (VLAN ID))
                lblVlanId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVlanIdMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtVlanId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVlanIdRange.Font = new Font(SSCommon.g_DefaultFont, 9F);                

                //VLAN設定(VLANﾌﾟﾗｲｵﾘﾃｨｰ (VLAN PRIORITY))
                lblVlanPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblVlanPriorityMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbVlanPriorty.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //帯域制御設定(メインタイトル(NE_AUDIO_TOS_VALUE))
                lblPriorityPacket.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["NE_AUDIO_TOS_VALUE"].NodeText;

                //帯域制御設定(音声トス値(AUDIO TOSVALUE))
                lblAudioTosValue.Text = LanguageData.NeLblPacketAudioTosValue;
                // All three TOS markers get the same mark text, while the VLAN setting and
                // priority markers get DtlCommonLblCanCopyMark instead.
                lblAudioTosValueMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                // The three TOS range labels share one validation text, which replaces the
                // designer's 0x00-0xFF placeholder.
                lblAudioTosValueRange.Text = LanguageData.DtlValidation_19;

                //帯域制御設定(映像TOS値(VIDEO TOSVALUE))
                lblVideoTosValue.Text = LanguageData.NeLblPacketVideoTopValue;
                lblVideoTosValueMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                lblVideoTosValueRange.Text = LanguageData.DtlValidation_19;

                //帯域制御設定(SIP TOS値(SIP TOSVALUE))
                lblSipTosValue.Text = LanguageData.NeLblPacketSipTosValue;
                lblSipTosValueMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                lblSipTosValueRange.Text = LanguageData.DtlValidation_19;

                //帯域制御設定(共通)
                lblVlanNotes.Text = LanguageData.SelListCommonMinute.Replace("[ReplaceString]", LanguageData.NeLblPacketVlan);

                //VLAN設定(VLANの設定 (VLAN SETTING))
                lblVlanSetting.Text = LanguageData.NeLblPacketVlanSetting;
                lblVlanSettingMark.Text = LanguageData.DtlCommonLblCanCopyMark;

                //VLAN設定(VLANのID (VLAN ID))
                lblVlanId.Text = LanguageData.NeLblPacketVlanId;
                lblVlanIdMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                // The VLAN ID has its own range text, which replaces the designer's 1-4094
                // placeholder.
                lblVlanIdRange.Text = LanguageData.DtlValidation_20;

                //VLAN設定(VLANﾌﾟﾗｲｵﾘﾃｨｰ (VLAN PRIORITY))
                lblVlanPriority.Text = LanguageData.NeLblPacketVlanPriority;
                lblVlanPriorityMark.Text = LanguageData.DtlCommonLblCanCopyMark;

                // Each marker overlaps its caption's right edge by this many pixels.
                int interval = 3;

                //帯域制御設定(音声トス値(AUDIO TOSVALUE))
                int x = lblAudioTosValue.Location.X;
                // The captions are AutoSize, so their widths here reflect the LanguageData text
                // set above. This block must therefore stay after the text assignments.
                int y = lblAudioTosValue.Location.Y;
                int width = lblAudioTosValue.Size.Width;
                // With the designer values X 49 and width 71, the marker lands at 49 + 71 - 3 =
                // 117, on Y 52.
                lblAudioTosValueMark.Location = new Point(x + width - interval, y);

                //帯域制御設定(映像TOS値(VIDEO TOSVALUE))
                x = lblVideoTosValue.Location.X;
                y = lblVideoTosValue.Location.Y;
                width = lblVideoTosValue.Size.Width;
                lblVideoTosValueMark.Location = new Point(x + width - interval, y);

                //帯域制御設定(SIP TOS値(SIP TOSVALUE))
                x = lblSipTosValue.Location.X;
                y = lblSipTosValue.Location.Y;
                width = lblSipTosValue.Size.Width;
                // Same placement rule. A shorter caption (designer width 64) pulls the SIP marker
                // further left than the audio and video markers.
                lblSipTosValueMark.Location = new Point(x + width - interval, y);

                //VLAN設定(VLANの設定 (VLAN SETTING))
                x = lblVlanSetting.Location.X;
                y = lblVlanSetting.Location.Y;
                width = lblVlanSetting.Size.Width;
                lblVlanSettingMark.Location = new Point(x + width - interval, y);

                //VLAN設定(VLANのID (VLAN ID))
                x = lblVlanId.Location.X;
                y = lblVlanId.Location.Y;
                width = lblVlanId.Size.Width;
                // The VLAN markers sit outside plVlanSetting, so these coordinates are in the
                // control's own space, like the captions.
                lblVlanIdMark.Location = new Point(x + width - interval, y);

                //VLAN設定(VLANﾌﾟﾗｲｵﾘﾃｨｰ (VLAN PRIORITY))
                x = lblVlanPriority.Location.X;
                y = lblVlanPriority.Location.Y;
                width = lblVlanPriority.Size.Width;
                lblVlanPriorityMark.Location = new Point(x + width - interval, y);

                // Puts the blue line at the title's vertical middle. The title's height already
                // reflects the 14.25 pt font set above. With the designer values Y 20 and height
                // 19, this gives 20 + 19 / 2 = 29 by integer division.
                this.lineShape2.Y1 = this.lblPriorityPacket.Location.Y + (this.lblPriorityPacket.Height / 2);
                // Making Y2 equal to Y1 keeps the line horizontal.
                this.lineShape2.Y2 = this.lineShape2.Y1;
            }
            catch (Exception ex)
            {
                // Any statement after the one that failed is skipped, so later labels keep their
                // designer text and positions.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
