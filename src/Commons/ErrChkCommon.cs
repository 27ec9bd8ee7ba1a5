/*
 * Validates values entered on the tool's settings screens against per-key rules held in
 * MainDataList.InputStyle and the current language code in MainDataList.SupportData.Language.
 * IsNotErrInputData is the outer entry point and turns a failed check into a display message. It
 * calls IsInputItem, which first runs IsStringFormat (required flag, maximum length and value,
 * reserved '&' sequences, data-type format) and then checks the minimum length and value.
 * IsStringFormat passes text data types to IsInputItemLang and IPv6 addresses to IsValueHostIPv6,
 * and both length checks count with ByteCount, whose rule depends on the language code. Most
 * failures are written to SSCommon.WriteLog and reported as false, while CheckRtpPortNumber,
 * IsDivideHundred and IsUnjustString are standalone checks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// エラーチェック共通クラス
    /// </summary>
    public partial class ErrChkCommon
    {
        /// <summary>
        /// バイト数取得
        /// </summary>
        /// <param name="strValue">入力文字列</param>
        /// <returns>エラー時戻り値：-1</returns>
        public int ByteCount(string strValue)
        {
            int iResult = -1;
            try
            {
                // The counting rule is chosen by the language code, which is compared as text, so
                // any code not listed falls to the default branch.
                switch (MainDataList.SupportData.Language)
                {
                    case "1":
                        // Counts the bytes the whole string takes in Shift_JIS, where an ASCII
                        // letter counts 1.
                        iResult = Encoding.GetEncoding("Shift_JIS").GetByteCount(strValue);
                        break;

                    case "7":
                    case "6":
                        // Counts per text element (user-perceived character) through StringInfo,
                        // so a surrogate pair or a base character with combining marks is treated
                        // as one unit rather than as separate UTF-16 chars.
                        iResult = 0;
                        StringInfo stringInfo = new StringInfo(strValue);

                        for(int i = 0; i < stringInfo.LengthInTextElements; i++)
                        {
                            String strSub = stringInfo.SubstringByTextElements(i, 1);

                            // An element made of two or more UTF-16 chars counts 2, whatever its
                            // UTF-8 size.
                            if(strSub.Length >= 2)
                            {
                                iResult = (iResult + 2);
                                continue;
                            }
                            // A single char that is ASCII (one UTF-8 byte) counts 1. A non-ASCII
                            // char goes to the pattern test below.
                            if(Encoding.GetEncoding("UTF-8").GetByteCount(strSub) >= 2)
                            {
                                if(Regex.IsMatch(strSub, "^[a-zA-Z0-9(\\u0080-\\u07FA)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$"))
                                {
                                    iResult++;
                                    continue;
                                }
                                iResult = (iResult + 2);
                            }
                            else
                            {
                                iResult++;
                            }
                        }
                        break;
                    case "5":
                    case "2":
                    case "3":
                    case "4":
                        // Plain UTF-8 byte count of the whole string, so "aé" gives 3 here.
                        iResult = Encoding.GetEncoding("UTF-8").GetByteCount(strValue);
                        break;
                    default:
                        // An unknown language code is logged and yields -1, the same value callers
                        // get when an exception occurs.
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::MainDataList.SupportData.Language=[" + MainDataList.SupportData.Language + "] Nothing");
                        iResult = -1;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a null strValue reaching the encoder or StringInfo, is
                // logged and not rethrown. The method returns -1 instead.
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                iResult = -1;
            }
            return iResult;
        }

        /// <summary>
        /// Checks a per-item raise value against an RTP port range. It returns 0 when valid, -2
        /// when the start port is above the end port, and -3 when iPort exceeds end minus start.
        /// With start 5000 and end 5100 the span is 100, so iPort 100 gives 0 and 101 gives -3. The
        /// initial -1 is never returned, because every path assigns a code and exceptions are
        /// rethrown.
        /// </summary>
        public int CheckRtpPortNumber(string strStartPort, string strEndPort, int iPort)
        {
            int iResult = -1;
            try
            {
                int iStartPort = SSCommon.TryParseInt32(strStartPort);
                int iEndPort = SSCommon.TryParseInt32(strEndPort);

                // Equal start and end ports pass this test and give a span of 0, so only an iPort
                // of 0 or less is then accepted.
                if (iStartPort > iEndPort)
                {
                    iResult = -2;       // 下限値　＞　上限値
                    return iResult;
                }

                int iMaxSettingPortRasie = iEndPort - iStartPort;

                if (iPort > iMaxSettingPortRasie)
                {
                    iResult = -3;       // 各レイズ　＞　RTP最大ポート番号 - RTP最小ポート番号
                    return iResult;
                }

                iResult = 0;
            }
            catch (Exception)
            {
                throw;
            }
            return iResult;
        }

        /// <summary>
        /// ErrChkCommon.
        /// </summary>
        /// <param name="strKeyName">定義ファイルのキー名（Ex="SYSTEM_DATA_NETWORK_ADDRESS"）</param>
        /// <param name="strValue">入力文字列。</param>
        /// <param name="strDispName">メッセージに出力するタイトル（Ex="KEY_TITLE_NETWORK_ADDRESS"）</param>
        /// <param name="rMsg">メッセージボックスに表示するメッセージ</param>
        /// <param name="blnIXFlg">IXの場合はTrue。</param>
        /// <returns>正常値/不正な値は false戻し</returns>
        public bool IsNotErrInputData(string strKeyName, string strValue, string strDispName, ref string rMsg, bool blnIXFlg = false)
        {
            bool blnResult = false;
            try
            {
                // Cleared first so that a true result always leaves rMsg empty, even if the caller
                // passed in an earlier message.
                rMsg = string.Empty;
                // A blank key, or a key with no InputStyle entry, has no rules, so the value is
                // accepted without any check.
                if (string.IsNullOrEmpty(strKeyName))
                {
                    blnResult = true;
                    return blnResult;
                }

                if (!MainDataList.InputStyle.ContainsKey(strKeyName))
                {
                    blnResult = true;
                    return blnResult;
                }

                // All rule checks happen in IsInputItem. This method only turns a failure into a
                // message.
                if (!IsInputItem(strKeyName, strValue, blnIXFlg))
                {
                    // The message names the item by its header caption's Code2. A non-empty
                    // strDispName is appended between the language's bracket-close and
                    // hyphen-bracket-open strings, and the result replaces "[ReplaceString]" in
                    // the update warning template before false is returned.
                    string strDispKey = MainDataList.HeaderCaptions[strKeyName].Code2;
                    rMsg = strDispKey;
                    if (!string.IsNullOrEmpty(strDispName))
                    {
                        rMsg += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strDispName;
                    }
                    rMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", rMsg);        // 画面で表示されている全体文言を使ってメッセージ作成
                    return blnResult;
                }
                blnResult = true;
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }

        /// <summary>
        /// 100の倍数かどうかチェック
        /// </summary>
        /// <param name="strInput">入力値</param>
        /// <returns>正常値</returns>
        public bool IsDivideHundred(string strInput)
        {
            bool blnResult = false;
            try
            {
                // Parses the text and tests the remainder by 100: "1200" and "0" pass, and "150"
                // fails. In C# the remainder takes the sign of the dividend, so "-200" passes and
                // "-150" (remainder -50) fails.
                int iCurVal = SSCommon.TryParseInt32(strInput);
                if (iCurVal % 100 != 0)
                {
                    return blnResult;
                }
                blnResult = true;
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }

        /// <summary>
        /// 不正な記号取得
        /// </summary>
        /// <param name="strValue">入力データ</param>
        /// <returns>不正な入力時のメッセージ/正常値空文字</returns>
        public string IsUnjustString(string strValue)
        {
            // Returns an empty string when none of the reserved '&' patterns is found, and
            // otherwise the message of the first test that matches, in the order below. For "&&&x"
            // the leading-'&' test wins, so the ampersand message is returned rather than the
            // separator message.
            string rMsg = string.Empty;
            try
            {
                // A null strValue throws at this call, and the exception is logged and rethrown by
                // the catch block.
                if (strValue.StartsWith("&"))
                {
                    rMsg = MessageCommon.MsgComErrWithAmpersand;
                    return rMsg;
                }

                if (strValue.EndsWith("&"))
                {
                    rMsg = MessageCommon.MsgComErrWithAmpersand;
                    return rMsg;
                }

                // Three ampersands anywhere in the text give the separator message, and "#&#"
                // gives the newline-conversion message. IsStringFormat applies the same four tests
                // but produces no message.
                if (strValue.IndexOf("&&&") > -1)
                {
                    rMsg = MessageCommon.MsgComErrSeparatorData;
                    return rMsg;
                }

                if (strValue.IndexOf("#&#") > -1)
                {
                    rMsg = MessageCommon.MsgComErrNewlineConvertCode;
                    return rMsg;
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            return rMsg;
        }

        /// <summary>
        /// 入力項目がマスターに記載の仕様チェック
        /// </summary>
        /// <param name="tstrKeyName">キー名.</param>
        /// <param name="tstrValue">入力値</param>
        /// <param name="blnMaskChgFlg">IXのMASK仕様ではTrue</param>
        /// <returns>正常値</returns>
        public bool IsInputItem(string tstrKeyName, string tstrValue, bool blnMaskChgFlg = false)
        {
            bool blnResult = false;
            try
            {
                // Unlike IsNotErrInputData, which accepts such a key, a key with no InputStyle
                // entry is a failure here.
                if(!MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    blnResult = false;
                    return blnResult;
                }
                InputStyleList style = MainDataList.InputStyle[tstrKeyName];

                // Format, maximum length and maximum value are checked first by IsStringFormat.
                // The minimum checks below run only when that passes, and an IsStringFormat
                // failure is returned as it is.
                blnResult = IsStringFormat(tstrKeyName, tstrValue, blnMaskChgFlg);
                if (blnResult)
                {
                    // 未入力
                    if (string.IsNullOrEmpty(tstrValue))
                    {
                        // An empty value that is not required stops here as valid, so the minimum
                        // length and value never apply to it.
                        if (!style.InputRequired)
                        {
                            blnResult = true;
                        }
                        else
                        {
                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] InputRequired True");
                        }
                        return blnResult;
                    }

                    int iCnt = 0;
                    // SI_USR_SOUND_SET_NAME is measured in UTF-16 chars and every other key with
                    // ByteCount, the same unit IsStringFormat uses for the maximum. For "aé", that
                    // is 2 chars, or 3 bytes under a UTF-8 language code.
                    if (tstrKeyName == "SI_USR_SOUND_SET_NAME")
                    {
                        iCnt = tstrValue.Length;         // 最大数を文字数（半角とみなす）から取得
                    }
                    else
                    {
                        iCnt = ByteCount(tstrValue);
                    }

                    // 最小数
                    if (style.MinLength != -1 && iCnt < style.MinLength)
                    {
                        // Reached when MinLength is set (not -1) and the count is below it. For
                        // example, MinLength 4 rejects a value counting 3.
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] iCnt < style.MinLength=[" + iCnt + "<" + style.MinLength + "]");
                        blnResult = false;
                        return blnResult;
                    }
                    // 下限数
                    if (style.MinInput >= 0 && style.MinInput > SSCommon.TryParseInt32(tstrValue))
                    {
                        // Reached when MinInput is 0 or more and is greater than the parsed value,
                        // so MinInput 10 rejects "5". A negative MinInput turns this check off.
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] MinInput > tstrValue=[" + style.MinInput + ">" + SSCommon.TryParseInt32(tstrValue) + "]");
                        blnResult = false;
                        return blnResult;
                    }
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            return blnResult;
        }

        /// <param name="strKeyName">キー名</param>
        /// <param name="strValue">入力文字列</param>
        /// <param name="strDataType">参照する定型。</param>
        /// <param name="blnMaskChgFlg">特定の入力文字においてブラウザからの仕様で変更ありの場合、Trueにて呼び出す。</param>
        /// <returns>正常値/不正な値は false戻し</returns>
        public bool IsInputItemLang(string strKeyName, string strValue, string strDataType, bool blnMaskChgFlg = false)
        {
            // Checks strValue against a character mask chosen from strDataType and the language
            // code. For codes "7", "6" and "1" the text types are checked by the IsNotMask
            // helpers. For other codes a fixed pattern is used, and blnMaskChgFlg selects the
            // alternative set. A mask that is still empty after the switch is filled from the
            // key's DataTypeList entry for strDataType, so a value can be checked first by a
            // helper and then by a configured pattern.
            bool blnResult = false;
            try
            {
                // An empty mask after the switch means the configured pattern is used, while a
                // mask set in the switch takes its place.
                string strMask = string.Empty;

                switch (strDataType)
                {
                    case "StringText":
                        if (MainDataList.SupportData.Language.Equals("7")
                                 || MainDataList.SupportData.Language.Equals("6")
                                 || MainDataList.SupportData.Language.Equals("1"))
                        {
                            // For these codes the helper decides first. On success strMask stays
                            // empty, so the configured pattern for strDataType is still applied
                            // after the switch.
                            if (!IsNotMaskLetters(strValue))
                            {
                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + strKeyName + ":" + strDataType + "] IsMatch false");
                                return blnResult;
                            }
                        }
                        else
                        {
                            if (blnMaskChgFlg)
                            {
                                // Every fixed pattern is anchored with ^ and $ and uses '+', so it
                                // needs at least one character. An empty value never reaches here
                                // from IsStringFormat.
                                strMask = "^[a-zA-Z0-9(\\xC0-\\xC2)(\\xC4-\\xCF)(\\xD1-\\xD4)(\\xD6)(\\xD8-\\xDC)(\\xE0-\\xE2)(\\xE4-\\xEF)(\\xF1-\\xF4)(\\xF6)(\\xF8)(\\xDF)(\\xF9-\\xFC)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$";
                            }
                            else
                            {
                                strMask = "^[a-zA-Z0-9(\\u0080-\\u07FA)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$";
                            }
                        }
                        break;
                    case "StringTextFile":
                        if (MainDataList.SupportData.Language.Equals("7")
                                 || MainDataList.SupportData.Language.Equals("6")
                                 || MainDataList.SupportData.Language.Equals("1"))
                        {
                            if (!IsNotMaskLettersFile(strValue))
                            {
                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + strKeyName + ":" + strDataType + "] IsMatch false");
                                return blnResult;
                            }
                        }
                        else
                        {
                            if (blnMaskChgFlg)
                            {
                                strMask = "^[a-zA-Z0-9(\\xC0-\\xC2)(\\xC4-\\xCF)(\\xD1-\\xD4)(\\xD6)(\\xD8-\\xDC)(\\xE0-\\xE2)(\\xE4-\\xEF)(\\xF1-\\xF4)(\\xF6)(\\xF8)(\\xDF)(\\xF9-\\xFC)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$";
                            }
                            else
                            {
                                // The file variant's default pattern differs from StringText's: it
                                // admits '#', and it leaves out the double quote, '/' and ':'.
                                strMask = "^[a-zA-Z0-9(\\u0080-\\u07FA)(\\x20)(\\t)(\\n)(\\r)(\\f)!#$%&().;?@_+-]+$";
                            }
                        }
                        break;
                    case "StringTextUploadFile":
                        // Only the bare file name is checked, because directory and extension are
                        // removed first. C:\data\tone.wav is tested as "tone", and the stripped
                        // name is also what the configured pattern sees after the switch.
                        strValue = Path.GetFileNameWithoutExtension(strValue);
                        if (MainDataList.SupportData.Language.Equals("7")
                         || MainDataList.SupportData.Language.Equals("6")
                         || MainDataList.SupportData.Language.Equals("1"))
                        {
                            if (!IsNotMaskUploadFile(strValue))
                            {
                                return blnResult;
                            }
                        }
                        else
                        {
                            // For other languages an upload name allows letters, digits, the
                            // listed range, whitespace and only the symbols !#$%.@_+-.
                            // blnMaskChgFlg has no effect for this type.
                            strMask = "^[a-zA-Z0-9\\u0080-\\u07FA\\x20\\t\\n\\r\\f!#$%.@_+-]+$";
                        }
                        break;
                    case "StringTextAll":
                        if (MainDataList.SupportData.Language.Equals("7")
                                 || MainDataList.SupportData.Language.Equals("6")
                                 || MainDataList.SupportData.Language.Equals("1"))
                        {
                            if (!IsNotMaskLettersAll(strValue))
                            {
                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + strKeyName + ":" + strDataType + "] IsMatch false");
                                return blnResult;
                            }
                        }
                        else
                        {
                            if (blnMaskChgFlg)
                            {
                                strMask = "^[a-zA-Z0-9(\\xC0-\\xC2)(\\xC4-\\xCF)(\\xD1-\\xD4)(\\xD6)(\\xD8-\\xDC)(\\xE0-\\xE2)(\\xE4-\\xEF)(\\xF1-\\xF4)(\\xF6)(\\xF8)(\\xDF)(\\xF9-\\xFC)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$";
                            }
                            else
                            {
                                // StringTextAll's default pattern admits the widest symbol set of
                                // the text types, including '*', ',', square brackets, braces and
                                // the backquote.
                                strMask = "^[a-zA-Z0-9(\\u0080-\\u07FA)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!#$%&()*,./:;?@\\[\\]^_`{|}~+-<=>]+$";
                            }
                        }
                        break;
                    default:
                        // ふりがなへのひらがな、カタカナ入力対応暫定
                        if (strKeyName.Equals("BI_DEVICE_PRONUNCIATION_NAME")
                            || strKeyName.Equals("SI_CALL_GROUP_INFO_KANA")
                            || strKeyName.Equals("SI_OTHER_PRODUCT_BOOK_KANA")
                            || strKeyName.Equals("SI_ADDRESS_BOOK_KANA"))
                        {
                            // For the four listed kana keys, code "1" leaves strMask empty so the
                            // configured pattern applies, and codes "7" and "6" get the fixed
                            // pattern below. Any other code sets blnResult to true, which skips
                            // every pattern test and accepts the value. All other keys leave the
                            // switch with an empty mask.
                            if (!MainDataList.SupportData.Language.Equals("1"))
                            {
                                if (MainDataList.SupportData.Language.Equals("7")
                                    || MainDataList.SupportData.Language.Equals("6"))
                                {
                                    strMask = "^[a-zA-Z0-9(\\xDC)(\\xFC)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$";
                                }
                                else
                                {
                                    blnResult = true;
                                }
                            }
                        }
                        break;
                }

                // blnResult can be true here only when the kana branch accepted the value
                // outright.
                if (!blnResult)
                {
                    if (string.IsNullOrEmpty(strMask)
                        && MainDataList.InputStyle.ContainsKey(strKeyName))
                    {
                        // With no fixed mask and a style present, the pattern stored under
                        // strDataType is used. A key with no style and no mask is accepted without
                        // a test.
                        strMask = MainDataList.InputStyle[strKeyName].DataTypeList[strDataType];
                    }
                    // An empty configured pattern also means no test, so the value is accepted.
                    if (!string.IsNullOrEmpty(strMask)
                        && !Regex.IsMatch(strValue, strMask))
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType:strMask=[" + strKeyName + ":" + strDataType + ":" + strMask + "] IsMatch false");
                        return blnResult;
                    }
                }

                blnResult = true;
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            return blnResult;
        }

        /// <summary>
        /// 文字仕様チェック
        /// </summary>
        /// <param name="tstrKeyName">キー名.</param>
        /// <param name="tstrValue">入力値</param>
        /// <param name="blnMaskChgFlg">IXのMASK仕様ではTrue</param>
        /// <returns>正常値</returns>
        public bool IsStringFormat(string tstrKeyName, string tstrValue, bool blnMaskChgFlg = false)
        {
            // Runs the per-key checks in a fixed order and stops at the first failure: style
            // present, required/empty, maximum length, maximum value, reserved '&' sequences, then
            // the format for style.DataType. It returns true when all of them pass. A DataType
            // with no entry in DataTypeList fails, unless the DataType itself is empty.
            bool blnResult = false;
            try
            {
                if (!MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    blnResult = false;
                    return blnResult;
                }
                InputStyleList style = MainDataList.InputStyle[tstrKeyName];

                // A local copy, so the cap below applies to this call only and leaves the shared
                // style unchanged.
                int iMaxLength = style.MaxLength;
                string targetHost = string.Empty;
                switch (tstrKeyName)
                {
                    case "MON_TNO":
                    case "BI_NODE_NO":
                    case "DS_SPEEDDIAL_BTN_1_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_2_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_3_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_4_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_5_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_6_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_7_MON_TNO":
                    case "DS_SPEEDDIAL_BTN_8_MON_TNO":
                    case "DS_SCAN_MONITORING_TNO":
                        // For these terminal-number keys the limit becomes 5 when a limit is set
                        // and SSCommon.IsExistExtendMode() returns false. In extend mode the
                        // configured MaxLength stays, and -1 (no limit) is never replaced.
                        if (-1 != iMaxLength && !SSCommon.IsExistExtendMode())
                        {
                            iMaxLength = 5; // 標準モデル以外は、最大の文字長 : 5
                        }
                        break;
                    default:
                        break;
                }

                // 未入力
                if (string.IsNullOrEmpty(tstrValue))
                {
                    // An empty value is decided by InputRequired alone, so no length, value or
                    // format test applies to it.
                    if (!style.InputRequired)
                    {
                        blnResult = true;
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] InputRequired True");
                    }
                    return blnResult;
                }

                int iCnt = 0;
                if (tstrKeyName == "SI_USR_SOUND_SET_NAME")
                {
                    // Counted in the same unit as the minimum in IsInputItem, so both bounds
                    // compare like with like.
                    iCnt = tstrValue.Length;         // 最大数を文字数（半角とみなす）から取得
                }
                else
                {
                    iCnt = ByteCount(tstrValue);
                }

                // 最大数
                if ((-1 != iMaxLength) && (iCnt > iMaxLength))
                {
                    // A count over the limit fails. For example, MaxLength 5 rejects "123456",
                    // which counts 6.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] MaxLength Over iCnt > MaxLength=[" + iCnt + ">" + style.MaxLength + "]");
                    blnResult = false;
                    return blnResult;
                }
                // 上限数
                if (style.MaxInput > 0 && style.MaxInput < SSCommon.TryParseInt32(tstrValue))
                {
                    // A MaxInput above 0 sets an upper bound on the parsed integer, so MaxInput
                    // 100 rejects "150". A MaxInput of 0 or less turns the check off.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] MaxInput < tstrValue=[" + style.MaxInput + "<" + SSCommon.TryParseInt32(tstrValue) + "]");
                    blnResult = false;
                    return blnResult;
                }

                if (tstrValue.StartsWith("&"))
                {
                    // The same reserved '&' rules as IsUnjustString. Here they are only logged and
                    // reported as false.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] StartsWith &");
                    blnResult = false;
                    return blnResult;
                }

                if (tstrValue.EndsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] EndsWith &");
                    blnResult = false;
                    return blnResult;
                }

                if (tstrValue.IndexOf("&&&") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] IndexOf [&&&]");
                    blnResult = false;
                    return blnResult;
                }

                if (tstrValue.IndexOf("#&#") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName=[" + tstrKeyName + "] IndexOf [#&#]");
                    blnResult = false;
                    return blnResult;
                }

                // Format checks run only when style.DataType has an entry in DataTypeList, even
                // for the cases below that never read that entry.
                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    if (!style.InputRequired
                        && string.IsNullOrEmpty(tstrValue))
                    {
                        // 来ないでしょう。。。
                        blnResult = true;
                    }
                    else
                    {
                        switch (style.DataType)
                        {
                            case "IPv6":
                            case "IPv6Server":
                            case "IPv6Multi":

                                IPAddress outipAddress = null;
                                // The value must parse as an IP address with IPAddress.TryParse
                                // before IsValueHostIPv6 checks its range for the DataType.
                                if (!IPAddress.TryParse(tstrValue, out outipAddress))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] style.DataType false");
                                    blnResult = false;
                                    return blnResult;
                                }
                                else
                                {
                                    blnResult = IsValueHostIPv6(tstrValue, style.DataType);
                                    if (!blnResult)
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IsValueHostIPv6 false");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }

                                break;
                            case "HEXA":
                                {
                                    // Requires "0x" followed by two uppercase hex digits. The
                                    // pattern has no ^ or $, so "0x1F" and "a0x1Fb" both pass,
                                    // while "0x1f" fails.
                                    if (!Regex.IsMatch(tstrValue, "[0]{1}[x]{1}[0-9A-F]{2}"))
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IsMatch false");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                break;
                            case "HostIPv4":
                            case "HostSymIPv4":
                                // Text made only of digits and dots is treated as an IPv4 address
                                // and handed to CheckIPv4AddrOctCheck. Anything else is handled as
                                // a host name.
                                if (Regex.IsMatch(tstrValue, "^[0-9.]+$"))
                                {
                                    blnResult = CheckIPv4AddrOctCheck(tstrKeyName, tstrValue);
                                    if (!blnResult)
                                    {
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                else
                                {
                                    // With blnMaskChgFlg set, a HostSymIPv4 host name is matched
                                    // with the HostIPv4 pattern, and the three IPv4 SIP address
                                    // keys refuse host names outright. Otherwise the style's own
                                    // pattern is used.
                                    if (blnMaskChgFlg && style.DataType.Equals("HostSymIPv4"))
                                    {
                                        targetHost = "HostIPv4";
                                        if (tstrKeyName.Equals("NE_IPV4_PRIMARY_SIP_ADDR")
                                             || tstrKeyName.Equals("NE_IPV4_SECONDARY_SIP_ADDR")
                                             || tstrKeyName.Equals("NE_IPV4_TERTIARY_SIP_ADDR"))
                                        {
                                            // IPv4 SIP ADDR IX以外は、ホスト名も設定可能としている。
                                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] Hostname is impossible of setting");
                                            blnResult = false;
                                            return blnResult;
                                        }
                                    }
                                    else
                                    {
                                        targetHost = style.DataType;
                                    }

                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[targetHost]))
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IsMatch false");
                                        blnResult = false;
                                        return blnResult;
                                    }

                                    // For the IPv4 syslog address, a value that matches the
                                    // pattern is still refused when it contains a double quote.
                                    if ((tstrKeyName == "ME_IPV4_SYSLOG_ADDR") && Regex.IsMatch(tstrValue, style.DataTypeList[targetHost]) && tstrValue.IndexOf("\"") > -1)
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IPv4Host Input Error : NO_USE_DOUBLE_QUOTATION");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                break;
                            case "HostIPv6Server":
                            case "HostIPv6Client":
                            case "HostSymIPv6Server":
                                IPAddress outipAddress2 = null;
                                // Pure digits are kept off the address path, because
                                // IPAddress.TryParse also accepts a bare number such as "123" as
                                // an IPv4 address. They are handled as host names instead. A
                                // parsed address returns the IsValueHostIPv6 result directly, so
                                // the checks after the switch are skipped.
                                if (!Regex.IsMatch(tstrValue, "^[0-9]+$") && IPAddress.TryParse(tstrValue, out outipAddress2))
                                {
                                    blnResult = IsValueHostIPv6(tstrValue, style.DataType);
                                    return blnResult;
                                }
                                else
                                {
                                    // Host names follow the same rules as the IPv4 branch: the
                                    // HostIPv6Server pattern under blnMaskChgFlg, and no host
                                    // names for the three IPv6 SIP keys.
                                    if (blnMaskChgFlg && style.DataType.Equals("HostSymIPv6Server"))
                                    {
                                        targetHost = "HostIPv6Server";
                                        if (tstrKeyName.Equals("NE_IPV6_PRIMARY_SIP_ADDR")
                                             || tstrKeyName.Equals("NE_IPV6_SECONDARY_SIP_ADDR")
                                             || tstrKeyName.Equals("NE_IPV6_TERTIARY_SIP_ADDR"))
                                        {
                                            // IPv6 SIP ADDR IX以外は、ホスト名も設定可能としている。
                                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] Hostname is impossible of setting");
                                            blnResult = false;
                                            return blnResult;
                                        }
                                    }
                                    else
                                    {
                                        targetHost = style.DataType;
                                    }

                                    // A host name must match the pattern and must not contain ':'.
                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[targetHost])
                                        || tstrValue.IndexOf(":") > -1)
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IPv6Host Input Error : NO_USE_COLON");
                                        blnResult = false;
                                        return blnResult;
                                    }

                                    // For the IPv6 syslog address, a matching host name is still
                                    // refused when it contains a double quote.
                                    if ((tstrKeyName == "ME_IPV6_SYSLOG_ADDR") && Regex.IsMatch(tstrValue, style.DataTypeList[targetHost]) && tstrValue.IndexOf("\"") > -1)
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IPv6Host Input Error : NO_USE_DOUBLE_QUOTATION");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                break;

                            case "Host":
                                // A plain host name is only matched against its configured
                                // pattern.
                                if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType=[" + tstrKeyName + ":" + style.DataType + "] IsMatch false");
                                    blnResult = false;
                                    return blnResult;
                                }
                                break;
                            case "SmtpServer":
                                // blnMaskChgFlg switches to the SmtpServerIX pattern. When
                                // MainDataList.SystemData.Transmission is "IPv4", a ':' is refused
                                // as well, and otherwise only the pattern is checked.
                                if (blnMaskChgFlg)
                                {
                                    targetHost = "SmtpServerIX";
                                }
                                else
                                {
                                    targetHost = style.DataType;
                                }

                                if ("IPv4" == MainDataList.SystemData.Transmission)
                                {
                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[targetHost])
                                        || tstrValue.IndexOf(":") > -1)
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType:Transmission=[" + tstrKeyName + ":" + style.DataType + ":" + MainDataList.SystemData.Transmission + "] IPv4Host Input Error");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                else
                                {
                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[targetHost]))
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:DataType:Transmission=[" + tstrKeyName + ":" + style.DataType + ":" + MainDataList.SystemData.Transmission + "] IsMatch false");
                                        blnResult = false;
                                        return blnResult;
                                    }
                                }
                                break;
                            default:
                                // Any other DataType is treated as a text type and goes to
                                // IsInputItemLang, which uses the DataType name to pick its mask.
                                blnResult = IsInputItemLang(tstrKeyName, tstrValue, style.DataType, blnMaskChgFlg);
                                if (!blnResult)
                                {
                                    return blnResult;
                                }
                                break;
                        }
                    }
                    blnResult = true;
                }
                else
                {
                    // The DataType has no entry in DataTypeList: a named type with no pattern
                    // fails, while an empty DataType means no format rule and passes.
                    if (!string.IsNullOrEmpty(style.DataType))
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::style.DataTypeList[" + style.DataType + "] Nothing");
                        blnResult = false;
                        return blnResult;
                    }
                    blnResult = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }

        /// <summary>
        /// IPv6の入力チェック
        /// </summary>
        /// <param name="DataType">入力値チェック仕様の形式（IPv6を利用するDataType）/</param>
        /// <returns>正常値はTrue/不正な値は false戻し</returns>
        public bool IsValueHostIPv6(string tstrValue, string DataType)
        {
            // Checks that an IPv6 value lies in the range allowed for DataType, comparing mainly
            // element 0 of the integer arrays that SSCommon.TryParseHexaIPv6 returns for the value
            // and for each textual bound. Lower bounds are inclusive and upper bounds exclusive.
            // Any DataType not named in the switch fails.
            bool blnResult = false;
            try
            {
                int[] intVals = null;
                // Only "IPv6Server" parses the value with true as the second argument. Every other
                // type, including HostIPv6Server and HostSymIPv6Server, passes false, and all
                // bounds are parsed with false.
                if (DataType == "IPv6Server")
                {
                    // Server IP として 16進数変換を試みる
                    intVals = SSCommon.TryParseHexaIPv6(tstrValue, true);
                }
                else
                {
                    // Client IP として 16進数変換を試みる
                    intVals = SSCommon.TryParseHexaIPv6(tstrValue, false);
                }

                int[] intMins = null;
                int[] intMaxs = null;
                switch (DataType)
                {
                    case "IPv6":
                    case "HostIPv6Client":
                        {
                            // IPv6 and HostIPv6Client accept either of two ranges, tried in order.
                            // The first runs from element 0 of "2000::0" up to but not including
                            // that of "4000::0". The second runs from "FD00::0" up to but not
                            // including "FE00::0". A value in neither range fails here.
                            int[] inttest = SSCommon.TryParseHexaIPv6("2000::0", false);
                            int[] inttest2 = SSCommon.TryParseHexaIPv6("4000::0", false);

                            if ((inttest[0] <= intVals[0]) && (inttest2[0] > intVals[0]))
                            {
                                intMins = inttest;
                                intMaxs = inttest2;
                            }
                            else
                            {
                                int[] inttest3 = SSCommon.TryParseHexaIPv6("FD00::0", false);
                                int[] inttest4 = SSCommon.TryParseHexaIPv6("FE00::0", false);

                                if ((inttest3[0] <= intVals[0]) && (inttest4[0] > intVals[0]))
                                {
                                    intMins = inttest3;
                                    intMaxs = inttest4;
                                }
                                else
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::Value:DataType=[" + tstrValue + ":" + DataType + "] Max, Min NG");
                                    return blnResult;
                                }
                            }
                        }
                        break;
                    case "IPv6Server":
                    case "HostIPv6Server":
                    case "HostSymIPv6Server":
                        // Server types use the range from "::FF:0" to "FF00::0", and multicast
                        // uses "FF10::0" to "FF20::0", each compared on element 0.
                        intMins = SSCommon.TryParseHexaIPv6("::FF:0", false);
                        intMaxs = SSCommon.TryParseHexaIPv6("FF00::0", false);
                        break;
                    case "IPv6Multi":
                        intMins = SSCommon.TryParseHexaIPv6("FF10::0", false);
                        intMaxs = SSCommon.TryParseHexaIPv6("FF20::0", false);
                        break;
                    default:
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::Value:DataType=[" + tstrValue + ":" + DataType + "] default");
                        return blnResult;
                }

                // For the client types this repeats the range already chosen, so the value passes.
                // For the other types it is the only range test on element 0.
                if (intMins[0] > intVals[0] || intMaxs[0] <= intVals[0])
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::Value:DataType=[" + tstrValue + ":" + DataType + "] (intMins[0]>intVals[0])||(intMaxs[0]<=intVals[0])=[(" + intMins[0] + ">" + intVals[0] + ") || (" + intMaxs[0] + "<=" + intVals[0] + ")]");
                    return blnResult;
                }

                if ("IPv6Server" == DataType || "HostIPv6Server" == DataType || "HostSymIPv6Server" == DataType)
                {
                    // For server types whose element 0 equals the lower bound's, the other
                    // elements decide. If element 6 is at least the bound's, the value is accepted
                    // at once. Otherwise it is accepted only if some element from index 1 up to,
                    // but not including, the last is greater than the bound's. Reaching the last
                    // element never sets the result to true.
                    if (intMins[0] == intVals[0])
                    {
                        if (intVals[6] >= intMins[6])
                        {
                            blnResult = true;
                        }
                        else
                        {
                            for (int i = 1; i < intVals.Length; i++)
                            {
                                if ((i == (intVals.Length - 1)))
                                {
                                    if (intVals[i] >= intMins[i])
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                else
                                {
                                    if (intVals[i] > intMins[i])
                                    {
                                        blnResult = true;
                                        break;
                                    }
                                }
                            }
                        }
                        return blnResult;
                    }
                }
                // Server values above the lower bound's element 0, and non-server types that
                // passed the range test, are accepted.
                blnResult = true;
            }
            catch (Exception)
            {
                throw;
            }
            return blnResult;
        }
    }
}
