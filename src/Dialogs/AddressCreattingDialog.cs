/*
 * Shows the interphone address-book grid as a paged dialog, one window of rows and columns at a
 * time. The constructor zeroes the shared page offsets in SSCommon, builds the first page through
 * MethodCommon, and attaches the grid's own edit and context-menu handlers. Every paging button
 * goes through ChangePage, which saves the shown page first and moves the offset only if that save
 * succeeded. SavePage checks the grid with CheckAddressBook. It then runs SaveAddressBook on a
 * worker thread while a modal count dialog, held in SSCommon.g_MsgForm, keeps the user out of the
 * form until the worker hands back to the UI thread.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 住所録作成ダイアログ(インターホン呼出先)
    /// </summary>
    /// <remarks>
    /// The address-book grid of MethodCommon in its dialog form (DialogType.AddressCreatting),
    /// one page of stations at a time. A page is saved before another page is shown.
    /// </remarks>
    public partial class AddressCreattingDialog : SupportTool.Forms.DialogDisplay
    {
        /// <summary>DB接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>メインフォーム</summary>
        private Parent m_MainForm;
        /// <summary>スレッド</summary>
        private Thread m_Thread;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="mainForm">メインフォーム</param>
        public AddressCreattingDialog(SQLiteConnection SqlConn, Parent mainForm)
        {
            try
            {
                SSCommon.WriteLog("Debug::AddressCreattingDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_SqlConn = SqlConn;
                m_MainForm = mainForm;
                InitializeComponent();
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.AddLblDisplayTitle + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.AddLblDisplayTitle;
                this.lblText.Text = LanguageData.AddLblGridTitle;
                this.btnRowPrev.Text = LanguageData.DlgCommonBtnPrevDisp + " (" + LanguageData.DlgCommonLblDispRows + ")";
                this.btnRowNext.Text = LanguageData.DlgCommonBtnNextDisp + " (" + LanguageData.DlgCommonLblDispRows + ")";
                this.btnColPrev.Text = LanguageData.DlgCommonBtnPrevDisp + " (" + LanguageData.DlgCommonLblDispCols + ")";
                this.btnColNext.Text = LanguageData.DlgCommonBtnNextDisp + " (" + LanguageData.DlgCommonLblDispCols + ")";
                this.btnOk.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                this.gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.gdBase.ScrollBars = ScrollBars.Both;

                // These offsets are static and shared by the paged dialogs, so they are zeroed
                // before the first BuildGrid. This opens the grid at the first rows and columns
                // rather than where an earlier dialog left them.
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
                this.BuildGrid();
                // The Opening subscription below dereferences gdBase.ContextMenuStrip, so the menu
                // is set up before the handlers are attached.
                this.gdBase.InitializeContextMenu();

                // Each committed edit is passed to the grid's CellEditable check with its row,
                // column and the editor's current text.
                this.gdBase.ValidateEdit += (s, e) => this.gdBase.CellEditable(e.Row, e.Col, this.gdBase.Editor.Text);
                this.gdBase.KeyDownEdit += new KeyEditEventHandler(this.gdBase.BaseGrid_KeyDownEdit);
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                this.gdBase.SetupEditor += new RowColEventHandler(this.gdBase.BaseGrid_SetupEditor_Context);
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);
                // Each paging callback moves the shared offset for DialogType.AddressCreatting.
                // Per ChangePage's contract, a false result means the offset changed and the grid
                // must be rebuilt.
                this.btnRowPrev.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeRowsVisible(false, SSConst.DialogType.AddressCreatting));
                this.btnRowNext.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeRowsVisible(true, SSConst.DialogType.AddressCreatting));
                this.btnColPrev.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeColsVisible(false, SSConst.DialogType.AddressCreatting));
                this.btnColNext.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeColsVisible(true, SSConst.DialogType.AddressCreatting));
                // OK closes only after SavePage succeeds, so a failed check leaves the dialog open
                // on the same page. Cancel closes without saving the shown page, but pages already
                // left through the paging buttons were saved on the way.
                this.btnOk.Click += (s, e) => { if (this.SavePage()) { this.Close(); } };
                this.btnCancel.Click += (s, e) => this.Close();
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::AddressCreattingDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so the code creating the dialog never
                // receives a half-initialised form.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 現在の表示位置でグリッドを作成
        /// </summary>
        private void BuildGrid()
        {
            // BuildGrid fills the grid from MethodCommon at the current offsets. The column
            // buttons are then checked against the combined count of TerminalBaseList and
            // IPTerminalList.
            MethodCommon.AddressCreate_InitializeGrid(m_SqlConn, this.gdBase);
            SSCommon.CheckColsDispButton(SSConst.DialogType.AddressCreatting, this.btnColPrev, this.btnColNext,
                MainDataList.TerminalBaseList.Count + MainDataList.IPTerminalList.Count);
        }

        /// <summary>
        /// 表示ページの切替え(現在ページを保存してから)
        /// </summary>
        /// <param name="change">表示位置を変更する処理(false:変更あり)</param>
        private void ChangePage(Func<bool> change)
        {
            try
            {
                // Short-circuit order matters here. change() runs only after the page saved, so
                // the offset never moves away from input that failed the check. If the save fails,
                // or change() returns true because nothing moved (for example, "next" on the last
                // page), the current grid is kept.
                if (this.SavePage() && !change())
                {
                    this.BuildGrid();
                }
            }
            catch (Exception ex)
            {
                // Errors from saving, paging or rebuilding are shown but not rethrown, so the
                // dialog stays open.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 表示ページの入力チェックと保存
        /// </summary>
        /// <returns>true:保存済み</returns>
        private bool SavePage()
        {
            // Commits an open cell editor so the check and the save see the edited text.
            this.gdBase.FinishEditing();
            string strMsg = string.Empty;
            // CheckAddressBook can fail without a message. A warning appears only when strMsg was
            // filled, and the page stays unsaved either way.
            if (!MethodCommon.CheckAddressBook(m_SqlConn, ref strMsg, this.gdBase))
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    SSCommon.MessageWarning(strMsg);
                }
                return false;
            }
            // The count dialog is stored in the shared g_MsgForm before the worker starts, since
            // ThreadDialogEnd is handed the worker when it finishes.
            SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgSaving, string.Empty);
            m_Thread = new Thread(() =>
            {
                try
                {
                    MethodCommon.SaveAddressBook(m_SqlConn, this, this.gdBase);
                }
                catch (Exception ex)
                {
                    // A save error is reported on the worker and not propagated; SavePage still
                    // returns true afterwards.
                    SSCommon.MessageError(this.GetType().Name, "SaveAddressBook", ex);
                }
                finally
                {
                    // Runs in finally, so ThreadDialogEnd is invoked on the UI thread with the
                    // worker on both the success and the error path.
                    this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
                }
            });
            m_Thread.Start();
            // ShowDialog pumps messages, which lets the worker's Invoke run, and blocks SavePage
            // until the count dialog closes.
            SSCommon.g_MsgForm.ShowDialog();
            // true here means the input passed CheckAddressBook, not that SaveAddressBook
            // completed without error.
            return true;
        }
    }
}
