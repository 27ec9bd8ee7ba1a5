/*
 * Event handlers for two grids: the group list, where columns from 5 onward come in pairs of a
 * group sound cell followed by its volume cell, and the user sound list of file-based sounds. For
 * terminals where Device.IsNewIXInterphone holds, group edits, pastes and deletes keep each pair
 * consistent. They lock the volume cell with the m_ColorUnEditable back colour when its sound is
 * empty and unlock it otherwise, then call SetGroupDataTotal for the affected columns. The
 * handlers share static flags in SSCommon: g_ControlUpdateValue gates change tracking, g_EditFlag
 * marks the screen as edited, and g_CheckClick passes a checkbox toggle from CellChecked to the
 * Click that follows. Every handler reports exceptions through SSCommon.MessageError instead of
 * rethrowing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using MessageCommon = SupportTool.Commons.MessageCommon;

namespace SupportTool.Displays
{
    public partial class SystemDataRegistration : Forms.ChildDisplay
    {
        /// <summary>グループ一覧の最初のグループ列</summary>
        private enum EnmGrpCol { GrpGroupSound = 5 }

        /// <summary>グループ一覧の行（4～6は見出し、8からは所属端末）</summary>
        private enum EnmGrpRow
        {
            /// <summary>
            /// Rows 4 to 6 are the three header rows and row 8 is the first member terminal row;
            /// the handlers test "GrpSound &lt;= row" or "7 &lt; row" to tell member rows from
            /// headers.
            /// </summary>
            GrpNodeNo1 = 4, GrpNodeNo2 = 5, GrpNodeNo3 = 6, GrpSound = 8,
            /// <summary>
            /// These aliases reuse the values 4, 5 and 6, so GrpGroupIndividual, GrpTotalCR and
            /// GrpTotalVolume are the same rows as GrpNodeNo1 to GrpNodeNo3; the Delete handling
            /// uses them to clamp its row range to the header rows.
            /// </summary>
            GrpGroupIndividual = GrpNodeNo1, GrpTotalCR = GrpNodeNo2, GrpTotalVolume = GrpNodeNo3,
        }

        /// <summary>ユーザー音一覧の列</summary>
        private enum EnmUSCol { SoundName = 1, SoundPath, Sound, CheckBox, Temp }

        #region イベント

        /// <summary>
        /// After a cell is committed, keeps the sound/volume pair of the row consistent and
        /// refreshes the edited column's total for member rows. The lock step relies on the volume
        /// cell sitting at e.Col + 1, e.g. editing sound column 5 locks or unlocks column 6.
        /// </summary>
        private void Group_GroupListGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            BaseGrid control = null;
            try
            {
                control = sender as BaseGrid;
                if (null == control)
                {
                    return;
                }

                // Only rows carrying a node number go through the lock step; header rows and rows
                // without a node still reach the total update below.
                if (!string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(e.Row, "BI_NODE_NO"))))
                {
                    ////内線設定を取得
                    string DeviceTypeKeyname = string.Empty;

                    // The device type is resolved through TerminalBaseList and DeviceTypes only
                    // for nodes absent from IPTerminalList; for nodes in IPTerminalList the key
                    // name stays as initialised when checked below.
                    if (!MainDataList.IPTerminalList.ContainsKey(SSCommon.TryParseString(control.GetData(e.Row, "BI_NODE_NO"))))
                    {
                        DeviceTypeKeyname = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.TryParseString(control.GetData(e.Row, "BI_NODE_NO"))], "BI_DEVICE_TYPE");
                        DeviceTypeKeyname = MainDataList.DeviceTypes[DeviceTypeKeyname].KeyName;
                    }

                    if (Device.IsNewIXInterphone(DeviceTypeKeyname))
                    {
                        var terminalDictionary = MainDataList.TerminalList;
                        var str = SSCommon.TryParseString(control.GetData(e.Row, e.Col));

                        // Matching by column name rather than index limits the lock step to group
                        // sound columns; an edit in a volume column skips it.
                        if (control.Cols[e.Col].Name.Contains("GRP_GROUP_SOUND"))
                        {
                            // A blank or whitespace-only sound clears and greys out its volume
                            // cell, and that volume column's total is refreshed because its value
                            // just changed.
                            if (string.IsNullOrEmpty(str.Trim()))
                            {
                                control.SetData(e.Row, e.Col + 1, string.Empty);
                                control.GetCellRange(e.Row, e.Col + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                SetGroupDataTotal(e.Col + 1);
                            }
                            else
                            {
                                // The user data of column 4 in this row acts as a per-row lock:
                                // when it parses as true, the volume cell stays uneditable even
                                // though a sound is set.
                                if (!SSCommon.TryParseBoolean(control.GetUserData(e.Row, 4)))
                                {
                                    control.GetCellRange(e.Row, e.Col + 1).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }
                        }
                    }
                }                

                // Rows above 8 are headers and columns below 5 are not group columns, so totals
                // are refreshed only for member cells of group columns.
                if (7 < e.Row && (int)EnmGrpCol.GrpGroupSound <= e.Col)
                {
                    SetGroupDataTotal(e.Col);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Marks the screen as edited when a header-row text edit changes the stored value. It does
        /// nothing while g_ControlUpdateValue is off, for non-text editors, or for member rows.
        /// </summary>
        private void Group_GroupListGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                if (!SSCommon.g_ControlUpdateValue)
                {
                    return;
                }

                var control = sender as BaseGrid;
                if (null == control)
                {
                    return;
                }

                var textBox = control.Editor as TextBox;
                if (null == textBox)
                {
                    return;
                }

                // 処理区分
                switch (e.Row)
                {
                    case (int)EnmGrpRow.GrpNodeNo1:     // グループ１
                    case (int)EnmGrpRow.GrpNodeNo2:     // グループ２
                    case (int)EnmGrpRow.GrpNodeNo3:     // グループ３
                        // During ValidateEdit the grid still holds the old value while the text
                        // box holds the new one, so a difference means a real change; retyping the
                        // same text leaves g_EditFlag untouched.
                        if (SSCommon.TryParseString(control.GetData(e.Row, e.Col)) != textBox.Text)
                        {
                            SSCommon.g_EditFlag = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Handles paste, copy, delete and cut on the group grid outside edit mode. Paste first
        /// calls GroupCellRangePaste. For new IX terminals it then walks the selection to lock or
        /// unlock volume cells according to their sound cells, pastes again if any cell was
        /// unlocked, and refreshes totals.
        /// </summary>
        private void Group_GroupListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            BaseGrid control = null;

            try
            {
                control = sender as BaseGrid;
                if (null == control)
                {
                    return;
                }

                // BeginUpdate suspends redrawing during the many cell changes; the finally block
                // calls EndUpdate on every exit path, including the early returns.
                control.BeginUpdate();
                // ペースト？
                if (e.KeyData == (Keys.V | Keys.Control)
                 || e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)
                    )
                {

                    // The second key test is the bit pattern of Shift+Insert (LButton, MButton,
                    // Back and Space add up to Keys.Insert), so both common paste shortcuts are
                    // caught; Handled stops the grid's own paste.
                    e.Handled = true;
                    GroupCellRangePaste();

                    // The selection is read after the paste so the total loop below covers the
                    // range the paste produced.
                    CellRange cellRange = control.Selection;

                    //2018/08/20 BUG_0241 Start
                    if (!Device.IsNewIXInterphone(m_DeviceTypeName))
                    {
                        // When m_DeviceTypeName is not a new IX device, no lock step runs: every
                        // selected column from 5 on gets its total refreshed and the handler
                        // exits.
                        for (int indCol = cellRange.c1; indCol <= cellRange.c2; indCol++)
                        {
                            if ((int)EnmGrpCol.GrpGroupSound <= indCol)
                            {
                                SetGroupDataTotal(indCol);
                            }
                        }

                        return;
                    }
                    //2018/08/20 BUG_0241 End

                    int Row1 = control.Row;
                    int Col1 = control.Col;
                    int Row2 = control.RowSel;
                    int Col2 = control.ColSel;

                    // Row/RowSel and Col/ColSel follow the drag direction, so they are swapped
                    // into ascending order; e.g. dragging from row 12 up to row 9 gives Row1 = 9
                    // and Row2 = 12.
                    if (Row1 > Row2)
                    {
                        int work = Row1;
                        Row1 = Row2;
                        Row2 = work;
                    }
                    if (Col1 > Col2)
                    {
                        int work = Col1;
                        Col1 = Col2;
                        Col2 = work;
                    }
                    // The range is clamped to the first scrollable row and to column 5, so fixed
                    // rows and the columns before the group pairs are never relocked.
                    Row1 = Math.Max(Row1, control.Rows.Fixed + control.Rows.Frozen);
                    Col1 = Math.Max(Col1, (int)EnmGrpCol.GrpGroupSound);
                    string strNodeNo = string.Empty;
                    string strDeviceTypeKeyName = string.Empty;
                    bool flagPaste = false;
                    bool flagCol2EnableEdit = false;

                    var terminalDictionary = MainDataList.TerminalList;

                    for (int indRow = Row1; indRow <= Row2; indRow++)
                    {
                        // A row is skipped when its terminal's device type is not new IX, or when
                        // its node is found in neither TerminalBaseList nor IPTerminalList.
                        strNodeNo = SSCommon.TryParseString(control.GetData(indRow, "BI_NODE_NO"));

                        if (MainDataList.TerminalBaseList.ContainsKey(strNodeNo))
                        {
                            strDeviceTypeKeyName = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNodeNo], "BI_DEVICE_TYPE");
                            if (!Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceTypeKeyName].KeyName))
                            {
                                continue;
                            }
                        }
                        else if (!MainDataList.IPTerminalList.ContainsKey(strNodeNo))
                        {
                            continue;
                        }

                        // Columns alternate from 5: an even offset from 5 is a sound column and an
                        // odd offset is its volume column. With Col1 = 5 and Col2 = 8, columns 5
                        // and 7 are processed as sounds, and 6 and 8 are skipped as their
                        // partners.
                        for (int indCol = Col1; indCol <= Col2; indCol++)
                        {
                            // ペースト対象（グループ音）
                            if ((indCol - (int)EnmGrpCol.GrpGroupSound) % 2 == 0)
                            {
                                // Locked sound cells are left as they are; only editable ones
                                // drive their volume cell.
                                if (control.GetCellRange(indRow, indCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {

                                    // An empty pasted sound clears and locks the volume cell at
                                    // indCol + 1, even when that column lies just past the
                                    // selection.
                                    if (string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(indRow, indCol)).Trim()))
                                    {
                                        control.SetData(indRow, indCol + 1, string.Empty);
                                        control.GetCellRange(indRow, indCol + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;

                                        // When the sound column is the last selected one, its
                                        // cleared volume column lies outside the selection, so
                                        // flagCol2EnableEdit widens the total loop by one column.
                                        if (indCol == Col2)
                                        {
                                            flagCol2EnableEdit = true;
                                        }
                                    }
                                    else
                                    {
                                        // 編集可能権限きってたらいじらない
                                        if (control.GetCellRange(indRow, indCol + 1).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                        {
                                            // A locked volume cell next to a non-empty sound is
                                            // unlocked unless the row's column-4 user data is
                                            // true, and flagPaste then requests a second
                                            // GroupCellRangePaste now that the cell is editable.
                                            if (!SSCommon.TryParseBoolean(control.GetUserData(indRow, 4)))
                                            {
                                                control.GetCellRange(indRow, indCol + 1).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                flagPaste = true;
                                            }
                                        }
                                    }
                                }
                                // Skips the partner volume column, which was just handled together
                                // with its sound.
                                indCol++;
                            }
                            else
                            {
                                // ペースト対象（音量設定）
                                if (control.GetCellRange(indRow, indCol).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    // Reached only when the selection starts on a volume column.
                                    // The cell is unlocked if the sound to its left has text, e.g.
                                    // Col1 = 6 checks column 5.
                                    if (!string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(indRow, indCol - 1)).Trim()))
                                    {
                                        control.GetCellRange(indRow, indCol).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        flagPaste = true;
                                    }
                                }
                            }
                        }
                    }

                    // Pastes a second time so the cells unlocked above are filled, then takes the
                    // selection again for the total loop.
                    if (flagPaste)
                    {
                        GroupCellRangePaste();
                        cellRange = control.Selection;
                    }

                    // Totals are refreshed only when the selection starts in a member row; a paste
                    // starting in the header rows skips them here.
                    if ((int)EnmGrpRow.GrpSound <= cellRange.r1)
                    {
                        // ペースト ｺｽﾋﾟｰ
                        for (int indCol = cellRange.c1; indCol <= cellRange.c2 + (flagCol2EnableEdit ? 1 : 0); indCol++)
                        {
                            if ((int)EnmGrpCol.GrpGroupSound <= indCol)
                            {
                                SetGroupDataTotal(indCol);
                            }
                        }
                    }
                }

                // コピー？
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    // Copy is left entirely to GroupCellRangeCopy; Handled keeps the grid from
                    // running its own copy.
                    GroupCellRangeCopy();
                }

                // 削除?
                else if (e.KeyData == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                {
                    // Delete and Ctrl+X clear the editable cells of the selection. For new IX
                    // devices they then clear the partner of a half-selected sound/volume pair in
                    // the header rows.
                    CellRange cellRange;

                    //短縮システムデータ
                    int Row1 = control.Row;
                    int Row2 = control.RowSel;
                    int Col1 = control.Col;
                    int Col2 = control.ColSel;

                    bool flagCol2EnableEdit = false;

                    // This uses the same ascending normalisation as paste, but without clamping to
                    // the scrollable rows or to column 5.
                    if (Row1 > Row2)
                    {
                        int work = Row1;
                        Row1 = Row2;
                        Row2 = work;
                    }
                    if (Col1 > Col2)
                    {
                        int work = Col1;
                        Col1 = Col2;
                        Col2 = work;
                    }

                    // 画面に編集アリ
                    if (!SSCommon.g_EditFlag)
                    {
                        // The screen is marked as edited only if some editable cell in the
                        // selection holds a value, so deleting cells that are already empty or
                        // locked does not set g_EditFlag; the scan stops at the first hit.
                        for (int indRow = Row1; indRow <= Row2; indRow++)
                        {
                            for (int indCol = Col1; indCol <= Col2; indCol++)
                            {
                                cellRange = control.GetCellRange(indRow, indCol);
                                if (cellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    if (!string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(indRow, indCol))))
                                    {
                                        SSCommon.g_EditFlag = true;
                                        break;
                                    }
                                }
                            }

                            if (SSCommon.g_EditFlag)
                            {
                                break;
                            }
                        }

                    }

                    if (e.KeyData == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                    {
                        e.Handled = true;

                        // Cut is refused when the selection reaches from the header rows into the
                        // member rows, e.g. rows 5 to 9. Nothing is copied or cleared, and the
                        // pair handling below is skipped.
                        if (e.KeyData == (Keys.X | Keys.Control) && (int)EnmGrpRow.GrpSound > Row1 && (int)EnmGrpRow.GrpSound <= Row2)
                        {
                            return;
                        }

                        // Cut copies before clearing, so the clipboard holds the values that are
                        // about to be removed.
                        if (e.KeyData == (Keys.X | Keys.Control)) GroupCellRangeCopy();

                        // Only cells whose displayed back colour is not the locked colour are
                        // cleared; locked cells keep their values.
                        for (int indRow = Row1; indRow <= Row2; indRow++)
                        {
                            for (int indCol = Col1; indCol <= Col2; indCol++)
                            {
                                cellRange = control.GetCellRange(indRow, indCol);
                                if (SSConst.m_ColorUnEditable != cellRange.StyleDisplay.BackColor)
                                {
                                    control.SetData(indRow, indCol, (object)string.Empty);
                                }
                            }
                        }
                    }

                    //2018/08/20 S
                    // 連動関連のセルの制御
                    if (Device.IsNewIXInterphone(m_DeviceTypeName))
                    {
                        // 言語依存部分
                        string strLanguage = MainDataList.SupportData.Language;
                        // The end row is clamped to the last header row used for the language: row
                        // 6 for these codes and row 5 otherwise.
                        if ("1" == strLanguage || "7" == strLanguage|| "6" == strLanguage)                // 日本語・中国語OBA・アラビア語（見えている行でOK）
                        {
                            Row2 = Math.Min(Row2, (int)EnmGrpRow.GrpTotalVolume);
                        }
                        else                                                                            // 日本語以外（見えている行でOK）
                        {
                            Row2 = Math.Min(Row2, (int)EnmGrpRow.GrpTotalCR);
                        }

                        // 行レンジ制限
                        Row1 = Math.Max(Row1, (int)EnmGrpRow.GrpGroupIndividual);

                        // グループ音名設定は、未登録にする
                        if ((int)EnmGrpCol.GrpGroupSound <= Col1
                            && (Col1 - (int)EnmGrpCol.GrpGroupSound) % 2 == 1)
                        {
                            // When the selection starts on a volume column (odd offset from 5),
                            // the sound column to its left is cleared in the clamped header rows,
                            // e.g. Col1 = 6 clears column 5. For a selection only in member rows,
                            // e.g. rows 8 to 10, Row1 is 8 and Row2 is clamped to 6 or 5, so no
                            // row is touched.
                            for (int indRow = Row1; indRow <= Row2; indRow++)
                            {
                                control.SetData(indRow, Col1 - 1, string.Empty);
                            }
                        }
                        // When the selection ends on a sound column, its volume partner to the
                        // right is cleared too, e.g. Col2 = 7 clears column 8, so no header pair
                        // is left half filled.
                        if ((int)EnmGrpCol.GrpGroupSound <= Col2
                            && (Col2 - (int)EnmGrpCol.GrpGroupSound) % 2 == 0)
                        {
                            for (int indRow = Row1; indRow <= Row2; indRow++)
                            {
                                control.SetData(indRow, Col2 + 1, string.Empty);
                            }
                        }
                    }                    
                    //2018/08/20 E
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (null != control)
                {
                    // Pairs with the BeginUpdate above so redrawing resumes even after an
                    // exception or an early return.
                    control.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Handles keys while a cell editor is open. Back and Delete go to the editor untouched,
        /// and Alt+Enter is swallowed. The paste shortcuts close the editor and run the same paste
        /// sequence as Group_GroupListGrid_KeyDown.
        /// </summary>
        public void Group_GroupListGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            BaseGrid control = null;

            try
            {
                control = sender as BaseGrid;
                // バックスペース :←？
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // Control.ModifierKeys must equal Alt alone; Enter with Alt plus Ctrl or Shift is
                // not suppressed.
                if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                }

                // ctrl + v : ペースト？
                if (e.KeyData == (Keys.V | Keys.Control)
                 || e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)
                    )
                {
                    e.Handled = true;
                    // フォーカスアウトしてから処理するために注意（呼び出しなおし）
                    control.FinishEditing();
                    // FinishEditing commits the open editor first, so the paste works on grid data
                    // rather than on the editor's text.
                    GroupCellRangePaste();

                    //2018/08/20 BUG_0241 Start
                    if (!Device.IsNewIXInterphone(m_DeviceTypeName))
                    {
                        // Unlike the non-edit handler, a device that is not new IX returns here
                        // without refreshing any totals.
                        return;
                    }
                    //2018/08/20 BUG_0241 End


                    CellRange cellRange = control.Selection;
                    int Row1 = control.Row;
                    int Col1 = control.Col;
                    int Row2 = control.RowSel;
                    int Col2 = control.ColSel;

                    if (Row1 > Row2)
                    {
                        int work = Row1;
                        Row1 = Row2;
                        Row2 = work;
                    }
                    if (Col1 > Col2)
                    {
                        int work = Col1;
                        Col1 = Col2;
                        Col2 = work;
                    }
                    // Clamped as in KeyDown, to the first scrollable row and to column 5.
                    Row1 = Math.Max(Row1, control.Rows.Fixed + control.Rows.Frozen);
                    Col1 = Math.Max(Col1, (int)EnmGrpCol.GrpGroupSound);
                    string strNodeNo = string.Empty;
                    string strDeviceTypeKeyName = string.Empty;
                    bool flagPaste = false;
                    bool flagCol2EnableEdit = false;
                    var terminalDictionary = MainDataList.TerminalList;
                    for (int indRow = Row1; indRow <= Row2; indRow++)
                    {
                        strNodeNo = SSCommon.TryParseString(control.GetData(indRow, "BI_NODE_NO"));
                        if (MainDataList.TerminalBaseList.ContainsKey(strNodeNo))
                        {
                            strDeviceTypeKeyName = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNodeNo], "BI_DEVICE_TYPE");
                            if (!Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceTypeKeyName].KeyName))
                            {
                                continue;
                            }
                        }
                        else if (!MainDataList.IPTerminalList.ContainsKey(strNodeNo))
                        {
                            continue;
                        }

                        // This is the same pairing walk as in KeyDown. An even offset from 5
                        // handles a sound and its volume at indCol + 1; an odd offset occurs only
                        // when the selection starts on a volume column.
                        for (int indCol = Col1; indCol <= Col2; indCol++)
                        {
                            // ペースト対象（グループ音）
                            if ((indCol - (int)EnmGrpCol.GrpGroupSound) % 2 == 0)
                            {
                                if (control.GetCellRange(indRow, indCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {

                                    if (string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(indRow, indCol)).Trim()))
                                    {
                                        control.SetData(indRow, indCol + 1, string.Empty);
                                        control.GetCellRange(indRow, indCol + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;

                                        if (indCol == Col2)
                                        {
                                            flagCol2EnableEdit = true;
                                        }
                                    }
                                    else
                                    {
                                        // 編集可能権限きってたらいじらない
                                        if (control.GetCellRange(indRow, indCol + 1).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                        {
                                            // The row's column-4 user data keeps the volume cell
                                            // locked when true; otherwise unlocking it schedules
                                            // the second paste.
                                            if (!SSCommon.TryParseBoolean(control.GetUserData(indRow, 4)))
                                            {
                                                control.GetCellRange(indRow, indCol + 1).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                flagPaste = true;
                                            }
                                        }
                                    }
                                }
                                indCol++;
                            }

                            // ペースト対象（音量設定）
                            else
                            {
                                if (control.GetCellRange(indRow, indCol).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    if (!string.IsNullOrEmpty(SSCommon.TryParseString(control.GetData(indRow, indCol - 1)).Trim()))
                                    {
                                        control.GetCellRange(indRow, indCol).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        flagPaste = true;
                                    }
                                }
                            }
                        }
                    }

                    if (flagPaste)
                    {
                        GroupCellRangePaste();
                        cellRange = control.Selection;
                    }

                    // Here the totals need both a member-row start and a start at column 5 or
                    // later. A selection starting left of column 5 skips them entirely, whereas
                    // KeyDown filters column by column.
                    if ((int)EnmGrpRow.GrpSound <= cellRange.r1
                     && (int)EnmGrpCol.GrpGroupSound <= cellRange.c1
                        )
                    {
                        // ペースト ｺｽﾋﾟｰ
                        for (int indCol = cellRange.c1; indCol <= cellRange.c2 + (flagCol2EnableEdit ? 1 : 0); indCol++)
                        {
                            SetGroupDataTotal(indCol);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グループ音設定（メイン画面側）
        /// ドロップダウンリスト選択
        /// </summary>
        private void Group_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tracks edits made through a drop-down in the group grid. The chosen item is compared
            // with the value at the grid's current cell, read from m_Group.GroupListGrid rather
            // than from the sender.
            BaseGrid control = null;
            control = m_Group.GroupListGrid;
            try
            {
                var cmb = sender as ComboBox;
                if (null == cmb)
                {
                    return;
                }

                string strItem = SSCommon.TryParseString(cmb.SelectedItem);

                // 現在値チェック
                int Row = control.Row;
                int Col = control.Col;
                // g_EditFlag is set only when the item differs and g_ControlUpdateValue is on;
                // choosing the value already in the cell leaves the flag unchanged.
                if (SSCommon.TryParseString(control.GetData(Row, Col)) != strItem && SSCommon.g_ControlUpdateValue)
                {
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region 個人音名設定 設定
        /// <summary>
        /// Any change to a user sound cell marks the screen as edited, with no g_ControlUpdateValue
        /// check, unlike UserSound_SoundListGrid_CellChecked.
        /// </summary>
        private void UserSound_SoundListGrid_CellChanged(object sender, RowColEventArgs e)
        {
            try
            {
                // 編集済みフラグをON
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Cancels mouse-down processing for hits on a checkbox or on the row header, so these
        /// clicks do not start a row selection; checking is handled in the Click and CellChecked
        /// handlers.
        /// </summary>
        private void UserSound_SoundListGrid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            BaseGrid control = null;
            try
            {
                control = sender as BaseGrid;
                if (null == control)
                {
                    return;
                }

                HitTestInfo hti = control.HitTest(e.X, e.Y);
                HitTestTypeEnum ht = hti.Type;
                // 行選択を禁止する
                if (HitTestTypeEnum.Checkbox == ht || HitTestTypeEnum.RowHeader == ht)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// セルのキーダウンイベント設定
        /// 
        /// --内容--
        ///  DELキーで削除   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserSound_SoundListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Reads the selection from m_UserSound.SoundListGrid directly, not from the
                // sender, and sorts it into ascending order.
                int Row1 = m_UserSound.SoundListGrid.Row;
                int Col1 = m_UserSound.SoundListGrid.Col;
                int Row2 = m_UserSound.SoundListGrid.RowSel;
                int Col2 = m_UserSound.SoundListGrid.ColSel;

                if (Row1 > Row2)
                {
                    int work = Row1;
                    Row1 = Row2;
                    Row2 = work;
                }
                if (Col1 > Col2)
                {
                    int work = Col1;
                    Col1 = Col2;
                    Col2 = work;
                }

                // Delete marks the screen as edited even if nothing ends up cleared.
                if (e.KeyCode == Keys.Delete)
                {
                    e.Handled = true;
                    SSCommon.g_EditFlag = true;

                    // DELの場合
                    for (int col = Col1; col <= Col2; col++)
                    {
                        // Only columns 1 (name) and 2 (path) act as triggers. Selecting either one
                        // clears name, path and Temp together, so the three cells are removed as
                        // one entry.
                        if (col == (int)EnmUSCol.SoundName || col == (int)EnmUSCol.SoundPath)
                        {
                            // Rows without a stored path are left alone. When both columns 1 and 2
                            // are selected, the row loop runs twice; the second pass finds the
                            // path already empty and skips the row.
                            for (int row = Row1; row <= Row2; row++)
                            {
                                // パス情報あり
                                if (!string.IsNullOrEmpty(SSCommon.TryParseString(m_UserSound.SoundListGrid.GetData(row, (int)EnmUSCol.SoundPath))))
                                {
                                    //欄情報-クリア
                                    m_UserSound.SoundListGrid.SetData(row, (int)EnmUSCol.SoundName, string.Empty);
                                    //パス情報-クリア
                                    m_UserSound.SoundListGrid.SetData(row, (int)EnmUSCol.SoundPath, string.Empty);

                                    m_UserSound.SoundListGrid.SetData(row, (int)EnmUSCol.Temp, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Handles clicks in the user sound list. The Sound column opens a file dialog to register
        /// a .wav file; the CheckBox column toggles the check unless CellChecked already handled
        /// the click.
        /// </summary>
        private void UserSound_SoundListGrid_Click(object sender, EventArgs e)
        {
            BaseGrid control = null;
            try
            {
                control = sender as BaseGrid;
                if (null == control)
                {
                    return;
                }

                // MouseRow and MouseCol give the cell under the pointer, which may differ from the
                // grid's current cell; clicks on fixed rows or columns are ignored.
                int rowInd = control.MouseRow;
                int colInd = control.MouseCol;
                // ヘッダー無視
                if (rowInd < control.Rows.Fixed || colInd < control.Cols.Fixed)
                {
                    return;
                }

                switch (colInd)
                {
                    // ファイル設定（参照ボタン）
                    case (int)EnmUSCol.Sound:          //2017/08/30
                        // The whole Sound column acts as a browse button only while its column
                        // style is not the locked colour.
                        if (control.Cols[(int)EnmUSCol.Sound].Style.BackColor != (SSConst.m_ColorUnEditable))
                        {
                            string strTitle = SSConstLanguage.LanguageData.DlgTitleSoundSelect;
                            string strFilter = SSConstLanguage.LanguageData.DlgFilterWavSelectDialog;
                            string strSelectPath = string.Empty;
                            bool bDefVolumeCheck = true;        // デフォルト音量チェックを行う
                            string strModelType = ".wav";

                            // 前回のサウンドパス
                            string strLastSoundDir = MainDataList.SupportData.BefSoundDirectory;

                            // 選択行を明示
                            control.Select(rowInd, colInd);

                            // The dialog starts in the folder remembered from the last selection
                            // and also receives the default-volume check flag and the .wav
                            // extension; strSelectPath receives the chosen file.
                            if (SSCommon.DispOpenFileDialog(strTitle, strFilter, strLastSoundDir, ref strSelectPath, bDefVolumeCheck, strModelType) == DialogResult.OK)
                            {
                                // ↓↓2017/08/09
                                // 親フォルダを保存
                                MainDataList.SupportData.BefSoundDirectory = Path.GetDirectoryName(strSelectPath);
                                // The parent folder is saved to the settings file right after OK
                                // and before the file is validated, so even a rejected file
                                // updates the remembered folder.
                                SSCommon.WriteSupportSoftSettingFile();
                                // ↑↑2017/08/09

                                string strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_DEVICE_TYPE");
                                string strDeviceTypeKeyname = MainDataList.DeviceTypes[strDeviceType].KeyName;
                                bool bDefVolume = false;
                                // The file is checked against the device type of the terminal in
                                // g_TerminalNumber. On failure, bDefVolume chooses between the
                                // volume warning and the format warning, and break leaves the
                                // switch without changing the row.
                                if (!SSCommon.WavFileCheck(strSelectPath, strDeviceTypeKeyname, ref bDefVolume))
                                {
                                    SSCommon.MessageWarning((bDefVolume == true) ? MessageCommon.MsgWarUserSoundVolumeNg : MessageCommon.MsgWarUserSoundFormatNg);
                                    break;
                                }

                                var errChkCommon = new ErrChkCommon();

                                // The file name without its extension becomes the sound name, e.g.
                                // chime.wav gives chime.
                                string strSoundNameAdd = Path.GetFileNameWithoutExtension(strSelectPath);

                                // A non-empty result from IsUnjustString is shown as a warning and
                                // stops the registration.
                                string strErrMsg = errChkCommon.IsUnjustString(strSoundNameAdd);
                                if (!string.IsNullOrEmpty(strErrMsg))
                                {
                                    SSCommon.MessageWarning(strErrMsg);
                                    break;
                                }

                                // Only a name accepted by IsInputItem for SI_USR_SOUND_SET_NAME is
                                // stored: the full path goes to both SoundPath and Temp, and the
                                // bare name goes to SoundName.
                                if (errChkCommon.IsInputItem("SI_USR_SOUND_SET_NAME", strSoundNameAdd, false))
                                {
                                    //パス情報
                                    control.SetData(rowInd, (int)EnmUSCol.SoundPath, strSelectPath);
                                    //音量設定名
                                    control.SetData(rowInd, (int)EnmUSCol.SoundName, strSoundNameAdd);
                                    //TEMP（チャイム名）
                                    control.SetData(rowInd, (int)EnmUSCol.Temp, strSelectPath);
                                }
                                else
                                {
                                    SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundFormatNg);
                                }
                            }
                        }
                        break;

                    // チェックボックス
                    case (int)EnmUSCol.CheckBox:

                        // 空クリックチェック
                        if (SSCommon.g_CheckClick == true)
                        {
                            // CellChecked sets g_CheckClick when the grid itself toggled the box,
                            // so the flag is consumed here and the cell is not toggled a second
                            // time.
                            SSCommon.g_CheckClick = false;
                            return;
                        }

                        if (rowInd < control.Rows.Fixed || colInd < control.Cols.Fixed)
                        {
                            return;
                        }

                        bool bChk = false;
                        // Otherwise the click hit the cell but not the box, so the current state
                        // of column 4 is read and inverted, e.g. Checked is written back as false.
                        if (control.GetCellCheck(rowInd, 4) == CheckEnum.Checked)
                        {
                            bChk = true;
                        }
                        else
                        {
                            bChk = false;
                        }

                        if (bChk) { bChk = false; }
                        else { bChk = true; }

                        control.SetData(rowInd, 4, bChk);
                        // The manual toggle also marks the screen as edited, without the
                        // g_ControlUpdateValue check.
                        SSCommon.g_EditFlag = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Runs when the grid changes a checkbox. It marks the screen as edited only while
        /// g_ControlUpdateValue is on, and always sets g_CheckClick so the Click handler that
        /// follows skips its own toggle.
        /// </summary>
        private void UserSound_SoundListGrid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                if (SSCommon.g_ControlUpdateValue)
                {
                    // 編集済みフラグをON
                    SSCommon.g_EditFlag = true;
                }
                // 空クリックチェック
                SSCommon.g_CheckClick = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion


    }
}
