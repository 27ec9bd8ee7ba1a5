/*
 * Validates the input on each settings panel of this display before it is saved, and resets and
 * rebuilds all panels when another target terminal is chosen. Each Check method reads the controls
 * of one panel (m_Button, m_Privacy, m_Phone, m_Monitor, m_Camera, m_Unlock, m_Supervision). Most
 * stop at the first failing item, write a message into strMsg by ref, often move focus to the
 * offending control, and return false. The checks look up the shared tables in MainDataList, keyed
 * by terminal number, and the selected terminal SSCommon.g_TerminalNumber. ClearTerminalData sets
 * the m_DeviceTypeName and m_ReleaseType fields that the short-button and privacy checks read.
 */
using System;
using System.Data.SQLite;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region ショートボタン情報入力チェック

        /// <summary>
        /// ショートボタン情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// ショートボタン情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="SqlConn">SQLite接続状態</param>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckShortButtonData(SQLiteConnection SqlConn, ref string strMsg)
        {
            // The result starts as false, so every early return reports failure. It becomes true
            // only at the end, after every branch that applies has passed.
            Boolean      bRtnCode      = false;     // 戻り値
            string       strReleaseType= string.Empty;
            try
            {
                // Release type of the terminal being edited, taken from its base record. Only the
                // IX-only IP-terminal check of the individual-call branch uses it.
                strReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber]);
                // One helper instance serves the byte counts, character-rule checks and
                // IP-registration lookups in all branches below.
                ErrChkCommon ec = new ErrChkCommon();
                // Holds the second message line for the address-book error, which is built from a
                // template with two placeholders.
                string strMess = string.Empty;
                // ボタン名称
                if (!CheckTextBoxData(m_Button.txtButtonName, m_Button.lblButtonName.Text, false, ref strMsg))
                {
                    // The button name is checked before the function is looked at, so a bad name
                    // is reported even when no function is set. CheckTextBoxData fills strMsg
                    // itself through the ref argument, so this method only returns.
                    return bRtnCode;
                }

                // ショートボタン機能チェック
                if (!m_Button.rbFunctionNone.Checked)
                {
                    // 個別通報
                    if (m_Button.rbIndividualCall.Checked)
                    {
                        // 通報先端末番号
                        if (!CheckTextBoxData(m_Button.txtIndCallTermNumber, m_Button.lblIndCallTermNumber.Text, true, ref strMsg))
                        {
                            // The target number must first pass the generic text-box check; its
                            // message comes back through strMsg.
                            return bRtnCode;
                        }
                        // The text is used exactly as typed as the key for every lookup that
                        // follows. A number with extra spaces therefore fails the existence check.
                        string strHostTermNo = m_Button.txtIndCallTermNumber.Text;
                        // For the IX system (field set in ClearTerminalData) only the length is
                        // limited. Other systems validate the characters through ec.IsInputItem
                        // against the rules for this control's key name.
                        if ("IX" == m_ReleaseType)
                        {
                            // IX通知用全使用可能文字数チェック
                            var IX_NumericCount = ec.ByteCount(strHostTermNo);
                            // Five is the largest accepted count from ec.ByteCount. For example,
                            // "12345" gives 5 and passes, while "123456" gives 6 and is rejected.
                            if (5 < IX_NumericCount)
                            {
                                // The message names the control by its key name and uses the
                                // selected function's caption as context. Focus and full selection
                                // let the user retype at once.
                                strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                                m_Button.txtIndCallTermNumber.Focus();
                                m_Button.txtIndCallTermNumber.SelectAll();
                                return bRtnCode;
                            }
                        }
                        else
                        {
                            // 全使用可能文字（数字・英字）で入力があった時は、最大入力桁でなくても受け付け
                            if (!ec.IsInputItem(m_Button.txtIndCallTermNumber.KeyName, strHostTermNo, false))
                            {
                                strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                                m_Button.txtIndCallTermNumber.Focus();
                                m_Button.txtIndCallTermNumber.SelectAll();
                                return bRtnCode;
                            }
                        }

                        // 存在性チェック
                        if (!MainDataList.TerminalBaseList.ContainsKey(strHostTermNo) && !MainDataList.IPTerminalList.ContainsKey(strHostTermNo))
                        {
                            // The generic message gets a second line saying that the terminal was
                            // not found.
                            strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarTermNotFound;
                            m_Button.txtIndCallTermNumber.Focus();
                            m_Button.txtIndCallTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // 自端末番号選択エラー
                        if (SSCommon.g_TerminalNumber == strHostTermNo)
                        {
                            strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                            m_Button.txtIndCallTermNumber.Focus();
                            m_Button.txtIndCallTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // IX機器の自端末番号が内線番号（数字）じゃない場合のチェック
                        if (strReleaseType.Equals("IX"))
                        {
                            if (MainDataList.IPTerminalList.ContainsKey(strHostTermNo))
                            {
                                strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                                strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;
                                m_Button.txtIndCallTermNumber.Focus();
                                m_Button.txtIndCallTermNumber.SelectAll();
                                return bRtnCode;
                            }
                        }

                        // アドレス帳の表示が「登録」になっている
                        if (!MainDataList.TerminalList.AddressBook.ContainsKey(strHostTermNo))
                        {
                            // The second line is built in three steps: the field label in
                            // language-specific brackets replaces [strReplace1], then the
                            // address-book column caption (Code2) replaces [strReplace2].
                            strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                            strMess = SSConstLanguage.LanguageData.CmnBracketsOpen +
                                      m_Button.lblIndCallTermNumber.Text +
                                      SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMess = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strMess);
                            strMess = strMess.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                            strMsg = strMsg + Environment.NewLine + strMess;
                            m_Button.txtIndCallTermNumber.Focus();
                            m_Button.txtIndCallTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // IPアドレスが登録されているかチェック
                        if (!ec.IsRegisteredIpAddress(strHostTermNo))
                        {
                            strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strHostTermNo);
                            m_Button.txtIndCallTermNumber.Focus();
                            m_Button.txtIndCallTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // 増設子機は動作不可なので警告
                        if (MainDataList.TerminalBaseList.ContainsKey(strHostTermNo))
                        {
                            // The code read from the record is used directly as a DeviceTypes key,
                            // and the model is compared by its KeyName.
                            var stDevTypeCode = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strHostTermNo], "BI_DEVICE_TYPE");
                            var stDevTypeName = MainDataList.DeviceTypes[stDevTypeCode].KeyName;
                            // A target whose device-type name is exactly "IXW-MA" cannot be called
                            // and is rejected with the not-supported message.
                            if ("IXW-MA" == stDevTypeName)
                            {
                                strMsg = CreateErrorMessage(m_Button.txtIndCallTermNumber.KeyName, m_Button.rbIndividualCall.Text);
                                strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                                m_Button.txtIndCallTermNumber.Focus();
                                m_Button.txtIndCallTermNumber.SelectAll();
                                return bRtnCode;
                            }
                        }

                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbIndCallPriority, m_Button.lblIndCallPriority.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }
                    }

                    // グループ通報
                    else if (m_Button.rbGroupCall.Checked)
                    {
                        // 通報グループ番号
                        if (string.IsNullOrEmpty(m_Button.txtGroupCallGrpNo.Text))
                        {
                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", m_Button.lblGroupCallGrpNo.Text);
                            m_Button.txtGroupCallGrpNo.Focus();
                            return bRtnCode;
                        }

                        // 通報先のグループ存在性チェック及び当該グループに端末が登録されているかチェック
                        if (!SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, m_Button.txtGroupCallGrpNo.Text, m_Button.lblGroupCallGrpNo.Text, ref strMsg))
                        {
                            m_Button.txtGroupCallGrpNo.Focus();
                            m_Button.txtGroupCallGrpNo.SelectAll();
                            return bRtnCode;
                        }

                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbGroupCallPriority, m_Button.lblGroupCallPriority.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }
                    }

                    // グループ一斉放送
                    else if (m_Button.rbGroupPaging.Checked)
                    {
                        // 放送グループ番号
                        if (string.IsNullOrEmpty(m_Button.txtGroupPagingGrpNo.Text))
                        {
                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", m_Button.lblGroupPagingGrpNo.Text);
                            m_Button.txtGroupPagingGrpNo.Focus();
                            return bRtnCode;
                        }

                        // 放送先のグループ存在性チェック及び当該グループに端末が登録されているかチェック
                        if (!SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, m_Button.txtGroupPagingGrpNo.Text, m_Button.lblGroupPagingGrpNo.Text, ref strMsg))
                        {
                            m_Button.txtGroupPagingGrpNo.Focus();
                            m_Button.txtGroupPagingGrpNo.SelectAll();
                            return bRtnCode;
                        }

                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbGroupPagingPriority, m_Button.lblGroupPagingPriority.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }
                    }

                    // 全体一斉放送
                    else if (m_Button.rbAllPaging.Checked)
                    {
                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbAllPagingPriority, m_Button.lblAllPagingPriority.Text, ref strMsg))
                        {
                            m_Button.cmbAllPagingPriority.Focus();
                            return bRtnCode;
                        }
                    }

                    // メッセージ一斉放送
                    else if (m_Button.rbMessagePaging.Checked)
                    {
                        // 放送グループ番号
                        if (string.IsNullOrEmpty(m_Button.txtMesPagingGrpNo.Text))
                        {
                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", m_Button.lblMesPagingGrpNo.Text);
                            m_Button.txtMesPagingGrpNo.Focus();
                            return bRtnCode;
                        }

                        // 放送先のグループ存在性チェック及び当該グループに端末が登録されているかチェック
                        if (!SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, m_Button.txtMesPagingGrpNo.Text, m_Button.lblMesPagingGrpNo.Text, ref strMsg))
                        {
                            m_Button.txtMesPagingGrpNo.Focus();
                            m_Button.txtMesPagingGrpNo.SelectAll();
                            return bRtnCode;
                        }

                        // ﾒｯｾｰｼﾞファイル名
                        if (!CheckComboBoxData(m_Button.cmbMesPagingFileName, m_Button.lblMesPagingFileName.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }

                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbMesPagingPriority, m_Button.lblMesPagingPriority.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }

                        // ﾒｯｾｰｼﾞ呼出し回数
                        if (!CheckComboBoxData(m_Button.cmbMesPagingRingingCount, m_Button.lblMesPagingRingingCount.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }
                    }

                    // メッセージ全体放送
                    else if (m_Button.rbAllMessagePaging.Checked)
                    {
                        // ﾒｯｾｰｼﾞファイル名
                        if (!CheckComboBoxData(m_Button.cmbAllMesPagingFileName, m_Button.lblAllMesPagingFileName.Text, ref strMsg))
                        {
                            m_Button.cmbAllMesPagingFileName.Focus();
                            return bRtnCode;
                        }

                        // 優先度
                        if (!CheckComboBoxData(m_Button.cmbAllMesPagingPriority, m_Button.lblAllMesPagingPriority.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }

                        // ﾒｯｾｰｼﾞ呼出し回数
                        if (!CheckComboBoxData(m_Button.cmbAllMesPagingRingingCount, m_Button.lblAllMesPagingRingingCount.Text, ref strMsg))
                        {
                            return bRtnCode;
                        }
                    }

                    // 監視
                    else if (m_Button.rbMonitoring.Checked)
                    {
                        // 監視先端末番号
                        string sMonitoringTerm = m_Button.txtMonitoringTermNumber.Text;
                        if (!CheckTextBoxData(m_Button.txtMonitoringTermNumber, m_Button.lblMonitoringTermNumber.Text, true, ref strMsg))
                        {
                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // 拡張モードでない場合は入力値のバイト数をチェック
                        int numericCount;
                        // Outside extended mode the same five-count limit applies as in the IX
                        // individual call. In extended mode only the generic text check above
                        // applies.
                        if (!SSCommon.IsExtendMode(SSCommon.g_TerminalNumber))
                        {
                            numericCount = ec.ByteCount(m_Button.txtMonitoringTermNumber.Text);
                            if (5 < numericCount)
                            {
                                strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                                m_Button.txtMonitoringTermNumber.Focus();
                                m_Button.txtMonitoringTermNumber.SelectAll();
                                return bRtnCode;
                            }
                        }

                        // 監視先端末番号 存在性チェック
                        if (!MainDataList.TerminalBaseList.ContainsKey(sMonitoringTerm))
                        {
                            strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                            if (MainDataList.IPTerminalList.ContainsKey(sMonitoringTerm))
                            {
                                strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;
                            }
                            else
                            {
                                strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarTermNotFound;
                            }

                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // インターホン機器および増設子機は監視先に設定できないので警告を出す
                        var checkDeviceTypeSetCode = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[sMonitoringTerm], "BI_DEVICE_TYPE");
                        var checkDeviceTypeName    = MainDataList.DeviceTypes[checkDeviceTypeSetCode].KeyName;
                        // Both interphone models (decided by Device.IsInterphone on the name) and
                        // "IXW-MA" are refused as monitoring targets.
                        if (Device.IsInterphone(checkDeviceTypeName) || "IXW-MA" == checkDeviceTypeName)
                        {
                            strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // アドレス帳の表示が「登録」になっている
                        if (!MainDataList.TerminalList.AddressBook.ContainsKey(sMonitoringTerm))
                        {
                            // Same address-book message construction as in the individual call
                            // branch, but with the monitoring label.
                            strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                            strMess = SSConstLanguage.LanguageData.CmnBracketsOpen +
                                      m_Button.lblMonitoringTermNumber.Text +
                                      SSConstLanguage.LanguageData.CmnBracketsClose;
                            strMess = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strMess);
                            strMess = strMess.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                            strMsg = strMsg + Environment.NewLine + strMess;
                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // IP機器（IXG/W）を監視先に入力した時
                        if ("1" == MainDataList.TerminalList.AddressBook[sMonitoringTerm][1])
                        {
                            // エラーメッセージを設定する
                            strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;

                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }

                        // IPアドレスが登録されているかチェック
                        if (!ec.IsRegisteredIpAddress(sMonitoringTerm))
                        {
                            // As in the individual call, the target's IP address must be
                            // registered. This is checked last in this branch.
                            strMsg = CreateErrorMessage(m_Button.txtMonitoringTermNumber.KeyName, m_Button.rbMonitoring.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", sMonitoringTerm);
                            m_Button.txtMonitoringTermNumber.Focus();
                            m_Button.txtMonitoringTermNumber.SelectAll();
                            return bRtnCode;
                        }
                    }

                    // ネットワークカメラ監視
                    else if (m_Button.rbNwCameraMonitoring.Checked)
                    {
                        // 監視先端末番号
                        if (string.IsNullOrEmpty(m_Button.txtNwCamera.Text))
                        {
                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", m_Button.lblNwCamera.Text);
                            m_Button.txtNwCamera.Focus();
                            return bRtnCode;
                        }

                        // 監視先のカメラ名存在性チェック
                        if (!SSCommon.CheckInputNwCameraData(SqlConn, SSCommon.g_TerminalNumber, m_Button.txtNwCamera.Text))
                        {
                            strMsg = MessageCommon.MsgComWarCameraNotFound;
                            m_Button.txtNwCamera.Focus();
                            m_Button.txtNwCamera.SelectAll();
                            return bRtnCode;
                        }
                    }

                    // スキャン監視はチェックなし
                    else if (m_Button.rbScanMonitoring.Checked)
                    {
                        // 特に入力データなし
                    }

                    // オプションリレー出力
                    else if (m_Button.rbOptionRelay.Checked)
                    {
                        // オプションリレー出力の対象端末に未設定
                        if (m_ShortButtonTerminalList.Count <= 0)
                        {
                            m_Button.btnOptRelayTermSelection.Focus();
                            strMsg = MessageCommon.MsgWarTermShortButtonOptRelayNoTerm;
                            return bRtnCode;
                        }

                        // The output time is parsed once before the unit is known. The same value
                        // is then checked as milliseconds or scaled from seconds.
                        int iMsec = SSCommon.TryParseInt32(m_Button.txtOptRelayOutputTime.Text);

                        // In the millisecond unit the text must pass the generic check, lie
                        // between 200 and 2000, and be a multiple of 200. For example, 600 passes,
                        // 700 fails the step check and 2200 fails the range check, leaving ten
                        // allowed values from 200 to 2000.
                        if (m_Button.rbOptRelayOutputTimeUnitMsec.Checked)
                        {
                            // 出力時間(ミリ秒)
                            if (!CheckTextBoxData(m_Button.txtOptRelayOutputTime, m_Button.lblOptRelayOutputTime.Text, true, ref strMsg))
                            {
                                return bRtnCode;
                            }

                            if ((200 > iMsec) || (iMsec > 2000))
                            {
                                strMsg = CreateErrorMessage(m_Button.txtOptRelayOutputTime.KeyName, m_Button.lblOptRelayOutputTimeText.Text);
                                m_Button.txtOptRelayOutputTime.Focus();
                                m_Button.txtOptRelayOutputTime.SelectAll();
                                return bRtnCode;
                            }

                            // 200ms刻みチェック
                            if (iMsec % 200 != 0)
                            {
                                strMsg = CreateErrorMessage(m_Button.txtOptRelayOutputTime.KeyName, m_Button.lblOptRelayOutputTimeText.Text);
                                m_Button.txtOptRelayOutputTime.Focus();
                                m_Button.txtOptRelayOutputTime.SelectAll();
                                return bRtnCode;
                            }
                        }
                        else if (m_Button.rbOptRelayOutputTimeUnitSec.Checked)
                        {
                            // 出力時間(秒)
                            if (!CheckTextBoxData(m_Button.txtOptRelayOutputTime, m_Button.lblOptRelayOutputTime.Text, true, ref strMsg))
                            {
                                return bRtnCode;
                            }

                            // In the seconds unit the entered number is multiplied by SEC_VALUE.
                            // The product is compared against 3000 to 600000, which are the same
                            // bounds used for the millisecond values.
                            iMsec = iMsec * SEC_VALUE;

                            if ((3000 > iMsec) || (iMsec > 600000))
                            {
                                strMsg = CreateErrorMessage(m_Button.txtOptRelayOutputTime.KeyName, m_Button.lblOptRelayOutputTimeText.Text);
                                m_Button.txtOptRelayOutputTime.Focus();
                                return bRtnCode;
                            }
                        }
                        else if (m_Button.rbOptRelayOutputTimeZero.Checked)
                        {
                            // zero
                        }
                        else
                        {
                            strMsg = CreateErrorMessage(m_Button.txtOptRelayOutputTime.KeyName, m_Button.lblOptRelayOutputTime.Text);
                            return bRtnCode;
                        }

                        // 暗号化設定
                        if (!m_Button.rbOptRelaySecureCommEnable.Checked && !m_Button.rbOptRelaySecureCommDisable.Checked)
                        {
                            // どちらも未選択時
                            strMsg = CreateErrorMessage(m_Button.rbOptRelaySecureCommEnable.KeyName, m_Button.lblOptRelaySecureComm.Text);
                            return bRtnCode;
                        }

                        // 暗号鍵
                        if (!m_Button.rbOptRelaySecureCommDisable.Checked && !CheckTextBoxData(m_Button.txtOptRelayKey, m_Button.lblOptRelayKey.Text, true, ref strMsg))
                        {
                            m_Button.txtOptRelayKey.Focus();
                            return bRtnCode;
                        }
                    }

                    // 機能未選択
                    else if (m_Button.rbFunctionNone.Enabled)
                    {
                        // ショートボタン機能が選択されていないので、ラジオボタン状態エラー
                        strMsg = CreateErrorMessage(m_Button.rbFunctionNone.KeyName, string.Empty);
                        return bRtnCode;
                    }
                }

                // ロック制限
                if (m_Button.rbLockOn.Enabled)
                {
                    if (!m_Button.rbLockOn.Checked && !m_Button.rbLockOff.Checked)
                    {
                        strMsg = CreateErrorMessage(m_Button.rbLockOn.KeyName, m_Button.lblLock.Text);
                        return bRtnCode;
                    }
                }

                // Every applicable check passed.
                bRtnCode = true;
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so a missing dictionary key or failed query
                // reaches the caller rather than becoming a false result.
                throw;
            }
            return bRtnCode;
        }

        #endregion

        #region プライバシー情報入力チェック

        /// <summary>
        /// プライバシー情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// プライバシー情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckPrivacyData(ref string strMsg)
        {
            // The result stays false unless the check below passes or does not apply.
            Boolean bRtnCode = false;     // 戻り値
            try
            {
                // プライバシーBIT設定
                if(Device.IsInterphone(this.m_DeviceTypeName))
                {
                    if (!this.m_Privacy.rbPrivacySettingOn.Checked && !this.m_Privacy.rbPrivacySettingOff.Checked)
                    {
                        strMsg = this.CreateErrorMessage(this.m_Privacy.rbPrivacySettingOn.KeyName, "");
                        return bRtnCode;
                    }
                }

                bRtnCode = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bRtnCode;
        }

        #endregion

        #region 外線通話設定情報入力チェック

        /// <summary>
        /// 通話設定情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// 通話設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckPhoneData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値

            try
            {
                // The phone check uses ec.IsNotErrInputData, which writes its own message into
                // strMsg.
                ErrChkCommon ec = new ErrChkCommon();

                // 最大通話時間
                if (this.m_Phone.txtMaxTime.Enabled && this.m_Phone.txtMaxTime.Visible)
                {
                    if (!ec.IsNotErrInputData(this.m_Phone.txtMaxTime, this.m_Phone.lblMaxTime.Text, ref strMsg, false))
                    {
                        this.m_Phone.txtMaxTime.Focus();
                        this.m_Phone.txtMaxTime.SelectAll();
                        return bRtnCode;
                    }
                }

                bRtnCode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRtnCode;
        }

        #endregion

        #region 監視状態設定情報入力チェック

        /// <summary>
        /// 監視状態設定情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// 監視状態設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckMonitorData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値
            try
            {
                // チェックのエラー内容格納用
                ErrChkCommon ec = new ErrChkCommon();

                // 最大監視時間は、コンボの値が「0」の時入力
                string sMonMaxTimeSelectVal = SSCommon.TryParseString(this.m_Monitor.cmbMaxMonitorTime.SelectedValue);
                if ("0" == sMonMaxTimeSelectVal)
                {
                    // When another value is selected, the text box content is ignored.
                    if (!this.CheckTextBoxData(this.m_Monitor.txtMaxMonitorTime, this.m_Monitor.lblMaxMonitorTime.Text, true, ref strMsg))
                    {
                        return bRtnCode;
                    }
                }

                // スキャン監視
                if (!this.CheckScanMonitoringData(ref strMsg))
                {
                    return bRtnCode;
                }

                bRtnCode = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bRtnCode;
        }

        #endregion

        #region カメラ設定情報入力チェック

        /// <summary>
        /// カメラ設定情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// カメラ設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckCameraData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値
            try
            {
                // 明るさ
                if (this.m_Camera.txtBrightness.Enabled)
                {
                    if (!this.CheckTextBoxData(this.m_Camera.txtBrightness, this.m_Camera.lblBrightness.Text, true, ref strMsg))
                    {
                        return bRtnCode;
                    }
                }

                // シャープネス
                if (this.m_Camera.txtSharpness.Enabled)
                {
                    if (!this.CheckTextBoxData(this.m_Camera.txtSharpness, this.m_Camera.lblSharpness.Text, true, ref strMsg))
                    {
                        return bRtnCode;
                    }
                }

                // 色合い
                if (this.m_Camera.txtHue.Enabled)
                {
                    if (!this.CheckTextBoxData(this.m_Camera.txtHue, this.m_Camera.lblHue.Text, true, ref strMsg))
                    {
                        return bRtnCode;
                    }
                }

                bRtnCode = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bRtnCode;
        }

        #endregion

        #region アンロック操作設定情報入力チェック

        /// <summary>
        /// アンロック操作設定情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// アンロック操作設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckUnlockData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値

            try
            {
                // グループ設定のみ項目チェックする、ｱﾝﾛｯｸ1設定は入力項目なし
                if (!this.CheckUnlockGroupNoData(ref strMsg))
                {
                    return bRtnCode;
                }

                bRtnCode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRtnCode;
        }

        /// <summary>
        /// アンロック操作設定情報の入力データのエラーチェック（グループ設定のみ）
        /// </summary>
        /// <remarks>
        /// アンロック操作設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckUnlockGroupNoData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値
            // The grid is read before the try block; every check below works on its cells.
            BaseGrid baseGrid = this.m_Unlock.UnlockKeyListGrid;

            try
            {
                ErrChkCommon ec = new ErrChkCommon();
                string strUnlockOpeSetLink1 = String.Empty;  //ｱﾝﾛｯｸ操作連動設定
                string strUnlockOpeSetNo2 = String.Empty;  //ｱﾝﾛｯｸ操作設定選択値
                string strTarget = String.Empty;             //端末番号/監視ｶﾒﾗ名称
                string strOpeList3 = String.Empty;           //ｱﾝﾛｯｸKEY

                // Fixed column positions in the grid: 0 is the target, 1 is the linked unlock
                // setting and 2 is the unlock key.
                const int cGrdColUnlockOpeKey = 2;           //ｱﾝﾛｯｸKEY列No
                const int cGrdColOpeSetLink = 1;             //ｱﾝﾛｯｸ操作連動設定列No
                const int cGrdColUnlockTarget = 0;           //端末番号/監視ｶﾒﾗ名称列No

                // Unlike the other checks, errors accumulate across all rows instead of returning
                // at once. Every row is visited and restyled, then one message is built at the
                // end.
                bool bRetCode = true;                        //戻り値
                const int iMinEntryCnt = 1;                  //最小入力値
                const int iMaxEntryCnt = 20;                 //最大入力値
                int iLen = 0;                                //文字列のバイト数
                // Set only for a character-rule failure. It decides the message, so invalid
                // characters are reported in preference to a length error when both occur.
                bool flgError = false;

                // The input style entry supplies the regular expression, chosen by
                // DataTypeList[DataType], that limits the unlock key's characters.
                InputStyleList maxDefMessage = MainDataList.InputStyle["DS_UNLOCK_OPERATION_GROUP1_UNLOCK_KEY"];

                // Rows with an index below 2 are not examined.
                for (int i = 2; i < baseGrid.Rows.Count; i++)
                {
                    // The displayed link setting is mapped back to its key through
                    // ComboBoxItems.UnlockSet. Only rows whose key is "2" are validated; other
                    // rows keep their current style.
                    strUnlockOpeSetLink1 = SSCommon.TryParseString(baseGrid.GetData(i, cGrdColOpeSetLink));
                    strUnlockOpeSetNo2 = SSCommon.GetDicsStringKey(ComboBoxItems.UnlockSet, strUnlockOpeSetLink1);

                    //ｱﾝﾛｯｸ2設定の場合のみチェック
                    if ("2" == strUnlockOpeSetNo2)
                    {
                        // FlexGridに設定されている端末番号と端末番号の後に表示されている端末種別名を取得する
                        strTarget = SSCommon.TryParseString(baseGrid.GetData(i, cGrdColUnlockTarget));

                        // 振り分けられた端末番号(ex："0001 / SDDA-MA")だけを抽出し、端末番号(ex："0001")を取り出す
                        strTarget = SSCommon.SubStringData(strTarget, " / ")[1];         

                        string strDeviceTypeCode = string.Empty;   // 機器区分
                        // The device-type code is read only for registered terminals; otherwise it
                        // stays empty.
                        if (MainDataList.TerminalBaseList.ContainsKey(strTarget))
                        {
                            strDeviceTypeCode = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTarget], "BI_DEVICE_TYPE");
                        }

                        // 登録済み端末でIX-SOFT以外の場合のみチェック
                        if ((MainDataList.TerminalBaseList.ContainsKey(strTarget)) && ("IX-SOFT" != MainDataList.DeviceTypes[strDeviceTypeCode].KeyName))
                        {
                            strOpeList3 = SSCommon.TryParseString(baseGrid.GetData(i, cGrdColUnlockOpeKey));

                            // An empty key is allowed; it only resets the cell to the editable
                            // style in the else branch.
                            if (!string.IsNullOrEmpty(strOpeList3))
                            {
                                // 使用可能文字のみで入力されているかチェック
                                if (!Regex.IsMatch(strOpeList3, maxDefMessage.DataTypeList[maxDefMessage.DataType]))
                                {
                                    // The error style is applied only if the cell does not already
                                    // have it, which avoids redundant style writes.
                                    if (!baseGrid.GetCellStyle(i, cGrdColUnlockOpeKey).Equals(baseGrid.Styles["StyleError"]))
                                    {
                                        baseGrid.SetCellStyle(i, cGrdColUnlockOpeKey, "StyleError");
                                    }
                                    bRetCode = false;
                                    flgError = true;
                                }
                                else
                                {
                                    // 許容文字数チェック（2バイトの時は他の文字桁数文も少なくなるので文字桁チェック含む）
                                    iLen = ec.ByteCount(strOpeList3);
                                    if ((iLen > iMaxEntryCnt) || (iLen < iMinEntryCnt))
                                    {
                                        if (!baseGrid.GetCellStyle(i, cGrdColUnlockOpeKey).Equals(baseGrid.Styles["StyleError"]))
                                        {
                                            baseGrid.SetCellStyle(i, cGrdColUnlockOpeKey, "StyleError");
                                        }
                                        bRetCode = false;
                                    }
                                    else
                                    {
                                        // A valid key restores the editable style, clearing an
                                        // error mark left by an earlier validation.
                                        if (!baseGrid.GetCellStyle(i, cGrdColUnlockOpeKey).Equals(baseGrid.Styles["StyleEditable"]))
                                        {
                                            baseGrid.SetCellStyle(i, cGrdColUnlockOpeKey, "StyleEditable");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (!baseGrid.GetCellStyle(i, cGrdColUnlockOpeKey).Equals(baseGrid.Styles["StyleEditable"]))
                                {
                                    baseGrid.SetCellStyle(i, cGrdColUnlockOpeKey, "StyleEditable");
                                }
                            }
                        }
                    }
                }

                // One message covers all failing rows. For invalid characters, the key's header
                // caption is used, with the unlock-key label in language brackets appended when
                // that label is not empty. That text then goes into the update warning at
                // [ReplaceString].
                if (!bRetCode)
                {
                    if (flgError)
                    {
                        // 使用不可文字チェック時のメッセージ文言編集
                        string strUnkNumber = MainDataList.HeaderCaptions["DS_UNLOCK_OPERATION_GROUP1_UNLOCK_KEY"].Code2;

                        strMsg = strUnkNumber;
                        if (!string.IsNullOrEmpty(SSConstLanguage.LanguageData.DsLblUnlockKey))
                        {
                            strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsClose +
                                              SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + SSConstLanguage.LanguageData.DsLblUnlockKey;
                        }
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    }
                    else
                    {
                        // 文字数超過時のメッセージ文言編集
                        strMsg = MessageCommon.MsgComWarKeyLengthOver.Replace("[strReplace1]", SSCommon.TryParseString(iMinEntryCnt));
                        strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(iMaxEntryCnt));
                        strMsg = strMsg.Replace("[strReplace3]", SSConstLanguage.LanguageData.DsLblUnlockKey);
                    }
                    // Focus goes to the grid as a whole; the failing cells are marked only by
                    // their error style.
                    baseGrid.Focus();
                }
                else
                {
                    bRtnCode = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return bRtnCode;
        }

        #endregion

        #region 監視設定情報入力チェック

        /// <summary>
        /// 監視設定情報の入力データのエラーチェック
        /// </summary>
        /// <remarks>
        /// 監視設定情報の入力データの項目チェックを実施を行う。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージ格納</param>
        private Boolean CheckSupervisionData(ref string strMsg)
        {
            Boolean bRtnCode = false;     // 戻り値

            try
            {
                // 回線異常監視
                if (!this.CheckSupervisionDateTimeData(this.m_Supervision.cmbLineInterval,this.m_Supervision.cmbLineDay, this.m_Supervision.cmbLineStartHour, this.m_Supervision.cmbLineStartMinute, this.m_Supervision.lblLineSetting, this.m_Supervision.lblLineStartTime, ref strMsg))
                {
                    return bRtnCode;
                }

                // 内線故障監視
                if (!this.CheckSupervisionDateTimeData(this.m_Supervision.cmbFailureInterval, this.m_Supervision.cmbFailureDay, this.m_Supervision.cmbFailureStartHour, this.m_Supervision.cmbFailureStartMinute, this.m_Supervision.lblFailureSetting, this.m_Supervision.lblFailureStartTime, ref strMsg))
                {
                    return bRtnCode;
                }


                bRtnCode = true;
            }
            catch (Exception)
            {
            }
            // False unless both schedule checks passed.
            return bRtnCode;
        }

        #endregion

        #region チェック用処理（他タブ連携）

        /// <summary>
        /// 設定タブ連携チェック処理
        /// </summary>
        /// <remarks>
        /// 操作対象の端末が変更されるのを防止するために実行される処理。
        /// 本クラスにおいては、固定でtrue返しとしています。
        /// </remarks>
        /// <param name="strMsg">エラーメッセージを返す変数</param>
        /// <returns>常にTRUE。</returns>
        public new bool IsConsistency(ref string strMsg)
        {
            // The body always ends with true, so strMsg is never written. Because the method is
            // declared with new, a call made through a ChildDisplay-typed reference reaches the
            // base member, not this one.
            bool bRtnCode = false;

            try
            {
                bRtnCode = true;
            }
            catch (Exception ex)
            {
                // エラーログ出力
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return bRtnCode;
        }

        #endregion

        /// <summary>
        /// 対象端末を選択した際のデータクリア
        /// </summary>
        public void ClearTerminalData()
        {
            // Clears every panel first and then rebuilds them all from the stored data for
            // SSCommon.g_TerminalNumber, with layout suspended so the changes show as one update.
            try
            {
                // レイアウトを一時停止する。
                this.SuspendLayout();

                // Both lookups use the currently selected terminal number. The base record
                // supplies the device type and release type below.
                TerminalDataList stgTerminalList = MainDataList.TerminalList;
                TerminalBaseDataList stgTerminalBaseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // コントロールの更新チェック値にfalseを設定
                SSCommon.g_ControlUpdateValue = false;

                // An unknown device-type code raises a plain exception. It is logged and rethrown
                // by the catch below, leaving m_DeviceTypeName with its previous value.
                this.m_DeviceType = SSCommon.TBDataListRead(stgTerminalBaseData, "BI_DEVICE_TYPE");    // 機器区分
                if(!MainDataList.DeviceTypes.ContainsKey(this.m_DeviceType))
                {
                    throw new Exception();
                }
                else
                {
                    this.m_DeviceTypeName = MainDataList.DeviceTypes[this.m_DeviceType].KeyName;    // 機器区分（機器名称）
                }
                // Stored in a field so that the IX branch of the short-button check can read it
                // later.
                this.m_ReleaseType = SSCommon.ChkReleaseType(stgTerminalBaseData);                 // 対象子機のシステム
                // ショートボタン設定初期化
                this.ClearShortButtonData(stgTerminalList);

                // プライバシー設定初期化
                this.ClearPrivacyData(stgTerminalList);

                // 音設定初期化
                this.ClearSoundControlData(stgTerminalList);

                // 通話設定初期化
                this.ClearPhoneControlData(stgTerminalList);

                // 監視状態設定初期化
                this.ClearMonitorControlData(stgTerminalList);

                // インターホン専用設定初期化
                this.ClearInterphoneControlData(stgTerminalList);

                // 【カメラ設定】初期化
                this.ClearCameraControlData(stgTerminalList);

                // アンロック操作設定初期化
                this.ClearUnlockControlData(stgTerminalList);

                // 監視設定初期化
                this.ClearSupervisionControlData(stgTerminalList);

                // ***********************************
                // 子機から取得した設定値からUIを再構築する
                // ***********************************

                // ショートボタン設定
                this.InputControlShortButton();

                // プライバシー設定
                this.InputControlPrivacy(stgTerminalList);

                // 音設定再構築
                this.InputControlSound();

                // 通話設定
                this.InputControlPhone();

                // 監視状態設定
                this.InputControlMonitor();

                // インターホン専用設定
                this.InputControlInterphone();

                // 【カメラ設定】
                this.InputControlCamera();

                // アンロック操作設定
                this.InputControlUnlock();

                // 監視設定
                this.InputControlSupervision();
            }
            catch (Exception ex)
            {
                // エラーログ出力
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // The error is logged with class and method name, then rethrown to the caller; the
                // finally block still runs first.
                throw;
            }
            finally
            {
                // コントロールの更新チェック値にtrueを戻す
                SSCommon.g_ControlUpdateValue = true;

                // レイアウトを再開する。
                this.ResumeLayout(false);
                // ResumeLayout(false) re-enables layout without running it, and PerformLayout then
                // lays out the rebuilt panels in one pass. g_ControlUpdateValue is set back to
                // true in every case, including after an exception.
                this.PerformLayout();
            }
        }
    }
}
