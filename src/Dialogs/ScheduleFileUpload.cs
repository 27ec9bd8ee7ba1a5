using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;
using SupportTool.Forms;
using SupportTool.Transmissions;

namespace SupportTool.Dialogs {
    /// <summary>
    /// ScheduleFileUploadクラス
    /// </summary>
    /// <remarks>
    /// ScheduleFileUploadクラス
    /// </remarks>
    public partial class ScheduleFileUpload : SizableDialogDisplay {

        /// <summary>
        /// スレッド
        /// </summary>
        private Thread m_Thread = null;

        /// <summary>
        /// 正常終了判定
        /// </summary>
        private bool m_Complete = false;

        #region スレッド管理処理
        /// <summary>
        /// Terminal numbers that have a queued or running upload work item. ScheduleUploadThread
        /// adds a number before queueing and ScheduleUploadOneCallback removes it in its finally
        /// block, so the list's Count drives both the concurrency cap and the final wait. Because
        /// it is static, every instance of this dialog shares it.
        /// </summary>
        private static List<string> m_ThreadCntList = new List<string>();
        /// <summary>
        /// Guards the list reference through eThreadCntList, and is also taken directly around the
        /// Add in ScheduleUploadThread and the Remove in ScheduleUploadOneCallback.
        /// </summary>
        static readonly object m_lockThreadCntObject = new object();

        /// <summary>
        /// ThreadCntList Set/Get
        /// </summary>
        /// <remarks>
        /// ThreadCntListのSet/Get
        /// </remarks>
        private static List<string> eThreadCntList {
            // The lock covers only reading the reference; calls made on the returned list, such as
            // Count or Clear, run after the lock is released.
            get {
                lock (m_lockThreadCntObject) {
                    return m_ThreadCntList;
                }
            }
            set {
                lock (m_lockThreadCntObject) {
                    m_ThreadCntList = value;
                }
            }
        }

        /// <summary>
        /// ScheduleFileUploadOneメンバ用構造体
        /// </summary>
        /// <remarks>
        /// ScheduleFileUploadOneメンバ用構造体
        /// </remarks>
        class Sch_UpInfo {
            /// <summary>
            /// Each instance holds one terminal's job, built in ScheduleUploadThread and handed as
            /// the state object to a thread-pool work item, so the callback reads everything it
            /// needs from this object rather than from the grid.
            /// </summary>
            public string m_strNo;
            public string m_strIPadd;
            public string m_strKeyName;
            /// <summary>
            /// False when SSCommon.ChkReleaseType returns "IX" for the terminal, true otherwise;
            /// passed through to UploadFilesFTP.
            /// </summary>
            public bool m_bGZip;
            public string[] m_strUpdateFile;
            /// <summary>
            /// Bit mask of ticked file kinds: 0x1 output, 0x2 call group, 0x4 recording, 0x8 chime,
            /// 0x10 transfer. It is sent as an Int16 in the schedule-update message.
            /// </summary>
            public int m_iOptCnt;
            /// <summary>
            /// Grid row of this terminal, used as the target for every status change the work item
            /// posts.
            /// </summary>
            public int m_iRow;
            /// <summary>
            /// The configured upload thread limit, forwarded to UploadFilesFTP.
            /// </summary>
            public int m_iThreadMax;

            /// <summary>
            /// Sch_UpInfo
            /// </summary>
            /// <remarks>
            /// メンバ変数にパラメータを格納する。
            /// </remarks>
            /// <param name="strNo">No</param>
            /// <param name="strIPadd">IPアドレス</param>
            /// <param name="strKeyName">機種タイプ</param>
            /// <param name="bGZip">GZipモード</param>
            /// <param name="strUpdateFile">更新対象ファイル</param>
            /// <param name="iOptCnt">オプション指定値</param>
            /// <param name="iRow">grid行番</param>
            /// <param name="iThreadMax">同時接続スレッド数</param>
            public Sch_UpInfo(string strNo, string strIPadd, string strKeyName, bool bGZip, string[] strUpdateFile, int iOptCnt, int iRow, int iThreadMax) {
                m_strNo = strNo;
                m_strIPadd = strIPadd;
                m_strKeyName = strKeyName;
                m_bGZip = bGZip;
                m_strUpdateFile = strUpdateFile;
                m_iOptCnt = iOptCnt;
                m_iRow = iRow;
                m_iThreadMax = iThreadMax;
            }
        }
        #endregion

        /// <summary>
        /// Set to true by any work item whose upload fails with a missing private key file; reset
        /// at the start of each ScheduleUploadThread run and read by btnUpload_Click to choose
        /// which completion message to show.
        /// </summary>
        private bool _isNoPrivateKeyFileError = false;


        /// <summary>
        /// Gridの行数
        /// </summary>
        /// <remarks>
        /// Gridの行数
        /// </remarks>
        private const int ROWS_COUNT = 1;

        /// <summary>
        /// Gridの列数
        /// </summary>
        /// <remarks>
        /// Gridの列数
        /// </remarks>
        private const int COLS_COUNT = 11;

        /// <summary>
        /// Gridの固定行数
        /// </summary>
        /// <remarks>
        /// Gridの固定行数
        /// </remarks>
        private const int ROWS_FIEXD = 1;

        /// <summary>
        /// 最小Gridの行数
        /// </summary>
        /// <remarks>
        /// 最小Gridの行数
        /// </remarks>
        private const int GRID_MIN_ROWS = 1;

        /// <summary>
        /// Gridの固定列数
        /// </summary>
        /// <remarks>
        /// Gridの固定列数
        /// </remarks>
        private const int COLS_FIEXD = 0;

        #region COL
        //列No管理
        /// <summary>
        /// Gridの"選択"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"選択"の位置
        /// </remarks>
        private const int COL_SELECT = 0;

        /// <summary>
        /// Gridの"INDEX"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"INDEX"の位置
        /// </remarks>
        private const int COL_NUMBER = 1;

        /// <summary>
        /// Gridの"名称"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"名称"の位置
        /// </remarks>
        private const int COL_NAME = 2;

        /// <summary>
        /// Gridの"設置場所"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"設置場所"の位置
        /// </remarks>
        private const int COL_LOCATION = 3;

        /// <summary>
        /// Gridの"機種"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"機種"の位置
        /// </remarks>
        private const int COL_KIND = 4;

        /// <summary>
        /// Gridの"出力接点"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"出力接点"の位置
        /// </remarks>
        private const int COL_OUTPUTTERMINAL = 6;

        /// <summary>
        /// Gridの"コールグループスイッチ(ﾚﾝﾄﾀﾞｲﾔﾙ通話･ｲﾝﾀｰｺﾑ応答)"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"コールグループスイッチ(ﾚﾝﾄﾀﾞｲﾔﾙ通話･ｲﾝﾀｰｺﾑ応答)"の位置
        /// </remarks>
        private const int COL_CALLGROUPSWITCH = 5;

        /// <summary>
        /// Gridの"録音設定"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"録音設定"の位置
        /// </remarks>
        private const int COL_RECORDSETTING = 7;

        /// <summary>
        /// Gridの"チャイム"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"チャイム"の位置
        /// </remarks>
        private const int COL_CHIME = 8;

        /// <summary>
        /// Gridの"ｺｰﾙ報知転送"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"ｺｰﾙ報知転送"の位置
        /// </remarks>
        private const int COL_TRANSFER = 9;

        /// <summary>
        /// Gridの"ｽﾃｰﾀｽ"の位置
        /// </summary>
        /// <remarks>
        /// Gridの"ｽﾃｰﾀｽ"の位置
        /// </remarks>
        private const int COL_STATUS = 10;
        #endregion

        /// <summary>
        /// ﾀｲﾄﾙ描画幅オフセット値
        /// </summary>
        /// <remarks>
        /// ﾀｲﾄﾙ描画幅オフセット値
        /// </remarks>
        private const int TITLE_WIDTH_DIFF = 1;

        /// <summary>
        /// 画面サイズ変更前
        /// </summary>
        /// <remarks>
        /// 画面サイズ変更前
        /// </remarks>
        private int m_Height = 0;

        /// <summary>
        /// 画面サイズ変更後
        /// </summary>
        /// <remarks>
        /// 画面サイズ変更後
        /// </remarks>
        private int m_Width = 0;

        /// <summary>
        /// ScrollBar幅
        /// </summary>
        /// <remarks>
        /// ScrollBar幅
        /// </remarks>
        private int m_ScrollBarWidth;

        /// <summary>
        /// Grid height minus its display rectangle height, measured once in the constructor;
        /// ResizeEnd uses it in the minimum-height formula.
        /// </summary>
        private int m_ScrollBarHeight;

        /// <summary>
        /// 画面下端～Grid下端
        /// </summary>
        /// <remarks>
        /// 画面下端～Grid下端
        /// </remarks>
        private int m_BottomDiff;

        /// <summary> 
        /// Gridエリア幅
        /// </summary>
        /// <remarks>
        /// Gridエリア幅
        /// </remarks>
        private int m_GRID_WIDTH;

        /// <summary>クローズモード</summary>
        public CloseMode ClosedMode => m_CloseMode;
        /// <summary>
        /// Starts as Kill and changes only when btnReturn_Click sets Return, so any other way of
        /// closing leaves Kill for the caller reading ClosedMode.
        /// </summary>
        CloseMode m_CloseMode = CloseMode.Kill;

        /// <summary>
        /// ScheduleFileUpload
        /// </summary>
        /// <remarks>
        /// ScheduleFileUploadクラスのコンストラクタ
        /// </remarks>
        public ScheduleFileUpload(List<string> ListTermNo) {
            try {
                SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                // Designer controls must exist before fonts and texts are set, and texts must be
                // set before the header label is measured for sizing below.
                InitializeComponent();
                //Initialize
                InitializeFontAndLabelText();
                // Grid setup runs before the scrollbar measurements, because InitializeGrid
                // switches the grid to both scrollbars and the measured widths depend on that.
                InitializeGrid(ListTermNo);

                // The scrollbar sizes are taken as the difference between the grid's outer size
                // and its display rectangle.
                m_ScrollBarWidth = gdUpload.Width - gdUpload.DisplayRectangle.Width;
                m_ScrollBarHeight = gdUpload.Height - gdUpload.DisplayRectangle.Height;
                // Distance from the form's bottom edge to the grid's bottom edge, kept so later
                // resizes can give the grid all height except this margin.
                m_BottomDiff = Bottom - gdUpload.Bottom;

                //見出し表示名"端末List"のWidthの取得
                int w = (int)lblTerList.CreateGraphics().MeasureString(lblTerList.Text, lblTerList.Font).Width + COL_STATUS;

                // Sums each visible column width plus TITLE_WIDTH_DIFF; for example 11 visible
                // columns totalling 900 pixels give 911.
                int gridWidth = 0;
                for(int i = 0;i < gdUpload.Cols.Count;i++) {
                    if(gdUpload.Cols[i].Visible) {
                        gridWidth += gdUpload.Cols[i].Width + TITLE_WIDTH_DIFF;
                    }
                }
                // The grid area is the wider of the column total and the measured header text plus
                // two widths of the required-input label, plus the vertical scrollbar. With a
                // total of 911, narrower header text and a 17-pixel scrollbar, the result is 928.
                m_GRID_WIDTH = Math.Max(gridWidth, w + lblInputRequired.Width * 2) + m_ScrollBarWidth;

                // When the selection label is wider than the grid area, the form is sized from the
                // label instead; either way 40 pixels plus the grid's left offset are added, so a
                // 928-pixel grid area at x 14 gives a width of 982.
                w = lblSelect.Width;
                //見出し表示名のWidth >= Gridインスタンスのwidthの場合
                if(w > m_GRID_WIDTH) {
                    //ダイアログサイズ（見出し表示Width + 40）
                    this.Size = new Size(w + 40 + gdUpload.Location.X, this.Height);
                }
                //見出し表示名Width < Gridインスタンスのwidthの場合
                else {
                    //ダイアログサイズ（Gridインスタンスのwidth + 40）
                    this.Size = new Size(m_GRID_WIDTH + 40 + gdUpload.Location.X, this.Height);
                }

                //タイトルWidth設定
                Screen screen = Screen.FromControl(this);                                                                                                                                                  // モニタ情報取得
                // The width is capped at the space left between the form's left edge and the
                // monitor's right edge; on a monitor starting at 0 with width 1920 and the form at
                // x 1000, the cap is 920.
                if(this.Width > screen.Bounds.Width - (this.Location.X - screen.Bounds.Left)) {                                                                                                            // モニタ幅を超えていないか確認
                    this.Width = screen.Bounds.Width - (this.Location.X - screen.Bounds.Left);                                                                                                             // モニタ幅を超えているので、モニタ幅に収める
                }
                // The orange frame and the title label follow the final form width, keeping the
                // same 40-pixel right margin as the grid; the label is one pixel narrower so it
                // sits inside the frame border.
                rctTitle.Size = new Size(this.Width - rctTitle.Location.X - 40, rctTitle.Size.Height);
                lblTitle.Size = new Size(this.Width - lblTitle.Location.X - 40 - TITLE_WIDTH_DIFF, lblTitle.Size.Height);


                // The grid width leaves the same 40-pixel margin and excludes the scrollbar; its
                // height fills the form minus the bottom margin measured earlier.
                gdUpload.SetGridSize(this.Width - gdUpload.Location.X - 40 - m_ScrollBarWidth, this.Height - gdUpload.Location.Y - m_BottomDiff);

                // The header label spans the grid's width without the scrollbar, and the
                // required-input label is then placed one pixel in from its right end and 3 pixels
                // below its top, using the header's background color so it blends in.
                lblTerList.Size = new Size(gdUpload.Width - m_ScrollBarWidth, lblTerList.Height);
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Location = new Point(lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 1, lblTerList.Location.Y + 3);

                // The window caption combines the common main caption with this dialog's title
                // from the language data.
                Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.UpLoadLblDisplayTitleSch + "]";
                // gdUpload_Click skips one click and clears this flag whenever it is true, so it
                // starts cleared here.
                SSCommon.g_CheckClick = false;

                // Handlers are attached after all initial data is in place, so the grid setup
                // above raises no CellChanged or CellChecked handling of its own.
                btnAllSelect.Click += new EventHandler(btnAllSelect_Click);
                btnAllRelease.Click += new EventHandler(btnAllRelease_Click);
                btnReturn.Click += new EventHandler(btnReturn_Click);
                btnScheduleFileUpload.Click += new EventHandler(btnUpload_Click);
                // CellChanged recolors the status text, and CellChecked rejects ticks on greyed
                // cells.
                this.gdUpload.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(gdGrid_CellChanged);
                this.gdUpload.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(gdGrid_CellChecked);

                // The grid's own CellChecked handler is added after this form's, and delegates run
                // in subscription order, so the greyed-cell check runs first.
                this.gdUpload.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(gdUpload.BaseGrid_CellChecked);
                this.gdUpload.Click += new EventHandler(gdUpload_Click);
                // ResizeBegin records the size and suspends layout; ResizeEnd relays out only if
                // the size actually changed.
                this.ResizeBegin += new EventHandler(ScheduleFileUpload_ResizeBegin);
                this.ResizeEnd += new EventHandler(ScheduleFileUpload_ResizeEnd);

                cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // The list starts with every device type name and then loses the name of each type
                // that Device.IsIxTerminal reports true for.
                cmbDeviceType.Items.AddRange(ComboBoxItems.DeviceTypes.Values.ToArray());
                var deviceKeyArray = MainDataList.DeviceTypes.Keys.ToArray();
                for(int i = 0;i < MainDataList.DeviceTypes.Count;i++) {
                    if(Device.IsIxTerminal(MainDataList.DeviceTypes[deviceKeyArray[i]].KeyName)) {
                        cmbDeviceType.Items.Remove(MainDataList.DeviceTypes[deviceKeyArray[i]].TypeName);
                    }
                }
                // Preselects the first remaining type for the bulk select and release buttons.
                cmbDeviceType.SelectedIndex = 0;

                //コントロールサイズ, 位置, フォント調整
                SSCommon.SetControlText(this.Controls, this.Name);

                // Runs after SSCommon.SetControlText, which adjusts control size, position and
                // font.
                gdUpload.SetColsTextAlign();


                SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  ");
            }
            catch(Exception ex) {
                // Any failure during construction is reported through the common error message,
                // and the dialog is still returned to the caller.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <remarks>
        /// 画面コントロール(Grid,Label)を初期化する
        /// </remarks>
        private void InitializeGrid(List<string> ListTermNo) {
            try {
                // BeginUpdate defers repainting during the bulk changes; the finally block always
                // calls EndUpdate, even when an exception is rethrown.
                gdUpload.BeginUpdate();

                // 行列設定
                gdUpload.Rows.Count = ROWS_FIEXD;
                // Row count is set to the fixed count only, leaving just the header row before the
                // terminal rows are added.
                gdUpload.Cols.Count = COLS_COUNT;
                gdUpload.Rows.Fixed = ROWS_FIEXD;
                gdUpload.Cols.Fixed = COLS_FIEXD;

                // 列ﾍｯﾀﾞ文字列
                gdUpload.SetData(0, COL_SELECT, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                gdUpload.SetData(0, COL_NUMBER, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                gdUpload.SetData(0, COL_NAME, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                gdUpload.SetData(0, COL_LOCATION, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                gdUpload.SetData(0, COL_KIND, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                // Checkbox columns take their caption from Code2 of the header caption entries,
                // while the first five columns use Code5.
                gdUpload.SetData(0, COL_OUTPUTTERMINAL, MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_NAME"].Code2);
                gdUpload.SetData(0, COL_CALLGROUPSWITCH, MainDataList.HeaderCaptions["CA_RING_CONF_TONE"].Code2);
                gdUpload.SetData(0, COL_RECORDSETTING, MainDataList.HeaderCaptions["FU_REC_MODE"].Code2);
                gdUpload.SetData(0, COL_CHIME, MainDataList.HeaderCaptions["FU_CHIME_WEEKLY_SCHED_SUN"].Code2);
                gdUpload.SetData(0, COL_TRANSFER, MainDataList.HeaderCaptions["TS_CALL_REPORT_TRANSFER"].Code2);
                gdUpload.SetData(0, COL_STATUS, SSConstLanguage.LanguageData.DlgGridStatus);

                // Column Size
                gdUpload.Cols[COL_SELECT].DataType = typeof(bool);
                // Widths come from MainDataList.HeaderStyles; the five checkbox columns use their
                // own SCH_ keys rather than the keys of the captions shown above them.
                gdUpload.Cols[COL_SELECT].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                gdUpload.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                gdUpload.Cols[COL_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                gdUpload.Cols[COL_LOCATION].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                gdUpload.Cols[COL_KIND].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                // A bool data type makes C1FlexGrid draw the column as checkboxes, which is what
                // GetCellCheck and SetCellCheck act on later.
                gdUpload.Cols[COL_OUTPUTTERMINAL].DataType = typeof(bool);
                gdUpload.Cols[COL_OUTPUTTERMINAL].Width = MainDataList.HeaderStyles["SCH_OUTPUTTERMINAL_CHK"].Width;
                gdUpload.Cols[COL_CALLGROUPSWITCH].DataType = typeof(bool);
                gdUpload.Cols[COL_CALLGROUPSWITCH].Width = MainDataList.HeaderStyles["SCH_CALLGROUPSWITCH_CHK"].Width;
                gdUpload.Cols[COL_RECORDSETTING].DataType = typeof(bool);
                gdUpload.Cols[COL_RECORDSETTING].Width = MainDataList.HeaderStyles["SCH_RECORDSETTING_CHK"].Width;
                gdUpload.Cols[COL_CHIME].DataType = typeof(bool);
                gdUpload.Cols[COL_CHIME].Width = MainDataList.HeaderStyles["SCH_CHIME_CHK"].Width;
                gdUpload.Cols[COL_TRANSFER].DataType = typeof(bool);
                gdUpload.Cols[COL_TRANSFER].Width = MainDataList.HeaderStyles["SCH_TRANSFER_CHK"].Width;
                gdUpload.Cols[COL_STATUS].Width = MainDataList.HeaderStyles["UPLOAD_STATUS"].Width;

                // Item Name
                gdUpload.Cols[COL_SELECT].Name = "CONS_SELECT";
                gdUpload.Cols[COL_NUMBER].Name = "BI_NODE_NO";
                gdUpload.Cols[COL_NAME].Name = "BI_DEVICE_NAME";
                gdUpload.Cols[COL_LOCATION].Name = "BI_LOCATION";
                gdUpload.Cols[COL_KIND].Name = "BI_DEVICE_TYPE";
                // Column names are the HeaderStyles keys, so other code can look columns up by
                // name.
                gdUpload.Cols[COL_OUTPUTTERMINAL].Name = "SCH_OUTPUTTERMINAL_CHK";
                gdUpload.Cols[COL_CALLGROUPSWITCH].Name = "SCH_CALLGROUPSWITCH_CHK";
                gdUpload.Cols[COL_RECORDSETTING].Name = "SCH_RECORDSETTING_CHK";
                gdUpload.Cols[COL_CHIME].Name = "SCH_CHIME_CHK";
                gdUpload.Cols[COL_TRANSFER].Name = "SCH_TRANSFER_CHK";
                gdUpload.Cols[COL_STATUS].Name = "UPLOAD_STATUS";

                //見出し表示名の背景色設定(濃いめの青)
                lblTerList.BackColor = SSConst.m_TitleGridColor;

                //Gridのスクロールバーを表示する
                gdUpload.ScrollBars = ScrollBars.Both;

                //チェックボックス以外のColを編集不可にする
                for(int cnt1 = 0;cnt1 < gdUpload.Cols.Count;cnt1++) {
                    // チェックボックス:編集可
                    switch(cnt1) {
                    // The six checkbox columns stay editable; every other column is made read-only
                    // and shaded with the title color.
                    case COL_SELECT:
                    case COL_OUTPUTTERMINAL:
                    case COL_CALLGROUPSWITCH:
                    case COL_RECORDSETTING:
                    case COL_CHIME:
                    case COL_TRANSFER:
                        continue;
                    default:
                        break;
                    }
                    gdUpload.Cols[cnt1].AllowEditing = false;
                    gdUpload.Cols[cnt1].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // One row is added per terminal, in the enumeration order of
                // TerminalBaseList.Keys.
                gdUpload.Rows.Add(MainDataList.TerminalBaseList.Count);

                TerminalBaseDataList data = null;
                // Data rows start right after the header, so the first terminal goes into row 1.
                var strTerno = gdUpload.Rows.Fixed;
                var deviceKind = string.Empty;
                var strAssociationKey = string.Empty;

                foreach(var strNo in MainDataList.TerminalBaseList.Keys) {
                    data = MainDataList.TerminalBaseList[strNo];
                    deviceKind = data.TerminalData["BI_DEVICE_TYPE"];
                    strAssociationKey = data.TerminalData["BI_ASSOCIATION_KEY"];
                    // The select cell's back color serves as the row's selectable flag: setting it
                    // to m_ColorUnSelect is what gdUpload_Click and gdGrid_CellChecked later test
                    // to refuse ticks.
                    var r = gdUpload.GetCellRange(strTerno, COL_SELECT);
                    // IPが未設定ならチェック不可
                    if(string.IsNullOrEmpty(strAssociationKey)) {
                        // A terminal with an empty association key cannot be selected.
                        gdUpload.Rows[strTerno].AllowEditing = false;
                        r.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                    // チェック不可
                    if(SSCommon.ChkReleaseType(data) == "IX") {
                        // Terminals whose release type is "IX" are also locked, even when they
                        // have an association key.
                        gdUpload.Rows[strTerno].AllowEditing = false;
                        r.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }

                    // Rows that stay selectable start ticked when the caller passed their terminal
                    // number in ListTermNo.
                    if(r.StyleNew.BackColor != SSConst.m_ColorUnSelect && ListTermNo.Contains(strNo) && SSCommon.ChkReleaseType(data) != "IX") {
                        gdUpload.SetCellCheck(strTerno, COL_SELECT, C1.Win.C1FlexGrid.CheckEnum.Checked);
                    }
                    // For a locked row all five file cells are greyed too, so neither clicks nor
                    // direct checkbox ticks can turn them on.
                    if(r.StyleNew.BackColor == SSConst.m_ColorUnSelect) {
                        //選択不可の行はﾁｪｯｸ編集無効
                        gdUpload.GetCellRange(strTerno, COL_CALLGROUPSWITCH).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        gdUpload.GetCellRange(strTerno, COL_OUTPUTTERMINAL).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        gdUpload.GetCellRange(strTerno, COL_CHIME).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        gdUpload.GetCellRange(strTerno, COL_TRANSFER).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                    else {
                        // For selectable rows the model key decides which file kinds are
                        // unavailable; each greyed cell is refused by the click and check
                        // handlers.
                        switch(MainDataList.DeviceTypes[deviceKind].KeyName) {
                        // These models keep all five file kinds available.
                        case "IX-MV":
                        case "IX-DA":
                        case "IX-DB":
                        case "IX-DBT":
                        case "IX-BA":
                        case "IX-BB":
                        case "IX-BBT":
                            break;
                        // IX-MV7 and IX-MV7T keep output, chime and transfer; call group and
                        // recording are greyed.
                        case "IX-MV7":
                        case "IX-MV7T":
                            gdUpload.GetCellRange(strTerno, COL_CALLGROUPSWITCH).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;
                        // IX-SOFT keeps only the transfer file.
                        case "IX-SOFT":
                            gdUpload.GetCellRange(strTerno, COL_CALLGROUPSWITCH).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_OUTPUTTERMINAL).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_CHIME).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;
                        // These models keep output, call group and chime; recording and transfer
                        // are greyed.
                        case "IX-RS":
                        case "IX-RST":
                        case "IX-SS-2G":
                        case "IX-SS-2GT":
                            gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_TRANSFER).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;

                        // IX-SPMIC keeps call group and chime.
                        case "IX-SPMIC":
                            gdUpload.GetCellRange(strTerno, COL_OUTPUTTERMINAL).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_TRANSFER).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;
                        // These models keep every kind except transfer.
                        case "IX-DV":
                        case "IX-DVT":
                        case "IX-EA":
                        case "IX-EAT":
                        case "IX-DVM":
                        case "IX-SS":
                        case "IX-FA":
                            gdUpload.GetCellRange(strTerno, COL_TRANSFER).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;
                        // IXW-MA keeps only the output file.
                        case "IXW-MA":
                            gdUpload.GetCellRange(strTerno, COL_CALLGROUPSWITCH).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_RECORDSETTING).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_CHIME).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            gdUpload.GetCellRange(strTerno, COL_TRANSFER).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                            break;
                        // An unknown key is logged and leaves all five kinds available.
                        default:
                            SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::KeyName=[" + MainDataList.DeviceTypes[deviceKind].KeyName + "] Noting");
                            break;
                        }
                    }

                    // データ表示
                    gdUpload.SetData(strTerno, COL_NUMBER, data.TerminalData["BI_NODE_NO"]);
                    gdUpload.SetData(strTerno, COL_NAME, data.TerminalData["BI_DEVICE_NAME"]);
                    // Location is read through SSCommon.TBDataListRead, while number and name come
                    // straight from TerminalData.
                    gdUpload.SetData(strTerno, COL_LOCATION, SSCommon.TBDataListRead(data, "BI_LOCATION"));
                    // The kind column shows Device.GetCompatibleTypeName of the stored type, which
                    // is the text the bulk buttons compare against the combo box selection.
                    gdUpload.SetData(strTerno, COL_KIND, Device.GetCompatibleTypeName(deviceKind));
                    // Every row starts as not executed, one of the two states ChangeStatus will
                    // overwrite.
                    gdUpload.SetData(strTerno, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                    strTerno++;
                }
                gdUpload.Cols[COL_NUMBER].Name = "BI_NODE_NO";
                gdUpload.Cols[COL_NAME].Name = "BI_DEVICE_NAME";
                gdUpload.Cols[COL_LOCATION].Name = "BI_LOCATION";
                gdUpload.Cols[COL_KIND].Name = "BI_DEVICE_TYPE";
            }
            catch {
                // Exceptions pass to the constructor's catch after the finally block ends the
                // update.
                throw;
            }
            finally {
                gdUpload.EndUpdate();
            }
        }

        /// <summary>
        /// フォントを制御する
        /// </summary>
        /// <remarks>
        /// フォントを制御する
        /// </remarks>
        private void InitializeFontAndLabelText() {
            try {
                // Each font replaces the designer's typeface with SSCommon.g_DefaultFont at the
                // designer's size and style.
                this.lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F, System.Drawing.FontStyle.Bold);
                this.lblSelect.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblTerList.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25F, System.Drawing.FontStyle.Bold);
                this.gdUpload.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                //表示ラベル
                this.lblSelectKind.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.cmbDeviceType.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllSelect.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllRelease.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnScheduleFileUpload.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnReturn.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                // Texts come from the language data; the header label's text set here is the one
                // measured for the width calculations in the constructor and in ResizeEnd.
                this.lblTitle.Text = SSConstLanguage.LanguageData.UpLoadLblDisplayTitleSch;
                this.lblSelect.Text = SSConstLanguage.LanguageData.UpLoadLblText_1;
                this.lblTerList.Text = SSConstLanguage.LanguageData.DlgCommonLblTermList;
                this.lblSelectKind.Text = SSConstLanguage.LanguageData.DownLoadLblText_2;
                this.btnAllSelect.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect;
                this.btnAllRelease.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease;
                this.btnReturn.Text = SSConstLanguage.LanguageData.DlgCommonBtnReturn;
                this.btnScheduleFileUpload.Text = SSConstLanguage.LanguageData.UpLoadBtnStart;

                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gdUpload_Click(object sender, EventArgs e) {

            try {
                // A pending flag consumes exactly one click and clears itself, so that click
                // toggles nothing.
                if(SSCommon.g_CheckClick) {
                    SSCommon.g_CheckClick = false;
                    return;
                }

                // Clicks from anything but a BaseGrid are ignored.
                BaseGrid grid = sender as BaseGrid;
                if(grid == null) {
                    return;
                }
                // A negative row or column is treated as a click outside the cells and ignored.
                int MouseRow = grid.MouseRow;
                int MouseCol = grid.MouseCol;

                //チェックボックス用
                bool bCheck = false;

                // 行列の確認
                if(MouseRow < 0 || MouseCol < 0) {
                    return;
                }
                //Gridの行数が0以上かの確認
                if(gdUpload.Rows.Count > gdUpload.Rows.Fixed) {
                    //選択不可の行ならチェックを活性化しない
                    if(gdUpload.GetCellRange(MouseRow, COL_SELECT).StyleNew.BackColor == SSConst.m_ColorUnSelect) {
                        return;
                    }
                    // マウスｸﾘｯｸされた行列が有効範囲かチェック
                    if(MouseRow < grid.Rows.Fixed || MouseCol < grid.Cols.Fixed) {
                        return;
                    }

                    // Clicking any informational column toggles the row's select checkbox, so the
                    // whole row acts as a selection target; for example clicking the name of an
                    // unticked row ticks it.
                    switch(MouseCol) {
                    case COL_SELECT:
                    case COL_NUMBER:
                    case COL_NAME:
                    case COL_LOCATION:
                    case COL_KIND:
                    case COL_STATUS: {
                            // Column 0 here is COL_SELECT.
                            if(gdUpload.GetCellCheck(MouseRow, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                                bCheck = true;
                            }
                            else {
                                bCheck = false;
                            }
                            //反転する
                            bCheck = (bCheck ? false : true);
                            gdUpload.SetData(MouseRow, 0, bCheck);
                            break;
                        }
                    // Clicking a file column toggles only that cell, unless the cell is greyed for
                    // this model.
                    case COL_CALLGROUPSWITCH:
                    case COL_OUTPUTTERMINAL:
                    case COL_RECORDSETTING:
                    case COL_CHIME:
                    case COL_TRANSFER: {
                            if(gdUpload.GetCellRange(MouseRow, MouseCol).StyleNew.BackColor == SSConst.m_ColorUnSelect) {
                                return;
                            }
                            //ﾁｪｯｸされてるかどうか
                            if(gdUpload.GetCellCheck(MouseRow, MouseCol) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                                bCheck = true;
                            }
                            else {
                                bCheck = false;
                            }
                            //反転する
                            bCheck = (bCheck ? false : true);
                            // Writing a bool into a checkbox column changes its tick, which raises
                            // the grid's change event like a user edit would.
                            gdUpload.SetData(MouseRow, MouseCol, bCheck);
                            break;
                        }
                    default:
                        break;
                    }
                }

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ﾁｪｯｸボックス列の値が変更されたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private delegate void ChangeStatusDelegate(int row, string status);
        /// <summary>
        /// Only status cell changes matter: the text is colored by outcome, so rows set through
        /// ChangeStatus show finished, failed or certificate errors at a glance.
        /// </summary>
        private void gdGrid_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            try {
                C1.Win.C1FlexGrid.CellRange r;
                string strStatus = string.Empty;
                var c = e.Col;

                // Changes in any other column are ignored.
                if(c == COL_STATUS) {
                    strStatus = SSCommon.TryParseString(gdUpload.GetData(e.Row, COL_STATUS));
                    // A finished status uses the finish color; a failure or a certificate error
                    // uses the failure color; any other text, such as executing or not executed,
                    // resets to the default color.
                    if(strStatus.Equals(SSConstLanguage.LanguageData.StGridFin)) {
                        r = gdUpload.GetCellRange(e.Row, e.Col);
                        r.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    else if(strStatus.Equals(SSConstLanguage.LanguageData.StGridFailure) || strStatus.Equals(SSConstLanguage.LanguageData.StCertificateError)) {
                        r = gdUpload.GetCellRange(e.Row, e.Col);
                        r.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else {
                        r = gdUpload.GetCellRange(e.Row, e.Col);
                        r.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ﾁｪｯｸボックス列がチェックされたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void gdGrid_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            try {
                // A tick on a greyed cell is cancelled and forced back to unchecked, covering
                // ticks that reach the checkbox without going through gdUpload_Click.
                if(gdUpload.GetCellRange(e.Row, e.Col).StyleNew.BackColor == SSConst.m_ColorUnSelect) {
                    e.Cancel = true;
                    gdUpload.SetCellCheck(e.Row, e.Col, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                    return;
                }
                //ステータスがFailure時にセルが2つ表示される。2つのセルが選択されたと認識しているため強制的に再描画させる
                gdUpload.Refresh();

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ｱｯﾌﾟﾛｰﾄﾞボタンが押されたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void btnUpload_Click(object sender, EventArgs e) {
            SQLiteConnection con = null;
            try {
                // The shared ID and password table is cleared at the start and again in the
                // finally block.
                SSCommon.g_TcpMsgIdPw.Clear();
                
                string strNo = string.Empty;
                string strSetFilePath = SSCommon.g_LoadSystemDirectry + "\\Setting";
                string file_path = string.Empty;
                // bCheck records that at least one row is ticked; bCheck2 that at least one file
                // kind is ticked on a ticked row.
                bool bCheck = false;
                bool bCheck2 = false;
                // Validation stops at the first missing file: it is logged, a warning is shown,
                // and the offending cell is selected and focused so the user sees which terminal
                // and kind it is.
                for(int iTerno = gdUpload.Rows.Fixed;iTerno < gdUpload.Rows.Count;iTerno++) {
                    if(gdUpload.GetCellCheck(iTerno, COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                        strNo = SSCommon.TryParseString(gdUpload.GetData(iTerno, COL_NUMBER));
                        if(gdUpload.GetCellCheck(iTerno, COL_OUTPUTTERMINAL) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            // For terminal 12 with output ticked, the file must be
                            // Setting\12\SCHED_OUTPUT.txt.
                            file_path = strSetFilePath + "\\" + strNo + "\\SCHED_OUTPUT.txt";
                            if(!File.Exists(file_path)) {
                                SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file_path + "]");
                                SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                                // Selecting the cell moves the grid cursor to the missing file's
                                // row and column.
                                gdUpload.Select(iTerno, COL_OUTPUTTERMINAL);
                                gdUpload.Focus();
                                return;
                            }
                            bCheck2 = true;
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_CALLGROUPSWITCH) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            file_path = strSetFilePath + "\\" + strNo + "\\SCHED_GROUP.txt";
                            if(!File.Exists(file_path)) {
                                SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file_path + "]");
                                SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                                gdUpload.Select(iTerno, COL_CALLGROUPSWITCH);
                                gdUpload.Focus();
                                return;
                            }
                            bCheck2 = true;
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_RECORDSETTING) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            file_path = strSetFilePath + "\\" + strNo + "\\SCHED_REC.txt";
                            if(!File.Exists(file_path)) {
                                SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file_path + "]");
                                SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                                gdUpload.Select(iTerno, COL_RECORDSETTING);
                                gdUpload.Focus();
                                return;
                            }
                            bCheck2 = true;
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_CHIME) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            file_path = strSetFilePath + "\\" + strNo + "\\SCHED_CHIME.txt";
                            if(!File.Exists(file_path)) {
                                SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file_path + "]");
                                SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                                gdUpload.Select(iTerno, COL_CHIME);
                                gdUpload.Focus();
                                return;
                            }
                            bCheck2 = true;
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_TRANSFER) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            // Transfer accepts either SCHED_TRANSFER_DATA.txt or
                            // SCHED_TRANSFER.txt; only when both are absent is it an error, and
                            // the message names the second path.
                            file_path = strSetFilePath + "\\" + strNo + "\\SCHED_TRANSFER_DATA.txt";
                            if(!File.Exists(file_path)) {
                                file_path = strSetFilePath + "\\" + strNo + "\\SCHED_TRANSFER.txt";
                                if(!File.Exists(file_path)) {
                                    SSCommon.WriteLog("Error::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file_path + "]");
                                    SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                                    gdUpload.Select(iTerno, COL_TRANSFER);
                                    gdUpload.Focus();
                                    return;
                                }
                            }
                            bCheck2 = true;
                        }
                        // A ticked row counts as selected even with no file kinds ticked; such
                        // rows get no worker later and stay not executed.
                        bCheck = true;
                    }
                }
                //未選択
                if(!bCheck) {
                    // With no row ticked the upload does not start.
                    SSCommon.MessageWarning(MessageCommon.MsgWarUploadNotSelect);
                    gdUpload.Focus();
                    return;
                }
                // Rows are ticked but no file kind is; the warning text is built by substituting
                // the scheduling label for the [ReplaceString] placeholder.
                if(!bCheck2) {
                    SSCommon.MessageWarning(SSConstLanguage.LanguageData.DlgCmnSelectFile.Replace("[ReplaceString]", SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbScheduling));
                    gdUpload.Focus();
                    return;
                }

                // Only Cancel aborts; any other answer proceeds.
                DialogResult ret = SSCommon.MessageConfirm(MessageCommon.MsgConfUpload);
                if(ret == DialogResult.Cancel) {
                    gdUpload.Focus();
                    return;
                }
                // Every row is reset to not executed, because ChangeStatus only overwrites not
                // executed or executing, and leftover finished or failed text from an earlier run
                // would otherwise block new results.
                for(int iTerno = gdUpload.Rows.Fixed;iTerno < gdUpload.Rows.Count;iTerno++) {
                    gdUpload.SetData(iTerno, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                }

                // ﾒｯｾｰｼﾞﾀﾞｲｱﾛｸﾞの表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSettingFileUpload);

                // The connection is handed to the worker, which uses it only to read transfer
                // data; it is closed in the finally block after ShowDialog returns.
                con = SQLCommon.OpenDataBese(true);

                // The connection is wrapped in an object array, matching the cast in
                // ScheduleUploadThread.
                object[] args = { con };
                m_Thread = new Thread(new ParameterizedThreadStart(ScheduleUploadThread));
                // The thread starts before ShowDialog, so its Invoke calls are serviced by the
                // modal dialog's message loop; its finally block invokes SSCommon.ThreadDialogEnd
                // with this thread.
                m_Thread.Start(args);

                // ﾒｯｾｰｼﾞﾀﾞｲｱﾛｸﾞを表示する
                SSCommon.g_MsgForm.ShowDialog();

                // 結果表示
                if(m_Complete) {
                    // m_Complete stays true only if no work item reported a failure or a skip.
                    SSCommon.MessageComplete(MessageCommon.MsgCompUpload);
                }
                else {
                    // NoPrivateKeyFileエラー時メッセージボックス
                    if(_isNoPrivateKeyFileError) {
                        // 少なくとも1つ転送に失敗してたらエラーメッセージ
                        string str = string.Empty;
                        // When a certificate error occurred, str becomes the upload error text
                        // only if some row shows plain failure; if every failed row shows a
                        // certificate error, str stays empty. For example, one certificate error
                        // plus one failure includes the extra text.
                        for(int iTerno = gdUpload.Rows.Fixed;iTerno < gdUpload.Rows.Count;iTerno++) {
                            if(gdUpload.GetData(iTerno, COL_STATUS).Equals(SSConstLanguage.LanguageData.StGridFailure)) {
                                str = MessageCommon.MsgCompErrUpload;
                                break;
                            }
                        }
                        // The missing private key message is shown through MessageLinkBoxDialog
                        // instead of the common completion box, with an OK button and the error
                        // icon.
                        using(MessageLinkBoxDialog f = new MessageLinkBoxDialog()) {
                            f.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(str, true), SSConstLanguage.LanguageData.CmnMessageCaption, System.Drawing.SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                    else {
                        // Any other incomplete run shows the common upload error message.
                        SSCommon.MessageComplete(MessageCommon.MsgCompErrUpload);
                    }
                }
            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                SSCommon.g_TcpMsgIdPw.Clear();
                // The connection is passed by reference so the helper can reset the variable.
                SQLCommon.CloseDataBese(ref con);

                // ﾒｯｾｰｼﾞﾀﾞｲｱﾛｸﾞを削除する
                if(SSCommon.g_MsgForm != null) {
                    // The message dialog is a shared static, so it is disposed and cleared here;
                    // the next upload creates a new one.
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 一括選択ボタンが押されたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void btnAllSelect_Click(object sender, System.EventArgs e) {
            try {
                // The combo box text is passed as the device type to match; it is compared against
                // the kind column.
                string strDeviceType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                bool check = true;

                // Selection and release share SSCommon.btnAllSetAsso, which receives the check
                // value and the select, number and kind column indexes.
                SSCommon.btnAllSetAsso(gdUpload, strDeviceType, check, COL_SELECT, COL_NUMBER, COL_KIND);

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括解除ボタンが押されたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void btnAllRelease_Click(object sender, System.EventArgs e) {
            try {
                string strDeviceType = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
                bool check = false;

                SSCommon.btnAllSetAsso(gdUpload, strDeviceType, check, COL_SELECT, COL_NUMBER, COL_KIND);

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 戻るボタンが押されたとき
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, System.EventArgs e) {
            try {
                // The close mode is set before Close so that ClosedMode already reads Return while
                // the form is closing.
                m_CloseMode = CloseMode.Return;
                Close();
            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// リサイズ開始
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void ScheduleFileUpload_ResizeBegin(object sender, EventArgs e) {
            try {

                // 再描画をとめる
                this.SuspendLayout();

                //現在のリサイズサイズを取得
                m_Height = this.Height;
                // The recorded size lets ResizeEnd detect a drag that only moved the window, since
                // the begin and end events also fire on moves.
                m_Width = this.Width;

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// リサイズ完了
        /// </summary>
        /// <param name="sender">このイベントを発生させたインスタンス</param>
        /// <param name="e">イベント</param>
        private void ScheduleFileUpload_ResizeEnd(object sender, EventArgs e) {

            try {
                //リサイズ終了時に現在のフォーム潰しで処理をする
                if((m_Width != this.Width) || (m_Height != this.Height)) {

                    //見出し"端末一覧"の文字Width取得
                    int w = (int)lblTerList.CreateGraphics().MeasureString(lblTerList.Text, lblTerList.Font).Width + COL_STATUS;

                    // The grid area is recomputed the same way as in the constructor, from visible
                    // column widths or header text plus two required-input label widths, plus the
                    // scrollbar.
                    int gridWidth = 0;
                    for(int i = 0;i < gdUpload.Cols.Count;i++) {
                        if(gdUpload.Cols[i].Visible) {
                            gridWidth += gdUpload.Cols[i].Width + TITLE_WIDTH_DIFF;
                        }
                    }
                    // With the same example of a 911-pixel column total and a 17-pixel scrollbar,
                    // this gives 928.
                    m_GRID_WIDTH = Math.Max(gridWidth, w + (lblInputRequired.Width * 2)) + m_ScrollBarWidth;

                    //width制御
                    Screen screen = Screen.FromControl(this);                                                                                                                                      // モニタ情報取得

                    //ダイアログWidthが"見出し表示文字Width+40+m_GRIT_WIDTH+座標"より小さいか判定
                    if(this.Width < (m_GRID_WIDTH + 40 + gdUpload.Location.X)) {
                        // The form is not allowed narrower than the grid area plus 40 pixels and
                        // the grid's left offset, 982 in that example.
                        this.Width = m_GRID_WIDTH + 40 + gdUpload.Location.X;
                    }
                    // The minimum width is applied first and the monitor cap second, so on a small
                    // screen the cap wins.
                    if(this.Width > screen.Bounds.Width - (this.Location.X - screen.Bounds.Left)) {                                                                                               // モニタ幅を超えていないか確認
                        this.Width = screen.Bounds.Width - (this.Location.X - screen.Bounds.Left);                                                                                                  // モニタ幅を超えているので、モニタ幅に収める
                    }

                    //height制御
                    if(this.Height < gdUpload.Location.Y + 20 + 20 + 20 + 20 + btnReturn.Height + m_ScrollBarHeight + 100) {
                        // Minimum height is the grid's top plus 80, the button height, the
                        // horizontal scrollbar and 100; with the designer's grid at y 125 and
                        // 40-pixel buttons that is 345 plus the scrollbar.
                        this.Height = gdUpload.Location.Y + 20 + 20 + 20 + 20 + btnReturn.Height + m_ScrollBarHeight + 100;
                        // The monitor cap on height applies only when the minimum was enforced.
                        if(this.Height > screen.Bounds.Height - (this.Location.Y - screen.Bounds.Top)) {
                            this.Height = screen.Bounds.Height - (this.Location.Y - screen.Bounds.Top);
                        }
                    }

                    //タイトルWidth設定
                    rctTitle.Size = new Size(this.Width - rctTitle.Location.X - 40, rctTitle.Size.Height);
                    lblTitle.Size = new Size(this.Width - lblTitle.Location.X - 40 - TITLE_WIDTH_DIFF, lblTitle.Size.Height);


                    // Grid and header label follow the new size with the same margins the
                    // constructor uses.
                    gdUpload.SetGridSize(this.Width - gdUpload.Location.X - 40 - m_ScrollBarWidth, this.Height - gdUpload.Location.Y - m_BottomDiff);

                    // The header label again excludes the scrollbar width.
                    lblTerList.Size = new Size(gdUpload.Width - m_ScrollBarWidth, lblTerList.Height);
                }

            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                //画面の再描画を許可
                this.ResumeLayout();

                //タイトルの描画を行う
                rctTitle.Refresh();
                // Always runs, so the layout suspended in ResizeBegin is resumed and the title
                // frame is redrawn even when nothing changed.
                this.Invalidate();
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 行ステータス変更
        /// </summary>
        /// <param name="row"></param>
        /// <param name="status"></param>
        private void ChangeStatus(int row, string status) {
            try {
                // Only a cell showing executing or not executed is overwritten, so a finished,
                // failed or certificate error result cannot be replaced later in the same run;
                // this is why the upload button resets every row first.
                if(SSCommon.TryParseString(gdUpload.GetData(row, COL_STATUS)) == SSConstLanguage.LanguageData.StGridExec
                    || SSCommon.TryParseString(gdUpload.GetData(row, COL_STATUS)) == SSConstLanguage.LanguageData.StGridNotExec) {

                    gdUpload.SetData(row, COL_STATUS, status);
                    C1.Win.C1FlexGrid.CellRange r = gdUpload.GetCellRange(row, COL_STATUS);
                    // Selecting the status cell moves the grid's selection to the row being
                    // updated.
                    gdUpload.Select(r, true);
                }
            }
            catch {
                // ChangeStatus runs through Invoke, so a rethrown exception reaches the worker
                // that called it.
                throw;
            }
        }

        /// <summary>
        /// ｽｹｼﾞｭｰﾙ設定ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞｽﾚｯﾄﾞ
        /// </summary>
        /// <param name="args">DBｺﾈｸｼｮﾝを渡す</param>
        private void ScheduleUploadThread(object args) {
            // Tracks the row being prepared so the catch block knows which row to mark failed; if
            // the failure happens before any row, it stays 0, the header row, whose text
            // ChangeStatus leaves unchanged.
            int iRow = 0;
            try {
                SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // Unpacks the connection from the object array built by btnUpload_Click.
                SQLiteConnection con = (SQLiteConnection)((object[])args)[0];
                string strNo = string.Empty;
                bool bSystemPass = false;
                string strIPAdd = string.Empty;
                string strSetFilePath = SSCommon.g_LoadSystemDirectry + "\\Setting";
                string strFile = string.Empty;
                string strKeyName = string.Empty;
                string strDeviceType = string.Empty;
                int iOptCount = 0;
                TerminalBaseDataList data = null;
                int iOldThreadCount = 0;
                int iMaxThread = 0;
                string[] strUpdateFile = null;
                System.Collections.Generic.List<string> UpdateFile = new List<string>();

                // The success flag starts true for the run, and work items clear it on any
                // failure.
                m_Complete = true;
                _isNoPrivateKeyFileError = false;
                // スレッドプールの最大数保存
                System.Threading.ThreadPool.GetMaxThreads(out iMaxThread, out iOldThreadCount);
                System.Threading.ThreadPool.GetMinThreads(out int min1, out int min2);
                // A running background job is asked to stop, and the loop below polls every 100 ms
                // until the status reads STOP, so this thread waits for any other user of
                // SSCommon.ThreadStatus to finish.
                if(SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN) {
                    // ｽﾚｯﾄﾞ停止要求
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                while(SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP) {
                    Thread.Sleep(100);
                }
                // Clears entries left from an earlier run before any work is queued.
                eThreadCntList.Clear();
                // ｽﾚｯﾄﾞ作成
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;
                //開始時にスレッドの最小数が設定値より大きかったらスケジュールファイル設定値に変更
                if(min1 > MainDataList.SupportData.iSchfileUlThreadMax) {
                    // The minimum is lowered first because SetMaxThreads returns false and changes
                    // nothing when asked for fewer threads than the current minimum. The maximum
                    // is then set to twice the configured limit, 16 for a limit of 8.
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iSchfileUlThreadMax, iOldThreadCount);
                }
                //スレッドプールの最大数設定
                System.Threading.ThreadPool.SetMaxThreads(MainDataList.SupportData.iSchfileUlThreadMax * 2, iOldThreadCount);
                // ｽｹｼﾞｭｰﾙ設定ﾌｧｲﾙのｱｯﾌﾟﾛｰﾄﾞ
                for(int iTerno = gdUpload.Rows.Fixed;iTerno < gdUpload.Rows.Count;iTerno++) {

                    // The grid is read again, one row at a time; only ticked rows are processed.
                    if(gdUpload.GetCellCheck(iTerno, COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                        strNo = SSCommon.TryParseString(gdUpload.GetData(iTerno, COL_NUMBER));
                        iRow = iTerno;
                        // The terminal record is looked up by the number shown in the row.
                        data = MainDataList.TerminalBaseList[strNo];
                        //IXならGZip無効
                        if(SSCommon.ChkReleaseType(data).Equals("IX")) {
                            // IX release type terminals get false here, and every other terminal
                            // gets true.
                            bSystemPass = false;
                        }
                        else {
                            bSystemPass = true;
                        }

                        // The address follows the system transmission setting; if it is neither
                        // IPv4 nor IPv6, strIPAdd keeps the previous row's value, or is empty for
                        // the first row.
                        if(MainDataList.SystemData.Transmission.Equals("IPv4")) {
                            strIPAdd = data.TerminalData["NE_IPV4_SRC_ADDR"];
                        }
                        else if(MainDataList.SystemData.Transmission.Equals("IPv6")) {
                            strIPAdd = data.TerminalData["NE_IPV6_SRC_ADDR"];
                        }
                        // The model key later decides whether the IX-SOFT file kind is used for
                        // the upload.
                        strDeviceType = data.TerminalData["BI_DEVICE_TYPE"];
                        strKeyName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                        // The mask and file list are reset for each terminal, since both variables
                        // are reused across rows.
                        iOptCount = 0;
                        UpdateFile.Clear();

                        if(gdUpload.GetCellCheck(iTerno, COL_OUTPUTTERMINAL) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            // Each ticked kind adds its bit even if its file has vanished since
                            // validation; output plus chime gives 0x9.
                            iOptCount = iOptCount + 0x1;
                            strFile = "SCHED_OUTPUT.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {
                                UpdateFile.Add(strFile);
                            }
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_CALLGROUPSWITCH) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            iOptCount = iOptCount + 0x2;
                            strFile = "SCHED_GROUP.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {
                                UpdateFile.Add(strFile);
                            }
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_RECORDSETTING) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            iOptCount = iOptCount + 0x4;
                            strFile = "SCHED_REC.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {
                                UpdateFile.Add(strFile);
                            }
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_CHIME) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            iOptCount = iOptCount + 0x8;
                            strFile = "SCHED_CHIME.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {
                                UpdateFile.Add(strFile);
                            }
                        }
                        if(gdUpload.GetCellCheck(iTerno, COL_TRANSFER) == C1.Win.C1FlexGrid.CheckEnum.Checked) {
                            iOptCount = iOptCount + 0x10;
                            // When SCHED_TRANSFER_DATA.txt exists, transfer settings are read from
                            // the database and that file and passed to WriteScheduleDataTransfer. This runs
                            // before the SCHED_TRANSFER.txt check below. Only SCHED_TRANSFER.txt
                            // is ever added to the upload list.
                            strFile = "SCHED_TRANSFER_DATA.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {

                                // A fresh data list is initialized, filled from the database and
                                // the transfer data, and written out with
                                // WriteScheduleDataTransfer.
                                TerminalDataList transData = new TerminalDataList();
                                SSCommon.SettingDataInit(ref transData);

                                SSCommon.IsDBDataMinimumRead(con, strNo, ref transData, "TS_CALL_REPORT_TRANSFER", false);
                                SSCommon.IsScheduleDataReadTrandfer(con, strNo, ref transData);
                                SSCommon.WriteScheduleDataTransfer(strNo, transData);
                            }
                            // After the data file is processed, only SCHED_TRANSFER.txt is checked
                            // and added to the upload.
                            strFile = "SCHED_TRANSFER.txt";
                            if(File.Exists(strSetFilePath + "\\" + strNo + "\\" + strFile)) {
                                UpdateFile.Add(strFile);
                            }
                        }

                        // An empty list means none of the ticked files exist at this point.
                        strUpdateFile = UpdateFile.ToArray();
                        if(strUpdateFile.Length == 0) {
                            // Such a row gets no work item and is set back to not executed.
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { iTerno, SSConstLanguage.LanguageData.StGridNotExec });
                            continue;
                        }

                        // The job is built before waiting, so a running work item never reads
                        // these reused local variables.
                        Sch_UpInfo param = new Sch_UpInfo(strNo, strIPAdd, strKeyName, bSystemPass, strUpdateFile, iOptCount, iTerno, MainDataList.SupportData.iSchfileUlThreadMax);
                        //MAX送受信ｽﾚｯﾄﾞ数まで待つ
                        while(eThreadCntList.Count > MainDataList.SupportData.iSchfileUlThreadMax - 2) {
                            // Polls every 10 ms while more than the limit minus 2 numbers are in
                            // the list; with a limit of 8 it waits until at most 6 remain, so at
                            // most 7 work items are listed at once.
                            Thread.Sleep(10);
                        }
                        //既に子スレッドが作成されたらスキップ
                        lock(m_lockThreadCntObject) {
                            // A number already in the list is not added again, while the work item
                            // is still queued.
                            if(!eThreadCntList.Contains(strNo)) {
                                eThreadCntList.Add(strNo);
                            }
                        }
                        
                        // Each terminal's upload runs on the thread pool with its own job object.
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ScheduleUploadOneCallback), param);

                    }
                }
                // ｽﾚｯﾄﾞの終了待ち
                while(eThreadCntList.Count > 0) {
                    // Waits in 100 ms steps until every work item has removed its number in its
                    // finally block.
                    Thread.Sleep((int)100);
                }
                // ｽﾚｯﾄﾞﾌﾟｰﾙをもとに戻す
                System.Threading.ThreadPool.SetMaxThreads(iMaxThread, iOldThreadCount);
                // Restores the pool limits saved at the start.
                System.Threading.ThreadPool.SetMinThreads(min1, min2);

                SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  ");
            }
            catch(Exception ex) {
                // The failure is shown on the row that was being prepared, through the UI thread.
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { iRow, SSConstLanguage.LanguageData.StGridFailure });
                SSCommon.WriteLog("Exception::ScheduleFileUpload::MethodBase.GetCurrentMethod().Name::" + ex);
            }
            finally {
                // STOP lets a later run's wait loop continue.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                // Runs on the UI thread and passes this thread to SSCommon.ThreadDialogEnd.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }

        /// <summary>
        /// ｽｹｼﾞｭｰﾙ設定ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ
        /// </summary>
        /// <param name="schParam">構造体</param>
        private void ScheduleUploadOneCallback(object schParam) {
            // The FTP object is created outside the try so the finally block can always close it.
            FTPCommon objFTP = new FTPCommon();
            Sch_UpInfo param = (Sch_UpInfo)schParam;
            try {
                bool bRet = false;
                NetworkCommon objNetwork = new NetworkCommon();
                string strAdminName = string.Empty;
                string strAdminPass = string.Empty;
                string strOtherPass = string.Empty;
                string strNo = param.m_strNo;
                string strKeyName = param.m_strKeyName;
                string strIPadd = param.m_strIPadd;
                bool bGZip = param.m_bGZip;
                int iOptCnt = param.m_iOptCnt;
                int iThreadMax = param.m_iThreadMax;
                string[] UpdateFiles = param.m_strUpdateFile;
                // The terminal record may be missing; the credential fallbacks are then skipped
                // and the admin name stays empty.
                TerminalBaseDataList tblist = MainDataList.TerminalBaseList.ContainsKey(strNo) ? MainDataList.TerminalBaseList[strNo] : null;


                //処理
                if(SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.CLOSE_REQUEST) {
                    // A close request makes the item skip its upload and mark the run incomplete;
                    // otherwise the row first shows executing.
                    this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, SSConstLanguage.LanguageData.StGridExec });
                    string[] rst = null;
                    byte[] byMsg = null;
                    byMsg = objNetwork.CreateFtpGetMsg(strNo);
                    // First tries the FtpGet exchange, message 0103, with its built-in retries.
                    bRet = objNetwork.IsSendRecieveTcpMsgRetry(strIPadd, byMsg, TransConst.MessageType.FtpGet, "0103", ref rst);
                    //switch:0103
                    if(bRet) {
                        // On success the credentials used are recorded in the shared ID and
                        // password table for this terminal.
                        SSCommon.SetTcpMsgIdPw(tblist);
                    }
                    // 失敗ならﾃﾞｰﾀﾍﾞｰｽからとってみる
                    else if(tblist != null && SSCommon.SetAdminIdPw(tblist, strNo, ref rst)) {
                        // If credentials can be loaded from the database, the message is rebuilt
                        // and sent once more.
                        byMsg = objNetwork.CreateFtpGetMsg(strNo);
                        bRet = objNetwork.IsSendRecieveTcpMsgRetry(strIPadd, byMsg, TransConst.MessageType.FtpGet, "0103", ref rst);
                    }
                    //switch:0103
                    if(bRet == false) {
                        // With no credentials the row fails and no file is sent.
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, SSConstLanguage.LanguageData.StGridFailure });
                        m_Complete = false;
                    }
                    else {
                        // The lock on the shared table covers only the following if statement.
                        lock (SSCommon.g_TcpMsgIdPw)
                        if(tblist != null) {
                            strAdminName = SSCommon.g_TcpMsgIdPw[strNo][0];
                        }
                        // Reply field 2 carries the admin password in Base64 and field 3 the other
                        // password.
                        strAdminPass = SSCommon.Base64Decode(rst[2]);
                        strOtherPass = rst[3];
                        
                        bool isNoPrivateKeyFile = false;
                        // IX-SOFT uploads with the schedule file kind; every other model uses the
                        // None kind. Both read from the terminal's Setting folder.
                        if(strKeyName != "IX-SOFT") {//通常時の処理
                            bRet = objFTP.UploadFilesFTP(SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strNo,
                            UpdateFiles, strNo, strAdminName, strAdminPass, strOtherPass, bGZip, iThreadMax, ref isNoPrivateKeyFile, IXFileTransfer.FileKind.None);
                        }
                        else {//IX-SOFT専用処理
                            bRet = objFTP.UploadFilesFTP(SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strNo,
                            UpdateFiles, strNo, strAdminName, strAdminPass, strOtherPass, bGZip, iThreadMax, ref isNoPrivateKeyFile, IXFileTransfer.FileKind.SucheduleFile);
                        }
                        if(!bRet) {
                            string rstStatus = SSConstLanguage.LanguageData.StGridFailure;
                            // A missing private key turns the row's status into a certificate
                            // error instead of a plain failure and flags the run for the special
                            // message.
                            if(isNoPrivateKeyFile) {
                                rstStatus = SSConstLanguage.LanguageData.StCertificateError;
                                _isNoPrivateKeyFileError = true;
                            }
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, rstStatus });
                            m_Complete = false;
                        }
                        else {
                            SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::iOptionCount=[" + iOptCnt + "]");

                            //ScheduleUpdateMsgを送信する
                            byMsg = objNetwork.CreateScheduleUpdateMsg(strNo, (Int16)(iOptCnt));
                            rst = null;
                            // After a successful upload, the schedule update message 011A carries
                            // the kind mask; for example output and chime send 9.
                            bRet = objNetwork.IsSendRecieveTcpMsgRetry(strIPadd, byMsg, TransConst.MessageType.ScheduleUpdate, "011A", ref rst);

                            //switch:011A
                            if(bRet) {
                                SSCommon.SetTcpMsgIdPw(tblist);
                            }
                            // 失敗ならﾃﾞｰﾀﾍﾞｰｽからとってみる
                            else if(tblist != null && SSCommon.SetAdminIdPw(tblist, strNo, ref rst)) {
                                // Same fallback as the FtpGet step: rebuild with database
                                // credentials and retry once.
                                byMsg = objNetwork.CreateScheduleUpdateMsg(strNo, (Int16)(iOptCnt));
                                bRet = objNetwork.IsSendRecieveTcpMsgRetry(strIPadd, byMsg, TransConst.MessageType.ScheduleUpdate, "011A", ref rst);
                            }
                            
                            //switch:011A
                            if(bRet == false) {
                                this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, SSConstLanguage.LanguageData.StGridFailure });
                                m_Complete = false;
                            }
                            else {
                                // Finished is shown only after both the upload and the update
                                // message succeed.
                                this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, SSConstLanguage.LanguageData.StGridFin });
                            }
                        }
                    }
                }
                else {
                    // A close request leaves the row's status unchanged but still marks the run
                    // incomplete.
                    m_Complete = false;
                }
                SSCommon.WriteLog("Debug::ScheduleFileUpload::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
            }
            catch(Exception ex) {
                // Any exception fails this row and the run without stopping the other work items.
                m_Complete = false;
                this.Invoke(new ChangeStatusDelegate(ChangeStatus), new object[] { param.m_iRow, SSConstLanguage.LanguageData.StGridFailure });
                SSCommon.WriteLog("Exception::ScheduleFileUpload::MethodBase.GetCurrentMethod().Name::" + ex);
            }
            finally {
                // Removing the number under the lock is what releases a slot for the throttle loop
                // and lets the final wait in ScheduleUploadThread end.
                lock(m_lockThreadCntObject) {
                    if(eThreadCntList.Count > 0 && eThreadCntList.Contains(param.m_strNo)) {
                        eThreadCntList.Remove(param.m_strNo);
                    }
                }
                if(objFTP != null) {
                    // Closing the FTP object runs on success and failure alike.
                    objFTP.close();
                    objFTP = null;
                }
            }
        }

        /// <summary>
        /// クローズモード
        /// </summary>
        public enum CloseMode {
            /// <summary>OK</summary>
            OK,
            /// <summary>戻る</summary>
            Return,
            /// <summary>閉じるボタン</summary>
            Cancel,
            /// <summary>多重起動時閉じる</summary>
            Kill,
        }
    }
}
