/*
 * Shows every terminal in a grid, lets the user check rows (one by one or in bulk by device type),
 * and then initializes the checked terminals over TCP and updates the SQLite database. Both
 * buttons follow the same order: the click handler starts InitThread behind a modal dialog, which
 * queues one InitializeStartCallback per checked row on the thread pool and waits for all of them,
 * then starts DeleteThread behind a count dialog to write the results. State shared across threads
 * includes m_DelTerm (node numbers that succeeded), eThreadCntList (node numbers in flight, used
 * to throttle), m_Complete (the overall result) and m_Thread. Workers change the grid only through
 * Invoke, so ChangeStatus and ChangeSelect run on the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;

namespace SupportTool.Displays
{
    /// <summary>
    /// 端末一覧-一括端末初期化の制御クラスです。
    /// </summary>
    public partial class ListInitialize : ChildDisplay
    {
        /// <summary>
        /// The background thread currently running, either InitThread or DeleteThread. The click
        /// handlers poll until it is null before starting the next one, and each thread's finally
        /// block sets it back to null.
        /// </summary>
        Thread m_Thread;

        /// <summary>
        /// 端末一覧編集の処理完了フラグです。
        /// </summary>
        private bool m_Complete = true;

        /// <summary>
        /// 削除実行する端末情報のリストです。
        /// </summary>
        private List<string> m_DelTerm = new List<string>();

        /// <summary>
        /// グリッド設定-行総数です。
        /// </summary>
        private int m_RowCnt;

        /// <summary>
        /// グリッド設定-行総数(初期値)です。
        /// </summary>
        private int m_RowMax;

        /// <summary>
        /// 選択対象数です。
        /// </summary>
        private int m_iTermChkCnt = 0;

        /// <summary>
        /// グリッドスレッドカウントのリストです。
        /// </summary>
        private static List<string> eThreadCntList
        {
            // The lock covers only fetching the list reference. The list itself is one static
            // instance, so the code that adds to it or removes from it in InitThread and
            // InitializeStartCallback takes m_lockThreadCntObject itself.
            get { lock (m_lockThreadCntObject) { return m_ThreadCntList; } }
            set { lock (m_lockThreadCntObject) { m_ThreadCntList = value; } }
        }

        /// <summary>
        /// スレッド書き込みオブジェクトです。
        /// </summary>
        private static List<string> m_ThreadCntList = new List<string>();

        /// <summary>
        /// スレッドカウントのロックオブジェクトです。
        /// </summary>
        private static object m_lockThreadCntObject = new object();

        /// <summary>
        /// スレッド書き込みのロックオブジェクトです。
        /// </summary>
        private static object m_lockThreadWriteObject = new object();

        #region 定数
        /// <summary>
        /// グリッド設定-行数デフォルト値です。
        /// </summary>
        private const int ROWS_COUNT = 1;

        /// <summary>
        /// グリッド設定-列数デフォルト値です。
        /// </summary>
        private const int COLS_COUNT = 6;

        /// <summary>
        /// グリッド設定-固定行デフォルト値です。
        /// </summary>
        private const int ROWS_FIEXD = 1;

        /// <summary>
        /// グリッド設定-固定列デフォルト値です。
        /// </summary>
        private const int COLS_FIEXD = 0;

        /// <summary>
        /// グリッド設定-選択列です。
        /// </summary>
        private const int COL_SELECT = 0;

        /// <summary>
        /// グリッド設定-端末番号列です。
        /// </summary>
        private const int COL_NUMBER = 1;

        /// <summary>
        /// グリッド設定-端末名称列です。
        /// </summary>
        private const int COL_NAME = 2;

        /// <summary>
        /// グリッド設定-位置列です。
        /// </summary>
        private const int COL_LOCATION = 3;

        /// <summary>
        /// グリッド設定-端末機種列です。
        /// </summary>
        private const int COL_DEVICE_TYPE = 4;

        /// <summary>
        /// グリッド設定-状態列です。
        /// </summary>
        private const int COL_STATUS = 5;

        /// <summary>
        /// スレッド待ち時間です。
        /// </summary>
        private const int WAIT_TIME = 100;

        #endregion

        /// <summary>
        ///コードを初期化し、コントロールをアクティブにします。
        /// </summary>
        public ListInitialize()
        {
            // Any failure while building the screen is logged and then rethrown, so whoever
            // creates the form gets the exception.
            try
            {
                // The order matters: InitializeComponent creates the controls that the two calls
                // after it change. InitializeGrid then fills one row per entry in
                // MainDataList.TerminalBaseList.
                this.InitializeComponent();
                this.InitializeFontAndLabelText();
                this.InitializeGrid();
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);

                //初期表示時には水平・垂直方向ともスクロールバーを表示する。
                this.gdBase.ScrollBars = ScrollBars.Both;
                // Replaces the designer's vertical-only scroll setting, so both scroll bars show
                // when the screen first opens.
                this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;

                //一括選択ボタンクリック
                this.btnAllSelect.Click += new EventHandler(btnAllSelect_Click);
                //一括解除ボタンクリック
                this.btnAllRelease.Click += new EventHandler(btnAllRelease_Click);

                // CellChanged recolours the status cell every time its text is set, including each
                // status that ChangeStatus writes for a worker.
                this.gdBase.CellChanged += new RowColEventHandler(m_Grid_CellChanged);
                // A selection change publishes the selected row's node number through
                // SSCommon.g_TerminalNumber and the parent form.
                this.gdBase.SelChange += new EventHandler(gdBase_SelChange);
                // Check and click handling go to handlers that live on BaseGrid itself.
                gdBase.CellChecked += new RowColEventHandler(gdBase.BaseGrid_CellChecked);
                gdBase.Click += new EventHandler(gdBase.BaseGrid_SelectClick);

                // ユーザ設定フォーマットボタンクリック
                this.btnUserInit.Click += new EventHandler(btnUserInit_Click);
                // 一括フォーマットボタンクリック
                this.btnInit.Click += new EventHandler(btnInit_Click);

                // Joins the menu node text, the fixed separator "] - [", the system-name label and
                // the system name into one caption.
                this.Text = MainDataList.TreeMenuNodes["ME_FORMAT"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // Places the red notice inside the right end of the list header bar. With the
                // designer values (header at X 14, width 835; notice width 35) it gives X = 14 +
                // 835 - 35 - 18 = 796 and Y = 106 + 3 = 109.
                this.lblInputRequired.Location = new Point(this.lblTerList.Location.X + this.lblTerList.Width - this.lblInputRequired.Width - 18, this.lblTerList.Location.Y + 3);

                //機種プルダウンを作る
                cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // The device-type list comes from ComboBoxItems.DeviceTypes. Setting SelectedIndex
                // to 0 on the next line needs at least one item, because a WinForms ComboBox
                // throws on an index outside its items.
                cmbDeviceType.Items.AddRange(ComboBoxItems.DeviceTypes.Values.ToArray());
                cmbDeviceType.SelectedIndex = 0;

                // テキスト列のアラインをローカルのみで設定
                gdBase.SetColsTextAlign();

                // コントロールの言語設定
                SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception ex)
            {
                // The log line holds the class, the method name and the full exception text. The
                // exception is then rethrown.
                SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// グリッド表示を初期化します。
        /// </summary>
        private void InitializeGrid()
        {
            // Builds the header row first and then adds every terminal row. Any error is logged
            // and rethrown, and the constructor handles it the same way.
            try
            {
                // 固定列数を設定
                gdBase.Rows.Count = ROWS_COUNT;
                // One row in total, which is also the fixed row, leaves only the header. The six
                // columns are select, number, name, location, device type and status.
                gdBase.Cols.Count = COLS_COUNT;
                // 固定行数を設定
                gdBase.Rows.Fixed = ROWS_FIEXD;
                // 固定列数を設定
                gdBase.Cols.Fixed = COLS_FIEXD;

                // Most header captions are the Code5 value of the matching HeaderCaptions key. The
                // status header comes from the language data instead.
                gdBase.SetData(0, COL_SELECT, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                gdBase.SetData(0, COL_NUMBER, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                gdBase.SetData(0, COL_NAME, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                gdBase.SetData(0, COL_LOCATION, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                gdBase.SetData(0, COL_DEVICE_TYPE, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                gdBase.SetData(0, COL_STATUS, SSConstLanguage.LanguageData.DlgGridStatus);

                // Each column name is the same key that is used for its caption and its width.
                gdBase.Cols[COL_SELECT].Name = "CONS_SELECT";
                gdBase.Cols[COL_NUMBER].Name = "BI_NODE_NO";
                gdBase.Cols[COL_NAME].Name = "BI_DEVICE_NAME";
                gdBase.Cols[COL_LOCATION].Name = "BI_LOCATION";
                gdBase.Cols[COL_DEVICE_TYPE].Name = "BI_DEVICE_TYPE";
                gdBase.Cols[COL_STATUS].Name = "FORMAT_STATUS";

                // 先頭列をチェックボックスにする
                gdBase.Cols[COL_SELECT].DataType = typeof(bool);

                // Column widths are read from HeaderStyles using the same keys.
                gdBase.Cols[COL_SELECT].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                gdBase.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                gdBase.Cols[COL_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                gdBase.Cols[COL_LOCATION].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                gdBase.Cols[COL_DEVICE_TYPE].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                gdBase.Cols[COL_STATUS].Width = MainDataList.HeaderStyles["FORMAT_STATUS"].Width;

                // リスト部分のラベルの色とキャプション
                this.lblTerList.BackColor = SSConst.m_TitleGridColor;

                // 表示制御設定（列毎）
                // テキスト部分BOXの色とロック
                for (int iCnt = 0; iCnt < gdBase.Cols.Count; iCnt++)
                {
                    // Column 0, the check box column, is the only one left editable. Every other
                    // column is made read-only and given the title colour.
                    if (iCnt != 0)
                    {
                        gdBase.Cols[iCnt].AllowEditing = false;
                        gdBase.Cols[iCnt].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                TerminalBaseDataList terminalData = null;
                // Data rows start right after the fixed header, so the first terminal goes in row
                // 1.
                int iRowCnt = gdBase.Rows.Fixed;
                string deviceType = string.Empty;

                // All rows are added in one call and then filled in the dictionary's key order.
                // For example, 3 terminals fill rows 1 to 3, which makes Rows.Count 4.
                gdBase.Rows.Add(MainDataList.TerminalBaseList.Count);
                foreach (string key in MainDataList.TerminalBaseList.Keys)
                {
                    terminalData = MainDataList.TerminalBaseList[key];
                    deviceType = SSCommon.TBDataListRead(terminalData, "BI_DEVICE_TYPE");
                    string AssociationKey = SSCommon.TBDataListRead(terminalData, "BI_ASSOCIATION_KEY");
                    CellRange range = gdBase.GetCellRange(iRowCnt, COL_SELECT);
                    // A terminal with no association key gets a read-only row and a check cell in
                    // the unselect colour, so it cannot be checked for initialization.
                    if (string.IsNullOrEmpty(AssociationKey))
                    {
                        gdBase.Rows[iRowCnt].AllowEditing = false;
                        range.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    // ノード番号
                    gdBase.SetData(iRowCnt, COL_NUMBER, SSCommon.TBDataListRead(terminalData, "BI_NODE_NO"));
                    // 端末名称
                    gdBase.SetData(iRowCnt, COL_NAME, SSCommon.TBDataListRead(terminalData, "BI_DEVICE_NAME"));
                    // 所在地
                    gdBase.SetData(iRowCnt, COL_LOCATION, SSCommon.TBDataListRead(terminalData, "BI_LOCATION"));
                    // 端末機種
                    gdBase.SetData(iRowCnt, COL_DEVICE_TYPE, Device.GetCompatibleTypeName(deviceType));
                    // 状態
                    gdBase.SetData(iRowCnt, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);

                    // Moves to the next grid row. Rows and dictionary keys advance in step.
                    iRowCnt++;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it to the constructor.
                SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// フォント・ラベルの文字を初期化します。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Unlike the constructor and InitializeGrid, an error here is only reported through
            // SSCommon.MessageError and is not rethrown, so construction carries on.
            try
            {
                //フォント
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                // Every label, button and the combo box gets the application default font at the
                // size the designer used.
                this.lblSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
                this.lblSelectKind.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.cmbDeviceType.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllRelease.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnUserInit.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnInit.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //文字
                lblTitle.Text = MainDataList.TreeMenuNodes["ME_FORMAT"].NodeText;
                // Every visible caption except the title comes from SSConstLanguage.LanguageData.
                lblSelect.Text = SSConstLanguage.LanguageData.InitializeLblText_1;
                lblTerList.Text = SSConstLanguage.LanguageData.DlgCommonLblTermList;
                lblSelectKind.Text = SSConstLanguage.LanguageData.DownLoadLblText_2;
                btnAllSelect.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect;
                btnAllRelease.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease;
                this.btnUserInit.Text = SSConstLanguage.LanguageData.MeLblInitBtnInitUserSetting;
                this.btnInit.Text = SSConstLanguage.LanguageData.MeLblInitBtnInit;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 機能-グリッドのセルの値が変更された時に走る処理の制御メソッドです。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">インスタンス化された引数</param>
        private void m_Grid_CellChanged(object sender, RowColEventArgs e)
        {
            // Reacts only to the status column. The finished text turns the cell's fore colour to
            // StatusCommon.ColorFin, the failure text to ColorFailure, and any other text, such as
            // "not executed" or "executing", to ColorDefault.
            try
            {
                string status = string.Empty;
                // ステータスの列、行を変更した場合
                if (e.Col == COL_STATUS)
                {
                    status = SSCommon.TryParseString(gdBase.GetData(e.Row, COL_STATUS));

                    if (status.Equals(SSConstLanguage.LanguageData.StGridFin))
                    {
                        CellRange newStyleRange = gdBase.GetCellRange(e.Row, e.Col);
                        newStyleRange.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    else if (status.Equals(SSConstLanguage.LanguageData.StGridFailure))
                    {
                        CellRange newStyleRange = gdBase.GetCellRange(e.Row, e.Col);
                        newStyleRange.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else
                    {
                        CellRange newStyleRange = gdBase.GetCellRange(e.Row, e.Col);
                        newStyleRange.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Sets SSCommon.g_TerminalNumber to the node number in the selected row when that number
        /// is a known terminal, and to an empty string otherwise. It then passes the value to the
        /// parent form's SetDeviceTypeLabel.
        /// </summary>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Rows from Fixed + Frozen upward are data rows. With 1 fixed row and none frozen,
                // row 0 (the header) gives an empty number.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    // Column 1 is COL_NUMBER. The number counts only if it is still a key in
                    // TerminalBaseList.
                    if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.TryParseString(gdBase.GetData(gdBase.Row, 1))))
                        SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, 1));
                    else
                        SSCommon.g_TerminalNumber = string.Empty;
                }
                else
                    SSCommon.g_TerminalNumber = string.Empty;

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, since this is an event handler. The cast
                // of ParentForm to Parent above also falls into this catch if the form is hosted
                // elsewhere.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 『ユーザ設定初期化』ボタンを押下した際、初期化します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">インスタンス化された引数</param>
        private void btnUserInit_Click(object sender, EventArgs e)
        {
            // Runs user-setting initialization (mode 1) on the checked rows. The connection is
            // opened here, shared by both background threads, and closed in finally only after the
            // second dialog returns.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Cleared both here and in finally, so the run starts and ends with the collection
                // empty.
                SSCommon.g_TcpMsgIdPw.Clear();

                // 選択チェック
                string warningMsg = MessageCommon.MsgWarIniNotSelect;
                string confirmMsg = MessageCommon.MsgConfTermFormat;

                // 端末選択数初期化
                m_iTermChkCnt = 0;

                // 選択チェック
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, COL_SELECT, warningMsg, confirmMsg);
                // A result of zero or less from the selection check stops the run before any
                // status is reset, and m_Complete is set to false.
                if (m_iTermChkCnt <= 0)
                {
                    m_Complete = false;
                    return;
                }

                // Resets every data row, checked or not, to the "not executed" text. ChangeStatus
                // only overwrites a status that is "executing" or "not executed", so without this
                // reset a finished or failed text from an earlier run would block the new updates.
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    gdBase.SetData(i, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                }

                // Waits until the previous dialog reference is cleared. Each background thread
                // sets g_MsgForm to null in its finally block.
                while (SSCommon.g_MsgForm != null)
                    Thread.Sleep(WAIT_TIME);

                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransTerminalFormat);

                m_RowMax = gdBase.Rows.Count - gdBase.Rows.Fixed;
                m_RowCnt = gdBase.Rows.Fixed;
                // Opens one SQLite connection and passes it to both threads through args.
                cnn = SQLCommon.OpenDataBese(true);

                // Slot 0 is the mode and slot 1 is the connection. The mode must be boxed as
                // Int16, because both threads unbox it with an (Int16) cast, and a boxed int would
                // throw InvalidCastException there.
                object[] args = new object[2];
                args[0] = (Int16)1;
                args[1] = cnn;

                // Waits for any earlier background thread to finish before reusing m_Thread.
                while (m_Thread != null)
                {
                    Thread.Sleep(WAIT_TIME);
                }
                this.m_Thread = new Thread(InitThread);
                m_Thread.Start(args);

                // ShowDialog blocks this handler in a modal message loop while InitThread runs.
                // That loop still processes the workers' Invoke calls, so grid statuses keep
                // updating.
                SSCommon.g_MsgForm.ShowDialog();
                string msgExec = MessageCommon.MsgExec;
                string msgSaving = MessageCommon.MsgSaving;
                // By this point m_DelTerm holds only the node numbers whose initialization
                // succeeded, so the starting counter reads 0 out of that success count, which
                // matches DeleteThread's denominator in mode 1.
                string countVal = SSCommon.ZeroFillFormat(0, 4) + "/" + SSCommon.ZeroFillFormat(m_DelTerm.Count, 4);
                string tmpMsgSaving = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", countVal);

                // InitThread's finally block clears g_MsgForm. This wait lets the count dialog
                // take its place.
                while (SSCommon.g_MsgForm != null)
                    Thread.Sleep(WAIT_TIME);

                // DeleteThread updates this count dialog's text through SSCommon.CountFormChg as
                // it writes each node.
                SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, msgExec, msgSaving, tmpMsgSaving);

                while (m_Thread != null)
                {
                    Thread.Sleep(WAIT_TIME);
                }
                // The same args array is passed on, so DeleteThread sees the same mode and the
                // same connection.
                this.m_Thread = new Thread(DeleteThread);
                m_Thread.Start(args);
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::END");
                // m_Complete stays true only if no callback failed and neither thread caught an
                // exception. A row skipped as impossible does not clear it.
                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermFormat);
                }
                else
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComErrTermExist.Replace("[ReplaceString]", SSConstLanguage.LanguageData.MeLblInitBtnInit));
                }
            }
            catch (Exception ex)
            {
                // Failures in this handler are shown through MessageError. The finally block below
                // still runs.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs after both dialogs or after an early return. CloseDataBese gets the
                // connection by reference, which also covers the return path where it was never
                // opened.
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// 『一括フォーマット』ボタンを押下した際、初期化します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">インスタンス化された引数</param>
        void btnInit_Click(object sender, EventArgs e)
        {
            // Runs bulk initialization (mode 0). It matches btnUserInit_Click except that it
            // refuses when every terminal is checked, and its save counter counts every terminal.
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::START");

                SSCommon.g_TcpMsgIdPw.Clear();
                // 選択チェック
                string warningMsg = MessageCommon.MsgWarIniNotSelect;
                string confirmMsg = MessageCommon.MsgConfTermFormat;

                // 端末選択数初期化
                m_iTermChkCnt = 0;

                // 選択チェック
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, COL_SELECT, warningMsg, confirmMsg);
                // No usable selection ends the run here, and m_Complete is set to false.
                if (m_iTermChkCnt <= 0)
                {
                    m_Complete = false;
                    return;
                }

                // 全問面選択チェック
                int iSelects = 0;
                // Counts the checked data rows to compare them with the total number of terminals.
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    if (gdBase.GetCellCheck(i, COL_SELECT) == CheckEnum.Checked)
                    {
                        iSelects++;
                    }
                }
                // If every terminal is checked, the run stops with a warning. For example, 5
                // checked out of 5 terminals gives 5 >= 5, which blocks it, while 4 of 5 goes
                // ahead.
                if (iSelects >= MainDataList.TerminalBaseList.Count)
                {
                    m_Complete = false;
                    SSCommon.MessageWarning(MessageCommon.MsgWarDelTermAllSelect);
                    return;
                }

                // Same status reset as in btnUserInit_Click, so ChangeStatus accepts this run's
                // updates.
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    gdBase.SetData(i, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                }

                while (SSCommon.g_MsgForm != null)
                    Thread.Sleep(WAIT_TIME);

                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransTerminalFormat);

                m_RowMax = gdBase.Rows.Count - gdBase.Rows.Fixed;
                m_RowCnt = gdBase.Rows.Fixed;
                // One connection serves InitThread and DeleteThread. It is closed in finally.
                cnn = SQLCommon.OpenDataBese(true);

                object[] args = new object[2];
                // Mode 0 marks bulk initialization. It is boxed as Int16 for the same reason as in
                // btnUserInit_Click.
                args[0] = (Int16)0;
                args[1] = cnn;
                while (m_Thread != null)
                {
                    Thread.Sleep(WAIT_TIME);
                }
                this.m_Thread = new Thread(InitThread);
                m_Thread.Start(args);

                // Modal wait while InitThread and its pool callbacks initialize the checked
                // terminals.
                SSCommon.g_MsgForm.ShowDialog();

                string msgExec = MessageCommon.MsgExec;
                string msgSaving = MessageCommon.MsgSaving;
                // The denominator is the whole terminal count. In mode 0, DeleteThread writes
                // every key exactly once: it clears each key that is not in m_DelTerm and deletes
                // each key that is.
                string countVal = SSCommon.ZeroFillFormat(0, 4) + "/" + SSCommon.ZeroFillFormat(MainDataList.TerminalBaseList.Count, 4);
                string tmpMsgSaving = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", countVal);

                // Waits for InitThread's finally block to release g_MsgForm.
                while (SSCommon.g_MsgForm != null)
                    Thread.Sleep(WAIT_TIME);
                SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, msgExec, msgSaving, tmpMsgSaving);

                while (m_Thread != null)
                {
                    Thread.Sleep(WAIT_TIME);
                }
                // Second phase: DeleteThread writes the results to the database behind the count
                // dialog.
                this.m_Thread = new Thread(DeleteThread);
                m_Thread.Start(args);
                SSCommon.g_MsgForm.ShowDialog();
                SSCommon.WriteLog("Response::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::END");
                // Picks the completion message from m_Complete, which the threads may have set to
                // false.
                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermFormat);
                }
                else
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComErrTermExist.Replace("[ReplaceString]", SSConstLanguage.LanguageData.MeLblInitBtnInit));
                }
            }
            catch (Exception ex)
            {
                // Reports any error. The finally block still clears the collection and closes the
                // connection.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// 選択した条件を元に、全て選択します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param> 
        /// <param name="e">インスタンス化された引数</param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Checks the rows that match the selected device type, using the select, number and
            // device-type columns.
            try
            {
                // 機種の値を取得
                string deviceType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                // 選択
                bool Chkflg = true;

                SSCommon.btnAllSetAsso(gdBase, deviceType, Chkflg, COL_SELECT, COL_NUMBER, COL_DEVICE_TYPE);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 選択した条件を元に、全てを解除します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">インスタンス化された引数</param>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            try
            {
                // 機種の値を取得
                string deviceType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                // 解除
                bool Chkflg = false;

                // The same call as bulk select, but with false, so matching rows are unchecked.
                SSCommon.btnAllSetAsso(gdBase, deviceType, Chkflg, COL_SELECT, COL_NUMBER, COL_DEVICE_TYPE);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 状態表示を変更します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="status">状態</param>
        private void ChangeStatus(int row, string status)
        {
            // Overwrites the status only when it currently reads "executing" or "not executed". A
            // row that has reached finished, failure, impossible or communication failure keeps
            // that text for the rest of the run. It then selects the status cell, with true asking
            // the grid to bring it into view.
            try
            {
                if (SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == SSConstLanguage.LanguageData.StGridExec
                    || SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == SSConstLanguage.LanguageData.StGridNotExec)
                {
                    gdBase.SetData(row, COL_STATUS, status);
                    CellRange newStyleRange = gdBase.GetCellRange(row, COL_STATUS);
                    gdBase.Select(newStyleRange, true);
                }
            }
            catch (Exception)
            {
                // Rethrown to the worker that called Invoke, since Control.Invoke passes the
                // exception back to the calling thread.
                throw;
            }
        }

        /// <summary>
        /// 選択状態を変更します。
        /// </summary>
        /// <param name="row">行</param>
        private void ChangeSelect(int row)
        {
            // Used after a successful bulk initialization. It unchecks the row, makes it read-only
            // and gives it the unselect colour, so it cannot be checked again.
            try
            {
                gdBase.SetData(row, COL_SELECT, SSCommon.TryParseBoolean("False"));
                gdBase.Rows[row].AllowEditing = false;
                gdBase.Rows[row].StyleNew.BackColor = SSConst.m_ColorUnSelect;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 選択された端末の初期化をスレッドプールで実行し、全ての完了を待ちます。
        /// </summary>
        /// <param name="args">スレッドの引数を保存しているオブジェクト配列</param>
        private void InitThread(Object args)
        {
            // Keeps the row being processed so the catch block can mark that row as failed.
            int eRow = 0;
            try
            {
                NetworkCommon network = new NetworkCommon();

                string number = string.Empty;
                
                object[] datas = (object[])args;

                var mode = (Int16)datas[0];
                SQLiteConnection cnn = (SQLiteConnection)datas[1];
                
                TerminalBaseDataList terminalData = new TerminalBaseDataList();
                // Reset at the start of each run. After this, only failures set it to false.
                m_Complete = true;

                int workerThreads;
                int completionPortThreads;
                int minWorkerThreads;
                int minCompletionPortThreads;

                // Saves the thread pool limits so the finally path of a normal run can restore
                // them.
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                ThreadPool.GetMinThreads(out minWorkerThreads, out minCompletionPortThreads);

                // スレッドが動作中だったら、スレッドを止める
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                // Any other thread that uses SSCommon.ThreadStatus is asked to close. This loop
                // waits until it reports STOP, and then this thread claims RUN.
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    Thread.Sleep(WAIT_TIME);
                }

                // Clears the in-flight list left from any earlier run.
                eThreadCntList.Clear();

                // スレッド使用状態の変更(実行中に変更)
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;

                // 最小スレッドが基準を逸脱している場合は基準値に変更
                if (minWorkerThreads > MainDataList.SupportData.iInitializeThreadMax)
                {
                    // ThreadPool.SetMaxThreads fails when the new maximum is below the current
                    // minimum, so the minimum is lowered first if it is above the configured
                    // limit. The maximum is then set to twice that limit.
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iInitializeThreadMax, completionPortThreads);
                }

                // 最大スレッドをメニュー設定値変更
                ThreadPool.SetMaxThreads(MainDataList.SupportData.iInitializeThreadMax * 2, completionPortThreads);

                // Goes through every data row and queues one pool work item for each checked row
                // whose node number is still in TerminalBaseList.
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    // Recorded before any work on the row, so an exception can be blamed on this
                    // row.
                    eRow = i;

                    // チェックボックスがONになっている場合（一括選択後もチェックはそのまま動作する）
                    if (gdBase.GetCellCheck(i, COL_SELECT) == CheckEnum.Checked)
                    {
                        // 端末一覧から番号を取得
                        number = SSCommon.TryParseString(gdBase.GetData(i, COL_NUMBER));
                        // 対象ノード番号の設備情報を取得
                        if (MainDataList.TerminalBaseList.ContainsKey(number))
                        {
                            // 出力対象処理
                            terminalData = MainDataList.TerminalBaseList[number];

                            // A fresh array for each row holds the mode, the row index (a boxed
                            // int) and the connection. Each work item therefore keeps its own row,
                            // even if the loop has moved on before it runs.
                            object[] paramArray = new object[3];
                            paramArray[0] = mode;
                            paramArray[1] = i;
                            paramArray[2] = cnn;

                            // In user-setting mode, a terminal whose ChkReleaseType is "IX" is
                            // marked impossible and skipped without being queued. m_Complete is
                            // not changed.
                            if ((Int16)paramArray[0] == 1 && SSCommon.ChkReleaseType(terminalData) == "IX")
                            {
                                this.Invoke(new ChangeStatusDelegate(ChangeStatus), i, SSConstLanguage.LanguageData.StGridImpossible);
                                continue;
                            }

                            // Throttles the queueing. With iInitializeThreadMax = 10, the loop
                            // waits while more than 8 node numbers are in flight, so at most 9 are
                            // in flight at once.
                            while (eThreadCntList.Count > (MainDataList.SupportData.iInitializeThreadMax - 2))
                            {
                                Thread.Sleep(10);
                            }
                            // A node number already in the list is not added again, so two rows
                            // with the same number share one entry.
                            lock (m_lockThreadCntObject)
                            {
                                if (!eThreadCntList.Contains(number))
                                {
                                    // If "Contains" is false
                                    eThreadCntList.Add(number);
                                }
                            }
                            // Each callback removes its node number in its finally block, which
                            // lets the throttle above and the wait below move on.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(InitializeStartCallback), paramArray);
                        }
                    }
                }

                // Waits until every queued callback has removed its entry.
                while (eThreadCntList.Count > 0)
                {
                    // スレッドが残っている場合は待機
                    Thread.Sleep(WAIT_TIME);
                }

                // スレッド使用状態の変更(元に戻す)
                ThreadPool.SetMaxThreads(workerThreads, completionPortThreads);
                // Restores the saved limits, the maximum before the minimum.
                ThreadPool.SetMinThreads(minWorkerThreads, minCompletionPortThreads);
                return;
            }
            catch (Exception ex)
            {
                // Marks the current row as failed through the UI thread, logs the error, clears
                // m_Complete and shows the error.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), eRow, SSConstLanguage.LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                this.m_Complete = false;
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // スレッド使用状態の変更(終了)
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                // Runs on every path. It sets ThreadStatus to STOP, passes m_Thread to
                // ThreadDialogEnd on the UI thread, then clears m_Thread and g_MsgForm, which are
                // the two values the click handler's wait loops poll.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
                this.m_Thread = null;
                SSCommon.g_MsgForm = null;
            }
        }

        /// <summary>
        /// 端末初期化スレッドの開始処理（コールバック）
        /// </summary>
        /// <param name="args">スレッドの引数を保存しているオブジェクト配列</param>
        private void InitializeStartCallback(Object args)
        {
            //連続してスレッドが生成されるとCallbackメソッドが複数回実行されて列番号がずれて正常に処理されないので、呼出時の値を固定する
            int rowNo = 0;
            // Declared outside the try block so the finally block can remove this node number from
            // the in-flight list.
            string mKey = string.Empty;
            try
            {
                // Logs the start together with the current value of SSCommon.g_TerminalNumber.
                SSCommon.WriteLog("Debug::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::START g_TerminalNumber=[" + SSCommon.g_TerminalNumber + "]");

                NetworkCommon network = new NetworkCommon();

                bool isSuccess = false;

                object[] paramArray = (object[])args;

                // The mode may be changed below for IX terminals, so the original stays in
                // paramArray[0] to be restored later.
                var mode = (Int16)paramArray[0];
                rowNo = (int)paramArray[1];
                SQLiteConnection cnn = (SQLiteConnection)paramArray[2];

                // Reads the node number back from the row given in the arguments. A number that is
                // no longer in TerminalBaseList marks the row as failed.
                mKey = SSCommon.TryParseString(gdBase.GetData(rowNo, COL_NUMBER));
                TerminalBaseDataList terminalData = MainDataList.TerminalBaseList.ContainsKey(mKey) ? MainDataList.TerminalBaseList[mKey] : null;

                //IPアドレス取得
                string ipAddr = string.Empty;
                if (terminalData == null)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StGridFailure);
                    this.m_Complete = false;
                    return;
                }

                // The address is chosen by the system's Transmission setting. Any value other than
                // "IPv4" or "IPv6" leaves it empty.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    ipAddr = SSCommon.TBDataListRead(terminalData, "NE_IPV4_SRC_ADDR");
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    ipAddr = SSCommon.TBDataListRead(terminalData, "NE_IPV6_SRC_ADDR");
                }

                // Looks up the terminal's device type and its KeyName. For an IX terminal the mode
                // becomes -1, and that value goes into the initialize message.
                string deviceType = terminalData.TerminalData["BI_DEVICE_TYPE"];
                string release = MainDataList.DeviceTypes[deviceType].KeyName;
                if (Device.IsIxTerminal(release))
                {
                    mode = -1;
                }

                // Shows "executing" first. ChangeStatus accepts the later finished, failure or
                // communication-failure text because it can overwrite "executing".
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StGridExec);
                byte[] msg;
                string[] recv;
                try
                {
                    // A ping that completes without Success marks a communication failure and ends
                    // this work item. An exception from the ping is only logged, and the code goes
                    // on to the TCP send.
                    Ping pingSender = new Ping();
                    if (pingSender.Send(ipAddr).Status != IPStatus.Success)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StCommunicationFailure);
                        this.m_Complete = false;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the address together with the exception and carries on.
                    SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::Ping:IPaddress=[" + ipAddr + "]" + ex);
                    //タイムアウト等を無視して、コネクションエラーへ進する
                }

                //初期化実行
                msg = network.CreateTerminalINIMsg(mKey, mode);
                recv = null;
                // Every send in this method uses the Initialize message type and the literal
                // "010F".
                TransConst.MessageType messageType = TransConst.MessageType.Initialize;
                // The send-with-retry result decides what happens next. recv is passed by
                // reference so the admin retry below can use the reply.
                isSuccess = network.IsSendRecieveTcpMsgRetry(ipAddr, msg, messageType, "010F", ref recv, null);
                if (isSuccess)
                {
                    //認証成功したIDとパスワードを保存
                    SSCommon.SetTcpMsgIdPw(terminalData);
                }
                else
                {
                    //認証エラーの場合、管理者IDでリトライ
                    if (terminalData != null && SSCommon.SetAdminIdPw(terminalData, mKey, ref recv))
                    {
                        //再送用TCPメッセージを作り直し
                        msg = network.CreateTerminalINIMsg(mKey, mode);
                        // A second send is made only when SetAdminIdPw returns true.
                        isSuccess = network.IsSendRecieveTcpMsgRetry(ipAddr, msg, messageType, "010F", ref recv, null);
                    }

                    // A failure after both attempts marks the row as failed and clears m_Complete.
                    // The terminal is not added to m_DelTerm.
                    if (isSuccess == false)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StGridFailure);
                        this.m_Complete = false;
                        return;
                    }
                }

                //IX端末の場合はモードを元に戻す
                if (Device.IsIxTerminal(release))
                {
                    // Puts the original mode back, so the mode == 0 check below still applies to
                    // IX terminals in bulk initialization. Without this, their mode would stay -1
                    // and their rows would never be unchecked.
                    mode = (Int16)paramArray[0];
                }

                // Many pool callbacks add to the same list, so the add is serialized. DeleteThread
                // later uses this list.
                lock (m_lockThreadWriteObject)
                {
                    m_DelTerm.Add(mKey);
                }

                // 一括初期化は一括選択を解除する
                if (mode == 0)
                {
                    // In bulk mode, a successful row is unchecked and locked through the UI
                    // thread.
                    this.Invoke(new ChangeSelectDelegate(ChangeSelect), rowNo);
                }

                // The finished status is set last, after the node number has been recorded.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StGridFin);
                SSCommon.WriteLog("Debug::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::END   g_TerminalNumber=[" + SSCommon.g_TerminalNumber + "]");
                return;
            }
            catch (Exception ex)
            {
                // Any unexpected error marks the row as failed and clears m_Complete.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), rowNo, SSConstLanguage.LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                this.m_Complete = false;
            }
            finally
            {
                // Runs after every return and every error, so InitThread's throttle and its final
                // wait always see this entry go away. If two rows shared a node number, the first
                // to finish removes the shared entry.
                lock (m_lockThreadCntObject)
                {
                    if (ListInitialize.eThreadCntList.Count > 0 && eThreadCntList.Contains(mKey))
                    {
                        eThreadCntList.Remove(mKey);
                    }
                }
            }
        }

        /// <summary>
        /// 削除スレッドメソッドです。
        /// 初期化に成功したノードの情報をデータベースから削除または初期化します。
        /// </summary>
        /// <param name="args">スレッドの引数を保存しているオブジェクト配列</param>
        private void DeleteThread(Object args)
        {
            // Second phase. In mode 0 it first clears each node that did not succeed and then
            // deletes each node that did. In mode 1 it only resets the user data of the nodes that
            // succeeded. In both modes the count dialog shows progress.
            try
            {
                object[] datas = (object[])args;

                var mode = (Int16)datas[0];
                SQLiteConnection cnn = (SQLiteConnection)datas[1];

                TerminalBaseDataList terminalData = new TerminalBaseDataList();

                // Copies the keys into an array before the loops, so the loops index a fixed
                // snapshot.
                string[] sKeys = new string[MainDataList.TerminalBaseList.Keys.Count];
                MainDataList.TerminalBaseList.Keys.CopyTo(sKeys, 0);

                // 使用済みのメモリ解放
                SSCommon.GCCollect();

                string tmpMsg = string.Empty;
                string tmpMsgSaving = string.Empty;
                string lastValue = string.Empty;

                // The denominator is the total terminal count in mode 0 and the success count in
                // mode 1, matching the starting counter the click handler built.
                if (mode == 0)
                {
                    lastValue = SSCommon.ZeroFillFormat(MainDataList.TerminalBaseList.Count, 4);
                }
                else
                {
                    lastValue = SSCommon.ZeroFillFormat(m_DelTerm.Count, 4);
                }
                // One counter runs through both loops. For example, in mode 0 with 5 terminals and
                // 2 successes, the clear loop shows steps 1 to 3 and the delete loop shows steps 4
                // and 5, all out of 5.
                int Cnt = 1;

                //一括初期化の場合、選択されていないノードの情報を更新する。
                if (mode == 0)
                {
                    for (int i = 0; i < sKeys.Length; i++)
                    {
                        if (!m_DelTerm.Contains(sKeys[i]))
                        {
                            tmpMsg = SSCommon.ZeroFillFormat(Cnt, 4) + "/" + lastValue;
                            tmpMsgSaving = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", tmpMsg);
                            // BeginInvoke posts the progress text without waiting, so the database
                            // writes do not wait on the UI thread.
                            this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), tmpMsgSaving);

                            // Runs for every key that is not in m_DelTerm, including checked
                            // terminals that failed.
                            SSCommon.NodeInformationClear(cnn, sKeys[i], m_DelTerm, true, false);
                            Cnt += 1;
                        }
                    }
                }

                for (int i = 0; i < m_DelTerm.Count; i++)
                {
                    tmpMsg = SSCommon.ZeroFillFormat(Cnt, 4) + "/" + lastValue;
                    tmpMsgSaving = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", tmpMsg);
                    this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), tmpMsgSaving);

                    // Mode 0 deletes the node record. Mode 1 calls InitializeUserData for it
                    // instead.
                    if (mode == 0)
                    {
                        SSCommon.DeleteNodeNo(cnn, m_DelTerm[i], false);
                    }
                    else
                    {
                        SSCommon.InitializeUserData(cnn, m_DelTerm[i]);
                    }
                    Cnt += 1;
                }

                // Emptied so the next run collects only its own successes.
                m_DelTerm.Clear();
                if (mode == 0)
                {
                    // After bulk initialization, reloads the settings file list from the fixed
                    // path under g_LoadSystemDirectry and then calls RefreshConsNumber.
                    SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
                    SSCommon.RefreshConsNumber();
                }
                return;
            }
            catch (Exception ex)
            {
                // Logs and shows the error, clears m_Complete, and empties m_DelTerm so the next
                // run starts clean.
                SSCommon.WriteLog("Exception::ListInitialize::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                this.m_Complete = false;
                m_DelTerm.Clear();
            }
            finally
            {
                // Same release steps as at the end of InitThread. Clearing m_Thread and g_MsgForm
                // lets the click handler's wait loops finish.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
                this.m_Thread = null;
                SSCommon.g_MsgForm = null;
            }
        }

        /// <summary>
        /// Control fields assigned by InitializeComponent in the designer part of this partial
        /// class.
        /// </summary>
        private BaseGrid gdBase;
        private Button btnUserInit;
        private Button btnInit;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Label lblTitle;
        private Label lblSelect;
        private BaseComboBoxNoEdit cmbDeviceType;
        private Label lblTerList;
        private Label lblSelectKind;
        private Button btnAllSelect;
        private Button btnAllRelease;
        private Label lblInputRequired;
    }
}
