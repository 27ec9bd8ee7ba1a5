/*
 * A C1FlexGrid subclass holds system configuration data. It has five header rows, a large fixed
 * number of data rows and columns, and per-column alignment and data types taken from
 * MainDataList.InputStyle. The constructor sets the grid's layout and styles, wires its event
 * handlers, builds a copy/paste context menu and precomputes index ranges into the FU and DS key
 * tables. Checkbox edits are coordinated through the shared flag SSCommon.g_CheckClick:
 * CellChecked sets it and Click clears it. When the flag is not set, Click toggles Boolean cells
 * itself and marks the row as edited. After a context-menu paste, the AfterEdit handler is rerun
 * for each pasted visible non-Boolean cell.
 */
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        #region "変数"
        /// <summary>
        /// Returns the field's dictionary object itself rather than a copy, so changes made by
        /// callers change this grid's list.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> SysGridLargeMidList
        {
            get { return m_SysGridLargeMidList; }
        }

        ErrChkCommon m_ErrChk = new ErrChkCommon();
        Dictionary<string, Dictionary<string, List<string>>> m_SysGridLargeMidList =
                                    new Dictionary<string, Dictionary<string, List<string>>>();
        bool m_InputKey = false;
        SortFlags m_SortFlag = SortFlags.Descending;
        /// <summary>
        /// Maps each FU node name to a two-element list [start, end] of indexes into
        /// SSConst.KEY_DATA_FU; MakeListFUKeyData fills it during construction.
        /// </summary>
        Dictionary<string, List<int>> m_FUKeyCheckList = new Dictionary<string, List<int>>();
        /// <summary>
        /// Same [start, end] index layout as the FU list, but indexing SSConst.KEY_DATA_DS, filled
        /// by MakeListDSKeyData.
        /// </summary>
        Dictionary<string, List<int>> m_DSKeyCheckList = new Dictionary<string, List<int>>();
        string strMailSendThreadMsg = string.Empty;
        bool blnMailSendThreadResults;
        string strIPadd = string.Empty;
        private byte[] sendMsg;
        private string[] strResult;
        #endregion
        #region "初期設定、イベントハンドラ等"
        public SystemConfigGrid()
        {
            try
            {
                // START and END are both logged, and END is written in the finally block, so it
                // appears even when construction fails and the exception is rethrown.
                SSCommon.WriteLog("Debug::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + "START");

                #region "初期設定"
                // Rows 0 to 4 form the header band; the loop below colors exactly these five rows.
                Rows.Fixed = 5; //固定行数
                // Normal mode allows 500 rows including the header rows, and extended mode allows
                // 9999.
                if (!SSCommon.IsExistExtendMode())
                {
                    Rows.Count = 500;
                }
                else
                {
                    Rows.Count = 9999;
                }
                
                // No columns are fixed, so column 0 scrolls with the data even though it is given
                // the title color on the next lines.
                Cols.Count = 5200;    //全列数
                Cols.Fixed = 0; //固定列数 
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;
                this.Cols[0].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.Rows[2].TextAlign = TextAlignEnum.LeftCenter;
                // The loop variable is named col but it indexes Rows 0 to 4, matching Rows.Fixed =
                // 5.
                for (int col = 0; col <= 5 - 1; col++)
                {
                    this.Rows[col].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                this.AllowMerging = AllowMergingEnum.Custom;
                // The Opening handler attached at the end of this block goes on the menu created
                // here, so this call has to come before it.
                InitializeContextMenu();
                this.ValidateEdit += new ValidateEditEventHandler(this.SystemConfigGrid_ValidateEdit);
                this.AfterEdit += new RowColEventHandler(this.SystemConfigGrid_AfterEdit);
                this.KeyDown += new KeyEventHandler(this.SystemConfigGrid_KeyDown);
                this.KeyPressEdit += new KeyPressEditEventHandler(this.SystemConfigGrid_KeyPressEdit);
                this.KeyPress += new KeyPressEventHandler(this.SystemConfigGrid_KeyPress);
                this.KeyDownEdit += new KeyEditEventHandler(this.SystemConfigGrid_KeyDownEdit);
                this.SetupEditor += new RowColEventHandler(this.SystemConfigGrid_SetupEditor);
                this.BeforeEdit += new RowColEventHandler(this.SystemConfigGrid_BeforeEdit);
                this.AfterResizeColumn += new RowColEventHandler(this.SystemConfigGrid_AfterResizeColumn);
                this.MouseClick += new MouseEventHandler(SystemConfigGrid_MouseClick);
                this.OwnerDrawCell += new OwnerDrawCellEventHandler(this.SystemConfigGrid_OwnerDrawCell);
                // C1FlexGrid raises OwnerDrawCell only in OwnerDraw mode, so the handler
                // registered just above depends on this setting.
                this.DrawMode = DrawModeEnum.OwnerDraw;
                this.BeforeSort += new SortColEventHandler(this.SystemConfigGrid_BeforeSort);
                this.AfterSort += new SortColEventHandler(this.SystemConfigGrid_AfterSort);
                this.SelChange += new EventHandler(this.SystemConfigGrid_SelChange);
                this.Disposed += new EventHandler(this.SystemConfigGrid_Disposed);
                this.CellChecked += new RowColEventHandler(this.SystemConfigGrid_CellChecked);
                this.Click += new System.EventHandler(this.SystemConfigGrid_Click);
                this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.SystemConfigGrid_ContextMenuStrip_Opening);

                this.AllowDragging = AllowDraggingEnum.None;       // カラムをドラッグして結合しない。
                this.SelectionMode = SelectionModeEnum.Default;          // Gridを範囲選択できる。
                this.ShowThemedHeaders = ShowThemedHeadersEnum.Columns;
                this.Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;
                this.AutoClipboard = true;
                this.KeyActionTab = KeyActionEnum.MoveAcrossOut;
                #endregion
                // Both key range tables are built from SSConst data only, so they do not depend on
                // the grid setup above.
                MakeListFUKeyData();
                MakeListDSKeyData();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrowing after the error message makes construction fail instead of returning
                // a partly configured grid.
                throw;
            }
            finally
            {
                SSCommon.WriteLog("Debug::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + "END");
            }
        }
        /// <summary>
        /// マルチカラムの文字表示位置を設定する
        /// </summary>
        public void SetColsTextAlign()
        {
            try
            {
                // Repeats the constructor's style settings before alignment is assigned column by
                // column.
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;
                this.Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;
                this.AllowMerging = AllowMergingEnum.Custom;
                this.DrawMode = DrawModeEnum.OwnerDraw;
                this.AllowDragging = AllowDraggingEnum.None;       // カラムをドラッグして結合しない。
                this.SelectionMode = SelectionModeEnum.Default;          // Gridを範囲選択できる。
                this.ShowThemedHeaders = ShowThemedHeadersEnum.Columns;
                this.AutoClipboard = true;

                string name = string.Empty;
                string inputstyle = string.Empty;//入力データ型
                // Each column is looked up by Name. For example, a column whose InputStyle
                // DataType is "UInt" becomes right-aligned with type UInt32. A "Numeric" column is
                // right-aligned but keeps its current DataType, and any other data type string is
                // left-aligned.
                for (int col = 0; col < this.Cols.Count; col++)
                {
                    name = this.Cols[col].Name;
                    //入力設定を見て判定
                    if (MainDataList.InputStyle.ContainsKey(name))
                    {
                        inputstyle = MainDataList.InputStyle[name].DataType;
                        //Interger扱い
                        if ("Numeric" == inputstyle)
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.RightCenter;
                        }
                        else if ("Decimal" == inputstyle)
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.RightCenter;
                            // "Decimal" columns are given System.Single (float), not
                            // System.Decimal.
                            this.Cols[name].DataType = Type.GetType("System.Single");
                        }
                        else if ("UInt" == inputstyle)
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.RightCenter;
                            this.Cols[name].DataType = Type.GetType("System.UInt32");
                        }
                        else if ("Int" == inputstyle)
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.RightCenter;
                            this.Cols[name].DataType = Type.GetType("System.Int32");
                        }
                        //それ以外はデフォルトは左寄せ
                        else
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.LeftCenter;
                        }
                    }
                    else
                    {
                        // CONS_NUMBER is not in InputStyle. It gets the title background so it
                        // looks like a header column.
                        if (name.Equals("CONS_NUMBER"))
                        {
                            this.Cols[name].TextAlign = TextAlignEnum.LeftCenter;
                            this.Cols[name].StyleNew.BackColor = SSConst.m_TitleGridColor;
                        }
                        else
                        {
                            this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        }
                    }
                    // Runs for every column, whether or not it appears in InputStyle, and passes
                    // the column name as both arguments.
                    SSCommon.RequiredChangeColor(name, name, this);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// コンテキストメニュー初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                //コンテキストメニュー
                ContextMenuStrip con;
                // The click handlers below are bound by item index (0 = copy, 1 = paste), so the
                // order of these Add calls matters.
                con = new ContextMenuStrip();
                con.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                con.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                con.Items[0].Click += delegate
                {
                    CellRangeCopy();
                };
                con.Items[1].Click += delegate
                {
                    CellRangePaste();
                    // The selection is read after the paste. Row/Col and RowSel/ColSel can be in
                    // either order depending on drag direction, so they are swapped into ascending
                    // bounds. For example, a drag from row 8, col 3 up to row 6, col 1 gives rows
                    // 6..8 and cols 1..3.
                    int BaseRow = this.Row;
                    int BaseCol = this.Col;
                    int BaseRowSel = this.RowSel;
                    int BaseColSel = this.ColSel;

                    if (BaseRow > BaseRowSel)
                    {
                        int iWork = BaseRow;
                        BaseRow = BaseRowSel;
                        BaseRowSel = iWork;
                    }
                    if (BaseCol > BaseColSel)
                    {
                        int iWork = BaseCol;
                        BaseCol = BaseColSel;
                        BaseColSel = iWork;
                    }

                    //警告フラグが立つ時の処理
                    for (int rowsCount = BaseRow; rowsCount <= BaseRowSel; rowsCount++)
                    {
                        for (int colsCount = BaseCol; colsCount <= BaseColSel; colsCount++)
                        {
                            //非表示の場所は無視
                            if (this.Cols[colsCount].Visible == false)
                            {
                                continue;
                            }

                            //チェックボックスは無視
                            if (this.Cols[colsCount].DataType != null)
                            {
                                // Boolean (checkbox) columns are skipped and left as pasted.
                                if (this.Cols[colsCount].DataType.Equals(typeof(System.Boolean)))
                                {
                                    continue;
                                }
                            }
                            // Calls the AfterEdit handler directly for each cell, so pasted values
                            // go through the same per-cell follow-up (the warning-flag processing
                            // noted above) as typed edits.
                            SystemConfigGrid_AfterEdit(this, new C1.Win.C1FlexGrid.RowColEventArgs(rowsCount, colsCount));
                        }
                    }
                };
                // Replaces any menu already on the grid.
                this.ContextMenuStrip = con;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// For each FU node i, scans KEY_DATA_FU for the start key aryFUKeyStartList[i] and the end
        /// key aryFUKeyEndList[i], then stores [start, end]. Missing keys default to 0 and Count-1.
        /// The scan stops at the first end match, so start is the last start match at or before it.
        /// For example, with [A,B,C,D], start B and end C give [1,2]; a missing start gives [0,2];
        /// a missing end gives [1,3]. The start and end lists must be at least as long as the node
        /// name list. A duplicate node name makes Add throw, and the exception is rethrown out of
        /// the constructor.
        /// </summary>
        private void MakeListFUKeyData()
        {
            try
            {
                // KeyDataFU参照リストの作成
                int start = 0;
                int end = SSConst.KEY_DATA_FU.Count - 1;

                // Clearing first keeps a repeated call from failing on Add with keys already
                // present.
                m_FUKeyCheckList.Clear();
                for (int i = 0; i < SSConst.aryFUKeyNodeName.Count(); i++)
                {
                    // The defaults are reset for each node so a value found for the previous node
                    // does not carry over.
                    start = 0;
                    end = SSConst.KEY_DATA_FU.Count - 1;
                    List<int> aryList = new List<int>();

                    for (int j = 0; j < SSConst.KEY_DATA_FU.Count; j++)
                    {
                        if (SSConst.KEY_DATA_FU[j] == SSConst.aryFUKeyStartList[i])
                        {
                            start = j;
                        }
                        if (SSConst.KEY_DATA_FU[j] == SSConst.aryFUKeyEndList[i])
                        {
                            end = j;
                            // Stopping here ignores any later start or end matches. If the end key
                            // comes before the start key, start stays 0.
                            break;
                        }
                    }
                    aryList.Add(start);
                    aryList.Add(end);
                    m_FUKeyCheckList.Add(SSConst.aryFUKeyNodeName[i], aryList);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same range algorithm as MakeListFUKeyData, applied to KEY_DATA_DS with the DS
        /// start, end and node name lists.
        /// </summary>
        private void MakeListDSKeyData()
        {
            try
            {
                // KeyDataDS参照リストの作成
                int start = 0;
                int end = SSConst.KEY_DATA_DS.Count - 1;

                // Clearing first keeps a repeated call from failing on Add with keys already
                // present.
                m_DSKeyCheckList.Clear();
                for (int i = 0; i < SSConst.aryDSKeyNodeName.Count(); i++)
                {
                    start = 0;
                    end = SSConst.KEY_DATA_DS.Count - 1;
                    List<int> aryList = new List<int>();

                    for (int j = 0; j < SSConst.KEY_DATA_DS.Count; j++)
                    {
                        if (SSConst.KEY_DATA_DS[j] == SSConst.aryDSKeyStartList[i])
                        {
                            start = j;
                        }
                        if (SSConst.KEY_DATA_DS[j] == SSConst.aryDSKeyEndList[i])
                        {
                            end = j;
                            break;
                        }
                    }
                    aryList.Add(start);
                    aryList.Add(end);
                    m_DSKeyCheckList.Add(SSConst.aryDSKeyNodeName[i], aryList);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        public void SystemConfigGrid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                // Click reads and clears this flag. A checkbox change the grid has already applied
                // is therefore not toggled a second time by Click.
                SSCommon.g_CheckClick = true;
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so the event returns normally.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// クリックイベントリスナメソッド
        /// チェックボックス用に作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SystemConfigGrid_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is consumed here, so only the Click that follows a CellChecked is
                // skipped.
                if (SSCommon.g_CheckClick)
                {
                    SSCommon.g_CheckClick = false;
                    return;
                }

                // MouseRow/MouseCol are negative when the pointer is not over a cell, which the
                // next check rejects.
                int iClickedRow = MouseRow;
                int iClickedCol = MouseCol;
                bool blCheck = false;
                if (iClickedRow < 0 || iClickedCol < 0)
                {
                    return;
                }
                // 入力可能カラムのみセルの入力を可能にする。
                if (this.Rows.Count > this.Rows.Fixed)
                {
                    if (iClickedRow < this.Rows.Fixed || iClickedCol < this.Cols.Fixed)
                    {
                        return;
                    }

                    // Only Boolean columns are toggled here; clicks on other columns go to normal
                    // editing.
                    if (this.Cols[iClickedCol].DataType == null ||
                        !this.Cols[iClickedCol].DataType.Equals(typeof(System.Boolean)))
                    {
                        return;
                    }

                    // The cell's background color works as its lock: uneditable, title-colored and
                    // unselectable cells are left unchanged.
                    if (this.GetCellRange(iClickedRow, iClickedCol).StyleNew.BackColor == SSConst.m_ColorUnEditable ||
                        this.GetCellRange(iClickedRow, iClickedCol).StyleNew.BackColor == SSConst.m_TitleGridColor ||
                        this.GetCellRange(iClickedRow, iClickedCol).StyleNew.BackColor == SSConst.m_ColorUnSelect)
                    {
                        return;
                    }
                    // Only Checked counts as true, so any other check state is flipped to true.
                    if (this.GetCellCheck(iClickedRow, iClickedCol) == CheckEnum.Checked)
                    {
                        blCheck = true;
                    }
                    else
                    {
                        blCheck = false;
                    }
                    this.SetData(iClickedRow, iClickedCol, !blCheck);
                    CellRange rg = this.GetCellRange(iClickedRow, iClickedCol);
                    // The editing color marks the cell as changed.
                    rg.StyleNew.BackColor = SSConst.m_ColorEditing;

                    // Flags the row through its EDIT_ROW column and sets the shared g_EditFlag, so
                    // other code can see that there are edits.
                    this.SetData(iClickedRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, the error is reported and the event returns without
                // rethrowing.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
