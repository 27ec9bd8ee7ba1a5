/*
 * Shows the terminals found on the network in a grid and lets the user run the search again. The
 * constructor builds the layout in a fixed order: designer controls, then fonts and label text,
 * then the grid's columns and sizes, then event wiring. When the form is first shown, and on each
 * click of the search button, it sets the static fields of TerminalSearchCommon (grid, form,
 * search type and thread). It then starts TermSearchThread on a new thread and blocks on the modal
 * cancel/count dialog kept in SSCommon.g_MsgForm. A left click on the IP address header toggles an
 * ascending or descending sort on hidden column 7, except when the system transmission is IPv6.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static SupportTool.Commons.SSConstLanguage;
using static SupportTool.Commons.TerminalSearchCommon;

namespace SupportTool.Displays
{
    /// <summary>
    /// TerminalSearch Form Class
    /// </summary>
    public partial class TerminalSearch : ChildDisplay
    {
        /// <summary>
        /// List of Assignment MAC
        /// </summary>
        List<string> AssListMac = new List<string>();

        /// <summary>
        /// Thread
        /// </summary>
        Thread m_Thread;

        /// <summary>
        /// Row Count of TerminalList
        /// </summary>
        private const int ROWS_TER_COUNT = 1;

        /// <summary>
        /// Row Fixed of TerminalList
        /// </summary>
        private const int ROWS_TER_FIEXD = 2;

        /// <summary>
        /// Column Count of TerminalList
        /// </summary>
        private const int COLS_TER_COUNT = 8;

        /// <summary>
        /// Column Fixed of TerminalList
        /// </summary>
        private const int COLS_TER_FIEXD = 0;

        /// <summary>
        /// Column Frozen of TerminalList
        /// </summary>
        private const int COLS_TER_FROZEN = 0;

        /// <summary>
        /// Column index of Termminal's Number
        /// </summary>
        private const int COL_TER_NUM = 0;

        /// <summary>
        /// Column index of Termminal's Name
        /// </summary>
        private const int COL_TER_NAME = 1;

        /// <summary>
        /// Column index of Termminal's Location
        /// </summary>
        private const int COL_TER_LOCATION = 2;

        /// <summary>
        /// Column index of Termminal's Kind
        /// </summary>
        private const int COL_TER_KIND = 3;

        /// <summary>
        /// Column index of Termminal's IP address
        /// </summary>
        private const int COL_TER_IPADD = 4;

        /// <summary>
        /// Column index of Termminal's Mac address
        /// </summary>
        private const int COL_TER_MAC = 5;

        /// <summary>
        /// Column index of Termminal's Farm
        /// </summary>
        private const int COL_TER_FARM = 6;

        /// <summary>
        /// Column index of Termminal's AssMacAddr
        /// </summary>
        private const int COL_TER_SORT = 7;

        /// <summary>
        /// Sort flag used when callback SortCompare function
        /// </summary>
        SortFlags m_SortFlag = SortFlags.Descending;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// TerminalSearch [Initializer]
        /// </remarks>
        public TerminalSearch()
        {
            // Any failure is logged and rethrown, so a form that cannot be built never reaches the
            // caller half-initialised.
            try
            {
                // Must run first because every later step touches the controls it creates.
                InitializeComponent();
                // Fonts and texts are set before InitializeGrid. This matters because
                // InitializeGrid then sizes and positions the labels.
                InitializeFontAndLabelText();
                // The title is TitleTerSearch + "] - [" + SysLblSysName + SystemName. Only the
                // inner separator is built here.
                Text = LanguageData.TitleTerSearch + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // Grid layout comes before SetControlText and SetColsTextAlign so both act on the
                // final eight columns.
                InitializeGrid();
                btnSearch.Click += new EventHandler(btnSearch_Click);
                // The handler is named MouseClick but is wired to MouseUp, so it runs on button
                // release over the grid.
                gdSearchTerminal.MouseUp += new MouseEventHandler(m_GdAutoAddress_MouseClick);
                // Hooking Shown makes the first search start as soon as the form appears, without
                // a button press.
                this.Shown += new EventHandler(TerminalSearch_Shown);
                //設定した設定ファイルを元に文字を更新
                SSCommon.SetControlText(this.Controls, this.Name);
                // Runs last, after the column styles set in InitializeGrid and after the
                // configured texts are applied.
                gdSearchTerminal.SetColsTextAlign();
            }
            catch (Exception e)
            {
                // The log entry reads "Exception::TerminalSearch::<method>::<exception>".
                // MethodBase.GetCurrentMethod gives the current method's name.
                SSCommon.WriteLog("Exception::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
        }

        /// <summary>
        /// BaseGrid Initialize
        /// </summary>
        /// <remarks>
        /// InitializeGrid
        /// </remarks>
        private void InitializeGrid()
        {
            // Sets up the grid's structure, header captions, column widths and names, then resizes
            // the surrounding labels, frame and button to match the summed column width. Errors
            // are logged and rethrown.
            try
            {
                // Running total of the column widths, used below to size the grid and the controls
                // around it.
                int iGridWidth = 0;

                //Grid row
                gdSearchTerminal.Rows.Count = ROWS_TER_COUNT;
                //Grid Fixed Rows
                gdSearchTerminal.Rows.Fixed = ROWS_TER_FIEXD;
                //Grid Col
                gdSearchTerminal.Cols.Count = COLS_TER_COUNT;
                //Grid fixed cosl
                gdSearchTerminal.Cols.Fixed = COLS_TER_FIEXD;
                //Grid Freeze cols
                gdSearchTerminal.Cols.Frozen = COLS_TER_FROZEN;

                // Captions go in row 0. The first four come from HeaderCaptions entries (their
                // Code5 value) and the next three from language texts. Column 7 gets no caption
                // because it is hidden.
                gdSearchTerminal.SetData(0, 0, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                gdSearchTerminal.SetData(0, 1, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                gdSearchTerminal.SetData(0, 2, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                gdSearchTerminal.SetData(0, 3, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                gdSearchTerminal.SetData(0, 4, SSConstLanguage.LanguageData.DlgGridIpAddress);
                gdSearchTerminal.SetData(0, 5, SSConstLanguage.LanguageData.DlgGridMaxAdd);
                gdSearchTerminal.SetData(0, 6, SSConstLanguage.LanguageData.DlgGridFwWare);

                // Widths come from HeaderStyles using the same "TS_" keys that are given to the
                // columns as names below. Column 7 keeps its default width.
                gdSearchTerminal.Cols[COL_TER_NUM].Width = MainDataList.HeaderStyles["TS_NODE_NO"].Width;
                gdSearchTerminal.Cols[COL_TER_NAME].Width = MainDataList.HeaderStyles["TS_DEVICE_NAME"].Width;
                gdSearchTerminal.Cols[COL_TER_LOCATION].Width = MainDataList.HeaderStyles["TS_LOCATION"].Width;
                gdSearchTerminal.Cols[COL_TER_KIND].Width = MainDataList.HeaderStyles["TS_DEVICE_TYPE"].Width;
                gdSearchTerminal.Cols[COL_TER_IPADD].Width = MainDataList.HeaderStyles["TS_IPADDR"].Width;
                gdSearchTerminal.Cols[COL_TER_MAC].Width = MainDataList.HeaderStyles["TS_MACADDR"].Width;
                gdSearchTerminal.Cols[COL_TER_FARM].Width = MainDataList.HeaderStyles["TS_FARM"].Width;

                // Column names match the HeaderStyles keys, so a column can be found by the same
                // key that supplied its width.
                gdSearchTerminal.Cols[COL_TER_NUM].Name = "TS_NODE_NO";
                gdSearchTerminal.Cols[COL_TER_NAME].Name = "TS_DEVICE_NAME";
                gdSearchTerminal.Cols[COL_TER_LOCATION].Name = "TS_LOCATION";
                gdSearchTerminal.Cols[COL_TER_KIND].Name = "TS_DEVICE_TYPE";
                gdSearchTerminal.Cols[COL_TER_IPADD].Name = "TS_IPADDR";
                gdSearchTerminal.Cols[COL_TER_MAC].Name = "TS_MACADDR";
                gdSearchTerminal.Cols[COL_TER_FARM].Name = "TS_FARM";

                // The IP, MAC and farm columns are typed as text. Sorting the IP column directly
                // would therefore order addresses as strings.
                gdSearchTerminal.Cols[COL_TER_IPADD].DataType = typeof(string);
                gdSearchTerminal.Cols[COL_TER_MAC].DataType = typeof(string);
                gdSearchTerminal.Cols[COL_TER_FARM].DataType = typeof(string);
                // Column 7 is typed long, so sorting on it orders rows by number rather than by
                // text.
                gdSearchTerminal.Cols[COL_TER_SORT].DataType = typeof(long);

                //Calc size grid
                //grid Size
                for (int i = 0; i < gdSearchTerminal.Cols.Count; i++)
                {
                    // All eight columns are summed, including column 7, which is hidden only at
                    // the end of this method.
                    iGridWidth += gdSearchTerminal.Cols[i].Width;
                    // Each column is left-aligned, read-only and given the title colour, one new
                    // style per column.
                    gdSearchTerminal.Cols[i].StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    gdSearchTerminal.Cols[i].AllowEditing = false;
                    //change color of Index grid
                    gdSearchTerminal.Cols[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                // Example: if the columns sum to 650, the list label becomes 652 wide. rctTitle
                // becomes 673 and lblTitle 671.
                lblTerList.Size = new System.Drawing.Size(iGridWidth + 2, lblTerList.Size.Height);
                lblTerList.BackColor = SSConst.m_TitleGridColor;
                //Set Grid size
                gdSearchTerminal.SetGridSize(iGridWidth, gdSearchTerminal.Height);

                // The frame is 2 pixels wider than the title label so the label sits inside the
                // frame's border.
                rctTitle.Width = iGridWidth + 23;
                lblTitle.Width = iGridWidth + 21;

                // Keeps the button right-aligned under the frame. Example: with rctTitle at 673
                // and a button 89 wide, X is 673 + 21 - 89 - 83 = 522.
                btnSearch.Location = new Point(rctTitle.Width + 21 - btnSearch.Size.Width - 83, btnSearch.Location.Y);

                // Overrides the designer's vertical-only scroll bars so wide columns can also
                // scroll sideways.
                gdSearchTerminal.ScrollBars = ScrollBars.Both;
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // Places the required-input label against the right end of lblTerList, 18 pixels
                // in and 3 down. It depends on lblTerList's width set above.
                lblInputRequired.Location = new Point(lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width -18,lblTerList.Location.Y + 3);
                gdSearchTerminal.AllowEditing = false;
                // The literal 7 is COL_TER_SORT. The column holds sort keys only and is never
                // displayed.
                gdSearchTerminal.Cols[7].Visible = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// Set font and label text
        /// </summary>
        /// <remarks>
        /// InitializeFontAndLabelText
        /// </remarks>
        private void InitializeFontAndLabelText()
        {
            // Failures here are reported through MessageError and not rethrown, so the constructor
            // continues with designer fonts and texts.
            try
            {
                // Each font takes its family from SSCommon.g_DefaultFont but keeps the designer's
                // size and weight.
                this.lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F, System.Drawing.FontStyle.Bold);
                this.lblNetwork.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerList.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25F, System.Drawing.FontStyle.Bold);
                // Style 0 of the grid gets the default family at 9 points.
                this.gdSearchTerminal.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.btnSearch.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                // Label and button texts come from the current language data. SetControlText in
                // the constructor may replace them afterwards.
                this.lblTitle.Text = LanguageData.SearchLblDisplayTitle;
                this.lblNetwork.Text = LanguageData.SearchLblText_1;
                this.lblTerList.Text = LanguageData.DlgCommonLblTermList;
                this.btnSearch.Text = LanguageData.SearchBtnStart;
                this.lblInputRequired.Text = LanguageData.DlgGridInputRequired;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #region <<イベント処理>>
        /// <summary>
        /// [Event button] btn Search Click
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">event</param>
        /// <remarks>
        /// global::SupportTool:.Displays.TerminalSearch.btnSearch_Click
        /// </remarks>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs a new terminal search, blocking behind a modal dialog until that dialog closes.
            try
            {
                SSCommon.WriteLog("Response::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::START");

                // The dialog is created and stored globally before the worker starts, so it exists
                // for the whole time the thread runs.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgTransTerminalSearch, string.Empty);

                // The grid, form and search type are handed over through static fields of
                // TerminalSearchCommon. They must all be set before Start.
                TerminalSearchCommon objTermSearch = new TerminalSearchCommon();
                TerminalSearchCommon.gdTerm = gdSearchTerminal;
                TerminalSearchCommon.m_dForm = this;
                TerminalSearchCommon.m_SearchType = SearchType.Search;
                // TermSearchThread receives a one-element object array holding the boolean false.
                object[] args = new object[1];
                args[0] = false;
                m_Thread = new Thread(new ParameterizedThreadStart(objTermSearch.TermSearchThread));
                // The thread reference is also published statically alongside the other shared
                // fields.
                TerminalSearchCommon.m_Thread = m_Thread;
                this.m_Thread.Start(args);

                // ShowDialog blocks this handler while the worker thread runs, so the END log line
                // is written only after the dialog closes.
                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::END");

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Clears the global cancel flag so a cancel in this run does not stop the next
                // search.
                SSCommon.g_isProcessCancel = false;
                if (SSCommon.g_MsgForm != null)
                {
                    // Disposes the dialog and clears the global reference so the next search
                    // starts with a fresh dialog.
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                    SSCommon.g_MsgForm = null;
                }
            }

        }
        /// <summary>
        /// [Event click] TerminalFilterSearch_Shown
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">EventHandler</param>
        /// <remarks>
        /// TerminalFilterSearch_Shown
        /// </remarks>
        private void TerminalSearch_Shown(object sender, EventArgs e)
        {
            // Same sequence as btnSearch_Click. Because Shown is raised only the first time a form
            // is displayed, this gives one automatic search on opening.
            try
            {
                SSCommon.WriteLog("Response::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::START");

                // The dialog exists before the thread starts and ShowDialog blocks until it
                // closes.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgTransTerminalSearch, string.Empty);

                TerminalSearchCommon objTermSearch = new TerminalSearchCommon();
                // Static state is set before Start, the same as for the button click.
                TerminalSearchCommon.gdTerm = gdSearchTerminal;
                TerminalSearchCommon.m_dForm = this;
                TerminalSearchCommon.m_SearchType = SearchType.Search;
                object[] args = new object[1];
                args[0] = false;
                m_Thread = new Thread(new ParameterizedThreadStart(objTermSearch.TermSearchThread));
                TerminalSearchCommon.m_Thread = m_Thread;
                this.m_Thread.Start(args);

                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::TerminalSearch::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Resets the cancel flag and releases the global dialog, the same as the click
                // handler.
                SSCommon.g_isProcessCancel = false;
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                    SSCommon.g_MsgForm = null;
                }
            }
        }
        /// <summary>
        /// MouseClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventHandler</param>
        /// <remarks>
        /// m_GdAutoAddress_MouseClick
        /// </remarks>
        private void m_GdAutoAddress_MouseClick(object sender, MouseEventArgs e)
        {
            // Sorts by IP address when the user left-clicks the IP header, by sorting on hidden
            // column 7 and showing the arrow on column 4.
            try
            {
                var sortdata = gdSearchTerminal.SortColumn;
                // HitTest gives -1 for the row or column when the pointer is not over a cell. Such
                // clicks are ignored.
                HitTestInfo hti = gdSearchTerminal.HitTest(e.X, e.Y);
                if (hti.Column == -1 || hti.Row == -1)
                {
                    return;
                }

                // Only the two fixed header rows (0 and 1) go on. Releases over data rows return.
                if (hti.Row >= gdSearchTerminal.Rows.Fixed)
                {
                    return;
                }
                // With IPv6 transmission, clicking the IP header does nothing here.
                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    return;
                }
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        switch (hti.Column)
                        {
                            case COL_TER_IPADD:
                                // m_SortFlag starts as Descending, so the first click sorts
                                // ascending and later clicks alternate: ascending, descending,
                                // ascending.
                                switch (m_SortFlag)
                                {
                                    case SortFlags.Descending:
                                        // Rows are ordered by the numeric key in column 7, and the
                                        // sort arrow is drawn on the visible IP column instead.
                                        gdSearchTerminal.Sort(SortFlags.Ascending, COL_TER_SORT);
                                        gdSearchTerminal.ShowSortAt(SortFlags.Ascending, COL_TER_IPADD);
                                        m_SortFlag = SortFlags.Ascending;
                                        break;
                                    case SortFlags.Ascending:
                                        gdSearchTerminal.Sort(SortFlags.Descending, COL_TER_SORT);
                                        gdSearchTerminal.ShowSortAt(SortFlags.Descending, COL_TER_IPADD);
                                        m_SortFlag = SortFlags.Descending;
                                        break;

                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failed sort leaves the grid
                // as it was.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Scroll secondary screen panel
        /// </summary>
        /// <remarks>
        /// SetScrollPosition
        /// </remarks>
        public void SetScrollPosition()
        {
            // Errors here are both shown through MessageError and rethrown to the caller.
            try
            {
                // Scrolls the form's own panel back to its top-left origin.
                this.AutoScrollPosition = new Point(0, 0);
                // Focus then goes to the title label at the top of the form.
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion
        #region component designer
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">If it is disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during explicit disposal, not from a finaliser
            // pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class always gets its Dispose call, whatever the value of disposing.
            base.Dispose(disposing);
        }


        #region **** コンポーネント デザイナで生成されたコード ****
        /// <summary>
        /// Component design initialization
        /// </summary>
        /// <remarks>
        /// InitializeComponent
        /// </remarks>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalSearch));
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTerList = new System.Windows.Forms.Label();
            this.gdSearchTerminal = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdSearchTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(18, 22);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(695, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(797, 455);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(19, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(651, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "端末検索";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(16, 107);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(195, 12);
            this.lblNetwork.TabIndex = 2;
            this.lblNetwork.Text = "ﾈｯﾄﾜｰｸ上に存在する端末を表示します";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Location = new System.Drawing.Point(627, 407);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(89, 40);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "検索開始";
            this.btnSearch.UseVisualStyleBackColor = false;
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(18, 134);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(636, 20);
            this.lblTerList.TabIndex = 3;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdSearchTerminal
            // 
            this.gdSearchTerminal.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdSearchTerminal.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdSearchTerminal.AutoClipboard = true;
            this.gdSearchTerminal.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdSearchTerminal.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdSearchTerminal.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdSearchTerminal.Location = new System.Drawing.Point(17, 153);
            this.gdSearchTerminal.Name = "gdSearchTerminal";
            this.gdSearchTerminal.Rows.Count = 2;
            this.gdSearchTerminal.Rows.DefaultSize = 18;
            this.gdSearchTerminal.Rows.Fixed = 2;
            this.gdSearchTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdSearchTerminal.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gdSearchTerminal.Size = new System.Drawing.Size(654, 244);
            this.gdSearchTerminal.StyleInfo = resources.GetString("gdSearchTerminal.StyleInfo");
            this.gdSearchTerminal.TabIndex = 5;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(539, 141);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 4;
            this.lblInputRequired.Text = "label1";
            // 
            // TerminalSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(797, 455);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblNetwork);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.gdSearchTerminal);
            this.Controls.Add(this.shcTitle);
            this.Name = "TerminalSearch";
            this.Text = "TerminalSearch";
            ((System.ComponentModel.ISupportInitialize)(this.gdSearchTerminal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// req in designer support
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Rectangle Shape
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;

        /// <summary>
        /// Shape Container
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;

        /// <summary>
        /// label title
        /// </summary>
        private Label lblTitle;

        /// <summary>
        /// label Network
        /// </summary>
        private Label lblNetwork;

        /// <summary>
        /// button Search
        /// </summary>
        private Button btnSearch;

        /// <summary>
        /// Label Term List
        /// </summary>
        private Label lblTerList;

        /// <summary>
        /// search term grid
        /// </summary>
        private Controls.BaseGrid gdSearchTerminal;

        /// <summary>
        /// label Input Required
        /// </summary>
        private Label lblInputRequired;

        #endregion
        #endregion
    }
}
