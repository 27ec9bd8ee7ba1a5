/*
 * Shows one call group slot at a time in a C1FlexGrid and keeps its edits consistent. Each
 * interphone terminal gets one row, or a sound row above a picture row when its release type is
 * DEVECE_STATUS_NEWIX, and each column after the group columns stands for one entry of
 * g_ColNumberList. InitializeGrid rebuilds the grid from the SQLite data through GroupCreateTitle
 * and GroupCreateData, which also fill m_SettingCount and m_IPTermCount; the edit, delete and
 * paste handlers keep those maps and the total cells in step through SetTotalCount.
 * IsSaveGroupCreate, IsConsistency and IsSaveGroup check and write edited rows, and the create
 * button writes dialog-made groups to every interphone on a worker thread.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static SupportTool.Commons.SSCommon;
using static SupportTool.ConfigFiles.MainDataList;

namespace SupportTool.Displays
{
    /// <summary>
    /// Child panel whose grid follows a fixed layout. Rows 0 to 4 are header rows and columns 0 to
    /// 9 are fixed: column 1 holds the row's terminal number, and columns 5 to 9 are No, Name,
    /// Kana, Kind and Total. Terminal columns start at COL_START, and a hidden EDIT_ROW column is
    /// always last. That is why the loops below stop at Cols.Count - 1 and the clear ranges end at
    /// Cols.Count - 2.
    /// </summary>
    public class ListGroupCreate : ChildDisplay
    {
        /// <summary>機器基本情報のキー</summary>
        private static class LocNwCommon
        {
            /// <summary>
            /// TerminalData keys. BiDeviceType gives the device type code that is looked up in
            /// MainDataList.DeviceTypes for its KeyName; BiNodeNo gives the terminal number.
            /// </summary>
            public const string BiNodeNo = "BI_NODE_NO", BiDeviceType = "BI_DEVICE_TYPE";
        }

        /// <summary>AddressBook 1件の項目位置</summary>
        private enum AddressDataOffset { ReferFlag = 1 }

        /// <summary>
        /// DataMap for mode cells that accept both values: empty stays empty, "1" shows as U and
        /// "2" as M. Sound-row cells get it unless their address book entry restricts them, and
        /// picture-row cells get it once the sound cell above has a value.
        /// </summary>
        private Dictionary<string, string> dicCastUM = new Dictionary<string, string>() { { string.Empty, string.Empty }, { "1", "U" }, { "2", "M" } };           //U-MU間データ連動
        /// <summary>
        /// U-only DataMap. It goes to sound-row cells whose address book entry has ReferFlag equal
        /// to LocSiCommon.Number1 and to IP terminal columns. AfterEdit and CellRangePasteProc
        /// compare a cell's DataMap with this instance by reference, and a match keeps the cell out
        /// of the U-M linkage with the picture row.
        /// </summary>
        private Dictionary<string, string> dicCastU = new Dictionary<string, string>() { { string.Empty, string.Empty }, { "1", "U" } };                        //U間データ連動
        /// <summary>
        /// Registered-terminal maps per group slot, indexed by the zero-based display group (0 to
        /// 98). The key is the row's terminal number for IX rows and picture rows, or that number
        /// plus SND_ROW for NewIX sound rows. Each inner map goes from column terminal number to
        /// mode value, and its size is the row's total. InitializeGrid recreates all 99 slots,
        /// GroupCreateData fills them, SetTotalCount updates them per edit, and IsConsistency reads
        /// them.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>>[] m_SettingCount = new Dictionary<string, Dictionary<string, string>>[99];    //グループ毎の親機に対する個別呼出登録台数


        /// <summary>
        /// Per row terminal, the address book entries treated as IP terminals. InitializeGrid
        /// rebuilds each list before calling GroupCreateData, which leaves these members out of the
        /// sound row's M count, and IsConsistency allows at most one of them in a sound row's map.
        /// </summary>
        private Dictionary<string, List<string>> m_IPTermCount = new Dictionary<string, List<string>>();                          //親機に対するIP端末番号リスト

        /// <summary>
        /// Terminal number of the first terminal column in the window. When empty, GroupCreateTitle
        /// starts the window at the head of g_ColNumberList; ColPrev, ColNext and ColDisp set it
        /// before they rebuild the grid.
        /// </summary>
        private string m_DspColSt = string.Empty;                       // 表示開始端末番号

        /// <summary>
        /// ROW_COUNT, ROW_FIXED and ROW_FROZEN are all 5, so every rebuild starts with only the
        /// header rows and appends terminal rows after them. Row ROW_FIXED - 1 (index 4) holds each
        /// terminal column's "number / name / type" caption, which many methods cut at the first "
        /// / " to get the terminal number.
        /// </summary>
        private const int ROW_COUNT = 5;                                // 行Dummy
        private const int ROW_FIXED = 5;                                // 固定行数　※
        private const int ROW_FROZEN = 5;                               // 固定行数
        /// <summary>
        /// COL_FIXED, COL_FROZEN and COL_START share the value 10: the first ten columns exist
        /// before any terminal column, and the first terminal column has index 10.
        /// </summary>
        private const int COL_FIXED = 10;                               // 固定列数　※
        private const int COL_BASE = 5;                                 // 基本列数
        private const int COL_FROZEN = 10;                              // 固定列数
        private const int COL_START = 10;                               // 表示スタート位置

        /// <summary>
        /// Indexes of the group columns. AfterEdit, KeyDown and the paste code treat columns 5 to 9
        /// as group fields, and any column at or after COL_START as a terminal column.
        /// </summary>
        private const int COL_NO = 5;                                   // グループ番号
        private const int COL_NAME = 6;                                 // グループ名
        private const int COL_KANA = 7;                                 // フリガナ
        private const int COL_KIND = 8;                                 // 通話方法
        private const int COL_TOTAL = 9;                                // 登録台数
        private const string GUIDE_STR = " ";                           // ガイダンス
        /// <summary>
        /// Suffix added to a terminal number to key the sound row's map in m_SettingCount, keeping
        /// it apart from the picture row's map stored under the bare number.
        /// </summary>
        private const string SND_ROW = "_SND";                          // 通話方法行
        /// <summary>
        /// Extra pixels added past the guide label's right edge when the constructor sizes
        /// gpTerNumber.
        /// </summary>
        private const int DISP_INTERVAL = 20;                           // 表示間隔

        /// <summary>
        /// Zero-based slot currently shown. Headers and column names use m_DspGrpNo + 1, so slot 0
        /// appears as group 1 and its total column is named with the suffix "_1".
        /// </summary>
        private int m_DspGrpNo = 0;                                     // 表示グループ番号
        /// <summary>
        /// States for m_iAllIxStatus, advanced by ChkSystemStatus as interphones are seen.
        /// IsSaveGroup checks only for CONFIG_NEWIX_ONLY when it picks the limit that sets the
        /// group number width.
        /// </summary>
        private const int CONFIG_INIT = 0;                              // 初期値
        private const int CONFIG_NEWIX_ONLY = 1;                        // NewIXのみ
        private const int CONFIG_MIX = 2;                               // IX及びNewIX
        private const int CONFIG_IX_ONLY = 3;                           // IXのみ
        /// <summary>
        /// Combined release state of all interphones, computed once in the constructor before the
        /// first grid build.
        /// </summary>
        private int m_iAllIxStatus = CONFIG_INIT;                       // システム全体状態

        /// <summary>
        /// Worker that runs SetLocationGroupProc; the worker passes it to ThreadDialogEnd when it
        /// finishes.
        /// </summary>
        private Thread m_Thread;                                        // 処理スレッド

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpTerNumber;
        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.Button btnCreate;
        public System.Windows.Forms.Panel GroupCreate;
        private System.Windows.Forms.Label lblInputRequired;
        public BaseGrid gdBase;

        /// <summary>
        /// Builds the panel on an open connection. The shared column list is cleared, the system
        /// state is computed, the grid is filled, and then fonts, texts and event handlers are
        /// attached. Any exception is reported through MessageError and not rethrown, so the panel
        /// can still be created with a partly built grid.
        /// </summary>
        public ListGroupCreate(SQLiteConnection SqlConn)
        {
            try
            {
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START:");
                TerminalBaseDataList tbDataList;
                string strDeviceType = string.Empty;
                string strRelease = string.Empty;

                // g_ColNumberList is shared state. Clearing it here makes MakeColNumberList
                // rebuild it for this panel instead of returning early with the previous list.
                g_ColNumberList.Clear();

                InitializeComponent();
                // Only interphone terminals feed ChkSystemStatus. The final state decides which
                // group number limit IsSaveGroup applies.
                foreach (string strNo in MainDataList.TerminalBaseList.Keys)
                {
                    tbDataList = MainDataList.TerminalBaseList[strNo];
                    strDeviceType = tbDataList.TerminalData[LocSiCommon.BiDeviceType];
                    if (Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        m_iAllIxStatus = ChkSystemStatus(tbDataList, m_iAllIxStatus);
                    }
                }

                // CONFIG_INIT is 0, so the first view is slot 0, shown as group 1, which matches
                // m_DspGrpNo's starting value.
                InitializeGrid(SqlConn,CONFIG_INIT);
                // Setting Width and Height one step up and back raises the size change handling
                // twice and leaves the final size unchanged.
                this.Width++;
                this.Width--;
                this.Height++;
                this.Height--;
                // コンテキストメニューの初期化
                InitializeContextMenu();

                // Fonts for the grid's normal style and the three controls are all built from
                // g_DefaultFont at size 9.
                this.gdBase.Styles[CellStyleEnum.Normal].Font = new Font(g_DefaultFont, 9);         // デフォルトフォント・サイズを指定               
                lblGuide.Font = new Font(g_DefaultFont, 9); 
                btnCreate.Font = new Font(g_DefaultFont, 9);

                lblGuide.ForeColor = Color.Red;
                lblInputRequired.Font = new Font(g_DefaultFont, 9);
                btnCreate.Text = SSConstLanguage.LanguageData.LocGroupLblDisplayTitle;
                lblGuide.Text = SSConstLanguage.LanguageData.SelListCommon_2;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // The group box width follows the guide label's right edge plus DISP_INTERVAL, so
                // it grows with longer guide text.
                gpTerNumber.Width = lblGuide.Location.X + lblGuide.Size.Width + DISP_INTERVAL;
                
                // Both scroll bars replace the vertical-only setting made in InitializeComponent.
                gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // The window title joins the call group info node's text with the system name
                // label and the system name, separated by a fixed "] - [" piece.
                Text = MainDataList.TreeMenuNodes[SiConst.TN_SI_CALL_GROUP_INFO].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                
                // AfterEdit keeps m_SettingCount and the total cells in step with each edit,
                // KeyDown handles Delete, cut, copy and paste, and SelChange updates the device
                // type label. The mouse, validation and menu-opening handlers come from BaseGrid
                // itself.
                gdBase.AfterEdit += new RowColEventHandler(gdBase_AfterEdit);
                gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(gdBase_KeyDown);
                gdBase.SelChange += new EventHandler(gdBase_SelChange);
                gdBase.KeyDownEdit += new KeyEditEventHandler(gdBase_KeyDownEdit);
                gdBase.MouseClick += gdBase.BaseGrid_MouseClick;
                gdBase.ValidateEdit += gdBase.BaseGrid_ValidateEdit;                                // 入力文字制限
                gdBase.ContextMenuStrip.Opening += gdBase.BaseGrid_ContextMenuStrip_Opening;
                gdBase.SetupEditor += gdBase_SetupEditor;

                // The create button opens the group creation dialog and, on OK, writes its groups
                // to every interphone terminal.
                btnCreate.Click += new EventHandler(btnCreate_Click);

                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // The required-input label is placed 18 pixels in from the grid's right edge and 5
                // pixels below the grid's top.
                lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
                gdBase.SetColsTextAlign();

                SetControlText(this.Controls, this.Name);                                   // Controlsのテキスト変更
                // Load and Shown are attached last. Shown reads the current row to set the
                // parent's device type label.
                Load += new EventHandler(this.ListGroupCreate_Load);
                Shown += new EventHandler(ListGroupCreate_Shown);
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END" + "  :");
            }
            catch (Exception e)
            {
                // Errors are shown and not rethrown, so constructing the panel does not fail even
                // when grid setup does.
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
        }

       
        /// <summary>
        /// グリッド初期化処理
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="intDspNo">表示グループ番号</param>
        private void InitializeGrid(SQLiteConnection SqlConn, int intDspNo)
        {
            // Rebuilds the whole grid for slot intDspNo. GroupCreateTitle first creates the header
            // rows, group columns and terminal columns. Then each interphone in the range that
            // GetTermDispRowsIndex returns gets one or two rows, filled by GroupCreateData.
            // Finally the hidden EDIT_ROW column is added. Each call starts from empty count maps,
            // so m_SettingCount always reflects only the last build.
            try
            {
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");
                gdBase.BeginUpdate();
                // 個別呼出の親子間のデータ数値グループ毎に清空　と　初始化
                for (int i = 0; i < 99; i++)
                {
                    // All 99 slots get fresh maps, not only intDspNo, so counts left from another
                    // group or from earlier edits are dropped.
                    m_SettingCount[i] = new Dictionary<string, Dictionary<string, string>>();
                }
                // Setting the grid to 5 rows and 10 columns drops every terminal row, every
                // terminal column and the EDIT_ROW column from the previous build.
                gdBase.Rows.Count = ROW_COUNT;              // 縦行数(固定)　Dummyデータ
                gdBase.Rows.Fixed = ROW_FIXED;              //  ↑のうち、固定行(タイトル行数)
                gdBase.Rows.Frozen = ROW_FROZEN;
                gdBase.Cols.Count = COL_FIXED;              // 横列数(固定)
                gdBase.Cols.Fixed = COL_FIXED;              // ↑のうち、固定列(表示場所の列数)
                gdBase.Cols.Frozen = COL_FROZEN;
                gdBase.MakeHeader();                        // 表示初期化                
                // When no terminal can be shown, the method returns after the warning with only
                // the header rows and fixed columns, and the finally block still calls EndUpdate.
                if (!MakeColNumberList())                   // 表示可能な端末が存在するか確認
                {
                    MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                // GroupCreateTitle takes the one-based group number. It must run before the row
                // loop, because GroupCreateData looks up the total column and the terminal columns
                // by the names it sets.
                GroupCreateTitle(SiConst.TN_SI_CALL_GROUP_VER3, intDspNo + 1);

                #region 結合行・列設定
                // 行の結合を許可
                for (int i = 0; i < gdBase.Rows.Count; i++)
                {
                    // Merging is allowed on the header rows and all current columns here; each
                    // terminal row gets its own setting as it is added.
                    gdBase.Rows[i].AllowMerging = true;
                }
                // 列の結合を許可
                for (int i = 0; i < gdBase.Cols.Count; i++)
                {
                    gdBase.Cols[i].AllowMerging = true;
                }
                #endregion 結合行・列設定

                int index = gdBase.Rows.Count;
                var keys = MainDataList.TerminalBaseList.Keys.ToArray();
                var datalist = new TerminalDataList();
                TerminalBaseDataList tBDataList = null;
                string strDeviceType;
                string strRelease;
                bool _visible = false;
                Dictionary<string, List<string>> dicDB = null;

                int start = 0, end = 0;
                // start and end are indexes into the keys array of TerminalBaseList, and only that
                // slice of terminals gets rows.
                GetTermDispRowsIndex(ref start, ref end);

                gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
                // Old merged ranges are cleared so ranges from a previous build do not cover the
                // new rows.
                gdBase.MergedRanges.Clear();
                for (int i = start; i < end; i++)
                {
                    tBDataList = MainDataList.TerminalBaseList[keys[i]];
                    strDeviceType = tBDataList.TerminalData[LocSiCommon.BiDeviceType];
                    // Terminals that are not interphones get no row.
                    if (Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        SettingDataInit(ref datalist);            //　配列初期化
                        // Each terminal's data is read fresh from the database, and its address
                        // book is attached to the same TerminalDataList for GroupCreateData and
                        // the IP list below.
                        IsDBDataMinimumRead(SqlConn, keys[i], ref datalist, SiConst.TN_SI_CALL_GROUP_INFO, false,null);
                        dicDB = new Dictionary<string, List<string>>();
                        DBAddressBookDataRead(SqlConn, keys[i], ref dicDB);
                        datalist.AddressBook = dicDB;
                        // This first row is the only row for non-NewIX terminals and the sound
                        // (upper) row for NewIX terminals.
                        gdBase.Rows.Add();         //　配列へ追加
                        index = gdBase.Rows.Count - 1;
                        gdBase.MakeHeaderData(index, tBDataList, TryParseInt32(tBDataList.TerminalData["CONS_NUMBER"]));
                        gdBase.Cols[COL_TOTAL].TextAlignFixed = TextAlignEnum.CenterCenter;

                        // A NewIX terminal gets a second row. The upper row is captioned with the
                        // sound mode's Code5 and the lower row with the picture mode's Code5.
                        // index then points at the lower row, which GroupCreateData receives as
                        // intRowCnt.
                        if (ChkReleaseType(tBDataList) == SiConst.DEVECE_STATUS_NEWIX)
                        {
                            gdBase.Rows.Add();
                            index = gdBase.Rows.Count - 1;

                            // 回線1選択しているときは、回線2行は選択状態にはしない。
                            gdBase.Rows[index].AllowMerging = false;

                            gdBase.MakeHeaderData(index, tBDataList, TryParseInt32(tBDataList.TerminalData["CONS_NUMBER"]));
                            // 2行分のセルを結合
                            for (int j = 0; j < COL_KIND; j++)
                            {
                                // Columns 0 through 7 (everything before COL_KIND) are merged
                                // across the two rows, so the terminal info, No, Name and Kana
                                // appear once per pair while COL_KIND stays split to show both
                                // captions.
                                gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                                C1.Win.C1FlexGrid.CellRange cellRange = gdBase.GetCellRange(gdBase.Rows.Count - 2, j, gdBase.Rows.Count - 1, j); // 結合するセルを指定
                                gdBase.MergedRanges.Add(cellRange);
                            }
                            // No and Name are editable across both rows. Values are written to the
                            // upper row and copied to the lower one by GroupCreateData and
                            // CellRangePaste, which keeps the merged cells equal.
                            gdBase.GetCellRange(gdBase.Rows.Count - 2, COL_NO, gdBase.Rows.Count - 1, COL_NO).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(gdBase.Rows.Count - 2, COL_NAME, gdBase.Rows.Count - 1, COL_NAME).StyleNew.BackColor = SSConst.m_ColorEditable;

                            // Kana is editable only for the three language codes listed. For other
                            // codes it is greyed, and GroupCreateData keeps its value as UserData
                            // instead of cell text.
                            if (MainDataList.SupportData.Language.Equals("1")
                                || MainDataList.SupportData.Language.Equals("7")
                                 || MainDataList.SupportData.Language.Equals("6"))
                            {
                                gdBase.GetCellRange(gdBase.Rows.Count - 2, COL_KANA, gdBase.Rows.Count - 1, COL_KANA).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                gdBase.GetCellRange(gdBase.Rows.Count - 2, COL_KANA, gdBase.Rows.Count - 1, COL_KANA).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            gdBase.SetData(gdBase.Rows.Count - 2, COL_KIND, MainDataList.HeaderCaptions[SiConst.TN_SI_CALL_GROUP_COM_MODE_SOUND].Code5);
                            gdBase.SetData(gdBase.Rows.Count - 1, COL_KIND, MainDataList.HeaderCaptions[SiConst.TN_SI_CALL_GROUP_COM_MODE_PICTURE].Code5);
                        }
                        else
                        {
                            // Single-row terminals get the same coloring on one row and only the
                            // sound caption in COL_KIND.
                            gdBase.GetCellRange(gdBase.Rows.Count - 1, COL_NO, gdBase.Rows.Count - 1, COL_NO).StyleNew.BackColor = SSConst.m_ColorEditable;
                            gdBase.GetCellRange(gdBase.Rows.Count - 1, COL_NAME, gdBase.Rows.Count - 1, COL_NAME).StyleNew.BackColor = SSConst.m_ColorEditable;

                            if (MainDataList.SupportData.Language.Equals("1")
                                || MainDataList.SupportData.Language.Equals("7")
                                 || MainDataList.SupportData.Language.Equals("6"))
                            {
                                gdBase.GetCellRange(gdBase.Rows.Count - 1, COL_KANA, gdBase.Rows.Count - 1, COL_KANA).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                gdBase.GetCellRange(gdBase.Rows.Count - 1, COL_KANA, gdBase.Rows.Count - 1, COL_KANA).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            gdBase.SetData(gdBase.Rows.Count - 1, COL_KIND, MainDataList.HeaderCaptions[SiConst.TN_SI_CALL_GROUP_COM_MODE_SOUND].Code5);
                        }
                        // The terminal's list is cleared, not removed, so its key stays in
                        // m_IPTermCount across rebuilds.
                        if (m_IPTermCount.ContainsKey(keys[i]))
                        {
                            m_IPTermCount[keys[i]].Clear();
                        }
                        // An address book entry is listed when it is a known IP terminal, or when
                        // the item at ReferFlag equals LocSiCommon.Number1. The list is created
                        // the first time an entry qualifies.
                        foreach (string strIPNo in datalist.AddressBook.Keys)
                        {
                            if (MainDataList.IPTerminalList.ContainsKey(strIPNo))
                            {
                                if (m_IPTermCount.ContainsKey(keys[i]))
                                {
                                    m_IPTermCount[keys[i]].Add(strIPNo);
                                }
                                else
                                {
                                    m_IPTermCount.Add(keys[i], new List<string>());
                                    m_IPTermCount[keys[i]].Add(strIPNo);
                                }
                            }
                            // 個別呼出登録末対応
                            else if (datalist.AddressBook.ContainsKey(strIPNo))
                            {
                                if (datalist.AddressBook[strIPNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1)
                                {
                                    if (m_IPTermCount.ContainsKey(keys[i]))
                                    {
                                        m_IPTermCount[keys[i]].Add(strIPNo);
                                    }
                                    else
                                    {
                                        m_IPTermCount.Add(keys[i], new List<string>());
                                        m_IPTermCount[keys[i]].Add(strIPNo);
                                    }
                                }
                            }
                            else if(!m_IPTermCount.ContainsKey(keys[i]))
                            {
                                m_IPTermCount.Add(keys[i], new List<string>());
                            }
                        }


                        // This terminal's m_IPTermCount list is rebuilt just above because
                        // GroupCreateData reads it to leave IP terminals out of the sound row's M
                        // count.
                        GroupCreateData(SiConst.TN_SI_CALL_GROUP_VER3, intDspNo, index, datalist, tBDataList);
                        // _visible becomes true once any added row is visible. For a pair the
                        // check uses index, which is the lower row.
                        if (gdBase.Rows[index].Visible)
                        {
                            _visible = true;
                        }
                    }
                }

                // After the loop, fixed-cell merging goes back to Free and merging is re-allowed
                // on all columns, including the new terminal columns, and on the header rows.
                // Terminal rows keep the settings made above.
                gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
                // 列の結合を許可
                for (int i = 0; i < gdBase.Cols.Count; i++)
                {
                    gdBase.Cols[i].AllowMerging = true;
                }
                for (int i = 0; i < ROW_FIXED; i++)
                {
                    gdBase.Rows[i].AllowMerging = true;
                }

                // EDIT_ROW is appended after all terminal columns, so it is always the last
                // column. The check and save methods read it per row and skip rows whose value
                // does not parse as true, and loops ending before Cols.Count - 1 leave it out.
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;

                gdBase.Cols.Frozen = COL_FROZEN;

                // The not-found message is suppressed while g_Opening is set.
                if ((false == _visible) && (false == g_Opening))
                {
                    MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END" + "  :");
            }
            catch (Exception e)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                // Unlike the constructor, this method rethrows after reporting, so callers such as
                // DispChange and IsSaveGroup see the failure.
                throw;
            }
            finally
            {
                // EndUpdate runs after the early return and after exceptions, pairing with the
                // BeginUpdate above.
                gdBase.EndUpdate();
            }

        }


        

        /// <summary>
        /// コンテキストメニューの初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                // Copy is added before paste, and the handlers below depend on that order through
                // Items[0] and Items[1].
                var cms = new ContextMenuStrip();
                // コピー
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, g_ImgCopy);
                // 貼り付け
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, g_ImgPaste);

                // イベントを作成
                cms.Items[0].Click += (s, ev) =>
                {
                    CellRangeCopy();
                };
                cms.Items[1].Click += (s, ev) =>
                {
                    try
                    {
                        // Paste runs between BeginUpdate and EndUpdate, so the grid redraws once
                        // after all the cell and style changes.
                        gdBase.BeginUpdate();
                        CellRangePasteProc();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        gdBase.EndUpdate();
                    }
                };
                gdBase.ContextMenuStrip = cms;
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// 指定列への表示移動処理
        /// </summary>
        public void LinkMove(string strColName)
        {
            try
            {
                // An empty name scrolls to the current slot's total column. Any other name must be
                // an existing column, or Cols[strColName] fails.
                if (string.IsNullOrEmpty(strColName)) strColName = SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(m_DspGrpNo + 1);
                gdBase.LeftCol = gdBase.Cols[strColName].Index;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 表示つまみ移動処理
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="intChgNo">表示呼出グループ番号</param>
        public bool DispChange(SQLiteConnection SqlConn, int intChgNo)
        {
            // Switches to slot intChgNo. If the parent's PrepareChgDsp agrees, the data area is
            // cleared and the grid is rebuilt for the new slot. Otherwise the parent's combo index
            // is set back to the current slot and false is returned, leaving the grid as it was.
            bool isChange = true;
            Parent ParentForm = (Parent)this.ParentForm;
            try
            {
                gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    ParentForm.CreateDispChangeMessage();
                    // クリア
                    gdBase.GetCellRange(ROW_FIXED, ROW_FROZEN, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(ClearFlags.All);
                    // 表示
                    InitializeGrid(SqlConn, intChgNo);
                    SetRowGridCursor(gdBase);
                    // m_DspGrpNo changes only after the rebuild, so an exception in InitializeGrid
                    // leaves the old slot number in place.
                    m_DspGrpNo = intChgNo;
                }
                else
                {
                    // 設定ファイル出力は中止
                    ParentForm.m_SelLinkPanelComboPrevIndex = m_DspGrpNo;
                    isChange = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // EndDispChangeMessage runs in finally even on the path where PrepareChgDsp
                // returned false and no message was created.
                ParentForm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }

            return isChange;
        }


        /// <summary>
        /// 表示リロード
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        public void DispChange(SQLiteConnection SqlConn)
        {
            // Reloads the current slot without a progress message. Nothing happens when
            // PrepareChgDsp returns false.
            Parent ParentForm = (Parent)this.ParentForm;
            try
            {
                gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    // クリア
                    gdBase.GetCellRange(ROW_FIXED, ROW_FROZEN, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(ClearFlags.All);
                    // 表示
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
        /// 前頁ボタン処理
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            // Moves the terminal window back by iCols_interval_Contact_Group entries and stops at
            // 0. With offset 5 and interval 8, 5 - 8 is not above 0, so the offset becomes 0 and
            // the window starts at g_ColNumberList[0].
            Parent ParentForm = (Parent)this.ParentForm;
            try
            {
                int intCount = MainDataList.SupportData.iCols_interval_Contact_Group;  //　単体の呼出ページの場合は7，呼出グループの支持は8
                gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    if (g_TerminalDispColsOffset - intCount > 0)
                    {
                        g_TerminalDispColsOffset = g_TerminalDispColsOffset - intCount;
                    }
                    else
                    {
                        g_TerminalDispColsOffset = 0;   //手動に0を設定しない場合だったら、左矢印は-7に呼び出してデータの異常な表示になります。
                    }
                    // m_DspColSt tells GroupCreateTitle where the rebuilt window starts; the
                    // offset alone is not read there.
                    m_DspColSt = g_ColNumberList[g_TerminalDispColsOffset];

                    ParentForm.CreateDispChangeMessage();
                    // クリア
                    gdBase.GetCellRange(ROW_FIXED, ROW_FROZEN, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(ClearFlags.All);
                    // 表示
                    InitializeGrid(SqlConn, m_DspGrpNo);
                    SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ParentForm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 次頁ボタン押下時の処理
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        public void ColNext(SQLiteConnection SqlConn)
        {
            // Moves the window forward by the interval. The new offset is used right away as an
            // index into g_ColNumberList, so it must be below the list's count.
            Parent ParentForm = (Parent)this.ParentForm;
            try
            {
                int intCount = MainDataList.SupportData.iCols_interval_Contact_Group;     //　単体の呼出ページの場合は7，呼出グループの支持は8
                gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    g_TerminalDispColsOffset = g_TerminalDispColsOffset + intCount;
                    m_DspColSt = g_ColNumberList[g_TerminalDispColsOffset];

                    ParentForm.CreateDispChangeMessage();
                    // クリア
                    gdBase.GetCellRange(ROW_FIXED, ROW_FROZEN, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(ClearFlags.All);
                    // 表示
                    InitializeGrid(SqlConn, m_DspGrpNo);
                    SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ParentForm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }
        /// <summary>
        /// 特定行の表示処理
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="strNo">指定端末番号</param>
        public void ColDisp(SQLiteConnection SqlConn, string strNo)
        {
            // Starts the window at the given terminal. The terminal must be a base or IP terminal
            // and must be in g_ColNumberList; otherwise a warning is shown and the grid stays as
            // it is. The offset becomes the terminal's position in the list.
            Parent ParentForm = (Parent)this.ParentForm;
            try
            {
                gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    if ((!MainDataList.TerminalBaseList.ContainsKey(strNo)) && (!MainDataList.IPTerminalList.ContainsKey(strNo)))
                    {
                        MessageWarning(MessageCommon.MsgComWarTermNotFound);
                        return;
                    }
                    
                    if (!g_ColNumberList.Contains(strNo))
                    {
                        MessageWarning(MessageCommon.MsgWarTermNotSupportType);  // 指定された端末は当画面非対応の端末のため、設定できません。
                        return;
                    }

                    string strNodeNo = string.Empty;
                    for (int i = 0; i < g_ColNumberList.Count; i++)
                    {
                        if (g_ColNumberList.ElementAt(i).Equals(strNo))
                        {
                            g_TerminalDispColsOffset = i;
                            break;
                        }
                    }
                    m_DspColSt = strNo;

                    ParentForm.CreateDispChangeMessage();
                    // クリア
                    gdBase.GetCellRange(ROW_FIXED, ROW_FROZEN, gdBase.Rows.Count - 1, gdBase.Cols.Count - 2).Clear(ClearFlags.All);
                    // 表示
                    InitializeGrid(SqlConn, m_DspGrpNo);
                    SetRowGridCursor(gdBase);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ParentForm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        #region 登録処理
        /// <summary>
        /// 呼出グループ登録
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="dics">呼出グループ登録情報</param>
        private void SetLocationGroup(SQLiteConnection SqlConn, Dictionary<string, LocationGroupData> dics)
        {
            // Writes the dialog's groups to every interphone terminal. The terminal list and the
            // progress dialog are made here, SetLocationGroupProc runs on m_Thread, and ShowDialog
            // blocks the UI thread until the dialog closes. The grid is then rebuilt and the edit
            // flag cleared.
            try
            {
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");
                string strDeviceType = string.Empty;
                List<string> listUpdateTermNo = new List<string>();
                foreach (string strNo in MainDataList.TerminalBaseList.Keys)
                {
                    strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], LocSiCommon.BiDeviceType);
                    if (Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        listUpdateTermNo.Add(strNo);
                    }
                }

                string strMsg = MessageCommon.MsgSaving;
                string strTitle = MessageCommon.MsgExec;
                // The progress text starts at 0 of the terminal count, with both numbers formatted
                // by ZeroFillFormat to width 4.
                string strNum = ZeroFillFormat(0, 4) + "/" + ZeroFillFormat(listUpdateTermNo.Count, 4);
                string strMsg2 = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strNum);
                g_MsgForm = CreateCountDialog(this, strTitle, strMsg, strMsg2);

                // The worker receives its three inputs in one object array, in the order
                // SetLocationGroupProc unpacks them: connection, terminal list, group data.
                object[] obj = new object[3];
                obj[0] = SqlConn;
                obj[1] = listUpdateTermNo;
                obj[2] = dics;

                m_Thread = new System.Threading.Thread(SetLocationGroupProc);
                m_Thread.Start(obj);
                g_MsgForm.ShowDialog();

                // The rebuild after the dialog shows the names and memberships the worker wrote.
                InitializeGrid(SqlConn, m_DspGrpNo);
                g_EditFlag = false;
                // The selection moves to the first data row and the first column after the frozen
                // ones.
                gdBase.Select(gdBase.Rows.Fixed, gdBase.Cols.Frozen, true);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The dialog is hidden, then closed, with a 100 ms pause after each step;
                // g_MsgForm is checked for null again before Close.
                if (g_MsgForm != null)
                {
                    g_MsgForm.Hide();
                    System.Threading.Thread.Sleep(100); // 100ms
                    if (g_MsgForm != null)
                    {
                        g_MsgForm.Close();
                        System.Threading.Thread.Sleep(100); // 100ms
                    }
                }
            }
        }

        /// <summary>
        /// 呼出グループ登録スレッド処理
        /// </summary>
        /// <param name="args"></param>
        private void SetLocationGroupProc(object args)
        {
            // Worker body. For each terminal number it reads the terminal's data and address book,
            // applies names and memberships from dics, and writes the setting file. Progress text
            // goes to the UI thread through BeginInvoke. Any exception stops the loop; it is
            // logged and the failure message is shown instead of the completion one.
            bool _result = false;
            try
            {
                gdBase.BeginUpdate();

                object[] obj = (object[])args;
                SQLiteConnection SqlConn = (SQLiteConnection)obj[0];
                List<string> listUpdateTermNo = (List<string>)obj[1];
                Dictionary<string, LocationGroupData> dics = (Dictionary<string, LocationGroupData>)obj[2];
                TerminalBaseDataList tBDataList = null;
                TerminalDataList tDataList = null;
                string strTermNo = string.Empty;                        //機器番号
                string strDeviceType;                                   //機種コード
                string strRelease;                                      //発売区分　IX/NewIX
                List<string> tablelist = new List<string>();
                // Only the "SI" table list is passed to ReadWriteSettingFile.
                tablelist.Add("SI");
                List<string> listKey = new List<string>(SQLConst.ListKey_CALL_GROUP_INFO);
                string strNum = "/" + ZeroFillFormat(listUpdateTermNo.Count, 4);
                string strTimerNumber = string.Empty;
                string strTimerMsg = string.Empty;
                List<string> listSettingNoGroup = new List<string>();

                for (int i = 0; i < listUpdateTermNo.Count; i++)
                {
                    strTimerNumber = ZeroFillFormat(i + 1, 4) + strNum;
                    strTimerMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strTimerNumber);
                    this.BeginInvoke(new CountDialogDelegate(CountFormChg), new object[] { strTimerMsg });
                    strTermNo = listUpdateTermNo[i];
                    tBDataList = MainDataList.TerminalBaseList[strTermNo];
                    tDataList = new TerminalDataList();
                    SettingDataInit(ref tDataList);            //　配列初期化
                    IsDBDataMinimumRead(SqlConn, strTermNo, ref tDataList, SiConst.TN_SI_CALL_GROUP_INFO, false,null);
                    Dictionary<string, List<string>> dicDB = new Dictionary<string, List<string>>();
                    DBAddressBookDataRead(SqlConn, strTermNo, ref dicDB);
                    tDataList.AddressBook = dicDB;

                    listSettingNoGroup.Clear();
                    // Groups already stored in CallGroupMain are matched by their number item. The
                    // name is replaced, Kana is cleared, and the number is recorded as an existing
                    // group.
                    foreach (int key in tDataList.CallGroupMain.Keys)
                    {
                        string strUpKey = GetArrayItem(tDataList.CallGroupMain[key], (int)MainDataList.CallGroupCol.No);
                        if (dics.ContainsKey(strUpKey))
                        {
                            tDataList.CallGroupMain[key][(int)MainDataList.CallGroupCol.Name] = dics[strUpKey].strLocation;
                            tDataList.CallGroupMain[key][(int)MainDataList.CallGroupCol.Kana] = string.Empty;
                            listSettingNoGroup.Add(strUpKey);
                        }
                    }
                    // Groups from dics that were not matched above are appended under key
                    // CallGroupMain.Count with items number, name and an empty Kana. With slots 0
                    // to 2 present, a new group lands in slot 3.
                    foreach (string strKey in dics.Keys)
                    {
                        if (!listSettingNoGroup.Contains(strKey))
                        {
                            List<string> list = new List<string>();
                            list.Add(strKey);
                            list.Add(dics[strKey].strLocation);
                            list.Add(string.Empty);
                            tDataList.CallGroupMain.Add(tDataList.CallGroupMain.Count, list);
                        }
                    }
                    // Terminals whose device key name equals the literal compared here get
                    // SetLocationGroupCompositionIx, which stores memberships in U lists; all
                    // others get SetLocationGroupComposition, which stores them as mode strings.
                    strDeviceType = SSCommon.TBDataListRead(tBDataList, LocNwCommon.BiDeviceType);
                    strRelease = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    if ("IX-MV" == strRelease)
                    {
                        SetLocationGroupCompositionIx(ref tDataList, strTermNo, listSettingNoGroup, dics);
                    }
                    else
                    {
                        SetLocationGroupComposition(ref tDataList, strTermNo, dics);
                    }

                    // Each terminal's file is written before the next terminal is read, so a
                    // failure partway leaves earlier terminals already updated.
                    ReadWriteSettingFile(SqlConn, strTermNo, tDataList, tBDataList, tablelist, listKey, false);
                }
                _result = true;
            }
            catch (Exception e)
            {
                WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
            }
            finally
            {
                gdBase.EndUpdate();
                // Invoke, unlike the BeginInvoke above, waits until ThreadDialogEnd has run on the
                // UI thread before the result message is shown.
                Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), m_Thread);

                if (_result)
                {
                    MessageComplete(MessageCommon.MsgCompUpdate);       // 登録完了
                }
                else
                {
                    MessageError(MessageCommon.MsgErrUpdate);           // 登録エラー
                }
            }
        }

        /// <summary>
        /// 　呼出グループ登録設定処理_IX
        /// </summary>
        /// <param name="TDataList">設定情報退避用整理配列</param>
        /// <param name="strTermNo">機器番号</param>
        /// <param name="listUpdateGroupNo">一括指定するグループＮｏ</param>
        /// <param name="dics">呼出グループ登録情報</param>
        private void SetLocationGroupCompositionIx(ref TerminalDataList TDataList, string strTermNo, List<string> listUpdateGroupNo, Dictionary<string, LocationGroupData> dics)
        {
            // Rewrites U and M memberships. The group numbers in listUpdateGroupNo are removed
            // from every U and M list, and lists left empty are dropped. Then every group in dics
            // is added to the U list of each member terminal other than strTermNo that is in the
            // address book and TerminalBaseList and does not have the excluded device key name.
            try
            {
                string strKey = string.Empty;
                List<string> list = null;
                // Keys are copied with ToArray because entries are removed while the loop runs.
                foreach (string strCallGroupKey in TDataList.CallGroupU.Keys.ToArray())
                {
                    strKey = strCallGroupKey;
                    list = TDataList.CallGroupU[strKey];
                    foreach (string strGrpNo in listUpdateGroupNo)
                    {
                        if (list.Contains(strGrpNo))
                        {
                            list.Remove(strGrpNo);
                        }
                    }

                    if (0 >= list.Count)
                    {
                        TDataList.CallGroupU.Remove(strKey);
                    }
                }
                
                foreach (string strCallGroupKey in TDataList.CallGroupM.Keys.ToArray())
                {
                    strKey = strCallGroupKey;
                    list = TDataList.CallGroupM[strKey];
                    foreach (string strGrpNo in listUpdateGroupNo)
                    {
                        if (list.Contains(strGrpNo))
                        {
                            list.Remove(strGrpNo);
                        }
                    }

                    if (0 >= list.Count)
                    {
                        TDataList.CallGroupM.Remove(strKey);
                    }
                }

                {
                    string strDeviceType = string.Empty;
                    string strRelease = string.Empty;
                    // 登録可能呼出グループを更新
                    foreach (string strSetGroupNo in dics.Keys)
                    {
                        foreach (string strSetTermNo in dics[strSetGroupNo].listTermNo)
                        {
                            // A terminal is never added to its own lists.
                            if (strSetTermNo == strTermNo) continue;
                            if ((TDataList.AddressBook.ContainsKey(strSetTermNo)) && (MainDataList.TerminalBaseList.ContainsKey(strSetTermNo)))
                            {
                                strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strSetTermNo], LocNwCommon.BiDeviceType);
                                strRelease = MainDataList.DeviceTypes[strDeviceType].KeyName;
                                if ("IXW-MA" != strRelease)
                                {
                                    if (!TDataList.CallGroupU.ContainsKey(strSetTermNo))
                                    {
                                        TDataList.CallGroupU.Add(strSetTermNo, new List<string>());
                                    }
                                    TDataList.CallGroupU[strSetTermNo].Add(strSetGroupNo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 呼出グループ登録設定処理
        /// </summary>
        /// <param name="TDataList">設定情報退避用整理配列</param>
        /// <param name="strTermNo">機器番号</param>
        /// <param name="dics">呼出グループ登録情報</param>
        private void SetLocationGroupComposition(ref TerminalDataList TDataList, string strTermNo, Dictionary<string, LocationGroupData> dics)
        {
            // Builds, for each group in dics, a mode string of "&&&"-joined triples: member
            // number, LocSiCommon.Number1, then Number1 for a NewIX member or Number0 otherwise.
            // Members A (NewIX) and B (other) give A&&&Number1&&&Number1&&&B&&&Number1&&&Number0,
            // with the constants' values in place of their names. Members are filtered as in
            // SetLocationGroupCompositionIx.
            try
            {
                string strSetting = string.Empty;
                string strDeviceType = string.Empty;
                string strRelease = string.Empty;
                // 登録可能呼出グループを更新
                foreach (string strSetGroupNo in dics.Keys)
                {
                    strSetting = string.Empty;
                    foreach (string strSetTermNo in dics[strSetGroupNo].listTermNo)
                    {
                        if (strSetTermNo == strTermNo) continue;
                        if ((TDataList.AddressBook.ContainsKey(strSetTermNo)) && (MainDataList.TerminalBaseList.ContainsKey(strSetTermNo)))
                        {
                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strSetTermNo], LocNwCommon.BiDeviceType);
                            strRelease = MainDataList.DeviceTypes[strDeviceType].KeyName;
                            if ("IXW-MA" != strRelease)
                            {
                                if (!string.IsNullOrEmpty(strSetting)) strSetting += "&&&";
                                strSetting += strSetTermNo + "&&&" + LocSiCommon.Number1 + "&&&";
                                if (Device.IsNewIXInterphone(strRelease))
                                {
                                    strSetting += LocSiCommon.Number1;
                                }
                                else
                                {
                                    strSetting += LocSiCommon.Number0;
                                }
                            }
                        }
                    }

                    // If the group's IP terminal is set and in the address book, it is appended as
                    // the last triple with Number1 and Number0.
                    string strIPTerminalNo = dics[strSetGroupNo].strIPTermNo;
                    if ((!string.IsNullOrEmpty(strIPTerminalNo)) && (TDataList.AddressBook.ContainsKey(strIPTerminalNo)))
                    {
                        if (!string.IsNullOrEmpty(strSetting)) strSetting += "&&&";
                        strSetting += strIPTerminalNo + "&&&" + LocSiCommon.Number1 + "&&&" + LocSiCommon.Number0;
                    }

                    // A non-empty string replaces or adds the stored entry. An empty one removes
                    // any stored entry, so a group with no eligible members on this terminal is
                    // cleared there.
                    if (!string.IsNullOrEmpty(strSetting))
                    {
                        if (TDataList.CallGroupMode.ContainsKey(strSetGroupNo))
                        {
                            TDataList.CallGroupMode[strSetGroupNo] = strSetting;
                        }
                        else
                        {
                            TDataList.CallGroupMode.Add(strSetGroupNo, strSetting);
                        }
                    }
                    else if (TDataList.CallGroupMode.ContainsKey(strSetGroupNo))
                    {
                        TDataList.CallGroupMode.Remove(strSetGroupNo);
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion 登録処理

        #region その他メソッド
        /// <summary>
        /// グループ編集タイトル生成処理
        /// </summary>
        /// <param name="strColkey">項目名称</param>
        /// <param name="GroupNo">グループNo</param>
        private void GroupCreateTitle(string strColkey, int GroupNo)
        {
            // Creates the five group columns for the one-based GroupNo, then one terminal column
            // per entry in the current window of g_ColNumberList. The window starts at m_DspColSt
            // and holds at most iCols_interval_Contact_Group entries. Each terminal caption is
            // "number / name / type", with the IP label as the type for IP terminals.
            try
            {
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START:" + "strColkey:" + "GroupNo" + "=" + "[" + strColkey + ":" + GroupNo + "]");
                int intColsNo = MainDataList.SupportData.iCols_interval_Contact_Group;            //7or8, 単体の呼出ページの場合は7，呼出グループの支持は8
                // 呼出グループタイトル
                string strGroup = TryParseString(GroupNo);
                gdBase.MakeListHeaderCode3(SiConst.TN_SI_CALL_GROUP_INFO_NO, strGroup);
                gdBase.MakeListHeaderCode3(SiConst.TN_SI_CALL_GROUP_INFO_NAME, strGroup);
                gdBase.MakeListHeaderCode3(SiConst.TN_SI_CALL_GROUP_INFO_KANA, strGroup);
                gdBase.MakeListHeaderCode3(SiConst.TN_SI_CALL_GROUP_VER3_KIND, strGroup);
                gdBase.Cols[COL_KIND].StyleNew.BackColor = SSConst.m_TitleGridColor;
                gdBase.MakeListHeaderCode3(SiConst.TN_SI_CALL_GROUP_VER3_TOTAL, strGroup);

                // MakeListHeaderCode3 leaves a column reachable as key + group. It is renamed to
                // key + "_" + group, the form used by every other lookup, such as the total column
                // name in LinkMove and GetDataArea.
                gdBase.Cols[SiConst.TN_SI_CALL_GROUP_INFO_NO + strGroup].Name = SiConst.TN_SI_CALL_GROUP_INFO_NO + "_" + strGroup;
                gdBase.Cols[SiConst.TN_SI_CALL_GROUP_INFO_NAME + strGroup].Name = SiConst.TN_SI_CALL_GROUP_INFO_NAME + "_" + strGroup;
                gdBase.Cols[SiConst.TN_SI_CALL_GROUP_INFO_KANA + strGroup].Name = SiConst.TN_SI_CALL_GROUP_INFO_KANA + "_" + strGroup;
                gdBase.Cols[SiConst.TN_SI_CALL_GROUP_VER3_KIND + strGroup].Name = SiConst.TN_SI_CALL_GROUP_VER3_KIND + "_" + strGroup;
                gdBase.Cols[SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + strGroup].Name = SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + strGroup;

                gdBase.Cols[COL_TOTAL].StyleNew.BackColor = SSConst.m_TitleGridColor;
                //　Dataの入力
                string Groupdata = ZeroFillFormat(GroupNo, 2);
                gdBase.SetData(2, SiConst.TN_SI_CALL_GROUP_INFO_NO + "_" + strGroup, Groupdata);
                gdBase.SetData(2, SiConst.TN_SI_CALL_GROUP_INFO_NAME + "_" + strGroup, Groupdata);
                gdBase.SetData(2, SiConst.TN_SI_CALL_GROUP_INFO_KANA + "_" + strGroup, Groupdata);
                gdBase.SetData(2, SiConst.TN_SI_CALL_GROUP_VER3_KIND + "_" + strGroup, Groupdata);
                gdBase.SetData(2, SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + strGroup, Groupdata);

                // Allowed Terminal No List 列を生成
                var keys = MainDataList.TerminalBaseList.Keys.ToArray();
                var ipkeys = MainDataList.IPTerminalList.Keys.ToArray();
                TerminalBaseDataList tBDataList = null;
                string strNodeNo = string.Empty;
                int intSt = 0, intEnd = 0;

                //　表示文字列初期化
                string strMsg = string.Empty;
                // With no start terminal yet, the window covers the first entries of the list from
                // index 0. With 5 entries and an interval of 8, intEnd is 4 and all five become
                // columns.
                if (string.IsNullOrEmpty(m_DspColSt))          //　初期表示 端末
                {
                    m_DspColSt = g_ColNumberList[g_TerminalDispColsOffset];         //1コマンド目
                    // 表示列数取得
                    if ((g_ColNumberList.Count) < intColsNo)
                    {
                        intEnd = (g_ColNumberList.Count) - 1;
                    }
                    else
                    {
                        intEnd = intColsNo - 1;
                    }
                    for (int intKey = intSt; intKey <= intEnd; intKey++)
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(g_ColNumberList[intKey]))
                        {
                            tBDataList = MainDataList.TerminalBaseList[g_ColNumberList[intKey]];
                            strMsg = g_ColNumberList[intKey] + " / ";
                            strMsg += SSCommon.TBDataListRead(tBDataList, LocSiCommon.BIDeviceName);
                            strMsg += " / ";
                            strMsg += Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tBDataList, LocNwCommon.BiDeviceType));
                        }
                        else if (MainDataList.IPTerminalList.ContainsKey(g_ColNumberList[intKey]))
                        {
                            tBDataList = MainDataList.IPTerminalList[g_ColNumberList[intKey]];

                            strMsg = g_ColNumberList[intKey] + " / ";
                            strMsg += SSCommon.TBDataListRead(tBDataList, "SI_IP_TERMINAL_NAME");
                            strMsg += " / ";
                            strMsg += SSConstLanguage.LanguageData.DlgGridIpTermType;
                        }
                        gdBase.MakeListHeaderCode5(strColkey, strMsg);

                        // Terminal column names take the form strColkey + "_" + caption.
                        // GroupCreateData finds them with Contains(strColkey).
                        gdBase.Cols[strColkey + strMsg].Name = strColkey + "_" + strMsg;
                        //　名称を新しく入力
                        if (strColkey == SiConst.TN_SI_CALL_GROUP_VER3)
                        {
                            gdBase.SetData(2, strColkey + "_" + strMsg, Groupdata);
                        }
                    }
                }
                else   　　//　m_DspColStに資料データがあるかどうか、当らない場合更新しない。
                {
                    strMsg = string.Empty;
                    if (g_ColNumberList.Contains(m_DspColSt))
                    {
                        // The window starts at m_DspColSt's position. With 30 entries, start 26
                        // and an interval of 8, 26 + 8 exceeds 30, so intEnd is 29 and four
                        // columns are shown.
                        for (int intKey = 0; intKey < g_ColNumberList.Count; intKey++)
                        {
                            if (g_ColNumberList.ElementAt(intKey).Equals(m_DspColSt))
                            {
                                // 表示列数取得
                                intSt = intKey;
                                if ((intSt + intColsNo) > (g_ColNumberList.Count))
                                {
                                    intEnd = (g_ColNumberList.Count) - 1;
                                    break;
                                }
                                else
                                {
                                    intEnd = intSt + intColsNo - 1;
                                    break;
                                }
                            }
                        }

                        for (int intKey = intSt; intKey <= intEnd; intKey++)
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(g_ColNumberList[intKey]))
                            {
                                tBDataList = MainDataList.TerminalBaseList[g_ColNumberList[intKey]];
                                strMsg = g_ColNumberList[intKey] + " / ";
                                strMsg += SSCommon.TBDataListRead(tBDataList, LocSiCommon.BIDeviceName);
                                strMsg += " / ";
                                strMsg += Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tBDataList, LocNwCommon.BiDeviceType));
                            }
                            else if (MainDataList.IPTerminalList.ContainsKey(g_ColNumberList[intKey]))
                            {
                                tBDataList = MainDataList.IPTerminalList[g_ColNumberList[intKey]];

                                strMsg = g_ColNumberList[intKey] + " / ";
                                strMsg += SSCommon.TBDataListRead(tBDataList, "SI_IP_TERMINAL_NAME");
                                strMsg += " / ";
                                strMsg += SSConstLanguage.LanguageData.DlgGridIpTermType;
                            }
                            gdBase.MakeListHeaderCode5(strColkey, strMsg);
                            gdBase.Cols[strColkey + strMsg].Name = strColkey + "_" + strMsg;
                            if (strColkey == SiConst.TN_SI_CALL_GROUP_VER3)
                            {
                                gdBase.SetData(2, strColkey + "_" + strMsg, Groupdata);
                            }
                        }
                    }
                    else
                    {
                        // If m_DspColSt is no longer in the list, no terminal columns are created
                        // and the warning is shown.
                        MessageWarning(MessageCommon.MsgComWarNextNotFound);               // 表示前頁の端末は存在しないか非対応の端末です。
                        return;
                    }

                }

                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END" + "  :");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グループ編集表示処理
        /// </summary>
        /// <param name="strColkey">項目名称</param>
        /// <param name="GroupNo">グループNo</param>
        /// <param name="intRowCnt">対象行Index</param>
        private void GroupCreateData(string strColkey, int GroupNo, int intRowCnt, TerminalDataList TDataList, TerminalBaseDataList TBDataList)
        {
            // Fills one terminal's row, or row pair, for slot GroupNo. No, Name and Kana come from
            // CallGroupMain[GroupNo]. Each terminal cell's value and color come from the U and M
            // lists (IX rows) or from the mode string triples (other rows). The totals come from
            // maps stored in m_SettingCount[GroupNo]. intRowCnt is the terminal's last row, so for
            // a pair intRowCnt - 1 is the sound row and intRowCnt the picture row.
            try
            {
                Dictionary<int, List<string>> dic = new Dictionary<int, List<string>>();
                bool _ixFlg = false;
                int intCount = TDataList.CallGroupMain.Count;   //0か1(なし、あり)
                int[] intKeyArray = TDataList.CallGroupMain.Keys.ToArray();
                // _ixFlg is true only for DEVECE_STATUS_IX; rows of every other release type go
                // through the pair logic below.
                if(SSCommon.ChkReleaseType(TBDataList) == SiConst.DEVECE_STATUS_IX)
                {
                    _ixFlg = true;
                }
                else
                {
                    _ixFlg = false;
                }


                // 画面上の回線が何回線目か確認するためにBI_NODE_NOを取得
                string strBiNodeNo = string.Empty;
                string strSettingNo = string.Empty;
                string strTermNo = SSCommon.TBDataListRead(TBDataList, LocNwCommon.BiNodeNo);
                string strData = string.Empty;
                string strGrpNo = string.Empty;
                int cnt = 0;
                List<string> listTerm = new List<string>();     //NewIX用アドレス帳末対応
                bool isKey = false;
                CellRange _cellRange;

                // 呼出グループタイトル
                {
                    if (TDataList.CallGroupMain.ContainsKey(GroupNo))
                    {
                        int rowindex = intRowCnt;
                        if (!_ixFlg)
                        {
                            // For a pair, rowindex moves up to the sound row. Values are written
                            // there and copied to the picture row.
                            rowindex--;
                        }
                        // No
                        if (TDataList.CallGroupMain[GroupNo].Count > LocSiCommon.maxnum0)
                        {
                            gdBase.SetData(rowindex, COL_NO, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.No));
                            if (!_ixFlg)
                            {
                                gdBase.SetData(rowindex + 1, COL_NO, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.No));
                            }
                        }
                        // Name
                        if (TDataList.CallGroupMain[GroupNo].Count > LocSiCommon.maxnum1)
                        {
                            gdBase.SetData(rowindex, COL_NAME, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Name));
                            if (!_ixFlg)
                            {
                                gdBase.SetData(rowindex + 1, COL_NAME, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Name));
                            }
                        }
                        // The editable color covers rowindex through intRowCnt: one row for IX,
                        // both rows for a pair.
                        _cellRange = gdBase.GetCellRange(rowindex, COL_NO, intRowCnt, COL_NO);
                        _cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;

                        _cellRange = gdBase.GetCellRange(rowindex, COL_NAME, intRowCnt, COL_NAME);
                        _cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;

                        var lang = MainDataList.SupportData.Language;
                        if (lang.Equals("1") ||　lang.Equals("7") || lang.Equals("6"))
                        {
                            if (TDataList.CallGroupMain[GroupNo].Count > LocSiCommon.maxnum2)
                            {
                                gdBase.SetData(rowindex, COL_KANA, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Kana));
                                if (!_ixFlg)
                                {
                                    gdBase.SetData(rowindex + 1, COL_KANA, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Kana));
                                }
                            }
                            _cellRange = gdBase.GetCellRange(rowindex, COL_KANA, intRowCnt, COL_KANA);
                            _cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        else
                        {
                            // For the other language codes, Kana is stored as hidden UserData,
                            // which IsSaveGroup reads back so the stored value is kept on save.
                            if (TDataList.CallGroupMain[GroupNo].Count > LocSiCommon.maxnum2)
                            {
                                gdBase.SetUserData(rowindex, COL_KANA, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Kana));
                                if (!_ixFlg)
                                {
                                    gdBase.SetUserData(rowindex + 1, COL_KANA, GetArrayItem(TDataList.CallGroupMain[GroupNo], (int)MainDataList.CallGroupCol.Kana));
                                }
                            }
                        }
                        // Filling cells from stored data does not count as an edit, so g_EditFlag
                        // is reset.
                        g_EditFlag = false;
                    }
                    strSettingNo = string.Empty;
                    if (TDataList.CallGroupMain.ContainsKey(GroupNo))
                    {
                        // The slot's first item is the group number under which memberships are
                        // stored in CallGroupMode, CallGroupU and CallGroupM.
                        strSettingNo = SSCommon.GetArrayItem(TDataList.CallGroupMain[GroupNo], 0);           //　個別登録情報用
                        if (TDataList.CallGroupMode.ContainsKey(strSettingNo))
                        {
                            // listTerm holds consecutive triples: member number, sound-row mode,
                            // picture-row mode.
                            listTerm = SubStringData(TDataList.CallGroupMode[strSettingNo]);
                        }
                    }
                }

                // Only columns to the right of this slot's total column whose names contain
                // strColkey are terminal columns. Each column's terminal number is cut from its
                // caption in row ROW_FIXED - 1.
                for (int i = gdBase.Cols[SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(GroupNo + 1)].Index + 1; i < gdBase.Cols.Count; i++)
                {
                    if (gdBase.Cols[i].Name.Contains(strColkey))
                    {
                        // Grid上 　通話方法入力不可データ
                        strBiNodeNo = TryParseString(gdBase.GetData(ROW_FIXED - 1, i));
                        strBiNodeNo = strBiNodeNo.Substring(0, strBiNodeNo.IndexOf(" / "));     //号機番号抜き出す
                        string _strDeviceType = string.Empty;
                        string _strRelease = string.Empty;
                        if (MainDataList.TerminalBaseList.ContainsKey(strBiNodeNo))
                        {
                            _strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strBiNodeNo], LocNwCommon.BiDeviceType);
                            _strRelease = MainDataList.DeviceTypes[_strDeviceType].KeyName;
                        }
                        //　自端末の列は入力不可
                        if (strTermNo.Equals(strBiNodeNo))
                        {
                            // The terminal's own column is greyed on one row, or both rows for a
                            // pair, before any other test, so no mode is ever shown for a terminal
                            // calling itself.
                            _cellRange = gdBase.GetCellRange(intRowCnt, i);
                            _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            if (!_ixFlg)
                            {
                                _cellRange = gdBase.GetCellRange(intRowCnt - 1, i);
                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }
                        // Grid上末記載アドレス帳なし網掛け
                        else if (!TDataList.AddressBook.ContainsKey(strBiNodeNo))
                        {
                            _cellRange = gdBase.GetCellRange(intRowCnt, i);    //Grid上末記載アドレス帳なし網掛け
                            _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            if (!_ixFlg)
                            {
                                _cellRange = gdBase.GetCellRange(intRowCnt - 1, i);    //Grid上末記載アドレス帳なし網掛け
                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }

                        }
                        else if (_ixFlg)       //　端末型番がIXの場合
                        {
                            // IX rows: IP terminal columns are greyed. Other cells show Number1
                            // when the column terminal's U list holds strSettingNo and Number2
                            // when its M list does; if both hold it, M is written last and wins.
                            if (MainDataList.IPTerminalList.ContainsKey(strBiNodeNo))  // IP端末の場合は入力不可
                            {
                                _cellRange = gdBase.GetCellRange(intRowCnt, gdBase.Cols[i].Index);
                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {

                                if (TDataList.CallGroupU.ContainsKey(strBiNodeNo))
                                {
                                    int j = 0;
                                    for (j = 0; j < TDataList.CallGroupU[strBiNodeNo].Count; j++)
                                    {
                                        if (TDataList.CallGroupU[strBiNodeNo][j].Equals(strSettingNo))
                                        {
                                            break;
                                        }
                                    }
                                    if (j < TDataList.CallGroupU[strBiNodeNo].Count)
                                    {
                                        gdBase.SetData(intRowCnt, i, LocSiCommon.Number1);
                                    }
                                }
                                if (TDataList.CallGroupM.ContainsKey(strBiNodeNo))
                                {
                                    int j = 0;
                                    for (j = 0; j < TDataList.CallGroupM[strBiNodeNo].Count; j++)
                                    {
                                        if (TDataList.CallGroupM[strBiNodeNo][j].Equals(strSettingNo))
                                        {
                                            break;
                                        }
                                    }
                                    if (j < TDataList.CallGroupM[strBiNodeNo].Count)
                                    {
                                        gdBase.SetData(intRowCnt, i, LocSiCommon.Number2);
                                    }
                                }
                                // The U/M DataMap is set on IX cells whether or not a value was
                                // found.
                                gdBase.SetCellDataMap_IP(dicCastUM, intRowCnt, i);
                            }

                        }
                        else if (!Device.IsNewIXInterphone(_strRelease))   //　列の端末がNewIX以外の場合
                        {
                            // Pair row, column terminal not NewIX: the picture cell is always
                            // greyed and only the sound cell can carry a value.
                            _cellRange = gdBase.GetCellRange(intRowCnt, i);
                            _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            if (TDataList.CallGroupMode.ContainsKey(strSettingNo))
                            {
                                for (int j = 0; j < listTerm.Count; j += 3)
                                {
                                    if (listTerm[j].Equals(strBiNodeNo))
                                    {
                                        switch (listTerm[j + 1])
                                        {
                                            case LocSiCommon.Number1://　通話方法：U
                                                gdBase.SetData(intRowCnt - 1, i, LocSiCommon.Number1);
                                                break;
                                            case LocSiCommon.Number2://　通話方法：M
                                                // M is not shown when the column's address book
                                                // entry has ReferFlag Number1, so the sound cell
                                                // stays empty.
                                                if (TDataList.AddressBook[strBiNodeNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1) break;
                                                gdBase.SetData(intRowCnt - 1, i, LocSiCommon.Number2);
                                                break;
                                            default:
                                                // Any other stored mode greys the sound cell as
                                                // well.
                                                _cellRange = gdBase.GetCellRange(intRowCnt - 1, i);
                                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                break;
                                        }
                                        _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                        _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        break;
                                    }
                                }
                            }
                            //　IXの点以外は登録基準と同じ項目ﾀｲﾌﾟ
                            if (MainDataList.TerminalBaseList.ContainsKey(strBiNodeNo))
                            {
                                // Sound-cell DataMap: U only when the column's address book
                                // ReferFlag is Number1 or the column is an IP terminal; U and M
                                // otherwise.
                                if (TDataList.AddressBook[strBiNodeNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1)
                                {
                                    gdBase.SetCellDataMap_IP(dicCastU, intRowCnt - 1, i);
                                }
                                else
                                {
                                    gdBase.SetCellDataMap_IP(dicCastUM, intRowCnt - 1, i);
                                }
                            }
                            else if (MainDataList.IPTerminalList.ContainsKey(strBiNodeNo))
                            {
                                gdBase.SetCellDataMap_IP(dicCastU, intRowCnt - 1, i);
                            }

                        }
                        else              //　列の端末がNewIXの場合
                        {

                            // Row and column terminals are both NewIX. The sound cell shows the
                            // stored mode. The picture cell becomes editable only when that mode
                            // is accepted, meaning ReferFlag is not Number1, and then shows the
                            // triple's third item. Non-matching triples grey the picture cell and
                            // only a matching, accepted one re-enables it, so with no match it
                            // stays grey.
                            if (TDataList.CallGroupMode.ContainsKey(strSettingNo))
                            {
                                for (int j = 0; j < listTerm.Count; j += 3)
                                {
                                    bool _result = false;
                                    if (listTerm[j].Equals(strBiNodeNo))
                                    {
                                        switch (listTerm[j + 1])
                                        {
                                            case LocSiCommon.Number1://　通話方法：U
                                                gdBase.SetData(intRowCnt - 1, i, LocSiCommon.Number1);
                                                if (TDataList.AddressBook[strBiNodeNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1)
                                                {
                                                    _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                                    _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                }
                                                else
                                                {
                                                    _result = true;
                                                }
                                                break;
                                            case LocSiCommon.Number2://　通話方法：M
                                                if (TDataList.AddressBook[strBiNodeNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1)
                                                {
                                                    _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                                    _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                }
                                                else
                                                {
                                                    gdBase.SetData(intRowCnt - 1, i, LocSiCommon.Number2);
                                                    _result = true;
                                                }
                                                break;
                                            default:
                                                _cellRange = gdBase.GetCellRange(intRowCnt - 1, i);
                                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                break;
                                        }
                                        if (_result)
                                        {
                                            _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                            _cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                            gdBase.SetCellDataMap_IP(dicCastUM, intRowCnt, i);
                                            switch (listTerm[j + 2])
                                            {
                                                case LocSiCommon.Number1://　通話方法：U
                                                    gdBase.SetData(intRowCnt, i, LocSiCommon.Number1);
                                                    break;
                                                case LocSiCommon.Number2://　通話方法：M
                                                    gdBase.SetData(intRowCnt, i, LocSiCommon.Number2);
                                                    break;
                                            }
                                        }
                                        break;
                                    }
                                    _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                    _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }
                            else
                            {
                                _cellRange = gdBase.GetCellRange(intRowCnt, i);
                                _cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }

                            // This sound-cell DataMap rule matches the one above. AddressBook is
                            // indexed directly because the earlier address book test has already
                            // passed for this column.
                            if (TDataList.AddressBook[strBiNodeNo][(int)AddressDataOffset.ReferFlag] == LocSiCommon.Number1)
                            {
                                gdBase.SetCellDataMap_IP(dicCastU, intRowCnt - 1, i);
                            }
                            else
                            {
                                gdBase.SetCellDataMap_IP(dicCastUM, intRowCnt - 1, i);
                            }
                        }
                    }
                }

                // 対象グループの登録台数初期化
                if (_ixFlg)  //　端末型番がIXの場合
                {
                    // IX total. Each base terminal whose U list holds strSettingNo is entered as
                    // Number1 and each whose M list holds it as Number2, both under strTermNo; the
                    // total is the number of distinct terminals. With A in U and A and B in M, the
                    // map is {A: Number2, B: Number2} and the total is 2. IP terminals are not in
                    // these keys.
                    string[] keys = MainDataList.TerminalBaseList.Keys.ToArray();
                    for (int j = 0; j < keys.Count(); j++)
                    {
                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                        if ((TDataList.CallGroupU.ContainsKey(keys[j])) && (TDataList.CallGroupU[keys[j]].Contains(strSettingNo)))
                        {
                            if (m_SettingCount[GroupNo].ContainsKey(strTermNo))
                            {
                                if (!m_SettingCount[GroupNo][strTermNo].ContainsKey(keys[j]))
                                {
                                    m_SettingCount[GroupNo][strTermNo].Add(keys[j], LocSiCommon.Number1);
                                }
                                else
                                {
                                    m_SettingCount[GroupNo][strTermNo][keys[j]] = LocSiCommon.Number1;
                                }
                            }
                            else
                            {
                                dictionary.Add(keys[j], LocSiCommon.Number1);
                                m_SettingCount[GroupNo].Add(strTermNo, dictionary);
                            }
                        }

                        if ((TDataList.CallGroupM.ContainsKey(keys[j])) && (TDataList.CallGroupM[keys[j]].Contains(strSettingNo)))
                        {
                            if (m_SettingCount[GroupNo].ContainsKey(strTermNo))
                            {
                                if (!m_SettingCount[GroupNo][strTermNo].ContainsKey(keys[j]))
                                {
                                    m_SettingCount[GroupNo][strTermNo].Add(keys[j], LocSiCommon.Number2);
                                }
                                else
                                {
                                    m_SettingCount[GroupNo][strTermNo][keys[j]] = LocSiCommon.Number2;
                                }
                            }
                            else
                            {
                                dictionary.Add(keys[j], LocSiCommon.Number2);
                                m_SettingCount[GroupNo].Add(strTermNo, dictionary);
                            }
                        }
                    }

                    if (m_SettingCount[GroupNo].ContainsKey(strTermNo))
                    {
                        // cnt stays 0 when the terminal has no entries for this slot.
                        cnt = m_SettingCount[GroupNo][strTermNo].Count();
                    }

                    gdBase.SetData(intRowCnt, SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(GroupNo + 1), TryParseString(cnt));
                    _cellRange = gdBase.GetCellRange(intRowCnt, COL_TOTAL);
                    _cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                }
                else
                {
                    // NewIX用に映像側の登録台数を集計
                    if (TDataList.CallGroupMode.ContainsKey(strSettingNo))
                    {
                        // Picture-row total: triples whose third item is Number1 are counted under
                        // strTermNo.
                        for (int j = 0; j < listTerm.Count; j += 3)
                        {
                            Dictionary<string, string> dictionary = new Dictionary<string, string>();
                            strData = listTerm[j + 2];
                            string strKey = listTerm[j];
                            if (!string.IsNullOrEmpty(strData) && strData.Equals(LocSiCommon.Number1))
                            {
                                if (m_SettingCount[GroupNo].ContainsKey(strTermNo))
                                {
                                    if (!m_SettingCount[GroupNo][strTermNo].ContainsKey(strKey))
                                    {
                                        m_SettingCount[GroupNo][strTermNo].Add(strKey, strData);
                                    }
                                    else
                                    {
                                        m_SettingCount[GroupNo][strTermNo][strKey] = strData;
                                    }
                                }
                                else
                                {
                                    dictionary.Add(strKey, strData);
                                    m_SettingCount[GroupNo].Add(strTermNo, dictionary);
                                }
                            }
                        }
                        if (m_SettingCount[GroupNo].ContainsKey(strTermNo))
                        {
                            cnt = m_SettingCount[GroupNo][strTermNo].Count;
                        }
                    }
                    gdBase.SetData(intRowCnt, SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(GroupNo + 1), cnt);
                    _cellRange = gdBase.GetCellRange(intRowCnt, COL_TOTAL);
                    _cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;


                    // Sound-row total: triples with Number1 as second item always count. Those
                    // with Number2 count only when the member is not in this terminal's
                    // m_IPTermCount list. All are stored under strTermNo + SND_ROW. Triples
                    // A(Number1), B(Number2, IP) and C(Number2) give a total of 2.
                    cnt = 0;
                    if (TDataList.CallGroupMode.ContainsKey(strSettingNo))
                    {
                        for (int j = 0; j < listTerm.Count; j += 3)
                        {
                            Dictionary<string, string> dictionary = new Dictionary<string, string>();
                            strData = listTerm[j + 1];
                            string strKey = listTerm[j];
                            if (!string.IsNullOrEmpty(strData))
                            {
                                if (strData.Equals(LocSiCommon.Number1))
                                {
                                    if (m_SettingCount[GroupNo].ContainsKey(strTermNo + SND_ROW))
                                    {
                                        if (!m_SettingCount[GroupNo][strTermNo + SND_ROW].ContainsKey(strKey))
                                        {
                                            m_SettingCount[GroupNo][strTermNo + SND_ROW].Add(strKey, strData);
                                        }
                                        else
                                        {
                                            m_SettingCount[GroupNo][strTermNo + SND_ROW][strKey] = strData;
                                        }
                                    }
                                    else
                                    {
                                        dictionary.Add(strKey, strData);
                                        m_SettingCount[GroupNo].Add(strTermNo + SND_ROW, dictionary);
                                    }
                                }
                                else if (strData.Equals(LocSiCommon.Number2))
                                {
                                    if ((!m_IPTermCount.ContainsKey(strTermNo) || (!m_IPTermCount[strTermNo].Contains(strKey))))         // IP端末は適応外
                                    {
                                        if (m_SettingCount[GroupNo].ContainsKey(strTermNo + SND_ROW))
                                        {
                                            if (!m_SettingCount[GroupNo][strTermNo + SND_ROW].ContainsKey(strKey))
                                            {
                                                m_SettingCount[GroupNo][strTermNo + SND_ROW].Add(strKey, strData);
                                            }
                                            else
                                            {
                                                m_SettingCount[GroupNo][strTermNo + SND_ROW][strKey] = strData;
                                            }
                                        }
                                        else
                                        {
                                            dictionary.Add(strKey, strData);
                                            m_SettingCount[GroupNo].Add(strTermNo + SND_ROW, dictionary);
                                        }
                                    }
                                }
                            }
                        }
                        if (m_SettingCount[GroupNo].ContainsKey(strTermNo + SND_ROW))
                        {
                            cnt = m_SettingCount[GroupNo][strTermNo + SND_ROW].Count;
                        }
                    }

                    // The sound total is written to intRowCnt - 1, the upper row of the pair.
                    gdBase.SetData(intRowCnt - 1, SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(GroupNo + 1), TryParseString(cnt));
                    _cellRange = gdBase.GetCellRange(intRowCnt - 1, COL_TOTAL);
                    _cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;

                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// テーブルセル合計対象データCOL名称取得
        /// </summary>
        /// <param name="strColName">エリア名</param>
        /// <param name="strCountName">COL名称</param>
        private void GetDataArea(string strColName, ref string strCountName)
        {
            try
            {
                // Returns the current slot's total column name for columns whose name contains
                // TN_SI_CALL_GROUP_VER3, and an empty string for any other column. Callers treat
                // an empty string as no total to update.
                strCountName = string.Empty;

                if (strColName.Contains(SiConst.TN_SI_CALL_GROUP_VER3))
                {
                    strCountName = SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(m_DspGrpNo + 1);
                }

            }
            catch (Exception e)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }


        /// <summary>
        /// テーブルセル合計値設定処理
        /// </summary>
        /// <param name="intRow">対象行Index</param>
        /// <param name="intCol">対象列Index</param>
        /// <param name="strCountName">COL名称</param>
        private void SetTotalCount(int intRow, int intCol, string strCountName)
        {
            // Recounts one row's total after the cell at intCol changes. The column terminal's old
            // entry is removed from the row's map, the new value is added if it counts, and the
            // total becomes the remaining entries plus one or zero. With a map {A, B, C}, clearing
            // column B gives 2, and a new value in column D gives 4.
            try
            {
                int intCnt = 0;
                int intSndCount = 0;
                string strData = string.Empty;
                string strNo = string.Empty;
                string strIP = string.Empty;
                string strLine = string.Empty;
                string strDeviceType = string.Empty;
                string strRelease = string.Empty;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                // The row's terminal number comes from the BiNodeNo column and must be in
                // TerminalBaseList.
                strNo = TryParseString(gdBase.GetData(intRow, LocSiCommon.BiNodeNo));
                strDeviceType = MainDataList.TerminalBaseList[strNo].TerminalData[LocNwCommon.BiDeviceType];
                strRelease = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // If the next row has the same terminal, this is the sound row of a pair, so its
                // map key gets SND_ROW, matching GroupCreateData.
                if (intRow + 1 < gdBase.Rows.Count)
                {
                    if (strNo.Equals(TryParseString(gdBase.GetData(intRow + 1, LocSiCommon.BiNodeNo))))
                    {
                        strNo = strNo + SND_ROW;
                    }
                }

                strData = TryParseString(gdBase.GetData(intRow, intCol));
                if (m_SettingCount[m_DspGrpNo].ContainsKey(strNo))
                {
                    intSndCount = m_SettingCount[m_DspGrpNo][strNo].Count;
                }

                // The column terminal's number is cut from the caption at the first " / ".
                strLine = TryParseString(gdBase.GetData(ROW_FIXED - 1, intCol));
                string strKey = strLine.Substring(0, strLine.IndexOf(" / "));     //号機番号抜き出す

                if (m_SettingCount[m_DspGrpNo].ContainsKey(strNo) && m_SettingCount[m_DspGrpNo][strNo].ContainsKey(strKey))
                {
                    intSndCount--;
                    m_SettingCount[m_DspGrpNo][strNo].Remove(strKey);
                }

                if (!string.IsNullOrEmpty(strData))
                {
                    // Which values count: on a NewIX picture row only Number1; on sound rows and
                    // rows of other release types, Number1 or Number2.
                    bool ipFlag = false;
                    // 親子行の判別
                    if ((!strNo.Contains(SND_ROW)) && (Device.IsNewIXInterphone(strRelease)))   //　NewIXの映像側の行の場合
                    {
                        // Uの場合のみ
                        if (strData.Equals(LocSiCommon.Number1))
                        {
                            ipFlag = true;
                        }
                    }
                    else
                    {
                        if (strData.Equals(LocSiCommon.Number1) || (strData.Equals(LocSiCommon.Number2)))
                        {
                            ipFlag = true;
                        }
                    }


                    if(ipFlag)
                    {
                        // 登録台数
                        intCnt++;
                        // 登録ありの場合
                        if (m_SettingCount[m_DspGrpNo].ContainsKey(strNo))
                        {
                            if (!m_SettingCount[m_DspGrpNo][strNo].ContainsKey(strKey))
                            {
                                m_SettingCount[m_DspGrpNo][strNo].Add(strKey, strData);
                            }
                        }
                        else
                        {
                            dictionary.Add(strKey, strData);
                            m_SettingCount[m_DspGrpNo].Add(strNo, dictionary);
                        }
                    }
                }
                // The total is written to the column named by GetDataArea.
                gdBase.SetData(intRow, strCountName, intCnt + intSndCount);
            }
            catch (Exception e)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 呼出グループ登録データチェック
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="strMsg">チェックエラーメッセージ</param>
        /// <returns>true:OK,false:NG</returns>
        public bool IsSaveGroupCreate(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Checks edited rows before saving and stops at the first problem, coloring the cell
            // with m_ColorErr and putting the message in strMsg. For each edited terminal it
            // checks the group number, any clash with numbers in the terminal's other slots, the
            // name and the Kana. It then checks whether every terminal column with a value belongs
            // to a terminal that IsRegisteredIpAddress accepts.
            bool _result = false;
            TerminalDataList tDataList;
            CellRange m_Cell;
            ErrChkCommon m_Check;
            int intStart;
            int intRowIdx;
            string _no;
            string _strDeviceType;
            try
            {
                tDataList = new TerminalDataList();
                m_Check = new ErrChkCommon();

                intStart = 0;
                for (intRowIdx = gdBase.Rows.Fixed; intRowIdx < gdBase.Rows.Count; intRowIdx++)
                {
                    // Column 1 holds the row's terminal number, which must be in TerminalBaseList.
                    _no = TryParseString(gdBase.GetData(intRowIdx, 1));
                    _strDeviceType = ChkReleaseType(MainDataList.TerminalBaseList[_no]);
                    if (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                    {
                        // A pair is skipped only when neither row's EDIT_ROW is true; intRowIdx
                        // then also steps past the lower row.
                        if ((!TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW")))
                            && (!TryParseBoolean(gdBase.GetData(intRowIdx + 1, "EDIT_ROW"))))        //　編集しないのでチェック対象から外す
                        {
                            intRowIdx++;
                            continue;
                        }
                    }
                    else if (_strDeviceType == SiConst.DEVECE_STATUS_IX)
                    {
                        if (!TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW"))) continue;        //　編集しないのでチェック対象から外す
                    }

                    // For a pair, intStart is the lower row, so error colors cover both rows of
                    // the merged No, Name and Kana cells.
                    intStart = intRowIdx;
                    if (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                    {
                        intStart++;
                    }

                    SettingDataInit(ref tDataList);            //　配列初期化
                    IsDBDataMinimumRead(SqlConn, _no, ref tDataList, SiConst.TN_SI_CALL_GROUP_INFO, false,null);

                    //　No
                    string _strData = TryParseString(gdBase.GetData(intRowIdx, COL_NO));
                    // A blank number is allowed only while the row's total, and for a pair also
                    // the lower row's total, is not above maxnum0.
                    if (string.IsNullOrEmpty(_strData))
                    {
                        if (TryParseInt32(gdBase.GetData(intRowIdx, COL_TOTAL)) > LocSiCommon.maxnum0)
                        {
                            m_Cell = gdBase.GetCellRange(intRowIdx, COL_NO, intStart, COL_NO);
                            m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                            strMsg = MessageCommon.MsgWarGroupNotGroupNum;
                            _result = false;
                            return _result;
                        }
                        if (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                        {
                            if (TryParseInt32(gdBase.GetData(intRowIdx + 1, COL_TOTAL)) > LocSiCommon.maxnum0)
                            {
                                m_Cell = gdBase.GetCellRange(intRowIdx, COL_NO, intStart, COL_NO);
                                m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                strMsg = MessageCommon.MsgWarGroupNotGroupNum;
                                _result = false;
                                return _result;
                            }
                        }
                    }
                    else
                    {
                        //Noの入力内容確認
                        if (!m_Check.IsInputItem(SiConst.TN_SI_CALL_GROUP_INFO_NO, _strData, false))
                        {
                            m_Cell = gdBase.GetCellRange(intRowIdx, COL_NO, intStart, COL_NO);
                            m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                            strMsg = MessageCommon.MsgWarNWCamInputErr; // 入力未サポート,設定出来ない項目です
                            _result = false;
                            return _result;
                        }

                        // Slot m_DspGrpNo is the one being edited, so its own stored number does
                        // not count as a clash.
                        int[] intKeyArray = tDataList.CallGroupMain.Keys.ToArray();
                        for (int i = 0; i < intKeyArray.Length; i++)
                        {
                            if ((intKeyArray[i] != m_DspGrpNo) && (_strData.Equals(tDataList.CallGroupMain[intKeyArray[i]][(int)CallGroupCol.No])))
                            {
                                m_Cell = gdBase.GetCellRange(intRowIdx, COL_NO, intStart, COL_NO);
                                m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                strMsg = MessageCommon.MsgWarGroupOverlapGroupNum;      // グループに登録できる呼出グループNoが登録済の呼出グループNoと重複しています。
                                _result = false;
                                return _result;
                            }
                        }

                        //　Name
                        _strData = TryParseString(gdBase.GetData(intRowIdx, COL_NAME));
                        if (!m_Check.IsInputItem(SiConst.TN_SI_CALL_GROUP_INFO_NAME, _strData, false))
                        {
                            m_Cell = gdBase.GetCellRange(intRowIdx, COL_NAME, intStart, COL_NAME);
                            m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                            strMsg = MessageCommon.MsgWarNWCamInputErr;     // 入力未サポート,設定出来ない項目です
                            _result = false;
                            return _result;
                        }

                        //　フリガナ
                        _strData = TryParseString(gdBase.GetData(intRowIdx, COL_KANA));
                        m_Cell = gdBase.GetCellRange(intRowIdx, COL_KANA, intStart, COL_KANA);
                        // Kana is checked only when its cell is not greyed, which is the case for
                        // the three language codes.
                        if (SSConst.m_ColorUnEditable != m_Cell.StyleDisplay.BackColor)
                        {
                            if (!m_Check.IsInputItem(SiConst.TN_SI_CALL_GROUP_INFO_KANA, _strData, false))
                            {
                                m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                strMsg = MessageCommon.MsgWarNWCamInputErr;     // 入力未サポート,設定出来ない項目です
                                _result = false;
                                return _result;
                            }
                        }
                    }

                    //　IPの登録チェック
                    string _strAprData = string.Empty;
                    string _strIpNo = string.Empty;
                    // Greyed and title-colored cells and IP terminal columns are not checked. The
                    // loop bound leaves out the last column, EDIT_ROW.
                    for (int intColIdx = COL_START; intColIdx < gdBase.Cols.Count - 1; intColIdx++)
                    {
                        m_Cell = gdBase.GetCellRange(intRowIdx, intColIdx);
                        if ((m_Cell.StyleNew.BackColor == SSConst.m_ColorUnEditable) || (m_Cell.StyleNew.BackColor == SSConst.m_TitleGridColor)) continue; //登録禁止
                        //　IP端末は対象外
                        _strData = TryParseString(gdBase.GetData(ROW_FIXED - 1, intColIdx));
                        string _strTerminal = _strData.Substring(0, _strData.IndexOf(" / "));
                        if (MainDataList.IPTerminalList.ContainsKey(_strTerminal))
                        {
                            continue;
                        }

                        _strIpNo = TryParseString(gdBase.GetData(intRowIdx, intColIdx));
                        // For a pair the upper value is used, falling back to the lower value when
                        // the upper one is blank.
                        if (string.IsNullOrEmpty(_strIpNo) && (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX))  //空白だったら　⇒　下段
                        {
                            _strIpNo = TryParseString(gdBase.GetData(intRowIdx + 1, intColIdx));
                        }
                        // Every failing terminal is colored and added to a comma-separated list
                        // before the message is built, so all of them are marked at once.
                        if ((!m_Check.IsRegisteredIpAddress(_strTerminal)) && (!string.IsNullOrEmpty(_strIpNo)))
                        {
                            m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                            if (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                            {
                                m_Cell = gdBase.GetCellRange(intRowIdx + 1, intColIdx);
                                m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            if (!string.IsNullOrEmpty(_strAprData))
                            {
                                _strAprData = _strAprData + "," + _strTerminal;
                            }
                            else
                            {
                                _strAprData = _strTerminal;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(_strAprData))
                    {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", _strAprData);
                        _result = false;
                        return _result;
                    }
                    if (_strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                    {
                        intRowIdx++;
                    }
                }
                _result = true;
            }
            catch (Exception)
            {
                throw;
            }
            return _result;
        }




        /// <summary>
        /// 呼出グループ登録項目整合性チェック
        /// </summary>
        /// <param name="strMsg">チェックエラーメッセージ</param>
        /// <returns></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // Checks the edited rows' counts against fixed limits. Each total cell may be at most
            // 50. For pairs, the union of both rows' maps may be at most 50, the sound row's map
            // may hold at most one IP terminal, and the picture row's map at most 20 Number1
            // entries. The first breach sets the message and error color and returns false.
            bool _result = false;
            try
            {
                CellRange m_Cell;
                CellRange m_Cell2;
                // [登録台数/最大設定台数]のための最大表示桁数
                int intTSettingCapacity = GetMaximumNumberOfDisplayDigits(10);
                int intMaxSettingNum = ZeroFillFormat(1, intTSettingCapacity).Length - 1;

                int intmaxvalue = 50;   //最大50件登録
                string strTermNo = string.Empty;
                int itotal = 0;
                int iSndTotal = 0;

                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    strTermNo = TryParseString(gdBase.GetData(i, 1));
                    string strDeviceType = ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]);
                    bool _newIxFlg = false;

                    if (strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                    {
                        if ((!TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
                            && (!TryParseBoolean(gdBase.GetData(i + 1, "EDIT_ROW"))))           //　編集しないのでチェック対象から外す
                        {
                            i++;
                            continue;
                        }
                    }
                    else if (strDeviceType == SiConst.DEVECE_STATUS_IX)
                    {
                        if (!TryParseBoolean(gdBase.GetData(i, "EDIT_ROW"))) continue;        //　編集しないのでチェック対象から外す
                    }


                    string _key = SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(m_DspGrpNo + 1);
                    // itotal is this row's total. For a pair that is the upper (sound) row, and
                    // iSndTotal below reads the lower row.
                    itotal = TryParseInt32(gdBase.GetData(i, _key));
                    m_Cell = gdBase.GetCellRange(i, gdBase.Cols[_key].Index);

                    if (itotal > intmaxvalue)
                    {
                        m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                        strMsg = MessageCommon.MsgWarGroupMaxCnt; // 登録台数が最大設定台数を超えています
                        _result = false;
                        return _result;
                    }
                    
                    if (strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                    {
                        _newIxFlg = true;
                    
                        iSndTotal = TryParseInt32(gdBase.GetData(i + 1, _key));
                        m_Cell2 = gdBase.GetCellRange(i + 1, gdBase.Cols[_key].Index);

                        if (iSndTotal > intmaxvalue)
                        {
                            m_Cell2.StyleNew.BackColor = SSConst.m_ColorErr;
                            strMsg = MessageCommon.MsgWarGroupMaxCnt; // 登録台数が最大設定台数を超えています
                            _result = false;
                            return _result;
                        }

                        // The union count starts from the picture map's size and adds sound-map
                        // entries not in it. For example, 48 picture entries plus 3 sound-only
                        // entries reach 51 and fail.
                        if ((m_SettingCount[m_DspGrpNo].ContainsKey(strTermNo + SND_ROW)) && (m_SettingCount[m_DspGrpNo].ContainsKey(strTermNo)))
                        {
                            // 上下段を合わせた登録台数
                            int cnt = m_SettingCount[m_DspGrpNo][strTermNo].Count;
                            string[] termNoKeys = m_SettingCount[m_DspGrpNo][strTermNo + SND_ROW].Keys.ToArray();
                            for (int j = 0; j < termNoKeys.Length; j++)
                            {
                                if (!m_SettingCount[m_DspGrpNo][strTermNo].ContainsKey(termNoKeys[j]))
                                {
                                    cnt++;
                                }
                                if (cnt > intmaxvalue)
                                {
                                    m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    m_Cell2.StyleNew.BackColor = SSConst.m_ColorErr;
                                    strMsg = MessageCommon.MsgWarGroupMaxCnt; // 登録台数が最大設定台数を超えています
                                    _result = false;
                                    return _result;
                                }
                            }
                        }

                        // IP members in the sound row's map are counted. When a second one is
                        // found, the upper-row cell in that terminal's column is colored.
                        if (m_SettingCount[m_DspGrpNo].ContainsKey(strTermNo + SND_ROW))
                        {
                            //　IP端末は1台まで
                            string[] termNoKeys = m_SettingCount[m_DspGrpNo][strTermNo + SND_ROW].Keys.ToArray();
                            int cnt = 0;
                            for (int k = 0; k < termNoKeys.Length; k++)
                            {
                                if (m_IPTermCount.ContainsKey(strTermNo) && (m_IPTermCount[strTermNo].Contains(termNoKeys[k])))
                                {
                                    cnt++;
                                }
                                if (cnt > 1)
                                {
                                    for (int l = COL_START; l < gdBase.Cols.Count - 1; l++)
                                    {
                                        string _strData = TryParseString(gdBase.GetData(ROW_FIXED - 1, l));
                                        string _strTerminal = _strData.Substring(0, _strData.IndexOf(" / "));
                                        if (termNoKeys[k] == _strTerminal)
                                        {
                                            m_Cell = gdBase.GetCellRange(i, l);
                                            m_Cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                            strMsg = MessageCommon.MsgWarGroupIpMaxCnt;    // 登録できるIPマルチキャスト端末台数が登録済みのIPマルチキャスト端末台数を超えています
                                            _result = false;
                                            return _result;
                                        }
                                    }
                                }
                            }
                        }

                        // ユニキャストの登録台数が20台を超えるかどうかチェックする。
                        if (m_SettingCount[m_DspGrpNo].ContainsKey(strTermNo))
                        {
                            // Number1 entries in the picture row's map are counted. Above 20, the
                            // lower row's COL_TOTAL cell is colored.
                            string[] termNoKeys = m_SettingCount[m_DspGrpNo][strTermNo].Keys.ToArray();
                            int cnt = 0;
                            for (int j = 0; j < termNoKeys.Length; j++)
                            {
                                if (m_SettingCount[m_DspGrpNo][strTermNo][termNoKeys[j]] == LocSiCommon.Number1)  /////U数の算出
                                {
                                    cnt++;
                                }
                                if (cnt > 20)
                                {
                                    gdBase.GetCellRange(i + 1, COL_TOTAL).StyleNew.BackColor = SSConst.m_ColorErr;
                                    strMsg = MessageCommon.MsgWarGroupUnicastMaxCnt.Replace("[ReplaceString]", "U"); // 現在の登録件数数に加えて登録できるユニキャストの呼出先の台数を超えています。
                                    _result = false;
                                    return _result;
                                }
                            }
                        }
                    }
                    
                    if (_newIxFlg)
                    {
                        i++;
                    }
                }
                _result = true;
            }
            catch (Exception)
            {
                throw;
            }
            return _result;
        }



        /// <summary>
        /// 呼出グループ登録
        /// </summary>
        /// <param name="SqlConn">sqlコネクション</param>
        /// <param name="strMsg">登録エラーメッセージ</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool IsSaveGroup(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Writes the current slot for each edited terminal. Number, name and Kana go into
            // CallGroupMain[m_DspGrpNo], and the terminal cells are merged with the stored
            // memberships. Entries under the old group number are removed, the new ones are
            // written under the new number, and the setting file is saved. The grid is rebuilt at
            // the end, so colors and counts reflect what was written.
            bool _result = false;
            try
            {

                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START:");
                Parent ParentForm = (Parent)this.ParentForm;

                // データが存在するか判断
                if (gdBase.Rows.Count == gdBase.Rows.Fixed)
                {
                    strMsg = MessageCommon.MsgWarGroupNoTerm;                //登録する端末が存在しません。
                    return _result;
                }
                TerminalDataList tDataList = new TerminalDataList();
                TerminalBaseDataList tbdata = null;
                int m_maxSettingNum = 0;
                {
                    // The limit maxvalue99 sets the number width only when every interphone is
                    // NewIX and IsExistExtendMode returns true; otherwise maxvalue50 is used.
                    if (m_iAllIxStatus == CONFIG_NEWIX_ONLY)
                    {
                        if( IsExistExtendMode())
                        {
                            m_maxSettingNum = LocSiCommon.maxvalue99;
                        }
                        else
                        {
                            m_maxSettingNum = LocSiCommon.maxvalue50;
                        }
                        
                    }
                    else
                    {
                        m_maxSettingNum = LocSiCommon.maxvalue50;
                    }
                    // Terminal columns start at the total column's index plus LocSiCommon.maxnum1.
                    int intColEnd = gdBase.Cols[SiConst.TN_SI_CALL_GROUP_VER3_TOTAL + "_" + TryParseString(m_DspGrpNo + 1)].Index + LocSiCommon.maxnum1;
                    List<string> GroupNo = new List<string>();
                    string strConpNum = string.Empty, strTimerNumber = string.Empty, strTimerMsg = string.Empty;
                    string strTermNo = string.Empty;
                    string strDeviceType = string.Empty;
                    Dictionary<string, string> dicChgTerminalNo = new Dictionary<string, string>();
                    int intPlus = 0;
                    List<string> listKey = new List<string>(SQLConst.ListKey_CALL_GROUP_INFO);

                    //　登録端末を取得（カウント用）
                    int cnt = 0;
                    // This first pass only counts edited terminals, each pair once, for the
                    // progress text.
                    for (int intRowIdx = gdBase.Rows.Fixed; intRowIdx < gdBase.Rows.Count; intRowIdx++)
                    {
                        strTermNo = TryParseString(gdBase.GetData(intRowIdx, 1));
                        tbdata = MainDataList.TerminalBaseList[strTermNo];
                        strDeviceType = ChkReleaseType(tbdata);
                        if (strDeviceType == SiConst.DEVECE_STATUS_NEWIX)
                        {
                            if ((TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW")))
                                || (TryParseBoolean(gdBase.GetData(intRowIdx + 1, "EDIT_ROW")))
                                )
                            {
                                cnt++;
                            }
                            intRowIdx++;
                        }
                        else if (TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW")))
                        {
                            cnt++;
                        }
                    }
                    strConpNum = "/" + ZeroFillFormat(cnt, 4);

                    for (int intRowIdx = gdBase.Rows.Fixed; intRowIdx < gdBase.Rows.Count; intRowIdx++)
                    {
                        dicChgTerminalNo.Clear();
                        GroupNo.Clear();
                        // The table list passed to the writer starts as just "SI" for every
                        // terminal.
                        GroupNo.Add("SI");

                        // チェック項目有無
                        strTermNo = TryParseString(gdBase.GetData(intRowIdx, 1));
                        tbdata = MainDataList.TerminalBaseList[strTermNo];
                        strDeviceType = ChkReleaseType(tbdata);
                        bool _newIxFlg = (strDeviceType == SiConst.DEVECE_STATUS_NEWIX);
                        string strMaxDisplayNo = string.Empty;
                        if (_newIxFlg)
                        {
                            if ((!TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW")))
                                && (!TryParseBoolean(gdBase.GetData(intRowIdx + 1, "EDIT_ROW"))))           //　編集しないのでチェック対象から外す
                            {
                                intRowIdx++;
                                continue;
                            }
                        }
                        else if (strDeviceType == SiConst.DEVECE_STATUS_IX)
                        {
                            if (!TryParseBoolean(gdBase.GetData(intRowIdx, "EDIT_ROW"))) continue;        //　編集しないのでチェック対象から外す
                        }

                        intPlus++;
                        strTimerNumber = ZeroFillFormat(intPlus, 4) + strConpNum;
                        strTimerMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strTimerNumber);
                        //　データ出力
                        this.Invoke(new CountDialogDelegate(CountFormChg), new object[] { strTimerMsg });
                        SettingDataInit(ref tDataList);            //　配列初期化
                        IsDBDataMinimumRead(SqlConn, strTermNo, ref tDataList, SiConst.TN_SI_CALL_GROUP_INFO, false,null);

                        // No
                        int intGroupNo = TryParseInt32(gdBase.GetData(intRowIdx, COL_NO));
                        int intTSettingCapacity = GetMaximumNumberOfDisplayDigits(m_maxSettingNum);
                        string strMaxDisplayNoWk = string.Empty;
                        if (intGroupNo >= 0)
                        {
                            strMaxDisplayNoWk = ZeroFillFormat(TryParseInt32(gdBase.GetData(intRowIdx, COL_NO)), intTSettingCapacity);
                        }
                        string strMaxDisplayNameWk = TryParseString(gdBase.GetData(intRowIdx, COL_NAME));

                        //　通話方法
                        string strKind = string.Empty;
                        // The third CallGroupMain item comes from the Kana column: the cell text
                        // for the three language codes, otherwise the UserData that
                        // GroupCreateData stored.
                        string language = MainDataList.SupportData.Language;
                        if (language == "1" || language == "7" || language == "6")
                        {
                            strKind = TryParseString(gdBase.GetData(intRowIdx, COL_KANA));
                        }
                        else
                        {
                            strKind = TryParseString(gdBase.GetUserData(intRowIdx, COL_KANA));
                        }

                        #region 呼出グループ登録情報設定
                        // 呼出グループ登録情報設定
                        if (tDataList.CallGroupMain.ContainsKey(m_DspGrpNo))
                        {
                            // The stored number is kept in strMaxDisplayNo. If the grid's number
                            // differs, the old-to-new pair is queued for UpdateGroupNo.
                            if (tDataList.CallGroupMain[m_DspGrpNo].Count > LocSiCommon.maxnum0)
                            {
                                strMaxDisplayNo = tDataList.CallGroupMain[m_DspGrpNo][0];
                                if (strMaxDisplayNo != strMaxDisplayNoWk)
                                {
                                    dicChgTerminalNo.Add(strMaxDisplayNo, strMaxDisplayNoWk);
                                }
                            }
                            if (!string.IsNullOrEmpty(strMaxDisplayNoWk))
                            {
                                // The slot list ends with exactly three items whatever its current
                                // length, from 0 to 3. A blank grid number removes the slot
                                // instead.
                                switch (tDataList.CallGroupMain[m_DspGrpNo].Count)
                                {
                                    case 3:
                                        tDataList.CallGroupMain[m_DspGrpNo][0] = strMaxDisplayNoWk;
                                        tDataList.CallGroupMain[m_DspGrpNo][1] = strMaxDisplayNameWk;
                                        tDataList.CallGroupMain[m_DspGrpNo][2] = strKind;
                                        break;
                                    case 2:
                                        tDataList.CallGroupMain[m_DspGrpNo][0] = strMaxDisplayNoWk;
                                        tDataList.CallGroupMain[m_DspGrpNo][1] = strMaxDisplayNameWk;
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strKind);
                                        break;
                                    case 1:
                                        tDataList.CallGroupMain[m_DspGrpNo][0] = strMaxDisplayNoWk;
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strMaxDisplayNameWk);
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strKind);
                                        break;
                                    case 0:
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strMaxDisplayNoWk);
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strMaxDisplayNameWk);
                                        tDataList.CallGroupMain[m_DspGrpNo].Add(strKind);
                                        break;
                                }
                            }
                            else
                            {
                                tDataList.CallGroupMain.Remove(m_DspGrpNo);
                            }
                        }
                        else if (!string.IsNullOrEmpty(strMaxDisplayNoWk))
                        {
                            // A new slot is created only when the grid has a number.
                            List<string> _list = new List<string>();
                            _list.Add(strMaxDisplayNoWk);
                            _list.Add(strMaxDisplayNameWk);
                            _list.Add(strKind);
                            tDataList.CallGroupMain.Add(m_DspGrpNo, _list);
                        }
                        else
                        {
                            if (_newIxFlg)
                            {
                                intRowIdx++;
                            }
                            continue;   //呼出グループNoと呼出グループ名称がブランクの場合、終了ボタン押下で情報が消えてしまうので、保持し続けるようにする。
                        }
                        #endregion

                        #region 通話方法データ
                        // 通話方法データ
                        List<string> setType = new List<string>();
                        // The members are looked up under the saved number, or under the new
                        // number for a new slot.
                        string strModeKey = string.IsNullOrEmpty(strMaxDisplayNo) ? strMaxDisplayNoWk : strMaxDisplayNo;
                        if (_newIxFlg)
                        {
                            // Incomplete trailing triples of the mode string are padded with
                            // empty items.
                            if (tDataList.CallGroupMode.ContainsKey(strModeKey))
                            {
                                setType = SubStringData(tDataList.CallGroupMode[strModeKey]);
                                switch (setType.Count % 3)
                                {
                                    case 1:
                                        setType.Add(string.Empty);
                                        setType.Add(string.Empty);
                                        break;
                                    case 2:
                                        setType.Add(string.Empty);
                                        break;
                                }

                            }
                        }
                        else
                        {
                            //　Uの追加
                            string[] termNoKeys = tDataList.CallGroupU.Keys.ToArray();
                            // IX rows: current memberships become triples, U as (number, Number1,
                            // Number1) and M as (number, Number2, Number2), so the loop below can
                            // update both kinds the same way.
                            for (int i = 0; i < termNoKeys.Length; i++)
                            {
                                for (int j = 0; j < tDataList.CallGroupU[termNoKeys[i]].Count; j++)
                                {
                                    if (tDataList.CallGroupU[termNoKeys[i]][j].Equals(strModeKey))
                                    {
                                        setType.Add(termNoKeys[i]);         //　端末番号
                                        setType.Add(LocSiCommon.Number1);   //　通話方法
                                        setType.Add(LocSiCommon.Number1);   //　下段
                                    }
                                }
                            }
                            //　Mの追加
                            termNoKeys = tDataList.CallGroupM.Keys.ToArray();
                            for (int i = 0; i < termNoKeys.Length; i++)
                            {
                                for (int j = 0; j < tDataList.CallGroupM[termNoKeys[i]].Count; j++)
                                {
                                    if (tDataList.CallGroupM[termNoKeys[i]][j].Equals(strModeKey))
                                    {
                                        setType.Add(termNoKeys[i]);         //　端末番号
                                        setType.Add(LocSiCommon.Number2);   //　通話方法
                                        setType.Add(LocSiCommon.Number2);   //　下段
                                    }
                                }
                            }
                        }

                        // 登録済み分をGrid上の設定で更新する
                        for (int intColIdx = intColEnd; intColIdx < gdBase.Cols.Count - 1; intColIdx++)
                        {
                            // Each terminal column updates a matching triple or appends a new one,
                            // and blank cells become Number0. The third item is the lower row's
                            // value for a pair and a copy of the row's value otherwise.
                            string _strTerminalNo = TryParseString(gdBase.GetData(ROW_FIXED - 1, intColIdx));        //　Grid上の端末番号
                            _strTerminalNo = _strTerminalNo.Substring(0, _strTerminalNo.IndexOf(" / "));                //　号機番号だけ抜き出す

                            string _text = string.Empty;                    // 通話方法
                            int z = 0;
                            for (z = 0; z < setType.Count; z += 3)
                            {
                                if (setType[z].Equals(_strTerminalNo))
                                {
                                    break;
                                }
                            }
                            if (z < setType.Count)      //　対象がみつかるとき
                            {
                                setType[z] = _strTerminalNo;
                                // 通話方法：UかM
                                _text = TryParseString(gdBase.GetData(intRowIdx, intColIdx));
                                if (string.IsNullOrEmpty(_text))
                                {
                                    _text = LocSiCommon.Number0;
                                }
                                setType[z + LocSiCommon.maxnum1] = _text;

                                // 通話方法：UかM
                                if (_newIxFlg)
                                {
                                    _text = TryParseString(gdBase.GetData(intRowIdx + 1, intColIdx));
                                    if (string.IsNullOrEmpty(_text))
                                    {
                                        _text = LocSiCommon.Number0;
                                    }
                                }
                                setType[z + LocSiCommon.maxnum2] = _text;
                            }
                            else  //　対象が見当たらない場合
                            {
                                setType.Add(_strTerminalNo);                                                     // 端末番号
                                _text = TryParseString(gdBase.GetData(intRowIdx, intColIdx));
                                // 通話方法：UかM
                                if (string.IsNullOrEmpty(_text))
                                {
                                    _text = LocSiCommon.Number0;
                                }
                                setType.Add(_text);

                                // 通話方法：UかM
                                if (_newIxFlg)
                                {
                                    _text = TryParseString(gdBase.GetData(intRowIdx + 1, intColIdx));
                                    if (string.IsNullOrEmpty(_text))
                                    {
                                        _text = LocSiCommon.Number0;
                                    }
                                }
                                setType.Add(_text);
                            }

                        }

                        // 未設定の端末を除外
                        int intTypeIdx = 0;
                        // Triples with Number0 in both mode items are removed, and the index
                        // advances only when a triple is kept. This needs whole triples, which the
                        // padding above ensures for stored strings.
                        while (intTypeIdx < setType.Count)
                        {
                            if (setType[intTypeIdx + 1].Equals(LocSiCommon.Number0) && setType[intTypeIdx + 2].Equals(LocSiCommon.Number0))
                            {
                                setType.RemoveAt(intTypeIdx);
                                setType.RemoveAt(intTypeIdx);
                                setType.RemoveAt(intTypeIdx);
                            }
                            else
                            {
                                intTypeIdx += 3;
                            }
                        }

                        //　登録済みのグループNoの情報を一旦初期化
                        if (!string.IsNullOrEmpty(strMaxDisplayNo))
                        {
                            // All entries under the old number are cleared from CallGroupMode,
                            // CallGroupU and CallGroupM before the new ones are written, and U or
                            // M lists left empty are dropped.
                            string[] keys = null;
                            if (tDataList.CallGroupMode.ContainsKey(strMaxDisplayNo))
                            {
                                tDataList.CallGroupMode.Remove(strMaxDisplayNo);
                            }
                            keys = tDataList.CallGroupU.Keys.ToArray();
                            for (int m = 0; m < keys.Length; m++)
                            {
                                for (int n = 0; n < tDataList.CallGroupU[keys[m]].Count; n++)
                                {
                                    if (tDataList.CallGroupU[keys[m]][n].Equals(strMaxDisplayNo))
                                    {
                                        tDataList.CallGroupU[keys[m]].Remove(strMaxDisplayNo);       //　削除
                                    }
                                }
                                if (tDataList.CallGroupU[keys[m]].Count <= 0)
                                {
                                    tDataList.CallGroupU.Remove(keys[m]);
                                }
                            }
                            keys = tDataList.CallGroupM.Keys.ToArray();
                            for (int m = 0; m < keys.Length; m++)
                            {
                                for (int n = 0; n < tDataList.CallGroupM[keys[m]].Count; n++)
                                {
                                    if (tDataList.CallGroupM[keys[m]][n].Equals(strMaxDisplayNo))
                                    {
                                        tDataList.CallGroupM[keys[m]].Remove(strMaxDisplayNo);       //　削除
                                    }
                                }
                                if (tDataList.CallGroupM[keys[m]].Count <= 0)
                                {
                                    tDataList.CallGroupM.Remove(keys[m]);
                                }
                            }
                        }

                        // 呼出グループ(全体)登録情報
                        {
                            string _strData = string.Empty;
                            // NewIX rows get one "&&&"-joined string. Other rows add the new
                            // number to the U or M list of each member, chosen by the second item,
                            // without adding it twice; triples with any other second item are left
                            // out.
                            for (int m = 0; m < setType.Count; m += 3)
                            {
                                if (_newIxFlg)
                                {
                                    // 2件目以降は区切り文字を付けて追加
                                    if (m != 0)
                                    {
                                        _strData += "&&&";
                                    }
                                    _strData += (setType[m] + "&&&" + setType[m + LocSiCommon.maxnum1] + "&&&" + setType[m + LocSiCommon.maxnum2]);
                                }
                                else
                                {
                                    List<string> tdata = new List<string>();
                                    string Datasetting = setType[m + 1];
                                    int k = 0;
                                    switch (Datasetting)
                                    {
                                        case LocSiCommon.Number1:
                                            if (tDataList.CallGroupU.ContainsKey(setType[m]))
                                            {
                                                tdata = tDataList.CallGroupU[setType[m]];
                                                for (k = 0; k < tdata.Count; k++)
                                                {
                                                    if (tdata[k].Equals(strMaxDisplayNoWk))
                                                    {
                                                        tDataList.CallGroupU[setType[m]] = tdata;
                                                        break;
                                                    }
                                                }
                                                if (k >= tdata.Count)
                                                {
                                                    tdata.Add(strMaxDisplayNoWk);
                                                    tDataList.CallGroupU[setType[m]] = tdata;
                                                }
                                            }
                                            else
                                            {
                                                tdata.Add(strMaxDisplayNoWk);
                                                tDataList.CallGroupU.Add(setType[m], tdata);
                                            }
                                            break;
                                        case LocSiCommon.Number2:
                                            if (tDataList.CallGroupM.ContainsKey(setType[m]))
                                            {
                                                tdata = tDataList.CallGroupM[setType[m]];
                                                for (k = 0; k < tdata.Count; k++)
                                                {
                                                    if (tdata[k].Equals(strMaxDisplayNoWk))
                                                    {
                                                        tDataList.CallGroupM[setType[m]] = tdata;
                                                        break;
                                                    }
                                                }
                                                if (k >= tdata.Count)
                                                {
                                                    tdata.Add(strMaxDisplayNoWk);
                                                    tDataList.CallGroupM[setType[m]] = tdata;
                                                }
                                            }
                                            else
                                            {
                                                tdata.Add(strMaxDisplayNoWk);
                                                tDataList.CallGroupM.Add(setType[m], tdata);
                                            }
                                            break;
                                    }
                                }
                            }

                            if (_newIxFlg && !string.IsNullOrEmpty(_strData))
                            {
                                // The entry under the old number was removed above, so when the
                                // number is unchanged the same key can be added again here.
                                tDataList.CallGroupMode.Add(strMaxDisplayNoWk, _strData);
                            }
                        }

                        // The row's No and Name cells, and Kana for the three language codes, are
                        // set back to the editable color, replacing any error color left from the
                        // checks.
                        gdBase.GetCellRange(intRowIdx, COL_NO).StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.GetCellRange(intRowIdx, COL_NAME).StyleNew.BackColor = SSConst.m_ColorEditable;
                        if (MainDataList.SupportData.Language.Equals("1")
                            || MainDataList.SupportData.Language.Equals("7")
                            || MainDataList.SupportData.Language.Equals("6"))
                        {
                            gdBase.GetCellRange(intRowIdx, COL_KANA).StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        #endregion
                        #region 呼出グループNo修正
                        // 呼出グループ登録情報のグループNoを修正
                        if (0 < dicChgTerminalNo.Count)
                        {
                           // GroupNo is passed by ref, so UpdateGroupNo can change the table list
                           // that ReadWriteSettingFile receives next.
                           UpdateGroupNo(ref tDataList, strTermNo, dicChgTerminalNo, ref GroupNo);
                        }
                        #endregion

                        ReadWriteSettingFile(SqlConn, strTermNo, tDataList, tbdata, GroupNo, listKey, false);

                        if (_newIxFlg)
                        {
                            intRowIdx++;
                        }

                    }
                    _result = true;
                }
                // The rebuild runs after the loop whether or not any row was written.
                InitializeGrid(SqlConn, m_DspGrpNo);
                g_EditFlag = false;
                gdBase.Select(gdBase.Rows.Fixed, gdBase.Cols.Frozen, true);
                WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END" + "  :");
            }
            catch (Exception e)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
            return _result;
        }


        /// <summary>
        /// 制御モードで使用可能な番号リストを生成
        /// </summary>
        private bool MakeColNumberList()
        {
            // Fills g_ColNumberList only when it is empty. Base terminals without the excluded
            // device key name are added in TerminalBaseList order, then all IP terminals. An
            // existing list returns true at once; an empty result returns false so InitializeGrid
            // can warn.
            bool _result = true;
            try
            {
                if (g_ColNumberList.Count != 0) return _result;

                var keys = MainDataList.TerminalBaseList.Keys.ToArray();
                var ipkeys = MainDataList.IPTerminalList.Keys.ToArray();
                string stCheck = string.Empty;
                string strDeviceType = string.Empty;
                int i = keys.Length;
                for (int j = 0; j < i; j++)
                {
                    strDeviceType = MainDataList.TerminalBaseList[keys[j]].TerminalData[LocSiCommon.BiDeviceType];
                    stCheck = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    
                    if ("IXW-MA" != stCheck)
                    {
                        g_ColNumberList.Add(keys[j]);
                    }
                }
                i = ipkeys.Length;
                for (int j = 0; j < i; j++)
                {
                    g_ColNumberList.Add(ipkeys[j]);
                }

                if (g_ColNumberList.Count == 0) _result = false;
            }
            catch (Exception e)
            {
                WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            return _result;
        }

        #endregion その他メソッド

        private void ListGroupCreate_Load(object sender, EventArgs e)
        {
            // Lets the parent update its column navigation buttons for the call group panel.
            try
            {
                ((Parent)ParentForm).CheckColsDispButton(SSConst.MainPanel.CallGroup);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void ListGroupCreate_Shown(object sender, EventArgs e)
        {
            try
            {
                // A terminal number is taken only when the current row index is at least
                // Rows.Fixed + Rows.Frozen, which is 10 with InitializeGrid's settings; otherwise
                // the label is cleared.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    g_TerminalNumber = TryParseString(gdBase.GetData(gdBase.Row, LocSiCommon.BiNodeNo));
                }
                else
                {
                    g_TerminalNumber = string.Empty;
                }

                ((Parent)ParentForm).SetDeviceTypeLabel(g_TerminalNumber);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #region イベント関連メソッド
        public void gdBase_SetupEditor(object sender,RowColEventArgs e)
        {
            // Gives the in-cell TextBox editor the same copy and paste menu as the grid. Paste
            // calls FinishEditing first, so the typed text is committed before CellRangePasteProc
            // reads the selection.
            try
            {
                if (gdBase.Editor is TextBox)
                {
                    var cms = new ContextMenuStrip();
                    // コピー
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, g_ImgCopy);
                    // 貼り付け
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, g_ImgPaste);

                    // イベントを作成
                    cms.Items[0].Click += (s, ev) =>
                    {
                        CellRangeCopy();
                    };
                    cms.Items[1].Click += (s, ev) =>
                    {
                        try
                        {
                            gdBase.BeginUpdate();
                            gdBase.FinishEditing();
                            CellRangePasteProc();
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            gdBase.EndUpdate();
                        }
                    };
                    gdBase.Editor.ContextMenuStrip = cms;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        private void gdBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Row and column bounds are sorted, so the loops run from top-left to bottom-right
                // whichever way the selection was dragged.
                gdBase.BeginUpdate();
                int intRow = gdBase.Row;
                int intCol = gdBase.Col;
                int intRowSel = gdBase.RowSel;
                int intColSel = gdBase.ColSel;
                if (intRow > intRowSel)
                {
                    int _temp = intRow;
                    intRow = intRowSel;
                    intRowSel = _temp;
                }
                if (intCol > intColSel)
                {
                    int _temp = intCol;
                    intCol = intColSel;
                    intColSel = _temp;
                }

                string strData = TryParseString(gdBase.GetData(intRow, intCol));
                string strBiNodeNo = string.Empty;
                string strCellDataBackup = string.Empty;
                string strBiNoCheck = string.Empty;
                // Delete押下時ならば、
                if ((e.KeyCode == System.Windows.Forms.Keys.Delete) ||
                    e.KeyData == (System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control))
                {
                    // Ctrl+Xの場合
                    if (e.KeyData == (System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control))
                    {
                        // Ctrl+X is handled here. A selection that starts in the fixed columns and
                        // reaches a terminal column is ignored. Otherwise the range is copied and
                        // its editable cells are emptied, and the delete part below runs as well,
                        // because its condition also matches Ctrl+X.
                        e.Handled = true;
                        if (COL_START > intCol && COL_START <= intColSel) return;
                        // 編集可能なら
                        CellRangeCopy();
                        for (int i = intRow; i <= intRowSel; i++)
                        {
                            for (int j = intCol; j <= intColSel; j++)
                            {
                                CellStyle _style = gdBase.GetCellRange(i, j).StyleDisplay;
                                // 入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    gdBase.CellEditable(i, j, string.Empty);
                                    gdBase.SetData(i, j, string.Empty);
                                }
                            }
                        }
                    }

                    // 削除
                    for (int j = intCol; j <= intColSel; j++)
                    {
                        // Columns before COL_NO are skipped.
                        if (j < COL_NO)
                        {
                            // 固定列は対象外
                            continue;
                        }
                        else if ((j == COL_NO) ||
                            (j == COL_NAME) ||
                            (j == COL_KANA))
                        {
                            //No,名称,フリガナ
                            //上の行
                            if (intRow > gdBase.Rows.Fixed)
                            {
                                // For No, Name and Kana of a pair, the partner row just outside
                                // the selection is cleared too: the row above the top when it
                                // belongs to the same terminal, and the row below the bottom
                                // likewise. This keeps both rows of the merged cell equal.
                                CellStyle _style = gdBase.GetCellRange(intRow, j).StyleDisplay;// 入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    strBiNodeNo = TryParseString(gdBase.GetData(intRow, LocSiCommon.BiNodeNo));
                                    strBiNoCheck = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strBiNodeNo], LocNwCommon.BiDeviceType);
                                    if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strBiNoCheck].KeyName))       // NewIX用
                                    {
                                        strBiNoCheck = TryParseString(gdBase.GetData(intRow - 1, LocSiCommon.BiNodeNo));
                                        if (strBiNodeNo == strBiNoCheck)
                                        {
                                            gdBase.SetData(intRow - 1, j, string.Empty);
                                            gdBase.CellEditable(intRow - 1, j, string.Empty);
                                        }
                                    }
                                }
                            }

                            //　下の行
                            if (intRowSel < gdBase.Rows.Count - 1)
                            {
                                CellStyle _style = gdBase.GetCellRange(intRowSel, j).StyleDisplay;// 入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    strBiNodeNo = TryParseString(gdBase.GetData(intRowSel, LocSiCommon.BiNodeNo));
                                    strBiNoCheck = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strBiNodeNo], LocNwCommon.BiDeviceType);
                                    if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strBiNoCheck].KeyName))       // NewIX用
                                    {
                                        strBiNoCheck = TryParseString(gdBase.GetData(intRowSel + 1, LocSiCommon.BiNodeNo));
                                        if (strBiNodeNo == strBiNoCheck)
                                        {
                                            gdBase.SetData(intRowSel + 1, j, string.Empty);
                                            gdBase.CellEditable(intRowSel + 1, j, string.Empty);
                                        }
                                    }
                                }
                            }

                            //　選択範囲
                            for (int i = intRow; i <= intRowSel; i++)
                            {
                                // Inside the selection, CellEditable is called for each editable
                                // cell.
                                CellStyle _style = gdBase.GetCellRange(i, j).StyleDisplay;// 入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    gdBase.CellEditable(i, j, string.Empty);
                                }
                            }
                        }
                        else
                        {
                            for (int i = intRow; i <= intRowSel; i++)
                            {
                                CellStyle _style = gdBase.GetCellRange(i, j).StyleDisplay;// 入力不可以外
                                //　入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    gdBase.CellEditable(i, j, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if ((e.KeyData == (System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)) ||
                    (e.KeyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton)))     //Paste Shift+insert
                {
                    // The Keys mask on the line above equals Keys.Insert combined with Shift, so
                    // both paste shortcuts go to CellRangePasteProc.
                    e.Handled = true;
                    CellRangePasteProc();
                }
                else if (e.KeyData == (System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control))
                {
                    // Ctrl+C goes through CellRangeCopy, which chooses between the grid's own copy
                    // and the row-based copy.
                    e.Handled = true;
                    CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        public void gdBase_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                // Back and Delete are left to the editor.
                if (e.KeyCode == System.Windows.Forms.Keys.Back || e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    return;
                }

                if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) &&
                    (e.KeyCode == System.Windows.Forms.Keys.Enter))
                {
                    // Alt+Enter is marked handled so the editor does not act on it.
                    e.Handled = true;
                }

                if ((e.KeyData == (System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)) ||
                    (e.KeyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton)))     //Paste Shift+insert
                {
                    e.Handled = true;
                    // Paste while editing commits the editor first, then pastes as the grid does.
                    gdBase.FinishEditing();
                    CellRangePasteProc();
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Runs after a cell edit. Group fields (columns 5 to 9) only go through
                // CellEditable, while terminal columns also update m_SettingCount and the total.
                // On a NewIX row, editing the sound cell of a NewIX column also switches the
                // picture cell below: an empty sound cell clears and greys it, and a value makes
                // it editable with the U/M map.
                int intRow = e.Row;
                int intCol = e.Col;
                // intRow2 is the last row to recount. It grows to the picture row when that row
                // was cleared.
                int intRow2 = e.Row;

                string strData = string.Empty;

                //　編集する場合だったら、Totalの数を数える
                if (intCol >= COL_NO)
                {
                    if ((COL_NO <= intCol) && (COL_TOTAL >= intCol))      //呼出グループ No、名称、フリガナ、通話方法、登録台数
                    {
                        CellStyle _style = gdBase.GetCellRange(intRow, intCol).StyleDisplay;        // 入力不可以外
                        if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                            (_style.BackColor != SSConst.m_TitleGridColor))
                        {
                            gdBase.CellEditable(intRow, intCol, string.Empty);
                        }
                    }
                    else
                    {
                        string strNo = TryParseString(gdBase.GetData(intRow, LocSiCommon.BiNodeNo));
                        string _strDeviceType = MainDataList.TerminalBaseList[strNo].TerminalData[LocNwCommon.BiDeviceType];
                        string strRelease = MainDataList.DeviceTypes[_strDeviceType].KeyName;
                        //　登録グループ数に加算する処理
                        if (!Device.IsNewIXInterphone(strRelease))       //　IXの場合
                        {
                            // Rows of other release types: one cell is updated and one recount is
                            // done.
                            CellStyle _style = gdBase.GetCellRange(intRow, intCol).StyleDisplay;        // 入力不可以外
                            if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                (_style.BackColor != SSConst.m_TitleGridColor))
                            {
                                gdBase.CellEditable(intRow, intCol, string.Empty);
                            }

                            //　セルの登録台数取得
                            string strCountName = string.Empty;
                            GetDataArea(gdBase.Cols[intCol].Name, ref strCountName);
                            if (!string.IsNullOrEmpty(strCountName))
                            {
                                SetTotalCount(intRow, intCol, strCountName);
                            }
                        }
                        else      //　端末型番がNewIXの場合
                        {
                            //　上段の入力に合わせて下段の入力可否を切り替える
                            string biNoChk = TryParseString(gdBase.GetData(ROW_FIXED - 1, intCol));
                            // The edited column's terminal number is cut from its caption. The
                            // linkage below needs that terminal to be a NewIX interphone found in
                            // TerminalBaseList.
                            string biNoChk2 = biNoChk.Substring(0, biNoChk.IndexOf(" / "));
                            _strDeviceType = string.Empty;
                            strRelease = string.Empty;
                            if (!string.IsNullOrEmpty(biNoChk2))
                            {
                                if (MainDataList.TerminalBaseList.ContainsKey(biNoChk2))
                                {
                                    _strDeviceType = MainDataList.TerminalBaseList[biNoChk2].TerminalData[LocNwCommon.BiDeviceType];
                                    strRelease = MainDataList.DeviceTypes[_strDeviceType].KeyName;
                                }
                                if (Device.IsNewIXInterphone(strRelease))
                                {
                                    if (intRow < gdBase.Rows.Count - 1)
                                    {
                                        if (strNo.Equals(TryParseString(gdBase.GetData(intRow + 1, LocSiCommon.BiNodeNo))))       //　2行目をチェック
                                        {
                                            string _cellData = TryParseString(gdBase.GetData(intRow, intCol));
                                            //　U-M間値連動
                                            CellRange _cellRange = gdBase.GetCellRange(intRow, intCol);
                                            // Cells whose DataMap is the dicCastU instance are
                                            // U-only and do not drive the picture row.
                                            if ((_cellRange.StyleNew.DataMap == null) || (_cellRange.StyleNew.DataMap != dicCastU))
                                            {
                                                if (string.IsNullOrEmpty(_cellData.Trim()))
                                                {
                                                    gdBase.SetData(intRow + 1, intCol, string.Empty);
                                                    gdBase.GetCellRange(intRow + LocSiCommon.maxnum1, intCol).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    if (intRow2 < intRow + LocSiCommon.maxnum1)
                                                    {
                                                        intRow2 = intRow + LocSiCommon.maxnum1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (gdBase.GetCellRange(intRow + 1, intCol).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                                                    {
                                                        gdBase.GetCellRange(intRow + 1, intCol).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                    }
                                                    gdBase.SetCellDataMap_IP(dicCastUM, intRow + 1, intCol);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Each row from intRow to intRow2 is recounted, so clearing a sound
                            // cell also drops the picture cell's entry from its map.
                            for (int i = intRow; i <= intRow2; i++)
                            {
                                CellStyle _style = gdBase.GetCellRange(i, intCol).StyleDisplay;        // 入力不可以外
                                if ((_style.BackColor != SSConst.m_ColorUnEditable) &&
                                    (_style.BackColor != SSConst.m_TitleGridColor))
                                {
                                    gdBase.CellEditable(i, intCol, string.Empty);
                                }

                                // セルの登録台数取得
                                string strCountName = string.Empty;
                                GetDataArea(gdBase.Cols[intCol].Name, ref strCountName);
                                if (!string.IsNullOrEmpty(strCountName))
                                {
                                    SetTotalCount(i, intCol, strCountName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Only a data row with a terminal number updates g_TerminalNumber; otherwise the
                // previous number stays and the label is refreshed with it.
                if ((gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen) &&
                    (!string.IsNullOrEmpty(TryParseString(gdBase.GetData(gdBase.Row, LocSiCommon.BiNodeNo)))))
                {
                    g_TerminalNumber = TryParseString(gdBase.GetData(gdBase.Row, LocSiCommon.BiNodeNo));
                }

                ((Parent)ParentForm).SetDeviceTypeLabel(g_TerminalNumber);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Opens its own connection, which the finally block closes on every path, including a
            // Cancel from IsFinishSave. The help window is closed before the create dialog is
            // shown, and the dialog's GroupData is written only on OK.
            SQLiteConnection SqlConn = null;
            try
            {
                WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");
                Parent ParentForm = (Parent)this.ParentForm;
                //データベース接続
                SqlConn = SQLCommon.OpenDataBese(true);
                DialogResult dialog = ParentForm.IsFinishSave(SqlConn);
                if (DialogResult.Cancel == dialog)
                {
                    return;
                }


                using (LocationGroupCreate frmEdit = new LocationGroupCreate(SqlConn))
                {
                    if (frmHelp != null)
                    {
                        ((HelpDisplay)frmHelp).Close();
                    }
                    DialogResult result = frmEdit.ShowDialog();
                    if (DialogResult.OK == result)
                    {
                        WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "OK");
                        SetLocationGroup(SqlConn, frmEdit.GroupData);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref SqlConn);
                WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END");
            }
        }
        #endregion

        #region 全体状態確認
        // NewIX編集モードの件数を可変にするため
        private int ChkSystemStatus(TerminalBaseDataList TBDataList, int intStatus)
        {
            // Advances the state by one terminal. An IX terminal turns INIT into IX_ONLY and
            // NEWIX_ONLY into MIX; any other type turns INIT into NEWIX_ONLY and IX_ONLY into MIX;
            // MIX stays MIX. Seeing an IX terminal and then a NewIX one goes INIT, IX_ONLY, MIX.
            int _intResult = CONFIG_INIT;

            try
            {
                if (SiConst.DEVECE_STATUS_IX == SSCommon.ChkReleaseType(TBDataList))
                {
                    switch (intStatus)
                    {
                        case CONFIG_INIT:
                            _intResult = CONFIG_IX_ONLY;
                            break;
                        case CONFIG_NEWIX_ONLY:
                            _intResult = CONFIG_MIX;
                            break;
                        default:
                            _intResult = intStatus;
                            break;
                    }
                }
                else
                {
                    switch (intStatus)
                    {
                        case CONFIG_INIT:
                            _intResult = CONFIG_NEWIX_ONLY;
                            break;
                        case CONFIG_IX_ONLY:
                            _intResult = CONFIG_MIX;
                            break;
                        default:
                            _intResult = intStatus;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _intResult;
        }

        #endregion

        #region コピー・貼り付け
        // 範囲コピー
        private void CellRangeCopy()
        {
            try
            {
                // Copies the selection to the clipboard. A range that starts left of COL_START and
                // reaches a terminal column copies nothing. A range wholly in terminal columns
                // uses the grid's own CellRangeCopy. A range in the fixed and group columns is
                // built row by row, one line per terminal.
                int intRow = gdBase.Row;
                int intCol = gdBase.Col;
                int intRowSel = gdBase.RowSel;
                int intColSel = gdBase.ColSel;
                if (intRow > intRowSel)
                {
                    int _temp = intRow;
                    intRow = intRowSel;
                    intRowSel = _temp;
                }
                if (intCol > intColSel)
                {
                    int _temp = intCol;
                    intCol = intColSel;
                    intColSel = _temp;
                }
                if ((COL_START > intCol) && (COL_START <= intColSel)) return;     //　コピー可能セル以外
                if (COL_START <= intCol)
                {
                    gdBase.CellRangeCopy();
                    return;
                }

                string strTermNo = string.Empty;
                string strDeviceType = string.Empty;
                string strRelease = string.Empty;
                // If the top row is the lower row of a pair, the copy starts at its upper row.
                if (intRow > gdBase.Rows.Fixed)
                {
                    strTermNo = TryParseString(gdBase.GetData(intRow, LocSiCommon.BiNodeNo));
                    strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], LocNwCommon.BiDeviceType);
                    if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        if (strTermNo == TryParseString(gdBase.GetData(intRow - 1, LocSiCommon.BiNodeNo)))
                        {
                            intRow--;
                        }
                    }
                }
                string strCopy = string.Empty;
                for (int i = intRow; i <= intRowSel; i++)
                {
                    SetOneRowData(i, intCol, intColSel, ref strCopy);
                    // After a NewIX row the next row is skipped, so each pair gives one line,
                    // taken from the upper row.
                    if (i >= gdBase.Rows.Fixed)
                    {
                        strTermNo = TryParseString(gdBase.GetData(i, LocSiCommon.BiNodeNo));
                        strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], LocNwCommon.BiDeviceType);
                        if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                        {
                            i++;        // NewIXは2行で1データなので1行飛ばす
                        }
                    }
                }
                Clipboard.SetDataObject(strCopy);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // 1行
        private void SetOneRowData(int row, int colStart, int colEnd, ref string strCopy)
        {
            try
            {
                // Appends one row's visible cells between colStart and colEnd as display text,
                // separated by tabs and ending with a line feed. Rows that are out of range or
                // hidden add nothing.
                if ((0 > row) || (gdBase.Rows.Count <= row))
                {
                    return;
                }
                if (!gdBase.Rows[row].Visible)
                {
                    return;
                }
                if (colStart > colEnd)
                {
                    int _temp = colStart;
                    colStart = colEnd;
                    colEnd = _temp;
                }
                if ((0 > colStart) || (gdBase.Cols.Count <= colEnd))
                {
                    return;
                }
                for (int i = colStart; i <= colEnd; i++)
                {
                    if (gdBase.Cols[i].Visible)
                    {
                        strCopy += TryParseString(gdBase.GetCellRange(row, i).DataDisplay);
                        if (i != colEnd)
                        {
                            strCopy += "\t";
                        }
                    }
                }
                strCopy += "\n";
            }
            catch (Exception)
            {
                throw;
            }
        }

        //　範囲貼り付け
        private void CellRangePasteProc()
        {
            try
            {
                // Pastes first, then applies the U-M linkage over the pasted range and recounts
                // totals. The range is clamped to start at Rows.Fixed + Rows.Frozen and Cols.Fixed
                // + Cols.Frozen and to end at the last row and the column before EDIT_ROW.
                CellRangePaste();

                int intRow = gdBase.Row;
                int intCol = gdBase.Col;
                int intRowSel = gdBase.RowSel;
                int intColSel = gdBase.ColSel;

                string strData = string.Empty;
                string nodeNoStr = string.Empty;
                string nodeNoStrCheck = string.Empty;
                string strDeviceType = string.Empty;

                if (intRow > intRowSel)
                {
                    int _temp = intRow;
                    intRow = intRowSel;
                    intRowSel = _temp;
                }
                if (intCol > intColSel)
                {
                    int _temp = intCol;
                    intCol = intColSel;
                    intColSel = _temp;
                }

                string biNoChk = string.Empty;
                string biNoChk2 = string.Empty;
                bool flgchange = false;   //　相互作用があったかどうか
                bool flgExtendRow = false;  //　最終行の下段も集計対象にする
                bool lastRowFlg = true;     //　行位置を戻す必要がないか
                intRow = Math.Max(intRow, gdBase.Rows.Fixed + gdBase.Rows.Frozen);
                intCol = Math.Max(intCol, gdBase.Cols.Fixed + gdBase.Cols.Frozen);
                intRowSel = Math.Min(intRowSel, gdBase.Rows.Count - 1);
                intColSel = Math.Min(intColSel, gdBase.Cols.Count - 2);
                for (int i = intRow; i <= intRowSel; i++)
                {
                    // Only NewIX rows take part in the linkage. Their upper and lower rows are
                    // handled together, and the loop steps past the pair.
                    nodeNoStr = TryParseString(gdBase.GetData(i, LocSiCommon.BiNodeNo));  //　号機番号取得
                    strDeviceType = MainDataList.TerminalBaseList[nodeNoStr].TerminalData[LocNwCommon.BiDeviceType];
                    if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))      //　NewIX端末の場合実行
                    {
                        for (int j = intCol; j <= intColSel; j++)      //  左から端末一覧
                        {
                            biNoChk = TryParseString(gdBase.GetData(ROW_FIXED - 1, j));     //　Grid上端末号機番号データ                   
                            biNoChk2 = biNoChk.Substring(0, biNoChk.IndexOf(" / "));        //　号機番号抜き出す
                            lastRowFlg = true;

                            // The row's own column is skipped. Among the other columns, non-NewIX
                            // base terminals, U-only sound cells and IP terminals are skipped as
                            // well.
                            if (!nodeNoStr.Equals(biNoChk2))
                            {
                                if (MainDataList.TerminalBaseList.ContainsKey(biNoChk2))
                                {
                                    strDeviceType = MainDataList.TerminalBaseList[biNoChk2].TerminalData[LocNwCommon.BiDeviceType];
                                    if(!Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                                    {
                                        continue;
                                    }
                                    CellRange _cellRange = gdBase.GetCellRange(i, j);
                                    // U間連動のセルは対象外
                                    if ((_cellRange.StyleNew.DataMap != null) && (_cellRange.StyleNew.DataMap == dicCastU))
                                    {
                                        continue;
                                    }

                                }
                                else if (MainDataList.IPTerminalList.ContainsKey(biNoChk2))     // IP端末は対象外
                                {
                                    continue;
                                }
                                if (i < gdBase.Rows.Count - 1)
                                {
                                    if (nodeNoStr == TryParseString(gdBase.GetData(i + 1, LocSiCommon.BiNodeNo)))
                                    {
                                        // A blank sound cell clears and greys the picture cell;
                                        // when this is the last selected row, the recount range
                                        // grows by one to include that picture row. A value in the
                                        // sound cell makes a greyed picture cell editable with the
                                        // U/M map and sets flgchange.
                                        if (string.IsNullOrEmpty(TryParseString(gdBase.GetData(i, j)).Trim()))
                                        {
                                            gdBase.SetData(i + 1, j, string.Empty);
                                            gdBase.GetCellRange(i + 1, j).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            if (i == intRowSel)
                                            {
                                                flgExtendRow = true;
                                            }
                                        }
                                        else if ((gdBase.GetCellRange(i + 1, j).StyleDisplay.BackColor == SSConst.m_ColorUnEditable) ||
                                              (gdBase.GetCellRange(i + 1, j).StyleDisplay.BackColor == SSConst.m_TitleGridColor))
                                        {
                                            gdBase.GetCellRange(i + 1, j).StyleNew.BackColor = SSConst.m_ColorEditable;      //　入力可能に変更
                                            gdBase.SetCellDataMap_IP(dicCastUM, i + 1, j);
                                            flgchange = true;
                                        }
                                        // i moves to the lower row for the check below, and
                                        // lastRowFlg moves it back afterwards.
                                        i++;                     //　下段を判定
                                        lastRowFlg = false;
                                    }
                                }
                                if (i > gdBase.Rows.Fixed)
                                {
                                    if ((gdBase.GetCellRange(i, j).StyleDisplay.BackColor == SSConst.m_ColorUnEditable) ||
                                       (gdBase.GetCellRange(i, j).StyleDisplay.BackColor == SSConst.m_TitleGridColor))
                                    {
                                        biNoChk = TryParseString(gdBase.GetData(i - 1, LocSiCommon.BiNodeNo));
                                        if ((biNoChk == nodeNoStr) && (!string.IsNullOrEmpty(TryParseString(gdBase.GetData(i - 1, j)).Trim())))
                                        {
                                            gdBase.GetCellRange(i, j).StyleDisplay.BackColor = SSConst.m_ColorEditable;
                                            flgchange = true;
                                        }
                                    }
                                }
                                if (!lastRowFlg) i--;
                            }
                        }
                        i++;
                    }
                }
                // When any picture cell was made editable, the paste runs again so those cells can
                // take the clipboard values, and the recount range follows the new selection.
                if (flgchange)      //　入力可否が変わったときに再実行
                {
                    CellRangePaste();        //　U-M連動
                    intRowSel = gdBase.RowSel;
                    intColSel = gdBase.ColSel;
                }
                if (flgExtendRow)
                {
                    intRowSel++;
                }

                // Only terminal columns to the right of the total column are recounted, through
                // SetTotalCount.
                for (int i = intRow; i <= intRowSel; i++)
                {
                    for (int j = intCol; j <= intColSel; j++)
                    {
                        string strCountName = string.Empty;
                        GetDataArea(gdBase.Cols[j].Name, ref strCountName);
                        if ((!string.IsNullOrEmpty(strCountName)) && (j > gdBase.Cols[strCountName].Index))
                        {
                            SetTotalCount(i, j, strCountName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void CellRangePaste()
        {
            try
            {
                // Pastes clipboard text at the cursor. At or right of COL_START, the grid's own
                // CellRangePaste does the work. In the fixed and group columns, the text is split
                // into lines and tab-separated items and written to visible columns up to
                // COL_TOTAL. No, Name and Kana items failing IsInputItem are skipped, and a NewIX
                // pair gets each value on both rows from one line.
                int intRow = gdBase.Row;
                int intCol = gdBase.Col;
                int intRowSel = 0;
                int intColSel = 0;          //　編集カーソルが置いてある位置
                if (COL_START <= intCol)
                {
                    gdBase.CellRangePaste();
                    return;
                }

                string strTermNo = string.Empty;
                string strDeviceType = string.Empty;
                if (intRow > gdBase.Rows.Fixed)
                {
                    strTermNo = TryParseString(gdBase.GetData(intRow, LocSiCommon.BiNodeNo));        //　親機の機器番号
                    strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], LocNwCommon.BiDeviceType);
                    if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        if (strTermNo == TryParseString(gdBase.GetData(intRow - 1, LocSiCommon.BiNodeNo)))      //　2行目の場合
                        {
                            intRow--;       //　1行目から貼り付ける
                        }
                    }
                }

                // Without text on the clipboard nothing is pasted.
                IDataObject data = Clipboard.GetDataObject();
                if (!data.GetDataPresent(DataFormats.Text))
                {
                    return;
                }

                // The trailing line feed is removed before splitting, so copied text ending in a
                // line feed does not add an empty line. The first line's item count sets the
                // column span.
                string[] lines = RemoveEndLineFeed(TryParseString(data.GetData(DataFormats.UnicodeText))).Split('\n');
                string[] items = lines[0].Split('\t');
                intRowSel = intRow + lines.Length - 1;
                intColSel = intCol + items.Length - 1;

                // The span never goes past COL_TOTAL.
                intColSel = Math.Min(intColSel, COL_TOTAL);
                // displayList keeps only visible target columns. A hidden column widens the span
                // by one instead, unless the widened span would reach COL_START, in which case the
                // list stops there.
                List<int> displayList = new List<int>();
                for (int i = intCol; i <= intColSel; i++)
                {
                    if (gdBase.Cols[i].Visible)   //　コピー先列の表示チェック
                    {
                        displayList.Add(i);
                    }
                    else if(COL_START <= intColSel + 1)
                    {
                        break;
                    }
                    else
                    {
                        intColSel++;
                    }

                }

                int idxLines = 0;
                int idxItems = 0;
                ErrChkCommon chk = new ErrChkCommon();
                bool changeRows = false;
                bool updateData = false;           //　貼り付け実行確認
                for (int i = intRow; i <= intRowSel; i++)
                {
                    // Rows past the end of the grid stop the loop, and the selection shrinks to
                    // the last row.
                    if (i >= gdBase.Rows.Count)
                    {
                        intRowSel = gdBase.Rows.Count - 1;
                        break;
                    }
                    changeRows = false;
                    updateData = false;
                    // A hidden row uses no line and widens the range by one.
                    if ((!gdBase.Rows[i].Visible))
                    {
                        intRowSel++;
                    }
                    else
                    {
                        strTermNo = TryParseString(gdBase.GetData(i, LocSiCommon.BiNodeNo));
                        if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                        {
                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], LocNwCommon.BiDeviceType);
                            if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                            {
                                changeRows = true;          //　NewIX行判定
                            }
                        }
                        try
                        {
                            idxItems = 0;
                            items = lines[idxLines].Split('\t');
                            idxLines++;

                            foreach (int j in displayList)     //　表示しているColに限定して処理する
                            {
                                items[idxItems] = items[idxItems].Replace("\r", string.Empty);
                                CellRange m_Cell;
                                // For a pair, m_Cell spans both rows, and it gets m_ColorEditing
                                // once a value is written.
                                if (changeRows)
                                {
                                    m_Cell = gdBase.GetCellRange(i, j, i + LocSiCommon.maxnum1, j);
                                }
                                else
                                {
                                    m_Cell = gdBase.GetCellRange(i, j);
                                }

                                // Columns whose own style is greyed or title-colored are skipped
                                // but still use up an item, keeping items aligned with columns.
                                if ((SSConst.m_ColorUnEditable == gdBase.Cols[j].StyleDisplay.BackColor) ||
                                   (SSConst.m_TitleGridColor == gdBase.Cols[j].StyleDisplay.BackColor))
                                {
                                    idxItems++;
                                    continue;
                                }
                                else if ((SSConst.m_ColorUnEditable == gdBase.Cols[j].StyleDisplay.BackColor) ||
                                        (SSConst.m_TitleGridColor == gdBase.Cols[j].StyleDisplay.BackColor))
                                {
                                    idxItems++;
                                    continue;
                                }

                                string strItem = string.Empty;
                                switch (j)
                                {
                                    case COL_NO:      // 呼出グループ No
                                        strItem = SiConst.TN_SI_CALL_GROUP_INFO_NO;
                                        break;
                                    case COL_NAME:      // 名称
                                        strItem = SiConst.TN_SI_CALL_GROUP_INFO_NAME;
                                        break;
                                    case COL_KANA:      // フリガナ
                                        strItem = SiConst.TN_SI_CALL_GROUP_INFO_KANA;
                                        break;
                                    default:
                                        strItem = string.Empty;
                                        break;
                                }

                                // Group fields are validated with IsInputItem only when InputStyle
                                // has an entry for them; other columns are written unchecked.
                                if (InputStyle.ContainsKey(strItem))
                                {
                                    var _styles = InputStyle[strItem];
                                    if (!chk.IsInputItem(strItem, items[idxItems], false))
                                    {
                                        idxItems++;
                                        continue;
                                    }
                                }
                                gdBase.SetData(i, j, items[idxItems]);
                                if (changeRows)       //　下段にも同じ値を設定
                                {
                                    gdBase.SetData(i + 1, j , items[idxItems]);
                                }
                                m_Cell.StyleNew.BackColor = SSConst.m_ColorEditing;
                                idxItems++;
                                updateData = true;  
                            }
                            // A row with at least one written value is marked in EDIT_ROW and sets
                            // g_EditFlag, which makes the check and save methods take that row.
                            if (updateData)      //　編集行として記録
                            {
                                if (gdBase.Cols.Contains("EDIT_ROW"))
                                {
                                    gdBase.SetData(i, "EDIT_ROW", true);
                                }

                                g_EditFlag = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in a row are reported here and rethrown. An
                            // IndexOutOfRangeException, for example from a line with fewer items
                            // than displayList, then reaches the outer catch, which adds no second
                            // message and skips the final Select.
                            MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                            throw;
                        }
                        //NewIXの場合は2行で1データ
                        if (changeRows)
                        {
                            i++;        //データは2行あるので1行飛ばしにする。
                            intRowSel++;    //貼り付け範囲を1行広げる
                        }
                    }
                }
                // The pasted range is selected, and CellRangePasteProc reads it back through Row,
                // Col, RowSel and ColSel.
                gdBase.Select(intRow, intCol, intRowSel, intColSel, true);
            }
            catch (System.IndexOutOfRangeException)
            {
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion コピー・貼り付け

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when disposing; the base class disposes
            // the child controls held in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid sits in the anchored GroupCreate panel with the required-input
        /// label at its top right, and the guide label and create button sit in gpTerNumber. The
        /// 505 rows and vertical-only scroll bar set here are replaced by the constructor and
        /// InitializeGrid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListGroupCreate));
            this.GroupCreate = new System.Windows.Forms.Panel();
            this.lblInputRequired = new System.Windows.Forms.Label();
            this.gdBase = new BaseGrid();
            this.gpTerNumber = new System.Windows.Forms.GroupBox();
            this.lblGuide = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.GroupCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.gpTerNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupCreate
            // 
            this.GroupCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupCreate.Controls.Add(this.lblInputRequired);
            this.GroupCreate.Controls.Add(this.gdBase);
            this.GroupCreate.Location = new System.Drawing.Point(12, 127);
            this.GroupCreate.Name = "GroupCreate";
            this.GroupCreate.Size = new System.Drawing.Size(266, 130);
            this.GroupCreate.TabIndex = 10;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(209, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 1;
            this.lblInputRequired.Text = "label1";
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gdBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "2501,10,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 505;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(266, 130);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 0;
            // 
            // gpTerNumber
            // 
            this.gpTerNumber.AutoSize = true;
            this.gpTerNumber.Controls.Add(this.lblGuide);
            this.gpTerNumber.Controls.Add(this.btnCreate);
            this.gpTerNumber.Location = new System.Drawing.Point(12, 12);
            this.gpTerNumber.Name = "gpTerNumber";
            this.gpTerNumber.Size = new System.Drawing.Size(723, 109);
            this.gpTerNumber.TabIndex = 0;
            this.gpTerNumber.TabStop = false;
            // 
            // lblGuide
            // 
            this.lblGuide.AutoSize = true;
            this.lblGuide.Location = new System.Drawing.Point(14, 67);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(32, 12);
            this.lblGuide.TabIndex = 1;
            this.lblGuide.Text = "guide";
            // 
            // btnCreate
            // 
            this.btnCreate.AutoSize = true;
            this.btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreate.Location = new System.Drawing.Point(16, 18);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(166, 37);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "button1";
            this.btnCreate.UseVisualStyleBackColor = false;
            // 
            // ListGroupCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1117, 574);
            this.Controls.Add(this.gpTerNumber);
            this.Controls.Add(this.GroupCreate);
            this.Name = "ListGroupCreate";
            this.GroupCreate.ResumeLayout(false);
            this.GroupCreate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.gpTerNumber.ResumeLayout(false);
            this.gpTerNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
