// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): cell styles and the Styles collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Border of a cell (the grid line width and colour).</summary>
    public class CellBorder
    {
        public int Width { get; set; } = 1;
        public Color Color { get; set; } = SystemColors.ControlDark;
    }

    /// <summary>
    /// Display and edit settings of cells. A property that is not set here comes from the parent
    /// style (Normal); a style of a cell range forwards what is set to each cell's own style.
    /// </summary>
    public class CellStyle
    {
        [Flags]
        internal enum P { Back = 1, Fore = 2, Font = 4, Align = 8, Image = 16, Map = 32, Editor = 64, Type = 128, BgLayout = 256 }

        internal P Set;
        internal CellStyle Parent;
        internal bool Shared;
        internal C1FlexGridBase Grid;
        internal IList<CellStyle> Targets;
        private Color back, fore;
        private Font font;
        private TextAlignEnum align;
        private ImageAlignEnum image, bgLayout;
        private IDictionary map;
        private Control editor;
        private Type type;

        internal CellStyle(C1FlexGridBase grid, string name, CellStyle parent)
        {
            Grid = grid; Name = name; Parent = parent;
        }

        public string Name { get; internal set; }
        public CellBorder Border { get; } = new CellBorder();

        public Color BackColor { get => Has(P.Back) ? back : Parent?.BackColor ?? SystemColors.Window; set => Put(P.Back, s => s.back = value); }
        public Color ForeColor { get => Has(P.Fore) ? fore : Parent?.ForeColor ?? SystemColors.WindowText; set => Put(P.Fore, s => s.fore = value); }
        public Font Font { get => Has(P.Font) ? font : Parent?.Font ?? Grid?.Font ?? Control.DefaultFont; set => Put(P.Font, s => s.font = value); }
        public TextAlignEnum TextAlign { get => Has(P.Align) ? align : Parent?.TextAlign ?? TextAlignEnum.LeftCenter; set => Put(P.Align, s => s.align = value); }
        public ImageAlignEnum ImageAlign { get => Has(P.Image) ? image : Parent?.ImageAlign ?? ImageAlignEnum.LeftCenter; set => Put(P.Image, s => s.image = value); }
        public ImageAlignEnum BackgroundImageLayout { get => Has(P.BgLayout) ? bgLayout : Parent?.BackgroundImageLayout ?? ImageAlignEnum.LeftCenter; set => Put(P.BgLayout, s => s.bgLayout = value); }
        public IDictionary DataMap { get => Has(P.Map) ? map : Parent?.DataMap; set => Put(P.Map, s => s.map = value); }
        public Control Editor { get => Has(P.Editor) ? editor : Parent?.Editor; set => Put(P.Editor, s => s.editor = value); }
        public Type DataType { get => Has(P.Type) ? type : Parent?.DataType; set => Put(P.Type, s => s.type = value); }

        internal bool Has(P p) => Targets != null ? Targets.Count > 0 && Targets[0].Has(p) : (Set & p) != 0;

        private void Put(P p, Action<CellStyle> apply)
        {
            if (Targets != null)
            {
                foreach (CellStyle t in Targets) t.Put(p, apply);
                return;
            }
            apply(this);
            Set |= p;
            Grid?.Invalidate();
        }

        /// <summary>Copies onto this style the properties that <paramref name="src"/> sets.</summary>
        internal void MergeFrom(CellStyle src)
        {
            if (src == null) return;
            if (src.Targets != null) { if (src.Targets.Count > 0) MergeFrom(src.Targets[0]); return; }
            P s = src.Set;
            if ((s & P.Back) != 0) back = src.back;
            if ((s & P.Fore) != 0) fore = src.fore;
            if ((s & P.Font) != 0) font = src.font;
            if ((s & P.Align) != 0) align = src.align;
            if ((s & P.Image) != 0) image = src.image;
            if ((s & P.BgLayout) != 0) bgLayout = src.bgLayout;
            if ((s & P.Map) != 0) map = src.map;
            if ((s & P.Editor) != 0) editor = src.editor;
            if ((s & P.Type) != 0) type = src.type;
            Set |= s;
        }

        /// <summary>A private copy of this style, as StyleNew gives a cell that shares a named style.</summary>
        internal CellStyle Copy()
        {
            var c = new CellStyle(Grid, null, Parent);
            c.MergeFrom(this);
            return c;
        }
    }

    /// <summary>The grid's named styles: the built-in ones (Normal, Fixed, Highlight, Focus, EmptyArea) and those added by name.</summary>
    public class CellStyleCollection
    {
        private readonly List<CellStyle> list = new List<CellStyle>();
        private readonly C1FlexGridBase grid;

        internal CellStyleCollection(C1FlexGridBase grid)
        {
            this.grid = grid;
            Normal = Add("Normal", null);
            Fixed = Add("Fixed", Normal);
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Highlight = Add("Highlight", Normal);
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
            Focus = Add("Focus", Normal);
            EmptyArea = Add("EmptyArea", Normal);
            EmptyArea.BackColor = SystemColors.AppWorkspace;
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        public CellStyle Focus { get; }
        public CellStyle EmptyArea { get; }
        public int Count => list.Count;

        public CellStyle this[int index] => list[index];
        public CellStyle this[CellStyleEnum style] => list[(int)style];
        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name] => list.FindLast(s => s.Name == name);

        /// <summary>Adds a new style based on Normal; each call gives a new style, even for a name in use.</summary>
        public CellStyle Add(string name) => Add(name, Normal);

        public CellStyle Add(string name, CellStyle basedOn)
        {
            var s = new CellStyle(grid, name, basedOn) { Shared = true };
            list.Add(s);
            return s;
        }
    }
}
