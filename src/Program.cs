/*
 * Starts the support tool as a single instance and, before showing the login form, prepares the
 * shared state that later screens read from SSCommon, LanguageCommon and MainDataList. It first
 * ensures the data folder exists, picks error texts and a default font from the system language
 * code, and checks the config files. It then takes a named mutex, logs OS details, and updates the
 * XML config version. Next it decides whether a previously used system directory and its database
 * can be reloaded, deleting leftover key files before the UI starts. The START/END log lines are
 * paired through the bLog flag, which the finally block reads.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using System;
using System.IO;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SupportTool
{
    internal static class Program
    {
        /// <summary>
        /// プログラムのメイン
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Becomes true once a START line has been logged, so the finally block writes a
            // matching END line only for runs that logged a start.
            bool bLog = false;
            try
            {
                //プログラムデータパス（フォルダがなければ作成）
                SSCommon.g_ProgramDataPath = Environment.ExpandEnvironmentVariables(@"%SystemDrive%") + "\\Valbeto";
                //フォルダが無い場合は自動的に作られる
                SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);
                // For example, with %SystemDrive% expanding to "C:", the data path ends up as
                // "C:\Valbeto\TalsaNia"; each level is passed to HiddenCreateFolder separately,
                // parent first.
                SSCommon.g_ProgramDataPath = SSCommon.g_ProgramDataPath + "\\TalsaNia";
                //フォルダが無い場合は自動的に作られる
                SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);

                // Logging is switched on before any other step so that the checks below can write
                // to the log.
                MainDataList.SupportData.bWriteLog = true;

                SSCommon.GCCollect();

                String sLanguage = SSCommon.SetSystemLanguage();

                // Both messages are chosen here, before any check can fail, so every later failure
                // path can show text in the selected language.
                string strCannotError = string.Empty;
                string strAlreadyError = string.Empty;
                switch (sLanguage)
                {
                    // Each language code selects its own pair of messages and a default font; case
                    // "1" uses Arial and every other code, including the default, uses Arial
                    // Unicode MS.
                    case "1":
                        strCannotError = "ｼｽﾃﾑ支援ｿﾌﾄが利用できなくなりました、再ｲﾝｽﾄｰﾙを行ってください。";
                        strAlreadyError = "ｼｽﾃﾑ支援ｿﾌﾄは既に起動されています。";
                        SSCommon.g_DefaultFont = "Arial";
                        break;
                    case "2":
                        strCannotError = "System support software has become inaccessible. Please re-install the software.";
                        strAlreadyError = "Error: IX Support Tool already running.";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "3":
                        strCannotError = "Le logiciel d’assistance du système est désormais inaccessible. Veuillez réinstaller le logiciel.";
                        strAlreadyError = "Erreur\u00A0: L’outil d’assistance IX est déjà en cours d’exécution.";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "4":
                        strCannotError = "No se puede acceder al software de soporte del sistema. Vuelva a instalar el software.";
                        strAlreadyError = "Error: la herramienta de soporte de IX ya está ejecutándose.";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "5":
                        strCannotError = "Software voor systeemondersteuning is niet langer toegankelijk. U dient de software opnieuw te installeren.";
                        strAlreadyError = "Fout: IX Support Tool is al geactiveerd.";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "6":
                        strCannotError = "無法存取系統支援軟體。請重新安裝此軟體。";
                        strAlreadyError = "錯誤：IX支援工具正在執行中。";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "7":
                        strCannotError = "无法存取系统支援软件。请重新安装此软件。";
                        strAlreadyError = "错误：IX支持工具正在执行中。";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    default:
                        strCannotError = "System support software has become inaccessible. Please re-install the software.";
                        strAlreadyError = "Error: IX Support Tool already running.";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                }

                // When the config files are missing, a START line is still logged and bLog is set,
                // so the finally block closes it with an END line before the error is shown.
                if (!SSCommon.IsExistsConfigFiles())
                {
                    bLog = true;
                    SSCommon.WriteLog(string.Format("Program::{0}★★★★★ START ★★★★★ Version=[{1}]",
                        MethodBase.GetCurrentMethod().Name, Application.ProductVersion));
                    SSCommon.MessageError(strCannotError);
                    return;
                }

                // The mutex is named after the product, so every instance of this tool competes
                // for the same one; the using block keeps it held for the whole life of
                // Application.Run below.
                using (Mutex hMutex = new Mutex(false, Application.ProductName))
                {
                    // A timeout of zero makes WaitOne return at once: true means this process now
                    // owns the mutex, and false means another instance already holds it.
                    if (true == hMutex.WaitOne(0, false))
                    {
                        bLog = true;
                        SSCommon.WriteLog(string.Format("Program::{0}", MethodBase.GetCurrentMethod().Name));
                        SSCommon.WriteLog(string.Format("Program::{0}", MethodBase.GetCurrentMethod().Name));
                        SSCommon.WriteLog(string.Format("Program::{0}★★★★★ START ★★★★★ Version=[{1}]",
                            MethodBase.GetCurrentMethod().Name, Application.ProductVersion));

                        // Every Win32_OperatingSystem instance returned by WMI is written to the
                        // log as two lines, one with the caption and bitness and one with the
                        // version, language and system drive.
                        using (ManagementClass mc = new ManagementClass("Win32_OperatingSystem"))
                        {
                            using (ManagementObjectCollection moc = mc.GetInstances())
                            {
                                foreach (ManagementObject mo in moc)
                                {
                                    SSCommon.WriteLog(string.Format("Info::Program::{0}::OS=[{1}] Is64Bit=[{2}]",
                                        MethodBase.GetCurrentMethod().Name, mo["Caption"],
                                        Environment.Is64BitOperatingSystem.ToString()));

                                    SSCommon.WriteLog(string.Format("Info::Program::{0}::Version=[{1}] OSLanguage=[{2}] SystemDrive=[{3}]",
                                        MethodBase.GetCurrentMethod().Name, mo["Version"],
                                        mo["OSLanguage"], mo["SystemDrive"]));
                                    // Each ManagementObject is disposed as soon as its values have
                                    // been logged; the collection and the class are released by
                                    // their using blocks.
                                    mo.Dispose();
                                }
                            }
                        }

                        //アプリケーションパス取得
                        SSCommon.g_ApplicationPath = Application.StartupPath;

                        //設定ファイル(XML)のバージョン置き換え
                        if (false == SSCommon.ReplaceXMLFileVerstion())
                        {
                            // A failed version replacement stops startup after the error message,
                            // and the mutex is released when the using block exits.
                            SSCommon.MessageError(strCannotError);
                            return;
                        }

                        // The returned directory decides whether a previous system can be
                        // reloaded; an empty or null value leads to the fallback branch further
                        // down.
                        SSCommon.g_LoadSystemDirectry = SSCommon.LoadFileSupportSoft();

                        SSCommon.LoadReadOnlyFile();

                        bool bFileLoad = true;

                        if (string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry) == false)
                        {
                            // For example, a directory of "D:\Data\Sys01" gives the name "Sys01",
                            // so the database checked is <data
                            // path>\SystemData\NewIXSystemSys01.db. If there is no backslash, or
                            // the only one is at index 0, no file check is made and bFileLoad
                            // stays true.
                            int nIndex = SSCommon.g_LoadSystemDirectry.LastIndexOf('\\');
                            if (nIndex > 0)
                            {
                                string strDBFileName = SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + SSCommon.g_LoadSystemDirectry.Substring(nIndex + 1) + ".db";
                                if (System.IO.File.Exists(strDBFileName) == false)
                                {
                                    bFileLoad = false;
                                }
                            }
                        }
                        else
                        {
                            bFileLoad = false;
                        }

                        // A reload runs only when the directory is set and its database exists.
                        // The three list files are then read in order, and any failure ends
                        // startup with the inaccessible-software message.
                        if (bFileLoad == true)
                        {
                            //システムデータベースファイルの読み込みをチェックする
                            if (SSCommon.IsLoadFileSystemData() == true)
                            {
                                //設定XMLファイルの読み込み
                                if (SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt") == false)
                                {
                                    SSCommon.MessageError(strCannotError);
                                    return;
                                }

                                //IP端末設定XMLファイルの読み込み
                                if (SSCommon.IsLoadIPTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\IPTerminalList.txt") == false)
                                {
                                    SSCommon.MessageError(strCannotError);
                                    return;
                                }

                                //場所情報リストファイルの読み込み
                                if (SSCommon.IsLoadLocationListFile(SSCommon.g_LoadSystemDirectry + "\\CommonData\\LocationList.txt") == false)
                                {
                                    SSCommon.MessageError(strCannotError);
                                    return;
                                }
                            }
                            else
                            {
                                // If the system data cannot be loaded, the directory is cleared so
                                // that later code sees no loaded system, and the display language
                                // falls back to the code detected at startup.
                                SSCommon.g_LoadSystemDirectry = string.Empty;
                                LanguageCommon.g_DisplayLanguage = sLanguage;
                                MainDataList.SupportData.Language = LanguageCommon.g_DisplayLanguage;
                            }
                        }
                        else
                        {
                            // This fallback matches the one above and covers both an empty
                            // directory and a missing database file.
                            SSCommon.g_LoadSystemDirectry = string.Empty;
                            LanguageCommon.g_DisplayLanguage = sLanguage;
                            MainDataList.SupportData.Language = LanguageCommon.g_DisplayLanguage;
                        }

                        // Runs on every path that reaches this point, after the display language
                        // has been decided, so the forms created next use it.
                        LanguageCommon.ChangeLanguage(null);

                        // Leftover key files are removed before any form opens.
                        DeleteRsakeypair();

                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // Blocks until the login form's message loop ends; only then do the using
                        // blocks release the mutex and the finally block log END.
                        Application.Run(new Login());
                    }
                    else
                    {
                        // Logging is turned off before the message is shown, and bLog stays false,
                        // so a second instance writes no START or END lines.
                        MainDataList.SupportData.bWriteLog = false;
                        SSCommon.MessageError(strAlreadyError);
                    }
                }
                return;
            }
            catch (Exception e)
            {
                // Logging is forced back on so that the exception report is written even if it had
                // been turned off on the already-running path.
                MainDataList.SupportData.bWriteLog = true;
                SSCommon.MessageError("Program", MethodBase.GetCurrentMethod().Name, e);
                return;
            }
            finally
            {
                // The finally block also runs after each early return above, so every run that
                // logged START gets exactly one END line.
                if (bLog == true)
                {
                    MainDataList.SupportData.bWriteLog = true;
                    SSCommon.WriteLog(string.Format("Program::{0}★★★★★ END ★★★★★",
                        MethodBase.GetCurrentMethod().Name));
                    SSCommon.WriteLog(string.Format("Program::{0}", MethodBase.GetCurrentMethod().Name));
                    SSCommon.WriteLog(string.Format("Program::{0}", MethodBase.GetCurrentMethod().Name));
                }
            }
        }

        /// <summary>
        /// RSAの自動生成ファイルを削除する
        /// </summary>
        private static void DeleteRsakeypair()
        {
            // Only the direct subfolders of SystemData are scanned, and each is checked for its
            // own "temp" folder; if SystemData itself is missing, nothing is deleted.
            DirectoryInfo diProgramDataPath = new DirectoryInfo(SSCommon.g_ProgramDataPath + "\\SystemData");
            if (diProgramDataPath.Exists == false)
            {
                return;
            }

            foreach (DirectoryInfo diTargetDirPath in diProgramDataPath.GetDirectories())
            {
                DirectoryInfo diTargetTempDirPath = new DirectoryInfo(diTargetDirPath.FullName + @"\temp");
                if (diTargetTempDirPath.Exists == true)
                {
                    // The pattern matches any file whose name starts with
                    // SSConst.SECRET_KEY_FILE_NAME, so numbered or suffixed copies are removed as
                    // well.
                    FileInfo[] aryFileInfo = diTargetTempDirPath.GetFiles(SSConst.SECRET_KEY_FILE_NAME + "*");
                    foreach (FileInfo oFileInfo in aryFileInfo)
                    {
                        try
                        {
                            oFileInfo.Delete();
                        }
                        catch (Exception ex)
                        {
                            // A file that cannot be deleted is logged and skipped, so one locked
                            // file neither stops the loop nor blocks startup.
                            SSCommon.WriteLog(string.Format("Program::{0}::{1}::RSA key pair file delete failed",
                                MethodBase.GetCurrentMethod().Name, ex));
                        }
                    }
                }
            }
        }
    }
}
