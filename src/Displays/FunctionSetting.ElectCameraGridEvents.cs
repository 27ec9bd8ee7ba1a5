/*
 * Wires the keyboard, editor, validation, click and drawing handlers for two grids on this
 * display: the electric-lock list (m_Elect.m_Grid) and the network-camera interlock event list
 * (m_Camera.gdEvent). Any path that pastes into either grid then re-runs the per-cell follow-up
 * over the pasted range. For the lock grid that follow-up is Elect_m_Grid_AfterEdit; for the
 * camera grid it is SetEventGridBackColorByAction, which recolours a row from its action value.
 * Cell background colours double as edit permission: title-coloured and uneditable-coloured cells
 * are skipped by later handlers. Every detected change only sets the shared g_EditFlag, often
 * gated by g_ControlUpdateValue.
 */
using System;
using System.Collections.Generic;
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
using static SupportTool.Commons.SSConstLanguage;
using static SupportTool.Commons.SSCommon;

namespace SupportTool.Displays
{
    /// <summary>
    /// [機能と設定]表示クラス
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        /// <summary>ネットワークカメラ連動イベント一覧の列</summary>
        private enum ConstGridDefCamera
        {
            /// <summary>
            /// Values run 0 to 3 here, then restart at 5, so column 4 of the camera grid has no
            /// name; the Delete handling and SetEventGridBackColorByAction rely on these exact
            /// indexes.
            /// </summary>
            m_NO, m_NETWORK_CAMERA_INTERLOCK_NO, m_enable, m_ACTION,
            /// <summary>
            /// Continues at 5, 6, 7, 8 and 9; SetEventGridBackColorByAction recolours columns 5
            /// through 10 as one block starting at m_DATABASE_DATA_DISPLAY_MODE.
            /// </summary>
            m_DATABASE_DATA_DISPLAY_MODE = 5, m_Password, m_CALL_TERMINAL, m_NETWORK_CAMERA_LINK_NAME, m_REMARKS,
        }

        /// <summary>電気錠一覧の列</summary>
        private enum ConstGridDefElect { m_UNLOCK_KEY = 1, m_UNLOCK_TIME, m_TERMINAL_ID }

        #region ガードイベント
        /// <summary>
        /// Gridクラス KeyDownイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キーイベント</param>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared KeyDown handler for both grids; which branch runs depends on the form's
            // ActiveControl name, not on the sender, and any exception is shown through
            // MessageError instead of propagating.
            try
            {
                // May be null when the sender is not a BaseGrid; only the camera branch checks for
                // that.
                BaseGrid grid = sender as BaseGrid;
                // With nothing focused there is no way to tell which grid the key belongs to, so
                // the key is left unhandled.
                Control tmpActiveControl = this.ActiveControl;
                if (tmpActiveControl == null)
                {
                    return;
                }

                // 開始Rowと終了Row
                int startRow = 0;

                // 開始Colと終了Col
                int startCol = 0;

                // 電気錠
                if (tmpActiveControl.Name.Equals(this.m_Elect.Name))
                {
                    // 開始Rowと終了Row
                    startRow = this.m_Elect.m_Grid.Row;

                    // 開始Colと終了Col
                    startCol = this.m_Elect.m_Grid.Col;

                    // The second pattern ORs Back, Space, MButton and LButton (8, 32, 4, 1,
                    // together 45, the value of Keys.Insert) with Shift, so it matches
                    // Shift+Insert as a second paste shortcut beside Ctrl+V.
                    if ((Keys.Control | Keys.V) == e.KeyData ||
                        (Keys.Back | Keys.Space | Keys.MButton | Keys.LButton | Keys.Shift) == e.KeyData)
                    {
                        // Marked handled so the grid's own paste does not run on top of
                        // TerminalData_CellRangePaste.
                        e.Handled = true;

                        // 貼り付け
                        grid.TerminalData_CellRangePaste();

                        // 開始Rowと終了Row
                        startRow = this.m_Elect.m_Grid.Row;
                        // Row/Col are re-read after pasting because the paste can change the
                        // selection; RowSel/ColSel give its other corner.
                        int endRow = this.m_Elect.m_Grid.RowSel;

                        // 開始Colと終了Col
                        startCol = this.m_Elect.m_Grid.Col;
                        int endCol = this.m_Elect.m_Grid.ColSel;

                        // The selection can be dragged upward or leftward, so the corners are
                        // swapped to make the loops run from low index to high; for example Row 5
                        // with RowSel 2 becomes rows 2 to 5.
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

                        // 編集
                        for (int col = startCol; col <= endCol; col++)
                        {
                            for (int row = startRow; row <= endRow; row++)
                            {
                                // Each pasted cell gets the same follow-up as a manual edit, so an
                                // unlock-key value pasted in recolours the unlock-time cell of its
                                // row.
                                this.Elect_m_Grid_AfterEdit(sender, new RowColEventArgs(row, col));
                            }
                        }
                        return;
                    }
                    else if ((Keys.Control | Keys.C) == e.KeyData)
                    {
                        e.Handled = true;

                        // コピー
                        grid.CellRangeCopy();
                        return;
                    }
                    else if (e.KeyData == Keys.Delete || (Keys.Control | Keys.X) == e.KeyData)
                    {
                        // Only the current column decides; the selection's other columns are
                        // looked at only in the unlock-time case.
                        switch (startCol)
                        {
                            // Delete and Ctrl+X are swallowed on the unlock-key column, so its
                            // value cannot be cleared from the keyboard.
                            case (int)ConstGridDefElect.m_UNLOCK_KEY:

                                e.Handled = true;
                                break;

                            // Clearing is allowed only when the selection covers this single
                            // column; the key is then left unhandled so the grid clears the cells
                            // itself.
                            case (int)ConstGridDefElect.m_UNLOCK_TIME:
                                CellRange cr = this.m_Elect.m_Grid.Selection;
                                if (cr.c1 == cr.c2)
                                {
                                    for (int row = cr.r1; row <= cr.r2; row++)
                                    {
                                        // The edit flag is raised only if at least one selected
                                        // cell actually holds a value; clearing cells that are
                                        // already empty counts as no change.
                                        if (!string.IsNullOrEmpty(TryParseString(this.m_Elect.m_Grid.GetData(row, startCol))))
                                        {
                                            if (SSCommon.g_ControlUpdateValue)
                                            {
                                                g_EditFlag = true;
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A selection spanning several columns would also clear
                                    // neighbouring columns such as the unlock key, so the key is
                                    // blocked.
                                    e.Handled = true;
                                }
                                break;

                            default:
                                break;
                        }
                        return;
                    }
                }
                else if (tmpActiveControl.Name.Equals(this.m_Camera.Name))
                {
                    // Unlike the lock branch, this branch needs the sender itself because it works
                    // with more than one grid of the camera control.
                    if (grid == null)
                    {
                        return;
                    }

                    // 開始Rowと終了Row
                    startRow = grid.Row;

                    // 開始Colと終了Col
                    startCol = grid.Col;
                    CellRange cr = grid.GetCellRange(startRow, startCol);

                    // Same paste path as the lock grid, but afterwards only the action column is
                    // revisited, to recolour its rows.
                    if ((Keys.Control | Keys.V) == e.KeyData ||
                        (Keys.Back | Keys.Space | Keys.MButton | Keys.LButton | Keys.Shift) == e.KeyData)
                    {
                        e.Handled = true;

                        // 貼り付け
                        grid.TerminalData_CellRangePaste();

                        // 開始Rowと終了Row
                        startRow = grid.Row;
                        int endRow = grid.RowSel;

                        // 開始Colと終了Col
                        startCol = grid.Col;
                        int endCol = grid.ColSel;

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
                                // A paste that does not cover column m_ACTION leaves every row
                                // colour as it was.
                                if ((int)ConstGridDefCamera.m_ACTION == col)
                                {
                                    string value = TryParseString(grid.GetData(row, col));
                                    this.SetEventGridBackColorByAction(row, value);
                                }
                            }
                        }
                    }
                    else if ((Keys.Control | Keys.C) == e.KeyData)
                    {
                        e.Handled = true;

                        // コピー
                        grid.CellRangeCopy();
                    }
                    else if (e.KeyData == Keys.Delete || (Keys.Control | Keys.X) == e.KeyData)
                    {
                        // Delete and Ctrl+X are allowed only on the event grid; on any other grid
                        // of the camera control they are swallowed.
                        if (grid.Name != this.m_Camera.gdEvent.Name)
                        {
                            e.Handled = true;
                            return;
                        }

                        // Every selected column is checked first, so one protected column anywhere
                        // in the selection blocks the whole delete.
                        CellRange crsel = grid.Selection;
                        for (int col = crsel.c1; col <= crsel.c2; col++)
                        {
                            switch (col)
                            {
                                // These five columns (0, 1, 2, 3 and 8) are never cleared by
                                // Delete or Ctrl+X.
                                case (int)ConstGridDefCamera.m_enable:
                                case (int)ConstGridDefCamera.m_NO:
                                case (int)ConstGridDefCamera.m_ACTION:
                                case (int)ConstGridDefCamera.m_NETWORK_CAMERA_INTERLOCK_NO:
                                case (int)ConstGridDefCamera.m_NETWORK_CAMERA_LINK_NAME:

                                    e.Handled = true;
                                    return;

                                default:
                                    // A selection that starts inside the fixed or frozen header
                                    // rows would clear header cells, so it is blocked as well.
                                    if (crsel.r1 < (grid.Rows.Fixed + grid.Rows.Frozen))
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                    break;
                            }
                        }

                        // The delete is left unhandled so the grid clears the cells; the flag is
                        // set only when g_ControlUpdateValue is on and at least one selected cell
                        // is non-empty, and the scan stops at the first such cell.
                        if (SSCommon.g_ControlUpdateValue)
                        {
                            for (int row = crsel.r1; row <= crsel.r2; row++)
                            {
                                for (int col = crsel.c1; col <= crsel.c2; col++)
                                {
                                    if (!string.IsNullOrEmpty(TryParseString(grid.GetData(row, col))))
                                    {
                                        g_EditFlag = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the class and method name instead of being rethrown
                // from the key event.
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 電気錠
        /// <summary>
        /// イベント-SetupEditorイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        public void Elect_m_Grid_SetupEditor(object sender, RowColEventArgs e)
        {
            // Runs each time an editor is prepared for a lock-grid cell; only text editors get the
            // custom menu, so combo-box cells keep their default behaviour.
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null)
                {
                    return;
                }

                if (grid.Editor is TextBox)
                {
                    // A new strip is built each time and replaces the editor's previous one at the
                    // end of this method.
                    ContextMenuStrip strip = new ContextMenuStrip();
                    strip.Items.Add(LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    strip.Items.Add(LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                    // The menu items are looked up by position: index 0 is copy and index 1 is
                    // paste, matching the order they were added.
                    strip.Items[0].Click += (object tmpsender, EventArgs tmpe) =>
                    {
                        grid.FinishEditing();
                        grid.CellRangeCopy();
                    };
                    // FinishEditing first commits the open editor's text, so the paste is not
                    // overwritten when the editor closes later.
                    strip.Items[1].Click += (object tmpsender, EventArgs tmpe) =>
                    {
                        grid.FinishEditing();
                        grid.TerminalData_CellRangePaste();

                        // 開始Rowと終了Row
                        int startRow = grid.Row;
                        // The same corner normalisation and per-cell AfterEdit replay as the
                        // keyboard paste, so pasting by menu and by keys leaves the same colours.
                        int endRow = grid.RowSel;

                        // 開始Colと終了Col
                        int startCol = grid.Col;
                        int endCol = grid.ColSel;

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

                        // 編集
                        for (int col = startCol; col <= endCol; col++)
                        {
                            for (int row = startRow; row <= endRow; row++)
                            {
                                this.Elect_m_Grid_AfterEdit(sender, new RowColEventArgs(row, col));
                            }
                        }
                    };
                    // Attaching the strip to the editor rather than the grid means it appears on
                    // right-click while a cell is being edited.
                    grid.Editor.ContextMenuStrip = strip;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Grid KeyDownイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キーイベント</param>
        private void Elect_m_Grid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // Back and Delete inside an open editor are left to the text box, so they edit its
                // text rather than clear cells.
                if (e.KeyCode == Keys.Back ||
                    e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // ModifierKeys is the live modifier state, so Alt+Enter is swallowed while Alt is
                // held, which keeps it from ending the edit.
                if (ModifierKeys == Keys.Alt)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        e.Handled = true;
                    }
                }
                // Same two paste shortcuts as Grid_KeyDown (Ctrl+V and Shift+Insert), caught here
                // while a cell editor is open.
                if ((Keys.Control | Keys.V) == e.KeyData ||
                    (Keys.Back | Keys.Space | Keys.MButton | Keys.LButton | Keys.Shift) == e.KeyData)
                {
                    e.Handled = true;
                    // Closes the editor before pasting so the range paste writes to the grid cells
                    // rather than into the editor.
                    grid.FinishEditing();
                    grid.TerminalData_CellRangePaste();

                    // 開始Rowと終了Row
                    int startRow = grid.Row;
                    int endRow = grid.RowSel;

                    // 開始Colと終了Col
                    int startCol = grid.Col;
                    int endCol = grid.ColSel;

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

                    // 編集
                    for (int col = startCol; col <= endCol; col++)
                    {
                        for (int row = startRow; row <= endRow; row++)
                        {
                            // Each cell in the pasted range gets the colour follow-up, in the same
                            // column-then-row order as the other paste paths.
                            this.Elect_m_Grid_AfterEdit(sender, new RowColEventArgs(row, col));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ValidateEditイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている</param>
        private void Elect_m_Grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            string tmpValue = string.Empty;
            string tmpNowValue = string.Empty;

            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // Read before the editor value is committed, so it still holds the old cell value
                // to compare against.
                tmpNowValue = TryParseString(grid.GetData(e.Row, e.Col));
                switch (e.Col)
                {
                    case (int)ConstGridDefElect.m_UNLOCK_KEY:
                        // The unlock-key column is edited through a combo box; if the editor is
                        // some other control, nothing is compared.
                        ComboBox m_cmbUnlockKey = grid.Editor as ComboBox;
                        if (m_cmbUnlockKey == null)
                        {
                            break;
                        }

                        // Compares the selected item's text, so picking the same item again does
                        // not raise the flag.
                        tmpValue = TryParseString(m_cmbUnlockKey.SelectedItem);
                        if (tmpValue != tmpNowValue)
                        {
                            g_EditFlag = true;
                        }
                        break;

                    case (int)ConstGridDefElect.m_UNLOCK_TIME:
                        // The unlock-time column uses a text editor; any text change, even to an
                        // equivalent number such as "05" for "5", counts as an edit.
                        TextBox m_txInt = grid.Editor as TextBox;
                        if (m_txInt == null)
                        {
                            break;
                        }

                        if (m_txInt.Text != tmpNowValue)
                        {
                            g_EditFlag = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// AfterEditイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        private void Elect_m_Grid_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Always works on m_Elect.m_Grid rather than the sender, so the paste loops in
                // this file can call it with any sender.
                CellRange tmpCellRange = m_Elect.m_Grid.GetCellRange(e.Row, e.Col);
                // Title-coloured cells are headers or section rows, not data, and get no
                // follow-up.
                if (tmpCellRange.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                    return;
                }

                // The terminal ID in column 3 of the same row selects which device the row
                // describes.
                string strDvCode = TryParseString(m_Elect.m_Grid.GetData(e.Row, (int)ConstGridDefElect.m_TERMINAL_ID));
                string strDevTypeValue = string.Empty;
                string strDevTypeKey = string.Empty;

                // An ID missing from TerminalBaseList leaves strDevTypeKey empty, and the row then
                // goes through the normal colour logic below.
                if (MainDataList.TerminalBaseList.ContainsKey(strDvCode))
                {
                    strDevTypeValue = TBDataListRead(
                        MainDataList.TerminalBaseList[strDvCode], "BI_DEVICE_TYPE");
                    strDevTypeKey = MainDataList.DeviceTypes[strDevTypeValue].KeyName;
                }

                // Rows for IP terminals, or for the one device-type key named here, are left
                // uncoloured because their editable state is set elsewhere.
                if (MainDataList.IPTerminalList.ContainsKey(strDvCode) || strDevTypeKey.Equals("IX-SOFT"))
                {
                    return;
                }

                switch (e.Col)
                {
                    case (int)ConstGridDefElect.m_UNLOCK_KEY:
                        string tmpValue = TryParseString(m_Elect.m_Grid.GetData(e.Row, e.Col));
                        // Maps the displayed unlock-key text back to its dictionary key in
                        // ComboBoxItems.UnlockSet.
                        string unlockSet = GetDicsStringKey(ComboBoxItems.UnlockSet, tmpValue);
                        tmpCellRange = m_Elect.m_Grid.GetCellRange(e.Row, (int)ConstGridDefElect.m_UNLOCK_TIME);
                        // Key "1" greys out the unlock-time cell of the same row; any other key,
                        // including an unmatched text, makes it editable.
                        if ("1" == unlockSet)
                        {
                            tmpCellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            tmpCellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region ネットワークカメラ
        /// <summary>
        /// Camera イベント-SetupEditorイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        public void Camera_gdEvent_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null)
                {
                    return;
                }

                // Camera-grid version of the editor context menu; the paste item recolours rows
                // through the action column instead of calling the lock AfterEdit.
                if (grid.Editor is TextBox)
                {
                    ContextMenuStrip strip = new ContextMenuStrip();
                    strip.Items.Add(LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    strip.Items.Add(LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                    strip.Items[0].Click += (object tmpsender, EventArgs tmpe) =>
                    {
                        grid.FinishEditing();
                        grid.CellRangeCopy();
                    };
                    strip.Items[1].Click += (object tmpsender, EventArgs tmpe) =>
                    {
                        grid.FinishEditing();
                        grid.TerminalData_CellRangePaste();

                        // 開始Rowと終了Row
                        int startRow = grid.Row;
                        int endRow = grid.RowSel;

                        // 開始Colと終了Col
                        int startCol = grid.Col;
                        int endCol = grid.ColSel;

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
                                // Only cells of the action column matter; each of them recolours
                                // its whole row from the pasted action text.
                                if ((int)ConstGridDefCamera.m_ACTION == col)
                                {
                                    string value = TryParseString(grid.GetData(row, col));
                                    this.SetEventGridBackColorByAction(row, value);
                                }
                            }
                        }
                    };
                    grid.Editor.ContextMenuStrip = strip;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Camera Grid KeyDownイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キーイベント</param>
        private void Camera_gdEvent_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // Back and Delete stay with the editor's own text editing, as in the lock grid.
                if (e.KeyCode == Keys.Back ||
                    e.KeyCode == Keys.Delete)
                {
                    return;
                }

                if (ModifierKeys == Keys.Alt)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        e.Handled = true;
                    }
                }
                // Same Ctrl+V / Shift+Insert detection as the lock grid, followed by the
                // action-column recolouring used by the camera paste paths.
                if ((Keys.Control | Keys.V) == e.KeyData ||
                    (Keys.Back | Keys.Space | Keys.MButton | Keys.LButton | Keys.Shift) == e.KeyData)
                {
                    e.Handled = true;
                    grid.FinishEditing();
                    grid.TerminalData_CellRangePaste();

                    // 開始Rowと終了Row
                    int startRow = grid.Row;
                    int endRow = grid.RowSel;

                    // 開始Colと終了Col
                    int startCol = grid.Col;
                    int endCol = grid.ColSel;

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
                            if ((int)ConstGridDefCamera.m_ACTION == col)
                            {
                                string value = TryParseString(grid.GetData(row, col));
                                this.SetEventGridBackColorByAction(row, value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// [登録]ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Camera_btnRegistEvent_Click(object sender, EventArgs e)
        {
            SQLiteConnection cn = null;
            try
            {
                // START and END log lines bracket the click; END is written in finally, so it also
                // appears after a cancel or an error.
                WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Assumes the display's form is hosted inside a Parent form; any other host makes
                // the cast throw, and the catch reports it.
                Parent parent = (Parent)this.FindForm().ParentForm;
                // The connection is opened before the save check because both IsFinishSave and the
                // registration dialog use it.
                cn = SQLCommon.OpenDataBese(true);
                // Cancel from the unsaved-changes check stops here, and finally still closes the
                // connection.
                if (DialogResult.Cancel == parent.IsFinishSave(cn))
                {
                    return;
                }

                // The dialog gets the open connection and the current terminal number; its
                // CameraEventList is read only after OK.
                using (NetworkCameraEventRegistration dialog
                    = new NetworkCameraEventRegistration(cn, g_TerminalNumber))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::OK");

                        // 端末情報を再取得する
                        TerminalDataList tmpTerminalDataList = new TerminalDataList();
                        // Builds a new list and fills it from the database, so
                        // MainDataList.TerminalList is replaced as a whole rather than patched.
                        SettingDataInit(ref tmpTerminalDataList);
                        IsDBDataAllRead(cn, g_TerminalNumber, ref tmpTerminalDataList, false, null);
                        // This assignment happens before the dialog's entries are appended to
                        // tmpTerminalDataList below.
                        MainDataList.TerminalList = tmpTerminalDataList;

                        Dictionary<int, List<string>> cameraList = dialog.CameraEventList;
                        // With an empty result the reloaded list is kept but the grid is not
                        // cleared and the edit flag is not raised.
                        if (0 < cameraList.Count)
                        {
                            foreach (int key in cameraList.Keys)
                            {
                                // Each entry's key is the collection count at the moment of
                                // adding, so with 3 existing entries two new ones get keys 3 and
                                // 4; the dialog's own keys are not used.
                                tmpTerminalDataList.NwCameraInterLock.Add(
                                    tmpTerminalDataList.NwCameraInterLock.Count, cameraList[key]);
                            }
                            // The camera event view is cleared and the edit flag raised, so the
                            // appended entries are held as unsaved changes.
                            this.ClearTerminalNwCameraEventData();
                            g_EditFlag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every exit path, including the cancel return, so the connection opened
                // above never stays open.
                SQLCommon.CloseDataBese(ref cn);
                WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 行イベント-検索開始ファイル表示モード編集用コンボボックス変更完了イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        private void Camera_cmbOnGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                ComboBox cmb = grid.Editor as ComboBox;
                if (cmb == null)
                {
                    return;
                }

                // Compares the combo text with the cell value at the grid's current Row and Col
                // rather than e.Row and e.Col; the flag is raised only when g_ControlUpdateValue
                // is on.
                string tmpValue = cmb.Text;
                string tmpKeyValue = TryParseString(grid.GetData(grid.Row, grid.Col));
                if (tmpValue != tmpKeyValue && g_ControlUpdateValue)
                {
                    g_EditFlag = true;
                }

            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 行イベント-動作制御セレクトドロップダウン変更イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Camera_cmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = sender as ComboBox;
                if (combo == null)
                {
                    return;
                }

                // Colours the event grid's current row, on the basis that the combo being changed
                // is that row's action editor.
                this.SetEventGridBackColorByAction(this.m_Camera.gdEvent.Row, combo.Text);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region Grid関連
        /// <summary>
        /// Gridイベント-ValidateEditイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        private void Camera_gdEvent_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            string tmpNowValue = string.Empty;
            string tmpValue = string.Empty;
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // Only the four free-text columns (5, 6, 7 and 9) are compared here; combo columns
                // go through Camera_cmbOnGrid_ValidateEdit.
                switch (e.Col)
                {
                    case (int)ConstGridDefCamera.m_DATABASE_DATA_DISPLAY_MODE:
                    case (int)ConstGridDefCamera.m_Password:
                    case (int)ConstGridDefCamera.m_CALL_TERMINAL:
                    case (int)ConstGridDefCamera.m_REMARKS:
                        TextBox txInt = grid.Editor as TextBox;
                        if (txInt == null)
                        {
                            break;
                        }

                        // Old value taken from the cell before the edit is committed; unlike the
                        // other camera handlers, this flag does not depend on
                        // g_ControlUpdateValue.
                        tmpNowValue = TryParseString(grid.GetData(e.Row, e.Col));

                        if (txInt.Text != tmpNowValue)
                        {
                            g_EditFlag = true;
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Gridイベント-Clickイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Camera_gdEvent_Click(object sender, EventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // MouseRow and MouseCol give the cell under the pointer; a click outside any cell
                // gives a negative value.
                int tmpRow = grid.MouseRow;
                int tmpCol = grid.MouseCol;
                // Row 0 is the header row, so only clicks on data rows inside a column go on.
                if (tmpRow < 1 ||
                    tmpCol < 0)
                {
                    return;
                }

                // Title-coloured cells are ignored, except in the link-name column, which opens
                // the terminal picker even when coloured as a title.
                if (grid.GetCellRange(tmpRow, tmpCol).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                {
                    if (tmpCol != (int)ConstGridDefCamera.m_NETWORK_CAMERA_LINK_NAME)
                    {
                        return;
                    }
                }

                // A click on the link-name column (8) writes the chosen terminal into the
                // call-terminal column (7) of the same row.
                if (tmpCol == (int)ConstGridDefCamera.m_NETWORK_CAMERA_LINK_NAME)
                {
                    this.SelectCameraCallTerminal(tmpRow, (int)ConstGridDefCamera.m_CALL_TERMINAL);
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Grid ＯｗｎｅｒＤｒａｗＣｅｌｌイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">行と列インデックスが含まれている </param>
        private void Camera_gdEvent_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // Header rows keep their text; only data rows are masked.
                if (e.Row >= grid.Rows.Fixed)
                {
                    if ((int)ConstGridDefCamera.m_Password == e.Col)
                    {
                        // Replaces each character with '*', so a 6-character password draws as
                        // "******"; only the drawn text changes, not the stored cell data.
                        e.Text = new string('*', e.Text.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// ネットワークカメラで呼出対象の端末を選ぶ
        /// </summary>
        /// <param name="row">選択された行番号</param>
        /// <param name="col">選択された列番号</param>
        private void SelectCameraCallTerminal(int row, int col)
        {
            BaseGrid targetGrid = this.m_Camera.gdEvent;
            SQLiteConnection blockSkipConnect = null;
            try
            {
                CellRange tmpCellRange = targetGrid.GetCellRange(row, col);
                // A call-terminal cell coloured as uneditable (its row's action is not key "2")
                // opens no dialog.
                if (SSConst.m_ColorUnEditable == tmpCellRange.StyleDisplay.BackColor)
                {
                    return;
                }

                // A read connection is opened only for the dialog and closed in finally, including
                // when the dialog is cancelled.
                blockSkipConnect = SQLCommon.ROpenDataBese();
                TerminalSelectMode mode = TerminalSelectMode.TerminalALL_AreaMaster;
                using (TerminalSelect dialog = new TerminalSelect(blockSkipConnect, mode))
                {
                    // The current cell value is passed in so the dialog opens with that terminal
                    // selected.
                    string oldTerminalId = TryParseString(targetGrid.GetData(row, col));
                    dialog.SelectDevice = oldTerminalId;
                    DialogResult ans = dialog.ShowDialog();
                    if (DialogResult.OK != ans)
                    {
                        return;
                    }
                    string newTerminalId = dialog.SelectDevice;
                    // Choosing the same terminal again writes nothing and leaves the edit flag
                    // alone.
                    if (newTerminalId != oldTerminalId)
                    {
                        targetGrid.SetData(row, col, newTerminalId);
                        // The cell is updated either way; only the edit flag depends on
                        // g_ControlUpdateValue.
                        if (SSCommon.g_ControlUpdateValue)
                        {
                            g_EditFlag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Also reached when the uneditable check returns early before any connection was
                // opened.
                SQLCommon.CloseDataBese(ref blockSkipConnect);
            }
        }

        /// <summary>
        /// 下の「ネットワークカメラ連動情報「（３段目のリスト）」で
        /// 動作制御欄の値を対応した行の動作制御以降の列を背景色を変えます。
        /// </summary>
        /// <param name="row">データ取得対象のデータの行番号</param>
        /// <param name="strActionValue">変更された動作制御欄の値</param>
        private void SetEventGridBackColorByAction(int row, string strActionValue)
        {
            try
            {
                BaseGrid targetGrid = this.m_Camera.gdEvent;
                // Turns the displayed action text back into its key in
                // ComboBoxItems.NwCameraSelectAction.
                string key = GetDicsStringKey(ComboBoxItems.NwCameraSelectAction, strActionValue);
                Color backColor = SSConst.m_ColorEditable;
                // Only action key "2" makes the following columns editable; any other key,
                // including text with no match, makes them uneditable.
                if ("2" != key)
                {
                    backColor = SSConst.m_ColorUnEditable;
                }
                // Columns 5 through 10 are set in one pass, for example action key "2" on row 3
                // paints six cells of row 3 with the editable colour.
                for (int col = 5; col <= 10; col++)
                {
                    targetGrid.GetCellRange(row, col).StyleNew.BackColor = backColor;
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Logged and then rethrown, so each caller's catch reports the failure through
                // MessageError.
                throw;
            }
        }
    }
}
