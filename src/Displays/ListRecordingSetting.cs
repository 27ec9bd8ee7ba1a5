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
	/// Grid screen for stations with a memory-card slot. It shows one row per station under five
	/// header rows and edits recording settings and weekly time slots.
	/// </summary>
	public class ListRecordingSetting : SupportTool.Forms.ChildDisplay
	{
		/// <summary>
		/// Five header rows. Station rows start at index 5, the literal the methods below use.
		/// </summary>
		private const int ROWS_FIXED = 5;

		private const int ROWS_FROZEN = 0;

		private const int COLS_FIXED = 5;

		private const int ROWS_COUNT = 5;

		private const int COLS_COND = 14;

		private const int WEEK_DAY = 7;

		private const int COLS_SCH = 4;

		private const int COLS_DAY = 48;

		/// <summary>
		/// Prefix shared by all weekly schedule column names; GetWeekIndex receives the same
		/// literal.
		/// </summary>
		private const string WEEKLY_SCHED_BEFORE = "FU_REC_WEEKLY_SCHED_";

		private IContainer components = null;

		public BaseGrid gdBase;

		private Label lblInputRequired;

		/// <summary>
		/// Setting columns that MakeListData fills; schedule columns are kept out of this list.
		/// </summary>
		private List<string> m_aryMidList = new List<string>();

		/// <summary>
		/// The four schedule lists are parallel. The same index names the start hour, start minute,
		/// end hour and end minute of one day's slot. They are filled together in InitializeGrid
		/// and must stay the same length and order.
		/// </summary>
		private List<string> m_aryMidListSchSH = new List<string>();

		private List<string> m_aryMidListSchSM = new List<string>();

		private List<string> m_aryMidListSchEH = new List<string>();

		private List<string> m_aryMidListSchEM = new List<string>();

		/// <summary>
		/// Rows accepted by ErrCheckScheduleRecording. SchedSave writes only these rows, so
		/// IsCheckSched has to run first.
		/// </summary>
		private List<int> m_aryEditRows = new List<int>();

		public ListRecordingSetting(SQLiteConnection SqlConn)
		{
			try
			{
				SSCommon.WriteLog("Debug::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::START:");
				// Designer controls must exist before the grid is built, and the grid before its
				// styles and events.
				InitializeComponent();
				InitializeGrid(SqlConn);
				InitializeContextMenu();
				gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);
				// This overrides the designer's vertical-only setting so the wide schedule block
				// can scroll sideways.
				gdBase.ScrollBars = ScrollBars.Both;
				gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
				gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_AfterEdit);
				gdBase.SelChange += new EventHandler(gdBase_SelChange);
				gdBase.KeyDown += new KeyEventHandler(gdBase_KeyDown);
				gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase.BaseGrid_KeyDownEdit);
				gdBase.MouseClick += new MouseEventHandler(gdBase.BaseGrid_MouseClick);
				gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
				// This handler attaches to the strip that InitializeContextMenu builds, so that
				// call must stay ahead of this line.
				gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
				Text = MainDataList.TreeMenuNodes["FU_REC_MODE"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
				lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
				// The label sits just inside the grid's top-right corner, so the grid size must
				// already be final here.
				lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
				gdBase.SetColsTextAlign();
				SSCommon.SetControlText(Controls, Name);
				SSCommon.WriteLog("Debug::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				// Errors are shown rather than thrown, so the screen can open only partly built.
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void InitializeGrid(SQLiteConnection SqlConn)
		{
			try
			{
				gdBase.BeginUpdate();
				// Only fixed header cells merge, giving the grouped captions over the schedule
				// columns.
				gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
				gdBase.Rows.Count = 5;
				gdBase.Rows.Fixed = 5;
				gdBase.Rows.Frozen = 0;
				gdBase.Cols.Count = 5;
				gdBase.Cols.Fixed = 0;
				// No column is fixed, but the first five are frozen. They stay in view while
				// scrolling, and handlers skip them with "col > 4".
				gdBase.Cols.Frozen = 5;
				gdBase.MakeHeader();
				string code = MainDataList.HeaderCaptions["FU_REC_MODE"].Code2;
				string text = null;
				string text2 = null;
				int maximumNumberOfDisplayDigits = 0;
				foreach (string key in MainDataList.HeaderCaptions.Keys)
				{
					if (!code.Equals(MainDataList.HeaderCaptions[key].Code2) || !MainDataList.HeaderStyles[key].Visible)
					{
						continue;
					}
					switch (key)
					{
					// Only the *_END key of each day builds columns, and it builds all four per
					// slot: start hour, start minute, end hour, end minute. The *_START keys are
					// skipped below, so each day's block is added once. RecWeekly[0..6] runs
					// Sunday to Saturday.
					case "FU_REC_WEEKLY_SCHED_SUN_END":
						if (!MainDataList.SchedData.RecWeekly[0])
						{
							continue;
						}
						maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
						for (int schedNo = 1; schedNo <= 12; schedNo++)
						{
							// Slots run from 1 to 12 but are kept only inside
							// RecWeeklyStart..RecWeeklyEnd, both inclusive. With a two-digit
							// width, slot 3 on Monday gives "FU_REC_WEEKLY_SCHED_MON_START_H_03".
							if (schedNo >= MainDataList.SchedData.RecWeeklyStart && schedNo <= MainDataList.SchedData.RecWeeklyEnd)
							{
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_SUN_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SUN_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SUN_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SUN_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SUN_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SUN_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SUN_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SUN_END", text2);
								m_aryMidListSchEM.Add(text);
							}
						}
						continue;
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_MON_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_MON_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_MON_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_MON_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_MON_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_MON_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_MON_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_MON_END", text2);
								m_aryMidListSchEM.Add(text);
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_TUE_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_TUE_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_TUE_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_TUE_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_TUE_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_TUE_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_TUE_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_TUE_END", text2);
								m_aryMidListSchEM.Add(text);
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_WED_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_WED_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_WED_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_WED_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_WED_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_WED_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_WED_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_WED_END", text2);
								m_aryMidListSchEM.Add(text);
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_THR_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_THR_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_THR_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_THR_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_THR_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_THR_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_THR_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_THR_END", text2);
								m_aryMidListSchEM.Add(text);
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_FRI_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_FRI_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_FRI_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_FRI_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_FRI_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_FRI_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_FRI_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_FRI_END", text2);
								m_aryMidListSchEM.Add(text);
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
								text2 = SSCommon.ZeroFillFormat(schedNo, maximumNumberOfDisplayDigits);
								text = "FU_REC_WEEKLY_SCHED_SAT_START_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SAT_START", text2);
								m_aryMidListSchSH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SAT_START_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SAT_START", text2);
								m_aryMidListSchSM.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SAT_END_H_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SAT_END", text2);
								m_aryMidListSchEH.Add(text);
								text = "FU_REC_WEEKLY_SCHED_SAT_END_M_" + text2;
								gdBase.AddScheduleData(text, "FU_REC_WEEKLY_SCHED_SAT_END", text2);
								m_aryMidListSchEM.Add(text);
							}
						}
						continue;
					case "FU_REC_WEEKLY_SCHED_SUN_START":
					case "FU_REC_WEEKLY_SCHED_MON_START":
					case "FU_REC_WEEKLY_SCHED_TUE_START":
					case "FU_REC_WEEKLY_SCHED_WED_START":
					case "FU_REC_WEEKLY_SCHED_THR_START":
					case "FU_REC_WEEKLY_SCHED_FRI_START":
					case "FU_REC_WEEKLY_SCHED_SAT_START":
						continue;
					}
					// Every other matching visible key becomes one ordinary setting column.
					gdBase.MakeListHeaderCode5(key, null);
					m_aryMidList.Add(key);
				}
				for (int i = 0; i < 5; i++)
				{
					gdBase.Rows[i].AllowMerging = true;
				}
				for (int j = gdBase.Cols.Fixed; j < gdBase.Cols.Count; j++)
				{
					gdBase.Cols[j].AllowMerging = true;
				}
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
				// TermDispRowsStart..End index into this key array, so the key order decides the
				// row order.
				string[] array = Enumerable.ToArray(MainDataList.TerminalBaseList.Keys);
				TerminalDataList tDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string text3 = string.Empty;
				bool flag = false;
				maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int num = 0;
				int num2 = -1;
				List<string> list = null;
				string empty2 = string.Empty;
				int TermDispRowsStart = 0;
				int TermDispRowsEnd = 0;
				SSCommon.GetTermDispRowsIndex(ref TermDispRowsStart, ref TermDispRowsEnd);
				for (int j = TermDispRowsStart; j < TermDispRowsEnd; j++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[array[j]];
					text3 = terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"];
					text = MainDataList.DeviceTypes[text3].KeyName;
					// Stations without a card slot get no row.
					if (!Device.HasSDCardSlot(text))
					{
						continue;
					}
					// One TerminalDataList is reused for every station, so it goes through
					// SettingDataInit before each read.
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, array[j], ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(array[j], ref tDataList);
					gdBase.Rows.Add();
					count = gdBase.Rows.Count - 1;
					empty2 = SSCommon.ChkReleaseType(terminalBaseDataList);
					gdBase.MakeHeaderData(count, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					gdBase.MakeListData(count, tDataList, m_aryMidList, empty2);
					// Only mode "2" opens the four trigger columns. Any other value paints them
					// uneditable, which AfterEdit and KeyDown then respect.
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
					// Overwrite is not editable on IX-SOFT.
					if (text.Equals("IX-SOFT"))
					{
						gdBase.GetCellRange(count, gdBase.Cols["FU_REC_OVERWRITTEN_FUNC"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// New IX interphones get no hour or minute combos and grey schedule cells.
					// ErrCheckScheduleRecording and SchedSave skip these rows as well.
					if (Device.IsNewIXInterphone(text))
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
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, count, gdBase.Cols[m_aryMidListSchSH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, count, gdBase.Cols[m_aryMidListSchSM[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, count, gdBase.Cols[m_aryMidListSchEH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, count, gdBase.Cols[m_aryMidListSchEM[k]].Index);
						}
						for (int l = 0; l < m_aryMidListSchSH.Count; l++)
						{
							// The slot number is the trailing digits of the column name. For
							// example, "…_START_H_03" with width 2 gives 3. The week index comes
							// from the part after the prefix.
							num = SSCommon.TryParseInt32(m_aryMidListSchSH[l].Remove(0, m_aryMidListSchSH[l].Length - maximumNumberOfDisplayDigits));
							num2 = SSCommon.GetWeekIndex(m_aryMidListSchSH[l], "FU_REC_WEEKLY_SCHED_");
							if (tDataList.RecordingWeeklySched[num2].ContainsKey(num))
							{
								// Stored values take the form written by WeeklySchedSave: a start
								// part and an end part, each split on ":" into hour and minute.
								List<string> list2 = SSCommon.SubStringData(tDataList.RecordingWeeklySched[num2][num]);
								list = SSCommon.SubStringData(SSCommon.GetArrayItem(list2, 0), ":");
								gdBase.SetData(count, m_aryMidListSchSH[l], SSCommon.GetArrayItem(list, 0));
								gdBase.SetData(count, m_aryMidListSchSM[l], SSCommon.GetArrayItem(list, 1));
								list = SSCommon.SubStringData(SSCommon.GetArrayItem(list2, 1), ":");
								gdBase.SetData(count, m_aryMidListSchEH[l], SSCommon.GetArrayItem(list, 0));
								gdBase.SetData(count, m_aryMidListSchEM[l], SSCommon.GetArrayItem(list, 1));
							}
						}
					}
					// Hidden rows do not count toward finding a station.
					if (gdBase.Rows[count].Visible)
					{
						flag = true;
					}
				}
				// The warning appears only when no visible station row was added, and not while
				// the screen is first opening.
				if (!flag && !SSCommon.g_Opening)
				{
					SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
				}
				// The hidden EDIT_ROW column is added after every setting column so existing
				// indexes do not shift. ErrCheckScheduleRecording reads it to pick the rows to
				// check.
				gdBase.Cols.Add();
				gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
				gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Always pairs the BeginUpdate above, even when building throws.
				gdBase.EndUpdate();
			}
		}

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
					gdBase.CellRangePaste();
					int row = gdBase.Row;
					int num = gdBase.Col;
					int rowSel = gdBase.RowSel;
					int colSel = gdBase.ColSel;
					// Row/RowSel and Col/ColSel can come in either order depending on drag
					// direction. They are swapped so the loops run from low to high.
					if (row > rowSel)
					{
						int num2 = row;
						row = rowSel;
						rowSel = num2;
					}
					if (num > colSel)
					{
						int num3 = num;
						num = colSel;
						colSel = num3;
					}
					for (int i = row; i <= rowSel; i++)
					{
						for (int j = num; j <= colSel; j++)
						{
							// Each pasted cell, except bool columns, is replayed through AfterEdit
							// so colouring and the mode follow-up apply as if typed.
							if (!(gdBase.Cols[j].DataType != null) || !gdBase.Cols[j].DataType.Equals(typeof(bool)))
							{
								gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(i, j));
							}
						}
					}
				};
				gdBase.ContextMenuStrip = cMenu;
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				int col = e.Col;
				int row = e.Row;
				if (col > 4)
				{
					C1.Win.C1FlexGrid.CellStyle styleDisplay = gdBase.GetCellRange(row, col).StyleDisplay;
					// Back colour doubles as the edit state. Cells painted in the title colour or
					// m_ColorUnEditable are never passed to CellEditable. Row setup and
					// RecModeChange must therefore paint a cell before any edit reaches it.
					if (styleDisplay.BackColor != SSConst.m_TitleGridColor && styleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						gdBase.CellEditable(row, col, string.Empty);
					}
					switch (gdBase.Cols[col].Name)
					{
					// A mode change repaints the trigger columns for this row.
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

		private void gdBase_SelChange(object sender, EventArgs e)
		{
			try
			{
				// Rows below the fixed and frozen rows are station rows. Header rows clear the
				// global terminal number.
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
				if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
				{
					for (int i = selection.c1; i <= selection.c2; i++)
					{
						// Columns 0-4 are the station header columns.
						if (i <= 4)
						{
							continue;
						}
						string name = gdBase.Cols[i].Name;
						// The listed combo columns may not be cleared. When the selection reaches
						// one of them, the key is swallowed and the loop stops. Columns to its
						// left in the selection have already been marked by then.
						if (!(name == "FU_REC_MODE") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLING") && !(name == "FU_REC_SUPERVISION_TRIGGER_MONITOR") && !(name == "FU_REC_SUPERVISION_TRIGGER_CALLSEND") && !(name == "FU_REC_SUPERVISION_TRIGGER_TALKING") && !(name == "FU_REC_SUPERVISION_TRIGGER_MONITORED") && !(name == "FU_REC_SUPERVISION_TRIGGER_SCHED") && !(name == "FU_REC_CHANNEL") && !(name == "FU_REC_OVERWRITTEN_FUNC") && !(name == "FU_REC_DIVIDETIME") && !(name == "FU_REC_AUTOSTOP_TIME") && !(name == "FU_REC_MANUAL_CONTROL_FUNC") && !(name == "FU_REC_ADD_FUNC"))
						{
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
					e.Handled = true;
					gdBase.CellRangePaste();
					int num = gdBase.Row;
					int num2 = gdBase.Col;
					int rowSel = gdBase.RowSel;
					int colSel = gdBase.ColSel;
					if (num > rowSel)
					{
						int num3 = num;
						num = rowSel;
						rowSel = num3;
					}
					if (num2 > colSel)
					{
						int num4 = num2;
						num2 = colSel;
						colSel = num4;
					}
					for (int k = num; k <= rowSel; k++)
					{
						for (int l = num2; l <= colSel; l++)
						{
							if (!(gdBase.Cols[l].DataType != null) || !gdBase.Cols[l].DataType.Equals(typeof(bool)))
							{
								gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(k, l));
							}
						}
					}
				}
				else if (e.KeyData == (Keys.Control | Keys.C))
				{
					// Handled so the grid does not copy a second time.
					e.Handled = true;
					gdBase.CellRangeCopy();
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void MakeGridRowsData(SQLiteConnection SqlConn)
		{
			try
			{
				string text = null;
				int maximumNumberOfDisplayDigits = 0;
				// Data rows start right after the five fixed rows. num advances only for stations
				// that got a row.
				int num = 5;
				string[] array = Enumerable.ToArray(MainDataList.TerminalBaseList.Keys);
				TerminalDataList tDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string text2 = string.Empty;
				maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int num2 = 0;
				List<string> list = null;
				int TermDispRowsStart = 0;
				int TermDispRowsEnd = 0;
				SSCommon.GetTermDispRowsIndex(ref TermDispRowsStart, ref TermDispRowsEnd);
				for (int j = TermDispRowsStart; j < TermDispRowsEnd; j++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[array[j]];
					text2 = terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"];
					text = MainDataList.DeviceTypes[text2].KeyName;
					if (!Device.HasSDCardSlot(text))
					{
						continue;
					}
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, array[j], ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(array[j], ref tDataList);
					gdBase.Rows.Add();
					gdBase.MakeHeaderData(num, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					gdBase.MakeListData(num, tDataList, m_aryMidList, SSCommon.ChkReleaseType(terminalBaseDataList));
					if (SSCommon.TryParseString(gdBase.GetData(num, gdBase.Cols["FU_REC_MODE"].Index)) == "2")
					{
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(num, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_SCHED"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					if (Device.IsNewIXInterphone(text))
					{
						for (int i = 0; i < m_aryMidListSchSH.Count; i++)
						{
							gdBase.GetCellRange(num, gdBase.Cols[m_aryMidListSchSH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(num, gdBase.Cols[m_aryMidListSchSM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(num, gdBase.Cols[m_aryMidListSchEH[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							gdBase.GetCellRange(num, gdBase.Cols[m_aryMidListSchEM[i]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						for (int k = 0; k < m_aryMidListSchSH.Count; k++)
						{
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, num, gdBase.Cols[m_aryMidListSchSH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, num, gdBase.Cols[m_aryMidListSchSM[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.HourPeriod, num, gdBase.Cols[m_aryMidListSchEH[k]].Index);
							gdBase.SetCellCmbData(ComboBoxItems.MinutePeriod, num, gdBase.Cols[m_aryMidListSchEM[k]].Index);
						}
						for (int l = 0; l < m_aryMidListSchSH.Count; l++)
						{
							num2 = SSCommon.TryParseInt32(m_aryMidListSchSH[l].Remove(0, m_aryMidListSchSH[l].Length - maximumNumberOfDisplayDigits));
							int weekIndex = SSCommon.GetWeekIndex(m_aryMidListSchSH[l], "FU_REC_WEEKLY_SCHED_");
							if (tDataList.RecordingWeeklySched[weekIndex].ContainsKey(num2))
							{
								List<string> list2 = SSCommon.SubStringData(tDataList.RecordingWeeklySched[weekIndex][num2]);
								list = SSCommon.SubStringData(SSCommon.GetArrayItem(list2, 0), ":");
								gdBase.SetData(num, m_aryMidListSchSH[l], SSCommon.GetArrayItem(list, 0));
								gdBase.SetData(num, m_aryMidListSchSM[l], SSCommon.GetArrayItem(list, 1));
								list = SSCommon.SubStringData(SSCommon.GetArrayItem(list2, 1), ":");
								gdBase.SetData(num, m_aryMidListSchEH[l], SSCommon.GetArrayItem(list, 0));
								gdBase.SetData(num, m_aryMidListSchEM[l], SSCommon.GetArrayItem(list, 1));
							}
						}
					}
					num++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void RecModeChange(int intRow, int intCol)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				TerminalDataList tDataList = new TerminalDataList();
				string text = string.Empty;
				string text2 = string.Empty;
				// When the mode is "2", each trigger cell is compared with the value read from the
				// database. A match shows as editable; a difference shows in the editing colour,
				// marking it as changed from what is saved.
				if ("2" == SSCommon.TryParseString(gdBase.GetData(intRow, intCol)))
				{
					text = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));
					sQLiteConnection = SQLCommon.ROpenDataBese();
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(sQLiteConnection, text, ref tDataList, "FU_REC_MODE", false, null);
					text = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_CALLSEND");
					text2 = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_CALLSEND"));
					if (text == text2)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_CALLSEND"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					text = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_TALKING");
					text2 = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_TALKING"));
					if (text == text2)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_TALKING"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					text = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_MONITORED");
					text2 = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_MONITORED"));
					if (text == text2)
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.GetCellRange(intRow, gdBase.Cols["FU_REC_SUPERVISION_TRIGGER_MONITORED"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					}
					text = SSCommon.TDataListRead(tDataList, "FU_REC_SUPERVISION_TRIGGER_SCHED");
					text2 = SSCommon.TryParseString(gdBase.GetData(intRow, "FU_REC_SUPERVISION_TRIGGER_SCHED"));
					if (text == text2)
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
					// Any other mode paints the triggers uneditable whatever their values.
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
				// Runs on every path, including when no connection was opened because the mode is
				// not "2".
				SQLCommon.CloseDataBese(ref sQLiteConnection);
			}
		}

		public void LinkMove(string strColName)
		{
			try
			{
				if (string.IsNullOrEmpty(strColName))
				{
					// An empty name scrolls to the Sunday start block.
					strColName = "FU_REC_WEEKLY_SCHED_SUN_START_H_01";
				}
				// This first Sunday hour column maps to the fixed left column 19 instead of being
				// looked up by name.
				if (strColName == "FU_REC_WEEKLY_SCHED_SUN_START_H_01")
				{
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

		public void DispChange(SQLiteConnection SqlConn)
		{
			Parent parent = (Parent)ParentForm;
			try
			{
				// Rows are rebuilt only when the parent agrees to change the display.
				if (parent.PrepareChgDsp(SqlConn))
				{
					gdBase.BeginUpdate();
					// Dropping back to five rows removes every station row but keeps the headers
					// and the EDIT_ROW column.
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

		public bool ErrCheckScheduleRecording(ref string strMsg)
		{
			bool result = true;
			try
			{
				bool flag = false;
				string strUnitKey = string.Empty;
				string strTermKind = string.Empty;
				int num = 0;
				string empty2 = string.Empty;
				string empty3 = string.Empty;
				string empty4 = string.Empty;
				// Only rows whose EDIT_ROW flag is true are checked. Column 1 holds the terminal
				// key into TerminalBaseList.
				for (int i = 5; i < gdBase.Rows.Count; i++)
				{
					if (!SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						continue;
					}
					strUnitKey = SSCommon.TryParseString(gdBase.GetData(i, 1));
					strTermKind = MainDataList.TerminalBaseList[strUnitKey].TerminalData["BI_DEVICE_TYPE"];
					if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strTermKind].KeyName))
					{
						continue;
					}
					bool flag2 = false;
					for (num = 0; num < m_aryMidListSchSH.Count; num++)
					{
						flag = false;
						string text = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchSH[num]));
						empty2 = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchSM[num]));
						empty3 = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchEH[num]));
						empty4 = SSCommon.TryParseString(gdBase.GetData(i, m_aryMidListSchEM[num]));
						// A slot is valid only when all four cells are filled or all four are
						// empty. For example, "10","00","","" fails, and four empty cells pass and
						// are removed on save.
						if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(empty2) && !string.IsNullOrEmpty(empty3) && !string.IsNullOrEmpty(empty4))
						{
							flag = true;
						}
						if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(empty2) && string.IsNullOrEmpty(empty3) && string.IsNullOrEmpty(empty4))
						{
							flag = true;
						}
						else if (!flag2)
						{
							gdBase.LeftCol = gdBase.Cols[m_aryMidListSchSH[num]].Index;
							flag2 = true;
						}
						if (!flag)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[num]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[num]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[num]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[num]].Index).StyleNew.BackColor = SSConst.m_ColorErr;
							// strMsg is written only on failure; otherwise the caller's value is
							// left unchanged.
							strMsg = MessageCommon.MsgWarListUpdate_Relation;
							result = false;
							// Checking continues so every incomplete slot in every row is painted,
							// not just the first.
							continue;
						}
						// Slots that pass lose a leftover error colour and show as being edited.
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[num]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSH[num]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[num]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchSM[num]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[num]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEH[num]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
						if (gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[num]].Index).StyleNew.BackColor == SSConst.m_ColorErr)
						{
							gdBase.GetCellRange(i, gdBase.Cols[m_aryMidListSchEM[num]].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
						}
					}
					// The row is recorded even when it has errors. IsCheckSched clears the list on
					// failure, so nothing is saved.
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

		public bool IsCheckSched(ref string strMsg)
		{
			bool result = true;
			try
			{
				// Rows from an earlier check are dropped so they cannot be saved twice.
				m_aryEditRows.Clear();
				result = ErrCheckScheduleRecording(ref strMsg);
				if (!result)
				{
					// After a failed check the list is empty, so SchedSave writes nothing.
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

		public void SchedSave(SQLiteConnection SqlConn)
		{
			try
			{
				string text = string.Empty;
				TerminalDataList tDataList = new TerminalDataList();
				string empty = string.Empty;
				for (int i = 5; i < gdBase.Rows.Count; i++)
				{
					if (!m_aryEditRows.Contains(i))
					{
						continue;
					}
					text = SSCommon.TryParseString(gdBase.GetData(i, 1));
					empty = MainDataList.TerminalBaseList[text].TerminalData["BI_DEVICE_TYPE"];
					if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[empty].KeyName))
					{
						continue;
					}
					// Current stored settings are read first and only the weekly schedule is
					// overlaid, so other settings are written back as read.
					SSCommon.SettingDataInit(ref tDataList);
					SSCommon.IsDBDataMinimumRead(SqlConn, text, ref tDataList, "FU_REC_MODE", false, null);
					SSCommon.IsScheduleDataReadRecording(text, ref tDataList);
					WeeklySchedSave(ref tDataList, i);
					// A failed write is only logged. The loop goes on, and the row's cells are
					// still repainted as saved.
					if (!SSCommon.WriteScheduleDataRecording(text, tDataList))
					{
						SSCommon.WriteLog("Error::ListRecordingSetting::" + MethodBase.GetCurrentMethod().Name + "::strTermKey=[" + text + "] Not-SaveFile");
					}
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

		public void WeeklySchedSave(ref TerminalDataList TDataList, int iRow)
		{
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string empty = string.Empty;
				int num = 0;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				int num2 = -1;
				for (int i = 0; i < m_aryMidListSchSH.Count; i++)
				{
					num = SSCommon.TryParseInt32(m_aryMidListSchSH[i].Remove(0, m_aryMidListSchSH[i].Length - maximumNumberOfDisplayDigits));
					num2 = SSCommon.GetWeekIndex(m_aryMidListSchSH[i], "FU_REC_WEEKLY_SCHED_");
					text = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSH[i]));
					text2 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchSM[i]));
					text3 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEH[i]));
					text4 = SSCommon.TryParseString(gdBase.GetData(iRow, m_aryMidListSchEM[i]));
					if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(text2) && string.IsNullOrEmpty(text3) && string.IsNullOrEmpty(text4))
					{
						empty = string.Empty;
					}
					else
					{
						// For example, 08, 30, 17, 00 gives "08:30&&&17:00". Empty slots are
						// dropped from the day's dictionary rather than stored empty.
						empty = text + ":" + text2 + "&&&" + text3 + ":" + text4;
					}
					if (TDataList.RecordingWeeklySched[num2].ContainsKey(num))
					{
						if (string.IsNullOrEmpty(empty))
						{
							TDataList.RecordingWeeklySched[num2].Remove(num);
						}
						else
						{
							TDataList.RecordingWeeklySched[num2][num] = empty;
						}
					}
					else if (!string.IsNullOrEmpty(empty))
					{
						TDataList.RecordingWeeklySched[num2].Add(num, empty);
					}
				}
				List<string> list = new List<string>();
				for (int j = 0; j < TDataList.RecordingWeeklySched.Count; j++)
				{
					if (0 < TDataList.RecordingWeeklySched[j].Count)
					{
						list.Clear();
						foreach (int key in TDataList.RecordingWeeklySched[j].Keys)
						{
							list.Add(TDataList.RecordingWeeklySched[j][key]);
						}
						// Every day's entries are sorted with the default string comparer and
						// renumbered from 1. For example, {1:"18:00&&&20:00", 3:"08:00&&&09:00"}
						// becomes {1:"08:00&&&09:00", 2:"18:00&&&20:00"}. Stored slot numbers can
						// therefore differ from the grid's slot columns.
						list.Sort();
						TDataList.RecordingWeeklySched[j] = new Dictionary<int, string>();
						for (int k = 0; k < list.Count; k++)
						{
							TDataList.RecordingWeeklySched[j].Add(k + 1, list[k]);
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
