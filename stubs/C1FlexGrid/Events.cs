// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): event arguments and handlers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>Cell coordinates of an event; Cancel stops the action that raised it.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Raised before an edited value is stored; the editor still holds the new value (for a check box
    /// toggle there is no editor and Checkbox holds the new state).
    /// </summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
        public ValidateEditEventArgs(int row, int col, CheckEnum checkbox) : base(row, col) { Checkbox = checkbox; }
        public CheckEnum Checkbox { get; }
    }

    /// <summary>A key pressed down in the cell editor.</summary>
    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    /// <summary>A character typed in the cell editor.</summary>
    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    /// <summary>A mouse button pressed on the grid, before the grid acts on it.</summary>
    public class BeforeMouseDownEventArgs : MouseEventArgs
    {
        public BeforeMouseDownEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Cancel { get; set; }
    }

    /// <summary>A sort by a column header; Handled means the handler sorted the rows itself.</summary>
    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>A cell about to be painted in owner-draw mode.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(Graphics g, int row, int col, CellStyle style, Rectangle bounds, string text, Image image)
        {
            Graphics = g; Row = row; Col = col; Style = style; Bounds = bounds; Text = text; Image = image;
        }
        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Handled { get; set; }
    }
}
