/*
 * Builds the per-device settings screen used when creating a Body, made of short button, privacy,
 * ring tone, call, monitor, external device, camera, unlock and supervision panels. Each panel is
 * a field created at declaration, so it exists before the constructor runs. The constructor sets
 * up the designer layout, then fills each panel, clears the terminal data and builds the grid
 * context menus. Event handlers are attached only after that, so values set during setup do not
 * fire them. Any failure is reported and then rethrown, so no half-built screen is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SupportTool.Controls;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays
{
    /// <summary>
    /// Body作成 - 機器個別設定
    /// </summary>
    public partial class BodyEquipmentSetting : SupportTool.Forms.ChildDisplay
    {
        private System.ComponentModel.IContainer components;
        Label lblTitle;

        #region 変数定義···コントロール

        //ショートボタン
        private const int SHORT_BUTTON_DATA_MAX_IX = 6;
        /// <summary>
        /// Length of m_ShortButtonKeyNameNewIx, separate from the six-entry arrays sized by
        /// SHORT_BUTTON_DATA_MAX_IX.
        /// </summary>
        private const int SHORT_BUTTON_DATA_MAX_NewIX = 50;
        private ShortButton m_Button = new ShortButton();

        //出力時間単位
        private const int TIMEUNIT_MSEC = 0;
        /// <summary>
        /// Indexes into m_ShortButtonOutputTime: 0 holds the millisecond value and 1 the second
        /// value.
        /// </summary>
        private const int TIMEUNIT_SEC = 1;
        /// <summary>
        /// Count of time units, used as the length of m_ShortButtonOutputTime, so it must stay one
        /// past the highest TIMEUNIT index.
        /// </summary>
        private const int TIMEUNIT_NUM = 2;

        private const int INIT_SEQUENCE_NO = 1;

        //プライバシー設定
        private Privacy m_Privacy = new Privacy();

        //着信音
        private SoundControl m_Sound = new SoundControl();

        //通話設定
        private PhoneCall m_Phone = new PhoneCall();
        private const int SEC_VALUE = 1000;

        //モニター
        private Monitor m_Monitor = new Monitor();

        //外部機器接続設定
        private InterphoneDisplay m_Interphone = new InterphoneDisplay();

        //カメラ - アドバンス
        private CameraSetting m_Camera = new CameraSetting();

        //施錠解除
        private UnlockSetting m_Unlock = new UnlockSetting();

        //Supervision
        private SupervisionSetting m_Supervision = new SupervisionSetting();

        #endregion

        #region 変数定義···排他やその他

        //読み込んだ機種情報を保持する
        private string m_DeviceType = string.Empty;
        //機種の名称を保持する
        private string m_DeviceTypeName = string.Empty;

        //AC/SP3種別
        private string m_ReleaseType = string.Empty;
        #region "パターン変数"
        //ショートボタン No
        private string m_ShortButtonNo = "1";
        //ショートボタン 出力時間
        private string[] m_ShortButtonOutputTime = new string[TIMEUNIT_NUM];
        //ショートボタン構造体
        private ShortButtonKeyNameIx[] m_ShortButtonKeyNameIx = new ShortButtonKeyNameIx[SHORT_BUTTON_DATA_MAX_IX];
        /// <summary>
        /// The arrays are allocated at fixed lengths here but not filled in the constructor; code
        /// that indexes them must stay below 6 or 50.
        /// </summary>
        private ShortButtonKeyNameNewIx[] m_ShortButtonKeyNameNewIx = new ShortButtonKeyNameNewIx[SHORT_BUTTON_DATA_MAX_NewIX];
        private ShortButtonDataIx[] m_ShortButtonDataIx = new ShortButtonDataIx[SHORT_BUTTON_DATA_MAX_IX];
        /// <summary>
        /// Starts empty; the constructor does not add any terminals to it.
        /// </summary>
        private List<String> m_ShortButtonTerminalList = new List<String>();

        //施錠解除 Unlock Group No
        private string m_UnlockGroupNo = "1";
        //施錠解除 Unlock Key Name
        private string m_UnlockGroupKeyName = "DS_UNLOCK_OPERATION_GROUP1";
        /// <summary>
        /// These three defaults all point at group 1 and must agree with m_UnlockGroupNo. The
        /// unlock key name is the group key name followed by "_UNLOCK_KEY".
        /// </summary>
        private string m_UnlockKeyName = "DS_UNLOCK_OPERATION_GROUP1_UNLOCK_KEY";
        #endregion
        #endregion

        /// <summary>
        /// 作成 - 機器個別設定(BodyEquipmentSetting)設定 新規作成画面のコンストラクタ
        /// </summary>
        /// <param name="midNode">ツリー中間ノード</param>
        public BodyEquipmentSetting(string midNode)
        {
            try
            {
                // Start and end log lines bracket the constructor so a trace shows whether
                // construction completed.
                SSCommon.WriteLog("Debug::BodyEquipmentSetting::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::START:");

                // Must run first: every later step reaches designer-created controls such as
                // lblTitle.
                InitializeComponent();
                InitializeFontAndLabelText();
                // Docking is set after the font and label setup, so the title stays pinned to the
                // top of the form.
                this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;

                var lstTerminal = MainDataList.TerminalList;

                #region 各コントロール初期化

                // Shared control setup runs before the per-panel initializers below, which
                // configure the panel fields created at declaration.
                InitializeControls();

                //ショートボタン初期化
                InitializeShortButtonControl();

                //プライバシー初期化
                InitializePrivacyControl();

                //着信音初期化
                InitializeSoundControl();
                //通話設定初期化
                InitializePhoneControl();

                //モニター初期化
                InitializeMonitorControl();

                //外部機器接続設定初期化
                InitializeInterphoneControl();

                //カメラ（アドバンス）初期化
                InitializeCameraControl();

                //施方解除初期化
                InitializeUnlockControl();

                //supervision初期化
                InitializeSupervisionControl();

                //コントロールキーの初期化
                InitializeControlKey();

                #endregion

                #region 初期化処理

                // Runs after every panel is initialized and before any handler is attached, so the
                // panels start cleared without triggering change events.
                ClearTerminalData();

                #endregion

                #region 右クリックメニュー生成

                //モニター監視用リスト グリッドビュー右クリックメニュー生成
                this.Monitor_ScanMonitoringListGrid_InitializeContextMenu();

                //施錠解除 施定解除キーリスト グリッドビュー右クリックメニュー生成
                this.Unlock_UnlockKeyListGrid_InitializeContextMenu();

                #endregion

                #region イベント関連の登録

                #region ショートボタン関連

                // Commit fires only when the user picks a number, not when code sets the
                // selection, so switching short button numbers is a user-driven action.
                this.m_Button.cmbShortButtonNumber.SelectionChangeCommitted += ShortButton_cmbShortButtonNumber_SelectionChangeCommitted;
                #region ショートボタンキー押下動作
                // Each of the nine key action radio buttons gets its own CheckedChanged handler;
                // these fire for both the button being checked and the one being unchecked.
                this.m_Button.rbIndividualCall.CheckedChanged += ShortButton_rbIndividualCall_CheckedChanged;
                this.m_Button.rbGroupCall.CheckedChanged += ShortButton_rbGroupCall_CheckedChanged;
                this.m_Button.rbGroupPaging.CheckedChanged += ShortButton_rbGroupPaging_CheckedChanged;
                this.m_Button.rbAllPaging.CheckedChanged += ShortButton_rbAllPaging_CheckedChanged;
                this.m_Button.rbMessagePaging.CheckedChanged += ShortButton_rbMessagePaging_CheckedChanged;
                this.m_Button.rbAllMessagePaging.CheckedChanged += ShortButton_rbAllMessagePaging_CheckedChanged;
                this.m_Button.rbMonitoring.CheckedChanged += ShortButton_rbMonitoring_CheckedChanged;
                this.m_Button.rbNwCameraMonitoring.CheckedChanged += ShortButton_rbNwCameraMonitoring_CheckedChanged;
                this.m_Button.rbOptionRelay.CheckedChanged += ShortButton_rbOptionRelay_CheckedChanged;
                #endregion
                #region ショートボタンオプションリレー関連
                //バスボタン制御(出力時間)
                this.m_Button.rbOptRelayOutputTimeZero.Click += ShortButton_OutputTimeUnitRadio_Click;
                // The zero, millisecond and second radio buttons share one Click handler. Click is
                // not raised when Checked is set in code, so loading data does not re-run it.
                this.m_Button.rbOptRelayOutputTimeUnitMsec.Click += ShortButton_OutputTimeUnitRadio_Click;
                this.m_Button.rbOptRelayOutputTimeUnitSec.Click += ShortButton_OutputTimeUnitRadio_Click;
                // The output time text is handled when focus leaves the box, not on every
                // keystroke.
                this.m_Button.txtOptRelayOutputTime.Leave += ShortButton_txtOptRelayOutputTime_Leave;
                // Individual call selection and monitoring selection share one handler, which has
                // to tell the two buttons apart by sender.
                this.m_Button.btnIndCallSelection.Click += ShortButton_SelectTermButton_Click;

                this.m_Button.btnMonitoringSelection.Click += ShortButton_SelectTermButton_Click;
                #endregion
                #region ショートボタン オプションリレー パラメータ選択
                this.m_Button.btnOptRelayTermSelection.Click += ShortButton_btnOptRelayTermSelection_Click;
                #endregion
                #region ショートボタン オプションリレー キー制御
                // Enable and disable of secure communication share one handler keyed by sender.
                this.m_Button.rbOptRelaySecureCommEnable.Click += ShortButton_OptRelayKeyClick;
                this.m_Button.rbOptRelaySecureCommDisable.Click += ShortButton_OptRelayKeyClick;
                #endregion

                #region ショートボタン ネットワークカメラ監視関連

                this.m_Button.btnNwCameraSelection.Click += ShortButton_btnNwCameraSelection_Click;

                #endregion
                #region ショートボタン グループ選択ボタンクリック
                //グループ選択ボタンクリック：一斉通話
                this.m_Button.btnGroupCallSelection.Click += ShortButton_SelectGroupButton_Click;
                //グループ選択ボタンクリック：グループメロディ
                this.m_Button.btnGroupPagingSelection.Click += ShortButton_SelectGroupButton_Click;
                //グループ選択ボタンクリック：グループメッセージ
                this.m_Button.btnMesPagingSelection.Click += ShortButton_SelectGroupButton_Click;
                #endregion

                #endregion

                #region 通話設定関連

                // Call max time can be changed in two ways: a combo choice handled on commit, and
                // typed text checked in Validating, which can cancel the focus change.
                this.m_Phone.cmbMaxTime.SelectionChangeCommitted += Phone_cmbMaxTime_SelectionChangeCommitted;
                this.m_Phone.txtMaxTime.Validating += Phone_txtMaxTime_Validating;

                #endregion

                #region モニター関連

                this.m_Monitor.cmbMaxMonitorTime.SelectionChangeCommitted += Monitor_cmbMaxMonitorTime_SelectionChangeCommitted;
                // Same combo and text pairing as the call max time, here for the maximum monitor
                // time.
                this.m_Monitor.txtMaxMonitorTime.Validating += Monitor_txtMaxMonitorTime_Validating;
                // The monitor and unlock grids share Grid_BeforeMouseDown, so a change there
                // affects both grids.
                this.m_Monitor.ScanMonitoringListGrid.BeforeMouseDown += Grid_BeforeMouseDown;
                this.m_Monitor.ScanMonitoringListGrid.Click += Monitor_ScanMonitoringListGrid_Click;
                this.m_Monitor.ScanMonitoringListGrid.KeyDown += Monitor_ScanMonitoringListGrid_KeyDown;
                this.m_Monitor.ScanMonitoringListGrid.CellChanged += Monitor_ScanMonitoringListGrid_CellChanged;
                this.m_Monitor.ScanMonitoringListGrid.KeyDownEdit += Monitor_ScanMonitoringListGrid_KeyDownEdit;
                // Opening is routed to the grid's own BaseGrid handler rather than to a method of
                // this form.
                this.m_Monitor.ScanMonitoringListGrid.ContextMenuStrip.Opening += this.m_Monitor.ScanMonitoringListGrid.BaseGrid_ContextMenuStrip_Opening;
                this.m_Monitor.ScanMonitoringListGrid.SetupEditor += Monitor_ScanMonitoringListGrid_SetupEditor;

                #endregion

                #region 施錠解除設定関連

                // Changing the group number is committed through the combo; m_UnlockGroupNo and
                // the key names above track the current group.
                this.m_Unlock.cmbGroupNumber.SelectionChangeCommitted += Unlock_cmbGroupNumber_SelectionChangeCommitted;
                ////グリッド右クリック禁止用
                this.m_Unlock.UnlockKeyListGrid.BeforeMouseDown += Grid_BeforeMouseDown;
                //'グリッド編集確定時のイベント
                this.m_Unlock.UnlockKeyListGrid.AfterEdit += Unlock_UnlockKeyListGrid_AfterEdit;
                //'Enterキー押下時 編集モード切替
                this.m_Unlock.UnlockKeyListGrid.KeyDown += Unlock_UnlockKeyListGrid_KeyDown;
                ////グリッド値の検証イベント
                this.m_Unlock.UnlockKeyListGrid.ValidateEdit += Unlock_UnlockKeyListGrid_ValidateEdit;
                //グリッドの編集モード時に呼び出されるイベント
                this.m_Unlock.UnlockKeyListGrid.KeyDownEdit += Unlock_UnlockKeyListGrid_KeyDownEdit;
                //右クリックの機能無効化の為
                this.m_Unlock.UnlockKeyListGrid.ContextMenuStrip.Opening += this.m_Unlock.UnlockKeyListGrid.BaseGrid_ContextMenuStrip_Opening;
                //施方解除時 入力パラメータ制御用
                this.m_Unlock.UnlockKeyListGrid.SetupEditor += Unlock_UnlockKeyListGrid_SetupEditor;


                #endregion

                #region Supervision

                // The line interval and failure interval combos share one handler, which has to
                // tell them apart by sender.
                this.m_Supervision.cmbLineInterval.SelectionChangeCommitted += Supervision_IntervalCombo_SelectionChangeCommitted;
                this.m_Supervision.cmbFailureInterval.SelectionChangeCommitted += Supervision_IntervalCombo_SelectionChangeCommitted;

                #endregion

                #endregion

                // Builds the window caption from the DS tree node text, the system name label and
                // the configured system name.
                this.Text = MainDataList.TreeMenuNodes["DS"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.
                SystemData.SystemName;
                // Runs after all panels are set up, so the text it applies covers every control
                // added so far.
                SSCommon.SetControlText(Controls, Name);
                SSCommon.WriteLog("Debug::BodyEquipmentSetting::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                // A bare throw keeps the original stack trace after the error has been reported.
                throw;
            }
        }
    }
}
