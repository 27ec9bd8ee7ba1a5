/*
 * Builds a new system from the setting files held on stations found on the network. Search runs
 * TerminalSearchCommon in a thread that fills one grid row per station through
 * UpdateSearchTerList. Restore validates the name and ticked rows, closes the current database,
 * loads the template settings, creates the system folder and runs RestoreThread behind a modal
 * count dialog; the thread downloads each file with DownloadSettingFile and builds the database,
 * file list and XML. The outcome comes back in m_strResult and SSCommon.g_isProcessCancel;
 * LoadSystem then shows the new system, or the finally block removes it and reloads the previous
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Sql;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム復元ダイアログ
    /// </summary>
    /// <remarks>
    /// Searches the stations on the network, downloads the setting file of each selected station
    /// with the ID and password entered for it, and builds a new system (folder, database,
    /// SystemSetting.XML) from the files. Ends with DialogResult.OK once the system is loaded.
    /// </remarks>
    public partial class SystemRestore : SupportTool.Forms.DialogDisplay
    {
        // 列
        private const int COL_SELECT = 0;
        /// <summary>
        /// Columns 0 to 4 take captions from header keys and 5 to 9 get their own; COL_STATUS is
        /// last, so the grid has COL_STATUS + 1 columns.
        /// </summary>
        private const int COL_NUMBER = 1;
        private const int COL_NAME = 2;
        private const int COL_LOCATION = 3;
        private const int COL_KIND = 4;
        private const int COL_IP = 5;
        private const int COL_MAC = 6;
        private const int COL_ID = 7;
        private const int COL_PASSWORD = 8;
        private const int COL_STATUS = 9;

        /// <summary>メインフォーム</summary>
        private Parent m_MainForm;
        /// <summary>スレッド</summary>
        private Thread m_Thread;
        /// <summary>復元結果メッセージ(空:成功)</summary>
        private string m_strResult = string.Empty;

        /// <summary>
        /// Lets RestoreThread update a status cell on the UI thread through Invoke.
        /// </summary>
        private delegate void ChangeStatusDelegate(int row, string status);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="blnWizard">ウィザード(新規作成)からの呼出し</param>
        public SystemRestore(Parent mainForm, bool blnWizard)
        {
            try
            {
                SSCommon.WriteLog("Debug::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_MainForm = mainForm;
                InitializeComponent();
                // The wizard prefix appears only when called from the new-system wizard.
                this.Text = LanguageData.CmnMainCaption + " - [" + (blnWizard ? LanguageData.DlgTitleWizard + " " : string.Empty) + LanguageData.RestoreLblDisplayTitle + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.RestoreLblDisplayTitle;
                this.lblText1.Text = LanguageData.RestoreLblText_1;
                this.lblSysName.Text = LanguageData.SysLblSysName;
                this.lblTrans.Text = LanguageData.RestoreLblCommunication;
                this.lblText2.Text = LanguageData.RestoreLblText_2;
                this.lblNotes.Text = LanguageData.RestoreLblNotes;
                this.btnSearch.Text = LanguageData.RestoreBtnSearch;
                this.btnRestore.Text = LanguageData.RestoreBtnRestore;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // The system name is limited to the maximum length from the support data.
                this.txtSysName.MaxLength = MainDataList.SupportData.iSysnameMaxlength;
                this.cmbTrans.Items.AddRange(ComboBoxItems.IPAddressVersion.Values.ToArray());
                this.cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;
                // The transmission list starts at the current system's setting and, as a
                // DropDownList, takes only listed values.
                this.cmbTrans.Text = MainDataList.SystemData.Transmission;

                // These five keys give captions for columns 0 to 4 only; the other columns are
                // captioned one by one below.
                string[] keys = { "CONS_SELECT", "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE" };
                this.gdTerList.Rows.Count = 1;
                this.gdTerList.Rows.Fixed = 1;
                this.gdTerList.Cols.Fixed = 0;
                this.gdTerList.Cols.Count = COL_STATUS + 1;
                for (int i = 0; i < keys.Length; i++)
                {
                    this.gdTerList.SetData(0, i, MainDataList.HeaderCaptions[keys[i]].Code5);
                }
                this.gdTerList.SetData(0, COL_IP, LanguageData.DlgGridIpAddress);
                this.gdTerList.SetData(0, COL_MAC, MainDataList.HeaderCaptions["BI_ASSOCIATION_KEY"].Code5);
                this.gdTerList.SetData(0, COL_ID, LanguageData.RestoreGridId);
                this.gdTerList.SetData(0, COL_PASSWORD, LanguageData.RestoreGridPassword);
                this.gdTerList.SetData(0, COL_STATUS, LanguageData.DlgGridStatus);
                // A Boolean column shows a check box, which btnRestore_Click reads with
                // GetCellCheck.
                this.gdTerList.Cols[COL_SELECT].DataType = typeof(Boolean);
                for (int i = 0; i < this.gdTerList.Cols.Count; i++)
                {
                    // Only the check box, ID and password can be edited; the search fills every
                    // other cell.
                    this.gdTerList.Cols[i].AllowEditing = (i == COL_SELECT || i == COL_ID || i == COL_PASSWORD);
                    this.gdTerList.Cols[i].Width = 90;
                }
                this.gdTerList.ScrollBars = ScrollBars.Both;

                this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
                this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
                // Reports Cancel so the caller sees no new system was loaded.
                this.btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 検索ボタン押下(端末検索:復元)
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::START");
                // The count dialog is created before the thread starts and shown after it, so
                // ShowDialog blocks until the search or the user closes it.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgTransTerminalSearch, string.Empty);
                TerminalSearchCommon search = new TerminalSearchCommon();
                // The search is set up through static fields, so all of them are set again before
                // every search.
                TerminalSearchCommon.gdTerm = this.gdTerList;
                TerminalSearchCommon.m_dForm = this;
                TerminalSearchCommon.m_Trans = this.cmbTrans.Text;
                TerminalSearchCommon.m_SearchType = TerminalSearchCommon.SearchType.Restore;
                // UpdateSearchTerList writes into the last grid row and adds none, so a row must
                // already exist for each result when it is called.
                TerminalSearchCommon.UpdateListProc = new TerminalSearchCommon.UPSearChTerList(this.UpdateSearchTerList);
                m_Thread = new Thread(new ParameterizedThreadStart(search.TermSearchThread));
                TerminalSearchCommon.m_Thread = m_Thread;
                m_Thread.Start(new object[] { false });
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Clears the cancel flag so the next search or restore does not start cancelled.
                SSCommon.g_isProcessCancel = false;
                SSCommon.WriteLog("Response::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 検索結果1件を最終行に表示(1:MAC 3:IP 5:型番 7:名称 9:端末番号 10:設置場所)
        /// </summary>
        private void UpdateSearchTerList(string[] tstrMsg)
        {
            int iRow = this.gdTerList.Rows.Count - 1;
            // Returns field i with NUL characters removed, or empty when the message is shorter; a
            // message of 6 fields gives empty number, name and location, and a ticked row with an
            // empty number is refused on restore.
            Func<int, string> item = i => tstrMsg.Length > i ? tstrMsg[i].Replace("\0", string.Empty) : string.Empty;
            this.gdTerList.SetData(iRow, COL_NUMBER, item(9));
            this.gdTerList.SetData(iRow, COL_NAME, item(7));
            this.gdTerList.SetData(iRow, COL_LOCATION, item(10));
            this.gdTerList.SetData(iRow, COL_KIND, Device.GetCompatibleTypeName(SSCommon.GetKeyNo(item(5))));
            // The raw type field is kept as user data because DownloadSettingFile needs it to tell
            // IX terminals from others, while the cell shows the compatible name.
            this.gdTerList.SetUserData(iRow, COL_KIND, item(5));
            this.gdTerList.SetData(iRow, COL_IP, item(3));
            // The MAC is shown in upper case whatever case the station sent.
            this.gdTerList.SetData(iRow, COL_MAC, item(1).ToUpper());
            this.gdTerList.SetData(iRow, COL_STATUS, LanguageData.StGridNotExec);
        }

        /// <summary>
        /// 復元ボタン押下
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Kept so the finally block can return to the system that was loaded before.
            string strOldDirectory = SSCommon.g_LoadSystemDirectry;
            string strName = this.txtSysName.Text.Trim();
            // True from folder creation until the new system has loaded; while true, the finally
            // block deletes the partial system.
            bool blnCreated = false;
            try
            {
                SSCommon.WriteLog("Response::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::START [" + strName + "]");
                this.gdTerList.FinishEditing();
                if (string.IsNullOrEmpty(strName))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingNoInputSysName);
                    return;
                }
                // Names with a character from g_FraudStrings, or starting or ending with a dot,
                // are refused.
                if (strName.IndexOfAny(SSCommon.g_FraudStrings) > -1 || strName.StartsWith(".") || strName.EndsWith("."))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysNameNoGood);
                    return;
                }
                // A folder of this name under SystemData means the system already exists.
                if (Directory.Exists(SSCommon.g_ProgramDataPath + "\\SystemData\\" + strName))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysOverlap);
                    return;
                }
                // Unticked rows are skipped entirely, so their number, ID and password are not
                // checked.
                List<int> rows = new List<int>();
                List<string> numbers = new List<string>();
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    if (this.gdTerList.GetCellCheck(i, COL_SELECT) != C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        continue;
                    }
                    string strNo = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_NUMBER));
                    if (string.IsNullOrEmpty(strNo))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreNullTermNum);
                        return;
                    }
                    if (numbers.Contains(strNo))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreOverlapTermNum);
                        return;
                    }
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(this.gdTerList.GetData(i, COL_ID))) || string.IsNullOrEmpty(SSCommon.TryParseString(this.gdTerList.GetData(i, COL_PASSWORD))))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreNoIDPW);
                        return;
                    }
                    numbers.Add(strNo);
                    rows.Add(i);
                }
                if (rows.Count == 0)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreNoSelect);
                    return;
                }
                // Up to 9999 ticked rows pass here; RestoreThread applies a limit of 500 when no
                // file has extended mode.
                if (rows.Count > 9999)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreCnt);
                    return;
                }
                // Last point where nothing has changed; declining leaves the current system as it
                // is.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfSystemRestore) != DialogResult.OK)
                {
                    return;
                }

                // 復元先システム(フォルダ・空DB)
                if (SQLConst.g_SqlConn != null)
                {
                    // The current database is closed before the template replaces
                    // MainDataList.SystemData.
                    SQLiteConnection conn = SQLConst.g_SqlConn;
                    SQLCommon.CloseDataBese(ref conn);
                }
                // Loads the template settings, then the name and transmission from this dialog
                // overwrite it.
                SSCommon.IsLoadFileSystemData(SSCommon.g_ApplicationPath + "\\Template\\TemplateSystemSetting.XML", string.Empty);
                MainDataList.SystemData.SystemName = strName;
                MainDataList.SystemData.Transmission = this.cmbTrans.Text;
                MethodCommon.CreateSystemFolder(strName, true);
                // Set right after the folder exists, so any later warning, cancel or exception
                // removes it.
                blnCreated = true;

                // Cleared first because RestoreThread writes it only on failure; empty means
                // success.
                m_strResult = string.Empty;
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgExecSystemRestore, string.Empty);
                m_Thread = new Thread(new ParameterizedThreadStart(this.RestoreThread));
                m_Thread.Start(rows);
                // Blocks until RestoreThread's finally block ends the dialog or the user cancels
                // it.
                SSCommon.g_MsgForm.ShowDialog();

                // Cancel or failure returns with blnCreated still true, so the finally block
                // cleans up.
                if (SSCommon.g_isProcessCancel || !string.IsNullOrEmpty(m_strResult))
                {
                    if (!string.IsNullOrEmpty(m_strResult))
                    {
                        SSCommon.MessageWarning(m_strResult);
                    }
                    return;
                }
                // Loads the folder now in g_LoadSystemDirectry, the same one RestoreThread wrote
                // the setting files and list into.
                if (!LoadSystem(m_MainForm, SSCommon.g_LoadSystemDirectry))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreFail);
                    return;
                }
                // Cleared only after a successful load, so the finally block keeps the new system.
                blnCreated = false;
                SSCommon.MessageComplete(MessageCommon.MsgCompSystemRestore);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // 失敗・中止時は作りかけのシステムを消して元のシステム設定に戻す
                if (blnCreated)
                {
                    // Removes both the system folder and its database file named after the system.
                    SSCommon.DeleteDirectory(SSCommon.g_ProgramDataPath + "\\SystemData\\" + strName);
                    MethodCommon.DeleteFile(SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + strName + ".db");
                    SSCommon.g_LoadSystemDirectry = strOldDirectory;
                    // Reloads the settings of the previous folder, since the template replaced
                    // them in memory.
                    SSCommon.IsLoadFileSystemData();
                }
                SSCommon.g_isProcessCancel = false;
                SSCommon.WriteLog("Response::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 復元スレッド(設定ファイル取得 → DB・一覧ファイル作成)
        /// </summary>
        /// <param name="args">選択行リスト</param>
        private void RestoreThread(object args)
        {
            // Declared outside the try so the finally block can close it on every exit.
            SQLiteConnection conn = null;
            try
            {
                List<int> rows = (List<int>)args;
                NetworkCommon net = new NetworkCommon();
                FTPCommon ftp = new FTPCommon();
                // The total is zero-filled to four digits; with 3 rows the progress text reads
                // 0001/0003, 0002/0003 and 0003/0003.
                string strTotal = SSCommon.ZeroFillFormat(rows.Count, 4);
                Dictionary<string, string> files = new Dictionary<string, string>();
                int iCnt = 0;
                foreach (int iRow in rows)
                {
                    // Cancel is checked before each station; files already fetched stay in the
                    // temp folders.
                    if (SSCommon.g_isProcessCancel)
                    {
                        return;
                    }
                    iCnt++;
                    // BeginInvoke does not wait, so the download starts while the count text is
                    // updated.
                    this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), MessageCommon.MsgComDataRead.Replace("[ReplaceString]", SSCommon.ZeroFillFormat(iCnt, 4) + "/" + strTotal));
                    string strNo = SSCommon.TryParseString(this.gdTerList.GetData(iRow, COL_NUMBER));
                    string strReason = string.Empty;
                    string strPath = DownloadSettingFile(net, ftp, strNo,
                        SSCommon.TryParseString(this.gdTerList.GetUserData(iRow, COL_KIND)),
                        SSCommon.TryParseString(this.gdTerList.GetData(iRow, COL_IP)),
                        SSCommon.TryParseString(this.gdTerList.GetData(iRow, COL_ID)),
                        SSCommon.TryParseString(this.gdTerList.GetData(iRow, COL_PASSWORD)), ref strReason);
                    // Invoke waits until the status cell shows either the reason or the finished
                    // text.
                    this.Invoke(new ChangeStatusDelegate(this.ChangeStatus), iRow, strPath == null ? strReason : LanguageData.StGridFin);
                    // The first failed station stops the whole restore, and no database is built.
                    if (strPath == null)
                    {
                        // 応答の理由(認証失敗はID・パスワード誤り)
                        m_strResult = strReason == LanguageData.StCertificationFailure ? MessageCommon.MsgWarSystemRestoreErrIDPW
                            : MessageCommon.MsgWarSystemRestoreFail + " [" + strNo + "] " + strReason;
                        return;
                    }
                    // Station numbers are unique because the click handler refused duplicates, so
                    // Add cannot meet a repeated key.
                    files.Add(strNo, strPath);
                }

                // 拡張モードは全端末で揃っていること
                Dictionary<string, string[]> lines = files.ToDictionary(f => f.Key, f => File.ReadAllLines(f.Value, SSCommon.g_FileFormatEncoding));
                // Counts files with a line starting BI_SYSTEM_EXTEND_MODE="1"; with 3 files and 1
                // match the count is neither 0 nor 3, so the restore stops as inconsistent.
                int iExtend = lines.Values.Count(l => l.Any(s => s.StartsWith("BI_SYSTEM_EXTEND_MODE=\"1\"")));
                if (iExtend != 0 && iExtend != lines.Count)
                {
                    m_strResult = MessageCommon.MsgWarSystemRestoreInconsistency;
                    return;
                }
                // Without extended mode at most 500 stations are allowed; 600 plain files stop
                // here.
                if (iExtend == 0 && lines.Count > 500)
                {
                    m_strResult = MessageCommon.MsgWarSystemRestoreCnt;
                    return;
                }
                MainDataList.SystemData.SystemExtendMode = iExtend > 0;

                // Any database already named for this system is deleted first, so the tables are
                // built in a new file.
                MethodCommon.DeleteFile(SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db");
                conn = SQLCommon.OpenDataBese(false);
                // The transaction is kept in SQLConst.g_Sqltrans, which Commit and TransDispose
                // work on.
                SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(conn);
                SQLCommon.InitTable(conn, "CREATE TABLE IF NOT EXISTS TermNoList (TERMNO TEXT NOT NULL, TABLENAME TEXT);",
                    "CREATE INDEX IF NOT EXISTS IdxTermNoList ON TermNoList(TERMNO)", new List<string>());
                // One timestamp for all stations, so every saved file name is built from the same
                // time.
                DateTime dtNow = DateTime.Now;
                List<string> fileNames = new List<string>();
                foreach (string strNo in lines.Keys)
                {
                    List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                    string strKey = string.Empty;
                    string strValue = string.Empty;
                    foreach (string strLine in lines[strNo])
                    {
                        // Empty lines and lines starting with # are skipped, as are lines with no
                        // key; pairs are kept in file order, repeated keys included.
                        if (!string.IsNullOrEmpty(strLine) && !strLine.StartsWith("#"))
                        {
                            SSCommon.SubStringKeyValue(strLine, ref strKey, ref strValue);
                            if (!string.IsNullOrEmpty(strKey))
                            {
                                values.Add(new KeyValuePair<string, string>(strKey, strValue));
                            }
                        }
                    }
                    // For each station: its table, a copy of its file under the Setting folder,
                    // its node folder, and the saved name for the list.
                    NewSystemCreate.CreateStationTable(conn, strNo, values);
                    string strFileName = SSCommon.CreateSaveFileName(strNo, dtNow);
                    MethodCommon.OverwriteCopyFile(files[strNo], SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strFileName);
                    SSCommon.CreateNodeFolder(strNo, null);
                    fileNames.Add(strFileName);
                }
                // Commits only after every station table is built; the file list and XML are
                // written after the commit.
                SQLCommon.Commit();
                SSCommon.WriteTerminalList(fileNames, SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
                SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);
            }
            catch (Exception ex)
            {
                // Any exception gives the general failure message; the details go only to the log.
                m_strResult = MessageCommon.MsgWarSystemRestoreFail;
                SSCommon.WriteLog("Exception::SystemRestore::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Disposes the transaction if one is still set, whether it was committed or not.
                if (SQLConst.g_Sqltrans != null)
                {
                    SQLCommon.TransDispose();
                }
                SQLCommon.CloseDataBese(ref conn);
                // Ends the count dialog on the UI thread on every exit, early returns included, so
                // ShowDialog in btnRestore_Click always returns.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// 1端末の設定ファイルを取得(要求 → ファイル転送 → 完了通知)
        /// </summary>
        /// <param name="strReason">失敗の理由(応答の結果)</param>
        /// <returns>取得したファイルのパス(失敗:null)</returns>
        internal static string DownloadSettingFile(NetworkCommon net, FTPCommon ftp, string strNo, string strKind, string strIP, string strID, string strPW, ref string strReason)
        {
            string[] result = null;
            // Stays the reason when the file transfer fails, since that path does not set one.
            strReason = LanguageData.StCommunicationFailure;
            // Asks the station for its setting file with the entered ID and password; reply type
            // 010B carries the station's file path in field 1.
            if (!net.IsSendRecieveTcpMsgRetry(strIP, net.CreateSettingDlMsg(strNo, "0B", strID, strPW), TransConst.MessageType.SettingDownload, "010B", ref result))
            {
                strReason = Reason(result);
                return null;
            }
            string strFile = result[1];
            // The file path is cut at its first NUL character.
            if (strFile.IndexOf('\0') >= 0)
            {
                strFile = strFile.Substring(0, strFile.IndexOf('\0'));
            }
            // Each station gets its own temp folder, so the same local file name never collides.
            SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + "\\temp\\" + strNo);
            string strLocal = SSCommon.g_LoadSystemDirectry + "\\temp\\" + strNo + "\\TemplateSettingFile.txt";
            string strUser = string.Empty;
            string strPass = string.Empty;
            string strHost = string.Empty;
            bool isNoPrivateKeyFileError = false;
            // IX端末以外の設定ファイルはgzip圧縮(解凍して保存)
            if (!ftp.DownloadFileFTP(strFile, strLocal, strNo, strKind, strID, strPW, ref strUser, ref strPass, ref strHost, strIP, !Device.IsIxTerminal(strKind),
                MainDataList.SupportData.iSettingfileUlThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.SettingFile))
            {
                return null;
            }
            // Confirms the transfer with the file path; a failed reply here also fails the station
            // even though the file is on disk.
            if (!net.IsSendRecieveTcpMsgRetry(strIP, net.CreateSettingDlFixMsg(strNo, strFile, strID, strPW), TransConst.MessageType.SettingDownloadFix, "010C", ref result))
            {
                strReason = Reason(result);
                return null;
            }
            // The caller copies this file into the Setting folder and reads it for the database.
            return strLocal;
        }

        /// <summary>
        /// 失敗応答の理由(0001:実行失敗 0002:認証失敗、応答なし:通信失敗)
        /// </summary>
        private static string Reason(string[] result)
        {
            // Returns field 1 only for a reply of at least two fields with a non-empty text and a
            // failure or ID/password code; ["0002", "text"] gives "text" and a null reply gives
            // the communication-failure text.
            return result != null && result.Length > 1 && !string.IsNullOrEmpty(result[1]) && (result[0] == TransConst.ExecResultFailure || result[0] == TransConst.ExecResultIDPW)
                ? result[1] : LanguageData.StCommunicationFailure;
        }

        /// <summary>
        /// 状態列の更新
        /// </summary>
        private void ChangeStatus(int row, string status)
        {
            // Called from RestoreThread through Invoke, so the grid is changed on the UI thread.
            this.gdTerList.SetData(row, COL_STATUS, status);
        }

        /// <summary>
        /// 指定フォルダのシステムを読み込んでメイン画面に表示する(システム選択と同じ手順)
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="directoryPath">システムフォルダ</param>
        /// <returns>読込結果</returns>
        internal static bool LoadSystem(Parent mainForm, string directoryPath)
        {
            SQLiteConnection conn = null;
            try
            {
                // Set first because IsLoadFileSystemData reads the folder from
                // g_LoadSystemDirectry.
                SSCommon.g_LoadSystemDirectry = directoryPath;
                if (!SSCommon.IsLoadFileSystemData())
                {
                    return false;
                }
                // DB名はフォルダ名に合わせる
                MainDataList.SystemData.SystemName = Path.GetFileName(directoryPath);
                // Short-circuits: the first failing step returns false and the later lists are not
                // loaded.
                if (SSCommon.WriteSystemSettingXML(directoryPath) != DialogResult.OK
                    || !SSCommon.IsLoadTerminalFileList(directoryPath + "\\CommonData\\SettingFileList.txt")
                    || !SSCommon.IsLoadIPTerminalFileList(directoryPath + "\\CommonData\\IPTerminalList.txt")
                    || !SSCommon.IsLoadLocationListFile(directoryPath + "\\CommonData\\LocationList.txt"))
                {
                    return false;
                }
                SSCommon.InitializeDispParam();
                // Any open database is closed before the new system's database is opened.
                if (SQLConst.g_SqlConn != null)
                {
                    conn = SQLConst.g_SqlConn;
                    SQLCommon.CloseDataBese(ref conn);
                }
                conn = SQLCommon.OpenDataBese(true);
                // True only while the list is built; the finally block clears it again if
                // InitializeList throws.
                SSCommon.g_Opening = true;
                mainForm.InitializeList(conn, directoryPath, false);
                SSCommon.g_Opening = false;
                mainForm.SetDeviceTypeLabel(string.Empty);
                return true;
            }
            finally
            {
                SSCommon.g_Opening = false;
                // Closes the connection opened here on every exit; exceptions are not caught and
                // reach the caller.
                SQLCommon.CloseDataBese(ref conn);
            }
        }
    }
}
