/*
 * Shows every registered terminal in a grid and, for the ticked rows, downloads from the terminals
 * either the setting file (kind 0), the setting file plus sound files (kind 1), the setting file
 * plus reception images (kind 2), or schedule data (a separate path). Each download button checks
 * the ticked rows, resets every status cell, opens a modal progress dialog and starts a
 * coordinator thread. The coordinator waits for any earlier run to report STOP through
 * SSCommon.ThreadStatus, then queues one thread-pool work item per ticked row. It caps how many
 * run at once with the static eThreadCntList, waits for that list to empty and restores the pool
 * limits. Work items talk to the terminal over TCP messages and FTP/SFTP and write status cells
 * through ChangeStatus on the UI thread. They also clear or set the shared flags m_Complete,
 * m_SysExtErr and _isNoPrivateKeyFileError, which ShowDownloadResultMessage reads once the dialog
 * has closed.
 */
#region -------- using宣言部 --------

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SSConstLanguage = SupportTool.Commons.SSConstLanguage;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using static SupportTool.Transmissions.IXFileTransfer;

#endregion -------- using宣言部 --------

namespace SupportTool.Displays
{
    /// <summary>
    /// 一覧表示画面(設定ファイルのダウンロード画面)
    /// </summary>
    public class ListSettingFileDownload : ChildDisplay
    {
        /// <summary>
        /// Signature of ChangeStatus, so worker threads can hand a row index and a status text to
        /// Control.Invoke and have the status cell written on the UI thread.
        /// </summary>
        private delegate void ChangeStatusDelegate(int row, string status);

        #region -------- 定数定義

        /// <summary>検索用グリッド行数</summary>
        private const int ROWS_COUNT = 1;
        /// <summary>検索用グリッド列数</summary>
        private const int COLS_COUNT = 6;
        /// <summary>検索用グリッド固定行数</summary>
        private const int ROWS_FIEXD = 1;
        /// <summary>検索用グリッド固定列数</summary>
        private const int COLS_FIEXD = 0;

        /// <summary>列番号 選択</summary>
        private const int COL_SELECT = 0;
        /// <summary>列番号 端末No</summary>
        private const int COL_NUMBER = 1;
        /// <summary>列番号 端末名称</summary>
        private const int COL_NAME = 2;
        /// <summary>列番号 機器設置場所</summary>
        private const int COL_LOCATION = 3;
        /// <summary>列番号 機種</summary>
        private const int COL_DEVICE_TYPE = 4;
        /// <summary>列番号 状態</summary>
        private const int COL_STATUS = 5;

        #endregion -------- 定数定義

        #region -------- メンバ変数定義

        /// <summary>スレッド処理</summary>
        Thread m_Thread = null;
        /// <summary>グリッドの行</summary>
        int m_RowCnt = 0;
        /// <summary>グリッドの行の最大値</summary>
        int m_RowMax = 0;
        /// <summary>設定ファイルのダウンロードの終了</summary>
        bool m_Complete = false;
        /// <summary>システム拡張でエラーが起きているか</summary>
        bool m_SysExtErr = false;
        /// <summary>秘密鍵ファイルが存在しないエラー有無</summary>
        private bool _isNoPrivateKeyFileError = false;

        # endregion -------- メンバ変数定義

        /// <summary>
        /// Receives the count returned by SSCommon.chkGridSelect in each download click; a value of
        /// zero or less ends the click before any status is reset or any thread is started.
        /// </summary>
        private int m_iTermChkCnt = 0;      //チェックボックス使用時、選択をチェックしたデータ数を格納

        /// <summary>起動中スレッドの端末番号リスト</summary>
        private static List<string> m_ThreadCntList = new List<string>();
        /// <summary>端末番号リストのロック用オブジェクト</summary>
        private static object m_lockThreadCntObject = new object();

        /// <summary>各スレッド起動数をListで管理 Key:TermNo</summary>
        private static List<string> eThreadCntList
        {
            // Shared by every instance because the backing field is static; it holds the terminal
            // numbers of work items that are queued or running, and the coordinators poll its
            // Count both to throttle queueing and to detect the end of a run.
            get
            {
                // The lock covers only fetching the list reference; code in this class that adds
                // or removes entries takes m_lockThreadCntObject itself around the whole
                // check-and-change.
                lock (m_lockThreadCntObject)
                {
                    return m_ThreadCntList;
                }
            }
            set
            {
                // Replaces the list reference under the same lock object used for Add and Remove.
                lock (m_lockThreadCntObject)
                {
                    m_ThreadCntList = value;
                }
            }
        }

        #region -------- コントロール定義

        /// <summary>
        /// Designer component container; released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnSettingFileDownload;
        private System.Windows.Forms.Label lblTerList;
        /// <summary>
        /// Device-type filter for bulk select and bulk release; the constructor fills it from
        /// ComboBoxItems.DeviceTypes values and selects index 0.
        /// </summary>
        private SupportTool.Controls.BaseComboBoxNoEdit cmbDeviceType;
        private System.Windows.Forms.Label lblSelectKind;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllRelease;
        /// <summary>
        /// Terminal grid: column 0 is the checkbox, column 1 the terminal number that workers use
        /// as the TerminalBaseList key, columns 2 to 4 name, location and device type, and column 5
        /// the status text that ChangeStatus writes and m_Grid_CellChanged colours.
        /// </summary>
        private SupportTool.Controls.BaseGrid gdBase;
        private System.Windows.Forms.Button btnSoundFileDownload;
        private System.Windows.Forms.Button btnReceiptImageFileDownload;
        private System.Windows.Forms.Button btnScheduleFileDownload;
        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.Label lblInputRequired;

        #endregion -------- コントロール定義

        #region -------- メソッド

        /// <summary>
        /// Builds the screen in a fixed order: designer layout, then fonts and texts, then the grid
        /// rows, then event wiring and the window title. InitializeGrid must run after
        /// InitializeComponent because it resets the designer's two fixed rows to one header row
        /// before adding one row per terminal.
        /// </summary>
        public ListSettingFileDownload()
        {
            // Any failure here is logged and rethrown, so the code that creates this screen sees
            // the exception rather than getting a half-built screen.
            try
            {
                //初期化
                this.InitializeComponent();

                //フォントの設定とコントロールのテキスト設定
                this.InitializeFontAndLabelText();

                //グリッドの初期化
                InitializeGrid();
                // ﾁｪｯｸｸﾘｯｸのﾌﾗｸﾞをｸﾘｱ
                SSCommon.g_CheckClick = false;
                // 新しいフォントで再描画
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);

                // Replaces the designer's vertical-only scroll bars so the six columns can also be
                // scrolled sideways; AlwaysVisible keeps both bars shown even when the rows fit.
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = ScrollFlags.AlwaysVisible;

                //各イベント処理名を追加
                this.btnAllSelect.Click += this.btnAllSelect_Click;
                this.btnAllRelease.Click += this.btnAllRelease_Click;
                // CellChanged is raised when a cell's data changes, so the status resets in the
                // click handlers and each ChangeStatus call pass through m_Grid_CellChanged, which
                // recolours column 5.
                this.gdBase.CellChanged += m_Grid_CellChanged;
                // SelChange publishes the selected row's terminal number to
                // SSCommon.g_TerminalNumber and the parent form; ChangeStatus also moves the
                // selection, so this runs during downloads as well.
                this.gdBase.SelChange += this.gdBase_SelChange;
                this.btnSettingFileDownload.Click += this.btnSettingFileDownload_Click;
                this.btnSoundFileDownload.Click += this.btnSoundFileDownload_Click;
                this.btnReceiptImageFileDownload.Click += this.btnReceiptImageFileDownload_Click;
                this.btnScheduleFileDownload.Click += this.btnScheduleFileDownload_Click;
                // The checkbox and click handlers belong to BaseGrid itself; this screen only
                // attaches them to its own grid instance.
                this.gdBase.CellChecked += this.gdBase.BaseGrid_CellChecked;
                this.gdBase.Click += this.gdBase.BaseGrid_SelectClick;

                //ウインドウタイトル
                this.Text = SSConstLanguage.LanguageData.TitleDownload + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // Uses the same background colour as the grid columns so the required-input label
                // blends into the title bar it sits on.
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // Places the label inside the right end of the terminal-list title: X is the
                // title's right edge minus the label width minus 18, Y is the title top plus 3.
                // With the designer sizes (title at 14,106, width 892, label width 35) that gives
                // 853,109.
                lblInputRequired.Location = new Point(lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 18, lblTerList.Location.Y + 3);

                // ｺﾝﾎﾞﾎﾞｯｸｽ初期設定
                this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // Items are the values of ComboBoxItems.DeviceTypes in dictionary order; the
                // selected item's text is what the bulk buttons pass on to SSCommon.btnAllSetAsso.
                this.cmbDeviceType.Items.AddRange((from s in ComboBoxItems.DeviceTypes.Values select s).ToArray());
                // Selecting index 0 means SelectedItem is set before any bulk button can be
                // pressed; with an empty item list this assignment throws
                // ArgumentOutOfRangeException, which the catch below logs and rethrows.
                this.cmbDeviceType.SelectedIndex = 0;

                // ｾﾙのTextAlign設定
                this.gdBase.SetColsTextAlign();

                // 文言設定
                SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception ex)
            {
                // Logs type, method and exception text before rethrowing, so the log keeps the
                // origin even if the caller only shows a generic error.
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #region -------- グリッドの初期化 --------

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitializeGrid()
        {
            // Sets up one header row and six columns, fills captions and widths from MainDataList
            // by column key, then adds one data row per TerminalBaseList entry with the status
            // "not executed". A key missing from HeaderCaptions or HeaderStyles throws
            // KeyNotFoundException, which is logged and rethrown to the constructor.
            try
            {
                //Ｒｏｗｓの総数
                this.gdBase.Rows.Count = ROWS_COUNT;
                //Ｃｏｌｓの総数
                this.gdBase.Cols.Count = COLS_COUNT;
                //Ｒｏｗｓに対して固定している行数
                this.gdBase.Rows.Fixed = ROWS_FIEXD;
                //Ｃｏｌｓに対して固定している列数
                this.gdBase.Cols.Fixed = COLS_FIEXD;

                //グリッド内の列のヘッダ文字
                this.gdBase.SetData(0, 0, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);

                //端末Ｎｏの表記を端末Ｎo.へ修正
                this.gdBase.SetData(0, 1, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdBase.SetData(0, 2, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdBase.SetData(0, 3, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdBase.SetData(0, 4, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                // The status header comes from language data, not from HeaderCaptions, so no
                // DOWNLOAD_STATUS caption is needed; its width below still needs a DOWNLOAD_STATUS
                // entry in HeaderStyles.
                this.gdBase.SetData(0, 5, SSConstLanguage.LanguageData.DlgGridStatus);

                // ﾌﾟﾛﾊﾟﾃｨだけでは、列番号で覚えている場所で予期せぬｻﾝｺﾞが発生し、保守性が悪化するため、列名もつける
                this.gdBase.Cols[0].Name = "CONS_SELECT";
                // The names let code address columns by key, but this class itself uses the COL_
                // constants and literal indexes, so the order of names here must match COL_SELECT
                // through COL_STATUS.
                this.gdBase.Cols[1].Name = "BI_NODE_NO";
                this.gdBase.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdBase.Cols[3].Name = "BI_LOCATION";
                this.gdBase.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdBase.Cols[5].Name = "DOWNLOAD_STATUS";

                // 各列の幅を設定
                this.gdBase.Cols[0].DataType = typeof(System.Boolean);
                // Column 0 was just typed as Boolean, so the grid shows it as a checkbox; the
                // download threads read it back with GetCellCheck and act only on
                // CheckEnum.Checked.
                this.gdBase.Cols[0].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                this.gdBase.Cols[1].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                this.gdBase.Cols[2].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                this.gdBase.Cols[3].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                this.gdBase.Cols[4].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                // Widths come straight from HeaderStyles; the status column is the only one whose
                // width key differs from a caption key used above.
                this.gdBase.Cols[5].Width = MainDataList.HeaderStyles["DOWNLOAD_STATUS"].Width;

                // Gives the list title the same colour as the read-only grid columns.
                this.lblTerList.BackColor = SSConst.m_TitleGridColor;

                // ｾﾙの色(外観)
                for (int col = 0; col < this.gdBase.Cols.Count; col++)
                {
                    // Column 0 keeps editing enabled and its default background so its checkbox
                    // stays tickable; every other column becomes read-only and takes the title
                    // colour.
                    if (col != 0)
                    {
                        //全セル入力不可(UIからの入力を可/不可を指定)[0列目はﾁｪｯｸﾎﾞﾀｲﾌﾟだから外す]
                        this.gdBase.Cols[col].AllowEditing = false;
                        //全列背景色[選択列を外す]
                        this.gdBase.Cols[col].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                //端末接続情報一覧から、データの数を獲得して、gdBaseへ行をセットする
                this.gdBase.Rows.Add(MainDataList.TerminalBaseList.Count);

                //一覧のデータを設定
                TerminalBaseDataList Terminal = null;

                // 行数をｾｯﾄ
                int row = this.gdBase.Rows.Fixed;

                // Raw device type of the current terminal; it is shown through
                // GetCompatibleTypeName rather than as stored.
                string fDeviceType = string.Empty;        // 機種情報
                // Expected NE_IP_VERSION value for the system: "1" when Transmission is exactly
                // "IPv4", otherwise "2", so any other Transmission text, "IPv6" included, expects
                // "2".
                string DestAddr = string.Empty;           // IPバージョン

                // IPバージョン設定
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    DestAddr = "1";
                }
                else
                {
                    DestAddr = "2";
                }

                // Rows were already added in one call, so row starts at Rows.Fixed (1) and
                // advances once per key; the dictionary's enumeration order decides the row order.
                // Example: three terminals fill rows 1, 2 and 3.
                foreach (string key in MainDataList.TerminalBaseList.Keys)
                {
                    //端末を取得する
                    Terminal = MainDataList.TerminalBaseList[key];

                    fDeviceType = SSCommon.TBDataListRead(Terminal, "BI_DEVICE_TYPE");
                    // A terminal with an empty or missing BI_ASSOCIATION_KEY gets a locked row
                    // below.
                    string strDirectCall = SSCommon.TBDataListRead(Terminal, "BI_ASSOCIATION_KEY");

                    CellRange g_DRow;

                    // 直接呼出キーが登録されてない場合、ﾁｪｯｸﾎﾞｯｸｽをグレー表示にする
                    g_DRow = this.gdBase.GetCellRange(row, 0);
                    // Both this check and the IP-version check below lock the row and grey the
                    // checkbox cell; a terminal failing both simply gets the same settings twice.
                    if (string.IsNullOrEmpty(strDirectCall))
                    {
                        // Row-level AllowEditing false keeps the user from ticking this row's
                        // checkbox, since column 0 is the only editable column.
                        this.gdBase.Rows[row].AllowEditing = false;
                        g_DRow.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    //各列のセルデータを設定
                    this.gdBase.SetData(row, 1, SSCommon.TBDataListRead(Terminal, "BI_NODE_NO"));
                    this.gdBase.SetData(row, 2, SSCommon.TBDataListRead(Terminal, "BI_DEVICE_NAME"));
                    this.gdBase.SetData(row, 3, SSCommon.TBDataListRead(Terminal, "BI_LOCATION"));
                    // Shows the compatible type name from Commons.Device; the raw BI_DEVICE_TYPE
                    // value is looked up again from TerminalBaseList by the worker threads.
                    this.gdBase.SetData(row, 4, Commons.Device.GetCompatibleTypeName(fDeviceType));
                    // Every row starts as "not executed", one of the two states ChangeStatus is
                    // allowed to overwrite.
                    this.gdBase.SetData(row, 5, SSConstLanguage.LanguageData.StGridNotExec);

                    // IPバージョンの不一致の場合、ﾁｪｯｸﾎﾞｯｸｽをグレー表示にする
                    if(SSCommon.TBDataListRead(Terminal, "NE_IP_VERSION") != DestAddr)
                    {
                        this.gdBase.Rows[row].AllowEditing = false;
                        g_DRow.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    // Advances in step with the key enumeration, so the row count added above must
                    // equal TerminalBaseList.Count at this point.
                    row++;
                }
            }
            catch (Exception ex)
            {
                // Same log-and-rethrow rule as the constructor, so a failed grid setup aborts
                // construction.
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        #endregion -------- グリッドの初期化 --------

        #region -------- フォントとコントロールのテキスト設定 --------

        /// <summary>
        /// フォントとコントロールのテキスト設定処理
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Unlike the constructor, a failure here is shown through SSCommon.MessageError and
            // not rethrown, so construction carries on and any control not yet reached keeps its
            // designer font and text.
            try
            {
                #region -------- Font設定 --------

                // Keeps the designer's sizes (14.25 bold title, 11.25 bold list title, 9 for the
                // rest) but swaps the family for SSCommon.g_DefaultFont.
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
                this.lblSelectKind.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblSelectFile.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.cmbDeviceType.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnAllSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllRelease.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnSettingFileDownload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnSoundFileDownload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReceiptImageFileDownload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnScheduleFileDownload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);

                #endregion -------- Font設定 --------

                #region -------- テキスト設定 --------

                // Each text comes from the current language data; the trailing block comments
                // record the language key and a default text for that key.
                this.lblTitle.Text = SSConstLanguage.LanguageData.DownLoadLblDisplayTitle;/*DLﾘｽﾄ_DownLoadLblDisplayTitle=設定ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ*/
                this.lblSelect.Text = SSConstLanguage.LanguageData.DownLoadLblText_1;/*DLﾘｽﾄ_DownLoadLblText_1=ﾀﾞｳﾝﾛｰﾄﾞ対象機器選択*/
                this.lblTerList.Text = SSConstLanguage.LanguageData.DlgCommonLblTermList;/*DLﾘｽﾄ_TerminalList=端末List*/
                this.lblSelectKind.Text = SSConstLanguage.LanguageData.DownLoadLblText_2;/*DLﾘｽﾄ_DownLoadLblText_2=一括選択する機種を選択してください*/
                this.lblSelectFile.Text = SSConstLanguage.LanguageData.DownLoadLblSelectFile;/*DLﾘｽﾄ_DownLoadLblSelectFile=ﾀﾞｳﾝﾛｰﾄﾞするﾌｧｲﾙを選択してください*/
                this.btnAllSelect.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect;/*DLﾘｽﾄ_CMN_BTN_BulkSelect=一括選択*/
                this.btnAllRelease.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease;/*DLﾘｽﾄ_CMN_BTN_BulkRelease=一括解除*/
                // The button texts in the designer use a line break, so the language texts are
                // expected to fit a two-line button of 222 by 40.
                this.btnSettingFileDownload.Text = SSConstLanguage.LanguageData.DownLoadLblSettingBtn; /*DLﾘｽﾄ_DownLoadLblSettingBtn=設定ﾌｧｲﾙ<br>ﾀﾞｳﾝﾛｰﾄﾞ開始*/
                this.btnSoundFileDownload.Text = SSConstLanguage.LanguageData.DownLoadLblSoundBtn;      /*DLﾘｽﾄ_DownLoadLblSoundBtn=サウンドファイル<br>ダウンロード開始*/
                this.btnReceiptImageFileDownload.Text = SSConstLanguage.LanguageData.DownLoadLblImageBtn;/*DLﾘｽﾄ_DownLoadLblImageBtn=受付画像ファイル<br>ダウンロード開始*/
                this.btnScheduleFileDownload.Text = SSConstLanguage.LanguageData.DownLoadSchduleBtn;   /*DLﾘｽﾄ_DownLoadSchduleBtn=スケジュール<br>ダウンロード開始*/
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;/*BaseGrid_InputReq=入力必須*/

                #endregion -------- テキスト設定 --------
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion -------- フォントとコントロールのテキスト設定 --------

        #region -------- イベント処理 --------

        /// <summary>
        /// 状態列の文字色を状態に応じて切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Grid_CellChanged(object sender, RowColEventArgs e)
        {
            // Recolours only the status column: the finish text uses StatusCommon.ColorFin, the
            // failure or certificate-error text uses ColorFailure, and any other text uses
            // ColorDefault. Other texts include not-executed, executing, impossible and messages
            // returned by the schedule download.
            try
            {
                CellRange g_DRow;
                string s_Satus = string.Empty;
                int iCol = e.Col;

                // CellChanged is raised for every column, so changes outside column 5 return
                // without work.
                if (iCol == (int)COL_STATUS)
                {
                    // TryParseString turns the cell object into a string; the comparisons below
                    // are exact, so a status written in another language's text falls to the
                    // default colour.
                    s_Satus = SSCommon.TryParseString(this.gdBase.GetData(e.Row, (int)COL_STATUS));

                    if (s_Satus.Equals(SSConstLanguage.LanguageData.StGridFin))
                    {
                        // StyleNew gives this one cell its own style, so the colour does not
                        // spread to other cells in the row or column.
                        g_DRow = this.gdBase.GetCellRange(e.Row, e.Col);
                        g_DRow.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    else if (s_Satus.Equals(SSConstLanguage.LanguageData.StGridFailure) || s_Satus.Equals(SSConstLanguage.LanguageData.StCertificateError))
                    {
                       g_DRow = this.gdBase.GetCellRange(e.Row, e.Col);
                       g_DRow.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else
                    {
                        g_DRow = this.gdBase.GetCellRange(e.Row, e.Col);
                        g_DRow.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so a colouring problem does not break the SetData
                // call that raised the event.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドセル変更イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            // Rows at or beyond Fixed plus Frozen are data rows; for them the terminal number in
            // column 1 becomes SSCommon.g_TerminalNumber, and for a header row it becomes empty.
            // The parent form is then told to update its device-type label.
            try
            {
                if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, 1));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 設定ファイルのダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingFileDownload_Click(object sender, EventArgs e)
        {
            // Starts a kind 0 run. It clears the TCP credential cache, asks chkGridSelect for the
            // ticked count, resets every status to not-executed, shows the progress dialog and
            // opens a database connection. It then starts FileDownloadThread and blocks in
            // ShowDialog until the dialog closes. The result message is shown only after that, and
            // the finally clears the cache, closes the connection and disposes the dialog, also
            // after an early return.
            SQLiteConnection sqlConnection = null;
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // SSCommon.g_TcpMsgIdPw collects credentials through SetTcpMsgIdPw during a run;
                // it is cleared here and again in finally so each run starts and ends with an
                // empty cache.
                SSCommon.g_TcpMsgIdPw.Clear();
                string msgWrn = MessageCommon.MsgWarDownloadNotSelect;
                string msgConf = MessageCommon.MsgConfDownload;

                // The two message texts passed to chkGridSelect are the no-selection warning and
                // the download confirmation.
                m_iTermChkCnt = 0;
                //チェックボックスが選択されているか確認する
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, (int)COL_SELECT, msgWrn, msgConf);
                // A non-positive count returns before any row is reset; the finally still runs,
                // closing the still-null connection and skipping the dialog disposal because
                // g_MsgForm is not created yet.
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }

                // ｽﾃｰﾀｽをﾘｾｯﾄ
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    // Resets every data row, ticked or not, so ChangeStatus can write into each
                    // row again during this run.
                    this.gdBase.SetData(row, 5, SSConstLanguage.LanguageData.StGridNotExec);
                }

                //メッセージ表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileDownload);

                // 行の最大値
                m_RowMax = this.gdBase.Rows.Count - this.gdBase.Rows.Fixed;

                // グリッドの行
                m_RowCnt = this.gdBase.Rows.Fixed;

                // DB初期化
                sqlConnection = SQLCommon.OpenDataBese(true);
                // スレッドの実行
                object[] threadArgs = { (short)0, sqlConnection };
                // Thread arguments: element 0 is the download kind as a short (0 here), element 1
                // the connection that FileDownloadThread passes to every work item.
                m_Thread = new Thread(FileDownloadThread);
                // The thread starts before ShowDialog so the modal loop is running when the
                // workers Invoke status updates; Invoke on this control needs the UI thread to
                // pump messages.
                m_Thread.Start(threadArgs);

                // ダイアログ表示
                SSCommon.g_MsgForm.ShowDialog();

                // Reached only after ShowDialog returns on the UI thread.
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                // Reads m_Complete, m_SysExtErr and _isNoPrivateKeyFileError as the worker threads
                // left them.
                ShowDownloadResultMessage();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                // Closing happens after ShowDialog has returned, so the connection stays open for
                // as long as the dialog is shown.
                SQLCommon.CloseDataBese(ref sqlConnection);
                if (SSCommon.g_MsgForm != null)
                {
                    // Only this handler disposes and clears g_MsgForm in its finally.
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// サウンドファイルのダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSoundFileDownload_Click(object sender, EventArgs e)
        {
            // Same flow as the setting-file click with kind 1; the coordinator marks rows as
            // impossible when their device key is the one excluded for sound downloads.
            SQLiteConnection sqlConnection = null;
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                string msgWrn = MessageCommon.MsgWarDownloadNotSelect;
                string msgConf = MessageCommon.MsgConfDownload;

                m_iTermChkCnt = 0;
                //チェックボックスが選択されているか確認する
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, (int)COL_SELECT, msgWrn, msgConf);
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }

                // ｽﾃｰﾀｽをﾘｾｯﾄ
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    this.gdBase.SetData(row, 5, SSConstLanguage.LanguageData.StGridNotExec);
                }

                //メッセージ表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileDownload);

                // 行の最大値
                m_RowMax = this.gdBase.Rows.Count - this.gdBase.Rows.Fixed;

                // グリッドの行
                m_RowCnt = this.gdBase.Rows.Fixed;

                // DB初期化
                sqlConnection = SQLCommon.OpenDataBese(true);
                // スレッドの実行
                object[] threadArgs = { (short)1, sqlConnection };
                m_Thread = new Thread(FileDownloadThread);
                m_Thread.Start(threadArgs);

                // ダイアログ表示
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                ShowDownloadResultMessage();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref sqlConnection);
            }
        }

        /// <summary>
        /// 受付画像ファイルのダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReceiptImageFileDownload_Click(object sender, EventArgs e)
        {
            // Same flow with kind 2; the coordinator accepts only the two device key names that
            // allow reception images and marks every other ticked row impossible.
            SQLiteConnection sqlConnection = null;
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                string msgWrn = MessageCommon.MsgWarDownloadNotSelect;
                string msgConf = MessageCommon.MsgConfDownload;

                m_iTermChkCnt = 0;
                //チェックボックスが選択されているか確認する
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, (int)COL_SELECT, msgWrn, msgConf);
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }

                // ｽﾃｰﾀｽをﾘｾｯﾄ
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    this.gdBase.SetData(row, 5, SSConstLanguage.LanguageData.StGridNotExec);
                }

                //メッセージ表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileDownload);

                // 行の最大値
                m_RowMax = this.gdBase.Rows.Count - this.gdBase.Rows.Fixed;

                // グリッドの行
                m_RowCnt = this.gdBase.Rows.Fixed;

                // DB初期化
                sqlConnection = SQLCommon.OpenDataBese(true);

                // スレッドの実行
                object[] threadArgs = { (short)2, sqlConnection };
                m_Thread = new Thread(FileDownloadThread);
                m_Thread.Start(threadArgs);

                // ダイアログ表示
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                ShowDownloadResultMessage();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref sqlConnection);
            }
        }

        /// <summary>
        /// スケジュールファイルのダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScheduleFileDownload_Click(object sender, EventArgs e)
        {
            // Starts a schedule run; no connection is opened here because ScheduleDownloadThread
            // opens and closes its own, and the thread is started without arguments.
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                SSCommon.g_TcpMsgIdPw.Clear();
                string msgWrn = MessageCommon.MsgWarDownloadNotSelect;
                string msgConf = MessageCommon.MsgConfDownload;

                m_iTermChkCnt = 0;
                //チェックボックスが選択されているか確認する
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, (int)COL_SELECT, msgWrn, msgConf);
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }

                // ｽﾃｰﾀｽをﾘｾｯﾄ
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    this.gdBase.SetData(row, 5, SSConstLanguage.LanguageData.StGridNotExec);
                }

                //メッセージ表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileDownload);

                // 行の最大値
                m_RowMax = this.gdBase.Rows.Count - this.gdBase.Rows.Fixed;

                // グリッドの行
                m_RowCnt = this.gdBase.Rows.Fixed;

                // スレッドの実行
                m_Thread = new Thread(ScheduleDownloadThread);
                m_Thread.Start();

                // ダイアログ表示
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                ShowDownloadResultMessage();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
            }
        }

        #endregion -------- イベント処理 --------

        #region -------- ボタン処理 --------

        /// <summary>
        /// 一括選択ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Passes the combo box text, true and the select, number and device-type column
            // indexes to SSCommon.btnAllSetAsso, which ticks rows for the chosen device type.
            try
            {
                string selectedItem = SSCommon.TryParseString(this.cmbDeviceType.SelectedItem);
                bool txtFlg = true;

                SSCommon.btnAllSetAsso(this.gdBase, selectedItem, txtFlg, (int)COL_SELECT, (int)COL_NUMBER, (int)COL_DEVICE_TYPE);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括解除ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            // Same call with false, so the matching rows are unticked.
            try
            {
                string selectedItem = SSCommon.TryParseString(this.cmbDeviceType.SelectedItem);
                bool txtFlg = false;

                SSCommon.btnAllSetAsso(this.gdBase, selectedItem, txtFlg, (int)COL_SELECT, (int)COL_NUMBER, (int)COL_DEVICE_TYPE);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion -------- ボタン処理 --------

        #region -------- スレッド --------

        /// <summary>
        /// 状態列を書き換える
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="status">状態</param>
        private void ChangeStatus(int row, string status)
        {
            // Writes the status only while the cell shows executing or not-executed, so once a row
            // shows finished, failure, impossible or certificate error, later calls for that row
            // in the same run change nothing. Example: executing then failure is written; a second
            // failure after that is ignored. The click handlers reset every row first, which
            // reopens them.
            try
            {
                // ﾚｽﾎﾟﾝｽの状態をみて書き換える
                if (SSCommon.TryParseString(this.gdBase.GetData(row, (int)COL_STATUS)) == SSConstLanguage.LanguageData.StGridExec
                    || SSCommon.TryParseString(this.gdBase.GetData(row, (int)COL_STATUS)) == SSConstLanguage.LanguageData.StGridNotExec)
                {
                    // The write raises CellChanged, which sets the status colour.
                    this.gdBase.SetData(row, (int)COL_STATUS, status);
                    CellRange g_DRow = this.gdBase.GetCellRange(row, (int)COL_STATUS);
                    // Selecting the status cell with show set to true scrolls it into view and
                    // raises SelChange.
                    this.gdBase.Select(g_DRow, true);
                }
            }
            catch (Exception)
            {
                // Rethrows to the Invoke caller, whose own catch then handles the failure.
                throw;
            }
        }

        /// <summary>
        /// 設定ファイルダウンロードスレッド処理
        /// </summary>
        /// <param name="args">args</param>
        private void FileDownloadThread(object args)
        {
            int iRow = 0;
            // Coordinator for kinds 0 to 2. It resets the result flags and waits for the previous
            // run to report STOP before claiming RUN. It resizes the thread pool, queues one
            // FileDownloadOneCallback per accepted ticked row under a concurrency cap, waits until
            // every item has removed its terminal number, and restores the pool.
            try
            {
                var ntCommon = new NetworkCommon();
                string strTerminalNo = string.Empty;             // 端末番号

                object[] getArgs = (object[])args;
                // ダウンロード種別
                short iDlFlg = Convert.ToInt16(getArgs[0]);
                // One connection object is shared by every work item of the run; it is owned and
                // closed by the click handler.
                SQLiteConnection sqlConnection = ((SQLiteConnection)(getArgs[1]));

                string strDevice = string.Empty;                 // 機種情報

                // Workers set m_Complete to false on any failure and to true on the cancel path,
                // so its value after the run depends on which of them wrote last.
                m_Complete = true;
                m_SysExtErr = false;
                _isNoPrivateKeyFileError = false;

                // スレッドプールの設定値を保管
                int wkmax = 0;
                int wkmax2 = 0;
                int wkmin = 0;
                int wkmin2 = 0;

                // The current pool limits are saved so they can be restored after the run.
                ThreadPool.GetMaxThreads(out wkmax, out wkmax2);
                ThreadPool.GetMinThreads(out wkmin, out wkmin2);

                // If a run is marked RUN, a close is requested; work items of that run that start
                // afterwards see CLOSE_REQUEST and return at once.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    // ｷｬﾝｾﾙｽﾚｯﾄﾞ中にここにくると、同時に2つｽﾚｯﾄﾞが走ることがあるので、
                    // 万が一複数スレッドが走っている場合に備え、終了待ちする
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                // Polls every 100 ms and continues only when ThreadStatus reads STOP; each
                // coordinator in this class sets STOP in its finally.
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    // 終了待ち
                    Thread.Sleep(100);
                }
                // ﾚｽﾎﾟﾝｽｽﾚｯﾄﾞを走らせるﾌﾗｸﾞ
                eThreadCntList.Clear();
                // The list is cleared before RUN is set, so throttling and the final wait count
                // only this run's items.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;

                // If the current minimum of worker threads exceeds the configured maximum, the
                // minimum is lowered to it; the completion-port minimum is set to the saved
                // completion-port maximum.
                if (wkmin > MainDataList.SupportData.iSettingfileDlThreadMax)
                {
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iSettingfileDlThreadMax, wkmax2);
                }
                // Worker threads are capped at twice the configured value. Example: configured 10
                // gives a pool maximum of 20. ThreadPool.SetMaxThreads returns false and changes
                // nothing when the number is below the processor count or the current minimum.
                ThreadPool.SetMaxThreads(MainDataList.SupportData.iSettingfileDlThreadMax * 2, wkmax2);

                // ﾁｪｯｸが入ってる端末ごとにｽﾚｯﾄﾞを起動
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    // Only ticked rows are processed; unticked rows keep the not-executed text set
                    // by the click handler.
                    if (this.gdBase.GetCellCheck(row, (int)COL_SELECT) == CheckEnum.Checked)
                    {
                        //端末番号
                        strTerminalNo = SSCommon.TryParseString(this.gdBase.GetData(row, 1));
                        //機種情報
                        strDevice = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerminalNo], "BI_DEVICE_TYPE");

                        // 受付画像ﾌｧｲﾙ
                        if (iDlFlg == 2 && "IX-MV7" != MainDataList.DeviceTypes[strDevice].KeyName && "IX-MV7T" != MainDataList.DeviceTypes[strDevice].KeyName )
                        {
                            // Kind 2 accepts only two specific device key names; every other
                            // ticked row is marked impossible and gets no work item.
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), row, SSConstLanguage.LanguageData.StGridImpossible);
                            continue;
                        }
                        else if (iDlFlg == 1 && MainDataList.DeviceTypes[strDevice].KeyName == "IXW-MA")
                        {
                            // Kind 1 refuses one specific device key name, with the same
                            // impossible marking.
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), row, SSConstLanguage.LanguageData.StGridImpossible);
                            continue;
                        }

                        // Work-item arguments: the original kind value, the row index, the shared
                        // connection, and the configured maximum that the FTP calls receive as a
                        // thread limit.
                        object[] threadArgs = { getArgs[0], row, sqlConnection, MainDataList.SupportData.iSettingfileDlThreadMax };

                        // Throttles queueing: waits while more than the configured maximum minus 2
                        // items are registered. Example: with 10 a new item is queued only when at
                        // most 8 are registered, so at most 9 are registered at once.
                        while ((eThreadCntList).Count > MainDataList.SupportData.iSettingfileDlThreadMax - 2)
                        {
                            Thread.Sleep(10);
                        }

                        // The terminal number is registered before the item is queued, so the
                        // worker's finally always finds an entry to remove and the final wait
                        // below cannot miss an item that has not started yet.
                        lock (m_lockThreadCntObject)
                        {
                            if (!eThreadCntList.Contains(strTerminalNo))
                            {
                                eThreadCntList.Add(strTerminalNo);
                            }
                        }
                        // スレッドの実行
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.FileDownloadOneCallback), threadArgs);
                    }
                }

                // Waits until every work item has removed its entry in its finally; only then are
                // the pool limits put back.
                while (eThreadCntList.Count > 0)
                {
                    Thread.Sleep(100);
                }
                // Restores the saved maximum before the saved minimum.
                ThreadPool.SetMaxThreads(wkmax, wkmax2);
                ThreadPool.SetMinThreads(wkmin, wkmin2);
            }
            catch (Exception ex)
            {
                // Any exception in the coordinator marks a failure, logs it, clears m_Complete and
                // shows an error.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                m_Complete = false;
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Setting STOP here is what releases the wait loop of the next run's coordinator.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                // Runs ThreadDialogEnd with this run's thread on the UI thread; Invoke waits until
                // the UI thread, pumping the modal dialog, has executed it.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// 設定ファイルダウンロード 1端末処理
        /// </summary>
        /// <param name="args">引数</param>
        private void FileDownloadOneCallback(object args)
        {
            // Downloads from one terminal. It resolves the terminal and its source address and
            // marks the row executing. For kind 1 on non-"IX" terminals it first fetches and
            // parses the sound list. It then requests and fetches the setting file, fetches sound
            // files when needed, and fetches images for kind 2. After sending the completion
            // notice it applies the result with MethodCommon.FileDownloadOneBase. Every failure
            // writes a status, clears m_Complete and returns; the finally always removes the
            // terminal number from eThreadCntList.
            int iRow = 0;
            string strTerminalNo = string.Empty;
            try
            {
                // ﾃﾞﾊﾞｯｸﾞﾛｸﾞ
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // ﾌﾗｸﾞの判定
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    // ﾌﾗｸﾞがﾘｸｴｽﾄなら処理しない
                    return;
                }

                //ＴＣＰ/ＩＰ通信のコモン
                var ntCommon = new NetworkCommon();
                bool blTcpResult = false;                        // ﾀﾞｳﾝﾛｰﾄﾞ結果
                byte[] TcpSendMsg = null;                        // 送信ﾒｯｾｰｼﾞ

                TerminalBaseDataList Terminal = null;
                string strVersion = string.Empty;                // 設定ファイル名
                string strAdminID = string.Empty;                // 管理ID
                string strAdminPass = string.Empty;              // 管理パスワード
                string strHostName = string.Empty;               // ホスト名
                string strIpAddress = string.Empty;              // 送信元ＩＰアドレス
                string[] dwRcvFileName = null;                   // 受信データ
                string strReleaseType = string.Empty;            // 端末種別

                object[] getArgs = (object[])args;
                // 引数取得
                int iDlFlg = Convert.ToInt32(getArgs[0]);
                // The row index is taken before anything else, so the catch below can mark the
                // right row.
                iRow = Convert.ToInt32(getArgs[1]);
                // DB取得
                SQLiteConnection sqlConnection = ((SQLiteConnection)(getArgs[2]));
                int iThreadMax = Convert.ToInt32(getArgs[3]);

                bool blDownloadSetting = false;
                string strdltPath = string.Empty;               // ダウンロードしたファイルのパス
                string strTemFileName = string.Empty;           // 解凍後のファイル名
                string fDeviceType = string.Empty;              // 機種情報

                // Local folder under which reception images are stored per terminal.
                string s_SystemDirectory = SSCommon.g_LoadSystemDirectry + @"\Setting";
                string[] s_logoDataArrray = null;
                string[] s_LocalPathArrray = null;
                string soundFtpFileName = string.Empty;
                List<SoundList> sdList = new List<SoundList>();
                List<string> strList = new List<string>();
                string tmpGetImageFile = string.Empty;
                string strAfterName = string.Empty;             // サウンドファイルの保存先フォルダ

                //端末番号
                strTerminalNo = SSCommon.TryParseString(this.gdBase.GetData(iRow, 1));

                // A terminal number not found in TerminalBaseList marks the row failed and returns
                // without throwing.
                Terminal = MainDataList.TerminalBaseList.ContainsKey(strTerminalNo) ? MainDataList.TerminalBaseList[strTerminalNo] : null;
                if (Terminal == null)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                    m_Complete = false;
                    return;
                }

                // ChkReleaseType's result "IX" changes the path: no sound-list exchange for kind
                // 1, sound files fetched for every kind, and blDownloadSetting false.
                strReleaseType = SSCommon.ChkReleaseType(Terminal);

                // 送信元アドレス取得
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIpAddress = SSCommon.TBDataListRead(Terminal, "NE_IPV4_SRC_ADDR");
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strIpAddress = SSCommon.TBDataListRead(Terminal, "NE_IPV6_SRC_ADDR");
                }

                // ｽﾃｰﾀｽ"実行中"に書き換え
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridExec);

                FTPCommon fTPCommon = new FTPCommon();

                // 一時ﾌｫﾙﾀﾞを作成
                SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + "\\temp\\" + strTerminalNo);

                if (strReleaseType == "IX")
                {
                    blDownloadSetting = false;
                }
                else
                {
                    blDownloadSetting = true;
                }

                string deviceType = SSCommon.TBDataListRead(Terminal, "BI_DEVICE_TYPE");
                // terminalNo receives the DeviceTypes KeyName for this terminal's type, while
                // strTerminalNo holds the grid's terminal number; the FTP calls take both.
                string terminalNo = MainDataList.DeviceTypes[deviceType].KeyName;

                // 呼び出し阻止フラグ
                bool isCallingBlocking = false;
                string strLogWrite = string.Empty;

                // サウンドファイルリストのダウンロード
                if (iDlFlg == 1 && strReleaseType != "IX")
                {
                    TcpSendMsg = ntCommon.CreateSoundListDownloadMsg(strTerminalNo, null, null);
                    // Every TCP exchange here follows one pattern: on success the credentials are
                    // recorded with SetTcpMsgIdPw; on failure SetAdminIdPw is given the response
                    // array, and when it returns true the same message is rebuilt and sent once
                    // more. Only the second result then decides failure.
                    blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SoundFileListDownload, "0119", ref dwRcvFileName, null);
                    if (blTcpResult)
                    {
                        SSCommon.SetTcpMsgIdPw(Terminal);
                    }
                    else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName)) // NACKPW変更ユーザ対応
                    {
                        TcpSendMsg = ntCommon.CreateSoundListDownloadMsg(strTerminalNo, null, null);
                        blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SoundFileListDownload, "0119", ref dwRcvFileName, null);
                    }
                    if (!blTcpResult)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                        m_Complete = false;
                        return;
                    }

                    // ｻｳﾝﾄﾞﾘｽﾄﾌｧｲﾙ名
                    soundFtpFileName = dwRcvFileName[1];

                    // Cuts the name at the first NUL. Example: "list.dat\0\0" becomes "list.dat".
                    // A NUL at index 0 is not cut, because IndexOf must be greater than 0, and
                    // such a name is then rejected by IsPlainFileName since NUL is an invalid file
                    // name character.
                    if (soundFtpFileName.IndexOf('\0') > 0)
                    {
                        soundFtpFileName = soundFtpFileName.Substring(0, soundFtpFileName.IndexOf('\0'));
                    }

                    // The name is joined into a local path below, so names with separators, other
                    // invalid characters, "." or ".." fail the row.
                    if (!IsPlainFileName(soundFtpFileName))
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                        m_Complete = false;
                        return;
                    }

                    // ｻｳﾝﾄﾞﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ先の作成
                    SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + "\\temp\\" + strTerminalNo);

                    // IX-DMﾀｲﾌﾟ時、圧縮した状態で相手が返してくるため、
                    // IX-DMﾀｲﾌﾟは解凍ﾌｧｲﾙ名と実行ﾌｧｲﾙ名が異なるため、別で保管
                    strdltPath = SSCommon.g_LoadSystemDirectry + "\\temp\\" + strTerminalNo + "\\" + soundFtpFileName;
                    // GetDeCompFileName derives in strTemFileName the name of the file after
                    // decompression, and the FTP call is given strTemFileName as its target.
                    SSCommon.GetDeCompFileName(strdltPath, out strTemFileName);

                    // Same retry rule as the TCP exchanges, with one more condition: the second
                    // FTP attempt runs only if isCallingBlocking is still false.
                    blTcpResult = fTPCommon.DownloadFileFTP(soundFtpFileName, strTemFileName, strTerminalNo, terminalNo, null, null,
                            ref strAdminID, ref strAdminPass, ref strHostName, strIpAddress, blDownloadSetting, iThreadMax, ref isCallingBlocking,
                            FileKind.SoundFileList);
                    if (blTcpResult)
                    {
                        SSCommon.SetTcpMsgIdPw(Terminal);
                    }
                    else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName) && isCallingBlocking == false) // NACKPW変更ユーザ対応
                    {
                        blTcpResult = fTPCommon.DownloadFileFTP(soundFtpFileName, strTemFileName, strTerminalNo, terminalNo, null, null,
                            ref strAdminID, ref strAdminPass, ref strHostName, strIpAddress, blDownloadSetting, iThreadMax, ref isCallingBlocking,
                            FileKind.SoundFileList);
                    }
                    // Even when the sound-list FTP fails, a completion notice for that file is
                    // sent to the terminal; its result is not checked before the row is marked as
                    // a certificate error or a failure.
                    if (!blTcpResult)
                    {
                        // ﾀﾞｳﾝﾛｰﾄﾞ完了通知
                        TcpSendMsg = ntCommon.CreateSettingDlFixMsg(strTerminalNo, soundFtpFileName, null, null);
                        blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix, "010C", ref dwRcvFileName, null);

                        if (isCallingBlocking == true)
                        {
                            strLogWrite = SSConstLanguage.LanguageData.StCertificateError;
                            _isNoPrivateKeyFileError = true;
                        }
                        else
                        {
                            strLogWrite = SSConstLanguage.LanguageData.StGridFailure;
                        }
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strLogWrite);
                        m_Complete = false;
                        return;
                    }

                    // ﾀﾞｳﾝﾛｰﾄﾞ完了通知
                    TcpSendMsg = ntCommon.CreateSettingDlFixMsg(strTerminalNo, soundFtpFileName, null, null);
                    blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix, "010C", ref dwRcvFileName, null);
                    if (blTcpResult)
                    {
                        SSCommon.SetTcpMsgIdPw(Terminal);
                    }
                    else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName)) // NACKPW変更ユーザ対応
                    {
                        TcpSendMsg = ntCommon.CreateSettingDlFixMsg(strTerminalNo, soundFtpFileName, null, null);
                        blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix, "010C", ref dwRcvFileName, null);
                    }
                    if (!blTcpResult)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                        m_Complete = false;
                        return;
                    }

                    // サウンドファイルリストテーブルをリストに保管
                    if (SSCommon.ReadSoundList(strTemFileName, ref sdList) == false)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                        m_Complete = false;
                        return;
                    }
                }

                // ・同時ﾀﾞｳﾝﾛｰﾄﾞ時にｷｬﾝｾﾙが押された場合、「ｷｬﾝｾﾙ押下→設定ﾌｧｲﾙ再取得→画像・ｻｳﾝﾄﾞ落とし込み」をさせたくないので、
                // 設定ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞと画像・ｻｳﾝﾄﾞ落とし込みの間にﾁｪｯｸを入れる。
                if(SSCommon.g_isProcessCancel == true)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridNotExec);
                    m_Complete = true;
                    return;
                }

                // 設定ﾌｧｲﾙﾀﾞｳﾝﾛｰﾄﾞ要求
                TcpSendMsg = ntCommon.CreateSettingDlMsg(strTerminalNo, "0B", null, null);
                blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownload, "010B", ref dwRcvFileName, null);
                if (blTcpResult)
                {
                    SSCommon.SetTcpMsgIdPw(Terminal);
                }
                else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName)) // NACKPW変更ユーザ対応
                {
                    TcpSendMsg = ntCommon.CreateSettingDlMsg(strTerminalNo, "0B", null, null);
                    blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownload, "010B", ref dwRcvFileName, null);
                }
                if (!blTcpResult)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                    m_Complete = false;
                    return;
                }

                // 設定ﾌｧｲﾙ名
                strVersion = dwRcvFileName[1];

                // Same NUL cut as for the sound list; the remote name is only sent to FTP, while
                // the local target is the fixed TemplateSettingFile.txt in the temp folder.
                if (strVersion.IndexOf('\0') > 0)
                {
                    strVersion = strVersion.Substring(0, strVersion.IndexOf('\0'));
                }

                // 設定ﾌｧｲﾙの保存先
                strdltPath = SSCommon.g_LoadSystemDirectry + "\\temp\\" + strTerminalNo + "\\" + "TemplateSettingFile.txt";

                // 設定ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ
                blTcpResult = fTPCommon.DownloadFileFTP(strVersion, strdltPath, strTerminalNo, terminalNo, null, null,
                            ref strAdminID, ref strAdminPass, ref strHostName, strIpAddress, blDownloadSetting, iThreadMax, ref isCallingBlocking,
                            FileKind.SettingFile);

                // The setting-file FTP has no second attempt with other credentials; a failure is
                // reported at once as a certificate error or a failure.
                if (!blTcpResult)
                {
                    if (isCallingBlocking == true)
                    {
                        strLogWrite = SSConstLanguage.LanguageData.StCertificateError;
                        _isNoPrivateKeyFileError = true;
                    }
                    else
                    {
                        strLogWrite = SSConstLanguage.LanguageData.StGridFailure;
                    }
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strLogWrite);
                    m_Complete = false;
                    return;
                }

                // サウンドファイルの取得
                if (iDlFlg == 1 || strReleaseType == "IX")
                {
                    // Runs for kind 1 and for every "IX" terminal; "IX" terminals always fetch
                    // sound files using the downloaded setting file and the blDownloadSetting
                    // value chosen above.
                    if (strReleaseType == "IX")
                    {
                        blTcpResult = fTPCommon.DownLoadSoundFilesForSetting(strdltPath, SSCommon.g_LoadSystemDirectry, sdList, strTerminalNo, strAdminID, strAdminPass, strHostName, blDownloadSetting, iThreadMax, ref isCallingBlocking);
                    }
                    else
                    {
                        // 同一ﾌｧｲﾙが存在しない場合のみﾀﾞｳﾝﾛｰﾄﾞする
                        strAfterName = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strTerminalNo;
                        // For non-"IX" kind 1, entries are scanned in order. Any entry with size 0
                        // or less fails the row. The first entry with number below 101 that is
                        // missing locally, or present with another size, triggers one call that
                        // downloads using the whole list, and the scan stops there.
                        for (int j = 0; j < sdList.Count; j++)
                        {
                            // Example: entries {1, 1200, present with same size} then {2, 800,
                            // absent} trigger the download at the second entry; an entry with size
                            // 0 placed first fails the row before any download. Entries after the
                            // trigger are not size-checked.
                            if (sdList[j].m_size <= 0)
                            {
                                SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name
                                    + "::strHostName=[" + strHostName + "]:m_no:m_fname:m_size=[" + sdList[j].m_no + ":" + sdList[j].m_fname
                                    + ":" + sdList[j].m_size + "] break");
                                blTcpResult = false;
                                break;
                            }

                            // When every entry is already present with the same size or has number
                            // 101 or higher, nothing is downloaded and blTcpResult keeps the true
                            // value from the setting-file FTP.
                            if ((SSCommon.IsSameFileExist(strAfterName, sdList[j].m_fname, sdList[j].m_size) != true) && (sdList[j].m_no < 101))
                            {
                                // 音声ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ
                                blTcpResult = fTPCommon.DownLoadSoundFilesForSetting(strdltPath, SSCommon.g_LoadSystemDirectry, sdList, strTerminalNo, strAdminID, strAdminPass, strHostName, false, iThreadMax, ref isCallingBlocking);
                                break;
                            }
                        }
                    }

                    // Sound-file failures use the same mapping: certificate error when
                    // isCallingBlocking is true, otherwise failure.
                    if (!blTcpResult)
                    {
                        if (isCallingBlocking == true)
                        {
                            strLogWrite = SSConstLanguage.LanguageData.StCertificateError;
                            _isNoPrivateKeyFileError = true;
                        }
                        else
                        {
                            strLogWrite = SSConstLanguage.LanguageData.StGridFailure;
                        }
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strLogWrite);
                        m_Complete = false;
                        return;
                    }
                }

                // 受付画像ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ
                if (iDlFlg == 2)
                {
                    // 受付画像ﾌｧｲﾙ名の取得
                    blDownloadSetting = false;
                    // Cleared so the image-name response cannot be mixed with the setting-file
                    // response held before.
                    dwRcvFileName = null;
                    TcpSendMsg = ntCommon.CreatePngDownload(strTerminalNo, null, null);
                    // Requests the reception image names with the same credential retry as the
                    // other exchanges.
                    blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.PngDownload, "011D", ref dwRcvFileName, null);
                    if (blTcpResult)
                    {
                        SSCommon.SetTcpMsgIdPw(Terminal);
                    }
                    else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName)) // NACKPW変更ユーザ対応
                    {
                        TcpSendMsg = ntCommon.CreatePngDownload(strTerminalNo, null, null);
                        blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.PngDownload, "011D", ref dwRcvFileName, null);
                    }
                    if (!blTcpResult)
                    {
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                        m_Complete = false;
                        return;
                    }
                    // 画像ﾌｧｲﾙ名の保管
                    strList.Clear();
                    // Elements 1 to 3 of the response are image names; empty ones are skipped and
                    // the rest are cut at the first NUL. Example: ["", "a.png\0", "", "c.png"]
                    // gives ["a.png", "c.png"]. A response with fewer than four elements throws
                    // and the catch marks failure.
                    for (int j = 1; j <= 3; j++)
                    {
                        tmpGetImageFile = dwRcvFileName[j];
                        if (!(string.IsNullOrEmpty(tmpGetImageFile)))
                        {
                            if (tmpGetImageFile.IndexOf('\0') > 0)
                            {
                                tmpGetImageFile = tmpGetImageFile.Substring(0, tmpGetImageFile.IndexOf('\0'));
                            }
                            strList.Add(tmpGetImageFile);
                        }
                    }
                    s_logoDataArrray = strList.ToArray();

                    // With no image names the SFTP step is skipped and the run goes on to the
                    // completion notice.
                    if (s_logoDataArrray.Length != 0)
                    {
                        s_LocalPathArrray = new string[s_logoDataArrray.Length];
                        for (int j = 0; j < s_logoDataArrray.Length; j++)
                        {
                            // Each name is checked before it is joined into the local path, so one
                            // bad name fails the row before any image is fetched.
                            if (!IsPlainFileName(s_logoDataArrray[j]))
                            {
                                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                                m_Complete = false;
                                return;
                            }
                            // Local path is g_LoadSystemDirectry\Setting\<terminal number>\<name>;
                            // the remote path is the same name under a fixed remote directory. The
                            // local path is built first because the array element is then
                            // overwritten with the remote path.
                            s_LocalPathArrray[j] = s_SystemDirectory + @"\" + strTerminalNo + @"\" + s_logoDataArrray[j];
                            s_logoDataArrray[j] = @"/home/root/valbeto/tmp/supportsoft/" + s_logoDataArrray[j];
                        }

                        // Downloads the remote and local path arrays pairwise by index.
                        blTcpResult = fTPCommon.SFTPDownloadFiles(s_logoDataArrray, s_LocalPathArrray, strTerminalNo, strAdminID, strAdminPass, strHostName, iThreadMax, ref isCallingBlocking, null);
                        if (!blTcpResult)
                        {
                            if (isCallingBlocking == true)
                            {
                                strLogWrite = SSConstLanguage.LanguageData.StCertificateError;
                                _isNoPrivateKeyFileError = true;
                            }
                            else
                            {
                                strLogWrite = SSConstLanguage.LanguageData.StGridFailure;
                            }
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strLogWrite);
                            m_Complete = false;
                            return;
                        }
                    }
                }

                // 設定ﾌｧｲﾙﾀﾞｳﾝﾛｰﾄﾞ完了通知
                TcpSendMsg = ntCommon.CreateSettingDlFixMsg(strTerminalNo, strVersion, null, null);
                // The completion notice for the setting file is sent only after every optional
                // stage has succeeded, and the downloaded file is applied only after this notice
                // succeeds.
                blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix, "010C", ref dwRcvFileName, null);
                if (blTcpResult)
                {
                    SSCommon.SetTcpMsgIdPw(Terminal);
                }
                else if (SSCommon.SetAdminIdPw(Terminal, strTerminalNo, ref dwRcvFileName)) // NACKPW変更ユーザ対応
                {
                    TcpSendMsg = ntCommon.CreateSettingDlFixMsg(strTerminalNo, strVersion, null, null);
                    blTcpResult = ntCommon.IsSendRecieveTcpMsgRetry(strIpAddress, TcpSendMsg, SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix, "010C", ref dwRcvFileName, null);
                }
                if (!blTcpResult)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                    m_Complete = false;
                    return;
                }

                // ﾀﾞｳﾝﾛｰﾄﾞ結果の反映
                blTcpResult = MethodCommon.FileDownloadOneBase(sqlConnection, ref Terminal, strTerminalNo, strdltPath, sdList, ref m_SysExtErr, true);
                // FileDownloadOneBase receives the connection, the terminal by ref, the temp
                // setting-file path, sdList and m_SysExtErr by ref; the row is refreshed from
                // Terminal afterwards. On failure the temp setting file is deleted and the row
                // marked failed.
                if (!blTcpResult)
                {
                    // ﾀﾞｳﾝﾛｰﾄﾞしたﾌｧｲﾙを削除する
                    MethodCommon.DeleteFile(strdltPath);
                    m_Complete = false;
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                    return;
                }

                // 画面状態更新
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFin);

                // 一覧の表示を更新
                fDeviceType = Terminal.TerminalData["BI_DEVICE_TYPE"];
                // Columns 1 to 4 are refreshed from the terminal data after FileDownloadOneBase
                // has run, so changed names, location or device type appear at once; the status
                // cell already reads finished.
                this.gdBase.SetData(iRow, 1, Terminal.TerminalData["BI_NODE_NO"]);
                this.gdBase.SetData(iRow, 2, Terminal.TerminalData["BI_DEVICE_NAME"]);
                this.gdBase.SetData(iRow, 3, SSCommon.TBDataListRead(Terminal, "BI_LOCATION"));
                this.gdBase.SetData(iRow, 4, Commons.Device.GetCompatibleTypeName(fDeviceType));
            }
            catch (Exception ex)
            {
                // Any exception, including missing response elements or unknown device keys, marks
                // the row failed, logs it, clears m_Complete and shows an error.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                m_Complete = false;
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // ﾃﾞﾊﾞｯｸﾞﾛｸﾞ
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                // Removal under the lock is what lets the coordinator's throttle and final wait
                // loops advance; an entry is removed only when strTerminalNo matches a registered
                // number.
                lock (m_lockThreadCntObject)
                {
                    if (eThreadCntList.Count > 0)
                    {
                        if(eThreadCntList.Contains(strTerminalNo))
                        {
                            eThreadCntList.Remove(strTerminalNo);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// フォルダ指定を含まない単一のファイル名か判定する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <returns>単一のファイル名ならtrue</returns>
        private static bool IsPlainFileName(string name)
        {
            // True only for a non-empty name with no invalid file name character that is not "."
            // or "..". Example: "a.png" is true; "..\\x" and "sub/a" are false because of the
            // separators; "" and ".." are false.
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                && name != "." && name != "..";
        }

        /// <summary>
        /// 画面のスクロール位置を先頭に戻す
        /// </summary>
        public void SetScrollPosition()
        {
            // Moves the scrolled view back to the top left and focuses the title label; an error
            // is shown and then rethrown to the caller.
            try
            {
                this.AutoScrollPosition = new Point(0, 0);
                this.lblTitle.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ダウンロード結果のメッセージ表示
        /// </summary>
        private void ShowDownloadResultMessage()
        {
            // Chooses one of three outcomes. When m_Complete is true a completion message is
            // shown. Otherwise the base error text is used, with the system-extension text
            // appended when m_SysExtErr is set. When _isNoPrivateKeyFileError is set, the
            // private-key link dialog replaces the plain error.
            if (m_Complete)
            {
                SSCommon.MessageComplete(MessageCommon.MsgCompDownload);
                return;
            }

            string message = MessageCommon.MsgCompErrDownload;
            if (m_SysExtErr)
            {
                message += Environment.NewLine;
                message += MessageCommon.MsgCompDownloadSystemExtend;
            }

            // The base text goes into the key dialog only when some row reads exactly the failure
            // text. Example: one row with certificate error and one finished gives a dialog about
            // the key alone; adding a failed row puts the base text in too.
            if (_isNoPrivateKeyFileError)
            {
                // 失敗した端末がある場合は失敗メッセージも表示する
                string failureMessage = string.Empty;
                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    if (this.gdBase.GetData(row, (int)COL_STATUS).Equals(SSConstLanguage.LanguageData.StGridFailure))
                    {
                        failureMessage = message;
                        break;
                    }
                }

                // The dialog is disposed by the using block after Show returns.
                using (MessageLinkBoxDialog dialog = new MessageLinkBoxDialog())
                {
                    dialog.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(failureMessage, true), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                }
                return;
            }

            SSCommon.MessageError(message);
        }

        /// <summary>
        /// スケジュールファイルのダウンロードスレッド処理
        /// </summary>
        private void ScheduleDownloadThread()
        {
            // Coordinator for schedule downloads with the same STOP/RUN handshake, pool resizing,
            // throttle and final wait as FileDownloadThread. It opens its own database connection,
            // resets m_Complete and _isNoPrivateKeyFileError and queues
            // ScheduleDownloadOneCallback per accepted ticked row. It marks "IX" terminals
            // impossible.
            int iRow = 0;
            SQLiteConnection sqlConnection = null;
            try
            {
                string strTerminalNo = string.Empty;             // 端末番号(Key)

                int wkmax = 0;
                int wkmax2 = 0;
                int wkmin = 0;
                int wkmin2 = 0;

                ThreadPool.GetMaxThreads(out wkmax, out wkmax2);
                ThreadPool.GetMinThreads(out wkmin, out wkmin2);

                // Same close request as in FileDownloadThread; schedule work items also return at
                // once when they see CLOSE_REQUEST.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    // ｷｬﾝｾﾙｽﾚｯﾄﾞ中にここにくると、同時に2つｽﾚｯﾄﾞが走ることがあるので、
                    // 万が一複数スレッドが走っている場合に備え、終了待ちする
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    // 終了待ち
                    Thread.Sleep(100);
                }
                // ﾚｽﾎﾟﾝｽｽﾚｯﾄﾞを走らせるﾌﾗｸﾞ
                eThreadCntList.Clear();
                // RUN is set only after the list is cleared and the previous run has reported
                // STOP.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;

                if (wkmin > MainDataList.SupportData.iSettingfileDlThreadMax)
                {
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iSettingfileDlThreadMax, wkmax2);
                }
                // Same pool limits as the file download: minimum lowered to the configured value
                // when above it, maximum set to twice that value.
                ThreadPool.SetMaxThreads(MainDataList.SupportData.iSettingfileDlThreadMax*2, wkmax2);

                m_Complete = true;
                _isNoPrivateKeyFileError = false;
                // The connection is opened after the handshake and shared by every work item; it
                // is closed in finally, after the wait for all registered items.
                sqlConnection = SQLCommon.OpenDataBese(true);

                for (int row = this.gdBase.Rows.Fixed; row < this.gdBase.Rows.Count; row++)
                {
                    if (this.gdBase.GetCellCheck(row, (int)COL_SELECT) == CheckEnum.Checked)
                    {
                        //端末番号
                        strTerminalNo = SSCommon.TryParseString(this.gdBase.GetData(row, 1));

                        // IX機はこの機能は使えないから、弾く
                        if (SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTerminalNo]) == "IX")
                        {
                            // "IX" terminals are marked impossible and get no work item.
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), row, SSConstLanguage.LanguageData.StGridImpossible);
                            continue;
                        }

                        // Same throttle as the file download: at most the configured value minus 1
                        // terminal numbers are registered at once.
                        while ((eThreadCntList).Count > MainDataList.SupportData.iSettingfileDlThreadMax - 2)
                        {
                            Thread.Sleep(10);
                        }

                        // Work-item arguments: row index, shared connection and the configured
                        // maximum, which the worker reads as tgtCPU.
                        object[] threadArgs = { row, sqlConnection, MainDataList.SupportData.iSettingfileDlThreadMax };

                        // スレッドリストに登録
                        lock (m_lockThreadCntObject)
                        {
                            if (!eThreadCntList.Contains(strTerminalNo))
                            {
                                eThreadCntList.Add(strTerminalNo);
                            }
                        }
                        // スレッドの実行
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.ScheduleDownloadOneCallback), threadArgs);

                    }
                }

                // Waits until every schedule work item has removed its terminal number, then
                // restores the saved pool limits.
                while (eThreadCntList.Count > 0)
                {
                    Thread.Sleep(100);
                }
                ThreadPool.SetMaxThreads(wkmax, wkmax2);
                ThreadPool.SetMinThreads(wkmin, wkmin2);
            }
            catch (Exception ex)
            {
                // Exceptions here mark failure, clear m_Complete and are logged without an error
                // dialog.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                m_Complete = false;
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Closes this coordinator's own connection whether or not the run succeeded.
                if (sqlConnection != null)
                {
                    SQLCommon.CloseDataBese(ref sqlConnection);
                }

                // STOP is set before the dialog end is invoked, so a new run started from the UI
                // can pass its handshake.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::End");
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// スケジュールファイルダウンロード 1端末処理
        /// </summary>
        /// <param name="args">引数</param>
        private void ScheduleDownloadOneCallback(object args)
        {
            // Downloads schedule data for one terminal through FTPCommon.DownLoadScheduleFile and
            // writes the returned status text. For new-type interphones it then rebuilds the
            // schedule transfer data. It copies SCHED_TRANSFER.txt to SCHED_TRANSFER_DATA.txt,
            // loads the terminal's data from the database and clears transfer numbers missing from
            // the address book before writing them back.
            int iRow = 0;
            string strTerminalNo = string.Empty;             // 端末番号(Key)
            try
            {
                // Items that start after a close request return without touching the grid.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    return;
                }

                //ＴＣＰ/ＩＰ通信のコモン
                var ntCommon = new NetworkCommon();
                bool blTcpResult = false;                        // ﾀﾞｳﾝﾛｰﾄﾞ結果
                TerminalBaseDataList Terminal = null;
                // Holds the terminal's source address chosen by Transmission; it stays empty for
                // any value other than "IPv4" or "IPv6".
                string strHostName = string.Empty;               // 送信元ＩＰアドレス

                object[] getArgs = (object[])args;
                // 引数取得
                int row = Convert.ToInt32(getArgs[0]);
                SQLiteConnection sqlConnection = ((SQLiteConnection)(getArgs[1]));
                int tgtCPU = Convert.ToInt32(getArgs[2]);

                //端末番号
                strTerminalNo = SSCommon.TryParseString(this.gdBase.GetData(row, 1));

                // The indexer throws KeyNotFoundException for an unknown terminal number, which
                // the catch turns into a failure status.
                Terminal = MainDataList.TerminalBaseList[strTerminalNo];
                iRow = row;

                string deviceType = Terminal.TerminalData["BI_DEVICE_TYPE"];
                // terminalNo receives the DeviceTypes KeyName for the terminal's type and is used
                // both for the download and for the new-interphone check.
                string terminalNo = MainDataList.DeviceTypes[deviceType].KeyName;

                // 送信元アドレス取得
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strHostName = Terminal.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strHostName = Terminal.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                string strMsg = string.Empty;                    // ダウンロードステータス用メッセージ

                FTPCommon fTPCommon = new FTPCommon();

                // ｽﾃｰﾀｽ"実行中"に書き換え
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridExec);

                bool blErrFlg = false;
                // strMsg returns the status text to display and blErrFlg returns whether the
                // failure should trigger the private-key message.
                blTcpResult = fTPCommon.DownLoadScheduleFile(terminalNo, strHostName, strTerminalNo, null, null, tgtCPU, ref strMsg, ref blErrFlg);
                // An empty returned message is replaced by the finish text, so the status cell
                // always gets a non-empty text.
                if (string.IsNullOrEmpty(strMsg))
                {
                    strMsg = SSConstLanguage.LanguageData.StGridFin;
                }
                // ｽﾃｰﾀｽ"終了"に書き換え
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strMsg);

                if (!blTcpResult)
                {
                    // A failure with blErrFlg set raises _isNoPrivateKeyFileError; either way
                    // m_Complete is cleared.
                    if (blErrFlg)
                    {
                        _isNoPrivateKeyFileError = true;
                    }

                    m_Complete = false;
                    return;
                }

                // ｽｹｼﾞｭｰﾙ転送用ﾌｧｲﾙ作成
                if (Commons.Device.IsNewIXInterphone(terminalNo) == true)
                {
                    // ｽｹｼﾞｭｰﾙ転送用IDファイル作成
                    string srcFile = SSCommon.g_ProgramDataPath + "\\SystemData\\" + MainDataList.SystemData.SystemName + "\\Setting\\" + strTerminalNo + "\\SCHED_TRANSFER.txt";
                    string dstFile = SSCommon.g_ProgramDataPath + "\\SystemData\\" + MainDataList.SystemData.SystemName + "\\Setting\\" + strTerminalNo + "\\SCHED_TRANSFER_DATA.txt";
                    // Copies SCHED_TRANSFER.txt over SCHED_TRANSFER_DATA.txt under
                    // ProgramData\SystemData\<system name>\Setting\<terminal number>.
                    MethodCommon.OverwriteCopyFile(srcFile, dstFile);

                    TerminalDataList TDataList = new TerminalDataList();
                    // TDataList is initialised before the database read so the reads below fill a
                    // fresh structure.
                    SSCommon.SettingDataInit(ref TDataList);
                    // DBからデータを取得する
                    SSCommon.IsDBDataAllRead(sqlConnection, strTerminalNo, ref TDataList, false , null);
                    // Loads the schedule transfer tables that CheckTransScheduleTermNo inspects.
                    SSCommon.IsScheduleDataReadTrandfer(sqlConnection, strTerminalNo, ref TDataList);

                    // アドレス帳に未登録の端末番号リストを生成し、スケジュール転送データから消す
                    System.Collections.Generic.List<string> listUnregistTermNo = new System.Collections.Generic.List<string>();
                    // Collects every transfer number not found among the AddressBook keys, each
                    // once.
                    CheckTransScheduleTermNo(TDataList, ref listUnregistTermNo);

                    if (0 < listUnregistTermNo.Count)
                    {
                        foreach (string w in listUnregistTermNo)
                        {
                            // Each unregistered number is replaced with an empty string in the
                            // transfer data before it is written back to the database.
                            SSCommon.UpdateScheduleTransferTermNoDataNewIX(ref TDataList, w, string.Empty, false);
                        }
                    }

                    // スケジュール転送データ書き込み
                    SSCommon.WriteScheduleDataTransfer(sqlConnection, strTerminalNo, TDataList);
                }
            }
            catch (Exception ex)
            {
                // エラーの画面変更
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, SSConstLanguage.LanguageData.StGridFailure);
                // Any exception marks the row failed, clears m_Complete and is logged.
                m_Complete = false;
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Removing the terminal number here releases the coordinator's throttle and final
                // wait.
                lock (m_lockThreadCntObject)
                {
                    if (eThreadCntList.Count > 0)
                    {
                        if(eThreadCntList.Contains(strTerminalNo))
                        {
                            eThreadCntList.Remove(strTerminalNo);
                        }
                    }
                }
            }
        }

        #endregion -------- スレッド --------

        /// <summary>
        /// スケジュール転送データの端末番号を取って、登録されてるか確認する。
        /// </summary>
        /// <param name="TDataList">Datテーブルから合成したﾃﾞｰﾀ</param>
        /// <param name="listUnregistTermNo">未登録ID保管リスト</param>
        private void CheckTransScheduleTermNo(TerminalDataList TDataList, ref List<string> listUnregistTermNo)
        {
            // Walks the weekly transfer schedule for days 0 to 6 and every individual transfer
            // schedule. Each entry is split with SubStringData, and items 2 to 11 (the ten fixed
            // return destinations) and item 12 (the timed communication destination) are checked.
            // Each non-empty number that is not an AddressBook key and not yet listed is appended
            // to listUnregistTermNo.
            try
            {
                List<string> resultdata = null;
                string chktermNo = string.Empty;

                // 週ｽｹｼﾞｭｰﾙ
                for (int i = 0; i <= 6; i++)
                {
                    // Days without an entry in TransferWeeklySched are skipped.
                    if (TDataList.TransferWeeklySched.ContainsKey(i))
                    {
                        foreach (int j in TDataList.TransferWeeklySched[i].Keys)
                        {
                            resultdata = SSCommon.SubStringData(TDataList.TransferWeeklySched[i][j]);

                            // 復帰先固定番号の部分をまわす
                            for (int k = 0; k < 10; k++)
                            {
                                // Items 2 to 11 are checked in order. Example: items "101", "",
                                // "205" with only "101" in the address book add "205" once; the
                                // empty item is ignored.
                                chktermNo = SSCommon.GetArrayItem(resultdata, 2 + k);
                                if (!string.IsNullOrEmpty(chktermNo))
                                {
                                    if (!TDataList.AddressBook.ContainsKey(chktermNo) && !listUnregistTermNo.Contains(chktermNo))
                                    {
                                        listUnregistTermNo.Add(chktermNo);
                                    }
                                }
                            }

                            // 時間通信先の部分をまわす
                            chktermNo = SSCommon.GetArrayItem(resultdata, 12);
                            if (!string.IsNullOrEmpty(chktermNo))
                            {
                                if (!TDataList.AddressBook.ContainsKey(chktermNo) && !listUnregistTermNo.Contains(chktermNo))
                                {
                                    listUnregistTermNo.Add(chktermNo);
                                }
                            }
                        }
                    }
                }

                // 個別ｽｹｼﾞｭｰﾙ
                foreach (string keyIndNo in TDataList.TransferIndividualSched.Keys)
                {
                    // Individual schedules are checked with the same item positions as the weekly
                    // ones.
                    foreach (int i in TDataList.TransferIndividualSched[keyIndNo].Keys)
                    {
                        resultdata = SSCommon.SubStringData(TDataList.TransferIndividualSched[keyIndNo][i]);

                        // 復帰先固定番号の部分をまわす
                        for (int j = 0; j < 10; j++)
                        {
                            chktermNo = SSCommon.GetArrayItem(resultdata, 2 + j);
                            if (!string.IsNullOrEmpty(chktermNo))
                            {
                                if (!TDataList.AddressBook.ContainsKey(chktermNo) && !listUnregistTermNo.Contains(chktermNo))
                                {
                                    listUnregistTermNo.Add(chktermNo);
                                }
                            }
                        }

                        // 時間通信先の部分をまわす
                        chktermNo = SSCommon.GetArrayItem(resultdata, 12);
                        if (!string.IsNullOrEmpty(chktermNo))
                        {
                            if (!TDataList.AddressBook.ContainsKey(chktermNo) && !listUnregistTermNo.Contains(chktermNo))
                            {
                                listUnregistTermNo.Add(chktermNo);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions pass unchanged to ScheduleDownloadOneCallback, whose catch marks the
                // row failed.
                throw;
            }
        }
        #endregion -------- メソッド

        #region -------- コンポーネント --------

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when disposing is true; the base class
            // then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSettingFileDownload));
            this.btnScheduleFileDownload = new System.Windows.Forms.Button();
            this.btnReceiptImageFileDownload = new System.Windows.Forms.Button();
            this.btnSoundFileDownload = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.lblSelectKind = new System.Windows.Forms.Label();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.btnSettingFileDownload = new System.Windows.Forms.Button();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // btnScheduleFileDownload
            // 
            this.btnScheduleFileDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnScheduleFileDownload.Location = new System.Drawing.Point(714, 499);
            this.btnScheduleFileDownload.Name = "btnScheduleFileDownload";
            this.btnScheduleFileDownload.Size = new System.Drawing.Size(222, 40);
            this.btnScheduleFileDownload.TabIndex = 14;
            this.btnScheduleFileDownload.Text = "ｽｹｼﾞｭｰﾙﾌｧｲﾙ\nﾀﾞｳﾝﾛｰﾄﾞ開始";
            this.btnScheduleFileDownload.UseVisualStyleBackColor = false;
            // 
            // btnReceiptImageFileDownload
            // 
            this.btnReceiptImageFileDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnReceiptImageFileDownload.Location = new System.Drawing.Point(479, 499);
            this.btnReceiptImageFileDownload.Name = "btnReceiptImageFileDownload";
            this.btnReceiptImageFileDownload.Size = new System.Drawing.Size(222, 40);
            this.btnReceiptImageFileDownload.TabIndex = 13;
            this.btnReceiptImageFileDownload.Text = "受付画像ﾌｧｲﾙ\nﾀﾞｳﾝﾛｰﾄﾞ開始";
            this.btnReceiptImageFileDownload.UseVisualStyleBackColor = false;
            // 
            // btnSoundFileDownload
            // 
            this.btnSoundFileDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnSoundFileDownload.Location = new System.Drawing.Point(245, 499);
            this.btnSoundFileDownload.Name = "btnSoundFileDownload";
            this.btnSoundFileDownload.Size = new System.Drawing.Size(222, 40);
            this.btnSoundFileDownload.TabIndex = 12;
            this.btnSoundFileDownload.Text = "ｻｳﾝﾄﾞﾌｧｲﾙ\nﾀﾞｳﾝﾛｰﾄﾞ開始";
            this.btnSoundFileDownload.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(397, 436);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(165, 25);
            this.btnAllRelease.TabIndex = 9;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(233, 436);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(162, 25);
            this.btnAllSelect.TabIndex = 8;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // lblSelectKind
            // 
            this.lblSelectKind.AutoSize = true;
            this.lblSelectKind.Location = new System.Drawing.Point(12, 420);
            this.lblSelectKind.Name = "lblSelectKind";
            this.lblSelectKind.Size = new System.Drawing.Size(180, 12);
            this.lblSelectKind.TabIndex = 6;
            this.lblSelectKind.Text = "一括選択する機種を選択してください";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.BackColor = System.Drawing.Color.White;
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(14, 438);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 7;
            // 
            // btnSettingFileDownload
            // 
            this.btnSettingFileDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnSettingFileDownload.Location = new System.Drawing.Point(14, 499);
            this.btnSettingFileDownload.Name = "btnSettingFileDownload";
            this.btnSettingFileDownload.Size = new System.Drawing.Size(222, 40);
            this.btnSettingFileDownload.TabIndex = 11;
            this.btnSettingFileDownload.Text = "設定ﾌｧｲﾙ\nﾀﾞｳﾝﾛｰﾄﾞ開始";
            this.btnSettingFileDownload.UseVisualStyleBackColor = false;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(12, 85);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(125, 12);
            this.lblSelect.TabIndex = 2;
            this.lblSelect.Text = "ﾀﾞｳﾝﾛｰﾄﾞ対象機器選択";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(917, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "設定ﾌｧｲﾙのﾀﾞｳﾝﾛｰﾄﾞ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(14, 106);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(892, 20);
            this.lblTerList.TabIndex = 3;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(14, 125);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 2;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 2;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gdBase.Size = new System.Drawing.Size(912, 286);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 5;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(950, 560);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(921, 45);
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(12, 475);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(184, 12);
            this.lblSelectFile.TabIndex = 10;
            this.lblSelectFile.Text = "ﾀﾞｳﾝﾛｰﾄﾞするﾌｧｲﾙを選択してください";
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(580, 112);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 4;
            this.lblInputRequired.Text = "label1";
            // 
            // ListSettingFileDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 560);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.btnScheduleFileDownload);
            this.Controls.Add(this.btnReceiptImageFileDownload);
            this.Controls.Add(this.btnSoundFileDownload);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblSelectKind);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.btnSettingFileDownload);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.shcTitle);
            this.Name = "ListSettingFileDownload";
            this.Text = "ListSettingFileDownload";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion -------- コンポーネント --------
    }
}
