/*
 * Adds a copy and paste right-click menu to the grid's text editor, so that a rectangular block of
 * speed-dial settings can be moved between station rows. Copy records the device list held as cell
 * user data in any device-list column, keyed by row offset from the top of the selection, and then
 * lets the grid copy the visible text. Paste lets the grid paste the text first, then walks the
 * pasted block. There it re-checks mode and output-time selections cell by cell, and rebuilds each
 * device-list cell from the held list, filtered against that row's address book. The held lists
 * live in m_dicDeviceList, so device lists only carry across when a copy comes before the paste.
 * Each paste opens its own database connection and closes it when the paste finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Sql;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    /// <summary>
    /// リストスピードダイヤルボタン定義
    /// </summary>
    public partial class ListSpeedDialBtn : ChildDisplay
    {
        /// <summary>
        /// Editorイベント時の制御
        /// </summary>
        public void gdBase_SetupEditor(object sender, RowColEventArgs e)
        {
            // Declared before the try so that the finally block at the end of setup can reach it,
            // whether the menu was built or an error was raised part way.
            System.Data.SQLite.SQLiteConnection SqlConn = null;
            try
            {
                // The copy/paste menu is attached only when the editor is a text box; other editor
                // types are left with their default behaviour.
                if (gdBase.Editor is TextBox)
                {
                    // A new menu and new click handlers are built on every editor setup, so
                    // handlers never pile up on one menu.
                    ContextMenuStrip cm = new ContextMenuStrip();
                    // Captured by both click handlers. Each use assigns a fresh list before
                    // reading it, so nothing left in it from one click is relied on by another.
                    List<string> aryTerminal = null;

                    // Captured by both handlers and reassigned for every row they visit. In paste
                    // it holds the current row's station number for the address-book load and the
                    // self-exclusion check.
                    string strTermNo = string.Empty;

                    // These are shared by both handlers and reloaded from the grid on every click,
                    // so nothing from one click carries into the next.
                    int Row;
                    int Col;
                    int RowSel;
                    int ColSel;

                    // Opened while the menu is built and closed by the finally at the end of this
                    // method. The paste handler does not reuse it and opens its own instead.
                    SqlConn = SQLCommon.ROpenDataBese();

                    // 右クリック
                    cm.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    // Copy must stay at index 0 and paste at index 1, because the handlers below
                    // are attached by those indexes.
                    cm.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    // Copy runs in two passes over the same selection. First it stores each row's
                    // device list under its row offset, then it asks the grid to copy the visible
                    // cell text.
                    cm.Items[0].Click += delegate (Object o, EventArgs ex)
                    {
                        // Started afresh on every copy so lists from an earlier copy never reach
                        // the next paste. It is a field rather than a local because the menu is
                        // rebuilt on each editor setup, and a paste from a later menu must still
                        // see it.
                        m_dicDeviceList = new Dictionary<int, List<string>>();

                        // Row and Col are the grid's cursor cell and RowSel and ColSel the other
                        // corner of the selection. Either corner can be the larger one, depending
                        // on which way the user dragged.
                        Row = gdBase.Row;
                        Col = gdBase.Col;
                        RowSel = gdBase.RowSel;
                        ColSel = gdBase.ColSel;
                        // The selection can be dragged in any direction. Swapping puts Row and Col
                        // at the top-left so the loops always run upward-counting from start to
                        // end.
                        if (Row > RowSel)
                        {
                            // For example, a drag from row 7 up to row 4 gives Row 7 and RowSel 4.
                            // After the swap the loop runs over rows 4, 5, 6 and 7.
                            int _Temp;
                            _Temp = Row;
                            Row = RowSel;
                            RowSel = _Temp;
                        }
                        // Same normalisation for columns, so the inner loop covers every selected
                        // column from left to right whichever way the drag went.
                        if (Col > ColSel)
                        {
                            int _Temp;
                            _Temp = Col;
                            Col = ColSel;
                            ColSel = _Temp;
                        }

                        // Row offset from the top of the selection. Paste counts the same way, so
                        // copied row k lands on pasted row k.
                        int _i = 0;
                        // Each selected row gets one dictionary key. For rows 4 to 7 the keys are
                        // 0 to 3, and paste looks up those same keys by its own row offset.
                        for (int y = Row; y <= RowSel; y++)
                        {
                            strTermNo = SSCommon.TryParseString(gdBase.GetData(y, "BI_NODE_NO"));

                            //デバイスリストに追加する
                            m_dicDeviceList.Add(_i, new List<string>());

                            // ドラッグした範囲のデバイスリストを格納する　
                            for (int x = Col; x <= ColSel; x++)
                            {
                                // The column's name, not its index, decides whether the cell's
                                // user data is captured. Moving or reordering columns does not
                                // change which cells are treated as device lists.
                                string strColName = gdBase.Cols[x].Name;

                                // Only device-list columns are captured here. Mode, option and
                                // other columns travel through the grid's own text copy alone.
                                switch (strColName)
                                {
                                    // The fifty device-list columns are listed by name. A button
                                    // column outside these names would not have its list captured,
                                    // so adding a button means adding a case here and in the paste
                                    // switch.
                                    case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST":
                                        //デバイス一覧をコピーする
                                        aryTerminal = new List<string>((gdBase.GetUserData(y, x) as List<string>) ?? new List<string>());
                                        // The row has one slot. If the selection spans several
                                        // device-list columns in one row, each assignment replaces
                                        // the last, and the rightmost such column's list is the
                                        // one kept.
                                        m_dicDeviceList[_i] = aryTerminal;
                                        break;
                                }
                            }

                            // コピーする用
                            _i++;
                        }
                        // The grid copies only the displayed cell text, which for device lists is
                        // the count. The lists themselves travel through m_dicDeviceList.
                        gdBase.CellRangeCopy();
                    };

                    // Paste works in three steps. It commits any open edit, lets the grid paste
                    // the text, and then walks the pasted block to check modes and options and
                    // rebuild device lists from what copy stored.
                    cm.Items[1].Click += delegate (Object o, EventArgs ex)
                    {
                        // Any pending editor text is committed first, so the paste lands in the
                        // grid and is not overwritten by the open editor afterwards.
                        gdBase.FinishEditing();
                        // The grid paste runs before the selection is read and before any cell is
                        // checked, so every later step sees the pasted values.
                        gdBase.CellRangePaste();

                        // The connection opened at editor setup is closed when setup returns, so
                        // each paste opens its own.
                        SqlConn = SQLCommon.ROpenDataBese();
                        // The try makes sure the connection opened for this paste is closed by its
                        // own finally, even when a row check raises an error.
                        try
                        {

                        // The selection is read after the paste, so the checks below cover the
                        // cells as they stand once pasted.
                        Row = gdBase.Row;
                        // Col, RowSel and ColSel are read alongside Row. They describe the block
                        // as it stands after the grid paste, which sets the corners that the swaps
                        // below normalise.
                        Col = gdBase.Col;
                        RowSel = gdBase.RowSel;
                        ColSel = gdBase.ColSel;

                        // Same normalisation as in copy, so the row offset counted from the top
                        // here matches the offset used when the lists were stored.
                        if (Row > RowSel)
                        {
                            int _Temp;
                            _Temp = Row;
                            Row = RowSel;
                            RowSel = _Temp;
                        }
                        if (Col > ColSel)
                        {
                            int _Temp;
                            _Temp = Col;
                            Col = ColSel;
                            ColSel = _Temp;
                        }

                        // Restarts at zero for every paste. For example, after copying two rows, a
                        // paste over four rows finds keys 0 and 1 for its first two rows, and none
                        // for the last two.
                        int _i = 0;
                        // Rows are visited from top to bottom, and each row loads its own address
                        // book before its columns are checked.
                        for (int y = Row; y <= RowSel; y++)
                        {
                            // This row's station number is used both to load its address book and
                            // to exclude the station from its own destinations.
                            strTermNo = SSCommon.TryParseString(gdBase.GetData(y, "BI_NODE_NO"));

                            //アドレスブック読み込み
                            Dictionary<string, List<string>> dicAddressBook = new Dictionary<string, List<string>>();
                            // The address book is reloaded for each row because each station has
                            // its own book.
                            SSCommon.DBAddressBookDataRead(SqlConn, strTermNo, ref dicAddressBook);

                            // ドラッグした範囲のデバイスリストを格納する　
                            for (int x = Col; x <= ColSel; x++)
                            {
                                // As in copy, the column's name decides how each pasted cell is
                                // handled.
                                string strColName = gdBase.Cols[x].Name;

                                // Three groups of columns get extra work after the grid paste:
                                // mode selections, output-time selections and device lists. Every
                                // other column keeps the text the grid pasted.
                                switch (strColName)
                                {
                                    // Fifty mode columns are matched by name. A new button column
                                    // needs its own case here to be re-checked after a paste.
                                    case "DS_SPEEDDIAL_BTN_1_MODE":
                                    case "DS_SPEEDDIAL_BTN_2_MODE":
                                    case "DS_SPEEDDIAL_BTN_3_MODE":
                                    case "DS_SPEEDDIAL_BTN_4_MODE":
                                    case "DS_SPEEDDIAL_BTN_5_MODE":
                                    case "DS_SPEEDDIAL_BTN_6_MODE":
                                    case "DS_SPEEDDIAL_BTN_7_MODE":
                                    case "DS_SPEEDDIAL_BTN_8_MODE":
                                    case "DS_SPEEDDIAL_BTN_9_MODE":
                                    case "DS_SPEEDDIAL_BTN_10_MODE":
                                    case "DS_SPEEDDIAL_BTN_11_MODE":
                                    case "DS_SPEEDDIAL_BTN_12_MODE":
                                    case "DS_SPEEDDIAL_BTN_13_MODE":
                                    case "DS_SPEEDDIAL_BTN_14_MODE":
                                    case "DS_SPEEDDIAL_BTN_15_MODE":
                                    case "DS_SPEEDDIAL_BTN_16_MODE":
                                    case "DS_SPEEDDIAL_BTN_17_MODE":
                                    case "DS_SPEEDDIAL_BTN_18_MODE":
                                    case "DS_SPEEDDIAL_BTN_19_MODE":
                                    case "DS_SPEEDDIAL_BTN_20_MODE":
                                    case "DS_SPEEDDIAL_BTN_21_MODE":
                                    case "DS_SPEEDDIAL_BTN_22_MODE":
                                    case "DS_SPEEDDIAL_BTN_23_MODE":
                                    case "DS_SPEEDDIAL_BTN_24_MODE":
                                    case "DS_SPEEDDIAL_BTN_25_MODE":
                                    case "DS_SPEEDDIAL_BTN_26_MODE":
                                    case "DS_SPEEDDIAL_BTN_27_MODE":
                                    case "DS_SPEEDDIAL_BTN_28_MODE":
                                    case "DS_SPEEDDIAL_BTN_29_MODE":
                                    case "DS_SPEEDDIAL_BTN_30_MODE":
                                    case "DS_SPEEDDIAL_BTN_31_MODE":
                                    case "DS_SPEEDDIAL_BTN_32_MODE":
                                    case "DS_SPEEDDIAL_BTN_33_MODE":
                                    case "DS_SPEEDDIAL_BTN_34_MODE":
                                    case "DS_SPEEDDIAL_BTN_35_MODE":
                                    case "DS_SPEEDDIAL_BTN_36_MODE":
                                    case "DS_SPEEDDIAL_BTN_37_MODE":
                                    case "DS_SPEEDDIAL_BTN_38_MODE":
                                    case "DS_SPEEDDIAL_BTN_39_MODE":
                                    case "DS_SPEEDDIAL_BTN_40_MODE":
                                    case "DS_SPEEDDIAL_BTN_41_MODE":
                                    case "DS_SPEEDDIAL_BTN_42_MODE":
                                    case "DS_SPEEDDIAL_BTN_43_MODE":
                                    case "DS_SPEEDDIAL_BTN_44_MODE":
                                    case "DS_SPEEDDIAL_BTN_45_MODE":
                                    case "DS_SPEEDDIAL_BTN_46_MODE":
                                    case "DS_SPEEDDIAL_BTN_47_MODE":
                                    case "DS_SPEEDDIAL_BTN_48_MODE":
                                    case "DS_SPEEDDIAL_BTN_49_MODE":
                                    case "DS_SPEEDDIAL_BTN_50_MODE":
                                        // A pasted mode is not taken as it is; each one is
                                        // re-checked for its row and column.
                                        CheckModeSelect(SqlConn, y, x);
                                        // The mode check works on the current row and column,
                                        // using this paste's open connection.
                                        break;

                                    // Option-select columns map to a matching output-time column.
                                    // That column's position is used to judge whether it was
                                    // pasted in the same block.
                                    case "DS_SPEEDDIAL_BTN_1_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_2_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_3_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_4_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_5_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_6_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_7_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_8_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_9_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_10_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_11_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_12_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_13_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_14_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_15_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_16_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_17_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_18_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_19_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_20_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_21_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_22_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_23_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_24_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_25_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_26_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_27_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_28_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_29_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_30_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_31_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_32_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_33_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_34_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_35_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_36_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_37_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_38_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_39_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_40_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_41_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_42_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_43_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_44_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_45_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_46_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_47_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_48_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_49_OPT_SEL":
                                    case "DS_SPEEDDIAL_BTN_50_OPT_SEL":
                                        // Holds the name of the output-time column that belongs to
                                        // this option-select column.
                                        string strOption = string.Empty;
                                        // Buttons 1 to 8 are mapped by explicit cases. Any other
                                        // button is left empty here and derived from its own name
                                        // below.
                                        switch (gdBase.Cols[x].Name)
                                        {
                                            // Each explicit case pairs button n's option-select
                                            // column with button n's output-time column.
                                            case "DS_SPEEDDIAL_BTN_1_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_1_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_2_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_2_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_3_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_3_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_4_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_4_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_5_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_5_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_6_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_6_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_7_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_7_OPT_TIME";
                                                break;
                                            case "DS_SPEEDDIAL_BTN_8_OPT_SEL":
                                                strOption = "DS_SPEEDDIAL_BTN_8_OPT_TIME";
                                                break;
                                        }

                                        // Buttons above 8 get the time column by splitting the
                                        // name. For example, "DS_SPEEDDIAL_BTN_12_OPT_SEL" splits
                                        // into DS, SPEEDDIAL, BTN, 12, OPT, SEL; index 3 gives
                                        // "12", so the result is "DS_SPEEDDIAL_BTN_12_OPT_TIME".
                                        // Each OPT_SEL column needs a matching OPT_TIME column in
                                        // the grid, since that name is looked up below.
                                        if (strOption == string.Empty)
                                        {
                                            string[] _strTemp = gdBase.Cols[x].Name.Split('_');
                                            // Index 3 of the split name is the button number, so
                                            // this only works while column names keep the
                                            // DS_SPEEDDIAL_BTN_n_ pattern.
                                            strOption = "DS_SPEEDDIAL_BTN_" + _strTemp[3] + "_OPT_TIME";
                                        }
                                        
                                        // True when the time column lies at or left of the
                                        // selection's right edge. For example, with the option
                                        // column at 10, the time column at 11 and ColSel 12, the
                                        // value is true.
                                        bool bTimeEdit = (gdBase.Cols[strOption].Index <= ColSel);

                                        Color clCols = Color.Empty;
                                        Color clArray = Color.Empty;

                                        // The column colour is set to the editable colour for
                                        // every option cell, whatever the cell currently shows.
                                        clCols = SSConst.m_ColorEditable;
                                        // Reads the style the cell is currently displayed with,
                                        // which already reflects any colour set on it earlier.
                                        CellRange oRange = gdBase.GetCellRange(y, x);
                                        // The uneditable check is made first. A cell shown as
                                        // uneditable keeps that colour even when its time column
                                        // lies inside the selection, and the editing colour is
                                        // chosen only for the other cells.
                                        if (oRange.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                            clArray = SSConst.m_ColorUnEditable;
                                        else if (bTimeEdit == true)
                                            clArray = SSConst.m_ColorEditing;

                                        // The pasted output-time selection is re-checked for its
                                        // row and column.
                                        CheckOutputTimeModeSelect(SqlConn, y, x);
                                        // The output-time check runs for every pasted
                                        // option-select cell, whatever the colour checks found.
                                        break;

                                    // Device-list cells are rebuilt from the list stored for this
                                    // row offset, not taken from the pasted text. The grid paste
                                    // only carries the displayed count.
                                    case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST":
                                    case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST":
                                        //コピー先のデバイスリストに保持したデバイスリストがあれば、
                                        if (m_dicDeviceList.ContainsKey(_i) == true && m_dicDeviceList[_i].Count > 0)
                                        {
                                            //デバイスリストの再構築
                                            aryTerminal = new List<string>(m_dicDeviceList[_i]);

                                            //ドラッグ中のノード未登録・自身を除外する
                                            for (int z = 0; z < m_dicDeviceList[_i].Count; z++)
                                            {
                                                //60インチモニタ(宛先登録用)を一覧で使用する際に不具合になるので、条件判定を追加として除外する
                                                //(一覧同士でコピーするとエラー)
                                                if (m_dicDeviceList[_i][z] == strTermNo)
                                                {
                                                    // The station itself is never kept as its own
                                                    // destination, even when it is in its address book.
                                                    aryTerminal.Remove(m_dicDeviceList[_i][z]);
                                                }
                                                // A destination is kept only if this station's
                                                // address book has it and its second field is not
                                                // "1". For example, five copied destinations with
                                                // two absent from the book leave three.
                                                if (dicAddressBook.ContainsKey(m_dicDeviceList[_i][z]) == false)
                                                    aryTerminal.Remove(m_dicDeviceList[_i][z]);
                                                else if(dicAddressBook[m_dicDeviceList[_i][z]][1] == "1")
                                                    aryTerminal.Remove(m_dicDeviceList[_i][z]);
                                            }

                                            //デバイスリストの表示
                                            gdBase.SetData(y, x, aryTerminal.Count);
                                            // The count is shown as the cell text, and the
                                            // filtered list is stored as user data. Copy reads the
                                            // user data, so later copies carry the filtered list,
                                            // not the original one.
                                            gdBase.SetUserData(y, x, aryTerminal);
                                            // Editing colour marks the rebuilt cell as changed.
                                            gdBase.GetCellRange(y, x).StyleNew.BackColor = SSConst.m_ColorEditing;
                                        }

                                        // When no list was stored for this offset, or the stored
                                        // list was empty, the cell keeps the text the grid pasted,
                                        // and its user data and colour are left as they were.
                                        break;

                                    // Columns outside the three groups get no check after the grid
                                    // paste.
                                    default:
                                        // Nothing is done for these columns, and the loop moves on
                                        // to the next column in the block.
                                        break;
                                }
                            }

                            // コピーする用
                            _i++;
                        }
                        }
                        finally
                        {
                            // Closes the connection this paste opened. The handler assigns the
                            // captured SqlConn variable itself, so this closes the connection
                            // opened at the start of this paste.
                            SQLCommon.CloseDataBese(ref SqlConn);
                        }
                    };

                    // 右クリック追加
                    gdBase.Editor.ContextMenuStrip = cm;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the class and method name.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs whether setup succeeded or failed, so the connection opened while the menu
                // was built is closed before the method returns.
                SQLCommon.CloseDataBese(ref SqlConn);
            }

            // The menu, when one was built, stays attached to the editor after setup returns. Its
            // handlers run on later clicks, outside this method's try and finally.
            return;
        }

    }
}
