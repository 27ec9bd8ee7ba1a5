/*
 * Validates the inputs of several function-setting panels: the toilet call notice rows, the mail
 * settings, the SIF communication rows and send interval, the weekly recording and chime grids,
 * and the authentication-key rows of the map message panel. Most checks stop at the first problem
 * they find. They write a warning text into the caller's strMsg through the ref parameter, move
 * focus to the offending control and return false; true means every checked field passed. The two
 * grid checks differ: they walk every row, color every cell by its result, and select only the
 * first failing row. Warning texts come from two helpers. Each looks up a caption by key, may
 * append a label, and puts the result into a message template at "[ReplaceString]". Every method
 * ends with a bare catch-and-rethrow, so exceptions reach the caller unchanged and are never
 * turned into false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定系統
    /// [IX-22], [IX-29], [IX-36], [IX-66], [IX-70], [IX-78], [IX-83], [IX-93], [IX-95], [IX-96]
    /// </summary>
    /// <seealso cref="FunctionSetting"/>
    public partial class FunctionSetting : ChildDisplay
    {
        #region 入力チェック
        /// <summary>
        /// トイレコール設定の入力チェック
        /// </summary>
        /// <description>
        /// [IX-22]要件定義書 10. CSツール要求機能 -> [FR-72] 機能設定 -> トイレコール設定（IX-H以外共通）
        /// （4）エラー処理
        /// ⇒「入力チェック要件一覧（機能設定編）IX」に差し替え
        /// </description>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputToiletCallIndicatorRestore(ref string strMsg)
        {
            // Starts false so every early return reports failure; it becomes true only after the
            // loop has passed every row.
            bool rt = false;

            // These hold the current row's values. A row with an empty name is skipped before any
            // of them are read again, so stale values from an earlier row are never checked.
            string strTerminalName = string.Empty;
            string rep_ipv4 = string.Empty;
            string rep_ipv6 = string.Empty;
            string nodeNo = string.Empty;

            try
            {
                ErrChkCommon errchk = new ErrChkCommon();
                // Node numbers of rows that have already passed. A later row that resolves to a
                // number already in this list fails as a duplicate.
                List<string> dupNodeNoList = new List<string>(); // IPアドレスの重複チェック用

                // Only rows with a non-empty terminal name are checked; a row whose name is blank
                // is ignored even if its address boxes hold text.
                foreach (var control in this.m_ToiletCallNoticeSettingControls)
                {
                    // 端末情報をチェック
                    // 端末名称
                    // ⇒仕様変更：いずれかの端末設定が入力済の場合に、端末名称入力チェックを行ないます
                    strTerminalName = control.m_txtTermName.Text;
                    if (!string.IsNullOrEmpty(strTerminalName))
                    {
                        rep_ipv4 = control.m_txtIpv4.Text;
                        rep_ipv6 = control.m_txtIpv6.Text;

                        // Both address texts are reduced to one node number by
                        // SSCommon.GetTerminalNodeNo. The registration check and the duplicate
                        // check both compare that number, not the raw address text.
                        nodeNo = SSCommon.GetTerminalNodeNo(rep_ipv4, rep_ipv6);

                        // IPアドレスが未登録の場合
                        if (!errchk.IsRegisteredIpAddress(nodeNo))
                        {
                            // [MSG-56]：トイレコール設定の端末名称に入力した端末のIPアドレスが、接続構成の機器情報の一覧に存在しません。
                            strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strTerminalName);
                            // Focus goes to the name box rather than an address box, because the
                            // name is what the warning quotes via the "[ReplaceString]"
                            // replacement.
                            control.m_txtTermName.Focus();
                            return rt;
                        }

                        // IPアドレス重複チェック
                        if (dupNodeNoList.Contains(nodeNo))
                        {
                            // [MSG-72] バリエーション設定の重複エラー
                            strMsg = this.CreateWarningSettingDuplicateMessage(
                                "FU_TOILET_NOTICE_1_NAME",
                                m_Toilet.lblRestorationNoticeSetting.Text
                                );
                            // The duplicate message is built from a fixed menu key and the panel
                            // label, so it names the setting rather than the row; focusing this
                            // row's name box is what shows the user which entry repeated.
                            control.m_txtTermName.Focus();
                            return rt;
                        }
                        // Added only after both checks pass. The first row with a given node
                        // number is accepted and every later row with the same number fails. For
                        // example, if rows 1 and 3 resolve to the same number, row 3 is the one
                        // reported.
                        dupNodeNoList.Add(nodeNo);
                    }
                }

                // Reached only when no named row failed, including the case of no named rows at
                // all.
                rt = true;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace; the
                // catch adds no handling of its own.
                throw;
            }

            return rt;
        }

        /// <summary>
        /// メール入力チェック 
        /// </summary>
        /// <description>
        /// [IX-22]要件定義書 10. CSツール要求機能 -> [FR-72] 機能設定 -> メール設定（IX-H以外共通）
        /// （4）エラー処理
        /// ⇒「入力チェック要件一覧（機能設定編）IX」に差し替え
        /// </description>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputMail(ref string strMsg)
        {
            // Fields are checked top to bottom, and the first failure ends the method with false,
            // so a fault further down stays hidden until the earlier ones are corrected.
            bool rt = false;

            try
            {
                ErrChkCommon errchk = new ErrChkCommon();

                // リリース機種名が「IX」の場合
                bool canUseHyphen = false;
                // Exact, case-sensitive comparison: only the release type "IX" allows hyphens, and
                // this flag is passed only to the SMTP server check.
                if ("IX" == this.m_ReleaseType)
                {
                    canUseHyphen = true;
                }

                // SMTPサーバー
                if (!errchk.IsNotErrInputData(this.m_Mail.txtSMTPServer, this.m_Mail.lblSMTPServer.Text, ref strMsg, canUseHyphen))
                {
                    // This pattern repeats for each field below. The shared check has already
                    // written strMsg through the ref, so the branch only selects the text, focuses
                    // the box and returns false.
                    this.m_Mail.txtSMTPServer.SelectAll();
                    this.m_Mail.txtSMTPServer.Focus();
                    return rt;
                }

                // 「伝送」が「IPv6」で且つ、リリース機種名が「IX」で、SMTPサーバーに「:」が含まれる場合
                if (("IPv6" == MainDataList.SystemData.Transmission && "IX" == this.m_ReleaseType && this.m_Mail.txtSMTPServer.Text.Contains(":")))
                {
                    // [MSG-13]・・・「[ReplaceString]」に設定した値が間違っています。ご確認ください。
                    strMsg = CreateWarningMessage(this.m_Mail.txtSMTPServer.KeyName, this.m_Mail.lblSMTPServer.Text);
                    // Reached only after the generic check passed. Under IPv6 transmission with
                    // release type IX, any ':' in the server text is rejected. Text like "fe80::1"
                    // fails here, and so does a host name with a port suffix such as "mail:25".
                    this.m_Mail.txtSMTPServer.SelectAll();
                    this.m_Mail.txtSMTPServer.Focus();
                    return rt;
                }

                // SMTPポート番号
                if (!errchk.IsNotErrInputData(this.m_Mail.txtSMTPPort, this.m_Mail.lblSMTPPort.Text, ref strMsg))
                {
                    // The port check passes no hyphen flag, so it uses the shared check's default
                    // for that parameter regardless of release type.
                    this.m_Mail.txtSMTPPort.SelectAll();
                    this.m_Mail.txtSMTPPort.Focus();
                    return rt;
                }

                // ID
                if (!errchk.IsNotErrInputData(this.m_Mail.txtId, this.m_Mail.lblId.Text, ref strMsg))
                {
                    // The ID and password checks use the same shared routine as every other text
                    // field here; each box is paired with its own label text.
                    this.m_Mail.txtId.SelectAll();
                    this.m_Mail.txtId.Focus();
                    return rt;
                }

                // パスワード
                if (!errchk.IsNotErrInputData(this.m_Mail.txtPassword, this.m_Mail.lblPassword.Text, ref strMsg))
                {
                    this.m_Mail.txtPassword.SelectAll();
                    this.m_Mail.txtPassword.Focus();
                    return rt;
                }

                // [送信側項目設定]

                // メールアドレス(1)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress1, this.m_Mail.lblTransAddress1.Text, ref strMsg))
                {
                    // The ten sender addresses are checked in order 1 to 10. A fault in address 3,
                    // for example, masks any fault in addresses 4 to 10 until it is fixed.
                    this.m_Mail.txtTransAddress1.SelectAll();
                    this.m_Mail.txtTransAddress1.Focus();
                    return rt;
                }

                // メールアドレス(2)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress2, this.m_Mail.lblTransAddress2.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress2.SelectAll();
                    this.m_Mail.txtTransAddress2.Focus();
                    return rt;
                }

                // メールアドレス(3)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress3, this.m_Mail.lblTransAddress3.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress3.SelectAll();
                    this.m_Mail.txtTransAddress3.Focus();
                    return rt;
                }

                // メールアドレス(4)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress4, this.m_Mail.lblTransAddress4.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress4.SelectAll();
                    this.m_Mail.txtTransAddress4.Focus();
                    return rt;
                }

                // メールアドレス(5)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress5, this.m_Mail.lblTransAddress5.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress5.SelectAll();
                    this.m_Mail.txtTransAddress5.Focus();
                    return rt;
                }

                // メールアドレス(6)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress6, this.m_Mail.lblTransAddress6.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress6.SelectAll();
                    this.m_Mail.txtTransAddress6.Focus();
                    return rt;
                }

                // メールアドレス(7)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress7, this.m_Mail.lblTransAddress7.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress7.SelectAll();
                    this.m_Mail.txtTransAddress7.Focus();
                    return rt;
                }

                // メールアドレス(8)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress8, this.m_Mail.lblTransAddress8.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress8.SelectAll();
                    this.m_Mail.txtTransAddress8.Focus();
                    return rt;
                }

                // メールアドレス(9)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress9, this.m_Mail.lblTransAddress9.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress9.SelectAll();
                    this.m_Mail.txtTransAddress9.Focus();
                    return rt;
                }

                // メールアドレス(10)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransAddress10, this.m_Mail.lblTransAddress10.Text, ref strMsg))
                {
                    this.m_Mail.txtTransAddress10.SelectAll();
                    this.m_Mail.txtTransAddress10.Focus();
                    return rt;
                }

                // 管理用アドレス
                if (!errchk.IsNotErrInputData(this.m_Mail.txtAdminAddress, this.m_Mail.lblAdminAddress.Text, ref strMsg))
                {
                    // The admin address is checked after all ten sender addresses, so it is
                    // reported only when those have passed.
                    this.m_Mail.txtAdminAddress.SelectAll();
                    this.m_Mail.txtAdminAddress.Focus();
                    return rt;
                }

                // 件名：文面カスタマイズ
                // 通常呼出
                if (!errchk.IsNotErrInputData(this.m_Mail.txtNormalCall, this.m_Mail.lblNormalCall.Text, ref strMsg))
                {
                    // From here on, each subject-line template box is checked in the order shown,
                    // each with its own label, using the same select, focus and return pattern.
                    this.m_Mail.txtNormalCall.SelectAll();
                    this.m_Mail.txtNormalCall.Focus();
                    return rt;
                }

                // 通常(レシーバ以外)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtNormalCallRecv, this.m_Mail.lblNormalCallRecv.Text, ref strMsg))
                {
                    this.m_Mail.txtNormalCallRecv.SelectAll();
                    this.m_Mail.txtNormalCallRecv.Focus();
                    return rt;
                }

                // 優先呼出
                if (!errchk.IsNotErrInputData(this.m_Mail.txtPriority, this.m_Mail.lblPriority.Text, ref strMsg))
                {
                    this.m_Mail.txtPriority.SelectAll();
                    this.m_Mail.txtPriority.Focus();
                    return rt;
                }

                // 優先(レシーバ以外)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtPriorityRecv, this.m_Mail.lblPriorityRecv.Text, ref strMsg))
                {
                    this.m_Mail.txtPriorityRecv.SelectAll();
                    this.m_Mail.txtPriorityRecv.Focus();
                    return rt;
                }

                // 緊急呼出
                if (!errchk.IsNotErrInputData(this.m_Mail.txtUrgent, this.m_Mail.lblUrgent.Text, ref strMsg))
                {
                    this.m_Mail.txtUrgent.SelectAll();
                    this.m_Mail.txtUrgent.Focus();
                    return rt;
                }

                // 緊急(レシーバ以外)
                if (!errchk.IsNotErrInputData(this.m_Mail.txtUrgentRecv, this.m_Mail.lblUrgentRecv.Text, ref strMsg))
                {
                    this.m_Mail.txtUrgentRecv.SelectAll();
                    this.m_Mail.txtUrgentRecv.Focus();
                    return rt;
                }

                // 防犯解除
                if (!errchk.IsNotErrInputData(this.m_Mail.txtUnLockState, this.m_Mail.lblUnLockState.Text, ref strMsg))
                {
                    // The security-release, call-failure, restore and transmission-error subjects
                    // follow the same single-field pattern; none depends on another field's value.
                    this.m_Mail.txtUnLockState.SelectAll();
                    this.m_Mail.txtUnLockState.Focus();
                    return rt;
                }

                // 通話不可
                if (!errchk.IsNotErrInputData(this.m_Mail.txtCallFail, this.m_Mail.lblCallFail.Text, ref strMsg))
                {
                    this.m_Mail.txtCallFail.SelectAll();
                    this.m_Mail.txtCallFail.Focus();
                    return rt;
                }

                // 復旧
                if (!errchk.IsNotErrInputData(this.m_Mail.txtRestored, this.m_Mail.lblRestored.Text, ref strMsg))
                {
                    this.m_Mail.txtRestored.SelectAll();
                    this.m_Mail.txtRestored.Focus();
                    return rt;
                }

                // 伝送エラー
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTransError, this.m_Mail.lblTransError.Text, ref strMsg))
                {
                    this.m_Mail.txtTransError.SelectAll();
                    this.m_Mail.txtTransError.Focus();
                    return rt;
                }

                // 再起動
                if (!errchk.IsNotErrInputData(this.m_Mail.txtRestart, this.m_Mail.lblRestart.Text, ref strMsg))
                {
                    this.m_Mail.txtRestart.SelectAll();
                    this.m_Mail.txtRestart.Focus();
                    return rt;
                }

                // ﾒﾓﾘFULL
                if (!errchk.IsNotErrInputData(this.m_Mail.txtRecFull, this.m_Mail.lblRecFull.Text, ref strMsg))
                {
                    this.m_Mail.txtRecFull.SelectAll();
                    this.m_Mail.txtRecFull.Focus();
                    return rt;
                }

                // SDｶｰﾄﾞｴﾗｰ
                if (!errchk.IsNotErrInputData(this.m_Mail.txtSdCardError, this.m_Mail.lblSdCardError.Text, ref strMsg))
                {
                    this.m_Mail.txtSdCardError.SelectAll();
                    this.m_Mail.txtSdCardError.Focus();
                    return rt;
                }

                // 回線監視[正常]
                if (!errchk.IsNotErrInputData(this.m_Mail.txtLineSupervisionNormal, this.m_Mail.lblLineSupervisionNormal.Text, ref strMsg))
                {
                    // The line and trouble supervision subjects come in normal/abnormal pairs, and
                    // each box of a pair is checked separately.
                    this.m_Mail.txtLineSupervisionNormal.SelectAll();
                    this.m_Mail.txtLineSupervisionNormal.Focus();
                    return rt;
                }

                // 回線監視[異常]
                if (!errchk.IsNotErrInputData(this.m_Mail.txtLineSupervisionAbnormal, this.m_Mail.lblLineSupervisionAbnormal.Text, ref strMsg))
                {
                    this.m_Mail.txtLineSupervisionAbnormal.SelectAll();
                    this.m_Mail.txtLineSupervisionAbnormal.Focus();
                    return rt;
                }

                // 故障監視[正常]
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTroubleSupervisionNormal, this.m_Mail.lblTroubleSupervisionNormal.Text, ref strMsg))
                {
                    this.m_Mail.txtTroubleSupervisionNormal.SelectAll();
                    this.m_Mail.txtTroubleSupervisionNormal.Focus();
                    return rt;
                }

                // 故障監視[異常]
                if (!errchk.IsNotErrInputData(this.m_Mail.txtTroubleSupervisionAbnormal, this.m_Mail.lblTroubleSupervisionAbnormal.Text, ref strMsg))
                {
                    this.m_Mail.txtTroubleSupervisionAbnormal.SelectAll();
                    this.m_Mail.txtTroubleSupervisionAbnormal.Focus();
                    return rt;
                }

                // 定周期ログ送信
                if (!errchk.IsNotErrInputData(this.m_Mail.txtFixedLogSend, this.m_Mail.lblFixedLogSend.Text, ref strMsg))
                {
                    this.m_Mail.txtFixedLogSend.SelectAll();
                    this.m_Mail.txtFixedLogSend.Focus();
                    return rt;
                }

                // 画像ファイル名
                if (!errchk.IsNotErrInputData(this.m_Mail.txtImageName, this.m_Mail.lblImageName.Text, ref strMsg))
                {
                    // The image file name is the last field checked; passing it means every mail
                    // field passed.
                    this.m_Mail.txtImageName.SelectAll();
                    this.m_Mail.txtImageName.Focus();
                    return rt;
                }

                // Only set after all thirty-odd field checks have succeeded.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// ＳＩＦ入力チェック
        /// </summary>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputSif(ref string strMsg)
        {
            // Starts false; every failure path below returns it unchanged.
            bool rt = false;

            try
            {
                // リリース機種名が「NewIX」以外のとき、ここでチェックを抜ける
                bool flg_error = false;

                // For any release type other than exactly "NewIX", the method returns true at once
                // and checks no SIF field or interval at all.
                if ("NewIX" != this.m_ReleaseType)
                {
                    rt = true;
                    return rt;
                }

                ErrChkCommon errchk = new ErrChkCommon();
                // Rows are checked in display order. The row check sets strMsg and focus itself,
                // so this loop only stops at the first failing row.
                foreach (var control in this.m_SifTransSettingControls)
                {
                    //①ＳＩＦ情報項目（③～⑦）は入力済み且つ以下の条件を満たしている場合、情報登録を行う。

                    ///<remarks>
                    /// チェック内容
                    /// 　全ての設定情報が入力されていない場合：チェック対象外
                    /// 　一つでも該当コントロールに設定がされている場合：チェック対象とする
                    /// </remarks>
                    if (!this.IsInputSifCommunicationSettingOneData(control, ref strMsg))
                    {
                        // A failing row ends the method before the send interval is looked at.
                        return rt;
                    }
                }

                // 送信間隔
                string transSendIntervalTime = this.m_SIF.txtSendIntervalTime.Text;
                // An empty interval is an error whichever unit is selected.
                if (string.IsNullOrEmpty(transSendIntervalTime))
                {
                    flg_error = true;
                }
                else
                {
                    // 半角数字以外はエラー
                    if (!errchk.IsInputItem(this.m_SIF.txtSendIntervalTime.KeyName, transSendIntervalTime))
                    {
                        // The character check is selected by the box's KeyName; a failure here
                        // also skips the range check below.
                        flg_error = true;
                    }

                    // 秒単位を選択している場合で、
                    // 1～59以外はエラー
                    if (!flg_error && this.m_SIF.rbSendIntervalUnitSec.Checked)
                    {
                        // The 1 to 59 range applies only when the seconds unit is selected; with
                        // the other unit, no range check is made here. For example, "75" fails
                        // under seconds but passes under the other unit.
                        int nSendIntervalTime = SSCommon.TryParseInt32(transSendIntervalTime);
                        if (1 > nSendIntervalTime || 59 < nSendIntervalTime)
                        {
                            flg_error = true;
                        }
                    }
                }

                // 未入力または、前述のエラー判定が引っかかっている場合、警告を出す
                if (flg_error)
                {
                    // One message covers all three causes: empty, bad characters or out of range.
                    // The user is not told which one applied.
                    strMsg = CreateWarningMessage(this.m_SIF.txtSendIntervalTime.KeyName, this.m_SIF.lblSendInterval.Text);
                    this.m_SIF.txtSendIntervalTime.Focus();
                    this.m_SIF.txtSendIntervalTime.SelectAll();
                    return rt;
                }

                // Reached when the interval is non-empty, passes the character check and, in
                // seconds mode, lies within 1 to 59.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// ＳＩＦ通信設定項目一覧の入力チェック（追加削除コントロールからの呼出専用）
        /// </summary>
        /// <remarks>
        /// [IX-93]要件定義書 10. CSツール要求機能 -> [FR-72] 機能設定 -> ＳＩＦ通信設定
        /// （1）仕様
        /// ・CSツールにてＳＩＦ情報の③～⑦を全て空欄で情報登録を行おうとした場合、以下の処理を行わず情報登録を完了させる。
        /// 　×削除情報の伝送を実施する
        /// 　○入力値のエラーチェック結果を無視する
        /// 　○前回のＳＩＦ情報をターミナルの設定値に反映する
        /// </remarks>
        /// <param name="control">ＳＩＦ通信設定のコントロール情報</param>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputSifCommunicationSettingOneData(SifTransSettingControls control, ref string strMsg)
        {
            // Starts false; returned unchanged by every failing check.
            bool rt = false;
            try
            {
                //②ＳＩＦ情報項目（③～⑦）が全て未入力である場合、①のチェック結果を無視して②～⑤以外の処理を継続するため、この処理を抜ける。

                // 全ての設定情報が入力されていない場合：チェック対象外
                string strCheckTransMode = MainDataList.SystemData.Transmission;
                // The six values that decide whether the row is checked at all. If every one is
                // empty, the whole check block is skipped and the method returns true, so a
                // completely blank row is always accepted.
                string strProgramType = control.m_txtProgramType.Text;
                string strIpv4 = control.m_txtIpv4.Text;
                string strIpv6 = control.m_txtIpv6.Text;
                string strPortno = control.m_txtPortNo.Text;
                string strSSL = SSCommon.TryParseString(control.m_cmbSsl.Text);
                // The combo texts go through SSCommon.TryParseString before the emptiness tests.
                string strConnectionMethod = SSCommon.TryParseString(control.m_cmbConnectionMethod.Text);

                // 一つでも該当コントロールに設定がされている場合：続行
                if ((!string.IsNullOrEmpty(strProgramType)) || (!string.IsNullOrEmpty(strIpv4)) || (!string.IsNullOrEmpty(strIpv6)) || (!string.IsNullOrEmpty(strPortno)) || 
                    (!string.IsNullOrEmpty(strSSL)) || (!string.IsNullOrEmpty(strConnectionMethod)))
                {
                    /// プログラム種別:入力チェック
                    if (!this.IsInputBaseTextBoxData(control.m_txtProgramType, this.m_SIF.lblProgramType.Text, true, ref strMsg))
                    {
                        // Once any field in the row is filled, the program type becomes required
                        // (bCheckEmpty is true) and must also pass the shared check.
                        return rt;
                    }

                    // ＳＩＦ通信連携サーバ[プログラム種別]に入力有効とする文字列リストをチェック
                    bool flgCheckProgramType = false;
                    // Exact, case-sensitive match against each entry of m_SifProgramTypeList. If
                    // the list is empty, every non-empty program type fails.
                    foreach (var type in this.m_SifProgramTypeList)
                    {
                        if (strProgramType == type)
                        {
                            flgCheckProgramType = true;
                            break;
                        }
                    }

                    // [プログラム種別] に入力有効とする文字列リストが見つからなかった場合
                    if (!flgCheckProgramType)
                    {
                        // [MSG-13]・・・「[ReplaceString]」に設定した値が間違っています。ご確認ください。
                        strMsg = MainDataList.TreeMenuNodes["FU_USE_SIF"].NodeText;
                        // The message target is the SIF menu node text, then the close-bracket and
                        // hyphen-open-bracket separators, then the program type label. It is then
                        // put into the same template that CreateWarningMessage uses.
                        strMsg += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + this.m_SIF.lblProgramType.Text;

                        // The message is built inline here because it uses the tree menu text
                        // rather than the HeaderCaptions entry that CreateWarningMessage would
                        // use.
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        control.m_txtProgramType.Focus();
                        control.m_txtProgramType.SelectAll();

                        // Returns false with focus on the program type box and its text selected.
                        return rt;
                    }

                    // IPv4アドレス:入力チェック
                    if (!this.IsInputBaseTextBoxData(control.m_txtIpv4, this.m_SIF.lblIpv4Addr.Text, ("IPv4" == strCheckTransMode), ref strMsg))
                    {
                        // The IPv4 address is required only when the system transmission mode is
                        // "IPv4"; in any other mode it may be blank, but non-empty text is still
                        // validated.
                        return rt;
                    }

                    if (!string.IsNullOrEmpty(control.m_txtIpv4.Text))
                    {
                        foreach (var item in this.m_SifTransSettingControls)
                        {
                            if ((control != item) &&
                                (control.m_txtIpv4.Text == item.m_txtIpv4.Text) &&
                                (control.m_txtPortNo.Text == item.m_txtPortNo.Text))
                            {
                                control.m_txtIpv4.Focus();

                                // [MSG-28] ＳＩＦ情報の通信設定(接続する通信相手のポート番号)[n]～[n]のポート番号が重複しています。
                                // 区切り文字には途中で"～"が出てこないので、少し流用する
                                strMsg = MainDataList.HeaderCaptions[control.m_txtIpv4.KeyName].Code2 +
                                    SSConstLanguage.LanguageData.CmnBracketsClose + 
                                    SSConstLanguage.LanguageData.CmnBracketsHyphenOpen +
                                    m_SIF.lblPortNo.Text;
                                // The duplicate message names the address caption, the separators
                                // and the port label. This duplicate test runs before the port box
                                // itself has been validated.
                                strMsg = MessageCommon.MsgWarSIFCommDuplication.Replace("[ReplaceString]", strMsg);

                                return rt;
                            }
                        }
                    }

                    // IPv6アドレス:入力チェック
                    if (!this.IsInputBaseTextBoxData(control.m_txtIpv6, this.m_SIF.lblIpv6Addr.Text, ("IPv6" == strCheckTransMode), ref strMsg))
                    {
                        // The IPv6 address is required only when the transmission mode is "IPv6";
                        // otherwise the same rules as for IPv4 apply.
                        return rt;
                    }

                    if (!string.IsNullOrEmpty(control.m_txtIpv6.Text))
                    {
                        // Same raw-text duplicate test as for IPv4, keyed on the IPv6 text plus
                        // the port text of every other row.
                        foreach (var item in this.m_SifTransSettingControls)
                        {
                            if ((control != item) &&
                                (control.m_txtIpv6.Text == item.m_txtIpv6.Text) &&
                                (control.m_txtPortNo.Text == item.m_txtPortNo.Text))
                            {
                                control.m_txtIpv6.Focus();

                                // [MSG-28] ＳＩＦ情報の通信設定(接続する通信相手のポート番号)[n]～[n]のポート番号が重複しています。
                                // 区切り文字には途中で"～"が出てこないので、少し流用する
                                strMsg = MainDataList.HeaderCaptions[control.m_txtIpv6.KeyName].Code2 +
                                    SSConstLanguage.LanguageData.CmnBracketsClose + 
                                    SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + 
                                    m_SIF.lblPortNo.Text;

                                strMsg = MessageCommon.MsgWarSIFCommDuplication.Replace("[ReplaceString]", strMsg);

                                return rt;
                            }
                        }
                    }

                    // ポート番号:入力チェック
                    if (!this.IsInputBaseTextBoxData(control.m_txtPortNo, this.m_SIF.lblPortNo.Text, true, ref strMsg))
                    {
                        // The port is required for any row that has at least one filled field.
                        return rt;
                    }                    

                    // SSL:入力チェック
                    if (string.IsNullOrEmpty(strSSL))
                    {
                        // Both combos are only tested for empty text. Focus is moved, but there is
                        // no SelectAll call on them, unlike the text boxes.
                        strMsg = CreateWarningMessage(control.m_cmbSsl.KeyName, this.m_SIF.lblSsl.Text);
                        control.m_cmbSsl.Focus();
                        return rt;
                    }

                    // 接続方式:入力チェック
                    if (string.IsNullOrEmpty(strConnectionMethod))
                    {
                        // The connection method is the last item checked; an empty value is
                        // reported against its own label.
                        strMsg = CreateWarningMessage(control.m_cmbConnectionMethod.KeyName, this.m_SIF.lblConnectionMethod.Text);
                        control.m_cmbConnectionMethod.Focus();
                        return rt;
                    }
                }

                // Reached either for a completely blank row or for a row whose every field passed.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// テキストボックスの共通入力チェック
        /// </summary>
        /// <param name="textBox">入力チェック対象のテキストボックス</param>
        /// <param name="strLabel">警告前に表示するフィールドの名称</param>
        /// <param name="bCheckEmpty">チェック対象のテキストボックスを必須で判定するか</param>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputBaseTextBoxData(BaseTextBox textBox, string strLabel, bool bCheckEmpty, ref string strMsg)
        {
            // Starts false; both failure paths return it after setting focus and selecting the
            // text.
            bool rt = false;

            try
            {
                ErrChkCommon errchk = new ErrChkCommon();

                // When bCheckEmpty is false, empty text is not rejected here and goes on to the
                // shared check.
                if (bCheckEmpty)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // For a required empty box, the message is built locally rather than by
                        // the shared check.
                        strMsg = CreateWarningMessage(textBox.KeyName, strLabel);
                        textBox.Focus();
                        textBox.SelectAll();
                        return rt;
                    }
                }

                // The shared check runs for all text, including empty text in optional boxes; it
                // writes strMsg itself through the ref.
                if (!errchk.IsNotErrInputData(textBox, strLabel, ref strMsg))
                {
                    textBox.Focus();
                    textBox.SelectAll();
                    return rt;
                }

                // Reached only when both the optional emptiness test and the shared check passed.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// 「注意」 「警告」用メッセージの生成
        /// </summary>
        /// <param name="strKeyName">キー情報</param>
        /// <param name="strLabel">警告前に表示するフィールドの名称</param>
        private string CreateWarningMessage(string strKeyName, string strLabel)
        {
            // If the key is not found in HeaderCaptions, the result stays an empty string and no
            // template is used.
            string rt = string.Empty;

            try
            {
                if (MainDataList.HeaderCaptions.ContainsKey(strKeyName))
                {
                    // [MSG-13]・・・「[ReplaceString]」に設定した値が間違っています。ご確認ください。
                    // [ReplceString]
                    // 	メッセージIDが以下以外は
                    // 		CSツールの機能一覧の[アイコン名] ･･･ 例)通知グループ　と表示
                    // 		["アイコン名"］[アイコン名]画面の設定で ･･･ 例)通知グループ画面の設定で　と表示
                    // 		アイテムが[i_LblName]にある場合は、 ･･･ 例)フィールド名にある場合は　と表示
                    // 		アイテムが[i_LblName]にある場合は、 ･･･ 例)フィールド名にある場合は　と表示
                    rt = MainDataList.HeaderCaptions[strKeyName].Code2;
                    // An empty or null label leaves the caption alone, without separators.
                    if (!string.IsNullOrEmpty(strLabel))
                    {
                        rt += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strLabel;
                    }
                    // Example: caption "A" and label "B" give "A" + close bracket + hyphen-open
                    // bracket + "B", which then replaces "[ReplaceString]" in the MsgWarTermUpdate
                    // template.
                    rt = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", rt);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// 「重複登録エラー」 用メッセージの生成
        /// </summary>
        /// <param name="strKeyName">キー情報</param>
        /// <param name="strLabel">重複した管理上の名称</param>
        private string CreateWarningSettingDuplicateMessage(string strKeyName, string strLabel)
        {
            // Works like CreateWarningMessage, but it looks up the key in TreeMenuNodes and uses
            // the duplicate-setting template.
            string rt = string.Empty;

            try
            {
                if (MainDataList.TreeMenuNodes.ContainsKey(strKeyName))
                {
                    // The node's display text is the base of the message; an unknown key leaves
                    // the result empty.
                    rt = MainDataList.TreeMenuNodes[strKeyName].NodeText;
                    if (!string.IsNullOrEmpty(strLabel))
                    {
                        rt += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strLabel;
                    }
                    // The joined text replaces "[ReplaceString]" in MsgWarSettingDuplicate.
                    rt = MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]", rt);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// 録音設定 入力チェック
        /// </summary>
        /// <description>
        /// [IX-22]要件定義書 10. CSツール要求機能 -> [FR-72] 機能設定 -> 録音設定（IX-H以外共通）
        /// （4）入力チェック項目
        /// （5）入力チェック要件
        /// ⇒「入力チェック要件一覧（機能設定編）IX」に差し替え
        /// </description>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputRecording(ref string strMsg)
        {
            // Starts true, unlike the other checks, because every row is visited and the result is
            // only ever cleared, never set back to true.
            bool rt = true;
            BaseGrid grid = this.m_Recording.gdWeeklySchedule;
            bool isRecTimeValid = false;
            // The first of four consecutive columns that hold one day's schedule in each row.
            int firstCellCol = 0;

            try
            {
                /// セルの色設定用の制御フラグ(1度しか処理を行わないためのもの)
                bool flg_start = true;

                // Days 0 to 6 are processed, each mapped to its column block by
                // GetRecordingFirstCellColByDay. Rows start after the fixed and frozen rows, so
                // header rows are never validated.
                for (int day = 0; day < 7; day++)
                {
                    // 開始日列 or 開始時間列
                    firstCellCol = this.GetRecordingFirstCellColByDay(day);

                    // データを読み終わるまで
                    for (int row = grid.Rows.Fixed + grid.Rows.Frozen; row < grid.Rows.Count; row++)
                    {
                        // 入力チェック
                        isRecTimeValid = this.IsInputRecordingWeeklyScheduleOneData(row, firstCellCol);

                        // 入力チェックでエラーを発生し、正常メッセージの表示が済んでいない場合
                        if (!isRecTimeValid)
                        {
                            // flg_start makes only the first failing row of the scan get selected;
                            // later failures are still colored but do not move the selection.
                            if (flg_start)
                            {
                                flg_start = false;
                                rt = false;
                                // Selects the four cells of the failing day. For example, a first
                                // column of 5 selects columns 5 to 8 of that row.
                                grid.Select(row, firstCellCol, row, firstCellCol + 4 - 1, true);
                            }
                        }

                        // エラー部分を赤色に設定
                        for (int col = firstCellCol; col < firstCellCol + 4; col++)
                        {
                            // Every cell of every row is colored using this pass's result, so the
                            // grid's coloring reflects the current data for valid and invalid rows
                            // alike.
                            this.SetGridBackColor(grid, row, col, isRecTimeValid);
                        }
                    }
                }

                // 入力不備発生時
                if (!rt)
                {
                    // The message key is fixed to the Sunday start column and the grid label,
                    // whichever day actually failed.
                    strMsg = CreateWarningMessage("FU_REC_WEEKLY_SCHED_SUN_START", this.m_Recording.lblWeeklySchedule.Text);
                    // Focus goes to the grid, where the first failing row is already selected.
                    grid.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// 週間スケジュール 入力チェック 行単位
        /// </summary>
        /// <param name="row">行インデックス</param>
        /// <param name="firstCellCol">列インデックス</param>
        /// <returns></returns>
        private bool IsInputRecordingWeeklyScheduleOneData(int row, int firstCellCol)
        {
            // Starts false; it becomes true only when all four cells pass.
            bool rt = false;

            BaseGrid grid = this.m_Recording.gdWeeklySchedule;
            int colIndex = 0;
            int startIndex = 0;
            string inputValue = string.Empty;

            try
            {
                // A row is valid only if all four cells are empty or all four are filled. Trace:
                // "a,b,c,d" gives startIndex 1, 2, 3, 4, matching each count. "a,b,,": the empty
                // third cell sees startIndex 2 and fails. ",a,b,c": the second cell makes
                // startIndex 1 against count+1 = 2 and fails.
                for (int count = 0; count < 4; count++)
                {
                    // 入力値
                    colIndex = firstCellCol + count;
                    // Cell data is converted to text with SSCommon.TryParseString before the
                    // emptiness test.
                    inputValue = SSCommon.TryParseString(grid.GetData(row, colIndex));
                    if (string.IsNullOrEmpty(inputValue))
                    {
                        // An empty cell after any filled cell ends the row check with false.
                        if (0 != startIndex)
                        {
                            return rt;
                        }

                        // Leading empty cells are passed over, but a filled cell after them then
                        // fails the count test below.
                        continue;
                    }

                    startIndex++;

                    // 連続した値じゃない場合、NG
                    if (count + 1 != startIndex)
                    {
                        // The count of filled cells must equal the cell position plus one, which
                        // holds only if no empty cell came before.
                        return rt;
                    }
                }

                // Reached when all four cells are filled or all four are empty.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }
        #endregion

        #region 地図メッセージ
        /// <summary>
        /// 地図メッセージ 入力チェック　：　[IX-93]修正
        /// </summary>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputLocation(ref string strMsg)
        {
            // Starts false; the first failing slot returns it unchanged.
            bool rt = false;
            try
            {
                TerminalDataList terminalData = MainDataList.TerminalList;
                // One list is shared by all four slot checks, so a key entered in slot 1 makes the
                // same key fail in slots 2 to 4.
                List<string> lCheckDup = new List<string>();
                // ①認証キー受付 01
                if (!this.IsInputLocationKeyReceiptOneData(terminalData, m_Location.txtAuthenticationKey01, m_Location.cmbMessage01, ref strMsg, ref lCheckDup))
                {
                    // Slots are checked 01 to 04 in order; each one that passes has already added
                    // its key to the shared list.
                    return rt;
                }

                // ②認証キー受付 02
                if (!this.IsInputLocationKeyReceiptOneData(terminalData, m_Location.txtAuthenticationKey02, m_Location.cmbMessage02, ref strMsg, ref lCheckDup))
                {
                    return rt;
                }

                // ③認証キー受付 03
                if (!this.IsInputLocationKeyReceiptOneData(terminalData, m_Location.txtAuthenticationKey03, m_Location.cmbMessage03, ref strMsg, ref lCheckDup))
                {
                    return rt;
                }

                // ④認証キー受付 04
                if (!this.IsInputLocationKeyReceiptOneData(terminalData, m_Location.txtAuthenticationKey04, m_Location.cmbMessage04, ref strMsg, ref lCheckDup))
                {
                    return rt;
                }

                // Reached only when all four slots passed their own checks and had no repeated
                // key.
                rt = true;
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }

        /// <summary>
        /// 認証キー受付１件分の入力チェック
        /// </summary>
        /// <param name="datas">端末情報</param>
        /// <param name="txtKey">認証キー</param>
        /// <param name="cmbMessage">メッセージ選択</param>
        /// <param name="strMsg">メッセージ内容</param>
        /// <param name="lDuplicateChk">重複入力チェック用リスト</param>
        /// <returns>正常終了：trueを返す、異常終了：falseを返す </returns>
        private bool IsInputLocationKeyReceiptOneData(TerminalDataList datas, BaseTextBox txtKey, BaseComboBox cmbMessage, ref string strMsg, ref List<string> lDuplicateChk)
        {
            // Starts false; the branches below decide it before the duplicate and message steps.
            bool rt = false;
            string sKey = string.Empty;
            string sMessage = string.Empty;
            // Chooses which control the generic message points at: true points at the key box,
            // false at the message combo.
            bool isLabel = true;

            try
            {
                ErrChkCommon checkcmn = new ErrChkCommon();
                sKey = txtKey.Text;
                sMessage = SSCommon.TryParseString(cmbMessage.SelectedItem);
                // Cleared so the final step can tell an error that already built its own text (the
                // sound index "0" case) from one that needs the generic message.
                strMsg = string.Empty;

                // ：入力チェック項目
                // 認証キー
                bool isEmptyKey = string.IsNullOrEmpty(sKey);
                // メッセージ選択
                bool isEmptyMessage = string.IsNullOrEmpty(sMessage);
                // Set only by the duplicate test, which also adds the duplicate-setting line to
                // the message.
                bool isDuplicateKey = false;

                // 認証キーとメッセージ選択の入力状態が一致する場合
                if (isEmptyKey == isEmptyMessage)
                {
                    // When key and message are both empty or both filled, both empty is accepted
                    // at once and both filled goes through the key's character check.
                    if (isEmptyKey)
                    {
                        // エラー無し
                        rt = true;
                    }
                    else
                    {
                        // 半角英数字以外はエラー
                        rt = checkcmn.IsInputItem(
                            txtKey.KeyName,
                            sKey);

                        // 取得値が「0」の場合はエラー
                        string soundValue = string.Empty;
                        // The device type picks which default sound table is passed, with the user
                        // sounds, to resolve the selected message to an index.
                        if ("IX-EA" == this.m_DeviceTypeName
                            || "IX-EAT" == this.m_DeviceTypeName
                            || "IX-DVM" == this.m_DeviceTypeName
                            || "IX-FA" == this.m_DeviceTypeName)
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                        }
                        else if ("IX-SPMIC" == this.m_DeviceTypeName)
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                        }
                        else
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                        }
                        // With both fields filled, an index of "0" fails with its own message and
                        // overrides the character check result. The replacement text always comes
                        // from DefaultSoundVer3["0"], whichever table was used for the lookup.
                        if ("0" == soundValue)
                        {
                            // [MSG-11] [strReplace1]に[strReplace2]を選択してください。
                            strMsg = MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblLocMesSelectMessage);
                            strMsg = strMsg.Replace("[strReplace2]", ComboBoxItems.DefaultSoundVer3["0"]);
                            cmbMessage.Focus();
                            rt = false;
                        }
                    }
                }
                else
                {
                    // Exactly one of the two is filled here. A message with no key passes only if
                    // it resolves to index "0". Otherwise rt stays false, and isLabel stays true
                    // so the message points at the key box.
                    if (!isEmptyMessage)
                    {
                        // 取得値が「0」の場合はエラー無し
                        string soundValue = string.Empty;
                        if ("IX-EA" == this.m_DeviceTypeName
                            || "IX-EAT" == this.m_DeviceTypeName
                            || "IX-DVM" == this.m_DeviceTypeName
                            || "IX-FA" == this.m_DeviceTypeName)
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                        }
                        else if ("IX-SPMIC" == this.m_DeviceTypeName)
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                        }
                        else
                        {
                            soundValue = SSCommon.GetSoundIndexFromValue(sMessage, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                        }
                        // Index "0" paired with an empty key counts as an unset slot and is
                        // accepted.
                        if ("0" == soundValue)
                        {
                            // メッセージ選択が未入力
                            rt = true;
                        }
                    }
                    else
                    {
                        // A key with no message selected points the message at the combo.
                        isLabel = false;
                    }
                }

                // 重複入力チェック
                if (rt)
                {
                    // Only non-empty keys take part, so several slots with blank keys never
                    // collide.
                    if (!string.IsNullOrEmpty(sKey))
                    {
                        if (lDuplicateChk.Contains(sKey))
                        {
                            // 入力重複
                            rt = false;
                            // A duplicate forces the message onto the key box, even when the
                            // slot's own checks would have pointed elsewhere.
                            isDuplicateKey = true;
                            isLabel = true;
                        }
                        else
                        {
                            // Recorded only after this slot passed, so the first slot holding a
                            // key keeps it and later slots fail.
                            lDuplicateChk.Add(sKey);
                        }
                    }
                }

                // The generic message is built only when the failure did not already produce its
                // own text.
                if (false == rt
                    && string.IsNullOrEmpty(strMsg))
                {
                    if (isLabel)
                    {
                        // [MSG-13]・・・「[ReplaceString]」に設定した値が間違っています。ご確認ください。
                        strMsg = CreateWarningMessage(
                            txtKey.KeyName,
                            this.m_Location.lblAuthenticationKey.Text);

                        // A duplicate gets the general warning plus a second line with the
                        // duplicate-setting message for the authentication key, joined by CRLF.
                        if (isDuplicateKey)
                        {
                            // [MSG-72]・・・重複エラー
                            strMsg = strMsg + "\r\n"
                                + MessageCommon.MsgWarSettingDuplicate.Replace(
                                    "[ReplaceString]", SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey);
                        }

                        // The key box is focused and its text selected, for a bad key and for a
                        // duplicate key alike.
                        txtKey.Focus();
                        txtKey.SelectAll();
                    }
                    else
                    {
                        // [MSG-13]・・・「[ReplaceString]」に設定した値が間違っています。ご確認ください。
                        strMsg = CreateWarningMessage(
                            cmbMessage.KeyName,
                            this.m_Location.lblMessageSelection.Text);
                        // The combo is focused without selecting text.
                        cmbMessage.Focus();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }
        #endregion

        #region チャイム
        /// <summary>
        /// チャイム 入力チェック
        /// </summary>
        /// <description>
        /// [IX-66]要件定義書 10. CSツール要求機能 -> [FR-72] 機能設定 -> チャイム設定
        /// （4）エラー処理
        /// ⇒「入力チェック要件一覧（機能設定編）IX」に差し替え
        /// </description>
        /// <param name="strMsg">メッセージ（入力チェック結果）</param>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        private bool IsInputChime(ref string strMsg)
        {
            // Starts true and is only ever cleared, because every row of every day is visited.
            bool rt = true;

            try
            {
                BaseGrid grid = this.m_Chime.gdWeeklySchedule;
                bool isRecTimeValid = false;
                int firstCellCol = 0;
                // Cleared here; this method builds no message of its own, so any text comes from
                // the row check through the ref.
                strMsg = string.Empty;

                /// セルの色設定用の制御フラグ(1度しか処理を行わないためのもの)
                bool flg_start = true;

                // Like the recording check, but each day spans three columns, taken from
                // GetChimeFirstCellColByDay.
                for (int day = 0; day < 7; day++)
                {
                    // 各曜日設定前の年月日情報取得
                    firstCellCol = this.GetChimeFirstCellColByDay(day);

                    // データを読み終わるまで
                    for (int row = grid.Rows.Fixed + grid.Rows.Frozen; row < grid.Rows.Count; row++)
                    {
                        // 入力チェック
                        // 行単位
                        isRecTimeValid = this.IsInputChimeWeeklyScheduleOneData(row, firstCellCol, ref strMsg);

                        // 入力チェックでエラーを発生し、正常メッセージの表示が済んでいない場合
                        if (!isRecTimeValid)
                        {
                            // Only the first failing row moves the selection; later failing rows
                            // are just colored.
                            if (flg_start)
                            {
                                flg_start = false;
                                rt = false;
                                // Selects the day's three cells. For example, a first column of 2
                                // selects columns 2 to 4 of that row.
                                grid.Select(row, firstCellCol, row, firstCellCol + 3 - 1, true);
                            }
                        }

                        // エラー部分を赤色に設定
                        for (int col = firstCellCol; col < firstCellCol + 3; col++)
                        {
                            // Every row's three cells are colored using this pass's result,
                            // whether the row passed or failed.
                            this.SetGridBackColor(grid, row, col, isRecTimeValid);
                        }
                    }
                }

                // 入力不備発生時
                if (!rt)
                {
                    // Focus goes to the grid so the selected failing row is visible; no message is
                    // added here.
                    grid.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return rt;
        }
        #endregion
    }
}
