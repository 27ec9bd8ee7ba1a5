/*
 * Converts a terminal's template data into the Ver2 form and writes Ver2 setting files, inside the
 * static partial SSCommon class, and adds device-type lookups, a file-open dialog wrapper and the
 * per-key rule for BI setting lines. SetVer2Value fills Ver2 keys such as language, timezone and
 * sound indexes in the two data lists it receives by ref. WriteVer2SettingFile then picks a
 * template through GetTemplateSettingFile and copies it to a new file under the system Setting
 * folder. It points LoadDirectory at that copy, has ReadWriteSettingFile fill it over an open
 * SQLite connection, and deletes the file that LoadDirectory named before. GetKeyNo, GetKeyName
 * and ChkReleaseType all search the shared MainDataList.DeviceTypes table, and
 * WriteSettingFileDetailBI decides for each key whether a line goes to the setting-file list, the
 * DB list, both or neither.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Ver2テンプレート項目セット
        /// </summary>
        /// <param name="tempData"></param>
        /// <param name="tempBData"></param>
        private static void SetVer2Value(ref TerminalDataList tempData, ref TerminalBaseDataList tempBData, string strKeyName)
        {
            // The catch only rethrows, so a failure reaches the caller unchanged and any keys
            // already written to tempData or tempBData stay written.
            try
            {
                // strTempValue holds each source value in turn, and strTempNameText holds the Ver2
                // index computed from it.
                string strTempValue = string.Empty;
                string strTempNameText = string.Empty;

                // 言語
                if (LanguageCommon.g_DisplayLanguage.Equals("1"))
                {
                    // When the display language is "1", BI_LANGUAGE gets a fixed label and
                    // BI_LANGUAGE_VER2 gets "1". Any other value, for example "2", is copied
                    // unchanged into both keys.
                    tempBData.TerminalData["BI_LANGUAGE"] = "日本語";
                    tempBData.TerminalData["BI_LANGUAGE_VER2"] = "1";
                }
                else
                {
                    tempBData.TerminalData["BI_LANGUAGE"] = LanguageCommon.g_DisplayLanguage;
                    tempBData.TerminalData["BI_LANGUAGE_VER2"] = LanguageCommon.g_DisplayLanguage;
                }

                // タイムゾーン
                strTempValue = tempBData.TerminalData["BI_TIMEZONE"];
                // Only the exact string "UTC+09:00" is turned into the Ver2 code "78". Every other
                // timezone string is copied unchanged into BI_TIMEZONE_VER2.
                if (strTempValue.Equals("UTC+09:00"))
                {
                    tempBData.TerminalData["BI_TIMEZONE_VER2"] = "78";
                }
                else
                {
                    tempBData.TerminalData["BI_TIMEZONE_VER2"] = strTempValue;
                }

                // サマータイム
                tempBData.TerminalData["BI_SUMMERTIME_FLAG"] = "2";

                // 着信確認鳴動音
                strTempValue = TDataListRead(tempData, "CA_RING_CONF_TONE");
                // Each tone below uses the same pattern. The key without a suffix is read, and
                // only a non-empty value is converted and written under the same key with "_VER2"
                // added. An empty source leaves the _VER2 key as it was.
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    // The lookup receives both the terminal's user sound list and the
                    // g_SoundNameJPN table, so a stored value can match a user sound or a built-in
                    // name.
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    // TDataListWrite takes tempData by ref, as this method does, so the write
                    // lands in the caller's list.
                    TDataListWrite(ref tempData, "CA_RING_CONF_TONE_VER2", strTempNameText);
                }

                // ビジー鳴動音
                strTempValue = TDataListRead(tempData, "CA_CALL_BUSY_TONE");
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    TDataListWrite(ref tempData, "CA_CALL_BUSY_TONE_VER2", strTempNameText);
                }

                // エラー鳴動音
                strTempValue = TDataListRead(tempData, "CA_CALL_ERR_TONE");
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    TDataListWrite(ref tempData, "CA_CALL_ERR_TONE_VER2", strTempNameText);
                }

                // 施錠解錠音
                strTempValue = TDataListRead(tempData, "FU_UNLOCK_SOUND");
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    TDataListWrite(ref tempData, "FU_UNLOCK_SOUND_VER2", strTempNameText);
                }

                // 着信中音
                strTempValue = TDataListRead(tempData, "FU_CALL_TONE_KIND");
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    TDataListWrite(ref tempData, "FU_CALL_TONE_KIND_VER2", strTempNameText);
                }

                // 外カメラ接続通報音
                strTempValue = TDataListRead(tempData, "FU_NW_CAMERA_REPORT_TONE");
                if (!string.IsNullOrEmpty(strTempValue))
                {
                    strTempNameText = GetSoundIndexFromValue(strTempValue, tempData.UserSounds, g_SoundNameJPN);
                    TDataListWrite(ref tempData, "FU_NW_CAMERA_REPORT_TONE_VER2", strTempNameText);
                }

                // DS_TIME_DISPLAY is set to "6" on every Ver2 conversion, whatever it held before.
                TDataListWrite(ref tempData, "DS_TIME_DISPLAY", "6");

                // Per-entry tones are converted only when the key name is an interphone and the
                // address book has at least one entry. Otherwise CallTone_Ver2 and
                // ContactCallSound_Ver2 keep whatever they already held.
                if (Device.IsInterphone(strKeyName) && tempData.AddressBook.Count >= 1)
                {
                    // New dictionaries replace any earlier Ver2 maps, so calling this again does
                    // not make Add fail on keys that are already present.
                    tempData.CallTone_Ver2 = new Dictionary<string, string>();
                    tempData.ContactCallSound_Ver2 = new Dictionary<string, string>();

                    // Each CallTone entry keeps its key, and its value is replaced by the result
                    // of GetSoundIndexFromValue, which is stored without any check.
                    foreach (string strTempIndex in tempData.CallTone.Keys)
                    {
                        strTempNameText = GetSoundIndexFromValue(tempData.CallTone[strTempIndex], tempData.UserSounds, g_SoundNameJPN);
                        tempData.CallTone_Ver2.Add(strTempIndex, strTempNameText);
                    }

                    // ContactCallSound entries are translated the same way into
                    // ContactCallSound_Ver2.
                    foreach (string strTempIndex in tempData.ContactCallSound.Keys)
                    {
                        strTempNameText = GetSoundIndexFromValue(tempData.ContactCallSound[strTempIndex], tempData.UserSounds, g_SoundNameJPN);
                        tempData.ContactCallSound_Ver2.Add(strTempIndex, strTempNameText);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ver2対象機器の設定ファイルを出力
        /// </summary>
        /// <param name="tempData">テンプレートデータ</param>
        /// <param name="tempBData">テンプレートベースデータ</param>
        /// <param name="strNodeType">機器種別</param>
        /// <param name="strTermNum">端末No.</param>
        private static string WriteVer2SettingFile(TerminalDataList tempData, TerminalBaseDataList tempBData, string strNodeType, string strTermNum)
        {
            string strRtn = string.Empty;
            // The connection is declared outside the try so that the finally block can close it
            // even when a later step throws.
            SQLiteConnection ssCon = null;

            try
            {
                // The connection is opened before any file work and is passed to
                // ReadWriteSettingFile.
                ssCon = SQLCommon.OpenDataBese(true);

                // A node type listed in Device.CompatibleDevice is first mapped to its compatible
                // type and uses that type's template; any other type uses its own. A type with no
                // template gives an empty path.
                string strTemplateFile = Device.CompatibleDevice.ContainsKey(strNodeType) ? GetTemplateSettingFile(Device.CompatibleDevice[strNodeType]) : GetTemplateSettingFile(strNodeType);

                // The current LoadDirectory value is saved before it is overwritten, so that this
                // earlier file can be deleted once the new one is filled.
                string strTempLoadPath = tempBData.TerminalData["LoadDirectory"];

                DateTime dtCreateTime = DateTime.Now;
                // The creation time is set one second after now before CreateSaveFileName uses it
                // with the terminal number to build the file name.
                dtCreateTime = dtCreateTime.AddSeconds(1);

                // 新規保存時の設定ファイル名称作成
                string strFileName = CreateSaveFileName(strTermNum, dtCreateTime);
                // 機器種別判定
                string strWriteFilePath = Path.Combine(g_LoadSystemDirectry + "\\Setting", strFileName);

                // テンプレートファイルをコピー
                MethodCommon.CopyFile(strTemplateFile, strWriteFilePath);
                // 設定ファイルフルパスをセット
                tempBData.TerminalData["LoadDirectory"] = strWriteFilePath;
                // 戻り値にフルパス名設定
                strRtn = strWriteFilePath;

                // Order matters here. The template copy and the LoadDirectory update come before
                // this call, and the saved earlier path is deleted only after it returns.
                List<string> Grid = null;
                ReadWriteSettingFile(ssCon, strTermNum, tempData, tempBData, Grid, false, null, null, false);

                // テンプレートファイルを削除
                MethodCommon.DeleteFile(strTempLoadPath);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The connection is closed by ref on success and on failure alike.
                SQLCommon.CloseDataBese(ref ssCon);
            }
            // The returned full path is the same value that was stored in tempBData's
            // LoadDirectory.
            return strRtn;
        }

        /// <summary>
        /// 文字列からインデックス再検索
        /// </summary>
        /// <param name="strSoundName">文字列</param>
        /// <param name="listUserSound">ユーザー楽曲一覧</param>
        /// <param name="strVer2Index">ver2インデックス</param>
        /// <returns></returns>
        private static bool IsSameNameIndex(string strSoundName, Dictionary<int, List<string>> listUserSound, string strVer2Index)
        {
            // The result starts as true and becomes false when the lookup is empty, differs from
            // strVer2Index, or throws. For example, a name that resolves to "3" with strVer2Index
            // "3" gives true, and with "4" gives false.
            bool blnRet = true;

            try
            {
                string strCompareIndex = GetSoundIndexFromValue(strSoundName, listUserSound, g_SoundNameJPN);

                // An empty lookup result short-circuits to false before Equals runs. A null
                // strVer2Index with a non-empty lookup throws in Equals and is handled by the
                // catch.
                if (string.IsNullOrEmpty(strCompareIndex) || !strVer2Index.Equals(strCompareIndex))
                {
                    blnRet = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name and not rethrown, so the caller
                // sees only false.
                WriteLog("Exception::" + "SSCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }

            return blnRet;
        }

        /// <summary>
        /// 機器種別に対応したテンプレートファイルパスを取得
        /// </summary>
        /// <param name="strNodeType">機器種別</param>
        /// <returns>テンプレートファイルフルパス</returns>
        public static string GetTemplateSettingFile(string strNodeType)
        {
            // The result stays empty for IX-DB, IX-BB and any type not listed.
            string strRetFilePath = string.Empty;
            try
            {
                // Each listed type builds its path from g_ApplicationPath, the "\\Template" folder
                // and that type's own relative-path global.
                switch (strNodeType)
                {
                    case "IX-DA":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_DA;
                        break;
                    case "IX-BA":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_BA;
                        break;
                    case "IX-MV":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_MV;
                        break;
                    case "IX-MV7":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_MV7;
                        break;
                    case "IX-RS":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_RS;
                        break;
                    case "IXW-MA":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_WMA;
                        break;
                    case "IX-SPMIC":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_SPMIC;
                        break;
                    case "IX-DV":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_DV;
                        break;
                    case "IX-SS":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_SS;
                        break;
                    case "IX-EA":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_EA;
                        break;
                    case "IX-DVM":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_DVM;
                        break;
                    case "IX-FA":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_FA;
                        break;
                    case "IX-SS-2G":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_SS2G;
                        break;
                    case "IX-SOFT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_SOFT;
                        break;
                    case "IX-DBT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_DBT;
                        break;
                    case "IX-BBT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_BBT;
                        break;
                    case "IX-MV7T":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_MV7T;
                        break;
                    case "IX-RST":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_RST;
                        break;
                    case "IX-DVT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_DVT;
                        break;
                    case "IX-SS-2GT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_SS2GT;
                        break;
                    case "IX-EAT":
                        strRetFilePath = g_ApplicationPath + "\\Template" + g_TempSettingFilePath_EAT;
                        break;
                    // IX-DB and IX-BB get no template path and write no log entry.
                    case "IX-DB":
                    case "IX-BB":
                        break;
                    // For an unlisted type, the log message is built by indexing
                    // MainDataList.DeviceTypes with the node type. That type must therefore also
                    // be a key there for the message to be built.
                    default:
                        WriteLog("Error::" + "SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "MainDataList.DeviceTypes[" + strNodeType + "]" + ".KeyName" + "=[" + MainDataList.DeviceTypes[strNodeType].KeyName + "]" + " " + "Nothing");
                        break;
                }


            }
            catch (Exception) { throw; }
            return strRetFilePath;
        }

        /// <summary>
        /// MainListから一致するキー名のインデックス番号を取得
        /// </summary>
        /// <param name="strChkKeyName">一致判定キー名</param>
        /// <returns>キー番号</returns>
        public static string GetKeyNo(string strChkKeyName)
        {
            // Returns the DeviceTypes key whose KeyName equals the argument, or an empty string if
            // none does. When several entries share a KeyName, the first in key order wins.
            string strRet = string.Empty;
            try
            {
                string strTempKeyName = string.Empty;
                // The keys are copied to an array so the loop can address them by position, in
                // step with Count.
                string[] strDeviceTypesKey = MainDataList.DeviceTypes.Keys.ToArray<string>();

                for (int iCnt = 0; iCnt < MainDataList.DeviceTypes.Count; iCnt++)
                {
                    strTempKeyName = MainDataList.DeviceTypes[strDeviceTypesKey[iCnt]].KeyName;
                    // A null strChkKeyName throws here, and the catch logs it before rethrowing.
                    if (strChkKeyName.Equals(strTempKeyName))
                    {
                        strRet = strDeviceTypesKey[iCnt];
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The argument is logged for diagnosis, and the exception still reaches the
                // caller.
                WriteLog("Error::" + "SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strChkKeyName" + "=[" + strChkKeyName + "]" + " " + "Nothing");
                throw;
            }
            return strRet;
        }

        /// <summary>
        /// MainListから一致するキー名を取得
        /// </summary>
        /// <param name="ChkTypeName">一致キー名判定名称</param>
        /// <returns>キー名</returns>
        public static string GetKeyName(string ChkTypeName)
        {
            // Works like GetKeyNo, but it matches on TypeName and returns that entry's KeyName
            // instead of its key. It returns an empty string when no TypeName matches.
            string strRet = string.Empty;
            try
            {
                string strTempTypeName = string.Empty;
                string[] strDeviceTypesKey = MainDataList.DeviceTypes.Keys.ToArray<string>();

                for (int iCnt = 0; iCnt < MainDataList.DeviceTypes.Count; iCnt++)
                {
                    strTempTypeName = MainDataList.DeviceTypes[strDeviceTypesKey[iCnt]].TypeName;
                    if (ChkTypeName.Equals(strTempTypeName))
                    {
                        strRet = MainDataList.DeviceTypes[strDeviceTypesKey[iCnt]].KeyName;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The argument is logged, then the exception is rethrown to the caller.
                WriteLog("Error::" + "SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "ChkTypeName" + "=[" + ChkTypeName + "]" + " " + "Nothing");
                throw;
            }
            return strRet;
        }

        /// <summary>
        /// IX機器かNewIX機器か判定
        /// </summary>
        /// <param name="TBDataList"></param>
        /// <returns>機器名</returns>
        public static string ChkReleaseType(TerminalBaseDataList TBDataList)
        {
            string strRet = string.Empty;
            try
            {
                // The value of BI_DEVICE_TYPE is used as a DeviceTypes key to find the KeyName
                // that Device.IsIxTerminal tests.
                string strKeyNo = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                // Any device that Device.IsIxTerminal does not accept is reported as "NewIX". A
                // missing BI_DEVICE_TYPE key is not handled here and goes to the caller through
                // the rethrow.
                if (Device.IsIxTerminal(MainDataList.DeviceTypes[strKeyNo].KeyName))
                {
                    strRet = "IX";
                }
                else
                {
                    strRet = "NewIX";
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strRet;
        }

        /// <summary>
        /// ファイルオープンダイアログの表示を行う
        /// </summary>
        /// <param name="strTitle">オープンファイルダイアログ タイトル</param>
        /// <param name="strFilter">オープンファイルダイアログのファイル種類</param>
        /// <param name="strSelFileName">選択したファイル名が入る</param>
        /// <returns>OpenFileDialogの結果</returns>
        public static DialogResult DispOpenFileDialog(string strTitle, string strFilter, string strInitialDirectory, ref string strSelFileName, bool blnExtensionChk, string strExtension = null)
        {
            // ret stays None when the title or filter is empty, the user cancels, or the extension
            // check fails. Only a valid selection returns OK.
            DialogResult ret = DialogResult.None;
            try
            {
                bool blnFlg = false;
                if (string.IsNullOrEmpty(strTitle))
                {
                    blnFlg = true;
                }
                if (string.IsNullOrEmpty(strFilter))
                {
                    blnFlg = true;
                }
                // The title and filter are both required. If either is empty, the call is logged
                // and None is returned without showing the dialog.
                if (blnFlg)
                {
                    WriteLog("Error::SSCommon::DispOpenFileDialog::strTitle:strFilter" + "=[" + strTitle + ":" + strFilter + "]" + " isNull");
                    return ret;
                }
                // The using block disposes of the dialog on every return path.
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = strTitle;
                    ofd.Filter = strFilter;

                    // 初期フォルダ
                    if (string.IsNullOrEmpty(strInitialDirectory))
                    {
                        // With no initial directory given, the dialog opens at the user's desktop.
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                    else
                    {
                        ofd.InitialDirectory = strInitialDirectory;
                    }
                    // ダイアログを表示する
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The file name is lowercased before Path.GetExtension, so strExtension
                        // must be lowercase with a leading dot. For example, ".csv" accepts
                        // "DATA.CSV", but ".CSV" never matches anything. The check is skipped when
                        // blnExtensionChk is false or strExtension is empty.
                        if (blnExtensionChk && !string.IsNullOrEmpty(strExtension) && !Path.GetExtension(ofd.FileName.ToLower()).Equals(strExtension))
                        {
                            // After the warning, None is returned and strSelFileName is left as it
                            // was.
                            MessageWarning(MessageCommon.MsgWarInvalidExtention);
                            return ret;
                        }

                        // strSelFileName is written only on a successful, accepted selection.
                        strSelFileName = ofd.FileName;
                        ret = DialogResult.OK;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// [BI]個別セット略処理
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="aryDbList"></param>
        /// <param name="aryWrite"></param>
        /// <param name="strKey"></param>
        /// <param name="TBDataList"></param>
        /// <returns></returns>
        public static bool WriteSettingFileDetailBI(string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalBaseDataList TBDataList)
        {
            // true means the key's line was added to both aryWrite (setting-file lines) and
            // aryDbList. false means the key was added only to aryDbList, or was ignored.
            bool blnRet = false;
            try
            {
                string strTemp = string.Empty;
                string strValue = string.Empty;

                // Keys that set blnRet are written out after the switch. The housekeeping keys
                // further down write only a DB line inside their own case.
                switch (strKey)
                {
                    case "BI_NODE_NO":
                    case "BI_DEVICE_NAME":
                    case "BI_DEVICE_PRONUNCIATION_NAME":
                    case "BI_LOCATION":
                    case "BI_DEVICE_TYPE":
                    case "BI_ADMIN_ID":
                    case "BI_ADMIN_PASS":
                    case "BI_COMMUNICATION_MEMO_A":
                    case "BI_COMMUNICATION_MEMO_B":
                    case "BI_USER_ID":
                    case "BI_USER_PASS":
                    case "BI_ONVIF_ID":
                    case "BI_ONVIF_PASS":
                    case "BI_RTSP_ID":
                    case "BI_RTSP_PASS":
                    case "BI_LANGUAGE":         // Ver2で追加
                    case "BI_LANGUAGE_VER2":    // Ver2で追加
                        blnRet = true;
                        break;
                    // The BI NTP flag is overwritten with the network flag NE_NTP_USE_FLAG before
                    // it is written, so both lines carry the network setting.
                    case "BI_NTP_USE_FLAG":
                        // 設定ファイルでの書込み処理を、ネットワーク設定での[NTP確認 ＆ 使用する]に寄せる
                        strValue = TBDataListRead(TBDataList, "NE_NTP_USE_FLAG");
                        TBDataListWrite(ref TBDataList, strKey, strValue);
                        blnRet = true;
                        break;
                    case "BI_TIMEZONE":
                    case "BI_TIMEZONE_VER2":       // Ver2で追加
                    case "BI_SUMMERTIME_FLAG":     // Ver2で追加
                    case "BI_SYSTEM_EXTEND_MODE":  // Ver2で追加
                    case "BI_ASSOCIATION_KEY":
                    case "BI_SET_FROM_SUPPORTSOFT":
                        blnRet = true;
                        break;
                    // The six date parts are joined as "Y/M/D h:m:s" and stored back under
                    // BI_DATETIME before it is written.
                    case "BI_DATETIME":
                        strValue = TBDataListRead(TBDataList, "BI_DATETIME_YEAR");
                        strValue += "/" + TBDataListRead(TBDataList, "BI_DATETIME_MONTH");
                        strValue += "/" + TBDataListRead(TBDataList, "BI_DATETIME_DAY");

                        strValue += " ";

                        strValue += TBDataListRead(TBDataList, "BI_DATETIME_HOUR");
                        strValue += ":" + TBDataListRead(TBDataList, "BI_DATETIME_MINUTE");
                        strValue += ":" + TBDataListRead(TBDataList, "BI_DATETIME_SECOND");

                        // After the separators and any "&&&" sequences are removed, an empty
                        // remainder means no part had a value. For example, six empty parts give
                        // "// ::", which reduces to "", so the key is cleared instead of keeping
                        // bare separators.
                        if (strValue.Replace("/", "").Replace(" ", "").Replace(":", "").Replace("&&&", "").Equals(""))
                        {
                            TBDataList.TerminalData[strKey] = string.Empty;
                        }
                        else
                        {
                            TBDataList.TerminalData[strKey] = strValue;
                        }
                        blnRet = true;
                        break;
                    case "NE_IPV4_SRC_ADDR":
                    case "NE_IPV6_SRC_ADDR":
                    case "NE_IP_VERSION":
                    case "NE_HOST_NAME":
                    case "NE_ADDRESS_SET_METHOD":
                    case "NE_IPV4_PRIMARY_SIP_ADDR":
                    case "NE_IPV6_PRIMARY_SIP_ADDR":
                        blnRet = true;
                        break;
                    // These housekeeping keys go only to the DB list as table-qualified lines, and
                    // blnRet stays false, so no setting-file line is written.
                    case "CONS_NUMBER":
                    case "CONS_SELECT":
                    case "EDIT_ROW":
                    case "ROW_STATUS":
                    case "BEFORE_EDIT_NODE":
                    case "SoundDirectory":
                    case "LoadDirectory":
                        strTemp = TBDataListRead(TBDataList, strKey);
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTemp));
                        break;
                    // Keys not listed add nothing and return false.
                    default:
                        break;
                }

                if (blnRet)
                {
                    // The value is read again after the switch, so BI_NTP_USE_FLAG and BI_DATETIME
                    // write their updated values.
                    strTemp = TBDataListRead(TBDataList, strKey);
                    // The two-argument CreateFileFormatLine builds the setting-file line, and the
                    // three-argument form adds the table name for the DB list.
                    aryWrite.Add(CreateFileFormatLine(strKey, strTemp));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTemp));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name and then rethrown, so the lists may
                // already hold some lines from this call.
                WriteLog("Exception::" + "SSCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return blnRet;
        }
    }
}
