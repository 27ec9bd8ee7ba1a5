/*
 * Shows and edits user sound slots for each terminal in a paged grid. Rows 0 to 3 are header rows,
 * columns 0 to 4 are frozen terminal header columns, and each displayed slot takes four columns:
 * name, file, browse button and delete flag. A hidden EDIT_ROW column comes last and marks rows
 * that have changed. m_Start_Position and m_End_Position hold the absolute slot range on screen;
 * DisplayMemory, ColPrev, ColNext and ColDisp move that window, saving pending edits first, and
 * UserSoundsDataRead fills it from the database. m_Duplication_Flg records duplicate names, and
 * IsSaveSound checks it before DisplayAreaSave writes the edited rows and copies newly chosen
 * sound files.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
	public class ListUserSound : ChildDisplay
	{
		/// <summary>
		/// Delegate with no arguments and no return value. It matches EndMsgForm's signature.
		/// </summary>
		private delegate void EndMsgFormDelegate();

		/// <summary>
		/// First absolute sound slot on the current page, 1-based and inclusive.
		/// UserSoundsDataRead, DisplayAreaSave and the duplicate checks subtract it from absolute
		/// slot numbers to get display column numbers.
		/// </summary>
		private int m_Start_Position;

		/// <summary>
		/// Last absolute sound slot on the current page, inclusive. DisplayMemory always sets it to
		/// m_Start_Position + 99.
		/// </summary>
		private int m_End_Position;

		/// <summary>
		/// Thread that EndMsgForm aborts if it is still alive when the message dialog is closed.
		/// </summary>
		private Thread m_Thread;

		/// <summary>
		/// Names of the SI_USR_SOUND_SET_FNAME_nnn columns, one per display slot, in slot order.
		/// DuplicationCheck_BTN reads the column just before each one, which is that slot's NAME
		/// column.
		/// </summary>
		private List<string> m_aryFullPathKey;

		private const int ROWS_FIEXD = 4;

		private const int ROWS_FROZEN = 0;

		private const int COLS_FIEXD = 0;

		private const int COLS_FROZEN = 5;

		private const int ROWS_COUNT = 4;

		private const int COLS_COUNT = 5;

		private const string KEY_FULL_PATH = "FullPath";

		private const int OFFSET_FP_SOUND_NAME = -1;

		private const int OFFSET_FP_SOUND_BTN = 1;

		private const int OFFSET_FP_SOUND_DELETE = 2;

		private const int OFFSET_SOUND_NAME = 0;

		private const int OFFSET_SOUND_FNAME = 1;

		private const int OFFSET_SOUND_BTN = 2;

		private const int OFFSET_SOUND_DELETE = 3;

		private const int MAX_SOUND_ITEM = 4;

		private const int MAX_SET_COL_CNT = 100;

		private const int MAX_DSP_COL_CNT = 100;

		private const int MAX_GRID_COL_CNT = 100;

		/// <summary>
		/// Set when a duplicate sound name is found on the page. DisplayMemory clears it,
		/// IsInputCheck and the mouse handler set it, and DuplicationCheck recomputes it.
		/// IsSaveSound refuses to save while it is true.
		/// </summary>
		private bool m_Duplication_Flg;

		private const int MAX_FILE_SIZE = 127;

		private IContainer components;

		private Label lblInputRequired;

		public BaseGrid gdBase;

		/// <summary>
		/// Builds the controls, lays out the grid and loads the first page of slots from SqlConn.
		/// Any exception is shown through MessageError and not rethrown, so the display can still
		/// be created with a partly built grid.
		/// </summary>
		public ListUserSound(SQLiteConnection SqlConn)
		{
			try
			{
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::START:");
				// InitializeComponent must run first because it creates gdBase, which
				// InitializeGrid and every following line use.
				InitializeComponent();
				InitializeGrid(SqlConn);
				gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
				// Grid events: the mouse click opens the file picker on button cells, CellChecked
				// marks delete-flag edits, KeyDown handles Delete, and SelChange publishes the
				// selected terminal number.
				gdBase.MouseClick += gdBase_MouseClick;
				gdBase.Click += gdBase.BaseGrid_Click;
				gdBase.CellChecked += gdBase_CellChecked;
				gdBase.KeyDown += gdBase_KeyDown;
				gdBase.KeyDownEdit += gdBase.BaseGrid_KeyDownEdit;
				gdBase.ValidateEdit += gdBase.BaseGrid_ValidateEdit;
				gdBase.SelChange += gdBase_SelChange;
				Text = MainDataList.TreeMenuNodes["SI_USR_SOUND_SET_NO"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
				lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
				// Places the label near the top-right corner of the grid, 18 pixels in from its
				// right edge and 5 below its top.
				lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
				gdBase.SetColsTextAlign();
				SSCommon.SetControlText(base.Controls, Name);
				_ = Environment.WorkingSet;
				// The page range is passed to the parent form on Load, because ParentForm is not
				// yet available while the constructor runs.
				base.Load += ListUserSound_Load;
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Copies the first page range (1 to 100) to the parent form and disables its previous-page
		/// button, since the first page cannot go back.
		/// </summary>
		private void ListUserSound_Load(object sender, EventArgs e)
		{
			try
			{
				Parent parent = (Parent)ParentForm;
				parent.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
				parent.m_StartPosition = m_Start_Position;
				parent.m_EndPosition = m_End_Position;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets up four header rows and five frozen columns, then adds the slot columns, one data
		/// row per listed terminal, the stored sound data and the hidden EDIT_ROW column.
		/// BeginUpdate is paired with EndUpdate in the finally block, so repainting resumes even
		/// when an error is rethrown.
		/// </summary>
		private void InitializeGrid(SQLiteConnection SqlConn)
		{
			try
			{
				gdBase.BeginUpdate();
				gdBase.ScrollBars = ScrollBars.Both;
				gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
				gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;
				gdBase.Rows.Count = 4;
				gdBase.Rows.Fixed = 4;
				gdBase.Rows.Frozen = 0;
				gdBase.Cols.Count = 5;
				gdBase.Cols.Fixed = 0;
				gdBase.Cols.Frozen = 5;
				gdBase.MakeHeader();
				// The Code2 of the SI_USR_SOUND_SET header selects which header entries belong to
				// this screen in the loop below.
				string code = MainDataList.HeaderCaptions["SI_USR_SOUND_SET"].Code2;
				m_aryFullPathKey = new List<string>();
				string strSuffix = null;
				string strColName = null;
				string strDeviceType = null;
				// Digit count for the zero-filled slot suffixes used in column names (for example
				// _001). It is derived from the largest allowed slot number.
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				// The first page always covers slots 1 to 100.
				m_Start_Position = 1;
				m_End_Position = 100;
				foreach (string key in MainDataList.HeaderCaptions.Keys)
				{
					// A header entry passes this test only when it has the set's Code2, is
					// visible, and has the KeyName SI_USR_SOUND_SET_DELFLG. The block of four
					// hundred slot columns is added once for each entry that passes.
					if (!code.Equals(MainDataList.HeaderCaptions[key].Code2) || !MainDataList.HeaderStyles[key].Visible || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_NO") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_NAME") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_FNAME") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_FNAME_BTN") || !MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_DELFLG"))
					{
						continue;
					}
					// For display slot i, four columns are appended in a fixed order: NAME, FNAME,
					// FNAME_BTN and DELFLG. Each one is then filled by
					// AddCustomSoundDataFromString, which always works on the last column added.
					// Later code finds a slot's button at NAME+2 and its delete flag at NAME+3.
					for (int i = 1; i <= 100; i++)
					{
						strSuffix = "_" + SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits);
						strColName = "SI_USR_SOUND_SET_NAME" + strSuffix;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(strColName, "SI_USR_SOUND_SET_NAME", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							// The name and file-name cells are read-only; they change only through
							// the browse button or the Delete key.
							gdBase.Cols[strColName].AllowEditing = false;
						}
						strColName = "SI_USR_SOUND_SET_FNAME" + strSuffix;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(strColName, "SI_USR_SOUND_SET_FNAME", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							gdBase.Cols[strColName].AllowEditing = false;
						}
						// Records the FNAME column name for DuplicationCheck_BTN.
						m_aryFullPathKey.Add(strColName);
						strColName = "SI_USR_SOUND_SET_FNAME_BTN" + strSuffix;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(strColName, "SI_USR_SOUND_SET_FNAME_BTN", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							gdBase.Cols[strColName].AllowEditing = false;
						}
						strColName = "SI_USR_SOUND_SET_DELFLG" + strSuffix;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(strColName, "SI_USR_SOUND_SET_DELFLG", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
						}
					}
				}
				for (int j = 0; j < 4; j++)
				{
					gdBase.Rows[j].AllowMerging = true;
				}
				for (int k = gdBase.Cols.Fixed; k < gdBase.Cols.Count; k++)
				{
					gdBase.Cols[k].AllowMerging = true;
				}
				// Hides every column from index 405 onward, that is, everything past the first 400
				// slot columns after the five frozen ones.
				for (int l = gdBase.Cols.Frozen + 400; l < gdBase.Cols.Count; l++)
				{
					gdBase.Cols[l].Visible = false;
				}
				string[] aryNodeNo = MainDataList.TerminalBaseList.Keys.ToArray();
				TerminalBaseDataList terminalBaseDataList = null;
				int intRow = gdBase.Rows.Count;
				bool blnVisible = false;
				int intDispStart = 0;
				int intDispEnd = 0;
				// GetTermDispRowsIndex returns the index range into TerminalBaseList that is shown
				// on this screen. The end index is exclusive here.
				SSCommon.GetTermDispRowsIndex(ref intDispStart, ref intDispEnd);
				for (int m = intDispStart; m < intDispEnd; m++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[aryNodeNo[m]];
					strDeviceType = MainDataList.DeviceTypes[terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;
					// IXW-MA terminals get no row on this screen.
					if (strDeviceType.Equals("IXW-MA"))
					{
						continue;
					}
					gdBase.Rows.Add();
					intRow = gdBase.Rows.Count - 1;
					// MakeHeaderData fills the frozen columns of the new row from the terminal
					// data, including BI_NODE_NO, which later code uses to find the terminal's
					// records.
					gdBase.MakeHeaderData(intRow, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					// Sets the browse-button image and the editable or greyed background for every
					// slot cell of this row, based on the device type.
					DisplayAreaSettingClear(strDeviceType, intRow);
					if (gdBase.Rows[intRow].Visible)
					{
						blnVisible = true;
					}
					intRow++;
				}
				// Warns that no terminal is shown, unless the application is still opening.
				if (!blnVisible && !SSCommon.g_Opening)
				{
					SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
				}
				// Data rows start at row 4, right after the four fixed header rows.
				UserSoundsDataRead(SqlConn, 4);
				// EDIT_ROW is added last so that it sits after all slot columns. The four-column
				// stride used by the duplicate and save loops therefore starts cleanly at column
				// 5.
				gdBase.Cols.Add();
				gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
				gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			finally
			{
				gdBase.EndUpdate();
			}
		}

		/// <summary>
		/// Scrolls the grid so that the named column is leftmost. With a null or empty name, it
		/// uses the first visible column after the frozen ones, ignoring the last column.
		/// </summary>
		public void LinkMove(string strColName)
		{
			try
			{
				if (string.IsNullOrEmpty(strColName))
				{
					for (int i = gdBase.Cols.Frozen; i < gdBase.Cols.Count - 1; i++)
					{
						if (gdBase.Cols[i].Visible)
						{
							strColName = gdBase.Cols[i].Name;
							break;
						}
					}
				}
				gdBase.LeftCol = gdBase.Cols[strColName].Index;
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::strColName:this.gdBase.LeftCol=[" + strColName + ":" + gdBase.LeftCol + "]");
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reloads the current page, starting at the same first slot.
		/// </summary>
		public void DisplayMemory(SQLiteConnection SqlConn)
		{
			try
			{
				DisplayMemory(SqlConn, m_Start_Position);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Moves the page so that it covers 100 slots starting at intSoundNo, rebuilds the terminal
		/// rows, reloads stored sounds and scrolls to that slot. Pending edits are saved first when
		/// the global edit flag is set. blnMsg controls whether the parent's display-change message
		/// is shown.
		/// </summary>
		public void DisplayMemory(SQLiteConnection SqlConn, int intSoundNo, bool blnMsg = true)
		{
			try
			{
				int intDispStart = 0;
				int intDispEnd = 0;
				SSCommon.GetTermDispRowsIndex(ref intDispStart, ref intDispEnd);
				// Row count is the number of terminals in the display range plus the four header
				// rows. IXW-MA rows left unused are hidden further down.
				gdBase.Rows.Count = intDispEnd - intDispStart + 4;
				int intPageStart = 0;
				int intPageEnd = 0;
				int intTermStart = 0;
				int intTermEnd = 0;
				int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(maxInput);
				// Out-of-range slot numbers only raise a warning; the current page stays as it is.
				if (intSoundNo < 1 || maxInput < intSoundNo)
				{
					SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
					return;
				}
				m_Duplication_Flg = false;
				int intFirstDataRow = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
				string strColName = null;
				// A page always holds 100 slots, so near the end the start is pulled back. With
				// maxInput 250 and intSoundNo 200, 299 exceeds 250, so the page becomes 151 to 250
				// and the next button is disabled.
				intPageStart = intSoundNo;
				if (intSoundNo + 100 - 1 > maxInput)
				{
					intPageStart = maxInput - 100 + 1;
				}
				intPageEnd = intPageStart + 100 - 1;
				Parent parent = (Parent)ParentForm;
				if (intPageStart == 1)
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
				}
				else
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
				}
				if (intPageEnd == maxInput)
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
				}
				else
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
				}
				int intCol = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
				// The save must run before m_Start_Position changes, because DisplayAreaSave maps
				// display columns to absolute slots with the old start. Saving after the change
				// would write the edits to the wrong slots.
				if (SSCommon.g_EditFlag)
				{
					DisplayAreaSave(SqlConn);
				}
				m_Start_Position = intPageStart;
				m_End_Position = intPageEnd;
				parent.m_StartPosition = intPageStart;
				parent.m_EndPosition = intPageEnd;
				if (blnMsg)
				{
					parent.CreateDispChangeMessage();
				}
				gdBase.BeginUpdate();
				// Every data row is made visible first; the loop further down hides the rows that
				// no terminal fills.
				for (int i = 4; i < gdBase.Rows.Count; i++)
				{
					gdBase.Rows[i].Visible = true;
				}
				// For every display slot, header row 2 is set to the absolute slot number and all
				// data cells of its four columns are cleared. For example, with the page starting
				// at 151, the columns of display slot _001 show 151.
				for (int j = m_Start_Position; j <= m_Start_Position + 100 - 1; j++)
				{
					string strSlotNo = SSCommon.ZeroFillFormat(j, maximumNumberOfDisplayDigits);
					for (int k = 0; k < 4; k++)
					{
						gdBase.SetData(2, intCol + k, strSlotNo);
						for (int l = 4; l < gdBase.Rows.Count; l++)
						{
							gdBase.SetData(l, intCol + k, null);
						}
					}
					intCol += 4;
				}
				TerminalBaseDataList terminalBaseDataList = null;
				string key = null;
				string strDeviceType = null;
				SSCommon.GetTermDispRowsIndex(ref intTermStart, ref intTermEnd);
				int intSkipCnt = 0;
				int m = 4;
				// Grid row m maps to terminal list entry intTermStart + (m - 4), plus the IXW-MA entries
				// skipped so far. The loop stops at the list end or at the first station whose
				// CONS_NUMBER exceeds intTermEnd.
				while (m < gdBase.Rows.Count && MainDataList.TerminalBaseList.Count > intTermStart + m - 4 + intSkipCnt)
				{
					key = MainDataList.TerminalBaseList.ElementAt(intTermStart + m - 4 + intSkipCnt).Key;
					terminalBaseDataList = MainDataList.TerminalBaseList[key];
					strDeviceType = MainDataList.DeviceTypes[terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;
					if (strDeviceType.Equals("IXW-MA"))
					{
						intSkipCnt++;
						continue;
					}
					if (intTermEnd < SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]))
					{
						break;
					}
					gdBase.MakeHeaderData(m, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					DisplayAreaSettingClear(strDeviceType, m);
					m++;
				}
				// Rows left over after the last terminal are wiped and hidden, so no data from an
				// earlier page stays in them.
				if (m < gdBase.Rows.Count)
				{
					gdBase.GetCellRange(m, 0, gdBase.Rows.Count - 1, gdBase.Cols.Count - 1).Clear(ClearFlags.All);
				}
				for (; m < gdBase.Rows.Count; m++)
				{
					gdBase.Rows[m].Visible = false;
				}
				UserSoundsDataRead(SqlConn, intFirstDataRow);
				parent.EndDispChangeMessage();
				// Column names always run from 1 to 100 by position on the page. Absolute slot 200
				// on a page starting at 151 is column SI_USR_SOUND_SET_NAME_050.
				if (!m_Start_Position.Equals(1))
				{
					strColName = "SI_USR_SOUND_SET_NAME_" + SSCommon.ZeroFillFormat(intSoundNo - m_Start_Position + 1, maximumNumberOfDisplayDigits);
				}
				else
				{
					strColName = "SI_USR_SOUND_SET_NAME_" + SSCommon.ZeroFillFormat(intSoundNo, maximumNumberOfDisplayDigits);
				}
				gdBase.LeftCol = gdBase.Cols[strColName].Index;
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
		/// Returns false and puts the warning text in strMsg when the current page holds a
		/// duplicate name; otherwise it saves edited rows and returns true. DuplicationCheck
		/// recomputes the flag from this page alone, so a flag set earlier by another check is
		/// replaced here.
		/// </summary>
		public bool IsSaveSound(SQLiteConnection SqlConn, ref string strMsg)
		{
			bool result = false;
			try
			{
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::START ");
				DuplicationCheck();
				if (m_Duplication_Flg.Equals(true))
				{
					strMsg = MessageCommon.MsgWarUserSoundSelect;
					return false;
				}
				DisplayAreaSave(SqlConn);
				// Selects row 4, column 5, the first slot cell of the first terminal, and scrolls
				// it into view.
				gdBase.Select(4, 5, show: true);
				gdBase.Refresh();
				result = true;
				return result;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// Closes the message dialog, then aborts m_Thread if it is still running and clears the
		/// field. A ThreadStateException is only logged; any other exception is logged and
		/// rethrown.
		/// </summary>
		private void EndMsgForm()
		{
			try
			{
				SSCommon.MsgDialogEnd();
				if (m_Thread != null)
				{
					if (m_Thread.IsAlive)
					{
						m_Thread.IsBackground = true;
						m_Thread.Abort();
					}
					m_Thread = null;
				}
			}
			catch (ThreadStateException ex)
			{
				m_Thread = null;
				SSCommon.WriteLog("ThreadStateException::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + ex);
			}
			catch (Exception arg)
			{
				SSCommon.WriteLog("Exception::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::" + arg);
				throw;
			}
		}

		/// <summary>
		/// Loads each terminal's stored sounds into the rows from iRow down, stopping at the first
		/// row without a node number. Only records whose slot lies in
		/// m_Start_Position..m_End_Position are shown. Errors are reported and not rethrown.
		/// </summary>
		private void UserSoundsDataRead(SQLiteConnection SqlConn, int iRow)
		{
			try
			{
				gdBase.BeginUpdate();
				int[] aryKey = null;
				int intIdx = 0;
				string strNodeNo = string.Empty;
				string strSlotNo = string.Empty;
				string strName = string.Empty;
				string strFileName = string.Empty;
				string strDelFlg = string.Empty;
				Dictionary<int, List<string>> aryRet = null;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				for (int i = iRow; i < gdBase.Rows.Count; i++)
				{
					strNodeNo = SSCommon.TryParseString(gdBase.GetData(i, "BI_NODE_NO"));
					if (string.IsNullOrEmpty(strNodeNo))
					{
						break;
					}
					aryRet = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(SqlConn, strNodeNo, ref aryRet);
					aryKey = aryRet.Keys.ToArray();
					intIdx = 0;
					while (intIdx < aryKey.Length)
					{
						// Each record is a list of slot number, name, file name and delete flag,
						// in that order.
						strSlotNo = SSCommon.GetArrayItem(aryRet[aryKey[intIdx]], 0);
						if (m_Start_Position <= SSCommon.TryParseInt32(strSlotNo) && SSCommon.TryParseInt32(strSlotNo) <= m_End_Position)
						{
							strName = SSCommon.GetArrayItem(aryRet[aryKey[intIdx]], 1);
							strFileName = SSCommon.GetArrayItem(aryRet[aryKey[intIdx]], 2);
							strDelFlg = SSCommon.GetArrayItem(aryRet[aryKey[intIdx]], 3);
							if (!string.IsNullOrEmpty(strSlotNo))
							{
								// Converts the absolute slot to its display suffix: slot 175 on a
								// page starting at 151 goes to _025.
								if (!m_Start_Position.Equals(1))
								{
									strSlotNo = "_" + SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strSlotNo) - m_Start_Position + 1, maximumNumberOfDisplayDigits);
								}
								else
								{
									strSlotNo = "_" + SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strSlotNo), maximumNumberOfDisplayDigits);
								}
								gdBase.SetData(i, "SI_USR_SOUND_SET_NAME" + strSlotNo, strName);
								// The file-name cell is left blank and the stored file name is
								// kept in its UserData. A visible FNAME value therefore always
								// means a newly chosen file.
								gdBase.SetData(i, "SI_USR_SOUND_SET_FNAME" + strSlotNo, string.Empty);
								gdBase.SetUserData(i, "SI_USR_SOUND_SET_FNAME" + strSlotNo, strFileName);
								// A stored flag of "0" shows as unchecked; any other value shows
								// as checked.
								if (strDelFlg.Equals("0"))
								{
									gdBase.SetData(i, "SI_USR_SOUND_SET_DELFLG" + strSlotNo, false);
								}
								else
								{
									gdBase.SetData(i, "SI_USR_SOUND_SET_DELFLG" + strSlotNo, true);
								}
							}
						}
						intIdx++;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				gdBase.EndUpdate();
			}
		}

		/// <summary>
		/// Fills header rows 0 to 3 of the most recently added column from the header definition of
		/// strBaseXmlKeyName. Row 2 gets strConnectName, the slot number. It also names and sizes
		/// the column, and makes it a bool column for CHECKBOX controls or a string column
		/// otherwise.
		/// </summary>
		public void AddCustomSoundDataFromString(string strGridKeyName, string strBaseXmlKeyName, string strConnectName)
		{
			try
			{
				int index = 0;
				index = gdBase.Cols.Count - 1;
				gdBase.SetData(0, index, MainDataList.HeaderCaptions[strBaseXmlKeyName].Code1);
				gdBase.SetData(1, index, MainDataList.HeaderCaptions[strBaseXmlKeyName].Code2);
				gdBase.SetData(2, index, strConnectName);
				gdBase.SetData(3, index, MainDataList.HeaderCaptions[strBaseXmlKeyName].Code4);
				gdBase.Cols[index].Name = strGridKeyName;
				gdBase.Cols[index].Width = MainDataList.HeaderStyles[strBaseXmlKeyName].Width;
				switch (MainDataList.HeaderStyles[strBaseXmlKeyName].SetControl)
				{
				case "CHECKBOX":
					gdBase.Cols[index].DataType = typeof(bool);
					gdBase.Cols[index].ImageAlign = ImageAlignEnum.CenterCenter;
					break;
				default:
					gdBase.Cols[index].DataType = typeof(string);
					gdBase.Cols[index].TextAlignFixed = TextAlignEnum.LeftCenter;
					break;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Writes every row marked in EDIT_ROW back to that terminal's settings, one terminal at a
		/// time, and shows a progress count. Slots without a name on this page are left out;
		/// records for slots outside the page come unchanged from the database read.
		/// </summary>
		public void DisplayAreaSave(SQLiteConnection SqlConn)
		{
			try
			{
				TerminalDataList terminalDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string strNodeNo = string.Empty;
				string strName = string.Empty;
				string strFileName = string.Empty;
				string strSlotNo = string.Empty;
				int intRow = gdBase.Rows.Fixed;
				int intCol = 0;
				// Display slot j maps to absolute slot j + intOffset; on a page starting at 151, j
				// = 1 is slot 151.
				int intOffset = m_Start_Position - 1;
				int intSlot = 0;
				string strDelFlg = string.Empty;
				intRow = gdBase.Rows.Fixed;
				List<string> aryWriteNode = new List<string>();
				aryWriteNode.Add("SI");
				List<string> aryUpdateKey = new List<string>();
				aryUpdateKey.Add("SI_USR_SOUND_SET");
				Dictionary<int, List<string>> dicUserSound = null;
				string strCount = string.Empty;
				string strMsg = string.Empty;
				for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
				{
					// Progress text such as 0003/0012: the current data row out of all data rows,
					// each zero-filled to four digits.
					strCount = SSCommon.ZeroFillFormat(i - gdBase.Rows.Fixed + 1, 4) + "/" + SSCommon.ZeroFillFormat(gdBase.Rows.Count - gdBase.Rows.Fixed, 4);
					strMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
					// Invoke runs CountFormChg on the thread that owns this control.
					Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), strMsg);
					// Rows not marked in the hidden EDIT_ROW column are skipped. intRow advances with
					// i, so both always point at the same row.
					if (!SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						intRow++;
						continue;
					}
					// Slot columns start at 5, after the frozen header columns, and repeat every
					// 4: NAME at intCol, FNAME at +1, button at +2, DELFLG at +3.
					intCol = 5;
					strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));
					if (string.IsNullOrEmpty(strNodeNo))
					{
						break;
					}
					// The record set starts from what the database already holds, so slots on
					// other pages are written back unchanged.
					SSCommon.SettingDataInit(ref terminalDataList);
					dicUserSound = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(SqlConn, strNodeNo, ref dicUserSound);
					terminalDataList.UserSounds = dicUserSound;
					terminalBaseDataList = MainDataList.TerminalBaseList[strNodeNo];
					string strDeviceTypeKey = SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE");
					string keyName = MainDataList.DeviceTypes[strDeviceTypeKey].KeyName;
					// Devices without an SD card slot use the digit count for 100 slots; other
					// devices use the count for the configured maximum.
					int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits((!Device.HasSDCardSlot(keyName)) ? 100 : MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
					for (int j = 1; j <= 100; j++)
					{
						intSlot = j + intOffset;
						strName = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));
						if (string.IsNullOrEmpty(strName))
						{
							intCol += 4;
							continue;
						}
						strSlotNo = SSCommon.ZeroFillFormat(intSlot, maximumNumberOfDisplayDigits);
						string fullName = SSCommon.TryParseString(gdBase.GetData(intRow, intCol + 1));
						// When the FNAME cell is blank, or names a file that does not exist, the
						// file name stored in UserData at load time is kept.
						if (string.IsNullOrEmpty(fullName) || !File.Exists(fullName))
						{
							strFileName = SSCommon.TryParseString(gdBase.GetUserData(intRow, intCol + 1));
						}
						else
						{
							strFileName = Path.GetFileName(fullName);
						}
						if (gdBase.GetCellCheck(intRow, intCol + 3) == CheckEnum.Checked)
						{
							strDelFlg = "1";
						}
						else
						{
							strDelFlg = "0";
						}
						List<string> aryRecord = new List<string>();
						aryRecord.Add(strSlotNo);
						aryRecord.Add(strName);
						aryRecord.Add(strFileName);
						aryRecord.Add(strDelFlg);
						// The page's record replaces any stored record for the same absolute slot,
						// or is added when there is none.
						if (!terminalDataList.UserSounds.ContainsKey(intSlot))
						{
							terminalDataList.UserSounds.Add(intSlot, aryRecord);
						}
						else
						{
							terminalDataList.UserSounds[intSlot] = aryRecord;
						}
						// After saving, the cell is reset to the loaded state, with blank text and
						// the file name in UserData, so a later save does not copy it again.
						gdBase.SetData(intRow, intCol + 1, string.Empty);
						gdBase.SetUserData(intRow, intCol + 1, strFileName);
						// Only a path chosen in this session leads to a copy of the sound file
						// into the Setting folder under the load directory.
						if (!string.IsNullOrEmpty(fullName))
						{
							SSCommon.TDataAdd(ref terminalDataList, "SoundDirectory", SSCommon.g_LoadSystemDirectry + "\\Setting");
							SSCommon.CopySoundFile(terminalDataList, terminalBaseDataList, fullName);
						}
						intCol += 4;
					}
					SSCommon.ReadWriteSettingFile(SqlConn, strNodeNo, terminalDataList, terminalBaseDataList, aryWriteNode, aryUpdateKey);
					intRow++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Styles all 100 slot cells of one row. The browse button and delete flag are editable
		/// when the device has an SD card slot or the absolute slot is 100 or lower. Otherwise the
		/// button image is removed and both cells are greyed. For example, on a page starting at
		/// 101, a device without an SD slot gets every slot greyed.
		/// </summary>
		public void DisplayAreaSettingClear(string strStationType, int intRowCnt)
		{
			try
			{
				string strSuffix = null;
				string strColName = null;
				int intSlot = m_Start_Position;
				int index = 0;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				for (int i = 1; i <= 100; i++)
				{
					strSuffix = "_" + SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits);
					strColName = "SI_USR_SOUND_SET_NAME" + strSuffix;
					index = gdBase.Cols[strColName].Index;
					if (Device.HasSDCardSlot(strStationType))
					{
						gdBase.SetCellImage(intRowCnt, index + 2, SSCommon.g_ImgReferButton);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else if (intSlot <= 100)
					{
						gdBase.SetCellImage(intRowCnt, index + 2, SSCommon.g_ImgReferButton);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						gdBase.SetCellImage(intRowCnt, index + 2, null);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// The name and file-name cells always start in the title color. KeyDown and
					// the save path use that color to tell untouched cells from edited ones.
					gdBase.GetCellRange(intRowCnt, index).StyleNew.BackColor = SSConst.m_TitleGridColor;
					gdBase.GetCellRange(intRowCnt, index + 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
					intSlot++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns false when strSearchName already appears for this terminal. The names searched
		/// are stored names with a file name in slots outside the current page, plus every name on
		/// the current page except the column strFileKey, which is the slot being set.
		/// </summary>
		public bool DuplicationCheck_BTN(SQLiteConnection SqlConn, int iRow, string strSearchName, string strFileKey)
		{
			bool result = true;
			try
			{
				List<string> aryNames = new List<string>();
				string strNodeNo = string.Empty;
				string strName = string.Empty;
				string strSlotNo = string.Empty;
				Dictionary<int, List<string>> aryRet = new Dictionary<int, List<string>>();
				aryNames.Clear();
				strNodeNo = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
				SSCommon.DBUserSoundDataRead(SqlConn, strNodeNo, ref aryRet);
				foreach (int key in aryRet.Keys)
				{
					strSlotNo = SSCommon.GetArrayItem(aryRet[key], 0);
					// Records inside the page are skipped here because their current values come
					// from the grid below.
					if (m_Start_Position > SSCommon.TryParseInt32(strSlotNo) || SSCommon.TryParseInt32(strSlotNo) > m_End_Position)
					{
						strName = SSCommon.GetArrayItem(aryRet[key], 1);
						if (!string.IsNullOrEmpty(SSCommon.GetArrayItem(aryRet[key], 2)) && !aryNames.Contains(strName))
						{
							aryNames.Add(strName);
						}
					}
				}
				for (int i = 0; i < m_aryFullPathKey.Count; i++)
				{
					// The column just before each FNAME column is that slot's NAME column; the
					// slot being checked is excluded so it does not match itself.
					if (!(strFileKey == gdBase.Cols[gdBase.Cols[m_aryFullPathKey[i]].Index - 1].Name))
					{
						strName = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[m_aryFullPathKey[i]].Index - 1));
						if (!string.IsNullOrEmpty(strName))
						{
							aryNames.Add(strName);
						}
					}
				}
				if (aryNames.Contains(strSearchName))
				{
					result = false;
				}
				return result;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Moves back one page after the parent's PrepareChgDsp allows it. A page starting at 151
		/// goes to 51; any start of 100 or less goes to 1.
		/// </summary>
		public void ColPrev(SQLiteConnection SqlConn)
		{
			try
			{
				if (((Parent)ParentForm).PrepareChgDsp(SqlConn))
				{
					if (m_Start_Position > 100)
					{
						DisplayMemory(SqlConn, m_Start_Position - 100);
					}
					else
					{
						DisplayMemory(SqlConn, 1);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Moves forward one page after the parent's PrepareChgDsp allows it, clamped so that the
		/// page ends at maxInput. With maxInput 250, a start of 151 stays at 151, and a start of 51
		/// goes to 151.
		/// </summary>
		public void ColNext(SQLiteConnection SqlConn)
		{
			try
			{
				if (((Parent)ParentForm).PrepareChgDsp(SqlConn))
				{
					int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
					if (m_Start_Position + 100 > maxInput)
					{
						DisplayMemory(SqlConn, maxInput - 100 + 1);
					}
					else
					{
						DisplayMemory(SqlConn, m_Start_Position + 100);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Jumps to slot intSoundNo. Inside the current page it only scrolls; otherwise it loads a
		/// new page through DisplayMemory, clamped to end at maxInput. Errors are shown and not
		/// rethrown.
		/// </summary>
		public void ColDisp(SQLiteConnection SqlConn, int intSoundNo)
		{
			Parent parent = (Parent)ParentForm;
			try
			{
				int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
				if (intSoundNo < 1 || maxInput < intSoundNo)
				{
					SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
				}
				else if (m_Start_Position <= intSoundNo && intSoundNo <= m_End_Position)
				{
					int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
					string strDispNo = SSCommon.ZeroFillFormat(intSoundNo - m_Start_Position + 1, maximumNumberOfDisplayDigits);
					string name = "SI_USR_SOUND_SET_NAME_" + strDispNo;
					gdBase.LeftCol = gdBase.Cols[name].Index;
				}
				else if (parent.PrepareChgDsp(SqlConn))
				{
					if (intSoundNo + 100 > maxInput)
					{
						DisplayMemory(SqlConn, maxInput - 100 + 1);
					}
					else
					{
						DisplayMemory(SqlConn, intSoundNo);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Checks the slot column strLeftKey on each given row against the terminal's other names,
		/// colors the name and file cells with the error color where a duplicate is found, and sets
		/// m_Duplication_Flg. It never clears the flag. It opens its own database connection and
		/// closes it in finally.
		/// </summary>
		public void IsInputCheck(List<int> aryRows, string strLeftKey)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				sQLiteConnection = SQLCommon.ROpenDataBese();
				bool blnDuplicate = false;
				gdBase.LeftCol = gdBase.Cols[strLeftKey].Index;
				for (int i = 0; i < aryRows.Count; i++)
				{
					if (!DuplicationCheck_BTN(sQLiteConnection, aryRows[i], SSCommon.TryParseString(gdBase.GetData(aryRows[i], strLeftKey)), strLeftKey))
					{
						gdBase.GetCellRange(aryRows[i], gdBase.Cols[strLeftKey].Index).StyleNew.BackColor = SSConst.m_ColorErr;
						gdBase.GetCellRange(aryRows[i], gdBase.Cols[strLeftKey].Index + 1).StyleNew.BackColor = SSConst.m_ColorErr;
						blnDuplicate = true;
					}
				}
				if (blnDuplicate)
				{
					SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundSelect);
					m_Duplication_Flg = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SQLCommon.CloseDataBese(ref sQLiteConnection);
			}
		}

		/// <summary>
		/// Within each edited row, compares every non-empty NAME cell with the NAME cells of later
		/// slots in the same row, stepping four columns at a time from column 5. The first match
		/// sets m_Duplication_Flg and returns; otherwise the flag ends false. Only the current page
		/// is compared.
		/// </summary>
		public void DuplicationCheck()
		{
			try
			{
				for (int i = 4; i < gdBase.Rows.Count; i++)
				{
					if (SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						for (int j = 5; j < gdBase.Cols.Count - 4; j += 4)
						{
							string strName = SSCommon.TryParseString(gdBase.GetData(i, j));
							if (string.IsNullOrEmpty(strName))
							{
								continue;
							}
							for (int k = j + 4; k < gdBase.Cols.Count; k += 4)
							{
								string strOtherName = SSCommon.TryParseString(gdBase.GetData(i, k));
								if (strName.Equals(strOtherName))
								{
									m_Duplication_Flg = true;
									return;
								}
							}
						}
					}
				}
				m_Duplication_Flg = false;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Marks a checked or unchecked delete flag as an edit: the cell takes the editing color
		/// and the row is flagged in EDIT_ROW.
		/// </summary>
		private void gdBase_CellChecked(object sender, RowColEventArgs e)
		{
			try
			{
				int intRow = e.Row;
				int intCol = e.Col;
				gdBase.GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEditing;
				gdBase.SetData(intRow, "EDIT_ROW", true);
				SSCommon.g_CheckClick = true;
				SSCommon.g_EditFlag = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Handles a left click on an enabled browse button in a data row. It asks for a .wav file,
		/// checks its format and size for the terminal's device type, and checks its base name as a
		/// sound name. It then puts the name and full path in the slot, with the editing color or
		/// the error color when the name is a duplicate.
		/// </summary>
		private void gdBase_MouseClick(object sender, MouseEventArgs e)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				// The node number comes from the grid's current row and later selects the device
				// type used for the WAV check.
				string strGetNodeNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
				HitTestInfo hitTestInfo = gdBase.HitTest(e.X, e.Y);
				if (hitTestInfo.Column == -1 || hitTestInfo.Row == -1)
				{
					return;
				}
				if (e.Button != MouseButtons.Left)
				{
					return;
				}
				int intSlot = 1;
				bool blnButton = false;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				// Walks the slot numbers until the clicked column matches a slot's button column,
				// leaving intSlot as that display slot. Header rows and grayed button cells leave blnButton
				// false.
				for (int i = gdBase.Cols.Frozen; i < gdBase.Cols.Count; i++)
				{
					CellRange cellRange = gdBase.GetCellRange(hitTestInfo.Row, hitTestInfo.Column);
					CellStyle styleDisplay = cellRange.StyleDisplay;
					if (gdBase.Cols[hitTestInfo.Column].Name.Equals("SI_USR_SOUND_SET_FNAME_BTN_" + SSCommon.ZeroFillFormat(intSlot, maximumNumberOfDisplayDigits)))
					{
						if (styleDisplay.BackColor == SSConst.m_ColorUnEditable)
						{
							blnButton = false;
						}
						else if (hitTestInfo.Row >= 4)
						{
							blnButton = true;
							break;
						}
					}
					intSlot++;
				}
				if (!blnButton)
				{
					return;
				}
				gdBase.Select(hitTestInfo.Row, hitTestInfo.Column);
				sQLiteConnection = SQLCommon.ROpenDataBese();
				string titleName = SSConstLanguage.LanguageData.DlgTitleSoundSelect;
				string strFilter = SSConstLanguage.LanguageData.DlgFilterWavSelectDialog;
				string fileName = string.Empty;
				string strInitialDir = MainDataList.SupportData.BefSoundDirectory;
				bool blnRestoreDirectry = true;
				string strExtension = ".wav";
				if (SSCommon.DispOpenFileDialog(titleName, strFilter, strInitialDir, ref fileName, blnRestoreDirectry, strExtension) != DialogResult.OK)
				{
					return;
				}
				// The chosen folder is saved in the support settings and becomes the start folder
				// of the next dialog.
				MainDataList.SupportData.BefSoundDirectory = Path.GetDirectoryName(fileName);
				SSCommon.WriteSupportSoftSettingFile();
				string strDeviceTypeKey = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strGetNodeNumber], "BI_DEVICE_TYPE");
				string keyName = MainDataList.DeviceTypes[strDeviceTypeKey].KeyName;
				bool isOverSize = false;
				if (!SSCommon.WavFileCheck(fileName, keyName, ref isOverSize))
				{
					SSCommon.MessageWarning(isOverSize ? MessageCommon.MsgWarUserSoundVolumeNg : MessageCommon.MsgWarUserSoundFormatNg);
					return;
				}
				string strSlotNo = SSCommon.ZeroFillFormat(intSlot, maximumNumberOfDisplayDigits);
				string strName = fileName;
				string strNameKey = "SI_USR_SOUND_SET_NAME_" + strSlotNo;
				string strFNameKey = "SI_USR_SOUND_SET_FNAME_" + strSlotNo;
				ErrChkCommon errChkCommon = new ErrChkCommon();
				// The sound name is the file name without folder or extension; C:\x\Door.wav gives
				// Door.
				strName = Path.GetFileNameWithoutExtension(strName);
				string strErrMsg = errChkCommon.IsUnjustString(strName);
				if (!string.IsNullOrEmpty(strErrMsg))
				{
					SSCommon.MessageWarning(strErrMsg);
					return;
				}
				if (!errChkCommon.IsInputItem("SI_USR_SOUND_SET_NAME", strName))
				{
					SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundFormatNg);
					return;
				}
				// Both cells are cleared before the duplicate check.
				gdBase.SetData(gdBase.Row, strNameKey, null);
				gdBase.SetData(gdBase.Row, strFNameKey, null);
				if (DuplicationCheck_BTN(sQLiteConnection, gdBase.Row, strName, strNameKey))
				{
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[strNameKey].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[strFNameKey].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					gdBase.SetData(gdBase.Row, strNameKey, strName);
					// The FNAME cell gets the full path. DisplayAreaSave treats text in this cell
					// as a new file to copy.
					gdBase.SetData(gdBase.Row, strFNameKey, fileName);
					DuplicationCheck();
				}
				else
				{
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[strNameKey].Index).StyleNew.BackColor = SSConst.m_ColorErr;
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[strFNameKey].Index).StyleNew.BackColor = SSConst.m_ColorErr;
					gdBase.SetData(gdBase.Row, strNameKey, strName);
					gdBase.SetData(gdBase.Row, strFNameKey, fileName);
					SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundSelect);
					m_Duplication_Flg = true;
				}
				// Both outcomes mark the row as edited, so a save will be tried later. IsSaveSound
				// then blocks it while a duplicate remains.
				gdBase.SetData(gdBase.Row, "EDIT_ROW", true);
				SSCommon.g_EditFlag = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SQLCommon.CloseDataBese(ref sQLiteConnection);
			}
		}

		/// <summary>
		/// On Delete, clears NAME and FNAME pairs that were changed since loading and puts back the
		/// stored name for those slots. It then recomputes each row's EDIT_ROW mark and the global
		/// edit flag. Other keys only normalize the selection bounds before returning.
		/// </summary>
		private void gdBase_KeyDown(object sender, KeyEventArgs e)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				int intTopRow = gdBase.Row;
				int intLeftCol = gdBase.Col;
				int intBottomRow = gdBase.RowSel;
				int intRightCol = gdBase.ColSel;
				// Row and RowSel, and Col and ColSel, can be in either order depending on the drag
				// direction; swapping gives top-left and bottom-right bounds.
				if (intTopRow > intBottomRow)
				{
					int intSwap = intTopRow;
					intTopRow = intBottomRow;
					intBottomRow = intSwap;
				}
				if (intLeftCol > intRightCol)
				{
					int intSwap = intLeftCol;
					intLeftCol = intRightCol;
					intRightCol = intSwap;
				}
				if (e.KeyCode != Keys.Delete)
				{
					return;
				}
				e.Handled = true;
				SSCommon.g_EditFlag = true;
				string strKeyName = string.Empty;
				bool blnCleared = false;
				for (int i = intTopRow; i <= intBottomRow; i++)
				{
					for (int j = intLeftCol; j <= intRightCol; j++)
					{
						// Text before the last underscore is the column's key.
						// SI_USR_SOUND_SET_FNAME_BTN_001 yields SI_USR_SOUND_SET_FNAME_BTN, so
						// button and delete-flag columns match no case below.
						int intPos = gdBase.Cols[j].Name.LastIndexOf("_");
						if (intPos <= 0)
						{
							continue;
						}
						strKeyName = gdBase.Cols[j].Name.Substring(0, intPos);
						switch (strKeyName)
						{
						case "SI_USR_SOUND_SET_NAME":
							// Only cells in the editing or error color are cleared, since
							// untouched cells keep the title color and greyed cells are not
							// editable. Each pair goes back to the title color.
							if (gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_ColorUnEditable && gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_TitleGridColor)
							{
								gdBase.SetData(i, j, string.Empty);
								gdBase.SetData(i, j + 1, string.Empty);
								gdBase.GetCellRange(i, j).StyleNew.BackColor = SSConst.m_TitleGridColor;
								gdBase.GetCellRange(i, j + 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
								blnCleared = true;
							}
							break;
						case "SI_USR_SOUND_SET_FNAME":
							if (gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_ColorUnEditable && gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_TitleGridColor)
							{
								gdBase.SetData(i, j, string.Empty);
								gdBase.SetData(i, j - 1, string.Empty);
								gdBase.GetCellRange(i, j).StyleNew.BackColor = SSConst.m_TitleGridColor;
								gdBase.GetCellRange(i, j - 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
								blnCleared = true;
							}
							break;
						}
					}
				}
				if (!blnCleared)
				{
					return;
				}
				string strNodeNo = string.Empty;
				sQLiteConnection = SQLCommon.ROpenDataBese();
				string strSlotNo = string.Empty;
				string strName = string.Empty;
				int intSlot = 0;
				bool blnEdited = false;
				Dictionary<int, List<string>> aryRet = null;
				for (int k = intTopRow; k <= intBottomRow; k++)
				{
					strNodeNo = SSCommon.TryParseString(gdBase.GetData(k, "BI_NODE_NO"));
					aryRet = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(sQLiteConnection, strNodeNo, ref aryRet);
					if (aryRet.Count <= 0)
					{
						continue;
					}
					for (int l = intLeftCol; l <= intRightCol; l++)
					{
						int intPos = gdBase.Cols[l].Name.LastIndexOf("_");
						if (intPos > 0)
						{
							strKeyName = gdBase.Cols[l].Name.Substring(0, intPos);
							SSCommon.IsSameKeyCheck(gdBase.Cols[l].Name, strKeyName + "_", ref strSlotNo);
							// The column's slot suffix is turned back into an absolute slot:
							// suffix 050 on a page starting at 151 gives slot 200.
							intSlot = SSCommon.TryParseInt32(strSlotNo) + m_Start_Position - 1;
							if (strKeyName == "SI_USR_SOUND_SET_NAME" || strKeyName == "SI_USR_SOUND_SET_FNAME")
							{
								if (aryRet.ContainsKey(intSlot))
								{
									strName = SSCommon.GetArrayItem(aryRet[intSlot], 1);
									// Only the stored name is restored. The FNAME cell stays blank
									// while its UserData still holds the loaded file name.
									gdBase.SetData(k, "SI_USR_SOUND_SET_NAME_" + strSlotNo, strName);
								}
							}
						}
					}
					// A row stays marked as edited while any of its name, file or delete-flag
					// cells still has the editing or error color.
					blnEdited = false;
					for (int m = gdBase.Cols.Frozen; m < gdBase.Cols.Count; m++)
					{
						int intPos = gdBase.Cols[m].Name.LastIndexOf("_");
						if (intPos <= 0)
						{
							continue;
						}
						strKeyName = gdBase.Cols[m].Name.Substring(0, intPos);
						if (strKeyName == "SI_USR_SOUND_SET_NAME" || strKeyName == "SI_USR_SOUND_SET_FNAME" || strKeyName == "SI_USR_SOUND_SET_DELFLG")
						{
							if (gdBase.GetCellRange(k, m).StyleNew.BackColor == SSConst.m_ColorEditing || gdBase.GetCellRange(k, m).StyleNew.BackColor == SSConst.m_ColorErr)
							{
								blnEdited = true;
							}
						}
						if (blnEdited)
						{
							break;
						}
					}
					if (!blnEdited)
					{
						gdBase.SetData(k, "EDIT_ROW", false);
					}
				}
				// The global edit flag is set again only when some visible row is still marked in
				// EDIT_ROW.
				SSCommon.g_EditFlag = false;
				for (int n = gdBase.Rows.Frozen; n < gdBase.Rows.Count; n++)
				{
					if (gdBase.Rows[n].Visible && SSCommon.TryParseBoolean(gdBase.GetData(n, "EDIT_ROW")))
					{
						SSCommon.g_EditFlag = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				SQLCommon.CloseDataBese(ref sQLiteConnection);
			}
		}

		/// <summary>
		/// Publishes the selected row's node number globally, or an empty string for header rows,
		/// and has the parent form update its device-type label.
		/// </summary>
		private void gdBase_SelChange(object sender, EventArgs e)
		{
			try
			{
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. InitializeGrid later replaces the row counts, fixed rows and scroll
		/// bars set here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ListUserSound));
			gdBase = new BaseGrid();
			lblInputRequired = new Label();
			((ISupportInitialize)gdBase).BeginInit();
			SuspendLayout();
			gdBase.AllowDragging = AllowDraggingEnum.None;
			gdBase.AllowMerging = AllowMergingEnum.Custom;
			gdBase.AutoClipboard = true;
			gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
			gdBase.Dock = DockStyle.Fill;
			gdBase.KeyActionTab = KeyActionEnum.MoveAcrossOut;
			gdBase.Location = new Point(0, 0);
			gdBase.Name = "gdBase";
			gdBase.Rows.Count = 5;
			gdBase.Rows.DefaultSize = 18;
			gdBase.Rows.Fixed = 5;
			gdBase.ScrollBars = ScrollBars.Vertical;
			gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
			gdBase.Size = new Size(1029, 670);
			gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
			gdBase.TabIndex = 1;
			lblInputRequired.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblInputRequired.AutoSize = true;
			lblInputRequired.BackColor = Color.Transparent;
			lblInputRequired.ForeColor = Color.Red;
			lblInputRequired.Location = new Point(388, 9);
			lblInputRequired.Name = "lblInputRequired";
			lblInputRequired.Size = new Size(35, 12);
			lblInputRequired.TabIndex = 0;
			lblInputRequired.Text = "label1";
			AutoScaleMode = AutoScaleMode.None;
			BackColor = SystemColors.Info;
			ClientSize = new Size(1029, 670);
			Controls.Add(lblInputRequired);
			Controls.Add(gdBase);
			Name = "ListUserSound";
			Text = "ListUserSound";
			((ISupportInitialize)gdBase).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
