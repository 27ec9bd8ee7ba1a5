// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): cell ranges, merged ranges, hit tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A block of cells from (r1, c1) to (r2, c2); reads use the top-left cell, writes reach every cell.</summary>
    public class CellRange
    {
        public int r1, c1, r2, c2;
        internal C1FlexGridBase grid;

        public CellRange() { }

        internal CellRange(C1FlexGridBase grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public int TopRow => Math.Min(r1, r2);
        public int BottomRow => Math.Max(r1, r2);
        public int LeftCol => Math.Min(c1, c2);
        public int RightCol => Math.Max(c1, c2);
        public bool IsSingleCell => TopRow == BottomRow && LeftCol == RightCol;

        public bool IsValid => grid != null && TopRow >= 0 && LeftCol >= 0
            && BottomRow < grid.Rows.Count && RightCol < grid.Cols.Count;

        public bool Contains(int row, int col) => ContainsRow(row) && ContainsCol(col);
        public bool ContainsRow(int row) => row >= TopRow && row <= BottomRow;
        public bool ContainsCol(int col) => col >= LeftCol && col <= RightCol;

        public object Data
        {
            get => grid.GetData(TopRow, LeftCol);
            set { foreach (var rc in Cells()) grid.SetData(rc.Key, rc.Value, value); }
        }

        public string DataDisplay => grid.GetDataDisplay(TopRow, LeftCol);

        public object UserData
        {
            get => grid.GetUserData(TopRow, LeftCol);
            set { foreach (var rc in Cells()) grid.SetUserData(rc.Key, rc.Value, value); }
        }

        public Image Image
        {
            get => grid.GetCellImage(TopRow, LeftCol);
            set { foreach (var rc in Cells()) grid.SetCellImage(rc.Key, rc.Value, value); }
        }

        /// <summary>The top-left cell's own style, or null.</summary>
        public CellStyle Style
        {
            get => grid.GetCellStyle(TopRow, LeftCol);
            set { foreach (var rc in Cells()) grid.SetCellStyle(rc.Key, rc.Value, value); }
        }

        /// <summary>A style whose settings go to each cell of the range (each cell gets its own style).</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (IsSingleCell) return grid.CellStyleNew(r1, c1);
                var targets = new List<CellStyle>();
                foreach (var rc in Cells()) targets.Add(grid.CellStyleNew(rc.Key, rc.Value));
                return new CellStyle(grid, null, grid.Styles.Normal) { Targets = targets };
            }
        }

        /// <summary>The style the top-left cell is shown with.</summary>
        public CellStyle StyleDisplay => grid.GetStyleDisplay(TopRow, LeftCol);

        public void Clear(ClearFlags flags) => grid.Clear(flags, this);

        internal IEnumerable<KeyValuePair<int, int>> Cells()
        {
            for (int r = TopRow; r <= BottomRow; r++)
                for (int c = LeftCol; c <= RightCol; c++)
                    yield return new KeyValuePair<int, int>(r, c);
        }
    }

    /// <summary>Ranges shown as one merged cell (used where AllowMerging is Custom).</summary>
    public class CellRangeCollection : IEnumerable
    {
        private readonly List<CellRange> list = new List<CellRange>();
        private readonly C1FlexGridBase grid;

        internal CellRangeCollection(C1FlexGridBase grid) { this.grid = grid; }

        public int Count => list.Count;
        public CellRange this[int index] => list[index];

        public int Add(CellRange range)
        {
            list.Add(range);
            grid.Invalidate();
            return list.Count - 1;
        }

        public void Clear()
        {
            list.Clear();
            grid.Invalidate();
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>What lies under a point of the grid.</summary>
    public struct HitTestInfo
    {
        internal HitTestInfo(int x, int y, int row, int col, HitTestTypeEnum type)
        {
            X = x; Y = y; Row = row; Column = col; Type = type;
        }
        public int X { get; }
        public int Y { get; }
        public int Row { get; }
        public int Column { get; }
        public HitTestTypeEnum Type { get; }
    }
}
