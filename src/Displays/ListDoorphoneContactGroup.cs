/*
 * Shows and edits one doorphone contact group at a time as a grid. Each data row is a terminal,
 * and each column after the header and total columns is a candidate target; a cell holds a code
 * shown through drop-down maps as U, M or SIP. InitializeGrid rebuilds the grid for one group:
 * DpContactGroupTitle adds the total column and a window of target columns taken from the shared
 * SSCommon.g_ColNumberList, DpContactGroupData fills each row and records saved settings in
 * m_SettingCount and m_IPTermCount, and a second pass attaches the drop-downs. The group-switch
 * and paging methods move SSCommon.g_TerminalDispColsOffset or m_DspColSt, clear the grid and call
 * InitializeGrid again, but only after the parent's PrepareChgDsp allows it. Edits and pastes
 * recompute the row total through SetTotalCount, which also counts saved settings for columns
 * outside the window; IsConsistency and IpPbxCountChk check the current group's limits and colour
 * the offending cells.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public class ListDoorphoneContactGroup : ChildDisplay
    {
        #region 定数
        /// <summary>
        /// The five fixed rows hold the header. ROW_COUNT equals ROW_FIXED, so a freshly reset grid
        /// has no data rows, and no rows are frozen. ROW_FIXED also serves as the first column of
        /// the range cleared before each rebuild.
        /// </summary>
        private const int ROW_COUNT = 5, ROW_FIXED = 5, ROW_FROZEN = 0;
        /// <summary>
        /// Applied at the end of InitializeGrid. It covers the five header columns plus the group's
        /// total column, which stay in place while the target columns scroll.
        /// </summary>
        private const int COL_FROZEN = 6;
        #endregion

        #region 変数

        /// <summary>
        /// Drop-down maps from a stored code to its shown text. Every map starts with an empty key
        /// so a cell can be left unset. This map offers U and M and is used for IX-MV, IX-SPMIC and
        /// IXW-MA targets when the row supports voice.
        /// </summary>
        private Dictionary<string, string> dicCastUM = new Dictionary<string, string>();
        /// <summary>
        /// U only. Used for IP terminal targets, and for IX-MV, IX-SPMIC and IXW-MA targets when
        /// the row has no voice.
        /// </summary>
        private Dictionary<string, string> dicCastU = new Dictionary<string, string>();
        /// <summary>
        /// U or SIP (code "3"). Passed to SetCellDataMap_SIP for other terminal targets when the
        /// row has no voice.
        /// </summary>
        private Dictionary<string, string> dicCastUSip = new Dictionary<string, string>();
        /// <summary>
        /// U, M or SIP. Passed to SetCellDataMap_SIP for other terminal targets when the row
        /// supports voice.
        /// </summary>
        private Dictionary<string, string> dicCastUMSip = new Dictionary<string, string>();
        /// <summary>
        /// Zero-based index of the shown group. The group number used in column names is this value
        /// plus one: 0 shows group 1 and its total column CA_DP_CONTACT_GROUP_VER3_TOTAL_1.
        /// </summary>
        private int m_DspGrpNo = 0;
        /// <summary>
        /// Maps a row's terminal number to the candidate targets whose saved value is "1" or "2",
        /// read in DpContactGroupData. It is cleared on every InitializeGrid. SetTotalCount uses it
        /// so settings whose columns are outside the window still count in the total.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_SettingCount = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Maps a row's terminal number to targets that are IP terminals or have flag "1"; it is
        /// filled only for non-IX rows. DpContactGroupData removes each target that appears as a
        /// shown column, so each list keeps only targets outside the window, which IpPbxCountChk
        /// counts. The dictionary is not cleared per build, but a row's list is emptied when that
        /// row is rebuilt.
        /// </summary>
        private Dictionary<string, List<string>> m_IPTermCount = new Dictionary<string, List<string>>();
        /// <summary>
        /// Terminal number of the first target column in the window. It stays empty until the first
        /// DpContactGroupTitle call sets it from the offset. After that, ColPrev, ColNext and
        /// ColDisp set it before rebuilding.
        /// </summary>
        private string m_DspColSt = string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInputRequired;
        public SupportTool.Controls.BaseGrid gdBase;

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        public ListDoorphoneContactGroup(SQLiteConnection SqlConn)
        {
            // All setup runs in one try. An exception is reported through MessageError and not
            // rethrown, so construction still returns an object with whatever was set up before
            // the failure.
            try
            {
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");

                // データリストの作成

                //親端末
                dicCastUM.Add(string.Empty, string.Empty);
                // Code "1" shows as U and "2" as M; "3", present only in the SIP maps, shows as
                // SIP.
                dicCastUM.Add("1", "U");
                dicCastUM.Add("2", "M");

                dicCastU.Add(string.Empty, string.Empty);
                dicCastU.Add("1", "U");

                dicCastUSip.Add(string.Empty, string.Empty);
                dicCastUSip.Add("1", "U");
                dicCastUSip.Add("3", "SIP");

                dicCastUMSip.Add(string.Empty, string.Empty);
                dicCastUMSip.Add("1", "U");
                dicCastUMSip.Add("2", "M");
                dicCastUMSip.Add("3", "SIP");

                // Dictionay 初期化
                SSCommon.g_ColNumberList.Clear();

                // The shared column list was just cleared, so MakeColNumberList rebuilds it from
                // the current terminal lists during the InitializeGrid call below. That call needs
                // gdBase, which is created here.
                InitializeComponent();

                // グリッドを初期化
                InitializeGrid(SqlConn, 0);

                // コンテキストメニューを初期化(コピー、貼り付け)
                InitializeContextMenu();

                //ダイアログのプロパティを渡す
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                // Replaces the designer's vertical-only scroll bars so the target columns, which
                // can exceed the window width, can be scrolled sideways.
                gdBase.ScrollBars = ScrollBars.Both;
                gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
                
                // The title always uses the tree caption of group 1, together with the system
                // name, whatever group is later selected.
                this.Text = string.Format(
                   "{0}] - [{1}{2}",
                   MainDataList.TreeMenuNodes["CA_DP_CONTACT_GROUP01_VER3"].NodeText,
                   SSConstLanguage.LanguageData.SysLblSysName,
                   MainDataList.SystemData.SystemName);

                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Places the label near the grid's top-right corner, 18 pixels in from the right
                // edge and 5 pixels below the top. With the designer width of 496, X is 496 minus
                // the label width minus 18.
                lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);

                // イベント処理
                gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_AfterEdit);
                // AfterEdit, KeyDown and SelChange are handled in this class. Edit keys, mouse
                // clicks, edit validation and menu opening use BaseGrid's own handlers.
                gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(gdBase_KeyDown);
                gdBase.SelChange += new EventHandler(gdBase_SelChange);
                gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase.BaseGrid_KeyDownEdit);
                gdBase.MouseClick += new MouseEventHandler(gdBase.BaseGrid_MouseClick);
                gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
                gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
                // Shown sets the shared current-terminal number once the display first appears.
                this.Shown += new EventHandler(ListDoorphoneContactGroup_Shown);

                gdBase.SetColsTextAlign();
                SSCommon.SetControlText(Controls, Name);
                //イベント処理
                this.Load += new EventHandler(ListDoorphoneContactGroup_Load);
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フレックスグリッドの初期化
        /// </summary>
        private void InitializeGrid(SQLiteConnection SqlConn, int intDspNo)
        {
            // Rebuilds rows and columns for zero-based group intDspNo. Exceptions are reported and
            // rethrown. EndUpdate in finally always runs, including after the early return when no
            // target columns exist.
            try
            {
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // Repainting is suspended while the grid is rebuilt. It is paired with EndUpdate
                // in finally.
                gdBase.BeginUpdate();

                // コンタクトグループ
                gdBase.Rows.Count = ROW_COUNT;
                // Setting the counts back to the header size drops every data row and target
                // column from a previous build.
                gdBase.Rows.Fixed = ROW_FIXED;
                gdBase.Rows.Frozen = ROW_FROZEN;

                // Five header columns exist before MakeHeader, and at this point all five are
                // frozen.
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                gdBase.Cols.Frozen = 5;

                gdBase.MakeHeader();

                // Fills g_ColNumberList only when it is empty. An empty result means no target
                // columns exist, so the grid keeps only its headers and the method leaves without
                // adding rows.
                if (!MakeColNumberList())
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                // Turns the zero-based index into the group's header key and one-based number. Any
                // value outside 0 to 9 adds no group columns at all.
                switch (@intDspNo)
                {
                    case 0:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP01_VER3", 1);   //コンタクトグループ１
                        break;

                    case 1:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP02_VER3", 2);   //コンタクトグループ２
                        break;

                    case 2:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP03_VER3", 3);   //コンタクトグループ３
                        break;

                    case 3:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP04_VER3", 4);   //コンタクトグループ４
                        break;

                    case 4:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP05_VER3", 5);   //コンタクトグループ５
                        break;

                    case 5:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP06_VER3", 6);   //コンタクトグループ６
                        break;

                    case 6:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP07_VER3", 7);   //コンタクトグループ７
                        break;

                    case 7:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP08_VER3", 8);   //コンタクトグループ８
                        break;

                    case 8:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP09_VER3", 9);   //コンタクトグループ９
                        break;

                    case 9:
                        DpContactGroupTitle("CA_DP_CONTACT_GROUP10_VER3", 10);  //コンタクトグループ１０
                        break;

                    default:
                        break;
                }

                // Only a starting value; it is overwritten with the index of each row added below.
                int intRowCnt = gdBase.Rows.Count;

                // Only the header rows exist at this point, so custom merging is enabled for them
                // alone.
                for (int i = 0; i < gdBase.Rows.Count; i++)
                {
                    gdBase.Rows[i].AllowMerging = true;
                }

                // Snapshot of terminal keys. GetTermDispRowsIndex returns a start and end position
                // into this array.
                string[] strTermArray = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBDataList = null;
                string strDeviceName = string.Empty;
                string strDeviceType = string.Empty;
                // Becomes true once any added row is visible. It decides whether the not-found
                // message is shown at the end.
                bool blnSendFlg = false;

                //　合致件数算出
                m_SettingCount.Clear();

                // m_SettingCount was just emptied, so the totals written by DpContactGroupData
                // reflect only this build.
                int intRowIndex = 0;
                int intEndRow = 0;

                // The start index is inclusive and the end index exclusive, as used by the loop
                // below.
                SSCommon.GetTermDispRowsIndex(ref intRowIndex, ref intEndRow);

                // For each terminal in range, TDataList is reset and filled with the minimal data
                // stored for the contact-group key before the device name is looked up.
                for (int i = intRowIndex; i < intEndRow; i++)
                {
                    SSCommon.SettingDataInit(ref TDataList);
                    SSCommon.IsDBDataMinimumRead(SqlConn, strTermArray[i], ref TDataList, "CA_DP_CONTACT_GROUP01_VER3", false);
                    TBDataList = MainDataList.TerminalBaseList[strTermArray[i]];
                    strDeviceType = TBDataList.TerminalData["BI_DEVICE_TYPE"];
                    strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    // Interphones and IXW-MA get no row. Every other terminal gets a new last row,
                    // with its header cells and group values filled in.
                    if (!SupportTool.Commons.Device.IsInterphone(strDeviceName) && !strDeviceName.Equals("IXW-MA"))
                    {
                        gdBase.Rows.Add();
                        intRowCnt = gdBase.Rows.Count - 1;
                        //ヘッダのセットを行う
                        gdBase.MakeHeaderData(intRowCnt, TBDataList, SSCommon.TryParseInt32(TBDataList.TerminalData["CONS_NUMBER"]));

                        //データのセットを行う
                        DpContactGroupData(intDspNo + 1, intRowCnt, TDataList, TBDataList, strDeviceName);
                        // The row's visibility, not just its creation, is what counts as a shown
                        // terminal.
                        if (gdBase.Rows[intRowCnt].Visible)
                        {
                            blnSendFlg = true;
                        }
                    }
                }

                // The hidden EDIT_ROW column is appended last. Loops elsewhere that stop at
                // Cols.Count - 1, and clears that stop at Cols.Count - 2, leave it out.
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;

                // Cols.Frozen is still 5 here, so the scan starts at column 5. The total column is
                // skipped by its name further down.
                int intCol = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                int intRowCount = gdBase.Rows.Fixed + gdBase.Rows.Frozen;

                string strNo = string.Empty;

                // Second pass over data rows only. The number in column 1 of each row is used as
                // that row's TerminalBaseList key and to read its data again.
                for (int i = intRowCount; i < gdBase.Rows.Count; i++)
                {
                    strNo = SSCommon.TryParseString(gdBase.GetData(i, 1));
                    SSCommon.SettingDataInit(ref TDataList);
                    SSCommon.IsDBDataMinimumRead(SqlConn, strNo, ref TDataList, "CA_DP_CONTACT_GROUP01_VER3", false);
                    TBDataList = MainDataList.TerminalBaseList[strNo];
                    strDeviceType = TBDataList.TerminalData["BI_DEVICE_TYPE"];
                    strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    for (int j = intCol; j < gdBase.Cols.Count - 1; j++)
                    {
                        C1.Win.C1FlexGrid.CellRange baseGridSelectedRowRange = gdBase.GetCellRange(i, j);
                        C1.Win.C1FlexGrid.CellStyle style = baseGridSelectedRowRange.Style;

                        // The row-4 header text of a target column starts with the target's number
                        // followed by " / ", so element 0 of the split is the target number.
                        string strNodeNo = SSCommon.TryParseString(gdBase.GetData(4, j));

                        strNodeNo = SSCommon.SubStringData(strNodeNo, " / ")[0];

                        // Only cells without their own style get a drop-down. Cells that
                        // DpContactGroupData coloured as unusable already have a style from
                        // StyleNew, so they get none.
                        if (style == null)
                        {
                            // StyleNew gives the cell its own centered style before a data map is
                            // attached.
                            baseGridSelectedRowRange.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            if (!gdBase.Cols[j].Name.Contains("CA_DP_CONTACT_GROUP_VER3_TOTAL"))
                            {
                                //IP端末
                                if (MainDataList.IPTerminalList.ContainsKey(strNodeNo))
                                {
                                    // IP terminal targets offer only U.
                                    gdBase.SetCellDataMap_IP(dicCastU, i, j);
                                }
                                else if (MainDataList.TerminalBaseList.ContainsKey(strNo))
                                {
                                    // Voice, code M, is offered only when the row's device has a
                                    // doorphone camera and the target device is an interphone.
                                    bool blnVoice = false;
                                    TerminalBaseDataList tbList = MainDataList.TerminalBaseList[strNodeNo];
                                    string strType = SSCommon.TBDataListRead(tbList, "BI_DEVICE_TYPE");
                                    string strDevName = MainDataList.DeviceTypes[strType].KeyName;

                                    if (Device.HasCamera_Doorphone(strDeviceName) && Device.IsInterphone(strDevName))
                                    {
                                        blnVoice = true;
                                    }

                                    // These three target types never offer SIP. With voice they
                                    // offer U and M, otherwise U alone.
                                    if (strDevName.Equals("IX-MV") || strDevName.Equals("IX-SPMIC") || strDevName.Equals("IXW-MA"))
                                    {
                                        if (blnVoice)
                                        {
                                            gdBase.SetCellDataMap_IP(dicCastUM, i, j);
                                        }
                                        else
                                        {
                                            gdBase.SetCellDataMap_IP(dicCastU, i, j);
                                        }
                                    }
                                    else if (blnVoice)
                                    {
                                        // Other targets go through SetCellDataMap_SIP, which also
                                        // receives the row's data, the target number, the group
                                        // index and the row's device name.
                                        gdBase.SetCellDataMap_SIP(dicCastUMSip, i, j, TDataList, strNodeNo, intDspNo, strDeviceName);
                                    }
                                    else
                                    {
                                        gdBase.SetCellDataMap_SIP(dicCastUSip, i, j, TDataList, strNodeNo, intDspNo, strDeviceName);
                                    }
                                }
                            }
                        }
                    }
                }

                // The sixth frozen column keeps the total column fixed beside the header columns.
                gdBase.Cols.Frozen = COL_FROZEN;
                // The message appears only when no visible row was added and the global opening
                // flag is off.
                if (!blnSendFlg && !SSCommon.g_Opening)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is reported here and rethrown, so callers such as DispChange also see
                // it.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }

        }

        #endregion

        #region  表示メソッド

        /// <summary>
        /// Colのカーソル位置合わせ
        /// </summary>
        /// <param name="strColName"></param>
        public void LinkMove(string strColName)
        {
            // Scrolls the grid so the named column is the left-most one shown.
            try
            {
                // notSearch
                if (string.IsNullOrEmpty(strColName))
                {
                    // With no name given, the shown group's total column is used. For example,
                    // m_DspGrpNo 2 gives CA_DP_CONTACT_GROUP_VER3_TOTAL_3.
                    strColName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(m_DspGrpNo + 1);
                }

                gdBase.LeftCol = gdBase.Cols[strColName].Index;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches to zero-based group intChgNo and returns true. Returns false and leaves the
        /// grid unchanged when the parent's PrepareChgDsp refuses the change.
        /// </summary>
        public bool DispChange(SQLiteConnection SqlConn, int intChgNo)
        {
            bool blnRet = true;
            Parent Tmrg = (Parent)ParentForm;
            try
            {
                gdBase.BeginUpdate();
                // PrepareChgDsp decides whether any rebuild happens. Every display-change method
                // here checks it first.
                if (Tmrg.PrepareChgDsp(SqlConn))
                {
                    Tmrg.CreateDispChangeMessage();

                    // グリッドを初期化
                    gdBase.GetCellRange(ROW_FIXED, ROW_FIXED, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    // The clear above starts at row 5 and column 5 and stops before the last
                    // column, the hidden EDIT_ROW. InitializeGrid then resets the row and column
                    // counts itself.
                    InitializeGrid(SqlConn, intChgNo);


                    //　カーソル固定行(ヘッダ行)オートスクロール対応
                    SSCommon.SetRowGridCursor(gdBase);

                    // The group index changes only after the rebuild returns. If InitializeGrid
                    // throws, the old index stays in place.
                    m_DspGrpNo = intChgNo;
                }
                else
                {
                    // On refusal, the parent's m_SelLinkPanelComboPrevIndex is set back to the
                    // group still on screen.
                    Tmrg.m_SelLinkPanelComboPrevIndex = m_DspGrpNo;
                    blnRet = false;
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The finally block always ends the message, even when PrepareChgDsp refused and
                // CreateDispChangeMessage was never called.
                Tmrg.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
            return blnRet;
        }

        /// <summary>
        /// Rebuilds the shown group with the current column window. Unlike the other overload, it
        /// shows no change message and does not reset the cursor row.
        /// </summary>
        public void DispChange(SQLiteConnection SqlConn)
        {
            Parent Tmrg = (Parent)ParentForm;
            try
            {
                gdBase.BeginUpdate();
                if (Tmrg.PrepareChgDsp(SqlConn))
                {
                    // グリッドを初期化
                    gdBase.GetCellRange(ROW_FIXED, ROW_FIXED, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    InitializeGrid(SqlConn, m_DspGrpNo);
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// ColをPrev(列移動)
        /// </summary>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            // Moves the column window back by one page and rebuilds the shown group.
            Parent Tmrg = (Parent)ParentForm;
            try
            {
                // The page size is the number of target columns shown per window.
                int intDispColCount = MainDataList.SupportData.iCols_interval_Contact_Group;

                //　Grid カーソル移動（DB　BACK）
                gdBase.BeginUpdate();
                if (Tmrg.PrepareChgDsp(SqlConn))
                {
                    // For example, with offset 25 and page 10 the offset becomes 15. Offsets of 10
                    // or 4 become 0, because the difference must be above 0.
                    if (SSCommon.g_TerminalDispColsOffset - intDispColCount > 0)
                    {
                        SSCommon.g_TerminalDispColsOffset = SSCommon.g_TerminalDispColsOffset - intDispColCount;
                    }
                    else
                    {
                        SSCommon.g_TerminalDispColsOffset = 0;
                    }
                    // DpContactGroupTitle starts the window at this number, so the offset and
                    // m_DspColSt agree after the rebuild.
                    m_DspColSt = SSCommon.g_ColNumberList[SSCommon.g_TerminalDispColsOffset];
                    Tmrg.CreateDispChangeMessage();

                    // グリッドを初期化
                    gdBase.GetCellRange(ROW_FIXED, ROW_FIXED, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    InitializeGrid(SqlConn, m_DspGrpNo);

                    //　カーソル固定行(ヘッダ行)オートスクロール対応
                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                Tmrg.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// ColをNext(列移動)
        /// </summary>
        public void ColNext(SQLiteConnection SqlConn)
        {
            // Moves the column window forward by one page and rebuilds the shown group.
            Parent Tmrg = (Parent)ParentForm;
            try
            {
                int intDispColCount = MainDataList.SupportData.iCols_interval_Contact_Group;

                // Grid カーソル移動（DB　NEXT）
                gdBase.BeginUpdate();
                if (Tmrg.PrepareChgDsp(SqlConn))
                {
                    // No upper limit is applied here. The lookup on the next line needs the new
                    // offset to be a valid index into g_ColNumberList. For example, with 25
                    // entries and a page of 10, offset 20 works but 30 does not.
                    SSCommon.g_TerminalDispColsOffset = SSCommon.g_TerminalDispColsOffset + intDispColCount;
                    m_DspColSt = SSCommon.g_ColNumberList[SSCommon.g_TerminalDispColsOffset];
                    Tmrg.CreateDispChangeMessage();

                    // グリッドを初期化
                    gdBase.GetCellRange(ROW_FIXED, ROW_FIXED, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    InitializeGrid(SqlConn, m_DspGrpNo);

                    //　カーソル固定行(ヘッダ行)オートスクロール対応
                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                Tmrg.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the window so it begins at terminal strNo and rebuilds the shown group.
        /// </summary>
        public void ColDisp(SQLiteConnection SqlConn, string strNo)
        {
            Parent Tmrg = (Parent)ParentForm;

            try
            {
                // Grid カーソル移動（DB　NEXT）
                gdBase.BeginUpdate();
                if (Tmrg.PrepareChgDsp(SqlConn))
                {
                    // The number must be a known terminal or IP terminal. The returns here still
                    // run finally, which ends the message and the update.
                    if (!MainDataList.TerminalBaseList.ContainsKey(strNo) && !MainDataList.IPTerminalList.ContainsKey(strNo))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                        return;
                    }
                    // Known terminals can still be missing from the column list, for example
                    // IX-SPMIC and IXW-MA, which MakeColNumberList leaves out.
                    if (!SSCommon.g_ColNumberList.Contains(strNo))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarTermNotSupportType);
                        return;
                    }

                    // 探す
                    for (int i = 0; i < SSCommon.g_ColNumberList.Count; i++)
                    {
                        if (SSCommon.g_ColNumberList.ElementAt(i).Equals(strNo))
                        {
                            SSCommon.g_TerminalDispColsOffset = i;
                            break;
                        }
                    }

                    m_DspColSt = strNo;
                    Tmrg.CreateDispChangeMessage();

                    // グリッドを初期化
                    gdBase.GetCellRange(ROW_FIXED, ROW_FIXED, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    InitializeGrid(SqlConn, m_DspGrpNo);

                    //　カーソル固定行(ヘッダ行)オートスクロール対応
                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Tmrg.EndDispChangeMessage();
                gdBase.EndUpdate();
            }

        }
        #endregion

        #region データ共通メソッド

        /// <summary>
        /// コンタクトグループヘッダのセットを行う
        /// </summary>
        /// <param name="strColkey">コンタクトグループのKEY</param>
        private void DpContactGroupTitle(string strColkey, int GroupNo)
        {
            // Adds the group's total column, then up to one page of target columns. It returns
            // early, with only the total column, when m_DspColSt is not in the column list.
            try
            {
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                    "::START:" + "strColkey:GroupNo=[" + strColkey + ":" + GroupNo + "]");

                // 列数の設定
                int intDispColCount = MainDataList.SupportData.iCols_interval_Contact_Group;

                // Header
                gdBase.MakeListHeaderCode3("CA_DP_CONTACT_GROUP_VER3_TOTAL", SSCommon.TryParseString(GroupNo));
                // The new total column is the last column at this point, and its row-2 header gets
                // the caption.
                gdBase.SetData(2, gdBase.Cols.Count - 1, MainDataList.HeaderCaptions["CA_DP_CONTACT_GROUP_VER3_TOTAL"].Code3);
                // MakeListHeaderCode3 names the column with the key and group number and no
                // separator. It is renamed with an underscore, as LinkMove, DpContactGroupData,
                // IsConsistency and GetDataArea expect: CA_DP_CONTACT_GROUP_VER3_TOTAL3 becomes
                // CA_DP_CONTACT_GROUP_VER3_TOTAL_3.
                int intIndex = gdBase.Cols["CA_DP_CONTACT_GROUP_VER3_TOTAL" + SSCommon.TryParseString(GroupNo)].Index;
                gdBase.Cols[intIndex].Name = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(GroupNo);
                gdBase.Cols[gdBase.Cols["CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(GroupNo)].Index].StyleNew.BackColor = SSConst.m_TitleGridColor;

                TerminalBaseDataList TData = null;
                int intStart = 0;
                int intEndRow = 0;

                string strNoName = string.Empty;
                // Row-3 label for every target column, made from the captions of the number,
                // device name and device type fields, joined with " / ".
                string strDataNoListValue = MainDataList.HeaderCaptions["BI_NODE_NO"].Code5 + " / ";
                strDataNoListValue += MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5 + " / ";
                strDataNoListValue += MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5;

                // First build of this display: m_DspColSt takes the number at the current offset,
                // but this window itself starts at index 0.
                if (string.IsNullOrEmpty(m_DspColSt))
                {
                    m_DspColSt = SSCommon.g_ColNumberList[SSCommon.g_TerminalDispColsOffset];

                    //（COL件数）と（intDispColCount）
                    if (SSCommon.g_ColNumberList.Count < intDispColCount)
                    {
                        intEndRow = SSCommon.g_ColNumberList.Count - 1;
                    }
                    else
                    {
                        intEndRow = intDispColCount - 1;
                    }

                    // Each target column's text is "number / device name / type". IP terminals
                    // show their IP terminal name and a fixed type label instead.
                    for (int i = intStart; i <= intEndRow; i++)
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_ColNumberList[i]))
                        {
                            TData = MainDataList.TerminalBaseList[SSCommon.g_ColNumberList[i]];
                            strNoName = SSCommon.g_ColNumberList[i] + " / ";
                            strNoName += SSCommon.TBDataListRead(TData, "BI_DEVICE_NAME");
                            strNoName += " / ";
                            strNoName += Device.GetCompatibleTypeName(SSCommon.TBDataListRead(TData, "BI_DEVICE_TYPE"));
                        }
                        else if (MainDataList.IPTerminalList.ContainsKey(SSCommon.g_ColNumberList[i]))
                        {
                            //IPの場合
                            TData = MainDataList.IPTerminalList[SSCommon.g_ColNumberList[i]];
                            strNoName = SSCommon.g_ColNumberList[i] + " / ";
                            strNoName += SSCommon.TBDataListRead(TData, "SI_IP_TERMINAL_NAME");
                            strNoName += " / ";
                            strNoName += SSConstLanguage.LanguageData.DlgGridIpTermType;
                        }

                        // MakeListHeaderCode5 adds a column addressed by key plus text. It is
                        // renamed with an underscore, and the name keeps the group key that
                        // DpContactGroupData and GetDataArea match with Contains.
                        gdBase.MakeListHeaderCode5(strColkey, strNoName);
                        gdBase.SetData(3, strColkey + strNoName, strDataNoListValue);
                        gdBase.Cols[strColkey + strNoName].Name = strColkey + "_" + strNoName;
                    }
                }
                else
                {
                    // Later builds start the window at m_DspColSt's position in the list.
                    if (SSCommon.g_ColNumberList.Contains(m_DspColSt))
                    {
                        //　DispColの値と同じ値を持つ添え字（g_TerminalDispColsOffset）を探す
                        for (int i = 0; i < SSCommon.g_ColNumberList.Count; i++)
                        {
                            if (SSCommon.g_ColNumberList.ElementAt(i).Equals(m_DspColSt))
                            {
                                intStart = i;
                                // The end is clipped to the list. For example, with 25 entries,
                                // start 20 and page 10, the end is 24; with start 5 it is 14.
                                if (intStart + intDispColCount > SSCommon.g_ColNumberList.Count)
                                {
                                    intEndRow = SSCommon.g_ColNumberList.Count - 1;
                                    break;
                                }
                                else
                                {
                                    intEndRow = intStart + intDispColCount - 1;
                                    break;
                                }
                            }
                        }
                        for (int i = intStart; i <= intEndRow; i++)
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_ColNumberList[i]))
                            {
                                TData = MainDataList.TerminalBaseList[SSCommon.g_ColNumberList[i]];
                                strNoName = SSCommon.g_ColNumberList[i] + " / ";
                                strNoName += SSCommon.TBDataListRead(TData, "BI_DEVICE_NAME");
                                strNoName += " / ";
                                strNoName += Device.GetCompatibleTypeName(SSCommon.TBDataListRead(TData, "BI_DEVICE_TYPE"));
                            }
                            else if (MainDataList.IPTerminalList.ContainsKey(SSCommon.g_ColNumberList[i]))
                            {
                                //IPの場合
                                TData = MainDataList.IPTerminalList[SSCommon.g_ColNumberList[i]];
                                strNoName = SSCommon.g_ColNumberList[i] + " / ";
                                strNoName += SSCommon.TBDataListRead(TData, "SI_IP_TERMINAL_NAME");
                                strNoName += " / ";
                                strNoName += SSConstLanguage.LanguageData.DlgGridIpTermType;
                            }

                            gdBase.MakeListHeaderCode5(strColkey, strNoName);
                            gdBase.SetData(3, strColkey + strNoName, strDataNoListValue);
                            gdBase.Cols[strColkey + strNoName].Name = strColkey + "_" + strNoName;
                        }
                    }
                    else
                    {
                        // A start number missing from the list leaves only the total column, and a
                        // warning is shown.
                        SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return;
                    }
                }
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Fills row intRowCnt for one-based group GroupNo. It blocks target cells that cannot be
        /// chosen, writes saved values into the shown columns, updates m_IPTermCount and
        /// m_SettingCount, and writes the row total.
        /// </summary>
        private void DpContactGroupData(int GroupNo, int intRowCnt, TerminalDataList TDataList, TerminalBaseDataList TBDataList, string strKeyName)
        {
            try
            {
                string[] strDataName = null;
                Dictionary<string, List<string>> dicNeiInterfon = new Dictionary<string, List<string>>();
                bool blnIxType = false;

                string strValue = string.Empty;
                string strNum = string.Empty;

                // intDigit is the zero-fill width used for group numbers in column names.
                int intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(10);
                strNum = SSCommon.TryParseString(GroupNo);

                //コンタクト情報取得（車載機を含めたドアホン相手候補）
                dicNeiInterfon = SSCommon.GetDpContactGroup(TDataList, strNum, strKeyName);
                strDataName = dicNeiInterfon.Keys.ToArray();

                // If intDigit is 2, GroupNo 3 gives CA_DP_CONTACT_GROUP03_VER3, the prefix shared
                // by that group's target column names.
                string strColName = string.Format("CA_DP_CONTACT_GROUP{0}_VER3", SSCommon.ZeroFillFormat(GroupNo, intDigit));

                // The IX release type changes which targets are blocked and, for group 10, where
                // saved values are read from.
                if (SSCommon.ChkReleaseType(TBDataList) == "IX")
                {
                    blnIxType = true;
                }
                else
                {
                    blnIxType = false;
                }

                string strTargetNodeNo = string.Empty;
                string strNodeNo = SSCommon.TBDataListRead(TBDataList, "BI_NODE_NO");
                string strDeviceType = string.Empty;
                string strDeviceName = string.Empty;
                string strTargetDeviceType = string.Empty;
                string strTargetDeviceName = string.Empty;
                string strDataAt = string.Empty;
                int intValue = 0;
                Dictionary<string, string> dicDataCount = new Dictionary<string, string>();
                // This row's list is reset so a rebuild of the same terminal does not accumulate
                // entries.
                if (m_IPTermCount.ContainsKey(strNodeNo))
                {
                    m_IPTermCount[strNodeNo].Clear();
                }
                // Non-IX rows only: each candidate that is an IP terminal or has flag "1" is
                // listed. Shown targets are removed again below.
                if (!blnIxType)
                {
                    for (int index = 0; index < strDataName.Length; index++)
                    {
                        strDataAt = strDataName[index];
                        //接続端末にIP端末を存在しているかになる
                        if (MainDataList.IPTerminalList.ContainsKey(strDataAt))
                        {
                            if (m_IPTermCount.ContainsKey(strNodeNo))
                            {
                                m_IPTermCount[strNodeNo].Add(strDataAt);
                            }
                            else
                            {
                                m_IPTermCount.Add(strNodeNo, new List<string>());
                                m_IPTermCount[strNodeNo].Add(strDataAt);
                            }
                        }
                        //設定している場合
                        else if (dicNeiInterfon[strDataAt][1] == "1")
                        {
                            if (m_IPTermCount.ContainsKey(strNodeNo))
                            {
                                m_IPTermCount[strNodeNo].Add(strDataAt);
                            }
                            else
                            {
                                m_IPTermCount.Add(strNodeNo, new List<string>());
                                m_IPTermCount[strNodeNo].Add(strDataAt);
                            }
                        }
                    }
                }
                strDeviceType = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // Starts at column 6, past the header and total columns. The name test then picks
                // only this group's target columns.
                for (int j = 6; j < gdBase.Cols.Count; j++)
                {
                    if (gdBase.Cols[j].Name.Contains(strColName))
                    {
                        strTargetNodeNo = SSCommon.TryParseString(gdBase.GetData(4, j));
                        strTargetNodeNo = SSCommon.SubStringData(strTargetNodeNo, " / ")[0];
                        // A terminal cannot target itself, so its own column is coloured unusable.
                        if (strNodeNo.Equals(strTargetNodeNo))
                        {
                            gdBase.GetCellRange(intRowCnt, gdBase.Cols[j].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(strTargetNodeNo))
                            {

                                strTargetDeviceType = MainDataList.TerminalBaseList[strTargetNodeNo].TerminalData["BI_DEVICE_TYPE"];
                                strTargetDeviceName = MainDataList.DeviceTypes[strTargetDeviceType].KeyName;
                                //SIP対応機器【SIP対応】を参照
                                if (blnIxType)
                                {
                                    //ドアホン
                                    if (Device.IsIXDoorphone(strTargetDeviceName)
                                        || strTargetDeviceName.Equals("IX-SPMIC")
                                        || strTargetDeviceName.Equals("IXW-MA"))
                                    {
                                        gdBase.GetCellRange(intRowCnt, gdBase.Cols[j].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        continue;
                                    }
                                }
                                else
                                {
                                    //IX相手機器【戸上子機】、【リストが照会対象】
                                    if (!(strDeviceName.Equals("IX-RS")
                                        || strDeviceName.Equals("IX-RST")))
                                    {
                                        //ドアホン
                                        if (Device.IsIXDoorphone(strTargetDeviceName))
                                        {
                                            gdBase.GetCellRange(intRowCnt, gdBase.Cols[j].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            continue;

                                        }
                                    }
                                }
                            }
                            // Group 10 on IX rows takes values from TDataList.ContactCallDoor, and
                            // all other cases take them from dicNeiInterfon. Each target written
                            // to a shown column is removed from m_IPTermCount, so that list keeps
                            // only targets outside the window.
                            if (GroupNo == 10 && blnIxType != false)
                            {
                                if (strDataName.Contains(strTargetNodeNo))
                                {
                                    strValue = TDataList.ContactCallDoor[strTargetNodeNo][0];
                                    gdBase.SetData(intRowCnt, gdBase.Cols[j].Name, strValue);
                                    if (m_IPTermCount.ContainsKey(strNodeNo) && m_IPTermCount[strNodeNo].Contains(strTargetNodeNo))
                                    {
                                        m_IPTermCount[strNodeNo].Remove(strTargetNodeNo);
                                    }
                                }
                            }
                            else if (strDataName.Contains(strTargetNodeNo))
                            {
                                strValue = dicNeiInterfon[strTargetNodeNo][0];
                                gdBase.SetData(intRowCnt, gdBase.Cols[j].Name, strValue);
                                if (m_IPTermCount.ContainsKey(strNodeNo) && m_IPTermCount[strNodeNo].Contains(strTargetNodeNo))
                                {
                                    m_IPTermCount[strNodeNo].Remove(strTargetNodeNo);
                                }
                            }
                        }
                    }
                }
                // Saved values "1" and "2" for every candidate, shown or not, are recorded in
                // m_SettingCount. Group 10 on IX rows uses the same source as above.
                if (GroupNo == 10 && blnIxType != false)
                {
                    for (int i = 0; i < strDataName.Length; i++)
                    {
                        strDataAt = strDataName[i];
                        strValue = TDataList.ContactCallDoor[strDataName[i]][0];
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            if (strValue.Equals("1") || strValue.Equals("2"))
                            {
                                // When the node already has an entry its dictionary grows;
                                // otherwise this call's new dictionary is registered for the node.
                                if (m_SettingCount.ContainsKey(strNodeNo))
                                {
                                    m_SettingCount[strNodeNo].Add(strDataAt, strValue);
                                }
                                else
                                {
                                    dicDataCount.Add(strDataAt, strValue);
                                    m_SettingCount.Add(strNodeNo, dicDataCount);
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < strDataName.Length; i++)
                    {
                        strDataAt = strDataName[i];
                        strValue = dicNeiInterfon[strDataName[i]][0];
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            if (strValue.Equals("1") || strValue.Equals("2"))
                            {
                                if (m_SettingCount.ContainsKey(strNodeNo))
                                {
                                    m_SettingCount[strNodeNo].Add(strDataAt, strValue);
                                }
                                else
                                {
                                    dicDataCount.Add(strDataAt, strValue);
                                    m_SettingCount.Add(strNodeNo, dicDataCount);
                                }
                            }
                        }
                    }
                }
                // The total is the number of "1" or "2" settings across all candidates, and 0 when
                // there are none. For example, saved values "1", "2", "3" and "" give 2, because
                // "3" is not counted here.
                if (m_SettingCount.ContainsKey(strNodeNo))
                {
                    intValue = m_SettingCount[strNodeNo].Count();
                }
                gdBase.SetData(intRowCnt, "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(GroupNo), intValue);

            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// コンタクトの合計人数をセット
        /// </summary>
        /// <param name="intRow">行</param>
        /// <param name="intCol">列</param>
        /// <param name="strCountName">合計列の名前</param>
        private void SetTotalCount(int intRow, int intCol, string strCountName)
        {
            // Recomputes a row's total after an edit. Shown cells with "1", "2" or "3" are
            // counted, and saved settings whose target column is not shown are added.
            try
            {
                int intValue = 0;
                int intSettingCount = 0;
                string strValue = string.Empty;
                string strNodeNo = string.Empty;
                string strTargetNodeNo = string.Empty;

                strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));
                strValue = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));

                if (m_SettingCount.ContainsKey(strNodeNo))
                {
                    intSettingCount = m_SettingCount[strNodeNo].Count();
                }

                // Covers the columns after the total column up to the hidden EDIT_ROW. Each shown
                // target that also has a saved setting is subtracted from the saved count, so it
                // is counted only through its cell.
                for (int index = gdBase.Cols[strCountName].Index + 1; index < gdBase.Cols.Count - 1; index++)
                {
                    strValue = SSCommon.TryParseString(gdBase.GetData(intRow, index));
                    strTargetNodeNo = SSCommon.TryParseString(gdBase.GetData(4, index));
                    strTargetNodeNo = SSCommon.SubStringData(strTargetNodeNo, " / ")[0];
                    if (m_SettingCount.ContainsKey(strNodeNo) && m_SettingCount[strNodeNo].ContainsKey(strTargetNodeNo))
                    {
                        intSettingCount--;
                    }
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        if (strValue.Equals("1") || strValue.Equals("2") || strValue.Equals("3"))
                        {
                            intValue++;
                        }
                    }
                }
                // For example, 4 saved settings with 2 of their targets shown, and 3 shown cells
                // holding values, give 3 + (4 - 2) = 5.
                gdBase.SetData(intRow, strCountName, intValue + intSettingCount);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// コンタクトの不整合チェック
        /// </summary>
        /// <returns></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // Returns true only when every data row passes. The first failure colours the
            // offending cell, sets strMsg and returns false.
            bool blnRet = false;
            try
            {
                string strValue = string.Empty;
                C1.Win.C1FlexGrid.CellRange baseGridSelectedRowRange;
                string strStgDevName = string.Empty;
                string strSearchCol = string.Empty;
                string strNo = string.Empty;

                int intDigit = SSCommon.GetMaximumNumberOfDisplayDigits(10);
                string strColName = SSCommon.ZeroFillFormat(1, intDigit);

                ErrChkCommon err = new ErrChkCommon();
                TerminalBaseDataList tbData = null;
                string strIpPbxAddrChk = string.Empty;
                int intSipSettingCount = 0;
                int intSipSettingCol = 0;

                for (int intRow = gdBase.Rows.Fixed; intRow < gdBase.Rows.Count; intRow++)
                {
                    // A total above 20 fails at once.
                    int intContactCount = SSCommon.TryParseInt32(gdBase.GetData(intRow, "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString((m_DspGrpNo + 1))));
                    baseGridSelectedRowRange = gdBase.GetCellRange(intRow, gdBase.Cols["CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString((m_DspGrpNo + 1))].Index);
                    if (intContactCount > 20)
                    {
                        baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        strMsg = MessageCommon.MsgWarCallGroupMaxCnt;
                        blnRet = false;
                        return blnRet;
                    }
                    else
                    {
                        // A total cell left in the error colour from an earlier check gets the
                        // title colour back once its count is within the limit.
                        if (baseGridSelectedRowRange.StyleNew.BackColor == SSConst.m_ColorErr)
                        {
                            baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        }
                    }
                    // Builds the shown group's key from group 1's by swapping the zero-filled
                    // number. With two digits and m_DspGrpNo 3, "01" becomes "04", and GetDataArea
                    // then yields CA_DP_CONTACT_GROUP_VER3_TOTAL_4.
                    strStgDevName = "CA_DP_CONTACT_GROUP01_VER3".Replace(strColName, SSCommon.ZeroFillFormat(m_DspGrpNo + 1, intDigit));
                    GetDataArea(strStgDevName, ref strSearchCol);
                    string strMsgNum = string.Empty;

                    if (!string.IsNullOrEmpty(strSearchCol))
                    {
                        // SIP counters restart for each row.
                        intSipSettingCount = 0;
                        intSipSettingCol = 0;

                        // Scans target columns after the total column, leaving out EDIT_ROW. Cells
                        // coloured unusable are not checked.
                        for (int intCol = gdBase.Cols[strSearchCol].Index + 1; intCol < gdBase.Cols.Count - 1; intCol++)
                        {
                            baseGridSelectedRowRange = gdBase.GetCellRange(intRow, intCol);
                            if (baseGridSelectedRowRange.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                strNo = SSCommon.TryParseString(gdBase.GetData(4, intCol));
                                strNo = SSCommon.SubStringData(strNo, " / ")[0];
                                strValue = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));

                                if (MainDataList.TerminalBaseList.ContainsKey(strNo))
                                {
                                    // Code "3" on a terminal target requires that target to have a
                                    // primary SIP address. The IPv4 field is read when
                                    // Transmission is "IPv4", and the IPv6 field otherwise.
                                    if (strValue == "3")
                                    {
                                        //接続先機器
                                        tbData = MainDataList.TerminalBaseList[strNo];
                                        if ("IPv4" == MainDataList.SystemData.Transmission)
                                        {
                                            strIpPbxAddrChk = SSCommon.TBDataListRead(tbData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        }
                                        else
                                        {
                                            strIpPbxAddrChk = SSCommon.TBDataListRead(tbData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        }
                                        //SIPプライマリアドレス
                                        if (string.IsNullOrEmpty(strIpPbxAddrChk))
                                        {
                                            baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            strMsgNum = strNo;
                                            blnRet = false;
                                            break;
                                        }
                                        // Counts SIP cells and keeps the last SIP column so
                                        // IpPbxCountChk can colour it.
                                        intSipSettingCount += 1;
                                        intSipSettingCol = intCol;
                                    }

                                    // Codes "1" and "2" on a terminal target need that target's IP
                                    // address to be registered, as ErrChkCommon reports.
                                    if ((strValue == "1" || strValue == "2") && !err.IsRegisteredIpAddress(strNo)) //IPアドレスが未登録の場合
                                    {
                                        baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                        strMsgNum = strNo;
                                        blnRet = false;
                                        break;
                                    }
                                }
                                else if (MainDataList.IPTerminalList.ContainsKey(strNo) && !string.IsNullOrEmpty(strValue))
                                {
                                    // Any value for an IP terminal target requires the row's own
                                    // terminal to have a primary SIP address. The message then
                                    // names the row's terminal, and strValue is set to "3" so the
                                    // SIP message is chosen below.
                                    strNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));
                                    if (!string.IsNullOrEmpty(strNo))
                                    {
                                        //接続先機器
                                        tbData = MainDataList.TerminalBaseList[strNo];
                                        if ("IPv4" == MainDataList.SystemData.Transmission)
                                        {
                                            strIpPbxAddrChk = SSCommon.TBDataListRead(tbData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        }
                                        else
                                        {
                                            strIpPbxAddrChk = SSCommon.TBDataListRead(tbData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        }
                                        //SIPプライマリアドレス
                                        if (string.IsNullOrEmpty(strIpPbxAddrChk))
                                        {
                                            strValue = "3";
                                            baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            strMsgNum = strNo;
                                            blnRet = false;
                                            break;
                                        }
                                    }
                                }

                                // Runs after every checked cell, using the SIP count so far, and
                                // sets its own message on failure.
                                blnRet = IpPbxCountChk(intRow, strSearchCol, ref strMsg, intSipSettingCount, intSipSettingCol);
                                if (!blnRet)
                                {
                                    return blnRet;
                                }
                            }
                        }
                        // A missing address puts the failing number into [ReplaceString]. The SIP
                        // wording is used when the failing value was "3", and the IP address
                        // wording otherwise.
                        if (!string.IsNullOrEmpty(strMsgNum))
                        {
                            //SIPプライマリアドレスが未登録の場合
                            if (strValue == "3")
                            {
                                strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace("[ReplaceString]", strMsgNum);
                            }
                            else
                            {
                                strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strMsgNum);
                            }
                            return blnRet;
                        }
                    }
                }
                // Reached only after all rows pass.
                blnRet = true;
            }
            catch (Exception)
            {
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// Allows at most one SIP or IP-terminal contact per row. The running SIP count, the row's
        /// IP terminal entries outside the window from m_IPTermCount, and shown IP terminal cells
        /// set to "1" together must not exceed 1.
        /// </summary>
        public bool IpPbxCountChk(int intRow, string strCountName, ref string strMsg, int iSipSettingCount, int iSipSettingCol)
        {
            bool blnRet = false;
            try
            {
                string strNo = string.Empty;
                C1.Win.C1FlexGrid.CellRange baseGridSelectedRowRange;

                int intSettingCount = 0;
                string strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                //SIPが2件以上の場合
                if (iSipSettingCount > 1)
                {
                    // Two or more SIP cells fail at once, and the last SIP column is coloured.
                    baseGridSelectedRowRange = gdBase.GetCellRange(intRow, iSipSettingCol);
                    baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                    strMsg = MessageCommon.MsgWarCallIpMaxCnt;

                    return blnRet;
                }

                if (m_IPTermCount.ContainsKey(strNodeNo))
                {
                    intSettingCount += m_IPTermCount[strNodeNo].Count();
                }

                for (int index = gdBase.Cols[strCountName].Index + 1; index < gdBase.Cols.Count - 1; index++)
                {

                    string strTargetNo = SSCommon.TryParseString(gdBase.GetData(4, index));
                    strTargetNo = SSCommon.SubStringData(strTargetNo, " / ")[0];
                    strNo = SSCommon.TryParseString(gdBase.GetData(intRow, index));
                    if (MainDataList.IPTerminalList.ContainsKey(strTargetNo) && strNo.Equals("1"))
                    {
                        intSettingCount++;
                    }
                    // The later of the SIP column and the current column is coloured. For example,
                    // with SIP in column 8 and an IP terminal set to "1" in column 10, the count
                    // reaches 2 at column 10, so column 10 is marked.
                    if (intSettingCount + iSipSettingCount > 1)
                    {
                        if (iSipSettingCol > index)
                        {
                            baseGridSelectedRowRange = gdBase.GetCellRange(intRow, iSipSettingCol);
                        }
                        else
                        {
                            baseGridSelectedRowRange = gdBase.GetCellRange(intRow, index);
                        }
                        baseGridSelectedRowRange.StyleNew.BackColor = SSConst.m_ColorErr;
                        strMsg = MessageCommon.MsgWarCallIpMaxCnt;
                        return blnRet;
                    }
                }
                blnRet = true;
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }

            return blnRet;

        }

        /// <summary>
        /// Builds the shared target list once per display and returns false if it ends up empty.
        /// Paging offsets index into this list.
        /// </summary>
        private bool MakeColNumberList()
        {
            bool blnRet = true;
            try
            {
                //　グローバル変数に値がセットされていれば処理を抜ける
                if (SSCommon.g_ColNumberList.Count != 0)
                {
                    // A list already built is kept. The constructor clears it, so each new display
                    // rebuilds it.
                    return blnRet;
                }

                string[] strTermListArray = MainDataList.TerminalBaseList.Keys.ToArray();
                string[] strIPListArray = MainDataList.IPTerminalList.Keys.ToArray();
                string strDeviceName = string.Empty;
                string strDeviceType = string.Empty;
                int intListCount = strTermListArray.Length;

                for (int i = 0; i < intListCount; i++)
                {
                    strDeviceType = MainDataList.TerminalBaseList[strTermListArray[i]].TerminalData["BI_DEVICE_TYPE"];
                    strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    // Terminals come first in key order, except IX-SPMIC and IXW-MA, then every IP
                    // terminal.
                    if (!strDeviceName.Equals("IX-SPMIC") && !strDeviceName.Equals("IXW-MA"))
                    {
                        SSCommon.g_ColNumberList.Add(strTermListArray[i]);
                    }
                }

                intListCount = strIPListArray.Length;

                for (int i = 0; i < intListCount; i++)
                {
                    SSCommon.g_ColNumberList.Add(strIPListArray[i]);
                }

                if (SSCommon.g_ColNumberList.Count == 0)
                {
                    blnRet = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// 合計値の表示対象を取得
        /// </summary>
        /// <param name="strColName">対象のColヘッダ名)</param>
        /// <returns>TotalHeder</returns>
        private void GetDataArea(string strColName, ref string strCountName)
        {
            // Maps a column name containing a group key to that group's total column name, and
            // returns empty otherwise. Header and total columns do not contain a numbered key, so
            // edits there trigger no recount. For example, CA_DP_CONTACT_GROUP03_VER3_… gives
            // CA_DP_CONTACT_GROUP_VER3_TOTAL_3.
            try
            {
                strCountName = string.Empty;
                if (strColName.Contains("CA_DP_CONTACT_GROUP01_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(1);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP02_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(2);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP03_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(3);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP04_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(4);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP05_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(5);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP06_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(6);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP07_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(7);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP08_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(8);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP09_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(9);
                }
                else if (strColName.Contains("CA_DP_CONTACT_GROUP10_VER3"))
                {
                    strCountName = "CA_DP_CONTACT_GROUP_VER3_TOTAL_" + SSCommon.TryParseString(10);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion



        #region　イベント処理
        /// <summary>
        /// Load
        /// </summary>
        private void ListDoorphoneContactGroup_Load(object sender, EventArgs e)
        {
            // Passes this display's panel identifier to the parent's CheckColsDispButton.
            try
            {
                ((Parent)ParentForm).CheckColsDispButton(SSConst.MainPanel.ListDoorphoneContactGroup);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// KeyDown
        /// </summary>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A selection can be dragged in any direction, so start and end are swapped where
                // needed to make the loops run from low to high.
                int intStartRow = gdBase.Row;
                int intStartCol = gdBase.Col;
                int intEndRow = gdBase.RowSel;
                int intEndCol = gdBase.ColSel;
                if (intStartRow > intEndRow)
                {
                    int intTmp = intStartRow;
                    intStartRow = intEndRow;
                    intEndRow = intTmp;
                }
                if (intStartCol > intEndCol)
                {
                    int intTmp = intStartCol;
                    intStartCol = intEndCol;
                    intEndCol = intTmp;
                }

                string strCountName = string.Empty;
                // Delete or Ctrl+X: cells from column 5 onward whose displayed colour is neither
                // the title colour nor the unusable colour go through CellEditable with an empty
                // value.
                if (e.KeyCode == System.Windows.Forms.Keys.Delete ||
                        e.KeyData == (System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control))
                {
                    // 固定列以外の編集可能なセルをクリア
                    for (int j = intStartCol; j <= intEndCol; j++)
                    {
                        if (j >= 5)
                        {
                            C1.Win.C1FlexGrid.CellStyle style1;
                            for (int i = intStartRow; i <= intEndRow; i++)
                            {
                                style1 = gdBase.GetCellRange(i, j).StyleDisplay;
                                if (style1.BackColor != SSConst.m_TitleGridColor && style1.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    gdBase.CellEditable(i, j, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Shift))
                {
                    // The key is marked handled and the paste is done through CellRangePaste. The
                    // selection is then read again because the paste can change it, and each cell
                    // in a group column triggers a recount of its row.
                    e.Handled = true;
                    gdBase.CellRangePaste();

                    intEndRow = gdBase.RowSel;
                    intEndCol = gdBase.ColSel;
                    if (intStartRow > intEndRow)
                    {
                        int intTmp = intStartRow;
                        intStartRow = intEndRow;
                        intEndRow = intTmp;
                    }
                    if (intStartCol > intEndCol)
                    {
                        int intTmp = intStartCol;
                        intStartCol = intEndCol;
                        intEndCol = intTmp;
                    }
                    for (int i = intStartRow; i <= intEndRow; i++)
                    {
                        for (int j = intStartCol; j <= intEndCol; j++)
                        {
                            GetDataArea(gdBase.Cols[j].Name, ref strCountName);
                            if (!string.IsNullOrEmpty(strCountName))
                            {
                                SetTotalCount(i, j, strCountName);
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // Ctrl+C copies the selection through CellRangeCopy and marks the key handled.
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// AfterEdit
        /// </summary>
        private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                int intRow = e.Row;
                int intCol = e.Col;
                string strCountName = string.Empty;

                // Columns 0 to 4 are header columns and are ignored.
                if (intCol >= 5)
                {
                    C1.Win.C1FlexGrid.CellStyle style2 = gdBase.GetCellRange(intRow, intCol).StyleDisplay;
                    if (style2.BackColor != SSConst.m_TitleGridColor && style2.BackColor != SSConst.m_ColorUnEditable)
                    {
                        gdBase.CellEditable(intRow, intCol, string.Empty);
                    }

                    // Recounts the row only when the edited column belongs to a group, as
                    // GetDataArea decides.
                    GetDataArea(gdBase.Cols[intCol].Name, ref strCountName);
                    if (!string.IsNullOrEmpty(strCountName))
                    {
                        SetTotalCount(intRow, intCol, strCountName);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// SelChange
        /// </summary>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Only data rows with a number update the shared current terminal; a header row or
                // an empty number keeps the previous one. The parent's label is refreshed in every
                // case.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    string strNodeNo = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                    if (!string.IsNullOrEmpty(strNodeNo))
                    {
                        SSCommon.g_TerminalNumber = strNodeNo;
                    }
                }

                ((Parent)ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Shown
        /// </summary>
        private void ListDoorphoneContactGroup_Shown(object sender, EventArgs e)
        {
            try
            {
                // On first display the shared current terminal is the selected data row's number,
                // or empty when the selection is in the header.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 右クリックメニュー制御

        /// <summary>
        /// 右クリックメニューの初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            // The context menu has two items: index 0 copies and index 1 pastes.
            try
            {
                // 右クリックメニュー初期化
                ContextMenuStrip mnusrpGridStrip = new ContextMenuStrip();

                // 右クリックメニュー生成
                mnusrpGridStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                mnusrpGridStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                //コピー処理
                mnusrpGridStrip.Items[0].Click += new EventHandler(
                    delegate(Object o, EventArgs a)
                    {
                        gdBase.CellRangeCopy();
                    }
                );

                // 貼り付け処理
                mnusrpGridStrip.Items[1].Click += new EventHandler(
                    delegate(Object o, EventArgs a)
                    {
                        // After pasting, AfterEdit runs for each cell of the normalised selection.
                        // Each cell then goes through the same CellEditable step and total recount
                        // as a typed edit.
                        gdBase.CellRangePaste();
                        int intStartRow = gdBase.Row;
                        int intStartCol = gdBase.Col;
                        int intEndRow = gdBase.RowSel;
                        int intEndCol = gdBase.ColSel;

                        if (intStartRow > intEndRow)
                        {
                            int intTmp = intStartRow;
                            intStartRow = intEndRow;
                            intEndRow = intTmp;
                        }
                        if (intStartCol > intEndCol)
                        {
                            int intTmp = intStartCol;
                            intStartCol = intEndCol;
                            intEndCol = intTmp;
                        }

                        for (int i = intStartRow; i <= intEndRow; i++)
                        {
                            for (int j = intStartCol; j <= intEndCol; j++)
                            {
                                gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(i, j));
                            }
                        }
                    }
                );

                // フレックスグリッドのプロパティに値をセット
                gdBase.ContextMenuStrip = mnusrpGridStrip;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region  Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing, then the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コード

        /// <summary>
        /// Designer layout. The constructor later replaces the font, the scroll bars, the label's
        /// text and the label's position set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListDoorphoneContactGroup));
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
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(496, 396);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(410, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListDoorphoneContactGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(496, 396);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListDoorphoneContactGroup";
            this.Text = "ListDoorphoneContactGroup";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
