/*
 * Shows and edits, for each IX-RS or IX-RST terminal, the mutual-unlock entries of one of ten
 * groups in one flex grid. The grid has five header rows and five leading header columns, then
 * twenty five-column slots (partner number, name, type, unlock method, unlock key) and a leave
 * setting. The constructor builds group 1 through InitializeGrid; DispChange retitles the slots
 * and refills the same rows for another group, tracked in m_DspGrpNo. Cell background colours
 * carry state that the key handlers, AfterEdit and the save read back. IsSaveUnlock runs
 * IsInputErr, then writes each visible row back as "method&&&key" strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConst;
using static SupportTool.Commons.SSConstLanguage;
using static SupportTool.ConfigFiles.MainDataList;
using static SupportTool.Sql.SQLCommon;
using static SupportTool.Sql.SQLConst;

namespace SupportTool.Displays
{
    /// <summary>
    /// 相互解除番号設定リスト画面クラス
    /// </summary>
    public class ListUnlockSetting : ChildDisplay
    {
        #region 定数

        /// <summary>才ブジェクトグリッド列数</summary>
        private const int COL_COUNT = 5;
        /// <summary>オブジェクトグリッド列固定数</summary>
        private const int COL_FIXED = 0;
        /// <summary>オブジェクトグリッド列の固定列の数を指定</summary>
        private const int COL_FROZEN = 5;
        /// <summary>オブジェクトグリッド行数</summary>
        private const int ROW_COUNT = 5;
        /// <summary>オブジェクトグリッド行固定数</summary>
        private const int ROW_FIXED = 5;
        /// <summary>オブジェクトグリッド行の固定行の数</summary>
        private const int ROW_FROZEN = 0;
        /// <summary>才ブジェクトグリッド列固定数</summary>
        private const int COLS_FIXED = 5;
        /// <summary>才ブジェクトグリッドグループ列数</summary>
        private const int COLS_GROUP = GROUP_CNT * 10;
        /// <summary>相互接続グループ数</summary>
        private const int GROUP_CNT = 10;
        /// <summary>拡張端末グリッド行数</summary>
        private const int TERMINAL_COL = 5;

        /// <summary>
        /// Zero-based index of the group shown in the slot columns, 0 to 9, so 0 stands for
        /// DS_UNLOCK_OPERATION_GROUP1 and 9 for DS_UNLOCK_OPERATION_GROUP10. InitializeGrid sets it
        /// to 0, and DispChange(SqlConn, intChgNo) updates it only after a switch succeeds.
        /// LinkMove, the one-argument DispChange, IsInputErr and IsSaveUnlock all read it to pick
        /// the matching column names and group dictionary, so it has to agree with the titles
        /// currently written in the grid.
        /// </summary>
        private int m_DspGrpNo;

        #endregion

        #region 変数
        /// <summary>
        /// デザイナ使用変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor

        /// <summary>
        /// 相互解除ページを初期化します。
        /// </summary>
        /// <param name="SqlConn">SQLITEコネクション</param>
        public ListUnlockSetting(SQLiteConnection SqlConn)
        {
            // An error in any setup step is reported through MessageError and not rethrown, so the
            // display object is still created; the steps after the failing one are skipped.
            try
            {
                // Entry and exit are logged with the method name obtained through reflection,
                // which for a constructor is .ctor.
                SSCommon.WriteLog("Debug::ListUnlockSetting::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::START:");

                // 初期化
                InitializeComponent();

                // 才ブジェクトグリッドを初期化
                this.InitializeGrid(SqlConn);

                // コンテキストメニュー情報を初期化する
                this.InitializeContextMenu();
                // The default grid style and the notice label both use the shared default font at
                // 9 points, replacing the font that the designer's StyleInfo resource set.
                this.gdBase.Styles[0].Font = new Font(g_DefaultFont, 9F);
                this.lblInputRequired.Font = new Font(g_DefaultFont, 9F);

                // Both scroll bars are switched on, replacing the designer's vertical-only
                // setting; with a hundred slot columns a horizontal bar is needed to reach most of
                // them. DelayedScroll makes the grid scroll only when the thumb is released.
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // 才ブジェクトグリッドのイベント追加
                this.gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gdBase_AfterEdit);
                // KeyDown handles Delete, Ctrl+X, paste and copy while no editor is open;
                // KeyDownEdit takes over the paste keys while a cell is being edited.
                this.gdBase.KeyDown += new KeyEventHandler(this.gdBase_KeyDown);
                this.gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gdBase_KeyDownEdit);
                // Mouse clicks and edit validation go to BaseGrid's own handlers rather than to
                // handlers in this class.
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                this.gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                // SelChange keeps g_TerminalNumber and the parent's device-type label in step with
                // the current row.
                this.gdBase.SelChange += new EventHandler(gdBase_SelChange);
                // This subscribes to the menu assigned in InitializeContextMenu; with the
                // designer's settings the grid has no menu before that call, so the order of the
                // two must stay as it is.
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);
                // SetupEditor attaches a separate copy-and-paste menu to each text editor as it
                // opens.
                this.gdBase.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.gdBase_SetupEditor);

                // The window caption is built from the tree-menu node text for group 1, the
                // literal separator "] - [", the system-name label and the system name, in that
                // order.
                this.Text = TreeMenuNodes["DS_UNLOCK_OPERATION_GROUP1"].NodeText + "] - [" + LanguageData.SysLblSysName + SystemData.SystemName;

                this.lblInputRequired.BackColor = m_TitleGridColor;
                // The label shows the localized notice text for required input.
                this.lblInputRequired.Text = LanguageData.DlgGridInputRequired;
                // The label sits inside the grid's top-right corner, 18 pixels left of the grid's
                // right edge and 5 below its top. With the designer sizes, 300 - 35 - 18 gives x =
                // 247. The label's Top|Right anchor then keeps it in that corner as the grid is
                // resized.
                this.lblInputRequired.Location = new Point(this.gdBase.Width - this.lblInputRequired.Width - 18, this.gdBase.Location.Y + 5);
                // Whatever alignment SetColsTextAlign applies, the loop below runs after it, so
                // its left alignment wins for the partner-number columns.
                this.gdBase.SetColsTextAlign();

                for (int i = 0; i < this.gdBase.Cols.Count; i++)
                {
                    // At this point the slots carry group 1 names, so each of the twenty
                    // partner-number columns matches. TextAlign belongs to the column object, so
                    // it stays when DispChange later renames these columns for another group.
                    if (this.gdBase.Cols[i].Name == "DS_UNLOCK_OPERATION_GROUP1")
                    {
                        this.gdBase.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                }

                // SetControlText receives the child controls together with this display's name.
                SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ListUnlockSetting::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 才ブジェクトグリッドを初期化します。
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            // Builds the grid in one pass inside BeginUpdate and EndUpdate; the finally block ends
            // the update even when a step throws. The catch reports the error and rethrows it, so
            // the constructor also sees the failure.
            try
            {
                this.gdBase.BeginUpdate();

                //オブジェクトグリッド結合範囲指定
                this.gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;

                // Resets the grid to exactly the five fixed header rows, none frozen, before
                // MakeHeader fills the header cells. Data rows are added only later by
                // GridDataSetTitle, which appends from Rows.Count, that is from row 5.
                this.gdBase.Rows.Count = ROW_COUNT;
                this.gdBase.Rows.Fixed = ROW_FIXED;
                this.gdBase.Rows.Frozen = ROW_FROZEN;
                // 行ヘッダー描画
                this.gdBase.MakeHeader();

                // Adds GROUP_CNT * 10 = 100 columns, one for each cell of the twenty five-column
                // slots that GridUnlockSetTitle titles, starting just after the fixed and frozen
                // columns.
                this.gdBase.Cols.Count += COLS_GROUP;
                // タイトル行
                this.GridUnlockSetTitle(0);
                // 相互解除T1
                gdBase.MakeListHeaderCode5("DS_UNLOCK_LEAVE", null);
                this.gdBase.SetCellDataMap(ComboBoxItems.UnlockLeave, "DS_UNLOCK_LEAVE");


                // 行結合
                for (int i = 0; i < this.gdBase.Rows.Count; i++)
                {
                    // Merging is allowed on each row that exists at this point, which are only the
                    // five header rows; rows added later by GridDataSetTitle do not get this flag
                    // here.
                    this.gdBase.Rows[i].AllowMerging = true;
                }

                // 4行目は左寄せ
                this.gdBase.Rows[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

                // データ
                this.GridDataSetTitle(SqlConn);

                // Group 1 is what GridUnlockSetTitle(0) and GridDataSetTitle have just loaded, so
                // the shown-group index starts at 0.
                m_DspGrpNo = 0;
                // The hidden EDIT_ROW column is appended last, after every slot column, so range
                // operations that end at Cols.Count - 2 leave it out.
                this.gdBase.Cols.Add();
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                throw;
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// コンテキストメニュー情報を初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            // Builds the grid's right-click menu. The click handlers reach their items by
            // position, so Copy must stay at index 0 and Paste at index 1.
            try
            {
                // ポップアップメニュー表示表示
                ContextMenuStrip menu = new ContextMenuStrip();

                menu.Items.Add(LanguageData.ContextCopy, g_ImgCopy);
                menu.Items.Add(LanguageData.ContextPaste, g_ImgPaste);

                menu.Items[0].Click += new EventHandler((o, e) => {
                    this.gdBase.CellRangeCopy();
                });

                menu.Items[1].Click += new EventHandler((o, e) => {
                    this.gdBase.CellRangePaste();
                    // After the paste, the selection corners are ordered so that start never
                    // exceeds end, whichever direction the range was dragged. AfterEdit is then
                    // replayed for every pasted cell, so a pasted method recolours its key cell
                    // just as a hand edit would.
                    int startRow = this.gdBase.Row;
                    int startCol = this.gdBase.Col;
                    int endRow = this.gdBase.RowSel;
                    int endCol = this.gdBase.ColSel;

                    if (startRow > endRow)
                    {
                        int tmp = startRow;
                        startRow = endRow;
                        endRow = tmp;
                    }

                    if (startCol > endCol)
                    {
                        int tmp = startCol;
                        startCol = endCol;
                        endCol = tmp;
                    }

                    for (int row = startRow; row <= endRow; row++)
                    {
                        for (int col = startCol; col <= endCol; col++)
                        {
                            // AfterEdit acts only on unlock-method columns past column 4, so the
                            // other cells in the range pass through unchanged.
                            this.gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(row, col));
                        }
                    }
                });
                // Replaces any menu already on the grid with this one.
                this.gdBase.ContextMenuStrip = menu;
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                throw;
            }
        }

        /// <summary>
        /// 列移動
        /// </summary>
        /// <param name="strColName">列名</param>
        public void LinkMove(string strColName)
        {
            // Scrolls the grid so that the named column becomes the leftmost scrollable column.
            // Exceptions are passed on to the caller.
            try
            {
                // A null or empty name falls back to the group 1 title, which is then redirected
                // below to the group actually shown.
                if (string.IsNullOrEmpty(strColName))
                {
                    strColName = "DS_UNLOCK_OPERATION_GROUP1";
                }

                // Slot columns are renamed whenever DispChange switches groups, so a request for
                // the group 1 title is translated to the name the shown group carries. With
                // m_DspGrpNo = 3 it becomes DS_UNLOCK_OPERATION_GROUP4; any other column name is
                // used unchanged.
                if (strColName.Equals("DS_UNLOCK_OPERATION_GROUP1"))
                {
                    if (m_DspGrpNo != 0)
                    {
                        switch (m_DspGrpNo)
                        {
                            case 1:
                                strColName = "DS_UNLOCK_OPERATION_GROUP2";
                                break;
                            case 2:
                                strColName = "DS_UNLOCK_OPERATION_GROUP3";
                                break;
                            case 3:
                                strColName = "DS_UNLOCK_OPERATION_GROUP4";
                                break;
                            case 4:
                                strColName = "DS_UNLOCK_OPERATION_GROUP5";
                                break;
                            case 5:
                                strColName = "DS_UNLOCK_OPERATION_GROUP6";
                                break;
                            case 6:
                                strColName = "DS_UNLOCK_OPERATION_GROUP7";
                                break;
                            case 7:
                                strColName = "DS_UNLOCK_OPERATION_GROUP8";
                                break;
                            case 8:
                                strColName = "DS_UNLOCK_OPERATION_GROUP9";
                                break;
                            case 9:
                                strColName = "DS_UNLOCK_OPERATION_GROUP10";
                                break;
                        }
                    }
                }
                // The twenty slots of a group share this column name; LeftCol is set to the index
                // of whichever column the name lookup returns.
                this.gdBase.LeftCol = this.gdBase.Cols[strColName].Index;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 表示切り替え
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        public void DispChange(SQLiteConnection SqlConn)
        {
            // Rebuilds the data rows for the group already shown. It asks the parent first through
            // PrepareChgDsp and does nothing further if that returns false. The cast throws if the
            // host form is not a Parent.
            Parent ParentForm = (Parent)this.ParentForm;

            try
            {
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    // インデックス定義
                    int terminalStartRow = 0;
                    int terminalEndRow = 0;
                    TerminalBaseDataList TBData = null;
                    string strDevType = string.Empty;

                    // 【拡張端末情報】を作成
                    string[] key_array = MainDataList.TerminalBaseList.Keys.ToArray(); //Dictionary型のリストを配列化
                    // Dropping back to the five header rows removes every data row along with its
                    // styles, so the loop can add one fresh row per terminal.
                    gdBase.Rows.Count = ROW_COUNT;

                    // 端末情報は5行目から設定するため、5からスタート
                    int intRow = this.gdBase.Rows.Count;
                    // GetTermDispRowsIndex yields a half-open index range into key_array. Only
                    // terminals inside that range are considered, taken in the dictionary's key
                    // order.
                    GetTermDispRowsIndex(ref terminalStartRow, ref terminalEndRow);

                    // 添字の小さいものから順に詰めて表示する
                    for (int i = terminalStartRow; i < terminalEndRow; i++)
                    {
                        // The device type is compared by the KeyName that DeviceTypes gives for
                        // the stored type code.
                        TBData = MainDataList.TerminalBaseList[key_array[i]];
                        strDevType = DeviceTypes[TBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        // Every IX-RS and IX-RST terminal gets a row, as on the first load, since the
                        // refill below visits each of them in turn.
                        if ("IX-RS" == strDevType || "IX-RST" == strDevType)
                        {
                            gdBase.Rows.Add();
                            // Only the header cells are written here. Slots and the leave value
                            // come from GridDataSetTitle below, which walks the same range with
                            // the same filter and advances its row in the same order, so each
                            // terminal's data lands on the row created for it.
                            gdBase.MakeHeaderData(intRow, TBData, TryParseInt32(TBData.TerminalData["CONS_NUMBER"]));
                            intRow++;
                        }
                    }
                    // Refills the new rows with the group that m_DspGrpNo says is shown, so the
                    // display stays on the same group after the rebuild.
                    this.GridDataSetTitle(SqlConn, m_DspGrpNo);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Ends an update on the grid in every case, including when PrepareChgDsp refuses.
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 表示切り替え
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        /// <param name="intChgNo">切り換えるAPNo</param>
        public bool DispChange(SQLiteConnection SqlConn, int intChgNo)
        {
            // Switches the slot columns to group intChgNo (0 to 9) and returns true, or returns
            // false when the parent's PrepareChgDsp refuses, leaving the current group on screen.
            bool ret = true;
            Parent ParentForm = (Parent)this.ParentForm;

            try
            {
                // Drawing is suspended for the clear, retitle and refill. The finally block
                // resumes drawing and closes the parent's progress message on every path.
                this.gdBase.BeginUpdate();
                if (ParentForm.PrepareChgDsp(SqlConn))
                {
                    // The clear that follows wipes both data and styles from row 5 and column 5
                    // through the last row and the column before EDIT_ROW. Slots of the old group
                    // that the new one does not fill are therefore left blank; the header cells
                    // are then retitled and the data refilled on the existing rows.
                    ParentForm.CreateDispChangeMessage();
                    // 余分な情報をクリアする
                    this.gdBase.GetCellRange(ROW_FIXED, COL_FIXED + COL_FROZEN, this.gdBase.Rows.Count - 1, this.gdBase.Cols.Count - 2).Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                    // 相互解除情報設定
                    this.GridUnlockSetTitle(intChgNo);
                    // データ設定
                    this.GridDataSetTitle(SqlConn, intChgNo);
                    // 表示中の画面を設定
                    m_DspGrpNo = intChgNo;
                }
                else
                {
                    // On refusal, the parent's remembered combo index is set back to the group
                    // still shown, and m_DspGrpNo stays unchanged.
                    ParentForm.m_SelLinkPanelComboPrevIndex = m_DspGrpNo;
                    ret = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ParentForm.EndDispChangeMessage();
                this.gdBase.EndUpdate();
            }
            return ret;
        }

        /// <summary>
        /// 相互接続情報のタイトルを作成する
        /// </summary>
        /// <param name="key1">設定キー情報名称1</param>
        /// <param name="key2">設定キー情報名称2</param>
        /// <param name="key3">設定キー情報名称3</param>
        /// <param name="key4">設定キー情報名称4</param>
        /// <param name="key5">設定キー情報名称5</param>
        /// <param name="sortedList_unlock">リストボックスの選択肢</param>
        /// <param name="iCol">項目名の横位置</param>
        private void GridGroupUnlockSetTitle(string key1, string key2, string key3, string key4, string key5, SortedList sortedList_unlock, ref int iCol)
        {
            // Writes the header captions for twenty slots of five columns each, advancing iCol by
            // 100 in total. Slot j, counting from 1, takes columns start + (j - 1) * 5 to start +
            // (j - 1) * 5 + 4. With a start of 5, slot 3 covers columns 15 to 19 and its method
            // column is 18. Errors are reported through MessageError and not rethrown.
            try
            {
                // dig is the single digit count passed to ZeroFillFormat for every slot number,
                // derived from 20, the largest number shown, so all twenty labels are formatted
                // alike.
                int dig = GetMaximumNumberOfDisplayDigits(20);

                // Within a slot, the call order fixes the column offsets the rest of the class
                // relies on: +0 partner number, +1 name, +2 type, +3 method, +4 key.
                for (int j = 1; j <= 20; j++)
                {
                    // ヘッダーキャプション設定
                    this.GridConnectAdd(key1, ZeroFillFormat(j, dig), ref iCol);
                    this.GridConnectAdd(key2, ZeroFillFormat(j, dig), ref iCol);
                    this.GridConnectAdd(key3, ZeroFillFormat(j, dig), ref iCol);
                    // Only the method column, at offset +3, is given the drop-down choice list.
                    this.GridLockConnectAdd(key4, ZeroFillFormat(j, dig), sortedList_unlock, ref iCol);
                    this.GridConnectAdd(key5, ZeroFillFormat(j, dig), ref iCol);
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        ///相互解除情報のタイトルを作成する
        /// </summary>
        /// <param name="iDspNo">表示番号</param>
        private void GridUnlockSetTitle(int iDspNo)
        {
            // Retitles the 100 slot columns for display number iDspNo by choosing that group's
            // five caption keys and passing them to GridGroupUnlockSetTitle. The keys also become
            // the column names that later name lookups depend on.
            try
            {
                string key1 = string.Empty;
                string key2 = string.Empty;
                string key3 = string.Empty;
                string key4 = string.Empty;
                string key5 = string.Empty;
                // リストボックスの選択肢を取得
                SortedList sortedList_unlock = new SortedList();
                // The method choices are copied into a SortedList keyed by int, so they sort
                // numerically and match the int DataType that GridLockConnectAdd gives the method
                // column. A key that is not an integer makes int.Parse throw, and the exception is
                // rethrown.
                string[] strKeys = ComboBoxItems.UnlockSet.Keys.ToArray();
                for (int i = 0; i < strKeys.Length; i++)
                {
                    sortedList_unlock.Add(int.Parse(strKeys[i]), ComboBoxItems.UnlockSet[strKeys[i]]);
                }

                // Slots begin right after the fixed and frozen columns, the same start that the
                // data fill, the save and the checks use.
                int iCol = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                // 指定された表示番号に対する項目名を設定
                switch (iDspNo)
                {
                    // Only 0 to 9 are mapped, to groups 1 to 10, so the display number is always
                    // one less than the group number in the names.
                    case 0:
                        key1 = "DS_UNLOCK_OPERATION_GROUP1";
                        key2 = "DS_UNLOCK_OPERATION_GROUP1_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP1_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP1_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP1_UNLOCK_KEY";
                        break;
                    case 1:
                        key1 = "DS_UNLOCK_OPERATION_GROUP2";
                        key2 = "DS_UNLOCK_OPERATION_GROUP2_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP2_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP2_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP2_UNLOCK_KEY";
                        break;
                    case 2:
                        key1 = "DS_UNLOCK_OPERATION_GROUP3";
                        key2 = "DS_UNLOCK_OPERATION_GROUP3_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP3_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP3_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP3_UNLOCK_KEY";
                        break;
                    case 3:
                        key1 = "DS_UNLOCK_OPERATION_GROUP4";
                        key2 = "DS_UNLOCK_OPERATION_GROUP4_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP4_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP4_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP4_UNLOCK_KEY";
                        break;
                    case 4:
                        key1 = "DS_UNLOCK_OPERATION_GROUP5";
                        key2 = "DS_UNLOCK_OPERATION_GROUP5_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP5_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP5_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP5_UNLOCK_KEY";
                        break;
                    case 5:
                        key1 = "DS_UNLOCK_OPERATION_GROUP6";
                        key2 = "DS_UNLOCK_OPERATION_GROUP6_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP6_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP6_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP6_UNLOCK_KEY";
                        break;
                    case 6:
                        key1 = "DS_UNLOCK_OPERATION_GROUP7";
                        key2 = "DS_UNLOCK_OPERATION_GROUP7_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP7_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP7_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP7_UNLOCK_KEY";
                        break;
                    case 7:
                        key1 = "DS_UNLOCK_OPERATION_GROUP8";
                        key2 = "DS_UNLOCK_OPERATION_GROUP8_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP8_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP8_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP8_UNLOCK_KEY";
                        break;
                    case 8:
                        key1 = "DS_UNLOCK_OPERATION_GROUP9";
                        key2 = "DS_UNLOCK_OPERATION_GROUP9_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP9_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP9_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP9_UNLOCK_KEY";
                        break;
                    case 9:
                        key1 = "DS_UNLOCK_OPERATION_GROUP10";
                        key2 = "DS_UNLOCK_OPERATION_GROUP10_NAME";
                        key3 = "DS_UNLOCK_OPERATION_GROUP10_TYPE";
                        key4 = "DS_UNLOCK_OPERATION_GROUP10_CONTACT";
                        key5 = "DS_UNLOCK_OPERATION_GROUP10_UNLOCK_KEY";
                        break;
                }

                this.GridGroupUnlockSetTitle(key1, key2, key3, key4, key5, sortedList_unlock, ref iCol);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 相互接続情報のデータを設定する。
        /// </summary>
        /// <param name="key1">設定キー情報名称1</param>
        /// <param name="data">情報</param>
        /// <param name="intRow">行</param>
        /// <param name="intCol">列</param>
        private void GridGroupUnlockAdd(string key1, Dictionary<string, string> data, int intRow, int intCol)
        {
            // Fills one row's twenty slots from data, a dictionary from partner terminal number to
            // a stored "method&&&key" string, in the dictionary's enumeration order. Each slot
            // consumes one five-column block, so slot i sits at intCol + i * COLS_FIXED whichever
            // branch runs. Slots past data.Count, and entries whose partner is missing from
            // TerminalBaseList, are greyed out.
            try
            {
                List<string> oData = null;
                string[] key_array = data.Keys.ToArray();
                int index = 0;
                TerminalBaseDataList tbList = null;
                string strDevType = string.Empty;

                // データ設定
                for (int i = 0; i < 20; i++)
                {
                    // Past the stored entries: with 3 entries, slots 3 to 19 get the read-only
                    // grey on all five cells.
                    if (data.Count <= i)
                    {
                        this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED).StyleNew.BackColor = m_ColorUnEditable;
                        this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 1).StyleNew.BackColor = m_ColorUnEditable;
                        this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 2).StyleNew.BackColor = m_ColorUnEditable;
                        this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 3).StyleNew.BackColor = m_ColorUnEditable;
                        this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 4).StyleNew.BackColor = m_ColorUnEditable;
                        ++index;
                    }
                    else
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(key_array[i]))
                        {
                            // The partner is known, so its number, name and type are written in
                            // the title colour, which the key handlers and the save treat as
                            // read-only.
                            tbList = MainDataList.TerminalBaseList[key_array[i]];

                            // 相互解除項目:相互端末番号
                            this.gdBase.SetData(intRow, intCol + index * COLS_FIXED, key_array[i]);
                            gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED).StyleNew.BackColor = m_TitleGridColor;

                            // 相互解除項目:相互端末名称
                            this.gdBase.SetData(intRow, intCol + (index * COLS_FIXED + 1), TBDataListRead(tbList, "BI_DEVICE_NAME"));
                            this.gdBase.GetCellRange(intRow, intCol + (index * COLS_FIXED + 1)).StyleNew.BackColor = m_TitleGridColor;

                            // 相互解除項目:相互端末種別
                            strDevType = TBDataListRead(tbList, "BI_DEVICE_TYPE");
                            this.gdBase.SetData(intRow, intCol + (index * COLS_FIXED + 2), Device.GetCompatibleTypeName(strDevType));
                            this.gdBase.GetCellRange(intRow, intCol + (index * COLS_FIXED + 2)).StyleNew.BackColor = m_TitleGridColor;
                            // 解除方法・解除キー
                            oData = SubStringData(data[key_array[i]]);
                            if (oData.Count > 1)
                            {
                                this.gdBase.SetData(intRow, intCol + index * COLS_FIXED + 3,
                                    GetArrayItem(oData, 0));
                                this.gdBase.SetData(intRow, intCol + index * COLS_FIXED + 4,
                                    GetArrayItem(oData, 1));

                                this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 3).StyleNew.BackColor =
                                    m_ColorEditable;
                                this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 3).StyleNew.BackColor =
                                    m_ColorEditable;

                                // The key cell is editable only for method "2" with a partner that
                                // is not IX-SOFT. Otherwise it is greyed and emptied, so a key
                                // stored alongside method "1" is never shown. IsInputErr applies
                                // the same method "2" test before it checks a key.
                                if ("2".Equals(GetArrayItem(oData, 0)) &&
                                    "IX-SOFT" != DeviceTypes[strDevType].KeyName)
                                {
                                    // 解除キー（編集可）
                                    this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 4).StyleNew.BackColor =
                                        m_ColorEditable;
                                }
                                else
                                {
                                    // 解除キー（編集不可）
                                    this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 4).StyleNew.BackColor =
                                        m_ColorUnEditable;

                                    this.gdBase.SetData(intRow, intCol + index * COLS_FIXED + 4, string.Empty);
                                }
                            }
                        }
                        else
                        {
                            // The partner number is not found in TerminalBaseList: the whole block
                            // is greyed and nothing is written. AfterEdit and IsInputErr also skip
                            // such partners.
                            this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED).StyleNew.BackColor =
                                m_ColorUnEditable;
                            this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 1).StyleNew.BackColor =
                                m_ColorUnEditable;
                            this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 2).StyleNew.BackColor =
                                m_ColorUnEditable;
                            this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 3).StyleNew.BackColor =
                                m_ColorUnEditable;
                            this.gdBase.GetCellRange(intRow, intCol + index * COLS_FIXED + 4).StyleNew.BackColor =
                                m_ColorUnEditable;
                        }
                        // index advances once per entry here and once per missing slot above, so
                        // it always equals i.
                        ++index;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// データ設定（共通）
        /// </summary>
        /// <param name="SqlConn">SQLITEコネクション</param>
        private void GridDataSetTitle(SQLiteConnection SqlConn)
        {
            // Adds one data row per IX-RS or IX-RST terminal in the range from
            // GetTermDispRowsIndex, writing the header cells, the group 1 slots and the leave
            // value. It appends from the current Rows.Count, so it expects only the header rows to
            // exist, as InitializeGrid arranges.
            try
            {
                int intCol = 0;
                int intCtRow = 1;
                int intRow = this.gdBase.Rows.Count;

                intCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

                // 【拡張端末情報】を作成
                string[] key_array = MainDataList.TerminalBaseList.Keys.ToArray(); //Dictionary型のリストを配列化
                // A single TerminalDataList is reused for every terminal and passed through
                // SettingDataInit before each terminal's read.
                TerminalDataList DSetData = new TerminalDataList();
                TerminalBaseDataList TBData = null;
                string strDevType = string.Empty;
                bool IsTerminalVisible = false;
                int terminalStartRow = 0;
                int terminalEndRow = 0;
                GetTermDispRowsIndex(ref terminalStartRow, ref terminalEndRow);

                // 添字の小さいものから順に詰めて表示する
                for (int i = terminalStartRow; i < terminalEndRow; i++)
                {
                    TBData = MainDataList.TerminalBaseList[key_array[i]];
                    strDevType = DeviceTypes[TBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                    if ("IX-RS" == strDevType || "IX-RST" == strDevType)
                    {
                        // 初期化
                        SettingDataInit(ref DSetData);
                        // Reads this terminal's stored settings through SqlConn into DSetData; the
                        // group dictionary and the leave value used below both come from it.
                        IsDBDataMinimumRead(SqlConn, key_array[i], ref DSetData, "DS_UNLOCK_OPERATION_GROUP1");
                        // The row is added before its header is written, so intRow, which started
                        // at the old Rows.Count, is the index of the new row.
                        gdBase.Rows.Add();
                        this.gdBase.MakeHeaderData(intRow, TBData, TryParseInt32(TBData.TerminalData["CONS_NUMBER"]));

                        this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP1", DSetData.UnlockOperationGroup1, intRow, intCol);

                        // The leave value is written only when the stored data has one; otherwise
                        // the cell stays empty.
                        if (DSetData.TerminalData.ContainsKey("DS_UNLOCK_LEAVE"))
                        {
                            this.gdBase.SetData(intRow, "DS_UNLOCK_LEAVE", TDataListRead(DSetData, "DS_UNLOCK_LEAVE"));
                        }

                        // Data rows are 25 pixels high, taller than the designer default of 18.
                        this.gdBase.Rows[intRow].Height = 25;
                        ++intCtRow;
                        // Visibility is read after MakeHeaderData has set up the row. If no added
                        // row is visible and g_Opening is false, a single warning that no terminal
                        // was found is shown after the loop; an empty range or no matching device
                        // also leads there.
                        if (gdBase.Rows[intRow].Visible)
                        {
                            IsTerminalVisible = true;
                        }
                        intRow++;
                    }
                }
                if (!IsTerminalVisible && !g_Opening)
                {
                    MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// データ設定（相互接続）
        /// </summary>
        /// <param name="SqlConn">SQLITEコネクション</param>
        /// <param name="iDspNo">データ表示番号</param>
        private void GridDataSetTitle(SQLiteConnection SqlConn, int iDspNo)
        {
            // Refills existing rows for display number iDspNo without adding any. It starts at the
            // first data row and advances one row per IX-RS or IX-RST terminal, using the same
            // range and filter as the row-building code, so row k receives the k-th matching
            // terminal. Header cells are not touched.
            try
            {
                int intCol = 0;
                intCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                int intRow = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;

                // 【拡張端末情報】を作成
                string[] key_array = MainDataList.TerminalBaseList.Keys.ToArray(); //Dictionary型のリストを配列化
                TerminalDataList DSetData = null;
                TerminalBaseDataList TBData = null;

                // 端末情報は5行目から設定するため、5からスタート
                string strDevType = string.Empty;

                int terminalStartRow = 0;
                int terminalEndRow = 0;
                GetTermDispRowsIndex(ref terminalStartRow, ref terminalEndRow);

                // 添字の小さいものから順に詰めて表示する
                for (int i = terminalStartRow; i < terminalEndRow; i++)
                {
                    TBData = MainDataList.TerminalBaseList[key_array[i]];
                    strDevType = DeviceTypes[TBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                    if ("IX-RS" == strDevType || "IX-RST" == strDevType)
                    {
                        // 初期化
                        SettingDataInit(ref DSetData);
                        IsDBDataMinimumRead(SqlConn, key_array[i], ref DSetData, "DS_UNLOCK_OPERATION_GROUP1");

                        // Chooses the group dictionary that matches iDspNo. A value outside 0 to 9
                        // writes no slots but still writes the leave value and advances the row.
                        switch (iDspNo)
                        {
                            case 0:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP1", DSetData.UnlockOperationGroup1, intRow, intCol);
                                break;
                            case 1:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP2", DSetData.UnlockOperationGroup2, intRow, intCol);
                                break;
                            case 2:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP3", DSetData.UnlockOperationGroup3, intRow, intCol);
                                break;
                            case 3:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP4", DSetData.UnlockOperationGroup4, intRow, intCol);
                                break;
                            case 4:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP5", DSetData.UnlockOperationGroup5, intRow, intCol);
                                break;
                            case 5:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP6", DSetData.UnlockOperationGroup6, intRow, intCol);
                                break;
                            case 6:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP7", DSetData.UnlockOperationGroup7, intRow, intCol);
                                break;
                            case 7:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP8", DSetData.UnlockOperationGroup8, intRow, intCol);
                                break;
                            case 8:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP9", DSetData.UnlockOperationGroup9, intRow, intCol);
                                break;
                            case 9:
                                this.GridGroupUnlockAdd("DS_UNLOCK_OPERATION_GROUP10", DSetData.UnlockOperationGroup10, intRow, intCol);
                                break;
                        }
                        // The leave column belongs to no group, so the same per-terminal value is
                        // written whichever group is shown.
                        if (DSetData.TerminalData.ContainsKey("DS_UNLOCK_LEAVE"))
                        {
                            this.gdBase.SetData(intRow, "DS_UNLOCK_LEAVE", TDataListRead(DSetData, "DS_UNLOCK_LEAVE"));
                        }

                        intRow++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 接続情報のヘッダーキャプションを設定する。
        /// </summary>
        /// <param name="key">Cystemデータ内のキー</param>
        /// <param name="strColNo">端末番号</param>
        /// <param name="iCol">キャプションを設定する列位置</param>
        private void GridConnectAdd(string key, string strColNo, ref int iCol)
        {
            // Writes one slot column's five header rows: rows 0 to 2 and row 4 come from the
            // caption entry for key, and row 3 gets the slot number in place of Code4. The column
            // is named key and takes its width from HeaderStyles. iCol moves on by one, so
            // consecutive calls fill consecutive columns, and twenty columns end up sharing the
            // name.
            try
            {
                ListHeaderData LDHData = HeaderCaptions[key];
                this.gdBase.SetData(0, iCol, LDHData.Code1);
                this.gdBase.SetData(1, iCol, LDHData.Code2);
                this.gdBase.SetData(2, iCol, LDHData.Code3);
                this.gdBase.SetData(3, iCol, strColNo);
                this.gdBase.SetData(4, iCol, LDHData.Code5);
                this.gdBase.Cols[iCol].Name = key;
                this.gdBase.Cols[iCol].AllowMerging = true;
                this.gdBase.Cols[iCol].Width = HeaderStyles[key].Width;

                iCol = iCol + 1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 相互接続情報のヘッダキャプションを作成する(リスト入力付き)
        /// </summary>
        /// <param name="key">Cystemデータ内のキー</param>
        /// <param name="strColNo">端末番号</param>
        /// <param name="sortedList">リストボックスの選択肢</param>
        /// <param name="iCol">項目名の横位置</param>
        private void GridLockConnectAdd(string key, string strColNo, SortedList sortedList, ref int iCol)
        {
            // Same header layout as GridConnectAdd, for the unlock-method column. Its DataType is
            // int and its DataMap is the sorted choice list, so the cell holds the integer key and
            // shows the mapped text; the rest of the class compares the value read from the cell
            // with "1" and "2".
            try
            {
                ListHeaderData LDHData = HeaderCaptions[key];
                gdBase.SetData(0, iCol, LDHData.Code1);
                this.gdBase.SetData(1, iCol, LDHData.Code2);
                this.gdBase.SetData(2, iCol, LDHData.Code3);
                this.gdBase.SetData(3, iCol, strColNo);
                this.gdBase.SetData(4, iCol, LDHData.Code5);
                this.gdBase.Cols[iCol].Name = key;
                this.gdBase.Cols[iCol].AllowMerging = true;
                this.gdBase.Cols[iCol].DataType = typeof(int);
                this.gdBase.Cols[iCol].DataMap = sortedList;
                this.gdBase.Cols[iCol].Width = HeaderStyles[key].Width;

                iCol = iCol + 1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="SqlConn">SQLITEコネクション</param>
        /// <param name="strMsg">エラーメッセージ</param>
        public bool IsSaveUnlock(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Saves the shown group for each visible data row and returns true. It returns false,
            // with strMsg set by IsInputErr and nothing written, when any key fails the check.
            // Exceptions are reported and rethrown.
            bool ret = false;

            try
            {
                string strKey = string.Empty;

                int intRow = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
                int intCol = gdBase.Cols.Fixed + gdBase.Cols.Frozen;

                // IsInputErr returns true when every checked key passes, so a false result stops
                // the save here. The start row and column passed in are recomputed inside it.
                if (!IsInputErr(SqlConn, intRow, intCol, ref strMsg))
                {
                    return ret;
                }

                TerminalDataList DSetData = new TerminalDataList();
                string strTermNo = string.Empty;
                string strForm = string.Empty;
                string strtmp = string.Empty;
                string strWriteData = string.Empty;

                List<string> strTableName = new List<string>();
                strTableName.Add("DS");
                List<string> strKeyName = new List<string>(ListKey_UNLOCK_OPERATION_GROUP1);
                string strNum = string.Empty;
                string strMgs = string.Empty;

                for (int intRCnt = intRow; intRCnt < gdBase.Rows.Count; intRCnt++)
                {
                    if (gdBase.Rows[intRCnt].Visible == true)
                    {
                        // The progress text counts rows from the first data row against all data
                        // rows, hidden ones included. At row 7 of 17 with 5 header rows it is
                        // built from 3 and 12, each passed through ZeroFillFormat with width 4.
                        strNum = ZeroFillFormat(intRCnt - intRow + 1, 4) + "/" 
                            + ZeroFillFormat(gdBase.Rows.Count - intRow, 4);
                        strMgs = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strNum);

                        // Invoke runs CountFormChg on the thread that owns this control, so the
                        // progress dialog can be updated when the save runs on another thread.
                        Invoke(new CountDialogDelegate(CountFormChg), strMgs);

                        // Column 1 holds the row's terminal key. Its stored settings are reloaded
                        // first, so groups and values not on screen are written back as they were.
                        strKey = TryParseString(gdBase.GetData(intRCnt, 1));
                        SettingDataInit(ref DSetData);
                        IsDBDataMinimumRead(SqlConn, strKey, ref DSetData, "DS_UNLOCK_OPERATION_GROUP1");
                        int intColCnt = COL_FIXED + COL_FROZEN;

                        // i visits the first column of each slot, stepping by COLS_FIXED = 5 from
                        // column 5: 5, 10, 15 and so on.
                        for (int i = intColCnt; i < gdBase.Cols.Count - 2; i = i + COLS_FIXED)
                        {
                            if (gdBase.Cols[i].Visible)
                            {
                                strTermNo = TryParseString(gdBase.GetData(intRCnt, i));

                                // 端末情報
                                if (string.IsNullOrEmpty(strTermNo))
                                {
                                    // GridGroupUnlockAdd packs slots from the left, so the first
                                    // empty partner number ends this row's slots.
                                    break;
                                }

                                // Within the slot, the method is at offset +3 and the key at +4.
                                strForm = TryParseString(gdBase.GetData(intRCnt, i + 3));

                                if (strForm == "1")
                                {
                                    // 端末選択の場合、解除キー情報は空とする
                                    strtmp = string.Empty;
                                }
                                else
                                {
                                    strtmp = TryParseString(gdBase.GetData(intRCnt, i + 4));
                                }

                                // 保存する
                                switch (m_DspGrpNo)
                                {
                                    // Remove followed by Add replaces an existing entry without
                                    // the duplicate-key exception that Add alone would throw. The
                                    // value joins method and key with "&&&", so method 2 with key
                                    // 1234 gives "2&&&1234", and method 1 gives "1&&&".
                                    case 0:
                                        DSetData.UnlockOperationGroup1.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup1.Add(strTermNo, strWriteData);
                                        break;
                                    case 1:
                                        DSetData.UnlockOperationGroup2.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup2.Add(strTermNo, strWriteData);
                                        break;
                                    case 2:
                                        DSetData.UnlockOperationGroup3.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup3.Add(strTermNo, strWriteData);
                                        break;
                                    case 3:
                                        DSetData.UnlockOperationGroup4.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup4.Add(strTermNo, strWriteData);
                                        break;
                                    case 4:
                                        DSetData.UnlockOperationGroup5.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup5.Add(strTermNo, strWriteData);
                                        break;
                                    case 5:
                                        DSetData.UnlockOperationGroup6.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup6.Add(strTermNo, strWriteData);
                                        break;
                                    case 6:
                                        DSetData.UnlockOperationGroup7.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup7.Add(strTermNo, strWriteData);
                                        break;
                                    case 7:
                                        DSetData.UnlockOperationGroup8.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup8.Add(strTermNo, strWriteData);
                                        break;
                                    case 8:
                                        DSetData.UnlockOperationGroup9.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup9.Add(strTermNo, strWriteData);
                                        break;
                                    case 9:
                                        DSetData.UnlockOperationGroup10.Remove(strTermNo);
                                        strWriteData = strForm + "&&&" + strtmp;
                                        DSetData.UnlockOperationGroup10.Add(strTermNo, strWriteData);
                                        break;
                                }
                            }
                        }

                        // 退室設定を保存
                        strtmp = TryParseString(gdBase.GetData(intRCnt, "DS_UNLOCK_LEAVE"));
                        // The leave setting is per terminal and is written with every row.
                        TDataListWrite(ref DSetData, "DS_UNLOCK_LEAVE", strtmp);

                        // 更新
                        intRow = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
                        intCol = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                        // Writes this terminal's complete settings back through
                        // ReadWriteSettingFile, with one call per visible row.
                        ReadWriteSettingFile(SqlConn, strKey, DSetData, null, strTableName, strKeyName);
                    }
                }

                // セルの色を元に戻す
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    // After all rows are written, every cell that is neither grey nor in the title
                    // colour gets the editable colour back. This clears the editing and error
                    // marks set by AfterEdit and IsInputErr.
                    for (int j = gdBase.Cols.Frozen; j < gdBase.Cols.Count; j++)
                    {
                        C1.Win.C1FlexGrid.CellRange crg = gdBase.GetCellRange(i, j);
                        C1.Win.C1FlexGrid.CellStyle cs = crg.StyleDisplay;
                        if ((cs.BackColor != m_ColorUnEditable) && (cs.BackColor != m_TitleGridColor))
                        {
                            crg.StyleNew.BackColor = m_ColorEditable;
                        }
                    }
                }
                ret = true;
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                throw;
            }
            return ret;
        }

        /// <summary>
        /// 入力値チェック(別関数から呼ぶ）
        /// </summary>
        /// <param name="SqlConn">SQLITEコネクション</param>
        /// <param name="intStartRow">チェック開始行</param>
        /// <param name="intStartCol">チェック開始列</param>
        /// <param name="strMsg">エラーメッセージ</param>
        public bool IsInputErr(SQLiteConnection SqlConn, int intStartRow, int intStartCol, ref string strMsg)
        {
            // Checks the unlock keys of the shown group on every visible data row and returns true
            // only when none fails. Failing cells turn to the error colour, and strMsg keeps the
            // message of the last failure found. Both start parameters are replaced straight away
            // by the first data row and column.
            bool ret = false;
            intStartRow = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;
            intStartCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

            try
            {
                // エラーチェック
                ErrChkCommon EClass = new ErrChkCommon();
                // 10項目(相互接続)編集値
                Dictionary<string, string> DData = new Dictionary<string, string>();
                string strData = string.Empty;
                string strNodeNo = string.Empty;
                string[] key_array = null;
                bool IsError = false;
                // Keys must be 1 to 20 bytes as counted by ByteCount, so a 21-byte key fails with
                // the length message filled in with 1 and 20.
                int iStartKetta = 20;
                int startKetta = 1;
                int Valketa = 0;

                // 【拡張端末情報】
                string strDevType = string.Empty;
                string strForm = string.Empty;
                TerminalDataList DSetData = new TerminalDataList();
                for (int iRow = intStartRow; iRow < this.gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.Rows[iRow].Visible)
                    {
                        // BI_NODE_NO identifies the row's own terminal. Its stored settings are
                        // read so that the check walks the same partner list the slots were filled
                        // from.
                        strNodeNo = TryParseString(this.gdBase.GetData(iRow, "BI_NODE_NO"));
                        SettingDataInit(ref DSetData);
                        IsDBDataMinimumRead(SqlConn, strNodeNo, ref DSetData, "DS_UNLOCK_OPERATION_GROUP1");
                        int i = 0;

                        // 項目：編集中の列のデータ属性の編集データ設定
                        switch (m_DspGrpNo)
                        {
                            case 0:
                                DData = DSetData.UnlockOperationGroup1;
                                break;
                            case 1:
                                DData = DSetData.UnlockOperationGroup2;
                                break;
                            case 2:
                                DData = DSetData.UnlockOperationGroup3;
                                break;
                            case 3:
                                DData = DSetData.UnlockOperationGroup4;
                                break;
                            case 4:
                                DData = DSetData.UnlockOperationGroup5;
                                break;
                            case 5:
                                DData = DSetData.UnlockOperationGroup6;
                                break;
                            case 6:
                                DData = DSetData.UnlockOperationGroup7;
                                break;
                            case 7:
                                DData = DSetData.UnlockOperationGroup8;
                                break;
                            case 8:
                                DData = DSetData.UnlockOperationGroup9;
                                break;
                            case 9:
                                DData = DSetData.UnlockOperationGroup10;
                                break;
                        }
                        // Slots are matched to partners by position. key_array[j] comes from the
                        // stored dictionary, and slot j on screen was filled in that same order by
                        // GridGroupUnlockAdd; the loop runs over the stored entries, not over the
                        // screen.
                        key_array = DData.Keys.ToArray();

                        // 表示中グループの先頭列
                        i = this.gdBase.Cols["DS_UNLOCK_OPERATION_GROUP" + TryParseString(m_DspGrpNo + 1)].Index;

                        // 選択項目から相互端末を取得
                        for (int j = 0; j < DData.Count; j++)
                        {
                            strDevType = key_array[j];
                            // The method is read from the grid, so an unsaved method change
                            // already counts. If the group's first column is 5, slot 2's method is
                            // at 5 + 3 + 2 * 5 = 18.
                            strForm = TryParseString(this.gdBase.GetData(iRow, i + 3 + j * COLS_FIXED));

                            // 端末が存在し、解除方法が解除キーの場合のみチェック
                            if (MainDataList.TerminalBaseList.ContainsKey(strDevType)
                                && strForm == "2")
                            {
                                strData = TryParseString(this.gdBase.GetData(iRow, i + 4 + j * COLS_FIXED));
                                C1.Win.C1FlexGrid.CellRange cr = this.gdBase.GetCellRange(iRow, i + 4 + j * COLS_FIXED);
                                // An empty key passes; only a non-empty key under method "2" is
                                // measured.
                                if (!string.IsNullOrEmpty(strData))
                                {
                                    // 桁数チェック
                                    iStartKetta = 20;
                                    Valketa = EClass.ByteCount(strData);
                                    // Outside 1 to 20 bytes, the cell is marked and the length
                                    // message is built by filling its three placeholders.
                                    if ((Valketa > iStartKetta) || (Valketa < startKetta))
                                    {
                                        cr.StyleNew.BackColor = m_ColorErr;
                                        IsError = true;

                                        strMsg = MessageCommon.MsgComWarKeyLengthOver.
                                            Replace("[strReplace1]", TryParseString(startKetta));
                                        strMsg = strMsg.Replace("[strReplace2]", TryParseString(iStartKetta));
                                        strMsg = strMsg.Replace("[strReplace3]", LanguageData.DlgGridUnlockKey);
                                    }
                                    else
                                    {
                                        // 入力項目チェック
                                        ErrChkCommon EClass2 = new ErrChkCommon();
                                        // Within the length range, IsInputItem checks the text
                                        // against the rules for the key column's name.
                                        if (!EClass2.IsInputItem(gdBase.Cols[i + 4 + j * COLS_FIXED].Name, strData))
                                        {
                                            cr.StyleNew.BackColor = m_ColorErr;
                                            IsError = true;
                                            strMsg = MessageCommon.MsgWarListUpdate;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (!IsError)
                {
                    ret = true;
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                throw;
            }
            return ret;
        }

        /// <summary>
        /// Runs while the grid prepares an editor; when the editor is a text box, a fresh
        /// copy-and-paste menu is attached to it. Both items call FinishEditing first so the typed
        /// text is committed before the clipboard is used. Paste then replays AfterEdit over the
        /// selection for every column whose DataType is not bool.
        /// </summary>
        public void gdBase_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (this.gdBase.Editor is TextBox)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    menu.Items.Add(LanguageData.ContextCopy, g_ImgCopy);
                    menu.Items.Add(LanguageData.ContextPaste, g_ImgPaste);

                    menu.Items[0].Click += new EventHandler((o, t) => {
                        this.gdBase.FinishEditing();
                        this.gdBase.CellRangeCopy();
                    });

                    menu.Items[1].Click += new EventHandler((o, t) => {
                        this.gdBase.FinishEditing();
                        this.gdBase.CellRangePaste();
                        int startRow = this.gdBase.Row;
                        int startCol = this.gdBase.Col;
                        int endRow = this.gdBase.RowSel;
                        int endCol = gdBase.ColSel;
                        for (int col = startCol; col <= endCol; col++)
                        {
                            for (int row = startRow; row <= endRow; row++)
                            {
                                if (gdBase.Cols[col].DataType == null ||
                                    !gdBase.Cols[col].DataType.Equals(typeof(bool)))
                                {
                                    this.gdBase_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(row, col));
                                }
                            }
                        }
                    });
                    this.gdBase.Editor.ContextMenuStrip = menu;
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// キー入力時のイベント(オブジェクトグリッドに対するイベント)
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles Delete and Ctrl+X as clearing, Ctrl+V and Shift+Insert as paste, and Ctrl+C
            // as copy. Each acts on the selection, with its corners ordered so that start never
            // exceeds end.
            try
            {
                int startRow = this.gdBase.Row;
                int startCol = this.gdBase.Col;
                int endRow = this.gdBase.RowSel;
                int endCol = this.gdBase.ColSel;

                if (startRow > endRow)
                {
                    int tmp = startRow;
                    startRow = endRow;
                    endRow = tmp;
                }

                if (startCol > endCol)
                {
                    int tmp = startCol;
                    startCol = endCol;
                    endCol = tmp;
                }
                string strData = TryParseString(this.gdBase.GetData(startRow, startCol));

                // Deleteキー押下(選択キーのクリア)
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                {
                    C1.Win.C1FlexGrid.CellStyle cs;
                    SortedList listkey;
                    for (int COL = startCol; COL <= endCol; COL++)
                    {
                        // Columns 0 to 4 are the terminal header columns and are never cleared.
                        if (COL > 4)
                        {
                            // 編集禁止となる列はスルー
                            string colkey = this.gdBase.Cols[COL].Name;
                            // Method and leave columns hold list choices. If one of them is in the
                            // selection, the key press is consumed and the method returns, but
                            // columns to its left that were already processed stay cleared.
                            switch (colkey)
                            {
                                case "DS_UNLOCK_OPERATION_GROUP1_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP2_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP3_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP4_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP5_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP6_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP7_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP8_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP9_CONTACT":
                                case "DS_UNLOCK_OPERATION_GROUP10_CONTACT":
                                case "DS_UNLOCK_LEAVE":
                                    e.Handled = true;
                                    return;
                            }
                            for (int ROW = startRow; ROW <= endRow; ROW++)
                            {
                                cs = this.gdBase.GetCellRange(ROW, COL).StyleDisplay;

                                // 中継ユニット数は編集範囲外
                                if ((cs.BackColor != m_ColorUnEditable) && (cs.BackColor != m_TitleGridColor))
                                {
                                    listkey = cs.DataMap as SortedList;
                                    // A cell whose style maps values through a SortedList with no
                                    // empty choice cannot be blanked. The key is then consumed and
                                    // the remaining rows of this column are skipped, while later
                                    // columns in the range are still processed.
                                    if (listkey != null && !listkey.ContainsValue(string.Empty))
                                    {
                                        e.Handled = true;
                                        break;
                                    }
                                    // CellEditable receives an empty string for this cell.
                                    this.gdBase.CellEditable(ROW, COL, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control)
                    || e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // Ctrl+V→クリップボードからの貼り付け
                    // Shift+Insert→クリップボードからの貼り付け
                    e.Handled = true;
                    // The grid's own paste is suppressed through Handled, and the paste is done by
                    // CellRangePaste instead. AfterEdit is then replayed only for pasted cells in
                    // columns named DS_UNLOCK_OPERATION_GROUP1_CONTACT, which recolours their key
                    // cells.
                    this.gdBase.CellRangePaste();
                    int pasteStartRow = this.gdBase.Row;
                    int pasteStartCol = this.gdBase.Col;
                    int pasteEndRow = this.gdBase.RowSel;
                    int pasteEndCol = this.gdBase.ColSel;
                    if (pasteStartRow > pasteEndRow)
                    {
                        int tmp = pasteStartRow;
                        pasteStartRow = pasteEndRow;
                        pasteEndRow = tmp;
                    }
                    if (pasteStartCol > pasteEndCol)
                    {
                        int tmp = pasteStartCol;
                        pasteStartCol = pasteEndCol;
                        pasteEndCol = tmp;
                    }
                    for (int col = pasteStartCol; col <= pasteEndCol; col++)
                    {
                        // 相互端末
                        if ("DS_UNLOCK_OPERATION_GROUP1_CONTACT" == this.gdBase.Cols[col].Name)
                        {
                            for (int row = pasteStartRow; row <= pasteEndRow; row++)
                            {
                                this.gdBase_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(row, col));
                            }
                        }
                    }
                }
                // Ctrl+C
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    // Copy goes through CellRangeCopy, and Handled keeps the grid from acting on
                    // the key itself.
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Runs while a cell editor is open. Backspace and Delete return at once, leaving them to
        /// the editor, and Alt+Enter is consumed so no line break enters the cell. Ctrl+V and
        /// Shift+Insert commit the edit, paste over the selection and replay AfterEdit on every
        /// pasted cell outside bool columns.
        /// </summary>
        public void gdBase_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                // deleteキーとBackSpaceキーが押下された場合は処理対象外
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // 編集行の[ALT]*[ENTER]で改行を出力させない
                if (ModifierKeys == Keys.Alt && e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                }

                // Ctrl+V→クリップボードからの貼り付け
                if (e.KeyData == (Keys.V | Keys.Control)
                    || e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // Ctrl+V→クリップボードからの貼り付け
                    // Shift+Insert→クリップボードからの貼り付け
                    e.Handled = true;

                    // 編集行を確定させる
                    this.gdBase.FinishEditing();
                    this.gdBase.CellRangePaste();

                    // 範囲を求める
                    int startRow = this.gdBase.Row;
                    int startCol = this.gdBase.Col;
                    int endRow = this.gdBase.RowSel;
                    int endCol = this.gdBase.ColSel;
                    if (startRow > endRow)
                    {
                        int tmp = startRow;
                        startRow = endRow;
                        endRow = tmp;
                    }
                    if (startCol > endCol)
                    {
                        int tmp = startCol;
                        startCol = endCol;
                        endCol = tmp;
                    }

                    for (int col = startCol; col <= endCol; col++)
                    {
                        for (int row = startRow; row <= endRow; row++)
                        {
                            // Bool columns are left out of the replay; all other columns go
                            // through AfterEdit, which filters again by column name.
                            if (gdBase.Cols[col].DataType == null ||
                                !gdBase.Cols[col].DataType.Equals(typeof(bool)))
                            {
                                gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(row, col));
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Recolours the key cell after an unlock-method cell changes; all other columns, and
        /// columns 0 to 4, are ignored. For a known partner, method "1" greys the key cell. Any
        /// other method, for a partner that is not IX-SOFT, compares the key on screen with the one
        /// saved for this terminal and partner: equal gives the editable colour, different the
        /// editing colour.
        /// </summary>
        private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                int row = e.Row;
                int col = e.Col;
                string colkey = this.gdBase.Cols[col].Name;
                string data = TryParseString(this.gdBase.GetData(row, col));
                string strKeyNo;
                if (col > 4)
                {
                    switch (colkey)
                    {
                        // 相互接続項目:解除方法
                        case "DS_UNLOCK_OPERATION_GROUP1_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP2_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP3_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP4_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP5_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP6_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP7_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP8_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP9_CONTACT":
                        case "DS_UNLOCK_OPERATION_GROUP10_CONTACT":
                            // The partner number sits three columns left of the method, in the
                            // slot's first column; the key is one column to the right, at col + 1.
                            strKeyNo = TryParseString(gdBase.GetData(row, col - 3));
                            if (MainDataList.TerminalBaseList.ContainsKey(strKeyNo))
                            {
                                if (data == "1")
                                {
                                    this.gdBase.GetCellRange(row, col + 1).StyleNew.BackColor = m_ColorUnEditable;
                                }
                                else
                                {
                                    // BI_NODE_NO is the row's own terminal, whose stored settings
                                    // are looked up; strKeyNo is the partner within them.
                                    string nodeNo = TryParseString(this.gdBase.GetData(row, "BI_NODE_NO"));
                                    string strDevType = TBDataListRead(MainDataList.TerminalBaseList[strKeyNo],
                                        "BI_DEVICE_TYPE");

                                    // For an IX-SOFT partner the key cell's colour is left as it
                                    // is.
                                    if ("IX-SOFT" != DeviceTypes[strDevType].KeyName)
                                    {
                                        TerminalDataList tmpData = new TerminalDataList();
                                        // A separate connection is opened and closed just for this
                                        // read, apart from the connection the display was built
                                        // with.
                                        SQLiteConnection conn = ROpenDataBese();

                                        SettingDataInit(ref tmpData);
                                        IsDBDataMinimumRead(conn, nodeNo, ref tmpData, "DS_UNLOCK_OPERATION_GROUP1");
                                        CloseDataBese(ref conn);

                                        string strUThersholdData = string.Empty;

                                        // The saved key comes from the group named by the edited
                                        // column. If that group has no entry for the partner, the
                                        // dictionary indexer throws and the error is reported
                                        // through MessageError.
                                        switch (colkey)
                                        {
                                            case "DS_UNLOCK_OPERATION_GROUP1_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup1[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP2_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup2[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP3_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup3[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP4_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup4[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP5_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup5[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP6_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup6[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP7_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup7[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP8_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup8[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP9_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup9[strKeyNo]), 1);
                                                break;
                                            case "DS_UNLOCK_OPERATION_GROUP10_CONTACT":
                                                strUThersholdData = GetArrayItem(
                                                    SubStringData(tmpData.UnlockOperationGroup10[strKeyNo]), 1);
                                                break;
                                        }
                                        // An unchanged key shows the editable colour, while a key
                                        // that differs from the saved one shows the editing colour
                                        // until IsSaveUnlock resets the colours.
                                        if (strUThersholdData ==
                                            TryParseString(this.gdBase.GetData(row, col + 1)))
                                        {
                                            this.gdBase.GetCellRange(row, col + 1).StyleNew.BackColor = m_ColorEditable;
                                        }
                                        else
                                        {
                                            this.gdBase.GetCellRange(row, col + 1).StyleNew.BackColor = m_ColorEditing;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Publishes the current row's terminal number in g_TerminalNumber, or an empty string
        /// while the cursor is in the header rows, and has the parent show that terminal's device
        /// type.
        /// </summary>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen)
                {
                    g_TerminalNumber = TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    g_TerminalNumber = string.Empty;
                }

                // 機器種別を設定
                Parent ParentForm = (Parent)this.ParentForm;
                // The cast throws if the host form is not a Parent; the error is then reported
                // through MessageError.
                ParentForm.SetDeviceTypeLabel(g_TerminalNumber);
            }
            catch (Exception exp)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
        }
        #endregion

        /// <summary>
        ///使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called through Dispose, not from the
            // finalizer; the base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Designer-built layout: the grid fills the display with five fixed rows, 18-pixel rows,
        /// automatic clipboard handling, custom merging and no column dragging, and the notice
        /// label sits top-right in red. The constructor later changes the scroll bars, the fonts
        /// and the label's colour and position.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListUnlockSetting));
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
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;" +
    "\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"" +
    "BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(300, 300);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(243, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListUnlockSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListUnlockSetting";
            this.Text = "ListUnlockSetting";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Notice label that the constructor places over the grid's top-right corner.
        /// </summary>
        private Label lblInputRequired;
        /// <summary>
        /// Public, so code outside this class can reach the grid directly.
        /// </summary>
        public BaseGrid gdBase;
    }
}
