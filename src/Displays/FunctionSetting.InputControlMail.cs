/*
 * Decides, for the m_Mail page, which inputs the user may edit, from the release type in
 * m_ReleaseType and the device model in m_DeviceTypeName. The Device helpers classify the model. A
 * list collects the controls to lock, and EnableControl applies the enabled or disabled state.
 * Subject labels are painted with SSConst.m_ColorEditable or SSConst.m_ColorUnEditable, mark
 * labels are shown or hidden, and columns 4 to 10 of the gdTrigger grid are shown only for
 * "IX-SOFT". The method takes no arguments and returns nothing. Every result lands on m_Mail's
 * controls, so calling it again after either field changes rebuilds the whole page state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.PowerPacks;

namespace SupportTool.Displays
{
    #region "通報機能設定画面"

    /// <summary>
    /// 通報機能設定画面
    /// </summary>
    /// <remarks></remarks>
    public partial class FunctionSetting : Forms.ChildDisplay
    {
        #region "Private Method List"
        #region "コントロールの入力制御(メール)"

        /// <summary>
        /// コントロールの入力制御(メール)
        /// </summary>
        /// <remarks></remarks>
        private void InputControlMail()
        {
            // Applies the editable or locked state of the mail page from m_ReleaseType and
            // m_DeviceTypeName in a fixed order: enable everything, disable the collected list,
            // apply the "IX-SOFT" override for addresses and fixed log rows 4 to 10, then set the
            // grid column visibility. Each later step can overwrite an earlier one, so this order
            // decides the final state.
            try
            {
                // ctrls collects the controls to lock for this release type and device. Every
                // control not in it stays enabled after the passes below. Each branch adds at
                // least one entry, so the list is never empty.
                List<Control> ctrls = new List<Control>();
                // リリース区分別入力制御
                if ("NewIX" == m_ReleaseType)
                {
                    // 機種別入力制御
                    if ("IXW-MA" == m_DeviceTypeName)
                    {
                        // 親局
                        // 一般呼び出し、一般呼出受信、優先呼び出し、優先呼出受信、緊急呼び出し、緊急呼出受信、解錠終了
                        // 通報不可通知、復旧通知、SDカードエラー通知、録画容量不足通知
                        // 回線活線
                        // 回線切断
                        ctrls.Add(this.m_Mail.txtNormalCall);
                        // This branch matches the exact name "IXW-MA" only. It locks the call,
                        // status and supervision fields, but leaves txtTransError, txtRestart, the
                        // fixed log controls and btnMailSendTest as the enable pass set them.
                        ctrls.Add(this.m_Mail.txtNormalCallRecv);
                        // Each Add stores a reference to a control that already exists on m_Mail.
                        // The disable pass handles every entry on its own, so the order of these
                        // calls does not change the final state.
                        ctrls.Add(this.m_Mail.txtPriority);
                        ctrls.Add(this.m_Mail.txtPriorityRecv);
                        // Urgent and urgent receive are locked here too, so all six call and
                        // receive fields of this model end disabled with grey subject labels.
                        ctrls.Add(this.m_Mail.txtUrgent);
                        ctrls.Add(this.m_Mail.txtUrgentRecv);
                        // For "IXW-MA" unlock state is locked with no further model check. In the
                        // outdoor branch below, "IX-RS" and "IX-RST" keep it editable.
                        ctrls.Add(this.m_Mail.txtUnLockState);
                        // txtCallFail is locked only here and in the IP release. The other NewIX
                        // branches and the IX branch leave it editable.
                        ctrls.Add(this.m_Mail.txtCallFail);
                        ctrls.Add(this.m_Mail.txtRestored);
                        // SD card error and recording-full are locked for this model whatever
                        // HasSDCardSlot would return. That helper is consulted only in the outdoor
                        // branch.
                        ctrls.Add(this.m_Mail.txtSdCardError);
                        ctrls.Add(this.m_Mail.txtRecFull);
                        // The four supervision fields are locked for "IXW-MA" and in the outdoor
                        // branch. A model that IsNewIXInterphone accepts locks only txtRestored,
                        // so it keeps these four editable.
                        ctrls.Add(this.m_Mail.txtLineSupervisionNormal);
                        ctrls.Add(this.m_Mail.txtLineSupervisionAbnormal);
                        ctrls.Add(this.m_Mail.txtTroubleSupervisionNormal);
                        // This branch adds 14 entries in total: txtNormalCall plus the thirteen
                        // added after it.
                        ctrls.Add(this.m_Mail.txtTroubleSupervisionAbnormal);
                    }
                    else if (Device.IsNewIXInterphone(this.m_DeviceTypeName))
                    {
                        // 屋内機
                        // 復旧通知
                        ctrls.Add(this.m_Mail.txtRestored);
                    }
                    else
                    {
                        // 屋外機
                        // 録画容量不足通知、SDカードエラー通知、解錠終了、錠スーパービジョン、トラブスーパービジョン
                        if (!Device.HasSDCardSlot(this.m_DeviceTypeName))
                        {
                            // 本機にSDカードスロットがない場合不可
                            ctrls.Add(this.m_Mail.txtRecFull);
                            // Every NewIX device that is neither "IXW-MA" nor accepted by
                            // IsNewIXInterphone lands in this branch. Recording-full and SD card
                            // error are locked only when HasSDCardSlot is false.
                            ctrls.Add(this.m_Mail.txtSdCardError);
                        }
                        // IX-RS,IX-RSTの場合、ロック状態制限「入力可能」
                        if (this.m_DeviceTypeName != "IX-RS" && this.m_DeviceTypeName != "IX-RST")
                        {
                            // IX-RS、IX-RST以外の場合
                            ctrls.Add(this.m_Mail.txtUnLockState);
                        }
                        // In this branch only "IX-RS" and "IX-RST" keep txtUnLockState editable
                        // (exact name match). Line and trouble supervision are locked for every
                        // device here.
                        ctrls.Add(this.m_Mail.txtLineSupervisionNormal);
                        // Worked case: "IX-RS" with an SD card slot adds nothing in the two checks
                        // above. Its list therefore holds only these four supervision fields, plus
                        // rbOn, rbOff and txtImageName when HasCamera_Doorphone is false.
                        ctrls.Add(this.m_Mail.txtLineSupervisionAbnormal);
                        ctrls.Add(this.m_Mail.txtTroubleSupervisionNormal);
                        // For a model without an SD card slot that is not "IX-RS" or "IX-RST",
                        // this branch adds 2 + 1 + 4 = 7 entries before the camera check.
                        ctrls.Add(this.m_Mail.txtTroubleSupervisionAbnormal);
                    }
                }
                else if ("IX" == m_ReleaseType)
                {
                    // IX
                    // 通報しない
                    // 一般呼出受信、優先呼出受信、緊急呼出受信
                    // 本体スーパービジョン、解錠終了、復旧通知、SDカードエラー通知、録画容量不足通知
                    // 回線活線、錠スーパービジョン、トラブスーパービジョン
                    ctrls.Add(this.m_Mail.btnMailSendTest);
                    // In the IX release the test-send button and the three receive fields are
                    // always locked. txtNormalCall, txtPriority, txtUrgent, txtCallFail,
                    // txtTransError and txtRestart stay editable here, unlike in the IP branch.
                    ctrls.Add(this.m_Mail.txtNormalCallRecv);
                    // The receive fields are locked on every IX model. Their subject labels are
                    // greyed by the matching branches of the disable pass.
                    ctrls.Add(this.m_Mail.txtPriorityRecv);
                    ctrls.Add(this.m_Mail.txtUrgentRecv);
                    // txtUnLockState is locked only when IsNewIXDoorphone is true, so other IX
                    // devices keep it editable.
                    if (Device.IsNewIXDoorphone(this.m_DeviceTypeName))
                    {
                        // IX-DK,IX-DV,IX-DR,IX-DF
                        // 解錠終了
                        ctrls.Add(this.m_Mail.txtUnLockState);
                    }
                    // These seven fields are locked for every IX device.
                    ctrls.Add(this.m_Mail.txtRestored);
                    // Counting for the IX branch: 4 entries first, 1 more when IsNewIXDoorphone is
                    // true, then these 7. That makes 11 or 12 entries before the camera check adds
                    // 0 or 3.
                    ctrls.Add(this.m_Mail.txtSdCardError);
                    ctrls.Add(this.m_Mail.txtRecFull);
                    // Line and trouble supervision are locked in IX, in the IP release and for
                    // NewIX models outside the interphone branch.
                    ctrls.Add(this.m_Mail.txtLineSupervisionNormal);
                    ctrls.Add(this.m_Mail.txtLineSupervisionAbnormal);
                    ctrls.Add(this.m_Mail.txtTroubleSupervisionNormal);
                    ctrls.Add(this.m_Mail.txtTroubleSupervisionAbnormal);
                }
                else //IP
                {
                    // IP
                    // 通報しない
                    // 並びに固定ログ送信設定１～10の項目
                    ctrls.Add(this.m_Mail.btnMailSendTest);
                    // Any release type other than "NewIX" and "IX" reaches this branch, null
                    // included, because string == returns false against null. It locks every
                    // subject field and all ten fixed log rows. For "IX-SOFT" the block below
                    // re-enables rows 4 to 10 afterwards.
                    ctrls.Add(this.m_Mail.txtNormalCall);
                    // In the IP release no subject field stays editable. Among the controls this
                    // method names, only the transfer addresses, the camera attachment controls
                    // and, for "IX-SOFT", fixed log rows 4 to 10 can end enabled.
                    ctrls.Add(this.m_Mail.txtNormalCallRecv);
                    ctrls.Add(this.m_Mail.txtPriority);
                    ctrls.Add(this.m_Mail.txtPriorityRecv);
                    ctrls.Add(this.m_Mail.txtUrgent);
                    ctrls.Add(this.m_Mail.txtUrgentRecv);
                    // In IP txtUnLockState is locked for every model, with no exemption by name as
                    // in the NewIX outdoor branch.
                    ctrls.Add(this.m_Mail.txtUnLockState);
                    ctrls.Add(this.m_Mail.txtCallFail);
                    ctrls.Add(this.m_Mail.txtRestored);
                    // txtTransError and txtRestart are added only here, so their subject labels
                    // are greyed only in the IP release.
                    ctrls.Add(this.m_Mail.txtTransError);
                    ctrls.Add(this.m_Mail.txtRestart);
                    ctrls.Add(this.m_Mail.txtSdCardError);
                    // txtSdCardError and txtRecFull are locked here without calling HasSDCardSlot.
                    ctrls.Add(this.m_Mail.txtRecFull);
                    ctrls.Add(this.m_Mail.txtLineSupervisionNormal);
                    ctrls.Add(this.m_Mail.txtLineSupervisionAbnormal);
                    ctrls.Add(this.m_Mail.txtTroubleSupervisionNormal);
                    ctrls.Add(this.m_Mail.txtTroubleSupervisionAbnormal);
                    // Only this branch puts fixed log controls in the list. For NewIX and IX, the
                    // send, time and interval combos of all ten rows keep the state the enable
                    // pass gave them, provided they are direct children of m_Mail, until the
                    // "IX-SOFT" block rewrites rows 4 to 10.
                    ctrls.Add(this.m_Mail.cmbFixedLogSend1);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend2);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend3);
                    // Rows 4 to 10 are locked both here and, for models other than "IX-SOFT",
                    // again in the later block. That repeat is harmless because the last Enabled
                    // write wins.
                    ctrls.Add(this.m_Mail.cmbFixedLogSend4);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend5);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend6);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend7);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend8);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend9);
                    ctrls.Add(this.m_Mail.cmbFixedLogSend10);
                    // txtFixedLogSend is locked only in the IP release, and nothing later in this
                    // method sets it again. The "IX-SOFT" block does not reopen it.
                    ctrls.Add(this.m_Mail.txtFixedLogSend);
                    // Hour and minute combos come in pairs, one pair per row, so ten rows add 10 ×
                    // 2 = 20 entries.
                    ctrls.Add(this.m_Mail.cmbFixedLogH1);
                    ctrls.Add(this.m_Mail.cmbFixedLogM1);
                    ctrls.Add(this.m_Mail.cmbFixedLogH2);
                    ctrls.Add(this.m_Mail.cmbFixedLogM2);
                    ctrls.Add(this.m_Mail.cmbFixedLogH3);
                    ctrls.Add(this.m_Mail.cmbFixedLogM3);
                    ctrls.Add(this.m_Mail.cmbFixedLogH4);
                    ctrls.Add(this.m_Mail.cmbFixedLogM4);
                    ctrls.Add(this.m_Mail.cmbFixedLogH5);
                    ctrls.Add(this.m_Mail.cmbFixedLogM5);
                    ctrls.Add(this.m_Mail.cmbFixedLogH6);
                    ctrls.Add(this.m_Mail.cmbFixedLogM6);
                    ctrls.Add(this.m_Mail.cmbFixedLogH7);
                    ctrls.Add(this.m_Mail.cmbFixedLogM7);
                    ctrls.Add(this.m_Mail.cmbFixedLogH8);
                    ctrls.Add(this.m_Mail.cmbFixedLogM8);
                    ctrls.Add(this.m_Mail.cmbFixedLogH9);
                    ctrls.Add(this.m_Mail.cmbFixedLogM9);
                    ctrls.Add(this.m_Mail.cmbFixedLogH10);
                    ctrls.Add(this.m_Mail.cmbFixedLogM10);
                    // The ten interval combos bring the IP list to 1 + 17 + 10 + 1 + 20 + 10 = 59
                    // entries. The camera check then adds 0 or 3, for 59 or 62 in total.
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval1);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval2);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval3);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval4);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval5);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval6);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval7);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval8);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval9);
                    ctrls.Add(this.m_Mail.cmbFixedLogInterval10);
                }

                // カメラ画像の有無による制御
                if (Device.HasCamera_Doorphone(this.m_DeviceTypeName))
                {
                    // 「カメラ付き」 Sender：○ ⇒ 入力可能
                    this.m_Mail.lblAttachedMark.Visible = true;
                    // With a camera, rbOn, rbOff and txtImageName are not added to the list, so
                    // the enable pass leaves them editable.
                    this.m_Mail.lblImageNameMark.Visible = true;
                }
                else
                {
                    // 上記以外		 Sender：×   ⇒ 入力不可
                    ctrls.Add(this.m_Mail.rbOn);
                    // Without a camera the attachment choice and image name are locked whatever
                    // the release type.
                    ctrls.Add(this.m_Mail.rbOff);
                    ctrls.Add(this.m_Mail.txtImageName);
                    this.m_Mail.lblAttachedMark.Visible = false;
                }

                // コントロールの入力制御
                foreach (Control ctrl in this.m_Mail.Controls)
                {
                    // Every direct child of m_Mail is first enabled and its subject label painted
                    // editable. A repeated call, for example after the device type changes,
                    // therefore starts from a clean state, and the disable pass below narrows it.
                    // Swapping the two loops would leave every control enabled. foreach over
                    // Controls reaches only direct children, not controls nested inside a
                    // container.
                    this.EnableControl(ctrl, true, true);

                    // The label branches use reference equality against known fields. A control
                    // outside this chain is enabled without touching any label.
                    if (this.m_Mail.txtNormalCall == ctrl)
                    {
                        // txtNormalCall's label turns editable first. Whether it stays that way
                        // depends only on whether a branch above added txtNormalCall to ctrls.
                        this.m_Mail.lblNormalCallSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtNormalCallRecv == ctrl)
                    {
                        // Example: in the IX release txtNormalCallRecv is in ctrls, so this
                        // editable color lasts only until the disable pass greys the same label.
                        this.m_Mail.lblNormalCallRecvSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtPriority == ctrl)
                    {
                        this.m_Mail.lblPrioritySubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtPriorityRecv == ctrl)
                    {
                        // For "IXW-MA" this label and the priority label both end grey, because
                        // both fields are in that branch's list.
                        this.m_Mail.lblPriorityRecvSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtUrgent == ctrl)
                    {
                        this.m_Mail.lblUrgentSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtUrgentRecv == ctrl)
                    {
                        this.m_Mail.lblUrgentRecvSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtUnLockState == ctrl)
                    {
                        // For "IX-RS" and "IX-RST" in the NewIX release the unlock label keeps
                        // this editable color, because the outdoor branch skips txtUnLockState for
                        // those exact names.
                        this.m_Mail.lblUnLockStateSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtCallFail == ctrl)
                    {
                        this.m_Mail.lblCallFailSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtRestored == ctrl)
                    {
                        // txtRestored is locked in every branch except the NewIX outdoor branch,
                        // so this editable color survives only for those models.
                        this.m_Mail.lblRestoredSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtTransError == ctrl)
                    {
                        // txtTransError is locked only in IP, so for NewIX and IX this label ends
                        // editable.
                        this.m_Mail.lblTransErrorSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtRestart == ctrl)
                    {
                        // The label field is lblReStartSubject, spelled differently from
                        // txtRestart. Both names must be used exactly as they stand.
                        this.m_Mail.lblReStartSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtSdCardError == ctrl)
                    {
                        // For a NewIX outdoor model this label ends editable only when
                        // HasSDCardSlot returns true. For "IXW-MA", IX and IP it is greyed again
                        // below.
                        this.m_Mail.lblSdCardErrorSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtRecFull == ctrl)
                    {
                        this.m_Mail.lblRecFullSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtLineSupervisionNormal == ctrl)
                    {
                        // For NewIX interphone models the four supervision labels keep this
                        // editable color, since that branch locks only txtRestored.
                        this.m_Mail.lblLineSupervisionNormalSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtLineSupervisionAbnormal == ctrl)
                    {
                        this.m_Mail.lblLineSupervisionAbnormalSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtTroubleSupervisionNormal == ctrl)
                    {
                        this.m_Mail.lblTroubleSupervisionNormalSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.txtTroubleSupervisionAbnormal == ctrl)
                    {
                        this.m_Mail.lblTroubleSupervisionAbnormalSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogSend1 == ctrl)
                    {
                        // The send labels and the subject label for all ten fixed log rows follow
                        // cmbFixedLogSend1 alone. The other nine send combos have no branch of
                        // their own.
                        this.m_Mail.lblAddrFixedLogSend1.BackColor = SSConst.m_ColorEditable;
                        // These labels are tied to cmbFixedLogSend1 alone. If that combo were not
                        // a direct child of m_Mail, none of the ten send labels would be repainted
                        // in this pass.
                        this.m_Mail.lblAddrFixedLogSend2.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend3.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend4.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend5.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend6.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend7.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend8.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend9.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSend10.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogH1 == ctrl)
                    {
                        // The time, hour and minute labels of all ten rows follow cmbFixedLogH1
                        // only.
                        this.m_Mail.lblAddrFixedLogSendTime1.BackColor = SSConst.m_ColorEditable;
                        // Thirty labels are painted here: a time, an hour and a minute label for
                        // each of the ten rows.
                        this.m_Mail.lblFixedLogH1.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM1.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime2.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH2.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM2.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime3.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH3.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM3.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime4.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH4.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM4.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime5.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH5.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM5.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime6.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH6.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM6.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime7.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH7.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM7.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime8.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH8.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM8.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime9.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH9.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM9.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendTime10.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogH10.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblFixedLogM10.BackColor = SSConst.m_ColorEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogInterval1 == ctrl)
                    {
                        // The interval labels of all ten rows follow cmbFixedLogInterval1 only.
                        this.m_Mail.lblAddrFixedLogSendInterval1.BackColor = SSConst.m_ColorEditable;
                        // As with the send labels, the interval labels of rows 2 to 10 change only
                        // through this one branch.
                        this.m_Mail.lblAddrFixedLogSendInterval2.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval3.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval4.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval5.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval6.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval7.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval8.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval9.BackColor = SSConst.m_ColorEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval10.BackColor = SSConst.m_ColorEditable;
                    }
                }

                // This pass walks the list and not m_Mail.Controls. A control in ctrls is disabled
                // even if it sits inside a container that the enable pass never reached.
                foreach (Control ctrl in ctrls)
                {
                    // Each collected control is disabled and its subject label greyed. A duplicate
                    // entry in ctrls only repeats the same work. A control with no branch below is
                    // disabled without any label repaint. Examples are btnMailSendTest, rbOn,
                    // rbOff, txtImageName, txtFixedLogSend and every fixed log combo except the
                    // first of each kind.
                    this.EnableControl(ctrl, false, true);

                    // This chain mirrors the one in the enable pass. A new field needs a branch in
                    // both, or its label keeps the color from the other pass.
                    if (this.m_Mail.txtNormalCall == ctrl)
                    {
                        // In the NewIX interphone branch this branch never runs for txtNormalCall,
                        // because that branch lists only txtRestored.
                        this.m_Mail.lblNormalCallSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtNormalCallRecv == ctrl)
                    {
                        // txtNormalCallRecv is listed for "IXW-MA", IX and IP, so among NewIX
                        // models only the interphone and outdoor branches leave this label
                        // editable.
                        this.m_Mail.lblNormalCallRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtPriority == ctrl)
                    {
                        this.m_Mail.lblPrioritySubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtPriorityRecv == ctrl)
                    {
                        this.m_Mail.lblPriorityRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtUrgent == ctrl)
                    {
                        this.m_Mail.lblUrgentSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtUrgentRecv == ctrl)
                    {
                        this.m_Mail.lblUrgentRecvSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtUnLockState == ctrl)
                    {
                        // For "IX-RS" and "IX-RST" in the NewIX release this branch never runs,
                        // while every IP model reaches it.
                        this.m_Mail.lblUnLockStateSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtCallFail == ctrl)
                    {
                        this.m_Mail.lblCallFailSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtRestored == ctrl)
                    {
                        // Every branch except the NewIX outdoor branch lists txtRestored, so this
                        // grey color is the usual final state of lblRestoredSubject.
                        this.m_Mail.lblRestoredSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtTransError == ctrl)
                    {
                        // Only the IP list holds txtTransError, so only that release greys this
                        // label.
                        this.m_Mail.lblTransErrorSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtRestart == ctrl)
                    {
                        this.m_Mail.lblReStartSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtSdCardError == ctrl)
                    {
                        this.m_Mail.lblSdCardErrorSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtRecFull == ctrl)
                    {
                        // txtRecFull reaches this branch for "IXW-MA", for outdoor models without
                        // an SD card slot, and for every IX and IP model.
                        this.m_Mail.lblRecFullSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtLineSupervisionNormal == ctrl)
                    {
                        this.m_Mail.lblLineSupervisionNormalSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtLineSupervisionAbnormal == ctrl)
                    {
                        this.m_Mail.lblLineSupervisionAbnormalSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtTroubleSupervisionNormal == ctrl)
                    {
                        this.m_Mail.lblTroubleSupervisionNormalSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.txtTroubleSupervisionAbnormal == ctrl)
                    {
                        this.m_Mail.lblTroubleSupervisionAbnormalSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogSend1 == ctrl)
                    {
                        // Only the IP branch lists cmbFixedLogSend1, so this greying happens only
                        // in the IP release. For the other releases the send labels keep the
                        // enable pass's color until the block below sets them.
                        this.m_Mail.lblAddrFixedLogSend1.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend2.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend3.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend4.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend5.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend6.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend7.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend8.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend9.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSend10.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogH1 == ctrl)
                    {
                        // As with the send labels, these thirty time labels are greyed only when
                        // the IP branch listed cmbFixedLogH1.
                        this.m_Mail.lblAddrFixedLogSendTime1.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH1.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM1.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime2.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH2.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM2.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime3.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH3.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM3.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime4.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH4.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM4.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime5.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH5.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM5.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime6.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH6.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM6.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime7.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH7.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM7.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime8.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH8.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM8.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime9.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH9.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM9.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendTime10.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogH10.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblFixedLogM10.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (this.m_Mail.cmbFixedLogInterval1 == ctrl)
                    {
                        // The interval labels are greyed only in the IP release, through
                        // cmbFixedLogInterval1.
                        this.m_Mail.lblAddrFixedLogSendInterval1.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval2.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval3.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval4.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval5.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval6.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval7.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval8.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval9.BackColor = SSConst.m_ColorUnEditable;
                        this.m_Mail.lblAddrFixedLogSendInterval10.BackColor = SSConst.m_ColorUnEditable;
                    }
                }


                // 新IX-DATa機以外は送信先アドレス4~10および、固定ログ送信④～⑩の「SMTPサーバー接続先詳細設定」を入力不可にする
                if ("IX-SOFT" != this.m_DeviceTypeName)
                {
                    // This block runs after both passes and writes Enabled and BackColor directly,
                    // so it overrides what they set. Any name other than exactly "IX-SOFT"
                    // (ordinal and case-sensitive, null included) keeps three addresses and fixed
                    // log rows 1 to 3 and locks the other seven. That is 7 address fields, 7 send
                    // combos, 7 × 2 = 14 hour and minute combos and 7 interval combos.
                    this.m_Mail.txtTransAddress4.Enabled = false;
                    // The transfer address fields are never added to ctrls. Their Enabled state
                    // therefore comes from the enable pass and this block, and addresses 1 to 3
                    // are not written here.
                    this.m_Mail.txtTransAddress5.Enabled = false;
                    this.m_Mail.txtTransAddress6.Enabled = false;
                    this.m_Mail.txtTransAddress7.Enabled = false;
                    this.m_Mail.txtTransAddress8.Enabled = false;
                    this.m_Mail.txtTransAddress9.Enabled = false;
                    this.m_Mail.txtTransAddress10.Enabled = false;
                    // The marks of addresses 1 to 3 are not touched by this method in either arm,
                    // so they keep whatever visibility they had.
                    this.m_Mail.lblTransAddress4Mark.Visible = false;
                    this.m_Mail.lblTransAddress5Mark.Visible = false;
                    this.m_Mail.lblTransAddress6Mark.Visible = false;
                    this.m_Mail.lblTransAddress7Mark.Visible = false;
                    this.m_Mail.lblTransAddress8Mark.Visible = false;
                    this.m_Mail.lblTransAddress9Mark.Visible = false;
                    this.m_Mail.lblTransAddress10Mark.Visible = false;

                    // These colors are set unconditionally and replace the ones the label loops
                    // above chose, whatever the release type.
                    this.m_Mail.lblAddrFixedLogSend1.BackColor = SSConst.m_ColorEditable;
                    // These writes do not depend on the release type. In NewIX, IX and IP alike,
                    // send labels 1 to 3 end editable and 4 to 10 end grey.
                    this.m_Mail.lblAddrFixedLogSend2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend4.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend5.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend6.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend7.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend8.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend9.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSend10.BackColor = SSConst.m_ColorUnEditable;
                    // The subject label is set grey here, but the interval group near the end of
                    // this block sets it editable again. That later write is the value that
                    // remains.
                    this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorUnEditable;

                    // Send combos 1 to 3 are not touched, so they keep the state the two passes
                    // gave them.
                    this.m_Mail.cmbFixedLogSend4.Enabled = false;
                    // Seven Enabled writes lock send combos 4 to 10, matching the seven address
                    // fields locked above.
                    this.m_Mail.cmbFixedLogSend5.Enabled = false;
                    this.m_Mail.cmbFixedLogSend6.Enabled = false;
                    this.m_Mail.cmbFixedLogSend7.Enabled = false;
                    this.m_Mail.cmbFixedLogSend8.Enabled = false;
                    this.m_Mail.cmbFixedLogSend9.Enabled = false;
                    this.m_Mail.cmbFixedLogSend10.Enabled = false;

                    // Thirty time labels are rewritten: rows 1 to 3 editable, rows 4 to 10 grey,
                    // three labels per row.
                    this.m_Mail.lblAddrFixedLogSendTime1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime4.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH4.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM4.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime5.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH5.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM5.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime6.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH6.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM6.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime7.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH7.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM7.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime8.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH8.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM8.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime9.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH9.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM9.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendTime10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogH10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblFixedLogM10.BackColor = SSConst.m_ColorUnEditable;

                    // Fourteen combos are locked here, the hour and minute pair of each of rows 4
                    // to 10.
                    this.m_Mail.cmbFixedLogH4.Enabled = false;
                    this.m_Mail.cmbFixedLogM4.Enabled = false;
                    this.m_Mail.cmbFixedLogH5.Enabled = false;
                    this.m_Mail.cmbFixedLogM5.Enabled = false;
                    this.m_Mail.cmbFixedLogH6.Enabled = false;
                    this.m_Mail.cmbFixedLogM6.Enabled = false;
                    this.m_Mail.cmbFixedLogH7.Enabled = false;
                    this.m_Mail.cmbFixedLogM7.Enabled = false;
                    this.m_Mail.cmbFixedLogH8.Enabled = false;
                    this.m_Mail.cmbFixedLogM8.Enabled = false;
                    this.m_Mail.cmbFixedLogH9.Enabled = false;
                    this.m_Mail.cmbFixedLogM9.Enabled = false;
                    this.m_Mail.cmbFixedLogH10.Enabled = false;
                    this.m_Mail.cmbFixedLogM10.Enabled = false;

                    // Interval labels follow the same split as the send and time labels: three
                    // editable, seven grey.
                    this.m_Mail.lblAddrFixedLogSendInterval1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval4.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval5.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval6.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval7.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval8.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval9.BackColor = SSConst.m_ColorUnEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval10.BackColor = SSConst.m_ColorUnEditable;
                    // This is the second write to lblFixedLogSendSubject in this block. It
                    // replaces the grey color set together with the send labels.
                    this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorEditable;

                    // After this line, for any model other than "IX-SOFT", every combo of rows 4
                    // to 10 is disabled whatever the release type.
                    this.m_Mail.cmbFixedLogInterval4.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval5.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval6.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval7.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval8.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval9.Enabled = false;
                    this.m_Mail.cmbFixedLogInterval10.Enabled = false;
                }
                else
                {
                    // 機種が"新IX-DATa機"場合、送信先アドレス4~10および、固定ログ送信④～⑩の「SMTPサーバー接続先詳細設定」を入力可能にする
                    this.m_Mail.lblTransAddress4Mark.Visible = true;
                    // For "IX-SOFT" the marks for addresses 4 to 10 are shown, but
                    // txtTransAddress4 to 10 are not set Enabled here. They keep whatever state
                    // the passes above left them in.
                    this.m_Mail.lblTransAddress5Mark.Visible = true;
                    // Only the marks of addresses 4 to 10 change in this arm. The marks of
                    // addresses 1 to 3 are left as they were.
                    this.m_Mail.lblTransAddress6Mark.Visible = true;
                    this.m_Mail.lblTransAddress7Mark.Visible = true;
                    this.m_Mail.lblTransAddress8Mark.Visible = true;
                    this.m_Mail.lblTransAddress9Mark.Visible = true;
                    this.m_Mail.lblTransAddress10Mark.Visible = true;

                    // For "IX-SOFT" every send label ends editable, including in the IP release,
                    // where the disable pass had just greyed them.
                    this.m_Mail.lblAddrFixedLogSend1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend4.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend5.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend6.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend7.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend8.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend9.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSend10.BackColor = SSConst.m_ColorEditable;
                    // lblFixedLogSendSubject is set editable here and again after the interval
                    // labels. Both writes give the same color.
                    this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorEditable;

                    // This sets Enabled true even for controls the release-type list disabled,
                    // such as those in the IP branch, so for "IX-SOFT" rows 4 to 10 end up
                    // enabled. Rows 1 to 3 are not touched and keep the state from the passes.
                    this.m_Mail.cmbFixedLogSend4.Enabled = true;
                    // These seven writes mirror the seven false writes of the other arm, so
                    // switching the model between "IX-SOFT" and any other name flips the same
                    // controls.
                    this.m_Mail.cmbFixedLogSend5.Enabled = true;
                    this.m_Mail.cmbFixedLogSend6.Enabled = true;
                    this.m_Mail.cmbFixedLogSend7.Enabled = true;
                    this.m_Mail.cmbFixedLogSend8.Enabled = true;
                    this.m_Mail.cmbFixedLogSend9.Enabled = true;
                    this.m_Mail.cmbFixedLogSend10.Enabled = true;

                    // All thirty time labels of rows 1 to 10 are painted editable, with no split
                    // by row.
                    this.m_Mail.lblAddrFixedLogSendTime1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime4.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH4.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM4.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime5.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH5.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM5.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime6.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH6.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM6.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime7.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH7.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM7.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime8.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH8.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM8.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime9.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH9.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM9.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendTime10.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogH10.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblFixedLogM10.BackColor = SSConst.m_ColorEditable;

                    // Fourteen Enabled writes cover the hour and minute combos of rows 4 to 10.
                    // Rows 1 to 3 keep the state from the passes, which is disabled in the IP
                    // release.
                    this.m_Mail.cmbFixedLogH4.Enabled = true;
                    this.m_Mail.cmbFixedLogM4.Enabled = true;
                    this.m_Mail.cmbFixedLogH5.Enabled = true;
                    this.m_Mail.cmbFixedLogM5.Enabled = true;
                    this.m_Mail.cmbFixedLogH6.Enabled = true;
                    this.m_Mail.cmbFixedLogM6.Enabled = true;
                    this.m_Mail.cmbFixedLogH7.Enabled = true;
                    this.m_Mail.cmbFixedLogM7.Enabled = true;
                    this.m_Mail.cmbFixedLogH8.Enabled = true;
                    this.m_Mail.cmbFixedLogM8.Enabled = true;
                    this.m_Mail.cmbFixedLogH9.Enabled = true;
                    this.m_Mail.cmbFixedLogM9.Enabled = true;
                    this.m_Mail.cmbFixedLogH10.Enabled = true;
                    this.m_Mail.cmbFixedLogM10.Enabled = true;

                    // All ten interval labels end editable for "IX-SOFT".
                    this.m_Mail.lblAddrFixedLogSendInterval1.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval2.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval3.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval4.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval5.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval6.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval7.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval8.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval9.BackColor = SSConst.m_ColorEditable;
                    this.m_Mail.lblAddrFixedLogSendInterval10.BackColor = SSConst.m_ColorEditable;
                    // Repeats the color written with the send labels, so it changes nothing that
                    // the earlier write did not already set.
                    this.m_Mail.lblFixedLogSendSubject.BackColor = SSConst.m_ColorEditable;

                    // With "IX-SOFT", intervals 4 to 10 end enabled. Intervals 1 to 3 keep the
                    // state from the two passes, which is disabled in the IP release.
                    this.m_Mail.cmbFixedLogInterval4.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval5.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval6.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval7.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval8.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval9.Enabled = true;
                    this.m_Mail.cmbFixedLogInterval10.Enabled = true;
                }

                // トリガー情報
                BaseGrid grd = this.m_Mail.gdTrigger;

                // BeginUpdate suspends repainting until EndUpdate, so toggling the columns once
                // per row still redraws the grid only once.
                grd.BeginUpdate();
                // The loop starts after the fixed and frozen rows. Column visibility does not
                // depend on i, so every data row writes the same result. For example, Fixed 1,
                // Frozen 0 and Count 5 runs the body four times. With no data rows (Count 1) the
                // body never runs, and columns 4 to 10 keep their previous visibility.
                for (int i = grd.Rows.Fixed + grd.Rows.Frozen; i < grd.Rows.Count; i++)
                {
                    SSCommon.TryParseString(grd.GetUserData(i, 0));

                    // 新IX-DATa機以外は4～10列を非表示にする
                    if ("IX-SOFT" != this.m_DeviceTypeName)
                    {
                        // The column indexes are fixed, so the grid needs at least 11 columns or
                        // Cols[10] throws. Columns 4 to 10 are seven columns, the same count as
                        // addresses 4 to 10 locked above.
                        grd.Cols[4].Visible = false;
                        // Both arms use the fixed indexes 4 to 10. Columns 0 to 3 and any column
                        // after 10 are never touched by this method.
                        grd.Cols[5].Visible = false;
                        grd.Cols[6].Visible = false;
                        grd.Cols[7].Visible = false;
                        grd.Cols[8].Visible = false;
                        grd.Cols[9].Visible = false;
                        grd.Cols[10].Visible = false;
                    }
                    else
                    {
                        // Showing the seven columns for "IX-SOFT" matches the seven extra
                        // addresses and fixed log rows opened in the block above.
                        grd.Cols[4].Visible = true;
                        grd.Cols[5].Visible = true;
                        grd.Cols[6].Visible = true;
                        grd.Cols[7].Visible = true;
                        grd.Cols[8].Visible = true;
                        grd.Cols[9].Visible = true;
                        grd.Cols[10].Visible = true;
                    }
                }
                // BeginUpdate and EndUpdate are paired here. An exception inside the loop jumps to
                // the catch block, which rethrows without reaching this call.
                grd.EndUpdate();
            }
            catch (Exception)
            {
                // throw; rethrows with the original stack trace. This method handles nothing
                // itself, so any failure, including a missing grid column, reaches the caller.
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
