/*
 * Runs the wizard step that uploads setting files to the chosen terminals and records how the user
 * left it. The constructor fills the terminal grid, locks rows that cannot be sent and pre-checks
 * the rest. The start button opens a modal progress message and hands a database connection to
 * UploadThread, which waits out the last associated terminal's reboot time, uploads row by row and
 * marshals each status change back to the UI through ChangeStatus. The worker sets m_Complete,
 * read by the start handler once the progress dialog returns, and the next and cancel buttons set
 * m_CloseMode, which callers read through ClosedMode.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 設定ファイルアップロードダイアログ(ウィザード)
    /// </summary>
    /// <remarks>
    /// Uploads the setting files of the associated stations. The upload waits until the station
    /// associated last has had its reboot time (GetWaitTime of its kind) since the association.
    /// </remarks>
    public partial class SettingFileUploadingDialog : SupportTool.Forms.DialogDisplay
    {
        /// <summary>
        /// 終了状態
        /// </summary>
        public enum CloseMode
        {
            /// <summary>完了(次へ)</summary>
            Complete,
            /// <summary>中止</summary>
            Cancel,
            /// <summary>強制終了</summary>
            Kill
        }

        /// <summary>列 - 状態</summary>
        private const int COL_STATUS = 5;

        /// <summary>終了状態</summary>
        private CloseMode m_CloseMode = CloseMode.Kill;
        /// <summary>最後に対応付けた端末から本ダイアログ表示までの経過(ms)</summary>
        private long m_lLoadSetting;
        /// <summary>最後に対応付けた端末の機種</summary>
        private string m_strLastKind;
        /// <summary>表示からの経過時間</summary>
        private Stopwatch m_Elapsed = Stopwatch.StartNew();
        /// <summary>スレッド</summary>
        private Thread m_Thread;
        /// <summary>全端末成功</summary>
        private bool m_Complete;

        /// <summary>終了状態</summary>
        public CloseMode ClosedMode
        {
            // Stays Kill unless the next or cancel button closed the dialog, so closing by any
            // other route reports Kill.
            get { return m_CloseMode; }
        }

        /// <summary>
        /// Matches ChangeStatus so the worker thread can pass it to Invoke and have the grid
        /// updated on the UI thread.
        /// </summary>
        private delegate void ChangeStatusDelegate(int row, string status);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bolTSearch">端末検索ありのウィザード</param>
        /// <param name="bolNew">新規システム</param>
        /// <param name="lLoadSetting">最後の対応付けからの経過(ms)</param>
        /// <param name="strLastKind">最後に対応付けた端末の機種</param>
        public SettingFileUploadingDialog(bool bolTSearch, bool bolNew, long lLoadSetting, string strLastKind)
        {
            try
            {
                SSCommon.WriteLog("Debug::SettingFileUploadingDialog::" + MethodBase.GetCurrentMethod().Name + "::START: TSearch=[" + bolTSearch + "]");
                // Kept for UploadThread, which adds it to m_Elapsed (running since this object was
                // created) to get the total time passed since the last association.
                m_lLoadSetting = lLoadSetting;
                m_strLastKind = strLastKind;
                InitializeComponent();
                this.Text = LanguageData.CmnMainCaption + " - [" + (bolNew ? LanguageData.DlgTitleWizardStep3 : LanguageData.DlgTitleWizard + " " + LanguageData.UpLoadLblDisplayTitle) + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.UpLoadLblDisplayTitle;
                this.lblText.Text = LanguageData.UpLoadLblText_1;
                this.btnStart.Text = LanguageData.UpLoadBtnStart;
                this.btnNext.Text = LanguageData.DlgCommonBtnNext;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // Fills the grid with TerminalDelete's column layout and the given status header
                // text; ChangeStatus later writes each row's result at COL_STATUS.
                TerminalDelete.FillTerminalGrid(this.gdTerList, LanguageData.DlgGridStatus);
                // Any Transmission other than exactly "IPv4" counts as version 2, and a terminal's
                // NE_IP_VERSION must equal this code for its row to stay sendable.
                string ipVersion = MainDataList.SystemData.Transmission == "IPv4" ? "1" : "2";
                // Starts at Rows.Fixed to skip header rows; each row's number column is the key
                // into TerminalBaseList.
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    TerminalBaseDataList tbData = MainDataList.TerminalBaseList[SSCommon.TryParseString(this.gdTerList.GetData(i, TerminalDelete.COL_NUMBER))];
                    // 対応付けのない端末・IPバージョン違いの端末は送信できない
                    if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, "BI_ASSOCIATION_KEY")) || SSCommon.TBDataListRead(tbData, "NE_IP_VERSION") != ipVersion)
                    {
                        // Locked rows stay unchecked and greyed; UploadThread also skips any row
                        // whose AllowEditing is false, so these rows are never uploaded.
                        this.gdTerList.Rows[i].AllowEditing = false;
                        this.gdTerList.GetCellRange(i, TerminalDelete.COL_SELECT).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                    else
                    {
                        this.gdTerList.SetCellCheck(i, TerminalDelete.COL_SELECT, C1.Win.C1FlexGrid.CheckEnum.Checked);
                    }
                }

                // Next and Cancel record the close mode before closing, which is how callers learn
                // which button ended the step.
                this.btnStart.Click += new EventHandler(this.btnStart_Click);
                this.btnNext.Click += (s, e) => { m_CloseMode = CloseMode.Complete; this.Close(); };
                this.btnCancel.Click += (s, e) => { m_CloseMode = CloseMode.Cancel; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::SettingFileUploadingDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 開始ボタン押下
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            SQLiteConnection conn = null;
            bool blnOwnConn = false;
            try
            {
                SSCommon.WriteLog("Response::SettingFileUploadingDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
                // Any result of zero or less stops the handler before a connection is opened or
                // the worker started.
                if (SSCommon.chkGridSelect(this.gdTerList, TerminalDelete.COL_SELECT, MessageCommon.MsgWarUploadNotSelect, MessageCommon.MsgConfUpload) <= 0)
                {
                    return;
                }
                // The shared connection is reused when present; otherwise one is opened here, and
                // blnOwnConn makes finally close only a connection opened by this handler.
                conn = SQLConst.g_SqlConn;
                if (conn == null)
                {
                    conn = SQLCommon.OpenDataBese(true);
                    blnOwnConn = true;
                }
                // Cleared before the run and again in finally, so the collection is empty
                // afterwards even when the upload throws.
                SSCommon.g_TcpMsgIdPw.Clear();
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileUpload);
                m_Thread = new Thread(new ParameterizedThreadStart(this.UploadThread));
                // The worker starts before ShowDialog, which blocks this handler until the
                // progress form closes; m_Complete is read only after that point.
                m_Thread.Start(conn);
                SSCommon.g_MsgForm.ShowDialog();

                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompUpload);
                }
                else
                {
                    SSCommon.MessageWarning(MessageCommon.MsgCompErrUpload);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                if (blnOwnConn)
                {
                    SQLCommon.CloseDataBese(ref conn);
                }
                SSCommon.WriteLog("Response::SettingFileUploadingDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// アップロードスレッド
        /// </summary>
        /// <param name="args">DB接続</param>
        private void UploadThread(object args)
        {
            try
            {
                SQLiteConnection conn = (SQLiteConnection)args;
                // Assumed true until a terminal returns a non-empty result or an exception occurs.
                m_Complete = true;
                // 最後に対応付けた端末の再起動待ち
                long lWait = SSCommon.GetWaitTime(m_strLastKind) - (m_lLoadSetting + m_Elapsed.ElapsedMilliseconds);
                // No sleep when the last kind is empty or when lWait is zero or negative because
                // enough time has already passed.
                if (!string.IsNullOrEmpty(m_strLastKind) && lWait > 0)
                {
                    Thread.Sleep((int)lWait);
                }

                ErrChkCommon errChk = new ErrChkCommon();
                Stopwatch sw = new Stopwatch();
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    // Skips unchecked rows and the rows locked in the constructor.
                    if (this.gdTerList.GetCellCheck(i, TerminalDelete.COL_SELECT) != C1.Win.C1FlexGrid.CheckEnum.Checked || !this.gdTerList.Rows[i].AllowEditing)
                    {
                        continue;
                    }
                    string strNo = SSCommon.TryParseString(this.gdTerList.GetData(i, TerminalDelete.COL_NUMBER));
                    string strRes;
                    // Only results other than -2 and -1 go on to the upload; -2 marks the row as
                    // needing a change and -1 as failed, and both count as failure below.
                    int iRes = SSCommon.CheckIDPassConsistency(errChk, strNo);
                    if (iRes == -2)
                    {
                        strRes = LanguageData.StChangeRequired;
                    }
                    else if (iRes == -1)
                    {
                        strRes = LanguageData.StGridFailure;
                    }
                    else
                    {
                        // Shows the in-progress status before the upload blocks this thread.
                        this.Invoke(new ChangeStatusDelegate(this.ChangeStatus), i, LanguageData.StGridExec);
                        bool isNoPrivateKeyFileError = false;
                        // One Stopwatch is shared across all rows; the returned string is empty on
                        // success and otherwise becomes the row's status text.
                        strRes = MethodCommon.FileUploadOneBase(conn, (short)ListSettingFileUpload.UploadCommon.UploadKind.SettingFiles, strNo,
                            MainDataList.SupportData.iSettingfileUlThreadMax, sw, ref isNoPrivateKeyFileError);
                    }
                    // Any non-empty result, from the ID check or the upload, marks the whole run
                    // incomplete, but the loop still moves on to the next row.
                    if (!string.IsNullOrEmpty(strRes))
                    {
                        m_Complete = false;
                    }
                    this.Invoke(new ChangeStatusDelegate(this.ChangeStatus), i, string.IsNullOrEmpty(strRes) ? LanguageData.StGridFin : strRes);
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, and the remaining rows keep whatever status
                // they had.
                m_Complete = false;
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs whether the loop finished or threw, passing this thread to ThreadDialogEnd
                // on the UI thread so the end of the run is always handled.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// 状態列の更新
        /// </summary>
        private void ChangeStatus(int row, string status)
        {
            // Reached only through Invoke from UploadThread, so it always runs on the UI thread.
            this.gdTerList.SetData(row, COL_STATUS, status);
        }
    }
}
