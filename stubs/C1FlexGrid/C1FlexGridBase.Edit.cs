// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): mouse, keyboard, clipboard and
// in-place editing (a text box, a drop-down list for DataMap cells, a caller's editor control,
// check boxes for bool cells).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        private Control editor;
        private int editRow = -1, editCol = -1;
        private List<object> editKeys;
        private int editStartIndex;
        private TextBox textEditor;
        private ComboBox listEditor;
        private bool closing;
        private int resizeIndex = -1, resizeFrom, resizeSize;
        private bool resizeRow, selecting, resized;

        /// <summary>The control editing the current cell, or null when no cell is being edited.</summary>
        public Control Editor => editor;

        private bool CanEdit(int r, int c) => AllowEditing && r >= Rows.Fixed && c >= Cols.Fixed && r < Rows.Count && c < Cols.Count
            && Rows[r].AllowEditing && Cols[c].AllowEditing && Rows[r].Visible && Cols[c].Visible;

        private bool HasList(int r, int c)
        {
            CellStyle s = GetStyleDisplay(r, c);
            return s.DataType != typeof(bool) && (s.Editor is ComboBox || (s.Editor == null && s.DataMap != null));
        }

        #region editing
        /// <summary>Opens the cell's editor: BeforeEdit (may cancel), the editor filled with the value, SetupEditor.</summary>
        private bool BeginEdit(int r, int c, char first, bool dropDown)
        {
            if (editor != null && !FinishEditing()) return false;
            CellRange m = GetMergedRange(r, c);
            r = m.TopRow; c = m.LeftCol;
            if (!CanEdit(r, c) || GetCellCheck(r, c) != CheckEnum.None) return false;
            var be = new RowColEventArgs(r, c);
            OnBeforeEdit(be);
            if (be.Cancel) return false;

            CellStyle s = GetStyleDisplay(r, c);
            Control ed = s.Editor;
            if (ed == null && s.DataMap != null)
            {
                if (listEditor == null) listEditor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
                ed = listEditor;
                editKeys = s.DataMap.Keys.Cast<object>().ToList();
                listEditor.Items.Clear();
                foreach (object k in editKeys) listEditor.Items.Add(Convert.ToString(s.DataMap[k]));
                listEditor.SelectedIndex = editKeys.FindIndex(k => KeyEquals(k, GetData(r, c)));
            }
            else if (ed == null)
            {
                if (textEditor == null) textEditor = new TextBox { BorderStyle = BorderStyle.None, Visible = false };
                ed = textEditor;
                textEditor.Text = Convert.ToString(GetData(r, c));
                textEditor.SelectAll();
            }
            else if (ed is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                string text = GetDataDisplay(r, c);
                cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(i => Convert.ToString(i) == text);
            }
            else ed.Text = GetDataDisplay(r, c);
            ed.Font = s.Font;
            editRow = r; editCol = c; editor = ed;
            editStartIndex = (ed as ComboBox)?.SelectedIndex ?? -1;
            OnSetupEditor(new RowColEventArgs(r, c));

            if (ed.Parent != this) Controls.Add(ed);
            ShowCell(r, c);
            PlaceEditor();
            ed.KeyDown += EditorKeyDown;
            ed.KeyPress += EditorKeyPress;
            ed.Leave += EditorLeave;
            if (ed is ComboBox box) box.DropDownClosed += EditorDropDownClosed;
            ed.Visible = true;
            ed.BringToFront();
            ed.Focus();
            if (first != '\0')
            {
                var kp = new KeyPressEditEventArgs(r, c, first);
                OnKeyPressEdit(kp);
                if (!kp.Handled && ed is TextBoxBase tb) { tb.Text = first.ToString(); tb.SelectionStart = 1; }
            }
            if (dropDown && ed is ComboBox list) list.DroppedDown = true;
            Invalidate();
            return true;
        }

        private void PlaceEditor()
        {
            if (editor == null || editRow >= Rows.Count || editCol >= Cols.Count) return;
            CalcLayout();
            var rc = Rectangle.Intersect(RangeRect(GetMergedRange(editRow, editCol)), cellArea);
            if (editor is TextBoxBase) rc = Rectangle.FromLTRB(rc.Left + 2, rc.Top + Math.Max(1, (rc.Height - editor.PreferredSize.Height) / 2), rc.Right - 2, rc.Bottom - 1);
            editor.Bounds = rc;
        }

        public bool FinishEditing() => FinishEditing(false);

        /// <summary>
        /// Ends editing. Unless cancelled: ValidateEdit (may keep the editor open), the value
        /// stored (converted to the cell's DataType) when it changed, then AfterEdit.
        /// </summary>
        public bool FinishEditing(bool cancel)
        {
            if (editor == null || closing) return true;
            int r = editRow, c = editCol;
            closing = true;
            try
            {
                if (!cancel)
                {
                    var ve = new ValidateEditEventArgs(r, c);
                    OnValidateEdit(ve);
                    if (ve.Cancel) return false;
                }
                bool ok = !cancel;
                object value = ok ? EditorValue(r, c, out ok) : null;
                Control ed = editor;
                ed.KeyDown -= EditorKeyDown;
                ed.KeyPress -= EditorKeyPress;
                ed.Leave -= EditorLeave;
                if (ed is ComboBox box) box.DropDownClosed -= EditorDropDownClosed;
                bool hadFocus = ed.ContainsFocus;
                editor = null;
                ed.Visible = false;
                if (hadFocus) Focus();
                if (ok && !Equals(value, GetData(r, c))) SetData(r, c, value, false);
                Invalidate();
                if (!cancel) OnAfterEdit(new RowColEventArgs(r, c));
                return true;
            }
            finally { closing = false; }
        }

        /// <summary>The editor's value as cell data: the DataMap key of the chosen entry, or the text converted to the DataType.</summary>
        private object EditorValue(int r, int c, out bool ok)
        {
            ok = true;
            CellStyle s = GetStyleDisplay(r, c);
            if (editor == listEditor)
            {
                int i = listEditor.SelectedIndex;
                ok = i >= 0;
                return ok ? editKeys[i] : null;
            }
            string text = editor is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDownList
                ? Convert.ToString(cb.SelectedItem ?? cb.Text) : editor.Text;
            if (s.DataMap != null)
                foreach (DictionaryEntry de in s.DataMap)
                    if (Convert.ToString(de.Value) == text) return de.Key;
            return Coerce(text, s.DataType, out ok);
        }

        /// <summary>Enter, Tab, Escape (and Up/Down in a text box) end the edit before the editor or the form acts on them.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (editor != null && editor.ContainsFocus && EditorKey(editor, keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool EditorKey(Control ed, Keys keyData)
        {
            Keys code = keyData & Keys.KeyCode;
            bool text = ed is TextBoxBase;
            if (!(code == Keys.Enter || code == Keys.Tab || code == Keys.Escape || (text && (code == Keys.Up || code == Keys.Down)))
                || (code != Keys.Tab && ((ed as ComboBox)?.DroppedDown ?? false)))
                return false;
            var ke = new KeyEditEventArgs(editRow, editCol, keyData);
            OnKeyDownEdit(ke);
            if (ke.Handled || editor == null) return true;
            switch (code)
            {
                case Keys.Escape: FinishEditing(true); break;
                case Keys.Enter: if (FinishEditing()) MoveCursor(1, 0, false); break;
                case Keys.Tab: if (FinishEditing()) TabMove((keyData & Keys.Shift) != 0); break;
                default: if (FinishEditing()) MoveCursor(code == Keys.Up ? -1 : 1, 0, false); break;
            }
            return true;
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            var ke = new KeyEditEventArgs(editRow, editCol, e.KeyData);
            OnKeyDownEdit(ke);
            if (ke.Handled) e.Handled = e.SuppressKeyPress = true;
        }

        private void EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t' || e.KeyChar == (char)27) { e.Handled = true; return; }
            if (editor == null) return;
            var kp = new KeyPressEditEventArgs(editRow, editCol, e.KeyChar);
            OnKeyPressEdit(kp);
            if (kp.Handled) e.Handled = true;
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            if (editor == sender && !closing) FinishEditing();
        }

        private void EditorDropDownClosed(object sender, EventArgs e)
        {
            if (editor == sender && ((ComboBox)sender).SelectedIndex != editStartIndex)
                BeginInvoke((Action)(() => { if (editor == sender) FinishEditing(); }));
        }

        /// <summary>
        /// A check box click or Space: BeforeEdit (may cancel), ValidateEdit with the new state while the
        /// cell still holds the old one (may cancel), the state flipped, CellChecked, AfterEdit.
        /// </summary>
        private void ToggleCheck(int r, int c)
        {
            if (!CanEdit(r, c)) return;
            var be = new RowColEventArgs(r, c);
            OnBeforeEdit(be);
            if (be.Cancel) return;
            var ve = new ValidateEditEventArgs(r, c, GetCellCheck(r, c) == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
            OnValidateEdit(ve);
            if (ve.Cancel) return;
            SetCellCheck(r, c, ve.Checkbox);
            OnCellChecked(new RowColEventArgs(r, c));
            OnAfterEdit(new RowColEventArgs(r, c));
        }
        #endregion

        #region keyboard
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: case Keys.Enter:
                    return true;
                case Keys.Tab:
                    return KeyActionTab != KeyActionEnum.None && (keyData & (Keys.Control | Keys.Alt)) == 0;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Rows.Count == 0 || Cols.Count == 0) return;
            bool shift = e.Shift;
            Keys key = e.KeyData;
            int page = Math.Max(1, (cellArea.Height - fixedHeight) / Math.Max(1, Rows.DefaultSize));
            switch (e.KeyCode)
            {
                case Keys.Up: MoveCursor(-1, 0, shift); break;
                case Keys.Down when e.Alt: BeginEdit(row, col, '\0', true); break;
                case Keys.Down: MoveCursor(1, 0, shift); break;
                case Keys.Left: MoveCursor(0, -1, shift); break;
                case Keys.Right: MoveCursor(0, 1, shift); break;
                case Keys.PageUp: MoveCursor(-page, 0, shift); break;
                case Keys.PageDown: MoveCursor(page, 0, shift); break;
                case Keys.Home: MoveCursor(e.Control ? -Rows.Count : 0, -Cols.Count, shift); break;
                case Keys.End: MoveCursor(e.Control ? Rows.Count : 0, Cols.Count, shift); break;
                case Keys.Enter: MoveCursor(1, 0, false); break;
                case Keys.Tab: TabMove(shift); break;
                case Keys.F2: BeginEdit(row, col, '\0', false); break;
                case Keys.F4: BeginEdit(row, col, '\0', true); break;
                default:
                    if (!AutoClipboard) return;
                    if (key == (Keys.Control | Keys.C) || key == (Keys.Control | Keys.Insert)) Copy();
                    else if (key == (Keys.Control | Keys.V) || key == (Keys.Shift | Keys.Insert)) Paste();
                    else if (key == (Keys.Control | Keys.X) || key == (Keys.Shift | Keys.Delete)) { Copy(); ClearSelection(); }
                    else if (key == Keys.Delete) ClearSelection();
                    else return;
                    break;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || row < Rows.Fixed || col < Cols.Fixed) return;
            if (GetCellCheck(row, col) != CheckEnum.None) { if (e.KeyChar == ' ') ToggleCheck(row, col); }
            else BeginEdit(row, col, e.KeyChar, false);
            e.Handled = true;
        }

        /// <summary>Moves the cursor by rows/columns over visible ones, or extends the selection.</summary>
        private void MoveCursor(int dr, int dc, bool extend)
        {
            int r = Step(extend ? rowSel : row, dr, Rows.Fixed, Rows.Count, i => Rows[i].Visible);
            int c = Step(extend ? colSel : col, dc, Cols.Fixed, Cols.Count, i => Cols[i].Visible);
            if (extend) SetSelection(row, col, r, c, false);
            else Select(r, c, false);
            ShowCell(r, c);
        }

        private static int Step(int from, int delta, int min, int count, Func<int, bool> visible)
        {
            int pos = Math.Max(from, min);
            for (int i = pos, step = Math.Sign(delta), left = Math.Abs(delta); left > 0; )
            {
                i += step;
                if (i < min || i >= count) break;
                if (visible(i)) { pos = i; left--; }
            }
            return pos;
        }

        /// <summary>Tab: the next (Shift: previous) column, wrapping to the next row; past the last cell the focus leaves when KeyActionTab is MoveAcrossOut.</summary>
        private void TabMove(bool back)
        {
            int d = back ? -1 : 1;
            int c = Step(col, d, Cols.Fixed, Cols.Count, i => Cols[i].Visible);
            if (c != col || col < Cols.Fixed) { Select(Math.Max(row, Rows.Fixed), c, true); return; }
            int r = Step(row, d, Rows.Fixed, Rows.Count, i => Rows[i].Visible);
            if (r != row) { Select(r, Step(back ? Cols.Count : Cols.Fixed - 1, d, Cols.Fixed, Cols.Count, i => Cols[i].Visible), true); return; }
            if (KeyActionTab == KeyActionEnum.MoveAcrossOut) Parent?.SelectNextControl(this, !back, true, true, true);
        }
        #endregion

        #region clipboard
        private IEnumerable<int> VisibleRange(int a, int b, bool rows) =>
            Enumerable.Range(Math.Min(a, b), Math.Abs(a - b) + 1).Where(i => rows ? Rows[i].Visible : Cols[i].Visible);

        /// <summary>The selection's text, tab between cells and a line per row.</summary>
        private void Copy()
        {
            if (row < 0 || col < 0) return;
            var sb = new StringBuilder();
            foreach (int r in VisibleRange(row, rowSel, true))
                sb.Append(string.Join("\t", VisibleRange(col, colSel, false).Select(c => GetDataDisplay(r, c)))).Append("\r\n");
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>Clipboard text into the cells from the selection's top-left, skipping cells that can't be edited or whose BeforeEdit cancels.</summary>
        private void Paste()
        {
            if (row < 0 || col < 0 || !Clipboard.ContainsText()) return;
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            int r = Math.Min(row, rowSel);
            foreach (string line in lines)
            {
                while (r < Rows.Count && !Rows[r].Visible) r++;
                if (r >= Rows.Count) break;
                int c = Math.Min(col, colSel);
                foreach (string text in line.Split('\t'))
                {
                    while (c < Cols.Count && !Cols[c].Visible) c++;
                    if (c >= Cols.Count) break;
                    SetByUser(r, c, text);
                    c++;
                }
                r++;
            }
        }

        private void ClearSelection()
        {
            if (row < 0 || col < 0) return;
            foreach (int r in VisibleRange(row, rowSel, true))
                foreach (int c in VisibleRange(col, colSel, false))
                    if (GetCellCheck(r, c) == CheckEnum.None) SetByUser(r, c, null);
        }

        private void SetByUser(int r, int c, string text)
        {
            if (!CanEdit(r, c)) return;
            var be = new RowColEventArgs(r, c);
            OnBeforeEdit(be);
            if (be.Cancel) return;
            IDictionary map = GetStyleDisplay(r, c).DataMap;
            object value = text;
            if (map != null && text != null)
                foreach (DictionaryEntry de in map)
                    if (Convert.ToString(de.Value) == text) { value = de.Key; break; }
            SetData(r, c, value);
        }
        #endregion

        #region mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (editor != null && !FinishEditing()) return;
            if (!Focused) Focus();
            var bm = new BeforeMouseDownEventArgs(e);
            OnBeforeMouseDown(bm);
            HitTestInfo ht = HitTest(e.X, e.Y);
            MouseRow = ht.Row; MouseCol = ht.Column;
            resized = false;
            if (!bm.Cancel && e.Button == MouseButtons.Left && ht.Row >= 0 && ht.Column >= 0)
            {
                int r = ht.Row, c = ht.Column;
                switch (ht.Type)
                {
                    case HitTestTypeEnum.ColumnResize:
                    case HitTestTypeEnum.RowResize:
                        resizeRow = ht.Type == HitTestTypeEnum.RowResize;
                        if (resizeRow ? Rows[r].AllowResizing : Cols[c].AllowResizing)
                        {
                            resizeIndex = resizeRow ? r : c;
                            resizeFrom = resizeRow ? e.Y : e.X;
                            resizeSize = resizeRow ? Rows[r].Height : Cols[c].Width;
                        }
                        break;
                    case HitTestTypeEnum.Checkbox:
                        Select(r, c, true);
                        ToggleCheck(r, c);
                        break;
                    case HitTestTypeEnum.Cell:
                        bool current = GetMergedRange(r, c).Contains(row, col);
                        if ((ModifierKeys & Keys.Shift) != 0 && row >= 0) SetSelection(row, col, r, c, true);
                        else Select(r, c, true);
                        selecting = true;
                        if (current && e.Clicks == 1) BeginEdit(r, c, '\0', HasList(r, c));
                        break;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (resizeIndex >= 0)
            {
                int size = Math.Max(1, resizeSize + (resizeRow ? e.Y : e.X) - resizeFrom);
                if (resizeRow) Rows[resizeIndex].Height = size; else Cols[resizeIndex].Width = size;
                resized = true;
            }
            else
            {
                HitTestInfo ht = HitTest(e.X, e.Y);
                MouseRow = ht.Row; MouseCol = ht.Column;
                Cursor = ht.Type == HitTestTypeEnum.ColumnResize ? Cursors.VSplit : ht.Type == HitTestTypeEnum.RowResize ? Cursors.HSplit : Cursors.Default;
                if (selecting && e.Button == MouseButtons.Left && ht.Row >= Rows.Fixed && ht.Column >= Cols.Fixed)
                    SetSelection(row, col, ht.Row, ht.Column, true);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            selecting = false;
            if (resizeIndex >= 0)
            {
                int i = resizeIndex;
                resizeIndex = -1;
                // Only a column resize raises an event here (AfterResizeColumn), and only when the
                // mouse actually moved. C1FlexGrid also has BeforeResizeColumn, BeforeResizeRow
                // and AfterResizeRow events, which this stub never raises.
                if (!resizeRow && resized) OnAfterResizeColumn(new RowColEventArgs(-1, i));
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            HitTestInfo ht = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && !resized && ht.Type == HitTestTypeEnum.ColumnHeader && ht.Row == Rows.Fixed - 1)
                HeaderSort(ht.Column);
            base.OnMouseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            HitTestInfo ht = HitTest();
            if (editor == null && ht.Type == HitTestTypeEnum.Cell && ht.Row == row && ht.Column == col)
                BeginEdit(row, col, '\0', HasList(row, col));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vbar.Visible) TopRow -= e.Delta / 40;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion
    }
}
