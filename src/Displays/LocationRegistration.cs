/*
 * Loads up to LOCATION_MAX location names from MainDataList.Locations into an editable grid and
 * saves changes back on request. Row numbers fill column 0 and serve as the keys of the location
 * maps. InitializeGrid builds the grid and takes the first snapshot of it into m_LocationBefore.
 * Typed edits are marked through ValidateEdit, and Delete-key clears are marked through KeyDown,
 * both via CellEditable. IsSaveLocation copies the grid against the snapshot, validates the copy
 * and saves it. It then moves the snapshots forward, so LocationBefore holds the state before the
 * save and LocationAfter the state after it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 設置場所登録画面
    /// </summary>
    /// <remarks>
    /// 設置場所(LocationList.txt、最大100件)を一覧で編集する。0列目は行番号(保存時の行キー)。
    /// 保存は Parent の更新ボタンから IsSaveLocation で行い、名称を変えた場所は端末・IP端末の設置場所も付け替える。
    /// </remarks>
    public partial class LocationRegistration : ChildDisplay
    {
        /// <summary>登録できる場所の数</summary>
        private const int LOCATION_MAX = 100;
        /// <summary>場所の列</summary>
        private const int COL_LOCATION = 1;

        /// <summary>保存済みの場所(行番号 → 場所)</summary>
        private Dictionary<int, string> m_LocationBefore = new Dictionary<int, string>();

        /// <summary>
        /// 直前の保存で変わる前の場所(行番号 → 場所)
        /// </summary>
        public Dictionary<int, string> LocationBefore { get; private set; }

        /// <summary>
        /// 直前の保存後の場所(行番号 → 場所)
        /// </summary>
        public Dictionary<int, string> LocationAfter
        {
            // This returns the same dictionary object as m_LocationBefore. Before the first save
            // that object is also LocationBefore, and after a successful save it is the newly
            // saved map.
            get { return m_LocationBefore; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LocationRegistration()
        {
            // Any failure during construction is reported through MessageError and swallowed, so
            // the form is still created with whatever setup finished before the exception.
            try
            {
                InitializeComponent();
                // Fonts are built from SSCommon.g_DefaultFont after InitializeComponent because
                // the designer code sets no fonts on these controls.
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblText1.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblText2.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTitle.Text = LanguageData.LocLblDisplayTitle;
                this.lblText1.Text = LanguageData.LocLblText_1;
                this.lblText2.Text = LanguageData.LocLblText_2;
                // The display title and the system name are joined with "] - [" between them, and
                // no outer brackets are added here.
                this.Text = LanguageData.LocLblDisplayTitle + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                InitializeGrid();

                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase_ValidateEdit);
                this.gdBase.KeyDown += new KeyEventHandler(this.gdBase_KeyDown);
                this.gdBase.SetColsTextAlign();
                SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一覧の初期化(行番号と登録済みの場所)
        /// </summary>
        private void InitializeGrid()
        {
            // 基底の見出し行・列の色(編集不可)を外す
            gdBase.Rows.Count = 1;
            // Count is dropped to 1 before being raised, so every data row is created afresh. The
            // final count of 101 is one header row plus LOCATION_MAX data rows.
            gdBase.Rows.Count = LOCATION_MAX + 1;
            gdBase.Rows.Fixed = 1;
            gdBase.Cols.Count = 3;
            // With no fixed columns, the row-number column is not drawn as a header. Frozen = 1
            // keeps it in view while scrolling, and AllowEditing = false below keeps it read-only.
            gdBase.Cols.Fixed = 0;
            gdBase.Cols.Frozen = 1;
            gdBase.SetData(0, 0, LanguageData.LocLblGrid_1);
            gdBase.SetData(0, COL_LOCATION, LanguageData.LocLblGrid_2);
            gdBase.Cols[0].AllowEditing = false;
            gdBase.Cols[0].Width = 60;
            gdBase.Cols[COL_LOCATION].Width = 470;
            gdBase.Cols[COL_LOCATION].Name = "SI_NODE_LOCATION";
            gdBase.Cols[COL_LOCATION].StyleNew.BackColor = SSConst.m_ColorEditable;
            // IsSaveLocation finds this hidden flag column by the name EDIT_ROW, so renaming it
            // here would stop the reset after a save.
            gdBase.Cols[2].Name = "EDIT_ROW";
            gdBase.Cols[2].Visible = false;

            // Row r always gets the number r, and it gets Locations[r - 1] only when that many
            // locations exist. For example, with 3 locations, rows 1 to 3 show names and rows 4 to
            // 100 show only their numbers. Locations beyond the hundredth are not loaded.
            for (int row = 1; row <= LOCATION_MAX; row++)
            {
                gdBase.SetData(row, 0, row);
                if (row <= MainDataList.Locations.Count)
                {
                    gdBase.SetData(row, COL_LOCATION, MainDataList.Locations[row - 1]);
                }
            }
            // An empty dictionary is passed as the earlier state, so the result is the baseline
            // for the first save. Until that save, LocationBefore and m_LocationBefore refer to
            // one object.
            m_LocationBefore = MethodCommon.CopyLocationData(gdBase, new Dictionary<int, string>());
            LocationBefore = m_LocationBefore;
        }

        /// <summary>
        /// 編集確定時に編集色と変更フラグを付けます。
        /// </summary>
        private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                // The editor's text is passed rather than the cell value, because ValidateEdit
                // runs before the typed value is stored in the cell.
                gdBase.CellEditable(e.Row, e.Col, gdBase.Editor.Text);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Delete キーで選択範囲の場所を消します。
        /// </summary>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Delete is handled, and every other key passes to the grid unchanged.
                if (e.KeyCode != Keys.Delete)
                {
                    return;
                }
                CellRange range = gdBase.Selection;
                // Starting at Rows.Fixed skips the header even when the selection includes it. For
                // example, a selection over rows 0 to 5 clears rows 1 to 5.
                for (int row = Math.Max(range.TopRow, gdBase.Rows.Fixed); row <= range.BottomRow; row++)
                {
                    // This test does not depend on the row, so the rows in the selection are
                    // either all cleared or all left alone. A selection that covers only column 0
                    // clears nothing.
                    if (range.LeftCol <= COL_LOCATION && COL_LOCATION <= range.RightCol)
                    {
                        // The cell is marked as edited with the same empty text that SetData then
                        // stores, matching what a typed edit records through ValidateEdit.
                        gdBase.CellEditable(row, COL_LOCATION, string.Empty);
                        gdBase.SetData(row, COL_LOCATION, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 設置場所の検査と保存
        /// </summary>
        /// <param name="SqlConn">SQLConnection</param>
        /// <param name="strMsg">検査で見つかった警告</param>
        /// <returns>保存したとき true</returns>
        public bool IsSaveLocation(SQLiteConnection SqlConn, ref string strMsg)
        {
            try
            {
                // The current grid is copied relative to m_LocationBefore, and the copy becomes
                // the candidate state that is checked and saved.
                Dictionary<int, string> locationAfter = MethodCommon.CopyLocationData(gdBase, m_LocationBefore);
                int errRow = 0;
                // On failure, errRow and strMsg come back filled. The location cell of that row is
                // selected, and nothing is saved or moved forward.
                if (!MethodCommon.IsSaveLocation(gdBase, locationAfter, ref errRow, ref strMsg))
                {
                    gdBase.Select(errRow, COL_LOCATION);
                    return false;
                }
                // Both the saved map and the new map are passed, so the save can compare their
                // values row key by row key.
                MethodCommon.SaveLocation(SqlConn, this, m_LocationBefore, locationAfter);

                // The order matters here. LocationBefore must take the old map before
                // m_LocationBefore is replaced; otherwise both properties would return the new
                // map.
                LocationBefore = m_LocationBefore;
                m_LocationBefore = locationAfter;
                // Only data rows are reset, and the header row's EDIT_ROW cell is left as it is.
                for (int row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                {
                    gdBase.SetData(row, "EDIT_ROW", false);
                }
                // The shared edit flag is cleared only on success, and the validation-failure
                // return above leaves it unchanged.
                SSCommon.g_EditFlag = false;
                return true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Unlike the constructor and the event handlers, this method reports the error and
                // then rethrows, so the caller also sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Scroll位置を初期化
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // Scrolling goes back to the top-left corner of the form, where the title label
                // sits.
                AutoScrollPosition = new Point(0, 0);
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
