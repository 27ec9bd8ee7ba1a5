/*
 * Shows and edits an all-paging destination matrix. Each data row is an interphone terminal from
 * the current row window, each column past the frozen titles is a terminal from the column window,
 * and a checked cell puts that column terminal in the row terminal's destination list.
 * GetAllPagingTermNoInfo loads per-row check and selection lists into two dictionaries, and
 * MakeGridRowsData paints cells from them. gdBase_AfterEdit, reached from clicks, pastes and the
 * selection dialog, keeps them in step and records edited rows. IsSaveAllPaging validates and
 * writes only those rows. Paging moves the shared column offset and rebuilds columns, lists and
 * rows in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class ListAllPaging : ChildDisplay
    {
        /// <summary>
        /// COLS_COUNT is the number of base title columns that MakeGridColsTitle keeps when it
        /// truncates the column collection before adding the total and terminal columns;
        /// gdBase_KeyDown hard-codes the same boundary as column index 5.
        /// </summary>
        private const int COLS_COUNT = 5;
        private const int COLS_FIXED = 0;
        /// <summary>
        /// Index of the column whose background turns to the error color when IsInputErr rejects a
        /// row: the destination total column in normal mode, the duplicate-total column in extended
        /// mode.
        /// </summary>
        private int m_Cols_Total;
        /// <summary>
        /// ROWS_COUNT and ROWS_FIXED are both 5, so resetting Rows.Count to ROWS_COUNT leaves only
        /// the five header rows: rows 0 to 2 carry the caption codes, row 3 the terminal's position
        /// number and row 4 the "node / name / location / type" text that GetGridTermNo parses.
        /// </summary>
        private const int ROWS_COUNT = 5;
        private const int ROWS_FIXED = 5;
        private const int ROWS_FROZEN = 0;
        /// <summary>
        /// Half-open index ranges into the key array of MainDataList.TerminalBaseList, start
        /// inclusive and end exclusive, filled by GetTermDispRowsIndex and GetTermDispColsIndex;
        /// rows and columns are windows over the same key order.
        /// </summary>
        private int m_Rows_Start_Offset = 0;
        private int m_Rows_End_Offset = 0;
        private int m_Cols_Start_Offset = 0;
        private int m_Cols_End_Offset = 0;
        private string m_SelectNode = String.Empty;
        /// <summary>
        /// Terminal key of each displayed row mapped to the node numbers checked as its all-paging
        /// destinations; it holds only rows inside the current row window, so indexing it with a
        /// terminal outside that window throws.
        /// </summary>
        private Dictionary<string, List<string>> m_PagingCheckCnt = new Dictionary<string, List<string>>();
        /// <summary>
        /// Same keying, holding the terminals chosen in the selection dialog in extended mode;
        /// there only cells whose column terminal is in this list can be checked.
        /// </summary>
        private Dictionary<string, List<string>> m_PagingSelectCnt = new Dictionary<string, List<string>>();
        /// <summary>
        /// Terminal keys of rows edited since the row window was last built; IsSaveAllPaging writes
        /// only these rows.
        /// </summary>
        private List<string> m_ChangeTermNo = new List<string>();

        //콘스트럭트
        public ListAllPaging(SQLiteConnection SqlConn)
        {
            // Construction order matters: InitializeComponent creates gdBase and the label,
            // InitializeGrid builds columns and rows, and the context menu must exist before its
            // Opening event is subscribed below.
            try {
                SSCommon.WriteLog("Debug::ListAllPaging::" + MethodBase.GetCurrentMethod().Name + "::START:");

                InitializeComponent();

                this.InitializeGrid(SqlConn);
                this.InitializeContextMenu();

                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                // Replaces the designer's vertical-only scroll bars, since terminal columns can
                // run wider than the display.
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = ScrollFlags.AlwaysVisible;

                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Places the notice near the grid's top-right corner, its right edge 18 pixels
                // inside the grid width, using the label's width after its text has been set on
                // the previous line.
                this.lblInputRequired.Location = new Point(this.gdBase.Width - this.lblInputRequired.Width - 18,
                                                              this.gdBase.Location.Y + 5);

                // Clicks and pastes are routed through gdBase_AfterEdit, so that handler is where
                // the paging lists, totals and edit markers change; the mouse click, validation,
                // check and menu-opening events go to the grid's own handlers.
                this.gdBase.KeyDown                   += this.gdBase_KeyDown;
                this.gdBase.AfterEdit                 += new RowColEventHandler(this.gdBase_AfterEdit);
                this.gdBase.SelChange                 += new EventHandler(this.gdBase_SelChange);
                this.gdBase.MouseClick                += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                this.gdBase.ValidateEdit              += new ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                this.gdBase.Click                     += new EventHandler(this.gdBase_Click);
                this.gdBase.CellChecked               += new RowColEventHandler(this.gdBase.BaseGrid_CellChecked);
                this.gdBase.ContextMenuStrip.Opening  += new CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);

                this.Text = MainDataList.TreeMenuNodes["PA_ALL_PAGING_DST"].NodeText 
                          + "] - [" 
                          + SSConstLanguage.LanguageData.SysLblSysName 
                          + MainDataList.SystemData.SystemName;

                // Which total columns exist depends on the mode, mirroring the two branches of
                // MakeGridColsTitle; naming a column that was not created there would fail.
                this.gdBase.SetColsTextAlign();

                if (!SSCommon.IsExistExtendMode()) {
                    this.gdBase.Cols["PA_ALL_PAGING_DST_TOTAL"].TextAlign = TextAlignEnum.CenterCenter;
                }
                else {
                    this.gdBase.Cols["PA_ALL_PAGING_SEL_TOTAL"].TextAlign = TextAlignEnum.CenterCenter;
                    this.gdBase.Cols["PA_ALL_PAGING_UNI_TOTAL"].TextAlign = TextAlignEnum.CenterCenter;
                }

                SSCommon.SetControlText(this.Controls, this.Name);

                this.Load += new EventHandler(this.ListAllPaging_Load);

                SSCommon.WriteLog("Debug::ListAllPaging::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex) {
                // Errors are reported and not rethrown, so the display is still created even when
                // loading failed part way.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //그리드 초기화
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            // Builds the grid once at construction. Order matters: the column offsets and titles
            // come first, then the row offsets, then GetAllPagingTermNoInfo fills the dictionaries
            // for that row window, and only then can MakeGridRowsData index them by row terminal.
            try {
                // BeginUpdate suspends repainting while the grid is rebuilt; the finally block
                // pairs it with EndUpdate even when a step throws.
                this.gdBase.BeginUpdate();

                // In normal mode, header cells with equal text merge automatically through this
                // setting; MakeGridColsTitle switches extended mode to explicit merged ranges.
                this.gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;

                this.gdBase.Rows.Count  = ROWS_COUNT;
                this.gdBase.Rows.Fixed  = ROWS_FIXED;
                this.gdBase.Rows.Frozen = ROWS_FROZEN;

                this.gdBase.MakeHeader();

                int iRowCnt = this.gdBase.Rows.Count;
                int iColCnt = this.gdBase.Rows.Count;

                this.m_ChangeTermNo.Clear();

                int iCols_interval_All_Paging = MainDataList.SupportData.iCols_interval_All_Paging;
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                string _DeviceNo = String.Empty;
                // Moves the shared column offset to the first terminal whose device type differs
                // from the IXW-MA key number, since those terminals never get a column. Example:
                // if keys 0 and 1 are IXW-MA and key 2 is not, the offset becomes 2. If every
                // terminal is IXW-MA, the offset keeps its previous value.
                string sIXWMName = SSCommon.GetKeyNo("IXW-MA");

                for (int i = 0; i < strKeys.Length; i++) {
                    _DeviceNo = MainDataList.TerminalBaseList[strKeys[i]].TerminalData["BI_DEVICE_TYPE"];
                    if (!sIXWMName.Equals(_DeviceNo)) {
                        SSCommon.g_TerminalDispColsOffset = i;
                        break;
                    }
                }

                // Reads the column window from the shared offset just set.
                SSCommon.GetTermDispColsIndex("CA_ALL_PAGING_DST", ref m_Cols_Start_Offset, ref m_Cols_End_Offset);

                //지정한 단말수만큼 열을 동적으로 만드는 함수 호출
                this.MakeGridColsTitle();

                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);

                // Must run after the row offsets are read and before MakeGridRowsData, which
                // indexes both dictionaries by each row's terminal key.
                this.GetAllPagingTermNoInfo(SqlConn);
                
                //지정한 단말수만큼 행을 동적으로 만드는 함수 호출
                this.MakeGridRowsData(SqlConn);
            }
            catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown after reporting, so the constructor's own handler reports it as well
                // and skips the rest of its setup.
                throw;
            }
            finally {
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// Replaces the grid's context menu with Copy as item 0 and Paste as item 1, both acting on
        /// the selected cell range.
        /// </summary>
        private void InitializeContextMenu() 
        {
            try {
                // 컨텍스트 메뉴를 만든다. 
                ContextMenuStrip cMenu = new ContextMenuStrip();
                // 컨텍스트 메뉴에 메뉴아이템을 추가한다.
                cMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // Cell 영역의 선택만 적용됨
                cMenu.Items[0].Click += new EventHandler
                (
                    (object _sender, EventArgs _e)
                                      => {
                        this.gdBase.CellRangeCopy();
                    }
                );

                // Cell 영역의 선택만 적용됨
                cMenu.Items[1].Click += new EventHandler
                (
                    (object _sender, EventArgs _e)
                                      => {
                        this.gdBase.CellRangePaste();

                        // The selection can be made in either direction, so Row may lie past
                        // RowSel; the swaps below put the bounds in ascending order. Example: Row
                        // 8 and RowSel 6 become rows 6 to 8.
                        int iStartRow = this.gdBase.Row;
                        int iStartCol = this.gdBase.Col;
                        int iEndRow   = this.gdBase.RowSel;
                        int iEndCol   = this.gdBase.ColSel;

                        if (iStartRow > iEndRow) {
                            int iTemp = iStartRow;
                            iStartRow = iEndRow;
                            iEndRow = iTemp;
                        }

                        if (iStartCol > iEndCol) {
                            int iTemp = iStartCol;
                            iStartCol = iEndCol;
                            iEndCol = iTemp;
                        }

                        // Running gdBase_AfterEdit on every pasted cell carries the pasted check
                        // states into the paging lists, totals and edit markers, which the paste
                        // itself does not update.
                        for (int k = iStartRow; k <= iEndRow; k++) {
                            for (int j = iStartCol; j <= iEndCol; j++) {
                                gdBase_AfterEdit(this.gdBase, new RowColEventArgs(k, j));
                            }
                        }
                    }
                );

                // 컨텍스트 메뉴를 gdBase 컨트롤에 지정한다.
                this.gdBase.ContextMenuStrip = cMenu;
            }
            catch(Exception) {
                throw;
            }
        }

        //저장 처리
        public bool IsSaveAllPaging(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Validates the grid, then writes each edited row's destination and selection lists
            // back through ReadWriteSettingFile. Returns false with strMsg set when validation
            // fails; on success strMsg holds the last progress text.
            bool blnRet = false;

            try {
                // First data row: five fixed rows plus no frozen rows, so 5.
                int iRowStart = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;
                int iColStart = this.gdBase.Cols.Frozen;

                // IsInputErr returns true when the input is acceptable, so a false here stops the
                // save with its message.
                if (!this.IsInputErr(SqlConn, iRowStart, iColStart, ref strMsg)) {
                    return blnRet;
                }

                int iRowCnt = this.gdBase.Rows.Count;

                string strNodeNo       = string.Empty;
                string strDispTerm     = string.Empty;
                TerminalDataList caSettingList = new TerminalDataList();
                TerminalBaseDataList CATermBaseData = null;
                int iColCnt = 0;

                List<string> termType = new List<string>();
                string strMsgSaving = String.Empty;
                string strModel = String.Empty;

                // A fresh list built from SQLConst.ListKey_PA_ALL_PAGING_DST, passed as the key
                // list to ReadWriteSettingFile for every row.
                List<string> lstAllPagingKey = new List<string>(SQLConst.ListKey_PA_ALL_PAGING_DST);

                // Column 1 of each data row holds the row terminal's key; rows not in
                // m_ChangeTermNo are skipped without any database access.
                for (int iRow = iRowStart; iRow < iRowCnt; iRow++) {
                    strNodeNo = SSCommon.TryParseString(this.gdBase.GetData(iRow, 1));

                    //Rowが変更されているかをチェック
                    if (this.m_ChangeTermNo.Contains(strNodeNo)) {
                        // Progress is the position over the number of data rows, both zero-filled
                        // to four places: with data rows 5 to 7 (Rows.Count 8), the second row
                        // gives "0002/0003". The progress dialog is updated through Invoke, which
                        // runs CountFormChg on the thread that owns this control.
                        strMsgSaving = SSCommon.ZeroFillFormat((iRow - iRowStart + 1), 4) + "/" + SSCommon.ZeroFillFormat((iRowCnt - iRowStart), 4);
                        strMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strMsgSaving);
                        //형식변경시 중단대화상자 갱신
                        this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[]{ strMsg });

                        CATermBaseData = MainDataList.TerminalBaseList[strNodeNo];

                        termType.Clear();
                        // The release type chooses the setting group handed to
                        // ReadWriteSettingFile: "CA" when ChkReleaseType returns "IX", otherwise
                        // "PA".
                        if (SSCommon.ChkReleaseType(CATermBaseData) == "IX") {
                            termType.Add("CA");
                        }
                        else {
                            termType.Add("PA");
                        }

                        // Reloads the terminal's stored settings first so that only the two paging
                        // lists below are replaced before writing.
                        SSCommon.SettingDataInit(ref caSettingList);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strNodeNo, ref caSettingList, "PA_ALL_PAGING_DST", false, null);

                        caSettingList.AllPagingDst.Clear();
                        if (this.m_PagingCheckCnt.ContainsKey(strNodeNo)) {
                            // Sorts the in-memory list itself, so the dictionary keeps the sorted
                            // order after saving and the written list is in ascending string
                            // order.
                            this.m_PagingCheckCnt[strNodeNo].Sort();
                            foreach (string strData in this.m_PagingCheckCnt[strNodeNo]) {
                                caSettingList.AllPagingDst.Add(strData);
                            }
                        }

                        caSettingList.AllPagingSelect.Clear();
                        if (this.m_PagingSelectCnt.ContainsKey(strNodeNo)) {
                            this.m_PagingSelectCnt[strNodeNo].Sort();
                            foreach (string strData in this.m_PagingSelectCnt[strNodeNo]) {
                                caSettingList.AllPagingSelect.Add(strData);
                            }
                        }

                        // Writes the row terminal's rebuilt settings using the release-type list
                        // and the key list prepared above.
                        SSCommon.ReadWriteSettingFile(SqlConn, strNodeNo, caSettingList, CATermBaseData, termType, lstAllPagingKey, false);

                        this.gdBase.SetData(iRow, "EDIT_ROW", false);
                    }
                }
            
                // After saving, every cell past the frozen columns whose shown color is neither
                // the uneditable nor the title color goes back to a centered, editable Boolean
                // cell, which clears the editing color that gdBase_AfterEdit applied.
                iRowCnt = this.gdBase.Rows.Count;
                for (int iRow = this.gdBase.Rows.Fixed; iRow < iRowCnt; iRow++) {
                    iColCnt = this.gdBase.Cols.Frozen;
                    for (; iColCnt < this.gdBase.Cols.Count; iColCnt++) {
                        CellRange cr = this.gdBase.GetCellRange(iRow, iColCnt);
                        CellStyle cs = cr.StyleDisplay;
                        if (cs.BackColor != SSConst.m_ColorUnEditable && cs.BackColor != SSConst.m_TitleGridColor) {
                            cr.StyleNew.DataType = typeof(bool);
                            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }

                blnRet = true;
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnRet;
        }

        //入力チェック
        private bool IsInputErr(SQLiteConnection SqlConn, int intTopRow, int intLeftCol, ref string strMsg)
        {
            // Returns true when every data row passes, and false at the first failing row, with
            // strMsg set and the row's total cell colored as an error. Two rules apply per row: at
            // most 50 checked destinations, and each checked column terminal must have a
            // registered IP address.
            bool blnRet = true;

            try {
                this.gdBase.BeginUpdate();

                int iColCnt = this.gdBase.Cols.Count;
                int iRowCnt = this.gdBase.Rows.Count;

                string strTerm     = string.Empty;
                string strDispTerm = string.Empty;

                CellRange cr;

                ErrChkCommon ecc = new ErrChkCommon();
                string strIPErr = string.Empty;
                string strTermNum;
                for (int iRow = intTopRow; iRow < this.gdBase.Rows.Count; iRow++) {
                    strTerm = SSCommon.TryParseString(this.gdBase.GetData(iRow, 1));

                    // More than 50 checked destinations rejects the row: 50 passes, 51 fails. The
                    // lookup assumes every data row's terminal is in m_PagingCheckCnt, which
                    // GetAllPagingTermNoInfo fills for the displayed window.
                    if (this.m_PagingCheckCnt[strTerm].Count > 50) {
                        cr = this.gdBase.GetCellRange(iRow, this.m_Cols_Total);
                        cr.StyleNew.BackColor = SSConst.m_ColorErr;
                        strMsg = MessageCommon.MsgWarAllPageOverSelect;
                        blnRet = false;
                        return blnRet;
                    }

                    // Clears an error color left by an earlier check before this row is tested
                    // again; cr keeps pointing at the total cell, which the IP check below colors
                    // too.
                    cr = this.gdBase.GetCellRange(iRow, this.m_Cols_Total);
                    if (cr.StyleNew.BackColor == SSConst.m_ColorErr) {
                        cr.StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }

                    // Stops before the last column, the hidden EDIT_ROW column, and looks only at
                    // cells whose value parses to the same Boolean as "True".
                    for (int iCol = intLeftCol; iCol < this.gdBase.Cols.Count - 1; iCol++) {
                        if (SSCommon.TryParseBoolean(this.gdBase.GetData(iRow, iCol)) == SSCommon.TryParseBoolean("True")) {
                            // The column's terminal number comes from its row 4 header text; each
                            // unregistered one is joined into a comma list, for example
                            // "0003,0007", that the warning shows.
                            strTermNum = GetGridTermNo(iCol);
                            if (!ecc.IsRegisteredIpAddress(strTermNum)) {
                                cr.StyleNew.BackColor = SSConst.m_ColorErr;
                                if (!String.IsNullOrEmpty(strIPErr)) {
                                    strIPErr = strIPErr + "," + strTermNum;
                                }
                                else {
                                    strIPErr = strTermNum;
                                }
                            }
                        }
                    }

                    // The first row with any unregistered terminal ends the check; later rows are
                    // not examined.
                    if (!String.IsNullOrEmpty(strIPErr)) {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strIPErr);
                        blnRet = false;
                        return blnRet;
                    }
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally {
                this.gdBase.EndUpdate();
            }

            return blnRet;
        }

        //ターミナルの列タイトルを作成
        public void MakeGridColsTitle()
        {
            // Rebuilds the column set for the current column window: the base title columns, the
            // total columns for the mode, one Boolean column per terminal in the window, and a
            // hidden EDIT_ROW column last. Columns up to the totals, and the selection button in
            // extended mode, are frozen so they stay in view while the terminal columns scroll.
            try {
                int iColCnt = 0;

                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalBaseDataList termBaseData = null;
                ListHeaderData hData = null;
                string strNodeNo = string.Empty;
                string strDispTerm = string.Empty;
                string strLocation = string.Empty;
                CellRange cr;

                // Digit count used to zero-fill the position number shown in header row 3.
                int iMaxTermDig = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                // Truncating to the base columns discards the terminal columns of an earlier
                // window, which lets RefreshTerminalColsDisp call this again.
                this.gdBase.Cols.Count = COLS_COUNT;

                if (!SSCommon.IsExistExtendMode()) {
                    //合計列を作成
                    this.gdBase.MakeListHeaderCode3("PA_ALL_PAGING_DST_TOTAL", String.Empty);
                    // The column just appended is the last one; normal mode has a single total
                    // column, and that column also takes the error marking.
                    iColCnt = gdBase.Cols.Count - 1;
                    gdBase.Cols[iColCnt].TextAlign = TextAlignEnum.CenterCenter;
                    gdBase.Cols[iColCnt].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    this.m_Cols_Total = iColCnt;
                    // Freezes everything added so far, so Cols.Frozen marks where the terminal
                    // columns begin; the later loops start at Cols.Frozen for that reason.
                    gdBase.Cols.Frozen = gdBase.Cols.Count;
                }
                else {
                    //選択列を作成
                    this.gdBase.MakeListHeaderCode3("PA_ALL_PAGING_SEL_TOTAL", String.Empty);
                    iColCnt = gdBase.Cols.Count - 1;
                    gdBase.Cols[iColCnt].TextAlign = TextAlignEnum.CenterCenter;
                    gdBase.Cols[iColCnt].StyleNew.BackColor = SSConst.m_TitleGridColor;

                    //重複列を作成
                    this.gdBase.MakeListHeaderCode3("PA_ALL_PAGING_UNI_TOTAL", String.Empty);
                    iColCnt = gdBase.Cols.Count - 1;
                    gdBase.Cols[iColCnt].TextAlign = TextAlignEnum.CenterCenter;
                    gdBase.Cols[iColCnt].StyleNew.BackColor = SSConst.m_TitleGridColor;

                    // In extended mode the duplicate-total column, not the selection total, is the
                    // one IsInputErr colors.
                    this.m_Cols_Total = iColCnt;

                    // The selection button column comes last and is frozen with the totals; each
                    // row's button opens the terminal selection dialog through gdBase_AfterEdit.
                    this.gdBase.MakeListHeaderCode3("PA_ALL_PAGING_SEL_BTN", String.Empty);
                    iColCnt = gdBase.Cols.Count - 1;
                    gdBase.Cols.Frozen = gdBase.Cols.Count;
                }

                string _DeviceNo = String.Empty;
                // New terminal columns are appended from this index, the first one past the frozen
                // columns.
                iColCnt = gdBase.Cols.Count;
                int iLstColDispIdx = 1;
                // i is the terminal's index in the key array; IXW-MA terminals are skipped, so a
                // window can yield fewer columns than its index span.
                for (int i = m_Cols_Start_Offset; i < m_Cols_End_Offset; i++) {
                    termBaseData = MainDataList.TerminalBaseList[strKeys[i]];
                    _DeviceNo = termBaseData.TerminalData["BI_DEVICE_TYPE"];

                    if (MainDataList.DeviceTypes[_DeviceNo].KeyName.Equals("IXW-MA")) {
                        continue;
                    }

                    hData = MainDataList.HeaderCaptions["PA_ALL_PAGING_DST"];
                    // Row 3 shows the 1-based position of the terminal in the key array, not its
                    // node number: with four digits, index 11 shows "0012".
                    strNodeNo = SSCommon.ZeroFillFormat((i + 1), iMaxTermDig);

                    // Row 4 text is "node / name / location / type"; an empty location leaves a
                    // blank field so the separators stay in place. Example: node 0005, name Gate
                    // and no location give "0005 / Gate /   / " followed by the type name.
                    // GetGridTermNo takes the text before the first "/" as the node number.
                    strDispTerm =  SSCommon.TBDataListRead(termBaseData, "BI_NODE_NO") + " / ";
                    strDispTerm = strDispTerm +  SSCommon.TBDataListRead(termBaseData, "BI_DEVICE_NAME") + " / ";
                    strLocation = SSCommon.TBDataListRead(termBaseData, "BI_LOCATION");
                    if (String.IsNullOrEmpty(strLocation)) {
                        strDispTerm = strDispTerm + "  / ";
                    }
                    else {
                        strDispTerm = strDispTerm +  strLocation + " / ";
                    }

                    strDispTerm = strDispTerm +  Device.GetCompatibleTypeName(SSCommon.TBDataListRead(termBaseData, "BI_DEVICE_TYPE"));
             
                    this.gdBase.Cols.Add();
                    // Rows 0 to 2 repeat the same caption codes for every terminal column, so
                    // adjacent equal cells can merge into one heading.
                    this.gdBase.SetData(0, iColCnt, hData.Code1);
                    this.gdBase.SetData(1, iColCnt, hData.Code2);
                    this.gdBase.SetData(2, iColCnt, hData.Code3);
                    this.gdBase.SetData(3, iColCnt, strNodeNo);
                    this.gdBase.SetData(4, iColCnt, strDispTerm);

                    //세트하자마자 머지셀 하면 머지데이터 반대로 들어가는 현상 발생
                    this.gdBase.Rows[0].AllowMerging = true;
                    this.gdBase.Rows[1].AllowMerging = true;
                    this.gdBase.Rows[2].AllowMerging = true;

                    // The column name ends with the node number; MakeGridRowsData and
                    // gdBase_AfterEdit take the text after the last "_" as the node number, so
                    // this naming is what links a column to its terminal.
                    this.gdBase.Cols[iColCnt].Name = "PA_ALL_PAGING_DST_" + SSCommon.TBDataListRead(termBaseData, "BI_NODE_NO");
                    this.gdBase.Cols[iColCnt].Width = MainDataList.HeaderStyles["PA_ALL_PAGING_DST"].Width;
                    this.gdBase.Cols[iColCnt].TextAlign = TextAlignEnum.CenterCenter;
                    // Boolean columns show checkboxes; cells later set to "-" get a string data
                    // type on their own style instead.
                    this.gdBase.Cols[iColCnt].DataType = typeof(bool);

                    cr = this.gdBase.GetCellRange(3, iColCnt);
                    cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                    ++iColCnt;
                    ++iLstColDispIdx;
                }

                //横固定にしない列を作るため 見えない列
                this.gdBase.Cols.Add();
                // The hidden last column holds each row's edit marker, set by gdBase_AfterEdit and
                // cleared after saving; IsInputErr leaves it out by stopping one column early.
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;

                if (SSCommon.IsExistExtendMode()) {
                    // Extended mode merges header cells through explicit ranges instead: column 0
                    // over all five header rows, columns 1 to 4 across rows 0 and 1, and each of
                    // columns 1 to 4 down rows 2 to 4.
                    this.gdBase.AllowMergingFixed = AllowMergingEnum.Custom;

                    cr = this.gdBase.GetCellRange(0, 0, 4, 0);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(0, 1, 0, 4);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(1, 1, 1, 4);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 1, 4, 1);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 2, 4, 2);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 3, 4, 3);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 4, 4, 4);
                    this.gdBase.MergedRanges.Add(cr);

                    // The two total columns share one heading over rows 0 and 1, and each spans
                    // rows 2 to 4 below it.
                    cr = this.gdBase.GetCellRange(0, 
                                             this.gdBase.Cols["PA_ALL_PAGING_UNI_TOTAL"].Index,
                                             1, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_TOTAL"].Index);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_TOTAL"].Index,
                                             4, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_TOTAL"].Index);
                    this.gdBase.MergedRanges.Add(cr);
                    cr = this.gdBase.GetCellRange(2, 
                                             this.gdBase.Cols["PA_ALL_PAGING_UNI_TOTAL"].Index,
                                             4, 
                                             this.gdBase.Cols["PA_ALL_PAGING_UNI_TOTAL"].Index);
                    this.gdBase.MergedRanges.Add(cr);

                    // Rows 0 and 1 span from the selection button to the last terminal column, and
                    // row 2 spans the terminal columns only, leaving rows 3 and 4 separate for
                    // each terminal.
                    cr = this.gdBase.GetCellRange(0, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index,
                                             0, 
                                             this.gdBase.Cols["EDIT_ROW"].Index - 1);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(1, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index,
                                             1,
                                             this.gdBase.Cols["EDIT_ROW"].Index - 1);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index,
                                             4, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index);
                    this.gdBase.MergedRanges.Add(cr);

                    cr = this.gdBase.GetCellRange(2, 
                                             this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index + 1,
                                             2, 
                                             this.gdBase.Cols["EDIT_ROW"].Index - 1);

                    this.gdBase.MergedRanges.Add(cr);
                }

            }
            catch (Exception ex) {
                // Errors are reported here and not rethrown, so a partly built column set can
                // remain.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //ターミナルの情報を作成
        public void MakeGridRowsData(SQLiteConnection SqlConn)
        {
            // Rebuilds the data rows for the current row window, one per interphone terminal, and
            // sets each cell's state from the terminal's address book and the two paging
            // dictionaries, which must already be loaded for the same window.
            try {
                //行数を増やす
                this.gdBase.Rows.Count = ROWS_COUNT;
                // Rows.Count was just reset to the five header rows, so iRowCnt starts at 5 and
                // serves as the index of the next added row.
                int iRowCnt = this.gdBase.Rows.Count;
                int iColCnt = this.gdBase.Cols.Frozen;

                string _DeviceNo = string.Empty;

                int iColStart = this.gdBase.Cols.Frozen;
                string strCols = String.Empty;
                string strRows = String.Empty;

                string strNodeNo = string.Empty;
                CellRange cr;

                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalBaseDataList termBaseData = null;
                TerminalDataList termSettingData = null;
                bool blnVisible = false;
                Dictionary<string, List<string>> dicAddBook = null;
                string strRowTerm = String.Empty;
                bool blnExtendMode = SSCommon.IsExistExtendMode();

                for (int i = this.m_Rows_Start_Offset; i < this.m_Rows_End_Offset; i++) {
                    termBaseData = MainDataList.TerminalBaseList[strKeys[i]];
                    _DeviceNo = termBaseData.TerminalData["BI_DEVICE_TYPE"];

                    // Only interphone device types get a row; GetAllPagingTermNoInfo applies the
                    // same filter, so every added row has dictionary entries.
                    if (!Device.IsInterphone(MainDataList.DeviceTypes[_DeviceNo].KeyName)) {
                        continue;
                    }

                    this.gdBase.Rows.Add();

                    // The address book read here decides which columns this row may page at all.
                    SSCommon.SettingDataInit(ref termSettingData);
                    SSCommon.IsDBDataMinimumRead(SqlConn, strKeys[i], ref termSettingData, "PA_ALL_PAGING_DST", false, null);
                    dicAddBook = new Dictionary<string, List<string>>();
                    SSCommon.DBAddressBookDataRead(SqlConn, strKeys[i], ref dicAddBook);
                    termSettingData.AddressBook = dicAddBook;

                    //タイトル情報設定
                    this.gdBase.MakeHeaderData(iRowCnt, termBaseData, SSCommon.TryParseInt32(termBaseData.TerminalData["CONS_NUMBER"]));

                    // SEL_TOTAL briefly holds the list object itself; the count written after the
                    // column loop replaces it.
                    if (blnExtendMode) {
                        this.gdBase.AddTerSelBtn(iRowCnt, "PA_ALL_PAGING_SEL_BTN");
                        this.gdBase.SetData(iRowCnt, "PA_ALL_PAGING_SEL_TOTAL", this.m_PagingSelectCnt[strKeys[i]]);
                        cr = this.gdBase.GetCellRange(iRowCnt, this.gdBase.Cols["PA_ALL_PAGING_SEL_BTN"].Index);
                        cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                    }

                    iColStart = this.gdBase.Cols.Frozen;
                    // Every column after the frozen ones starts editable, then rules apply in
                    // order: a terminal not in the row terminal's address book, or one whose
                    // address book entry has element 1 equal to "1", gives an uneditable "-" cell;
                    // in extended mode a terminal outside the selection list also gives "-";
                    // otherwise the checkbox follows the check list.
                    for (int iCol = iColStart; iCol < this.gdBase.Cols.Count; iCol++) {
                        
                        if (this.gdBase.Cols[iCol].Name.Equals("PA_ALL_PAGING_SEL_BTN")) {
                            continue;   
                        }

                        // Text after the last "_" of the column name, for example "0012" from
                        // PA_ALL_PAGING_DST_0012.
                        strNodeNo = this.gdBase.Cols[iCol].Name.Substring(this.gdBase.Cols[iCol].Name.LastIndexOf("_") + 1);
                        
                        this.gdBase.GetCellRange(iRowCnt, iCol).StyleNew.BackColor = SSConst.m_ColorEditable;
                        if (!(termSettingData.AddressBook.ContainsKey(strNodeNo))) {
                            //IX-D, IXD-DBのアドレス帳の判定のため
                            cr = this.gdBase.GetCellRange(iRowCnt, iCol);
                            cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                            cr.StyleNew.DataType = typeof(string);
                            this.gdBase.SetData(iRowCnt, iCol, "-");
                        }
                        else if (termSettingData.AddressBook[strNodeNo][1] == "1") {
                            cr = this.gdBase.GetCellRange(iRowCnt, iCol);
                            cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                            cr.StyleNew.DataType = typeof(string);
                            this.gdBase.SetData(iRowCnt, iCol, "-");
                        }
                        else if (blnExtendMode) {
                            if (!this.m_PagingSelectCnt[strKeys[i]].Contains(strNodeNo)) {
                                cr = this.gdBase.GetCellRange(iRowCnt, iCol);
                                cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                                cr.StyleNew.DataType = typeof(string);
                                this.gdBase.SetData(iRowCnt, iCol, "-");

                                // A check outside the selection list is dropped from the in-memory
                                // list, so the totals and any later save leave it out.
                                if (this.m_PagingCheckCnt[strKeys[i]].Contains(strNodeNo)) {
                                    this.m_PagingCheckCnt[strKeys[i]].Remove(strNodeNo);
                                }
                            }
                            else if (this.m_PagingCheckCnt[strKeys[i]].Contains(strNodeNo)) {
                                this.gdBase.SetCellCheck(iRowCnt, iCol, CheckEnum.Checked);
                            }
                            else {
                                this.gdBase.SetCellCheck(iRowCnt, iCol, CheckEnum.Unchecked);
                            }
                        }
                        else {
                            if (this.m_PagingCheckCnt[strKeys[i]].Contains(strNodeNo)) {
                                this.gdBase.SetCellCheck(iRowCnt, iCol, CheckEnum.Checked);
                            }
                            else {
                                this.gdBase.SetCellCheck(iRowCnt, iCol, CheckEnum.Unchecked);
                            }
                        }
                    }

                    //公開だと高さが変わっていたため高さ設定
                    this.gdBase.Rows[iRowCnt].Height = 25;

                    // blnVisible stays false only when no added row is visible, which brings up
                    // the not-found message unless the shared opening flag is set.
                    if (this.gdBase.Rows[iRowCnt].Visible) {
                        blnVisible = true;
                    }

                    // Totals are written as counts after the column loop, so they reflect checks
                    // removed above.
                    if (!SSCommon.IsExistExtendMode()) {
                        this.gdBase.SetData(iRowCnt, "PA_ALL_PAGING_DST_TOTAL", this.m_PagingCheckCnt[strKeys[i]].Count);
                    }
                    else {
                        this.gdBase.SetData(iRowCnt, "PA_ALL_PAGING_UNI_TOTAL", this.m_PagingCheckCnt[strKeys[i]].Count);
                        this.gdBase.SetData(iRowCnt, "PA_ALL_PAGING_SEL_TOTAL", this.m_PagingSelectCnt[strKeys[i]].Count);
                    }

                    iRowCnt++;
                }

                if (!blnVisible && !SSCommon.g_Opening) {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //表示する列のみ更新
        public void RefreshTerminalColsDisp(SQLiteConnection SqlConn)
        {
            try {
                // Rebuilds columns for the current shared offset, then reloads the dictionaries
                // from the database and rebuilds rows, so in-memory check changes not yet saved
                // are replaced by stored values.
                SSCommon.GetTermDispColsIndex("CA_ALL_PAGING_DST", ref m_Cols_Start_Offset, ref m_Cols_End_Offset);

                //指定した端末数分の列を動的で作る関数呼び出し
                this.MakeGridColsTitle();

                this.GetAllPagingTermNoInfo(SqlConn);

                this.MakeGridRowsData(SqlConn);

                ((Parent)this.ParentForm).CheckColsDispButton(SSConst.MainPanel.ListAllPaging);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //表示する行のみ更新
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            try {
                // Rebuilds only the rows, for a new row window; the edited-row list is cleared as
                // the rows are rebuilt from stored data.
                this.gdBase.Rows.Count = ROWS_COUNT;
                this.m_ChangeTermNo.Clear();

                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);

                this.GetAllPagingTermNoInfo(SqlConn);

                //指定した端末数分の行を動的で作る関数呼び出し
                this.MakeGridRowsData(SqlConn);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Returns the node number at the start of the column's row 4 header, meaning the text
        /// before the first "/" with spaces trimmed, for example "0012" from "0012 / Gate / ...".
        /// Returns an empty string when the header is empty or has no "/" after its first
        /// character.
        /// </summary>
        private string GetGridTermNo(int intCols)
        {
            string strRet = string.Empty;
            try {
                string strData = SSCommon.TryParseString(this.gdBase.GetData(4, intCols));
                if (!String.IsNullOrEmpty(strData)) {
                    int iIndex = strData.IndexOf("/");
                    if (iIndex > 0) {
                        strRet = strData.Substring(0, iIndex).Trim();
                    }
                }
            }
            catch (Exception) {
                throw;
            }

            return strRet;
        }

        //指定された端末のいる列を検索する
        private int SearchCol(string termColsNo)
        {
            int iRet = -1;

            try {
                string strTerm = string.Empty;
                // Scans only the columns after the frozen ones and returns the first whose header
                // node number equals termColsNo, or -1 when none does.
                for (int iCol = this.gdBase.Cols.Frozen; iCol < this.gdBase.Cols.Count; iCol++) {
                    strTerm = GetGridTermNo(iCol);
                    if (!string.IsNullOrEmpty(strTerm)) {
                        if (termColsNo == strTerm) {
                            iRet = this.gdBase.Cols[iCol].Index;
                            break;
                        }
                    }
                }
            }
            catch (Exception) {
                throw;
            }

            return iRet;
        }

        //選択されている端末を含む列へ移動
        public void ColDisp(SQLiteConnection SqlConn, string termColsNo)
        {
            int iColDsp = -1;

            try {
                // A terminal already in the current window is brought into view by scrolling
                // alone, with no rebuild.
                iColDsp = SearchCol(termColsNo);       
                if (iColDsp != -1) {
                    this.gdBase.LeftCol = iColDsp;
                    return;
                }

                TerminalBaseDataList termBaseData = null;
                // Otherwise the terminal must be a known terminal that is not IXW-MA; a terminal
                // also found in the IP terminal list gets the IP warning, even if it is in the
                // base list too.
                if (!(MainDataList.TerminalBaseList.ContainsKey(termColsNo))
                    && !(MainDataList.IPTerminalList.ContainsKey(termColsNo))) {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                    return;
                }

                else if (MainDataList.IPTerminalList.ContainsKey(termColsNo)) {
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermNotEntryIP);
                    return;
                }

                else if (MainDataList.TerminalBaseList.ContainsKey(termColsNo)) {
                    termBaseData = MainDataList.TerminalBaseList[termColsNo];
                    if (MainDataList.DeviceTypes[termBaseData.TerminalData["BI_DEVICE_TYPE"]].KeyName == "IXW-MA") {
                        SSCommon.MessageWarning(MessageCommon.MsgWarTermNotSupportType);
                        return;
                    }
                }

                // PrepareChgDsp on the parent decides whether the display may change; only when it
                // returns true is the window moved to start at this terminal.
                if (((Parent)this.ParentForm).PrepareChgDsp(SqlConn)) {
                    this.ExecColDisp(SqlConn, termColsNo);
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //ひとつ手前の端末群を表示
        public void ColPrev(SQLiteConnection SqlConn)
        {
            Parent p = (Parent)this.ParentForm;
            try {
                // The window moves back only when the parent's PrepareChgDsp returns true.
                if (p.PrepareChgDsp(SqlConn)) {
                    this.ExecColPrev(SqlConn);
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //次の端末群を表示
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent p = (Parent)this.ParentForm;
            try {
                if (p.PrepareChgDsp(SqlConn)) {
                    this.ExecColNext(SqlConn);
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //表示中のC/#に戻ってくる機能
        public void ExecColDisp(SQLiteConnection SqlConn, string termColsNo)
        {
            Parent p = (Parent)this.ParentForm;

            try {
                // Shows the display-change message; the finally block always ends it.
                p.CreateDispChangeMessage();

                // 読込処理・画面表示
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                // Sets the shared column offset to the terminal's key index so the new window
                // starts with it, then rebuilds columns and rows and places the cursor, for each
                // key that matches.
                for (int i = 0; i < strKeys.Count(); i++) {
                    if (termColsNo == strKeys[i]) {
                        SSCommon.g_TerminalDispColsOffset = i;
                        this.RefreshTerminalColsDisp(SqlConn);

                        SSCommon.SetRowGridCursor(this.gdBase);
                    }
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                //終了時
                p.EndDispChangeMessage();
            }
        }

        // ひとつ手前の端末群を表示
        public void ExecColPrev(SQLiteConnection SqlConn)
        {
            Parent p = (Parent)this.ParentForm;
            try {
                this.gdBase.BeginUpdate();

                // 定数宣言
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                // nStride is the configured number of columns per window.
                int nStride = MainDataList.SupportData.iCols_interval_All_Paging;
                string strDisp = string.Empty;
                string _DeviceNo = string.Empty;
                bool blnVisible = false;

                // Finds the nearest terminal before the current offset that is not IXW-MA and
                // makes it the last of a window of nStride keys. Example: offset 20, stride 10 and
                // a usable key 19 give offset 10; a usable key 5 with stride 10 gives 5 - 10 < 0,
                // so the offset is clamped to 0.
                for (int i = SSCommon.g_TerminalDispColsOffset - 1; i >= 0; i--) {
                     _DeviceNo = MainDataList.TerminalBaseList[strKeys[i]].TerminalData["BI_DEVICE_TYPE"];

                    if (MainDataList.DeviceTypes[_DeviceNo].KeyName.Equals("IXW-MA")) {
                        continue;
                    }

                    if (i - nStride < 0) {
                        SSCommon.g_TerminalDispColsOffset = 0;
                    }
                    else {
                        SSCommon.g_TerminalDispColsOffset = i - nStride + 1;
                    }

                    blnVisible = true;
                    break;
                }

                // With no usable terminal before the offset, the warning is shown and the window
                // stays as it was.
                if (!blnVisible) {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                    return;
                }

                p.CreateDispChangeMessage();

                this.RefreshTerminalColsDisp(SqlConn);

                SSCommon.SetRowGridCursor(this.gdBase);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                this.gdBase.EndUpdate();
            
                //終了時
                p.EndDispChangeMessage();
            }
        }

        //次の端末群を表示
        public void ExecColNext(SQLiteConnection SqlConn)
        {
            Parent p = (Parent)this.ParentForm;
            try {
                this.gdBase.BeginUpdate();

                // 定数宣言
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                int nStride = MainDataList.SupportData.iCols_interval_All_Paging;
                string strDisp = string.Empty;

                // When the next window would start at or past the key count, there is nothing to
                // show. Example: offset 20, stride 10 and 25 keys give 30 >= 25, so the warning
                // appears.
                if (SSCommon.g_TerminalDispColsOffset + nStride >= strKeys.Length) {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                    return;
                }

                string _DeviceNo = string.Empty;
                bool blnVisible = false;
                // Starts the next window at the first terminal that is not IXW-MA, at or after
                // offset + stride. Example: offset 0 and stride 10, with key 10 IXW-MA and key 11
                // not, make the offset 11.
                for (int i = SSCommon.g_TerminalDispColsOffset + nStride; i < strKeys.Length; i++) {
                     _DeviceNo = MainDataList.TerminalBaseList[strKeys[i]].TerminalData["BI_DEVICE_TYPE"];

                    if (MainDataList.DeviceTypes[_DeviceNo].KeyName.Equals("IXW-MA")) {
                        continue;
                    }

                    SSCommon.g_TerminalDispColsOffset = i;
                    blnVisible = true;
                    break;
                }

                if (!blnVisible) {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                    return;
                }

                p.CreateDispChangeMessage();

                this.RefreshTerminalColsDisp(SqlConn);

                SSCommon.SetRowGridCursor(this.gdBase);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                this.gdBase.EndUpdate();

                //終了時
                p.EndDispChangeMessage();
            }
        }

        /// <summary>
        /// Reloads both paging dictionaries from the database for the interphone terminals in the
        /// current row window only; the dictionaries are emptied first, so entries for rows outside
        /// the window are gone afterwards.
        /// </summary>
        private void GetAllPagingTermNoInfo(SQLiteConnection SqlConn)
        {
            try {
                this.m_PagingCheckCnt.Clear();
                this.m_PagingSelectCnt.Clear();

                string _DeviceNo = string.Empty;
                TerminalDataList termSettingData = null;

                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                for (int i = this.m_Rows_Start_Offset; i < this.m_Rows_End_Offset; i++) {
                    _DeviceNo = MainDataList.TerminalBaseList[strKeys[i]].TerminalData["BI_DEVICE_TYPE"];
                    if (!Device.IsInterphone(MainDataList.DeviceTypes[_DeviceNo].KeyName)) {
                        continue;
                    }

                    termSettingData = new TerminalDataList();
                    SSCommon.SettingDataInit(ref termSettingData);
                    SSCommon.IsDBDataMinimumRead(SqlConn, strKeys[i], ref termSettingData, "PA_ALL_PAGING_DST", false, null);

                    // The lists read into termSettingData are stored as they are; later edits add
                    // to and remove from these stored lists directly.
                    this.m_PagingCheckCnt.Add(strKeys[i], termSettingData.AllPagingDst);
                    this.m_PagingSelectCnt.Add(strKeys[i], termSettingData.AllPagingSelect);
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Once loaded, asks the parent form to update its column-paging buttons for this display.
        /// </summary>
        private void ListAllPaging_Load(object sender, EventArgs e)
        {
            try {
                ((Parent)this.ParentForm).CheckColsDispButton(SSConst.MainPanel.ListAllPaging);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// A click on a data cell first goes through the grid's own click handling, then through
        /// gdBase_AfterEdit, so the check lists and totals follow the cell's state; in extended
        /// mode a click in the selection button column opens the selection dialog this way.
        /// </summary>
        public void gdBase_Click(
            object sender,
            EventArgs e
            )
        {
            try {
                int row = this.gdBase.MouseRow;
                int col = this.gdBase.MouseCol;

                // MouseRow and MouseCol are negative when the pointer is outside any cell; clicks
                // on fixed header rows and fixed columns are ignored as well.
                if(row<0 || col <0 ) {
                    return;
                }
                if(row< this.gdBase.Rows.Fixed ||col< this.gdBase.Cols.Fixed ) {
                    return;
                }

                this.gdBase.BaseGrid_Click(sender, e);
                this.gdBase_AfterEdit(sender,new RowColEventArgs(row,col));
            }
            catch(Exception ex) { 
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            } 
        }

        /// <summary>
        /// Handles delete, cut, paste and copy over the selected range: Delete and Ctrl+X clear
        /// editable cells, paste runs gdBase_AfterEdit on every cell of the pasted range, and
        /// Ctrl+C copies. KeyData is compared whole, so added modifiers such as Ctrl+Shift+V do not
        /// match.
        /// </summary>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                int iStartRow = this.gdBase.Row;
                int iStartCol = this.gdBase.Col;
                int iEndRow = this.gdBase.RowSel;
                int iEndCol = this.gdBase.ColSel;
                string strVal = string.Empty;
                string _DeviceNo = string.Empty;

                // Orders the selection bounds ascending, as the context menu's paste handler does.
                if (iStartRow > iEndRow) {
                    int iTemp = iStartRow;
                    iStartRow = iEndRow;
                    iEndRow = iTemp;
                }
                if (iStartCol > iEndCol) {
                    int iTemp = iStartCol;
                    iStartCol = iEndCol;
                    iEndCol = iTemp;
                }

                strVal = SSCommon.TryParseString(this.gdBase.GetData(iStartRow, iStartCol));
                _DeviceNo = string.Empty;

                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.X | Keys.Control)) {
                    for (int j = iStartCol; j <= iEndCol; j++) {
                        // Columns 0 to 4 are the base title columns and are never cleared; of the
                        // rest, only cells shown in neither the uneditable nor the title color are
                        // emptied.
                        if (j >= 5) {
                            CellStyle cs;
                            for (int i = iStartRow; i <= iEndRow; i++) {
                                cs = this.gdBase.GetCellRange(i, j).StyleDisplay;
                                if (cs.BackColor != SSConst.m_ColorUnEditable && cs.BackColor != SSConst.m_TitleGridColor) {
                                    this.gdBase.CellEditable(i, j, String.Empty);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.Insert | Keys.Shift)) {
                    //範囲貼付
                    e.Handled = true;
                    // Handled is set first so the key does not also reach the grid's default
                    // handling.
                    this.gdBase.CellRangePaste();

                    // The selection end is read again after pasting, and the bounds are ordered
                    // again before each pasted cell goes through gdBase_AfterEdit.
                    iEndRow = this.gdBase.RowSel;
                    iEndCol = this.gdBase.ColSel;
                    if (iStartRow > iEndRow) {
                        int iTemp = iStartRow;
                        iStartRow = iEndRow;
                        iEndRow = iTemp;
                    }
                    if (iStartCol > iEndCol) {
                        int iTemp = iStartCol;
                        iStartCol = iEndCol;
                        iEndCol = iTemp;
                    }
                    for (int i = iStartRow; i <= iEndRow; i++) {
                        for (int j = iStartCol; j <= iEndCol; j++) {
                            gdBase_AfterEdit(sender, new RowColEventArgs(i, j));
                        }
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control)) {
                    //範囲コピー
                    e.Handled = true;
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Brings the paging lists, totals and edit markers in line with one cell. In extended
        /// mode, a cell in the selection button column opens the terminal selection dialog and
        /// replaces the row's selection and check lists with its result. Any other column adds or
        /// removes its terminal in the row's check list according to the checkbox, and marks the
        /// row edited when the cell is editable.
        /// </summary>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            // The shared connection is used when present; otherwise one is opened here and,
            // through blnOwnConn, closed in finally. Only extended mode needs it.
            SQLiteConnection SqlConnLoc = SQLConst.g_SqlConn;
            bool blnOwnConn = false;
            try {
                int iCol = e.Col;
                int iRow = e.Row;
                CellRange cr;
                string strRowTerm = string.Empty;

                // The row's terminal key, which keys both dictionaries, read from its BI_NODE_NO
                // column.
                strRowTerm = SSCommon.TryParseString(this.gdBase.GetData(iRow, "BI_NODE_NO"));
                if (SSCommon.IsExistExtendMode()) {
                    if (SqlConnLoc == null) {
                        SqlConnLoc = SQLCommon.ROpenDataBese();
                        blnOwnConn = true;
                    }

                    if (this.gdBase.Cols[iCol].Name.Equals("PA_ALL_PAGING_SEL_BTN")) {
                        TerminalSelectMode mode = TerminalSelectMode.SelectAllPaging;

                        // The dialog allows at most 500 terminals; the same number goes into the
                        // prompt text and into SelectMaxTerm.
                        string strMsg = SSConstLanguage.LanguageData.DlgCmnSelectMaxTerm.Replace("[ReplaceString]", SSCommon.TryParseString(500));
                        using (TerminalSelect dlg = new TerminalSelect(SqlConnLoc, mode, strMsg, true)) {

                            if (SSCommon.frmHelp != null)
                            {
                                ((HelpDisplay)SSCommon.frmHelp).Close();
                            }

                            dlg.SelectMaxTerm = 500;

                            // The dialog receives the current selection as a map: each selected
                            // terminal maps to itself when checked and to an empty string when
                            // only selected. Example: selected 0002 and 0005, with only 0005
                            // checked, give {0002: "", 0005: "0005"}.
                            Dictionary<string, string> dicTermSel = new Dictionary<string, string>();
                            foreach (string _key in this.m_PagingSelectCnt[strRowTerm]) {
                                if (this.m_PagingCheckCnt[strRowTerm].Contains(_key)) {
                                    dicTermSel.Add(_key, _key);
                                }
                                else {
                                    dicTermSel.Add(_key, String.Empty);
                                }
                            }
                            dlg.DicSelectDevices = dicTermSel;
                            DialogResult ret = dlg.ShowDialog();

                            if (DialogResult.OK == ret) {
                                string strTerm = String.Empty;
                                List<string> lstSel;
                                List<string> lstDis;

                                // Repaints every terminal column of this row from the dialog
                                // result: selected terminals become Boolean cells, checked when
                                // the result maps them to themselves, and unselected ones become
                                // uneditable "-" cells.
                                for (int iCols = gdBase.Cols.Frozen; iCols < gdBase.Cols.Count; iCols++) {
                                    strTerm = GetGridTermNo(iCols);
                                    if (dlg.DicSelectDevices.ContainsKey(strTerm)) {
                                        // A terminal that was not checked before may have shown
                                        // "-", so its cell is cleared and restyled as an editable
                                        // checkbox first.
                                        if (!this.m_PagingCheckCnt[strRowTerm].Contains(strTerm)) {
                                            this.gdBase.SetData(iRow, iCols, string.Empty);
                                            cr = this.gdBase.GetCellRange(iRow, iCols);
                                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                                            cr.StyleNew.DataType = typeof(bool);
                                        }

                                        // ContainsValue searches the values, so a terminal counts
                                        // as checked when any entry's value equals its number.
                                        if (dlg.DicSelectDevices.ContainsValue(strTerm)) {
                                            this.gdBase.SetCellCheck(iRow, iCols, CheckEnum.Checked);
                                        }
                                        else {
                                            this.gdBase.SetCellCheck(iRow, iCols, CheckEnum.Unchecked);
                                        }
                                    }
                                    else {
                                        this.gdBase.GetCellRange(iRow, iCols).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        this.gdBase.SetData(iRow, iCols, string.Empty);
                                        cr = this.gdBase.GetCellRange(iRow, iCols);
                                        cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                                        cr.StyleNew.DataType = typeof(string);
                                        this.gdBase.SetData(iRow, iCols, "-");
                                    }
                                }

                                // The selection keys, and the nonempty values, become the new
                                // selection and check lists.
                                lstSel = dlg.DicSelectDevices.Keys.ToList();
                                List<string> lstDispVal = dlg.DicSelectDevices.Values.ToList();
                                lstDis = new List<string>();
                                foreach (string str in lstDispVal) {
                                    if (!String.IsNullOrEmpty(str)) {
                                        lstDis.Add(str);
                                    }
                                }

                                // SequenceEqual is order sensitive, so the same terminals in
                                // another order also count as a change. Example: stored [0001,
                                // 0002] and result [0002, 0001] mark the row edited.
                                if (!lstSel.SequenceEqual(this.m_PagingSelectCnt[strRowTerm])
                                    || !lstDis.SequenceEqual(this.m_PagingCheckCnt[strRowTerm])) {
                                    SSCommon.g_EditFlag = true;
                                    this.gdBase.SetData(iRow, "EDIT_ROW", true);
                                    if (!this.m_ChangeTermNo.Contains(strRowTerm)) {
                                        this.m_ChangeTermNo.Add(strRowTerm);
                                    }

                                    // The stored lists are replaced, not merged; the totals then
                                    // show the new counts.
                                    if (this.m_PagingSelectCnt.ContainsKey(strRowTerm)) {
                                        this.m_PagingSelectCnt[strRowTerm] = dlg.DicSelectDevices.Keys.ToList();
                                    }
                                    else {
                                        this.m_PagingSelectCnt.Add(strRowTerm, dlg.DicSelectDevices.Keys.ToList());
                                    }

                                    if (this.m_PagingCheckCnt.ContainsKey(strRowTerm)) {
                                        this.m_PagingCheckCnt[strRowTerm] = lstDis;
                                    }
                                    else {
                                        this.m_PagingCheckCnt.Add(strRowTerm, lstDis);
                                    }

                                    this.gdBase.SetData(iRow, "PA_ALL_PAGING_UNI_TOTAL", this.m_PagingCheckCnt[strRowTerm].Count);
                                    this.gdBase.SetData(iRow, "PA_ALL_PAGING_SEL_TOTAL", this.m_PagingSelectCnt[strRowTerm].Count);
                                }
                            }
                        }
                    }
                }

                // Any column other than the selection button, in either mode, is handled here; the
                // terminal number is the text after the last "_" of the column name.
                if (!this.gdBase.Cols[iCol].Name.Equals("PA_ALL_PAGING_SEL_BTN")) {
                    string term = this.gdBase.Cols[iCol].Name.Substring(
                        this.gdBase.Cols[iCol].Name.LastIndexOf("_") + 1);
                    if (this.m_PagingCheckCnt.ContainsKey(strRowTerm)) {
                        // Adding only when absent and removing only when present keeps each
                        // terminal at most once in the list, so repeated clicks or pastes on the
                        // same cell never count it twice.
                        if (this.gdBase.GetCellCheck(iRow, iCol) == CheckEnum.Checked) {
                            if (!this.m_PagingCheckCnt[strRowTerm].Contains(term)) {
                                this.m_PagingCheckCnt[strRowTerm].Add(term);
                            }
                        }
                        else {
                            if (this.m_PagingCheckCnt[strRowTerm].Contains(term)) {
                                this.m_PagingCheckCnt[strRowTerm].Remove(term);
                            }
                        }

                        // Updates whichever total column the mode created.
                        if (!SSCommon.IsExistExtendMode()) {
                            this.gdBase.SetData(iRow, "PA_ALL_PAGING_DST_TOTAL", this.m_PagingCheckCnt[strRowTerm].Count);
                        }
                        else {
                            this.gdBase.SetData(iRow, "PA_ALL_PAGING_UNI_TOTAL", this.m_PagingCheckCnt[strRowTerm].Count);
                        }
                    }
                    else {
                        // A row whose terminal has no dictionary entry is only logged; its cell
                        // still goes through the edit marking below.
                        SSCommon.WriteLog("Debug::ListAllPaging::" + MethodBase.GetCurrentMethod().Name + "::strRowTerm=[" + strRowTerm + "] Nothing");
                    }

                    cr = this.gdBase.GetCellRange(iRow, iCol);
                    // Style is the cell's own style, so a cell without one gets no edit marking;
                    // cells in the uneditable or title color are left alone, so "-" cells never
                    // mark the row edited.
                    if (cr.Style != null) {
                        if (cr.Style.BackColor != SSConst.m_ColorUnEditable
                            && cr.Style.BackColor != SSConst.m_TitleGridColor) {
                            // The editing color shows that the cell changed until IsSaveAllPaging
                            // resets it; the row is recorded in both the hidden EDIT_ROW column
                            // and m_ChangeTermNo, and the global edit flag is set.
                            cr.StyleNew.BackColor = SSConst.m_ColorEditing; //GridEditBkClr
                            SSCommon.g_EditFlag = true;
                            this.gdBase.SetData(iRow, "EDIT_ROW", true);
                            if (!this.m_ChangeTermNo.Contains(strRowTerm)) {
                                this.m_ChangeTermNo.Add(strRowTerm);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally {
                //サーバ接続の解除
                if (blnOwnConn) {
                    SQLCommon.CloseDataBese(ref SqlConnLoc);
                }
            }
        }

        //Col列移動
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try {
                // Only a data row with a nonempty node number updates the shared current terminal;
                // on a header row the previous terminal stays and the parent's device type label
                // shows that one.
                if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen
                    && !string.IsNullOrEmpty(SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO")))) {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
