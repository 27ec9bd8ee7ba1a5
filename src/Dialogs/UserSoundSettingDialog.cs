/*
 * Puts one chosen WAV file into a single sound number on the visible terminal rows of the
 * user-sound grid. The constructor stores the grid and the page's first number, and lists the
 * visible terminal rows in a checklist whose item index maps to a grid row through m_ListRows.
 * btnRefer_Click fills in the file path. btnOK_Click checks the file, the name and each terminal,
 * and writes the name and path into the chosen slot's columns. It then marks those rows as edited
 * and returns them through TermRows and LeftKey.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// ユーザーサウンド一括登録ダイアログ
    /// </summary>
    /// <remarks>
    /// 音声ファイルを1つ選び、表示中のページ(開始～終了番号)の1つの番号へ、選んだ端末の行にまとめて入れる。
    /// 入れた行と列は TermRows / LeftKey で返し、重複検査は呼出し元(ユーザーサウンド画面)が行う。
    /// </remarks>
    public partial class UserSoundSettingDialog : DialogDisplay
    {
        /// <summary>データ行の開始(ユーザーサウンド画面の固定行数)</summary>
        private const int ROWS_FIXED = 4;

        /// <summary>ユーザーサウンド画面の一覧</summary>
        private BaseGrid m_Grid;
        /// <summary>表示中ページの先頭番号</summary>
        private int m_StartPosition;
        /// <summary>端末一覧の各項目に対応する行</summary>
        private List<int> m_ListRows = new List<int>();

        /// <summary>
        /// 登録した端末の行
        /// </summary>
        public List<int> TermRows { get; private set; }

        /// <summary>
        /// 登録したサウンド名の列名
        /// </summary>
        public string LeftKey { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="personalForm">ユーザーサウンド画面</param>
        /// <param name="startPosition">表示中ページの先頭番号</param>
        /// <param name="endPosition">表示中ページの最終番号</param>
        public UserSoundSettingDialog(ChildDisplay personalForm, int startPosition, int endPosition)
        {
            try
            {
                InitializeComponent();
                // The cast throws if the screen is not a ListUserSound. The catch below reports
                // that and rethrows, so the caller gets the failure.
                m_Grid = ((ListUserSound)personalForm).gdBase;
                m_StartPosition = startPosition;
                // Starts as an empty list, so a caller that reads TermRows after a cancel gets an
                // empty list rather than null.
                TermRows = new List<int>();
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleUserSound + "]";
                this.lblTitle.Text = LanguageData.UserSoundLblDisplayTitle;
                this.lblSelectFile.Text = LanguageData.UserSoundLblSelectFile;
                this.lblSelectIndex.Text = LanguageData.UserSoundLblSelectIndex;
                this.lblIndexNumber.Text = LanguageData.UserSoundLblIndexNumber;
                this.lblNumberRange.Text = LanguageData.UserSoundLblNumberRange;
                this.lblSelectTerm.Text = LanguageData.UserSoundLblSelectTerm;
                this.btnRefer.Text = LanguageData.SettingComBtnRefer;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                this.numIndex.Minimum = startPosition;
                // Math.Max keeps the range valid when endPosition is below startPosition. With
                // start 11 and end 10 the range is 11 to 11, so only 11 can be chosen.
                this.numIndex.Maximum = Math.Max(startPosition, endPosition);

                // 画面に表示中の端末の行
                for (int row = ROWS_FIXED; row < m_Grid.Rows.Count; row++)
                {
                    // The node number is read as text so it can be looked up in TerminalBaseList.
                    string strNo = SSCommon.TryParseString(m_Grid.GetData(row, "BI_NODE_NO"));
                    // Hidden rows, and rows whose node number is not a known terminal, are left
                    // out, so only terminals in the current view can be chosen.
                    if (m_Grid.Rows[row].Visible && MainDataList.TerminalBaseList.ContainsKey(strNo))
                    {
                        // m_ListRows and clbTerminal.Items grow together, so checklist item n
                        // always stands for grid row m_ListRows[n].
                        m_ListRows.Add(row);
                        // Each item shows the node number and the device name, separated by a
                        // space.
                        this.clbTerminal.Items.Add(strNo + " " + SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], "BI_DEVICE_NAME"));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so construction fails for the caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 参照ボタン: 音声ファイルを選びます。
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileName = string.Empty;
                // Opens in the last-used sound folder with the WAV filter, and strFileName
                // receives the chosen path.
                if (DialogResult.OK == SSCommon.DispOpenFileDialog(LanguageData.DlgTitleSoundSelect, LanguageData.DlgFilterWavSelectDialog,
                    MainDataList.SupportData.BefSoundDirectory, ref strFileName, true, ".wav"))
                {
                    // The folder is remembered and written to the settings file at once, so it is
                    // kept even if this dialog is then cancelled.
                    MainDataList.SupportData.BefSoundDirectory = Path.GetDirectoryName(strFileName);
                    SSCommon.WriteSupportSoftSettingFile();
                    // The path box is read-only, so the file name only gets there through this
                    // button.
                    this.txtFile.Text = strFileName;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so the dialog stays open.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// OKボタン: ファイルを検査し、選んだ端末の行の指定番号へ入れます。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileName = this.txtFile.Text;
                // An empty path, when no file has been chosen yet, also fails this test and shows
                // the same warning.
                if (!File.Exists(strFileName))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundNotFile);
                    return;
                }
                if (0 == this.clbTerminal.CheckedIndices.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSelectTerNotSelect);
                    return;
                }
                // サウンド名は拡張子を除いたファイル名
                string strSoundName = Path.GetFileNameWithoutExtension(strFileName);
                ErrChkCommon errChk = new ErrChkCommon();
                // IsUnjustString returns a message when the name is not allowed, and null or empty
                // when it passes.
                string strErr = errChk.IsUnjustString(strSoundName);
                if (!string.IsNullOrEmpty(strErr))
                {
                    SSCommon.MessageWarning(strErr);
                    return;
                }
                // The name must also meet the input rule of the sound-name field.
                if (!errChk.IsInputItem("SI_USR_SOUND_SET_NAME", strSoundName))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundFormatNg);
                    return;
                }

                // The slot is the number's position within the shown page, zero-filled to the
                // width of the largest allowed sound number. With start 11 and 13 chosen, the slot
                // is 3, written "03" when that width is 2.
                string strSlot = SSCommon.ZeroFillFormat((int)this.numIndex.Value - m_StartPosition + 1,
                    SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput));
                // Both column keys share the slot suffix, for example SI_USR_SOUND_SET_NAME_03 and
                // SI_USR_SOUND_SET_FNAME_03.
                string strNameKey = "SI_USR_SOUND_SET_NAME_" + strSlot;
                string strFNameKey = "SI_USR_SOUND_SET_FNAME_" + strSlot;
                List<int> rows = new List<int>();
                foreach (int index in this.clbTerminal.CheckedIndices)
                {
                    // The checked item index is mapped back to its grid row through m_ListRows.
                    int row = m_ListRows[index];
                    // 選択できない番号(灰色)の端末は入れない
                    if (m_Grid.GetCellRange(row, m_Grid.Cols["SI_USR_SOUND_SET_FNAME_BTN_" + strSlot].Index).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                    {
                        continue;
                    }
                    // The device type of the row's terminal picks the key name that WavFileCheck
                    // tests the file against, so one file can pass for one terminal and fail for
                    // another.
                    string strKeyName = MainDataList.DeviceTypes[SSCommon.TBDataListRead(MainDataList.TerminalBaseList[
                        SSCommon.TryParseString(m_Grid.GetData(row, "BI_NODE_NO"))], "BI_DEVICE_TYPE")].KeyName;
                    bool isOverSize = false;
                    if (!SSCommon.WavFileCheck(strFileName, strKeyName, ref isOverSize))
                    {
                        // isOverSize tells a size failure apart from a format failure, which picks
                        // the warning.
                        SSCommon.MessageWarning(isOverSize ? MessageCommon.MsgWarUserSoundVolumeNg : MessageCommon.MsgWarUserSoundFormatNg);
                        // One failing terminal ends the whole operation before any grid cell
                        // changes, because cells are written only in the loop below.
                        return;
                    }
                    rows.Add(row);
                }

                // Second pass: only rows that passed every check are written, so either all chosen
                // rows change or none do.
                foreach (int row in rows)
                {
                    m_Grid.SetData(row, strNameKey, strSoundName);
                    m_Grid.SetData(row, strFNameKey, strFileName);
                    // Both cells get the editing colour, marking the changed values on the grid.
                    m_Grid.GetCellRange(row, m_Grid.Cols[strNameKey].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                    m_Grid.GetCellRange(row, m_Grid.Cols[strFNameKey].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                    // The row is flagged as edited, and the global edit flag is raised along with
                    // it.
                    m_Grid.SetData(row, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
                // TermRows and LeftKey are set only on success. If every checked terminal was
                // skipped as greyed out, rows is empty and the result is still OK.
                TermRows = rows;
                LeftKey = strNameKey;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
