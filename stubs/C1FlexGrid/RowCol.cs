// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): rows, columns and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What a row and a column have in common: visibility, edit and merge flags, and a style.</summary>
    public abstract class RowCol
    {
        internal C1FlexGridBase grid;
        internal CellStyle style;
        internal int index;
        private bool visible = true;

        public C1FlexGridBase Grid => grid;
        public int Index => index;
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get; set; }
        public bool AllowResizing { get; set; } = true;
        public object UserData { get; set; }

        /// <summary>The own style (created on first use).</summary>
        public CellStyle Style { get => style ?? StyleNew; set { style = value; Changed(); } }

        /// <summary>The own style, made private to this row or column if it was a shared one.</summary>
        public CellStyle StyleNew
        {
            // The Style property also lands here when no own style is set, so in this stub Style
            // never gives null. In C1FlexGrid, Style gives null until a custom style exists, and
            // only StyleNew creates one.
            get
            {
                if (style == null) style = new CellStyle(grid, null, grid?.Styles.Normal);
                else if (style.Shared) style = style.Copy();
                return style;
            }
        }

        /// <summary>The style as shown: the base style with this row's or column's settings over it.</summary>
        public CellStyle StyleDisplay
        {
            get
            {
                var s = new CellStyle(grid, null, grid?.Styles.Normal);
                s.MergeFrom(style);
                return s;
            }
        }

        public Type DataType { get => style?.DataType; set => StyleNew.DataType = value; }
        public IDictionary DataMap { get => style?.DataMap; set => StyleNew.DataMap = value; }
        public Control Editor { get => style?.Editor; set => StyleNew.Editor = value; }
        public TextAlignEnum TextAlign { get => style?.TextAlign ?? TextAlignEnum.LeftCenter; set => StyleNew.TextAlign = value; }
        public ImageAlignEnum ImageAlign { get => style?.ImageAlign ?? ImageAlignEnum.LeftCenter; set => StyleNew.ImageAlign = value; }

        internal void Changed() => grid?.StructureChanged();
    }

    /// <summary>A grid row; it holds the cells' data, styles and images.</summary>
    public class Row : RowCol
    {
        private int height = -1;
        internal Dictionary<Column, Cell> cells;

        /// <summary>Height in pixels (the collection's DefaultSize until set).</summary>
        public int Height { get => height < 0 ? grid?.Rows.DefaultSize ?? 17 : height; set { height = value; Changed(); } }
        public int HeightDisplay => Visible ? Height : 0;

        internal Cell GetCell(Column c, bool create)
        {
            Cell cell = null;
            if (cells != null && cells.TryGetValue(c, out cell)) return cell;
            if (!create) return null;
            if (cells == null) cells = new Dictionary<Column, Cell>();
            return cells[c] = new Cell();
        }
    }

    /// <summary>A grid column, found by index or by Name.</summary>
    public class Column : RowCol
    {
        private int width = -1;
        private string name;

        public string Name { get => name ?? string.Empty; set { name = value; grid?.Cols.NamesChanged(); } }
        public int Width { get => width < 0 ? grid?.Cols.DefaultSize ?? 75 : width; set { width = value; Changed(); } }
        public int WidthDisplay => Visible ? Width : 0;
        public SortFlags Sort { get; set; }
        public bool AllowSorting { get; set; } = true;
        /// <summary>Alignment of the column's fixed (header) cells.</summary>
        public TextAlignEnum TextAlignFixed { get => alignFixed ?? TextAlignEnum.LeftCenter; set { alignFixed = value; Changed(); } }
        internal TextAlignEnum? alignFixed;
    }

    /// <summary>Contents of one cell.</summary>
    internal class Cell
    {
        public object Data, UserData;
        public CellStyle Style;
        public System.Drawing.Image Image;
        public CheckEnum Check;
    }

    /// <summary>Rows or columns of a grid, with the number of fixed and frozen ones.</summary>
    public abstract class RowColCollection : IEnumerable
    {
        internal readonly List<RowCol> list = new List<RowCol>();
        internal readonly C1FlexGridBase grid;
        private int fixedCount, frozen, defaultSize;

        internal RowColCollection(C1FlexGridBase grid, int count, int fixedCount, int defaultSize)
        {
            this.grid = grid; this.defaultSize = defaultSize;
            Count = count; Fixed = fixedCount;
        }

        public int Count
        {
            get => list.Count;
            set
            {
                if (list.Count > value)
                {
                    foreach (RowCol item in list.GetRange(value, list.Count - value)) item.grid = null;
                    list.RemoveRange(value, list.Count - value);
                    Removed();
                }
                while (list.Count < value) list.Add(NewItem(list.Count));
                Changed();
            }
        }

        public int Fixed { get => fixedCount; set { fixedCount = value; Changed(); } }
        public int Frozen { get => frozen; set { frozen = value; Changed(); } }
        public int DefaultSize { get => defaultSize; set { defaultSize = value; Changed(); } }

        /// <summary>Adds <paramref name="count"/> rows or columns at the end.</summary>
        public void Add(int count) => Count += count;

        public void Remove(int index)
        {
            list[index].grid = null;
            list.RemoveAt(index);
            Removed();
            Renumber(index);
            Changed();
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();

        internal RowCol InsertItem(int index)
        {
            RowCol item = NewItem(index);
            list.Insert(index, item);
            Renumber(index);
            Changed();
            return item;
        }

        internal abstract RowCol NewItem(int index);

        internal void Renumber(int from)
        {
            for (int i = from; i < list.Count; i++) list[i].index = i;
        }

        internal virtual void Removed() { }

        internal virtual void Changed() => grid.StructureChanged();
    }

    public class RowCollection : RowColCollection
    {
        internal RowCollection(C1FlexGridBase grid) : base(grid, 50, 1, 17) { }

        public Row this[int index] => (Row)list[index];
        public Row Add() => Insert(list.Count);
        public Row Insert(int index) => (Row)InsertItem(index);
        public bool Contains(Row row) => row != null && row.grid == grid;

        internal override RowCol NewItem(int index) => new Row { grid = grid, index = index };

        /// <summary>Puts the rows from <paramref name="start"/> in the given order.</summary>
        internal void Reorder(int start, List<Row> rows)
        {
            for (int i = 0; i < rows.Count; i++) list[start + i] = rows[i];
            Renumber(start);
            Changed();
        }
    }

    public class ColumnCollection : RowColCollection
    {
        private Dictionary<string, Column> names;

        internal ColumnCollection(C1FlexGridBase grid) : base(grid, 10, 1, 75) { }

        public Column this[int index] => (Column)list[index];
        public Column Add() => Insert(list.Count);
        public Column Insert(int index) => (Column)InsertItem(index);
        public bool Contains(Column col) => col != null && col.grid == grid;

        internal override RowCol NewItem(int index) => new Column { grid = grid, index = index };

        /// <summary>The first column of that name; a name no column has throws.</summary>
        public Column this[string name]
        {
            get
            {
                Column c = Find(name);
                if (c == null) throw new ArgumentException("Column '" + name + "' not found.");
                return c;
            }
        }

        public bool Contains(string name) => Find(name) != null;

        internal Column Find(string name)
        {
            if (name == null) return null;
            if (names == null)
            {
                names = new Dictionary<string, Column>();
                foreach (Column c in list.Cast<Column>())
                    if (c.Name.Length > 0 && !names.ContainsKey(c.Name)) names[c.Name] = c;
            }
            names.TryGetValue(name, out Column col);
            return col;
        }

        internal void NamesChanged() => names = null;

        /// <summary>Drops the cells of removed columns.</summary>
        internal override void Removed()
        {
            foreach (Row r in grid.Rows.list.Cast<Row>())
            {
                if (r.cells == null) continue;
                foreach (Column c in new List<Column>(r.cells.Keys))
                    if (c.grid == null) r.cells.Remove(c);
            }
        }

        internal override void Changed()
        {
            names = null;
            base.Changed();
        }
    }
}
