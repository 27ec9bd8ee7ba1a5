/*
 * Keeps one folder of certificate files per terminal number, under a Certificate folder in the
 * system directory. A comma-separated settings file in the same folder maps each terminal number
 * to its CA and server certificate file names. Every operation that changes the settings loads the
 * whole table with ReadCertificateSettingFile, then moves or deletes the matching terminal
 * folders, updates the keys, and saves the table again with WriteCertificateSettingFile. The same
 * partial class also validates the certificate columns of a terminal grid, deletes folder trees,
 * empties the shared SQLite database, removes a deleted terminal from another terminal's
 * SIP-related data, and compares a primary SIP address.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Data.SQLite;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Controls;
using SupportTool.Sql;
using System.Linq;
using System.Threading;

namespace SupportTool.Commons
{
    /// <summary>
    /// クラス名    ：SSCommon
    /// クラス概要  ：スーパーサーバー共通関数
    /// </summary>
    public static partial class SSCommon
    {
        #region 証明書チェック

        /// <summary>
        /// 関数名：RegistCertificatePreCheck
        /// 関数概要：証明書登録拠点入力チェック
        /// </summary>
        /// <param name="grid">拠点一覧</param>
        /// <param name="rstrMsg">エラーメッセージ※参照型</param>
        /// <returns>実行結果</returns>
        private static bool RegistCertificatePreCheck(SystemConfigGrid grid, ref string rstrMsg)
        {
            // Starts as true and becomes false at the first rule broken. Later broken rules still
            // colour their cells and set EDIT_ROW, but the message and focus cell of the first
            // error are kept, because each assignment of them is guarded by this flag.
            bool blnRet = true;

            try
            {
                CellRange FocusCell;
                CellRange FocusCellBack = new CellRange();

                // Only data rows are checked; header rows and frozen rows are skipped.
                int intRow = grid.Rows.Fixed + grid.Rows.Frozen;
                Dictionary<string, List<string>> certificateTable = new Dictionary<string, List<string>>();

                // If the settings file is malformed, the check ends here with false and rstrMsg
                // unchanged, so the caller gets no message text.
                blnRet = ReadCertificateSettingFile(ref certificateTable);
                if (!blnRet)
                {
                    return blnRet;
                }

                string strCACertificateName = string.Empty;
                string strCACertificatePath = string.Empty;
                bool blnCADelFlag = false;

                string strServerCertificateName = string.Empty;
                string strServerCertificatePath = string.Empty;
                bool blnServerDelFlag = false;

                //first pro
                for (int i = intRow; i < grid.Rows.Count; i++)
                {
                    strCACertificateName = TryParseString(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_NAME"));
                    strCACertificatePath = TryParseString(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_FILE"));
                    blnCADelFlag = TryParseBoolean(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_DELFLG"));

                    strServerCertificateName = TryParseString(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_NAME"));
                    strServerCertificatePath = TryParseString(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_FILE"));
                    blnServerDelFlag = TryParseBoolean(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_DELFLG"));

                    // These checks apply only while a CA certificate file is set and not marked
                    // for deletion; the server certificate must then stay registered.
                    if (!string.IsNullOrEmpty(strCACertificatePath) && !blnCADelFlag)
                    {
                        if (blnServerDelFlag)
                        {
                            // Marking the server certificate for deletion is rejected while its
                            // name or path is still present. Example: CA file set, server name
                            // present, server delete flag on, so the delete-flag cell turns red
                            // and the error is MsgWarNotOnlyDelServerCertificate.
                            if (!string.IsNullOrEmpty(strServerCertificateName) || !string.IsNullOrEmpty(strServerCertificatePath))
                            {
                                FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index);
                                FocusCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                grid.SetData(i, "EDIT_ROW", true);

                                if (blnRet)
                                {
                                    rstrMsg = MessageCommon.MsgWarNotOnlyDelServerCertificate;
                                    FocusCellBack = FocusCell;
                                    blnRet = false;
                                }

                            }
                        }

                        // With a CA file present, the server certificate is required. Empty name
                        // and empty path turn the server file cell red.
                        if (string.IsNullOrEmpty(strServerCertificateName) && string.IsNullOrEmpty(strServerCertificatePath))
                        {
                            FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_FILE"].Index);
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorErr;

                            grid.SetData(i, "EDIT_ROW", true);

                            if (blnRet)
                            {
                                rstrMsg = MessageCommon.MsgWarTermHttpsNoInputServerCertificate;
                                FocusCellBack = FocusCell;
                                blnRet = false;
                            }
                        }

                    }
                    else
                    {
                        // When the row no longer needs a server certificate, red cells left by an
                        // earlier check are put back to their normal colours: editable for the
                        // delete flag and the title colour for the file cell.
                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index);
                        if ((FocusCell.StyleDisplay.BackColor == SSConst.m_ColorErr))
                        {
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        }

                        // Only cells currently shown in the error colour are reset, so other
                        // colours on these cells are left as they are.
                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_FILE"].Index);
                        if ((FocusCell.StyleDisplay.BackColor == SSConst.m_ColorErr))
                        {
                            FocusCell.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        }
                    }


                    // Same delete-flag rule as above, keyed on the CA certificate name instead of
                    // its file path.
                    if (!string.IsNullOrEmpty(strCACertificateName) && !blnCADelFlag)
                    {
                        if (!string.IsNullOrEmpty(strServerCertificateName) && blnServerDelFlag)
                        {
                            FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index);
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorErr;

                            grid.SetData(i, "EDIT_ROW", true);

                            if (blnRet)
                            {
                                rstrMsg = MessageCommon.MsgWarNotOnlyDelServerCertificate;
                                FocusCellBack = FocusCell;
                                blnRet = false;
                            }

                        }
                    }
                    else
                    {
                        // A red delete-flag cell is reset when this name-based rule does not apply
                        // to the row.
                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index);
                        if ((FocusCell.StyleDisplay.BackColor == SSConst.m_ColorErr))
                        {
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        }
                    }
                }

                //second pro
                if (!blnRet)
                {
                    // Focus moves to the cell of the first error found, which FocusCellBack kept
                    // from the guarded assignments.
                    grid.Select(FocusCellBack, true);

                    // This loop starts at Rows.Fixed, so unlike the check loop it also includes
                    // frozen rows. Button cells are forced to the editable colour, and delete-flag
                    // cells in the title colour are switched to editable.
                    for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                    {
                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_CA_CERTIFICATE_BTN"].Index);
                        FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_CA_CERTIFICATE_DELFLG"].Index);
                        if (FocusCell.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                        {
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        }

                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_BTN"].Index);
                        FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        FocusCell = grid.GetCellRange(i, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index);
                        if (FocusCell.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                        {
                            FocusCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        }
                    }

                    grid.EndUpdate();


                }

                // True means every row passed both rules; the grid colours are then left as the
                // check loop set them.
                return blnRet;
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 関数名：CreateCertificateFolder
        /// 関数概要：証明書保存フォルダ作成
        /// </summary>
        /// <returns>保存場所</returns>
        private static string CreateCertificateFolder(string strTerNum, string strCertificateDir)
        {
            try
            {
                // The certificate root folder is created first, then the terminal's own subfolder
                // inside it.
                HiddenCreateFolder(strCertificateDir);

                // Example: root "C:\Sys\Certificate" and terminal "101" give
                // "C:\Sys\Certificate\101", which is also the return value.
                strCertificateDir = strCertificateDir + @"\" + strTerNum;

                NormalCreateFolder(strCertificateDir);

            }

            catch
            {
                throw;
            }

            return strCertificateDir;
        }

        /// <summary>
        /// 関数名：CopyCertificateFile
        /// 関数概要：証明書保存
        /// </summary>
        /// <returns>保存場所</returns>
        private static string CopyCertificateFile(string strTerNum, string strFullPath)
        {
            string strCertificateDir = string.Empty;

            try
            {
              // The root is the folder that holds the settings file, so certificates sit beside
              // CertificateSetting.txt.
              string strCertificateFolder = Path.GetDirectoryName(GetCertificateSettingPath());
              // The terminal folder is created even when the source file turns out not to exist.
              strCertificateDir = CreateCertificateFolder(strTerNum, strCertificateFolder);
              
              string strFileName = Path.GetFileName(strFullPath);
              // The destination keeps the source file name inside the terminal folder, for example
              // "C:\Sys\Certificate\101\server.pem".
              strCertificateDir = strCertificateDir + @"\" + strFileName;
              
              // The copy only happens when the source exists. The destination path is returned
              // either way, so a caller cannot tell from the result whether a file was copied.
              if (File.Exists(strFullPath))
              {
                  //既存ファイルを削除する
                  MethodCommon.DeleteFile(strCertificateDir);
                  
                  MethodCommon.CopyFile(strFullPath, strCertificateDir);
              }
            }

            catch (Exception)
            {
              throw;
            }

            return strCertificateDir;
        }
        
        /// <summary>
        /// 関数名：DeleteCertificateFile
        /// 関数概要：証明書ファイル削除
        /// </summary>
        private static void DeleteCertificateFile(string strTerNum, string strFileName)
        {
            try
            {
                // The file path is rebuilt the same way CopyCertificateFile builds it: root, then
                // terminal number, then file name.
                MethodCommon.DeleteFile(Path.GetDirectoryName(GetCertificateSettingPath()) + @"\" + strTerNum + @"\" + strFileName);
                string terFolder = Path.GetDirectoryName(GetCertificateSettingPath());
                terFolder = terFolder + @"\" + strTerNum;

                if (Directory.Exists(terFolder))
                {
                    // The terminal folder is removed only once it is empty. If the terminal's
                    // other certificate is still there, the folder stays.
                    if (Directory.GetFileSystemEntries(terFolder).Length == 0)
                    {
                        MethodCommon.DeleteDir(terFolder);
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// 関数名：ReadCertificateSettingFile
        /// 関数概要：証明書設定ファイル読込
        /// </summary>
        /// <param name="certificateTable">証明書設定内容ディクショナリ</param>
        /// <returns>実行結果</returns>
        public static bool ReadCertificateSettingFile(ref Dictionary<string, List<string>> certificateTable)
        {
            bool blnRet = false;

            try
            {
                string strCertificateSettingPath = GetCertificateSettingPath();

                // A missing settings file is not an error: the method returns true and leaves the
                // table empty.
                if (File.Exists(strCertificateSettingPath))
                {
                    char[] cr = ",".ToCharArray();
                    using (StreamReader sr = new StreamReader(strCertificateSettingPath, g_FileFormatEncoding))
                    {
                        string strLine = string.Empty;
                        string[] ary = null;
                        string strKey = string.Empty;
                        List<string> aryValue;

                        while (sr.Peek() >= 0)
                        {
                            aryValue = new List<string>();
                            strLine = sr.ReadLine();
                            // Each line is expected as "terminal,CA file name,server file name".
                            // Fields after the third are ignored.
                            ary = strLine.Split(cr);
                            // A short line, including an empty one, stops reading and returns
                            // false. Entries already added stay in the caller's dictionary.
                            if (ary.Length < 3)
                            {
                                WriteLog("Error::SSCommon::" + MethodInfo.GetCurrentMethod().Name +
                                         "::[" + strCertificateSettingPath + "] Data NG");
                                return blnRet;
                            }

                            strKey = ary[0];
                            aryValue.Add(ary[1]);
                            aryValue.Add(ary[2]);                        
                            // Dictionary.Add throws on a repeated terminal number; the exception
                            // is reported through MessageError and rethrown.
                            certificateTable.Add(strKey, aryValue);
                        }
                    }
                }

                // Reached only when the file is missing or every line had at least three fields.
                blnRet = true;
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 関数名：WriteCertificateSettingFile
        /// 関数概要：証明書設定ファイル書込
        /// </summary>
        /// <param name="certificateTable">証明書設定内容ディクショナリ</param>
        public static void WriteCertificateSettingFile(IDictionary<string, List<string>> certificateTable)
        {
            try
            {
                string strCertificateSettingPath = GetCertificateSettingPath();

                // Nothing is written when the Certificate folder does not exist, and no error is
                // raised in that case.
                if (Directory.Exists(Path.GetDirectoryName(strCertificateSettingPath)))
                {
                    List<string> liString = new List<string>();
                    string strLine = string.Empty;

                    foreach (KeyValuePair<string, List<string>> kvp in certificateTable)
                    {
                        strLine = string.Empty;
                        foreach (string str in kvp.Value)
                        {
                            // Each value is prefixed with a comma. Key "101" with values
                            // ["ca.pem", "srv.pem"] becomes "101,ca.pem,srv.pem", the format
                            // ReadCertificateSettingFile parses.
                            strLine = strLine + "," + str;
                        }
                        liString.Add(kvp.Key + strLine);
                    }

                    Logger.Instance.log_save(strCertificateSettingPath, liString);
                }
                
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            
        }

        /// <summary>
        /// 関数名：GetCertificateSettingPath
        /// 関数概要：証明書設定ファイルパスを取得
        /// </summary>
        /// <returns>登録情報ファイルパス</returns>
        public static string GetCertificateSettingPath()
        {
            string strCertificateSettingPath = g_LoadSystemDirectry;

            try
            {
                // Example: system directory "C:\Sys" gives
                // "C:\Sys\Certificate\CertificateSetting.txt". Path.GetDirectoryName of this
                // result is the certificate root used by the other methods.
                strCertificateSettingPath = strCertificateSettingPath + @"\Certificate";
                strCertificateSettingPath = strCertificateSettingPath + @"\CertificateSetting.txt";
            }

            catch
            {
                throw;
            }

            return strCertificateSettingPath;
        }

        /// <summary>
        /// 関数名：GetCertificateFilePath
        /// 関数概要：証明書登録ファイル保存場所を取得
        /// </summary>
        /// <returns>登録ファイル保存場所</returns>
        public static List<string> GetCertificateFilePath(string terNumber)
        {
            List<string> aryRet = new List<string>();

            try
            {
                //証明書ファイル保存ディレクトリ内容取得
                Dictionary<string, List<string>> certificateTable = new Dictionary<string, List<string>>();
                // A malformed settings file yields an empty list, the same result as an unknown
                // terminal.
                if (!ReadCertificateSettingFile(ref certificateTable))
                {
                    return aryRet;
                }

                if (certificateTable.Count > 0)
                {
                    //クライアント証明書保存場所
                    string strCACertificateFilePath = string.Empty;
                    //サーバ証明書保存場所
                    string strServerCertificateFilePath = string.Empty;
                    if (certificateTable.ContainsKey(terNumber))
                    {
                        // The table stores the CA name at index 0 and the server name at index 1.
                        // The returned list is in the reverse order: server path first, then CA
                        // path.
                        string strCACertificateFileName = GetArrayItem(certificateTable[terNumber], 0);
                        string strServerCertificateFileName = GetArrayItem(certificateTable[terNumber], 1);

                        //サーバ証明書保存場所
                        strServerCertificateFilePath = Path.GetDirectoryName(GetCertificateSettingPath());
                        strServerCertificateFilePath = strServerCertificateFilePath + @"\" + terNumber;
                        strServerCertificateFilePath = strServerCertificateFilePath + @"\" + strServerCertificateFileName;
                        // A missing server file still adds an empty string, so the list keeps two
                        // entries and its positions stay fixed; only this case is logged.
                        if (File.Exists(strServerCertificateFilePath))
                        {
                            aryRet.Add(strServerCertificateFilePath);
                        }
                        else
                        {
                            aryRet.Add(string.Empty);
                            WriteLog("Error::SSCommon::" + MethodInfo.GetCurrentMethod().Name +
                                     "::ServerCertificatePath=[" + strServerCertificateFilePath + "] isNull");
                        }

                        //クライアント証明書保存場所
                        strCACertificateFilePath = Path.GetDirectoryName(GetCertificateSettingPath());
                        strCACertificateFilePath = strCACertificateFilePath + @"\" + terNumber;
                        strCACertificateFilePath = strCACertificateFilePath + @"\" + strCACertificateFileName;
                        // A missing CA file also adds an empty string, but without a log entry.
                        if (File.Exists(strCACertificateFilePath))
                        {
                            aryRet.Add(strCACertificateFilePath);
                        }
                        else
                        {
                            aryRet.Add(string.Empty);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return aryRet;
        }


        /// <summary>
        /// 関数名：ChanegeCertificateSetting
        /// 関数概要：証明書設定ファイル書込。所属親子移動場合
        /// </summary>
        /// <param name="oldTerNumber">変更前端末番号</param>
        /// <param name="newTerNumber">変更後端末番号</param>
        public static bool ChanegeCertificateSetting(string oldTerNumber, string newTerNumber)
        {
            bool blnRet = false;
            try
            {
                Dictionary<string, List<string>> certificateTable = new Dictionary<string, List<string>>();
                blnRet = ReadCertificateSettingFile(ref certificateTable);
                if (!blnRet)
                {
                    return blnRet;
                }

                if (certificateTable.Count > 0)
                {
                    string strCACertificateFileName = string.Empty;
                    string strServerCertificateFileName = string.Empty;

                    // Only a terminal that has a settings entry gets its folder renamed; other
                    // numbers leave the table unchanged.
                    if (certificateTable.ContainsKey(oldTerNumber))
                    {
                        //フォルダ名称変更
                        DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(GetCertificateSettingPath()) + @"\" + oldTerNumber);
                        string newDirPath = Path.GetDirectoryName(GetCertificateSettingPath());
                        newDirPath = newDirPath + @"\" + newTerNumber;
                        // DirectoryInfo.MoveTo throws if the old folder is missing or the new one
                        // already exists. The exception goes to the catch below, and the settings
                        // file is not rewritten.
                        di.MoveTo(newDirPath);

                        strCACertificateFileName = GetArrayItem(certificateTable[oldTerNumber], 0);
                        strServerCertificateFileName = GetArrayItem(certificateTable[oldTerNumber], 1);

                        List<string> strCertificateFile = new List<string>();
                        strCertificateFile.Add(strCACertificateFileName);
                        strCertificateFile.Add(strServerCertificateFileName);

                        certificateTable.Remove(oldTerNumber);
                        // The entry is rebuilt with just the first two values under the new
                        // number.
                        certificateTable.Add(newTerNumber, strCertificateFile);
                    }
                }

                // The table is written back even when no key matched, so the file is rewritten in
                // its normalised form.
                WriteCertificateSettingFile(certificateTable);

                blnRet = true;
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 関数名：ChanegeCertificateSetting
        /// 関数概要：証明書設定ファイル書込。一括再番場合
        /// </summary>
        /// <param name="dicTerList">再番前後の端末番号ディクショナリ</param>
        public static bool ChanegeCertificateSetting(Dictionary<string, string> dicTerList)
        {
            bool blnRet = false;
            try
            {
                Dictionary<string, List<string>> certificateTable = new Dictionary<string, List<string>>();
                blnRet = ReadCertificateSettingFile(ref certificateTable);
                if (!blnRet)
                {
                    return blnRet;
                }

                if (certificateTable.Count > 0)
                {
                    string strCACertificateFileName = string.Empty;
                    string strServerCertificateFileName = string.Empty;

                    //再番前のフォルダ名
                    string[] strDirNames = Directory.GetDirectories(Path.GetDirectoryName(GetCertificateSettingPath()));
                    //再番絶対不可文字
                    for (int i = 0; i < strDirNames.Length; i++)
                    {
                        // A "work" suffix is added to every folder and key before any renumbering.
                        // This lets swaps work. Example: with 101→102 and 102→101, the folders
                        // first become 101work and 102work, so moving 101work to 102 cannot hit a
                        // folder still named 102.
                        Directory.Move(strDirNames[i], strDirNames[i] + "work");
                    }
                    //再番絶対不可文字
                    string[] strKeys = certificateTable.Keys.ToArray();
                    // Keys are copied to an array first because the dictionary is changed inside
                    // the loop.
                    for (int i = 0; i < strKeys.Length; i++)
                    {
                        certificateTable.Add(strKeys[i] + "work", certificateTable[strKeys[i]]);
                        certificateTable.Remove(strKeys[i]);
                    }

                    foreach(var key in dicTerList.Keys)
                    {
                        if (certificateTable.ContainsKey(key + "work"))
                        {
                            //フォルダ名称変更
                            string oldDirPath = Path.GetDirectoryName(GetCertificateSettingPath());
                            oldDirPath = oldDirPath + @"\" + key + "work";
                            DirectoryInfo di = new DirectoryInfo(oldDirPath);
                            var newID = dicTerList[key];
                            // An empty new number means the terminal is removed: its folder tree
                            // and its entry are deleted instead of moved.
                            if (string.IsNullOrEmpty(newID))
                            {
                                DeleteDirectory(oldDirPath);
                                certificateTable.Remove(key + "work");
                                continue;
                            }
                            string newDirPath = Path.GetDirectoryName(GetCertificateSettingPath());
                            newDirPath = newDirPath + @"\" + newID;
                            // The move target must not exist. Because all old folders now end in
                            // "work", only a folder for a number that nobody had before, or one
                            // already moved in this loop, can be in the way.
                            di.MoveTo(newDirPath);
                            strCACertificateFileName = GetArrayItem(certificateTable[key + "work"], 0);
                            strServerCertificateFileName = GetArrayItem(certificateTable[key + "work"], 1);

                            List<string> strCertificateFile = new List<string>();
                            strCertificateFile.Add(strCACertificateFileName);
                            strCertificateFile.Add(strServerCertificateFileName);
                            certificateTable.Remove(key + "work");
                            certificateTable.Add(newID, strCertificateFile);
                        }
                    }

                    // Terminals that were not renumbered get their original folder name and key back.
                    for (int i = 0; i < strKeys.Length; i++)
                    {
                        // Every key still ending in "work" after renumbering is restored to its
                        // original number, both in the table and on disk.
                        if (certificateTable.ContainsKey(strKeys[i] + "work"))
                        {
                            string workDirPath = Path.GetDirectoryName(GetCertificateSettingPath()) + @"\" + strKeys[i] + "work";
                            if (Directory.Exists(workDirPath))
                            {
                                Directory.Move(workDirPath, Path.GetDirectoryName(GetCertificateSettingPath()) + @"\" + strKeys[i]);
                            }
                            certificateTable.Add(strKeys[i], certificateTable[strKeys[i] + "work"]);
                            certificateTable.Remove(strKeys[i] + "work");
                        }
                    }
                }

                // Saved only after all folder moves have succeeded; an exception part way through
                // leaves the folders moved but the settings file unchanged.
                WriteCertificateSettingFile(certificateTable);

                blnRet = true;
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 関数名：DeleteCertificateSetting
        /// 関数概要：証明書削除
        /// </summary>
        /// <param name="aryDeleteNo">削除端末番号一覧</param>
        public static bool DeleteCertificateSetting(List<string> aryDeleteNo)
        {
            bool blnRet = false;
            try
            {
                Dictionary<string, List<string>> certificateTable = new Dictionary<string, List<string>>();
                blnRet = ReadCertificateSettingFile(ref certificateTable);
                if (!blnRet)
                {
                    return blnRet;
                }

                if (certificateTable.Count > 0)
                {
                    foreach (string terNo in aryDeleteNo)
                    {
                        // Terminal numbers with no settings entry are skipped; their folders are
                        // not touched.
                        if (certificateTable.ContainsKey(terNo))
                        {
                            //フォルダ削除
                            DeleteDirectory(Path.GetDirectoryName(GetCertificateSettingPath()) + @"\" + terNo);
                            certificateTable.Remove(terNo);
                        }
                    }
                }

                // Rewritten even when the table was empty or nothing was removed.
                WriteCertificateSettingFile(certificateTable);

                blnRet = true;
            }

            catch (Exception ex)
            {
                MessageError("SSCommon", MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 関数名：DeleteDirectory
        /// 関数概要：指定フォルダ及びその子フォルダ内容全部削除
        /// </summary>
        /// <param name="target_dir">指定フォルダ</param>
        public static void DeleteDirectory(string target_dir)
        {
            try
            {
                // A missing folder is silently ignored, which lets callers pass paths that may not
                // exist.
                if (!Directory.Exists(target_dir))
                { return; }

                string[] files = Directory.GetFiles(target_dir);
                string[] dirs = Directory.GetDirectories(target_dir);

                foreach (string file in files)
                {
                    // Attributes are reset to Normal first because File.Delete fails on read-only
                    // files.
                    File.SetAttributes(file, FileAttributes.Normal);
                    MethodCommon.DeleteFile(file);
                }

                foreach (string dir in dirs)
                {
                    // Subfolders are emptied and removed depth-first, so each folder is empty by
                    // the time it is deleted.
                    DeleteDirectory(dir);
                }

                // A short pause comes before the now-empty folder itself is removed.
                Thread.Sleep(10);
                MethodCommon.DeleteDir(target_dir);
            }

            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        
        /// <summary>
        /// 関数名：DBDeleteDirectory
        /// 関数概要：データベース内容を削除し、指定フォルダ及びその子フォルダ内容全部削除
        /// </summary>
        /// <param name="target_dir">指定フォルダ</param>
        public static void DBDeleteDirectory(string target_dir)
        {
            try
            {
                WriteLog("Debug::SSCommon::" + MethodInfo.GetCurrentMethod().Name +
                         "::target_dir=[" + target_dir + "]");
              
                // If the folder does not exist, the method returns before touching the database,
                // so the tables are kept.
                if (!Directory.Exists(target_dir))
                {
                    return;
                }
              
                //data base connect接続对象取得
                if (SQLConst.g_SqlConn != null)
                {
                  // Only runs while the shared connection is open. Any pending transaction is
                  // disposed first so the DROP statements run in a fresh transaction.
                  List<string> TableNames = new List<string>();
                
                  //data base connect接続对象取得
                  SQLiteConnection cnn = SQLConst.g_SqlConn;

                  //トランザクション用オブジェクトを開放
                  if (SQLConst.g_Sqltrans != null)
                  {
                      //トランザクション用オブジェクトを開放
                      SQLCommon.TransDispose();
                  }

                  // sqlite_master lists every user table in the database. Each one gets its own
                  // DROP TABLE statement, and all of them are passed to SQLCommon.Transaction
                  // together.
                  List<string> tbNames = SQLCommon.ListSingleRead(cnn, "select name from sqlite_master where type='table';");

                  for (int i = 0; i < tbNames.Count; i++)
                  {
                      // Table names are placed in the statement exactly as sqlite_master returns
                      // them.
                      TableNames.Add("DROP TABLE " + tbNames[i]);
                  }

                  //データベース情報削除
                  SQLCommon.Transaction(cnn, TableNames);

                  //指定データベースの最適化を行う
                  SQLCommon.NonTransaction(cnn, "VACUUM");
                
                  //接続オブジェクト破棄
                  SQLCommon.CloseDataBese(ref cnn);
                  // The global is cleared after closing so later code sees no connection rather
                  // than a closed one.
                  SQLConst.g_SqlConn = null;
                }

                // Runs whether or not a connection was open.
                DeleteDirectory(target_dir);
            }

            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 関数名：DeleteSipSettingRelationData
        /// </summary>
        public static void DeleteSipSettingRelationData(SQLiteConnection SqlConn, string strTermNo, ref ConfigFiles.TerminalDataList datas, string strDelTermNo)
        {
            try
            {
                string strFocusNumber = string.Empty;
              
                bool blnTranFlag = false;
                // Keys are copied to an array so entries can be removed from NwCameraInterLock
                // while iterating.
                int[] intNumbers = datas.NwCameraInterLock.Keys.ToArray();
                List<string> liString = null;
                // The deleted terminal is removed from both paging lists of the terminal being
                // edited.
                if (datas.AllPagingDst.Contains(strDelTermNo))
                {
                  datas.AllPagingDst.Remove(strDelTermNo);
                }
                if (datas.AllPagingSelect.Contains(strDelTermNo))
                {
                  datas.AllPagingSelect.Remove(strDelTermNo);
                }

              
                //******************************
                //　NWカメラ入力
                //******************************
                for (int i = 0; i < intNumbers.Length; i++)
                {
                    // Item 6 of a camera interlock entry holds a terminal number. Only the first
                    // matching entry is removed, because the loop stops at the first match.
                    if (GetArrayItem(datas.NwCameraInterLock[intNumbers[i]], 6) == strDelTermNo)
                    {
                        datas.NwCameraInterLock.Remove(intNumbers[i]);
                        break;
                    }
                }
                
                //******************************
                //　転送一括設定
                //******************************
                //ドア解錠回数
                UpdateTransferTermNoDataNewIX(ref datas, strDelTermNo, string.Empty, false, true);
                //ドア呼出回数
                UpdateTransferTermNoDataNewIX(ref datas, strDelTermNo, string.Empty, false, false);
                //リレー転送スケジュール
                if (UpdateScheduleTransferTermNoDataNewIX(ref datas, strDelTermNo, string.Empty, false))
                {
                    // Only the schedule transfer update reports whether it changed anything. Its
                    // result decides whether the transfer schedule is written to the database at
                    // the end.
                    blnTranFlag = true;
                }
                
                //******************************
                //　短縮ボタン設定
                //******************************
                UpdateSpeeddialBtnTermNoDataNewIX(ref datas, strDelTermNo, string.Empty, false, true);
                
                //******************************
                //スキャンモニタリング
                //******************************
                for (int i = datas.ScanMonitoring.Count - 1; i >= 0; i--)
                {
                  // The loop runs backward so RemoveAt does not shift entries that have not been
                  // checked yet.
                  liString = SubStringData(datas.ScanMonitoring[i]);
                  strFocusNumber = GetArrayItem(liString, 0);
                  // Only entries whose first field is "1" refer to a terminal in their second
                  // field. Those matching the deleted number are removed.
                  if (strFocusNumber == "1")
                  {
                    if (GetArrayItem(liString, 1) == strDelTermNo)
                    {
                      datas.ScanMonitoring.RemoveAt(i);  
                    }
                  }
                }

                //転送情報を変更
                if (blnTranFlag)
                {
                    // The schedule is written through SqlConn for strTermNo only when the schedule
                    // transfer update reported a change; the other updates stay in datas only.
                    WriteScheduleDataTransfer(SqlConn, strTermNo, datas);
                }
                
            }
            
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

        }

        /// <summary>
        /// 関数名：CheckPrimaryAddress
        /// 機能概要：プライマリアドレスチェック
        /// </summary>
        /// <param name="strTermNo">端末番号</param>
        /// <param name="aryArray">プライマリアドレス設定内容</param>
        public static bool CheckPrimaryAddress(string strTermNo, List<string> aryArray)
        {
            bool blnRet = false;
            try
            {
                string strConfigValue = string.Empty;
                string strTerminalDataValue = string.Empty;

                // The exact string "IPv4" selects the IPv4 column. Any other transmission value,
                // including an empty one, compares against the IPv6 address instead.
                if ("IPv4" == ConfigFiles.MainDataList.SystemData.Transmission)
                {
                  strConfigValue = GetArrayItem(aryArray, 1);
                  // A terminal missing from TerminalBaseList returns false, the same as a
                  // mismatch.
                  if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                  {
                    strTerminalDataValue = SSCommon.TBDataListRead(ConfigFiles.MainDataList.TerminalBaseList[strTermNo], "NE_IPV4_PRIMARY_SIP_ADDR");
                    if (strConfigValue == strTerminalDataValue)
                    {
                      blnRet = true;
                    }
                  }
                }
                else
                {
                  strConfigValue = GetArrayItem(aryArray, 2);
                  if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                  {
                    strTerminalDataValue = SSCommon.TBDataListRead(ConfigFiles.MainDataList.TerminalBaseList[strTermNo], "NE_IPV6_PRIMARY_SIP_ADDR");
                    if (strConfigValue == strTerminalDataValue)
                    {
                      blnRet = true;
                    }
                  }
                }
            }

            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;

            }
            return blnRet;
        }

        #endregion
    }
}
