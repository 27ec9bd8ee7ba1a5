/*
 * Sets up the output-terminal settings panel in one pass: every control gets the shared default
 * font face, each caption gets its text from the language table, title and read-only cells get
 * their fixed colors, and a few elements are then positioned relative to labels placed earlier.
 * The work runs in a fixed order of fonts, then texts, then colors, then layout, so the layout
 * step reads label positions and sizes only after the labels have their final font and text. Any
 * exception is reported through SSCommon.MessageError rather than passed to the caller.
 */
using System.Drawing;
using System.Reflection;

using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using System;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>画面共通のClassです。</summary>
    public partial class OutputTerminal : System.Windows.Forms.UserControl
    {
        #region メソッド
        #region private
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // These four locals are used only by the layout step near the end, which places the
            // required-item mark beside the output-time caption.
            int nSpace;
            int nStartX;
            int nStartY;
            int nWidth;

            // Everything runs inside one try block, so a failure at any step, such as a missing
            // language entry or tree-menu key, stops every later step. The fonts, texts, colors
            // and positions that come after the failing line stay as the designer left them.
            try
            {
                // The panel title is the only control set to 14.25 points. Every other control in
                // this method is set to 9 points with the same face, so changing
                // SSCommon.g_DefaultFont changes the whole panel at once.
                lblOutputTerminalSpec.Font = new Font(SSCommon.g_DefaultFont, 14.25F);
                // The output-number caption and its combo box share the 9-point face, so the
                // selected item lines up with its label.
                lblOutputNumber.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbOutputNumber.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTerminalName.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtTerminalName.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTerminalNameRange.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The function-selection caption comes first, then its radio buttons. Each radio
                // button's font is set next to the option block it controls below.
                lblFunctionSelection.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbFunctionNone.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbTransferOutput.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The trigger grid has a caption and three column headers: normal, priority and
                // urgent. The call, talk, paging and monitor rows that follow put their check
                // boxes under these columns.
                lblTransOutputTrigger.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTransOutputNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTransOutputPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTransOutputUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblCallSend.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallSendNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallSendPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallSendUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblCallReceive.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallReceiveNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallReceivePriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbCallReceiveUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTalk.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbTalkNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbTalkPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbTalkUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The paging-send and paging-receive rows have only normal and urgent check boxes,
                // and the monitor row has only a normal one, so these rows set fewer fonts than
                // the call and talk rows.
                lblPagingSend.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbPagingSendNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbPagingSendUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblPagingReceive.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbPagingReceiveNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbPagingReceiveUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblMonitored.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbMonitoredNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The paging-amp and unlock-key options are radio buttons in the same function
                // group. The paging-amp option also has a separate label, which gets its own text
                // further down.
                rbPagingAmpControl.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblPagingAmpControl.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbUnlockKeyInput.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The revolving-light block repeats the layout of the transfer-output trigger
                // grid. It has its own normal, priority and urgent headers and check-box rows for
                // calls and talk.
                rbRevolvingLight.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblRevolvingLightTrigger.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblLightNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblLightPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblLightUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblRevolvingLightNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblLightCallSend.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightCallSendNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightCallSendPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightCallSendUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblLightTalk.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightTalkNormal.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightTalkPriority.Font = new Font(SSCommon.g_DefaultFont, 9F);
                chbLightTalkUrgent.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The recovery-method caption and its two radio buttons belong to the
                // revolving-light block. Their panel is moved next to the caption in the layout
                // step at the end.
                lblRecoveryMethod.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbLocalRecovery.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbCallRecovery.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbToiletIndicator.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbContactOutputChange.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The event block has a node-number text box, a terminal-select button, a range
                // hint whose text depends on the system mode, and three note labels.
                lblSifEventNodeNo.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtSifEventNodeNo.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnSifEventTermSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSifEventNodeNoRange.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSifEventNotes1.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSifEventNotes2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSifEventNotes3.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbCallingOutput.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The option-relay block is made up of enable and disable radio buttons, a note,
                // and a link label. The link label's text is built from a template with a replaced
                // placeholder.
                lblOptionRelay.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOptionRelayOn.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOptionRelayOff.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionRelayNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionRelayLink.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The output-time block holds three unit radio buttons, the value text box, a
                // range hint, four notes and a required-item mark. The mark is placed beside the
                // caption at the end of this method.
                lblOutputTime.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOutputTimeZero.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOutputTimeUnitMsec.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbOutputTimeUnitSec.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeItem.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtOutputTime.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeRange.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeNotes1.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeNotes2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeNotes3.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeNotes4.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOutputTimeItemMark.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The authentication-key block has a caption, an item label, the key text box and
                // two note labels.
                lblAuthenticationKey.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAuthenticationKeyItem.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtAuthenticationKey.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAuthenticationKeyNotes1.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAuthenticationKeyNotes2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The sound settings pair each combo box with a caption and a note label. Each
                // note is prefixed with the shared caution marker when its text is set.
                lblSoundSetting.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblUnlockKeySound.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbUnlockKeySound.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblUnlockKeySoundNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionSoundStart.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbOptionSoundStart.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionSoundStartNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionSoundEnd.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbOptionSoundEnd.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionSoundEndNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The schedule section covers the section caption, the sort label, the notes, the
                // weekly grid, the individual calendar and grid, the color legend, the time
                // pickers and the add button.
                lblScheduleSetting.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblScheduleSort.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblScheduleNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The weekly grid on the next line gets its font through its style collection, at
                // Styles[0] reached through a cast to C1FlexGridBase, rather than through the
                // control's Font property.
                lblWeeklySchedule.Font = new Font(SSCommon.g_DefaultFont, 9F);
                ((C1FlexGridBase)gdWeeklySchedule).Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblWeeklyScheduleNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndividualSchedule.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The calendar used for individual schedules takes the same 9-point face as the
                // grids around it.
                cldIndividualSchedule.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblColorWeeklyNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblColorIndividualNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblColorTodayNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblNumberOfEntries.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The start and end time are each chosen with an hour combo box and a minute combo
                // box, and each combo box has a unit label. The individual grid on the line after
                // this group is styled through Styles[0], in the same way as the weekly grid.
                lblIndStartTime.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbIndStartHour.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndStartHour.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbIndStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndEndTime.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbIndEndHour.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndEndHour.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbIndEndMinute.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndEndMinute.Font = new Font(SSCommon.g_DefaultFont, 9F);
                ((C1FlexGridBase)gdIndividualSchedule).Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The option-relay key caption and its range hint share the 9-point face. The
                // range hint's text is taken from a validation entry further down.
                lblOptionRelayKey.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblOptionRelayKeyRange.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // The add button and its note label get the 9-point face, and then the
                // individual-list title. After this line the method moves on from fonts to
                // captions.
                btnAdd.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblAddNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblIndividualListTitle.Font = new Font(SSCommon.g_DefaultFont, 9F);

                // 画面名称の変更
                this.lblOutputTerminalSpec.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["CU_CONTACT_OUTPUT_1_NAME"].NodeText;

                // 呼出ｱｳﾄﾌﾟｯﾄ設定番号:
                this.lblOutputNumber.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputSettingNo;
                // ﾊﾟｰｷﾝｸﾞｱﾝﾌﾟ遠隔ガイダンス操作:
                this.lblPagingAmpControl.Text = SSConstLanguage.LanguageData.CuLblOutTermPagingAmpControl;
                // ※1 メモリに保存可能な数を超えています。
                this.lblSifEventNotes1.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes1;
                // ※2 プライマリ設定があるなどして、リソースが不足しています。
                this.lblSifEventNotes2.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes2;
                // ※3 プライマリ子機設定を変更することによって、
                this.lblSifEventNotes3.Text = SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes3;
                // 端末名
                this.lblTerminalName.Text = SSConstLanguage.LanguageData.CuLblOutTermTerminalName;
                // {0}以下、本体機能では{1}バイト、子機では{2}バイト。
                this.lblTerminalNameRange.Text = SSConstLanguage.LanguageData.DtlValidation_03;
                // 機能選択
                this.lblFunctionSelection.Text = SSConstLanguage.LanguageData.CuLblOutTermSelectFunction;
                // 機能なし
                this.rbFunctionNone.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoFunctionNone;
                // 転送出力
                this.rbTransferOutput.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoTransOutput;
                // ﾊﾟｰｷﾝｸﾞｱﾝﾌﾟ遠隔ガイダンス
                this.rbPagingAmpControl.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoPagingAmpControl;
                // 解錠キー連動
                this.rbUnlockKeyInput.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoUnlockKeyLink;
                // 回転装置
                this.rbRevolvingLight.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoRevolvingLight;
                // 音サイン装置連動
                this.rbToiletIndicator.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoToiletIndicatorLink;
                // 接点出力種別変化
                this.rbContactOutputChange.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoSifLink;
                // 呼出出力
                this.rbCallingOutput.Text = SSConstLanguage.LanguageData.CuLblOutTermRdoCallingOutput;
                // 転送出力トリガー:
                this.lblTransOutputTrigger.Text = SSConstLanguage.LanguageData.CuLblOutTermTransOutputTrigger;
                // 呼出送信:
                this.lblCallSend.Text = SSConstLanguage.LanguageData.CuLblOutTermCallSend;
                // 呼出受信:
                this.lblCallReceive.Text = SSConstLanguage.LanguageData.CuLblOutTermCallReceive;
                // 通話:
                this.lblTalk.Text = SSConstLanguage.LanguageData.CuLblOutTermTalk;
                // ﾊﾟｰｷﾝｸﾞ送信:
                this.lblPagingSend.Text = SSConstLanguage.LanguageData.CuLblOutTermPagingSend;
                // ﾊﾟｰｷﾝｸﾞ受信:
                this.lblPagingReceive.Text = SSConstLanguage.LanguageData.CuLblOutTermPagingReceive;
                // モニタ受信:
                this.lblMonitored.Text = SSConstLanguage.LanguageData.CuLblOutTermMonitoringReceive;
                // 通常
                this.lblTransOutputNormal.Text = SSConstLanguage.LanguageData.CuLblOutTermNormal;
                // 優先
                this.lblTransOutputPriority.Text = SSConstLanguage.LanguageData.CuLblOutTermPriority;
                // 緊急
                this.lblTransOutputUrgent.Text = SSConstLanguage.LanguageData.CuLblOutTermUrgent;
                // 回転灯装置トリガー:
                this.lblRevolvingLightTrigger.Text = SSConstLanguage.LanguageData.CuLblOutTermRevolvingTrigger;
                // 回転灯呼出:
                this.lblLightCallSend.Text = SSConstLanguage.LanguageData.CuLblOutTermLightCallSend;
                // 回転灯会話:
                this.lblLightTalk.Text = SSConstLanguage.LanguageData.CuLblOutTermLightTalk;
                // 通常
                this.lblLightNormal.Text = SSConstLanguage.LanguageData.CuLblOutTermNormal;
                // 優先
                this.lblLightPriority.Text = SSConstLanguage.LanguageData.CuLblOutTermPriority;
                // 緊急
                this.lblLightUrgent.Text = SSConstLanguage.LanguageData.CuLblOutTermUrgent;
                // 回復方法：
                this.lblRecoveryMethod.Text = SSConstLanguage.LanguageData.CuLblOutTermRecovery;
                // 各端末ごと
                this.rbLocalRecovery.Text = SSConstLanguage.LanguageData.CuLblOutTermRecoveryRdoLocal;
                // 各端末が呼出した端末
                this.rbCallRecovery.Text = SSConstLanguage.LanguageData.CuLblOutTermRecoveryRdoCall;
                // ※ 回転灯の注記
                this.lblRevolvingLightNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.CuLblOutTermRdoRevolvingLightNotes;
                // 検知ﾈｯﾄﾜｰｸ番号
                this.lblSifEventNodeNo.Text = SSConstLanguage.LanguageData.CuLblOutTermSifEventNodeNo;
                // 端末選択
                this.btnSifEventTermSelect.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;
                // {0}未設定、{1}～{1}
                if (MainDataList.SystemData.SystemExtendMode)
                {
                    // In extended system mode the node-number range hint uses validation text 23.
                    // For example, when SystemExtendMode is true this branch runs, and the hint
                    // shows the extended range text.
                    this.lblSifEventNodeNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
                }
                else
                {
                    // When SystemExtendMode is false, the range hint uses validation text 02
                    // instead. Only one of the two assignments runs, so the label always ends up
                    // with exactly one of these texts.
                    this.lblSifEventNodeNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                }
                // ｵﾌﾟｼｮﾝﾘﾚｰ連動
                this.lblOptionRelay.Text = SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLink;
                // 有効
                this.rbOptionRelayOn.Text = SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkRdoEnable;
                // 無効
                this.rbOptionRelayOff.Text = SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkRdoDisable;
                // ※ ｵﾌﾟｼｮﾝﾘﾚｰ連動の注記
                this.lblOptionRelayNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkNotes;
                // 親機の「{0}」設定と連動
                this.lblOptionRelayLink.Text = SSConstLanguage.LanguageData.DtlCmnLblLink.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKey);
                // 接点出力時間：
                this.lblOutputTime.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTime;
                // 保持
                this.rbOutputTimeZero.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoZero;
                // m秒
                this.rbOutputTimeUnitMsec.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoMsec;
                // 秒
                this.rbOutputTimeUnitSec.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSec;
                // 接点出力時間：
                this.lblOutputTimeItem.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeText;
                // {0}m秒以上、{1}分{2}秒以下
                this.lblOutputTimeRange.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeMsec;
                // ・選択した単位ごとに、入力できる設定値が異なります。
                this.lblOutputTimeNotes1.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes1;
                // ・m秒単位は、0.1刻みの設定ができます。
                this.lblOutputTimeNotes2.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes2;
                // ・設定値に0または空白が入力された場合は、自動的に保持設定になります。
                this.lblOutputTimeNotes3.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes3;
                // "  + C_LBL_CAUTION +  　接点出力時間は、入力された値の少数点以下を切り捨てた値が、Ｒ署は器に書き込まれます。
                this.lblOutputTimeNotes4.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + " " + SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes4;
                // ※：必須入力項目
                this.lblOutputTimeItemMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
                // 認証キー：
                this.lblAuthenticationKey.Text = SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKey;
                // 認証キー：
                this.lblAuthenticationKeyItem.Text = SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyText;
                // ※：空白の場合は、親機への転送処理を行いません（転送出力のみ設定変更ができます）
                this.lblAuthenticationKeyNotes1.Text = SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyNotes1;
                // ※：親機への転送が成功した場合のみ、Ｒ子機へ書き込みます。
                this.lblAuthenticationKeyNotes2.Text = SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyNotes2;
                // サウンド設定
                this.lblSoundSetting.Text = SSConstLanguage.LanguageData.CuLblOutTermSoundSetting;
                // 解錠キー連動
                this.lblUnlockKeySound.Text = SSConstLanguage.LanguageData.CuLblOutTermUnlockSound;
                // ※本設定を有効にするには「
                this.lblUnlockKeySoundNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.DtlCmnLblOwnRinging;
                // ｵﾌﾟｼｮﾝﾘﾚｰ連動（起動）
                this.lblOptionSoundStart.Text = SSConstLanguage.LanguageData.CuLblOutTermOptionLinkSoundStart;
                // ※本設定を有効にするには「
                this.lblOptionSoundStartNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.DtlCmnLblOwnRinging;
                // ｵﾌﾟｼｮﾝﾘﾚｰ連動（終了）
                this.lblOptionSoundEnd.Text = SSConstLanguage.LanguageData.CuLblOutTermOptionLinkSoundEnd;
                // ※本設定を有効にするには「
                this.lblOptionSoundEndNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.DtlCmnLblOwnRinging;
                // スケジュール設定
                this.lblScheduleSetting.Text = SSConstLanguage.LanguageData.CuLblOutTermScheduleSetting;
                // {0}より前にある「週間スケジュール」でスケジュールを再評価するように変更する
                this.lblScheduleSort.Text = SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DlgGridStartTime);
                // {0}と{1}のスケジュールをＲ子機にアップロードします。
                this.lblScheduleNotes.Text = SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CuLblOutTermWeeklySchedule + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule);
                // 週間スケジュール：
                this.lblWeeklySchedule.Text = SSConstLanguage.LanguageData.CuLblOutTermWeeklySchedule;
                // ※ " + C_LBL_CAUTION + " {0} 件登録可能です。
                this.lblWeeklyScheduleNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.DtlCmnLblScheduleMax.Replace("[ReplaceString]", SSCommon.TryParseString(12));
                // 個別スケジュール：
                this.lblIndividualSchedule.Text = SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule;
                // The three swatch labels take their fixed colors for weekly, individual and today
                // from SSConst. These are presumably the same values used to color calendar days
                // elsewhere, so the legend matches the calendar.
                this.lblColorWeekly.BackColor = SSConst.m_Weekly;
                this.lblColorIndividual.BackColor = SSConst.m_Individual;
                this.lblColorToday.BackColor = SSConst.m_Today;
                // Each legend label's text starts with "=" so that it reads as swatch equals
                // meaning beside its colored swatch label.
                this.lblColorWeeklyNotes.Text = "=" + SSConstLanguage.LanguageData.DtlCommonTxtWeekly;
                this.lblColorIndividualNotes.Text = "=" + SSConstLanguage.LanguageData.DtlCommonTxtIndividual;
                this.lblColorTodayNotes.Text = "=" + SSConstLanguage.LanguageData.DtlCommonTxtToday;
                // 開始時刻
                this.lblIndStartTime.Text = SSConstLanguage.LanguageData.CuLblOutTermStartTime;
                // 時
                this.lblIndStartHour.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                // 分
                this.lblIndStartMinute.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                // 終了時刻
                this.lblIndEndTime.Text = SSConstLanguage.LanguageData.CuLblOutTermEndTime;
                // 時
                this.lblIndEndHour.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                // 分
                this.lblIndEndMinute.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                // 追加
                this.btnAdd.Text = SSConstLanguage.LanguageData.CuLblOutTermBtnAdd;
                // " + C_LBL_CAUTION + " 設定した期間に当日が含まれていないと、カレンダー上では着色されていても
                this.lblAddNotes.Text = SSConstLanguage.LanguageData.DtlCommonLblCaution + SSConstLanguage.LanguageData.DtlCmnLblScheduleAdd;
                // 解錠キー設定番号:
                this.lblOptionRelayKey.Text = SSConstLanguage.LanguageData.CuLblOuttermOptionRelayKey;
                // 1～2
                this.lblOptionRelayKeyRange.Text = SSConstLanguage.LanguageData.DtlValidation_24;
                // 色設定
                this.chbPagingReceiveUrgent.BackColor = SSConst.m_TitleGridColor;
                // This run gives the title-grid color to the urgent check boxes with their urgent
                // labels, to the row captions of the trigger grid, and to the start-time and
                // end-time captions. It also includes the revolving-light call caption. The color
                // comes from SSConst.m_TitleGridColor, so a change there recolors every one of
                // these.
                this.lblPagingReceiveUrgent.BackColor = SSConst.m_TitleGridColor;
                this.chbPagingSendUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblPagingSendUrgent.BackColor = SSConst.m_TitleGridColor;
                this.chbTalkUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblTalkUrgent.BackColor = SSConst.m_TitleGridColor;
                this.chbCallReceiveUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblCallReceiveUrgent.BackColor = SSConst.m_TitleGridColor;
                this.chbCallSendUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblCallSendUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblLightCallSend.BackColor = SSConst.m_TitleGridColor;
                this.lblCallReceive.BackColor = SSConst.m_TitleGridColor;
                this.lblTalk.BackColor = SSConst.m_TitleGridColor;
                this.lblPagingSend.BackColor = SSConst.m_TitleGridColor;
                this.lblPagingReceive.BackColor = SSConst.m_TitleGridColor;
                this.lblCallSend.BackColor = SSConst.m_TitleGridColor;
                this.lblTransOutputTrigger.BackColor = SSConst.m_TitleGridColor;
                this.lblMonitoredUrgent.BackColor = SSConst.m_TitleGridColor;
                this.lblIndStartTime.BackColor = SSConst.m_TitleGridColor;
                this.lblIndEndTime.BackColor = SSConst.m_TitleGridColor;
                // The hour and minute labels, together with the two HM labels, get
                // SSConst.m_ColorUnEditable. This marks them as fixed text next to the editable
                // combo boxes.
                this.lblIndStartHM.BackColor = SSConst.m_ColorUnEditable;
                this.lblIndEndHM.BackColor = SSConst.m_ColorUnEditable;
                this.lblIndStartHour.BackColor = SSConst.m_ColorUnEditable;
                this.lblIndStartMinute.BackColor = SSConst.m_ColorUnEditable;
                this.lblIndEndHour.BackColor = SSConst.m_ColorUnEditable;
                this.lblIndEndMinute.BackColor = SSConst.m_ColorUnEditable;



                // The recovery panel keeps its Y position, and its X is set to the caption's right
                // edge plus 110. For example, a caption at X=20 with width 60 puts the panel at
                // X=190. This runs after the caption's font and text are assigned, so if the
                // caption sizes itself to its text, the width used is the localized one.
                this.plRecoveryMethod.Location = new Point(this.lblRecoveryMethod.Location.X + this.lblRecoveryMethod.Size.Width + 110, this.plRecoveryMethod.Location.Y);


                // 接点出力時間チェック：ラベル配置（チェック項目）
                nSpace = 3;
                // The mark's position is worked out from the output-time caption's location and
                // width as they are at this point, after its font and text were set above.
                nStartX = this.lblOutputTimeItem.Location.X;
                nStartY = this.lblOutputTimeItem.Location.Y;
                nWidth = this.lblOutputTimeItem.Size.Width;

                // The mark goes on the caption's row, nSpace pixels to the left of the caption's
                // right edge. For example, a caption at X=100 with width 80 gives 100+80-3=177, so
                // the mark slightly overlaps the end of the caption.
                this.lblOutputTimeItemMark.Location = new Point(nStartX + nWidth - nSpace, nStartY);

                // The line shape's first Y is the title label's Y plus half its height, using
                // integer division. For example, Y=10 and Height=25 give 10+12=22, which runs the
                // line through the middle of the title text.
                lineShape1.Y1 = this.lblOutputTerminalSpec.Location.Y + (this.lblOutputTerminalSpec.Height / 2);
                // Setting Y2 equal to Y1 makes the line horizontal at that height.
                lineShape1.Y2 = lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // The error is reported with this control's runtime type name and the current
                // method's name, and then the method returns normally. Any setup that came after
                // the failing line is left undone.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion // private
        #endregion // メソッド
    }
}
