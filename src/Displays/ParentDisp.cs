/*
 * Converts stored terminal data on a worker thread for each terminal whose device type has a
 * changed template version, then brings the recorded in-use versions up to date. DeviceChk builds
 * a map from each device-type key to a flag that is true when the in-use template version in
 * SystemData differs from the template version in SupportData. ConvertTermDataThread first counts
 * and then converts the flagged terminals, mapping compatible device types onto their target key
 * before the check. For each converted terminal it renames the certificate files and keeps the new
 * names in the settings dictionary it writes back. DeviceVersionChg runs last and copies the
 * template version into the in-use version for each flagged type, so these three steps must run in
 * this order. Progress and completion are reported back to the form through BeginInvoke and
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.FileNameContainProhibitedCharacters;
using static SupportTool.Commons.MessageCommon;
using static SupportTool.Commons.Device;

namespace SupportTool.Displays
{
    /// <summary>
    /// 親フォーム
    /// </summary>
    public partial class Parent : SupportTool.Forms.ParentDisplay
    {
        #region プライベートメソッド

        /// <summary>
        /// 端末データ変換処理スレッド関数
        /// </summary>
        /// <param name="args"></param>
        private void ConvertTermDataThread(object args)
        {
            // The thread argument must be an object array whose first element is the open
            // SQLiteConnection used by ConvertTermData. An exception thrown before
            // DeviceVersionChg skips it, so the in-use versions stay unchanged when conversion
            // fails partway.
            try
            {
                // objectをデータファイルに、変換対象の端末に振り分ける
                SQLiteConnection conn = (SQLiteConnection)((object[])args)[0];

                // Incremented only for flagged terminals during the second loop, so it ends equal
                // to iConvertTargetTerminalNum as long as both loops apply the same test.
                int iProcessedTerminalNum = 0;                                          // 変換済み端末数
                int iConvertTargetTerminalNum = 0;                                      // 変換対象端末数
                string strProcessdTermNum = string.Empty;                               // 現在の件数/全件数
                string strMessage = string.Empty;                                       // メッセージ
                // Filled by DeviceChk. Keys are device-type keys, and a true value marks a type
                // whose terminals need conversion. DeviceChk swallows its own exceptions, so this
                // map can be partial, and types missing from it are treated as not needing
                // conversion.
                Dictionary<string, bool> p_dicVerUpDevices = new Dictionary<string, bool>();        // 端末種別ごとにファーム更新有無を記憶する

                // 端末全部のファーム比較
                this.DeviceChk(ref p_dicVerUpDevices);

                // 変換する端末数を取得する
                string strBiType = string.Empty;            // 機器種別（未変換：R5.3.0以前はBI_TYPE、変換済：R5.3.1以降はBI_DEVICE_TYPE）
                // The terminal numbers are copied once, so both loops walk the same terminals in
                // the same order.
                string[] arrTermNo = MainDataList.TerminalBaseList.Keys.ToArray<string>();

                // First pass only counts, so the progress message can show the total before any
                // terminal is converted.
                for (int i = 0; i < arrTermNo.Length; i++)
                {
                    // R5.3.1以降はBI_DEVICE_TYPEに変更
                    strBiType = TBDataListRead(MainDataList.TerminalBaseList[arrTermNo[i]], "BI_DEVICE_TYPE");
                    // For a device whose KeyName is listed in CompatibleDevice, the flag is looked
                    // up under the compatible target's formatted type. Such a terminal is
                    // converted when its target type's version changed, not its own.
                    if (CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strBiType].KeyName))
                    {
                        //互換対象の端末機種であれば、互換先のKeyに機種名を置き換え
                        strBiType = FormatDeviceType(CompatibleDevice[MainDataList.DeviceTypes[strBiType].KeyName]);
                    }

                    // ContainsKey is checked first, so a type absent from the map counts as false
                    // instead of throwing.
                    if (p_dicVerUpDevices.ContainsKey(strBiType) && p_dicVerUpDevices[strBiType])
                    {
                        ++iConvertTargetTerminalNum;
                    } // if()
                } // for()

                // 証明書ファイルを番号からファイル名に移動する設定ファイル
                Dictionary<string, List<string>> dicCertificateSettingFile = new Dictionary<string, List<string>>();
                // Fills the map from terminal number to its list of certificate file names. It is
                // read before the loop, so renames made during conversion are kept in memory and
                // saved together.
                ReadCertificateSettingFile(ref dicCertificateSettingFile);

                // Second pass repeats exactly the type resolution and flag test of the first. If
                // the test in one loop changes without the other, the processed/total counter will
                // no longer end at its total.
                for (int i = 0; i < arrTermNo.Length; i++)
                {
                    //現在の予約ファイルのKeyを使用して機器情報を取得する
                    strBiType = TBDataListRead(MainDataList.TerminalBaseList[arrTermNo[i]], "BI_DEVICE_TYPE");      // 機器種別
                    if (CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strBiType].KeyName))
                    {
                        //互換対象の端末機種であれば、互換先のKeyに機種名を置き換え
                        strBiType = FormatDeviceType(CompatibleDevice[MainDataList.DeviceTypes[strBiType].KeyName]);
                    }

                    if (p_dicVerUpDevices.ContainsKey(strBiType) && p_dicVerUpDevices[strBiType])
                    {
                        iProcessedTerminalNum++;
                        // Builds the processed/total text, each number passed through
                        // ZeroFillFormat with width argument 4. For example, the second of five
                        // flagged terminals gives ZeroFillFormat(2, 4) + "/" + ZeroFillFormat(5,
                        // 4).
                        strProcessdTermNum = ZeroFillFormat(iProcessedTerminalNum, 4) + "/" + ZeroFillFormat(iConvertTargetTerminalNum, 4);
                        // メッセージの作成
                        strMessage = MsgComDataWrite.Replace("[ReplaceString]", strProcessdTermNum);
                        // BeginInvoke posts the message update to the UI thread without waiting,
                        // so the conversion does not block on the form.
                        this.BeginInvoke(new CountDialogDelegate(CountFormChg), new object[] { strMessage });
                        try
                        {
                            // Conversion runs before the rename for the same terminal, so a
                            // failure in ConvertTermData leaves that terminal's certificate files
                            // untouched.
                            ConvertTermData(conn, arrTermNo[i]);
                            // Renaming updates the lists inside dicCertificateSettingFile in
                            // place. Nothing reaches the settings file until after the loop or in
                            // the catch below.
                            CertificateFileRename(arrTermNo[i], dicCertificateSettingFile);
                        }
                        catch
                        {
                            WriteCertificateSettingFile(dicCertificateSettingFile);
                            // The bare throw keeps the original exception and its stack trace for
                            // the outer catch, which reports it through MessageError.
                            throw;
                        }
                    } // if()
                } // for()

                // The file is written after the loop, so it records the renamed names. If any
                // terminal throws first, the file is written before the exception propagates, so
                // the renames already done on disk are recorded.
                WriteCertificateSettingFile(dicCertificateSettingFile);

                // 端末ごとのファーム更新有無チェック結果を解析してファーム番号を変更する。
                DeviceVersionChg(p_dicVerUpDevices);
            }
            catch (Exception ex)
            {
                // The class name and this method's name are passed along with the exception for
                // the report. Nothing is rethrown from here.
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Invoke runs ThreadDialogEnd on the UI thread and waits for it, passing m_Thread.
                // Being in finally, it runs after success and after failure alike.
                this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { this.m_Thread });
            }
        }

        /// <summary>
        /// 変換対象の証明書ファイルを請求番号からファイル名にリネーム
        /// </summary>
        /// <param name="termNo">端末情報から作成した端末番号</param>
        /// <param name="certificateInfoDic">証明書ファイルの名前を記載した辞書</param>
        private void CertificateFileRename(string termNo, Dictionary<string, List<string>> certificateInfoDic)
        {
            // Terminals without an entry in the certificate settings map have nothing to rename.
            // An entry's list must hold at least two names, since index 0 and index 1 are each
            // checked and, if renamed, replaced in place.
            if(!certificateInfoDic.TryGetValue(termNo, out List<string> certificateFileNameList))
            {// 対象無し
                return;
            }

            // Certificate files are looked up under Certificate/<terminal number> below
            // g_LoadSystemDirectry.
            string termCertificateDirectory = Path.Combine(g_LoadSystemDirectry, "Certificate", termNo);

            // Both current names go into one dictionary that is given to both rename calls. The
            // ContainsKey check below is needed because Dictionary.Add throws when both names are
            // the same.
            var prohibitDic = new Dictionary<string, string>() { { certificateFileNameList[0], string.Empty } };

            if(!prohibitDic.ContainsKey(certificateFileNameList[1]))
            {
                prohibitDic.Add(certificateFileNameList[1], string.Empty);
            }

            // Passes the pattern "[&(),;`|]", check type ByteSize and the value 64 to
            // RenameProhibitCharacterFileName. Only a true result replaces the stored name; a
            // false result leaves index 0 as it was.
            if (FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(termCertificateDirectory, certificateFileNameList[0]),
                "[&(),;`|]",
                prohibitDic,
                FileNameCheckType.ByteSize,
                64,
                out string certificateRootFileName))
            {
                // The list is the same object held in certificateInfoDic, so this assignment is
                // what WriteCertificateSettingFile later writes for this terminal.
                certificateFileNameList[0] = certificateRootFileName;
            }
                
            // Same handling for the second name, with the same pattern, check type, limit and
            // dictionary.
            if (FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(termCertificateDirectory, certificateFileNameList[1]),
                "[&(),;`|]",
                prohibitDic,
                FileNameCheckType.ByteSize,
                64,
                out string certificateUserFileName))
            {
                certificateFileNameList[1] = certificateUserFileName;
            }            
        }

        /// <summary>
        /// ファーム更新の可否を各端末種別、および端末ごとで更新の有無を取る
        /// </summary>
        /// <param name="dicDevices">ファーム更新の可否を格納する引数</param>
        private void DeviceChk(ref Dictionary<string, bool> dicDevices)
        {
            // For each device-type key not already in dicDevices, compares the in-use template
            // version with the template version for its KeyName and adds true when they differ.
            // Exceptions are logged and swallowed, so the caller gets whatever was added before
            // the failure.
            try
            {
                string[] arrKeyno = MainDataList.DeviceTypes.Keys.ToArray<string>();        //全ての端末種別名
                string strKeyName = string.Empty;                                           // KeyName名
                string strUseTemplateFileVersion = string.Empty;                            // 使用ファイルバージョン
                string strTemplateFileVersion = string.Empty;                               // テンプレートファイルバージョン

                // The loop bound is DeviceTypes.Count while indexing arrKeyno, which matches
                // because the array is a copy of the same keys.
                for (int i = 0; i < MainDataList.DeviceTypes.Count; i++)
                {
                    // Skipping keys already present keeps the Add calls below from throwing on a
                    // duplicate when the caller passes a non-empty dictionary.
                    if (dicDevices.ContainsKey(arrKeyno[i]))
                    {// 重複する端末は飛ばす
                        continue;
                    }

                    // KeyName selects which pair of version fields applies. Several keys may share
                    // a KeyName, and each still gets its own flag.
                    strKeyName = MainDataList.DeviceTypes[arrKeyno[i]].KeyName;
                    // Both versions are reset for each key, so a KeyName with no case does not
                    // reuse the previous key's values.
                    strUseTemplateFileVersion = string.Empty;
                    strTemplateFileVersion = string.Empty;

                    // KeyNameの端末の使用ファイルバージョンとテンプレートファイルバージョンを取得
                    switch (strKeyName)
                    {
                        case "IX-MV7":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_MV7;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_MV7;
                            break;
                        case "IX-MV":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_MV;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_MV;
                            break;
                        case "IX-SOFT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_SOFT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_SOFT;
                            break;
                        case "IX-DV":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_DV;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_DV;
                            break;
                        case "IX-DVM":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_DVM;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_DVM;
                            break;
                        case "IX-EA":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_EA;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_EA;
                            break;
                        case "IX-DA":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_DA;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_DA;
                            break;
                        case "IX-SS":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_SS;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_SS;
                            break;
                        case "IX-SS-2G":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2G;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_SS_2G;
                            break;
                        case "IX-FA":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_FA;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_FA;
                            break;
                        case "IX-SPMIC":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_SPMIC;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_SPMIC;
                            break;
                        case "IX-BA":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_BA;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_BA;
                            break;
                        case "IX-RS":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_RS;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_RS;
                            break;
                        case "IXW-MA":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IXW_MA;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IXW_MA;
                            break;
                        case "IX-DBT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_DBT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_DBT;
                            break;
                        case "IX-BBT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_BBT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_BBT;
                            break;
                        case "IX-MV7T":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_MV7T;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_MV7T;
                            break;
                        case "IX-RST":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_RST;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_RST;
                            break;
                        case "IX-DVT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_DVT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_DVT;
                            break;
                        case "IX-SS-2GT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2GT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_SS_2GT;
                            break;
                        case "IX-EAT":
                            strUseTemplateFileVersion = MainDataList.SystemData.UseTemplateFileVersion_IX_EAT;
                            strTemplateFileVersion = MainDataList.SupportData.TemplateFileVersion_IX_EAT;
                            break;

                        // IX-DB and IX-BB leave both versions empty. Empty equals empty at the
                        // comparison below, so these types are always flagged false.
                        case "IX-DB":
                        case "IX-BB":
                            break;
                        // An unknown KeyName is logged and also leaves both versions empty, so it
                        // too is flagged false and its terminals are not converted.
                        default:
                            WriteLog($"Error::Parent::{MethodBase.GetCurrentMethod().Name}::strKeyName=[{strKeyName}] Nothing");
                            break;
                    }

                    // String Equals compares ordinally, so for example "1.00" and "1.0" count as
                    // different and flag the type true.
                    if (strUseTemplateFileVersion.Equals(strTemplateFileVersion))
                    {
                        // ファームバージョンが一致
                        dicDevices.Add(arrKeyno[i], false);
                    }
                    else
                    {
                        // ファームバージョンが不一致
                        WriteLog($"Info::Parent::{MethodBase.GetCurrentMethod().Name}::" +
                            $"UseTemplateFileVersion[{strUseTemplateFileVersion}]→TemplateFileVersion[{strTemplateFileVersion}] " +
                            $"strKeyName=[{MainDataList.DeviceTypes[arrKeyno[i]].KeyName}] strKeyno[{i}]=[{arrKeyno[i]}]");
                        // Types flagged true get their terminals converted, and DeviceVersionChg
                        // later overwrites their in-use version.
                        dicDevices.Add(arrKeyno[i], true);
                    }
                }
            }
            catch (Exception ex)
            {
                // NoThrow: the exception is only logged, so ConvertTermDataThread goes on with a
                // possibly partial map.
                WriteLog($"Exception::Parent::{MethodBase.GetCurrentMethod().Name}::NoThrow::{ex}");
            }
        }

        /// <summary>
        /// 解析したファーム更新の可否からファーム番号を変える
        /// </summary>
        /// <param name="dicDevices">解析対象</param> 
        private void DeviceVersionChg(Dictionary<string, bool> dicDevices)
        {
            // Only entries flagged true are touched. For each one, the SystemData in-use template
            // version for its KeyName is set to the SupportData template version, so a later
            // DeviceChk run finds them equal and flags false. Each key must exist in
            // MainDataList.DeviceTypes.
            try
            {
                // Keys are copied to an array to be indexed alongside Count. Values are only read,
                // so the dictionary is not modified while it is walked.
                string[] arrKeyno = dicDevices.Keys.ToArray<string>();                      // 全ての辞書のキーへの使いやすいように、配列に格納
                string strKeyName = string.Empty;                                           // 機種名称名

                for (int i = 0; i < dicDevices.Count; i++)
                {
                    if (dicDevices[arrKeyno[i]])
                    {// 更新対象端末
                        // The KeyName, not the key itself, selects which in-use version field is
                        // overwritten, so two keys with the same KeyName update the same field.
                        strKeyName = MainDataList.DeviceTypes[arrKeyno[i]].KeyName;

                        // Every case ends in continue, which goes straight to the next key of the
                        // for loop.
                        switch (strKeyName)
                        {
                            // 親親機は漏れないように。更新することがない
                            case "IX-DB":
                                // Listed so these types do not reach the error log in default;
                                // they have no version field to update.
                                continue;

                            // 親機は漏れないように。更新することがない
                            case "IX-BB":
                                continue;

                            // Each case assigns the same field pair that the DeviceChk case for
                            // that KeyName compares. A KeyName added to only one of the two
                            // switches would be flagged true on every run, or never updated.
                            case "IX-MV7":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_MV7 = MainDataList.SupportData.TemplateFileVersion_IX_MV7;
                                continue;

                            case "IX-MV":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_MV = MainDataList.SupportData.TemplateFileVersion_IX_MV;
                                continue;

                            case "IX-SOFT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_SOFT = MainDataList.SupportData.TemplateFileVersion_IX_SOFT;
                                continue;

                            case "IX-DV":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_DV = MainDataList.SupportData.TemplateFileVersion_IX_DV;
                                continue;

                            case "IX-DVM":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_DVM = MainDataList.SupportData.TemplateFileVersion_IX_DVM;
                                continue;

                            case "IX-EA":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_EA = MainDataList.SupportData.TemplateFileVersion_IX_EA;
                                continue;

                            case "IX-DA":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_DA = MainDataList.SupportData.TemplateFileVersion_IX_DA;
                                continue;

                            case "IX-SS":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_SS = MainDataList.SupportData.TemplateFileVersion_IX_SS;
                                continue;

                            case "IX-SS-2G":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2G = MainDataList.SupportData.TemplateFileVersion_IX_SS_2G;
                                continue;

                            case "IX-FA":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_FA = MainDataList.SupportData.TemplateFileVersion_IX_FA;
                                continue;

                            case "IX-SPMIC":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_SPMIC = MainDataList.SupportData.TemplateFileVersion_IX_SPMIC;
                                continue;

                            case "IX-BA":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_BA = MainDataList.SupportData.TemplateFileVersion_IX_BA;
                                continue;

                            case "IX-RS":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_RS = MainDataList.SupportData.TemplateFileVersion_IX_RS;
                                continue;

                            case "IXW-MA":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IXW_MA = MainDataList.SupportData.TemplateFileVersion_IXW_MA;
                                continue;

                            case "IX-DBT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_DBT = MainDataList.SupportData.TemplateFileVersion_IX_DBT;
                                continue;

                            case "IX-BBT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_BBT = MainDataList.SupportData.TemplateFileVersion_IX_BBT;
                                continue;

                            case "IX-MV7T":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_MV7T = MainDataList.SupportData.TemplateFileVersion_IX_MV7T;
                                continue;

                            case "IX-RST":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_RST = MainDataList.SupportData.TemplateFileVersion_IX_RST;
                                continue;

                            case "IX-DVT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_DVT = MainDataList.SupportData.TemplateFileVersion_IX_DVT;
                                continue;

                            case "IX-SS-2GT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2GT = MainDataList.SupportData.TemplateFileVersion_IX_SS_2GT;
                                continue;

                            case "IX-EAT":
                                // 使用ファイルバージョンをテンプレートファイルバージョンに更新
                                MainDataList.SystemData.UseTemplateFileVersion_IX_EAT = MainDataList.SupportData.TemplateFileVersion_IX_EAT;
                                continue;

                            // An unexpected KeyName is logged and skipped, and the remaining keys
                            // are still processed.
                            default:
                                WriteLog($"Error::Parent::{MethodBase.GetCurrentMethod().Name}::strKeyno[{i}]=[{arrKeyno[i]}] Nothing");
                                continue;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception goes back unchanged to ConvertTermDataThread, whose outer catch
                // reports it.
                throw;
            }
        }
        #endregion
    }
}
