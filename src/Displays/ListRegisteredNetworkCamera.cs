/*
 * Shows the registered network cameras in an editable grid with two header rows, checks what the
 * user typed, and saves it. InitializeGrid builds the grid from the registered-camera file and the
 * profile files, and keeps the profile lists in memory keyed by each camera's address.
 * RefRegistedData merges cameras sent in by a caller into the grid. IsSaveNetworkCamera first runs
 * IsErrInputData, then writes every row back into the network-camera address book of each
 * interphone terminal, the registered-camera file and the profile files. The grid events mark
 * edited cells and set SSCommon.g_EditFlag, which IsFinishSave reads when the screen is about to
 * close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
	/// <summary>
	/// Child screen holding one BaseGrid, where each data row is one registered camera. Three
	/// in-memory collections travel from loading to saving: the camera rows in m_CameraList, and
	/// the address-keyed profile maps in m_ProfileList and m_InternalProfileList.
	/// </summary>
	public class ListRegisteredNetworkCamera : ChildDisplay
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInputRequired;
		
		/// <summary>
		/// The only grid on the screen. It is public, so code outside this class can reach the rows
		/// and columns directly.
		/// </summary>
		public BaseGrid gdBase;
		/// <summary>
		/// The top header row holds group captions; the row below it holds the caption of each
		/// column.
		/// </summary>
		private const int ROW_LARGE = 0;
		private const int ROW_MIDDLE = 1;
		private const int ROW_COUNT = ROW_MIDDLE + 1;

		/// <summary>
		/// Two fixed header rows, so the first data row is row 2. RefRegistedData subtracts this
		/// same 2 from Rows.Count to count data rows.
		/// </summary>
		private const int ROW_FIXED = ROW_MIDDLE + 1;

		/// <summary>
		/// Evaluates to 12 visible columns, 0 through 11. The hidden EDIT_ROW and ROW_STATUS
		/// columns are added later, after these, as columns 12 and 13.
		/// </summary>
		private const int COL_COUNT = COL_PASS + 1;

		/// <summary>
		/// No fixed columns, so loops that start at Cols.Fixed start at the check-box column 0.
		/// </summary>
		private const int COL_FIXED = 0;

		/// <summary>
		/// Boolean check-box column, toggled by gdBase_SelectClick and skipped by
		/// gdBase_ValidateEdit.
		/// </summary>
		private const int COL_SELECT = 0;
		/// <summary>
		/// Camera number as zero-filled text; it is also the key that ties a row to the address
		/// books and profile files.
		/// </summary>
		public const int COL_NUMBER = 1;
		private const int COL_NAME = 2;
		private const int COL_KANA = 3;
		public const int g_iCOL_HOSTNAME = 4;
		/// <summary>
		/// The IPv4 address is edited as four separate octet cells, joined with dots when checking
		/// and saving.
		/// </summary>
		public const int g_iCOL_IPV4_1 = 5;
		public const int g_iCOL_IPV4_2 = 6;
		public const int g_iCOL_IPV4_3 = 7;
		public const int g_iCOL_IPV4_4 = 8;
		public const int g_iCOL_IPV6 = 9;
		private const int COL_ID = 10;

		private const int COL_PASS = COL_ID + 1;
		/// <summary>
		/// Rows from the registered-camera file. Index 0 is the number, then name, kana, ID,
		/// password, host name, IPv4 and IPv6 at index 7; SetNetwotkCameraData reads this layout
		/// and IsSaveNetworkCamera writes it.
		/// </summary>
		private Dictionary<int, List<string>> m_CameraList = new Dictionary<int, List<string>>();
		/// <summary>
		/// Profile strings per camera, keyed by the IPv4 address, IPv6 address or host name that
		/// GetIpAddressByCameraNo finds for the camera.
		/// </summary>
		private Dictionary<string, List<string>> m_ProfileList = new Dictionary<string, List<string>>();
		/// <summary>
		/// Scratch map reused by RefRegistedData for each address; its contents are copied out
		/// before the next Clear.
		/// </summary>
		private Dictionary<string, List<string>> m_TermProfileList = new Dictionary<string, List<string>>();
		/// <summary>
		/// Per address, a map from device-type key to that device's internal-side profile strings.
		/// Only interphone device types are kept when RefRegistedData rebuilds it.
		/// </summary>
		private Dictionary<string, Dictionary<string, List<string>>> m_InternalProfileList = new Dictionary<string, Dictionary<string, List<string>>>();

		/// <summary>
		/// The order of steps matters: InitializeComponent creates gdBase and the label,
		/// InitializeGrid fills the grid, and only then are the handlers attached. Any failure is
		/// reported through MessageError and thrown again, so the screen is not created half-built.
		/// </summary>
		public ListRegisteredNetworkCamera()
			: base()
		{
			try
			{
				SSCommon.WriteLog("Debug::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::" + "START" + ":");

				// Must run first; every later line uses gdBase or lblInputRequired, and both are
				// created here.
				this.InitializeComponent();

				// Loads the camera data as well as the layout, so the registered-camera and
				// profile files are read while the screen is being constructed.
				this.InitializeGrid();

				this.gdBase.InitializeContextMenu();

				this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
				// イベント
				this.gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdBase_KeyDown);
				// This handler flags changed cells. The other handlers are members of BaseGrid
				// itself, so their behaviour lives in that class.
				this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase_ValidateEdit);

				this.gdBase.OwnerDrawCell += new OwnerDrawCellEventHandler(this.gdBase.BaseGrid_OwnerDrawCell);

				// OwnerDraw mode makes the grid raise OwnerDrawCell, which BaseGrid_OwnerDrawCell
				// handles once the mode is set.
				this.gdBase.DrawMode = DrawModeEnum.OwnerDraw;

				this.gdBase.KeyDownEdit += new KeyEditEventHandler(this.gdBase.BaseGrid_KeyDownEdit);
				// Check boxes are toggled on MouseClick through gdBase_SelectClick, which first
				// reads and clears SSCommon.g_CheckClick.
				this.gdBase.MouseClick += new System.Windows.Forms.MouseEventHandler(gdBase_SelectClick);
				this.gdBase.CellChecked += new RowColEventHandler(this.gdBase.BaseGrid_CellChecked);

				this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);

				this.gdBase.SetupEditor += new RowColEventHandler(this.gdBase.BaseGrid_SetupEditor_Context);

				// 登録ネットワークカメラ表示
				Text = SSConstLanguage.LanguageData.TitleResistedCamera + "]" + " - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

				// Sets the captions of this screen's controls from its Name.
				SSCommon.SetControlText(Controls, Name);

				// 入力必須
				this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
				this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
				// Places the required-input label at the top right of the grid, 18 pixels in from
				// the right edge. For example, a 600-wide grid and a 35-wide label give x = 600 -
				// 35 - 18 = 547, and y is 5 below the top of the grid.
				this.lblInputRequired.Location = new Point(this.gdBase.Width - lblInputRequired.Width - 18, this.gdBase.Location.Y + 5);

				this.gdBase.SetColsTextAlign();
				// Spill merging is set again here after InitializeGrid set it, so it is in force
				// once SetColsTextAlign has run.
				this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;

				SSCommon.WriteLog("Debug::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::" + "END  " + ":");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
		}


		/// <summary>
		/// Rebuilds the grid from scratch and reloads every list from the files. ClearCameraData
		/// calls it again later. Setting Cols.Count back to COL_COUNT drops the two hidden columns
		/// added at the end of the previous run, so repeated calls do not pile up extra columns.
		/// </summary>
		private void InitializeGrid()
		{
			try
			{
				// 設定後またはサイズ変更後に最大表示行数取得できるため
				this.gdBase.Size = new Size(Size.Width - 20, Size.Height - 45);
				this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
				// Any data rows left from an earlier load are dropped here, because Rows.Count is
				// cut back to the two header rows.
				this.gdBase.Rows.Count = ROW_FIXED;
				this.gdBase.Rows.Fixed = ROW_FIXED;
				this.gdBase.Cols.Count = COL_COUNT;
				this.gdBase.Cols.Fixed = COL_FIXED;

				this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;

				// Each column name doubles as the key into MainDataList.HeaderStyles, the
				// InputStyle and ErrChkCommon checks, and RequiredChangeColor, so a renamed column
				// must be renamed in those tables too.
				this.gdBase.Cols[COL_SELECT].Name = "SI_OTHER_PRODUCT_BOOK_SEL";
				this.gdBase.Cols[COL_NUMBER].Name = "SI_OTHER_PRODUCT_BOOK_NUM";
				this.gdBase.Cols[COL_NAME].Name = "SI_OTHER_PRODUCT_BOOK_NAME";
				this.gdBase.Cols[COL_KANA].Name = "SI_OTHER_PRODUCT_BOOK_KANA";
				this.gdBase.Cols[g_iCOL_HOSTNAME].Name = "SI_OTHER_PRODUCT_BOOK_HOSTNAME";
				this.gdBase.Cols[g_iCOL_IPV4_1].Name = "SI_OTHER_PRODUCT_BOOK_IPV4_1";
				this.gdBase.Cols[g_iCOL_IPV4_2].Name = "SI_OTHER_PRODUCT_BOOK_IPV4_2";
				this.gdBase.Cols[g_iCOL_IPV4_3].Name = "SI_OTHER_PRODUCT_BOOK_IPV4_3";
				this.gdBase.Cols[g_iCOL_IPV4_4].Name = "SI_OTHER_PRODUCT_BOOK_IPV4_4";
				this.gdBase.Cols[g_iCOL_IPV6].Name = "SI_OTHER_PRODUCT_BOOK_IPV6";
				this.gdBase.Cols[COL_ID].Name = "SI_OTHER_PRODUCT_BOOK_ID";
				this.gdBase.Cols[COL_PASS].Name = "SI_OTHER_PRODUCT_BOOK_PW";

				// Top header row: columns 0–3 show the text of tree node "BI", columns 4–9 that of
				// "NE", and columns 10–11 that of "FU". Each column in a group gets the same text.
				this.gdBase.SetData(ROW_LARGE, COL_SELECT, MainDataList.TreeMenuNodes["BI"].NodeText);
				this.gdBase.SetData(ROW_LARGE, COL_NUMBER, MainDataList.TreeMenuNodes["BI"].NodeText);
				this.gdBase.SetData(ROW_LARGE, COL_NAME, MainDataList.TreeMenuNodes["BI"].NodeText);
				this.gdBase.SetData(ROW_LARGE, COL_KANA, MainDataList.TreeMenuNodes["BI"].NodeText);

				this.gdBase.SetData(ROW_LARGE, g_iCOL_HOSTNAME, MainDataList.TreeMenuNodes["NE"].NodeText);
				this.gdBase.SetData(ROW_LARGE, g_iCOL_IPV4_1, MainDataList.TreeMenuNodes["NE"].NodeText);
				this.gdBase.SetData(ROW_LARGE, g_iCOL_IPV4_2, MainDataList.TreeMenuNodes["NE"].NodeText);
				this.gdBase.SetData(ROW_LARGE, g_iCOL_IPV4_3, MainDataList.TreeMenuNodes["NE"].NodeText);
				this.gdBase.SetData(ROW_LARGE, g_iCOL_IPV4_4, MainDataList.TreeMenuNodes["NE"].NodeText);
				this.gdBase.SetData(ROW_LARGE, g_iCOL_IPV6, MainDataList.TreeMenuNodes["NE"].NodeText);

				this.gdBase.SetData(ROW_LARGE, COL_ID, MainDataList.TreeMenuNodes["FU"].NodeText);
				this.gdBase.SetData(ROW_LARGE, COL_PASS, MainDataList.TreeMenuNodes["FU"].NodeText);

				// The check-box column takes its caption from the header caption table; all the
				// other captions come from the language data.
				this.gdBase.SetData(ROW_MIDDLE, COL_SELECT, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
				this.gdBase.SetData(ROW_MIDDLE, COL_NUMBER, SSConstLanguage.LanguageData.DlgGridNo);
				this.gdBase.SetData(ROW_MIDDLE, COL_NAME, SSConstLanguage.LanguageData.DlgGridNwCamName);
				this.gdBase.SetData(ROW_MIDDLE, COL_KANA, SSConstLanguage.LanguageData.DlgGridNwCamNameFurigana);

				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_HOSTNAME, SSConstLanguage.LanguageData.NeLblHostName);
				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_IPV4_1, SSConstLanguage.LanguageData.DlgGridIpv4);
				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_IPV4_2, SSConstLanguage.LanguageData.DlgGridIpv4);
				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_IPV4_3, SSConstLanguage.LanguageData.DlgGridIpv4);
				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_IPV4_4, SSConstLanguage.LanguageData.DlgGridIpv4);
				this.gdBase.SetData(ROW_MIDDLE, g_iCOL_IPV6, SSConstLanguage.LanguageData.DlgGridIpv6);

				this.gdBase.SetData(ROW_MIDDLE, COL_ID, SSConstLanguage.LanguageData.DlgGridId);
				this.gdBase.SetData(ROW_MIDDLE, COL_PASS, SSConstLanguage.LanguageData.DlgGridPassword);

				// 修飾
				// チェック列
				this.gdBase.Cols[COL_SELECT].DataType = typeof(bool);
				// 番号
				this.gdBase.Cols[COL_NUMBER].StyleNew.BackColor = SSConst.m_TitleGridColor;
				// その他
				for (int iCol = 0; iCol < this.gdBase.Cols.Count; iCol++)
				{
					// The number column is never editable and gets the title colour.
					// gdBase_SelectClick and the save routine use the colours to tell editable
					// cells from the others.
					if (iCol == COL_NUMBER)
					{
						this.gdBase.Cols[iCol].StyleNew.BackColor = SSConst.m_TitleGridColor;
						this.gdBase.Cols[iCol].AllowEditing = false;
					}
					else if (iCol == COL_KANA)
					{
						// The kana column is editable only when the language setting is "1", "7"
						// or "6". SetNetwotkCameraData and IsSaveNetworkCamera test the same three
						// values, so the kana is shown and saved from the grid only in those
						// cases.
						if (MainDataList.SupportData.Language.Equals("1") || MainDataList.SupportData.Language.Equals("7") || MainDataList.SupportData.Language.Equals("6"))
						{
							this.gdBase.Cols[iCol].StyleNew.BackColor = SSConst.m_ColorEditable;
							this.gdBase.Cols[iCol].AllowEditing = true;
						}
						else
						{
							this.gdBase.Cols[iCol].StyleNew.BackColor = SSConst.m_ColorUnEditable;
							this.gdBase.Cols[iCol].AllowEditing = false;
						}
					}
					else
					{
						this.gdBase.Cols[iCol].StyleNew.BackColor = SSConst.m_ColorEditable;
						this.gdBase.Cols[iCol].AllowEditing = true;
					}
				}

				// カラム幅
				this.gdBase.Cols[COL_SELECT].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_SEL"].Width;
				// Widths come from the HeaderStyles table under the same column names assigned
				// above; a missing name makes the lookup throw.
				this.gdBase.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_NUM"].Width;
				this.gdBase.Cols[COL_NAME].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_NAME"].Width;
				this.gdBase.Cols[COL_KANA].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_KANA"].Width;
				this.gdBase.Cols[g_iCOL_HOSTNAME].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_HOSTNAME"].Width;
				this.gdBase.Cols[g_iCOL_IPV4_1].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_IPV4_1"].Width;
				this.gdBase.Cols[g_iCOL_IPV4_2].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_IPV4_2"].Width;
				this.gdBase.Cols[g_iCOL_IPV4_3].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_IPV4_3"].Width;
				this.gdBase.Cols[g_iCOL_IPV4_4].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_IPV4_4"].Width;
				this.gdBase.Cols[g_iCOL_IPV6].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_IPV6"].Width;
				this.gdBase.Cols[COL_ID].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_ID"].Width;
				this.gdBase.Cols[COL_PASS].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_PW"].Width;

				// 必須項目の背景色：薄い黄色（FF FF CC）＋必須メッセージの定義
				string strInputItemName = string.Empty;
				// Runs after the base colours are set, so RequiredChangeColor can repaint required
				// or non-editable columns over them. The item name is passed twice because the
				// column name is also the input item key.
				for (int iCol = this.gdBase.Cols.Fixed; iCol < this.gdBase.Cols.Count; iCol++)
				{
					strInputItemName = this.gdBase.Cols[iCol].Name;
					//カラムの背景色変更（必須は　薄い黄色（FF FF CC）、非編集はグレー）
					SSCommon.RequiredChangeColor(strInputItemName, strInputItemName, this.gdBase);
				}

				// 一覧の状態初期化
				this.m_CameraList = new Dictionary<int, List<string>>();
				// 登録カメラ情報取得
				if (!SSCommon.IsReadRegistedCamera(ref m_CameraList))
				{
					// A failed read is only logged. The grid is then built from whatever the
					// dictionary holds, which may leave it with no data rows.
					SSCommon.WriteLog("Error::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::" + "SSCommon.IsReadRegistedCamera = false");
				}
				// The next loop turns the number-keyed profile file into the address-keyed
				// m_ProfileList. dicCameraNo maps each address back to its camera number, and
				// ReadIPInternalProfileList uses that map.
				string strIpaddress = string.Empty;
				Dictionary<string, int> dicCameraNo = new Dictionary<string, int>();
				// Read before the cameras are shown. A camera number with no match in m_CameraList
				// resolves to an empty address and gets no m_ProfileList entry.
				Dictionary<int, List<string>> dictProfileList = SSCommon.ReadProfileList();
				m_ProfileList.Clear();
				foreach (int iCameraNo in dictProfileList.Keys)
				{
					strIpaddress = GetIpAddressByCameraNo(iCameraNo, m_CameraList);
					// Add throws if two camera numbers resolve to the same non-empty address, so
					// those addresses must be distinct.
					if (!string.IsNullOrEmpty(strIpaddress))
					{
						m_ProfileList.Add(strIpaddress, new List<string>(dictProfileList[iCameraNo]));
					}

					// The key is the address found for the number, and can be empty; a later
					// number with the same key replaces the earlier one.
					dicCameraNo[strIpaddress] = iCameraNo;
				}

				//内線側プロファイルリスト
				m_InternalProfileList = SSCommon.ReadIPInternalProfileList(dicCameraNo);

				// Adds one row per camera in dictionary order. Rows that SetNetwotkCameraData
				// rejects for their number are skipped, and SortCompare then decides the displayed
				// order.
				foreach (int iKey in m_CameraList.Keys)
				{
					SetNetwotkCameraData(m_CameraList[iKey]);
				}

				this.gdBase.Sort(new SortCompare());

				// Only the header rows allow merging, so equal captions in a header group can be
				// drawn together while data cells stay separate.
				for (int iRow = 0; iRow < this.gdBase.Rows.Fixed; iRow++)
				{
					this.gdBase.Rows[iRow].AllowMerging = true;
				}

				// Every data row starts unchecked, and gdBase_SelectClick toggles from this value.
				for (int iRow = this.gdBase.Rows.Fixed; iRow < this.gdBase.Rows.Count; iRow++)
				{
					this.gdBase.SetData(iRow, COL_SELECT, false);
				}

				// Hidden column, index 12 after the 12 visible ones. gdBase_ValidateEdit sets it
				// to true for a row whose cell text changed.
				this.gdBase.Cols.Add();
				this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
				this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;

				// Hidden column, index 13. RefRegistedData writes "Add" here for rows it appends.
				this.gdBase.Cols.Add();
				this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "ROW_STATUS";
				this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;

				// The designer set vertical scroll bars only; both are enabled once the columns
				// are laid out.
				this.gdBase.ScrollBars = ScrollBars.Both;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		// 登録カメラ情報セット
		private bool SetNetwotkCameraData(List<string> aryData)
		{
			// Adds one grid row from a stored camera list in the m_CameraList layout. It returns
			// true once the row is added, and false with no row when the number is out of range.
			bool blnResult = false;
			try
			{
				string strCamNo = SSCommon.GetArrayItem(aryData, 0);
				int iCamNo = SSCommon.TryParseInt32(strCamNo);
				// Numbers outside 1..MaxInput of the IP camera input item are dropped. A row whose
				// number is not numeric gets whatever TryParseInt32 returns, and is dropped when
				// that value is 0 or less.
				int iMaxCamCnt = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;
				if (0 >= iCamNo || iMaxCamCnt < iCamNo)
				{
					return blnResult;
				}

				this.gdBase.Rows.Add();
				int iRow = this.gdBase.Rows.Count - 1;

				// Display width for camera numbers. A stored number of a different length is
				// re-formatted through ZeroFillFormat to iNoLen digits, so for example "7" becomes
				// "007" when iNoLen is 3.
				int iNoLen = SSCommon.GetMaximumNumberOfDisplayDigits(500);

				if (iNoLen != strCamNo.Length)
				{
					strCamNo = SSCommon.ZeroFillFormat(iCamNo, iNoLen);
				}

				this.gdBase.SetData(iRow, COL_NUMBER, strCamNo);

				this.gdBase.SetData(iRow, COL_NAME, SSCommon.GetArrayItem(aryData, 1));

				string strLanguage = MainDataList.SupportData.Language;
				string strKana = string.Empty;
				// Kana from the file is shown only for the three language settings that make the
				// column editable; otherwise the cell is set empty.
				if ("1" == strLanguage || "7" == strLanguage || "6" == strLanguage)
				{
					strKana = SSCommon.GetArrayItem(aryData, 2);
				}
				this.gdBase.SetData(iRow, COL_KANA, strKana);
				this.gdBase.SetData(iRow, COL_ID, SSCommon.GetArrayItem(aryData, 3));
				this.gdBase.SetData(iRow, COL_PASS, SSCommon.GetArrayItem(aryData, 4));

				this.gdBase.SetData(iRow, g_iCOL_HOSTNAME, SSCommon.GetArrayItem(aryData, 5));

				List<string> aryIpv4 = null;
				// The stored IPv4 text is split into four octet cells. If IsSubStringIPv4 rejects
				// it, the four cells stay empty and the row shows no IPv4 address.
				if (SSCommon.IsSubStringIPv4(SSCommon.GetArrayItem(aryData, 6), out aryIpv4))
				{
					this.gdBase.SetData(iRow, g_iCOL_IPV4_1, SSCommon.GetArrayItem(aryIpv4, 0));
					this.gdBase.SetData(iRow, g_iCOL_IPV4_2, SSCommon.GetArrayItem(aryIpv4, 1));
					this.gdBase.SetData(iRow, g_iCOL_IPV4_3, SSCommon.GetArrayItem(aryIpv4, 2));
					this.gdBase.SetData(iRow, g_iCOL_IPV4_4, SSCommon.GetArrayItem(aryIpv4, 3));
				}

				aryIpv4 = null;

				this.gdBase.SetData(iRow, g_iCOL_IPV6, SSCommon.GetArrayItem(aryData, 7));

				blnResult = true;
			}
			catch (Exception)
			{
				throw;
			}

			return blnResult;
		}

		// カメラ番号からIpAddress取得
		private string GetIpAddressByCameraNo(int iCameraNo, Dictionary<int, List<string>> dicCameraList)
		{
			// Scans every camera list for the first whose index 0 parses to the given number.
			// Result is empty when none matches.
			string strIpAddress = string.Empty;
			try
			{
				// Index 6 holds IPv4 and index 7 IPv6; which one is used depends on the system
				// transmission setting.
				int iIPLoc = "IPv4" == MainDataList.SystemData.Transmission ? 6 : 7;
				IPAddress ipAddr = null;
				string strCameraNo = string.Empty;
				foreach (List<string> list in dicCameraList.Values)
				{
					if (SSCommon.TryParseInt32(SSCommon.GetArrayItem(list, 0)) == iCameraNo)
					{
						strIpAddress = SSCommon.GetArrayItem(list, iIPLoc);
						// A text that IPAddress.TryParse accepts is returned as the key. Otherwise
						// the host name at index 5 is used, so under IPv6 a camera with an empty
						// IPv6 cell and host "cam1" is keyed as "cam1". IsSaveNetworkCamera builds
						// its lookup key with the same rules.
						if (IPAddress.TryParse(strIpAddress, out ipAddr))
						{
							break;
						}

						// アドレスを取れなかった場合はホスト名
						strIpAddress = SSCommon.GetArrayItem(list, 5);
						break;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			return strIpAddress;
		}

		// イベント
		// 選択メニュークリック処理
		public void gdBase_SelectClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Toggles the check box under the current cell on a mouse click. Clicks on header
			// rows, columns that are not bool, and cells painted as uneditable, title or
			// unselectable are ignored.
			try
			{
				// A set g_CheckClick swallows exactly one click and is cleared, so the next click
				// toggles again.
				if (SSCommon.g_CheckClick)
				{
					SSCommon.g_CheckClick = false;
					return;
				}
				int row = this.gdBase.Row;
				int col = this.gdBase.Col;

				// The clicked point is tested separately from the current cell. A click on a
				// header row returns even when the current cell is a data cell.
				C1.Win.C1FlexGrid.HitTestInfo ptMouse = this.gdBase.HitTest(e.X, e.Y);
				bool blnCheckBox = false;

				// データ行がある場合
				if (this.gdBase.Rows.Count > this.gdBase.Rows.Fixed)
				{
					// マウスのカーソル位置セルが固定
					if (ptMouse.Row < this.gdBase.Rows.Fixed)
					{
						return;
					}

					if (row < this.gdBase.Rows.Fixed ||
						col < this.gdBase.Cols.Fixed)
					{
						return;
					}

					if (this.gdBase.Cols[col].DataType == null ||
						!this.gdBase.Cols[col].DataType.Equals(typeof(bool)))
					{
						return;
					}

					// Editability is judged by the cell's background colour, so any code that
					// recolours cells also changes which boxes can be toggled.
					if (this.gdBase.GetCellRange(row, col).StyleNew.BackColor.Equals(SSConst.m_ColorUnEditable) ||
						this.gdBase.GetCellRange(row, col).StyleNew.BackColor.Equals(SSConst.m_TitleGridColor) ||
						this.gdBase.GetCellRange(row, col).StyleNew.BackColor.Equals(SSConst.m_ColorUnSelect))
					{
						return;
					}

					if (this.gdBase.GetCellCheck(row, col) == CheckEnum.Checked)
					{
						blnCheckBox = true;
					}
					else
					{
						blnCheckBox = false;
					}

					// Inverts the value just read: a checked box becomes false and anything else
					// becomes true.
					blnCheckBox = blnCheckBox ? false : true;
					this.gdBase.SetData(row, col, blnCheckBox);
				}
			}
			catch (Exception ex)
			{

				// Errors are reported but not thrown again, so a failing click does not escape the
				// event handler.
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
			}
		}

		// KeyDownイベント
		private void gdBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Handles Delete, paste and copy over the selected range. Errors are reported and not
			// thrown again.
			try
			{
				int row = this.gdBase.Row;
				int col = this.gdBase.Col;
				int rowSel = this.gdBase.RowSel;
				int colSel = this.gdBase.ColSel;

				// 昇順に入れ替える
				if (row > rowSel)
				{
					int irow;
					irow    = row;
					row  = rowSel;
					rowSel = irow;
				}
				if (col > colSel)
				{
					int icol;
					icol    = col;
					col = colSel;
					colSel = icol;
				}

				// Row / Col が0以下の場合
				if (0 > row || 0 > col)
				{
					return;
				}
				// VaLue取得
				string value = SSCommon.TryParseString(this.gdBase.GetData(row, col));
				// スタイル取得
				CellStyle cEditStyle = this.gdBase.GetCellRange(row, col).StyleDisplay;
				if (e.KeyCode == Keys.Delete)
				{
					// Delete empties every cell in the range whose displayed background is not the
					// uneditable colour; the other cells keep their values.
					for (int iCol = col; iCol <= colSel; iCol++)
					{
						for (int iRow = row; iRow <= rowSel; iRow++)
						{
							if (this.gdBase.GetCellRange(iRow, iCol).StyleDisplay.BackColor !=
								SSConst.m_ColorUnEditable)
							{
								this.gdBase.CellEditable(iRow, iCol, "");
							}

						}
					}
				}
				else if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Back | Keys.Space |
									Keys.Shift | Keys.LButton | Keys.MButton))
				{
					// Setting Handled stops the key from being processed further once BaseGrid
					// pastes the range itself.
					e.Handled = true;
					this.gdBase.CellRangePaste();

				}
				else if (e.KeyData == (Keys.Control | Keys.C))
				{
					e.Handled = true;

					this.gdBase.CellRangeCopy();
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
			}
		}

		// ValidateEditイベント
		private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			try
			{
				// Called when a cell edit is committed. Only a change of text marks the row: the
				// editor text is compared with the stored value as strings, so retyping the same
				// value leaves the row unmarked.
				int row = e.Row;
				int col = e.Col;

				int nCol = e.Col;
				if (nCol == COL_SELECT)
				{
				}
				else
				{
					// スタイルを取得
					CellRange cRange = this.gdBase.GetCellRange(row, col);
					CellStyle cEditStyle = cRange.StyleDisplay;
					string strEdit = this.gdBase.Editor.Text;
					string strValue = SSCommon.TryParseString(this.gdBase.GetData(row, col));

					if (!strEdit.Equals(strValue))
					{
						// Needs the hidden EDIT_ROW column that InitializeGrid adds, so this must
						// not run before the grid is built.
						this.gdBase.SetData(row, "EDIT_ROW", true);
						cRange.StyleNew.BackColor = SSConst.m_ColorEditing;

						// This global flag makes IsFinishSave ask before closing, and
						// RefRegistedData sets it as well.
						SSCommon.g_EditFlag = true;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
			}
		}

		// 保存
		public bool IsSaveNetworkCamera(System.Data.SQLite.SQLiteConnection SqlConn, ref string strMsg, bool blnRegist)
		{
			// Checks the input, rewrites the camera data in every interphone terminal, and then
			// writes the camera and profile files. It returns the result of WriteRegistedCamera.
			// On invalid input it returns false and leaves a message in strMsg. blnRegist chooses
			// whether profiles come from the in-memory maps (true) or are re-read from the profile
			// files (false).
			bool blnResult = false;
			try
			{
				// Validation runs first, so nothing is written while any cell is marked in error.
				// The generic message is used only when IsErrInputData set none, such as the
				// duplicate-IP message.
				if (IsErrInputData(ref strMsg))
				{
					if (string.IsNullOrEmpty(strMsg))
					{
						strMsg = MessageCommon.MsgWarNWCamInputErr;
					}
					return blnResult;
				}

				int iRowStart = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;

				int iCount = 0;
				List<string> AddressKeyListBuf = new List<string>();
				Dictionary<string, List<string>> aryInternalProfile = new Dictionary<string, List<string>>();
				List<string> orgCameraList = new List<string>();
				int[] arySortKey = null;
				string strId = string.Empty;
				string strIp = string.Empty;
				string strTempIp = string.Empty;
				int iCheckCnt = 0;
				TerminalDataList pTerminalDataList = new TerminalDataList();
				TerminalBaseDataList pBaseDataList = null;
				string strCameraNo = string.Empty;
				string strProfile = string.Empty;
				Dictionary<int, List<string>> dictRegistedData = new Dictionary<int, List<string>>();
				string strCameraName = string.Empty;
				string strSameVer = string.Empty;
				bool blnSameVer = false;
				string[] aryKey = null;
				string strTerminalType = string.Empty;
				string strDeviceType = string.Empty;

				// カメラの登録情報を保存
				foreach (int iKey in m_CameraList.Keys)
				{
					if (m_CameraList[iKey].Count > 0)
					{
						orgCameraList.Add(SSCommon.GetArrayItem(m_CameraList[iKey], 0));
					}
				}

				// m_CameraList is rebuilt from the grid, with keys 0, 1, 2 in row order.
				m_CameraList.Clear();

				if (MainDataList.SupportData.Language == "1" ||
					MainDataList.SupportData.Language == "7" ||
					MainDataList.SupportData.Language == "6")
				{
					// For the three language settings the kana comes from the grid. For all others
					// the grid's kana is ignored and the value at index 2 of the camera with the
					// same number in the file is kept.
					blnSameVer = true;
				}
				else
				{
					blnSameVer = false;
					SSCommon.IsReadRegistedCamera(ref dictRegistedData);
				}

				// 相手機器マンションプロファイルデータ領域
				Dictionary<int, List<string>> dicRegistedProfile = new Dictionary<int, List<string>>();

				string strCnt = string.Empty;
				string strMessageCnt = string.Empty;

				// 相手機器宅内プロファイルデータ領域
				foreach (string strProductKey in MainDataList.DeviceTypes.Keys)
				{
					if (SupportTool.Commons.Device.IsInterphone(MainDataList.DeviceTypes[strProductKey].KeyName))
					{
						aryInternalProfile.Add(strProductKey, new List<string>());
					}
				}

				for (int iRow = iRowStart; iRow < this.gdBase.Rows.Count; iRow++)
				{
					// The number is re-formatted the same way as on display, so it matches the
					// strings in orgCameraList; for example "7" and "007" both become "007" when
					// the width is 3.
					strId = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(this.gdBase.GetData(iRow, COL_NUMBER)), SSCommon.GetMaximumNumberOfDisplayDigits(500));
					// 削除する値リストから省く確認
					if (orgCameraList.Contains(strId))
					{
						orgCameraList.Remove(strId);
					}

					// Builds the row in the same eight-slot layout that SetNetwotkCameraData
					// reads.
					List<string> aryData = new List<string>();
					aryData.Add(strId);
					aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_NAME)));
					if (blnSameVer)
					{
						aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_KANA)));
					}
					else
					{
						strCameraName = string.Empty;
						foreach (List<string> aryTemp in dictRegistedData.Values)
						{
							strSameVer = SSCommon.GetArrayItem(aryTemp, 0);
							if (strId == strSameVer)
							{
								strCameraName = SSCommon.GetArrayItem(aryTemp, 2);
								break;
							}
						}
						aryData.Add(strCameraName);
					}

					aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_ID)));
					aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_PASS)));
					aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_HOSTNAME)));
					strIp = string.Empty;
					strIp += this.gdBase.GetData(iRow, g_iCOL_IPV4_1);
					strIp += "." + this.gdBase.GetData(iRow, g_iCOL_IPV4_2);
					strIp += "." + this.gdBase.GetData(iRow, g_iCOL_IPV4_3);
					strIp += "." + this.gdBase.GetData(iRow, g_iCOL_IPV4_4);
					if (!SSCommon.IsTryParseIPv4(strIp))
					{
						strIp = string.Empty;
					}
					aryData.Add(strIp);

					// IPv6
					aryData.Add(SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV6)));
					// Lookup key for the profile maps: IPv6 text, or the joined IPv4 under IPv4
					// transmission, or the host name when IPAddress.TryParse rejects it.
					// GetIpAddressByCameraNo builds its keys by the same rule.
					strTempIp = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV6));

					// IPv4アドレスの取得
					if (MainDataList.SystemData.Transmission == "IPv4")
					{
						strTempIp = strIp;
					}
					IPAddress ipAddr = null;
					// アドレスが取れなかったらホスト名に変える
					if (!IPAddress.TryParse(strTempIp, out ipAddr))
					{
						strTempIp = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_HOSTNAME));
					}

					// dicRegistedProfile is keyed by the numeric camera number, and Add throws if
					// two rows carry the same number.
					m_CameraList.Add(iCount, aryData);
					dicRegistedProfile.Add(SSCommon.TryParseInt32(strId), aryData);

					//機器ごとのプロファイル保存--ここから
					if (blnRegist)
					{
						// Each profile is stored as the camera number, then "&&&", then the
						// profile text, so for camera "003" a profile becomes "003&&&" followed by
						// it.
						if (m_ProfileList.ContainsKey(strTempIp))
						{
							for (iCheckCnt = 0; iCheckCnt < m_ProfileList[strTempIp].Count; iCheckCnt++)
							{
								strProfile = strId + "&&&";
								strProfile += SSCommon.GetArrayItem(m_ProfileList[strTempIp], iCheckCnt);
								AddressKeyListBuf.Add(strProfile);
							}
						}
					}
					else
					{
						// When not registering, the profile file is re-read for every row, and the
						// profiles are matched by camera number instead of by address.
						Dictionary<int, List<string>> dicProfileList = SSCommon.ReadProfileList();
						if (dicProfileList.ContainsKey(SSCommon.TryParseInt32(strId)))
						{
							foreach (string str in dicProfileList[SSCommon.TryParseInt32(strId)])
							{
								AddressKeyListBuf.Add(strId + "&&&" + str);
							}
						}
					}

					//親機内線側プロファイルのID一括変換用
					foreach (string strProductKey in MainDataList.DeviceTypes.Keys)
					{
						if (SupportTool.Commons.Device.IsInterphone(MainDataList.DeviceTypes[strProductKey].KeyName))
						{
							//新規登録
							if (blnRegist)
							{
								// All three checks are needed: the address must have internal
								// profiles, that device type must exist for the address, and the
								// type must have a list to collect into.
								if (m_InternalProfileList.ContainsKey(strTempIp) &&
									m_InternalProfileList[strTempIp].ContainsKey(strProductKey) &&
									aryInternalProfile.ContainsKey(strProductKey))
								{
									for (iCheckCnt = 0; iCheckCnt < m_InternalProfileList[strTempIp][strProductKey].Count; iCheckCnt++)
									{
										strProfile = strId + "&&&";
										strProfile += SSCommon.GetArrayItem(m_InternalProfileList[strTempIp][strProductKey], iCheckCnt);
										aryInternalProfile[strProductKey].Add(strProfile);
									}
								}
							}
							else
							{
								//初回呼び出し以降
								Dictionary<int, List<string>> dicInternalProfile = SSCommon.ReadInternalProfileList(strProductKey);
								if (dicInternalProfile.ContainsKey(SSCommon.TryParseInt32(strId)))
								{
									foreach (string str in dicInternalProfile[SSCommon.TryParseInt32(strId)])
									{
										aryInternalProfile[strProductKey].Add(strId + "&&&" + str);
									}
								}
							}
						}
					}

					//親機内線側プロファイルのID一括変換用--ここまで

					iCount += 1;
				}
				// Second pass: for each terminal, interphones only, update the network-camera
				// address book, video settings and interlock entries for every camera that is
				// still registered.
				aryKey = MainDataList.TerminalBaseList.Keys.ToArray<string>();

				int iCheckNo = 0;
				List<string> aryRegistedProfile = null;
				List<int> aryDeleteNo = null;
				List<string> aryAutoNoList = new List<string>();
				List<string> aryTableKey = new List<string>(SQLConst.ListKey_OTHER_PRODUCT_BOOK);
				aryTableKey.Add("SI_ADDRESS_BOOK_VER3");
				Dictionary<string, List<string>> dicAddressBookData = null;
				int iCheckLen = 0;
				int[] arySubKey = null;

				for (int loopkey = 0; loopkey < aryKey.Length; loopkey++)
				{
					pBaseDataList = MainDataList.TerminalBaseList[aryKey[loopkey]];

					strCnt = SSCommon.ZeroFillFormat(loopkey + 1, 4) + "/" + SSCommon.ZeroFillFormat(aryKey.Length, 4);
					strMessageCnt = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCnt);
					// Invoke runs the progress update on this control's UI thread. The count text
					// is zero-filled to four digits, for example the 3rd of 12 terminals shows
					// 0003/0012.
					Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strMessageCnt });

					// 端末情報取得
					strTerminalType = SSCommon.TBDataListRead(pBaseDataList, "BI_DEVICE_TYPE");

					strDeviceType = MainDataList.DeviceTypes[strTerminalType].KeyName;

					if (SupportTool.Commons.Device.IsInterphone(strDeviceType))
					{
						aryDeleteNo = new List<int>();
						aryAutoNoList = new List<string>();

						//アドレス帳領域--アドレス帳読み込み
						SSCommon.SettingDataInit(ref pTerminalDataList);

						//DB-親機番号/子機番号を取得
						SSCommon.IsDBDataMinimumRead(SqlConn, aryKey[loopkey], ref pTerminalDataList,
							 "SI_OTHER_PRODUCT_BOOK", false, null);

						//アドレス帳読み込み
						dicAddressBookData = new Dictionary<string, List<string>>();
						SSCommon.DBAddressBookDataRead(SqlConn, aryKey[loopkey], ref dicAddressBookData);
						pTerminalDataList.AddressBook = dicAddressBookData;

						//アドレス管理領域：ネットワークカメラ情報設定
						arySortKey = pTerminalDataList.NwCameraAddressBook.Keys.ToArray<int>();

						// Entries whose camera number is not in the grid are left as they are
						// here; only the numbers in aryDeleteNo are removed afterwards.
						for (int iCount1 = 0; iCount1 < arySortKey.Length; iCount1++)
						{
							strCameraNo = SSCommon.GetArrayItem(pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]], 0);
							iCheckNo = SSCommon.TryParseInt32(strCameraNo);
							if (dicRegistedProfile.ContainsKey(iCheckNo))
							{
								aryRegistedProfile = dicRegistedProfile[iCheckNo];
								// For "IX-MV", a camera that has a host name but no address for
								// the current transmission is deleted from that terminal's book
								// instead of being updated.
								if (strDeviceType.Equals("IX-MV") &&
									!string.IsNullOrEmpty(aryRegistedProfile[5]))
								{
									if ("IPv4" == MainDataList.SystemData.Transmission)
									{
										if (string.IsNullOrEmpty(aryRegistedProfile[6]))
										{
											aryDeleteNo.Add(iCheckNo);
										}
									}
									else
									{
										if (string.IsNullOrEmpty(aryRegistedProfile[7]))
										{
											aryDeleteNo.Add(iCheckNo);
										}
									}
								}
								// Slots 1 to 4 are name, kana, ID and password in both layouts, so
								// they are copied across one to one.
								pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][1] = aryRegistedProfile[1];
								pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][2] = aryRegistedProfile[2];
								pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][3] = aryRegistedProfile[3];
								pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][4] = aryRegistedProfile[4];

								// The address book has only two address slots. Newer IX
								// interphones with a host name get the host plus the address not
								// used for transmission: host and IPv6 under IPv4, IPv4 and host
								// under IPv6. All other cases store IPv4 and IPv6.
								if (SupportTool.Commons.Device.IsNewIXInterphone(strDeviceType))
								{
									if (!string.IsNullOrEmpty(aryRegistedProfile[5]))
									{
										if ("IPv4" == MainDataList.SystemData.Transmission)
										{
											pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][5] = aryRegistedProfile[5]; //ホスト名
											pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][6] = aryRegistedProfile[7]; //IPv6
										}
										else
										{
											pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][5] = aryRegistedProfile[6]; //IPv4
											pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][6] = aryRegistedProfile[5]; //ホスト名
										}
									}
									else
									{
										pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][5] = aryRegistedProfile[6]; //IPv4
										pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][6] = aryRegistedProfile[7]; //IPv6
									}
								}
								else
								{
									pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][5] = aryRegistedProfile[6]; //IPv4
									pTerminalDataList.NwCameraAddressBook[arySortKey[iCount1]][6] = aryRegistedProfile[7]; //IPv6
								}

								// A negative result skips the update of the video set and
								// interlock entries.
								iCheckLen = SSCommon.SearchNwCameraAddressBookByNo(pTerminalDataList.NwCameraAddressBook, strCameraNo);
								if (0 <= iCheckLen)
								{
									arySubKey = pTerminalDataList.NwCameraVideoSet.Keys.ToArray<int>();
									for (int iCount2 = 0; iCount2 < arySubKey.Length; iCount2++)
									{
										// Video-set and interlock entries that refer to this
										// camera number get the new name in slot 1; their other
										// slots are kept.
										if (0 < pTerminalDataList.NwCameraVideoSet[arySubKey[iCount2]].Count)
										{
											List<string> aryTemp = pTerminalDataList.NwCameraVideoSet[arySubKey[iCount2]];
											if (SSCommon.TryParseInt32(SSCommon.GetArrayItem(aryTemp, 0)) == iCheckNo)
											{
												List<string> aryCheck = new List<string>();
												aryCheck.Add(SSCommon.GetArrayItem(aryTemp, 0));
												aryCheck.Add(aryRegistedProfile[1]);
												aryCheck.Add(SSCommon.GetArrayItem(aryTemp, 2));

												pTerminalDataList.NwCameraVideoSet[arySubKey[iCount2]] = aryCheck;
											}
										}
									}
									arySubKey = pTerminalDataList.NwCameraInterLock.Keys.ToArray<int>();
									for (int iCount3 = 0; iCount3 < arySubKey.Length; iCount3++)
									{
										if ((0 < pTerminalDataList.NwCameraInterLock[arySubKey[iCount3]].Count) &&
											(SSCommon.TryParseInt32(SSCommon.GetArrayItem(pTerminalDataList.NwCameraInterLock[arySubKey[iCount3]], 0)) == iCheckNo))
										{
											pTerminalDataList.NwCameraInterLock[arySubKey[iCount3]][1] = aryRegistedProfile[1];
										}
									}
								}
							}
						}

						//リストに存在しない端末はリストから削除
						if (0 < orgCameraList.Count)
						{
							foreach (string str in orgCameraList)
							{
								aryDeleteNo.Add(SSCommon.TryParseInt32(str));
							}
						}
						if (0 < aryDeleteNo.Count)
						{
							// カメラ削除リストを作成
							SSCommon.DeleteNwCameraNoSingle(ref pTerminalDataList, strDeviceType, ref aryAutoNoList, aryDeleteNo);
						}

						// Writes this terminal's data back through the same connection, using the
						// table keys listed above plus "SI_ADDRESS_BOOK_VER3".
						SSCommon.ReadWriteSettingFile(SqlConn, aryKey[loopkey], pTerminalDataList, pBaseDataList, aryAutoNoList, aryTableKey, false);
					}
				}


				// カメラの登録状態を保存
				blnResult = SSCommon.WriteRegistedCamera(m_CameraList);
				// A failed write is logged and reported to the caller as a failed save; the profile
				// files below are still written.
				if (!blnResult)
				{
					SSCommon.WriteLog("Error::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name +
						"::" + "WriteRegistedCamera blnResult false");
					strMsg = MessageCommon.MsgErrWriteSettingFile;
				}
				//機器ごとプロファイル保存
				SSCommon.WriteProfileList(AddressKeyListBuf);

				//内線側プロファイル保存
				foreach (string strProductKey in MainDataList.DeviceTypes.Keys)
				{
					if (SupportTool.Commons.Device.IsInterphone(MainDataList.DeviceTypes[strProductKey].KeyName))
					{
						if (aryInternalProfile.ContainsKey(strProductKey))
						{
							SSCommon.WriteIntarnalProfileList(aryInternalProfile[strProductKey], strProductKey);
						}
					}
				}

				// 色を読みから編集済みに
				for (int iRow = this.gdBase.Rows.Fixed; iRow < this.gdBase.Rows.Count; iRow++)
				{
					for (int iCol = this.gdBase.Cols.Frozen; iCol < this.gdBase.Cols.Count; iCol++)
					{
						CellRange cRange = this.gdBase.GetCellRange(iRow, iCol);
						CellStyle cStyle = cRange.StyleDisplay;
						if (!cStyle.BackColor.Equals(SSConst.m_ColorUnEditable))
						{
							cStyle.BackColor = SSConst.m_ColorEditable;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}

			return blnResult;
		}
		// エラーデータの確認
		public bool IsErrInputData(ref string strMsg)
		{
			// Returns true when any visible data row has an invalid cell, and paints every such
			// cell with the error colour. strMsg is set only for duplicate IP addresses, and only
			// when it is still empty, so the first message wins.
			bool blnResult = false;
			try
			{
				// プロトコルタイプがIPv4かどうか確認する
				bool blnIPv4 = MainDataList.SystemData.Transmission.Equals("IPv4");

				ErrChkCommon ecCommon = new ErrChkCommon();

				int iRowStart = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;
				int iColStart = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

				// One list per field, passed by ref across all rows, so each duplicate check is
				// given the values from earlier visible rows.
				List<string> aryName = new List<string>();
				List<string> aryHost = new List<string>();
				List<string> aryIpv4 = new List<string>();
				List<string> aryIpv6 = new List<string>();

				CellRange cRange;
				string strName = string.Empty;
				string strKana = string.Empty;
				string strId = string.Empty;
				string strPass = string.Empty;
				string strHost = string.Empty;
				string strIpv4_1 = string.Empty;
				string strIpv4_2 = string.Empty;
				string strIpv4_3 = string.Empty;
				string strIpv4_4 = string.Empty;
				string strIpv4 = string.Empty;
				string strIpv6 = string.Empty;

				for (int iRow = iRowStart; iRow < this.gdBase.Rows.Count; iRow++)
				{
					// Hidden rows are not validated.
					if (this.gdBase.Rows[iRow].Visible)
					{
						strName = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_NAME));
						strKana = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_KANA));
						strId = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_ID));
						strPass = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_PASS));
						strHost = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_HOSTNAME));
						strIpv4_1 = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV4_1));
						strIpv4_2 = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV4_2));
						strIpv4_3 = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV4_3));
						strIpv4_4 = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV4_4));
						strIpv6 = SSCommon.TryParseString(this.gdBase.GetData(iRow, g_iCOL_IPV6));

						// 名称
						if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_NAME", strName, false))
						{
							cRange = this.gdBase.GetCellRange(iRow, COL_NAME);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						if (SSCommon.IsDuplicateChk(strName, ref aryName))
						{
							cRange = this.gdBase.GetCellRange(iRow, COL_NAME);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						// The kana is checked for every row even when its column is not editable.
						if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_KANA", strKana, false))
						{
							cRange = this.gdBase.GetCellRange(iRow, COL_KANA);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						// ID
						if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_ID", strId, false))
						{
							cRange = this.gdBase.GetCellRange(iRow, COL_ID);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						// パスワード
						if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_PW", strPass, false))
						{
							cRange = this.gdBase.GetCellRange(iRow, COL_PASS);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						// ホスト名
						if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_HOSTNAME", strHost, false))
						{
							cRange = this.gdBase.GetCellRange(iRow, g_iCOL_HOSTNAME);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						if (SSCommon.IsDuplicateChk(strHost, ref aryHost))
						{
							cRange = this.gdBase.GetCellRange(iRow, g_iCOL_HOSTNAME);
							cRange.StyleNew.BackColor = SSConst.m_ColorErr;
							blnResult = true;
						}

						// Ipv4アドレス
						strIpv4 = strIpv4_1 + "." + strIpv4_2 + "." + strIpv4_3 + "." + strIpv4_4;

						// IPv4が入力されている場合、またはホスト名が未入力でIPv4通信の場合
						if (!string.IsNullOrEmpty(strIpv4.Replace(".", "")) || (string.IsNullOrEmpty(strHost) && blnIPv4))
						{
							if (string.IsNullOrEmpty(strIpv4_1) ||	// ipv4_1 が入力されていない場合
								string.IsNullOrEmpty(strIpv4_2) ||	// ipv4_2 が入力されていない場合
								string.IsNullOrEmpty(strIpv4_3) ||	// ipv4_3 が入力されていない場合
								string.IsNullOrEmpty(strIpv4_4))   // ipv4_4 が入力されていない場合
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_1);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_2);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_3);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_4);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}
							if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_IPV4_1", strIpv4_1, false) ||
								!SSCommon.CheckOctetData(strIpv4_1)) // octetチェック
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_1);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}
							if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_IPV4_2", strIpv4_2, false) ||
								!SSCommon.CheckOctetData(strIpv4_2)) // octetチェック
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_2);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}
							if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_IPV4_3", strIpv4_3, false) ||
								!SSCommon.CheckOctetData(strIpv4_3)) // octetチェック
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_3);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}
							if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_IPV4_4", strIpv4_4, false) ||
								!SSCommon.CheckOctetData(strIpv4_4)) // octetチェック
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_4);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}
							// 使用不可中
							if (SSConst.aryErrorIPv4.Contains(strIpv4))
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_1);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_2);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_3);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_4);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}

							if (SSCommon.IsDuplicateChk(strIpv4, ref aryIpv4))
							{
								// エラー色
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_1);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_2);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_3);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV4_4);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;

								// 重複ありの場合は、IP重複のメッセージを表示
								if (string.IsNullOrEmpty(strMsg))
								{
									strMsg = MessageCommon.MsgWarOverlapIpAddress;
								}
								blnResult = true;
							}
						}

						// ipV6アドレス
						// IPv6が入力されている場合、またはホスト名が未入力でIPv6通信の場合
						if (!string.IsNullOrEmpty(strIpv6) || (string.IsNullOrEmpty(strHost) && !blnIPv4))
						{
							if (!ecCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_IPV6", strIpv6, false))
							{
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV6);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;
								blnResult = true;
							}

							// IPv6重複確認
							if (SSCommon.IsDuplicateChk(strIpv6.ToLower(), ref aryIpv6))
							{
								// エラー色
								cRange = this.gdBase.GetCellRange(iRow, g_iCOL_IPV6);
								cRange.StyleNew.BackColor = SSConst.m_ColorErr;

								// 重複ありの場合は、IP重複のメッセージを表示
								if (string.IsNullOrEmpty(strMsg))
								{
									strMsg = MessageCommon.MsgWarOverlapIpAddress;
								}
								blnResult = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
			return blnResult;
		}
		// データ一覧クリア
		public void ClearCameraData()
		{
			// Discards the grid and reloads everything from the files through InitializeGrid,
			// including m_CameraList and the profile maps.
			try
			{
				this.InitializeGrid();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
		}
		// 画面終了前チェック
		public DialogResult IsFinishSave()
		{
			// Returns None when nothing was edited; otherwise it returns the user's Yes, No or
			// Cancel answer. It does not save.
			DialogResult blnResult = DialogResult.None;
			try
			{
				if (SSCommon.g_EditFlag)
				{
					string msg = MessageCommon.MsgEdit;
					MessageBoxButtons btn = MessageBoxButtons.YesNoCancel;
					blnResult = SSCommon.MessageQuestion(msg, true, btn);
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
			return blnResult;
		}

		/// <summary>
		/// ダイヤル画面で登録した情報の反映
		/// </summary>
		/// <param name="dictCamera">Ver3.0で登録したカメラ情報</param>
		/// <param name="dictProfile">機器マンションプロファイルのアドレス一覧</param>
		/// <param name="dictInternalProfile">機器宅内プロファレルのアドレス一覧</param>
		public void RefRegistedData(System.Collections.Generic.Dictionary<string, System.Collections.ArrayList> dictCamera,
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> dictProfile,
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>> dictInternalProfile,
			System.Collections.Generic.Dictionary<int, string> dictHostName)
		{
			// Appends cameras from dictCamera as new rows, fills host names for rows already in
			// the grid from dictHostName, and then replaces both profile maps with the caller's
			// data. Every call sets g_EditFlag.
			try
			{
				SSCommon.WriteLog("Debug::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::" + "START" + ":");

				// 該当既存カウンター
				string[] arySortKey = dictCamera.Keys.ToArray<string>();
				List<string> aryIpv4 = null;
				List<int> aryRegist = new List<int>();
				List<string> aryNoDuplication = new List<string>();
				List<string> aryNameDuplication = new List<string>();
				int iRow = 0;
				string strDest = string.Empty;
				int iMaxCam = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;

				// The first pass records every number already in the grid in aryRegist. A name
				// seen a second time, in the grid or in dictCamera, goes into aryNameDuplication.
				int iRowCount = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;

				for (int iCheck = iRowCount; iCheck < this.gdBase.Rows.Count; iCheck++)
				{
					iRow = SSCommon.TryParseInt32(this.gdBase.GetData(iCheck, COL_NUMBER));
					strDest = SSCommon.TryParseString(this.gdBase.GetData(iCheck, COL_NAME));
					if (SSCommon.IsDuplicateChk(strDest, ref aryNoDuplication))
					{
						SSCommon.IsDuplicateChk(strDest, ref aryNameDuplication);
					}
					aryRegist.Add(iRow);

					// Host names are matched to existing rows by their numeric camera number.
					if (dictHostName.ContainsKey(iRow))
					{
						this.gdBase.SetData(iCheck, g_iCOL_HOSTNAME, dictHostName[iRow]);
					}
				}

				// 番号の長さ決定
				int iNumLen = SSCommon.GetMaximumNumberOfDisplayDigits(500);
				string strNumber = string.Empty;
				int iNo = 0;
				int iCount = 1;
				for (int iCheck = 0; iCheck < dictCamera.Keys.Count; iCheck++)
				{
					strDest = SSCommon.GetArrayItem(dictCamera[arySortKey[iCheck]], 0);
					if (SSCommon.IsDuplicateChk(strDest, ref aryNoDuplication))
					{
						SSCommon.IsDuplicateChk(strDest, ref aryNameDuplication);
					}
				}

				string str2002name = string.Empty;
				// 表示文字数取得
				int iMaxLen = MainDataList.InputStyle[this.gdBase.Cols[COL_NAME].Name].MaxLength;
				// カメラ登録をカウントを進める
				for (int iCheck = 0; iCheck < dictCamera.Keys.Count; iCheck++)
				{
					// 保存件数を超えた場合は、ループを抜ける
					if (this.gdBase.Rows.Count - 2 > iMaxCam)
					{
						break;
					}

					// 追加することを宣言
					this.gdBase.Rows.Add();
					iNo = this.gdBase.Rows.Count - 1;

					ArrayList aryData = dictCamera[arySortKey[iCheck]];

					this.gdBase.SetData(iNo, COL_SELECT, false);

					// 既に登録されているネットワークカメラ番号を飛ばす
					while (aryRegist.Contains(iCount))
					{
						iCount++;
					}

					// 番号取得
					strNumber = SSCommon.ZeroFillFormat(iCount, iNumLen);

					this.gdBase.SetData(iNo, COL_NUMBER, strNumber);

					strDest = SSCommon.GetArrayItem(aryData, 0);
					// 名称テキストの重複チェック
					if (SSCommon.IsDuplicateChk(strDest, ref aryNameDuplication))
					{
						str2002name = iCount + "_" + strDest;
					}
					else
					{
						str2002name = strDest;
					}
					// 文字数規制
					str2002name = SSCommon.StringCut(iMaxLen, str2002name);

					this.gdBase.SetData(iNo, COL_NAME, str2002name);

					// かな
					this.gdBase.SetData(iNo, COL_KANA, string.Empty);

					// dictCamera entries use their own layout: 0 name, 2 ID, 3 password, 4 host
					// name, 5 address. Index 1 is not read.
					this.gdBase.SetData(iNo, COL_ID, SSCommon.GetArrayItem(aryData, 2));
					this.gdBase.SetData(iNo, COL_PASS, SSCommon.GetArrayItem(aryData, 3));
					this.gdBase.SetData(iNo, g_iCOL_HOSTNAME, SSCommon.GetArrayItem(aryData, 4));

					aryRegist.Add(iCount);
					iCount++;
					// IPV4
					if (MainDataList.SystemData.Transmission.Equals("IPv4"))
					{
						aryIpv4 = null;
						if (SSCommon.IsSubStringIPv4(SSCommon.GetArrayItem(aryData, 5), out aryIpv4))
						{
							this.gdBase.SetData(iNo, g_iCOL_IPV4_1, SSCommon.GetArrayItem(aryIpv4, 0));
							this.gdBase.SetData(iNo, g_iCOL_IPV4_2, SSCommon.GetArrayItem(aryIpv4, 1));
							this.gdBase.SetData(iNo, g_iCOL_IPV4_3, SSCommon.GetArrayItem(aryIpv4, 2));
							this.gdBase.SetData(iNo, g_iCOL_IPV4_4, SSCommon.GetArrayItem(aryIpv4, 3));
							this.gdBase.SetData(iNo, g_iCOL_IPV6, string.Empty);
						}
						aryIpv4 = null;
					}
					else
					{
						this.gdBase.SetData(iNo, g_iCOL_IPV4_1, string.Empty);
						this.gdBase.SetData(iNo, g_iCOL_IPV4_2, string.Empty);
						this.gdBase.SetData(iNo, g_iCOL_IPV4_3, string.Empty);
						this.gdBase.SetData(iNo, g_iCOL_IPV4_4, string.Empty);
						this.gdBase.SetData(iNo, g_iCOL_IPV6, SSCommon.GetArrayItem(aryData, 5));
					}
					this.gdBase.SetData(iNo, "ROW_STATUS", "Add");

					SSCommon.g_EditFlag = true;
				}

				m_InternalProfileList.Clear();
				// 索引番号と機器のプロファイルを１組にする
				Dictionary<string, List<string>> dicProfileList = new Dictionary<string, List<string>>();
				// For each address, keeps only interphone device types. m_TermProfileList is
				// copied into a new dictionary before the next address clears it.
				foreach (string strIpAddress in dictInternalProfile.Keys)
				{
					dicProfileList = dictInternalProfile[strIpAddress];
					m_TermProfileList.Clear();
					foreach (string strDeviceType in MainDataList.DeviceTypes.Keys)
					{
						if (SupportTool.Commons.Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName) &&
							dicProfileList.ContainsKey(strDeviceType))
						{
							m_TermProfileList.Add(strDeviceType, new List<string>(dicProfileList[strDeviceType]));
						}
					}
					// dicProfileList refers to the caller's inner dictionary, so after this call
					// the caller's entry for each address is empty.
					dicProfileList.Clear();
					m_InternalProfileList.Add(strIpAddress, new Dictionary<string, List<string>>(m_TermProfileList));
				}
				// m_ProfileList is replaced, not merged, so profiles for addresses missing from
				// dictProfile are lost.
				m_ProfileList.Clear();
				foreach (string strKey in dictProfile.Keys)
				{
					m_ProfileList.Add(strKey, new List<string>(dictProfile[strKey]));
				}

				// 変更ありをセット
				SSCommon.g_EditFlag = true;

				// Sorted again so appended rows take their place in SortCompare's order.
				this.gdBase.Sort(new SortCompare());

				SSCommon.WriteLog("Debug::ListRegisteredNetworkCamera::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::" + "END  " + ":");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// 外部ツールで削除されたカメラ情報を反映
		/// </summary>
		/// <param name="aryDel">削除対象のカメラ番号リスト</param>
		public void DeleteRegistData(List<int> aryDel)
		{
			// The values are row indexes into the grid, not camera numbers. They are removed from
			// the highest index down, so each removal leaves the lower indexes in place; for
			// example [3, 5] removes row 5 and then row 3.
			try
			{
				List<int> aryCheck = new List<int>(aryDel);
				aryCheck.Sort();
				aryCheck.Reverse();
				
				for (int iCount = 0; iCount < aryCheck.Count; iCount++)
				{
					this.gdBase.Rows.Remove(aryCheck[iCount]);
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
				throw;
			}
		}


		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container before the base class disposes the
			// controls.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; InitializeGrid later replaces the row counts, the fixed rows, the
		/// scroll bars and the grid size set here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListRegisteredNetworkCamera));
			this.gdBase = new BaseGrid();
			this.lblInputRequired = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
			this.SuspendLayout();
			// 
			// gdBase
			// 
			this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.gdBase.AutoClipboard = true;
			this.gdBase.ColumnInfo = "2501,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlu" +
				"e;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"B" +
				"ackColor:AliceBlue;\";}\t";
			this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.gdBase.Location = new System.Drawing.Point(0, 0);
			this.gdBase.Name = "gdBase";
			this.gdBase.Rows.Count = 505;
			this.gdBase.Rows.DefaultSize = 18;
			this.gdBase.Rows.Fixed = 5;
			this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.gdBase.Size = new System.Drawing.Size(300, 300);
			this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
			this.gdBase.TabIndex = 1;
			// 
			// lblInputRequired
			// 
			this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInputRequired.AutoSize = true;
			this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
			this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
			this.lblInputRequired.Location = new System.Drawing.Point(231, 9);
			this.lblInputRequired.Name = "lblInputRequired";
			this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
			this.lblInputRequired.TabIndex = 0;
			this.lblInputRequired.Text = "label1";
			// 
			// ListRegisteredNetworkCamera
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.lblInputRequired);
			this.Controls.Add(this.gdBase);
			this.Name = "ListRegisteredNetworkCamera";
			this.Text = "ListRegisteredNetworkCamera";
			((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
