/*
 * Shows one grid row for each terminal in the display range that is not skipped by device type.
 * Each row holds hour, minute and sound cells for every enabled weekday chime slot, plus the
 * individual chime slots for the date in SSCommon.g_dtCalendarDate, and edited rows are written
 * back. The constructor calls InitializeGrid, which resets the grid to five header rows and calls
 * SettingGrid. SettingGrid builds the columns, fills the parallel key lists m_aryMidListSchH,
 * m_aryMidListSchM and m_aryMidListSchS, adds the terminal rows, and appends the hidden EDIT_ROW
 * column. Every later step walks those three lists by the same index j and uses
 * m_IndividualSchedule to tell weekly slots from individual ones. IsSaveChime validates each
 * flagged row with ErrCheckChime before the save methods merge and write any row.
 */
#region Using-Directive
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using SupportTool.Commons;
using System.Drawing.Design;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System.Linq;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace SupportTool.Displays
{
    /// <summary>
    /// Child display for chime schedules. The column layout and the four key lists are rebuilt by
    /// SettingGrid, while DispChange only refills the rows under the current layout.
    /// </summary>
    public class ListChimeSetting : Forms.ChildDisplay
    {
        #region Define-Definition

        /// <summary>
        /// 行のデフォルト数
        /// ※条件に依存し変更される値
        /// </summary>
        private const int ROWS_COUNT = 5;

        /// <summary>
        /// 行の固定数
        /// ※定義
        /// </summary>
        private const int ROWS_FIXED = 5;

        /// <summary>
        /// 行の凍結数
        /// ※定義
        /// </summary>
        private const int ROWS_FROZEN = 0;

        /// <summary>
        /// 列の固定数
        /// ※定義
        /// </summary>
        private const int COLS_FIXED = 5;

        /// <summary>
        /// 列の凍結数
        /// ※定義
        /// </summary>
        private const int COLS_FROZEN = 5;
        /// <summary>
        /// スケジュールの列数
        /// </summary>
        private const int COLS_SCH = 3;
        /// <summary>
        /// チャイム週スケジュールの列数
        /// </summary>
        private const int COLS_WEEK_SCHEDULE = 150;
        /// <summary>
        /// チャイム週スケジュールのキー名(部分)
        /// </summary>
        private const string WEEKLY_SCHED_BEFORE = "FU_CHIME_WEEKLY_SCHED_";
        /// <summary>
        /// 一覧データの列キー
        /// </summary>
        private List<string> m_aryMidList;
        /// <summary>
        /// 個別スケジュールのカラム位置
        /// </summary>
        private int m_IndividualSchedule;
        /// <summary>
        /// スケジュール(時)の列キー
        /// </summary>
        private List<string> m_aryMidListSchH;
        /// <summary>
        /// スケジュール(分)の列キー
        /// </summary>
        private List<string> m_aryMidListSchM;
        /// <summary>
        /// スケジュール(音)の列キー
        /// </summary>
        private List<string> m_aryMidListSchS;

        /// <summary>
        /// Designer component container. It is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Red notice label whose text, font, colour and position are set in the constructor,
        /// relative to the grid's top-right corner.
        /// </summary>
        private System.Windows.Forms.Label lblInputRequired;
        /// <summary>
        /// The schedule grid. It is public, so the parent form and other code can reach its rows
        /// and columns directly.
        /// </summary>
        public SupportTool.Controls.BaseGrid gdBase;
        #endregion

        #region Initial
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SqlConn">SqliteConnection</param>
        public ListChimeSetting(SQLiteConnection SqlConn)
        {
            // Any exception thrown during construction is reported through SSCommon.MessageError
            // and not rethrown. This includes exceptions from InitializeGrid and SettingGrid,
            // which log and rethrow. The form is still returned even if the grid was only partly
            // built.
            try
            {
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
                // InitializeComponent must run first, because it creates gdBase and
                // lblInputRequired and every later step uses them.
                this.InitializeComponent();
                // Builds the columns and the terminal rows before the handlers below are attached.
                // Filling the cells therefore does not raise this form's AfterEdit or SelChange
                // logic.
                this.InitializeGrid(SqlConn);

                // Runs before the subscription to ContextMenuStrip.Opening below, which reads the
                // grid's ContextMenuStrip property.
                this.gdBase.InitializeContextMenu();

                // Replaces the designer's vertical-only scroll bars with both bars, since the
                // schedule columns extend far to the right of the five header columns.
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;

                // AfterEdit, SelChange and KeyDown are handled by this form. Edit keys, mouse
                // clicks, validation and context-menu opening are routed to BaseGrid's own
                // handlers.
                this.gdBase.AfterEdit += new RowColEventHandler(this.gdBase_AfterEdit);
                this.gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                this.gdBase.KeyDown += new KeyEventHandler(this.gdBase_KeyDown);
                this.gdBase.KeyDownEdit += new KeyEditEventHandler(this.gdBase.BaseGrid_KeyDownEdit);
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);

                // The caption is the tree-menu node text for the Sunday weekly key, then the
                // literal "] - [", then the system label and the system name.
                this.Text = 
                    //タイトル
                    MainDataList.TreeMenuNodes["FU_CHIME_WEEKLY_SCHED_SUN"].NodeText +
                    //選択された本体
                    "] - [" +
                    //SYSTEM
                    SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // The notice label gets the shared default font and the title-grid colour, and its
                // text comes from the language data.
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;

                // Places the label 18 pixels in from the grid's right edge and 5 pixels below the
                // grid's top, using the grid size after layout. The designer anchors it to the top
                // and right.
                this.lblInputRequired.Location = new Point(this.gdBase.Width - this.lblInputRequired.Width - 18,
                    this.gdBase.Location.Y + 5);
                // Called after SettingGrid has created all columns, so the alignment reaches the
                // schedule columns too.
                this.gdBase.SetColsTextAlign();

                // Applies control texts looked up by this form's Name to the child controls.
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  ");
            }
            catch (Exception eee)
            {
                // Only reports the error, so a caller cannot tell from the return whether
                // construction succeeded.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, eee);
            }
        }

        /// <summary>
        /// 一覧グリッド初期化設定
        /// </summary>
        /// <param name="SqlConn">SqliteConnection</param>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            // BeginUpdate is paired with EndUpdate in finally, so drawing resumes even when
            // SettingGrid throws. The exception is logged here and rethrown to the constructor.
            try
            {
                //グリッド描画更新
                this.gdBase.BeginUpdate();

                //マージ
                this.gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;             //固定列の行単位で処理

                //行固定数設定
                this.gdBase.Cols.Count = ROWS_FIXED;
                // Rows are reset to exactly the five header rows with no frozen rows. SettingGrid
                // then appends one row per shown terminal.
                this.gdBase.Rows.Count = ROWS_FIXED;
                this.gdBase.Rows.Fixed = ROWS_FIXED;
                this.gdBase.Rows.Frozen = ROWS_FROZEN;

                //列固定数設定
                this.gdBase.Cols.Count = COLS_FIXED;
                // No columns are fixed. Instead COLS_FROZEN (5) columns stay frozen, so the five
                // terminal header columns remain visible while the schedule columns scroll.
                this.gdBase.Cols.Fixed = 0;    //列の固定は無し
                this.gdBase.Cols.Frozen = COLS_FROZEN;

                // The calendar date starts at today. SettingGrid uses it for the individual-slot
                // header text and for the date key that selects the individual schedule entries.
                SSCommon.g_dtCalendarDate = DateTime.Today;
                
                // MakeHeader runs before any schedule column exists, so the columns added by
                // SettingGrid come after it.
                this.gdBase.MakeHeader();

                // The four key lists are created only here. NextSchedule clears the three schedule
                // lists before SettingGrid appends to them again.
                this.m_aryMidList = new List<string>();
                this.m_aryMidListSchH = new List<string>();
                this.m_aryMidListSchM = new List<string>();
                this.m_aryMidListSchS = new List<string>();

                // Builds the columns, fills the key lists and adds the terminal rows, all inside
                // the update bracket opened above.
                this.SettingGrid(SqlConn);
            }
            catch(Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                //グリッド描画再開
                this.gdBase.EndUpdate();
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// セル編集後イベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">AfterEdit</param>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            // After an edit, data cells pass through BaseGrid.CellEditable with an empty string.
            // Header columns and cells painted as uneditable are left alone.
            try
            {
                int iColCnt = e.Col;
                int iRowCnt = e.Row;
                // Columns below COLS_FIXED (indexes 0 to 4) are terminal header columns and are
                // never handed to CellEditable.
                if (COLS_FIXED <= iColCnt)
                {
                    // Cells whose displayed back colour is m_ColorUnEditable are skipped. Every
                    // other data cell is passed on.
                    if (this.gdBase.GetCellRange(iRowCnt, iColCnt).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                    {
                        this.gdBase.CellEditable(iRowCnt, iColCnt, string.Empty);
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are shown to the user and swallowed, so one failing edit does not stop
                // later edits.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// セル選択状態変更後イベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">EventArgs</param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            // Publishes the terminal number of the current row in SSCommon.g_TerminalNumber and
            // refreshes the parent's device-type label.
            try
            {
                // Data rows start at Rows.Fixed plus Rows.Frozen, which is 5 plus 0. On any header
                // row the shared terminal number is cleared to empty. In both cases the label
                // refresh that follows casts ParentForm to Parent.
                if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen)
                {
                    // The terminal number is read by column name from BI_NODE_NO, so that column
                    // must exist among the header columns created by MakeHeader.
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                //本体種別ラベル名設定
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー押下操作時イベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">KeyEventArgs</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles Delete over the selection, plus copy and paste shortcuts routed to
            // BaseGrid's range routines.
            try
            {
                // Row and Col give the cursor cell, and RowSel and ColSel give the other corner of
                // the selection. For example, a selection dragged upward from row 8 to row 6 has
                // Row 8 and RowSel 6; the swap below makes the start 6 and the end 8.
                int iSelectStartRow = this.gdBase.Row;
                int iSelectStartCol = this.gdBase.Col;
                int iSelectEndRow = this.gdBase.RowSel;
                int iSelectEndCol = this.gdBase.ColSel;

                if (iSelectStartRow > iSelectEndRow)
                {
                    int iTmp = iSelectStartRow;
                    iSelectStartRow = iSelectEndRow;
                    iSelectEndRow = iTmp;
                }

                if (iSelectStartCol > iSelectEndCol)
                {
                    int iTmp = iSelectStartCol;
                    iSelectStartCol = iSelectEndCol;
                    iSelectEndCol = iTmp;
                }

                object objGetData = SSCommon.TryParseString(this.gdBase.GetData(iSelectStartRow, iSelectStartCol));

                // Delete clears cells column by column, from left to right, over the normalized
                // selection.
                if (e.KeyCode == Keys.Delete)
                {
                    for (int iColCnt = iSelectStartCol; iColCnt <= iSelectEndCol; iColCnt++)
                    {
                        // The five header columns are skipped even when they are part of the
                        // selection.
                        if (COLS_FIXED <= iColCnt)
                        {
                            // For weekday or individual schedule columns, only names containing
                            // "_START" (the hour and minute cells) may be cleared. Reaching a
                            // SOUND_NO column marks the key handled and returns at once. For
                            // example, a selection over START_H_01, START_M_01 and SOUND_NO_01
                            // clears the hour and minute cells, then stops, leaving the sound and
                            // every column to its right untouched.
                            if (
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_SUN") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_MON") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_TUE") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_WED") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_THR") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_FRI") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_WEEKLY_SCHED_SAT") ||
                                this.gdBase.Cols[iColCnt].Name.Contains("FU_CHIME_INDIVIDUAL_SCHED")
                                )
                            {
                                if (!this.gdBase.Cols[iColCnt].Name.Contains("_START"))
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }

                            // Within an allowed column every selected row is processed. Cells
                            // painted m_ColorUnEditable keep their value, and the rest go through
                            // CellEditable with an empty string.
                            for (int iRowCnt = iSelectStartRow; iRowCnt <= iSelectEndRow; iRowCnt++)
                            {
                                if (this.gdBase.GetCellRange(iRowCnt, iColCnt).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    this.gdBase.CellEditable(iRowCnt, iColCnt, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.V) ||
                         e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    // Ctrl+V and Shift+Insert both paste through CellRangePaste. The event is
                    // marked handled before the call.
                    e.Handled = true;
                    this.gdBase.CellRangePaste();
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Ctrl+C copies the selection through CellRangeCopy, again marking the event
                    // handled first.
                    e.Handled = true;
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Errors from clearing, copying or pasting are reported and not rethrown.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region Grid-Event
        /// <summary>
        /// グリッド再表示
        /// </summary>
        /// <param name="SqlConn">SqliteConnection</param>
        private void RedisplayGrid(SQLiteConnection SqlConn)
        {
            // Refills the terminal rows under the column layout already built by SettingGrid.
            // DispChange calls it after cutting the rows back to the header rows. Errors are
            // logged and rethrown, so DispChange's finally still ends the update.
            try
            {
                string strHeadKey = MainDataList.HeaderCaptions["FU_CHIME_WEEKLY_SCHED_SUN"].Code2;
                string strPrgDataKey = null;
                int iDigits = 0;
                // iRowCnt starts at the first data row (5). It advances only for terminals that
                // receive a row, so the filled rows stay contiguous.
                int iRowCnt = ROWS_FIXED;
                // Terminal keys are taken in the dictionary's key order. GetTermDispRowsIndex
                // picks the slice of that array to show.
                string[] aryTBISortKey = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBList = null;
                string strDeviceType = string.Empty;
                string strDeviceTypeName = null;
                List<string> aryArrayHexDigitNum = null;
                List<string> aryInd = null;
                string strWeekSchedKey = null;
                int iWeekScheduleIndex = 0;
                string strUserSound = string.Empty;
                string strSound = string.Empty;


                // The number of digits used for slot numbers. SettingGrid builds every schedule
                // column key with ZeroFillFormat using this same count, so removing all but the
                // last iDigits characters of a key leaves exactly the slot number.
                iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                int iTermDspStartRow = 0;
                int iTermDspEndRow = 0;
                // The start index is inclusive and the end index is exclusive, as the loop below
                // uses them.
                SSCommon.GetTermDispRowsIndex(ref iTermDspStartRow, ref iTermDspEndRow);
                for (int i = iTermDspStartRow; i < iTermDspEndRow; i++)
                {
                    TBList = MainDataList.TerminalBaseList[aryTBISortKey[i]];
                    strDeviceType = TBList.TerminalData["BI_DEVICE_TYPE"];
                    strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    // Terminals of these device types get no row, and iRowCnt does not advance for
                    // them.
                    if (Commons.Device.IsIxTerminal(strDeviceTypeName) || "IX-SOFT" == strDeviceTypeName || "IXW-MA" == strDeviceTypeName)
                    {
                        continue;
                    }

                    // The single TerminalDataList is reset for each terminal before its database
                    // data and chime schedule data are read into it.
                    SSCommon.SettingDataInit(ref TDataList);
                    SSCommon.IsDBDataMinimumRead(SqlConn, aryTBISortKey[i], ref TDataList, "FU_CHIME_WEEKLY_SCHED_SUN");
                    SSCommon.IsScheduleDataReadChime(aryTBISortKey[i], ref TDataList);

                    // Rows.Count was set to 5 by DispChange, so the first appended row has index 5
                    // and matches iRowCnt. Each later pass keeps the two in step.
                    this.gdBase.Rows.Add();
                    // Header cells are filled from the terminal base entry, with CONS_NUMBER
                    // parsed to an integer.
                    this.gdBase.MakeHeaderData(iRowCnt, TBList, SSCommon.TryParseInt32(TBList.TerminalData["CONS_NUMBER"]));
                    aryArrayHexDigitNum = null;
                    // The default sound list for this device type. It is combined with the
                    // terminal's user sounds to form each sound cell's combo list, and is replaced
                    // later by parsed schedule fields.
                    aryArrayHexDigitNum = SSCommon.CreateDefaultSoundsListVer3(strDeviceTypeName);
                    // Fills the plain header-caption columns listed in m_aryMidList for this row.
                    this.gdBase.MakeListData(iRowCnt, TDataList, this.m_aryMidList, SSCommon.ChkReleaseType(TBList));
                    this.gdBase.Rows[iRowCnt].Visible = true;
                    // Every hour cell gets the HourPeriod combo items and every minute cell gets
                    // MinutePeriod, for weekly and individual slots alike.
                    for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                    {
                        this.gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRowCnt, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index);
                    }

                    for (int j = 0; j < this.m_aryMidListSchM.Count; j++)
                    {
                        this.gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRowCnt, this.gdBase.Cols[this.m_aryMidListSchM[j]].Index);
                    }

                    // Each sound cell is first filled by MakeListDataSingle, then given a combo
                    // list built from the terminal's user sounds and the device defaults.
                    for (int j = 0; j < this.m_aryMidListSchS.Count; j++)
                    {
                        this.gdBase.MakeListDataSingle(iRowCnt, this.m_aryMidListSchS[j], TDataList, strUserSound);
                        this.gdBase.SetCellCmbData(SSCommon.CreateSoundsList(TDataList.UserSounds, aryArrayHexDigitNum), iRowCnt, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index);
                        // If the cell now has a combo editor, its display value comes from
                        // GetComboData, falling back to DefaultSoundVer3["0"] when that is empty.
                        // Otherwise the raw stored value is shown, or "0" when there is none.
                        if (this.gdBase.GetCellRange(iRowCnt, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index).StyleNew.Editor != null)
                        {
                            strSound = SSCommon.GetComboData(TDataList, this.m_aryMidListSchS[j], this.gdBase.Cols[this.gdBase.Cols[this.m_aryMidListSchS[j]].Index].Name, strUserSound, strDeviceTypeName);
                            if (string.IsNullOrEmpty(strSound))
                            {
                                strSound = ComboBoxItems.DefaultSoundVer3["0"];
                            }
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchS[j], strSound);
                        }
                        else
                        {
                            strSound = SSCommon.TDataListRead(TDataList, this.m_aryMidListSchS[j]);
                            if (string.IsNullOrEmpty(strSound))
                            {
                                strSound = "0";
                            }
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchS[j], strSound);
                        }
                    }

                    // Only weekly slots are filled here. The loop stops at the first hour column
                    // at or beyond m_IndividualSchedule, which relies on SettingGrid listing every
                    // weekly slot before any individual slot.
                    for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                    {
                        if (this.gdBase.Cols[this.m_aryMidListSchH[j]].Index >= this.m_IndividualSchedule)
                        {
                            break;
                        }
                        // Extracts the slot number from the end of the column key. For example,
                        // with two digits, "FU_CHIME_WEEKLY_SCHED_MON_START_H_07" gives "07", and
                        // that parses to 7.
                        strPrgDataKey = this.m_aryMidListSchH[j].Remove(0, this.m_aryMidListSchH[j].Length - iDigits);
                        int iIndex = SSCommon.TryParseInt32(strPrgDataKey);

                        // Chooses which weekday dictionary in ChimeWeeklySched this column belongs
                        // to, from the text following WEEKLY_SCHED_BEFORE in the key.
                        iWeekScheduleIndex = SSCommon.GetWeekIndex(this.m_aryMidListSchH[j], WEEKLY_SCHED_BEFORE);
                        // Only slots present in the stored data overwrite the cells. Absent slots
                        // keep the values written by the sound loop above.
                        if (TDataList.ChimeWeeklySched[iWeekScheduleIndex].ContainsKey(iIndex))
                        {
                            aryArrayHexDigitNum = null;
                            // The stored entry is split into items. Item 0 is further split on ':'
                            // into hour and minute, while items 1 and 2 are passed on to the sound
                            // lookup.
                            aryArrayHexDigitNum = SSCommon.SubStringData(TDataList.ChimeWeeklySched[iWeekScheduleIndex][iIndex]);
                            aryInd = null;
                            aryInd = SSCommon.SubStringData(SSCommon.GetArrayItem(aryArrayHexDigitNum, 0), ":");

                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchH[j], SSCommon.GetArrayItem(aryInd, 0));
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchM[j], SSCommon.GetArrayItem(aryInd, 1));
                            // The sound column key minus its last three characters is passed to
                            // GetComboDataDetail. For example,
                            // "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO_01" becomes
                            // "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO".
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchS[j],
                            SSCommon.GetComboDataDetail(TDataList.UserSounds
                                                       , this.m_aryMidListSchS[j].Remove(this.m_aryMidListSchS[j].Length - 3)
                                                       , SSCommon.GetArrayItem(aryArrayHexDigitNum, 1)
                                                       , SSCommon.GetArrayItem(aryArrayHexDigitNum, 2)
                                                       , strUserSound
                                                       , strDeviceTypeName));
                        }
                    }

                    if (aryArrayHexDigitNum != null)
                    {
                        aryArrayHexDigitNum = null;
                    }

                    if (aryInd != null)
                    {
                        aryInd = null;
                    }

                    // Builds the date key from the year, then the month and day each zero-filled
                    // to two digits, joined by '/'. Month 3 and day 9 give "03" and "09". The
                    // individual schedule dictionary is keyed this way.
                    strWeekSchedKey = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                    // IndividualSchedUpdate reads this terminal's data again itself and overwrites
                    // only the individual-slot cells of this row.
                    this.IndividualSchedUpdate(SqlConn, aryTBISortKey[i], iRowCnt, strWeekSchedKey);

                    iRowCnt++;
                }
                // Hides any rows left past the last row filled for a shown terminal.
                for (; iRowCnt < this.gdBase.Rows.Count; iRowCnt++)
                {
                    this.gdBase.Rows[iRowCnt].Visible = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// グリッドヘッダー作成
        /// </summary>
        /// <param name="SqlConn">SqliteConnection</param>
        private void SettingGrid(SQLiteConnection SqlConn)
        {
            // Builds the schedule columns from the header captions and fills the four key lists.
            // It then adds one row per shown terminal and finally appends the hidden EDIT_ROW
            // column. It assumes the grid has already been reset to five header columns and rows.
            try
            {
                string strHeadData = null;
                string strHeadColsKey = null;
                int iDigits = 0;
                // Only captions whose Code2 equals the Sunday weekly caption's Code2 belong to
                // this screen. The iteration order of HeaderCaptions decides the left-to-right
                // order of the columns.
                string strHeadKey = MainDataList.HeaderCaptions["FU_CHIME_WEEKLY_SCHED_SUN"].Code2;
                foreach (string strKey in MainDataList.HeaderCaptions.Keys)
                {
                    if (strHeadKey.Equals(MainDataList.HeaderCaptions[strKey].Code2))
                    {
                        // Captions whose header style is not visible get no column at all.
                        if (MainDataList.HeaderStyles[strKey].Visible)
                        {
                            switch (strKey)
                            {
                                // The START captions add nothing themselves. Their hour and minute
                                // columns are created by the matching SOUND_NO case, which groups
                                // them under the START caption.
                                case "FU_CHIME_WEEKLY_SCHED_SUN_START":
                                case "FU_CHIME_WEEKLY_SCHED_MON_START":
                                case "FU_CHIME_WEEKLY_SCHED_TUE_START":
                                case "FU_CHIME_WEEKLY_SCHED_WED_START":
                                case "FU_CHIME_WEEKLY_SCHED_THR_START":
                                case "FU_CHIME_WEEKLY_SCHED_FRI_START":
                                case "FU_CHIME_WEEKLY_SCHED_SAT_START":
                                case "FU_CHIME_INDIVIDUAL_SCHED_START":
                                    break;
                                // For an enabled weekday, each slot from 1 to 50 that lies within
                                // ChimeWeeklyStart..ChimeWeeklyEnd adds three columns (hour,
                                // minute, sound) and appends one key to each list. Index j
                                // therefore names the same slot in all three lists. For example, a
                                // start of 1 and an end of 3 add nine columns.
                                case "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO":
                                {
                                    // ChimeWeekly is indexed 0 for Sunday through 6 for Saturday,
                                    // following the order of these cases.
                                    if (MainDataList.SchedData.ChimeWeekly[0])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        // Slot numbers are capped at 50 whatever ChimeWeeklyEnd
                                        // holds.
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SUN_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SUN_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SUN_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SUN_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same three-column pattern as Sunday, gated by ChimeWeekly[1].
                                case "FU_CHIME_WEEKLY_SCHED_MON_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[1])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_MON_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_MON_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_MON_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_MON_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_MON_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_MON_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same pattern for Tuesday, gated by ChimeWeekly[2].
                                case "FU_CHIME_WEEKLY_SCHED_TUE_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[2])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_TUE_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_TUE_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_TUE_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_TUE_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_TUE_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_TUE_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same pattern for Wednesday, gated by ChimeWeekly[3].
                                case "FU_CHIME_WEEKLY_SCHED_WED_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[3])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_WED_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_WED_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_WED_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_WED_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_WED_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_WED_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same pattern for the THR key, gated by ChimeWeekly[4].
                                case "FU_CHIME_WEEKLY_SCHED_THR_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[4])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_THR_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_THR_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_THR_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_THR_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_THR_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_THR_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same pattern for Friday, gated by ChimeWeekly[5].
                                case "FU_CHIME_WEEKLY_SCHED_FRI_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[5])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_FRI_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_FRI_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_FRI_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_FRI_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_FRI_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_FRI_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                // Same pattern for Saturday, gated by ChimeWeekly[6].
                                case "FU_CHIME_WEEKLY_SCHED_SAT_SOUND_NO":
                                {
                                    if (MainDataList.SchedData.ChimeWeekly[6])
                                    {
                                        iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                        for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                        {
                                            if (iNumIndex >= MainDataList.SchedData.ChimeWeeklyStart && iNumIndex <= MainDataList.SchedData.ChimeWeeklyEnd)
                                            {
                                                strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SAT_START_H_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SAT_START", strHeadData);
                                                this.m_aryMidListSchH.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SAT_START_M_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SAT_START", strHeadData);
                                                this.m_aryMidListSchM.Add(strHeadColsKey);

                                                strHeadColsKey = "FU_CHIME_WEEKLY_SCHED_SAT_SOUND_NO_" + strHeadData;
                                                this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_WEEKLY_SCHED_SAT_SOUND_NO", strHeadData);
                                                this.m_aryMidListSchS.Add(strHeadColsKey);
                                            }
                                        }
                                    }
                                }
                                break;
                                case "FU_CHIME_INDIVIDUAL_SCHED_SOUND_NO":
                                    // Records the current column count before any individual
                                    // column is added. Since AddScheduleData appends at the end,
                                    // this is the index of the first individual hour column, and
                                    // every later method uses it to split weekly slots from
                                    // individual ones.
                                    this.m_IndividualSchedule = this.gdBase.Cols.Count;

                                    string strMidData = string.Empty;
                                    iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                                    DateTime dt = SSCommon.g_dtCalendarDate;
                                    // Individual slots use their own range,
                                    // ChimeIndiStart..ChimeIndiEnd, and are also capped at 50.
                                    for(int iNumIndex = 1; iNumIndex <= 50; iNumIndex++)
                                    {
                                        if (iNumIndex >= MainDataList.SchedData.ChimeIndiStart && iNumIndex <= MainDataList.SchedData.ChimeIndiEnd)
                                        {
                                            strHeadData = SSCommon.ZeroFillFormat(iNumIndex, iDigits);
                                            // The header text puts the month-day of the calendar
                                            // date before the slot number, so the columns show
                                            // which date they edit.
                                            strMidData = SSCommon.GetMonthDayString(dt) + " " + strHeadData;
                                            strHeadColsKey = "FU_CHIME_INDIVIDUAL_SCHED_START_H_" + strHeadData;
                                            this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_INDIVIDUAL_SCHED_START", strHeadData);
                                            // Each newly appended column, being the last one, gets
                                            // that text in header row 3.
                                            this.gdBase.SetData(3, this.gdBase.Cols.Count - 1, strMidData);
                                            this.m_aryMidListSchH.Add(strHeadColsKey);

                                            strHeadColsKey = "FU_CHIME_INDIVIDUAL_SCHED_START_M_" + strHeadData;
                                            this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_INDIVIDUAL_SCHED_START", strHeadData);
                                            this.gdBase.SetData(3, this.gdBase.Cols.Count - 1, strMidData);
                                            this.m_aryMidListSchM.Add(strHeadColsKey);

                                            strHeadColsKey = "FU_CHIME_INDIVIDUAL_SCHED_SOUND_NO_" + strHeadData;
                                            this.gdBase.AddScheduleData(strHeadColsKey, "FU_CHIME_INDIVIDUAL_SCHED_SOUND_NO", strHeadData);
                                            this.gdBase.SetData(3, this.gdBase.Cols.Count - 1, strMidData);
                                            this.m_aryMidListSchS.Add(strHeadColsKey);
                                        }
                                    }

                                    // Left-aligns header row 3 from the first individual column
                                    // through the last column.
                                    CellRange range = this.gdBase.GetCellRange(3, this.m_IndividualSchedule, 3, this.gdBase.Cols.Count - 1);
                                    range.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                default:
                                    // Any other visible caption becomes a plain column. Its key
                                    // joins m_aryMidList, which MakeListData fills for each row.
                                    this.gdBase.MakeListHeaderCode5(strKey);
                                    this.m_aryMidList.Add(strKey);
                                    break;
                            }
                        }
                    }
                }

                // All five header rows may merge, which works together with AllowMergingFixed so
                // equal group captions join across columns.
                for (int i = 0; i < ROWS_FIXED; i++)
                {
                    this.gdBase.Rows[i].AllowMerging = true;
                }

                // Cols.Fixed is 0, so every column may merge.
                for (int i = this.gdBase.Cols.Fixed; i < this.gdBase.Cols.Count; i++)
                {
                    this.gdBase.Cols[i].AllowMerging = true;
                }

                // This value is replaced for each added row by Rows.Count minus 1.
                int iRowCnt = this.gdBase.Rows.Count;
                string[] aryTBISortKey = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBList = null;
                string strDeviceType = string.Empty;
                string strDeviceTypeName = null;
                List<string> aryArrayHexDigitNum = null;
                List<string> aryInd = null;
                string strWeekSchedKey = null;
                string strPrgDataKey = null;
                int iWeekScheduleIndex = -1;
                string strUserSound = string.Empty;
                string strSound = string.Empty;
                string strMidListSchS = string.Empty;

                // Becomes true once at least one added row is visible. It drives the "terminal not
                // found" warning below.
                bool blnProcessed = false;
                int iTermDspStartRow = 0;
                int iTermDspEndRow = 0;
                // The same display slice as RedisplayGrid, with an exclusive end index.
                SSCommon.GetTermDispRowsIndex(ref iTermDspStartRow, ref iTermDspEndRow);
                for (int i = iTermDspStartRow; i < iTermDspEndRow; i++)
                {
                    TBList = MainDataList.TerminalBaseList[aryTBISortKey[i]];
                    strDeviceType = TBList.TerminalData["BI_DEVICE_TYPE"];
                    strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    // These device types are skipped, exactly as in RedisplayGrid.
                    if (Commons.Device.IsIxTerminal(strDeviceTypeName) || "IX-SOFT" == strDeviceTypeName || "IXW-MA" == strDeviceTypeName)
                    {
                        continue;
                    }

                    SSCommon.SettingDataInit(ref TDataList);
                    SSCommon.IsDBDataMinimumRead(SqlConn, aryTBISortKey[i], ref TDataList, "FU_CHIME_WEEKLY_SCHED_SUN");
                    SSCommon.IsScheduleDataReadChime(aryTBISortKey[i], ref TDataList);

                    // The row index is taken from the count right after the row is appended, so it
                    // is always the new last row.
                    this.gdBase.Rows.Add();
                    iRowCnt = this.gdBase.Rows.Count - 1;
                    // The release-type result is passed both to MakeListData and to every sound
                    // cell call for this row.
                    strUserSound = SSCommon.ChkReleaseType(TBList);
                    this.gdBase.MakeHeaderData(iRowCnt, TBList, SSCommon.TryParseInt32(TBList.TerminalData["CONS_NUMBER"]));
                    this.gdBase.MakeListData(iRowCnt, TDataList, this.m_aryMidList, strUserSound);

                    aryArrayHexDigitNum = null;
                    aryArrayHexDigitNum = SSCommon.CreateDefaultSoundsListVer3(strDeviceTypeName);

                    for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                    {
                        this.gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, iRowCnt, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index);
                    }

                    for (int j = 0; j < this.m_aryMidListSchM.Count; j++)
                    {
                        this.gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, iRowCnt, this.gdBase.Cols[this.m_aryMidListSchM[j]].Index);
                    }

                    for (int j = 0; j < this.m_aryMidListSchS.Count; j++)
                    {
                        strMidListSchS = this.m_aryMidListSchS[j];
                        this.gdBase.MakeListDataSingle(iRowCnt, this.m_aryMidListSchS[j], TDataList, strUserSound);
                        this.gdBase.SetCellCmbData(SSCommon.CreateSoundsList(TDataList.UserSounds, aryArrayHexDigitNum), iRowCnt, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index);
                        // Same editor test as in RedisplayGrid. Combo cells show the GetComboData
                        // text, with DefaultSoundVer3["0"] as the fallback, and other cells show
                        // the raw value, with "0" as the fallback.
                        if (this.gdBase.GetCellRange(iRowCnt, this.gdBase.Cols[strMidListSchS].Index).StyleNew.Editor != null)
                        {
                            strSound = SSCommon.GetComboData(TDataList, strMidListSchS, this.gdBase.Cols[this.gdBase.Cols[strMidListSchS].Index].Name, strUserSound, strDeviceTypeName);
                            if (string.IsNullOrEmpty(strSound))
                            {
                                strSound = ComboBoxItems.DefaultSoundVer3["0"];
                            }
                            this.gdBase.SetData(iRowCnt, strMidListSchS, strSound);
                        }
                        else
                        {
                            strSound = SSCommon.TDataListRead(TDataList, strMidListSchS);
                            if (string.IsNullOrEmpty(strSound))
                            {
                                strSound = "0";
                            }
                            this.gdBase.SetData(iRowCnt, strMidListSchS, strSound);
                        }
                    }

                    // Weekly slots are filled from the stored schedule exactly as in
                    // RedisplayGrid, stopping at the first individual column.
                    for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                    {
                        if (this.gdBase.Cols[this.m_aryMidListSchH[j]].Index >= this.m_IndividualSchedule)
                        {
                            break;
                        }
                        strPrgDataKey = this.m_aryMidListSchH[j].Remove(0, this.m_aryMidListSchH[j].Length - iDigits);
                        int iIndex = SSCommon.TryParseInt32(strPrgDataKey);

                        iWeekScheduleIndex = SSCommon.GetWeekIndex(this.m_aryMidListSchH[j], WEEKLY_SCHED_BEFORE);
                        if (TDataList.ChimeWeeklySched[iWeekScheduleIndex].ContainsKey(iIndex))
                        {
                            aryArrayHexDigitNum = null;
                            aryArrayHexDigitNum = SSCommon.SubStringData(TDataList.ChimeWeeklySched[iWeekScheduleIndex][iIndex]);
                            aryInd = null;
                            aryInd = SSCommon.SubStringData(SSCommon.GetArrayItem(aryArrayHexDigitNum, 0), ":");

                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchH[j], SSCommon.GetArrayItem(aryInd, 0));
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchM[j], SSCommon.GetArrayItem(aryInd, 1));
                            this.gdBase.SetData(iRowCnt, this.m_aryMidListSchS[j],
                            SSCommon.GetComboDataDetail(TDataList.UserSounds
                                                       , this.m_aryMidListSchS[j].Remove(this.m_aryMidListSchS[j].Length - 3)
                                                       , SSCommon.GetArrayItem(aryArrayHexDigitNum, 1)
                                                       , SSCommon.GetArrayItem(aryArrayHexDigitNum, 2)
                                                       , strUserSound
                                                       , strDeviceTypeName));
                        }
                    }

                    if (aryArrayHexDigitNum != null)
                    {
                        aryArrayHexDigitNum = null;
                    }

                    if (aryInd != null)
                    {
                        aryInd = null;
                    }

                    // The date key is built as year/MM/dd from the calendar date, as it is for the
                    // read and the save of individual slots.
                    strWeekSchedKey = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                    this.IndividualSchedUpdate(SqlConn, aryTBISortKey[i], iRowCnt, strWeekSchedKey);

                    // The visibility after filling decides whether this counts as a shown
                    // terminal.
                    if (this.gdBase.Rows[iRowCnt].Visible)
                    {
                        blnProcessed = true;
                    }
                }

                // The warning appears only when no visible row was added and SSCommon.g_Opening is
                // false.
                if (!blnProcessed && !SSCommon.g_Opening)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                // EDIT_ROW is appended after all schedule columns and stays hidden. IsSaveChime
                // reads it by name to find edited rows. NextSchedule's column reset removes it and
                // SettingGrid adds it again, while DispChange keeps it.
                this.gdBase.Cols.Add();
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;
            }
            catch (Exception ex)
            {
                // Logged and rethrown to InitializeGrid or NextSchedule, whose finally blocks end
                // the update.
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// カーソル移動
        /// </summary>
        /// <param name="strColName">列名</param>
        public void LinkMove(string strColName)
        {
            // Scrolls the grid horizontally so the named column is at the left edge.
            try
            {
                //カーソル位置指定なしの場合はチャイム週スケジュール(日曜)の開始カラムに移動
                if (string.IsNullOrEmpty(strColName))
                {
                    // An empty or null name falls back to Sunday slot 01's hour column.
                    strColName = "FU_CHIME_WEEKLY_SCHED_SUN_START_H_01";
                }

                // That name scrolls to COLS_FIXED, the first column after the header columns,
                // without looking the name up.
                if (strColName == "FU_CHIME_WEEKLY_SCHED_SUN_START_H_01")
                {
                    this.gdBase.LeftCol = COLS_FIXED;
                }
                else
                {
                    // Any other name is looked up in the grid's columns. Errors from that lookup
                    // reach the caller through the rethrow.
                    this.gdBase.LeftCol = this.gdBase.Cols[strColName].Index;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 画面再表示
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        public void DispChange(SQLiteConnection SqlConn)
        {
            try
            {
                // The parent's PrepareChgDsp decides whether to refresh. When it returns false,
                // the rows are left as they are.
                if (((Parent)this.ParentForm).PrepareChgDsp(SqlConn))
                {
                    //グリッド描画更新
                    this.gdBase.BeginUpdate();
                    // The rows are cut back to the five header rows. The columns, the key lists
                    // and m_IndividualSchedule are kept, so RedisplayGrid refills rows for the
                    // current date and layout.
                    this.gdBase.Rows.Count = ROWS_FIXED;
                    this.RedisplayGrid(SqlConn);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //グリッド描画再開
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 年月日変更
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="dtDate">選択された年月日(DateTime)</param>
        /// <param name="blnMsgDisp">true=処理中メッセージを表示</param>
        public void NextSchedule(SQLiteConnection SqlConn, DateTime dtDate, bool blnMsgDisp = true)
        {
            try
            {
                //グリッド描画更新
                this.gdBase.BeginUpdate();

                // When blnMsgDisp is true, a progress message is shown on a separate message
                // thread while the grid is rebuilt.
                if (blnMsgDisp)
                {
                    SSCommon.CreateMessageThread(new Object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecIndividualSchedule });
                }

                // The new date must be stored before SettingGrid, which reads it for the
                // individual headers and the date key.
                SSCommon.g_dtCalendarDate = dtDate;

                this.gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;             //固定列の行単位で処理

                // The three slot lists are cleared because SettingGrid only appends. Setting
                // Cols.Count to 5 drops every built column, including EDIT_ROW.
                this.m_aryMidListSchH.Clear();
                this.m_aryMidListSchM.Clear();
                this.m_aryMidListSchS.Clear();
                this.gdBase.Cols.Count = ROWS_FIXED;
                this.gdBase.Rows.Count = ROWS_FIXED;
                this.gdBase.Rows.Fixed = ROWS_FIXED;
                this.gdBase.Rows.Frozen = ROWS_FROZEN;

                // Rebuilds the columns for the new date and reloads every terminal row.
                this.SettingGrid(SqlConn);

                if (blnMsgDisp)
                {
                    // After a visible date change, the view scrolls to the first individual
                    // column.
                    this.gdBase.LeftCol = this.gdBase.Cols[this.m_IndividualSchedule].Index;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //グリッド描画再開
                this.gdBase.EndUpdate();
                // Closes the message dialog in every case, including when blnMsgDisp was false,
                // and marshals the call through Invoke.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new Object[] { SSCommon.g_MsgFormThread });
            }
        }

        /// <summary>
        /// エラーチェック(チャイム)
        /// </summary>
        /// <param name="strDeviceTypeName">本体種別</param>
        /// <param name="dicUserSound">収録音</param>
        /// <param name="iRow">行位置</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true=エラーなし、false=エラーあり</returns>
        public bool ErrCheckChime(string strDeviceTypeName, Dictionary<int, List<string>> dicUserSound, int iRow, ref string strMsg)
        {
            // Checks every slot of one row and returns false if any slot is rejected. strMsg is
            // only set while it is still empty, so the first problem found keeps its message and
            // selection.
            bool blnResult = true;
            try
            {
                bool isErr;
                string strGetTimeH;
                string strGetTimeM;
                string strGetSoundIndex;
                string strSoundHexNumber = string.Empty;
                for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                {
                    // isErr starts false for each slot. A case below sets it true when the slot is
                    // acceptable, and a slot left false is painted with the error colour.
                    isErr = false;
                    strGetTimeH = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchH[j]));
                    strGetTimeM = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchM[j]));
                    strGetSoundIndex = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j]));
                    // When hour, minute and sound are all filled, the slot is accepted unless the
                    // sound resolves to index "0".
                    if (!string.IsNullOrEmpty(strGetTimeH) && !string.IsNullOrEmpty(strGetTimeM) && !string.IsNullOrEmpty(strGetSoundIndex))
                    {
                        isErr = true;
                        // The sound text is resolved against the default table for the device
                        // type, and the hex number is returned through the ref argument.
                        if ("IX-EA" == strDeviceTypeName || "IX-EAT" == strDeviceTypeName || "IX-DVM" == strDeviceTypeName || "IX-FA" == strDeviceTypeName)
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3EA_FA, ref strSoundHexNumber);
                        }
                        else if ("IX-SPMIC" == strDeviceTypeName)
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3SPMIC, ref strSoundHexNumber);
                        }
                        else
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3, ref strSoundHexNumber);
                        }
                        // A sound index of "0" rejects an otherwise complete slot and produces the
                        // not-updatable message.
                        if (strGetSoundIndex.Equals("0"))
                        {
                            isErr = false;
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                // The placeholders are replaced with the chime sound label and the
                                // default sound's display text. The slot's hour-to-sound cells are
                                // then selected.
                                strMsg = MessageCommon.MsgComErrNotUpdate.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblChimeSound);
                                strMsg = strMsg.Replace("[strReplace2]", ComboBoxItems.DefaultSoundVer3["0"]);
                                this.gdBase.Select(iRow, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index, iRow, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index, true);
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(strGetTimeH) && string.IsNullOrEmpty(strGetTimeM) && string.IsNullOrEmpty(strGetSoundIndex))
                    {
                        // A slot with all three cells empty is unused and accepted.
                        isErr = true;
                    }
                    else if (string.IsNullOrEmpty(strGetTimeH) && string.IsNullOrEmpty(strGetTimeM) && !string.IsNullOrEmpty(strGetSoundIndex))
                    {
                        // An empty time with a sound filled in is accepted only when the sound
                        // resolves to "0". Any other mix leaves the slot rejected. For example, an
                        // hour with no minute matches none of these cases.
                        if ("IX-EA" == strDeviceTypeName || "IX-EAT" == strDeviceTypeName || "IX-DVM" == strDeviceTypeName || "IX-FA" == strDeviceTypeName)
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3EA_FA, ref strSoundHexNumber);
                        }
                        else if ("IX-SPMIC" == strDeviceTypeName)
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3SPMIC, ref strSoundHexNumber);
                        }
                        else
                        {
                            strGetSoundIndex = SSCommon.GetSoundIndexFromValueVer3(strGetSoundIndex, dicUserSound, ComboBoxItems.DefaultSoundVer3, ref strSoundHexNumber);
                        }
                        if (strGetSoundIndex.Equals("0"))
                        {
                            isErr = true;
                        }
                    }

                    if (isErr.Equals(false))
                    {
                        // All three cells of a rejected slot are painted with the error colour,
                        // and the grid scrolls to the slot's hour column.
                        this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                        this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchM[j]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                        this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index).StyleNew.BackColor = SSConst.m_ColorErr;

                        this.gdBase.LeftCol = this.gdBase.Cols[this.m_aryMidListSchH[j]].Index;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            // The first rejection found, if no message is set yet, gives the
                            // relation warning and selects that slot.
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                            this.gdBase.Select(iRow, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index, iRow, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index, true);
                        }
                        this.gdBase.Focus();
                        blnResult = false;
                    }
                    else
                    {
                        // For accepted slots, only cells still showing the error colour are reset
                        // to the editing colour. Other colours are kept.
                        if (this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                        {
                            this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                        }
                        if (this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchM[j]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                        {
                            this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                        }
                        if (this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                        {
                            this.gdBase.GetCellRange(iRow, this.gdBase.Cols[this.m_aryMidListSchS[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so IsSaveChime's own handler also sees
                // it.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return blnResult;
        }
        /// <summary>
        /// 個別スケジュールの更新
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strTermKey">端末キー</param>
        /// <param name="intRowCnt">行位置</param>
        /// <param name="strKeyName_Date">年月日キー</param>
        private void IndividualSchedUpdate(SQLiteConnection SqlConn, string strTermKey, int intRowCnt, string strKeyName_Date)
        {
            // Overwrites the individual-slot cells of one row from the terminal's stored
            // individual schedule for the given date key, reading the terminal's data fresh.
            try
            {
                TerminalDataList TDataList = null;
                TerminalBaseDataList TBList = null;
                List<string> Times = null;
                List<string> TimesAry = null;
                int iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                int iPrgSchedule = 0;
                TDataList = new TerminalDataList();

                SSCommon.SettingDataInit(ref TDataList);
                SSCommon.IsDBDataMinimumRead(SqlConn, strTermKey, ref TDataList, "FU_CHIME_WEEKLY_SCHED_SUN");
                SSCommon.IsScheduleDataReadChime(strTermKey, ref TDataList);
                TBList = MainDataList.TerminalBaseList[strTermKey];
                // If there is no entry for this date, the row's individual cells keep the values
                // set earlier.
                if (TDataList.ChimeIndividualSched.ContainsKey(strKeyName_Date))
                {
                    string strUserSound = SSCommon.ChkReleaseType(TBList);
                    for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                    {
                        // Every key is tested rather than breaking early, so individual slots are
                        // found wherever they sit in the list.
                        if (this.gdBase.Cols[this.m_aryMidListSchH[j]].Index >= this.m_IndividualSchedule)
                        {
                            iPrgSchedule = SSCommon.TryParseInt32(this.m_aryMidListSchH[j].Remove(0, this.m_aryMidListSchH[j].Length - iDigits));
                            if (TDataList.ChimeIndividualSched[strKeyName_Date].ContainsKey(iPrgSchedule))
                            {
                                // The entry is split the same way as weekly slots. Item 0 is split
                                // on ':' into hour and minute, and items 1 and 2 drive the sound
                                // lookup.
                                TimesAry = SSCommon.SubStringData(TDataList.ChimeIndividualSched[strKeyName_Date][iPrgSchedule]);
                                Times = SSCommon.SubStringData(SSCommon.GetArrayItem(TimesAry, 0), ":");
                                this.gdBase.SetData(intRowCnt, this.m_aryMidListSchH[j], SSCommon.GetArrayItem(Times, 0));
                                this.gdBase.SetData(intRowCnt, this.m_aryMidListSchM[j], SSCommon.GetArrayItem(Times, 1));
                                this.gdBase.SetData(intRowCnt, this.m_aryMidListSchS[j],
                                SSCommon.GetComboDataDetail(TDataList.UserSounds
                                                           , this.m_aryMidListSchS[j].Remove(this.m_aryMidListSchS[j].Length - 3)
                                                           , SSCommon.GetArrayItem(TimesAry, 1)
                                                           , SSCommon.GetArrayItem(TimesAry, 2)
                                                           , strUserSound));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// チャイムの保存
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true=Sucsess、false=Error</returns>
        public bool IsSaveChime(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Works in two passes. First every edited row is validated, and only if all pass is
            // each edited row merged into its terminal data and written.
            bool blnResult = true;
            try
            {
                string strDeviceType = string.Empty;
                string strDeviceTypeName = null;
                string strTermKey = null;
                Dictionary<int, List<string>> dicUserSound = null;
                // Validation does not stop at the first failure, so every rejected slot on every
                // edited row is painted.
                for (int i = ROWS_FIXED; i < this.gdBase.Rows.Count; i++)
                {
                    if (SSCommon.TryParseBoolean(this.gdBase.GetData(i, "EDIT_ROW")))
                    {
                        // Column 1 holds the terminal key. Rows with an empty key are skipped in
                        // both passes.
                        strTermKey = SSCommon.TryParseString(this.gdBase.GetData(i, 1));
                        if (!string.IsNullOrEmpty(strTermKey))
                        {
                            // The user sounds are read from the database for each row, so that
                            // sound names resolve against that terminal's recordings.
                            dicUserSound = new Dictionary<int, List<string>>();
                            SSCommon.DBUserSoundDataRead(SqlConn, strTermKey, ref dicUserSound);
                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermKey], "BI_DEVICE_TYPE");
                            strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                            if (!ErrCheckChime(strDeviceTypeName, dicUserSound, i, ref strMsg))
                            {
                                blnResult = false;
                            }
                        }
                    }
                }

                //エラーチェック結果OKの場合
                if (blnResult)
                {
                    string strTmpReplaceString = string.Empty;
                    string strTmpCountMessage = string.Empty;
                    TerminalDataList TDList = new TerminalDataList();

                    // The second pass runs only after every edited row passed ErrCheckChime.
                    for (int i = ROWS_FIXED; i < this.gdBase.Rows.Count; i++)
                    {
                        if (SSCommon.TryParseBoolean(this.gdBase.GetData(i, "EDIT_ROW")))
                        {
                            strTermKey = SSCommon.TryParseString(this.gdBase.GetData(i, 1));
                            if (!string.IsNullOrEmpty(strTermKey))
                            {
                                // The progress text counts the row position among all data rows,
                                // each number zero-filled to 4 digits. For example, grid row 7
                                // with 12 rows in total gives "0003/0007".
                                strTmpReplaceString = SSCommon.ZeroFillFormat(i - ROWS_FIXED + 1, 4) + "/" + SSCommon.ZeroFillFormat(this.gdBase.Rows.Count - ROWS_FIXED, 4);
                                strTmpCountMessage = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strTmpReplaceString);
                                // The count dialog text is updated through Invoke.
                                this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new Object[] { strTmpCountMessage });

                                strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermKey], "BI_DEVICE_TYPE");
                                strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                                // The stored data is loaded fresh. Weekly slots are merged and
                                // renumbered first, then the individual slots for the calendar
                                // date, and then the result is written.
                                SSCommon.SettingDataInit(ref TDList);
                                SSCommon.IsDBDataMinimumRead(SqlConn, strTermKey, ref TDList, "FU_CHIME_WEEKLY_SCHED_SUN");
                                SSCommon.IsScheduleDataReadChime(strTermKey, ref TDList);

                                this.ChimeWeeklySchedSave(strDeviceTypeName, ref TDList, i);
                                this.ChimeIndividualSchedSave(strDeviceTypeName, ref TDList, i);
                                // blnResult takes each write's result, so the value returned
                                // reflects the last row written. A failed write is logged.
                                blnResult = SSCommon.WriteScheduleDataChime(strTermKey, TDList);
                                if (!blnResult)
                                {
                                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strTermKey=[" + strTermKey + "] Not-SaveFile");
                                }

                                //編集可能の色に戻す
                                for (int iCol = 0; iCol < this.m_aryMidListSchH.Count; iCol++)
                                {
                                    // Every slot cell on the processed row goes back to the
                                    // editable colour, whatever the write result.
                                    this.gdBase.GetCellRange(i, this.gdBase.Cols[this.m_aryMidListSchH[iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    this.gdBase.GetCellRange(i, this.gdBase.Cols[this.m_aryMidListSchM[iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    this.gdBase.GetCellRange(i, this.gdBase.Cols[this.m_aryMidListSchS[iCol]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception eee)
            {
                // The error is reported and rethrown.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, eee);
                throw;
            }
            return blnResult;
        }

        /// <summary>
        /// チャイム週スケジュールの設定
        /// </summary>
        /// <param name="strDeviceTypeName">本体種別</param>
        /// <param name="TDataList">端末情報</param>
        /// <param name="iRow">行位置</param>
        public void ChimeWeeklySchedSave(string strDeviceTypeName, ref TerminalDataList TDataList, int iRow)
        {
            // Merges one row's weekly slots into TDataList.ChimeWeeklySched and then renumbers
            // each weekday's entries.
            try
            {
                string strHour = string.Empty;
                string strMinutes = string.Empty;
                string strSound = string.Empty;
                string strSoundHexNumber = string.Empty;
                string strUpdateData = string.Empty;
                int iPrgSchedule = 0;
                int iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                int iWeekScheduleIndex = -1;
                for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                {
                    // The loop stops at the first individual column, relying on the
                    // weekly-before-individual order of m_aryMidListSchH.
                    if (this.gdBase.Cols[this.m_aryMidListSchH[j]].Index >= this.m_IndividualSchedule)
                    {
                        break;
                    }
                    iWeekScheduleIndex = SSCommon.GetWeekIndex(this.m_aryMidListSchH[j], WEEKLY_SCHED_BEFORE);

                    iPrgSchedule = SSCommon.TryParseInt32(this.m_aryMidListSchH[j].Remove(0, this.m_aryMidListSchH[j].Length - iDigits));
                    strHour = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchH[j]));
                    strMinutes = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchM[j]));
                    // The sound cell's text is resolved to an index against the device type's
                    // default table. strSoundHexNumber is filled through the ref argument.
                    if ("IX-EA" == strDeviceTypeName || "IX-EAT" == strDeviceTypeName || "IX-DVM" == strDeviceTypeName || "IX-FA" == strDeviceTypeName)
                    {
                        strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA, ref strSoundHexNumber);
                    }
                    else if ("IX-SPMIC" == strDeviceTypeName)
                    {
                        strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC, ref strSoundHexNumber);
                    }
                    else
                    {
                        strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strSoundHexNumber);
                    }

                    // With no hour and no minute, the entry is empty (which deletes the slot) when
                    // the sound is empty or "0". Otherwise it is stored with an empty time, as
                    // ":&&&" followed by the sound and hex fields. Any filled hour or minute
                    // always produces an entry.
                    if (string.IsNullOrEmpty(strHour) && string.IsNullOrEmpty(strMinutes))
                    {
                        if (string.IsNullOrEmpty(strSound) || strSound.Equals("0"))
                        {
                            strUpdateData = string.Empty;
                        }
                        else
                        {
                            strUpdateData = strHour + ":" + strMinutes + "&&&" + strSound + "&&&" + strSoundHexNumber;
                        }
                    }
                    else
                    {
                        strUpdateData = strHour + ":" + strMinutes + "&&&" + strSound + "&&&" + strSoundHexNumber;
                    }

                    // An existing slot is replaced, or removed when the new entry is empty. A
                    // missing slot is added only when the entry is not empty.
                    if (TDataList.ChimeWeeklySched[iWeekScheduleIndex].ContainsKey(iPrgSchedule))
                    {
                        if (string.IsNullOrEmpty(strUpdateData))
                        {
                            TDataList.ChimeWeeklySched[iWeekScheduleIndex].Remove(iPrgSchedule);
                        }
                        else
                        {
                            TDataList.ChimeWeeklySched[iWeekScheduleIndex][iPrgSchedule] = strUpdateData;
                        }
                    }
                    else if (!string.IsNullOrEmpty(strUpdateData))
                    {
                        TDataList.ChimeWeeklySched[iWeekScheduleIndex].Add(iPrgSchedule, strUpdateData);
                    }
                }

                List<string> aryWeekly = null;
                // Each non-empty weekday dictionary is rebuilt from its values, sorted with the
                // default string comparer and renumbered from 1. For example, entries in slots 2
                // and 5 become slots 1 and 2 in text order of their hour:minute prefix.
                for (int j = 0; j < TDataList.ChimeWeeklySched.Count; j++)
                {
                    if (0 < TDataList.ChimeWeeklySched[j].Count)
                    {
                        aryWeekly = new List<string>();
                        aryWeekly.Clear();
                        foreach (int key in TDataList.ChimeWeeklySched[j].Keys)
                        {
                            aryWeekly.Add(TDataList.ChimeWeeklySched[j][key]);
                        }
                        aryWeekly.Sort();
                        TDataList.ChimeWeeklySched[j] = new Dictionary<int, string>();
                        for (int k = 0; k < aryWeekly.Count; k++)
                        {
                            TDataList.ChimeWeeklySched[j].Add(k + 1, aryWeekly[k]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and rethrown to IsSaveChime.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// チャイム個別スケジュールの設定
        /// </summary>
        /// <param name="strDeviceTypeName">本体種別</param>
        /// <param name="TDataList">端末情報</param>
        /// <param name="iRow">行位置</param>
        public void ChimeIndividualSchedSave(string strDeviceTypeName, ref TerminalDataList TDataList, int iRow)
        {
            // Merges one row's individual slots into the calendar date's entry of
            // ChimeIndividualSched and then renumbers that date's entries.
            try
            {
                string strHour = string.Empty;
                string strMinutes = string.Empty;
                string strSound = string.Empty;
                string strSoundHexNumber = string.Empty;
                string strUpdateData = string.Empty;
                int iPrgSchedule = 0;
                int iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);

                string strSchedKeyChime = string.Empty;
                // Uses the same year/MM/dd key that the grid was loaded with, taken from
                // SSCommon.g_dtCalendarDate at the moment of saving.
                strSchedKeyChime = SSCommon.g_dtCalendarDate.Year + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/" + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                // An empty dictionary is created for the date if none exists, so the merge below
                // always has a target. It stays in place even if no entry is added.
                if (!TDataList.ChimeIndividualSched.ContainsKey(strSchedKeyChime))
                {
                    TDataList.ChimeIndividualSched.Add(strSchedKeyChime, new Dictionary<int, string>());
                }

                for (int j = 0; j < this.m_aryMidListSchH.Count; j++)
                {
                    // Only individual columns, at or beyond m_IndividualSchedule, are merged.
                    // Every key is tested, with no early break.
                    if (this.gdBase.Cols[this.m_aryMidListSchH[j]].Index >= this.m_IndividualSchedule)
                    {
                        iPrgSchedule = SSCommon.TryParseInt32(this.m_aryMidListSchH[j].Remove(0, this.m_aryMidListSchH[j].Length - iDigits));
                        strHour = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchH[j]));
                        strMinutes = SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchM[j]));
                        if ("IX-EA" == strDeviceTypeName || "IX-EAT" == strDeviceTypeName || "IX-DVM" == strDeviceTypeName || "IX-FA" == strDeviceTypeName)
                        {
                            strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA, ref strSoundHexNumber);
                        }
                        else if ("IX-SPMIC" == strDeviceTypeName)
                        {
                            strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC, ref strSoundHexNumber);
                        }
                        else
                        {
                            strSound = SSCommon.GetSoundIndexFromValueVer3(SSCommon.TryParseString(this.gdBase.GetData(iRow, this.m_aryMidListSchS[j])), TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strSoundHexNumber);
                        }

                        // The same empty-time rule applies as for weekly slots. No time together
                        // with an empty or "0" sound deletes the slot.
                        if (string.IsNullOrEmpty(strHour) && string.IsNullOrEmpty(strMinutes))
                        {
                            if (string.IsNullOrEmpty(strSound) || strSound.Equals("0"))
                            {
                                strUpdateData = string.Empty;
                            }
                            else
                            {
                                strUpdateData = strHour + ":" + strMinutes + "&&&" + strSound + "&&&" + strSoundHexNumber;
                            }
                        }
                        else
                        {
                            strUpdateData = strHour + ":" + strMinutes + "&&&" + strSound + "&&&" + strSoundHexNumber;
                        }

                        // Replace, remove or add follows the same rules as the weekly merge.
                        if (TDataList.ChimeIndividualSched[strSchedKeyChime].ContainsKey(iPrgSchedule))
                        {
                            if (string.IsNullOrEmpty(strUpdateData))
                            {
                                TDataList.ChimeIndividualSched[strSchedKeyChime].Remove(iPrgSchedule);
                            }
                            else
                            {
                                TDataList.ChimeIndividualSched[strSchedKeyChime][iPrgSchedule] = strUpdateData;
                            }
                        }
                        else if (!string.IsNullOrEmpty(strUpdateData))
                        {
                            TDataList.ChimeIndividualSched[strSchedKeyChime].Add(iPrgSchedule, strUpdateData);
                        }
                    }
                }

                List<string> aryIndividual = new List<string>();
                // Only a date with entries is renumbered. Its values are sorted with the default
                // string comparer and keyed again from 1.
                if (TDataList.ChimeIndividualSched.ContainsKey(strSchedKeyChime) && 0 < TDataList.ChimeIndividualSched[strSchedKeyChime].Count)
                {
                    foreach (int key in TDataList.ChimeIndividualSched[strSchedKeyChime].Keys)
                    {
                        aryIndividual.Add(TDataList.ChimeIndividualSched[strSchedKeyChime][key]);
                    }
                    aryIndividual.Sort();
                    TDataList.ChimeIndividualSched[strSchedKeyChime] = new Dictionary<int, string>();
                    for (int k = 0; k < aryIndividual.Count; k++)
                    {
                        TDataList.ChimeIndividualSched[strSchedKeyChime].Add(k + 1, aryIndividual[k]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and rethrown.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, before the base
            // class releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListChimeSetting));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = AllowDraggingEnum.None;
            this.gdBase.AllowMerging = AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(1029, 670);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(408, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListChimeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(1029, 670);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListChimeSetting";
            this.Text = "ListChimeSetting";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
