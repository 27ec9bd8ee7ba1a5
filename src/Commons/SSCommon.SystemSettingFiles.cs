/*
 * Saves and loads the application's shared settings. It writes the system settings and the creator
 * settings as flat XML files under the load folder's CommonData directory, loads device-type
 * definitions from an XML file beside the executable, and reads or writes the plain-text terminal,
 * IP terminal and location lists held in ConfigFiles.MainDataList. Each writer loops around its
 * write and asks the user through MessageRetry after a failure, so it returns only OK after a
 * successful write or Cancel when the user gives up. Each loader logs and returns false when its
 * file is missing; otherwise the list loaders clear their target collection before filling it,
 * while the device-type loader adds to DeviceTypes without clearing. The two copy helpers replace
 * a same-named file in a per-terminal or per-node folder, and exceptions that escape the retry
 * loops are rethrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.Xml;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Linq;

namespace SupportTool.Commons
{
    /// <summary>
    /// [SupportSoft共通クラス]
    /// 説明:SupportSoftで共通的に使用するメソッドをまとめたクラス
    /// </summary>
    public static partial class SSCommon
    {
        #region::"WriteSystemSettingXML"
        /// <summary>
        /// 機能:システム設定の設定内容.XMLファイル保存
        /// 引数:strLoadDirectory:ロード用フォルダーパス
        /// 戻値:OK/Retry :正常終了
        ///      Cancel：キャンセル
        /// </summary>
        public static DialogResult WriteSystemSettingXML(string strLoadDirectory)
        {
            // rslt starts as None so the loop below runs at least once. It leaves the loop only as
            // OK after a full write or as Cancel from the retry prompt, so those are the two
            // values this method returns.
            DialogResult rslt = DialogResult.None;
            try
            {
                // The path is built by plain concatenation: with strLoadDirectory "D:\\Work" the
                // file is "D:\\Work\\CommonData\\SystemSetting.XML". The CommonData folder is not
                // created here, so if it is absent the StreamWriter below throws and the user sees
                // the retry prompt.
                string strPath = strLoadDirectory + "\\CommonData\\SystemSetting.XML";
                XmlWriterSettings wSettings = new XmlWriterSettings();
                // Because XmlWriter.Create wraps a TextWriter here, the written bytes and the
                // encoding named in the XML declaration follow the StreamWriter's encoding. Both
                // are set from g_FileFormatEncoding, so they agree.
                wSettings.Encoding = g_FileFormatEncoding;
                // Each pass rewrites the whole file from the start, because the StreamWriter opens
                // with append set to false and truncates whatever an earlier failed pass left
                // behind.
                while (rslt != DialogResult.OK)
                {
                    try
                    {
                        // Any failure from here to the end of the using blocks, such as a locked
                        // or read-only file or a missing folder, lands in the catch below instead
                        // of leaving the method.
                        using (var wStreamWrt = new StreamWriter(strPath, false, g_FileFormatEncoding))
                        {
                            // Indenting is off by default in XmlWriterSettings, which is why
                            // NewLineChars is written by hand after each tag to put every entry on
                            // its own line.
                            using (var wXmlWrt = XmlWriter.Create(wStreamWrt, wSettings))
                            {
                                //XML開始
                                wXmlWrt.WriteStartDocument();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //Sysエレメント
                                wXmlWrt.WriteStartElement("Sys");
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //SYSTEM_NAMEエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                // Every setting is a SYSTEM element under Sys, told apart only by
                                // its KEYNAME attribute, with the setting in VALUE. The KEYNAME
                                // strings are therefore what identifies each entry in the file,
                                // and the entries are always written in this fixed order.
                                wXmlWrt.WriteAttributeString("KEYNAME", "SYSTEM_NAME");
                                // SystemName and the company fields are written as they are held;
                                // XmlWriter escapes characters such as ampersands and quotes
                                // inside the attribute value.
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.SystemName);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //TRANS_METHODエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "TRANS_METHOD");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.Transmission);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CONSTRUCTION_COMPANYエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "CONSTRUCTION_COMPANY");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.ConstCampany);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //SETTING_DATA_CREATE_COMPANYエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "SETTING_DATA_CREATE_COMPANY");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.CreateCompany);
                                // 閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CONTACT_COMPANYエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "CONTACT_COMPANY");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.CallCompany);
                                // 閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_INTERPHONEエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_INTERPHONE");
                                // The LAST_NO_* fields pass through TryParseString to become text
                                // before they are written, while the string fields above go
                                // straight into VALUE.
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoInterphone));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_CAMERA_DOORPHONEエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_CAMERA_DOORPHONE");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoCameraDoorphone));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_DOORPHONEエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_DOORPHONE");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoDoorphone));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_HANDSETエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_HANDSET");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoHandset));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_ADAPTERエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_ADAPTER");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoAdapter));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_ADAPTER_TERMエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_ADAPTER_TERM");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoAdapterTerm));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //LAST_NO_PC_APPLICATIONエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "LAST_NO_PC_APPLICATION");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.iLastNoPcApplication));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //KEEP_DATA_VERSIONエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "KEEP_DATA_VERSION");
                                // KEEP_DATA_VERSION and the run of USE_TEMPLATE_FILE_VERSION_*
                                // entries are string fields written unchanged. Each entry repeats
                                // the same start, two attributes, end and newline block, so a new
                                // entry is added by repeating that block with its own KEYNAME.
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.KeepDataVersion);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_MV7エレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_MV7");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_MV7);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_MVエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_MV");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_MV);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_SOFTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_SOFT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_SOFT);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_DVエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_DV");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_DV);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_DVMエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_DVM");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_DVM);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_EAエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_EA");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_EA);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_DAエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_DA");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_DA);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_SSエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_SS");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_SS);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_SS_2Gエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_SS_2G");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2G);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_FAエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_FA");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_FA);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_SPMICエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_SPMIC");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_SPMIC);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_BAエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_BA");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_BA);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_RSエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_RS");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_RS);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IXW_MAエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IXW_MA");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IXW_MA);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_DBTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_DBT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_DBT);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_BBTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_BBT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_BBT);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_MV7Tエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_MV7T");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_MV7T);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_RSTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_RST");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_RST);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_DVTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_DVT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_DVT);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_SS_2GTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_SS_2GT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2GT);
                                //閉じる   
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //USE_TEMPLATE_FILE_VERSION_IX_EATエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "USE_TEMPLATE_FILE_VERSION_IX_EAT");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.UseTemplateFileVersion_IX_EAT);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //AUTO_UNLOCK_SETエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "AUTO_UNLOCK_SET");
                                // AUTO_UNLOCK_SET, SYSTEM_EXTEND_MODE and the two station-exist
                                // flags are also converted with TryParseString before writing.
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.AutoUnlockSet));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //SYSTEM_EXTEND_MODEエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "SYSTEM_EXTEND_MODE");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.SystemExtendMode));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //IX_STATION_EXISTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "IX_STATION_EXIST");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.IxStationExist));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //NEW_IX_STATION_EXISTエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "NEW_IX_STATION_EXIST");
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SystemData.NewIxStationExist));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //DATA_VERSIONエレメント
                                wXmlWrt.WriteStartElement("SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "DATA_VERSION");
                                // Unlike every other entry, DATA_VERSION is read from SupportData
                                // rather than SystemData, so this file also carries that one value
                                // of the support data.
                                wXmlWrt.WriteAttributeString("VALUE", TryParseString(ConfigFiles.MainDataList.SupportData.iDataVersion));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //Sysエレメントを閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                // XML終了
                                wXmlWrt.WriteEndDocument();
                            }
                        }
                        // Reached only after both using blocks have disposed their writers. OK is
                        // therefore set only once the file has been flushed and closed, and a
                        // failure during disposal still reaches the catch and the retry prompt.
                        rslt = DialogResult.OK;
                    }
                    catch (Exception e)
                    {
                        // エラーログ出力
                        WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);

                        // メッセージ出力
                        rslt = MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                    }
                    // A Cancel from the prompt ends the loop and is returned. Any other answer
                    // from MessageRetry repeats the whole write from the beginning.
                    if (rslt == DialogResult.Cancel)
                    {
                        // キャンセルが押下された場合はループを抜ける。
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Only exceptions raised outside the inner try reach here, and they are rethrown
                // with their stack trace kept.
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"WriteCreateSystemSettingXML"
        /// <summary>
        /// 機能:作成者数の設定内容.XMLファイル保存
        /// 引数:strLoadDirectory:ロード用フォルダーパス
        /// 戻値:OK/Retry :正常終了
        ///      Cancel：キャンセル
        /// </summary>
        public static DialogResult WriteCreateSystemSettingXML(string strLoadDirectory)
        {
            // Follows the same retry pattern as WriteSystemSettingXML: the result is OK after a
            // complete write, or Cancel if the user gives up at the prompt.
            DialogResult rslt = DialogResult.None;
            try
            {
                // The target is CreateSystemSetting.XML in the same CommonData folder, for example
                // "D:\\Work\\CommonData\\CreateSystemSetting.XML" for "D:\\Work". The folder has
                // to exist already.
                string strPath = strLoadDirectory + "\\CommonData\\CreateSystemSetting.XML";
                XmlWriterSettings wSettings = new XmlWriterSettings();
                wSettings.Encoding = g_FileFormatEncoding;
                // A failed attempt rewrites the file from the beginning on the next pass, because
                // the StreamWriter truncates it.
                while (rslt != DialogResult.OK)
                {
                    try
                    {
                        using (var wStreamWrt = new StreamWriter(strPath, false, g_FileFormatEncoding))
                        {
                            using (var wXmlWrt = XmlWriter.Create(wStreamWrt, wSettings))
                            {
                                //XML開始
                                wXmlWrt.WriteStartDocument();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CreateSysエレメント
                                wXmlWrt.WriteStartElement("CreateSys");
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CREATE_SYSTEM_IDエレメント
                                wXmlWrt.WriteStartElement("CREATE_SYSTEM");
                                // Here the root is CreateSys, and each entry is a CREATE_SYSTEM
                                // element with KEYNAME and VALUE attributes: one for the ID and
                                // one for the password.
                                wXmlWrt.WriteAttributeString("KEYNAME", "CREATE_SYSTEM_ID");
                                wXmlWrt.WriteAttributeString("VALUE", ConfigFiles.MainDataList.SystemData.CreateSystemId);
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CREATE_SYSTEM_PASSWORDエレメント
                                wXmlWrt.WriteStartElement("CREATE_SYSTEM");
                                wXmlWrt.WriteAttributeString("KEYNAME", "CREATE_SYSTEM_PASSWORD");
                                // The password is not written as it is held in memory. It goes
                                // through Base64Encode first, so VALUE holds that method's output
                                // rather than the password string itself.
                                wXmlWrt.WriteAttributeString("VALUE", Base64Encode(ConfigFiles.MainDataList.SystemData.CreateSystemPassword));
                                //閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                //CreateSysエレメントを閉じる
                                wXmlWrt.WriteEndElement();
                                //改行
                                wXmlWrt.WriteWhitespace(wSettings.NewLineChars);
                                // XML終了
                                wXmlWrt.WriteEndDocument();
                            }
                        }
                        // Set only after the writers are disposed, so a failure while flushing or
                        // closing still reaches the retry prompt.
                        rslt = DialogResult.OK;
                    }
                    catch (Exception e)
                    {
                        // エラーログ出力
                        WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);

                        // メッセージ出力
                        rslt = MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                    }
                    // Cancel leaves the loop and is returned; any other answer tries the whole
                    // write again.
                    if (rslt == DialogResult.Cancel)
                    {
                        // キャンセルが押下された場合はループを抜ける。
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Failures from outside the retry loop are rethrown unchanged.
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"SystemFileChecking"
        /// <summary>
        /// 機能:ドライブのファイルシステム確認
        /// 引数:filePath:確認対象のパス
        /// 戻値:true:正常
        ///      false:ファイルシステム異常
        /// </summary>
        public static bool SystemFileChecking(string filePath)
        {
            // Starts false, so only the two formats listed in the switch give true.
            bool rslt = false;

            try
            {
                // DriveInfo takes the drive from the root of filePath, so "E:\\Data\\x" checks
                // drive E. A null path throws, and that exception goes to the caller.
                System.IO.DriveInfo diCheck = new System.IO.DriveInfo(filePath);

                // Reading DriveFormat throws when the drive is absent or not ready, for example an
                // empty card reader. The exception goes to the caller instead of producing false.
                switch (diCheck.DriveFormat)
                {
                    // The string comparison is exact and case-sensitive, so only the format names
                    // "NTFS" and "exFAT", as the system reports them, pass.
                    case "NTFS":
                        rslt = true;
                        break;
                    case "exFAT":
                        rslt = true;
                        break;
                    // Any other format, such as FAT32, returns false and logs the reported format
                    // name, so the log shows why the drive was rejected.
                    default:
                        rslt = false;
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::DRIVEFORMAT=[" + diCheck.DriveFormat + "]");
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"DeviceTypeSettingFileLoad"
        /// <summary>
        /// 機能:機器種別設定ファイル_ロード
        /// 引数:なし
        /// 戻値:true/false
        /// </summary>
        public static bool DeviceTypeSettingFileLoad()
        {
            // rslt serves both as the file-exists flag and as the final result.
            bool rslt = false;

            try
            {
                // The file name is appended straight after "Config" with no separator inserted
                // here, so the full path depends on how g_FileDeviceType begins.
                string xmlFilePath = System.Windows.Forms.Application.StartupPath + "\\Config" + g_FileDeviceType;

                // ファイルの有無確認
                rslt = System.IO.File.Exists(xmlFilePath);
                if (rslt == false)
                {
                    // ロード対象ファイルが存在しない場合
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + xmlFilePath + "]");
                    // A missing file returns false after logging, and DeviceTypes is left as it
                    // was.
                    return rslt;
                }
                // Declared outside the reader block but created anew for every DEVICE element
                // below, so each entry gets its own object.
                ConfigFiles.DeviceTypeData DeviceData = null;

                // ファイルの読み込み
                using (FileStream fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                using (XmlTextReader xtr = new XmlTextReader(fs))
                {
                    // One ErrChkCommon instance serves every byte count in the file.
                    ErrChkCommon ecCommon = new ErrChkCommon();
                    // Set to the input style of whichever name attribute is being shortened, so
                    // that style's MaxLength applies to that attribute only.
                    ConfigFiles.InputStyleList InputStyle = null;

                    // データの読込
                    DeviceData = null;
                    // strKeyName is reset on every node read. As a result, a DEVICE element
                    // without a SETTINGDATA attribute is added under an empty key.
                    string strKeyName = string.Empty;
                    string strInitialName = string.Empty;
                    string strInitialNameKana = string.Empty;
                    // Read visits every node in turn. After MoveToAttribute the reader sits on an
                    // attribute, and the next Read moves on to the node after that element.
                    while (xtr.Read())
                    {
                        strKeyName = string.Empty;
                        // MoveToContent skips whitespace, comments, processing instructions and
                        // the declaration, so the checks below see an element, text or end tag.
                        xtr.MoveToContent();

                        // Only DEVICE start elements that carry attributes produce entries. Other
                        // elements, end tags and attribute-less DEVICE elements are passed over.
                        if (xtr.LocalName == "DEVICE" && xtr.NodeType == System.Xml.XmlNodeType.Element && xtr.HasAttributes == true)
                        {
                            DeviceData = new ConfigFiles.DeviceTypeData();
                            // Attributes are read by index, so every one is visited whatever its
                            // order in the file.
                            for (int i = 0; i < xtr.AttributeCount; ++i)
                            {
                                // Positions the reader on attribute i so that Name and Value below
                                // refer to it.
                                xtr.MoveToAttribute(i);
                                switch (xtr.Name)
                                {
                                    // Each known attribute name fills one field of DeviceData; the
                                    // match is exact and case-sensitive.
                                    case "KEYNAME":
                                        DeviceData.KeyName = xtr.Value;
                                        break;
                                    // TYPENAME, FIRMWARENAME and SECURITYFWNAME are copied as they
                                    // are, with no length check.
                                    case "TYPENAME":
                                        DeviceData.TypeName = xtr.Value;
                                        break;
                                    case "FIRMWARENAME":
                                        DeviceData.FirmWareName = xtr.Value;
                                        break;
                                    case "SECURITYFWNAME":
                                        DeviceData.SecurityFwName = xtr.Value;
                                        break;
                                    case "INITIALNAME":
                                        // The allowed length comes from the BI_DEVICE_NAME input
                                        // style, looked up again for each INITIALNAME attribute.
                                        InputStyle = ConfigFiles.MainDataList.InputStyle["BI_DEVICE_NAME"];
                                        strInitialName = xtr.Value;
                                        // A non-empty name is cut one character at a time from the
                                        // end until ErrChkCommon.ByteCount reports no more than
                                        // MaxLength minus 4. For example, with MaxLength 20 the
                                        // limit is 16, so if ByteCount counts 2 per character, a
                                        // 10-character name loses its last 2 characters. Empty
                                        // values skip this step and are stored as they are.
                                        if (!string.IsNullOrEmpty(strInitialName))
                                        {
                                            // バイト数がParts_Name入力値の属性値の文字列の場合、１バイト削る処理を行う。
                                            while (ecCommon.ByteCount(strInitialName) > (InputStyle.MaxLength - 4)) strInitialName = strInitialName.Remove(strInitialName.Length - 1);
                                        }
                                        // DeviceTypes keeps the possibly shortened name, not the
                                        // raw attribute value.
                                        DeviceData.InitialName = strInitialName;
                                        break;
                                    case "INITIALNAMEKANA":
                                        // The reading is cut the same way, but against the
                                        // BI_DEVICE_PRONUNCIATION_NAME input style's MaxLength,
                                        // still less 4.
                                        InputStyle = ConfigFiles.MainDataList.InputStyle["BI_DEVICE_PRONUNCIATION_NAME"];
                                        strInitialNameKana = xtr.Value;
                                        if (!string.IsNullOrEmpty(strInitialNameKana))
                                        {
                                            // バイト数がParts_Name入力値の属性値の文字列の場合、１バイト削る処理を行う。
                                            while (ecCommon.ByteCount(strInitialNameKana) > (InputStyle.MaxLength - 4)) strInitialNameKana = strInitialNameKana.Remove(strInitialNameKana.Length - 1);
                                        }
                                        DeviceData.InitialNameKana = strInitialNameKana;
                                        break;
                                    case "SETTINGDATA":
                                        // SETTINGDATA is both stored and used as the key passed to
                                        // DeviceTypes.Add, so entries are keyed by this value, not
                                        // by KEYNAME.
                                        strKeyName = xtr.Value;
                                        DeviceData.SettingData = xtr.Value;
                                        break;
                                    // ITEMFLAG, CATEGORY and DISPLAYNO are kept as the raw strings
                                    // from the file, with no conversion.
                                    case "ITEMFLAG":
                                        DeviceData.ItemFlag = xtr.Value;
                                        break;
                                    case "CATEGORY":
                                        DeviceData.Category = xtr.Value;
                                        break;
                                    case "DISPLAYNO":
                                        DeviceData.DisplayNo = xtr.Value;
                                        break;
                                    // Unknown attribute names do not stop loading. Each one is
                                    // logged with the file path and attribute name, then skipped.
                                    default:
                                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "] xtr.Name=[" + xtr.Name + "] Nothing");
                                        break;
                                }
                            }
                            // Nothing here clears DeviceTypes, so entries are added to whatever it
                            // already holds. Two DEVICE elements with the same SETTINGDATA reach
                            // Add with the same key.
                            ConfigFiles.MainDataList.DeviceTypes.Add(strKeyName, DeviceData);
                        }
                    }
                }
                // True only after the whole file has been read; exceptions from parsing or from
                // Add go to the caller instead.
                rslt = true;
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"IsLoadTerminalFileList":端末ファイルリスト読込み
        /// <summary>
        /// [端末ファイルリスト読込み]
        /// 機能：TerminalFileListLog.txtファイルに記憶された過去ファイルのフルパスを配列に格納
        /// 引数：(strPath)TerminalFileListLog.txtファイルのパス
        /// 戻値：結果True or False
        /// </summary>
        public static bool IsLoadTerminalFileList(string tstrPath)
        {
            bool rslt = false;
            try
            {
                // The existence check comes before the list is cleared, so a missing file leaves
                // TerminalFileList untouched and returns false.
                rslt = System.IO.File.Exists(tstrPath);
                if (rslt == false)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + tstrPath + "]");
                    return rslt;
                }
                // The file is decoded with g_FileFormatEncoding, and each line, blank lines
                // included, becomes one entry.
                string[] aryPath = System.IO.File.ReadAllLines(tstrPath, g_FileFormatEncoding);

                // 都度、一覧にセットするごとに、過去ファイルは削除する。
                ConfigFiles.MainDataList.TerminalFileList.Clear();

                // ※最大9999件まで読み込む。
                int idxMax = Math.Min(aryPath.Length, 9999);
                // Lines past the cap are ignored: a 12000-line file yields its first 9999 entries,
                // and a 3-line file yields 3.
                for (int i = 0; i < idxMax; i++)
                {
                    ConfigFiles.MainDataList.TerminalFileList.Add(aryPath[i]);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"WriteTerminalList":端末ファイルリスト書き出し
        /// <summary>
        /// [端末ファイルリスト書き出し]
        /// 機能：ファイルリスト更新処理
        /// 引数：aryTerList:書き出し対象のリスト配列
        /// </summary>
        public static DialogResult WriteTerminalList(List<string> aryTerList, string tstrPath)
        {
            // Starts as None so the write is attempted at least once.
            DialogResult rslt = DialogResult.None;
            try
            {
                // The lock makes concurrent calls to this method run one after another, so one
                // call's fill-and-write does not interleave with another's.
                lock (m_lockWriteTerminalList)
                {
                    // リストが空の場合、teminalbase配下の読込み済データを追加
                    if (aryTerList.Count < 1)
                    {
                        ConfigFiles.TerminalBaseDataList WorkTBD = null;
                        // When the caller passes an empty list, it is filled in place from
                        // TerminalBaseList, so the caller's own list object changes. Keys.ToArray
                        // takes a copy of the keys. Each entry contributes the last segment of its
                        // LoadDirectory: "D:\\Load\\T0012" gives "T0012", and a path ending in a
                        // backslash gives an empty string.
                        foreach (string strNo in ConfigFiles.MainDataList.TerminalBaseList.Keys.ToArray())
                        {
                            WorkTBD = ConfigFiles.MainDataList.TerminalBaseList[strNo];
                            aryTerList.Add(Path.GetFileName(TBDataListRead(WorkTBD, "LoadDirectory")));
                        }
                    }
                    // Loops until log_save succeeds or the user cancels. Unlike the XML writers,
                    // this method does not write the failure to the log.
                    while (rslt != DialogResult.OK)
                    {
                        try
                        {
                            //書きこみ
                            Logger.Instance.log_save(tstrPath, aryTerList);
                            rslt = DialogResult.OK;
                        }
                        catch (Exception)
                        {
                            // メッセージ出力
                            rslt = MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                        }
                        // Cancel leaves the loop and is returned; any other answer writes the list
                        // again.
                        if (rslt == DialogResult.Cancel)
                        {
                            // キャンセルが押下された場合はループを抜ける。
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"IsLoadIPTerminalFileList":IP用端末ファイルリスト読込み
        /// <summary>
        /// [IP用端末ファイルリスト読込み]
        /// 機能：TerminalFileListLog.txtファイルに記憶された過去ファイルのフルパスを配列に格納
        /// 引数：(strPath)TerminalFileListLog.txtファイルのパス
        /// 戻値：結果True or False
        /// </summary>
        public static bool IsLoadIPTerminalFileList(string tstrPath)
        {
            bool rslt = false;

            try
            {
                // As with the terminal file list, a missing file is logged and returns false
                // before IPTerminalList is cleared.
                rslt = System.IO.File.Exists(tstrPath);
                if (rslt == false)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + tstrPath + "]");
                    return rslt;
                }
                string[] aryPath = System.IO.File.ReadAllLines(tstrPath, g_FileFormatEncoding);
                List<string> dataList = null;
                ConfigFiles.TerminalBaseDataList TBD = null;

                // 都度、一覧にセットするごとに、過去ファイルは削除する。
                ConfigFiles.MainDataList.IPTerminalList.Clear();

                // The line cap depends on IsExistExtendMode: 500 lines when it returns false, 9999
                // when it returns true. A 600-line file therefore loads 500 entries with the mode
                // off and all 600 with it on.
                int spanCount = 0;
                if (!IsExistExtendMode())
                {
                    // ※拡張モードがOFFの場合、最大500件まで読み込む。
                    spanCount = 500;
                }
                else
                {
                    // ※拡張モードがONの場合、最大9999件まで読み込む。
                    spanCount = 9999;
                }
                int idxMax = Math.Min(aryPath.Length, spanCount);
                for (int i = 0; i < idxMax; i++)
                {
                    // SubStringData splits each line, and GetArrayItem picks fields 0 to 3, which
                    // are stored under the SI_IP_TERMINAL_NO, NAME, KANA and LOC keys.
                    dataList = SubStringData(aryPath[i]);
                    // Each line gets a fresh TerminalBaseDataList that holds only these four
                    // entries in TerminalData.
                    TBD = new ConfigFiles.TerminalBaseDataList();
                    TBD.TerminalData.Add("SI_IP_TERMINAL_NO", GetArrayItem(dataList, 0));
                    TBD.TerminalData.Add("SI_IP_TERMINAL_NAME", GetArrayItem(dataList, 1));
                    TBD.TerminalData.Add("SI_IP_TERMINAL_KANA", GetArrayItem(dataList, 2));
                    TBD.TerminalData.Add("SI_IP_TERMINAL_LOC", GetArrayItem(dataList, 3));
                    // Field 0 is also the key in IPTerminalList, so two lines with the same
                    // terminal number reach Add with the same key.
                    ConfigFiles.MainDataList.IPTerminalList.Add(GetArrayItem(dataList, 0), TBD);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"IsLoadLocationListFile":出張場所リストファイル読込み
        /// <summary>
        /// [出張場所リストファイル読込み]
        /// 機能：出張場所リストファイルに記憶された出張場所を配列に格納
        /// 引数：(strPath)出張場所リストファイルのパス
        /// 戻値：結果True or False
        /// </summary>
        public static bool IsLoadLocationListFile(string tstrPath)
        {
            bool rslt = false;

            try
            {
                // A missing file is logged, false is returned, and Locations is left as it was.
                rslt = System.IO.File.Exists(tstrPath);
                if (rslt == false)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + tstrPath + "]");
                    return rslt;
                }
                string[] aryPath = System.IO.File.ReadAllLines(tstrPath, g_FileFormatEncoding);

                // 都度、一覧にセットするごとに、過去ファイルは削除する。
                ConfigFiles.MainDataList.Locations.Clear();

                // ※最大100件まで読み込む。
                int idxMax = Math.Min(aryPath.Length, 100);
                // At most 100 lines are loaded, so a 150-line file gives its first 100 locations.
                for (int i = 0; i < idxMax; i++)
                {
                    ConfigFiles.MainDataList.Locations.Add(aryPath[i]);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"WriteLocationList":出張場所リスト書き出し
        /// <summary>
        /// [出張場所リスト書き出し]
        /// 機能：ファイルリスト更新処理
        /// 引数：aryLocList:書き出し対象のリスト配列
        /// </summary>
        public static DialogResult WriteLocationList(List<string> aryLocList, string tstrPath)
        {
            // Starts as None so the write runs at least once.
            DialogResult rslt = DialogResult.None;
            try
            {
                // Unlike WriteTerminalList, there is no lock and no filling of an empty list; the
                // list is written exactly as given, empty or not.
                while (rslt != DialogResult.OK)
                {
                    try
                    {
                        //書きこみ
                        Logger.Instance.log_save(tstrPath, aryLocList);
                        rslt = DialogResult.OK;
                    }
                    catch (Exception)
                    {
                        // メッセージ出力
                        rslt = MessageRetry(MessageCommon.MsgErrWriteSettingFile);

                        // Cancel is checked inside the catch. The effect is the same as checking
                        // after it, since a successful write already ends the loop as OK.
                        if (rslt == DialogResult.Cancel)
                        {
                            // キャンセルが押下された場合はループを抜ける。
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rslt;
        }
        #endregion

        #region::"CopySettingFile":設定ファイルコピー
        /// <summary>
        /// [設定ファイルコピー]
        /// 機能：指定ファイルをロード用フォルダ\Setting\端末番号配下にコピー
        /// 引数：(strTermNo) 端末フォルダ
        ///       (strFullPath)：コピー元ファイルパス
        /// </summary>
        public static void CopySettingFile(string strTermNo, string strFullPath)
        {
            try
            {
                // The target is g_LoadSystemDirectry\Setting\<strTermNo>\<source file name>. For
                // example, strTermNo "0003" and source "C:\\Tmp\\a.dat" give "<load
                // folder>\\Setting\\0003\\a.dat".
                string strCopyPath = string.Empty;
                // The existing target is deleted and the source copied over it only when the
                // source exists. A missing source is logged with the terminal folder and path,
                // leaves the target in place, and raises no exception.
                string strCopyFileName = string.Empty;

                // パスからファイル名のみを抽出します。
                strCopyFileName = Path.GetFileName(strFullPath);

                // コピー先パスを格納
                strCopyPath = g_LoadSystemDirectry + "\\Setting\\" + strTermNo + "\\" + strCopyFileName;

                // ファイルの有無確認
                if (System.IO.File.Exists(strFullPath))
                {
                    // 指定した場所に同名のファイルが存在する場合、ファイルを削除する。
                    MethodCommon.DeleteFile(strCopyPath);

                    // 指定した場所にファイルをコピーする。
                    MethodCommon.CopyFile(strFullPath, strCopyPath);
                }
                else
                {
                    // ファイルが存在しない場合
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strTermNo=[" + strTermNo + "] FileNotFound=[" + strFullPath + "]");
                }
            }
            catch (Exception)
            {
                // Failures from the delete or copy helpers go to the caller unchanged.
                throw;
            }
        }
        #endregion

        #region::"CopySoundFile":音声データファイルコピー
        /// <summary>
        /// [音声データファイルコピー]
        /// 機能：指定ファイルを音声フォルダ\ノード番号配下にコピー
        /// 引数：(TDataList) 端末データ
        ///       (TBDataList) 端末基本データ
        ///       (strFullPath)：コピー元ファイルパス
        /// </summary>
        public static void CopySoundFile(ConfigFiles.TerminalDataList TDataList, ConfigFiles.TerminalBaseDataList TBDataList, string strFullPath)
        {
            // The target folder is the SoundDirectory read from TDataList, followed by the
            // BI_NODE_NO read from TBDataList.
            string strCopyPath = string.Empty;
            string strCopyFileName = string.Empty;
            // For example, SoundDirectory "D:\\Sound", node "12" and source "C:\\x\\bell.wav" give
            // "D:\\Sound\\12\\bell.wav". As in CopySettingFile, the existing file is deleted and
            // replaced only when the source exists, and a missing source is only logged.
            try
            {
                // コピー先パスを格納
                strCopyPath = TDataListRead(TDataList, "SoundDirectory") + "\\" + TBDataListRead(TBDataList, "BI_NODE_NO");

                // パスからファイル名のみを抽出
                strCopyFileName = Path.GetFileName(strFullPath);

                // ファイルの有無確認
                if (File.Exists(strFullPath))
                {
                    // 指定した場所に同名のファイルが存在する場合、ファイルを削除する。
                    MethodCommon.DeleteFile(strCopyPath + "\\" + strCopyFileName);

                    // 指定した場所にファイルをコピーする。
                    MethodCommon.CopyFile(strFullPath, strCopyPath + "\\" + strCopyFileName);
                }
                else
                {
                    // ファイルが存在しない場合
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFullPath + "]");
                }
            }
            catch (Exception)
            {
                // Exceptions from reading the paths, deleting or copying go to the caller
                // unchanged.
                throw;
            }
        }
        #endregion
    }
}
