/*
 * Applies the runtime look of the mail settings panel in one pass. It sets fonts from one shared
 * family, fills label, button and radio texts from the current language data, paints header and
 * cell labels, puts each mark label just right of its caption, and moves the subject mark to a
 * fixed X chosen by language code. It then centres each divider line on its heading and masks the
 * password box. The steps share nothing but the controls, yet their order matters: mark positions
 * and line heights are read from label sizes after the font and text steps have run. Any exception
 * stops the remaining steps and is reported as an error.
 */
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Forms;
using System;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public partial class Mail : UserControl
    {
        #region 初期化処理
        /// <summary>
        /// 初期化処理(フォント・位置調整)
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // All steps sit in one try block. An exception at any point skips every later step, so
            // a failure in, for example, the text lookups leaves the colours, mark positions, line
            // heights and password mask at whatever the designer gave them. Keep new steps inside
            // this block if they should be reported the same way. Steps that must happen even
            // after a failure would need to go outside it.
            try
            {
                // フォント設定
                lblMail.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f);
                // Each Font here is built from the family in SSCommon.g_DefaultFont plus a size;
                // with no unit given, System.Drawing reads the size as points. The panel uses
                // three looks: lblMail alone at 14.25 regular, section headings at 9.75 bold, and
                // every other control at 9 regular. The bold 9.75 headings are lblServerSetting,
                // lblAuthorizationSetting, lblTransAddress, lblMailSendTest, lblSendTrigger,
                // lblFixedLogSendTitle and lblOther. Together with lblMail, these are the labels
                // the divider lines are centred on at the end.
                lblServerSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                // From here each input row follows one pattern of caption label, mark label, input
                // control and range label, all at 9 points. A row added to the designer needs its
                // four controls listed here, its texts set below and, if it has a mark, a matching
                // position step.
                lblSMTPServer.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSMTPServerMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPServer.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSMTPServerRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSMTPPort.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSMTPPortMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPPort.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSMTPPortRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblEncryptionencrpt.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblEncryptionencrptMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblEncryptionGuide.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // The three encryption choices are radio buttons. They get a font here and a text
                // below, but no colour and no position change.
                rbSMTPNone.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                rbTLS.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                rbStartTLS.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAuthorizationSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                lblAuthorization.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAuthorizationMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // cmbSMTP and cmbAuthMode are combo boxes. Only their font is set here; their
                // items and selection are not touched by this method.
                cmbSMTP.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAuthMode.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAuthModeMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbAuthMode.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblId.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblIdMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtId.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblIdRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPassword.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPasswordMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtPassword.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPasswordRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                // The ten transfer address rows repeat the same four controls with the numbers 1
                // to 10 in their names. Every row is handled the same way in the font, text and
                // mark position steps, so a change to one row usually needs the same change for
                // all ten.
                lblTransAddress1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress1Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress1Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress2Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress2Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress3Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress3Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress4Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress4Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress5Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress5Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress6Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress6Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress7Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress7Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress8Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress8Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress9Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress9Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress10Mark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransAddress10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransAddress10Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAdminAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAdminAddressMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtAdminAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAdminAddressRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // The mail send test block has a bold heading, the test button and two comment
                // labels. The second comment label's text is cleared further down rather than
                // filled from the language data.
                lblMailSendTest.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                btnMailSendTest.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblMailTestComment1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblMailTestComment2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // lblAddress and lblAddress1 to lblAddress10 get a font here, texts from
                // per-number keys below, and the title grid colour in the background step.
                lblAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddress10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSendTrigger.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                // gdTrigger is a C1FlexGrid. Its font is set on the entry at index 0 of its Styles
                // collection rather than on a Font property. Only that one style gets the 9 point
                // font here; other styles in the collection keep their own settings.
                gdTrigger.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddrFixedLogSendInterval.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // Ten interval combo boxes, one per numbered slot. Like the other combo boxes,
                // only their font is set; their lists and chosen values are not touched here.
                cmbFixedLogInterval1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogInterval10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTriggerCharCodeAttention.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTrigger2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSubject.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSubjectMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSubjectRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // Each trigger row pairs a caption label with a text box and has no mark or range
                // label, so these rows take no part in the mark position step. Their captions get
                // the title grid colour further down.
                lblNormalCall.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtNormalCall.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblNormalCallRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtNormalCallRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPriority.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtPriority.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblPriorityRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtPriorityRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblUrgent.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtUrgent.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblUrgentRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtUrgentRecv.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblUnLockState.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtUnLockState.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblCallFail.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtCallFail.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblRestored.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtRestored.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTransError.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTransError.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblRestart.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtRestart.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblRecFull.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtRecFull.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblSdCardError.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtSdCardError.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblLineSupervisionNormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtLineSupervisionNormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblLineSupervisionAbnormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtLineSupervisionAbnormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleSupervisionNormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTroubleSupervisionNormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleSupervisionAbnormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtTroubleSupervisionAbnormal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // The fixed log send section starts here with its bold heading. It is followed by
                // the ten send combos, the ten hour and minute combo pairs with their unit labels,
                // and the subject row.
                lblFixedLogSendTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                lblFixedLogSendSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddrFixedLogSend.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogSend10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAddrFixedLogSendTime.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // Each of the ten time slots has an hour combo with its unit label and a minute
                // combo with its unit label, listed in that order. The unit labels get their texts
                // from two shared keys below.
                cmbFixedLogH1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM5.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM7.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM8.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM9.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogH10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogH10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                cmbFixedLogM10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogM10.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblFixedLogSend.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtFixedLogSend.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // The last section, with its bold heading, holds the attachment choice and the
                // image name row.
                lblOther.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, System.Drawing.FontStyle.Bold);
                lblOtherCharCodeAttention.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAttached.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAttachedMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // rbOn and rbOff are the attachment radio buttons. As with the encryption radios,
                // this method sets only their font and text, never their checked state.
                rbOn.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                rbOff.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblAttachedAttention.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblImageName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblImageNameMark.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                txtImageName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                lblImageNameRange.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);

                // ラベルテキストを設定
                lblMail.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["FU_SMTP_SERVER_NAME"].NodeText;
                // Every text comes from SSConstLanguage.LanguageData as it stands when this runs,
                // so the panel shows one language throughout. The title set just before joins
                // DtlCmnLblTitleMark with the text of the tree menu node keyed
                // FU_SMTP_SERVER_NAME. If that node lookup throws, the catch takes over and no
                // other text, colour or position in this method is set.
                lblServerSetting.Text = SSConstLanguage.LanguageData.FuLblMailServer;
                lblSMTPServer.Text = SSConstLanguage.LanguageData.FuLblMailServerName;
                // Mark labels all read DtlCommonLblCanCopyMark, except the port mark, which reads
                // DtlCommonLblReqCanCopyMark. Every mark label given a text here is later placed
                // beside its caption, either by the mark position step or, for the subject mark,
                // by the language switch.
                lblSMTPServerMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                // The range labels use four validation texts: DtlValidation_07 for the server
                // name, DtlValidation_14 for the port, DtlValidation_08 for the ID, password,
                // transfer addresses and admin address, and DtlValidation_09 for the subject and
                // image name. Changing a field's rule means picking a different key here.
                lblSMTPServerRange.Text = SSConstLanguage.LanguageData.DtlValidation_07;
                lblSMTPPort.Text = SSConstLanguage.LanguageData.FuLblMailServerPortNo;
                // The port mark is the only one that uses the ReqCanCopy key; all other marks
                // share the plain CanCopy key.
                lblSMTPPortMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                lblSMTPPortRange.Text = SSConstLanguage.LanguageData.DtlValidation_14;
                lblEncryptionencrpt.Text = SSConstLanguage.LanguageData.FuLblMailSmtpEncryption;
                lblEncryptionencrptMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblEncryptionGuide.Text = SSConstLanguage.LanguageData.FuLblMailSmtpEncryptionGuide;
                // Radio captions for the encryption choices. lblEncryptionGuide, set just before,
                // is a separate guide text with no mark position step of its own.
                rbSMTPNone.Text = SSConstLanguage.LanguageData.FuLblMailRdoSmtpEncryptionNone;
                rbTLS.Text = SSConstLanguage.LanguageData.FuLblRdoSmtpEncryptionTls;
                rbStartTLS.Text = SSConstLanguage.LanguageData.FuLblRdoSmtpEncryptionStartTls;
                lblAuthorizationSetting.Text = SSConstLanguage.LanguageData.FuLblMailAuthen;
                lblAuthorization.Text = SSConstLanguage.LanguageData.FuLblMailSmtpAuthen;
                lblAuthorizationMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblAuthMode.Text = SSConstLanguage.LanguageData.FuLblMailAuthenMode;
                lblAuthModeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblId.Text = SSConstLanguage.LanguageData.FuLblMailAuthenId;
                lblIdMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblIdRange.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblPassword.Text = SSConstLanguage.LanguageData.FuLblMailAuthenPass;
                // The password range is set before the password mark, unlike the other rows. Each
                // assignment is independent, so this order has no effect on the result.
                lblPasswordRange.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblPasswordMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd;
                // Each transfer address caption has its own numbered key, FuLblMailSubmitAdd1 to
                // FuLblMailSubmitAdd10. The mark and range texts of all ten rows share
                // DtlCommonLblCanCopyMark and DtlValidation_08.
                lblTransAddress1.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd1;
                lblTransAddress1Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress1Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress2.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd2;
                lblTransAddress2Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress2Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress3.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd3;
                lblTransAddress3Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress3Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress4.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd4;
                lblTransAddress4Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress4Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress5.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd5;
                lblTransAddress5Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress5Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress6.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd6;
                lblTransAddress6Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress6Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress7.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd7;
                lblTransAddress7Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress7Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress8.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd8;
                lblTransAddress8Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress8Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress9.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd9;
                lblTransAddress9Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress9Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblTransAddress10.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAdd10;
                lblTransAddress10Mark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblTransAddress10Range.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblAdminAddress.Text = SSConstLanguage.LanguageData.FuLblMailSubmitAddAdmin;
                lblAdminAddressMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblAdminAddressRange.Text = SSConstLanguage.LanguageData.DtlValidation_08;
                lblMailSendTest.Text = SSConstLanguage.LanguageData.FuLblMailSendTest;
                // The button text comes from FuBtnMailSend. This method does not wire up the click
                // handler.
                btnMailSendTest.Text = SSConstLanguage.LanguageData.FuBtnMailSend;
                lblMailTestComment1.Text = SSConstLanguage.LanguageData.FuLblMailSendComment1;
                // The second test comment is set to an empty string, so it shows nothing until
                // other code gives it a text. The first comment gets FuLblMailSendComment1.
                lblMailTestComment2.Text = string.Empty;
                lblSendTrigger.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger;
                lblTriggerCharCodeAttention.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerCharCode;
                lblTrigger2.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerTrigger;

                // The subject header row has a caption, a mark and a range text. The mark's X
                // position depends on the language and is set in the switch near the end.
                lblSubject.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSubject;
                lblSubjectMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblSubjectRange.Text = SSConstLanguage.LanguageData.DtlValidation_09;

                // 送信項目
                lblNormalCall.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerNormalCall;
                // Each trigger caption gets its own key. lblRestored has a font and a colour in
                // this method but no text assignment, so it keeps the designer's text.
                lblNormalCallRecv.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerNormalCallRecv;
                lblPriority.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerPriorityCall;
                lblPriorityRecv.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerPriorityCallRecv;
                lblUrgent.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUrgentCall;
                lblUrgentRecv.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUrgentCallRecv;
                lblUnLockState.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUnlockStateNotify;
                lblCallFail.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerCallFail;
                lblTransError.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDataLinkError;
                lblRestart.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDeviceRestart;
                lblSdCardError.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSdCardError;
                lblRecFull.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRecFull;
                lblLineSupervisionNormal.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerLineSupervisionNormal;
                lblLineSupervisionAbnormal.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerLineSupervisionAbnormal;
                lblTroubleSupervisionNormal.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerFailureSupervisionNormal;
                lblTroubleSupervisionAbnormal.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerFailureSupervisionAbnormal;
                // lblFixedLogSendTitle and lblAddrFixedLogSend both read
                // FuLblMailSubmitTriggerSendLog, so the section heading and the column header show
                // the same words.
                lblFixedLogSendTitle.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLog;
                lblFixedLogSendSetting.Text = SSConstLanguage.LanguageData.FuLblMailSendLogSetting;
                lblAddrFixedLogSend.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLog;
                lblAddrFixedLogSendTime.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLogTime;
                lblAddress.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerAddress;
                // The ten lblAddress captions use numbered keys FuLblMailSubmitTrigger1 to
                // FuLblMailSubmitTrigger10, one per slot, matching the ten transfer address rows
                // above.
                lblAddress1.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger1;
                lblAddress2.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger2;
                lblAddress3.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger3;
                lblAddress4.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger4;
                lblAddress5.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger5;
                lblAddress6.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger6;
                lblAddress7.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger7;
                lblAddress8.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger8;
                lblAddress9.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger9;
                lblAddress10.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTrigger10;
                // Every hour unit label reads DtlCommonLblHour and every minute unit label reads
                // DtlCommonLblMinute, so editing one of these two keys changes all ten slots at
                // once.
                lblFixedLogH1.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM1.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH2.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM2.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH3.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM3.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH4.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM4.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH5.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM5.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH6.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM6.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH7.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM7.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH8.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM8.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH9.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM9.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                lblFixedLogH10.Text = SSConstLanguage.LanguageData.DtlCommonLblHour;
                lblFixedLogM10.Text = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                // This caption heads the ten interval combos. It is coloured with the other header
                // labels in the next step.
                lblAddrFixedLogSendInterval.Text = SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLogInterval;
                lblFixedLogSend.Text = SSConstLanguage.LanguageData.FuLblMailSendLogSubject;
                lblOther.Text = SSConstLanguage.LanguageData.FuLblMailOhter;
                lblOtherCharCodeAttention.Text = SSConstLanguage.LanguageData.FuLblMailOtherCharCode;
                lblAttached.Text = SSConstLanguage.LanguageData.FuLblMailOtherFileAttach;
                lblAttachedMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                rbOn.Text = SSConstLanguage.LanguageData.FuLblMailOtherFileAttachYes;
                rbOff.Text = SSConstLanguage.LanguageData.FuLblMailOtherFileAttachNo;
                lblAttachedAttention.Text = SSConstLanguage.LanguageData.FuLblMailOtherFileAttachAttention;
                lblImageName.Text = SSConstLanguage.LanguageData.FuLblMailOtherAttachFileName;
                lblImageNameMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                // The image name range text is two language strings joined by Environment.NewLine,
                // so it is laid out as two lines: FuLblMailOtherOnlyDoorPhoneWithCamera followed
                // by DtlValidation_09.
                lblImageNameRange.Text = SSConstLanguage.LanguageData.FuLblMailOtherOnlyDoorPhoneWithCamera + System.Environment.NewLine + SSConstLanguage.LanguageData.DtlValidation_09;

                // 背景色設定
                lblFixedLogSendSetting.BackColor = SSConst.m_TitleGridColor;
                // SSConst.m_TitleGridColor marks header labels: the settings caption, lblAddress
                // and its ten numbered captions, and the send, time and interval column headers.
                // Together with the cell colours below, plain labels are made to look like a grid.
                lblAddress.BackColor = SSConst.m_TitleGridColor;
                lblAddress1.BackColor = SSConst.m_TitleGridColor;
                lblAddress2.BackColor = SSConst.m_TitleGridColor;
                lblAddress3.BackColor = SSConst.m_TitleGridColor;
                lblAddress4.BackColor = SSConst.m_TitleGridColor;
                lblAddress5.BackColor = SSConst.m_TitleGridColor;
                lblAddress6.BackColor = SSConst.m_TitleGridColor;
                lblAddress7.BackColor = SSConst.m_TitleGridColor;
                lblAddress8.BackColor = SSConst.m_TitleGridColor;
                lblAddress9.BackColor = SSConst.m_TitleGridColor;
                lblAddress10.BackColor = SSConst.m_TitleGridColor;
                lblAddrFixedLogSend.BackColor = SSConst.m_TitleGridColor;
                lblAddrFixedLogSendTime.BackColor = SSConst.m_TitleGridColor;
                lblAddrFixedLogSendInterval.BackColor = SSConst.m_TitleGridColor;
                // Cell labels behind the send column get a colour from SSConst. Only cell 1 uses
                // m_ColorEditable; cells 2 to 10 use m_ColorUnEditable. Changing which slots look
                // editable means changing these ten assignments.
                lblAddrFixedLogSend1.BackColor = SSConst.m_ColorEditable;
                lblAddrFixedLogSend2.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend3.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend4.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend5.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend6.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend7.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend8.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend9.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSend10.BackColor = SSConst.m_ColorUnEditable;
                // All ten time cell labels use m_ColorUnEditable.
                lblAddrFixedLogSendTime1.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime2.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime3.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime4.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime5.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime6.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime7.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime8.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime9.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendTime10.BackColor = SSConst.m_ColorUnEditable;
                // The hour and minute unit labels get m_ColorUnEditable, the same colour as the
                // time cells, so the units do not stand out from the cells they sit on.
                lblFixedLogH1.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM1.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH2.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM2.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH3.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM3.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH4.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM4.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH5.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM5.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH6.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM6.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH7.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM7.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH8.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM8.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH9.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM9.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogH10.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogM10.BackColor = SSConst.m_ColorUnEditable;
                // All ten interval cell labels use m_ColorUnEditable, the same colour as the time
                // cells.
                lblAddrFixedLogSendInterval1.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval2.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval3.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval4.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval5.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval6.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval7.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval8.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval9.BackColor = SSConst.m_ColorUnEditable;
                lblAddrFixedLogSendInterval10.BackColor = SSConst.m_ColorUnEditable;
                // 見た目修正
                lblTrigger2.BackColor = SSConst.m_TitleGridColor;
                // The subject header row, including lblSubjectBack, lblSubjectMark and
                // lblSubjectRange, and every trigger caption get the title grid colour. This way
                // the mark and range texts share the header's background instead of their own.
                lblSubject.BackColor = SSConst.m_TitleGridColor;
                lblSubjectBack.BackColor = SSConst.m_TitleGridColor;
                lblSubjectMark.BackColor = SSConst.m_TitleGridColor;
                lblSubjectRange.BackColor = SSConst.m_TitleGridColor;
                lblNormalCall.BackColor = SSConst.m_TitleGridColor;
                lblNormalCallRecv.BackColor = SSConst.m_TitleGridColor;
                lblPriority.BackColor = SSConst.m_TitleGridColor;
                lblPriorityRecv.BackColor = SSConst.m_TitleGridColor;
                lblUrgent.BackColor = SSConst.m_TitleGridColor;
                lblUrgentRecv.BackColor = SSConst.m_TitleGridColor;
                lblUnLockState.BackColor = SSConst.m_TitleGridColor;
                lblCallFail.BackColor = SSConst.m_TitleGridColor;
                lblRestored.BackColor = SSConst.m_TitleGridColor;
                lblTransError.BackColor = SSConst.m_TitleGridColor;
                lblRestart.BackColor = SSConst.m_TitleGridColor;
                lblSdCardError.BackColor = SSConst.m_TitleGridColor;
                lblRecFull.BackColor = SSConst.m_TitleGridColor;
                lblLineSupervisionNormal.BackColor = SSConst.m_TitleGridColor;
                lblLineSupervisionAbnormal.BackColor = SSConst.m_TitleGridColor;
                lblTroubleSupervisionNormal.BackColor = SSConst.m_TitleGridColor;
                lblTroubleSupervisionAbnormal.BackColor = SSConst.m_TitleGridColor;
                lblFixedLogSend.BackColor = SSConst.m_TitleGridColor;
                // Each trigger row's Subject label, and the fixed log send subject label, get
                // m_ColorUnEditable. These labels are coloured here but get no font or text in
                // this method.
                lblNormalCallSubject.BackColor = SSConst.m_ColorUnEditable;
                lblNormalCallRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                lblPrioritySubject.BackColor = SSConst.m_ColorUnEditable;
                lblPriorityRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                lblUrgentSubject.BackColor = SSConst.m_ColorUnEditable;
                lblUrgentRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                lblUnLockStateSubject.BackColor = SSConst.m_ColorUnEditable;
                lblCallFailSubject.BackColor = SSConst.m_ColorUnEditable;
                lblRestoredSubject.BackColor = SSConst.m_ColorUnEditable;
                lblTransErrorSubject.BackColor = SSConst.m_ColorUnEditable;
                lblReStartSubject.BackColor = SSConst.m_ColorUnEditable;
                lblSdCardErrorSubject.BackColor = SSConst.m_ColorUnEditable;
                lblRecFullSubject.BackColor = SSConst.m_ColorUnEditable;
                lblLineSupervisionNormalSubject.BackColor = SSConst.m_ColorUnEditable;
                lblLineSupervisionAbnormalSubject.BackColor = SSConst.m_ColorUnEditable;
                lblTroubleSupervisionNormalSubject.BackColor = SSConst.m_ColorUnEditable;
                lblTroubleSupervisionAbnormalSubject.BackColor = SSConst.m_ColorUnEditable;
                lblFixedLogSendSubject.BackColor = SSConst.m_ColorUnEditable;
                // サフィックス文字位置調整
                int letMargin = 3;
                // Each mark is placed at the caption's right edge minus letMargin, on the
                // caption's Y. For example, a caption at X=20, Y=40 with width 120 gives a mark at
                // X=20+120-3=137, Y=40, so the mark overlaps the caption's last 3 pixels. The
                // width is read only now, after the font and text steps, so any size change those
                // steps cause is taken into account.
                int x = this.lblSMTPServer.Location.X;
                int y = this.lblSMTPServer.Location.Y;
                int w = this.lblSMTPServer.Size.Width;
                lblSMTPServerMark.Location = new System.Drawing.Point(x + w - letMargin, y);
                x = this.lblSMTPPort.Location.X;
                y = this.lblSMTPPort.Location.Y;
                w = this.lblSMTPPort.Size.Width;
                lblSMTPPortMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                // The same three reads and one assignment repeat for every caption that has a
                // mark. x, y and w are reused as scratch values and are overwritten for each pair,
                // so nothing carries over between pairs.
                x = this.lblEncryptionencrpt.Location.X;
                y = this.lblEncryptionencrpt.Location.Y;
                w = this.lblEncryptionencrpt.Size.Width;
                lblEncryptionencrptMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblAuthorization.Location.X;
                y = this.lblAuthorization.Location.Y;
                w = this.lblAuthorization.Size.Width;
                lblAuthorizationMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblAuthMode.Location.X;
                y = this.lblAuthMode.Location.Y;
                w = this.lblAuthMode.Size.Width;
                lblAuthModeMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblId.Location.X;
                y = this.lblId.Location.Y;
                w = this.lblId.Size.Width;
                lblIdMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblPassword.Location.X;
                y = this.lblPassword.Location.Y;
                w = this.lblPassword.Size.Width;
                lblPasswordMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                // The ten transfer address marks and the admin address mark follow the same rule.
                // Moving or resizing a caption in the designer moves its mark with it at runtime.
                x = this.lblTransAddress1.Location.X;
                y = this.lblTransAddress1.Location.Y;
                w = this.lblTransAddress1.Size.Width;
                lblTransAddress1Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress2.Location.X;
                y = this.lblTransAddress2.Location.Y;
                w = this.lblTransAddress2.Size.Width;
                lblTransAddress2Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress3.Location.X;
                y = this.lblTransAddress3.Location.Y;
                w = this.lblTransAddress3.Size.Width;
                lblTransAddress3Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress4.Location.X;
                y = this.lblTransAddress4.Location.Y;
                w = this.lblTransAddress4.Size.Width;
                lblTransAddress4Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress5.Location.X;
                y = this.lblTransAddress5.Location.Y;
                w = this.lblTransAddress5.Size.Width;
                lblTransAddress5Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress6.Location.X;
                y = this.lblTransAddress6.Location.Y;
                w = this.lblTransAddress6.Size.Width;
                lblTransAddress6Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress7.Location.X;
                y = this.lblTransAddress7.Location.Y;
                w = this.lblTransAddress7.Size.Width;
                lblTransAddress7Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress8.Location.X;
                y = this.lblTransAddress8.Location.Y;
                w = this.lblTransAddress8.Size.Width;
                lblTransAddress8Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress9.Location.X;
                y = this.lblTransAddress9.Location.Y;
                w = this.lblTransAddress9.Size.Width;
                lblTransAddress9Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblTransAddress10.Location.X;
                y = this.lblTransAddress10.Location.Y;
                w = this.lblTransAddress10.Size.Width;
                lblTransAddress10Mark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblAdminAddress.Location.X;
                y = this.lblAdminAddress.Location.Y;
                w = this.lblAdminAddress.Size.Width;
                lblAdminAddressMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                // The attachment and image name marks are the last ones placed by caption width.
                // lblSubjectMark is not placed this way, because its position comes from the
                // language switch.
                x = this.lblAttached.Location.X;
                y = this.lblAttached.Location.Y;
                w = this.lblAttached.Size.Width;
                lblAttachedMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                x = this.lblImageName.Location.X;
                y = this.lblImageName.Location.Y;
                w = this.lblImageName.Size.Width;
                lblImageNameMark.Location = new System.Drawing.Point(x + w - letMargin, y);

                // lblSubjectMarkは言語によって位置が異なるため、X座標を指定
                y = this.lblSubject.Location.Y;
                // A null language is turned into an empty string, which matches no case and so
                // goes to default. Only Y comes from lblSubject; X is a fixed number per language
                // code.
                switch (MainDataList.SupportData.Language ?? "")
                {
                    // Code "1" puts the subject mark at X=626 on the subject label's Y.
                    case "1":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(626, y);
                            break;
                        }

                    // Codes "2" and "3" both use X=652.
                    case "2":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(652, y);
                            break;
                        }

                    case "3":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(652, y);
                            break;
                        }

                    // Code "4" uses X=667.
                    case "4":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(667, y);
                            break;
                        }

                    // Code "5" uses X=660.
                    case "5":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(660, y);
                            break;
                        }

                    // Codes "6" and "7" both use X=637.
                    case "6":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(637, y);
                            break;
                        }

                    case "7":
                        {
                            lblSubjectMark.Location = new System.Drawing.Point(637, y);
                            break;
                        }

                    default:
                        // Any other value, including null mapped to an empty string, is written to
                        // the log through SSCommon.WriteLog along with the method name found by
                        // reflection. The mark keeps its earlier position and no exception is
                        // raised, so the line and password steps still run.
                        SSCommon.WriteLog("Error::Mail::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::MainDataList.SupportData.Language" + MainDataList.SupportData.Language + "] Nothing");

                        break;

                }
                // end switch

                // 線の位置調整
                lineShape1.Y1 = lblMail.Location.Y + (lblMail.Height / 2);
                // Y1 was just set to the heading's top plus half its height, using integer
                // division. For example, Y=40 and height 17 give 40+8=48. Copying it to Y2 keeps
                // the line level through the heading's vertical middle; X1 and X2 are left as they
                // were.
                lineShape1.Y2 = lineShape1.Y1;
                // lineShape2 to lineShape8 follow the same rule, each tied to one bold heading.
                // Note that lineShape6 sits on the fixed log heading and lineShape7 on the mail
                // send test heading, so the numbers do not follow the order of the sections in
                // this method.
                lineShape2.Y1 = lblServerSetting.Location.Y + (lblServerSetting.Height / 2);
                lineShape2.Y2 = lineShape2.Y1;
                lineShape3.Y1 = lblAuthorizationSetting.Location.Y + (lblAuthorizationSetting.Height / 2);
                lineShape3.Y2 = lineShape3.Y1;
                lineShape4.Y1 = lblTransAddress.Location.Y + (lblTransAddress.Height / 2);
                lineShape4.Y2 = lineShape4.Y1;
                lineShape5.Y1 = lblSendTrigger.Location.Y + (lblSendTrigger.Height / 2);
                lineShape5.Y2 = lineShape5.Y1;
                lineShape6.Y1 = lblFixedLogSendTitle.Location.Y + (lblFixedLogSendTitle.Height / 2);
                lineShape6.Y2 = lineShape6.Y1;
                lineShape7.Y1 = lblMailSendTest.Location.Y + (lblMailSendTest.Height / 2);
                lineShape7.Y2 = lineShape7.Y1;
                lineShape8.Y1 = lblOther.Location.Y + (lblOther.Height / 2);
                lineShape8.Y2 = lineShape8.Y1;

                // SMTPパスワードはマスクで表示する
                txtPassword.PasswordChar = '*';
            }
            catch (Exception ex)
            {
                // The exception goes to SSCommon.MessageError together with this control's type
                // name and the method name found by reflection. Nothing is thrown again, so the
                // caller continues with the panel partly set up.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
