/*
 * Applies fonts, localized captions and computed positions to the controls of the NewSystemCreate
 * dialog, all in one guarded sequence. Fonts come first, all built from g_DefaultFont. Captions
 * follow: most come from LanguageData, and each device model row takes its name from the TypeName
 * that MainDataList.DeviceTypes holds at the index GetKeyNo returns for a model key. Layout comes
 * last and reads each control's current Location and Size, so it sees the fonts and captions
 * already assigned. Required and JP-only marks are placed at the right edge of their labels, while
 * each model row's unit label and count box are right-aligned against the width of pnlSupportSoft.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    public partial class NewSystemCreate : DialogDisplay
    {
        /// <summary>
        /// フォント設定とラベルテキスト設定を行う
        /// </summary>
        /// <remarks></remarks>
        private void InitializeFontAndLabelText()
        {
            // Any exception in this method is passed to SSCommon.MessageError with the class and
            // method name. Every step after the failing one is skipped, so the dialog can open
            // with some fonts, captions or positions still at their designer values.
            try
            {
                // フォント設定
                lblTitle.Font = new Font(g_DefaultFont, 14.25f, FontStyle.Bold);
                // Each control gets its own new 9pt Font built from g_DefaultFont. The title is
                // the only exception, at 14.25pt bold.
                grbSystem.Font = new Font(g_DefaultFont, 9f);
                // The system group's labels and input boxes all use the plain 9pt face. All fonts
                // are assigned in this first block, so every width read in the layout block
                // further down is taken after the font change.
                lblSysName.Font = new Font(g_DefaultFont, 9f);
                txtSysName.Font = new Font(g_DefaultFont, 9f);
                lblTrans.Font = new Font(g_DefaultFont, 9f);
                cmbTrans.Font = new Font(g_DefaultFont, 9f);
                lblCompDataCall.Font = new Font(g_DefaultFont, 9f);
                lblComp.Font = new Font(g_DefaultFont, 9f);
                txtComp.Font = new Font(g_DefaultFont, 9f);
                lblData.Font = new Font(g_DefaultFont, 9f);
                txtData.Font = new Font(g_DefaultFont, 9f);
                lblCall.Font = new Font(g_DefaultFont, 9f);
                txtCall.Font = new Font(g_DefaultFont, 9f);
                grbSupportSoft.Font = new Font(g_DefaultFont, 9f);
                // Inputlabel has a required mark, lblInputReqMark, which is positioned from this
                // label's width later in the method.
                Inputlabel.Font = new Font(g_DefaultFont, 9f);
                // The four station group headings are underlined. All other controls use the
                // regular 9pt style.
                lblMasterStations.Font = new Font(g_DefaultFont, 9f, FontStyle.Underline);
                lblVideoStations.Font = new Font(g_DefaultFont, 9f, FontStyle.Underline);
                lblAudioStations.Font = new Font(g_DefaultFont, 9f, FontStyle.Underline);
                lblOthers.Font = new Font(g_DefaultFont, 9f, FontStyle.Underline);
                // From here on, each device model row is made of three controls that share one
                // suffix: the model label lbl..., the count box txt... and the unit label
                // lblNum.... All three get the regular 9pt font, and the order of the three
                // assignments within a row does not matter.
                lblIxmv.Font = new Font(g_DefaultFont, 9f);
                txtIxmv.Font = new Font(g_DefaultFont, 9f);
                lblNumIxda.Font = new Font(g_DefaultFont, 9f);
                lblIxda.Font = new Font(g_DefaultFont, 9f);
                txtIxda.Font = new Font(g_DefaultFont, 9f);
                lblNumIxba.Font = new Font(g_DefaultFont, 9f);
                lblIxba.Font = new Font(g_DefaultFont, 9f);
                txtIxba.Font = new Font(g_DefaultFont, 9f);
                lblNumIxmv.Font = new Font(g_DefaultFont, 9f);
                lblIxmv7.Font = new Font(g_DefaultFont, 9f);
                txtIxmv7.Font = new Font(g_DefaultFont, 9f);
                lblNumIxmv7.Font = new Font(g_DefaultFont, 9f);
                lblIxsoft.Font = new Font(g_DefaultFont, 9f);
                txtIxsoft.Font = new Font(g_DefaultFont, 9f);
                lblNumIxsoft.Font = new Font(g_DefaultFont, 9f);
                lblIxrs.Font = new Font(g_DefaultFont, 9f);
                txtIxrs.Font = new Font(g_DefaultFont, 9f);
                lblNumIxrs.Font = new Font(g_DefaultFont, 9f);
                lblIxwma.Font = new Font(g_DefaultFont, 9f);
                txtIxwma.Font = new Font(g_DefaultFont, 9f);
                lblNumIxwma.Font = new Font(g_DefaultFont, 9f);
                lblIxspmic.Font = new Font(g_DefaultFont, 9f);
                txtIxspmic.Font = new Font(g_DefaultFont, 9f);
                lblNumIxspmic.Font = new Font(g_DefaultFont, 9f);
                lblIxdv.Font = new Font(g_DefaultFont, 9f);
                txtIxdv.Font = new Font(g_DefaultFont, 9f);
                lblNumIxdv.Font = new Font(g_DefaultFont, 9f);
                lblIxss.Font = new Font(g_DefaultFont, 9f);
                txtIxss.Font = new Font(g_DefaultFont, 9f);
                lblNumIxss.Font = new Font(g_DefaultFont, 9f);
                lblIxea.Font = new Font(g_DefaultFont, 9f);
                txtIxea.Font = new Font(g_DefaultFont, 9f);
                lblNumIxea.Font = new Font(g_DefaultFont, 9f);
                lblIxdvm.Font = new Font(g_DefaultFont, 9f);
                txtIxdvm.Font = new Font(g_DefaultFont, 9f);
                lblNumIxdvm.Font = new Font(g_DefaultFont, 9f);
                lblIxfa.Font = new Font(g_DefaultFont, 9f);
                txtIxfa.Font = new Font(g_DefaultFont, 9f);
                lblNumIxfa.Font = new Font(g_DefaultFont, 9f);
                lblIxss2g.Font = new Font(g_DefaultFont, 9f);
                txtIxss2g.Font = new Font(g_DefaultFont, 9f);
                lblNumIxss2g.Font = new Font(g_DefaultFont, 9f);
                // In this row and several after it, the unit label is set before the model label.
                // The assignments are independent, so the order has no effect.
                lblNumIxdbt.Font = new Font(g_DefaultFont, 9f);
                lblIxdbt.Font = new Font(g_DefaultFont, 9f);
                txtIxdbt.Font = new Font(g_DefaultFont, 9f);
                lblNumIxbbt.Font = new Font(g_DefaultFont, 9f);
                lblIxbbt.Font = new Font(g_DefaultFont, 9f);
                txtIxbbt.Font = new Font(g_DefaultFont, 9f);
                lblIxmv7t.Font = new Font(g_DefaultFont, 9f);
                txtIxmv7t.Font = new Font(g_DefaultFont, 9f);
                lblNumIxmv7t.Font = new Font(g_DefaultFont, 9f);
                lblIxrst.Font = new Font(g_DefaultFont, 9f);
                txtIxrst.Font = new Font(g_DefaultFont, 9f);
                lblNumIxrst.Font = new Font(g_DefaultFont, 9f);
                lblIxdvt.Font = new Font(g_DefaultFont, 9f);
                txtIxdvt.Font = new Font(g_DefaultFont, 9f);
                lblNumIxdvt.Font = new Font(g_DefaultFont, 9f);
                lblIxss2gt.Font = new Font(g_DefaultFont, 9f);
                txtIxss2gt.Font = new Font(g_DefaultFont, 9f);
                lblNumIxss2gt.Font = new Font(g_DefaultFont, 9f);
                lblIxeat.Font = new Font(g_DefaultFont, 9f);
                txtIxeat.Font = new Font(g_DefaultFont, 9f);
                lblNumIxeat.Font = new Font(g_DefaultFont, 9f);
                // The remaining controls are the checkbox, the four buttons, the two radio-button
                // groups, and the system ID and password fields with their notes, all at the
                // regular 9pt size.
                chkExtend.Font = new Font(g_DefaultFont, 9f);
                lblSysName.Font = new Font(g_DefaultFont, 9f);
                btnSystemRestore.Font = new Font(g_DefaultFont, 9f);
                btnFileRead.Font = new Font(g_DefaultFont, 9f);
                btnOk.Font = new Font(g_DefaultFont, 9f);
                btnCancel.Font = new Font(g_DefaultFont, 9f);
                grbWizardUse.Font = new Font(g_DefaultFont, 9f);
                rbWizardUse.Font = new Font(g_DefaultFont, 9f);
                rbWizardNotUse.Font = new Font(g_DefaultFont, 9f);
                grbUnlockSet.Font = new Font(g_DefaultFont, 9f);
                rbUnlockYes.Font = new Font(g_DefaultFont, 9f);
                rbUnlockNo.Font = new Font(g_DefaultFont, 9f);
                lblComment.Font = new Font(g_DefaultFont, 9f);
                lblComment2.Font = new Font(g_DefaultFont, 9f);
                // lblReqMarkSysId and lblReqMarkSysPass are the required marks for the ID and
                // password fields. Their text and position are set later in this method.
                lblReqMarkSysId.Font = new Font(g_DefaultFont, 9f);
                lblSystemId.Font = new Font(g_DefaultFont, 9f);
                txtSystemId.Font = new Font(g_DefaultFont, 9f);
                lblReqMarkSysPass.Font = new Font(g_DefaultFont, 9f);
                lblSystemPassword.Font = new Font(g_DefaultFont, 9f);
                txtSystemPassword.Font = new Font(g_DefaultFont, 9f);
                lblalphanumId.Font = new Font(g_DefaultFont, 9f);
                lblalphanumPassword.Font = new Font(g_DefaultFont, 9f);

                // ラベルテキスト設定
                lblTitle.Text       = LanguageData.NewCreateLblDisplayTitle;
                // Captions from here on read properties of LanguageData, so the dialog shows
                // whichever language data is loaded when this method runs. Running the method
                // again reassigns every caption.
                grbSystem.Text      = LanguageData.SysLblText_3;
                // Only the first ":" is removed, wherever it appears in the caption. "System
                // name:" becomes "System name", and "Name: a:b" becomes "Name a:b". Captions
                // without a colon are used as they are.
                if (LanguageData.SysLblSysName.IndexOf(":") == -1)
                {
                    lblSysName.Text = LanguageData.SysLblSysName;
                }
                else
                {
                    // Remove starts at the index of the first colon and deletes ":".Length
                    // characters, which is one, so any later colons stay in the caption.
                    lblSysName.Text = LanguageData.SysLblSysName.Remove(LanguageData.SysLblSysName.IndexOf(":"), ":".Length);
                }

                // Each caption is a direct assignment, so an empty localized string simply leaves
                // the control without text.
                lblTrans.Text       = LanguageData.SysLblCommunication;
                lblCompDataCall.Text = LanguageData.SysLblText_4;
                lblComp.Text        = LanguageData.SysLblComp;
                lblData.Text        = LanguageData.SysLblData;
                lblCall.Text        = LanguageData.SysLblCall;
                // All required-field marks use the same localized mark text. Their positions are
                // set further below.
                lblInputReqMark.Text   = LanguageData.DtlCommonLblReqMark;
                // lblReqMarkSysName is positioned further down without the 3-pixel overlap that
                // the other marks use.
                lblReqMarkSysName.Text = LanguageData.DtlCommonLblReqMark;
                lblReqMarkComp.Text = LanguageData.DtlCommonLblReqMark;
                lblReqMarkData.Text = LanguageData.DtlCommonLblReqMark;
                lblReqMarkCall.Text = LanguageData.DtlCommonLblReqMark;
                // grbSupportSoft and the four station headings carry the captions for the device
                // model area. The model rows themselves take their names from the device type
                // list, not from LanguageData.
                grbSupportSoft.Text = LanguageData.SysLblText_1;
                Inputlabel.Text     = LanguageData.NewCreateLblText_1;
                lblMasterStations.Text = LanguageData.NewCreateMasterStations;
                lblVideoStations.Text = LanguageData.NewCreateVideoStations;
                lblAudioStations.Text = LanguageData.NewCreateAudioStations;
                lblOthers.Text = LanguageData.NewCreateOthers;

                // The model captions come from the TypeName in MainDataList.DeviceTypes, looked up
                // by model key through GetKeyNo, not from LanguageData. Each model label is paired
                // with its own count unit label.
                lblIxmv.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-MV")].TypeName;
                // All count unit labels share the same localized text.
                lblNumIxda.Text  = LanguageData.NewCreateLblText_2;
                // Each model label reads TypeName from the DeviceTypes entry at the index GetKeyNo
                // returns for the key string. If a lookup throws, the catch below runs, and every
                // later caption, every position and the password mask are left unset.
                lblIxda.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-DA")].TypeName;
                lblNumIxba.Text  = LanguageData.NewCreateLblText_2;
                lblIxba.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-BA")].TypeName;
                lblNumIxmv.Text  = LanguageData.NewCreateLblText_2;
                lblIxmv7.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-MV7")].TypeName;
                lblNumIxmv7.Text  = LanguageData.NewCreateLblText_2;
                lblIxsoft.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-SOFT")].TypeName;
                lblNumIxsoft.Text  = LanguageData.NewCreateLblText_2;
                lblIxrs.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-RS")].TypeName;
                lblNumIxrs.Text  = LanguageData.NewCreateLblText_2;
                lblIxwma.Text = MainDataList.DeviceTypes[GetKeyNo("IXW-MA")].TypeName;
                lblNumIxwma.Text = LanguageData.NewCreateLblText_2;
                lblIxspmic.Text = MainDataList.DeviceTypes[GetKeyNo("IX-SPMIC")].TypeName;
                lblNumIxspmic.Text = LanguageData.NewCreateLblText_2;
                lblIxdv.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-DV")].TypeName;
                lblNumIxdv.Text  = LanguageData.NewCreateLblText_2;
                lblIxss.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-SS")].TypeName;
                lblNumIxss.Text  = LanguageData.NewCreateLblText_2;
                lblIxea.Text  = MainDataList.DeviceTypes[GetKeyNo("IX-EA")].TypeName;
                lblNumIxea.Text  = LanguageData.NewCreateLblText_2;
                lblIxdvm.Text = MainDataList.DeviceTypes[GetKeyNo("IX-DVM")].TypeName;
                lblNumIxdvm.Text = LanguageData.NewCreateLblText_2;
                lblIxfa.Text = MainDataList.DeviceTypes[GetKeyNo("IX-FA")].TypeName;
                lblNumIxfa.Text = LanguageData.NewCreateLblText_2;
                lblIxss2g.Text = MainDataList.DeviceTypes[GetKeyNo("IX-SS-2G")].TypeName;
                lblNumIxss2g.Text = LanguageData.NewCreateLblText_2;
                // In the last seven rows the unit label is assigned first. It gets the same text
                // as every other unit label.
                lblNumIxdbt.Text = LanguageData.NewCreateLblText_2;
                lblIxdbt.Text = MainDataList.DeviceTypes[GetKeyNo("IX-DBT")].TypeName;
                lblNumIxbbt.Text = LanguageData.NewCreateLblText_2;
                lblIxbbt.Text = MainDataList.DeviceTypes[GetKeyNo("IX-BBT")].TypeName;
                lblNumIxmv7t.Text = LanguageData.NewCreateLblText_2;
                // lblIxmv7t is a separate row from lblIxmv7. lblComment below reads only lblIxmv7
                // and lblIxsoft.
                lblIxmv7t.Text = MainDataList.DeviceTypes[GetKeyNo("IX-MV7T")].TypeName;
                lblNumIxrst.Text = LanguageData.NewCreateLblText_2;
                lblIxrst.Text = MainDataList.DeviceTypes[GetKeyNo("IX-RST")].TypeName;
                lblNumIxdvt.Text = LanguageData.NewCreateLblText_2;
                lblIxdvt.Text = MainDataList.DeviceTypes[GetKeyNo("IX-DVT")].TypeName;
                lblNumIxss2gt.Text = LanguageData.NewCreateLblText_2;
                lblIxss2gt.Text = MainDataList.DeviceTypes[GetKeyNo("IX-SS-2GT")].TypeName;
                lblNumIxeat.Text = LanguageData.NewCreateLblText_2;
                lblIxeat.Text = MainDataList.DeviceTypes[GetKeyNo("IX-EAT")].TypeName;

                // chkExtend takes its caption from the BiLbl group of LanguageData rather than
                // from the NewCreate group.
                chkExtend.Text      = LanguageData.BiLblExtSystemSetting;

                btnSystemRestore.Text= LanguageData.NewCreateBtnRestore;
                btnFileRead.Text    = LanguageData.NewCreateBtnFileRead;
                // btnOk takes its caption from DlgCommonBtnNext in the common dialog texts, the
                // same group that btnCancel uses.
                btnOk.Text          = LanguageData.DlgCommonBtnNext;
                btnCancel.Text      = LanguageData.DlgCommonBtnCancel;

                grbWizardUse.Text   = LanguageData.NewCreateWizardUse;
                // Both radio groups reuse the same two captions, NewCreateRdoYes and
                // NewCreateRdoNo, so changing those texts changes both groups.
                rbWizardUse.Text    = LanguageData.NewCreateRdoYes;
                rbWizardNotUse.Text = LanguageData.NewCreateRdoNo;

                grbUnlockSet.Text   = LanguageData.NewCreateLblText_3;
                rbUnlockYes.Text    = LanguageData.NewCreateRdoYes;
                rbUnlockNo.Text     = LanguageData.NewCreateRdoNo;

                // This reads lblIxmv7.Text and lblIxsoft.Text, so it must stay after those labels
                // are set above. Every "[ReplaceString]" in the template is replaced by the two
                // model names joined by a comma. For example, names "A" and "B" make "Note: A"
                // into "Note: A,B".
                lblComment.Text     = LanguageData.SysLblComment.Replace("[ReplaceString]", (lblIxmv7.Text + "," + lblIxsoft.Text));
                // lblComment2 and lblComment3 show validation texts. Their X positions are
                // recalculated below from their widths, so they are aligned only after their text
                // is set.
                lblComment2.Text    = LanguageData.DtlValidation_01;
                lblComment3.Text    = LanguageData.DtlValidation_39;
                lblReqMarkSysId.Text   = LanguageData.DtlCommonLblReqMark;
                lblSystemId.Text    = LanguageData.NewCreateSystemid;
                // The system ID and password are cleared every time this method runs, so no
                // earlier values stay in the boxes.
                txtSystemId.Text        = string.Empty;
                // The password required mark reuses the shared mark text, like every other
                // required mark.
                lblReqMarkSysPass.Text   = LanguageData.DtlCommonLblReqMark;
                lblSystemPassword.Text = LanguageData.NewCreateSystemPassword;
                txtSystemPassword.Text = string.Empty;
                // The two alphanumeric notes get validation texts but are not repositioned in this
                // method.
                lblalphanumId.Text = LanguageData.DtlValidation_37;
                lblalphanumPassword.Text = LanguageData.DtlValidation_38;

                //JPのみの説明文
                lblJPOnlyMarkForDBT.Text = LanguageData.DtlValidation_40;
                // All seven JP-only marks share the same text and sit beside the last seven model
                // rows. Each one is placed further down from its model label's position.
                lblJPOnlyMarkForBBT.Text = LanguageData.DtlValidation_40;
                lblJPOnlyMarkForMV7T.Text = LanguageData.DtlValidation_40;
                lblJPOnlyMarkForRST.Text = LanguageData.DtlValidation_40;
                lblJPOnlyMarkForDVT.Text = LanguageData.DtlValidation_40;
                lblJPOnlyMarkForSS2GT.Text = LanguageData.DtlValidation_40;
                lblJPOnlyMarkForEAT.Text = LanguageData.DtlValidation_40;

                //必須マーク、テキストボックスの位置を言語により調整
                int subtrationWidthForReqMark = 3; //言語によってラベルの長さが違うため、ReqMarkの文字を被らせ調整する。
                // The count column is right-aligned to this panel width minus pnlMarginRight.
                int supportPanelWidth = pnlSupportSoft.Width; //装置一覧側の幅
                // Right margin in pixels between the panel's right edge and both the unit labels
                // and lblComment3.
                int pnlMarginRight = 30;
                // Only wlabel2 is given a value in this declaration. The other variables are
                // assigned before they are first read.
                int plocLabel, slocLabel, wlabel, wlabel2 = 0;
                    
                //入力項目
                plocLabel = lblSysName.Location.X;
                // slocLabel takes the label's Y, so each mark stays on the same top line as the
                // label it follows.
                slocLabel = lblSysName.Location.Y;
                wlabel = lblSysName.Size.Width;
                // This value is never read; wlabel2 is set again before its only use.
                wlabel2 = lblSysName.Size.Width;
                // Unlike the other required marks, this one is placed exactly at the label's right
                // edge, with no 3-pixel overlap.
                lblReqMarkSysName.Location = new Point(plocLabel + wlabel, slocLabel);

                // Example: Inputlabel at X = 20 with width 80 puts lblInputReqMark at 20 + 80 - 3
                // = 97, so the mark starts 3 pixels inside the label's right edge.
                plocLabel = Inputlabel.Location.X;
                slocLabel = Inputlabel.Location.Y;
                wlabel = Inputlabel.Size.Width;
                lblInputReqMark.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                // The comp, data and call marks use the same three reads and the same 3-pixel
                // overlap, and each one takes its own label's Y.
                plocLabel = lblComp.Location.X;
                slocLabel = lblComp.Location.Y;
                wlabel = lblComp.Size.Width;
                lblReqMarkComp.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblData.Location.X;
                slocLabel = lblData.Location.Y;
                wlabel = lblData.Size.Width;
                lblReqMarkData.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblCall.Location.X;
                slocLabel = lblCall.Location.Y;
                wlabel = lblCall.Size.Width;
                lblReqMarkCall.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);

                // lblComment2 keeps its Y position and is moved so that its right edge lines up
                // with the title's right edge. For example, a title at X=12 with width 500 and a
                // comment 200 wide gives X = 12 + 500 - 200 = 312.
                plocLabel = lblTitle.Location.X;
                // Here X and width come from lblTitle, but Y comes from lblComment2 itself, so the
                // comment moves only sideways.
                slocLabel = lblComment2.Location.Y;
                wlabel = lblTitle.Size.Width;
                wlabel2 = lblComment2.Size.Width;
                lblComment2.Location = new Point(plocLabel + wlabel - wlabel2 , slocLabel);

                // The ID and password marks follow the same rule as the input-field marks above:
                // label X plus label width minus 3, at the label's Y.
                plocLabel = lblSystemId.Location.X;
                slocLabel = lblSystemId.Location.Y;
                wlabel = lblSystemId.Size.Width;
                lblReqMarkSysId.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblSystemPassword.Location.X;
                slocLabel = lblSystemPassword.Location.Y;
                wlabel = lblSystemPassword.Size.Width;
                lblReqMarkSysPass.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                // lblComment3 is right-aligned with the same panel width and 30-pixel margin as
                // the count column. Only its X position changes.
                slocLabel = lblComment3.Location.Y;
                // Example: a panel 400 wide, the 30-pixel margin and lblComment3 150 wide give X =
                // 400 - 30 - 150 = 220. Width here is the same value as Size.Width.
                lblComment3.Location = new Point(supportPanelWidth - pnlMarginRight - lblComment3.Width, slocLabel); 

                // The JP-only marks are placed the same way as the required marks: at the model
                // label's right edge, overlapping it by 3 pixels.
                plocLabel = lblIxdbt.Location.X;
                // Example: lblIxdbt at X = 40 with width 60 puts lblJPOnlyMarkForDBT at 40 + 60 -
                // 3 = 97, on the same Y as the label.
                slocLabel = lblIxdbt.Location.Y;
                wlabel = lblIxdbt.Size.Width;
                lblJPOnlyMarkForDBT.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblIxbbt.Location.X;
                slocLabel = lblIxbbt.Location.Y;
                wlabel = lblIxbbt.Size.Width;
                lblJPOnlyMarkForBBT.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblIxmv7t.Location.X;
                slocLabel = lblIxmv7t.Location.Y;
                wlabel = lblIxmv7t.Size.Width;
                lblJPOnlyMarkForMV7T.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblIxrst.Location.X;
                slocLabel = lblIxrst.Location.Y;
                wlabel = lblIxrst.Size.Width;
                lblJPOnlyMarkForRST.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblIxdvt.Location.X;
                slocLabel = lblIxdvt.Location.Y;
                wlabel = lblIxdvt.Size.Width;
                lblJPOnlyMarkForDVT.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);
                
                plocLabel = lblIxss2gt.Location.X;
                slocLabel = lblIxss2gt.Location.Y;
                wlabel = lblIxss2gt.Size.Width;
                lblJPOnlyMarkForSS2GT.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);

                plocLabel = lblIxeat.Location.X;
                slocLabel = lblIxeat.Location.Y;
                wlabel = lblIxeat.Size.Width;
                lblJPOnlyMarkForEAT.Location = new Point(plocLabel + wlabel - subtrationWidthForReqMark, slocLabel);

                // The unit label must be moved before its count box, because the box position is
                // calculated from the label's new X. For example, with a panel 400 wide, a unit
                // label 20 wide goes to 400 - 30 - 20 = 350, and a box 50 wide then goes to 350 -
                // 3 - 50 = 297.
                slocLabel = lblNumIxmv7.Location.Y;
                lblNumIxmv7.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxmv7.Width, slocLabel);
                // txtIxmv7 keeps its own Y, which may differ from the unit label's Y. Only its X
                // is derived from the unit label.
                slocLabel = txtIxmv7.Location.Y;
                txtIxmv7.Location = new Point(lblNumIxmv7.Location.X - subtrationWidthForReqMark - txtIxmv7.Width, slocLabel);

                // Every following pair uses the same two steps. First the unit label is
                // right-aligned, then its box is placed 3 pixels to the left of it. Only X
                // changes; each control keeps its own Y.
                slocLabel = lblNumIxmv.Location.Y;
                // lblIxmv's caption was set first, but its pair is laid out second. Pairs do not
                // depend on one another, so their order here is free.
                lblNumIxmv.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxmv.Width, slocLabel);
                slocLabel = txtIxmv.Location.Y;
                txtIxmv.Location = new Point(lblNumIxmv.Location.X - subtrationWidthForReqMark - txtIxmv.Width, slocLabel);

                slocLabel = lblNumIxsoft.Location.Y;
                lblNumIxsoft.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxsoft.Width, slocLabel);
                slocLabel = txtIxsoft.Location.Y;
                txtIxsoft.Location = new Point(lblNumIxsoft.Location.X - subtrationWidthForReqMark - txtIxsoft.Width, slocLabel);

                // No value carries from one pair to the next. slocLabel is reassigned before each
                // use, and each X comes only from the panel width, the margin and the controls'
                // own widths.
                slocLabel = lblNumIxdv.Location.Y;
                lblNumIxdv.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxdv.Width, slocLabel);
                slocLabel = txtIxdv.Location.Y;
                txtIxdv.Location = new Point(lblNumIxdv.Location.X - subtrationWidthForReqMark - txtIxdv.Width, slocLabel);

                slocLabel = lblNumIxdvm.Location.Y;
                lblNumIxdvm.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxdvm.Width, slocLabel);
                slocLabel = txtIxdvm.Location.Y;
                txtIxdvm.Location = new Point(lblNumIxdvm.Location.X - subtrationWidthForReqMark - txtIxdvm.Width, slocLabel);

                slocLabel = lblNumIxea.Location.Y;
                lblNumIxea.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxea.Width, slocLabel);
                slocLabel = txtIxea.Location.Y;
                txtIxea.Location = new Point(lblNumIxea.Location.X - subtrationWidthForReqMark - txtIxea.Width, slocLabel);

                // Every unit label is right-aligned to the same edge, so labels of different
                // widths all end at the same X, and boxes of different widths each end 3 pixels
                // before their own unit label.
                slocLabel = lblNumIxda.Location.Y;
                lblNumIxda.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxda.Width, slocLabel);
                slocLabel = txtIxda.Location.Y;
                txtIxda.Location = new Point(lblNumIxda.Location.X - subtrationWidthForReqMark - txtIxda.Width, slocLabel);

                slocLabel = lblNumIxss.Location.Y;
                lblNumIxss.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxss.Width, slocLabel);
                slocLabel = txtIxss.Location.Y;
                txtIxss.Location = new Point(lblNumIxss.Location.X - subtrationWidthForReqMark - txtIxss.Width, slocLabel);

                slocLabel = lblNumIxss2g.Location.Y;
                lblNumIxss2g.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxss2g.Width, slocLabel);
                slocLabel = txtIxss2g.Location.Y;
                txtIxss2g.Location = new Point(lblNumIxss2g.Location.X - subtrationWidthForReqMark - txtIxss2g.Width, slocLabel);

                slocLabel = lblNumIxfa.Location.Y;
                lblNumIxfa.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxfa.Width, slocLabel);
                slocLabel = txtIxfa.Location.Y;
                txtIxfa.Location = new Point(lblNumIxfa.Location.X - subtrationWidthForReqMark - txtIxfa.Width, slocLabel);

                slocLabel = lblNumIxspmic.Location.Y;
                lblNumIxspmic.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxspmic.Width, slocLabel);
                slocLabel = txtIxspmic.Location.Y;
                txtIxspmic.Location = new Point(lblNumIxspmic.Location.X - subtrationWidthForReqMark - txtIxspmic.Width, slocLabel);

                slocLabel = lblNumIxba.Location.Y;
                lblNumIxba.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxba.Width, slocLabel);
                slocLabel = txtIxba.Location.Y;
                txtIxba.Location = new Point(lblNumIxba.Location.X - subtrationWidthForReqMark - txtIxba.Width, slocLabel);

                slocLabel = lblNumIxrs.Location.Y;
                lblNumIxrs.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxrs.Width, slocLabel);
                slocLabel = txtIxrs.Location.Y;
                txtIxrs.Location = new Point(lblNumIxrs.Location.X - subtrationWidthForReqMark - txtIxrs.Width, slocLabel);

                slocLabel = lblNumIxwma.Location.Y;
                lblNumIxwma.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxwma.Width, slocLabel);
                slocLabel = txtIxwma.Location.Y;
                txtIxwma.Location = new Point(lblNumIxwma.Location.X - subtrationWidthForReqMark - txtIxwma.Width, slocLabel);

                // The seven rows with JP-only marks are right-aligned the same way. Their marks
                // were already placed from the model labels, which this block does not move.
                slocLabel = lblNumIxdbt.Location.Y;
                lblNumIxdbt.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxdbt.Width, slocLabel);
                slocLabel = txtIxdbt.Location.Y;
                txtIxdbt.Location = new Point(lblNumIxdbt.Location.X - subtrationWidthForReqMark - txtIxdbt.Width, slocLabel);

                slocLabel = lblNumIxbbt.Location.Y;
                lblNumIxbbt.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxbbt.Width, slocLabel);
                slocLabel = txtIxbbt.Location.Y;
                txtIxbbt.Location = new Point(lblNumIxbbt.Location.X - subtrationWidthForReqMark - txtIxbbt.Width, slocLabel);

                slocLabel = lblNumIxmv7t.Location.Y;
                lblNumIxmv7t.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxmv7t.Width, slocLabel);
                slocLabel = txtIxmv7t.Location.Y;
                txtIxmv7t.Location = new Point(lblNumIxmv7t.Location.X - subtrationWidthForReqMark - txtIxmv7t.Width, slocLabel);

                slocLabel = lblNumIxrst.Location.Y;
                lblNumIxrst.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxrst.Width, slocLabel);
                slocLabel = txtIxrst.Location.Y;
                txtIxrst.Location = new Point(lblNumIxrst.Location.X - subtrationWidthForReqMark - txtIxrst.Width, slocLabel);

                slocLabel = lblNumIxdvt.Location.Y;
                lblNumIxdvt.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxdvt.Width, slocLabel);
                slocLabel = txtIxdvt.Location.Y;
                txtIxdvt.Location = new Point(lblNumIxdvt.Location.X - subtrationWidthForReqMark - txtIxdvt.Width, slocLabel);

                slocLabel = lblNumIxss2gt.Location.Y;
                lblNumIxss2gt.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxss2gt.Width, slocLabel);
                slocLabel = txtIxss2gt.Location.Y;
                txtIxss2gt.Location = new Point(lblNumIxss2gt.Location.X - subtrationWidthForReqMark - txtIxss2gt.Width, slocLabel);

                slocLabel = lblNumIxeat.Location.Y;
                lblNumIxeat.Location = new Point(supportPanelWidth - pnlMarginRight - lblNumIxeat.Width, slocLabel);
                slocLabel = txtIxeat.Location.Y;
                // This is the last layout step. The password mask on the next statement is set
                // only when every step above has completed without throwing.
                txtIxeat.Location = new Point(lblNumIxeat.Location.X - subtrationWidthForReqMark - txtIxeat.Width, slocLabel);

                //パスワードを*に
                txtSystemPassword.PasswordChar = '*';
            }
            catch (Exception ex)
            {
                // The error is reported against this dialog's type name and this method's name,
                // and the method then returns without rethrowing.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
