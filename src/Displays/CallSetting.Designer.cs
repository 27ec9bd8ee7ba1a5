using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Displays
{


    #region Event Handler for CallSetting
    partial class CallSetting : SupportTool.Forms.ChildDisplay
    {
        /// <summary>
        /// 無効な入力数
        /// </summary>
        private const int INVALID_INPUT_NUMBER = -1;

        /// <summary>
        /// 個別リストのIndexに保持したIndex
        /// </summary>
        private const int INDIV_COL_LIST_INDEX = 1;

        /// <summary>
        /// 無効値(グリッド走査の結果取得できない場合などに使用)
        /// </summary>
        private const int INVALID_VALUE = -1;

        /// <summary>
        /// 個別スケジュールのグリッドの次入力位置
        /// </summary>
        private int m_IndivScheduleGridNextRow = 0;

        private bool m_bUpdateDataOnGrid = false;

        #region コントロール(デザイナー)
        private System.ComponentModel.IContainer components = null;


        private Label lblTitle;
        #endregion

        #region Components
        private SupportTool.Controls.CallBasicSetting m_CallBasic = new SupportTool.Controls.CallBasicSetting();
        private SupportTool.Controls.TofSensor m_TofSensor = new SupportTool.Controls.TofSensor();

        private SupportTool.Controls.CallSetting m_Call = new SupportTool.Controls.CallSetting();
        private SupportTool.Controls.DoorGroupSetting m_DoorGroup = new SupportTool.Controls.DoorGroupSetting();
        public SupportTool.Controls.CallConfSound m_CallConf = new SupportTool.Controls.CallConfSound();
        private SupportTool.Controls.CallArrivalSound m_CallAri = new SupportTool.Controls.CallArrivalSound();

        #endregion

        #region Form内部で利用する変数
        private string m_DeviceType = string.Empty;
        private string m_DeviceTypeName = string.Empty;
        private string m_ReleaseType = string.Empty;
        private string m_GroupNo = "1";
        private string m_DoorGroupTermNoKeyName = string.Empty;
        private string m_CallConfInputNo = "0";
        private DateTime m_CalendarDate = DateTime.Today;
        private List<ScheduleData> m_IndividualScheduleData = new List<ScheduleData>();
        private Dictionary<string, string> m_ConvertCommMethod = new Dictionary<string, string>();

        private CallConfKeyName[] m_CallConfKeyNameList = new CallConfKeyName[] {
            new CallConfKeyName(string.Empty, "CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE", "CA_RING_TIME", "CA_RING_TIME_TEXT", "CA_RING_COUNT", string.Empty, "CA_CALL_GROUP_PRI", string.Empty, string.Empty, string.Empty, "CMB_CALL_RING_TIME"),
            new CallConfKeyName(string.Empty, string.Empty, string.Empty, string.Empty, "FU_CALL_SOUND_TIME", "FU_CALL_SOUND_TIME_TEXT", "FU_CALL_RING_TIME", "FU_IP_CONTACT_INPUT1_DST_GRUP_NO", "FU_IP_CONTACT_INPUT1_DST_GRUP_PRI", string.Empty, string.Empty, string.Empty, "CMB_CALL_RING_TIME"),
            new CallConfKeyName(string.Empty, "FU_CALL_TONE_KIND_VER2", "FU_CALL_TONE_KIND_VER2", "FU_CALL_TONE_KIND", "FU_CALL_SOUND_TIME", "FU_CALL_SOUND_TIME_TEXT", "FU_CALL_RING_TIME", "FU_DP_CONTACT_INPUT1_DST_GRUP_NO", "FU_DP_CONTACT_INPUT1_DST_GRUP_PRI", string.Empty, string.Empty, string.Empty, "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CALL_MODE", "CA_RING_CONF_TONE", "CA_RING_CONF_TONE_VER3_NO", "CA_RING_CONF_TONE_VER3_CUSTOM", "CA_RING_TIME", "CA_RING_TIME_TEXT", "CA_RING_COUNT", "CA_CALL_GROUP_GRP", "CA_CALL_GROUP_PRI", "CA_CALL_TIMER_CHG_GRP", "CA_CALL_TIMER_CHG_PRI", "CA_CALL_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT1_MODE", "CA_CONTACT_INPUT1_CALL_TONE_KIND", "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT1_CALL_RING_TIME", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT1_CALL_RING_COUNT", "CA_CONTACT_INPUT1_DST_GRUP_GRP", "CA_CONTACT_INPUT1_DST_GRUP_PRI", "CA_CONTACT_INPUT1_TIMER_CHG_GRP", "CA_CONTACT_INPUT1_TIMER_CHG_PRI", "CA_CONTACT_INPUT1_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT2_MODE", "CA_CONTACT_INPUT2_CALL_TONE_KIND", "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT2_CALL_RING_TIME", "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT2_CALL_RING_COUNT", "CA_CONTACT_INPUT2_DST_GRUP_GRP", "CA_CONTACT_INPUT2_DST_GRUP_PRI", "CA_CONTACT_INPUT2_TIMER_CHG_GRP", "CA_CONTACT_INPUT2_TIMER_CHG_PRI", "CA_CONTACT_INPUT2_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT3_MODE", "CA_CONTACT_INPUT3_CALL_TONE_KIND", "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT3_CALL_RING_TIME", "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT3_CALL_RING_COUNT", "CA_CONTACT_INPUT3_DST_GRUP_GRP", "CA_CONTACT_INPUT3_DST_GRUP_PRI", "CA_CONTACT_INPUT3_TIMER_CHG_GRP", "CA_CONTACT_INPUT3_TIMER_CHG_PRI", "CA_CONTACT_INPUT3_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT4_MODE", "CA_CONTACT_INPUT4_CALL_TONE_KIND", "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT4_CALL_RING_TIME", "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT4_CALL_RING_COUNT", "CA_CONTACT_INPUT4_DST_GRUP_GRP", "CA_CONTACT_INPUT4_DST_GRUP_PRI", "CA_CONTACT_INPUT4_TIMER_CHG_GRP", "CA_CONTACT_INPUT4_TIMER_CHG_PRI", "CA_CONTACT_INPUT4_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT5_MODE", "CA_CONTACT_INPUT5_CALL_TONE_KIND", "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT5_CALL_RING_TIME", "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT5_CALL_RING_COUNT", "CA_CONTACT_INPUT5_DST_GRUP_GRP", "CA_CONTACT_INPUT5_DST_GRUP_PRI", "CA_CONTACT_INPUT5_TIMER_CHG_GRP", "CA_CONTACT_INPUT5_TIMER_CHG_PRI", "CA_CONTACT_INPUT5_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName("CA_CONTACT_INPUT6_MODE", "CA_CONTACT_INPUT6_CALL_TONE_KIND", "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT6_CALL_RING_TIME", "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT6_CALL_RING_COUNT", "CA_CONTACT_INPUT6_DST_GRUP_GRP", "CA_CONTACT_INPUT6_DST_GRUP_PRI", "CA_CONTACT_INPUT6_TIMER_CHG_GRP", "CA_CONTACT_INPUT6_TIMER_CHG_PRI", "CA_CONTACT_INPUT6_TIMER_CHGTIME", "CMB_CALL_RING_TIME"),
            new CallConfKeyName(string.Empty, "CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE", "CA_RING_TIME", "CA_RING_TIME_TEXT_FOR_JATE", "CA_RING_COUNT", string.Empty, "CA_CALL_GROUP_PRI", string.Empty, string.Empty, string.Empty, "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName(string.Empty, "FU_CALL_TONE_KIND_VER2", "FU_CALL_TONE_KIND_VER2", "FU_CALL_TONE_KIND", "FU_CALL_SOUND_TIME", "FU_CALL_SOUND_TIME_TEXT_FOR_JATE", "FU_CALL_RING_TIME", "FU_DP_CONTACT_INPUT1_DST_GRUP_NO", "FU_DP_CONTACT_INPUT1_DST_GRUP_PRI", string.Empty, string.Empty, string.Empty, "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CALL_MODE", "CA_RING_CONF_TONE", "CA_RING_CONF_TONE_VER3_NO", "CA_RING_CONF_TONE_VER3_CUSTOM", "CA_RING_TIME", "CA_RING_TIME_TEXT_FOR_JATE", "CA_RING_COUNT", "CA_CALL_GROUP_GRP", "CA_CALL_GROUP_PRI", "CA_CALL_TIMER_CHG_GRP", "CA_CALL_TIMER_CHG_PRI", "CA_CALL_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT1_MODE", "CA_CONTACT_INPUT1_CALL_TONE_KIND", "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT1_CALL_RING_TIME", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT1_CALL_RING_COUNT", "CA_CONTACT_INPUT1_DST_GRUP_GRP", "CA_CONTACT_INPUT1_DST_GRUP_PRI", "CA_CONTACT_INPUT1_TIMER_CHG_GRP", "CA_CONTACT_INPUT1_TIMER_CHG_PRI", "CA_CONTACT_INPUT1_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT2_MODE", "CA_CONTACT_INPUT2_CALL_TONE_KIND", "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT2_CALL_RING_TIME", "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT2_CALL_RING_COUNT", "CA_CONTACT_INPUT2_DST_GRUP_GRP", "CA_CONTACT_INPUT2_DST_GRUP_PRI", "CA_CONTACT_INPUT2_TIMER_CHG_GRP", "CA_CONTACT_INPUT2_TIMER_CHG_PRI", "CA_CONTACT_INPUT2_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT3_MODE", "CA_CONTACT_INPUT3_CALL_TONE_KIND", "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT3_CALL_RING_TIME", "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT3_CALL_RING_COUNT", "CA_CONTACT_INPUT3_DST_GRUP_GRP", "CA_CONTACT_INPUT3_DST_GRUP_PRI", "CA_CONTACT_INPUT3_TIMER_CHG_GRP", "CA_CONTACT_INPUT3_TIMER_CHG_PRI", "CA_CONTACT_INPUT3_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT4_MODE", "CA_CONTACT_INPUT4_CALL_TONE_KIND", "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT4_CALL_RING_TIME", "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT4_CALL_RING_COUNT", "CA_CONTACT_INPUT4_DST_GRUP_GRP", "CA_CONTACT_INPUT4_DST_GRUP_PRI", "CA_CONTACT_INPUT4_TIMER_CHG_GRP", "CA_CONTACT_INPUT4_TIMER_CHG_PRI", "CA_CONTACT_INPUT4_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT5_MODE", "CA_CONTACT_INPUT5_CALL_TONE_KIND", "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT5_CALL_RING_TIME", "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT5_CALL_RING_COUNT", "CA_CONTACT_INPUT5_DST_GRUP_GRP", "CA_CONTACT_INPUT5_DST_GRUP_PRI", "CA_CONTACT_INPUT5_TIMER_CHG_GRP", "CA_CONTACT_INPUT5_TIMER_CHG_PRI", "CA_CONTACT_INPUT5_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE"),
            new CallConfKeyName("CA_CONTACT_INPUT6_MODE", "CA_CONTACT_INPUT6_CALL_TONE_KIND", "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM", "CA_CONTACT_INPUT6_CALL_RING_TIME", "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT6_CALL_RING_COUNT", "CA_CONTACT_INPUT6_DST_GRUP_GRP", "CA_CONTACT_INPUT6_DST_GRUP_PRI", "CA_CONTACT_INPUT6_TIMER_CHG_GRP", "CA_CONTACT_INPUT6_TIMER_CHG_PRI", "CA_CONTACT_INPUT6_TIMER_CHGTIME_FOR_JATE", "CMB_CALL_RING_TIME_FOR_JATE")
          };

        private TimerChgControlData[] m_TimerChgControlData = new TimerChgControlData[8];
        #endregion

        #region Constracter

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tstrMidNode">Mid Node Name</param>
        public CallSetting(string tstrMidNode)
        {
            try
            {
                // デバッグログ出力
                SSCommon.WriteLog("Debug::CallSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");

                #region コントロールの初期化
                InitializeComponent();

                InitializeFontAndLabelText();

                m_CallBasic.TabIndex = 0;
                m_Call.TabIndex = 1;
                m_DoorGroup.TabIndex = 2;
                m_CallConf.TabIndex = 3;
                m_CallAri.TabIndex = 4;
                m_TofSensor.TabIndex = 5;

                this.Controls.Add(m_CallBasic);
                this.Controls.Add(m_Call);
                this.Controls.Add(m_DoorGroup);
                this.Controls.Add(m_CallConf);
                this.Controls.Add(m_CallAri);
                this.Controls.Add(m_TofSensor);

                lblTitle.Dock = DockStyle.Top;
                m_CallBasic.Location = new Point(4, lblTitle.Height);
                m_Call.Location = new Point(4, m_CallBasic.Location.Y + m_CallBasic.Height);
                m_DoorGroup.Location = new Point(4, m_Call.Location.Y + m_Call.Height);
                m_CallConf.Location = new Point(4, m_DoorGroup.Location.Y + m_DoorGroup.Height);
                m_CallAri.Location = new Point(4, m_CallConf.Location.Y + m_CallConf.Height);
                m_TofSensor.Location = new Point(4, m_CallAri.Location.Y + m_CallAri.Height);
                #endregion

                #region その他
                // 呼出設定初期化
                InitializeCallBasic();

                // ドア数収集
                InitializeDoorGroupSetting();

                // 呼出選択初期化
                InitializeCallConf();

                // 呼出案内初期化
                InitializeCallAri();

                // TOFセンサー(呼出検知)初期化
                InitializeTofSensor();

                // 端末データクリア
                ClearTerminalData();
                #endregion
                #region Event Handler(ドアグループ)
                // コンテキストメニューの初期化
                DoorGroup_DoorGroupListGrid_InitializeContextMenu();
                CallConf_gdWeeklySchedule_InitializeContextMenu();

                // 文字入力欄数コンボボックスのイベントハンドラ
                m_DoorGroup.cmbInputNumber.SelectionChangeCommitted += new EventHandler(DoorGroup_cmbInputNumber_SelectionChangeCommitted);
                m_DoorGroup.btnIpTermRegist.Click += new EventHandler(DoorGroup_btnIpTermRegist_Click);
                m_DoorGroup.DoorGroupListGrid.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_DoorGroup.DoorGroupListGrid.Click += new EventHandler(DoorGroup_DoorGroupListGrid_Click);
                m_DoorGroup.DoorGroupListGrid.AfterEdit += new RowColEventHandler(DoorGroup_DoorGroupListGrid_AfterEdit);
                m_DoorGroup.DoorGroupListGrid.ValidateEdit += new ValidateEditEventHandler(DoorGroup_DoorGroupListGrid_ValidateEdit);
                m_DoorGroup.DoorGroupListGrid.KeyDown += new KeyEventHandler(DoorGroup_DoorGroupListGrid_KeyDown);
                m_DoorGroup.DoorGroupListGrid.KeyDownEdit += new KeyEditEventHandler(DoorGroup_DoorGroupListGrid_KeyDownEdit);
                m_DoorGroup.DoorGroupListGrid.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_DoorGroup.DoorGroupListGrid.BaseGrid_ContextMenuStrip_Opening);
                m_DoorGroup.DoorGroupListGrid.SetupEditor += new RowColEventHandler(DoorGroup_DoorGroupListGrid_SetupEditor);
                #endregion

                #region Event Handler(呼出選択)

                // 入力数コンボボックスのイベントハンドラ
                m_CallConf.cmbInputNumber.SelectionChangeCommitted += new EventHandler(CallConf_cmbInputNumber_SelectionChangeCommitted);

                // 呼出モードのイベントハンドラ
                m_CallConf.rbNormalMode.CheckedChanged += new EventHandler(CallConf_CallModeRadio_CheckedChanged);
                m_CallConf.rbTimerMode.CheckedChanged += new EventHandler(CallConf_CallModeRadio_CheckedChanged);
                m_CallConf.rbScheduleMode.CheckedChanged += new EventHandler(CallConf_CallModeRadio_CheckedChanged);

                // 呼出グループ選択クリックイベント
                m_CallConf.btnCallGroupSelection.Click += new EventHandler(CallConf_btnCallGroupSelection_Click);

                // 呼出確認音時間変更イベント
                m_CallConf.cmbCallConfTime.SelectedIndexChanged += new EventHandler(CallConf_cmbCallConfTime_SelectedIndexChanged);

                // タイマー時呼出グループ・タイマー優先順位変更イベント
                m_CallConf.cmbGroupNumber1.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber2.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber3.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber4.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber5.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber6.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber7.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbGroupNumber8.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority1.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority2.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority3.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority4.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority5.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority6.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority7.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);
                m_CallConf.cmbTimerPriority8.TextChanged += new EventHandler(CallConf_cmbTimer_TextChanged);

                // 週間スケジュールのイベントハンドラ
                m_CallConf.gdWeeklySchedule.KeyDown += new KeyEventHandler(CallConf_gdWeeklySchedule_KeyDown);

                // 週間スケジュールのイベントハンドラ
                m_CallConf.gdWeeklySchedule.KeyUp += new KeyEventHandler(CallConf_gdWeeklySchedule_KeyUp);
                m_CallConf.gdWeeklySchedule.KeyDownEdit += new KeyEditEventHandler(CallConf_gdWeeklySchedule_KeyDownEdit);
                m_CallConf.gdWeeklySchedule.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_CallConf.gdWeeklySchedule.BaseGrid_ContextMenuStrip_Opening);
                m_CallConf.gdWeeklySchedule.SetupEditor += new RowColEventHandler(CallConf_gdWeeklySchedule_SetupEditor);

                // 個別スケジュールのイベントハンドラ
                m_CallConf.gdIndividualSchedule.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_CallConf.gdIndividualSchedule.KeyDown += new KeyEventHandler(CallConf_gdWeeklySchedule_KeyDown);
                m_CallConf.gdIndividualSchedule.Click += new EventHandler(CallConf_gdIndividualSchedule_Click);
                m_CallConf.cldIndividualSchedule.DateChanged += new DateRangeEventHandler(CallConf_cldIndividualSchedule_DateSelected);

                // 個別Hour,Min欄のデータ変更イベントハンドラ
                m_CallConf.cmbIndStartHour.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);
                m_CallConf.cmbIndStartMinute.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);
                m_CallConf.cmbIndEndHour.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);
                m_CallConf.cmbIndEndMinute.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);
                m_CallConf.cmbIndCallGroup.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);
                m_CallConf.cmbIndPriority.SelectedIndexChanged += new EventHandler(CallConf_cmbInd_SelectedIndexChanged);

                // 追加ボタンのイベントハンドラ
                m_CallConf.btnAdd.Click += new EventHandler(CallConf_btnAdd_Click);
                #endregion Event Handler(呼出選択)

                #region Event Handler(呼出案内)
                m_CallAri.ButtonSoundListGrid.TerminalData_InitializeContextMenu();
                m_CallAri.ContactSoundListGrid.TerminalData_InitializeContextMenu();
                m_CallAri.ButtonSoundListGrid.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_CallAri.ButtonSoundListGrid.KeyDown += new KeyEventHandler(Grid_KeyDown);
                m_CallAri.ContactSoundListGrid.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_CallAri.ContactSoundListGrid.KeyDown += new KeyEventHandler(Grid_KeyDown);
                #endregion

                // フォームのTextを設定
                this.Text = MainDataList.TreeMenuNodes["CA"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // SetControlTextの呼び出し
                SSCommon.SetControlText(this.Controls, this.Name);

                // デバッグログ出力
                SSCommon.WriteLog("Debug::CallSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region Main Function

        /// <summary>
        /// 呼出設定初期化
        /// </summary>
        private void InitializeCallBasic()
        {
            try
            {
                // コンボボックスのキー設定
                this.m_CallBasic.cmbCallButtonChange.KeyName = "CA_CALLBTN_FUNC";

                this.m_CallBasic.cmbCallButtonChange.DropDownStyle = ComboBoxStyle.DropDownList;
                
                //コンボボックスにアイテムを設定
                m_CallBasic.cmbCallButtonChange.SetItems(ComboBoxItems.CallButtonFunc);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// TOFセンサー(呼出検知)初期化
        /// </summary> 
        private void InitializeTofSensor()
        {
            try
            {
                // キー設定
                this.m_TofSensor.rbTofSensorFuncUse.KeyName = "CA_TOF_SENSOR_FUNC";          // 使用
                this.m_TofSensor.rbTofSensorFuncNotUse.KeyName = "CA_TOF_SENSOR_FUNC";          // 未使用
                this.m_TofSensor.cmbTofCallDetectInterval.KeyName = "CA_TOF_CALL_DETECT_INTERVAL";// 呼出検知間隔
                this.m_TofSensor.cmbTofCallSensitive.KeyName = "CA_TOF_CALL_SENSITIVE";           // 検知感度

                // ドロップダウンスタイルを固定に
                this.m_TofSensor.cmbTofCallDetectInterval.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_TofSensor.cmbTofCallSensitive.DropDownStyle = ComboBoxStyle.DropDownList;

                //TOFセンサー(呼出検知)　呼出検知間隔 
                m_TofSensor.cmbTofCallDetectInterval.SetItems(ComboBoxItems.TofCallDetectInterval);

                //TOFセンサー(呼出検知)　検知感度
                m_TofSensor.cmbTofCallSensitive.SetItems(ComboBoxItems.TofCallDetectSensitive);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion
    }

    #endregion Event Handler for CallSetting



}
