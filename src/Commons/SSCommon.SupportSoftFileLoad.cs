/*
 * Reads two XML configuration files into shared static state using forward-only readers. The
 * combo-box loader opens ComboItems_JPN.XML under the application startup folder and copies unlock
 * sound entries into g_SoundNameJPN. The settings loader reads SupportSoftSetting.XML under
 * g_ProgramDataPath, writes each SYSTEM entry into MainDataList.SupportData, reconfigures
 * LanguageCommon when a language entry is read, and returns the last session path. Both log and
 * return early when their file is absent, and both rethrow any exception to the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Management;
using System.Reflection;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Returns true when the file exists and was read to the end, and false when the file was
        /// missing and nothing was added. Entries are added on top of whatever g_SoundNameJPN
        /// already holds.
        /// </summary>
        public static bool ComboBoxItemsFileLoadJPN()
        {
            var b_Result = false;
            try
            {
                // The path is built from the executable's folder, so it follows the install
                // location rather than the working directory.
                string strFilePath = Application.StartupPath + @"\Config\ComboItems_JPN.XML";

                b_Result = File.Exists(strFilePath);
                if ( !b_Result ) 
                {                    
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFilePath + "]");
                    return b_Result;
                }

                using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read)) 
                {
                    using (XmlTextReader reader = new XmlTextReader(fs)) 
                    {
                        // With no resolver set, the reader does not fetch external DTDs or
                        // entities that the file refers to.
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            // These are reset for each node, so attribute values never carry over
                            // from one ITEMS element to the next.
                            string strKeyName = string.Empty;
                            string strIndex = string.Empty;
                            string strLimit = string.Empty;
                            string strSubItem = string.Empty;
                            string strUnit = string.Empty;
                            
                            // After Read, MoveToContent skips whitespace, comments and processing
                            // instructions, so the element test below sees the next content node.
                            reader.MoveToContent();

                            if (reader.LocalName == "ITEMS" && reader.NodeType == XmlNodeType.Element && reader.HasAttributes)
                            {
                                // Attributes are visited in document order, and the VALUES branch
                                // depends on KEYNAME and INDEX having been captured earlier in the
                                // same element.
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    if (reader.Name == "KEYNAME")
                                    {
                                        strKeyName = reader.Value;
                                    }
                                    else if (reader.Name == "INDEX")
                                    {
                                        strIndex = reader.Value;
                                    }
                                    else if (reader.Name == "LIMIT")
                                    {
                                        strLimit = reader.Value;
                                    }
                                    else if (reader.Name == "SUBITEM")
                                    {
                                        strSubItem = reader.Value;
                                    }
                                    else if (reader.Name == "UNIT")
                                    {
                                        strUnit = reader.Value;
                                    }
                                    else if (reader.Name == "VALUES" &&
                                             (strKeyName.Equals("CMB_UNLOCK_SOUND"))) {
                                        // Only CMB_UNLOCK_SOUND items are stored, keyed by INDEX.
                                        // For example, attributes KEYNAME="CMB_UNLOCK_SOUND"
                                        // INDEX="2" VALUES="x" in that order add the pair 2 and x.
                                        // If VALUES comes before KEYNAME, it is skipped, because
                                        // strKeyName is still empty at that point.
                                        g_SoundNameJPN.Add(strIndex, reader.Value);
                                    }
                                    
                                }
                            }
                        }
                    }
                } 
                
            }
            catch (Exception)
            {
                
                // A bare throw rethrows with the original stack trace, so callers see where the
                // read failed.
                throw;
            }

            return b_Result;
        }

        /// <summary>
        /// ProgramDataフォルダ内のSupportSoftSetting.XMLを読み込む
        /// 最終セッションのパスを返します。
        /// </summary>
        /// <returns></returns>
        public static string LoadFileSupportSoft()
        {
            // Stays empty when the file is missing, and that empty string is what the caller
            // receives.
            string strSupportPath = string.Empty;
            try
            {
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START " );

                // This file comes from g_ProgramDataPath rather than the startup folder used by
                // the combo-box loader.
                string strFilePath = g_ProgramDataPath + @"\Config\SupportSoftSetting.XML";
                if (!File.Exists(strFilePath))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFilePath + "]");
                    return strSupportPath;
                }

                // The StreamReader decodes the file with g_FileFormatEncoding before the XmlReader
                // parses it.
                using (StreamReader sr = new StreamReader(strFilePath, g_FileFormatEncoding))
                using (XmlReader rdr = XmlReader.Create(sr))
                {
                    // These are declared outside the loop, so they keep their last values between
                    // SYSTEM elements. strPath in particular is only overwritten when a
                    // LAST_SESSION_PATH entry has a non-empty value.
                    string strKeyname = string.Empty;
                    string strKeyValue = string.Empty;
                    string strPath = string.Empty;

                    while (rdr.Read())
                    {
                        
                        rdr.MoveToContent();

                        if (rdr.LocalName == "SYSTEM" && rdr.NodeType == XmlNodeType.Element && rdr.HasAttributes)
                        {
                            // Each SYSTEM element is read as one KEYNAME/VALUE pair by moving to
                            // each named attribute in turn instead of scanning all attributes.
                            rdr.MoveToAttribute("KEYNAME");
                            strKeyname = rdr.Value;
                            rdr.MoveToAttribute("VALUE");
                            strKeyValue = rdr.Value;

                            // Each recognised key overwrites one SupportData field, so a key
                            // repeated in the file keeps its last value. Unknown keys are only
                            // logged.
                            switch (strKeyname)
                            {
                                case "ADMIN_ID":
                                    MainDataList.SupportData.AdminId = strKeyValue;
                                    break;
                                case "ADMIN_PASS":
                                    MainDataList.SupportData.AdminPass = strKeyValue;
                                    break;
                                case "LAST_SESSION_PATH":
                                    // The stored value is treated as relative and is appended to
                                    // g_ProgramDataPath. For example, "\Sessions\S1" becomes
                                    // g_ProgramDataPath + "\Sessions\S1". If that folder does not
                                    // exist, an empty path is stored instead.
                                    if (!String.IsNullOrEmpty(strKeyValue))
                                    {
                                        strPath = g_ProgramDataPath + strKeyValue;
                                        if (!Directory.Exists(strPath))
                                        {
                                            strPath = string.Empty;
                                            strKeyValue = string.Empty;
                                        }

                                    }
                                    // Runs even when the value is empty, storing strPath as it
                                    // currently stands.
                                    MainDataList.SupportData.LastSessionPath = strPath;
                                    break;
                                case "MAIN_DISPLAY_WIDTH":
                                    // Display size and position go through TryParseInt32, and the
                                    // full-screen flag through TryParseBoolean, rather than direct
                                    // parsing.
                                    MainDataList.SupportData.iMainDispWidth = TryParseInt32(strKeyValue);
                                    break;
                                case "MAIN_DISPLAY_HEIGHT":
                                    MainDataList.SupportData.iMainDispHeight = TryParseInt32(strKeyValue);
                                    break;
                                case "MAIN_DISPLAY_LOCATION_X":
                                    MainDataList.SupportData.iMainDispX = TryParseInt32(strKeyValue);
                                    break;
                                case "MAIN_DISPLAY_LOCATION_Y":
                                    MainDataList.SupportData.iMainDispY = TryParseInt32(strKeyValue);
                                    break;
                                case "MAIN_DISPLAY_FULL":
                                    MainDataList.SupportData.bMainDispFull = TryParseBoolean(strKeyValue);
                                    break;
                                case "BEF_SOUND_DIRECTORY":
                                    MainDataList.SupportData.BefSoundDirectory = strKeyValue;
                                    break;
                                case "BEF_PICTURE_DIRECTORY":
                                    MainDataList.SupportData.BefPictureDirectory = strKeyValue;
                                    break;
                                case "BEF_SIF_DIRECTORY":
                                    MainDataList.SupportData.BefSifDirectory = strKeyValue;
                                    break;
                                case "BEF_SETTING_DIRECTORY":
                                    MainDataList.SupportData.BefSettingDirectory = strKeyValue;
                                    break;
                                case "BEF_SECURITY_DIRECTORY":
                                    MainDataList.SupportData.BefSecurityDirectory = strKeyValue;
                                    break;
                                case "BEF_FIRMWARE_DIRECTORY":
                                    MainDataList.SupportData.BefFirmwareDirectory = strKeyValue;
                                    break;
                                case "BEF_SUPERVISION_DIRECTORY":
                                    MainDataList.SupportData.BefSupervisionDirectory = strKeyValue;
                                    break;
                                case "LANGUAGE":
                                    MainDataList.SupportData.Language = strKeyValue;
                                    // The tool's language and the display language are both set
                                    // from the same value before SetFilePath and SetCulureInfo are
                                    // called, so those calls run after the newly read language is
                                    // in place.
                                    LanguageCommon.g_SupportSoftLanguage = MainDataList.SupportData.Language;
                                    LanguageCommon.g_DisplayLanguage = MainDataList.SupportData.Language;
                                    LanguageCommon.SetFilePath();
                                    LanguageCommon.SetCulureInfo();
                                    break;
                                case "BROADCAST_NIC":
                                    MainDataList.SupportData.BroadcastNicName = strKeyValue;
                                    break;
                                default:
                                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKeyname + "] Nothing");
                                    break;
                            }
                        }
                    }

                }
                // The return value is read back from SupportData, so if the file has no
                // LAST_SESSION_PATH entry, the method returns whatever that field already held.
                strSupportPath = MainDataList.SupportData.LastSessionPath;
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception)
            {
                
                // Rethrows unchanged. The END debug log is written only when reading completes
                // without an exception.
                throw;
            }
            return strSupportPath;

        }

    }
}
