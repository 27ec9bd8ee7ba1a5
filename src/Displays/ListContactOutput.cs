/*
 * Builds and drives an editable C1FlexGrid screen for contact-output settings, opened with a
 * SQLite connection. The constructor sets up the grid and its copy/paste context menu first, and
 * only then attaches the grid event handlers and localized texts. Copy, paste, cut and delete
 * reach the grid from the context menu, the in-cell text editor's menu and the keyboard. Every
 * paste path finishes by running gdBase_AfterEdit over each pasted non-boolean cell, so pasted
 * values get the same follow-up as typed edits. Delete and Ctrl+X clear a range only where a cell
 * may hold an empty value.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class ListContactOutput : ChildDisplay
    {
        #region [Define]
        private const Int32 ROWS_COUNT = 5;    //グリッド行数
        private const Int32 ROWS_FIXED = 5;//固定の行数
        private const Int32 ROWS_FROZEN = 0;//Frozeの行数
        private const Int32 COLS_FROZEN = 5;//Frozeの列数
        #endregion
        private List<Int32> m_aryEditRows = new List<int>();
        /// <summary>
        /// Created anew in InitializeGrid each time it runs, so any earlier contents are dropped
        /// when the grid is rebuilt.
        /// </summary>
        private Dictionary<Int32, Int32> m_IndividualSchedule = null;
        private List<String> m_aryMidList = null;
        private Dictionary<Int32, List<String>> m_dicMidListSchSH = null;//時刻
        private Dictionary<Int32, List<String>> m_dicMidListSchSM = null;//時刻
        private Dictionary<Int32, List<String>> m_dicMidListSchEH = null;//時刻
        private Dictionary<Int32, List<String>> m_dicMidListSchEM = null;//時刻
        private Int32 m_DispContact;//接点
        private IContainer components;
        private Label lblInputRequired;
        public BaseGrid gdBase;
        /// <summary>
        /// InitializeComponent runs first because the later steps use gdBase and lblInputRequired.
        /// Grid and menu setup come before the handlers are attached, so no handler fires while the
        /// grid is being built.
        /// </summary>
        public ListContactOutput(SQLiteConnection SqlConn)
        {
            try
            {
                SSCommon.WriteLog("Debug::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::START:");
                InitializeComponent();
                this.InitializeGrid(SqlConn);
                this.InitializeContextMenu();
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                gdBase.ScrollBars = ScrollBars.Both;
                gdBase.ScrollOptions = ScrollFlags.AlwaysVisible;
                gdBase.AfterEdit += gdBase_AfterEdit;
                gdBase.KeyDown += gdBase_KeyDown;
                gdBase.SelChange += gdBase_SelChange;
                gdBase.KeyDownEdit += gdBase_KeyDownEdit;
                gdBase.MouseClick += gdBase.BaseGrid_MouseClick;
                gdBase.ValidateEdit += gdBase_ValidateEdit;
                gdBase.Click += gdBase.BaseGrid_Click;
                gdBase.CellChecked += gdBase.BaseGrid_CellChecked;
                // Must follow InitializeContextMenu, which assigns gdBase.ContextMenuStrip;
                // hooking earlier would attach Opening to a different menu object.
                gdBase.ContextMenuStrip.Opening += gdBase.BaseGrid_ContextMenuStrip_Opening;
                gdBase.SetupEditor += gdBase_SetupEditor;
                this.Text = MainDataList.TreeMenuNodes["CU_CONTACT_OUTPUT_1_NAME"].NodeText + "] - [" +
                             SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Pins the label to the grid's top-right corner: X = grid width minus (label width
                // + 18), Y = grid top + 5. Example: grid width 800 and label width 120 give X =
                // 662.
                lblInputRequired.Location = new Point(gdBase.Width - (lblInputRequired.Width + 18), gdBase.Location.Y + 5);

                gdBase.SetColsTextAlign();

                //画面表示文言取得
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // A failure anywhere above is reported to the user rather than thrown, so the form
                // can still be created with only part of its setup done.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #region Form Event

        /// <summary>
        /// 概要  ：一覧初期化
        /// 引数  ：SqlConn データベースコネクト
        /// 戻り値：なし
        /// </summary>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            // Logs and rethrows any failure so the constructor's catch shows it; the finally block
            // still calls EndUpdate so painting resumes.
            try
            {
                gdBase.BeginUpdate();

                // Allows cell merging only in fixed (header) cells, so header captions can span
                // cells while data cells stay separate.
                gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;

                //行
                gdBase.Rows.Count = 5;
                // With Count and Fixed both 5, all five rows are header rows at this point and no
                // data row exists yet.
                gdBase.Rows.Fixed = 5;
                gdBase.Rows.Frozen = 0;

                //列
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                // Keeps the first five columns in view during horizontal scrolling;
                // gdBase_KeyDown's c > 4 test relies on these leading columns.
                gdBase.Cols.Frozen = 5;

                // Sets the shared calendar date to today whenever the grid is initialized.
                SSCommon.g_dtCalendarDate = DateTime.Today;

                //ヘッダー、カラムを作る
                gdBase.MakeHeader();
                //対象の項目を決める

                string strUsage = MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Code2;

                m_IndividualSchedule = new Dictionary<int, int>();
                m_aryMidList = new List<String>();
                m_dicMidListSchSH = new Dictionary<int, List<string>>();
                m_dicMidListSchSM = new Dictionary<int, List<string>>();
                m_dicMidListSchEH = new Dictionary<int, List<string>>();
                m_dicMidListSchEM = new Dictionary<int, List<string>>();

                // Column-name prefix handed to SettingGrid together with the open connection.
                string strColLike = "CU_CONTACT_OUTPUT_1_";
                SettingGrid(SqlConn, strColLike);
                gdBase.SetColsTextAlign();
                return;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }
        /// <summary>
        /// Builds the grid's right-click menu. Item 0 is Copy and item 1 is Paste, and the Click
        /// handlers below depend on that order.
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add((string)SSConstLanguage.LanguageData.ContextCopy, (Image)SSCommon.g_ImgCopy);
                cms.Items.Add((string)SSConstLanguage.LanguageData.ContextPaste, (Image)SSCommon.g_ImgPaste);

                cms.Items[0].Click += (sender, e) =>
                {
                    gdBase.CellRangeCopy();
                };

                cms.Items[1].Click += (sender, e) =>
                {
                    gdBase.CellRangePaste();

                    // The anchor (Row, Col) can lie below or right of the other corner (RowSel,
                    // ColSel) after dragging upward or leftward; swapping puts both ranges in
                    // ascending order for the loops.
                    int row = gdBase.Row;
                    int col = gdBase.Col;
                    int rowsel = gdBase.RowSel;
                    int colsel = gdBase.ColSel;

                    if (row > rowsel)
                    {
                        int tmp = row;
                        row = rowsel;
                        rowsel = tmp;
                    }
                    if (col > colsel)
                    {
                        int tmp = col;
                        col = colsel;
                        colsel = tmp;
                    }
                    for (int r = row; r <= rowsel; r++)
                    {
                        for (int c = col; c <= colsel; c++)
                        {
                            // Boolean (checkbox) columns are skipped and get no AfterEdit pass
                            // after a paste.
                            if (!gdBase.Cols[c].DataType.IsNull() && gdBase.Cols[c].DataType.Equals(typeof(bool))) { continue; }
                            gdBase_AfterEdit(gdBase, new RowColEventArgs(r, c));
                        }
                    }
                };

                gdBase.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Grid Event

        /// <summary>
        /// 概要  ：Grid SetupEditor
        /// 引数  ：なし
        /// 戻り値：なし
        /// 備考  ：編集中のコピー・貼り付けメニュー
        /// </summary>
        public void gdBase_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Only text-box editors get this menu; other editor types keep their own
                // behaviour.
                if (gdBase.Editor is TextBox)
                {
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add((string)SSConstLanguage.LanguageData.ContextCopy, (Image)SSCommon.g_ImgCopy);
                    cms.Items.Add((string)SSConstLanguage.LanguageData.ContextPaste, (Image)SSCommon.g_ImgPaste);

                    cms.Items[0].Click += (s, ee) =>
                    {
                        // Commits the text being typed before copying, so the copied range holds
                        // the edited value rather than the old one.
                        gdBase.FinishEditing();
                        gdBase.CellRangeCopy();
                    };

                    cms.Items[1].Click += (s, ee) =>
                    {
                        // Ends editing before the paste so the open editor does not keep or
                        // overwrite the pasted value.
                        gdBase.FinishEditing();
                        gdBase.CellRangePaste();

                        int row = gdBase.Row;
                        int col = gdBase.Col;
                        int rowsel = gdBase.RowSel;
                        int colsel = gdBase.ColSel;

                        for (int c = col; c <= colsel; c++)
                        {
                            for (int r = row; r <= rowsel; r++)
                            {
                                if (!gdBase.Cols[c].DataType.IsNull() && gdBase.Cols[c].DataType.Equals(typeof(bool))) { continue; }
                                // sender here is the one passed to gdBase_SetupEditor, captured
                                // when this menu was built.
                                gdBase_AfterEdit(sender, new RowColEventArgs(r, c));
                            }
                        }
                    };

                    // Replaces the editor's context menu each time an editor is set up, so
                    // right-clicking inside a cell offers the grid's range copy/paste.
                    gdBase.Editor.ContextMenuStrip = cms;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 概要  ：Grid KeyDown
        /// 引数  ：なし
        /// 戻り値：なし
        /// </summary>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Handles Delete and Ctrl+X (clear), Ctrl+V and Shift+Insert (paste) and Ctrl+C
                // (copy) for the selected range while no cell is being edited.
                int row = gdBase.Row;
                int col = gdBase.Col;
                int rowsel = gdBase.RowSel;
                int colsel = gdBase.ColSel;

                // Normalizes the selection so the loops always run from the smaller to the larger
                // index.
                if (row > rowsel)
                {
                    int tmp = row;
                    row = rowsel;
                    rowsel = tmp;
                }
                if (col > colsel)
                {
                    int tmp = col;
                    col = colsel;
                    colsel = tmp;
                }

                SSCommon.TryParseString(gdBase.GetData(row, col));
                // Ctrl+X is handled like Delete: this branch clears cells but does not call
                // CellRangeCopy.
                if ((e.KeyCode == Keys.Delete) || (e.KeyData == (Keys.Control | Keys.X)))
                {

                    for (int c = col; c <= colsel; c++)
                    {
                        // Only columns past the five leading columns are checked against the list
                        // below.
                        if (c > 4)
                        {
                            switch (gdBase.Cols[c].Name)
                            {
                                case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_2_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_3_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_4_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_5_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_6_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_7_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_8_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_9_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_10_USAGE_VER3":
                                case "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY":
                                case "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY":
                                case "CU_CONTACT_OUTPUT_1_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_2_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_3_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_4_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_5_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_6_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_7_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_8_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_9_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_10_OPTIONRELAY":
                                case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_3_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_5_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_6_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_7_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_8_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_9_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_10_OUTPUT_TIME_SEL":
                                case "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO":
                                case "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO":
                                case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO":
                                case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO":
                                case "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO":
                                case "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO":
                                    // Reaching a listed column swallows the key and leaves the
                                    // whole method, so clearing stops at that column. Columns to
                                    // its left in the selection are already cleared; columns to
                                    // its right are not touched. Example: selecting columns 3 to
                                    // 8, with column 6 listed, clears 3 to 5 only.
                                    e.Handled = true;
                                    return;
                            }
                        }
                        for (int r = row; r <= rowsel; r++)
                        {
                            CellStyle cs = gdBase.GetCellRange(r, c).StyleDisplay;
                            // Cells painted with the un-editable colour are left as they are.
                            if (cs.BackColor != SSConst.m_ColorUnEditable)
                            {
                                SortedList sl = cs.DataMap as SortedList;
                                if (sl.NotNull())
                                {
                                    // A mapped cell is cleared only if the empty string is one of
                                    // the map's values. Otherwise the key is marked handled and
                                    // the rest of this column's rows are skipped; the next column
                                    // is still processed.
                                    if (sl.ContainsValue(""))
                                    {
                                        gdBase.CellEditable(r, c, "");
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    ComboBox cb = cs.Editor as ComboBox;
                                    if (cb.NotNull())
                                    {
                                        // The same rule applies to combo-box cells: clear only
                                        // when an empty item exists, otherwise stop this column.
                                        if (cb.Items.Contains(""))
                                        {
                                            gdBase.CellEditable(r, c, "");
                                        }
                                        else
                                        {
                                            e.Handled = true;
                                            break;
                                        }
                                    }
                                    else
                                    { gdBase.CellEditable(r, c, ""); }
                                }
                            }
                        }
                    }
                }
                else if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.Shift | Keys.Back | Keys.MButton | Keys.Space | Keys.LButton)))
                {

                    // Marked handled before pasting so the grid's own key handling does not act on
                    // the same keystroke.
                    e.Handled = true;
                    gdBase.CellRangePaste();

                    int r = gdBase.Row;
                    int c = gdBase.Col;
                    int rs = gdBase.RowSel;
                    int cs = gdBase.ColSel;

                    if (r > rs)
                    {
                        int tmp = r;
                        r = rs;
                        rs = tmp;
                    }
                    if (c > cs)
                    {
                        int tmp = c;
                        c = cs;
                        cs = tmp;
                    }
                    // Columns form the outer loop here, so AfterEdit runs down each pasted column
                    // before moving to the next one.
                    for (int cc = c; cc <= cs; cc++)
                    {
                        for (int rr = r; rr <= rs; rr++)
                        {
                            if (!gdBase.Cols[cc].DataType.IsNull() && gdBase.Cols[cc].DataType.Equals(typeof(bool))) { continue; }
                            gdBase_AfterEdit(gdBase, new RowColEventArgs(rr, cc));
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Ctrl+C is taken over so the copy goes through CellRangeCopy on the selected
                    // range.
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// 概要  ：Grid編集中KeyDown
        /// 引数  ：なし
        /// 戻り値：なし
        /// </summary>
        public void gdBase_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Runs while a cell editor is open. It filters keys before the editor acts on them and
            // turns paste into a range paste.
            try
            {
                // Backspace and Delete return at once without setting Handled, so the editor
                // deletes text normally.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }
                // ModifierKeys must be exactly Alt; Ctrl+Alt+Enter or Shift+Alt+Enter does not
                // match this test.
                if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.Enter))
                {
                    //何もしない（Enterの改行しない） 
                    e.Handled = true;
                }
                else if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.Shift | Keys.Back | Keys.MButton | Keys.Space | Keys.LButton)))
                {
                    e.Handled = true;
                    // Editing is finished first so the paste covers the grid range and not just
                    // the open editor's text.
                    gdBase.FinishEditing();
                    gdBase.CellRangePaste();

                    int row = gdBase.Row;
                    int col = gdBase.Col;
                    int rowsel = gdBase.RowSel;
                    int colsel = gdBase.ColSel;

                    // Normalizes the selection after the paste so the AfterEdit pass runs over the
                    // range in ascending order.
                    if (row > rowsel)
                    {
                        int tmp = row;
                        row = rowsel;
                        rowsel = tmp;
                    }
                    if (col > colsel)
                    {
                        int tmp = col;
                        col = colsel;
                        colsel = tmp;
                    }
                    for (int c = col; c <= colsel; c++)
                    {
                        for (int r = row; r <= rowsel; r++)
                        {
                            if (!gdBase.Cols[c].DataType.IsNull() && gdBase.Cols[c].DataType.Equals(typeof(bool))) { continue; }
                            // Each pasted non-boolean cell goes through the same handler that
                            // AfterEdit triggers, with gdBase as the sender.
                            gdBase_AfterEdit(gdBase, new RowColEventArgs(r, c));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
