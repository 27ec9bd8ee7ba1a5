/*
 * Lists the project's terminals in a checkbox grid and uploads or deletes HTTPS or IEEE802.1X
 * certificates on the rows the user ticks. The constructor builds the grid and picks a certificate
 * kind, and SetControlState fills the rows and enables the file pickers to match the radio
 * buttons. The upload or delete button packs its parameters into an object array, starts
 * SecurityUpdateThread on its own thread and blocks on a modal progress dialog. That thread queues
 * one SecurityUpdateOneCallback per ticked, editable row on the thread pool and waits for them to
 * drain. The callbacks report each row's outcome back to the UI thread through ChangeStatus, using
 * m_Complete, _isNoPrivateKeyFileError, SSCommon.ThreadStatus and the static in-flight list
 * eThreadCntList. When every callback has finished, the worker closes the dialog and EndForm shows
 * the summary message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using static SupportTool.Commons.SSConstLanguage;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System.IO;
using System.Threading;
using SupportTool.Transmissions;
using SupportTool.Dialogs;

namespace SupportTool.Displays
{
    /// <summary>
    /// 端末リスト選択クラス
    /// </summary>
    public class ListCertificateUpload : SupportTool.Forms.ChildDisplay
    {


        #region 定数

        /// <summary>
        /// 一時情報
        /// </summary>
        Thread m_Thread = null;

        /// <summary>
        /// 一時情報
        /// </summary>
        bool m_Complete;

        /// <summary>
        /// 証明書種別
        /// </summary>
        CertificateSelectMode m_SelectMode;

        //CheckBoxの選択端末数カウント格納
        int m_iTermChkCnt = 0;

        /// <summary>
        /// Set to false at the start of each SecurityUpdateThread run and set to true by any
        /// callback whose network call reports a private key file error; EndForm reads it to choose
        /// between the link dialog and a plain error message.
        /// </summary>
        private bool _isNoPrivateKeyFileError;

        /// <summary>
        /// 参照ボタンの右端位置
        /// </summary>
        private int RIGHT_END = 926;
        #endregion
        #region 列挙定数
        /// <summary>
        /// グリッドの行列番号を選択
        /// </summary>
        private const int ROWS_COUNT = 1;
        /// <summary>
        /// Six columns, matching the COL_* indexes 0 through 5 below.
        /// </summary>
        private const int COLS_COUNT = 6;
        /// <summary>
        /// One fixed header row, so data rows start at index 1, which is where every row loop in
        /// this class begins.
        /// </summary>
        private const int ROWS_FIXED = 1;
        /// <summary>
        /// No fixed columns, so the checkbox column 0 stays an ordinary editable cell.
        /// </summary>
        private const int COLS_FIXED = 0;
        //GRID用の列ラベル
        private const int COL_SELECT = 0;       //COL_SELECT_CHK
        private const int COL_NUMBER = 1;       //COL_NODE_NO
        private const int COL_NAME = 2;         //COL_DEVICE_NAME
        private const int COL_LOCATION = 3;     //COL_LOCATION
        private const int COL_KIND = 4;         //COL_DEVICE_TYPE
        /// <summary>
        /// The status column is written only through SetData; ChangeStatus sets per-row outcomes
        /// there, and gdBase_CellChanged colours the text whenever it changes.
        /// </summary>
        private const int COL_STATUS = 5;       //COL_ASSOCIATION_STATUS
        #endregion        

        /// <summary>
        /// 証明書種別
        /// </summary>
        public CertificateSelectMode Mode
        {
            get
            {
                // Returns the mode passed to the constructor, which no shown code changes
                // afterwards.
                return m_SelectMode;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListCertificateUpload(CertificateSelectMode mode)
        {
            // Failures here are shown through MessageError and not rethrown, so the screen can
            // still open with only part of its setup done.
            try
            {

                // Stored before the radio buttons are chosen below, because that choice tests
                // these flags.
                m_SelectMode = mode;

                //
                // この呼び出しはデザイナーで必要です。
                //
                InitializeComponent();

                // Label,文言辞書参照の初期化処理追加 ここから
                InitializeFontAndLabelText();
                // Label,文言辞書参照の初期化処理 ここまで

                // GRIDの初期化
                InitializeGrid();



                //利用ツールの言語設定
                this.Text = LanguageData.UpLoadLblDisplayTitleCertificate + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                //必須項目Label、背景色変更
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // Puts the required-input label inside the right end of the terminal list header,
                // 18 px in from its right edge and 3 px below its top.
                lblInputRequired.Location = new System.Drawing.Point(
                    this.lblTerList.Location.X + this.lblTerList.Width - lblInputRequired.Width - 18, this.lblTerList.Location.Y + 3);

                // The mode is tested as bit flags: if the HTTPS bit is set, HTTPS is preselected,
                // and otherwise IEEE802.1X is.
                if ((CertificateSelectMode.HTTPS & m_SelectMode) != 0)
                {
                    this.rbHTTPSCertificate.Checked = true;
                }
                else
                {
                    this.rbIEEE802Certificate.Checked = true;
                }
                // When the mode is exactly one kind, the other radio button is disabled so the
                // user cannot switch; a mode that combines both leaves both enabled.
                if (CertificateSelectMode.HTTPS == m_SelectMode)
                {
                    this.rbIEEE802Certificate.Enabled = false;
                }
                else if (CertificateSelectMode.IEEE802 == m_SelectMode)
                {
                    this.rbHTTPSCertificate.Enabled = false;
                }
                // Fills the grid rows and sets the file controls for the checked radio. The
                // handlers are attached after this call, so this first fill does not run
                // gdBase_CellChanged.
                SetControlState();

                // CellChanged colours status cells, and SelChange passes the selected terminal
                // number to the parent form.
                gdBase.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_CellChanged);
                gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                // Checkbox toggling and clicks are handled by BaseGrid's own handlers, not by this
                // class.
                gdBase.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase.BaseGrid_CellChecked);
                gdBase.Click += new EventHandler(gdBase.BaseGrid_SelectClick);
                // Both radio buttons share one handler, which rebuilds the grid for the newly
                // checked kind.
                rbHTTPSCertificate.Click += new System.EventHandler(this.rbCertificate_Click);
                rbIEEE802Certificate.Click += new System.EventHandler(this.rbCertificate_Click);
                btnCaRefer.Click += new System.EventHandler(this.btnCaRefer_Click);
                btnClientRefer.Click += new System.EventHandler(this.btnClientRefer_Click);
                btnClientPrivateKeyRefer.Click += new System.EventHandler(this.btnClientPrivateKeyRefer_Click);
                btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
                btnAllRelease.Click += new System.EventHandler(this.btnAllRelease_Click);
                btnCertificateUpload.Click += new System.EventHandler(this.btnCertificateUpload_Click);
                btnCertificateDelete.Click += new System.EventHandler(this.btnCertificateDelete_Click);

                //コンボボックスのスタイルをドロップダウンリストに変更
                cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // Relies on SetControlState having put at least one item in the combo; an empty
                // list would throw here and land in the catch below.
                cmbDeviceType.SelectedIndex = 0;                                                //表示位置を先頭に変更
                SSCommon.SetControlText(this.Controls, this.Name);                              // コントロール文言取得
                gdBase.SetColsTextAlign();                                                      // グリッドの文字位置を設定
            }
            catch (Exception ex)
            {
                // Reports the class and method name with the exception and continues instead of
                // rethrowing.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitializeGrid()
        {
            // Any exception is rethrown, so it reaches the constructor's catch.
            try
            {
                // 行数、列数の設定 ここから
                gdBase.Rows.Count = ROWS_COUNT;             //行数
                gdBase.Cols.Count = COLS_COUNT;             //列数
                gdBase.Rows.Fixed = ROWS_FIXED;             //固定行数
                gdBase.Cols.Fixed = COLS_FIXED;             //固定列数
                // Row 0 is the header row; each caption is the Code5 text of the matching
                // HeaderCaptions entry.
                gdBase.SetData(0, COL_SELECT, MainDataList.HeaderCaptions[HeaderIdList.CONS_SELECT].Code5);                            // 選択
                gdBase.SetData(0, COL_NUMBER, MainDataList.HeaderCaptions[HeaderIdList.BI_NODE_NO].Code5);                              // 端末番号
                gdBase.SetData(0, COL_NAME, MainDataList.HeaderCaptions[HeaderIdList.BI_DEVICE_NAME].Code5);                            // 端末名
                gdBase.SetData(0, COL_LOCATION, MainDataList.HeaderCaptions[HeaderIdList.BI_LOCATION].Code5);                           // 端末設置場所
                gdBase.SetData(0, COL_KIND, MainDataList.HeaderCaptions[HeaderIdList.BI_DEVICE_TYPE].Code5);                            // 端末機種
                // The status header takes its caption from the language data, not from
                // HeaderCaptions.
                gdBase.SetData(0, COL_STATUS, LanguageData.DlgGridStatus);                                   // ｽﾃｰﾀｽ
                //列属性の設定
                gdBase.Cols[COL_SELECT].DataType = typeof(bool);
                gdBase.Cols[COL_SELECT].Width = MainDataList.HeaderStyles[HeaderIdList.CONS_SELECT].Width;
                gdBase.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles[HeaderIdList.BI_NODE_NO].Width;
                gdBase.Cols[COL_NAME].Width = MainDataList.HeaderStyles[HeaderIdList.BI_DEVICE_NAME].Width;
                gdBase.Cols[COL_LOCATION].Width = MainDataList.HeaderStyles[HeaderIdList.BI_LOCATION].Width;
                gdBase.Cols[COL_KIND].Width = MainDataList.HeaderStyles[HeaderIdList.BI_DEVICE_TYPE].Width;
                // The status column's width comes from the SQMOD_STATUS header style.
                gdBase.Cols[COL_STATUS].Width = MainDataList.HeaderStyles[HeaderIdList.SQMOD_STATUS].Width;

                // Each column is named after its header id.
                gdBase.Cols[COL_SELECT].Name = HeaderIdList.CONS_SELECT;
                gdBase.Cols[COL_NUMBER].Name = HeaderIdList.BI_NODE_NO;
                gdBase.Cols[COL_NAME].Name = HeaderIdList.BI_DEVICE_NAME;
                gdBase.Cols[COL_LOCATION].Name = HeaderIdList.BI_LOCATION;
                gdBase.Cols[COL_KIND].Name = HeaderIdList.BI_DEVICE_TYPE;
                gdBase.Cols[COL_STATUS].Name = HeaderIdList.SQMOD_STATUS;
                gdBase.ScrollBars = ScrollBars.Both;        //表示はスクロールバー（垂直）のみだが、タブオーダー無効の行の閲覧用にスクロールを有効

                lblTerList.BackColor = SSConst.m_TitleGridColor;
                // Every column except the checkbox column is made read-only and given the title
                // background colour.
                for (int colCnt = 0; colCnt < gdBase.Cols.Count; colCnt++)
                {
                    // 編集領域初期化
                    if (colCnt != COL_SELECT)
                    {
                        gdBase.Cols[colCnt].AllowEditing = false;
                        gdBase.Cols[colCnt].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows so the constructor's handler reports the error.
                throw;
            }
        }

        /// <summary>
        /// グリッドのデータを初期化する
        /// </summary>
        private void InitializeGridData()
        {
            // Called by SetControlState each time the certificate kind changes, so it must rebuild
            // the rows from scratch.
            try
            {
                // Shrinks the grid to the header row only, dropping the old rows together with
                // their edit locks, grey styles, checks and statuses before new rows are added.
                gdBase.Rows.Count = 1;
                gdBase.Rows.Fixed = 1;
                TerminalBaseDataList terminalBase = null;                                   //端末基本情報格納用
                // Data rows start right after the single fixed row, at index 1.
                int iGridRow = gdBase.Rows.Fixed;                                           //グリッドの行を取得
                string strDeviceType = String.Empty;                                        //機種名格納用
                string strStatus = String.Empty;
                string strVersionDefine = String.Empty;

                // The system's transmission setting becomes the code "1" for "IPv4" and "2" for
                // anything else; it is compared with each terminal's NE_IP_VERSION below.
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    strVersionDefine = "1";
                }
                else
                {
                    strVersionDefine = "2";
                }
                // Adds one row per terminal in a single call, then fills them in the dictionary's
                // key order, with iGridRow advancing by one per terminal. For example, three
                // terminals give Rows.Count 4 and fill rows 1, 2 and 3.
                gdBase.Rows.Add(MainDataList.TerminalBaseList.Count);
                foreach (string terminalNo in MainDataList.TerminalBaseList.Keys)
                {
                    CellRange rg;
                    terminalBase = MainDataList.TerminalBaseList[terminalNo];                    //キーに相当する端末情報を取り出す
                    strDeviceType = terminalBase.TerminalData[HeaderIdList.BI_DEVICE_TYPE];
                    string strAssociationKey = terminalBase.TerminalData[HeaderIdList.BI_ASSOCIATION_KEY];
                    rg = gdBase.GetCellRange(iGridRow, COL_SELECT);
                    // A terminal with an empty or null association key cannot be ticked: its row
                    // is locked and its checkbox cell is greyed.
                    if (string.IsNullOrEmpty(strAssociationKey))
                    {
                        gdBase.Rows[iGridRow].AllowEditing = false;
                        rg.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                    //グリッドに表示
                    gdBase.SetData(iGridRow, COL_NUMBER, terminalBase.TerminalData[HeaderIdList.BI_NODE_NO]);               // 端末番号を表示
                    gdBase.SetData(iGridRow, COL_NAME, terminalBase.TerminalData[HeaderIdList.BI_DEVICE_NAME]);             // 端末名
                    gdBase.SetData(iGridRow, COL_LOCATION, SSCommon.TBDataListRead(terminalBase, HeaderIdList.BI_LOCATION));                    // ロケーション
                    gdBase.SetData(iGridRow, COL_KIND, Device.GetCompatibleTypeName(strDeviceType));                                            // 端末機種
                    // Every row starts as not executed, one of the two states that ChangeStatus is
                    // allowed to overwrite.
                    gdBase.SetData(iGridRow, COL_STATUS, LanguageData.StGridNotExec);                                                                        // 未実行
                    string strVersion = SSCommon.TBDataListRead(terminalBase, "NE_IP_VERSION");
                    // IPバージョンが異なる場合は選択不可能にする
                    if (strVersion != strVersionDefine)
                    {
                        gdBase.Rows[iGridRow].AllowEditing = false;
                        rg.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                    // Moves to the next preallocated row; the count matches the number of rows
                    // added above.
                    iGridRow++;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so SetControlState goes on with whatever
                // rows were filled.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Label,文言辞書参照の文字列を設定
        /// </summary> 
        private void InitializeFontAndLabelText()
        {
            // Fonts are built from the shared default font name, and texts come from the language
            // data, overriding the designer defaults.
            try
            {
                lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, System.Drawing.FontStyle.Bold);                                //画面タイトル
                lblSelectCertificate.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblUploadCertificate.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, System.Drawing.FontStyle.Bold);                                //端末List
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblSelectKind.Font = new Font(SSCommon.g_DefaultFont, 9F);
                cmbDeviceType.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnAllSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnAllRelease.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnCertificateUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnCertificateDelete.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbHTTPSCertificate.Font = new Font(SSCommon.g_DefaultFont, 9F);
                rbIEEE802Certificate.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblCaFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblClientFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblClientPrivateKeyFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtCaFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtClientFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                txtClientPrivateKeyFile.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnCaRefer.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnClientRefer.Font = new Font(SSCommon.g_DefaultFont, 9F);
                btnClientPrivateKeyRefer.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9F);
                lblTitle.Text = LanguageData.UpLoadLblDisplayTitleCertificate;
                lblSelectCertificate.Text = LanguageData.SecurityCertificateSelect;
                lblUploadCertificate.Text = LanguageData.SecurityUploadCertificate;
                lblSelect.Text = LanguageData.UpLoadLblText_1;
                rbHTTPSCertificate.Text = LanguageData.SecurityHTTPSCertificate;
                rbIEEE802Certificate.Text = LanguageData.SecurityIEEE802Certificate;
                lblTerList.Text = LanguageData.DlgCommonLblTermList;
                // Each file label is built by putting the file kind in place of the
                // "[ReplaceString]" placeholder of one shared template.
                lblCaFile.Text = LanguageData.DlgCmnSelectFile.Replace("[ReplaceString]", LanguageData.FuLblIeee802CaAuthentication);
                lblClientFile.Text = LanguageData.DlgCmnSelectFile.Replace("[ReplaceString]", LanguageData.FuLblIeee802ClientAuthentication);
                lblClientPrivateKeyFile.Text = LanguageData.DlgCmnSelectFile.Replace("[ReplaceString]", LanguageData.FuLblIeee802ClientPrivateKey);
                lblSelectKind.Text = LanguageData.DownLoadLblText_2;
                btnAllSelect.Text = LanguageData.DlgCommonBtnBulkSelect;
                btnAllRelease.Text = LanguageData.DlgCommonBtnBulkRelease;
                btnCertificateUpload.Text = LanguageData.DtlCommonBtnUpLoad;
                btnCertificateDelete.Text = LanguageData.DlgCommonBtnDelete;
                btnCaRefer.Text = LanguageData.DtlCommonBtnRefer;
                btnClientRefer.Text = LanguageData.DtlCommonBtnRefer;
                btnClientPrivateKeyRefer.Text = LanguageData.DtlCommonBtnRefer;
                lblInputRequired.Text = LanguageData.DlgGridInputRequired;

                // 参照ボタンの大きさ、位置調整
                btnCaRefer.MaximumSize = new System.Drawing.Size(0, btnCaRefer.Height);
                btnCaRefer.AutoSize = true;
                // Right-aligns the button to RIGHT_END. For example, a button that grows to 60 px
                // wide gets X = 926 - 60 = 866.
                btnCaRefer.Location = new System.Drawing.Point(RIGHT_END - btnCaRefer.Width, btnCaRefer.Location.Y);
                // The path box then stretches to end 6 px before the button: with the box at X 79
                // and the button at 866, the width becomes 866 - 79 - 6 = 781.
                txtCaFile.Size = new System.Drawing.Size(btnCaRefer.Location.X - txtCaFile.Location.X - 6, txtCaFile.Height);

                // All three refer buttons take btnCaRefer's height, so they stay the same height
                // as one another.
                btnClientRefer.MaximumSize = new System.Drawing.Size(0, btnCaRefer.Height);
                btnClientRefer.AutoSize = true;
                btnClientRefer.Location = new System.Drawing.Point(RIGHT_END - btnClientRefer.Width, btnClientRefer.Location.Y);
                txtClientFile.Size = new System.Drawing.Size(btnClientRefer.Location.X - txtClientFile.Location.X - 6, txtClientFile.Height);

                btnClientPrivateKeyRefer.MaximumSize = new System.Drawing.Size(0, btnCaRefer.Height);
                btnClientPrivateKeyRefer.AutoSize = true;
                btnClientPrivateKeyRefer.Location = new System.Drawing.Point(RIGHT_END - btnClientPrivateKeyRefer.Width, btnClientPrivateKeyRefer.Location.Y);
                txtClientPrivateKeyFile.Size = new System.Drawing.Size(btnClientPrivateKeyRefer.Location.X - txtClientPrivateKeyFile.Location.X - 6, txtClientPrivateKeyFile.Height);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so the constructor continues with the grid
                // setup.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ｽﾃｰﾀｽ色付けイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Runs for every cell change but only acts on the status column; both ChangeStatus and
            // the reset loops in the button handlers trigger it.
            try
            {
                CellRange rg;
                string strGetStatus = string.Empty;
                int row = e.Row;
                int col = e.Col;
                if (col == COL_STATUS)
                {
                    strGetStatus = SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS));
                    // The finished text gets the success colour; the failure and certificate-error
                    // texts get the failure colour; any other status, such as not executed or
                    // executing, gets the default colour.
                    if (strGetStatus.Equals(LanguageData.StGridFin))
                    {
                        rg = gdBase.GetCellRange(e.Row, e.Col);
                        rg.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    else if (strGetStatus.Equals(LanguageData.StGridFailure) || strGetStatus.Equals(LanguageData.StCertificateError))
                    {
                        rg = gdBase.GetCellRange(e.Row, e.Col);
                        rg.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else
                    {
                        rg = gdBase.GetCellRange(e.Row, e.Col);
                        rg.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ｾﾙ選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                // Only rows past the fixed and frozen rows are data rows; for a header row the
                // shared terminal number is cleared.
                if (gdBase.Row >= ((gdBase.Rows.Fixed + gdBase.Rows.Frozen)))
                {
                    // SSCommon.g_TerminalNumber is shared state; the parent form uses it on the
                    // next line to show the device type for the selected terminal.
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, COL_NUMBER));   // 端末No.を表示
                }
                else
                {
                    SSCommon.g_TerminalNumber = String.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ラジオボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCertificate_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilding the grid also drops any ticks and statuses from the previous kind.
                SetControlState();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証明書更新ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCertificateUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs on the UI thread; the network work happens on SecurityUpdateThread while
                // the modal dialog below is open.
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::START");

                // The shared ID and password store is cleared at the start, and again in finally
                // whatever the outcome.
                SSCommon.g_TcpMsgIdPw.Clear();//ファイルの送信の際のユーザIDとパスワードをクリアする

                // Slot 0 holds the certificate kind, slot 1 the subcommand and slots 2 to 4 the
                // CA, client and private key file paths.
                object[] setPara = new object[5];

                if (rbIEEE802Certificate.Checked && !File.Exists(txtCaFile.Text) && !File.Exists(txtClientFile.Text) && !File.Exists(txtClientPrivateKeyFile.Text))
                {
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + txtCaFile.Text + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgWarSecurityFileNotSelect);
                    return;
                }
                // 選択チェック
                string strMessage = MessageCommon.MsgWarSecurityUpdateNotSelect;
                string strConf = MessageCommon.MsgConfSecurityUpdate;
                m_iTermChkCnt = 0;
                // The helper is given the grid, the checkbox column and the warning and
                // confirmation texts, and its result is kept as the selection count; zero or less
                // ends the click with nothing sent.
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, COL_SELECT, strMessage, strConf);
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }

                //ステータスを未実行に変更する。
                for (int iGridRow = gdBase.Rows.Fixed; iGridRow < gdBase.Rows.Count; iGridRow++)
                {
                    gdBase.SetData(iGridRow, COL_STATUS, LanguageData.StGridNotExec);
                }
                // The progress dialog is created before the worker starts; the worker closes it
                // through ThreadDialogEnd once every terminal has finished.
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSecurityUpdate);
                if (rbHTTPSCertificate.Checked)
                {
                    // HTTPS passes no paths, because SecurityUpdateThread looks up each terminal's
                    // own CA and certificate files.
                    setPara[0] = "01";      // 証明書種別(HTTPS)
                    setPara[1] = "01";      // サブコマンド(書込み)
                    setPara[2] = null;      // CA認証ファイル
                    setPara[3] = null;      // クライアント認証ファイル
                    setPara[4] = null;      // クライアント秘密鍵ファイル
                }
                else if (rbIEEE802Certificate.Checked)
                {
                    // IEEE802.1X sends the same three user-chosen files to every selected
                    // terminal.
                    setPara[0] = "04";      // 証明書種別(IEEE802.1X)
                    setPara[1] = "01";      // サブコマンド(書込み)
                    setPara[2] = txtCaFile.Text;
                    setPara[3] = txtClientFile.Text;
                    setPara[4] = txtClientPrivateKeyFile.Text;
                }
                else
                {
                    // If neither radio button is checked, the handler returns here; the finally
                    // block still disposes the dialog created above.
                    return;
                }
                // The worker gets setPara as its argument; ShowDialog then blocks this handler but
                // keeps pumping messages, so the worker's Invoke calls to ChangeStatus and EndForm
                // can run on this thread.
                m_Thread = new Thread(new ParameterizedThreadStart(SecurityUpdateThread));
                m_Thread.Start(setPara);
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs after the dialog closes or after an early return, so the credentials and
                // the dialog are always released and the shared reference is set back to null.
                SSCommon.g_TcpMsgIdPw.Clear();//ファイルの送信の際のユーザIDとパスワードをクリアする
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }

        }

        /// <summary>
        /// 証明書削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCertificateDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same flow as the upload handler, but sends the delete subcommand and
                // no files.
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::START");

                SSCommon.g_TcpMsgIdPw.Clear();//ファイルの送信の際のユーザIDとパスワードをクリアする

                // 選択チェック
                string strMessage = MessageCommon.MsgWarSecurityDeleteNotSelect;
                string strConf = MessageCommon.MsgConfSecurityDelete;
                m_iTermChkCnt = 0;
                // The same selection check as upload, with the delete warning and confirmation
                // texts.
                m_iTermChkCnt = SSCommon.chkGridSelect(gdBase, COL_SELECT, strMessage, strConf);
                if (m_iTermChkCnt <= 0)
                {
                    return;
                }
                //ステータスを未実行に変更する。
                for (int iGridRow = gdBase.Rows.Fixed; iGridRow < gdBase.Rows.Count; iGridRow++)
                {
                    gdBase.SetData(iGridRow, COL_STATUS, LanguageData.StGridNotExec);
                }
                // The dialog stays open until SecurityUpdateThread closes it through
                // ThreadDialogEnd.
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSecurityDelete);
                // Only the kind and subcommand are needed; SecurityUpdateThread fills file paths
                // only for the "01" write subcommand, so the path slots stay null for a delete.
                object[] setPara = new object[2];
                if (rbHTTPSCertificate.Checked)
                {
                    setPara[0] = "01";      // 証明書種別(HTTPS)
                }
                else if (rbIEEE802Certificate.Checked)
                {
                    setPara[0] = "04";      // 証明書種別(IEEE802.1X)
                }
                // "02" is the delete subcommand; EndForm uses it to pick the delete messages
                // instead of the update ones.
                setPara[1] = "02";          // サブコマンド(削除)
                m_Thread = new Thread(new ParameterizedThreadStart(SecurityUpdateThread));
                m_Thread.Start(setPara);
                // Blocks this handler until the worker closes the dialog; the finally block below
                // then disposes it.
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();//ファイルの送信の際のユーザIDとパスワードをクリアする
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// 一括選択ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo's selected device type name is passed, with the check value and the
                // select, number and kind column indexes, to the shared bulk-check helper.
                string meidl = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                bool bChk = true;
                SSCommon.btnAllSetAsso(gdBase, meidl, bChk, COL_SELECT, COL_NUMBER, COL_KIND);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括解除ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            try
            {
                // Same call as bulk select, but with false to clear the ticks.
                string meidl = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                bool bChk = false;
                SSCommon.btnAllSetAsso(gdBase, meidl, bChk, COL_SELECT, COL_NUMBER, COL_KIND);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// CA認証ファイル参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCaRefer_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog title is built from the same "[ReplaceString]" template, using the CA
                // file label.
                string strWindowName = LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", LanguageData.FuLblIeee802CaAuthentication);
                string strFilter = LanguageData.DlgFilterAllSelectDialog;
                string strFileName = string.Empty;
                // The dialog opens in the last directory used for security files, which is shared
                // by all three refer buttons.
                string strLastDir = MainDataList.SupportData.BefSecurityDirectory;
                Boolean wbFlag = false;
                if (SSCommon.DispOpenFileDialog(strWindowName, strFilter, strLastDir, ref strFileName, wbFlag) == DialogResult.OK)
                {
                    // The file name without its extension may contain only ASCII letters, digits,
                    // '.' and '-'. For example, "ca-cert.v2" passes, while "ca_cert" or a name
                    // with a space is rejected with a warning and the text box is left unchanged.
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strFileName), "^[0-9A-Za-z.-]+$"))
                    {
                        txtCaFile.Focus();
                        SSCommon.MessageWarning(MessageCommon.MsgWarListUpdate);
                        return;
                    }
                    // 入力文字数チェック
                    if (NetworkCommon.CheckFileNameSize(strFileName, true, false) == true)
                    {
                        // Only when the length check passes are the directory remembered, the path
                        // shown and the settings file saved; otherwise nothing changes.
                        MainDataList.SupportData.BefSecurityDirectory = Path.GetDirectoryName(strFileName);
                        this.txtCaFile.Text = strFileName;

                        // 最後に処理した時のフォルダーを保存する
                        SSCommon.WriteSupportSoftSettingFile();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クライアント認証ファイル参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClientRefer_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the CA button, for the client certificate file.
                string strWindowName = LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", LanguageData.FuLblIeee802ClientAuthentication);
                string strFilter = LanguageData.DlgFilterAllSelectDialog;
                string strFileName = string.Empty;
                string strLastDir = MainDataList.SupportData.BefSecurityDirectory;
                Boolean wbFlag = false;
                if (SSCommon.DispOpenFileDialog(strWindowName, strFilter, strLastDir, ref strFileName, wbFlag) == DialogResult.OK)
                {
                    // Same character rule as the CA file: only ASCII letters, digits, '.' and '-'
                    // before the extension.
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strFileName), "^[0-9A-Za-z.-]+$"))
                    {
                        txtClientFile.Focus();
                        SSCommon.MessageWarning(MessageCommon.MsgWarListUpdate);
                        return;
                    }
                    // 入力文字数チェック
                    if (NetworkCommon.CheckFileNameSize(strFileName, true, false) == true)
                    {
                        // The chosen directory also becomes the start folder for the CA and
                        // private key buttons.
                        MainDataList.SupportData.BefSecurityDirectory = Path.GetDirectoryName(strFileName);
                        this.txtClientFile.Text = strFileName;

                        // 最後に処理した時のフォルダーを保存する
                        SSCommon.WriteSupportSoftSettingFile();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クライアント秘密鍵ファイル参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClientPrivateKeyRefer_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the CA button, for the client private key file.
                string strWindowName = LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", LanguageData.FuLblIeee802ClientPrivateKey);
                string strFilter = LanguageData.DlgFilterAllSelectDialog;
                string strFileName = string.Empty;
                string strLastDir = MainDataList.SupportData.BefSecurityDirectory;
                Boolean wbFlag = false;
                if (SSCommon.DispOpenFileDialog(strWindowName, strFilter, strLastDir, ref strFileName, wbFlag) == DialogResult.OK)
                {
                    // Same character rule as the other two file pickers.
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strFileName), "^[0-9A-Za-z.-]+$"))
                    {
                        txtClientPrivateKeyFile.Focus();
                        SSCommon.MessageWarning(MessageCommon.MsgWarListUpdate);
                        return;
                    }
                    // 入力文字数チェック
                    if (NetworkCommon.CheckFileNameSize(strFileName, true, false) == true)
                    {
                        // The shared directory is updated and saved only after both checks pass.
                        MainDataList.SupportData.BefSecurityDirectory = Path.GetDirectoryName(strFileName);
                        this.txtClientPrivateKeyFile.Text = strFileName;

                        // 最後に処理した時のフォルダーを保存する
                        SSCommon.WriteSupportSoftSettingFile();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 結果表示処理
        /// </summary>
        private void EndForm(string strOption)
        {
            // Called on the UI thread through Invoke, from SecurityUpdateThread's finally block
            // after the progress dialog has been closed.
            try
            {
                string strErrorMessage = String.Empty;
                // m_Complete is still true only when no callback failed and SecurityUpdateThread
                // itself raised no exception.
                if (m_Complete)
                {
                    // "01" is the write subcommand, so it selects the update messages; any other
                    // option, such as "02", selects the delete messages.
                    if ("01" == strOption)
                    {
                        strErrorMessage = MessageCommon.MsgCompSecurityUpdate;
                    }
                    else
                    {
                        strErrorMessage = MessageCommon.MsgCompSecurityDelete;
                    }
                    SSCommon.MessageComplete(strErrorMessage);
                }
                else
                {
                    if ("01" == strOption)
                    {
                        strErrorMessage = MessageCommon.MsgCompErrSecurityUpdate;
                    }
                    else
                    {
                        strErrorMessage = MessageCommon.MsgCompErrSecurityDelete;
                    }
                    // If any terminal reported a private key file error, a link dialog is shown
                    // instead of the plain error box.
                    if (_isNoPrivateKeyFileError)
                    {
                        string errorTerminalNumber = string.Empty;
                        for (int iGridRow = gdBase.Rows.Fixed; iGridRow < gdBase.Rows.Count; iGridRow++)
                        {
                            if (gdBase.GetData(iGridRow, COL_STATUS).Equals(LanguageData.StGridFailure))
                            {
                                errorTerminalNumber = strErrorMessage;
                                break;
                            }
                        }
                        // The using block disposes the dialog once Show returns.
                        using (MessageLinkBoxDialog dialog = new MessageLinkBoxDialog())
                        {
                            dialog.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(errorTerminalNumber, true), LanguageData.CmnMessageCaption, System.Drawing.SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                    else
                    {
                        SSCommon.MessageError(strErrorMessage);
                    }
                }
            }
            catch (ThreadStateException threadEx)
            {
                // A ThreadStateException clears m_Thread and is only logged, so the user sees no
                // message for it.
                m_Thread = null;
                SSCommon.WriteLog("ThreadStateException::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + threadEx);
            }
            catch (Exception)
            {
                // Other exceptions are rethrown through Invoke, back into SecurityUpdateThread's
                // finally block.
                throw;
            }
        }

        /// <summary>
        /// Signature used to call ChangeStatus on the UI thread from the worker and pool threads
        /// through Control.Invoke.
        /// </summary>
        private delegate void ChangeStatusDelegate(int row, string status);
        /// <summary>
        /// A row's status changes only while it reads executing or not executed, so the first final
        /// result sticks. A row goes from not executed to executing to finished, and a later
        /// failure written to the same row is ignored.
        /// </summary>
        private void ChangeStatus(int row, string status)
        {
            try
            {
                if (SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == LanguageData.StGridExec
            || SSCommon.TryParseString(gdBase.GetData(row, COL_STATUS)) == LanguageData.StGridNotExec)
                {
                    // Writing the cell raises CellChanged, which colours it; selecting the cell
                    // then moves the grid's selection to the row being processed.
                    gdBase.SetData(row, COL_STATUS, status);
                    CellRange rg = gdBase.GetCellRange(row, COL_STATUS);
                    gdBase.Select(rg, true);
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown back to the Invoke caller on the worker or pool thread.
                throw;
            }
        }

        //排他用変数
        private static object m_lockThreadCntObject = new object();

        //端末番号格納用static変数
        private static List<string> m_ThreadCntList = new List<string>();

        /// <summary>
        /// スレッドの生存フラグ
        /// </summary>
        private static List<string> eThreadCntList
        {
            // The lock here covers reading or replacing the list reference. The worker thread and
            // pool threads take the same lock around Contains, Add and Remove on the returned
            // list. The list is static, so every instance of this screen shares it.
            get
            {
                lock (m_lockThreadCntObject)
                {
                    return m_ThreadCntList;
                }
            }
            set
            {
                lock (m_lockThreadCntObject)
                {
                    m_ThreadCntList = value;
                }
            }
        }
        /// <summary>
        /// Signature used to call EndForm on the UI thread from SecurityUpdateThread's finally
        /// block.
        /// </summary>
        private delegate void EndFormDelegate(string strOption);

        /// <summary>
        /// Runs on the dedicated thread started by the button handlers. It throttles and dispatches
        /// one pool work item per selected row, waits for all of them, restores the pool limits,
        /// then closes the dialog and shows the summary.
        /// </summary>
        private void SecurityUpdateThread(object args)
        {
            int iGridRow = 0;
            string strOption = string.Empty;
            try
            {
                // Slot 0 is the certificate kind and slot 1 the subcommand; for uploads, slots 2
                // to 4 hold the IEEE802.1X file paths.
                object[] objArgs = args as object[];
                strOption = objArgs[1] as string;

                // Starts as true; any callback failure or an exception in this thread sets it to
                // false, and nothing sets it back to true until the next run.
                m_Complete = true;

                _isNoPrivateKeyFileError = false;

                //スレッドプールの最大数と最少数を取得しておく
                int iNMaxWorkerThreads = 0;
                int iNMaxCompletionPortThreads = 0;
                int iNMinWorkerThreads = 0;
                int iNMinCompletionPortThreads = 0;
                // The current pool limits are saved so they can be put back after the run.
                ThreadPool.GetMaxThreads(out iNMaxWorkerThreads, out iNMaxCompletionPortThreads);
                ThreadPool.GetMinThreads(out iNMinWorkerThreads, out iNMinCompletionPortThreads);

                //スレッドプールへの登録の終了を待つ
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    Thread.Sleep(100);
                }
                //スレッドカウンタの初期化
                eThreadCntList.Clear();
                // Set to RUN before queuing, so the new callbacks do not take the CLOSE_REQUEST
                // early return.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;
                //最少数接続数が設定数以下だったら一度統一しておく
                if (iNMinWorkerThreads > MainDataList.SupportData.iSecurityfileUlThreadMax)
                {
                    ThreadPool.SetMinThreads((int)MainDataList.SupportData.iSecurityfileUlThreadMax, iNMaxCompletionPortThreads);
                }
                //スレッド数の設定を行う コネクションマネージャの既定の最大接続数値を変更
                ThreadPool.SetMaxThreads((int)MainDataList.SupportData.iSecurityfileUlThreadMax * 2, iNMaxCompletionPortThreads);

                // Only ticked rows that are still editable are sent. Rows locked for a missing
                // association key, a different IP version or an IX-SOFT device are skipped, even
                // if they are ticked.
                for (int iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.GetCellCheck(iRow, COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked && gdBase.Rows[iRow].AllowEditing)
                    {
                        string terminalNumber = SSCommon.TryParseString(gdBase.GetData(iRow, COL_NUMBER));          //端末番号の情報を取り出
                        // Remembers the last dispatched row, so the catch block below can mark it
                        // as failed.
                        iGridRow = iRow;
                        List<string> certificateFilePathList = new List<string>();
                        // Slot layout for the callback: 0 kind, 1 subcommand, 2 to 4 file paths, 5
                        // grid row, 6 thread maximum.
                        object[] tempArgs = new object[7];
                        tempArgs[0] = objArgs[0];               // 証明書種別
                        tempArgs[1] = objArgs[1];               // サブコマンド
                        // For a delete, slots 2 to 4 stay null and the callback does not read
                        // them.
                        if (strOption.Equals("01"))
                        {
                            if (objArgs[0].ToString() == "01")
                            {
                                // For HTTPS, if the certificate settings file does not exist, the
                                // row is marked as not selected and skipped without being queued.
                                if (!File.Exists(SSCommon.GetCertificateSettingPath()))
                                {
                                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridNotSelect);
                                    continue;
                                }
                                // Entries 0 and 1 of the terminal's path list become the CA and
                                // certificate paths; the private key slot stays empty for HTTPS.
                                certificateFilePathList = SSCommon.GetCertificateFilePath(terminalNumber);
                                tempArgs[2] = certificateFilePathList[0];
                                tempArgs[3] = certificateFilePathList[1];
                            }
                            else
                            {
                                // For IEEE802.1X, every terminal gets the same three user-chosen
                                // paths.
                                tempArgs[2] = objArgs[2];
                                tempArgs[3] = objArgs[3];
                                tempArgs[4] = objArgs[4];
                            }
                        }
                        tempArgs[5] = iRow;                     // グリッド行番号
                        tempArgs[6] = MainDataList.SupportData.iSecurityfileUlThreadMax;   // 最大スレッド数

                        // Throttle: the loop waits while more than max - 2 terminals are in
                        // flight. With a maximum of 10, a new item is queued only when the count
                        // is 8 or less, so at most 9 are active at once.
                        while (eThreadCntList.Count > (int)MainDataList.SupportData.iSecurityfileUlThreadMax - 2)
                        {
                            Thread.Sleep(10);
                        }
                        // The row shows executing on the UI thread before its work item is queued.
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridExec);
                        //NWアクセスごとにスレッドの関数を呼び出して所定のNW作業を行う。
                        //NWアクセスを完了する前に次のアクセスを始めてしまい、
                        //処理の引き当てを間違えないよう、スレッドカウントダウンインスタンスを
                        //インクリメントしてから呼び出す。
                        lock (m_lockThreadCntObject)
                        {
                            if (!eThreadCntList.Contains(terminalNumber))
                            {
                                eThreadCntList.Add(terminalNumber);
                            }
                        }
                        // Each callback removes its terminal number from the list in its finally
                        // block.
                        ThreadPool.QueueUserWorkItem(SecurityUpdateOneCallback, tempArgs);
                    }
                }
                //終了待ち
                while (eThreadCntList.Count > 0)
                {
                    Thread.Sleep(100);
                }

                //スレッド数設定を元に戻しておく
                ThreadPool.SetMaxThreads(iNMaxWorkerThreads, iNMaxCompletionPortThreads);
                ThreadPool.SetMinThreads(iNMinWorkerThreads, iNMinCompletionPortThreads);
            }
            catch (Exception ex)
            {
                // An exception here marks the run as failed, waits for the queued callbacks to
                // drain, then marks the last dispatched row as failed; ChangeStatus ignores that
                // if the row already has a final status.
                m_Complete = false;
                while (eThreadCntList.Count > 0)
                {
                    Thread.Sleep(100);
                }
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                //Splash画面を閉じる
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                // Closes the progress dialog on the UI thread, which releases ShowDialog in the
                // button handler.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
                // The summary is shown only after the dialog has been closed on the line above,
                // and it reads m_Complete and _isNoPrivateKeyFileError as the callbacks left them.
                this.Invoke(new EndFormDelegate(EndForm), strOption);
            }
        }

        /// <summary>
        /// Runs on a thread pool thread for one grid row. It sends one terminal's certificate
        /// command and records the result in the grid and the shared flags.
        /// </summary>
        private void SecurityUpdateOneCallback(object args)
        {
            bool bRet = false;
            int iGridRow = 0;
            string strTerminalNo = string.Empty;
            string strCertificateFileDownloadPathCA = string.Empty;
            string strCertificateFileDownloadPathCert = string.Empty;
            string strCertificateFileDownloadPathPrivatekey = string.Empty;

            try
            {
                // If a close has been requested, it returns without contacting the terminal.
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    return;
                }
                object[] oArgs = args as object[];
                NetworkCommon network = new NetworkCommon();
                string strCertificateType = oArgs[0] as string;
                string strOption = oArgs[1] as string;
                // File paths are read only for the write subcommand, and the private key path only
                // when the kind is not "01" (HTTPS).
                if (strOption.Equals("01"))
                {
                    strCertificateFileDownloadPathCA = oArgs[2] as string;
                    strCertificateFileDownloadPathCert = oArgs[3] as string;
                    if (strCertificateType != "01")
                    {
                        strCertificateFileDownloadPathPrivatekey = oArgs[4] as string;
                    }
                }
                // Slot 5 is the grid row and slot 6 the thread maximum passed on to the network
                // call.
                int iGridRowN = (int)oArgs[5];
                int iMaxThread = (int)oArgs[6];

                //入力情報の取得
                if (gdBase.GetCellCheck(iGridRowN, COL_SELECT) != C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    //処理対象外
                    return;
                }
                // The terminal number is read from the grid row at the time the callback runs.
                strTerminalNo = SSCommon.TryParseString(gdBase.GetData(iGridRowN, COL_NUMBER));
                iGridRow = iGridRowN;
                // The network call sets this through its ref parameter to report a private key
                // file problem.
                bool isPrivateKeyFileError = false;
                //アップデート処理開始
                if (strCertificateType == "01")
                {
                    // The HTTPS call takes no private key path.
                    bRet = network.HTTPSSecurityUpdate(strTerminalNo, strOption, strCertificateFileDownloadPathCA, strCertificateFileDownloadPathCert, iMaxThread, ref isPrivateKeyFileError);
                }
                else
                {
                    // The IEEE802.1X call also gets the private key path.
                    bRet = network.IEEESecurityUpdate(strTerminalNo, strOption, strCertificateFileDownloadPathCA,
                    strCertificateFileDownloadPathCert, strCertificateFileDownloadPathPrivatekey, iMaxThread, ref isPrivateKeyFileError);
                }
                // Success shows finished. A failure flagged as a private key file problem shows
                // the certificate error and sets the shared flag for EndForm. Any other failure
                // shows the failure status.
                if (bRet)
                {
                    //成功
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridFin);
                }
                else if (isPrivateKeyFileError)
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StCertificateError);
                    _isNoPrivateKeyFileError = true;
                }
                else
                {
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridFailure);
                }
                // Callbacks on several pool threads write this flag, but only to set it to false,
                // so any single failure marks the whole run incomplete.
                if (!bRet)
                {
                    m_Complete = false;
                }
            }
            catch (Exception ex)
            {
                // An exception marks the run incomplete and the row as failed, then is logged.
                m_Complete = false;
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), iGridRow, LanguageData.StGridFailure);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                //終了処理
                lock (m_lockThreadCntObject)
                {
                    // Removing the entry under the shared lock lets the throttle in
                    // SecurityUpdateThread queue more work and its final wait finish.
                    if (eThreadCntList.Count > 0)
                    {
                        if (eThreadCntList.Contains(strTerminalNo))
                        {
                            eThreadCntList.Remove(strTerminalNo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ラジオボタンのチェック状態によってコントロールの表示を切り替える
        /// </summary>
        private void SetControlState()
        {
            try
            {
                // Stops the grid from redrawing while it is rebuilt; the finally block always
                // resumes drawing.
                gdBase.BeginUpdate();

                // The file pickers and the delete button are enabled only for IEEE802.1X; for
                // HTTPS each terminal's own files are looked up during the upload.
                bool isEnable = true;
                if (rbHTTPSCertificate.Checked)
                {
                    isEnable = false;
                }
                else
                {
                    isEnable = true;
                }

                // グリッド初期化
                InitializeGridData();

                // 機種の変更が必要な場合
                if (rbHTTPSCertificate.Checked)
                {
                    // For HTTPS, the bulk-select combo lists every device type.
                    isEnable = false;
                    cmbDeviceType.Items.Clear();
                    cmbDeviceType.Items.AddRange(ComboBoxItems.DeviceTypes.Values.ToArray());
                    cmbDeviceType.SelectedIndex = 0;
                }
                // 機種の制御が必要な場合
                else
                {
                    // 機種CHG可能かチェック
                    for (int iGridRow = 1; iGridRow < gdBase.Rows.Count; iGridRow++)
                    {
                        // For IEEE802.1X, rows whose device type key name is "IX-SOFT" are locked
                        // and greyed. The lookups expect every grid terminal and its device type
                        // to exist in the dictionaries; a missing key throws, and the exception is
                        // rethrown to the caller.
                        string terminalNumber = SSCommon.TryParseString(gdBase.GetData(iGridRow, COL_NUMBER));
                        string device_no = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalNumber], HeaderIdList.BI_DEVICE_TYPE);
                        if ("IX-SOFT" == MainDataList.DeviceTypes[device_no].KeyName)
                        {
                            // 選択不可に変更
                            gdBase.Rows[iGridRow].AllowEditing = false;
                            gdBase.GetCellRange(iGridRow, COL_SELECT).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        }
                    }

                    // コンボボックス作り直し
                    cmbDeviceType.Items.Clear();
                    // The combo is refilled with every type, and IX-SOFT type names are then
                    // removed from it.
                    cmbDeviceType.Items.AddRange(ComboBoxItems.DeviceTypes.Values.ToArray());   //コンボボックスに物件情報の取り扱い機種名を追加

                    // IX-SOFTを除外する
                    var keys = MainDataList.DeviceTypes.Keys.ToArray();
                    // Loops over a snapshot of the keys, so each device type is checked once by
                    // index.
                    for (int index = 0; index < MainDataList.DeviceTypes.Count; index++)        //コンボボックスの物件情報の取り扱い機種の数分ループ
                    {
                        if ("IX-SOFT" == MainDataList.DeviceTypes[keys[index]].KeyName)
                        {
                            // Removes the item by its type name; ComboBox's Remove does nothing
                            // for a value that is not in the list.
                            cmbDeviceType.Items.Remove(MainDataList.DeviceTypes[keys[index]].TypeName);
                        }
                    }

                    // Selects the first item; this assumes at least one non-IX-SOFT type is left
                    // in the list.
                    cmbDeviceType.SelectedIndex = 0;                                                //表示位置を先頭に変更
                }

                // Applies the enable state chosen above to the file controls and the delete
                // button.
                txtCaFile.Enabled = isEnable;
                btnCaRefer.Enabled = isEnable;
                txtClientFile.Enabled = isEnable;
                btnClientRefer.Enabled = isEnable;
                txtClientPrivateKeyFile.Enabled = isEnable;
                btnClientPrivateKeyRefer.Enabled = isEnable;
                btnCertificateDelete.Enabled = isEnable;
            }
            catch (Exception)
            {
                // Rethrows, so the constructor or the radio click handler reports the error.
                throw;
            }
            finally
            {
                // Always resumes drawing, even when the rebuild threw.
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// スクロール位置の初期化
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // Scrolls the form back to the top-left; focusing the title keeps the focus from
                // scrolling the form away again.
                this.AutoScrollPosition = new System.Drawing.Point(0, 0);
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                // Shows the error and then rethrows it to the caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit dispose; the
            // controls are released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnCertificateUpload;
        private System.Windows.Forms.Label lblTerList;
        private SupportTool.Controls.BaseComboBoxNoEdit cmbDeviceType;
        private System.Windows.Forms.Label lblSelectKind;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllRelease;
        /// <summary>
        /// The designer's grid settings (two fixed rows, vertical scroll bar) are replaced at
        /// runtime by InitializeGrid, which sets one fixed row and both scroll bars.
        /// </summary>
        private SupportTool.Controls.BaseGrid gdBase;
        private System.Windows.Forms.RadioButton rbHTTPSCertificate;
        private System.Windows.Forms.Label lblCaFile;
        /// <summary>
        /// The three path boxes are read-only in the designer, so their text is set only by the
        /// refer buttons after the file name checks.
        /// </summary>
        private SupportTool.Controls.BaseTextBoxNoEdit txtCaFile;
        private System.Windows.Forms.Button btnCaRefer;
        private System.Windows.Forms.RadioButton rbIEEE802Certificate;
        private System.Windows.Forms.Button btnCertificateDelete;
        private System.Windows.Forms.Label lblSelectCertificate;
        private System.Windows.Forms.Label lblUploadCertificate;
        private System.Windows.Forms.Label lblClientFile;
        private System.Windows.Forms.Button btnClientRefer;
        private SupportTool.Controls.BaseTextBoxNoEdit txtClientFile;
        private System.Windows.Forms.Button btnClientPrivateKeyRefer;
        private SupportTool.Controls.BaseTextBoxNoEdit txtClientPrivateKeyFile;
        private System.Windows.Forms.Label lblClientPrivateKeyFile;
        private System.Windows.Forms.Label lblInputRequired;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListCertificateUpload));
            this.lblInputRequired = new System.Windows.Forms.Label();
            this.btnClientPrivateKeyRefer = new System.Windows.Forms.Button();
            this.txtClientPrivateKeyFile = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblClientPrivateKeyFile = new System.Windows.Forms.Label();
            this.btnClientRefer = new System.Windows.Forms.Button();
            this.txtClientFile = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblClientFile = new System.Windows.Forms.Label();
            this.lblUploadCertificate = new System.Windows.Forms.Label();
            this.lblSelectCertificate = new System.Windows.Forms.Label();
            this.btnCertificateDelete = new System.Windows.Forms.Button();
            this.rbIEEE802Certificate = new System.Windows.Forms.RadioButton();
            this.btnCaRefer = new System.Windows.Forms.Button();
            this.txtCaFile = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblCaFile = new System.Windows.Forms.Label();
            this.rbHTTPSCertificate = new System.Windows.Forms.RadioButton();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.lblSelectKind = new System.Windows.Forms.Label();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.btnCertificateUpload = new System.Windows.Forms.Button();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(590, 383);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 17;
            this.lblInputRequired.Text = "label1";
            // 
            // btnClientPrivateKeyRefer
            // 
            this.btnClientPrivateKeyRefer.BackColor = System.Drawing.Color.Transparent;
            this.btnClientPrivateKeyRefer.Location = new System.Drawing.Point(720, 318);
            this.btnClientPrivateKeyRefer.Name = "btnClientPrivateKeyRefer";
            this.btnClientPrivateKeyRefer.Size = new System.Drawing.Size(52, 23);
            this.btnClientPrivateKeyRefer.TabIndex = 14;
            this.btnClientPrivateKeyRefer.Text = "参照";
            this.btnClientPrivateKeyRefer.UseVisualStyleBackColor = false;
            // 
            // txtClientPrivateKeyFile
            // 
            this.txtClientPrivateKeyFile.InputMask = "";
            this.txtClientPrivateKeyFile.KeyName = "";
            this.txtClientPrivateKeyFile.Location = new System.Drawing.Point(79, 319);
            this.txtClientPrivateKeyFile.Name = "txtClientPrivateKeyFile";
            this.txtClientPrivateKeyFile.ReadOnly = true;
            this.txtClientPrivateKeyFile.Size = new System.Drawing.Size(635, 19);
            this.txtClientPrivateKeyFile.TabIndex = 13;
            this.txtClientPrivateKeyFile.TabStop = false;
            // 
            // lblClientPrivateKeyFile
            // 
            this.lblClientPrivateKeyFile.AutoSize = true;
            this.lblClientPrivateKeyFile.Location = new System.Drawing.Point(54, 298);
            this.lblClientPrivateKeyFile.Name = "lblClientPrivateKeyFile";
            this.lblClientPrivateKeyFile.Size = new System.Drawing.Size(229, 12);
            this.lblClientPrivateKeyFile.TabIndex = 12;
            this.lblClientPrivateKeyFile.Text = "ｸﾗｲｱﾝﾄﾌﾟﾗｲﾍﾞｰﾄｷｰﾌｧｲﾙを指定してください。";
            // 
            // btnClientRefer
            // 
            this.btnClientRefer.BackColor = System.Drawing.Color.Transparent;
            this.btnClientRefer.Location = new System.Drawing.Point(720, 266);
            this.btnClientRefer.Name = "btnClientRefer";
            this.btnClientRefer.Size = new System.Drawing.Size(52, 23);
            this.btnClientRefer.TabIndex = 11;
            this.btnClientRefer.Text = "参照";
            this.btnClientRefer.UseVisualStyleBackColor = false;
            // 
            // txtClientFile
            // 
            this.txtClientFile.InputMask = "";
            this.txtClientFile.KeyName = "";
            this.txtClientFile.Location = new System.Drawing.Point(79, 267);
            this.txtClientFile.Name = "txtClientFile";
            this.txtClientFile.ReadOnly = true;
            this.txtClientFile.Size = new System.Drawing.Size(635, 19);
            this.txtClientFile.TabIndex = 10;
            this.txtClientFile.TabStop = false;
            // 
            // lblClientFile
            // 
            this.lblClientFile.AutoSize = true;
            this.lblClientFile.Location = new System.Drawing.Point(54, 246);
            this.lblClientFile.Name = "lblClientFile";
            this.lblClientFile.Size = new System.Drawing.Size(189, 12);
            this.lblClientFile.TabIndex = 9;
            this.lblClientFile.Text = "ｸﾗｲｱﾝﾄ認証ﾌｧｲﾙを指定してください。";
            // 
            // lblUploadCertificate
            // 
            this.lblUploadCertificate.AutoSize = true;
            this.lblUploadCertificate.Location = new System.Drawing.Point(54, 142);
            this.lblUploadCertificate.Name = "lblUploadCertificate";
            this.lblUploadCertificate.Size = new System.Drawing.Size(244, 12);
            this.lblUploadCertificate.TabIndex = 4;
            this.lblUploadCertificate.Text = "端末ごとに設定してある証明書をｱｯﾌﾟﾛｰﾄﾞします。";
            // 
            // lblSelectCertificate
            // 
            this.lblSelectCertificate.AutoSize = true;
            this.lblSelectCertificate.Location = new System.Drawing.Point(12, 82);
            this.lblSelectCertificate.Name = "lblSelectCertificate";
            this.lblSelectCertificate.Size = new System.Drawing.Size(233, 12);
            this.lblSelectCertificate.TabIndex = 2;
            this.lblSelectCertificate.Text = "証明書を更新する認証規格を選択してください。";
            // 
            // btnCertificateDelete
            // 
            this.btnCertificateDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnCertificateDelete.Location = new System.Drawing.Point(683, 716);
            this.btnCertificateDelete.Name = "btnCertificateDelete";
            this.btnCertificateDelete.Size = new System.Drawing.Size(117, 40);
            this.btnCertificateDelete.TabIndex = 24;
            this.btnCertificateDelete.Text = "削除";
            this.btnCertificateDelete.UseVisualStyleBackColor = false;
            // 
            // rbIEEE802Certificate
            // 
            this.rbIEEE802Certificate.AutoSize = true;
            this.rbIEEE802Certificate.BackColor = System.Drawing.Color.Transparent;
            this.rbIEEE802Certificate.Location = new System.Drawing.Point(38, 172);
            this.rbIEEE802Certificate.Name = "rbIEEE802Certificate";
            this.rbIEEE802Certificate.Size = new System.Drawing.Size(116, 16);
            this.rbIEEE802Certificate.TabIndex = 5;
            this.rbIEEE802Certificate.Text = "IEEE802.1X証明書";
            this.rbIEEE802Certificate.UseVisualStyleBackColor = false;
            // 
            // btnCaRefer
            // 
            this.btnCaRefer.BackColor = System.Drawing.Color.Transparent;
            this.btnCaRefer.Location = new System.Drawing.Point(720, 214);
            this.btnCaRefer.Name = "btnCaRefer";
            this.btnCaRefer.Size = new System.Drawing.Size(52, 23);
            this.btnCaRefer.TabIndex = 8;
            this.btnCaRefer.Text = "参照";
            this.btnCaRefer.UseVisualStyleBackColor = false;
            // 
            // txtCaFile
            // 
            this.txtCaFile.InputMask = "";
            this.txtCaFile.KeyName = "";
            this.txtCaFile.Location = new System.Drawing.Point(79, 215);
            this.txtCaFile.Name = "txtCaFile";
            this.txtCaFile.ReadOnly = true;
            this.txtCaFile.Size = new System.Drawing.Size(635, 19);
            this.txtCaFile.TabIndex = 7;
            this.txtCaFile.TabStop = false;
            // 
            // lblCaFile
            // 
            this.lblCaFile.AutoSize = true;
            this.lblCaFile.Location = new System.Drawing.Point(54, 194);
            this.lblCaFile.Name = "lblCaFile";
            this.lblCaFile.Size = new System.Drawing.Size(165, 12);
            this.lblCaFile.TabIndex = 6;
            this.lblCaFile.Text = "CA認証ﾌｧｲﾙを指定してください。";
            // 
            // rbHTTPSCertificate
            // 
            this.rbHTTPSCertificate.AutoSize = true;
            this.rbHTTPSCertificate.BackColor = System.Drawing.Color.Transparent;
            this.rbHTTPSCertificate.Checked = true;
            this.rbHTTPSCertificate.Location = new System.Drawing.Point(38, 118);
            this.rbHTTPSCertificate.Name = "rbHTTPSCertificate";
            this.rbHTTPSCertificate.Size = new System.Drawing.Size(95, 16);
            this.rbHTTPSCertificate.TabIndex = 3;
            this.rbHTTPSCertificate.TabStop = true;
            this.rbHTTPSCertificate.Text = "HTTPS証明書";
            this.rbHTTPSCertificate.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(397, 683);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(165, 25);
            this.btnAllRelease.TabIndex = 23;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(233, 683);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(163, 25);
            this.btnAllSelect.TabIndex = 21;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // lblSelectKind
            // 
            this.lblSelectKind.AutoSize = true;
            this.lblSelectKind.Location = new System.Drawing.Point(12, 667);
            this.lblSelectKind.Name = "lblSelectKind";
            this.lblSelectKind.Size = new System.Drawing.Size(180, 12);
            this.lblSelectKind.TabIndex = 19;
            this.lblSelectKind.Text = "一括選択する機種を選択してください";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.BackColor = System.Drawing.Color.White;
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(14, 684);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 20;
            // 
            // btnCertificateUpload
            // 
            this.btnCertificateUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnCertificateUpload.Location = new System.Drawing.Point(815, 716);
            this.btnCertificateUpload.Name = "btnCertificateUpload";
            this.btnCertificateUpload.Size = new System.Drawing.Size(117, 40);
            this.btnCertificateUpload.TabIndex = 25;
            this.btnCertificateUpload.Text = "更新";
            this.btnCertificateUpload.UseVisualStyleBackColor = false;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(12, 359);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(124, 12);
            this.lblSelect.TabIndex = 15;
            this.lblSelect.Text = "ｱｯﾌﾟﾛｰﾄﾞ対象機器選択";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(917, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "証明書ｱｯﾌﾟﾛｰﾄﾞ/削除";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(14, 377);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(892, 20);
            this.lblTerList.TabIndex = 16;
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
            this.gdBase.Location = new System.Drawing.Point(14, 396);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 2;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 2;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gdBase.Size = new System.Drawing.Size(912, 256);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 18;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(950, 769);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(921, 45);
            // 
            // ListCertificateUpload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 769);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.btnClientPrivateKeyRefer);
            this.Controls.Add(this.txtClientPrivateKeyFile);
            this.Controls.Add(this.lblClientPrivateKeyFile);
            this.Controls.Add(this.btnClientRefer);
            this.Controls.Add(this.txtClientFile);
            this.Controls.Add(this.lblClientFile);
            this.Controls.Add(this.lblUploadCertificate);
            this.Controls.Add(this.lblSelectCertificate);
            this.Controls.Add(this.btnCertificateDelete);
            this.Controls.Add(this.rbIEEE802Certificate);
            this.Controls.Add(this.btnCaRefer);
            this.Controls.Add(this.txtCaFile);
            this.Controls.Add(this.lblCaFile);
            this.Controls.Add(this.rbHTTPSCertificate);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblSelectKind);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.btnCertificateUpload);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.shcTitle);
            this.Name = "ListCertificateUpload";
            this.Text = "ListCertificateUpload";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
