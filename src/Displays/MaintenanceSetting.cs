/*
 * Maintenance screen that stacks four sub-controls (firmware update, initialization, backup,
 * syslog) under a title and turns each one on or off from the selected terminal's base data, which
 * ClearTerminalData reads. Firmware update and both initialize buttons hand the terminal transfer
 * to a worker thread. The UI thread shows the modal SSCommon.g_MsgForm meanwhile, and reads
 * m_Complete once ShowDialog returns. The worker sets m_Complete and calls
 * SSCommon.ThreadDialogEnd through Invoke in its finally block. Backup and upload ask the parent
 * to finish saving, then switch to another child screen. IsInputData and IsSaveTerminalData check
 * the syslog text boxes and write them back into MainDataList.TerminalList, using the key names
 * set by InitializeSyslog.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// メンテナンス設定画面クラス
    /// </summary>
    public partial class MaintenanceSetting : ChildDisplay
    {
        #region メンバー変数

        /// <summary>
        /// Set only in btnInitialize_Click, from this form's ParentForm cast to Parent, just before
        /// NodeSelectBase redraws every terminal.
        /// </summary>
        public Parent g_PForm;
        /// <summary>
        /// Holds the worker most recently started by any of the three transfer buttons; each click
        /// overwrites it, and the worker passes it to SSCommon.ThreadDialogEnd.
        /// </summary>
        private Thread m_Thread = null;

        /// <summary>
        /// Both initialize handlers dispose this stream in their finally blocks and reset it to
        /// null whenever it is non-null.
        /// </summary>
        private FileStream m_fStream = null;
        /// <summary>
        /// Written on the worker thread and read on the UI thread after the modal dialog returns.
        /// btnUpdate_Click resets it to false after reporting success, and each exit path of
        /// InitializeStartThread assigns it.
        /// </summary>
        private bool m_Complete = false;

        /// <summary>
        /// The four sub-controls are created with the form. The constructor positions them, adds
        /// them and wires their buttons.
        /// </summary>
        private FirmwareUpdate m_Firm = new FirmwareUpdate();       // ファームウェア更新コントロール
        private Initialize m_Init = new Initialize();               // 初期化コントロール
        private SettingBackup m_Backup = new SettingBackup();       // バックアップコントロール
        private Syslog m_Syslog = new Syslog();                     // SYSLOG設定コントロール

        /// <summary>
        /// Comes from BI_DEVICE_TYPE of the selected terminal and is the key into
        /// MainDataList.DeviceTypes. When it is empty, ClearTerminalData disables every control.
        /// </summary>
        private string m_DeviceType = string.Empty;                 // デバイスタイプ
        /// <summary>
        /// KeyName of the DeviceTypes entry. It is compared with "IX-SOFT" and passed to the
        /// firmware file checks.
        /// </summary>
        private string m_DeviceTypeName = string.Empty;             // デバイス名称
        /// <summary>
        /// Result of SSCommon.ChkReleaseType. "NewIX" enables the user-setting initialize button,
        /// and "IX" disables the syslog inputs.
        /// </summary>
        private string m_ReleaseType = string.Empty;                // 解放方式区分
        /// <summary>
        /// An empty value disables the firmware and initialize controls.
        /// </summary>
        private string m_AssociationKey = string.Empty;             // 連携キー
        /// <summary>
        /// Compared with "1" when the system transmission is "IPv4" and with "2" otherwise. A
        /// mismatch disables the firmware and initialize controls.
        /// </summary>
        private string m_IPVersion = string.Empty;                  // IPバージョン

        /// <summary>
        /// 秘密鍵ファイルが存在しないエラーか
        /// </summary>
        /// <remarks>trueの場合、専用のエラーメッセージを表示する</remarks>
        private bool _isNoPrivateKeyFileError = false;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tstrNodeMode">ノードモード</param>
        public MaintenanceSetting(string tstrNodeMode)
        {
            // Exceptions are shown through MessageError and not rethrown, so a failure part-way
            // leaves the form constructed with only the steps done so far.
            try
            {
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // Creates lblTitle, which the font setup and the layout below depend on.
                InitializeComponent();

                // ラベルを設定する
                InitializeFontAndLabelText();

                // Each sub-control is placed directly below the previous one, using Y + Height.
                // With the title 41 pixels high, m_Firm starts at Y=41. If m_Firm is 200 high,
                // m_Init starts at 241, and so on. Changing one control's height shifts every
                // control below it.
                lblTitle.Dock = DockStyle.Top;
                m_Firm.Location = new Point(4, lblTitle.Height);
                m_Init.Location = new Point(4, m_Firm.Location.Y + m_Firm.Height);
                m_Backup.Location = new Point(4, m_Init.Location.Y + m_Init.Height);
                m_Syslog.Location = new Point(4, m_Backup.Location.Y + m_Backup.Height);

                // The tab order follows the vertical order of the sub-controls.
                m_Firm.TabIndex = 0;
                m_Init.TabIndex = 1;
                m_Backup.TabIndex = 2;
                m_Syslog.TabIndex = 3;

                this.Controls.Add(m_Firm);
                this.Controls.Add(m_Init);
                this.Controls.Add(m_Backup);
                this.Controls.Add(m_Syslog);

                // Must run before ClearTerminalData. ClearSyslog reads the terminal values by the
                // KeyName set there, and SaveSyslog writes them back by the same names.
                InitializeSyslog();
                // Fills the controls and sets their enabled state from the terminal that is
                // selected when the screen is built.
                ClearTerminalData();

                // Only the firmware, initialize and backup buttons get handlers. The syslog values
                // move only through IsInputData and IsSaveTerminalData.
                m_Firm.btnUpdate.Click += new EventHandler(btnUpdate_Click);
                m_Firm.btnRefer.Click += new EventHandler(btnFirmRefer_Click);
                m_Init.btnInitialize.Click += new EventHandler(btnInitialize_Click);
                m_Init.btnUserSettingInitialize.Click += new EventHandler(btnUserSettingInitialize_Click);
                m_Backup.btnBackup.Click += new EventHandler(btnBackup_Click);
                m_Backup.btnUpload.Click += new EventHandler(btnUpload_Click);

                // 親画面タイトル設定
                this.Text = MainDataList.TreeMenuNodes["ME"].NodeText +
                        "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // Runs after the form's Text is built. It passes this form's Name along with the
                // whole control tree.
                SSCommon.SetControlText(this.Controls, this.Name);

                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 参照ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirmRefer_Click(object sender, EventArgs e)
        {
            // A new ToolTip is created on every click. It shows the full chosen path when the
            // mouse hovers over the file path box.
            ToolTip tp = new ToolTip();

            try
            {
                string strTitle = SSConstLanguage.LanguageData.DlgTitleFwSelect;
                string strFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                // The dialog opens in the folder of the last firmware file that was accepted.
                string strInitDir = MainDataList.SupportData.BefFirmwareDirectory;
                string strFileName = string.Empty;
                bool blnReadOnlyCheck = false;

                // Any result other than OK leaves the path box and the saved folder unchanged.
                if (SSCommon.DispOpenFileDialog(strTitle, strFilter, strInitDir, ref strFileName, blnReadOnlyCheck) != DialogResult.OK)
                {
                    return;
                }

                // ﾌｧｲﾙ名（拡張子なし）に変換対象文字列（& ( ) ; ` |）が含まれる場合
                if (Regex.IsMatch(Path.GetFileNameWithoutExtension(strFileName), "[&();`|]"))
                {
                    // A base name containing any of & ( ) ; ` |, for example "fw(1)", is rejected
                    // with a warning, and the previous path stays in the box.
                    SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                    return;
                }

                // The path is accepted only when NetworkCommon.CheckFileNameSize returns true for
                // these flags. Otherwise the box keeps its old value.
                if (NetworkCommon.CheckFileNameSize(strFileName, true, false))
                {
                    m_Firm.txtFilePath.Text = strFileName;
                    tp.SetToolTip(m_Firm.txtFilePath, strFileName);
                    // Remembers the folder and writes it to the support software settings file, so
                    // it persists for the next Refer click.
                    MainDataList.SupportData.BefFirmwareDirectory = Path.GetDirectoryName(strFileName);

                    SSCommon.WriteSupportSoftSettingFile();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs the exception and rethrows it, so it
                // propagates out of the Click event.
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// バックアップボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // The connection lets parent.IsFinishSave handle pending edits before the screen
            // changes. The finally block closes it on every path.
            SQLiteConnection con = null;
            try
            {
                // Assumes this screen's form is hosted inside a Parent window. Any other host
                // makes the cast throw, and the error is reported by the catch block.
                Parent parent = (Parent)this.FindForm().ParentForm;

                con = SQLCommon.OpenDataBese(true);
                // Any result except Cancel leaves this screen for the settings-file download list.
                // Cancel stays here and clears SSCommon.g_ControlUpdateValue.
                DialogResult selected = parent.IsFinishSave(con);
                if (selected != DialogResult.Cancel)
                {
                    // The flag is set before SwitchShowChildForm is called.
                    parent.NodeSelectFormChange = true;
                    parent.SwitchShowChildForm(
                        new ListSettingFileDownload(), SSConst.MainPanel.None);
                }
                else
                {
                    SSCommon.g_ControlUpdateValue = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref con);
            }
        }

        /// <summary>
        /// アップロードボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Same flow as btnBackup_Click, except that it opens the settings-file upload list.
            SQLiteConnection con = null;
            try
            {
                Parent parent = (Parent)this.FindForm().ParentForm;

                con = SQLCommon.OpenDataBese(true);
                DialogResult selected = parent.IsFinishSave(con);
                if (selected != DialogResult.Cancel)
                {
                    parent.NodeSelectFormChange = true;
                    parent.SwitchShowChildForm(
                        new ListSettingFileUpload(), SSConst.MainPanel.None);
                }
                else
                {
                    SSCommon.g_ControlUpdateValue = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref con);
            }
        }

        /// <summary>
        /// 更新ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // TCPﾒｯｾｰｼﾞIDﾊﾟｽﾜｰﾄﾞｸﾘｱ
                SSCommon.g_TcpMsgIdPw.Clear();

                // Reset before each run, so a flag left over from an earlier attempt cannot choose
                // the private-key error message for this one.
                _isNoPrivateKeyFileError = false;

                // 装置名称を取得する
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;

                // ﾌｧｲﾙ存在チェック
                if (!MethodCommon.IsFirmwareFileCheck(m_DeviceTypeName, m_Firm.txtFilePath.Text))
                {
                    // If either the existence check or the format check fails, the click ends
                    // before any confirmation or transfer.
                    return;
                }

                // ﾌｧｲﾙのﾌｫｰﾏｯﾄが正しいかチェックを行う
                if (!MethodCommon.IsFirmwareFile(m_Firm.txtFilePath.Text, m_DeviceTypeName))
                {
                    return;
                }

                // ﾌｧｲﾙﾊﾞｰｼﾞｮﾝｱｯﾌﾟを行いますがよろしいですか？
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfFWVerUp) != DialogResult.OK)
                {
                    // Declining the confirmation ends the click before the progress dialog is
                    // created. The finally block still clears the TCP ID and password.
                    return;
                }

                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::OK");

                // ﾌｧｲﾙﾊﾞｰｼﾞｮﾝｱｯﾌﾟ\n テレンテル装置へ送信中です。
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransFirmwareVerUp);

                // The dialog is created before the thread starts, and ShowDialog is called
                // afterwards. The UI thread then runs the modal loop, which processes the worker's
                // Invoke call at the end of VersionUpThread.
                m_Thread = new Thread(new ThreadStart(VersionUpThread));
                m_Thread.Start();

                // ﾀﾞｲｱﾛｸﾞ表示
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::END");

                // On success the message is shown and m_Complete is reset. On failure the
                // private-key message is chosen when IsFirmwareExec set the flag, and the generic
                // firmware error is shown otherwise.
                if (m_Complete)
                {
                    // ﾌｧｲﾙﾊﾞｰｼﾞｮﾝｱｯﾌﾟ処理が終了しました。
                    SSCommon.MessageComplete(MessageCommon.MsgCompFWVerUp);
                    m_Complete = false;
                }
                else
                {
                    if (_isNoPrivateKeyFileError)
                    {
                        // The using block disposes the link dialog once Show returns.
                        using (MessageLinkBoxDialog msg = new MessageLinkBoxDialog())
                        {
                            msg.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(string.Empty, false), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                    else
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgCompErrFWVerUp);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every exit path, including the early returns made before any dialog
                // existed. That is why g_MsgForm is checked for null before it is disposed and
                // cleared.
                SSCommon.g_TcpMsgIdPw.Clear();
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 初期化ボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            // Full initialization of the selected terminal. The connection opened here is handed
            // to the worker and is closed by the finally blocks, not by the worker.
            SQLiteConnection con = null;
            try
            {
                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // TCPﾒｯｾｰｼﾞIDﾊﾟｽﾜｰﾄﾞｸﾘｱ
                SSCommon.g_TcpMsgIdPw.Clear();

                // 端末情報数が1件以下の場合
                if (MainDataList.TerminalFileList.Count <= 1)
                {
                    // A terminal file count of 0 or 1 blocks full initialization with a warning.
                    // The user-setting initialize button has no such check.
                    SSCommon.MessageWarning(MessageCommon.MsgWarDelTermAllSelect);
                    return;
                }

                // 操作を行いますがよろしいですか？
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfTermFormat, true) != DialogResult.OK)
                {
                    // The extra true argument is passed to MessageConfirm. Any answer except OK
                    // ends the click.
                    return;
                }

                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::OK");

                // The inner finally closes the connection and disposes the progress dialog once
                // the result messages below have been shown.
                try
                {
                    // 通信処理中 ﾃﾚﾝﾃﾙ装置へ送信中です。
                    SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransTerminalFormat);
                    // Opened on the UI thread and passed to the worker inside the argument array.
                    con = SQLCommon.OpenDataBese(true);

                    // Declared as short because the worker unboxes obj[0] with (short). A boxed
                    // int would make that cast throw. The value 0 selects full initialization.
                    short usType = 0;
                    object[] obj = { usType, con };

                    m_Thread = new Thread(new ParameterizedThreadStart(InitializeStartThread));
                    m_Thread.Start(obj);

                    // ﾀﾞｲｱﾛｸﾞ表示
                    SSCommon.g_MsgForm.ShowDialog();

                    // On success every terminal is reloaded from the database and the screen is
                    // closed. On failure only the error message is shown.
                    if (m_Complete)
                    {
                        // 全ての装置情報を再読み込みする

                        string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                        // With no base terminals left, the reload and redraw are skipped, but the
                        // completion message is still shown.
                        if (strKeys.Length > 0)
                        {
                            // 先頭端末に選択端末番号を更新する
                            SSCommon.g_TerminalNumber = strKeys[0];

                            // A new connection is opened for the reload, and the finally blocks
                            // close con. All database data of the first terminal is then read into
                            // a fresh TerminalDataList, which replaces MainDataList.TerminalList.
                            con = SQLCommon.OpenDataBese(true);
                            TerminalDataList datas = new TerminalDataList();
                            SSCommon.SettingDataInit(ref datas);
                            SSCommon.IsDBDataAllRead(con, SSCommon.g_TerminalNumber, ref datas, false, null);
                            MainDataList.TerminalList = datas;

                            // 全ての端末情報を再描画する
                            g_PForm = (Parent)this.ParentForm;
                            // NodeSelectBase redraws the parent's terminal tree. This screen then
                            // closes itself, because the terminal it showed has been
                            // reinitialized.
                            g_PForm.NodeSelectBase();
                            SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::strKeys.Length=[" + strKeys.Length + "]");
                            this.Close();
                        }

                        SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
                        SSCommon.MessageComplete(MessageCommon.MsgCompTermFormat);
                    }
                    else
                    {
                        SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
                        // The worker reported failure: the terminal was missing, it gave no
                        // response even after the admin retry, or an exception was caught.
                        SSCommon.MessageError(MessageCommon.MsgErrTransResultTerminalFormat);
                    }
                }
                finally
                {
                    SQLCommon.CloseDataBese(ref con);
                    if (SSCommon.g_MsgForm != null)
                    {
                        SSCommon.g_MsgForm.Dispose();
                        SSCommon.g_MsgForm = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown to the user and also written to the log.
                SSCommon.MessageError(ex.ToString());
                SSCommon.WriteLog("Exception::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Clears the TCP message ID and password, closes the connection and releases
                // m_fStream, whether the operation succeeded, failed or returned early.
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref con);
                if (m_fStream != null)
                {
                    m_fStream.Dispose();
                    m_fStream.Close();
                    m_fStream = null;
                }
            }
        }

        /// <summary>
        /// ﾕｰｻﾞｰ設定初期化ﾎﾞﾀﾝｸﾘｯｸ時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserSettingInitialize_Click(object sender, EventArgs e)
        {
            // Initializes only the user settings. Unlike full initialization it has no
            // terminal-count check, and it does not reload the terminals or close the screen
            // afterwards.
            SQLiteConnection con = null;
            try
            {
                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // TCPﾒｯｾｰｼﾞIDﾊﾟｽﾜｰﾄﾞｸﾘｱ
                SSCommon.g_TcpMsgIdPw.Clear();

                // 操作を行いますがよろしいですか？
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfTermFormat, true) != DialogResult.OK)
                {
                    return;
                }

                // 通信処理中 ﾃﾚﾝﾃﾙ装置へ送信中です。
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransTerminalFormat);
                con = SQLCommon.OpenDataBese(true);

                // The value 1 sends InitializeStartThread into the user-data branch, which calls
                // SSCommon.InitializeUserData.
                short usType = 1;
                object[] obj = { usType, con };

                m_Thread = new Thread(new ParameterizedThreadStart(InitializeStartThread));
                m_Thread.Start(obj);

                // ﾀﾞｲｱﾛｸﾞ表示
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::END");

                // Only a completion or error message follows. The loaded terminal data is left as
                // it is.
                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermFormat);
                }
                else
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTransResultTerminalFormat);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex.ToString());
                SSCommon.WriteLog("Exception::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Besides the cleanup done by btnInitialize_Click, this finally also disposes the
                // progress dialog, because this handler has no inner try.
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref con);
                if (m_fStream != null)
                {
                    m_fStream.Dispose();
                    m_fStream.Close();
                    m_fStream = null;
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        #endregion

        #region public メソッド
        /// <summary>
        /// 端末情報をクリアする
        /// </summary>
        public void ClearTerminalData()
        {
            // Refreshes the whole screen for SSCommon.g_TerminalNumber. Layout is suspended and
            // the shared input-event flag is turned off during the update, and the finally block
            // restores both.
            try
            {
                // ﾃﾞｨﾚｲﾛｼﾞｯｸ開始
                this.SuspendLayout();

                // Both lookups use shared global data. A g_TerminalNumber missing from
                // TerminalBaseList makes the indexer throw, and the exception is logged and
                // rethrown.
                TerminalDataList datas = MainDataList.TerminalList;
                TerminalBaseDataList baseDatas = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // ﾕｰｻﾞｲﾝﾌﾟｯﾄｲﾍﾞﾝﾄ(ｺﾝﾄﾛｰﾙ値の変更によるｲﾍﾞﾝﾄ)を通過させないように変更
                SSCommon.g_ControlUpdateValue = false;

                // 端末ﾀｲﾌﾟを取得する
                m_DeviceType = SSCommon.TBDataListRead(baseDatas, "BI_DEVICE_TYPE");

                // 端末ﾀｲﾌﾟが取得できない場合は全ｺﾝﾄﾛｰﾙを未入力に変更する
                if (string.IsNullOrEmpty(m_DeviceType))
                {
                    // With no device type, every button and syslog box is disabled and the boxes
                    // are blanked. The return still runs the finally block. m_ReleaseType,
                    // m_AssociationKey and m_IPVersion keep their earlier values.
                    m_Firm.btnRefer.Enabled = false;
                    m_Firm.btnUpdate.Enabled = false;
                    m_Init.btnInitialize.Enabled = false;
                    m_Init.btnUserSettingInitialize.Enabled = false;
                    m_Backup.btnBackup.Enabled = false;
                    m_Backup.btnUpload.Enabled = false;
                    m_Syslog.txtIpv4.Enabled = false;
                    m_Syslog.txtIpv6.Enabled = false;
                    m_Syslog.txtPort.Enabled = false;

                    m_Syslog.txtIpv4.Text = string.Empty;
                    m_Syslog.txtIpv6.Text = string.Empty;
                    m_Syslog.txtPort.Text = string.Empty;
                    return;
                }

                // These three values drive the enable rules of InputControlFirm, InputControlInit
                // and InputControlSyslog.
                m_ReleaseType = SSCommon.ChkReleaseType(baseDatas);
                m_AssociationKey = SSCommon.TBDataListRead(baseDatas, "BI_ASSOCIATION_KEY");
                m_IPVersion = SSCommon.TBDataListRead(baseDatas, "NE_IP_VERSION");

                // ％１：設定値をクリアする
                ClearSyslog(datas);

                // InputControlFirm must run first, because it sets m_DeviceTypeName, which
                // InputControlSyslog compares with "IX-SOFT".
                InputControlFirm();
                InputControlInit();
                InputControlBackup();
                InputControlSyslog();
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                // Restored on every path, including the early return and a rethrown exception, so
                // input events are never left turned off.
                SSCommon.g_ControlUpdateValue = true;

                // ﾃﾞｨﾚｲﾛｼﾞｯｸ終了
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 入力情報の不整合をチェックする
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // No check is made here: the method returns true and never touches strMsg.
            bool rtn = false;
            try
            {
                rtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// 入力データの書式などをチェックする
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool IsInputData(ref string strMsg)
        {
            // Returns false with strMsg filled by the first failing syslog field, or true when all
            // three pass.
            bool rtn = false;
            try
            {
                // ％１：入力端末情報をチェックする
                if (!CheckSyslog(ref strMsg))
                {
                    return rtn;
                }

                rtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// 画面情報から端末情報へ値を更新する
        /// </summary>
        /// <returns></returns>
        public bool IsSaveTerminalData()
        {
            // Writes through the reference to the shared MainDataList.TerminalList, so the change
            // is visible everywhere at once. It returns true unless a write throws.
            bool rtn = false;
            try
            {
                TerminalDataList datas = MainDataList.TerminalList;

                // ％１：端末情報を更新する
                SaveSyslog(ref datas);

                rtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return rtn;
        }

        #endregion

        #region private メソッド
        /// <summary>
        /// SYSLOG設定端末情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        private void ClearSyslog(TerminalDataList datas)
        {
            // Copies the stored values into the three boxes by their KeyName. This overwrites
            // anything typed but not yet saved.
            try
            {
                m_Syslog.txtIpv4.Text = SSCommon.TDataListRead(datas, m_Syslog.txtIpv4.KeyName);
                m_Syslog.txtIpv6.Text = SSCommon.TDataListRead(datas, m_Syslog.txtIpv6.KeyName);
                m_Syslog.txtPort.Text = SSCommon.TDataListRead(datas, m_Syslog.txtPort.KeyName);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// SYSLOG設定端末情報をチェックする
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool CheckSyslog(ref string strMsg)
        {
            // Checks IPv4, then IPv6, then port, and stops at the first failure. The failing box
            // gets focus with its text selected. ErrChkCommon fills strMsg, using the field's
            // label text as its name.
            bool rtn = false;
            try
            {
                ErrChkCommon chk = new ErrChkCommon();

                if (!chk.IsNotErrInputData(m_Syslog.txtIpv4, m_Syslog.lblIpv4.Text, ref strMsg))
                {
                    m_Syslog.txtIpv4.Focus();
                    m_Syslog.txtIpv4.SelectAll();
                    return rtn;
                }
                if (!chk.IsNotErrInputData(m_Syslog.txtIpv6, m_Syslog.lblIpv6.Text, ref strMsg))
                {
                    m_Syslog.txtIpv6.Focus();
                    m_Syslog.txtIpv6.SelectAll();
                    return rtn;
                }
                if (!chk.IsNotErrInputData(m_Syslog.txtPort, m_Syslog.lblPort.Text, ref strMsg))
                {
                    m_Syslog.txtPort.Focus();
                    m_Syslog.txtPort.SelectAll();
                    return rtn;
                }

                rtn = true;
            }
            catch (Exception)
            {
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// SYSLOG設定端末情報を更新する
        /// </summary>
        /// <param name="datas"></param>
        private void SaveSyslog(ref TerminalDataList datas)
        {
            try
            {
                // Writes the box text even when the box is disabled. After InputControlSyslog has
                // cleared the boxes, this stores empty strings for all three keys.
                SSCommon.TDataListWrite(ref datas, m_Syslog.txtIpv4.KeyName, m_Syslog.txtIpv4.Text);
                SSCommon.TDataListWrite(ref datas, m_Syslog.txtIpv6.KeyName, m_Syslog.txtIpv6.Text);
                SSCommon.TDataListWrite(ref datas, m_Syslog.txtPort.KeyName, m_Syslog.txtPort.Text);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region ファームウェアのメソッド

        /// <summary>
        /// 画面情報入力制御
        /// </summary>
        private void InputControlFirm()
        {
            // 装置情報の装置IDを取得する
            m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;

            // The DeviceTypes lookup above runs outside the try, so an unknown m_DeviceType throws
            // straight to ClearTerminalData.
            bool enabledFilePath = false;
            bool enabledRefer = false;
            bool enabledUpdate = false;

            try
            {
                string strTransmission = string.Empty;
                // Only the exact string "IPv4" maps to "1". Any other transmission value,
                // including "IPv6", maps to "2".
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    strTransmission = "1";
                }
                else
                {
                    strTransmission = "2";
                }
                // Example: transmission "IPv4" with NE_IP_VERSION "2" gives "1" != "2", so the
                // path box and both buttons are disabled. The same happens when the association
                // key is empty.
                if (string.IsNullOrEmpty(m_AssociationKey) || m_IPVersion != strTransmission)
                {
                    enabledFilePath = false;
                    enabledRefer = false;
                    enabledUpdate = false;
                }
                else
                {
                    // A device named "IX-SOFT" keeps the firmware controls disabled even when the
                    // key and the IP version match.
                    if ("IX-SOFT" == m_DeviceTypeName)
                    {
                        enabledFilePath = false;
                        enabledRefer = false;
                        enabledUpdate = false;
                    }
                    else
                    {
                        enabledFilePath = true;
                        enabledRefer = true;
                        enabledUpdate = true;
                    }
                }

                m_Firm.txtFilePath.Enabled = enabledFilePath;
                m_Firm.btnRefer.Enabled = enabledRefer;
                m_Firm.btnUpdate.Enabled = enabledUpdate;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 初期化のメソッド
        /// <summary>
        /// 画面情報入力制御
        /// </summary>
        private void InputControlInit()
        {
            bool enabledInit = false;
            bool enabledUserInit = false;

            try
            {
                string strTransmission = string.Empty;
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    strTransmission = "1";
                }
                else
                {
                    strTransmission = "2";
                }
                if (string.IsNullOrEmpty(m_AssociationKey) || m_IPVersion != strTransmission)
                {
                    enabledInit = false;
                    enabledUserInit = false;
                }
                else
                {
                    enabledInit = true;
                    // Full initialization needs only the key and the version match. User-setting
                    // initialization also needs the release type to be exactly "NewIX".
                    enabledUserInit = ("NewIX" == m_ReleaseType);
                }
                m_Init.btnInitialize.Enabled = enabledInit;
                m_Init.btnUserSettingInitialize.Enabled = enabledUserInit;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region バックアップのメソッド
        /// <summary>
        /// 画面情報入力制御
        /// </summary>
        private void InputControlBackup()
        {
            try
            {
                // Backup and upload are enabled whenever a device type was found, whatever the
                // key, the IP version or the release type.
                m_Backup.btnBackup.Enabled = true;
                m_Backup.btnUpload.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Syslog設定のメソッド
        /// <summary>
        /// 画面情報入力制御
        /// </summary>
        private void InputControlSyslog()
        {
            // The syslog inputs depend only on the release type and the device name, not on the
            // association key or the IP version.
            bool enabled = false;

            try
            {
                enabled = true;
                if (("IX" == m_ReleaseType)
                    || ("IX-SOFT" == m_DeviceTypeName))
                {
                    enabled = false;
                }

                m_Syslog.txtIpv4.Enabled = enabled;
                m_Syslog.txtIpv6.Enabled = enabled;
                m_Syslog.txtPort.Enabled = enabled;

                // Disabled boxes are blanked. A later IsSaveTerminalData call therefore stores
                // empty syslog values for this terminal.
                if (!enabled)
                {
                    m_Syslog.txtIpv4.Text = string.Empty;
                    m_Syslog.txtIpv6.Text = string.Empty;
                    m_Syslog.txtPort.Text = string.Empty;
                }

                // The mark labels beside the boxes are hidden together with disabling them.
                m_Syslog.lblIpv4Mark.Visible = enabled;
                m_Syslog.lblIpv6Mark.Visible = enabled;
                m_Syslog.lblPortMark.Visible = enabled;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// ラベル配下の文言を設定する
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Replaces the designer's title font with SSCommon.g_DefaultFont at 18 pt bold, and
            // the title text with the "ME" tree node's text.
            try
            {
                // タイトルのフォントと文言を設定する
                lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
                lblTitle.Text = MainDataList.TreeMenuNodes["ME"].NodeText;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// SYSLOG設定コントロールの初期処理
        /// </summary>
        /// <remarks>設定キーを設定する</remarks>
        private void InitializeSyslog()
        {
            // These KeyName values are the keys that ClearSyslog, SaveSyslog and the error check
            // use in the terminal data.
            try
            {
                m_Syslog.txtIpv4.KeyName = "ME_IPV4_SYSLOG_ADDR";
                m_Syslog.txtIpv6.KeyName = "ME_IPV6_SYSLOG_ADDR";
                m_Syslog.txtPort.KeyName = "ME_SYSLOG_PORT";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 初期化パケット送信処理スレッド
        /// </summary>
        /// <param name="args"></param>
        private void InitializeStartThread(object args)
        {
            // Runs on the worker thread. The argument array must hold a boxed short at index 0 and
            // an SQLiteConnection at index 1.
            try
            {
                NetworkCommon netCom = new NetworkCommon();
                bool blnRes = false;

                object[] obj = (object[])args;
                // short型
                short usType = (short)obj[0];
                // SQLite接続オブジェクト
                SQLiteConnection con = (SQLiteConnection)obj[1];

                // 選択した端末番号から接続端末のIPアドレスを取得し、一時変数に格納する
                TerminalBaseDataList datas = MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber) ?
                    MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber] : null;
                // A terminal that is not in TerminalBaseList fails at once. No packet is sent.
                string strIp = string.Empty;

                if (datas == null)
                {
                    m_Complete = false;
                    return;
                }

                // A transmission value that is neither "IPv4" nor "IPv6" leaves strIp empty, and
                // the send then targets an empty address.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIp = SSCommon.TBDataListRead(datas, "NE_IPV4_SRC_ADDR");
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strIp = SSCommon.TBDataListRead(datas, "NE_IPV6_SRC_ADDR");
                }

                // 装置情報の装置IDを取得する
                string strDeviceType = datas.TerminalData["BI_DEVICE_TYPE"];
                // Unlike the TBDataListRead calls above, this reads BI_DEVICE_TYPE directly and
                // looks it up in DeviceTypes, so a missing entry throws and is caught below.
                string strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // IX端末の場合
                if (Device.IsIxTerminal(strDeviceTypeName))
                {
                    // For IX terminals the packet is built with type -1. The original type is
                    // restored before the database branch below.
                    usType = -1;
                }

                //---------------------------
                // 初期化ﾊﾟｹｯﾄ送信
                //---------------------------
                byte[] bytCommand = netCom.CreateTerminalINIMsg(SSCommon.g_TerminalNumber, usType);

                // The response array is filled through ref. SetAdminIdPw also receives it when the
                // first attempt fails.
                string[] strMsg = null;
                blnRes = netCom.IsSendRecieveTcpMsgRetry(strIp, bytCommand, TransConst.MessageType.Initialize,
                    "010F", ref strMsg);

                if (blnRes)
                {
                    // On a first-try success the stored TCP message ID and password are taken from
                    // the terminal data.
                    SSCommon.SetTcpMsgIdPw(datas);
                }
                else
                {
                    // 管理者ID・ﾊﾟｽﾜｰﾄﾞを設定して再送を行う
                    if (datas != null && SSCommon.SetAdminIdPw(datas, SSCommon.g_TerminalNumber, ref strMsg))
                    {
                        // A failed first attempt is retried once, and only when
                        // SSCommon.SetAdminIdPw returns true. If that call returns false, blnRes
                        // stays false.
                        bytCommand = netCom.CreateTerminalINIMsg(SSCommon.g_TerminalNumber, usType);
                        blnRes = netCom.IsSendRecieveTcpMsgRetry(strIp, bytCommand, TransConst.MessageType.Initialize,
                        "010F", ref strMsg);
                    }

                    // 応答が取得できない場合
                    if (!blnRes)
                    {
                        // Without a response, nothing is changed in the database.
                        m_Complete = false;
                        return;
                    }
                }

                // IX端末の場合
                if (Device.IsIxTerminal(strDeviceTypeName))
                {
                    // Reloads the caller's value, so -1 never reaches the branch below. An IX full
                    // initialization still takes the usType == 0 path.
                    usType = (short)obj[0];
                }

                // Type 0 updates the node-number configuration data and rebuilds the
                // communication-terminal list used by the combo boxes. Any other type, 1 from the
                // user-setting button, initializes only the user data.
                if (usType == 0)
                {
                    // 自動連番、全初期化の場合

                    // 全初期化時に、端末情報の初期化が必要になってきたのでする。
                    SSCommon.ConfigDataNodeNum_UpDate(con, SSCommon.g_TerminalNumber, null, false, true);

                    // コンボボックス表示用の通信端末情報を作成する
                    SSCommon.RefreshConsNumber();
                }
                else
                {
                    // ユーザー設定初期化
                    SSCommon.InitializeUserData(con, SSCommon.g_TerminalNumber);
                }

                // Set only after the packet exchange and the database update have both finished.
                m_Complete = true;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MaintenanceSetting::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Any exception in the exchange or in the database update counts as failure.
                m_Complete = false;
            }
            finally
            {
                // Runs on every exit path, including the early returns and a caught exception,
                // so the call that ends the wait in the click handler is never skipped. Invoke
                // runs SSCommon.ThreadDialogEnd on the UI thread that owns the form, passing
                // m_Thread. m_Complete must already hold its final value at this point, because
                // the handler reads it right after ShowDialog returns.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }

        /// <summary>
        /// 指定設定項目までオートスクロール指定
        /// </summary>
        /// <param name="strKey">設定項目</param>
        public void SetControlFocus(string strKey)
        {
            // Scrolls the screen so that the section for strKey is at the top.
            try
            {
                //再度設定するときに、いったんリセットする
                this.AutoScrollPosition = new Point(0, 0);
                // Scrolling moves the child controls' Location, so the reset to (0,0) above makes
                // Location.Y the unscrolled offset. Example: with m_Init laid out at Y=241,
                // "ME_FORMAT" scrolls to 241 however far the screen was scrolled before.
                switch (strKey)
                {
                    case "ME_FIRMWARE_UPDATE":
                        this.AutoScrollPosition = new Point(0, m_Firm.Location.Y);

                        break;
                    case "ME_FORMAT":
                        this.AutoScrollPosition = new Point(0, m_Init.Location.Y);

                        break;
                    case "ME_BACKUP":
                        this.AutoScrollPosition = new Point(0, m_Backup.Location.Y);
                        break;

                    // The syslog section is reached only by its IPv4 key. The IPv6 and port keys
                    // go to the default branch.
                    case "ME_IPV4_SYSLOG_ADDR":
                        this.AutoScrollPosition = new Point(0, m_Syslog.Location.Y);

                        break;
                    case "ME":
                        // オートスクロールしないので何もしない
                        break;
                    // Unknown keys are logged, and the scroll stays at the top set by the reset.
                    default:
                        SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ファームウェアアップデートをﾌｧｲﾙを指定して実行する
        /// （更新ボタンで実行される）
        /// </summary>
        /// <returns></returns>
        private void VersionUpThread()
        {
            // Runs on the worker thread started by btnUpdate_Click, using the terminal selected in
            // SSCommon.g_TerminalNumber.
            try
            {
                string strFirmName = string.Empty;
                TerminalBaseDataList baseData = null;
                string strRemoteIP = string.Empty;

                // 選択した端末番号から接続端末のIPアドレスを取得し、一時変数に格納する
                baseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // As in InitializeStartThread, a transmission that is neither "IPv4" nor "IPv6"
                // leaves the remote address empty. The TerminalBaseList indexer above throws for
                // an unknown terminal number.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strRemoteIP = baseData.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strRemoteIP = baseData.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                // Reads the path box from the worker thread. btnUpdate_Click validated that path
                // before starting the thread.
                strFirmName = m_Firm.txtFilePath.Text;

                // The success result becomes m_Complete. IsFirmwareExec also fills
                // _isNoPrivateKeyFileError through ref, and btnUpdate_Click uses that flag to
                // choose the failure message.
                this.m_Complete = MethodCommon.IsFirmwareExec(SSCommon.g_TerminalNumber, strFirmName, strRemoteIP, 10, ref _isNoPrivateKeyFileError);

            }
            catch (Exception ex)
            {
                // The exception is shown from the worker thread, and the finally block still ends
                // the wait.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // The same hand-off as at the end of InitializeStartThread: it marshals to the UI
                // thread and passes m_Thread to SSCommon.ThreadDialogEnd.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }

        #endregion
    }
}
