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
	/// <summary>
	/// Child screen with one row per station and a page of 100 sound slots, each shown as a
	/// 4-column group.
	/// </summary>
	public class ListUserSound : ChildDisplay
	{
		private delegate void EndMsgFormDelegate();

		private int m_Start_Position;

		private int m_End_Position;

		private Thread m_Thread;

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

		private bool m_Duplication_Flg;

		private const int MAX_FILE_SIZE = 127;

		private IContainer components;

		private Label lblInputRequired;

		public BaseGrid gdBase;

		public ListUserSound(SQLiteConnection SqlConn)
		{
			try
			{
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::START:");
				InitializeComponent();
				InitializeGrid(SqlConn);
				gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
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
				lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
				gdBase.SetColsTextAlign();
				SSCommon.SetControlText(base.Controls, Name);
				_ = Environment.WorkingSet;
				base.Load += ListUserSound_Load;
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void ListUserSound_Load(object sender, EventArgs e)
		{
			try
			{
				// The first page starts at slot 1, so the previous-page button starts disabled,
				// and the parent receives the page range.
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
				string code = MainDataList.HeaderCaptions["SI_USR_SOUND_SET"].Code2;
				m_aryFullPathKey = new List<string>();
				string text = null;
				string text2 = null;
				string text3 = null;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				m_Start_Position = 1;
				m_End_Position = 100;
				foreach (string key in MainDataList.HeaderCaptions.Keys)
				{
					// Only the visible SI_USR_SOUND_SET_DELFLG caption of the same group passes
					// this filter, so the 400 slot columns are built exactly once. If that caption
					// is hidden, no slot columns exist.
					if (!code.Equals(MainDataList.HeaderCaptions[key].Code2) || !MainDataList.HeaderStyles[key].Visible || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_NO") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_NAME") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_FNAME") || MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_FNAME_BTN") || !MainDataList.HeaderCaptions[key].KeyName.Equals("SI_USR_SOUND_SET_DELFLG"))
					{
						continue;
					}
					for (int i = 1; i <= 100; i++)
					{
						text = "_" + SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits);
						text2 = "SI_USR_SOUND_SET_NAME" + text;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(text2, "SI_USR_SOUND_SET_NAME", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							gdBase.Cols[text2].AllowEditing = false;
						}
						text2 = "SI_USR_SOUND_SET_FNAME" + text;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(text2, "SI_USR_SOUND_SET_FNAME", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							gdBase.Cols[text2].AllowEditing = false;
						}
						// Keeps the FNAME column names. DuplicationCheck_BTN reads the NAME column
						// just left of each one.
						m_aryFullPathKey.Add(text2);
						text2 = "SI_USR_SOUND_SET_FNAME_BTN" + text;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(text2, "SI_USR_SOUND_SET_FNAME_BTN", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
							gdBase.Cols[text2].AllowEditing = false;
						}
						text2 = "SI_USR_SOUND_SET_DELFLG" + text;
						gdBase.Cols.Add();
						if (i <= 100)
						{
							AddCustomSoundDataFromString(text2, "SI_USR_SOUND_SET_DELFLG", SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits));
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
				for (int l = gdBase.Cols.Frozen + 400; l < gdBase.Cols.Count; l++)
				{
					gdBase.Cols[l].Visible = false;
				}
				string[] array = MainDataList.TerminalBaseList.Keys.ToArray();
				TerminalBaseDataList terminalBaseDataList = null;
				int count = gdBase.Rows.Count;
				bool flag = false;
				int row = 0;
				int row2 = 0;
				SSCommon.GetTermDispRowsIndex(ref row, ref row2);
				for (int m = row; m < row2; m++)
				{
					terminalBaseDataList = MainDataList.TerminalBaseList[array[m]];
					text3 = MainDataList.DeviceTypes[terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;
					// IXW-MA stations get no row. DisplayMemory skips them the same way, so both
					// places must change together.
					if (text3.Equals("IXW-MA"))
					{
						continue;
					}
					gdBase.Rows.Add();
					count = gdBase.Rows.Count - 1;
					gdBase.MakeHeaderData(count, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					DisplayAreaSettingClear(text3, count);
					if (gdBase.Rows[count].Visible)
					{
						flag = true;
					}
					count++;
				}
				// Warns when no station row is visible, except while the application is opening.
				if (!flag && !SSCommon.g_Opening)
				{
					SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
				}
				// Reads stored sounds starting at row 4, the first data row.
				UserSoundsDataRead(SqlConn, 4);
				// EDIT_ROW is added after all slot columns so slot columns stay at 5 + 4 × (slot -
				// 1). DuplicationCheck's bound of Cols.Count - 4 relies on it being last.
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

		public void LinkMove(string strColName)
		{
			try
			{
				if (string.IsNullOrEmpty(strColName))
				{
					// With no column name given, scrolls to the first visible slot column; the
					// last column, EDIT_ROW, is never chosen.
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

		public void DisplayMemory(SQLiteConnection SqlConn, int soundintvalue, bool blnMsg = true)
		{
			try
			{
				int row = 0;
				int row2 = 0;
				SSCommon.GetTermDispRowsIndex(ref row, ref row2);
				// One row per station in the display range, plus the 4 header rows.
				gdBase.Rows.Count = row2 - row + 4;
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(maxInput);
				if (soundintvalue < 1 || maxInput < soundintvalue)
				{
					SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
					return;
				}
				m_Duplication_Flg = false;
				int num5 = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
				string text3 = null;
				num = soundintvalue;
				// Clamps the 100-slot page so it ends at MaxInput. With MaxInput 1000 and a
				// request for 950, the page becomes 901..1000. This relies on MaxInput being at
				// least 100; a smaller value would put the start below 1.
				if (soundintvalue + 100 - 1 > maxInput)
				{
					num = maxInput - 100 + 1;
				}
				num2 = num + 100 - 1;
				Parent parent = (Parent)ParentForm;
				if (num == 1)
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
				}
				else
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
				}
				if (num2 == maxInput)
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
				}
				else
				{
					parent.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
				}
				int num6 = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
				if (SSCommon.g_EditFlag)
				{
					// Saves pending edits before m_Start_Position changes. DisplayAreaSave maps
					// each display column to an absolute slot using the current start, so saving
					// after the move would write this page's names into the new page's slots.
					DisplayAreaSave(SqlConn);
				}
				m_Start_Position = num;
				m_End_Position = num2;
				parent.m_StartPosition = num;
				parent.m_EndPosition = num2;
				if (blnMsg)
				{
					parent.CreateDispChangeMessage();
				}
				gdBase.BeginUpdate();
				for (int i = 4; i < gdBase.Rows.Count; i++)
				{
					gdBase.Rows[i].Visible = true;
				}
				for (int j = m_Start_Position; j <= m_Start_Position + 100 - 1; j++)
				{
					string text = SSCommon.ZeroFillFormat(j, maximumNumberOfDisplayDigits);
					for (int k = 0; k < 4; k++)
					{
						// Header row 2 shows the absolute slot number of each column group. The
						// page's data cells are emptied before the stations are reloaded.
						gdBase.SetData(2, num6 + k, text);
						for (int l = 4; l < gdBase.Rows.Count; l++)
						{
							gdBase.SetData(l, num6 + k, null);
						}
					}
					num6 += 4;
				}
				TerminalBaseDataList terminalBaseDataList = null;
				string key = null;
				string text2 = null;
				SSCommon.GetTermDispRowsIndex(ref num3, ref num4);
				int num7 = 0;
				int m = 4;
				// Grid row m maps to terminal list entry num3 + (m - 4), plus the IXW-MA entries
				// skipped so far. The loop stops at the list end or at the first station whose
				// CONS_NUMBER exceeds num4.
				while (m < gdBase.Rows.Count && MainDataList.TerminalBaseList.Count > num3 + m - 4 + num7)
				{
					key = MainDataList.TerminalBaseList.ElementAt(num3 + m - 4 + num7).Key;
					terminalBaseDataList = MainDataList.TerminalBaseList[key];
					text2 = MainDataList.DeviceTypes[terminalBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;
					if (text2.Equals("IXW-MA"))
					{
						num7++;
						continue;
					}
					if (num4 < SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]))
					{
						break;
					}
					gdBase.MakeHeaderData(m, terminalBaseDataList, SSCommon.TryParseInt32(terminalBaseDataList.TerminalData["CONS_NUMBER"]));
					DisplayAreaSettingClear(text2, m);
					m++;
				}
				// Rows the loop did not fill, because IXW-MA stations were skipped or the
				// CONS_NUMBER stop was hit, are cleared and hidden.
				if (m < gdBase.Rows.Count)
				{
					gdBase.GetCellRange(m, 0, gdBase.Rows.Count - 1, gdBase.Cols.Count - 1).Clear(ClearFlags.All);
				}
				for (; m < gdBase.Rows.Count; m++)
				{
					gdBase.Rows[m].Visible = false;
				}
				UserSoundsDataRead(SqlConn, num5);
				parent.EndDispChangeMessage();
				if (!m_Start_Position.Equals(1))
				{
					// Column names carry the position within the page, not the slot number. With
					// the page at 901..1000, slot 950 is the NAME column with suffix 50,
					// zero-filled.
					text3 = "SI_USR_SOUND_SET_NAME_" + SSCommon.ZeroFillFormat(soundintvalue - m_Start_Position + 1, maximumNumberOfDisplayDigits);
				}
				else
				{
					text3 = "SI_USR_SOUND_SET_NAME_" + SSCommon.ZeroFillFormat(soundintvalue, maximumNumberOfDisplayDigits);
				}
				gdBase.LeftCol = gdBase.Cols[text3].Index;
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

		public bool IsSaveSound(SQLiteConnection SqlConn, ref string strMsg)
		{
			bool result = false;
			try
			{
				SSCommon.WriteLog("Debug::ListUserSound::" + MethodBase.GetCurrentMethod().Name + "::START ");
				_ = string.Empty;
				DuplicationCheck();
				// A duplicate blocks the save; the message is returned to the caller instead of
				// being shown.
				if (m_Duplication_Flg.Equals(true))
				{
					strMsg = MessageCommon.MsgWarUserSoundSelect;
					return false;
				}
				DisplayAreaSave(SqlConn);
				// Moves the selection to the first data cell, row 4, column 5, after saving.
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
		/// Closes the message dialog and aborts the worker thread if it is still running. A
		/// ThreadStateException from a thread that ended meanwhile is logged and not rethrown.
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
		/// Fills rows from iRow down to the first empty node number, taking only records whose slot
		/// lies in the current page.
		/// </summary>
		private void UserSoundsDataRead(SQLiteConnection SqlConn, int iRow)
		{
			try
			{
				gdBase.BeginUpdate();
				int[] array = null;
				int num = 0;
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				Dictionary<int, List<string>> aryRet = null;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				for (int i = iRow; i < gdBase.Rows.Count; i++)
				{
					text = SSCommon.TryParseString(gdBase.GetData(i, "BI_NODE_NO"));
					if (string.IsNullOrEmpty(text))
					{
						break;
					}
					aryRet = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(SqlConn, text, ref aryRet);
					array = aryRet.Keys.ToArray();
					num = 0;
					while (num < array.Length)
					{
						text2 = SSCommon.GetArrayItem(aryRet[array[num]], 0);
						if (m_Start_Position <= SSCommon.TryParseInt32(text2) && SSCommon.TryParseInt32(text2) <= m_End_Position)
						{
							text3 = SSCommon.GetArrayItem(aryRet[array[num]], 1);
							text4 = SSCommon.GetArrayItem(aryRet[array[num]], 2);
							text5 = SSCommon.GetArrayItem(aryRet[array[num]], 3);
							if (!string.IsNullOrEmpty(text2))
							{
								if (!m_Start_Position.Equals(1))
								{
									text2 = "_" + SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(text2) - m_Start_Position + 1, maximumNumberOfDisplayDigits);
								}
								else
								{
									text2 = "_" + SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(text2), maximumNumberOfDisplayDigits);
								}
								gdBase.SetData(i, "SI_USR_SOUND_SET_NAME" + text2, text3);
								// For stored sounds the FNAME cell text stays empty and the stored
								// file name goes into its UserData. Text in that cell therefore
								// means a newly picked full path, which DisplayAreaSave copies;
								// both sides must keep this split.
								gdBase.SetData(i, "SI_USR_SOUND_SET_FNAME" + text2, string.Empty);
								gdBase.SetUserData(i, "SI_USR_SOUND_SET_FNAME" + text2, text4);
								if (text5.Equals("0"))
								{
									gdBase.SetData(i, "SI_USR_SOUND_SET_DELFLG" + text2, false);
								}
								else
								{
									gdBase.SetData(i, "SI_USR_SOUND_SET_DELFLG" + text2, true);
								}
							}
						}
						num++;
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

		public void AddCustomSoundDataFromString(string strGridKeyName, string strBaseXmlKeyName, string strConnectName)
		{
			try
			{
				int index = 0;
				index = gdBase.Cols.Count - 1;
				// Fills the last column, so it must run right after Cols.Add. Header rows 0, 1 and
				// 3 take the caption codes, and row 2 takes the slot number text.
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

		public void DisplayAreaSave(SQLiteConnection SqlConn)
		{
			try
			{
				TerminalDataList terminalDataList = new TerminalDataList();
				TerminalBaseDataList terminalBaseDataList = null;
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				int num = gdBase.Rows.Fixed;
				int num2 = 0;
				// Offset from display slot to absolute slot. Display slot j is stored as slot j +
				// m_Start_Position - 1, so on a page starting at 101, display slot 1 is stored as
				// slot 101.
				int num3 = m_Start_Position - 1;
				int row = 0;
				string text5 = string.Empty;
				num = gdBase.Rows.Fixed;
				List<string> list = new List<string>();
				list.Add("SI");
				List<string> list2 = new List<string>();
				list2.Add("SI_USR_SOUND_SET");
				Dictionary<int, List<string>> dictionary = null;
				string text6 = string.Empty;
				string text7 = string.Empty;
				for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
				{
					text6 = SSCommon.ZeroFillFormat(i - gdBase.Rows.Fixed + 1, 4) + "/" + SSCommon.ZeroFillFormat(gdBase.Rows.Count - gdBase.Rows.Fixed, 4);
					text7 = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", text6);
					// Invoke runs the progress update on the grid's UI thread.
					Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), text7);
					// Rows not marked in the hidden EDIT_ROW column are skipped. num advances with
					// i, so both always point at the same row.
					if (!SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						num++;
						continue;
					}
					// Slot columns start at 5, after the frozen header columns, and repeat every
					// 4: NAME at num2, FNAME at +1, button at +2, DELFLG at +3.
					num2 = 5;
					text = SSCommon.TryParseString(gdBase.GetData(num, "BI_NODE_NO"));
					if (string.IsNullOrEmpty(text))
					{
						// An empty node number ends the pass, and rows below it are not saved.
						break;
					}
					SSCommon.SettingDataInit(ref terminalDataList);
					// Starts from every record already stored for the station, so slots outside
					// the current page are written back as they are. Slots with an empty name cell
					// on this page are skipped, which leaves their stored record unchanged.
					dictionary = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(SqlConn, text, ref dictionary);
					terminalDataList.UserSounds = dictionary;
					terminalBaseDataList = MainDataList.TerminalBaseList[text];
					string value = SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE");
					string keyName = MainDataList.DeviceTypes[value].KeyName;
					// Stations without an SD card slot format the slot number with the digits for
					// 100 slots; others use the digits for MaxInput.
					int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits((!Device.HasSDCardSlot(keyName)) ? 100 : MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
					for (int j = 1; j <= 100; j++)
					{
						row = j + num3;
						text2 = SSCommon.TryParseString(gdBase.GetData(num, num2));
						if (string.IsNullOrEmpty(text2))
						{
							num2 += 4;
							continue;
						}
						text4 = SSCommon.ZeroFillFormat(row, maximumNumberOfDisplayDigits);
						string fullName = SSCommon.TryParseString(gdBase.GetData(num, num2 + 1));
						// If the cell holds no existing path, the slot keeps its stored file name
						// from UserData. An existing path is a newly picked file: its bare name is
						// stored and the file is copied below.
						if (string.IsNullOrEmpty(fullName) || !File.Exists(fullName))
						{
							text3 = SSCommon.TryParseString(gdBase.GetUserData(num, num2 + 1));
						}
						else
						{
							text3 = Path.GetFileName(fullName);
						}
						if (gdBase.GetCellCheck(num, num2 + 3) == CheckEnum.Checked)
						{
							text5 = "1";
						}
						else
						{
							text5 = "0";
						}
						// Record layout is slot number text, name, file name, then delete flag "1"
						// or "0". UserSoundsDataRead reads the same positions 0 to 3.
						List<string> list3 = new List<string>();
						list3.Add(text4);
						list3.Add(text2);
						list3.Add(text3);
						list3.Add(text5);
						if (!terminalDataList.UserSounds.ContainsKey(row))
						{
							terminalDataList.UserSounds.Add(row, list3);
						}
						else
						{
							terminalDataList.UserSounds[row] = list3;
						}
						// Moves the file name into UserData and empties the cell text, so a later
						// save of the same row does not copy the file again.
						gdBase.SetData(num, num2 + 1, string.Empty);
						gdBase.SetUserData(num, num2 + 1, text3);
						if (!string.IsNullOrEmpty(fullName))
						{
							SSCommon.TDataAdd(ref terminalDataList, "SoundDirectory", SSCommon.g_LoadSystemDirectry + "\\Setting");
							SSCommon.CopySoundFile(terminalDataList, terminalBaseDataList, fullName);
						}
						num2 += 4;
					}
					SSCommon.ReadWriteSettingFile(SqlConn, text, terminalDataList, terminalBaseDataList, list, list2);
					num++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void DisplayAreaSettingClear(string strStationType, int intRowCnt)
		{
			try
			{
				string text = null;
				string text2 = null;
				int num = m_Start_Position;
				int index = 0;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				for (int i = 1; i <= 100; i++)
				{
					text = "_" + SSCommon.ZeroFillFormat(i, maximumNumberOfDisplayDigits);
					text2 = "SI_USR_SOUND_SET_NAME" + text;
					index = gdBase.Cols[text2].Index;
					if (Device.HasSDCardSlot(strStationType))
					{
						gdBase.SetCellImage(intRowCnt, index + 2, SSCommon.g_ImgReferButton);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else if (num <= 100)
					{
						gdBase.SetCellImage(intRowCnt, index + 2, SSCommon.g_ImgReferButton);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorEditable;
					}
					else
					{
						// The gray back color is state. gdBase_MouseClick opens no file dialog on
						// it, and gdBase_KeyDown does not clear such cells.
						gdBase.SetCellImage(intRowCnt, index + 2, null);
						gdBase.GetCellRange(intRowCnt, index + 2).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						gdBase.GetCellRange(intRowCnt, index + 3).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					// The title color marks a name pair with no pending change. gdBase_KeyDown
					// only clears pairs colored otherwise, and an editing or error color keeps the
					// row marked edited.
					gdBase.GetCellRange(intRowCnt, index).StyleNew.BackColor = SSConst.m_TitleGridColor;
					gdBase.GetCellRange(intRowCnt, index + 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
					num++;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public bool DuplicationCheck_BTN(SQLiteConnection SqlConn, int iRow, string strSearchName, string strFileKey)
		{
			bool result = true;
			try
			{
				List<string> list = new List<string>();
				string text = string.Empty;
				string text2 = string.Empty;
				_ = string.Empty;
				_ = string.Empty;
				string text3 = string.Empty;
				Dictionary<int, List<string>> aryRet = new Dictionary<int, List<string>>();
				list.Clear();
				text = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
				SSCommon.DBUserSoundDataRead(SqlConn, text, ref aryRet);
				// Names this station already uses in stored slots outside the current page count
				// as taken, but only where a file name is stored.
				foreach (int key in aryRet.Keys)
				{
					text3 = SSCommon.GetArrayItem(aryRet[key], 0);
					if (m_Start_Position > SSCommon.TryParseInt32(text3) || SSCommon.TryParseInt32(text3) > m_End_Position)
					{
						text2 = SSCommon.GetArrayItem(aryRet[key], 1);
						if (!string.IsNullOrEmpty(SSCommon.GetArrayItem(aryRet[key], 2)) && !list.Contains(text2))
						{
							list.Add(text2);
						}
					}
				}
				// Names in the other NAME columns of this row count as taken. The column named
				// strFileKey, the one being set, is left out so a slot never clashes with itself.
				for (int i = 0; i < m_aryFullPathKey.Count; i++)
				{
					if (!(strFileKey == gdBase.Cols[gdBase.Cols[m_aryFullPathKey[i]].Index - 1].Name))
					{
						text2 = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[m_aryFullPathKey[i]].Index - 1));
						if (!string.IsNullOrEmpty(text2))
						{
							list.Add(text2);
						}
					}
				}
				if (list.Contains(strSearchName))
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

		public void ColPrev(SQLiteConnection SqlConn)
		{
			try
			{
				if (((Parent)ParentForm).PrepareChgDsp(SqlConn))
				{
					// Pages back by 100 but never below slot 1, so a page starting at 80 goes to
					// 1.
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

		public void ColNext(SQLiteConnection SqlConn)
		{
			try
			{
				if (((Parent)ParentForm).PrepareChgDsp(SqlConn))
				{
					int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
					// Pages forward by 100. On the last page, DisplayMemory is called with the
					// same clamped start, which reloads it.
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

		public void ColDisp(SQLiteConnection SqlConn, int soundintvalue)
		{
			Parent parent = (Parent)ParentForm;
			try
			{
				int maxInput = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
				if (soundintvalue < 1 || maxInput < soundintvalue)
				{
					SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
				}
				else if (m_Start_Position <= soundintvalue && soundintvalue <= m_End_Position)
				{
					int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
					string text = SSCommon.ZeroFillFormat(soundintvalue - m_Start_Position + 1, maximumNumberOfDisplayDigits);
					string name = "SI_USR_SOUND_SET_NAME_" + text;
					gdBase.LeftCol = gdBase.Cols[name].Index;
				}
				else if (parent.PrepareChgDsp(SqlConn))
				{
					if (soundintvalue + 100 > maxInput)
					{
						DisplayMemory(SqlConn, maxInput - 100 + 1);
					}
					else
					{
						DisplayMemory(SqlConn, soundintvalue);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		public void IsInputCheck(List<int> aryRows, string strLeftKey)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				sQLiteConnection = SQLCommon.ROpenDataBese();
				bool flag = false;
				// Marks NAME and FNAME of each clashing row in the error color and sets
				// m_Duplication_Flg. The connection is closed in finally.
				gdBase.LeftCol = gdBase.Cols[strLeftKey].Index;
				for (int i = 0; i < aryRows.Count; i++)
				{
					if (!DuplicationCheck_BTN(sQLiteConnection, aryRows[i], SSCommon.TryParseString(gdBase.GetData(aryRows[i], strLeftKey)), strLeftKey))
					{
						gdBase.GetCellRange(aryRows[i], gdBase.Cols[strLeftKey].Index).StyleNew.BackColor = SSConst.m_ColorErr;
						gdBase.GetCellRange(aryRows[i], gdBase.Cols[strLeftKey].Index + 1).StyleNew.BackColor = SSConst.m_ColorErr;
						flag = true;
					}
				}
				if (flag)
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

		public void DuplicationCheck()
		{
			try
			{
				for (int i = 4; i < gdBase.Rows.Count; i++)
				{
					if (SSCommon.TryParseBoolean(gdBase.GetData(i, "EDIT_ROW")))
					{
						// Compares each name in an edited row with every NAME column to its right,
						// 4 columns apart, so each pair is checked once. Only names on the current
						// page and within one station are compared.
						for (int j = 5; j < gdBase.Cols.Count - 4; j += 4)
						{
							string text = SSCommon.TryParseString(gdBase.GetData(i, j));
							if (string.IsNullOrEmpty(text))
							{
								continue;
							}
							for (int k = j + 4; k < gdBase.Cols.Count; k += 4)
							{
								string text2 = SSCommon.TryParseString(gdBase.GetData(i, k));
								if (text.Equals(text2))
								{
									m_Duplication_Flg = true;
									return;
								}
							}
						}
					}
				}
				// Reached only when no edited row holds a duplicate, and it clears a flag set by
				// an earlier check.
				m_Duplication_Flg = false;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void gdBase_CellChecked(object sender, RowColEventArgs e)
		{
			try
			{
				int num = e.Row;
				int num2 = e.Col;
				gdBase.GetCellRange(num, num2).StyleNew.BackColor = SSConst.m_ColorEditing;
				// Ticking a delete box marks the row edited so DisplayAreaSave writes it.
				gdBase.SetData(num, "EDIT_ROW", true);
				SSCommon.g_CheckClick = true;
				SSCommon.g_EditFlag = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void gdBase_MouseClick(object sender, MouseEventArgs e)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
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
				int num = 1;
				bool flag = false;
				int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
				// Walks the slot numbers until the clicked column matches a slot's button column,
				// leaving num as that display slot. Header rows and grayed button cells leave flag
				// false.
				for (int i = gdBase.Cols.Frozen; i < gdBase.Cols.Count; i++)
				{
					CellRange cellRange = gdBase.GetCellRange(hitTestInfo.Row, hitTestInfo.Column);
					CellStyle styleDisplay = cellRange.StyleDisplay;
					if (gdBase.Cols[hitTestInfo.Column].Name.Equals("SI_USR_SOUND_SET_FNAME_BTN_" + SSCommon.ZeroFillFormat(num, maximumNumberOfDisplayDigits)))
					{
						if (styleDisplay.BackColor == SSConst.m_ColorUnEditable)
						{
							flag = false;
						}
						else if (hitTestInfo.Row >= 4)
						{
							flag = true;
							break;
						}
					}
					num++;
				}
				if (!flag)
				{
					return;
				}
				gdBase.Select(hitTestInfo.Row, hitTestInfo.Column);
				sQLiteConnection = SQLCommon.ROpenDataBese();
				string titleName = SSConstLanguage.LanguageData.DlgTitleSoundSelect;
				string text = SSConstLanguage.LanguageData.DlgFilterWavSelectDialog;
				string fileName = string.Empty;
				string text2 = MainDataList.SupportData.BefSoundDirectory;
				bool blnRestoreDirectry = true;
				string text3 = ".wav";
				if (SSCommon.DispOpenFileDialog(titleName, text, text2, ref fileName, blnRestoreDirectry, text3) != DialogResult.OK)
				{
					return;
				}
				// Remembers the folder for the next file dialog and writes it to the settings file
				// straight away.
				MainDataList.SupportData.BefSoundDirectory = Path.GetDirectoryName(fileName);
				SSCommon.WriteSupportSoftSettingFile();
				string value = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strGetNodeNumber], "BI_DEVICE_TYPE");
				string keyName = MainDataList.DeviceTypes[value].KeyName;
				bool isOverSize = false;
				if (!SSCommon.WavFileCheck(fileName, keyName, ref isOverSize))
				{
					// WavFileCheck reports through isOverSize whether the file failed on size or
					// on format, and the message follows that.
					SSCommon.MessageWarning(isOverSize ? MessageCommon.MsgWarUserSoundVolumeNg : MessageCommon.MsgWarUserSoundFormatNg);
					return;
				}
				string text4 = SSCommon.ZeroFillFormat(num, maximumNumberOfDisplayDigits);
				string text5 = fileName;
				string name = "SI_USR_SOUND_SET_NAME_" + text4;
				string text6 = "SI_USR_SOUND_SET_FNAME_" + text4;
				ErrChkCommon errChkCommon = new ErrChkCommon();
				// The sound name is the file name without extension. It must pass both string
				// checks before anything in the grid changes.
				text5 = Path.GetFileNameWithoutExtension(text5);
				string text7 = errChkCommon.IsUnjustString(text5);
				if (!string.IsNullOrEmpty(text7))
				{
					SSCommon.MessageWarning(text7);
					return;
				}
				if (!errChkCommon.IsInputItem("SI_USR_SOUND_SET_NAME", text5))
				{
					SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundFormatNg);
					return;
				}
				gdBase.SetData(gdBase.Row, name, null);
				gdBase.SetData(gdBase.Row, text6, null);
				bool flag2 = DuplicationCheck_BTN(sQLiteConnection, gdBase.Row, text5, name);
				if (flag2.Equals(true))
				{
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[name].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[text6].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
					gdBase.SetData(gdBase.Row, name, text5);
					// The full path goes into the FNAME cell text, which DisplayAreaSave treats as
					// a new file to copy.
					gdBase.SetData(gdBase.Row, text6, fileName);
					DuplicationCheck();
				}
				else
				{
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[name].Index).StyleNew.BackColor = SSConst.m_ColorErr;
					gdBase.GetCellRange(gdBase.Row, gdBase.Cols[text6].Index).StyleNew.BackColor = SSConst.m_ColorErr;
					// A duplicate name is still put in the cells, in the error color, and the row
					// is marked edited. m_Duplication_Flg then blocks IsSaveSound until
					// DuplicationCheck finds no clash.
					gdBase.SetData(gdBase.Row, name, text5);
					gdBase.SetData(gdBase.Row, text6, fileName);
					SSCommon.MessageWarning(MessageCommon.MsgWarUserSoundSelect);
					m_Duplication_Flg = true;
				}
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

		private void gdBase_KeyDown(object sender, KeyEventArgs e)
		{
			SQLiteConnection sQLiteConnection = null;
			try
			{
				int num = gdBase.Row;
				int num2 = gdBase.Col;
				int num3 = gdBase.RowSel;
				int row = gdBase.ColSel;
				// Orders the selection corners so the loops run from the smaller to the larger row
				// and column, whichever way the user dragged.
				if (num > num3)
				{
					int num4 = num;
					num = num3;
					num3 = num4;
				}
				if (num2 > row)
				{
					int num4 = num2;
					num2 = row;
					row = num4;
				}
				if (e.KeyCode != Keys.Delete)
				{
					return;
				}
				e.Handled = true;
				SSCommon.g_EditFlag = true;
				string text = string.Empty;
				bool flag = false;
				for (int i = num; i <= num3; i++)
				{
					for (int j = num2; j <= row; j++)
					{
						int num5 = gdBase.Cols[j].Name.LastIndexOf("_");
						if (num5 <= 0)
						{
							continue;
						}
						text = gdBase.Cols[j].Name.Substring(0, num5);
						switch (text)
						{
						case "SI_USR_SOUND_SET_NAME":
							// Only name pairs in a color other than gray or the title color are
							// cleared, as those are the pairs with a pending change.
							if (gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_ColorUnEditable && gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_TitleGridColor)
							{
								gdBase.SetData(i, j, string.Empty);
								gdBase.SetData(i, j + 1, string.Empty);
								gdBase.GetCellRange(i, j).StyleNew.BackColor = SSConst.m_TitleGridColor;
								gdBase.GetCellRange(i, j + 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
								flag = true;
							}
							break;
						case "SI_USR_SOUND_SET_FNAME":
							if (gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_ColorUnEditable && gdBase.GetCellRange(i, j).StyleNew.BackColor != SSConst.m_TitleGridColor)
							{
								gdBase.SetData(i, j, string.Empty);
								gdBase.SetData(i, j - 1, string.Empty);
								gdBase.GetCellRange(i, j).StyleNew.BackColor = SSConst.m_TitleGridColor;
								gdBase.GetCellRange(i, j - 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
								flag = true;
							}
							break;
						}
					}
				}
				if (!flag)
				{
					return;
				}
				string value = string.Empty;
				sQLiteConnection = SQLCommon.ROpenDataBese();
				string text2 = string.Empty;
				string text3 = string.Empty;
				int num6 = 0;
				bool flag2 = false;
				Dictionary<int, List<string>> aryRet = null;
				for (int k = num; k <= num3; k++)
				{
					value = SSCommon.TryParseString(gdBase.GetData(k, "BI_NODE_NO"));
					aryRet = new Dictionary<int, List<string>>();
					SSCommon.DBUserSoundDataRead(sQLiteConnection, value, ref aryRet);
					if (aryRet.Count <= 0)
					{
						continue;
					}
					for (int l = num2; l <= row; l++)
					{
						int num7 = gdBase.Cols[l].Name.LastIndexOf("_");
						if (num7 > 0)
						{
							text = gdBase.Cols[l].Name.Substring(0, num7);
							SSCommon.IsSameKeyCheck(gdBase.Cols[l].Name, text + "_", ref text2);
							num6 = SSCommon.TryParseInt32(text2) + m_Start_Position - 1;
							if (text == "SI_USR_SOUND_SET_NAME" || text == "SI_USR_SOUND_SET_FNAME")
							{
								// Puts the stored name back into the NAME cell when the database
								// holds a record under the column's slot number.
								if (aryRet.ContainsKey(num6))
								{
									text3 = SSCommon.GetArrayItem(aryRet[num6], 1);
									gdBase.SetData(k, "SI_USR_SOUND_SET_NAME_" + text2, text3);
								}
							}
						}
					}
					// The row stays marked edited while any NAME, FNAME or DELFLG cell still has
					// the editing or error color.
					flag2 = false;
					for (int m = gdBase.Cols.Frozen; m < gdBase.Cols.Count; m++)
					{
						int num8 = gdBase.Cols[m].Name.LastIndexOf("_");
						if (num8 <= 0)
						{
							continue;
						}
						text = gdBase.Cols[m].Name.Substring(0, num8);
						if (text == "SI_USR_SOUND_SET_NAME" || text == "SI_USR_SOUND_SET_FNAME" || text == "SI_USR_SOUND_SET_DELFLG")
						{
							if (gdBase.GetCellRange(k, m).StyleNew.BackColor == SSConst.m_ColorEditing || gdBase.GetCellRange(k, m).StyleNew.BackColor == SSConst.m_ColorErr)
							{
								flag2 = true;
							}
						}
						if (flag2)
						{
							break;
						}
					}
					if (!flag2)
					{
						gdBase.SetData(k, "EDIT_ROW", false);
					}
				}
				// The global edit flag is recomputed from all visible rows, since other rows may
				// still hold edits.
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

		private void gdBase_SelChange(object sender, EventArgs e)
		{
			try
			{
				// Selecting a header row clears the current terminal number.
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
