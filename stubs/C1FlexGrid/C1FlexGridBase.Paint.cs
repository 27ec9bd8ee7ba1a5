// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): layout, scrolling, painting and hit tests.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        private VScrollBar vbar;
        private HScrollBar hbar;
        private ScrollBars scrollBars = ScrollBars.Both;
        private int topRow, leftCol;
        private int[] rowPos = new int[0], colPos = new int[0];
        private int fixedHeight, fixedWidth;
        private Rectangle cellArea;
        private bool layoutDirty = true;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; StructureChanged(); } }
        public ScrollFlags ScrollOptions { get; set; }

        /// <summary>The first scrolling row shown below the fixed and frozen rows.</summary>
        public int TopRow
        {
            get => Math.Max(RowsFrozenEnd, Math.Min(topRow, Rows.Count - 1));
            set { topRow = Math.Max(RowsFrozenEnd, Math.Min(value, MaxTop(true))); Scrolled(); }
        }

        /// <summary>The first scrolling column shown right of the fixed and frozen columns.</summary>
        public int LeftCol
        {
            get => Math.Max(ColsFrozenEnd, Math.Min(leftCol, Cols.Count - 1));
            set { leftCol = Math.Max(ColsFrozenEnd, Math.Min(value, MaxTop(false))); Scrolled(); }
        }

        private int RowsFrozenEnd => Math.Min(Rows.Count, Rows.Fixed + Rows.Frozen);
        private int ColsFrozenEnd => Math.Min(Cols.Count, Cols.Fixed + Cols.Frozen);
        private int RowH(int r) => Rows[r].HeightDisplay;
        private int ColW(int c) => Cols[c].WidthDisplay;

        private void InitScrollBars()
        {
            vbar = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            hbar = new HScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            vbar.Scroll += (s, e) => { topRow = e.NewValue; Scrolled(); };
            hbar.Scroll += (s, e) => { leftCol = e.NewValue; Scrolled(); };
            Controls.Add(vbar);
            Controls.Add(hbar);
        }

        private void Scrolled()
        {
            UpdateScrollBars();
            PlaceEditor();
            Invalidate();
        }

        /// <summary>The largest TopRow (or LeftCol) that still fills the view.</summary>
        private int MaxTop(bool rows)
        {
            int fixedEnd = rows ? RowsFrozenEnd : ColsFrozenEnd, n = rows ? Rows.Count : Cols.Count, size = 0;
            for (int i = 0; i < fixedEnd; i++) size += rows ? RowH(i) : ColW(i);
            int avail = (rows ? CellArea().Height : CellArea().Width) - size;
            int top = n;
            for (int sum = 0; top > fixedEnd; top--)
            {
                sum += rows ? RowH(top - 1) : ColW(top - 1);
                if (sum > avail) break;
            }
            return Math.Max(fixedEnd, Math.Min(top, n - 1));
        }

        private Rectangle CellArea()
        {
            var r = ClientRectangle;
            if (vbar.Visible) r.Width -= vbar.Width;
            if (hbar.Visible) r.Height -= hbar.Height;
            return r;
        }

        /// <summary>Shows the scroll bars that ScrollBars allows and the content needs.</summary>
        private void UpdateScrollBars()
        {
            if (vbar == null) return;
            int totalH = 0, totalW = 0;
            for (int i = 0; i < Rows.Count; i++) totalH += RowH(i);
            for (int i = 0; i < Cols.Count; i++) totalW += ColW(i);
            bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0, showV = false, showH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                showV = (scrollBars & ScrollBars.Vertical) != 0 && (always || totalH > ClientSize.Height - (showH ? hbar.Height : 0));
                showH = (scrollBars & ScrollBars.Horizontal) != 0 && (always || totalW > ClientSize.Width - (showV ? vbar.Width : 0));
            }
            vbar.Visible = showV;
            hbar.Visible = showH;
            vbar.SetBounds(ClientSize.Width - vbar.Width, 0, vbar.Width, ClientSize.Height - (showH ? hbar.Height : 0));
            hbar.SetBounds(0, ClientSize.Height - hbar.Height, ClientSize.Width - (showV ? vbar.Width : 0), hbar.Height);
            // Mono's X11 driver moves a thumb by a window copy and then waits for an X event that
            // the progress dialog's thread may take first: the bars follow once the handler returns.
            if (!IsHandleCreated) SetBars();
            else if (!barsQueued) { barsQueued = true; BeginInvoke(new MethodInvoker(SetBars)); }
        }

        private bool barsQueued;

        private void SetBars()
        {
            barsQueued = false;
            if (IsDisposed) return;
            SetBar(vbar, RowsFrozenEnd, MaxTop(true), Rows.Count, TopRow);
            SetBar(hbar, ColsFrozenEnd, MaxTop(false), Cols.Count, LeftCol);
        }

        private static void SetBar(ScrollBar bar, int min, int max, int count, int value)
        {
            int page = Math.Max(1, count - max);
            bar.Minimum = min;
            bar.Maximum = max + page - 1;
            bar.LargeChange = page;
            bar.Value = Math.Max(min, Math.Min(value, max));
            bar.Enabled = max > min;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (redraw) UpdateScrollBars();
            PlaceEditor();
        }

        /// <summary>Pixel positions of every row and column for the current scroll state.</summary>
        private void CalcLayout()
        {
            if (layoutDirty)
            {
                layoutDirty = false;
                topRow = Math.Min(topRow, MaxTop(true));
                leftCol = Math.Min(leftCol, MaxTop(false));
                UpdateScrollBars();
            }
            cellArea = CellArea();
            fixedHeight = Positions(ref rowPos, Rows.Count, RowsFrozenEnd, TopRow, RowH);
            fixedWidth = Positions(ref colPos, Cols.Count, ColsFrozenEnd, LeftCol, ColW);
        }

        private static int Positions(ref int[] pos, int n, int fixedEnd, int top, Func<int, int> size)
        {
            if (pos.Length != n) pos = new int[n];
            int p = 0;
            for (int i = 0; i < fixedEnd; i++) { pos[i] = p; p += size(i); }
            int fixedSize = p;
            for (int i = top; i < n; i++) { pos[i] = p; p += size(i); }
            p = fixedSize;
            for (int i = top - 1; i >= fixedEnd; i--) { p -= size(i); pos[i] = p; }
            return fixedSize;
        }

        private Rectangle RangeRect(CellRange m) =>
            Rectangle.FromLTRB(colPos[m.LeftCol], rowPos[m.TopRow], colPos[m.RightCol] + ColW(m.RightCol), rowPos[m.BottomRow] + RowH(m.BottomRow));

        /// <summary>Scrolls so that the cell is in view.</summary>
        public void ShowCell(int row, int col)
        {
            CalcLayout();
            if (row >= RowsFrozenEnd && row < Rows.Count)
            {
                if (row < TopRow) topRow = row;
                else topRow = Math.Max(TopRow, FirstToShow(row, cellArea.Height - fixedHeight, RowH));
            }
            if (col >= ColsFrozenEnd && col < Cols.Count)
            {
                if (col < LeftCol) leftCol = col;
                else leftCol = Math.Max(LeftCol, FirstToShow(col, cellArea.Width - fixedWidth, ColW));
            }
            Scrolled();
        }

        private static int FirstToShow(int last, int avail, Func<int, int> size)
        {
            int first = last, sum = size(last);
            while (first > 0 && sum + size(first - 1) <= avail) sum += size(--first);
            return first;
        }

        #region hit test
        private int IndexAt(int p, int[] pos, int count, int fixedEnd, int top, int fixedSize, Func<int, int> size)
        {
            int from = p < fixedSize ? 0 : top, to = p < fixedSize ? fixedEnd : count;
            for (int i = from; i < to; i++)
                if (size(i) > 0 && p >= pos[i] && p < pos[i] + size(i)) return i;
            return -1;
        }

        public HitTestInfo HitTest() { Point p = PointToClient(Cursor.Position); return HitTest(p.X, p.Y); }

        /// <summary>The cell under a point and what part of it (header, resize edge, check box, cell).</summary>
        public HitTestInfo HitTest(int x, int y)
        {
            CalcLayout();
            if (!cellArea.Contains(x, y)) return new HitTestInfo(x, y, -1, -1, HitTestTypeEnum.None);
            int r = IndexAt(y, rowPos, Rows.Count, RowsFrozenEnd, TopRow, fixedHeight, RowH);
            int c = IndexAt(x, colPos, Cols.Count, ColsFrozenEnd, LeftCol, fixedWidth, ColW);
            var type = HitTestTypeEnum.None;
            if (r >= 0 && c >= 0)
            {
                if (r < Rows.Fixed)
                {
                    type = HitTestTypeEnum.ColumnHeader;
                    if (x >= colPos[c] + ColW(c) - 3) type = HitTestTypeEnum.ColumnResize;
                }
                else if (c < Cols.Fixed)
                {
                    type = HitTestTypeEnum.RowHeader;
                    if (y >= rowPos[r] + RowH(r) - 3) type = HitTestTypeEnum.RowResize;
                }
                else
                {
                    CellRange m = GetMergedRange(r, c);
                    bool onCheck = GetCellCheck(m.TopRow, m.LeftCol) != CheckEnum.None
                        && CheckRect(RangeRect(m), GetStyleDisplay(m.TopRow, m.LeftCol)).Contains(x, y);
                    type = onCheck ? HitTestTypeEnum.Checkbox : HitTestTypeEnum.Cell;
                }
            }
            return new HitTestInfo(x, y, r, c, type);
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!redraw) return;
            CalcLayout();
            Graphics g = e.Graphics;
            using (var b = new SolidBrush(Styles.EmptyArea.BackColor)) g.FillRectangle(b, ClientRectangle);
            if (vbar.Visible && hbar.Visible)
                g.FillRectangle(SystemBrushes.Control, vbar.Left, hbar.Top, vbar.Width, hbar.Height);
            int rf = RowsFrozenEnd, cf = ColsFrozenEnd;
            var drawn = new HashSet<(int, int, int, int)>();
            var scrollX = Rectangle.FromLTRB(fixedWidth, 0, cellArea.Right, cellArea.Bottom);
            var scrollY = Rectangle.FromLTRB(0, fixedHeight, cellArea.Right, cellArea.Bottom);
            PaintArea(g, TopRow, Rows.Count, LeftCol, Cols.Count, Rectangle.Intersect(scrollX, scrollY), drawn);
            PaintArea(g, TopRow, Rows.Count, 0, cf, Rectangle.FromLTRB(0, fixedHeight, fixedWidth, cellArea.Bottom), drawn);
            PaintArea(g, 0, rf, LeftCol, Cols.Count, Rectangle.FromLTRB(fixedWidth, 0, cellArea.Right, fixedHeight), drawn);
            PaintArea(g, 0, rf, 0, cf, new Rectangle(0, 0, fixedWidth, fixedHeight), drawn);
            base.OnPaint(e);
        }

        private void PaintArea(Graphics g, int r0, int r1, int c0, int c1, Rectangle clip, HashSet<(int, int, int, int)> drawn)
        {
            if (clip.Width <= 0 || clip.Height <= 0) return;
            g.SetClip(clip);
            for (int r = r0; r < r1 && rowPos[r] < clip.Bottom; r++)
            {
                if (RowH(r) == 0) continue;
                for (int c = c0; c < c1 && colPos[c] < clip.Right; c++)
                {
                    if (ColW(c) == 0) continue;
                    CellRange m = GetMergedRange(r, c);
                    if (m.IsSingleCell || drawn.Add((m.TopRow, m.LeftCol, m.BottomRow, m.RightCol)))
                        PaintCell(g, m, RangeRect(m));
                }
            }
            g.ResetClip();
        }

        private static Rectangle CheckRect(Rectangle cell, CellStyle s)
        {
            const int size = 13;
            int x = s.ImageAlign == ImageAlignEnum.LeftCenter ? cell.X + 3 : cell.X + (cell.Width - size) / 2;
            return new Rectangle(x, cell.Y + (cell.Height - size) / 2, size, size);
        }

        private void PaintCell(Graphics g, CellRange m, Rectangle rc)
        {
            int r = m.TopRow, c = m.LeftCol;
            bool isFixed = IsFixed(r, c);
            CellStyle s = GetStyleDisplay(r, c);
            if (!isFixed && row >= 0 && col >= 0)
            {
                if (m.Contains(row, col)) s.MergeFrom(Styles.Focus);
                else if (Selection.Contains(r, c)) s.MergeFrom(Styles.Highlight);
            }
            CheckEnum check = GetCellCheck(r, c);
            string text = check != CheckEnum.None ? string.Empty : GetDataDisplay(r, c);
            Image image = GetCellImage(r, c);
            if (drawMode == DrawModeEnum.OwnerDraw)
            {
                var e = new OwnerDrawCellEventArgs(g, r, c, s, rc, text, image);
                OnOwnerDrawCell(e);
                if (e.Handled) return;
                s = e.Style ?? s; text = e.Text ?? string.Empty; image = e.Image;
            }
            // Header cells are filled flat with the style's back colour whatever ShowThemedHeaders
            // says. The library draws headers with the system's visual styles when that property
            // asks for them.
            using (var b = new SolidBrush(s.BackColor)) g.FillRectangle(b, rc);
            var content = Rectangle.FromLTRB(rc.Left + 2, rc.Top, rc.Right - 2, rc.Bottom - 1);
            if (check != CheckEnum.None)
            {
                Rectangle cr = CheckRect(rc, s);
                ControlPaint.DrawCheckBox(g, cr, (check == CheckEnum.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            }
            if (image != null)
            {
                if (s.ImageAlign == ImageAlignEnum.Stretch) g.DrawImage(image, rc);
                else
                {
                    int x = s.ImageAlign == ImageAlignEnum.CenterCenter ? rc.X + (rc.Width - image.Width) / 2 : content.X;
                    g.DrawImage(image, x, rc.Y + (rc.Height - image.Height) / 2, image.Width, image.Height);
                    if (s.ImageAlign == ImageAlignEnum.LeftCenter) content = Rectangle.FromLTRB(x + image.Width + 2, content.Top, content.Right, content.Bottom);
                }
            }
            bool glyph = (isFixed && SortColumn != null && SortColumn.Index == c && m.BottomRow == Rows.Fixed - 1 && SortColumn.Sort != SortFlags.None)
                || (!isFixed && m.Contains(row, col) && editor == null && HasList(r, c));
            if (glyph) content.Width -= 10;
            if (text.Length > 0)
            {
                TextAlignEnum align = s.TextAlign;
                if (!s.Has(CellStyle.P.Align) && !isFixed && s.DataMap == null && IsNumber(GetData(r, c))) align = TextAlignEnum.RightCenter;
                // Text never wraps here, whatever the style says, and is cut with an ellipsis
                // instead. The library wraps a cell's text when its style has WordWrap set.
                using (var sf = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (var b = new SolidBrush(s.ForeColor))
                {
                    // Only the horizontal part of the alignment is used, and the text always sits
                    // centred vertically. The library also honours top and bottom alignments such
                    // as LeftTop or RightBottom.
                    sf.Alignment = align == TextAlignEnum.CenterCenter ? StringAlignment.Center : align == TextAlignEnum.RightCenter ? StringAlignment.Far : StringAlignment.Near;
                    g.DrawString(text, s.Font, b, content, sf);
                }
            }
            if (glyph) PaintGlyph(g, rc, isFixed && SortColumn.Sort == SortFlags.Ascending);
            // Every cell gets a one-pixel solid line at its right and bottom in the border colour
            // only. The library also applies the border's style, width and direction settings.
            using (var p = new Pen((isFixed ? Styles.Fixed : Styles.Normal).Border.Color))
            {
                g.DrawLine(p, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                g.DrawLine(p, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
            }
            if (!isFixed && Focused && m.Contains(row, col) && editor == null)
                ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(rc.Left + 1, rc.Top + 1, rc.Right - 2, rc.Bottom - 2));
        }

        /// <summary>A small triangle at the cell's right: up for an ascending sort, else down (sort or drop-down list).</summary>
        private static void PaintGlyph(Graphics g, Rectangle rc, bool up)
        {
            int x = rc.Right - 11, y = rc.Top + rc.Height / 2;
            Point[] pts = up
                ? new[] { new Point(x, y + 2), new Point(x + 7, y + 2), new Point(x + 3, y - 2) }
                : new[] { new Point(x, y - 2), new Point(x + 7, y - 2), new Point(x + 3, y + 2) };
            g.FillPolygon(SystemBrushes.ControlDarkDark, pts);
        }

        private static bool IsNumber(object v) =>
            v is int || v is long || v is short || v is uint || v is ushort || v is ulong || v is byte || v is float || v is double || v is decimal;
        #endregion
    }
}
