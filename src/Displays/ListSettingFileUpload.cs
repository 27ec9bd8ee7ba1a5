/*
 * Shows one grid row for each terminal in MainDataList.TerminalBaseList. The user ticks rows, then
 * uploads setting, sound or receipt image files to them, or opens a schedule file upload dialog
 * for them. Each of the three upload buttons opens a SQLite connection and calls FileUploadBase.
 * That method resets every status, starts FileUploadThread on a new thread and then blocks on a
 * modal progress dialog. The worker queues one FileUploadOneCallback per ticked terminal on the
 * thread pool, throttled through the static eThreadCntList, and routes every status change to the
 * UI thread via ChangeStatus. After the worker ends the dialog, FileUploadBase reports the outcome
 * from m_WeakTermList, m_Complete and the grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

using SupportTool.Commons;
using static SupportTool.Commons.SSConstLanguage;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class ListSettingFileUpload : ChildDisplay
    {
        /// <summary>アップロードするファイルの種類</summary>
        internal static class UploadCommon
        {
            /// <summary>
            /// With no explicit values the members are 0, 1 and 2. FileUploadBase, FileUploadThread
            /// and FileUploadOneCallback receive them cast to short. Schedule files do not use this
            /// enum; they go through ScheduleFileUpload.
            /// </summary>
            internal enum UploadKind : short { SettingFiles, SoundFiles, ReceiptImageFiles }
        }

        /// <summary>
        /// Receives the worker thread by ref from FileUploadBase before the thread starts.
        /// FileUploadThread's finally block then hands it to SSCommon.ThreadDialogEnd.
        /// </summary>
        private Thread m_Thread = null;
        /// <summary>
        /// Passed by ref to FileUploadBase. Each upload button handler disposes it and clears it in
        /// its finally block if it is set.
        /// </summary>
        private Form m_Form = null;
        public string m_StrMsg = null;
        /// <summary>
        /// FileUploadThread sets this to true at the start of a run. A row that fails, from any
        /// thread, sets it back to false. FileUploadBase reads it after the dialog closes to decide
        /// whether to show the completion message.
        /// </summary>
        private bool m_Complete = false;
        /// <summary>
        /// Holds the number of ticked rows that SSCommon.chkGridSelect returns. A value of zero or
        /// less stops FileUploadBase before any thread starts.
        /// </summary>
        private int m_iTermChkCnt;
        /// <summary>
        /// FileUploadBase resets this flag at the start of each run. Any callback whose upload
        /// reports a missing private key file sets it. FileUploadBase then passes it to the failure
        /// dialog or shows the key file message.
        /// </summary>
        private bool _isNoPrivateKeyFileError = false;


        /// <summary>
        /// String型のリストのアクセス制限用Objectを設定
        /// </summary>
        private static Object m_lockThreadCntObject = new Object();

        /// <summary>
        /// String型のリストの変数
        /// </summary>
        private static List<string> m_ThreadCntList = new List<string>();

        /// <summary>
        /// String型のリストの取得
        /// </summary>
        private static List<string> eThreadCntList
        {
            // The lock only protects the read of the reference. Callers such as FileUploadThread's
            // loops and the Add and Remove blocks take m_lockThreadCntObject themselves when they
            // need to change or test the list.
            get
            {
                // m_lockThreadCntObject is static, so this lock is shared by every instance of
                // this display and by every pool thread.
                lock (m_lockThreadCntObject)
                {
                    // The list holds the terminal numbers of uploads that are queued or still
                    // running. FileUploadThread adds entries and FileUploadOneCallback removes
                    // them.
                    return m_ThreadCntList;
                }
            }
            set
            {
                lock (m_lockThreadCntObject)
                {
                    // Swaps the whole list under the lock. Code in this class only uses Clear, Add
                    // and Remove on the existing list.
                    m_ThreadCntList = value;
                }
            }
        }

        /// <summary>
        /// グリッドの行数
        /// </summary>
        private const int ROWS_COUNT = 1;
        /// <summary>
        /// グリッドの列数
        /// </summary>
        private const int COLS_COUNT = 6;
        /// <summary>
        /// グリッドの行計
        /// </summary>
        private const int ROWS_FIEXD = 1;
        /// <summary>
        /// グリッドの列計
        /// </summary>
        private const int COLS_FIEXD = 0;

        /// <summary>
        /// Grid列番号【選択】
        /// </summary>
        private const int COL_SELECT = 0;
        /// <summary>
        /// Grid列番号【機器番号】
        /// </summary>
        private const int COL_NUMBER = 1;
        /// <summary>
        /// Grid列番号【機器名】
        /// </summary>
        private const int COL_NAME = 2;
        /// <summary>
        /// Grid列番号【設置場所】
        /// </summary>
        private const int COL_LOCATION = 3;
        /// <summary>
        /// Grid列番号【機種】
        /// </summary>
        private const int COL_DEVICE_TYPE = 4;
        /// <summary>                                       
        /// Grid列番号【ステータス】
        /// </summary>
        private const int COL_STATUS = 5;

        /// <summary>
        /// Collects the numbers of terminals for which SSCommon.CheckIDPassConsistency returned -2
        /// during a run. FileUploadThread clears it at the start, and FileUploadBase sorts it and
        /// lists it in an information dialog afterwards.
        /// </summary>
        List<string> m_WeakTermList = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListSettingFileUpload()
        {
            // The steps run in order because each needs what the one before built.
            // InitializeComponent creates the controls, fonts and captions are set next, and then
            // the grid is filled from MainDataList. An exception at any step is logged and shown,
            // and the steps after it are skipped.
            try
            {
                //初期化関数
                InitializeComponent();

                //ラベルのフォント初期化 ラベルの表示文字列初期化
                InitializeFontAndLabelText();

                //Gridの初期化
                InitializeGrid();

                //グリッドのチェックボックス関係の設定
                SSCommon.g_CheckClick = false;

                //グリッドと必須ラベルのフォント設定
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9F);
                // This font is applied before the label is repositioned below. Its width therefore
                // already reflects the final font when the placement is computed.
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //ボタンのイベント追加
                //一括選択
                btnAllSelect.Click += new EventHandler(this.btnAllSelect_Click);
                //一括解除
                btnAllRelease.Click += new EventHandler(this.btnAllRelease_Click);

                //セルのステータス(エラーor完了)のイベント追加
                gdBase.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_Grid_CellChanged);
                //機器情報取得
                gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                //設定ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ
                btnSettingFileUpload.Click += new EventHandler(this.btnSettingFileUpload_Click);
                //ｻｳﾝﾄﾞﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ
                btnSoundFileUpload.Click += new EventHandler(this.btnSoundFileUpload_Click);
                //受付画像ﾌｧｲﾙ・ｽｹｼﾞｭｰﾙﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ
                btnReceiptImageFileUpload.Click += new EventHandler(this.btnReceiptImageFileUpload_Click);
                // The schedule button does not go through FileUploadBase. It opens a separate
                // dialog for the ticked terminals.
                btnScheduleFileUpload.Click += new EventHandler(this.btnScheduleFileUpload_Click);

                //チェックボックス->先に行を選択状態にする
                gdBase.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase.BaseGrid_CellChecked);
                // Both handlers belong to BaseGrid itself. Per the existing comment, they make a
                // row selected before its checkbox is processed.
                gdBase.Click += new EventHandler(gdBase.BaseGrid_SelectClick);
                // The title is built by plain concatenation of the language strings and the system
                // name from MainDataList.SystemData.
                this.Text = LanguageData.TitleUpload + "] - [" + LanguageData.SysLblSysName + ConfigFiles.MainDataList.SystemData.SystemName;

                // Gives the label the same background as the grid's title columns and the terminal
                // list header it sits on.
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = LanguageData.DlgGridInputRequired;
                // Aligns the label to the right end of lblTerList, 18 pixels in from its edge and
                // 3 pixels below its top. With the designer sizes this gives X = 14 + 892 − 35 −
                // 18 = 853 and Y = 106 + 3 = 109. The label's width after its new text is set is
                // what actually counts.
                lblInputRequired.Location = new Point(
                    lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 18,
                    lblTerList.Location.Y + 3);

                cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // The combo box is filled with the values of
                // ConfigFiles.ComboBoxItems.DeviceTypes, in that collection's enumeration order.
                cmbDeviceType.Items.AddRange(ConfigFiles.ComboBoxItems.DeviceTypes.Values.ToArray());
                // Preselects the first device type. With an empty collection this assignment
                // throws, and the constructor's catch block reports the error.
                cmbDeviceType.SelectedIndex = 0;

                // Runs after InitializeGrid so that the columns and rows it works on already
                // exist.
                gdBase.SetColsTextAlign();

                // Called last, so the texts SSCommon.SetControlText sets for this display's
                // controls, keyed by the display's Name, are applied after the ones set above.
                SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// Gridの初期化
        /// </summary>
        /// <exception cref="Exception">エラー情報</exception>
        private void InitializeGrid()
        {
            // Any exception here is logged and rethrown, and the constructor's catch block then
            // shows it. The grid may be left partly filled.
            try
            {
                //行数を設定
                gdBase.Rows.Count = ROWS_COUNT;
                //列数を設定
                gdBase.Cols.Count = COLS_COUNT;
                //行計を設定
                gdBase.Rows.Fixed = ROWS_FIEXD;
                //列計を設定
                gdBase.Cols.Fixed = COLS_FIEXD;

                //ヘッダー文字列を設定
                gdBase.SetData(0, COL_SELECT, ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                // Header captions and widths are looked up by the column keys used for the column
                // names below. A key missing from HeaderCaptions or HeaderStyles throws, which
                // ends grid setup.
                gdBase.SetData(0, COL_NUMBER, ConfigFiles.MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                gdBase.SetData(0, COL_NAME, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                gdBase.SetData(0, COL_LOCATION, ConfigFiles.MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                gdBase.SetData(0, COL_DEVICE_TYPE, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                gdBase.SetData(0, COL_STATUS, LanguageData.DlgGridStatus);
                gdBase.Cols[COL_SELECT].Name = "CONS_SELECT";
                gdBase.Cols[COL_NUMBER].Name = "BI_NODE_NO";
                gdBase.Cols[COL_NAME].Name = "BI_DEVICE_NAME";
                gdBase.Cols[COL_LOCATION].Name = "BI_LOCATION";
                gdBase.Cols[COL_DEVICE_TYPE].Name = "BI_DEVICE_TYPE";
                // Column names let the grid and shared SSCommon helpers address columns by key as
                // well as by the COL_ indexes.
                gdBase.Cols[COL_STATUS].Name = "UPLOAD_STATUS";

                //各列のデータタイプを設定
                gdBase.Cols[COL_SELECT].DataType = typeof(Boolean);

                //列の横幅を設定
                gdBase.Cols[COL_SELECT].Width = ConfigFiles.MainDataList.HeaderStyles["CONS_SELECT"].Width;
                gdBase.Cols[COL_NUMBER].Width = ConfigFiles.MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                gdBase.Cols[COL_NAME].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                gdBase.Cols[COL_LOCATION].Width = ConfigFiles.MainDataList.HeaderStyles["BI_LOCATION"].Width;
                gdBase.Cols[COL_DEVICE_TYPE].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                gdBase.Cols[COL_STATUS].Width = ConfigFiles.MainDataList.HeaderStyles["UPLOAD_STATUS"].Width;

                //Gridのスクロールバーを垂直・水平両方に
                gdBase.ScrollBars = ScrollBars.Both;

                //ヘッダーの部分の列のみ背景色を薄水色にする
                lblTerList.BackColor = SSConst.m_TitleGridColor;

                //選択列以外を編集不可にして背景色を設定
                for (int iCols = 0; iCols < gdBase.Cols.Count; iCols++)
                {
                    // Only the select column stays editable. Every other column is read-only and
                    // gets the title background colour.
                    if (COL_SELECT != iCols)
                    {
                        gdBase.Cols[iCols].AllowEditing = false;
                        gdBase.Cols[iCols].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                TerminalBaseDataList tBaseData = null;
                // Data rows start right after the single fixed header row, so the first terminal
                // goes into row 1.
                int iRows = gdBase.Rows.Fixed;
                string strDeviceType = string.Empty;
                string ipVercion = string.Empty;
                // Maps the configured transmission setting to the code compared with each
                // terminal's NE_IP_VERSION. "IPv4" gives "1", and any other value gives "2".
                if (SupportTool.ConfigFiles.MainDataList.SystemData.Transmission == "IPv4")
                {
                    ipVercion = "1";
                }
                else
                {
                    ipVercion = "2";
                }

                // Appends one row per terminal after the header. For example, three terminals give
                // rows 1 to 3 and a Rows.Count of 4. Rows follow the key order of
                // TerminalBaseList.
                gdBase.Rows.Add(MainDataList.TerminalBaseList.Count);
                foreach (string strIndexNumber in MainDataList.TerminalBaseList.Keys)
                {
                    //アップロードリストを作成
                    tBaseData = MainDataList.TerminalBaseList[strIndexNumber];
                    // The raw device type is read here. The grid shows
                    // Device.GetCompatibleTypeName of it, while FileUploadThread later rereads the
                    // raw value from TerminalBaseList.
                    strDeviceType = SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE");
                    string assoKey = SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY");
                    var cQuery = gdBase.GetCellRange(iRows, COL_SELECT);
                    // A terminal with an empty association key stays listed, but its row cannot be
                    // edited and its select cell is coloured m_ColorUnSelect.
                    if (string.IsNullOrEmpty(assoKey))
                    {
                        //行を編集不可にして選択セルの背景色を設定
                        gdBase.Rows[iRows].AllowEditing = false;
                        cQuery.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    gdBase.SetData(iRows, COL_NUMBER, SSCommon.TBDataListRead(tBaseData, "BI_NODE_NO"));
                    gdBase.SetData(iRows, COL_NAME, SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_NAME"));
                    gdBase.SetData(iRows, COL_LOCATION, SSCommon.TBDataListRead(tBaseData, "BI_LOCATION"));
                    gdBase.SetData(iRows, COL_DEVICE_TYPE, Device.GetCompatibleTypeName(strDeviceType));
                    // Every row starts as not executed. ChangeStatus only overwrites this value or
                    // the executing value.
                    gdBase.SetData(iRows, COL_STATUS, LanguageData.StGridNotExec);

                    // A terminal whose IP version code differs from the configured one is locked
                    // and coloured the same way as one with no association key.
                    if (SSCommon.TBDataListRead(tBaseData, "NE_IP_VERSION") != ipVercion)
                    {
                        //行を編集不可にして選択セルの背景色を設定
                        gdBase.Rows[iRows].AllowEditing = false;
                        cQuery.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    iRows++;
                }
            }
            catch (Exception err)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::"
                        + MethodBase.GetCurrentMethod().Name + "::" + err);
                throw;
            }
        }

        /// <summary>
        /// ラベルのフォント設定、ラベルの表示文字列初期化
        /// </summary>
        /// <exception cref="Exception">エラー情報</exception>
        private void InitializeFontAndLabelText()
        {
            // Errors here are reported but not rethrown, so the constructor continues to
            // InitializeGrid.
            try
            {
                // Each font uses SSCommon.g_DefaultFont and replaces the designer font family
                // while keeping the designer sizes and bold styles.
                lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                lblSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
                lblSelectKind.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSelectFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbDeviceType.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnAllSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnAllRelease.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnSettingFileUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnSoundFileUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnReceiptImageFileUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnScheduleFileUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);

                lblTitle.Text = LanguageData.UpLoadLblDisplayTitle;
                lblSelect.Text = LanguageData.UpLoadLblText_1;
                lblTerList.Text = LanguageData.DlgCommonLblTermList;
                // This label takes the DownLoadLblText_2 string.
                lblSelectKind.Text = LanguageData.DownLoadLblText_2;
                lblSelectFile.Text = LanguageData.UpLoadLblSelectFile;
                btnAllSelect.Text = LanguageData.DlgCommonBtnBulkSelect;
                btnAllRelease.Text = LanguageData.DlgCommonBtnBulkRelease;
                btnSettingFileUpload.Text = LanguageData.UpLoadLblSettingBtn;
                btnSoundFileUpload.Text = LanguageData.UpLoadSoundBtn;
                btnReceiptImageFileUpload.Text = LanguageData.UpLoadImageBtn;
                btnScheduleFileUpload.Text = LanguageData.UpLoadSchduleBtn;

            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// セルのステータス(エラーor完了)のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void m_Grid_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Reacts to every cell change but only handles the status column. Status text written
            // by ChangeStatus or FileUploadBase therefore gets its colour here.
            try
            {
                C1.Win.C1FlexGrid.CellRange cQuery;
                string strCellData = string.Empty;
                int iCol = e.Col;

                if (COL_STATUS == iCol)
                {
                    // SSCommon.TryParseString is used rather than a direct cast, so the text is
                    // compared against the LanguageData status strings.
                    strCellData = SSCommon.TryParseString(gdBase.GetData(e.Row, iCol));
                    // A finished status is drawn in StatusCommon.ColorFin.
                    if (strCellData.Equals(LanguageData.StGridFin))
                    {
                        cQuery = gdBase.GetCellRange(e.Row, e.Col);
                        cQuery.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    else if (strCellData.Equals(LanguageData.StGridFailure)
                     || strCellData.Equals(LanguageData.StChangeRequired) || strCellData.Equals(LanguageData.StCertificateError))
                    {
                        // Failure, change-required and certificate-error statuses are drawn in
                        // StatusCommon.ColorFailure.
                        cQuery = gdBase.GetCellRange(e.Row, e.Col);
                        cQuery.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else
                    {
                        // Any other text, such as not executed, executing or not supported,
                        // reverts to the default colour. This matters because FileUploadBase
                        // resets every status at the start of a run.
                        cQuery = gdBase.GetCellRange(e.Row, e.Col);
                        cQuery.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are shown and swallowed so a colouring problem does not break the write
                // that raised the event.
                SSCommon.MessageError(
                this.GetType().Name.ToString(),
                MethodBase.GetCurrentMethod().Name.ToString(),
                err);
            }
        }

        /// <summary>
        /// Grid選択時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            // Keeps SSCommon.g_TerminalNumber in step with the selected row and tells the parent
            // form to refresh its device type label.
            try
            {
                // Rows below Fixed + Frozen are terminal rows. With one fixed row and no frozen
                // rows, selecting row 1 or higher reads that row's terminal number.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    // 選択セル→機器番号 取得(表示している係番)
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, COL_NUMBER));
                }
                else
                {
                    // Selecting the header row clears the global terminal number, so the parent
                    // label is refreshed with an empty value.
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception err)
            {
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// 一括ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // The selection logic lives in SSCommon.btnAllSetAsso. This handler only supplies the
            // chosen device type and true, meaning tick.
            try
            {
                //共通部分を切り出し

                var devType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                // The Release handler differs only in passing false here.
                var isSelect = true;

                //一括のメソッドを共通処理
                SSCommon.btnAllSetAsso(gdBase, devType, isSelect, COL_SELECT, COL_NUMBER, COL_DEVICE_TYPE);
            }
            catch (Exception err)
            {
                // Errors are reported and the grid keeps whatever state the shared helper left it
                // in.
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// 一括解除ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            // This is the same call as btnAllSelect_Click with isSelect false, meaning untick.
            try
            {
                //共通部分を切り出し

                var devType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                var isSelect = false;

                //一括のメソッドを共通処理
                SSCommon.btnAllSetAsso(gdBase, devType, isSelect, COL_SELECT, COL_NUMBER, COL_DEVICE_TYPE);
            }
            catch (Exception err)
            {
                // Errors are reported and the grid keeps whatever state the shared helper left it
                // in.
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        /// <param name="sUpLoadKind">アップロードファイル種類      0：設定ファイル, 1：サウンドファイル, 2：受付画像ファイル</param>
        /// <param name="SqlConn">SQLiteコネクションインスタンス</param>
        /// <param name="gdBase">C1BaseGridインスタンス</param>
        /// <param name="fForm">プログレスフォーム</param>
        /// <param name="thThread">スレッド</param>
        private bool FileUploadBase(short sUpLoadKind, SQLiteConnection SqlConn, BaseGrid gdBase
            , ref Form fForm, ref Thread thThread)
        {
            // No path in this method sets this to true, and callers ignore the result.
            bool bRes = false;

            // The method runs on the UI thread. It blocks in ShowDialog until the worker thread
            // ends the dialog. Because ShowDialog runs a message loop, the worker's Invoke calls
            // to ChangeStatus are processed while it waits.
            try
            {
                // #9878 HOST PC + サーバー機能復旧対応
                _isNoPrivateKeyFileError = false;
                // The two messages are handed to SSCommon.chkGridSelect, which counts the ticked
                // rows in the select column.
                string strMsg = MessageCommon.MsgWarUploadNotSelect;
                string strMsg2 = MessageCommon.MsgConfUpload;
                m_iTermChkCnt = 0;
                // The count is stored in the field, so a previous run's value is replaced even
                // when the check fails.
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, COL_SELECT, strMsg, strMsg2);

                //チェック件数が0の場合はグリッドをチェックしませんでした
                if (m_iTermChkCnt <= 0)
                {
                    // Nothing has started yet, so there is no thread or dialog to clean up.
                    return bRes;
                }

                //送信中メッセージ
                string strMsg3 = MessageCommon.MsgTransSettingFileUpload;

                //送信中ダイアログを作成
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, strMsg3);

                // 全行のステータスを未実行に初期化する
                for (int iRows = gdBase.Rows.Fixed; iRows < gdBase.Rows.Count; iRows++)
                {
                    // Resets every row, ticked or not, so that ChangeStatus, which only overwrites
                    // not-executed or executing rows, can record this run's results.
                    gdBase.SetData(iRows, COL_STATUS, LanguageData.StGridNotExec);
                }

                // The worker thread and all queued uploads use the connection passed in by the caller.
                if (null == SqlConn)
                {
                    // The upload button handlers always pass an open connection. This branch opens
                    // one only when a caller passes null.
                    SqlConn = SQLCommon.OpenDataBese(true);
                }

                // 引数を格納
                object[] args = { sUpLoadKind, SqlConn };
                //スレッド作成
                thThread = new Thread(new ParameterizedThreadStart(FileUploadThread));
                //スレッド開始
                thThread.Start(args);

                // Blocks here until the worker's finally block runs SSCommon.ThreadDialogEnd. By
                // then the worker has waited for eThreadCntList to empty, so the results are read
                // only after the tracked uploads are done.
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::ListSettingFileUpload::" + MethodBase.GetCurrentMethod().Name + "::END");

                // The weak ID or password list takes priority. When it is non-empty, neither the
                // completion message nor the failure check below runs.
                if (0 < m_WeakTermList.Count)
                {
                    // Sorting orders the terminal numbers as strings, for example "10" before "9".
                    m_WeakTermList.Sort();
                    using (MessageBoxDialog mDlg = new MessageBoxDialog())
                    {
                        StringBuilder sb = new StringBuilder();
                        // The template's line feeds become Environment.NewLine, and each terminal
                        // number is then added on its own line.
                        sb.Append(MessageCommon.MsgComWarIDPwWeak.Replace("\n", Environment.NewLine));

                        for (int i = 0; i < m_WeakTermList.Count; i++)
                        {
                            sb.Append(Environment.NewLine);
                            sb.Append(m_WeakTermList[i]);
                        }

                        mDlg.Show(sb.ToString(), LanguageData.CmnMessageCaption, SystemIcons.Information, MessageBoxDialogButton.OK);
                    }
                }
                else if (m_Complete)
                {
                    // Reached only if no row cleared m_Complete. Skipped rows, which are marked
                    // not supported, do not clear it.
                    SSCommon.MessageComplete(MessageCommon.MsgCompUpload);
                }
                else
                {
                    // Shows the failure dialog at the first row whose status is exactly the
                    // failure string and then returns. Change-required and certificate-error rows
                    // do not trigger it.
                    for (int iRows = gdBase.Rows.Fixed; iRows < gdBase.Rows.Count; iRows++)
                    {
                        if (gdBase.GetData(iRows, COL_STATUS).ToString().Equals(LanguageData.StGridFailure))
                        {
                            // #9878 HOST PC + サーバー機能復旧対応
                            // 失敗ダイアログを生成
                            using (var msgDialog = new Dialogs.UploadFailedMsgDialog(_isNoPrivateKeyFileError))
                            {
                                // The dialog receives the private key flag, so a run where a key
                                // file was missing gets the matching content.
                                msgDialog.ShowDialog();
                            }

                            return bRes;
                        }
                    }

                    // プライベート鍵ファイルが見つからない
                    if (_isNoPrivateKeyFileError)
                    {
                        // Reached only when no row shows the failure string but a callback still
                        // reported a missing private key file.
                        using (var msgDialog = new MessageLinkBoxDialog())
                        {
                            string errMsg = MessageCommon.GetPrivateKeyFileMissingErrorMessage(string.Empty, true);
                            msgDialog.Show(errMsg, LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Rethrows to the button handler, which logs the error and still closes the
                // connection in its finally block.
                throw;
            }
            return bRes;
        }

        /// <summary>
        /// 設定ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnSettingFileUpload_Click(object sender, EventArgs e)
        {
            // Declared outside try so that the finally block can close whatever was opened.
            SQLiteConnection SqlConn = null;
            try
            {
                SSCommon.WriteLog("Response::ListSettingFileUpload::" + MethodBase.GetCurrentMethod().Name + "::START");

                // SSCommon.g_TcpMsgIdPw is cleared before and after the run, so its contents do
                // not carry over from one upload to the next.
                SSCommon.g_TcpMsgIdPw.Clear();

                SqlConn = SQLCommon.OpenDataBese(true);
                // This button uploads setting files. The connection is closed in finally, after
                // FileUploadBase has returned from its modal wait.
                FileUploadBase((short)UploadCommon.UploadKind.SettingFiles, SqlConn, gdBase, ref m_Form, ref m_Thread);

            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
            finally
            {
                // Clears the shared collection again after the run, even if FileUploadBase threw.
                SSCommon.g_TcpMsgIdPw.Clear();
                // Passed by ref, so SQLCommon.CloseDataBese can also reset the local variable.
                SQLCommon.CloseDataBese(ref SqlConn);
                // Releases the form held in m_Form, if any, and clears the field for the next run.
                if (null != m_Form)
                {
                    m_Form.Dispose();
                    m_Form = null;
                }
            }
        }

        /// <summary>
        /// Soundﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnSoundFileUpload_Click(object sender, EventArgs e)
        {
            // This handler does the same as btnSettingFileUpload_Click with the sound file kind.
            SQLiteConnection SqlConn = null;
            try
            {
                SSCommon.WriteLog("Response::ListSettingFileUpload::" + MethodBase.GetCurrentMethod().Name + "::START");

                SSCommon.g_TcpMsgIdPw.Clear();

                SqlConn = SQLCommon.OpenDataBese(true);
                // FileUploadThread marks sound uploads to terminals of one excluded device type as
                // not supported instead of queuing them.
                FileUploadBase((short)UploadCommon.UploadKind.SoundFiles, SqlConn, gdBase, ref m_Form, ref m_Thread);
            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
            finally
            {
                // Clears the shared collection after the run, even if FileUploadBase threw.
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref SqlConn);
                if (null != m_Form)
                {
                    m_Form.Dispose();
                    m_Form = null;
                }
            }
        }

        /// <summary>
        /// 受付画像ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnReceiptImageFileUpload_Click(object sender, EventArgs e)
        {
            // This handler does the same as btnSettingFileUpload_Click with the receipt image
            // kind.
            SQLiteConnection SqlConn = null;
            try
            {
                SSCommon.WriteLog("Response::ListSettingFileUpload::" + MethodBase.GetCurrentMethod().Name + "::START");

                SSCommon.g_TcpMsgIdPw.Clear();

                SqlConn = SQLCommon.OpenDataBese(true);
                // FileUploadThread queues receipt image uploads only for terminals of the two
                // device types it checks, and marks all others as not supported.
                FileUploadBase((short)UploadCommon.UploadKind.ReceiptImageFiles, SqlConn, gdBase, ref m_Form, ref m_Thread);
            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref SqlConn);
                if (null != m_Form)
                {
                    m_Form.Dispose();
                    m_Form = null;
                }
            }
        }

        /// <summary>
        /// スケジュールﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void btnScheduleFileUpload_Click(object sender, EventArgs e)
        {
            // Needs no connection or worker thread. It only passes the ticked terminals to the
            // schedule upload dialog.
            try
            {
                // Collects the terminal numbers of the ticked rows in grid order. The list can be
                // empty if nothing is ticked.
                List<string> indexNumberList = new List<string>();

                // グリッドから選択された端末の一覧を取得
                for (int iRows = gdBase.Rows.Fixed; iRows < gdBase.Rows.Count; iRows++)
                {
                    // Column 0 is the select column, the same as COL_SELECT.
                    if (gdBase.GetCellCheck(iRows, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        indexNumberList.Add(SSCommon.TryParseString(gdBase.GetData(iRows, COL_NUMBER)));
                    }
                }

                // スケジュールﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ子画面を開く
                using (ScheduleFileUpload scheduleFileUpload = new ScheduleFileUpload(indexNumberList))
                {
                    // An open help window is closed before the modal dialog is shown.
                    if (null != SSCommon.frmHelp)
                    {
                        ((HelpDisplay)SSCommon.frmHelp).Close();
                    }

                    // The using block disposes the dialog after ShowDialog returns.
                    scheduleFileUpload.ShowDialog();
                }

            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
        }

        /// <summary>
        /// ステータスを変更する(スレッド処理用)
        /// </summary>
        /// <param name="row">グリッドのRow</param>
        /// <param name="status">ステータス</param>
        private delegate void ChangeStatusDelegate(int row, string status);

        /// <summary>
        /// Always called on the UI thread through Invoke with ChangeStatusDelegate, because the
        /// worker and pool threads cannot touch the grid directly.
        /// </summary>
        private void ChangeStatus(int row, string status)
        {
            // Exceptions are rethrown. Because Invoke rethrows them on the calling thread, they
            // reach that thread's catch block.
            try
            {
                // Only a not-executed or executing status may be replaced. Once a row shows a
                // final result such as finished or failed, later calls in the same run leave it as
                // it is.
                if (SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == LanguageData.StGridExec
                    || SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == LanguageData.StGridNotExec)
                {
                    // Writing the cell raises m_Grid_CellChanged, which recolours the status text.
                    gdBase.SetData(row, COL_STATUS, status);

                    C1.Win.C1FlexGrid.CellRange crStatus = gdBase.GetCellRange(row, COL_STATUS);
                    // Selects the updated status cell, so the row being processed is the selected
                    // one.
                    gdBase.Select(crStatus, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ファイルアップロードスレッド処理
        /// </summary>
        /// <param name="args">アップロード種類とSQLiteコネクション</param>
        private void FileUploadThread(object args)
        {
            // Declared outside try so that the catch block can mark the row that was last being
            // prepared as failed.
            UploadInfo upldinfo = null; //スレッドに渡すパラメータ
            try
            {
                // The argument array is built by FileUploadBase as the upload kind, boxed as a
                // short, followed by the SQLite connection. The unboxing cast needs exactly that
                // type.
                object[] argsArr = (object[])args;
                short sUpLoadKind = (short)argsArr[0];
                SQLiteConnection SqlConn = (SQLiteConnection)argsArr[1];

                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString() + "::START" + "  skind=[" + sUpLoadKind + "]");
                string strNo = string.Empty;
                string strDeviceType = string.Empty;

                // m_Complete starts as true. Any failed row on any thread sets it to false.
                m_Complete = true;
                m_WeakTermList.Clear();

                //現在のスレッド設定を取得
                int iThreadMaxWorker, iThreadMaxIOC;
                // The pool limits are saved so they can be restored once all uploads have drained.
                ThreadPool.GetMaxThreads(out iThreadMaxWorker, out iThreadMaxIOC);
                //現在のスレッド最少数
                int iThreadMinWorker, iThreadMinIOC;
                ThreadPool.GetMinThreads(out iThreadMinWorker, out iThreadMinIOC);

                // If another run is marked as running, it is asked to stop. Its callbacks return
                // early when they see CLOSE_REQUEST.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    //実行中のスレッドに終了を要求する
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                    + ":: START SSCommon.ThreadStatus=[" + SSCommon.ThreadStatus + "]");
                //SSStatus.STOPになるまで待つ
                while (SSCommon.THREAD_STATUS.STOP != SSCommon.ThreadStatus)
                {
                    // Polls every 100 ms until SSCommon.ThreadStatus becomes STOP. There is no
                    // timeout, so this waits as long as the status stays at RUN or CLOSE_REQUEST.
                    Thread.Sleep(100);
                }
                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                    + ":: EMD   SSCommon.ThreadStatus=[" + SSCommon.ThreadStatus + "]");
                // The previous run has stopped, so the tracking list is emptied before this run
                // adds its own entries.
                eThreadCntList.Clear();

                // Marks this run as active, so a later run will send it a close request.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;

                //スレッドプールの最少スレッド数が設定ファイルのスレッド数より多い場合、設定ファイルのスレッド数に設定する
                if (iThreadMinWorker > MainDataList.SupportData.iSettingfileUlThreadMax)
                {
                    // Lowers the pool minimum only when it is above the configured limit,
                    // iSettingfileUlThreadMax. The I/O minimum is set to the saved I/O maximum,
                    // and both original values are restored at the end.
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iSettingfileUlThreadMax, iThreadMaxIOC);
                }

                //スレッドプールのスレッド数を、設定ファイルのスレッド数の倍量に設定する
                ThreadPool.SetMaxThreads(MainDataList.SupportData.iSettingfileUlThreadMax * 2, iThreadMaxIOC);
                //暗号通信対象リストの取得+ｽﾃｰﾀｽ処理の提供
                ErrChkCommon sErrAry = new ErrChkCommon();
                // One Stopwatch is shared by every upload of this run through UploadInfo.
                Stopwatch sw = new Stopwatch();
                int iRes = -1;
                // Walks every terminal row in order and acts only on ticked ones. Unticked rows
                // keep the not-executed status.
                for (int iRows = gdBase.Rows.Fixed; iRows < gdBase.Rows.Count; iRows++)
                {
                    if (gdBase.GetCellCheck(iRows, COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        strNo = SSCommon.TryParseString(gdBase.GetData(iRows, COL_NUMBER));
                        // Uses the grid's terminal number as the key into TerminalBaseList and
                        // DeviceTypes. A number missing from either collection throws and ends the
                        // loop through the catch block.
                        strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], "BI_DEVICE_TYPE");
                        // Created for every ticked row, including rows skipped below. The catch
                        // block's failure mark therefore always targets the latest ticked row.
                        upldinfo = new UploadInfo(SqlConn, iRows, sUpLoadKind, strNo, MainDataList.SupportData.iSettingfileUlThreadMax, sw);

                        //受付画像ファイルはIX-MV7/IX-MV7T以外非対応、サウンドファイルはIXW-MA非対応のためスキップ
                        if (((short)UploadCommon.UploadKind.ReceiptImageFiles == sUpLoadKind)
                            && !(MainDataList.DeviceTypes[strDeviceType].KeyName == "IX-MV7"
                            || MainDataList.DeviceTypes[strDeviceType].KeyName == "IX-MV7T"))
                        {
                            // The row is marked not supported and nothing is queued. m_Complete is
                            // left as it is.
                            Invoke(new ChangeStatusDelegate(ChangeStatus), iRows, LanguageData.StGridImpossible);
                        }
                        else if (((short)UploadCommon.UploadKind.SoundFiles == sUpLoadKind)
                            && (MainDataList.DeviceTypes[strDeviceType].KeyName == "IXW-MA"))
                        {
                            // Sound files are not sent to the excluded device type. The row is
                            // marked not supported.
                            Invoke(new ChangeStatusDelegate(ChangeStatus), iRows, LanguageData.StGridImpossible);
                        }
                        else
                        {
                            //暗号通信対象リストの取得+ｽﾃｰﾀｽ処理の提供
                            iRes = SSCommon.CheckIDPassConsistency(sErrAry, strNo);
                            // A result of -2 marks the row as needing a change and records the
                            // terminal. The upload is not queued, but m_Complete stays true.
                            if (-2 == iRes)
                            {
                                //弱パスワード端末が存在した場合
                                Invoke(new ChangeStatusDelegate(ChangeStatus), iRows, LanguageData.StChangeRequired);
                                m_WeakTermList.Add(strNo);
                            }
                            else if (-1 == iRes)
                            {
                                // A result of -1 marks the row as failed and clears m_Complete. No
                                // upload is queued.
                                Invoke(new ChangeStatusDelegate(ChangeStatus), iRows, LanguageData.StGridFailure);
                                m_Complete = false;
                            }
                            else
                            {
                                // Every other result queues an upload, limited by the number of
                                // tracked terminals.
                                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                                    + ":: START eThreadCntList.Count=[" + eThreadCntList.Count + "]");
                                //設定のスレッド数に満ちるまで待つ
                                while (eThreadCntList.Count > MainDataList.SupportData.iSettingfileUlThreadMax - 2)
                                {
                                    // Waits while more than iSettingfileUlThreadMax − 2 terminals
                                    // are tracked. For a limit of 10, a new upload is queued only
                                    // once 8 or fewer remain, so at most 9 are tracked at once.
                                    Thread.Sleep(10);
                                }
                                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                                    + ":: END   eThreadCntList.Count=[" + eThreadCntList.Count + "]");
                                //Debug:Item 片方の処理が終わり他方を待つ場合の停止対策
                                lock (m_lockThreadCntObject)
                                {
                                    // A terminal number that is already tracked is not added a
                                    // second time.
                                    if (!eThreadCntList.Contains(strNo))
                                    {
                                        eThreadCntList.Add(strNo);
                                    }
                                }
                                // The pool runs FileUploadOneCallback. This loop does not wait for
                                // the result, and the callback removes its entry when done.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(FileUploadOneCallback), (Object)upldinfo);
                            }
                        }
                    }
                }
                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString() + "::END" + "    skind=[" + sUpLoadKind + "]");
                // Waits, polling every 100 ms, until every queued callback has removed its
                // terminal number. Only then are the pool limits restored and the dialog closed.
                while (0 < eThreadCntList.Count)
                {
                    Thread.Sleep(100);
                }
                //スレッドプールのスレッド数を、上記で取得した数値に戻す
                ThreadPool.SetMaxThreads(iThreadMaxWorker, iThreadMaxIOC);
                // Restores the pool settings saved at the start. The maximum is restored first,
                // then the minimum.
                ThreadPool.SetMinThreads(iThreadMinWorker, iThreadMinIOC);
            }
            catch (Exception err)
            {
                // On an exception the latest prepared row is marked failed, the run is marked
                // incomplete and the error is shown. Uploads already queued may still be running.
                if (null != upldinfo)
                {
                    Invoke(new ChangeStatusDelegate(ChangeStatus), upldinfo.m_iRow, LanguageData.StGridFailure);
                }
                // Clearing m_Complete keeps FileUploadBase from showing the completion message
                // after an error.
                m_Complete = false;
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
            }
            finally
            {
                // Marks the run as stopped before the dialog is ended, so the wait loop of a later
                // run can continue.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                // Passes m_Thread, which FileUploadBase set before starting this thread, to
                // SSCommon.ThreadDialogEnd on the UI thread. This is what lets FileUploadBase's
                // ShowDialog return.
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// ファイルアップロードスレッド処理（コールバック用）
        /// </summary>
        /// <param name="upldargs">スレッドに渡すパラメータ</param>
        private void FileUploadOneCallback(object upldargs)
        {
            // This cast needs the UploadInfo built in FileUploadThread. The finally block uses its
            // terminal number to release the throttle slot.
            UploadInfo upldinfo = (UploadInfo)upldargs; //スレッドに渡すパラメータ
            try
            {
                // After a close request the upload is skipped. The finally block still frees the
                // slot, and the row keeps its not-executed status.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    return;
                }
                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                    + "::START" + "  skind=[" + upldinfo.m_skind + "]");
                string strNo = upldinfo.m_strNo;
                short skind = upldinfo.m_skind;
                SQLiteConnection SqlConn = upldinfo.m_SqlConn;
                int ThreadMax = upldinfo.m_iThreadMax;
                Stopwatch swState = upldinfo.m_StopWatch;
                int iRow = upldinfo.m_iRow;
                //∟ステータス処理の提供(実行中にする)
                Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, LanguageData.StGridExec);
                string strRes = string.Empty;
                // FileUploadOneBase sets this through ref when the upload failed because a private
                // key file is missing.
                bool isPrivateKeyFileError = false;

                //暗号通信対象リストの取得+ｽﾃｰﾀｽ処理の提供
                strRes = MethodCommon.FileUploadOneBase(
                    SqlConn, skind, strNo, ThreadMax, swState, ref isPrivateKeyFileError);

                // A non-empty result is the status text to display for a failed row. An empty or
                // null result means success.
                if (string.IsNullOrEmpty(strRes) == false)
                {
                    // #9878 HOST PC + サーバー機能復旧対応
                    if (isPrivateKeyFileError)
                    {
                        // Only ever set to true here, and never cleared by a callback. One missing
                        // key file in a run is enough for FileUploadBase to report it.
                        _isNoPrivateKeyFileError = true;
                    }

                    // The returned text is written as the row status, so its colour depends on
                    // which string FileUploadOneBase returned.
                    Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, strRes);
                    m_Complete = false;
                    // The finally block still runs after this return and releases the slot.
                    return;
                }

                // Reached only on an empty result, and marks the row as finished.
                Invoke(new ChangeStatusDelegate(ChangeStatus), iRow, LanguageData.StGridFin);
                SSCommon.WriteLog("Debug::" + this.GetType().Name.ToString() + "::" + MethodBase.GetCurrentMethod().Name.ToString()
                    + "::END" + "    skind=[" + skind + "]");

            }
            catch (Exception err)
            {
                //ステータス処理の提供(失敗にする)
                Invoke(new ChangeStatusDelegate(ChangeStatus), upldinfo.m_iRow, LanguageData.StGridFailure);
                // An exception counts as a failed upload, so the completion message is suppressed.
                m_Complete = false;
                SSCommon.WriteLog("Exception::" + this.GetType().Name.ToString() + "::"
                         + MethodBase.GetCurrentMethod().Name.ToString() + "::" + err);
            }
            finally
            {
                //Debug:Item 片方の処理が終わり他方を待つ場合の停止対策
                lock (m_lockThreadCntObject)
                {
                    // Removes this terminal number under the shared lock. This is what lets the
                    // throttle loop in FileUploadThread queue the next upload and lets its final
                    // wait end.
                    if (0 < eThreadCntList.Count && eThreadCntList.Contains(upldinfo.m_strNo))
                    {
                        // Nothing is removed if the number is already absent, for example after a
                        // later run cleared the list.
                        eThreadCntList.Remove(upldinfo.m_strNo);
                    }
                }
            }
        }

        /// <summary>
        /// Scroll位置を初期化
        /// </summary>
        /// <exception cref="Exception">エラー情報</exception>
        public void SetScrollPosition()
        {
            // Scrolls the display back to its top-left corner and moves focus to the title label.
            // Unlike the other handlers, errors here are shown and then rethrown to the caller.
            try
            {
                // Setting AutoScrollPosition to (0, 0) scrolls a scrollable control to its origin.
                AutoScrollPosition = new Point(0, 0);
                // Focusing the title label keeps focus on a control at the top of the display.
                lblTitle.Focus();
            }
            catch (Exception err)
            {
                //エラー情報をログとメッセージで出力
                SSCommon.MessageError(
                    this.GetType().Name.ToString(),
                    MethodBase.GetCurrentMethod().Name.ToString(),
                    err);
                // The caller receives the exception after it has already been logged and shown
                // here.
                throw;
            }
        }
    }
}
