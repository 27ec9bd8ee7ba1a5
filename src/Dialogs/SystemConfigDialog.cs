/*
 * A dialog built around three grids (settings, terminals and associations), with controls for IP
 * version, network adapter, admin ID, password and MAC address. The constructor builds the
 * controls and fills the terminal key map and the IP version and adapter lists. It then sets the
 * title from the new flag, wires every button, grid and form event, and picks the network radio
 * button. A static thread counter, guarded by a lock, is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.PowerPacks;
using Renci.SshNet;
using Renci.SshNet.Common;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Transmissions;

namespace SupportTool.Dialogs
{
	public partial class SystemConfigDialog : SizableDialogDisplay
	{
		/// <summary>
		/// Main form passed to the constructor, kept for later use by the dialog.
		/// </summary>
		private Parent m_MainForm;

		private Thread m_Thread;

		private Thread m_CreatingDataThread;

		private bool m_bolTSearch;

		/// <summary>
		/// Set from the constructor; when true, the title shows the second wizard step instead of
		/// the general wizard caption.
		/// </summary>
		private bool m_bolNew;

		private const int SEARCH_CNT = 2;

		private bool m_blnSearchRes;

		/// <summary>
		/// Starts as Kill and is read by callers through ClosedMode.
		/// </summary>
		private CloseMode m_CloseMode = CloseMode.Kill;

		private SortFlags m_SortFlag = SortFlags.Descending;

		private bool m_ReleaseAssociationThread;

		private bool m_MsgErrTransResultAssociation;

		private bool m_MsgErrAssocFail;

		private bool m_MsgWarAssocDiffKind;

		private bool m_MsgErrIxsoftAddressMismatch;

		private bool m_MsgErrIxsoftSubnetMismatch;

		public long g_lElapsedMilliseconds;

		private Stopwatch StopWatch = new Stopwatch();

		public string g_strLastKind = string.Empty;

		private string m_strTargetKind = string.Empty;

		private Dictionary<int, List<string>> m_DicAssFile = new Dictionary<int, List<string>>();

		private List<string> m_aryListMac = new List<string>();

		/// <summary>
		/// Filled in the constructor with each terminal key mapped to itself; TermList returns this
		/// same instance, so callers see later changes.
		/// </summary>
		private Dictionary<string, string> m_TermList = new Dictionary<string, string>();

		/// <summary>
		/// Ethernet adapter Id mapped to adapter Name, assigned only in the constructor;
		/// ToDictionary throws if two adapters share an Id.
		/// </summary>
		private readonly ReadOnlyDictionary<string, string> m_termSearchNicDic;

		private List<string> m_AddTerList = new List<string>();

		/// <summary>
		/// Holds the broadcast adapter name as it stood right after LoadNicSetting ran in the
		/// constructor.
		/// </summary>
		private string m_nicBeforeText = string.Empty;

		private const int ROWS_SET_COUNT = 1;

		private const int ROWS_SET_FIXED = 1;

		/// <summary>
		/// Ten columns, matching the indices 0 through 9 declared below.
		/// </summary>
		private const int COLS_SET_COUNT = 10;

		private const int COLS_SET_FIXED = 0;

		private const int COLS_SET_FROZEN = 0;

		private const int COL_SETTING_SELECT = 0;

		private const int COL_SETTING_NUM = 1;

		private const int COL_SETTING_NAME = 2;

		private const int COL_SETTING_LOCATION = 3;

		private const int COL_SETTING_KIND = 4;

		private const int COL_SETTING_HOST_NAME = 5;

		private const int COL_SETTING_IP = 6;

		private const int COL_SETTING_SUBNET = 7;

		private const int COL_SETTING_ASSO = 8;

		private const int COL_SETTING_SORT = 9;

		private const int ROWS_TER_COUNT = 1;

		private const int ROWS_TER_FIXED = 1;

		/// <summary>
		/// Eleven columns, matching the indices 0 through 10 declared below.
		/// </summary>
		private const int COLS_TER_COUNT = 11;

		private const int COLS_TER_FIXED = 0;

		private const int COLS_TER_FROZEN = 0;

		private const int COL_TER_SELECT = 0;

		private const int COL_TER_NUM = 1;

		private const int COL_TER_NAME = 2;

		private const int COL_TER_LOCATION = 3;

		private const int COL_TER_KIND = 4;

		private const int COL_TER_IPADD = 5;

		private const int COL_TER_SUBIPADD = 6;

		private const int COL_TER_MAC = 7;

		private const int COL_TER_ASSO = 8;

		private const int COL_TER_DEFGATEADD = 9;

		private const int COL_TER_FIRMWAREVERSION = 10;

		private const int ROWS_RE_COUNT = 1;

		private const int ROWS_RE_FIXED = 1;

		/// <summary>
		/// Ten columns, matching the indices 0 through 9 declared below.
		/// </summary>
		private const int COLS_RE_COUNT = 10;

		private const int COLS_RE_FIXED = 0;

		private const int COLS_RE_FROZEN = 0;

		private const int COL_RE_SELECT = 0;

		private const int COL_RE_NUM = 1;

		private const int COL_RE_NAME = 2;

		private const int COL_RE_LOCATION = 3;

		private const int COL_RE_KIND = 4;

		private const int COL_RE_IP = 5;

		private const int COL_RE_SUBNET = 6;

		private const int COL_RE_MAC = 7;

		private const int COL_RE_ASSO = 8;

		private const int COL_RE_SORT = 9;

		private IContainer components;

		private Label lblTitle;

		private RectangleShape rctTitle;

		private ShapeContainer shapeContainer1;

		private Label lblSetiingListNote;

		private GroupBox grbTerList;

		private RadioButton rbTerNet;

		private RadioButton rbTerMac;

		private Panel plSettingList;

		private Label lblSetiingListTitle;

		private BaseTextBoxNoEdit txtMacAddress;

		private Panel plTerList;

		private Label lblTerListTitle;

		private Panel plAssociationList;

		private Label lblAssociationListTitle;

		private Button btnReExec;

		private Button btnExec;

		private Button btnRelease;

		private Button btnSearch;

		private Label lblAssociationListNote;

		private Label lblDummy;

		private BaseGrid gdSettingList;

		private BaseGrid gdTerList;

		private BaseGrid gdAssociationList;

		private GroupBox groupBox1;

		private Button btnAutomaticExec;

		private Button btnIPAddressAutoAllocation;

		private Button btnSystemSetting;

		private Button btnElectKeySetting;

		private Button btnAddress;

		private GroupBox groupBox2;

		private Button btnTermDel;

		private Button btnTerAdd;

		private Button btnCancel;

		private Button btnNext;

		private Button btnReturn;

		private CheckBox chkAnotherNet;

		private BaseComboBoxNoEdit cmbIPVersion;

		private Label lblIPVersion;

		private BaseTextBoxNoEdit txtAdminPW;

		private Label lblAdminPW;

		private BaseTextBoxNoEdit txtAdminID;

		private Label lblAdminID;

		private BaseComboBoxNoEdit cmbNic;

		private Label lblNic;

		/// <summary>
		/// Static, so the count is shared across every dialog instance. Each get and each set locks
		/// on its own, so a combined step such as an increment takes the lock twice.
		/// </summary>
		private static int eThreadCnt
		{
			get
			{
				lock (m_lockThreadCntObject)
				{
					return m_ThreadCnt;
				}
			}
			set
			{
				lock (m_lockThreadCntObject)
				{
					m_ThreadCnt = value;
				}
			}
		}

		public CloseMode ClosedMode => m_CloseMode;

		public Dictionary<string, string> TermList => m_TermList;

		public List<string> AddTerList => m_AddTerList;

		public SystemConfigDialog(Parent mainForm, bool bolTSearch, bool bolNew)
		{
			// Any failure is logged with the method name and rethrown, so the caller still
			// receives the original exception.
			try
			{
				SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
				m_MainForm = mainForm;
				m_bolTSearch = bolTSearch;
				m_bolNew = bolNew;
				// Must run before any control below is touched, since it creates them.
				InitializeComponent();
				InitializeFontAndLabelText();
				// Copies only the keys; TermList starts as an identity map of the current terminal
				// keys.
				foreach (string key in MainDataList.TerminalBaseList.Keys)
				{
					m_TermList.Add(key, key);
				}
				InitializeGrid();
				// Clears the shared click flag before the dialog is used.
				SSCommon.g_CheckClick = false;
				// Items are added before Text is set so that, in DropDownList mode, the stored
				// transmission value can select a matching item. If no item matches, nothing is
				// selected. The change handler is attached later, so this first selection does not
				// run cmbIPVersion_Change.
				cmbIPVersion.Items.AddRange(ComboBoxItems.IPAddressVersion.Values.ToArray());
				cmbIPVersion.DropDownStyle = ComboBoxStyle.DropDownList;
				cmbIPVersion.Text = MainDataList.SystemData.Transmission;
				m_termSearchNicDic = new ReadOnlyDictionary<string, string>(NetworkInterfaceUtil.EthernetNetworkInterfaces.ToDictionary((NetworkInterface x) => x.Id, (NetworkInterface x) => x.Name));
				// Hands the combo box a copy, so the read-only map kept in the field is not shared
				// with it.
				cmbNic.SetItems(new Dictionary<string, string>(m_termSearchNicDic));
				cmbNic.DropDownStyle = ComboBoxStyle.DropDownList;
				LoadNicSetting();
				// Read after LoadNicSetting, so it reflects whatever that call leaves in the
				// support data.
				m_nicBeforeText = MainDataList.SupportData.BroadcastNicName;
				if (bolNew)
				{
					base.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.DlgTitleWizardStep2 + "]";
				}
				else
				{
					base.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.DlgTitleWizard + " " + SSConstLanguage.LanguageData.SystemConfigLblDisplayTitle + "]";
				}
				// Key names for the three text boxes; their use lies with the text box class.
				txtMacAddress.KeyName = "BI_ASSOCIATION_KEY";
				txtAdminID.KeyName = "BI_ADMIN_ID";
				txtAdminPW.KeyName = "BI_ADMIN_PASS";
				// Handlers are attached after the initial values above are set, so that setup does
				// not raise them.
				btnExec.Click += btnExec_Click;
				btnReExec.Click += btnReExec_Click;
				btnRelease.Click += btnRelease_Click;
				rbTerMac.CheckedChanged += rbTerMac_CheckedChanged;
				chkAnotherNet.CheckedChanged += chkAnotherNet_CheckedChanged;
				btnSearch.Click += btnSearch_Click;
				btnIPAddressAutoAllocation.Click += btnIPAddressAutoAllocation_Click;
				btnSystemSetting.Click += btnSystemSetting_Click;
				btnElectKeySetting.Click += btnElectKeySetting_Click;
				btnAddress.Click += btnAddress_Click;
				btnAutomaticExec.Click += btnAutomaticExec_Click;
				btnTermDel.Click += btnTermDel_Click;
				btnTerAdd.Click += btnTerAdd_Click;
				btnCancel.Click += btnCancel_Click;
				btnNext.Click += btnNext_Click;
				btnReturn.Click += btnReturn_Click;
				FormClosing += SystemConfigDialog_FormClosing;
				cmbIPVersion.SelectedValueChanged += cmbIPVersion_Change;
				// The association grid uses its own check and select handlers.
				gdAssociationList.CellChecked += gdAssociationList.BaseGrid_CellChecked;
				gdAssociationList.Click += gdAssociationList.BaseGrid_SelectClick;
				// Runs after rbTerMac's handler is wired, so if the MAC button was checked,
				// unchecking it here raises rbTerMac_CheckedChanged. The three text boxes are then
				// disabled regardless.
				rbTerNet.Checked = true;
				txtMacAddress.Enabled = false;
				txtAdminID.Enabled = false;
				txtAdminPW.Enabled = false;
				// Both grids react on mouse-up, not on Click, even though the handlers carry
				// MouseClick names.
				gdSettingList.MouseUp += gdSettingList_MouseClick;
				gdAssociationList.MouseUp += gdAssociationList_MouseClick;
				gdTerList.KeyDown += gdTerList_KeyDown;
				base.Shown += TerminalSearch_Shown;
				// Called last, after all controls exist, with the form's Name as the key.
				SSCommon.SetControlText(base.Controls, Name);
				SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception v)
			{
				SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + v);
				throw;
			}
		}
	}
}
