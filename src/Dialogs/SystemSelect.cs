/*
 * Shows a dialog listing the system folders under the program data SystemData directory and
 * switches the application to the folder the user picks. The constructor builds the list in
 * InitializeForm, which maps each folder's full path to its displayed name in m_DicFilePaths, and
 * limits resizing to widths between the initial width and twice that. btnExe_Click maps the chosen
 * name back to its path, checks the required files, points the shared
 * SSCommon.g_LoadSystemDirectry at the new folder, reloads the list files, reopens the database
 * and rebuilds the parent form's lists. If a load step fails, the previous directory is restored.
 * After the dialog closes, callers read ClosedMode to learn how it ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Data.SQLite;

using SupportTool.Commons;
using SupportTool.Sql;
using SupportTool.Displays;
using SupportTool.ConfigFiles;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    public partial class SystemSelect : SupportTool.Forms.SizableDialogDisplay
    {
        #region 列挙体

        /// <summary>
        /// How the dialog ended, read through ClosedMode. m_CloseMode starts as Kill. btnExe_Click
        /// sets OK only after every load step succeeds and sets Kill when it catches an exception.
        /// btnCancel_Click sets Cancel.
        /// </summary>
        public enum CloseMode
        {
            OK,
            Cancel,
            Kill
        }

        #endregion

        #region メンバー変数

        /// <summary>
        /// 親フォーム
        /// </summary>
        private Parent m_MainForm;

        /// <summary>
        /// 元の高さ
        /// </summary>
        private int m_Height;

        /// <summary>
        /// 元の幅
        /// </summary>
        private int m_Width;

        /// <summary>
        /// 右側の余白幅
        /// </summary>
        private int m_RightSpace;

        /// <summary>
        /// パスを選択用設定ファイル
        /// </summary>
        private Dictionary<string, string> m_DicFilePaths = new Dictionary<string, string>();

        /// <summary>
        /// 閉じる状態
        /// </summary>
        private CloseMode m_CloseMode = CloseMode.Kill;

        #endregion

        #region プロパティ

        /// <summary>
        /// 閉じる状態を取得します。
        /// </summary>
        public CloseMode ClosedMode
        {
            // When btnExe_Click returns early after a failed check, the finally block still closes
            // the form and this value stays Kill. Callers must therefore treat anything other than
            // OK as "no switch happened".
            get { return this.m_CloseMode; }
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="mainForm">親フォーム</param>
        public SystemSelect(Parent mainForm, bool blnCancel)
        {
            // The catch reports the error and rethrows, so a failure anywhere in construction,
            // including one rethrown by InitializeForm, reaches whoever creates the dialog.
            try
            {
                SSCommon.WriteLog("Debug::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::START:");

                InitializeComponent();

                // InitializeComponent must run first, because it creates the controls whose fonts
                // and texts are replaced here.
                InitializeFontAndLabelText();

                InitializeForm();

                this.Text = LanguageData.CmnMainCaption + LanguageData.DlgTitleSysSelect;

                this.Font = new Font(SSCommon.g_DefaultFont, 9);

                // The parent form is kept because btnExe_Click calls its InitializeList and
                // SetDeviceTypeLabel after a successful switch.
                this.m_MainForm = mainForm;
                // When blnCancel is false, the user cannot leave through the cancel button.
                this.btnCancel.Enabled = blnCancel;

                // This runs after InitializeForm, so the drop-down list already holds the folder
                // names that the current system name is matched against.
                this.cmbSystem.Text = MainDataList.SystemData.SystemName;

                // The minimum and maximum sizes share the initial height, so only horizontal
                // resizing is possible. The width can range from the initial width up to double
                // it.
                this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
                this.MaximumSize = new System.Drawing.Size(this.Width * 2, this.Height);
                // This is the gap between the combo box's right edge and the form's outer right
                // edge at the initial size. SystemSelect_ResizeEnd keeps that gap when it
                // stretches controls. For example, with a 355-pixel-wide form: 355 - 9 - 319 = 27.
                this.m_RightSpace = this.Width - this.cmbSystem.Location.X - this.cmbSystem.Width;

                // 決定
                this.btnExe.Click += (this.btnExe_Click);

                // キャンセル
                this.btnCancel.Click += (this.btnCancel_Click);

                // サイズ変更開始
                this.ResizeBegin += new EventHandler(SystemSelect_ResizeBegin);

                // サイズ変更終了
                this.ResizeEnd += new EventHandler(SystemSelect_ResizeEnd);

                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// オブジェクト画面の初期化
        /// </summary>
        private void InitializeForm()
        {
            // Only subdirectories that pass both SSCommon.IsSettingFileList and SSCommon.IsDBFile
            // are listed. Each directory path is distinct, so the dictionary Add cannot receive a
            // duplicate key.
            try
            {
                this.cmbSystem.DropDownStyle = ComboBoxStyle.DropDownList;
                string directryPath = SSCommon.g_ProgramDataPath + "\\" + "SystemData";

                // If the SystemData folder is missing, the list stays empty and nothing is
                // selected.
                if (Directory.Exists(directryPath))
                {
                    string[] files = Directory.GetDirectories(directryPath);
                    for (int intYusen = 0; intYusen < files.Length; intYusen++)
                    {
                        if (SSCommon.IsSettingFileList(files[intYusen]))
                        {
                            if (SSCommon.IsDBFile(files[intYusen]))
                            {
                                // The full path is the key and only the folder name is shown, for
                                // example "...\SystemData\SiteA" becomes "SiteA". The key is rebuilt
                                // with '\\' because Mono joins the folder name with '/'.
                                string sub = Path.GetFileName(files[intYusen]);
                                files[intYusen] = directryPath + "\\" + sub;
                                m_DicFilePaths.Add(files[intYusen], sub);

                                // コンボリスト作成
                                this.cmbSystem.Items.Add(m_DicFilePaths[files[intYusen]]);
                            }
                        }
                    }

                    // The first entry is preselected so that the Decision button has a value even
                    // before the user touches the list.
                    if (this.cmbSystem.Items.Count > 0)
                    {
                        this.cmbSystem.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// フォント、ラベルテキスト初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Unlike the other initializers, this one only reports an exception and does not
            // rethrow it. Construction then continues with the designer fonts and texts.
            try
            {
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblSelect.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.cmbSystem.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnExe.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnCancel.Font = new Font(SSCommon.g_DefaultFont, 9);

                this.lblTitle.Text = LanguageData.SelSystemLblDisplayTitle;
                this.lblSelect.Text = LanguageData.SelSystemLblText_1;
                this.btnExe.Text = LanguageData.DlgCommonBtnDecision;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// サイズ変更開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemSelect_ResizeBegin(object sender, EventArgs e)
        {
            try
            {
                // This pairs with the ResumeLayout in the finally block of SystemSelect_ResizeEnd,
                // so layout stays suspended while the user drags.
                this.SuspendLayout();

                // The size at the start of the drag is saved so that ResizeEnd can tell a real
                // resize from a plain move, which raises the same events.
                this.m_Height = this.Height;
                this.m_Width = this.Width;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// サイズ変更終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemSelect_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                if (m_Width != this.Width || m_Height != this.Height)
                {
                    // マルチモニターを考慮して幅を補正
                    var screen = Screen.FromControl(this);
                    // The right side of this comparison equals the screen's right edge minus the
                    // form's left edge. For example, on a screen with Left 1920 and Width 1920 and
                    // the form at X 3500, the width is capped at 1920 - (3500 - 1920) = 340.
                    if (this.Width > screen.Bounds.Width - (this.Location.X - screen.Bounds.Left))
                    {
                        this.Width = screen.Bounds.Width - (this.Location.X - screen.Bounds.Left);
                    }

                    // フォームのサイズに合わせて背景ものサイズ変更
                    this.rctTitle.Size = new Size(
                        this.Width - this.rctTitle.Location.X - this.m_RightSpace,
                        this.rctTitle.Size.Height);

                    // タイトルラベルのサイズ変更
                    this.lblTitle.Size = new Size(
                        this.Width - this.lblTitle.Location.X - this.m_RightSpace - 1,
                        this.lblTitle.Size.Height);

                    // システム選択コンボボックスのサイズ変更
                    this.cmbSystem.Size = new Size(
                        this.Width - this.cmbSystem.Location.X - this.m_RightSpace,
                        this.cmbSystem.Size.Height);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // This runs even after an exception or a move without a resize, so the suspend
                // from ResizeBegin is always balanced. The rectangle shape is refreshed explicitly
                // so its new size is drawn.
                this.ResumeLayout();

                this.rctTitle.Refresh();

                this.Invalidate();
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExe_Click(object sender, EventArgs e)
        {
            SQLiteConnection conn = null;

            try
            {
                SSCommon.WriteLog("Response::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::START");

                // The display name is resolved back through m_DicFilePaths to a directory path,
                // and that path is checked to exist before anything else happens.
                string selectedStsName = SSCommon.TryParseString(cmbSystem.SelectedItem);
                string directoryPath = SSCommon.GetDicsStringKey(m_DicFilePaths, selectedStsName);
                string configFileName = string.Empty;
                if (!Directory.Exists(directoryPath))
                {
                    SSCommon.MessageError(MessageCommon.MsgErrSelectNotExists);
                    return;
                }

                // Choosing the system that is already loaded only shows a warning and changes
                // nothing.
                if (directoryPath.Equals(SSCommon.g_LoadSystemDirectry))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadSame);
                    return;
                }

                if (!File.Exists(directoryPath + "\\CommonData\\SettingFileList.txt"))
                {
                    SSCommon.WriteLog("Error::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + directoryPath + "\\CommonData\\SettingFileList.txt" + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectNotExists);
                    return;
                }
                configFileName = SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + selectedStsName + ".db";
                if (!File.Exists(configFileName))
                {
                    SSCommon.WriteLog("Error::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + configFileName + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectNotExists);
                    return;
                }

                // The current directory is saved before the global is repointed, because
                // IsLoadFileSystemData and the later loaders read SSCommon.g_LoadSystemDirectry.
                // Each failing step below puts this value back.
                string setLoadSystemDirectry = SSCommon.g_LoadSystemDirectry;
                SSCommon.g_LoadSystemDirectry = directoryPath;
                if (!SSCommon.IsLoadFileSystemData())
                {
                    SSCommon.g_LoadSystemDirectry = setLoadSystemDirectry;
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectSystem);
                    return;
                }

                // SystemName is set before the settings XML is written. If the write fails, only
                // the directory global is restored, not SystemName.
                MainDataList.SystemData.SystemName = selectedStsName;
                if (SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry) != DialogResult.OK)
                {
                    SSCommon.g_LoadSystemDirectry = setLoadSystemDirectry;
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectSystem);
                    return;
                }

                if (!SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt"))
                {
                    SSCommon.g_LoadSystemDirectry = setLoadSystemDirectry;
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectSystem);
                    return;
                }

                if (!SSCommon.IsLoadIPTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\IPTerminalList.txt"))
                {
                    SSCommon.g_LoadSystemDirectry = setLoadSystemDirectry;
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectSystem);
                    return;
                }

                if (!SSCommon.IsLoadLocationListFile(SSCommon.g_LoadSystemDirectry + "\\CommonData\\LocationList.txt"))
                {
                    SSCommon.g_LoadSystemDirectry = setLoadSystemDirectry;
                    SSCommon.MessageWarning(MessageCommon.MsgErrSelectSystem);
                    return;
                }

                // This runs only after every load step has succeeded. Only from here on is the
                // parent form rebuilt.
                SSCommon.InitializeDispParam();

                // Any connection already held in SQLConst.g_SqlConn is closed before a new one is
                // opened for InitializeList.
                if (SQLConst.g_SqlConn != null)
                {
                    conn = SQLConst.g_SqlConn;
                    SQLCommon.CloseDataBese(ref conn);
                }

                Parent mainForm = this.m_MainForm;
                conn = SQLCommon.OpenDataBese(true);
                // SSCommon.g_Opening is true only while InitializeList runs on the new connection
                // and directory.
                SSCommon.g_Opening = true;
                mainForm.InitializeList(conn, directoryPath, false);
                SSCommon.g_Opening = false;

                mainForm.SetDeviceTypeLabel(string.Empty);

                // The path is stored so the choice can be found again as LastSessionPath.
                MainDataList.SupportData.LastSessionPath = directoryPath;
                LanguageCommon.IsFileLanguageConsistency();

                // OK is set only here, after every step above has completed without an exception.
                this.m_CloseMode = CloseMode.OK;
            }
            catch (OutOfMemoryException oom)
            {
                // Running out of memory is reported as a busy warning instead of a generic error.
                // Like other exceptions, it leaves the mode as Kill.
                SSCommon.WriteLog("OutOfMemoryException::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::" + oom);
                SSCommon.MessageWarning(MessageCommon.MsgWarSystemIsBusy);
                this.m_CloseMode = CloseMode.Kill;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                this.m_CloseMode = CloseMode.Kill;
            }
            finally
            {
                // The connection opened at 501 is closed here, and the form closes on every path,
                // including the early validation returns.
                SQLCommon.CloseDataBese(ref conn);
                SSCommon.WriteLog("Response::SystemSelect::" + MethodBase.GetCurrentMethod().Name + "::END");
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is set before Close so that it is already Cancel when the caller reads
                // ClosedMode.
                this.m_CloseMode = CloseMode.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
