/*
 * Builds a Windows Forms settings panel for one short button: a button-number combo box, a button
 * name, a set of function radio buttons, each with its own panel of detail fields, and a lock
 * choice. The constructor first runs InitializeComponent to create and place every control. It
 * then replaces each control's font with the SSCommon.g_DefaultFont family and sets label texts
 * from LanguageData, and after that builds a four-column terminal grid and docks it into the
 * option relay panel. This order matters, because each later step reads controls that only exist
 * once InitializeComponent has run. The class wires no event handlers; it exposes its inputs as
 * public fields and the grid through TermListGrid for other code to fill and read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SupportTool.ConfigFiles;
using SupportTool.Commons;
using System.Reflection;
using C1.Win.C1FlexGrid;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    /// <summary>
    /// InitializeComponent sets AutoScaleMode to None, so the fixed pixel positions assigned later,
    /// such as the per-language X of the range label and the placement of the mark labels, are not
    /// rescaled by the form's font or DPI.
    /// </summary>
    public class ShortButton : UserControl
    {
        #region 定数

        /// <summary>
        /// ヘッダ行数
        /// </summary>
        public const int ROWS_HEADER = 1;

        /// <summary>
        /// 列数
        /// </summary>
        private const int COLS_COUNT = 4;

        /// <summary>
        /// 行数
        /// </summary>
        private const int ROWS_COUNT = 1;

        /// <summary>
        /// 固定行数
        /// </summary>
        private const int ROWS_FIXED = 1;

        /// <summary>
        /// 凍結行数
        /// </summary>
        private const int ROWS_FROZEN = 0;

        /// <summary>
        /// 固定列数
        /// </summary>
        private const int COLS_FIXED = 0;

        /// <summary>
        /// 凍結列数
        /// </summary>
        private const int COLS_FROZEN = 0;

        /// <summary>
        /// ヘッダ行番号
        /// </summary>
        private const int ROW_HEADER = 0;

        /// <summary>
        /// 定型文列番号
        /// </summary>
        public const int COL_CONST = 0;

        /// <summary>
        /// 端末番号列番号
        /// </summary>
        public const int COL_TERMINAL_NO = 1;

        /// <summary>
        /// 端末番号名称列番号
        /// </summary>
        public const int COL_TERMINAL_NAME = 2;

        /// <summary>
        /// 種別列番号
        /// </summary>
        public const int COL_TYPE = 3;

        /// <summary>
        /// 入力禁止スタイル名
        /// </summary>
        public const string STYLE_UNEDITABLE = "StyleUnEditable";

        #endregion

        #region 変数

        #region Control

        /// <summary>
        /// Created as an empty Container in InitializeComponent and disposed in Dispose only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblShortButton;
        /// <summary>
        /// The blue rule drawn next to the title; InitializeFontAndLabelText moves its Y to the
        /// vertical middle of lblShortButton after that label's font and text change.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        /// <summary>
        /// Hosts lineShape1 at (0,0) in this control's own coordinate space, which is why the title
        /// label's Location can be used directly for the line's Y.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblInputEssentialItem;
        private System.Windows.Forms.Label lblShortButtonNumber;
        /// <summary>
        /// The only combo box of type BaseComboBoxNoEdit; the designer gives it DropDownList style
        /// and a 106-pixel drop-down height.
        /// </summary>
        public BaseComboBoxNoEdit cmbShortButtonNumber;
        /// <summary>
        /// Contains the name, function and lock sections; the button-number combo box and the title
        /// sit outside it, directly on the control.
        /// </summary>
        private System.Windows.Forms.GroupBox gpShortButton;
        public BaseTextBox txtButtonName;
        public System.Windows.Forms.Label lblButtonName;
        /// <summary>
        /// Parent of every function radio button and of each function's detail panel. The lock,
        /// secure-communication and output-time radio buttons sit in plLock, panel1 and
        /// plOptRelayOutputTime instead.
        /// </summary>
        private System.Windows.Forms.Panel plFunctionSelection;
        private System.Windows.Forms.Panel plIndividualCall;
        public BaseTextBox txtIndCallTermNumber;
        public BaseRadioButton rbIndividualCall;
        public BaseRadioButton rbFunctionNone;
        private System.Windows.Forms.Label lblFunctionSelection;
        public System.Windows.Forms.Button btnIndCallSelection;
        private System.Windows.Forms.Panel plGroupPaging;
        public BaseComboBox cmbGroupPagingPriority;
        public System.Windows.Forms.Label lblGroupPagingPriority;
        public System.Windows.Forms.Button btnGroupPagingSelection;
        public BaseTextBox txtGroupPagingGrpNo;
        public System.Windows.Forms.Label lblGroupPagingGrpNo;
        public BaseRadioButton rbGroupPaging;
        private System.Windows.Forms.Panel plGroupCall;
        public BaseComboBox cmbGroupCallPriority;
        public System.Windows.Forms.Label lblGroupCallPriority;
        public System.Windows.Forms.Button btnGroupCallSelection;
        public BaseTextBox txtGroupCallGrpNo;
        public System.Windows.Forms.Label lblGroupCallGrpNo;
        public BaseRadioButton rbGroupCall;
        public BaseComboBox cmbIndCallPriority;
        public System.Windows.Forms.Label lblIndCallPriority;
        private System.Windows.Forms.Panel plMessagePaging;
        public BaseComboBox cmbMesPagingPriority;
        public System.Windows.Forms.Label lblMesPagingPriority;
        public System.Windows.Forms.Button btnMesPagingSelection;
        public BaseTextBox txtMesPagingGrpNo;
        public System.Windows.Forms.Label lblMesPagingGrpNo;
        public BaseRadioButton rbMessagePaging;
        public BaseComboBox cmbMesPagingRingingCount;
        public System.Windows.Forms.Label lblMesPagingRingingCount;
        public BaseComboBox cmbMesPagingFileName;
        public System.Windows.Forms.Label lblMesPagingFileName;
        private System.Windows.Forms.Panel plMonitoring;
        public System.Windows.Forms.Button btnMonitoringSelection;
        public BaseTextBox txtMonitoringTermNumber;
        public BaseRadioButton rbMonitoring;
        private System.Windows.Forms.Label lblOptRelaySelectTerm;
        /// <summary>
        /// Left empty by the designer; the constructor adds m_TermListGrid here, and its Dock =
        /// Fill makes the grid take the panel's 612x167 area.
        /// </summary>
        private System.Windows.Forms.Panel plOptRelayTermList;
        public BaseRadioButton rbOptionRelay;
        public BaseRadioButton rbScanMonitoring;
        private System.Windows.Forms.Panel plNwCameraMonitoring;
        public System.Windows.Forms.Button btnNwCameraSelection;
        public BaseTextBox txtNwCamera;
        public System.Windows.Forms.Label lblNwCamera;
        public BaseRadioButton rbNwCameraMonitoring;
        public BaseRadioButton rbOptRelayOutputTimeUnitSec;
        public BaseTextBox txtOptRelayOutputTime;
        public BaseRadioButton rbOptRelayOutputTimeUnitMsec;
        public BaseRadioButton rbOptRelayOutputTimeZero;
        private System.Windows.Forms.Panel plLock;
        public BaseRadioButton rbLockOff;
        public BaseRadioButton rbLockOn;
        private System.Windows.Forms.Panel plAllMessagePaging;
        public BaseComboBox cmbAllMesPagingRingingCount;
        public System.Windows.Forms.Label lblAllMesPagingFileName;
        public System.Windows.Forms.Label lblAllMesPagingRingingCount;
        public System.Windows.Forms.Label lblAllMesPagingPriority;
        public BaseComboBox cmbAllMesPagingFileName;
        public BaseComboBox cmbAllMesPagingPriority;
        public BaseRadioButton rbAllMessagePaging;
        private System.Windows.Forms.Panel plAllPaging;
        public BaseComboBox cmbAllPagingPriority;
        public System.Windows.Forms.Label lblAllPagingPriority;
        public BaseRadioButton rbAllPaging;
        /// <summary>
        /// Holds the option relay key text box together with its range and notes labels.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOptRelayKeyRange;
        public BaseTextBox txtOptRelayKey;
        /// <summary>
        /// Holds only the two secure-communication radio buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        public BaseRadioButton rbOptRelaySecureCommDisable;
        public BaseRadioButton rbOptRelaySecureCommEnable;
        private System.Windows.Forms.Label lblButtonNameRange;
        public System.Windows.Forms.Label lblMonitoringTermNumberRange;
        public System.Windows.Forms.Label lblGroupPagingGrpNoRange;
        public System.Windows.Forms.Label lblGroupCallGrpNoRange;
        public System.Windows.Forms.Label lblIndCallTermNumberRange;
        public System.Windows.Forms.Label lblMesPagingGrpNoRange;
        public System.Windows.Forms.Label lblOptRelayOutputTimeText;
        public System.Windows.Forms.Button btnOptRelayTermSelection;
        private System.Windows.Forms.Label lblNwCameraRange;
        public System.Windows.Forms.Label lblOptRelayOutputTime;
        public System.Windows.Forms.Label lblOptRelayOutputTimeRange;
        public System.Windows.Forms.Label lblOptRelaySecureComm;
        public System.Windows.Forms.Label lblOptRelayKey;
        public System.Windows.Forms.Label lblLock;
        private System.Windows.Forms.Label lblShortOptionRelayKeyNotes;
        public System.Windows.Forms.Label lblIndCallTermNumber;
        public System.Windows.Forms.Label lblMonitoringTermNumber;
        public System.Windows.Forms.Label lblOptRelayKeyMark;
        public System.Windows.Forms.Label lblOptRelayOutputTimeMark;
        /// <summary>
        /// Holds the three output-time radio buttons, the time text box and the text label that
        /// lblOptRelayOutputTimeMark is aligned to; both labels share this parent, so their
        /// coordinates are comparable.
        /// </summary>
        private System.Windows.Forms.Panel plOptRelayOutputTime;
        public System.Windows.Forms.Label lblFontNotes;

        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so the grid
        /// already exists when InitializeFontAndLabelText sets the font of its first style ahead of
        /// InitializeGrid.
        /// </summary>
        private BaseGrid m_TermListGrid = new BaseGrid();
        /// <summary>
        /// Read-only access to the grid reference; callers cannot replace the grid but can change
        /// its rows and cells.
        /// </summary>
        public BaseGrid TermListGrid { get { return this.m_TermListGrid; } }

        #endregion
        #endregion

        #region Controlイベント

        /// <summary>
        /// 初期化
        /// </summary>
        public ShortButton()
        {
            // Any exception during construction is caught and reported here instead of
            // propagating. The control is still created, but the steps after the failing one are
            // skipped; for example, a failure in the text setup leaves the grid unbuilt and not
            // added to its panel.
            try
            {

                // Must run first: every later step dereferences designer-created fields that are
                // null until this call.
                InitializeComponent();

                // フォントおよびラベルテキストの初期化
                this.InitializeFontAndLabelText();

                // グリッドの初期化
                this.InitializeGrid(ref this.m_TermListGrid);
                // Added only after InitializeGrid has finished configuring it, inside its
                // BeginUpdate/EndUpdate pair.
                this.plOptRelayTermList.Controls.Add(this.m_TermListGrid);
            }
            catch (Exception ex)
            {
                // In a constructor, MethodBase.GetCurrentMethod().Name is ".ctor", so the report
                // carries the class name and ".ctor".
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            return;
        }

        /// <summary>
        /// フォントおよびラベルテキストの初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // The designer assigns "MS UI Gothic" fonts. This block replaces them with the
            // application's default font family at the same point sizes: 14.25 for the title and 9
            // for everything else.
            try
            {
                /// 必須入力項目
                this.lblInputEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                /// 短縮ボタン
                this.lblShortButton.Font = new Font(SSCommon.g_DefaultFont, 14.25f);
                // A control missing from this list keeps its designer font, so any new control
                // added to the layout also needs a line here.
                this.lblShortButtonNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbShortButtonNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblButtonName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtButtonName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblButtonNameRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblFontNotes.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblFunctionSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbFunctionNone.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbIndividualCall.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblIndCallTermNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtIndCallTermNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnIndCallSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblIndCallTermNumberRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblIndCallPriority.Font = new Font(SSCommon.g_DefaultFont,9.0f);
                this.cmbIndCallPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbGroupCall.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupCallGrpNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtGroupCallGrpNo.Font = new Font(SSCommon.g_DefaultFont,9.0f);
                this.btnGroupCallSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupCallGrpNoRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupCallPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbGroupCallPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbGroupPaging.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupPagingGrpNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtGroupPagingGrpNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnGroupPagingSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupPagingGrpNoRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblGroupPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbGroupPagingPriority.Font =new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbAllPaging.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblAllPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbAllPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbMessagePaging.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMesPagingGrpNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtMesPagingGrpNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnMesPagingSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMesPagingGrpNoRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMesPagingFileName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbMesPagingFileName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMesPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbMesPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMesPagingRingingCount.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbMesPagingRingingCount.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbAllMessagePaging.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblAllMesPagingFileName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbAllMesPagingFileName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblAllMesPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbAllMesPagingPriority.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblAllMesPagingRingingCount.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.cmbAllMesPagingRingingCount.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbMonitoring.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMonitoringTermNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtMonitoringTermNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnMonitoringSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblMonitoringTermNumberRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbNwCameraMonitoring.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblNwCamera.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtNwCamera.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnNwCameraSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblNwCameraRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbScanMonitoring.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptionRelay.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelaySelectTerm.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                // Sets the font on the grid's style at index 0. This happens before InitializeGrid
                // adds STYLE_UNEDITABLE, which sets only a back color.
                this.m_TermListGrid.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.btnOptRelayTermSelection.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayOutputTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptRelayOutputTimeZero.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptRelayOutputTimeUnitMsec.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptRelayOutputTimeUnitSec.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayOutputTimeText.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayOutputTimeMark.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtOptRelayOutputTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayOutputTimeRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelaySecureComm.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptRelaySecureCommEnable.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbOptRelaySecureCommDisable.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayKey.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtOptRelayKey.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayKeyRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblOptRelayKeyMark.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblShortOptionRelayKeyNotes.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblLock.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbLockOn.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbLockOff.Font = new Font(SSCommon.g_DefaultFont, 9.0f);

                /// 必須入力項目
                this.lblInputEssentialItem.Text = LanguageData.DtlValidation_01;
                
                /// 短縮ボタン
                this.lblShortButton.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["DS_SPEEDDIAL_BTN_1_MODE"].NodeText;
                // Every label text after the title comes straight from a LanguageData property,
                // replacing the designer's placeholder text.
                this.lblShortButtonNumber.Text = LanguageData.DsLblShortButtonNo;          
                this.lblButtonName.Text = LanguageData.DsLblShortButtonName;
                this.lblButtonNameRange.Text = LanguageData.DtlValidation_03;
                this.lblFontNotes.Text = LanguageData.DtlValidationFont3;
                this.lblFunctionSelection.Text = LanguageData.DsLblShortSelectFunction;
                this.rbFunctionNone.Text = LanguageData.DsLblShortRdoFunctionNone;
                this.rbIndividualCall.Text = LanguageData.DsLblShortRdoIndividualCall;
                this.lblIndCallTermNumber.Text = LanguageData.DtlCommonLblTermNo;
                this.btnIndCallSelection.Text = LanguageData.DtlCommonBtnSelTerm;
                // Called with the MainDataList.TerminalBaseList entry for
                // SSCommon.g_TerminalNumber; any return value is ignored here, and it sets no
                // text.
                SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber]);
                this.lblIndCallPriority.Text = LanguageData.DsLblShortPriority;
                this.rbGroupCall.Text = LanguageData.DsLblShortRdoGroupCall;
                this.lblGroupCallGrpNo.Text = LanguageData.DsLblShortGroupNo;
                this.btnGroupCallSelection.Text = LanguageData.DtlCommonBtnSelGroup;
                this.lblGroupCallGrpNoRange.Text = LanguageData.DtlValidationGroupNo;
                this.lblGroupCallPriority.Text = LanguageData.DsLblShortPriority;
                this.rbGroupPaging.Text = LanguageData.DsLblShortRdoGroupPaging;
                this.lblGroupPagingGrpNo.Text = LanguageData.DsLblShortGroupNo;
                this.btnGroupPagingSelection.Text = LanguageData.DtlCommonBtnSelGroup;
                this.lblGroupPagingGrpNoRange.Text = LanguageData.DtlValidationGroupNo;
                this.lblGroupPagingPriority.Text = LanguageData.DsLblShortPriority;
                this.rbAllPaging.Text = LanguageData.DsLblShortRdoAllPaging;
                this.lblAllPagingPriority.Text = LanguageData.DsLblShortPriority;
                this.rbMessagePaging.Text = LanguageData.DsLblShortRdoMessagePaging;
                this.lblMesPagingGrpNo.Text = LanguageData.DsLblShortGroupNo;
                this.btnMesPagingSelection.Text = LanguageData.DtlCommonBtnSelGroup;
                this.lblMesPagingGrpNoRange.Text = LanguageData.DtlValidationGroupNo;
                this.lblMesPagingFileName.Text = LanguageData.DsLblShortFileName;
                this.lblMesPagingPriority.Text = LanguageData.DsLblShortPriority;
                this.lblMesPagingRingingCount.Text = LanguageData.DsLblShortRingingCount;
                this.rbAllMessagePaging.Text = LanguageData.DsLblShortRdoAllMessagePaging;
                this.lblAllMesPagingFileName.Text = LanguageData.DsLblShortFileName;
                this.lblAllMesPagingPriority.Text = LanguageData.DsLblShortPriority;
                this.lblAllMesPagingRingingCount.Text = LanguageData.DsLblShortRingingCount;
                this.rbMonitoring.Text = LanguageData.DsLblShortRdoMonitoring;
                this.lblMonitoringTermNumber.Text = LanguageData.DtlCommonLblTermNo;
                this.btnMonitoringSelection.Text = LanguageData.DtlCommonBtnSelTerm;
                this.rbNwCameraMonitoring.Text = LanguageData.DsLblShortRdoNwCameraMonitoring;
                this.lblNwCamera.Text = LanguageData.DsLblShortNwCamera;
                this.btnNwCameraSelection.Text = LanguageData.DsLblShortBtnSelNwCamera;
                /// ネットワークカメラ
                // ネットワークカメラ範囲文言を取得
                Int32 iNwCameraError = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                // The upper bound shown in the camera range is MaxInput of the
                // "SI_ADDRESS_ASSO_IPCAMERA" input style, zero-filled to the digit count that
                // SSCommon.GetMaximumNumberOfDisplayDigits returns for 500.
                String strMaxNo = SSCommon.ZeroFillFormat(MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput, iNwCameraError);
                // The localized template contains two placeholders: [strReplace1] receives the
                // zero-filled maximum.
                String strGetText = LanguageData.DsLblShortNwCameraRange.Replace("[strReplace1]", strMaxNo);
                // [strReplace2] receives the digit count as a string. If a template lacks a
                // placeholder, Replace leaves the text unchanged.
                strGetText = strGetText.Replace("[strReplace2]", SSCommon.TryParseString(iNwCameraError));

                // ネットワークカメラ範囲文言を設定
                this.lblNwCameraRange.Text = strGetText;

                // 言語ごとにネットワークカメラ範囲の位置を設定
                switch (MainDataList.SupportData.Language)
                {
                    // The language code chooses only the X of the camera range label, while Y
                    // stays 13. For example, code "3" gives (374, 13). Codes "2", "5", "6" and "7"
                    // share 364, and any code outside "1"–"7" keeps the designer position (354,
                    // 13), which is the same as code "1".
                    case "1":
                        this.lblNwCameraRange.Location = new Point(354, 13);
                        break;
                    case "2":
                        this.lblNwCameraRange.Location = new Point(364, 13);
                        break;
                    case "3":
                        this.lblNwCameraRange.Location = new Point(374, 13);
                        break;
                    case "4":
                        this.lblNwCameraRange.Location = new Point(370, 13);
                        break;
                    case "5":
                        this.lblNwCameraRange.Location = new Point(364, 13);
                        break;
                    case "6":
                        this.lblNwCameraRange.Location = new Point(364, 13);
                        break;
                    case "7":
                        this.lblNwCameraRange.Location = new Point(364, 13);
                        break;
                }
                this.rbScanMonitoring.Text = LanguageData.DsLblShortRdoScanMonitoring;
                this.rbOptionRelay.Text = LanguageData.DsLblShortRdoOptionRelay;
                this.lblOptRelaySelectTerm.Text = LanguageData.DsLblShortSelectTerm;
                this.btnOptRelayTermSelection.Text = LanguageData.DtlCommonBtnSelTerm;
                this.lblOptRelayOutputTime.Text = LanguageData.DsLblShortOutputTime;
                this.rbOptRelayOutputTimeZero.Text = LanguageData.DsLblShortOutputTimeRdoZero;
                this.rbOptRelayOutputTimeUnitMsec.Text = LanguageData.DsLblShortOutputTimeRdoMsec;
                this.rbOptRelayOutputTimeUnitSec.Text = LanguageData.DsLblShortOutputTimeRdoSec;
                this.lblOptRelayOutputTimeText.Text = LanguageData.DsLblShortOutputTimeText;
                this.lblOptRelayOutputTimeMark.Text = LanguageData.DtlCommonLblReqMark;
                // The range label always receives the millisecond-range string here; nothing in
                // this class changes it when another unit radio button is checked.
                this.lblOptRelayOutputTimeRange.Text = LanguageData.DsLblShortOutputTimeRangeMsec;
                this.lblOptRelaySecureComm.Text = LanguageData.DsLblShortSecureCommunication;
                this.rbOptRelaySecureCommEnable.Text = LanguageData.DsLblShortSecureCommunicationRdoEnable;
                this.rbOptRelaySecureCommDisable.Text = LanguageData.DsLblShortSecureCommunicationRdoDisable;
                this.lblOptRelayKey.Text = LanguageData.DsLblShortOptionRelayKey;
                this.lblOptRelayKeyRange.Text = LanguageData.DtlValidation_24;
                this.lblOptRelayKeyMark.Text = LanguageData.DtlCommonLblReqMark;
                this.lblShortOptionRelayKeyNotes.Text = LanguageData.DsLblShortOptionRelayKeyNotes;
                this.lblLock.Text = LanguageData.DsLblShortLock;
                this.rbLockOn.Text = LanguageData.DtlCmnRdoLock;
                this.rbLockOff.Text = LanguageData.DtlCmnRdoUnlock;

                // 片端「※」ラベルの位置調整
                Int32 iBetween = 3;
                // ｵﾌﾟｼｮﾝﾘﾚｰ出力時間「※」
                Int32 iOptRelayOutputTimeTextLabel1X = lblOptRelayOutputTimeText.Location.X;
                // The label is AutoSize, so after its text and font are set above, its Width
                // reflects the localized text. This placement must therefore come after the text
                // assignments.
                Int32 iOptRelayOutputTimeTextLabel1Y = lblOptRelayOutputTimeText.Location.Y;
                Int32 iOptRelayOutputTimeTextLabel1W = lblOptRelayOutputTimeText.Size.Width;
                // The mark sits iBetween (3) pixels inside the text label's right edge, on the
                // same Y. With the designer values X=45 and Width=114, this gives X = 45 + 114 − 3
                // = 156 at Y = 85.
                this.lblOptRelayOutputTimeMark.Location = new Point(iOptRelayOutputTimeTextLabel1X + iOptRelayOutputTimeTextLabel1W - iBetween, iOptRelayOutputTimeTextLabel1Y);

                // ｵﾌﾟｼｮﾝﾘﾚｰ用ｷｰ「※」
                Int32 iOptRelayKeyLblX = lblOptRelayKey.Location.X;
                // lblOptRelayKey and lblOptRelayKeyMark both belong to plFunctionSelection, so the
                // computed point is in the mark's own parent coordinates.
                Int32 iOptRelayKeyLblY = lblOptRelayKey.Location.Y;
                Int32 iOptRelayKeyLblW = lblOptRelayKey.Size.Width;
                // With the designer values X=259 and Width=91, this gives X = 259 + 91 − 3 = 347
                // at Y = 1001. A longer localized text moves the mark right.
                this.lblOptRelayKeyMark.Location = new Point(iOptRelayKeyLblX + iOptRelayKeyLblW - iBetween, iOptRelayKeyLblY);

                // 区切り線の高さを文字の高さに合わせて変更
                lineShape1.Y1 = lblShortButton.Location.Y + (lblShortButton.Height / 2);
                // Setting Y2 equal to Y1 keeps the line horizontal. With the designer title at
                // Y=20 and Height=19, integer division gives 20 + 9 = 29; the title's height after
                // the font change is what is actually used.
                lineShape1.Y2 = lineShape1.Y1;
            }
            catch (Exception ex)
            {
                // Same reporting as the constructor, with this method's name. Texts and positions
                // set before the failing line stay applied.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }            
            return;
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitializeGrid(ref BaseGrid grid)
        {
            // All header widths and captions are looked up by the same four keys in
            // MainDataList.HeaderStyles and MainDataList.HeaderCaptions, so each key must exist in
            // both.
            try
            {
                // Suspends redraw while the structure is built. The finally block calls EndUpdate
                // on every exit path, including the early return and the rethrow.
                grid.BeginUpdate();

                // The count equals ROWS_FIXED, so the grid holds only the header row (ROW_HEADER
                // 0) and starts with no data rows; rows added later begin at index ROWS_HEADER
                // (1).
                grid.Rows.Count = ROWS_COUNT;
                grid.Rows.Fixed = ROWS_FIXED;
                grid.Rows.Frozen = ROWS_FROZEN;

                // Four columns, none fixed or frozen, so column indexes 0–3 match COL_CONST,
                // COL_TERMINAL_NO, COL_TERMINAL_NAME and COL_TYPE.
                grid.Cols.Count = COLS_COUNT;
                grid.Cols.Fixed = COLS_FIXED;
                grid.Cols.Frozen = COLS_FROZEN;

                // Column names reuse the lookup keys, so other code can find a column by
                // "SBC_CONST" and the like as well as by index.
                grid.Cols[COL_CONST].Name = "SBC_CONST";
                grid.Cols[COL_TERMINAL_NO].Name = "SBC_NO";
                grid.Cols[COL_TERMINAL_NAME].Name = "SBC_NAME";
                grid.Cols[COL_TYPE].Name = "SBC_TYPE";

                // Widths come from configuration, not from the designer, so changing the layout
                // means editing the HeaderStyles entries.
                grid.Cols[COL_CONST].Width = MainDataList.HeaderStyles["SBC_CONST"].Width;
                grid.Cols[COL_TERMINAL_NO].Width = MainDataList.HeaderStyles["SBC_NO"].Width;
                grid.Cols[COL_TERMINAL_NAME].Width = MainDataList.HeaderStyles["SBC_NAME"].Width;
                grid.Cols[COL_TYPE].Width = MainDataList.HeaderStyles["SBC_TYPE"].Width;

                // A named custom style is added to this grid's style collection; below it is
                // applied only to the four header cells.
                grid.Styles.Add(STYLE_UNEDITABLE);

                // The only property this style sets is the back color SSConst.m_TitleGridColor;
                // the font comes from the font setup done earlier.
                grid.Styles[STYLE_UNEDITABLE].BackColor = SSConst.m_TitleGridColor;

                // Each header cell is styled one by one; data rows added later do not get this
                // style unless other code applies it.
                grid.SetCellStyle(ROW_HEADER, COL_CONST, STYLE_UNEDITABLE);
                grid.SetCellStyle(ROW_HEADER, COL_TERMINAL_NO, STYLE_UNEDITABLE);
                grid.SetCellStyle(ROW_HEADER, COL_TERMINAL_NAME, STYLE_UNEDITABLE);
                grid.SetCellStyle(ROW_HEADER, COL_TYPE, STYLE_UNEDITABLE);

                // Each caption is the Code1 field of the HeaderCaptions entry for that column's
                // key.
                grid.SetData(ROW_HEADER, COL_CONST, MainDataList.HeaderCaptions["SBC_CONST"].Code1);
                grid.SetData(ROW_HEADER, COL_TERMINAL_NO, MainDataList.HeaderCaptions["SBC_NO"].Code1);
                grid.SetData(ROW_HEADER, COL_TERMINAL_NAME, MainDataList.HeaderCaptions["SBC_NAME"].Code1);
                grid.SetData(ROW_HEADER, COL_TYPE, MainDataList.HeaderCaptions["SBC_TYPE"].Code1);

                // Fill docking sizes the grid to plOptRelayTermList once the constructor adds it
                // there.
                grid.Dock = DockStyle.Fill;

                // DelayedScroll makes the grid scroll only when the user releases the scroll
                // thumb, not while dragging it.
                grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // Allows both scroll bars, for when the configured column widths or row count
                // exceed the 612x167 panel.
                grid.ScrollBars = ScrollBars.Both;

                // 列の見出しのテキスト配置
                grid.Cols[COL_CONST].TextAlign = TextAlignEnum.LeftCenter;
                // Only the first two columns are left-center aligned; the name and type columns
                // keep the grid's default alignment.
                grid.Cols[COL_TERMINAL_NO].TextAlign = TextAlignEnum.LeftCenter;

                // Leaving from inside try still runs the finally block, so EndUpdate is called
                // before returning.
                return;
            }
            catch (Exception)
            {
                // A plain throw keeps the original stack trace; the constructor's catch then
                // reports the failure and skips adding the grid to its panel.
                throw;
            }
            finally
            {
                // Pairs with BeginUpdate so the grid is never left with redraw suspended.
                grid.EndUpdate();
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true, meaning Dispose was called rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                // Releases the designer container, which holds no components in this class.
                components.Dispose();
            }
            // Control's base disposal also disposes every child in Controls, including the panels
            // and the m_TermListGrid docked inside plOptRelayTermList.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblShortButton = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblInputEssentialItem = new System.Windows.Forms.Label();
            this.lblShortButtonNumber = new System.Windows.Forms.Label();
            this.gpShortButton = new System.Windows.Forms.GroupBox();
            this.lblButtonNameRange = new System.Windows.Forms.Label();
            this.plLock = new System.Windows.Forms.Panel();
            this.rbLockOff = new BaseRadioButton();
            this.rbLockOn = new BaseRadioButton();
            this.lblLock = new System.Windows.Forms.Label();
            this.plFunctionSelection = new System.Windows.Forms.Panel();
            this.plOptRelayOutputTime = new System.Windows.Forms.Panel();
            this.rbOptRelayOutputTimeZero = new BaseRadioButton();
            this.lblOptRelayOutputTimeRange = new System.Windows.Forms.Label();
            this.rbOptRelayOutputTimeUnitMsec = new BaseRadioButton();
            this.txtOptRelayOutputTime = new BaseTextBox();
            this.lblOptRelayOutputTimeMark = new System.Windows.Forms.Label();
            this.rbOptRelayOutputTimeUnitSec = new BaseRadioButton();
            this.lblOptRelayOutputTimeText = new System.Windows.Forms.Label();
            this.lblOptRelayKeyMark = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblShortOptionRelayKeyNotes = new System.Windows.Forms.Label();
            this.lblOptRelayKeyRange = new System.Windows.Forms.Label();
            this.txtOptRelayKey = new BaseTextBox();
            this.btnOptRelayTermSelection = new System.Windows.Forms.Button();
            this.lblOptRelayKey = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOptRelaySecureCommDisable = new BaseRadioButton();
            this.rbOptRelaySecureCommEnable = new BaseRadioButton();
            this.lblOptRelaySecureComm = new System.Windows.Forms.Label();
            this.plAllMessagePaging = new System.Windows.Forms.Panel();
            this.cmbAllMesPagingRingingCount = new BaseComboBox();
            this.lblAllMesPagingFileName = new System.Windows.Forms.Label();
            this.lblAllMesPagingRingingCount = new System.Windows.Forms.Label();
            this.lblAllMesPagingPriority = new System.Windows.Forms.Label();
            this.cmbAllMesPagingFileName = new BaseComboBox();
            this.cmbAllMesPagingPriority = new BaseComboBox();
            this.rbAllMessagePaging = new BaseRadioButton();
            this.plAllPaging = new System.Windows.Forms.Panel();
            this.cmbAllPagingPriority = new BaseComboBox();
            this.lblAllPagingPriority = new System.Windows.Forms.Label();
            this.rbAllPaging = new BaseRadioButton();
            this.lblOptRelayOutputTime = new System.Windows.Forms.Label();
            this.lblOptRelaySelectTerm = new System.Windows.Forms.Label();
            this.plOptRelayTermList = new System.Windows.Forms.Panel();
            this.rbOptionRelay = new BaseRadioButton();
            this.rbScanMonitoring = new BaseRadioButton();
            this.plNwCameraMonitoring = new System.Windows.Forms.Panel();
            this.lblNwCameraRange = new System.Windows.Forms.Label();
            this.btnNwCameraSelection = new System.Windows.Forms.Button();
            this.txtNwCamera = new BaseTextBox();
            this.lblNwCamera = new System.Windows.Forms.Label();
            this.rbNwCameraMonitoring = new BaseRadioButton();
            this.plMonitoring = new System.Windows.Forms.Panel();
            this.lblMonitoringTermNumberRange = new System.Windows.Forms.Label();
            this.btnMonitoringSelection = new System.Windows.Forms.Button();
            this.txtMonitoringTermNumber = new BaseTextBox();
            this.lblMonitoringTermNumber = new System.Windows.Forms.Label();
            this.rbMonitoring = new BaseRadioButton();
            this.plMessagePaging = new System.Windows.Forms.Panel();
            this.lblMesPagingGrpNoRange = new System.Windows.Forms.Label();
            this.cmbMesPagingRingingCount = new BaseComboBox();
            this.lblMesPagingRingingCount = new System.Windows.Forms.Label();
            this.cmbMesPagingFileName = new BaseComboBox();
            this.lblMesPagingFileName = new System.Windows.Forms.Label();
            this.cmbMesPagingPriority = new BaseComboBox();
            this.lblMesPagingPriority = new System.Windows.Forms.Label();
            this.btnMesPagingSelection = new System.Windows.Forms.Button();
            this.txtMesPagingGrpNo = new BaseTextBox();
            this.lblMesPagingGrpNo = new System.Windows.Forms.Label();
            this.rbMessagePaging = new BaseRadioButton();
            this.plGroupPaging = new System.Windows.Forms.Panel();
            this.lblGroupPagingGrpNoRange = new System.Windows.Forms.Label();
            this.cmbGroupPagingPriority = new BaseComboBox();
            this.lblGroupPagingPriority = new System.Windows.Forms.Label();
            this.btnGroupPagingSelection = new System.Windows.Forms.Button();
            this.txtGroupPagingGrpNo = new BaseTextBox();
            this.lblGroupPagingGrpNo = new System.Windows.Forms.Label();
            this.rbGroupPaging = new BaseRadioButton();
            this.plGroupCall = new System.Windows.Forms.Panel();
            this.lblGroupCallGrpNoRange = new System.Windows.Forms.Label();
            this.cmbGroupCallPriority = new BaseComboBox();
            this.lblGroupCallPriority = new System.Windows.Forms.Label();
            this.btnGroupCallSelection = new System.Windows.Forms.Button();
            this.txtGroupCallGrpNo = new BaseTextBox();
            this.lblGroupCallGrpNo = new System.Windows.Forms.Label();
            this.rbGroupCall = new BaseRadioButton();
            this.plIndividualCall = new System.Windows.Forms.Panel();
            this.lblIndCallTermNumberRange = new System.Windows.Forms.Label();
            this.cmbIndCallPriority = new BaseComboBox();
            this.lblIndCallPriority = new System.Windows.Forms.Label();
            this.btnIndCallSelection = new System.Windows.Forms.Button();
            this.txtIndCallTermNumber = new BaseTextBox();
            this.lblIndCallTermNumber = new System.Windows.Forms.Label();
            this.rbIndividualCall = new BaseRadioButton();
            this.rbFunctionNone = new BaseRadioButton();
            this.lblFunctionSelection = new System.Windows.Forms.Label();
            this.txtButtonName = new BaseTextBox();
            this.lblButtonName = new System.Windows.Forms.Label();
            this.cmbShortButtonNumber = new BaseComboBoxNoEdit();
            this.lblFontNotes = new System.Windows.Forms.Label();
            this.gpShortButton.SuspendLayout();
            this.plLock.SuspendLayout();
            this.plFunctionSelection.SuspendLayout();
            this.plOptRelayOutputTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.plAllMessagePaging.SuspendLayout();
            this.plAllPaging.SuspendLayout();
            this.plNwCameraMonitoring.SuspendLayout();
            this.plMonitoring.SuspendLayout();
            this.plMessagePaging.SuspendLayout();
            this.plGroupPaging.SuspendLayout();
            this.plGroupCall.SuspendLayout();
            this.plIndividualCall.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShortButton
            // 
            this.lblShortButton.AutoSize = true;
            this.lblShortButton.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShortButton.ForeColor = System.Drawing.Color.Blue;
            this.lblShortButton.Location = new System.Drawing.Point(24, 20);
            this.lblShortButton.Name = "lblShortButton";
            this.lblShortButton.Size = new System.Drawing.Size(104, 19);
            this.lblShortButton.TabIndex = 2;
            this.lblShortButton.Text = "●短縮ﾎﾞﾀﾝ";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1240;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1240, 1310);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblInputEssentialItem
            // 
            this.lblInputEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblInputEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblInputEssentialItem.Location = new System.Drawing.Point(890, 5);
            this.lblInputEssentialItem.Name = "lblInputEssentialItem";
            this.lblInputEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblInputEssentialItem.TabIndex = 1;
            this.lblInputEssentialItem.Text = "※入力必須項目";
            this.lblInputEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblShortButtonNumber
            // 
            this.lblShortButtonNumber.AutoSize = true;
            this.lblShortButtonNumber.Location = new System.Drawing.Point(72, 54);
            this.lblShortButtonNumber.Name = "lblShortButtonNumber";
            this.lblShortButtonNumber.Size = new System.Drawing.Size(79, 12);
            this.lblShortButtonNumber.TabIndex = 3;
            this.lblShortButtonNumber.Text = "短縮ﾎﾞﾀﾝ番号:";
            // 
            // gpShortButton
            // 
            this.gpShortButton.Controls.Add(this.lblFontNotes);
            this.gpShortButton.Controls.Add(this.lblButtonNameRange);
            this.gpShortButton.Controls.Add(this.plLock);
            this.gpShortButton.Controls.Add(this.lblLock);
            this.gpShortButton.Controls.Add(this.plFunctionSelection);
            this.gpShortButton.Controls.Add(this.lblFunctionSelection);
            this.gpShortButton.Controls.Add(this.txtButtonName);
            this.gpShortButton.Controls.Add(this.lblButtonName);
            this.gpShortButton.Location = new System.Drawing.Point(28, 85);
            this.gpShortButton.Name = "gpShortButton";
            this.gpShortButton.Size = new System.Drawing.Size(1208, 1210);
            this.gpShortButton.TabIndex = 5;
            this.gpShortButton.TabStop = false;
            // 
            // lblButtonNameRange
            // 
            this.lblButtonNameRange.AutoSize = true;
            this.lblButtonNameRange.ForeColor = System.Drawing.Color.Red;
            this.lblButtonNameRange.Location = new System.Drawing.Point(601, 24);
            this.lblButtonNameRange.Name = "lblButtonNameRange";
            this.lblButtonNameRange.Size = new System.Drawing.Size(196, 12);
            this.lblButtonNameRange.TabIndex = 2;
            this.lblButtonNameRange.Text = "全角1-12文字、半角英数ｶﾅ1-24文字";
            // 
            // plLock
            // 
            this.plLock.Controls.Add(this.rbLockOff);
            this.plLock.Controls.Add(this.rbLockOn);
            this.plLock.Location = new System.Drawing.Point(164, 1173);
            this.plLock.Name = "plLock";
            this.plLock.Size = new System.Drawing.Size(304, 30);
            this.plLock.TabIndex = 6;
            // 
            // rbLockOff
            // 
            this.rbLockOff.AutoSize = true;
            this.rbLockOff.BackColor = System.Drawing.Color.Transparent;
            this.rbLockOff.Checked = true;
            this.rbLockOff.KeyName = "";
            this.rbLockOff.Location = new System.Drawing.Point(159, 7);
            this.rbLockOff.Name = "rbLockOff";
            this.rbLockOff.Size = new System.Drawing.Size(71, 16);
            this.rbLockOff.TabIndex = 1;
            this.rbLockOff.TabStop = true;
            this.rbLockOff.Text = "ﾛｯｸしない";
            this.rbLockOff.UseVisualStyleBackColor = false;
            this.rbLockOff.Value = null;
            // 
            // rbLockOn
            // 
            this.rbLockOn.AutoSize = true;
            this.rbLockOn.BackColor = System.Drawing.Color.Transparent;
            this.rbLockOn.KeyName = "";
            this.rbLockOn.Location = new System.Drawing.Point(8, 7);
            this.rbLockOn.Name = "rbLockOn";
            this.rbLockOn.Size = new System.Drawing.Size(61, 16);
            this.rbLockOn.TabIndex = 0;
            this.rbLockOn.Text = "ﾛｯｸする";
            this.rbLockOn.UseVisualStyleBackColor = false;
            this.rbLockOn.Value = null;
            // 
            // lblLock
            // 
            this.lblLock.AutoSize = true;
            this.lblLock.Location = new System.Drawing.Point(48, 1179);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(24, 12);
            this.lblLock.TabIndex = 5;
            this.lblLock.Text = "ﾛｯｸ";
            // 
            // plFunctionSelection
            // 
            this.plFunctionSelection.Controls.Add(this.plOptRelayOutputTime);
            this.plFunctionSelection.Controls.Add(this.lblOptRelayKeyMark);
            this.plFunctionSelection.Controls.Add(this.panel2);
            this.plFunctionSelection.Controls.Add(this.btnOptRelayTermSelection);
            this.plFunctionSelection.Controls.Add(this.lblOptRelayKey);
            this.plFunctionSelection.Controls.Add(this.panel1);
            this.plFunctionSelection.Controls.Add(this.lblOptRelaySecureComm);
            this.plFunctionSelection.Controls.Add(this.plAllMessagePaging);
            this.plFunctionSelection.Controls.Add(this.rbAllMessagePaging);
            this.plFunctionSelection.Controls.Add(this.plAllPaging);
            this.plFunctionSelection.Controls.Add(this.rbAllPaging);
            this.plFunctionSelection.Controls.Add(this.lblOptRelayOutputTime);
            this.plFunctionSelection.Controls.Add(this.lblOptRelaySelectTerm);
            this.plFunctionSelection.Controls.Add(this.plOptRelayTermList);
            this.plFunctionSelection.Controls.Add(this.rbOptionRelay);
            this.plFunctionSelection.Controls.Add(this.rbScanMonitoring);
            this.plFunctionSelection.Controls.Add(this.plNwCameraMonitoring);
            this.plFunctionSelection.Controls.Add(this.rbNwCameraMonitoring);
            this.plFunctionSelection.Controls.Add(this.plMonitoring);
            this.plFunctionSelection.Controls.Add(this.rbMonitoring);
            this.plFunctionSelection.Controls.Add(this.plMessagePaging);
            this.plFunctionSelection.Controls.Add(this.rbMessagePaging);
            this.plFunctionSelection.Controls.Add(this.plGroupPaging);
            this.plFunctionSelection.Controls.Add(this.rbGroupPaging);
            this.plFunctionSelection.Controls.Add(this.plGroupCall);
            this.plFunctionSelection.Controls.Add(this.rbGroupCall);
            this.plFunctionSelection.Controls.Add(this.plIndividualCall);
            this.plFunctionSelection.Controls.Add(this.rbIndividualCall);
            this.plFunctionSelection.Controls.Add(this.rbFunctionNone);
            this.plFunctionSelection.Location = new System.Drawing.Point(164, 87);
            this.plFunctionSelection.Name = "plFunctionSelection";
            this.plFunctionSelection.Size = new System.Drawing.Size(1039, 1087);
            this.plFunctionSelection.TabIndex = 4;
            // 
            // plOptRelayOutputTime
            // 
            this.plOptRelayOutputTime.Controls.Add(this.rbOptRelayOutputTimeZero);
            this.plOptRelayOutputTime.Controls.Add(this.lblOptRelayOutputTimeRange);
            this.plOptRelayOutputTime.Controls.Add(this.rbOptRelayOutputTimeUnitMsec);
            this.plOptRelayOutputTime.Controls.Add(this.txtOptRelayOutputTime);
            this.plOptRelayOutputTime.Controls.Add(this.lblOptRelayOutputTimeMark);
            this.plOptRelayOutputTime.Controls.Add(this.rbOptRelayOutputTimeUnitSec);
            this.plOptRelayOutputTime.Controls.Add(this.lblOptRelayOutputTimeText);
            this.plOptRelayOutputTime.Location = new System.Drawing.Point(400, 846);
            this.plOptRelayOutputTime.Name = "plOptRelayOutputTime";
            this.plOptRelayOutputTime.Size = new System.Drawing.Size(612, 110);
            this.plOptRelayOutputTime.TabIndex = 23;
            // 
            // rbOptRelayOutputTimeZero
            // 
            this.rbOptRelayOutputTimeZero.AutoSize = true;
            this.rbOptRelayOutputTimeZero.BackColor = System.Drawing.Color.Transparent;
            this.rbOptRelayOutputTimeZero.Checked = true;
            this.rbOptRelayOutputTimeZero.KeyName = "";
            this.rbOptRelayOutputTimeZero.Location = new System.Drawing.Point(9, 12);
            this.rbOptRelayOutputTimeZero.Name = "rbOptRelayOutputTimeZero";
            this.rbOptRelayOutputTimeZero.Size = new System.Drawing.Size(73, 16);
            this.rbOptRelayOutputTimeZero.TabIndex = 0;
            this.rbOptRelayOutputTimeZero.TabStop = true;
            this.rbOptRelayOutputTimeZero.Text = "0(manual)";
            this.rbOptRelayOutputTimeZero.UseVisualStyleBackColor = false;
            this.rbOptRelayOutputTimeZero.Value = null;
            // 
            // lblOptRelayOutputTimeRange
            // 
            this.lblOptRelayOutputTimeRange.AutoSize = true;
            this.lblOptRelayOutputTimeRange.ForeColor = System.Drawing.Color.Red;
            this.lblOptRelayOutputTimeRange.Location = new System.Drawing.Point(357, 80);
            this.lblOptRelayOutputTimeRange.Name = "lblOptRelayOutputTimeRange";
            this.lblOptRelayOutputTimeRange.Size = new System.Drawing.Size(161, 24);
            this.lblOptRelayOutputTimeRange.TabIndex = 6;
            this.lblOptRelayOutputTimeRange.Text = "200-2000msec (200msec単位)\r\n3-600sec (1sec単位)";
            // 
            // rbOptRelayOutputTimeUnitMsec
            // 
            this.rbOptRelayOutputTimeUnitMsec.AutoSize = true;
            this.rbOptRelayOutputTimeUnitMsec.BackColor = System.Drawing.Color.Transparent;
            this.rbOptRelayOutputTimeUnitMsec.KeyName = "";
            this.rbOptRelayOutputTimeUnitMsec.Location = new System.Drawing.Point(9, 34);
            this.rbOptRelayOutputTimeUnitMsec.Name = "rbOptRelayOutputTimeUnitMsec";
            this.rbOptRelayOutputTimeUnitMsec.Size = new System.Drawing.Size(141, 16);
            this.rbOptRelayOutputTimeUnitMsec.TabIndex = 1;
            this.rbOptRelayOutputTimeUnitMsec.TabStop = true;
            this.rbOptRelayOutputTimeUnitMsec.Text = "200[msec]-2000[msec]";
            this.rbOptRelayOutputTimeUnitMsec.UseVisualStyleBackColor = false;
            this.rbOptRelayOutputTimeUnitMsec.Value = null;
            // 
            // txtOptRelayOutputTime
            // 
            this.txtOptRelayOutputTime.InputMask = "";
            this.txtOptRelayOutputTime.KeyName = "";
            this.txtOptRelayOutputTime.Location = new System.Drawing.Point(282, 80);
            this.txtOptRelayOutputTime.Name = "txtOptRelayOutputTime";
            this.txtOptRelayOutputTime.Size = new System.Drawing.Size(68, 19);
            this.txtOptRelayOutputTime.TabIndex = 4;
            // 
            // lblOptRelayOutputTimeMark
            // 
            this.lblOptRelayOutputTimeMark.AutoSize = true;
            this.lblOptRelayOutputTimeMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblOptRelayOutputTimeMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOptRelayOutputTimeMark.ForeColor = System.Drawing.Color.Red;
            this.lblOptRelayOutputTimeMark.Location = new System.Drawing.Point(165, 85);
            this.lblOptRelayOutputTimeMark.Name = "lblOptRelayOutputTimeMark";
            this.lblOptRelayOutputTimeMark.Size = new System.Drawing.Size(17, 12);
            this.lblOptRelayOutputTimeMark.TabIndex = 32;
            this.lblOptRelayOutputTimeMark.Text = "※";
            this.lblOptRelayOutputTimeMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbOptRelayOutputTimeUnitSec
            // 
            this.rbOptRelayOutputTimeUnitSec.AutoSize = true;
            this.rbOptRelayOutputTimeUnitSec.BackColor = System.Drawing.Color.Transparent;
            this.rbOptRelayOutputTimeUnitSec.KeyName = "";
            this.rbOptRelayOutputTimeUnitSec.Location = new System.Drawing.Point(9, 56);
            this.rbOptRelayOutputTimeUnitSec.Name = "rbOptRelayOutputTimeUnitSec";
            this.rbOptRelayOutputTimeUnitSec.Size = new System.Drawing.Size(105, 16);
            this.rbOptRelayOutputTimeUnitSec.TabIndex = 2;
            this.rbOptRelayOutputTimeUnitSec.TabStop = true;
            this.rbOptRelayOutputTimeUnitSec.Text = "3[sec]-600[sec]";
            this.rbOptRelayOutputTimeUnitSec.UseVisualStyleBackColor = false;
            this.rbOptRelayOutputTimeUnitSec.Value = null;
            // 
            // lblOptRelayOutputTimeText
            // 
            this.lblOptRelayOutputTimeText.AutoSize = true;
            this.lblOptRelayOutputTimeText.Location = new System.Drawing.Point(45, 85);
            this.lblOptRelayOutputTimeText.Name = "lblOptRelayOutputTimeText";
            this.lblOptRelayOutputTimeText.Size = new System.Drawing.Size(114, 12);
            this.lblOptRelayOutputTimeText.TabIndex = 3;
            this.lblOptRelayOutputTimeText.Text = "出力時間[msec/sec]:";
            // 
            // lblOptRelayKeyMark
            // 
            this.lblOptRelayKeyMark.AutoSize = true;
            this.lblOptRelayKeyMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblOptRelayKeyMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOptRelayKeyMark.ForeColor = System.Drawing.Color.Red;
            this.lblOptRelayKeyMark.Location = new System.Drawing.Point(246, 1001);
            this.lblOptRelayKeyMark.Name = "lblOptRelayKeyMark";
            this.lblOptRelayKeyMark.Size = new System.Drawing.Size(17, 12);
            this.lblOptRelayKeyMark.TabIndex = 26;
            this.lblOptRelayKeyMark.Text = "※";
            this.lblOptRelayKeyMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblShortOptionRelayKeyNotes);
            this.panel2.Controls.Add(this.lblOptRelayKeyRange);
            this.panel2.Controls.Add(this.txtOptRelayKey);
            this.panel2.Location = new System.Drawing.Point(400, 1022);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(612, 59);
            this.panel2.TabIndex = 28;
            // 
            // lblShortOptionRelayKeyNotes
            // 
            this.lblShortOptionRelayKeyNotes.AutoSize = true;
            this.lblShortOptionRelayKeyNotes.ForeColor = System.Drawing.Color.Red;
            this.lblShortOptionRelayKeyNotes.Location = new System.Drawing.Point(191, 25);
            this.lblShortOptionRelayKeyNotes.Name = "lblShortOptionRelayKeyNotes";
            this.lblShortOptionRelayKeyNotes.Size = new System.Drawing.Size(131, 24);
            this.lblShortOptionRelayKeyNotes.TabIndex = 2;
            this.lblShortOptionRelayKeyNotes.Text = "ｾｷｭｱ通信が「有効」のとき\r\n入力必須です。";
            // 
            // lblOptRelayKeyRange
            // 
            this.lblOptRelayKeyRange.AutoSize = true;
            this.lblOptRelayKeyRange.ForeColor = System.Drawing.Color.Red;
            this.lblOptRelayKeyRange.Location = new System.Drawing.Point(191, 8);
            this.lblOptRelayKeyRange.Name = "lblOptRelayKeyRange";
            this.lblOptRelayKeyRange.Size = new System.Drawing.Size(101, 12);
            this.lblOptRelayKeyRange.TabIndex = 1;
            this.lblOptRelayKeyRange.Text = "半角数字1-20文字";
            // 
            // txtOptRelayKey
            // 
            this.txtOptRelayKey.InputMask = "";
            this.txtOptRelayKey.KeyName = "";
            this.txtOptRelayKey.Location = new System.Drawing.Point(9, 5);
            this.txtOptRelayKey.Name = "txtOptRelayKey";
            this.txtOptRelayKey.Size = new System.Drawing.Size(172, 19);
            this.txtOptRelayKey.TabIndex = 0;
            // 
            // btnOptRelayTermSelection
            // 
            this.btnOptRelayTermSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnOptRelayTermSelection.Location = new System.Drawing.Point(400, 631);
            this.btnOptRelayTermSelection.Name = "btnOptRelayTermSelection";
            this.btnOptRelayTermSelection.Size = new System.Drawing.Size(150, 23);
            this.btnOptRelayTermSelection.TabIndex = 20;
            this.btnOptRelayTermSelection.Text = "端末選択";
            this.btnOptRelayTermSelection.UseVisualStyleBackColor = false;
            // 
            // lblOptRelayKey
            // 
            this.lblOptRelayKey.AutoSize = true;
            this.lblOptRelayKey.Location = new System.Drawing.Point(259, 1001);
            this.lblOptRelayKey.Name = "lblOptRelayKey";
            this.lblOptRelayKey.Size = new System.Drawing.Size(91, 12);
            this.lblOptRelayKey.TabIndex = 27;
            this.lblOptRelayKey.Text = "ｵﾌﾟｼｮﾝﾘﾚｰ用ｷｰ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOptRelaySecureCommDisable);
            this.panel1.Controls.Add(this.rbOptRelaySecureCommEnable);
            this.panel1.Location = new System.Drawing.Point(400, 961);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 30);
            this.panel1.TabIndex = 25;
            // 
            // rbOptRelaySecureCommDisable
            // 
            this.rbOptRelaySecureCommDisable.AutoSize = true;
            this.rbOptRelaySecureCommDisable.BackColor = System.Drawing.Color.Transparent;
            this.rbOptRelaySecureCommDisable.KeyName = "";
            this.rbOptRelaySecureCommDisable.Location = new System.Drawing.Point(165, 7);
            this.rbOptRelaySecureCommDisable.Name = "rbOptRelaySecureCommDisable";
            this.rbOptRelaySecureCommDisable.Size = new System.Drawing.Size(47, 16);
            this.rbOptRelaySecureCommDisable.TabIndex = 1;
            this.rbOptRelaySecureCommDisable.TabStop = true;
            this.rbOptRelaySecureCommDisable.Text = "無効";
            this.rbOptRelaySecureCommDisable.UseVisualStyleBackColor = false;
            this.rbOptRelaySecureCommDisable.Value = null;
            // 
            // rbOptRelaySecureCommEnable
            // 
            this.rbOptRelaySecureCommEnable.AutoSize = true;
            this.rbOptRelaySecureCommEnable.BackColor = System.Drawing.Color.Transparent;
            this.rbOptRelaySecureCommEnable.KeyName = "";
            this.rbOptRelaySecureCommEnable.Location = new System.Drawing.Point(9, 7);
            this.rbOptRelaySecureCommEnable.Name = "rbOptRelaySecureCommEnable";
            this.rbOptRelaySecureCommEnable.Size = new System.Drawing.Size(47, 16);
            this.rbOptRelaySecureCommEnable.TabIndex = 0;
            this.rbOptRelaySecureCommEnable.TabStop = true;
            this.rbOptRelaySecureCommEnable.Text = "有効";
            this.rbOptRelaySecureCommEnable.UseVisualStyleBackColor = false;
            this.rbOptRelaySecureCommEnable.Value = null;
            // 
            // lblOptRelaySecureComm
            // 
            this.lblOptRelaySecureComm.AutoSize = true;
            this.lblOptRelaySecureComm.Location = new System.Drawing.Point(259, 961);
            this.lblOptRelaySecureComm.Name = "lblOptRelaySecureComm";
            this.lblOptRelaySecureComm.Size = new System.Drawing.Size(58, 12);
            this.lblOptRelaySecureComm.TabIndex = 24;
            this.lblOptRelaySecureComm.Text = "ｾｷｭｱ通信";
            // 
            // plAllMessagePaging
            // 
            this.plAllMessagePaging.Controls.Add(this.cmbAllMesPagingRingingCount);
            this.plAllMessagePaging.Controls.Add(this.lblAllMesPagingFileName);
            this.plAllMessagePaging.Controls.Add(this.lblAllMesPagingRingingCount);
            this.plAllMessagePaging.Controls.Add(this.lblAllMesPagingPriority);
            this.plAllMessagePaging.Controls.Add(this.cmbAllMesPagingFileName);
            this.plAllMessagePaging.Controls.Add(this.cmbAllMesPagingPriority);
            this.plAllMessagePaging.Location = new System.Drawing.Point(256, 415);
            this.plAllMessagePaging.Name = "plAllMessagePaging";
            this.plAllMessagePaging.Size = new System.Drawing.Size(777, 108);
            this.plAllMessagePaging.TabIndex = 12;
            // 
            // cmbAllMesPagingRingingCount
            // 
            this.cmbAllMesPagingRingingCount.BackColor = System.Drawing.Color.White;
            this.cmbAllMesPagingRingingCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAllMesPagingRingingCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllMesPagingRingingCount.FormattingEnabled = true;
            this.cmbAllMesPagingRingingCount.KeyName = "";
            this.cmbAllMesPagingRingingCount.Location = new System.Drawing.Point(140, 79);
            this.cmbAllMesPagingRingingCount.Name = "cmbAllMesPagingRingingCount";
            this.cmbAllMesPagingRingingCount.Size = new System.Drawing.Size(128, 20);
            this.cmbAllMesPagingRingingCount.TabIndex = 5;
            // 
            // lblAllMesPagingFileName
            // 
            this.lblAllMesPagingFileName.AutoSize = true;
            this.lblAllMesPagingFileName.Location = new System.Drawing.Point(3, 11);
            this.lblAllMesPagingFileName.Name = "lblAllMesPagingFileName";
            this.lblAllMesPagingFileName.Size = new System.Drawing.Size(45, 12);
            this.lblAllMesPagingFileName.TabIndex = 0;
            this.lblAllMesPagingFileName.Text = "ﾌｧｲﾙ名";
            // 
            // lblAllMesPagingRingingCount
            // 
            this.lblAllMesPagingRingingCount.AutoSize = true;
            this.lblAllMesPagingRingingCount.Location = new System.Drawing.Point(3, 64);
            this.lblAllMesPagingRingingCount.Name = "lblAllMesPagingRingingCount";
            this.lblAllMesPagingRingingCount.Size = new System.Drawing.Size(53, 12);
            this.lblAllMesPagingRingingCount.TabIndex = 4;
            this.lblAllMesPagingRingingCount.Text = "鳴動回数";
            // 
            // lblAllMesPagingPriority
            // 
            this.lblAllMesPagingPriority.AutoSize = true;
            this.lblAllMesPagingPriority.Location = new System.Drawing.Point(3, 38);
            this.lblAllMesPagingPriority.Name = "lblAllMesPagingPriority";
            this.lblAllMesPagingPriority.Size = new System.Drawing.Size(41, 12);
            this.lblAllMesPagingPriority.TabIndex = 2;
            this.lblAllMesPagingPriority.Text = "優先度";
            // 
            // cmbAllMesPagingFileName
            // 
            this.cmbAllMesPagingFileName.BackColor = System.Drawing.Color.White;
            this.cmbAllMesPagingFileName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAllMesPagingFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllMesPagingFileName.FormattingEnabled = true;
            this.cmbAllMesPagingFileName.KeyName = "";
            this.cmbAllMesPagingFileName.Location = new System.Drawing.Point(140, 9);
            this.cmbAllMesPagingFileName.Name = "cmbAllMesPagingFileName";
            this.cmbAllMesPagingFileName.Size = new System.Drawing.Size(498, 20);
            this.cmbAllMesPagingFileName.TabIndex = 1;
            // 
            // cmbAllMesPagingPriority
            // 
            this.cmbAllMesPagingPriority.BackColor = System.Drawing.Color.White;
            this.cmbAllMesPagingPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAllMesPagingPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllMesPagingPriority.FormattingEnabled = true;
            this.cmbAllMesPagingPriority.KeyName = "";
            this.cmbAllMesPagingPriority.Location = new System.Drawing.Point(140, 36);
            this.cmbAllMesPagingPriority.Name = "cmbAllMesPagingPriority";
            this.cmbAllMesPagingPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbAllMesPagingPriority.TabIndex = 3;
            // 
            // rbAllMessagePaging
            // 
            this.rbAllMessagePaging.AutoSize = true;
            this.rbAllMessagePaging.BackColor = System.Drawing.Color.Transparent;
            this.rbAllMessagePaging.KeyName = "";
            this.rbAllMessagePaging.Location = new System.Drawing.Point(8, 428);
            this.rbAllMessagePaging.Name = "rbAllMessagePaging";
            this.rbAllMessagePaging.Size = new System.Drawing.Size(129, 16);
            this.rbAllMessagePaging.TabIndex = 11;
            this.rbAllMessagePaging.TabStop = true;
            this.rbAllMessagePaging.Text = "一斉ﾒｯｾｰｼﾞﾍﾟｰｼﾞﾝｸﾞ";
            this.rbAllMessagePaging.UseVisualStyleBackColor = false;
            this.rbAllMessagePaging.Value = null;
            // 
            // plAllPaging
            // 
            this.plAllPaging.Controls.Add(this.cmbAllPagingPriority);
            this.plAllPaging.Controls.Add(this.lblAllPagingPriority);
            this.plAllPaging.Location = new System.Drawing.Point(256, 227);
            this.plAllPaging.Name = "plAllPaging";
            this.plAllPaging.Size = new System.Drawing.Size(777, 41);
            this.plAllPaging.TabIndex = 8;
            // 
            // cmbAllPagingPriority
            // 
            this.cmbAllPagingPriority.BackColor = System.Drawing.Color.White;
            this.cmbAllPagingPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAllPagingPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllPagingPriority.FormattingEnabled = true;
            this.cmbAllPagingPriority.KeyName = "";
            this.cmbAllPagingPriority.Location = new System.Drawing.Point(140, 6);
            this.cmbAllPagingPriority.Name = "cmbAllPagingPriority";
            this.cmbAllPagingPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbAllPagingPriority.TabIndex = 1;
            // 
            // lblAllPagingPriority
            // 
            this.lblAllPagingPriority.AutoSize = true;
            this.lblAllPagingPriority.Location = new System.Drawing.Point(3, 10);
            this.lblAllPagingPriority.Name = "lblAllPagingPriority";
            this.lblAllPagingPriority.Size = new System.Drawing.Size(41, 12);
            this.lblAllPagingPriority.TabIndex = 0;
            this.lblAllPagingPriority.Text = "優先度";
            // 
            // rbAllPaging
            // 
            this.rbAllPaging.AutoSize = true;
            this.rbAllPaging.BackColor = System.Drawing.Color.Transparent;
            this.rbAllPaging.KeyName = "";
            this.rbAllPaging.Location = new System.Drawing.Point(8, 233);
            this.rbAllPaging.Name = "rbAllPaging";
            this.rbAllPaging.Size = new System.Drawing.Size(91, 16);
            this.rbAllPaging.TabIndex = 7;
            this.rbAllPaging.TabStop = true;
            this.rbAllPaging.Text = "一斉ﾍﾟｰｼﾞﾝｸﾞ";
            this.rbAllPaging.UseVisualStyleBackColor = false;
            this.rbAllPaging.Value = null;
            // 
            // lblOptRelayOutputTime
            // 
            this.lblOptRelayOutputTime.AutoSize = true;
            this.lblOptRelayOutputTime.Location = new System.Drawing.Point(259, 836);
            this.lblOptRelayOutputTime.Name = "lblOptRelayOutputTime";
            this.lblOptRelayOutputTime.Size = new System.Drawing.Size(53, 12);
            this.lblOptRelayOutputTime.TabIndex = 22;
            this.lblOptRelayOutputTime.Text = "出力時間";
            // 
            // lblOptRelaySelectTerm
            // 
            this.lblOptRelaySelectTerm.AutoSize = true;
            this.lblOptRelaySelectTerm.Location = new System.Drawing.Point(259, 638);
            this.lblOptRelaySelectTerm.Name = "lblOptRelaySelectTerm";
            this.lblOptRelaySelectTerm.Size = new System.Drawing.Size(53, 12);
            this.lblOptRelaySelectTerm.TabIndex = 19;
            this.lblOptRelaySelectTerm.Text = "端末選択";
            // 
            // plOptRelayTermList
            // 
            this.plOptRelayTermList.Location = new System.Drawing.Point(400, 658);
            this.plOptRelayTermList.Name = "plOptRelayTermList";
            this.plOptRelayTermList.Size = new System.Drawing.Size(612, 167);
            this.plOptRelayTermList.TabIndex = 21;
            // 
            // rbOptionRelay
            // 
            this.rbOptionRelay.AutoSize = true;
            this.rbOptionRelay.BackColor = System.Drawing.Color.Transparent;
            this.rbOptionRelay.KeyName = "";
            this.rbOptionRelay.Location = new System.Drawing.Point(8, 634);
            this.rbOptionRelay.Name = "rbOptionRelay";
            this.rbOptionRelay.Size = new System.Drawing.Size(81, 16);
            this.rbOptionRelay.TabIndex = 18;
            this.rbOptionRelay.Text = "ｵﾌﾟｼｮﾝﾘﾚｰ";
            this.rbOptionRelay.UseVisualStyleBackColor = false;
            this.rbOptionRelay.Value = null;
            // 
            // rbScanMonitoring
            // 
            this.rbScanMonitoring.AutoSize = true;
            this.rbScanMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.rbScanMonitoring.KeyName = "";
            this.rbScanMonitoring.Location = new System.Drawing.Point(8, 609);
            this.rbScanMonitoring.Name = "rbScanMonitoring";
            this.rbScanMonitoring.Size = new System.Drawing.Size(94, 16);
            this.rbScanMonitoring.TabIndex = 17;
            this.rbScanMonitoring.Text = "ｽｷｬﾝﾓﾆﾀﾘﾝｸﾞ";
            this.rbScanMonitoring.UseVisualStyleBackColor = false;
            this.rbScanMonitoring.Value = null;
            // 
            // plNwCameraMonitoring
            // 
            this.plNwCameraMonitoring.Controls.Add(this.lblNwCameraRange);
            this.plNwCameraMonitoring.Controls.Add(this.btnNwCameraSelection);
            this.plNwCameraMonitoring.Controls.Add(this.txtNwCamera);
            this.plNwCameraMonitoring.Controls.Add(this.lblNwCamera);
            this.plNwCameraMonitoring.Location = new System.Drawing.Point(256, 568);
            this.plNwCameraMonitoring.Name = "plNwCameraMonitoring";
            this.plNwCameraMonitoring.Size = new System.Drawing.Size(777, 36);
            this.plNwCameraMonitoring.TabIndex = 16;
            // 
            // lblNwCameraRange
            // 
            this.lblNwCameraRange.AutoSize = true;
            this.lblNwCameraRange.ForeColor = System.Drawing.Color.Red;
            this.lblNwCameraRange.Location = new System.Drawing.Point(354, 13);
            this.lblNwCameraRange.Name = "lblNwCameraRange";
            this.lblNwCameraRange.Size = new System.Drawing.Size(35, 12);
            this.lblNwCameraRange.TabIndex = 3;
            this.lblNwCameraRange.Text = "1-500";
            // 
            // btnNwCameraSelection
            // 
            this.btnNwCameraSelection.AutoSize = true;
            this.btnNwCameraSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnNwCameraSelection.Location = new System.Drawing.Point(194, 9);
            this.btnNwCameraSelection.Name = "btnNwCameraSelection";
            this.btnNwCameraSelection.Size = new System.Drawing.Size(150, 23);
            this.btnNwCameraSelection.TabIndex = 2;
            this.btnNwCameraSelection.Text = "ﾈｯﾄﾜｰｸｶﾒﾗ選択";
            this.btnNwCameraSelection.UseVisualStyleBackColor = false;
            // 
            // txtNwCamera
            // 
            this.txtNwCamera.InputMask = "";
            this.txtNwCamera.KeyName = "";
            this.txtNwCamera.Location = new System.Drawing.Point(140, 10);
            this.txtNwCamera.Name = "txtNwCamera";
            this.txtNwCamera.Size = new System.Drawing.Size(52, 19);
            this.txtNwCamera.TabIndex = 1;
            // 
            // lblNwCamera
            // 
            this.lblNwCamera.AutoSize = true;
            this.lblNwCamera.Location = new System.Drawing.Point(3, 13);
            this.lblNwCamera.Name = "lblNwCamera";
            this.lblNwCamera.Size = new System.Drawing.Size(66, 12);
            this.lblNwCamera.TabIndex = 0;
            this.lblNwCamera.Text = "ﾈｯﾄﾜｰｸｶﾒﾗ";
            // 
            // rbNwCameraMonitoring
            // 
            this.rbNwCameraMonitoring.AutoSize = true;
            this.rbNwCameraMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.rbNwCameraMonitoring.KeyName = "";
            this.rbNwCameraMonitoring.Location = new System.Drawing.Point(8, 579);
            this.rbNwCameraMonitoring.Name = "rbNwCameraMonitoring";
            this.rbNwCameraMonitoring.Size = new System.Drawing.Size(126, 16);
            this.rbNwCameraMonitoring.TabIndex = 15;
            this.rbNwCameraMonitoring.Text = "ﾈｯﾄﾜｰｸｶﾒﾗﾓﾆﾀﾘﾝｸﾞ";
            this.rbNwCameraMonitoring.UseVisualStyleBackColor = false;
            this.rbNwCameraMonitoring.Value = null;
            // 
            // plMonitoring
            // 
            this.plMonitoring.Controls.Add(this.lblMonitoringTermNumberRange);
            this.plMonitoring.Controls.Add(this.btnMonitoringSelection);
            this.plMonitoring.Controls.Add(this.txtMonitoringTermNumber);
            this.plMonitoring.Controls.Add(this.lblMonitoringTermNumber);
            this.plMonitoring.Location = new System.Drawing.Point(256, 527);
            this.plMonitoring.Name = "plMonitoring";
            this.plMonitoring.Size = new System.Drawing.Size(777, 36);
            this.plMonitoring.TabIndex = 14;
            // 
            // lblMonitoringTermNumberRange
            // 
            this.lblMonitoringTermNumberRange.AutoSize = true;
            this.lblMonitoringTermNumberRange.ForeColor = System.Drawing.Color.Red;
            this.lblMonitoringTermNumberRange.Location = new System.Drawing.Point(535, 15);
            this.lblMonitoringTermNumberRange.Name = "lblMonitoringTermNumberRange";
            this.lblMonitoringTermNumberRange.Size = new System.Drawing.Size(101, 12);
            this.lblMonitoringTermNumberRange.TabIndex = 3;
            this.lblMonitoringTermNumberRange.Text = "半角数字3-32文字";
            // 
            // btnMonitoringSelection
            // 
            this.btnMonitoringSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnMonitoringSelection.Location = new System.Drawing.Point(379, 9);
            this.btnMonitoringSelection.Name = "btnMonitoringSelection";
            this.btnMonitoringSelection.Size = new System.Drawing.Size(150, 23);
            this.btnMonitoringSelection.TabIndex = 2;
            this.btnMonitoringSelection.Text = "端末選択";
            this.btnMonitoringSelection.UseVisualStyleBackColor = false;
            // 
            // txtMonitoringTermNumber
            // 
            this.txtMonitoringTermNumber.InputMask = "";
            this.txtMonitoringTermNumber.KeyName = "";
            this.txtMonitoringTermNumber.Location = new System.Drawing.Point(140, 10);
            this.txtMonitoringTermNumber.Name = "txtMonitoringTermNumber";
            this.txtMonitoringTermNumber.Size = new System.Drawing.Size(237, 19);
            this.txtMonitoringTermNumber.TabIndex = 1;
            // 
            // lblMonitoringTermNumber
            // 
            this.lblMonitoringTermNumber.AutoSize = true;
            this.lblMonitoringTermNumber.Location = new System.Drawing.Point(3, 13);
            this.lblMonitoringTermNumber.Name = "lblMonitoringTermNumber";
            this.lblMonitoringTermNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMonitoringTermNumber.TabIndex = 0;
            this.lblMonitoringTermNumber.Text = "端末番号";
            // 
            // rbMonitoring
            // 
            this.rbMonitoring.AutoSize = true;
            this.rbMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.rbMonitoring.KeyName = "";
            this.rbMonitoring.Location = new System.Drawing.Point(8, 538);
            this.rbMonitoring.Name = "rbMonitoring";
            this.rbMonitoring.Size = new System.Drawing.Size(65, 16);
            this.rbMonitoring.TabIndex = 13;
            this.rbMonitoring.Text = "ﾓﾆﾀﾘﾝｸﾞ";
            this.rbMonitoring.UseVisualStyleBackColor = false;
            this.rbMonitoring.Value = null;
            // 
            // plMessagePaging
            // 
            this.plMessagePaging.Controls.Add(this.lblMesPagingGrpNoRange);
            this.plMessagePaging.Controls.Add(this.cmbMesPagingRingingCount);
            this.plMessagePaging.Controls.Add(this.lblMesPagingRingingCount);
            this.plMessagePaging.Controls.Add(this.cmbMesPagingFileName);
            this.plMessagePaging.Controls.Add(this.lblMesPagingFileName);
            this.plMessagePaging.Controls.Add(this.cmbMesPagingPriority);
            this.plMessagePaging.Controls.Add(this.lblMesPagingPriority);
            this.plMessagePaging.Controls.Add(this.btnMesPagingSelection);
            this.plMessagePaging.Controls.Add(this.txtMesPagingGrpNo);
            this.plMessagePaging.Controls.Add(this.lblMesPagingGrpNo);
            this.plMessagePaging.Location = new System.Drawing.Point(256, 274);
            this.plMessagePaging.Name = "plMessagePaging";
            this.plMessagePaging.Size = new System.Drawing.Size(777, 137);
            this.plMessagePaging.TabIndex = 10;
            // 
            // lblMesPagingGrpNoRange
            // 
            this.lblMesPagingGrpNoRange.AutoSize = true;
            this.lblMesPagingGrpNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblMesPagingGrpNoRange.Location = new System.Drawing.Point(354, 14);
            this.lblMesPagingGrpNoRange.Name = "lblMesPagingGrpNoRange";
            this.lblMesPagingGrpNoRange.Size = new System.Drawing.Size(35, 12);
            this.lblMesPagingGrpNoRange.TabIndex = 3;
            this.lblMesPagingGrpNoRange.Text = "01-99";
            // 
            // cmbMesPagingRingingCount
            // 
            this.cmbMesPagingRingingCount.BackColor = System.Drawing.Color.White;
            this.cmbMesPagingRingingCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMesPagingRingingCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesPagingRingingCount.FormattingEnabled = true;
            this.cmbMesPagingRingingCount.KeyName = "";
            this.cmbMesPagingRingingCount.Location = new System.Drawing.Point(140, 109);
            this.cmbMesPagingRingingCount.Name = "cmbMesPagingRingingCount";
            this.cmbMesPagingRingingCount.Size = new System.Drawing.Size(128, 20);
            this.cmbMesPagingRingingCount.TabIndex = 9;
            // 
            // lblMesPagingRingingCount
            // 
            this.lblMesPagingRingingCount.AutoSize = true;
            this.lblMesPagingRingingCount.Location = new System.Drawing.Point(3, 93);
            this.lblMesPagingRingingCount.Name = "lblMesPagingRingingCount";
            this.lblMesPagingRingingCount.Size = new System.Drawing.Size(53, 12);
            this.lblMesPagingRingingCount.TabIndex = 8;
            this.lblMesPagingRingingCount.Text = "鳴動回数";
            // 
            // cmbMesPagingFileName
            // 
            this.cmbMesPagingFileName.BackColor = System.Drawing.Color.White;
            this.cmbMesPagingFileName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMesPagingFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesPagingFileName.FormattingEnabled = true;
            this.cmbMesPagingFileName.KeyName = "";
            this.cmbMesPagingFileName.Location = new System.Drawing.Point(140, 37);
            this.cmbMesPagingFileName.Name = "cmbMesPagingFileName";
            this.cmbMesPagingFileName.Size = new System.Drawing.Size(498, 20);
            this.cmbMesPagingFileName.TabIndex = 5;
            // 
            // lblMesPagingFileName
            // 
            this.lblMesPagingFileName.AutoSize = true;
            this.lblMesPagingFileName.Location = new System.Drawing.Point(3, 41);
            this.lblMesPagingFileName.Name = "lblMesPagingFileName";
            this.lblMesPagingFileName.Size = new System.Drawing.Size(45, 12);
            this.lblMesPagingFileName.TabIndex = 4;
            this.lblMesPagingFileName.Text = "ﾌｧｲﾙ名";
            // 
            // cmbMesPagingPriority
            // 
            this.cmbMesPagingPriority.BackColor = System.Drawing.Color.White;
            this.cmbMesPagingPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMesPagingPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesPagingPriority.FormattingEnabled = true;
            this.cmbMesPagingPriority.KeyName = "";
            this.cmbMesPagingPriority.Location = new System.Drawing.Point(140, 64);
            this.cmbMesPagingPriority.Name = "cmbMesPagingPriority";
            this.cmbMesPagingPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbMesPagingPriority.TabIndex = 7;
            // 
            // lblMesPagingPriority
            // 
            this.lblMesPagingPriority.AutoSize = true;
            this.lblMesPagingPriority.Location = new System.Drawing.Point(3, 67);
            this.lblMesPagingPriority.Name = "lblMesPagingPriority";
            this.lblMesPagingPriority.Size = new System.Drawing.Size(41, 12);
            this.lblMesPagingPriority.TabIndex = 6;
            this.lblMesPagingPriority.Text = "優先度";
            // 
            // btnMesPagingSelection
            // 
            this.btnMesPagingSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnMesPagingSelection.Location = new System.Drawing.Point(193, 10);
            this.btnMesPagingSelection.Name = "btnMesPagingSelection";
            this.btnMesPagingSelection.Size = new System.Drawing.Size(150, 23);
            this.btnMesPagingSelection.TabIndex = 2;
            this.btnMesPagingSelection.Text = "ｸﾞﾙｰﾌﾟ選択";
            this.btnMesPagingSelection.UseVisualStyleBackColor = false;
            // 
            // txtMesPagingGrpNo
            // 
            this.txtMesPagingGrpNo.InputMask = "";
            this.txtMesPagingGrpNo.KeyName = "";
            this.txtMesPagingGrpNo.Location = new System.Drawing.Point(140, 11);
            this.txtMesPagingGrpNo.Name = "txtMesPagingGrpNo";
            this.txtMesPagingGrpNo.Size = new System.Drawing.Size(52, 19);
            this.txtMesPagingGrpNo.TabIndex = 1;
            // 
            // lblMesPagingGrpNo
            // 
            this.lblMesPagingGrpNo.AutoSize = true;
            this.lblMesPagingGrpNo.Location = new System.Drawing.Point(3, 13);
            this.lblMesPagingGrpNo.Name = "lblMesPagingGrpNo";
            this.lblMesPagingGrpNo.Size = new System.Drawing.Size(64, 12);
            this.lblMesPagingGrpNo.TabIndex = 0;
            this.lblMesPagingGrpNo.Text = "ｸﾞﾙｰﾌﾟ番号";
            // 
            // rbMessagePaging
            // 
            this.rbMessagePaging.AutoSize = true;
            this.rbMessagePaging.BackColor = System.Drawing.Color.Transparent;
            this.rbMessagePaging.KeyName = "";
            this.rbMessagePaging.Location = new System.Drawing.Point(8, 288);
            this.rbMessagePaging.Name = "rbMessagePaging";
            this.rbMessagePaging.Size = new System.Drawing.Size(108, 16);
            this.rbMessagePaging.TabIndex = 9;
            this.rbMessagePaging.Text = "ﾒｯｾｰｼﾞﾟﾍﾟｰｼﾞﾝｸﾞ";
            this.rbMessagePaging.UseVisualStyleBackColor = false;
            this.rbMessagePaging.Value = null;
            // 
            // plGroupPaging
            // 
            this.plGroupPaging.Controls.Add(this.lblGroupPagingGrpNoRange);
            this.plGroupPaging.Controls.Add(this.cmbGroupPagingPriority);
            this.plGroupPaging.Controls.Add(this.lblGroupPagingPriority);
            this.plGroupPaging.Controls.Add(this.btnGroupPagingSelection);
            this.plGroupPaging.Controls.Add(this.txtGroupPagingGrpNo);
            this.plGroupPaging.Controls.Add(this.lblGroupPagingGrpNo);
            this.plGroupPaging.Location = new System.Drawing.Point(256, 160);
            this.plGroupPaging.Name = "plGroupPaging";
            this.plGroupPaging.Size = new System.Drawing.Size(777, 62);
            this.plGroupPaging.TabIndex = 6;
            // 
            // lblGroupPagingGrpNoRange
            // 
            this.lblGroupPagingGrpNoRange.AutoSize = true;
            this.lblGroupPagingGrpNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblGroupPagingGrpNoRange.Location = new System.Drawing.Point(354, 12);
            this.lblGroupPagingGrpNoRange.Name = "lblGroupPagingGrpNoRange";
            this.lblGroupPagingGrpNoRange.Size = new System.Drawing.Size(35, 12);
            this.lblGroupPagingGrpNoRange.TabIndex = 3;
            this.lblGroupPagingGrpNoRange.Text = "01-99";
            // 
            // cmbGroupPagingPriority
            // 
            this.cmbGroupPagingPriority.BackColor = System.Drawing.Color.White;
            this.cmbGroupPagingPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroupPagingPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupPagingPriority.FormattingEnabled = true;
            this.cmbGroupPagingPriority.KeyName = "";
            this.cmbGroupPagingPriority.Location = new System.Drawing.Point(140, 36);
            this.cmbGroupPagingPriority.Name = "cmbGroupPagingPriority";
            this.cmbGroupPagingPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbGroupPagingPriority.TabIndex = 5;
            // 
            // lblGroupPagingPriority
            // 
            this.lblGroupPagingPriority.AutoSize = true;
            this.lblGroupPagingPriority.Location = new System.Drawing.Point(3, 41);
            this.lblGroupPagingPriority.Name = "lblGroupPagingPriority";
            this.lblGroupPagingPriority.Size = new System.Drawing.Size(41, 12);
            this.lblGroupPagingPriority.TabIndex = 4;
            this.lblGroupPagingPriority.Text = "優先度";
            // 
            // btnGroupPagingSelection
            // 
            this.btnGroupPagingSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupPagingSelection.Location = new System.Drawing.Point(193, 8);
            this.btnGroupPagingSelection.Name = "btnGroupPagingSelection";
            this.btnGroupPagingSelection.Size = new System.Drawing.Size(150, 23);
            this.btnGroupPagingSelection.TabIndex = 2;
            this.btnGroupPagingSelection.Text = "ｸﾞﾙｰﾌﾟ選択";
            this.btnGroupPagingSelection.UseVisualStyleBackColor = false;
            // 
            // txtGroupPagingGrpNo
            // 
            this.txtGroupPagingGrpNo.InputMask = "";
            this.txtGroupPagingGrpNo.KeyName = "";
            this.txtGroupPagingGrpNo.Location = new System.Drawing.Point(140, 9);
            this.txtGroupPagingGrpNo.Name = "txtGroupPagingGrpNo";
            this.txtGroupPagingGrpNo.Size = new System.Drawing.Size(52, 19);
            this.txtGroupPagingGrpNo.TabIndex = 1;
            // 
            // lblGroupPagingGrpNo
            // 
            this.lblGroupPagingGrpNo.AutoSize = true;
            this.lblGroupPagingGrpNo.Location = new System.Drawing.Point(3, 13);
            this.lblGroupPagingGrpNo.Name = "lblGroupPagingGrpNo";
            this.lblGroupPagingGrpNo.Size = new System.Drawing.Size(64, 12);
            this.lblGroupPagingGrpNo.TabIndex = 0;
            this.lblGroupPagingGrpNo.Text = "ｸﾞﾙｰﾌﾟ番号";
            // 
            // rbGroupPaging
            // 
            this.rbGroupPaging.AutoSize = true;
            this.rbGroupPaging.BackColor = System.Drawing.Color.Transparent;
            this.rbGroupPaging.KeyName = "";
            this.rbGroupPaging.Location = new System.Drawing.Point(8, 171);
            this.rbGroupPaging.Name = "rbGroupPaging";
            this.rbGroupPaging.Size = new System.Drawing.Size(102, 16);
            this.rbGroupPaging.TabIndex = 5;
            this.rbGroupPaging.Text = "ｸﾞﾙｰﾌﾟﾍﾟｰｼﾞﾝｸﾞ";
            this.rbGroupPaging.UseVisualStyleBackColor = false;
            this.rbGroupPaging.Value = null;
            // 
            // plGroupCall
            // 
            this.plGroupCall.Controls.Add(this.lblGroupCallGrpNoRange);
            this.plGroupCall.Controls.Add(this.cmbGroupCallPriority);
            this.plGroupCall.Controls.Add(this.lblGroupCallPriority);
            this.plGroupCall.Controls.Add(this.btnGroupCallSelection);
            this.plGroupCall.Controls.Add(this.txtGroupCallGrpNo);
            this.plGroupCall.Controls.Add(this.lblGroupCallGrpNo);
            this.plGroupCall.Location = new System.Drawing.Point(256, 92);
            this.plGroupCall.Name = "plGroupCall";
            this.plGroupCall.Size = new System.Drawing.Size(778, 62);
            this.plGroupCall.TabIndex = 4;
            // 
            // lblGroupCallGrpNoRange
            // 
            this.lblGroupCallGrpNoRange.AutoSize = true;
            this.lblGroupCallGrpNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblGroupCallGrpNoRange.Location = new System.Drawing.Point(354, 12);
            this.lblGroupCallGrpNoRange.Name = "lblGroupCallGrpNoRange";
            this.lblGroupCallGrpNoRange.Size = new System.Drawing.Size(35, 12);
            this.lblGroupCallGrpNoRange.TabIndex = 3;
            this.lblGroupCallGrpNoRange.Text = "01-99";
            // 
            // cmbGroupCallPriority
            // 
            this.cmbGroupCallPriority.BackColor = System.Drawing.Color.White;
            this.cmbGroupCallPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroupCallPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCallPriority.FormattingEnabled = true;
            this.cmbGroupCallPriority.KeyName = "";
            this.cmbGroupCallPriority.Location = new System.Drawing.Point(140, 36);
            this.cmbGroupCallPriority.Name = "cmbGroupCallPriority";
            this.cmbGroupCallPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbGroupCallPriority.TabIndex = 5;
            // 
            // lblGroupCallPriority
            // 
            this.lblGroupCallPriority.AutoSize = true;
            this.lblGroupCallPriority.Location = new System.Drawing.Point(3, 41);
            this.lblGroupCallPriority.Name = "lblGroupCallPriority";
            this.lblGroupCallPriority.Size = new System.Drawing.Size(41, 12);
            this.lblGroupCallPriority.TabIndex = 4;
            this.lblGroupCallPriority.Text = "優先度";
            // 
            // btnGroupCallSelection
            // 
            this.btnGroupCallSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupCallSelection.Location = new System.Drawing.Point(193, 8);
            this.btnGroupCallSelection.Name = "btnGroupCallSelection";
            this.btnGroupCallSelection.Size = new System.Drawing.Size(150, 23);
            this.btnGroupCallSelection.TabIndex = 2;
            this.btnGroupCallSelection.Text = "ｸﾞﾙｰﾌﾟ選択";
            this.btnGroupCallSelection.UseVisualStyleBackColor = false;
            // 
            // txtGroupCallGrpNo
            // 
            this.txtGroupCallGrpNo.InputMask = "";
            this.txtGroupCallGrpNo.KeyName = "";
            this.txtGroupCallGrpNo.Location = new System.Drawing.Point(140, 9);
            this.txtGroupCallGrpNo.Name = "txtGroupCallGrpNo";
            this.txtGroupCallGrpNo.Size = new System.Drawing.Size(52, 19);
            this.txtGroupCallGrpNo.TabIndex = 1;
            // 
            // lblGroupCallGrpNo
            // 
            this.lblGroupCallGrpNo.AutoSize = true;
            this.lblGroupCallGrpNo.Location = new System.Drawing.Point(3, 13);
            this.lblGroupCallGrpNo.Name = "lblGroupCallGrpNo";
            this.lblGroupCallGrpNo.Size = new System.Drawing.Size(64, 12);
            this.lblGroupCallGrpNo.TabIndex = 0;
            this.lblGroupCallGrpNo.Text = "ｸﾞﾙｰﾌﾟ番号";
            // 
            // rbGroupCall
            // 
            this.rbGroupCall.AutoSize = true;
            this.rbGroupCall.BackColor = System.Drawing.Color.Transparent;
            this.rbGroupCall.KeyName = "";
            this.rbGroupCall.Location = new System.Drawing.Point(8, 103);
            this.rbGroupCall.Name = "rbGroupCall";
            this.rbGroupCall.Size = new System.Drawing.Size(82, 16);
            this.rbGroupCall.TabIndex = 3;
            this.rbGroupCall.Text = "ｸﾞﾙｰﾌﾟ呼出";
            this.rbGroupCall.UseVisualStyleBackColor = false;
            this.rbGroupCall.Value = null;
            // 
            // plIndividualCall
            // 
            this.plIndividualCall.Controls.Add(this.lblIndCallTermNumberRange);
            this.plIndividualCall.Controls.Add(this.cmbIndCallPriority);
            this.plIndividualCall.Controls.Add(this.lblIndCallPriority);
            this.plIndividualCall.Controls.Add(this.btnIndCallSelection);
            this.plIndividualCall.Controls.Add(this.txtIndCallTermNumber);
            this.plIndividualCall.Controls.Add(this.lblIndCallTermNumber);
            this.plIndividualCall.Location = new System.Drawing.Point(256, 24);
            this.plIndividualCall.Name = "plIndividualCall";
            this.plIndividualCall.Size = new System.Drawing.Size(778, 62);
            this.plIndividualCall.TabIndex = 2;
            // 
            // lblIndCallTermNumberRange
            // 
            this.lblIndCallTermNumberRange.AutoSize = true;
            this.lblIndCallTermNumberRange.ForeColor = System.Drawing.Color.Red;
            this.lblIndCallTermNumberRange.Location = new System.Drawing.Point(537, 14);
            this.lblIndCallTermNumberRange.Name = "lblIndCallTermNumberRange";
            this.lblIndCallTermNumberRange.Size = new System.Drawing.Size(101, 12);
            this.lblIndCallTermNumberRange.TabIndex = 3;
            this.lblIndCallTermNumberRange.Text = "半角数字3-32文字";
            // 
            // cmbIndCallPriority
            // 
            this.cmbIndCallPriority.BackColor = System.Drawing.Color.White;
            this.cmbIndCallPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIndCallPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndCallPriority.FormattingEnabled = true;
            this.cmbIndCallPriority.KeyName = "";
            this.cmbIndCallPriority.Location = new System.Drawing.Point(140, 36);
            this.cmbIndCallPriority.Name = "cmbIndCallPriority";
            this.cmbIndCallPriority.Size = new System.Drawing.Size(128, 20);
            this.cmbIndCallPriority.TabIndex = 5;
            // 
            // lblIndCallPriority
            // 
            this.lblIndCallPriority.AutoSize = true;
            this.lblIndCallPriority.Location = new System.Drawing.Point(3, 41);
            this.lblIndCallPriority.Name = "lblIndCallPriority";
            this.lblIndCallPriority.Size = new System.Drawing.Size(41, 12);
            this.lblIndCallPriority.TabIndex = 4;
            this.lblIndCallPriority.Text = "優先度";
            // 
            // btnIndCallSelection
            // 
            this.btnIndCallSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnIndCallSelection.Location = new System.Drawing.Point(381, 8);
            this.btnIndCallSelection.Name = "btnIndCallSelection";
            this.btnIndCallSelection.Size = new System.Drawing.Size(150, 23);
            this.btnIndCallSelection.TabIndex = 2;
            this.btnIndCallSelection.Text = "端末選択";
            this.btnIndCallSelection.UseVisualStyleBackColor = false;
            // 
            // txtIndCallTermNumber
            // 
            this.txtIndCallTermNumber.InputMask = "";
            this.txtIndCallTermNumber.KeyName = "";
            this.txtIndCallTermNumber.Location = new System.Drawing.Point(140, 9);
            this.txtIndCallTermNumber.Name = "txtIndCallTermNumber";
            this.txtIndCallTermNumber.Size = new System.Drawing.Size(240, 19);
            this.txtIndCallTermNumber.TabIndex = 1;
            // 
            // lblIndCallTermNumber
            // 
            this.lblIndCallTermNumber.AutoSize = true;
            this.lblIndCallTermNumber.Location = new System.Drawing.Point(3, 13);
            this.lblIndCallTermNumber.Name = "lblIndCallTermNumber";
            this.lblIndCallTermNumber.Size = new System.Drawing.Size(53, 12);
            this.lblIndCallTermNumber.TabIndex = 0;
            this.lblIndCallTermNumber.Text = "端末番号";
            // 
            // rbIndividualCall
            // 
            this.rbIndividualCall.AutoSize = true;
            this.rbIndividualCall.BackColor = System.Drawing.Color.Transparent;
            this.rbIndividualCall.KeyName = "";
            this.rbIndividualCall.Location = new System.Drawing.Point(8, 35);
            this.rbIndividualCall.Name = "rbIndividualCall";
            this.rbIndividualCall.Size = new System.Drawing.Size(71, 16);
            this.rbIndividualCall.TabIndex = 1;
            this.rbIndividualCall.Text = "個別呼出";
            this.rbIndividualCall.UseVisualStyleBackColor = false;
            this.rbIndividualCall.Value = null;
            // 
            // rbFunctionNone
            // 
            this.rbFunctionNone.AutoSize = true;
            this.rbFunctionNone.BackColor = System.Drawing.Color.Transparent;
            this.rbFunctionNone.Checked = true;
            this.rbFunctionNone.KeyName = "";
            this.rbFunctionNone.Location = new System.Drawing.Point(8, 8);
            this.rbFunctionNone.Name = "rbFunctionNone";
            this.rbFunctionNone.Size = new System.Drawing.Size(66, 16);
            this.rbFunctionNone.TabIndex = 0;
            this.rbFunctionNone.TabStop = true;
            this.rbFunctionNone.Text = "機能なし";
            this.rbFunctionNone.UseVisualStyleBackColor = false;
            this.rbFunctionNone.Value = null;
            // 
            // lblFunctionSelection
            // 
            this.lblFunctionSelection.AutoSize = true;
            this.lblFunctionSelection.Location = new System.Drawing.Point(48, 75);
            this.lblFunctionSelection.Name = "lblFunctionSelection";
            this.lblFunctionSelection.Size = new System.Drawing.Size(53, 12);
            this.lblFunctionSelection.TabIndex = 3;
            this.lblFunctionSelection.Text = "機能選択";
            // 
            // txtButtonName
            // 
            this.txtButtonName.InputMask = "";
            this.txtButtonName.KeyName = "";
            this.txtButtonName.Location = new System.Drawing.Point(372, 19);
            this.txtButtonName.Name = "txtButtonName";
            this.txtButtonName.Size = new System.Drawing.Size(215, 19);
            this.txtButtonName.TabIndex = 1;
            // 
            // lblButtonName
            // 
            this.lblButtonName.AutoSize = true;
            this.lblButtonName.Location = new System.Drawing.Point(48, 22);
            this.lblButtonName.Name = "lblButtonName";
            this.lblButtonName.Size = new System.Drawing.Size(53, 12);
            this.lblButtonName.TabIndex = 0;
            this.lblButtonName.Text = "ﾎﾞﾀﾝ名称";
            // 
            // cmbShortButtonNumber
            // 
            this.cmbShortButtonNumber.BackColor = System.Drawing.Color.White;
            this.cmbShortButtonNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShortButtonNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortButtonNumber.FormattingEnabled = true;
            this.cmbShortButtonNumber.KeyName = "";
            this.cmbShortButtonNumber.Location = new System.Drawing.Point(400, 51);
            this.cmbShortButtonNumber.Name = "cmbShortButtonNumber";
            this.cmbShortButtonNumber.Size = new System.Drawing.Size(192, 20);
            this.cmbShortButtonNumber.TabIndex = 4;
            this.cmbShortButtonNumber.DropDownHeight = 106;
            // 
            // lblFontNotes
            // 
            this.lblFontNotes.AutoSize = true;
            this.lblFontNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFontNotes.Location = new System.Drawing.Point(601, 46);
            this.lblFontNotes.Name = "lblFontNotes";
            this.lblFontNotes.Size = new System.Drawing.Size(427, 12);
            this.lblFontNotes.TabIndex = 265;
            this.lblFontNotes.Text = "ﾌｫﾝﾄの制約により、入力した文字がIX-MV7-*上では正しく表示されない場合があります。";
            // 
            // ShortButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.gpShortButton);
            this.Controls.Add(this.cmbShortButtonNumber);
            this.Controls.Add(this.lblShortButtonNumber);
            this.Controls.Add(this.lblInputEssentialItem);
            this.Controls.Add(this.lblShortButton);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "ShortButton";
            this.Size = new System.Drawing.Size(1240, 1310);
            this.gpShortButton.ResumeLayout(false);
            this.gpShortButton.PerformLayout();
            this.plLock.ResumeLayout(false);
            this.plLock.PerformLayout();
            this.plFunctionSelection.ResumeLayout(false);
            this.plFunctionSelection.PerformLayout();
            this.plOptRelayOutputTime.ResumeLayout(false);
            this.plOptRelayOutputTime.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.plAllMessagePaging.ResumeLayout(false);
            this.plAllMessagePaging.PerformLayout();
            this.plAllPaging.ResumeLayout(false);
            this.plAllPaging.PerformLayout();
            this.plNwCameraMonitoring.ResumeLayout(false);
            this.plNwCameraMonitoring.PerformLayout();
            this.plMonitoring.ResumeLayout(false);
            this.plMonitoring.PerformLayout();
            this.plMessagePaging.ResumeLayout(false);
            this.plMessagePaging.PerformLayout();
            this.plGroupPaging.ResumeLayout(false);
            this.plGroupPaging.PerformLayout();
            this.plGroupCall.ResumeLayout(false);
            this.plGroupCall.PerformLayout();
            this.plIndividualCall.ResumeLayout(false);
            this.plIndividualCall.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
