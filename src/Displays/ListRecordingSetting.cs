/*
 * Builds and edits a grid of recording settings with one row for each station in the display range
 * that has an SD card slot, placed below five fixed header rows. InitializeGrid takes its columns
 * from the header captions that share FU_REC_MODE's Code2, and turns each enabled weekday into
 * four time columns (start hour, start minute, end hour, end minute) per schedule slot. It then
 * fills the rows from the database and the stored recording schedule, and DispChange later
 * rebuilds only the rows. Edits, deletes and pastes all pass through gdBase_AfterEdit, which marks
 * cells as edited and, for FU_REC_MODE, recolours that row's four dependent trigger columns.
 * Saving takes two calls in order: IsCheckSched validates the edited rows and records them in
 * m_aryEditRows, then SchedSave writes the weekly schedule of exactly those rows.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
	/// <summary>
	/// A child display whose constructor needs an open SQLite connection only for the first fill;
	/// RecModeChange opens its own read connection, and DispChange and SchedSave take one from the
	/// caller.
	/// </summary>
	public class ListRecordingSetting : SupportTool.Forms.ChildDisplay
	{
		/// <summary>
		/// Fixed header rows; the literal 5 used as the first data row in InitializeGrid,
		/// MakeGridRowsData, ErrCheckScheduleRecording, SchedSave and DispChange has this same
		/// value.
		/// </summary>
		private const int ROWS_FIXED = 5;

		/// <summary>
		/// No frozen rows below the header, so Rows.Fixed + Rows.Frozen in gdBase_SelChange is also
		/// 5.
		/// </summary>
		private const int ROWS_FROZEN = 0;

		/// <summary>
		/// Leading station columns 0 to 4; gdBase_AfterEdit and gdBase_KeyDown skip these by
		/// testing against 4, and InitializeGrid freezes the same five.
		/// </summary>
		private const int COLS_FIXED = 5;

		/// <summary>
		/// Row count of a grid with only its header; DispChange restores this count before it
		/// refills the rows.
		/// </summary>
		private const int ROWS_COUNT = 5;

		/// <summary>
		/// Matches the fourteen combo-mapped condition columns set up in InitializeGrid: one mode,
		/// seven trigger flags and six other settings, the same names gdBase_KeyDown protects from
		/// Delete and Ctrl+X.
		/// </summary>
		private const int COLS_COND = 14;

		/// <summary>
		/// Days per week, matching the seven weekday cases in InitializeGrid and the RecWeekly
		/// flags 0 to 6 they test.
		/// </summary>
		private const int WEEK_DAY = 7;

		/// <summary>
		/// Columns per schedule slot: start hour, start minute, end hour, end minute.
		/// </summary>
		private const int COLS_SCH = 4;

		/// <summary>
		/// Columns for one weekday when all twelve slots are shown: 12 slots × 4 columns = 48.
		/// </summary>
		private const int COLS_DAY = 48;

		/// <summary>
		/// The same prefix the schedule code passes to SSCommon.GetWeekIndex when it maps a column
		/// key to a weekday index.
		/// </summary>
		private const string WEEKLY_SCHED_BEFORE = "FU_REC_WEEKLY_SCHED_";

		/// <summary>
		/// Designer container, released in Dispose when it is not null.
		/// </summary>
		private IContainer components = null;

		public BaseGrid gdBase;

		private Label lblInputRequired;

		/// <summary>
		/// Keys of the ordinary setting columns in grid order, passed to MakeListData so it fills
		/// only these from the station data; schedule columns never enter this list.
		/// </summary>
		private List<string> m_aryMidList = new List<string>();

		/// <summary>
		/// Start-hour column keys. This list and the next three are filled together in
		/// InitializeGrid, so index i in all four names the same day and slot; every loop bounded
		/// by m_aryMidListSchSH.Count relies on that alignment.
		/// </summary>
		private List<string> m_aryMidListSchSH = new List<string>();

		/// <summary>
		/// Start-minute column keys, aligned by index with m_aryMidListSchSH.
		/// </summary>
		private List<string> m_aryMidListSchSM = new List<string>();

		/// <summary>
		/// End-hour column keys, aligned by index with m_aryMidListSchSH.
		/// </summary>
		private List<string> m_aryMidListSchEH = new List<string>();

		/// <summary>
		/// End-minute column keys, aligned by index with m_aryMidListSchSH.
		/// </summary>
		private List<string> m_aryMidListSchEM = new List<string>();

		/// <summary>
		/// Row indices that ErrCheckScheduleRecording checked; IsCheckSched empties it before the
		/// check and again when the check fails, so SchedSave sees rows only after a check with no
		/// errors.
		/// </summary>
		private List<int> m_aryEditRows = new List<int>();

		public ListRecordingSetting(SQLiteConnection SqlConn)
		{
			try
			{
				SSCommon.WriteLog("Debug::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::START:");
				// Must run first, because every later step uses gdBase and lblInputRequired.
				InitializeComponent();
				// Builds the columns and the first set of rows; the schedule key lists it fills
				// are used by every later edit, check and save.
				InitializeGrid(SqlConn);
				// Must come before the Opening subscription below, because InitializeContextMenu
				// assigns the ContextMenuStrip whose event is hooked there.
				InitializeContextMenu();
				gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);
				// Replaces the vertical-only setting from InitializeComponent, because the
				// schedule columns extend the grid far to the right.
				gdBase.ScrollBars = ScrollBars.Both;
				gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
				// AfterEdit is the one place where edited cells get marked; the paste paths call
				// the same handler directly.
				gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_AfterEdit);
				gdBase.SelChange += new EventHandler(gdBase_SelChange);
				gdBase.KeyDown += new KeyEventHandler(gdBase_KeyDown);
				gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase.BaseGrid_KeyDownEdit);
				gdBase.MouseClick += new MouseEventHandler(gdBase.BaseGrid_MouseClick);
				gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
				gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
				Text = MainDataList.TreeMenuNodes["FU_REC_MODE"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
				lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
				// Places the label 18 pixels in from the grid's right edge and 5 below its top;
				// the designer's Top|Right anchor keeps it there when the form resizes.
				lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
				gdBase.SetColsTextAlign();
				SSCommon.SetControlText(Controls, Name);
				SSCommon.WriteLog("Debug::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				// The error is reported and swallowed, so a failure inside InitializeGrid leaves
				// the form open with whatever columns and rows were built before it.
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Creates all columns from the header captions and then one row per displayed station with
		/// an SD card slot. It fills the four schedule key lists that the rest of the class indexes
		/// by slot, and it appends the hidden EDIT_ROW column last.
		/// </summary>
		private void InitializeGrid(SQLiteConnection SqlConn)
		{
			try
			{
				// Suspends repainting while the columns and rows are built; the finally block
				// always calls EndUpdate, including when the exception is rethrown.
				gdBase.BeginUpdate();
				gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
				gdBase.Rows.Count = 5;
				gdBase.Rows.Fixed = 5;
				gdBase.Rows.Frozen = 0;
				// Starts with five columns, which are frozen but not fixed, so the station columns
				// stay in view while remaining ordinary cells.
				gdBase.Cols.Count = 5;
				gdBase.Cols.Fixed = 0;
				gdBase.Cols.Frozen = 5;
				gdBase.MakeHeader();
				// Only captions whose Code2 equals FU_REC_MODE's and whose style is visible become
				// columns; their order follows the enumeration of HeaderCaptions.
				string code = MainDataList.HeaderCaptions["FU_REC_MODE"].Code2;
				string keyName = null;
				string schedNoText = null;
				int maximumNumberOfDisplayDigits = 0;
				foreach (string key in MainDataList.HeaderCaptions.Keys)
				{
					if (!code.Equals(MainDataList.HeaderCaptions[key].Code2) || !MainDataList.HeaderStyles[key].Visible)
					{
						continue;
					}
					// A weekday's _END key stands for its whole block of schedule columns, and the
					// _START keys are skipped below, so each day's block is built once.
					switch (key)
					{
					// Sunday uses RecWeekly[0]; when that flag is off, the day gets no columns.
					// Otherwise each slot in 1..12 that also lies within
					// RecWeeklyStart..RecWeeklyEnd gets four columns. For example, with start 1,
					// end 3 and a width of 2, Sunday gets 12 columns from ..._SUN_START_H_01 to
					// ..._SUN_END_M_03.
					case "FU_REC_WEEKLY_SCHED_SUN_END":
						if (!MainDataList.SchedData.RecWeekly[0])
						{
							continue;
						}
						// Width of the zero-filled slot number, sized for the largest slot, 12;
						// the slot parsers later strip this same width off the key's end.
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_SUN_START_H_" + schedNoText;
								// Both start columns are registered under the _START caption key
								// and both end columns under the _END key, with the slot text, so
								// related cells share a parent caption in the merged header.
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SUN_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SUN_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SUN_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SUN_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SUN_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SUN_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SUN_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					// Same steps as the Sunday branch with RecWeekly[1]; each following weekday
					// uses the next index, up to RecWeekly[6] for Saturday.
					case "FU_REC_WEEKLY_SCHED_MON_END":
						if (!MainDataList.SchedData.RecWeekly[1])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_MON_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_MON_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_MON_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_MON_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_MON_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_MON_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_MON_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_MON_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_TUE_END":
						if (!MainDataList.SchedData.RecWeekly[2])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_TUE_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_TUE_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_TUE_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_TUE_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_TUE_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_TUE_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_TUE_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_TUE_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_WED_END":
						if (!MainDataList.SchedData.RecWeekly[3])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_WED_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_WED_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_WED_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_WED_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_WED_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_WED_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_WED_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_WED_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_THR_END":
						if (!MainDataList.SchedData.RecWeekly[4])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_THR_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_THR_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_THR_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_THR_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_THR_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_THR_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_THR_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_THR_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_FRI_END":
						if (!MainDataList.SchedData.RecWeekly[5])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_FRI_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_FRI_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_FRI_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_FRI_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_FRI_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_FRI_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_FRI_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_FRI_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_SAT_END":
						if (!MainDataList.SchedData.RecWeekly[6])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								schedNoText = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								keyName = "FU_REC_WEEKLY_SCHED_SAT_START_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SAT_START", schedNoText);
								m_aryMidListSchSH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SAT_START_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SAT_START", schedNoText);
								m_aryMidListSchSM.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SAT_END_H_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SAT_END", schedNoText);
								m_aryMidListSchEH.Add(keyName);
								keyName = "FU_REC_WEEKLY_SCHED_SAT_END_M_" + schedNoText;
								gdBase.AddScheduleData(keyName, "FU_REC_WEEKLY_SCHED_SAT_END", schedNoText);
								m_aryMidListSchEM.Add(keyName);
							}
						}
						continue;
					// Start captions get no column of their own; their columns are created by the
					// matching _END case.
					case "FU_REC_WEEKLY_SCHED_SUN_START":
					case "FU_REC_WEEKLY_SCHED_MON_START":
					case "FU_REC_WEEKLY_SCHED_TUE_START":
					case "FU_REC_WEEKLY_SCHED_WED_START":
					case "FU_REC_WEEKLY_SCHED_THR_START":
					case "FU_REC_WEEKLY_SCHED_FRI_START":
					case "FU_REC_WEEKLY_SCHED_SAT_START":
						continue;
					}
					// Any other key becomes one plain setting column and is recorded for
					// MakeListData.
					gdBase.MakeListHeaderCode5(key, null);
					m_aryMidList.Add(key);
				}
				// Lets equal captions merge across the five header rows; AllowMergingFixed limits
				// merging to fixed cells, so data cells never merge.
				for (int i = 0; i < 5; i++)
				{
					gdBase.Rows[i].AllowMerging = true;
				}
				// Starts at Cols.Fixed, which is 0 here, so every column may merge its header
				// captions.
				for (int j = gdBase.Cols.Fixed; j < gdBase.Cols.Count; j++)
				{
					gdBase.Cols[j].AllowMerging = true;
				}
				// Combo lists for the fourteen condition columns; their names match those
				// gdBase_KeyDown refuses to clear.
				gdBase.SetCellDataMap(ComboBoxItems.RecMode, "FU_REC_MODE");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_CALLING");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_MONITOR");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_CALLSEND");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_TALKING");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_MONITORED");
				gdBase.SetCellDataMap(ComboBoxItems.YesOrNo, "FU_REC_SUPERVISION_TRIGGER_SCHED");
				gdBase.SetCellDataMap(ComboBoxItems.RecChannel, "FU_REC_CHANNEL");
				gdBase.SetCellDataMap(ComboBoxItems.RecOverWrite, "FU_REC_OVERWRITTEN_FUNC");
				gdBase.SetCellDataMap(ComboBoxItems.RecFileDivideTime, "FU_REC_DIVIDETIME");
				gdBase.SetCellDataMap(ComboBoxItems.RecAutoStopTime, "FU_REC_AUTOSTOP_TIME");
				gdBase.SetCellDataMap(ComboBoxItems.RecLeave, "FU_REC_MANUAL_CONTROL_FUNC");
				gdBase.SetCellDataMap(ComboBoxItems.RecUse, "FU_REC_ADD_FUNC");
				int count = gdBase.Rows.Count;
				// Station keys in dictionary order; GetTermDispRowsIndex picks the slice
				// [TermDispRowsStart, TermDispRowsEnd) of this array for this display.
				string[] terminalNumbers = Enumerable.ToArray(MainDataList.TerminalBaseList.Keys);
				TerminalDataList tDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string deviceType = string.Empty;
				// Set once any added row is visible; if none is, a warning is shown unless
				// SSCommon.g_Opening is set.
				bool visibleRowAdded = false;
				maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int slotNo = 0;
				int weekIndex = -1;
				List<string> hourMinute = null;
				string releaseType = string.Empty;
				int TermDispRowsStart = 0;
				int TermDispRowsEnd = 0;
				SSCommon.GetTermDispRowsIndex(ref TermDispRowsStart, ref TermDispRowsEnd);
				for (int j = TermDispRowsStart; j < TermDispRowsEnd; j++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[terminalNumbers[j]];
					deviceType = terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"];
					keyName = MainDataList.DeviceTypes[deviceType].KeyName;
					// Stations without an SD card slot get no row at all.
					if (!Device.HasSDCardSlot(keyName))
					{
						continue;
					}
					// The container is reset for each station, then filled with its database
					// settings and then its recording schedule, so MakeListData and the schedule
					// loop both read the same station's data.
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, terminalNumbers[j], ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(terminalNumbers[j], ref tDataList);
					gdBase.Rows.Add();
					// Index of the row just appended; the first station gets row 5.
					count = gdBase.Rows.Count - 1;
					releaseType = SSCommon.ChkReleaseType(terminalBaseDataList);
					gdBase.MakeHeaderData(count, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					gdBase.MakeListData(count, tDataList, m_aryMidList, releaseType);
					// The four trigger columns CALLSEND, TALKING, MONITORED and SCHED get the
					// editable colour only when FU_REC_MODE holds "2"; any other value greys them.
					// RecModeChange applies the same rule after an edit.
					if (SSCommon.TryParseString(gdBase.GetData(count, gdBase.Cols["FU_REC_MODE"].Index)) == "2")
					{
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// IX-SOFT rows get a greyed overwrite column.
					if (keyName.Equals("IX-SOFT"))
					{
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_OVERWRITTEN_FUNC"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// For these device types the schedule cells are greyed, get no combos and are
					// left empty; ErrCheckScheduleRecording and SchedSave also skip such rows.
					if (Device.IsNewIXInterphone(keyName))
					{
						for (int i = 0; i < m_aryMidListSchSH.Count; i++)
						{
							gdBase.GetCellRange(count, gdBase.Cols[m_aryMidListSchSH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(count, gdBase.Cols[m_aryMidListSchSM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(count, gdBase.Cols[m_aryMidListSchEH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(count, gdBase.Cols[m_aryMidListSchEM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						for (int k = 0; k < m_aryMidListSchSH.Count; k++)
						{
							// Hour and minute combo lists for each slot's four cells.
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, count, gdBase.Cols[m_aryMidListSchSH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, count, gdBase.Cols[m_aryMidListSchSM[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, count, gdBase.Cols[m_aryMidListSchEH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, count, gdBase.Cols[m_aryMidListSchEM[k]].Index);
						}
						for (int l = 0; l < m_aryMidListSchSH.Count; l++)
						{
							// The slot number is the key's last width characters: with width 2,
							// FU_REC_WEEKLY_SCHED_TUE_START_H_07 gives "07", which parses to 7.
							slotNo = SSCommon.TryParseInt32(m_aryMidListSchSH[l].Remove(0, m_aryMidListSchSH[l].Length - maximumNumberOfDisplayDigits));
							// Weekday index used to pick that day's slot dictionary from
							// RecordingWeeklySched.
							weekIndex = SSCommon.GetWeekIndex(m_aryMidListSchSH[l], "FU_REC_WEEKLY_SCHED_");
							// Slots missing from the stored schedule stay blank.
							if (tDataList.RecordingWeeklySched[weekIndex].ContainsKey(slotNo))
							{
								// The stored value holds start and end in the start&&&end form
								// that WeeklySchedSave writes: part 0 is the start and part 1 the
								// end, each split on ':'. For example, "08:30&&&17:00" fills 08,
								// 30, 17 and 00 into the four cells.
								List<string> startEnd = SSCommon.SubStringData(tDataList.RecordingWeeklySched[weekIndex][slotNo]);
								hourMinute = SSCommon.SubStringData(SSCommon.GetArrayItem(startEnd, 0), ":");
								gdBase.SetData(count, m_aryMidListSchSH[l], SSCommon.GetArrayItem(hourMinute, 0));
								gdBase.SetData(count, m_aryMidListSchSM[l], SSCommon.GetArrayItem(hourMinute, 1));
								hourMinute = SSCommon.SubStringData(SSCommon.GetArrayItem(startEnd, 1), ":");
								gdBase.SetData(count, m_aryMidListSchEH[l], SSCommon.GetArrayItem(hourMinute, 0));
								gdBase.SetData(count, m_aryMidListSchEM[l], SSCommon.GetArrayItem(hourMinute, 1));
							}
						}
					}
					if (gdBase.Rows[count].Visible)
					{
						visibleRowAdded = true;
					}
				}
				// Warns when none of the added rows is visible, which includes having no SD-slot
				// station in range.
				if (!visibleRowAdded && !SSCommon.g_Opening)
				{
					SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
				}
				// EDIT_ROW is appended after every other column so no other index shifts;
				// ErrCheckScheduleRecording reads it as a boolean to find edited rows.
				gdBase.Cols.Add();
				gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
				gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
			}
			catch (Exception)
			{
				// Rethrown to the constructor, which reports it.
				throw;
			}
			finally
			{
				gdBase.EndUpdate();
			}
		}

		/// <summary>
		/// Builds the Copy and Paste menu; the handlers refer to items 0 and 1, which follows the
		/// order they are added in.
		/// </summary>
		private void InitializeContextMenu()
		{
			try
			{
				ContextMenuStrip cMenu = new ContextMenuStrip();
				cMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
				cMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
				cMenu.Items[0].Click += delegate
				{
					gdBase.CellRangeCopy();
				};
				cMenu.Items[1].Click += delegate
				{
					// The paste runs first, then each pasted cell is re-run through
					// gdBase_AfterEdit, the same as the Ctrl+V path in gdBase_KeyDown.
					gdBase.CellRangePaste();
					int row = gdBase.Row;
					int col = gdBase.Col;
					int rowSel = gdBase.RowSel;
					int colSel = gdBase.ColSel;
					// Row and Col are the anchor and RowSel and ColSel the far corner, which can
					// lie above or left of it. Swapping orders the loop bounds: a drag from row 9
					// up to row 6 gives row 9 and rowSel 6, which become 6..9.
					if (row > rowSel)
					{
						int tmpRow = row;
						row = rowSel;
						rowSel = tmpRow;
					}
					if (col > colSel)
					{
						int tmpCol = col;
						col = colSel;
						colSel = tmpCol;
					}
					for (int i = row; i <= rowSel; i++)
					{
						for (int j = col; j <= colSel; j++)
						{
							// Boolean columns are skipped; every other pasted cell is marked as if
							// edited by hand.
							if (!(gdBase.Cols[j].DataType != null) || !gdBase.Cols[j].DataType.Equals(typeof(bool)))
							{
								gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(i, j));
							}
						}
					}
				};
				// Replaces the grid's menu; the constructor hooks its Opening event after this
				// returns.
				gdBase.ContextMenuStrip = cMenu;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Marks an edited cell and reacts to a mode change. It is called by the grid after a
		/// manual edit and directly by both paste paths for each pasted cell.
		/// </summary>
		private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				int col = e.Col;
				int row = e.Row;
				// Columns 0 to 4 hold station information and are never marked.
				if (col > 4)
				{
					C1.Win.C1FlexGrid.CellStyle styleDisplay = gdBase.GetCellRange(row, col).StyleDisplay;
					// Cells showing the title or uneditable colour are left alone; all others are
					// passed to CellEditable with an empty string.
					if (styleDisplay.BackColor != SSConst.m_TitleGridColor && styleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						gdBase.CellEditable(row, col, string.Empty);
					}
					switch (gdBase.Cols[col].Name)
					{
					// A changed mode recolours that row's four trigger columns.
					case "FU_REC_MODE":
						RecModeChange(row, col);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Publishes the selected row's station number in SSCommon.g_TerminalNumber and updates the
		/// parent's device-type label with it.
		/// </summary>
		private void gdBase_SelChange(object sender, EventArgs e)
		{
			try
			{
				// Rows at or below Rows.Fixed + Rows.Frozen (5) are station rows; a header row
				// gives an empty station number, and the label is still refreshed.
				if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
				{
					SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
				}
				else
				{
					SSCommon.g_TerminalNumber = string.Empty;
				}
				((Parent)ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void gdBase_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				C1.Win.C1FlexGrid.CellRange selection = gdBase.Selection;
				// Delete and Ctrl+X clear cells column by column across the selection.
				if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
				{
					for (int i = selection.c1; i <= selection.c2; i++)
					{
						// Station columns 0 to 4 are skipped.
						if (i <= 4)
						{
							continue;
						}
						string name = gdBase.Cols[i].Name;
						// When a selected column is one of the fourteen combo condition columns,
						// the key is swallowed and the method returns. Columns to its left in the
						// selection have already been marked by then.
						if (!(name == "FU_REC_MODE") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLING") && !(name == "FU_REC_SUPERVISION_TRIGGER_MONITOR") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLSEND") && !(name == "FU_REC_SUPERVISION_TRIGGER_TALKING") && !(name == "FU_REC_SUPERVISION_TRIGGER_MONITORED") && !(name == "FU_REC_SUPERVISION_TRIGGER_SCHED") && !(name == "FU_REC_CHANNEL") && !(name == "FU_REC_OVERWRITTEN_FUNC") && !(name == "FU_REC_DIVIDETIME") && !(name == "FU_REC_AUTOSTOP_TIME") && !(name == "FU_REC_MANUAL_CONTROL_FUNC") && !(name == "FU_REC_ADD_FUNC"))
						{
							// Each editable cell of the column is marked; e.Handled stays false on
							// this path, so the key also reaches the grid's own handling.
							for (int j = selection.r1; j <= selection.r2; j++)
							{
								C1.Win.C1FlexGrid.CellStyle styleDisplay = gdBase.GetCellRange(j, i).StyleDisplay;
								if (styleDisplay.BackColor != SSConst.m_TitleGridColor && styleDisplay.BackColor != SSConst.m_ColorUnEditable)
								{
									gdBase.CellEditable(j, i, string.Empty);
								}
							}
						}
						else
						{
							e.Handled = true;
							return;
						}
					}
				}
				else if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))
				{
					// Marked handled so that only CellRangePaste pastes, even though the designer
					// turns on AutoClipboard for the grid.
					e.Handled = true;
					gdBase.CellRangePaste();
					int row = gdBase.Row;
					int col = gdBase.Col;
					int rowSel = gdBase.RowSel;
					int colSel = gdBase.ColSel;
					// Orders the selection corners the same way as the context-menu paste, so the
					// loops run from the top-left to the bottom-right corner.
					if (row > rowSel)
					{
						int tmpRow = row;
						row = rowSel;
						rowSel = tmpRow;
					}
					if (col > colSel)
					{
						int tmpCol = col;
						col = colSel;
						colSel = tmpCol;
					}
					for (int k = row; k <= rowSel; k++)
					{
						for (int l = col; l <= colSel; l++)
						{
							// Every pasted cell except those in boolean columns goes through
							// gdBase_AfterEdit.
							if (!(gdBase.Cols[l].DataType != null) || !gdBase.Cols[l].DataType.Equals(typeof(bool)))
							{
								gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(k, l));
							}
						}
					}
				}
				else if (e.KeyData == (Keys.Control | Keys.C))
				{
					// Handled so that copying goes only through CellRangeCopy.
					e.Handled = true;
					gdBase.CellRangeCopy();
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Appends one row per displayed station with an SD card slot, reusing the columns and
		/// schedule key lists built by InitializeGrid. The caller must first cut the grid back to
		/// its five header rows, as DispChange does, because the row counter assumes the first
		/// added row is 5.
		/// </summary>
		private void MakeGridRowsData(SQLiteConnection SqlConn)
		{
			try
			{
				string deviceTypeName = null;
				int maximumNumberOfDisplayDigits = 0;
				// Data rows start right after the five fixed rows. row advances only for stations
				// that got a row.
				int row = 5;
				string[] terminalNumbers = Enumerable.ToArray(MainDataList.TerminalBaseList.Keys);
				TerminalDataList tDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string deviceType = string.Empty;
				maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int slotNo = 0;
				List<string> hourMinute = null;
				int TermDispRowsStart = 0;
				int TermDispRowsEnd = 0;
				SSCommon.GetTermDispRowsIndex(ref TermDispRowsStart, ref TermDispRowsEnd);
				for (int j = TermDispRowsStart; j < TermDispRowsEnd; j++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[terminalNumbers[j]];
					deviceType = terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"];
					deviceTypeName = MainDataList.DeviceTypes[deviceType].KeyName;
					// Stations without an SD card slot are skipped without advancing row.
					if (!Device.HasSDCardSlot(deviceTypeName))
					{
						continue;
					}
					// Per-station reset and reload, in the same order as in InitializeGrid.
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, terminalNumbers[j], ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(terminalNumbers[j], ref tDataList);
					gdBase.Rows.Add();
					gdBase.MakeHeaderData(row, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					gdBase.MakeListData(row, tDataList, m_aryMidList, SSCommon.ChkReleaseType(terminalBaseDataList));
					// Same trigger-colour rule as InitializeGrid and RecModeChange: editable only
					// when FU_REC_MODE holds "2".
					if (SSCommon.TryParseString(gdBase.GetData(row, gdBase.Cols["FU_REC_MODE"].Index)) == "2")
					{
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(row, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// Schedule cells of these device types stay greyed and empty.
					if (Device.IsNewIXInterphone(deviceTypeName))
					{
						for (int i = 0; i < m_aryMidListSchSH.Count; i++)
						{
							gdBase.GetCellRange(row, gdBase.Cols[m_aryMidListSchSH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(row, gdBase.Cols[m_aryMidListSchSM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(row, gdBase.Cols[m_aryMidListSchEH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(row, gdBase.Cols[m_aryMidListSchEM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						for (int k = 0; k < m_aryMidListSchSH.Count; k++)
						{
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, row, gdBase.Cols[m_aryMidListSchSH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, row, gdBase.Cols[m_aryMidListSchSM[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, row, gdBase.Cols[m_aryMidListSchEH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, row, gdBase.Cols[m_aryMidListSchEM[k]].Index);
						}
						for (int l = 0; l < m_aryMidListSchSH.Count; l++)
						{
							// Same slot parsing as InitializeGrid: the last width characters of
							// the start-hour key give the slot number.
							slotNo = SSCommon.TryParseInt32(m_aryMidListSchSH[l].Remove(0, m_aryMidListSchSH[l].Length - maximumNumberOfDisplayDigits));
							int weekIndex = SSCommon.GetWeekIndex(m_aryMidListSchSH[l], "FU_REC_WEEKLY_SCHED_");
							if (tDataList.RecordingWeeklySched[weekIndex].ContainsKey(slotNo))
							{
								// Start and end parts are split on ':' into the four cells, so
								// "08:30&&&17:00" gives 08, 30, 17 and 00.
								List<string> startEnd = SSCommon.SubStringData(tDataList.RecordingWeeklySched[weekIndex][slotNo]);
								hourMinute = SSCommon.SubStringData(SSCommon.GetArrayItem(startEnd, 0), ":");
								gdBase.SetData(row, m_aryMidListSchSH[l], SSCommon.GetArrayItem(hourMinute, 0));
								gdBase.SetData(row, m_aryMidListSchSM[l], SSCommon.GetArrayItem(hourMinute, 1));
								hourMinute = SSCommon.SubStringData(SSCommon.GetArrayItem(startEnd, 1), ":");
								gdBase.SetData(row, m_aryMidListSchEH[l], SSCommon.GetArrayItem(hourMinute, 0));
								gdBase.SetData(row, m_aryMidListSchEM[l], SSCommon.GetArrayItem(hourMinute, 1));
							}
						}
					}
					row++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Recolours the four trigger columns of intRow after the FU_REC_MODE cell at intCol
		/// changes. Under mode "2" it reads the station's saved values through its own read
		/// connection. Each trigger cell becomes editable-coloured when the grid equals the saved
		/// value and editing-coloured when it differs, so unsaved changes stay highlighted; any
		/// other mode greys all four.
		/// </summary>
		public void RecModeChange(int intRow, int intCol)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				TerminalDataList tDataList = new TerminalDataList();
				string readValue = string.Empty;
				string gridValue = string.Empty;
				if ("2" == SSCommon.TryParseString(gdBase.GetData(intRow, intCol)))
				{
					// BI_NODE_NO of the row is the station key used for the read.
					readValue = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));
					// Opened only for mode "2"; the finally block below closes it on every path.
					sQLiteConnection = SQLCommon.ROpenDataBese();
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(sQLiteConnection, readValue, ref tDataList, "FU_REC_MODE", false, null);
					// Each trigger is compared as strings between the saved value and the grid
					// value; equal values get the editable colour, and different ones the editing
					// colour.
					readValue = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_CALLSEND");
					gridValue = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_CALLSEND"));
					if (readValue == gridValue)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					readValue = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_TALKING");
					gridValue = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_TALKING"));
					if (readValue == gridValue)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					readValue = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_MONITORED");
					gridValue = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_MONITORED"));
					if (readValue == gridValue)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					readValue = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_SCHED");
					gridValue = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_SCHED"));
					if (readValue == gridValue)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
				}
				else
				{
					// For modes other than "2", all four triggers are greyed regardless of their
					// values.
					gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				SQLCommon.CloseDataBese(ref sQLiteConnection);
			}
		}

		/// <summary>
		/// Scrolls the grid so the named column becomes the leftmost scrollable column.
		/// </summary>
		public void LinkMove(string strColName)
		{
			try
			{
				// A null or empty name means the first Sunday slot's start-hour column.
				if (string.IsNullOrEmpty(strColName))
				{
					strColName = "FU_REC_WEEKLY_SCHED_SUN_START_H_01";
				}
				if (strColName == "FU_REC_WEEKLY_SCHED_SUN_START_H_01")
				{
					// That column is placed by the fixed index 19 rather than by a lookup of its
					// name.
					gdBase.LeftCol = 19;
				}
				else
				{
					gdBase.LeftCol = gdBase.Cols[strColName].Index;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Refreshes the rows only when the parent's PrepareChgDsp returns true. The columns and
		/// schedule key lists are kept, so only station data changes, not the column layout.
		/// </summary>
		public void DispChange(SQLiteConnection SqlConn)
		{
			Parent parent = (Parent)ParentForm;
			try
			{
				if (parent.PrepareChgDsp(SqlConn))
				{
					gdBase.BeginUpdate();
					// Drops every station row and keeps the five header rows, which
					// MakeGridRowsData then refills starting at row 5.
					gdBase.Rows.Count = 5;
					MakeGridRowsData(SqlConn);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				gdBase.EndUpdate();
			}
		}

		/// <summary>
		/// Validates the schedule cells of each edited row and returns false if any slot is partly
		/// filled, setting strMsg and painting that slot red. Every edited row it checks is
		/// recorded in m_aryEditRows, including rows with errors, which IsCheckSched discards.
		/// </summary>
		public bool ErrCheckScheduleRecording(ref string strMsg)
		{
			bool result = true;
			try
			{
				bool blnSlotValid = false;
				string strUnitKey = string.Empty;
				string strTermKind = string.Empty;
				int intSlot = 0;
				string strStartM = string.Empty;
				string strEndH = string.Empty;
				string strEndM = string.Empty;
				for (int i = 5; i < gdBase.Rows.Count; i++)
				{
					// Only rows whose hidden EDIT_ROW cell parses as true are checked.
					if (!SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						continue;
					}
					// Column 1 holds the station key into TerminalBaseList.
					strUnitKey = SSCommon.TryParseString(gdBase.GetData(i, 1));
					strTermKind = MainDataList.TerminalBaseList[strUnitKey].TerminalData["BI_DEVICE_TYPE"];
					if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strTermKind].KeyName))
					{
						continue;
					}
					// Reset per row, so each row that has a filled slot moves LeftCol again; the
					// final scroll position comes from the last such row.
					bool blnLeftColSet = false;
					for (intSlot = 0; intSlot < m_aryMidListSchSH.Count; intSlot++)
					{
						blnSlotValid = false;
						string strStartH = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchSH[intSlot]));
						strStartM = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchSM[intSlot]));
						strEndH = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchEH[intSlot]));
						strEndM = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchEM[intSlot]));
						// A slot is valid when all four cells are filled or all four are empty.
						// For example, start 08:30 with end hour 17 and a blank end minute is
						// invalid, and all four cells turn red.
						if (!string.IsNullOrEmpty(strStartH) && !string.IsNullOrEmpty(strStartM) && !string.IsNullOrEmpty(strEndH) && !string.IsNullOrEmpty(strEndM))
						{
							blnSlotValid = true;
						}
						// A slot that is not fully empty also scrolls the grid to its start-hour
						// column, once per row.
						if (string.IsNullOrEmpty(strStartH) && string.IsNullOrEmpty(strStartM) && string.IsNullOrEmpty(strEndH) && string.IsNullOrEmpty(strEndM))
						{
							blnSlotValid = true;
						}
						else if (!blnLeftColSet)
						{
							gdBase.LeftCol = gdBase.Cols[m_aryMidListSchSH[intSlot]].Index;
							blnLeftColSet = true;
						}
						if (!blnSlotValid)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							strMsg = MessageCommon.MsgWarListUpdate_Relation;
							result = false;
							continue;
						}
						// For a valid slot, cells still red from an earlier failed check return to
						// the editing colour.
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[intSlot]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[intSlot]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[intSlot]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[intSlot]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[intSlot]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
					}
					// Added even when the row had errors; IsCheckSched clears the whole list if
					// any row failed.
					if (!m_aryEditRows.Contains(i))
					{
						m_aryEditRows.Add(i);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// The check to run before SchedSave. It empties m_aryEditRows, fills it through
		/// ErrCheckScheduleRecording, and empties it again on failure, so a later SchedSave then
		/// writes nothing.
		/// </summary>
		public bool IsCheckSched(ref string strMsg)
		{
			bool result = true;
			try
			{
				m_aryEditRows.Clear();
				result = ErrCheckScheduleRecording(ref strMsg);
				if (!result)
				{
					m_aryEditRows.Clear();
					return result;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// Writes the weekly schedule of every row listed in m_aryEditRows, skipping the device
		/// types whose schedule cells are greyed. A write failure is logged and the loop moves on
		/// to the next row.
		/// </summary>
		public void SchedSave(SQLiteConnection SqlConn)
		{
			try
			{
				string termKey = string.Empty;
				TerminalDataList tDataList = new TerminalDataList();
				string deviceType = string.Empty;
				for (int i = 5; i < gdBase.Rows.Count; i++)
				{
					if (!m_aryEditRows.Contains(i))
					{
						continue;
					}
					termKey = SSCommon.TryParseString(gdBase.GetData(i, 1));
					deviceType = MainDataList.TerminalBaseList[termKey].TerminalData["BI_DEVICE_TYPE"];
					if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[deviceType].KeyName))
					{
						continue;
					}
					// Reloads the station's settings and stored schedule, so WeeklySchedSave
					// merges the grid times into the current stored schedule.
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, termKey, ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(termKey, ref tDataList);
					WeeklySchedSave(ref tDataList, i);
					if (!SSCommon.WriteScheduleDataRecording(termKey, tDataList))
					{
						// The failure is only logged; the colours below are reset whether or not
						// the write succeeded.
						SSCommon.WriteLog("Error::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::strTermKey=[" + termKey + "] Not-SaveFile");
					}
					// Returns the row's schedule cells to the editable colour once it has been
					// processed.
					for (int j = 0; j < m_aryMidListSchSH.Count; j++)
					{
						gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[j]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// Merges row iRow's schedule cells into TDataList.RecordingWeeklySched, one dictionary per
		/// weekday keyed by slot number, and then renumbers each day's entries in sorted order.
		/// </summary>
		public void WeeklySchedSave(ref TerminalDataList TDataList, int iRow)
		{
			try
			{
				string startHour = string.Empty;
				string startMinute = string.Empty;
				string endHour = string.Empty;
				string endMinute = string.Empty;
				string schedValue = string.Empty;
				int slotNo = 0;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int weekIndex = -1;
				for (int i = 0; i < m_aryMidListSchSH.Count; i++)
				{
					// Same slot and weekday parsing as InitializeGrid: the width-2 suffix "03"
					// gives slot 3.
					slotNo = SSCommon.TryParseInt32(m_aryMidListSchSH[i].Remove(0, m_aryMidListSchSH[i].Length - maximumNumberOfDisplayDigits));
					weekIndex = SSCommon.GetWeekIndex(m_aryMidListSchSH[i], "FU_REC_WEEKLY_SCHED_");
					startHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[i]));
					startMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[i]));
					endHour = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[i]));
					endMinute = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[i]));
					// A slot with all four cells blank gives an empty value, which removes any
					// stored entry for it.
					if (string.IsNullOrEmpty(startHour) && string.IsNullOrEmpty(startMinute) && string.IsNullOrEmpty(endHour) && string.IsNullOrEmpty(endMinute))
					{
						schedValue = string.Empty;
					}
					else
					{
						// Joins the cells as start&&&end: "08", "30", "17" and "00" give
						// "08:30&&&17:00", the form that InitializeGrid splits when it reads the
						// schedule back.
						schedValue = startHour + ":" + startMinute + "&&&" + endHour + ":" + endMinute;
					}
					// Existing slots are replaced or removed; new slots are added only when they
					// have a value.
					if (TDataList.RecordingWeeklySched[weekIndex].ContainsKey(slotNo))
					{
						if (string.IsNullOrEmpty(schedValue))
						{
							TDataList.RecordingWeeklySched[weekIndex].Remove(slotNo);
						}
						else
						{
							TDataList.RecordingWeeklySched[weekIndex][slotNo] = schedValue;
						}
					}
					else if (!string.IsNullOrEmpty(schedValue))
					{
						TDataList.RecordingWeeklySched[weekIndex].Add(slotNo, schedValue);
					}
				}
				// Each non-empty day is rebuilt from its values sorted as strings and renumbered
				// from 1. For example, {1: "12:00&&&13:00", 3: "08:00&&&09:00"} becomes {1:
				// "08:00&&&09:00", 2: "12:00&&&13:00"}, which also closes gaps left by removed
				// slots.
				List<string> schedValues = new List<string>();
				for (int j = 0; j < TDataList.RecordingWeeklySched.Count; j++)
				{
					if (0 < TDataList.RecordingWeeklySched[j].Count)
					{
						schedValues.Clear();
						foreach (int key in TDataList.RecordingWeeklySched[j].Keys)
						{
							schedValues.Add(TDataList.RecordingWeeklySched[j][key]);
						}
						// String order matches time order only while hours and minutes keep the
						// same width, as the zero-padded combo values do.
						schedValues.Sort();
						TDataList.RecordingWeeklySched[j] = new Dictionary<int, string>();
						for (int k = 0; k < schedValues.Count; k++)
						{
							TDataList.RecordingWeeklySched[j].Add(k + 1, schedValues[k]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// Releases the designer container when disposing, then lets the base class release the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the grid and the required-input label with their starting layout; the
		/// constructor later overrides the grid scroll bars and the label's font, colour, text and
		/// position. ColumnInfo gives five columns with an AliceBlue background, which
		/// InitializeGrid keeps as the frozen station columns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListRecordingSetting));
			this.gdBase = new BaseGrid();
			this.lblInputRequired = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
			base.SuspendLayout();
			this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.gdBase.AutoClipboard = true;
			this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
			this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.gdBase.Location = new System.Drawing.Point(0, 0);
			this.gdBase.Name = "gdBase";
			this.gdBase.Rows.Count = 5;
			this.gdBase.Rows.DefaultSize = 18;
			this.gdBase.Rows.Fixed = 5;
			this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.gdBase.Size = new System.Drawing.Size(1029, 670);
			this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
			this.gdBase.TabIndex = 1;
			this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInputRequired.AutoSize = true;
			this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
			this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
			this.lblInputRequired.Location = new System.Drawing.Point(403, 9);
			this.lblInputRequired.Name = "lblInputRequired";
			this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
			this.lblInputRequired.TabIndex = 0;
			this.lblInputRequired.Text = "label1";
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Info;
			base.ClientSize = new System.Drawing.Size(1029, 670);
			base.Controls.Add(this.lblInputRequired);
			base.Controls.Add(this.gdBase);
			base.Name = "ListRecordingSetting";
			this.Text = "ListRecordingSetting";
			((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
