/*
 * Sets up the contact-terminal settings display: it creates the input and output terminal panels,
 * stacks them under the title, wires their events to the form's handlers and builds the config key
 * names each terminal number reads and writes. The constructor runs InitializeComponent first,
 * then the key tables, then layout and handlers, and ends with ClearTerminalData and the window
 * text. The key tables are arrays indexed by InputTermNumber and OutputTermNumber, so a terminal's
 * key set is picked by casting its enum value. The fields hold what the screen currently shows:
 * device and release type, selected setting numbers, time inputs per unit and the
 * individual-schedule state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Displays
{
	public partial class TerminalUtilSetting
	{
		#region 定数
		/// <summary>Radio value that stands for a choice the release type does not offer.</summary>
		private const string INVALID_RADIO_VALUE = "-1";

		/// <summary>Milliseconds in one second.</summary>
		private const int SEC_VALUE = 1000;
		#endregion

		#region コントロール
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Docked to the top in the constructor; its Height decides where the input panel starts,
		/// so changing the title size moves both panels down or up.
		/// </summary>
		private System.Windows.Forms.Label lblTitle;

		/// <summary>接点１構成(入力)のコントロール</summary>
		private InputTerminal m_Input = new InputTerminal();

		/// <summary>接点２構成(出力)のコントロール</summary>
		public OutputTerminal m_Output = new OutputTerminal();
		#endregion

		#region メンバー変数
		/// <summary>Input key sets, indexed by InputTermNumber.</summary>
		private InputTermKeyName[] m_InputTermKeyNameList;

		/// <summary>Output key sets, indexed by OutputTermNumber.</summary>
		private OutputTermKeyName[] m_OutputTermKeyNameList;

		/// <summary>機器種別</summary>
		private string m_DeviceType = string.Empty;

		/// <summary>機器種別名称</summary>
		private string m_DeviceTypeName = string.Empty;

		/// <summary>リリース区分</summary>
		private string m_ReleaseType = string.Empty;

		/// <summary>表示中の入力設定番号</summary>
		private string m_InputTermSettingNo = string.Empty;

		/// <summary>表示中の出力設定番号</summary>
		private string m_OutputTermSettingNo = string.Empty;

		/// <summary>判定時間の入力値 ([0]:msec、[1]:sec)</summary>
		private string[] m_InputTermDecisionTime = new string[] { string.Empty, string.Empty };

		/// <summary>出力時間の入力値 ([0]:msec、[1]:sec)</summary>
		private string[] m_OutputTermOutputTime = new string[] { string.Empty, string.Empty };

		/// <summary>個別スケジュール設定日付</summary>
		private DateTime m_CalendarDate = DateTime.Today;

		/// <summary>個別スケジュール一覧の情報</summary>
		private List<ScheduleData> m_IndividualScheduleData = new List<ScheduleData>();

		/// <summary>個別スケジュール一覧で次に設定する行</summary>
		private int m_IndivScheduleGridNextRow = 0;

		/// <summary>週間スケジュールをキー操作で更新したか(KeyUpで個別一覧を更新する)</summary>
		private bool m_bUpdateDataOnGrid = false;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Errors are reported and swallowed, so the form can exist only partly set up.
		/// </summary>
		public TerminalUtilSetting(string midNode)
		{
			try
			{
				SSCommon.WriteLog("Debug::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::START:");

				// Must run first: lblTitle and the other designer controls do not exist until it
				// returns, and the layout lines below read lblTitle.Height.
				this.InitializeComponent();
				this.InitializeFontAndLabelText();
				// Fills both key tables before any handler is attached or ClearTerminalData runs,
				// so code reached from those can already index them.
				this.InitializeTermKeyNameList();

				m_Input.TabIndex = 0;
				m_Output.TabIndex = 1;
				this.Controls.Add(m_Input);
				this.Controls.Add(m_Output);
				// Docking the title before placing the panels fixes its height first. The input
				// panel goes right under it and the output panel right under the input panel, both
				// 4 pixels from the left. For example, a title 41 high and an input panel 300 high
				// put the output panel at Y = 341.
				lblTitle.Dock = DockStyle.Top;
				m_Input.Location = new Point(4, lblTitle.Height);
				m_Output.Location = new Point(4, m_Input.Location.Y + m_Input.Height);

				this.InitializeOutput();
				this.Output_gdWeeklySchedule_InitializeContextMenu();

				// 接点１構成
				m_Input.cmbInputNumber.SelectionChangeCommitted += new EventHandler(Input_cmbInputNumber_SelectionChangeCommitted);
				m_Input.rbApiLink.CheckedChanged += new EventHandler(Input_rbApiLink_CheckedChanged);
				// The three decision-time unit radios share one handler on Click, which a user
				// click raises but setting Checked from code does not.
				m_Input.rbTimeUnitZero.Click += new EventHandler(Input_DecisionTimeUnitRadio_Click);
				m_Input.rbTimeUnitMsec.Click += new EventHandler(Input_DecisionTimeUnitRadio_Click);
				m_Input.rbTimeUnitSec.Click += new EventHandler(Input_DecisionTimeUnitRadio_Click);
				// The typed decision time is handled when focus leaves the box, not on every
				// keystroke.
				m_Input.txtDecisionTime.Leave += new EventHandler(Input_txtDecisionTime_Leave);

				// 接点２構成
				m_Output.cmbOutputNumber.SelectionChangeCommitted += new EventHandler(Output_cmbOutputNumber_SelectionChangeCommitted);
				// The function radios use CheckedChanged, so their handlers also run when code
				// changes Checked, once for the radio turning off and once for the one turning on.
				m_Output.rbFunctionNone.CheckedChanged += new EventHandler(Output_rbFunctionNoneCheckedChanged);
				m_Output.rbTransferOutput.CheckedChanged += new EventHandler(Output_rbTransferOutput_CheckedChanged);
				m_Output.rbRevolvingLight.CheckedChanged += new EventHandler(Output_rbRevolvingLight_CheckedChanged);
				m_Output.rbContactOutputChange.CheckedChanged += new EventHandler(Output_rbContactOutputChange_CheckedChanged);
				m_Output.btnSifEventTermSelect.Click += new EventHandler(Output_btnSifEventTermSelect_Click);
				m_Output.rbOutputTimeZero.Click += new EventHandler(Output_OutputTimeUnitRadio_Click);
				m_Output.rbOutputTimeUnitMsec.Click += new EventHandler(Output_OutputTimeUnitRadio_Click);
				m_Output.rbOutputTimeUnitSec.Click += new EventHandler(Output_OutputTimeUnitRadio_Click);
				m_Output.txtOutputTime.Leave += new EventHandler(Output_txtOutputTime_Leave);
				m_Output.lblOptionRelayLink.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
				// All alarm and flashlight check boxes share CheckBox_CheckedChanged; a new check
				// box on the panel gets the same handling only if it is added to this list.
				foreach (CheckBox chb in new CheckBox[] {
					m_Output.chbCallSendNormal, m_Output.chbCallSendPriority, m_Output.chbCallSendUrgent,
					m_Output.chbCallReceiveNormal, m_Output.chbCallReceivePriority, m_Output.chbCallReceiveUrgent,
					m_Output.chbTalkNormal, m_Output.chbTalkPriority, m_Output.chbTalkUrgent,
					m_Output.chbPagingSendNormal, m_Output.chbPagingSendUrgent,
					m_Output.chbPagingReceiveNormal, m_Output.chbPagingReceiveUrgent, m_Output.chbMonitoredNormal,
					m_Output.chbLightCallSendNormal, m_Output.chbLightCallSendPriority, m_Output.chbLightCallSendUrgent,
					m_Output.chbLightTalkNormal, m_Output.chbLightTalkPriority, m_Output.chbLightTalkUrgent })
				{
					chb.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
				}

				// スケジュール
				m_Output.gdWeeklySchedule.KeyDown += new KeyEventHandler(Output_gdWeeklySchedule_KeyDown);
				m_Output.gdWeeklySchedule.KeyUp += new KeyEventHandler(Output_gdWeeklySchedule_KeyUp);
				m_Output.gdIndividualSchedule.BeforeMouseDown += new BeforeMouseDownEventHandler(Output_gdIndividualSchedule_BeforeMouseDown);
				m_Output.gdIndividualSchedule.Click += new EventHandler(Output_gdIndividualSchedule_Click);
				m_Output.cldIndividualSchedule.DateChanged += new DateRangeEventHandler(Output_cldIndividualSchedule_DateSelected);
				m_Output.cmbIndStartHour.SelectedIndexChanged += new EventHandler(Output_cmbInd_SelectedIndexChanged);
				m_Output.cmbIndStartMinute.SelectedIndexChanged += new EventHandler(Output_cmbInd_SelectedIndexChanged);
				m_Output.cmbIndEndHour.SelectedIndexChanged += new EventHandler(Output_cmbInd_SelectedIndexChanged);
				m_Output.cmbIndEndMinute.SelectedIndexChanged += new EventHandler(Output_cmbInd_SelectedIndexChanged);
				m_Output.btnAdd.Click += new EventHandler(Output_btnAdd_Click);

				this.ClearTerminalData();
				// The window text joins the "CU" tree-menu node text, the "] - [" separator, the
				// system-name label and the system name.
				this.Text = MainDataList.TreeMenuNodes["CU"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName
					+ MainDataList.SystemData.SystemName;
				SSCommon.SetControlText(this.Controls, this.Name);

				SSCommon.WriteLog("Debug::TerminalUtilSetting::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		#endregion

		#region 初期化
		/// <summary>
		/// Builds the key sets: entry 0 is the IX terminal 1, the others are the NewIX numbers 1 to 6
		/// (input) and 1 to 10 (output); the last output entry (IX models other than interphones) is the IX terminal 1 too.
		/// </summary>
		private void InitializeTermKeyNameList()
		{
			m_InputTermKeyNameList = new InputTermKeyName[(int)InputTermNumber.Number6_Ver3 + 1];
			for (int i = 0; i < m_InputTermKeyNameList.Length; i++)
			{
				string k = "CU_CONTACT_INPUT_" + Math.Max(i, 1) + "_";
				// Only the usage key tells entries 0 and 1 apart: entry 0 gets
				// CU_CONTACT_INPUT_1_USAGE, every other entry the USAGE_VER3 key of its own
				// number. The seven keys are positional and must follow the InputTermKeyName
				// parameter order.
				m_InputTermKeyNameList[i] = new InputTermKeyName(k + "NAME", k + (0 == i ? "USAGE" : "USAGE_VER3"),
					k + "PORARITY", k + "DECISION_TIME_UNIT", k + "DECISION_TIME", k + "API1", k + "API2");
			}

			m_OutputTermKeyNameList = new OutputTermKeyName[(int)OutputTermNumber.Number1_IX_2 + 1];
			for (int i = 0; i < m_OutputTermKeyNameList.Length; i++)
			{
				// Index 0 and the last index are the two IX entries; both use prefix
				// CU_CONTACT_OUTPUT_1_ and the plain USAGE key, so they share every key. Index 1
				// also uses prefix 1 but with USAGE_VER3, and index 5 gives CU_CONTACT_OUTPUT_5_
				// with USAGE_VER3.
				bool ix = (0 == i || (int)OutputTermNumber.Number1_IX_2 == i);
				string k = "CU_CONTACT_OUTPUT_" + (ix ? 1 : i) + "_";
				// a and f prefix the alarm and the flashlight key groups of the same terminal.
				string a = k + "ALARM_";
				string f = k + "FLASHLIGHT_";
				// Arguments are positional: alarm keys, then flashlight keys including RECOVERY,
				// then the event, relay, output-time, unlock and option-sound keys; reordering a
				// line maps a setting to another key.
				m_OutputTermKeyNameList[i] = new OutputTermKeyName(k + "NAME", k + (ix ? "USAGE" : "USAGE_VER3"),
					a + "CALLSEND_USUALLY", a + "CALLSEND_PRIORITY", a + "CALLSEND_URGENT",
					a + "CALLRECEIVE_USUALLY", a + "CALLRECEIVE_PRIORITY", a + "CALLRECEIVE_URGENT",
					a + "CALLING_USUALLY", a + "CALLING_PRIORITY", a + "CALLING_URGENT",
					a + "PAGINGSEND_USUALLY", a + "PAGINGSEND_URGENT", a + "PAGINGRECEIVE_USUALLY", a + "PAGINGRECEIVE_URGENT",
					a + "MONITORED_USUALLY",
					f + "CALLSEND_USUALLY", f + "CALLSEND_PRIORITY", f + "CALLSEND_URGENT",
					f + "CALLING_USUALLY", f + "CALLING_PRIORITY", f + "CALLING_URGENT", f + "RECOVERY",
					k + "SIF_EVENT_NODE_NO", k + "OPTIONRELAY", k + "OUTPUT_TIME", k + "OUTPUT_TIME_SEL",
					k + "UNLOCK_KEY", k + "UNLOCK_SOUND", k + "UNLOCK_SOUND_NO", k + "UNLOCK_SOUND_CUSTOM",
					k + "OPTION_SOUND_START", k + "OPTION_SOUND_START_NO", k + "OPTION_SOUND_START_CUSTOM",
					k + "OPTION_SOUND_END", k + "OPTION_SOUND_END_NO", k + "OPTION_SOUND_END_CUSTOM");
			}
		}
		#endregion
	}
}
