/*
 * Builds the transfer schedule settings screen as a child display with four sub-controls stacked
 * under a docked title: absence transfer, no-answer (delay) transfer, scheduled transfer and
 * permission lock. The constructor first lays out these sub-controls. It then ties each input to a
 * KeyName setting key, builds the weekly per-day, per-slot destination lists and wires grid,
 * button, calendar and combo-box events. The destination buttons open a TerminalSelect dialog over
 * a connection from SQLCommon.ROpenDataBese and write the chosen terminals back into the text
 * boxes. A paste into a schedule grid, by menu or by key, refreshes the grid data. For each pasted
 * column that maps to a weekday, it then redraws the individual schedule and updates the week
 * calendar according to m_ReleaseType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using System.Linq;

namespace SupportTool.Displays
{
    /// <summary>
    /// 転送スケジュール設定画面です。
    /// </summary>
    public partial class TransferScheduleSetting : ChildDisplay
    {
        /// <summary>
        /// 個別スケジュール情報でのリスト生成の列インデックス番号です。
        /// </summary>
        private const Int32 INDIV_COL_LIST_INDEX = 1;
        /// <summary>
        /// 曜日別スケジュール情報でのリスト生成で一度に取得可能なデータ数です。
        /// </summary>
        private const Int32 ITEMS_PER_ONE_TIME_DATA = 4;
        /// <summary>
        /// 無効なインデックスを表します。
        /// </summary>
        private const Int32 INVALID_VALUE = -1;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to the top in the constructor; its height is the Y offset of the first stacked
        /// sub-control, so it must be docked before the locations are computed.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// 不在転送のコントロールです。
        /// </summary>
        private TransAbsence m_Absence = new TransAbsence();
        /// <summary>
        /// 応答不可転送のコントロールです。
        /// </summary>
        private TransDelay m_Delay = new TransDelay();
        /// <summary>
        /// スケジュール転送のコントロールです。
        /// </summary>
        public TransScheduleCall m_Sche = new TransScheduleCall();
        /// <summary>
        /// 権限管理のコントロールです。
        /// </summary>
        private PermissionLock m_Lock = new PermissionLock();

        /*****************************
         * 不在転送のロード用コントロール配列
         *****************************/
        /// <summary>
        /// 不在転送先設定のロード用コントロール配列です。
        /// </summary>
        private BaseTextBox[] m_AbsenceTransTermAry = new BaseTextBox[10];

        /*****************************
         * 応答不可転送のロード用コントロール配列
         *****************************/
        /// <summary>
        /// 応答不可転送先設定のロード用コントロール配列です。
        /// </summary>
        private BaseTextBox[] m_DelayTransTermAry = new BaseTextBox[10];

        /// <summary>
        /// 追加する連番のリストを保持する配列
        /// </summary>
        private List<String> m_AddTransTerm = new List<String>();
        /*****************************
         * スケジュール設定のロード用コントロール配列
         *****************************/
        /// <summary>
        /// 週間スケジュールの追加している連番を保持するディクショナリ情報です。(Key=曜日、値=時刻、値=追加するリスト)
        /// 時刻 → 0:00-1:59:1、2:00-3:59:2、4:00-5:59:3、6:00-7:59:4、8:00-9:59:5、10:00-11:59:6
        /// 時刻 → 12:00-13:59:7、14:00-15:59:8、16:00-17:59:9、18:00-19:59:10、20:00-21:59:11、22:00-23:59:12
        /// 曜日 →  Sunday=0、Monday=1、Tuesday=2、Wednesday=3、Thursday=4、Friday=5、Saturday=6
        /// </summary>
        private Dictionary<Int32, Dictionary<Int32, List<String>>> m_WeekTransTerm = new Dictionary<Int32, Dictionary<Int32, List<String>>>();
        /// <summary>
        /// 週間グリッドのモード情報です。
        /// </summary>
        private String m_WeeklyScheduleGridMode = String.Empty;
        /// <summary>
        /// 機器種別です。
        /// </summary>
        private String m_DeviceType = String.Empty;
        /// <summary>
        /// 機器種別名称です。
        /// </summary>
        private String m_DeviceTypeName = String.Empty;
        /// <summary>
        /// 開発種別です。
        /// </summary>
        private String m_ReleaseType = String.Empty;
        /// <summary>
        /// 個別スケジュール設定日付です。
        /// </summary>
        private DateTime m_CalendarDate = DateTime.Today;
        /// <summary>
        /// 個別スケジュール情報での次に設定する行のインデックスです。
        /// </summary>
        private Int32 m_IndivScheduleGridNextRow = 0;
        /// <summary>
        /// 個別カレンダーの情報を格納するリストです。
        /// </summary>
        private List<ScheduleData> m_IndividualScheduleData = new List<ScheduleData>();
        /// <summary>
        /// カレンダースケジュールのデータが更新中か。(データ更新中にイベントは破棄)
        /// </summary>
        private Boolean m_bUpdateDataOnGrid = false;

        /// <summary>
        /// TransferScheduleSettingForm コンストラクタです。
        /// </summary>
        public TransferScheduleSetting(String midNode)
        {
            // Any exception raised while building the screen is caught below and reported through
            // MessageError rather than rethrown, so construction still returns an instance.
            try
            {
                SSCommon.WriteLog("Debug::TransferScheduleSetting::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // Must run before InitializeFontAndLabelText and the layout below, because those
                // steps use lblTitle and the designer-created controls.
                this.InitializeComponent();
                this.InitializeFontAndLabelText();

                //初期化時にControlAddする。
                m_Absence.TabIndex = 0;
                // The tab indexes follow the vertical stacking order, so Tab moves through the
                // sections from top to bottom.
                m_Delay.TabIndex = 1;
                m_Sche.TabIndex = 2;
                m_Lock.TabIndex = 3;
                Controls.Add(m_Absence);
                Controls.Add(m_Delay);
                Controls.Add(m_Sche);
                Controls.Add(m_Lock);

                //各Controlの座標を設定
                lblTitle.Dock = DockStyle.Top;
                // Each section starts where the previous one ends: Y equals the previous Y plus
                // the previous height. For example, a 40-pixel title and a 200-pixel absence
                // section put the delay section at Y = 240.
                m_Absence.Location = new System.Drawing.Point(4, lblTitle.Height);
                m_Delay.Location = new System.Drawing.Point(4, m_Absence.Location.Y + m_Absence.Height);
                m_Sche.Location = new System.Drawing.Point(4, m_Delay.Location.Y + m_Delay.Height);
                m_Lock.Location = new System.Drawing.Point(4, m_Sche.Location.Y + m_Sche.Height);

                // 画面初期化処理
                this.InitializeAbsence();
                // These fill the destination text-box arrays and the weekly slot dictionary, and
                // they set KeyNames. They run before any event is wired, so no handler can see an
                // empty array slot or a missing day entry.
                this.InitializeDelay();
                this.InitializeSchedule();
                this.InitializeLock();

                // Must run before the Opening subscription below, because it assigns the
                // ContextMenuStrip that the subscription attaches to.
                this.Schedule_gdWeeklySchedule_InitializeContextMenu();


                //// 不在転送
                m_Absence.btnTransTermSelection.Click += new EventHandler(this.Absence_btnTransTermSelection_Click);
                // The single-destination button of each section sets one text box; the other
                // button fills all ten.
                m_Absence.btnReTransTermSelection.Click += new EventHandler(this.Absence_btnReTransTermSelection_Click);

                //// 応答不可転送
                m_Delay.btnTransTermSelection.Click += new EventHandler(this.Delay_btnTransTermSelection_Click);
                m_Delay.btnReTransTermSelection.Click += new EventHandler(this.Delay_btnReTransTermSelection_Click);

                //// スケジュール
                m_Sche.gdWeeklySchedule.BeforeMouseDown += new BeforeMouseDownEventHandler(this.Schedule_gdWeeklySchedule_BeforeMouseDown);
                // Click and the editing-key events are wired here. The paste path in
                // Schedule_gdSchedule_KeyDownEdit is shared with the individual grid further down.
                m_Sche.gdWeeklySchedule.Click += new EventHandler(this.Schedule_gdWeeklySchedule_Click);
                m_Sche.gdWeeklySchedule.KeyDownEdit += new KeyEditEventHandler(this.Schedule_gdSchedule_KeyDownEdit);
                m_Sche.gdWeeklySchedule.ValidateEdit += new ValidateEditEventHandler(this.Schedule_gdWeeklySchedule_ValidateEdit);
                m_Sche.gdWeeklySchedule.KeyDown += new KeyEventHandler(this.Schedule_gdWeeklySchedule_KeyDown);
                m_Sche.gdWeeklySchedule.KeyUp += new KeyEventHandler(this.Schedule_gdWeeklySchedule_KeyUp);

                // 週間スケジュールのコンテキストメニュー
                m_Sche.gdWeeklySchedule.ContextMenuStrip.Opening += m_Sche.gdWeeklySchedule.BaseGrid_ContextMenuStrip_Opening;
                // SetupEditor fires when the grid prepares its cell editor. The handler gives a
                // TextBox editor the same copy/paste menu as the grid, so a right-click while
                // editing still triggers the calendar refresh.
                m_Sche.gdWeeklySchedule.SetupEditor += new RowColEventHandler(Schedule_gdWeeklySchedule_SetupEditor);

                // 個別スケジュール
                m_Sche.gdIndividualSchedule.BeforeMouseDown += new BeforeMouseDownEventHandler(this.Schedule_gdIndividualSchedule_BeforeMouseDown);
                // The individual grid reuses the weekly grid's KeyDown handler and the shared
                // KeyDownEdit handler. A paste there therefore passes this grid to
                // RefreshWeeklyScheduleGridData.
                m_Sche.gdIndividualSchedule.Click += new EventHandler(this.Schedule_gdIndividualSchedule_Click);
                m_Sche.gdIndividualSchedule.KeyDown += new KeyEventHandler(this.Schedule_gdWeeklySchedule_KeyDown);
                m_Sche.gdIndividualSchedule.KeyDownEdit += new KeyEditEventHandler(this.Schedule_gdSchedule_KeyDownEdit);

                // 個別スケジュール転送送信
                m_Sche.btnIndTermSelection.Click += new EventHandler(this.Schedule_btnIndTermSelection_Click);
                // The calendar's DateChanged and the re-transfer text box's TextChanged drive the
                // individual schedule view.
                m_Sche.btnIndReTermSelection.Click += new EventHandler(this.Schedule_btnIndReTermSelection_Click);
                m_Sche.btnAdd.Click += new EventHandler(this.Schedule_btnAdd_Click);
                m_Sche.cldIndividualSchedule.DateChanged += new DateRangeEventHandler(this.Schedule_clIndividualSchedule_DateSelected);
                m_Sche.txtIndReTransTerm.TextChanged += new EventHandler(this.Schedule_txtIndReTransTerm_TextChanged);

                // 時刻コンボボックスの変更
                m_Sche.cmbIndStartHour.SelectedIndexChanged += new EventHandler(Schedule_IndivTimeComboBox_SelectedIndexChanged);
                // All four start/end hour and minute combos share one handler, so a change to any
                // part of the time range is handled in one place.
                m_Sche.cmbIndStartMinute.SelectedIndexChanged += new EventHandler(Schedule_IndivTimeComboBox_SelectedIndexChanged);
                m_Sche.cmbIndEndHour.SelectedIndexChanged += new EventHandler(Schedule_IndivTimeComboBox_SelectedIndexChanged);
                m_Sche.cmbIndEndMinute.SelectedIndexChanged += new EventHandler(Schedule_IndivTimeComboBox_SelectedIndexChanged);

                // Runs after all arrays, keys and handlers are in place, so every control it
                // reaches already exists.
                this.ClearTerminalData();
                // The window text joins the menu node text, the literal "] - [", the system-name
                // label and the system name.
                this.Text = MainDataList.TreeMenuNodes["TS"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName
                    + MainDataList.SystemData.SystemName;

                // ResourceのテキストをControlにセット
                SSCommon.SetControlText(this.Controls, this.Name);

                // Reached only if no step above threw.
                SSCommon.WriteLog("Debug::TransferScheduleSetting::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 不在転送の初期化処理を行います。
        /// </summary>
        private void InitializeAbsence()
        {
            // Index i of the array holds txtTermNum(i+1), and its KeyName ends in the matching
            // two-digit number. The selection handlers rely on this to loop over the ten boxes by
            // index.
            try
            {
                m_AbsenceTransTermAry[0] = m_Absence.txtTermNum01;
                m_AbsenceTransTermAry[1] = m_Absence.txtTermNum02;
                m_AbsenceTransTermAry[2] = m_Absence.txtTermNum03;
                m_AbsenceTransTermAry[3] = m_Absence.txtTermNum04;
                m_AbsenceTransTermAry[4] = m_Absence.txtTermNum05;
                m_AbsenceTransTermAry[5] = m_Absence.txtTermNum06;
                m_AbsenceTransTermAry[6] = m_Absence.txtTermNum07;
                m_AbsenceTransTermAry[7] = m_Absence.txtTermNum08;
                m_AbsenceTransTermAry[8] = m_Absence.txtTermNum09;
                m_AbsenceTransTermAry[9] = m_Absence.txtTermNum10;

                // Both radio buttons share one KeyName and are told apart only by their Value
                // below.
                m_Absence.rbTransAbsenceUse.KeyName = "TS_ABSENCE_TRANSFER";
                m_Absence.rbTransAbsenceNotUse.KeyName = "TS_ABSENCE_TRANSFER";

                m_AbsenceTransTermAry[0].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01";
                m_AbsenceTransTermAry[1].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02";
                m_AbsenceTransTermAry[2].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_03";
                m_AbsenceTransTermAry[3].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_04";
                m_AbsenceTransTermAry[4].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_05";
                m_AbsenceTransTermAry[5].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_06";
                m_AbsenceTransTermAry[6].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_07";
                m_AbsenceTransTermAry[7].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_08";
                m_AbsenceTransTermAry[8].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_09";
                m_AbsenceTransTermAry[9].KeyName = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_10";

                // "1" marks the use button and "2" the not-use button. The delay, schedule and
                // lock pairs follow the same convention.
                m_Absence.rbTransAbsenceUse.Value = "1";
                m_Absence.rbTransAbsenceNotUse.Value = "2";
            }
            catch (Exception)
            {
                // Rethrows, so the constructor's catch reports the failure.
                throw;
            }
        }
        /// <summary>
        /// 応答不可転送の初期化処理を行います。
        /// </summary>
        private void InitializeDelay()
        {
            try
            {
                // The same ten-slot layout as the absence array, so the delay handlers can use the
                // same index loops.
                m_DelayTransTermAry[0] = m_Delay.txtTermNum01;
                m_DelayTransTermAry[1] = m_Delay.txtTermNum02;
                m_DelayTransTermAry[2] = m_Delay.txtTermNum03;
                m_DelayTransTermAry[3] = m_Delay.txtTermNum04;
                m_DelayTransTermAry[4] = m_Delay.txtTermNum05;
                m_DelayTransTermAry[5] = m_Delay.txtTermNum06;
                m_DelayTransTermAry[6] = m_Delay.txtTermNum07;
                m_DelayTransTermAry[7] = m_Delay.txtTermNum08;
                m_DelayTransTermAry[8] = m_Delay.txtTermNum09;
                m_DelayTransTermAry[9] = m_Delay.txtTermNum10;

                m_Delay.rbTransDelayUse.KeyName = "TS_DELAY_TRANSFER";
                m_Delay.rbTransDelayNotUse.KeyName = "TS_DELAY_TRANSFER";
                // The delay seconds field has its own key, separate from the radio pair.
                m_Delay.txtDelaySec.KeyName = "TS_DELAY_TIME";

                m_DelayTransTermAry[0].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01";
                m_DelayTransTermAry[1].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_02";
                m_DelayTransTermAry[2].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_03";
                m_DelayTransTermAry[3].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_04";
                m_DelayTransTermAry[4].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_05";
                m_DelayTransTermAry[5].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_06";
                m_DelayTransTermAry[6].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_07";
                m_DelayTransTermAry[7].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_08";
                m_DelayTransTermAry[8].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_09";
                m_DelayTransTermAry[9].KeyName = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_10";

                m_Delay.rbTransDelayUse.Value = "1";
                m_Delay.rbTransDelayNotUse.Value = "2";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 機器情報設定画面スケジュール転送の初期化処理を行います。
        /// </summary>
        private void InitializeSchedule()
        {
            // Must run only once per instance: Dictionary.Add throws on a duplicate key, so a
            // second call would fail at day 0.
            try
            {
                //// スケジュール
                // 曜日・時刻の初期化(週間スケジュール)
                for (Int32 i = 0; i < 7; i++)
                {
                    // Outer keys are days 0 to 6, matching DayOfWeek, which the paste handlers
                    // compare with m_CalendarDate.DayOfWeek.
                    this.m_WeekTransTerm.Add(i, new Dictionary<int, List<string>>());
                    // Slot keys run from 1 to 12, not from 0. Per the table on the field,
                    // Wednesday 9:30 is m_WeekTransTerm[3][5]. The 84 slots in total each get
                    // their own list.
                    for (Int32 j = 1; j <= 12; j++)
                    {
                        // A new list is created per slot, so adding a destination to one slot
                        // never shows up in another.
                        List<string> list = new List<string>();
                        this.m_WeekTransTerm[i].Add(j, list);
                    }
                }

                m_Sche.rbOn.KeyName = "TS_CALL_REPORT_TRANSFER";
                m_Sche.rbOff.KeyName = "TS_CALL_REPORT_TRANSFER";
                // Only the re-transfer destination of the individual schedule gets a key here; the
                // time combos have none.
                m_Sche.txtIndReTransTerm.KeyName = "TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO";

                // 個別コンボボックス設定
                m_Sche.cmbIndStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                // DropDownList limits the combos to the listed hours and minutes, so no free text
                // can reach the time handler.
                m_Sche.cmbIndStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Sche.cmbIndEndHour.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Sche.cmbIndEndMinute.DropDownStyle = ComboBoxStyle.DropDownList;

                // 個別コンボボックスにアイテム追加
                m_Sche.cmbIndStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // Start and end combos are filled from the same hour and minute sources, so their
                // indexes line up.
                m_Sche.cmbIndStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                m_Sche.cmbIndEndHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                m_Sche.cmbIndEndMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());

                m_Sche.rbOn.Value = "1";
                m_Sche.rbOff.Value = "2";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 権限管理の初期化処理を行います。
        /// </summary>
        private void InitializeLock()
        {
            try
            {
                m_Lock.rbLockOff.KeyName = "TS_PERMISSION_LOCK";
                m_Lock.rbLockOn.KeyName = "TS_PERMISSION_LOCK";
                // In this pair the off button is listed first, yet it still takes "2" and on takes
                // "1", as in the other sections.
                m_Lock.rbLockOff.Value = "2";
                m_Lock.rbLockOn.Value = "1";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// ラベルの初期化処理を行います。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Unlike the other Initialize methods, this one reports errors itself and does not
            // rethrow. A font or title failure therefore does not abort the constructor.
            try
            {
                // The title uses the shared default font family at 18 points, bold.
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
                // The same "TS" menu node text also starts the window caption in the constructor.
                this.lblTitle.Text = MainDataList.TreeMenuNodes["TS"].NodeText;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドのContextMenuStrip初期化処理を行います。
        /// </summary>
        public void Schedule_gdWeeklySchedule_InitializeContextMenu()
        {
            try
            {
                // The lambdas below capture this local, so they always act on the weekly grid,
                // whatever control raises the menu.
                BaseGrid gdSch = m_Sche.gdWeeklySchedule;
                ContextMenuStrip cms = new ContextMenuStrip();
                // Copy is added first and paste second; the handlers below bind by these indexes,
                // 0 and 1.
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // ContextMenu ＞ コピー
                cms.Items[0].Click += (object sender, EventArgs e) =>
                {
                    gdSch.CellRangeCopy();
                };

                // ContextMenu ＞ 貼り付け
                cms.Items[1].Click += (object sender, EventArgs e) =>
                {
                    // The grid refresh comes first, so the calendar updates below read the pasted
                    // data.
                    gdSch.TerminalData_CellRangePaste();
                    RefreshWeeklyScheduleGridData(gdSch);

                    // Only the columns of the current selection are revisited after the paste.
                    var range = gdSch.Selection;
                    for (Int32 col = range.c1; col <= range.c2; col++)
                    {
                        // A column that is not a weekday column gives INVALID_VALUE. Because
                        // DayOfWeek is never -1, such a column also never matches the date check.
                        Int32 day = this.GetDayOfWeekByCol(col);
                        // Example: if the selection spans three weekday columns and m_CalendarDate
                        // is a Tuesday (2), the individual view is redrawn once and the week
                        // calendar is updated three times.
                        if (day == (Int32)this.m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayIndividualScheduleData(m_CalendarDate, this.m_IndividualScheduleData, false);
                        }
                        if (day != INVALID_VALUE)
                        {
                            // Only "IX" and "NewIX" update the week calendar. Any other value,
                            // such as the String.Empty the field starts with, skips the update.
                            switch (this.m_ReleaseType)
                            {
                                case "IX":
                                    this.UpdateWeekCalendarIx(day, m_IndividualScheduleData);
                                    break;
                                case "NewIX":
                                    this.UpdateWeekCalendarNewIx(day, m_IndividualScheduleData);

                                    break;
                            }
                        }
                    }
                };
                
                // The Opening subscription in the constructor runs after this assignment and so
                // targets this strip.
                gdSch.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// [全転送先選択]ボタンのクリックイベント処理を行います。
        /// </summary>
        private void Absence_btnTransTermSelection_Click(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can reach it.
            SQLiteConnection Con = null;
            try
            {
                // IP is already in the base mode here, so the NewIX branch leaves it unchanged;
                // the single-destination handlers add it only for NewIX.
                TerminalSelectMode mode = TerminalSelectMode.DeviceName | TerminalSelectMode.BasicInfo | TerminalSelectMode.IP;
                if ("NewIX" == m_ReleaseType)
                {
                    mode |= TerminalSelectMode.IP;
                }
                Con = SQLCommon.ROpenDataBese();
                // The using block disposes the dialog before the finally block closes the
                // connection.
                using (TerminalSelect dlg = new TerminalSelect(Con, mode))
                {
                    List<string> param = new List<string>();
                    // Empty boxes are skipped, so gaps collapse. With boxes 1 and 3 filled, the
                    // dialog receives a two-item list in box order.
                    for (int i = 0; i < 10; i++)
                    {
                        if (!string.IsNullOrEmpty(m_AbsenceTransTermAry[i].Text))
                        {
                            param.Add(m_AbsenceTransTermAry[i].Text);
                        }
                    }
                    dlg.SelectDevices = param;
                    // Tells the dialog that up to ten terminals may be chosen, matching the ten
                    // boxes.
                    dlg.NumSelectDevices = 10;

                    DialogResult rtn = dlg.ShowDialog();
                    // On Cancel, the text boxes keep their previous values.
                    if (DialogResult.OK == rtn)
                    {
                        List<string> res = dlg.SelectDevices;
                        // The result is written back in order from box 1. With three results,
                        // boxes 1 to 3 are filled and boxes 4 to 10 are cleared by the next loop.
                        for (int i = 0; i < dlg.SelectDevices.Count; i++)
                        {
                            m_AbsenceTransTermAry[i].Text = res[i];
                        }
                        for (int i = dlg.SelectDevices.Count; i < 10; i++)
                        {
                            m_AbsenceTransTermAry[i].Text = string.Empty;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on success, on Cancel and after an error, so the connection opened for the
                // dialog is always handed back to SQLCommon.
                SQLCommon.CloseDataBese(ref Con);
            }
        }
        /// <summary>
        /// 不在転送時の折り返し先変更の[転送先選択]ボタンのクリックイベント処理を行います。
        /// </summary>
        private void Absence_btnReTransTermSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection Con = null;
            try
            {
                // Single selection: the dialog is seeded with the current re-transfer number and
                // returns one device.
                TerminalSelectMode mode = TerminalSelectMode.DeviceName | TerminalSelectMode.BasicInfo;
                if ("NewIX" == m_ReleaseType)
                {
                    mode |= TerminalSelectMode.IP;
                }
                Con = SQLCommon.ROpenDataBese();
                using (TerminalSelect dlg = new TerminalSelect(Con, mode))
                {
                    // The current text preselects that terminal in the dialog.
                    dlg.SelectDevice = m_Absence.txtReTransTermNum.Text;
                    DialogResult rtn = dlg.ShowDialog();
                    if (DialogResult.OK == rtn)
                    {
                        // Overwritten only on OK.
                        m_Absence.txtReTransTermNum.Text = dlg.SelectDevice;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref Con);
            }
        }
        /// <summary>
        /// 応答不可転送の[全転送先選択]ボタンのクリックイベント処理を行います。
        /// </summary>
        private void Delay_btnTransTermSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection Con = null;
            try
            {
                TerminalSelectMode mode = TerminalSelectMode.DeviceName | TerminalSelectMode.BasicInfo | TerminalSelectMode.IP;
                if ("NewIX" == m_ReleaseType)
                {
                    mode |= TerminalSelectMode.IP;
                }
                Con = SQLCommon.ROpenDataBese();
                using (TerminalSelect dlg = new TerminalSelect(Con, mode))
                {
                    // The same compaction as the absence handler: only non-empty boxes are passed,
                    // in box order.
                    List<string> param = new List<string>();
                    for (int i = 0; i < 10; i++)
                    {
                        if (!string.IsNullOrEmpty(m_DelayTransTermAry[i].Text))
                        {
                            param.Add(m_DelayTransTermAry[i].Text);
                        }
                    }
                    dlg.SelectDevices = param;
                    dlg.NumSelectDevices = 10;

                    DialogResult rtn = dlg.ShowDialog();
                    if (DialogResult.OK == rtn)
                    {
                        List<string> res = dlg.SelectDevices;
                        // The results fill boxes from the first one, and the remaining boxes up to
                        // ten are cleared.
                        for (int i = 0; i < dlg.SelectDevices.Count; i++)
                        {
                            m_DelayTransTermAry[i].Text = res[i];
                        }
                        for (int i = dlg.SelectDevices.Count; i < 10; i++)
                        {
                            m_DelayTransTermAry[i].Text = string.Empty;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The connection is closed on every exit path, as in the absence handler.
                SQLCommon.CloseDataBese(ref Con);
            }
        }
        /// <summary>
        /// 応答不可転送時の折り返し先変更の[転送先選択]ボタンのクリックイベント処理を行います。
        /// </summary>
        private void Delay_btnReTransTermSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection Con = null;
            try
            {
                TerminalSelectMode mode = TerminalSelectMode.DeviceName | TerminalSelectMode.BasicInfo;
                if ("NewIX" == m_ReleaseType)
                {
                    mode |= TerminalSelectMode.IP;
                }
                Con = SQLCommon.ROpenDataBese();
                using (TerminalSelect dlg = new TerminalSelect(Con, mode))
                {
                    // The delay re-transfer box is seeded and updated in the same way as the
                    // absence one.
                    dlg.SelectDevice = m_Delay.txtReTransTermNum.Text;
                    DialogResult rtn = dlg.ShowDialog();
                    if (DialogResult.OK == rtn)
                    {
                        m_Delay.txtReTransTermNum.Text = dlg.SelectDevice;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref Con);
            }
        }

        #region スケジュール転送

        /// <summary>
        /// セクションエディタ作成完了で起動処理を設定
        /// </summary>
        public void Schedule_gdWeeklySchedule_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Returns without action when the sender is not a BaseGrid.
                SupportTool.Controls.BaseGrid gdSch = sender as SupportTool.Controls.BaseGrid;
                if (null == gdSch) // 現在のグリッドオブジェクトがBaseGrid型かチェック
                {
                    return;
                }
                // エディタがTextBoxの場合
                if (gdSch.Editor is TextBox)
                {
                    // A new strip is built each time the editor is set up and replaces the
                    // TextBox's default menu.
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    // ContextMenu ＞ コピー
                    cms.Items[0].Click += (object s, EventArgs k) =>
                    {
                        gdSch.CellRangeCopy();
                    };

                    // ContextMenu ＞ 貼り付け
                    cms.Items[1].Click += (object s, EventArgs k) =>
                    {
                        // Ends the edit before pasting, so the typed value is committed and the
                        // paste acts on the grid cells, not inside the editor.
                        gdSch.FinishEditing();
                        gdSch.TerminalData_CellRangePaste();
                        // From here on, the steps match the grid's own paste menu: refresh, then
                        // per-column day checks and calendar updates.
                        RefreshWeeklyScheduleGridData(gdSch);

                        var range = gdSch.Selection;
                        for (Int32 col = range.c1; col <= range.c2; col++)
                        {
                            Int32 day = this.GetDayOfWeekByCol(col);
                            if (day == (Int32)this.m_CalendarDate.DayOfWeek)
                            {
                                this.DisplayIndividualScheduleData(m_CalendarDate, this.m_IndividualScheduleData, false);
                            }
                            if (day != INVALID_VALUE)
                            {
                                switch (this.m_ReleaseType)
                                {
                                    case "IX":
                                        this.UpdateWeekCalendarIx(day, m_IndividualScheduleData);
                                        break;
                                    case "NewIX":
                                        this.UpdateWeekCalendarNewIx(day, m_IndividualScheduleData);

                                        break;
                                }
                            }
                        }
                    };

                    gdSch.Editor.ContextMenuStrip = cms;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion スケジュール転送

        /// <summary>
        /// 固定領域クリック時のイベントを制御します。
        /// </summary>
        private void Schedule_gdWeeklySchedule_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            try
            {
                BaseGrid grd = sender as BaseGrid;
                if (null == grd)
                {
                    return;
                }

                // Turns the mouse position into the grid row and column under it.
                HitTestInfo ht = grd.HitTest(e.X, e.Y);
                Int32 row = ht.Row;
                Int32 col = ht.Column;

                // 範囲外の場合は対象外
                if (row < 0 || col < 0)
                {
                    return;
                }

                // ソートを許可しない列の固定行(列ヘッダ行)の場合はキャンセル
                if (!grd.Cols[col].AllowSorting && row < grd.Rows.Fixed)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 固定領域クリック時のイベントを制御します。
        /// </summary>
        private void Schedule_gdIndividualSchedule_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            try
            {
                BaseGrid grd = sender as BaseGrid;
                if (null == grd)
                {
                    return;
                }

                // The individual grid checks the hit type instead of the sorting flag.
                HitTestInfo ht = grd.HitTest(e.X, e.Y);
                HitTestTypeEnum ht_type = ht.Type;

                // Blocks row resizing and column-header clicks on this grid entirely.
                if (ht_type == HitTestTypeEnum.RowResize || ht_type == HitTestTypeEnum.ColumnHeader)
                {
                    e.Cancel = true;
                    return;
                }

                // Any hit outside a cell is also cancelled here, unlike the weekly handler, which
                // lets it through.
                if (ht.Column < 0 || ht.Row < 0)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// KeyEventアクション処理です。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">key data</param>
        private void Schedule_gdSchedule_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                BaseGrid gdCurrent = sender as BaseGrid;
                if (null == gdCurrent)  // 現在のグリッドオブジェクトがBaseGrid型かチェック
                {
                    return;
                }

                // Delete is swallowed only when the cell's displayed back color equals the title
                // color and the column allows editing. Such cells keep their value.
                if ( (gdCurrent.GetCellRange(e.Row, e.Col).StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor))
                      && (gdCurrent.Cols[e.Col].AllowEditing) && (e.KeyCode == Keys.Delete))
                {
                    e.Handled = true;
                    return;
                }

                // KeyData includes the modifiers, so only exactly Ctrl+V or Shift+Insert match;
                // Ctrl+Shift+V does not.
                if ((e.KeyData == (Keys.Control | Keys.V))
                 || (e.KeyData == (Keys.Shift | Keys.Insert)))
                {
                    // Marked handled so the editor does not also paste the clipboard text into the
                    // cell.
                    e.Handled = true;
                    // Commits the open edit first, as the editor menu's paste does, so the grid
                    // paste sees the committed value.
                    gdCurrent.FinishEditing();
                    gdCurrent.TerminalData_CellRangePaste();
                    // Receives whichever grid raised the key event, since both schedule grids use
                    // this handler.
                    RefreshWeeklyScheduleGridData(gdCurrent);

                    var range = gdCurrent.Selection;
                    for (Int32 col = range.c1; col <= range.c2; col++)
                    {
                        Int32 day = this.GetDayOfWeekByCol(col);
                        // The same per-column pass as the menu paste: the individual view is
                        // redrawn for the calendar's weekday, and the week calendar is updated for
                        // each weekday column by release type.
                        if (day == (Int32)this.m_CalendarDate.DayOfWeek)
                        {
                            this.DisplayIndividualScheduleData(m_CalendarDate, this.m_IndividualScheduleData, false);
                        }
                        if (day != INVALID_VALUE)
                        {
                            switch (this.m_ReleaseType)
                            {
                                case "IX":
                                    this.UpdateWeekCalendarIx(day, m_IndividualScheduleData);
                                    break;
                                case "NewIX":
                                    this.UpdateWeekCalendarNewIx(day, m_IndividualScheduleData);

                                    break;
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Ctrl+C is also marked handled, so only the grid's range copy runs, not the
                    // editor's own copy.
                    e.Handled = true;
                    gdCurrent.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Errors from a paste or copy are reported and not rethrown, so the grid stays
                // usable.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
