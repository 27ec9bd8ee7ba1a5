/*
 * Base screen that lists every terminal and runs a per-terminal job against the ones the user
 * ticks. A derived screen calls InitializeList once to fill the grid and attach handlers, then
 * calls ExecSelected with a callback that does the work for one device number. ExecSelected runs
 * that callback on a worker thread through RunWithTransDialog, which keeps a modal sending dialog
 * open until the worker ends. Results reach the grid through ChangeStatus via Invoke, and
 * gdBase_CellChanged colours them. SendTcpRetry and GetTerminalAddress are static helpers for the
 * callbacks, sharing the global ID/PW store in SSCommon.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 端末一覧から選んだ端末へ通信する画面の基底(時刻設定、SIFファイルのアップロード・ダウンロード)
    /// </summary>
    /// <remarks>
    /// 一覧は設定ファイルのアップロード画面と同じ列(選択、機器番号、名称、設置場所、機種、ステータス)。
    /// 関連付けのない端末と、システムと IP バージョンの違う端末は選択できない。
    /// </remarks>
    public partial class TerminalListDisplay : ChildDisplay
    {
        /// <summary>Grid列番号【選択】</summary>
        protected const int COL_SELECT = 0;
        /// <summary>Grid列番号【機器番号】</summary>
        protected const int COL_NUMBER = 1;
        /// <summary>Grid列番号【機器名】</summary>
        protected const int COL_NAME = 2;
        /// <summary>Grid列番号【設置場所】</summary>
        protected const int COL_LOCATION = 3;
        /// <summary>Grid列番号【機種】</summary>
        protected const int COL_DEVICE_TYPE = 4;
        /// <summary>Grid列番号【ステータス】</summary>
        protected const int COL_STATUS = 5;

        /// <summary>
        /// Lets the worker thread hand row status updates to ChangeStatus on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void ChangeStatusDelegate(int row, string status);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TerminalListDisplay()
        {
            // Only builds the controls; texts, grid columns, rows and event handlers come from
            // InitializeList, which a derived screen must call.
            InitializeComponent();
        }

        /// <summary>
        /// 文字列と一覧の初期化
        /// </summary>
        /// <param name="strTitle">画面タイトル</param>
        /// <param name="strText">一覧上の説明</param>
        /// <param name="strFormTitle">ウィンドウ名</param>
        protected void InitializeList(string strTitle, string strText, string strFormTitle)
        {
            // Sets a base 9pt font on every control first, so the larger title and list-header
            // fonts below override it.
            foreach (Control ctl in this.Controls)
            {
                ctl.Font = new Font(SSCommon.g_DefaultFont, 9F);
            }
            lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
            lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
            gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9F);
            lblTitle.Text = strTitle;
            lblSelect.Text = strText;
            lblTerList.Text = LanguageData.DlgCommonLblTermList;
            lblTerList.BackColor = SSConst.m_TitleGridColor;
            lblSelectKind.Text = LanguageData.DownLoadLblText_2;
            btnAllSelect.Text = LanguageData.DlgCommonBtnBulkSelect;
            btnAllRelease.Text = LanguageData.DlgCommonBtnBulkRelease;
            // With form title "A" and system name "S", Text becomes "A] - [" followed by the
            // system-name label and "S".
            this.Text = strFormTitle + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

            // One fixed header row and no fixed or frozen columns; terminal rows are appended
            // below the header.
            gdBase.Rows.Count = 1;
            gdBase.Rows.Fixed = 1;
            gdBase.Cols.Count = 6;
            gdBase.Cols.Fixed = 0;
            gdBase.Cols.Frozen = 0;
            // The key order matches the COL_ constants, so keys[col] names, sizes and captions
            // column col; the status column alone takes its caption from LanguageData.
            string[] keys = { "CONS_SELECT", "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE", "UPLOAD_STATUS" };
            for (int col = 0; col < keys.Length; col++)
            {
                gdBase.Cols[col].Name = keys[col];
                gdBase.Cols[col].Width = MainDataList.HeaderStyles[keys[col]].Width;
                gdBase.SetData(0, col, COL_STATUS == col ? LanguageData.DlgGridStatus : MainDataList.HeaderCaptions[keys[col]].Code5);
                // Only the select column is editable; the others are read-only and get the title
                // colour.
                gdBase.Cols[col].AllowEditing = (COL_SELECT == col);
                gdBase.Cols[col].StyleNew.BackColor = COL_SELECT == col ? SSConst.m_ColorEditable : SSConst.m_TitleGridColor;
            }
            gdBase.Cols[COL_SELECT].DataType = typeof(bool);
            gdBase.ScrollBars = ScrollBars.Both;

            // Any transmission setting other than "IPv4" maps to "2", and a terminal is selectable
            // only when its NE_IP_VERSION equals this value.
            string ipVersion = MainDataList.SystemData.Transmission == "IPv4" ? "1" : "2";
            foreach (TerminalBaseDataList tBaseData in MainDataList.TerminalBaseList.Values)
            {
                // The row index is taken before Add, so the first terminal lands on row 1, just
                // under the header.
                int row = gdBase.Rows.Count;
                gdBase.Rows.Add();
                gdBase.SetData(row, COL_NUMBER, SSCommon.TBDataListRead(tBaseData, "BI_NODE_NO"));
                gdBase.SetData(row, COL_NAME, SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_NAME"));
                gdBase.SetData(row, COL_LOCATION, SSCommon.TBDataListRead(tBaseData, "BI_LOCATION"));
                gdBase.SetData(row, COL_DEVICE_TYPE, Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE")));
                gdBase.SetData(row, COL_STATUS, LanguageData.StGridNotExec);
                // 関連付けのない端末、IP バージョンの違う端末は選択不可
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY"))
                    || SSCommon.TBDataListRead(tBaseData, "NE_IP_VERSION") != ipVersion)
                {
                    // A locked row can't be ticked, and ExecSelected also skips rows whose
                    // AllowEditing is false.
                    gdBase.Rows[row].AllowEditing = false;
                    gdBase.GetCellRange(row, COL_SELECT).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                }
            }

            // The first device type is preselected only when the list has items, since
            // SelectedIndex 0 on an empty combo would throw.
            cmbDeviceType.Items.AddRange(ComboBoxItems.DeviceTypes.Values.ToArray());
            if (0 < cmbDeviceType.Items.Count)
            {
                cmbDeviceType.SelectedIndex = 0;
            }

            // Handlers are attached here, not in the constructor, so a second InitializeList call
            // would attach them twice and append the terminal rows again.
            SSCommon.g_CheckClick = false;
            btnAllSelect.Click += new EventHandler(this.btnAll_Click);
            btnAllRelease.Click += new EventHandler(this.btnAll_Click);
            gdBase.CellChanged += new RowColEventHandler(this.gdBase_CellChanged);
            gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
            // The check and click handlers are BaseGrid's own, hooked to this grid.
            gdBase.CellChecked += new RowColEventHandler(gdBase.BaseGrid_CellChecked);
            gdBase.Click += new EventHandler(gdBase.BaseGrid_SelectClick);
            gdBase.SetColsTextAlign();
            SSCommon.SetControlText(this.Controls, this.Name);
        }

        /// <summary>
        /// 選択した端末ごとに処理を実行します(送信中ダイアログを出し、別スレッドで順に実行)。
        /// </summary>
        /// <param name="strSelMsg">未選択時の警告</param>
        /// <param name="strConfMsg">実行確認(null は確認なし)</param>
        /// <param name="strTransMsg">送信中メッセージ</param>
        /// <param name="exec">端末ごとの処理(接続, 機器番号)。失敗時はステータス文字列、成功時は空文字を返す</param>
        /// <returns>実行しなかったとき null、全端末成功で true</returns>
        protected bool? ExecSelected(string strSelMsg, string strConfMsg, string strTransMsg, Func<SQLiteConnection, string, string> exec)
        {
            // Declared outside the try so the finally can close the connection on every path,
            // including an exception in the worker setup.
            SQLiteConnection SqlConn = null;
            try
            {
                // Keys are grid rows and values device numbers, gathered from ticked rows that are
                // still editable.
                Dictionary<int, string> rows = new Dictionary<int, string>();
                for (int row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                {
                    if (gdBase.GetCellCheck(row, COL_SELECT) == CheckEnum.Checked && gdBase.Rows[row].AllowEditing)
                    {
                        rows.Add(row, SSCommon.TryParseString(gdBase.GetData(row, COL_NUMBER)));
                    }
                }
                // With nothing ticked, the warning is shown and null is returned before any
                // confirmation or connection.
                if (0 == rows.Count)
                {
                    SSCommon.MessageWarning(strSelMsg);
                    return null;
                }
                // A null confirmation text skips the prompt; Cancel returns null with the grid
                // untouched.
                if (strConfMsg != null && DialogResult.Cancel == SSCommon.MessageConfirm(strConfMsg))
                {
                    return null;
                }
                // Every row, ticked or not, is reset to not-executed so old results don't remain.
                for (int row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                {
                    gdBase.SetData(row, COL_STATUS, LanguageData.StGridNotExec);
                }

                // The ID/PW store is cleared before the run and again in the finally, so stored
                // credentials don't carry over from another run.
                SSCommon.g_TcpMsgIdPw.Clear();
                SqlConn = SQLCommon.OpenDataBese(true);
                // The worker closure uses this copy of the opened connection.
                SQLiteConnection conn = SqlConn;
                bool blnComplete = true;
                // This call blocks until the dialog closes after the worker ends, so blnComplete
                // holds its final value at the return.
                RunWithTransDialog(this, strTransMsg, () =>
                {
                    foreach (KeyValuePair<int, string> pair in rows)
                    {
                        Invoke(new ChangeStatusDelegate(ChangeStatus), pair.Key, LanguageData.StGridExec);
                        // Starts as failure, so a thrown exception leaves the row marked failed,
                        // and that counts against blnComplete.
                        string strRes = LanguageData.StGridFailure;
                        try
                        {
                            strRes = exec(conn, pair.Value);
                        }
                        catch (Exception ex)
                        {
                            SSCommon.WriteLog("Exception::" + this.GetType().Name + "::ExecSelected::" + ex);
                        }
                        // Example: if exec returns "" for row 1 and "X" for row 2, row 1 shows the
                        // finished text, row 2 shows "X", and blnComplete ends false.
                        blnComplete &= string.IsNullOrEmpty(strRes);
                        Invoke(new ChangeStatusDelegate(ChangeStatus), pair.Key, string.IsNullOrEmpty(strRes) ? LanguageData.StGridFin : strRes);
                    }
                });
                // True only when exec returned null or empty for every selected row.
                return blnComplete;
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        /// <summary>
        /// 送信中ダイアログを出し、閉じるまでの間に別スレッドで処理を実行します。
        /// </summary>
        /// <param name="owner">ダイアログの親</param>
        /// <param name="strTransMsg">送信中メッセージ</param>
        /// <param name="work">処理(例外はログに残す)</param>
        internal static void RunWithTransDialog(Form owner, string strTransMsg, Action work)
        {
            // The finally disposes the shared dialog and clears SSCommon.g_MsgForm even if showing
            // it fails.
            try
            {
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(owner, MessageCommon.MsgTrans, strTransMsg);
                // Set to null first so the lambda can pass its own thread to ThreadDialogEnd.
                Thread thread = null;
                thread = new Thread(() =>
                {
                    try
                    {
                        work();
                    }
                    catch (Exception ex)
                    {
                        SSCommon.WriteLog("Exception::" + owner.GetType().Name + "::RunWithTransDialog::" + ex);
                    }
                    finally
                    {
                        // Runs after work ends, whether it succeeded or threw, and is marshalled
                        // to the owner's UI thread.
                        owner.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), thread);
                    }
                });
                // Started before ShowDialog; the modal loop of the dialog keeps handling the
                // worker's Invoke calls while it waits.
                thread.Start();
                SSCommon.g_MsgForm.ShowDialog();
            }
            finally
            {
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 端末の通信先アドレス(システムの通信方式に応じて IPv4 / IPv6)
        /// </summary>
        internal static string GetTerminalAddress(TerminalBaseDataList tBaseData)
        {
            // Uses the same "IPv4" test as InitializeList; any other setting reads the IPv6
            // address.
            return SSCommon.TBDataListRead(tBaseData, MainDataList.SystemData.Transmission.Equals("IPv4")
                ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR");
        }

        /// <summary>
        /// 端末へ要求を送り応答を受けます。認証で失敗したら管理者ID・PASSを更新して一度だけ再送します。
        /// </summary>
        /// <param name="strNo">機器番号</param>
        /// <param name="createMsg">要求メッセージの作成(再送時にも作り直す)</param>
        /// <param name="messageType">メッセージ種別</param>
        /// <param name="strRes">正常応答のコマンド番号</param>
        /// <param name="strResult">応答</param>
        /// <returns>正常応答を受けたとき true</returns>
        internal static bool SendTcpRetry(string strNo, Func<NetworkCommon, byte[]> createMsg, TransConst.MessageType messageType, string strRes, ref string[] strResult)
        {
            // The indexer throws when strNo isn't in TerminalBaseList.
            TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
            string strIPAddress = GetTerminalAddress(tBaseData);
            NetworkCommon net = new NetworkCommon();
            // createMsg is called for each send, so the resend gets a message rebuilt after the
            // credentials change.
            bool bRet = net.IsSendRecieveTcpMsgRetry(strIPAddress, createMsg(net), messageType, strRes, ref strResult);
            if (bRet)
            {
                // On success the terminal's ID/PW are recorded in the shared store.
                SSCommon.SetTcpMsgIdPw(tBaseData);
            }
            else if (SSCommon.SetAdminIdPw(tBaseData, strNo, ref strResult))
            {
                // The single resend runs only when SetAdminIdPw returns true, and it overwrites
                // strResult.
                bRet = net.IsSendRecieveTcpMsgRetry(strIPAddress, createMsg(net), messageType, strRes, ref strResult);
            }
            return bRet;
        }

        /// <summary>
        /// ステータスを変更する(スレッド処理用)
        /// </summary>
        private void ChangeStatus(int row, string status)
        {
            gdBase.SetData(row, COL_STATUS, status);
            // The true argument asks the grid to bring the changed status cell into view.
            gdBase.Select(gdBase.GetCellRange(row, COL_STATUS), true);
        }

        /// <summary>
        /// ステータス(完了/失敗)の文字色
        /// </summary>
        private void gdBase_CellChanged(object sender, RowColEventArgs e)
        {
            try
            {
                // Header rows and other columns are ignored, so only status texts are coloured.
                if (COL_STATUS != e.Col || e.Row < gdBase.Rows.Fixed)
                {
                    return;
                }
                string strCellData = SSCommon.TryParseString(gdBase.GetData(e.Row, e.Col));
                Color color = StatusCommon.ColorDefault;
                // The finished text gets the finished colour; failure, change-required and
                // certificate-error texts get the failure colour; anything else the default.
                if (strCellData.Equals(LanguageData.StGridFin))
                {
                    color = StatusCommon.ColorFin;
                }
                else if (strCellData.Equals(LanguageData.StGridFailure) || strCellData.Equals(LanguageData.StChangeRequired)
                    || strCellData.Equals(LanguageData.StCertificateError))
                {
                    color = StatusCommon.ColorFailure;
                }
                gdBase.GetCellRange(e.Row, e.Col).StyleNew.ForeColor = color;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 選択行の端末を親画面の機種表示に渡します。
        /// </summary>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // A header row gives an empty number; otherwise the number of the current row goes
                // into the global and the parent screen's device type label.
                SSCommon.g_TerminalNumber = gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen
                    ? SSCommon.TryParseString(gdBase.GetData(gdBase.Row, COL_NUMBER)) : string.Empty;
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括選択・一括解除ボタン
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves both buttons: sender == btnAllSelect picks select, otherwise
                // release, limited to the device type chosen in the combo.
                SSCommon.btnAllSetAsso(gdBase, SSCommon.TryParseString(cmbDeviceType.SelectedItem), sender == btnAllSelect,
                    COL_SELECT, COL_NUMBER, COL_DEVICE_TYPE);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Scroll位置を初期化
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // Scrolls back to the top-left, and focus on the title keeps the panel from
                // scrolling to another control.
                AutoScrollPosition = new Point(0, 0);
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown after the message so the caller also sees the failure.
                throw;
            }
        }
    }
}
