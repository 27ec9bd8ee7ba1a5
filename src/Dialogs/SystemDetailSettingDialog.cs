/*
 * Lets the user renumber the terminals in MainDataList.TerminalBaseList from a grid and applies
 * the renumbering to the database. The constructor fills one row per terminal with its current
 * number in a read-only column and a copy in the only editable column. OK validates every new
 * number, works out an order in which each renumber finds its target number free, and calls
 * SSCommon.ConfigDataNodeNum_UpDate for each pair in that order. The caller reads the applied
 * pairs from ChangeNodeNoList and the outcome from ClosedMode after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム詳細設定ダイアログ(端末番号の変更)
    /// </summary>
    public partial class SystemDetailSettingDialog : SupportTool.Forms.DialogDisplay
    {
        /// <summary>列 - 現在の端末番号</summary>
        private const int COL_NUMBER = 0;
        /// <summary>列 - 変更後の端末番号</summary>
        private const int COL_NEW_NUMBER = 1;

        /// <summary>DB接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>メインフォーム</summary>
        private Parent m_MainForm;
        /// <summary>終了状態(システム構成ダイアログと共通)</summary>
        private SystemConfigDialog.CloseMode m_CloseMode = SystemConfigDialog.CloseMode.Kill;
        /// <summary>変更前の端末番号 → 変更後の端末番号</summary>
        private Dictionary<string, string> m_ChangeNodeNoList = new Dictionary<string, string>();

        /// <summary>終了状態</summary>
        public SystemConfigDialog.CloseMode ClosedMode
        {
            // Starts as Kill and is changed only by OK or Cancel, so closing the window by its
            // frame reports Kill.
            get { return m_CloseMode; }
        }

        /// <summary>変更前の端末番号 → 変更後の端末番号</summary>
        public Dictionary<string, string> ChangeNodeNoList
        {
            // Empty after Cancel or a rejected entry; each pair is added right after its database
            // update returns.
            get { return m_ChangeNodeNoList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="mainForm">メインフォーム</param>
        public SystemDetailSettingDialog(SQLiteConnection SqlConn, Parent mainForm)
        {
            try
            {
                SSCommon.WriteLog("Debug::SystemDetailSettingDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_SqlConn = SqlConn;
                m_MainForm = mainForm;
                InitializeComponent();
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.SystemDetailSettingFormTitle + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.SystemDetailSettingTitle;
                this.lblText.Text = LanguageData.SystemDetailSettingSelectMsg;
                this.btnExe.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // Both number columns use the BI_NODE_NO caption and width; the array length (5)
                // also sets the column count, so indices 2 to 4 in the row loop match the last
                // three keys.
                string[] keys = { "BI_NODE_NO", "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE" };
                // Count and Fixed of 1 leave only the header row, and Cols.Fixed 0 makes every
                // column a normal column.
                this.gdTerList.Rows.Count = 1;
                this.gdTerList.Rows.Fixed = 1;
                this.gdTerList.Cols.Fixed = 0;
                this.gdTerList.Cols.Count = keys.Length;
                for (int i = 0; i < keys.Length; i++)
                {
                    this.gdTerList.SetData(0, i, MainDataList.HeaderCaptions[keys[i]].Code5);
                    this.gdTerList.Cols[i].Width = MainDataList.HeaderStyles[keys[i]].Width;
                    this.gdTerList.Cols[i].AllowEditing = (i == COL_NEW_NUMBER);
                    // BaseGrid gives its first columns the title colour, which BeforeEdit treats as read-only.
                    this.gdTerList.Cols[i].StyleNew.BackColor = (i == COL_NEW_NUMBER) ? SSConst.m_ColorEditable : SSConst.m_TitleGridColor;
                }
                this.gdTerList.ScrollBars = ScrollBars.Both;
                // Both number cells start equal, so a row the user leaves alone yields no change.
                foreach (string strNo in MainDataList.TerminalBaseList.Keys)
                {
                    TerminalBaseDataList tbData = MainDataList.TerminalBaseList[strNo];
                    this.gdTerList.Rows.Add();
                    // Rows.Add appends at the end, so the new row is always the last one.
                    int iRow = this.gdTerList.Rows.Count - 1;
                    this.gdTerList.SetData(iRow, COL_NUMBER, strNo);
                    this.gdTerList.SetData(iRow, COL_NEW_NUMBER, strNo);
                    this.gdTerList.SetData(iRow, 2, SSCommon.TBDataListRead(tbData, "BI_DEVICE_NAME"));
                    this.gdTerList.SetData(iRow, 3, SSCommon.TBDataListRead(tbData, "BI_LOCATION"));
                    // The stored device type is shown through its compatible type name.
                    this.gdTerList.SetData(iRow, 4, Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tbData, "BI_DEVICE_TYPE")));
                }

                this.btnExe.Click += new EventHandler(this.btnExe_Click);
                // Cancel records its own mode before closing, so the caller can tell it apart from
                // a frame close, which leaves Kill.
                this.btnCancel.Click += (s, e) => { m_CloseMode = SystemConfigDialog.CloseMode.Cancel; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SystemDetailSettingDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown, so whoever creates the dialog gets the
                // exception instead of a dialog.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// OKボタン押下(入力チェック後、端末番号を変更する)
        /// </summary>
        private void btnExe_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::SystemDetailSettingDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
                // Commits a cell still in edit so its typed value is read below.
                this.gdTerList.FinishEditing();
                ErrChkCommon cErrChk = new ErrChkCommon();
                Dictionary<string, string> changes = new Dictionary<string, string>();
                List<string> newNumbers = new List<string>();
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    string strOld = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_NUMBER));
                    // Only the new number is trimmed; the old one is read exactly as the
                    // constructor wrote it.
                    string strNew = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_NEW_NUMBER)).Trim();
                    // The number must be digits only and pass the BI_NODE_NO input check; " 12 "
                    // passes after trimming, while "1a" or an empty cell fails, selects that cell
                    // and changes nothing.
                    if (!Regex.IsMatch(strNew, "^[0-9]+$") || !cErrChk.IsInputItem("BI_NODE_NO", strNew, false))
                    {
                        this.gdTerList.Select(i, COL_NEW_NUMBER);
                        SSCommon.MessageWarning(LanguageData.SystemDetailSettingMsgNumeric);
                        return;
                    }
                    // Every row adds its new number, unchanged rows included, so a number kept by
                    // one row cannot be taken by another; numbers already in IPTerminalList are
                    // refused too.
                    if (newNumbers.Contains(strNew) || MainDataList.IPTerminalList.ContainsKey(strNew))
                    {
                        this.gdTerList.Select(i, COL_NEW_NUMBER);
                        SSCommon.MessageWarning(LanguageData.SystemDetailSettingMsgDuplicate);
                        return;
                    }
                    newNumbers.Add(strNew);
                    // Unchanged rows are checked above but never updated.
                    if (strOld != strNew)
                    {
                        changes.Add(strOld, strNew);
                    }
                }

                // Each renumber needs its target free, so a number is moved only after its
                // current holder has been moved away. A closed cycle cannot be done in place.
                HashSet<string> occupied = new HashSet<string>(MainDataList.TerminalBaseList.Keys);
                // Holds the old numbers in the order they can be applied; no update runs until the
                // whole order is known.
                List<string> order = new List<string>();
                while (order.Count < changes.Count)
                {
                    // Picks the first pending pair whose target is not held; with terminals 1 and
                    // 2 and changes 1→2, 2→3, the first pass takes 2 (3 is free), after which 2 is
                    // free and 1 follows, giving the order 2, 1.
                    string strOld = changes.Keys.FirstOrDefault(k => !order.Contains(k) && !occupied.Contains(changes[k]));
                    // No candidate means every remaining target is held by another pending pair, a
                    // cycle such as 1→2 with 2→1, so the warning is shown and nothing has been
                    // written yet.
                    if (strOld == null)
                    {
                        SSCommon.MessageWarning(LanguageData.SystemDetailSettingMsgDuplicate);
                        return;
                    }
                    // The old number becomes free and the new one held, as they will be once this
                    // pair is applied.
                    occupied.Remove(strOld);
                    occupied.Add(changes[strOld]);
                    order.Add(strOld);
                }
                // If one update throws, the pairs applied before it stay applied and stay in
                // ChangeNodeNoList, and the dialog stays open.
                foreach (string strOld in order)
                {
                    SSCommon.ConfigDataNodeNum_UpDate(m_SqlConn, strOld, changes[strOld], true, true);
                    m_ChangeNodeNoList.Add(strOld, changes[strOld]);
                }
                // Called once after all renumbers, not once per pair.
                SSCommon.RefreshConsNumber();
                m_CloseMode = SystemConfigDialog.CloseMode.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown; the dialog stays open and the close mode
                // keeps its value.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every exit, the early returns after a warning included.
                SSCommon.WriteLog("Response::SystemDetailSettingDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
    }
}
