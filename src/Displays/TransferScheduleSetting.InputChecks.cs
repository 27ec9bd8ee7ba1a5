/*
 * Validates what the user entered on the transfer schedule settings screen, with IsInputData as
 * the entry point that chooses a check per section by m_ReleaseType ("IX" or "NewIX"). The absence
 * panel is checked first, then the delay seconds box and delay details, then the weekly schedule,
 * and the first failure ends the run. Each check reads the panels m_Absence, m_Delay and m_Sche
 * and the lists in MainDataList, writes its error text into the shared ref strMsg, and moves focus
 * to the control at fault. Terminal numbers pass the same chain of tests each time: length,
 * presence, known terminal, not the own terminal, supported device type, registered IP address and
 * address book entry, with the last two in a different order for the delay checks. IsConsistency
 * is a separate entry point that only reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class TransferScheduleSetting : ChildDisplay
    {
        /// <summary>
        /// 入力内容のチェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns></returns>
        public bool IsInputData(ref string strMsg)
        {
            // bolRet starts false, so any path that leaves before a section check reports success
            // returns false, and strMsg then holds the message of the first failed section only.
            bool bolRet = false;

            try
            {
                // This instance serves only the delay seconds check below; each sub-check creates
                // its own ErrChkCommon.
                ErrChkCommon objErrChkC = new ErrChkCommon();

                // Only "IX" and "NewIX" are handled here. Any other m_ReleaseType leaves bolRet
                // false, so the method returns false at the next test without writing strMsg.
                switch (m_ReleaseType)
                {
                    case "IX":
                        //不在転送
                        bolRet = this.CheckAbsenceDataIx(ref strMsg);
                        break;
                    case "NewIX":
                        //不在転送
                        bolRet = this.CheckAbsenceDataNewIx(ref strMsg);
                        break;
                }
                // The absence sub-check has already set strMsg and focus, so the result is passed
                // straight up.
                if (!bolRet)
                {
                    return bolRet;
                }

                // The delay seconds box is checked for both release types and whether or not
                // delayed transfer is in use, so a bad value blocks the run even when the delay
                // option is off.
                bolRet = false;
                //遅延転送　時間(秒)
                if (!objErrChkC.IsNotErrInputData(m_Delay.txtDelaySec, m_Delay.lblDelayTime.Text, ref strMsg, false))
                {
                    // strMsg was filled by IsNotErrInputData; focusing and selecting the text lets
                    // the user retype the value at once.
                    m_Delay.txtDelaySec.Focus();
                    m_Delay.txtDelaySec.SelectAll();
                    return bolRet;
                }

                //遅延転送　使用する
                if (m_Delay.rbTransDelayUse.Checked)
                {
                    // The delay detail checks run only when the use option is selected. They test
                    // that option again themselves and would return true if it were off.
                    switch (m_ReleaseType)
                    {
                        case "IX":
                            //遅延転送
                            bolRet = this.CheckDelayDataIx(ref strMsg);
                            break;
                        case "NewIX":
                            //遅延転送
                            bolRet = this.CheckDelayDataNewIx(ref strMsg);
                            break;
                    }
                    // On a delay failure strMsg and focus are already set by the sub-check.
                    if (!bolRet)
                    {
                        return bolRet;
                    }
                }

                // bolRet is reset so the schedule section decides the result on its own. bolActFlg
                // records whether any individual schedule exists anywhere and is used only by the
                // NewIX branch.
                bolRet = false;
                bool bolActFlg = false;
                switch (m_ReleaseType)
                {
                    case "IX":
                        //スケジュール転送
                        bolRet = this.CheckScheduleDataIx(ref strMsg);
                        break;
                    case "NewIX":
                        // 個別スケジュールONでスケジュールが１件も登録されていなければメッセージ表示
                        if (m_Sche.rbOn.Checked)
                        {
                            // Runs only while the individual schedule option is on; when it is off
                            // the scan is skipped and CheckScheduleDataNewIx runs directly. The
                            // loops visit every non-fixed cell of the weekly grid until the first
                            // non-empty one, using SSCommon.TryParseString on GetData so any
                            // non-empty text counts.
                            for (int ii = m_Sche.gdWeeklySchedule.Rows.Fixed; ii < m_Sche.gdWeeklySchedule.Rows.Count; ii++)
                            {
                                for (int jj = m_Sche.gdWeeklySchedule.Cols.Fixed; jj < m_Sche.gdWeeklySchedule.Cols.Count; jj++)
                                {
                                    // Columns are counted in runs of 17 from the first non-fixed
                                    // column, and offsets 0 and 11 in each run are skipped.
                                    // Example with one fixed column: column 1 gives (1 - 1) % 17 =
                                    // 0 and column 12 gives (12 - 1) % 17 = 11, so both are
                                    // skipped, while column 2 gives 1 and is read.
                                    int col = (jj - m_Sche.gdWeeklySchedule.Cols.Fixed) % 17;
                                    switch (col)
                                    {
                                        case 0:
                                        case 11:
                                            continue;
                                    }
                                    if (!string.IsNullOrEmpty(SSCommon.TryParseString(m_Sche.gdWeeklySchedule.GetData(ii, jj))))
                                    {
                                        bolActFlg = true;
                                        // This break leaves only the column loop; the test below
                                        // ends the row loop too.
                                        break;
                                    }
                                }
                                if (bolActFlg)
                                {
                                    break;
                                }
                            }
                            // An entry in m_IndividualScheduleData counts as a schedule even when
                            // the grid scan found nothing.
                            if (m_IndividualScheduleData.Count > 0)
                            {
                                bolActFlg = true;
                            }
                            if (!bolActFlg)
                            {
                                // As a last source, the per-date lists in TransferIndividualSched
                                // are searched. The key for m_CalendarDate, formatted by
                                // SSCommon.GetDateString, is skipped, so the shown date only
                                // counts through m_IndividualScheduleData. A key whose list is
                                // empty does not count.
                                foreach (string aKey in MainDataList.TerminalList.TransferIndividualSched.Keys)
                                {
                                    if (aKey != SSCommon.GetDateString(m_CalendarDate) &&
                                        MainDataList.TerminalList.TransferIndividualSched[aKey].Count > 0)
                                    {
                                        bolActFlg = true;
                                        break;
                                    }
                                }
                            }
                            if (!bolActFlg)
                            {
                                //個別スケジュールが１件も登録されていない場合
                                m_Sche.lblTransSchedule.Focus();
                                // bolRet is still false from the reset above, so this returns
                                // false. Focus goes to the schedule label rather than to the grid.
                                strMsg = MessageCommon.MsgComErrNoSchedule;
                                return bolRet;
                            }
                        }
                        //スケジュール転送
                        bolRet = this.CheckScheduleDataNewIx(ref strMsg);
                        // When the presence scan passes or the option is off, the per-cell
                        // schedule check decides the result.
                        break;
                }

                if (!bolRet)
                {
                    return bolRet;
                }

                // Reached only when every section passed.
                bolRet = true;
            }
            catch (Exception ex)
            {
                // The error is logged with the class and method name and then rethrown with
                // throw;, which keeps the stack trace. The caller still sees the exception and
                // receives no return value.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return bolRet;
        }

        /// <summary>
        /// 不在転送の入力内容のチェック(IX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckAbsenceDataIx(ref string strMsg)
        {
            // When absence transfer is not in use, no checks run and the method returns true.
            // Otherwise the single box txtReTransTermNum goes through the chain below, and the
            // first failure sets strMsg, focuses the box and returns false. The order decides
            // which message appears when several tests fail. For example, a number with no IP
            // address that is also missing from the address book reports the IP message, because
            // the IP test comes first here.
            bool flgRet = false;
            string sTermNo = string.Empty;

            try
            {
                // 不在転送 使用しない でなければ
                if (m_Absence.rbTransAbsenceUse.Checked)
                {
                    // 端末番号 テキストボックス
                    sTermNo = m_Absence.txtReTransTermNum.Text;

                    // 入力チェック共通
                    ErrChkCommon objErrChkC = new ErrChkCommon();

                    // 文字数オーバー
                    if (!objErrChkC.IsNotErrInputData(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text, ref strMsg, false))
                    {
                        // strMsg was filled by IsNotErrInputData; the text is selected so the user
                        // can overwrite it.
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 端末番号 テキストボックス が空白または未入力
                    if (string.IsNullOrEmpty(sTermNo))
                    {
                        // IsNullOrEmpty does not treat spaces as empty, so a box holding only
                        // spaces moves on to the lookup tests. Focus is set without SelectAll
                        // because there is nothing to select.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        m_Absence.txtReTransTermNum.Focus();
                        return flgRet;
                    }

                    // 端末情報ファイル読み込み時に作成された端末基本情報のリストに入力された端末番号が含まれなければ
                    if (!MainDataList.TerminalBaseList.ContainsKey(sTermNo))
                    {
                        // In IX mode a number must be in TerminalBaseList. A second line tells
                        // apart a number found only in IPTerminalList (MsgWarTermNotEntryIP) from
                        // one found in neither list (MsgWarTermNotExistTerm). Both cases fail.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        // 端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれているなら
                        if (MainDataList.IPTerminalList.ContainsKey(sTermNo))
                        {
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;
                        }
                        // 端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれていなければ
                        else
                        {
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                        }
                        // 端末番号 テキストボックスにフォーカスを戻す
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 表示されている端末番号が自端末側に入力された端末番号と等しければ
                    if (sTermNo == SSCommon.g_TerminalNumber)
                    {
                        // The number is compared with SSCommon.g_TerminalNumber by exact string
                        // equality, so "0100" and "100" count as different numbers.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 登録できない端末種別ならNG
                    if (!this.CanRegisterDeviceType(sTermNo))
                    {
                        // CanRegisterDeviceType judges the terminal by its number, and only
                        // numbers already known to TerminalBaseList get this far.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 入力されている端末番号のＩＰアドレスが未登録なら
                    if (objErrChkC.IsRegisteredIpAddress(sTermNo) == false)
                    {
                        // The terminal number replaces the [ReplaceString] placeholder in
                        // MsgComWarIpAddressUnregist, so the message names the number that lacks
                        // an IP address.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", sTermNo);
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 端末情報ファイル読み込み時に作成されたアドレス帳リストに入力されている端末番号が登録されていなければ
                    if (!MainDataList.TerminalList.AddressBook.ContainsKey(sTermNo))
                    {
                        // The detail line is built by two replacements. The label text, wrapped in
                        // the language's bracket strings, goes into [strReplace1] of
                        // MsgComNotRegistered. The Code2 caption of the SI_ADDRESS_BOOK header
                        // goes into [strReplace2]. The result is added on a new line below the
                        // CreateErrorMessage text.
                        strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                        //項目名("[こちら])
                        string strValTrm = SSConstLanguage.LanguageData.CmnBracketsOpen + m_Absence.lblReTransTermNum.Text + SSConstLanguage.LanguageData.CmnBracketsClose;
                        //"[項目名)]が[アドレス帳]に
                        strValTrm = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strValTrm);
                        //[アドレス帳]に
                        strValTrm = strValTrm.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                        strMsg = strMsg + Environment.NewLine + strValTrm;
                        m_Absence.txtReTransTermNum.Focus();
                        m_Absence.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }
                }

                // Reached when absence transfer is off or the number passed every test.
                flgRet = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so IsInputData's own handler logs it a
                // second time on the way out.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return flgRet;
        }

        /// <summary>
        /// 不在転送の入力内容のチェック(NewIX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckAbsenceDataNewIx(ref string strMsg)
        {
            // The NewIX panel has ten list boxes and the single txtReTransTermNum box. In this
            // method the list boxes get only the length and duplicate tests. The single box, when
            // filled, gets the full terminal chain. At least one of the eleven boxes must be
            // filled.
            bool flgRet = false;
            string sTermNo = string.Empty;

            try
            {
                // tempList collects the non-empty numbers in box order for duplicate detection.
                // List.Contains compares them by exact, case-sensitive string equality.
                List<string> tempList = new List<string>();

                // 入力チェック共通
                ErrChkCommon objErrChkC = new ErrChkCommon();

                string strValTrm = string.Empty;

                // 不在転送 使用しない でなければ
                if (m_Absence.rbTransAbsenceUse.Checked)
                {
                    // TransAbsenceの端末ボックスは10個 この枠の中で繰り返し
                    for (int ia = 0; ia < 10; ia++)
                    {
                        // 端末番号 テキストボックス
                        sTermNo = m_AbsenceTransTermAry[ia].Text;

                        // 端末番号が入力されているなら
                        if (!string.IsNullOrEmpty(sTermNo))
                        {
                            // 文字数オーバー
                            if (!objErrChkC.IsNotErrInputData(m_AbsenceTransTermAry[ia], m_Absence.lblTermNum.Text, ref strMsg, false))
                            {
                                // m_AbsenceTransTermAry must hold at least ten boxes. Empty boxes
                                // are skipped, so gaps are allowed: numbers in boxes 0 and 5 only
                                // pass.
                                m_AbsenceTransTermAry[ia].Focus();
                                m_AbsenceTransTermAry[ia].SelectAll();
                                return flgRet;
                            }

                            // 入力された端末番号のうち、重複している数値が存在してはいけない為、重複したらエラーメッセージと共にreturn。
                            if (tempList.Contains(sTermNo))
                            {
                                // The later box of a duplicate pair is the one reported. For
                                // example, with "201", "", "201" the box at index 2 gets focus.
                                // This message has no second detail line.
                                strMsg = CreateErrorMessage(m_AbsenceTransTermAry[ia], m_Absence.lblTermNum.Text);
                                m_AbsenceTransTermAry[ia].Focus();
                                m_AbsenceTransTermAry[ia].SelectAll();
                                return flgRet;
                            }

                            // 重複していないならリストに追加する
                            tempList.Add(sTermNo);
                        }
                    }

                    // 端末番号入力なしなら
                    if (0 >= tempList.Count && string.IsNullOrEmpty(m_Absence.txtReTransTermNum.Text))
                    {
                        // When nothing is entered anywhere, the error points at the first list box
                        // and uses its label lblTermNum. A number in txtReTransTermNum alone is
                        // enough to pass this test.
                        strMsg = CreateErrorMessage(m_AbsenceTransTermAry[0], m_Absence.lblTermNum.Text);
                        m_AbsenceTransTermAry[0].Focus();

                        return flgRet;
                    }

                    // 端末番号 テキストボックス
                    // IX設定変更ボタン同様にテキストボックスのみの為、個別にチェックする
                    sTermNo = m_Absence.txtReTransTermNum.Text;

                    // 端末番号テキストボックスにも、端末番号が入力されているなら
                    if (!string.IsNullOrEmpty(sTermNo))
                    {
                        // In NewIX the single box is optional, so it is checked only when filled.
                        if (!objErrChkC.IsNotErrInputData(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text, ref strMsg, false))
                        {
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 端末情報ファイル読み込み時に作成された端末基本情報のリストに入力された端末番号が含まれていなければ
                        // かつ端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれていなければ
                        if (!MainDataList.TerminalBaseList.ContainsKey(sTermNo) &&
                            !MainDataList.IPTerminalList.ContainsKey(sTermNo))
                        {
                            // Unlike IX, a number found only in IPTerminalList passes this test.
                            // Only a number in neither list fails, and it always gets
                            // MsgWarTermNotExistTerm.
                            strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 表示されている端末番号が自端末側に入力された端末番号と等しければ
                        if (sTermNo == SSCommon.g_TerminalNumber)
                        {
                            // The own-terminal test is the same exact string comparison as in the
                            // IX check.
                            strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 登録できない端末種別なら
                        if (!this.CanRegisterDeviceType(sTermNo))
                        {
                            //NG
                            strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                            // The device-type test now also sees numbers known only through
                            // IPTerminalList, and CanRegisterDeviceType is given those too.
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 入力されている端末番号のＩＰアドレスが未登録なら
                        if (objErrChkC.IsRegisteredIpAddress(sTermNo) == false)
                        {
                            // The IP test comes before the address-book test here, as in the IX
                            // absence check.
                            strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", sTermNo);
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 端末情報ファイル読み込み時に作成されたアドレス帳リストに入力されている端末番号が登録されていなければ
                        if (!MainDataList.TerminalList.AddressBook.ContainsKey(sTermNo))
                        {
                            // The address-book message is built the same way as in the IX absence
                            // check, into the method-level strValTrm.
                            strMsg = CreateErrorMessage(m_Absence.txtReTransTermNum, m_Absence.lblReTransTermNum.Text);
                            //項目名("[こちら])
                            strValTrm = SSConstLanguage.LanguageData.CmnBracketsOpen + m_Absence.lblReTransTermNum.Text + SSConstLanguage.LanguageData.CmnBracketsClose;
                            //"[項目名)]が[アドレス帳]に
                            strValTrm = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strValTrm);
                            //[アドレス帳]に
                            strValTrm = strValTrm.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                            //項目名が[アドレス帳]に未登録のため処理を中止しました。
                            strMsg = strMsg + Environment.NewLine + strValTrm;
                            m_Absence.txtReTransTermNum.Focus();
                            m_Absence.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }
                    }
                }

                // Reached when absence transfer is off, or when the list boxes are unique and the
                // single box is empty or valid.
                flgRet = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return flgRet;
        }

        /// <summary>
        /// 遅延転送の入力内容のチェック(IX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckDelayDataIx(ref string strMsg)
        {
            // This mirrors the IX absence check on the m_Delay panel, with one difference: the
            // address-book test comes before the IP test. A number missing from the address book
            // and lacking an IP address therefore reports the address-book message. Nothing is
            // checked when delayed transfer is off.
            bool flgRet = false;
            string sTermNo = string.Empty;

            try
            {
                // 遅延転送 使用しない でなければ
                if (m_Delay.rbTransDelayUse.Checked)
                {
                    // 端末番号 テキストボックス
                    sTermNo = m_Delay.txtReTransTermNum.Text;

                    // 入力チェック共通
                    ErrChkCommon objErrChkC = new ErrChkCommon();

                    // 文字数オーバー
                    if (!objErrChkC.IsNotErrInputData(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text, ref strMsg, false))
                    {
                        // strMsg comes from IsNotErrInputData; the text is selected for retyping.
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 端末番号 テキストボックス が空白または未入力
                    if (string.IsNullOrEmpty(sTermNo))
                    {
                        // Only a truly empty box fails here; spaces go on to the lookup tests.
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        m_Delay.txtReTransTermNum.Focus();
                        return flgRet;
                    }

                    // 端末情報ファイル読み込み時に作成された端末基本情報のリストに入力された端末番号が含まれなければ
                    if (!MainDataList.TerminalBaseList.ContainsKey(sTermNo))
                    {
                        // A number must be in TerminalBaseList. The second line separates numbers
                        // found only in IPTerminalList from unknown numbers.
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        // 端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれているなら
                        if (MainDataList.IPTerminalList.ContainsKey(sTermNo))
                        {
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;
                        }
                        // 端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれていなければ
                        else
                        {
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                        }
                        // 端末番号 テキストボックスにフォーカスを戻す
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 表示されている端末番号が自端末側に入力された端末番号と等しければ
                    if (sTermNo == SSCommon.g_TerminalNumber)
                    {
                        // The number is compared with the own terminal number by exact string
                        // equality.
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 登録できない端末種別なら
                    if (!this.CanRegisterDeviceType(sTermNo))
                    {
                        // Device-type rejection gets a MsgWarTermNotSupportType detail line.
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 端末情報ファイル読み込み時に作成されたアドレス帳リストに入力されている端末番号が登録されていなければ
                    if (!MainDataList.TerminalList.AddressBook.ContainsKey(sTermNo))
                    {
                        // The label in brackets fills [strReplace1] and the address-book caption
                        // fills [strReplace2].
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        //項目名("[こちら])
                        string strValTrm = SSConstLanguage.LanguageData.CmnBracketsOpen + m_Delay.lblReTransTermNum.Text + SSConstLanguage.LanguageData.CmnBracketsClose;
                        //"[項目名)]が[アドレス帳]に
                        strValTrm = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strValTrm);
                        //[アドレス帳]に
                        strValTrm = strValTrm.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                        strMsg = strMsg + Environment.NewLine + strValTrm;
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }

                    // 入力されている端末番号のＩＰアドレスが未登録なら
                    if (objErrChkC.IsRegisteredIpAddress(sTermNo) == false)
                    {
                        // This test is reached only for numbers that are already in the address
                        // book.
                        strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                        strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", sTermNo);
                        m_Delay.txtReTransTermNum.Focus();
                        m_Delay.txtReTransTermNum.SelectAll();
                        return flgRet;
                    }
                }

                // Reached when delayed transfer is off or the number passed every test.
                flgRet = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return flgRet;
        }

        /// <summary>
        /// 遅延転送の入力内容のチェック(NewIX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckDelayDataNewIx(ref string strMsg)
        {
            // This mirrors the NewIX absence check on the m_Delay panel: ten list boxes with
            // length and duplicate tests, then the optional single box with the full chain. As in
            // the IX delay check, the address book is tested before the IP address.
            bool flgRet = false;
            string sTermNo = string.Empty;

            try
            {
                // tempList holds the non-empty delay numbers seen so far, compared by exact string
                // equality.
                List<string> tempList = new List<string>();

                // 入力チェック共通
                ErrChkCommon objErrChkC = new ErrChkCommon();

                string strValTrm = string.Empty;

                // 遅延転送 使用しない でなければ
                if (m_Delay.rbTransDelayUse.Checked)
                {
                    // TransDelayの端末ボックスは10個 この枠の中で繰り返し
                    for (int id = 0; id < 10; id++)
                    {
                        // 端末番号 テキストボックス
                        sTermNo = m_DelayTransTermAry[id].Text;

                        // 端末番号が入力されているなら
                        if (!string.IsNullOrEmpty(sTermNo))
                        {
                            // 文字数オーバー
                            if (!objErrChkC.IsNotErrInputData(m_DelayTransTermAry[id], m_Delay.lblTermNum.Text, ref strMsg, false))
                            {
                                // m_DelayTransTermAry must hold at least ten boxes; empty ones are
                                // skipped.
                                m_DelayTransTermAry[id].Focus();
                                m_DelayTransTermAry[id].SelectAll();
                                return flgRet;
                            }

                            // 入力された端末番号のうち、重複している数値が存在してはいけない為、重複したらエラーメッセージと共にreturn。
                            if (tempList.Contains(sTermNo))
                            {
                                // The later duplicate is reported, for example index 3 when boxes
                                // 1 and 3 both hold "305".
                                strMsg = CreateErrorMessage(m_DelayTransTermAry[id], m_Delay.lblTermNum.Text);
                                m_DelayTransTermAry[id].Focus();
                                m_DelayTransTermAry[id].SelectAll();
                                return flgRet;
                            }

                            // 重複していないならリストに追加する
                            tempList.Add(sTermNo);
                        }
                    }

                    // 端末番号入力なしなら
                    if (0 >= tempList.Count && string.IsNullOrEmpty(m_Delay.txtReTransTermNum.Text))
                    {
                        // With no list entry and an empty single box, the error is placed on the
                        // first list box.
                        strMsg = CreateErrorMessage(m_DelayTransTermAry[0], m_Delay.lblTermNum.Text);
                        m_DelayTransTermAry[0].Focus();
                        return flgRet;
                    }

                    // 端末番号 テキストボックス
                    // IX設定変更ボタン同様にテキストボックスのみの為、個別にチェックする
                    sTermNo = m_Delay.txtReTransTermNum.Text;

                    // 端末番号テキストボックスにも、端末番号が入力されているなら
                    if (!string.IsNullOrEmpty(sTermNo))
                    {
                        // The single box goes through the full chain only when filled.
                        if (!objErrChkC.IsNotErrInputData(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text, ref strMsg, false))
                        {
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 端末情報ファイル読み込み時に作成された端末基本情報のリストに入力された端末番号が含まれていなければ
                        // かつ端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれていなければ
                        if (!MainDataList.TerminalBaseList.ContainsKey(sTermNo) &&
                            !MainDataList.IPTerminalList.ContainsKey(sTermNo))
                        {
                            // A number passes this test if either TerminalBaseList or
                            // IPTerminalList has it.
                            strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 表示されている端末番号が自端末側に入力された端末番号と等しければ
                        if (sTermNo == SSCommon.g_TerminalNumber)
                        {
                            // The own-terminal number is rejected here, as in every other check.
                            strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermOwnTerm;
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 登録できない端末種別なら
                        if (!this.CanRegisterDeviceType(sTermNo))
                        {
                            //NG
                            strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                            // Device-type rejection gets a detail line, as in the other checks.
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        //入力された端末が、アドレス帳に存在しないかどうか判定
                        if (!MainDataList.TerminalList.AddressBook.ContainsKey(sTermNo))
                        {
                            // The message is built into the method-level strValTrm with the same
                            // two placeholder replacements.
                            strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                            //項目名("[こちら])
                            strValTrm = SSConstLanguage.LanguageData.CmnBracketsOpen + m_Delay.lblReTransTermNum.Text + SSConstLanguage.LanguageData.CmnBracketsClose;
                            //"[項目名)]が[アドレス帳]に
                            strValTrm = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strValTrm);
                            //[アドレス帳]に
                            strValTrm = strValTrm.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                            //項目名が[アドレス帳]に未登録のため処理を中止しました。
                            strMsg = strMsg + Environment.NewLine + strValTrm;
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }

                        // 入力されている端末番号のＩＰアドレスが未登録なら
                        if (objErrChkC.IsRegisteredIpAddress(sTermNo) == false)
                        {
                            // This test is reached only for numbers already found in the address
                            // book.
                            strMsg = CreateErrorMessage(m_Delay.txtReTransTermNum, m_Delay.lblReTransTermNum.Text);
                            strMsg = strMsg + Environment.NewLine + MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", sTermNo);
                            m_Delay.txtReTransTermNum.Focus();
                            m_Delay.txtReTransTermNum.SelectAll();
                            return flgRet;
                        }
                    }
                }

                // Reached when delay transfer is off or every filled box passed.
                flgRet = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return flgRet;
        }

        /// <summary>
        /// スケジュール転送の入力内容のチェック(IX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckScheduleDataIx(ref string strMsg)
        {
            // This check works on grid row 2: cell (2,1) holds the destination terminal and each
            // day has a four-column time block. bolRes tracks the overall result and chk the
            // current cell's result, which drives its back colour. Unlike the other checks, the
            // catch rethrows without logging.
            bool bolRes = true;
            bool chk = false;
            string GmsErrMes = string.Empty;
            BaseGrid targetGrid = m_Sche.gdWeeklySchedule;
            int iRow = 2; //2:転送先端末行
            int iColData = 1; //1:転送先端末の入力列

            try
            {
                // 「個別スケジュール」ONの時
                if (m_Sche.rbOn.Checked)
                {
                    // BeginUpdate holds back grid redraw while cells are selected and coloured;
                    // EndUpdate runs in the finally block.
                    targetGrid.BeginUpdate();

                    ErrChkCommon cErrChk = new ErrChkCommon();

                    // 呼出 「転送」 -> 「転送先端末」
                    string strChkValue = string.Empty;
                    // The cell value is converted to a string with SSCommon.TryParseString before
                    // any test.
                    strChkValue = SSCommon.TryParseString(targetGrid.GetData(iRow, iColData));

                    // 入力値の制限文字数チェックを行う
                    if (string.IsNullOrEmpty(strChkValue) || !cErrChk.IsInputItem("TS_SCHEDULE_TRANSFER_DST_NODE_NO", strChkValue, false))
                    {
                        // An empty value, or one rejected by the TS_SCHEDULE_TRANSFER_DST_NODE_NO
                        // item rule, sets no detail text, so the user sees only the header message
                        // built below.
                        chk = false;
                        bolRes = false;
                        targetGrid.Select(iRow, iColData, true);
                    }

                    // Each later test runs only while bolRes is true, so GmsErrMes ends up holding
                    // the first failure's detail and the cell is selected once.
                    if (bolRes)
                    {
                        //入力された端末が端末基本情報のリストに存在する事を確認
                        if (!MainDataList.TerminalBaseList.ContainsKey(strChkValue))
                        {
                            chk = false;
                            bolRes = false;

                            //端末情報ファイル読み込み時に作成された端末ＩＰ通話先アドレスリストに入力された端末番号が含まれているなら
                            if (MainDataList.IPTerminalList.ContainsKey(strChkValue))
                            {
                                // As in the text-box checks, a number found only in IPTerminalList
                                // still fails; only the detail wording changes.
                                GmsErrMes = MessageCommon.MsgWarTermNotEntryIP;
                            }
                            else
                            {
                                GmsErrMes = MessageCommon.MsgWarTermNotExistTerm;
                            }
                            targetGrid.Select(iRow, iColData, true);
                        }
                    }

                    // 表示されている端末番号と自端末側に入力された端末番号と比較
                    if (bolRes && strChkValue == SSCommon.g_TerminalNumber)
                    {
                        chk = false;
                        bolRes = false;
                        // The own-terminal rule applies to the schedule destination too.
                        GmsErrMes = MessageCommon.MsgWarTermOwnTerm;
                        targetGrid.Select(iRow, iColData, true);
                    }

                    // 登録できない端末種別ならNG
                    if (bolRes)
                    {
                        if (!this.CanRegisterDeviceType(strChkValue))
                        {
                            chk = false;
                            bolRes = false;
                            // Unsupported device types are rejected before the address-book and IP
                            // tests.
                            GmsErrMes = MessageCommon.MsgWarTermNotSupportType;
                            targetGrid.Select(iRow, iColData, true);
                        }
                    }

                    // アドレス帳未登録のチェック
                    if (bolRes && !MainDataList.TerminalList.AddressBook.ContainsKey(strChkValue))
                    {
                        // The bracketed item name here comes from the DlgGridTransDstTerm language
                        // entry, because a grid cell has no label.
                        chk = false;
                        bolRes = false;
                        //項目名("[こちら])
                        string strValues = SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.DlgGridTransDstTerm + SSConstLanguage.LanguageData.CmnBracketsClose;
                        string strVal1 = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strValues);
                        // [項目名]が[アドレス帳]に未登録のため処理を中止しました。
                        GmsErrMes = strVal1.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                        targetGrid.Select(iRow, iColData, true);
                    }

                    // 個別スケジュールを使用している(ON)場合、ＩＰアドレスが登録されているかの確認を行う
                    if (bolRes)
                    {
                        // IPアドレスチェック
                        if (!cErrChk.IsRegisteredIpAddress(strChkValue))
                        {
                            chk = false;
                            bolRes = false;

                            // The destination number fills [ReplaceString] in the IP message.
                            GmsErrMes = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strChkValue);
                            targetGrid.Select(iRow, iColData, true);
                        }
                        else
                        {
                            // chk becomes true only when the cell passed every test.
                            chk = true;
                        }
                    }
                }
                else
                {
                    // With the individual schedule off, the destination is not checked and the
                    // cell is coloured as valid.
                    chk = true;
                }

                // The destination cell is recoloured on every run, so an earlier error colour is
                // cleared once the value passes.
                this.SetWeeklyScheduleGridBackColor(iRow, iColData, chk);

                if (!bolRes)
                {
                    //呼出
                    strMsg = MainDataList.TreeMenuNodes["TS_CALL_REPORT_TRANSFER"].NodeText;
                    // The header joins the TS_CALL_REPORT_TRANSFER node text, a closing bracket, a
                    // hyphen plus opening bracket and the weekly-schedule label, then places the
                    // result at [ReplaceString] in MsgWarTermUpdate. For example, node text "A"
                    // and label "B" give "A" + close + hyphen-open + "B".
                    strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + m_Sche.lblWeeklySchedule.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                    if (!string.IsNullOrEmpty(GmsErrMes))
                    {
                        strMsg = strMsg + Environment.NewLine + GmsErrMes;
                    }

                    // Returning here skips the day loop, so the time blocks are neither checked
                    // nor recoloured after a destination failure.
                    targetGrid.Focus();
                    return bolRes;
                }

                //スケジュールグリッドのループ(7)
                for (int iDay = 0; iDay < 7; iDay++)
                {
                    // In the IX grid a day's first cell is its start hour, and its time block spans
                    // 4 columns. For example, Tuesday's block is columns 11 to 14.
                    int iCol = this.GetFirstCellColByDay(iDay);
                    // The day blocks are checked whether or not the individual schedule is on.
                    chk = this.CheckWeeklyScheduleTime(iRow, iCol);

                    if (!chk)
                    {
                        // Only the first failing day's four cells, iCol to iCol + 3, are selected;
                        // later failing days are only recoloured.
                        if (bolRes)
                        {
                            bolRes = false;
                            targetGrid.Select(iRow, iCol, iRow, iCol + 4 - 1, true);
                        }
                    }

                    // All four cells of every block are coloured by that day's result, passing or
                    // failing.
                    for (int jj = iCol; jj < iCol + 4; jj++)
                    {
                        this.SetWeeklyScheduleGridBackColor(iRow, jj, chk);
                    }
                }

                if (!bolRes)
                {
                    //呼出
                    strMsg = MainDataList.TreeMenuNodes["TS_CALL_REPORT_TRANSFER"].NodeText;
                    strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + m_Sche.lblWeeklySchedule.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                    if (!string.IsNullOrEmpty(GmsErrMes))
                    {
                        strMsg = strMsg + Environment.NewLine + GmsErrMes;
                    }

                    // The grid gets focus with the selection made in the loop, and bolRes false is
                    // returned below.
                    targetGrid.Focus();
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged and unlogged; the finally block still ends
                // the grid update.
                throw;
            }
            finally
            {
                // The finally block runs on every exit, including the early return after a
                // destination failure.
                targetGrid.EndUpdate();
            }

            return bolRes;
        }

        /// <summary>
        /// スケジュール転送の入力内容のチェック(NewIX)
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OK-TRUE/NG-FALSE</returns>
        private bool CheckScheduleDataNewIx(ref string strMsg)
        {
            // chk is passed by ref to every cell check, so the value one call leaves carries into
            // the next. Rows are scanned from 3 to the last row for each day in turn, and every
            // row of a day is done before the next day. When the grid has three rows or fewer,
            // nothing is checked and the method returns true.
            bool bolRes = true;
            bool chk = true;
            string strErrMes = string.Empty;
            string strMsgChk = string.Empty;

            BaseGrid targetGrid = m_Sche.gdWeeklySchedule;

            try
            {
                // BeginUpdate holds back grid redraw for the whole scan; EndUpdate is in the
                // finally block.
                targetGrid.BeginUpdate();

                // 抜けチェック(曜日でループ)
                for (int iDay = 0; iDay < 7; iDay++)
                {
                    // 行でループ
                    for (int iRow = 3; iRow < targetGrid.Rows.Count; iRow++)
                    {
                        // The state of the individual-schedule option is passed to each cell
                        // check, which returns false and fills strMsgChk on its first problem.
                        if (!this.CheckWeeklyScheduleOneDataNewIx(iRow, iDay, m_Sche.rbOn.Checked, ref chk, ref strMsgChk))
                        {
                            // The first failure's text is kept, and this break plus the one below
                            // end both loops.
                            bolRes = false;
                            strErrMes = strMsgChk;
                            break;
                        }
                    }

                    // 失敗したら抜ける
                    if (!bolRes)
                    {
                        break;
                    }
                }

                // The header message is built as in the IX schedule check, with the cell check's
                // text added on a new line.
                if (!bolRes)
                {
                    //呼出
                    strMsg = MainDataList.TreeMenuNodes["TS_CALL_REPORT_TRANSFER"].NodeText;
                    strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + m_Sche.lblWeeklySchedule.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                    if (!string.IsNullOrEmpty(strErrMes))
                    {
                        strMsg = strMsg + Environment.NewLine + strErrMes;
                    }

                    targetGrid.Focus();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown; the grid update is still ended in finally.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                targetGrid.EndUpdate();
            }

            return bolRes;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // bolRes is set to true and strMsg is never written, so every call returns true.
            bool bolRes = false;

            try
            {
                bolRes = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return bolRes;
        }
    }
}
