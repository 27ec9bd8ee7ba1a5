/*
 * Runs a multi-step wizard from the parent MDI window as a loop whose state is the full type name
 * of the next modal dialog: new-system creation, system configuration, setting-file upload and
 * configuration output. Each pass shows one dialog and reads its ClosedMode. It then either sets
 * the next name, clears the name so the loop exits on its next pass, or breaks out after reloading
 * the current system into MainDataList and the lists. A local SQLite connection is opened lazily,
 * closed after each configuration pass and closed again in the finally block; the configuration
 * pass wraps its edits in a transaction that is committed or rolled back depending on the dialog
 * result. A system-information grid found among the MDI children is frozen for the whole run and
 * refreshed at the end when SSCommon.g_EditFlag is still set.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// ウィザード画面遷移メニュー処理
        /// </summary>
        /// 
        /// <param name="strNextTargetForm">
        /// 次遷移先画面フルネーム
        /// </param>
        /// 
        /// <history>
        /// <hi n="SupportTool.6.1" date="20161113">
        /// システム新規作成ロジック変更
        /// </hi>
        /// </history>
        private bool WizardMenu(string strNextTargetForm, bool blnSystemCreate, bool bolTSearch)
        {
			#region 変数

			// Set true when a branch reloads system data into the lists or the grid is refreshed
			// after the loop; it stays false when the wizard ends without reloading, for example a
			// cancel with no previous session path.
			bool bolResult = false;

            // システム情報Excel読込用グリッド
            SystemConfigGrid scgSysConfGrid = null;

            string strLastKind = string.Empty;

            // Connection shared by all passes; branches open it only when it is null, or when
            // SQLConst.g_SqlConn is null, and the finally block closes it on every way out of the
            // method.
            SQLiteConnection conn = null;
			#endregion

			try
            {
                // 対象となる情報エクセル読込用グリッド取得
                foreach (Forms.ChildDisplay frmCoor in this.MdiChildren)
                {
                    // 対象となる情報エクセル読込用グリッド取得
                    if (frmCoor.Controls["gdSysConf"] != null)
                    {
                        // Every MDI child is checked, so if several hold a control named gdSysConf
                        // the last one found is used; with none the grid stays null and every grid
                        // step is skipped.
                        scgSysConfGrid = (SystemConfigGrid)frmCoor.Controls["gdSysConf"];
                    }
                }
                // Freezes grid repainting for the whole wizard; the matching EndUpdate is in the
                // finally block, so the grid resumes drawing even if a dialog step throws.
                if (scgSysConfGrid != null)
                {
                    // 情報エクセル読込用画面表示
                    scgSysConfGrid.BeginUpdate();
                }

                // True only while the wizard is on the new-system path: it is set when
                // NewSystemCreate closes with OK and reset each time that dialog is shown. Later
                // dialogs use it to tell a fresh system from edits to the loaded one.
                bool        blnIsDefauthSettingData =false;
                // Passed to NewSystemCreate: true on the first showing and false once its OK has
                // led to the configuration dialog, so a later Cancel there knows it came back
                // through Return and must reload the last session.
                bool        blnisSettingDataLoadFlag = true;
                // Elapsed milliseconds reported by the configuration dialog, handed on unchanged
                // to the upload dialog together with strLastKind.
                long        lLoadSetting = 0;


                // Each pass handles the dialog named by strNextTargetForm. An empty or unknown
                // name reaches the final else and ends the loop, and some branches leave at once
                // with break after reloading data.
                while (true)
                { 
                    if (strNextTargetForm.Equals("SupportTool.Dialogs.NewSystemCreate"))
                    {
                        // 標準設定データを使う
                        blnIsDefauthSettingData = false;
                        using (NewSystemCreate nscForm = new NewSystemCreate(this, blnisSettingDataLoadFlag))
                        {
                            nscForm.ShowDialog();
                            // OK moves on to the configuration dialog on the new-system path;
                            // Cancel and unlisted results clear the state and restore the last
                            // session; Complete adopts the newly created directory as the current
                            // session.
                            switch (nscForm.ClosedMode)
                            {
                                case NewSystemCreate.CloseMode.OK:
                                    strNextTargetForm = "SupportTool.Dialogs.SystemConfigDialog";
                                    blnIsDefauthSettingData = true;
                                    blnisSettingDataLoadFlag = false;
                                    break;
                                case NewSystemCreate.CloseMode.Cancel:
                                    // A load directory different from the last session path means
                                    // the dialog made a new system folder, so that folder is
                                    // deleted and the load directory is pointed back to the last
                                    // session.
                                    if (SSCommon.g_LoadSystemDirectry != MainDataList.SupportData.LastSessionPath)
                                    {
                                        SSCommon.DBDeleteDirectory(SSCommon.g_LoadSystemDirectry);
                                        SSCommon.g_LoadSystemDirectry = MainDataList.SupportData.LastSessionPath;
                                    }
                                    if (!string.IsNullOrEmpty(MainDataList.SupportData.LastSessionPath))
                                    {
                                        // When the flag is false the user came back here from the
                                        // configuration dialog, so the three list files and the
                                        // database lists are reloaded from the last session; on a
                                        // first showing only the database is opened.
                                        if (!blnisSettingDataLoadFlag)
                                        {
                                            // テンプレートの場合はSystemNameを取得しLoadDirectry設定も行う
                                            MainDataList.SystemData.SystemName = MainDataList.SupportData.LastSessionPath.Substring(MainDataList.SupportData.LastSessionPath.LastIndexOf("\\") + 1);
                                            SSCommon.IsLoadTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\SettingFileList.txt");
                                            SSCommon.IsLoadIPTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\IPTerminalList.txt");
                                            SSCommon.IsLoadLocationListFile(MainDataList.SupportData.LastSessionPath + "\\CommonData\\LocationList.txt");

                                            if (conn == null) 
                                            {
                                                // データベースオープン
                                                conn = SQLCommon.OpenDataBese();
                                            }
                                            InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                            bolResult = true;
                                        }
                                        else if (conn == null)
                                        {
                                            // データベースオープン
                                            conn = SQLCommon.OpenDataBese();
                                        }
                                        SSCommon.IsLoadFileSystemData();
                                    }
                                    // データベースクラウ位
                                    if (conn != null)
                                    {
                                        SQLCommon.CloseDataBese(ref conn);
                                    }
                                    // Clearing the state ends the loop on its next pass. Outside
                                    // system-create mode the parent window itself is closed with
                                    // Kill, which also skips the grid refresh after the loop.
                                    strNextTargetForm = string.Empty;
                                    if (!blnSystemCreate)
                                    {
                                        this.m_CloseMode = CloseMode.Kill;
                                        this.Close();
                                    }
                                    break;
                                case NewSystemCreate.CloseMode.Complete:
                                    // The freshly created directory becomes the last session path,
                                    // and g_EditFlag is set so that the grid is refreshed after
                                    // the loop exits.
                                    MainDataList.SupportData.LastSessionPath = SSCommon.g_LoadSystemDirectry;
                                    strNextTargetForm = string.Empty;
                                    SSCommon.g_EditFlag = true;
                                    // The local connection is opened here only when
                                    // SQLConst.g_SqlConn is null; InitializeList then receives
                                    // conn as it stands.
                                    if (SQLConst.g_SqlConn == null)
                                    {
                                        // SQLITE、withNOLOKを使用するため、使用せざるをえない
                                        conn = SQLCommon.OpenDataBese();
                                    }
                                    SSCommon.InitializeDispParam();
                                    InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                    SSCommon.IsLoadFileSystemData();
                                    if (conn != null)
                                    {
                                        SQLCommon.CloseDataBese(ref conn);
                                    }
                                    bolResult = true;
                                    break;
                                // For results other than OK, Cancel and Complete, the same
                                // directory cleanup as Cancel runs. Then, when a last session
                                // exists, a loading message is shown and that session is reloaded
                                // in full, whatever blnisSettingDataLoadFlag holds.
                                default:
                                    if (SSCommon.g_LoadSystemDirectry != MainDataList.SupportData.LastSessionPath)
                                    {
                                        SSCommon.DBDeleteDirectory(SSCommon.g_LoadSystemDirectry);
                                        SSCommon.g_LoadSystemDirectry = MainDataList.SupportData.LastSessionPath;
                                    }
                                    if (!string.IsNullOrEmpty(MainDataList.SupportData.LastSessionPath))
                                    {
                                        SSCommon.CreateMessageThread(new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad });
                                        MainDataList.SystemData.SystemName = MainDataList.SupportData.LastSessionPath.Substring(MainDataList.SupportData.LastSessionPath.LastIndexOf("\\") + 1);
                                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name +　"::System Reload SystemName=["
                                            + MainDataList.SystemData.SystemName + "]strNextTargetForm=[" + strNextTargetForm + "]nscForm.ClosedMode=["
                                            + nscForm.ClosedMode + "]");
                                        SSCommon.IsLoadTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\SettingFileList.txt");
                                        SSCommon.IsLoadIPTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\IPTerminalList.txt");
                                        SSCommon.IsLoadLocationListFile(MainDataList.SupportData.LastSessionPath + "\\CommonData\\LocationList.txt");
                                        
                                        // With g_EditFlag false, this path does not trigger the
                                        // grid refresh after the loop.
                                        SSCommon.g_EditFlag = false;
                                        if (conn == null)
                                        {
                                            // SQLITE、withNOLOKを使用するため、使用せざるをえない
                                            conn = SQLCommon.OpenDataBese();
                                        }
                                        InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                        SSCommon.IsLoadFileSystemData();
                                        bolResult = true;

                                        if (conn != null)
                                        {
                                            SQLCommon.CloseDataBese(ref conn);
                                        }
                                    }
                                    strNextTargetForm = string.Empty;
                                    if (!blnSystemCreate)
                                    {
                                        this.m_CloseMode = CloseMode.Kill;
                                        this.Close();
                                    }
                                    break;
                            }
                        }
                    }
                    else if (strNextTargetForm.Equals("SupportTool.Dialogs.SystemConfigDialog"))
                    {
                        // The connection opened here carries this pass's transaction and is closed
                        // at the end of this branch.
                        if (conn == null)
                        {
                            // SQLITE、withNOLOKを使用するため、使用せざるをえない
                            conn = SQLCommon.OpenDataBese();
                        }
                        // The transaction is kept in the global SQLConst.g_Sqltrans.
                        // SQLCommon.Commit is called without arguments on Complete, and
                        // SQLCommon.Rollback(conn) is called on every other result.
                        SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(conn);
                        strLastKind = string.Empty;

                        // When editing an existing system, each terminal whose device type is a
                        // new IX interphone gets its SCHED_TRANSFER_DATA.txt copied to a path with
                        // txt replaced by work, e.g. SCHED_TRANSFER_DATA.work. The copy is taken
                        // before the dialog runs and deleted after Complete.
                        if (!blnIsDefauthSettingData)
                        {
                            foreach (string name in MainDataList.TerminalBaseList.Keys)
                            {
                                string strDeviceType1 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[name], "BI_DEVICE_TYPE");
                                if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType1].KeyName))
                                {
                                    string strPath2 = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + name;
                                    // The terminal's setting folder is created first so the copy
                                    // has a target directory.
                                    SSCommon.NormalCreateFolder(strPath2);
                                    string strScheduledata = strPath2 + "\\SCHED_TRANSFER_DATA.txt";
                                    MethodCommon.CopyFile(strScheduledata, strScheduledata.Replace("txt", "work"));
                                }
                            }
                        }


                        using (SystemConfigDialog scForm = new SystemConfigDialog(this, bolTSearch, blnIsDefauthSettingData))
                        {
                            // The dialog is placed at the top-left corner of the screen showing
                            // the parent window and stretched to that screen's working-area
                            // height, keeping its own width.
                            Screen screen = Screen.FromControl(this);
                            scForm.Location = new System.Drawing.Point(screen.Bounds.X, screen.Bounds.Y);
                            scForm.StartPosition = FormStartPosition.Manual;
                            scForm.Size = new System.Drawing.Size(scForm.Width, screen.WorkingArea.Height); 
                            scForm.ShowDialog();
                            // Transfer schedules held for renumbered stations are written on Complete only.
                            Dictionary<string, TerminalDataList> dicRenumberTransfer = new Dictionary<string, TerminalDataList>(SSCommon.g_RenumberTransferSched);
                            SSCommon.g_RenumberTransferSched.Clear();
                            // Both values feed the upload dialog if the wizard reaches it.
                            strLastKind = scForm.g_strLastKind;
                            lLoadSetting = scForm.g_lElapsedMilliseconds;
                            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::strLastKind:lElapsedMilliseconds["
                                + strLastKind + ":" + SSCommon.TryParseInt64(lLoadSetting) + "]");

                            if (scForm.ClosedMode == SystemConfigDialog.CloseMode.Complete)
                            {
                                    // Starts a saving message on another thread. Element 0 of this
                                    // array, the parent form, is reused further down to marshal
                                    // the close of that message onto the UI thread.
                                    object[] objStgdatSave = new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgSaving, string.Empty };
                                    SSCommon.CreateMessageCntThread(objStgdatSave);
                                    // The commit happens before any of the folder work below, so
                                    // the database changes are kept even if a later file step
                                    // throws.
                                    SQLCommon.Commit();

                                    // #3398 user-setting.certificateSettingの機能追加対応
                                    // 端末名が変更がされていないかのチェック
                                    Dictionary<string, string> previous = scForm.TermList;
                                    // previous maps each terminal name from before the dialog to
                                    // its name after it. The folder pass below treats a differing
                                    // value as a rename and an empty value as a removal.
                                    List<string> addTerList = scForm.AddTerList;
                                    List<string> delTerList = new List<string>();
                                    
                                    bool isChangeLocationName = false;
                                    TerminalDataList tdlTmpList = null;
                                    // Each renamed pair updates certificate settings one at a
                                    // time; the full map is passed again after the folders have
                                    // been moved.
                                    foreach (string key in previous.Keys)
                                    {
                                        if (key != previous[key])
                                        {
                                            isChangeLocationName = true;
                                            SSCommon.ChanegeCertificateSetting(key, previous[key]);
                                        }
                                    }

                                    // Folders are renamed in two passes. First, every folder
                                    // except old gets a work suffix; then each is moved to its
                                    // final name. This way a swap such as A to B and B to A never
                                    // moves onto a folder that still exists, which Directory.Move
                                    // would refuse.
                                    if (isChangeLocationName)
                                    {
                                        string[] filePaths = Directory.GetDirectories(SSCommon.g_LoadSystemDirectry + "\\Setting");
                                        string strFilePath = string.Empty;
                                        for (int i = 0; i < filePaths.Length; ++i)
                                        {
                                            strFilePath = filePaths[i].Substring((SSCommon.g_LoadSystemDirectry + "\\Setting").Length);
                                            // #5558 old folder is not converted
                                            if (Path.GetFileName(filePaths[i]) != "old")
                                            {
                                                // For example, ...\Setting\Room1 becomes
                                                // ...\Setting\Room1work.
                                                Directory.Move(filePaths[i], filePaths[i] + "work");
                                            }
                                        }

                                        // Listing the folders again picks up the work-suffixed
                                        // names produced by the first pass.
                                        filePaths = Directory.GetDirectories(SSCommon.g_LoadSystemDirectry + "\\Setting");

                                        for (int i = 0; i < filePaths.Length; ++i)
                                        {
                                            strFilePath = filePaths[i].Substring((SSCommon.g_LoadSystemDirectry + "\\Setting").Length);
                                            // #5558 old folder is not converted
                                            if (Path.GetFileName(filePaths[i]) != "old")
                                            {
                                                // Strips the leading backslash and the trailing work
                                                // suffix to recover the terminal's name from before
                                                // the dialog, e.g. \Room1work (10 characters) gives
                                                // Substring(1, 10 - 4 - 1) = Room1.
                                                string strKey = strFilePath.Substring("\\".Length, strFilePath.Length - "work".Length - "\\".Length);
                                                // 設定ファイルズ、キーが存在
                                                if (previous.ContainsKey(strKey))
                                                {
                                                    // This is reached only when the folder's old name is
                                                    // a key of TermList; a folder whose name is not a
                                                    // key is deleted in the outer else branch.
                                                    string strvalue = previous[strKey];
                                                    // キーは空白の場合。設定ファイルズ、存在する。
                                                    if (string.IsNullOrEmpty(strvalue))
                                                    {
                                                        // An empty new name means the terminal was removed:
                                                        // its folder is deleted and its name is recorded in
                                                        // delTerList.
                                                        SSCommon.DeleteDirectory(filePaths[i]);
                                                        delTerList.Add(strKey);
                                                    }
                                                    else
                                                    {
                                                        // Renamed and unchanged terminals both land in a
                                                        // folder named after their current name; an
                                                        // unchanged one ends up back where it started.
                                                        Directory.Move(filePaths[i], SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strvalue);
                                                    }
                                                }
                                                else
                                                {
                                                    // 存在しない0キーは変更の記録該当しない、あるいは削除。
                                                    SSCommon.DeleteDirectory(filePaths[i]);
                                                }
                                            }
                                        }

                                        SSCommon.ChanegeCertificateSetting(previous);
                                    }
                                    // Renumbered stations' transfer schedules go into their folders, now under the new numbers.
                                    foreach (KeyValuePair<string, TerminalDataList> kv in dicRenumberTransfer)
                                    {
                                        // Only entries that hold data and whose key is still a
                                        // terminal in TerminalBaseList are written, so schedules
                                        // held for stations removed in the dialog are skipped.
                                        if (kv.Value != null && MainDataList.TerminalBaseList.ContainsKey(kv.Key))
                                        {
                                            SSCommon.WriteScheduleDataTransfer(conn, kv.Key, kv.Value);
                                        }
                                    }
                                    // On the editing path, Complete discards the .work schedule
                                    // copies taken before the dialog.
                                    if (!blnIsDefauthSettingData)
                                    {
                                        foreach (string name in MainDataList.TerminalBaseList.Keys)
                                        {
                                            string strDeviceType1 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[name], "BI_DEVICE_TYPE");
                                            if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType1].KeyName))
                                            {
                                                string strPath2 = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + name;
                                                SSCommon.NormalCreateFolder(strPath2);

                                                string strScheduledata = strPath2 + "\\SCHED_TRANSFER_DATA.txt";
                                                MethodCommon.DeleteFile(strScheduledata.Replace("txt", "work"));
                                            }
                                        }
                                    }

                                    // Create 0:00 pattern for added devices.
                                    if (addTerList.Count > 0)
                                    {
                                        // One default-initialised TerminalDataList serves as the
                                        // schedule data for every added terminal. Each added
                                        // terminal gets its node folder, then contact-output,
                                        // call-send, recording, chime and transfer schedules
                                        // written from that list.
                                        tdlTmpList = new TerminalDataList();
                                        SSCommon.SettingDataInit(ref tdlTmpList);

                                        for (int i = 0; i < addTerList.Count; ++i)
                                        {
                                            SSCommon.CreateNodeFolder(addTerList[i]);
                                            SSCommon.WriteScheduleDataContactOutput(addTerList[i], tdlTmpList);
                                            SSCommon.WriteScheduleDataCallSend(addTerList[i], tdlTmpList);
                                            SSCommon.WriteScheduleDataRecording(addTerList[i], tdlTmpList);
                                            SSCommon.WriteScheduleDataChime(addTerList[i], tdlTmpList);
                                            SSCommon.WriteScheduleDataTransfer(conn, addTerList[i], tdlTmpList);
                                        }
                                    }

                                    // #6856
                                    if (SSCommon.IsExistExtendMode() && SSCommon.AllPagingTermCnt() > 500)
                                    {
                                        // With extend mode on and more than 500 paging terminals,
                                        // the saving message is ended first and the warning is
                                        // shown after it.
                                        if (SSCommon.g_MsgForm != null)
                                        {
                                            // 再描画時にクラッシュバグ対策
                                            if (SSCommon.g_MsgForm.InvokeRequired)
                                            {
                                                //メインスレッドに投げる
                                                Form frmMain = (Form)objStgdatSave[0];
                                                // When called off the UI thread, the end is sent
                                                // through Invoke on the form stored in the message
                                                // array, and g_EndFormFlag is set before that call.
                                                SSCommon.g_EndFormFlag = true;
                                                frmMain.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
                                            }
                                            else
                                            {
                                                SSCommon.ThreadDialogEnd(SSCommon.g_MsgFormThread);
                                            }
                                        }

                                        SSCommon.MessageWarning(MessageCommon.MsgWarAllPageOverTermselect);
                                    }



                                    // The saving message is left running here; the upload branch
                                    // ends it when it creates its dialog.
                                    strNextTargetForm = "SupportTool.Dialogs.SettingFileUploadingDialog";
                            }
                            else
                            {
                                    // For any result other than Complete, a loading message starts
                                    // and the transaction is rolled back; if the rollback reports
                                    // failure, the parent is closed with Kill.
                                    SSCommon.CreateMessageThread(new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad });
                                    if (!SQLCommon.Rollback(conn))
                                    {
                                        this.m_CloseMode = CloseMode.Kill;
                                        this.Close();
                                    }
                                    // On the new-system path, the half-built system folder is
                                    // deleted and the load directory is reset to the last session.
                                    if (blnIsDefauthSettingData)
                                    {
                                        // 作った途中フォルダ削除
                                        SSCommon.DBDeleteDirectory(SSCommon.g_LoadSystemDirectry);
                                        // conn is switched to the global connection here, so the
                                        // close below is applied to that connection.
                                        conn = SQLConst.g_SqlConn;
                                        SSCommon.g_LoadSystemDirectry = MainDataList.SupportData.LastSessionPath;
                                        // 新規システム画面のキャンセルボタンを押した場合
                                        if (scForm.ClosedMode == SystemConfigDialog.CloseMode.Return
                                            || scForm.ClosedMode == SystemConfigDialog.CloseMode.Kill)
                                        {
                                            if (conn != null)
                                            {
                                                SQLCommon.CloseDataBese(ref conn);
                                            }
                                            // The database file name is built from SystemName
                                            // before SystemName is reset to the last session's
                                            // folder name, so the file deleted is the one named
                                            // after the abandoned new system, e.g. Plant2 gives
                                            // ...\SystemData\NewIXSystemPlant2.db.
                                            string strCurrentSetteingMDBName = SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
                                            conn = SQLCommon.OpenDataBese();
                                            SQLCommon.CloseDataBese(ref conn);
                                            MainDataList.SystemData.SystemName = Path.GetFileName(MainDataList.SupportData.LastSessionPath);
                                            MethodCommon.DeleteFile(strCurrentSetteingMDBName);
                                        }
                                    }
                                    else
                                    {
                                        // On the editing path, the association list and the file
                                        // list are rebuilt from the in-memory terminals in
                                        // TerminalBaseList order.
                                        string strSettingAssociationName = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingAssociationList.txt";
                                        string strSettingFileListName = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                                        TerminalBaseDataList tdlbTmpData = null;
                                        
                                        List<string> strAssociationData = new List<string>();
                                        List<string> strFileListData = new List<string>();
                                        string strAssociationKey = string.Empty;
                                        string strDirectory = string.Empty;
                                        DateTime dt = DateTime.Now;
                                        foreach (string strTermName in MainDataList.TerminalBaseList.Keys)
                                        {
                                            tdlbTmpData = MainDataList.TerminalBaseList[strTermName];
                                            strAssociationKey = SSCommon.TBDataListRead(tdlbTmpData, "BI_ASSOCIATION_KEY");
                                            // 対応付けが存在する場合はSettingAssociationList書いていきます。
                                            if (!string.IsNullOrEmpty(strAssociationKey))
                                            {
                                                // Each association line has the form name&&&key&&&1,
                                                // e.g. terminal Room1 with key K01 gives
                                                // Room1&&&K01&&&1; terminals without a key add no
                                                // line.
                                                strAssociationKey = strTermName + "&&&" + strAssociationKey + "&&&1";
                                                strAssociationData.Add(strAssociationKey);
                                            }

                                            strDirectory = SSCommon.TBDataListRead(tdlbTmpData, "LoadDirectory");
                                            // A terminal with no LoadDirectory gets a folder name
                                            // from CreateSaveFileName, and every such terminal in
                                            // this pass shares the single timestamp dt taken
                                            // before the loop. The full path is then written back
                                            // into the terminal's data.
                                            if (string.IsNullOrEmpty(strDirectory))
                                            {
                                                strDirectory = SSCommon.CreateSaveFileName(strTermName, dt);
                                                SSCommon.TBDataListWrite(ref tdlbTmpData, "LoadDirectory", SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strDirectory);
                                            }

                                            // Only the last path segment goes into the file list,
                                            // whether it comes from a stored full path or from the
                                            // newly generated name.
                                            strFileListData.Add(Path.GetFileName(strDirectory));
                                        }

                                        // Both lists are written through Logger.Instance.log_save
                                        // to the two CommonData files named above.
                                        Logger.Instance.log_save(strSettingAssociationName, strAssociationData);
                                        Logger.Instance.log_save(strSettingFileListName, strFileListData);

                                    }


                                    // Return goes back to NewSystemCreate. When this pass was
                                    // reached from NewSystemCreate's OK, blnisSettingDataLoadFlag
                                    // is already false, so a Cancel there reloads the last
                                    // session.
                                    if (scForm.ClosedMode == SystemConfigDialog.CloseMode.Return)
                                    {
                                        strNextTargetForm = "SupportTool.Dialogs.NewSystemCreate";
                                    }
                                    else
                                    {

                                        // Other results end the wizard. Outside system-create
                                        // mode, or with no last session to return to, the parent
                                        // closes with Kill; otherwise the last session is reloaded
                                        // in full and the loop is left at once.
                                        strNextTargetForm = string.Empty;
                                        if (!blnSystemCreate)
                                        {
                                            this.m_CloseMode = CloseMode.Kill;
                                            this.Close();
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(MainDataList.SupportData.LastSessionPath))
                                            {
                                                this.m_CloseMode = CloseMode.Kill;
                                                this.Close();
                                            }
                                            else
                                            {
                                                MainDataList.SystemData.SystemName = MainDataList.SupportData.LastSessionPath.Substring(MainDataList.SupportData.LastSessionPath.LastIndexOf("\\") + 1);
                                                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name　+ "::System Reload"
                                                    + "  SystemName=[" + MainDataList.SystemData.SystemName
                                                    + "]strNextTargetForm=[" + strNextTargetForm
                                                    + "]scForm.ClosedMode=[" + scForm.ClosedMode + "]");
                                                SSCommon.IsLoadTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\SettingFileList.txt");
                                                SSCommon.IsLoadIPTerminalFileList(MainDataList.SupportData.LastSessionPath + "\\CommonData\\IPTerminalList.txt");
                                                SSCommon.IsLoadLocationListFile(MainDataList.SupportData.LastSessionPath + "\\CommonData\\LocationList.txt");
                                                SSCommon.IsLoadFileSystemData();
                                                SSCommon.g_EditFlag = false;
                                                if (SQLConst.g_SqlConn == null)
                                                {
                                                    // SQLITE、withNOLOKを使用するため、使用せざるをえない
                                                    conn = SQLCommon.OpenDataBese();
                                                }
                                                InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                                SSCommon.IsLoadFileSystemData();
                                                bolResult = true;
                                            }
                                            // This break leaves the while loop rather than a
                                            // switch, so the rest of this branch is skipped and
                                            // the finally block ends the message and closes the
                                            // connection.
                                            break;
                                        }
                                    }

                                    // Ends the loading message started for the non-Complete
                                    // result; this is reached on Return and on the paths that
                                    // close the parent.
                                    this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
                            }
                        }

                        // Closes the connection used by this configuration pass before the loop
                        // moves to the next state.
                        if (conn != null)
                        {
                            SQLCommon.CloseDataBese(ref conn);
                        }
                    }
                    else if (strNextTargetForm.Equals("SupportTool.Dialogs.SettingFileUploadingDialog"))
                    {
                        // The upload dialog receives the elapsed time and the last kind from the
                        // configuration pass. Right after creating it, any message still showing
                        // is ended, such as the saving message left open after Complete.
                        using (SettingFileUploadingDialog sfuForm = new SettingFileUploadingDialog(bolTSearch, blnIsDefauthSettingData, lLoadSetting, strLastKind))
                        {
                            this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

                            sfuForm.ShowDialog();

                            // Complete continues to the output dialog. Any other result makes the
                            // load directory the last session, reloads it and leaves the loop.
                            if (sfuForm.ClosedMode == SettingFileUploadingDialog.CloseMode.Complete)
                            {
                                strNextTargetForm = "SupportTool.Dialogs.SystemConfigOutputDialog";
                            }
                            else
                            {
                                MainDataList.SupportData.LastSessionPath = SSCommon.g_LoadSystemDirectry;
                                strNextTargetForm = string.Empty;
                                SSCommon.g_EditFlag = false;
                                if (SQLConst.g_SqlConn == null)
                                {
                                    // SQLITE、withNOLOKを使用するため、使用せざるをえない
                                    conn = SQLCommon.OpenDataBese();
                                }
                                InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                SSCommon.IsLoadFileSystemData();
                                bolResult = true;
                                break;
                            }
                        }
                    }
                    else if (strNextTargetForm.Equals("SupportTool.Dialogs.SystemConfigOutputDialog"))
                    {
                        using (SystemConfigOutputDialog scoForm = new SystemConfigOutputDialog(this, true, blnIsDefauthSettingData))
                        {
                            scoForm.ShowDialog();
                            // OK adopts the load directory as the last session, reloads it and
                            // leaves the loop; any other result leaves the state unchanged, so the
                            // loop shows this dialog again.
                            if (scoForm.ClosedMode == SystemConfigOutputDialog.CloseMode.OK)
                            {
                                MainDataList.SupportData.LastSessionPath = SSCommon.g_LoadSystemDirectry;
                                strNextTargetForm = string.Empty;
                                SSCommon.g_EditFlag = false;
                                if (SQLConst.g_SqlConn == null)
                                {
                                    // SQLITE、withNOLOKを使用するため、使用せざるをえない
                                    conn = SQLCommon.OpenDataBese();
                                }
                                InitializeList(conn, MainDataList.SupportData.LastSessionPath);
                                SSCommon.IsLoadFileSystemData();
                                bolResult = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // An empty or unrecognised state ends the wizard.
                        break;
                    }
                    SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::strNextTargetForm=[" + strNextTargetForm + "]");

                }

                // システム情報Excel読込用グリッドが存在
                if (this.m_CloseMode != CloseMode.Kill && SSCommon.g_EditFlag)
                {
                    // This runs only when the parent was not closed with Kill and g_EditFlag is
                    // still set. NewSystemCreate's Complete sets the flag, and the reloads after
                    // other results clear it, so in practice the grid is refreshed after a new
                    // system is created.
                    if (scgSysConfGrid != null)
                    {
                        if (SQLConst.g_SqlConn == null)
                        {
                            // SQLITE、withNOLOKを使用するため、使用せざるをえない
                            conn = SQLCommon.OpenDataBese();
                        }
                        // The grid is refilled from the database for the SS_NODENAME_BI node;
                        // after that the flag is cleared and the result is marked true.
                        scgSysConfGrid.IsSetGridData(conn, SSConst.SS_NODENAME_BI);
                    }
                    SSCommon.g_EditFlag = false;
                    bolResult = true;
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception and rethrows it unchanged, so the caller receives it
                // after the finally block has run.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                // On every exit, including exceptions, the finally block ends any message thread
                // still running, closes the local connection and resumes grid drawing.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

                SQLCommon.CloseDataBese(ref conn);

                // 画面更新再開
                if (scgSysConfGrid != null)
                {
                    scgSysConfGrid.EndUpdate();
                }
            }
            return bolResult;
        }
    }
}
