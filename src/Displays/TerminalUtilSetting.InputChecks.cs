/*
 * Validates the contact input and output terminal settings shown on this screen and writes the
 * output-terminal values into a TerminalDataList. IsInputData runs the input-terminal checks, then
 * the output-terminal checks (ending with the weekly schedule grid), then the option relay key.
 * Each check stops at the first problem, puts the message in the ref string and focuses the
 * control at fault. The checks compare the panels m_Input and m_Output against saved data in
 * MainDataList. WriteContactOutputData picks key names from m_OutputTermKeyNameList at an index
 * that depends on m_ReleaseType, and copies the m_Output controls into datas under those keys.
 * IsConsistency performs no checks and returns true.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    public partial class TerminalUtilSetting : ChildDisplay
    {
        #region 出力端子情報書き込み処理
        /// <summary>
        /// 出力端子情報書き込み処理
        /// </summary>
        /// <param name="datas">端子情報Dictionary</param>
        /// <param name="strContactOutNumber">出力端子番号</param>
        /// <returns>書き込み結果</returns>
        private bool WriteContactOutputData(TerminalDataList datas, string strContactOutNumber)
        {
            bool blnRtn = false;
            try
            {
                // 接点出力番号 (1～10) を取得
                int intContactOutputNo = SSCommon.TryParseInt32(strContactOutNumber);
                // Index into m_OutputTermKeyNameList used for every key name below; both accepted
                // release types replace this starting value in the switch.
                int intOutputTermCnt = 1;                           // GrenewIX以前で使用する端子の数
                // 使用機種によって引数の取扱いが異なる
                switch (m_ReleaseType)
                {
                    // For this release type every key name comes from entry 0, whatever contact
                    // number was chosen; contact "3" still writes under entry 0's keys.
                    case "IX":
                        intOutputTermCnt = 0;
                        break;
                    case "NewIX":
                        // Here the entry equals the contact number, so contact "3" writes under
                        // m_OutputTermKeyNameList[3]. The list must therefore hold an entry for
                        // the highest contact number in use.
                        intOutputTermCnt = intContactOutputNo;
                        break;
                    default:
                        // Any other release type returns false before anything is written to
                        // datas.
                        return blnRtn;
                }

                // 名称(キー) 
                SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_TerminalName, m_Output.txtTerminalName.Text);

                // 用途 (設定キー は存在しない)
                WriteOutputTerminalUsage(ref datas, intOutputTermCnt);

                // SIF ｲﾍﾞﾝﾄﾉｰﾄﾞ番号(キー)
                SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_SifEventNodeNo, m_Output.txtSifEventNodeNo.Text);

                // ｵﾌﾟｼｮﾝ接点
                if (m_Output.rbOptionRelayOn.Checked)
                {
                    // The option relay is stored as "1" for on and "2" for off. If neither radio
                    // button is checked the key is not written, so any value already in datas
                    // stays.
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_OptionRelay, "1");
                }
                else if (m_Output.rbOptionRelayOff.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_OptionRelay, "2");
                }

                // 出力時間(キー) / 出力時間単位(キー)
                string strOutputTime = string.Empty;                // 出力時間の値
                // Written next to the time value: the Value of whichever time radio button is
                // checked.
                string strSelectOutputTime = string.Empty;          // 出力時間の選択値
                // 出力時間設定ラジオボタン
                if (m_Output.rbOutputTimeZero.Checked)
                {
                    // 0 秒
                    strOutputTime = 0.ToString();
                    // The zero case writes "0" as the time. It clears both cached times in
                    // m_OutputTermOutputTime and the text box, so switching back to a unit later
                    // shows no old value.
                    strSelectOutputTime = m_Output.rbOutputTimeZero.Value;

                    // 出力時間設定を全て空にする
                    this.m_OutputTermOutputTime[0] = string.Empty;
                    this.m_OutputTermOutputTime[1] = string.Empty;
                    this.m_Output.txtOutputTime.Text = string.Empty;
                }
                else if (m_Output.rbOutputTimeUnitMsec.Checked)
                {
                    // ミリ秒
                    strOutputTime = m_Output.txtOutputTime.Text;
                    // Only the seconds cache (index 1) is cleared; the millisecond cache (index 0)
                    // keeps the value just entered.
                    strSelectOutputTime = m_Output.rbOutputTimeUnitMsec.Value;

                    // 秒のメンバ変数を空にする
                    this.m_OutputTermOutputTime[1] = string.Empty;
                }
                else if (m_Output.rbOutputTimeUnitSec.Checked)
                {
                    // 秒
                    strOutputTime = m_Output.txtOutputTime.Text;
                    // Mirror of the millisecond branch: only the millisecond cache (index 0) is
                    // cleared.
                    strSelectOutputTime = m_Output.rbOutputTimeUnitSec.Value;

                    // ミリ秒のメンバ変数を空にする
                    this.m_OutputTermOutputTime[0] = string.Empty;
                }
                // If no time radio button is checked, or the chosen unit has an empty text box,
                // neither time key is written and datas keeps its old values.
                if (!string.IsNullOrEmpty(strOutputTime))
                {
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_OutputTime, strOutputTime);
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_OutputTimeRadio, strSelectOutputTime);
                    // For the release type that uses entry 0, the same time and unit are also
                    // written under the fixed FU_CONTACT_OUTPUT_1_TIME and
                    // FU_CONTACT_OUTPUT_1_TIME_SEL keys.
                    if (m_ReleaseType == "IX")
                    {
                        // IXは同じキーに書く
                        SSCommon.TDataListWrite(ref datas, "FU_CONTACT_OUTPUT_1_TIME", strOutputTime);
                        SSCommon.TDataListWrite(ref datas, "FU_CONTACT_OUTPUT_1_TIME_SEL", strSelectOutputTime);
                    }
                }

                // 解錠鍵(キー)
                SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[intOutputTermCnt].m_UnlockKey, m_Output.txtAuthenticationKey.Text);

                // 解錠鍵OK音(キー) / 解錠鍵OK音再生ｶｽﾀﾑ(ｷｰ)	
                WriteUnlockKeySoundData(ref datas, intOutputTermCnt);

                // 音声ガイダンス出力開始音
                string strKeyName01 = m_OutputTermKeyNameList[intOutputTermCnt].m_OptionSoundStartNo;  // キー　音声ガイダンス出力開始音
                string strKeyName02 = m_OutputTermKeyNameList[intOutputTermCnt].m_OptionSoundStartCustom;  // キー　カスタム
                string strValue = SSCommon.TryParseString(m_Output.cmbOptionSoundStart.SelectedItem);   // 値 

                // WriteSoundDataNewIx receives both the number key and the custom key together
                // with the selected item's text.
                WriteSoundDataNewIx(ref datas, strKeyName01, strKeyName02, strValue);

                // 音声ガイダンス出力終了音
                strKeyName01 = m_OutputTermKeyNameList[intOutputTermCnt].m_OptionSoundEndtNo;  // キー　音声ガイダンス終了音
                strKeyName02 = m_OutputTermKeyNameList[intOutputTermCnt].m_OptionSoundEndCustom;  // キー　カスタム
                strValue = SSCommon.TryParseString(m_Output.cmbOptionSoundEnd.SelectedItem);   // 値 
                // The end sound follows the same pattern, using the end keys and the end combo
                // box.
                WriteSoundDataNewIx(ref datas, strKeyName01, strKeyName02, strValue);

                // 週間スケジュール
                WriteOutputTerminalScheduleData(ref datas, intContactOutputNo);

                // 接点出力登録時はスケジュールのお手つき防止措置を内部的に実施する
                ClearContactOutputSchedule(datas, SSCommon.TryParseInt32(m_OutputTermSettingNo));
            }
            catch (Exception)
            {
                // Rethrows unchanged so the caller sees the original exception and stack. Unlike
                // the check methods, nothing is logged here.
                throw;
            }

            return blnRtn;
        }
        #endregion

        #region 入力チェック処理
        /// <summary>
        /// 入力内容検査
        /// </summary>
        /// <returns>true:OK/false:NG</returns>
        public bool IsInputData(ref string strMsg)
        {
            // Stays false until all three stages pass. A failing stage returns at once, with
            // strMsg already filled by that stage.
            bool blnRtn = false;

            try
            {
                // 入力端子のチェック処理
                blnRtn = this.CheckInputTermData(ref strMsg);
                // When the input checks fail the output checks do not run, so one call reports at
                // most one message.
                if (!blnRtn)
                {
                    return blnRtn;
                }

                // 出力端子のチェック処理
                blnRtn = this.CheckOutputTermData(ref strMsg);
                if (!blnRtn)
                {
                    return blnRtn;
                }

                // オプション接点のチェック処理
                if (!string.IsNullOrEmpty(m_Output.txtOptionRelayKey.Text))
                {
                    // The option relay key is validated only when something has been typed; an
                    // empty key passes.
                    ErrChkCommon clsErrChk = new ErrChkCommon();
                    blnRtn = clsErrChk.IsNotErrInputData(m_Output.txtOptionRelayKey, m_Output.lblOptionRelayKey.Text, ref strMsg, false);
                    if (!blnRtn)
                    {
                        // Focus moves to the rejected box so the user can correct it at once.
                        m_Output.txtOptionRelayKey.Focus();
                        return blnRtn;
                    }
                }

                // Reached only when every stage has passed.
                blnRtn = true;
            }
            catch (Exception e)
            {
                // Failures are reported through SSCommon.MessageError with the class and method
                // name, then rethrown so the caller still sees the exception.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnRtn;
        }

        /// <summary>
        /// 入力端子情報の入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true:OK/false:NG</returns>
        private bool CheckInputTermData(ref string strMsg)
        {
            // Same early-return pattern as IsInputData: each failed check sets strMsg, either
            // directly or through ErrChkCommon, and focuses its control.
            bool blnRtn = false;

            try
            {
                // エラーチェック用クラスのインスタンス生成
                ErrChkCommon clsErrChk = new ErrChkCommon();

                // 作業用文字列
                string strWorkStr = string.Empty;

                // 「名称」の入力チェック
                strWorkStr = m_Input.txtTerminalName.Text;
                // An empty name is allowed; only a non-empty name goes through IsNotErrInputData.
                if (!string.IsNullOrEmpty(strWorkStr) && !clsErrChk.IsNotErrInputData(m_Input.txtTerminalName, m_Input.lblTerminalName.Text, ref strMsg, false))
                {
                    m_Input.txtTerminalName.Focus();
                    return blnRtn;
                }

                // 用途がスピーカー増幅出力の場合、他端子にスピーカー増幅出力が登録されていないかをチェックする
                if (m_Input.rbInputPaging.Checked)
                {
                    // Walks every entry of the input-number combo box. Each display text is mapped
                    // back to a terminal number through ComboBoxItems.ContactInputNumber, to find
                    // another terminal whose stored usage is "6".
                    for (int i = 0; i < m_Input.cmbInputNumber.Items.Count; i++)
                    {
                        string strChkData = SSCommon.TryParseString(m_Input.cmbInputNumber.Items[i]);
                        string strChkTermNumber = SSCommon.GetDicsStringKey(ComboBoxItems.ContactInputNumber, strChkData);
                        // The terminal being edited is skipped, so saving its own usage again is
                        // not a conflict.
                        if (strChkTermNumber == m_InputTermSettingNo)
                        {
                            // 同じ端子はチェックしない
                            continue;
                        }
                        int intTermNo = SSCommon.TryParseInt32(strChkTermNumber);
                        // Usage is read from the saved MainDataList.TerminalList rather than from
                        // the screen, so only settings of other terminals that are already stored
                        // count.
                        strWorkStr = SSCommon.TDataListRead(MainDataList.TerminalList, m_InputTermKeyNameList[intTermNo].m_Usage);
                        if ("6" == strWorkStr)
                        {
                            m_Input.rbInputPaging.Focus();
                            // The warning puts the radio button text in [strReplace1] and the
                            // conflicting combo entry in [strReplace2].
                            strMsg = MessageCommon.MsgComWarOnlyOneContactSetting.Replace("[strReplace1]", m_Input.rbInputPaging.Text);
                            strMsg = strMsg.Replace("[strReplace2]", strChkData);
                            return blnRtn;
                        }
                    }
                }

                // 決定時間の入力チェック(ミリ秒)
                strWorkStr = m_Input.txtDecisionTime.Text;
                // In milliseconds the decision time must lie in 200..2000 inclusive and must also
                // pass IsDivideHundred. For example, 150 fails the range, while 200 and 2000 pass
                // both bounds.
                if (m_Input.rbTimeUnitMsec.Checked)
                {
                    int intWork = SSCommon.TryParseInt32(m_Input.txtDecisionTime.Text);

                    if (200 > intWork || 2000 < intWork)
                    {
                        // The message prefix always uses the tree node text of
                        // CU_CONTACT_INPUT_1_NAME, then bracket close, hyphen-open and the field
                        // label. The whole prefix is placed at [ReplaceString] in
                        // MsgWarTermUpdate.
                        strMsg = MainDataList.TreeMenuNodes["CU_CONTACT_INPUT_1_NAME"].NodeText;
                        strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Input.lblDecisionTime.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        // Selecting the text before focusing lets the user overwrite the rejected
                        // value in one step.
                        m_Input.txtDecisionTime.SelectAll();
                        m_Input.txtDecisionTime.Focus();
                        return blnRtn;
                    }

                    if (!clsErrChk.IsDivideHundred(m_Input.txtDecisionTime.Text))
                    {
                        strMsg = MainDataList.TreeMenuNodes["CU_CONTACT_INPUT_1_NAME"].NodeText;
                        strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Input.lblDecisionTime.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        m_Input.txtDecisionTime.SelectAll();
                        m_Input.txtDecisionTime.Focus();
                        return blnRtn;
                    }
                }
                else if (m_Input.rbTimeUnitSec.Checked)
                {
                    // In seconds mode the parsed value is multiplied by SEC_VALUE before
                    // comparing, so the bounds 3000..600000 apply to the scaled value. No
                    // divisibility rule is applied in this mode, and when neither unit is checked
                    // the time is not checked at all.
                    int intWork = SSCommon.TryParseInt32(m_Input.txtDecisionTime.Text) * SEC_VALUE;

                    if (3000 > intWork || 600000 < intWork)
                    {
                        strMsg = MainDataList.TreeMenuNodes["CU_CONTACT_INPUT_1_NAME"].NodeText;
                        strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Input.lblDecisionTime.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        m_Input.txtDecisionTime.SelectAll();
                        m_Input.txtDecisionTime.Focus();
                        return blnRtn;
                    }
                }

                // API連携コマンド
                if (m_Input.rbApiLink.Checked)
                {
                    // 半角範囲外	
                    if (!clsErrChk.IsNotErrInputData(m_Input.txtCommand1, m_Input.lblCommand1.Text, ref strMsg, false))
                    {
                        // Command 1 goes through IsNotErrInputData whenever API link is selected.
                        // It has no emptiness test in front of it, unlike command 2.
                        m_Input.txtCommand1.Focus();
                        return blnRtn;
                    }

                    // 入力があればソフトウェアキーボード文字のみ
                    if (!string.IsNullOrEmpty(m_Input.txtCommand2.Text) && !clsErrChk.IsNotErrInputData(m_Input.txtCommand2, m_Input.lblCommand2.Text, ref strMsg, false))
                    {
                        // Command 2 is optional and is validated only when it is non-empty.
                        m_Input.txtCommand2.Focus();
                        return blnRtn;
                    }
                }

                blnRtn = true;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnRtn;
        }

        /// <summary>
        /// 出力端子情報の入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true:OK/false:NG</returns>
        private bool CheckOutputTermData(ref string strMsg)
        {
            bool blnRtn = false;

            try
            {
                // エラーチェック用クラスのインスタンス生成
                ErrChkCommon clsErrChk = new ErrChkCommon();

                // 作業用文字列
                string strWorkStr = string.Empty;
                // Counts terminals 1..10 with stored usage "5", plus the terminal being edited.
                int intCount = 0;                   // プライオリティ解錠扉出力数カウンタ

                // 説明文字列
                string strTreeMsg = MainDataList.TreeMenuNodes["CU_CONTACT_OUTPUT_1_NAME"].NodeText;

                // 「名称」の入力チェック
                strWorkStr = m_Output.txtTerminalName.Text;
                if (!string.IsNullOrEmpty(strWorkStr) && !clsErrChk.IsNotErrInputData(m_Output.txtTerminalName, m_Output.lblTerminalName.Text, ref strMsg, false))
                {
                    m_Output.txtTerminalName.Focus();
                    return blnRtn;
                }

                // 用途
                // 用途がプライオリティ解錠扉の場合
                if (m_Output.rbRevolvingLight.Checked)
                {
                    //呼戻し/呼出中で使用している用途別モードの用途がプライオリティ解錠扉の場合
                    if (!m_Output.rbCallRecovery.Checked && !m_Output.rbLocalRecovery.Checked)
                    {
                        // This usage requires rbCallRecovery or rbLocalRecovery to be checked.
                        // Otherwise the warning names the selected radio button.
                        strTreeMsg = strTreeMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Output.rbRevolvingLight.Text;
                        strTreeMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strTreeMsg);
                        strMsg = strTreeMsg;
                        m_Output.rbRevolvingLight.Focus();
                        return blnRtn;
                    }

                    // Other terminals are judged by their saved usage in
                    // MainDataList.TerminalList, not by the screen.
                    TerminalDataList tDataList = MainDataList.TerminalList;

                    // Terminals are numbered 1..10, hence i + 1 into m_OutputTermKeyNameList.
                    // Example: editing terminal 2 while stored terminal 7 has usage "5" gives a
                    // count of 2 and fails; if no other terminal has it, the count is 1 and
                    // passes.
                    for (int i = 0; i < 10; i++)
                    {
                        strWorkStr = m_OutputTermKeyNameList[i + 1].m_Usage;
                        // The edited terminal is counted once from the screen selection and its
                        // stored usage is not read, so it is never counted twice.
                        if (m_OutputTermSettingNo.Equals(SSCommon.TryParseString(i + 1)))
                        {
                            //今回設定する端子はプライオリティ解錠扉としてカウント
                            intCount++;
                        }
                        else if (tDataList.TerminalData.ContainsKey(strWorkStr) && SSCommon.TDataListRead(tDataList, strWorkStr).Equals("5"))
                        {
                            //プライオリティ解錠扉の場合、カウント追加
                            intCount++;
                        }

                    }

                    // Any count above one is rejected with MsgWarRevolLightMaxCnt.
                    if (intCount > 1)
                    {
                        //プライオリティ解錠扉1個超えはここで警告を出しておく
                        strMsg = MessageCommon.MsgWarRevolLightMaxCnt;
                        m_Output.rbRevolvingLight.Focus();
                        return blnRtn;
                    }
                }
                // SIF ｲﾍﾞﾝﾄﾉｰﾄﾞ番号が入力可能な状態なら、SIF ｲﾍﾞﾝﾄﾉｰﾄﾞ番号の入力チェック	
                if (m_Output.txtSifEventNodeNo.Enabled)
                {
                    // The SIF event node number is checked only while its box is enabled. An empty
                    // value is accepted; a non-empty one must be a key of TerminalBaseList.
                    strWorkStr = m_Output.txtSifEventNodeNo.Text;
                    strTreeMsg = strTreeMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Output.lblSifEventNodeNo.Text;
                    strTreeMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strTreeMsg);
                    if (!string.IsNullOrEmpty(strWorkStr))
                    {
                        // ｲﾍﾞﾝﾄﾉｰﾄﾞ番がすでに登録されているかのチェック	
                        if (MainDataList.TerminalBaseList.ContainsKey(strWorkStr))
                        {
                            //設置情報基本で設定されているか確認
                            string deviceTypeCD = MainDataList.TerminalBaseList[strWorkStr].TerminalData["BI_DEVICE_TYPE"];
                            //なぜか以前はハンドセットを除外してたのでそれにならう
                            if (MainDataList.DeviceTypes[deviceTypeCD].KeyName == "IX-SPMIC")
                            {
                                // A number found in TerminalBaseList is accepted unless its
                                // BI_DEVICE_TYPE maps, through MainDataList.DeviceTypes, to the
                                // one KeyName compared here.
                                strMsg = strTreeMsg + Environment.NewLine + MessageCommon.MsgWarTermNotSupportType;
                                m_Output.txtSifEventNodeNo.Focus();
                                return blnRtn;
                            }
                        }
                        else
                        {
                            // A number missing from TerminalBaseList is always rejected. One
                            // message is used when it appears in IPTerminalList and another when
                            // it is unknown.
                            if (MainDataList.IPTerminalList.ContainsKey(strWorkStr))
                            {
                                strMsg = strTreeMsg + Environment.NewLine + MessageCommon.MsgWarTermNotEntryIP;
                                m_Output.txtSifEventNodeNo.Focus();
                                return blnRtn;
                            }
                            else
                            {
                                strMsg = strTreeMsg + Environment.NewLine + MessageCommon.MsgWarTermNotExistTerm;
                                m_Output.txtSifEventNodeNo.Focus();
                                return blnRtn;
                            }
                        }
                    }
                }

                // 出力時間の入力チェック	
                strWorkStr = m_Output.txtOutputTime.Text;
                // Parsed before the unit is tested so both branches share it. With the zero radio
                // button selected neither branch runs and the text is not checked.
                int intWork = SSCommon.TryParseInt32(strWorkStr);
                strTreeMsg = strTreeMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Output.lblOutputTimeItem.Text;
                strTreeMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strTreeMsg);

                // ミリ秒
                if (m_Output.rbOutputTimeUnitMsec.Checked)
                {
                    if (!clsErrChk.IsNotErrInputData(m_Output.txtOutputTime, m_Output.lblOutputTimeItem.Text, ref strMsg, false))
                    {
                        m_Output.txtOutputTime.Focus();
                        return blnRtn;
                    }

                    // Milliseconds must lie in 200..2000 and be a multiple of 200. For example,
                    // 1000 passes, 1100 fails because 1100 % 200 = 100, and 2200 fails the range.
                    if ((200 > intWork || 2000 < intWork))
                    {
                        strMsg = strTreeMsg;
                        m_Output.txtOutputTime.Focus();
                        return blnRtn;
                    }

                    // 200の倍数じゃないと受け付けずはじく
                    if (intWork % 200 != 0)
                    {
                        strMsg = strTreeMsg;
                        m_Output.txtOutputTime.Focus();
                        return blnRtn;
                    }

                }
                //秒
                else if (m_Output.rbOutputTimeUnitSec.Checked)
                {
                    // エラーチェック [出力時間]
                    if (!clsErrChk.IsNotErrInputData(m_Output.txtOutputTime, m_Output.lblOutputTimeItem.Text, ref strMsg, false))
                    {
                        m_Output.txtOutputTime.Focus();
                        return blnRtn;
                    }

                    // Scaled by SEC_VALUE so the limits below apply to the scaled value. The upper
                    // limit is 300000 for the release type tested next and 600000 for any other.
                    intWork *= SEC_VALUE;
                    //IXでは最大値5分 それ以外10分
                    long 解錠扉時間MAX = 600000;
                    if ("IX" == m_ReleaseType)
                    {
                        // 5分
                        解錠扉時間MAX = 300000;
                    }
                    // The int value is widened for the comparison with the long maximum; the lower
                    // bound is 3000 for both release types.
                    if (3000 > intWork || 解錠扉時間MAX < intWork)
                    {
                        strMsg = strTreeMsg;
                        m_Output.txtOutputTime.Focus();
                        return blnRtn;
                    }

                }

                // 解錠鍵
                if (string.IsNullOrEmpty(m_Output.txtAuthenticationKey.Text) == false)
                {
                    // Ｃ１入力チェック
                    if (!clsErrChk.IsInputItem(m_Output.txtAuthenticationKey.KeyName, m_Output.txtAuthenticationKey.Text, false))
                    {
                        // IsInputItem is called with the text box's KeyName, so the rule it
                        // applies is selected by that key.
                        m_Output.txtAuthenticationKey.Focus();
                        // The message starts from Code2 of the CU_CONTACT_OUTPUT_1_UNLOCK_KEY
                        // header caption. The label part is appended only when the label has text.
                        string strKeyName = MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_UNLOCK_KEY"].Code2;
                        strMsg = strKeyName;
                        if (!string.IsNullOrEmpty(m_Output.lblAuthenticationKeyItem.Text))
                        {
                            strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Output.lblAuthenticationKeyItem.Text;
                        }
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                        return blnRtn;
                    }


                    // Newixのみの対象で
                    // 入力モードがキー入劣の場合は同じ値で登録されている解錠鍵がないかチェック
                    if ("NewIX" == m_ReleaseType && m_Output.rbUnlockKeyInput.Checked)
                    {
                        // The duplicate-key check runs only for this release type in key-input
                        // mode. The edited terminal's number is parsed from m_OutputTermSettingNo
                        // so it can be skipped.
                        int intOutputTermCnt = SSCommon.TryParseInt32(m_OutputTermSettingNo);
                        TerminalDataList datas = MainDataList.TerminalList;
                        string strInputUnlockKey = m_Output.txtAuthenticationKey.Text;
                        // Terminals 1..10 are skipped when they have no unlock-key name, no stored
                        // key, a stored usage other than "4", or are the terminal being edited.
                        // Any remaining terminal conflicts when its stored key equals the typed
                        // key.
                        for (int i = 0; i < 10; i++)
                        {
                            // 同じ解錠鍵が登録されていないかチェック
                            string strUnlockKeyName = m_OutputTermKeyNameList[i + 1].m_UnlockKey;
                            // 解錠鍵のキーはから。解錠鍵登録なし
                            if (string.IsNullOrEmpty(strUnlockKeyName))
                            {
                                continue;
                            }
                            // 解錠鍵のキーが存在しなかった場合。解錠鍵登録なし
                            if (datas.TerminalData.ContainsKey(strUnlockKeyName) == false)
                            {
                                continue;
                            }
                            // 解錠鍵登録データを取得 
                            string strNowUsageValue = m_OutputTermKeyNameList[i + 1].m_Usage;
                            string strNowUsage = SSCommon.TDataListRead(datas, strNowUsageValue);
                            // プライオリティ解錠錠チェック
                            if (strNowUsage != "4")
                            {
                                // プライオリティ解錠扉は解錠鍵登録とみなさない
                                continue;
                            }
                            // 今回更新対象側の端子の場合はチェックしない
                            if (intOutputTermCnt == i + 1)
                            {
                                continue;
                            }
                            // An empty stored key never conflicts, because of the IsNullOrEmpty
                            // test below.
                            string strNowValue = SSCommon.TDataListRead(datas, strUnlockKeyName);
                            // 入力された解錠鍵と同じ場合はエラー
                            if (strInputUnlockKey == strNowValue && !string.IsNullOrEmpty(strNowValue))
                            {
                                strMsg = MainDataList.TreeMenuNodes["CU_CONTACT_OUTPUT_1_NAME"].NodeText + SSConstLanguage.LanguageData.CmnBracketsClose;
                                string strItemName = m_Output.lblAuthenticationKeyItem.Text;
                                // 末尾のコロンは除く
                                if (':' == strItemName[strItemName.Length - 1])
                                {
                                    // A trailing colon is removed, so a label "Key:" appears as
                                    // "Key" in the duplicate message.
                                    strItemName = strItemName.Substring(0, strItemName.Length - 1);
                                }
                                strMsg = strMsg + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strItemName;
                                strMsg = MessageCommon.MsgWarSettingDuplicate.Replace("[ReplaceString]", strMsg);
                                m_Output.txtAuthenticationKey.SelectAll();
                                m_Output.txtAuthenticationKey.Focus();
                                return blnRtn;
                            }
                        }
                    }
                }

                // 週間スケジュールの入力チェック	
                if (!CheckOutputTermWeeklySchedule(ref strMsg))
                {
                    // The schedule check runs last and sets strMsg itself.
                    return blnRtn;
                }

                // Reached only when every output-terminal check has passed.
                blnRtn = true;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnRtn;
        }

        /// <summary>
        /// 週間スケジュールの入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true:OK/false:NG</returns>
        private bool CheckOutputTermWeeklySchedule(ref string strMsg)
        {
            // Starts true and turns false at the first bad row. The loops keep going after that,
            // so every row is still checked and coloured.
            bool blnRtn = true;
            BaseGrid tGrid = m_Output.gdWeeklySchedule;
            bool blnCheck = false;
            int intCol = 0;

            try
            {
                // Seven days, each using four columns that start at GetFirstCellColByDay(i). Rows
                // start at index 2, so rows 0 and 1 are never checked.
                for (int i = 0; i < 7; i++)
                {
                    // 1列目のセルを取得
                    intCol = GetFirstCellColByDay(i);

                    // 行のループ
                    for (int j = 2; j < tGrid.Rows.Count; j++)
                    {
                        // チェック
                        blnCheck = CheckOutputTermWeeklyScheduleOneData(j, intCol);
                        if (!blnCheck)
                        {
                            if (blnRtn)
                            {
                                // Only the first failing row is selected, across its four columns
                                // intCol..intCol + 3. Later failures get only the colour update.
                                blnRtn = false;
                                // エラーとなったセルをフォーカス
                                tGrid.Select(j, intCol, j, intCol + 4 - 1, true);
                            }
                        }

                        // Called with the result for every checked row, passing and failing alike.
                        SetOutputTermWeeklyScheduleBackColor(j, intCol, blnCheck);
                    }
                }

                if (!blnRtn)
                {
                    // One message covers the whole grid and is built once, after both loops have
                    // finished.
                    strMsg = MainDataList.TreeMenuNodes["CU_CONTACT_OUTPUT_1_NAME"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_Output.lblWeeklySchedule.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    tGrid.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnRtn;
        }

        /// <summary>
        /// 週間スケジュールの1項目チェック
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="firstCellCol">1列目のセル位置</param>
        /// <returns>true:OK/false:NG</returns>
        private bool CheckOutputTermWeeklyScheduleOneData(int row, int firstCellCol)
        {
            bool blnRtn = false;
            BaseGrid tGrid = m_Output.gdWeeklySchedule;
            int intCol = 0;
            int intCount = 0;

            try
            {
                // セルのループ
                for (int i = 0; i < 4; i++)
                {
                    // Checks the four consecutive cells of one day in this row.
                    intCol = firstCellCol + i;

                    // 現在のセルに値が入っているかどうか
                    if (!string.IsNullOrEmpty(SSCommon.TryParseString(tGrid.GetData(row, intCol))))
                    {
                        intCount++;
                        // intCount equals i + 1 only while every earlier cell was filled. A filled
                        // cell after an empty one therefore fails: for ["", "x", "", ""], i = 1
                        // gives a count of 1, not 2.
                        if (i + 1 != intCount)
                        {
                            // 空白設定値が入っているかどうかをチェック 例)設定[1]が未設定で設定[2]を入力した場合はNG
                            return blnRtn;
                        }
                    }
                    else
                    {
                        // An empty cell after any filled one also fails. Together with the test
                        // above, a row passes only when all four cells are empty or all four are
                        // filled; ["x", "", "", ""] fails at i = 1.
                        if (intCount != 0)
                        {
                            // 入力済みの後の空白は NG
                            return blnRtn;
                        }
                    }
                }

                // Reached only for a row whose four cells are all empty or all filled.
                blnRtn = true;
            }
            catch (Exception)
            {
                throw;
            }

            return blnRtn;
        }
        #endregion

        #region 整合性チェック処理
        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>true:OK/false:NG</returns>
        public bool IsConsistency(ref string strMsg)
        {
            bool blnRtn = false;

            try
            {
                // No consistency rule is evaluated, so this method returns true whenever it is
                // called.
                blnRtn = true;
            }
            catch (Exception e)
            {
                // Same reporting pattern as the other public checks: log through
                // SSCommon.MessageError, then rethrow.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            return blnRtn;
        }
        #endregion
    }
}
