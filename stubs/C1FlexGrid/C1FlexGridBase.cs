// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): the grid's data, styles, merging,
// selection and sorting. Painting is in C1FlexGridBase.Paint.cs, mouse, keys and editing in
// C1FlexGridBase.Edit.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RowT = C1.Win.C1FlexGrid.Row;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A grid of cells with fixed (header) rows and columns, styles, merging and in-place editing.</summary>
    public partial class C1FlexGridBase : Control, ISupportInitialize
    {
        private int row = -1, col = -1, rowSel = -1, colSel = -1;
        /// <summary>True once the code or the user put the cursor somewhere (even at -1).</summary>
        private bool cursorSet;
        private bool redraw = true;

        public C1FlexGridBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Styles = new CellStyleCollection(this);
            Styles.Normal.Border.Color = Color.Silver;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            MergedRanges = new CellRangeCollection(this);
            InitScrollBars();
        }

        #region properties
        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }
        public CellRangeCollection MergedRanges { get; }
        public bool AllowEditing { get; set; } = true;
        public AllowMergingEnum AllowMerging { get => merging; set { merging = value; Invalidate(); } }
        public AllowMergingEnum AllowMergingFixed { get => mergingFixed; set { mergingFixed = value; Invalidate(); } }
        private AllowMergingEnum merging, mergingFixed;
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowSortingEnum AllowSorting { get; set; } = AllowSortingEnum.SingleColumn;
        public bool AutoClipboard { get; set; }
        public bool AutoResize { get; set; }
        public DrawModeEnum DrawMode { get => drawMode; set { drawMode = value; Invalidate(); } }
        private DrawModeEnum drawMode;
        public DragModeEnum DragMode { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
        /// <summary>Designer layout text; kept as given, not interpreted.</summary>
        public string ColumnInfo { get; set; }
        /// <summary>Designer style text; kept as given, not interpreted.</summary>
        public string StyleInfo { get; set; }
        public Column SortColumn { get; private set; }

        /// <summary>False suspends painting (BeginUpdate); true paints again.</summary>
        public bool Redraw
        {
            get => redraw;
            set { redraw = value; if (value) StructureChanged(); }
        }

        public void BeginUpdate() => Redraw = false;
        public void EndUpdate() => Redraw = true;
        public void BeginInit() { }
        public void EndInit() => StructureChanged();
        #endregion

        #region cell data
        public object this[int row, int col] { get => GetData(row, col); set => SetData(row, col, value); }
        public object this[int row, string colName] { get => GetData(row, colName); set => SetData(row, colName, value); }

        private Cell CellAt(int r, int c, bool create) => Rows[r].GetCell(Cols[c], create);

        public object GetData(int row, int col) => CellAt(row, col, false)?.Data;
        public object GetData(int row, string colName) => GetData(row, Cols[colName].Index);

        /// <summary>The text a cell shows: its data, or the DataMap's value for it.</summary>
        public string GetDataDisplay(int row, int col)
        {
            object d = GetData(row, col);
            IDictionary map = GetStyleDisplay(row, col).DataMap;
            if (map != null && d != null)
                foreach (DictionaryEntry de in map)
                    if (KeyEquals(de.Key, d)) return Convert.ToString(de.Value);
            // Only a DataMap entry changes the text here; the style's Format string is never
            // applied, and the value goes through Convert.ToString. The library formats the value
            // with that string (such as "N2") when a style sets one.
            return d == null ? string.Empty : Convert.ToString(d);
        }

        public bool SetData(int row, int col, object value) => SetData(row, col, value, true);

        /// <summary>Stores a value, converted to the cell's DataType when <paramref name="coerce"/> is set and it converts; raises CellChanged.</summary>
        public bool SetData(int row, int col, object value, bool coerce)
        {
            if (coerce) value = Coerce(value, GetStyleDisplay(row, col).DataType, out _);
            CellAt(row, col, true).Data = value;
            Invalidate();
            OnCellChanged(new RowColEventArgs(row, col));
            // This always returns true here, even when Coerce could not convert the value and the
            // unconverted value was stored. The library's SetData returns false when the value
            // can't be converted to the cell's DataType.
            return true;
        }

        public bool SetData(int row, string colName, object value) => SetData(row, Cols[colName].Index, value);
        public void SetData(CellRange range, object value) => range.Data = value;

        internal static object Coerce(object value, Type type, out bool ok)
        {
            ok = true;
            if (value == null || value is DBNull || type == null || type.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && type != typeof(string)) return null;
            try { return Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
            catch (Exception) { ok = false; return value; }
        }

        internal static bool KeyEquals(object a, object b) =>
            Equals(a, b) || (a != null && b != null && Convert.ToString(a) == Convert.ToString(b));

        public object GetUserData(int row, int col) => CellAt(row, col, false)?.UserData;
        public void SetUserData(int row, int col, object value) => CellAt(row, col, true).UserData = value;
        public object GetUserData(int row, string colName) => GetUserData(row, Cols[colName].Index);
        public void SetUserData(int row, string colName, object value) => SetUserData(row, Cols[colName].Index, value);

        public Image GetCellImage(int row, int col) => CellAt(row, col, false)?.Image;
        public void SetCellImage(int row, int col, Image image)
        {
            CellAt(row, col, true).Image = image;
            Invalidate();
        }

        /// <summary>Check box state: from the data for a bool cell, else the state set on the cell.</summary>
        public CheckEnum GetCellCheck(int row, int col)
        {
            if (GetStyleDisplay(row, col).DataType == typeof(bool))
                return GetData(row, col) is bool b && b ? CheckEnum.Checked : CheckEnum.Unchecked;
            return CellAt(row, col, false)?.Check ?? CheckEnum.None;
        }

        public void SetCellCheck(int row, int col, CheckEnum check)
        {
            if (GetStyleDisplay(row, col).DataType == typeof(bool))
            {
                SetData(row, col, check == CheckEnum.Checked);
                return;
            }
            CellAt(row, col, true).Check = check;
            Invalidate();
        }

        public CellRange GetCellRange(int row, int col) => new CellRange(this, row, col, row, col);
        public CellRange GetCellRange(int r1, int c1, int r2, int c2) => new CellRange(this, r1, c1, r2, c2);

        public void RemoveItem(int row) => Rows.Remove(row);

        public void Clear() => Clear(ClearFlags.All);
        public void Clear(ClearFlags flags) => Clear(flags, GetCellRange(0, 0, Rows.Count - 1, Cols.Count - 1));
        public void Clear(ClearFlags flags, int row, int col) => Clear(flags, GetCellRange(row, col));
        public void Clear(ClearFlags flags, int r1, int c1, int r2, int c2) => Clear(flags, GetCellRange(r1, c1, r2, c2));

        /// <summary>Empties the content (data, image, check), the user data and/or the own styles of the range's cells.</summary>
        public void Clear(ClearFlags flags, CellRange range)
        {
            for (int r = Math.Max(0, range.TopRow); r <= range.BottomRow && r < Rows.Count; r++)
            {
                if (Rows[r].cells == null) continue;
                foreach (var kv in Rows[r].cells)
                {
                    if (!range.ContainsCol(kv.Key.Index)) continue;
                    Cell cell = kv.Value;
                    if ((flags & ClearFlags.Content) != 0) { cell.Data = null; cell.Image = null; cell.Check = CheckEnum.None; }
                    if ((flags & ClearFlags.UserData) != 0) cell.UserData = null;
                    if ((flags & ClearFlags.Style) != 0) cell.Style = null;
                }
            }
            Invalidate();
        }
        #endregion

        #region styles
        public CellStyle GetCellStyle(int row, int col) => CellAt(row, col, false)?.Style;

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            CellAt(row, col, true).Style = style;
            Invalidate();
        }

        /// <summary>Gives the cell the named style (added if the grid has none of that name).</summary>
        public void SetCellStyle(int row, int col, string styleName) =>
            SetCellStyle(row, col, Styles[styleName] ?? Styles.Add(styleName));

        internal CellStyle CellStyleNew(int row, int col)
        {
            Cell cell = CellAt(row, col, true);
            if (cell.Style == null) cell.Style = new CellStyle(this, null, Styles.Normal);
            else if (cell.Style.Shared) cell.Style = cell.Style.Copy();
            return cell.Style;
        }

        internal bool IsFixed(int row, int col) => row < Rows.Fixed || col < Cols.Fixed;

        /// <summary>
        /// The style a cell is shown with: Normal (Fixed for header cells), then the column's style
        /// (not in fixed rows), the row's style (not in fixed columns) and the cell's own style. A
        /// column's DataMap wins over row and cell maps.
        /// </summary>
        internal CellStyle GetStyleDisplay(int row, int col)
        {
            bool fixedRow = row < Rows.Fixed, fixedCol = col < Cols.Fixed;
            Column c = Cols[col];
            RowT r = Rows[row];
            var s = new CellStyle(null, null, fixedRow || fixedCol ? Styles.Fixed : Styles.Normal);
            if (!fixedRow) s.MergeFrom(c.style);
            if (!fixedCol) s.MergeFrom(r.style);
            s.MergeFrom(r.GetCell(c, false)?.Style);
            if (fixedRow && c.alignFixed.HasValue) s.TextAlign = c.alignFixed.Value;
            if (!fixedRow && c.style != null && c.style.Has(CellStyle.P.Map)) s.DataMap = c.style.DataMap;
            return s;
        }
        #endregion

        #region merging
        private static int Area(int i, int fixedCount, int frozen) => i < fixedCount ? 0 : i < fixedCount + frozen ? 1 : 2;
        private int RowArea(int r) => Area(r, Rows.Fixed, Rows.Frozen);
        private int ColArea(int c) => Area(c, Cols.Fixed, Cols.Frozen);

        /// <summary>The merged block that holds the cell, or the cell alone.</summary>
        public CellRange GetMergedRange(int row, int col)
        {
            var single = GetCellRange(row, col);
            if (row < 0 || col < 0 || row >= Rows.Count || col >= Cols.Count) return single;
            foreach (CellRange m in MergedRanges)
                if (m.Contains(row, col)) return GetCellRange(m.TopRow, m.LeftCol, m.BottomRow, m.RightCol);
            bool fixedCell = IsFixed(row, col);
            AllowMergingEnum mode = fixedCell && mergingFixed != AllowMergingEnum.None ? mergingFixed : merging;
            if (mode == AllowMergingEnum.FixedOnly) mode = fixedCell ? AllowMergingEnum.Free : AllowMergingEnum.None;
            if (mode == AllowMergingEnum.None || mode == AllowMergingEnum.Custom) return single;
            if (mode == AllowMergingEnum.Spill) return Spill(row, col);

            string text = GetDataDisplay(row, col);
            if (text.Length == 0) return single;
            var (a, b) = HRun(row, col, text);
            int r1 = row, r2 = row;
            if (Cols[col].AllowMerging)
            {
                Func<int, bool> same = r => RowArea(r) == RowArea(row) && GetDataDisplay(r, col) == text && HRun(r, col, text) == (a, b)
                    && (mode != AllowMergingEnum.RestrictCols || a == 0 || GetDataDisplay(r, a - 1) == GetDataDisplay(row, a - 1));
                while (r1 > 0 && same(r1 - 1)) r1--;
                while (r2 < Rows.Count - 1 && same(r2 + 1)) r2++;
            }
            return GetCellRange(r1, a, r2, b);
        }

        /// <summary>The run of equal neighbours in a row that may merge.</summary>
        private (int, int) HRun(int row, int col, string text)
        {
            int a = col, b = col;
            if (!Rows[row].AllowMerging) return (a, b);
            while (a > 0 && ColArea(a - 1) == ColArea(col) && GetDataDisplay(row, a - 1) == text) a--;
            while (b < Cols.Count - 1 && ColArea(b + 1) == ColArea(col) && GetDataDisplay(row, b + 1) == text) b++;
            return (a, b);
        }

        /// <summary>A caption running on into the empty cells to its right.</summary>
        private CellRange Spill(int row, int col)
        {
            if (!Rows[row].AllowMerging) return GetCellRange(row, col);
            int a = col;
            while (GetDataDisplay(row, a).Length == 0)
            {
                if (a == 0 || ColArea(a - 1) != ColArea(col)) return GetCellRange(row, col);
                a--;
            }
            int b = a;
            while (b < Cols.Count - 1 && ColArea(b + 1) == ColArea(col) && GetDataDisplay(row, b + 1).Length == 0) b++;
            return GetCellRange(row, a, row, b);
        }
        #endregion

        #region selection
        public int Row { get => row; set => SetSelection(value, col, value, col, false); }
        public int Col { get => col; set => SetSelection(row, value, row, value, false); }
        public int RowSel { get => rowSel; set => SetSelection(row, col, value, colSel, false); }
        public int ColSel { get => colSel; set => SetSelection(row, col, rowSel, value, false); }
        public int MouseRow { get; private set; } = -1;
        public int MouseCol { get; private set; } = -1;

        public CellRange Selection
        {
            get => GetCellRange(row, col, rowSel, colSel);
            set => SetSelection(value.r1, value.c1, value.r2, value.c2, false);
        }

        public void Select(int row, int col) => Select(row, col, true);
        public void Select(int row, int col, bool show) => SetSelection(row, col, row, col, show);
        public void Select(int r1, int c1, int r2, int c2) => Select(r1, c1, r2, c2, true);
        public void Select(int r1, int c1, int r2, int c2, bool show) => SetSelection(r1, c1, r2, c2, show);
        public void Select(CellRange range, bool show) => SetSelection(range.r1, range.c1, range.r2, range.c2, show);

        /// <summary>Moves the cursor (r, c) and the selection's other corner (rs, cs); raises SelChange on a change.</summary>
        private void SetSelection(int r, int c, int rs, int cs, bool show)
        {
            Func<int, int, int> fit = (v, n) => Math.Max(-1, Math.Min(v, n - 1));
            r = fit(r, Rows.Count); rs = fit(rs, Rows.Count); c = fit(c, Cols.Count); cs = fit(cs, Cols.Count);
            bool changed = r != row || c != col || rs != rowSel || cs != colSel;
            if (changed && editor != null && (r != editRow || c != editCol) && !FinishEditing()) return;
            row = r; col = c; rowSel = rs; colSel = cs;
            cursorSet = true;
            if (show && r >= 0 && c >= 0) ShowCell(r, c);
            if (!changed) return;
            Invalidate();
            OnSelChange(EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the selection inside the grid after rows or columns change. As in the real grid, the
        /// cursor sits on the first scrollable cell until it is placed (or after the cells under it
        /// went away), so Row/Col name the cell shown as current; no SelChange is raised for that.
        /// </summary>
        internal void StructureChanged()
        {
            if (Rows == null || Cols == null) return;
            Func<int, int, int> fit = (v, n) => Math.Min(v, n - 1);
            row = fit(row, Rows.Count); rowSel = fit(rowSel, Rows.Count);
            col = fit(col, Cols.Count); colSel = fit(colSel, Cols.Count);
            if (cursorSet && row >= 0 && col >= 0 && (row < Rows.Fixed || col < Cols.Fixed))
            {
                cursorSet = false;
            }
            if (!cursorSet)
            {
                bool scrollable = Rows.Count > Rows.Fixed && Cols.Count > Cols.Fixed;
                row = rowSel = scrollable ? Rows.Fixed : -1;
                col = colSel = scrollable ? Cols.Fixed : -1;
            }
            layoutDirty = true;
            if (redraw) Invalidate();
        }
        #endregion

        #region sorting
        public void Sort(SortFlags order, int col) => Sort(order, col, col);

        /// <summary>Sorts the rows below the fixed ones by the columns col1 to col2.</summary>
        public void Sort(SortFlags order, int col1, int col2)
        {
            int sign = (order & SortFlags.Descending) != 0 ? -1 : 1;
            Sort(Rows.Fixed, Rows.Count - Rows.Fixed, Comparer<RowT>.Create((x, y) =>
            {
                for (int c = Math.Min(col1, col2); c <= Math.Max(col1, col2); c++)
                {
                    int d = CompareValues(GetData(x.Index, c), GetData(y.Index, c));
                    if (d != 0) return sign * d;
                }
                return 0;
            }));
        }

        public void Sort(IComparer comparer) => Sort(Rows.Fixed, Rows.Count - Rows.Fixed, comparer);

        /// <summary>Sorts <paramref name="count"/> rows from <paramref name="rowStart"/> with a comparer of Row objects (stable).</summary>
        public void Sort(int rowStart, int count, IComparer comparer)
        {
            if (count <= 1) return;
            FinishEditing();
            var ordered = Rows.list.GetRange(rowStart, count).Cast<RowT>()
                .OrderBy(r => r, Comparer<RowT>.Create((x, y) => comparer.Compare(x, y))).ToList();
            Rows.Reorder(rowStart, ordered);
        }

        private static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        /// <summary>Shows the sort glyph on a column's header without sorting.</summary>
        public void ShowSortAt(SortFlags order, int col)
        {
            foreach (Column c in Cols) c.Sort = SortFlags.None;
            SortColumn = col >= 0 && col < Cols.Count ? Cols[col] : null;
            if (SortColumn != null) SortColumn.Sort = order;
            Invalidate();
        }

        /// <summary>A click on a column header: BeforeSort, the sort unless handled, AfterSort.</summary>
        private void HeaderSort(int col)
        {
            if (AllowSorting == AllowSortingEnum.None || !Cols[col].AllowSorting) return;
            var e = new SortColEventArgs(col, Cols[col].Sort == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending);
            OnBeforeSort(e);
            if (e.Cancel) return;
            if (!e.Handled) Sort(e.Order, col);
            ShowSortAt(e.Order, col);
            OnAfterSort(new SortColEventArgs(col, e.Order));
        }
        #endregion

        #region events
        public event RowColEventHandler BeforeEdit, SetupEditor, AfterEdit, CellChanged, CellChecked, AfterResizeColumn;
        public event KeyEditEventHandler KeyDownEdit;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event ValidateEditEventHandler ValidateEdit;
        public event BeforeMouseDownEventHandler BeforeMouseDown;
        public event SortColEventHandler BeforeSort, AfterSort;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event EventHandler SelChange;

        protected virtual void OnBeforeEdit(RowColEventArgs e) => BeforeEdit?.Invoke(this, e);
        protected virtual void OnSetupEditor(RowColEventArgs e) => SetupEditor?.Invoke(this, e);
        protected virtual void OnAfterEdit(RowColEventArgs e) => AfterEdit?.Invoke(this, e);
        protected virtual void OnCellChanged(RowColEventArgs e) => CellChanged?.Invoke(this, e);
        protected virtual void OnCellChecked(RowColEventArgs e) => CellChecked?.Invoke(this, e);
        protected virtual void OnAfterResizeColumn(RowColEventArgs e) => AfterResizeColumn?.Invoke(this, e);
        protected virtual void OnKeyDownEdit(KeyEditEventArgs e) => KeyDownEdit?.Invoke(this, e);
        protected virtual void OnKeyPressEdit(KeyPressEditEventArgs e) => KeyPressEdit?.Invoke(this, e);
        protected virtual void OnValidateEdit(ValidateEditEventArgs e) => ValidateEdit?.Invoke(this, e);
        protected virtual void OnBeforeMouseDown(BeforeMouseDownEventArgs e) => BeforeMouseDown?.Invoke(this, e);
        protected virtual void OnBeforeSort(SortColEventArgs e) => BeforeSort?.Invoke(this, e);
        protected virtual void OnAfterSort(SortColEventArgs e) => AfterSort?.Invoke(this, e);
        protected virtual void OnOwnerDrawCell(OwnerDrawCellEventArgs e) => OwnerDrawCell?.Invoke(this, e);
        protected virtual void OnSelChange(EventArgs e) => SelChange?.Invoke(this, e);
        #endregion
    }

    /// <summary>The grid control.</summary>
    public class C1FlexGrid : C1FlexGridBase
    {
    }
}
