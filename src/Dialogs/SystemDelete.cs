/*
 * Builds the list of deletable systems once in the constructor and deletes the chosen one when
 * Delete is clicked. Candidates are subfolders of SystemData that pass IsSettingFileList and have
 * a matching database file. The folder whose name equals the loaded system's name is skipped.
 * m_DicFilePaths maps each listed name to its folder and must stay in step with the combo box
 * items. btnExe_Click checks the selection against it and removes the name from both after
 * deleting. Delete is enabled only while at least one item is listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム削除ダイアログ
    /// </summary>
    /// <remarks>
    /// Lists the systems under SystemData (folder with SettingFileList.txt and its
    /// NewIXSystem&lt;name&gt;.db) except the one loaded now, and removes the chosen folder and database.
    /// </remarks>
    public partial class SystemDelete : SupportTool.Forms.DialogDisplay
    {
        /// <summary>表示名 → システムフォルダのフルパス</summary>
        private Dictionary<string, string> m_DicFilePaths = new Dictionary<string, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemDelete()
        {
            // Errors are reported and rethrown, so the caller does not get a half-built dialog.
            try
            {
                SSCommon.WriteLog("Debug::SystemDelete::" + MethodBase.GetCurrentMethod().Name + "::START:");
                InitializeComponent();

                this.Text = LanguageData.CmnMainCaption + LanguageData.DlgTitleSysDelete;
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.DelSystemLblDisplayTitle;
                this.lblSelect.Text = LanguageData.DelSystemLblText_1;
                this.btnExe.Text = LanguageData.DlgCommonBtnDelete;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // DropDownList limits the choice to listed names, which the dictionary lookup in
                // btnExe_Click relies on.
                this.cmbSystem.DropDownStyle = ComboBoxStyle.DropDownList;
                string directryPath = SSCommon.g_ProgramDataPath + "\\SystemData";
                // The loaded system is compared by folder name only. For example, a loaded path
                // ending in \SystemData\Plant1 hides the Plant1 entry.
                string strLoaded = SystemName(SSCommon.g_LoadSystemDirectry);
                if (Directory.Exists(directryPath))
                {
                    // If SystemData does not exist, the list stays empty and Delete stays
                    // disabled.
                    foreach (string path in Directory.GetDirectories(directryPath))
                    {
                        // 読込中のシステムは削除対象外
                        string name = SystemName(path);
                        if (SSCommon.IsSettingFileList(path) && File.Exists(DBPath(name)) && !name.Equals(strLoaded))
                        {
                            // Names come from distinct subfolders of one directory, so Add does
                            // not meet a duplicate key here.
                            m_DicFilePaths.Add(name, path);
                            this.cmbSystem.Items.Add(name);
                        }
                    }
                }
                if (this.cmbSystem.Items.Count > 0)
                {
                    this.cmbSystem.SelectedIndex = 0;
                }
                this.btnExe.Enabled = this.cmbSystem.Items.Count > 0;

                this.btnExe.Click += new EventHandler(this.btnExe_Click);
                this.btnCancel.Click += (s, e) => this.Close();

                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SystemDelete::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// システムフォルダ名(区切りは \ と / のどちらでもよい)
        /// </summary>
        private static string SystemName(string strPath)
        {
            // A null path is treated as empty and gives an empty name. With no separator,
            // LastIndexOfAny returns -1 and the whole string is kept. For example, C:\Data\Plant1
            // gives Plant1, and Plant1 also gives Plant1.
            strPath = strPath ?? string.Empty;
            return strPath.Substring(strPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// システムのデータベースファイル
        /// </summary>
        private static string DBPath(string strName)
        {
            // The database sits directly in SystemData next to the system folders, not inside the
            // folder itself.
            return SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + strName + ".db";
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void btnExe_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is checked against the dictionary, so a missing or unknown
                // selection shows an error instead of deleting anything.
                string strName = SSCommon.TryParseString(this.cmbSystem.SelectedItem);
                SSCommon.WriteLog("Response::SystemDelete::" + MethodBase.GetCurrentMethod().Name + "::START [" + strName + "]");
                if (!m_DicFilePaths.ContainsKey(strName))
                {
                    SSCommon.MessageError(MessageCommon.MsgErrSelectNotExists);
                    return;
                }
                // [ReplaceString] in the confirmation text is replaced by the system name; any
                // answer but OK cancels.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfSystemDelete.Replace("[ReplaceString]", strName)) != DialogResult.OK)
                {
                    return;
                }

                // The folder is deleted before the database. If either step throws, the catch
                // resets the cursor and the entry stays in the list.
                Cursor.Current = Cursors.WaitCursor;
                // システムフォルダとデータベース
                SSCommon.DeleteDirectory(m_DicFilePaths[strName]);
                MethodCommon.DeleteFile(DBPath(strName));
                Cursor.Current = Cursors.Default;

                // The name is removed from both the dictionary and the combo box to keep them in
                // step. The first remaining item is then selected, and Delete is disabled once the
                // list is empty.
                m_DicFilePaths.Remove(strName);
                this.cmbSystem.Items.Remove(strName);
                if (this.cmbSystem.Items.Count > 0)
                {
                    this.cmbSystem.SelectedIndex = 0;
                }
                this.btnExe.Enabled = this.cmbSystem.Items.Count > 0;
                SSCommon.MessageComplete(MessageCommon.MsgCompSystemDelete);
            }
            catch (Exception ex)
            {
                // The cursor is reset here because the throw skipped the normal reset.
                Cursor.Current = Cursors.Default;
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::SystemDelete::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
    }
}
