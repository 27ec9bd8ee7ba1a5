/*
 * Copies the function-setting screen's values into a TerminalDataList and checks that screen's
 * input before it is saved. The save methods read controls on the screen-mode and toilet-indicator
 * panels and write each value under a fixed key with SSCommon.TDataListWrite. The NewIX sound
 * method turns a sound selection into an index key and a padded user-sound number. IsInputData
 * runs the panel checks in a fixed order and stops at the first one that fails, leaving its
 * warning in strMsg. The grid checks colour each checked cell through SetGridBackColor, select the
 * first failing cell and give the grid focus.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System.Data.SQLite;
using System.Reflection;
using System.IO;

namespace SupportTool.Displays
{
	/// <summary>
	/// [各種機能設定]コントロールクラス
	/// </summary>
	public partial class FunctionSetting : Forms.ChildDisplay
    {
        /// <summary>AddressBook 1件の項目位置</summary>
        private enum TerminalNoIP { LocalConnection = 1 }

        /// <summary>UserSounds 1件の項目位置</summary>
        private enum UserSoundNo { FileFullPath = 1 }

        /// <summary>電気錠一覧</summary>
        private static class UnlockSettingGrid
        {
            /// <summary>
            /// Type is 1, so UnlockKey is 2 and NodeNo is 3. IsInputElectricKey casts these values
            /// to pass them as column indexes to grid.GetData, Select and SetGridBackColor.
            /// </summary>
            internal enum ColumnNo { Type = 1, UnlockKey, NodeNo }
        }

        #region [メソッド]
        /// <summary>
        /// [画面モード設定]情報を登録する
        /// </summary>
        /// <param name="datas"></param>
        private void SaveReceptionData(ref TerminalDataList datas)
        {
            // Reused for each of the three image paths, so every image block reads its textbox
            // into this variable before the value is written.
            string strDataValue = string.Empty;

            // The catch only rethrows, so a failure in any write stops the remaining writes and
            // reaches the caller, with the earlier keys already written into datas.
            try
            {
                // 背景色 白
                if (m_ScreenMode.rbWhiteBase.Checked == true)
                {
                    // A radio group writes only the Value of its checked button. If no button in a
                    // group is checked, that key is not written at all and datas keeps whatever it
                    // already held for it.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_SCREEN_COLOR", m_ScreenMode.rbWhiteBase.Value);
                }
                else if (m_ScreenMode.rbBlackBase.Checked == true)
                {
                    // Same key as the white branch. The else-if means that if both were checked,
                    // white would win.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_SCREEN_COLOR", m_ScreenMode.rbBlackBase.Value);
                }

                // レイアウト1
                if (m_ScreenMode.rbLayout1.Checked == true)
                {
                    // The three layouts are tested in order and the first checked one is written
                    // under FU_RECEIPT_SCREEN_LAYOUT.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_SCREEN_LAYOUT", m_ScreenMode.rbLayout1.Value);
                }
                else if (m_ScreenMode.rbLayout2.Checked == true)
                {
                    // Reached only when layout 1 is not checked.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_SCREEN_LAYOUT", m_ScreenMode.rbLayout2.Value);
                }
                else if (m_ScreenMode.rbLayout3.Checked == true)
                {
                    // Reached only when layouts 1 and 2 are both unchecked.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_SCREEN_LAYOUT", m_ScreenMode.rbLayout3.Value);
                }

                // 社名テキスト
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_TEXT", m_ScreenMode.txtNameText.Text);

                // 文字サイズ
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_SIZE", SSCommon.TryParseString(m_ScreenMode.txtNameFontSize.Text));

                // 文字の太さ
                if (m_ScreenMode.rbNameFontNormal.Checked == true)
                {
                    // Font weight for the company-name text follows the same rule as the other
                    // radio groups: normal or bold Value, otherwise no write.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT", m_ScreenMode.rbNameFontNormal.Value);
                }
                else if (m_ScreenMode.rbNameFontBold.Checked == true)
                {
                    // The bold Value is written only when the normal button is unchecked.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT", m_ScreenMode.rbNameFontBold.Value);
                }

                // 文字色
                if (m_ScreenMode.rbNameFontFirstColor.Checked == true)
                {
                    // Text colour stores the radio button's own Value, so the stored code is set
                    // on the control and not here.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR", m_ScreenMode.rbNameFontFirstColor.Value);
                }
                else if (m_ScreenMode.rbNameFontSecondColor.Checked == true)
                {
                    // Second colour choice for the company-name text.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR", m_ScreenMode.rbNameFontSecondColor.Value);
                }

                // 挨拶テキスト
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_TEXT", SSCommon.ConvertNewlineCode(m_ScreenMode.txtGreetingText.Text));

                // 挨拶テキスト文字サイズ
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_FONT_SIZE", SSCommon.TryParseString(m_ScreenMode.txtGreetingFontSize.Text));

                // 挨拶テキスト文字の太さ
                if (m_ScreenMode.rbGreetingFontNormal.Checked == true)
                {
                    // Greeting font weight, written the same way as the company-name weight but
                    // under the GREETING keys.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT", m_ScreenMode.rbGreetingFontNormal.Value);
                }
                else if (m_ScreenMode.rbGreetingFontBold.Checked == true)
                {
                    // Bold greeting weight, reached only when normal is unchecked.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT", m_ScreenMode.rbGreetingFontBold.Value);
                }

                // 挨拶文字カラー
                if (m_ScreenMode.rbGreetingFontFirstColor.Checked == true)
                {
                    // Greeting text colour from the first colour button.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_FONT_COLOR", m_ScreenMode.rbGreetingFontFirstColor.Value);
                }
                else if (m_ScreenMode.rbGreetingFontSecondColor.Checked == true)
                {
                    // Greeting text colour from the second colour button.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GREETING_SPACE_FONT_COLOR", m_ScreenMode.rbGreetingFontSecondColor.Value);
                }

                // ロゴ画像パス 1
                strDataValue = m_ScreenMode.txtImageFilePath1.Text;
                // The textbox text is written as it stands, before the textbox is shortened below.
                // Writing after the shortening would store only the file name.
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_IMAGE1", strDataValue);
                // Writes the delete flag for image 1 from the same path value: "1" if the delete
                // box is checked, "2" if it is not, and empty when the path is empty.
                this.SaveCheckBoxImageData(ref datas, "FU_RECEIPT_IMAGE1_DELFLG", m_ScreenMode.chbImage1Delete, strDataValue);

                // After saving, a non-empty path is replaced in the textbox by its file name. For
                // example, a path ending in \img\logo.png is displayed as logo.png. A later save
                // reads the shortened text.
                if (!string.IsNullOrEmpty(strDataValue))
                {
                    // Path.GetFileName keeps only the part after the last directory separator.
                    m_ScreenMode.txtImageFilePath1.Text = Path.GetFileName(strDataValue);
                }
                else
                {
                    // With no image path the delete box is cleared, which matches the empty delete
                    // flag just written for this key.
                    m_ScreenMode.chbImage1Delete.Checked = false;
                }


                // ロゴ画像パス 2
                strDataValue = m_ScreenMode.txtImageFilePath2.Text;
                // Image 2 follows the same order as image 1: path first, then delete flag, then
                // textbox update.
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_IMAGE2", strDataValue);
                // Empty path gives an empty flag; otherwise "1" or "2" from chbImage2Delete.
                this.SaveCheckBoxImageData(ref datas, "FU_RECEIPT_IMAGE2_DELFLG", m_ScreenMode.chbImage2Delete, strDataValue);

                // Only a non-empty path is shortened to its file name.
                if (!string.IsNullOrEmpty(strDataValue))
                {
                    // The textbox keeps only the file name after the full value has been stored.
                    m_ScreenMode.txtImageFilePath2.Text = Path.GetFileName(strDataValue);
                }
                else
                {
                    // Clears the image 2 delete box when no path was entered.
                    m_ScreenMode.chbImage2Delete.Checked = false;
                }

                // スペース画像パス
                strDataValue = m_ScreenMode.txtSpaceImageFilePath.Text;
                // The space image uses the same write, flag and shorten sequence as the two logo
                // images.
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_IMAGE_SPACE", strDataValue);
                // Delete flag for the space image, derived from chbSpaceImageDelete and the path
                // just written.
                this.SaveCheckBoxImageData(ref datas, "FU_RECEIPT_IMAGE_SPACE_DELFLG", m_ScreenMode.chbSpaceImageDelete, strDataValue);

                // Same non-empty test as the logo images.
                if (!string.IsNullOrEmpty(strDataValue))
                {
                    // Replaces the full path with its file name after it has been stored.
                    m_ScreenMode.txtSpaceImageFilePath.Text = Path.GetFileName(strDataValue);
                }
                else
                {
                    // Clears the space image delete box when the path is empty.
                    m_ScreenMode.chbSpaceImageDelete.Checked = false;
                }

                // ボタン1機能
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_BUTTON_FUNC1", SSCommon.TryParseString(m_ScreenMode.cmbButton1Function.SelectedValue));

                // ボタン2機能
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_BUTTON_FUNC2", SSCommon.TryParseString(m_ScreenMode.cmbButton2Function.SelectedValue));

                // ボタン3機能
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_BUTTON_FUNC3", SSCommon.TryParseString(m_ScreenMode.cmbButton3Function.SelectedValue));

                // ボタン4機能
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_BUTTON_FUNC4", SSCommon.TryParseString(m_ScreenMode.cmbButton4Function.SelectedValue));

                // 総合案内 案内名
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GENERAL_GUIDE_NAME", m_ScreenMode.txtGeneralGuideName.Text);

                // 名称選択 ボタン名称
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_NAME_SELECT_NAME", m_ScreenMode.txtNameSelectName.Text);

                // リスト選択 ボタン名称
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_LIST_SELECT_NAME", m_ScreenMode.txtListSelectName.Text);

                // 番号選択 ボタン名称
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_NUMBER_NAME", m_ScreenMode.txtNumberName.Text);

                // グループ番号
                SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_GENERAL_GUIDE_GROUP", m_ScreenMode.txtGroupNumber.Text);

                // 受付機 応答拒否設定
                if (m_ScreenMode.rbReceiptAnswerRefuseSetOn.Checked == true)
                {
                    // Answer-refuse setting. The On and Off buttons each carry the value that is
                    // stored.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_ANSWER_REFUSE_SET", m_ScreenMode.rbReceiptAnswerRefuseSetOn.Value);
                }
                else if (m_ScreenMode.rbReceiptAnswerRefuseSetOff.Checked == true)
                {
                    // Off is written only when On is not checked. With neither checked the key
                    // stays untouched.
                    SSCommon.TDataListWrite(ref datas, "FU_RECEIPT_ANSWER_REFUSE_SET", m_ScreenMode.rbReceiptAnswerRefuseSetOff.Value);
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// チェックボックスデータを退避する
        /// </summary>
        /// <param name="datas">退避データ</param>
        /// <param name="strKey">退避キー</param>
        /// <param name="chkbox">チェックボックス(1ボタン2ボタン/スペース)</param>
        /// <param name="strImageFileName">物理パス</param>
        private void SaveCheckBoxImageData(ref TerminalDataList datas, string strKey, CheckBox chkbox, string strImageFileName)
        {
            // Produces a three-way flag under strKey: empty when there is no image path, "1" when
            // the box is checked, "2" when it is not. The checkbox is read only when a path
            // exists.
            try
            {
                //初期化
                string strDataValue = string.Empty;

                //退避文字列取得
                if (!string.IsNullOrEmpty(strImageFileName))
                {
                    // Reached only for a non-empty path, so an unchecked box with no image still
                    // gives an empty flag rather than "2".
                    if (chkbox.Checked == true)
                    {
                        // Checked box with an image path.
                        strDataValue = "1";
                    }
                    else
                    {
                        // Unchecked box with an image path.
                        strDataValue = "2";
                    }
                }

                //退避
                SSCommon.TDataListWrite(ref datas, strKey, strDataValue);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// [トイレ表示連動]情報を登録する
        /// </summary>
        /// <param name="datas"></param>
        private void SaveToiletIndicator(ref TerminalDataList datas)
        {
            // Holds the node number worked out for each of the three indicator slots in turn.
            string strWriteValue = string.Empty;

            // Any exception is rethrown after the slots already processed have been written.
            try
            {
                // 出力番号
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_OutputNo_01, m_ToiletLink.cmbIndOutputNo01.Text);
                // The key names for the output number and both address fields come from element 0
                // of m_InputNumberKeyNameList. The node-number keys below are fixed strings
                // instead.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv4_01, m_ToiletLink.txtIndIpv4Addr01.Text);
                // The IPv6 text is stored as typed. The node number below is derived from both
                // addresses.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv6_01, m_ToiletLink.txtIndIpv6Addr01.Text);
                // GetTerminalNodeNo is given both address texts for slot 1. Its result is stored
                // under the TERM_01 key.
                strWriteValue = SSCommon.GetTerminalNodeNo(m_ToiletLink.txtIndIpv4Addr01.Text, m_ToiletLink.txtIndIpv6Addr01.Text);
                // This is the value IsInputToiletCall-style checks look up. Here it is written
                // without any registration check.
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_DISPLAY_SET1_TERM_01", strWriteValue);

                // Slot 2 repeats slot 1 with the _02 key names and the 02 controls.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_OutputNo_02, m_ToiletLink.cmbIndOutputNo02.Text);
                // IPv4 address for slot 2.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv4_02, m_ToiletLink.txtIndIpv4Addr02.Text);
                // IPv6 address for slot 2.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv6_02, m_ToiletLink.txtIndIpv6Addr02.Text);
                // Node number for slot 2 from its two address textboxes.
                strWriteValue = SSCommon.GetTerminalNodeNo(m_ToiletLink.txtIndIpv4Addr02.Text, m_ToiletLink.txtIndIpv6Addr02.Text);
                // Stored under the fixed TERM_02 key.
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_DISPLAY_SET1_TERM_02", strWriteValue);

                // Slot 3 repeats the same four writes with the _03 names.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_OutputNo_03, m_ToiletLink.cmbIndOutputNo03.Text);
                // IPv4 address for slot 3.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv4_03, m_ToiletLink.txtIndIpv4Addr03.Text);
                // IPv6 address for slot 3.
                SSCommon.TDataListWrite(ref datas, this.m_InputNumberKeyNameList[0].m_Ipv6_03, m_ToiletLink.txtIndIpv6Addr03.Text);
                // Node number for slot 3 from its two address textboxes.
                strWriteValue = SSCommon.GetTerminalNodeNo(m_ToiletLink.txtIndIpv4Addr03.Text, m_ToiletLink.txtIndIpv6Addr03.Text);
                // Stored under the fixed TERM_03 key.
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_DISPLAY_SET1_TERM_03", strWriteValue);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// (for NewIX)音声説明(ユーザ音源保存時にmedia.xmlのalert_music.wavのmedianoテキストBOXに入る値をセットする)・音声説明ファイル名を退避する
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="strKeySoundNo">音声説明media.xmlのalert_music.wavのmedianoキー名</param>
        /// <param name="strKeySoundCustom">ファイル名キー名</param>
        /// <param name="strSound">音声説明battery_sound_view.valueの値</param>
        private void SaveSoundDataNewIx(ref TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, string strSound)
        {
            // Sound index found for strSound. Empty means nothing matched, and then neither key is
            // written.
            string strSoundIndex = string.Empty;
            // User-sound serial number. It stays empty unless the index is "12" and a matching
            // user sound is found.
            string strSoundCustom = string.Empty;

            // Exceptions are rethrown unchanged to the caller.
            try
            {
                //NewIX製品ではない場合は退避しない
                if ("NewIX" != this.m_ReleaseType)
                {
                    // For release types other than NewIX this returns before touching datas, so
                    // both keys keep their previous values.
                    return;
                }

                //カスタマイズリストから検索する（EAの場合DefaultSoundVer3EA辞書ワードを参照する）
                if (this.m_DeviceTypeName == "IX-EA"
                    || this.m_DeviceTypeName == "IX-EAT"
                    || this.m_DeviceTypeName == "IX-DVM"
                    || this.m_DeviceTypeName == "IX-FA"
                    )
                {
                    // The IX-EA, IX-EAT, IX-DVM and IX-FA device types share the
                    // DefaultSoundVer3EA_FA table. The same strSound can map to a different index
                    // than on other device types.
                    strSoundIndex = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                }
                else if (this.m_DeviceTypeName == "IX-SPMIC")
                {
                    // IX-SPMIC looks up the sound in its own default table together with the user
                    // sounds.
                    strSoundIndex = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                }
                else if (this.m_DeviceTypeName == "IX-SOFT")
                {
                    // IX-SOFT uses its own default table.
                    strSoundIndex = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SOFT);
                }
                else
                {
                    // Every other device type name falls back to DefaultSoundVer3.
                    strSoundIndex = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                }

                //指定なしの場合は、退避しない
                if (string.IsNullOrEmpty(strSoundIndex))
                {
                    // Both strKeySoundNo and strKeySoundCustom are skipped here, not just the
                    // index.
                    return;
                }

                //退避
                SSCommon.TDataListWrite(ref datas, strKeySoundNo, strSoundIndex);

                //ユーザ音源指定を行った場合
                if ("12" == strSoundIndex)
                {
                    // The digit count for the serial number is derived from the maximum input of
                    // SI_USR_SOUND_SET_NO, so the padding width follows that setting rather than a
                    // fixed width.
                    int iDigitNum = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);

                    //ユーザ音源辞書を検索する。
                    foreach (int iSoundKey in datas.UserSounds.Keys)
                    {
                        //ユーザ音源で選択している名称が一致した要素の通し番号を退避する
                        if (SSCommon.GetArrayItem(datas.UserSounds[iSoundKey], (int)UserSoundNo.FileFullPath) == strSound)
                        {
                            //01～999の桁数で退避
                            strSoundCustom = SSCommon.ZeroFillFormat(iSoundKey, iDigitNum);
                            // The first UserSounds entry whose full-path field equals strSound
                            // wins. If none matches, strSoundCustom stays empty and an empty value
                            // is written below. Any index other than "12" also writes an empty
                            // custom value.
                            break;
                        }
                    }
                }

                //退避
                SSCommon.TDataListWrite(ref datas, strKeySoundCustom, strSoundCustom);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 機能設定の入力情報をチェックする
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool IsInputData(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Starts false, so both an early return and a caught exception report failure. It
            // becomes true only after every check has passed.
            bool bNotErr = false;
            // Checks run in this order and the first failure returns at once. strMsg then
            // describes only that panel, and later panels are not checked or recoloured.
            try
            { 
                // 電気錠入力チェック
                if (!this.IsInputElectricKey(ref strMsg))
                    return bNotErr;

                // ネットワークカメラ連動 入力チェック
                if (!this.IsInputCamera(ref strMsg))
                    return bNotErr;

                // トイレ呼出 入力チェック
                if (!this.IsInputToiletCall(ref strMsg))
                    return bNotErr;

                // メール 入力チェック
                if (!this.IsInputMail(ref strMsg))
                    return bNotErr;

                // SIF連動 入力チェック
                if (!this.IsInputSif(ref strMsg))
                    return bNotErr;

                // 録画制御 入力チェック
                if (!this.IsInputRecording(ref strMsg))
                    return bNotErr;

                // 位置制御 入力チェック
                if (!this.IsInputLocation(ref strMsg))
                    return bNotErr;

                // チャイム制御 入力チェック
                if (!this.IsInputChime(ref strMsg))
                    return bNotErr;

                // IEEE802.1X認証 入力チェック
                if (!this.IsInputIEEE802(ref strMsg))
                    return bNotErr;

                // [画面モード設定] 入力チェック
                if (!this.IsInputScreenMode(SqlConn, ref strMsg))
                    return bNotErr;

                // [トイレ表示連動] 入力チェック
                if (!this.IsInputToiletLink(ref strMsg))
                    return bNotErr;

                // Reached only when all eleven checks returned true.
                bNotErr = true;
            }
            catch (Exception ex)
            {
                // Unlike the private checks, which rethrow, exceptions stop here: the error is
                // reported with the class and method name and the method returns false.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

            // Returns false both for a failed check and for an exception. The caller can tell them
            // apart only by strMsg, which a failed check sets.
            return bNotErr;
        }

        /// <summary>
        /// 電気錠 入力チェック
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool IsInputElectricKey(ref string strMsg)
        {
            // Stays true until the first failing row, which lets the loop select only the first
            // bad cell while still colouring every checked one.
            bool bNotErr = true;
            // Node number read from the row's NodeNo column.
            string strNode = string.Empty;
            // Display text of the unlock type, turned into its code by the UnlockSet dictionary
            // lookup.
            string strType = string.Empty;
            // Only rows whose type code is "2" have their unlock key checked.
            string strTypeValue = string.Empty;
            // Unlock key text passed to IsInputItem.
            string strKey = string.Empty;

            // Rows start at grid.Rows.Fixed, so header rows are never validated.
            BaseGrid grid = this.m_Elect.m_Grid;
            // The catch rethrows, which IsInputData turns into an error message and a false
            // result.
            try
            {
                // Provides the per-item rule check IsInputItem, which is looked up by caption key.
                ErrChkCommon comm = new ErrChkCommon();
                // The caption key selects which input rule IsInputItem applies and also names the
                // item in the warning message. NewIX uses the IP unlock key rule.
                string strCaption = "NewIX" == this.m_ReleaseType ? "FU_IP_UNLOCK_SET_KEY" : "FU_UNLOCK_KEY";

                // 固定行の次から
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    // ノード番号取得
                    strNode = SSCommon.TryParseString(grid.GetData(i, (int)UnlockSettingGrid.ColumnNo.NodeNo));

                    // タイプ文字列取得
                    strType = SSCommon.TryParseString(grid.GetData(i, (int)UnlockSettingGrid.ColumnNo.Type));

                    // タイプ値取得
                    strTypeValue = SSCommon.GetDicsStringKey(ComboBoxItems.UnlockSet, strType);

                    // 解錠キー取得
                    strKey = SSCommon.TryParseString(grid.GetData(i, (int)UnlockSettingGrid.ColumnNo.UnlockKey));

                    // 機種による値取得
                    string strNodeValue = string.Empty;
                    // Stays empty when the node is not in TerminalBaseList, but such rows are
                    // excluded by the check below anyway.
                    string targetDevType = string.Empty;
                    // The device type is looked up only for nodes registered in TerminalBaseList.
                    if (MainDataList.TerminalBaseList.ContainsKey(strNode))
                    {
                        // Reads the stored device type code of that terminal.
                        strNodeValue = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNode], "BI_DEVICE_TYPE");
                        // Turns the code into the device's key name, which is compared with
                        // "IX-SOFT" below.
                        targetDevType = MainDataList.DeviceTypes[strNodeValue].KeyName;
                    }

                    // 入力値が指定キーで、IX-SOFT以外の登録端末
                    if ("2" == strTypeValue && MainDataList.TerminalBaseList.ContainsKey(strNode) && "IX-SOFT" != targetDevType)
                    {
                        // Only rows of type "2" on a registered terminal other than IX-SOFT are
                        // checked. Other rows are neither validated nor recoloured.
                        bool bNotErrKey = comm.IsInputItem(strCaption, strKey, false);

                        // A failing key only changes state the first time, through the bNotErr
                        // test below.
                        if (!bNotErrKey)
                        {
                            // True only for the first failing row, so the selection stays on the
                            // first error.
                            if (bNotErr)
                            {
                                // Marks the whole grid as failed, which produces the warning
                                // message after the loop.
                                bNotErr = false;
                                // Moves the selection to the first failing unlock-key cell.
                                grid.Select(i, (int)UnlockSettingGrid.ColumnNo.UnlockKey, true);
                            }
                        }

                        // Colours every checked cell, so a row fixed since the last check gets its
                        // normal colour back.
                        this.SetGridBackColor(grid, i, (int)UnlockSettingGrid.ColumnNo.UnlockKey, bNotErrKey);
                    }
                }

                // 入力エラーあり
                if (!bNotErr)
                {
                    // エラー時のメッセージ生成
                    strMsg = CreateWarningMessage(strCaption, SSConstLanguage.LanguageData.FuLblElectKeyUnlockOpeUnlockKey);

                    // Focus is given to the grid after the message is built, so the selected cell
                    // is visible.
                    grid.Focus();
                }

            }
            catch
            {
                // Rethrows to IsInputData.
                throw;
            }

            // True when every checked row passed or no row needed checking.
            return bNotErr;
        }

        /// <summary>
        /// グリッドのバックカラーを入力状態に応じて設定する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="bNotErr"></param>
        private void SetGridBackColor(BaseGrid grid, int row, int col, bool bNotErr)
        {
            // Sets the cell's colour to a normal or error colour. StyleNew is written only when
            // the displayed colour differs from the target.
            try
            {
                // 対象セル取得
                C1.Win.C1FlexGrid.CellRange curCell = grid.GetCellRange(row, col);

                // true(入力正常)
                if (bNotErr)
                {
                    // A valid cell returns to the editable colour when its column allows editing,
                    // otherwise to the title colour.
                    if (grid.Cols[col].AllowEditing)
                    {
                        // 背景色が入力可の色と違うときは再設定
                        if (!curCell.StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
                        {
                            // Editable column whose displayed colour was something else, such as
                            // the error colour.
                            curCell.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                    else
                    {
                        // Read-only column, so its normal colour is the title grid colour.
                        if (!curCell.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                        {
                            // Restores the title colour on a read-only cell.
                            curCell.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        }
                    }
                }
                else
                {
                    // エラー背景色
                    if (!curCell.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr))
                    {
                        // Error colour for a failed cell, whatever the column's editability.
                        curCell.StyleNew.BackColor = SSConst.m_ColorErr;
                    }
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// カメラ 入力チェック
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool IsInputCamera(ref string strMsg)
        {
            // True until the first failing cell. It also limits grid.Select and strOtherMsg to
            // that first failure.
            bool bNotErr = true;
            // Pass or fail of the cell being checked. It decides that cell's colour.
            bool bCheck = false;
            // The camera event grid. Its column indexes come from NetWorkCameraLink.ColumnsNo.
            BaseGrid grid = this.m_Camera.gdEvent;
            // Detail message for the first failing call-terminal cell only. It is appended to the
            // main warning on a new line.
            string strOtherMsg = string.Empty;

            // The catch rethrows to IsInputData.
            try
            { 
                // Gives the IsInputItem rule checks used for the ID, password and call-number
                // columns.
                ErrChkCommon comm = new ErrChkCommon();

                // Its AddressBook decides whether a call-terminal number has a local-connection
                // flag.
                TerminalDataList terminalDate = MainDataList.TerminalList;

                // NewIXのみ入力チェック
                if ("NewIX" != this.m_ReleaseType)
                    return bNotErr;

                // 1行目は飛ばす
                for (int rowIdx = 1; rowIdx < grid.Rows.Count; rowIdx++)
                {
                    // IPカメラノード番号取得
                    string strNodeNo = SSCommon.TryParseString(grid.GetData(rowIdx, (int)NetWorkCameraLink.ColumnsNo.NodeNo));

                    // IPカメラノード番号が未入力時は入力値チェックをスルー
                    if (string.IsNullOrEmpty(strNodeNo))
                    {
                        // A row without a camera node number is treated as unused. Its seven
                        // checkable columns are reset to their normal colour so colours from an
                        // earlier failed check are cleared.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.CameraType, true);
                        // Destination address column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.DestinationAddress, true);
                        // ID column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.ID, true);
                        // Password column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.PW, true);
                        // RingSwAction column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.RingSwAction, true);
                        // CallTerminal column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.CallTerminal, true);
                        // Interlock column reset.
                        SetGridBackColor(grid, rowIdx, (int)NetWorkCameraLink.ColumnsNo.Interlock, true);

                        // Skips every column check for the empty row.
                        continue;
                    }

                    // Reset for each row. It is set only when this row's RingSwAction value passes
                    // every test, and CallTerminal must then differ from it.
                    string strAddr = string.Empty;
                    // Text of the cell being checked.
                    string strInput = string.Empty;
                    // Camera type text of the row, turned into a code below.
                    string strType = SSCommon.TryParseString(grid.GetData(rowIdx, (int)NetWorkCameraLink.ColumnsNo.CameraType));
                    // When this code is "2" every column is required. Otherwise ID, PW,
                    // RingSwAction, CallTerminal and Interlock are skipped and keep their current
                    // colour.
                    string strTypeValue = SSCommon.GetDicsStringKey(ComboBoxItems.NwCameraSelectAction, strType);
                    // Walks from the CameraType column to the last column and skips Method.
                    for (int colIdx = (int)NetWorkCameraLink.ColumnsNo.CameraType; colIdx < grid.Cols.Count; colIdx++)
                    {
                        // Method is never checked or recoloured.
                        if (colIdx == (int)NetWorkCameraLink.ColumnsNo.Method)
                            continue;

                        // ④カメラ種別で選択したカメラがANPR以外の場合
                        // ８）⑤遠隔解錠・照明点灯ID ⑥遠隔解錠・照明点灯パスワード ⑧呼出インターホン製品前提操作 ⑩ロック連動操作機器IDを入力する
                        if (strTypeValue.Equals("2")
                            || (colIdx != (int)NetWorkCameraLink.ColumnsNo.ID
                                && colIdx != (int)NetWorkCameraLink.ColumnsNo.PW
                                && colIdx != (int)NetWorkCameraLink.ColumnsNo.RingSwAction
                                && colIdx != (int)NetWorkCameraLink.ColumnsNo.CallTerminal
                                && colIdx != (int)NetWorkCameraLink.ColumnsNo.Interlock
                                )
                            )
                        {
                            // Every visited column is first required to be non-empty.
                            strInput = SSCommon.TryParseString(grid.GetData(rowIdx, colIdx));
                            // bCheck may be set to false again by the column-specific tests below.
                            bCheck = !string.IsNullOrEmpty(strInput);

                            // An empty cell fails even when a later test does not run.
                            if (!bCheck)
                            {
                                // Only the first failure in the whole grid is selected.
                                if (bNotErr)
                                {
                                    // Marks the grid as failed without stopping the scan, so later
                                    // cells are still coloured.
                                    bNotErr = false;
                                    // Selects the first failing cell.
                                    grid.Select(rowIdx, colIdx, true);
                                }
                            }

                            // ⑧をチェック
                            if (colIdx == (int)NetWorkCameraLink.ColumnsNo.RingSwAction)
                            {
                                // 無入力
                                if (string.IsNullOrEmpty(strInput))
                                {
                                    // The empty case was already caught above, so this only
                                    // repeats the failure for RingSwAction.
                                    if (bNotErr)
                                    {
                                        // First failure of the grid.
                                        bNotErr = false;
                                        // Selects the empty RingSwAction cell.
                                        grid.Select(rowIdx, colIdx, true);
                                    }
                                    // Keeps the cell in error colour.
                                    bCheck = false;
                                }
                                // 本体設定外
                                else if ((!MainDataList.TerminalBaseList.ContainsKey(strInput)
                                    && !MainDataList.IPTerminalList.ContainsKey(strInput)))
                                {
                                    // The number is in neither terminal list. The detail message
                                    // names the call-terminal label in brackets.
                                    if (bNotErr)
                                    {
                                        bNotErr = false;
                                        // Builds the bracketed label text that replaces
                                        // [ReplaceString].
                                        strOtherMsg = SSConstLanguage.LanguageData.CmnBracketsOpen
                                                        + SSConstLanguage.LanguageData.FuLblNwCamCallTerminal
                                                        + SSConstLanguage.LanguageData.CmnBracketsClose;

                                        // The not-registered message with the bracketed label
                                        // inserted.
                                        strOtherMsg = MessageCommon.MsgComNotRegisteredInputNo.Replace("[ReplaceString]", strOtherMsg);
                                        // Selects the unregistered number's cell.
                                        grid.Select(rowIdx, colIdx, true);
                                    }
                                    // Error colour for a number that is not registered.
                                    bCheck = false;
                                }
                                // 本体番号
                                else if (strInput == SSCommon.g_TerminalNumber)
                                {
                                    // The number equals this terminal's own number, which is
                                    // rejected.
                                    if (bNotErr)
                                    {
                                        bNotErr = false;
                                        // Own-terminal message.
                                        strOtherMsg = MessageCommon.MsgWarTermOwnTerm;
                                        // Selects the cell holding the own number.
                                        grid.Select(rowIdx, colIdx, true);
                                    }
                                    // Error colour for the own number.
                                    bCheck = false;
                                }
                                else if (MainDataList.TerminalBaseList.ContainsKey(strInput))
                                {
                                    // 端末種別
                                    string strDeviceTypeValue = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strInput], "BI_DEVICE_TYPE");
                                    // Turns the stored device type code into its key name for the
                                    // IXW-MA test.
                                    string strDeviceTypeKey = MainDataList.DeviceTypes[strDeviceTypeValue].KeyName;

                                    // 端末種別が「IXW-MA」なら除外
                                    if (strDeviceTypeKey == "IXW-MA")
                                    {
                                        // An IXW-MA terminal is rejected with the unsupported-type
                                        // message.
                                        if (bNotErr)
                                        {
                                            // First failure only.
                                            bNotErr = false;
                                            // Unsupported device type message.
                                            strOtherMsg = MessageCommon.MsgWarTermNotSupportType;
                                            // Selects the IXW-MA cell.
                                            grid.Select(rowIdx, colIdx, true);
                                        }
                                        // Error colour for the unsupported device.
                                        bCheck = false;
                                    }
                                    else if (terminalDate.AddressBook.ContainsKey(strInput))
                                    {
                                        // ローカル接続NOなら除外
                                        if (terminalDate.AddressBook[strInput][(int)TerminalNoIP.LocalConnection] == "1")
                                        {
                                            // A local-connection flag of "1" in the address book
                                            // entry is rejected with the not-entry-IP message.
                                            if (bNotErr)
                                            {
                                                // First failure only.
                                                bNotErr = false;
                                                // Not-entry-IP message for a local-connection
                                                // terminal.
                                                strOtherMsg = MessageCommon.MsgWarTermNotEntryIP;
                                                // Selects the local-connection cell.
                                                grid.Select(rowIdx, colIdx, true);
                                            }
                                            // Error colour for the local-connection entry.
                                            bCheck = false;
                                        }
                                        else
                                        {
                                            // Only this path stores the number as strAddr for the
                                            // CallTerminal comparison.
                                            strAddr = strInput;
                                        }
                                    }
                                    else
                                    {
                                        // A registered terminal that has no address book entry
                                        // fails.
                                        if (bNotErr)
                                        {
                                            // First failure only.
                                            bNotErr = false;
                                            // Bracketed call-terminal label for the message.
                                            strOtherMsg = SSConstLanguage.LanguageData.CmnBracketsOpen
                                                            + SSConstLanguage.LanguageData.FuLblNwCamCallTerminal
                                                            + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            // The first placeholder takes the bracketed label.
                                            strOtherMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strOtherMsg);
                                            // The second placeholder takes the address book header
                                            // caption.
                                            strOtherMsg = strOtherMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                            // Selects the cell whose terminal is missing from the
                                            // address book.
                                            grid.Select(rowIdx, colIdx, true);
                                        }

                                        // Error colour for the missing address book entry.
                                        bCheck = false;
                                    }
                                }
                                else if (MainDataList.IPTerminalList.ContainsKey(strInput))
                                {
                                    // A number found only in IPTerminalList is rejected with the
                                    // not-entry-IP message.
                                    if (bNotErr)
                                    {
                                        // First failure only.
                                        bNotErr = false;
                                        // Same message as the local-connection case.
                                        strOtherMsg = MessageCommon.MsgWarTermNotEntryIP;
                                        // Selects the IP-only cell.
                                        grid.Select(rowIdx, colIdx, true);
                                    }

                                    // Error colour for the IP-only number.
                                    bCheck = false;
                                }
                                else
                                {
                                    strAddr = strInput;
                                }
                            }
                            // ⑩をチェック
                            else if (colIdx == (int)NetWorkCameraLink.ColumnsNo.CallTerminal)
                            {
                                // Runs only when the non-empty test passed.
                                if (bCheck)
                                {
                                    // Already known to be non-empty when bCheck is true.
                                    if (!string.IsNullOrEmpty(strInput))
                                    {
                                        // Checks the format rule for the call number.
                                        bCheck = comm.IsInputItem("FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER", strInput, false);

                                        // Only a number that passes the format rule is compared
                                        // with strAddr.
                                        if (bCheck)
                                        {
                                            // The call terminal must differ from the RingSwAction
                                            // number accepted in this row. If that column failed
                                            // or has not been visited yet in this row, strAddr is
                                            // empty.
                                            bCheck = strAddr != strInput;
                                        }

                                        // Either the format rule or the duplicate check failed.
                                        if (!bCheck)
                                        {
                                            // First failure only.
                                            if (bNotErr)
                                            {
                                                // Marks the grid as failed.
                                                bNotErr = false;
                                                // Selects the failing call-terminal cell.
                                                grid.Select(rowIdx, colIdx, true);
                                            }
                                        }
                                    }
                                }
                            }
                            // ⑥⑦をチェック
                            else if (colIdx == (int)NetWorkCameraLink.ColumnsNo.PW || colIdx == (int)NetWorkCameraLink.ColumnsNo.ID)
                            {
                                // ID and password are checked only after the non-empty test
                                // passed.
                                if (bCheck)
                                {
                                    // Already known to be non-empty when bCheck is true.
                                    if (!string.IsNullOrEmpty(strInput))
                                    {
                                        // Caption key that chooses the IsInputItem rule.
                                        string strCode = string.Empty;
                                        // The ID column is checked with the ID rule.
                                        if (colIdx == (int)NetWorkCameraLink.ColumnsNo.ID)
                                        {
                                            // Rule key for the ID column.
                                            strCode = "FU_NW_CAMERA_INTERLOCK_VER3_ID";
                                        }
                                        else
                                        {
                                            // The password column is checked with the password
                                            // rule.
                                            strCode = "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD";
                                        }
                                        // bCheck now reflects the format rule and decides the cell
                                        // colour.
                                        bCheck = comm.IsInputItem(strCode, strInput, false);

                                        // A format failure is treated like any other cell failure.
                                        if (!bCheck)
                                        {
                                            // First failure only.
                                            if (bNotErr)
                                            {
                                                // Marks the grid as failed.
                                                bNotErr = false;
                                                // Selects the failing ID or password cell.
                                                grid.Select(rowIdx, colIdx, true);
                                            }
                                        }
                                    }
                                }
                            }

                            // グリッドバック色設定
                            SetGridBackColor(grid, rowIdx, colIdx, bCheck);
                        }
                    }
                }

                // 入力エラーあり
                if (!bNotErr)
                {
                    // The warning names the event register label. A call-terminal detail, if one
                    // was set, follows on its own line.
                    strMsg = CreateWarningMessage("FU_NW_CAMERA_INTERLOCK_VER3", m_Camera.lblEventRegister.Text);
                    if (!string.IsNullOrEmpty(strOtherMsg))
                    {
                        // Appends the detail message for the first call-terminal failure.
                        strMsg += Environment.NewLine + strOtherMsg;
                    }

                    // Focus moves to the grid so the selected cell can be seen.
                    grid.Focus();
                }
            }
            catch
            {
                // Rethrows to IsInputData.
                throw;
            }

            // True only when every checked cell passed.
            return bNotErr;
        }

        /// <summary>
        /// トイレ呼出 入力チェック
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool IsInputToiletCall(ref string strMsg)
        {
            // The three terminal slots are checked in order and the first failing slot returns at
            // once.
            try
            {
                // Gives IsRegisteredIpAddress for the node-number lookup.
                ErrChkCommon comm = new ErrChkCommon();
                // Stays false for every early return and becomes true only after all slots and the
                // indicator check pass.
                bool bNotErr = false;

                // Declared but not read in this method.
                string strName = string.Empty;
                // IPv4 text of the current slot.
                string strIp4 = string.Empty;
                // IPv6 text of the current slot.
                string strIp6 = string.Empty;
                // Label text that names the slot in the message.
                string strType = string.Empty;
                // Node number derived from the slot's two addresses.
                string strIndexTermNode = string.Empty;

                // 端末1 
                strIp4 = SSCommon.TryParseString(m_Toilet.txtIpv4Address1.Text);
                // Slot 1's IPv6 text, passed through TryParseString like the IPv4 text.
                strIp6 = SSCommon.TryParseString(m_Toilet.txtIpv6Address1.Text);
                // Slot 1's label text, used to name the slot in the message.
                strType = m_Toilet.lblToiletCallSetting1.Text;

                // A slot with both addresses empty is skipped.
                if (!string.IsNullOrEmpty(strIp4) || !string.IsNullOrEmpty(strIp6))
                {
                    // The node number is derived the same way SaveToiletIndicator derives it.
                    strIndexTermNode = SSCommon.GetTerminalNodeNo(strIp4, strIp6);

                    // Fails when the node is not a registered IP address or no node number could
                    // be derived.
                    if (!comm.IsRegisteredIpAddress(strIndexTermNode) || string.IsNullOrEmpty(strIndexTermNode))
                    {
                        // エラーメッセージ生成
                        strMsg = "[" + MainDataList.TreeMenuNodes["FU_TOILET_NOTICE_1_NAME"].NodeText + "]";
                        // Joins the bracketed menu name and the bracketed slot label with a
                        // hyphen.
                        strMsg = strMsg + "-[" + strType + "]";
                        // The bracketed pair replaces [ReplaceString] in the unregistered-address
                        // message.
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strMsg);

                        // Focus goes to slot 1's terminal select button.
                        m_Toilet.btnSelectTerminal1.Focus();

                        // Returns false with strMsg set.
                        return bNotErr;
                    }
                }

                // 端末2
                strIp4 = SSCommon.TryParseString(m_Toilet.txtIpv4Address2.Text);
                // Slot 2's IPv6 text.
                strIp6 = SSCommon.TryParseString(m_Toilet.txtIpv6Address2.Text);
                // Slot 2's label text.
                strType = m_Toilet.lblToiletCallSetting2.Text;

                // Slot 2 is checked only if one of its addresses is filled in.
                if (!string.IsNullOrEmpty(strIp4) || !string.IsNullOrEmpty(strIp6))
                {
                    // Node number for slot 2.
                    strIndexTermNode = SSCommon.GetTerminalNodeNo(strIp4, strIp6);

                    // Same registration and empty-node test as slot 1.
                    if (!comm.IsRegisteredIpAddress(strIndexTermNode) || string.IsNullOrEmpty(strIndexTermNode))
                    {
                        // エラーメッセージ生成
                        strMsg = "[" + MainDataList.TreeMenuNodes["FU_TOILET_NOTICE_1_NAME"].NodeText + "]";
                        // The bracketed menu name uses the same FU_TOILET_NOTICE_1_NAME node for
                        // all three slots, so only the label text tells the slots apart.
                        strMsg = strMsg + "-[" + strType + "]";
                        // Unregistered-address message for slot 2.
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strMsg);

                        // Focus goes to slot 2's select button.
                        m_Toilet.btnSelectTerminal2.Focus();

                        // Returns false with strMsg set.
                        return bNotErr;
                    }
                }

                // 端末3
                strIp4 = SSCommon.TryParseString(m_Toilet.txtIpv4Address3.Text);
                // Slot 3's IPv6 text.
                strIp6 = SSCommon.TryParseString(m_Toilet.txtIpv6Address3.Text);
                // Slot 3's label text.
                strType = m_Toilet.lblToiletCallSetting3.Text;

                // Slot 3 is checked only if one of its addresses is filled in.
                if (!string.IsNullOrEmpty(strIp4) || !string.IsNullOrEmpty(strIp6))
                {
                    // Node number for slot 3.
                    strIndexTermNode = SSCommon.GetTerminalNodeNo(strIp4, strIp6);

                    // Same test as the other two slots.
                    if (!comm.IsRegisteredIpAddress(strIndexTermNode) || string.IsNullOrEmpty(strIndexTermNode))
                    {
                        // エラーメッセージ生成
                        strMsg = "[" + MainDataList.TreeMenuNodes["FU_TOILET_NOTICE_1_NAME"].NodeText + "]";
                        // Bracketed menu name and slot label joined as in the other slots.
                        strMsg = strMsg + "-[" + strType + "]";
                        // Unregistered-address message for slot 3.
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strMsg);

                        // Focus goes to slot 3's select button.
                        m_Toilet.btnSelectTerminal3.Focus();

                        // Returns false with strMsg set.
                        return bNotErr;
                    }
                }

                // トイレ表示連動
                if (!this.IsInputToiletCallIndicatorRestore(ref strMsg))
                {
                    // The indicator check sets strMsg itself, so it is passed through unchanged.
                    return bNotErr;
                }

                // All filled slots are registered and the indicator check passed.
                bNotErr = true;
                return bNotErr;
            }
            catch
            {
                // Rethrows to IsInputData, which reports the error.
                throw;
            }
        }
        #endregion
    }
}
