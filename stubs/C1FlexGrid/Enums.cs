// Stand-in for the C1FlexGrid grid control (C1.Win.C1FlexGrid): the enumerations its callers use.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// This stub has only three text alignments, while C1FlexGrid's TextAlignEnum also has top,
    /// bottom and general ones.
    /// </summary>
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
    public enum ImageAlignEnum { LeftCenter, CenterCenter, Stretch }
    public enum AllowMergingEnum { None, Free, RestrictCols, FixedOnly, Spill, Custom }
    public enum AllowDraggingEnum { None, Columns }
    public enum AllowSortingEnum { None, SingleColumn }
    public enum CheckEnum { None, Checked, Unchecked, TSUnchecked }
    [Flags] public enum ClearFlags { Content = 1, Style = 2, UserData = 4, All = 7 }
    [Flags] public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }
    [Flags] public enum ScrollFlags { None = 0, DelayedScroll = 1, AlwaysVisible = 2, KeyboardMove = 4, ShowScrollTips = 8 }
    public enum KeyActionEnum { None, MoveAcrossOut, MoveAcrossThenDown }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, ColumnResize, RowResize, Checkbox }
    public enum CellStyleEnum { Normal, Fixed, Highlight, Focus, EmptyArea }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum DragModeEnum { Manual, Automatic }
    public enum SelectionModeEnum { Default, Cell }
    public enum ShowThemedHeadersEnum { None, Columns }
}
