/*
 * Lets the user pick one firmware file per device kind, tick terminals in a grid, and run the
 * update on every ticked terminal in parallel. The constructor builds the grid from
 * MainDataList.TerminalBaseList and wires the buttons. Each Reference button goes through
 * DirectryRefrence, which stores the chosen path in that kind's read-only text box.
 * btnUpload_Click validates the selection and files, resets every status cell, starts
 * VersionUpThread on a new thread and then blocks in a modal progress dialog. VersionUpThread
 * queues one FirmwareExecCallback per ticked row on the thread pool, throttled through the static
 * eThreadCntList, and status reaches the grid through Invoke(ChangeStatus). The results come back
 * in m_Complete and _isNoPrivateKeyFileError, which the click handler reads after the dialog
 * closes to choose its final message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Transmissions;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    /// <summary>
    /// ファームバーション一括更新
    /// </summary>
    public class ListFirmwareVersionUp : ChildDisplay
    {
        #region ● 列挙型
        /// <summary>ファームバージョン一括更新で表示するリストインデックスなど</summary>
        private enum SelectKind
        {
            /// <summary>7型端末 新アルゴリズム</summary>
            MV7,
            /// <summary>受話器型端末</summary>
            RS,
            /// <summary>ﾊﾞﾝﾀﾞﾙ対応ｶﾒﾗ付端末(従来型)</summary>
            DV,
            /// <summary>薄型ｶﾒﾗ付端末(従来型)</summary>
            DVM,
            /// <summary>ﾊﾞﾝﾀﾞﾙ対応音声端末(従来型)</summary>
            SS,
            /// <summary>薄型ｶﾒﾗ付端末</summary>
            EA,
            /// <summary>薄型音声端末(従来)</summary>
            FA,
            /// <summary>2個用埋込型端末(従来)</summary>
            SS2,
            /// <summary>ｽﾋﾟｰｶｰﾏｲｸ端末</summary>
            SPMIC,
            /// <summary>多目的ｱﾀﾞﾌﾟﾀｰ</summary>
            WMA,
            /// <summary>ｲﾝﾀｰﾎﾝ端末</summary>
            MV,
            /// <summary>ｶﾒﾗ付ﾄﾞｱﾎﾝ端末</summary>
            DA,
            /// <summary>ﾄﾞｱﾎﾝ端末</summary>
            BA,
            /// <summary>壁掛型ｶﾒﾗ付端末/壁掛型ｶﾒﾗ付端末(新アルゴリズム)</summary>
            DB,
            /// <summary>壁送描型音声端末/壁埋込型音声端末(新アルゴリズム)</summary>
            BB,
            /// <summary>トイレ用ｶﾒﾗ付呼出端末</summary>
            DBT,
            /// <summary>トイレ用呼出端末</summary>
            BBT,
            /// <summary>7型上りｿﾌﾄｷｰ付端末</summary>
            MV7T,
            /// <summary>上りｿﾌﾄｷｰ付受話器型端末</summary>
            RST,
            /// <summary>ﾊﾞﾝﾀﾞﾙ対応ｶﾒﾗ付上りｿﾌﾄｷｰ付端末</summary>
            DVT,
            /// <summary>ﾊﾞﾝﾀﾞﾙ対応音声上りｿﾌﾄｷｰ付端末/2個用埋込型上りｿﾌﾄｷｰ付端末</summary>
            SS2T,
            /// <summary>薄型ｶﾒﾗ付上りｿﾌﾄｷｰ付端末</summary>
            EAT
        }
        #endregion
        #region ● メンバー
        #region □ コントロール
        /// <summary>コンテナ</summary>
        private IContainer components = null;
        /// <summary>枠線</summary>
        private RectangleShape rctTitle;
        /// <summary>
        /// Title frame: shcTitle hosts the rctTitle border drawn around lblMainTitle in
        /// InitializeComponent. lblMainTitle's width is later copied to lblTerList and gdBase so
        /// their edges line up.
        /// </summary>
        private ShapeContainer shcTitle;
        private Label lblMainTitle;
        private Label lblUpdateSelect;
        /// <summary>更新ボタン</summary>
        private Button btnUpload;
        private Label lblTerList;
        /// <summary>
        /// Kind filter for the bulk buttons. Item 0 comes from ComboBoxItems.DeviceTypes["0"] and
        /// the other items are the m_DeviceLabel values. Its selected text is what
        /// btnAllSelect_Click and btnAllRelease_Click pass to SSCommon.btnAllSetAsso.
        /// </summary>
        private BaseComboBoxNoEdit cmbDeviceType;
        private Label lblKindSelect;

        private Button btnAllSelect;
        private Button btnAllRelease;
        /// <summary>
        /// Each device kind has a label, a read-only path box and a Reference button inside
        /// pnlFileList. The box's Text is the only place the chosen firmware path is kept.
        /// DirectryRefrence writes it, and IsFirmwareVersionUp, IsFirmwareFile and VersionUpThread
        /// read it by kind id.
        /// </summary>
        private Button btnReferenceDA;
        private BaseTextBoxNoEdit txtReferenceDA;
        private BaseTextBoxNoEdit txtReferenceBA;
        private Button btnReferenceBA;
        private BaseTextBoxNoEdit txtReferenceMV;
        private Button btnReferenceMV;
        private Label lblKindMV;
        private Label lblKindBA;
        private Label lblKindDA;
        private Label lblFileSelect;
        /// <summary>
        /// Terminal list: one header row plus one row per listed terminal, with the six columns
        /// fixed by the COL_ constants. Only the select column can be edited. Its check state
        /// decides which rows are validated and which are sent for update.
        /// </summary>
        private BaseGrid gdBase;
        private Label lblKindRS;
        private Label lblKindWMA;
        private Label lblKindMV7;
        private BaseTextBoxNoEdit txtReferenceMV7;
        private Button btnReferenceMV7;
        private BaseTextBoxNoEdit txtReferenceWMA;
        private Button btnReferenceWMA;
        private BaseTextBoxNoEdit txtReferenceRS;
        private Button btnReferenceRS;
        private Label lblKindDV;
        private Label lblKindSS;
        private Label lblKindSPMIC;
        private BaseTextBoxNoEdit txtReferenceSPMIC;
        private Button btnReferenceSPMIC;
        private BaseTextBoxNoEdit txtReferenceSS;
        private Button btnReferenceSS;
        private BaseTextBoxNoEdit txtReferenceDV;
        private Button btnReferenceDV;
        private Label lblKindFA;
        private Label lblKindSS2;
        private BaseTextBoxNoEdit txtReferenceSS2;
        private Button btnReferenceSS2;
        private BaseTextBoxNoEdit txtReferenceFA;
        private Button btnReferenceFA;
        private Label lblKindEA;
        private BaseTextBoxNoEdit txtReferenceEA;
        private Button btnReferenceEA;
        private Label lblInputRequired;
        private Label lblFirmVersionNotes;
        private Label lblKindDVM;
        private BaseTextBoxNoEdit txtReferenceDVM;
        private Button btnReferenceDVM;
        private System.Windows.Forms.GroupBox grpFileList;
        private System.Windows.Forms.Panel pnlFileList;
        private Label lblKindBB;
        private BaseTextBoxNoEdit txtReferenceBB;
        private Button btnReferenceBB;
        private Label lblKindDB;
        private BaseTextBoxNoEdit txtReferenceDB;
        private Button btnReferenceDB;
        private Label lblKindEAT;
        private BaseTextBoxNoEdit txtReferenceEAT;
        private Button btnReferenceEAT;
        private Label lblKindSS2T;
        private BaseTextBoxNoEdit txtReferenceSS2T;
        private Button btnReferenceSS2T;
        private Label lblKindDBT;
        private Button btnReferenceRST;
        private BaseTextBoxNoEdit txtReferenceRST;
        private Button btnReferenceDVT;
        private BaseTextBoxNoEdit txtReferenceDVT;
        private Button btnReferenceMV7T;
        private BaseTextBoxNoEdit txtReferenceMV7T;
        private Label lblKindMV7T;
        private Label lblKindDVT;
        private Label lblKindRST;
        private Button btnReferenceBBT;
        private BaseTextBoxNoEdit txtReferenceBBT;
        private BaseTextBoxNoEdit txtReferenceDBT;
        private Label lblKindBBT;
        private Button btnReferenceDBT;
        #endregion
        #region □ 変数
        /// <summary>
        /// ファームバージョン一括更新処理を実行するスレッド格納
        /// </summary>
        private Thread m_Thread;
        /// <summary>
        /// ファームバージョン一括更新処理完了フラグ
        /// </summary>
        private bool m_Complete;
        /// <summary>
        /// 履歴に登録するメッセージ
        /// </summary>
        public string g_StrMsg;
        /// <summary>
        /// Set by FirmwareExecCallback on a pool thread when IsFirmwareExec reports a certificate
        /// problem. btnUpload_Click resets it at the start of each run and reads it after the
        /// dialog closes, to choose the private-key message over the generic error message.
        /// </summary>
        private bool _isNoPrivateKeyFileError;

        /// <summary>行数</summary>
        private const int ROWS_COUNT = 1;
        /// <summary>列数</summary>
        private const int COLS_COUNT = 6;
        /// <summary>固定行数</summary>
        private const int ROWS_FIEXD = 1;
        /// <summary>固定列数</summary>
        private const int COLS_FIEXD = 0;
        /// <summary>選択列</summary>
        private const int COL_SELECT = 0;
        /// <summary>端末番号列</summary>
        private const int COL_NUMBER = 1;
        /// <summary>端末名称列</summary>
        private const int COL_NAME = 2;
        /// <summary>設置場所列</summary>
        private const int COL_LOCATION = 3;
        /// <summary>端末種別列</summary>
        private const int COL_KIND = 4;
        /// <summary>ステータス列</summary>
        private const int COL_STATUS = 5;

        /// <summary>端末種別の表示名</summary>
        private readonly Dictionary<string, string> m_DeviceLabel;
        #endregion
        #endregion
        #region ● コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListFirmwareVersionUp()
        {
            // Order matters here. InitializeComponent creates the controls, and m_DeviceLabel must
            // exist before InitializeFontAndLabelText and InitializeGrid index it by kind id. The
            // grid columns must exist before handlers and text alignment are applied. Any
            // exception is logged and rethrown, so construction fails rather than leaving a
            // half-built screen.
            try
            {
                //ログ出力
                SSCommon.WriteLog("Debug::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::START:");

                InitializeComponent();
                // Copies the map from kind id to display label into this screen's own dictionary;
                // the Dictionary copy constructor takes the entries as they are at this moment.
                // Every switch in this class keys on the ids while the grid shows the labels, so
                // the map is used in both directions.
                this.m_DeviceLabel = new Dictionary<string, string>(MethodCommon.GetDeviceLabel());

                //フォント、ラベルテキストを設定します。
                InitializeFontAndLabelText();
                //=========================================================================gridバインディング初期化
                InitializeGrid();

                // Clears the shared SSCommon.g_CheckClick flag before this screen's grid handlers
                // are attached.
                SSCommon.g_CheckClick = false;

                // Runs after InitializeGrid, so this is the last assignment to the grid's first
                // style font; InitializeFontAndLabelText sets the same font earlier.
                gdBase.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                //一括選択処理を定義します。
                btnAllSelect.Click += new EventHandler(this.btnAllSelect_Click);

                //一括解除処理を定義します。
                btnAllRelease.Click += new EventHandler(this.btnAllRelease_Click);

                //更新処理を定義します。
                btnUpload.Click += new EventHandler(this.btnUpload_Click);

                // ChangeStatus and the pre-run reset write only the status text. The matching
                // colour comes from this handler, m_Grid_CellChanged.
                gdBase.CellChanged += new RowColEventHandler(this.m_Grid_CellChanged);

                // 行選択状態が変更されたときに発生します。
                gdBase.SelChange += new System.EventHandler(this.m_Grid_SelChange);

                //参照ボタン押下処理を定義します。(種別）
                this.btnReferenceMV7.Click += new EventHandler(this.btnReferenceMV7_Click);
                this.btnReferenceRS.Click += new EventHandler(this.btnReferenceRS_Click);
                this.btnReferenceDV.Click += new EventHandler(this.btnReferenceDV_Click);
                this.btnReferenceDVM.Click += new EventHandler(this.btnReferenceDVM_Click);
                this.btnReferenceSS.Click += new EventHandler(this.btnReferenceSS_Click);
                this.btnReferenceSPMIC.Click += new EventHandler(this.btnReferenceSPMIC_Click);
                this.btnReferenceWMA.Click += new EventHandler(this.btnReferenceWMA_Click);
                this.btnReferenceMV.Click += new EventHandler(this.btnReferenceMV_Click);
                this.btnReferenceDA.Click += new EventHandler(this.btnReferenceDA_Click);
                this.btnReferenceBA.Click += new EventHandler(this.btnReferenceBA_Click);
                this.btnReferenceEA.Click += new EventHandler(this.btnReferenceEA_Click);
                this.btnReferenceFA.Click += new EventHandler(this.btnReferenceFA_Click);
                this.btnReferenceSS2.Click += new EventHandler(this.btnReferenceSS2_Click);
                this.btnReferenceDB.Click += new EventHandler(this.btnReferenceDB_Click);
                this.btnReferenceBB.Click += new EventHandler(this.btnReferenceBB_Click);
                this.btnReferenceDBT.Click += new EventHandler(this.btnReferenceDBT_Click);
                this.btnReferenceBBT.Click += new EventHandler(this.btnReferenceBBT_Click);
                this.btnReferenceMV7T.Click += new EventHandler(this.btnReferenceMV7T_Click);
                this.btnReferenceRST.Click += new EventHandler(this.btnReferenceRST_Click);
                this.btnReferenceDVT.Click += new EventHandler(this.btnReferenceDVT_Click);
                this.btnReferenceSS2T.Click += new EventHandler(this.btnReferenceSS2T_Click);
                this.btnReferenceEAT.Click += new EventHandler(this.btnReferenceEAT_Click);

                // The grid's own BaseGrid handlers deal with check-box toggling and click
                // selection. This screen only reads the resulting check states through
                // GetCellCheck.
                gdBase.CellChecked += new RowColEventHandler(gdBase.BaseGrid_CellChecked);
                gdBase.Click += new EventHandler(gdBase.BaseGrid_SelectClick);

                //タイトルにシステム名をセットします。
                this.Text = MainDataList.TreeMenuNodes["ME_FIRMWARE_UPDATE"].NodeText
                    + "] - [" + SSConstLanguage.LanguageData.SysLblSysName
                    + MainDataList.SystemData.SystemName;

                //『一括選択する機種を選択してください』　種類選択を設定します。
                this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
                // Index 0 is the entry from ComboBoxItems.DeviceTypes["0"], and the labels follow
                // in the order the dictionary enumerates them. With DropDownList style and
                // SelectedIndex 0, SelectedItem always holds one of these entries when the bulk
                // buttons read it.
                cmbDeviceType.Items.Add(ComboBoxItems.DeviceTypes["0"]);
                foreach (var deviceName in this.m_DeviceLabel.Values) this.cmbDeviceType.Items.Add(deviceName);
                cmbDeviceType.SelectedIndex = 0;

                //子画面のテキストを設定
                SSCommon.SetControlText(this.Controls, this.Name);

                // Called after InitializeGrid has fixed the column set, so the alignment covers
                // the six final columns.
                gdBase.SetColsTextAlign();

                //ログ出力
                SSCommon.WriteLog("Debug::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                //ログ書き込み
                SSCommon.WriteLog("Exception::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion
        #region ● メソッド
        #region □ 初期処理
        /// <summary>
        /// グリッド初期化
        /// </summary>
        private void InitializeGrid()
        {
            // Builds the grid in two passes. The first pass sets up the header row and the six
            // columns (caption, name, width, editability). The second adds one data row per listed
            // terminal in MainDataList.TerminalBaseList. Exceptions are logged and rethrown to the
            // constructor.
            try
            {
                //=========================================================================Gridバインディング

                //行と列のサイズを指定します。
                gdBase.Rows.Count = ListFirmwareVersionUp.ROWS_COUNT;
                // Rows.Count 1 with Rows.Fixed 1 leaves only the header row, replacing the
                // designer's two fixed rows; each terminal row is appended later by Rows.Add. With
                // no fixed columns, the select column is an ordinary editable column.
                gdBase.Cols.Count = ListFirmwareVersionUp.COLS_COUNT;

                //固定列と固定行を指定します。
                gdBase.Rows.Fixed = ListFirmwareVersionUp.ROWS_FIEXD;
                gdBase.Cols.Fixed = ListFirmwareVersionUp.COLS_FIEXD;

                //必要に応じて、スクロールバーの表示を設定
                gdBase.ScrollBars = ScrollBars.Both;

                //明細列を作成
                gdBase.SetData(0, ListFirmwareVersionUp.COL_SELECT, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                // Typing the column as bool makes its cells show check boxes, which GetCellCheck
                // later reads back as CheckEnum values.
                gdBase.Cols[ListFirmwareVersionUp.COL_SELECT].DataType = typeof(bool);
                gdBase.SetData(0, ListFirmwareVersionUp.COL_NUMBER, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                gdBase.SetData(0, ListFirmwareVersionUp.COL_NAME, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                gdBase.SetData(0, ListFirmwareVersionUp.COL_LOCATION, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                gdBase.SetData(0, ListFirmwareVersionUp.COL_KIND, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                gdBase.SetData(0, ListFirmwareVersionUp.COL_STATUS, SSConstLanguage.LanguageData.DlgGridStatus);

                // Column names match the keys of MainDataList.HeaderCaptions and HeaderStyles, so
                // each column's name, caption and width come from one key. The exception is
                // FWMOD_STATUS, whose caption comes from language data while its width still comes
                // from HeaderStyles.
                gdBase.Cols[ListFirmwareVersionUp.COL_SELECT].Name = "CONS_SELECT";
                gdBase.Cols[ListFirmwareVersionUp.COL_NUMBER].Name = "BI_NODE_NO";
                gdBase.Cols[ListFirmwareVersionUp.COL_NAME].Name = "BI_DEVICE_NAME";
                gdBase.Cols[ListFirmwareVersionUp.COL_LOCATION].Name = "BI_LOCATION";
                gdBase.Cols[ListFirmwareVersionUp.COL_KIND].Name = "BI_DEVICE_TYPE";
                gdBase.Cols[ListFirmwareVersionUp.COL_STATUS].Name = "FWMOD_STATUS";

                gdBase.Cols[ListFirmwareVersionUp.COL_SELECT].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                gdBase.Cols[ListFirmwareVersionUp.COL_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                gdBase.Cols[ListFirmwareVersionUp.COL_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                gdBase.Cols[ListFirmwareVersionUp.COL_LOCATION].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                gdBase.Cols[ListFirmwareVersionUp.COL_KIND].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                gdBase.Cols[ListFirmwareVersionUp.COL_STATUS].Width = MainDataList.HeaderStyles["FWMOD_STATUS"].Width;

                //変更不可（背景色）
                for (int col = 0; col < gdBase.Cols.Count; col++)
                {
                    // Every column except the check column is read-only and painted in the title
                    // colour, so COL_SELECT is the only column the user can change.
                    if (col != ListFirmwareVersionUp.COL_SELECT)
                    {
                        gdBase.Cols[col].AllowEditing = false;
                        gdBase.Cols[col].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                // Aligns the list caption bar, and then the grid, with the main title's width.
                lblTerList.Width = lblMainTitle.Width;
                lblTerList.BackColor = SSConst.m_TitleGridColor;

                //最後だけ、位置合わせを見直す。
                gdBase.Width = lblMainTitle.Width;

                //=========================================================================Gridバインディング
                TerminalBaseDataList wkNumItem = null;
                // wkRow starts at the first row after the fixed header and advances only when a
                // row is really added, so skipped terminals leave no gaps in the grid.
                int wkRow = gdBase.Rows.Fixed;
                string key = String.Empty;
                string verUpIP = String.Empty;

                // Sets the version code expected in each terminal's NE_IP_VERSION: "1" when the
                // system uses IPv4 and "2" for any other Transmission value. A terminal whose code
                // differs keeps its row but is locked.
                if (MainDataList.SystemData.Transmission == "IPv4")
                {
                    verUpIP = "1";
                }
                else
                {
                    verUpIP = "2";
                }

                // Rows appear in the enumeration order of TerminalBaseList.Keys. VersionUpThread
                // later reads the number column and indexes TerminalBaseList with it, so that
                // column must hold a string that is a key of this dictionary.
                foreach (string strKey in MainDataList.TerminalBaseList.Keys)
                {
                    wkNumItem = MainDataList.TerminalBaseList[strKey];
                    key = wkNumItem.TerminalData["BI_ASSOCIATION_KEY"];
                    // The range is taken for row wkRow before Rows.Add creates that row. It is
                    // only styled after the add, once the row exists.
                    CellRange wkRange = gdBase.GetCellRange(wkRow, ListFirmwareVersionUp.COL_SELECT);
                    string wkType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strKey], "BI_DEVICE_TYPE");
                    // The type id, not the display label, drives the exclusion test below and the
                    // label lookup for the kind column.
                    string deviceTypeId = MainDataList.DeviceTypes[wkType].KeyName;

                    //追加依頼後すぐ登録ができるように、端末の型式がIX-SOFTの場合はリストに表示しない
                    if (!"IX-SOFT".Equals(deviceTypeId)) // if start
                    {
                        // The row is added first so the styling and SetData calls below have a row
                        // to write to.
                        gdBase.Rows.Add();
                        // 関連キーに値が格納されていない場合
                        if (String.IsNullOrEmpty(key))
                        {
                            // No association key: the whole row is locked and its check cell is
                            // greyed with m_ColorUnSelect. AllowEditing false keeps the user from
                            // toggling the check on this row.
                            gdBase.Rows[wkRow].AllowEditing = false;
                            wkRange.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        }

                        // MakeHeaderData receives the row, the terminal record and COL_SELECT as
                        // the start column. The kind cell is then overwritten with the display
                        // label whenever the type id has one; a type without a label keeps
                        // whatever MakeHeaderData wrote there.
                        gdBase.MakeHeaderData(wkRow, wkNumItem, ListFirmwareVersionUp.COL_SELECT);

                        if (this.m_DeviceLabel.ContainsKey(deviceTypeId))
                            gdBase.SetData(wkRow, ListFirmwareVersionUp.COL_KIND, this.m_DeviceLabel[deviceTypeId]);

                        // Every new row starts as not executed. ChangeStatus only overwrites cells
                        // that hold this text or the executing text.
                        gdBase.SetData(wkRow, ListFirmwareVersionUp.COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);

                        // IPバージョンに不整合
                        if (SSCommon.TBDataListRead(wkNumItem, "NE_IP_VERSION") != verUpIP)
                        {
                            // An IP-version mismatch applies the same lock as a missing
                            // association key. Both checks can apply to one row, and the result is
                            // the same.
                            gdBase.Rows[wkRow].AllowEditing = false;
                            wkRange.StyleNew.BackColor = SSConst.m_ColorUnSelect;
                        }

                        wkRow++;
                    } // if end

                }
            }
            catch (Exception ex)
            {
                //ログ書き込み
                SSCommon.WriteLog("Exception::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// フォント、ラベルテキストを設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Applies SSCommon.g_DefaultFont at the designer sizes and replaces designer text with
            // language data and m_DeviceLabel labels. A kind id missing from m_DeviceLabel throws
            // KeyNotFoundException, which the catch turns into an error message. Every assignment
            // after the failing line is then skipped.
            try
            {
                this.lblMainTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblFileSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindMV7.Font = new Font(SSCommon.g_DefaultFont, 9F);
                // Each kind label is looked up by the same id the switch statements use, so
                // GetFirmwareDeviceTypeName later returns exactly these strings for error
                // messages.
                this.lblKindMV7.Text = this.m_DeviceLabel["IX-MV7"];
                this.txtReferenceMV7.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceMV7.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindRS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindRS.Text = this.m_DeviceLabel["IX-RS"];
                this.txtReferenceRS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceRS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDV.Text = this.m_DeviceLabel["IX-DV"];
                this.txtReferenceDV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDVM.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDVM.Text = this.m_DeviceLabel["IX-DVM"];
                this.txtReferenceDVM.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDVM.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS.Text = this.m_DeviceLabel["IX-SS"];
                this.txtReferenceSS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceSS.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindEA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindEA.Text = this.m_DeviceLabel["IX-EA"];
                this.txtReferenceEA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceEA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindFA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindFA.Text = this.m_DeviceLabel["IX-FA"];
                this.txtReferenceFA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceFA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS2.Text = this.m_DeviceLabel["IX-SS-2G"];
                this.txtReferenceSS2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceSS2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSPMIC.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSPMIC.Text = this.m_DeviceLabel["IX-SPMIC"];
                this.txtReferenceSPMIC.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceSPMIC.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindWMA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindWMA.Text = this.m_DeviceLabel["IXW-MA"];
                this.txtReferenceWMA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceWMA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindMV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindMV.Text = this.m_DeviceLabel["IX-MV"];
                this.txtReferenceMV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceMV.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDA.Text = this.m_DeviceLabel["IX-DA"];
                this.txtReferenceDA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBA.Text = this.m_DeviceLabel["IX-BA"];
                this.txtReferenceBA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceBA.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDB.Text = this.m_DeviceLabel["IX-DB"];
                this.txtReferenceDB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBB.Text = this.m_DeviceLabel["IX-BB"];
                this.txtReferenceBB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceBB.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDBT.Text = this.m_DeviceLabel["IX-DBT"];
                this.txtReferenceDBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindBBT.Text = this.m_DeviceLabel["IX-BBT"];
                this.txtReferenceBBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceBBT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindMV7T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindMV7T.Text = this.m_DeviceLabel["IX-MV7T"];
                this.txtReferenceMV7T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceMV7T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindRST.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindRST.Text = this.m_DeviceLabel["IX-RST"];
                this.txtReferenceRST.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceRST.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDVT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindDVT.Text = this.m_DeviceLabel["IX-DVT"];
                this.txtReferenceDVT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceDVT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS2T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSS2T.Text = this.m_DeviceLabel["IX-SS-2GT"];
                this.txtReferenceSS2T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceSS2T.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindEAT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindEAT.Text = this.m_DeviceLabel["IX-EAT"];
                this.txtReferenceEAT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReferenceEAT.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblUpdateSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblFirmVersionNotes.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblKindSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.cmbDeviceType.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnAllRelease.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnUpload.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9F);

                this.lblMainTitle.Text = SSConstLanguage.LanguageData.FwVerUpLblDisplayTitle;
                this.lblFileSelect.Text = SSConstLanguage.LanguageData.FwVerUpLblText_1;
                // All Reference buttons share one caption from language data.
                this.btnReferenceMV7.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceRS.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDV.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDVM.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceSS.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceEA.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceFA.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceSS2.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceSPMIC.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceWMA.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceMV.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDA.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceBA.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDB.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceBB.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDBT.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceBBT.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceMV7T.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceRST.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceDVT.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceSS2T.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.btnReferenceEAT.Text = SSConstLanguage.LanguageData.FwVerUpBtnRefer;
                this.lblUpdateSelect.Text = SSConstLanguage.LanguageData.FwVerUpLblText_2;
                this.lblFirmVersionNotes.Text = SSConstLanguage.LanguageData.FwVerUpLblFirmVersionNotes;
                this.lblTerList.Text = SSConstLanguage.LanguageData.DlgCommonLblTermList;
                this.lblKindSelect.Text = SSConstLanguage.LanguageData.IpAutoLblText_3;
                this.btnAllSelect.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect;
                this.btnAllRelease.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease;
                this.btnUpload.Text = SSConstLanguage.LanguageData.DlgCmnBtnUpdate;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;

                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // Right-aligns lblInputRequired inside the lblTerList bar, 5 pixels in from the
                // right edge and 3 pixels below the top. It uses the bar's width at this point,
                // because the constructor runs this method before InitializeGrid resizes
                // lblTerList. With the designer values (bar at X 11, Y 539, width 892) and a
                // 35-pixel label: X = 11 + 892 - 35 - 5 = 863, Y = 539 + 3 = 542.
                this.lblInputRequired.Location = new Point(this.lblTerList.Location.X + this.lblTerList.Width - this.lblInputRequired.Width - 5, this.lblTerList.Location.Y + 3);

            }
            catch (Exception ex)
            {
                // Errors here are shown rather than rethrown, so the constructor still goes on to
                // InitializeGrid even if some labels were not set.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

        }
        #endregion
        #region □ グリッドイベント
        /// <summary>
        /// グリッドセルが変更された時に発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Grid_CellChanged(object sender, RowColEventArgs e)
        {
            // Only the status column is handled, and its foreground colour follows its text.
            // Finished gets ColorFin, failure or certificate error gets ColorFailure, and anything
            // else (not executed, executing) gets ColorDefault. Edits to other columns, such as
            // the check column, fall to the default branch.
            try
            {
                CellRange wkRange;
                String wkStatus = String.Empty;
                Int32 wkCol = e.Col;

                switch (wkCol)
                {
                    case ListFirmwareVersionUp.COL_STATUS:
                        // The cell is read back and compared with the language-data texts, so the
                        // colours match whichever language is loaded.
                        wkStatus = gdBase.GetData(e.Row, ListFirmwareVersionUp.COL_STATUS).TryParseString();

                        if (wkStatus.Equals(SSConstLanguage.LanguageData.StGridFin))
                        {
                            wkRange = gdBase.GetCellRange(e.Row, e.Col);
                            wkRange.StyleNew.ForeColor = StatusCommon.ColorFin;
                        }
                        else if (wkStatus.Equals(SSConstLanguage.LanguageData.StGridFailure) || wkStatus.Equals(SSConstLanguage.LanguageData.StCertificateError))
                        {
                            // A certificate error gets the same colour as a plain failure, even
                            // though it is a separate status text.
                            wkRange = gdBase.GetCellRange(e.Row, e.Col);
                            wkRange.StyleNew.ForeColor = StatusCommon.ColorFailure;
                        }
                        else
                        {
                            wkRange = gdBase.GetCellRange(e.Row, e.Col);
                            wkRange.StyleNew.ForeColor = StatusCommon.ColorDefault;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 行選択状態が変更された時に発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Grid_SelChange(object sender, System.EventArgs e)
        {
            // Rows above Fixed + Frozen are header or frozen rows and publish an empty terminal
            // number; any other row publishes its number column. For example, with Fixed 1 and
            // Frozen 0, row 0 gives an empty string and row 1 gives its number. The value goes to
            // the shared SSCommon.g_TerminalNumber and to the parent form's SetDeviceTypeLabel.
            // The catch shows any exception, for example when ParentForm is not a Parent.
            try
            {
                if (gdBase.Row >= (gdBase.Rows.Fixed + gdBase.Rows.Frozen))
                {
                    SSCommon.g_TerminalNumber = gdBase.GetData(gdBase.Row, ListFirmwareVersionUp.COL_NUMBER).TryParseString();
                }
                else
                {
                    SSCommon.g_TerminalNumber = String.Empty;
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region □ ボタン押下処理
        /// <summary>
        /// 参照ボタン_MV7押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceMV7_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All the Reference handlers have this shape: pass the kind to DirectryRefrence,
                // which rethrows its exceptions, and show any error here so it does not reach the
                // message loop.
                this.DirectryRefrence(SelectKind.MV7);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_RS押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceRS_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.RS);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DV押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDV_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DV);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DVM押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDVM_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DVM);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_SS押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceSS_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.SS);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_SPMIC押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceSPMIC_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.SPMIC);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_WMA押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceWMA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.WMA);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_MV押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceMV_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.MV);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DA押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DA);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_BA押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceBA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.BA);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_EA押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceEA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.EA);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_FA押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceFA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.FA);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_SS2押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceSS2_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.SS2);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DB押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDB_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DB);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_BB押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceBB_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.BB);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DBT押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDBT_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DBT);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_BBT押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceBBT_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.BBT);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_MV7T押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceMV7T_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.MV7T);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_RST押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceRST_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.RST);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_DVT押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceDVT_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.DVT);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_SS2T押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceSS2T_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.SS2T);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン_EAT押下イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReferenceEAT_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DirectryRefrence(SelectKind.EAT);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括選択ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAllSelect_Click(object sender, System.EventArgs e)
        {
            // Passes SSCommon.btnAllSetAsso the selected combo text and true, along with the
            // select, number and kind column indexes. The combo lists the same m_DeviceLabel
            // values that InitializeGrid writes into the kind column. btnAllRelease_Click makes
            // the same call but passes false.
            try
            {
                String strTerType = this.cmbDeviceType.SelectedItem.TryParseString();
                Boolean chk = true;

                SSCommon.btnAllSetAsso(gdBase, strTerType, chk, ListFirmwareVersionUp.COL_SELECT, ListFirmwareVersionUp.COL_NUMBER, ListFirmwareVersionUp.COL_KIND);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一括解除ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAllRelease_Click(object sender, System.EventArgs e)
        {
            try
            {
                String strTerType = this.cmbDeviceType.SelectedItem.TryParseString();
                Boolean chk = false;

                SSCommon.btnAllSetAsso(gdBase, strTerType, chk, ListFirmwareVersionUp.COL_SELECT, ListFirmwareVersionUp.COL_NUMBER, ListFirmwareVersionUp.COL_KIND);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 更新ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            // Runs entirely on the UI thread: checks, confirmation, status reset, starting
            // VersionUpThread, then a modal dialog. m_Complete and _isNoPrivateKeyFileError are
            // read only after that dialog closes. The finally block clears the shared g_TcpMsgIdPw
            // and disposes the dialog on every exit, including the early returns.
            try
            {
                //ログ出力
                SSCommon.WriteLog("Response::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Cleared here before the run and again in finally, so nothing from an earlier run
                // stays in this shared collection.
                SSCommon.g_TcpMsgIdPw.Clear();

                _isNoPrivateKeyFileError = false;

                //============================================================入力チェック①
                if (!this.IsTerminalListCheck())
                {
                    //一つも端末が選択されていない場合は警告表示
                    SSCommon.MessageWarning(MessageCommon.MsgWarFWVerUpNotSelect);
                    return;
                }
                //============================================================入力チェック②
                List<string> listChkType = new List<string>();
                // IsFirmwareVersionUp fills listChkType with the distinct kind ids of the checked
                // rows and checks each row's chosen file against its kind. If any check fails it
                // returns false and the update stops here.
                if (!this.IsFirmwareVersionUp(ref listChkType))
                {
                    return;
                }

                //ファイル入力チェック
                if (!this.IsFirmwareFile(listChkType))
                {
                    // IsFirmwareFile then checks the selected file once per kind in listChkType.
                    // This path adds no message of its own before returning.
                    return;
                }

                //ファームウェア更新確認メッセージ
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfFWVerUp) != DialogResult.OK)
                {
                    //『はい』以外が選択された場合は終了
                    gdBase.Focus();
                    // A cancelled confirmation leaves the grid as it was, because statuses are
                    // reset only after this point.
                    return;
                }

                //ログ出力
                SSCommon.WriteLog("Response::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::OK");

                //ステータス初期化
                for (int rowStatus = gdBase.Rows.Fixed; rowStatus < gdBase.Rows.Count; rowStatus++)
                {
                    // Resets every data row, checked or not, to the not-executed text.
                    // ChangeStatus only overwrites cells that show not executed or executing, so
                    // without this reset a row finished in an earlier run would keep its old
                    // result.
                    gdBase.SetData(rowStatus, ListFirmwareVersionUp.COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                }

                // The progress dialog is created before the worker starts and is stored in the
                // shared SSCommon.g_MsgForm.
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransFirmwareVerUp);

                // VersionUpThread runs on its own thread and changes row status only through
                // this.Invoke.
                m_Thread = new Thread(new ThreadStart(this.VersionUpThread));
                m_Thread.Start();

                // ShowDialog blocks here but keeps pumping messages, so Invoke calls from
                // VersionUpThread and the pool callbacks still run on this thread while it waits.
                // VersionUpThread's finally invokes SSCommon.ThreadDialogEnd with m_Thread once
                // the run is over.
                SSCommon.g_MsgForm.ShowDialog();

                //ログ出力
                SSCommon.WriteLog("Response::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::END");

                // m_Complete is set to true at the start of VersionUpThread. Any callback that
                // fails, or is skipped by a close request, sets it to false.
                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompFWVerUp);
                }
                else
                {
                    if (_isNoPrivateKeyFileError)
                    {
                        // Builds the inner text for the private-key dialog. If any row ends with
                        // the plain failure status, MsgCompErrFWVerUp is added so the other
                        // failures are reported too; if there are only certificate errors it stays
                        // empty. For example, statuses finished, certificate error, failure give
                        // MsgCompErrFWVerUp. The scan stops at the first failing row, and every
                        // status cell holds text because of the reset above.
                        string innMessage = string.Empty;
                        for (int rowStatus = gdBase.Rows.Fixed; rowStatus < gdBase.Rows.Count; rowStatus++)
                        {
                            if (gdBase.GetData(rowStatus, ListFirmwareVersionUp.COL_STATUS).Equals(SSConstLanguage.LanguageData.StGridFailure))
                            {
                                innMessage = MessageCommon.MsgCompErrFWVerUp;
                                break;
                            }
                        }
                        // The using block disposes the dialog after Show returns.
                        using (var dialog = new MessageLinkBoxDialog())
                            dialog.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(innMessage, true), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                    }
                    else
                    {
                        // Failures with no certificate error get the plain completed-with-errors
                        // message.
                        SSCommon.MessageComplete(MessageCommon.MsgCompErrFWVerUp);
                    }
                }


            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                // The dialog is disposed and the shared field cleared here, so an exception
                // anywhere above does not leave an old form in SSCommon.g_MsgForm for the next
                // run.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }
        #endregion
        #region □ ファイルの選択チェック
        /// <summary>
        /// 参照クリック
        /// </summary>
        /// <param name="selectKind"></param>
        private void DirectryRefrence(SelectKind selectKind)
        {
            // A ToolTip is created on each call to show the full path when the pointer rests on
            // the path box.
            ToolTip tp = new ToolTip();
            // Opens a file dialog at the last firmware folder. On OK, it rejects names containing
            // any of & ( ) ; ` | and paths that fail the length check. Otherwise it stores the
            // path in the box for selectKind and saves its folder. Cancel changes nothing, and
            // exceptions are logged and rethrown to the button handler.
            try
            {
                String dTitle = SSConstLanguage.LanguageData.DlgTitleFwSelect;
                String dFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                // BefFirmwareDirectory is the folder of the last accepted file, whatever its kind,
                // so every Reference button starts there.
                String dInitDirectory = MainDataList.SupportData.BefFirmwareDirectory;
                String dFilePath = String.Empty;
                // Passed to SSCommon.DispOpenFileDialog as false with a null last argument;
                // dFilePath receives the chosen path by ref.
                Boolean dRestore = false;

                if (SSCommon.DispOpenFileDialog(dTitle, dFilter, dInitDirectory, ref dFilePath, dRestore, null) == DialogResult.OK)
                {
                    string wkFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(dFilePath);
                    // Only the file name without its extension is tested, so folder names and the
                    // extension are not checked. For example "fw_(new).bin" gives "fw_(new)",
                    // which contains "(" and is rejected; the error shows MsgWarListUpdate
                    // followed by the kind's label.
                    if (Regex.IsMatch(wkFileNameWithoutExtension, @"[&();`|]"))
                    {
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate + this.GetFirmwareDeviceTypeName(selectKind));
                        return;
                    }

                    //ファイル名の長さチェック
                    if (!NetworkCommon.CheckFileNameSize(dFilePath, true, false))
                    {
                        // NetworkCommon.CheckFileNameSize decides whether the path length is
                        // acceptable. On false this method returns without touching the text box
                        // or the saved folder.
                        return;
                    }

                    // Each kind writes its own text box, and the path in that box is what every
                    // later check and the transfer use. The default branch only logs, for a
                    // SelectKind that has no box.
                    switch (selectKind)
                    {
                        case SelectKind.MV7:
                            txtReferenceMV7.Text = dFilePath;
                            tp.SetToolTip(txtReferenceMV7, dFilePath);
                            break;
                        case SelectKind.RS:
                            txtReferenceRS.Text = dFilePath;
                            tp.SetToolTip(txtReferenceRS, dFilePath);
                            break;
                        case SelectKind.DV:
                            txtReferenceDV.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDV, dFilePath);
                            break;
                        case SelectKind.DVM:
                            txtReferenceDVM.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDVM, dFilePath);
                            break;
                        case SelectKind.SS:
                            txtReferenceSS.Text = dFilePath;
                            tp.SetToolTip(txtReferenceSS, dFilePath);
                            break;
                        case SelectKind.SPMIC:
                            txtReferenceSPMIC.Text = dFilePath;
                            tp.SetToolTip(txtReferenceSPMIC, dFilePath);
                            break;
                        case SelectKind.WMA:
                            txtReferenceWMA.Text = dFilePath;
                            tp.SetToolTip(txtReferenceWMA, dFilePath);
                            break;
                        case SelectKind.MV:
                            txtReferenceMV.Text = dFilePath;
                            tp.SetToolTip(txtReferenceMV, dFilePath);
                            break;
                        case SelectKind.DA:
                            txtReferenceDA.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDA, dFilePath);
                            break;
                        case SelectKind.BA:
                            txtReferenceBA.Text = dFilePath;
                            tp.SetToolTip(txtReferenceBA, dFilePath);
                            break;
                        case SelectKind.EA:
                            txtReferenceEA.Text = dFilePath;
                            tp.SetToolTip(txtReferenceEA, dFilePath);
                            break;
                        case SelectKind.FA:
                            txtReferenceFA.Text = dFilePath;
                            tp.SetToolTip(txtReferenceFA, dFilePath);
                            break;
                        case SelectKind.SS2:
                            txtReferenceSS2.Text = dFilePath;
                            tp.SetToolTip(txtReferenceSS2, dFilePath);
                            break;
                        case SelectKind.DB:
                            txtReferenceDB.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDB, dFilePath);
                            break;
                        case SelectKind.BB:
                            txtReferenceBB.Text = dFilePath;
                            tp.SetToolTip(txtReferenceBB, dFilePath);
                            break;
                        case SelectKind.DBT:
                            txtReferenceDBT.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDBT, dFilePath);
                            break;
                        case SelectKind.BBT:
                            txtReferenceBBT.Text = dFilePath;
                            tp.SetToolTip(txtReferenceBBT, dFilePath);
                            break;
                        case SelectKind.MV7T:
                            txtReferenceMV7T.Text = dFilePath;
                            tp.SetToolTip(txtReferenceMV7T, dFilePath);
                            break;
                        case SelectKind.RST:
                            txtReferenceRST.Text = dFilePath;
                            tp.SetToolTip(txtReferenceRST, dFilePath);
                            break;
                        case SelectKind.DVT:
                            txtReferenceDVT.Text = dFilePath;
                            tp.SetToolTip(txtReferenceDVT, dFilePath);
                            break;
                        case SelectKind.SS2T:
                            txtReferenceSS2T.Text = dFilePath;
                            tp.SetToolTip(txtReferenceSS2T, dFilePath);
                            break;
                        case SelectKind.EAT:
                            txtReferenceEAT.Text = dFilePath;
                            tp.SetToolTip(txtReferenceEAT, dFilePath);
                            break;
                        default:
                            SSCommon.WriteLog("Error::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::select=[" + selectKind + "] Nothing");
                            break;
                    }
                    //次回ディレクトリ設定
                    MainDataList.SupportData.BefFirmwareDirectory = Path.GetDirectoryName(dFilePath);
                    // The folder is saved and the settings file rewritten only after a file is
                    // accepted, so the next dialog of any kind opens in that folder.
                    SSCommon.WriteSupportSoftSettingFile();
                }
            }
            catch (Exception ex)
            {
                //ログ書き込み
                SSCommon.WriteLog("Exception::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        /// <summary>
        /// ファームウェア更新可能種類チェック処理
        /// </summary>
        /// <param name="ListChkType">選択した機器一覧</param>
        /// <returns>true:1種類以上選択 false:一つも選択されていない or エラー発生</returns>
        private bool IsFirmwareVersionUp(ref List<String> ListChkType)
        {
            // Walks every data row. A row counts as selected when its check state is Checked or
            // TSUnchecked, the same test used in IsTerminalListCheck and VersionUpThread. Each
            // selected kind id goes into ListChkType once, and MethodCommon.IsFirmwareFileCheck is
            // asked about that kind's path. The check runs once per selected row, so three checked
            // rows of one kind check the same box three times.
            Boolean ret = false;
            try
            {
                String strKindKey = String.Empty;

                // 行数分繰り返す
                for (Int32 row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                {
                    CheckEnum val = gdBase.GetCellCheck(row, ListFirmwareVersionUp.COL_SELECT);

                    // チェックが入っている時
                    if (val == CheckEnum.Checked || val == CheckEnum.TSUnchecked)
                    {
                        // SSCommon.GetDicsStringKey is given m_DeviceLabel and the displayed kind
                        // text, and its result is matched against the id strings in the switch.
                        // The kind column therefore has to hold a label from this map for the
                        // row's file to be checked. For example, two checked rows of one kind and
                        // one of another give ListChkType two ids.
                        strKindKey = SSCommon.GetDicsStringKey(this.m_DeviceLabel, gdBase.GetData(row, ListFirmwareVersionUp.COL_KIND).TryParseString());
                        if (!ListChkType.Contains(strKindKey))
                        {
                            ListChkType.Add(strKindKey);
                        }
                        // ret becomes true as soon as one selected row is seen. It is set back to
                        // false only on the early-return path.
                        ret = true;

                        // The first failing check returns false at once: later rows are not
                        // examined, and ListChkType holds only the kinds seen so far. An id with
                        // no matching case is logged and does not fail the check.
                        switch (strKindKey)
                        {
                            case "IX-MV7":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceMV7.Text)) { ret = false; return ret; }
                                break;
                            case "IX-RS":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceRS.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DV":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDV.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DVM":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDVM.Text)) { ret = false; return ret; }
                                break;
                            case "IX-SS":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceSS.Text)) { ret = false; return ret; }
                                break;
                            case "IX-SPMIC":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceSPMIC.Text)) { ret = false; return ret; }
                                break;
                            case "IXW-MA":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceWMA.Text)) { ret = false; return ret; }
                                break;
                            case "IX-MV":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceMV.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DA":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDA.Text)) { ret = false; return ret; }
                                break;
                            case "IX-BA":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceBA.Text)) { ret = false; return ret; }
                                break;
                            case "IX-EA":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceEA.Text)) { ret = false; return ret; }
                                break;
                            case "IX-FA":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceFA.Text)) { ret = false; return ret; }
                                break;
                            case "IX-SS-2G":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceSS2.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DB":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDB.Text)) { ret = false; return ret; }
                                break;
                            case "IX-BB":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceBB.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DBT":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDBT.Text)) { ret = false; return ret; }
                                break;
                            case "IX-BBT":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceBBT.Text)) { ret = false; return ret; }
                                break;
                            case "IX-MV7T":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceMV7T.Text)) { ret = false; return ret; }
                                break;
                            case "IX-RST":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceRST.Text)) { ret = false; return ret; }
                                break;
                            case "IX-DVT":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceDVT.Text)) { ret = false; return ret; }
                                break;
                            case "IX-SS-2GT":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceSS2T.Text)) { ret = false; return ret; }
                                break;
                            case "IX-EAT":
                                if (!MethodCommon.IsFirmwareFileCheck(strKindKey, this.txtReferenceEAT.Text)) { ret = false; return ret; }
                                break;
                            default:
                                SSCommon.WriteLog("Error::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::kind=[" + strKindKey + "] Nothing");
                                break;
                        }
                    }
                }

                //未選択の場合は警告表示
                if (!ret)
                {
                    // Reached with ret false only when no row was selected, because the failure
                    // paths return earlier.
                    SSCommon.MessageWarning(MessageCommon.MsgWarFWVerUpNotSelect);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// ファームウェア更新選択ファイルチェック処理
        /// </summary>
        /// <param name="ListChkType">選択した機器一覧</param>
        /// <returns>true:1種類以上選択で、存在確認する false:一つも選択されていない or エラー発生</returns>
        private Boolean IsFirmwareFile(List<String> ListChkType)
        {
            // Checks each kind id once, in the order IsFirmwareVersionUp added them.
            // MethodCommon.IsFirmwareFile takes the path first and the id second, the reverse of
            // IsFirmwareFileCheck. An empty path box skips its kind here and an unknown id is only
            // logged; in both cases ret stays true.
            Boolean ret = true;
            try
            {
                for (Int32 i = 0; i < ListChkType.Count; i++)
                {
                    switch (ListChkType[i])
                    {
                        case "IX-MV7":
                            if (this.txtReferenceMV7.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceMV7.Text, ListChkType[i]);
                                // Returns at the first kind whose file fails, so the kinds after
                                // it are not checked.
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-RS":
                            if (this.txtReferenceRS.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceRS.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DV":
                            if (this.txtReferenceDV.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDV.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DVM":
                            if (this.txtReferenceDVM.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDVM.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-SS":
                            if (this.txtReferenceSS.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceSS.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-SPMIC":
                            if (this.txtReferenceSPMIC.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceSPMIC.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IXW-MA":
                            if (this.txtReferenceWMA.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceWMA.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-MV":
                            if (this.txtReferenceMV.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceMV.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DA":
                            if (this.txtReferenceDA.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDA.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-BA":
                            if (this.txtReferenceBA.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceBA.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-EA":
                            if (this.txtReferenceEA.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceEA.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-FA":
                            if (this.txtReferenceFA.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceFA.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-SS-2G":
                            if (this.txtReferenceSS2.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceSS2.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DB":
                            if (this.txtReferenceDB.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDB.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-BB":
                            if (this.txtReferenceBB.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceBB.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DBT":
                            if (this.txtReferenceDBT.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDBT.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-BBT":
                            if (this.txtReferenceBBT.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceBBT.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-MV7T":
                            if (this.txtReferenceMV7T.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceMV7T.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-RST":
                            if (this.txtReferenceRST.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceRST.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-DVT":
                            if (this.txtReferenceDVT.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceDVT.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-SS-2GT":
                            if (this.txtReferenceSS2T.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceSS2T.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        case "IX-EAT":
                            if (this.txtReferenceEAT.Text != String.Empty)
                            {
                                ret = MethodCommon.IsFirmwareFile(this.txtReferenceEAT.Text, ListChkType[i]);
                                if (!ret) return ret;
                            }
                            break;
                        default:
                            SSCommon.WriteLog("Error::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::ListChkType[" + i + "]=[" + ListChkType[i] + "] Nothing");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception counts as a failed check. The error is shown here, so
                // btnUpload_Click just returns.
                ret = false;
                //ログ書き込み
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

            return ret;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool IsTerminalListCheck()
        {
            // Returns true as soon as one row is Checked or TSUnchecked; the loop breaks there. An
            // empty grid, or one with nothing checked, returns false, and btnUpload_Click then
            // shows MsgWarFWVerUpNotSelect.
            Boolean ret = false;
            try
            {
                //================================================================checkbox必須入力チェック
                for (Int32 row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                {
                    CheckEnum val = gdBase.GetCellCheck(row, ListFirmwareVersionUp.COL_SELECT);

                    // チェックが入っている時
                    if (val == CheckEnum.Checked || val == CheckEnum.TSUnchecked)
                    {
                        ret = true;
                    }

                    // checkboxのチェックの有無
                    if (ret)
                    {
                        // 1つ以上チェックがある場合
                        break;
                    }
                    else
                    {
                        // チェック無し
                        continue;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }
        #endregion
        #region □ ファームウェアバージョンアップ(スレッド) 押下時処理
        /// <summary>
        /// 状態変更
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="status">ステータス</param>
        public void ChangeStatus(int row, string status)
        {
            // Must run on the UI thread; VersionUpThread and FirmwareExecCallback reach it through
            // Invoke with ChangeStatusDelegate. It writes only while the cell shows executing or
            // not executed, so finished, failure and certificate-error statuses are final for the
            // run. A row moves from not executed to executing to one result, and
            // m_Grid_CellChanged supplies the colour.
            try
            {
                if (gdBase.GetData(row, ListFirmwareVersionUp.COL_STATUS).TryParseString() == SSConstLanguage.LanguageData.StGridExec ||
                    gdBase.GetData(row, ListFirmwareVersionUp.COL_STATUS).TryParseString() == SSConstLanguage.LanguageData.StGridNotExec)
                {
                    gdBase.SetData(row, ListFirmwareVersionUp.COL_STATUS, status);
                    var wkRange = gdBase.GetCellRange(row, ListFirmwareVersionUp.COL_STATUS);
                    // Selects the updated status cell and passes true as the second argument, so
                    // the row reported most recently is selected and brought into view.
                    gdBase.Select(wkRange, true);
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ファームウェアバージョンアップメイン処理
        /// </summary>
        private void VersionUpThread()
        {
            // Runs on the thread started by btnUpload_Click. It takes over the shared
            // SSCommon.ThreadStatus and sizes the thread pool from iFirmwareUdThreadMax. It then
            // queues one FirmwareExecCallback per checked row, keeping open transfers below the
            // limit, and waits for the list to empty before restoring the pool sizes. Its finally
            // sets the status to STOP and invokes the dialog-closing call, even after an
            // exception.
            try
            {
                String kindKey = String.Empty;
                String termNo = String.Empty;
                String fwFileName = String.Empty;
                TerminalBaseDataList termInfo = null;
                String ipAddress = String.Empty;

                // 成功/失敗の結果を取得
                this.m_Complete = true;

                // The current pool limits are saved so the end of the run can restore them. Only
                // the worker-thread values change; the completion-port values are passed back
                // unchanged.
                int WorkerThreads;
                int CompletionPortThreads;

                int minWorkerThreads;
                int minCompletionPortThreads;

                // 現在設定されているスレッド数を保存
                ThreadPool.GetMaxThreads(out WorkerThreads, out CompletionPortThreads);

                ThreadPool.GetMinThreads(out minWorkerThreads, out minCompletionPortThreads);

                // スレッド実行中
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    // 閉じる処理をする
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }

                // スレッド停止を待つ
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    // If another job held SSCommon.ThreadStatus at RUN, it was asked to close
                    // above. This loop polls every 100 ms until that job reports STOP. Callbacks
                    // still running at that point see CLOSE_REQUEST and skip their transfer.
                    Thread.Sleep(100);
                }

                // スレッドリストクリア
                lock (m_lockThreadCntObject) eThreadCntList.Clear();

                // スレッド稼働中
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;

                // スレッド数が最大値を上回る場合は最大値に指定
                if (minWorkerThreads > MainDataList.SupportData.iFirmwareUdThreadMax)
                {
                    // The minimum is lowered first because ThreadPool.SetMaxThreads refuses,
                    // returning false, a maximum below the current minimum or the processor count.
                    // For example, with iFirmwareUdThreadMax 10, a minimum of 16 worker threads
                    // becomes 10, and then the maximum is set to 20.
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iFirmwareUdThreadMax, CompletionPortThreads);
                }

                // スレッド最大値を再設定
                ThreadPool.SetMaxThreads((MainDataList.SupportData.iFirmwareUdThreadMax * 2), CompletionPortThreads);

                // 有効なセルが選択されている行数分BackGroundWorkerを実行
                for (Int32 chkRow = gdBase.Rows.Fixed; chkRow < gdBase.Rows.Count; chkRow++)
                {
                    // Uses the same selection rule as the checks in btnUpload_Click, and rows are
                    // processed top to bottom.
                    CheckEnum val = gdBase.GetCellCheck(chkRow, ListFirmwareVersionUp.COL_SELECT);

                    if (val == CheckEnum.Checked || val == CheckEnum.TSUnchecked)
                    {
                        //端末番号
                        termNo = gdBase.GetData(chkRow, ListFirmwareVersionUp.COL_NUMBER).TryParseString();
                        // Indexes TerminalBaseList with the number shown in the grid. A number
                        // that is not a key throws, and the catch then ends the loop, so the
                        // remaining rows are not queued.
                        termInfo = MainDataList.TerminalBaseList[termNo];

                        //IPアドレス取得
                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                        {
                            // The address field depends on Transmission: NE_IPV4_SRC_ADDR for
                            // "IPv4" and NE_IPV6_SRC_ADDR for "IPv6". Any other value marks the
                            // row failed and skips it without queuing a transfer.
                            ipAddress = termInfo.TerminalData["NE_IPV4_SRC_ADDR"];
                        }
                        else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                        {
                            ipAddress = termInfo.TerminalData["NE_IPV6_SRC_ADDR"];
                        }
                        else
                        {
                            // 通信方式不正
                            this.Invoke(new ChangeStatusDelegate(ChangeStatus), chkRow, SSConstLanguage.LanguageData.StGridFailure);
                            SSCommon.WriteLog("Error::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + ":: Transmission=[" + MainDataList.SystemData.Transmission + "] NG");
                            continue;
                        }

                        //実行中に更新
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), chkRow, SSConstLanguage.LanguageData.StGridExec);

                        //ファームファイル名
                        kindKey = SSCommon.GetDicsStringKey(this.m_DeviceLabel, gdBase.GetData(chkRow, ListFirmwareVersionUp.COL_KIND).TryParseString());
                        // The kind label in the grid is mapped back to an id, and the path is
                        // taken from that kind's box when the row is queued. An id with no
                        // matching case is logged and queued with an empty path.
                        switch (kindKey)
                        {
                            case "IX-MV7":
                                fwFileName = this.txtReferenceMV7.Text;
                                break;
                            case "IX-RS":
                                fwFileName = this.txtReferenceRS.Text;
                                break;
                            case "IX-DV":
                                fwFileName = this.txtReferenceDV.Text;
                                break;
                            case "IX-DVM":
                                fwFileName = this.txtReferenceDVM.Text;
                                break;
                            case "IX-SS":
                                fwFileName = this.txtReferenceSS.Text;
                                break;
                            case "IX-SPMIC":
                                fwFileName = this.txtReferenceSPMIC.Text;
                                break;
                            case "IXW-MA":
                                fwFileName = this.txtReferenceWMA.Text;
                                break;
                            case "IX-MV":
                                fwFileName = this.txtReferenceMV.Text;
                                break;
                            case "IX-DA":
                                fwFileName = this.txtReferenceDA.Text;
                                break;
                            case "IX-BA":
                                fwFileName = this.txtReferenceBA.Text;
                                break;
                            case "IX-EA":
                                fwFileName = this.txtReferenceEA.Text;
                                break;
                            case "IX-FA":
                                fwFileName = this.txtReferenceFA.Text;
                                break;
                            case "IX-SS-2G":
                                fwFileName = this.txtReferenceSS2.Text;
                                break;
                            case "IX-DB":
                                fwFileName = this.txtReferenceDB.Text;
                                break;
                            case "IX-BB":
                                fwFileName = this.txtReferenceBB.Text;
                                break;
                            case "IX-DBT":
                                fwFileName = this.txtReferenceDBT.Text;
                                break;
                            case "IX-BBT":
                                fwFileName = this.txtReferenceBBT.Text;
                                break;
                            case "IX-MV7T":
                                fwFileName = this.txtReferenceMV7T.Text;
                                break;
                            case "IX-RST":
                                fwFileName = this.txtReferenceRST.Text;
                                break;
                            case "IX-DVT":
                                fwFileName = this.txtReferenceDVT.Text;
                                break;
                            case "IX-SS-2GT":
                                fwFileName = this.txtReferenceSS2T.Text;
                                break;
                            case "IX-EAT":
                                fwFileName = this.txtReferenceEAT.Text;
                                break;
                            default:
                                SSCommon.WriteLog("Error::ListFirmwareVersionUp::" + MethodBase.GetCurrentMethod().Name + ":: strKeyName=[" + kindKey + "] Nothing");
                                fwFileName = String.Empty;
                                break;
                        }

                        //スレッド定義
                        FwUpInfo fwInfo = new FwUpInfo(termNo, fwFileName, ipAddress, chkRow, MainDataList.SupportData.iFirmwareUdThreadMax);

                        // スレッドリスト上限超え中
                        while (eThreadCntList.Count > MainDataList.SupportData.iFirmwareUdThreadMax - 2)
                        {
                            // スレッドが終了するまで少し待つ
                            Thread.Sleep(10);
                        }

                        // スレッドリストにない場合
                        lock (m_lockThreadCntObject)
                        if (!eThreadCntList.Contains(termNo))
                        {
                            // スレッドリストに入れる
                            eThreadCntList.Add(termNo);
                        }

                        // The wait above only lets this row through once the list has
                        // iFirmwareUdThreadMax - 2 entries or fewer, so at most limit - 1
                        // transfers are open at once. With a limit of 10, queuing pauses while 9
                        // are open. The list holds each terminal number once. fwInfo carries its
                        // own copies of the row values, because termNo, fwFileName and ipAddress
                        // are reused for the next row.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.FirmwareExecCallback), fwInfo);
                    }
                }

                //全部OKの処理
                while (eThreadCntList.Count > 0)
                {
                    // Polls every 100 ms until every queued callback has removed its terminal
                    // number; only then are the pool limits restored.
                    System.Threading.Thread.Sleep(100);
                }

                //設定していたスレッドを元に戻しておく。
                ThreadPool.SetMaxThreads(WorkerThreads, CompletionPortThreads);
                // The maximum is restored before the minimum, so the old minimum is never checked
                // against the lowered maximum, which SetMinThreads would refuse.
                ThreadPool.SetMinThreads(minWorkerThreads, minCompletionPortThreads);

            }
            catch (Exception ex)
            {
                //メッセージ表示
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // スレッド終了処理終了
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;

                // ダイアログを閉じる処理（スレッド内からコントロールの処理をしているので注意）
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        /// <summary>
        /// ファームウェア転送完了時の実行関数
        /// </summary>
        /// <param name="fwparam">FwUpInfo：ファームウェアアップ情報</param>
        private void FirmwareExecCallback(object fwparam)
        {
            // ファームウェアアップ情報取得
            ListFirmwareVersionUp.FwUpInfo tarItem = (ListFirmwareVersionUp.FwUpInfo)fwparam;

            // Runs on a thread-pool thread, once per queued terminal. If no close was requested,
            // it calls MethodCommon.IsFirmwareExec with the terminal number, path, address and
            // limit, and reports finished, failure or certificate error through Invoke. A close
            // request skips the transfer and clears m_Complete. The finally always removes the
            // terminal number, so VersionUpThread's waits still end after an exception.
            try
            {
                // スレッド稼働状態が閉じる要求されていないときのみ処理を実行
                // スレッドを閉じる要求されていた場合は、スレッド内の処理はスキップし後処理へ行く
                if (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    bool certificate = false;
                    // IsFirmwareExec sets certificate through ref; it is only read when the call
                    // returns false.
                    if (MethodCommon.IsFirmwareExec(tarItem.m_strTermNo, tarItem.m_strFilePath, tarItem.m_strIPadd, tarItem.m_iThreadMax, ref certificate))
                    {
                        // 完了
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), tarItem.m_Row, SSConstLanguage.LanguageData.StGridFin);
                    }
                    else
                    {
                        // A certificate error gets its own status text and sets
                        // _isNoPrivateKeyFileError. Several pool threads may write these flags,
                        // but callbacks only ever set m_Complete to false and
                        // _isNoPrivateKeyFileError to true. btnUpload_Click reads them after the
                        // dialog closes.
                        string wkStatus = SSConstLanguage.LanguageData.StGridFailure;
                        if (certificate)
                        {
                            //証明書エラー
                            wkStatus = SSConstLanguage.LanguageData.StCertificateError;
                            this._isNoPrivateKeyFileError = true;
                        }
                        // 失敗
                        this.Invoke(new ChangeStatusDelegate(ChangeStatus), tarItem.m_Row, wkStatus);

                        //成功/失敗のフラグ
                        this.m_Complete = false;
                    }
                }
                else
                {
                    //成功/失敗のフラグ
                    this.m_Complete = false;
                }
            }
            catch (Exception fwex)
            {
                //メッセージ表示
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, fwex);
            }
            finally
            {
                //スレッドリスト存在中
                lock (m_lockThreadCntObject)
                if (eThreadCntList.Count > 0)
                {
                    // ファームウェアバージョンアップが完了した端末情報を削除する。
                    if (eThreadCntList.Contains(tarItem.m_strTermNo))
                    {
                        // The Contains test and the removal run under m_lockThreadCntObject, the
                        // same lock VersionUpThread holds when it adds the number.
                        eThreadCntList.Remove(tarItem.m_strTermNo);
                    }
                }
            }
        }
        #endregion
        #endregion
        #region □ スレッド

        /// <summary>
        /// Backing store for the eThreadCntList property, created once when the type is
        /// initialised.
        /// </summary>
        static private List<String> m_ThreadCntList = new List<String>();
        /// <summary>
        /// Static like the list, so every instance of this screen locks the same object.
        /// </summary>
        static private object m_lockThreadCntObject = new object();
        /// <summary>
        /// Holds the terminal numbers of transfers that are queued but not finished.
        /// VersionUpThread adds them and FirmwareExecCallback removes them. The list is static, so
        /// every instance of this screen shares it, and VersionUpThread clears it at the start of
        /// each run. The lock covers getting or replacing the list reference, and Clear, Add,
        /// Contains and Remove on the list. The Count polls in the wait loops run outside it.
        /// </summary>
        static private List<String> eThreadCntList
        {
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

        // ファームウェア転送開始情報
        private class FwUpInfo
        {
            // [IN]端末番号
            public String m_strTermNo;

            // [IN]ファームファイル（パス含む）
            public String m_strFilePath;

            // [IN]IPアドレス
            public String m_strIPadd;

            // [IN]行格納
            public Int32 m_Row;

            // [IN]ネットワーク許容数（タイムアウト値算出に用いる）
            public Int32 m_iThreadMax;

            /// <summary>
            /// One instance is built per queued row and handed to QueueUserWorkItem as the state
            /// object. FirmwareExecCallback casts it back, so each callback works on its own
            /// terminal number, path, address and grid row. m_iThreadMax goes with it to
            /// IsFirmwareExec.
            /// </summary>
            public FwUpInfo(String strTermNo, String strFilePath, String strIPadd, Int32 iRow, Int32 iThreadMax)
            {
                // 端末情報を格納
                m_strTermNo = strTermNo;
                m_strFilePath = strFilePath;
                m_strIPadd = strIPadd;

                // Grid行番号を格納
                m_Row = iRow;

                // ネットワーク許容数（タイムアウト値算出に用いる）
                m_iThreadMax = iThreadMax;
            }
        }
        #endregion
        #region □ デレゲート
        /// <summary>
        /// ステータス変更デレゲート
        /// </summary>
        /// <param name="row"></param>
        /// <param name="status"></param>
        public delegate void ChangeStatusDelegate(int row, string status);
        #endregion

        /// <summary>
        /// コントロールのスクロール位置をリセット
        /// </summary>
        public void SetScrollPosition()
        {
            // Public entry point that moves the screen's auto-scroll position back to the top-left
            // corner and moves focus to the title label. Unlike most handlers here, it shows the
            // error and then also rethrows it to the caller.
            try
            {
                this.AutoScrollPosition = new Point(0, 0);
                lblMainTitle.Focus();//フォーカスを移す
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// selectKindからファーム更新対象端末タイプ名を取得します
        /// </summary>
        /// <param name="selectKind"></param>
        /// <returns></returns>
        private string GetFirmwareDeviceTypeName(SelectKind selectKind)
        {
            // Returns the kind's label as shown on screen, which InitializeFontAndLabelText took
            // from m_DeviceLabel, so error messages name the kind the way the screen does. A value
            // outside the enum throws ArgumentOutOfRangeException; in DirectryRefrence that is
            // logged and rethrown to the button handler, which shows it.
            switch (selectKind)
            {
                case SelectKind.MV7:
                    return this.lblKindMV7.Text;
                case SelectKind.RS:
                    return this.lblKindRS.Text;
                case SelectKind.DV:
                    return this.lblKindDV.Text;
                case SelectKind.DVM:
                    return this.lblKindDVM.Text;
                case SelectKind.SS:
                    return this.lblKindSS.Text;
                case SelectKind.SPMIC:
                    return this.lblKindSPMIC.Text;
                case SelectKind.WMA:
                    return this.lblKindWMA.Text;
                case SelectKind.MV:
                    return this.lblKindMV.Text;
                case SelectKind.DA:
                    return this.lblKindDA.Text;
                case SelectKind.BA:
                    return this.lblKindBA.Text;
                case SelectKind.DB:
                    return this.lblKindDB.Text;
                case SelectKind.BB:
                    return this.lblKindBB.Text;
                case SelectKind.EA:
                    return this.lblKindEA.Text;
                case SelectKind.FA:
                    return this.lblKindFA.Text;
                case SelectKind.SS2:
                    return this.lblKindSS2.Text;
                case SelectKind.DBT:
                    return this.lblKindDBT.Text;
                case SelectKind.BBT:
                    return this.lblKindBBT.Text;
                case SelectKind.MV7T:
                    return this.lblKindMV7T.Text;
                case SelectKind.RST:
                    return this.lblKindRST.Text;
                case SelectKind.DVT:
                    return this.lblKindDVT.Text;
                case SelectKind.SS2T:
                    return this.lblKindSS2T.Text;
                case SelectKind.EAT:
                    return this.lblKindEAT.Text;
                default:
                    throw new System.ArgumentOutOfRangeException("selectKind",System.Convert.ToString(selectKind));
            }
        }

        /// <summary>
        /// このデザイナー型で使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is when Dispose() was
            // called directly. The base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListFirmwareVersionUp));
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.btnReferenceDA = new System.Windows.Forms.Button();
            this.txtReferenceDA = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.txtReferenceBA = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceBA = new System.Windows.Forms.Button();
            this.txtReferenceMV = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceMV = new System.Windows.Forms.Button();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblUpdateSelect = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.lblKindSelect = new System.Windows.Forms.Label();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.lblKindMV = new System.Windows.Forms.Label();
            this.lblKindBA = new System.Windows.Forms.Label();
            this.lblKindDA = new System.Windows.Forms.Label();
            this.lblFileSelect = new System.Windows.Forms.Label();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblKindRS = new System.Windows.Forms.Label();
            this.lblKindWMA = new System.Windows.Forms.Label();
            this.lblKindMV7 = new System.Windows.Forms.Label();
            this.txtReferenceMV7 = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceMV7 = new System.Windows.Forms.Button();
            this.txtReferenceWMA = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceWMA = new System.Windows.Forms.Button();
            this.txtReferenceRS = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceRS = new System.Windows.Forms.Button();
            this.lblKindDV = new System.Windows.Forms.Label();
            this.lblKindSS = new System.Windows.Forms.Label();
            this.lblKindSPMIC = new System.Windows.Forms.Label();
            this.txtReferenceSPMIC = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceSPMIC = new System.Windows.Forms.Button();
            this.txtReferenceSS = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceSS = new System.Windows.Forms.Button();
            this.txtReferenceDV = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceDV = new System.Windows.Forms.Button();
            this.lblKindFA = new System.Windows.Forms.Label();
            this.lblKindSS2 = new System.Windows.Forms.Label();
            this.txtReferenceSS2 = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceSS2 = new System.Windows.Forms.Button();
            this.txtReferenceFA = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceFA = new System.Windows.Forms.Button();
            this.lblKindEA = new System.Windows.Forms.Label();
            this.txtReferenceEA = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceEA = new System.Windows.Forms.Button();
            this.lblInputRequired = new System.Windows.Forms.Label();
            this.lblFirmVersionNotes = new System.Windows.Forms.Label();
            this.lblKindDVM = new System.Windows.Forms.Label();
            this.txtReferenceDVM = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceDVM = new System.Windows.Forms.Button();
            this.grpFileList = new System.Windows.Forms.GroupBox();
            this.pnlFileList = new System.Windows.Forms.Panel();
            this.lblKindBB = new System.Windows.Forms.Label();
            this.txtReferenceBB = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceBB = new System.Windows.Forms.Button();
            this.lblKindDB = new System.Windows.Forms.Label();
            this.txtReferenceDB = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceDB = new System.Windows.Forms.Button();
            this.lblKindEAT = new System.Windows.Forms.Label();
            this.txtReferenceEAT = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceEAT = new System.Windows.Forms.Button();
            this.lblKindSS2T = new System.Windows.Forms.Label();
            this.txtReferenceSS2T = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceSS2T = new System.Windows.Forms.Button();
            this.lblKindDBT = new System.Windows.Forms.Label();
            this.btnReferenceRST = new System.Windows.Forms.Button();
            this.txtReferenceRST = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceDVT = new System.Windows.Forms.Button();
            this.txtReferenceDVT = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.btnReferenceMV7T = new System.Windows.Forms.Button();
            this.txtReferenceMV7T = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblKindMV7T = new System.Windows.Forms.Label();
            this.lblKindDVT = new System.Windows.Forms.Label();
            this.lblKindRST = new System.Windows.Forms.Label();
            this.btnReferenceBBT = new System.Windows.Forms.Button();
            this.txtReferenceBBT = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.txtReferenceDBT = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblKindBBT = new System.Windows.Forms.Label();
            this.btnReferenceDBT = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.grpFileList.SuspendLayout();
            this.pnlFileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(921, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(950, 884);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // btnReferenceDA
            // 
            this.btnReferenceDA.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDA.Location = new System.Drawing.Point(804, 314);
            this.btnReferenceDA.Name = "btnReferenceDA";
            this.btnReferenceDA.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDA.TabIndex = 38;
            this.btnReferenceDA.Text = "参照";
            this.btnReferenceDA.UseVisualStyleBackColor = false;
            // 
            // txtReferenceDA
            // 
            this.txtReferenceDA.InputMask = "";
            this.txtReferenceDA.KeyName = "";
            this.txtReferenceDA.Location = new System.Drawing.Point(178, 316);
            this.txtReferenceDA.Name = "txtReferenceDA";
            this.txtReferenceDA.ReadOnly = true;
            this.txtReferenceDA.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDA.TabIndex = 37;
            this.txtReferenceDA.TabStop = false;
            // 
            // txtReferenceBA
            // 
            this.txtReferenceBA.InputMask = "";
            this.txtReferenceBA.KeyName = "";
            this.txtReferenceBA.Location = new System.Drawing.Point(178, 344);
            this.txtReferenceBA.Name = "txtReferenceBA";
            this.txtReferenceBA.ReadOnly = true;
            this.txtReferenceBA.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceBA.TabIndex = 40;
            this.txtReferenceBA.TabStop = false;
            // 
            // btnReferenceBA
            // 
            this.btnReferenceBA.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceBA.Location = new System.Drawing.Point(804, 342);
            this.btnReferenceBA.Name = "btnReferenceBA";
            this.btnReferenceBA.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceBA.TabIndex = 41;
            this.btnReferenceBA.Tag = "";
            this.btnReferenceBA.Text = "参照";
            this.btnReferenceBA.UseVisualStyleBackColor = false;
            // 
            // txtReferenceMV
            // 
            this.txtReferenceMV.InputMask = "";
            this.txtReferenceMV.KeyName = "";
            this.txtReferenceMV.Location = new System.Drawing.Point(178, 288);
            this.txtReferenceMV.Name = "txtReferenceMV";
            this.txtReferenceMV.ReadOnly = true;
            this.txtReferenceMV.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceMV.TabIndex = 34;
            this.txtReferenceMV.TabStop = false;
            // 
            // btnReferenceMV
            // 
            this.btnReferenceMV.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceMV.Location = new System.Drawing.Point(804, 286);
            this.btnReferenceMV.Name = "btnReferenceMV";
            this.btnReferenceMV.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceMV.TabIndex = 35;
            this.btnReferenceMV.Text = "参照";
            this.btnReferenceMV.UseVisualStyleBackColor = false;
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMainTitle.Location = new System.Drawing.Point(17, 17);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(917, 43);
            this.lblMainTitle.TabIndex = 1;
            this.lblMainTitle.Text = "ﾌｧｰﾑｳｪｱのﾊﾞｰｼﾞｮﾝｱｯﾌﾟ";
            this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpdateSelect
            // 
            this.lblUpdateSelect.AutoSize = true;
            this.lblUpdateSelect.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpdateSelect.Location = new System.Drawing.Point(21, 494);
            this.lblUpdateSelect.Name = "lblUpdateSelect";
            this.lblUpdateSelect.Size = new System.Drawing.Size(196, 12);
            this.lblUpdateSelect.TabIndex = 42;
            this.lblUpdateSelect.Text = "以下の全端末のﾌｧｰﾑｳｪｱを更新します";
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(11, 539);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(892, 20);
            this.lblTerList.TabIndex = 44;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Location = new System.Drawing.Point(780, 841);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(156, 40);
            this.btnUpload.TabIndex = 51;
            this.btnUpload.Text = "更新";
            this.btnUpload.UseVisualStyleBackColor = false;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(11, 808);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 48;
            // 
            // lblKindSelect
            // 
            this.lblKindSelect.AutoSize = true;
            this.lblKindSelect.Location = new System.Drawing.Point(12, 788);
            this.lblKindSelect.Name = "lblKindSelect";
            this.lblKindSelect.Size = new System.Drawing.Size(180, 12);
            this.lblKindSelect.TabIndex = 47;
            this.lblKindSelect.Text = "一括選択する機種を選択してください";
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(228, 807);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(163, 25);
            this.btnAllSelect.TabIndex = 49;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(391, 807);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(163, 25);
            this.btnAllRelease.TabIndex = 50;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // lblKindMV
            // 
            this.lblKindMV.AutoSize = true;
            this.lblKindMV.Location = new System.Drawing.Point(19, 287);
            this.lblKindMV.Name = "lblKindMV";
            this.lblKindMV.Size = new System.Drawing.Size(72, 12);
            this.lblKindMV.TabIndex = 33;
            this.lblKindMV.Text = "ｲﾝﾀｰﾎﾝ端末";
            // 
            // lblKindBA
            // 
            this.lblKindBA.AutoSize = true;
            this.lblKindBA.Location = new System.Drawing.Point(19, 343);
            this.lblKindBA.Name = "lblKindBA";
            this.lblKindBA.Size = new System.Drawing.Size(60, 12);
            this.lblKindBA.TabIndex = 39;
            this.lblKindBA.Text = "ﾄﾞｱﾎﾝ端末";
            // 
            // lblKindDA
            // 
            this.lblKindDA.AutoSize = true;
            this.lblKindDA.Location = new System.Drawing.Point(19, 315);
            this.lblKindDA.Name = "lblKindDA";
            this.lblKindDA.Size = new System.Drawing.Size(92, 12);
            this.lblKindDA.TabIndex = 36;
            this.lblKindDA.Text = "ｶﾒﾗ付ﾄﾞｱﾎﾝ端末";
            // 
            // lblFileSelect
            // 
            this.lblFileSelect.AutoSize = true;
            this.lblFileSelect.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblFileSelect.Location = new System.Drawing.Point(21, 77);
            this.lblFileSelect.Name = "lblFileSelect";
            this.lblFileSelect.Size = new System.Drawing.Size(181, 12);
            this.lblFileSelect.TabIndex = 2;
            this.lblFileSelect.Text = "ﾊﾞｰｼﾞｮﾝｱｯﾌﾟﾌｧｲﾙを選択してください";
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(11, 559);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 2;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 2;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(912, 220);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 46;
            // 
            // lblKindRS
            // 
            this.lblKindRS.AutoSize = true;
            this.lblKindRS.Location = new System.Drawing.Point(19, 35);
            this.lblKindRS.Name = "lblKindRS";
            this.lblKindRS.Size = new System.Drawing.Size(65, 12);
            this.lblKindRS.TabIndex = 6;
            this.lblKindRS.Text = "受話器端末";
            // 
            // lblKindWMA
            // 
            this.lblKindWMA.AutoSize = true;
            this.lblKindWMA.Location = new System.Drawing.Point(19, 259);
            this.lblKindWMA.Name = "lblKindWMA";
            this.lblKindWMA.Size = new System.Drawing.Size(81, 12);
            this.lblKindWMA.TabIndex = 30;
            this.lblKindWMA.Text = "多目的ｱﾀﾞﾌﾟﾀｰ";
            // 
            // lblKindMV7
            // 
            this.lblKindMV7.AutoSize = true;
            this.lblKindMV7.Location = new System.Drawing.Point(19, 7);
            this.lblKindMV7.Name = "lblKindMV7";
            this.lblKindMV7.Size = new System.Drawing.Size(47, 12);
            this.lblKindMV7.TabIndex = 3;
            this.lblKindMV7.Text = "7型端末";
            // 
            // txtReferenceMV7
            // 
            this.txtReferenceMV7.InputMask = "";
            this.txtReferenceMV7.KeyName = "";
            this.txtReferenceMV7.Location = new System.Drawing.Point(178, 8);
            this.txtReferenceMV7.Name = "txtReferenceMV7";
            this.txtReferenceMV7.ReadOnly = true;
            this.txtReferenceMV7.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceMV7.TabIndex = 4;
            this.txtReferenceMV7.TabStop = false;
            // 
            // btnReferenceMV7
            // 
            this.btnReferenceMV7.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceMV7.Location = new System.Drawing.Point(804, 6);
            this.btnReferenceMV7.Name = "btnReferenceMV7";
            this.btnReferenceMV7.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceMV7.TabIndex = 5;
            this.btnReferenceMV7.Text = "参照";
            this.btnReferenceMV7.UseVisualStyleBackColor = false;
            // 
            // txtReferenceWMA
            // 
            this.txtReferenceWMA.InputMask = "";
            this.txtReferenceWMA.KeyName = "";
            this.txtReferenceWMA.Location = new System.Drawing.Point(178, 260);
            this.txtReferenceWMA.Name = "txtReferenceWMA";
            this.txtReferenceWMA.ReadOnly = true;
            this.txtReferenceWMA.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceWMA.TabIndex = 31;
            this.txtReferenceWMA.TabStop = false;
            // 
            // btnReferenceWMA
            // 
            this.btnReferenceWMA.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceWMA.Location = new System.Drawing.Point(804, 258);
            this.btnReferenceWMA.Name = "btnReferenceWMA";
            this.btnReferenceWMA.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceWMA.TabIndex = 32;
            this.btnReferenceWMA.Text = "参照";
            this.btnReferenceWMA.UseVisualStyleBackColor = false;
            // 
            // txtReferenceRS
            // 
            this.txtReferenceRS.InputMask = "";
            this.txtReferenceRS.KeyName = "";
            this.txtReferenceRS.Location = new System.Drawing.Point(178, 36);
            this.txtReferenceRS.Name = "txtReferenceRS";
            this.txtReferenceRS.ReadOnly = true;
            this.txtReferenceRS.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceRS.TabIndex = 7;
            this.txtReferenceRS.TabStop = false;
            // 
            // btnReferenceRS
            // 
            this.btnReferenceRS.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceRS.Location = new System.Drawing.Point(804, 34);
            this.btnReferenceRS.Name = "btnReferenceRS";
            this.btnReferenceRS.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceRS.TabIndex = 8;
            this.btnReferenceRS.Text = "参照";
            this.btnReferenceRS.UseVisualStyleBackColor = false;
            // 
            // lblKindDV
            // 
            this.lblKindDV.AutoSize = true;
            this.lblKindDV.Location = new System.Drawing.Point(19, 63);
            this.lblKindDV.Name = "lblKindDV";
            this.lblKindDV.Size = new System.Drawing.Size(120, 12);
            this.lblKindDV.TabIndex = 9;
            this.lblKindDV.Text = "ﾊﾞﾝﾀﾞﾙ対応ｶﾒﾗ付端末";
            // 
            // lblKindSS
            // 
            this.lblKindSS.AutoSize = true;
            this.lblKindSS.Location = new System.Drawing.Point(19, 119);
            this.lblKindSS.Name = "lblKindSS";
            this.lblKindSS.Size = new System.Drawing.Size(112, 12);
            this.lblKindSS.TabIndex = 15;
            this.lblKindSS.Text = "ﾊﾞﾝﾀﾞﾙ対応音声端末";
            // 
            // lblKindSPMIC
            // 
            this.lblKindSPMIC.AutoSize = true;
            this.lblKindSPMIC.Location = new System.Drawing.Point(19, 231);
            this.lblKindSPMIC.Name = "lblKindSPMIC";
            this.lblKindSPMIC.Size = new System.Drawing.Size(89, 12);
            this.lblKindSPMIC.TabIndex = 27;
            this.lblKindSPMIC.Text = "ｽﾋﾟｰｶｰﾏｲｸ端末";
            // 
            // txtReferenceSPMIC
            // 
            this.txtReferenceSPMIC.InputMask = "";
            this.txtReferenceSPMIC.KeyName = "";
            this.txtReferenceSPMIC.Location = new System.Drawing.Point(178, 232);
            this.txtReferenceSPMIC.Name = "txtReferenceSPMIC";
            this.txtReferenceSPMIC.ReadOnly = true;
            this.txtReferenceSPMIC.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceSPMIC.TabIndex = 28;
            this.txtReferenceSPMIC.TabStop = false;
            // 
            // btnReferenceSPMIC
            // 
            this.btnReferenceSPMIC.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceSPMIC.Location = new System.Drawing.Point(804, 230);
            this.btnReferenceSPMIC.Name = "btnReferenceSPMIC";
            this.btnReferenceSPMIC.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceSPMIC.TabIndex = 29;
            this.btnReferenceSPMIC.Text = "参照";
            this.btnReferenceSPMIC.UseVisualStyleBackColor = false;
            // 
            // txtReferenceSS
            // 
            this.txtReferenceSS.InputMask = "";
            this.txtReferenceSS.KeyName = "";
            this.txtReferenceSS.Location = new System.Drawing.Point(178, 120);
            this.txtReferenceSS.Name = "txtReferenceSS";
            this.txtReferenceSS.ReadOnly = true;
            this.txtReferenceSS.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceSS.TabIndex = 16;
            this.txtReferenceSS.TabStop = false;
            // 
            // btnReferenceSS
            // 
            this.btnReferenceSS.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceSS.Location = new System.Drawing.Point(804, 118);
            this.btnReferenceSS.Name = "btnReferenceSS";
            this.btnReferenceSS.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceSS.TabIndex = 17;
            this.btnReferenceSS.Text = "参照";
            this.btnReferenceSS.UseVisualStyleBackColor = false;
            // 
            // txtReferenceDV
            // 
            this.txtReferenceDV.InputMask = "";
            this.txtReferenceDV.KeyName = "";
            this.txtReferenceDV.Location = new System.Drawing.Point(178, 64);
            this.txtReferenceDV.Name = "txtReferenceDV";
            this.txtReferenceDV.ReadOnly = true;
            this.txtReferenceDV.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDV.TabIndex = 10;
            this.txtReferenceDV.TabStop = false;
            // 
            // btnReferenceDV
            // 
            this.btnReferenceDV.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDV.Location = new System.Drawing.Point(804, 62);
            this.btnReferenceDV.Name = "btnReferenceDV";
            this.btnReferenceDV.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDV.TabIndex = 11;
            this.btnReferenceDV.Text = "参照";
            this.btnReferenceDV.UseVisualStyleBackColor = false;
            // 
            // lblKindFA
            // 
            this.lblKindFA.AutoSize = true;
            this.lblKindFA.Location = new System.Drawing.Point(19, 175);
            this.lblKindFA.Name = "lblKindFA";
            this.lblKindFA.Size = new System.Drawing.Size(77, 12);
            this.lblKindFA.TabIndex = 21;
            this.lblKindFA.Text = "薄型音声端末";
            // 
            // lblKindSS2
            // 
            this.lblKindSS2.AutoSize = true;
            this.lblKindSS2.Location = new System.Drawing.Point(19, 203);
            this.lblKindSS2.Name = "lblKindSS2";
            this.lblKindSS2.Size = new System.Drawing.Size(95, 12);
            this.lblKindSS2.TabIndex = 24;
            this.lblKindSS2.Text = "2個用埋込型端末";
            // 
            // txtReferenceSS2
            // 
            this.txtReferenceSS2.InputMask = "";
            this.txtReferenceSS2.KeyName = "";
            this.txtReferenceSS2.Location = new System.Drawing.Point(178, 204);
            this.txtReferenceSS2.Name = "txtReferenceSS2";
            this.txtReferenceSS2.ReadOnly = true;
            this.txtReferenceSS2.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceSS2.TabIndex = 25;
            this.txtReferenceSS2.TabStop = false;
            // 
            // btnReferenceSS2
            // 
            this.btnReferenceSS2.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceSS2.Location = new System.Drawing.Point(804, 202);
            this.btnReferenceSS2.Name = "btnReferenceSS2";
            this.btnReferenceSS2.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceSS2.TabIndex = 26;
            this.btnReferenceSS2.Text = "参照";
            this.btnReferenceSS2.UseVisualStyleBackColor = false;
            // 
            // txtReferenceFA
            // 
            this.txtReferenceFA.InputMask = "";
            this.txtReferenceFA.KeyName = "";
            this.txtReferenceFA.Location = new System.Drawing.Point(178, 176);
            this.txtReferenceFA.Name = "txtReferenceFA";
            this.txtReferenceFA.ReadOnly = true;
            this.txtReferenceFA.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceFA.TabIndex = 22;
            this.txtReferenceFA.TabStop = false;
            // 
            // btnReferenceFA
            // 
            this.btnReferenceFA.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceFA.Location = new System.Drawing.Point(804, 174);
            this.btnReferenceFA.Name = "btnReferenceFA";
            this.btnReferenceFA.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceFA.TabIndex = 23;
            this.btnReferenceFA.Text = "参照";
            this.btnReferenceFA.UseVisualStyleBackColor = false;
            // 
            // lblKindEA
            // 
            this.lblKindEA.AutoSize = true;
            this.lblKindEA.Location = new System.Drawing.Point(19, 147);
            this.lblKindEA.Name = "lblKindEA";
            this.lblKindEA.Size = new System.Drawing.Size(85, 12);
            this.lblKindEA.TabIndex = 18;
            this.lblKindEA.Text = "薄型ｶﾒﾗ付端末";
            // 
            // txtReferenceEA
            // 
            this.txtReferenceEA.InputMask = "";
            this.txtReferenceEA.KeyName = "";
            this.txtReferenceEA.Location = new System.Drawing.Point(178, 148);
            this.txtReferenceEA.Name = "txtReferenceEA";
            this.txtReferenceEA.ReadOnly = true;
            this.txtReferenceEA.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceEA.TabIndex = 19;
            this.txtReferenceEA.TabStop = false;
            // 
            // btnReferenceEA
            // 
            this.btnReferenceEA.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceEA.Location = new System.Drawing.Point(804, 146);
            this.btnReferenceEA.Name = "btnReferenceEA";
            this.btnReferenceEA.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceEA.TabIndex = 20;
            this.btnReferenceEA.Text = "参照";
            this.btnReferenceEA.UseVisualStyleBackColor = false;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(715, 545);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 45;
            this.lblInputRequired.Text = "label1";
            // 
            // lblFirmVersionNotes
            // 
            this.lblFirmVersionNotes.AutoSize = true;
            this.lblFirmVersionNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFirmVersionNotes.Location = new System.Drawing.Point(21, 516);
            this.lblFirmVersionNotes.Name = "lblFirmVersionNotes";
            this.lblFirmVersionNotes.Size = new System.Drawing.Size(425, 12);
            this.lblFirmVersionNotes.TabIndex = 43;
            this.lblFirmVersionNotes.Text = "端末のﾌｧｰﾑｳｪｱのﾊﾞｰｼﾞｮﾝは、ﾂｰﾙ(T)-端末検索を実行すると表示することができます。";
            // 
            // lblKindDVM
            // 
            this.lblKindDVM.AutoSize = true;
            this.lblKindDVM.Location = new System.Drawing.Point(19, 91);
            this.lblKindDVM.Name = "lblKindDVM";
            this.lblKindDVM.Size = new System.Drawing.Size(85, 12);
            this.lblKindDVM.TabIndex = 12;
            this.lblKindDVM.Text = "薄型ｶﾒﾗ付端末";
            // 
            // txtReferenceDVM
            // 
            this.txtReferenceDVM.InputMask = "";
            this.txtReferenceDVM.KeyName = "";
            this.txtReferenceDVM.Location = new System.Drawing.Point(178, 92);
            this.txtReferenceDVM.Name = "txtReferenceDVM";
            this.txtReferenceDVM.ReadOnly = true;
            this.txtReferenceDVM.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDVM.TabIndex = 13;
            this.txtReferenceDVM.TabStop = false;
            // 
            // btnReferenceDVM
            // 
            this.btnReferenceDVM.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDVM.Location = new System.Drawing.Point(804, 90);
            this.btnReferenceDVM.Name = "btnReferenceDVM";
            this.btnReferenceDVM.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDVM.TabIndex = 14;
            this.btnReferenceDVM.Text = "参照";
            this.btnReferenceDVM.UseVisualStyleBackColor = false;
            // 
            // grpFileList
            // 
            this.grpFileList.Controls.Add(this.pnlFileList);
            this.grpFileList.Location = new System.Drawing.Point(11, 92);
            this.grpFileList.Name = "grpFileList";
            this.grpFileList.Size = new System.Drawing.Size(925, 389);
            this.grpFileList.TabIndex = 52;
            this.grpFileList.TabStop = false;
            // 
            // pnlFileList
            // 
            this.pnlFileList.AutoScroll = true;
            this.pnlFileList.Controls.Add(this.lblKindEAT);
            this.pnlFileList.Controls.Add(this.txtReferenceEAT);
            this.pnlFileList.Controls.Add(this.btnReferenceEAT);
            this.pnlFileList.Controls.Add(this.lblKindSS2T);
            this.pnlFileList.Controls.Add(this.txtReferenceSS2T);
            this.pnlFileList.Controls.Add(this.btnReferenceSS2T);
            this.pnlFileList.Controls.Add(this.lblKindDBT);
            this.pnlFileList.Controls.Add(this.btnReferenceRST);
            this.pnlFileList.Controls.Add(this.txtReferenceRST);
            this.pnlFileList.Controls.Add(this.btnReferenceDVT);
            this.pnlFileList.Controls.Add(this.txtReferenceDVT);
            this.pnlFileList.Controls.Add(this.btnReferenceMV7T);
            this.pnlFileList.Controls.Add(this.txtReferenceMV7T);
            this.pnlFileList.Controls.Add(this.lblKindMV7T);
            this.pnlFileList.Controls.Add(this.lblKindDVT);
            this.pnlFileList.Controls.Add(this.lblKindRST);
            this.pnlFileList.Controls.Add(this.btnReferenceBBT);
            this.pnlFileList.Controls.Add(this.txtReferenceBBT);
            this.pnlFileList.Controls.Add(this.txtReferenceDBT);
            this.pnlFileList.Controls.Add(this.lblKindBBT);
            this.pnlFileList.Controls.Add(this.btnReferenceDBT);
            this.pnlFileList.Controls.Add(this.lblKindBB);
            this.pnlFileList.Controls.Add(this.txtReferenceBB);
            this.pnlFileList.Controls.Add(this.btnReferenceBB);
            this.pnlFileList.Controls.Add(this.lblKindDB);
            this.pnlFileList.Controls.Add(this.txtReferenceDB);
            this.pnlFileList.Controls.Add(this.btnReferenceDB);
            this.pnlFileList.Controls.Add(this.btnReferenceDVM);
            this.pnlFileList.Controls.Add(this.lblKindSPMIC);
            this.pnlFileList.Controls.Add(this.txtReferenceDVM);
            this.pnlFileList.Controls.Add(this.btnReferenceDA);
            this.pnlFileList.Controls.Add(this.lblKindDVM);
            this.pnlFileList.Controls.Add(this.txtReferenceDA);
            this.pnlFileList.Controls.Add(this.btnReferenceBA);
            this.pnlFileList.Controls.Add(this.txtReferenceBA);
            this.pnlFileList.Controls.Add(this.lblKindFA);
            this.pnlFileList.Controls.Add(this.btnReferenceMV);
            this.pnlFileList.Controls.Add(this.lblKindSS2);
            this.pnlFileList.Controls.Add(this.txtReferenceMV);
            this.pnlFileList.Controls.Add(this.txtReferenceSS2);
            this.pnlFileList.Controls.Add(this.lblKindMV);
            this.pnlFileList.Controls.Add(this.btnReferenceSS2);
            this.pnlFileList.Controls.Add(this.lblKindBA);
            this.pnlFileList.Controls.Add(this.txtReferenceFA);
            this.pnlFileList.Controls.Add(this.lblKindDA);
            this.pnlFileList.Controls.Add(this.btnReferenceFA);
            this.pnlFileList.Controls.Add(this.btnReferenceRS);
            this.pnlFileList.Controls.Add(this.lblKindEA);
            this.pnlFileList.Controls.Add(this.txtReferenceRS);
            this.pnlFileList.Controls.Add(this.txtReferenceEA);
            this.pnlFileList.Controls.Add(this.btnReferenceWMA);
            this.pnlFileList.Controls.Add(this.btnReferenceEA);
            this.pnlFileList.Controls.Add(this.txtReferenceWMA);
            this.pnlFileList.Controls.Add(this.lblKindDV);
            this.pnlFileList.Controls.Add(this.btnReferenceMV7);
            this.pnlFileList.Controls.Add(this.lblKindSS);
            this.pnlFileList.Controls.Add(this.txtReferenceMV7);
            this.pnlFileList.Controls.Add(this.lblKindMV7);
            this.pnlFileList.Controls.Add(this.txtReferenceSPMIC);
            this.pnlFileList.Controls.Add(this.lblKindWMA);
            this.pnlFileList.Controls.Add(this.btnReferenceSPMIC);
            this.pnlFileList.Controls.Add(this.lblKindRS);
            this.pnlFileList.Controls.Add(this.txtReferenceSS);
            this.pnlFileList.Controls.Add(this.btnReferenceDV);
            this.pnlFileList.Controls.Add(this.btnReferenceSS);
            this.pnlFileList.Controls.Add(this.txtReferenceDV);
            this.pnlFileList.Location = new System.Drawing.Point(6, 9);
            this.pnlFileList.Name = "pnlFileList";
            this.pnlFileList.Size = new System.Drawing.Size(913, 374);
            this.pnlFileList.TabIndex = 0;
            // 
            // lblKindBB
            // 
            this.lblKindBB.AutoSize = true;
            this.lblKindBB.Location = new System.Drawing.Point(19, 399);
            this.lblKindBB.Name = "lblKindBB";
            this.lblKindBB.Size = new System.Drawing.Size(37, 12);
            this.lblKindBB.TabIndex = 45;
            this.lblKindBB.Text = "IX-BB";
            // 
            // txtReferenceBB
            // 
            this.txtReferenceBB.InputMask = "";
            this.txtReferenceBB.KeyName = "";
            this.txtReferenceBB.Location = new System.Drawing.Point(178, 400);
            this.txtReferenceBB.Name = "txtReferenceBB";
            this.txtReferenceBB.ReadOnly = true;
            this.txtReferenceBB.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceBB.TabIndex = 46;
            this.txtReferenceBB.TabStop = false;
            // 
            // btnReferenceBB
            // 
            this.btnReferenceBB.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceBB.Location = new System.Drawing.Point(804, 398);
            this.btnReferenceBB.Name = "btnReferenceBB";
            this.btnReferenceBB.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceBB.TabIndex = 47;
            this.btnReferenceBB.Text = "参照";
            this.btnReferenceBB.UseVisualStyleBackColor = false;
            // 
            // lblKindDB
            // 
            this.lblKindDB.AutoSize = true;
            this.lblKindDB.Location = new System.Drawing.Point(19, 371);
            this.lblKindDB.Name = "lblKindDB";
            this.lblKindDB.Size = new System.Drawing.Size(37, 12);
            this.lblKindDB.TabIndex = 42;
            this.lblKindDB.Text = "IX-DB";
            // 
            // txtReferenceDB
            // 
            this.txtReferenceDB.InputMask = "";
            this.txtReferenceDB.KeyName = "";
            this.txtReferenceDB.Location = new System.Drawing.Point(178, 372);
            this.txtReferenceDB.Name = "txtReferenceDB";
            this.txtReferenceDB.ReadOnly = true;
            this.txtReferenceDB.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDB.TabIndex = 43;
            this.txtReferenceDB.TabStop = false;
            // 
            // btnReferenceDB
            // 
            this.btnReferenceDB.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDB.Location = new System.Drawing.Point(804, 370);
            this.btnReferenceDB.Name = "btnReferenceDB";
            this.btnReferenceDB.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDB.TabIndex = 44;
            this.btnReferenceDB.Text = "参照";
            this.btnReferenceDB.UseVisualStyleBackColor = false;
            // 
            // lblKindEAT
            // 
            this.lblKindEAT.AutoSize = true;
            this.lblKindEAT.Location = new System.Drawing.Point(19, 595);
            this.lblKindEAT.Name = "lblKindEAT";
            this.lblKindEAT.Size = new System.Drawing.Size(43, 12);
            this.lblKindEAT.TabIndex = 66;
            this.lblKindEAT.Text = "IX-EAT";
            // 
            // txtReferenceEAT
            // 
            this.txtReferenceEAT.InputMask = "";
            this.txtReferenceEAT.KeyName = "";
            this.txtReferenceEAT.Location = new System.Drawing.Point(178, 596);
            this.txtReferenceEAT.Name = "txtReferenceEAT";
            this.txtReferenceEAT.ReadOnly = true;
            this.txtReferenceEAT.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceEAT.TabIndex = 67;
            this.txtReferenceEAT.TabStop = false;
            // 
            // btnReferenceEAT
            // 
            this.btnReferenceEAT.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceEAT.Location = new System.Drawing.Point(804, 594);
            this.btnReferenceEAT.Name = "btnReferenceEAT";
            this.btnReferenceEAT.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceEAT.TabIndex = 68;
            this.btnReferenceEAT.Text = "参照";
            this.btnReferenceEAT.UseVisualStyleBackColor = false;
            // 
            // lblKindSS2T
            // 
            this.lblKindSS2T.AutoSize = true;
            this.lblKindSS2T.Location = new System.Drawing.Point(19, 567);
            this.lblKindSS2T.Name = "lblKindSS2T";
            this.lblKindSS2T.Size = new System.Drawing.Size(62, 12);
            this.lblKindSS2T.TabIndex = 63;
            this.lblKindSS2T.Text = "IX-SS-2GT";
            // 
            // txtReferenceSS2T
            // 
            this.txtReferenceSS2T.InputMask = "";
            this.txtReferenceSS2T.KeyName = "";
            this.txtReferenceSS2T.Location = new System.Drawing.Point(178, 568);
            this.txtReferenceSS2T.Name = "txtReferenceSS2T";
            this.txtReferenceSS2T.ReadOnly = true;
            this.txtReferenceSS2T.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceSS2T.TabIndex = 64;
            this.txtReferenceSS2T.TabStop = false;
            // 
            // btnReferenceSS2T
            // 
            this.btnReferenceSS2T.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceSS2T.Location = new System.Drawing.Point(804, 566);
            this.btnReferenceSS2T.Name = "btnReferenceSS2T";
            this.btnReferenceSS2T.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceSS2T.TabIndex = 65;
            this.btnReferenceSS2T.Text = "参照";
            this.btnReferenceSS2T.UseVisualStyleBackColor = false;
            // 
            // lblKindDBT
            // 
            this.lblKindDBT.AutoSize = true;
            this.lblKindDBT.Location = new System.Drawing.Point(19, 427);
            this.lblKindDBT.Name = "lblKindDBT";
            this.lblKindDBT.Size = new System.Drawing.Size(44, 12);
            this.lblKindDBT.TabIndex = 48;
            this.lblKindDBT.Text = "IX-DBT";
            // 
            // btnReferenceRST
            // 
            this.btnReferenceRST.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceRST.Location = new System.Drawing.Point(804, 510);
            this.btnReferenceRST.Name = "btnReferenceRST";
            this.btnReferenceRST.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceRST.TabIndex = 59;
            this.btnReferenceRST.Text = "参照";
            this.btnReferenceRST.UseVisualStyleBackColor = false;
            // 
            // txtReferenceRST
            // 
            this.txtReferenceRST.InputMask = "";
            this.txtReferenceRST.KeyName = "";
            this.txtReferenceRST.Location = new System.Drawing.Point(178, 512);
            this.txtReferenceRST.Name = "txtReferenceRST";
            this.txtReferenceRST.ReadOnly = true;
            this.txtReferenceRST.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceRST.TabIndex = 58;
            this.txtReferenceRST.TabStop = false;
            // 
            // btnReferenceDVT
            // 
            this.btnReferenceDVT.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDVT.Location = new System.Drawing.Point(804, 538);
            this.btnReferenceDVT.Name = "btnReferenceDVT";
            this.btnReferenceDVT.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDVT.TabIndex = 62;
            this.btnReferenceDVT.Tag = "";
            this.btnReferenceDVT.Text = "参照";
            this.btnReferenceDVT.UseVisualStyleBackColor = false;
            // 
            // txtReferenceDVT
            // 
            this.txtReferenceDVT.InputMask = "";
            this.txtReferenceDVT.KeyName = "";
            this.txtReferenceDVT.Location = new System.Drawing.Point(178, 540);
            this.txtReferenceDVT.Name = "txtReferenceDVT";
            this.txtReferenceDVT.ReadOnly = true;
            this.txtReferenceDVT.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDVT.TabIndex = 61;
            this.txtReferenceDVT.TabStop = false;
            // 
            // btnReferenceMV7T
            // 
            this.btnReferenceMV7T.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceMV7T.Location = new System.Drawing.Point(804, 482);
            this.btnReferenceMV7T.Name = "btnReferenceMV7T";
            this.btnReferenceMV7T.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceMV7T.TabIndex = 56;
            this.btnReferenceMV7T.Text = "参照";
            this.btnReferenceMV7T.UseVisualStyleBackColor = false;
            // 
            // txtReferenceMV7T
            // 
            this.txtReferenceMV7T.InputMask = "";
            this.txtReferenceMV7T.KeyName = "";
            this.txtReferenceMV7T.Location = new System.Drawing.Point(178, 484);
            this.txtReferenceMV7T.Name = "txtReferenceMV7T";
            this.txtReferenceMV7T.ReadOnly = true;
            this.txtReferenceMV7T.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceMV7T.TabIndex = 55;
            this.txtReferenceMV7T.TabStop = false;
            // 
            // lblKindMV7T
            // 
            this.lblKindMV7T.AutoSize = true;
            this.lblKindMV7T.Location = new System.Drawing.Point(19, 483);
            this.lblKindMV7T.Name = "lblKindMV7T";
            this.lblKindMV7T.Size = new System.Drawing.Size(51, 12);
            this.lblKindMV7T.TabIndex = 54;
            this.lblKindMV7T.Text = "IX-MV7T";
            // 
            // lblKindDVT
            // 
            this.lblKindDVT.AutoSize = true;
            this.lblKindDVT.Location = new System.Drawing.Point(19, 539);
            this.lblKindDVT.Name = "lblKindDVT";
            this.lblKindDVT.Size = new System.Drawing.Size(44, 12);
            this.lblKindDVT.TabIndex = 60;
            this.lblKindDVT.Text = "IX-DVT";
            // 
            // lblKindRST
            // 
            this.lblKindRST.AutoSize = true;
            this.lblKindRST.Location = new System.Drawing.Point(19, 511);
            this.lblKindRST.Name = "lblKindRST";
            this.lblKindRST.Size = new System.Drawing.Size(43, 12);
            this.lblKindRST.TabIndex = 57;
            this.lblKindRST.Text = "IX-RST";
            // 
            // btnReferenceBBT
            // 
            this.btnReferenceBBT.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceBBT.Location = new System.Drawing.Point(804, 454);
            this.btnReferenceBBT.Name = "btnReferenceBBT";
            this.btnReferenceBBT.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceBBT.TabIndex = 53;
            this.btnReferenceBBT.Text = "参照";
            this.btnReferenceBBT.UseVisualStyleBackColor = false;
            // 
            // txtReferenceBBT
            // 
            this.txtReferenceBBT.InputMask = "";
            this.txtReferenceBBT.KeyName = "";
            this.txtReferenceBBT.Location = new System.Drawing.Point(178, 456);
            this.txtReferenceBBT.Name = "txtReferenceBBT";
            this.txtReferenceBBT.ReadOnly = true;
            this.txtReferenceBBT.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceBBT.TabIndex = 52;
            this.txtReferenceBBT.TabStop = false;
            // 
            // txtReferenceDBT
            // 
            this.txtReferenceDBT.InputMask = "";
            this.txtReferenceDBT.KeyName = "";
            this.txtReferenceDBT.Location = new System.Drawing.Point(178, 428);
            this.txtReferenceDBT.Name = "txtReferenceDBT";
            this.txtReferenceDBT.ReadOnly = true;
            this.txtReferenceDBT.Size = new System.Drawing.Size(620, 19);
            this.txtReferenceDBT.TabIndex = 49;
            this.txtReferenceDBT.TabStop = false;
            // 
            // lblKindBBT
            // 
            this.lblKindBBT.AutoSize = true;
            this.lblKindBBT.Location = new System.Drawing.Point(19, 455);
            this.lblKindBBT.Name = "lblKindBBT";
            this.lblKindBBT.Size = new System.Drawing.Size(44, 12);
            this.lblKindBBT.TabIndex = 51;
            this.lblKindBBT.Text = "IX-BBT";
            // 
            // btnReferenceDBT
            // 
            this.btnReferenceDBT.BackColor = System.Drawing.Color.Transparent;
            this.btnReferenceDBT.Location = new System.Drawing.Point(804, 426);
            this.btnReferenceDBT.Name = "btnReferenceDBT";
            this.btnReferenceDBT.Size = new System.Drawing.Size(75, 23);
            this.btnReferenceDBT.TabIndex = 50;
            this.btnReferenceDBT.Text = "参照";
            this.btnReferenceDBT.UseVisualStyleBackColor = false;
            // 
            // ListFirmwareVersionUp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 884);
            this.Controls.Add(this.lblFirmVersionNotes);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.lblFileSelect);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblKindSelect);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblUpdateSelect);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.grpFileList);
            this.Controls.Add(this.shcTitle);
            this.Name = "ListFirmwareVersionUp";
            this.Text = "ListFirmwareVersionUp";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.grpFileList.ResumeLayout(false);
            this.pnlFileList.ResumeLayout(false);
            this.pnlFileList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
