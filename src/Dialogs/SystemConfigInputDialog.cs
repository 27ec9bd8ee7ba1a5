/*
 * Lets the user pick a previously exported folder, checks that it holds the expected setting files
 * and database, copies it into the program data SystemData area and loads it through
 * SystemRestore. The constructor only sets texts and wires the buttons; the Input click does all
 * the work. Next stays disabled until one load succeeds, after which Input is disabled. ClosedMode
 * starts as Kill and only the Return and Next buttons change it, so closing the window any other
 * way reports Kill. If anything fails after the copy starts, the finally block deletes the copy
 * and puts the previous system directory back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Displays;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム構成入力ダイアログ
    /// </summary>
    /// <remarks>
    /// Reads a system written by SystemConfigOutputDialog (folder &lt;name&gt; with CommonData,
    /// Setting, temp and NewIXSystem&lt;name&gt;.db), copies it under SystemData as a new system
    /// and loads it.
    /// </remarks>
    public partial class SystemConfigInputDialog : SupportTool.Forms.DialogDisplay
    {
        /// <summary>
        /// 終了状態
        /// </summary>
        public enum CloseMode
        {
            /// <summary>入力したシステムで次へ</summary>
            OK,
            /// <summary>戻る</summary>
            Return,
            /// <summary>強制終了</summary>
            Kill
        }

        /// <summary>メインフォーム</summary>
        private Parent m_MainForm;
        /// <summary>終了状態</summary>
        private CloseMode m_CloseMode = CloseMode.Kill;

        /// <summary>終了状態</summary>
        public CloseMode ClosedMode
        {
            // Only the Return and Next handlers change this value; read it after the dialog has
            // closed.
            get { return m_CloseMode; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="blnWizard">ウィザードを使用する</param>
        public SystemConfigInputDialog(Parent mainForm, bool blnWizard)
        {
            // Failures are shown through MessageError and then rethrown, so the caller never gets
            // a half-built dialog.
            try
            {
                SSCommon.WriteLog("Debug::SystemConfigInputDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_MainForm = mainForm;
                InitializeComponent();
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleWizard + " " + LanguageData.SystemConfigInputLblDisplayTitle + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.SystemConfigInputLblDisplayTitle;
                this.lblExplain1.Font = new Font(SSCommon.g_DefaultFont, 11.25F);
                this.lblExplain2.Font = new Font(SSCommon.g_DefaultFont, 11.25F);
                this.lblExplain3.Font = new Font(SSCommon.g_DefaultFont, 11.25F);
                this.lblExplain1.Text = LanguageData.SystemConfigInputExplain1;
                this.lblExplain2.Text = string.Empty;
                this.lblExplain3.Text = string.Empty;
                this.btnInput.Text = LanguageData.SystemConfigInputBtnInput;
                this.btnReturn.Text = LanguageData.DlgCommonBtnReturn;
                // blnWizard only changes this button's label; both labels lead to CloseMode.OK.
                this.btnNext.Text = blnWizard ? LanguageData.DlgCommonBtnNext : LanguageData.DlgCommonBtnFinish;
                // Enabled only by btnInput_Click after LoadSystem succeeds.
                this.btnNext.Enabled = false;

                this.btnInput.Click += new EventHandler(this.btnInput_Click);
                // Each button sets the mode before Close, so ClosedMode is already correct when
                // the caller reads it.
                this.btnReturn.Click += (s, e) => { m_CloseMode = CloseMode.Return; this.Close(); };
                this.btnNext.Click += (s, e) => { m_CloseMode = CloseMode.OK; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SystemConfigInputDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 入力ボタン押下
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // strDest and strOldDirectory are declared outside the try so the finally block can
            // roll back; strOldDirectory keeps the system loaded before this import so it can be
            // restored.
            string strDest = string.Empty;
            string strOldDirectory = SSCommon.g_LoadSystemDirectry;
            // blnCopied is true only from just before the copy until a successful load; while it
            // is true, the finally block undoes the copy.
            bool blnCopied = false;
            try
            {
                SSCommon.WriteLog("Response::SystemConfigInputDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
                string strSrc;
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = LanguageData.SystemConfigInputSelectMsg;
                    dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    // Cancelling the picker returns before anything is changed; finally still
                    // runs, but blnCopied is false.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // Trailing backslashes are trimmed because Path.GetFileName returns an empty
                    // string for a path ending in one. For example, C:\Export\Plant1\ becomes
                    // C:\Export\Plant1, giving the name Plant1 and the database
                    // NewIXSystemPlant1.db.
                    strSrc = dlg.SelectedPath.TrimEnd('\\');
                }
                string strName = Path.GetFileName(strSrc);
                string strSrcDB = strSrc + "\\NewIXSystem" + strName + ".db";
                // Clears earlier results so a retry does not show a stale message.
                this.lblExplain2.Text = string.Empty;
                this.lblExplain3.Text = string.Empty;
                // 出力したシステム構成であること
                if (!File.Exists(strSrc + "\\CommonData\\SystemSetting.XML") || !SSCommon.IsSettingFileList(strSrc) || !File.Exists(strSrcDB))
                {
                    this.lblExplain2.Text = LanguageData.SystemConfigInputExplain2ng;
                    return;
                }
                // The folder name becomes the system name. An existing system with that name stops
                // the import with a warning instead of being overwritten.
                strDest = SSCommon.g_ProgramDataPath + "\\SystemData\\" + strName;
                if (Directory.Exists(strDest))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysOverlap);
                    return;
                }

                // blnCopied is set before copying, so a copy that throws partway through is also
                // removed in finally.
                Cursor.Current = Cursors.WaitCursor;
                blnCopied = true;
                SSCommon.CopyFolder(strSrc, strDest);
                // The database goes directly into SystemData beside the system folders, not inside
                // strDest; SystemDelete looks for it in the same place.
                MethodCommon.OverwriteCopyFile(strSrcDB, SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + strName + ".db");
                // Both a false result and an exception leave blnCopied true, so the copied data is
                // rolled back.
                if (!SystemRestore.LoadSystem(m_MainForm, strDest))
                {
                    this.lblExplain2.Text = LanguageData.SystemConfigInputExplain2ng;
                    return;
                }
                // From here on the copy is kept. Input is then disabled so a second import cannot
                // replace it, and Next is enabled.
                blnCopied = false;
                this.lblExplain2.Text = LanguageData.SystemConfigInputExplain2;
                this.lblExplain3.Text = LanguageData.SystemConfigInputExplain3;
                this.btnInput.Enabled = false;
                this.btnNext.Enabled = true;
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the dialog stays open for another try.
                this.lblExplain2.Text = LanguageData.SystemConfigInputExplain2ng;
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // 読込めなかったコピーは消して元のシステムに戻す
                if (blnCopied)
                {
                    // Rollback deletes the copied folder and its database, restores the previous
                    // system directory, and then calls IsLoadFileSystemData with that directory in
                    // place.
                    SSCommon.DeleteDirectory(strDest);
                    MethodCommon.DeleteFile(SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + Path.GetFileName(strDest) + ".db");
                    SSCommon.g_LoadSystemDirectry = strOldDirectory;
                    SSCommon.IsLoadFileSystemData();
                }
                SSCommon.WriteLog("Response::SystemConfigInputDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
    }
}
