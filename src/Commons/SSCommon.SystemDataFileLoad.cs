/*
 * Writes the tool's own settings back into an existing SupportSoftSetting.XML, and loads
 * system-level settings from two XML files into MainDataList.SystemData. The writer never creates
 * the settings file. It only rewrites the VALUE attribute of each SYSTEM element under the
 * SupportSoft root, taking the value from MainDataList.SupportData according to the element's
 * KEYNAME, and it retries a failed save through a user prompt. The parameterless loader builds
 * both file paths from g_LoadSystemDirectry and passes them to the two-argument loader. That
 * loader clears SystemData, streams SYSTEM elements from the system file, then reads CREATE_SYSTEM
 * elements from the optional creation file or falls back to the SSConst default credentials. All
 * three methods use the static state of the partial class and rethrow any exception to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.ConfigFiles;


namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// サポートソフト設定ファイル(フォーマット2以降)の書き込み処理
        /// </summary>
        /// <returns>出力結果</returns>
        public static DialogResult WriteSupportSoftSettingFile()
        {
            // The result stays None until the save loop runs, and that loop exits only on OK or
            // Cancel. So the method returns OK (saved, or no file to update) or Cancel (the user
            // gave up after a failed save).
            DialogResult result = DialogResult.None;

            try
            {
                //ソフト設定ファイルパスを格納
                string strAppSettingPath = g_ProgramDataPath + "\\Config\\SupportSoftSetting.XML";
                // A missing file counts as success: nothing is written and no file is created, so
                // only keys already present in the file can ever be updated.
                if (!File.Exists(strAppSettingPath))
                {
                    return DialogResult.OK;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops the document from fetching external DTDs or entities
                // while it loads.
                xmlDoc.XmlResolver = null;

                // 言語の値が空であった場合には現在使用している言語を書き込み
                if (string.IsNullOrEmpty(LanguageCommon.g_SupportSoftLanguage))
                {
                    // The load and save inside this branch put the appended LANGUAGE element on
                    // disk before the unconditional load below reads the file again; when the
                    // branch is skipped, that later load is the only one.
                    xmlDoc.Load(strAppSettingPath);

                    // 言語の属性値以外は新規に作成する場合
                    XmlElement xml_Element = xmlDoc.CreateElement("SYSTEM");
                    // Each setting is a SYSTEM element whose KEYNAME attribute names the setting
                    // and whose VALUE attribute holds it, the same shape the loop below matches.
                    xml_Element.SetAttribute("KEYNAME", "LANGUAGE");
                    // The new element starts with g_DisplayLanguage, but the loop below then
                    // overwrites its VALUE with ssData.Language, because the reloaded document
                    // includes this element.
                    xml_Element.SetAttribute("VALUE", LanguageCommon.g_DisplayLanguage.ToString());

                    // ルート要素の子要素に追加します。
                    xmlDoc["SupportSoft"].AppendChild(xml_Element);

                    // XMLファイルに保存します。
                    xmlDoc.Save(strAppSettingPath);
                }

                // Loads the file's current contents for the loop. Indexing xmlDoc["SupportSoft"]
                // yields null if the root element has another name, and the resulting
                // NullReferenceException leaves the method.
                xmlDoc.Load(strAppSettingPath);

                //現在の設定データを格納
                SupportSoftData ssData = MainDataList.SupportData;


                // Only children named SYSTEM are changed; other child nodes are left alone, and
                // element order in the file is kept because values are replaced in place.
                for (int i = 0; i < xmlDoc["SupportSoft"].ChildNodes.Count; i++) //XMLには条件に該当するデータがあるだけループする
                {
                    //タグが同じ場合結果をクラスへ代入
                    if (xmlDoc["SupportSoft"].ChildNodes[i].Name.Equals("SYSTEM"))
                    {
                        String strData = string.Empty;
                        // Every SYSTEM element needs a KEYNAME attribute: without it,
                        // Attributes["KEYNAME"] is null and reading .Value throws.
                        switch (xmlDoc["SupportSoft"].ChildNodes[i].Attributes["KEYNAME"].Value)
                        {
                            case "ADMIN_ID":
                                {
                                    // ADMIN_ID and ADMIN_PASS are written from the in-memory
                                    // SupportData exactly as they are, with no conversion here.
                                    strData = ssData.AdminId;
                                    break;
                                }
                            case "ADMIN_PASS":
                                {
                                    strData = ssData.AdminPass;
                                    break;
                                }
                            case "LAST_SESSION_PATH":
                                {
                                    // The path is stored relative to the program data folder by
                                    // removing every occurrence of g_ProgramDataPath. For example,
                                    // with g_ProgramDataPath "X:\Data", the path
                                    // "X:\Data\Session\s1" is written as "\Session\s1".
                                    strData = ssData.LastSessionPath.Replace(g_ProgramDataPath, "");
                                    break;
                                }
                            case "MAIN_DISPLAY_WIDTH":
                                {
                                    // Numeric and boolean settings are turned into text by
                                    // TryParseString, because attribute values are strings.
                                    strData = TryParseString(ssData.iMainDispWidth);
                                    break;
                                }
                            case "MAIN_DISPLAY_HEIGHT":
                                {
                                    strData = TryParseString(ssData.iMainDispHeight);
                                    break;
                                }
                            case "MAIN_DISPLAY_LOCATION_X":
                                {
                                    strData = TryParseString(ssData.iMainDispX);
                                    break;
                                }
                            case "MAIN_DISPLAY_LOCATION_Y":
                                {
                                    strData = TryParseString(ssData.iMainDispY);
                                    break;
                                }
                            case "MAIN_DISPLAY_FULL":
                                {
                                    strData = TryParseString(ssData.bMainDispFull);
                                    break;
                                }
                            case "BEF_SOUND_DIRECTORY":
                                {//20110509 v1.9.8.0 new add
                                    // Each BEF_*_DIRECTORY key maps one-to-one to a SupportData
                                    // directory property and is written unchanged.
                                    strData = ssData.BefSoundDirectory;
                                    break;
                                }
                            case "BEF_PICTURE_DIRECTORY":
                                {//ベースディレクトリ 
                                    strData = ssData.BefPictureDirectory;
                                    break;
                                }
                            case "BEF_SIF_DIRECTORY":
                                {
                                    strData = ssData.BefSifDirectory;
                                    break;
                                }
                            case "BEF_SETTING_DIRECTORY":
                                {//ベースディレクトリ 
                                    strData = ssData.BefSettingDirectory;
                                    break;
                                }
                            case "BEF_SECURITY_DIRECTORY":
                                {//ベースディレクトリ 
                                    strData = ssData.BefSecurityDirectory;
                                    break;
                                }
                            case "BEF_FIRMWARE_DIRECTORY":
                                {//ベースディレクトリ 
                                    strData = ssData.BefFirmwareDirectory;
                                    break;
                                }
                            case "BEF_SUPERVISION_DIRECTORY":
                                {
                                    strData = ssData.BefSupervisionDirectory;
                                    break;
                                }
                            case "LANGUAGE":
                                {
                                    strData = ssData.Language;
                                    break;
                                }
                            case "BROADCAST_NIC":
                                {
                                    strData = ssData.BroadcastNicName;
                                    break;
                                }
                            default:
                                {
                                    // An unrecognised KEYNAME is logged with the key itself, then
                                    // strData is set to empty. The assignment after the switch
                                    // therefore clears that element's VALUE, while the element
                                    // stays in the file.
                                    strData = xmlDoc["SupportSoft"].ChildNodes[i].Attributes["KEYNAME"].Value;
                                    WriteLog(
                                        "Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                        "::xmlDoc_Value=[" + strData + "] Nothing");
                                    strData = string.Empty;
                                    break;
                                }
                        }

                        //-----2024/01/11 v11.0.0.2 属性の順番が変わってもプロパティとの紐づけが変わらないよう修正 valueを入れ込む属性の指定を追加
                        xmlDoc["SupportSoft"].ChildNodes[i].Attributes["VALUE"].Value = strData;
                    }
                }

                //最後にファイルアップ
                while (result != DialogResult.OK)
                {
                    // Each attempt saves the whole document. On any exception the user is asked
                    // through MessageRetry, and the loop repeats until the result is OK or Cancel.
                    try
                    {
                        xmlDoc.Save(strAppSettingPath);

                        result = DialogResult.OK;
                    }
                    catch (Exception)
                    {
                        result = MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                    }
                    // Cancel leaves the loop with the file unsaved and becomes the method's return
                    // value.
                    if (result == DialogResult.Cancel){break;}
                }

            }
            catch (Exception)
            {
                // Exceptions from loading, or from missing root elements or attributes, reach the
                // caller unchanged; only save failures go through the retry prompt.
                throw;
            }

            // Reached after a successful save or a Cancel; the missing-file case has already
            // returned OK above.
            return result;
        }


        /// <summary>
        /// システムファイル読み込み処理
        /// </summary>
        /// <returns>読み込み結果</returns>
        public static bool IsLoadFileSystemData()
        {
            // false here means no directory is set; any other result comes from the two-argument
            // overload.
            bool bResult = false;

            try
            {
                // Logs the directory at the start so a failed load can be traced to the folder
                // that was used.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + ": :START g_LoadSystemDirectry=[" + g_LoadSystemDirectry + "]");//20110418 v1.9.7.4 デバック用

                // With no directory chosen, nothing is read and SystemData keeps its current
                // contents, since clearing happens only in the overload.
                if(string.IsNullOrEmpty(g_LoadSystemDirectry)){
                    return bResult;
                }

                // Both files sit in a CommonData subfolder of the system directory. For example,
                // "X:\Sys" gives "X:\Sys\CommonData\SystemSetting.XML" and
                // "X:\Sys\CommonData\CreateSystemSetting.XML".
                string strFilePath = g_LoadSystemDirectry + "\\CommonData\\SystemSetting.XML";
                string strCreatePath = g_LoadSystemDirectry + "\\CommonData\\CreateSystemSetting.XML";

                //処理実行
                bResult = IsLoadFileSystemData(strFilePath, strCreatePath);

            }
            catch (Exception)
            {
                throw;
            }

            return bResult;
        }


        /// <summary>
        /// システムファイル読み込み処理
        /// </summary>
        /// <param name="strSystemPath">システムファイルパス</param>
        /// <param name="strCreateSystemPath">作成時のシステムファイルパス</param>
        /// <returns>読み込み結果</returns>
        public static bool IsLoadFileSystemData(string strSystemPath, string strCreateSystemPath)
        {
            // Returns false only when strSystemPath does not exist. When it does exist, the method
            // returns true whether or not the creation file is present, and any exception
            // propagates.
            bool bResult = false;

            try
            {

                //ファイルの存在確認
                bResult = File.Exists(strSystemPath);
                if (!bResult)
                {
                    // The missing file is logged and SystemData is not cleared, so values from an
                    // earlier load survive.
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strSystemPath + "]");
                    return bResult;
                }

                //システムデータクリア
                MainDataList.SystemData.AllClear();
                // Text is decoded with g_FileFormatEncoding; because XmlTextReader is given a
                // TextReader, any encoding named in the XML declaration is not used for decoding.
                using (StreamReader sr = new StreamReader(strSystemPath, g_FileFormatEncoding))
                {
                    string strKey = string.Empty;
                    string strValue = string.Empty;

                    using (XmlTextReader xTextReader = new XmlTextReader(sr))
                    {
                        // No external DTDs or entities are resolved while the file is streamed.
                        xTextReader.XmlResolver = null;
                        while (xTextReader.Read())
                        {
                            // MoveToContent skips whitespace, comments and processing
                            // instructions, so the check below sees the next element or text node.
                            xTextReader.MoveToContent();
                            // Only start tags of SYSTEM elements that carry attributes are
                            // handled; end tags and elements with other names are passed over,
                            // wherever they sit in the tree.
                            if (xTextReader.LocalName == "SYSTEM" && xTextReader.NodeType == XmlNodeType.Element && xTextReader.HasAttributes)
                            {
                                //属性値がある場合には処理
                                for (int i = 0; i < xTextReader.AttributeCount; i++)
                                {
                                    // Attributes are matched by name, not position, so KEYNAME and
                                    // VALUE may appear in either order; any other attribute is
                                    // ignored.
                                    xTextReader.MoveToAttribute(i);
                                    if (xTextReader.Name == "KEYNAME")
                                    {
                                        strKey = xTextReader.Value;
                                    }
                                    else if (xTextReader.Name == "VALUE")
                                    {
                                        strValue = xTextReader.Value; ;
                                    }
                                }
                                // Nothing is applied while strKey is empty, and no log entry is
                                // written for that case.
                                if (!String.IsNullOrEmpty(strKey))
                                {
                                    switch (strKey)
                                    {
                                        // DATA_VERSION is recognised but not stored, so it does
                                        // not reach the unknown-key log below.
                                        case "DATA_VERSION":
                                            break;

                                        case "SYSTEM_NAME":
                                            // Text settings are copied into SystemData properties
                                            // unchanged.
                                            MainDataList.SystemData.SystemName = strValue;
                                            break;

                                        case "TRANS_METHOD":
                                            MainDataList.SystemData.Transmission = strValue;
                                            break;

                                        case "CONSTRUCTION_COMPANY":
                                            MainDataList.SystemData.ConstCampany = strValue;
                                            break;

                                        case "SETTING_DATA_CREATE_COMPANY":
                                            MainDataList.SystemData.CreateCompany = strValue;
                                            break;

                                        case "CONTACT_COMPANY":
                                            MainDataList.SystemData.CallCompany = strValue;
                                            break;

                                        case "LAST_NO_INTERPHONE":
                                            // Counter values are converted to int by TryParseInt32
                                            // before they are stored.
                                            MainDataList.SystemData.iLastNoInterphone = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_CAMERA_DOORPHONE":
                                            MainDataList.SystemData.iLastNoCameraDoorphone = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_DOORPHONE":
                                            MainDataList.SystemData.iLastNoDoorphone = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_HANDSET":
                                            MainDataList.SystemData.iLastNoHandset = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_ADAPTER":
                                            MainDataList.SystemData.iLastNoAdapter = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_ADAPTER_TERM":
                                            MainDataList.SystemData.iLastNoAdapterTerm = TryParseInt32(strValue);
                                            break;

                                        case "LAST_NO_PC_APPLICATION":
                                            MainDataList.SystemData.iLastNoPcApplication = TryParseInt32(strValue);
                                            break;

                                        case "KEEP_DATA_VERSION":
                                            MainDataList.SystemData.KeepDataVersion = strValue ;
                                            break;

                                        // Each USE_TEMPLATE_FILE_VERSION_* key maps to the
                                        // SystemData property with the same suffix and is stored
                                        // as text, without parsing.
                                        case "USE_TEMPLATE_FILE_VERSION_IX_MV":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_MV = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_MV7":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_MV7 = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_SOFT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_SOFT = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_DV":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_DV = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_DVM":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_DVM = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_EA":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_EA = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_DA":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_DA = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_SS":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_SS = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_SS_2G":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2G = strValue;
                                            break;

                                        case "USE_TEMPLATE_FILE_VERSION_IX_FA":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_FA = strValue;
                                            break;

                                        case "USE_TEMPLATE_FILE_VERSION_IX_SPMIC":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_SPMIC = strValue;
                                            break;

                                        case "USE_TEMPLATE_FILE_VERSION_IX_BA":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_BA = strValue;
                                            break;

                                        case "USE_TEMPLATE_FILE_VERSION_IX_RS":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_RS = strValue;
                                            break;

                                        case "USE_TEMPLATE_FILE_VERSION_IXW_MA":
                                            MainDataList.SystemData.UseTemplateFileVersion_IXW_MA = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_DBT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_DBT = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_BBT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_BBT = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_MV7T":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_MV7T = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_RST":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_RST = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_DVT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_DVT = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_SS_2GT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2GT = strValue;
                                            break;
                                        case "USE_TEMPLATE_FILE_VERSION_IX_EAT":
                                            MainDataList.SystemData.UseTemplateFileVersion_IX_EAT = strValue;
                                            break;

                                        case "AUTO_UNLOCK_SET":
                                            // Flag settings are converted to bool by
                                            // TryParseBoolean.
                                            MainDataList.SystemData.AutoUnlockSet = TryParseBoolean(strValue);
                                            break;

                                        case "SYSTEM_EXTEND_MODE":
                                            MainDataList.SystemData.SystemExtendMode = TryParseBoolean(strValue);
                                            break;

                                        case "IX_STATION_EXIST":
                                            MainDataList.SystemData.IxStationExist = TryParseBoolean(strValue);
                                            break;

                                        case "NEW_IX_STATION_EXIST":
                                            MainDataList.SystemData.NewIxStationExist = TryParseBoolean(strValue);
                                            break;

                                        default:
                                            // Unknown keys are logged with the key text and
                                            // otherwise ignored, so extra entries in the file do
                                            // not stop the load.
                                            WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                                            break;
                                    }
                                }
                            }
                        }
                        // Reaching the end of the reader counts as a successful read. Malformed
                        // XML would throw from Read and leave SystemData partly filled, because it
                        // was cleared before reading began.
                        bResult = true;
                    }
                }


                // From here, bResult only records whether the creation file exists; both paths
                // below set it back to true.
                bResult = File.Exists(strCreateSystemPath);
                if (!bResult)
                {
                    //作成時のシステムファイルが存在しない場合アドミンIDをセット
                    MainDataList.SystemData.CreateSystemId = SSConst.DefaultAdminID;
                    MainDataList.SystemData.CreateSystemPassword = SSConst.DefaultAdminPASS ;
                    bResult = true;
                    return bResult;
                }


                // The creation file is read with the same encoding and streaming pattern, but only
                // CREATE_SYSTEM elements are matched.
                using (StreamReader sr = new StreamReader(strCreateSystemPath, g_FileFormatEncoding))
                {
                    string strKey = string.Empty;
                    string strValue = string.Empty;

                    using (XmlTextReader xTextReader = new XmlTextReader(sr))
                    {
                        xTextReader.XmlResolver = null;
                        while (xTextReader.Read())
                        {
                            xTextReader.MoveToContent();
                            if (xTextReader.LocalName == "CREATE_SYSTEM" && xTextReader.NodeType == XmlNodeType.Element && xTextReader.HasAttributes)
                            {
                                //属性値がある場合には処理
                                for (int i = 0; i < xTextReader.AttributeCount; i++)
                                {
                                    xTextReader.MoveToAttribute(i);
                                    if (xTextReader.Name == "KEYNAME")
                                    {
                                        strKey = xTextReader.Value;
                                    }
                                    else if (xTextReader.Name == "VALUE")
                                    {
                                        strValue = xTextReader.Value; ;
                                    }
                                }
                                if (!String.IsNullOrEmpty(strKey))
                                {//20110510 v1.9.8.0 new add
                                    switch (strKey)
                                    {
                                        case "CREATE_SYSTEM_ID":
                                            // If the creation file lacks one of these keys, that
                                            // property keeps whatever AllClear left in it rather
                                            // than the SSConst default.
                                            MainDataList.SystemData.CreateSystemId = strValue;
                                            break;

                                        case "CREATE_SYSTEM_PASSWORD":
                                            // The stored value is passed through
                                            // SSCommon.Base64Decode before it reaches SystemData.
                                            MainDataList.SystemData.CreateSystemPassword = SSCommon.Base64Decode(strValue);
                                            break;

                                        default:
                                            // Unknown keys in the creation file are logged and
                                            // skipped in the same way as in the system file.
                                            WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                                            break;
                                    }
                                }
                            }
                        }
                        bResult = true;
                    }
                }

                // The end marker is logged only when both files were read; the early returns above
                // skip it.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + ": :End   ");//20110418 v1.9.7.4 デバック用
            }
            catch (Exception)
            {
                throw;
            }

            // When control reaches here both files have been read, so the value returned is true.
            return bResult;
        }

    }
}
