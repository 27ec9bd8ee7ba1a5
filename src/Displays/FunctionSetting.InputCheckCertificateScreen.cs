/*
 * Validates the user's input in several areas of the Function settings form before the settings
 * are saved: one entry of the chime weekly schedule grid, the certificate signing request fields,
 * the IEEE 802.1X EAP credentials, the reception screen mode and the toilet link terminal. Each
 * check method reads its area's controls through the form's m_Chime, m_CSR, m_IEEE8021X,
 * m_ScreenMode and m_ToiletLink members and stops at the first failing field. On failure it
 * returns false and writes the text to show into the ref strMsg argument, so the caller only has
 * to display it. Outside the chime grid check, failures found directly in these methods also move
 * focus to the offending control. Some checks depend on m_DeviceTypeName, the screen mode check
 * needs an open SQLite connection for the group number lookup, and every exception is rethrown
 * unchanged.
 */
using System;
using SupportTool.Commons;
using System.IO;
using System.Windows.Forms;
using SupportTool.Transmissions;
using Renci.SshNet;
using System.Management;
using SupportTool.ConfigFiles;
using C1.Win.C1FlexGrid;
using System.Data.Common;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// Function設定情報 表示、更新
    /// </summary>
    public partial class FunctionSetting : SupportTool.Forms.ChildDisplay
    {
        #region 入力データの適合チェック
        /// <summary>
        /// チャイム設定機種毎定周報　一設定分の入力チェック
        /// </summary>
        /// <param name="row">行数</param>
        ///<param name="firstCellCol">定周報設定一項目目のセルの列番号</param>
        /// <param name="strMsg">メッセージテキスト</param>
        /// <returns>入力データ正常有無（正常：true、異常：false）</returns>
        /// <remarks>
        /// NGの場合は、メッセージと伴にコントロールにフォーカスします。
        /// </remarks>
        private bool IsInputChimeWeeklyScheduleOneData(int row, int firstCellCol, ref string strMsg)
        {
            //戻り値
            bool blnRet = false;

            // Reads the three adjacent cells of one schedule entry in the given row and decides by
            // how many of them are filled; the third cell holds the chime sound, which is looked
            // up in a sound dictionary. No control is focused here, so only the return value and
            // strMsg report the result. A strMsg that already holds text is never overwritten, so
            // the caller can pass in its own message.
            try
            {
                //定周報設定エリアGridBase参照
                SupportTool.Controls.BaseGrid griScd = this.m_Chime.gdWeeklySchedule;
                int targetCol = 0;
                int inputWeeklyScheduleCnt = 0;
                string strCellData = String.Empty;
                string strValue = String.Empty;
                // Counts the non-empty cells among the three columns; with firstCellCol 4, for
                // example, it reads columns 4, 5 and 6 of the row.
                for (int colCnt = 0; colCnt < 3; colCnt++)
                {
                    targetCol = firstCellCol + colCnt;

                    //セルの値の取得
                    strCellData = SSCommon.TryParseString(griScd.GetData(row, targetCol));
                    // A cell counts as filled only when its text is non-empty.
                    if (!String.IsNullOrEmpty(strCellData))
                    {
                        inputWeeklyScheduleCnt++;
                    }
                    // Only the last of the three cells, the chime sound, is kept for the
                    // dictionary checks below; the first two only add to the count.
                    if (2 == colCnt)
                    {
                        strValue = strCellData;
                    }

                }

                ///////////////
                //セルの同時入力チェック
                ///////////////
                if ((0 == inputWeeklyScheduleCnt) || (3 == inputWeeklyScheduleCnt))
                {
                    //全て未入力または全て入力
                    blnRet = true;

                    //チャイム音にデフォルト以外を指定されている場合、設定不許可
                    if (!String.IsNullOrEmpty(strValue))
                    {
                        //未入力でない場合
                        String strSound = SSCommon.GetDicsStringKey(ComboBoxItems.DefaultSoundVer3, strValue);
                        // With all three cells filled the entry passes unless the sound maps to
                        // key "0" in DefaultSoundVer3, which rejects it. With no cell filled
                        // strValue is empty, so this lookup is skipped and the empty entry passes.
                        if ("0" == strSound)
                        {
                            blnRet = false;

                            //任意のメッセージが無い場合
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                // Builds the message only when the caller passed none;
                                // [strReplace1] gets the chime sound label and [strReplace2] gets
                                // the DefaultSoundVer3 text for key "0".
                                strMsg = MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]", LanguageData.FuLblChimeSound);
                                strMsg = strMsg.Replace("[strReplace2]", ComboBoxItems.DefaultSoundVer3["0"]);
                            }
                        }
                    }
                }
                else if (1 == inputWeeklyScheduleCnt)
                {
                    //一部入力
                    if (!String.IsNullOrEmpty(strValue))
                    {
                        //未入力でない場合
                        string strSnd = string.Empty;
                        // With exactly one cell filled, the entry passes only when that cell is
                        // the sound cell and its value maps to key "0". The dictionary depends on
                        // the model: IX-EA, IX-EAT, IX-DVM and IX-FA use DefaultSoundVer3EA_FA,
                        // IX-SPMIC uses DefaultSoundVer3SPMIC, and every other model uses
                        // DefaultSoundVer3.
                        if ((this.m_DeviceTypeName == "IX-EA")
                            || (this.m_DeviceTypeName == "IX-EAT")
                            || (this.m_DeviceTypeName == "IX-DVM")
                            || (this.m_DeviceTypeName == "IX-FA"))
                        {
                        strSnd = SSCommon.GetDicsStringKey(ComboBoxItems.DefaultSoundVer3EA_FA, strValue);
                        }
                        else if (this.m_DeviceTypeName == "IX-SPMIC")
                        {
                            strSnd = SSCommon.GetDicsStringKey(ComboBoxItems.DefaultSoundVer3SPMIC, strValue);
                        }
                        else
                        {
                            strSnd = SSCommon.GetDicsStringKey(ComboBoxItems.DefaultSoundVer3, strValue);
                        }
                        // Any other key, or a single filled cell that is not the sound cell,
                        // leaves blnRet false, and the generic weekly schedule warning is set
                        // below.
                        if ("0" == strSnd)
                        {
                            blnRet = true;
                        }
                    }
                }
                else
                {
                    //フォーカス移動させない
                    blnRet = false;

                    //チャイム音にデフォルト以外を指定されている場合、設定不許可
                    if (!String.IsNullOrEmpty(strValue))
                    {
                        //未入力でない場合
                        String strSound = SSCommon.GetDicsStringKey(ComboBoxItems.DefaultSoundVer3, strValue);
                        // Exactly two filled cells always fail. This lookup only chooses the
                        // message: the not-updatable text when the sound maps to key "0",
                        // otherwise the generic warning set afterwards.
                        if ("0" == strSound)
                        {
                            blnRet = false;

                            //任意のメッセージが無い場合
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                strMsg = MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]", LanguageData.FuLblChimeSound);
                                strMsg = strMsg.Replace("[strReplace2]", ComboBoxItems.DefaultSoundVer3["0"]);
                            }
                        }
                    }
                }

                ///////////
                //任意のメッセージが無い場合のメッセージ設定
                ///////////
                if ((!blnRet) && string.IsNullOrEmpty(strMsg))
                {
                    // Any failure that reaches this point without a message gets the generic
                    // warning built from the weekly schedule key and the area's label text.
                    strMsg = CreateWarningMessage("FU_CHIME_WEEKLY_SCHED_SUN", this.m_Chime.lblWeeklySchedule.Text);
                }
            }
            catch (Exception)
            {
                // Exceptions from the grid or the helpers propagate unchanged, and no message is
                // set for them.
                throw;
            }

            return (blnRet);
        }

        /// <summary>
        /// CSR設定入力チェック
        /// </summary>
        /// <param name="strMsg">メッセージテキスト</param>
        /// <returns>入力データ正常有無（正常：true、異常：false）</returns>
        /// <remarks>
        /// NGの場合は、メッセージと伴にコントロールにフォーカスします。
        /// </remarks>
        private bool IsInputCSR(ref String strMsg)
        {
            //戻り値
            bool blnRet = false;

            // The CSR fields are checked in screen order: country, prefecture, municipality,
            // organization, department, common name. The first failure wins, so strMsg and focus
            // always refer to that field. Country, prefecture and organization are required: an
            // empty box is reported here, and a filled one goes to CheckCSRData.
            try
            {
                //入力エラーチェック 国名
                if (!String.IsNullOrEmpty(this.m_CSR.txtCountry.Text))
                {
                    if (!CheckCSRData(this.m_CSR.txtCountry, this.m_CSR.lblCountry.Text, ref strMsg))
                    {
                        this.m_CSR.txtCountry.SelectAll();
                        this.m_CSR.txtCountry.Focus();
                        return (blnRet);
                    }
                }
                else
                {
                    // Required-field message: the tree menu caption, a closing bracket, a
                    // hyphen-opening bracket and the field label are joined, then put into the
                    // update warning template at [ReplaceString].
                    strMsg = MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText;
                    strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_CSR.lblCountry.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    this.m_CSR.txtCountry.SelectAll();
                    this.m_CSR.txtCountry.Focus();
                    return (blnRet);
                }

                //入力エラーチェック 都道府県
                if (!String.IsNullOrEmpty(this.m_CSR.txtPrefectures.Text))
                {
                    if (!CheckCSRData(this.m_CSR.txtPrefectures, this.m_CSR.lblPrefectures.Text, ref strMsg))
                    {
                        this.m_CSR.txtPrefectures.SelectAll();
                        this.m_CSR.txtPrefectures.Focus();
                        return (blnRet);
                    }
                }
                else
                {
                    // Same required-field message shape as for the country, with the same
                    // FU_CSR_COUNTRY caption and the prefecture label.
                    strMsg = MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText;
                    strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_CSR.lblPrefectures.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    this.m_CSR.txtPrefectures.SelectAll();
                    this.m_CSR.txtPrefectures.Focus();
                    return (blnRet);
                }

                //入力エラーチェック　市区郡
                if (!CheckCSRData(this.m_CSR.txtMunicipality, this.m_CSR.lblMunicipality.Text, ref strMsg))
                {
                    // No emptiness test precedes this call, so an empty municipality goes to
                    // CheckCSRData like any other value. Whether it may be blank is decided there.
                    this.m_CSR.txtMunicipality.SelectAll();
                    this.m_CSR.txtMunicipality.Focus();
                    return (blnRet);
                }

                //入力エラーチェック　会社名
                if (!String.IsNullOrEmpty(this.m_CSR.txtOrganization.Text))
                {
                    if (!CheckCSRData(this.m_CSR.txtOrganization, this.m_CSR.lblOrganization.Text, ref strMsg))
                    {
                        this.m_CSR.txtOrganization.SelectAll();
                        this.m_CSR.txtOrganization.Focus();
                        return (blnRet);
                    }
                }
                else
                {
                    // The organization is required too and uses the same caption prefix, with its
                    // own label.
                    strMsg = MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText;
                    strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_CSR.lblOrganization.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    this.m_CSR.txtOrganization.SelectAll();
                    this.m_CSR.txtOrganization.Focus();
                    return (blnRet);
                }

                //入力エラーチェック　事業所名
                if (!CheckCSRData(this.m_CSR.txtDepartment, this.m_CSR.lblDepartment.Text, ref strMsg))
                {
                    // Department and common name are, like the municipality, passed to
                    // CheckCSRData even when empty.
                    this.m_CSR.txtDepartment.SelectAll();
                    this.m_CSR.txtDepartment.Focus();
                    return (blnRet);
                }

                //入力エラーチェック　コモンネーム
                if (!CheckCSRData(this.m_CSR.txtCommonName, this.m_CSR.lblCommonName.Text, ref strMsg))
                {
                    this.m_CSR.txtCommonName.SelectAll();
                    this.m_CSR.txtCommonName.Focus();
                    return (blnRet);
                }

                // Reached only after all six fields have passed.
                blnRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return (blnRet);
        }

        /// <summary>
        /// IEEE802設定入力チェック
        /// </summary>
        /// <param name="strMsg">メッセージテキスト</param>
        /// <returns>入力データ正常有無（正常：true、異常：false）</returns>
        /// <remarks>
        /// NGの場合は、メッセージと伴にコントロールにフォーカスします。
        /// </remarks>
        private bool IsInputIEEE802(ref String strMsg)
        {
            //戻り値
            bool blnRet = false;

            // Checks the EAP user name and then the password with the shared ErrChkCommon rules,
            // passing false as the last flag for both. Because the user name is checked first,
            // only the user name is reported when both are invalid.
            try
            {
                // One ErrChkCommon instance serves both checks and is created anew on each call.
                ErrChkCommon errChk = new ErrChkCommon();

                //入力エラーチェック EAPユーザID
                if (!errChk.IsNotErrInputData(this.m_IEEE8021X.txtEapUserName, this.m_IEEE8021X.lblEapUserName.Text, ref strMsg, false))
                {
                        this.m_IEEE8021X.txtEapUserName.Focus();
                        this.m_IEEE8021X.txtEapUserName.SelectAll();
                        return (blnRet);
                }

                //入力エラーチェック EAPパスワード
                if (!errChk.IsNotErrInputData(this.m_IEEE8021X.txtEapPassword, this.m_IEEE8021X.lblEapPassword.Text, ref strMsg, false))
                {
                        this.m_IEEE8021X.txtEapPassword.Focus();
                        this.m_IEEE8021X.txtEapPassword.SelectAll();
                        return (blnRet);
                }

                blnRet = true;

            }
            catch (Exception)
            {
                throw;
            }

            return (blnRet);
        }

        /// <summary>
        /// 画面モード設定入力チェック
        /// </summary>
        /// <param name="SqlConn">SQLite接続用オブジェクト </param>
        /// <param name="strMsg">メッセージテキスト</param>
        /// <returns>入力データ正常有無（正常：true、異常：false）</returns>
        /// <remarks>
        /// NGの場合は、メッセージと伴にコントロールにフォーカスします。
        /// </remarks>
        private bool IsInputScreenMode(System.Data.SQLite.SQLiteConnection SqlConn, ref String strMsg)
        {
            //戻り値
            bool blnRet = false;

            try
            {
                // Width and height receive the PNG size from ChkPNGFile; the same two variables
                // are reused for all three reception images.
                Int32 imagePxlCntWidth = 0;
                Int32 imagePxlCntHight = 0;

                //画面モード設定エリアが入力不可の場合（ver2のIEシリーズは、ラジオボタンが両方とも使用不可）
                if (!this.m_ScreenMode.rbScreenNormalMode.Enabled)
                {
                    //画面モード取得・設定のチェックを行う
                    blnRet = true;
                    // When the normal mode radio is disabled, the whole screen mode area is
                    // skipped and reported valid.
                    return (blnRet);
                }

                //画面モードが光案内以外を選択している場合
                if (!this.m_ScreenMode.rbScreenReceptionMode.Checked)
                {
                    //画面モード取得・設定のチェックを行う
                    blnRet = true;
                    // Only the reception mode is validated; any other selected mode passes without
                    // its text boxes or images being checked.
                    return (blnRet);
                }

                //入力エラーチェック 通常待受　名前文言
                ErrChkCommon errChk = new ErrChkCommon();
                // From here each check returns at its first failure, in on-screen order: name text
                // and font size, greeting line count, greeting text and font size, three images,
                // four guide wording boxes, then the group number.
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtNameText, this.m_ScreenMode.lblNameTextInput.Text, ref strMsg, false))
                {
                        this.m_ScreenMode.txtNameText.Focus();
                        this.m_ScreenMode.txtNameText.SelectAll();
                        return (blnRet);
                }

                //入力エラーチェック 通常待受　名前文言 文字の大きさ
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtNameFontSize, this.m_ScreenMode.lblNameFontSize.Text, ref strMsg, false))
                {
                        this.m_ScreenMode.txtNameFontSize.Focus();
                        this.m_ScreenMode.txtNameFontSize.SelectAll();
                        return (blnRet);
                }

                // The greeting may span at most 10 lines. Splitting on Environment.NewLine gives
                // the line count: text with 10 line breaks yields 11 parts and is rejected, while
                // 9 breaks (10 lines) passes. A trailing newline counts as one more, empty line.
                if (this.m_ScreenMode.txtGreetingText.Text.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None).Length > 10)
                {
                    //入力エラーチェック 挨拶 行数
                    strMsg = MessageCommon.MsgComWarNewlineMax.Replace("[strReplace2]", SSCommon.TryParseString(10));
                    // The newline limit template gets the number 10 and the greeting label.
                    strMsg = strMsg.Replace("[strReplace1]", LanguageData.FuLblReceiptGreetingSpace);
                    this.m_ScreenMode.txtGreetingText.Focus();
                    this.m_ScreenMode.txtGreetingText.SelectAll();
                    return (blnRet);
                }

                // The content check runs on the greeting with its newline codes removed by
                // DellNewlineCode, so the line breaks allowed above are not judged by the text
                // rules. This overload takes the box's key name and the text separately instead of
                // the control.
                string cr_code_ex_backup = SSCommon.DellNewlineCode(this.m_ScreenMode.txtGreetingText.Text);
                 //入力エラーチェック 受付の画面設定
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtGreetingText.KeyName, cr_code_ex_backup, this.m_ScreenMode.lblGreetingTextInput.Text, ref strMsg, false))
                {
                        this.m_ScreenMode.txtGreetingText.Focus();
                        this.m_ScreenMode.txtGreetingText.SelectAll();
                        return (blnRet);
                }

                //入力エラーチェック 受付の画面設定　挨拶 文字の大きさ
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtGreetingFontSize, this.m_ScreenMode.lblGreetingFontSize.Text, ref strMsg, false))
                {
                        this.m_ScreenMode.txtGreetingFontSize.Focus();
                        this.m_ScreenMode.txtGreetingFontSize.SelectAll();
                        return (blnRet);
                }

                //入力エラーチェック 受付１
                if (!NetworkCommon.CheckFileNameSize(this.m_ScreenMode.txtImageFilePath1.Text, false, true))
                {
                    // The first image's file name failed CheckFileNameSize with these flags; the
                    // message is built from the box's key name and the image label.
                    strMsg = CreateWarningMessage(this.m_ScreenMode.txtImageFilePath1.KeyName, this.m_ScreenMode.lblImage1.Text);
                        this.m_ScreenMode.txtImageFilePath1.Focus();
                        this.m_ScreenMode.txtImageFilePath1.SelectAll();
                        return (blnRet);
                }

                //ファイルパスの割り当てがない場合
                if (Path.GetFileName(this.m_ScreenMode.txtImageFilePath1.Text) != this.m_ScreenMode.txtImageFilePath1.Text)
                {
                    // ChkPNGFile is called only when the box holds more than a bare file name. For
                    // "C:\img\guide.png", GetFileName returns "guide.png", which differs, so the
                    // image is checked; "guide.png" alone or an empty box equals its own file name
                    // and skips the check. An accepted image must pass ChkPNGFile and measure 80
                    // to 480 pixels wide and 400 to 800 high, bounds inclusive.
                    if (!SSCommon.ChkPNGFile(this.m_ScreenMode.txtImageFilePath1.Text, ref imagePxlCntHight, ref imagePxlCntWidth)
                        || (imagePxlCntHight < 400) || (imagePxlCntHight > 800) || (imagePxlCntWidth < 80) || (imagePxlCntWidth > 480))
                    {
                        // The invalid image message names the first image through its LanguageData
                        // label.
                        strMsg = MessageCommon.MsgErrInvalidImage.Replace("[ReplaceString]", LanguageData.FuLblReceiptImage1);
                        this.m_ScreenMode.txtImageFilePath1.Focus();
                        this.m_ScreenMode.txtImageFilePath1.SelectAll();
                        return (blnRet);
                    }
                }

                //入力エラーチェック 受付２
                if (!NetworkCommon.CheckFileNameSize(this.m_ScreenMode.txtImageFilePath2.Text, false, true))
                {
                    // The second image follows the same file name and PNG size rules as the first,
                    // with its own key name and label.
                    strMsg = CreateWarningMessage(this.m_ScreenMode.txtImageFilePath2.KeyName, this.m_ScreenMode.lblImage2.Text);
                        this.m_ScreenMode.txtImageFilePath2.Focus();
                        this.m_ScreenMode.txtImageFilePath2.SelectAll();
                        return (blnRet);
                }

                //ファイルパスの割り当てがない場合
                if (Path.GetFileName(this.m_ScreenMode.txtImageFilePath2.Text) != this.m_ScreenMode.txtImageFilePath2.Text)
                {
                    if (!SSCommon.ChkPNGFile(this.m_ScreenMode.txtImageFilePath2.Text, ref imagePxlCntHight, ref imagePxlCntWidth)
                        || (imagePxlCntHight < 400) || (imagePxlCntHight > 800) || (imagePxlCntWidth < 80) || (imagePxlCntWidth > 480))
                    {
                        strMsg = MessageCommon.MsgErrInvalidImage.Replace("[ReplaceString]", LanguageData.FuLblReceiptImage2);
                        this.m_ScreenMode.txtImageFilePath2.Focus();
                        this.m_ScreenMode.txtImageFilePath2.SelectAll();
                        return (blnRet);
                    }
                }

                //入力エラーチェック 受付スペース
                if (!NetworkCommon.CheckFileNameSize(this.m_ScreenMode.txtSpaceImageFilePath.Text, false, true))
                {
                    // The space image is checked the same way as the two reception images.
                    strMsg = CreateWarningMessage(this.m_ScreenMode.txtSpaceImageFilePath.KeyName, this.m_ScreenMode.lblSpaceImage.Text);
                        this.m_ScreenMode.txtSpaceImageFilePath.Focus();
                        this.m_ScreenMode.txtSpaceImageFilePath.SelectAll();
                        return (blnRet);
                }

                //ファイルパスの割り当てがない場合
                if (Path.GetFileName(this.m_ScreenMode.txtSpaceImageFilePath.Text) != this.m_ScreenMode.txtSpaceImageFilePath.Text)
                {
                    if (!SSCommon.ChkPNGFile(this.m_ScreenMode.txtSpaceImageFilePath.Text, ref imagePxlCntHight, ref imagePxlCntWidth)
                        || (imagePxlCntHight < 400) || (imagePxlCntHight > 800) || (imagePxlCntWidth < 80) || (imagePxlCntWidth > 480))
                    {
                        strMsg = MessageCommon.MsgErrInvalidImage.Replace("[ReplaceString]", LanguageData.FuLblReceiptImageSpace);
                        this.m_ScreenMode.txtSpaceImageFilePath.Focus();
                        this.m_ScreenMode.txtSpaceImageFilePath.SelectAll();
                        return (blnRet);
                    }
                }

                //入力エラーチェック　光案内　氏名の部屋名文言
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtGeneralGuideName, this.m_ScreenMode.lblGeneralGuideName.Text, ref strMsg, false))
                {
                    // The four guide wording boxes use the same ErrChkCommon rules as the name
                    // text, and each focuses its own box on failure.
                    this.m_ScreenMode.txtGeneralGuideName.Focus();
                    this.m_ScreenMode.txtGeneralGuideName.SelectAll();
                    return (blnRet);
                }

                //入力エラーチェック 光案内　名前選択モード　名前文言
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtNameSelectName, this.m_ScreenMode.lblNameSelectName.Text, ref strMsg, false))
                {
                    this.m_ScreenMode.txtNameSelectName.Focus();
                    this.m_ScreenMode.txtNameSelectName.SelectAll();
                    return (blnRet);
                }

                //入力エラーチェック　光案内　部屋番号選択モード　名前文言
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtListSelectName, this.m_ScreenMode.lblListSelectName.Text, ref strMsg, false))
                {
                    this.m_ScreenMode.txtListSelectName.Focus();
                    this.m_ScreenMode.txtListSelectName.SelectAll();
                    return (blnRet);
                }

                //入力エラーチェック 光案内　部屋番号モード 部屋番号名文言
                if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtNumberName, this.m_ScreenMode.lblNumberName.Text, ref strMsg, false))
                {
                    this.m_ScreenMode.txtNumberName.Focus();
                    this.m_ScreenMode.txtNumberName.SelectAll();
                    return (blnRet);
                }

                //グループ番号が入力されている場合
                if (!String.IsNullOrEmpty(this.m_ScreenMode.txtGroupNumber.Text))
                {
                    //入力エラーチェック
                    if (!errChk.IsNotErrInputData(this.m_ScreenMode.txtGroupNumber, this.m_ScreenMode.lblGroupNumber.Text, ref strMsg, false))
                    {
                            // For a non-empty group number the format check runs before the
                            // database lookup, so CheckInputGroupData only sees text that passed
                            // ErrChkCommon.
                            this.m_ScreenMode.txtGroupNumber.Focus();
                            this.m_ScreenMode.txtGroupNumber.SelectAll();
                            return (blnRet);
                    }

                    //グループ番号のチェック
                    if (!SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, this.m_ScreenMode.txtGroupNumber.Text, this.m_ScreenMode.lblGroupNumber.Text, ref strMsg))
                    {
                        // CheckInputGroupData judges the entered group using SqlConn and the
                        // current terminal number SSCommon.g_TerminalNumber, and it receives
                        // strMsg by ref.
                        this.m_ScreenMode.txtGroupNumber.Focus();
                        this.m_ScreenMode.txtGroupNumber.SelectAll();
                        return (blnRet);
                    }
                }
                //グループ番号の必須チェック
                else if (IsNecessaryGeneralGuideGroupNumber())
                {
                    // リストコントローラ系と光案内表示端末とのみ同時設定時エラー
                    strMsg = MainDataList.HeaderCaptions[this.m_ScreenMode.txtGroupNumber.KeyName].Code2;

                    // An empty group number is an error only when
                    // IsNecessaryGeneralGuideGroupNumber returns true. The message starts with the
                    // header caption's Code2 text and appends the bracketed label only when the
                    // label has text.
                    if (!String.IsNullOrEmpty(this.m_ScreenMode.lblGroupNumber.Text))
                    {
                        strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_ScreenMode.lblGroupNumber.Text;
                    }

                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    // Only focus is set here; there is no SelectAll because the box is empty.
                    this.m_ScreenMode.txtGroupNumber.Focus();

                    return (blnRet);
                }

                // Every reception mode check has passed.
                blnRet = true;

            }
            catch (Exception)
            {
                throw;
            }

            return (blnRet);
        }

        

        /// <summary>
        /// 便所連動：設定入力チェック
        /// </summary>
        /// <param name="strMsg">メッセージテキスト</param>
        /// <returns>入力データ正常有無（正常：true、異常：false）</returns>
        /// <remarks>
        /// NGの場合は、メッセージと伴にコントロールにフォーカスします。
        /// </remarks>
        private bool IsInputToiletLink(ref String strMsg)
        {
            //戻り値
            bool blnRet = false;

            // Toilet link settings are validated only for IX-SPMIC; for any other device type the
            // block is skipped and the method returns true.
            try
            {
                ErrChkCommon errChk = new ErrChkCommon();

                //入力エラーチェック(IER及びカメラインタホンのみ　ステップ数を確認する必要あり)
                if ("IX-SPMIC" == this.m_DeviceTypeName)
                {
                    //接続チャンネルと端末名が同時に入力されているか
                    string tmpChannel = string.Empty;
                    string tmpName = string.Empty;

                    // The channel combo text and the first terminal name must be either both set
                    // or both empty.
                    tmpChannel = SSCommon.TryParseString(this.m_ToiletLink.cmbTermChannel01.Text);
                    tmpName = SSCommon.TryParseString(this.m_ToiletLink.txtTermTerminalName01.Text);

                    // Channel missing but name given: the message chains the tree caption, the
                    // terminal label and the channel label, each joined by close and hyphen-open
                    // brackets, and focus goes to the channel combo.
                    if ((String.IsNullOrEmpty(tmpChannel) && (!string.IsNullOrEmpty(tmpName))))
                    {
                        //接続チャンネルのみ未入力の場合
                        strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                        strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_ToiletLink.lblToiletLinkTerminal.Text;
                        strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_ToiletLink.lblTermChannel.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        this.m_ToiletLink.cmbTermChannel01.Focus();
                        return (blnRet);
                    }
                    else if ((!String.IsNullOrEmpty(tmpChannel)) && (string.IsNullOrEmpty(tmpName)))
                    {
                        //端末名称のみ未入力の場合
                        strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                        strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_ToiletLink.lblToiletLinkTerminal.Text;
                        strMsg += LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + this.m_ToiletLink.lblTermTerminalName.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);

                        // When only the name is missing, focus goes to the terminal selection
                        // button rather than to the name box.
                        this.m_ToiletLink.btnTermSelection01.Focus();
                        return (blnRet);
                    }
                    else if (!String.IsNullOrEmpty(tmpChannel))
                    {
                        //両方とも入力されている場合のみ
                        //IPアドレスがアドレス情報一覧上の情報か？

                        //IPアドレスの取得
                        string tmpIpv4Addr = string.Empty;
                        string tmpIpv6Addr = string.Empty;
                        string tmpNodeNo = string.Empty;

                        // Both filled: the terminal's IPv4 and IPv6 texts are turned into a node
                        // number by GetTerminalNodeNo. When both fields are empty, none of the
                        // three branches runs and checking continues with the indicator.
                        tmpIpv4Addr = SSCommon.TryParseString(this.m_ToiletLink.txtTermIpv4Addr01.Text);
                        tmpIpv6Addr = SSCommon.TryParseString(this.m_ToiletLink.txtTermIpv6Addr01.Text);

                        //ノード番号の取得
                        tmpNodeNo = SSCommon.GetTerminalNodeNo(tmpIpv4Addr, tmpIpv6Addr);

                        // IsRegisteredIpAddress decides from the node number, and the
                        // unregistered-address message names the terminal.
                        if (!errChk.IsRegisteredIpAddress(tmpNodeNo))
                        {
                            strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", this.m_ToiletLink.txtTermTerminalName01.Text);

                            this.m_ToiletLink.btnTermSelection01.Focus();
                            return (blnRet);
                        }
                    }

                    //呼出しインジケータの入力データチェック
                    if (!this.IsInputToiletLinkIndicator(ref strMsg))
                    {
                        // strMsg goes by ref to IsInputToiletLinkIndicator, and its false result
                        // is returned as it is.
                        return (blnRet);
                    }

                    //コールインタロックの入力データチェック
                    if (!this.m_ToiletLink.rbInterlockOn.Checked && !this.m_ToiletLink.rbInterlockOff.Checked)
                    {
                        // One of the call interlock on/off radios must be checked; focus goes to
                        // the interlock label.
                        strMsg = CreateWarningMessage(this.m_ToiletLink.rbInterlockOn.KeyName, this.m_ToiletLink.lblCallInterlock.Text);
                        this.m_ToiletLink.lblCallInterlock.Focus();
                        return (blnRet);
                    }

                    //インタロック時復帰方法の入力データチェック
                    if (!this.m_ToiletLink.rbLocalRecovery.Checked && !this.m_ToiletLink.rbCallRecovery.Checked)
                    {
                        // One of the local/call recovery radios must be checked in the same way;
                        // focus goes to the recovery method label.
                        strMsg = CreateWarningMessage(this.m_ToiletLink.rbLocalRecovery.KeyName, this.m_ToiletLink.lblRecoveryMethod.Text);
                        this.m_ToiletLink.lblRecoveryMethod.Focus();
                        return (blnRet);
                    }

                    //インタロック時復帰方法の、管理者復帰＋コールインタロック無設定はエラー
                    if (!this.m_ToiletLink.rbInterlockOn.Checked && this.m_ToiletLink.rbCallRecovery.Checked)
                    {
                        // Call recovery without interlock on is rejected. Interlock off with call
                        // recovery fails, interlock on with call recovery passes, and local
                        // recovery passes with either interlock setting.
                        strMsg = MessageCommon.MsgWarTermNotDataCombination;
                        this.m_ToiletLink.lblRecoveryMethod.Focus();
                        return (blnRet);
                    }



                }

                //ここまでくればチェック正常
                blnRet = true;

            }
            catch (Exception)
            {
                throw;
            }

            return (blnRet);
        }
        #endregion 入力データの適合チェック
    }
}
