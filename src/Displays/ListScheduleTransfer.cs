/*
 * A grid screen for editing each interphone's call-report transfer flag together with its weekly
 * and per-date individual transfer schedules. InitializeGrid resets the grid and has SettingGrid
 * append one column block per schedule, recording every column key in parallel lists that all
 * later methods index the same way, then add one row per interphone and load stored values.
 * DispChange and NextSchedule rebuild the grid, and RedisplayGrid rewrites the existing rows in
 * place. IsSaveSched checks all changed rows through ErrCheckScheduleTransfer, then merges each
 * row into its stored data through WeeklySchedSave and IndividualSchedSave and writes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// リストスケジュールトランスファー表示クラス
    /// </summary>
    /// <remarks>
    /// リストスケジュールトランスファー表示
    /// </remarks>
    public partial class ListScheduleTransfer : ChildDisplay
    {
        /// <summary>一覧の列（端末番号、IX-MVの転送先）</summary>
        private enum ColType { TF_TERM_NODE_NO = 1, TF_DST_NODE_NO = 6 }

        /// <summary>メッセージの置換文字と設定値</summary>
        private static class ConstCommon
        {
            /// <summary>
            /// The three placeholders are replaced inside message templates. REPLACE_STR takes a
            /// single caption or station number, while REPLACE_STR1 and REPLACE_STR2 take the
            /// bracketed column caption and the address-book caption inside MsgComNotRegistered.
            /// </summary>
            public const string REPLACE_STR = "[ReplaceString]", REPLACE_STR1 = "[strReplace1]", REPLACE_STR2 = "[strReplace2]";
            /// <summary>
            /// Cell value meaning enabled. It is compared with the call-report cell of a row and
            /// with the address-book field at ADDR_BOOK_CALL_NUM.
            /// </summary>
            public const string USE_ENABLE = "1";
            /// <summary>
            /// Position inside one address-book entry's value list. The field at this position is
            /// compared with USE_ENABLE by the per-schedule destination counter in
            /// ErrCheckScheduleTransfer.
            /// </summary>
            public const int ADDR_BOOK_CALL_NUM = 1;
        }

        /// <summary>"時:分" の項目位置</summary>
        private enum IndividualName { Hour, Min }

        /// <summary>TransWeekly の曜日（日曜=0）</summary>
        private enum WeekType { Sun, Mon, Tue, Wed, Thr, Fri, Sat }

        #region 定数

        /// <summary>行固定変数</summary>
        private const int ROWS_FIXED = 5;

        /// <summary>固定行変数</summary>
        private const int ROWS_FROZEN = 0;

        /// <summary>行数変数</summary>
        private const int ROWS_COUNT = ROWS_FIXED;

        /// <summary>列固定変数</summary>
        private const int COLS_FIXED = 5;

        /// <summary>条件列数変数</summary>
        private const int COLS_COND = 2;

        /// <summary>曜日変数</summary>
        private const int WEEK_DAY = 7;

        /// <summary>先頭スケジュールの接尾辞</summary>
        private const string FIRST_SCHEDULE_SUFFIX = "_01";

        #endregion

        #region private変数

        /// <summary>個別スケジュールの開始可変域</summary>
        private int m_IndividualSchedule = 0;

        /// <summary>グリッドの列キーリスト</summary>
        private List<string> m_aryMidList = null;

        /// <summary>送信先機器番号リストのキーリスト</summary>
        private List<string> m_aryMidListSchNode = null;

        /// <summary>送信先機器番号選択ボタンリストのキーリスト</summary>
        private List<string> m_aryMidListSchNodeBtn = null;

        /// <summary>応答送信先機器番号リストのキーリスト</summary>
        private List<string> m_aryMidListSchReNode = null;

        /// <summary>応答送信先機器番号選択ボタンリストのキーリスト</summary>
        private List<string> m_aryMidListSchReNodeBtn = null;

        /// <summary>開始時間時リストのキーリスト</summary>
        private List<string> m_aryMidListSchSH = null;

        /// <summary>開始時間分リストのキーリスト</summary>
        private List<string> m_aryMidListSchSM = null;

        /// <summary>終了時間時リストのキーリスト</summary>
        private List<string> m_aryMidListSchEH = null;

        /// <summary>終了時間分リストのキーリスト</summary>
        private List<string> m_aryMidListSchEM = null;

        #endregion

        #region public変数

        #endregion

        #region public関数

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <remarks>
        /// リストスケジュールトランスファー表示処理を行います<br />
        /// </remarks>
        public ListScheduleTransfer(SQLiteConnection SqlConn)
        {
            // Any failure while building the display is reported through MessageError and not
            // rethrown, so the control can still open partly built.
            try
            {
                // Paired with the END entry at the bottom of the try block. That entry is written
                // only when the whole constructor succeeds, so a START with no matching END in the
                // log points to a build failure that MessageError reported.
                SSCommon.WriteLog("Debug::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::START:");
                
                // Must come first, because every statement below uses gdBase or lblInputRequired.
                InitializeComponent();

                // The grid is built before the event handlers are attached, so no AfterEdit,
                // SelChange or KeyDown handler runs against a half-built grid.
                InitializeGrid(SqlConn, DateTime.Today);

                // Runs before the handler hookup below, which subscribes to
                // gdBase.ContextMenuStrip.Opening and so depends on the menu being prepared by
                // this call.
                gdBase.InitializeContextMenu();

                // Font of the grid's first style, built from the shared default font family at 9
                // points. The same size is given to the required-input label on the next line.
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);

                // Overrides the designer's vertical-only setting, because the schedule blocks make
                // the grid wider than the window.
                gdBase.ScrollBars = ScrollBars.Both;
                // With delayed scrolling the grid moves only when the scroll thumb is released, so
                // dragging across the wide schedule area does not redraw at every step.
                gdBase.ScrollOptions = ScrollFlags.DelayedScroll;

                // AfterEdit marks an edited cell through CellEditable. SelChange passes the
                // selected station to the parent form, and KeyDown handles clearing, copying and
                // pasting a selected range.
                gdBase.AfterEdit += gdBase_AfterEdit;

                gdBase.SelChange += gdBase_SelChange;

                gdBase.KeyDown += gdBase_KeyDown;

                // These handlers belong to the grid itself, while the three above are specific to
                // this display.
                gdBase.KeyDownEdit += gdBase.BaseGrid_KeyDownEdit;
                gdBase.MouseClick += gdBase.BaseGrid_MouseClick;
                // ValidateEdit is attached to the grid's own routine, so edits in every column,
                // schedule cells included, pass through the same validation before AfterEdit runs.
                gdBase.ValidateEdit += gdBase.BaseGrid_ValidateEdit;
                gdBase.ContextMenuStrip.Opening += gdBase.BaseGrid_ContextMenuStrip_Opening;
                gdBase.SetupEditor += gdBase.BaseGrid_SetupEditor_Context;

                // The caption comes from the header table and the system name. The opening and
                // closing brackets around it are expected to come from the part that shows it.
                this.Text = MainDataList.TreeMenuNodes[SSConstKey.TS_CALL_REPORT_TRANSFER].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                
                //Fontを設定
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);

                lblInputRequired.BackColor = SSConst.m_TitleGridColor;

                // The label text comes from the language data, so its width, and therefore the
                // position computed below, depends on the current language.
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;

                // The label is placed from the grid's current width, so it sits at the top-right
                // of the grid as laid out after InitializeComponent.
                lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);

                // Alignment is applied again after fonts and caption are set. InitializeGrid
                // already applied it once to the finished column set.
                gdBase.SetColsTextAlign();

                // Reached only when every step above succeeded. The START/END pair in the log
                // therefore brackets one complete construction.
                SSCommon.WriteLog("Debug::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user here and not passed on.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region private関数
        /// <summary>
        /// グリッド初期化処理
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="Date">日付</param>
        /// <remarks>
        /// グリッド初期化処理を行います<br />
        /// </remarks>
        private void InitializeGrid(SQLiteConnection SqlConn, DateTime Date)
        {
            // Logs and rethrows on failure, unlike the event handlers of this class, which show
            // errors and swallow them.
            try
            {
                // EndUpdate in finally keeps BeginUpdate balanced even when building throws, so
                // the grid resumes painting.
                gdBase.BeginUpdate();

                // Only the fixed header rows remain. SettingGrid adds one data row per interphone
                // after this.
                gdBase.Rows.Count = ROWS_COUNT;
                // Setting Rows.Count to ROWS_COUNT (5) drops every data row of an earlier build,
                // and Cols.Count below drops every appended column. A rebuild therefore adds fresh
                // columns and rows instead of stacking them on old ones.
                gdBase.Rows.Fixed = ROWS_FIXED;
                gdBase.Rows.Frozen = ROWS_FROZEN;
                // Five columns remain, among them column 1, which ErrCheckScheduleTransfer and the
                // save methods read as the station number. Column 6, the fixed destination in
                // ColType, lies past these five, so it exists only after SettingGrid has appended
                // columns.
                gdBase.Cols.Count = COLS_FIXED;
                // No column is fixed. The first five are frozen instead, so they stay in view
                // while scrolling but can still be selected and edited.
                gdBase.Cols.Fixed = 0;
                gdBase.Cols.Frozen = COLS_FIXED;

                // Must be set before SettingGrid, which reads it for the individual column
                // captions and for the date key when loading individual schedules.
                SSCommon.g_dtCalendarDate = Date;

                // MakeHeader runs on the freshly reset grid, so it sees exactly five rows and five
                // columns, before any schedule or plain column is appended.
                gdBase.MakeHeader();

                string strHeaderKey = MainDataList.HeaderCaptions[SSConstKey.TS_CALL_REPORT_TRANSFER].Code2;

                // The lists are recreated on every build. They must be filled in step with the
                // columns added in SettingGrid.
                m_aryMidList = new List<string>();
                // All nine lists are replaced together. If one kept entries from an earlier build,
                // its index k would no longer belong to the same schedule as index k of the
                // others.
                m_aryMidListSchNode = new List<string>();
                m_aryMidListSchNodeBtn = new List<string>();
                m_aryMidListSchReNode = new List<string>();
                m_aryMidListSchReNodeBtn = new List<string>();
                m_aryMidListSchSH = new List<string>();
                m_aryMidListSchSM = new List<string>();
                m_aryMidListSchEH = new List<string>();
                m_aryMidListSchEM = new List<string>();

                #region グリッドの設定

                // Must follow the list creation above, because SettingGrid appends every schedule
                // column key into these lists while it adds the column.
                SettingGrid(SqlConn);

                // Alignment is applied once the column set is complete, after SettingGrid has
                // appended every schedule column and the hidden flag column.
                gdBase.SetColsTextAlign();

                #endregion
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                // Logged here and rethrown, so the caller decides how to report it.
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// セル編集後イベント
        /// </summary>
        /// <param name="sender">This control</param>
        /// <param name="e">ハンドルイベント</param>
        /// <remarks>
        /// ・編集後のデータ判定処理を行います<br />
        /// ・編集可能なセルの背景色を黄色に変更する処理を行います<br />
        /// </remarks>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Position of the cell that was just committed, as reported by the event and not
                // taken from the current selection.
                int iCol = e.Col;
                int iRow = e.Row;

                // The first five columns are frozen header data and are never marked as edited.
                if (iCol >= COLS_FIXED)
                {
                    //背景色判定
                    if (gdBase.GetCellRange(iRow, iCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                    {
                        // Cells painted with the uneditable colour are skipped, so greyed cells
                        // keep their colour after an edit.
                        gdBase.CellEditable(iRow, iCol, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so a failure while marking a cell never leaves
                // the event handler as an exception.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 選択範囲変更イベント
        /// </summary>
        /// <param name="sender">This control</param>
        /// <param name="e">ハンドルイベント</param>
        /// <remarks>
        /// グリットセル選択変更時に端末番号を更新します
        /// </remarks>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Rows above the fixed and frozen rows are header rows (five here). Selecting one
                // clears the station number shown by the parent.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    // ParentForm must be of type Parent. With any other host the cast throws, and
                    // MessageError below reports it.
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, SSConstKey.BI_NODE_NO));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                // The station number is assigned before the cast to Parent. If the cast throws,
                // g_TerminalNumber already holds the new value while the parent's label was not
                // updated.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キーダウン処理
        /// </summary>
        /// <param name="sender">This control</param>
        /// <param name="e">ハンドルイベント</param>
        /// <remarks>
        /// キーダウン時の処理を行います<br />
        /// </remarks>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            //キーダウン時の処理を記述
            try
            {
                // Row and Col are where the selection started, and RowSel and ColSel are its other
                // corner, so a selection dragged up or left has its start past its end. For
                // example, dragging from row 8, column 12 to row 6, column 10 gives 8 and 6, 12
                // and 10, which the swaps below turn into rows 6 to 8 and columns 10 to 12.
                int intStartRow = gdBase.Row;
                int intStartCol = gdBase.Col;
                int intRowSel = gdBase.RowSel;
                int intColSel = gdBase.ColSel;

                //上下逆の場合は判定条件に引っかからないため、数字の小さい方をセルスタート位置に設定する
                if (intStartRow > intRowSel)
                {
                    int tmpRow = intStartRow;
                    intStartRow = intRowSel;
                    intRowSel = tmpRow;
                }

                //左右逆の場合は判定条件に引っかからないため、数字の小さい方をセルスタート位置に設定する
                if (intStartCol > intColSel)
                {
                    int tmpCol = intStartCol;
                    intStartCol = intColSel;
                    intColSel = tmpCol;
                }

                //Del押したとき選択セルを空白にする
                if (e.KeyCode.Equals(Keys.Delete) || e.KeyData.Equals(Keys.Control|Keys.X))
                {
                    // Columns form the outer loop, so each column is tested for the call-report
                    // key before any of its rows are cleared. Delete is matched by key code, so
                    // Delete with modifiers also clears, while Ctrl+X must match exactly. Ctrl+X
                    // clears like Delete, with no copy step before it.
                    for (int iCol = intStartCol; iCol <= intColSel; iCol++)
                    {
                        // The five frozen columns are never cleared, even when the selection
                        // includes them.
                        if (iCol >= COLS_FIXED)//開始列
                        {
                            // Column names are the keys given when the columns were added, so the
                            // call-report column is found by its key wherever it sits.
                            string strColKey = gdBase.Cols[iCol].Name;
                            // Reaching the call-report column stops the whole operation. Columns
                            // to its left that were already processed stay cleared, and nothing to
                            // its right is touched.
                            if (strColKey == SSConstKey.TS_CALL_REPORT_TRANSFER)
                            {
                                // Handled is set only for this case. In the other Delete cases the
                                // grid's own key handling still runs after the cells are cleared.
                                e.Handled = true;
                                //自動編集モードの状態で処理すると入力欄が1文字消えるので処理しない
                                return;
                            }

                            // Every row of the sorted range is visited, with no test against the
                            // fixed header rows.
                            for (int iRow = intStartRow; iRow <= intRowSel; iRow++)
                            {
                                // Clearing goes through the same CellEditable call that AfterEdit
                                // uses, also with an empty string, so a cleared cell is handled
                                // like a cell edited to empty.
                                gdBase.CellEditable(iRow, iCol, string.Empty);
                            }
                        }
                    }
                }
                else if (e.KeyData.Equals(Keys.Control|Keys.V) || e.KeyData.Equals(Keys.Shift|Keys.Insert))
                {
                    // Marking the key handled keeps the grid's built-in clipboard handling
                    // (AutoClipboard is on) from acting as well. Only the grid's own range copy
                    // and paste run.
                    e.Handled = true;
                    // Shift+Insert and Ctrl+V both end in the grid's range paste, which starts at
                    // the current selection.
                    gdBase.CellRangePaste();
                }
                else if (e.KeyData.Equals(Keys.Control|Keys.C))
                {
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Failures while clearing, copying or pasting are shown and not rethrown, so the
                // key event always completes.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドの設定
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <remarks>
        /// グリッドの設定を行います<br />
        /// </remarks>
        private void SettingGrid(SQLiteConnection SqlConn)
        {
            try
            {
                // strMidKeyName and strMidKey are reused for every column built below. In the
                // station loop, strMidKeyName is reused once more, to hold the station's release
                // type.
                string strMidKeyName = null;
                string strMidKey = null;
                // Digit widths for schedule and destination numbers. Every block case recomputes
                // them from the same arguments, so they hold the same values in every block.
                int maxTermCnt = 0;
                int iMaxNodeNoCnt = 0;
                // Only headers that share the Sunday weekly header's Code2 group and are visible
                // become columns.
                string strListKey = MainDataList.HeaderCaptions[SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN].Code2;

                // The loop counters i and j are shared by the column build, the merge settings and
                // the station loop further down, and each loop sets them afresh.
                int i;
                int j;

                // Columns are appended in the order HeaderCaptions enumerates its keys. Block
                // positions and m_IndividualSchedule both depend on that order.
                foreach (string strHeaderKey in MainDataList.HeaderCaptions.Keys)
                {
                    // A header enters the grid only when both tests pass. If a day's END_M header
                    // is hidden through HeaderStyles, that whole day block is left out, even when
                    // TransWeekly switches the day on, because only that key starts the block.
                    if( strListKey.Equals( MainDataList.HeaderCaptions[strHeaderKey].Code2 ) && MainDataList.HeaderStyles[strHeaderKey].Visible )
                    {
                        switch( strHeaderKey )
                        {
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO01:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO02:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO03:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO04:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO05:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO06:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO07:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO08:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO09:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO10:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_H:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_M:
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_H:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO01:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO02:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO03:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO04:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO05:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO06:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO07:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO08:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO09:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO10:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_H:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_M:
                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_H:
                                // Every per-schedule key except END_M is skipped here. The END_M
                                // key of a day, or of the individual block, triggers the build of
                                // that whole block, so the block lands at the position where that
                                // END_M header sits in the enumeration.
                                continue;

                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_M:
                                // A day that is switched off in TransWeekly gets no columns at
                                // all, so later loops never see its schedules.
                                if( !MainDataList.SchedData.TransWeekly[(int)WeekType.Sun] )
                                {
                                    // A day switched off leaves no entry in any key list, so list
                                    // index 0 belongs to the first day that is switched on. With
                                    // Sunday off, index 0 of every per-schedule list is Monday's
                                    // first schedule, and the IX-MV test further down then finds
                                    // no Sunday "_01" key.
                                    continue;
                                }
                                // Width of the zero-filled schedule number (maxTermCnt) and of the
                                // destination number (iMaxNodeNoCnt). Keys are parsed back by
                                // these widths, so the same arguments must be used wherever keys
                                // are built or cut.
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits( 12 );
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits( 10 );

                                // Every possible weekly number is visited, and only those inside
                                // the configured range are kept. A range whose start lies past its
                                // end therefore gives the day no columns at all.
                                for( i=ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++ )
                                {
                                    // Only schedule numbers inside the configured weekly range get
                                    // columns. Numbers outside it are still checked by
                                    // ErrCheckScheduleTransfer.
                                    if( i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd )
                                    {
                                        // FIRST_SCHEDULE_SUFFIX only matches keys when
                                        // BlockRowSplit plus the zero-filled number 1 gives "_01".
                                        strMidKey = SSCommon.ZeroFillFormat(i,maxTermCnt);

                                        // Every schedule block is appended in a fixed order: one
                                        // destination button, one column per destination number
                                        // (SN_START to SN_CNT), the reply button, the reply
                                        // destination, then start hour, start minute, end hour and
                                        // end minute. Index k in every list except
                                        // m_aryMidListSchNode belongs to the same schedule as
                                        // destination entries k * SCHEDULE_TIME up to k *
                                        // SCHEDULE_TIME + SCHEDULE_TIME - 1. All later loops
                                        // depend on this, so the destination count per schedule
                                        // must equal SCHEDULE_TIME. For example, with ten
                                        // destinations per schedule, the third schedule's start
                                        // hour is m_aryMidListSchSH[2] and its destinations are
                                        // entries 20 to 29.
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        // The column is created under strMidKeyName, and every
                                        // later gdBase.Cols[...] lookup finds it by that name. The
                                        // second argument is the day's button header key without
                                        // the schedule number, and strMidKey carries the number.
                                        gdBase.AddTransScheduleData(strMidKeyName,SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN,strMidKey);
                                        // The button list receives exactly one entry per schedule,
                                        // so its Count is the number of schedule blocks built, and
                                        // the per-row loops use it as their bound.
                                        m_aryMidListSchNodeBtn.Add( strMidKeyName );
                                        // Button columns are never edited as text. They only host
                                        // the selection button added per row.
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for(j=ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++ )
                                        {
                                            // Destination column names carry two numbers. First
                                            // comes the destination number, zero-filled to
                                            // iMaxNodeNoCnt digits, and after BlockRowSplit comes
                                            // the schedule number, zero-filled to maxTermCnt
                                            // digits. With two digits each, destination 3 of
                                            // schedule 5 ends in "03", the split, then "05".
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO + SSCommon.ZeroFillFormat( j, iMaxNodeNoCnt ) + SSConst.BlockRowSplit + strMidKey;
                                            // The header key passed here keeps the destination
                                            // number but not the schedule number.
                                            // ErrCheckScheduleTransfer later cuts this same string
                                            // back out of the column name to find the column's
                                            // captions.
                                            gdBase.AddTransScheduleData(strMidKeyName,SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO + SSCommon.ZeroFillFormat( j, iMaxNodeNoCnt ),strMidKey );
                                            // m_aryMidListSchNode is the only list that grows by
                                            // more than one entry per schedule, namely by
                                            // WEEKLY_TX_SN_START through WEEKLY_TX_SN_CNT entries
                                            // each time.
                                            m_aryMidListSchNode.Add( strMidKeyName );
                                        }

                                        // The reply button follows the destinations, so within a
                                        // block the reply part always sits to the right of the
                                        // last destination column.
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        // The reply button column is locked against text editing,
                                        // like the destination button column.
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO, strMidKey);
                                        // One reply destination column per schedule, so index k of
                                        // m_aryMidListSchReNode is schedule k, the same index used
                                        // for the time lists.
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        // The four time columns follow in a fixed order: start
                                        // hour, start minute, end hour, end minute. Each goes into
                                        // its own list at the schedule's index.
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_END_M, strMidKey);
                                        // With ten destinations, one schedule adds 17 columns: two
                                        // buttons, ten destinations, one reply destination and
                                        // four time columns. Three shown schedules therefore add
                                        // 51 columns to the day.
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                // The continue is needed. Leaving the switch normally would also
                                // add the END_M header as a plain column through
                                // MakeListHeaderCode5 and put it into m_aryMidList.
                                continue;

                            // Monday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_M:
                                // WeekType.Mon is 1, so this reads the second TransWeekly entry.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Mon])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        // Monday uses the same TransWeeklyStart to TransWeeklyEnd
                                        // range as every other day, so every day that is shown has
                                        // the same number of schedules.
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        // The day index used when loading and saving is later
                                        // taken from the key through GetWeekIndex. The MON prefix
                                        // in these names therefore decides which
                                        // TransferWeeklySched entry a column reads and writes,
                                        // whatever its position.
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_MON_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            // Tuesday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_M:
                                // WeekType.Tue is 2. Blocks are appended in the order their END_M
                                // headers come out of HeaderCaptions, so the on-screen day order
                                // follows that enumeration.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Tue])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            // Tuesday's destination entries follow directly after
                                            // those of any earlier block, so its first schedule
                                            // starts at index k * SCHEDULE_TIME, where k counts
                                            // all schedules built before it.
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_TUE_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            // Wednesday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_M:
                                // WeekType.Wed is 3. Switching the day off only leaves out its
                                // columns, and Wednesday schedules already stored in
                                // TransferWeeklySched are kept.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Wed])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_WED_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            // Thursday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_M:
                                // WeekType.Thr is 4. The enum's short name matches the THR in
                                // these keys.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Thr])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_THR_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            // Friday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_M:
                                // WeekType.Fri is 5. With one range shared by all days, Friday's
                                // block grows and shrinks exactly like Sunday's when
                                // TransWeeklyStart or TransWeeklyEnd changes.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Fri])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_FRI_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            // Saturday block, same layout and rules as Sunday.
                            case SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_M:
                                // WeekType.Sat is 6, the highest index read from TransWeekly, so
                                // TransWeekly needs at least seven entries for this case to run.
                                if (!MainDataList.SchedData.TransWeekly[(int)WeekType.Sat])
                                {
                                    continue;
                                }
                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                for (i = ConstScheduleTransfer.WEEKLY_TX_START; i <= ConstScheduleTransfer.WEEKLY_TX_CNT; i++)
                                {
                                    if (i >= MainDataList.SchedData.TransWeeklyStart && i <= MainDataList.SchedData.TransWeeklyEnd)
                                    {
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        for (j = ConstScheduleTransfer.WEEKLY_TX_SN_START; j <= ConstScheduleTransfer.WEEKLY_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strMidKey);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN, strMidKey);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO, strMidKey);
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_H, strMidKey);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_START_M, strMidKey);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_H, strMidKey);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddTransScheduleData(strMidKeyName, SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SAT_END_M, strMidKey);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;

                            case SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_M:
                                // Cols.Count is read before any individual column is added, so
                                // m_IndividualSchedule is the index of the first individual
                                // column. Every weekly loop in this class stops at the first
                                // destination column whose index is at or past this value. That
                                // only holds while HeaderCaptions enumerates all weekly END_M keys
                                // before this one. InitializeGrid does not reset the value, so a
                                // rebuild that never reaches this case keeps the previous one.
                                m_IndividualSchedule = gdBase.Cols.Count;

                                maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                iMaxNodeNoCnt = SSCommon.GetMaximumNumberOfDisplayDigits(10);

                                // The calendar date was stored by InitializeGrid just before
                                // SettingGrid ran, so these captions follow the date that was
                                // passed to InitializeGrid.
                                DateTime dtDay = SSCommon.g_dtCalendarDate;

                                string strDayName = string.Empty;

                                // Individual schedules use their own number range and are
                                // captioned with the calendar date's month and day. That means one
                                // date's individual schedules are shown at a time.
                                for (i = ConstScheduleTransfer.INDIVIDUAL_TX_START; i <= ConstScheduleTransfer.INDIVIDUAL_TX_CNT; i++)
                                {
                                    // The individual range comes from TransIndiStart and
                                    // TransIndiEnd and is separate from the weekly range, so the
                                    // individual block can show a different number of schedules
                                    // from each day.
                                    if (i >= MainDataList.SchedData.TransIndiStart && i <= MainDataList.SchedData.TransIndiEnd)
	                                {
                                        // Individual keys use the same zero-fill width as weekly
                                        // keys, so IndividualSchedUpdate and IndividualSchedSave
                                        // can cut the schedule number from the suffix in the same
                                        // way.
                                        strMidKey = SSCommon.ZeroFillFormat(i, maxTermCnt);
                                        // Caption of every individual column: the date's month-day
                                        // text in brackets, then the schedule number.
                                        strDayName = "(" + SSCommon.GetMonthDayString(dtDay) + ") " + strMidKey;
                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        // Individual columns go through AddScheduleDataFromString
                                        // with the finished caption text, while weekly columns
                                        // pass only the schedule number.
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN, strDayName);
                                        m_aryMidListSchNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;
                                        // The individual block uses its own destination constants,
                                        // yet every loop over m_aryMidListSchNode steps by
                                        // SCHEDULE_TIME. This range must therefore yield the same
                                        // count as the weekly one, or later schedules would be
                                        // read at shifted positions.
                                        for (j = ConstScheduleTransfer.INDIVIDUAL_TX_SN_START; j <= ConstScheduleTransfer.INDIVIDUAL_TX_SN_CNT; j++)
                                        {
                                            strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt) + SSConst.BlockRowSplit + strMidKey;
                                            gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO + SSCommon.ZeroFillFormat(j, iMaxNodeNoCnt), strDayName);
                                            m_aryMidListSchNode.Add(strMidKeyName);
                                        }

                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN, strDayName);
                                        m_aryMidListSchReNodeBtn.Add(strMidKeyName);
                                        gdBase.Cols[strMidKeyName].AllowEditing = false;

                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO, strDayName);
                                        // Like the weekly blocks, every individual schedule adds
                                        // one reply entry, one button entry of each kind and one
                                        // entry to each time list.
                                        m_aryMidListSchReNode.Add(strMidKeyName);

                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_H, strDayName);
                                        m_aryMidListSchSH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_START_M, strDayName);
                                        m_aryMidListSchSM.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_H + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_H, strDayName);
                                        m_aryMidListSchEH.Add(strMidKeyName);
                                        strMidKeyName = SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_M + SSConst.BlockRowSplit + strMidKey;
                                        gdBase.AddScheduleDataFromString(strMidKeyName, SSConstKey.TS_INDIVIDUAL_SCHED_TRANSFER_END_M, strDayName);
                                        m_aryMidListSchEM.Add(strMidKeyName);
                                    }
                                }
                                continue;
                        }

                        // Every other matching header becomes a plain column and is filled by
                        // MakeListData through m_aryMidList.
                        gdBase.MakeListHeaderCode5(strHeaderKey, null);
                        // Plain columns are appended in enumeration order, interleaved with the
                        // schedule blocks. m_aryMidList keeps their keys in that order for
                        // MakeListData.
                        m_aryMidList.Add(strHeaderKey);
                    }
                }

                // Merging is enabled per header row and per column. The designer sets AllowMerging
                // to Custom, so cells merge only where these flags are set.
                for (i = 0; i < ROWS_FIXED; i++)
                {
                    gdBase.Rows[i].AllowMerging = true;
                }

                for (i = gdBase.Cols.Fixed; i < gdBase.Cols.Count; i++)
                {
                    // Cols.Fixed is 0, so merging is allowed on every column, including the five
                    // frozen ones.
                    gdBase.Cols[i].AllowMerging = true;
                }

                // The call-report column shows an enable/disable list.
                gdBase.SetCellDataMap(ComboBoxItems.UseEnableOrDisable, SSConstKey.TS_CALL_REPORT_TRANSFER);

                #region 明細の設定（リストスケジュールトランスファー設定）
                // Only a starting value. Each station's row index is taken again after Rows.Add.
                int iRow = gdBase.Rows.Count;
                // The key array is taken once. The start and end values from GetTermDispRowsIndex
                // are positions in this array.
                string[] arySN = MainDataList.TerminalBaseList.Keys.ToArray<string>();

                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBasePanelData = null;

                string strDType = string.Empty;
                // Becomes true once any visible interphone row has been added. It decides the "no
                // station" message after the loop.
                bool blnIsRecordFlg = false;

                List<string> arySpilData = null;
                List<string> arySpilData2 = null;
                string strDate = null;
                string strData = null;

                int week;
                // Schedule number cut from a column key. The -1 is only a starting value and is
                // replaced before first use.
                int wCnt = -1;
                int iStartRow = 0;
                int iEndRow = 0;
                // Only stations in this index range of TerminalBaseList get a row.
                SSCommon.GetTermDispRowsIndex(ref iStartRow, ref iEndRow);

                // iEndRow is exclusive. For example, a start of 0 and an end of 20 visits the
                // first 20 stations, and each interphone among them adds one row.
                for (i = iStartRow; i < iEndRow; i++)
                {
                    // arySN must keep the same key order as TerminalBaseList, since both are
                    // indexed by position.
                    TBasePanelData = MainDataList.TerminalBaseList[arySN[i]];

                    // The device type code maps through DeviceTypes to the key name that every
                    // model test below uses.
                    strDType = SSCommon.TBDataListRead(TBasePanelData, SSConstKey.BI_DEVICE_TYPE);

                    //strKeyNameの種類（戻り値：intDeviceType）を取得する
                    string strKeyName = MainDataList.DeviceTypes[strDType].KeyName;

                    // Only interphone device types get a row. Other stations are skipped without a
                    // message.
                    if (Device.IsInterphone(strKeyName))
                    {
                        // TDataList is reused for every station, so it is reset before each read.
                        SSCommon.SettingDataInit(ref TDataList);
                        // Stored values are read before the schedules, so TDataList holds both
                        // before MakeListData and the schedule loop read from it.
                        SSCommon.IsDBDataMinimumRead(SqlConn, arySN[i], ref TDataList, SSConstKey.TS_CALL_REPORT_TRANSFER, false);
                        SSCommon.IsScheduleDataReadTrandfer(SqlConn, arySN[i], ref TDataList);

                        //明細追加
                        gdBase.Rows.Add();
                        // The row index is taken from the grid after adding. Everything below
                        // fills this new row.
                        iRow = gdBase.Rows.Count - 1;

                        // strMidKeyName now holds the station's release type, which MakeListData
                        // receives together with the plain column keys.
                        strMidKeyName = SSCommon.ChkReleaseType(TBasePanelData);

                        //ヘッダー部設定
                        gdBase.MakeHeaderData(iRow, TBasePanelData, SSCommon.TryParseInt32(TBasePanelData.TerminalData["CONS_NUMBER"]));

                        // Fills only the plain columns listed in m_aryMidList. Schedule cells are
                        // filled by the loops below and by IndividualSchedUpdate.
                        gdBase.MakeListData(iRow, TDataList, m_aryMidList, strMidKeyName);
                        // New IX interphones keep a destination per schedule; the single fixed
                        // destination is saved only for the other models (WeeklySchedSave).
                        if (Device.IsNewIXInterphone(strKeyName))
                        {
                            // For new IX interphones the fixed destination column is greyed, since
                            // their destinations live in each schedule's own columns.
                            gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // m_aryMidListSchNodeBtn has one entry per schedule, so j is the schedule
                        // index and j * SCHEDULE_TIME is its first destination.
                        for (j = 0; j < m_aryMidListSchNodeBtn.Count; j++)
                        {
                            // New IX interphones get a selection button on every schedule, weekly
                            // and individual alike, and their destination cells are not greyed
                            // here.
                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                gdBase.AddTerSelBtn(iRow, m_aryMidListSchNodeBtn[j]);
                            }
                            else
                            {
                                // For models that are not new IX interphones, destination columns
                                // after the first are always greyed, and the button is offered
                                // only on the first schedule.
                                int iTarget = 0;
                                // The key that the first Sunday schedule's first destination
                                // column would have. It tests whether that column is the first
                                // entry of the destination list.
                                string strTarget = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01
                                    + FIRST_SCHEDULE_SUFFIX;

                                //IX-MV機器アドレス帳が存在しない場合でも、MV未対応のIX-MV設定を変更できるようにする
                                if (strKeyName.Equals(SSConstKey.IX_MV)
                                    && j == 0
                                    && m_aryMidListSchNode[iTarget] == strTarget)
                                {
                                    // An IX-MV row keeps its button only when the very first
                                    // destination column is Sunday's first schedule. That happens
                                    // only when Sunday is shown and the weekly range starts at 1.
                                    gdBase.AddTerSelBtn(iRow, m_aryMidListSchNodeBtn[j]);
                                }
                                else
                                {
                                    // Both the schedule's button and its first destination are
                                    // greyed here. The k loop below greys the remaining
                                    // destinations, so the whole destination area of the schedule
                                    // becomes uneditable.
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[j * ConstScheduleTransfer.SCHEDULE_TIME]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                for (int k = 1; k < ConstScheduleTransfer.SCHEDULE_TIME; k++)
                                {
                                    // For schedule j the entries are j * SCHEDULE_TIME + 1 through
                                    // j * SCHEDULE_TIME + SCHEDULE_TIME - 1. With ten destinations
                                    // and j = 2 these are entries 21 to 29, and entry 20 was
                                    // handled above.
                                    iTarget = j * ConstScheduleTransfer.SCHEDULE_TIME + k;
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }
                        }
                        // Reply destinations can be edited only on new IX interphones.
                        for (j = 0; j < m_aryMidListSchReNodeBtn.Count; j++)
                        {
                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                // Reply buttons and reply destinations get the editable colour on
                                // every schedule for new IX interphones.
                                gdBase.AddTerSelBtn(iRow, m_aryMidListSchReNodeBtn[j]);

                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                // For every other model both reply cells are greyed on every
                                // schedule, weekly and individual.
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }
                        for (j = 0; j < m_aryMidListSchSH.Count; j++)
                        {
                            // The last FIRST_SCHEDULE_SUFFIX.Length characters of the start-hour
                            // key are compared with "_01". A key ending in "_01" may belong to
                            // schedule 1 of a day or to individual schedule 1, which is why the
                            // index test against m_IndividualSchedule follows.
                            strData = m_aryMidListSchSH[j].Substring(m_aryMidListSchSH[j].Length - FIRST_SCHEDULE_SUFFIX.Length, FIRST_SCHEDULE_SUFFIX.Length);

                            // Models that are not new IX interphones get editable time combos only
                            // on the first weekly schedule of each day (suffix "_01", left of the
                            // individual block). All their other time cells are greyed.
                            if (Device.IsNewIXInterphone(strKeyName) || FIRST_SCHEDULE_SUFFIX == strData && gdBase.Cols[m_aryMidListSchNode[j * ConstScheduleTransfer.SCHEDULE_TIME]].Index < m_IndividualSchedule)
                            {
                                // All four time cells get their hour or minute combo and the
                                // editable colour together, so a time pair is either fully
                                // editable or fully greyed.
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                // Greyed time cells receive no combo lists.
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }

                        #region 送信先設定

                        // Recomputed from the same argument as in the column build, so the last
                        // maxTermCnt characters of a key are exactly its zero-filled schedule
                        // number.
                        maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                        int cnt = 0;

                        // Steps one whole schedule at a time and stops at the individual block.
                        // Individual schedules are loaded by IndividualSchedUpdate instead.
                        for (j = 0; j < m_aryMidListSchNode.Count; j = j + ConstScheduleTransfer.SCHEDULE_TIME)
                        {
                            if (gdBase.Cols[m_aryMidListSchNode[j]].Index >= m_IndividualSchedule)
                            {
                                break;
                            }
                            // The day index is taken from the key through the weekly prefix and
                            // selects the matching TransferWeeklySched entry.
                            week = SSCommon.GetWeekIndex(m_aryMidListSchNode[j], ConstScheduleTransfer.PFX_WEEKLY_TRANSFER);

                            // The schedule number is the last maxTermCnt characters of the key.
                            // With two digits, a key ending in "_03" gives "03", which parses to
                            // 3, the dictionary key used for that day.
                            wCnt = SSCommon.TryParseInt32(m_aryMidListSchNode[j].Remove(0, m_aryMidListSchNode[j].Length - maxTermCnt));

                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                // A schedule with no stored record is left blank.
                                if (TDataList.TransferWeeklySched[week].ContainsKey(wCnt))
                                {
                                    // The stored record is split into its fields. The start and
                                    // end times sit at IDX_S_TIME and IDX_E_TIME, and the
                                    // destinations start at IDX_STATION_S.
                                    arySpilData = SSCommon.SubStringData(TDataList.TransferWeeklySched[week][wCnt]);
                                    // cnt turns a destination index back into a schedule index.
                                    // With ten destinations, j = 30 gives schedule index 3 in the
                                    // time and reply lists.
                                    cnt = j / ConstScheduleTransfer.SCHEDULE_TIME;
                                    // Each time field is split again at TimeRowSplit. Item 0 goes
                                    // to the hour cell and item 1 to the minute cell, by the
                                    // IndividualName positions.
                                    arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_S_TIME), SSConst.TimeRowSplit);
                                    gdBase.SetData(iRow, m_aryMidListSchSH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                    gdBase.SetData(iRow, m_aryMidListSchSM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_E_TIME), SSConst.TimeRowSplit);
                                    gdBase.SetData(iRow, m_aryMidListSchEH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                    gdBase.SetData(iRow, m_aryMidListSchEM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    // Weekly records carry destinations from IDX_STATION_S up to,
                                    // but not including, WEEKLY_INFO.
                                    for (int k = ConstScheduleTransfer.IDX_STATION_S; k < ConstScheduleTransfer.WEEKLY_INFO; k++)
                                    {
                                        strData = SSCommon.GetArrayItem(arySpilData, k);
                                        // Field k of the stored record goes to destination column
                                        // j + k - 2, so field 2 lands on the schedule's first
                                        // destination and the fields before it hold the times.
                                        // This must match the layout WeeklySchedSave writes:
                                        // start, end, SCHEDULE_TIME destinations, then the reply
                                        // destination, joined by SCHEDULE_SPLIT.
                                        gdBase.SetData(iRow, m_aryMidListSchNode[j + k - 2], strData);
                                    }
                                    // The reply destination is read from
                                    // INDIVIDUAL_RE_STATION_IDX, the same field position
                                    // IndividualSchedUpdate uses for individual records.
                                    gdBase.SetData(iRow, m_aryMidListSchReNode[cnt], SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.INDIVIDUAL_RE_STATION_IDX));
                                }
                            }
                            else
                            {
                                // Models that are not new IX interphones only use the first weekly
                                // schedule of a day. They read the single destination into the
                                // fixed TF_DST_NODE_NO column and look up key 0 of the day.
                                if (wCnt <= 1)
                                {
                                    // A greyed destination column is not filled, so a row where it
                                    // does not apply stays blank.
                                    if (gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        // The fixed destination comes from the station's stored
                                        // TS_SCHEDULE_TRANSFER_DST_NODE_NO value, not from a
                                        // schedule record.
                                        gdBase.SetData(iRow, (int)ColType.TF_DST_NODE_NO, SSCommon.TDataListRead(TDataList, SSConstKey.TS_SCHEDULE_TRANSFER_DST_NODE_NO));
                                    }
                                    // These models look up their single weekly slot under key 0.
                                    wCnt = 0;

                                    if (TDataList.TransferWeeklySched[week].ContainsKey(wCnt))
                                    {
                                        // Only the four time cells are filled from the key 0
                                        // record. These models show no destinations per schedule.
                                        arySpilData = SSCommon.SubStringData(TDataList.TransferWeeklySched[week][wCnt]);
                                        cnt = j / ConstScheduleTransfer.SCHEDULE_TIME;
                                        arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_S_TIME), SSConst.TimeRowSplit);
                                        gdBase.SetData(iRow, m_aryMidListSchSH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                        gdBase.SetData(iRow, m_aryMidListSchSM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                        arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_E_TIME), SSConst.TimeRowSplit);
                                        gdBase.SetData(iRow, m_aryMidListSchEH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                        gdBase.SetData(iRow, m_aryMidListSchEM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    }
                                }
                            }
                        }

                        #endregion

                        // The split lists are dropped after each station. The next station that
                        // has a record creates new ones.
                        if (arySpilData != null)
                        {
                            arySpilData = null;
                        }
                        if (arySpilData2 != null)
                        {
                            arySpilData2 = null;
                        }

                        // Built the same way as in IndividualSchedSave and
                        // ErrCheckScheduleTransfer. If the format differs in one place, loaded and
                        // saved individual schedules no longer line up.
                        strDate = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);

                        // The individual schedules for the displayed date are loaded after the
                        // weekly ones, into the same row.
                        IndividualSchedUpdate(SqlConn, arySN[i], TDataList, iRow, strDate);

                        if (gdBase.Rows[iRow].Visible)
                        {
                            // Set only for a visible row. A row the grid hides does not stop the
                            // "no station" message.
                            blnIsRecordFlg = true;
                        }
                    }
                }

                // The "no station" warning is skipped during startup and shown only when no
                // visible row was produced.
                if (!blnIsRecordFlg && !SSCommon.g_Opening)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                #endregion

                // The flag column is appended after all station rows exist, so every row, the new
                // ones included, has a cell for it.
                gdBase.Cols.Add();
                // The hidden change-flag column is added after all other columns, so it is always
                // the last one. ErrCheckScheduleTransfer relies on that position (Cols.Count - 1).
                // Rows are only checked and saved when this cell parses as true.
                gdBase.Cols[gdBase.Cols.Count - 1].Name = ConstScheduleTransfer.CHGROW_NAME;
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// グリッド再描画
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <remarks>
        /// グリッドの再描画を行います<br />
        /// </remarks>
        private void RedisplayGrid(SQLiteConnection SqlConn)
        {
            try
            {
                // BeginUpdate is balanced by the finally block, so painting resumes even when a
                // row throws while being rewritten.
                gdBase.BeginUpdate();

                int maxTermCnt = 0;
                string strHeaderKey = MainDataList.HeaderCaptions[SSConstKey.TS_CALL_REPORT_TRANSFER].Code2;

                string strDType = null;
                string strMidKeyName = null;
                string strData = null;

                // The call-report value list is set again on the rebuilt column before any row is
                // rewritten.
                gdBase.SetCellDataMap(ComboBoxItems.UseEnableOrDisable, SSConstKey.TS_CALL_REPORT_TRANSFER);

                #region 送信部設定

                // Rows are rewritten in place from the first data row instead of being added. This
                // assumes InitializeGrid has already created at least one row per interphone,
                // which DispChange guarantees by calling it first.
                int iRow = ROWS_COUNT;

                // The same key array and display range as SettingGrid give the same station order,
                // so each interphone lands on the row that SettingGrid created for it.
                string[] arySN = MainDataList.TerminalBaseList.Keys.ToArray<string>();

                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBasePanelData = null;

                List<string> arySpilData = null;
                List<string> arySpilData2 = null;
                string strDate = null;

                int week;
                int wCnt = -1;
                int iStartRow = 0;
                int iEndRow = 0;
                SSCommon.GetTermDispRowsIndex(ref iStartRow, ref iEndRow);

				for (int i = iStartRow; i < iEndRow; i++)
                {
                    TBasePanelData = MainDataList.TerminalBaseList[arySN[i]];

                    // The device type is read directly from TerminalData here, while SettingGrid
                    // reads it through TBDataListRead.
                    strDType = TBasePanelData.TerminalData[SSConstKey.BI_DEVICE_TYPE];

                    //strKeyNameの種類（戻り値：intDeviceType）を取得する
                    string strKeyName = MainDataList.DeviceTypes[strDType].KeyName;

                    if (Device.IsInterphone(strKeyName))
                    {
                        // Each station's data is read again from storage, so grid values on this
                        // row are overwritten by the stored ones.
                        SSCommon.SettingDataInit(ref TDataList);
                        SSCommon.IsDBDataMinimumRead(SqlConn, arySN[i], ref TDataList, SSConstKey.TS_CALL_REPORT_TRANSFER, false);
                        SSCommon.IsScheduleDataReadTrandfer(SqlConn, arySN[i], ref TDataList);
                        strMidKeyName = SSCommon.ChkReleaseType(TBasePanelData);

                        //ヘッダー部設定
                        gdBase.MakeHeaderData(iRow, TBasePanelData, SSCommon.TryParseInt32(TBasePanelData.TerminalData["CONS_NUMBER"]));

                        gdBase.MakeListData(iRow, TDataList, m_aryMidList, strMidKeyName);
                        if (Device.IsNewIXInterphone(strKeyName))
                        {
                            // Only new IX interphones have the fixed destination greyed here. For
                            // other models this cell keeps whatever colour it already has.
                            gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        for (int j = 0; j < m_aryMidListSchNodeBtn.Count; j++)
                        {
                            int iSKey = 0;

                            // Rows are reused here, so every colour is set explicitly. Colours
                            // left from a previous device type or a previous redisplay would
                            // otherwise remain.
                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                // For new IX interphones every destination of every schedule, and
                                // the schedule's button, get the editable colour, which undoes any
                                // grey left from an earlier state of the row.
                                gdBase.AddTerSelBtn(iRow, m_aryMidListSchNodeBtn[j]);
                                for (int k = 0; k < ConstScheduleTransfer.SCHEDULE_TIME; k++)
                                {
                                    iSKey = j * ConstScheduleTransfer.SCHEDULE_TIME + k;
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iSKey]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                                }
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                // Only the first schedule's destination and button stay editable
                                // for these models. The other schedules and their destinations are
                                // greyed.
                                if (j == 0)
                                {
                                    // j == 0 is the first schedule in the list, that is, the first
                                    // schedule of the first day switched on. It is not necessarily
                                    // Sunday's "_01" schedule.
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[j * ConstScheduleTransfer.SCHEDULE_TIME]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    gdBase.AddTerSelBtn(iRow, m_aryMidListSchNodeBtn[j]);
                                }
                                else
                                {
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[j * ConstScheduleTransfer.SCHEDULE_TIME]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                // Destinations after the first are greyed on every schedule for
                                // these models, as in SettingGrid.
                                for (int k = 1; k < ConstScheduleTransfer.SCHEDULE_TIME; k++)
                                {
                                    iSKey = j * ConstScheduleTransfer.SCHEDULE_TIME + k;
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iSKey]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }
                        }
                        for (int j = 0; j < m_aryMidListSchReNodeBtn.Count; j++)
                        {
                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                gdBase.AddTerSelBtn(iRow, m_aryMidListSchReNodeBtn[j]);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                            }
                            else
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }

                        for (int j = 0; j < m_aryMidListSchSH.Count; j++)
                        {
                            // Same suffix and index test as in SettingGrid, so the time cells get
                            // the same editable pattern on every redisplay.
                            strData = m_aryMidListSchSH[j].Substring(m_aryMidListSchSH[j].Length - FIRST_SCHEDULE_SUFFIX.Length, FIRST_SCHEDULE_SUFFIX.Length);

                            if (Device.IsNewIXInterphone(strKeyName) || FIRST_SCHEDULE_SUFFIX == strData && gdBase.Cols[m_aryMidListSchNode[j * ConstScheduleTransfer.SCHEDULE_TIME]].Index < m_IndividualSchedule)
                            {
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index);
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[j]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }

                        #region 送信機器設定

                        maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                        int cnt = 0;

                        // Weekly schedules only. The individual block is reloaded by
                        // IndividualSchedUpdate after this loop.
                        for (int j = 0; j < m_aryMidListSchNode.Count; j = j + ConstScheduleTransfer.SCHEDULE_TIME)
                        {
                            if (gdBase.Cols[m_aryMidListSchNode[j]].Index >= m_IndividualSchedule)
                            {
                                break;
                            }
                            week = SSCommon.GetWeekIndex(m_aryMidListSchNode[j], ConstScheduleTransfer.PFX_WEEKLY_TRANSFER);

                            wCnt = SSCommon.TryParseInt32(m_aryMidListSchNode[j].Remove(0, m_aryMidListSchNode[j].Length - maxTermCnt));

                            // This re-shows a row that an earlier redisplay hid. It is reached
                            // only when at least one weekly destination column exists.
                            gdBase.Rows[iRow].Visible = true;

                            if (Device.IsNewIXInterphone(strKeyName))
                            {
                                if (TDataList.TransferWeeklySched[week].ContainsKey(wCnt))
                                {
                                    arySpilData = SSCommon.SubStringData(TDataList.TransferWeeklySched[week][wCnt]);
                                    // cnt is the schedule index for the time and reply lists, as
                                    // in SettingGrid.
                                    cnt = j / ConstScheduleTransfer.SCHEDULE_TIME;
                                    arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_S_TIME), SSConst.TimeRowSplit);
                                    gdBase.SetData(iRow, m_aryMidListSchSH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                    gdBase.SetData(iRow, m_aryMidListSchSM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_E_TIME), SSConst.TimeRowSplit);
                                    gdBase.SetData(iRow, m_aryMidListSchEH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                    gdBase.SetData(iRow, m_aryMidListSchEM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    for (int k = ConstScheduleTransfer.IDX_STATION_S; k < ConstScheduleTransfer.WEEKLY_INFO; k++)
                                    {
                                        strData = SSCommon.GetArrayItem(arySpilData, k);
                                        // Field k goes to destination entry j + k - 2, the same
                                        // mapping SettingGrid uses.
                                        gdBase.SetData(iRow, m_aryMidListSchNode[j + k - 2], strData);
                                    }
                                    gdBase.SetData(iRow, m_aryMidListSchReNode[cnt], SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.INDIVIDUAL_RE_STATION_IDX));
                                }
                            }
                            else
                            {
                                if (wCnt <= 1)
                                {
                                    // Unlike SettingGrid, this writes the fixed destination
                                    // without checking whether the cell is greyed.
                                    gdBase.SetData(iRow, (int)ColType.TF_DST_NODE_NO, SSCommon.TDataListRead(TDataList, SSConstKey.TS_SCHEDULE_TRANSFER_DST_NODE_NO));
                                    // After the fixed destination is written, the day's key 0
                                    // record supplies only the four time cells.
                                    wCnt = 0;

                                    if (TDataList.TransferWeeklySched[week].ContainsKey(wCnt))
                                    {
                                        arySpilData = SSCommon.SubStringData(TDataList.TransferWeeklySched[week][wCnt]);
                                        cnt = j / ConstScheduleTransfer.SCHEDULE_TIME;
                                        arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_S_TIME), SSConst.TimeRowSplit);
                                        gdBase.SetData(iRow, m_aryMidListSchSH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                        gdBase.SetData(iRow, m_aryMidListSchSM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                        arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_E_TIME), SSConst.TimeRowSplit);
                                        gdBase.SetData(iRow, m_aryMidListSchEH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                        gdBase.SetData(iRow, m_aryMidListSchEM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                    }
                                }
                            }
                        }
                        #endregion

                        if (arySpilData != null)
                        {
                            arySpilData = null;
                        }
                        if (arySpilData2 != null)
                        {
                            arySpilData2 = null;
                        }
                        // The individual date key is rebuilt for each station from the current
                        // calendar date, in the same year/month/day form that SettingGrid uses.
                        strDate = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                        IndividualSchedUpdate(SqlConn, arySN[i], TDataList, iRow, strDate);

                        // iRow advances only after an interphone, as SettingGrid adds a row only
                        // for interphones, so the two walks stay in step.
                        iRow++;
                    }
                }

                // Rows left over after the last interphone are hidden rather than removed.
                for (; iRow < gdBase.Rows.Count; iRow++)
                {
                    // ErrCheckScheduleTransfer and IsSaveSched both test Visible before reading a
                    // row, so hidden rows are skipped by both.
                    gdBase.Rows[iRow].Visible = false;
                }

                #endregion
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// リンクジャンプ
        /// </summary>
        /// <param name="strColName">リンク先のヘッダーキー</param>
        /// <remarks>
        /// リンクジャンプ処理を行います<br />
        /// </remarks>
        public void LinkMove(string strColName)
        {
            try
            {
                // An empty name falls back to the first Sunday destination column.
                if (string.IsNullOrEmpty(strColName))
                {
                    // The fallback name is the first Sunday destination key with the "_01" suffix,
                    // which the test below maps to a fixed scroll position.
                    strColName = SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO + FIRST_SCHEDULE_SUFFIX;
                }
                // The first Sunday destination scrolls to the first column after the five frozen
                // columns and the two condition columns.
                if (strColName == SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO + FIRST_SCHEDULE_SUFFIX)
                {
                    // COLS_FIXED + COLS_COND is 7, so column 7 becomes the leftmost scrollable
                    // column.
                    gdBase.LeftCol = COLS_FIXED + COLS_COND;
                }
                else
                {
                    // Any other name scrolls so that the named column comes first after the frozen
                    // columns.
                    gdBase.LeftCol = gdBase.Cols[strColName].Index;
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged so the caller reports it.
                throw;
            }
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <remarks>
        /// 画面更新の処理を行います
        /// </remarks>
        public void DispChange(SQLiteConnection SqlConn)
        {
            // The cast runs outside the try block and before BeginUpdate. A host that is not a
            // Parent therefore throws with the grid still painting normally.
            Parent parent = (Parent)ParentForm;

            try
            {
                gdBase.BeginUpdate();

                // When the parent refuses the change, the method returns before anything is
                // cleared. The finally block still balances BeginUpdate.
                if (!parent.PrepareChgDsp(SqlConn))
                {
                    return;
                }

                //行削除を行っても行が消えないので特別に行をクリアする
                gdBase.GetCellRange(ROWS_FIXED,
                                    0,
                                    gdBase.Rows.Count - 1,
                                    gdBase.Rows.Count - 2).Clear(ClearFlags.Content);

                // The key lists are emptied before the rebuild. InitializeGrid then replaces them
                // with new lists, which SettingGrid refills in column order.
                m_aryMidList.Clear();
                m_aryMidListSchNode.Clear();
                m_aryMidListSchNodeBtn.Clear();
                m_aryMidListSchReNode.Clear();
                m_aryMidListSchReNodeBtn.Clear();
                m_aryMidListSchSH.Clear();
                m_aryMidListSchSM.Clear();
                m_aryMidListSchEH.Clear();
                m_aryMidListSchEM.Clear();

                // InitializeGrid rebuilds columns and rows for the current calendar date.
                // RedisplayGrid then rewrites those same rows in place.
                InitializeGrid(SqlConn, SSCommon.g_dtCalendarDate);
                // Must run after InitializeGrid, since it writes into rows from ROWS_COUNT onward
                // and uses the key lists and m_IndividualSchedule that the rebuild has just
                // produced.
                RedisplayGrid(SqlConn);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the outer update. InitializeGrid and RedisplayGrid each balance their own
                // BeginUpdate inside it.
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// スケジュール画面更新
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="dtDate">対象日曜日</param>
        /// <param name="blnMsgDisp">進捗ダイアログ表示FLG</param>
        /// <remarks>
        /// スケジュールの画面更新処理を行います<br />
        /// </remarks>
        public void NextSchedule(SQLiteConnection SqlConn, DateTime dtDate, bool blnMsgDisp = true)
        {
            try
            {
                // The progress dialog runs on its own thread. ThreadDialogEnd in the finally block
                // is always invoked, whether or not it was shown here.
                if (blnMsgDisp)
                {
                    // Shown only when blnMsgDisp is true. A caller that passes false gets the
                    // rebuild without a progress dialog.
                    SSCommon.CreateMessageThread(this, MessageCommon.MsgExec, MessageCommon.MsgExecIndividualSchedule);
                }

                gdBase.BeginUpdate();

                // Cleared before InitializeGrid replaces them, as in DispChange.
                m_aryMidList.Clear();
                m_aryMidListSchNode.Clear();
                m_aryMidListSchNodeBtn.Clear();
                m_aryMidListSchReNode.Clear();
                m_aryMidListSchReNodeBtn.Clear();
                m_aryMidListSchSH.Clear();
                m_aryMidListSchSM.Clear();
                m_aryMidListSchEH.Clear();
                m_aryMidListSchEM.Clear();

                // Passing dtDate makes InitializeGrid store it in g_dtCalendarDate before the
                // columns are built. The individual captions and the date key used for loading
                // therefore follow the new date.
                InitializeGrid(SqlConn, dtDate);

                SSCommon.g_dtCalendarDate = dtDate;

                if (blnMsgDisp)
                {
                    // Scrolls to the first individual column so the newly selected date is in
                    // view. This happens only in the interactive call.
                    gdBase.LeftCol = gdBase.Cols[m_IndividualSchedule].Index;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                gdBase.EndUpdate();

                // Runs on the UI thread through Invoke and closes the dialog held in
                // g_MsgFormThread, including after an exception.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
            }
        }

        /// <summary>
        /// エラーチェック部（スケジュールトランスファー設定の確認）
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="strMsg">DlgOverwriteSearchのメッセージ文字列</param>
        /// <remarks>
        /// エラーチェック部処理を行います<br />
        /// </remarks>
        private bool ErrCheckScheduleTransfer(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Stays false until the end, so every early return below reports failure with strMsg
            // set and the offending cell coloured.
            bool bRet = false;

            bool blnChk = false;
            string strData;
            string strMidKey;
            string strMidKey2;
            string strDType = null;
            string strMidKeyName = null;

            // Length of a column key without the split and the schedule number. It is used to cut
            // the header key back out of the key.
            int intTermCnt = 0;

            string strTerm = string.Empty;
            string strTime = string.Empty;
            string strTerm2 = string.Empty;
            string strTime2 = string.Empty;

            ErrChkCommon ErrChk = new ErrChkCommon();

            // Index of the current schedule in the per-schedule lists.
            int maxchk = 0;

            int iRow;

            // Reply destination text of the current schedule.
            string strRegist = string.Empty;

            try
            {
                #region 送信先・送信スケジュールの入力確認

			    // Stations accepted so far in the current schedule.
			    List<string> lstNode = new List<string>();
                // Turns false at the first failing check for a destination. The cell is then
                // marked and the method returns.
                bool blnTransferCheck = true;
                // Counts, within one schedule, destinations whose address-book entry has the
                // call-number field enabled and destinations found in IPTerminalList.
                int iTmpTermCnt = 0;
                // Maps device key names to their TerminalSelectMode flags for the type check.
                Dictionary<string, SupportTool.Dialogs.TerminalSelectMode> dicDeviceMode = new Dictionary<string, SupportTool.Dialogs.TerminalSelectMode>();
                // tsMode is used only as a bit mask. A destination whose TerminalSelectMode value
                // shares no bit with it is rejected as an unsupported type.
                SupportTool.Dialogs.TerminalSelectMode tsMode = (SupportTool.Dialogs.TerminalSelectMode)0x017FFFDF;
                // Every device key name that can appear as a destination must be listed. A name
                // that is not in this table makes the indexer throw, and the exception is reported
                // and rethrown from the catch below.
                dicDeviceMode.Add("IX-DA", Dialogs.TerminalSelectMode.DA);
                dicDeviceMode.Add("IX-DB", Dialogs.TerminalSelectMode.DB);
                dicDeviceMode.Add("IX-DBT", Dialogs.TerminalSelectMode.DBT);
                dicDeviceMode.Add("IX-BA", Dialogs.TerminalSelectMode.BA);
                dicDeviceMode.Add("IX-BB", Dialogs.TerminalSelectMode.BB);
                dicDeviceMode.Add("IX-BBT", Dialogs.TerminalSelectMode.BBT);
                dicDeviceMode.Add("IX-MV", Dialogs.TerminalSelectMode.MV);
                dicDeviceMode.Add("IX-MV7", Dialogs.TerminalSelectMode.MV7);
                dicDeviceMode.Add("IX-MV7T", Dialogs.TerminalSelectMode.MV7T);
                dicDeviceMode.Add("IX-SOFT", Dialogs.TerminalSelectMode.SOFT);
                dicDeviceMode.Add("IX-RS", Dialogs.TerminalSelectMode.RS);
                dicDeviceMode.Add("IX-RST", Dialogs.TerminalSelectMode.RST);
                dicDeviceMode.Add("IXW-MA", Dialogs.TerminalSelectMode.W_MA);
                dicDeviceMode.Add("IX-SPMIC", Dialogs.TerminalSelectMode.SPMIC);
                dicDeviceMode.Add("IX-DV", Dialogs.TerminalSelectMode.DV);
                dicDeviceMode.Add("IX-DVT", Dialogs.TerminalSelectMode.DVT);
                dicDeviceMode.Add("IX-SS", Dialogs.TerminalSelectMode.SS);
                dicDeviceMode.Add("IX-EA", Dialogs.TerminalSelectMode.EA);
                dicDeviceMode.Add("IX-EAT", Dialogs.TerminalSelectMode.EAT);
                dicDeviceMode.Add("IX-DVM", Dialogs.TerminalSelectMode.DVM);
                dicDeviceMode.Add("IX-FA", Dialogs.TerminalSelectMode.FA);
                dicDeviceMode.Add("IX-SS-2G", Dialogs.TerminalSelectMode.SS_2G );
                dicDeviceMode.Add("IX-SS-2GT", Dialogs.TerminalSelectMode.SS_2GT );

                // Every data row is visited. The first failing row ends the check, so later rows
                // are not examined.
                for (iRow = ROWS_FIXED; iRow < gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.Rows[iRow].Visible && SSCommon.TryParseBoolean(gdBase.GetData(iRow, ConstScheduleTransfer.CHGROW_NAME)))
                    {
                        // Column 1, ColType.TF_TERM_NODE_NO, holds the row's station number, used
                        // as the key into TerminalBaseList and for the storage reads.
                        strMidKey = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_TERM_NODE_NO));

                        strDType = MainDataList.TerminalBaseList[strMidKey].TerminalData[SSConstKey.BI_DEVICE_TYPE];

                        //strKeyNameの種類（戻り値：intDeviceType）を取得する
                        string strKeyName = MainDataList.DeviceTypes[strDType].KeyName;

                        TerminalDataList TDataList = null;
                        SSCommon.SettingDataInit(ref TDataList);
                        // The row's stored values and schedules are read fresh. The checks below
                        // compare them with the grid cells.
                        SSCommon.IsDBDataMinimumRead(SqlConn, strMidKey, ref TDataList, SSConstKey.TS_CALL_REPORT_TRANSFER, false);
                        SSCommon.IsScheduleDataReadTrandfer(SqlConn, strMidKey, ref TDataList);

                        Dictionary<string, List<string>> dicAddressBook = new Dictionary<string, List<string>>();
                        // The address book is read separately and attached, because the
                        // destination checks below look up each destination in it.
                        SSCommon.DBAddressBookDataRead(SqlConn, strMidKey, ref dicAddressBook);
                        TDataList.AddressBook = dicAddressBook;

                        // strData first holds the call-report enable value and is reused for other
                        // cell text below.
                        strData = SSCommon.TryParseString(gdBase.GetData(iRow, SSConstKey.TS_CALL_REPORT_TRANSFER));

                        // IX-MV has a single fixed destination column. When the transfer is
                        // enabled, that destination must be filled.
                        if (strKeyName == SSConstKey.IX_MV)
                        {
                            if (strData == ConstCommon.USE_ENABLE)
                            {
                                strData = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_DST_NODE_NO));
                                if (string.IsNullOrEmpty(strData))
                                {
                                    strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                    // The view scrolls to the fixed destination column before the
                                    // cell is coloured, so the user sees the cell that caused the
                                    // failure.
                                    gdBase.LeftCol = gdBase.Cols[(int)ColType.TF_DST_NODE_NO].Index;
                                    CellRange objRange = gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                    return bRet;
                                }
                            }
                        }
                        else
                        {
                            // This is the displayed calendar date in the same key format as
                            // TransferIndividualSched, not the system date.
                            string strToday2 = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);

                            blnChk = false;

                            #region 送信先の入力確認

                            if (strData == ConstCommon.USE_ENABLE)
                            {
                                // When the transfer is enabled, a schedule stored under a number
                                // outside TransWeeklyStart to TransWeeklyEnd counts as present
                                // even though it has no column on screen. Enabling is then not
                                // rejected when the only schedules lie outside the displayed
                                // range.
                                for (int iIndex = 0; iIndex < WEEK_DAY; iIndex++)
                                {
                                    // A day with no records is skipped without looking at its
                                    // keys.
                                    if (TDataList.TransferWeeklySched[iIndex].Count > 0)
                                    {
                                        foreach (int iKey in TDataList.TransferWeeklySched[iIndex].Keys)
                                        {
                                            if (iKey < MainDataList.SchedData.TransWeeklyStart || iKey > MainDataList.SchedData.TransWeeklyEnd)
                                            {
                                                // One out-of-range weekly number is enough, and the
                                                // day loop then stops at the break below.
                                                blnChk = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (blnChk)
                                    {
                                        break;
                                    }
                                }
                                // Individual schedules for the displayed calendar date count only
                                // when their number lies outside the displayed individual range.
                                // Schedules inside that range are judged from the grid cells
                                // below. Any other date with at least one record counts as
                                // present, while an empty date entry does not.
                                foreach (string strKey in TDataList.TransferIndividualSched.Keys)
                                {
                                    if (strKey == strToday2)
                                    {
                                        foreach (int iKey in TDataList.TransferIndividualSched[strKey].Keys)
                                        {
                                            if (iKey < MainDataList.SchedData.TransIndiStart || iKey > MainDataList.SchedData.TransIndiEnd)
                                            {
                                                blnChk = true;
                                                break;
                                            }
                                        }
                                    }
                                    else if (TDataList.TransferIndividualSched[strKey].Count > 0)
                                    {
                                        blnChk = true;
                                        break;
                                    }

                                    if (blnChk)
                                    {
                                        break;
                                    }
                                }

                                // The grid cells are scanned only when no stored schedule outside
                                // the shown ranges was found.
                                if (!blnChk)
                                {
                                    // The scan starts after the frozen and condition columns and
                                    // stops before the last column, which is the hidden
                                    // CHGROW_NAME flag column. The flag text would otherwise count
                                    // as a schedule entry.
                                    for (int iIndex = COLS_FIXED + COLS_COND; iIndex < gdBase.Cols.Count - 1; iIndex++)
                                    {
                                        // Any non-empty cell counts, not only schedule cells.
                                        // Plain columns to the right of the condition columns
                                        // count as well.
                                        if (!string.IsNullOrEmpty(SSCommon.TryParseString(gdBase.GetData(iRow, iIndex))))
                                        {
                                            blnChk = true;
                                            break;
                                        }
                                    }

                                    // Enabled with no schedule anywhere: the call-report cell is
                                    // marked and the row is rejected.
                                    if (!blnChk)
                                    {
                                        strMsg = MessageCommon.MsgComErrNoSchedule;
                                        gdBase.LeftCol = gdBase.Cols[SSConstKey.TS_CALL_REPORT_TRANSFER].Index;
                                        CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[SSConstKey.TS_CALL_REPORT_TRANSFER].Index);
                                        objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                        return bRet;
                                    }
                                }
                            }

                            #endregion
                        }

                        #region 送信部

                        // Each pass checks one schedule. maxchk is its index in the per-schedule
                        // lists, and iTarget is its first destination.
                        for (int iTarget = 0; iTarget < m_aryMidListSchNode.Count; iTarget = iTarget + ConstScheduleTransfer.SCHEDULE_TIME)
                        {
                            // blnChk decides this schedule's result below and is cleared at the
                            // start of every pass.
                            blnChk = false;

                            maxchk = (iTarget / ConstScheduleTransfer.SCHEDULE_TIME);

                            // Duplicate detection and the counter are reset per schedule, so the
                            // same station may be used in different schedules.
                            lstNode.Clear();
                            blnTransferCheck = true;
                            iTmpTermCnt = 0;

                            // Reply destination of this schedule, read from the reply column at
                            // the same index.
                            strRegist = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchReNode[maxchk]));
                            // strTerm and strTime hold the start hour and minute, and strTerm2 and
                            // strTime2 the end hour and minute of this schedule.
                            strTerm = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[maxchk]));
                            strTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[maxchk]));
                            strTerm2 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[maxchk]));
                            strTime2 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[maxchk]));

                            // For IX-MV, the single fixed destination is checked on every pass, so
                            // one bad destination is reported on the first schedule.
                            if (strKeyName == SSConstKey.IX_MV)
                            {
                                #region MV設定のチェック

                                // The call-report value is read from the cell again on each pass.
                                strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, SSConstKey.TS_CALL_REPORT_TRANSFER));

                                if (strMidKey2 == ConstCommon.USE_ENABLE)
                                {
                                    strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_DST_NODE_NO));

                                    if (!string.IsNullOrEmpty(strMidKey2))
                                    {
                                        // Removes BlockRowSplit and the schedule number from the
                                        // column key to get the header key for the caption. With a
                                        // one-character split and two digits, the last three
                                        // characters are dropped.
                                        intTermCnt = m_aryMidListSchNode[0].Length - SSConst.BlockRowSplit.Length - SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                        // strMidKeyName becomes the header key of the first
                                        // destination column. Its captions name the field in the
                                        // messages below.
                                        strMidKeyName = m_aryMidListSchNode[0].Substring(0, intTermCnt);

                                        // Set as the default message. The checks below replace it
                                        // when they find a more specific reason.
                                        strMsg = MessageCommon.MsgComNotRegisteredInputNo.Replace(ConstCommon.REPLACE_STR, MainDataList.HeaderCaptions[strMidKeyName].Code5);

                                        // A number that is not a listed station but appears in the
                                        // IP list gets its own message. Either way it cannot be a
                                        // transfer destination here.
                                        if (!MainDataList.TerminalBaseList.ContainsKey(strMidKey2))
                                        {
                                            if (MainDataList.IPTerminalList.ContainsKey(strMidKey2))
                                            {
                                                strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            }
                                            else
                                            {
                                                strMsg = MessageCommon.MsgComWarTermNotFound;
                                            }
                                            blnTransferCheck = false;
                                        }
                                        else if (strMidKey2 == strMidKey)
                                        {
                                            // A station cannot transfer to itself.
                                            strMsg = MessageCommon.MsgWarTermOwnTerm;
                                            blnTransferCheck = false;
                                        }
                                        else
                                        {
                                            // Always true here, since the first branch already
                                            // handled stations missing from TerminalBaseList.
                                            if (MainDataList.TerminalBaseList.ContainsKey(strMidKey2))
                                            {
                                                string strDeviceType = MainDataList.TerminalBaseList[strMidKey2].TerminalData[SSConstKey.BI_DEVICE_TYPE];
                                                string strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                                                // The type check runs before the IP and address-book
                                                // checks, so an unsupported type is reported even
                                                // when the station is also unregistered.
                                                if ((dicDeviceMode[strDeviceName] & tsMode) == 0)
                                                {
                                                    strMsg = MessageCommon.MsgWarTermNotSupportType;
                                                    blnTransferCheck = false;
                                                }
                                                else if (!ErrChk.IsRegisteredIpAddress(strMidKey2))
                                                {
                                                    strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace(ConstCommon.REPLACE_STR, strMidKey2);
                                                    gdBase.LeftCol = gdBase.Cols[(int)ColType.TF_DST_NODE_NO].Index;
                                                    CellRange objRange = gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO);
                                                    objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    return bRet;
                                                }
                                            }

                                            // The destination must also be in this station's
                                            // address book, read above for this row.
                                            if (blnTransferCheck && !TDataList.AddressBook.ContainsKey(strMidKey2))
                                            {
                                                blnTransferCheck = false;

                                                // The message names the column by its Code4 and
                                                // Code5 captions in brackets, and the address book
                                                // by the SI_ADDRESS_BOOK caption.
                                                strMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[strMidKeyName].Code4 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions[strMidKeyName].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;

                                                strMsg = MessageCommon.MsgComNotRegistered.Replace(ConstCommon.REPLACE_STR1, strMsg);
                                                strMsg = strMsg.Replace(ConstCommon.REPLACE_STR2, MainDataList.HeaderCaptions[SSConstKey.SI_ADDRESS_BOOK].Code2);
                                            }
                                        }

                                        if (!blnTransferCheck)
                                        {
                                            gdBase.LeftCol = gdBase.Cols[(int)ColType.TF_DST_NODE_NO].Index;
                                            CellRange objRange = gdBase.GetCellRange(iRow, (int)ColType.TF_DST_NODE_NO);
                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            return bRet;
                                        }

                                        // The four time fields must be all filled or all empty.
                                        if (!string.IsNullOrEmpty(strTerm)
                                            && !string.IsNullOrEmpty(strTime)
                                            && !string.IsNullOrEmpty(strTerm2)
                                            && !string.IsNullOrEmpty(strTime2))
                                        {
                                            // For IX-MV the completeness rule covers only the four
                                            // times, because the destination was already checked
                                            // above.
                                            blnChk = true;
                                        }
                                        else if (string.IsNullOrEmpty(strTerm)
                                            && string.IsNullOrEmpty(strTime)
                                            && string.IsNullOrEmpty(strTerm2)
                                            && string.IsNullOrEmpty(strTime2))
                                        {
                                            blnChk = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // With the transfer disabled, only the all-or-nothing rule for
                                    // the four time fields applies.
                                    if (!string.IsNullOrEmpty(strTerm)
                                        && !string.IsNullOrEmpty(strTime)
                                        && !string.IsNullOrEmpty(strTerm2)
                                        && !string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                    else if (string.IsNullOrEmpty(strTerm)
                                        && string.IsNullOrEmpty(strTime)
                                        && string.IsNullOrEmpty(strTerm2)
                                        && string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                }

                                #endregion
                            }
                            else if (Device.IsNewIXInterphone(strKeyName))
                            {
                                #region 他機種（単機）

                                // New IX interphones with the transfer enabled: each destination
                                // column is checked in turn, and the first failing cell is marked
                                // and returned.
                                strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, SSConstKey.TS_CALL_REPORT_TRANSFER));

                                if (strMidKey2 == ConstCommon.USE_ENABLE)
                                {
                                    // IDX_ST_SCHE destination columns of this schedule are
                                    // checked, starting at iTarget.
                                    for (int iCnt2 = 0; iCnt2 < ConstScheduleTransfer.IDX_ST_SCHE; iCnt2++)
                                    {
                                        strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchNode[iTarget + iCnt2]));

                                        // The header key for the caption is cut from the column
                                        // name, as for IX-MV, but here for each destination
                                        // column.
                                        intTermCnt = m_aryMidListSchNode[iTarget + iCnt2].Length - SSConst.BlockRowSplit.Length - SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                        strMidKeyName = m_aryMidListSchNode[iTarget + iCnt2].Substring(0, intTermCnt);

                                        // The message is set before the format check so that a
                                        // failure in IsInputItem reports the "not registered" text
                                        // naming this column's caption.
                                        strMsg = MessageCommon.MsgComNotRegisteredInputNo.Replace(ConstCommon.REPLACE_STR, MainDataList.HeaderCaptions[strMidKeyName].Code5);
                                        // IsInputItem receives the header key and the cell text. A
                                        // false result marks the cell and ends the check.
                                        if (!ErrChk.IsInputItem(strMidKeyName, strMidKey2, false))
                                        {
                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            return bRet;
                                        }

                                        // An empty destination cell skips every remaining test and
                                        // is not added to lstNode.
                                        if (!string.IsNullOrEmpty(strMidKey2))
                                        {
                                            // A number found in neither TerminalBaseList nor
                                            // IPTerminalList is rejected. An entry that is only in
                                            // the IP list passes this step.
                                            if (!MainDataList.TerminalBaseList.ContainsKey(strMidKey2)
                                                && !MainDataList.IPTerminalList.ContainsKey(strMidKey2))
                                            {
                                                strMsg = MessageCommon.MsgComWarTermNotFound;
                                                blnTransferCheck = false;
                                                gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                return bRet;
                                            }
                                            else if (lstNode.Contains(strMidKey2))
                                            {
                                                // Duplicates are caught against the stations already
                                                // accepted in this schedule, and the message names
                                                // the repeated number.
                                                strMsg = MessageCommon.MsgWarSettingDuplicate.Replace(ConstCommon.REPLACE_STR, strMidKey2);
                                                blnTransferCheck = false;
                                                gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                return bRet;
                                            }
                                            else if (strMidKey2 == strMidKey)
                                            {
                                                // A station may not list itself as one of its own
                                                // destinations.
                                                strMsg = MessageCommon.MsgWarTermOwnTerm;
                                                blnTransferCheck = false;
                                                gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                return bRet;
                                            }
                                            else
                                            {
                                                // The type, IP and counter checks apply only to
                                                // listed stations. Entries that are only in the IP
                                                // list go straight to the address-book check.
                                                if (MainDataList.TerminalBaseList.ContainsKey(strMidKey2))
                                                {
                                                    string strDeviceType = MainDataList.TerminalBaseList[strMidKey2].TerminalData[SSConstKey.BI_DEVICE_TYPE];
                                                    string strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                                                    if ((dicDeviceMode[strDeviceName] & tsMode) == 0)
                                                    {
                                                        strMsg = MessageCommon.MsgWarTermNotSupportType;
                                                        blnTransferCheck = false;
                                                        gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                        CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                        objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        return bRet;
                                                    }
                                                    else if (!ErrChk.IsRegisteredIpAddress(strMidKey2))
                                                    {
                                                        // An unregistered IP is reported with the
                                                        // destination number and returns at once, without
                                                        // the later address-book check.
                                                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace(ConstCommon.REPLACE_STR, strMidKey2);

                                                        gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                        CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                        objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                        return bRet;
                                                    }

                                                    // Within one schedule, destinations whose
                                                    // address-book entry has ADDR_BOOK_CALL_NUM set to
                                                    // enabled, and destinations found in IPTerminalList,
                                                    // share one counter. A second one in the same
                                                    // schedule is rejected. The counter is reset for
                                                    // each schedule.
                                                    if (TDataList.AddressBook.ContainsKey(strMidKey2)
                                                        && TDataList.AddressBook[strMidKey2][ConstCommon.ADDR_BOOK_CALL_NUM] == ConstCommon.USE_ENABLE)
                                                    {
                                                        // For example, the first such destination raises the
                                                        // counter to 1 and passes, and the second raises it
                                                        // to 2 and is rejected at its own column.
                                                        iTmpTermCnt = iTmpTermCnt + 1;
                                                        if (iTmpTermCnt >= 2)
                                                        {
                                                            strMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                            blnTransferCheck = false;
                                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                            return bRet;
                                                        }
                                                    }
                                                }

                                                // IP-list entries also reach this check, so any
                                                // destination not in this row's address book is
                                                // rejected, whether or not it is a listed station.
                                                if (blnTransferCheck && !TDataList.AddressBook.ContainsKey(strMidKey2))
                                                {
                                                    blnTransferCheck = false;

                                                    strMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[strMidKeyName].Code4 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                    strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions[strMidKeyName].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;

                                                    strMsg = MessageCommon.MsgComNotRegistered.Replace(ConstCommon.REPLACE_STR1, strMsg);
                                                    strMsg = strMsg.Replace(ConstCommon.REPLACE_STR2, MainDataList.HeaderCaptions[SSConstKey.SI_ADDRESS_BOOK].Code2);
                                                }

                                                // A listed station that passed every check is
                                                // recorded in lstNode for the duplicate check and
                                                // the completeness rules below.
                                                if (blnTransferCheck)
                                                {
                                                    // IP-list entries add to the same counter, after
                                                    // they have passed the address-book check.
                                                    if (MainDataList.IPTerminalList.ContainsKey(strMidKey2))
                                                    {
                                                        iTmpTermCnt = iTmpTermCnt + 1;
                                                        if (iTmpTermCnt >= 2)
                                                        {
                                                            strMsg = MessageCommon.MsgWarSelectTerNotIpMultiple;
                                                            blnTransferCheck = false;
                                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                            return bRet;
                                                        }
                                                    }
                                                    if (blnTransferCheck)
                                                    {
                                                        lstNode.Add(strMidKey2);
                                                    }
                                                }
                                            }
                                        }

                                        // Reached after the address-book check failed, keeping the
                                        // message built there.
                                        if (!blnTransferCheck)
                                        {
                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            return bRet;
                                        }
                                    }

                                    // The reply destination goes through the same existence,
                                    // own-station, type, IP and address-book checks, but not the
                                    // duplicate or count checks.
                                    if (!string.IsNullOrEmpty(strRegist))
                                    {
                                        // Every schedule and every day is reported with the Sunday
                                        // reply header caption.
                                        strMsg = MessageCommon.MsgComNotRegisteredInputNo.Replace(ConstCommon.REPLACE_STR, MainDataList.HeaderCaptions[SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO].Code5);
                                        if (!MainDataList.TerminalBaseList.ContainsKey(strRegist)
                                            && !MainDataList.IPTerminalList.ContainsKey(strRegist))
                                        {
                                            strMsg = MessageCommon.MsgComWarTermNotFound;
                                            blnTransferCheck = false;
                                        }
                                        else if (strRegist == strMidKey)
                                        {
                                            strMsg = MessageCommon.MsgWarTermOwnTerm;
                                            blnTransferCheck = false;
                                        }
                                        else
                                        {
                                            if (MainDataList.TerminalBaseList.ContainsKey(strRegist))
                                            {
                                                string strDeviceType = MainDataList.TerminalBaseList[strRegist].TerminalData[SSConstKey.BI_DEVICE_TYPE];
                                                string strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                                                if ((dicDeviceMode[strDeviceName] & tsMode) == 0)
                                                {
                                                    strMsg = MessageCommon.MsgWarTermNotSupportType;
                                                    blnTransferCheck = false;
                                                }
                                                else if (!ErrChk.IsRegisteredIpAddress(strRegist))
                                                {
                                                    // An unregistered IP on the reply destination marks
                                                    // the reply column and returns at once.
                                                    strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace(ConstCommon.REPLACE_STR, strRegist);

                                                    gdBase.LeftCol = gdBase.Cols[m_aryMidListSchReNode[maxchk]].Index;
                                                    CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[maxchk]].Index);
                                                    objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                                    return bRet;
                                                }
                                            }

                                            if (blnTransferCheck && !TDataList.AddressBook.ContainsKey(strRegist))
                                            {
                                                blnTransferCheck = false;

                                                // For the reply column the message uses only the
                                                // Code4 caption of the Sunday reply header, without
                                                // the Code5 part used for destinations.
                                                strMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[SSConstKey.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO].Code4 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                strMsg = MessageCommon.MsgComNotRegistered.Replace(ConstCommon.REPLACE_STR1, strMsg);
                                                strMsg = strMsg.Replace(ConstCommon.REPLACE_STR2, MainDataList.HeaderCaptions[SSConstKey.SI_ADDRESS_BOOK].Code2);
                                            }
                                        }

                                        if (!blnTransferCheck)
                                        {
                                            // Any reply failure marks this schedule's reply
                                            // column.
                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchReNode[maxchk]].Index;
                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[maxchk]].Index);
                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            return bRet;
                                        }
                                    }

                                    // A schedule passes in three cases: destinations and all four
                                    // time fields are filled; no destination but a reply
                                    // destination plus all four times; or everything is empty. Any
                                    // other mix falls through with blnChk false.
                                    if (lstNode.Count > 0
                                        && !string.IsNullOrEmpty(strTerm)
                                        && !string.IsNullOrEmpty(strTime)
                                        && !string.IsNullOrEmpty(strTerm2)
                                        && !string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                    else if (lstNode.Count == 0
                                        && !string.IsNullOrEmpty(strRegist)
                                        && !string.IsNullOrEmpty(strTerm)
                                        && !string.IsNullOrEmpty(strTime)
                                        && !string.IsNullOrEmpty(strTerm2)
                                        && !string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                    else if (lstNode.Count == 0
                                        && string.IsNullOrEmpty(strRegist)
                                        && string.IsNullOrEmpty(strTerm)
                                        && string.IsNullOrEmpty(strTime)
                                        && string.IsNullOrEmpty(strTerm2)
                                        && string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                }
                                else
                                {
                                    // With the transfer disabled, destinations are only
                                    // format-checked and collected. Existence, duplicate,
                                    // own-station and address-book checks are skipped, but the
                                    // same completeness rules below still apply.
                                    for (int iCnt2 = 0; iCnt2 < ConstScheduleTransfer.IDX_ST_SCHE; iCnt2++)
                                    {
                                        // Each cell is still format-checked with IsInputItem, so a
                                        // badly formatted value is rejected even with the transfer
                                        // disabled.
                                        strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchNode[iTarget + iCnt2]));

                                        intTermCnt = m_aryMidListSchNode[iTarget + iCnt2].Length - SSConst.BlockRowSplit.Length - SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                        strMidKeyName = m_aryMidListSchNode[iTarget + iCnt2].Substring(0, intTermCnt);

                                        if (!ErrChk.IsInputItem(strMidKeyName, strMidKey2, false))
                                        {
                                            gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index;
                                            CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + iCnt2]].Index);
                                            objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                            return bRet;
                                        }

                                        if (!string.IsNullOrEmpty(strMidKey2))
                                        {
                                            // Non-empty cells are collected so that the
                                            // completeness rules below can tell a schedule with
                                            // destinations from an empty one.
                                            lstNode.Add(strMidKey2);
                                        }
                                    }

                                    if (lstNode.Count > 0
                                        && !string.IsNullOrEmpty(strTerm)
                                        && !string.IsNullOrEmpty(strTime)
                                        && !string.IsNullOrEmpty(strTerm2)
                                        && !string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                    else if (lstNode.Count == 0
                                        && !string.IsNullOrEmpty(strRegist)
                                        && !string.IsNullOrEmpty(strTerm)
                                        && !string.IsNullOrEmpty(strTime)
                                        && !string.IsNullOrEmpty(strTerm2)
                                        && !string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                    else if (lstNode.Count == 0
                                        && string.IsNullOrEmpty(strRegist)
                                        && string.IsNullOrEmpty(strTerm)
                                        && string.IsNullOrEmpty(strTime)
                                        && string.IsNullOrEmpty(strTerm2)
                                        && string.IsNullOrEmpty(strTime2))
                                    {
                                        blnChk = true;
                                    }
                                }

                                #endregion
                            }
                            else
                            {
                                // Any other device type leaves blnChk false, so the row fails the
                                // check below with the relation message.
                                SSCommon.WriteLog("Error::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + strKeyName + "] Non-applicable");
                            }

                            if (blnChk.Equals(false))
                            {
                                // The same relation message is used for every completeness
                                // failure.
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                // When a new IX row has no destination and no reply but some time
                                // fields are set, the first destination cell is marked. Otherwise
                                // the four time cells are marked.
                                if (Device.IsNewIXInterphone(strKeyName) && lstNode.Count == 0 && string.IsNullOrEmpty(strRegist))
                                {
                                    gdBase.LeftCol = gdBase.Cols[m_aryMidListSchNode[iTarget]].Index;
                                    CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorErr;
                                    return bRet;
                                }

                                // The four time cells of the schedule are marked together, and the
                                // view scrolls to the start hour.
                                gdBase.LeftCol = gdBase.Cols[m_aryMidListSchSH[maxchk]].Index;
                                CellRange objRange2 = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[maxchk]].Index);
                                objRange2.StyleNew.BackColor = SSConst.m_ColorErr;
                                objRange2 = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[maxchk]].Index);
                                objRange2.StyleNew.BackColor = SSConst.m_ColorErr;
                                objRange2 = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[maxchk]].Index);
                                objRange2.StyleNew.BackColor = SSConst.m_ColorErr;
                                objRange2 = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[maxchk]].Index);
                                objRange2.StyleNew.BackColor = SSConst.m_ColorErr;

                                return bRet;
                            }
                            else
                            {
                                // On success, only the first destination cell and the four time
                                // cells are moved from the error colour to the editing colour.
                                // Other destination and reply cells keep whatever colour they
                                // have.
                                CellRange objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget]].Index);
                                // A cell is switched back only if it still shows the error colour
                                // from an earlier failed check.
                                if (objRange.StyleNew.BackColor == SSConst.m_ColorErr)
                                {
                                    objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }

                                objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[maxchk]].Index);
                                if (objRange.StyleNew.BackColor == SSConst.m_ColorErr)
                                {
                                    objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[maxchk]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                                objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[maxchk]].Index);
                                if (objRange.StyleNew.BackColor == SSConst.m_ColorErr)
                                {
                                    objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[maxchk]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                                objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[maxchk]].Index);
                                if (objRange.StyleNew.BackColor == SSConst.m_ColorErr)
                                {
                                    objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[maxchk]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                                objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[maxchk]].Index);
                                if (objRange.StyleNew.BackColor == SSConst.m_ColorErr)
                                {
                                    objRange = gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[maxchk]].Index);
                                    objRange.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                // Reached only when every changed row passed, so false always comes with strMsg
                // set.
                bRet = true;
            }
            catch (Exception e)
            {
                // The error is shown and then rethrown, so the caller sees the exception after the
                // message.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
            // True only when every visible changed row passed all checks. Rows without the change
            // flag are never examined.
            return bRet;
        }

        /// <summary>
        /// 対象日の場合の個別スケジュールの読込
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="strTermKey">端末番号</param>
        /// <param name="TDataList">端末情報クラス</param>
        /// <param name="intRowCnt">行数</param>
        /// <param name="strKeyName_Date">日付</param>
        /// <remarks>
        /// 個別スケジュールの読込を行います<br />
        /// </remarks>
        private void IndividualSchedUpdate(SQLiteConnection SqlConn, string strTermKey, TerminalDataList TDataList, int intRowCnt, string strKeyName_Date)
        {
            // Fills the individual schedule cells of one row from the stored records of the given
            // date.
            try
            {
                List<string> arySpilData = null;
                List<string> arySpilData2 = null;
                // Same zero-fill width as the column keys, so the last maxTermCnt characters of a
                // key give its schedule number.
                int maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                int wCnt = 0;

                // The station key must exist in TerminalBaseList, since its device type is looked
                // up there.
                string strDType = MainDataList.TerminalBaseList[strTermKey].TerminalData[SSConstKey.BI_DEVICE_TYPE];

                //strKeyNameの種類（戻り値：intDeviceType）を取得する
                string strKeyName = MainDataList.DeviceTypes[strDType].KeyName;
                string strData = string.Empty;
                int kCnt = 0;

                // IX-MV has no individual schedule, so nothing is loaded for it and its individual
                // cells stay as built.
                if (SSConstKey.IX_MV == strKeyName)
                {
                    return;
                }

                // strKeyName_Date must match the dictionary key exactly: year, then two-digit
                // month and day, separated by slashes (month 3 becomes "03").
                if (TDataList.TransferIndividualSched.ContainsKey(strKeyName_Date))
                {
                    // Every schedule is visited, but only those at or past m_IndividualSchedule
                    // are read. The weekly ones were filled by the caller before this call.
                    for (int i = 0; i < m_aryMidListSchNode.Count; i = i + ConstScheduleTransfer.SCHEDULE_TIME)
                    {
                        // Only individual columns are filled. The schedule number comes from the
                        // key suffix in the same way as for weekly columns.
                        if (gdBase.Cols[m_aryMidListSchNode[i]].Index >= m_IndividualSchedule)
                        {
                            // For example, with two digits an individual key ending in "_02" gives
                            // wCnt 2, the number under which the date's second individual schedule
                            // is stored.
                            wCnt = SSCommon.TryParseInt32(m_aryMidListSchNode[i].Remove(0, m_aryMidListSchNode[i].Length - maxTermCnt));
                            // A number with no stored record leaves its cells as they are.
                            if (TDataList.TransferIndividualSched[strKeyName_Date].ContainsKey(wCnt))
                            {
                                arySpilData = SSCommon.SubStringData(TDataList.TransferIndividualSched[strKeyName_Date][wCnt]);
                                // cnt is the schedule index for the time and reply lists, as in
                                // the weekly loaders.
                                int cnt = i / ConstScheduleTransfer.SCHEDULE_TIME;
                                arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_S_TIME), SSConst.TimeRowSplit);
                                gdBase.SetData(intRowCnt, m_aryMidListSchSH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                gdBase.SetData(intRowCnt, m_aryMidListSchSM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                arySpilData2 = SSCommon.SubStringData(SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.IDX_E_TIME), SSConst.TimeRowSplit);
                                gdBase.SetData(intRowCnt, m_aryMidListSchEH[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Hour));
                                gdBase.SetData(intRowCnt, m_aryMidListSchEM[cnt], SSCommon.GetArrayItem(arySpilData2, (int)IndividualName.Min));
                                // Destinations run up to the field before
                                // INDIVIDUAL_RE_STATION_IDX. That field is then written to the
                                // reply column.
                                for (kCnt = ConstScheduleTransfer.IDX_STATION_S; kCnt < ConstScheduleTransfer.INDIVIDUAL_RE_STATION_IDX; kCnt++)
                                {
                                    strData = SSCommon.GetArrayItem(arySpilData, kCnt);
                                    // As in the weekly loader, field 2 lands on entry i, the
                                    // schedule's first destination column.
                                    gdBase.SetData(intRowCnt, m_aryMidListSchNode[i + kCnt - 2], strData);
                                }
                                gdBase.SetData(intRowCnt, m_aryMidListSchReNode[cnt], SSCommon.GetArrayItem(arySpilData, ConstScheduleTransfer.INDIVIDUAL_RE_STATION_IDX));

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::ListScheduleTransfer::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// 端末登録情報確認
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="strMsg">エラー時メッセージ</param>
        /// <returns>True:保存可能　False:保存不可</returns>
        /// <remarks>
        /// 端末情報を確認し保存を行います<br />
        /// </remarks>
        public bool IsSaveSched(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Stays false on any early return, so the caller sees false whenever the validation or
            // a database write fails.
            bool bRet = false;

            try
            {
                List<string> lstSaveFile = new List<string>();
                // Section name passed to the settings-file writer for IX stations.
                lstSaveFile.Add("TS");

                //送信先グリッド
                string strMidKey;
                // One TerminalDataList is reused and reset for each saved row.
                TerminalDataList TDataList = null;
                TerminalBaseDataList TBasePanelData = null;

                bool IsIX = false;

                // Only these keys are written to the settings file: the call-report flag, the
                // fixed destination and the weekly base names.
                List<string> lstAllowKey = new List<string>();
                lstAllowKey.Add(SSConstKey.TS_CALL_REPORT_TRANSFER);
                lstAllowKey.Add(SSConstKey.TS_SCHEDULE_TRANSFER_DST_NODE_NO);
                for (int j = 0; j < SSConst.aryWeeklyScheBaseName_Transfer.Count; j++)
                {
                    lstAllowKey.Add(SSConst.aryWeeklyScheBaseName_Transfer[j]);
                }

                // All changed rows are validated before any row is written. A single failure
                // leaves both the database and the settings files untouched, and strMsg holds the
                // first error found.
                if (!ErrCheckScheduleTransfer(SqlConn, ref strMsg))
                {
                    return bRet;
                }

                string strDispData = string.Empty;
                string strMsgBuffer = string.Empty;

                for (int iRow = ROWS_FIXED; iRow < gdBase.Rows.Count; iRow++)
                {
				    // Progress text counts data rows, for example grid row 7 of 25 rows with 5
				    // fixed rows shows "0003/0020". Invoke is used so the dialog is updated on its
				    // owning thread.
				    strDispData = SSCommon.ZeroFillFormat(iRow - ROWS_FIXED + 1, 4) + "/" + SSCommon.ZeroFillFormat(gdBase.Rows.Count - ROWS_FIXED, 4);
				    strMsgBuffer = MessageCommon.MsgComDataWrite.Replace(ConstCommon.REPLACE_STR, strDispData);
				    this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), strMsgBuffer);
				
                    // Only rows that are visible and flagged as changed are written. The progress
                    // count above still runs over every data row, hidden ones included.
                    if (gdBase.Rows[iRow].Visible && SSCommon.TryParseBoolean(gdBase.GetData(iRow, ConstScheduleTransfer.CHGROW_NAME)))
                    {
                        // The station number from column 1 keys both TerminalBaseList and the
                        // storage reads below.
                        strMidKey = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_TERM_NODE_NO));

                        TBasePanelData = MainDataList.TerminalBaseList[strMidKey];

                        // IX stations are written through their settings file, and all other
                        // stations through the database.
                        if (SSCommon.ChkReleaseType(TBasePanelData) == "IX")
                        {
                            // IsIX is set afresh for every row, so no row inherits the value of
                            // the row before it.
                            IsIX = true;
                        }
                        else
                        {
                            IsIX = false;
                        }

                        // The stored data is reloaded from the database and the schedule file and
                        // then overlaid with grid values. Keys the grid does not cover keep their
                        // stored values.
                        SSCommon.SettingDataInit(ref TDataList);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strMidKey, ref TDataList, SSConstKey.TS_CALL_REPORT_TRANSFER, false);
                        SSCommon.IsScheduleDataReadTrandfer(SqlConn, strMidKey, ref TDataList);

                        // Weekly schedules are merged into TDataList before individual ones. Both
                        // work on the same freshly read object.
                        WeeklySchedSave(ref TDataList, iRow);

                        IndividualSchedSave(ref TDataList, iRow);

                        if (IsIX)
                        {
                            // IX rows are written through the settings file, with the "TS" section
                            // and only the allowed keys.
                            SSCommon.ReadWriteSettingFile(SqlConn, strMidKey, TDataList, TBasePanelData, lstSaveFile, lstAllowKey);
                        }
                        else
                        {
                            // A failed database write stops the loop. Rows before this one stay
                            // written and their colours stay reset.
                            bRet = SSCommon.WriteScheduleDataTransfer(SqlConn, strMidKey, TDataList);
                            if (!bRet)
                            {
                                return bRet;
                            }
                        }

                        int iCnt = 0;
                        // After a successful write, every cell that is not greyed returns to the
                        // plain editable colour, which drops the editing and error colours.
                        for (int iTarget = 0; iTarget < m_aryMidListSchNode.Count; iTarget = iTarget + ConstScheduleTransfer.SCHEDULE_TIME)
                        {
                            iCnt = iTarget / ConstScheduleTransfer.SCHEDULE_TIME;
                            for (int wCnt = 0; wCnt < ConstScheduleTransfer.SCHEDULE_TIME; wCnt++)
                            {
                                // Greyed cells keep their colour. Every other destination cell of
                                // the schedule returns to the plain editable colour.
                                if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + wCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNode[iTarget + wCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }

                            // Buttons, reply cells and time cells follow the same rule, located by
                            // the schedule index iCnt.
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNodeBtn[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchNodeBtn[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNode[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchReNodeBtn[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }

                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSH[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchSM[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEH[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[iCnt]].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                            {
                                gdBase.GetCellRange(iRow, gdBase.Cols[m_aryMidListSchEM[iCnt]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                        }
                    }
                }

                // Reached only after every visible changed row has been saved.
                bRet = true;
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 送信先スケジュールの保存
        /// </summary>
        /// <param name="TDataList">端末情報クラス</param>
        /// <param name="iRow">透明Parentフォーム上のRowの位置</param>
        /// <remarks>
        /// 送信先スケジュールの保存を行います<br />
        /// </remarks>
        public void WeeklySchedSave(ref TerminalDataList TDataList, int iRow)
        {
            // Copies the call-report flag and all weekly schedules of one grid row into TDataList,
            // then renumbers each day's records.
            try
            {
                // strMidKey first holds the station number and is later reused for the joined
                // destination list of each schedule.
                string strMidKey = string.Empty;
                string strDType = string.Empty;
                string strKeyName = string.Empty;

                string sValue = string.Empty;
                string rNode = string.Empty;
                string fTime = string.Empty;
                string fMin = string.Empty;
                string tTime = string.Empty;
                string tMin = string.Empty;
                string node = string.Empty;

                // Zero-fill width of schedule numbers, matching the column keys.
                int maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                string strWork = string.Empty;

                int iWeek = -1;
                int wCnt;

                List<string> arySpilData = null;
                List<string> arySpilData2 = new List<string>();

                // The station is taken from column 1 of the row being saved.
                strMidKey = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_TERM_NODE_NO));
                strDType = MainDataList.TerminalBaseList[strMidKey].TerminalData[SSConstKey.BI_DEVICE_TYPE];

                //戻り値：IX-MV等の文字列
                strKeyName = MainDataList.DeviceTypes[strDType].KeyName;

                int wVal = 0;
                // The enable flag is written for every model before the schedules.
                sValue = SSCommon.TryParseString(gdBase.GetData(iRow, SSConstKey.TS_CALL_REPORT_TRANSFER));
                SSCommon.TDataListWrite(ref TDataList, SSConstKey.TS_CALL_REPORT_TRANSFER, sValue);

                // Steps one schedule at a time through the destination list.
                for (int i = 0; i < m_aryMidListSchNode.Count; i = i + ConstScheduleTransfer.SCHEDULE_TIME)
                {
                    // Weekly columns come first, so the loop stops at the first individual column.
                    if (gdBase.Cols[m_aryMidListSchNode[i]].Index >= m_IndividualSchedule)
                    {
                        break;
                    }
                    // Day index of this schedule. It selects the TransferWeeklySched dictionary
                    // that is updated.
                    iWeek = SSCommon.GetWeekIndex(m_aryMidListSchNode[i], ConstScheduleTransfer.PFX_WEEKLY_TRANSFER);

                    // The schedule number from the key suffix becomes the dictionary key. Models
                    // that are not new IX interphones replace it with 0 below.
                    wCnt = SSCommon.TryParseInt32(m_aryMidListSchNode[i].Remove(0, m_aryMidListSchNode[i].Length - maxTermCnt));

                    // wVal is the schedule index into the button, reply and time lists.
                    wVal = i / ConstScheduleTransfer.SCHEDULE_TIME;

                    if (Device.IsNewIXInterphone(strKeyName))
                    {
                        List<string> saryNode = new List<string>();
                        for (int kk = 0; kk < ConstScheduleTransfer.SCHEDULE_TIME; kk++)
                        {
                            // Blank destination cells are left out here, which closes gaps between
                            // entered destinations.
                            node = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchNode[i + kk]));
                            if (!string.IsNullOrEmpty(node))
                            {
                                saryNode.Add(node);
                            }
                        }

                        rNode = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchReNode[wVal]));

                        // A schedule with no destinations and no reply is cleared only if it
                        // exists in storage and still has a non-empty destination or reply field.
                        // Then sValue is emptied, and the new-IX removal below deletes the key.
                        // Times alone cannot reach here, because ErrCheckScheduleTransfer rejects
                        // times without destinations.
                        if (saryNode.Count() == 0 && string.IsNullOrEmpty(rNode))
                        {
                            // A schedule that is empty on screen and has no stored record is
                            // skipped.
                            if (!TDataList.TransferWeeklySched[iWeek].ContainsKey(wCnt))
                            {
                                continue;
                            }
                            // Only the destination fields through INDIVIDUAL_RE_INFO decide
                            // whether the stored record still holds anything worth clearing.
                            arySpilData = SSCommon.SubStringData(TDataList.TransferWeeklySched[iWeek][wCnt]);
                            for (int jCnt = ConstScheduleTransfer.IDX_STATION_S; jCnt <= ConstScheduleTransfer.INDIVIDUAL_RE_INFO; jCnt++)
                            {
                                strWork = SSCommon.GetArrayItem(arySpilData, jCnt);
                                if(!string.IsNullOrEmpty(strWork))
                                {
                                    arySpilData2.Add(strWork);
                                }
                            }

                            // A stored record without any destination or reply is left as it is.
                            if (arySpilData2.Count() == 0)
                            {
                                continue;
                            }

                            // An empty sValue marks the stored schedule for removal in the step
                            // below.
                            sValue = string.Empty;
                        }
                        else
                        {
                            if (saryNode.Count() == 0)
                            {
                                // With no destination but a reply destination, the destination
                                // part starts empty and holds only separators.
                                strMidKey = string.Empty;
                            }
                            else
                            {
                                strMidKey = saryNode[0];
                            }

                            // The loop always appends SCHEDULE_TIME - 1 separators, even when
                            // fewer destinations were entered, so the record keeps a fixed field
                            // count. Blank cells were dropped while building saryNode, so entries
                            // close up. Destinations typed in the first and third columns are
                            // saved as fields one and two.
                            for (int jCnt = 1; jCnt < ConstScheduleTransfer.SCHEDULE_TIME; jCnt++)
                            {
                                strMidKey += ConstScheduleTransfer.SCHEDULE_SPLIT + SSCommon.GetArrayItem(saryNode, jCnt);
                            }

                            // Times are read from the cells at index wVal.
                            // ErrCheckScheduleTransfer has already required all four whenever
                            // destinations or a reply are set.
                            fTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[wVal]));
                            fMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[wVal]));
                            tTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[wVal]));
                            tMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[wVal]));

                            // The record layout here is start hour, TimeRowSplit, start minute,
                            // then end time in the same form, then SCHEDULE_TIME destination
                            // fields, then the reply destination, all separated by SCHEDULE_SPLIT.
                            // The loaders in SettingGrid, RedisplayGrid and IndividualSchedUpdate
                            // read fields by these positions, so the order cannot change on one
                            // side only.
                            sValue = fTime + SSConst.TimeRowSplit + fMin
                                       + ConstScheduleTransfer.SCHEDULE_SPLIT + tTime + SSConst.TimeRowSplit + tMin
                                       + ConstScheduleTransfer.SCHEDULE_SPLIT + strMidKey
                                       + ConstScheduleTransfer.SCHEDULE_SPLIT + rNode;
                        }
                    }
                    else
                    {
                        // Older models keep only one weekly slot per day. Later schedules are left
                        // as stored, and the first one is saved under key 0 together with the
                        // single destination from the fixed column.
                        if (wCnt > 1)
                        {
                            continue;
                        }
                        else
                        {
                            // The fixed destination column is stored as the station value
                            // TS_SCHEDULE_TRANSFER_DST_NODE_NO. It is written once for each shown
                            // day whose schedule number is 1 or less.
                            SSCommon.TDataListWrite(ref TDataList, SSConstKey.TS_SCHEDULE_TRANSFER_DST_NODE_NO, SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_DST_NODE_NO)));
                            wCnt = 0;
                            fTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[wVal]));
                            fMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[wVal]));
                            tTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[wVal]));
                            tMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[wVal]));

                            // An empty start hour stores an empty string instead of a time pair.
                            // For these models the key is kept with that empty value, since
                            // removal below applies only to new IX interphones.
                            if (!string.IsNullOrEmpty(fTime))
                            {
                                // For these models the record holds only the two time pairs, with
                                // no destination fields.
                                sValue = fTime + SSConst.TimeRowSplit + fMin + ConstScheduleTransfer.SCHEDULE_SPLIT + tTime + SSConst.TimeRowSplit + tMin;
                            }
                            else
                            {
                                sValue = string.Empty;
                            }
                        }
                    }

                    // Existing keys are updated or removed, and new keys are added, so a schedule
                    // entered only on screen is created here.
                    if (TDataList.TransferWeeklySched[iWeek].ContainsKey(wCnt))
                    {
                        // An empty value deletes the key only for new IX interphones. Other models
                        // keep the key with an empty string.
                        if (string.IsNullOrEmpty(sValue) && Device.IsNewIXInterphone(strKeyName))
                        {
                            TDataList.TransferWeeklySched[iWeek].Remove(wCnt);
                        }
                        else
                        {
                            TDataList.TransferWeeklySched[iWeek][wCnt] = sValue;
                        }
                    }
                    else
                    {
                        // For models that are not new IX interphones, a new key can be added with
                        // an empty value. An empty new-IX schedule without a stored key never
                        // reaches this point.
                        TDataList.TransferWeeklySched[iWeek].Add(wCnt, sValue);
                    }
                }

                List<string> strTemp = new List<string>();

                for (int iCnt = 0; iCnt < TDataList.TransferWeeklySched.Count; iCnt++)
                {
                    if (0 < TDataList.TransferWeeklySched[iCnt].Count)
                    {
                        strTemp.Clear();
                        foreach (int iKey in TDataList.TransferWeeklySched[iCnt].Keys)
                        {
                            strTemp.Add(TDataList.TransferWeeklySched[iCnt][iKey]);
                        }
                        // Values are sorted as strings and re-keyed from 1 in that order. Because
                        // each record begins with its start-time text, schedules end up ordered by
                        // that text. A schedule can therefore come back under a different number
                        // than the column it was entered in. Every day of the week is renumbered,
                        // including days not shown on screen.
                        strTemp.Sort();
                        TDataList.TransferWeeklySched[iCnt] = new Dictionary<int, string>();
                        for (int iCnt2 = 0; iCnt2 < strTemp.Count; iCnt2++)
                        {
                            // For example, records beginning with start hours "09" and "10" get
                            // keys 1 and 2. If hours were not zero-padded, "9" would sort after
                            // "10".
                            TDataList.TransferWeeklySched[iCnt].Add(iCnt2 + 1, strTemp[iCnt2]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// 個別スケジュールの保存
        /// </summary>
        /// <param name="TDataList">端末情報クラス</param>
        /// <param name="iRow">透明Parentフォーム上のRowの位置</param>
        /// <remarks>
        /// 個別スケジュールの保存を行います<br />
        /// </remarks>
        public void IndividualSchedSave(ref TerminalDataList TDataList, int iRow)
        {
            // Copies the individual schedules of one grid row for the displayed calendar date into
            // TDataList.
            try
            {
                string strMidKey = string.Empty;
                string strMidKey2 = string.Empty;
                string strDType;
                string strKeyName = string.Empty;

                string rNode = string.Empty;
                string fTime = string.Empty;
                string fMin = string.Empty;
                string tTime = string.Empty;
                string tMin = string.Empty;

                string node = string.Empty;
                string outNode1 = string.Empty;
                int maxTermCnt = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                string strWork = string.Empty;

                int wCnt = 0;

                List<string> arySpilData = null;
                List<string> arySpilData2 = new List<string>();

                // Key of the displayed date, in the same format used when loading.
                strMidKey = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                // strMidKey2 is the station number from column 1, used only to find the device
                // type.
                strMidKey2 = SSCommon.TryParseString(gdBase.GetData(iRow, (int)ColType.TF_TERM_NODE_NO));
                strDType = MainDataList.TerminalBaseList[strMidKey2].TerminalData[SSConstKey.BI_DEVICE_TYPE];

                strKeyName = MainDataList.DeviceTypes[strDType].KeyName;

                if (SSConstKey.IX_MV == strKeyName)
                {
                    // IX-MV rows save no individual schedules, just as IndividualSchedUpdate loads
                    // none for IX-MV.
                    return;
                }

                // The date entry is created even when nothing is saved for it. An empty entry does
                // not count as a schedule in ErrCheckScheduleTransfer, which only counts other
                // dates with at least one record.
                if (!TDataList.TransferIndividualSched.ContainsKey(strMidKey))
                {
                    TDataList.TransferIndividualSched.Add(strMidKey, new Dictionary<int, string>());
                }

                for (int i = 0; i < m_aryMidListSchNode.Count; i = i + ConstScheduleTransfer.SCHEDULE_TIME)
                {
                    // Only individual blocks are saved here. Weekly blocks were handled by
                    // WeeklySchedSave.
                    if (gdBase.Cols[m_aryMidListSchNode[i]].Index >= m_IndividualSchedule)
                    {
                        // Individual schedules are keyed by their number within the date, taken
                        // from the column key suffix.
                        wCnt = SSCommon.TryParseInt32(m_aryMidListSchNode[i].Remove(0, m_aryMidListSchNode[i].Length - maxTermCnt));

                        // cCnt is the schedule index into the reply and time lists.
                        int cCnt = i / ConstScheduleTransfer.SCHEDULE_TIME;

                        List<string> saryNode = new List<string>();
                        for (int kk = 0; kk < ConstScheduleTransfer.SCHEDULE_TIME; kk++)
                        {
                            // Blank destination cells are left out, closing the gaps as in the
                            // weekly save.
                            node = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchNode[i + kk]));
                            if (!string.IsNullOrEmpty(node))
                            {
                                saryNode.Add(node);
                            }
                        }

                        rNode = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchReNode[cCnt]));

                        // Same emptiness rule as the weekly save. The schedule is cleared only
                        // when it exists in storage with some destination or reply field still
                        // set.
                        if (saryNode.Count() == 0 && string.IsNullOrEmpty(rNode))
                        {
                            if (!TDataList.TransferIndividualSched[strMidKey].ContainsKey(wCnt))
                            {
                                continue;
                            }
                            arySpilData = SSCommon.SubStringData(TDataList.TransferIndividualSched[strMidKey][wCnt]);
                            for (int iCnt = ConstScheduleTransfer.IDX_STATION_S; iCnt <= ConstScheduleTransfer.INDIVIDUAL_RE_INFO; iCnt++)
                            {
                                strWork = SSCommon.GetArrayItem(arySpilData, iCnt);
                                if (!string.IsNullOrEmpty(strWork))
                                {
                                    arySpilData2.Add(strWork);
                                }
                            }

                            if (arySpilData2.Count() == 0)
                            {
                                continue;
                            }

                            // An empty outNode1 leads to removal of the stored number below.
                            outNode1 = string.Empty;
                        }
                        else
                        {
                            if (saryNode.Count() == 0)
                            {
                                node = string.Empty;
                            }
                            else
                            {
                                node = saryNode[0];
                            }

                            // Same fixed-count joining as the weekly save, so individual records
                            // keep the same field positions.
                            for (int jCnt = 1; jCnt < ConstScheduleTransfer.SCHEDULE_TIME; jCnt++)
                            {
                                node += ConstScheduleTransfer.SCHEDULE_SPLIT + SSCommon.GetArrayItem(saryNode, jCnt);
                            }

                            rNode = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchReNode[cCnt]));

                            fTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[cCnt]));
                            fMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[cCnt]));
                            tTime = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[cCnt]));
                            tMin = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[cCnt]));

                            // Individual records have the same field layout as new-IX weekly
                            // records, for every model that saves here.
                            outNode1 = fTime + SSConst.TimeRowSplit + fMin
                                  + ConstScheduleTransfer.SCHEDULE_SPLIT + tTime + SSConst.TimeRowSplit + tMin
                                  + ConstScheduleTransfer.SCHEDULE_SPLIT + node
                                  + ConstScheduleTransfer.SCHEDULE_SPLIT + rNode;
                        }

                        // Unlike the weekly save, an empty value removes the key for every model
                        // that reaches this point.
                        if (TDataList.TransferIndividualSched[strMidKey].ContainsKey(wCnt))
                        {
                            if (string.IsNullOrEmpty(outNode1))
                            {
                                TDataList.TransferIndividualSched[strMidKey].Remove(wCnt);
                            }
                            else
                            {
                                TDataList.TransferIndividualSched[strMidKey][wCnt] = outNode1;
                            }
                        }
                        else
                        {
                            // A number entered only on screen is added as a new key under this
                            // date.
                            TDataList.TransferIndividualSched[strMidKey].Add(wCnt, outNode1);
                        }
                    }
                }

                List<string> strTemp = new List<string>();

                // ContainsKey is always true here, because the date entry was created above. The
                // count test keeps an empty date from being renumbered.
                if (TDataList.TransferIndividualSched.ContainsKey(strMidKey) && 0 < TDataList.TransferIndividualSched[strMidKey].Count)
                {
                    foreach (int iKey in TDataList.TransferIndividualSched[strMidKey].Keys)
                    {
                        strTemp.Add(TDataList.TransferIndividualSched[strMidKey][iKey]);
                    }
                    // Same renumbering as the weekly save. The date's records are ordered by their
                    // leading start-time text and re-keyed from 1, so the column a schedule
                    // reappears in on the next load can change.
                    strTemp.Sort();
                    TDataList.TransferIndividualSched[strMidKey] = new Dictionary<int, string>();
                    for (int iCnt = 0; iCnt < strTemp.Count; iCnt++)
                    {
                        TDataList.TransferIndividualSched[strMidKey].Add(iCnt + 1, strTemp[iCnt]);
                    }
                }
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        #endregion
    }
}
