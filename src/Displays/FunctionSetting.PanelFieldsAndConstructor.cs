/*
 * Declares the feature setting panels and configuration key-name tables of the FunctionSetting
 * display, and builds the display in its constructor. The constructor adds fifteen panel controls
 * and stacks them top to bottom under the title label. It then runs one initializer per feature,
 * sets up grid context menus and attaches event handlers from the rest of the class to the panels'
 * grids, buttons, combo boxes and check boxes. Last, it applies language-dependent text. The panel
 * fields and the key lists are shared state that those handlers and initializers read through the
 * class's other partial members.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using System.Drawing;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : ChildDisplay
    {
        #region 変数
        #region 電気錠
        /// <summary>
        /// Each panel is created by its field initializer, so it exists before the constructor body
        /// runs and can be positioned and bound there; the order of the fields below matches the
        /// TabIndex, Controls.Add and layout order in the constructor.
        /// </summary>
        private SupportTool.Controls.ElectricLock m_Elect = new SupportTool.Controls.ElectricLock();
        #endregion
        #region ネットワークカメラ連携
        private SupportTool.Controls.NetWorkCameraLink m_Camera = new SupportTool.Controls.NetWorkCameraLink();
        #endregion
        #region ページング
        private SupportTool.Controls.SettingPage m_Page = new SupportTool.Controls.SettingPage();
        #endregion
        #region トイレコール
        private SupportTool.Controls.ToiletCall m_Toilet = new SupportTool.Controls.ToiletCall();
        #endregion
        #region メール
        private SupportTool.Controls.Mail m_Mail = new SupportTool.Controls.Mail();
        #endregion
        #region CGI
        private SupportTool.Controls.CGI m_CGI = new SupportTool.Controls.CGI();
        #endregion
        #region SIF
        private SupportTool.Controls.SIF m_SIF = new SupportTool.Controls.SIF();
        #endregion
        #region 録音設定
        private SupportTool.Controls.RecordingSetting m_Recording = new SupportTool.Controls.RecordingSetting();
        #endregion
        #region 位置発信
        private SupportTool.Controls.LocationMessage m_Location = new SupportTool.Controls.LocationMessage();
        #endregion
        #region チャイム通知
        /// <summary>
        /// Unlike the other panels, the chime panel is public, so code outside the class can reach
        /// its controls directly.
        /// </summary>
        public SupportTool.Controls.Chime m_Chime = new SupportTool.Controls.Chime();
        #endregion
        #region CSR作成
        private SupportTool.Controls.SignatureRequest m_CSR = new SupportTool.Controls.SignatureRequest();
        #endregion
        #region サーバ証明書
        private SupportTool.Controls.HTTPS m_HTTPS = new SupportTool.Controls.HTTPS();
        #endregion
        #region 802.1X認証
        private SupportTool.Controls.IEEE8021X m_IEEE8021X = new SupportTool.Controls.IEEE8021X();
        #endregion
        #region 画面方式
        private SupportTool.Controls.ScreenMode m_ScreenMode = new SupportTool.Controls.ScreenMode();
        #endregion
        #region トイレリンク
        private SupportTool.Controls.ToiletLinkSetting m_ToiletLink = new SupportTool.Controls.ToiletLinkSetting();
        #endregion
        #region トイレコール-開始終了お知らせ確認
        /// <summary>
        /// Starts empty; the constructor's foreach over this list binds click handlers only to the
        /// entries present at that moment.
        /// </summary>
        private List<ToiletCallNoticeSettingControls> m_ToiletCallNoticeSettingControls = new List<ToiletCallNoticeSettingControls>();
        #endregion
        #region SIF-送信トリガー
        /// <summary>
        /// Starts empty from its initializer; it holds per-row control groups of type
        /// SifTransSettingControls.
        /// </summary>
        private List<SifTransSettingControls> m_SifTransSettingControls = new List<SifTransSettingControls>();
        /// <summary>
        /// Sized by SIF_TIMEUNIT_NUM, so every slot starts null until something assigns it.
        /// </summary>
        private string[] m_SifSendInterval = new string[SIF_TIMEUNIT_NUM];//送信間隔 [0]:、[1]:
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        private List<string> m_SifProgramTypeList = new List<string>();//SIFの番組表示アイテムを格納する。
        #endregion
        #region チャイム通知-カレンダー指定
        /// <summary>
        /// DateTime.Today is evaluated once, when the instance is created, so the default is the
        /// creation date with a zero time part; nothing in the constructor refreshes it later.
        /// </summary>
        private DateTime m_ChimeCalendarDate = DateTime.Today;//「機能設定」-「チャイム通知」のスケジュールの「カレンダー指定」。デフォルト本日
        /// <summary>
        /// Starts empty; holds ChimeScheduleData entries for the individual chime schedule.
        /// </summary>
        private List<ChimeScheduleData> m_ChimeIndividualScheduleData = new List<ChimeScheduleData>();
        #endregion

        #region 共通
        /// <summary>
        /// Three separate maps from a string key to a TextBox, split into name, IPv4 and IPv6
        /// groups; all start empty.
        /// </summary>
        private Dictionary<string, TextBox> m_tBoxName = new Dictionary<string, TextBox>();
        private Dictionary<string, TextBox> m_tBoxIpv4 = new Dictionary<string, TextBox>();
        private Dictionary<string, TextBox> m_tBoxIpv6 = new Dictionary<string, TextBox>();
        /// <summary>
        /// Kept as text, not as a number, and starts at "1" rather than empty.
        /// </summary>
        private string m_cmbContactInputNumber = "1";
        #endregion

        #endregion

        #region キー名群
        #region 共通番号
        /// <summary>
        /// These identifiers start as empty strings, so code that reads them before they are
        /// assigned sees string.Empty, not null.
        /// </summary>
        private string m_DeviceType = string.Empty;
        private string m_DeviceTypeName = string.Empty;
        private string m_ReleaseType = string.Empty;
        private string m_AssociationKey = string.Empty;
        private string strIpVersion = string.Empty;
        #endregion

        #region テーブル名(任意でできるように)
        #region トイレコール-ディスプレイセット
        /// <summary>
        /// Holds one InputNumberKeyName built from nine keys under SET1: an output number, an IPv4
        /// key and an IPv6 key for each of slots 01, 02 and 03, passed in that repeating order.
        /// </summary>
        private InputNumberKeyName[] m_InputNumberKeyNameList = new InputNumberKeyName[]
        {
            new InputNumberKeyName(//1つ目のセルキー名群
                                  "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01",//出力番号_1
                                  "FU_TOILET_DISPLAY_SET1_IPV4_01",//IP(IPv4)_1
                                  "FU_TOILET_DISPLAY_SET1_IPV6_01",//IP(IPv6)_1
                                  "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02",//出力番号_2
                                  "FU_TOILET_DISPLAY_SET1_IPV4_02",//IP(IPv4)_2
                                  "FU_TOILET_DISPLAY_SET1_IPV6_02",//IP(IPv6)_2
                                  "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03",//出力番号_3
                                  "FU_TOILET_DISPLAY_SET1_IPV4_03",//IP(IPv4)_3
                                  "FU_TOILET_DISPLAY_SET1_IPV6_03"),//IP(IPv6)_3
        };
        #endregion

        #region トイレコール-開始終了お知らせ確認
        /// <summary>
        /// Four entries, one each for INPUT1 to INPUT4, so array index i holds the keys of input
        /// i+1; for example index 2 holds the INPUT3 keys. Each entry takes twenty keys, an IPv4
        /// and IPv6 pair for destinations 01 to 10, passed in alternating order.
        /// </summary>
        private ContactInputNumberKeyName[] m_ContactInputNumberKeyNameList = new ContactInputNumberKeyName[]
        {
            new ContactInputNumberKeyName(//1つ目のセルキー名群
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_01",//発信先IPv4_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_01",// 発信先IPv6_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_02",//発信先IPv4_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_02",//発信先IPv6_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_03",//発信先IPv4_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_03",//発信先IPv6_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_04",//発信先IPv4_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_04",//発信先IPv6_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_05",//発信先IPv4_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_05",//発信先IPv6_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_06",//発信先IPv4_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_06",//発信先IPv6_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_07",//発信先IPv4_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_07",//発信先IPv6_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_08",//発信先IPv4_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_08",//発信先IPv6_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_09",//発信先IPv4_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_09",//発信先IPv6_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV4_10",//発信先IPv4_MACアドレス_10
                                        "FU_TOILET_CONTACT_INPUT1_SET_IPV6_10"),//発信先IPv6_MACアドレス_10


            new ContactInputNumberKeyName(//2つ目のセルキー名群
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_01",//発信先IPv4_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_01",// 発信先IPv6_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_02",//発信先IPv4_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_02",//発信先IPv6_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_03",//発信先IPv4_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_03",//発信先IPv6_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_04",//発信先IPv4_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_04",//発信先IPv6_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_05",//発信先IPv4_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_05",//発信先IPv6_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_06",//発信先IPv4_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_06",//発信先IPv6_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_07",//発信先IPv4_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_07",//発信先IPv6_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_08",//発信先IPv4_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_08",//発信先IPv6_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_09",//発信先IPv4_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_09",//発信先IPv6_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV4_10",//発信先IPv4_MACアドレス_10
                                        "FU_TOILET_CONTACT_INPUT2_SET_IPV6_10"),//発信先IPv6_MACアドレス_10

            new ContactInputNumberKeyName(//3つ目のセルキー名群
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_01",//発信先IPv4_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_01",// 発信先IPv6_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_02",//発信先IPv4_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_02",//発信先IPv6_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_03",//発信先IPv4_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_03",//発信先IPv6_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_04",//発信先IPv4_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_04",//発信先IPv6_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_05",//発信先IPv4_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_05",//発信先IPv6_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_06",//発信先IPv4_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_06",//発信先IPv6_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_07",//発信先IPv4_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_07",//発信先IPv6_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_08",//発信先IPv4_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_08",//発信先IPv6_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_09",//発信先IPv4_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_09",//発信先IPv6_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV4_10",//発信先IPv4_MACアドレス_10
                                        "FU_TOILET_CONTACT_INPUT3_SET_IPV6_10"),//発信先IPv6_MACアドレス_10

            new ContactInputNumberKeyName(//4つ目のセルキー名群
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_01",//発信先IPv4_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_01",// 発信先IPv6_MACアドレス_1
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_02",//発信先IPv4_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_02",//発信先IPv6_MACアドレス_2
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_03",//発信先IPv4_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_03",//発信先IPv6_MACアドレス_3
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_04",//発信先IPv4_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_04",//発信先IPv6_MACアドレス_4
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_05",//発信先IPv4_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_05",//発信先IPv6_MACアドレス_5
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_06",//発信先IPv4_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_06",//発信先IPv6_MACアドレス_6
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_07",//発信先IPv4_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_07",//発信先IPv6_MACアドレス_7
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_08",//発信先IPv4_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_08",//発信先IPv6_MACアドレス_8
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_09",//発信先IPv4_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_09",//発信先IPv6_MACアドレス_9
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV4_10",//発信先IPv4_MACアドレス_10
                                        "FU_TOILET_CONTACT_INPUT4_SET_IPV6_10")//発信先IPv6_MACアドレス_10
        };
        #endregion

        #region メール
        /// <summary>
        /// The seventeen mail trigger keys, kept in list order; inserting or reordering an entry
        /// shifts the index of every later key.
        /// </summary>
        private List<string> m_MailTriggerKeyNameList = new List<string>()
        {
            "FU_NORMAL_CALL",//呼出_、
            "FU_NORMAL_CALL_RECEIVE",//呼出受信_、
            "FU_PRIOR_CALL",//優先呼出_、
            "FU_PRIOR_CALL_RECEIVE",//優先呼出受信_、
            "FU_URGENT_CALL",//緊急呼出_、
            "FU_URGENT_CALL_RECEIVE",//緊急呼出受信_、
            "FU_UNLOCK_STATE_NOTIFY",//解錠状態通知_、
            "FU_CALL_FAIL",//呼出失敗_、
            "FU_RESTORED_NOTIFY",//回復通知_、
            "FU_DATALINK_ERROR",//NASデータリンク_、
            "FU_DEVICE_RESTART",//装置再起動_、
            "FU_SD_ERROR",//SDカード異常_、
            "FU_REC_FULL",//録音データフル_、
            "FU_LINE_SUPERVISION_NORMAL",//回線監視正常_、
            "FU_LINE_SUPERVISION_ABNORMAL",//回線監視異常_、
            "FU_TROUBLE_SUPERVISION_NORMAL",//機器監視正常_、
            "FU_TROUBLE_SUPERVISION_ABNORMAL",//機器監視異常_、
        };

        /// <summary>
        /// Maps a string key to a list of strings; starts empty.
        /// </summary>
        private Dictionary<string, List<string>> m_MailTriggerKeyNameDic = new Dictionary<string, List<string>>();
        #endregion

        #region SIF
        /// <summary>
        /// The forty-four SIF send trigger keys, kept in list order; as with the mail list,
        /// inserting or reordering an entry shifts the index of every key after it.
        /// </summary>
        private List<string> m_SifTriggerKeyNameList = new List<string>()
        {
            "FU_SIF_CALL_START",//呼出開始_、
            "FU_SIF_TALK_START",//通話開始_、
            "FU_SIF_UNLOCK_OPERATION",//解錠操作_、
            "FU_SIF_TALK_END",//通話終了_、
            "FU_SIF_CONTACT_CHANGE",//内線変更_、
            "FU_SIF_DATALINK_ERROR",//NASデータリンクエラー_、
            "FU_SIF_PAGING_SEND_START",//放送開始_、
            "FU_SIF_PAGING_SEND_END",//放送終了_、
            "FU_SIF_TRANSFER_START",//転送途中__、
                                    //「転送途中」は、転送元からの場合は通話開始直後、転送先からの場合は通話終話直前にて送信する。
            "FU_SIF_TRANSFER_END",//転送完了_、
            "FU_SIF_PERIODIC_SEND",//定期送信_、
            "FU_SIF_INITIALIZATION",//初期化_、
            "FU_SIF_CALL_END",//呼出終了_、
            "FU_SIF_CALL_RECEIVE_START",//呼出受付開始_、
            "FU_SIF_CALL_RECEIVE_END",//呼出受付終了_、
            "FU_SIF_CALL_RECOVERY",//重要情報受信_、
            "FU_SIF_CALL_CHANGE",//優先度変更_、
            "FU_SIF_CALL_FAIL",//呼出け失敗_、
            "FU_SIF_RECEIVE_TRANSFER",//受付転送（途中）_、
                                      // -通話開始時   「呼出」発信
                                      // -通話終話時   「終了」発信
            "FU_SIF_RESERVE_RECEIVE_START",//予約開始_、
            "FU_SIF_RESERVE_RECEIVE_END",//予約終了_、
            "FU_SIF_PAGING_RECEIVE_START",//放送受付開始_、
            "FU_SIF_PAGING_RECEIVE_END",//放送受付終了_、
            "FU_SIF_PAGING_FAIL",//放送失敗_、
            "FU_SIF_MONITORING_START",//モニタ開始_、
            "FU_SIF_MONITORING_END",//モニタ終了_、
            "FU_SIF_MONITORING_FAIL",//モニタ失敗_、
                                     // 親も、子もどっちも
            "FU_SIF_MONITORING_RECEIVE_START",//モニタ受付開始_、
            "FU_SIF_MONITORING_RECEIVE_END",//モニタ受付終了_、
            "FU_SIF_REPLY_OPERATION",//応答操作_、
            "FU_SIF_PRIVACY_START",//プライバシー開始_、
            "FU_SIF_PRIVACY_END",//プライバシー解除_、
            "FU_SIF_TENKEY_INPUT",//テンキー入力_、
            "FU_SIF_REDUCTION_BTN_OPERATION",//減光/2段押し操作_、
            "FU_SIF_REC_START",//録音開始_、
            "FU_SIF_REC_END",//録音終了_、
            "FU_SIF_REC_FULL",//録音データフル_、
            "FU_SIF_LINE_SUPERVISION_NORMAL",//回線監視正常_、
            "FU_SIF_LINE_SUPERVISION_ABNORMAL",//回線監視異常_、
            "FU_SIF_TROUBLE_SUPERVISION_NORMAL",//機器監視正常_、
            "FU_SIF_TROUBLE_SUPERVISION_ABNORMAL",//機器監視異常_、
            "FU_SIF_SD_ERROR",//SDカード異常_、
            "FU_SIF_SIP_REGISTER_ERROR",//SIP登録異常_、
            "FU_SIF_IPCAMERA_EVENT"//IPカメライベント
        };

        /// <summary>
        /// Same shape as the mail dictionary, string to list of strings, and also starts empty.
        /// </summary>
        private Dictionary<string, List<string>> m_SifTriggerKeyNameDic = new Dictionary<string, List<string>>();
        #endregion

        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Builds the display in a fixed order: designer controls, panel placement, per-feature
        /// initialization, context menus, event binding, then localized text.
        /// </summary>
        public FunctionSetting(string tstrMidNode)
        {
            // Any exception is reported through SSCommon.MessageError and then rethrown, so a
            // failed construction still reaches the caller.
            try
            {
                // For a constructor, MethodBase.GetCurrentMethod().Name returns ".ctor", so the
                // START and END log lines carry that name.
                SSCommon.WriteLog("Debug::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START" + ":");
                // Must come first, because the steps below read designer-created controls such as
                // lblTitle.
                this.InitializeComponent();
                InitializeFontAndLabelText();
                // Clears this shared SSCommon flag before any handler is attached by the steps
                // below.
                SSCommon.g_CheckClick = false;

                // Tab indexes 0 to 14 follow the same order as the vertical stacking below, so Tab
                // moves through the panels from top to bottom.
                m_Elect.TabIndex = 0;
                m_Camera.TabIndex = 1;
                m_Page.TabIndex = 2;
                m_Toilet.TabIndex = 3;
                m_Mail.TabIndex = 4;
                m_CGI.TabIndex = 5;
                m_SIF.TabIndex = 6;
                m_Recording.TabIndex = 7;
                m_Location.TabIndex = 8;
                m_Chime.TabIndex = 9;
                m_CSR.TabIndex = 10;
                m_HTTPS.TabIndex = 11;
                m_IEEE8021X.TabIndex = 12;
                m_ScreenMode.TabIndex = 13;
                m_ToiletLink.TabIndex = 14;
                // All fifteen panels are added before layout, initialization and binding, so every
                // later step works on controls that already belong to this display.
                this.Controls.Add(m_Elect);
                this.Controls.Add(m_Camera);
                this.Controls.Add(m_Page);
                this.Controls.Add(m_Toilet);
                this.Controls.Add(m_Mail);
                this.Controls.Add(m_CGI);
                this.Controls.Add(m_SIF);
                this.Controls.Add(m_Recording);
                this.Controls.Add(m_Location);
                this.Controls.Add(m_Chime);
                this.Controls.Add(m_CSR);
                this.Controls.Add(m_HTTPS);
                this.Controls.Add(m_IEEE8021X);
                this.Controls.Add(m_ScreenMode);
                this.Controls.Add(m_ToiletLink);

                // サイズの計算
                this.lblTitle.Dock = DockStyle.Top;
                // Each panel sits at X = 4, with its Y equal to the previous panel's Y plus that
                // panel's height. For example, a 20-pixel title and a 100-pixel m_Elect put
                // m_Camera at Y = 120. Docking lblTitle to the top first fixes where the first
                // panel starts.
                this.m_Elect.Location = new System.Drawing.Point(4, this.lblTitle.Height); // 電気錠
                // Positions are computed once, from the heights the panels have at this point; the
                // Initialize calls below run afterwards, and this code does not recompute the
                // layout for any later height change.
                this.m_Camera.Location = new System.Drawing.Point(4, this.m_Elect.Location.Y + this.m_Elect.Height); // ネットワークカメラ
                this.m_Page.Location = new System.Drawing.Point(4, this.m_Camera.Location.Y + this.m_Camera.Height); // ページング
                this.m_Toilet.Location = new System.Drawing.Point(4, this.m_Page.Location.Y + this.m_Page.Height); // トイレコール
                this.m_Mail.Location = new System.Drawing.Point(4, this.m_Toilet.Location.Y + this.m_Toilet.Height); // メール
                this.m_CGI.Location = new System.Drawing.Point(4, this.m_Mail.Location.Y + this.m_Mail.Height); // CGI
                this.m_SIF.Location = new System.Drawing.Point(4, this.m_CGI.Location.Y + this.m_CGI.Height); // SIF
                this.m_Recording.Location = new System.Drawing.Point(4, this.m_SIF.Location.Y + this.m_SIF.Height); // 録音設定
                this.m_Location.Location = new System.Drawing.Point(4, this.m_Recording.Location.Y + this.m_Recording.Height); // 位置発信
                this.m_Chime.Location = new System.Drawing.Point(4, this.m_Location.Location.Y + this.m_Location.Height); // チャイム通知
                this.m_CSR.Location = new System.Drawing.Point(4, this.m_Chime.Location.Y + this.m_Chime.Height); // CSR
                this.m_HTTPS.Location = new System.Drawing.Point(4, this.m_CSR.Location.Y + this.m_CSR.Height); // HTTPS
                this.m_IEEE8021X.Location = new System.Drawing.Point(4, this.m_HTTPS.Location.Y + this.m_HTTPS.Height); // IEEE8021X
                this.m_ScreenMode.Location = new System.Drawing.Point(4, this.m_IEEE8021X.Location.Y + this.m_IEEE8021X.Height); // 画面方式
                this.m_ToiletLink.Location = new System.Drawing.Point(4, this.m_ScreenMode.Location.Y + this.m_ScreenMode.Height); // トイレリンク

                // Only the width is taken from the mail panel; the current height is kept.
                this.Size = new System.Drawing.Size(m_Mail.Size.Width, this.Height);

                #region 各機能初期化呼び出し
                // The per-feature initializers run in the same order as the panels, after layout
                // and before any handler is bound, so they run without the handlers this
                // constructor attaches below.
                InitializeElect();//電気錠
                InitializeCamera();//ネットワークカメラ
                InitializePaging();//ページング
                InitializeToiletCall();//トイレコール
                InitializeMail();//メール
                InitializeCgi();//CGI
                InitializeSif();//SIF
                InitializeRecording();//録音設定
                InitializeLocation();//位置発信
                InitializeChime();//チャイム通知
                InitializeCSR();//CSR
                InitializeHTTPS();//HTTPS
                InitializeIEEE8021X();//IEEE8021X
                InitializeScreenMode();//画面方式
                InitializeToiletLink();//トイレリンク
                // Runs after every per-feature initializer above.
                ClearTerminalData();//各機能毎の端末情報エリア削除
                #endregion

                #region コンテキストメニュー
                //電気錠
                Elect_m_Grid_InitializeContextMenu();

                //ネットワークカメラ
                m_Camera.gdProfile.TerminalData_InitializeContextMenu(); //プロファイル
                // The context menu setup runs before the bindings below, which read each grid's
                // ContextMenuStrip to attach Opening handlers. If a strip were null there, a
                // NullReferenceException would be thrown, logged by the catch block and rethrown.
                Camera_gdEvent_InitializeContextMenu();                  //イベント

                //録音ファイル登録
                m_Recording.gdWeeklySchedule.TerminalData_InitializeContextMenu();

                //チャイム通知
                Chime_gdWeeklySchedule_InitializeContextMenu();

                #endregion

                #region バインド

                //電気錠
                m_Elect.m_Grid.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                // The electric-lock grid gets its own ValidateEdit, AfterEdit, KeyDownEdit and
                // SetupEditor handlers. Only the BeforeMouseDown handler is shared with other
                // grids.
                m_Elect.m_Grid.ValidateEdit += new ValidateEditEventHandler(Elect_m_Grid_ValidateEdit);
                m_Elect.m_Grid.AfterEdit += new RowColEventHandler(Elect_m_Grid_AfterEdit);
                m_Elect.m_Grid.KeyDownEdit += new KeyEditEventHandler(Elect_m_Grid_KeyDownEdit);
                // The Opening event is routed to the grid's own BaseGrid_ContextMenuStrip_Opening
                // method, not to a method of this display; the same pattern is repeated for the
                // other grids.
                m_Elect.m_Grid.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_Elect.m_Grid.BaseGrid_ContextMenuStrip_Opening);
                m_Elect.m_Grid.SetupEditor += new RowColEventHandler(Elect_m_Grid_SetupEditor);

                //ネットワークカメラ
                m_Camera.gdProfile.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_Camera.gdProfile.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_Camera.gdProfile.BaseGrid_ContextMenuStrip_Opening);
                // The profile grid has only the shared combo-validation handler.
                m_Camera.gdProfile.ValidateEdit += new ValidateEditEventHandler(Camera_cmbOnGrid_ValidateEdit);
                // C1FlexGrid raises OwnerDrawCell only when DrawMode is OwnerDraw, so this setting
                // is needed for the Camera_gdEvent_OwnerDrawCell binding below to take effect.
                m_Camera.gdEvent.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
                m_Camera.gdEvent.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                m_Camera.gdEvent.ValidateEdit += new ValidateEditEventHandler(Camera_gdEvent_ValidateEdit);
                m_Camera.gdEvent.Click += new EventHandler(Camera_gdEvent_Click);
                m_Camera.gdEvent.OwnerDrawCell += new OwnerDrawCellEventHandler(Camera_gdEvent_OwnerDrawCell);
                m_Camera.gdEvent.KeyDownEdit += new KeyEditEventHandler(Camera_gdEvent_KeyDownEdit);
                m_Camera.gdEvent.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_Camera.gdEvent.BaseGrid_ContextMenuStrip_Opening);
                m_Camera.gdEvent.SetupEditor += new RowColEventHandler(Camera_gdEvent_SetupEditor);
                // gdEvent now has two ValidateEdit handlers. Multicast delegates run in
                // subscription order, so Camera_gdEvent_ValidateEdit runs before
                // Camera_cmbOnGrid_ValidateEdit.
                m_Camera.gdEvent.ValidateEdit += new ValidateEditEventHandler(Camera_cmbOnGrid_ValidateEdit);

                //トイレコール
                m_Toilet.btnSelectTerminal1.Click += new EventHandler(ToiletCall_btnSelectTerminal_Click);
                // The three select buttons share one handler, and the three delete buttons share
                // another, so each handler receives the clicked button as sender.
                m_Toilet.btnDelete1.Click += new EventHandler(ToiletCall_btnDelete_Click);
                m_Toilet.btnSelectTerminal2.Click += new EventHandler(ToiletCall_btnSelectTerminal_Click);
                m_Toilet.btnDelete2.Click += new EventHandler(ToiletCall_btnDelete_Click);
                m_Toilet.btnSelectTerminal3.Click += new EventHandler(ToiletCall_btnSelectTerminal_Click);
                m_Toilet.btnDelete3.Click += new EventHandler(ToiletCall_btnDelete_Click);
                // This loop sees only the entries in m_ToiletCallNoticeSettingControls at this
                // moment. It must therefore stay after anything that fills the list, and entries
                // added later get no handlers from here.
                foreach (var Control in m_ToiletCallNoticeSettingControls)
                {
                    // The notice-setting rows reuse the same select and delete handlers as the
                    // three fixed button pairs above; m_btnDelelte is the field name as declared
                    // on ToiletCallNoticeSettingControls.
                    Control.m_btnSelectTerm.Click += new EventHandler(ToiletCall_btnSelectTerminal_Click);
                    Control.m_btnDelelte.Click += new EventHandler(ToiletCall_btnDelete_Click);
                }
                // SelectionChangeCommitted fires only when the user commits a choice, not when
                // code sets SelectedIndex, so programmatic changes to this combo do not reach the
                // handler.
                m_Toilet.cmbContactInput.SelectionChangeCommitted += new EventHandler(ToiletCall_cmbContactInput_SelectionChangeCommitted);

                ////メール
                m_Mail.btnMailSendTest.Click += new EventHandler(btnMailSendTest_Click);
                // The mail and SIF trigger grids share the same five Trigger_Grid_* and
                // Grid_KeyDown handlers, so each handler receives either grid as sender.
                m_Mail.gdTrigger.CellChanged += new RowColEventHandler(Trigger_Grid_CellChanged);
                m_Mail.gdTrigger.KeyDown += new KeyEventHandler(Grid_KeyDown);
                m_Mail.gdTrigger.BeforeMouseDown += new BeforeMouseDownEventHandler(Trigger_Grid_BeforeMouseDown);
                m_Mail.gdTrigger.Click += new EventHandler(Trigger_Grid_Click);
                m_Mail.gdTrigger.CellChecked += new RowColEventHandler(Trigger_Grid_CellChecked);

                //SIF
                m_SIF.btnDownloadIni.Click += new EventHandler(SIF_btnDownloadIni_Click);
                m_SIF.btnRefIni.Click += new EventHandler(SIF_btnRefIni_Click);
                m_SIF.btnUploadIni.Click += new EventHandler(SIF_btnUploadIni_Click);
                m_SIF.btnDownloadConf.Click += new EventHandler(SIF_btnDownloadConf_Click);
                m_SIF.btnUploadConf.Click += new EventHandler(SIF_btnUploadConf_Click);
                m_SIF.btnRefConf.Click += new EventHandler(SIF_btnRefConf_Click);
                // Both unit radio buttons feed one handler. If they share a container, one switch
                // raises CheckedChanged on each button, so the handler runs twice per change.
                m_SIF.rbSendIntervalUnitMin.CheckedChanged += new EventHandler(SIF_rbSifSendIntervalUnit_CheckedChanged);
                m_SIF.rbSendIntervalUnitSec.CheckedChanged += new EventHandler(SIF_rbSifSendIntervalUnit_CheckedChanged);
                // Leave fires when focus moves off the interval text box, so an edit reaches the
                // handler only after the user leaves the field.
                m_SIF.txtSendIntervalTime.Leave += new EventHandler(SIF_txtSendIntervalTime_Leave);
                m_SIF.gdSifSendTrigger.CellChanged += new RowColEventHandler(Trigger_Grid_CellChanged);
                m_SIF.gdSifSendTrigger.KeyDown += new KeyEventHandler(Grid_KeyDown);
                m_SIF.gdSifSendTrigger.BeforeMouseDown += new BeforeMouseDownEventHandler(Trigger_Grid_BeforeMouseDown);
                m_SIF.gdSifSendTrigger.Click += new EventHandler(Trigger_Grid_Click);
                m_SIF.gdSifSendTrigger.CellChecked += new RowColEventHandler(Trigger_Grid_CellChecked);

                //録音設定
                m_Recording.gdWeeklySchedule.KeyDown += new KeyEventHandler(Recording_gdWeeklySchedule_KeyDown);
                m_Recording.gdWeeklySchedule.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_Recording.gdWeeklySchedule.BaseGrid_ContextMenuStrip_Opening);
                // Binds checkBox_onClick to every direct child of plSupervisionTrigger, whatever
                // its type; controls nested deeper are not reached, because Controls is not
                // recursive.
                for (int i = 0; i < m_Recording.plSupervisionTrigger.Controls.Count; i++)
                {
                    m_Recording.plSupervisionTrigger.Controls[i].Click += new EventHandler(checkBox_onClick);// チェックボックス
                }

                //チャイム通知
                m_Chime.gdWeeklySchedule.KeyDown += new KeyEventHandler(Chime_gdWeeklySchedule_KeyDown);
                m_Chime.gdWeeklySchedule.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(m_Chime.gdWeeklySchedule.BaseGrid_ContextMenuStrip_Opening);
                // The weekly chime grid handles KeyUp as well as KeyDown, unlike the weekly
                // recording grid, which handles only KeyDown.
                m_Chime.gdWeeklySchedule.KeyUp += new KeyEventHandler(Chime_gdWeeklySchedule_KeyUp);
                m_Chime.gdIndividualSchedule.BeforeMouseDown += new BeforeMouseDownEventHandler(Grid_BeforeMouseDown);
                // The individual schedule grid reuses the weekly grid's KeyDown handler, so that
                // handler can receive either grid as sender.
                m_Chime.gdIndividualSchedule.KeyDown += new KeyEventHandler(Chime_gdWeeklySchedule_KeyDown);
                m_Chime.gdIndividualSchedule.Click += new EventHandler(Chime_gdIndividualSchedule_Click);
                // MonthCalendar.DateChanged fires on any change of the selected date, including
                // keyboard moves, not only on the explicit mouse selection that DateSelected
                // reports.
                m_Chime.cldIndividualSchedule.DateChanged += new DateRangeEventHandler(Chime_cldIndividualSchedule_DateSelected);
                // The start hour, start minute and chime sound combos share one handler, which
                // runs on every SelectedIndexChanged, whether the change comes from code or from
                // the user.
                m_Chime.cmbIndStartHour.SelectedIndexChanged += new EventHandler(Chime_cmbInd_SelectedIndexChanged);
                m_Chime.cmbIndStartMinute.SelectedIndexChanged += new EventHandler(Chime_cmbInd_SelectedIndexChanged);
                m_Chime.cmbIndChimeSound.SelectedIndexChanged += new EventHandler(Chime_cmbInd_SelectedIndexChanged);
                m_Chime.btnAdd.Click += new EventHandler(Chime_btnAdd_Click);

                //CSR
                m_CSR.btnRequestFormation.Click += new EventHandler(CSR_btnRequestFormation_Click);

                //HTTPS
                m_HTTPS.btnServerCertificateRefer.Click += new EventHandler(HTTPS_btnServerCertificateRefer_Click);
                // The server and CA certificate buttons each have their own handler, and a
                // separate handler serves the upload button.
                m_HTTPS.btnCaCertificateRefer.Click += new EventHandler(HTTPS_btnCaCertificateRefer_Click);
                m_HTTPS.btnUpload.Click += new EventHandler(HTTPS_btnUpload_Click);

                //IEEE8021X
                m_IEEE8021X.btnCaAuthenticationDelete.Click += new EventHandler(IEEE8021X_btnCaAuthenticationDelete_Click);
                m_IEEE8021X.btnCaAuthenticationRefer.Click += new EventHandler(IEEE8021X_btnCaAuthenticationRefer_Click);
                m_IEEE8021X.btnClientAuthenticationDelete.Click += new EventHandler(IEEE8021X_btnClientAuthenticationDelete_Click);
                m_IEEE8021X.btnClientAuthenticationRefer.Click += new EventHandler(IEEE8021X_btnClientAuthenticationRefer_Click);
                m_IEEE8021X.btnClientPrivateKeyDelete.Click += new EventHandler(IEEE8021X_btnClientPrivateKeyDelete_Click);
                m_IEEE8021X.btnClientPrivateKeyRefer.Click += new EventHandler(IEEE8021X_btnClientPrivateKeyRefer_Click);
                m_IEEE8021X.btnUpload.Click += new EventHandler(IEEE8021X_btnUpload_Click);

                //画面方式
                m_ScreenMode.rbScreenNormalMode.CheckedChanged += ScreenMode_rbScreenNormalMode_CheckedChanged;
                m_ScreenMode.rbScreenReceptionMode.CheckedChanged += ScreenMode_rbScreenReceptionMode_CheckedChanged;
                // The three image refer buttons share one handler, which receives the clicked
                // button as sender.
                m_ScreenMode.btnImageFileRefer1.Click += ScreenMode_btnImageFileRefer_Click;
                m_ScreenMode.btnImageFileRefer2.Click += ScreenMode_btnImageFileRefer_Click;
                m_ScreenMode.btnSpaceImageFileRefer.Click += ScreenMode_btnImageFileRefer_Click;
                // The image delete check boxes use the same checkBox_onClick handler as the
                // recording panel's supervision trigger controls.
                m_ScreenMode.chbImage1Delete.Click += checkBox_onClick;
                m_ScreenMode.chbImage2Delete.Click += checkBox_onClick;
                m_ScreenMode.chbSpaceImageDelete.Click += checkBox_onClick;
                // All four button-function combos share one handler, which also runs when code
                // changes SelectedIndex.
                m_ScreenMode.cmbButton1Function.SelectedIndexChanged += ScreenMode_cmbButtonFunc_SelectedIndexChanged;
                m_ScreenMode.cmbButton2Function.SelectedIndexChanged += ScreenMode_cmbButtonFunc_SelectedIndexChanged;
                m_ScreenMode.cmbButton3Function.SelectedIndexChanged += ScreenMode_cmbButtonFunc_SelectedIndexChanged;
                m_ScreenMode.cmbButton4Function.SelectedIndexChanged += ScreenMode_cmbButtonFunc_SelectedIndexChanged;
                // Only this group-number button uses the explicit delegate form in the screen mode
                // block.
                m_ScreenMode.btnGroupNumberSelection.Click += new EventHandler(ScreenMode_btnGroupNumberSelection_Click);

                //トイレリンク
                m_ToiletLink.btnTermSelection01.Click += new EventHandler(ToiletLink_btnSelectTerminal_Click);
                // The one terminal select button and the three individual select buttons share one
                // handler, and the four delete buttons share another, so each handler receives its
                // button as sender.
                m_ToiletLink.btnIndSelection01.Click += new EventHandler(ToiletLink_btnSelectTerminal_Click);
                m_ToiletLink.btnIndSelection02.Click += new EventHandler(ToiletLink_btnSelectTerminal_Click);
                m_ToiletLink.btnIndSelection03.Click += new EventHandler(ToiletLink_btnSelectTerminal_Click);
                m_ToiletLink.btnTermDelete01.Click += new EventHandler(ToiletLink_btnToiletLinkDelete_Click);
                m_ToiletLink.btnIndDelete01.Click += new EventHandler(ToiletLink_btnToiletLinkDelete_Click);
                m_ToiletLink.btnIndDelete02.Click += new EventHandler(ToiletLink_btnToiletLinkDelete_Click);
                m_ToiletLink.btnIndDelete03.Click += new EventHandler(ToiletLink_btnToiletLinkDelete_Click);

                // Grid_KeyDown, already bound to the mail and SIF trigger grids, is also bound to
                // the electric-lock and camera grids. On the electric-lock and event grids it sits
                // beside KeyDownEdit, which C1FlexGrid raises while a cell editor is active.
                m_Elect.m_Grid.KeyDown += new KeyEventHandler(Grid_KeyDown);
                m_Camera.gdProfile.KeyDown += new KeyEventHandler(Grid_KeyDown);
                m_Camera.gdEvent.KeyDown += new KeyEventHandler(Grid_KeyDown);

                // Grid_KeyPress is bound only to these three grids, not to the trigger or schedule
                // grids.
                m_Elect.m_Grid.KeyPress += new KeyPressEventHandler(Grid_KeyPress);
                m_Camera.gdProfile.KeyPress += new KeyPressEventHandler(Grid_KeyPress);
                m_Camera.gdEvent.KeyPress += new KeyPressEventHandler(Grid_KeyPress);

                #endregion

                #region 言語切り替え反映
                // Builds the window text by joining the "FU" node text, a "] - [" separator, a
                // language label and the system name. For example, parts "A", "B" and "C" give "A]
                // - [BC".
                this.Text = MainDataList.TreeMenuNodes["FU"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // Runs after every panel has been added, so the panels are in this.Controls when
                // SSCommon.SetControlText is called with the display's Name.
                SSCommon.SetControlText(this.Controls, this.Name);
                #endregion

                // The END line is written only when every step above succeeded; a failure goes to
                // the catch block instead.
                SSCommon.WriteLog("Debug::FunctionSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END" + "  :");
            }
            catch (Exception Exp)
            {
                // Reports the error with this display's type name and the method name, which is
                // ".ctor" here.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Exp);
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace.
                throw;
            }
        }
        #endregion
    }
}
