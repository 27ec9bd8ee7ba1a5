/*
 * Shows an editable grid of call destinations for terminals, filled and saved through
 * MethodCommon, with the visible terminal columns paged by offsets held in SSCommon. The
 * constructor builds the grid at the current row offset and column 0, then wires the editing,
 * Delete, copy/paste, sort and selection handlers. The selection and Shown handlers copy the
 * selected row's BI_NODE_NO into SSCommon.g_TerminalNumber and push it to the parent form's device
 * type label. ColPrev, ColNext, ColDisp and RefreshTerminalRowsDisp each ask the parent's
 * PrepareChgDsp first and rebuild the grid only when it returns true. The form must be hosted in a
 * Parent form, because every one of these paths casts ParentForm to it.
 */
using C1.Win.C1FlexGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// インターホン呼出先リスト子画面
    /// </summary>
    public class ListAddressCreate : ChildDisplay
    {
        // 列
        private const int COL_NUMBER = 1;
        // 行
        private const int ROW_TITLE = 0;
        private const int ROW_NUMBER = 1;
        private const int ROW_NAME = 2;
        private const int ROW_SELECT = 3;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInputRequired;
        /// <summary>
        /// Public grid that MethodCommon fills, checks and saves, so its column keys such as
        /// BI_NODE_NO are set up there rather than in this class.
        /// </summary>
        public SupportTool.Controls.BaseGrid gdBase;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListAddressCreate(SQLiteConnection SqlConn)
        {
            try
            {
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::"+ MethodBase.GetCurrentMethod().Name + "::START:");
                // Must run before anything else touches gdBase, because this call is what creates
                // the grid and the label.
                this.InitializeComponent();
                gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9f);

                #region setting grid and lable
                // Sizes the grid 20 pixels narrower and 45 pixels shorter than the form.
                gdBase.Size = new Size(this.Size.Width - 20, this.Size.Height - 45);
                this.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnInterphoneList + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // Replaces the designer's vertical-only setting so wide terminal pages can also
                // scroll sideways.
                gdBase.ScrollBars = ScrollBars.Both;

                // インターホン呼出先リストのグリッド初期化
                MethodCommon.AddressCreate_InitializeGrid(SqlConn, gdBase, SSCommon.g_TerminalDispRowsOffset, 0);
                // Runs before the Opening subscription below, which dereferences
                // gdBase.ContextMenuStrip.
                gdBase.InitializeContextMenu();
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Pins the label near the grid's top right corner. With a 599-wide grid and a
                // 111-wide label, x = 599 - 111 - 18 = 470 and y is 5 pixels below the grid's top.
                lblInputRequired.Location = new Point((gdBase.Width - lblInputRequired.Width - 18), gdBase.Location.Y + 5);
                #endregion

                #region event
                // 編集可能かどうかを設定する（１行目から判定は禁止。グリッドの下に行が追加された時に編集可能になる。）
                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase_ValidateEdit);
                // DELキー
                this.gdBase.KeyDown += new KeyEventHandler(this.gdBase_KeyDown);
                // ソート設定
                gdBase.BeforeSort += new SortColEventHandler(gdBase_BeforeSort);
                // 編集不可の行は編集のキーを無効にする
                gdBase.KeyDownEdit += new KeyEditEventHandler(this.gdBase.BaseGrid_KeyDownEdit);
                // MouseClick
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                // SelChange
                this.gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                // ContextMenuStrip
                this.gdBase.ContextMenuStrip.Opening += new CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
                // フォーム表示イベント登録
                this.Shown += new EventHandler(ListAddressCreate_Shown);
                this.gdBase.SetupEditor += new RowColEventHandler(this.gdBase.BaseGrid_SetupEditor_Context);
                #endregion

                // Runs after the grid has been filled, so the alignment applies to the columns
                // that AddressCreate_InitializeGrid created.
                gdBase.SetColsTextAlign();
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown, so the code creating this form sees the
                // failure instead of getting a half-built window.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #region BeforeSort
        /// <summary>
        /// BeforeSortイベント
        /// ソートは0～4列目のみ可能。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_BeforeSort(object sender, SortColEventArgs e)
        {
            try
            {
                int col = e.Col;
                // Only columns 0 through 4 can be sorted, the same five columns the designer
                // paints AliceBlue. A click on column 5 or on a negative column cancels the sort.
                if (col < 0 || col > 4)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region ValidateEdit
        /// <summary>
        /// ValidateEditイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                // Passes the editor's pending text, together with the cell being committed, to
                // BaseGrid.CellEditable. The Delete key below goes through the same call with an
                // empty string.
                gdBase.CellEditable(e.Row, e.Col, gdBase.Editor.Text);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region KeyDown
        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete clears every editable cell in the current selection rectangle, not just
                // the cursor cell.
                if (e.KeyCode == Keys.Delete)
                {
                    // Delete
                    int fromRow = gdBase.Row;
                    int fromCol = gdBase.Col;
                    int toRow = gdBase.RowSel;
                    int toCol = gdBase.ColSel;
                    // A selection dragged upward or leftward has Row greater than RowSel, or Col
                    // greater than ColSel. Swapping makes the loops run low to high: for example,
                    // Row 8 and RowSel 3 become rows 3 through 8. Without the swap the loop would
                    // not run at all.
                    if (fromRow > toRow)
                    {
                        int temp = fromRow;
                        fromRow = toRow;
                        toRow = temp;
                    }
                    if (fromCol > toCol)
                    {
                        int temp = fromCol;
                        fromCol = toCol;
                        toCol = temp;
                    }
                    CellStyle CellStyle;
                    for (int row = fromRow; row <= toRow; row++)
                    {
                        for (int col = fromCol; col <= toCol; col++)
                        {
                            CellStyle = gdBase.GetCellRange(row, col).StyleDisplay;
                            // Cells are judged by their displayed back color. Cells colored as
                            // uneditable or as titles are skipped, and all the others are cleared.
                            if (CellStyle.BackColor != SSConst.m_ColorUnEditable &&
                                CellStyle.BackColor != SSConst.m_TitleGridColor)
                            {
                                gdBase.CellEditable(row, col, "");
                            }
                        }
                    }
                }
                else if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.Shift | Keys.Insert)))
                {
                    // Marking the key as handled keeps the grid's built-in clipboard handling,
                    // enabled by AutoClipboard, from also acting on the same keystroke.
                    e.Handled = true;
                    // CTRL+V or Shift+Ins
                    gdBase.CellRangePaste();
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Same as for paste: the copy goes only through CellRangeCopy.
                    e.Handled = true;
                    // CTRL+C
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region SelChange
        /// <summary>
        /// SelChange
        /// 親子画面間連携
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // フィクスドカラム、フローズンローより大きく、かつ伝送対象の端末行を選択した場合
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen &&
                    !string.IsNullOrEmpty(SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"))))
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region ListAddressCreate_Shown
        /// <summary>
        /// ListAddressCreate_Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListAddressCreate_Shown(object sender, EventArgs e)
        {
            try
            {
                // Unlike SelChange, a cursor on a header row clears the number to empty. A data
                // row's value is taken even when it is empty.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region CheckAddressBook
        /// <summary>
        /// 登録前の入力チェック
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="strMsg">メッセージ</param>
        /// <returns>true..正常/false..警告あり</returns>
        public bool CheckAddressBook(SQLiteConnection SqlConn,ref string strMsg)
        {
            // Gives the result of MethodCommon.CheckAddressBook, which also fills strMsg. False is
            // never returned because of an exception, since exceptions are rethrown.
            bool blnRet = false;
            try
            {
                blnRet = MethodCommon.CheckAddressBook(SqlConn, ref strMsg, gdBase);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // The exception is rethrown after the message, so the caller's check-then-save
                // sequence stops.
                throw;
            }
            return blnRet;
        }


        #endregion

        #region SaveAddressBook
        /// <summary>
        /// SaveAddressBook
        /// </summary>
        /// <returns>void</returns>
        public void SaveAddressBook(SQLiteConnection SqlConn)
        {
            try
            {
                // Passes this form along with the grid to MethodCommon.SaveAddressBook. Failures
                // are reported and then rethrown to the caller.
                MethodCommon.SaveAddressBook(SqlConn, this, gdBase);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region ColPrev ボタンクリック時
        /// <summary>
        /// 前のページに移動時
        /// </summary>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            // Fetched outside the try block so the finally block can use it. If ParentForm is not
            // a Parent, the cast fails before BeginUpdate and the exception escapes this method.
            Parent frmParent = (Parent)this.ParentForm;

            try
            {
                // Suspends repainting while the grid is rebuilt. The matching EndUpdate in the
                // finally block runs on every path.
                this.gdBase.BeginUpdate();
                int iCols_interval = SupportTool.ConfigFiles.MainDataList.SupportData.iCols_interval_Address_Create;
                // When PrepareChgDsp returns false, the grid keeps its current page and nothing is
                // rebuilt.
                if (frmParent.PrepareChgDsp(SqlConn))
                {
                    frmParent.CreateDispChangeMessage();
                    int iDspSt = 0;
                    // The step back stops at column 0. With an interval of 20, an offset of 25
                    // gives 5, while an offset of 15 or 20 gives 0 rather than a negative start.
                    if (SSCommon.g_TerminalDispColsOffset > iCols_interval)
                    {
                        iDspSt = SSCommon.g_TerminalDispColsOffset - iCols_interval;
                    }
                    //// インターホン呼出し先リストグリッドの初期化
                    MethodCommon.AddressCreate_InitializeGrid(SqlConn, gdBase, SSCommon.g_TerminalDispRowsOffset, iDspSt);
                    // Restores the row cursor after the rebuild.
                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs even when PrepareChgDsp returned false and CreateDispChangeMessage was
                // never called.
                frmParent.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// グリッドの表示位置を表示対象列の1つ先に移動します。
        /// </summary>
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent frmParent = (Parent)this.ParentForm;
            try
            {
                this.gdBase.BeginUpdate();
                int iCols_interval = SupportTool.ConfigFiles.MainDataList.SupportData.iCols_interval_Address_Create;
                if (frmParent.PrepareChgDsp(SqlConn))
                {
                    int iDspSt = 0;
                    // 次頁あるか
                    if (SSCommon.g_TerminalDispColsOffset + iCols_interval > MainDataList.TerminalBaseList.Keys.Count + MainDataList.IPTerminalList.Keys.Count - 1)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                    }
                    else
                    {
                        ////メインタブの端末情報の変更メッセージ
                        frmParent.CreateDispChangeMessage();
                        // The new start is the current offset plus one interval.
                        // AddressCreate_InitializeGrid receives it as the column offset.
                        iDspSt = SSCommon.g_TerminalDispColsOffset + iCols_interval;
                        //// インターホン呼出し先リストグリッドの初期化
                        MethodCommon.AddressCreate_InitializeGrid(SqlConn, gdBase, SSCommon.g_TerminalDispRowsOffset, iDspSt);
                        SSCommon.SetRowGridCursor(gdBase);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                frmParent.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 指定した列を表示します
        /// </summary>
        public void ColDisp(SQLiteConnection SqlConn, string strCol)
        {
            Parent frmParent = (Parent)this.ParentForm;

            try
            {
                this.gdBase.BeginUpdate();

                // The requested key must exist in either the terminal list or the IP terminal
                // list. Otherwise a not-found warning is shown and the grid is left unchanged.
                if (MainDataList.TerminalBaseList.ContainsKey(strCol) || MainDataList.IPTerminalList.ContainsKey(strCol))
                {
                    if (frmParent.PrepareChgDsp(SqlConn))
                    {
                        frmParent.CreateDispChangeMessage();

                        // Passes start 0 together with the key. How the page is positioned on that
                        // terminal is decided inside AddressCreate_InitializeGrid.
                        MethodCommon.AddressCreate_InitializeGrid(SqlConn, gdBase, SSCommon.g_TerminalDispRowsOffset, 0, strCol);
                        SSCommon.SetRowGridCursor(gdBase);
                    }
                }
                else
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                frmParent.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 現在の表示位置でグリッドを再表示します。
        /// </summary>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            Parent frmParent = (Parent)this.ParentForm;
            try
            {
                this.gdBase.BeginUpdate();

                if (frmParent.PrepareChgDsp(SqlConn))
                {
                    // Rebuilds the grid at the current row and column offsets. Unlike the paging
                    // methods, it shows no change message and does not reset the cursor.
                    MethodCommon.AddressCreate_InitializeGrid(SqlConn, gdBase, SSCommon.g_TerminalDispRowsOffset, SSCommon.g_TerminalDispColsOffset);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and only when it exists, then
            // lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListAddressCreate));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "2501,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 505;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gdBase.Size = new System.Drawing.Size(599, 472);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(532, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(111, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "赤字は入力必須項目";
            // 
            // ListAddressCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(599, 472);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListAddressCreate";
            this.Text = "ListAddressCreate";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
