/*
 * Builds the new-system creation dialog and fills it from shared settings held in the static
 * SSCommon globals and SystemData. On a first launch the constructor loads the template settings
 * file and resets those globals to blank or default values. On later launches it skips that reset,
 * so the dialog reopens with whatever the globals hold. It then copies the globals into the
 * controls, applies length limits and digit-only input masks, wires the event handlers, and picks
 * the wizard and auto-unlock defaults. ClosedMode reports how the dialog ended and reads Cancel
 * unless something changes m_CloseMode.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Controls;
using static SupportTool.ConfigFiles.MainDataList;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム新規作成ダイアログ
    /// </summary>
    public partial class NewSystemCreate : DialogDisplay
    {
        /// <summary>メインフォーム</summary>
        private SupportTool.Displays.Parent m_MainForm;

        /// <summary>スレッド</summary>
        private Thread m_Thread;

        /// <summary>過渡時（データベース設定値から設定値を参照するまでの間）の上限とする設定値</summary>
        private const long m_lmaxGarbage = 1073741824L;

        /// <summary>
        /// These control fields have no initializers, so they stay null until InitializeComponent
        /// runs. That is why the constructor calls it before reading or writing any of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Label lblTitle;
        private Label Inputlabel;
        private Label lblIxmv;
        private Label lblIxba;
        private Label lblIxda;
        private BaseTextBoxNoEdit txtIxmv;
        private BaseTextBoxNoEdit txtIxda;
        private BaseTextBoxNoEdit txtIxba;
        private Label lblNumIxda;
        private Label lblNumIxba;
        private Label lblNumIxmv;
        private Button btnOk;
        private Button btnCancel;
        private Button btnSystemRestore;
        private GroupBox grbSystem;
        private Label lblReqMarkSysName;
        private Label lblInputReqMark;
        private Label lblReqMarkCall;
        private Label lblReqMarkData;
        private Label lblReqMarkComp;
        private BaseTextBoxNoEdit txtCall;
        private BaseTextBoxNoEdit txtData;
        private BaseTextBoxNoEdit txtComp;
        private Label lblCall;
        private Label lblData;
        private Label lblComp;
        private Label lblCompDataCall;
        private BaseComboBoxNoEdit cmbTrans;
        private Label lblTrans;
        private Label lblSysName;
        private BaseTextBoxNoEdit txtSysName;
        private Label lblIxmv7;
        private Label lblIxrs;
        private Label lblIxwma;
        private BaseTextBoxNoEdit txtIxmv7;
        private Label lblNumIxmv7;
        private Label lblNumIxwma;
        private BaseTextBoxNoEdit txtIxrs;
        private BaseTextBoxNoEdit txtIxwma;
        private Label lblNumIxrs;
        private Label lblIxspmic;
        private Label lblIxdv;
        private Label lblIxss;
        private BaseTextBoxNoEdit txtIxspmic;
        private Label lblNumIxspmic;
        private Label lblNumIxss;
        private BaseTextBoxNoEdit txtIxdv;
        private BaseTextBoxNoEdit txtIxss;
        private Label lblNumIxdv;
        private Button btnFileRead;
        private Label lblNumIxss2g;
        private Label lblNumIxfa;
        private Label lblNumIxea;
        private BaseTextBoxNoEdit txtIxss2g;
        private BaseTextBoxNoEdit txtIxfa;
        private BaseTextBoxNoEdit txtIxea;
        private Label lblIxss2g;
        private Label lblIxfa;
        private Label lblIxea;
        private CheckBox chkExtend;
        private ToolTip toolTip;
        private Label lblMasterStations;
        private Label lblVideoStations;
        private Label lblOthers;
        private Label lblAudioStations;
        /// <summary>
        /// Unlike the other controls, these four radio buttons are public, so code outside the
        /// dialog can read or set the wizard and unlock choices directly.
        /// </summary>
        public BaseRadioButton rbWizardNotUse;
        public BaseRadioButton rbWizardUse;
        public BaseRadioButton rbUnlockNo;
        public BaseRadioButton rbUnlockYes;
        private GroupBox grbWizardUse;
        private GroupBox grbUnlockSet;
        private Label lblComment;
        private Label lblComment2;
        private Label lblNumIxsoft;
        private BaseTextBoxNoEdit txtIxsoft;
        private Label lblIxsoft;
        private Label lblReqMarkSysId;
        private Label lblSystemId;
        private BaseTextBoxNoEdit txtSystemId;
        private Label lblReqMarkSysPass;
        private Label lblSystemPassword;
        private BaseTextBoxNoEdit txtSystemPassword;
        private Label lblalphanumId;
        private Label lblalphanumPassword;
        private Label lblIxdvm;
        private BaseTextBoxNoEdit txtIxdvm;
        private Label lblNumIxdvm;
        private Panel pnlSupportSoft;
        private Label lblNumIxeat;
        private Label lblNumIxss2gt;
        private Label lblIxeat;
        private Label lblNumIxdvt;
        private BaseTextBoxNoEdit txtIxeat;
        private Label lblIxss2gt;
        private Label lblNumIxrst;
        private BaseTextBoxNoEdit txtIxss2gt;
        private Label lblIxdvt;
        private Label lblNumIxmv7t;
        private BaseTextBoxNoEdit txtIxdvt;
        private Label lblIxrst;
        private BaseTextBoxNoEdit txtIxrst;
        private Label lblNumIxbbt;
        private Label lblIxmv7t;
        private BaseTextBoxNoEdit txtIxmv7t;
        private Label lblNumIxdbt;
        private Label lblIxbbt;
        private BaseTextBoxNoEdit txtIxbbt;
        private Label lblIxdbt;
        private BaseTextBoxNoEdit txtIxdbt;
        private GroupBox grbSupportSoft;
        private Label lblComment3;
        private Label lblJPOnlyMarkForEAT;
        private Label lblJPOnlyMarkForSS2GT;
        private Label lblJPOnlyMarkForDVT;
        private Label lblJPOnlyMarkForRST;
        private Label lblJPOnlyMarkForMV7T;
        private Label lblJPOnlyMarkForBBT;
        private Label lblJPOnlyMarkForDBT;

        #region 終了Mode
        /// <summary>
        /// フォーム閉じるとき加工Mode
        /// </summary>
        public enum CloseMode :int
        {
            /// <summary>
            /// Values follow declaration order (OK=0 through Complete=3, then None), so reordering or
            /// inserting members changes any value handled as an int.
            /// </summary>
            OK, Cancel,Kill,Complete,None
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// InvokeFormCloseデリゲート
        /// </summary>
        private delegate void EndFormDelegate(bool blnExe);
        #endregion

        /// <summary>終了方法</summary>
        private CloseMode m_CloseMode = CloseMode.Cancel;

        /// <summary>システム設定値のパス</summary>
        /// <remarks>System Setting復元で使用</remarks>
        private String m_SystemSettingPath = String.Empty;

        /// <summary>サポートソフト設定値のパス</summary>
        /// <remarks>System Setting復元で使用</remarks>
        private String m_SupportSoftSettingPath = String.Empty;

        /// <summary>システム名</summary>
        /// <remarks>メインフォームに渡さなければならない</remarks>
        private String m_SysName = String.Empty;

        /// <summary>通話用会社名</summary>
        /// <remarks>メインフォームに渡さなければならない</remarks>
        private String m_Call = String.Empty;

        /// <summary>データ作成用会社名</summary>
        /// <remarks>メインフォームに渡さなければならない</remarks>
        private String m_Data = String.Empty;

        /// <summary>システムコンポーネント用会社名</summary>
        /// <remarks>メインフォームに渡さなければならない</remarks>
        private String m_Comp = String.Empty;

        /// <summary>
        /// 終了方法
        /// </summary>
        public CloseMode ClosedMode
        {
            // Callers read this after the dialog closes to tell how it ended.
            get
            {
                // m_CloseMode starts as Cancel, so a dialog closed without anything changing it
                // reports Cancel.
                return this.m_CloseMode;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        /// <param name="bolFirst">フォームの初回起動フラグ</param>
        public NewSystemCreate(Parent mainForm, Boolean bolFirst)
        {
            // Any exception during construction is logged by the catch block and then rethrown, so
            // the caller's new expression fails and no half-built dialog is returned.
            try
            {
                // For a constructor, MethodBase.GetCurrentMethod().Name is ".ctor", so the log
                // line reads "Debug::NewSystemCreate::.ctor::START:" and pairs with the END line
                // at the bottom.
                SSCommon.WriteLog("Debug::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // C# 初期化
                this.InitializeComponent();

                // プロパティ布設
                this.InitializeFontAndLabelText();
                // ダイアログタイトル
                this.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.DlgTitleWizard + " " + SSConstLanguage.LanguageData.NewCreateLblDisplayTitle + "]";
                // Only a first launch resets the shared state. On any other launch the globals
                // keep the values from the previous session, and the controls below show them
                // again.
                if (bolFirst == true)
                {
                    // コンポーネントスタート時のみ初期値をセットする
                    SSCommon.IsLoadFileSystemData(SSCommon.g_ApplicationPath + "\\Template\\TemplateSystemSetting.XML", String.Empty);

                    // These three defaults feed the controls later: the name box, cmbTrans (so
                    // "IPv4" is what it tries to select) and chkExtend.
                    SSCommon.g_SystemName = String.Empty;
                    SSCommon.g_TransMethod = "IPv4";
                    SSCommon.g_ExtMode = false;

                    // All 21 station counts are cleared to the empty string rather than "0", so
                    // every count box starts blank on a first launch.
                    SSCommon.g_MV7_Cnt = String.Empty;
                    SSCommon.g_MV_Cnt = String.Empty;
                    SSCommon.g_DV_Cnt = String.Empty;
                    SSCommon.g_DVM_Cnt = String.Empty;
                    SSCommon.g_EA_Cnt = String.Empty;
                    SSCommon.g_DA_Cnt = String.Empty;
                    SSCommon.g_SSA_Cnt = String.Empty;
                    SSCommon.g_SS_2G_Cnt = String.Empty;
                    SSCommon.g_FA_Cnt = String.Empty;
                    SSCommon.g_SPMIC_Cnt = String.Empty;
                    SSCommon.g_BA_Cnt = String.Empty;
                    SSCommon.g_RS_Cnt = String.Empty;
                    SSCommon.g_MA_Cnt = String.Empty;
                    SSCommon.g_SOFT_Cnt = String.Empty;
                    SSCommon.g_DBT_Cnt = String.Empty;
                    SSCommon.g_BBT_Cnt = String.Empty;
                    SSCommon.g_MV7T_Cnt = String.Empty;
                    SSCommon.g_RST_Cnt = String.Empty;
                    SSCommon.g_DVT_Cnt = String.Empty;
                    SSCommon.g_SS_2GT_Cnt = String.Empty;
                    SSCommon.g_EAT_Cnt = String.Empty;

                    // With this set to true, the unlock section further down checks rbUnlockYes on
                    // a first launch.
                    SystemData.AutoUnlockSet = true;

                    // Both station-existence flags start false on a first launch. On later
                    // launches they keep their earlier values.
                    SystemData.IxStationExist = false;
                    SystemData.NewIxStationExist = false;
                }

                // Per the comment below, the helper gives the display digit count of this maximum.
                // 9999 has four decimal digits, which then becomes the MaxLength of every count
                // box.
                Int32 maxCount = 9999;
                // The extend check box is enabled on every launch, first or not.
                this.chkExtend.Enabled = true;

                // 文字型の最大文字数を10進数変換した場合の表示桁数を求める
                Int32 MaximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(maxCount);

                // Keeps the main form reference for use by the dialog's other members.
                this.m_MainForm = mainForm;

                // These text boxes are filled before their MaxLength is set. On a standard
                // TextBox, MaxLength only limits typed input, so a longer value already held in
                // the globals would still show in full.
                this.txtSysName.Text = SSCommon.g_SystemName;

                // Only the component company text goes through UnmarshallNewlineCode. The data and
                // call company texts are copied unchanged.
                this.txtComp.Text = SSCommon.UnmarshallNewlineCode(SystemData.ConstCampany);
                this.txtData.Text = SystemData.CreateCompany;
                this.txtCall.Text = SystemData.CallCompany;

                // This is set before the CheckedChanged handler is attached further down, so
                // chkExtend_CheckedChanged does not run for this initial value.
                this.chkExtend.Checked = SSCommon.g_ExtMode;

                // Each count box mirrors one global count string. Which global feeds which box is
                // fixed only by these pairings, so adding a station type means adding a line here,
                // a reset line in the first-launch block, and MaxLength, mask and handler lines
                // below.
                this.txtIxda.Text = SSCommon.g_DA_Cnt;
                this.txtIxba.Text = SSCommon.g_BA_Cnt;

                this.txtIxmv7.Text = SSCommon.g_MV7_Cnt;
                this.txtIxmv.Text = SSCommon.g_MV_Cnt;
                this.txtIxrs.Text = SSCommon.g_RS_Cnt;

                this.txtIxwma.Text = SSCommon.g_MA_Cnt;
                this.txtIxspmic.Text = SSCommon.g_SPMIC_Cnt;

                this.txtIxdv.Text = SSCommon.g_DV_Cnt;
                this.txtIxss.Text = SSCommon.g_SSA_Cnt;
                this.txtIxdvm.Text = SSCommon.g_DVM_Cnt;

                this.txtIxea.Text = SSCommon.g_EA_Cnt;
                this.txtIxfa.Text = SSCommon.g_FA_Cnt;
                this.txtIxss2g.Text = SSCommon.g_SS_2G_Cnt;

                this.txtIxsoft.Text = SSCommon.g_SOFT_Cnt;
                this.txtIxdbt.Text = SSCommon.g_DBT_Cnt;
                this.txtIxbbt.Text = SSCommon.g_BBT_Cnt;

                this.txtIxmv7t.Text = SSCommon.g_MV7T_Cnt;
                this.txtIxrst.Text = SSCommon.g_RST_Cnt;
                this.txtIxdvt.Text = SSCommon.g_DVT_Cnt;
                this.txtIxss2gt.Text = SSCommon.g_SS_2GT_Cnt;
                this.txtIxeat.Text = SSCommon.g_EAT_Cnt;

                // キーネームセット
                this.txtSystemId.KeyName = "CREATE_SYSTEM_ID";
                this.txtSystemPassword.KeyName = "CREATE_SYSTEM_PASSWORD";

                // 文字長セット
                this.txtSysName.MaxLength = SupportData.iSysnameMaxlength;

                // The three company boxes take their limits from SupportData rather than from the
                // digit count used for the station boxes.
                this.txtComp.MaxLength = SupportData.iSyscompMaxlength;
                this.txtData.MaxLength = SupportData.iSysdataMaxlength;
                this.txtCall.MaxLength = SupportData.iSyscallMaxlength;

                // All 21 count boxes share the same digit limit, so changing maxCount changes
                // every one of them together.
                this.txtIxda.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxba.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxmv.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxmv7.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxrs.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxwma.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxspmic.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxdv.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxss.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxea.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxdvm.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxfa.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxss2g.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxsoft.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxdbt.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxbbt.MaxLength = MaximumNumberOfDisplayDigits;

                this.txtIxmv7t.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxrst.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxdvt.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxss2gt.MaxLength = MaximumNumberOfDisplayDigits;
                this.txtIxeat.MaxLength = MaximumNumberOfDisplayDigits;

                // The system name mask is a character class of slash, backslash, colon, semicolon,
                // asterisk, question mark, quote, angle brackets and pipe. It has a different
                // shape from the anchored digit patterns below, and the text box class decides how
                // each mask is applied.
                this.txtSysName.InputMask = "[/\\\\:;*?\"<>|]";

                // 入力文字制限
                this.txtIxmv.InputMask = "^[0-9]+$";
                // This pattern needs one or more digits from start to end, so by itself it does
                // not match an empty box, such as the blanks set on a first launch.
                this.txtIxba.InputMask = "^[0-9]+$";
                this.txtIxda.InputMask = "^[0-9]+$";

                this.txtIxmv7.InputMask = "^[0-9]+$";
                this.txtIxrs.InputMask = "^[0-9]+$";

                this.txtIxwma.InputMask = "^[0-9]+$";
                this.txtIxspmic.InputMask = "^[0-9]+$";

                this.txtIxdv.InputMask = "^[0-9]+$";
                this.txtIxss.InputMask = "^[0-9]+$";
                this.txtIxea.InputMask = "^[0-9]+$";
                this.txtIxdvm.InputMask = "^[0-9]+$";

                this.txtIxfa.InputMask = "^[0-9]+$";
                this.txtIxss2g.InputMask = "^[0-9]+$";

                this.txtIxsoft.InputMask = "^[0-9]+$";
                this.txtIxdbt.InputMask = "^[0-9]+$";
                this.txtIxbbt.InputMask = "^[0-9]+$";

                this.txtIxmv7t.InputMask = "^[0-9]+$";
                this.txtIxrst.InputMask = "^[0-9]+$";
                this.txtIxdvt.InputMask = "^[0-9]+$";
                this.txtIxss2gt.InputMask = "^[0-9]+$";
                this.txtIxeat.InputMask = "^[0-9]+$";

                // イベント紐付け
                this.btnOk.Click += new EventHandler(btnOk_Click);
                // Cancel has its own handler. Neither handler appears in this file, so any change
                // to m_CloseMode would come from there or from the closing handler.
                this.btnCancel.Click += new EventHandler(btnCancel_Click);

                // The system name box gets its own key handler, separate from the handler shared
                // by the count boxes.
                this.txtSysName.KeyPress += new KeyPressEventHandler(txtSysName_KeyPress);

                // The password box's Enter and Leave handlers belong to the box itself, so their
                // behaviour is defined in its own class rather than in this dialog.
                this.txtSystemPassword.Enter += this.txtSystemPassword.PasswordText_Enter;
                this.txtSystemPassword.Leave += this.txtSystemPassword.PasswordText_Leave;

                // Every count box shares one KeyPress handler, so a change to txtUInt_KeyPress
                // affects all 21 boxes at once.
                this.txtIxmv.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxba.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxda.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxmv7.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxrs.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxwma.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxspmic.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxdv.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxss.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxea.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxdvm.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxfa.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxss2g.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxsoft.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxdbt.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxbbt.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                this.txtIxmv7t.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxrst.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxdvt.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxss2gt.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);
                this.txtIxeat.KeyPress += new KeyPressEventHandler(txtUInt_KeyPress);

                // Every count box also shares one LostFocus handler, which runs each time focus
                // leaves any of them.
                this.txtIxmv.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxba.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxda.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxmv7.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxrs.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxwma.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxspmic.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxdv.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxss.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxea.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxdvm.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxfa.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxss2g.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxsoft.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxdbt.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxbbt.LostFocus += new EventHandler(txtUInt_LostFocus);

                this.txtIxmv7t.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxrst.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxdvt.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxss2gt.LostFocus += new EventHandler(txtUInt_LostFocus);
                this.txtIxeat.LostFocus += new EventHandler(txtUInt_LostFocus);

                // The system restore and file read buttons get their Click handlers here.
                // m_SystemSettingPath and m_SupportSoftSettingPath are the fields noted for use in
                // restoring.
                this.btnSystemRestore.Click += new EventHandler(btnSystemRestore_Click);
                this.btnFileRead.Click += new EventHandler(btnFileRead_Click);

                // Because this is attached after Checked was set from g_ExtMode, only later
                // changes to the check box raise the handler.
                this.chkExtend.CheckedChanged += new EventHandler(chkExtend_CheckedChanged);

                // These handlers are attached before the wizard radio buttons are checked below,
                // so setting Checked during construction already runs them.
                this.rbWizardUse.CheckedChanged += new EventHandler(this.rbWizardUse_CheckedChanged);
                this.rbWizardNotUse.CheckedChanged += new EventHandler(this.rbWizardNotUse_CheckedChanged);

                // The closing handler is attached last among the events, after every control has
                // its own handlers.
                this.FormClosing += new FormClosingEventHandler(this.NewSystemCreate_FormClosing);

                /////////////////////////////////////////////////////////////////////
                //IPアドレスバージョンをコンボボックスに設定
                cmbTrans.Items.AddRange(SupportTool.ConfigFiles.ComboBoxItems.IPAddressVersion.Values.ToArray());
                // With DropDownList style, the text cannot be typed freely. Setting Text below
                // selects an item only if g_TransMethod equals the text of one of the items added
                // above.
                cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;
                //メインフォームで持っているIPアドレスバージョンに設定
                cmbTrans.Text = SSCommon.g_TransMethod;

                #region モジュールウィザードの表示設定

                // The default depends on bolFirst only when SetSystemLanguage returns "1". Any
                // other return value always selects wizard use.
                if (SSCommon.SetSystemLanguage() == "1")
                {
                    // 初回起動時のみ「ウィザードなし」をデフォルトに、それ以外は「ウィザードあり」
                    if (bolFirst == true)
                    {
                        // Setting Checked here raises CheckedChanged, and the handlers attached
                        // above run during construction.
                        this.rbWizardNotUse.Checked = true;
                    }
                    else
                    {
                        // On every launch other than the first, under the same language result,
                        // the wizard is preselected.
                        this.rbWizardUse.Checked = true;
                    }
                }
                else
                {
                    // デフォルト
                    this.rbWizardUse.Checked = true;
                }

                // AutoUnlockSet was forced to true on a first launch. On later launches it keeps
                // whatever value it holds, and this picks the matching radio button.
                if (SystemData.AutoUnlockSet == true)
                {
                    this.rbUnlockYes.Checked = true;
                }
                else
                {
                    // Only a false AutoUnlockSet reaches this branch, which can happen only on a
                    // launch other than the first.
                    this.rbUnlockNo.Checked = true;
                }

                #endregion

                // コントロールの文字設定
                SSCommon.SetControlText(this.Controls, this.Name);

                // The END log line is written only when every step above has succeeded. A failure
                // logs through the catch block instead.
                SSCommon.WriteLog("Debug::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is reported with the runtime type name and ".ctor" as the method name,
                // matching the START log line.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees where construction failed.
                throw;
            }
        }
    }
}
